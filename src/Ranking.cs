/*
 * Shows one of five remote leaderboards. Each tab button highlights its tab, clears the rows and
 * starts Rank_GetList with a board index from 0 to 4. The coroutine downloads the board as
 * delimited text and writes a decoded name and a score into each row. Enabling the panel always
 * loads board 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class Ranking : MonoBehaviour {

	public Text RankNameText;

	public Text[] Rank_GuildName;
	public Text[] Rank_Score;
	public GameObject[] Rank_Button;
	public GameObject[] B_Rank_Button;

	/// <summary>
	/// Address of the last board requested; a mode outside 0 to 4 leaves the previous address in
	/// place.
	/// </summary>
	string url;

	void OnEnable()
	{
		HeroLevel_Rank_Button ();
	}

	private IEnumerator Rank_GetList(int mode)
	{
		if (mode == 0) {
			url = string.Format ("http://dreamlo.com/lb/YOUR_PUBLIC_CODE_0/pipe/30");
		} else if (mode == 1) {
			url = string.Format ("http://dreamlo.com/lb/YOUR_PUBLIC_CODE_1/pipe/30");
		} else if (mode == 2) {
			url = string.Format ("http://dreamlo.com/lb/YOUR_PUBLIC_CODE_2/pipe/30");
		} else if (mode == 3) {
			url = string.Format ("http://dreamlo.com/lb/YOUR_PUBLIC_CODE_3/pipe/30");
		} else if (mode == 4) {
			url = string.Format ("http://dreamlo.com/lb/YOUR_PUBLIC_CODE_4/pipe/30");
		}
		WWW www = new WWW (url);
		yield return www;
		// Fields and lines split on the same delimiters give one flat list in which every six
		// fields form one entry, name first and score second.
		char[] delimiterChars = { '|', '\n', };
		string[] RankData = www.text.Split (delimiterChars);
		int j = 0;
		// The Length - 1 bound stops a last lone field, such as the one Split leaves after a
		// trailing newline, from starting an entry; j must stay below the number of rows.
		for (int i = 0; i < RankData.Length - 1; i += 6) {
			// The name field is Base64 of UTF-8 text, and only the part before its first comma is
			// shown, so the decoded text must contain a comma; decoded Knight,42 shows Knight.
			Rank_GuildName [j].text = System.Text.Encoding.UTF8.GetString ((System.Convert.FromBase64String (RankData [i]))).Substring (0, ((System.Text.Encoding.UTF8.GetString ((System.Convert.FromBase64String (RankData [i]))).IndexOf (','))));
			Rank_Score [j].text = int.Parse (RankData [i + 1]).ToString ("n0");
			j++;
		}
	}

	/// <summary>
	/// Stops an earlier fetch and blanks every row before a new fetch, so neither a late reply nor
	/// fewer returned entries leave another board's rows behind.
	/// </summary>
	private void RankingViewReset()
	{
		StopAllCoroutines ();
		for (int i = 0; i < Rank_GuildName.Length; i++) {
			Rank_GuildName [i].text = "Loading..";
			Rank_Score [i].text = string.Empty;
		}
		RankNameText.text = "Loading..";
	}

	/// <summary>
	/// Each tab method turns on only its own Rank_Button, hides only its own B_Rank_Button, resets
	/// the rows and loads the board with its own index.
	/// </summary>
	public void HeroLevel_Rank_Button()
	{
		Rank_Button [0].SetActive (true);
		Rank_Button [1].SetActive (false);
		Rank_Button [2].SetActive (false);
		Rank_Button [3].SetActive (false);
		Rank_Button [4].SetActive (false);
		B_Rank_Button [0].SetActive (false);
		B_Rank_Button [1].SetActive (true);
		B_Rank_Button [2].SetActive (true);
		B_Rank_Button [3].SetActive (true);
		B_Rank_Button [4].SetActive (true);
		// The reset must come before the title because it overwrites the title with the loading
		// text.
		RankingViewReset ();
		RankNameText.text = "가문영웅 최고레벨";
		StartCoroutine (Rank_GetList (0));
	}
	public void FieldStage_Rank_Button()
	{
		Rank_Button [0].SetActive (false);
		Rank_Button [1].SetActive (true);
		Rank_Button [2].SetActive (false);
		Rank_Button [3].SetActive (false);
		Rank_Button [4].SetActive (false);
		B_Rank_Button [0].SetActive (true);
		B_Rank_Button [1].SetActive (false);
		B_Rank_Button [2].SetActive (true);
		B_Rank_Button [3].SetActive (true);
		B_Rank_Button [4].SetActive (true);
		RankingViewReset ();
		RankNameText.text = "필드전 최고스테이지";
		StartCoroutine (Rank_GetList (1));
	}
	public void BossReid_Rank_Button()
	{
		Rank_Button [0].SetActive (false);
		Rank_Button [1].SetActive (false);
		Rank_Button [2].SetActive (true);
		Rank_Button [3].SetActive (false);
		Rank_Button [4].SetActive (false);
		B_Rank_Button [0].SetActive (true);
		B_Rank_Button [1].SetActive (true);
		B_Rank_Button [2].SetActive (false);
		B_Rank_Button [3].SetActive (true);
		B_Rank_Button [4].SetActive (true);
		RankingViewReset ();
		RankNameText.text = "보스전 최고스테이지";
		StartCoroutine (Rank_GetList (2));
	}
	public void PortionTop_Rank_Button()
	{
		Rank_Button [0].SetActive (false);
		Rank_Button [1].SetActive (false);
		Rank_Button [2].SetActive (false);
		Rank_Button [3].SetActive (true);
		Rank_Button [4].SetActive (false);
		B_Rank_Button [0].SetActive (true);
		B_Rank_Button [1].SetActive (true);
		B_Rank_Button [2].SetActive (true);
		B_Rank_Button [3].SetActive (false);
		B_Rank_Button [4].SetActive (true);
		RankingViewReset ();
		RankNameText.text = "물약의탑 최고스테이지";
		StartCoroutine (Rank_GetList (3));
	}
	public void JangbiTop_Rank_Button()
	{
		Rank_Button [0].SetActive (false);
		Rank_Button [1].SetActive (false);
		Rank_Button [2].SetActive (false);
		Rank_Button [3].SetActive (false);
		Rank_Button [4].SetActive (true);
		B_Rank_Button [0].SetActive (true);
		B_Rank_Button [1].SetActive (true);
		B_Rank_Button [2].SetActive (true);
		B_Rank_Button [3].SetActive (true);
		B_Rank_Button [4].SetActive (false);
		RankingViewReset ();
		RankNameText.text = "장비의탑 최고스테이지";
		StartCoroutine (Rank_GetList (4));
	}
}
