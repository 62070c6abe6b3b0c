/*
 * Runs the in-game pause button and pause menu, and keeps an elapsed-time counter that other
 * scripts read through static fields. Start copies the inspector score and time targets into
 * statics, resets the timer and resizes the pause and control GUI textures against a 1280x720
 * reference. OnGUI draws the pause button only while play is live; pressing it sets ispaused,
 * slides pause-menu objects into view with iTween and schedules Pause one second later to mute
 * audio and freeze time. Update tracks elapsed seconds and passes clicks to clickcontrol, where
 * every branch restores timeScale to 1.
 */
using UnityEngine;

public class Editortarget : MonoBehaviour 
{
		public static bool isreset, ispaused;
		public Transform Pausesetup;
		public int Score;
		public static int Scoretoassign;
		public static bool isboost;
		public static int count;
		public int Targettime;
		public static int Timetoassign;
		private GameObject helpobj;
		public static GameObject Levelfailobj = null;
		public static int levelcount;
	
		private RaycastHit hit;
		private Ray ray;
		public static bool skipIt=false;
		private Texture2D pausetex;
		private int targetseconds;
		/// <summary>
		/// startTime is the Time.time of the last ResetTimer call, and restSeconds is the time
		/// elapsed since then. For example, a startTime of 12.0 and a Time.time of 47.6 give 35.6,
		/// which rounds to 36.
		/// </summary>
		public static float startTime, restSeconds;
		public static int roundedRestSeconds;
		private int displaySeconds;
		private int displayMinutes;
		private float countDownSeconds;
		private string text;
		private Font myFont;
        GUIStyle style = new GUIStyle();
        GUIStyle myStyle = new GUIStyle();

        private float Xval;
        private float Yval;
	
		// Use this for initialization
		void Start () 
		{
			// A scene object named Playerpos must exist, because Find returns null otherwise and
			// reading its transform then throws.
			triggercheck.savepos = GameObject.Find ("Playerpos").transform.position;
			myFont = Resources.Load ("calibrib") as Font;
			isboost = false;
			count = 0;
			Timetoassign = Targettime;
			Scoretoassign = Score;
			ispaused = false;
			ResetTimer();
			pausetex = Resources.Load("Pause") as Texture2D;
			
			foreach(Transform child in Pausesetup)
			{
				// Each child's size is recomputed from its own inset, then set to Screen.width
				// divided by the ydashval and zval factors left in Guitexscale. Its inset origin
				// is reset to 0,0.
				Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height,1280f,720f); 
				child.guiTexture.pixelInset = new Rect(0,0, Screen.width/Guitexscale.ydashval, Screen.width/Guitexscale.zval);
			}
			
