/*
 * Pressing Space, or a collider tagged "Frontwheel" entering the trigger, starts a coroutine that
 * waits one second. It then gives each child of blastobj a blast effect that is destroyed after
 * one second, a 0.1-mass interpolated Rigidbody, an enabled collider and an explosion force. Every
 * trigger starts its own coroutine.
 */
using UnityEngine;
using System.Collections;

public class enablerigids : MonoBehaviour {
	public Transform blastobj;
	public Transform blasteffect;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Space))
		{
			StartCoroutine(waitforblast());
		}
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="Frontwheel")
		{	
			StartCoroutine(waitforblast());
		}
	}
	IEnumerator waitforblast()
	{
		yield return new WaitForSeconds(1);
		// Enumerating a Transform visits only its direct children.
		foreach (Transform t in blastobj)
		{
			GameObject blast=(GameObject)Instantiate(blasteffect.gameObject,t.transform.position,t.transform.rotation);
			Destroy(blast,1);
			t.gameObject.AddComponent<Rigidbody>();
			t.gameObject.rigidbody.mass=.1f;
			t.gameObject.rigidbody.interpolation=RigidbodyInterpolation.Interpolate;
			t.gameObject.collider.enabled=true;
			// Force 50 from world point (0, 0, -1), with radius 1000 and upwards modifier 10000.
			t.gameObject.rigidbody.AddExplosionForce(50,Vector3.back,1000,10000);
		}
	}
}
