/*
 * On scene start, sets a stored flag, clears banners through the ad SDK and requests an
 * interstitial, then advances a persistent counter so that successive starts step through four
 * branches in turn. Each branch makes the same interstitial request with the same arguments; only
 * the printed label differs.
 */
using UnityEngine;

public class AdScript : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
        PlayerPrefs.SetInt("ChartBoastPart", 1);
        GssAdSdk.TenlogixAds.destroyBanners();
        // GetInt returns 0 when the key is absent, so the first run takes the remainder-0 branch.
        // A stored 6 gives 6 % 4 == 2 and saves 7. A negative value gives a negative remainder,
        // which matches no branch, so the counter is not advanced.
        int AdType=PlayerPrefs.GetInt("Ads");
        if (AdType % 4 == 0)
        {
            GssAdSdk.TenlogixAds.getInterestitial("GamePlay2", "pictureZone");
            print("CB Interstitial");
            AdType++;
            PlayerPrefs.SetInt("Ads", AdType);
            
        }
        else if (AdType % 4 == 1)
        {
            GssAdSdk.TenlogixAds.getInterestitial("GamePlay2", "pictureZone");
           
          
            
            print("HZ Interstitial");
            AdType++;
            PlayerPrefs.SetInt("Ads", AdType); 
        }
        else if (AdType % 4 == 2) 
        {
            

            GssAdSdk.TenlogixAds.getInterestitial("GamePlay2", "pictureZone");
            
            
            
            print("Admob Interstitial");
            AdType++;
            PlayerPrefs.SetInt("Ads", AdType);
        }
        else if (AdType % 4 == 3)
        {
            

            GssAdSdk.TenlogixAds.getInterestitial("GamePlay2", "pictureZone");
            
            print("CB Interstitial");
            AdType++;
            PlayerPrefs.SetInt("Ads", AdType);
        }
	
	}
	
	void Update () 
    {
	}
}
