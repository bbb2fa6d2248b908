/*
 * Submits the player's ten lifetime records to dreamlo leaderboards, reads back the player's place
 * on each, and shows records and places on two UI texts. OnEnable builds the player key from guild
 * and device ID, resets every place to "?", and starts the blacklist check. Only when the device
 * ID is not found on that list are the ten Server coroutines started. Each upload, once its
 * request returns, starts its matching Rank coroutine, which writes one place field. Update
 * redraws both texts every frame from DataManager and those fields, so places change from "?" as
 * their requests finish, in any order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GuildHistory : MonoBehaviour
{
    public Text HistoryText;
    public Text ProfileText;
    /// <summary>
    /// Holds the device ID from a matching blacklist entry after BlackList_Co runs; it is null
    /// until the first check and is reset at the start of each check.
    /// </summary>
    private string blackListName = null;

    /// <summary>
    /// Leaderboard places as display text, one per record; "?" until the matching Rank coroutine
    /// parses a reply, and reset to "?" in OnEnable so a reopened panel starts from "?" again.
    /// </summary>
    string stageRank = "?", BossRiedRank = "?", PortionTopRank = "?", JangbiTopRank = "?", totalKillMobRank = "?", totalKillBossMobRank = "?", totalKillTopMobRank = "?",
            playerTotalLevelRank = "?", totalUsePortionRank = "?",bestLevelRank= "?";

    /// <summary>
    /// Each ServerN starts its upload coroutine by method name, which Unity looks up at run time,
    /// so renaming a ServerN_Co or Rank_N_Co method breaks the call without a compile error.
    /// </summary>
    public void Server()
    {
        StartCoroutine("Server_Co");
    }
    public void Server2()
    {
        StartCoroutine("Server2_Co");
    }
    public void Server3()
    {
        StartCoroutine("Server3_Co");
    }
    public void Server4()
    {
        StartCoroutine("Server4_Co");
    }
    public void Server5()
    {
        StartCoroutine("Server5_Co");
    }
    public void Server6()
    {
        StartCoroutine("Server6_Co");
    }
    public void Server7()
    {
        StartCoroutine("Server7_Co");
    }
    public void Server8()
    {
        StartCoroutine("Server8_Co");
    }
    public void Server9()
    {
        StartCoroutine("Server9_Co");
    }
    public void Server10()
    {
        StartCoroutine("Server10_Co");
    }

	/// <summary>
	/// Adds or updates the player's entry on the stage board: the path carries the escaped key, the
	/// score, a fixed 0 in the seconds field and the escaped hero name as the text; string.Format
	/// receives the finished string and adds nothing to it.
	/// </summary>
	IEnumerator Server_Co()
    {
        // 스테이지 업로드
        string url = string.Format("http://dreamlo.com/lb/PRIVATE_CODE_1/add/" + DataManager.Instance.NickNameACII + "/" + DataManager.Instance.bestStage.ToString() + "/" + "0" + "/" + System.Uri.EscapeDataString(DataManager.Instance.bestStageHero));

        WWW www = new WWW(url);
        yield return www;

        // Rank_1_Co is chained here so the place is read only after the new score was sent, not
        // before.
        if (www.isDone)
        {
            StartCoroutine("Rank_1_Co");
        }
    }
    /// <summary>
    /// Same upload as Server_Co for the boss stage record; it starts Rank_2_Co without checking
    /// isDone.
    /// </summary>
    IEnumerator Server2_Co()
    {
        // 방이념스테이지 업로드
        string url2 = string.Format("http://dreamlo.com/lb/PRIVATE_CODE_2/add/" + DataManager.Instance.NickNameACII + "/" + DataManager.Instance.bestBossRiedStage.ToString() + "/" + "0" +"/" + System.Uri.EscapeDataString(DataManager.Instance.bestBossRiedStageHero));

        WWW www2 = new WWW(url2);
        yield return www2;

        StartCoroutine("Rank_2_Co");
    }
    IEnumerator Server3_Co()
    {
        // 물약의탑 업로드
        string url3 = string.Format("http://dreamlo.com/lb/PRIVATE_CODE_3/add/" + DataManager.Instance.NickNameACII + "/" + DataManager.Instance.bestPortionStage.ToString() + "/" + "0" + "/" + System.Uri.EscapeDataString(DataManager.Instance.bestPortionStageHero));

        WWW www3 = new WWW(url3);
        yield return www3;

        StartCoroutine("Rank_3_Co");
    }
    IEnumerator Server4_Co()
    {
        // 장비의탑
        string url4 = string.Format("http://dreamlo.com/lb/PRIVATE_CODE_4/add/" + DataManager.Instance.NickNameACII + "/" + DataManager.Instance.bestJangbiStage.ToString() + "/" + "0"  + "/" + System.Uri.EscapeDataString(DataManager.Instance.bestJangbiStageHero));

        WWW www4 = new WWW(url4);
        yield return www4;

        StartCoroutine("Rank_4_Co");
    }
    /// <summary>
    /// Server5_Co to Server9_Co send a count rather than a stage, but all of them put bestStageHero
    /// in the text field.
    /// </summary>
    IEnumerator Server5_Co()
    {
        // 잡은몬스터
        string url5 = string.Format("http://dreamlo.com/lb/PRIVATE_CODE_5/add/" + DataManager.Instance.NickNameACII + "/" + DataManager.Instance.totalKillMob.ToString() + "/" + "0" + "/" + System.Uri.EscapeDataString(DataManager.Instance.bestStageHero));

        WWW www5 = new WWW(url5);
        yield return www5;

        StartCoroutine("Rank_5_Co");
    }
    IEnumerator Server6_Co()
    {
        // 잡은보스몬스터
        string url6 = string.Format("http://dreamlo.com/lb/PRIVATE_CODE_6/add/" + DataManager.Instance.NickNameACII + "/" + DataManager.Instance.totalKillBossMob.ToString() + "/" + "0" + "/" + System.Uri.EscapeDataString(DataManager.Instance.bestStageHero));

        WWW www6 = new WWW(url6);
        yield return www6;

        StartCoroutine("Rank_6_Co");
    }
    IEnumerator Server7_Co()
    {
        // 잡은탑몬스터
        string url7 = string.Format("http://dreamlo.com/lb/PRIVATE_CODE_7/add/" + DataManager.Instance.NickNameACII + "/" + DataManager.Instance.totalKillTopMob.ToString() + "/" + "0"  + "/" + System.Uri.EscapeDataString(DataManager.Instance.bestStageHero));

        WWW www7 = new WWW(url7);
        yield return www7;

        StartCoroutine("Rank_7_Co");
    }
    IEnumerator Server8_Co()
    {
        // 용사레벨 누적
        string url8 = string.Format("http://dreamlo.com/lb/PRIVATE_CODE_8/add/" + DataManager.Instance.NickNameACII + "/" + DataManager.Instance.playerTotalLevel.ToString() + "/" + "0"  + "/" + System.Uri.EscapeDataString(DataManager.Instance.bestStageHero));

        WWW www8 = new WWW(url8);
        yield return www8;

        StartCoroutine("Rank_8_Co");
    }
    IEnumerator Server9_Co()
    {
        // 총 사용물약
        string url9 = string.Format("http://dreamlo.com/lb/PRIVATE_CODE_9/add/" + DataManager.Instance.NickNameACII + "/" + DataManager.Instance.totalUsePortion.ToString() + "/" + "0"  + "/" + System.Uri.EscapeDataString(DataManager.Instance.bestStageHero));

        WWW www9 = new WWW(url9);
        yield return www9;

        StartCoroutine("Rank_9_Co");
    }

    /// <summary>
    /// Sends playerBestLevel with bestLevelHero as the text, then reads the place shown on the
    /// first HistoryText line.
    /// </summary>
    IEnumerator Server10_Co()
    {
        // 레벨
        string url10 = string.Format("http://dreamlo.com/lb/PRIVATE_CODE_10/add/" + DataManager.Instance.NickNameACII + "/" + DataManager.Instance.playerBestLevel.ToString() + "/" + "0" + "/" + System.Uri.EscapeDataString(DataManager.Instance.bestLevelHero));

        WWW www10 = new WWW(url10);
        yield return www10;

        StartCoroutine("Rank_10_Co");
    }

    /// <summary>
    /// Reads back the player's own entry on the stage board by its key, then stores its place in
    /// stageRank; Rank_2_Co to Rank_10_Co repeat this for their own board and field.
    /// </summary>
    IEnumerator Rank_1_Co()
    {
        string url = string.Format("http://dreamlo.com/lb/PUBLIC_CODE_1/pipe-get/" + DataManager.Instance.NickNameACII);
        WWW www = new WWW(url);
        yield return www;
        if (www.isDone == true)
        {
            if (www.text != null)
            {
                char[] delimiterChars = { '|', '\n' };
                // Splitting on both '|' and newline turns the reply into one flat array of fields;
                // for a single entry the sixth field, words[5], is the position the code reads.
                string[] words = www.text.Split(delimiterChars);

                // The code treats that field as counting from 0 and adds 1: a reply with 0 there
                // shows as rank 1, one with 4 as rank 5.
                stageRank = (int.Parse(words[5]) + 1).ToString();
            }
        }
    }
    IEnumerator Rank_2_Co()
    {
        string url2 = string.Format("http://dreamlo.com/lb/PUBLIC_CODE_2/pipe-get/" + DataManager.Instance.NickNameACII);
        WWW www2 = new WWW(url2);
        yield return www2;
        if (www2.isDone == true)
        {
            if (www2.text != null)
            {
                char[] delimiterChars = { '|', '\n' };
                string[] words = www2.text.Split(delimiterChars);

                BossRiedRank = (int.Parse(words[5]) + 1).ToString();
            }
        }
    }
    IEnumerator Rank_3_Co()
    {
        string url3 = string.Format("http://dreamlo.com/lb/PUBLIC_CODE_3/pipe-get/" + DataManager.Instance.NickNameACII);
        WWW www3 = new WWW(url3);
        yield return www3;
        if (www3.isDone == true)
        {
            if (www3.text != null)
            {
                char[] delimiterChars = { '|', '\n' };
                string[] words = www3.text.Split(delimiterChars);

                PortionTopRank = (int.Parse(words[5]) + 1).ToString();
            }
        }
    }
    IEnumerator Rank_4_Co()
    {
        string url4 = string.Format("http://dreamlo.com/lb/PUBLIC_CODE_4/pipe-get/" + DataManager.Instance.NickNameACII);
        WWW www4 = new WWW(url4);
        yield return www4;
        if (www4.isDone == true)
        {
            if (www4.text != null)
            {
                char[] delimiterChars = { '|', '\n' };
                string[] words = www4.text.Split(delimiterChars);

                JangbiTopRank = (int.Parse(words[5]) + 1).ToString();
            }
        }
    }
    IEnumerator Rank_5_Co()
    {
        string url5 = string.Format("http://dreamlo.com/lb/PUBLIC_CODE_5/pipe-get/" + DataManager.Instance.NickNameACII);
        WWW www5 = new WWW(url5);
        yield return www5;
        if (www5.isDone == true)
        {
            if (www5.text != null)
            {
                char[] delimiterChars = { '|', '\n' };
                string[] words = www5.text.Split(delimiterChars);

                totalKillMobRank = (int.Parse(words[5]) + 1).ToString();
            }
        }
    }
    IEnumerator Rank_6_Co()
    {
        string url6 = string.Format("http://dreamlo.com/lb/PUBLIC_CODE_6/pipe-get/" + DataManager.Instance.NickNameACII);
        WWW www6 = new WWW(url6);
        yield return www6;
        if (www6.isDone == true)
        {
            if (www6.text != null)
            {
                char[] delimiterChars = { '|', '\n' };
                string[] words = www6.text.Split(delimiterChars);

                totalKillBossMobRank = (int.Parse(words[5]) + 1).ToString();
            }
        }
    }
    IEnumerator Rank_7_Co()
    {
        string url7 = string.Format("http://dreamlo.com/lb/PUBLIC_CODE_7/pipe-get/" + DataManager.Instance.NickNameACII);
        WWW www7 = new WWW(url7);
        yield return www7;
        if (www7.isDone == true)
        {
            if (www7.text != null)
            {
                char[] delimiterChars = { '|', '\n' };
                string[] words = www7.text.Split(delimiterChars);

                totalKillTopMobRank = (int.Parse(words[5]) + 1).ToString();
            }
        }
    }
    IEnumerator Rank_8_Co()
    {
        string url8 = string.Format("http://dreamlo.com/lb/PUBLIC_CODE_8/pipe-get/" + DataManager.Instance.NickNameACII);
        WWW www8 = new WWW(url8);
        yield return www8;
        if (www8.isDone == true)
        {
            if (www8.text != null)
            {
                char[] delimiterChars = { '|', '\n' };
                string[] words = www8.text.Split(delimiterChars);

                playerTotalLevelRank = (int.Parse(words[5]) + 1).ToString();
            }
        }
    }
    IEnumerator Rank_9_Co()
    {
        string url9 = string.Format("http://dreamlo.com/lb/PUBLIC_CODE_9/pipe-get/" + DataManager.Instance.NickNameACII);
        WWW www9 = new WWW(url9);
        yield return www9;
        if (www9.isDone == true)
        {
            if (www9.text != null)
            {
                char[] delimiterChars = { '|', '\n' };
                string[] words = www9.text.Split(delimiterChars);

                totalUsePortionRank = (int.Parse(words[5]) + 1).ToString();
            }
        }
    }
    IEnumerator Rank_10_Co()
    {
        string url10 = string.Format("http://dreamlo.com/lb/PUBLIC_CODE_10/pipe-get/" + DataManager.Instance.NickNameACII);
        WWW www10 = new WWW(url10);
        yield return www10;
        if (www10.isDone == true)
        {
            if (www10.text != null)
            {
                char[] delimiterChars = { '|', '\n' };
                string[] words = www10.text.Split(delimiterChars);

                bestLevelRank = (int.Parse(words[5]) + 1).ToString();
            }
        }
    }

    /// <summary>
    /// Runs each time the panel is shown, so every opening starts a fresh blacklist check and,
    /// through it, a fresh round of uploads and rank reads.
    /// </summary>
    void OnEnable()
    {        
        // The key is guild name, a comma, then the device ID; BlackList_Co relies on the device ID
        // being the part after the last comma.
        DataManager.Instance.Ranking_ID = (DataManager.Instance.playerGuild + "," + DataManager.Instance.android_ID);

        // Base64 of the UTF-8 key, then URL-escaped because Base64 may contain '+', '/' and '=',
        // which would break the path segments of the dreamlo URLs; a raw '/' would split the name
        // into two segments.
        DataManager.Instance.NickNameACII = System.Uri.EscapeDataString(System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(DataManager.Instance.Ranking_ID)));
        
        stageRank = "?";
        BossRiedRank = "?";
        PortionTopRank = "?";
        JangbiTopRank = "?";
        totalKillMobRank = "?";
        totalKillBossMobRank = "?";
        totalKillTopMobRank = "?";
        playerTotalLevelRank = "?";
        totalUsePortionRank = "?";
        bestLevelRank = "?";
        // Must run after NickNameACII is set, since the uploads and rank reads it may start build
        // their URLs from that value.
        BlackList();
    }

    /// <summary>
    /// Rebuilt every frame rather than on change, so new DataManager values and places that arrive
    /// later show without any extra call.
    /// </summary>
    void Update()
    {
        // n0 formats numbers with group separators and no decimals, e.g. 12345 becomes 12,345 in
        // cultures that group with commas.
        ProfileText.text = (DataManager.Instance.playerGuild + " 가문" + "\n" + DataManager.Instance.playerGuildNumber.ToString("n0") + "대 용사 " + DataManager.Instance.playerName + "\n" + "LEVEL " + DataManager.Instance.playerLevel.ToString("n0"));

        // Each record line appends its place inside a rich-text colour tag, e.g. (전체 3위) once its
        // Rank coroutine has stored "3", or (전체 ?위) before that; bestLevelRank belongs to the
        // first line.
        HistoryText.text = ("용사 최고 레벨 : " + DataManager.Instance.playerBestLevel.ToString("n0") + "<color=\"#00ffff\">(전체 " + bestLevelRank + "위)</Color>" + "\n" + "달성자 : " + DataManager.Instance.bestLevelHero
            + "\n" + "최고 도달 필드전 스테이지 : " + DataManager.Instance.bestStage.ToString("n0") + "<color=\"#00ffff\">(전체 " + stageRank + "위)</Color>" + "\n" + "달성자 : " + DataManager.Instance.bestStageHero
            + "\n" + "최고 보스전 스테이지 : " + DataManager.Instance.bestBossRiedStage.ToString("n0") + " <color=\"#00ffff\">(전체 " + BossRiedRank + "위)</Color>" + "\n" + "달성자 : " + DataManager.Instance.bestBossRiedStageHero
            + "\n" + "최고 물약의탑 층 : " + DataManager.Instance.bestPortionStage.ToString("n0") + "F <color=\"#00ffff\">(전체 " + PortionTopRank + "위)</Color>" + "\n" + "달성자 : " + DataManager.Instance.bestPortionStageHero
            + "\n" + "최고 장비의탑 층 : " + DataManager.Instance.bestJangbiStage.ToString("n0") + "F <color=\"#00ffff\">(전체 " + JangbiTopRank + "위)</Color>" + "\n" + "달성자 : " + DataManager.Instance.bestJangbiStageHero
            + "\n\n"
            + "잡은 총 몬스터 수 : " + DataManager.Instance.totalKillMob.ToString("n0") + " <color=\"#00ffff\">(전체 " + totalKillMobRank + "위)</Color>"
            + "\n" + "잡은 보스몬스터 수 : " + DataManager.Instance.totalKillBossMob.ToString("n0") + " <color=\"#00ffff\">(전체 " + totalKillBossMobRank + "위)</Color>"
            + "\n" + "잡은 던전몬스터 수 : " + DataManager.Instance.totalKillTopMob.ToString("n0") + " <color=\"#00ffff\">(전체 " + totalKillTopMobRank + "위)</Color>"
            + "\n"
            + "\n" + "용사레벨 누적 : " + DataManager.Instance.playerTotalLevel.ToString("n0") + " <color=\"#00ffff\">(전체 " + playerTotalLevelRank + "위)</Color>"
            + "\n" + "총 사용 물약 수 : " + DataManager.Instance.totalUsePortion.ToString("n0") + " <color=\"#00ffff\">(전체 " + totalUsePortionRank + "위)</Color>");
    }

    private void BlackList()
    {
        StartCoroutine(BlackList_Co());
    }
    /// <summary>
    /// Downloads the whole blacklist board and decides whether this device may upload; it is the
    /// only place in this class that calls Server to Server10.
    /// </summary>
    IEnumerator BlackList_Co()
    {
        string url = string.Format("http://dreamlo.com/lb/PUBLIC_CODE_BLACKLIST/pipe");
            WWW www = new WWW(url);
            yield return www;
            // Reset before the scan so a match from an earlier opening does not carry over; it
            // changes only when an entry matches.
            blackListName = "aa";
            if (www.isDone == true)
            {
                if (www.text != null)
                {
                    char[] delimiterChars = { '|', '\n' };
                    string[] words = www.text.Split(delimiterChars);

                    // Each entry spans six fields, so j jumps from one name field to the next; the
                    // bound stops before a trailing partial record, e.g. 13 fields from two
                    // entries plus an empty string after the last newline give j = 0 and 6 only.
                    for (int j = 0; j < words.Length - 5; j = j + 6)
                    {
                        // Entry names are read as the same Base64 form OnEnable builds, decoded
                        // and split on ',' so the last part is the device ID; a name not in Base64
                        // form makes FromBase64String throw.
                        string[] nickname = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(words[j + 0])).Split(new char[] { ',' });
                        if (DataManager.Instance.android_ID == nickname[nickname.Length - 1])
                        {
                            blackListName = (nickname[nickname.Length - 1]);
                        }
                    }

                    // A listed device skips every upload and rank read, so all of its places stay
                    // "?".
                    if (DataManager.Instance.android_ID == blackListName)
                    {
                    }
                    else
                    {
                        // The ten uploads start together and finish in any order; each writes a
                        // separate rank field, so they do not overwrite one another.
                        Server();
                        Server2();
                        Server3();
                        Server4();
                        Server5();
                        Server6();
                        Server7();
                        Server8();
                        Server9();
                        Server10();
                    }
                }
            }
    }
}
