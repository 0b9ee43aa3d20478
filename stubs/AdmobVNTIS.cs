// Stand-in for the AdMob ad plug-in: it prints which ad would be shown.
using System;

public static class AdmobVNTIS
{
    public static void _showBanner() => Console.WriteLine("ad: banner");
}

public static class AdmobVNTIS_Interstitial
{
    public static void _showInterstitial() => Console.WriteLine("ad: interstitial");
}
