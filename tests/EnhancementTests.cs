/*
 * Drives the equipment enhancement popup through the game's own buttons and checks the shown
 * success chance and rune and gold cost, what an attempt spends on success, failure and refusal,
 * and how boost tickets raise the chance. The numbers follow one rule for target level n (current
 * level plus one): chance 100 − 1.5n percent, 16n runes and 250n² gold. Each test starts from
 * Open, with the popup on the worn weapon of a new game. It reads the popup's labels only after an
 * Engine.Frame, while a button's effect on Play.Data is checked at once.
 */
using UnityEngine;
using Xunit;

public class EnhancementTests
{
    // A new game with the equipment screen open on the worn weapon and the enhancement popup over it.
    static GanghwaView Open()
    {
        Play.Load();
        Play.NewGame();
        Play.Data.jangbiTutorialOK = 1;
        var view = Play.Get<ViewManager>();
        view.Jangbi_Button();
        view.JangbiSebu_Button("weapon");
        // Each step is followed by one frame of 1/40 s, as the tests do after every change they
        // want the screen to show.
        Engine.Frame(1f / 40);
        view.GanghwaPopup_Button();
        Engine.Frame(1f / 40);
        return Play.Get<GanghwaView>();
    }

    [Fact]
    public void EnhancementShowsChanceAndCostThenSpendsRunesAndGoldOnSuccessOrFailureAndRefusesTheTopLevel()
    {
        var popup = Open();
        Play.Data.rune = 1000;
        Play.Data.gold = 100000;
        // One 100% ticket, so the first attempt cannot fail; 98.5% is the plain chance for level 0
        // to 1, 100 − 1.5 × 1.
        Play.Data.reinforce100 = 1;
        Engine.Frame(1f / 40);
        Assert.Equal("성공확률 : " + 98.5f + "%", popup.Success_PerText.text);
        // Target level 1 costs 16 runes and 250 gold; the held amounts are formatted with n0
        // grouping.
        Assert.Equal("강화룬 : 16/" + 1000.ToString("n0") + "\n골드 : 250/" + 100000.ToString("n0"), popup.JangbiUpgradeBuyText.text);
        // The ticket label shows the count still held, here 1 before use.
        Assert.Equal("확률 100%\n올리기 (1)", popup.Ganghwa100Text.text);

        // the 100% ticket makes the next attempt sure; the attempt costs the level's runes and gold
        popup.GanghwaPer100Up_Button();
        Engine.Frame(1f / 40);
        Assert.Equal("성공확률 : 100%", popup.Success_PerText.text);
        Assert.Equal(0, Play.Data.reinforce100);
        // Checked without a frame, so the level rise and the spending happen within the call.
        popup.Ganghwa_Button();
        Assert.Equal(1, Play.Data.weaponCurrentLevel);
        Assert.Equal(1000 - 16, Play.Data.rune);
        Assert.Equal(100000 - 250, Play.Data.gold);
        Assert.StartsWith("강화에 성공하였습니다.", Play.Data.MessageBox_Text.text);
        Engine.Frame(1f / 40);
        // 97% = 100 − 1.5 × 2 now that the target is level 2, and the ticket's boost went with the
        // attempt.
        Assert.Equal("성공확률 : 97%", popup.Success_PerText.text);

        // a failed attempt spends as much and keeps the level (31% at +45, so one comes soon)
        Play.Data.weaponMaxLevel = 50;
        Play.Data.rune = 1000000;
        Play.Data.gold = 1000000000;
        bool failed = false;
        // Each round resets to +45, so a success just leads to another try; with 31% success, 200
        // straight successes have a chance of 0.31^200. The funds cover 200 tries: 200 × 736 =
        // 147,200 runes and 200 × 529,000 = 105,800,000 gold.
        for (int i = 0; i < 200 && !failed; i++)
        {
            Play.Data.weaponCurrentLevel = 45;
            long gold = Play.Data.gold, rune = Play.Data.rune;
            popup.Ganghwa_Button();
            if (Play.Data.weaponCurrentLevel != 45) continue;
            failed = true;
            Assert.Equal("강화 실패", Play.Data.MessageBox_Text.text);
            // Target 46 costs 46 × 16 = 736 runes and 46² × 250 = 529,000 gold, charged just as on
            // success.
            Assert.Equal(rune - 46 * 16, Play.Data.rune);
            Assert.Equal(gold - 46 * 46 * 250, Play.Data.gold);
        }
        Assert.True(failed);

        // at the top level the attempt is refused, nothing spent, and the screen hides the button
        Play.Data.weaponCurrentLevel = Play.Data.weaponMaxLevel;
        long before = Play.Data.gold;
        popup.Ganghwa_Button();
        Assert.Equal("더이상 강화할 수 없습니다.", Play.Data.MessageBox_Text.text);
        Assert.Equal(before, Play.Data.gold);
        Assert.Equal(Play.Data.weaponMaxLevel, Play.Data.weaponCurrentLevel);
        Engine.Frame(1f / 40);
        // The equipment screen's enhance button object is hidden only once a frame has run.
        Assert.False(Play.Get<JangbiTotalView>().Ganghwa_OB.activeSelf);
    }

