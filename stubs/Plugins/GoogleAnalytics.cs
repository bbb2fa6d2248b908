// Stand-in for Stan's Assets' Google Analytics (SA.Analytics.Google.Manager): there is no analytics service, it prints.
using UnityEngine;

namespace SA.Analytics.Google
{
    public static class Manager
    {
        public static void StartTracking()
        {
            Debug.Log("[Analytics] StartTracking");
        }
    }
}
