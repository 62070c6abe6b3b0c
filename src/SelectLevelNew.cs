/*
 * Pages a strip of level buttons left and right on mouse clicks, keeping a page index from 1 to 5
 * and enlarging the matching page-indicator dot. Each left click is tested against three
 * GUITextures found by name. Back hands control to Menu_Vallavex. Next and previous shrink the
 * dots, step movingLevels within range, then enlarge one dot and tween allLevelsIn to that page's
 * local x. Start enlarges the first dot, so movingLevels is expected to start at 1 to match it.
 */
using UnityEngine;

public class SelectLevelNew : MonoBehaviour 
{
	public GameObject allLevelsIn;
	public GUITexture dots1;
	public GUITexture dots2;
	public GUITexture dots3;
	public GUITexture dots4;
	public GUITexture dots5;
	/// <summary>
	/// Current page, 1 to 5. Each page maps to a fixed local x for allLevelsIn, about one unit
	/// apart: 1 is 1.39, 2 is 0.39, 3 is -0.613, 4 is -1.612 and 5 is -2.58.
	/// </summary>
	public int movingLevels = 1;


	void Start()
	{
		iTween.ScaleTo (dots1.gameObject, iTween.Hash ("x", 0.03, "y", 0.02, "time", 0.3, "delay", 0, "easetype", "easeOutExpo"));  
		Debug.Log ("level selection called");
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
		// All three button checks run on every click and are independent. GameObject.Find returns
		// null for a missing name, and reading .guiTexture on it then throws before the later
		// buttons are tested.
		if(GameObject.Find("backSelLevel").guiTexture.GetScreenRect().Contains(position))
		{
			Menu_Vallavex.MenuUp();
			Menu_Vallavex.levelSelectionDown();
			print ("this is back btn");
		}
		if(GameObject.Find("nextSelLevel").guiTexture.GetScreenRect().Contains(position))
		{
			// Next shrinks dots 1 to 4 instantly (time 0) but never dot 5. That is consistent
			// because dot 5 can only be large on page 5, and next cannot leave page 5.
			iTween.ScaleTo (dots1.gameObject, iTween.Hash ("x", 0.01, "y", 0.01, "time", 0, "delay", 0, "easetype", "easeOutExpo")); 
			iTween.ScaleTo (dots2.gameObject, iTween.Hash ("x", 0.01, "y", 0.01, "time", 0, "delay", 0, "easetype", "easeOutExpo")); 
			iTween.ScaleTo (dots3.gameObject, iTween.Hash ("x", 0.01, "y", 0.01, "time", 0, "delay", 0, "easetype", "easeOutExpo")); 
			iTween.ScaleTo (dots4.gameObject, iTween.Hash ("x", 0.01, "y", 0.01, "time", 0, "delay", 0, "easetype", "easeOutExpo")); 
			// On page 5 this guard skips the move, but dots 1 to 4 were already shrunk and dot 5
			// stays large. For example, next on page 4 gives movingLevels 5, enlarges dot 5 and
			// slides the strip to -2.58.
			if(movingLevels < 5)
			{
				movingLevels = movingLevels+1;
				if(movingLevels == 2)
				{
					iTween.ScaleTo (dots2.gameObject, iTween.Hash ("x", 0.03, "y", 0.02, "time", 0.3, "delay", 0, "easetype", "easeOutExpo"));
					iTween.MoveTo(allLevelsIn.gameObject,iTween.Hash("x",0.39,"time",0.8f,"delay",0.05,"easytype","easeOutExpo" , "islocal", true));
				}
				else if(movingLevels == 3)
				{
					iTween.ScaleTo (dots3.gameObject, iTween.Hash ("x", 0.03, "y", 0.02, "time", 0.3, "delay", 0, "easetype", "easeOutExpo"));
					iTween.MoveTo(allLevelsIn.gameObject,iTween.Hash("x",-0.613,"time",0.8f,"delay",0.05,"easytype","easeOutExpo" , "islocal", true));
				}
				else if(movingLevels == 4)
				{
					iTween.ScaleTo (dots4.gameObject, iTween.Hash ("x", 0.03, "y", 0.02, "time", 0.3, "delay", 0, "easetype", "easeOutExpo"));
					iTween.MoveTo(allLevelsIn.gameObject,iTween.Hash("x",-1.612,"time",0.8f,"delay",0.05,"easytype","easeOutExpo", "islocal", true));
				}
				else if(movingLevels == 5)
				{
					iTween.ScaleTo (dots5.gameObject, iTween.Hash ("x", 0.03, "y", 0.02, "time", 0.3, "delay", 0, "easetype", "easeOutExpo"));
					iTween.MoveTo(allLevelsIn.gameObject,iTween.Hash("x",-2.58,"time",0.8f,"delay",0.05,"easytype","easeOutExpo", "islocal", true));
				}
				print ("this is nextSelLevel btn 1 : " + movingLevels);
			}
		}
		if(GameObject.Find("prevSelLevel").guiTexture.GetScreenRect().Contains(position))
		{
			// This mirrors next: previous shrinks dots 2 to 5 but not dot 1, since dot 1 is only
			// large on page 1, which previous cannot leave.
			iTween.ScaleTo (dots2.gameObject, iTween.Hash ("x", 0.01, "y", 0.01, "time", 0, "delay", 0, "easetype", "easeOutExpo")); 
			iTween.ScaleTo (dots3.gameObject, iTween.Hash ("x", 0.01, "y", 0.01, "time", 0, "delay", 0, "easetype", "easeOutExpo")); 
			iTween.ScaleTo (dots4.gameObject, iTween.Hash ("x", 0.01, "y", 0.01, "time", 0, "delay", 0, "easetype", "easeOutExpo")); 
			iTween.ScaleTo (dots5.gameObject, iTween.Hash ("x", 0.01, "y", 0.01, "time", 0, "delay", 0, "easetype", "easeOutExpo")); 
			// On page 1 nothing moves and dot 1 stays enlarged. For example, previous on page 2
			// gives 1, enlarges dot 1 and slides the strip back to 1.39.
			if(movingLevels > 1)
			{
				movingLevels = movingLevels-1;
				if(movingLevels == 1)
				{
					iTween.ScaleTo (dots1.gameObject, iTween.Hash ("x", 0.03, "y", 0.02, "time", 0.3, "delay", 0, "easetype", "easeOutExpo")); 
					iTween.MoveTo(allLevelsIn.gameObject,iTween.Hash("x",1.39,"time",0.8f,"delay",0.05,"easytype","easeOutExpo" , "islocal", true));
				}
				else if(movingLevels == 2)
				{
					iTween.ScaleTo (dots2.gameObject, iTween.Hash ("x", 0.03, "y", 0.02, "time", 0.3, "delay", 0, "easetype", "easeOutExpo")); 
					iTween.MoveTo(allLevelsIn.gameObject,iTween.Hash("x",0.39,"time",0.8f,"delay",0.05,"easytype","easeOutExpo", "islocal", true));
				}
				else if(movingLevels == 3)
				{
					iTween.ScaleTo (dots3.gameObject, iTween.Hash ("x", 0.03, "y", 0.02, "time", 0.3, "delay", 0, "easetype", "easeOutExpo")); 
					iTween.MoveTo(allLevelsIn.gameObject,iTween.Hash("x",-0.613,"time",0.8f,"delay",0.05,"easytype","easeOutExpo" , "islocal", true));
				}
				else if(movingLevels == 4)
				{
					iTween.ScaleTo (dots4.gameObject, iTween.Hash ("x", 0.03, "y", 0.02, "time", 0.3, "delay", 0, "easetype", "easeOutExpo")); 
					iTween.MoveTo(allLevelsIn.gameObject,iTween.Hash("x",-1.612,"time",0.8f,"delay",0.05,"easytype","easeOutExpo" , "islocal", true));
				}
				print ("this is prevSelLevel btn : " + movingLevels);
			}
		}
	}
}
