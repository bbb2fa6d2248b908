/*
 * Opens the status window and checks the hero's profile, totals and equipment slots after a frame
 * refreshes them. Then it levels the guild for gold: each level-up charges the shown price, a
 * shortfall is refused, and the top level refuses further level-ups.
 */
using UnityEngine;
using Xunit;

public class StatusTests
{
    [Fact]
    public void StatusWindowShowsTheHeroAndTheGuildLevelsUpForGoldUntilItsTop()
    {
        Play.Load();
        Play.NewGame("사자");
        var view = Play.Get<ViewManager>();
        var window = Play.Get<StatWindow>();
        view.Stat_Button();
        Engine.Frame(1f / 40);
        var data = Play.Data;
        Assert.Contains("사자 가문", window.ProfileText.text);
        Assert.Equal("가문레벨 1", window.countryLevel_Text.text);
        Assert.Equal("레벨업 : 500골드", window.countryLevelGold_Text.text);
        Assert.Equal(data.max_hp.ToString("n0"), window.Total_Text[5].text);
        // The attack total shows the mean of min and max.
        Assert.Equal(((data.attackMin + data.attackMax) * 0.5f).ToString("n0"), window.Total_Text[0].text);
        Assert.True(window.Jangbi_Image[0].activeSelf); // the starter weapon
        Assert.False(window.Jangbi_Image[1].activeSelf); // no shield yet

        // the level-up charges the shown price; short of gold it is refused
        data.gold = 2400;
        window.countryLevelUp_Button();
        Assert.Equal("가문레벨이 올랐습니다.", data.MessageBox_Text.text);
        Assert.Equal(2, data.countryLevel);
        // Level 1 costs 500: 2400 − 500 = 1900.
        Assert.Equal(1900, data.gold);
        Engine.Frame(1f / 40);
        Assert.Equal("레벨업 : " + 2000.ToString("n0") + "골드", window.countryLevelGold_Text.text);
        // Level 2 costs 2000, above the 1900 left, so gold and level stay unchanged.
        window.countryLevelUp_Button();
        Assert.Equal("골드가 부족합니다.", data.MessageBox_Text.text);
        Assert.Equal(2, data.countryLevel);
        Assert.Equal(1900, data.gold);

        // the last level-up reaches the top, where the window still shows and the button refuses
        data.countryLevel = 149;
        data.gold = 20000000;
        window.countryLevelUp_Button();
        Assert.Equal(150, data.countryLevel);
        // Going from 149 to 150 costs 11,100,500, the amount in the guild table's last row.
        Assert.Equal(20000000 - 11100500, data.gold);
        data.playerGuild = "호랑이";
        // The profile and level text refresh on the next frame and pick up the renamed guild.
        Engine.Frame(1f / 40);
        Assert.Equal("가문레벨 150", window.countryLevel_Text.text);
        Assert.Contains("호랑이 가문", window.ProfileText.text);
        window.countryLevelUp_Button();
        Assert.Equal("가문최고레벨을 달성하셨습니다.", data.MessageBox_Text.text);
        Assert.Equal(20000000 - 11100500, data.gold);
    }
}
