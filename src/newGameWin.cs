/*
 * Runs the level-complete screen. Start tweens the board and buttons in, adds earned cash, unlocks
 * the next level and resets Editortarget and triggercheck state. callbutton1 raises ShowCount in
 * steps so OnGUI reveals the score rows one by one. Clicks are ignored until Now sets nowclick
 * after one second. After that, clickcontrol loads the menu, replays the level or opens level
 * creation, matching buttons by GameObject name.
 */
using UnityEngine;
using System;


public class newGameWin : MonoBehaviour {

	public GUISkin GuiSkinStyle;
	public GUISkin GuiSkinStyle2;
	public GUISkin GuiSkinStyle3;
	public GUITexture Board;
	public GUITexture home ;
	public GUITexture share  ;
	public GUITexture createNewlevel ;
	public GUITexture Next;
	public GUITexture reply;
	public GUITexture moregames ;

	
	/// <summary>
	/// Count of score rows OnGUI shows. callbutton1 runs at 0.5, 0.65, 0.8, 0.95, 1.1 and 1.25 s,
	/// raising it from 0 to 6, and stops at the 1.4 s call.
	/// </summary>
	private int ShowCount ;
	private bool nowclick ;
	private float timebonus ;
	private float cashtoassign ;
	// Use this for initialization
	void Start () {
		// Invoke delays use scaled time, so a timeScale left at 0 would stop the row reveal and
		// the click gate from ever firing.
		Time.timeScale = 1f;
		nowclick = false ;
		// Font sizes use integer division of the screen width: at 1280 pixels wide the first two
		// skins get 32 and the third gets 25.
		GuiSkinStyle.box.fontSize = Screen.width /40;
		GuiSkinStyle2.box.fontSize = Screen.width /40;
		GuiSkinStyle3.box.fontSize = Screen.width /50;

		iTween.MoveTo(Board.gameObject, iTween.Hash("x",0.03,"y",0.07,"time",0.5  ,"delay",0,"easetype","easeOutExpo"));  
		iTween.MoveTo(share.gameObject, iTween.Hash("x",0.40,"y",0.18,"time",0.5  ,"delay",0.8,"easetype","easeOutExpo"));  
		iTween.MoveTo(createNewlevel.gameObject, iTween.Hash("x",0.73,"y",0.08,"time",0.5  ,"delay",0.9,"easetype","easeOutExpo"));  
		iTween.MoveTo(reply.gameObject, iTween.Hash("x",0.79,"y",0.41,"time",0.5  ,"delay",0.95,"easetype","easeOutExpo"));  
		iTween.MoveTo(moregames.gameObject, iTween.Hash("x",0.8,"y",0.22,"time",0.5 ,"delay",1,"easetype","easeOutExpo"));  
		iTween.MoveTo(home.gameObject, iTween.Hash("x",0.13,"y",0.85,"time",0.5  ,"delay",0.9,"easetype","easeOutExpo")); 

		iTween.MoveTo(GameObject.Find("watchvideo"), iTween.Hash("y",0.07 ,"time",0.5 ,"delay",0.85,"easetype","easeOutExpo"));  


		Invoke("callbutton1",0.5f);
		Invoke("Now",1f);


			
		// The bonus is 3000 when Editortarget.Timetoassign is at least the absolute value of
		// roundedRestSeconds, and 1000 otherwise.
		if(Editortarget.Timetoassign >= Mathf.Abs(Editortarget.roundedRestSeconds))
			timebonus = 3000f ;
		else
			timebonus =1000f ;
		// Only half the total score becomes cash. For example, a level score of 5001, 3 flips (30)
		// and a bonus of 1000 add 3015.5, and the int cast below drops the .5.
		cashtoassign = PlayerPrefs.GetInt(gameEnum.Earnedcash) + ((Editortarget.Scoretoassign ) + ((Motorcycle_Controller.score * 10) )  + timebonus)/2;
		PlayerPrefs.SetInt(gameEnum.Earnedcash, (int)cashtoassign);
		// Raises the unlock count only while it does not exceed Menu.Levelnumber, so replaying an
		// already-passed level unlocks nothing new.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) <= Menu.Levelnumber)
		{
			PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) + 1);
		}
		triggercheck.savepos = Vector3.zero ;
		Editortarget.isreset=true ;

		Invoke("adddelay",2f);
	}
	private void adddelay()
	{
	}
	private void Now()
	{
		nowclick =true ;
	}


	
	// Update is called once per frame
	void Update () {


	
		// nowclick stays false for the first second, so clicks during the entry tweens are
		// ignored.
		if(Input.GetMouseButtonDown(0) &&nowclick)
		{
			
			clickcontrol(Input.mousePosition);
			
		}


	
	}
	 void clickcontrol(Vector2 pos)
	{
		if(GameObject.Find("Home").guiTexture.GetScreenRect().Contains(pos))
		{
			Application.LoadLevel("Menu");	
		}
		if(GameObject.Find("Replay").guiTexture.GetScreenRect().Contains(pos))
		{
			Editortarget.isreset=true ;
			// The scene name is built from the level number; for example, level 3 loads "LEVEL3".
			Application.LoadLevel("LEVEL"+Menu.Levelnumber);
		}

		if(GameObject.Find("Fb").guiTexture.GetScreenRect().Contains(pos))
		{
		}
		if(GameObject.Find("Createnew").guiTexture.GetScreenRect().Contains(pos))
		{
			Application.LoadLevel("Menu");
			Menu.Iscreatenew = true;
			NewLvlCompleteUsercreating.prevScene="NormalLevelCompleted";
		}
		if(GameObject.Find("watchvideo").guiTexture.GetScreenRect().Contains(pos))
		{
		}
	}
	void callbutton1()
	{
		print("on complete");
		
		// Each call reschedules itself 0.15 s later until ShowCount reaches 6.
		if(ShowCount < 6)
		{
			Invoke("callbutton1",0.15f);
			
			ShowCount+= 1 ;
		}
	}
	
	 void OnGUI()
	{
		GUI.skin = GuiSkinStyle;

		// Rows appear at ShowCount 1 to 5, so the sixth step adds nothing visible.
		if(ShowCount >=1)
		GUI.Box (new Rect (Screen.width/3.1f,Screen.height/3.2f, Screen.width /2.8f, Screen.height/12),"Level Score                   " + Editortarget.Scoretoassign);
		if(ShowCount >=2)
		GUI.Box (new Rect (Screen.width/3.1f,Screen.height/2.45f, Screen.width /2.8f, Screen.height/12),"Flip  Score                    " +(( Motorcycle_Controller.score * 10)));
		if(ShowCount >=3)
		GUI.Box (new Rect (Screen.width/3.1f,Screen.height/1.98f,Screen.width /2.8f, Screen.height/12),"Time  Bonus                   " + timebonus);
		if(ShowCount >=4)
		{
			GUI.skin = GuiSkinStyle2;
			// This shows the full sum, while the cash added in Start is half of it.
			GUI.Box(new Rect(Screen.width/3.1f, Screen.height/1.65f , Screen.width /2.8f, Screen.height/12),"Total Score                  " + (Editortarget.Scoretoassign+ ((Motorcycle_Controller.score * 10)) + timebonus));
		}
		if(ShowCount >= 5)
		{
			GUI.skin = GuiSkinStyle3;
			// Shows the stored cash, which already includes this level's award because Start wrote
			// it before any row appears.
			GUI.Box (new Rect (Screen.width/1.40f,Screen.height/11f, Screen.width /5f, Screen.height/12),"$" + PlayerPrefs.GetInt(gameEnum.Earnedcash));
		}
	}
}
