/*
 * Ingredient pickup that the player taps: on each press every box casts a ray at the pointer, and
 * only the box that was hit spawns its collection effect and removes itself. Clear removes it
 * without the effect.
 */
using UnityEngine;

public class IngredientsBox : MonoBehaviour
{
    protected GameObject gameManager;

    GameObject target;    
    public GameObject IngredientsEffect_prefab;

    void Awake()
    {
        gameManager = GameObject.FindGameObjectWithTag("GameManager");
    }

    void Update()
    {
        //모바일 터치시
        if (Input.GetMouseButtonDown(0))
        {
            CastRay();

            if (target == gameObject)
            {
                Pickup();
            }
        }
    }

    public void Pickup()
    {        
        Instantiate(IngredientsEffect_prefab, transform.position, transform.rotation);
        Destroy(gameObject);
    }

    public void Clear()
    {
        Destroy(gameObject);
    }

    void CastRay()
    {
        target = null;
        Vector2 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // A zero-length ray from the pointer's world point hits only a 2D collider under that
        // point, so a box needs a collider to be tappable.
        RaycastHit2D hit = Physics2D.Raycast(wp, Vector2.zero, 0f);

        // 마우스 커서 있을경우
        if (hit.collider != null)
        {
            target = hit.collider.gameObject;
        }
    }
}
