/*
 * Drives the potion panel: each frame it copies the small, normal and large potion counts from
 * DataManager into labels, marks empty stocks, counts down timed buffs and, when auto mode is on,
 * drinks potions on its own. Slot 0 heals at once, while slots 1 to 6 each set one buff field on
 * DataManager (attack, defense, miss, critical, attack speed, hp) for a random 10 to 20 seconds
 * held in time and timeMax. The three drink methods share that timer state with Update, which
 * zeroes a buff and calls StatCalculation once its timer runs out. The exchange methods turn five
 * potions of one size into one of the next size.
 */
using UnityEngine;
using UnityEngine.UI;

public class Portion_Button : MonoBehaviour
{
	/// <summary>
	/// Turned on by Portion_Effect_Start whenever a potion is drunk and turned off again one second
	/// later.
	/// </summary>
	public GameObject PortionEffect;

	public Text AutoPortionButtonText;
	/// <summary>
	/// Every per-slot array here is indexed by potion slot 0 to 6 and needs at least seven entries,
	/// since Update walks all seven every frame.
	/// </summary>
	public Text[] S_portionCountText = new Text[7];
	public Text[] N_portionCountText = new Text[7];
	public Text[] L_portionCountText = new Text[7];
	/// <summary>
	/// Radial fill per slot that shows the remaining share of a buff, time divided by timeMax.
	/// </summary>
	public Image[] portionCountImage = new Image[7];

	/// <summary>
	/// The S, N and L views mark which size of buff is running in a slot; a drink method turns on
	/// only the one for its size.
	/// </summary>
	public GameObject[] S_portionBuffVIew = new GameObject[7];
	public GameObject[] N_portionBuffVIew = new GameObject[7];
	public GameObject[] L_portionBuffVIew = new GameObject[7];
	/// <summary>
	/// B_ views are shown over a size whose count is zero and hidden once that count is above zero.
	/// </summary>
	public GameObject[] B_S_portionBuffVIew = new GameObject[7];
	public GameObject[] B_N_portionBuffVIew = new GameObject[7];
	public GameObject[] B_L_portionBuffVIew = new GameObject[7];
	/// <summary>
	/// Seconds left on each slot's buff; zero or below means no buff and lets auto mode drink
	/// again. No drink method sets slot 0, so it stays at or below zero.
	/// </summary>
	public float[] time = new float[7];
	/// <summary>
	/// Duration the buff started with, kept only so the fill fraction can be computed.
	/// </summary>
	public float[] timeMax = new float[7];

