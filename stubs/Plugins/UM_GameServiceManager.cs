// Stand-in for Stan's Assets' UM_GameServiceManager (the phone's game services): sign-in always connects,
// scores, achievements and the service's screens are printed.
using System;
using UnityEngine;
using SA.Common.Pattern;

public class UM_GameServiceManager : Singleton<UM_GameServiceManager>
{
    public static event Action OnPlayerConnected;
    public static event Action OnPlayerDisconnected;

    public bool IsConnected;

    public void Connect()
    {
        IsConnected = true;
        Debug.Log("[GameService] Connect");
        if (OnPlayerConnected != null) OnPlayerConnected();
    }

    public void SubmitScore(string leaderboardId, long score)
    {
        Debug.Log("[GameService] SubmitScore " + leaderboardId + " " + score);
    }

    public void ShowLeaderBoardsUI()
    {
        Debug.Log("[GameService] ShowLeaderBoardsUI");
    }

    public void ShowAchievementsUI()
    {
        Debug.Log("[GameService] ShowAchievementsUI");
    }

    public void UnlockAchievement(string id)
    {
        Debug.Log("[GameService] UnlockAchievement " + id);
    }
}
