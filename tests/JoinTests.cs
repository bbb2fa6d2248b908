// The joins the first commit missed (issue 6): each test fails with its mend undone.
using System;
using System.Linq;
using Xunit;

public class JoinTests
{
    [Fact]
    public void HeroSwingHurtsEnemiesInTheField()
    {
        Play.Load();
        Play.NewGame();
        // This waits in one-second steps for up to 20 s for the first kill, which happens only if
        // the hero's swing damages field enemies.
        for (int i = 0; i < 20 && Play.Data.totalKillMob == 0; i++) Play.Wait(1);
        Assert.True(Play.Data.totalKillMob > 0);
    }

    [Fact]
    public void DeviceIdReachesAndroidIdWhenTheSceneLoads()
    {
        // The variable is set only around Load and is cleared in finally, so later tests never see
        // it, even if Load throws.
        Environment.SetEnvironmentVariable("ANDROID_ID", "device-42");
        try { Play.Load(); }
        finally { Environment.SetEnvironmentVariable("ANDROID_ID", null); }
        // The id was copied during the scene load, so it still holds the value after the variable
        // is cleared.
        Assert.Equal("device-42", Play.Data.android_ID);
    }

    [Fact]
    public void ChangePopupShowsTheChosenStoredItemAndEquipsIt()
    {
        Play.Load();
        Play.NewGame();
        Play.Data.Inven_shieldName = "강철 방패";
        Play.Data.Inven_shieldMaxLevel = 10;
        Play.Data.Inven_shieldDefense = 7;
        // The detail and popup buttons work on this window, so it is switched on by hand here.
        Play.Find("JangbiTotalWindows").SetActive(true);
        var view = Play.Get<ViewManager>();
        view.JangbiSebu_Button("Inven_shield");
        // The short waits let each window update before the next button press reads it.
        Play.Wait(0.05f);
        view.JangbiChangePopup_Button();
        Play.Wait(0.05f);
        Assert.Contains("강철 방패", Play.Get<JangbiWindow>().Inven_Jangbi_name.text);

        // Equipping copies the stored shield's name and defense into the equipped slot and closes
        // the popup.
        Play.Data.Jangbi_Change();
        Assert.Equal("강철 방패", Play.Data.shieldName);
        Assert.Equal(7, Play.Data.shieldDefense);
        Assert.False(Play.Find("JangbiChangePopupWindows").activeSelf);
    }

    [Fact]
    public void EnhancingTheShieldRaisesAttackAndEnhancingTheArmorDoesNot()
    {
        Play.Load();
        Play.NewGame();
        var d = Play.Data;
        d.shieldName = "방패"; d.shieldMaxLevel = 20; d.shieldCurrentLevel = 9; d.shieldAttack = 10;
        d.armorName = "갑옷"; d.armorMaxLevel = 20; d.armorCurrentLevel = 9;
        // reinforce100 covers one boosted attempt for each of the two items, and rune and gold
        // cover the cost, so each Ganghwa_Button press reaches level 10.
        d.rune = 1000; d.gold = 100000; d.reinforce100 = 2;
        Play.Find("JangbiTotalWindows").SetActive(true);
        var view = Play.Get<ViewManager>();
        var ganghwa = Play.Get<GanghwaView>();

        view.JangbiSebu_Button("shield");
        Play.Wait(0.05f);
        view.GanghwaPopup_Button();
        ganghwa.GanghwaPer100Up_Button();
        // StatCalculation runs first so that the baseline attackMin reflects the current gear
        // before the enhancement.
        d.StatCalculation();
        float attack = d.attackMin;
        ganghwa.Ganghwa_Button();
        Assert.Equal(10, d.shieldCurrentLevel);
        // Moving the shield from level 9 to 10 adds 1.9 to attackMin, compared to 3 decimal
        // places. The armour's step below must leave attackMin unchanged.
        Assert.Equal(attack + 1.9f, d.attackMin, 3);

        view.JangbiSebu_Button("armor");
        Play.Wait(0.05f);
        ganghwa.GanghwaPer100Up_Button();
        d.StatCalculation();
        attack = d.attackMin;
        ganghwa.Ganghwa_Button();
        Assert.Equal(10, d.armorCurrentLevel);
        Assert.Equal(attack, d.attackMin, 3);
    }
}
