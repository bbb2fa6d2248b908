/*
 * Popup text that moves under the HUD object on creation; Text resets its scale to 1 and sets the
 * child label.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoText : MonoBehaviour {    

	void Awake ()
    {
        GetComponent<Transform>().SetParent(GameObject.Find("HUD").GetComponent<Transform>());
    }

    public void Text (string Info)
    {
        gameObject.transform.localScale = new Vector3(1, 1, 1);
        this.gameObject.GetComponentInChildren<Text>().text = Info;
    }
}
