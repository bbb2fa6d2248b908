/*
 * Runs the game's play loop. On load it restores saved stats, the hero's look and the play speed,
 * then asks a remote leaderboard service for the latest version number. Coroutines spawn enemies
 * for the normal stage run, a boss raid and two tower modes. Update polls death flags in
 * DataManager that other code sets, clears each flag, and schedules the next stage with Invoke.
 * Each mode's coroutine raises its own _CoOn flag so that a next-stage call made while it is still
 * spawning is skipped. DataManager holds all saved progress and is read and written throughout.
 */
using System.Collections;
using System.Collections.Generic;
using SA.Common.Pattern;
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {
	public GameObject Start_Panel, playerGuild_Panel, playerGuildName_OB, StoryPanel, Loading_Panel;
	public DevCharacter character;
	/// <summary>
	/// Indexed by stage number: EnemyList_Prepab and BossEnemyList_Prepab need at least 42 entries
	/// and TopEnemyList_Prepab at least 18, since the spawn indices wrap at those counts.
	/// </summary>
	public GameObject[] EnemyList_Prepab, BossEnemyList_Prepab, TopEnemyList_Prepab;
	public GameObject MessageText_Prepab;
	/// <summary>
	/// Counts regular spawns in the current EnemyStart run; reaching 6 ends the loop and brings on
	/// the stage boss.
	/// </summary>
	public int BossOpenCount;

	public GameObject player;
	public Text PlaySpeedText, PlaySpeed4TimeText;
	public GameObject StatWindow;
	public GameObject BG;
	public GameObject TopChallengeResult_Panel;

	public GameObject EventWindow;

	/// <summary>
	/// Filled by Clear from tag lookups; they hold only the snapshot taken on the last call.
	/// </summary>
	public GameObject[] EnemySet, IngredientsSet;

	/// <summary>
	/// Each is true while its coroutine runs. Clear sets them false after StopAllCoroutines,
	/// because a stopped coroutine never reaches its own reset line and its guard would stay shut.
	/// </summary>
	public bool EnemyStart_CoOn, PortionTop_CoOn, JangbiTop_CoOn, BossReid_CoOn;
	public GameObject PortionTopBG, JangbiTopBG;
	public GameObject VerX_OB;
	public Text VerText;

	void Awake() {
		VerText.text = "Ver. " + DataManager.Instance.ver.ToString();
		// An empty saved name marks a new player; it is read before PlayerStatStart names the hero.
		bool newPlayer = DataManager.Instance.playerName == string.Empty;
		DataManager.Instance.PlayerStatStart();
		// Rebuilds the look from the saved choices; for a new player CharacterSetting then
		// overwrites it with a random one.
		Load_CharacterSetting();
		// Restores the saved speed as Unity's time scale, so scaled waits and Invoke delays run at
		// that rate from the first frame.
		Time.timeScale = DataManager.Instance.playSpeed;
		// A new player gets a random look, stored in place of the loaded one.
		if(newPlayer) CharacterSetting();
	}

	void Start() {
		SA.Analytics.Google.Manager.StartTracking();
		Start_Panel.SetActive(true);
		Ver_ok();
	}

	// 버전 체크
	public void Ver_ok () {
		// Started by name, so the coroutine can also be stopped by name; StopAllCoroutines in
		// Clear stops it too.
		StartCoroutine("Ver_Co");
	}

	IEnumerator Ver_Co () {
		string url = string.Format("http://dreamlo.com/lb/YOUR_DREAMLO_CODE/pipe-get/Ver");
		// The yield waits until the request completes or fails before the reply is read.
		var www = new WWW(url);
		yield return www;

		// The notice is also shown when the request fails.
		if (string.IsNullOrEmpty(www.error)) {
			if (www.text != null) {
				// For example, a reply whose second field is 12 against a local ver of 10 turns
				// the notice on; int.Parse needs that field to be a plain integer.
				char[] ch = {'|', '\n'};
				string[] st = www.text.Split(ch);

				// The reply is split on '|' and newline, and the second field is read as the
				// latest version number; a newer server version shows the update notice. A reply
				// with no second field shows nothing.
				if (st.Length > 1 && DataManager.Instance.ver < int.Parse(st[1])) {
					VerX_OB.SetActive(true);
				}
			}
		} else {
			VerX_OB.SetActive(true);
		}
	}

	// 시작버튼 눌렀을 때
	public void Start_Button () {
		// A tutorialOK of 0 sends the player to the guild-name panel first; any other value opens
		// the event window and starts play at once.
		if(DataManager.Instance.tutorialOK == 0) {
	       	playerGuild_Panel.SetActive(true);
		} else {
			EventWindow.SetActive(true);
			GameStart();
		}
	}

	/// <summary>
	/// Stops all coroutines, and with them their spawners' flags and count, and clears every tagged
	/// enemy and ingredient, so a new mode starts with an empty field.
	/// </summary>
	public void Clear () {
			SoundManager.Instance.StopSound("BGM");
			StopAllCoroutines();
			EnemyStart_CoOn = PortionTop_CoOn = JangbiTop_CoOn = BossReid_CoOn = false;
			BossOpenCount = 0;
			// Every object tagged Enemy must carry an EnemyFSM, and every Ingredients object an
			// IngredientsBox, for these loops to reach each Clear.
			EnemySet = GameObject.FindGameObjectsWithTag("Enemy");
			for (int i = 0; i < EnemySet.Length; i++)
			{
				EnemySet[i].GetComponent<EnemyFSM>().Clear();
			}

			IngredientsSet = GameObject.FindGameObjectsWithTag("Ingredients");
			for (int i = 0; i < IngredientsSet.Length; i++)
			{
				IngredientsSet[i].GetComponent<IngredientsBox>().Clear();
			}
	}

	public void GameStart () {
		gameObject.GetComponent<AdMobBanner>().ShowBanner();
		Start_Panel.SetActive(false);
		// player_die must be false before the spawner and potion coroutines start, since both loop
		// only while it stays false.
		DataManager.Instance.player_die = false;
		SoundManager.Instance.StopAllSound();
		SoundManager.Instance.PlaySound("BGM");
        //적을 소환하는 코루틴 실행.
		if(!EnemyStart_CoOn) StartCoroutine("EnemyStart");
	
		StartCoroutine("PortionGive_Co");
		// The guild number is formatted with digit grouping and no decimals.
		DataManager.Instance.MessageBox("< " + DataManager.Instance.playerGuild + "가문 >\n" + DataManager.Instance.playerGuildNumber.ToString("n0") + "대 용사 " + DataManager.Instance.playerName + "!\n 가문의 명예를 걸고 모험을 시작하다.");

		Singleton<UM_GameServiceManager>.Instance.UnlockAchievement("achievment1");
	}

	public void Load_CharacterSetting () {
		character.Info.order = 1;

		// Maps the saved tribe 0–7 to a body part name and reuses the saved index; a value outside
		// the cases leaves unit_part as it was.
		switch (DataManager.Instance.tribe) {
			case 0:
				character.Info.unit_part = "human-male";
				character.Info.unit_index = DataManager.Instance.tribeIndex;
				break;
			case 1:
				character.Info.unit_part = "human-female";
				character.Info.unit_index = DataManager.Instance.tribeIndex;
				break;
			case 2:
				character.Info.unit_part = "elf-male";
				character.Info.unit_index = DataManager.Instance.tribeIndex;
				break;
			case 3:
				character.Info.unit_part = "elf-female";
				character.Info.unit_index = DataManager.Instance.tribeIndex;
				break;
			case 4:
				character.Info.unit_part = "darkelf-male";
				character.Info.unit_index = DataManager.Instance.tribeIndex;
				break;
			case 5:
				character.Info.unit_part = "darkelf-female";
				character.Info.unit_index = DataManager.Instance.tribeIndex;
				break;
			case 6:
				character.Info.unit_part = "dwarf-male";
				character.Info.unit_index = DataManager.Instance.tribeIndex;
				break;
			case 7:
				character.Info.unit_part = "dwarf-female";
				character.Info.unit_index = DataManager.Instance.tribeIndex;
				break;
		}

		// Only the hood and uniform cases restore a colour; the other armors leave armor_color at
		// whatever value Info already held.
		switch (DataManager.Instance.armorChar) {
			case 0:
				character.Info.armor_part = "steel-a";
				character.Info.armor_index = DataManager.Instance.armorCharIndex;
				break;
			case 1:
				character.Info.armor_part = "ancient-b";
				character.Info.armor_index = DataManager.Instance.armorCharIndex;
				break;
			case 2:
				character.Info.armor_part = "mithril-a";
				character.Info.armor_index = DataManager.Instance.armorCharIndex;
				break;
			case 3:
				character.Info.armor_part = "hood-a";
				character.Info.armor_index = DataManager.Instance.armorCharIndex;
				character.Info.armor_color = DataManager.Instance.armorCharColor;
				break;
			case 4:
				character.Info.armor_part = "uniform-a";
				character.Info.armor_index = DataManager.Instance.armorCharIndex;
				character.Info.armor_color = DataManager.Instance.armorCharColor;
				break;
		}

		switch (DataManager.Instance.weaponChar) {
			case 0:
				character.Info.main_weapon_part = "dagger-a";
				character.Info.main_weapon_index = DataManager.Instance.weaponCharIndex;
				break;
			case 1:
				character.Info.main_weapon_part = "axe-a";
				character.Info.main_weapon_index = DataManager.Instance.weaponCharIndex;
				break;
			case 2:
				character.Info.main_weapon_part = "blunt-a";
				character.Info.main_weapon_index = DataManager.Instance.weaponCharIndex;
				break;
			case 3:
				character.Info.main_weapon_part = "sword-a";
				character.Info.main_weapon_index = DataManager.Instance.weaponCharIndex;
				break;
			case 4:
				character.Info.main_weapon_part = "staff-a";
				character.Info.main_weapon_index = DataManager.Instance.weaponCharIndex;
				break;
		}
		// The shield part is fixed; only its index comes from saved data.
		character.Info.sub_weapon_part = "shield-a";
		character.Info.sub_weapon_index = DataManager.Instance.shieldCharIndex;
		
		// UpdateView must come after all the Info assignments for the new look to show.
		character.UpdateView();
	}

	public void CharacterSetting() {
		character.Info.order = 1;
		// Integer Random.Range excludes its upper bound, so tribe is 0–7 and weapon and armor 0–4,
		// which matches the cases below.
		DataManager.Instance.tribe = UnityEngine.Random.Range(0,8);
		DataManager.Instance.weaponChar = UnityEngine.Random.Range(0,5);
		DataManager.Instance.armorChar = UnityEngine.Random.Range(0,5);

		// Each variant draws from its own index range, for example 0–11 for human-male but 0–6 for
		// darkelf-female. Every value is written to DataManager before use, so
		// Load_CharacterSetting can rebuild the same look later.
		switch (DataManager.Instance.tribe) {
			case 0:
				character.Info.unit_part = "human-male";
				DataManager.Instance.tribeIndex = UnityEngine.Random.Range(0,12);
				character.Info.unit_index = DataManager.Instance.tribeIndex;
				break;
			case 1:
				character.Info.unit_part = "human-female";
				DataManager.Instance.tribeIndex = UnityEngine.Random.Range(0,9);
				character.Info.unit_index = DataManager.Instance.tribeIndex;
				break;
			case 2:
				character.Info.unit_part = "elf-male";
				DataManager.Instance.tribeIndex = UnityEngine.Random.Range(0,10);
				character.Info.unit_index = DataManager.Instance.tribeIndex;
				break;
			case 3:
				character.Info.unit_part = "elf-female";
				DataManager.Instance.tribeIndex = UnityEngine.Random.Range(0,8);
				character.Info.unit_index = DataManager.Instance.tribeIndex;
				break;
			case 4:
				character.Info.unit_part = "darkelf-male";
				DataManager.Instance.tribeIndex = UnityEngine.Random.Range(0,9);
				character.Info.unit_index = DataManager.Instance.tribeIndex;
				break;
			case 5:
				character.Info.unit_part = "darkelf-female";
				DataManager.Instance.tribeIndex = UnityEngine.Random.Range(0,7);
				character.Info.unit_index = DataManager.Instance.tribeIndex;
				break;
			case 6:
				character.Info.unit_part = "dwarf-male";
				DataManager.Instance.tribeIndex = UnityEngine.Random.Range(0,9);
				character.Info.unit_index = DataManager.Instance.tribeIndex;
				break;
			case 7:
				character.Info.unit_part = "dwarf-female";
				DataManager.Instance.tribeIndex = UnityEngine.Random.Range(0,8);
				character.Info.unit_index = DataManager.Instance.tribeIndex;
				break;
		}

		// Hood armor also draws a colour from 0–4, and uniform armor one from 0–3.
		switch (DataManager.Instance.armorChar) {
			case 0:
				character.Info.armor_part = "steel-a";
				DataManager.Instance.armorCharIndex = UnityEngine.Random.Range(0,5);
				character.Info.armor_index = DataManager.Instance.armorCharIndex;
				break;
			case 1:
				character.Info.armor_part = "ancient-b";
				DataManager.Instance.armorCharIndex = UnityEngine.Random.Range(0,3);
				character.Info.armor_index = DataManager.Instance.armorCharIndex;
				break;
			case 2:
				character.Info.armor_part = "mithril-a";
				DataManager.Instance.armorCharIndex = UnityEngine.Random.Range(0,3);
				character.Info.armor_index = DataManager.Instance.armorCharIndex;
				break;
			case 3:
				character.Info.armor_part = "hood-a";
				DataManager.Instance.armorCharIndex = UnityEngine.Random.Range(0,3);
				character.Info.armor_index = DataManager.Instance.armorCharIndex;
				DataManager.Instance.armorCharColor = UnityEngine.Random.Range(0,5);
				character.Info.armor_color = DataManager.Instance.armorCharColor;
				break;
			case 4:
				character.Info.armor_part = "uniform-a";
				DataManager.Instance.armorCharIndex = UnityEngine.Random.Range(0,2);
				character.Info.armor_index = DataManager.Instance.armorCharIndex;
				DataManager.Instance.armorCharColor = UnityEngine.Random.Range(0,4);
				character.Info.armor_color = DataManager.Instance.armorCharColor;
				break;
		}

		switch (DataManager.Instance.weaponChar) {
			case 0:
				character.Info.main_weapon_part = "dagger-a";
				DataManager.Instance.weaponCharIndex = UnityEngine.Random.Range(0,2);
				character.Info.main_weapon_index = DataManager.Instance.weaponCharIndex;
				break;
			case 1:
				character.Info.main_weapon_part = "axe-a";
				DataManager.Instance.weaponCharIndex = UnityEngine.Random.Range(0,7);
				character.Info.main_weapon_index = DataManager.Instance.weaponCharIndex;
				break;
			case 2:
				character.Info.main_weapon_part = "blunt-a";
				DataManager.Instance.weaponCharIndex = UnityEngine.Random.Range(0,11);
				character.Info.main_weapon_index = DataManager.Instance.weaponCharIndex;
				break;
			case 3:
				character.Info.main_weapon_part = "sword-a";
				DataManager.Instance.weaponCharIndex = UnityEngine.Random.Range(0,18);
				character.Info.main_weapon_index = DataManager.Instance.weaponCharIndex;
				break;
			case 4:
				character.Info.main_weapon_part = "staff-a";
				DataManager.Instance.weaponCharIndex = UnityEngine.Random.Range(0,20);
				character.Info.main_weapon_index = DataManager.Instance.weaponCharIndex;
				break;
		}
		character.Info.sub_weapon_part = "shield-a";
		// The shield index is drawn from 0–5 whatever the other choices were.
		DataManager.Instance.shieldCharIndex = UnityEngine.Random.Range(0,6);
		character.Info.sub_weapon_index = DataManager.Instance.shieldCharIndex;
		
		character.UpdateView();
	}




	public void BossReidStart() {
		SoundManager.Instance.StopAllSound();
		SoundManager.Instance.PlaySound("BGM");

		// The raid always restarts at stage 1 with full hp from a fixed start position;
		// BossReidNextStage raises the stage from there.
		DataManager.Instance.BossReidStage = 1;

		player.transform.position = new Vector3(-2, 2.5f, 0f);

		DataManager.Instance.playerCurrent_hp = DataManager.Instance.max_hp;

		StartCoroutine(BossReidEnemyStart());
	}

	public void PortionTop_Start () {
		// Potion tower turns AutoPortionOn on and the Jangbi tower turns it off. Each tower's
		// coroutine sets it again on every stage.
		DataManager.Instance.AutoPortionOn = true;
		SoundManager.Instance.StopAllSound();
		SoundManager.Instance.PlaySound("TopBGM");
		DataManager.Instance.PortionTopStage = 1;
		player.transform.position = new Vector3(-2, 2.5f, 0f);
		DataManager.Instance.playerCurrent_hp = DataManager.Instance.max_hp;
		// The potion tower spawns its first enemy through the same coroutine that
		// PortionTopNextStage uses for later stages.
		StartCoroutine(PortionTopEnemyStart());
	}

	public void JangbiTop_Start () {
		DataManager.Instance.AutoPortionOn = false;
		SoundManager.Instance.StopAllSound();
		SoundManager.Instance.PlaySound("TopBGM");
		DataManager.Instance.JangbiTopStage = 1;
		player.transform.position = new Vector3(-2, 2.5f, 0f);
		DataManager.Instance.playerCurrent_hp = DataManager.Instance.max_hp;

		StartCoroutine(JangbiTopEnemyStart());
	}

	void Update () {
		// The label is rewritten every frame; with full 4x unlocked, the timer label reads "Full"
		// and no time is spent.
		PlaySpeedText.text = "x" + DataManager.Instance.playSpeed.ToString();
		if(DataManager.Instance.gameSpeed4Full == 1) {
			PlaySpeed4TimeText.text = "Full";
		} else {
			PlaySpeed4TimeText.text = DataManager.Instance.playSpeed4Time.ToString("n0");
			// Time.deltaTime is already scaled by the 4x time scale, so multiplying by 0.25 drains
			// playSpeed4Time by about one unit per real second.
			if(DataManager.Instance.playSpeed4Time > 0 && DataManager.Instance.playSpeed == 4) DataManager.Instance.playSpeed4Time -= Time.deltaTime * 0.25f;
			// Once the time runs out at 4x, the speed button logic drops playSpeed from 4 to 1,
			// because none of its earlier branches match.
			if(DataManager.Instance.playSpeed == 4 && DataManager.Instance.playSpeed4Time <= 0) 
				PlaySpeedUP_Button();
		}

		// 레벨업 체크
		if(DataManager.Instance.exp_Current >= DataManager.Instance.exp_Max) {
			// The surplus carries over. For example, 130 exp against a max of 100 gives one level
			// and leaves 30. The check runs once per frame, so a larger surplus takes further
			// frames.
			DataManager.Instance.playerLevel++;
			DataManager.Instance.exp_Current -= DataManager.Instance.exp_Max;
			DataManager.Instance.PlayerLevelUP();
			// The popup is placed at the screen point just above the player and removed after 2
			// seconds.
			GameObject TmpObj = Instantiate(MessageText_Prepab, Camera.main.WorldToScreenPoint(player.transform.position + new Vector3(0, 0.3f, 0)), Quaternion.Euler(new Vector3(0,0,0)));
			TmpObj.GetComponent<MessageText>().Text("Level UP");
			Destroy(TmpObj, 2f);
		}

	    // Each flag is cleared as soon as it is seen, so its handler runs once per death.
	    if(DataManager.Instance.StageBossDie) {
			DataManager.Instance.StageBossDie = false;
			DataManager.Instance.Jangbi_random();
			// Integer Random.Range(0,50) returns 0 one time in 50, giving a 2% ticket chance per
			// stage boss.
			if(Random.Range(0,50) == 0) {
				DataManager.Instance.bossRiedTicket++;
				DataManager.Instance.InfoMessage("보스레이드 입장권을 획득했습니다.");
			}
			// Invoke uses scaled time, so the 2-second pause before the next stage shortens at
			// higher speeds.
			Invoke("StageClear", 2f);
		}

		if(DataManager.Instance.BossReidBossDie) {
			DataManager.Instance.BossReidBossDie = false;
			// Half of all raid boss kills roll an item through Jangbi_random.
			if(Random.Range(0,2) == 0)
				DataManager.Instance.Jangbi_random();
			// A 1 in 40 ticket chance, split evenly, gives each tower ticket a 1 in 80 chance per
			// raid boss.
			if(Random.Range(0,40) == 0) {
				if(Random.Range(0,2) == 0) {
					DataManager.Instance.jangbiTopTicket++;
					DataManager.Instance.InfoMessage("장비의 탑 입장권을 획득했습니다.");
				} else {
					DataManager.Instance.portionTopTicket++;
					DataManager.Instance.InfoMessage("물약의 탑 입장권을 획득했습니다.");
				}
			}
			Invoke("BossReidNextStage", 1f);
		}

		if(DataManager.Instance.PortionTopDie) {
			DataManager.Instance.PortionTopDie = false;
			Invoke("PortionTopNextStage", 1f);
		}

		if(DataManager.Instance.JangbiTopDie) {
			DataManager.Instance.JangbiTopDie = false;
			Invoke("JangbiTopNextStage", 1f);
		}
	}

	IEnumerator EnemyStart() {
		EnemyStart_CoOn = true;
			int count = 0;

			// Turns the stage into a flat index and wraps it at 42. For example, stage 3-2 gives
			// 2*5+1 = 11, and stage 10-4 gives 48, which wraps to 6.
			count = ( (DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1);
			while(count > 41)
				count -= 42;

		do {
			// Enemies appear on the side opposite the player: at x = 3 when the player is at or
			// left of 0, otherwise at x = -3, at a random height.
			if(player.transform.position.x <= 0) {
				Instantiate(EnemyList_Prepab[count], new Vector3(3f, Random.Range(2.45f, 3.25f), 0), Quaternion.Euler(new Vector3(0,0,0)));
			} else {
				Instantiate(EnemyList_Prepab[count], new Vector3(-3f, Random.Range(2.45f, 3.25f), 0), Quaternion.Euler(new Vector3(0,0,0)));
			}
			BossOpenCount ++;
			// The wait uses real time, so regular spawns stay one second apart even at 2x or 4x.
			yield return new WaitForSecondsRealtime(1f);
		}
		while(!DataManager.Instance.player_die && BossOpenCount < 6);
			// Reset here so the next run of this coroutine counts from 0 again.
			BossOpenCount = 0;
			int bossCount = 0;
 
			bossCount = ( (DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1);
			while(bossCount > 41)
				bossCount -= 42;
			
			// Unlike regular enemies, the stage boss always appears at x = -3.
			Instantiate(BossEnemyList_Prepab[bossCount], new Vector3(-3f, Random.Range(2.45f, 3.25f), 0), Quaternion.Euler(new Vector3(0,0,0)));
		
		EnemyStart_CoOn = false;
	}
	void PortionTopNextStage() {
		// While the spawn coroutine is still running, the call is ignored, so the stage does not
		// advance twice for one spawn.
		if(!PortionTop_CoOn) {
			DataManager.Instance.PortionTopStage ++;
			if(DataManager.Instance.PortionTopStage > DataManager.Instance.bestPortionStage) {
				DataManager.Instance.bestPortionStage = DataManager.Instance.PortionTopStage;
				// The record string stores guild number, level and name for the best potion tower
				// stage.
				DataManager.Instance.bestPortionStageHero = DataManager.Instance.playerGuildNumber.ToString("n0") + "대 용사 Lv" + DataManager.Instance.playerLevel.ToString("n0") + " "+ DataManager.Instance.playerName;
			}
			StartCoroutine(PortionTopEnemyStart());
		}
	}

	IEnumerator PortionTopEnemyStart() {
		// The background changes before the 1-second wait, and the enemy then spawns in scaled
		// time.
		PortionTopBG.GetComponent<TopBGManager>().BG_Change();
		PortionTop_CoOn = true;
		DataManager.Instance.AutoPortionOn = true;
		yield return new WaitForSeconds(1f);
		// Only one enemy spawns per stage, chosen by wrapping at 18. For example, stage 20 gives
		// index 19 - 18 = 1.
		int portionCount = (DataManager.Instance.PortionTopStage - 1);
		while(portionCount > 17)
				portionCount -= 18;
 
		if(player.transform.position.x <= 0) {
			Instantiate(TopEnemyList_Prepab[portionCount], new Vector3(3f, Random.Range(2.45f, 3.25f), 0), Quaternion.Euler(new Vector3(0,0,0)));
		} else {
			Instantiate(TopEnemyList_Prepab[portionCount], new Vector3(-3f, Random.Range(2.45f, 3.25f), 0), Quaternion.Euler(new Vector3(0,0,0)));
		}
		
		PortionTop_CoOn = false;
	}

	void JangbiTopNextStage() {
		// Mirrors the potion tower flow, but with the Jangbi stage, its own record and its own
		// background.
		if(!JangbiTop_CoOn) {
			DataManager.Instance.JangbiTopStage ++;
			if(DataManager.Instance.JangbiTopStage > DataManager.Instance.bestJangbiStage) {
				DataManager.Instance.bestJangbiStage = DataManager.Instance.JangbiTopStage;
				DataManager.Instance.bestJangbiStageHero = DataManager.Instance.playerGuildNumber.ToString("n0") + "대 용사 Lv" + DataManager.Instance.playerLevel.ToString("n0") + " "+ DataManager.Instance.playerName;
			}
			StartCoroutine(JangbiTopEnemyStart());
		}
	}

	IEnumerator JangbiTopEnemyStart() {
		JangbiTopBG.GetComponent<TopBGManager>().BG_Change();
		JangbiTop_CoOn = true;
		DataManager.Instance.AutoPortionOn = false;
		yield return new WaitForSeconds(1f);
		// Uses the same 18-entry TopEnemyList_Prepab as the potion tower, so the two towers meet
		// the same enemies at equal stages.
		int jangbiCount = (DataManager.Instance.JangbiTopStage - 1);
		while(jangbiCount > 17)
				jangbiCount -= 18;
 
		if(player.transform.position.x <= 0) {
			Instantiate(TopEnemyList_Prepab[jangbiCount], new Vector3(3f, Random.Range(2.45f, 3.25f), 0), Quaternion.Euler(new Vector3(0,0,0)));
		} else {
			Instantiate(TopEnemyList_Prepab[jangbiCount], new Vector3(-3f, Random.Range(2.45f, 3.25f), 0), Quaternion.Euler(new Vector3(0,0,0)));
		}
		
		JangbiTop_CoOn = false;
	}

	void BossReidNextStage() {
		// The guard skips the step while a boss is still being spawned; the stage count and record
		// are updated only when it proceeds.
		if(!BossReid_CoOn) {
			DataManager.Instance.BossReidStage ++;
			if(DataManager.Instance.bestBossRiedStage < DataManager.Instance.BossReidStage) {
				DataManager.Instance.bestBossRiedStage = DataManager.Instance.BossReidStage;
				DataManager.Instance.bestBossRiedStageHero = DataManager.Instance.playerGuildNumber.ToString("n0") + "대 용사 Lv" + DataManager.Instance.playerLevel.ToString("n0") + " "+ DataManager.Instance.playerName;
			}

			StartCoroutine(BossReidEnemyStart());
		}
	}

	IEnumerator BossReidEnemyStart() {
		BossReid_CoOn = true;
		yield return new WaitForSeconds(1f);
		int bossRiedCount = 0;
			// Raid stages walk through the stage bosses in order and wrap at 42, so stage 43 meets
			// the first boss again.
			bossRiedCount = DataManager.Instance.BossReidStage - 1;
			while(bossRiedCount > 41)
				bossRiedCount -= 42;
			
			if(player.transform.position.x <= 0) {
				Instantiate(BossEnemyList_Prepab[bossRiedCount], new Vector3(3f, Random.Range(2.45f, 3.25f), 0), Quaternion.Euler(new Vector3(0,0,0)));
			} else {
				Instantiate(BossEnemyList_Prepab[bossRiedCount], new Vector3(-3f, Random.Range(2.45f, 3.25f), 0), Quaternion.Euler(new Vector3(0,0,0)));
			}
		
		BossReid_CoOn = false;
	}

	// 다음 스테이지
	public void StageClear() {
		// 스테이지 올려주고
		DataManager.Instance.stageSecond ++;
		// stageSecond runs 1–5 within each stageFirst. For example, 2-5 becomes 3-1, an absolute
		// stage of 11.
		if(DataManager.Instance.stageSecond >= 6) {
			DataManager.Instance.stageFirst ++;
			DataManager.Instance.stageSecond = 1;
		}

		// The absolute stage is (stageFirst - 1) * 5 + stageSecond; for 3-1 that is 11, which
		// replaces a lower bestStage record.
		if((DataManager.Instance.stageFirst - 1 ) * 5 + DataManager.Instance.stageSecond  > DataManager.Instance.bestStage) {
			DataManager.Instance.bestStage = (DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond;
			DataManager.Instance.bestStageHero = DataManager.Instance.playerGuildNumber.ToString("n0") + "대 용사 Lv" + DataManager.Instance.playerLevel.ToString("n0") + " "+ DataManager.Instance.playerName;
		}

		// 업적- 스테이지 10 50 100 200
		if((DataManager.Instance.stageFirst - 1 ) * 5 + DataManager.Instance.stageSecond  == 10) Singleton<UM_GameServiceManager>.Instance.UnlockAchievement("achievment10");
		// The achievement checks use equality; stages advance one at a time, so any climb passes
		// through 10, 50, 100 and 200.
		if((DataManager.Instance.stageFirst - 1 ) * 5 + DataManager.Instance.stageSecond  == 50) Singleton<UM_GameServiceManager>.Instance.UnlockAchievement("achievment50");
		if((DataManager.Instance.stageFirst - 1 ) * 5 + DataManager.Instance.stageSecond  == 100) Singleton<UM_GameServiceManager>.Instance.UnlockAchievement("achievment100");
		if((DataManager.Instance.stageFirst - 1 ) * 5 + DataManager.Instance.stageSecond  == 200) Singleton<UM_GameServiceManager>.Instance.UnlockAchievement("achievment200");

		// 적 스폰 다시 하구
		if(!EnemyStart_CoOn) StartCoroutine("EnemyStart");
		// 배경 바꿍바꿍
		BG.GetComponent<BG_Manager>().BG_Change();
	}

	IEnumerator PortionGive_Co () {
		do {
			// The interval uses real time, so potions arrive every 15 real seconds whatever the
			// play speed.
			yield return new WaitForSecondsRealtime(15f);
			DataManager.Instance.InfoMessage("가문에서 물약을 보내왔습니다.");
			// Potions per delivery are 1 + countryLevel / 5 with integer division. For example,
			// countryLevel 12 gives 3.
			for (int i = 0; i < 1 + DataManager.Instance.countryLevel / 5; i++)
			{
				// A draw of 0–5 (60%) adds an S potion, 6–7 (20%) an N potion and 8–9 (20%) an L
				// potion; S_Count picks one of 7 slots in that array.
				int count = UnityEngine.Random.Range(0,10);
				int S_Count = UnityEngine.Random.Range(0,7);
				if(count < 6) {
					DataManager.Instance.S_Portion[S_Count] ++;
				} else if(count < 8) {
					DataManager.Instance.N_Portion[S_Count] ++;
				} else {
					DataManager.Instance.L_Portion[S_Count] ++;
				}
			}
		}
		while(!DataManager.Instance.player_die);
	}

	// 시작할 때 이름 입력후 버튼
	public void playerGuild_Button () {
		SoundManager.Instance.PlaySound("button");
		// An empty name leaves the panel open; only the button sound plays.
		if(playerGuildName_OB.GetComponent<InputField>().text != string.Empty) {
			DataManager.Instance.playerGuild = playerGuildName_OB.GetComponent<InputField>().text;
			playerGuild_Panel.SetActive(false);
			StoryPanel.SetActive(true);
		}
	}

	// 속도버튼
	public void PlaySpeedUP_Button () {
		// The speed cycles through 1, 2 and 4, then back to 1. The step from 2 to 4 happens only
		// with full 4x unlocked or with playSpeed4Time left; otherwise 2 goes back to 1.
		SoundManager.Instance.PlaySound("button");
		if(DataManager.Instance.playSpeed == 1) {
			DataManager.Instance.playSpeed = 2;
			Time.timeScale = DataManager.Instance.playSpeed;
		} else if(DataManager.Instance.gameSpeed4Full == 1 && DataManager.Instance.playSpeed == 2) {
			DataManager.Instance.playSpeed = 4;
			Time.timeScale = DataManager.Instance.playSpeed;
		} else if(DataManager.Instance.playSpeed == 2 && DataManager.Instance.playSpeed4Time > 0 && DataManager.Instance.gameSpeed4Full != 1) {
			DataManager.Instance.playSpeed = 4;
			Time.timeScale = DataManager.Instance.playSpeed;
		} else {
			DataManager.Instance.playSpeed = 1;
			Time.timeScale = DataManager.Instance.playSpeed;
		}
	}

	// 탑 결과 창 닫기
	public void TopResult_Close_Button () {
		// Closing the result clears player_TopDie and hands the player back to Go_FieldReid.
		TopChallengeResult_Panel.SetActive(false);
		DataManager.Instance.player_TopDie = false;
		player.GetComponent<PlayerMoveNew>().Go_FieldReid();
	}
}
