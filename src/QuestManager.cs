/*
 * Runs a repeating timed quest: after a five-second search it picks a random quest text, fills a
 * bar over ten seconds, pays the reward for the current questLevel in gold and then starts again.
 * Text, reward and upgrade cost come from the string table DataManager.questData, in columns 0, 1
 * and 2. The upgrade button spends gold to raise questLevel and restarts the cycle.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class QuestManager : MonoBehaviour
{
	public Text QuestText;
	public Text QuestButtonText;
	public GameObject QuestUpgradeButton;
	public Image Bar;

	public bool QuestOK;
	private bool QuestOn;

	public string quest;
	public int questNumber;

	public float questTimeCurrent;
	private float questTimeMax = 10f;

	private void Update()
	{
		QuestText.text = quest;
		// The cost is parsed from the table every frame, so column 2 of the current row must hold
		// a valid integer.
		QuestButtonText.text = "업그레이드 비용\n" + (long.Parse (DataManager.Instance.questData [DataManager.Instance.questLevel, 2])).ToString ("n0") + "골드";
		Bar.fillAmount = questTimeCurrent / questTimeMax;
	}

	public void Quest_Upgrade_Button()
	{
		SoundManager.Instance.PlaySound ("button");
		if (DataManager.Instance.questLevel < 99) {
			if (DataManager.Instance.gold >= long.Parse (DataManager.Instance.questData [DataManager.Instance.questLevel, 2])) {
				DataManager.Instance.MessageBox ("업그레이드 완료\n더 좋은 보상의 퀘스트를 찾습니다.");
				DataManager.Instance.gold -= (long.Parse (DataManager.Instance.questData [DataManager.Instance.questLevel, 2]));
				DataManager.Instance.questLevel++;
				SoundManager.Instance.PlaySound ("upgrade");
				// Stopping by name works because Start launches the coroutine by the same name;
				// Start then begins a fresh search at the new level.
				StopCoroutine ("QuestStart");
				QuestOK = false;
				QuestOn = false;
				Start ();
				// The upgrade stops at the table's last row (99), where the button is hidden.
				if (DataManager.Instance.questLevel < 99) {
					QuestUpgradeButton.SetActive (true);
				} else {
					QuestUpgradeButton.SetActive (false);
				}
			} else {
				DataManager.Instance.MessageBox ("골드가 부족합니다.");
			}
		} else {
			DataManager.Instance.MessageBox ("더이상 업그레이드 할 수 없습니다.");
		}
	}

	public void Quest_Button()
	{
		DataManager.Instance.gold += (long.Parse (DataManager.Instance.questData [DataManager.Instance.questLevel, 1]));
		DataManager.Instance.InfoMessage ("<color=\"#E6FF00FF\">퀘스트보상으로 " + (long.Parse (DataManager.Instance.questData [DataManager.Instance.questLevel, 1])).ToString ("n0") + "골드를 받았습니다.</Color>");
		QuestOK = false;
		QuestOn = false;
		Start ();
	}

	private void Start()
	{
		quest = "퀘스트 찾는 중...";
		StartCoroutine ("QuestStart");
	}

	private IEnumerator QuestStart()
	{
		questTimeCurrent = 0;
		if (QuestOn == false) {
			QuestOn = true;
		}
		yield return new WaitForSeconds (5f);
		// The text comes from a random row 0 to 99, while the reward comes from the questLevel
		// row, so the two rows need not match.
		questNumber = Random.Range (0, 100);
		quest = DataManager.Instance.questData [questNumber,0] + "\n보상 : " + long.Parse (DataManager.Instance.questData [DataManager.Instance.questLevel, 1]).ToString ("n0") + "골드";
		questTimeMax = 10f;
		// Waits in real time, so time scale does not stretch the ten seconds; about 100 steps of
		// 0.1 fill the bar.
		do {
			questTimeCurrent += 0.1f;
			yield return new WaitForSecondsRealtime (0.1f);
		} while (questTimeCurrent < questTimeMax);
		QuestOK = true;
		// Pays out and restarts through Start, so quests repeat without player input.
		Quest_Button();
	}
}
