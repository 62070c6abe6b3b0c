/*
 * Handlers for menu and level-selection buttons. Most of them set the static Loading.LevelName and
 * then load the Loading scene, passing the target scene through that field, so LevelName must be
 * set before the load call. Level buttons check the saved TotalLevelsUnlocked count and record
 * CurrentLevel. The arrow buttons page the Levels row sideways with iTween. The two purchase
 * buttons start billing flows whose results AndroidInApps writes back to PlayerPrefs.
 */
using UnityEngine;

public class ButtonActions : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Hides the banner whenever a scene holding this component starts.
		GameConfigs.mee.HideBanner ();
	}
	/// <summary>
	/// Play, Store and Home differ only in the scene name they pass through Loading.LevelName.
	/// </summary>
	public void Play(){
		Loading.LevelName="LevelSelection";
		
		Application.LoadLevel("Loading");
		
	}
	
	public void Store(){
		Loading.LevelName="Store";
		
		Application.LoadLevel("Loading");
	}
	
	/// <summary>
	/// Hands off to GameConfigs.mee; this button does not change the scene.
	/// </summary>
	public void More(){
		GameConfigs.mee.ShowMoreGames ();
		Debug.Log ("More");
	}
	
	public void Home(){
		Loading.LevelName="Menu";
		
		Application.LoadLevel("Loading");
	}
	
	/// <summary>
	/// Pages sit 1000 units apart in local x, from 0 to -9000. A move starts only when x equals a
	/// page position exactly, so a tap during a running 0.5 s tween, or at the last page, does
	/// nothing. Example: at x = -2000 the row slides to -3000.
	/// </summary>
	public void LevelSelNext(){
		// GameObject.Find looks the row up by name on every tap and returns null when no active
		// object named Levels exists.
		GameObject obj=GameObject.Find ("Levels");
		if(obj.transform.localPosition.x==0.0f){
			iTween.MoveTo(obj, iTween.Hash("x",-1000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if(obj.transform.localPosition.x==-1000.0f){
			iTween.MoveTo(obj, iTween.Hash("x",-2000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}	
		else if(obj.transform.localPosition.x==-2000.0f){
			iTween.MoveTo(obj, iTween.Hash("x",-3000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if(obj.transform.localPosition.x==-3000.0f){
			iTween.MoveTo(obj, iTween.Hash("x",-4000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if(obj.transform.localPosition.x==-4000.0f){
			iTween.MoveTo(obj, iTween.Hash("x",-5000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if(obj.transform.localPosition.x==-5000.0f){
			iTween.MoveTo(obj, iTween.Hash("x",-6000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if(obj.transform.localPosition.x==-6000.0f){
			iTween.MoveTo(obj, iTween.Hash("x",-7000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if(obj.transform.localPosition.x==-7000.0f){
			iTween.MoveTo(obj, iTween.Hash("x",-8000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if(obj.transform.localPosition.x==-8000.0f){
			iTween.MoveTo(obj, iTween.Hash("x",-9000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
	}
	
	/// <summary>
	/// Works like LevelSelNext in reverse: it steps one page back toward x = 0 and does nothing at
	/// x = 0 or while a tween is running.
	/// </summary>
	public void LevelSelPrev(){
		GameObject obj=GameObject.Find ("Levels");
		if(obj.transform.localPosition.x==-1000.0f){
			iTween.MoveTo(obj, iTween.Hash("x",00,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}	
		else if(obj.transform.localPosition.x==-2000.0f){
			iTween.MoveTo(obj, iTween.Hash("x",-1000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}	
		else if(obj.transform.localPosition.x==-3000.0f){
			iTween.MoveTo(obj, iTween.Hash("x",-2000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}	
		else if(obj.transform.localPosition.x==-4000.0f){
			iTween.MoveTo(obj, iTween.Hash("x",-3000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if(obj.transform.localPosition.x==-5000.0f){
			iTween.MoveTo(obj, iTween.Hash("x",-4000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if(obj.transform.localPosition.x==-6000.0f){
			iTween.MoveTo(obj, iTween.Hash("x",-5000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if(obj.transform.localPosition.x==-7000.0f){
			iTween.MoveTo(obj, iTween.Hash("x",-6000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if(obj.transform.localPosition.x==-8000.0f){
			iTween.MoveTo(obj, iTween.Hash("x",-7000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if(obj.transform.localPosition.x==-9000.0f){
			iTween.MoveTo(obj, iTween.Hash("x",-8000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
	}
	
	/// <summary>
	/// Level 1 has no unlock check, so this button always opens it.
	/// </summary>
	public void Level1(){
		PlayerPrefs.SetInt("CurrentLevel",1);
		Loading.LevelName="Level1";
		Application.LoadLevel("Loading");
	}
	
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 when the key is missing, so with no stored count only Level1
	/// opens. With a count of 2 or more, CurrentLevel is written before the scene change.
	/// </summary>
	public void Level2 (){
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=2){
		PlayerPrefs.SetInt("CurrentLevel",2);
			Loading.LevelName="Level2";
			Application.LoadLevel("Loading");
		}
	}
	
	public void Level3 (){
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=3){
		PlayerPrefs.SetInt("CurrentLevel",3);
			Loading.LevelName="Level3";
			Application.LoadLevel("Loading");
		}
	}
	
	public void Level4 (){
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=4){
		PlayerPrefs.SetInt("CurrentLevel",4);
			Loading.LevelName="Level4";
			Application.LoadLevel("Loading");
		}
	}
	
	public void Level5 (){
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=5){
		PlayerPrefs.SetInt("CurrentLevel",5);
			Loading.LevelName="Level5";
			Application.LoadLevel("Loading");
		}
	}
	
	public void Level6 (){
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=6){
			PlayerPrefs.SetInt("CurrentLevel",6);
			Loading.LevelName="Level6";
			Application.LoadLevel("Loading");
		}
	}
	
	public void Level7 (){
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=7){
			PlayerPrefs.SetInt("CurrentLevel",7);
			Loading.LevelName="Level7";
			Application.LoadLevel("Loading");
		}
	}
	
	public void Level8 (){
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=8){
			PlayerPrefs.SetInt("CurrentLevel",8);
			Loading.LevelName="Level8";
			Application.LoadLevel("Loading");
		}
	}
	
	public void Level9 (){
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=9){
			PlayerPrefs.SetInt("CurrentLevel",9);
			Loading.LevelName="Level9";
			Application.LoadLevel("Loading");
		}
	}
	
	public void Level10 (){
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=10){
			PlayerPrefs.SetInt("CurrentLevel",10);
			Loading.LevelName="Level10";
			Application.LoadLevel("Loading");
		}
	}
	
	public void Level11 (){
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=11){
			PlayerPrefs.SetInt("CurrentLevel",11);
			Loading.LevelName="Level11";
			Application.LoadLevel("Loading");
		}
	}
	
	public void Level12 (){
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=12){
			PlayerPrefs.SetInt("CurrentLevel",12);
			Loading.LevelName="Level12";
			Application.LoadLevel("Loading");
		}
	}
	
	public void Level13 (){
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=13){
			PlayerPrefs.SetInt("CurrentLevel",13);
			Loading.LevelName="Level13";
			Application.LoadLevel("Loading");
		}
	}
	
	public void Level14 (){
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=14){
			PlayerPrefs.SetInt("CurrentLevel",14);
			Loading.LevelName="Level14";
			Application.LoadLevel("Loading");
		}
	}
	
	public void Level15 (){
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=15){
			PlayerPrefs.SetInt("CurrentLevel",15);
			Loading.LevelName="Level15";
			Application.LoadLevel("Loading");
		}
	}
	
	public void Level16 (){
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=16){
			PlayerPrefs.SetInt("CurrentLevel",16);
			Loading.LevelName="Level11";
			Application.LoadLevel("Loading");
		}
	}
	
	public void Level17 (){
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=17){
			PlayerPrefs.SetInt("CurrentLevel",17);
			Loading.LevelName="Level12";
			Application.LoadLevel("Loading");
		}
	}
	
	public void Level18 (){
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=18){
			PlayerPrefs.SetInt("CurrentLevel",18);
			Loading.LevelName="Level13";
			Application.LoadLevel("Loading");
		}
	}
	
	public void Level19 (){
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=19){
			PlayerPrefs.SetInt("CurrentLevel",19);
			Loading.LevelName="Level14";
			Application.LoadLevel("Loading");
		}
	}
	
	/// <summary>
	/// The last level needs a count of 20, which is the value the unlock-levels purchase writes.
	/// </summary>
	public void Level20 (){
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=20){
			PlayerPrefs.SetInt("CurrentLevel",20);
			Loading.LevelName="Level15";
			Application.LoadLevel("Loading");
		}
	}
	
	/// <summary>
	/// The next and retry buttons both return to LevelSelection; neither one changes CurrentLevel
	/// or the unlock count.
	/// </summary>
	public void LcNextBtn(){
		Loading.LevelName="LevelSelection";
		Application.LoadLevel("Loading");
	}
	
	public void LcRetryBtn(){
		Loading.LevelName="LevelSelection";
		Application.LoadLevel("Loading");		
	}
	
	/// <summary>
	/// Only starts a purchase. NoAdsBuy is written only by the AndroidInApps handlers, once a
	/// successful purchase or the owned inventory comes back.
	/// </summary>
	public void NoAds(){
			Prime31.GoogleIAB.purchaseProduct("com.subway.train.stunts.noads");
			Debug.Log ("No Ads");
	}
	
	/// <summary>
	/// Also only starts a purchase; its success handler sets TotalLevelsUnlocked to 20, which
	/// passes the check on every level button.
	/// </summary>
	public void UnlockLevels(){
			Prime31.GoogleIAB.purchaseProduct("com.subway.train.stunts.unlocklevels");
			Debug.Log ("unlock levels");
		
	}
}
