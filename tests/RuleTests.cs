// The rules the jobs rest on: stats, level-ups, the drop comparison, the enemy's roll and rewards, the data tables.
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests
{
    [Fact]
    public void StatsAddBaseEquipmentScaledByLevelPotionsAndPercentBonuses()
    {
        Play.Load();
        var d = Play.Data;
        d.playerAttack = 5; d.playerDefense = 1; d.playerMax_hp = 100; d.playerAttackSpeed = 0;
        d.weaponAttackMin = 10; d.weaponAttackMax = 20; d.weaponCurrentLevel = 10; d.weaponAttackSpeed = 1;
        d.weaponAddEffectNumber[0] = 0; d.weaponAddEffectCount[0] = 5; // max attack, scaled by the weapon's level
        d.weaponAddEffectNumber[1] = 4; d.weaponAddEffectCount[1] = 3; // gold %
        d.shieldAttack = 3; d.shieldDefense = 5; d.shieldCurrentLevel = 0;
        d.shieldAddEffectNumber[0] = 3; d.shieldAddEffectCount[0] = 2; // exp %
        d.armorDefense = 10; d.armorHp = 50; d.armorCurrentLevel = 10;
        d.amuletAddEffectNumber[0] = 5; d.amuletAddEffectCount[0] = 0.8f; // attack interval -0.8
        d.PortionAttack = 4; d.PortionDefense = 2; d.PortionHp = 10;
        d.goldUp = 99; d.expUp = 99;

        // The weapon and armor sit at level 10, which doubles their stats and level-scaled
        // affixes. Minimum attack is 5 + 10×2 + 3 + 4 = 32. Maximum attack is 5 + 20×2 + 5×2 + 3 +
        // 4 = 62. Defense is 1 + 5 + 10×2 + 2 = 28. HP is 100 + 50×2 + 10 = 210.
        d.StatCalculation();
        Assert.Equal((32f, 62f, 28f, 210f), (d.attackMin, d.attackMax, d.defense, d.max_hp));
        // Both bonuses are rebuilt from the affixes rather than added to the old 99. The gold
        // affix stays 3 even on a level-10 weapon.
        Assert.Equal((3f, 2f), (d.goldUp, d.expUp));
        // 0 + 1 − 0.8 = 0.2, which is raised to the 0.5 floor.
        Assert.Equal(0.5f, d.attackSpeed); // floored

        d.ModeNumber = 2; // potion tower: no equipment
        d.StatCalculation();
        // Dropping the equipment leaves base plus potions: attack 5 + 4, defense 1 + 2, HP 100 +
        // 10.
        Assert.Equal((9f, 9f, 3f, 110f), (d.attackMin, d.attackMax, d.defense, d.max_hp));
        d.ModeNumber = 3; // equipment tower: no potions
        d.StatCalculation();
        // Dropping the potions takes 4 off attack, 2 off defense and 10 off HP.
        Assert.Equal((28f, 58f, 26f, 200f), (d.attackMin, d.attackMax, d.defense, d.max_hp));
        d.ModeNumber = 0;
    }

    [Fact]
    public void LevelUpRaisesOneStatRefillsHpAndKeepsTheBestLevel()
    {
        Play.Load();
        var d = Play.Data;
        d.playerLevel = 5; d.playerBestLevel = 1; d.playerGuildNumber = 3; d.playerName = "홍길동";
        for (int i = 0; i < 20; i++)
        {
            float[] before = { d.playerAttack, d.playerDefense, d.playerMiss, d.playerCritical_per, d.playerMax_hp };
            d.PlayerLevelUP();
            float[] gain = new[] { d.playerAttack, d.playerDefense, d.playerMiss, d.playerCritical_per, d.playerMax_hp }
                .Select((v, k) => v - before[k]).ToArray();
            // Each call raises exactly one of the five stats. It adds 1 to one of the first four,
            // or 10 to 20 to max HP.
            Assert.Single(gain, g => g != 0);
            Assert.True(gain.Take(4).Sum() == 1 || gain[4] >= 10 && gain[4] <= 20);
            Assert.Equal(d.max_hp, d.playerCurrent_hp);
        }
        // The level-up does not change playerLevel. It sets exp_Max from the row one below the
        // current level.
        Assert.Equal(5, d.playerLevel);
        Assert.Equal(d.playerLevelData[4, 1], d.exp_Max);
        Assert.Equal(5, d.playerBestLevel);
        // The record text is built from the guild number, the level and the name.
        Assert.Equal("3대 용사 Lv5 홍길동", d.bestLevelHero);

        d.playerLevel = 2;
        // A lower level leaves both the best level and its text untouched.
        d.PlayerLevelUP();
        Assert.Equal(5, d.playerBestLevel);
        Assert.Equal("3대 용사 Lv5 홍길동", d.bestLevelHero);
    }

    [Fact]
    public void DropReplacesTheStoredItemOnlyWhenItScoresAtLeastAsHigh()
    {
        Play.Load();
        var d = Play.Data;
        // weapon: max level + whole min and max attack
        d.tempList = 0;
        d.Inven_weaponName = "보관 검"; d.Inven_weaponMaxLevel = 10; d.Inven_weaponAttackMin = 5; d.Inven_weaponAttackMax = 9;
        d.Imsi_weaponName = "약한 검"; d.Imsi_weaponMaxLevel = 10; d.Imsi_weaponAttackMin = 4; d.Imsi_weaponAttackMax = 9.9f;
        // The weapon score is max level + min attack + max attack. The stored weapon scores 10 + 5
        // + 9 = 24 and the drop 10 + 4 + 9.9 = 23.9, so the drop is sold.
        d.JangbiCompare();
        Assert.Equal("보관 검", d.Inven_weaponName);
        Assert.Equal("장비가 별로라 판매처리되었습니다.", d.message1.text);
        d.Imsi_weaponName = "같은 검"; d.Imsi_weaponAttackMin = 5; d.Imsi_weaponAttackMax = 9;
        d.Imsi_weaponAddEffectNumber[0] = 4; d.Imsi_weaponAddEffectCount[0] = 2;
        // A tie at 24 replaces the stored weapon, and the drop's affixes are copied with it.
        d.JangbiCompare();
        Assert.Equal("같은 검", d.Inven_weaponName);
        Assert.Equal((4, 2f), (d.Inven_weaponAddEffectNumber[0], d.Inven_weaponAddEffectCount[0]));

        // ring: max level only, affixes don't count
        d.tempList = 4;
        d.Inven_ringName = "보관 반지"; d.Inven_ringMaxLevel = 20;
        d.Imsi_ringName = "낮은 반지"; d.Imsi_ringMaxLevel = 10; d.Imsi_ringAddEffectNumber[0] = 0; d.Imsi_ringAddEffectCount[0] = 1000;
        // The ring compares max level only, so the drop's affix of 1000 does not save it.
        d.JangbiCompare();
        Assert.Equal("보관 반지", d.Inven_ringName);
        d.Imsi_ringName = "높은 반지"; d.Imsi_ringMaxLevel = 30;
        d.JangbiCompare();
        Assert.Equal("높은 반지", d.Inven_ringName);

        // an empty store takes any drop
        d.tempList = 2;
        d.Imsi_armorName = "낡은 갑옷"; d.Imsi_armorMaxLevel = 5; d.Imsi_armorDefense = 1;
        d.JangbiCompare();
        Assert.Equal("낡은 갑옷", d.Inven_armorName);
    }

    static EnemyFSM Enemy()
    {
        var prefab = Play.Get<GameManager>().EnemyList_Prepab[1];
        // A fresh enemy from prefab slot 1, placed at y −50.
        return Object.Instantiate(prefab, new Vector3(0, -50, 0), Quaternion.Euler(0, 0, 0)).GetComponent<EnemyFSM>();
    }

    [Fact]
    public void HitsAreDodgedByEvasionCriticalByCriticalOrNormalAndNeverHeal()
    {
        Play.Load();
        var d = Play.Data;
        var e = Enemy();
        d.attackMin = d.attackMax = 10; d.critical_per = 0;
        e.enemyDefense = 5; e.enemyCurrent_hp = 100;

        // With both levels 0, evasion 1000 gives a dodge chance above 1, so every hit misses.
        e.enemyLevel = 0; e.enemyMiss = 1000; d.playerLevel = 0; // the enemy's evasion: dodge chance > 1
        e.Damage();
        Assert.Equal(100, e.enemyCurrent_hp);

        e.enemyMiss = 0; d.playerLevel = 100; d.critical_per = 2000; // no dodge, the hero's critical: chance > 1
        e.Damage();
        Assert.Equal(85, e.enemyCurrent_hp); // 10 * 2 - 5

        d.critical_per = -2000; // no dodge, no critical
        e.Damage();
        Assert.Equal(80, e.enemyCurrent_hp); // 10 - 5

        e.enemyDefense = 50;
        // At defense 50 the hit does less than nothing, and HP stays where it was.
        e.Damage();
        Assert.Equal(80, e.enemyCurrent_hp);

        // the hero's side of the same roll: his evasion dodges, the enemy's critical doubles
        var hero = Play.Get<PlayerMoveNew>();
        e.enemyAttack = 30; d.defense = 10; d.playerCurrent_hp = 1000;
        d.miss = 1000;
        hero.Damage(e.gameObject);
        Assert.Equal(1000, d.playerCurrent_hp);
        d.miss = -2000; e.enemyCritical_per = 2000;
        hero.Damage(e.gameObject);
        // The hero's evasion 1000 dodges. Then the enemy's critical doubles: 30×2 − 10 = 50 lost.
        Assert.Equal(950, d.playerCurrent_hp); // 30 * 2 - 10
    }

    [Fact]
    public void KillRewardsFollowTheModeAndClearGivesNothing()
    {
        Play.Load();
        var d = Play.Data;
        d.attackMin = d.attackMax = 10; d.playerLevel = 1; d.expUp = 50; d.goldUp = 100;
        EnemyFSM Kill(int mode, bool boss = false)
        {
            var e = Enemy();
            e.boss = boss; e.enemyLevel = 3; e.enemyMiss = -10000; e.enemyDefense = 0; e.enemyCurrent_hp = 1;
            e.enemyExp = 10; e.enemyGold = 20;
            d.ModeNumber = mode;
            e.Damage();
            // The second hit lands after HP has reached zero, and the asserts show no second
            // reward.
            e.Damage(); // a second hit in the dying frame is not rewarded again
            return e;
        }

        long exp = d.exp_Current, gold = d.gold, kills = d.totalKillMob, bossKills = d.totalKillBossMob;
        Kill(0);
        // With expUp 50 and goldUp 100, exp is 10×1.5 = 15 and gold is 20×2 = 40. Only a normal
        // mode-0 kill adds to totalKillMob.
        Assert.Equal((exp + 15, gold + 40, kills + 1, bossKills), (d.exp_Current, d.gold, d.totalKillMob, d.totalKillBossMob));
        // A mode-0 boss sets StageBossDie and counts only as a boss kill.
        Kill(0, boss: true);
        Assert.True(d.StageBossDie);
        Assert.Equal((kills + 1, bossKills + 1), (d.totalKillMob, d.totalKillBossMob));
        // In mode 1 even an enemy with boss false counts as a boss kill and sets BossReidBossDie.
        Kill(1);
        Assert.True(d.BossReidBossDie);
        Assert.Equal(bossKills + 2, d.totalKillBossMob);

        long rune = d.rune;
        int boxes = Engine.SceneObjects.Count(o => o.GetComponent<IngredientsBox>() != null);
        // Mode 2 adds 3 runes and spawns one ingredient box. Mode 3 adds one small potion.
        Kill(2);
        Assert.Equal(rune + 3, d.rune);
        Assert.Equal(boxes + 1, Engine.SceneObjects.Count(o => o.GetComponent<IngredientsBox>() != null));
        int potions = d.S_Portion.Sum();
        Kill(3);
        Assert.Equal(potions + 1, d.S_Portion.Sum());
        // All five kills paid the same 15 exp and 40 gold: 75 and 200.
        Assert.Equal((exp + 75, gold + 200), (d.exp_Current, d.gold));

        d.ModeNumber = 0;
        var cleared = Enemy();
        // Clear removes the enemy within a frame and gives no exp, gold or kill count.
        cleared.Clear();
        Assert.Equal((exp + 75, gold + 200, kills + 1, bossKills + 2), (d.exp_Current, d.gold, d.totalKillMob, d.totalKillBossMob));
        Play.Wait(0.05f);
        Assert.True(cleared == null);
    }

    [Fact]
    public void DataTablesHoldEveryRowOfTheirCsvFiles()
    {
        Play.Load();
        var d = Play.Data;
        var enemies = CSVReader.Read("Enemy");
        // 42 rows of 10 columns each.
        Assert.Equal(42, enemies.Count); // the file's last line break makes no row
        Assert.Equal(10, enemies[41].Count);
        Assert.Equal(("돼지", "2"), (d.enemyData[0, 0], d.enemyData[0, 9]));
        Assert.Equal("암흑 트롤 왕", d.bossEnemyData[41, 0]);
        Assert.Equal("탑의 주인", d.topEnemyData[17, 0]);
        // Level rows are indexed from level 1, so row 199 is level 200.
        Assert.Equal((10L, 200L, 2000L), (d.playerLevelData[0, 1], d.playerLevelData[199, 0], d.playerLevelData[199, 1]));
        Assert.Equal(new[] { "낡은 검", "5", "5", "2", "1" }, Enumerable.Range(0, 5).Select(j => d.weaponData[0, j]));
        Assert.Equal("영웅의 지팡이", d.weaponData[29, 0]);
        Assert.Equal(("영웅의 방패", "50", "5"), (d.shieldData[4, 0], d.shieldData[4, 1], d.shieldData[4, 2]));
        Assert.Equal(("영웅의 부적", "50"), (d.ring2Data[4, 0], d.ring2Data[4, 1]));
        Assert.Equal(11100500L, d.countryLevelData[149, 1]);
        Assert.Equal(("김민준", "홍시윤"), (d.playerNameData[0], d.playerNameData[499]));
        Assert.Equal(("탑의 유적 조사", "1000", "1000000"), (d.questData[99, 0], d.questData[99, 1], d.questData[99, 2]));
    }
}
