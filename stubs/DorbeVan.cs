// Stand-in for the ad SDK: no ad is shown; the request is printed.
using System;

public static class DorbeVan
{
	public static void ShowInterstitial() => Console.WriteLine("ad: interstitial asked for");
}
