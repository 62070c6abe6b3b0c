/*
 * Drives the bike game's main menu through MenuWorld. Each test either boots the game or calls
 * SettledMenu, then clicks named buttons or calls Menu_Vallavex page moves directly. It then runs
 * time until the slides end and checks page heights through Y, static flags and PlayerPrefs. A
 * slide takes about a second, so every move is followed by Host.Run before a position is read. The
 * daily challenge tests write the stored day and hour into PlayerPrefs and call Host.Reset so the
 * menu starts again with them.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : MenuWorld
{
	[Fact]
	public void BikeStartBootsIntoItsMenuWhoseGarageOpensTheChosenLevel()
	{
		// A full boot: the bike start scene with GameConfigs reaches PreMenu within 1.8 s. Play,
		// Level1 and upgradePlay then lead into LEVEL1, and LevelHome returns to a menu with no
		// errors logged.
		Scenes.Bike();
		Obj("GameConfigs", typeof(GameConfigs));
		Host.Run(1.8f);
		Assert.Equal("PreMenu", Application.loadedLevelName);
		Assert.True(Menu_Vallavex.InMenuActive);
		Host.ClickOn("PlaylvlBtn");
		Host.Run(1.3f);
		Host.ClickOn("Level1");
		Host.Run(1);
		Host.ClickOn("upgradePlay");
		Host.Run(1.3f);
		Assert.Equal("LEVEL1", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("Editortarget"));
		Host.ClickOn("LevelHome");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("MenuVallavex"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void MenuPagesSlideSetTheirFlagsAndFitTheScreen()
	{
		// At 1920 × 1080 the logo gets a 480 × 240 inset, and the background fills the whole
		// screen, both centred on their origin.
		Host.SetScreen(1920, 1080);
		PlayerPrefs.SetInt(gameEnum.Earnedcash, 1234);
		SettledMenu();
		Assert.Empty(Host.Errors);
		Assert.True(Menu_Vallavex.InMenuActive);
		Assert.False(Menu_Vallavex.InUserlvlActive);
		Assert.Equal("1234", Menu_Vallavex.coinsformenu);
		Assert.Equal(new Rect(-240, -120, 480, 240), GameObject.Find("logo").guiTexture.pixelInset);
		Assert.Equal(new Rect(-960, -540, 1920, 1080), GameObject.Find("background").guiTexture.pixelInset);
		Assert.Equal(0, Y("MenuPage"));

		// Each row names a move, the page it slides, the height expected 1.3 s later and an
		// optional flag check. The rows run in order, so each starts where the previous one left
		// the pages.
		var pages = new (Action move, string page, float at, Func<bool> flag)[]
		{
			(Menu_Vallavex.MenuDown, "MenuPage", -10, () => !Menu_Vallavex.InMenuActive),
			(Menu_Vallavex.settingsPageUp, "SettingsPage", .3f, null), (Menu_Vallavex.settingsPageDown, "SettingsPage", -.8f, null),
			(Menu_Vallavex.storePageUp, "StorePage", .32f, null), (Menu_Vallavex.storePageDown, "StorePage", -.8f, null),
			(Menu_Vallavex.levelSelectionUp, "SelectLevelPage", .3f, null), (Menu_Vallavex.levelSelectionDown, "SelectLevelPage", -.8f, null),
			(Menu_Vallavex.upgradePageUp, "upgradePage", .3f, null), (Menu_Vallavex.upgradePageDown, "upgradePage", -5, null),
			(Menu_Vallavex.DownloadlvlUp, "DownloadlvPage", 0, () => Menu_Vallavex.downloadlvlactive && Downloadlvlbtn.lvlnametext == 2.9f),
			(Menu_Vallavex.mee.DownloadlvlDown, "DownloadlvPage", -1.083333f, () => !Menu_Vallavex.downloadlvlactive),
			(Menu_Vallavex.CreatelvlUp, "CreatePage1", 0, null), (Menu_Vallavex.CreatelvlDown, "CreatePage1", -1.08f, null),
			(Menu_Vallavex.SelectthemeUp, "SelectThemePage", .3f, () => Menu_Vallavex.Inselectthemeactive),
			(Menu_Vallavex.SelectthemeDown, "SelectThemePage", -1.4f, () => !Menu_Vallavex.Inselectthemeactive),
			(Menu_Vallavex.MenuUp, "MenuPage", 0, () => Menu_Vallavex.InMenuActive),
		};
		foreach (var step in pages)
		{
			step.move();
			Host.Run(1.3f);
			Assert.Equal(step.at, Y(step.page), 4);
			// A null flag means only the position is checked.
			Assert.True(step.flag == null || step.flag());
		}
		// The user-level page slides sideways instead and ends at x 0.
		Menu_Vallavex.userlvlUp();
		Host.Run(0.8f);
		Assert.Equal(0, GameObject.Find("UserlvlPage").transform.position.x);
		Assert.True(Menu_Vallavex.InUserlvlActive);
		Menu_Vallavex.mee.DailychallangeUp();
		Host.Run(0.6f);
		// The daily popup grows to (.55, .6, 1) and shrinks back to zero width and height, keeping
		// z at 1.
		Assert.Equal(new Vector3(.55f, .6f, 1), GameObject.Find("DialyChallengepopup").transform.localScale);
		Menu_Vallavex.DailychallangeDown();
		Host.Run(0.6f);
		Assert.Equal(new Vector3(0, 0, 1), GameObject.Find("DialyChallengepopup").transform.localScale);
	}

	[Fact]
	public void DailyChallengeOpensOnAFreshStartAndWaitsADayOncePlayed()
	{
		// On a fresh start the challenge is open, and the timer label reads Proceed at font size
		// 21.
		SettledMenu();
		Assert.True(Menu_Vallavex.canPlayChallenge);
		Assert.Equal("Proceed", GameObject.Find("DailyChallangeTimer").guiText.text);
		Assert.Equal(21, GameObject.Find("DailyChallangeTimer").guiText.fontSize);

		// Storing the timings marks the challenge as played now, so after a reset it is closed and
		// the label reads Wait 23 Hr's.
		Menu_Vallavex.mee.StoreTheTimings();
		Host.Reset();
		SettledMenu();
		Assert.False(Menu_Vallavex.canPlayChallenge);
		Assert.Equal("Wait 23 Hr's", GameObject.Find("DailyChallangeTimer").guiText.text);

		// Played a month ago, on the same day of the month, at an hour still to come today: open.
		PlayerPrefs.SetInt("dailyDay", (DateTime.Today.AddMonths(-1) - DateTime.MinValue).Days);
		// dailyDay counts days since DateTime.MinValue, the same count the play button stores.
		// dailyTime holds an hour of the day.
		PlayerPrefs.SetInt("dailyTime", DateTime.Now.Hour + 1);
		Host.Reset();
		SettledMenu();
		Assert.True(Menu_Vallavex.canPlayChallenge);
	}

	[Fact]
	public void BackFromACompletedLevelOpensLevelSelection()
	{
		// Finishing a level sets a flag that the menu consumes on start. Level selection shows at
		// .3, and the main page stays at 0 but inactive.
		Menu.islevelcomplete = true;
		SettledMenu();
		Assert.False(Menu.islevelcomplete);
		Assert.Equal(.3f, Y("SelectLevelPage"), 4);
		Assert.Equal(0, Y("MenuPage"));
		Assert.False(Menu_Vallavex.InMenuActive);
	}

	[Fact]
	public void MainMenuButtonsOpenTheirPagesOnlyWhileTheMenuIsUp()
	{
		SettledMenu();
		// Play slides the main page to -10 and raises level selection. While the menu is down, the
		// settings, store and user-level buttons do nothing.
		Host.ClickOn("PlaylvlBtn");
		Host.Run(1.3f);
		Assert.Equal(.3f, Y("SelectLevelPage"), 4);
		Assert.Equal(-10, Y("MenuPage"));
		Host.ClickOn("SettingsBtn");
		Host.ClickOn("buyCoinsNewBtn");
		Host.ClickOn("UserlvlBtn");
		Host.Run(1.1f);
		Assert.Equal(0, Y("SettingsPage"));
		Assert.Equal(0, Y("StorePage"));
		Assert.False(Menu_Vallavex.InUserlvlActive);

		// With the menu back up, each button opens its page. The store also places BuyCoinsNew at
		// local y .37, and the user-level page brings up a vertical slider.
		Menu_Vallavex.MenuUp();
		Host.ClickOn("SettingsBtn");
		Host.Run(1.1f);
		Assert.Equal(.3f, Y("SettingsPage"), 4);
		Menu_Vallavex.MenuUp();
		Host.ClickOn("buyCoinsNewBtn");
		Host.Run(1.1f);
		Assert.Equal(.32f, Y("StorePage"), 4);
		Assert.Equal(.37f, GameObject.Find("BuyCoinsNew").transform.localPosition.y, 4);
		Menu_Vallavex.MenuUp();
		Host.ClickOn("UserlvlBtn");
		Host.Run(1.1f);
		Assert.True(Menu_Vallavex.InUserlvlActive);
		Assert.Equal(0, GameObject.Find("UserlvlPage").transform.position.x);
		Assert.NotNull(GameObject.Find("sliderVertical"));
	}

	[Fact]
	public void DailyChallengeButtonsOpenCloseAndPlayTheDailyLevel()
	{
		// An empty Loading scene is registered so the daily play button has a scene to load.
		Host.Scene("Loading", () => { });
		SettledMenu();
		Host.ClickOn("DialyChallengeBtn");
		Host.Run(0.6f);
		Assert.Equal(.55f, GameObject.Find("DialyChallengepopup").transform.localScale.x, 4);
		Host.ClickOn("dailypopupclose");
		Host.Run(0.9f);
		Assert.Equal(0, GameObject.Find("DialyChallengepopup").transform.localScale.x);
		Host.ClickOn("DialyChallengeBtn");
		Host.Run(0.6f);
		Assert.Equal(.3428846f, Y("DialychallengePlaylvlBtn"), 4);
		// The level name the menu picked matches the one Server gives for today.
		Assert.Equal(Server.Daily(DateTime.Today), MironoJsonListParser.dailyChallengelevelName);
		// Playing stores today's day count, sets daily mode and test mode, and opens LevelEditor
		// through Loading.
		Host.ClickOn("DialychallengePlaylvlBtn");
		Host.Frame();
		Assert.True(Menu.Isdialymode);
		Assert.Equal((DateTime.Today - DateTime.MinValue).Days, PlayerPrefs.GetInt("dailyDay"));
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("LevelEditor", Loading.LevelName);
		Assert.True(MainView.nowinTestMode);
	}

	[Fact]
	public void SettingsAndStoreBackBringTheMenuUp()
	{
		SettledMenu();
		// For both settings and the store, back returns the main page to 0 and slides the page
		// down to -.8.
		foreach (string[] page in new[] { new[] { "SettingsBtn", "SettingsPage", "backSettingsPage" }, new[] { "buyCoinsNewBtn", "StorePage", "backStorePage" } })
		{
			Host.ClickOn(page[0]);
			Host.Run(1.1f);
			Assert.False(Menu_Vallavex.InMenuActive);
			Host.ClickOn(page[2]);
			Host.Run(1.1f);
			Assert.True(Menu_Vallavex.InMenuActive);
			Assert.Equal(0, Y("MenuPage"));
			Assert.Equal(-.8f, Y(page[1]), 4);
		}
	}

	[Fact]
	public void LevelSelectionPagesRunFromOneToFive()
	{
		SettledMenu();
		// Local x of allLevelsIn for pages 1 to 5; a page's index is its number minus one.
		float[] offsets = { 1.39f, .39f, -.613f, -1.612f, -2.58f };
		// Five next clicks from page 1 reach page 5, and a sixth stays there. The current page's
		// dot is scaled to .03, and the dot it left returns to .01.
		for (int page = 2; page <= 6; page++)
		{
			Host.ClickOn("nextSelLevel");
			Host.Run(0.9f);
			int shown = Math.Min(page, 5);
			Assert.Equal(offsets[shown - 1], GameObject.Find("allLevelsIn").transform.localPosition.x, 4);
			Assert.Equal(.03f, GameObject.Find("dots" + shown).transform.localScale.x, 4);
		}
		Assert.Equal(.01f, GameObject.Find("dots4").transform.localScale.x, 4);
		// Previous clicks walk back to page 1, and the last click stays there.
		for (int page = 4; page >= 0; page--)
		{
			Host.ClickOn("prevSelLevel");
			Host.Run(0.9f);
			int shown = Math.Max(page, 1);
			Assert.Equal(offsets[shown - 1], GameObject.Find("allLevelsIn").transform.localPosition.x, 4);
			Assert.Equal(.03f, GameObject.Find("dots" + shown).transform.localScale.x, 4);
		}
		Host.ClickOn("backSelLevel");
		Host.Run(1.1f);
		Assert.True(Menu_Vallavex.InMenuActive);
	}

	[Fact]
	public void GarageSellsLockedItemsForCoinsAndShowsThemOnTheRider()
	{
		// Bikesunlocked holds one character per bike, so bikes 1 and 2 are owned here. The menu
		// keeps that value and fills the other keys with one helmet, one level and Mega false.
		PlayerPrefs.SetString(gameEnum.Bikesunlocked, "110000000");
		SettledMenu();
		Assert.Equal("110000000", PlayerPrefs.GetString(gameEnum.Bikesunlocked));
		Assert.Equal("100000000", PlayerPrefs.GetString(gameEnum.Helmetsunlocked));
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.Mega));

		// Level2 is locked, so the upgrade page stays at 0. Level1 opens it at .3.
		Host.ClickOn("Level2");
		Host.Run(1);
		Assert.Equal(0, Y("upgradePage"));
		Host.ClickOn("Level1");
		Host.Run(1);
		Assert.Equal(.3f, Y("upgradePage"), 4);

		PlayerPrefs.SetInt(gameEnum.Earnedcash, 500);
		// Bike3 costs 25000. With 500 cash the buy shows NO CASH and keeps the cash. With 30000 it
		// leaves 5000 and sets the third character to 1.
		Host.ClickOn("Bike3");
		Host.Run(1);
		Assert.Equal("25000", GameObject.Find("Cost").guiText.text);
		Assert.Equal("BUY", GameObject.Find("Buy").guiTexture.texture.name);
		Assert.Equal("Bike3details", GameObject.Find("Bikedetails").guiTexture.texture.name);
		Host.ClickOn("Buy");
		Assert.Equal("NO CASH", GameObject.Find("Cost").guiText.text);
		Assert.Equal(500, PlayerPrefs.GetInt(gameEnum.Earnedcash));
		PlayerPrefs.SetInt(gameEnum.Earnedcash, 30000);
		Host.ClickOn("Buy");
		Assert.Equal(5000, PlayerPrefs.GetInt(gameEnum.Earnedcash));
		Assert.Equal("111000000", PlayerPrefs.GetString(gameEnum.Bikesunlocked));
		Assert.Equal("5000", GameObject.Find("Earnedcash").guiText.text);
		Assert.Equal("Available", GameObject.Find("Buy").guiTexture.texture.name);

		// Choosing Helmet2 puts its texture on the rider at once. Buying it for 200 leaves 4800.
		Host.ClickOn("Helmet2");
		Assert.Equal("helmet2", GameObject.Find("helmetPart").GetComponent<Renderer>().material.mainTexture.name);
		Assert.Equal("200", GameObject.Find("Cost").guiText.text);
		Host.ClickOn("Buy");
		Assert.Equal("110000000", PlayerPrefs.GetString(gameEnum.Helmetsunlocked));
		Assert.Equal(4800, PlayerPrefs.GetInt(gameEnum.Earnedcash));

		// upgradePlay opens LEVEL1 through Loading.
		Host.ClickOn("upgradePlay");
		Assert.Equal(new[] { "Loading", "LEVEL1" }, new[] { Application.loadedLevelName, Loading.LevelName });
	}
}
