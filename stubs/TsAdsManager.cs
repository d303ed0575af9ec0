// Stand-in for the ads manager (TsAdsManager): a plain stand-in, no ad network here; each call prints what it would do.
using System;

public static class TsAdsManager
{
	public static void InitializeAdmobInterstitial() => Console.WriteLine("TsAdsManager: would load an AdMob interstitial");

	public static void ShowUnityAd() => Console.WriteLine("TsAdsManager: would show a Unity ad");
}
