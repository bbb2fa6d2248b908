/*
 * Runs an equipment enhancement panel with two sets of equipment: the equipped set and the
 * inventory set. Each set has seven slots, and each slot has a success chance. Ticket buttons
 * raise the chances, and paid upgrade attempts are made on the slot chosen through DataManager.
 * GanghwaCalculation rebuilds every chance from the current levels when the component is enabled
 * and after any attempt that spent runes, which also wipes ticket boosts. Update redraws ticket
 * counts, the selected slot's chance and its rune and gold costs every frame. The set and slot to
 * show or upgrade are read from DataManager flags and Jangbi_Change_number on every call, so this
 * class keeps no selection of its own.
 */
using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Jangbi_Change_number indexes 0 to 6 map to weapon, shield, armor, shoes, amulet, first ring and
/// second ring, in both Update and Ganghwa_Button. The inventory set pairs index 5 with Inven_ring
/// and index 6 with Inven_ring2. The chance fields below are shared state: GanghwaCalculation
/// writes them, the ticket methods raise them, Update displays them and Ganghwa_Button rolls
/// against them.
/// </summary>
public class GanghwaView : MonoBehaviour
{
    /// <summary>
    /// Update rewrites this label with the selected slot's chance, but only while one of the two
    /// set flags is true and the index is 0 to 6. Otherwise it keeps whatever text it last had.
    /// </summary>
    public Text Success_PerText;
    /// <summary>
    /// Update fills this with two lines: runes needed over runes held, then gold needed over gold
    /// held, each formatted with digit grouping.
    /// </summary>
    public Text JangbiUpgradeBuyText;
    /// <summary>
    /// These three labels show the caption of each ticket button and the number of tickets of that
    /// kind that DataManager holds. They are refreshed every frame whatever set or slot is
    /// selected.
    /// </summary>
    public Text Ganghwa10Text;
    public Text Ganghwa20Text;
    public Text Ganghwa100Text;

    /// <summary>
    /// Current success chance, in percent, for each equipped slot. It starts at 100 minus (level +
    /// 1) times Success_Per, tickets can raise it up to 100, and Ganghwa_Button compares it against
    /// a roll of 0 to 99. GanghwaCalculation sets no lower bound: at level 66, 67 × 1.5 = 100.5, so
    /// the value is -0.5 and no roll passes.
    /// </summary>
    public float weapon_Per;
    public float shield_Per;
    public float armor_Per;
    public float shoes_Per;
    public float amulet_Per;
    public float ring1_Per;
    public float ring2_Per;

    /// <summary>
    /// Same chances for the inventory set, computed from the Inven_ levels. The two sets are
    /// independent, so one slot type can have different chances in each.
    /// </summary>
    public float Inven_weapon_Per;
    public float Inven_shield_Per;
    public float Inven_armor_Per;
    public float Inven_shoes_Per;
    public float Inven_amulet_Per;
    public float Inven_ring_Per;
    public float Inven_ring2_Per;

    /// <summary>
    /// This is the per-level drop in chance, not a chance itself. Level 0 gives 100 - 1 × 1.5 =
    /// 98.5, and level 9 gives 100 - 10 × 1.5 = 85. Because the field is public, a value set on the
    /// component in the Inspector replaces this initializer.
    /// </summary>
    public float Success_Per = 1.5f;   // 성공확률 = 기본 100% - (현재장비레벨 + 1) * 1.5%
    /// <summary>
    /// Rune cost grows linearly with the next level. Level 0 costs 16 runes, and level 4 costs (4 +
    /// 1) × 16 = 80.
    /// </summary>
    public int GanghwaRune = 16; // 강화에 필요한 룬 = (강화레벨+1) * 16
    /// <summary>
    /// Gold cost grows with the square of the next level. Level 0 costs 1 × 250 × 1 = 250, level 4
    /// costs 5 × 250 × 5 = 6,250, and level 9 costs 10 × 250 × 10 = 25,000.
    /// </summary>
    public int GanghwaGold = 250; // 강화에 필요한 돈 = (강화레벨+1) * 250 * (강화레벨+1)

    /// <summary>
    /// Each time the panel is enabled, the chances are rebuilt from the levels in DataManager.
    /// Ticket boosts applied before the panel was last disabled are therefore gone, while the
    /// tickets themselves stay spent.
    /// </summary>
    private void OnEnable()
    {
        // This rebuild must happen before the first Update, or the labels would show chances left
        // over from the previous opening.
        GanghwaCalculation();
    }


    /// <summary>
    /// Overwrites all fourteen chances using 100 - (level + 1) × Success_Per. Because it assigns
    /// rather than adds, it discards every ticket boost. It does not touch tickets, runes or gold,
    /// so it can be called at any time without cost.
    /// </summary>
    private void GanghwaCalculation()   // 강화 계산
    {
        // The product with the float Success_Per keeps half percents: level 2 gives 100 - 3 × 1.5
        // = 95.5, and level 3 gives 94.
        weapon_Per = 100 - ((DataManager.Instance.weaponCurrentLevel + 1) * Success_Per);
        shield_Per = 100 - ((DataManager.Instance.shieldCurrentLevel + 1) * Success_Per);
        armor_Per = 100 - ((DataManager.Instance.armorCurrentLevel + 1) * Success_Per);
        shoes_Per = 100 - ((DataManager.Instance.shoesCurrentLevel + 1) * Success_Per);
        amulet_Per = 100 - ((DataManager.Instance.amuletCurrentLevel + 1) * Success_Per);
        ring1_Per = 100 - ((DataManager.Instance.ring1CurrentLevel + 1) * Success_Per);
        ring2_Per = 100 - ((DataManager.Instance.ring2CurrentLevel + 1) * Success_Per);

        // Inventory chances use the inventory set's own levels. A weapon at level 9 in the
        // inventory set and level 0 in the equipped set gives 85 and 98.5 respectively.
        Inven_weapon_Per = 100 - ((DataManager.Instance.Inven_weaponCurrentLevel + 1) * Success_Per);
        Inven_shield_Per = 100 - ((DataManager.Instance.Inven_shieldCurrentLevel + 1) * Success_Per);
        Inven_armor_Per = 100 - ((DataManager.Instance.Inven_armorCurrentLevel + 1) * Success_Per);
        Inven_shoes_Per = 100 - ((DataManager.Instance.Inven_shoesCurrentLevel + 1) * Success_Per);
        Inven_amulet_Per = 100 - ((DataManager.Instance.Inven_amuletCurrentLevel + 1) * Success_Per);
        Inven_ring_Per = 100 - ((DataManager.Instance.Inven_ringCurrentLevel + 1) * Success_Per);
        Inven_ring2_Per = 100 - ((DataManager.Instance.Inven_ring2CurrentLevel + 1) * Success_Per);
    }

