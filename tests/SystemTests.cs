/*
 * Works through the system panel and the back key. Requests to the phone's services appear as
 * printed lines, which the tests capture from the console. The sound toggle mutes or unmutes every
 * sound and flips the saved flag. The back key closes the open window first and only toggles the
 * quit window when nothing else is open.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SystemTests
{
    // What the game asked of the phone (game services, store links, banner) while act ran.
    static string Printed(Action act)
    {
        var old = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        // The finally block restores the console even if act throws, so later output is not lost.
        try { act(); } finally { Console.SetOut(old); }
        return output.ToString();
    }

    static void Back()
    {
        Input.PressKey(KeyCode.Escape);
        // One frame runs so the key press is handled.
        Engine.Frame(1f / 40);
    }

    [Fact]
    public void SystemPanelReachesGameServicesReviewTurnsSoundOffAndOnAndQuits()
    {
        Play.Load();
        Play.NewGame();
        var view = Play.Get<ViewManager>();
        view.System_Button();
        Assert.True(Play.Find("System_Panel").activeSelf);
        var system = Play.Get<systemManager>();
        Play.Data.playerBestLevel = 57;

        string asked = Printed(() => { system.GoogleReadboard_Button(); system.GoogleAr_Button(); system.Review_Button(); });
        // The score submitted is the best level, 57.
        Assert.Contains("SubmitScore leaderboard 57", asked);
        Assert.Contains("ShowLeaderBoardsUI", asked);
        Assert.Contains("ShowAchievementsUI", asked);
        Assert.Contains("OpenURL market://details?id=com.example.herogame", asked);

        var sounds = Play.Get<SoundManager>().sounds.Values;
        system.SoundOnOff();
        Assert.Equal(0, Play.Data.SoundOnOff);
        Assert.All(sounds, s => Assert.True(s.mute));
        system.SoundOnOff();
        Assert.Equal(1, Play.Data.SoundOnOff);
        Assert.All(sounds, s => Assert.False(s.mute));

        Assert.True(Play.Get<SoundManager>().sounds["BGM"].isPlaying);
        system.Quit();
        Engine.Frame(1f / 40);
        Assert.True(Engine.QuitRequested);
        // Quitting takes effect on the next frame, where the quit handler stops the music.
        Assert.False(Play.Get<SoundManager>().sounds["BGM"].isPlaying); // OnApplicationQuit stops the sound
    }

    [Fact]
    public void BackKeyClosesTheOpenWindowElseTogglesTheQuitWindowAndItsBanner()
    {
        Play.Load();
        Play.NewGame();
        var view = Play.Get<ViewManager>();

        view.Shop_Button();
        Back();
        Assert.False(view.ShopWindows.activeSelf);

        view.System_Button(); view.Cupon_Button();
        // Closing the coupon window also closes the system panel beneath it.
        Back();
        Assert.False(view.CuponWindows.activeSelf);
        Assert.False(view.System_Panel.activeSelf);

        view.Jangbi_Button(); view.JangbiChangePopupWindows.SetActive(true); view.GanghwaPopup_Button(); view.GachaWindows.SetActive(true);
        Play.Data.GangwhaViewInvenJangbi = true;
        Engine.Frame(1f / 40);
        // One press closes the whole equipment stack at once and clears the GangwhaViewInvenJangbi
        // flag.
        Back();
        Assert.False(view.JangbiTotalWindows.activeSelf || view.JangbiChangePopupWindows.activeSelf
            || view.GanghwaPopupWindows.activeSelf || view.GachaWindows.activeSelf || Play.Data.GangwhaViewInvenJangbi);

        foreach (var window in new[] { view.EventShopWindows, view.StatWindows, view.HistoryWindows, view.PortionChangeWindows, view.RankingWindows })
        {
            window.SetActive(true);
            Back();
            Assert.False(window.activeSelf);
            // These windows close without opening the quit window.
            Assert.False(view.QuitWIndows.activeSelf);
        }

        // With nothing open, back opens the quit window and hides the banner. A second press
        // closes it and shows the banner.
        Assert.Contains("HideBanner", Printed(Back));
        Assert.True(view.QuitWIndows.activeSelf);
        Assert.Contains("ShowBanner", Printed(Back));
        Assert.False(view.QuitWIndows.activeSelf);

        Assert.Contains("OpenURL market://details?id=com.example.othergame", Printed(view.JosunGame_Button));
    }
}
