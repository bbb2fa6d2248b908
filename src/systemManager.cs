/*
 * Backs the system panel's buttons: coupon redemption over HTTP, leaderboard and achievement
 * screens, a store review link, a sound toggle and quitting. Coupon_Button starts a coroutine that
 * uppercases and URL-escapes the typed code and waits for the request. It then grants rewards
 * based on the server's reply text. Whatever the outcome, the coroutine ends by hiding the coupon
 * panel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using SA.Common.Pattern;

public class systemManager : MonoBehaviour {

    public GameObject Cupon_Field;
    public GameObject Cupon_Panel;

    public void Cupon_Button()
    {
        SoundManager.Instance.PlaySound("button");
        StartCoroutine(Cupon_Co());
    }

    IEnumerator Cupon_Co()
    {
        string cuponNumber = Cupon_Field.GetComponent<InputField>().text;
        // Uppercasing before escaping means "ab12" and "AB12" are sent as the same code.
        string coupon_number = Uri.EscapeUriString(cuponNumber.ToUpper());
        String url = string.Format("http://coupon.example/liq_med_coupon.php?coupon={0}", coupon_number);
        WWW www = new WWW(url);
        yield return www;

        // An empty error means the request succeeded. Any reply other than the four known codes
        // shows no message, but the panel still closes below.
        if (string.IsNullOrEmpty(www.error))
        {
            if(www.text=="v_b")
            {
                DataManager.Instance.MessageBox("보석30개와\n물약이 종류별로 30개씩 지급되었습니다.");
                DataManager.Instance.dia = DataManager.Instance.dia + 30;
                // Seven slots each of small, normal and large potions get 30 more, so each potion
                // array needs at least seven entries.
                for (int i = 0; i < 7; i++ )
                {
                    DataManager.Instance.S_Portion[i] = DataManager.Instance.S_Portion[i] + 30;
                    DataManager.Instance.N_Portion[i] = DataManager.Instance.N_Portion[i] + 30;
                    DataManager.Instance.L_Portion[i] = DataManager.Instance.L_Portion[i] + 30;
                }
                // The field is cleared only on a successful grant, so after an error or rejected
                // code the typed text stays for another try.
                Cupon_Field.GetComponent<InputField>().text = string.Empty;
            }
            else if (www.text == "n_b")
            {
                DataManager.Instance.MessageBox("보석 30개\n지급되었습니다.");
                DataManager.Instance.dia = DataManager.Instance.dia + 30;
                Cupon_Field.GetComponent<InputField>().text = string.Empty;
            }
            else if(www.text=="a")
            {
                DataManager.Instance.MessageBox("이미 사용된 쿠폰입니다.");
            }
            else if(www.text=="c")
            {
                DataManager.Instance.MessageBox("없는쿠폰입니다.");
            }
        }
        else
        {
            DataManager.Instance.MessageBox("인터넷 접속을 확인해 주세요.");
        }
        Cupon_Panel.SetActive(false);
    }

    public void GoogleReadboard_Button()
    {
        SoundManager.Instance.PlaySound("button");

        // The best level is submitted before the board opens, so the displayed leaderboard can
        // include it.
        UM_GameServiceManager.Instance.SubmitScore("leaderboard", DataManager.Instance.playerBestLevel);
        UM_GameServiceManager.Instance.ShowLeaderBoardsUI();
    }

    public void GoogleAr_Button()
    {
        SoundManager.Instance.PlaySound("button");
        UM_GameServiceManager.Instance.ShowAchievementsUI();
    }

    public void Review_Button()
    {
        SoundManager.Instance.PlaySound("button");

        Application.OpenURL("market://details?id=com.example.herogame");
    }


    public void SoundOnOff()
    {
        SoundManager.Instance.PlaySound("button");

        // Only the value 1 counts as sound on. Any other value is treated as off, and pressing
        // turns sound on and sets it to 1.
        if (DataManager.Instance.SoundOnOff == 1)
        {
            SoundManager.Instance.SoundAllMute();
            DataManager.Instance.SoundOnOff = 0;
        }
        else
        {
            SoundManager.Instance.SoundAllOn();
            DataManager.Instance.SoundOnOff = 1;
        }
    }
    


    public void Quit()
    {
        SoundManager.Instance.PlaySound("button");
        Application.Quit();
    }
}
