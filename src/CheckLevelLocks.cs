/*
 * Prepares the level-selection screen. It pops in the Home and Store buttons, hides the padlock
 * overlay of each level up to the saved TotalLevelsUnlocked count, then slides the Levels row to
 * the page that holds the newest unlocked level. On first run Start creates the key with the value
 * 1, so the lock switch and SetLevelsPosition, which reads the key again, always find a stored
 * value. There is no Lock1 field, and the Level1 button has no unlock check.
 */
using UnityEngine;

public class CheckLevelLocks : MonoBehaviour {
	
	public GameObject HomeBtn;
	public GameObject StoreBtn; 
	/// <summary>
	/// Padlock overlays for levels 2 to 20. LockN is hidden once TotalLevelsUnlocked is at least N,
	/// so by default every overlay stays shown.
	/// </summary>
	public GameObject Lock2;
	public GameObject Lock3;
	public GameObject Lock4;
	public GameObject Lock5;
	public GameObject Lock6;
	public GameObject Lock7;
	public GameObject Lock8;
	public GameObject Lock9;
	public GameObject Lock10;
	public GameObject Lock11;
	public GameObject Lock12;
	public GameObject Lock13;
	public GameObject Lock14;
	public GameObject Lock15;
	public GameObject Lock16;
	public GameObject Lock17;
	public GameObject Lock18;
	public GameObject Lock19;
	public GameObject Lock20;
	
	// Use this for initialization
	void Start () {
		// ScaleFrom grows each button from zero size to its scene scale with a bounce ease. The
		// delays of 0.5 s and 0.8 s make Store appear after Home.
		iTween.ScaleFrom(HomeBtn, iTween.Hash("x",0,"y",0,"delay",0.5f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.ScaleFrom(StoreBtn, iTween.Hash("x",0,"y",0,"delay",0.8f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
		
		// Seeding 1 on first launch leaves only level 1 open and stops GetInt from falling back to
		// its missing-key default of 0.
		if(!PlayerPrefs.HasKey("TotalLevelsUnlocked")){
			PlayerPrefs.SetInt("TotalLevelsUnlocked",1);
		}
		int completed = PlayerPrefs.GetInt("TotalLevelsUnlocked");
		// Each case hides Lock2 through the lock that matches the count and leaves the others
		// shown. Example: a count of 4 hides Lock2, Lock3 and Lock4, so levels 1 to 4 appear open.
		// Case 1 hides nothing.
		switch(completed){
		case 1:
			break;
		case 2:
			Lock2.SetActive(false);
			break;
		case 3:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			break;
		case 4:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			break;
		case 5:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			break;
		case 6:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);	
			Lock6.SetActive(false);
			break;
		case 7:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);	
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			break;
		case 8:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);	
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			break;
		case 9:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);	
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			break;
		case 10:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);	
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			break;
		case 11:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);	
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			break;
		case 12:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);	
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			break;
		case 13:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);	
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			break;
		case 14:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);	
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			Lock14.SetActive(false);
			break;
		case 15:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);	
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			Lock14.SetActive(false);
			Lock15.SetActive(false);
			break;
		case 16:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);	
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			Lock14.SetActive(false);
			Lock15.SetActive(false);
			Lock16.SetActive(false);
			break;
		case 17:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);	
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			Lock14.SetActive(false);
			Lock15.SetActive(false);
			Lock16.SetActive(false);
			Lock17.SetActive(false);
			break;
		case 18:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);	
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			Lock14.SetActive(false);
			Lock15.SetActive(false);
			Lock16.SetActive(false);
			Lock17.SetActive(false);
			Lock18.SetActive(false);
			break;
		case 19:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);	
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			Lock14.SetActive(false);
			Lock15.SetActive(false);
			Lock16.SetActive(false);
			Lock17.SetActive(false);
			Lock18.SetActive(false);
			Lock19.SetActive(false);
			break;
		// A count of 20 is the value the unlock-levels purchase writes, and it hides every lock.
		case 20:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);	
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			Lock14.SetActive(false);
			Lock15.SetActive(false);
			Lock16.SetActive(false);
			Lock17.SetActive(false);
			Lock18.SetActive(false);
			Lock19.SetActive(false);
			Lock20.SetActive(false);
			break;
		// Any value outside 1 to 20, including 0, a negative number or a count above 20, takes
		// this branch and hides all nineteen locks, the same as case 20.
		default:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);	
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			Lock14.SetActive(false);
			Lock15.SetActive(false);
			Lock16.SetActive(false);
			Lock17.SetActive(false);
			Lock18.SetActive(false);
			Lock19.SetActive(false);
			Lock20.SetActive(false);
			break;
		}
		// Runs after the locks are set. It reads the count from PlayerPrefs again instead of
		// reusing completed, and the two agree because nothing writes the key in between.
		SetLevelsPosition();
	}

	/// <summary>
	/// Counts are paired to pages: counts 2k-1 and 2k show page k at x = -1000 × (k - 1). Example:
	/// a count of 7 falls in the pair 7 and 8, which is page 4, so the row moves to x = -3000; a
	/// count of 20 gives -9000, the last page. The targets use the same 1000-unit spacing that the
	/// ButtonActions arrows test for exactly, so the row has to stop on one of these values for
	/// paging to keep working.
	/// </summary>
	void SetLevelsPosition (){
		int levelCompleted = PlayerPrefs.GetInt("TotalLevelsUnlocked");
		// Found by name; it is the same object the paging buttons move.
		GameObject container = GameObject.Find("Levels");
		switch(levelCompleted){
		case 1:
		case 2:
			// A time of 0.1 s and a delay of 0.01 s make this jump almost instant when the screen
			// opens, compared with the 0.5 s slide of the arrow buttons.
			iTween.MoveTo(container,iTween.Hash("x",0,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 3:
		case 4:
			iTween.MoveTo(container,iTween.Hash("x",-1000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 5:
		case 6:
		iTween.MoveTo(container,iTween.Hash("x",-2000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 7:
		case 8:
			iTween.MoveTo(container,iTween.Hash("x",-3000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 9:
		case 10:
			iTween.MoveTo(container,iTween.Hash("x",-4000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 11:
		case 12:
			iTween.MoveTo(container,iTween.Hash("x",-5000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 13:
		case 14:
			iTween.MoveTo(container,iTween.Hash("x",-6000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 15:
		case 16:
			iTween.MoveTo(container,iTween.Hash("x",-7000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 17:
		case 18:
			iTween.MoveTo(container,iTween.Hash("x",-8000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 19:
		case 20:
			iTween.MoveTo(container,iTween.Hash("x",-9000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		// Counts outside 1 to 20 start on the first page, at x = 0.
		default:
			iTween.MoveTo(container,iTween.Hash("x",0,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		}
	}
}
