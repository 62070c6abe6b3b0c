/*
 * After one second and then every five seconds, puts the object back at its start position and
 * zeroes its rigidbody velocity.
 */
using UnityEngine;

public class createcubes : MonoBehaviour {
	Vector3 startpos;
	// Use this for initialization
	void Start () {
		startpos=transform.position;
		InvokeRepeating("create",1,5);
	}
	
	void create()
	{
		transform.position=startpos;
		rigidbody.velocity=Vector3.zero;
	}
}
