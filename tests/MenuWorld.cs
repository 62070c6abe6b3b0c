using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The menu scene as the bike menu's scripts find it: each named button on a cell of its own, the
/// pages, the tile prefabs, and every script of the scene on it.
/// </summary>
public abstract class MenuWorld : World
{
	static readonly string[] Buttons = "SettingsBtn buyCoinsNewBtn PlaylvlBtn UserlvlBtn DialyChallengeBtn backSelLevel nextSelLevel prevSelLevel dots1 dots2 dots3 dots4 dots5 backSettingsPage backStorePage uselvlpopupclose Download create nextDownTabs prevDownTabs popupDown popupTop popupBgBottom enterNameSrart createlvlbtn Createlvlback backSelTheme nobtn yesbtn 1000Mts 250Mts 500Mts nightTheme fantasyTheme iceTheme desertTheme skyTheme blackbg tutorialpopup startblack userblack Downloadblurbg Creteblurbg".Split(' ')
		.Concat(Enumerable.Range(1, 10).Select(i => "downTab" + i)).Concat(Enumerable.Range(1, 13).Select(i => "Level" + i))
		.Concat(new[] { "Bike", "Helmet", "Jacket", "Pack", "Paint" }.SelectMany(kind => Enumerable.Range(1, 9).Select(i => kind + i))).ToArray();

	protected static Texture[] Textures(string name, int count) { return Enumerable.Range(1, count).Select(i => (Texture)new Texture2D { name = name + i }).ToArray(); }

	protected static Renderer Part(string name) { return Obj(name, typeof(Renderer)).GetComponent<Renderer>(); }

	protected static Menu_Vallavex MenuScene()
	{
		for (int i = 0; i < Buttons.Length; i++) Gui(Buttons[i], 0.04f + i % 18 * 0.05f, 0.15f + i / 18 * 0.06f);
		foreach (string name in "upgradebg NewBikerFive sliderHorizontal slidercreateHorizontal FreeCoinsNew BuyCoinsNew Group1 Group2 allLevelsIn Bikeparticlepos BikeBody".Split(' ')) new GameObject(name);
		Gui("Buy", .95f, .2f);
		Gui("Bikedetails", .95f, .1f);
		Gui("DialychallengePlaylvlBtn", .95f, -.31f);
		Gui("dailypopupclose", .95f, -.245f);
		Gui("upgradePlay", .5f, .97f);
		Label("Cost");
		Label("Earnedcash");
		Label("DailyChallangeTimer");
		Host.Prefab("HelixHealing", new GameObject("HelixHealing"));
		GameObject icon = Obj("Downloadlevelsicon", typeof(GUITexture), typeof(prevDonloaded));
		prevDonloaded downloaded = icon.GetComponent<prevDonloaded>();
		downloaded.myLvlGui = icon.guiTexture;
		downloaded.playBtn = Gui("play", .05f, .05f, icon.transform).gameObject;
		downloaded.downloadlvlcodetext = Label("code");
		downloaded.downlocodetitle = Label("title");
		downloaded.downloadlvlcodetext.transform.parent = downloaded.downlocodetitle.transform.parent = icon.transform;
		Host.Prefab("Downloadlevelsicon", icon);
		GameObject group = Obj("Createlvlgroup", typeof(GUITexture), typeof(prevCreated));
		prevCreated created = group.GetComponent<prevCreated>();
		created.createlvlGui = group.guiTexture;
		created.playBtn = Gui("play", .05f, .05f, group.transform).gameObject;
		created.editlvl = Gui("edit", .1f, .05f, group.transform).gameObject;
		created.sharebtn = Gui("share", .15f, .05f, group.transform).gameObject;
		created.createdlvlcode = Label("code");
		created.createdlvlcodetitle = Label("title");
		created.createdlvlcode.transform.parent = created.createdlvlcodetitle.transform.parent = group.transform;
		Host.Prefab("Createlvlgroup", group);
		Host.Script<Helmetchange>("Helmetobj", h =>
		{
			h.helmet = Part("helmetPart"); h.jersey = Part("jerseyPart"); h.pack = Part("packPart"); h.paint = Part("paintPart");
			h.helmettextures = Textures("helmet", 9); h.jerseytextures = Textures("jersey", 9); h.packtextures = Textures("pack", 9); h.painttextures = Textures("paint", 9);
		});
		Host.Script<SliderControlVertical>("sliderVertical", s => s.dataErrorText = Label("dataErrorText"));
		Obj("Downloadlvlbtn", typeof(Downloadlvlbtn));
		Host.Script<downloadlevelsscroll>("downloadScroll", d => { d.downloadbuttonsholder = new GameObject("downloadHolder"); d.aa = Textures("theme", 5); });
		Host.Script<createlevelsscroll>("createScroll", c => c.createbuttonsholder = new GameObject("createHolder"));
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
			GUITexture logo = Gui("logo", .97f, .97f, m.transform);
			logo.pixelInset = new Rect(0, 0, 320, 160);
			Gui("background", .5f, .5f, m.transform).tag = "bg";
		});
	}

	/// <summary>The menu once its intro is over: the user-levels page down and the main menu up.</summary>
	protected static Menu_Vallavex SettledMenu()
	{
		Menu_Vallavex menu = MenuScene();
		Host.Run(1.6f);
		return menu;
	}

	protected static float Y(string name) { return GameObject.Find(name).transform.position.y; }
}