    [Fact]
    public void ChanceAndCostFollowTheLevelOfEachWornAndStoredSlot()
    {
        var popup = Open();
        var view = Play.Get<ViewManager>();
        string[] worn = { "weapon", "shield", "armor", "shoes", "ring1", "ring2", "amulet" }; // also the screen's keys
        // The first stored ring's fields begin with Inven_ring while its screen key is
        // Inven_ring1, so keys and field prefixes are kept in separate arrays.
        string[] stored = { "Inven_weapon", "Inven_shield", "Inven_armor", "Inven_shoes", "Inven_ring", "Inven_ring2", "Inven_amulet" };
        Play.Data.rune = 1000000;
        Play.Data.gold = 100000000;
        for (int i = 0; i < 14; i++)
        {
            // i from 0 to 6 picks a worn slot and 7 to 13 the stored slot of the same kind; key
            // goes to JangbiSebu_Button, slot prefixes the MaxLevel and CurrentLevel fields.
            string key = (i < 7 ? "" : "Inven_") + worn[i % 7], slot = i < 7 ? worn[i] : stored[i - 7];
            // Levels 2 to 15 give each slot its own numbers; for i = 0, level 2 targets 3: 95.5%,
            // 48 runes and 2,250 gold.
            int level = i + 2;
            Play.SetField(slot + "MaxLevel", 50);
            Play.SetField(slot + "CurrentLevel", level);
            // The popup is closed and reopened on the newly chosen slot so that it shows that
            // slot's figures.
            view.GanghwaPopup_Close_Button();
            view.JangbiSebu_Button(key);
            Engine.Frame(1f / 40);
            view.GanghwaPopup_Button();
            Engine.Frame(1f / 40);
            Assert.Equal("성공확률 : " + (100 - (level + 1) * 1.5f) + "%", popup.Success_PerText.text);
            Assert.StartsWith("강화룬 : " + ((level + 1) * 16).ToString("n0") + "/", popup.JangbiUpgradeBuyText.text);
            Assert.Contains("골드 : " + ((level + 1) * (level + 1) * 250).ToString("n0") + "/", popup.JangbiUpgradeBuyText.text);

            // a sure attempt raises this slot only, charging what was shown
            long rune = Play.Data.rune, gold = Play.Data.gold;
            Play.Data.reinforce100 = 1;
            popup.GanghwaPer100Up_Button();
            popup.Ganghwa_Button();
            Assert.Equal(level + 1, Play.Field(slot + "CurrentLevel"));
            Assert.Equal(rune - (level + 1) * 16, Play.Data.rune);
            Assert.Equal(gold - (level + 1) * (level + 1) * 250, Play.Data.gold);
            // Each earlier slot must still sit at j + 3, its starting j + 2 plus one, so an
            // attempt raises only the open slot.
            for (int j = 0; j < i; j++)
                Assert.Equal(j + 3, Play.Field((j < 7 ? worn[j] : stored[j - 7]) + "CurrentLevel"));
        }
    }

    [Fact]
    public void BoostTicketsRaiseTheChanceUpTo100UntilTheNextAttemptAndRefusalsSpendNothingAndKeepIt()
    {
        var popup = Open();
        Play.Data.weaponMaxLevel = 50;
        Play.Data.weaponCurrentLevel = 29; // 55%, shown once the popup opens again
        Play.Get<ViewManager>().GanghwaPopup_Close_Button();
        Engine.Frame(1f / 40);
        Play.Get<ViewManager>().GanghwaPopup_Button();
        Play.Data.reinforce10 = 2;
        Play.Data.reinforce20 = 1;

        // short of gold, or of runes: refused, nothing spent
        Play.Data.rune = 480; Play.Data.gold = 224999;
        popup.Ganghwa_Button();
        Assert.Equal("강화룬이나 돈이 부족합니다.", Play.Data.MessageBox_Text.text);
        Play.Data.rune = 479; Play.Data.gold = 225000;
        popup.Ganghwa_Button();
        Assert.Equal("강화룬이나 돈이 부족합니다.", Play.Data.MessageBox_Text.text);
        Assert.Equal(479, Play.Data.rune);
        Assert.Equal(225000, Play.Data.gold);
        Assert.Equal(29, Play.Data.weaponCurrentLevel);

        // One 10% ticket: 55 + 10 = 65%, leaving one ticket.
        popup.GanghwaPer10Up_Button();
        Engine.Frame(1f / 40);
        Assert.Equal("성공확률 : 65%", popup.Success_PerText.text);
        Assert.Equal("확률 10%\n올리기 (1)", popup.Ganghwa10Text.text);
        // Another 20 and 10 reach 95%, leaving no 10% or 20% tickets.
        popup.GanghwaPer20Up_Button();
        popup.GanghwaPer10Up_Button();
        Engine.Frame(1f / 40);
        Assert.Equal("성공확률 : 95%", popup.Success_PerText.text);
        Assert.Equal("확률 20%\n올리기 (0)", popup.Ganghwa20Text.text);
        Play.Data.reinforce20 = 1;
        // A further 20% would make 115%, which is shown capped at 100%.
        popup.GanghwaPer20Up_Button();
        Engine.Frame(1f / 40);
        Assert.Equal("성공확률 : 100%", popup.Success_PerText.text);

        // without tickets the buttons only say so
        popup.GanghwaPer10Up_Button();
        Assert.Equal("강화 증가권이 없습니다. 상점에서 구매하세요.", Play.Data.MessageBox_Text.text);
        Assert.Equal(0, Play.Data.reinforce10);

        // a refused attempt keeps the boost; the next attempt spends it
        popup.Ganghwa_Button();
        // This refusal comes from the runes, still 479, one short of 480.
        Engine.Frame(1f / 40);
        Assert.Equal("성공확률 : 100%", popup.Success_PerText.text);
        Play.Data.rune = 480;
        popup.Ganghwa_Button();
        Assert.Equal(30, Play.Data.weaponCurrentLevel);
        Engine.Frame(1f / 40);
        // 53.5% = 100 − 1.5 × 31 for the next target, with the boost used up by the successful
        // attempt.
        Assert.Equal("성공확률 : 53.5%", popup.Success_PerText.text);
    }
}
