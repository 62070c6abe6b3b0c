using UnityEngine;

/// <summary>
/// Prints a message when any collider enters this trigger.
/// </summary>
public class came : MonoBehaviour {
	public Transform hero;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	// colliders and rigidbody
	void OnTriggerEnter(Collider hero)
	{
		print ("arj");
	}
}
