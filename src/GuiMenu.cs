/*
 * Runs the main menu. Start begins loading interstitials from several ad libraries and hides the
 * quit and rate canvases. The button handlers then move from the rate prompt to the quit
 * confirmation, some showing an ad or opening a store page on the way. Every ad call tries a ready
 * Unity Ads placement first and falls back to Chartboost or to the AdMob helper added to this
 * GameObject.
 */
using UnityEngine;
using ChartboostSDK;
using UnityEngine.Advertisements;
using UnityEngine.UI;
public class GuiMenu : MonoBehaviour
{
	public Canvas Mainmenu;
	public Canvas quitMenu;
	public Button play;
	public Button exit;
	public Button level;
	public Button rate;
	public Canvas rateUs;
	private AdMobInt adInt;
	
	
    void Start ()
	{
	
				WPresage.Initialize();
		// adInt is null until Start runs. The helper's own Start calls RequestInterstitial again,
		// which destroys this first ad and restarts the load.
		adInt = gameObject.AddComponent<AdMobInt>();
		adInt.RequestInterstitial(); 
				Chartboost.cacheInterstitial(CBLocation.Default); 
		Chartboost.cacheMoreApps(CBLocation.Default); 
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
	
	
	
		quitMenu = quitMenu.GetComponent<Canvas> ();
		rateUs = rateUs.GetComponent<Canvas> ();
				play = play.GetComponent<Button> ();
				exit = exit.GetComponent<Button> ();
				level = level.GetComponent<Button> ();
				rate = rate.GetComponent<Button> ();
				// Both overlays start hidden. Escape or ExitGame reveals rateUs first, and
				// quitMenu appears only after the player answers it.
				quitMenu.enabled = false;
				rateUs.enabled = false;
	}
	public void PlayGame ()
	{
				 WPresage.AdToServe("interstitial", new WHandlerImpl ()); 
	
		Application.LoadLevel ("LevelScreen");
	}
	void Update() {
		
		
		
		// Unity also reports the Android back button as Escape.
		if (Input.GetKeyDown(KeyCode.Escape)) { 
			ExitGame();  
		} 
	}
	
	public void next () 
	{
	}
	public void ExitGame ()
	{ 
		rateUs.enabled = true;
		
	// Disabling the Button components stops the menu taking clicks while the prompt is up.
	play.enabled = false;
			exit.enabled = false;
			rate.enabled = false;
			level.enabled = false;
		
		
	}
	public void NoPress ()
	{
		quitMenu.enabled = false;
		play.enabled = true;
				exit.enabled = true;
				rate.enabled = true;
				level.enabled = true;
	}
	public void YesPress ()
	{
		Application.Quit ();
	}
	
	public void rateWindow () 
	{
		showCBAds();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.lorletor.miamibeachrestaurant");
	} 
	public void moreApps () 
	{
		showCBAds();
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Games+Developer");
	} 
	public void noRate () 
	{
		showAdMobAds();
		// Declining the rating moves the flow on to the quit confirmation, whose NoPress hides it
		// and re-enables the menu buttons.
		rateUs.enabled = false;
		quitMenu.enabled = true;
	}
		
	public void rateNow () 
	{
		rateUs.enabled = false;
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.lorletor.miamibeachrestaurant");
		quitMenu.enabled = true;
		
	}
			/// <summary>
			/// Chartboost is used only when no Unity Ads placement is ready.
			/// </summary>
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
