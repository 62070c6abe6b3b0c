using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Boomlagoon.JSON;

/// <summary>
/// Opens, saves and shares user levels with the levels server; in the LevelEditor scene it places the
/// pieces of the level last opened.
/// </summary>
public class LevelParser : MonoBehaviour {

	public static LevelParser mee;
	/// <summary>
	/// The pieces of the level last opened, placed once by the next LevelEditor scene.
	/// </summary>
	static List<BaseObj> levelObjs = new List<BaseObj>();

	void Awake () {
		mee = this;
	}

	void Start () {
		if (Application.loadedLevelName == "LevelEditor")
		{
			MainView.allobjs.Clear();
			foreach (BaseObj piece in levelObjs)
			{
				GameObject tempp = Instantiate(Resources.Load(piece.name)) as GameObject;
				tempp.transform.position = new Vector3(piece.xx/100f, piece.yy/100f, piece.zz/100f);
				tempp.name = piece.name;
				tempp.tag = "Inventory";
				MainView.allobjs.Add(tempp);
			}
			levelObjs.Clear();
		}
	}

	public void getLevelDataAt(string levelName, bool edit)
	{
		StartCoroutine(getLevel(levelName, edit));
	}

	IEnumerator getLevel(string levelName, bool edit)
	{
		WWW downloader = new WWW("http://levels-server.example/game/getlevel.php?levelname=" + WWW.EscapeURL(levelName));
		yield return downloader;
		JSONObject level = downloader.error == null ? JSONObject.Parse(downloader.text) : null;
		if (level == null)
		{
			Debug.Log("balatm error getting level " + levelName + " " + downloader.error + downloader.text);
			yield break;
		}
		levelObjs.Clear();
		JSONArray objs = level.GetArray("objs");
		for (int i = 0; i < objs.Length; i++)
		{
			BaseObj piece = new BaseObj();
			piece.name = objs[i].Obj.GetString("name");
			piece.xx = (int)objs[i].Obj.GetNumber("xx");
			piece.yy = (int)objs[i].Obj.GetNumber("yy");
			piece.zz = (int)objs[i].Obj.GetNumber("zz");
			levelObjs.Add(piece);
		}
		Menu.skyboxnumber = (int)level.GetNumber("skyboxnumber");
		Menu.lvldistance = (int)level.GetNumber("lvldistance");
		PlayerPrefs.SetInt(levelName + "skyboxnumber", Menu.skyboxnumber);
		if (Array.IndexOf(PlayerPrefs.GetString("ulevels").Split('_'), levelName) < 0 && Array.IndexOf(PlayerPrefs.GetString("createulevels").Split('_'), levelName) < 0)
		{
			addLevelName("ulevels", levelName);
		}
		MainView.nowinTestMode = !edit;
		Loading.LevelName = "LevelEditor";
		Application.LoadLevel("Loading");
	}

	static void addLevelName(string key, string levelName)
	{
		PlayerPrefs.SetString(key, PlayerPrefs.GetString(key) == string.Empty ? levelName : PlayerPrefs.GetString(key) + "_" + levelName);
	}

	/// <summary>
	/// Saves the editor's pieces under the level being edited, or under a new code that later saves
	/// of this editor visit keep; a level played in test mode is not saved.
	/// </summary>
	public void saveToServer(bool publish)
	{
		if (MainView.nowinTestMode)
		{
			return;
		}
		StartCoroutine(saveLevel());
	}

	IEnumerator saveLevel()
	{
		string levelName = prevCreated.lvledit ? prevCreated.overwriteLevelName : MironoJsonListParser.RandomString(5);
		JSONArray objs = new JSONArray();
		foreach (GameObject obj in MainView.allobjs)
		{
			JSONObject piece = new JSONObject();
			piece.Add("name", obj.name);
			piece.Add("xx", Mathf.RoundToInt(obj.transform.position.x*100));
			piece.Add("yy", Mathf.RoundToInt(obj.transform.position.y*100));
			piece.Add("zz", Mathf.RoundToInt(obj.transform.position.z*100));
			objs.Add(piece);
		}
		JSONObject level = new JSONObject();
		level.Add("skyboxnumber", Menu.skyboxnumber);
		level.Add("lvldistance", Menu.lvldistance);
		level.Add("objs", objs);

		WWWForm form = new WWWForm();
		form.AddField("levelname", levelName);
		form.AddField("uname", NewLvlCompleteUsercreating.NameString);
		form.AddField("leveldata", level.ToString());
		WWW downloader = new WWW("http://levels-server.example/game/savelevel.php", form);
		yield return downloader;
		if (downloader.error != null)
		{
			Debug.Log("balatm error saving level " + levelName + " " + downloader.error + downloader.text);
		}
		else if (!prevCreated.lvledit)
		{
			addLevelName("createulevels", levelName);
			PlayerPrefs.SetInt(levelName + "skyboxnumber", Menu.skyboxnumber);
			prevCreated.overwriteLevelName = levelName;
			prevCreated.lvledit = true;
		}
	}

	/// <summary>
	/// Hands the code to the platform's share.
	/// </summary>
	public static void shareMyLevelCode(string levelName)
	{
		Application.OpenURL("mailto:?subject=" + WWW.EscapeURL("Play my level") + "&body=" + WWW.EscapeURL(levelName));
	}
}
