/*
 * Item effect placed under the HUD and launched with a random sideways and upward velocity.
 */
using UnityEngine;

// 아이템이펙트
public class ItemEffect : MonoBehaviour {

	void Awake ()
    {
        GetComponent<Transform>().SetParent(GameObject.Find("HUD").GetComponent<Transform>());
        // Integer Random.Range excludes the max: x falls in -100..99, y in 200..299.
        gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(Random.Range(-100, 100), Random.Range(200, 300));
    }
}
