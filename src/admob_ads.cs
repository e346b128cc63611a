/*
 * Loads an interstitial ad in Start. The static show_ad lets other scripts display it without a
 * reference, only once the ad reports ready.
 */
using UnityEngine;

public class admob_ads : MonoBehaviour
{
    void Start()
    {
         admob.Admob.Instance().initAdmob("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
         admob.Admob.Instance().loadInterstitial();

    }
    void Update()
    {
        
    }

    public static void show_ad(){
        // If no ad has loaded yet, the call does nothing.
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
        }
    
    }
}
