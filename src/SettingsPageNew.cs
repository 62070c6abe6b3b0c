/*
 * Returns from the settings page when a left click lands on the GUITexture named backSettingsPage,
 * calling Menu_Vallavex.MenuUp before settingsPageDown.
 */
using UnityEngine;

public class SettingsPageNew : MonoBehaviour 
{

	void Start ()
	{
		
	}
	
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			BtnClicks(Input.mousePosition);
		}
	}

	void BtnClicks(Vector2 position)
	{
		if(GameObject.Find("backSettingsPage").guiTexture.GetScreenRect().Contains(position))
		{
			Menu_Vallavex.MenuUp();
			Menu_Vallavex.settingsPageDown();
			print ("this is back btn store page");
		}
	}
}
