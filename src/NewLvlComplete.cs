/*
 * Runs the level-complete screen. On start it restores normal time, slides the buttons in with
 * iTween, picks a time bonus, adds half the total score to the saved cash and raises the unlocked
 * level count in PlayerPrefs. callbutton1 re-invokes itself to raise ShowCount step by step, and
 * OnGUI draws one more score row at each step, so the rows appear one after another. Clicks are
 * ignored until Now runs one second in; after that, Update hit-tests the mouse against the named
 * buttons and loads either the menu or the same level again.
 */
using System;
using UnityEngine;

public class NewLvlComplete : MonoBehaviour
{
	public GUISkin GuiSkinStyle;

	public GUISkin GuiSkinStyle2;

	public GUISkin GuiSkinStyle3;

	public GUITexture Board;

	public GUITexture home;

	public GUITexture share;

	public GUITexture Next;

	public GUITexture reply;

	public GUITexture moregames;

	/// <summary>
	/// Counts from 0 up to 6; OnGUI draws row k once ShowCount reaches k.
	/// </summary>
	private int ShowCount;

	private bool nowclick;

	private float timebonus;

	private float cashtoassign;

	private void adddelay()
	{
		UnityEngine.Debug.Log("Levelcomplete adddelay comes");
	}

	private void callbutton1()
	{
		print("on complete");
		// The first call comes at 0.5 s, so rows appear at 0.5, 0.65, 0.8, 0.95 and 1.1 s. The
		// chain stops once the count reaches 6.
		if (this.ShowCount < 6)
		{
			base.Invoke("callbutton1", 0.15f);
			this.ShowCount++;
		}
	}

	private void Now()
	{
		this.nowclick = true;
	}

	private void OnGUI()
	{
		GUI.skin = this.GuiSkinStyle;
		if (this.ShowCount >= 1)
		{
			GUI.Box(new Rect(Screen.width / 3.1f, Screen.height / 3.2f, Screen.width / 2.8f, Screen.height / 12), string.Concat("                   ", Editortarget.Scoretoassign.ToString()));
		}
		if (this.ShowCount >= 2)
		{
			GUI.Box(new Rect(Screen.width / 3.1f, Screen.height / 2.45f, Screen.width / 2.8f, Screen.height / 12), string.Concat("Flip  Score                    ", (Motorcycle_Controller.score * 10).ToString()));
		}
		if (this.ShowCount >= 3)
		{
			GUI.Box(new Rect(Screen.width / 3.1f, Screen.height / 1.98f, Screen.width / 2.8f, Screen.height / 12), string.Concat("Time  Bonus                   ", this.timebonus));
		}
		if (this.ShowCount >= 4)
		{
			GUI.skin = this.GuiSkinStyle2;
			// The same sum that Start paid out, recomputed every frame.
			GUI.Box(new Rect(Screen.width / 3.1f, Screen.height / 1.65f, Screen.width / 2.8f, Screen.height / 12), string.Concat("Total Score                  ", Editortarget.Scoretoassign + Motorcycle_Controller.score * 10f + this.timebonus));
		}
		if (this.ShowCount >= 5)
		{
			GUI.skin = this.GuiSkinStyle3;
			// Read after Start saved the new total, so it shows the updated cash.
			GUI.Box(new Rect(Screen.width / 1.4f, Screen.height / 11f, Screen.width / 5f, Screen.height / 12), string.Concat("$", PlayerPrefs.GetInt(gameEnum.Earnedcash)));
		}
	}

	private void Start()
	{
		// Invoke delays run on scaled time, so if the level was left at a time scale of 0, none of
		// the calls scheduled below would fire.
		Time.timeScale = 1f;
		Debug.Log("Level  Complete");
		this.nowclick = false;
		int width = Screen.width / 40;
		this.GuiSkinStyle2.box.fontSize = width;
		this.GuiSkinStyle.box.fontSize = width;
		this.GuiSkinStyle3.box.fontSize = Screen.width / 50;
		iTween.MoveTo(this.Next.gameObject, iTween.Hash(new object[] { "x", 0.1, "y", 0.28, "time", 0.5, "delay", 1.1, "easetype", "easeOutExpo" }));
		iTween.MoveTo(this.reply.gameObject, iTween.Hash(new object[] { "x", 0.1, "y", 0.04, "time", 0.5, "delay", 1.6, "easetype", "easeOutExpo" }));
		iTween.MoveTo(this.moregames.gameObject, iTween.Hash(new object[] { "x", 0.1, "y", 0.16, "time", 0.5, "delay", 1.5, "easetype", "easeOutExpo" }));
		iTween.MoveTo(this.home.gameObject, iTween.Hash(new object[] { "x", 0.1, "y", 0.4, "time", 0.5, "delay", 0.8, "easetype", "easeOutExpo" }));
		iTween.MoveTo(GameObject.Find("watchvideo"), iTween.Hash(new object[] { "y", 0.07, "time", 0.5, "delay", 0.85, "easetype", "easeOutExpo" }));
		base.Invoke("callbutton1", 0.5f);
		base.Invoke("Now", 1f);
		// The bonus is 3000 when the allowed time is at least the absolute rest seconds, otherwise
		// 1000.
		if (Editortarget.Timetoassign >= Mathf.Abs(Editortarget.roundedRestSeconds))
		{
			this.timebonus = 3000f;
		}
		else
		{
			this.timebonus = 1000f;
		}
		// Example: score 2000, 3 flips (30) and a 3000 bonus give a total of 5030, so 2515 is
		// added, truncated to int when saved.
		this.cashtoassign = PlayerPrefs.GetInt(gameEnum.Earnedcash) + (Editortarget.Scoretoassign + Motorcycle_Controller.score * 10f + this.timebonus) / 2f;
		PlayerPrefs.SetInt(gameEnum.Earnedcash, (int)this.cashtoassign);
		// The count rises only when it is at most the finished level number, so replaying an
		// earlier level leaves it unchanged.
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) <= Menu.Levelnumber)
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) + 1);
		}
		triggercheck.savepos = Vector3.zero;
		Editortarget.isreset = true;
		base.Invoke("adddelay", 1f);
	}

	private void Update()
	{
		if (Input.GetMouseButtonDown(0) && this.nowclick)
		{
			// mousePosition and GetScreenRect are both in screen pixels. Each button below is
			// tested separately.
			this.clickcontrol(Input.mousePosition);
		}
	}

	private void clickcontrol(Vector2 pos)
	{
		if (GameObject.Find("Next").guiTexture.GetScreenRect().Contains(pos))
		{
			// Tells Menu_Vallavex to open level selection on the next menu load instead of the main
			// menu.
			Menu.islevelcomplete = true;
			Loading.LevelName = "Menu";
			UnityEngine.Application.LoadLevel("Loading");
		}
		if (GameObject.Find("watchvideo").guiTexture.GetScreenRect().Contains(pos))
		{
		}
		if (GameObject.Find("Home").guiTexture.GetScreenRect().Contains(pos))
		{
			Loading.LevelName = "Menu";
			UnityEngine.Application.LoadLevel("Loading");
		}
		if (GameObject.Find("Replay").guiTexture.GetScreenRect().Contains(pos))
		{
			Editortarget.isreset = true;
			// Reloads the level scene directly, for example "LEVEL3", without going through the
			// Loading scene.
			UnityEngine.Application.LoadLevel(string.Concat("LEVEL", Menu.Levelnumber));
		}
		if (GameObject.Find("Fb").guiTexture.GetScreenRect().Contains(pos))
		{
		}
	}
}
