/*
 * Holds persistent player state as plain public fields with no behaviour of its own: settings,
 * hero identity and stats, progress records, totals, currencies, tickets, potion stocks and two
 * equipment sets, the plain one and the Inven_ one. Fields with nonzero defaults give a new
 * instance its starting values.
 */
using UnityEngine;

public class SaveData : MonoBehaviour
{
	public int sa;
	/// <summary>
	/// Defaults to 1 for a new instance.
	/// </summary>
	public int SoundOnOff = 1;

	public int gameSpeed4Full;
	public int tutorialOK;
	public int jangbiTutorialOK;

	public int playerGuildNumber;
	/// <summary>
	/// Every string field starts as an empty string, so a new instance has no null names.
	/// </summary>
	public string playerGuild = string.Empty;
	public int playerTotalLevel;
	public int playerBestLevel;
	public string playerName = string.Empty;
	public int playerLevel;

	public float playerAttack;
	public float playerDefense;
	public float playerMiss;
	public float playerCritical_per;
	public float playerMax_hp;
	public float playerCurrent_hp;
	public float playerAttackSpeed;
	public float playerMoveSpeed;

	/// <summary>
	/// Experience, kill totals, gold and rune use long, which holds values far past the int limit
	/// of about 2.1 billion.
	/// </summary>
	public long exp_Max;
	public long exp_Current;

	/// <summary>
	/// Both stage counters start at 1 rather than 0.
	/// </summary>
	public int stageFirst = 1;
	public int stageSecond = 1;
	public int tribe;
	public int tribeIndex;
	public int weaponChar;
	public int weaponCharIndex;
	public int shieldCharIndex;
	public int armorChar;
	public int armorCharIndex;
	public int armorCharColor;

	public int bestStage;
	public string bestStageHero = string.Empty;
	public int bestBossRiedStage;
	public int bestPortionStage;
	public int bestJangbiStage;
	public string bestLevelHero = string.Empty;
	public string bestBossRiedStageHero = string.Empty;
	public string bestPortionStageHero = string.Empty;
	public string bestJangbiStageHero = string.Empty;

	public long totalKillMob;
	public long totalKillBossMob;
	public long totalKillTopMob;
	public long totalUsePortion;

	public long gold;
	public long rune;
	public int dia;

	public int bossRiedTicket;
	public int portionTopTicket;
	public int jangbiTopTicket;
	/// <summary>
	/// Also starts at 1, like playSpeed below, which defaults to 1f.
	/// </summary>
	public int countryLevel = 1;

	public float playSpeed = 1f;
	public float playSpeed4Time;
	public int gene1;
	public int gene2;
	public int gene3;
	public int reinforce10;
	public int reinforce20;
	public int reinforce100;
	public int questLevel;

	/// <summary>
	/// Potion stocks by size, each with seven slots, the same seven-slot layout that the potion
	/// panel indexes 0 to 6.
	/// </summary>
	public int[] S_Portion = new int[7];
	public int[] N_Portion = new int[7];
	public int[] L_Portion = new int[7];

	public int weaponImageNumber;
	public string weaponName = string.Empty;
	public int weaponMaxLevel;
	public int weaponCurrentLevel;
	public float weaponAttackMin;
	public float weaponAttackMax;
	public float weaponCritical;
	public float weaponAttackSpeed;
	/// <summary>
	/// Effect arrays come in pairs read by the same index, a Number array and a Count array; the
	/// weapon, shield, armor and shoes each have four slots.
	/// </summary>
	public int[] weaponAddEffectNumber = new int[4];
	public float[] weaponAddEffectCount = new float[4];

	public string shieldName = string.Empty;
	public int shieldMaxLevel;
	public int shieldCurrentLevel;
	public float shieldDefense;
	public float shieldAttack;
	public int[] shieldAddEffectNumber = new int[4];
	public float[] shieldAddEffectCount = new float[4];

	public string armorName = string.Empty;
	public int armorMaxLevel;
	public int armorCurrentLevel;
	public float armorDefense;
	public float armorHp;
	public int[] armorAddEffectNumber = new int[4];
	public float[] armorAddEffectCount = new float[4];

	public string shoesName = string.Empty;
	public int shoesMaxLevel;
	public int shoesCurrentLevel;
	public float shoesMiss;
	public int[] shoesAddEffectNumber = new int[4];
	public float[] shoesAddEffectCount = new float[4];