	void Update ()
	{
		// Update works in three passes in this order: refresh labels and reset on death, expire
		// buffs, then auto-drink, so a buff cleared in the second pass can be replaced in the same
		// frame.
		if (DataManager.Instance.AutoPortionOn == true) {
			AutoPortionButtonText.text = "ON";
		} else {
			AutoPortionButtonText.text = "자동\n물약";
		}

		for (int i = 0; i < 7; i++) {
			// The n0 format adds group separators and drops decimals, so 12345 shows as 12,345
			// under an English culture.
			S_portionCountText [i].text = DataManager.Instance.S_Portion [i].ToString ("n0");
			N_portionCountText [i].text = DataManager.Instance.N_Portion [i].ToString ("n0");
			L_portionCountText [i].text = DataManager.Instance.L_Portion [i].ToString ("n0");

			if (DataManager.Instance.S_Portion [i] == 0) {
				B_S_portionBuffVIew [i].SetActive (true);
			} else {
				B_S_portionBuffVIew [i].SetActive (false);
			}
			if (DataManager.Instance.N_Portion [i] == 0) {
				B_N_portionBuffVIew [i].SetActive (true);
			} else {
				B_N_portionBuffVIew [i].SetActive (false);
			}
			if (DataManager.Instance.L_Portion [i] == 0) {
				B_L_portionBuffVIew [i].SetActive (true);
			} else {
				B_L_portionBuffVIew [i].SetActive (false);
			}

			// On death, or when ModeNumber is 3, every timer and fill is cleared, so the next pass
			// expires all buffs this same frame.
			if (DataManager.Instance.player_die == true || DataManager.Instance.player_TopDie == true || (DataManager.Instance.ModeNumber == 3)) {
				time [i] = 0;
				timeMax [i] = 0;
				portionCountImage[i].fillAmount = 0;
			}
		}

		for (int i = 0; i < 7; i++) {
			// The fill is set before the decrement, so it shows the value from the start of the
			// frame; with timeMax 15 and time 7.5 the image is half filled.
			if (time [i] > 0) {
				portionCountImage[i].fillAmount = time[i] / timeMax[i];
				time [i] -= Time.deltaTime * 1;
			} else {
				S_portionBuffVIew [i].SetActive (false);
				N_portionBuffVIew [i].SetActive (false);
				L_portionBuffVIew [i].SetActive (false);
				switch (i) {
				// Slot 0 has no buff field to clear because its potion heals at once.
				case 0:
					break;
				case 1:
					DataManager.Instance.PortionAttack = 0;
					break;
				case 2:
					DataManager.Instance.PortionDefense = 0;
					break;
				case 3:
					DataManager.Instance.PortionMiss = 0;
					break;
				case 4:
					DataManager.Instance.PortionCritical_per = 0;
					break;
				case 5:
					DataManager.Instance.PortionAttackSpeed = 0;
					break;
				case 6:
					DataManager.Instance.PortionHp = 0;
					break;
				}

				DataManager.Instance.StatCalculation ();
			}
		}

		// Auto mode pauses under the same conditions that clear buffs above, so it never drinks
		// for a dead player or while ModeNumber is 3.
		if (DataManager.Instance.AutoPortionOn == true && DataManager.Instance.player_die == false && DataManager.Instance.player_TopDie == false && DataManager.Instance.ModeNumber != 3) {
			// Buff slots start at 1; for each idle slot the largest size in stock is drunk, large
			// before normal before small.
			for (int i = 1; i < 7; i++) {
				if (time[i] <= 0) {
					if (DataManager.Instance.L_Portion [i] >= 1) {
						L_portion_Button (i);
					}else if (DataManager.Instance.N_Portion [i] >= 1) {
						N_portion_Button (i);
					}else if (DataManager.Instance.S_Portion [i] >= 1) {
						S_portion_Button (i);
					}
				}
			}

			// The heal slot uses hp thresholds: at or below half of max_hp it drinks a large or
			// else a normal potion, never a small one, and a small one only between half and three
			// quarters. With max_hp 1000, hp 400 takes a large or normal potion, hp 700 a small
			// one and hp 800 none. Slot 0 has no timer, so it can drink again on the next frame
			// while hp stays low.
			if (DataManager.Instance.playerCurrent_hp <= DataManager.Instance.max_hp * 0.5f) {
				if (DataManager.Instance.L_Portion [0] >= 1) {
					L_portion_Button (0);
				}else if (DataManager.Instance.N_Portion [0] >= 1) {
					N_portion_Button (0);
				}
			} else if (DataManager.Instance.playerCurrent_hp <= DataManager.Instance.max_hp * 0.75f) {
				if (DataManager.Instance.S_Portion [0] >= 1) {
					S_portion_Button (0);
				}
			}
		}
	}

