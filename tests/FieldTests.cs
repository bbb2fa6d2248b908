/*
 * Drives the running field frame by frame: enemies spawn, the hero walks and fights, the stage
 * boss moves stageSecond on, the fifth stage leads into the next area, a dead hero is followed by
 * the next generation, and bought x4 speed counts down. Enemies counts objects tagged Enemy, and
 * Lines joins message1..message5 with "|" so a text can be found in any of them. The polling loops
 * step 1/40 s for at most 30 s, so a stalled fight fails instead of hanging.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FieldTests
{
    static int Enemies() => GameObject.FindGameObjectsWithTag("Enemy").Length;

    static string Lines() => string.Join("|", Enumerable.Range(1, 5).Select(i => Play.Text("message" + i)));

    [Fact]
    public void EnemiesComeTheHeroFightsAndTheStageBossLeadsToTheNextStage()
    {
        Play.Load();
        Play.NewGame();
        var d = Play.Data;
        Play.Wait(2.5f);
        Assert.True(Enemies() > 0);
        Assert.True(Play.Find("Player").transform.position.x > -2f); // walks toward the enemy on the right

        // This polls at 40 frames a second for up to 30 seconds until the first boss kill. The
        // extra frame after it lets the kill's rewards and messages land before they are checked.
        for (int i = 0; i < 40 * 30 && d.totalKillBossMob == 0; i++) Play.Wait(1f / 40);
        Play.Wait(1f / 40);
        Assert.Equal(1, d.totalKillBossMob);
        Assert.True(d.totalKillMob > 0);
        Assert.True(d.gold > 0 && d.playerLevel > 1);
        Assert.Contains("획득", Lines()); // the boss's equipment roll
        // Right after the boss kill the stage is still 1. The move to stage 2 shows up only after
        // the wait below.
        Assert.Equal(1, d.stageSecond);

        Play.Wait(2.1f);
        Assert.Equal(2, d.stageSecond);
        Assert.Equal("STAGE 2", Play.Text("StageText"));
        // Stage 2 swaps the background from BG0 to BG1.
        Assert.True(Play.Find("BG1").activeSelf);
        Assert.False(Play.Find("BG0").activeSelf);
        Play.Wait(1f);
        Assert.True(Enemies() > 0);

        // the field cleared while enemies still come, as a new hero's start does: the next start brings six, then the boss
        Play.Wait(2.5f);
        var manager = Play.Get<GameManager>();
        // Clear followed by GameStart restarts the spawning. After 5.5 s enemies are present, but
        // the boss is not yet among them.
        manager.Clear();
        manager.GameStart();
        Play.Wait(5.5f);
        Assert.True(Enemies() > 0);
        Assert.DoesNotContain(GameObject.FindGameObjectsWithTag("Enemy"), o => o.name.StartsWith("Boss"));
    }

    [Fact]
    public void AfterTheFifthStageTheNextAreaStartsAndStagesPast42ReuseTheFirstEnemies()
    {
        Play.Load();
        var d = Play.Data;
        // Stage 9-5 is the fifth stage of area 9, so clearing it moves to 10-1. The best stage is
        // counted as (10-1)*5+1 = 46.
        d.stageFirst = 9; d.stageSecond = 5;
        Play.Get<GameManager>().StageClear();
        Assert.Equal((10, 1), (d.stageFirst, d.stageSecond));
        Assert.Equal(46, d.bestStage);
        // bestStageHero records the generation, the level and the name of the hero who reached it.
        Assert.Equal("1대 용사 Lv" + d.playerLevel + " " + d.playerName, d.bestStageHero);
        // Area 10 spawns only Enemy3.
        Assert.Equal(new[] { "Enemy3(Clone)" }, GameObject.FindGameObjectsWithTag("Enemy").Select(o => o.name));
    }

    [Fact]
    public void DeadHeroIsCarriedOutAndTheNextGenerationTakesOverWithTheStrongestGene()
    {
        Play.Load();
        Play.NewGame();
        var d = Play.Data;
        // Both genes are set, and after the handover gene1 is still 1 while gene3 is 0, so gene3
        // is the one taken as strongest and used up.
        d.gene1 = 1; d.gene3 = 1;
        d.playerDefense = -100000; // the first hit kills
        for (int i = 0; i < 40 * 30 && !d.player_die; i++) Play.Wait(1f / 40);
        Assert.True(d.player_die);
        int level = d.playerLevel;
        Assert.Contains("용사가 죽었습니다", Play.Text("MessageBox_Text"));

        for (int i = 0; i < 40 * 30 && d.player_die; i++) Play.Wait(1f / 40);
        Assert.False(d.player_die);
        Assert.Equal(2, d.playerGuildNumber);
        // The dead hero's level is carried over into playerTotalLevel.
        Assert.Equal(level, d.playerTotalLevel);
        Assert.Equal((1, 1), (d.stageFirst, d.stageSecond));
        Assert.Equal((1, 0), (d.gene1, d.gene3)); // only the strongest gene is spent
        // each of the 2 + total/10 + 100 level-ups adds a stat point or 10..20 HP to the new hero
        int levelUps = 2 + level / 10 + 100;
        // HP is divided by 10 so that each HP gain counts at least as one point. For example, a
        // dead hero at level 25 gives 2+2+100 = 104 level-ups, so the sum must be at least 108.
        Assert.True(d.playerAttack + d.playerDefense + d.playerMiss + d.playerCritical_per + d.playerMax_hp / 10 >= 4 + levelUps);
        Assert.Equal(d.max_hp, d.playerCurrent_hp);

        long kills = d.totalKillMob;
        Play.Wait(10f);
        Assert.True(d.totalKillMob > kills); // the new hero fights on
    }

    [Fact]
    public void PlaySpeedGoesUpToFourWhileBoughtTimeLastsThenBackToOne()
    {
        Play.Load();
        Play.NewGame();
        var d = Play.Data;
        var gm = Play.Get<GameManager>();
        // This gives three bought seconds of x4.
        d.playSpeed4Time = 3;
        gm.PlaySpeedUP_Button();
        // Each press steps the speed from x1 to x2 to x4.
        Assert.Equal(2f, Time.timeScale);
        gm.PlaySpeedUP_Button();
        Assert.Equal(4f, Time.timeScale);
        Play.Wait(1f);
        Assert.Equal("x4", Play.Text("PlaySpeedText"));
        Assert.Equal("2", Play.Text("PlaySpeed4TimeText")); // one bought second per real second
        // By now about 3.1 real seconds have passed since x4 began, so the 3 bought seconds are
        // used up and the speed falls back to x1.
        Play.Wait(2.1f);
        Assert.Equal(1f, d.playSpeed);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("x1", Play.Text("PlaySpeedText"));
    }

    [Fact]
    public void PlaySpeedCycleSkipsFourWithoutTimeAndKeepsFourWhenFull()
    {
        Play.Load();
        var d = Play.Data;
        var gm = Play.Get<GameManager>();
        gm.PlaySpeedUP_Button();
        gm.PlaySpeedUP_Button(); // no bought time: x2 -> x1
        Assert.Equal(1f, d.playSpeed);

        // With gameSpeed4Full set, x4 is reachable without bought time and never runs out. The
        // bought time stays 0 and the label reads Full.
        d.gameSpeed4Full = 1;
        gm.PlaySpeedUP_Button();
        gm.PlaySpeedUP_Button();
        Assert.Equal(4f, d.playSpeed);
        Play.Wait(5f);
        Assert.Equal(4f, Time.timeScale);
        Assert.Equal("Full", Play.Text("PlaySpeed4TimeText"));
        Assert.Equal(0f, d.playSpeed4Time);
        gm.PlaySpeedUP_Button(); // x4 -> x1
        Assert.Equal(1f, Time.timeScale);
    }
}