	public string ring1Name = string.Empty;
	public int ring1MaxLevel;
	public int ring1CurrentLevel;
	public float ring1Attack;
	public float ring1Defense;
	public float ring1Critical;
	public float ring1Miss;
	public float ring1Hp;
	public float ring1AttackSpeed;
	/// <summary>
	/// Rings and the amulet have five effect slots instead of four, plus six stat fields each.
	/// </summary>
	public int[] ring1AddEffectNumber = new int[5];
	public float[] ring1AddEffectCount = new float[5];

	public string ring2Name = string.Empty;
	public int ring2MaxLevel;
	public int ring2CurrentLevel;
	public float ring2Attack;
	public float ring2Defense;
	public float ring2Critical;
	public float ring2Miss;
	public float ring2Hp;
	public float ring2AttackSpeed;
	public int[] ring2AddEffectNumber = new int[5];
	public float[] ring2AddEffectCount = new float[5];

	public string amuletName = string.Empty;
	public int amuletMaxLevel;
	public int amuletCurrentLevel;
	public float amuletAttack;
	public float amuletDefense;
	public float amuletCritical;
	public float amuletMiss;
	public float amuletHp;
	public float amuletAttackSpeed;
	public int[] amuletAddEffectNumber = new int[5];
	public float[] amuletAddEffectCount = new float[5];

	/// <summary>
	/// The Inven_ fields repeat the plain equipment set field for field, with the same array sizes.
	/// </summary>
	public int Inven_weaponImageNumber;
	public string Inven_weaponName = string.Empty;
	public int Inven_weaponMaxLevel;
	public int Inven_weaponCurrentLevel;
	public float Inven_weaponAttackMin;
	public float Inven_weaponAttackMax;
	public float Inven_weaponCritical;
	public float Inven_weaponAttackSpeed;
	public int[] Inven_weaponAddEffectNumber = new int[4];
	public float[] Inven_weaponAddEffectCount = new float[4];

	public string Inven_shieldName = string.Empty;
	public int Inven_shieldMaxLevel;
	public int Inven_shieldCurrentLevel;
	public float Inven_shieldDefense;
	public float Inven_shieldAttack;
	public int[] Inven_shieldAddEffectNumber = new int[4];
	public float[] Inven_shieldAddEffectCount = new float[4];

	public string Inven_armorName = string.Empty;
	public int Inven_armorMaxLevel;
	public int Inven_armorCurrentLevel;
	public float Inven_armorDefense;
	public float Inven_armorHp;
	public int[] Inven_armorAddEffectNumber = new int[4];
	public float[] Inven_armorAddEffectCount = new float[4];

	public string Inven_shoesName = string.Empty;
	public int Inven_shoesMaxLevel;
	public int Inven_shoesCurrentLevel;
	public float Inven_shoesMiss;
	public int[] Inven_shoesAddEffectNumber = new int[4];
	public float[] Inven_shoesAddEffectCount = new float[4];

	/// <summary>
	/// This group uses the name Inven_ring where the plain set uses ring1, while the second ring is
	/// ring2 in both sets.
	/// </summary>
	public string Inven_ringName = string.Empty;
	public int Inven_ringMaxLevel;
	public int Inven_ringCurrentLevel;
	public float Inven_ringAttack;
	public float Inven_ringDefense;
	public float Inven_ringCritical;
	public float Inven_ringMiss;
	public float Inven_ringHp;
	public float Inven_ringAttackSpeed;
	public int[] Inven_ringAddEffectNumber = new int[5];
	public float[] Inven_ringAddEffectCount = new float[5];

	public string Inven_ring2Name = string.Empty;
	public int Inven_ring2MaxLevel;
	public int Inven_ring2CurrentLevel;
	public float Inven_ring2Attack;
	public float Inven_ring2Defense;
	public float Inven_ring2Critical;
	public float Inven_ring2Miss;
	public float Inven_ring2Hp;
	public float Inven_ring2AttackSpeed;
	public int[] Inven_ring2AddEffectNumber = new int[5];
	public float[] Inven_ring2AddEffectCount = new float[5];

	/// <summary>
	/// The last group matches the plain amulet fields one for one, including its five effect slots.
	/// </summary>
	public string Inven_amuletName = string.Empty;
	public int Inven_amuletMaxLevel;
	public int Inven_amuletCurrentLevel;
	public float Inven_amuletAttack;
	public float Inven_amuletDefense;
	public float Inven_amuletCritical;
	public float Inven_amuletMiss;
	public float Inven_amuletHp;
	public float Inven_amuletAttackSpeed;
	public int[] Inven_amuletAddEffectNumber = new int[5];
	public float[] Inven_amuletAddEffectCount = new float[5];
}
