/*
 * Checks the grants given through the event: a returning player who presses start sees the event
 * shop window, and the starter weapon, the starter armour and the level-scaled full set each fill
 * the stored Inven_ slots with fixed stats and three rolled affixes. AssertAffixes holds the affix
 * shape that every grant must keep. Each test calls Play.Load before NewGame and before it reads
 * Play.Data.
 */
using System;
using System.Linq;
using Xunit;

public class EventTests
{
    /// <summary>
    /// Affix arrays have four entries. The first three must be rolled: the number lies in
    /// 0..kinds-1 and the count lies in 0.1..below-1, so kinds 9 allows numbers 0 to 8. The fourth
    /// entry must stay empty as (0, 0).
    /// </summary>
    static void AssertAffixes(int[] numbers, float[] counts, int kinds, float below)
    {
        Assert.All(numbers.Take(3), n => Assert.InRange(n, 0, kinds - 1));
        Assert.All(counts.Take(3), c => Assert.InRange(c, 0.1f, below - 1));
        Assert.Equal((0, 0f), (numbers[3], counts[3]));
    }

    [Fact]
    public void ReturningPlayerGetsTheEventWindowAndTheFamilySwordToEquip()
    {
        // The prefs saved before NewGame are loaded back afterwards, so start runs for a player
        // who already has saved data.
        string prefs = Play.Load();
        Play.NewGame();
        Play.Load(prefs);
        Play.Get<GameManager>().Start_Button();
        Assert.True(Play.Find("EventShopWindows").activeSelf);

        var d = Play.Data;
        d.StarterWeapon();
        Assert.Equal(("가문의 명검", 3, 30), (d.Inven_weaponName, d.Inven_weaponImageNumber, d.Inven_weaponMaxLevel));
        Assert.Equal((180f, 300f, 1f), (d.Inven_weaponAttackMin, d.Inven_weaponAttackMax, d.Inven_weaponAttackSpeed));
        // Critical scales with the player's level, so level 10 gives 8.
        Assert.Equal(8f * d.playerLevel / 10, d.Inven_weaponCritical);
        AssertAffixes(d.Inven_weaponAddEffectNumber, d.Inven_weaponAddEffectCount, 9, 600);

        var view = Play.Get<ViewManager>();
        view.Jangbi_Button();
        view.JangbiSebu_Button("Inven_weapon");
        view.JangbiChangePopup_Button();
        // The wait lets the change popup open before Jangbi_Change runs. The stored name ends up
        // empty, so the weapon moves to the equipped slot and is not copied.
        Play.Wait(0.1f);
        d.Jangbi_Change();
        Assert.Equal(("가문의 명검", 180f, string.Empty), (d.weaponName, d.weaponAttackMin, d.Inven_weaponName));
    }

    [Fact]
    public void FamilyArmourReplacesOnlyTheStoredArmour()
    {
        Play.Load();
        Play.NewGame();
        var d = Play.Data;
        d.Inven_shieldName = "레어 방패";
        d.Inven_armorName = "영웅의 갑옷";
        // These affixes include a number and a count that lie outside the allowed ranges, so the
        // later check proves that StarterArmor rewrites all four entries.
        d.Inven_armorAddEffectNumber = new[] { 1, 2, 3, 4 };
        d.Inven_armorAddEffectCount = new[] { 5f, 1f, 1f, 9f };

        d.StarterArmor();
        Assert.Equal(("가문의 명갑", 30, 120f, 60f), (d.Inven_armorName, d.Inven_armorMaxLevel, d.Inven_armorDefense, d.Inven_armorHp));
        AssertAffixes(d.Inven_armorAddEffectNumber, d.Inven_armorAddEffectCount, 7, 600);
        Assert.Equal("레어 방패", d.Inven_shieldName);
    }

    [Fact]
    public void FullSetForALevelFillsWeaponShieldArmourAndShoesScaledToThatLevelAndEmptiesTheRest()
    {
        Play.Load();
        Play.NewGame();
        var d = Play.Data;
        d.Inven_ringName = d.Inven_ring2Name = d.Inven_amuletName = "낡은 반지";

        d.YongsaLv_FullSet(40);
        // The weapon's image number is also its row in weaponData, and the test requires that row
        // % 5 is 3.
        int row = d.Inven_weaponImageNumber;
        Assert.Equal(3, row % 5);
        Assert.Equal(d.weaponData[row, 0], d.Inven_weaponName);
        float attack = float.Parse(d.weaponData[row, 2]), gap = float.Parse(d.weaponData[row, 3]);
        // Weapon stats scale by the level passed in. For example, attack 10 and gap 2 at level 40
        // give min 320, max 480 and critical 40.
        Assert.Equal(((attack - gap) * 40, (attack + gap) * 40, attack * 4), (d.Inven_weaponAttackMin, d.Inven_weaponAttackMax, d.Inven_weaponCritical));
        // Both 160 and 32 are level 40 times 4 and 0.8.
        Assert.Equal(("용사의 방패", 160f, 32f), (d.Inven_shieldName, d.Inven_shieldDefense, d.Inven_shieldAttack));
        Assert.Equal(("용사의 갑옷", 160f, 80f), (d.Inven_armorName, d.Inven_armorDefense, d.Inven_armorHp));
        Assert.Equal(("용사의 신발", 160f), (d.Inven_shoesName, d.Inven_shoesMiss));
        AssertAffixes(d.Inven_weaponAddEffectNumber, d.Inven_weaponAddEffectCount, 9, 800);
        AssertAffixes(d.Inven_shieldAddEffectNumber, d.Inven_shieldAddEffectCount, 7, 800);
        AssertAffixes(d.Inven_armorAddEffectNumber, d.Inven_armorAddEffectCount, 7, 800);
        AssertAffixes(d.Inven_shoesAddEffectNumber, d.Inven_shoesAddEffectCount, 7, 800);
        // The three names are joined, so the check passes only if the ring, second ring and amulet
        // slots were all emptied.
        Assert.Equal("", d.Inven_ringName + d.Inven_ring2Name + d.Inven_amuletName);
    }
}
