// Stand-ins for the ad services (Chartboost and the AdMob script): they show no ads.
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation GameLoopEnd = new CBLocation();
    }

    public static class Chartboost
    {
        /// <summary>No interstitial is ever cached here.</summary>
        public static bool hasInterstitial(CBLocation location) { return false; }
        public static void showInterstitial(CBLocation location) { }
    }
}

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public void ShowInterstitial()
    {
        Debug.Log("AdMob: interstitial asked for (stand-in: no ad shown)");
    }
}
