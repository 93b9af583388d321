/*
 * Runs the level select screen. Start hides the lock overlay of each level unlocked in PlayerPrefs
 * and prepares the same ad libraries as the menu. Selecting a level shows an ad and then loads the
 * scene "level" plus the button's argument, while Escape shows an ad and returns to scene 0.
 */
using UnityEngine;
using ChartboostSDK;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class LevelSelectScript : MonoBehaviour {
	
	private int worldIndex;
	private int levelIndex;
	private AdMobInt adInt;
	
	
	
	// Use this for initialization
	void Start () {
		CheckLockedLevels();
		adInt = gameObject.AddComponent<AdMobInt>();
		adInt.RequestInterstitial(); 
		Chartboost.cacheInterstitial(CBLocation.Default); 
		Chartboost.cacheMoreApps(CBLocation.Default);
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
	}
	public void Selectlevel(string worldLevel)
	{ 
		showAdMobAds();
		
		Application.LoadLevel("level" + worldLevel);
	} 
	
	public void resetLevels()
	{
		// This removes every saved key, not only the level flags, and the reload runs Start again.
		PlayerPrefs.DeleteAll();
		Application.LoadLevel(Application.loadedLevel);
	}
	// Update is called once per frame
	public void Update() {
		if (Input.GetKeyDown(KeyCode.Escape)) { 
			showCBAds();
			Application.LoadLevel(0); 
		} 
	} 
	void CheckLockedLevels()
	{
		
		
		// With levels = 5 this checks keys level2 to level5. A value of 1 hides the matching
		// LockedLevel object.
		for(int i = 1; i < LockLevel.levels; i++)
		{ 
			levelIndex = i + 1;
			
			
			if(PlayerPrefs.GetInt("level" + levelIndex.ToString()) == 1)
				
			{ 
				GameObject.Find("LockedLevel" + (i+1)).active = false;
				Debug.Log("Unlocked");
			}
		} 
	} 
	
	
	public void showCBAds() {
		if (Advertisement.isReady())
			Advertisement.Show(); 
		else 
			Chartboost.showInterstitial(CBLocation.Default); 
	} 
	public void showAdMobAds() {
		if (Advertisement.isReady())
			Advertisement.Show(); 
		else 
			adInt.ShowInterstitial();
	}
	
}
