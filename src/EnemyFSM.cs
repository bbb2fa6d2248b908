using UnityEngine;

/// <summary>
/// 모든 적의 기본 동작: 용사에게 걸어가 공격하고, 맞고, 죽으면 모드에 맞는 보상을 준다.
/// </summary>
public class EnemyFSM : MonoBehaviour
{
    public int EnemyLevelPoint;
    public string enemyName;
    public int enemyLevel;
    public float enemyAttack;
    public float enemyDefense;
    public float enemyMiss;
    public float enemyCritical_per;
    public float enemyMax_hp;
    public float enemyCurrent_hp;
    public float enemyAttackSpeed;
    public float enemyMoveSPeed;
    public long enemyExp;
    public long enemyGold;
    public bool boss;

    public GameObject IngredientsBox_Prepab;
    public GameObject ItemEffect_Prepab;

    GameObject player;
    float attackTime;

    // Private, so a TopEnemy's own Awake replaces it. The row is the one GameManager used to pick
    // this prefab, wrapped the same way.
    void Awake()
    {
        string[,] data = DataManager.Instance.enemyData;
        int row = 0;

        if (DataManager.Instance.ModeNumber == 0)
        {
            if (boss) data = DataManager.Instance.bossEnemyData;
            row = (DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1;
            while (row > 41)
                row -= 42;
        }
        else if (DataManager.Instance.ModeNumber == 1)
        {
            data = DataManager.Instance.bossEnemyData;
            row = DataManager.Instance.BossReidStage - 1;
            while (row > 41)
                row -= 42;
        }
        else if (DataManager.Instance.ModeNumber == 2 || DataManager.Instance.ModeNumber == 3)
        {
            int floor = DataManager.Instance.ModeNumber == 2 ? DataManager.Instance.PortionTopStage : DataManager.Instance.JangbiTopStage;
            data = DataManager.Instance.topEnemyData;
            row = floor - 1;
            while (row > 17)
                row -= 18;

            // 18층마다 레벨이 7배씩 오른다 (TopEnemy_12와 같음)
            EnemyLevelPoint = 0;
            if (floor / 19 != 0)
            {
                EnemyLevelPoint = 1;
                for (int i = 0; i < (floor - 1) / 18; i++)
                {
                    EnemyLevelPoint = EnemyLevelPoint * 7;
                }
                EnemyLevelPoint -= 1;
            }
        }

        enemyName = data[row, 0];
        enemyLevel = int.Parse(data[row, 1]) + EnemyLevelPoint;
        enemyAttack = float.Parse(data[row, 2]) * enemyLevel;
        enemyDefense = float.Parse(data[row, 3]) * enemyLevel;
        enemyMiss = float.Parse(data[row, 4]) * enemyLevel;
        enemyCritical_per = float.Parse(data[row, 5]) * enemyLevel;
        enemyMax_hp = float.Parse(data[row, 6]) * enemyLevel;
        enemyAttackSpeed = float.Parse(data[row, 7]);
        enemyExp = long.Parse(data[row, 8]) * enemyLevel;
        enemyGold = long.Parse(data[row, 9]) * enemyLevel;

        enemyCurrent_hp = enemyMax_hp;
        enemyMoveSPeed = 1f;
    }

    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
    }

    void Update()
    {
        if (DataManager.Instance.player_die || DataManager.Instance.player_TopDie)
            return;

        Vector2 dir = player.transform.position - transform.position;

        // 용사처럼 왼쪽을 볼 때는 뒤집는다
        if (dir.x < 0)
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
        }
        else
        {
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }

        if (Vector2.Distance(transform.position, player.transform.position) > 0.5f)
        {
            transform.Translate(dir.normalized * enemyMoveSPeed * Time.deltaTime, Space.World);
        }
        else
        {
            // The first hit lands enemyAttackSpeed seconds after reaching the hero.
            attackTime += Time.deltaTime;
            if (attackTime >= enemyAttackSpeed)
            {
                attackTime = 0;
                player.GetComponent<PlayerMoveNew>().Damage(gameObject);
            }
        }
    }

    //데미지 적용 (PlayerMoveNew.Damage와 같은 계산, 용사와 적이 바뀜)
    public void Damage()
    {
        // One swing can reach an enemy more than once in the frame it dies; it is removed only at
        // the end of that frame, and is rewarded once.
        if (enemyCurrent_hp <= 0)
            return;

        float damage = 0;

        // 회피 계산
        if (Random.Range(0f, 1f) < (enemyLevel + enemyMiss + 50 - DataManager.Instance.playerLevel) / 500f)
        {
            damage = 0;
        }
        // 치명타
        else if (Random.Range(0f, 1f) < (DataManager.Instance.playerLevel + DataManager.Instance.critical_per + 50 - enemyLevel) / 1200f)
        {
            damage = Random.Range(DataManager.Instance.attackMin, DataManager.Instance.attackMax) * 2 - enemyDefense;
        }
        // 일반 계산
        else
        {
            damage = Random.Range(DataManager.Instance.attackMin, DataManager.Instance.attackMax) - enemyDefense;
        }

        if (damage < 0)
        {
            damage = 0;
        }
        enemyCurrent_hp -= damage;

        if (enemyCurrent_hp <= 0)
        {
            Die();
        }
    }

    /// <summary>
    /// Rewards by mode, then removal. Tower kills are counted by TopMode when it is removed.
    /// </summary>
    void Die()
    {
        DataManager.Instance.exp_Current += (long)(enemyExp * (1 + DataManager.Instance.expUp / 100));
        DataManager.Instance.gold += (long)(enemyGold * (1 + DataManager.Instance.goldUp / 100));

        switch (DataManager.Instance.ModeNumber)
        {
            case 0://필드
                if (boss)
                {
                    DataManager.Instance.StageBossDie = true;
                    DataManager.Instance.totalKillBossMob++;
                    // 장비 획득 아이콘
                    GameObject itemEffect = Instantiate(ItemEffect_Prepab, Camera.main.WorldToScreenPoint(transform.position), Quaternion.Euler(0f, 0f, 0f));
                    Destroy(itemEffect, 1f);
                }
                else
                {
                    DataManager.Instance.totalKillMob++;
                }
                break;
            case 1://보스레이드
                DataManager.Instance.BossReidBossDie = true;
                DataManager.Instance.totalKillBossMob++;
                break;
            case 2://물약의 탑: 강화룬, 터치해서 줍는 재료상자
                DataManager.Instance.rune += enemyLevel;
                Instantiate(IngredientsBox_Prepab, transform.position, Quaternion.Euler(0f, 0f, 0f));
                break;
            case 3://장비의 탑: 작은 물약 하나
                DataManager.Instance.S_Portion[Random.Range(0, 7)]++;
                break;
        }

        Destroy(gameObject);
    }

    // 보상 없이 제거
    public void Clear()
    {
        Destroy(gameObject);
    }
}
