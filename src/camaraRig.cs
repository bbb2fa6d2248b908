/*
 * Places the camera at the Player-tagged object's position, shifted -986 on z, after each frame's
 * movement has run.
 */
using UnityEngine;

public class camaraRig : MonoBehaviour

{
    public GameObject player;

    void Awake()
    {
        player = GameObject.FindGameObjectWithTag("Player");
    }

    void LateUpdate()
    {
        transform.position = player.transform.position + new Vector3(0f, 0f, -986f);
    }
}