    /// <summary>
    /// Spends one +10 ticket to raise all fourteen chances at once, in both sets and not only the
    /// selected slot. Each chance is capped at 100. Boosts stack across presses until
    /// GanghwaCalculation runs again: 85 becomes 95, then 105, which is cut to 100.
    /// </summary>
    public void GanghwaPer10Up_Button()
    {
        // Only the ticket count is checked. A press when every chance is already 100 still spends
        // a ticket.
        if (DataManager.Instance.reinforce10 >= 1)
        {
            // The sound plays and the ticket is taken before the chances change, all within the
            // same call.
            SoundManager.Instance.PlaySound("upgrade");
            // The count is decremented only inside the check for at least one ticket, so this
            // method never takes it below zero.
            DataManager.Instance.reinforce10--;

            // The clamp only limits the top. A chance already below zero, such as -2.5, rises to
            // 7.5, and one at 95 becomes 105 and is then set to 100.
            weapon_Per += 10;
            if (weapon_Per > 100)
            {
                weapon_Per = 100;
            }

            // The same add-and-cap step is repeated for each remaining equipped slot: shield,
            // armor, shoes, amulet and both rings.
            shield_Per += 10;
            if (shield_Per > 100)
            {
                shield_Per = 100;
            }

            armor_Per += 10;
            if (armor_Per > 100)
            {
                armor_Per = 100;
            }

            shoes_Per += 10;
            if (shoes_Per > 100)
            {
                shoes_Per = 100;
            }

            amulet_Per += 10;
            if (amulet_Per > 100)
            {
                amulet_Per = 100;
            }

            ring1_Per += 10;
            if (ring1_Per > 100)
            {
                ring1_Per = 100;
            }

            ring2_Per += 10;
            if (ring2_Per > 100)
            {
                ring2_Per = 100;
            }

            // Inventory chances get the same boost, so one ticket helps whichever set is selected
            // later.
            Inven_weapon_Per += 10;
            if (Inven_weapon_Per > 100)
            {
                Inven_weapon_Per = 100;
            }

            Inven_shield_Per += 10;
            if (Inven_shield_Per > 100)
            {
                Inven_shield_Per = 100;
            }

            Inven_armor_Per += 10;
            if (Inven_armor_Per > 100)
            {
                Inven_armor_Per = 100;
            }

            Inven_shoes_Per += 10;
            if (Inven_shoes_Per > 100)
            {
                Inven_shoes_Per = 100;
            }

            Inven_amulet_Per += 10;
            if (Inven_amulet_Per > 100)
            {
                Inven_amulet_Per = 100;
            }

            Inven_ring_Per += 10;
            if (Inven_ring_Per > 100)
            {
                Inven_ring_Per = 100;
            }

            Inven_ring2_Per += 10;
            if (Inven_ring2_Per > 100)
            {
                Inven_ring2_Per = 100;
            }
        }
        else
        {
            // With no +10 ticket, only a message is shown. No chance or ticket count changes.
            DataManager.Instance.MessageBox("강화 증가권이 없습니다. 상점에서 구매하세요.");
        }

    }


    /// <summary>
    /// Works like the +10 method but spends a +20 ticket. For example, 70 becomes 90, and 85
    /// becomes 105 and is capped at 100.
    /// </summary>
    public void GanghwaPer20Up_Button()
    {
        // This reads its own ticket count, separate from reinforce10 and reinforce100.
        if (DataManager.Instance.reinforce20 >= 1)
        {
            SoundManager.Instance.PlaySound("upgrade");
            DataManager.Instance.reinforce20--;

            // Add 20, then cap at 100. A chance of -10 rises to 10 and is not raised further.
            weapon_Per += 20;
            if (weapon_Per > 100)
            {
                weapon_Per = 100;
            }

            shield_Per += 20;
            if (shield_Per > 100)
            {
                shield_Per = 100;
            }

            armor_Per += 20;
            if (armor_Per > 100)
            {
                armor_Per = 100;
            }

            shoes_Per += 20;
            if (shoes_Per > 100)
            {
                shoes_Per = 100;
            }

            amulet_Per += 20;
            if (amulet_Per > 100)
            {
                amulet_Per = 100;
            }

            ring1_Per += 20;
            if (ring1_Per > 100)
            {
                ring1_Per = 100;
            }

            ring2_Per += 20;
            if (ring2_Per > 100)
            {
                ring2_Per = 100;
            }

            // Inventory slots receive the same +20, capped the same way.
            Inven_weapon_Per += 20;
            if (Inven_weapon_Per > 100)
            {
                Inven_weapon_Per = 100;
            }

            Inven_shield_Per += 20;
            if (Inven_shield_Per > 100)
            {
                Inven_shield_Per = 100;
            }

            Inven_armor_Per += 20;
            if (Inven_armor_Per > 100)
            {
                Inven_armor_Per = 100;
            }

            Inven_shoes_Per += 20;
            if (Inven_shoes_Per > 100)
            {
                Inven_shoes_Per = 100;
            }

            Inven_amulet_Per += 20;
            if (Inven_amulet_Per > 100)
            {
                Inven_amulet_Per = 100;
            }

            Inven_ring_Per += 20;
            if (Inven_ring_Per > 100)
            {
                Inven_ring_Per = 100;
            }

            Inven_ring2_Per += 20;
            if (Inven_ring2_Per > 100)
            {
                Inven_ring2_Per = 100;
            }
        }
        else
        {
            // With no +20 ticket, nothing changes except the message.
            DataManager.Instance.MessageBox("강화 증가권이 없습니다. 상점에서 구매하세요.");
        }

    }

