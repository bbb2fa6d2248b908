/*
 * Flies the spawned pickup effect toward the object tagged IngredientsTarget, then plays the
 * effect sound and a one-second burst when it arrives.
 */
using UnityEngine;

// 재료획득 이펙트
public class IngredientsEffect : MonoBehaviour {

    protected GameObject Target;
    public GameObject Effect;
    protected GameObject gameManager;
    public float moveSpeed = 2f;

    void Awake()
    {
        Target = GameObject.FindGameObjectWithTag("IngredientsTarget");
        gameManager = GameObject.FindGameObjectWithTag("GameManager");
    }

    void Update()
    {
        float distance = Vector2.Distance(gameObject.transform.position,Target.transform.position);
        Vector2 direction = Target.transform.position - transform.position;
        transform.Translate(direction.normalized * moveSpeed * Time.deltaTime);

        // The step per frame is moveSpeed × deltaTime, e.g. 2 × 1/60 ≈ 0.033, well under the 0.2
        // arrival radius, so the object stops inside it instead of passing over.
        if(distance <= 0.2f)
        {
            Die();
        }

    }

    void Die()
    {
        GameObject Effects;
        Effects = Instantiate(Effect, transform.position, transform.rotation);
        SoundManager.Instance.PlaySound("effect");
        Destroy(Effects, 1);
        Destroy(gameObject);
    }
}
