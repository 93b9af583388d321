// Plain stand-in for the Chartboost SDK: no network; each cache call holds one ad, and showing it uses it up.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		static HashSet<string> cached = new HashSet<string>();

		public static void cacheInterstitial(CBLocation location) => cached.Add("interstitial");
		public static void cacheMoreApps(CBLocation location) => cached.Add("more apps");

		public static void showInterstitial(CBLocation location) =>
			Debug.Log(cached.Remove("interstitial") ? "Chartboost interstitial shown" : "Chartboost: no interstitial cached");
	}
}
