/*
 * Lets a downloaded level entry be played by clicking its button, and shows levelName as the
 * entry's code.
 */
using UnityEngine;

public class prevDonloaded : MonoBehaviour {
	
	public GameObject playBtn;
	public GUITexture myLvlGui;
	public string levelName=string.Empty;
	
	public GUIText downloadlvlcodetext;
	public GUIText downlocodetitle;
	
	bool playactive;
	
	// Use this for initialization
	void Start () {
		
		playactive = true;
		downloadlvlcodetext.fontSize = ( Screen.width/45);
		downlocodetitle.fontSize =( Screen.width/55);
		
		downloadlvlcodetext.text = levelName;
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
		// playactive is cleared after the first accepted click and only Start sets it again, so
		// each entry loads its level once.
		if(playBtn.guiTexture.GetScreenRect().Contains(pos) && playactive==true)
		{
			
			Menu.InCrateLvl = false;
			Menu.InDownloadLvl = false;
			
			print ("playlevel"+levelName);
			LevelParser.mee.getLevelDataAt(levelName,false);
			playactive =false;
		}
	}
}
