/*
 * Checks each left mouse press against the screen rectangles of two named GUITexture buttons; the
 * back button switches from the store page to the menu.
 */
using UnityEngine;
using P31.RestKit;
using System;
using System.Linq;
using UnityEngine.UI;

public class storePageNew : MonoBehaviour
{
	
	// Use this for initialization
	void  Start ()
	{
		print ("...................");
	}
	
	// Update is called once per frame
	void  Update ()
	{
		if (Input.GetMouseButtonDown (0)) {

						// Mouse position is in screen pixels, the same space GetScreenRect returns
						// below.
						BtnClicks (new Vector2 (Input.mousePosition.x, Input.mousePosition.y));
				}

	}
	
	void BtnClicks (Vector2 position)
	{
		if (GameObject.Find ("backStorePage").guiTexture.GetScreenRect ().Contains (position)) {


						Menu_Vallavex.MenuUp ();
						Menu_Vallavex.storePageDown();
			print ("this is back btn store page");
				}

		if (GameObject.Find ("buyCoinsNewBtn").guiTexture.GetScreenRect ().Contains (position)) {
			
		}
	} 
}
