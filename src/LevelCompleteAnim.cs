/*
 * On level completion, this unlocks the next level, pops in the three buttons one after another,
 * and asks for an ad 1.5 s later.
 */
using UnityEngine;

public class LevelCompleteAnim : MonoBehaviour {

public GameObject NextBtn;
public GameObject RetryBtn;
public GameObject HomeBtn;

	// Use this for initialization
	void Start () {
		
        int levelstate = PlayerPrefs.GetInt("CurrentLevel");
		int temp = PlayerPrefs.GetInt("TotalLevelsUnlocked");
		// Unlocking only moves forward: replaying level 3 with 7 unlocked leaves 7, while
		// finishing level 7 stores 8.
		if(levelstate >= temp){
			PlayerPrefs.SetInt("TotalLevelsUnlocked",levelstate+1);
		}
		
		iTween.ScaleFrom(NextBtn,iTween.Hash("x",0,"y",0,"delay",.2f,"time",.5f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.ScaleFrom(RetryBtn,iTween.Hash("x",0,"y",0,"delay",.5f,"time",.5f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.ScaleFrom(HomeBtn,iTween.Hash("x",0,"y",0,"delay",.8f,"time",.5f,"easetype",iTween.EaseType.easeInOutBounce));
				
        Invoke("LevelCompleteAd",1.5f);
	}
	
	
    void LevelCompleteAd(){
		
    GameConfigs.mee.ShowAd();
    Debug.Log("Call Ad here");	
	
	}

}
