/*
 * Runs a three-tab shop screen that spends the gem balance in DataManager.Instance.dia, and grants
 * gems for watching a rewarded Unity ad behind a 90-second cooldown. Awake starts the ADtime_Co
 * countdown, which hides the ad button until ADtime reaches zero, while Update redraws the
 * remaining seconds every frame. UnityAD_Button calls ShowRewardedAd, whose result callback
 * HandleShowResult pays out and restarts the countdown only when the ad finishes. Every purchase
 * method follows one pattern: compare dia to a price, subtract it, add the goods to a DataManager
 * field, and report through DataManager.MessageBox.
 */
using System.Collections;
using System.Collections.Generic;


using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class ShopManager : MonoBehaviour
{

    /// <summary>
    /// Content panels for the three tabs; after any of the three PanelOpen methods runs, exactly
    /// one of them is active.
    /// </summary>
    public GameObject Shop1;
    public GameObject Shop2;
    public GameObject Shop3;

    /// <summary>
    /// Tab indicators paired by number with Shop1 to Shop3 and switched in step with them.
    /// </summary>
    public GameObject ShopButton1;
    public GameObject ShopButton2;
    public GameObject ShopButton3;

    /// <summary>
    /// Hidden by ADtime_Co while the cooldown runs and shown again when ADtime reaches zero.
    /// </summary>
    public GameObject AD_Button;
    public Text ADtimeText;
    /// <summary>
    /// Seconds left in the ad cooldown; ADtime_Co resets it to 90 every time it starts, so an
    /// Inspector value here is replaced before the first second is counted.
    /// </summary>
    public int ADtime = 90;

    /// <summary>
    /// Passed straight to Advertisement.Initialize in Start.
    /// </summary>
    [SerializeField] bool testMode = false;
    [SerializeField] string androidGameId = "YOUR_ANDROID_GAME_ID";
    [SerializeField] string iosGameId = "YOUR_IOS_GAME_ID";

    /// <summary>
    /// Start runs after Awake, so the cooldown is already counting before the SDK is asked to
    /// initialize; the isInitialized check keeps a reloaded scene from initializing a second time.
    /// </summary>
    void Start()
    {
        string gameId = null;
        gameId = androidGameId;

        if (Advertisement.isSupported) { // Check if UnityAds is supported on the platform
            if (!Advertisement.isInitialized) { // Checks if UnityAds is already initialized
                Advertisement.Initialize(gameId, testMode);
            }
        }
    }

    void Awake()
    {
        // StartCoroutine runs ADtime_Co up to its first yield at once, so ADtime is 90 and the
        // button is hidden before the first Update.
        StartCoroutine("ADtime_Co");
    }

    void Update()
    {
        // Rebuilt every frame with the seconds suffix, so the label follows ADtime without the
        // coroutine touching any UI text.
        ADtimeText.text = ADtime.ToString() + "초 남음";
    }

    /// <summary>
    /// From 90, each pass waits one real-time second and then decrements, so after 90 waits ADtime
    /// is 0, the loop exits and the button reappears. WaitForSecondsRealtime ignores
    /// Time.timeScale, so slowing or pausing game time does not stretch the cooldown. The wait
    /// comes before the check, so the loop always waits at least once.
    /// </summary>
    IEnumerator ADtime_Co()
    {
        ADtime = 90;
        AD_Button.SetActive(false);

        do
        {
            yield return new WaitForSecondsRealtime(1.0f);
            ADtime--;

        } while (ADtime > 0);

        AD_Button.SetActive(true);
    }

    public void UnityAD_Button()
    {
        ShowRewardedAd();
    }

    /// <summary>
    /// The ad is shown only when the rewardedVideo placement reports ready; otherwise the player
    /// gets a retry message and no callback fires, so neither the gems nor the cooldown change.
    /// </summary>
    public void ShowRewardedAd()
    {
        // Check if UnityAds ready before calling Show method:
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };

            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            DataManager.Instance.MessageBox("광고가 모두 소진되었거나 일시적으로 로딩이 되지 않았습니다. 잠시 후 다시 시도해 주세요.(하루 25번)");
        }
    }

    /// <summary>
    /// Only a finished ad adds 2 gems and restarts ADtime_Co, hiding the button for another 90
    /// seconds; a skipped or failed ad only shows a message and leaves the button visible for
    /// another try.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                DataManager.Instance.dia += 2;
                DataManager.Instance.MessageBox("보석이 지급되었습니다.");
                StartCoroutine("ADtime_Co");
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                DataManager.Instance.MessageBox("광고가 스킵되었습니다. 다음에 다시 시도해 주세요.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                DataManager.Instance.MessageBox("광고 송출에 실패하였습니다. 다음에 다시 시도해 주세요.");
                break;
        }
    }


    /// <summary>
    /// Each PanelOpen method plays the button sound, then activates one panel with its tab button
    /// and deactivates the other two: Item maps to 1, Toc to 2, Cash to 3.
    /// </summary>
    public void ItemPanelOpen()
    {
        SoundManager.Instance.PlaySound("button");
        Shop1.SetActive(true);
        Shop2.SetActive(false);
        Shop3.SetActive(false);

        ShopButton1.SetActive(true);
        ShopButton2.SetActive(false);
        ShopButton3.SetActive(false);
    }

    public void TocPanelOpen()
    {
        SoundManager.Instance.PlaySound("button");
        Shop1.SetActive(false);
        Shop2.SetActive(true);
        Shop3.SetActive(false);

        ShopButton1.SetActive(false);
        ShopButton2.SetActive(true);
        ShopButton3.SetActive(false);
    }

    public void CashPanelOpen()
    {
        SoundManager.Instance.PlaySound("button");
        Shop1.SetActive(false);
        Shop2.SetActive(false);
        Shop3.SetActive(true);

        ShopButton1.SetActive(false);
        ShopButton2.SetActive(false);
        ShopButton3.SetActive(true);
    }

    /// <summary>
    /// The check uses &gt;=, so a balance exactly equal to the price succeeds and leaves 0; because
    /// every purchase checks before subtracting, these methods never take dia below zero. This one
    /// charges 10 gems and adds 1200 to playSpeed4Time.
    /// </summary>
    public void PlaySpeed4_Buy_Button()
    {
        if (DataManager.Instance.dia >= 10)
        {
            DataManager.Instance.dia -= 10;
            DataManager.Instance.playSpeed4Time += 1200;
            DataManager.Instance.MessageBox("구매하였습니다.");
        }
        else
        {
            DataManager.Instance.MessageBox("보석이 부족합니다.");
        }
    }

    /// <summary>
    /// The three ticket purchases each cost 2 gems and add one to their own counter.
    /// </summary>
    public void BossReidTicket_Buy_Button()
    {
        if (DataManager.Instance.dia >= 2)
        {
            DataManager.Instance.dia -= 2;
            DataManager.Instance.bossRiedTicket++;
            DataManager.Instance.MessageBox("구매하였습니다.");
        }
        else
        {
            DataManager.Instance.MessageBox("보석이 부족합니다.");
        }
    }

    public void PortionTopTicket_Buy_Button() 
    {
        if (DataManager.Instance.dia >= 2)
        {
            DataManager.Instance.dia -= 2;
            DataManager.Instance.portionTopTicket++;
            DataManager.Instance.MessageBox("구매하였습니다.");
        }
        else
        {
            DataManager.Instance.MessageBox("보석이 부족합니다.");
        }
    }

    public void JangbiTopTicket_Buy_Button()
    {
        if (DataManager.Instance.dia >= 2)
        {
            DataManager.Instance.dia -= 2;
            DataManager.Instance.jangbiTopTicket++;
            DataManager.Instance.MessageBox("구매하였습니다.");
        }
        else
        {
            DataManager.Instance.MessageBox("보석이 부족합니다.");
        }
    }

    /// <summary>
    /// gene1 costs 5 gems and gene2 below costs 10; each adds one unit.
    /// </summary>
    public void Gene1_Buy_Button() 
    {
        if (DataManager.Instance.dia >= 5)
        {
            DataManager.Instance.dia -= 5;
            DataManager.Instance.gene1++;
            DataManager.Instance.MessageBox("구매하였습니다.");
        }
        else
        {
            DataManager.Instance.MessageBox("보석이 부족합니다.");
        }
    }

    public void Gene2_Buy_Button()
    {
        if (DataManager.Instance.dia >= 10)
        {
            DataManager.Instance.dia -= 10;
            DataManager.Instance.gene2++;
            DataManager.Instance.MessageBox("구매하였습니다.");
        }
        else
        {
            DataManager.Instance.MessageBox("보석이 부족합니다.");
        }
    }

    /// <summary>
    /// Ten independent draws from the integer Random.Range(0, 7), whose upper bound is exclusive,
    /// pick indices 0 to 6, so S_Portion needs at least seven entries. One index can be drawn more
    /// than once; if 3 comes up twice, S_Portion[3] grows by 2, and the ten increments always total
    /// 10.
    /// </summary>
    public void S_Portion10_Buy_Button()
    {
        if (DataManager.Instance.dia >= 2)
        {
            DataManager.Instance.dia -= 2;

            for (int i = 0; i < 10; i++)
            {
                int rand = Random.Range(0, 7);

                DataManager.Instance.S_Portion[rand]++;
            }

            DataManager.Instance.MessageBox("구매하였습니다.");
        }
        else
        {
            DataManager.Instance.MessageBox("보석이 부족합니다.");
        }
    }

    /// <summary>
    /// Same ten-draw spread as above, for 6 gems into N_Portion.
    /// </summary>
    public void N_Portion10_Buy_Button()
    {
        if (DataManager.Instance.dia >= 6)
        {
            DataManager.Instance.dia -= 6;

            for (int i = 0; i < 10; i++)
            {
                int rand = Random.Range(0, 7);

                DataManager.Instance.N_Portion[rand]++;
            }

            DataManager.Instance.MessageBox("구매하였습니다.");
        }
        else
        {
            DataManager.Instance.MessageBox("보석이 부족합니다.");
        }
    }

    /// <summary>
    /// Same ten-draw spread again, for 10 gems into L_Portion.
    /// </summary>
    public void L_Portion10_Buy_Button()
    {
        if (DataManager.Instance.dia >= 10)
        {
            DataManager.Instance.dia -= 10;

            for (int i = 0; i < 10; i++)
            {
                int rand = Random.Range(0, 7);

                DataManager.Instance.L_Portion[rand]++;
            }

            DataManager.Instance.MessageBox("구매하였습니다.");
        }
        else
        {
            DataManager.Instance.MessageBox("보석이 부족합니다.");
        }
    }

    /// <summary>
    /// reinforce10 costs 5 gems and reinforce20 below costs 10; each adds one.
    /// </summary>
    public void Reinforce10_Buy_Button()
    {
        if (DataManager.Instance.dia >= 5)
        {
            DataManager.Instance.dia -= 5;
            DataManager.Instance.reinforce10++;
            DataManager.Instance.MessageBox("구매하였습니다.");
        }
        else
        {
            DataManager.Instance.MessageBox("보석이 부족합니다.");
        }
    }

    public void Reinforce20_Buy_Button()
    {
        if (DataManager.Instance.dia >= 10)
        {
            DataManager.Instance.dia -= 10;
            DataManager.Instance.reinforce20++;
            DataManager.Instance.MessageBox("구매하였습니다.");
        }
        else
        {
            DataManager.Instance.MessageBox("보석이 부족합니다.");
        }
    }

    /// <summary>
    /// The gold bundles pay different rates: 10 gems give 1,000 gold per gem, 50 gems give 2,000
    /// per gem, and 250 gems give 4,000 per gem.
    /// </summary>
    public void Gold10000_Buy_Button()
    {
        if (DataManager.Instance.dia >= 10)
        {
            DataManager.Instance.dia -= 10;
            DataManager.Instance.gold += 10000;
            DataManager.Instance.MessageBox("구매하였습니다.");
        }
        else
        {
            DataManager.Instance.MessageBox("보석이 부족합니다.");
        }
    }

    public void Gold100000_Buy_Button()
    {
        if (DataManager.Instance.dia >= 50)
        {
            DataManager.Instance.dia -= 50;
            DataManager.Instance.gold += 100000;
            DataManager.Instance.MessageBox("구매하였습니다.");
        }
        else
        {
            DataManager.Instance.MessageBox("보석이 부족합니다.");
        }
    }

    public void Gold1000000_Buy_Button()
    {
        if (DataManager.Instance.dia >= 250)
        {
            DataManager.Instance.dia -= 250;
            DataManager.Instance.gold += 1000000;
            DataManager.Instance.MessageBox("구매하였습니다.");
        }
        else
        {
            DataManager.Instance.MessageBox("보석이 부족합니다.");
        }
    }
}
