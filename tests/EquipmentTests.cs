using UnityEngine;
using Xunit;

public class EquipmentTests
{
    // The screen's keys (also the DataManager field prefixes of the worn items), and those of the stored items.
    static readonly string[] Keys = { "weapon", "shield", "armor", "shoes", "ring1", "ring2", "amulet" };
    static readonly string[] Stored = { "Inven_weapon", "Inven_shield", "Inven_armor", "Inven_shoes", "Inven_ring", "Inven_ring2", "Inven_amulet" };

    [Fact]
    public void EquipmentScreenShowsEachSlotAndEquipsOrDiscardsTheStoredItemThroughTheChangePopup()
    {
        Play.Load();
        Play.NewGame();
        var view = Play.Get<ViewManager>();
        var screen = Play.Get<JangbiTotalView>();
        var popup = Play.Get<JangbiWindow>();

        // the equipment tutorial shows on the first visit only
        view.Jangbi_Button();
        Engine.Frame(1f / 40);
        Assert.True(screen.JangbiTutorialPanel.activeSelf);
        screen.JangbiTutorial_Close_Button();
        view.Jangbi_Button();
        Assert.False(view.JangbiTotalWindows.activeSelf);
        view.Jangbi_Button();
        Engine.Frame(1f / 40);
        Assert.False(screen.JangbiTutorialPanel.activeSelf);

        // the worn second ring's health bonus grows with its level, as every slot's does
        Play.Data.ring2Name = "반지"; Play.Data.ring2CurrentLevel = 3;
        Play.Data.ring2AddEffectNumber = new[] { 4, 0, 0, 0, 0 }; Play.Data.ring2AddEffectCount = new[] { 50f, 0, 0, 0, 0 };

        for (int i = 0; i < Keys.Length; i++)
        {
            // a stored item shows with change and discard; discarding empties the store only
            Play.SetField(Stored[i] + "Name", "버릴것" + i);
            Play.SetField(Stored[i] + "MaxLevel", 20);
            view.JangbiSebu_Button("Inven_" + Keys[i]);
            Engine.Frame(1f / 40);
            Assert.Contains("버릴것" + i, screen.Jangbi_name.text);
            Assert.True(screen.Change_OB.activeSelf && screen.Delete_OB.activeSelf);
            Play.Data.Inven_Jangbi_Delete();
            Assert.Equal("", Play.Field(Stored[i] + "Name"));

            // another one is compared in the popup and equipped from it
            Play.SetField(Stored[i] + "Name", "보관" + i);
            Play.SetField(Stored[i] + "MaxLevel", 30);
            Engine.Frame(1f / 40);
            view.JangbiChangePopup_Button();
            Engine.Frame(1f / 40);
            Assert.Contains("보관" + i, popup.Inven_Jangbi_name.text);
            Assert.False(popup.NoInvenJangbi_OB.activeSelf);
            if (Keys[i] == "ring2") Assert.Contains("체력 +59", popup.Jangbi_Content.text); // 50 + 3²
            Play.Data.Jangbi_Change();
            Assert.False(popup.gameObject.activeSelf);
            Assert.Equal("보관" + i, Play.Field(Keys[i] + "Name"));
            Assert.Equal(30, Play.Field(Keys[i] + "MaxLevel"));
            Assert.Equal("", Play.Field(Stored[i] + "Name"));

            // the worn item shows with enhancement only
            view.JangbiSebu_Button(Keys[i]);
            Engine.Frame(1f / 40);
            Assert.Contains("보관" + i, screen.Jangbi_name.text);
            Assert.Equal("강화 (0/30)", screen.Jangbi_GanghwaContent.text);
            Assert.True(screen.Ganghwa_OB.activeSelf);
            Assert.False(screen.Change_OB.activeSelf || screen.Delete_OB.activeSelf);
        }

        // a stronger stored weapon, once worn, raises the hero's attack
        float attack = Play.Data.attackMax;
        Play.Data.Inven_weaponName = "강한 검";
        Play.Data.Inven_weaponAttackMax = attack + 1000;
        Play.Data.Inven_weaponAttackMin = 1;
        Play.Data.Jangbi_Change_number = 0;
        Play.Data.Jangbi_Change();
        Assert.True(Play.Data.attackMax >= attack + 1000);
    }

    [Fact]
    public void BossDropsAreKeptOnlyWhenBetterAndTheStoreCanBeCleared()
    {
        Play.Load();
        Play.NewGame();
        foreach (var slot in Stored)
        {
            Play.SetField(slot + "Name", "명품");
            Play.SetField(slot + "MaxLevel", 100000);
        }

        // a stage boss's drop is sold: nothing in the store changes
        Play.Data.StageBossDie = true;
        Engine.Frame(1f / 40);
        Assert.Equal("장비가 별로라 판매처리되었습니다.", Play.Data.message1.text);
        Assert.All(Stored, slot => Assert.Equal("명품", Play.Field(slot + "Name")));

        Play.Get<ViewManager>().InvenJangbiClear_Button();
        Assert.All(Stored, slot => Assert.Equal("", Play.Field(slot + "Name")));
        Assert.All(Stored, slot => Assert.Equal(0, Play.Field(slot + "MaxLevel")));

        // into an empty store the next drop is kept, in one slot
        Play.Data.StageBossDie = true;
        Engine.Frame(1f / 40);
        Assert.Single(Stored, slot => (string)Play.Field(slot + "Name") != "");
    }
}
