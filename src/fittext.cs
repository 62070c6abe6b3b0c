/*
 * At start, appends "a_" and the parent's name to the object's name unless the parent is
 * "NewLevelComplete", then passes that name to GUIItils.FindAndFit; a child "title" under "Menu"
 * becomes "titlea_Menu".
 */
using UnityEngine;

public class fittext : MonoBehaviour {

	GUITexture temptexture;
	
	// Use this for initialization
	void Start () {
		
		if (transform.parent != null && transform.parent.name != "NewLevelComplete")
		{
			name = name + "a_" + transform.parent.name;
		}
		
		temptexture = GUIItils.FindAndFit(name);
		
	}
}
