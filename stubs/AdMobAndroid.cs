// A stand-in for the AdMob plug-in's Android bridge, an ad service that is not rebuilt: a request
// is printed and kept, and no ad is shown and no network is used.
using System;
using System.Collections.Generic;

public static class AdMobAndroid {
	
	public static List<string> requests = new List<string>();
	
	public static void requestInterstital (string adUnitId) {
		requests.Add(adUnitId);
		Console.WriteLine("Interstitial ad requested: " + adUnitId);
	}
}
