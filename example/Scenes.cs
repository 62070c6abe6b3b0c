// The engine's host part for the game's scenes: each set-up builds the objects that a scene's scripts
// look up, named as they find them, each GUITexture on a point of its own, with blank placeholder
// textures and prefabs where the scene would hold art. The starts and the tests build their scenes
// through these set-ups.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each set-up runs in Host.Load once the previous scene's root objects, save those kept, are
/// destroyed, so what it builds lasts only for that scene.
/// </summary>
public static class Scenes
{
	/// <summary>Registers the scenes of the uGUI flow.</summary>
	public static void UiFlow()
	{
		// Host.Scene replaces a set-up of the same name, so if both UiFlow and Bike run, PreMenu,
		// Menu and Loading keep the later one.
		Host.Scene("PreMenu", UiMenu);
		Host.Scene("Menu", UiMenu);
		Host.Scene("Loading", LoadingScene);
		Host.Scene("LevelSelection", UiLevelSelection);
		Host.Scene("Store", UiStore);
		Host.Scene("Level1", UiLevel1);
	}

	/// <summary>Registers the scenes of the bike game: its menu, the level editor, the tutorial and LEVEL1 to LEVEL13.</summary>
	public static void Bike()
	{
		// A lambda, since BikeMenu returns its Menu_Vallavex and cannot convert to Action; that
		// script is dropped here.
		Host.Scene("PreMenu", () => BikeMenu());
		Host.Scene("Menu", () => BikeMenu());
		Host.Scene("Loading", LoadingScene);
		Host.Scene("LevelEditor", LevelEditor);
		Host.Scene("TutorialScene", TutorialScene);
		// LEVEL1 to LEVEL13 share one set-up; scene names match case-sensitively, so these stay
		// apart from UiFlow's Level1.
		for (int i = 1; i <= 13; i++) Host.Scene("LEVEL" + i, BikeLevel);
	}