    /// <summary>
    /// Spends one +100 ticket and sets every chance in both sets to exactly 100 rather than adding.
    /// A chance that had dropped below zero therefore also becomes 100, and every 0 to 99 roll then
    /// passes.
    /// </summary>
    public void GanghwaPer100Up_Button()
    {
        // The check uses the +100 ticket count, which is independent of the other two kinds.
        if (DataManager.Instance.reinforce100 >= 1)
        {
            SoundManager.Instance.PlaySound("upgrade");
            DataManager.Instance.reinforce100--;
            // Direct assignment of 100 needs no clamp, unlike the additive tickets.
            weapon_Per = 100;
            shield_Per = 100;
            armor_Per = 100;
            shoes_Per = 100;
            amulet_Per = 100;
            ring1_Per = 100;
            ring2_Per = 100;
            // The inventory set is set to 100 too, so the ticket covers an attempt in either set.
            Inven_weapon_Per = 100;
            Inven_shield_Per = 100;
            Inven_armor_Per = 100;
            Inven_shoes_Per = 100;
            Inven_amulet_Per = 100;
            Inven_ring_Per = 100;
            Inven_ring2_Per = 100;
        }
        else
        {
            // Same message as the other ticket methods. Counts and chances are left unchanged.
            DataManager.Instance.MessageBox("강화 증가권이 없습니다. 상점에서 구매하세요.");
        }

    }

