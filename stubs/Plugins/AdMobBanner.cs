// Stand-in for the AdMob banner plug-in (banner ads): there is no ad service, showing and hiding print.
using UnityEngine;

public class AdMobBanner : MonoBehaviour
{
    public void ShowBanner()
    {
        Debug.Log("[AdMob] ShowBanner");
    }

    public void HideBanner()
    {
        Debug.Log("[AdMob] HideBanner");
    }
}
