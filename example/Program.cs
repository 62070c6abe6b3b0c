// The start: does the engine's host part for the game's start path on the engine stand-in. It
// registers the scenes of the start path with the objects that their scripts look up, starts the
// first scene with GameConfigs, and presses the ButtonActions method that each command-line word
// names once the scene has settled, as the uGUI button would call it.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
	static void Main(string[] args)
	{
		Host.Reset();
		Host.Scene("PreMenu", Menu);
		Host.Scene("Menu", Menu);
		Host.Scene("Loading", () => new GameObject("Loading").AddComponent<Loading>());
		Host.Scene("LevelSelection", LevelSelection);
		Host.Scene("Level1", Level1);
		Console.WriteLine("== start: GameConfigs");
		new GameObject("GameConfigs").AddComponent<GameConfigs>();
		Settle();
		foreach (string word in args)
		{
			GameObject buttons = GameObject.Find("Buttons");
			if (buttons == null || typeof(ButtonActions).GetMethod(word) == null)
			{
				Console.WriteLine("== no button " + word + " in " + Application.loadedLevelName);
				continue;
			}
			Console.WriteLine("== press " + word);
			typeof(ButtonActions).GetMethod(word).Invoke(buttons.GetComponent<ButtonActions>(), null);
			Settle();
		}
	}

	/// <summary>Runs frames until no scene has loaded for 7 seconds, telling each scene that loads.</summary>
	static void Settle()
	{
		string scene = Application.loadedLevelName;
		float quietSince = Time.time;
		while (Time.time - quietSince < 7)
		{
			Host.Run(0.5f);
			if (Application.loadedLevelName != scene)
			{
				scene = Application.loadedLevelName;
				quietSince = Time.time;
				Console.WriteLine("== scene " + scene + " at " + Time.time.ToString("F1") + " s");
			}
		}
		Console.WriteLine("== " + scene + " at " + Time.time.ToString("F1") + " s shows: " + string.Join(", ", Host.Active()));
	}

	static void Menu()
	{
		new GameObject("body").AddComponent<Rigidbody>();
		Host.Script<MenuAnim>("MenuAnim", m =>
		{
			m.Title = new GameObject("Title");
			m.PlayBtn = new GameObject("PlayBtn");
			m.StoreBtn = new GameObject("StoreBtn");
			m.MoreBtn = new GameObject("MoreBtn");
			m.Train = new GameObject("Train");
			m.Bike = new GameObject("Bike");
			m.MenuCamera = new GameObject("MenuCamera");
		});
		new GameObject("Buttons").AddComponent<ButtonActions>();
	}

	static void LevelSelection()
	{
		new GameObject("Levels");
		Host.Script<CheckLevelLocks>("CheckLevelLocks", c =>
		{
			c.HomeBtn = new GameObject("HomeBtn");
			c.StoreBtn = new GameObject("StoreBtn");
			for (int i = 2; i <= 20; i++)
				typeof(CheckLevelLocks).GetField("Lock" + i).SetValue(c, new GameObject("Lock" + i));
		});
		new GameObject("Buttons").AddComponent<ButtonActions>();
	}

	static void Level1()
	{
		Host.Script<TutorialScreen>("TutorialScreen", t =>
		{
			foreach (string name in new[] { "Acc", "Brake", "Front", "Back", "Black", "StoryBg", "Text1", "Text2", "Text3", "Text4", "AccBtn", "BrakeBtn", "FrontBtn", "BackBtn" })
				typeof(TutorialScreen).GetField(name).SetValue(t, new GameObject(name));
		});
	}
}
