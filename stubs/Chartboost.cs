// Stand-in for the Chartboost ad network: it prints the request and shows no ad.
using System;

namespace ChartboostSDK
{
    public static class Chartboost
    {
        public static void showInterstitial(string location)
        {
            Console.WriteLine("Chartboost interstitial requested at " + location);
        }
    }
}
