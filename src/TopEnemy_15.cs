/*
 * Builds tower enemy 15's stats in Awake from row 15 of the shared table, plus a level bonus that
 * grows in steps of 18 stages. Mode 2 reads the bonus stage from PortionTopStage and mode 3 from
 * JangbiTopStage. Every stat but attack speed is then multiplied by the resulting level.
 */
using UnityEngine;

public class TopEnemy_15 : EnemyFSM 
{
    // Use this for initialization
    void Awake () {

        if (DataManager.Instance.ModeNumber == 2)
        {
            EnemyLevelPoint = 0;
            // For stage 55: 55/19 is 2, which is nonzero, so the loop runs (55-1)/18 = 3 times.
            // That gives 7*7*7 = 343, minus 1 is 342, so the bonus climbs steeply with depth.
            if (DataManager.Instance.PortionTopStage / 19 != 0)
            {
                EnemyLevelPoint = 1;
                for (int i = 0; i < (DataManager.Instance.PortionTopStage - 1) / 18; i++)
                {
                    EnemyLevelPoint = EnemyLevelPoint * 7;
                }
                EnemyLevelPoint -= 1;
            }
        }
        if (DataManager.Instance.ModeNumber == 3)
        {
            EnemyLevelPoint = 0;
            if (DataManager.Instance.JangbiTopStage / 19 != 0)
            {
                EnemyLevelPoint = 1;
                for (int i = 0; i < (DataManager.Instance.JangbiTopStage - 1) / 18; i++)
                {
                    EnemyLevelPoint = EnemyLevelPoint * 7;
                }
                EnemyLevelPoint -= 1;
            }
        }

        enemyName = DataManager.Instance.topEnemyData[15, 0];
        enemyLevel = int.Parse(DataManager.Instance.topEnemyData[15, 1]) + EnemyLevelPoint;
        enemyAttack = float.Parse(DataManager.Instance.topEnemyData[15, 2]) * enemyLevel;
        enemyDefense = float.Parse(DataManager.Instance.topEnemyData[15, 3]) * enemyLevel;
        enemyMiss = float.Parse(DataManager.Instance.topEnemyData[15, 4]) * enemyLevel;
        enemyCritical_per = float.Parse(DataManager.Instance.topEnemyData[15, 5]) * enemyLevel;
        enemyMax_hp = float.Parse(DataManager.Instance.topEnemyData[15, 6]) * enemyLevel;
        enemyAttackSpeed = float.Parse(DataManager.Instance.topEnemyData[15, 7]);
        enemyExp = long.Parse(DataManager.Instance.topEnemyData[15, 8]) * enemyLevel;
        // Exp and gold are long table values times the int level, so the multiplication is done in
        // long.
        enemyGold = long.Parse(DataManager.Instance.topEnemyData[15, 9]) * enemyLevel;

        // The enemy always spawns at full health.
        enemyCurrent_hp = enemyMax_hp;
        enemyMoveSPeed = 1f;
	}
	
}
