/*
 * Drives the main HUD and window toggles. Every frame Update copies currency, stage and experience
 * values from DataManager into the UI texts and the exp bar. It also lets Escape close the topmost
 * open window, or open the quit dialog when none is open. The public button handlers each play the
 * button sound and toggle one window. Closing a parent window also closes its child popups and
 * clears the enhance-view flags, so reopening starts from a clean state.
 */
using UnityEngine;
using UnityEngine.UI;
public class ViewManager : MonoBehaviour {

    public GameObject StatWindows;
    public GameObject JangbiTotalWindows;
    public GameObject HistoryWindows;
    public GameObject ShopWindows;
    public GameObject EventShopWindows;
    public GameObject System_Panel;
    public GameObject QuitWIndows;
    public GameObject CuponWindows;
    public GameObject GachaWindows;
    public GameObject PortionChangeWindows;
    public GameObject RankingWindows;

    public Text GoldText;
    public Text DiaText;
    public Text RuneText;

    public Text StageText;
    public Text BossReidStageText;
    public Text PortionTopStageText;
    public Text JangbiTopStageText;
    
    public Image Exp_bar;
    public Text ExpText;

    public GameObject JangbiChangePopupWindows;
    public GameObject GanghwaPopupWindows;
    
    /// <summary>
    /// All text is rebuilt every frame with "n0", which adds group separators and no decimals.
    /// </summary>
    void Update () {
        GoldText.text = DataManager.Instance.gold.ToString("n0");
        DiaText.text = DataManager.Instance.dia.ToString("n0");
        RuneText.text = DataManager.Instance.rune.ToString("n0");

        BossReidStageText.text = DataManager.Instance.BossReidStage.ToString("n0");
        PortionTopStageText.text = DataManager.Instance.PortionTopStage.ToString("n0");
        JangbiTopStageText.text = DataManager.Instance.JangbiTopStage.ToString("n0");

        // Stages are counted in groups of five: stageFirst 3 and stageSecond 2 display as STAGE
        // (3-1)*5+2 = 12.
        StageText.text = "STAGE " + ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond).ToString("n0");
        ExpText.text = DataManager.Instance.exp_Current.ToString("n0")+"/"+DataManager.Instance.exp_Max.ToString("n0");
        // The cast makes this a float division, so the bar fills fractionally. A zero exp_Max
        // yields NaN or infinity instead of throwing.
        Exp_bar.fillAmount = (float)DataManager.Instance.exp_Current/DataManager.Instance.exp_Max;


