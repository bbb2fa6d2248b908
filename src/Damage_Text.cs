using UnityEngine;
using UnityEngine.UI;

public class Damage_Text : MonoBehaviour
{
    // Re-parents under the object named "HUD", as MessageText does.
    void Awake()
    {
        GetComponent<Transform>().SetParent(GameObject.Find("HUD").GetComponent<Transform>());
    }

    public void Text(float damage)
    {
        gameObject.transform.localScale = new Vector3(1, 1, 1);
        gameObject.GetComponent<Text>().text = damage.ToString("n0");
        gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, Random.Range(100, 200));
    }
}
