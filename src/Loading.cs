/*
 * Shows the banner, then after 1.2 s loads the scene named in LevelName, or Menu if it is empty.
 */
using UnityEngine;

public class Loading : MonoBehaviour {

public static string LevelName = string.Empty;
	// Use this for initialization
	void Start () {
	Invoke("LoadLevel",1.2f);
	GameConfigs.mee.ShowBanner();
	}
	
	void LoadLevel(){
		if(LevelName == string.Empty)
		{
		Application.LoadLevel("Menu");
		}
		else
		{
		Application.LoadLevel(LevelName);	
		}
	}

}
