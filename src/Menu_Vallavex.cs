/*
 * Runs a menu scene built from GUITexture pages. On start it rescales each active GUITexture under
 * this object to the screen width, loads the saved cash into a display string, fades in from
 * black, and then shows either the main menu or, after a completed level, the level-selection
 * page. Most pages have an Up/Down pair that finds the page by name with GameObject.Find, slides,
 * fades or scales it with iTween, and sets public static flags that other scripts can read to tell
 * which page is open. userlvlUp and userlvlDown use the slider object cached in Start, so Start
 * must run before they are called. The daily challenge is gated by the hour and day number that
 * StoreTheTimings saves in PlayerPrefs; validateDailyChallange checks them and writes either
 * "Proceed" or a waiting time into a timer text.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class Menu_Vallavex : MonoBehaviour {
	/// <summary>
	/// Page roots assigned in the Inspector. Start reads the GUITexture children of each one except
	/// settings into the arrays below.
	/// </summary>
	public GameObject menu;
	public GameObject menubg;
	public GameObject settings;
	public GameObject userlvlpage;
	public GameObject levelSelectionPage;
	public GameObject storePage;
	public GameObject settingsPage;
	public GameObject upgradePage;
	public GameObject downloadpage;
	public GameObject dailychallange;
	public GameObject createlvl1;
	public GameObject selectthemepage;

	private GUITexture[] menutextures;
	private GUITexture[] menubgtexture;
	private GUITexture[] settingstextures;
	private GUITexture[] userlvltexture;
	/// <summary>
	/// Every active GUITexture under this object; this is the array that resolutionIndependent
	/// rescales.
	/// </summary>
	private GUITexture[] allscreens;
	private GUITexture[] levelSelTextures;
	private GUITexture[] storePageTextures;
	private GUITexture[] settingsPageTextures;
	private GUITexture[] upgradePageTextures;
	private GUITexture[] downloadpagetexture;
	private GUITexture[] dailychallangetextures;
	private GUITexture[] createlvl1textures;
	private GUITexture[] selectthemetexture;

	/// <summary>
	/// Scratch results of buttoncalculations, overwritten for each texture. resolutionIndependent
	/// reads only ydashval and zval.
	/// </summary>
	private float xval;
	private float xdashval;
	private float ydashval;
	private float zval;
	/// <summary>
	/// Set to Screen.width by upgradePageUp, storePageUp, MenuUp and DailychallangeDown, and set to
	/// -10 by Start, userlvlUp, MenuDown and DailychallangeUp.
	/// </summary>
	private static int morecoinposs;


	/// <summary>
	/// Flags set by the Up/Down methods so that other scripts can tell which page is showing.
	/// </summary>
	public static bool InMenuActive;
	public static bool InOptionsActive;
	public static bool InUserlvlActive;
	public static bool Inselectthemeactive;
	public static bool downloadlvlactive;

	public GUIStyle moreCoins;
	public static string coinsformenu;

	public GUITexture bikers;
	public GUITexture threed;
	public GUITexture falg;
	/// <summary>
	/// Set to the live instance in Start.
	/// </summary>
	public static Menu_Vallavex mee;

	/// <summary>
	/// Cached here because GameObject.Find returns only active objects, and userlvlDown deactivates
	/// this one.
	/// </summary>
	private static GameObject Slidercontrol;
	private int dailyTime;
	/// <summary>
	/// Defaults that calculateRemainingTime overwrites.
	/// </summary>
	private int remainingTime = 23;
	private int remainingMinutes = 60;
	private int remainingDay =1;
	public static bool canPlayChallenge;
	private GUIText dailyTimerText;
	void Start () {
		mee = this;
		// Must be found before Late or Late1 call userlvlDown, which deactivates it.
		Slidercontrol = GameObject.Find("sliderVertical");
		morecoinposs = -10;
		InUserlvlActive = true;
		Inselectthemeactive = false;
		downloadlvlactive = false;
		// Font size follows screen width, so a 1920-pixel-wide screen gives 42.
		moreCoins.fontSize = Screen.width/45;

		menutextures = menu.transform.GetComponentsInChildren<GUITexture>();
		menubgtexture = menubg.transform.GetComponentsInChildren<GUITexture>();
		userlvltexture = userlvlpage.transform.GetComponentsInChildren<GUITexture>();
		levelSelTextures = levelSelectionPage.transform.GetComponentsInChildren<GUITexture>();
		storePageTextures = storePage.transform.GetComponentsInChildren<GUITexture>();
		settingsPageTextures = settingsPage.transform.GetComponentsInChildren<GUITexture>();
		upgradePageTextures = upgradePage.transform.GetComponentsInChildren<GUITexture>();
		downloadpagetexture = downloadpage.transform.GetComponentsInChildren<GUITexture>();
		dailychallangetextures = dailychallange.transform.GetComponentsInChildren<GUITexture>();
		createlvl1textures = createlvl1.transform.GetComponentsInChildren<GUITexture>();
		selectthemetexture = selectthemepage.transform.GetComponentsInChildren<GUITexture>();
		allscreens = transform.GetComponentsInChildren<GUITexture>();

		// Runs after the arrays are filled, because it iterates allscreens.
		resolutionIndependent();

		// A missing key also reads as 0, so a fresh install shows "0".
		if(PlayerPrefs.GetInt (gameEnum.Earnedcash) == 0)
		{
			coinsformenu = 0.ToString();
			
		}else
		{
			coinsformenu = PlayerPrefs.GetInt (gameEnum.Earnedcash).ToString ();
			
		}

		iTween.FadeTo(GameObject.Find("startblack").gameObject, iTween.Hash("alpha", 0, "time", 1.2f, "delay", 0.1f, "easetype", "easeInExpo"));


		// Cached before validateDailyChallange, which writes its text.
		dailyTimerText = GameObject.Find("DailyChallangeTimer").guiText;
		dailyTimerText.fontSize = Screen.width/60;
		validateDailyChallange();
		// After a completed level, the menu opens straight on level selection, hides the user
		// level page after 0.1 s and clears the flag so the next load shows the main menu.
		if (Menu.islevelcomplete)
		{
			levelSelectionUp();
			Invoke("Userlvlout", 0.1f);
			Menu.islevelcomplete = false;
			Invoke("Late1", 0.6f);
			iTween.FadeTo(GameObject.Find("userblack").gameObject, iTween.Hash("alpha", 0.0f, "time", 0.8f, "delay", 0.2f, "easetype", "easeOutExpo"));

		}
		else
		{
			// Otherwise it waits 0.6 s before hiding the user level page and sliding the main menu
			// in.
			Invoke("Late", 0.6f);
		}
	}
	
	/// <summary>
	/// Invoked by name from Start, so renaming this or Late1 also means changing those strings.
	/// </summary>
	void Late()
	{
		userlvlDown();
		MenuUp();
		iTween.FadeTo(GameObject.Find("userblack").gameObject, iTween.Hash("alpha", 0.0f, "time", 0.8f, "delay", 0.2f, "easetype", "easeOutExpo"));
	}
	void Late1()
	{
		userlvlDown();
		iTween.FadeTo(GameObject.Find("userblack").gameObject, iTween.Hash("alpha", 0.0f, "time", 0.8f, "delay", 0.2f, "easetype", "easeOutExpo"));
	}
	
	void Update () {
		
	}
	
	void Userlvlout()
	{
		userlvlDown();
	}
	
	/// <summary>
	/// UpgradePage Methods
	/// </summary>
	public static void upgradePageUp()
	{
		
		// The page methods look up each object by name; a missing or inactive object makes Find
		// return null and the call throw. NewBikerFive is shown by scaling it up from 0.
		morecoinposs = Screen.width;
		iTween.MoveTo(GameObject.Find("upgradePage").gameObject, iTween.Hash("y", 0.3, "time", 0.6f, "delay", 0.2, "easytype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("upgradebg").gameObject, iTween.Hash("z", 525, "time", 0.6f, "delay", 0.2, "easytype", "easeOutExpo"));
		
		iTween.ScaleTo(GameObject.Find("NewBikerFive").gameObject, iTween.Hash("x", 1, "y", 0.9, "z", 1, "time", 0.6f, "delay", 0.2, "easytype", "easeOutExpo"));
		print("upgrade");
	}
	
	
	public static void upgradePageDown()
	{
		// Reverses upgradePageUp: the page moves to y -5, the background returns to z 604, and
		// NewBikerFive shrinks to scale 0.
		iTween.MoveTo(GameObject.Find("upgradePage").gameObject, iTween.Hash("y", -5, "time", 0.8f, "delay", 0.2, "easytype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("upgradebg").gameObject, iTween.Hash("z", 604, "time", 0.6f, "delay", 0.2, "easytype", "easeOutExpo"));
		iTween.ScaleTo(GameObject.Find("NewBikerFive").gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0.6f, "delay", 0.2, "easytype", "easeOutExpo"));
	}
	
	
	/// <summary>
	/// StorePage Methods
	/// </summary>
	public static void storePageUp()
	{
		morecoinposs = Screen.width;
		iTween.MoveTo(GameObject.Find("StorePage").gameObject, iTween.Hash("y", 0.32, "time", 0.8f, "delay", 0.2, "easytype", "easeOutExpo"));
	}
	
	
	public static void storePageDown()
	{
		// The Down methods use a shorter 0.05 s delay than their Up partners.
		iTween.MoveTo(GameObject.Find("StorePage").gameObject, iTween.Hash("y", -0.8, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo"));
	}
	
	
	/// <summary>
	/// SettingsPage Methods
	/// </summary>
	public static void settingsPageUp()
	{
		iTween.MoveTo(GameObject.Find("SettingsPage").gameObject, iTween.Hash("y", 0.3, "time", 0.8f, "delay", 0.2, "easytype", "easeOutExpo"));
	}
	
	
	public static void settingsPageDown()
	{
		iTween.MoveTo(GameObject.Find("SettingsPage").gameObject, iTween.Hash("y", -0.8, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo"));
	}
	
	#region Level selection Page
	/// <summary>
	/// LevelSelection Page Methods
	/// </summary>
	public static void levelSelectionUp()
	{
		iTween.MoveTo(GameObject.Find("SelectLevelPage").gameObject, iTween.Hash("y", 0.3f, "time", 0.8f, "delay", 0.4, "easytype", "easeOutExpo"));
	}
	
	
	public static void levelSelectionDown()
	{
		iTween.MoveTo(GameObject.Find("SelectLevelPage").gameObject, iTween.Hash("y", -0.8f, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo"));
	}
	
	
	#endregion
	
	#region Menu

	public static void userlvlUp()
	{
		InUserlvlActive = true;
		morecoinposs = -10;
		// Reactivated through the cached reference, because Find cannot locate it while it is
		// inactive.
		Slidercontrol.SetActive(true);
		iTween.MoveTo(GameObject.Find("UserlvlPage").gameObject, iTween.Hash("x", 0, "time", 0.6f, "delay", 0.05, "easytype", "easeOutExpo"));
	}
	
	public static void userlvlDown()
	{
		InUserlvlActive = false;

		if(Slidercontrol)
		{
			// Clears any error text left on the vertical slider before it is hidden.
			SliderControlVertical.mee.dataErrorText.text = string.Empty;
		}
		Slidercontrol.SetActive(false);
		// Slides the user level page off to x -2.2 over 1.2 s.
		iTween.MoveTo(GameObject.Find("UserlvlPage").gameObject, iTween.Hash("x", -2.2f, "time", 1.2f, "delay", 0.05, "easetype", "easeInExpo"));
		print("Is exists");

	}
	public static void MenuUp()
	{
		InMenuActive = true;
		morecoinposs = Screen.width;
		iTween.MoveTo(GameObject.Find("MenuPage").gameObject, iTween.Hash("y", 0, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo"));
	}
	public static void MenuDown()
	{
		morecoinposs = -10;

		InMenuActive = false;
		iTween.MoveTo(GameObject.Find("MenuPage").gameObject, iTween.Hash("y", -10, "time", 0.8f, "delay", 0.05, "easetype", "easeInExpo"));
	}
	#endregion

	#region Downloadbtnsclcik
	//Downloadingbtn
	public static void DownloadlvlUp()
	{
		// Set to 2.9 on open and -1.6 on close; DownloadlvlDown reverses each value set here.
		Downloadlvlbtn.lvlnametext=2.9f;
		downloadlvlactive = true;
		iTween.FadeTo(GameObject.Find("Downloadblurbg").gameObject, iTween.Hash("alpha", 0.5f, "time", 1.8f, "delay", 0.05, "easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("DownloadlvPage").gameObject, iTween.Hash("y", 0, "time", 0.8f, "delay", 0.05, "easetype", "easeOutExpo"));
		// A time of 0 snaps the slider into place instead of animating it.
		iTween.MoveTo(GameObject.Find("sliderHorizontal").gameObject, iTween.Hash("y", -5.815f, "time", 0f, "delay", 0, "easetype", "easeOutExpo"));
	}
	public void DownloadlvlDown()
	{
		downloadlvlactive = false;
		Downloadlvlbtn.lvlnametext=-1.6f;
		
		iTween.FadeTo(GameObject.Find("Downloadblurbg").gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01, "easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("DownloadlvPage").gameObject, iTween.Hash("y", -1.083333, "time", 0.8f, "delay", 0.05, "easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("sliderHorizontal").gameObject, iTween.Hash("y", -5.9f, "time", 0.8f, "delay", 0.05, "easetype", "easeOutExpo"));
	}
	#endregion
	
	#region create Page
	//createlvlbtn
	public static void CreatelvlUp()
	{
		iTween.FadeTo(GameObject.Find("Creteblurbg").gameObject, iTween.Hash("alpha", 0.5f, "time", 1.8f, "delay", 0.05, "easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("CreatePage1").gameObject, iTween.Hash("y", 0, "time", 0.8f, "delay", 0.05, "easetype", "easeOutExpo"));
		// Snaps the create slider into place; CreatelvlDown animates it back to -10.105.
		iTween.MoveTo(GameObject.Find("slidercreateHorizontal").gameObject, iTween.Hash("y", -9.105f, "time", 0f, "delay", 0, "easetype", "easeOutExpo"));
	}
	public static void CreatelvlDown()
	{
		iTween.FadeTo(GameObject.Find("Creteblurbg").gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01, "easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("CreatePage1").gameObject, iTween.Hash("y", -1.08, "time", 0.8f, "delay", 0.05, "easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("slidercreateHorizontal").gameObject, iTween.Hash("y", -10.105f, "time", 0.8f, "delay", 0.05, "easetype", "easeOutExpo"));
		
	}
	#endregion
	
	public static void OptionsUp()
	{
		// Only sets the flag; no object is moved.
		InOptionsActive = true;
	}
	
	public static void OptionsDown()
	{
		InOptionsActive = false;
	}
	public void DailychallangeUp()
	{
		morecoinposs = -10;
		// Unlike most page methods, this one is an instance method. The spring ease makes the
		// popup overshoot as it scales in.
		iTween.ScaleTo(GameObject.Find("DialyChallengepopup").gameObject, iTween.Hash("x", 0.55f, "y", 0.6f, "time", 0.4f, "delay", 0.05, "easetype", "spring"));
		iTween.MoveTo(GameObject.Find("DialychallengePlaylvlBtn").gameObject, iTween.Hash("y", 0.3428846f, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("dailypopupclose").gameObject, iTween.Hash("y", 0.7537314f, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo"));
	}
	public static void DailychallangeDown()
	{
		morecoinposs = Screen.width;
		// Scaling to 0 hides the popup; both buttons move down out of it.
		iTween.ScaleTo(GameObject.Find("DialyChallengepopup").gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4f, "delay",0.01, "easetype", "easeInBack"));
		iTween.MoveTo(GameObject.Find("DialychallengePlaylvlBtn").gameObject, iTween.Hash("y", -0.3083245f, "time", 0.8f, "delay", 0.01, "easetype", "easeinExpo"));
		iTween.MoveTo(GameObject.Find("dailypopupclose").gameObject, iTween.Hash("y", -0.2450356f, "time", 0.8f, "delay", 0.01, "easetype", "easeInExpo"));
	}
	public static void SelectthemeUp()
	{
		Inselectthemeactive = true;
		iTween.MoveTo(GameObject.Find("SelectThemePage").gameObject, iTween.Hash("y", 0.3f, "time", 0.8f, "delay", 0.1f, "easytype", "easeOutExpo"));
	}
	public static void SelectthemeDown()
	{
		Inselectthemeactive = false;
		iTween.MoveTo(GameObject.Find("SelectThemePage").gameObject, iTween.Hash("y", -1.4f, "time", 0.8f, "delay", 0.05, "easetype", "easeInExpo"));
	}

	void resolutionIndependent()
	{
		
		// Each texture tagged bg fills the whole screen, and every other texture is resized in
		// proportion to the screen width.
		foreach (GUITexture a in allscreens)
		{
			if(a.gameObject.tag != "bg")
			{
				// The helpers reduce to ydashval = 1280 / width and zval = 1280 / height, so the
				// 480 cancels out. For example, a 256x128 inset on a 1920-wide screen becomes
				// 384x192. Height also scales by width, which keeps the aspect ratio.
				buttoncalculations(a.pixelInset.width, a.pixelInset.height, 1280.00f, 480.00f);
				// Negative half sizes in x and y centre the inset on the texture's position.
				a.pixelInset = new Rect (-(Screen.width / ydashval) / 2.00f, -(Screen.width / zval) / 2.00f, Screen.width/ydashval, Screen.width/zval);
			}else
			{
				a.pixelInset = new Rect (-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);	
			}
		}
		
		
	}
	
	void xfun(float buttonwidth, float buttonheight)
	{
		xval = buttonwidth/buttonheight;
		
	}
	void xdashfun(float buttonwidth, float pageres, float minscreen)
	{
		xdashval = buttonwidth * minscreen / pageres;
	}
	void ydashfun(float minscreen, float xdashval)
	{
		ydashval = minscreen/xdashval;
	}
	void zfun()
	{
		zval = xval * ydashval;
	}
	void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
	{
		// The order matters: each step reads the field the previous step set.
		xfun(buttonwidth, buttonheight);
		xdashfun(buttonwidth, pageres, minscreen);
		ydashfun(minscreen, xdashval);
		zfun();
	}
	
	/// <summary>
	/// Today counted in days from year 1, so a gap is measured across months and years.
	/// </summary>
	static int dayNumber()
	{
		// Consecutive calendar days always differ by exactly 1, including across a year end.
		return (DateTime.Today - DateTime.MinValue).Days;
	}

	public void validateDailyChallange()
	{
		
		// Writes 0 into any missing key, so the reads below see day 0 and hour 0 on first run.
		if(!PlayerPrefs.HasKey("dailyTime"))
		{
			PlayerPrefs.SetInt("dailyTime", 0);
		}
		
		if(!PlayerPrefs.HasKey("dailyDay"))
		{
			PlayerPrefs.SetInt("dailyDay", 0);
		}
		if(!PlayerPrefs.HasKey("dailyMinute"))
		{
			PlayerPrefs.SetInt("dailyMinute", 0);
		}
		
		dailyTime = PlayerPrefs.GetInt("dailyTime");
		int dailyDay = PlayerPrefs.GetInt("dailyDay");
		
		print("dailyTimePRef"+dailyTime+"dailyTime"+DateTime.Now.Hour);
		print("dailyDayPRef"+dailyDay+"dailyDay"+dayNumber());


		// Unlocks when the day number has changed and the clock has reached the
		// stored hour. Fresh keys hold day 0 and hour 0, so a first run always unlocks.
		if(dayNumber() != dailyDay && DateTime.Now.Hour >= dailyTime)
		{
			// A public static flag that other scripts read; it is not saved.
			canPlayChallenge = true;
			print("You Can play it");
			dailyTimerText.text = "Proceed";

		}else
		{
			// A gap of more than one day also unlocks.
			if(dayNumber() > dailyDay+1)
			{
				print("You Can play it day is more");
				canPlayChallenge = true;
				dailyTimerText.text = "Proceed";
			}else
			{
				// Example: the saved time is day N, hour 15. On day N+1 at 10:00 both tests fail
				// and the wait is shown; at 15:00 the first test passes; on day N+2 the gap test
				// passes at any hour.
				print("No you cant");
				canPlayChallenge = false;
				calculateRemainingTime();
			}
		}

		print(" remaining minutes :: "+remainingMinutes);
	}

	public void StoreTheTimings()
	{
		// Saving the current day locks the challenge for the rest of that day, because both tests
		// in validateDailyChallange then fail.
		PlayerPrefs.SetInt("dailyTime", DateTime.Now.Hour);
		PlayerPrefs.SetInt("dailyDay", dayNumber());
		PlayerPrefs.SetInt("dailyMinute", DateTime.Now.Minute);
	}
	
	void calculateRemainingTime()
	{
		int currentHour = DateTime.Now.Hour;
		if(currentHour == 0)
		{
			currentHour = 24;
		}
		dailyTime =  PlayerPrefs.GetInt("dailyTime");
		if(dailyTime == 0)
		{
			// A saved hour of 0 counts as 24, so with a saved hour of 0 at 10:00 the wait is 24 -
			// 10 - 1 = 13.
			dailyTime = 24;
		}
		if(dailyTime <= DateTime.Now.Hour)
		{
			// The -1 leaves out the current partial hour. Examples: a saved hour of 15 at 18:00
			// gives 24 - 3 - 1 = 20, and at 10:00 the else branch gives 15 - 10 - 1 = 4.
			remainingTime = 24 - (DateTime.Now.Hour - dailyTime) - 1;
			print("a");
		}
			else
		{
			remainingTime = (dailyTime - DateTime.Now.Hour) - 1;
			print("b");
		}
		
		print("remainingTime"+remainingTime+" dailyTime"+dailyTime+" curretHour"+currentHour);
		// Whole hours, so the last hour shows 0.
		if(remainingTime >= 0)
		{
			dailyTimerText.text = "Wait "+remainingTime+" Hr's";
		}

		// Neither value reaches the timer text; remainingMinutes is only printed by
		// validateDailyChallange.
		remainingMinutes = PlayerPrefs.GetInt("dailyMinute") - DateTime.Now.Minute;
		remainingDay = PlayerPrefs.GetInt("dailyDay") - dayNumber();
	}
	

}
