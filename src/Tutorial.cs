/*
 * Walks the player through six tutorial steps shown as a caption plus a highlight box. Start shows
 * step one. Each button handler hides the current box and button, shows the next pair and replaces
 * the caption. The sixth button records completion in DataManager, starts the game through the
 * GameManager component and hides the whole tutorial.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorial : MonoBehaviour {

    public Text tutorialText;
    public GameObject BoxImage1;
    public GameObject BoxImage2;
    public GameObject BoxImage3;
    public GameObject BoxImage4;
    public GameObject BoxImage5;
    public GameObject BoxImage6;
    public GameObject Tutorialbutton1;
    public GameObject Tutorialbutton2;
    public GameObject Tutorialbutton3;
    public GameObject Tutorialbutton4;
    public GameObject Tutorialbutton5;
    public GameObject Tutorialbutton6;
    /// <summary>
    /// This is a scene object, not the component. Tutorial_Button6 fetches the GameManager
    /// component from it to start play.
    /// </summary>
    public GameObject GameManager;
	
	// Use this for initialization
    void Start()
    {
        
        tutorialText.text = "게임의 상단은 골드, 강화룬, 보석이 표시되어 있습니다.";


        Tutorialbutton1.SetActive(true);
        BoxImage1.SetActive(true);
    }

    /// <summary>
    /// Each step turns off only the previous step's box and button. The chain therefore depends on
    /// only the current step's button being active, so steps are taken in order one through six.
    /// </summary>
    public void Tutorial_Button1()
    {
        BoxImage1.SetActive(false);
        BoxImage2.SetActive(true);
        tutorialText.text = "핵심 아이템인 물약은 터치하면 사용이 가능합니다. 각 능력은 위쪽에 표시되어 있습니다.";
        Tutorialbutton1.SetActive(false);
        Tutorialbutton2.SetActive(true);
    }

    public void Tutorial_Button2()
    {
        BoxImage2.SetActive(false);
        BoxImage3.SetActive(true);
        tutorialText.text = "자동물약버튼으로 자동사용이 가능합니다. 오른쪽은 게임스피드 입니다. 기본적으로 1배, 2배가 지원됩니다. 상점에서 시간을 구매하시면 4배속도 가능합니다. (터치시 바뀜)";
        Tutorialbutton2.SetActive(false);
        Tutorialbutton3.SetActive(true);
    }

    public void Tutorial_Button3()
    {
        BoxImage3.SetActive(false);
        BoxImage4.SetActive(true);
        tutorialText.text = "퀘스트는 골드를 생산합니다. 아주가끔 아이템도 얻을 수 있습니다. 자동으로 실행,완료되며 퀘스트업그레이드를 하면 보상이 늘어납니다.";
        Tutorialbutton3.SetActive(false);
        Tutorialbutton4.SetActive(true);
    }

    public void Tutorial_Button4()
    {
        BoxImage4.SetActive(false);
        BoxImage5.SetActive(true);
        tutorialText.text = "필드전에서 보스전 입장권을 얻을수 있습니다. 탑의 입장권은 보스전에서 얻을 수 있습니다. 각 탑에서는 서로 다른탑 공략에 유리한 아이템들을 얻을 수 있습니다.";
        Tutorialbutton4.SetActive(false);
        Tutorialbutton5.SetActive(true);
    }
    
    public void Tutorial_Button5()
    {
        BoxImage5.SetActive(false);
        BoxImage6.SetActive(true);
        tutorialText.text = "용사정보에서 스텟을, 통계/랭킹에서 각종 통계 및 랭킹이 확인가능합니다. 장비에선 장비교체와 강화가 가능합니다. 상점에서 다양한 아이템을 구입할 수 있습니다.";
        Tutorialbutton5.SetActive(false);
        Tutorialbutton6.SetActive(true);
    }
    public void Tutorial_Button6()
    {
        // Marks the tutorial finished in shared data before starting the game. Deactivating this
        // object afterwards ends all further tutorial input.
        DataManager.Instance.tutorialOK = 1;
        GameManager.GetComponent<GameManager>().GameStart();
        this.gameObject.SetActive(false);
    }
}
