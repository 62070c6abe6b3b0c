/*
 * Runs the level-complete screen. On load it scales its child GUI textures to the screen and
 * tweens the panels and buttons in. It builds a score from a fixed 1500, ten points per flip and a
 * time bonus, then adds half of that score to the cash saved in PlayerPrefs. Menu.Isdialymode
 * picks between two layouts: a score breakdown, or the daily challenge finish time. OnGUI draws
 * each frame into LTRect rectangles that LeanTween moves. Clicks are ignored until Now runs three
 * seconds after Start; after that Update passes them to clickcontrol, which loads a scene and
 * resets the static count.
 */
using UnityEngine;

public class Level_User : MonoBehaviour {
	/// <summary>
	/// Gates input: false from Start until Now fires, so taps during the entry animations do
	/// nothing.
	/// </summary>
	bool nowclick;
	Font Textfont;
	static public bool Isdailychallenge=true;
	float timebonus;
	float cashtoassign;
	static public string EmailString = string.Empty;

	// Use this for initialization
	void Start () {
		print ("Dailymode"+Menu.Isdialymode);
		// Invoke and the tweens below run on scaled time, so the scale must be 1 for the delayed
		// Now and the animations to happen.
		Time.timeScale = 1.0f;

		Textfont = Resources.Load ("calibrib") as Font;
		// count is static and survives scene loads, so this non-daily setup runs only when it is
		// 0; clickcontrol sets it back to 0 when leaving the screen.
		if (count == 0 && !Menu.Isdialymode) {
			foreach (Transform guiobj in transform) {
				Guitexscale.buttoncalculations (guiobj.guiTexture.pixelInset.width, guiobj.guiTexture.pixelInset.height, 1280, 720);
				// Width and height are both divided from Screen.width, so each texture keeps its
				// proportions whatever the screen's aspect ratio.
				guiobj.guiTexture.pixelInset = new Rect (0, 0, 
				   Screen.width /	Guitexscale.ydashval,
					Screen.width/Guitexscale.zval);
			}
			
			count++;
			// The finish time is split into minutes and seconds and copied to the static
			// Finalminutes and Finalseconds for other classes to read.
			Minutes = Mathf.Abs (Editortarget.roundedRestSeconds / 60);
			Seconds = Mathf.Abs (Editortarget.roundedRestSeconds % 60);
			Finalminutes = Minutes;
			Finalseconds = Seconds;}

		if (Menu.Isdialymode) {
			foreach (Transform guiobj in transform) {
				Guitexscale.buttoncalculations (guiobj.guiTexture.pixelInset.width,
				guiobj.guiTexture.pixelInset.height, 1280, 720);
				guiobj.guiTexture.pixelInset = new Rect (0, 0, 
				   Screen.width /	Guitexscale.ydashval,
				   Screen.width / Guitexscale.zval);}

		}
		w = Screen.width;
		h = Screen.height;

		audio.Play ();
		
		Time.timeScale = 1;
		nowclick = false;
		
		// Delays are staggered between 0.3 and 2.25 seconds so the pieces arrive one after
		// another; all but Next, Cash and Replay have landed by the time Now enables clicks.
		iTween.FadeTo (GameObject.Find ("Bg"), iTween.Hash ("alpha", 0.3, "time", 1, "delay", 0.3, "easetype", "easeOutExpo"));
		iTween.FadeTo (GameObject.Find ("Box"), iTween.Hash ("alpha", 0.5, "time", 1, "delay", 0.3, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("Moregames"), iTween.Hash ("y", 0, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("Fb"), iTween.Hash ("x", 0.17, "time", 1, "delay", 1.5, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("Next"), iTween.Hash ("y", 0, "time", 1, "delay", 2, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("Coins"), iTween.Hash ("y", 0.86, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("Footerup"), iTween.Hash ("y", 0.86, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("Home"), iTween.Hash ("y", 0.86, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("Title"), iTween.Hash ("y", 0.86, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("Cash"), iTween.Hash ("y", 0.92, "time", 1, "delay", 2.25, "easetype", "easeOutExpo"));


		//Scorelevel
		GameObject.Find ("Scorelevel").guiText.fontSize= Screen.width / 35;
		GameObject.Find ("Totallevelscore").guiText.fontSize= Screen.width / 35;
		GameObject.Find ("Timebonus").guiText.fontSize= Screen.width / 35;
		GameObject.Find ("Flipsscore").guiText.fontSize= Screen.width / 35;
		GameObject.Find ("Cash").guiText.fontSize= Screen.width / 35;
		
		print(Mathf.Abs(Editortarget.roundedRestSeconds/60)+"  aaaaaaaaaa >>  "+Mathf.Abs(Editortarget.roundedRestSeconds%60));

		
		// Bonus is 3000 when the time is under the level's limit, 0:40, 1:50 or 3:54 by length:
		// for distance 2, 1:45 and 0:55 qualify but 1:55 does not.
		switch (Menu.lvldistance)
		{
		case 1:
			if(Mathf.Abs(Editortarget.roundedRestSeconds/60)<1 && Mathf.Abs(Editortarget.roundedRestSeconds%60)<40)
			{
				GameObject.Find ("Timebonus").guiText.text = "3000";
				timebonus=3000;
			}else{
				GameObject.Find ("Timebonus").guiText.text = "1000";
				timebonus=1000;
			}

			break;
		case 2:
			if(Mathf.Abs(Editortarget.roundedRestSeconds)<1*60+50)
			{	GameObject.Find ("Timebonus").guiText.text = "3000";
				timebonus=3000;

			}else{
				GameObject.Find ("Timebonus").guiText.text = "1000";
				timebonus=1000;
			}

			break;
		case 3:
			if(Mathf.Abs(Editortarget.roundedRestSeconds)<3*60+54)
			{	GameObject.Find ("Timebonus").guiText.text = "3000";
				timebonus=3000;

			}else{
				GameObject.Find ("Timebonus").guiText.text = "1000";
				timebonus=1000;
			}


			break;
				}


		// The total is read back from the Timebonus text, so it depends on the switch having
		// written a number there. If lvldistance is not 1, 2 or 3, the switch does nothing:
		// timebonus stays 0 and whatever text the scene placed there is parsed. Example: score 20
		// with a 3000 bonus gives 1500 + 200 + 3000 = 4700.
		GameObject.Find ("Totallevelscore").guiText.text=(1500+ Motorcycle_Controller.score*10 + int.Parse(GameObject.Find ("Timebonus").guiText.text)).ToString();

		// Half the total, using integer division, is added to the stored cash: the 4700 total adds
		// 2350.
		cashtoassign = PlayerPrefs.GetInt (gameEnum.Earnedcash)+
			int.Parse(GameObject.Find ("Totallevelscore").guiText.text)/2;
		PlayerPrefs.SetInt (gameEnum.Earnedcash,int.Parse(cashtoassign.ToString()));

		GameObject.Find ("Cash").guiText.text = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();

		print ("scr" + Screen.height / 5);
		triggercheck.savepos = Vector3.zero;
		Editortarget.isreset = true;

		// Clicks are enabled after 3 seconds. Replay's tween (delay 2.5 plus 0.5) also ends at
		// that moment.
		Invoke ("Now", 3);

		// Every rectangle is sized from the screen width and starts off-screen, 1.5 widths left or
		// right, so the LeanTween.move calls below can slide it into place.
		FbGui=new LTRect(0-(1.5f*w),w/2.5f,w/7,w/6F);
		LevelboxGui=new LTRect(1.5f*w,w/8,w/3f,w/2.75f);
		LevelscoreGui=new LTRect(1.5f*w,(w/5.65f),w/3f,w/2.75f);
		FlipscoreGui=new LTRect(1.5f*w,w/4.3f,w/3f,w/2.75f);
		TimebonusGui=new LTRect(1.5f*w,w/3.5f,w/3f,w/2.75f);
		TotalscoreGui=new LTRect(1.5f*w,w/2.9f,w/3f,w/2.75f);
		if (Menu.Isdialymode)
		{
			iTween.FadeTo (GameObject.Find ("DailyChallenge"), iTween.Hash ("alpha", 0.2, "time", 0.2, "delay", .5, "easetype", "easeInExpo"));
			iTween.FadeTo (GameObject.Find ("Congrats"), iTween.Hash ("alpha", .5f, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
			DailychallengeGui=new LTRect(1.5f*w,w/3.5f,w/6,w/6);
			LeanTween.move(DailychallengeGui,new Vector2(w*.25f,w/3.5f),1.5f,new object[]{"ease",LeanTweenType.easeOutQuad});
			TimeGui=new LTRect(1.5f*w,w/3.5f,w/6,w/6);
			LeanTween.move(TimeGui,new Vector2(w*.55f,w/3.5f),1.5f,new object[]{"ease",LeanTweenType.easeOutQuad});
			LeanTween.move(TotalscoreGui,new Vector2(w/1.6f,w/2.355f),1.5f,new object[]{"ease",LeanTweenType.easeOutQuad});

		}else{
			iTween.FadeTo (GameObject.Find ("DailyChallenge"), iTween.Hash ("alpha", 0, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
			iTween.FadeTo (GameObject.Find ("Congrats"), iTween.Hash ("alpha", 0, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("Replay"), iTween.Hash ("y", 0, "time", .5f, "delay", 2.5, "easetype", "easeOutExpo"));
			LeanTween.move(LevelscoreGui,new Vector2(w/3.5f,w/5.65f),3,new object[]{"ease",LeanTweenType.easeOutQuad});
			LeanTween.move(FlipscoreGui,new Vector2(w/3.5f,w/4.3f),3,new object[]{"ease",LeanTweenType.easeOutQuad});
			LeanTween.move(TimebonusGui,new Vector2(w/3.5f,w/3.5f),3,new object[]{"ease",LeanTweenType.easeOutQuad});
			LeanTween.move(TotalscoreGui,new Vector2(w/3.5f,w/2.9f),3,new object[]{"ease",LeanTweenType.easeOutQuad});
			LeanTween.move(FbGui,new Vector2(0.18f*w,w/2.5f),3,new object[]{"ease",LeanTweenType.easeOutQuad});
			LeanTween.move(LevelboxGui,new Vector2(w/11,w/8f),3,new object[]{"ease",LeanTweenType.easeOutQuad});

		}



		Invoke ("adddelay", 3);
	}
	void adddelay()
	{

	}
	void Now()
	{
		nowclick = true;
		
	}
	
	// Update is called once per frame
	void Update () {
		// Only left-button presses are handled, and only once nowclick is set.
		if (Input.GetMouseButtonDown (0)&&  nowclick )
		{
			clickcontrol( Input.mousePosition);
		}
		
	}
	
	/// <summary>
	/// Each button is tested against its GUITexture's screen rectangle in turn, with separate ifs
	/// rather than else-ifs. Leaving the screen also sets count to 0 so the next visit scales the
	/// textures again.
	/// </summary>
	void clickcontrol(Vector2 pos)
	{


		if (GameObject.Find ("Next").guiTexture.GetScreenRect ().Contains (pos))
		{
						// Set before loading Menu; this is how the level-complete state is passed
						// to that scene.
						Menu.islevelcomplete = true;
			Application.LoadLevel ("Menu");
						count = 0;
		}
		if (GameObject.Find ("Home").guiTexture.GetScreenRect ().Contains (pos))
		{
						Application.LoadLevel ("Menu");
						count = 0;
		}
		if (GameObject.Find ("Replay").guiTexture.GetScreenRect ().Contains (pos))
		{
						// Reloads the scene that is currently loaded.
						Application.LoadLevel (Application.loadedLevelName);
						count = 0;
		}
		if (GameObject.Find ("Fb").guiTexture.GetScreenRect ().Contains (pos))
		{



		}
	}



	void OnGUI()
	{
		// The style is rebuilt on every OnGUI call, and its font size follows the Screen.width /
		// 35 rule used for the GUIText objects.
		GUIStyle btnstyle=new GUIStyle();
		btnstyle.padding=new RectOffset(0,0,0,0);
		btnstyle.font=Textfont;
		btnstyle.fontSize=Screen.width/35;
		btnstyle.normal.textColor=Color.white;

		if (!Menu.Isdialymode) {
			// Textures are taken from scene objects each frame, so LevelscoreGui, Fb, Bonus and
			// Time must exist for this to draw.
			GUI.DrawTexture (LevelboxGui.rect, GameObject.Find ("LevelscoreGui").guiTexture.texture, ScaleMode.StretchToFill);
			if (GUI.Button (FbGui.rect, GameObject.Find ("Fb").guiTexture.texture, btnstyle)) {
				
			}
			
			GUI.Label (LevelscoreGui.rect, "1500", btnstyle);
			GUI.Label (FlipscoreGui.rect, (Motorcycle_Controller.score*10).ToString (), btnstyle);
			GUI.Label (TimebonusGui.rect, timebonus.ToString (), btnstyle);
			// This total uses Editortarget.Scoretoassign instead of the fixed 1500 used for the
			// saved total, so the two can differ.
			GUI.Label (TotalscoreGui.rect, ((Editortarget.Scoretoassign+Motorcycle_Controller.score*10+
				timebonus))
					.ToString (), btnstyle);
			
		}else {
			GUI.DrawTexture(DailychallengeGui.rect, GameObject.Find("Bonus").guiTexture.texture, 
			                ScaleMode.StretchToFill);

			GUI.DrawTexture(TimeGui.rect, GameObject.Find("Time").guiTexture.texture, 
			                ScaleMode.StretchToFill);
			
			// In daily mode the total rectangle shows the time as minutes and seconds without zero
			// padding, so 65 seconds reads "1 : 5".
			GUI.Label(TotalscoreGui.rect,
			     Mathf.Abs(Editortarget.roundedRestSeconds/60)+" : "+Mathf.Abs(Editortarget.roundedRestSeconds%60)
			     , btnstyle);
		}

	}

	public static GameObject publishpopup;
	public static GUIText publishtext;

	public static int i=0,count=0;
	/// <summary>
	/// Screen-space rectangles that LeanTween animates and OnGUI draws. DailychallengeGui and
	/// TimeGui are only created in daily mode, and FbGui, LevelboxGui and the score rectangles
	/// other than TotalscoreGui are only moved in normal mode.
	/// </summary>
	LTRect FbGui,LevelboxGui,LevelscoreGui,FlipscoreGui,TimebonusGui,TotalscoreGui,DailychallengeGui,TimeGui;
	GUIStyle styleall;
	GameObject publishpopUp,succespopup,Confirmpopup;
	float w,h;
	public static float Finalminutes,Finalseconds;
	float Minutes,Seconds;

	Texture2D Quit,Publish,NewlevelscoreGui,Editlevel;
	bool TermsAccepted;
	GameObject publishBtn,pclosingBtn,destination;
	bool savedtoServer;
	bool publishit;
}
