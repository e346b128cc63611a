// A plain stand-in for the ad plug-in (admob.Admob): there is no ad network, so an interstitial
// is "loaded" once the plug-in is set up, and showing one prints a line and uses it up.
using System;

namespace admob
{
    public class Admob
    {
        static Admob instance;
        bool initialised, interstitialReady;

        public static Admob Instance() => instance ?? (instance = new Admob());

        public void initAdmob(string bannerId, string interstitialId) => initialised = true;

        public void loadInterstitial() => interstitialReady = initialised;

        public bool isInterstitialReady() => interstitialReady;

        public void showInterstitial()
        {
            Console.WriteLine("ad: interstitial shows");
            interstitialReady = false;
        }
    }
}