    /// <summary>
    /// Runs every frame, so the labels follow ticket, rune and gold changes made anywhere without
    /// an explicit refresh. Chances come from this component's fields. Costs are recomputed from
    /// DataManager levels with the same formulas Ganghwa_Button charges, so the displayed cost
    /// matches what a press would take.
    /// </summary>
    void Update()
    {
        #region 강화확률
        // Ticket counts are drawn before the set check, so they update even when no set flag is
        // true.
        Ganghwa10Text.text = "확률 10%\n올리기 (" + DataManager.Instance.reinforce10.ToString() + ")";
        Ganghwa20Text.text = "확률 20%\n올리기 (" + DataManager.Instance.reinforce20.ToString() + ")";
        Ganghwa100Text.text = "확률 100%\n올리기 (" + DataManager.Instance.reinforce100.ToString() + ")";

        #endregion

        #region 장비강화비용, 강화 성공 퍼센트
        // The equipped set is tested first, so if both flags are true the equipped set is shown,
        // matching the order in Ganghwa_Button. If neither flag is true, the chance and cost
        // labels keep their previous text.
        if (DataManager.Instance.GangwhaViewUseJangbi)
        {
            // An index outside 0 to 6 matches no case and leaves both labels unchanged.
            switch (DataManager.Instance.Jangbi_Change_number)
            {
                // Index 0 is the weapon slot.
                case 0:
                    // Float ToString prints half percents such as 98.5%. The decimal mark follows
                    // the current culture.
                    Success_PerText.text = "성공확률 : " + weapon_Per.ToString() + "%";
                    // Format n0 groups digits and drops decimals, so at level 4 this reads 80
                    // runes and 6,250 gold under an English culture. The first figure is what the
                    // attempt needs, and the second is what is held.
                    JangbiUpgradeBuyText.text = "강화룬 : " + ((DataManager.Instance.weaponCurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + (DataManager.Instance.rune).ToString("n0")
                    + "\n" + "골드 : " + ((DataManager.Instance.weaponCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.weaponCurrentLevel + 1)).ToString("n0") + "/" + (DataManager.Instance.gold).ToString("n0");
                    break;
                // Index 1 is the shield slot. It uses the same layout with shield level and
                // chance.
                case 1:
                    Success_PerText.text = "성공확률 : " + shield_Per.ToString() + "%";
                    JangbiUpgradeBuyText.text = "강화룬 : " + ((DataManager.Instance.shieldCurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + (DataManager.Instance.rune).ToString("n0")
                    + "\n" + "골드 : " + ((DataManager.Instance.shieldCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.shieldCurrentLevel + 1)).ToString("n0") + "/" + (DataManager.Instance.gold).ToString("n0");
                    break;
                // Index 2 is armor.
                case 2:
                    Success_PerText.text = "성공확률 : " + armor_Per.ToString() + "%";
                    JangbiUpgradeBuyText.text = "강화룬 : " + ((DataManager.Instance.armorCurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + (DataManager.Instance.rune).ToString("n0")
                    + "\n" + "골드 : " + ((DataManager.Instance.armorCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.armorCurrentLevel + 1)).ToString("n0") + "/" + (DataManager.Instance.gold).ToString("n0");
                    break;
                // Index 3 is shoes.
                case 3:
                    Success_PerText.text = "성공확률 : " + shoes_Per.ToString() + "%";
                    JangbiUpgradeBuyText.text = "강화룬 : " + ((DataManager.Instance.shoesCurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + (DataManager.Instance.rune).ToString("n0")
                    + "\n" + "골드 : " + ((DataManager.Instance.shoesCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.shoesCurrentLevel + 1)).ToString("n0") + "/" + (DataManager.Instance.gold).ToString("n0");
                    break;
                // Index 4 is the amulet.
                case 4:
                    Success_PerText.text = "성공확률 : " + amulet_Per.ToString() + "%";
                    JangbiUpgradeBuyText.text = "강화룬 : " + ((DataManager.Instance.amuletCurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + (DataManager.Instance.rune).ToString("n0")
                    + "\n" + "골드 : " + ((DataManager.Instance.amuletCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.amuletCurrentLevel + 1)).ToString("n0") + "/" + (DataManager.Instance.gold).ToString("n0");
                    break;
                // Index 5 is the first ring, using ring1 fields.
                case 5:
                    Success_PerText.text = "성공확률 : " + ring1_Per.ToString() + "%";
                    JangbiUpgradeBuyText.text = "강화룬 : " + ((DataManager.Instance.ring1CurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + (DataManager.Instance.rune).ToString("n0")
                    + "\n" + "골드 : " + ((DataManager.Instance.ring1CurrentLevel + 1) * GanghwaGold * (DataManager.Instance.ring1CurrentLevel + 1)).ToString("n0") + "/" + (DataManager.Instance.gold).ToString("n0");
                    break;
                // Index 6 is the second ring, using ring2 fields.
                case 6:
                    Success_PerText.text = "성공확률 : " + ring2_Per.ToString() + "%";
                    JangbiUpgradeBuyText.text = "강화룬 : " + ((DataManager.Instance.ring2CurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + (DataManager.Instance.rune).ToString("n0")
                    + "\n" + "골드 : " + ((DataManager.Instance.ring2CurrentLevel + 1) * GanghwaGold * (DataManager.Instance.ring2CurrentLevel + 1)).ToString("n0") + "/" + (DataManager.Instance.gold).ToString("n0");
                    break;
            }
        }
        else if (DataManager.Instance.GangwhaViewInvenJangbi)
        {
            // Inventory set: the same layout and cost formulas, but with Inven_ levels and
            // chances. Runes and gold are shown from the same DataManager totals as for the
            // equipped set.
            switch (DataManager.Instance.Jangbi_Change_number)
            {

                // Index 0 is the inventory weapon.
                case 0:
                    Success_PerText.text = "성공확률 : " + Inven_weapon_Per.ToString() + "%";
                    JangbiUpgradeBuyText.text = "강화룬 : " + ((DataManager.Instance.Inven_weaponCurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + (DataManager.Instance.rune).ToString("n0")
                    + "\n" + "골드 : " + ((DataManager.Instance.Inven_weaponCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_weaponCurrentLevel + 1)).ToString("n0") + "/" + (DataManager.Instance.gold).ToString("n0");
                    break;
                case 1:
                    Success_PerText.text = "성공확률 : " + Inven_shield_Per.ToString() + "%";
                    JangbiUpgradeBuyText.text = "강화룬 : " + ((DataManager.Instance.Inven_shieldCurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + (DataManager.Instance.rune).ToString("n0")
                    + "\n" + "골드 : " + ((DataManager.Instance.Inven_shieldCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_shieldCurrentLevel + 1)).ToString("n0") + "/" + (DataManager.Instance.gold).ToString("n0");
                    break;
                case 2:
                    Success_PerText.text = "성공확률 : " + Inven_armor_Per.ToString() + "%";
                    JangbiUpgradeBuyText.text = "강화룬 : " + ((DataManager.Instance.Inven_armorCurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + (DataManager.Instance.rune).ToString("n0")
                    + "\n" + "골드 : " + ((DataManager.Instance.Inven_armorCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_armorCurrentLevel + 1)).ToString("n0") + "/" + (DataManager.Instance.gold).ToString("n0");

                    break;
                case 3:
                    Success_PerText.text = "성공확률 : " + Inven_shoes_Per.ToString() + "%";
                    JangbiUpgradeBuyText.text = "강화룬 : " + ((DataManager.Instance.Inven_shoesCurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + (DataManager.Instance.rune).ToString("n0")
                    + "\n" + "골드 : " + ((DataManager.Instance.Inven_shoesCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_shoesCurrentLevel + 1)).ToString("n0") + "/" + (DataManager.Instance.gold).ToString("n0");
                    break;
                case 4:
                    Success_PerText.text = "성공확률 : " + Inven_amulet_Per.ToString() + "%";
                    JangbiUpgradeBuyText.text = "강화룬 : " + ((DataManager.Instance.Inven_amuletCurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + (DataManager.Instance.rune).ToString("n0")
                    + "\n" + "골드 : " + ((DataManager.Instance.Inven_amuletCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_amuletCurrentLevel + 1)).ToString("n0") + "/" + (DataManager.Instance.gold).ToString("n0");
                    break;
                case 5:
                    // In this set, index 5 uses Inven_ring fields rather than a ring1 name.
                    Success_PerText.text = "성공확률 : " + Inven_ring_Per.ToString() + "%";
                    JangbiUpgradeBuyText.text = "강화룬 : " + ((DataManager.Instance.Inven_ringCurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + (DataManager.Instance.rune).ToString("n0")
                    + "\n" + "골드 : " + ((DataManager.Instance.Inven_ringCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_ringCurrentLevel + 1)).ToString("n0") + "/" + (DataManager.Instance.gold).ToString("n0");
                    break;
                case 6:
                    // Index 6 uses Inven_ring2 fields.
                    Success_PerText.text = "성공확률 : " + Inven_ring2_Per.ToString() + "%";
                    JangbiUpgradeBuyText.text = "강화룬 : " + ((DataManager.Instance.Inven_ring2CurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + (DataManager.Instance.rune).ToString("n0")
                    + "\n" + "골드 : " + ((DataManager.Instance.Inven_ring2CurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_ring2CurrentLevel + 1)).ToString("n0") + "/" + (DataManager.Instance.gold).ToString("n0");
                    break;
            }
        }

        #endregion
    }


    /// <summary>
    /// One attempt on the selected slot of the chosen set. The order is: max-level check, cost
    /// check, charge, then roll. Stats are rebuilt at the end whatever the outcome, chances only
    /// after an attempt.
    /// </summary>
    public void Ganghwa_Button()
    {
        // Every attempt spends runes, so a refused one leaves this unchanged.
        long runeBefore = DataManager.Instance.rune;
        // The click sound plays on every press, including presses refused for level or cost and
        // presses with no matching slot.
        SoundManager.Instance.PlaySound("button");
        // Same precedence as Update: the equipped set wins when both flags are true. When neither
        // flag is true, no case runs, runes stay the same, and only StatCalculation follows.
        if (DataManager.Instance.GangwhaViewUseJangbi) // 사용중인 장비만 강화
        {
            // An index outside 0 to 6 does nothing here. Runes therefore stay unchanged, and the
            // chances, including any ticket boost, are not rebuilt.
            switch (DataManager.Instance.Jangbi_Change_number)
            {
                case 0: // 무기
                    // The comparison is strict. At weaponMaxLevel the attempt is refused before
                    // any cost is checked, so a maxed item costs nothing to press.
                    if (DataManager.Instance.weaponCurrentLevel < DataManager.Instance.weaponMaxLevel)
                    {
                        // Both costs must be covered; if either is short, neither is charged. The
                        // amounts use the same formulas Update displays: at level 4 that is 80
                        // runes and 6,250 gold.
                        if (((DataManager.Instance.weaponCurrentLevel + 1) * GanghwaRune <= DataManager.Instance.rune) && ((DataManager.Instance.weaponCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.weaponCurrentLevel + 1) <= DataManager.Instance.gold))
                        {
                            // Charging happens before the roll, so a failed roll still loses both
                            // runes and gold. The level is read again here and is unchanged since
                            // the check.
                            DataManager.Instance.rune -= ((DataManager.Instance.weaponCurrentLevel + 1) * GanghwaRune);
                            // Going from level 9 to 10 this takes 10 × 250 × 10 = 25,000 gold,
                            // alongside 160 runes from the line above.
                            DataManager.Instance.gold -= ((DataManager.Instance.weaponCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.weaponCurrentLevel + 1));
                            // Random.Range with int arguments returns 0 to 99. With 85, rolls 0
                            // to 84 pass, which is 85 of 100. With 100, every roll passes. With 0
                            // or below, none do.
                            if (Random.Range(0, 100) < weapon_Per)
                            {
                                // This branch is reached when the integer roll is below the float
                                // chance. With 98.5, rolls 0 to 98 pass, which is 99 of 100.
                                DataManager.Instance.MessageBox("강화에 성공하였습니다.\n장비능력치가 올랐습니다");
                                SoundManager.Instance.PlaySound("upgrade");
                                // The check above guarantees the level was below weaponMaxLevel,
                                // so after this increment it is at most weaponMaxLevel. The next
                                // attempt then costs more and, after the rebuild at the end, has a
                                // lower chance.
                                DataManager.Instance.weaponCurrentLevel += 1;
                            }
                            else
                            {
                                // On failure the level is left as it was; only the runes and gold
                                // spent above are lost.
                                DataManager.Instance.MessageBox("강화 실패");
                                SoundManager.Instance.PlaySound("lose");
                            }

                        }
                        else
                        {
                            // Refused for cost: nothing is charged, so runes stay equal and any
                            // ticket boost survives the end of the method.
                            DataManager.Instance.MessageBox("강화룬이나 돈이 부족합니다.");
                        }
                    }
                    else
                    {
                        // Refused at max level: no cost is checked or charged, and the boost also
                        // survives.
                        DataManager.Instance.MessageBox("더이상 강화할 수 없습니다.");
                    }

                    // Each case ends with break, so only the selected slot is attempted per press.
                    break;

                // The shield follows the same check, charge and roll order, with the shield level,
                // max and chance.
                case 1: // 방패
                    // The same strict comparison against shieldMaxLevel applies.
                    if (DataManager.Instance.shieldCurrentLevel < DataManager.Instance.shieldMaxLevel)
                    {
                        if (((DataManager.Instance.shieldCurrentLevel + 1) * GanghwaRune <= DataManager.Instance.rune) && ((DataManager.Instance.shieldCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.shieldCurrentLevel + 1) <= DataManager.Instance.gold))
                        {
                            DataManager.Instance.rune -= ((DataManager.Instance.shieldCurrentLevel + 1) * GanghwaRune);
                            DataManager.Instance.gold -= ((DataManager.Instance.shieldCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.shieldCurrentLevel + 1));
                            if (Random.Range(0, 100) < shield_Per)
                            {
                                DataManager.Instance.MessageBox("강화에 성공하였습니다.\n장비능력치가 올랐습니다");
                                SoundManager.Instance.PlaySound("upgrade");
                                DataManager.Instance.shieldCurrentLevel += 1;
                            }
                            else
                            {
                                DataManager.Instance.MessageBox("강화 실패");
                                SoundManager.Instance.PlaySound("lose");
                            }

                        }
                        else
                        {
                            DataManager.Instance.MessageBox("강화룬이나 돈이 부족합니다.");
                        }
                    }
                    else
                    {
                        DataManager.Instance.MessageBox("더이상 강화할 수 없습니다.");
                    }
                    break;

                // Armor follows the same flow with the armor fields.
                case 2: // 갑옷
                    if (DataManager.Instance.armorCurrentLevel < DataManager.Instance.armorMaxLevel)
                    {
                        if (((DataManager.Instance.armorCurrentLevel + 1) * GanghwaRune <= DataManager.Instance.rune) && ((DataManager.Instance.armorCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.armorCurrentLevel + 1) <= DataManager.Instance.gold))
                        {
                            DataManager.Instance.rune -= ((DataManager.Instance.armorCurrentLevel + 1) * GanghwaRune);
                            DataManager.Instance.gold -= ((DataManager.Instance.armorCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.armorCurrentLevel + 1));
                            if (Random.Range(0, 100) < armor_Per)
                            {
                                DataManager.Instance.MessageBox("강화에 성공하였습니다.\n장비능력치가 올랐습니다");
                                SoundManager.Instance.PlaySound("upgrade");
                                DataManager.Instance.armorCurrentLevel += 1;
                            }
                            else
                            {
                                DataManager.Instance.MessageBox("강화 실패");
                                SoundManager.Instance.PlaySound("lose");
                            }

                        }
                        else
                        {
                            DataManager.Instance.MessageBox("강화룬이나 돈이 부족합니다.");
                        }
                    }
                    else
                    {
                        DataManager.Instance.MessageBox("더이상 강화할 수 없습니다.");
                    }
                    break;
                // Shoes follow the same flow with the shoes fields.
                case 3: // 신발
                    if (DataManager.Instance.shoesCurrentLevel < DataManager.Instance.shoesMaxLevel)
                    {
                        if (((DataManager.Instance.shoesCurrentLevel + 1) * GanghwaRune <= DataManager.Instance.rune) && ((DataManager.Instance.shoesCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.shoesCurrentLevel + 1) <= DataManager.Instance.gold))
                        {
                            DataManager.Instance.rune -= ((DataManager.Instance.shoesCurrentLevel + 1) * GanghwaRune);
                            DataManager.Instance.gold -= ((DataManager.Instance.shoesCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.shoesCurrentLevel + 1));
                            if (Random.Range(0, 100) < shoes_Per)
                            {
                                DataManager.Instance.MessageBox("강화에 성공하였습니다.\n장비능력치가 올랐습니다");
                                SoundManager.Instance.PlaySound("upgrade");
                                DataManager.Instance.shoesCurrentLevel += 1;
                            }
                            else
                            {
                                DataManager.Instance.MessageBox("강화 실패");
                                SoundManager.Instance.PlaySound("lose");
                            }

                        }
                        else
                        {
                            DataManager.Instance.MessageBox("강화룬이나 돈이 부족합니다.");
                        }
                    }
                    else
                    {
                        DataManager.Instance.MessageBox("더이상 강화할 수 없습니다.");
                    }
                    break;
                // The amulet follows the same flow with the amulet fields.
                case 4: // 부적
                    if (DataManager.Instance.amuletCurrentLevel < DataManager.Instance.amuletMaxLevel)
                    {
                        if (((DataManager.Instance.amuletCurrentLevel + 1) * GanghwaRune <= DataManager.Instance.rune) && ((DataManager.Instance.amuletCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.amuletCurrentLevel + 1) <= DataManager.Instance.gold))
                        {
                            DataManager.Instance.rune -= ((DataManager.Instance.amuletCurrentLevel + 1) * GanghwaRune);
                            DataManager.Instance.gold -= ((DataManager.Instance.amuletCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.amuletCurrentLevel + 1));
                            if (Random.Range(0, 100) < amulet_Per)
                            {
                                DataManager.Instance.MessageBox("강화에 성공하였습니다.\n장비능력치가 올랐습니다");
                                SoundManager.Instance.PlaySound("upgrade");
                                DataManager.Instance.amuletCurrentLevel += 1;
                            }
                            else
                            {
                                DataManager.Instance.MessageBox("강화 실패");
                                SoundManager.Instance.PlaySound("lose");
                            }

                        }
                        else
                        {
                            DataManager.Instance.MessageBox("강화룬이나 돈이 부족합니다.");
                        }
                    }
                    else
                    {
                        DataManager.Instance.MessageBox("더이상 강화할 수 없습니다.");
                    }
                    break;
                // The first ring follows the same flow with the ring1 fields.
                case 5: // 반지1
                    if (DataManager.Instance.ring1CurrentLevel < DataManager.Instance.ring1MaxLevel)
                    {
                        if (((DataManager.Instance.ring1CurrentLevel + 1) * GanghwaRune <= DataManager.Instance.rune) && ((DataManager.Instance.ring1CurrentLevel + 1) * GanghwaGold * (DataManager.Instance.ring1CurrentLevel + 1) <= DataManager.Instance.gold))
                        {
                            DataManager.Instance.rune -= ((DataManager.Instance.ring1CurrentLevel + 1) * GanghwaRune);
                            DataManager.Instance.gold -= ((DataManager.Instance.ring1CurrentLevel + 1) * GanghwaGold * (DataManager.Instance.ring1CurrentLevel + 1));
                            if (Random.Range(0, 100) < ring1_Per)
                            {
                                DataManager.Instance.MessageBox("강화에 성공하였습니다.\n장비능력치가 올랐습니다");
                                SoundManager.Instance.PlaySound("upgrade");
                                DataManager.Instance.ring1CurrentLevel += 1;
                            }
                            else
                            {
                                DataManager.Instance.MessageBox("강화 실패");
                                SoundManager.Instance.PlaySound("lose");
                            }

                        }
                        else
                        {
                            DataManager.Instance.MessageBox("강화룬이나 돈이 부족합니다.");
                        }
                    }
                    else
                    {
                        DataManager.Instance.MessageBox("더이상 강화할 수 없습니다.");
                    }
                    break;

                // The second ring follows the same flow with the ring2 fields.
                case 6: // 반지2
                    if (DataManager.Instance.ring2CurrentLevel < DataManager.Instance.ring2MaxLevel)
                    {
                        if (((DataManager.Instance.ring2CurrentLevel + 1) * GanghwaRune <= DataManager.Instance.rune) && ((DataManager.Instance.ring2CurrentLevel + 1) * GanghwaGold * (DataManager.Instance.ring2CurrentLevel + 1) <= DataManager.Instance.gold))
                        {
                            DataManager.Instance.rune -= ((DataManager.Instance.ring2CurrentLevel + 1) * GanghwaRune);
                            DataManager.Instance.gold -= ((DataManager.Instance.ring2CurrentLevel + 1) * GanghwaGold * (DataManager.Instance.ring2CurrentLevel + 1));
                            if (Random.Range(0, 100) < ring2_Per)
                            {
                                DataManager.Instance.MessageBox("강화에 성공하였습니다.\n장비능력치가 올랐습니다");
                                SoundManager.Instance.PlaySound("upgrade");
                                DataManager.Instance.ring2CurrentLevel += 1;
                            }
                            else
                            {
                                DataManager.Instance.MessageBox("강화 실패");
                                SoundManager.Instance.PlaySound("lose");
                            }

                        }
                        else
                        {
                            DataManager.Instance.MessageBox("강화룬이나 돈이 부족합니다.");
                        }
                    }
                    else
                    {
                        DataManager.Instance.MessageBox("더이상 강화할 수 없습니다.");
                    }
                    break;
            }
        }
        else if (DataManager.Instance.GangwhaViewInvenJangbi) // 인벤의 모든 장비 강화
        {
            // Inventory set: the same check, charge and roll per slot, reading and raising the
            // Inven_ levels against the Inven_ chances. Runes and gold are taken from the same
            // DataManager totals as the equipped set.
            switch (DataManager.Instance.Jangbi_Change_number)
            {

                // The inventory weapon uses Inven_weaponCurrentLevel and Inven_weaponMaxLevel.
                case 0: // 무기
                    // A maxed inventory weapon is refused before any cost is checked, as in the
                    // equipped set.
                    if (DataManager.Instance.Inven_weaponCurrentLevel < DataManager.Instance.Inven_weaponMaxLevel)
                    {
                        if (((DataManager.Instance.Inven_weaponCurrentLevel + 1) * GanghwaRune <= DataManager.Instance.rune) && ((DataManager.Instance.Inven_weaponCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_weaponCurrentLevel + 1) <= DataManager.Instance.gold))
                        {
                            // The charge comes before the roll, so failure still spends both.
                            DataManager.Instance.rune -= ((DataManager.Instance.Inven_weaponCurrentLevel + 1) * GanghwaRune);
                            DataManager.Instance.gold -= ((DataManager.Instance.Inven_weaponCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_weaponCurrentLevel + 1));
                            if (Random.Range(0, 100) < Inven_weapon_Per)
                            {
                                DataManager.Instance.MessageBox("강화에 성공하였습니다.\n장비능력치가 올랐습니다");
                                SoundManager.Instance.PlaySound("upgrade");
                                DataManager.Instance.Inven_weaponCurrentLevel += 1;
                            }
                            else
                            {
                                DataManager.Instance.MessageBox("강화 실패");
                                SoundManager.Instance.PlaySound("lose");
                            }

                        }
                        else
                        {
                            DataManager.Instance.MessageBox("강화룬이나 돈이 부족합니다.");
                        }
                    }
                    else
                    {
                        DataManager.Instance.MessageBox("더이상 강화할 수 없습니다.");
                    }

                    break;

                // The inventory shield uses the same steps with its Inven_ fields.
                case 1: // 방패
                    if (DataManager.Instance.Inven_shieldCurrentLevel < DataManager.Instance.Inven_shieldMaxLevel)
                    {
                        if (((DataManager.Instance.Inven_shieldCurrentLevel + 1) * GanghwaRune <= DataManager.Instance.rune) && ((DataManager.Instance.Inven_shieldCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_shieldCurrentLevel + 1) <= DataManager.Instance.gold))
                        {
                            DataManager.Instance.rune -= ((DataManager.Instance.Inven_shieldCurrentLevel + 1) * GanghwaRune);
                            DataManager.Instance.gold -= ((DataManager.Instance.Inven_shieldCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_shieldCurrentLevel + 1));
                            if (Random.Range(0, 100) < Inven_shield_Per)
                            {
                                DataManager.Instance.MessageBox("강화에 성공하였습니다.\n장비능력치가 올랐습니다");
                                SoundManager.Instance.PlaySound("upgrade");
                                DataManager.Instance.Inven_shieldCurrentLevel += 1;
                            }
                            else
                            {
                                DataManager.Instance.MessageBox("강화 실패");
                                SoundManager.Instance.PlaySound("lose");
                            }

                        }
                        else
                        {
                            DataManager.Instance.MessageBox("강화룬이나 돈이 부족합니다.");
                        }
                    }
                    else
                    {
                        DataManager.Instance.MessageBox("더이상 강화할 수 없습니다.");
                    }
                    break;

                // Inventory armor uses the same steps with its Inven_ fields.
                case 2: // 갑옷
                    if (DataManager.Instance.Inven_armorCurrentLevel < DataManager.Instance.Inven_armorMaxLevel)
                    {
                        if (((DataManager.Instance.Inven_armorCurrentLevel + 1) * GanghwaRune <= DataManager.Instance.rune) && ((DataManager.Instance.Inven_armorCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_armorCurrentLevel + 1) <= DataManager.Instance.gold))
                        {
                            DataManager.Instance.rune -= ((DataManager.Instance.Inven_armorCurrentLevel + 1) * GanghwaRune);
                            DataManager.Instance.gold -= ((DataManager.Instance.Inven_armorCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_armorCurrentLevel + 1));
                            if (Random.Range(0, 100) < Inven_armor_Per)
                            {
                                DataManager.Instance.MessageBox("강화에 성공하였습니다.\n장비능력치가 올랐습니다");
                                SoundManager.Instance.PlaySound("upgrade");
                                DataManager.Instance.Inven_armorCurrentLevel += 1;
                            }
                            else
                            {
                                DataManager.Instance.MessageBox("강화 실패");
                                SoundManager.Instance.PlaySound("lose");
                            }

                        }
                        else
                        {
                            DataManager.Instance.MessageBox("강화룬이나 돈이 부족합니다.");
                        }
                    }
                    else
                    {
                        DataManager.Instance.MessageBox("더이상 강화할 수 없습니다.");
                    }
                    break;
                // Inventory shoes use the same steps with their Inven_ fields.
                case 3: // 신발
                    if (DataManager.Instance.Inven_shoesCurrentLevel < DataManager.Instance.Inven_shoesMaxLevel)
                    {
                        if (((DataManager.Instance.Inven_shoesCurrentLevel + 1) * GanghwaRune <= DataManager.Instance.rune) && ((DataManager.Instance.Inven_shoesCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_shoesCurrentLevel + 1) <= DataManager.Instance.gold))
                        {
                            DataManager.Instance.rune -= ((DataManager.Instance.Inven_shoesCurrentLevel + 1) * GanghwaRune);
                            DataManager.Instance.gold -= ((DataManager.Instance.Inven_shoesCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_shoesCurrentLevel + 1));
                            if (Random.Range(0, 100) < Inven_shoes_Per)
                            {
                                DataManager.Instance.MessageBox("강화에 성공하였습니다.\n장비능력치가 올랐습니다");
                                SoundManager.Instance.PlaySound("upgrade");
                                DataManager.Instance.Inven_shoesCurrentLevel += 1;
                            }
                            else
                            {
                                DataManager.Instance.MessageBox("강화 실패");
                                SoundManager.Instance.PlaySound("lose");
                            }

                        }
                        else
                        {
                            DataManager.Instance.MessageBox("강화룬이나 돈이 부족합니다.");
                        }
                    }
                    else
                    {
                        DataManager.Instance.MessageBox("더이상 강화할 수 없습니다.");
                    }
                    break;
                // The inventory amulet uses the same steps with its Inven_ fields.
                case 4: // 부적
                    if (DataManager.Instance.Inven_amuletCurrentLevel < DataManager.Instance.Inven_amuletMaxLevel)
                    {
                        if (((DataManager.Instance.Inven_amuletCurrentLevel + 1) * GanghwaRune <= DataManager.Instance.rune) && ((DataManager.Instance.Inven_amuletCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_amuletCurrentLevel + 1) <= DataManager.Instance.gold))
                        {
                            DataManager.Instance.rune -= ((DataManager.Instance.Inven_amuletCurrentLevel + 1) * GanghwaRune);
                            DataManager.Instance.gold -= ((DataManager.Instance.Inven_amuletCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_amuletCurrentLevel + 1));
                            if (Random.Range(0, 100) < Inven_amulet_Per)
                            {
                                DataManager.Instance.MessageBox("강화에 성공하였습니다.\n장비능력치가 올랐습니다");
                                SoundManager.Instance.PlaySound("upgrade");
                                DataManager.Instance.Inven_amuletCurrentLevel += 1;
                            }
                            else
                            {
                                DataManager.Instance.MessageBox("강화 실패");
                                SoundManager.Instance.PlaySound("lose");
                            }

                        }
                        else
                        {
                            DataManager.Instance.MessageBox("강화룬이나 돈이 부족합니다.");
                        }
                    }
                    else
                    {
                        DataManager.Instance.MessageBox("더이상 강화할 수 없습니다.");
                    }
                    break;
                // Index 5 in this set uses Inven_ringCurrentLevel and Inven_ringMaxLevel.
                case 5: // 반지1
                    if (DataManager.Instance.Inven_ringCurrentLevel < DataManager.Instance.Inven_ringMaxLevel)
                    {
                        if (((DataManager.Instance.Inven_ringCurrentLevel + 1) * GanghwaRune <= DataManager.Instance.rune) && ((DataManager.Instance.Inven_ringCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_ringCurrentLevel + 1) <= DataManager.Instance.gold))
                        {
                            DataManager.Instance.rune -= ((DataManager.Instance.Inven_ringCurrentLevel + 1) * GanghwaRune);
                            DataManager.Instance.gold -= ((DataManager.Instance.Inven_ringCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_ringCurrentLevel + 1));
                            if (Random.Range(0, 100) < Inven_ring_Per)
                            {
                                DataManager.Instance.MessageBox("강화에 성공하였습니다.\n장비능력치가 올랐습니다");
                                SoundManager.Instance.PlaySound("upgrade");
                                DataManager.Instance.Inven_ringCurrentLevel += 1;
                            }
                            else
                            {
                                DataManager.Instance.MessageBox("강화 실패");
                                SoundManager.Instance.PlaySound("lose");
                            }

                        }
                        else
                        {
                            DataManager.Instance.MessageBox("강화룬이나 돈이 부족합니다.");
                        }
                    }
                    else
                    {
                        DataManager.Instance.MessageBox("더이상 강화할 수 없습니다.");
                    }
                    break;

                // Index 6 uses Inven_ring2CurrentLevel and Inven_ring2MaxLevel.
                case 6: // 반지2
                    if (DataManager.Instance.Inven_ring2CurrentLevel < DataManager.Instance.Inven_ring2MaxLevel)
                    {
                        if (((DataManager.Instance.Inven_ring2CurrentLevel + 1) * GanghwaRune <= DataManager.Instance.rune) && ((DataManager.Instance.Inven_ring2CurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_ring2CurrentLevel + 1) <= DataManager.Instance.gold))
                        {
                            DataManager.Instance.rune -= ((DataManager.Instance.Inven_ring2CurrentLevel + 1) * GanghwaRune);
                            DataManager.Instance.gold -= ((DataManager.Instance.Inven_ring2CurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_ring2CurrentLevel + 1));
                            if (Random.Range(0, 100) < Inven_ring2_Per)
                            {
                                DataManager.Instance.MessageBox("강화에 성공하였습니다.\n장비능력치가 올랐습니다");
                                SoundManager.Instance.PlaySound("upgrade");
                                DataManager.Instance.Inven_ring2CurrentLevel += 1;
                            }
                            else
                            {
                                DataManager.Instance.MessageBox("강화 실패");
                                SoundManager.Instance.PlaySound("lose");
                            }

                        }
                        else
                        {
                            DataManager.Instance.MessageBox("강화룬이나 돈이 부족합니다.");
                        }
                    }
                    else
                    {
                        DataManager.Instance.MessageBox("더이상 강화할 수 없습니다.");
                    }
                    break;
            }
        }
       

        // Placed after the switch, so a level raised by a successful roll is included in the
        // recomputed stats. It runs on every press, including refused presses and presses with no
        // matching slot.
        DataManager.Instance.StatCalculation();
        // Runs after the level change so the next chance uses the new level. It also clears any
        // ticket boost, which a refused attempt keeps.
        if (DataManager.Instance.rune != runeBefore) GanghwaCalculation();
    }
}
