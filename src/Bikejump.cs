using UnityEngine;
using System.Collections;

public class Bikejump : MonoBehaviour {
  private  GameObject obj;

  private bool isjump;
	
	void Start () {
	}
	
	void Update () {
		// For 3 s after a collision, the object last hit is pushed up every frame, when it has a body.
		if(isjump && obj.rigidbody)
		{
		obj.rigidbody.AddForce(Vector3.up*2000);
		}
		
		if(Input.GetKeyDown(KeyCode.RightControl)){
		rigidbody.AddForce(Vector3.up*10000);
		}
	}
	
	void OnCollisionEnter(Collision col){
	print("force");
		// A later collision retargets obj; the first wait to finish clears isjump.
		obj = col.gameObject;
		StartCoroutine(waitforforce());
	}
	IEnumerator waitforforce(){
		isjump = true;
		yield return new WaitForSeconds(3);
		isjump = false;
	}
	
}
