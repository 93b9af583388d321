using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using System;

public class AdMobInt : MonoBehaviour {
	public InterstitialAd interstitial;

	// Use this for initialization
	void Start () {
		RequestInterstitial();
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	// The ad object goes with the helper.
	void OnDestroy () {
		if (interstitial != null)
			interstitial.Destroy();
	}
	
	/// <summary>
	/// Each call releases the previous ad object with its handlers, builds a new one and starts a
	/// fresh load.
	/// </summary>
	public void RequestInterstitial() {
		string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
		
		if (interstitial != null)
			interstitial.Destroy();
		interstitial = new InterstitialAd(adUnitId);
		// Called when an ad request has successfully loaded.
		interstitial.AdLoaded += HandleInterstitialLoaded;
		// Called when an ad request failed to load.
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		// Called when an ad is shown.
		interstitial.AdOpened += HandleInterstitialOpened;
		// Called when the ad is closed.
		interstitial.AdClosing += HandleInterstitialClosing;
		interstitial.AdClosed += HandleInterstitialClosed;
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		AdRequest request = createAdRequest();
		// Load the interstitial with the request.
		interstitial.LoadAd(request);
	}
	
	
	/// <summary>
	/// Every request built here carries the same test-device, targeting and child-directed
	/// settings.
	/// </summary>
	public AdRequest createAdRequest(){
	
		AdRequest request = new AdRequest.Builder()
				.AddTestDevice(AdRequest.TestDeviceSimulator)       // Simulator.
				.AddTestDevice("")  // My test device.
				.AddKeyword("desert")
				.SetGender(Gender.Male)
				.SetBirthday(new DateTime(1985, 1, 1))
				.TagForChildDirectedTreatment(false)
				.AddExtra("color_bg", "9B30FF")
				.Build();
		return request;
		
	}
	
	
	
	
	
	
	
	/// <summary>
	/// Shows only once loading has finished. Otherwise it just logs and requests nothing, so the
	/// call is dropped rather than queued.
	/// </summary>
	public void ShowInterstitial() {
		
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		}
		else {
			print("Interstitial is not ready yet.");
		}
	}
	
	#region Interstitial callback handlers
	
	/// <summary>
	/// None of these handlers requests another ad. After an ad closes, nothing new loads until
	/// RequestInterstitial is called again.
	/// </summary>
	private void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");
	}
	
	private void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
	
	private void HandleInterstitialOpened(object sender, EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}
	
	private void HandleInterstitialClosing(object sender, EventArgs args)
	{
		print("HandleInterstitialClosing event received");
	}
	
	private void HandleInterstitialClosed(object sender, EventArgs args)
	{
		print("HandleInterstitialClosed event received");
	}
	
	private void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}
	#endregion
}
