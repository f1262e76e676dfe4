// Stand-in for the ad network: it shows nothing, prints what it would show, and reports every
// rewarded video as watched to the end.
using System;

namespace Ads
{
    public static class AdNetwork
    {
        public static void ShowInterstitial() { Console.WriteLine("Ad: interstitial"); }

        public static void ShowRewardedVideo(Action<bool> onClosed)
        {
            Console.WriteLine("Ad: rewarded video, watched to the end");
            onClosed(true);
        }
    }
}
