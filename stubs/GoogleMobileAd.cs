// Stand-in for the ad plug-in (GoogleMobileAd): not its code. No ads are served; it prints what it
// would do.
using System;

public static class GoogleMobileAd
{
	public static void Init() => Console.WriteLine("GoogleMobileAd: Init");
	public static void StartInterstitialAd() => Console.WriteLine("GoogleMobileAd: interstitial shown");
}
