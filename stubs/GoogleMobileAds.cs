// Plain stand-in for the Google Mobile Ads (AdMob) SDK: no network; LoadAd loads one interstitial, and showing it uses it up.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum Gender { Male }

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}

	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";
		// What the builder was given.
		string given = "";

		public override string ToString() => given;

		public class Builder
		{
			AdRequest request = new AdRequest();

			Builder Add(string setting, object value)
			{
				request.given += " " + setting + "=" + value;
				return this;
			}

			public Builder AddTestDevice(string deviceId) => Add("testDevice", deviceId);
			public Builder AddKeyword(string keyword) => Add("keyword", keyword);
			public Builder SetGender(Gender gender) => Add("gender", gender);
			public Builder SetBirthday(DateTime birthday) => Add("birthday", birthday.ToString("yyyy-MM-dd"));
			public Builder TagForChildDirectedTreatment(bool tag) => Add("childDirected", tag);
			public Builder AddExtra(string key, string value) => Add(key, value);
			public AdRequest Build() => request;
		}
	}

	public class InterstitialAd
	{
		string adUnitId;
		bool loaded;

		public event EventHandler AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			Debug.Log("AdMob loading " + adUnitId + " with" + request);
			loaded = true;
			AdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public bool IsLoaded() => loaded;

		public void Destroy()
		{
			Debug.Log("AdMob destroyed " + adUnitId);
			loaded = false;
		}

		/// <summary>
		/// Opened, Closing and Closed all fire at once here; in the real SDK, Show only displays
		/// the ad, and the closing events come when the user dismisses it.
		/// </summary>
		public void Show()
		{
			loaded = false;
			AdOpened?.Invoke(this, EventArgs.Empty);
			AdClosing?.Invoke(this, EventArgs.Empty);
			AdClosed?.Invoke(this, EventArgs.Empty);
		}
	}
}
