/*
 * Draws a 50 by 30 texture button at (10, 70) on every OnGUI pass.
 */
using UnityEngine;

public class selectingWorld : MonoBehaviour {
	public Texture btnTexture;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnGUI()
	{
		if (GUI.Button (new Rect (10,70,50,30), btnTexture)) {
		}
	}
}
