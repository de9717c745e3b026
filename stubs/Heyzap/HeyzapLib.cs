// Stand-in for the Heyzap ads SDK: there is no ad network here. An interstitial is always ready, and showing
// one prints a line instead.
using System;

public class HeyzapLib
{
	public static bool isInterstitialAdAvailable()
	{
		return true;
	}

	public static void showInterstitialAd()
	{
		Console.WriteLine("[ads] interstitial ad shown");
	}
}
