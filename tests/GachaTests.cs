/*
 * Exercises the equipment draw in GachaManager. Gacha_Button charges seven gems and refuses when
 * there are fewer, and Gacha_random puts one item into one of seven stored slots, whose index it
 * reports in tempList. Box_Open and GachaPanel_Close_Button drive the result window's scale in and
 * out. Play.Field reads a slot's fields by the name built from a Stored prefix.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GachaTests
{
    /// <summary>
    /// The order must match the tempList index, because Stored[tempList] is taken as the rolled
    /// slot.
    /// </summary>
    static readonly string[] Stored = { "Inven_weapon", "Inven_shield", "Inven_armor", "Inven_shoes", "Inven_ring", "Inven_amulet", "Inven_ring2" };

    [Fact]
    public void EquipmentDrawTakesSevenGemsRefusesWhenShortAndRevealsTheItemWhenTheBoxOpens()
    {
        Play.Load();
        Play.NewGame();
        Play.Data.jangbiTutorialOK = 1;
        var view = Play.Get<ViewManager>();
        view.Jangbi_Button();
        view.GachaWindows.SetActive(true);
        Play.Wait(0.2f);
        var gacha = Play.Get<GachaManager>();

        Play.Data.dia = 6;
        gacha.Gacha_Button();
        Assert.Equal("보석이 부족합니다.\n상점에서 획득하거나 구매하세요.", Play.Data.MessageBox_Text.text);
        // A refused draw keeps the gems and leaves the panel closed.
        Assert.Equal(6, Play.Data.dia);
        Assert.False(gacha.GachaPanel.activeSelf);

        // The stored slots are emptied first, so exactly one filled slot can be seen after the
        // draw.
        Play.Data.InvenJangbi_Clear();
        Play.Data.dia = 7;
        gacha.Gacha_Button();
        Assert.Equal(0, Play.Data.dia);
        Assert.True(gacha.GachaPanel.activeSelf && gacha.Box.activeSelf);
        // Assert.Single fails if no slot or more than one slot is filled.
        string slot = Assert.Single(Stored, s => (string)Play.Field(s + "Name") != "");
        Assert.Equal(Stored[gacha.tempList], slot);
        Assert.Contains((string)Play.Field(slot + "Name"), gacha.GachaName_Text.text);

        // the box opens, and a second later the result window grows into view
        gacha.Box_Open();
        Assert.False(gacha.Box.activeSelf);
        Assert.True(gacha.BoxOpen.activeSelf);
        // The result window stays at scale 0 until it grows in after the box opens.
        Assert.Equal(0f, gacha.GachaWindow.transform.localScale.x);
        Play.Wait(1.6f);
        Assert.False(gacha.BoxOpen.activeSelf);
        Assert.Equal(1f, gacha.GachaWindow.transform.localScale.x);
        gacha.GachaPanel_Close_Button();
        Play.Wait(0.2f);
        Assert.False(gacha.GachaPanel.activeSelf);
        Assert.Equal(0f, gacha.GachaWindow.transform.localScale.x); // after its 0.1 s shrink
    }

    [Fact]
    public void EveryDrawStoresOneRareToHeroItemInTheSlotItRolled()
    {
        Play.Load();
        Play.NewGame();
        Play.Data.playerBestLevel = 20;
        var gacha = Play.Get<GachaManager>();
        var seen = new bool[7];
        // This draws up to 500 times and stops once every one of the seven slots has been rolled
        // at least once.
        for (int i = 0; i < 500 && !seen.All(s => s); i++)
        {
            Play.Data.InvenJangbi_Clear();
            foreach (string s in Stored) Array.Fill((float[])Play.Field(s + "AddEffectCount"), 999f); // items with a bonus in every entry
            gacha.Gacha_random();
            string slot = Stored[gacha.tempList];
            // None of the 999 fill values may survive, so the draw rewrites every affix count of
            // the slot it rolled.
            Assert.DoesNotContain(999f, (float[])Play.Field(slot + "AddEffectCount"));
            seen[gacha.tempList] = true;
            Assert.Single(Stored, s => (string)Play.Field(s + "Name") != "");
            // A new item's max level is one of 20, 30 or 50, and its current level starts at 0.
            Assert.Contains((int)Play.Field(slot + "MaxLevel"), new[] { 20, 30, 50 });
            Assert.Contains((string)Play.Field(slot + "Name"), gacha.GachaName_Text.text);
            Assert.Equal(0, Play.Field(slot + "CurrentLevel"));
        }
        Assert.All(seen, Assert.True);
    }
}
