/*
 * When this object is disabled, counts one tower kill. Unless the player died in the tower, it
 * also sets the clear flag for the active tower: mode 2 for potions, mode 3 for equipment.
 */
using UnityEngine;

public class TopMode : MonoBehaviour
{



    void OnDisable()
    {
        DataManager.Instance.totalKillTopMob++;
        if (DataManager.Instance.ModeNumber == 2)
        {
            if (DataManager.Instance.player_TopDie == false)
            {
                DataManager.Instance.PortionTopDie = true;
            }
        }
        if (DataManager.Instance.ModeNumber == 3)
        {
            if (DataManager.Instance.player_TopDie == false)
            {
                DataManager.Instance.JangbiTopDie = true;
            }
        }
    }

}
