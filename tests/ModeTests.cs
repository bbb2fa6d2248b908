/*
 * Covers the three ticketed modes reached from ModeButton: boss raid (ModeNumber 1), potion tower
 * (2) and equipment tower (3). A test enters either through Mode_Panel_Button and then
 * Ticket_Button, or through the direct entry buttons. It then runs frames with Until, weakens the
 * hero to force an end, and checks the return to field mode 0. Entry spends one ticket, and a
 * refusal keeps it. Tagged filters Engine.SceneObjects by tag.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ModeTests
{
    // Runs frames until the condition holds, at most that many game seconds.
    static bool Until(Func<bool> done, float seconds)
    {
        // The loop runs seconds*40 frames of 1/40 s, so 60 s gives 2400 frames. done is checked
        // once more after the loop, so a condition first met on the last frame still returns true,
        // and a timeout returns false.
        for (int i = (int)(seconds * 40); i > 0 && !done(); i--) Engine.Frame(1f / 40);
        return done();
    }

    static GameObject[] Tagged(string tag) => Engine.SceneObjects.Where(o => o.tag == tag).ToArray();

    // The hero stops hitting, and the next hit that lands kills him.
    static void Weaken() { Play.Data.playerAttack = 0; Play.Data.playerDefense = 0; Play.Data.playerCurrent_hp = 1; }

    [Fact]
    public void BossRaidClimbsBossFloorsWithATicketAndReturnsToTheFieldInsteadOfDying()
    {
        Play.Load();
        Play.NewGame();
        var mode = Play.Get<ModeButton>();
        Play.Data.bossRiedTicket = 1;
        Play.Data.playerAttack = 1000;
        // The panel for mode 1 has to be open, or Ticket_Button does nothing.
        mode.Mode_Panel_Button(1);
        mode.Ticket_Button();
        Assert.Equal(1, Play.Data.ModeNumber);
        Assert.Equal(0, Play.Data.bossRiedTicket);
        Assert.True(Play.Find("BossReidTopView").activeSelf);
        // Boss2 appears on floor 3, and bestBossRiedStage records that floor.
        Assert.True(Until(() => Tagged("Enemy").Any(e => e.name == "Boss2(Clone)"), 60)); // floor 3's boss
        Assert.Equal(3, Play.Data.bestBossRiedStage);

        Weaken();
        // The end of a raid returns to mode 0 with the hero alive and at full HP rather than dead.
        Assert.True(Until(() => Play.Data.ModeNumber == 0, 60));
        Assert.False(Play.Data.player_die);
        Assert.Equal(Play.Data.max_hp, Play.Data.playerCurrent_hp);
        Assert.False(Play.Find("BossReidTopView").activeSelf);
    }

    [Fact]
    public void PotionTowerUsesPotionBuffsOnlyDropsMaterialToTapAndItsResultReturnsToTheField()
    {
        Play.Load();
        Play.NewGame();
        var mode = Play.Get<ModeButton>();
        Play.Data.portionTopTicket = 1;
        Play.Data.playerAttack = 1000;
        Play.Data.L_Portion[1] = 1;
        mode.Mode_Panel_Button(2);
        mode.Ticket_Button();
        Assert.Equal(2, Play.Data.ModeNumber);
        Assert.Equal(0, Play.Data.portionTopTicket);
        Assert.True(Play.Find("PortionTopBG").activeSelf);
        // The field's auto button is hidden inside the tower.
        Assert.False(Play.Find("AutoButton1").activeSelf);
        // A single frame is enough for the owned attack potion to be used.
        Engine.Frame(1f / 40);
        Assert.Equal(0, Play.Data.L_Portion[1]); // the attack potion is used at once
        Assert.True(Play.Data.PortionAttack > 0);
        // No equipment counts in this tower, so JangbiAttackMin is left out of attackMin.
        Assert.Equal(Play.Data.playerAttack + Play.Data.PortionAttack, Play.Data.attackMin); // no equipment

        Assert.True(Until(() => Play.Data.PortionTopStage >= 3, 60));
        Assert.True(Play.Data.rune >= 2);
        var box = Tagged("Ingredients").First();
        // A tap 1.5 units to the side must miss this box and leave it in the scene.
        Input.Tap(box.transform.position + new Vector3(1.5f, 0, 0));
        Engine.Frame(1f / 40);
        Assert.Contains(box, Engine.SceneObjects);
        int Effects() => Engine.SceneObjects.Count(o => o.name == "IngredientsEffect(Clone)");
        int effects = Effects(); // the miss may have touched another box
        Input.Tap(box.transform.position);
        // Even over a longer 1/20 s frame, the tap picks the box up once and makes exactly one
        // effect.
        Engine.Frame(1f / 20); // a slow frame: one pickup all the same
        Assert.DoesNotContain(box, Engine.SceneObjects);
        Assert.Equal(effects + 1, Effects());
        Play.Wait(4); // it flies to the rune counter and is gone
        Assert.DoesNotContain(Engine.SceneObjects, o => o.name == "IngredientsEffect(Clone)");

        Weaken();
        // The tower's defeat shows the result panel, and the mode stays 2 with player_TopDie set
        // until the panel is closed.
        Assert.True(Until(() => Play.Find("TopChallengeResult_Panel").activeSelf, 60));
        Assert.Equal(2, Play.Data.ModeNumber);
        Assert.True(Play.Data.player_TopDie);
        // Closing the result returns to the field, hides the tower background and refills HP.
        Play.Get<GameManager>().TopResult_Close_Button();
        Assert.False(Play.Find("TopChallengeResult_Panel").activeSelf);
        Assert.Equal(0, Play.Data.ModeNumber);
        Assert.False(Play.Find("PortionTopBG").activeSelf);
        Assert.Equal(Play.Data.max_hp, Play.Data.playerCurrent_hp);
        Play.Data.playerAttack = 1000;
        long kills = Play.Data.totalKillMob;
        Play.Wait(10); // the field's enemies come and the hero fights again
        Assert.True(Play.Data.totalKillMob > kills);
    }

    [Fact]
    public void EquipmentTowerUsesEquipmentOnlyGivesPotionsAndItsResultReturnsToTheField()
    {
        Play.Load();
        Play.NewGame();
        var mode = Play.Get<ModeButton>();
        Play.Data.jangbiTopTicket = 1;
        Play.Data.playerAttack = 1000;
        Play.Data.L_Portion[1] = 1;
        int potions = Play.Data.S_Portion.Sum();
        mode.Mode_Panel_Button(3);
        mode.Ticket_Button();
        Assert.Equal(3, Play.Data.ModeNumber);
        Assert.Equal(0, Play.Data.jangbiTopTicket);
        Assert.True(Play.Find("JangbiTopBG").activeSelf);
        // A large attack potion is used here, but attackMin below counts only playerAttack and
        // equipment.
        Play.Get<Portion_Button>().L_portion_Button(1); // a buff does not count here
        Engine.Frame(1f / 40);
        Assert.Equal(Play.Data.playerAttack + Play.Data.JangbiAttackMin, Play.Data.attackMin);

        Assert.True(Until(() => Play.Data.JangbiTopStage >= 3, 60));
        // This tower's floors give small potions and never leave Ingredients boxes.
        Assert.True(Play.Data.S_Portion.Sum() >= potions + 2);
        Assert.Empty(Tagged("Ingredients"));

        Weaken();
        Assert.True(Until(() => Play.Find("TopChallengeResult_Panel").activeSelf, 60));
        Assert.Equal(3, Play.Data.ModeNumber);
        Play.Get<GameManager>().TopResult_Close_Button();
        Assert.Equal(0, Play.Data.ModeNumber);
        // After closing, player_TopDie is clear and the attack coroutine flag is back on.
        Assert.False(Play.Data.player_TopDie);
        Assert.False(Play.Find("JangbiTopBG").activeSelf);
        Assert.True(Play.Get<PlayerMoveNew>().Attack_CoOn);
    }

    [Fact]
    public void ModePanelShowsTheModeAndItsTicketsAndTheFieldAndBattleButtonsAnswer()
    {
        Play.Load();
        Play.NewGame();
        var mode = Play.Get<ModeButton>();
        Play.Data.portionTopTicket = 1234;
        mode.Mode_Panel_Button(2);
        Assert.True(Play.Find("Mode_Panel").activeSelf);
        Assert.Equal("물약의 탑", Play.Text("ModeTitle_Text"));
        // The ticket count is shown with a thousands separator.
        Assert.Equal("1,234", Play.Text("ModeTicket_Text"));
        // Pressing the same mode again closes the panel, and with it closed Ticket_Button spends
        // nothing.
        mode.Mode_Panel_Button(2); // closed: the ticket button then does nothing
        Assert.False(Play.Find("Mode_Panel").activeSelf);
        mode.Ticket_Button();
        Assert.Equal(0, Play.Data.ModeNumber);
        Assert.Equal(1234, Play.Data.portionTopTicket);

        mode.Mode_Panel_Button(2);
        mode.Ticket_Button();
        Assert.False(Play.Find("Mode_Panel").activeSelf);
        Engine.Frame(1f / 40);
        // ModeButton_OB2 marks the current mode, and ModeButton_OB0 marks the field.
        Assert.True(Play.Find("ModeButton_OB2").activeSelf);
        Assert.False(Play.Find("ModeButton_OB0").activeSelf);
        // Leaving for the field gives no refund, so the count stays at 1233 after one ticket was
        // spent on entry.
        mode.fieldReid_Button();
        Engine.Frame(1f / 40);
        Assert.Equal(0, Play.Data.ModeNumber);
        Assert.True(Play.Find("ModeButton_OB0").activeSelf);
        Assert.False(Play.Find("ModeButton_OB2").activeSelf);
        Assert.False(Play.Find("PortionTopDown_Panel").activeSelf);
        Assert.True(Play.Find("AutoButton1").activeSelf);
        Assert.Equal(1233, Play.Data.portionTopTicket);

        // Pressing the field button while already in the field only posts a message.
        mode.fieldReid_Button();
        Assert.Equal("필드레이드 모드입니다.", Play.Text("message1"));
        mode.Battle_Button();
        Assert.True(Play.Find("MessageBox_OB").activeSelf);
        Assert.Equal("업데이트 준비중...", Play.Text("MessageBox_Text"));
    }

    [Fact]
    public void ModeEntriesAreRefusedWithoutATicketWhileDeadOrAlreadyInThatModeAndKeepTheTicket()
    {
        Play.Load();
        Play.NewGame();
        var mode = Play.Get<ModeButton>();
        // The three direct entry buttons, in mode order 1 to 3.
        Action[] enter = { mode.BossReid_Button, mode.PortionTop_Button, mode.JangbiTop_Button };
        foreach (var go in enter)
        {
            // The text is cleared first, so each refusal must write its message anew.
            Play.Find("MessageBox_Text").GetComponent<UnityEngine.UI.Text>().text = "";
            go();
            Assert.Equal(0, Play.Data.ModeNumber);
            Assert.Equal("입장권이 없습니다.", Play.Text("MessageBox_Text"));
        }

        Play.Data.bossRiedTicket = Play.Data.portionTopTicket = Play.Data.jangbiTopTicket = 2;
        // While the hero is dead, every entry is refused even with tickets in hand.
        Play.Data.player_die = true;
        foreach (var go in enter) go();
        Assert.Equal(0, Play.Data.ModeNumber);
        Play.Data.player_die = false;

        string[] busy = { "보스레이드 모드입니다.", "물약의 탑 진행 중 입니다.", "장비의 탑 진행 중 입니다." };
        for (int m = 0; m < 3; m++)
        {
            // Each button is pressed twice. The second press, made while already in that mode, is
            // refused with that mode's busy message, so each ticket count drops only from 2 to 1.
            enter[m]();
            enter[m]();
            Assert.Equal(m + 1, Play.Data.ModeNumber);
            Assert.Equal(busy[m], Play.Text("message1"));
        }
        Assert.Equal(new[] { 1, 1, 1 }, new[] { Play.Data.bossRiedTicket, Play.Data.portionTopTicket, Play.Data.jangbiTopTicket });
    }

    [Fact]
    public void TowerEnemiesGainSevenfoldLevelPointsEveryEighteenFloorsInBothTowers()
    {
        Play.Load();
        var prefabs = Play.Get<GameManager>().TopEnemyList_Prepab;
        // Each band's points are seven times the previous band's points plus 6: 6*7+6 = 48 and
        // 48*7+6 = 342.
        int[] points = { 0, 6, 48, 342 }; // floors 1-18, 19-36, 37-54, 55-72
        for (int m = 2; m <= 3; m++)
            for (int band = 0; band < 4; band++)
                for (int row = 0; row < 18; row++) // rows 12 to 17 are TopEnemy_12 to _17
                {
                    Play.Data.ModeNumber = m;
                    // The other tower's stage is set to 60, so only the current mode's floor
                    // decides the band.
                    Play.Data.PortionTopStage = m == 2 ? band * 18 + row + 1 : 60;
                    Play.Data.JangbiTopStage = m == 3 ? band * 18 + row + 1 : 60;
                    var enemy = UnityEngine.Object.Instantiate(prefabs[row], Vector3.zero, Quaternion.identity).GetComponent<EnemyFSM>();
                    // Level is the table's base level plus the band's points, so a base of 3 on
                    // floor 20 (band 1) gives 9. HP is the table value times that level.
                    Assert.Equal(int.Parse(Play.Data.topEnemyData[row, 1]) + points[band], enemy.enemyLevel);
                    Assert.Equal(float.Parse(Play.Data.topEnemyData[row, 6]) * enemy.enemyLevel, enemy.enemyMax_hp);
                }
    }

    [Fact]
    public void RaidBossKillsGiveATowerTicketOnceInAWhile()
    {
        Play.Load();
        Play.NewGame();
        Play.Data.bossRiedTicket = 1;
        Play.Get<ModeButton>().BossReid_Button();
        int before = Play.Data.portionTopTicket + Play.Data.jangbiTopTicket;
        // Every frame marks the raid boss as killed, and the loop runs for up to 100 s until
        // either tower ticket count rises. Exactly one ticket is added.
        Assert.True(Until(() => { Play.Data.BossReidBossDie = true; return Play.Data.portionTopTicket + Play.Data.jangbiTopTicket > before; }, 100));
        Assert.Equal(before + 1, Play.Data.portionTopTicket + Play.Data.jangbiTopTicket);
        Assert.Contains("의 탑 입장권을 획득했습니다.", Play.Text("message1") + Play.Text("message2"));
    }
}
