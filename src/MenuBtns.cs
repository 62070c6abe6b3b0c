/*
 * Hit-tests each mouse press against the main-menu buttons and sends matches to static page
 * transitions on Menu_Vallavex. Settings, store, level select, user levels and daily challenge
 * respond only while Menu_Vallavex.InMenuActive is true, while the daily popup's close and play
 * buttons are checked on every press. Playing the daily challenge sets Menu.Isdialymode, which
 * Menu.Start clears again on the next menu load.
 */
using UnityEngine;

public class MenuBtns : MonoBehaviour
{


	// Use this for initialization
	void Start ()
	{
	    if (Menu.Isdialymode)
	    {
	    }
	}
	
	// Update is called once per frame
	void Update ()
	{
	    if (Input.GetMouseButtonDown(0))
	    {
	        BtnClicks(Input.mousePosition);
	    }
	}
    /// <summary>
    /// Several buttons can match one press, because each check is a separate if.
    /// </summary>
    void BtnClicks(Vector2 position)
    {
        if (Menu_Vallavex.InMenuActive)
        {
            if (GameObject.Find("SettingsBtn").guiTexture.GetScreenRect().Contains(position))
            {
                print("this  is settings button");
                Menu_Vallavex.MenuDown();
                Menu_Vallavex.settingsPageUp();
            }
            // Besides opening the store page, slides FreeCoinsNew down and BuyCoinsNew up in local
            // coordinates over 0.8 s.
            if (GameObject.Find("buyCoinsNewBtn").guiTexture.GetScreenRect().Contains(position))
            {
                Menu_Vallavex.MenuDown();
                Menu_Vallavex.storePageUp();
                print("this is buyCoinsNewBtn store page");
                iTween.MoveTo(GameObject.Find("FreeCoinsNew").gameObject,
                              iTween.Hash("y", -0.4, "time", 0.8f, "delay", 0, "easytype", "easeOutExpo", "islocal", true));
                iTween.MoveTo(GameObject.Find("BuyCoinsNew").gameObject,
                              iTween.Hash("y", 0.37, "time", 0.8f, "delay", 0, "easytype", "easeOutExpo", "islocal", true));
            }
            if (GameObject.Find("PlaylvlBtn").guiTexture.GetScreenRect().Contains(position))
            {   
                Menu_Vallavex.MenuDown();
                Menu_Vallavex.levelSelectionUp();
            }
            if (GameObject.Find("UserlvlBtn").guiTexture.GetScreenRect().Contains(position))
            {
                Menu_Vallavex.MenuDown();
                Menu_Vallavex.userlvlUp();
            }
            if (GameObject.Find("DialyChallengeBtn").guiTexture.GetScreenRect().Contains(position))
            {
                // The popup opens only when Menu_Vallavex allows a challenge now; otherwise the
                // press only logs a message.
                if (Menu_Vallavex.canPlayChallenge)
                { 
                    Menu_Vallavex.mee.DailychallangeUp();
                }
                else
                {
                   print("can't play Challange"); 
                }   
            }
        }
        // Outside the InMenuActive check, so it works while the main menu is hidden behind the
        // popup.
        if (GameObject.Find("dailypopupclose").guiTexture.GetScreenRect().Contains(position))
        {
            Menu_Vallavex.DailychallangeDown();
        }
	    if (GameObject.Find("DialychallengePlaylvlBtn").guiTexture.GetScreenRect().Contains(position))
	    {
         print(" daily mode 1??");
         // Daily mode is set before the level data is loaded, and the timings are stored, so the
         // level loads in daily-challenge mode.
         Menu.Isdialymode = true;
         Menu_Vallavex.mee.StoreTheTimings();
         LevelParser.mee.getLevelDataAt(MironoJsonListParser.dailyChallengelevelName, false);
	    }
        
    }
    
}
