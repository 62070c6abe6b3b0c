/*
 * Kept alive across scene loads, this script runs the startup sequence and decides when ads may
 * show. Start queues delayed calls: an interstitial request at 0.1 s, the first scene choice at
 * 0.2 s, banner creation at 1 s and banner hiding at 1.2 s. The banner therefore exists but stays
 * hidden until ShowBanner is called. Other scenes reach this instance through the static mee field
 * set in Awake. The isFirstTimeLaunch pref blocks the first ShowAd call and is then set to 2.
 */
using UnityEngine;
using Prime31;

public class GameConfigs : MonoBehaviour {

public static bool LoadedNextScene;
private bool needMenuAd;

public static GameConfigs mee = null;//used to acces this class varialble and methods..
	
void Awake(){
	
	DontDestroyOnLoad(gameObject); //do not destroy objt on scnload
	mee  = this;
}
	// Use this for initialization
	void Start () {
	
	
	Invoke("RequestAdmob",0.1f);
	Invoke("LoadMenu",0.2f);
	
	if(!PlayerPrefs.HasKey("isFirstTimeLaunch"))
	{
		PlayerPrefs.SetInt("isFirstTimeLaunch",1);
	}
	
	
	Invoke("CreateBanner",1f);
	Invoke("HideBanner",1.2f);
	
	Screen.sleepTimeout = -1; //don't sleep
	
}
	public void ShowMoreGames()
	{
	Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}
	
	
	void LoadMenu(){
		
	  if(!PlayerPrefs.HasKey("tutorialscreen")){
		  PlayerPrefs.SetInt("tutorialscreen",1);
		  
	  }
	  
	  // tutorialscreen stays 1 until MenuAnim writes 2, so only launches before the menu has ever
	  // started go to PreMenu.
	  if(PlayerPrefs.GetInt("tutorialscreen")==1){
		  
		  Application.LoadLevel("PreMenu");
	  }
	  else{
		  Application.LoadLevel("Menu");
		  
	  }
	
	}
	void RequestAdmob()
	{
		
	if(PlayerPrefs.GetInt("NoAdsBuy")!=1)
	{
		AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_ID");	
	}
			
	}
	
	public void ShowAd()
	{
        print("in  Show ad...");
			
	//if All InAppPurchase and remove ads is not purchased then show ad....
	if(PlayerPrefs.GetInt("isFirstTimeLaunch")!=1 && PlayerPrefs.GetInt("NoAdsBuy")!=1){
			

	if(AdMobAndroid.isInterstitalReady())
	{
		AdMobAndroid.displayInterstital();
	    Invoke("RequestAdmob",90);
	}
	else
	{
		UnityEngine.Advertisements.Advertisement.Show();
		
	}
	}
	PlayerPrefs.SetInt("isFirstTimeLaunch",2);	
}
	
	
	
	
	public void CreateBanner()
	{
		AdMobAndroid.createBanner("YOUR_ADMOB_BANNER_ID", AdMobAndroidAd.smartBanner, AdMobAdPlacement.TopCenter);
		Invoke("RefreshBanner",90);
	}
	
	
	public void HideBanner(){
	AdMobAndroid.hideBanner(true);
	}
	public void ShowBanner(){
	
	AdMobAndroid.hideBanner(false);	
	}
	
	
	public void RefreshBanner()
	{
		
		AdMobAndroid.refreshAd();
	}

}
