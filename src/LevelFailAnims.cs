/*
 * On level failure, the retry, store and home buttons scale up from zero starting at 0.2, 0.5 and
 * 0.8 s, and GameConfigs is asked for an ad at 1.5 s.
 */
using UnityEngine;

public class LevelFailAnims : MonoBehaviour {

public GameObject RetryBtn;
public GameObject StoreBtn;
public GameObject HomeBtn;

	// Use this for initialization
	void Start () {

		iTween.ScaleFrom(RetryBtn,iTween.Hash("x",0,"y",0,"delay",.2f,"time",.5f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.ScaleFrom(StoreBtn,iTween.Hash("x",0,"y",0,"delay",.5f,"time",.5f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.ScaleFrom(HomeBtn,iTween.Hash("x",0,"y",0,"delay",.8f,"time",.5f,"easetype",iTween.EaseType.easeInOutBounce));
				
         Invoke("LevelFailAd",1.5f);
	}
	
	
    void LevelFailAd(){
		
	GameConfigs.mee.ShowAd();
    Debug.Log("Call Ad here");	
	
	}
	
	
}
