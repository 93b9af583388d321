/*
 * Drives the whole program through Program.Main, one run per list of steps, and checks the screens
 * and log lines it prints. Each run starts again from MainMenu, but static engine fields and the
 * PlayerPrefs.txt file in the working folder carry over between runs and tests. For that reason
 * the tests that rely on saved levels delete the file first, and parallel runs are turned off.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests
{
	// Runs the start with these steps and returns what it printed, a line each.
	static string[] Run(params string[] steps)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Program.Main(steps);
		// TrimEnd drops the final line ending, so the split leaves no empty last element.
		return output.ToString().TrimEnd().Split(Environment.NewLine);
	}

	// The screen printed after each step.
	static string[] Screens(string[] lines) => lines.Where(line => line.StartsWith("[")).ToArray();

	[Fact]
	public void QuitFlow()
	{
		string[] lines = Run("Escape", "noRate", "NoPress", "YesPress", "PlayGame");
		string[] screens = Screens(lines);
		// screens[i] is printed after step i: Escape turns rateUs on and the buttons off, noRate
		// swaps rateUs for quitMenu, and NoPress brings the buttons back.
		Assert.Contains("quitMenu Canvas off | rateUs Canvas on | play Button off | exit Button off | level Button off | rate Button off", screens[0]);
		Assert.Contains("quitMenu Canvas on | rateUs Canvas off", screens[1]);
		Assert.Contains("quitMenu Canvas off | rateUs Canvas off | play Button on | exit Button on | level Button on | rate Button on", screens[2]);
		// YesPress quits: PlayGame never runs.
		Assert.Equal(4, screens.Length);

		// Main clears the quit flag and loads MainMenu again, so this run starts afresh.
		lines = Run("Escape", "rateNow");
		Assert.Contains(lines, line => line.StartsWith("Opening URL https://play.google.com/store/apps/details?id="));
		Assert.Contains("quitMenu Canvas on | rateUs Canvas off", Screens(lines)[1]);
	}

	[Fact]
	public void PlayGameServesPresageAdThenLoadsLevelScreen()
	{
		string[] lines = Run("PlayGame");
		string[] expected = { "OnAdFound event received", "OnAdClosed event received", "Loading level LevelScreen" };
		Assert.Equal(expected, lines.SkipWhile(line => !line.StartsWith("OnAd")).Take(3));
	}

	[Fact]
	public void RateWindowAndMoreAppsShowUnityAdsThenChartboostAndOpenTheirPages()
	{
		string[] lines = Run("rateWindow", "moreApps", "moreApps");
		// Past the start's six lines, without the screens.
		string[] shown = lines.Skip(6).Where(line => !line.StartsWith("[")).ToArray();
		Assert.Equal("Unity Ads video shown", shown[0]);
		Assert.StartsWith("Opening URL https://play.google.com/store/apps/details?id=", shown[1]);
		// The second moreApps finds nothing cached, since showing removed the one cached
		// interstitial.
		Assert.Equal("Chartboost interstitial shown", shown[2]);
		Assert.StartsWith("Opening URL https://play.google.com/store/apps/developer?id=", shown[3]);
		Assert.Equal("Chartboost: no interstitial cached", shown[4]);
	}

	[Fact]
	public void LevelSelectUnlocksSavedLevelsLoadsResetsAndGoesBack()
	{
		// Clears saves left by earlier tests, then saves level5 and an unrelated key.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("level5", 1);
		PlayerPrefs.SetInt("coins", 7);
		// In screens[0], level5 is saved, so only its lock is inactive. resetLevels relocks it
		// and, as the coins check shows, clears every saved key. Escape gives MainMenu, and
		// Selectlevel:3 loads level3, which builds no objects.
		string[] screens = Screens(Run("PlayGame", "resetLevels", "Escape", "PlayGame", "Selectlevel:3"));
		Assert.Contains("LockedLevel2 | LockedLevel3 | LockedLevel4 | LockedLevel5 inactive |", screens[0]);
		Assert.Contains("LockedLevel2 | LockedLevel3 | LockedLevel4 | LockedLevel5 |", screens[1]);
		Assert.False(PlayerPrefs.HasKey("coins"));
		Assert.StartsWith("[MainMenu]", screens[2]);
		Assert.Equal("[level3]", screens[4]);
	}

	[Fact]
	public void LockLevelCreatesMissingLevelsLockedAndKeepsSavedOnes()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("level2", 1);
		Run("PlayGame");
		Assert.Equal(1, PlayerPrefs.GetInt("level2"));
		// Missing level keys up to level5 are written as 0, level2 keeps its 1, and level1 gets no
		// key, as the locks begin at 2.
		Assert.True(PlayerPrefs.HasKey("level5"));
		Assert.Equal(0, PlayerPrefs.GetInt("level5"));
		Assert.False(PlayerPrefs.HasKey("level1"));
	}

	[Fact]
	public void LoadingScreenShowsForOneFrameAndStaysSingle()
	{
		string[] screens = Screens(Run("show", "next"));
		// The show step turns the texture on; by the next step it is off again.
		Assert.EndsWith("LoadingScreen LoadingScreen on GUITexture on", screens[0]);
		Assert.EndsWith("LoadingScreen LoadingScreen on GUITexture off", screens[1]);

		GUITexture texture = GameObject.Find("LoadingScreen").GetComponent<GUITexture>();
		LoadingScreen.show();
		// A second LoadingScreen, started as a scene load would be, ends destroyed and leaves the
		// first texture off; show still reaches the first one.
		LoadingScreen duplicate = new GameObject("LoadingScreen").AddComponent<LoadingScreen>();
		Program.Begin(new List<MonoBehaviour> { duplicate });
		Assert.False(duplicate);
		Assert.False(texture.enabled);
		LoadingScreen.show();
		Assert.True(texture.enabled);

		// level3 holds no loading screen: show and hide do nothing.
		Run("PlayGame", "Selectlevel:3");
		LoadingScreen.show();
		LoadingScreen.hide();
	}

	[Fact]
	public void AdMobInterstitialShowsOnceThenIsNotReady()
	{
		string[] lines = Run("rateWindow", "noRate", "noRate");
		Assert.Contains(lines, line => line.StartsWith("AdMob loading") && line.Contains("keyword=desert"));
		Assert.Contains("HandleInterstitialLoaded event received.", lines);
		// The stub's Show raises opened, closing and closed in one call and clears the loaded
		// flag, so the later attempt gets the not-ready line.
		string[] expected = { "HandleInterstitialOpened event received", "HandleInterstitialClosing event received", "HandleInterstitialClosed event received", "Interstitial is not ready yet." };
		Assert.Equal(expected, lines.SkipWhile(line => !line.StartsWith("HandleInterstitialOpened")).Where(line => !line.StartsWith("[")));
	}
}
