/*
 * Runs the create-level and select-theme screens. Clicks switch screens through Menu_Vallavex, set
 * a distance in Menu.lvldistance (1 to 3) and a theme in Menu.skyboxnumber (0 to 4), and swap
 * button textures so only the choice shows as selected. While the theme screen is active, OnGUI
 * draws a name field that keeps only letters, digits and spaces. Once a name, a theme and a
 * distance are set, enterNameSrart saves the name, leaves the theme screen and fades in a yes/no
 * popup. The popup's buttons load the tutorial or the level editor through the Loading scene.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class createlvlbtns : MonoBehaviour {

	public string playerNametext=string.Empty;
	/// <summary>
	/// X position of the name field in pixels; a negative value keeps it left of the screen. On a
	/// 1280-wide screen it starts at about -492, and clicking createlvlbtn moves it to about 441.
	/// </summary>
	public static float nametextposs=(Screen.width/-2.6f);
	/// <summary>
	/// The yes and no popup is shown once a name is entered; its buttons count only then.
	/// </summary>
	bool Inpopupactive;


	// Use this for initialization
	void Start () {
		playerNametext=string.Empty;
		// Reset in Start as well because a static field keeps its value from an earlier scene in
		// the same run.
		nametextposs=(Screen.width/-2.6f);


		// Fills the field with the last saved name, if there is one.
		if (PlayerPrefs.HasKey("myuname"))
		{
			playerNametext=PlayerPrefs.GetString("myuname");
		}
	}
	
	void OnGUI()
	// creation txt for name
	{
		if (Menu_Vallavex.Inselectthemeactive)

		{
			// The field takes at most 8 characters and reads its style from Downloadlvlbtn.mee.
			playerNametext=GUI.TextField(new Rect(nametextposs,Screen.height/1.24f,Screen.width/6,Screen.width/3.3f),playerNametext,8,Downloadlvlbtn.mee.username_style);	

			// The filter runs on every OnGUI call after the field has returned its text, so any
			// symbol typed is removed before it is drawn again; the 8-character cap applies before
			// filtering.
			playerNametext=Regex.Replace(playerNametext, "[^a-zA-Z0-9 ]", string.Empty);

		}
		
	}
	void Update () {


		
		if(Input.GetMouseButtonDown(0))
		{
			clickcontrol(Input.mousePosition);
			
		}
		// Checked every frame, so once a theme, a distance and a name are all set, a new fade of
		// the start button to half alpha is started each frame.
		if (Menu.skyboxnumber>=0 &&Menu.lvldistance !=0 &&  playerNametext!=string.Empty)
		{
			iTween.FadeTo(GameObject.Find ("enterNameSrart").gameObject,iTween.Hash("alpha",.5,"time",1f,"delay",0,"easetype","easeOutExpo"));
		

		}
	}
	void  clickcontrol(Vector2 pos)
	
	{


		// Every button below is its own if, tested in order against the same point, and later
		// checks read Menu_Vallavex.Inselectthemeactive after earlier Menu_Vallavex calls in the
		// same click may have run.
		if (GameObject.Find ("createlvlbtn").guiTexture.GetScreenRect().Contains(pos)){
			Menu_Vallavex.CreatelvlDown();
			Menu_Vallavex.SelectthemeUp();
			// Brings the name field on screen as the theme screen opens.
			nametextposs=Screen.width/2.9f;
		}
		
		//Createlvlback to UserLevels
		if (GameObject.Find("Createlvlback").guiTexture.GetScreenRect().Contains(pos)){
			Menu_Vallavex.CreatelvlDown();
			Menu_Vallavex.userlvlUp();
		}
		
		//SelectthemeLVL  to Createlvl
		if (GameObject.Find("backSelTheme").guiTexture.GetScreenRect().Contains(pos) && Menu_Vallavex.Inselectthemeactive){
			// Moves the name field far off screen when leaving the theme screen.
			nametextposs=-20000;
			
			print ("nametextposs"+nametextposs);
			Menu_Vallavex.SelectthemeDown();
			Menu_Vallavex.CreatelvlUp();
		}
		
		//Pop up no pressed 
		if (GameObject.Find("nobtn").guiTexture.GetScreenRect().Contains(pos) && Inpopupactive){
			// Both popup buttons set Loading.LevelName and then load the Loading scene: no goes to
			// LevelEditor and yes to TutorialScene. They respond only after Inpopupactive has been
			// set by the enterNameSrart branch.
			Loading.LevelName = "LevelEditor"; 
			Application.LoadLevel ("Loading");

		}
		
		//Pop up yes pressed
		
		if (GameObject.Find("yesbtn").guiTexture.GetScreenRect().Contains(pos) && Inpopupactive){
			Loading.LevelName = "TutorialScene"; 
			Application.LoadLevel ("Loading");
		}
		
		//1000Mts
		if (GameObject.Find("1000Mts").guiTexture.GetScreenRect().Contains(pos) && Menu_Vallavex.Inselectthemeactive){
			distence3();
		}
		//back to createlvl
		if (GameObject.Find("backSelTheme").guiTexture.GetScreenRect().Contains(pos) && Menu_Vallavex.Inselectthemeactive)
		{
			Menu_Vallavex.CreatelvlUp();		
			Menu_Vallavex.SelectthemeDown();
		}
		//250Mts	
	
		if (GameObject.Find("250Mts").guiTexture.GetScreenRect().Contains(pos) && Menu_Vallavex.Inselectthemeactive)
		{
			distence1();
		}
		//500Mts
		if (GameObject.Find("500Mts").guiTexture.GetScreenRect().Contains(pos) && Menu_Vallavex.Inselectthemeactive)
		{
			distence2();
		}

		// theme1
		if (GameObject.Find("nightTheme").guiTexture.GetScreenRect().Contains(pos) && Menu_Vallavex.Inselectthemeactive)
		{
			Theme1();
		}
		//theme2
		if (GameObject.Find("fantasyTheme").guiTexture.GetScreenRect().Contains(pos) && Menu_Vallavex.Inselectthemeactive)
		{
			Theme2();
		}
		//theme3
		if (GameObject.Find("iceTheme").guiTexture.GetScreenRect().Contains(pos) && Menu_Vallavex.Inselectthemeactive)
		{
			Theme3();
		}
		//theme4
		if (GameObject.Find("desertTheme").guiTexture.GetScreenRect().Contains(pos) && Menu_Vallavex.Inselectthemeactive)
		{
			Theme4();
		}
		//theme5
		if (GameObject.Find("skyTheme").guiTexture.GetScreenRect().Contains(pos) && Menu_Vallavex.Inselectthemeactive)
		{
			Theme5();
		}
		
		//Enter Name
		if (GameObject.Find("enterNameSrart").guiTexture.GetScreenRect().Contains(pos) && Menu_Vallavex.Inselectthemeactive && playerNametext!=string.Empty && Menu.skyboxnumber>=0 &&Menu.lvldistance !=0)
		{

			// The same three conditions as in Update, plus the theme screen being active. Clearing
			// Inselectthemeactive stops the name field and the theme and distance buttons, and
			// setting Inpopupactive turns on yes and no.
			NewLvlCompleteUsercreating.NameString=playerNametext;
			PlayerPrefs.SetString("myuname",playerNametext);
			Menu_Vallavex.Inselectthemeactive=false;
			Inpopupactive=true;
			iTween.FadeTo(GameObject.Find ("blackbg").gameObject,iTween.Hash("alpha",0.3f,"time",0.8f,"delay",0.05,"easetype","easeOutExpo"));
			iTween.FadeTo(GameObject.Find ("tutorialpopup").gameObject,iTween.Hash("alpha",.5f,"time",0.8f,"delay",0.05,"easetype","easeOutExpo"));
			iTween.FadeTo(GameObject.Find ("nobtn").gameObject,iTween.Hash("alpha",.5f,"time",0.8f,"delay",0.05,"easetype","easeOutExpo"));
			iTween.FadeTo(GameObject.Find ("yesbtn").gameObject,iTween.Hash("alpha",.5f,"time",0.8f,"delay",0.05,"easetype","easeOutExpo"));

		}
		
	}

	/// <summary>
	/// distence1, 2 and 3 set lvldistance to 1, 2 and 3 for the 250, 500 and 1000 buttons. Each one
	/// reloads all three textures so that only the chosen button shows its selected image.
	/// </summary>
	void distence1()
	{
		Menu.lvldistance=1;
		
		GameObject.Find("250Mts").guiTexture.texture=Resources.Load("select theme/250_selected") as Texture2D;
		GameObject.Find("500Mts").guiTexture.texture=Resources.Load("select theme/500mts") as Texture2D;
		GameObject.Find("1000Mts").guiTexture.texture=Resources.Load("select theme/1000mts") as Texture2D;
	}
	void distence2()
	{
		Menu.lvldistance=2;
		
		GameObject.Find("250Mts").guiTexture.texture=Resources.Load("select theme/250 mts") as Texture2D;
		GameObject.Find("500Mts").guiTexture.texture=Resources.Load("select theme/500_selected") as Texture2D;
		GameObject.Find("1000Mts").guiTexture.texture=Resources.Load("select theme/1000mts") as Texture2D;
	}
	void distence3()
	{
		Menu.lvldistance=3;
		
		GameObject.Find("250Mts").guiTexture.texture=Resources.Load("select theme/250 mts") as Texture2D;
		GameObject.Find("500Mts").guiTexture.texture=Resources.Load("select theme/500mts") as Texture2D;
		GameObject.Find("1000Mts").guiTexture.texture=Resources.Load("select theme/1000_selected") as Texture2D;
	}
	/// <summary>
	/// Theme1 to Theme5 set skyboxnumber 0 to 4 for the night, fantasy, ice, desert and sky
	/// buttons, using the same reload-all-textures pattern.
	/// </summary>
	void Theme1()
	{
		Menu.skyboxnumber=0;
		GameObject.Find("nightTheme").guiTexture.texture=Resources.Load("select theme/selectedsky1") as Texture2D;
		GameObject.Find("fantasyTheme").guiTexture.texture=Resources.Load("select theme/fantasy") as Texture2D;
		GameObject.Find("iceTheme").guiTexture.texture=Resources.Load("select theme/ice") as Texture2D;
		GameObject.Find("desertTheme").guiTexture.texture=Resources.Load("select theme/desert") as Texture2D;
		GameObject.Find("skyTheme").guiTexture.texture=Resources.Load("select theme/sky scrapper") as Texture2D;
	}
	void Theme2()
	{
		Menu.skyboxnumber=1;
		GameObject.Find("nightTheme").guiTexture.texture=Resources.Load("select theme/ni8") as Texture2D;
		GameObject.Find("fantasyTheme").guiTexture.texture=Resources.Load("select theme/selectedsky2") as Texture2D;
		GameObject.Find("iceTheme").guiTexture.texture=Resources.Load("select theme/ice") as Texture2D;
		GameObject.Find("desertTheme").guiTexture.texture=Resources.Load("select theme/desert") as Texture2D;
		GameObject.Find("skyTheme").guiTexture.texture=Resources.Load("select theme/sky scrapper") as Texture2D;

	}
	void Theme3()
	{
		Menu.skyboxnumber=2;
		GameObject.Find("nightTheme").guiTexture.texture=Resources.Load("select theme/ni8") as Texture2D;
		GameObject.Find("fantasyTheme").guiTexture.texture=Resources.Load("select theme/fantasy") as Texture2D;
		GameObject.Find("iceTheme").guiTexture.texture=Resources.Load("select theme/selectedsky3") as Texture2D;
		GameObject.Find("desertTheme").guiTexture.texture=Resources.Load("select theme/desert") as Texture2D;
		GameObject.Find("skyTheme").guiTexture.texture=Resources.Load("select theme/sky scrapper") as Texture2D;

	}
	void Theme4()
	{
		Menu.skyboxnumber=3;
		GameObject.Find("nightTheme").guiTexture.texture=Resources.Load("select theme/ni8") as Texture2D;
		GameObject.Find("fantasyTheme").guiTexture.texture=Resources.Load("select theme/fantasy") as Texture2D;
		GameObject.Find("iceTheme").guiTexture.texture=Resources.Load("select theme/ice") as Texture2D;
		GameObject.Find("desertTheme").guiTexture.texture=Resources.Load("select theme/selectedsky4") as Texture2D;
		GameObject.Find("skyTheme").guiTexture.texture=Resources.Load("select theme/sky scrapper") as Texture2D;

	}
	void Theme5()
	{
		Menu.skyboxnumber=4;
		GameObject.Find("nightTheme").guiTexture.texture=Resources.Load("select theme/ni8") as Texture2D;
		GameObject.Find("fantasyTheme").guiTexture.texture=Resources.Load("select theme/fantasy") as Texture2D;
		GameObject.Find("iceTheme").guiTexture.texture=Resources.Load("select theme/ice") as Texture2D;
		GameObject.Find("desertTheme").guiTexture.texture=Resources.Load("select theme/desert") as Texture2D;
		GameObject.Find("skyTheme").guiTexture.texture=Resources.Load("select theme/selectedsky5") as Texture2D;

	}

}
