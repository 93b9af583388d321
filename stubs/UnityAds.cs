// Plain stand-in for the Unity Ads SDK: no network; Initialize readies one video, and showing it uses it up.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool ready;

		public static void Initialize(string gameId, bool testMode) => ready = true;
		public static bool isReady() => ready;

		public static void Show()
		{
			Debug.Log("Unity Ads video shown");
			ready = false;
		}
	}
}