        // Escape closes at most one window per press, checked in this priority order. The
        // equipment window and system panel are checked before the standalone coupon window, so a
        // coupon window inside the system panel closes together with it. Only when nothing listed
        // is open does Escape reach Quit_Button, which toggles the quit dialog.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SoundManager.Instance.PlaySound("button");
            if (JangbiTotalWindows.activeSelf)
            {
                if (JangbiChangePopupWindows.activeSelf)
                {
                    JangbiChangePopupWindows.SetActive(false);
                }
                // Closing the enhance popup always clears both enhance-view flags, matching
                // GanghwaPopup_Close_Button and Jangbi_Button, so the next opening shows neither
                // item source.
                if (GanghwaPopupWindows.activeSelf)
                {
                    DataManager.Instance.GangwhaViewUseJangbi = false;
                    DataManager.Instance.GangwhaViewInvenJangbi = false;
                    GanghwaPopupWindows.SetActive(false);
                }
                if (GachaWindows.activeSelf)
                {
                    GachaWindows.SetActive(false);
                }

                JangbiTotalWindows.SetActive(false);
                TimeOn();
            }
            else if (ShopWindows.activeSelf)
            {
                ShopWindows.SetActive(false);
                TimeOn();
            }
            else if (EventShopWindows.activeSelf)
            {
                EventShopWindows.SetActive(false);
                TimeOn();
            }
            else if (System_Panel.activeSelf)
            {
                if (CuponWindows.activeSelf)
                {
                    CuponWindows.SetActive(false);
                }
                System_Panel.SetActive(false);
                TimeOn();
            }
            else if (StatWindows.activeSelf)
            {
                StatWindows.SetActive(false);
            }
            else if (HistoryWindows.activeSelf)
            {
                HistoryWindows.SetActive(false);
            }
            else if (CuponWindows.activeSelf)
            {
                CuponWindows.SetActive(false);
            }
            else if (PortionChangeWindows.activeSelf)
            {
                PortionChangeWindows.SetActive(false);
            }
            else if (RankingWindows.activeSelf)
            {
                RankingWindows.SetActive(false);
            }
            else
            {
                Quit_Button();
            }
        }
           

    }

    public void TimeStop()
    {
      
    }

    public void TimeOn()
    {
        
    }

    public void PortionChangeWindows_Button()
    {
        SoundManager.Instance.PlaySound("button");
        if (!PortionChangeWindows.activeSelf)
        {
            PortionChangeWindows.SetActive(true);
        }
        else
        {
            PortionChangeWindows.SetActive(false);
        }
    }

    /// <summary>
    /// Opening ranking first hides the history window so the two never overlap. Closing ranking
    /// leaves history as it is.
    /// </summary>
    public void RankingWindows_Button()
    {
        SoundManager.Instance.PlaySound("button");
        if (!RankingWindows.activeSelf)
        {
            if (HistoryWindows.activeSelf)
            {
                HistoryWindows.SetActive(false);
            }

            RankingWindows.SetActive(true);
        }
        else
        {
            RankingWindows.SetActive(false);
        }
    }


    public void Stat_Button()
    {
        SoundManager.Instance.PlaySound("button");
        
        if (!StatWindows.activeSelf)
        {
            StatWindows.SetActive(true);
        }
        else
        {
            StatWindows.SetActive(false);
        }
    }
    /// <summary>
    /// Closing runs the same cleanup as the Escape path: the change popup, the enhance popup with
    /// its flags, and the gacha window all close before the equipment window.
    /// </summary>
    public void Jangbi_Button()
    {
        SoundManager.Instance.PlaySound("button");
        
        if (!JangbiTotalWindows.activeSelf)
        {
            JangbiTotalWindows.SetActive(true);
            TimeStop();
        }
        else
        {
            
            if (JangbiChangePopupWindows.activeSelf)
            {
                JangbiChangePopupWindows.SetActive(false);
            }
            if (GanghwaPopupWindows.activeSelf)
            {
                DataManager.Instance.GangwhaViewUseJangbi = false;
                DataManager.Instance.GangwhaViewInvenJangbi = false;
                GanghwaPopupWindows.SetActive(false);
            }
            if (GachaWindows.activeSelf)
            {
                GachaWindows.SetActive(false);
            }
            JangbiTotalWindows.SetActive(false);
            TimeOn();
            
        }
    }


    /// <summary>
    /// Selecting an item resets both enhance-view flags and tells the equipment view which item to
    /// show by its name string.
    /// </summary>
    public void JangbiSebu_Button(string jangbi)
    {
        SoundManager.Instance.PlaySound("button");

        DataManager.Instance.GangwhaViewUseJangbi = false;
        DataManager.Instance.GangwhaViewInvenJangbi = false;

        JangbiTotalWindows.GetComponent<JangbiTotalView>().JangbiViewName = jangbi;
    }

    public void History_Button()
    {
        SoundManager.Instance.PlaySound("button");
        
        if (!HistoryWindows.activeSelf)
        {
            HistoryWindows.SetActive(true);
        }
        else
        {
            HistoryWindows.SetActive(false);
        }
    }

    public void InvenJangbiClear_Button()
    {

        DataManager.Instance.InvenJangbi_Clear();

    }

    public void JangbiChangePopup_Button()
    {
        SoundManager.Instance.PlaySound("button");
        // Strips the "Inven_" prefix from the selected name so the change popup gets the bare
        // name, e.g. "Inven_X" becomes "X". Names without the prefix pass through unchanged.
        JangbiChangePopupWindows.GetComponent<JangbiWindow>().JangbiViewName = JangbiTotalWindows.GetComponent<JangbiTotalView>().JangbiViewName.Replace("Inven_", "");
        JangbiChangePopupWindows.SetActive(true);

    }
    public void JangbiChangePopup_Close_Button()
    {
        SoundManager.Instance.PlaySound("button");
        JangbiChangePopupWindows.SetActive(false);
    }
    public void GanghwaPopup_Button()
    {
        SoundManager.Instance.PlaySound("button");
        GanghwaPopupWindows.SetActive(true);
    }
    /// <summary>
    /// Flags are cleared before the popup hides, so any reader of them sees the reset state once it
    /// closes.
    /// </summary>
    public void GanghwaPopup_Close_Button()
    {
        DataManager.Instance.GangwhaViewUseJangbi = false;
        DataManager.Instance.GangwhaViewInvenJangbi = false;
        SoundManager.Instance.PlaySound("button");
        GanghwaPopupWindows.SetActive(false);
    }
    
    public void Shop_Button()
    {
        SoundManager.Instance.PlaySound("button");
        
        if (!ShopWindows.activeSelf)
        {
            ShopWindows.SetActive(true);
            TimeStop();
        }
        else
        {
            ShopWindows.SetActive(false);
            TimeOn();
        }
    }
    
    public void EventShop_Button()
    {
        SoundManager.Instance.PlaySound("button");
        
        if (!EventShopWindows.activeSelf)
        {
            EventShopWindows.SetActive(true);
            TimeStop();
        }
        else
        {
            EventShopWindows.SetActive(false);
            TimeOn();
        }
    }

    /// <summary>
    /// The coupon window sits inside the system panel, so closing the panel closes the coupon
    /// window as well.
    /// </summary>
    public void System_Button()
    {
        SoundManager.Instance.PlaySound("button");
        
        if (!System_Panel.activeSelf)
        {
            System_Panel.SetActive(true);
            TimeStop();
        }
        else
        {
            if(CuponWindows.activeSelf)
            {
                CuponWindows.SetActive(false);
            }
            System_Panel.SetActive(false);
            TimeOn();
        }

    }

    public void Cupon_Button()
    {
        SoundManager.Instance.PlaySound("button");
        if (!CuponWindows.activeSelf)
        {
            CuponWindows.SetActive(true);
        }
        else
        {
            CuponWindows.SetActive(false);
        }
    }

    /// <summary>
    /// The banner is hidden while the quit dialog is up and shown again when it closes. This needs
    /// an AdMobBanner component on the same object.
    /// </summary>
    public void Quit_Button()
    {
        SoundManager.Instance.PlaySound("button");
        

        if (!QuitWIndows.activeSelf)
        {
            QuitWIndows.SetActive(true);
            this.gameObject.GetComponent<AdMobBanner>().HideBanner();
        }
        else
        {
            QuitWIndows.SetActive(false);
            this.gameObject.GetComponent<AdMobBanner>().ShowBanner();
        }
    }

    /// <summary>
    /// Opens another app's store page through a market URI, which the platform's store app handles.
    /// </summary>
    public void JosunGame_Button()
    {
        SoundManager.Instance.PlaySound("button");
        
        Application.OpenURL("market://details?id=com.example.othergame");

    }



}
