/*
 * Floating HUD message: on Awake it moves itself under the object named HUD, and Text resets its
 * scale, sets the label and launches it upward at random speed.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessageText : MonoBehaviour
{
    void Awake()
    {

        GetComponent<Transform>().SetParent(GameObject.Find("HUD").GetComponent<Transform>());
    }

    public void Text(string message)
    {

        gameObject.transform.localScale = new Vector3(1, 1, 1);
        gameObject.GetComponent<Text>().text = message;

        gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, Random.Range(100, 200));

    }
}
