/*
 * Covers a second game's flow screens, ads and purchases through Host. The AdMob, Unity Ads and
 * Google billing classes count requests, shows and initializations, and the tests read those
 * counters. Configs and the Ui helpers build the scenes, and Press sends a named button to
 * ButtonActions. Each test then runs simulated time and reads the loaded level, Loading.LevelName,
 * PlayerPrefs and the counters. Several tests reset Host between cases and rely on PlayerPrefs
 * values that survive the reset.
 */
using System.Linq;
using Prime31;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class UiFlowTests : World
{
	[Fact]
	public void BootOpensPreMenuOnAFreshStartAndMenuLater()
	{
		// A fresh boot loads PreMenu by 0.25 s, marks the first launch and requests one
		// interstitial. The banner is created by 1.05 s and hidden by 1.25 s.
		Obj("GameConfigs", typeof(GameConfigs));
		Host.Run(0.25f);
		Assert.Equal("PreMenu", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("isFirstTimeLaunch"));
		Assert.Equal(1, AdMobAndroid.interstitialRequests);
		Host.Run(0.8f);
		Assert.True(AdMobAndroid.bannerCreated);
		Assert.False(AdMobAndroid.bannerHidden);
		Host.Run(0.2f);
		Assert.True(AdMobAndroid.bannerHidden);
		Assert.True(GameConfigs.mee);

		Host.Reset();
		// Once tutorialscreen is 2, the boot goes to Menu instead.
		PlayerPrefs.SetInt("tutorialscreen", 2);
		Obj("GameConfigs", typeof(GameConfigs));
		Host.Run(0.25f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void AdsSkipTheFirstLaunchThenShowTheInterstitialOrUnityAds()
	{
		GameConfigs ads = Obj("GameConfigs", typeof(GameConfigs)).GetComponent<GameConfigs>();
		Host.Run(0.15f);
		// The first ShowAd after launch shows nothing. After that, calls alternate between an
		// AdMob interstitial and a Unity ad.
		ads.ShowAd();
		Assert.Equal(0, AdMobAndroid.interstitialsShown + Advertisement.shown);
		ads.ShowAd();
		Assert.Equal(1, AdMobAndroid.interstitialsShown);
		ads.ShowAd();
		Assert.Equal(1, Advertisement.shown);
		// A new interstitial is requested about 90 s after the first: the count is still one at
		// 89.15 s and two at 90.25 s.
		Host.Run(89);
		Assert.Equal(1, AdMobAndroid.interstitialRequests);
		Host.Run(1.1f);
		Assert.Equal(2, AdMobAndroid.interstitialRequests);

		// With NoAdsBuy set, ShowAd shows neither kind, while ShowMoreGames still opens the store
		// page.
		PlayerPrefs.SetInt("NoAdsBuy", 1);
		ads.ShowAd();
		Assert.Equal(1, AdMobAndroid.interstitialsShown);
		Assert.Equal(1, Advertisement.shown);
		ads.ShowMoreGames();
		Assert.Contains("https://play.google.com/store/apps/developer?id=Sample+Studio", Host.OpenedUrls);
	}

	[Fact]
	public void LoadingOpensTheNamedSceneOrTheMenuAndShowsTheBanner()
	{
		Configs();
		// The banner is hidden first, so the later check shows that Loading brought it back.
		AdMobAndroid.hideBanner(true);
		Host.Scene("Loading", () => Obj("Loading", typeof(Loading)));
		// Loading waits between 1.1 and 1.3 s before opening LevelName. An empty name opens Menu.
		Loading.LevelName = "LevelSelection";
		Host.Load("Loading");
		Host.Run(1.1f);
		Assert.False(AdMobAndroid.bannerHidden);
		Assert.Equal("Loading", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("LevelSelection", Application.loadedLevelName);

		Loading.LevelName = string.Empty;
		Host.Load("Loading");
		Host.Run(1.3f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void MenuIntroPushesTheBikeAlongItsForwardAndAsksForAnAd()
	{
		Configs();
		// An isFirstTimeLaunch of 2 means a later launch, and an interstitial is requested so one
		// is ready to show.
		PlayerPrefs.SetInt("isFirstTimeLaunch", 2);
		AdMobAndroid.requestInterstital("id");
		UiMenu();
		Rigidbody body = GameObject.Find("body").rigidbody;
		MenuAnim anim = GameObject.Find("MenuAnim").GetComponent<MenuAnim>();
		// Turning the intro 90 degrees about y points its forward along +x, so the push shows up
		// in velocity x only.
		anim.transform.rotation = Quaternion.Euler(0, 90, 0);
		Host.Run(0.1f);
		Assert.Equal(2, PlayerPrefs.GetInt("tutorialscreen"));
		// The train starts at local x 8500. Between 3.4 and 3.6 s the body is pushed at 9000 and
		// the train reaches 0. The interstitial follows by 6.1 s.
		Assert.Equal(8500, anim.Train.transform.localPosition.x);
		Host.Run(3.3f);
		Assert.Equal(Vector3.zero, body.velocity);
		Host.Run(0.2f);
		Assert.Equal(9000, body.velocity.x, 1);
		Assert.Equal(0, body.velocity.z, 1);
		Assert.Equal(0, anim.Train.transform.localPosition.x);
		Assert.Equal(0, AdMobAndroid.interstitialsShown);
		Host.Run(2.5f);
		Assert.Equal(1, AdMobAndroid.interstitialsShown);
	}

	[Fact]
	public void ButtonsLoadTheirScenesThroughLoadingAndOnlyUnlockedLevels()
	{
		Configs();
		// With 16 levels unlocked, every route goes through Loading. The last pair shows Level16
		// loading the scene named Level11 and storing 16 as the current level.
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 16);
		foreach (string[] route in new[] { new[] { "Play", "LevelSelection" }, new[] { "Store", "Store" }, new[] { "Home", "Menu" }, new[] { "LcNextBtn", "LevelSelection" }, new[] { "LcRetryBtn", "LevelSelection" }, new[] { "Level16", "Level11" } })
		{
			// Each press gets a new Buttons object in a freshly loaded Other scene, so every route
			// starts from the same place.
			Host.Load("Other");
			Press(Obj("Buttons", typeof(ButtonActions)).GetComponent<ButtonActions>(), route[0]);
			Assert.Equal("Loading", Application.loadedLevelName);
			Assert.Equal(route[1], Loading.LevelName);
		}
		Assert.Equal(16, PlayerPrefs.GetInt("CurrentLevel"));
		Host.Load("Other");
		// Level17 is past the 16 unlocked: the scene stays Other and CurrentLevel stays 16. More
		// opens one URL.
		Press(Obj("Buttons", typeof(ButtonActions)).GetComponent<ButtonActions>(), "Level17");
		Assert.Equal("Other", Application.loadedLevelName);
		Assert.Equal(16, PlayerPrefs.GetInt("CurrentLevel"));
		Press(Obj("Buttons", typeof(ButtonActions)).GetComponent<ButtonActions>(), "More");
		Assert.Single(Host.OpenedUrls);
	}

	[Fact]
	public void LevelSelectionPagesMoveTheLevelsByAThousand()
	{
		Configs();
		ButtonActions buttons = Obj("Buttons", typeof(ButtonActions)).GetComponent<ButtonActions>();
		Transform levels = new GameObject("Levels").transform;
		// Each next-page press moves Levels 1000 to the left within 0.7 s, and each previous-page
		// press moves it 1000 back.
		Press(buttons, "LevelSelNext");
		Host.Run(0.7f);
		Press(buttons, "LevelSelNext");
		Host.Run(0.7f);
		Assert.Equal(-2000, levels.localPosition.x);
		Press(buttons, "LevelSelPrev");
		Host.Run(0.7f);
		Assert.Equal(-1000, levels.localPosition.x);
	}

	[Fact]
	public void LevelLocksHideTheUnlockedLevelsAndShowTheirPage()
	{
		// With the default of one level unlocked, Lock2 stays and the first page shows. With five
		// unlocked, locks 2 to 5 are removed, Lock6 remains, and Levels moves to -2000.
		UiLevelSelection();
		Host.Run(0.3f);
		Assert.Equal(1, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
		Assert.NotNull(GameObject.Find("Lock2"));
		Assert.Equal(0, GameObject.Find("Levels").transform.localPosition.x);

		Host.Reset();
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 5);
		UiLevelSelection();
		Host.Run(0.3f);
		Assert.Null(GameObject.Find("Lock5"));
		Assert.Null(GameObject.Find("Lock2"));
		Assert.NotNull(GameObject.Find("Lock6"));
		Assert.Equal(-2000, GameObject.Find("Levels").transform.localPosition.x);
	}

	/// <summary>
	/// Adds a T script to a fresh object after a later-launch setup and a requested interstitial.
	/// The script's first-button, RetryBtn and HomeBtn fields get new objects.
	/// </summary>
	static void EndScreen<T>(string first) where T : MonoBehaviour
	{
		Configs();
		PlayerPrefs.SetInt("isFirstTimeLaunch", 2);
		AdMobAndroid.requestInterstital("id");
		Host.Script<T>("Screen", s =>
		{
			foreach (string name in new[] { first, "RetryBtn", "HomeBtn" }) typeof(T).GetField(name).SetValue(s, new GameObject(name));
		});
	}

	[Fact]
	public void LevelCompleteUnlocksTheNextLevelOnlyAtTheFrontier()
	{
		// Completing level 3 of 3 unlocks level 4 by 1.4 s, and the interstitial shows between 1.4
		// and 1.6 s.
		PlayerPrefs.SetInt("CurrentLevel", 3);
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 3);
		EndScreen<LevelCompleteAnim>("NextBtn");
		Host.Run(1.4f);
		Assert.Equal(4, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
		Assert.Equal(0, AdMobAndroid.interstitialsShown);
		Host.Run(0.2f);
		Assert.Equal(1, AdMobAndroid.interstitialsShown);

		Host.Reset();
		// Level 1 is below the frontier, so the 4 kept in PlayerPrefs across Reset is left as it
		// is.
		PlayerPrefs.SetInt("CurrentLevel", 1);
		EndScreen<LevelCompleteAnim>("NextBtn");
		Host.Run(0.1f);
		Assert.Equal(4, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
	}

	[Fact]
	public void LevelFailButtonsGrowInBeforeTheAd()
	{
		EndScreen<LevelFailAnims>("StoreBtn");
		// The buttons grow from scale 0 at 0.1 s to full size by 1.4 s, and the ad follows by 1.6
		// s.
		Host.Run(0.1f);
		Assert.Equal(0, GameObject.Find("HomeBtn").transform.localScale.x);
		Host.Run(1.3f);
		Assert.Equal(Vector3.one, GameObject.Find("HomeBtn").transform.localScale);
		Assert.Equal(0, AdMobAndroid.interstitialsShown);
		Host.Run(0.2f);
		Assert.Equal(1, AdMobAndroid.interstitialsShown);
	}

	/// <summary>
	/// Builds the first level's scene and returns its TutorialScreen.
	/// </summary>
	static TutorialScreen Tutorial()
	{
		UiLevel1();
		return GameObject.Find("TutorialScreen").GetComponent<TutorialScreen>();
	}

	[Fact]
	public void TutorialTellsTheStoryOnceThenTheHints()
	{
		Configs();
		TutorialScreen t = Tutorial();
		// Each time is paired with the only part that should be active then. StoryBg is on for the
		// four story texts only, and at 27.1 s nothing is shown.
		float[] times = { 1.1f, 5.1f, 12.1f, 17.1f, 27.1f, 29.1f };
		GameObject[] shown = { t.Text1, t.Text2, t.Text3, t.Text4, null, t.Acc };
		// The first text is still hidden at 0.9 s, and the banner stays hidden during the
		// tutorial.
		Host.Run(0.9f);
		Assert.False(t.Text1.activeSelf);
		Assert.True(AdMobAndroid.bannerHidden);
		for (int i = 0; i < times.Length; i++)
		{
			// Runs exactly up to each time, measured from Time.time, so small step errors do not
			// add up.
			Host.Run(times[i] - Time.time);
			foreach (GameObject part in new[] { t.Text1, t.Text2, t.Text3, t.Text4, t.Acc })
				Assert.Equal(part == shown[i], part.activeSelf);
			Assert.Equal(i < 4, t.StoryBg.activeSelf);
		}
		// Finishing sets tutorialshown to 2. A second run skips the story and has AccBtn at x .9
		// by 2 s.
		Assert.Equal(2, PlayerPrefs.GetInt("tutorialshown"));

		Host.Reset();
		Configs();
		t = Tutorial();
		Host.Run(2);
		Assert.False(t.Text1.activeSelf);
		Assert.Equal(0.9f, t.AccBtn.transform.position.x, 3);
	}

	[Fact]
	public void PurchasesUnlockOnlyWhatThePlatformReportsPaid()
	{
		Configs();
		UiFlow();
		Loading.LevelName = "Store";
		Host.Load("Loading");
		Host.Run(1.3f);
		ButtonActions buttons = GameObject.Find("Buttons").GetComponent<ButtonActions>();
		// NoAds and UnlockLevels only query the inventory, which reports no purchases. Three such
		// queries are logged in all, and neither reward is granted.
		Press(buttons, "NoAds");
		Press(buttons, "UnlockLevels");
		Assert.Equal(3, Host.Logs.Count(l => l == "queryInventorySucceededEvent. total purchases: 0, total skus: 2"));
		Assert.False(PlayerPrefs.HasKey("NoAdsBuy"));
		Assert.False(PlayerPrefs.HasKey("TotalLevelsUnlocked"));

		// Only a purchase reported as successful unlocks anything: the no-ads product sets
		// NoAdsBuy to 1, and the unlock product sets 20 levels.
		GoogleIABManager.purchaseSucceeded(new GooglePurchase { productId = "com.subway.train.stunts.noads" });
		Assert.Equal(1, PlayerPrefs.GetInt("NoAdsBuy"));
		GoogleIABManager.purchaseSucceeded(new GooglePurchase { productId = "com.subway.train.stunts.unlocklevels" });
		Assert.Equal(20, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
	}

	[Fact]
	public void UnityAdsInitializeOnce()
	{
		// Two UnityAdsExample objects, added on separate frames, still initialize Unity Ads only
		// once.
		Obj("Ads1", typeof(UnityAdsExample));
		Host.Frame();
		Obj("Ads2", typeof(UnityAdsExample));
		Host.Frame();
		Assert.True(Advertisement.isInitialized);
		Assert.Equal(1, Advertisement.initializeCalls);
	}
}
