// Stand-in for the GssAdSdk ad service: each call writes one line through Debug.Log naming the
// call and its arguments; no ad is shown.
using UnityEngine;

namespace GssAdSdk
{
    public static class TenlogixAds
    {
        public static void destroyBanners()
        {
            Debug.Log("TenlogixAds.destroyBanners()");
        }

        public static void getInterestitial(string placement, string zone)
        {
            Debug.Log("TenlogixAds.getInterestitial(" + placement + ", " + zone + ")");
        }
    }

    public static class MelrovikAds
    {
        public static void logScreen(string screen)
        {
            Debug.Log("MelrovikAds.logScreen(" + screen + ")");
        }

        public static void destroyBanners()
        {
            Debug.Log("MelrovikAds.destroyBanners()");
        }

        public static void getInterestitial(string placement, string zone)
        {
            Debug.Log("MelrovikAds.getInterestitial(" + placement + ", " + zone + ")");
        }
    }
}
