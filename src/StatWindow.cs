/*
 * Refreshes a status window every frame from DataManager.Instance: the countryLevel with its next
 * level-up cost, a profile line, seven equipment slots, and four columns of six stats each. Each
 * slot takes its sprite from ImageManager, and its visibility and background tint follow the
 * item's max level, falling back to whether the item has a name. The columns read the Basic,
 * Jangbi, Portion and Total values, so the window stores nothing and shows whatever DataManager
 * currently holds. countryLevelUp_Button is the only method here that writes state: it pays gold
 * from the same cost table the label reads and raises countryLevel up to 150.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatWindow : MonoBehaviour
{
    public Text ProfileText;

    /// <summary>
    /// Parallel arrays indexed by slot: 0 weapon, 1 shield, 2 armor, 3 shoes, 4 amulet, 5 and 6 the
    /// two rings. Update writes every index each frame, so both arrays need at least seven entries.
    /// </summary>
    public GameObject[] Jangbi_BG_Image;
    public GameObject[] Jangbi_Image;

    /// <summary>
    /// Four columns indexed the same way: 0 attack, 1 defense, 2 miss, 3 critical percent, 4 attack
    /// speed in seconds, 5 max HP; each array needs six elements.
    /// </summary>
    public Text[] Basic_Text;
    public Text[] Jangbi_Text;
    public Text[] Portion_Text;
    public Text[] Total_Text;

    /// <summary>
    /// Level label and next level-up cost label, both refreshed each frame.
    /// </summary>
    public Text countryLevel_Text;
    public Text countryLevelGold_Text;

    /// <summary>
    /// Everything is rebuilt unconditionally each frame, GetComponent lookups included, so a change
    /// in DataManager shows on the next frame without any notification.
    /// </summary>
    void Update()
    {
        countryLevel_Text.text = "가문레벨 " + DataManager.Instance.countryLevel.ToString("n0");
        // countryLevelData[level, 1] is the gold cost of the next level-up, the same entry
        // countryLevelUp_Button compares and subtracts, so label and button agree. At countryLevel
        // 150 this line still reads row 150, so the table must contain that row.
        countryLevelGold_Text.text = "레벨업 : " + DataManager.Instance.countryLevelData[DataManager.Instance.countryLevel, 1].ToString("n0") + "골드";
        // Three lines joined by \n: playerGuild with its suffix, playerGuildNumber with
        // playerName, then LEVEL and playerLevel. "n0" adds group separators, so 1234 shows as
        // 1,234 under a culture that uses commas.
        ProfileText.text = DataManager.Instance.playerGuild + " 가문\n" + DataManager.Instance.playerGuildNumber.ToString("n0") + "대 용사 " + DataManager.Instance.playerName + "\nLEVEL " + DataManager.Instance.playerLevel.ToString("n0");

        // The weapon sprite is chosen by weaponImageNumber from ImageManager.Weapon, while the
        // other slots use one fixed sprite or a fixed ring index; the sprite is assigned even when
        // the slot ends up hidden.
        Jangbi_Image[0].GetComponent<Image>().sprite = ImageManager.Instance.Weapon[DataManager.Instance.weaponImageNumber];

        // Tint ladder used by all seven slots: max levels 10, 20, 30 and 50 each get their own RGB
        // color, all with alpha 100 of 255 so the background stays translucent. Only these exact
        // values match; a max level of 25 or 40, for example, falls through to the name check.
        if (DataManager.Instance.weaponMaxLevel == 10)
        {
            Jangbi_BG_Image[0].SetActive(true);
            Jangbi_Image[0].SetActive(true);
            Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
        }
        else if (DataManager.Instance.weaponMaxLevel == 20)
        {
            Jangbi_BG_Image[0].SetActive(true);
            Jangbi_Image[0].SetActive(true);
            Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(000, 000, 255, 100);
        }
        else if (DataManager.Instance.weaponMaxLevel == 30)
        {
            Jangbi_BG_Image[0].SetActive(true);
            Jangbi_Image[0].SetActive(true);
            Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
        }
        else if (DataManager.Instance.weaponMaxLevel == 50)
        {
            Jangbi_BG_Image[0].SetActive(true);
            Jangbi_Image[0].SetActive(true);
            Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
        }
        else
        {
            // For any other max level, an empty weaponName hides both the background and the icon,
            // and a non-empty name shows them with a white tint at the same alpha.
            if (DataManager.Instance.weaponName == "")
            {
                Jangbi_BG_Image[0].SetActive(false);
                Jangbi_Image[0].SetActive(false);
            }
            else
            {
                Jangbi_BG_Image[0].SetActive(true);
                Jangbi_Image[0].SetActive(true);
                Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
            }

        }

        // Shield, armor, shoes and amulet repeat the weapon logic against their own max level and
        // name fields, differing only in slot index and sprite.
        Jangbi_Image[1].GetComponent<Image>().sprite = ImageManager.Instance.Shield;

        // Slot 1 is driven by shieldMaxLevel and shieldName.
        if (DataManager.Instance.shieldMaxLevel == 10)
        {
            Jangbi_BG_Image[1].SetActive(true);
            Jangbi_Image[1].SetActive(true);
            Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
        }
        else if (DataManager.Instance.shieldMaxLevel == 20)
        {
            Jangbi_BG_Image[1].SetActive(true);
            Jangbi_Image[1].SetActive(true);
            Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(000, 000, 255, 100);
        }
        else if (DataManager.Instance.shieldMaxLevel == 30)
        {
            Jangbi_BG_Image[1].SetActive(true);
            Jangbi_Image[1].SetActive(true);
            Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
        }
        else if (DataManager.Instance.shieldMaxLevel == 50)
        {
            Jangbi_BG_Image[1].SetActive(true);
            Jangbi_Image[1].SetActive(true);
            Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
        }
        else
        {
            // With a shield max level outside the ladder, shieldName alone decides between hidden
            // and white.
            if (DataManager.Instance.shieldName == "")
            {
                Jangbi_BG_Image[1].SetActive(false);
                Jangbi_Image[1].SetActive(false);
            }
            else
            {
                Jangbi_BG_Image[1].SetActive(true);
                Jangbi_Image[1].SetActive(true);
                Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
            }

        }

        // Slot 2 is driven by armorMaxLevel and armorName.
        Jangbi_Image[2].GetComponent<Image>().sprite = ImageManager.Instance.Armor;

        if (DataManager.Instance.armorMaxLevel == 10)
        {
            Jangbi_BG_Image[2].SetActive(true);
            Jangbi_Image[2].SetActive(true);
            Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
        }
        else if (DataManager.Instance.armorMaxLevel == 20)
        {
            Jangbi_BG_Image[2].SetActive(true);
            Jangbi_Image[2].SetActive(true);
            Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(000, 000, 255, 100);
        }
        else if (DataManager.Instance.armorMaxLevel == 30)
        {
            Jangbi_BG_Image[2].SetActive(true);
            Jangbi_Image[2].SetActive(true);
            Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
        }
        else if (DataManager.Instance.armorMaxLevel == 50)
        {
            Jangbi_BG_Image[2].SetActive(true);
            Jangbi_Image[2].SetActive(true);
            Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
        }
        else
        {
            if (DataManager.Instance.armorName == "")
            {
                Jangbi_BG_Image[2].SetActive(false);
                Jangbi_Image[2].SetActive(false);
            }
            else
            {
                Jangbi_BG_Image[2].SetActive(true);
                Jangbi_Image[2].SetActive(true);
                Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
            }

        }

        // Slot 3 is driven by shoesMaxLevel and shoesName.
        Jangbi_Image[3].GetComponent<Image>().sprite = ImageManager.Instance.Shoes;

        if (DataManager.Instance.shoesMaxLevel == 10)
        {
            Jangbi_BG_Image[3].SetActive(true);
            Jangbi_Image[3].SetActive(true);
            Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
        }
        else if (DataManager.Instance.shoesMaxLevel == 20)
        {
            Jangbi_BG_Image[3].SetActive(true);
            Jangbi_Image[3].SetActive(true);
            Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(000, 000, 255, 100);
        }
        else if (DataManager.Instance.shoesMaxLevel == 30)
        {
            Jangbi_BG_Image[3].SetActive(true);
            Jangbi_Image[3].SetActive(true);
            Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
        }
        else if (DataManager.Instance.shoesMaxLevel == 50)
        {
            Jangbi_BG_Image[3].SetActive(true);
            Jangbi_Image[3].SetActive(true);
            Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
        }
        else
        {
            if (DataManager.Instance.shoesName == "")
            {
                Jangbi_BG_Image[3].SetActive(false);
                Jangbi_Image[3].SetActive(false);
            }
            else
            {
                Jangbi_BG_Image[3].SetActive(true);
                Jangbi_Image[3].SetActive(true);
                Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
            }

        }

        // Slot 4 is driven by amuletMaxLevel and amuletName.
        Jangbi_Image[4].GetComponent<Image>().sprite = ImageManager.Instance.Amulet;

        if (DataManager.Instance.amuletMaxLevel == 10)
        {
            Jangbi_BG_Image[4].SetActive(true);
            Jangbi_Image[4].SetActive(true);
            Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
        }
        else if (DataManager.Instance.amuletMaxLevel == 20)
        {
            Jangbi_BG_Image[4].SetActive(true);
            Jangbi_Image[4].SetActive(true);
            Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(000, 000, 255, 100);
        }
        else if (DataManager.Instance.amuletMaxLevel == 30)
        {
            Jangbi_BG_Image[4].SetActive(true);
            Jangbi_Image[4].SetActive(true);
            Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
        }
        else if (DataManager.Instance.amuletMaxLevel == 50)
        {
            Jangbi_BG_Image[4].SetActive(true);
            Jangbi_Image[4].SetActive(true);
            Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
        }
        else
        {
            if (DataManager.Instance.amuletName == "")
            {
                Jangbi_BG_Image[4].SetActive(false);
                Jangbi_Image[4].SetActive(false);
            }
            else
            {
                Jangbi_BG_Image[4].SetActive(true);
                Jangbi_Image[4].SetActive(true);
                Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
            }

        }

        // Both ring slots draw from ImageManager.Instance.RIng at indices 0 and 1, so that array
        // needs at least two sprites; slot 5 follows ring1MaxLevel and ring1Name.
        Jangbi_Image[5].GetComponent<Image>().sprite = ImageManager.Instance.RIng[0];

        if (DataManager.Instance.ring1MaxLevel == 10)
        {
            Jangbi_BG_Image[5].SetActive(true);
            Jangbi_Image[5].SetActive(true);
            Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
        }
        else if (DataManager.Instance.ring1MaxLevel == 20)
        {
            Jangbi_BG_Image[5].SetActive(true);
            Jangbi_Image[5].SetActive(true);
            Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(000, 000, 255, 100);
        }
        else if (DataManager.Instance.ring1MaxLevel == 30)
        {
            Jangbi_BG_Image[5].SetActive(true);
            Jangbi_Image[5].SetActive(true);
            Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
        }
        else if (DataManager.Instance.ring1MaxLevel == 50)
        {
            Jangbi_BG_Image[5].SetActive(true);
            Jangbi_Image[5].SetActive(true);
            Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
        }
        else
        {
            if (DataManager.Instance.ring1Name == "")
            {
                Jangbi_BG_Image[5].SetActive(false);
                Jangbi_Image[5].SetActive(false);
            }
            else
            {
                Jangbi_BG_Image[5].SetActive(true);
                Jangbi_Image[5].SetActive(true);
                Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
            }

        }

        // Slot 6 follows ring2MaxLevel and ring2Name with the same tint ladder.
        Jangbi_Image[6].GetComponent<Image>().sprite = ImageManager.Instance.RIng[1];

        if (DataManager.Instance.ring2MaxLevel == 10)
        {
            Jangbi_BG_Image[6].SetActive(true);
            Jangbi_Image[6].SetActive(true);
            Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
        }
        else if (DataManager.Instance.ring2MaxLevel == 20)
        {
            Jangbi_BG_Image[6].SetActive(true);
            Jangbi_Image[6].SetActive(true);
            Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(000, 000, 255, 100);
        }
        else if (DataManager.Instance.ring2MaxLevel == 30)
        {
            Jangbi_BG_Image[6].SetActive(true);
            Jangbi_Image[6].SetActive(true);
            Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
        }
        else if (DataManager.Instance.ring2MaxLevel == 50)
        {
            Jangbi_BG_Image[6].SetActive(true);
            Jangbi_Image[6].SetActive(true);
            Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
        }
        else
        {
            // Same fallback as the other slots, keyed on ring2Name.
            if(DataManager.Instance.ring2Name == "")
            {
                Jangbi_BG_Image[6].SetActive(false);
                Jangbi_Image[6].SetActive(false);
            }
            else
            {
                Jangbi_BG_Image[6].SetActive(true);
                Jangbi_Image[6].SetActive(true);
                Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
            }

        }

        // "n0" rounds to a whole number with grouping, so 12.6 shows as 13; attack speed uses "f1"
        // for one decimal place plus a seconds suffix, so 1.5 shows as 1.5 followed by the suffix.
        Basic_Text[0].text = DataManager.Instance.playerAttack.ToString("n0");
        Basic_Text[1].text = DataManager.Instance.playerDefense.ToString("n0"); 
        Basic_Text[2].text = DataManager.Instance.playerMiss.ToString("n0");
        Basic_Text[3].text = DataManager.Instance.playerCritical_per.ToString("n0");
        Basic_Text[4].text = DataManager.Instance.playerAttackSpeed.ToString("f1") + "초";
        Basic_Text[5].text = DataManager.Instance.playerMax_hp.ToString("n0");

        // Jangbi attack is shown as the midpoint of JangbiAttackMin and JangbiAttackMax; with 10
        // and 14 the cell shows 12.
        Jangbi_Text[0].text = ((DataManager.Instance.JangbiAttackMin + DataManager.Instance.JangbiAttackMax) * 0.5f).ToString("n0");
        Jangbi_Text[1].text = DataManager.Instance.JangbiDefense.ToString("n0");
        Jangbi_Text[2].text = DataManager.Instance.JangbiMiss.ToString("n0");
        Jangbi_Text[3].text = DataManager.Instance.JangbiCritical_per.ToString("n0");
        Jangbi_Text[4].text = DataManager.Instance.JangbiAttackSpeed.ToString("f1") + "초";
        Jangbi_Text[5].text = DataManager.Instance.JangbiHp.ToString("n0");

        // The Portion column uses the same six-row layout and formats as the two above.
        Portion_Text[0].text = DataManager.Instance.PortionAttack.ToString("n0");
        Portion_Text[1].text = DataManager.Instance.PortionDefense.ToString("n0");
        Portion_Text[2].text = DataManager.Instance.PortionMiss.ToString("n0");
        Portion_Text[3].text = DataManager.Instance.PortionCritical_per.ToString("n0");
        Portion_Text[4].text = DataManager.Instance.PortionAttackSpeed.ToString("f1") + "초";
        Portion_Text[5].text = DataManager.Instance.PortionHp.ToString("n0");

        // Total attack uses the same midpoint, over attackMin and attackMax; this window only
        // displays these combined fields and does not add up the other three columns itself.
        Total_Text[0].text = ((DataManager.Instance.attackMin + DataManager.Instance.attackMax) * 0.5f).ToString("n0");
        Total_Text[1].text = DataManager.Instance.defense.ToString("n0");
        Total_Text[2].text = DataManager.Instance.miss.ToString("n0");
        Total_Text[3].text = DataManager.Instance.critical_per.ToString("n0");
        Total_Text[4].text = DataManager.Instance.attackSpeed.ToString("f1") + "초";
        Total_Text[5].text = DataManager.Instance.max_hp.ToString("n0");
    }

    //가문 레벨업 Button
    public void countryLevelUp_Button()
    {
        // Only levels below 150 can rise, so 150 is the highest reachable level; at that point the
        // max-level message is shown and no gold is charged.
        if (DataManager.Instance.countryLevel < 150)
        {
            // With countryLevel 3, a row-3 cost of 500 and 600 gold, the check passes, gold drops
            // to 100 and countryLevel becomes 4; on the next frame the label shows the row-4 cost.
            // With 499 gold nothing changes apart from the shortage message.
            if (DataManager.Instance.gold >= DataManager.Instance.countryLevelData[DataManager.Instance.countryLevel, 1])
            {
                SoundManager.Instance.PlaySound("upgrade");
                DataManager.Instance.MessageBox("가문레벨이 올랐습니다.");
                // The cost is read before countryLevel is incremented, so the player pays the
                // current level's entry, not the next one.
                DataManager.Instance.gold -= DataManager.Instance.countryLevelData[DataManager.Instance.countryLevel, 1];
                DataManager.Instance.countryLevel++;
            }
            else
            {
                DataManager.Instance.MessageBox("골드가 부족합니다.");
            }
        }
        else
        {
            DataManager.Instance.MessageBox("가문최고레벨을 달성하셨습니다.");
        }
    }
}
