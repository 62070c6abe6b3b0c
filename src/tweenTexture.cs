using UnityEngine;

public class tweenTexture : MonoBehaviour {
	
	float moveto;
	
	public float actualPos;

	private float yLimit = 0.04f;
	
	public static tweenTexture mee;
	bool moveUp=false;
	
	// Use this for initialization
	void Start () {
		mee = this;

		moveto = transform.position.y-yLimit;
		print (" move "+moveto);
		actualPos = transform.position.y;
		print (" actualPoas "+actualPos);
		// Starts an endless blink: tweenagain and tweenagain2 call each other on completion,
		// fading in 0.2 s steps.
		iTween.FadeTo(gameObject, iTween.Hash("alpha",0,"time",0.2,"delay", .1, "easetype", "easeOutExpo", "OnComplete","tweenagain"));
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void tweenagain()
	{
		iTween.FadeTo(gameObject, iTween.Hash("alpha",1,"time",0.2f,"delay", .1f, "easetype", "easeOutExpo", "OnComplete","tweenagain2"));
		
	}
	
	void tweenagain2()
	{
		iTween.FadeTo(gameObject, iTween.Hash("alpha",0,"time",0.2f,"delay", 0, "easetype", "easeOutExpo", "OnComplete","tweenagain"));		
	}
	
}
