/*
 * Moves the worker that recovers the fallen player. While DataManager reports the player dead, it
 * walks toward the player and then toward Exit. While the player is alive, it is held at a fixed
 * spot. Facing is set by turning the y rotation to 180 when the target lies to the left. Each step
 * uses half of DataManager.Instance.playerMoveSpeed.
 */
using UnityEngine;

public class MineWorkerMove : MonoBehaviour
{
    protected GameObject gameManager;

    public GameObject player;
    public GameObject Exit;

    void Awake()
    {
        gameManager = GameObject.FindGameObjectWithTag("GameManager");
    }

    // Update is called once per frame
    void Update()
    {
        if (DataManager.Instance.player_die == true)
        {
            //본인에게 먼저 이동
            Vector2 direction1 = player.transform.position - transform.position;
            if (direction1.x < 0)
            {
                transform.rotation = Quaternion.Euler(0, 180, 0);
            }
            else
            {
                transform.rotation = Quaternion.Euler(0, 0, 0);
            }
            float distance1 = Vector2.Distance(gameObject.transform.position, player.transform.position);
            transform.Translate(direction1.normalized * (DataManager.Instance.playerMoveSpeed * 0.5f) * Time.deltaTime, Space.World);

            // Beyond 0.2 units the worker takes a second step this frame, so it closes at up to
            // the full playerMoveSpeed. Inside 0.2 units it heads for Exit instead, and
            // PlayerMoveNew.LateUpdate snaps the dead player onto the worker at that range, so
            // both travel to Exit together.
            if (distance1 > 0.2f)
            {
                transform.Translate(direction1.normalized * (DataManager.Instance.playerMoveSpeed * 0.5f) * Time.deltaTime, Space.World);
            }
            else
            {
                //탈출구 이동
                Vector2 direction = Exit.transform.position - transform.position;
                if (direction.x < 0)
                {
                    transform.rotation = Quaternion.Euler(0, 180, 0);
                }
                else
                {
                    transform.rotation = Quaternion.Euler(0, 0, 0);
                }
                float distance = Vector2.Distance(gameObject.transform.position, Exit.transform.position);
                transform.Translate(direction.normalized * (DataManager.Instance.playerMoveSpeed * 0.5f) * Time.deltaTime, Space.World);

                if (distance > 0.2f)
                {
                    transform.Translate(direction.normalized * (DataManager.Instance.playerMoveSpeed * 0.5f) * Time.deltaTime, Space.World);
                }


            }
        }

        if (DataManager.Instance.player_die == false)
        {
            // This runs on every frame while the player is alive, so the worker stays pinned at
            // (-4, 1.4) until the next death.
            transform.position = new Vector3(-4f, 1.4f, 0f);
        }
    }
}
