/*
 * Handles clicks on one saved user-level entry: play, edit or share the level named levelName,
 * with createlevelsscroll.createlvledit deciding which buttons respond. Editing passes state to
 * other screens through static fields that are set before LevelParser.mee.getLevelDataAt loads the
 * level.
 */
using UnityEngine;
using System;


public class prevCreated : MonoBehaviour {

	public GameObject playBtn;
	public GUITexture createlvlGui;
	public GameObject editlvl;
	public GameObject published;
	public GameObject sharebtn;
	
	public static bool lvledit = false;
	public string levelName=string.Empty;
	
	public GUIText createdlvlcode;
	public GUIText createdlvlcodetitle;
	public string NameStringUname="users";
	
	// Use this for initialization
	void Start () {
		
		// Font sizes follow screen width with integer division: a 1280-pixel-wide screen gives 19
		// for the title and 23 for the code.
		createdlvlcodetitle.fontSize =( Screen.width/65) ;
		createdlvlcode.fontSize =( Screen.width/55) ;
		createdlvlcode.text = levelName;
	}
	
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			clickcontrol(Input.mousePosition);
		}
	}
	
	void clickcontrol(Vector2 pos)
	{
		// Play and share respond only when createlvledit is false and edit only when it is true,
		// so one click never both plays and edits.
		if(playBtn.guiTexture.GetScreenRect().Contains(pos) && playBtn.activeInHierarchy && createlevelsscroll.createlvledit == false)
		{
			
			print ("playlevel"+levelName);
			LevelParser.mee.getLevelDataAt(levelName,false);
			
			Menu.InCrateLvl = false;
			Menu.InDownloadLvl = false;
		}
		if(editlvl.guiTexture.GetScreenRect().Contains(pos) && editlvl.activeInHierarchy && createlevelsscroll.createlvledit == true)
		{
			
			Menu.InCrateLvl = false;
			Menu.InDownloadLvl = false;
			overwriteLevelName = levelName;
			lvledit = true;
			
			NewLvlCompleteUsercreating.NameString=NameStringUname;
			
			print ("editlvl previous created="+levelName+" uname="+NewLvlCompleteUsercreating.NameString);
			
			LevelParser.mee.getLevelDataAt(levelName,true);	
		}
		
		if(sharebtn.guiTexture.GetScreenRect().Contains(pos) && sharebtn.activeInHierarchy && createlevelsscroll.createlvledit == false)
		{
			print ("jdoe sharing levelname="+levelName);
			
			LevelParser.shareMyLevelCode(levelName);
			
		}
	}
	
	public static string overwriteLevelName = string.Empty;
}