			foreach(Transform child in GameObject.Find ("Controls").transform)
			{
				Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height,1280f,720f); 
				child.guiTexture.pixelInset = new Rect(0,0, Screen.width/Guitexscale.ydashval, Screen.width/Guitexscale.zval);
			}
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Time.time is scaled time, so the elapsed count stops growing while Pause holds
				// timeScale at 0.
				restSeconds = Time.time - startTime;
				roundedRestSeconds = Mathf.RoundToInt(restSeconds);
				if (Input.GetMouseButtonDown(0))
				{
				clickcontrol(Input.mousePosition);
				}
		
		}
		
		void Changeclip()
		{
			GameObject.FindWithTag("MainCamera").GetComponent<AudioSource>().enabled = false;
			this.audio.enabled = true;
			this.audio.Play();
		}
		
		void clickcontrol(Vector2 pos)
		{
			// Each button test runs on every click and is independent of the others. Every named
			// object must therefore be present, even when the pause menu is hidden.
			if(GameObject.Find("LevelReplay").guiTexture.GetScreenRect().Contains(pos))
			{
				// In the LevelEditor scene, replay does not reload the scene; only the time scale
				// and the volume are restored.
				if(Application.loadedLevelName != "LevelEditor")
				{
					Application.LoadLevel(Application.loadedLevelName);
				}
				
				Time.timeScale=1;
				// Volume comes back only if mute.mute1 is false, so a muted player stays silent
				// after Pause set the volume to 0.
				if(!mute.mute1)
					AudioListener.volume=1;
			}
			
			if(GameObject.Find("LevelHome").guiTexture.GetScreenRect().Contains(pos))
			{
				Application.LoadLevel("Menu");
				Time.timeScale=1;
				if(!mute.mute1)
					AudioListener.volume=1;
			}
			
			if(GameObject.Find("Pausehome").guiTexture.GetScreenRect().Contains(pos))
			{
				Editortarget.isreset=true;
				Application.LoadLevel("Menu");
				Time.timeScale=1;
                BodyTriggerCs.EditorlevelComplete = false;
                MainView.nowinTestMode = false;
				Inventory.IsTestingModeEnabled = false;
				Editortarget.ResetTimer();
				if(!mute.mute1)
					AudioListener.volume=1;
			}
			
			if(GameObject.Find("Pausereplay").guiTexture.GetScreenRect().Contains(pos))
			{
				if(Application.loadedLevelName != "LevelEditor")
				{
					triggercheck.savepos=GameObject.Find("Playerpos").transform.position; 
					Application.LoadLevel(Application.loadedLevelName);
				}
				ResetTimer();
				// Cancels a Pause still waiting on its one-second delay, so a quick tap is not
				// followed by a freeze.
				CancelInvoke("Pause");
				Time.timeScale=1;
				if(!mute.mute1)
					AudioListener.volume=1;
			}
			
			if(GameObject.Find("Pausecontinue").guiTexture.GetScreenRect().Contains(pos))
			{
				ispaused=false;
				CancelInvoke("Pause");
				Time.timeScale=1;
				// Undoes the x offset of 10 that moved Controls away when pausing.
				GameObject.Find ("Controls").transform.position=new Vector3(0,0,0);
				if(!mute.mute1)
					AudioListener.volume=1;
			}
		}
		
		void OnGUI()
		{
            // Xval and Yval divide Screen.width to place the button. On a screen 1280 wide, x is
            // about 1207.5 and y is about 13.3 with Yval 96, or 128 with Yval 10. The button side
            // is 1280/20 = 64.
            if (Application.loadedLevelName == "LevelEditor")
            {
                if (MainView.nowinTestMode)
                {
                    Xval = 1.06f;
                    Yval=96;
                }
                else
                {
                    Xval = 1.06f;
                    Yval=10;
                }
            }
            else
            {
                Xval = 1.06f;
                Yval=96;
            }
			
			if(!ispaused && !BodyTriggerCs.Islevelcompleted && !Motorcycle_Controller.crash && !Finishblast.isfinished)
			{
				if(GUI.Button(new Rect((Screen.width/Xval), ((Screen.width/Yval)) , (Screen.width/20), (Screen.width/20)), pausetex, style))
				{
					ispaused=true;
					
					// The tweens below end at 0.7 s (a 0.2 delay plus 0.5 time), before Pause sets
					// timeScale to 0 at the one-second mark.
					Invoke("Pause",1);
					
					GameObject.Find ("Controls").transform.position = new Vector3(10,0,0);
					iTween.FadeTo(GameObject.Find ("Pausebg"), iTween.Hash("alpha", 0.25, "time", 0.5f, "delay", 0.2, "easetype", "easeInExpo"));
					iTween.FadeTo(GameObject.Find ("Pausebox"), iTween.Hash("alpha", 0.5, "time", 0.5f, "delay", 0.2, "easetype", "easeInExpo"));
					
                    // The editor layout has no Pausereplay button, so the remaining buttons use
                    // different x positions.
                    if (Application.loadedLevelName == "LevelEditor")
                    {
                        iTween.MoveTo(GameObject.Find ("Pausehome"),iTween.Hash("x", 0.3, "time", 0.5f, "delay", 0.2, "easetype", "easeInExpo" ));
                        iTween.MoveTo(GameObject.Find ("Pausemoregames"),iTween.Hash("x", 0.63, "time", 0.5f, "delay", 0.2, "easetype", "easeInExpo" ));	
                        iTween.MoveTo(GameObject.Find ("Pausesound"),iTween.Hash("x", 0.48, "time", 0.5f, "delay", 0.2, "easetype", "easeInExpo" ));
                        iTween.MoveTo(GameObject.Find ("Pausecontinue"),iTween.Hash("x", 0.32, "time", 0.5f, "delay", 0.2, "easetype", "easeInExpo" ));
                    }
                    else
                    {
                        iTween.MoveTo(GameObject.Find ("Pausehome"),iTween.Hash("x", 0.3, "time", 0.5f, "delay", 0.2, "easetype", "easeInExpo" ));
                        iTween.MoveTo(GameObject.Find ("Pausemoregames"),iTween.Hash("x", 0.66, "time", 0.5f, "delay", 0.2, "easetype", "easeInExpo" ));
                        iTween.MoveTo(GameObject.Find ("Pausereplay"),iTween.Hash("x", 0.41, "time", 0.5f, "delay", 0.2, "easetype", "easeInExpo" ));	
                        iTween.MoveTo(GameObject.Find ("Pausesound"),iTween.Hash("x", 0.54, "time", 0.5f, "delay", 0.2, "easetype", "easeInExpo" ));
                        iTween.MoveTo(GameObject.Find ("Pausecontinue"),iTween.Hash("x", 0.28, "time", 0.5f, "delay", 0.2, "easetype", "easeInExpo" ));
                    }
                    if(Application.loadedLevelName == "LevelEditor")
                        LevelParser.mee.saveToServer(true);
				}	
			}
		}

        /// <summary>
        /// Static so that other scripts can restart the count. clickcontrol calls it from the
        /// pause-home and pause-replay buttons.
        /// </summary>
        public static void ResetTimer()
        {
            startTime = Time.time;
        }
	
	/// <summary>
	/// Called by name through Invoke and CancelInvoke, so renaming this method breaks both string
	/// references.
	/// </summary>
	void Pause()
	{
		AudioListener.volume=0;
		Time.timeScale=0;
	}
}