	/// <summary>
	/// Drinks one small potion of slot a, counting it in totalUsePortion and playing the effect;
	/// with none left, only the button sound plays. For a buff slot it restarts the timer at a
	/// whole 10 to 20 seconds, replacing any running buff of any size (int Random.Range excludes
	/// its upper bound, hence the + 1). Attack, defense, miss and critical get playerLevel times 1
	/// or 2, so level 30 gives 30 or 60. The heal adds 10 to 30 percent of max_hp and is capped at
	/// max_hp.
	/// </summary>
	public void S_portion_Button(int a)
	{
		SoundManager.Instance.PlaySound ("button");
		if (DataManager.Instance.S_Portion [a] >= 1) {
			DataManager.Instance.totalUsePortion++;
			Portion_Effect_Start ();
			if (a != 0) {
				time [a] = Random.Range (10, 20 + 1);
				timeMax [a] = time [a];
				S_portionBuffVIew [a].SetActive (true);
				N_portionBuffVIew [a].SetActive (false);
				L_portionBuffVIew [a].SetActive (false);
			}

			switch (a) {
			case 0:
				DataManager.Instance.S_Portion [a]--;
				DataManager.Instance.playerCurrent_hp = DataManager.Instance.playerCurrent_hp + (DataManager.Instance.max_hp * (Random.Range (0.1f, 0.3f)));
				if (DataManager.Instance.playerCurrent_hp > DataManager.Instance.max_hp) {
					DataManager.Instance.playerCurrent_hp = DataManager.Instance.max_hp;
				}
				break;
			case 1:
				DataManager.Instance.S_Portion [a]--;
				DataManager.Instance.PortionAttack = DataManager.Instance.playerLevel * (Random.Range (1, 2 + 1));
				break;
			case 2:
				DataManager.Instance.S_Portion [a]--;
				DataManager.Instance.PortionDefense = DataManager.Instance.playerLevel * (Random.Range (1, 2 + 1));
				break;
			case 3:
				DataManager.Instance.S_Portion [a]--;
				DataManager.Instance.PortionMiss = DataManager.Instance.playerLevel * (Random.Range (1, 2 + 1));
				break;
			case 4:
				DataManager.Instance.S_Portion [a]--;
				DataManager.Instance.PortionCritical_per = DataManager.Instance.playerLevel * (Random.Range (1, 2 + 1));
				break;
			case 5:
				DataManager.Instance.S_Portion [a]--;
				// Attack speed gets a fixed value, not scaled by level: -0.1, -0.15 and -0.2 for
				// small, normal and large.
				DataManager.Instance.PortionAttackSpeed = -0.1f;
				break;
			case 6:
				DataManager.Instance.S_Portion [a]--;
				// The hp buff is a share of max_hp read at the moment of drinking.
				DataManager.Instance.PortionHp = DataManager.Instance.max_hp * (Random.Range (0.1f, 0.3f));
				break;
			}

			// StatCalculation runs after the field changes so derived stats take in the new buff
			// at once.
			DataManager.Instance.StatCalculation ();
		}
	}
	/// <summary>
	/// Same flow as S_portion_Button for normal potions with larger rolls: heal 40 to 60 percent of
	/// max_hp, stats playerLevel times 4 to 6, hp buff 40 to 70 percent of max_hp.
	/// </summary>
	public void N_portion_Button(int a)
	{
		SoundManager.Instance.PlaySound ("button");
		if (DataManager.Instance.N_Portion [a] >= 1) {
			DataManager.Instance.totalUsePortion++;
			Portion_Effect_Start ();
			if (a != 0) {
				time [a] = Random.Range (10, 20 + 1);
				timeMax [a] = time [a];
				S_portionBuffVIew [a].SetActive (false);
				N_portionBuffVIew [a].SetActive (true);
				L_portionBuffVIew [a].SetActive (false);
			}

			switch (a) {
			case 0:
				DataManager.Instance.N_Portion [a]--;
				DataManager.Instance.playerCurrent_hp = DataManager.Instance.playerCurrent_hp + (DataManager.Instance.max_hp * (Random.Range (0.4f, 0.6f)));
				if (DataManager.Instance.playerCurrent_hp > DataManager.Instance.max_hp) {
					DataManager.Instance.playerCurrent_hp = DataManager.Instance.max_hp;
				}
				break;
			case 1:
				DataManager.Instance.N_Portion [a]--;
				DataManager.Instance.PortionAttack = DataManager.Instance.playerLevel * (Random.Range (4, 6 + 1));
				break;
			case 2:
				DataManager.Instance.N_Portion [a]--;
				DataManager.Instance.PortionDefense = DataManager.Instance.playerLevel * (Random.Range (4, 6 + 1));
				break;
			case 3:
				DataManager.Instance.N_Portion [a]--;
				DataManager.Instance.PortionMiss = DataManager.Instance.playerLevel * (Random.Range (4, 6 + 1));
				break;
			case 4:
				DataManager.Instance.N_Portion [a]--;
				DataManager.Instance.PortionCritical_per = DataManager.Instance.playerLevel * (Random.Range (4, 6 + 1));
				break;
			case 5:
				DataManager.Instance.N_Portion [a]--;
				DataManager.Instance.PortionAttackSpeed = -0.15f;
				break;
			case 6:
				DataManager.Instance.N_Portion [a]--;
				DataManager.Instance.PortionHp = DataManager.Instance.max_hp * (Random.Range (0.4f, 0.7f));
				break;
			}

			DataManager.Instance.StatCalculation ();
		}
	}
	/// <summary>
	/// Same flow for large potions: heal 70 to 100 percent of max_hp, stats playerLevel times 8 or
	/// 9, hp buff 80 to 100 percent of max_hp.
	/// </summary>
	public void L_portion_Button(int a)
	{
		SoundManager.Instance.PlaySound ("button");
		if (DataManager.Instance.L_Portion [a] >= 1) {
			DataManager.Instance.totalUsePortion++;
			Portion_Effect_Start ();
			if (a != 0) {
				time [a] = Random.Range (10, 20 + 1);
				timeMax [a] = time [a];
				S_portionBuffVIew [a].SetActive (false);
				N_portionBuffVIew [a].SetActive (false);
				L_portionBuffVIew [a].SetActive (true);
			}

			switch (a) {
			case 0:
				DataManager.Instance.L_Portion [a]--;
				DataManager.Instance.playerCurrent_hp = DataManager.Instance.playerCurrent_hp + (DataManager.Instance.max_hp * (Random.Range (0.7f, 1f)));
				if (DataManager.Instance.playerCurrent_hp > DataManager.Instance.max_hp) {
					DataManager.Instance.playerCurrent_hp = DataManager.Instance.max_hp;
				}
				break;
			case 1:
				DataManager.Instance.L_Portion [a]--;
				DataManager.Instance.PortionAttack = DataManager.Instance.playerLevel * (Random.Range (8, 9 + 1));
				break;
			case 2:
				DataManager.Instance.L_Portion [a]--;
				DataManager.Instance.PortionDefense = DataManager.Instance.playerLevel * (Random.Range (8, 9 + 1));
				break;
			case 3:
				DataManager.Instance.L_Portion [a]--;
				DataManager.Instance.PortionMiss = DataManager.Instance.playerLevel * (Random.Range (8, 9 + 1));
				break;
			case 4:
				DataManager.Instance.L_Portion [a]--;
				DataManager.Instance.PortionCritical_per = DataManager.Instance.playerLevel * (Random.Range (8, 9 + 1));
				break;
			case 5:
				DataManager.Instance.L_Portion [a]--;
				DataManager.Instance.PortionAttackSpeed = -0.2f;
				break;
			case 6:
				DataManager.Instance.L_Portion [a]--;
				DataManager.Instance.PortionHp = DataManager.Instance.max_hp * (Random.Range (0.8f, 1f));
				break;
			}

			DataManager.Instance.StatCalculation ();
		}
	}
	/// <summary>
	/// Flips AutoPortionOn, which Update reads every frame for both the button label and the
	/// auto-drink pass.
	/// </summary>
	public void AutoPortion_Button()
	{
		SoundManager.Instance.PlaySound ("button");
		if (DataManager.Instance.AutoPortionOn == false) {
			DataManager.Instance.AutoPortionOn = true;
		} else {
			DataManager.Instance.AutoPortionOn = false;
		}
	}
	public void Portion_Effect_Start()
	{
		SoundManager.Instance.PlaySound ("effect");
		PortionEffect.SetActive (true);
		// Invoke calls Portion_Effect_Close by its name as a string, so renaming that method
		// breaks this call without a compile error.
		Invoke ("Portion_Effect_Close", 1f);
	}
	public void Portion_Effect_Close()
	{
		PortionEffect.SetActive (false);
	}