	public static GameObject Obj(string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	/// <summary>A 40 by 24 pixel GUITexture centred at (x, y), fractions of the screen.</summary>
	public static GUITexture Gui(string name, float x, float y, Transform parent = null)
	{
		GameObject go = Obj(name, typeof(GUITexture));
		go.transform.position = new Vector3(x, y, 0);
		// Scale zero leaves pixelInset as the whole size: at 1280 by 720, Gui(name, .5f, .5f)
		// covers x 620 to 660 and y 348 to 372, centred on (640, 360).
		go.transform.localScale = Vector3.zero;
		go.guiTexture.pixelInset = new Rect(-20, -12, 40, 24);
		if (parent != null) go.transform.parent = parent;
		return go.guiTexture;
	}

	public static GUIText Label(string name, Transform parent = null)
	{
		GUIText text = Obj(name, typeof(GUIText)).guiText;
		if (parent != null) text.transform.parent = parent;
		return text;
	}

	/// <summary>
	/// Names count from 1: Textures("helmet", 9) gives helmet1 to helmet9, which Helmetchange
	/// indexes with a count minus one.
	/// </summary>
	public static Texture[] Textures(string name, int count) { return Enumerable.Range(1, count).Select(i => (Texture)new Texture2D { name = name + i }).ToArray(); }

	static void SetFields(object script, params string[] names)
	{
		// GetField finds public fields only, so a name the script lacks gives null and SetValue
		// throws. Each field gets a new empty object of its own name.
		foreach (string name in names) script.GetType().GetField(name).SetValue(script, new GameObject(name));
	}

	public static void LoadingScene() { Obj("Loading", typeof(Loading)); }

	public static void UiMenu()
	{
		Obj("body", typeof(Rigidbody));
		// Host.Script runs this while the object is inactive, so MenuAnim's fields are set before
		// its Awake.
		Host.Script<MenuAnim>("MenuAnim", m => SetFields(m, "Title", "PlayBtn", "StoreBtn", "MoreBtn", "Train", "Bike", "MenuCamera"));
		Obj("Buttons", typeof(ButtonActions));
	}

	public static void UiLevelSelection()
	{
		new GameObject("Levels");
		// Range(2, 19) yields Lock2 to Lock20, so the script gets 21 fields: HomeBtn, StoreBtn and
		// 19 locks.
		Host.Script<CheckLevelLocks>("CheckLevelLocks", c => SetFields(c, new[] { "HomeBtn", "StoreBtn" }.Concat(Enumerable.Range(2, 19).Select(i => "Lock" + i)).ToArray()));
		Obj("Buttons", typeof(ButtonActions));
	}

	public static void UiStore()
	{
		Obj("InApps", typeof(AndroidInApps));
		Obj("Buttons", typeof(ButtonActions));
	}

	public static void UiLevel1()
	{
		Host.Script<TutorialScreen>("TutorialScreen", t => SetFields(t, "Acc", "Brake", "Front", "Back", "Black", "StoryBg", "Text1", "Text2", "Text3", "Text4", "AccBtn", "BrakeBtn", "FrontBtn", "BackBtn"));
	}

	/// <summary>
	/// A name's index here sets its place in BikeMenu's grid, so inserting one moves every later
	/// button.
	/// </summary>
	static readonly string[] MenuButtons = "SettingsBtn buyCoinsNewBtn PlaylvlBtn UserlvlBtn DialyChallengeBtn backSelLevel nextSelLevel prevSelLevel dots1 dots2 dots3 dots4 dots5 backSettingsPage backStorePage uselvlpopupclose Download create nextDownTabs prevDownTabs popupDown popupTop popupBgBottom enterNameSrart createlvlbtn Createlvlback backSelTheme nobtn yesbtn 1000Mts 250Mts 500Mts nightTheme fantasyTheme iceTheme desertTheme skyTheme blackbg tutorialpopup startblack userblack Downloadblurbg Creteblurbg".Split(' ')
		.Concat(Enumerable.Range(1, 10).Select(i => "downTab" + i)).Concat(Enumerable.Range(1, 13).Select(i => "Level" + i))
		.Concat(new[] { "Bike", "Helmet", "Jacket", "Pack", "Paint" }.SelectMany(kind => Enumerable.Range(1, 9).Select(i => kind + i))).ToArray();

	static Renderer Part(string name) { return Obj(name, typeof(Renderer)).GetComponent<Renderer>(); }

	/// <summary>The bike menu: Menu_Vallavex and its pages, the menu's scripts, level selection, the garage and the user-level lists.</summary>
	public static Menu_Vallavex BikeMenu()
	{
		// Rows of 18: i % 18 picks the column, 0.05 apart from 0.04, and i / 18 the row, 0.06
		// apart from 0.15, so i = 20 sits at (0.14, 0.21). At 1280 by 720 the steps are 64 and
		// 43.2 pixels, more than the 40 by 24 rects, so no buttons overlap.
		for (int i = 0; i < MenuButtons.Length; i++) Gui(MenuButtons[i], 0.04f + i % 18 * 0.05f, 0.15f + i / 18 * 0.06f);
		foreach (string name in "upgradebg NewBikerFive sliderHorizontal slidercreateHorizontal FreeCoinsNew BuyCoinsNew Group1 Group2 allLevelsIn Bikeparticlepos BikeBody".Split(' ')) new GameObject(name);
		// These lie off the grid, right of its last column at 0.89 or outside 0 to 1, and at 1280
		// by 720 they touch no grid button's rect.
		Gui("Buy", .95f, .2f);
		Gui("Bikedetails", .95f, .1f);
		Gui("DialychallengePlaylvlBtn", .95f, -.31f);
		Gui("dailypopupclose", .95f, -.245f);
		Gui("upgradePlay", 1.2f, .97f);
		Label("Cost");
		Label("Earnedcash");
		Label("DailyChallangeTimer");
		// As a prefab it leaves the scene's objects, and Resources.Load("HelixHealing") returns
		// it.
		Host.Prefab("HelixHealing", new GameObject("HelixHealing"));
		// Wired fully before Host.Prefab, which marks as asset only the tree it finds then; the
		// fields point into the icon's own tree, so a clone's fields are remapped to the clone's
		// children.
		GameObject icon = Obj("Downloadlevelsicon", typeof(GUITexture), typeof(prevDonloaded));
		prevDonloaded downloaded = icon.GetComponent<prevDonloaded>();
		downloaded.myLvlGui = icon.guiTexture;
		downloaded.playBtn = Gui("play", .05f, .05f, icon.transform).gameObject;
		downloaded.downloadlvlcodetext = Label("code", icon.transform);
		downloaded.downlocodetitle = Label("title", icon.transform);
		Host.Prefab("Downloadlevelsicon", icon);
		GameObject group = Obj("Createlvlgroup", typeof(GUITexture), typeof(prevCreated));
		prevCreated created = group.GetComponent<prevCreated>();
		created.createlvlGui = group.guiTexture;
		created.playBtn = Gui("play", .05f, .05f, group.transform).gameObject;
		created.editlvl = Gui("edit", .1f, .05f, group.transform).gameObject;
		created.sharebtn = Gui("share", .15f, .05f, group.transform).gameObject;
		created.createdlvlcode = Label("code", group.transform);
		created.createdlvlcodetitle = Label("title", group.transform);
		Host.Prefab("Createlvlgroup", group);
		// Each part is a bare object with a Renderer, and each kind gets nine textures, for counts
		// 1 to 9.
		Host.Script<Helmetchange>("Helmetobj", h =>
		{
			h.helmet = Part("helmetPart"); h.jersey = Part("jerseyPart"); h.pack = Part("packPart"); h.paint = Part("paintPart");
			h.helmettextures = Textures("helmet", 9); h.jerseytextures = Textures("jersey", 9); h.packtextures = Textures("pack", 9); h.painttextures = Textures("paint", 9);
		});
		Host.Script<SliderControlVertical>("sliderVertical", s => s.dataErrorText = Label("dataErrorText"));
		Obj("Downloadlvlbtn", typeof(Downloadlvlbtn));
		Host.Script<downloadlevelsscroll>("downloadScroll", d => { d.downloadbuttonsholder = new GameObject("downloadHolder"); d.aa = Textures("theme", 5); });
		Host.Script<createlevelsscroll>("createScroll", c => c.createbuttonsholder = new GameObject("createHolder"));
		// GameObject.Find needs dots1 to dots5 from the grid loop and allLevelsIn from the plain
		// objects above; run earlier, a dots lookup gives null and reading its guiTexture throws.
		Host.Script<SelectLevelNew>("SelectLevel", s =>
		{
			s.allLevelsIn = GameObject.Find("allLevelsIn");
			s.dots1 = GameObject.Find("dots1").guiTexture; s.dots2 = GameObject.Find("dots2").guiTexture; s.dots3 = GameObject.Find("dots3").guiTexture;
			s.dots4 = GameObject.Find("dots4").guiTexture; s.dots5 = GameObject.Find("dots5").guiTexture;
		});
		Obj("Menu", typeof(AudioSource), typeof(Menu), typeof(MenuBtns), typeof(SettingsPageNew), typeof(storePageNew), typeof(UserlvlBtns), typeof(createlvlbtns), typeof(MironoJsonListParser), typeof(LevelParser));
		return Host.Script<Menu_Vallavex>("MenuVallavex", m =>
		{
			m.menu = new GameObject("MenuPage"); m.menubg = new GameObject("menubg"); m.settings = new GameObject("settings");
			m.userlvlpage = new GameObject("UserlvlPage"); m.levelSelectionPage = new GameObject("SelectLevelPage"); m.storePage = new GameObject("StorePage");
			m.settingsPage = new GameObject("SettingsPage"); m.upgradePage = new GameObject("upgradePage"); m.downloadpage = new GameObject("DownloadlvPage");
			m.dailychallange = new GameObject("DialyChallengepopup"); m.createlvl1 = new GameObject("CreatePage1"); m.selectthemepage = new GameObject("SelectThemePage");
			// Logo and background hang under the script's object, so destroying it destroys them
			// too.
			GUITexture logo = Gui("logo", .97f, .97f, m.transform);
			// The new inset puts the rect's corner on the point: at 1280 by 720 it spans x 1241.6
			// to 1561.6 and y 698.4 to 858.4, mostly off screen.
			logo.pixelInset = new Rect(0, 0, 320, 160);
			Gui("background", .5f, .5f, m.transform).tag = "bg";
		});
	}

	/// <summary>
	/// Stacked at x 0.5 from y 0.15 up by 0.1 each, under Pausesetup, so Pausebox sits at 0.75.
	/// </summary>
	static readonly string[] PauseButtons = { "Pausehome", "Pausereplay", "Pausecontinue", "Pausemoregames", "Pausesound", "Pausebg", "Pausebox" };

	/// <summary>What Editortarget finds in a level: the start point, the pause set-up, the controls, the end buttons and the main camera.</summary>
	static void Playing(Vector3 cameraAt)
	{
		Gui("Playerpos", .1f, .1f);
		Transform pause = new GameObject("Pausesetup").transform;
		for (int i = 0; i < PauseButtons.Length; i++) Gui(PauseButtons[i], .5f, .15f + i * .1f, pause);
		Gui("Accelerate", .9f, .1f, new GameObject("Controls").transform);
		Gui("LevelReplay", .2f, .7f);
		Gui("LevelHome", .3f, .7f);
		GameObject camera = Obj("Camera", typeof(Camera), typeof(AudioSource));
		// MainCamera is the tag Unity's Camera.main finds, and Host.Frame makes it Camera.current
		// around OnWillRenderObject.
		camera.tag = "MainCamera";
		camera.transform.position = cameraAt;
		// Set before Editortarget's Awake; Pausesetup is the transform holding the pause buttons
		// above.
		Host.Script<Editortarget>("Editortarget", e => { e.Pausesetup = pause; e.Targettime = 60; e.Score = 2000; });
	}

	/// <summary>
	/// A level's camera sits at the origin; LevelEditor's sits 12 units back along z.
	/// </summary>
	public static void BikeLevel() { Playing(Vector3.zero); }

	static readonly string[] Pieces = "BoxBiglThin BoxSmallThin Curve90 One4CircleSmall One4Circle Ramp InsideCurve SmallCone HalfCircle BoxAngle BoxSmallThick BoxBiglThick HalfRamp BigCone CurveConeSmall CurveConeLong CircleRotater circle Booster bomb".Split(' ');

	/// <summary>The level editor: a level with LevelParser, the piece bar, the pieces' prefabs and the camera 12 units back.</summary>
	public static void LevelEditor()
	{
		// Each piece is an empty prefab, so Resources.Load by its name returns it, in any letter
		// case.
		foreach (string piece in Pieces) Host.Prefab(piece, new GameObject(piece));
		Playing(new Vector3(0, 0, -12));
		Obj("Parser", typeof(LevelParser));
		new GameObject("Soundmanager");
		new GameObject("RTControllers");
		Gui("control", .9f, .5f, new GameObject("Playarecontrols").transform);
		Obj("Inventory", typeof(Inventory));
	}

	/// <summary>The level editor with the tutorial's popup of ten steps, its arrow and its three planes.</summary>
	public static void TutorialScene()
	{
		// Builds the whole level editor first, so the tutorial holds every editor object plus
		// those below.
		LevelEditor();
		GUITexture popup = Gui("MainPopUp", .5f, .4f);
		GUITexture arrow = Obj("helpArrow", typeof(GUITexture), typeof(tweenTexture)).guiTexture;
		Host.Script<TutorialCheck>("Tutorial", t =>
		{
			t.MainPopUp = popup; t.helpArrow = arrow;
			// Unlike Textures, these count from 0: step0 to step9.
			t.allTextures = Enumerable.Range(0, 10).Select(i => (Texture)new Texture2D { name = "step" + i }).ToArray();
			t.Arrowdirection = new Texture[] { new Texture2D { name = "up" }, new Texture2D { name = "left" }, new Texture2D { name = "down" } };
			t.planess = new[] { new GameObject("plane0"), new GameObject("plane1"), new GameObject("plane2") };
		});
	}
}
