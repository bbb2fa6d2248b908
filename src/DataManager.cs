/*
 * Holds the player's game state as one persistent singleton: stat tables read from CSV resources
 * at startup, three copies of the gear set (equipped, the Inven_ inventory slot and the Imsi_
 * freshly rolled candidate) and the combined combat stats derived from them. Awake keeps only the
 * first instance across scene loads, fills the tables and restores PlayerPrefs only when the saved
 * flag is 1; Update then writes everything back every frame. Gear moves in one direction:
 * Jangbi_random rolls into the Imsi_ fields, JangbiCompare keeps the roll in the Inven_ fields
 * when it scores at least as well, and Jangbi_Change moves an inventory item into the equipped
 * fields. Methods here that change equipped gear or base stats end in StatCalculation, directly or
 * through their caller, which rebuilds attackMin, defense, max_hp and the rest from base, gear and
 * potion parts. InfoMessage and MessageBox show results to the player.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SA.Common.Pattern;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;




/// <summary>
/// 게임을 진행하는동안 필요한 데이터들 저장 수정 불러오기
/// </summary>
public class DataManager : SaveData
{
    /// <summary>
    /// Backing field for Instance. Awake assigns it before calling Load, which is static and reads
    /// and writes every value through this reference, so Load must not run before the first Awake
    /// has set it.
    /// </summary>
    private static DataManager instance;

    #region 오브젝트참조

    /// <summary>
    /// Five UI lines forming a scrolling log; InfoMessage writes the newest entry to message1 and
    /// pushes older ones down to message5, so all five must be assigned in the scene before any
    /// message is posted.
    /// </summary>
    public Text message1;
    public Text message2;
    public Text message3;
    public Text message4;
    public Text message5;
    public bool player_die;
    public bool player_TopDie;
    /// <summary>
    /// Scene object whose PlayerMoveNew component is told about a weapon swap in Jangbi_Change; it
    /// is only read in the weapon branch of that method.
    /// </summary>
    public GameObject player;

    #endregion

    #region 메인변수

    /// <summary>
    /// Read by StatCalculation: value 2 leaves all equipment out of the final stats, value 3 leaves
    /// all potion bonuses out, and any other value adds base, equipment and potion parts together.
    /// </summary>
    public int ModeNumber;
    public int BossReidStage;
    public int PortionTopStage;
    public int JangbiTopStage;

    /// <summary>
    /// Final combat stats. StatCalculation overwrites them on every call from the player's base
    /// stats, the Jangbi totals and the Portion bonuses, so setting them directly lasts only until
    /// the next recalculation.
    /// </summary>
    public float attackMin;
    public float attackMax;
    public float defense;
    public float miss;
    public float critical_per;
    public float max_hp;
    public float attackSpeed;
    public float moveSpeed;
    /// <summary>
    /// Summed afresh by StatCalculation from the gold and experience effects of the equipped items;
    /// both are reset to 0 at the start of each recalculation, so they never accumulate across
    /// calls.
    /// </summary>
    public float goldUp;
    public float expUp;

    /// <summary>
    /// Sprite of the equipped weapon; BasicJangbiSetting and Jangbi_Change set it from
    /// ImageManager.Instance.Weapon using the weapon's row index.
    /// </summary>
    public Sprite weaponImage;
    public Sprite Imsi_weaponImage;
    /// <summary>
    /// Sprite of the inventory weapon, set by JangbiCompare when a rolled weapon is kept.
    /// </summary>
    public Sprite Inven_weaponImage;

    public bool GangwhaViewUseJangbi;
    public bool GangwhaViewInvenJangbi;

    public bool AutoPortionOn;
    public bool StageBossDie;
    public bool BossReidBossDie;
    public bool PortionTopDie;
    public bool JangbiTopDie;

    #endregion

    #region PlayerPrefs로 저장되는 데이터
    public int ver = 1;


    public string android_ID = string.Empty;
    public string Ranking_ID = string.Empty;
    public string NickNameACII=string.Empty;

    #region Imsi 임시장비
    /// <summary>
    /// The Imsi_ fields hold the candidate item produced by Jangbi_random. Jangbi_Clear resets the
    /// whole set before each roll, so only the slot chosen by tempList carries values when
    /// JangbiCompare reads them.
    /// </summary>
    public string Imsi_weaponName = string.Empty;
    /// <summary>
    /// Row index into weaponData, computed as weapon type times 5 plus tier, and reused as the
    /// index into ImageManager.Instance.Weapon when the candidate is kept.
    /// </summary>
    public int Imsi_weaponImageNumber = 0;
    public int Imsi_weaponMaxLevel = 0;
    public int Imsi_weaponCurrentLevel = 0;
    public float Imsi_weaponAttackMin = 0;
    public float Imsi_weaponAttackMax = 0;
    public float Imsi_weaponCritical = 0;
    public float Imsi_weaponAttackSpeed = 0;
    /// <summary>
    /// Four effect slots for weapon, shield, armor and shoes because the highest tier, 4, rolls one
    /// effect per tier; slots that stay at count 0 are skipped by StatCalculation.
    /// </summary>
    public int[] Imsi_weaponAddEffectNumber = new int[4];
    public float[] Imsi_weaponAddEffectCount = new float[4];

    public string Imsi_shieldName = string.Empty;
    public int Imsi_shieldMaxLevel = 0;
    public int Imsi_shieldCurrentLevel = 0;
    public float Imsi_shieldDefense = 0;
    public float Imsi_shieldAttack = 0;
    public int[] Imsi_shieldAddEffectNumber = new int[4];
    public float[] Imsi_shieldAddEffectCount = new float[4];

    public string Imsi_armorName = string.Empty;
    public int Imsi_armorMaxLevel = 0;
    public int Imsi_armorCurrentLevel = 0;
    public float Imsi_armorDefense = 0;
    public float Imsi_armorHp = 0;
    public int[] Imsi_armorAddEffectNumber = new int[4];
    public float[] Imsi_armorAddEffectCount = new float[4];

    public string Imsi_shoesName = string.Empty;
    public int Imsi_shoesMaxLevel = 0;
    public int Imsi_shoesCurrentLevel = 0;
    public float Imsi_shoesMiss = 0;
    public int[] Imsi_shoesAddEffectNumber = new int[4];
    public float[] Imsi_shoesAddEffectCount = new float[4];

    public string Imsi_ringName = string.Empty;
    public int Imsi_ringMaxLevel = 0;
    public int Imsi_ringCurrentLevel = 0;
    /// <summary>
    /// Jangbi_random fills only name, levels and effect slots for the ring, ring2 and amulet
    /// candidates, so these flat values stay at the zero Jangbi_Clear gives them.
    /// </summary>
    public float Imsi_ringAttack = 0;
    public float Imsi_ringDefense = 0;
    public float Imsi_ringCritical = 0;
    public float Imsi_ringMiss = 0;
    public float Imsi_ringHp = 0;
    public float Imsi_ringAttackSpeed = 0;
    /// <summary>
    /// Five effect slots for ring, ring2 and amulet because these items roll tier plus one effects,
    /// so tier 4 fills all five.
    /// </summary>
    public int[] Imsi_ringAddEffectNumber = new int[5];
    public float[] Imsi_ringAddEffectCount = new float[5];
    public string Imsi_ring2Name = string.Empty;
    public int Imsi_ring2MaxLevel = 0;
    public int Imsi_ring2CurrentLevel = 0;
    public float Imsi_ring2Attack = 0;
    public float Imsi_ring2Defense = 0;
    public float Imsi_ring2Critical = 0;
    public float Imsi_ring2Miss = 0;
    public float Imsi_ring2Hp = 0;
    public float Imsi_ring2AttackSpeed = 0;
    public int[] Imsi_ring2AddEffectNumber = new int[5];
    public float[] Imsi_ring2AddEffectCount = new float[5];

    public string Imsi_amuletName = string.Empty;
    public int Imsi_amuletMaxLevel = 0;
    public int Imsi_amuletCurrentLevel = 0;
    public float Imsi_amuletAttack = 0;
    public float Imsi_amuletDefense = 0;
    public float Imsi_amuletCritical = 0;
    public float Imsi_amuletMiss = 0;
    public float Imsi_amuletHp = 0;
    public float Imsi_amuletAttackSpeed = 0;
    public int[] Imsi_amuletAddEffectNumber = new int[5];
    public float[] Imsi_amuletAddEffectCount = new float[5];


    #endregion

    #region 장비변경
    /// <summary>
    /// Popup hidden at the end of Jangbi_Change once the chosen inventory item has been equipped.
    /// </summary>
    public GameObject JangbiChangePopUp;
    /// <summary>
    /// Slot chosen by the last Jangbi_random roll (0 weapon, 1 shield, 2 armor, 3 shoes, 4 ring, 5
    /// amulet, 6 ring2); JangbiCompare switches on it, so the two must run in that order.
    /// </summary>
    public int tempList = 0;
    /// <summary>
    /// Slot targeted by Jangbi_Change and Inven_Jangbi_Delete: 0 weapon, 1 shield, 2 armor, 3
    /// shoes, 4 amulet, 5 ring, 6 ring2. This numbering differs from tempList in slots 4 and 5, so
    /// the two values cannot be copied into each other as they stand.
    /// </summary>
    public int Jangbi_Change_number = 0;
    public float JangbiAttackMin;  //장비로 인해 증가한 최소 공격력치
    public float JangbiAttackMax;  //장비로 인해 증가한 최대 공격력치
    public float JangbiDefense;   // 장비로 인한 증가한 방어력
    public float JangbiMiss;      // 장비로 인해 증가한 회피력
    public float JangbiCritical_per;  //장비로 인해 증가한 크리티컬 확률
    public float JangbiHp;        // 장비로 인해 증가한 HP
    public float JangbiAttackSpeed;   // 장비로 인해 증가한 공격속도
    #endregion

    #region 포션

    /// <summary>
    /// Potion bonuses added by StatCalculation on top of base and equipment stats, except when
    /// ModeNumber is 3; they are read here but set from outside this class.
    /// </summary>
    public float PortionAttack;
    public float PortionDefense;
    public float PortionMiss;
    public float PortionCritical_per;
    public float PortionAttackSpeed;
    public float PortionHp;
    #endregion

    #region 메세지박스

    /// <summary>
    /// Popup shown by MessageBox and hidden again by MessageBox_Close_Button.
    /// </summary>
    public GameObject MessageBox_OB;
    public Text MessageBox_Text;
    #endregion

    #endregion

    #region 정보데이터
    /// <summary>
    /// Enemy tables filled by CSV_Load as strings, one row per CSV line, columns in the order name,
    /// level, attack, defense, miss, critical, hp, attackSpeed, exp, gold; callers parse the
    /// numbers themselves.
    /// </summary>
    public string[,] enemyData = new string[42, 10];
    public string[,] bossEnemyData = new string[42, 10];
    public string[,] topEnemyData = new string[18, 10];
    /// <summary>
    /// Column 0 holds the level and column 1 the experience needed; PlayerLevelUP reads row
    /// playerLevel - 1, so a level of 1 reads row 0 and levels above 200 fall outside the array.
    /// </summary>
    public long[,] playerLevelData = new long[200, 2];
    /// <summary>
    /// Thirty weapon rows indexed as type times 5 plus tier, with columns name, max level, base
    /// attack, attack gap and attack speed; six types by five tiers fill exactly the 30 rows.
    /// </summary>
    public string[,] weaponData = new string[30, 5];
    /// <summary>
    /// Shield, armor and shoes tables have one row per tier 0 to 4 and columns name, max level and
    /// the base stat that Jangbi_random multiplies by the player level.
    /// </summary>
    public string[,] shieldData = new string[5, 3];
    public string[,] armorData = new string[5, 3];
    public string[,] shoesData = new string[5, 3];
    /// <summary>
    /// Ring, ring2 and amulet tables have one row per tier with only name and max level, since
    /// their bonuses come entirely from rolled effect slots.
    /// </summary>
    public string[,] ringData = new string[5, 2];
    public string[,] ring2Data = new string[5, 2];
    public string[,] amuletData = new string[5, 2];

    /// <summary>
    /// Level and gold per row, read from the CountryLevel CSV; at most 151 rows fit.
    /// </summary>
    public long[,] countryLevelData = new long[151, 2];

    /// <summary>
    /// Pool of 500 names; PlayerStatStart picks index Random.Range(0, 500), which covers 0 to 499,
    /// so the CSV should supply all 500 rows or an unfilled, null entry can be drawn.
    /// </summary>
    public string[] playerNameData=new string[500];
    /// <summary>
    /// Quest rows with list, reward and upgrade columns, kept as strings; up to 100 rows fit.
    /// </summary>
    public string[,] questData=new string[100,3];
#endregion

    #region UI리스너메세지

    /// <summary>
    /// Backing text for the five log lines, shifted down one place by each InfoMessage call.
    /// </summary>
    string MessageString1 = string.Empty;
    string MessageString2 = string.Empty;
    string MessageString3 = string.Empty;
    string MessageString4 = string.Empty;
    string MessageString5 = string.Empty;

    #endregion

    /// <summary>
    /// Global access point; it stays null until the first DataManager's Awake has run, so scripts
    /// that read it earlier get null.
    /// </summary>
    public static DataManager Instance { get { return instance; } }



    /// <summary>
    /// Startup order matters: the singleton is claimed first, tables are loaded before anything can
    /// roll gear from them, saved values are restored, and only then do platform services start.
    /// </summary>
    void Awake()
    {

        // Only the first DataManager survives scene loads. Extra copies destroy themselves and
        // stop here, so the live instance keeps its state.
        if (instance == null)
        {
            DontDestroyOnLoad(gameObject);
            instance = this;
        }
        else
        {
            DestroyObject(gameObject);
            return;
        }

        #region csv 파일 연결 시키기

        // Fills every lookup table from CSV resources before any save data is restored or gear is
        // rolled, since Jangbi_random, PlayerStatStart and PlayerLevelUP all index into these
        // tables.
        CSV_Load();
        #endregion

        #region 저장된 데이터가 있을 때만 Load실행하도록

        // PlayerPrefs.GetInt returns 0 for a missing key, so on a first launch the flag is 0, Load
        // is skipped and the field defaults stay as the starting state.
        instance.sa = PlayerPrefs.GetInt("sa");
        if (instance.sa == 1)
            Load();
        // Marks the data as saved so that the first Save writes 1 under "sa" and the next launch
        // restores everything through Load.
        instance.sa = 1;
        #endregion

        // Keeps the device screen from dimming or locking while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // The Android ID arrives asynchronously through the event; OnAndroidIdLoaded stores it and
        // unsubscribes, so the handler runs only for the first result.
        AndroidNativeUtility.OnAndroidIdLoaded += OnAndroidIdLoaded;
        Singleton<AndroidNativeUtility>.Instance.LoadAndroidId();

        // 게임 서비스 로그온
        if (!Singleton<UM_GameServiceManager>.Instance.IsConnected)
        {
            // Connects to the game service only when not already connected; the connect and
            // disconnect handlers are subscribed in the same branch, so they are not attached when
            // a connection already exists.
            Singleton<UM_GameServiceManager>.Instance.Connect();

            UM_GameServiceManager.OnPlayerConnected += OnPlayerConnected;
            UM_GameServiceManager.OnPlayerDisconnected += OnPlayerDisconnected;
        }
    }

    void OnPlayerConnected()
    {
    }

    void OnPlayerDisconnected()
    {
    }

    /// <summary>
    /// Stores the device ID in android_ID, which is otherwise an empty string, then removes itself
    /// so later loads do not call it again.
    /// </summary>
    void  OnAndroidIdLoaded(string id) {
        android_ID = id;

        AndroidNativeUtility.OnAndroidIdLoaded -= OnAndroidIdLoaded;
    }
    /// <summary>
    /// Frame pacing is set again on every physics step; vSyncCount is set to 0 first because Unity
    /// applies targetFrameRate when vertical sync is off, which here caps rendering at 40 frames
    /// per second.
    /// </summary>
    void FixedUpdate()
    {
        // 비디오 싱크 OFF 프레임제한
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 40;

    }
    /// <summary>
    /// Persists the whole state every frame, so any change made anywhere in the game reaches
    /// PlayerPrefs within one frame without an explicit save call.
    /// </summary>
    void Update()
    {
        Save();
    }

    /// <summary>
    /// Writes every persistent field to PlayerPrefs under a key equal to its field name. Each key
    /// here must match the key read back in Load exactly; a field added to one method but not the
    /// other is lost or restored as a default.
    /// </summary>
    public void Save()
    {
        #region 게임속도4배
        // Groups below mirror the groups in Load one for one, so the two methods are easiest to
        // keep in step by editing them region by region.
        PlayerPrefs.SetInt("gameSpeed4Full", instance.gameSpeed4Full);
        #endregion

        #region 플레이어 정보 
        PlayerPrefs.SetString("playerGuild", instance.playerGuild);
        PlayerPrefs.SetInt("playerGuildNumber", instance.playerGuildNumber);
        PlayerPrefs.SetInt("playerTotalLevel", instance.playerTotalLevel);
        PlayerPrefs.SetInt("playerBestLevel", instance.playerBestLevel);
        PlayerPrefs.SetString("playerName", instance.playerName);
        PlayerPrefs.SetInt("playerLevel", instance.playerLevel);
        PlayerPrefs.SetFloat("playerAttack", instance.playerAttack);
        PlayerPrefs.SetFloat("playerDefense", instance.playerDefense);
        PlayerPrefs.SetFloat("playerMiss", instance.playerMiss);
        PlayerPrefs.SetFloat("playerCritical_per", instance.playerCritical_per);
        PlayerPrefs.SetFloat("playerMax_hp", instance.playerMax_hp);
        PlayerPrefs.SetFloat("playerCurrent_hp", instance.playerCurrent_hp);
        PlayerPrefs.SetFloat("playerAttackSpeed", instance.playerAttackSpeed);
        PlayerPrefs.SetFloat("playerMoveSpeed", instance.playerMoveSpeed);
        // PlayerPrefs stores only int, float and string, so long values such as experience, kill
        // counts, gold and rune go through the PlayerPrefsX helpers.
        PlayerPrefsX.SetLong("exp_Max", instance.exp_Max);
        PlayerPrefsX.SetLong("exp_Current", instance.exp_Current);
        #endregion

        #region 플레이어 외형정보

        PlayerPrefs.SetInt("tribe", instance.tribe);
        PlayerPrefs.SetInt("tribeIndex", instance.tribeIndex);
        PlayerPrefs.SetInt("weaponChar", instance.weaponChar);
        PlayerPrefs.SetInt("weaponCharIndex", instance.weaponCharIndex);
        PlayerPrefs.SetInt("shieldCharIndex", instance.shieldCharIndex);
        PlayerPrefs.SetInt("armorChar", instance.armorChar);
        PlayerPrefs.SetInt("armorCharIndex", instance.armorCharIndex);
        PlayerPrefs.SetInt("armorCharColor", instance.armorCharColor);

        #endregion

        #region 스테이지 정보
        // Stage progress, best records and the hero strings built by PlayerLevelUP are stored here
        // alongside the lifetime kill and potion counters.
        PlayerPrefs.SetInt("stageFirst", instance.stageFirst);
        PlayerPrefs.SetInt("stageSecond", instance.stageSecond);
        PlayerPrefs.SetInt("bestStage", instance.bestStage);
        PlayerPrefs.SetInt("bestBossRiedStage", instance.bestBossRiedStage);
        PlayerPrefs.SetInt("bestPortionStage", instance.bestPortionStage);
        PlayerPrefs.SetInt("bestJangbiStage", instance.bestJangbiStage);
        PlayerPrefs.SetString("bestStageHero", instance.bestStageHero);
        PlayerPrefs.SetString("bestLevelHero", instance.bestLevelHero);
        PlayerPrefs.SetString("bestBossRiedStageHero", instance.bestBossRiedStageHero);
        PlayerPrefs.SetString("bestPortionStageHero", instance.bestPortionStageHero);
        PlayerPrefs.SetString("bestJangbiStageHero", instance.bestJangbiStageHero);
        PlayerPrefs.SetInt("countryLevel", instance.countryLevel);
        PlayerPrefsX.SetLong("totalKillMob", instance.totalKillMob);
        PlayerPrefsX.SetLong("totalKillBossMob", instance.totalKillBossMob);
        PlayerPrefsX.SetLong("totalKillTopMob", instance.totalKillTopMob);
        PlayerPrefsX.SetLong("totalUsePortion", instance.totalUsePortion);
        #endregion

        #region 재화 및 재료정보
        // Currencies, tickets, play speed values, gene counts and reinforcement counts; the gene
        // counts are consumed by PlayerStatStart when a new hero is created.
        PlayerPrefsX.SetLong("gold", instance.gold);
        PlayerPrefsX.SetLong("rune", instance.rune);
        PlayerPrefs.SetInt("dia", instance.dia);
        PlayerPrefs.SetInt("bossRiedTicket", instance.bossRiedTicket);
        PlayerPrefs.SetInt("portionTopTicket", instance.portionTopTicket);
        PlayerPrefs.SetInt("jangbiTopTicket", instance.jangbiTopTicket);
        PlayerPrefs.SetFloat("playSpeed", instance.playSpeed);
        PlayerPrefs.SetFloat("playSpeed4Time", instance.playSpeed4Time);
        PlayerPrefs.SetInt("gene1", instance.gene1);
        PlayerPrefs.SetInt("gene2", instance.gene2);
        PlayerPrefs.SetInt("gene3", instance.gene3);
        PlayerPrefs.SetInt("reinforce10", instance.reinforce10);
        PlayerPrefs.SetInt("reinforce20", instance.reinforce20);
        PlayerPrefs.SetInt("reinforce100", instance.reinforce100);
        PlayerPrefs.SetInt("questLevel", instance.questLevel);
        #endregion

        #region 장비
        // Equipped gear, written field by field; the effect arrays go through PlayerPrefsX because
        // PlayerPrefs has no array type.
        PlayerPrefs.SetInt("weaponImageNumber", instance.weaponImageNumber);
        PlayerPrefs.SetString("weaponName", instance.weaponName);
        PlayerPrefs.SetInt("weaponMaxLevel", instance.weaponMaxLevel);
        PlayerPrefs.SetInt("weaponCurrentLevel", instance.weaponCurrentLevel);
        PlayerPrefs.SetFloat("weaponAttackMin", instance.weaponAttackMin);
        PlayerPrefs.SetFloat("weaponAttackMax", instance.weaponAttackMax);
        PlayerPrefs.SetFloat("weaponCritical", instance.weaponCritical);
        PlayerPrefs.SetFloat("weaponAttackSpeed", instance.weaponAttackSpeed);
        // Effect numbers and counts are saved as parallel arrays, so entry i in both describes one
        // effect; StatCalculation relies on the count array being at least as long as the number
        // array.
        PlayerPrefsX.SetIntArray("weaponAddEffectNumber", instance.weaponAddEffectNumber);
        PlayerPrefsX.SetFloatArray("weaponAddEffectCount", instance.weaponAddEffectCount);

        PlayerPrefs.SetString("shieldName", instance.shieldName);
        PlayerPrefs.SetInt("shieldMaxLevel", instance.shieldMaxLevel);
        PlayerPrefs.SetInt("shieldCurrentLevel", instance.shieldCurrentLevel);
        PlayerPrefs.SetFloat("shieldDefense", instance.shieldDefense);
        PlayerPrefs.SetFloat("shieldAttack", instance.shieldAttack);
        PlayerPrefsX.SetIntArray("shieldAddEffectNumber", instance.shieldAddEffectNumber);
        PlayerPrefsX.SetFloatArray("shieldAddEffectCount", instance.shieldAddEffectCount);

        PlayerPrefs.SetString("armorName", instance.armorName);
        PlayerPrefs.SetInt("armorMaxLevel", instance.armorMaxLevel);
        PlayerPrefs.SetInt("armorCurrentLevel", instance.armorCurrentLevel);
        PlayerPrefs.SetFloat("armorDefense", instance.armorDefense);
        PlayerPrefs.SetFloat("armorHp", instance.armorHp);
        PlayerPrefsX.SetIntArray("armorAddEffectNumber", instance.armorAddEffectNumber);
        PlayerPrefsX.SetFloatArray("armorAddEffectCount", instance.armorAddEffectCount);

        PlayerPrefs.SetString("shoesName", instance.shoesName);
        PlayerPrefs.SetInt("shoesMaxLevel", instance.shoesMaxLevel);
        PlayerPrefs.SetInt("shoesCurrentLevel", instance.shoesCurrentLevel);
        PlayerPrefs.SetFloat("shoesMiss", instance.shoesMiss);
        PlayerPrefsX.SetIntArray("shoesAddEffectNumber", instance.shoesAddEffectNumber);
        PlayerPrefsX.SetFloatArray("shoesAddEffectCount", instance.shoesAddEffectCount);

        PlayerPrefs.SetString("ring1Name", instance.ring1Name);
        PlayerPrefs.SetInt("ring1MaxLevel", instance.ring1MaxLevel);
        PlayerPrefs.SetInt("ring1CurrentLevel", instance.ring1CurrentLevel);
        PlayerPrefs.SetFloat("ring1Attack", instance.ring1Attack);
        PlayerPrefs.SetFloat("ring1Defense", instance.ring1Defense);
        PlayerPrefs.SetFloat("ring1Critical", instance.ring1Critical);
        PlayerPrefs.SetFloat("ring1Miss", instance.ring1Miss);
        PlayerPrefs.SetFloat("ring1Hp", instance.ring1Hp);
        PlayerPrefs.SetFloat("ring1AttackSpeed", instance.ring1AttackSpeed);
        PlayerPrefsX.SetIntArray("ring1AddEffectNumber", instance.ring1AddEffectNumber);
        PlayerPrefsX.SetFloatArray("ring1AddEffectCount", instance.ring1AddEffectCount);

        PlayerPrefs.SetString("ring2Name", instance.ring2Name);
        PlayerPrefs.SetInt("ring2MaxLevel", instance.ring2MaxLevel);
        PlayerPrefs.SetInt("ring2CurrentLevel", instance.ring2CurrentLevel);
        PlayerPrefs.SetFloat("ring2Attack", instance.ring2Attack);
        PlayerPrefs.SetFloat("ring2Defense", instance.ring2Defense);
        PlayerPrefs.SetFloat("ring2Critical", instance.ring2Critical);
        PlayerPrefs.SetFloat("ring2Miss", instance.ring2Miss);
        PlayerPrefs.SetFloat("ring2Hp", instance.ring2Hp);
        PlayerPrefs.SetFloat("ring2AttackSpeed", instance.ring2AttackSpeed);
        PlayerPrefsX.SetIntArray("ring2AddEffectNumber", instance.ring2AddEffectNumber);
        PlayerPrefsX.SetFloatArray("ring2AddEffectCount", instance.ring2AddEffectCount);

        PlayerPrefs.SetString("amuletName", instance.amuletName);
        PlayerPrefs.SetInt("amuletMaxLevel", instance.amuletMaxLevel);
        PlayerPrefs.SetInt("amuletCurrentLevel", instance.amuletCurrentLevel);
        PlayerPrefs.SetFloat("amuletAttack", instance.amuletAttack);
        PlayerPrefs.SetFloat("amuletDefense", instance.amuletDefense);
        PlayerPrefs.SetFloat("amuletCritical", instance.amuletCritical);
        PlayerPrefs.SetFloat("amuletMiss", instance.amuletMiss);
        PlayerPrefs.SetFloat("amuletHp", instance.amuletHp);
        PlayerPrefs.SetFloat("amuletAttackSpeed", instance.amuletAttackSpeed);
        PlayerPrefsX.SetIntArray("amuletAddEffectNumber", instance.amuletAddEffectNumber);
        PlayerPrefsX.SetFloatArray("amuletAddEffectCount", instance.amuletAddEffectCount);
        #endregion

        #region 장비인벤토리
        // Inventory gear uses the Inven_ prefix in its keys; the inventory ring is keyed
        // Inven_ring while the equipped one is keyed ring1.
        PlayerPrefs.SetInt("Inven_weaponImageNumber", instance.Inven_weaponImageNumber);
        PlayerPrefs.SetString("Inven_weaponName", instance.Inven_weaponName);
        PlayerPrefs.SetInt("Inven_weaponMaxLevel", instance.Inven_weaponMaxLevel);
        PlayerPrefs.SetInt("Inven_weaponCurrentLevel", instance.Inven_weaponCurrentLevel);
        PlayerPrefs.SetFloat("Inven_weaponAttackMin", instance.Inven_weaponAttackMin);
        PlayerPrefs.SetFloat("Inven_weaponAttackMax", instance.Inven_weaponAttackMax);
        PlayerPrefs.SetFloat("Inven_weaponCritical", instance.Inven_weaponCritical);
        PlayerPrefs.SetFloat("Inven_weaponAttackSpeed", instance.Inven_weaponAttackSpeed);
        PlayerPrefsX.SetIntArray("Inven_weaponAddEffectNumber", instance.Inven_weaponAddEffectNumber);
        PlayerPrefsX.SetFloatArray("Inven_weaponAddEffectCount", instance.Inven_weaponAddEffectCount);

        PlayerPrefs.SetString("Inven_shieldName", instance.Inven_shieldName);
        PlayerPrefs.SetInt("Inven_shieldMaxLevel", instance.Inven_shieldMaxLevel);
        PlayerPrefs.SetInt("Inven_shieldCurrentLevel", instance.Inven_shieldCurrentLevel);
        PlayerPrefs.SetFloat("Inven_shieldDefense", instance.Inven_shieldDefense);
        PlayerPrefs.SetFloat("Inven_shieldAttack", instance.Inven_shieldAttack);
        PlayerPrefsX.SetIntArray("Inven_shieldAddEffectNumber", instance.Inven_shieldAddEffectNumber);
        PlayerPrefsX.SetFloatArray("Inven_shieldAddEffectCount", instance.Inven_shieldAddEffectCount);

        PlayerPrefs.SetString("Inven_armorName", instance.Inven_armorName);
        PlayerPrefs.SetInt("Inven_armorMaxLevel", instance.Inven_armorMaxLevel);
        PlayerPrefs.SetInt("Inven_armorCurrentLevel", instance.Inven_armorCurrentLevel);
        PlayerPrefs.SetFloat("Inven_armorDefense", instance.Inven_armorDefense);
        PlayerPrefs.SetFloat("Inven_armorHp", instance.Inven_armorHp);
        PlayerPrefsX.SetIntArray("Inven_armorAddEffectNumber", instance.Inven_armorAddEffectNumber);
        PlayerPrefsX.SetFloatArray("Inven_armorAddEffectCount", instance.Inven_armorAddEffectCount);

        PlayerPrefs.SetString("Inven_shoesName", instance.Inven_shoesName);
        PlayerPrefs.SetInt("Inven_shoesMaxLevel", instance.Inven_shoesMaxLevel);
        PlayerPrefs.SetInt("Inven_shoesCurrentLevel", instance.Inven_shoesCurrentLevel);
        PlayerPrefs.SetFloat("Inven_shoesMiss", instance.Inven_shoesMiss);
        PlayerPrefsX.SetIntArray("Inven_shoesAddEffectNumber", instance.Inven_shoesAddEffectNumber);
        PlayerPrefsX.SetFloatArray("Inven_shoesAddEffectCount", instance.Inven_shoesAddEffectCount);

        PlayerPrefs.SetString("Inven_ringName", instance.Inven_ringName);
        PlayerPrefs.SetInt("Inven_ringMaxLevel", instance.Inven_ringMaxLevel);
        PlayerPrefs.SetInt("Inven_ringCurrentLevel", instance.Inven_ringCurrentLevel);
        PlayerPrefs.SetFloat("Inven_ringAttack", instance.Inven_ringAttack);
        PlayerPrefs.SetFloat("Inven_ringDefense", instance.Inven_ringDefense);
        PlayerPrefs.SetFloat("Inven_ringCritical", instance.Inven_ringCritical);
        PlayerPrefs.SetFloat("Inven_ringMiss", instance.Inven_ringMiss);
        PlayerPrefs.SetFloat("Inven_ringHp", instance.Inven_ringHp);
        PlayerPrefs.SetFloat("Inven_ringAttackSpeed", instance.Inven_ringAttackSpeed);
        PlayerPrefsX.SetIntArray("Inven_ringAddEffectNumber", instance.Inven_ringAddEffectNumber);
        PlayerPrefsX.SetFloatArray("Inven_ringAddEffectCount", instance.Inven_ringAddEffectCount);

        PlayerPrefs.SetString("Inven_ring2Name", instance.Inven_ring2Name);
        PlayerPrefs.SetInt("Inven_ring2MaxLevel", instance.Inven_ring2MaxLevel);
        PlayerPrefs.SetInt("Inven_ring2CurrentLevel", instance.Inven_ring2CurrentLevel);
        PlayerPrefs.SetFloat("Inven_ring2Attack", instance.Inven_ring2Attack);
        PlayerPrefs.SetFloat("Inven_ring2Defense", instance.Inven_ring2Defense);
        PlayerPrefs.SetFloat("Inven_ring2Critical", instance.Inven_ring2Critical);
        PlayerPrefs.SetFloat("Inven_ring2Miss", instance.Inven_ring2Miss);
        PlayerPrefs.SetFloat("Inven_ring2Hp", instance.Inven_ring2Hp);
        PlayerPrefs.SetFloat("Inven_ring2AttackSpeed", instance.Inven_ring2AttackSpeed);
        PlayerPrefsX.SetIntArray("Inven_ring2AddEffectNumber", instance.Inven_ring2AddEffectNumber);
        PlayerPrefsX.SetFloatArray("Inven_ring2AddEffectCount", instance.Inven_ring2AddEffectCount);

        PlayerPrefs.SetString("Inven_amuletName", instance.Inven_amuletName);
        PlayerPrefs.SetInt("Inven_amuletMaxLevel", instance.Inven_amuletMaxLevel);
        PlayerPrefs.SetInt("Inven_amuletCurrentLevel", instance.Inven_amuletCurrentLevel);
        PlayerPrefs.SetFloat("Inven_amuletAttack", instance.Inven_amuletAttack);
        PlayerPrefs.SetFloat("Inven_amuletDefense", instance.Inven_amuletDefense);
        PlayerPrefs.SetFloat("Inven_amuletCritical", instance.Inven_amuletCritical);
        PlayerPrefs.SetFloat("Inven_amuletMiss", instance.Inven_amuletMiss);
        PlayerPrefs.SetFloat("Inven_amuletHp", instance.Inven_amuletHp);
        PlayerPrefs.SetFloat("Inven_amuletAttackSpeed", instance.Inven_amuletAttackSpeed);
        PlayerPrefsX.SetIntArray("Inven_amuletAddEffectNumber", instance.Inven_amuletAddEffectNumber);
        PlayerPrefsX.SetFloatArray("Inven_amuletAddEffectCount", instance.Inven_amuletAddEffectCount);
        #endregion

        #region 일반포션
        // Potion stocks are three int arrays, one per potion size, saved whole.
        PlayerPrefsX.SetIntArray("S_Portion", instance.S_Portion);
        PlayerPrefsX.SetIntArray("N_Portion", instance.N_Portion);
        PlayerPrefsX.SetIntArray("L_Portion", instance.L_Portion);
        #endregion

        #region 설정
        // Saved from instance.sa, which Awake has set to 1, so once any Save has run the next
        // launch takes the Load path.
        PlayerPrefs.SetInt("sa", instance.sa);
        PlayerPrefs.SetInt("SoundOnOff", instance.SoundOnOff);
        PlayerPrefs.SetInt("tutorialOK", instance.tutorialOK);
        PlayerPrefs.SetInt("jangbiTutorialOK", instance.jangbiTutorialOK);
        #endregion

        // Flushes all pending PlayerPrefs writes to storage; without it they are kept in memory
        // until Unity writes them on a normal quit.
        PlayerPrefs.Save();

    }

    /// <summary>
    /// Static counterpart of Save that reads every key back into instance. Missing int, float and
    /// string keys come back as 0, 0f or an empty string, so values added to Save after a player's
    /// last session load as zero.
    /// </summary>
    public static void Load()
    {

        #region 게임속도4배
        instance.gameSpeed4Full = PlayerPrefs.GetInt("gameSpeed4Full");
        #endregion

        #region 플레이어 정보 
        instance.playerGuild = PlayerPrefs.GetString("playerGuild");
        instance.playerGuildNumber = PlayerPrefs.GetInt("playerGuildNumber");
        instance.playerTotalLevel = PlayerPrefs.GetInt("playerTotalLevel");
        instance.playerBestLevel = PlayerPrefs.GetInt("playerBestLevel");
        instance.playerName = PlayerPrefs.GetString("playerName");
        instance.playerLevel = PlayerPrefs.GetInt("playerLevel");
        instance.playerAttack = PlayerPrefs.GetFloat("playerAttack");
        instance.playerDefense = PlayerPrefs.GetFloat("playerDefense");
        instance.playerMiss = PlayerPrefs.GetFloat("playerMiss");
        instance.playerCritical_per = PlayerPrefs.GetFloat("playerCritical_per");
        instance.playerMax_hp = PlayerPrefs.GetFloat("playerMax_hp");
        instance.playerCurrent_hp = PlayerPrefs.GetFloat("playerCurrent_hp");
        instance.playerAttackSpeed = PlayerPrefs.GetFloat("playerAttackSpeed");
        instance.playerMoveSpeed = PlayerPrefs.GetFloat("playerMoveSpeed");
        // Longs are read back through PlayerPrefsX to match how Save wrote them; reading them with
        // PlayerPrefs.GetInt would not find the same stored value.
        instance.exp_Max = PlayerPrefsX.GetLong("exp_Max");
        instance.exp_Current = PlayerPrefsX.GetLong("exp_Current");
        #endregion

        #region 플레이어 외형정보

        instance.tribe = PlayerPrefs.GetInt("tribe");
        instance.tribeIndex = PlayerPrefs.GetInt("tribeIndex");
        instance.weaponChar = PlayerPrefs.GetInt("weaponChar");
        instance.weaponCharIndex = PlayerPrefs.GetInt("weaponCharIndex");
        instance.shieldCharIndex = PlayerPrefs.GetInt("shieldCharIndex");
        instance.armorChar = PlayerPrefs.GetInt("armorChar");
        instance.armorCharIndex = PlayerPrefs.GetInt("armorCharIndex");
        instance.armorCharColor = PlayerPrefs.GetInt("armorCharColor");

        #endregion

        #region 스테이지 정보
        instance.stageFirst = PlayerPrefs.GetInt("stageFirst");
        instance.stageSecond = PlayerPrefs.GetInt("stageSecond");
        instance.bestStage = PlayerPrefs.GetInt("bestStage");
        instance.bestBossRiedStage = PlayerPrefs.GetInt("bestBossRiedStage");
        instance.bestPortionStage = PlayerPrefs.GetInt("bestPortionStage");
        instance.bestJangbiStage = PlayerPrefs.GetInt("bestJangbiStage");
        instance.bestStageHero = PlayerPrefs.GetString("bestStageHero");
        instance.bestLevelHero = PlayerPrefs.GetString("bestLevelHero");
        instance.bestBossRiedStageHero = PlayerPrefs.GetString("bestBossRiedStageHero");
        instance.bestPortionStageHero = PlayerPrefs.GetString("bestPortionStageHero");
        instance.bestJangbiStageHero = PlayerPrefs.GetString("bestJangbiStageHero");
        instance.countryLevel = PlayerPrefs.GetInt("countryLevel");
        instance.totalKillMob = PlayerPrefsX.GetLong("totalKillMob");
        instance.totalKillBossMob = PlayerPrefsX.GetLong("totalKillBossMob");
        instance.totalKillTopMob = PlayerPrefsX.GetLong("totalKillTopMob");
        instance.totalUsePortion = PlayerPrefsX.GetLong("totalUsePortion");
        #endregion

        #region 재화 및 재료정보
        instance.gold = PlayerPrefsX.GetLong("gold");
        instance.rune = PlayerPrefsX.GetLong("rune");
        instance.dia = PlayerPrefs.GetInt("dia");
        instance.bossRiedTicket = PlayerPrefs.GetInt("bossRiedTicket");
        instance.portionTopTicket = PlayerPrefs.GetInt("portionTopTicket");
        instance.jangbiTopTicket = PlayerPrefs.GetInt("jangbiTopTicket");
        instance.playSpeed = PlayerPrefs.GetFloat("playSpeed");
        instance.playSpeed4Time = PlayerPrefs.GetFloat("playSpeed4Time");
        instance.gene1 = PlayerPrefs.GetInt("gene1");
        instance.gene2 = PlayerPrefs.GetInt("gene2");
        instance.gene3 = PlayerPrefs.GetInt("gene3");
        instance.reinforce10 = PlayerPrefs.GetInt("reinforce10");
        instance.reinforce20 = PlayerPrefs.GetInt("reinforce20");
        instance.reinforce100 = PlayerPrefs.GetInt("reinforce100");
        instance.questLevel = PlayerPrefs.GetInt("questLevel");
        #endregion

        #region 장비
        instance.weaponImageNumber = PlayerPrefs.GetInt("weaponImageNumber");
        instance.weaponName = PlayerPrefs.GetString("weaponName");
        instance.weaponMaxLevel = PlayerPrefs.GetInt("weaponMaxLevel");
        instance.weaponCurrentLevel = PlayerPrefs.GetInt("weaponCurrentLevel");
        instance.weaponAttackMin = PlayerPrefs.GetFloat("weaponAttackMin");
        instance.weaponAttackMax = PlayerPrefs.GetFloat("weaponAttackMax");
        instance.weaponCritical = PlayerPrefs.GetFloat("weaponCritical");
        instance.weaponAttackSpeed = PlayerPrefs.GetFloat("weaponAttackSpeed");
        // The effect arrays are replaced by whatever PlayerPrefsX returns rather than filled in
        // place, so their length after loading follows the saved data instead of the 4 or 5 slots
        // the clearing methods create.
        instance.weaponAddEffectNumber = PlayerPrefsX.GetIntArray("weaponAddEffectNumber");
        instance.weaponAddEffectCount = PlayerPrefsX.GetFloatArray("weaponAddEffectCount");

        instance.shieldName = PlayerPrefs.GetString("shieldName");
        instance.shieldMaxLevel = PlayerPrefs.GetInt("shieldMaxLevel");
        instance.shieldCurrentLevel = PlayerPrefs.GetInt("shieldCurrentLevel");
        instance.shieldDefense = PlayerPrefs.GetFloat("shieldDefense");
        instance.shieldAttack = PlayerPrefs.GetFloat("shieldAttack");
        instance.shieldAddEffectNumber = PlayerPrefsX.GetIntArray("shieldAddEffectNumber");
        instance.shieldAddEffectCount = PlayerPrefsX.GetFloatArray("shieldAddEffectCount");

        instance.armorName = PlayerPrefs.GetString("armorName");
        instance.armorMaxLevel = PlayerPrefs.GetInt("armorMaxLevel");
        instance.armorCurrentLevel = PlayerPrefs.GetInt("armorCurrentLevel");
        instance.armorDefense = PlayerPrefs.GetFloat("armorDefense");
        instance.armorHp = PlayerPrefs.GetFloat("armorHp");
        instance.armorAddEffectNumber = PlayerPrefsX.GetIntArray("armorAddEffectNumber");
        instance.armorAddEffectCount = PlayerPrefsX.GetFloatArray("armorAddEffectCount");

        instance.shoesName = PlayerPrefs.GetString("shoesName");
        instance.shoesMaxLevel = PlayerPrefs.GetInt("shoesMaxLevel");
        instance.shoesCurrentLevel = PlayerPrefs.GetInt("shoesCurrentLevel");
        instance.shoesMiss = PlayerPrefs.GetFloat("shoesMiss");
        instance.shoesAddEffectNumber = PlayerPrefsX.GetIntArray("shoesAddEffectNumber");
        instance.shoesAddEffectCount = PlayerPrefsX.GetFloatArray("shoesAddEffectCount");

        instance.ring1Name = PlayerPrefs.GetString("ring1Name");
        instance.ring1MaxLevel = PlayerPrefs.GetInt("ring1MaxLevel");
        instance.ring1CurrentLevel = PlayerPrefs.GetInt("ring1CurrentLevel");
        instance.ring1Attack = PlayerPrefs.GetFloat("ring1Attack");
        instance.ring1Defense = PlayerPrefs.GetFloat("ring1Defense");
        instance.ring1Critical = PlayerPrefs.GetFloat("ring1Critical");
        instance.ring1Miss = PlayerPrefs.GetFloat("ring1Miss");
        instance.ring1Hp = PlayerPrefs.GetFloat("ring1Hp");
        instance.ring1AttackSpeed = PlayerPrefs.GetFloat("ring1AttackSpeed");
        instance.ring1AddEffectNumber = PlayerPrefsX.GetIntArray("ring1AddEffectNumber");
        instance.ring1AddEffectCount = PlayerPrefsX.GetFloatArray("ring1AddEffectCount");

        instance.ring2Name = PlayerPrefs.GetString("ring2Name");
        instance.ring2MaxLevel = PlayerPrefs.GetInt("ring2MaxLevel");
        instance.ring2CurrentLevel = PlayerPrefs.GetInt("ring2CurrentLevel");
        instance.ring2Attack = PlayerPrefs.GetFloat("ring2Attack");
        instance.ring2Defense = PlayerPrefs.GetFloat("ring2Defense");
        instance.ring2Critical = PlayerPrefs.GetFloat("ring2Critical");
        instance.ring2Miss = PlayerPrefs.GetFloat("ring2Miss");
        instance.ring2Hp = PlayerPrefs.GetFloat("ring2Hp");
        instance.ring2AttackSpeed = PlayerPrefs.GetFloat("ring2AttackSpeed");
        instance.ring2AddEffectNumber = PlayerPrefsX.GetIntArray("ring2AddEffectNumber");
        instance.ring2AddEffectCount = PlayerPrefsX.GetFloatArray("ring2AddEffectCount");

        instance.amuletName = PlayerPrefs.GetString("amuletName");
        instance.amuletMaxLevel = PlayerPrefs.GetInt("amuletMaxLevel");
        instance.amuletCurrentLevel = PlayerPrefs.GetInt("amuletCurrentLevel");
        instance.amuletAttack = PlayerPrefs.GetFloat("amuletAttack");
        instance.amuletDefense = PlayerPrefs.GetFloat("amuletDefense");
        instance.amuletCritical = PlayerPrefs.GetFloat("amuletCritical");
        instance.amuletMiss = PlayerPrefs.GetFloat("amuletMiss");
        instance.amuletHp = PlayerPrefs.GetFloat("amuletHp");
        instance.amuletAttackSpeed = PlayerPrefs.GetFloat("amuletAttackSpeed");
        instance.amuletAddEffectNumber = PlayerPrefsX.GetIntArray("amuletAddEffectNumber");
        instance.amuletAddEffectCount = PlayerPrefsX.GetFloatArray("amuletAddEffectCount");
        #endregion

        #region 장비인벤토리
        // Restores the inventory slot so a kept but not yet equipped item survives a restart.
        instance.Inven_weaponImageNumber = PlayerPrefs.GetInt("Inven_weaponImageNumber");
        instance.Inven_weaponName = PlayerPrefs.GetString("Inven_weaponName");
        instance.Inven_weaponMaxLevel = PlayerPrefs.GetInt("Inven_weaponMaxLevel");
        instance.Inven_weaponCurrentLevel = PlayerPrefs.GetInt("Inven_weaponCurrentLevel");
        instance.Inven_weaponAttackMin = PlayerPrefs.GetFloat("Inven_weaponAttackMin");
        instance.Inven_weaponAttackMax = PlayerPrefs.GetFloat("Inven_weaponAttackMax");
        instance.Inven_weaponCritical = PlayerPrefs.GetFloat("Inven_weaponCritical");
        instance.Inven_weaponAttackSpeed = PlayerPrefs.GetFloat("Inven_weaponAttackSpeed");
        instance.Inven_weaponAddEffectNumber = PlayerPrefsX.GetIntArray("Inven_weaponAddEffectNumber");
        instance.Inven_weaponAddEffectCount = PlayerPrefsX.GetFloatArray("Inven_weaponAddEffectCount");

        instance.Inven_shieldName = PlayerPrefs.GetString("Inven_shieldName");
        instance.Inven_shieldMaxLevel = PlayerPrefs.GetInt("Inven_shieldMaxLevel");
        instance.Inven_shieldCurrentLevel = PlayerPrefs.GetInt("Inven_shieldCurrentLevel");
        instance.Inven_shieldDefense = PlayerPrefs.GetFloat("Inven_shieldDefense");
        instance.Inven_shieldAttack = PlayerPrefs.GetFloat("Inven_shieldAttack");
        instance.Inven_shieldAddEffectNumber = PlayerPrefsX.GetIntArray("Inven_shieldAddEffectNumber");
        instance.Inven_shieldAddEffectCount = PlayerPrefsX.GetFloatArray("Inven_shieldAddEffectCount");

        instance.Inven_armorName = PlayerPrefs.GetString("Inven_armorName");
        instance.Inven_armorMaxLevel = PlayerPrefs.GetInt("Inven_armorMaxLevel");
        instance.Inven_armorCurrentLevel = PlayerPrefs.GetInt("Inven_armorCurrentLevel");
        instance.Inven_armorDefense = PlayerPrefs.GetFloat("Inven_armorDefense");
        instance.Inven_armorHp = PlayerPrefs.GetFloat("Inven_armorHp");
        instance.Inven_armorAddEffectNumber = PlayerPrefsX.GetIntArray("Inven_armorAddEffectNumber");
        instance.Inven_armorAddEffectCount = PlayerPrefsX.GetFloatArray("Inven_armorAddEffectCount");

        instance.Inven_shoesName = PlayerPrefs.GetString("Inven_shoesName");
        instance.Inven_shoesMaxLevel = PlayerPrefs.GetInt("Inven_shoesMaxLevel");
        instance.Inven_shoesCurrentLevel = PlayerPrefs.GetInt("Inven_shoesCurrentLevel");
        instance.Inven_shoesMiss = PlayerPrefs.GetFloat("Inven_shoesMiss");
        instance.Inven_shoesAddEffectNumber = PlayerPrefsX.GetIntArray("Inven_shoesAddEffectNumber");
        instance.Inven_shoesAddEffectCount = PlayerPrefsX.GetFloatArray("Inven_shoesAddEffectCount");

        instance.Inven_ringName = PlayerPrefs.GetString("Inven_ringName");
        instance.Inven_ringMaxLevel = PlayerPrefs.GetInt("Inven_ringMaxLevel");
        instance.Inven_ringCurrentLevel = PlayerPrefs.GetInt("Inven_ringCurrentLevel");
        instance.Inven_ringAttack = PlayerPrefs.GetFloat("Inven_ringAttack");
        instance.Inven_ringDefense = PlayerPrefs.GetFloat("Inven_ringDefense");
        instance.Inven_ringCritical = PlayerPrefs.GetFloat("Inven_ringCritical");
        instance.Inven_ringMiss = PlayerPrefs.GetFloat("Inven_ringMiss");
        instance.Inven_ringHp = PlayerPrefs.GetFloat("Inven_ringHp");
        instance.Inven_ringAttackSpeed = PlayerPrefs.GetFloat("Inven_ringAttackSpeed");
        instance.Inven_ringAddEffectNumber = PlayerPrefsX.GetIntArray("Inven_ringAddEffectNumber");
        instance.Inven_ringAddEffectCount = PlayerPrefsX.GetFloatArray("Inven_ringAddEffectCount");

        instance.Inven_ring2Name = PlayerPrefs.GetString("Inven_ring2Name");
        instance.Inven_ring2MaxLevel = PlayerPrefs.GetInt("Inven_ring2MaxLevel");
        instance.Inven_ring2CurrentLevel = PlayerPrefs.GetInt("Inven_ring2CurrentLevel");
        instance.Inven_ring2Attack = PlayerPrefs.GetFloat("Inven_ring2Attack");
        instance.Inven_ring2Defense = PlayerPrefs.GetFloat("Inven_ring2Defense");
        instance.Inven_ring2Critical = PlayerPrefs.GetFloat("Inven_ring2Critical");
        instance.Inven_ring2Miss = PlayerPrefs.GetFloat("Inven_ring2Miss");
        instance.Inven_ring2Hp = PlayerPrefs.GetFloat("Inven_ring2Hp");
        instance.Inven_ring2AttackSpeed = PlayerPrefs.GetFloat("Inven_ring2AttackSpeed");
        instance.Inven_ring2AddEffectNumber = PlayerPrefsX.GetIntArray("Inven_ring2AddEffectNumber");
        instance.Inven_ring2AddEffectCount = PlayerPrefsX.GetFloatArray("Inven_ring2AddEffectCount");

        instance.Inven_amuletName = PlayerPrefs.GetString("Inven_amuletName");
        instance.Inven_amuletMaxLevel = PlayerPrefs.GetInt("Inven_amuletMaxLevel");
        instance.Inven_amuletCurrentLevel = PlayerPrefs.GetInt("Inven_amuletCurrentLevel");
        instance.Inven_amuletAttack = PlayerPrefs.GetFloat("Inven_amuletAttack");
        instance.Inven_amuletDefense = PlayerPrefs.GetFloat("Inven_amuletDefense");
        instance.Inven_amuletCritical = PlayerPrefs.GetFloat("Inven_amuletCritical");
        instance.Inven_amuletMiss = PlayerPrefs.GetFloat("Inven_amuletMiss");
        instance.Inven_amuletHp = PlayerPrefs.GetFloat("Inven_amuletHp");
        instance.Inven_amuletAttackSpeed = PlayerPrefs.GetFloat("Inven_amuletAttackSpeed");
        instance.Inven_amuletAddEffectNumber = PlayerPrefsX.GetIntArray("Inven_amuletAddEffectNumber");
        instance.Inven_amuletAddEffectCount = PlayerPrefsX.GetFloatArray("Inven_amuletAddEffectCount");
        #endregion

        #region 일반 포션
        // Potion arrays are restored whole, keeping whatever length was saved.
        instance.S_Portion = PlayerPrefsX.GetIntArray("S_Portion");
        instance.N_Portion = PlayerPrefsX.GetIntArray("N_Portion");
        instance.L_Portion = PlayerPrefsX.GetIntArray("L_Portion");
        #endregion

        #region 설정
        // Reads the flag back as 1; Awake sets it to 1 again right after Load anyway.
        instance.sa = PlayerPrefs.GetInt("sa");
        instance.SoundOnOff = PlayerPrefs.GetInt("SoundOnOff");
        instance.tutorialOK = PlayerPrefs.GetInt("tutorialOK");
        instance.jangbiTutorialOK = PlayerPrefs.GetInt("jangbiTutorialOK");
        #endregion
    }


    /// <summary>
    /// On quit, all sound is stopped through SoundManager and every coroutine on this component is
    /// ended; the final save has already happened through Update.
    /// </summary>
    void OnApplicationQuit()
    {
        SoundManager.Instance.StopAllSound();
        StopAllCoroutines();
    }

    /// <summary>
    /// Sets up a new hero when there is no hero name yet or the current hero's HP is 0 or below; a
    /// living, named hero is left untouched, which makes the method harmless to call on every
    /// start.
    /// </summary>
    public void PlayerStatStart()
    {
        #region 기본시작정보셋팅

        // An empty name marks the very first run and non-positive current HP marks a dead hero;
        // either case starts a fresh generation.
        if (instance.playerName == string.Empty || instance.playerCurrent_hp <= 0)
        {
            // Counts generations; the new value both adds bonus stat rolls below and decides
            // whether the starter gear is handed out.
            instance.playerGuildNumber += 1;
            // Random.Range with integer arguments excludes the upper bound, so this picks an index
            // from 0 to 499, matching the 500-entry name table.
            instance.playerName = instance.playerNameData[Random.Range(0, 500)];
            // Starting level and experience cap come from the first row of the level table.
            playerLevel = (int)playerLevelData[0, 0];
            exp_Max = playerLevelData[0, 1];
            // Integer Random.Range excludes the maximum, so base attack is 3, 4 or 5 and max HP
            // below is 10 to 20.
            playerAttack = Random.Range(3, 6);
            // With integer bounds 0 and 1 the only possible result is 0, so defense, miss and
            // critical start at 0 and grow only through PlayerLevelUP.
            playerDefense = Random.Range(0, 1);
            playerMiss = Random.Range(0, 1);
            playerCritical_per = Random.Range(0, 1);
            playerMax_hp = Random.Range(10, 21);
            // Attack speed and move speed start at fixed values; PlayerLevelUP resets them to the
            // same values on every call.
            playerAttackSpeed = 0;
            playerMoveSpeed = 1;
            exp_Current = 0;
            // Each PlayerLevelUP call adds one random stat point; the count is the generation
            // number plus a tenth of playerTotalLevel with integer division, so generation 3 with
            // a total level of 57 gets 3 + 5 = 8 calls.
            for (int i = 0; i < instance.playerGuildNumber + (instance.playerTotalLevel / 10); i++)
            {
                instance.PlayerLevelUP();
            }


            // At most one gene is spent per hero, checked from the strongest down: gene3 grants
            // 100 extra stat rolls, gene2 50 and gene1 25, and the first type with a count of 1 or
            // more is used.
            if (instance.gene3 >= 1)
            {
                instance.gene3 -= 1;
                for (int i = 0; i < 100; i++)
                {
                    instance.PlayerLevelUP();
                }
                instance.InfoMessage("선택받은 유전자로 인해");
                instance.InfoMessage("더 강한 용사가 탄생하였습니다.");
                // MessageBox hides itself again after 1.9 seconds, while the two log lines stay in
                // the InfoMessage history.
                instance.MessageBox("선택받은 유전자로 인해\n더 강한 용사가 도전합니다.");
            }
            else if (instance.gene2 >= 1)
            {
                instance.gene2 -= 1;
                for (int i = 0; i < 50; i++)
                {
                    instance.PlayerLevelUP();
                }
                instance.InfoMessage("위대한 유전자로 인해");
                instance.InfoMessage("더 강한 용사가 탄생하였습니다.");
                instance.MessageBox("위대한 유전자로 인해\n더 강한 용사가 도전합니다.");
            }
            else if (instance.gene1 >= 1)
            {
                instance.gene1 -= 1;
                for (int i = 0; i < 25; i++)
                {
                    instance.PlayerLevelUP();
                }
                instance.InfoMessage("우월한 유전자로 인해");
                instance.InfoMessage("더 강한 용사가 탄생하였습니다.");
                instance.MessageBox("우월한 유전자로 인해\n더 강한 용사가 도전합니다.");
            }

            // Only the very first generation receives the basic gear; later heroes keep the
            // equipped items of the previous one, since nothing else in this block touches them.
            if (instance.playerGuildNumber == 1)
            {
                BasicJangbiSetting();
            }

            // Recalculates with the rolled base stats and the current gear so max_hp is up to date
            // before the hero is healed to it.
            StatCalculation();
            // Starts the hero at full HP; without this the dead hero's non-positive HP would
            // remain and the next call would roll yet another hero.
            playerCurrent_hp = max_hp;

        }

        #endregion

    }


    /// <summary>
    /// Equips the first weapon row and empties every other equipped slot. Weapon attack here is the
    /// table value plus or minus the gap, not scaled by level: a base of 4 with a gap of 1 gives 3
    /// to 5. Callers must run StatCalculation afterwards, as PlayerStatStart does.
    /// </summary>
    public void BasicJangbiSetting()
    {
        weaponName = weaponData[0, 0];
        weaponImage = ImageManager.Instance.Weapon[0];
        weaponMaxLevel = int.Parse(weaponData[0, 1]);
        weaponCurrentLevel = 0;
        // Minimum and maximum attack are the base minus and plus the gap column.
        weaponAttackMin = float.Parse(weaponData[0, 2]) - float.Parse(weaponData[0, 3]);
        weaponAttackMax = float.Parse(weaponData[0, 2]) + float.Parse(weaponData[0, 3]);
        weaponCritical = 0;
        weaponAttackSpeed = float.Parse(weaponData[0, 4]);
        // Fresh zeroed effect arrays mean no effect applies, because StatCalculation skips every
        // slot whose count is 0.
        weaponAddEffectNumber = new int[4];
        weaponAddEffectCount = new float[4];

        // An empty name marks an empty slot; Jangbi_Change and Inven_Jangbi_Delete test the Inven_
        // names the same way.
        shieldName = string.Empty;
        shieldMaxLevel = 0;
        shieldCurrentLevel = 0;
        shieldDefense = 0;
        shieldAttack = 0f;

        shieldAddEffectNumber = new int[4];
        shieldAddEffectCount = new float[4];

        armorName = string.Empty;
        armorMaxLevel = 0;
        armorCurrentLevel = 0;
        armorDefense = 0;
        armorHp = 0;
        armorAddEffectNumber = new int[4];
        armorAddEffectCount = new float[4];


        shoesName = string.Empty;
        shoesMaxLevel = 0;
        shoesCurrentLevel = 0;
        shoesMiss = 0;
        shoesAddEffectNumber = new int[4];
        shoesAddEffectCount = new float[4];


        ring1Name = string.Empty;
        ring1MaxLevel = 0;
        ring1CurrentLevel = 0;
        ring1Attack = 0;
        ring1Defense = 0;
        ring1Critical = 0;
        ring1Miss = 0;
        ring1Hp = 0;
        ring1AttackSpeed = 0;
        // Ring, ring2 and amulet arrays are created with five slots to match their tier plus one
        // effect rolls.
        ring1AddEffectNumber = new int[5];
        ring1AddEffectCount = new float[5];

        ring2Name = string.Empty;
        ring2MaxLevel = 0;
        ring2CurrentLevel = 0;
        ring2Attack = 0;
        ring2Defense = 0;
        ring2Miss = 0;
        ring2Critical = 0;
        ring2Hp = 0;
        ring2AttackSpeed = 0;
        ring2AddEffectNumber = new int[5];
        ring2AddEffectCount = new float[5];

        amuletName = string.Empty;
        amuletMaxLevel = 0;
        amuletCurrentLevel = 0;
        amuletAttack = 0;
        amuletDefense = 0;
        amuletCritical = 0;
        amuletMiss = 0;
        amuletHp = 0;
        amuletAttackSpeed = 0;
        amuletAddEffectNumber = new int[5];
        amuletAddEffectCount = new float[5];

    }


    /// <summary>
    /// Empties all seven inventory slots; YongsaLv_FullSet calls it before filling the weapon,
    /// shield, armor and shoes slots, so the three ring slots end up empty there.
    /// </summary>
    public void InvenJangbi_Clear()
    {
        #region Inven_Jangbi 삭제

        Inven_weaponName = string.Empty;
        Inven_weaponImageNumber = 0;
        Inven_weaponMaxLevel = 0;
        Inven_weaponCurrentLevel = 0;
        Inven_weaponAttackMin = 0;
        Inven_weaponAttackMax = 0;
        Inven_weaponCritical = 0;
        Inven_weaponAttackSpeed = 0;
        // New arrays are assigned rather than zeroed in place, so any code still holding the old
        // array keeps its old contents.
        Inven_weaponAddEffectNumber = new int[4];
        Inven_weaponAddEffectCount = new float[4];


        Inven_shieldName = string.Empty;
        Inven_shieldMaxLevel = 0;
        Inven_shieldCurrentLevel = 0;
        Inven_shieldDefense = 0;
        Inven_shieldAttack = 0f;

        Inven_shieldAddEffectNumber = new int[4];
        Inven_shieldAddEffectCount = new float[4];

        Inven_armorName = string.Empty;
        Inven_armorMaxLevel = 0;
        Inven_armorCurrentLevel = 0;
        Inven_armorDefense = 0;
        Inven_armorHp = 0;
        Inven_armorAddEffectNumber = new int[4];
        Inven_armorAddEffectCount = new float[4];


        Inven_shoesName = string.Empty;
        Inven_shoesMaxLevel = 0;
        Inven_shoesCurrentLevel = 0;
        Inven_shoesMiss = 0;
        Inven_shoesAddEffectNumber = new int[4];
        Inven_shoesAddEffectCount = new float[4];


        Inven_ringName = string.Empty;
        Inven_ringMaxLevel = 0;
        Inven_ringCurrentLevel = 0;
        Inven_ringAttack = 0;
        Inven_ringDefense = 0;
        Inven_ringCritical = 0;
        Inven_ringMiss = 0;
        Inven_ringHp = 0;
        Inven_ringAttackSpeed = 0;
        Inven_ringAddEffectNumber = new int[5];
        Inven_ringAddEffectCount = new float[5];

        Inven_ring2Name = string.Empty;
        Inven_ring2MaxLevel = 0;
        Inven_ring2CurrentLevel = 0;
        Inven_ring2Attack = 0;
        Inven_ring2Defense = 0;
        Inven_ring2Miss = 0;
        Inven_ring2Critical = 0;
        Inven_ring2Hp = 0;
        Inven_ring2AttackSpeed = 0;
        Inven_ring2AddEffectNumber = new int[5];
        Inven_ring2AddEffectCount = new float[5];

        Inven_amuletName = string.Empty;
        Inven_amuletMaxLevel = 0;
        Inven_amuletCurrentLevel = 0;
        Inven_amuletAttack = 0;
        Inven_amuletDefense = 0;
        Inven_amuletCritical = 0;
        Inven_amuletMiss = 0;
        Inven_amuletHp = 0;
        Inven_amuletAttackSpeed = 0;
        Inven_amuletAddEffectNumber = new int[5];
        Inven_amuletAddEffectCount = new float[5];
        #endregion

    }

    /// <summary>
    /// Resets the candidate item in every slot so a roll for one slot cannot leave values from an
    /// earlier roll in another slot that JangbiCompare might read later.
    /// </summary>
    private void Jangbi_Clear()
    {
        #region 임시_Jangbi 삭제

        Imsi_weaponName = string.Empty;
        Imsi_weaponImageNumber = 0;
        Imsi_weaponMaxLevel = 0;
        Imsi_weaponCurrentLevel = 0;
        Imsi_weaponAttackMin = 0;
        Imsi_weaponAttackMax = 0;
        Imsi_weaponCritical = 0;
        Imsi_weaponAttackSpeed = 0;
        // Fresh arrays ensure that a lower tier roll, which fills fewer effect slots, does not
        // keep effects from a previous higher tier roll.
        Imsi_weaponAddEffectNumber = new int[4];
        Imsi_weaponAddEffectCount = new float[4];


        Imsi_shieldName = string.Empty;
        Imsi_shieldMaxLevel = 0;
        Imsi_shieldCurrentLevel = 0;
        Imsi_shieldDefense = 0;
        Imsi_shieldAttack = 0f;

        Imsi_shieldAddEffectNumber = new int[4];
        Imsi_shieldAddEffectCount = new float[4];

        Imsi_armorName = string.Empty;
        Imsi_armorMaxLevel = 0;
        Imsi_armorCurrentLevel = 0;
        Imsi_armorDefense = 0;
        Imsi_armorHp = 0;
        Imsi_armorAddEffectNumber = new int[4];
        Imsi_armorAddEffectCount = new float[4];


        Imsi_shoesName = string.Empty;
        Imsi_shoesMaxLevel = 0;
        Imsi_shoesCurrentLevel = 0;
        Imsi_shoesMiss = 0;
        Imsi_shoesAddEffectNumber = new int[4];
        Imsi_shoesAddEffectCount = new float[4];


        Imsi_ringName = string.Empty;
        Imsi_ringMaxLevel = 0;
        Imsi_ringCurrentLevel = 0;
        Imsi_ringAttack = 0;
        Imsi_ringDefense = 0;
        Imsi_ringCritical = 0;
        Imsi_ringMiss = 0;
        Imsi_ringHp = 0;
        Imsi_ringAttackSpeed = 0;
        Imsi_ringAddEffectNumber = new int[5];
        Imsi_ringAddEffectCount = new float[5];

        Imsi_ring2Name = string.Empty;
        Imsi_ring2MaxLevel = 0;
        Imsi_ring2CurrentLevel = 0;
        Imsi_ring2Attack = 0;
        Imsi_ring2Defense = 0;
        Imsi_ring2Miss = 0;
        Imsi_ring2Critical = 0;
        Imsi_ring2Hp = 0;
        Imsi_ring2AttackSpeed = 0;
        Imsi_ring2AddEffectNumber = new int[5];
        Imsi_ring2AddEffectCount = new float[5];

        Imsi_amuletName = string.Empty;
        Imsi_amuletMaxLevel = 0;
        Imsi_amuletCurrentLevel = 0;
        Imsi_amuletAttack = 0;
        Imsi_amuletDefense = 0;
        Imsi_amuletCritical = 0;
        Imsi_amuletMiss = 0;
        Imsi_amuletHp = 0;
        Imsi_amuletAttackSpeed = 0;
        Imsi_amuletAddEffectNumber = new int[5];
        Imsi_amuletAddEffectCount = new float[5];
        #endregion

    }

    /// <summary>
    /// Rolls one random item into the Imsi_ fields, posts a message naming its tier, then hands it
    /// to JangbiCompare. The result depends on playerLevel: most rolled values are multiplied by
    /// it, and effect ranges use it as their upper bound.
    /// </summary>
    public void Jangbi_random()
    {
        // Must run first; the candidate for the chosen slot is written on top of a fully reset
        // set.
        Jangbi_Clear();

        // Integer bounds give 0 to 6, one value per switch case below; JangbiCompare later reads
        // the same field to know which slot was rolled.
        tempList = Random.Range(0, 7);
        switch (tempList)
        {



            case 0://무기
                #region 무기
                // Weapon type 0 to 5, combined with the tier below to pick one of the 30 weapon
                // rows.
                int tempWName = Random.Range(0, 6);
                // A value from 0 to 9999 decides the tier, and the same thresholds are used for
                // every slot.
                int rareRank0 = Random.Range(0, 10000);
                int tempNumbers0 = 0;

                // Thresholds split the 10000 values into 7000 for tier 0 (70%), 2700 for tier 1
                // (27%), 250 for tier 2 (2.5%), 48 for tier 3 (0.48%) and the last 2 values for
                // tier 4 (0.02%).
                if (rareRank0 < 7000)
                {
                    tempNumbers0 = 0;
                    InfoMessage("무기 획득");
                }
                else if (rareRank0 < 9700)
                {
                    tempNumbers0 = 1;
                    InfoMessage("<color=\"#007401\">매직등급 무기 획득</Color>");
                }
                else if (rareRank0 < 9950)
                {
                    tempNumbers0 = 2;
                    InfoMessage("<color=\"#0000ff\">레어등급 무기 획득</Color>");
                }
                else if (rareRank0 < 9998)
                {
                    tempNumbers0 = 3;
                    InfoMessage("<color=\"#8E6D00\">용사급 무기 획득</Color>");

                }
                else
                {
                    tempNumbers0 = 4;
                    InfoMessage("<color=\"#FF00CE\">영웅급 무기 획득</Color>");
                }

                // The row index is type times 5 plus tier, so type 2 at tier 3 reads row 13; the
                // same index becomes the image number.
                Imsi_weaponName = weaponData[tempWName * 5 + tempNumbers0, 0];
                Imsi_weaponImageNumber = tempWName * 5 + tempNumbers0;
                Imsi_weaponMaxLevel = int.Parse(weaponData[tempWName * 5 + tempNumbers0, 1]);
                Imsi_weaponCurrentLevel = 0;
                // Base and gap are both scaled by playerLevel: a base of 4, a gap of 1 and level
                // 10 give a minimum of 30 and a maximum of 50.
                Imsi_weaponAttackMin = float.Parse(weaponData[tempWName * 5 + tempNumbers0, 2]) * playerLevel - float.Parse(weaponData[tempWName * 5 + tempNumbers0, 3]) * playerLevel;
                Imsi_weaponAttackMax = float.Parse(weaponData[tempWName * 5 + tempNumbers0, 2]) * playerLevel + float.Parse(weaponData[tempWName * 5 + tempNumbers0, 3]) * playerLevel;
                // Critical is a tenth of the scaled base, so a base of 4 at level 10 gives 4.
                Imsi_weaponCritical = float.Parse(weaponData[tempWName * 5 + tempNumbers0, 2]) * playerLevel / 10;
                Imsi_weaponAttackSpeed = float.Parse(weaponData[tempWName * 5 + tempNumbers0, 4]);

                // Tier equals the number of effects rolled: tier 0 gets none and tier 4 fills all
                // four slots.
                if (tempNumbers0 != 0)
                {
                    for (int i = 0; i < tempNumbers0; i++)
                    {
                        // Effect numbers 0 to 8 match the nine weapon cases in StatCalculation;
                        // the same number can be drawn more than once, and its values then add up
                        // there.
                        int temp_effectNumber = Random.Range(0, 9);
                        Imsi_weaponAddEffectNumber[i] = temp_effectNumber;
                        switch (temp_effectNumber) // 0,   1,   2,   3,    4,    5,    6,    7,   8
                        {                        //공퍼,공증,치증,공초감,골펑퍼,경펑퍼,방무,회증,hp증
                            case 0:
                                // Integer Random.Range excludes the maximum, so at level 10 this
                                // yields 1 to 9 and the count is stored as a float.
                                Imsi_weaponAddEffectCount[i] = Random.Range(1, playerLevel);
                                break;
                            case 1:
                                Imsi_weaponAddEffectCount[i] = Random.Range(1, playerLevel);
                                break;
                            case 2:
                                // Half the level is truncated before use, so level 9 gives a bound
                                // of 4 and counts of 1 to 3.
                                Imsi_weaponAddEffectCount[i] = Random.Range(1, (int)(playerLevel * 0.5f));
                                break;
                            case 3:
                                // A fixed 0.1 that StatCalculation subtracts from attack speed, so
                                // two such effects lower it by 0.2.
                                Imsi_weaponAddEffectCount[i] = 0.1f;
                                break;
                            case 4:
                                Imsi_weaponAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 5:
                                Imsi_weaponAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 6:
                                Imsi_weaponAddEffectCount[i] = Random.Range(1, playerLevel);
                                break;
                            case 7:
                                Imsi_weaponAddEffectCount[i] = Random.Range(1, playerLevel);
                                break;
                            case 8:
                                // HP effects use twenty times the level as the bound, so at level
                                // 10 the count is 1 to 199.
                                Imsi_weaponAddEffectCount[i] = Random.Range(1, playerLevel * 20);
                                break;
                        }
                    }
                }
                #endregion
                break;
            case 1://방패
                #region 방패
                // Shield tier uses the same thresholds as the weapon roll, but shields have no
                // type, so the tier alone picks the table row.
                int rareRank1 = Random.Range(0, 10000);
                int tempNumbers1 = 0;
                if (rareRank1 < 7000)
                {
                    tempNumbers1 = 0;
                    InfoMessage("방패 획득");
                }
                else if (rareRank1 < 9700)
                {
                    tempNumbers1 = 1;
                    InfoMessage("<color=\"#007401\">매직등급 방패 획득</Color>");
                }
                else if (rareRank1 < 9950)
                {
                    tempNumbers1 = 2;
                    InfoMessage("<color=\"#0000ff\">레어등급 방패 획득</Color>");
                }
                else if (rareRank1 < 9998)
                {
                    tempNumbers1 = 3;
                    InfoMessage("<color=\"#8E6D00\">용사급 방패 획득</Color>");
                }
                else
                {
                    tempNumbers1 = 4;
                    InfoMessage("<color=\"#FF00CE\">영웅급 방패 획득</Color>");
                }
                // The shield row is the tier itself, 0 to 4, matching the five rows of shieldData.
                Imsi_shieldName = shieldData[tempNumbers1, 0];
                Imsi_shieldMaxLevel = int.Parse(shieldData[tempNumbers1, 1]);
                Imsi_shieldCurrentLevel = 0;
                // Defense is the table value times the level and shield attack is a fifth of that:
                // a value of 3 at level 10 gives 30 defense and 6 attack.
                Imsi_shieldDefense = float.Parse(shieldData[tempNumbers1, 2]) * playerLevel;
                Imsi_shieldAttack = float.Parse(shieldData[tempNumbers1, 2]) * playerLevel / 5;

                if (tempNumbers1 != 0)
                {
                    for (int i = 0; i < tempNumbers1; i++)
                    {
                        // Shield effect numbers 0 to 6 line up with the seven shield cases in
                        // StatCalculation.
                        int temp_effectNumber = Random.Range(0, 7);
                        Imsi_shieldAddEffectNumber[i] = temp_effectNumber;
                        switch (temp_effectNumber) // 0,   1,   2,   3,    4,    5,    6,
                        {                        //공증,방증,골펑퍼,경펑퍼,회증,치증,hp
                            case 0:
                                Imsi_shieldAddEffectCount[i] = Random.Range(1, playerLevel);
                                break;
                            case 1:
                                Imsi_shieldAddEffectCount[i] = Random.Range(1, playerLevel);
                                break;
                            case 2:
                                Imsi_shieldAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 3:
                                Imsi_shieldAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 4:
                                Imsi_shieldAddEffectCount[i] = Random.Range(1, playerLevel);
                                break;
                            case 5:
                                Imsi_shieldAddEffectCount[i] = Random.Range(1, (int)(playerLevel * 0.5f));
                                break;
                            case 6:
                                Imsi_shieldAddEffectCount[i] = Random.Range(1, playerLevel * 20);
                                break;
                        }
                    }
                }
                #endregion
                break;
            case 2://갑옷
                #region 갑옷
                int rareRank2 = Random.Range(0, 10000);
                int tempNumbers2 = 0;
                if (rareRank2 < 7000)
                {
                    tempNumbers2 = 0;
                    InfoMessage("갑옷 획득");
                }
                else if (rareRank2 < 9700)
                {
                    tempNumbers2 = 1;
                    InfoMessage("<color=\"#007401\">매직등급 갑옷 획득</Color>");
                }
                else if (rareRank2 < 9950)
                {
                    tempNumbers2 = 2;
                    InfoMessage("<color=\"#0000ff\">레어등급 갑옷 획득</Color>");
                }
                else if (rareRank2 < 9998)
                {
                    tempNumbers2 = 3;
                    InfoMessage("<color=\"#8E6D00\">용사급 갑옷 획득</Color>");
                }
                else
                {
                    tempNumbers2 = 4;
                    InfoMessage("<color=\"#FF00CE\">영웅급 갑옷 획득</Color>");
                }
                // Armor follows the shield pattern, with the tier picking one of five armor rows.
                Imsi_armorName = armorData[tempNumbers2, 0];
                Imsi_armorMaxLevel = int.Parse(armorData[tempNumbers2, 1]);
                Imsi_armorCurrentLevel = 0;
                Imsi_armorDefense = float.Parse(armorData[tempNumbers2, 2]) * playerLevel;
                // Armor HP is half the scaled defense, so a value of 3 at level 10 gives 30
                // defense and 15 HP; the tier check that follows starts the effect rolls.
                Imsi_armorHp = float.Parse(armorData[tempNumbers2, 2]) * playerLevel / 2; if (tempNumbers2 != 0)
                {
                    for (int i = 0; i < tempNumbers2; i++)
                    {
                        int temp_effectNumber = Random.Range(0, 7);
                        Imsi_armorAddEffectNumber[i] = temp_effectNumber;
                        switch (temp_effectNumber) // 0,   1,   2,   3,    4,    5,    6
                        {                        //hp,방증,골펑퍼,경펑퍼,공증,회증,치증
                            case 0:
                                Imsi_armorAddEffectCount[i] = Random.Range(1, playerLevel * 20);
                                break;
                            case 1:
                                Imsi_armorAddEffectCount[i] = Random.Range(1, playerLevel);
                                break;
                            case 2:
                                Imsi_armorAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 3:
                                Imsi_armorAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 4:
                                Imsi_armorAddEffectCount[i] = Random.Range(1, playerLevel);
                                break;
                            case 5:
                                Imsi_armorAddEffectCount[i] = Random.Range(1, playerLevel);
                                break;
                            case 6:
                                Imsi_armorAddEffectCount[i] = Random.Range(1, (int)(playerLevel * 0.5f));
                                break;
                        }
                    }
                }
                #endregion
                break;
            case 3://신발
                #region 신발
                int rareRank3 = Random.Range(0, 10000);
                int tempNumbers3 = 0;
                if (rareRank3 < 7000)
                {
                    tempNumbers3 = 0;
                    InfoMessage("신발 획득");
                }
                else if (rareRank3 < 9700)
                {
                    tempNumbers3 = 1;
                    InfoMessage("<color=\"#007401\">매직등급 신발 획득</Color>");
                }
                else if (rareRank3 < 9950)
                {
                    tempNumbers3 = 2;
                    InfoMessage("<color=\"#0000ff\">레어등급 신발 획득</Color>");
                }
                else if (rareRank3 < 9998)
                {
                    tempNumbers3 = 3;
                    InfoMessage("<color=\"#8E6D00\">용사급 신발 획득</Color>");
                }
                else
                {
                    tempNumbers3 = 4;
                    InfoMessage("<color=\"#FF00CE\">영웅급 신발 획득</Color>");
                }
                Imsi_shoesName = shoesData[tempNumbers3, 0];
                Imsi_shoesMaxLevel = int.Parse(shoesData[tempNumbers3, 1]);
                Imsi_shoesCurrentLevel = 0;
                // Shoes carry a single base stat, miss, scaled by the level; a value of 2 at level
                // 10 gives 20.
                Imsi_shoesMiss = float.Parse(shoesData[tempNumbers3, 2]) * playerLevel;

                if (tempNumbers3 != 0)
                {
                    for (int i = 0; i < tempNumbers3; i++)
                    {
                        int temp_effectNumber = Random.Range(0, 7);
                        Imsi_shoesAddEffectNumber[i] = temp_effectNumber;
                        switch (temp_effectNumber) // 0,   1,   2,   3,    4,    5,    6
                        {                        //회증,골펑퍼,경펑퍼,공증,방증,치증,Hp
                            case 0:
                                Imsi_shoesAddEffectCount[i] = Random.Range(1, playerLevel);
                                break;
                            case 1:
                                Imsi_shoesAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 2:
                                Imsi_shoesAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 3:
                                Imsi_shoesAddEffectCount[i] = Random.Range(1, playerLevel);
                                break;
                            case 4:
                                Imsi_shoesAddEffectCount[i] = Random.Range(1, playerLevel);
                                break;
                            case 5:
                                Imsi_shoesAddEffectCount[i] = Random.Range(1, (int)(playerLevel * 0.5f));
                                break;
                            case 6:
                                Imsi_shoesAddEffectCount[i] = Random.Range(1, playerLevel * 20);
                                break;
                        }
                    }
                }
                #endregion
                break;
            case 4://반지
                #region 반지
                int rareRank4 = Random.Range(0, 10000);
                int tempNumbers4 = 0;
                if (rareRank4 < 7000)
                {
                    tempNumbers4 = 0;
                    InfoMessage("반지 획득");
                }
                else if (rareRank4 < 9700)
                {
                    tempNumbers4 = 1;
                    InfoMessage("<color=\"#007401\">매직등급 반지 획득</Color>");
                }
                else if (rareRank4 < 9950)
                {
                    tempNumbers4 = 2;
                    InfoMessage("<color=\"#0000ff\">레어등급 반지 획득</Color>");
                }
                else if (rareRank4 < 9998)
                {
                    tempNumbers4 = 3;
                    InfoMessage("<color=\"#8E6D00\">용사급 반지 획득</Color>");
                }
                else
                {
                    tempNumbers4 = 4;
                    InfoMessage("<color=\"#FF00CE\">영웅급 반지 획득</Color>");
                }
                // Rings have no base stats; all of their value comes from the effect rolls below.
                Imsi_ringName = ringData[tempNumbers4, 0];
                Imsi_ringMaxLevel = int.Parse(ringData[tempNumbers4, 1]);
                Imsi_ringCurrentLevel = 0;

                // Rings roll tier plus one effects, so even a tier 0 ring gets one effect and tier
                // 4 fills all five slots.
                for (int i = 0; i < tempNumbers4 + 1; i++)
                {
                    // Effect numbers 0 to 7 match the eight ring cases in StatCalculation; 5 is
                    // the fixed attack speed reduction, and 6 and 7 are the small gold and
                    // experience bonuses.
                    int temp_effectNumber = Random.Range(0, 8);
                    Imsi_ringAddEffectNumber[i] = temp_effectNumber;
                    switch (temp_effectNumber) // 0,   1,   2,   3,    4,    5,    6,  7
                    {                        //공증,방증,회증,치증,hp증,공초감,골펑퍼,경펑퍼
                        case 0:
                            Imsi_ringAddEffectCount[i] = Random.Range(1, playerLevel);
                            break;
                        case 1:
                            Imsi_ringAddEffectCount[i] = Random.Range(1, playerLevel);
                            break;
                        case 2:
                            Imsi_ringAddEffectCount[i] = Random.Range(1, playerLevel);
                            break;
                        case 3:
                            Imsi_ringAddEffectCount[i] = Random.Range(1, (int)(playerLevel * 0.5f));
                            break;
                        case 4:
                            Imsi_ringAddEffectCount[i] = Random.Range(1, playerLevel * 20);
                            break;
                        case 5:
                            Imsi_ringAddEffectCount[i] = 0.1f;
                            break;
                        case 6:
                            Imsi_ringAddEffectCount[i] = Random.Range(1, 3);
                            break;
                        case 7:
                            Imsi_ringAddEffectCount[i] = Random.Range(1, 3);
                            break;
                    }
                }
                #endregion
                break;
            case 5://목걸이
                #region 목걸이
                int rareRank5 = Random.Range(0, 10000);
                int tempNumbers5 = 0;
                if (rareRank5 < 7000)
                {
                    tempNumbers5 = 0;
                    InfoMessage("목걸이 획득");
                }
                else if (rareRank5 < 9700)
                {
                    tempNumbers5 = 1;
                    InfoMessage("<color=\"#007401\">매직등급 목걸이 획득</Color>");
                }
                else if (rareRank5 < 9950)
                {
                    tempNumbers5 = 2;
                    InfoMessage("<color=\"#0000ff\">레어등급 목걸이 획득</Color>");
                }
                else if (rareRank5 < 9998)
                {
                    tempNumbers5 = 3;
                    InfoMessage("<color=\"#8E6D00\">용사급 목걸이 획득</Color>");
                }
                else
                {
                    tempNumbers5 = 4;
                    InfoMessage("<color=\"#FF00CE\">영웅급 목걸이 획득</Color>");
                }
                // The amulet uses the same tier and effect scheme as the ring, stored in the
                // Imsi_amulet fields.
                Imsi_amuletName = amuletData[tempNumbers5, 0];
                Imsi_amuletMaxLevel = int.Parse(amuletData[tempNumbers5, 1]);
                Imsi_amuletCurrentLevel = 0;

                for (int i = 0; i < tempNumbers5 + 1; i++)
                {
                    int temp_effectNumber = Random.Range(0, 8);
                    Imsi_amuletAddEffectNumber[i] = temp_effectNumber;
                    switch (temp_effectNumber) // 0,   1,   2,   3,    4,    5,    6,  7
                    {                        //공증,방증,회증,치증,hp증,공초감,골펑퍼,경펑퍼
                        case 0:
                            Imsi_amuletAddEffectCount[i] = Random.Range(1, playerLevel);
                            break;
                        case 1:
                            Imsi_amuletAddEffectCount[i] = Random.Range(1, playerLevel);
                            break;
                        case 2:
                            Imsi_amuletAddEffectCount[i] = Random.Range(1, playerLevel);
                            break;
                        case 3:
                            Imsi_amuletAddEffectCount[i] = Random.Range(1, (int)(playerLevel * 0.5f));
                            break;
                        case 4:
                            Imsi_amuletAddEffectCount[i] = Random.Range(1, playerLevel * 20);
                            break;
                        case 5:
                            Imsi_amuletAddEffectCount[i] = 0.1f;
                            break;
                        case 6:
                            Imsi_amuletAddEffectCount[i] = Random.Range(1, 3);
                            break;
                        case 7:
                            Imsi_amuletAddEffectCount[i] = Random.Range(1, 3);
                            break;
                    }
                }
                #endregion
                break;
            case 6://부적
                #region 부적
                int rareRank6 = Random.Range(0, 10000);
                int tempNumbers6 = 0;
                if (rareRank6 < 7000)
                {
                    tempNumbers6 = 0;
                    InfoMessage("부적 획득");
                }
                else if (rareRank6 < 9700)
                {
                    tempNumbers6 = 1;
                    InfoMessage("<color=\"#007401\">매직등급 부적 획득</Color>");
                }
                else if (rareRank6 < 9950)
                {
                    tempNumbers6 = 2;
                    InfoMessage("<color=\"#0000ff\">레어등급 부적 획득</Color>");
                }
                else if (rareRank6 < 9998)
                {
                    tempNumbers6 = 3;
                    InfoMessage("<color=\"#8E6D00\">용사급 부적 획득</Color>");
                }
                else
                {
                    tempNumbers6 = 4;
                    InfoMessage("<color=\"#FF00CE\">영웅급 부적 획득</Color>");
                }
                // This case rolls into the ring2 fields with the ring2 table, following the ring
                // scheme of tier plus one effects.
                Imsi_ring2Name = ring2Data[tempNumbers6, 0];
                Imsi_ring2MaxLevel = int.Parse(ring2Data[tempNumbers6, 1]);
                Imsi_ring2CurrentLevel = 0;

                for (int i = 0; i < tempNumbers6 + 1; i++)
                {
                    int temp_effectNumber = Random.Range(0, 8);
                    Imsi_ring2AddEffectNumber[i] = temp_effectNumber;
                    switch (temp_effectNumber) // 0,   1,   2,   3,    4,    5,    6,  7
                    {                        //공증,방증,회증,치증,hp증,공초감,골펑퍼,경펑퍼
                        case 0:
                            Imsi_ring2AddEffectCount[i] = Random.Range(1, playerLevel);
                            break;
                        case 1:
                            Imsi_ring2AddEffectCount[i] = Random.Range(1, playerLevel);
                            break;
                        case 2:
                            Imsi_ring2AddEffectCount[i] = Random.Range(1, playerLevel);
                            break;
                        case 3:
                            Imsi_ring2AddEffectCount[i] = Random.Range(1, (int)(playerLevel * 0.5f));
                            break;
                        case 4:
                            Imsi_ring2AddEffectCount[i] = Random.Range(1, playerLevel * 20);
                            break;
                        case 5:
                            Imsi_ring2AddEffectCount[i] = 0.1f;
                            break;
                        case 6:
                            Imsi_ring2AddEffectCount[i] = Random.Range(1, 3);
                            break;
                        case 7:
                            Imsi_ring2AddEffectCount[i] = Random.Range(1, 3);
                            break;
                    }
                }
                #endregion
                break;
        }
        // Compares the candidate against the inventory slot named by tempList; this is the only
        // place in the roll path where the inventory changes.
        JangbiCompare();

    }

    /// <summary>
    /// Keeps the candidate in the inventory when its score is at least the inventory item's score;
    /// otherwise it is discarded with a message. An empty inventory slot scores 0, so any roll
    /// fills it.
    /// </summary>
    public void JangbiCompare()
    {
        switch (tempList)
        {
            #region 무기
            case 0:
                // The weapon score adds max level and both attack values truncated to integers: 10
                // + 50 + 30 = 90 for the stored item against 10 + 60 + 40 = 110 for a candidate
                // replaces the stored one.
                int tempJangbiRank_Inven0 = Inven_weaponMaxLevel + (int)Inven_weaponAttackMax + (int)Inven_weaponAttackMin;
                int tempJangbiRank_Imsi0 = Imsi_weaponMaxLevel + (int)Imsi_weaponAttackMax + (int)Imsi_weaponAttackMin;
                // Using <= means a tie replaces the stored item with the newer roll.
                if (tempJangbiRank_Inven0 <= tempJangbiRank_Imsi0)
                {
                    Inven_weaponName = Imsi_weaponName;
                    Inven_weaponImageNumber = Imsi_weaponImageNumber;
                    // The inventory sprite is looked up from the row index, so
                    // ImageManager.Instance.Weapon needs at least 30 entries to cover every weapon
                    // row.
                    Inven_weaponImage = ImageManager.Instance.Weapon[Inven_weaponImageNumber];
                    Inven_weaponMaxLevel = Imsi_weaponMaxLevel;
                    Inven_weaponCurrentLevel = Imsi_weaponCurrentLevel;
                    Inven_weaponAttackMin = Imsi_weaponAttackMin;
                    Inven_weaponAttackMax = Imsi_weaponAttackMax;
                    Inven_weaponCritical = Imsi_weaponCritical;
                    Inven_weaponAttackSpeed = Imsi_weaponAttackSpeed;
                    // Copies the effect slots element by element into the existing inventory
                    // arrays, using the candidate's length, so the inventory arrays must be at
                    // least as long as the candidate's.
                    for (int i = 0; i < Imsi_weaponAddEffectNumber.Length; i++)
                    {
                        Inven_weaponAddEffectNumber[i] = Imsi_weaponAddEffectNumber[i];
                        Inven_weaponAddEffectCount[i] = Imsi_weaponAddEffectCount[i];
                    }
                }
                else
                {
                    // The candidate is dropped; its values stay in the Imsi_ fields until the next
                    // Jangbi_Clear.
                    InfoMessage("장비가 별로라 판매처리되었습니다.");
                }
                break;
            #endregion
            case 1:
                #region 방패
                // Shield, armor and shoes scores add max level to their main stat truncated to an
                // integer.
                int tempJangbiRank_Inven1 = Inven_shieldMaxLevel + (int)Inven_shieldDefense;
                int tempJangbiRank_Imsi1 = Imsi_shieldMaxLevel + (int)Imsi_shieldDefense;
                if (tempJangbiRank_Inven1 <= tempJangbiRank_Imsi1)
                {
                    Inven_shieldName = Imsi_shieldName;
                    Inven_shieldMaxLevel = Imsi_shieldMaxLevel;
                    Inven_shieldCurrentLevel = Imsi_shieldCurrentLevel;
                    Inven_shieldDefense = Imsi_shieldDefense;
                    Inven_shieldAttack = Imsi_shieldAttack;
                    for (int i = 0; i < Imsi_shieldAddEffectNumber.Length; i++)
                    {
                        Inven_shieldAddEffectNumber[i] = Imsi_shieldAddEffectNumber[i];
                        Inven_shieldAddEffectCount[i] = Imsi_shieldAddEffectCount[i];
                    }
                }
                else
                {
                    InfoMessage("장비가 별로라 판매처리되었습니다.");
                }
                break;
            #endregion
            case 2:
                #region 갑옷
                int tempJangbiRank_Inven2 = Inven_armorMaxLevel + (int)Inven_armorDefense;
                int tempJangbiRank_Imsi2 = Imsi_armorMaxLevel + (int)Imsi_armorDefense;
                if (tempJangbiRank_Inven2 <= tempJangbiRank_Imsi2)
                {
                    Inven_armorName = Imsi_armorName;
                    Inven_armorMaxLevel = Imsi_armorMaxLevel;
                    Inven_armorCurrentLevel = Imsi_armorCurrentLevel;
                    Inven_armorDefense = Imsi_armorDefense;
                    Inven_armorHp = Imsi_armorHp;
                    for (int i = 0; i < Imsi_armorAddEffectNumber.Length; i++)
                    {
                        Inven_armorAddEffectNumber[i] = Imsi_armorAddEffectNumber[i];
                        Inven_armorAddEffectCount[i] = Imsi_armorAddEffectCount[i];
                    }
                }
                else
                {
                    InfoMessage("장비가 별로라 판매처리되었습니다.");
                }
                break;
            #endregion
            case 3:
                #region 신발
                int tempJangbiRank_Inven3 = Inven_shoesMaxLevel + (int)Inven_shoesMiss;
                int tempJangbiRank_Imsi3 = Imsi_shoesMaxLevel + (int)Imsi_shoesMiss;
                if (tempJangbiRank_Inven3 <= tempJangbiRank_Imsi3)
                {
                    Inven_shoesName = Imsi_shoesName;
                    Inven_shoesMaxLevel = Imsi_shoesMaxLevel;
                    Inven_shoesCurrentLevel = Imsi_shoesCurrentLevel;
                    Inven_shoesMiss = Imsi_shoesMiss;
                    for (int i = 0; i < Imsi_shoesAddEffectNumber.Length; i++)
                    {
                        Inven_shoesAddEffectNumber[i] = Imsi_shoesAddEffectNumber[i];
                        Inven_shoesAddEffectCount[i] = Imsi_shoesAddEffectCount[i];
                    }
                }
                else
                {
                    InfoMessage("장비가 별로라 판매처리되었습니다.");
                }
                break;
            #endregion
            case 4:
                #region 반지
                // Ring, amulet and ring2 scores use only the max level, so their rolled effects
                // never decide whether a candidate is kept.
                int tempJangbiRank_Inven4 = Inven_ringMaxLevel;
                int tempJangbiRank_Imsi4 = Imsi_ringMaxLevel;
                if (tempJangbiRank_Inven4 <= tempJangbiRank_Imsi4)
                {
                    Inven_ringName = Imsi_ringName;
                    Inven_ringMaxLevel = Imsi_ringMaxLevel;
                    Inven_ringCurrentLevel = Imsi_ringCurrentLevel;
                    Inven_ringAttack = Imsi_ringAttack;
                    Inven_ringDefense = Imsi_ringDefense;
                    Inven_ringMiss = Imsi_ringMiss;
                    Inven_ringCritical = Imsi_ringCritical;
                    Inven_ringHp = Imsi_ringHp;
                    Inven_ringAttackSpeed = Imsi_ringAttackSpeed;
                    for (int i = 0; i < Imsi_ringAddEffectNumber.Length; i++)
                    {
                        Inven_ringAddEffectNumber[i] = Imsi_ringAddEffectNumber[i];
                        Inven_ringAddEffectCount[i] = Imsi_ringAddEffectCount[i];
                    }
                }
                else
                {
                    InfoMessage("장비가 별로라 판매처리되었습니다.");
                }
                break;
            #endregion
            case 5:
                #region 목걸이
                int tempJangbiRank_Inven5 = Inven_amuletMaxLevel;
                int tempJangbiRank_Imsi5 = Imsi_amuletMaxLevel;
                if (tempJangbiRank_Inven5 <= tempJangbiRank_Imsi5)
                {
                    Inven_amuletName = Imsi_amuletName;
                    Inven_amuletMaxLevel = Imsi_amuletMaxLevel;
                    Inven_amuletCurrentLevel = Imsi_amuletCurrentLevel;
                    Inven_amuletAttack = Imsi_amuletAttack;
                    Inven_amuletDefense = Imsi_amuletDefense;
                    Inven_amuletMiss = Imsi_amuletMiss;
                    Inven_amuletCritical = Imsi_amuletCritical;
                    Inven_amuletHp = Imsi_amuletHp;
                    Inven_amuletAttackSpeed = Imsi_amuletAttackSpeed;
                    for (int i = 0; i < Imsi_amuletAddEffectNumber.Length; i++)
                    {
                        Inven_amuletAddEffectNumber[i] = Imsi_amuletAddEffectNumber[i];
                        Inven_amuletAddEffectCount[i] = Imsi_amuletAddEffectCount[i];
                    }
                }
                else
                {
                    InfoMessage("장비가 별로라 판매처리되었습니다.");
                }
                break;
            #endregion
            case 6:
                #region 부적
                int tempJangbiRank_Inven6 = Inven_ring2MaxLevel;
                int tempJangbiRank_Imsi6 = Imsi_ring2MaxLevel;
                if (tempJangbiRank_Inven6 <= tempJangbiRank_Imsi6)
                {
                    Inven_ring2Name = Imsi_ring2Name;
                    Inven_ring2MaxLevel = Imsi_ring2MaxLevel;
                    Inven_ring2CurrentLevel = Imsi_ring2CurrentLevel;
                    Inven_ring2Attack = Imsi_ring2Attack;
                    Inven_ring2Defense = Imsi_ring2Defense;
                    Inven_ring2Miss = Imsi_ring2Miss;
                    Inven_ring2Critical = Imsi_ring2Critical;
                    Inven_ring2Hp = Imsi_ring2Hp;
                    Inven_ring2AttackSpeed = Imsi_ring2AttackSpeed;
                    for (int i = 0; i < Imsi_ring2AddEffectNumber.Length; i++)
                    {
                        Inven_ring2AddEffectNumber[i] = Imsi_ring2AddEffectNumber[i];
                        Inven_ring2AddEffectCount[i] = Imsi_ring2AddEffectCount[i];
                    }
                }
                else
                {
                    InfoMessage("장비가 별로라 판매처리되었습니다.");
                }
                break;
                #endregion
        }

    }


    /// <summary>
    /// Moves the inventory item in the slot named by Jangbi_Change_number into the equipped slot,
    /// overwriting the equipped item rather than swapping it back, then recalculates stats and
    /// closes the popup. An empty inventory slot changes no gear, but the sound, recalculation and
    /// popup close still happen.
    /// </summary>
    public void Jangbi_Change()
    {
        SoundManager.Instance.PlaySound("metalClick");

        // Case numbers map 0 weapon, 1 shield, 2 armor, 3 shoes, 4 amulet, 5 ring and 6 ring2.
        switch (Jangbi_Change_number)
        {
            case 0:
                #region 무기
                // An empty inventory name means nothing is stored in that slot, so the equipped
                // weapon is left as it is.
                if (Inven_weaponName != string.Empty)
                {
                    weaponName = Inven_weaponName;
                    weaponImageNumber = Inven_weaponImageNumber;
                    weaponImage = ImageManager.Instance.Weapon[weaponImageNumber];
                    weaponMaxLevel = Inven_weaponMaxLevel;
                    weaponCurrentLevel = Inven_weaponCurrentLevel;
                    weaponAttackMin = Inven_weaponAttackMin;
                    weaponAttackMax = Inven_weaponAttackMax;
                    weaponCritical = Inven_weaponCritical;
                    weaponAttackSpeed = Inven_weaponAttackSpeed;
                    // Effects are copied into the existing equipped arrays, so each equipped array
                    // must be at least as long as the inventory array it is filled from.
                    for (int i = 0; i < Inven_weaponAddEffectNumber.Length; i++)
                    {
                        weaponAddEffectNumber[i] = Inven_weaponAddEffectNumber[i];
                        weaponAddEffectCount[i] = Inven_weaponAddEffectCount[i];
                    }

                    // Clearing the inventory slot after copying leaves the item in one place only;
                    // the equipped slot now holds it.
                    Inven_weaponName = string.Empty;
                    Inven_weaponMaxLevel = 0;
                    Inven_weaponCurrentLevel = 0;
                    Inven_weaponAttackMin = 0;
                    Inven_weaponAttackMax = 0;
                    Inven_weaponCritical = 0;
                    Inven_weaponAttackSpeed = 0;
                    Inven_weaponAddEffectNumber = new int[4];
                    Inven_weaponAddEffectCount = new float[4];
                    // Only a weapon change notifies the player object. GetComponent returns null
                    // when PlayerMoveNew is absent, and the call would then throw before
                    // StatCalculation runs.
                    player.GetComponent<PlayerMoveNew>().weaponChange();
                }
                #endregion
                break;
            case 1:
                #region 방패
                if (Inven_shieldName != string.Empty)
                {
                    shieldName = Inven_shieldName;
                    shieldMaxLevel = Inven_shieldMaxLevel;
                    shieldCurrentLevel = Inven_shieldCurrentLevel;
                    shieldDefense = Inven_shieldDefense;
                    shieldAttack = Inven_shieldAttack;

                    for (int i = 0; i < Inven_shieldAddEffectNumber.Length; i++)
                    {
                        shieldAddEffectNumber[i] = Inven_shieldAddEffectNumber[i];
                        shieldAddEffectCount[i] = Inven_shieldAddEffectCount[i];
                    }
                    Inven_shieldName = string.Empty;
                    Inven_shieldMaxLevel = 0;
                    Inven_shieldCurrentLevel = 0;
                    Inven_shieldDefense = 0;
                    Inven_shieldAttack = 0;
                    Inven_shieldAddEffectNumber = new int[4];
                    Inven_shieldAddEffectCount = new float[4];
                }
                #endregion
                break;
            case 2:
                #region 갑옷
                if (Inven_armorName != string.Empty)
                {
                    armorName = Inven_armorName;
                    armorMaxLevel = Inven_armorMaxLevel;
                    armorCurrentLevel = Inven_armorCurrentLevel;
                    armorDefense = Inven_armorDefense;
                    armorHp = Inven_armorHp;
                    for (int i = 0; i < Inven_armorAddEffectNumber.Length; i++)
                    {
                        armorAddEffectNumber[i] = Inven_armorAddEffectNumber[i];
                        armorAddEffectCount[i] = Inven_armorAddEffectCount[i];
                    }

                    Inven_armorName = string.Empty;
                    Inven_armorMaxLevel = 0;
                    Inven_armorCurrentLevel = 0;
                    Inven_armorDefense = 0;
                    Inven_armorHp = 0;
                    Inven_armorAddEffectNumber = new int[4];
                    Inven_armorAddEffectCount = new float[4];
                }
                #endregion
                break;
            case 3:
                #region 신발
                if (Inven_shoesName != string.Empty)
                {
                    shoesName = Inven_shoesName;
                    shoesMaxLevel = Inven_shoesMaxLevel;
                    shoesCurrentLevel = Inven_shoesCurrentLevel;
                    shoesMiss = Inven_shoesMiss;
                    for (int i = 0; i < Inven_shoesAddEffectNumber.Length; i++)
                    {
                        shoesAddEffectNumber[i] = Inven_shoesAddEffectNumber[i];
                        shoesAddEffectCount[i] = Inven_shoesAddEffectCount[i];
                    }

                    Inven_shoesName = string.Empty;
                    Inven_shoesMaxLevel = 0;
                    Inven_shoesCurrentLevel = 0;
                    Inven_shoesMiss = 0;
                    Inven_shoesAddEffectNumber = new int[4];
                    Inven_shoesAddEffectCount = new float[4];
                }
                #endregion
                break;
            // Case 4 equips the amulet; Jangbi_random uses 4 for the ring, so the two numberings
            // differ here.
            case 4:
                #region 목걸이
                if (Inven_amuletName != string.Empty)

                {
                    amuletName = Inven_amuletName;
                    amuletMaxLevel = Inven_amuletMaxLevel;
                    amuletCurrentLevel = Inven_amuletCurrentLevel;
                    amuletAttack = Inven_amuletAttack;
                    amuletDefense = Inven_amuletDefense;
                    amuletMiss = Inven_amuletMiss;
                    amuletCritical = Inven_amuletCritical;
                    amuletHp = Inven_amuletHp;
                    amuletAttackSpeed = Inven_amuletAttackSpeed;
                    for (int i = 0; i < Inven_amuletAddEffectNumber.Length; i++)
                    {
                        amuletAddEffectNumber[i] = Inven_amuletAddEffectNumber[i];
                        amuletAddEffectCount[i] = Inven_amuletAddEffectCount[i];
                    }

                    Inven_amuletName = string.Empty;
                    Inven_amuletMaxLevel = 0;
                    Inven_amuletCurrentLevel = 0;
                    Inven_amuletAttack = 0;
                    Inven_amuletDefense = 0;
                    Inven_amuletMiss = 0;
                    Inven_amuletCritical = 0;
                    Inven_amuletHp = 0;
                    Inven_amuletAttackSpeed = 0;
                    Inven_amuletAddEffectNumber = new int[5];
                    Inven_amuletAddEffectCount = new float[5];
                }
                #endregion
                break;
            // Case 5 equips the inventory ring into the ring1 fields.
            case 5:
                #region 반지
                if (Inven_ringName != string.Empty)

                {
                    ring1Name = Inven_ringName;
                    ring1MaxLevel = Inven_ringMaxLevel;
                    ring1CurrentLevel = Inven_ringCurrentLevel;
                    ring1Attack = Inven_ringAttack;
                    ring1Defense = Inven_ringDefense;
                    ring1Miss = Inven_ringMiss;
                    ring1Critical = Inven_ringCritical;
                    ring1Hp = Inven_ringHp;
                    ring1AttackSpeed = Inven_ringAttackSpeed;
                    for (int i = 0; i < Inven_ringAddEffectNumber.Length; i++)
                    {
                        ring1AddEffectNumber[i] = Inven_ringAddEffectNumber[i];
                        ring1AddEffectCount[i] = Inven_ringAddEffectCount[i];
                    }

                    Inven_ringName = string.Empty;
                    Inven_ringMaxLevel = 0;
                    Inven_ringCurrentLevel = 0;
                    Inven_ringAttack = 0;
                    Inven_ringDefense = 0;
                    Inven_ringMiss = 0;
                    Inven_ringCritical = 0;
                    Inven_ringHp = 0;
                    Inven_ringAttackSpeed = 0;
                    Inven_ringAddEffectNumber = new int[5];
                    Inven_ringAddEffectCount = new float[5];
                }
                #endregion
                break;
            case 6:
                #region 부적
                if (Inven_ring2Name != string.Empty)
                {
                    ring2Name = Inven_ring2Name;
                    ring2MaxLevel = Inven_ring2MaxLevel;
                    ring2CurrentLevel = Inven_ring2CurrentLevel;
                    ring2Attack = Inven_ring2Attack;
                    ring2Defense = Inven_ring2Defense;
                    ring2Miss = Inven_ring2Miss;
                    ring2Critical = Inven_ring2Critical;
                    ring2Hp = Inven_ring2Hp;
                    ring2AttackSpeed = Inven_ring2AttackSpeed;
                    for (int i = 0; i < Inven_ring2AddEffectNumber.Length; i++)
                    {
                        ring2AddEffectNumber[i] = Inven_ring2AddEffectNumber[i];
                        ring2AddEffectCount[i] = Inven_ring2AddEffectCount[i];
                    }

                    Inven_ring2Name = string.Empty;
                    Inven_ring2MaxLevel = 0;
                    Inven_ring2CurrentLevel = 0;
                    Inven_ring2Attack = 0;
                    Inven_ring2Defense = 0;
                    Inven_ring2Miss = 0;
                    Inven_ring2Critical = 0;
                    Inven_ring2Hp = 0;
                    Inven_ring2AttackSpeed = 0;
                    Inven_ring2AddEffectNumber = new int[5];
                    Inven_ring2AddEffectCount = new float[5];
                }
                #endregion
                break;
        }
        // Recalculation picks up the new equipped values and their effect slots before the popup
        // closes.
        StatCalculation();
        // Hides the popup whether or not an item was moved.
        JangbiChangePopUp.SetActive(false);

    }

    /// <summary>
    /// Discards the inventory item in the slot named by Jangbi_Change_number, using the same
    /// numbering as Jangbi_Change; equipped gear is not touched.
    /// </summary>
    public void Inven_Jangbi_Delete()
    {
        SoundManager.Instance.PlaySound("button");

        switch (Jangbi_Change_number)
        {
            case 0:
                #region 무기
                // An empty slot is left alone; a filled one is reset to the same empty state the
                // clearing methods produce.
                if (Inven_weaponName != string.Empty)
                {

                    Inven_weaponName = string.Empty;
                    Inven_weaponMaxLevel = 0;
                    Inven_weaponCurrentLevel = 0;
                    Inven_weaponAttackMin = 0;
                    Inven_weaponAttackMax = 0;
                    Inven_weaponCritical = 0;
                    Inven_weaponAttackSpeed = 0;
                    Inven_weaponAddEffectNumber = new int[4];
                    Inven_weaponAddEffectCount = new float[4];
                }
                #endregion
                break;
            case 1:
                #region 방패
                if (Inven_shieldName != string.Empty)
                {

                    Inven_shieldName = string.Empty;
                    Inven_shieldMaxLevel = 0;
                    Inven_shieldCurrentLevel = 0;
                    Inven_shieldDefense = 0;
                    Inven_shieldAttack = 0;
                    Inven_shieldAddEffectNumber = new int[4];
                    Inven_shieldAddEffectCount = new float[4];
                }
                #endregion
                break;
            case 2:
                #region 갑옷
                if (Inven_armorName != string.Empty)
                {

                    Inven_armorName = string.Empty;
                    Inven_armorMaxLevel = 0;
                    Inven_armorCurrentLevel = 0;
                    Inven_armorDefense = 0;
                    Inven_armorHp = 0;
                    Inven_armorAddEffectNumber = new int[4];
                    Inven_armorAddEffectCount = new float[4];
                }
                #endregion
                break;
            case 3:
                #region 신발
                if (Inven_shoesName != string.Empty)
                {

                    Inven_shoesName = string.Empty;
                    Inven_shoesMaxLevel = 0;
                    Inven_shoesCurrentLevel = 0;
                    Inven_shoesMiss = 0;
                    Inven_shoesAddEffectNumber = new int[4];
                    Inven_shoesAddEffectCount = new float[4];
                }
                #endregion
                break;
            case 4:
                #region 목걸이
                if (Inven_amuletName != string.Empty)
                {

                    Inven_amuletName = string.Empty;
                    Inven_amuletMaxLevel = 0;
                    Inven_amuletCurrentLevel = 0;
                    Inven_amuletAttack = 0;
                    Inven_amuletDefense = 0;
                    Inven_amuletMiss = 0;
                    Inven_amuletCritical = 0;
                    Inven_amuletHp = 0;
                    Inven_amuletAttackSpeed = 0;
                    Inven_amuletAddEffectNumber = new int[5];
                    Inven_amuletAddEffectCount = new float[5];
                }
                #endregion
                break;
            case 5:
                #region 반지
                if (Inven_ringName != string.Empty)
                {

                    Inven_ringName = string.Empty;
                    Inven_ringMaxLevel = 0;
                    Inven_ringCurrentLevel = 0;
                    Inven_ringAttack = 0;
                    Inven_ringDefense = 0;
                    Inven_ringMiss = 0;
                    Inven_ringCritical = 0;
                    Inven_ringHp = 0;
                    Inven_ringAttackSpeed = 0;
                    Inven_ringAddEffectNumber = new int[5];
                    Inven_ringAddEffectCount = new float[5];
                }
                #endregion
                break;
            case 6:
                #region 부적
                if (Inven_ring2Name != string.Empty)
                {

                    Inven_ring2Name = string.Empty;
                    Inven_ring2MaxLevel = 0;
                    Inven_ring2CurrentLevel = 0;
                    Inven_ring2Attack = 0;
                    Inven_ring2Defense = 0;
                    Inven_ring2Miss = 0;
                    Inven_ring2Critical = 0;
                    Inven_ring2Hp = 0;
                    Inven_ring2AttackSpeed = 0;
                    Inven_ring2AddEffectNumber = new int[5];
                    Inven_ring2AddEffectCount = new float[5];
                }
                #endregion
                break;
        }
        // Equipped values did not change here, so this recalculation gives the same result as
        // before the deletion.
        StatCalculation();
    }



    /// <summary>
    /// Adds one random stat point, refreshes the experience cap, recalculates and heals to full. It
    /// never changes playerLevel itself, so code that raises the level must do so and then call
    /// this method.
    /// </summary>
    public void PlayerLevelUP()
    {
        // The cap comes from row playerLevel - 1, so playerLevel must be between 1 and 200; level
        // 1 reads row 0.
        exp_Max = playerLevelData[playerLevel - 1, 1];
        // Integer bounds give 0 to 4, so each of the five stats has a one in five chance per call.
        int randomStat = Random.Range(0, 5);

        switch (randomStat)
        {
            case 0:
                playerAttack += 1;
                break;
            case 1:
                playerDefense += 1;
                break;
            case 2:
                playerMiss += 1;
                break;
            case 3:
                playerCritical_per += 1;
                break;
            case 4:
                // The HP case adds 10 to 20 at once, while the other four stats gain exactly 1.
                playerMax_hp += Random.Range(10, 21);
                break;
        }
        // Both are reset to their fixed starting values on every level-up.
        playerAttackSpeed = 0;
        playerMoveSpeed = 1;
        StatCalculation();
        // Heals to the max_hp just recalculated, which includes equipment and potion HP unless
        // ModeNumber excludes them.
        playerCurrent_hp = max_hp;

        // The record and the leaderboard are updated only when the current level beats the best
        // level seen so far.
        if (Instance.playerBestLevel < Instance.playerLevel)
        {

            instance.playerBestLevel = instance.playerLevel;
            // Builds the record text from the generation number, a fixed label, "Lv" plus the
            // level and the hero name; the "n0" format adds digit grouping for the current
            // culture.
            instance.bestLevelHero = Instance.playerGuildNumber.ToString("n0") + "대 용사 Lv" + Instance.playerLevel.ToString("n0") + " " + Instance.playerName;
            // Submits the new best level to the leaderboard with the ID "leaderboard" through the
            // game service singleton.
            Singleton<UM_GameServiceManager>.Instance.SubmitScore("leaderboard", Instance.playerBestLevel);
        }


    }

    /// <summary>
    /// Rebuilds every combined stat from scratch: first the equipment totals from base stats and
    /// effect slots, then the final values from the player's base, equipment and potion parts,
    /// choosing which parts count from ModeNumber. It reads only current fields, so calling it
    /// twice gives the same result.
    /// </summary>
    public void StatCalculation()
    {

        // Each item's stats grow with the square of its upgrade level: the multiplier is level ×
        // level × 0.01 + 1, so level 5 gives 1.25 and level 10 doubles the value.
        JangbiAttackMin = weaponAttackMin * (weaponCurrentLevel * weaponCurrentLevel * 0.01f + 1) + shieldAttack * (shieldCurrentLevel * shieldCurrentLevel * 0.01f + 1);
        JangbiAttackMax = weaponAttackMax * (weaponCurrentLevel * weaponCurrentLevel * 0.01f + 1) + shieldAttack * (shieldCurrentLevel * shieldCurrentLevel * 0.01f + 1);
        // Shield and armor defense are added together, each scaled by its own upgrade level.
        JangbiDefense = shieldDefense * (shieldCurrentLevel * shieldCurrentLevel * 0.01f + 1) + armorDefense * (armorCurrentLevel * armorCurrentLevel * 0.01f + 1);
        JangbiMiss = shoesMiss * (shoesCurrentLevel * shoesCurrentLevel * 0.01f + 1);
        JangbiCritical_per = weaponCritical * (weaponCurrentLevel * weaponCurrentLevel * 0.01f + 1);
        // Attack speed starts from the weapon's value without scaling; reducing effects are
        // subtracted below.
        JangbiAttackSpeed = weaponAttackSpeed;
        JangbiHp = armorHp * (armorCurrentLevel * armorCurrentLevel * 0.01f + 1);
        // Reset before the effect loops so gold and experience bonuses are summed afresh on each
        // call.
        goldUp = 0;
        expUp = 0;

        // Each slot's effect number selects which total its count feeds; numbers with no matching
        // case are ignored.
        for (int i = 0; i < Instance.weaponAddEffectNumber.Length; i++)
        {
            // Unused slots have number 0 and count 0; skipping zero counts keeps them from being
            // read as effect 0.
            if (Instance.weaponAddEffectCount[i] != 0)
            {
                switch (Instance.weaponAddEffectNumber[i])
                {
                    // Weapon effect 0 raises only the maximum attack, while shield, armor, shoes
                    // and ring attack effects raise both minimum and maximum.
                    case 0:
                        JangbiAttackMax += weaponAddEffectCount[i] * (weaponCurrentLevel * weaponCurrentLevel * 0.01f + 1);
                        break;
                    case 1:
                        JangbiAttackMin += weaponAddEffectCount[i] * (weaponCurrentLevel * weaponCurrentLevel * 0.01f + 1);
                        // Raising the minimum could push it above the maximum, so it is clamped to
                        // keep minimum ≤ maximum.
                        if (JangbiAttackMin > JangbiAttackMax)
                        {
                            JangbiAttackMin = JangbiAttackMax;
                        }
                        break;
                    case 2:
                        JangbiCritical_per += weaponAddEffectCount[i] * (weaponCurrentLevel * weaponCurrentLevel * 0.01f + 1);
                        break;
                    case 3:
                        // Reducing effects are flat 0.1 values and are not scaled by upgrade
                        // level.
                        JangbiAttackSpeed -= weaponAddEffectCount[i];
                        break;
                    case 4:
                        // Gold and experience bonuses are added flat, without the upgrade
                        // multiplier.
                        goldUp += weaponAddEffectCount[i];
                        break;
                    case 5:
                        expUp += weaponAddEffectCount[i];
                        break;
                    case 6:
                        JangbiDefense += weaponAddEffectCount[i] * (weaponCurrentLevel * weaponCurrentLevel * 0.01f + 1);
                        break;
                    case 7:
                        JangbiMiss += weaponAddEffectCount[i] * (weaponCurrentLevel * weaponCurrentLevel * 0.01f + 1);
                        break;
                    case 8:
                        JangbiHp += weaponAddEffectCount[i] * (weaponCurrentLevel * weaponCurrentLevel * 0.01f + 1);
                        break;
                }
            }
        }

        // Shield effects: 0 attack, 1 defense, 2 gold, 3 experience, 4 miss, 5 critical, 6 HP,
        // each scaled by the shield's upgrade level except gold and experience.
        for (int i = 0; i < Instance.shieldAddEffectNumber.Length; i++)
        {
            if (Instance.shieldAddEffectCount[i] != 0)
            {
                switch (Instance.shieldAddEffectNumber[i])
                {
                    // Shield attack effects add the same amount to both minimum and maximum, so
                    // the gap between them is unchanged.
                    case 0:
                        JangbiAttackMax += shieldAddEffectCount[i] * (shieldCurrentLevel * shieldCurrentLevel * 0.01f + 1);
                        JangbiAttackMin += shieldAddEffectCount[i] * (shieldCurrentLevel * shieldCurrentLevel * 0.01f + 1);
                        break;
                    case 1:
                        JangbiDefense += shieldAddEffectCount[i] * (shieldCurrentLevel * shieldCurrentLevel * 0.01f + 1);
                        break;
                    case 2:
                        goldUp += shieldAddEffectCount[i];
                        break;
                    case 3:
                        expUp += shieldAddEffectCount[i];
                        break;
                    case 4:
                        JangbiMiss += shieldAddEffectCount[i] * (shieldCurrentLevel * shieldCurrentLevel * 0.01f + 1);
                        break;
                    case 5:
                        JangbiCritical_per += shieldAddEffectCount[i] * (shieldCurrentLevel * shieldCurrentLevel * 0.01f + 1);
                        break;
                    case 6:
                        JangbiHp += shieldAddEffectCount[i] * (shieldCurrentLevel * shieldCurrentLevel * 0.01f + 1);
                        break;
                }
            }
        }


        // Armor effects: 0 HP, 1 defense, 2 gold, 3 experience, 4 attack, 5 miss, 6 critical,
        // matching the order used when armor is rolled.
        for (int i = 0; i < Instance.armorAddEffectNumber.Length; i++)
        {
            if (Instance.armorAddEffectCount[i] != 0)
            {
                switch (Instance.armorAddEffectNumber[i])
                {
                    case 0:
                        JangbiHp += armorAddEffectCount[i] * (armorCurrentLevel * armorCurrentLevel * 0.01f + 1);
                        break;
                    case 1:
                        JangbiDefense += armorAddEffectCount[i] * (armorCurrentLevel * armorCurrentLevel * 0.01f + 1);
                        break;
                    case 2:
                        goldUp += armorAddEffectCount[i];
                        break;
                    case 3:
                        expUp += armorAddEffectCount[i];
                        break;
                    case 4:
                        JangbiAttackMax += armorAddEffectCount[i] * (armorCurrentLevel * armorCurrentLevel * 0.01f + 1);
                        JangbiAttackMin += armorAddEffectCount[i] * (armorCurrentLevel * armorCurrentLevel * 0.01f + 1);
                        break;
                    case 5:
                        JangbiMiss += armorAddEffectCount[i] * (armorCurrentLevel * armorCurrentLevel * 0.01f + 1);
                        break;
                    case 6:
                        JangbiCritical_per += armorAddEffectCount[i] * (armorCurrentLevel * armorCurrentLevel * 0.01f + 1);
                        break;
                }
            }
        }

        // Shoes effects: 0 miss, 1 gold, 2 experience, 3 attack, 4 defense, 5 critical, 6 HP.
        for (int i = 0; i < Instance.shoesAddEffectNumber.Length; i++)
        {
            if (Instance.shoesAddEffectCount[i] != 0)
            {
                switch (Instance.shoesAddEffectNumber[i])
                {
                    case 0:
                        JangbiMiss += shoesAddEffectCount[i] * (shoesCurrentLevel * shoesCurrentLevel * 0.01f + 1);
                        break;
                    case 1:
                        goldUp += shoesAddEffectCount[i];
                        break;
                    case 2:
                        expUp += shoesAddEffectCount[i];
                        break;
                    case 3:
                        JangbiAttackMax += shoesAddEffectCount[i] * (shoesCurrentLevel * shoesCurrentLevel * 0.01f + 1);
                        JangbiAttackMin += shoesAddEffectCount[i] * (shoesCurrentLevel * shoesCurrentLevel * 0.01f + 1);
                        break;
                    case 4:
                        JangbiDefense += shoesAddEffectCount[i] * (shoesCurrentLevel * shoesCurrentLevel * 0.01f + 1);
                        break;
                    case 5:
                        JangbiCritical_per += shoesAddEffectCount[i] * (shoesCurrentLevel * shoesCurrentLevel * 0.01f + 1);
                        break;
                    case 6:
                        JangbiHp += shoesAddEffectCount[i] * (shoesCurrentLevel * shoesCurrentLevel * 0.01f + 1);
                        break;
                }
            }
        }

        // Amulet, ring1 and ring2 share one effect scheme: 0 attack, 1 defense, 2 miss, 3
        // critical, 4 HP, 5 attack speed reduction, 6 gold, 7 experience.
        for (int i = 0; i < Instance.amuletAddEffectNumber.Length; i++)
        {
            if (Instance.amuletAddEffectCount[i] != 0)
            {
                switch (Instance.amuletAddEffectNumber[i])
                {
                    case 0:
                        JangbiAttackMax += amuletAddEffectCount[i] * (amuletCurrentLevel * amuletCurrentLevel * 0.01f + 1);
                        JangbiAttackMin += amuletAddEffectCount[i] * (amuletCurrentLevel * amuletCurrentLevel * 0.01f + 1);
                        break;
                    case 1:
                        JangbiDefense += amuletAddEffectCount[i] * (amuletCurrentLevel * amuletCurrentLevel * 0.01f + 1);
                        break;
                    case 2:
                        JangbiMiss += amuletAddEffectCount[i] * (amuletCurrentLevel * amuletCurrentLevel * 0.01f + 1);
                        break;
                    case 3:
                        JangbiCritical_per += amuletAddEffectCount[i] * (amuletCurrentLevel * amuletCurrentLevel * 0.01f + 1);
                        break;
                    case 4:
                        JangbiHp += amuletAddEffectCount[i] * (amuletCurrentLevel * amuletCurrentLevel * 0.01f + 1);
                        break;
                    case 5:
                        JangbiAttackSpeed -= amuletAddEffectCount[i];
                        break;
                    case 6:
                        goldUp += amuletAddEffectCount[i];
                        break;
                    case 7:
                        expUp += amuletAddEffectCount[i];
                        break;
                }
            }
        }

        // The equipped ring uses the ring1 fields that Jangbi_Change fills from the inventory
        // ring.
        for (int i = 0; i < Instance.ring1AddEffectNumber.Length; i++)
        {
            if (Instance.ring1AddEffectCount[i] != 0)
            {
                switch (Instance.ring1AddEffectNumber[i])
                {
                    case 0:
                        JangbiAttackMax += ring1AddEffectCount[i] * (ring1CurrentLevel * ring1CurrentLevel * 0.01f + 1);
                        JangbiAttackMin += ring1AddEffectCount[i] * (ring1CurrentLevel * ring1CurrentLevel * 0.01f + 1);
                        break;
                    case 1:
                        JangbiDefense += ring1AddEffectCount[i] * (ring1CurrentLevel * ring1CurrentLevel * 0.01f + 1);
                        break;
                    case 2:
                        JangbiMiss += ring1AddEffectCount[i] * (ring1CurrentLevel * ring1CurrentLevel * 0.01f + 1);
                        break;
                    case 3:
                        JangbiCritical_per += ring1AddEffectCount[i] * (ring1CurrentLevel * ring1CurrentLevel * 0.01f + 1);
                        break;
                    case 4:
                        JangbiHp += ring1AddEffectCount[i] * (ring1CurrentLevel * ring1CurrentLevel * 0.01f + 1);
                        break;
                    case 5:
                        JangbiAttackSpeed -= ring1AddEffectCount[i];
                        break;
                    case 6:
                        goldUp += ring1AddEffectCount[i];
                        break;
                    case 7:
                        expUp += ring1AddEffectCount[i];
                        break;
                }
            }
        }

        // Ring2 effects complete the totals; their flat stat fields are not read in this method.
        for (int i = 0; i < Instance.ring2AddEffectNumber.Length; i++)
        {
            if (Instance.ring2AddEffectCount[i] != 0)
            {
                switch (Instance.ring2AddEffectNumber[i])
                {
                    case 0:
                        JangbiAttackMax += ring2AddEffectCount[i] * (ring2CurrentLevel * ring2CurrentLevel * 0.01f + 1);
                        JangbiAttackMin += ring2AddEffectCount[i] * (ring2CurrentLevel * ring2CurrentLevel * 0.01f + 1);
                        break;
                    case 1:
                        JangbiDefense += ring2AddEffectCount[i] * (ring2CurrentLevel * ring2CurrentLevel * 0.01f + 1);
                        break;
                    case 2:
                        JangbiMiss += ring2AddEffectCount[i] * (ring2CurrentLevel * ring2CurrentLevel * 0.01f + 1);
                        break;
                    case 3:
                        JangbiCritical_per += ring2AddEffectCount[i] * (ring2CurrentLevel * ring2CurrentLevel * 0.01f + 1);
                        break;
                    case 4:
                        JangbiHp += ring2AddEffectCount[i] * (ring2CurrentLevel * ring2CurrentLevel * 0.01f + 1);
                        break;
                    case 5:
                        JangbiAttackSpeed -= ring2AddEffectCount[i];
                        break;
                    case 6:
                        goldUp += ring2AddEffectCount[i];
                        break;
                    case 7:
                        expUp += ring2AddEffectCount[i];
                        break;
                }
            }
        }

        // Default combination adds base, equipment and potion parts: base attack 5, equipment 30
        // to 50 and potion 10 give 45 to 65.
        attackMin = playerAttack + JangbiAttackMin + PortionAttack;
        attackMax = playerAttack + JangbiAttackMax + PortionAttack;
        defense = playerDefense + JangbiDefense + PortionDefense;
        miss = playerMiss + JangbiMiss + PortionMiss;
        critical_per = playerCritical_per + JangbiCritical_per + PortionCritical_per;
        max_hp = playerMax_hp + JangbiHp + PortionHp;
        attackSpeed = playerAttackSpeed + JangbiAttackSpeed + PortionAttackSpeed;
        // Attack speed is never allowed below 0.5, however many reducing effects stack.
        if (attackSpeed <= 0.5f)
        {
            attackSpeed = 0.5f;
        }
        moveSpeed = playerMoveSpeed;
        // Mode 2 rebuilds the final stats without any equipment values, and minimum and maximum
        // attack become equal.
        if (Instance.ModeNumber == 2)
        {
            attackMin = playerAttack + PortionAttack;
            attackMax = playerAttack + PortionAttack;
            defense = playerDefense + PortionDefense;
            miss = playerMiss + PortionMiss;
            critical_per = playerCritical_per + PortionCritical_per;
            max_hp = playerMax_hp + PortionHp;
            attackSpeed = playerAttackSpeed + PortionAttackSpeed;
            if (attackSpeed <= 0.5f)
            {
                attackSpeed = 0.5f;
            }
            moveSpeed = playerMoveSpeed;
        }

        // Mode 3 rebuilds the final stats from base and equipment only, leaving potion bonuses
        // out.
        if (Instance.ModeNumber == 3)
        {
            attackMin = playerAttack + JangbiAttackMin;
            attackMax = playerAttack + JangbiAttackMax;
            defense = playerDefense + JangbiDefense;
            miss = playerMiss + JangbiMiss;
            critical_per = playerCritical_per + JangbiCritical_per;
            max_hp = playerMax_hp + JangbiHp;
            attackSpeed = playerAttackSpeed + JangbiAttackSpeed;
            if (attackSpeed <= 0.5f)
            {
                attackSpeed = 0.5f;
            }
            moveSpeed = playerMoveSpeed;
        }


    }

    /// <summary>
    /// Reads each CSV resource through CSVReader and copies row i into row i of its table. Each CSV
    /// must have the column names used here and no more rows than its table holds; an extra row
    /// indexes past the fixed array size and throws.
    /// </summary>
    public void CSV_Load()
    {
        #region 적정보 DB

        List<Dictionary<string, object>> data1 = CSVReader.Read("Enemy"); // csv파일 Assets/Resources폴더내 있어야함 확장자.csv 생략
        // Up to 42 enemy rows fit, and every value is kept as text.
        for (int i = 0; i < data1.Count; i++)
        {
            enemyData[i, 0] = data1[i]["name"].ToString();
            enemyData[i, 1] = data1[i]["level"].ToString();
            enemyData[i, 2] = data1[i]["attack"].ToString();
            enemyData[i, 3] = data1[i]["defense"].ToString();
            enemyData[i, 4] = data1[i]["miss"].ToString();
            enemyData[i, 5] = data1[i]["critical"].ToString();
            enemyData[i, 6] = data1[i]["hp"].ToString();
            enemyData[i, 7] = data1[i]["attackSpeed"].ToString();
            enemyData[i, 8] = data1[i]["exp"].ToString();
            enemyData[i, 9] = data1[i]["gold"].ToString();
        }


        List<Dictionary<string, object>> data1_1 = CSVReader.Read("BossEnemy"); // csv파일 Assets/Resources폴더내 있어야함 확장자.csv 생략
        for (int i = 0; i < data1_1.Count; i++)
        {
            bossEnemyData[i, 0] = data1_1[i]["name"].ToString();
            bossEnemyData[i, 1] = data1_1[i]["level"].ToString();
            bossEnemyData[i, 2] = data1_1[i]["attack"].ToString();
            bossEnemyData[i, 3] = data1_1[i]["defense"].ToString();
            bossEnemyData[i, 4] = data1_1[i]["miss"].ToString();
            bossEnemyData[i, 5] = data1_1[i]["critical"].ToString();
            bossEnemyData[i, 6] = data1_1[i]["hp"].ToString();
            bossEnemyData[i, 7] = data1_1[i]["attackSpeed"].ToString();
            bossEnemyData[i, 8] = data1_1[i]["exp"].ToString();
            bossEnemyData[i, 9] = data1_1[i]["gold"].ToString();
        }


        List<Dictionary<string, object>> data1_2 = CSVReader.Read("TopEnemy"); // csv파일 Assets/Resources폴더내 있어야함 확장자.csv 생략
        for (int i = 0; i < data1_2.Count; i++)
        {
            topEnemyData[i, 0] = data1_2[i]["name"].ToString();
            topEnemyData[i, 1] = data1_2[i]["level"].ToString();
            topEnemyData[i, 2] = data1_2[i]["attack"].ToString();
            topEnemyData[i, 3] = data1_2[i]["defense"].ToString();
            topEnemyData[i, 4] = data1_2[i]["miss"].ToString();
            topEnemyData[i, 5] = data1_2[i]["critical"].ToString();
            topEnemyData[i, 6] = data1_2[i]["hp"].ToString();
            topEnemyData[i, 7] = data1_2[i]["attackSpeed"].ToString();
            topEnemyData[i, 8] = data1_2[i]["exp"].ToString();
            topEnemyData[i, 9] = data1_2[i]["gold"].ToString();
        }
        #endregion
        #region 플레이어정보
        List<Dictionary<string, object>> data2 = CSVReader.Read("PlayerLevel");
        for (int i = 0; i < data2.Count; i++)
        {
            // Level data is parsed to long here, so a non-numeric cell throws during Awake and the
            // rest of startup does not run.
            playerLevelData[i, 0] = long.Parse(data2[i]["level"].ToString());
            playerLevelData[i, 1] = long.Parse(data2[i]["exp"].ToString());
        }

        // Weapon rows must be ordered by type then tier, since Jangbi_random reads row type times
        // 5 plus tier.
        List<Dictionary<string, object>> data3 = CSVReader.Read("Weapon");
        for (int i = 0; i < data3.Count; i++)
        {
            weaponData[i, 0] = data3[i]["weaponName"].ToString();
            weaponData[i, 1] = data3[i]["weaponMaxLevel"].ToString();
            weaponData[i, 2] = data3[i]["weaponBasicAttack"].ToString();
            weaponData[i, 3] = data3[i]["weaponAttackGap"].ToString();
            weaponData[i, 4] = data3[i]["weaponAttackSpeed"].ToString();
        }

        List<Dictionary<string, object>> data4 = CSVReader.Read("Shield");
        for (int i = 0; i < data4.Count; i++)
        {
            shieldData[i, 0] = data4[i]["shieldName"].ToString();
            shieldData[i, 1] = data4[i]["shieldMaxLevel"].ToString();
            shieldData[i, 2] = data4[i]["shieldDefense"].ToString();
        }

        List<Dictionary<string, object>> data5 = CSVReader.Read("Armor");
        for (int i = 0; i < data5.Count; i++)
        {
            armorData[i, 0] = data5[i]["armorName"].ToString();
            armorData[i, 1] = data5[i]["armorMaxLevel"].ToString();
            armorData[i, 2] = data5[i]["armorDefense"].ToString();
        }

        List<Dictionary<string, object>> data6 = CSVReader.Read("Shoes");
        for (int i = 0; i < data6.Count; i++)
        {
            shoesData[i, 0] = data6[i]["shoesName"].ToString();
            shoesData[i, 1] = data6[i]["shoesMaxLevel"].ToString();
            shoesData[i, 2] = data6[i]["shoesBasicMiss"].ToString();
        }


        List<Dictionary<string, object>> data7 = CSVReader.Read("Ring");
        for (int i = 0; i < data7.Count; i++)
        {
            ringData[i, 0] = data7[i]["ringName"].ToString();
            ringData[i, 1] = data7[i]["ringMaxLevel"].ToString();
        }

        List<Dictionary<string, object>> data8 = CSVReader.Read("Ring2");
        for (int i = 0; i < data8.Count; i++)
        {
            ring2Data[i, 0] = data8[i]["ring2Name"].ToString();
            ring2Data[i, 1] = data8[i]["ring2MaxLevel"].ToString();
        }

        List<Dictionary<string, object>> data9 = CSVReader.Read("Amulet");
        for (int i = 0; i < data9.Count; i++)
        {
            amuletData[i, 0] = data9[i]["amuletName"].ToString();
            amuletData[i, 1] = data9[i]["amuletMaxLevel"].ToString();
        }
        #endregion
        #region 왕국정보
        List<Dictionary<string, object>> data11 = CSVReader.Read("CountryLevel");
        for (int i = 0; i < data11.Count; i++)
        {
            countryLevelData[i, 0] = long.Parse(data11[i]["level"].ToString());
            countryLevelData[i, 1] = long.Parse(data11[i]["gold"].ToString());
        }
        #endregion
        #region 용사명데이터
        // The name CSV fills up to 500 entries, the range PlayerStatStart draws from.
        List<Dictionary<string, object>> data12= CSVReader.Read("playerName");
        for (int i = 0; i < data12.Count; i++)
        {
            playerNameData[i] = data12[i]["name"].ToString();
        }
        #endregion
        #region 퀘스트
        // Quest columns are stored unparsed for other code to interpret.
        List<Dictionary<string, object>> data13 = CSVReader.Read("Quest");
        for (int i = 0; i < data13.Count; i++)
        {
            questData[i, 0] = data13[i]["list"].ToString();
            questData[i, 1] = data13[i]["reward"].ToString();
            questData[i, 2] = data13[i]["upgrade"].ToString();
        }
        #endregion
    }


    /// <summary>
    ///UI에 메세지 표시 
    /// </summary>
    /// <param name="Message"></param>
    public void InfoMessage(string Message)
    {
        // Shifts the log down one place, dropping the oldest line, then writes the new message to
        // the top line.
        MessageString5 = MessageString4;
        MessageString4 = MessageString3;
        MessageString3 = MessageString2;
        MessageString2 = MessageString1;
        MessageString1 = Message;

        // All five UI texts are refreshed on every call, so the displayed log always mirrors the
        // backing strings.
        message5.text = MessageString5.ToString();
        message4.text = MessageString4.ToString();
        message3.text = MessageString3.ToString();
        message2.text = MessageString2.ToString();
        message1.text = MessageString1.ToString();
    }

    /// <summary>
    /// Shows the message popup and schedules its closing 1.9 seconds later; a second call within
    /// that time also shows its text, but the first scheduled close hides it early.
    /// </summary>
    public void MessageBox(string Message)
    {
        SoundManager.Instance.PlaySound("button");
        MessageBox_Text.text = Message;
        MessageBox_OB.SetActive(true);
        // Invoke finds the method by its name string, so renaming MessageBox_Close_Button silently
        // stops the popup from closing.
        Invoke("MessageBox_Close_Button", 1.9f);
    }

    /// <summary>
    /// Hides the popup and clears its text; it works both as the scheduled close and as a direct
    /// button handler.
    /// </summary>
    public void MessageBox_Close_Button()
    {
        SoundManager.Instance.PlaySound("button");
        MessageBox_OB.SetActive(false);
        MessageBox_Text.text = string.Empty;
    }

    /// <summary>
    /// Puts a fixed tier 3 weapon into the inventory slot, replacing whatever was there, with
    /// attack scaled as if the level were 30.
    /// </summary>
    public void StarterWeapon()
    {
        #region 스타터 무기

        #region Inven_Jangbi 삭제

        // The inventory weapon is cleared first so none of the previous item's fields or effects
        // survive.
        Inven_weaponName = string.Empty;
        Inven_weaponImageNumber = 0;
        Inven_weaponMaxLevel = 0;
        Inven_weaponCurrentLevel = 0;
        Inven_weaponAttackMin = 0;
        Inven_weaponAttackMax = 0;
        Inven_weaponCritical = 0;
        Inven_weaponAttackSpeed = 0;
        Inven_weaponAddEffectNumber = new int[4];
        Inven_weaponAddEffectCount = new float[4];

        #endregion

        // Type 0 and tier 3 select weapon row 3.
        int tempWName = 0;
        int tempNumbers0 = 3;

        Inven_weaponName = "가문의 명검";
        Inven_weaponImageNumber = tempWName * 5 + tempNumbers0;
        Inven_weaponMaxLevel = int.Parse(weaponData[tempWName * 5 + tempNumbers0, 1]);
        Inven_weaponCurrentLevel = 0;
        // With a base of 4 and a gap of 1, a multiplier of 30 gives a minimum of 90 and a maximum
        // of 150.
        Inven_weaponAttackMin = float.Parse(weaponData[tempWName * 5 + tempNumbers0, 2]) * 30 - float.Parse(weaponData[tempWName * 5 + tempNumbers0, 3]) * 30;
        Inven_weaponAttackMax = float.Parse(weaponData[tempWName * 5 + tempNumbers0, 2]) * 30 + float.Parse(weaponData[tempWName * 5 + tempNumbers0, 3]) * 30;
        // Critical, unlike attack, still scales with the current playerLevel.
        Inven_weaponCritical = float.Parse(weaponData[tempWName * 5 + tempNumbers0, 2]) * playerLevel / 10;
        Inven_weaponAttackSpeed = float.Parse(weaponData[tempWName * 5 + tempNumbers0, 4]);

        // Tier 3 always rolls three effects into the inventory weapon.
        if (tempNumbers0 != 0)
        {
            for (int i = 0; i < tempNumbers0; i++)
            {
                int temp_effectNumber = Random.Range(0, 9);
                Inven_weaponAddEffectNumber[i] = temp_effectNumber;
                switch (temp_effectNumber) // 0,   1,   2,   3,    4,    5,    6,    7,   8
                {                        //공퍼,공증,치증,공초감,골펑퍼,경펑퍼,방무,회증,hp증
                    case 0:
                        // The fixed bounds match a level 30 roll: 30 for level-based effects, 15
                        // for half-level critical and 600 for twenty-times-level HP.
                        Inven_weaponAddEffectCount[i] = Random.Range(1, 30);
                        break;
                    case 1:
                        Inven_weaponAddEffectCount[i] = Random.Range(1, 30);
                        break;
                    case 2:
                        Inven_weaponAddEffectCount[i] = Random.Range(1, 15);
                        break;
                    case 3:
                        Inven_weaponAddEffectCount[i] = 0.1f;
                        break;
                    case 4:
                        Inven_weaponAddEffectCount[i] = Random.Range(1, 3);
                        break;
                    case 5:
                        Inven_weaponAddEffectCount[i] = Random.Range(1, 3);
                        break;
                    case 6:
                        Inven_weaponAddEffectCount[i] = Random.Range(1, 30);
                        break;
                    case 7:
                        Inven_weaponAddEffectCount[i] = Random.Range(1, 30);
                        break;
                    case 8:
                        Inven_weaponAddEffectCount[i] = Random.Range(1, 600);
                        break;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Puts a fixed tier 3 armor into the inventory slot, with defense and HP scaled as if the
    /// level were 30.
    /// </summary>
    public void StarterArmor()
    {
        #region 스타터갑옷

        #region Inven_Jangbi 삭제

        Inven_armorName = string.Empty;
        Inven_armorMaxLevel = 0;
        Inven_armorCurrentLevel = 0;
        Inven_armorDefense = 0;
        Inven_armorHp = 0;

        Inven_armorAddEffectNumber = new int[4];
        Inven_armorAddEffectCount = new float[4];
        #endregion

        // Row 3 of armorData, which is also the number of effects rolled below.
        int tempNumbers = 3;

        Inven_armorName = "가문의 명갑";
        Inven_armorMaxLevel = int.Parse(armorData[tempNumbers, 1]);
        Inven_armorCurrentLevel = 0;
        // A table value of 4 gives 120 defense and, with the halving below, 60 HP.
        Inven_armorDefense = float.Parse(armorData[tempNumbers, 2]) * 30;
        Inven_armorHp = float.Parse(armorData[tempNumbers, 2]) * 30 / 2;


        if (tempNumbers != 0)
        {
            for (int i = 0; i < tempNumbers; i++)
            {
                int temp_effectNumber = Random.Range(0, 7);
                Inven_armorAddEffectNumber[i] = temp_effectNumber;
                switch (temp_effectNumber) // 0,   1,   2,   3,    4,    5,    6
                {                        //hp,방증,골펑퍼,경펑퍼,공증,회증,치증
                    case 0:
                        Inven_armorAddEffectCount[i] = Random.Range(1, 600);
                        break;
                    case 1:
                        Inven_armorAddEffectCount[i] = Random.Range(1, 30);
                        break;
                    case 2:
                        Inven_armorAddEffectCount[i] = Random.Range(1, 3);
                        break;
                    case 3:
                        Inven_armorAddEffectCount[i] = Random.Range(1, 3);
                        break;
                    case 4:
                        Inven_armorAddEffectCount[i] = Random.Range(1, 30);
                        break;
                    case 5:
                        Inven_armorAddEffectCount[i] = Random.Range(1, 30);
                        break;
                    case 6:
                        Inven_armorAddEffectCount[i] = Random.Range(1, 15);
                        break;
                }
            }
        }
        #endregion


    }

    /// <summary>
    /// Fills the inventory weapon, shield, armor and shoes with tier 3 items scaled by the given
    /// level instead of playerLevel; the ring slots are left empty by the clear at the start.
    /// </summary>
    public void YongsaLv_FullSet(int level)
    {
        // Clears all seven inventory slots first, so every slot not filled below ends up empty.
        InvenJangbi_Clear();
        int newGuildLevel = level;
        #region 무기
        // The weapon type is still random (0 to 5), while the tier is fixed at 3, so the row is
        // one of 3, 8, 13, 18, 23 or 28.
        int tempWName = Random.Range(0, 6);
        int tempNumbers0 = 3;

        Inven_weaponName = weaponData[tempWName * 5 + tempNumbers0, 0];
        Inven_weaponImageNumber = tempWName * 5 + tempNumbers0;
        Inven_weaponMaxLevel = int.Parse(weaponData[tempWName * 5 + tempNumbers0, 1]);
        Inven_weaponCurrentLevel = 0;
        // At level 20 with a base of 4 and a gap of 1, attack spans 60 to 100.
        Inven_weaponAttackMin = float.Parse(weaponData[tempWName * 5 + tempNumbers0, 2]) * newGuildLevel - float.Parse(weaponData[tempWName * 5 + tempNumbers0, 3]) * newGuildLevel;
        Inven_weaponAttackMax = float.Parse(weaponData[tempWName * 5 + tempNumbers0, 2]) * newGuildLevel + float.Parse(weaponData[tempWName * 5 + tempNumbers0, 3]) * newGuildLevel;
        Inven_weaponCritical = float.Parse(weaponData[tempWName * 5 + tempNumbers0, 2]) * newGuildLevel / 10;
        Inven_weaponAttackSpeed = float.Parse(weaponData[tempWName * 5 + tempNumbers0, 4]);

        if (tempNumbers0 != 0)
        {
            for (int i = 0; i < tempNumbers0; i++)
            {
                int temp_effectNumber = Random.Range(0, 9);
                Inven_weaponAddEffectNumber[i] = temp_effectNumber;
                switch (temp_effectNumber) // 0,   1,   2,   3,    4,    5,    6,    7,   8
                {                        //공퍼,공증,치증,공초감,골펑퍼,경펑퍼,방무,회증,hp증
                    case 0:
                        Inven_weaponAddEffectCount[i] = Random.Range(1, newGuildLevel);
                        break;
                    case 1:
                        Inven_weaponAddEffectCount[i] = Random.Range(1, newGuildLevel);
                        break;
                    case 2:
                        Inven_weaponAddEffectCount[i] = Random.Range(1, (int)(newGuildLevel * 0.5f));
                        break;
                    case 3:
                        Inven_weaponAddEffectCount[i] = 0.1f;
                        break;
                    case 4:
                        Inven_weaponAddEffectCount[i] = Random.Range(1, 3);
                        break;
                    case 5:
                        Inven_weaponAddEffectCount[i] = Random.Range(1, 3);
                        break;
                    case 6:
                        Inven_weaponAddEffectCount[i] = Random.Range(1, newGuildLevel);
                        break;
                    case 7:
                        Inven_weaponAddEffectCount[i] = Random.Range(1, newGuildLevel);
                        break;
                    case 8:
                        Inven_weaponAddEffectCount[i] = Random.Range(1, newGuildLevel * 20);
                        break;
                }
            }
        }
        #endregion

        #region 방패
        // Shield row 3 at the given level gives defense of the table value times level and a fifth
        // of that as attack.
        int tnumber1 = 3;
        Inven_shieldName = shieldData[tnumber1, 0];
        Inven_shieldMaxLevel = int.Parse(shieldData[tnumber1, 1]);
        Inven_shieldCurrentLevel = 0;
        // A table value of 3 at level 20 gives 60 defense and 12 attack.
        Inven_shieldDefense = float.Parse(shieldData[tnumber1, 2]) * newGuildLevel;
        Inven_shieldAttack = float.Parse(shieldData[tnumber1, 2]) * newGuildLevel / 5;

        if (tnumber1 != 0)
        {
            for (int i = 0; i < tnumber1; i++)
            {
                int temp_effectNumber = Random.Range(0, 7);
                Inven_shieldAddEffectNumber[i] = temp_effectNumber;
                switch (temp_effectNumber) // 0,   1,   2,   3,    4,    5,    6
                {                        //공증,방증,골펑퍼,경펑퍼,회증,치증,hp
                    case 0:
                        Inven_shieldAddEffectCount[i] = Random.Range(1, newGuildLevel);
                        break;
                    case 1:
                        Inven_shieldAddEffectCount[i] = Random.Range(1, newGuildLevel);
                        break;
                    case 2:
                        Inven_shieldAddEffectCount[i] = Random.Range(1, 3);
                        break;
                    case 3:
                        Inven_shieldAddEffectCount[i] = Random.Range(1, 3);
                        break;
                    case 4:
                        Inven_shieldAddEffectCount[i] = Random.Range(1, newGuildLevel);
                        break;
                    case 5:
                        Inven_shieldAddEffectCount[i] = Random.Range(1, (int)(newGuildLevel * 0.5f));
                        break;
                    case 6:
                        Inven_shieldAddEffectCount[i] = Random.Range(1, newGuildLevel * 20);
                        break;
                }
            }
        }
        #endregion

        #region 갑옷
        // Armor row 3 follows the same scaling, with HP at half the defense.
        int tnumber2 = 3;
        Inven_armorName = armorData[tnumber2, 0];
        Inven_armorMaxLevel = int.Parse(armorData[tnumber2, 1]);
        Inven_armorCurrentLevel = 0;
        Inven_armorDefense = float.Parse(armorData[tnumber2, 2]) * newGuildLevel;
        // A table value of 3 at level 20 gives 60 defense and 30 HP; three armor effects follow.
        Inven_armorHp = float.Parse(armorData[tnumber2, 2]) * newGuildLevel / 2; if (tnumber2 != 0)
        {
            for (int i = 0; i < tnumber2; i++)
            {
                int temp_effectNumber = Random.Range(0, 7);
                Inven_armorAddEffectNumber[i] = temp_effectNumber;
                switch (temp_effectNumber) // 0,   1,   2,   3,    4,    5,    6
                {                        //hp,방증,골펑퍼,경펑퍼,공증,회증,치증
                    case 0:
                        Inven_armorAddEffectCount[i] = Random.Range(1, newGuildLevel * 20);
                        break;
                    case 1:
                        Inven_armorAddEffectCount[i] = Random.Range(1, newGuildLevel);
                        break;
                    case 2:
                        Inven_armorAddEffectCount[i] = Random.Range(1, 3);
                        break;
                    case 3:
                        Inven_armorAddEffectCount[i] = Random.Range(1, 3);
                        break;
                    case 4:
                        Inven_armorAddEffectCount[i] = Random.Range(1, newGuildLevel);
                        break;
                    case 5:
                        Inven_armorAddEffectCount[i] = Random.Range(1, newGuildLevel);
                        break;
                    case 6:
                        Inven_armorAddEffectCount[i] = Random.Range(1, (int)(newGuildLevel * 0.5f));
                        break;
                }
            }
        }
        #endregion

        #region 신발
        // Shoes row 3 provides miss scaled by the level and three effects.
        int tnumber3 = 3;
        Inven_shoesName = shoesData[tnumber3, 0];
        Inven_shoesMaxLevel = int.Parse(shoesData[tnumber3, 1]);
        Inven_shoesCurrentLevel = 0;
        // A table value of 2 at level 20 gives 40 miss.
        Inven_shoesMiss = float.Parse(shoesData[tnumber3, 2]) * newGuildLevel;

        if (tnumber3 != 0)
        {
            for (int i = 0; i < tnumber3; i++)
            {
                int temp_effectNumber = Random.Range(0, 7);
                Inven_shoesAddEffectNumber[i] = temp_effectNumber;
                switch (temp_effectNumber) // 0,   1,   2,   3,    4,    5,    6
                {                        //회증,골펑퍼,경펑퍼,공증,방증,치증,Hp
                    case 0:
                        Inven_shoesAddEffectCount[i] = Random.Range(1, newGuildLevel);
                        break;
                    case 1:
                        Inven_shoesAddEffectCount[i] = Random.Range(1, 3);
                        break;
                    case 2:
                        Inven_shoesAddEffectCount[i] = Random.Range(1, 3);
                        break;
                    case 3:
                        Inven_shoesAddEffectCount[i] = Random.Range(1, newGuildLevel);
                        break;
                    case 4:
                        Inven_shoesAddEffectCount[i] = Random.Range(1, newGuildLevel);
                        break;
                    case 5:
                        Inven_shoesAddEffectCount[i] = Random.Range(1, (int)(newGuildLevel * 0.5f));
                        break;
                    case 6:
                        Inven_shoesAddEffectCount[i] = Random.Range(1, newGuildLevel * 20);
                        break;
                }
            }
        }
        #endregion
    }
}
