// The start: does the engine's host part for the game on the engine stand-in. It registers the scenes
// of the start path (Scenes.cs), starts the first scene with GameConfigs, and takes each command-line
// word once the scene has settled. In the uGUI flow a word names the ButtonActions method that the
// uGUI button would call; after the first word bike the bike game starts instead, and each word names
// a GUITexture that is tapped at its centre, as a player taps it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

static class Program
{
	static bool bike;
	static string scene = string.Empty;
	static Dictionary<GameObject, string> shown = new Dictionary<GameObject, string>();

	static void Main(string[] args)
	{
		bike = args.Length > 0 && args[0] == "bike";
		Host.Reset();
		if (bike) Scenes.Bike(); else Scenes.UiFlow();
		Console.WriteLine("== start: GameConfigs");
		new GameObject("GameConfigs").AddComponent<GameConfigs>();
		Settle();
		foreach (string word in args.Skip(bike ? 1 : 0))
			if (bike ? Tap(word) : Press(word)) Settle();
	}

	static bool Press(string word)
	{
		GameObject buttons = GameObject.Find("Buttons");
		if (buttons == null || typeof(ButtonActions).GetMethod(word) == null)
		{
			Console.WriteLine("== no button " + word + " in " + Application.loadedLevelName);
			return false;
		}
		Console.WriteLine("== press " + word);
		typeof(ButtonActions).GetMethod(word).Invoke(buttons.GetComponent<ButtonActions>(), null);
		return true;
	}

	static bool Tap(string word)
	{
		GameObject go = GameObject.Find(word);
		Rect screen = new Rect(0, 0, Screen.width, Screen.height);
		if (go == null || go.guiTexture == null || !screen.Contains(go.guiTexture.GetScreenRect().center))
		{
			Console.WriteLine("== no GUITexture " + word + " on the screen of " + Application.loadedLevelName);
			return false;
		}
		Console.WriteLine("== tap " + word);
		Host.ClickOn(go.guiTexture);
		return true;
	}

	/// <summary>
	/// Runs frames until no scene has loaded for 7 seconds, telling each scene that loads; then tells
	/// what the scene shows, or in the bike game, once its scene has shown, what moved, came, changed
	/// its text or went.
	/// </summary>
	static void Settle()
	{
		bool started = false;
		float quietSince = Time.time;
		while (Time.time - quietSince < 7)
		{
			Host.Run(0.5f);
			if (Application.loadedLevelName != scene)
			{
				scene = Application.loadedLevelName;
				quietSince = Time.time;
				started = true;
				Console.WriteLine("== scene " + scene + " at " + Time.time.ToString("F1") + " s");
			}
		}
		Dictionary<GameObject, string> now = Host.Shown().ToDictionary(go => go, State);
		if (!bike || started) Console.WriteLine("== " + scene + " at " + Time.time.ToString("F1") + " s shows: " + string.Join(", ", Host.Active()));
		else
		{
			Console.WriteLine("== " + scene + " at " + Time.time.ToString("F1") + " s:");
			foreach (KeyValuePair<GameObject, string> o in now)
			{
				string before;
				if (!shown.TryGetValue(o.Key, out before)) Console.WriteLine("   + " + o.Value);
				else if (before != o.Value) Console.WriteLine("     " + o.Value);
			}
			foreach (GameObject gone in shown.Keys.Where(go => !now.ContainsKey(go))) Console.WriteLine("   - " + gone.name);
		}
		shown = now;
	}

	static string State(GameObject go)
	{
		Vector3 p = go.transform.position, s = go.transform.localScale;
		string state = go.name + " at (" + p.x.ToString("0.##") + ", " + p.y.ToString("0.##") + ")";
		if (s != Vector3.zero && s != Vector3.one) state += " scale (" + s.x.ToString("0.##") + ", " + s.y.ToString("0.##") + ")";
		if (go.guiText != null && go.guiText.text != string.Empty) state += " \"" + go.guiText.text + "\"";
		return state;
	}
}
