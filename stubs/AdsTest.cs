// Stand-in for the ad service: no ad network and no money, it only says that an ad was requested.
using System;

public static class AdsTest
{
    public static void _ShowAdmobIntertitial()
    {
        Console.WriteLine("Ad: interstitial requested");
    }
}
