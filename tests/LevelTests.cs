/*
 * Exercises the bike game's level scenes through Host: each test builds or loads a scene, steps
 * simulated time with Host.Run or Host.Frame, clicks screen points or named objects, and then
 * checks static game state, PlayerPrefs, the loaded level and what GUI drew. Static fields are set
 * before a scene loads so its scripts read them on start. Several tests call Host.Reset between
 * cases and still read PlayerPrefs values written before it. Level, EndScreen and UserLevelEnd
 * build the scenes the tests share.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class LevelTests : World
{
	/// <summary>A scene of the bike game, loaded under its name.</summary>
	static void Level(string scene, Action setup)
	{
		// Registers the builder under the scene name before loading it. The extra frame lets the
		// scene's scripts run their start-up code before anything is checked.
		Host.Scene(scene, setup);
		Host.Load(scene);
		Host.Frame();
	}

	[Fact]
	public void PauseStopsTimeAndSoundAndTheButtonsResumeOrReplay()
	{
		Level("LEVEL3", Scenes.BikeLevel);
		Assert.Equal(new Rect(0, 0, 40, 24), GameObject.Find("Accelerate").guiTexture.pixelInset);
		Host.Run(5);
		Assert.Equal(5, Editortarget.roundedRestSeconds);
		// This point is the level's pause button. ispaused is set at once, and the Controls strip
		// moves to x 10.
		Host.Click(1239, 675);
		Assert.True(Editortarget.ispaused);
		Assert.Equal(10, GameObject.Find("Controls").transform.position.x);
		// Time keeps running briefly after the click: time scale is still 1 at 0.9 s and 0 at 1.1
		// s, when the volume is also muted.
		Host.Run(0.9f);
		Assert.Equal(1, Time.timeScale);
		Host.Run(0.2f);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		// The rounded counter went from 5 to 6 during the 1.1 s the pause took to settle.
		Assert.Equal(6, Editortarget.roundedRestSeconds);
		Assert.Equal(.28f, GameObject.Find("Pausecontinue").transform.position.x, 4);
		// Continue undoes all three: time scale and volume go back to 1, and Controls goes back to
		// x 0.
		Host.ClickOn("Pausecontinue");
		Assert.False(Editortarget.ispaused);
		Assert.Equal(new[] { 1f, 1f, 0f }, new[] { Time.timeScale, AudioListener.volume, GameObject.Find("Controls").transform.position.x });

		// savepos gets a marker value first, so the check after Pausereplay proves that replay
		// rewrote it to (.1, .1, 0).
		triggercheck.savepos = Vector3.one;
		Editortarget first = GameObject.Find("Editortarget").GetComponent<Editortarget>();
		Host.ClickOn("Pausereplay");
		// Unity's bool conversion is false once the object is destroyed, so this shows that replay
		// reloaded the level and dropped the old Editortarget.
		Assert.False(first);
		Assert.Equal(new Vector3(.1f, .1f, 0), triggercheck.savepos);
		Host.Run(1);
		Assert.Equal(1, Editortarget.roundedRestSeconds);
		Host.ClickOn("LevelReplay");
		Assert.Equal("LEVEL3", Application.loadedLevelName);
		Host.ClickOn("LevelHome");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void PausingInTheEditorSavesOnceAndPauseHomeClearsTheTestFlags()
	{
		// An empty levels server receives the upload that saving an editor level makes. Start(0)
		// lets it pick its own port, which is read back through server.Port.
		LevelsServer server = new LevelsServer(new LevelsServer.Level[0]).Start(0);
		Proxy(server.Port);
		Level("LevelEditor", Scenes.LevelEditor);
		// One placed object gives the editor level something to save.
		MainView.allobjs.Add(new GameObject("Ramp"));
		// Pausing twice must save and upload only once: one five-letter code in PlayerPrefs and
		// one entry on the server's first page.
		for (int pause = 0; pause < 2; pause++)
		{
			// This point is the editor's pause button. The 1.1 s run lets the pause settle before
			// Continue is clicked.
			Host.Click(1239, 560);
			Host.Run(1.1f);
			Host.ClickOn("Pausecontinue");
		}
		string code = PlayerPrefs.GetString("createulevels");
		Assert.Matches("^[A-Z]{5}$", code);
		Assert.Equal(new[] { code }, Regex.Matches(server.Page(0), "\"levelname\":\"(\\w+)\"").Select(m => m.Groups[1].Value));

		// With the editor flag off and the test-mode flags on, one more pause must neither change
		// the stored code nor upload again.
		prevCreated.lvledit = false;
		MainView.nowinTestMode = true;
		BodyTriggerCs.EditorlevelComplete = true;
		Inventory.IsTestingModeEnabled = true;
		Editortarget.isreset = false;
		Host.Click(1239, 675);
		Host.Run(1.1f);
		Assert.Equal(code, PlayerPrefs.GetString("createulevels"));
		Assert.Single(Regex.Matches(server.Page(0), "levelname"));
		server.Stop();
		Host.ClickOn("Pausehome");
		Assert.Equal("Menu", Application.loadedLevelName);
		// Pausehome clears all three test flags, sets isreset and restores time scale 1.
		Assert.False(MainView.nowinTestMode || BodyTriggerCs.EditorlevelComplete || Inventory.IsTestingModeEnabled);
		Assert.True(Editortarget.isreset);
		Assert.Equal(1, Time.timeScale);
	}

	/// <summary>Clicks piece button n of the bar, its scroll at 0.</summary>
	static void ClickPiece(int n) { Host.Click(20 + 58 + 106 * n + 42, 720 - 52); }

	[Fact]
	public void PieceBarSpawnsThePieceUnderThePointerUnlessPaused()
	{
		Level("LevelEditor", Scenes.LevelEditor);
		// ClickPiece(5) clicks (650, 668): x is 20 + 58 + 106 × 5 + 42.
		ClickPiece(5);
		// Single fails unless exactly one object was spawned.
		GameObject ramp = MainView.allobjs.Single();
		Assert.Equal(new[] { "Ramp", "Inventory" }, new[] { ramp.name, ramp.tag });
		// A Ramp lands two units below the pointer's world point, and that point must be positive
		// on both axes. The RTControllers gizmo moves onto the Ramp, and the control texture is
		// hidden.
		Assert.Equal(new Vector3(Inventory.point.x, Inventory.point.y - 2, 0), ramp.transform.position);
		Assert.True(Inventory.point.x > 0 && Inventory.point.y > 0);
		Assert.Equal(ramp.transform.position, GameObject.Find("RTControllers").transform.position);
		Assert.False(GameObject.Find("control").guiTexture.enabled);
		// The Checksound message finds no receiver in this scene, so Host.Errors records it, and
		// that entry is expected.
		Assert.Contains("SendMessage Checksound has no receiver!", Host.Errors);

		// These two points change which pieces the slots hold: after the first, slot 5 gives
		// InsideCurve, and after the second, slot 2 gives Curve90.
		Host.Click(1125, 595);
		ClickPiece(5);
		Assert.Equal("InsideCurve", MainView.allobjs.Last().name);
		Host.Click(75, 595);
		ClickPiece(2);
		Assert.Equal("Curve90", MainView.allobjs.Last().name);
		// Unlike the Ramp, a Curve90 sits exactly at the pointer point.
		Assert.Equal(new Vector3(Inventory.point.x, Inventory.point.y, 0), MainView.allobjs.Last().transform.position);

		// While paused, the bar spawns nothing, so the count stays at three.
		Editortarget.ispaused = true;
		ClickPiece(0);
		Assert.Equal(3, MainView.allobjs.Count);
	}

	[Fact]
	public void TutorialLetsOnlyTheAwaitedPieceThrough()
	{
		Level("TutorialScene", Scenes.TutorialScene);
		GUITexture popup = GameObject.Find("MainPopUp").guiTexture, arrow = GameObject.Find("helpArrow").guiTexture;
		Assert.True(TutorialCheck.inTutorialMoode);
		Assert.Equal("step0", popup.texture.name);
		// After the first popup is closed, slot 5 is refused: HelpCount stays 0 and nothing
		// spawns.
		Host.ClickOn("MainPopUp");
		ClickPiece(5);
		Assert.Equal(0, TutorialCheck.HelpCount);
		Assert.Empty(MainView.allobjs);

		// Slot 0 is the awaited piece. It spawns a BoxBiglThin, raises HelpCount to 1, and shows
		// step1 with a down arrow at (.75, .58).
		ClickPiece(0);
		Assert.Equal("BoxBiglThin", MainView.allobjs.Single().name);
		Assert.Equal(1, TutorialCheck.HelpCount);
		Assert.Equal("step1", popup.texture.name);
		Assert.Equal("down", arrow.texture.name);
		Assert.Equal(new Vector3(.75f, .58f, 0), arrow.transform.position);
		// Each popup click moves one step, up to 4. At step 4, slot 5 is accepted, giving step 5
		// and switching the active plane from index 0 to index 1.
		for (int i = 0; i < 4; i++) Host.ClickOn("MainPopUp");
		Assert.Equal(4, TutorialCheck.HelpCount);
		ClickPiece(5);
		Assert.Equal(5, TutorialCheck.HelpCount);
		Assert.Equal("step5", popup.texture.name);
		Assert.True(TutorialCheck.mee.planess[1].activeSelf && !TutorialCheck.mee.planess[0].activeSelf);

		// Loading another scene leaves tutorial mode.
		Host.Load("LevelEditor");
		Assert.False(TutorialCheck.inTutorialMoode);
	}

	/// <summary>A level-complete screen: its buttons named as the script finds them, on cells of their own.</summary>
	static T EndScreen<T>(int level, int seconds = 50) where T : MonoBehaviour
	{
		// Inputs for the score rows: base score 2000, flip score 5 and the given rest seconds,
		// with 100 cash already held.
		Editortarget.Scoretoassign = 2000;
		Editortarget.Timetoassign = 60;
		Editortarget.roundedRestSeconds = seconds;
		Motorcycle_Controller.score = 5;
		Menu.Levelnumber = level;
		PlayerPrefs.SetInt(gameEnum.Earnedcash, 100);
		Gui("watchvideo", .3f, .5f);
		Gui("Fb", .6f, .6f);
		int cell = 0;
		return Host.Script<T>("EndScreen", s =>
		{
			// Every public GUITexture field gets its own texture. The fields home, reply and
			// createNewlevel are renamed to the names the tests click. Each texture steps up by
			// .11 from y .1, so no two buttons share a click point.
			foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(GUITexture)))
				field.SetValue(s, Gui(field.Name == "home" ? "Home" : field.Name == "reply" ? "Replay" : field.Name == "createNewlevel" ? "Createnew" : field.Name, .5f, .1f + cell++ * .11f));
			foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(GUISkin))) field.SetValue(s, new GUISkin());
		});
	}

	[Fact]
	public void LevelCompleteRevealsItsRowsPaysHalfTheTotalAndUnlocksAtTheFrontier()
	{
		// The player is at the frontier: level 3 of 3 unlocked.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
		EndScreen<NewLvlComplete>(3);
		// Rows appear one at a time: one is drawn at 0.55 s and all five by 1.15 s.
		Host.Run(0.55f);
		Assert.Single(GUI.drawn);
		Host.Run(0.6f);
		// Worked numbers: 2000 + 50 flip + 3000 time bonus = 5050. Half of that, 2525, is added to
		// the 100 held, giving $2625.
		Assert.Equal(new[] { "                   2000", "Flip  Score                    50", "Time  Bonus                   3000", "Total Score                  5050", "$2625" }, GUI.drawn.Select(d => d.text));
		Assert.Equal(2625, PlayerPrefs.GetInt(gameEnum.Earnedcash));
		Assert.Equal(4, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Host.Run(1);
		Host.ClickOn("Next");
		// Next goes to Menu through Loading and sets islevelcomplete, which makes the menu open
		// level selection.
		Assert.Equal(new[] { "Loading", "Menu" }, new[] { Application.loadedLevelName, Loading.LevelName });
		Assert.True(Menu.islevelcomplete);

		// At -61 rest seconds the pay is 1525, so the total was 3050 and the bonus 1000. Level 1
		// is below the frontier, so the 4 kept across Reset stays.
		Host.Reset();
		EndScreen<NewLvlComplete>(1, -61);
		Host.Run(2.1f);
		Assert.Equal(4, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(100 + 1525, PlayerPrefs.GetInt(gameEnum.Earnedcash));
		// Replay loads LEVEL1 for Levelnumber 1.
		Host.ClickOn("Replay");
		Assert.Equal("LEVEL1", Application.loadedLevelName);
		EndScreen<NewLvlComplete>(1);
		Host.Run(1.1f);
		Host.ClickOn("Home");
		Assert.Equal(new[] { "Loading", "Menu" }, new[] { Application.loadedLevelName, Loading.LevelName });
	}

	[Fact]
	public void LevelWonPaysTheSameAndItsButtonsLeave()
	{
		// At level 1 of 1, winning unlocks level 2 and pays the same 2625 as the complete screen.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 1);
		EndScreen<newGameWin>(1);
		Host.Run(1.3f);
		Assert.Equal("Total Score                  5050", GUI.drawn[3].text);
		Assert.Equal(2625, PlayerPrefs.GetInt(gameEnum.Earnedcash));
		Assert.Equal(2, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Host.Run(1);
		// Createnew goes straight to Menu, sets Iscreatenew and records the scene it came from.
		Host.ClickOn("Createnew");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(Menu.Iscreatenew);
		Assert.Equal("NormalLevelCompleted", NewLvlCompleteUsercreating.prevScene);
		// Each button gets a fresh screen, since clicking one leaves the scene.
		foreach (string[] button in new[] { new[] { "Home", "Menu" }, new[] { "Replay", "LEVEL1" } })
		{
			EndScreen<newGameWin>(1);
			Host.Run(2);
			Host.ClickOn(button[0]);
			Assert.Equal(button[1], Application.loadedLevelName);
		}
	}

	/// <summary>
	/// Builds and loads a UserEnd scene for a user level finished with the given rest seconds and
	/// distance. Base score is 1500 and flip score 4. Each named texture is placed along x in steps
	/// of .06, and each named label is created.
	/// </summary>
	static void UserLevelEnd(int seconds, int distance = 2)
	{
		Editortarget.roundedRestSeconds = seconds;
		Editortarget.Scoretoassign = 1500;
		Menu.lvldistance = distance;
		Motorcycle_Controller.score = 4;
		Host.Scene("UserEnd", () =>
		{
			int cell = 0;
			foreach (string name in "Bg Box Moregames Fb Next Coins Footerup Home Title DailyChallenge Congrats Replay LevelscoreGui Bonus Time".Split(' ')) Gui(name, .05f + cell++ * .06f, .5f);
			foreach (string name in "Cash Scorelevel Totallevelscore Timebonus Flipsscore".Split(' ')) Label(name);
			Obj("LevelUser", typeof(AudioSource), typeof(Level_User));
		});
		Host.Load("UserEnd");
		Host.Frame();
	}

	[Fact]
	public void UserLevelCompletePaysTheTimeBonusOfItsLength()
	{
		PlayerPrefs.SetInt(gameEnum.Earnedcash, 100);
		// Worked numbers: 1500 + 40 flip + 3000 bonus = 4540. Half of that, 2270, plus the 100
		// held gives 2370.
		UserLevelEnd(105);
		Assert.Equal(new[] { "3000", "4540", "2370" }, new[] { "Timebonus", "Totallevelscore", "Cash" }.Select(n => GameObject.Find(n).guiText.text));
		Assert.Equal(2370, PlayerPrefs.GetInt(gameEnum.Earnedcash));
		Host.Run(3.1f);
		// After 3.1 s the drawn labels repeat the rows.
		Assert.Equal(new[] { "1500", "40", "3000", "4540" }, GUI.drawn.Where(d => d.kind == "Label").Select(d => d.text));
		Host.ClickOn("Replay");
		Assert.Equal("UserEnd", Application.loadedLevelName);

		Host.Reset();
		PlayerPrefs.SetInt(gameEnum.Earnedcash, 2370);
		// At 115 s the bonus drops to 1000: the total is 2540, and half of it, 1270, is paid on
		// top of 2370.
		UserLevelEnd(115);
		Assert.Equal(new[] { "1000", "2540" }, new[] { "Timebonus", "Totallevelscore" }.Select(n => GameObject.Find(n).guiText.text));
		Assert.Equal(2370 + 1270, PlayerPrefs.GetInt(gameEnum.Earnedcash));

		// The whole time counts: 0:55 is under 1:50, and 2:58 under 3:54.
		foreach (int[] run in new[] { new[] { 55, 2 }, new[] { 178, 3 } })
		{
			Host.Reset();
			UserLevelEnd(run[0], run[1]);
			Assert.Equal("3000", GameObject.Find("Timebonus").guiText.text);
		}
	}

	[Fact]
	public void DailyUserLevelShowsItsTimeAndTheButtonsLeave()
	{
		Menu.Isdialymode = true;
		UserLevelEnd(125);
		// In daily mode the time label shows minutes and seconds without padding: 125 s gives 2 :
		// 5.
		Assert.Equal("2 : 5", GUI.drawn.Single(d => d.kind == "Label").text);
		// Next does nothing until the screen has run for 3 s. After that it goes to Menu and sets
		// islevelcomplete.
		Host.ClickOn("Next");
		Assert.Equal("UserEnd", Application.loadedLevelName);
		Host.Run(3);
		Host.ClickOn("Next");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(Menu.islevelcomplete);
		foreach (string[] button in new[] { new[] { "Home", "Menu" }, new[] { "Replay", "UserEnd" } })
		{
			UserLevelEnd(125);
			Host.Run(3.1f);
			Host.ClickOn(button[0]);
			Assert.Equal(button[1], Application.loadedLevelName);
		}
	}

	[Fact]
	public void SnapProbeReportsOnlyNearOpponents()
	{
		GameObject mover = new GameObject("mover");
		// The probe's two child references are set before it starts, and mover is set to the
		// probe's own object.
		Host.Script<snapper>("probe", s => { s.ch1 = new GameObject("ch1"); s.ch2 = new GameObject("ch2"); mover = s.gameObject; });
		// Four colliders surround the probe. near is 5 to the left and far is 15 to the right,
		// both tagged oponents. wall is above and untagged. roof is 9 below and tagged.
		foreach (var other in new[] { ("near", -5f, 0f, "oponents"), ("far", 15f, 0f, "oponents"), ("wall", 0f, 5f, "Untagged"), ("roof", 0f, -9f, "oponents") })
		{
			GameObject go = Obj(other.Item1, typeof(Collider));
			go.transform.position = new Vector3(other.Item2, other.Item3, 0);
			go.tag = other.Item4;
		}
		Host.Frame();
		// Before anything is marked as moving, allOthers holds just the two children.
		Assert.Equal(new GameObject[] { GameObject.Find("ch1"), GameObject.Find("ch2") }, snapper.allOthers);
		// Once the probe is the moving object, it logs only the tagged colliders within reach:
		// near on the left and roof below. far and the untagged wall are left out.
		snapper.iammoving = mover;
		Host.Frame();
		Assert.Equal(new[] { "Near Left..==near", "Near Down..==roof" }, Host.Logs.Where(l => l.StartsWith("Near")));
	}

	[Fact]
	public void FitRenamesAChildAfterItsParentAndSizesIt()
	{
		// At 1920 × 1080, a 128 × 64 inset becomes 192 × 96, which is 1.5 times larger, and its
		// origin moves to (0, 0).
		Host.SetScreen(1920, 1080);
		// Under a Menu parent the child is renamed btna_Menu. Under NewLevelComplete it keeps its
		// name but is sized the same way.
		foreach (string parent in new[] { "Menu", "NewLevelComplete" })
		{
			GUITexture button = Gui("btn", .5f, .5f, new GameObject(parent).transform);
			button.pixelInset = new Rect(-64, -32, 128, 64);
			button.gameObject.AddComponent<fittext>();
		}
		Host.Frame();
		Assert.Equal(new Rect(0, 0, 192, 96), GameObject.Find("btna_Menu").guiTexture.pixelInset);
		Assert.Equal(new Rect(0, 0, 192, 96), GameObject.Find("btn").guiTexture.pixelInset);
	}
}
