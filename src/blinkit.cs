/*
 * Makes its object blink for as long as it exists: blink1 and blink2 invoke each other every
 * speedtoblink seconds, fading alpha to 0.35 and back to 1 over 0.2 seconds.
 */
using UnityEngine;

public class blinkit : MonoBehaviour {
	public float speedtoblink;
	// Use this for initialization
	void Start () {
		Invoke("blink1",speedtoblink);
		
	}
	
	void blink1()
	{
		iTween.FadeTo(gameObject,iTween.Hash("alpha",.35,"time",.2f));
		Invoke("blink2",speedtoblink);
	}
	void blink2()
	{
		iTween.FadeTo(gameObject,iTween.Hash("alpha",1,"time",.2f));
		Invoke("blink1",speedtoblink);
	}
}