	/// <summary>
	/// Exchanges at most one set per buff slot: each slot 1 to 6 with five or more small potions
	/// loses five and gains one normal. Heal slot 0 is left out, and the message shows even when
	/// nothing was exchanged.
	/// </summary>
	public void PortionChangeS_N_Button()
	{
		SoundManager.Instance.PlaySound ("button");
		for (int i = 1; i < 7; i++) {
			if (DataManager.Instance.S_Portion [i] >= 5) {
				DataManager.Instance.S_Portion [i] -= 5;
				DataManager.Instance.N_Portion [i]++;
			}
		}
		DataManager.Instance.MessageBox ("각 포션별로 한세트씩 교환이 완료되었습니다.");
	}

	/// <summary>
	/// Repeats the five-for-one exchange until fewer than five remain, so 13 small potions become 3
	/// small and 2 normal.
	/// </summary>
	public void PortionChangeS_N_ALL_Button()
	{
		SoundManager.Instance.PlaySound ("button");
		for (int i = 1; i < 7; i++) {
			while (DataManager.Instance.S_Portion [i] >= 5) {
				DataManager.Instance.S_Portion [i] -= 5;
				DataManager.Instance.N_Portion [i]++;
			}
		}
		DataManager.Instance.MessageBox ("각 포션별로 전부 교환이 완료되었습니다.");
	}
	/// <summary>
	/// Same single-set exchange one size up, five normal for one large, slots 1 to 6 only.
	/// </summary>
	public void PortionChangeN_L_Button()
	{
		SoundManager.Instance.PlaySound ("button");
		for (int i = 1; i < 7; i++) {
			if (DataManager.Instance.N_Portion [i] >= 5) {
				DataManager.Instance.N_Portion [i] -= 5;
				DataManager.Instance.L_Portion [i]++;
			}
		}
		DataManager.Instance.MessageBox ("각 포션별로 한세트씩 교환이 완료되었습니다.");
	}

	/// <summary>
	/// Full exchange of normal into large; 10 normal become 0 normal and 2 large.
	/// </summary>
	public void PortionChangeN_L_ALL_Button()
	{
		SoundManager.Instance.PlaySound ("button");
		for (int i = 1; i < 7; i++) {
			while (DataManager.Instance.N_Portion [i] >= 5) {
				DataManager.Instance.N_Portion [i] -= 5;
				DataManager.Instance.L_Portion [i]++;
			}
		}
		DataManager.Instance.MessageBox ("각 포션별로 전부 교환이 완료되었습니다.");
	}
}
