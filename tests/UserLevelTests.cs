/*
 * Tests for the user-levels flow: the popup and its tabs, the community list fetched by the
 * parser, the create pages, the created and downloaded level tiles, and saving and loading level
 * data through a local server. Each test drives the inherited Host by clicking named objects,
 * typing, and advancing time with Run or Frame. PlayerPrefs are seeded before the popup opens to
 * decide which level codes appear. Shared static state such as the Menu_Vallavex flags, the
 * parser's lists and MainView.allobjs is asserted afterwards. Host.Reset separates the two halves
 * of a test that needs a fresh scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class UserLevelTests : MenuWorld
{
	/// <summary>
	/// Settles the menu, opens the popup, then runs 2.1 seconds so the clicks that follow land
	/// after the popup's timed setup.
	/// </summary>
	static void OpenUserLevels()
	{
		SettledMenu();
		Host.ClickOn("UserlvlBtn");
		Host.Run(2.1f);
	}

	/// <summary>The create page's theme page, opened from the user-levels popup; Loading stays empty.</summary>
	static void OpenThemePage()
	{
		Host.Scene("Loading", () => { });
		OpenUserLevels();
		// The create tab must be chosen before createlvlbtn, since the theme page is reached from
		// the create page.
		Host.ClickOn("create");
		Host.ClickOn("createlvlbtn");
		Host.Run(1);
	}

	/// <summary>
	/// GameObject.Find returns null when no object has that name, so a missing holder fails here
	/// with a NullReferenceException.
	/// </summary>
	static Transform Holder(string name) { return GameObject.Find(name).transform; }

	[Fact]
	public void UserLevelsPopupListsLevelsAndLocksItsTabsForTwoSeconds()
	{
		// Codes are underscore-separated: "LVL3_LVL4" yields the two downloaded tiles checked
		// below, and "LVL5" yields one created tile.
		PlayerPrefs.SetString("ulevels", "LVL3_LVL4");
		PlayerPrefs.SetString("createulevels", "LVL5");
		OpenUserLevels();
		Assert.True(Menu_Vallavex.InUserlvlActive);
		Host.ClickOn("downTab2");
		Assert.Equal(50, Holder("sliderVertical").childCount);
		// Clicked within two seconds of downTab2, so tab 1 is ignored and the list still shows tab
		// 2's 50 entries; after Run(2) the same click lays 100.
		Host.ClickOn("downTab1");
		Assert.Equal(50, Holder("sliderVertical").childCount);
		Host.Run(2);
		Host.ClickOn("downTab1");
		Assert.Equal(100, Holder("sliderVertical").childCount);

		// Next slides Group1 out to x = -1 and brings Group2 to about 0.128; prev returns Group1
		// to that spot.
		Host.ClickOn("nextDownTabs");
		Host.Run(1);
		Assert.Equal(-1, GameObject.Find("Group1").transform.position.x);
		Assert.Equal(.1282493f, GameObject.Find("Group2").transform.position.x, 4);
		Host.ClickOn("prevDownTabs");
		Host.Run(1);
		Assert.Equal(.1282493f, GameObject.Find("Group1").transform.position.x, 4);

		Host.ClickOn("Download");
		Assert.False(Menu_Vallavex.InUserlvlActive);
		Assert.Equal(new[] { "LVL3", "LVL4" }, Holder("downloadHolder").GetComponentsInChildren<prevDonloaded>().Select(t => t.levelName));
		// userlvlUp is called directly to restore the popup, and two seconds pass before the next
		// tab click.
		Menu_Vallavex.userlvlUp();
		Host.Run(2);
		Host.ClickOn("create");
		Assert.Equal("LVL5", Holder("createHolder").GetComponentsInChildren<prevCreated>().Single().levelName);
		Menu_Vallavex.userlvlUp();
		Host.Run(2);
		// Closing takes about 1.3 seconds to slide the page to x = -2.2 and return control to the
		// main menu.
		Host.ClickOn("uselvlpopupclose");
		Host.Run(1.3f);
		Assert.False(Menu_Vallavex.InUserlvlActive);
		Assert.True(Menu_Vallavex.InMenuActive);
		Assert.Equal(-2.2f, GameObject.Find("UserlvlPage").transform.position.x, 4);
	}

	[Fact]
	public void CommunityListReadsEachPageUntilAnEmptyOne()
	{
		// Obj adds the parser to a new object, and the short Run lets its page requests and
		// daily-challenge request complete.
		Obj("Parser", typeof(MironoJsonListParser));
		Host.Run(0.1f);
		List<LVO> levels = MironoJsonListParser.AllUserLevelsList;
		Assert.Equal(150, levels.Count);
		// Worked entry: the 150th level has uname user150, code LVL150 and played "300"; stars are
		// 1 for the first level and 0 for the last.
		Assert.Equal(new[] { "user150", "LVL150", "300" }, new[] { levels[149].uname, levels[149].levelname, levels[149].played });
		Assert.Equal(new[] { 1, 0 }, new[] { levels[0].stars, levels[149].stars });
		Assert.Contains("List User leves not Availble Database empty...", Host.Logs);
		Assert.Equal(Server.Daily(DateTime.Today), MironoJsonListParser.dailyChallengelevelName);

		// A second fetch, and a fresh parser after Reset, leave the list taken above at 150
		// entries rather than appending duplicates.
		MironoJsonListParser.getAllUserLevelData();
		Host.Run(0.1f);
		Assert.Equal(150, levels.Count);
		Host.Reset();
		Obj("Parser", typeof(MironoJsonListParser));
		Host.Run(0.1f);
		Assert.Equal(150, levels.Count);
	}

	[Fact]
	public void CommunityListStopsAtBadDataAndLogsAServerThatIsDown()
	{
		// A one-element array lets Responder add to the count across calls.
		int[] requests = { 0 };
		Proxy(Responder("no json here", requests));
		Obj("Parser", typeof(MironoJsonListParser));
		Host.Run(0.1f);
		Assert.Contains("Failed to parse string, JSONObject == null", Host.Errors);
		// Only two requests are made, so the page loop stops at the unparsable body instead of
		// moving on.
		Assert.Equal(2, requests[0]);
		Assert.Empty(MironoJsonListParser.AllUserLevelsList);
		// The daily challenge name takes the raw body as it came back.
		Assert.Equal("no json here", MironoJsonListParser.dailyChallengelevelName);

		Host.Reset();
		// With no responder the requests fail, and the failures go to the plain log rather than to
		// errors.
		Proxy(Responder(null, null));
		Obj("Parser", typeof(MironoJsonListParser));
		Host.Run(0.1f);
		Assert.Contains(Host.Logs, l => l.StartsWith("balatm error getting top levels data"));
		Assert.Contains(Host.Logs, l => l.StartsWith("balatm error getting daily challenge data"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void CommunityTabsLayTheirHundredLevelsOrSayThereAreNone()
	{
		OpenUserLevels();
		// Tab 3 starts at level 201 and only 150 exist, so nothing is laid out and the error text
		// is shown.
		Host.ClickOn("downTab3");
		Assert.Equal(0, Holder("sliderVertical").childCount);
		Assert.Equal("No levels from 201 on", GameObject.Find("dataErrorText").guiText.text);
		Host.Run(2);
		Host.ClickOn("downTab2");
		// Tab 2 covers levels 101 to 150, and tiles are named after their level number.
		prevDonloaded[] tiles = Holder("sliderVertical").GetComponentsInChildren<prevDonloaded>();
		Assert.Equal(50, tiles.Length);
		Assert.Equal(new[] { "tile101", "LVL101" }, new[] { tiles[0].name, tiles[0].levelName });
		Assert.Equal(new[] { "tile150", "LVL150" }, new[] { tiles[49].name, tiles[49].levelName });
		Assert.Equal(string.Empty, GameObject.Find("dataErrorText").guiText.text);
		// The code label is filled only on the next frame.
		Host.Frame();
		Assert.Equal("LVL101", tiles[0].downloadlvlcodetext.text);
	}

	[Fact]
	public void CreatingALevelTakesThemeLengthAndNameThenOffersTheTutorial()
	{
		OpenThemePage();
		Assert.True(Menu_Vallavex.Inselectthemeactive);
		Assert.Equal(.3f, Y("SelectThemePage"), 4);
		// Choosing ice sets skyboxnumber to 2 and swaps only that theme's texture to its selected
		// image.
		Host.ClickOn("iceTheme");
		Assert.Equal(2, Menu.skyboxnumber);
		Assert.Equal(new[] { "ni8", "fantasy", "selectedsky3", "desert", "sky scrapper" }, new[] { "nightTheme", "fantasyTheme", "iceTheme", "desertTheme", "skyTheme" }.Select(n => GameObject.Find(n).guiTexture.texture.name));
		Host.ClickOn("500Mts");
		Assert.Equal(2, Menu.lvldistance);
		Assert.Equal(new[] { "250 mts", "500_selected", "1000mts" }, new[] { "250Mts", "500Mts", "1000Mts" }.Select(n => GameObject.Find(n).guiTexture.texture.name));
		// With no name entered yet, the start click leaves the theme page open.
		Host.ClickOn("enterNameSrart");
		Assert.True(Menu_Vallavex.Inselectthemeactive);

		// Clicking at (600, 20) focuses the name field. "Ab!c d12345" becomes "Abc d12": the "!"
		// is dropped and the text is cut to seven characters.
		Host.Click(600, 20);
		Host.Type("Ab!c d12345");
		Host.Frame();
		Assert.Equal("Abc d12", GUI.drawn.Single(d => d.kind == "TextField").text);
		Host.ClickOn("enterNameSrart");
		Assert.False(Menu_Vallavex.Inselectthemeactive);
		Assert.Equal("Abc d12", NewLvlCompleteUsercreating.NameString);
		Assert.Equal("Abc d12", PlayerPrefs.GetString("myuname"));
		// Yes loads the Loading scene with the tutorial as its target.
		Host.ClickOn("yesbtn");
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("TutorialScene", Loading.LevelName);
	}

	[Fact]
	public void CreatePagesGoBackAndNoOpensTheEditor()
	{
		PlayerPrefs.SetString("myuname", "Ann");
		OpenThemePage();
		// Back parks the name field at -20000 and lowers CreatePage1 to y = 0.
		Host.ClickOn("backSelTheme");
		Host.Run(1);
		Assert.False(Menu_Vallavex.Inselectthemeactive);
		Assert.Equal(-20000, createlvlbtns.nametextposs);
		Assert.Equal(0, Y("CreatePage1"));
		Host.ClickOn("Createlvlback");
		Host.Run(1);
		Assert.True(Menu_Vallavex.InUserlvlActive);
		Assert.Equal(-1.08f, Y("CreatePage1"), 4);
		// Yes and no count only once the popup is up.
		Host.ClickOn("nobtn");
		Host.ClickOn("yesbtn");
		Assert.Equal(string.Empty, Loading.LevelName);
		Host.ClickOn("create");
		Host.ClickOn("createlvlbtn");
		Host.Run(1);
		Host.ClickOn("iceTheme");
		Host.ClickOn("250Mts");
		// No name is typed here, and the start click still goes on to the popup, with myuname
		// preset to "Ann".
		Host.ClickOn("enterNameSrart");
		Host.ClickOn("nobtn");
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("LevelEditor", Loading.LevelName);
	}

	[Fact]
	public void CreatedLevelsArePlayedSharedAndEdited()
	{
		Host.Scene("Loading", () => { });
		// Split on "_" gives "", LVL1, AB and LVL2 at indexes 0 to 3. Only LVL1 and LVL2 get
		// tiles, named from their index plus one: tile2 and tile4.
		PlayerPrefs.SetString("createulevels", "_LVL1_AB_LVL2");
		OpenUserLevels();
		Host.ClickOn("create");
		Host.Frame();
		prevCreated[] tiles = Holder("createHolder").GetComponentsInChildren<prevCreated>();
		Assert.Equal(new[] { "tile2", "tile4" }, tiles.Select(t => t.name));
		Assert.Equal(new[] { "LVL1", "LVL2" }, tiles.Select(t => t.createdlvlcode.text));
		Host.ClickOn(tiles[0].sharebtn.guiTexture);
		Assert.Equal("mailto:?subject=Play%20my%20level&body=LVL1", Host.OpenedUrls.Last());
		// Edit does nothing until createlevelsscroll.createlvledit is set, as the second half
		// shows.
		Host.ClickOn(tiles[1].editlvl.guiTexture);
		Assert.False(prevCreated.lvledit);
		// Playing your own level enters test mode without adding it to ulevels.
		Host.ClickOn(tiles[0].playBtn.guiTexture);
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.True(MainView.nowinTestMode);
		Assert.Equal(string.Empty, PlayerPrefs.GetString("ulevels"));

		Host.Reset();
		Host.Scene("Loading", () => { });
		OpenUserLevels();
		Host.ClickOn("create");
		Host.Frame();
		// With editing enabled, edit records the code to overwrite and loads the level.
		createlevelsscroll.createlvledit = true;
		Host.ClickOn(Holder("createHolder").GetComponentsInChildren<prevCreated>()[1].editlvl.guiTexture);
		Assert.True(prevCreated.lvledit);
		Assert.Equal("LVL2", prevCreated.overwriteLevelName);
		Assert.Equal("users", NewLvlCompleteUsercreating.NameString);
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.False(MainView.nowinTestMode);
	}

	[Fact]
	public void DownloadedLevelsShowTheirThemeAndPlayOnce()
	{
		Host.Scene("Loading", () => { });
		PlayerPrefs.SetString("ulevels", "NOPE_LVL4");
		// The theme image is the stored skybox number plus one. NOPE has no number stored and
		// shows theme1; LVL4 has 2 and shows theme3.
		PlayerPrefs.SetInt("LVL4skyboxnumber", 2);
		OpenUserLevels();
		Host.ClickOn("Download");
		Host.Frame();
		prevDonloaded[] tiles = Holder("downloadHolder").GetComponentsInChildren<prevDonloaded>();
		Assert.Equal(new[] { "theme1", "theme3" }, tiles.Select(t => t.myLvlGui.texture.name));
		Assert.Equal("NOPE", tiles[0].downloadlvlcodetext.text);
		Host.ClickOn(tiles[0].playBtn.guiTexture);
		// The second click on the failed tile logs nothing more, so only one 404 line appears.
		Host.ClickOn(tiles[0].playBtn.guiTexture);
		Assert.Single(Host.Logs, l => l.StartsWith("balatm error getting level NOPE 404"));
		Host.ClickOn(tiles[1].playBtn.guiTexture);
		Assert.Equal("Loading", Application.loadedLevelName);
		// Playing LVL4 leaves ulevels unchanged and replaces the stored skybox number with the
		// server's 4.
		Assert.Equal("NOPE_LVL4", PlayerPrefs.GetString("ulevels"));
		Assert.Equal(4, PlayerPrefs.GetInt("LVL4skyboxnumber"));
	}

	[Fact]
	public void SavedLevelsOpenWithTheirPiecesAndOthersLevelsAreKept()
	{
		// The server is started with port 0 and holds one level by another user; the proxy is
		// pointed at the Port it reports.
		LevelsServer server = new LevelsServer(new[] { new LevelsServer.Level { uname = "other", levelname = "OTHER", leveldata = "{\"skyboxnumber\":4,\"lvldistance\":3,\"objs\":[]}" } }).Start(0);
		Proxy(server.Port);
		Configs();
		Scenes.Bike();
		LevelParser parser = Obj("Parser", typeof(LevelParser)).GetComponent<LevelParser>();
		GameObject ramp = new GameObject("Ramp"), curve = new GameObject("Curve90");
		ramp.transform.position = new Vector3(1.5f, -2, 0);
		curve.transform.position = new Vector3(4.25f, -1.5f, 0);
		MainView.allobjs.AddRange(new[] { ramp, curve });
		Vector3[] places = { ramp.transform.position, curve.transform.position };
		Menu.skyboxnumber = 3;
		Menu.lvldistance = 2;
		NewLvlCompleteUsercreating.NameString = "maker";
		// Saving stores a new five-letter code in createulevels, stores the skybox number under
		// that code, and posts the entry to page 0.
		parser.saveToServer(true);
		Host.Frame();
		string code = PlayerPrefs.GetString("createulevels");
		Assert.Matches("^[A-Z]{5}$", code);
		Assert.Equal(3, PlayerPrefs.GetInt(code + "skyboxnumber"));
		Assert.Contains("{\"uname\":\"maker\",\"levelname\":\"" + code + "\"", server.Page(0));

		// The menu values are cleared so the load must restore 3 and 2 from the saved data.
		Menu.skyboxnumber = -1;
		Menu.lvldistance = 0;
		// Opening your own level for editing restores both pieces at their saved places, tagged
		// Inventory, in the editor and outside test mode.
		parser.getLevelDataAt(code, true);
		Host.Run(1.4f);
		Assert.Equal("LevelEditor", Application.loadedLevelName);
		Assert.Equal(new[] { "Ramp", "Curve90" }, MainView.allobjs.Select(o => o.name));
		Assert.Equal(places, MainView.allobjs.Select(o => o.transform.position));
		Assert.All(MainView.allobjs, o => Assert.Equal("Inventory", o.tag));
		Assert.Equal(new[] { 3, 2 }, new[] { Menu.skyboxnumber, Menu.lvldistance });
		Assert.False(MainView.nowinTestMode);
		Assert.Equal(string.Empty, PlayerPrefs.GetString("ulevels"));

		// Another user's level is added to ulevels, takes its stored skybox number and is opened
		// in test mode with no pieces.
		LevelParser.mee.getLevelDataAt("OTHER", false);
		Host.Run(1.4f);
		Assert.Equal("OTHER", PlayerPrefs.GetString("ulevels"));
		Assert.Equal(4, PlayerPrefs.GetInt("OTHERskyboxnumber"));
		Assert.True(MainView.nowinTestMode);
		Assert.Empty(MainView.allobjs);

		// A missing code logs a 404 and leaves the editor scene loaded.
		LevelParser.mee.getLevelDataAt("NOPE", false);
		Host.Run(1.4f);
		Assert.Equal("LevelEditor", Application.loadedLevelName);
		Assert.Contains(Host.Logs, l => l.StartsWith("balatm error getting level NOPE 404"));
		server.Stop();
	}

	[Fact]
	public void HelpersRoundTripRejectBadDataAndMakeLetterCodes()
	{
		List<string> saved = new List<string> { "LVL1", "LVL2" };
		Assert.Equal(saved, MironoJsonListParser.StrToObject<List<string>>(MironoJsonListParser.ObjectToStr(saved)));
		// An empty string is rejected with this exact message, and non-JSON text also throws.
		Assert.Equal("_data is null or empty", Assert.Throws<Exception>(() => MironoJsonListParser.StrToObject<List<string>>(string.Empty)).Message);
		Assert.Throws<Exception>(() => MironoJsonListParser.StrToObject<List<string>>("AAAA"));
		// Twenty draws check that every code is five uppercase letters.
		for (int i = 0; i < 20; i++) Assert.Matches("^[A-Z]{5}$", MironoJsonListParser.RandomString(5));
	}
}
