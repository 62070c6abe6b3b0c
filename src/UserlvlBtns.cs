/*
 * Handles left clicks on the user-levels menu while Menu_Vallavex.InUserlvlActive is set. Each
 * click is tested against GUITexture buttons looked up by name with GameObject.Find. A hit can
 * close the menu, switch to the download or create screen, slide the two tab groups, or rebuild
 * the vertical tile list from a start number in tabSeries. Every click handled here locks the
 * numbered tabs for two seconds through tabsLocked and a restarted unlockTabs invoke.
 */
using UnityEngine;

public class UserlvlBtns : MonoBehaviour {
	/// <summary>
	/// True for two seconds after any click while the menu is active; the numbered tab tests all
	/// require it to be false, so tab clicks in that window do nothing.
	/// </summary>
	bool tabsLocked;
	/// <summary>
	/// Start number handed to createTiles for each tab: tab n starts at 100*(n-1)+1, so tab 3
	/// passes 201 and tab 10 passes 901.
	/// </summary>
	int[] tabSeries=new int[10]{1,101,201,301,401,501,601,701,801,901};

	// Use this for initialization
	void Start () {
		// Fades Group2 out almost at once, so only Group1's tabs show until nextDownTabs is
		// pressed.
		iTween.FadeTo(GameObject.Find("Group2").gameObject,iTween.Hash("alpha",0,"time",.5f,"delay",0.01,"easetype","easeInExpo"));
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetMouseButtonDown(0))
		{
			// Input.mousePosition is a Vector3; passing it as a Vector2 drops z and keeps the
			// screen pixel x and y that GetScreenRect compares against.
			BtnClicksdown(Input.mousePosition);

		}
	}

	void BtnClicksdown(Vector2 position)
	{
		if (Menu_Vallavex.InUserlvlActive)
		{
			// Close, Download and create are separate if statements, so a point inside overlapping
			// rects would run more than one of them.
			if (GameObject.Find ("uselvlpopupclose").guiTexture.GetScreenRect().Contains(position)) {
				Menu_Vallavex.userlvlDown();
				Menu_Vallavex.MenuUp();
			}

			if(GameObject.Find("Download").guiTexture.GetScreenRect().Contains(position))
			{
				Menu_Vallavex.DownloadlvlUp();
				Menu_Vallavex.userlvlDown();
				
				// The tiles are built after the screen switch here, and before it in the create
				// branch; both rely on the scroll object's static mee having been set in its
				// Start.
				downloadlevelsscroll.mee.setDownloadedItems();
				
			}
			if(GameObject.Find("create").guiTexture.GetScreenRect().Contains(position))
			{
				createlevelsscroll.mee.setCreatedItems();
				Menu_Vallavex.CreatelvlUp();
				Menu_Vallavex.userlvlDown();
				
			}

			// new tab buttons

			if(GameObject.Find("nextDownTabs").guiTexture.HitTest(Input.mousePosition))
			{
				// Slides Group1 out to x -1 and Group2 in to x 0.1282493, then fades Group2 to
				// full alpha; the prevDownTabs branch runs the mirror image, sending Group2 to
				// 1.19058 and fading it out.
				iTween.MoveTo(GameObject.Find("Group1").gameObject,iTween.Hash("x",-1f,"time",0.8f,"delay",0.05,"easetype","easeInExpo"));
				iTween.MoveTo(GameObject.Find("Group2").gameObject,iTween.Hash("x",0.1282493f,"time",0.8f,"delay",0.05,"easytype","easeOutExpo"));
				iTween.FadeTo(GameObject.Find("Group2").gameObject,iTween.Hash("alpha",1,"time",.5f,"delay",0.05,"easetype","easeInExpo"));
			}


			if(GameObject.Find("prevDownTabs").guiTexture.HitTest(Input.mousePosition))
			{
				iTween.MoveTo(GameObject.Find("Group2").gameObject,iTween.Hash("x",1.19058f,"time",0.8f,"delay",0.05,"easetype","easeInExpo"));
				iTween.MoveTo(GameObject.Find("Group1").gameObject,iTween.Hash("x",0.1282493f,"time",0.8f,"delay",0.05,"easytype","easeOutExpo"));
				iTween.FadeTo(GameObject.Find("Group2").gameObject,iTween.Hash("alpha",0,"time",.5f,"delay",0.1,"easetype","easeInExpo"));
			}

			// vertical buttons

			if(GameObject.Find("downTab1").guiTexture.HitTest(Input.mousePosition) && tabsLocked==false)
			{
				print ("creatNext Buttons");
				// The tabs form one else-if chain, so at most one tab is handled per click;
				// clearTiles runs first so the list then holds only that tab's tiles.
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[0]);

			}

			else if(GameObject.Find("downTab2").guiTexture.HitTest(Input.mousePosition) && tabsLocked==false)
			{
				print ("creatNext Buttons in 2");
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[1]);
				
			}

			else if(GameObject.Find("downTab3").guiTexture.HitTest(Input.mousePosition)  && tabsLocked==false)
			{
				print ("creatNext Buttons in 3");
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[2]);
				
			}
			else if(GameObject.Find("downTab4").guiTexture.HitTest(Input.mousePosition)  && tabsLocked==false)
			{
				print ("creatNext Buttons in 4");
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[3]);
				
			}
			else if(GameObject.Find("downTab5").guiTexture.HitTest(Input.mousePosition) && tabsLocked==false)
			{
				print ("creatNext Buttons in 5");
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[4]);
				
			}	
			else if(GameObject.Find("downTab6").guiTexture.HitTest(Input.mousePosition) && tabsLocked==false)
			{
				print ("creatNext Buttons in 6");
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[5]);
				
			}	
			else if(GameObject.Find("downTab7").guiTexture.HitTest(Input.mousePosition) && tabsLocked==false)
			{
				print ("creatNext Buttons in 7");
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[6]);
				
			}
			else if(GameObject.Find("downTab8").guiTexture.HitTest(Input.mousePosition) && tabsLocked==false)
			{
				print ("creatNext Buttons in 8");
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[7]);
				
			}
			else if(GameObject.Find("downTab9").guiTexture.HitTest(Input.mousePosition) && tabsLocked==false)
			{
				print ("creatNext Buttons in 9");
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[8]);
				
			}
			else if(GameObject.Find("downTab10").guiTexture.HitTest(Input.mousePosition)  && tabsLocked==false)
			{
				print ("creatNext Buttons in 10");
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[9]);
				
			}
			else
			{
				// popup backKeys

				if(GameObject.Find("popupDown").guiTexture.HitTest(Input.mousePosition)  && tabsLocked==false)
				{

				}
				else if(GameObject.Find("popupTop").guiTexture.HitTest(Input.mousePosition)  && tabsLocked==false)
				{

				}
				else if(GameObject.Find("popupBgBottom").guiTexture.HitTest(Input.mousePosition)  && tabsLocked==false)
				{

				}
			}
				
			
			// Runs after every click in the active menu, not just tab clicks. CancelInvoke drops
			// any pending unlock so the two seconds restart from the latest click; clicks at 0 s
			// and 1.5 s unlock at 3.5 s.
			tabsLocked=true;
			CancelInvoke("unlockTabs");
			Invoke("unlockTabs",2);
		}
	}
	/// <summary>
	/// Called only by name through Invoke, so renaming it breaks the unlock.
	/// </summary>
	void unlockTabs()
	{
		tabsLocked=false;
	}
}
