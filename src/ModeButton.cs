/*
 * Switches the game between field mode (ModeNumber 0) and the ticketed modes 1 to 3, and drives
 * the mode info panel. Update shows one ModeButton_OB entry per frame to match
 * DataManager.Instance.ModeNumber. Mode_Panel_Button fills and toggles the panel and stores the
 * chosen mode in TicketNumeber, which Ticket_Button later uses to call BossReid_Button,
 * PortionTop_Button or JangbiTop_Button. Every mode entry follows the same order: stop the
 * GameManager coroutines and clear their flags, set ModeNumber to 99 and Clear, swap the views,
 * set the real ModeNumber, recompute stats, refill HP and call the mode's start method.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModeButton : MonoBehaviour
{
    /// <summary>
    /// Update writes indices 0 to 4 in every case except mode 4, so this array needs at least five
    /// entries.
    /// </summary>
    public GameObject[] ModeButton_OB;

    public GameObject BossReidTopView;
    public GameObject BossReidBG;

    public GameObject PortionTop_TopView;
    public GameObject PortionTopBG;
    public GameObject PortionTopDown_Panel;

    public GameObject JangbiTop_TopView;
    public GameObject JangbiTopBG;
    public GameObject JangbiTopDown_Panel;

    public GameObject AutoButton1;
    public GameObject player;

    public GameObject Mode_Panel;
    public Text ModeTitle_Text;
    public Text Mode_Text;
    public Text ModeReward_Text;
    public Text ModeTicket_Text;

    /// <summary>
    /// 0 means nothing is selected, and 1 to 3 match the cases in Ticket_Button.
    /// </summary>
    public int TicketNumeber;

    private void Update()
    {
        // This runs every frame, so the visible button always follows ModeNumber, even when
        // another script changes it.
        switch (DataManager.Instance.ModeNumber)
        {
            case 0://필드
                ModeButton_OB[0].SetActive(true);
                ModeButton_OB[1].SetActive(false);
                ModeButton_OB[2].SetActive(false);
                ModeButton_OB[3].SetActive(false);
                ModeButton_OB[4].SetActive(false);
                break;
            case 1://보스레이드
                ModeButton_OB[0].SetActive(false);
                ModeButton_OB[1].SetActive(true);
                ModeButton_OB[2].SetActive(false);
                ModeButton_OB[3].SetActive(false);
                ModeButton_OB[4].SetActive(false);
                break;
            case 2://물약의 탑
                ModeButton_OB[0].SetActive(false);
                ModeButton_OB[1].SetActive(false);
                ModeButton_OB[2].SetActive(true);
                ModeButton_OB[3].SetActive(false);
                ModeButton_OB[4].SetActive(false);
                break;
            case 3://장비의 탑
                ModeButton_OB[0].SetActive(false);
                ModeButton_OB[1].SetActive(false);
                ModeButton_OB[2].SetActive(false);
                ModeButton_OB[3].SetActive(true);
                ModeButton_OB[4].SetActive(false);
                break;
            // Mode 4 changes nothing, so the buttons keep the state from the previous frame.
            case 4://제왕의 탑
                break;
            // Any other value falls back to the field layout, including the value 99 that the
            // entry methods set during a switch.
            default: //default 시작했을때 필드레이드
                ModeButton_OB[0].SetActive(true);
                ModeButton_OB[1].SetActive(false);
                ModeButton_OB[2].SetActive(false);
                ModeButton_OB[3].SetActive(false);
                ModeButton_OB[4].SetActive(false);
                break;
        }

    }

    /// <summary>
    /// The caller passes the mode index as aa. A call while the panel is open only closes it and
    /// resets the selection, whatever aa is.
    /// </summary>
    public void Mode_Panel_Button(int aa)
    {
        SoundManager.Instance.PlaySound("button");

        if(Mode_Panel.activeSelf == false)
        {
            TicketNumeber = aa;

            // Values other than 1 to 3 still store aa and open the panel, but the texts keep the
            // previous selection.
            switch (aa)
            {
                case 1:
                    ModeTitle_Text.text = "보스레이드";
                    Mode_Text.text = "죽지 않고 보스만 상대합니다.\n(죽기직전 탈출합니다.)";
                    ModeReward_Text.text = "물약의탑 입장권\n장비의탑 입장권\n각종장비";
                    // The n0 format adds group separators and drops decimals. For example, 1234 is
                    // shown as 1,234 in an en-US culture.
                    ModeTicket_Text.text = DataManager.Instance.bossRiedTicket.ToString("n0");
                    break;
                case 2:
                    ModeTitle_Text.text = "물약의 탑";
                    Mode_Text.text = "물약버프로만 탑을 오릅니다.\n(죽기직전 탈출합니다.)";
                    ModeReward_Text.text = "골드\n강화룬\n시크릿 아이템";
                    ModeTicket_Text.text = DataManager.Instance.portionTopTicket.ToString("n0");
                    break;
                case 3:
                    ModeTitle_Text.text = "장비의 탑";
                    Mode_Text.text = "장비의 힘으로만 탑을 오릅니다.\n(죽기직전 탈출합니다.)";
                    ModeReward_Text.text = "골드\n각종물약\n시크릿 아이템";
                    ModeTicket_Text.text = DataManager.Instance.jangbiTopTicket.ToString("n0");
                    break;
            }
            Mode_Panel.SetActive(true);
        }
        else
        {
            Mode_Panel.SetActive(false);
            TicketNumeber = 0;
            
        }
        
    }

    /// <summary>
    /// This only shows a message box. No mode changes and no ticket is checked.
    /// </summary>
    public void Battle_Button()
    {
        DataManager.Instance.MessageBox("업데이트 준비중...");

    }

    

    /// <summary>
    /// Does nothing while TicketNumeber is 0, which is its value after the panel is closed. The
    /// called method plays the button sound a second time.
    /// </summary>
    public void Ticket_Button()
    {
        SoundManager.Instance.PlaySound("button");

        switch (TicketNumeber)
        {
            case 1:
                BossReid_Button();
                break;
            case 2:
                PortionTop_Button();
                break;
            case 3:
                JangbiTop_Button();
                break;
        }

    }

    /// <summary>
    /// Returns to field mode from any other mode. Unlike the ticketed modes, it needs no ticket and
    /// does not check player_die.
    /// </summary>
    public void fieldReid_Button()
    {
        SoundManager.Instance.PlaySound("button");

        if (DataManager.Instance.ModeNumber != 0)
        {
            // Attack_Start launches the player's Attack coroutine only when it is not running, so
            // this resumes attacking after a tower death ended that loop.
            player.GetComponent<PlayerMoveNew>().Attack_Start();
            // This stops only coroutines started by the GameManager component. The player's Attack
            // coroutine lives on another object and is not affected.
            gameObject.GetComponent<GameManager>().StopAllCoroutines();
            gameObject.GetComponent<GameManager>().BossReid_CoOn = false;
            gameObject.GetComponent<GameManager>().EnemyStart_CoOn = false;

            // ModeNumber holds 99 while Clear runs, so during cleanup it matches none of the modes
            // 0 to 3.
            DataManager.Instance.ModeNumber = 99;
            gameObject.GetComponent<GameManager>().Clear();

            BossReidTopView.SetActive(false);
            BossReidBG.SetActive(false);

            PortionTop_TopView.SetActive(false);
            PortionTopBG.SetActive(false);
            PortionTopDown_Panel.SetActive(false);

            JangbiTop_TopView.SetActive(false);
            JangbiTopBG.SetActive(false);
            JangbiTopDown_Panel.SetActive(false);

            AutoButton1.SetActive(true);

            // The mode is set before StatCalculation and HP is refilled after it, so
            // playerCurrent_hp starts at the newly computed max_hp.
            DataManager.Instance.ModeNumber = 0;
            DataManager.Instance.StatCalculation();
            DataManager.Instance.playerCurrent_hp = DataManager.Instance.max_hp;
            gameObject.GetComponent<GameManager>().GameStart();

        }
        else
        {
            DataManager.Instance.InfoMessage("필드레이드 모드입니다.");
        }
    }

    /// <summary>
    /// Entry needs at least one bossRiedTicket, a current mode other than 1 and a living player.
    /// The ticket is spent only when all three hold.
    /// </summary>
    public void BossReid_Button()
    {
        SoundManager.Instance.PlaySound("button");
        // The panel closes even when entry is refused, but TicketNumeber keeps its value.
        Mode_Panel.SetActive(false);

        if (DataManager.Instance.bossRiedTicket >= 1)
        {
            if (DataManager.Instance.ModeNumber != 1 && DataManager.Instance.player_die == false)
            {
                // timeScale stays 0 through the switch and is set back to playSpeed at the end.
                // The two tower entry methods do not change timeScale.
                Time.timeScale = 0;
                gameObject.GetComponent<GameManager>().StopAllCoroutines();
                gameObject.GetComponent<GameManager>().BossReid_CoOn = false;
                gameObject.GetComponent<GameManager>().EnemyStart_CoOn = false;
                DataManager.Instance.ModeNumber = 99;
                gameObject.GetComponent<GameManager>().Clear();

                DataManager.Instance.bossRiedTicket -= 1;

                BossReidTopView.SetActive(true);
                BossReidBG.SetActive(true);
                // Boss mode keeps AutoButton1 visible, while both tower modes hide it.
                AutoButton1.SetActive(true);

                DataManager.Instance.ModeNumber = 1;
                DataManager.Instance.StatCalculation();
                DataManager.Instance.playerCurrent_hp = DataManager.Instance.max_hp;
                gameObject.GetComponent<GameManager>().BossReidStart();

                Time.timeScale = DataManager.Instance.playSpeed;
            }
            else
            {
                DataManager.Instance.InfoMessage("보스레이드 모드입니다.");
            }
        }
        else
        {
            DataManager.Instance.MessageBox("입장권이 없습니다.");
        }
    }

    /// <summary>
    /// Same sequence as BossReid_Button, but it uses portionTopTicket and mode 2 and also shows
    /// PortionTopDown_Panel. fieldReid_Button hides all three views again.
    /// </summary>
    public void PortionTop_Button()
    {
        SoundManager.Instance.PlaySound("button");
        Mode_Panel.SetActive(false);

        if (DataManager.Instance.portionTopTicket >= 1)
        {
            if (DataManager.Instance.ModeNumber != 2 && DataManager.Instance.player_die == false)
            {
                gameObject.GetComponent<GameManager>().StopAllCoroutines();
                gameObject.GetComponent<GameManager>().BossReid_CoOn = false;
                gameObject.GetComponent<GameManager>().EnemyStart_CoOn = false;
                DataManager.Instance.ModeNumber = 99;
                gameObject.GetComponent<GameManager>().Clear();

                DataManager.Instance.portionTopTicket -= 1;
                PortionTop_TopView.SetActive(true);
                PortionTopBG.SetActive(true);
                PortionTopDown_Panel.SetActive(true);
                AutoButton1.SetActive(false);

                DataManager.Instance.ModeNumber = 2;
                DataManager.Instance.StatCalculation();
                DataManager.Instance.playerCurrent_hp = DataManager.Instance.max_hp;
                gameObject.GetComponent<GameManager>().PortionTop_Start();
            }
            else
            {
                DataManager.Instance.InfoMessage("물약의 탑 진행 중 입니다.");
            }
        }
        else
        {
            DataManager.Instance.MessageBox("입장권이 없습니다.");
        }

    }

    /// <summary>
    /// Same sequence as PortionTop_Button, but it uses jangbiTopTicket, mode 3 and the Jangbi
    /// views. fieldReid_Button hides them again on return.
    /// </summary>
    public void JangbiTop_Button()
    {
        SoundManager.Instance.PlaySound("button");
        Mode_Panel.SetActive(false);

        if (DataManager.Instance.jangbiTopTicket >= 1)
        {
            if (DataManager.Instance.ModeNumber != 3 && DataManager.Instance.player_die == false)
            {
                gameObject.GetComponent<GameManager>().StopAllCoroutines();
                gameObject.GetComponent<GameManager>().BossReid_CoOn = false;
                gameObject.GetComponent<GameManager>().EnemyStart_CoOn = false;
                DataManager.Instance.ModeNumber = 99;
                gameObject.GetComponent<GameManager>().Clear();

                DataManager.Instance.jangbiTopTicket -= 1;
                JangbiTop_TopView.SetActive(true);
                JangbiTopBG.SetActive(true);
                JangbiTopDown_Panel.SetActive(true);

                AutoButton1.SetActive(false);

                DataManager.Instance.ModeNumber = 3;
                DataManager.Instance.StatCalculation();
                DataManager.Instance.playerCurrent_hp = DataManager.Instance.max_hp;
                gameObject.GetComponent<GameManager>().JangbiTop_Start();
            }
            else
            {
                DataManager.Instance.InfoMessage("장비의 탑 진행 중 입니다.");
            }
        }
        else
        {
            DataManager.Instance.MessageBox("입장권이 없습니다.");
        }
    }

  }
