/*
 * Plays a first launch from a clean save. The hero's look is rolled, the title leads to the guild
 * name panel and then the tutorial, and thirty seconds of automatic fighting earn gold, levels and
 * stages. Reloading the saved prefs restores that progress and skips the title and name panels.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartTests
{
    [Fact]
    public void NewPlayerGoesThroughTitleAndTutorialThenFightsAndReturnsToTheSavedGame()
    {
        string prefs = Play.Load();
        var d = Play.Data;
        var look = new[] { d.tribe, d.tribeIndex, d.weaponChar, d.weaponCharIndex, d.armorChar, d.armorCharIndex, d.armorCharColor, d.shieldCharIndex };
        Assert.Contains(look, v => v != 0); // the first hero's look is rolled
        Play.Get<GameManager>().Start_Button();
        Assert.True(Play.Find("playerGuild_Panel").activeSelf);
        Play.Get<GameManager>().playerGuild_Button();
        // With no name entered, the panel stays open.
        Assert.True(Play.Find("playerGuild_Panel").activeSelf); // an empty name is refused
        Play.NewGame("용사");
        Assert.Equal("용사", Play.Data.playerGuild);
        Assert.Equal(1, Play.Data.tutorialOK);
        Assert.False(Play.Find("Tutorial").activeSelf);

        Play.Wait(30);
        Assert.True(Play.Data.gold > 0);
        Assert.True(Play.Data.playerLevel > 1);
        // The stage counts as stageFirst × 5 + stageSecond, so 6 means more than the first six
        // stages.
        Assert.True(Play.Data.stageFirst * 5 + Play.Data.stageSecond > 6);
        long gold = Play.Data.gold;
        int level = Play.Data.playerLevel;

        Play.Load(prefs);
        Assert.Equal(gold, Play.Data.gold);
        Assert.Equal(level, Play.Data.playerLevel);
        Play.Get<GameManager>().Start_Button();
        // With a guild already saved, Start_Button skips the name panel.
        Assert.False(Play.Find("playerGuild_Panel").activeSelf);
        Assert.False(Play.Find("Start_Panel").activeSelf);
    }
}
