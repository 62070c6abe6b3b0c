/*
 * Plays the menu intro as a timed sequence. The camera turns in at 1 s, the train slides in over
 * 2.5 s, and the bike is pushed at 3.5 s. The title and buttons animate in between 5 and 6.1 s,
 * and an ad is requested at 6 s. Starting the menu also sets tutorialscreen to 2, so later
 * launches skip PreMenu.
 */
using UnityEngine;

public class MenuAnim : MonoBehaviour {

public GameObject Title;
public GameObject PlayBtn;
public GameObject StoreBtn;
public GameObject MoreBtn;
public GameObject Train;
public GameObject Bike;
public GameObject MenuCamera;

public Rigidbody rb;
	// Use this for initialization
	void Start () {
		//trick to skip premenu ..
	PlayerPrefs.SetInt("tutorialscreen",2);
		
		
		iTween.RotateFrom(MenuCamera,iTween.Hash("y",-20,"time",.5f,"delay",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveFrom(Train,iTween.Hash("x",8500,"time",2.5f,"delay",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		Invoke("MoveBike",3.5f);
		iTween.MoveFrom(Title,iTween.Hash("y",500,"time",.5f,"delay",5f,"islocal",true,"easetype",iTween.EaseType.spring));
		iTween.ScaleFrom(StoreBtn,iTween.Hash("x",0,"y",0,"delay",5.2f,"time",.5f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.ScaleFrom(MoreBtn,iTween.Hash("x",0,"y",0,"delay",5.4f,"time",.5f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.ScaleFrom(PlayBtn,iTween.Hash("x",0,"y",0,"delay",5.6f,"time",.5f,"easetype",iTween.EaseType.easeInOutBounce));
		
		Invoke("DisplayAd",6f);
	}
	
	
	void MoveBike(){
		
		// The bike is looked up by the name body when the push happens and is pushed along this
		// object's forward axis.
		GameObject bikeBody = GameObject.Find("body");
		rb = bikeBody.GetComponent<Rigidbody>();
		rb.AddForce(transform.forward * 450000);
	  
	}
	
	void OnTriggerEnter(){
		Debug.Log("called");
		
		
	}
	
	void DisplayAd(){
	
	GameConfigs.mee.ShowAd();
	Debug.Log("Call Ad here");
	}
		
}
