/*
 * Caches the main camera's GUILayer at start; Update is empty and none of the other fields are
 * read here.
 */
using UnityEngine;

public class camControlLanlelix : MonoBehaviour {

	Vector3 dragOrigin;
	public float dragSpeed = 2;
	GUILayer gl;
	Touch touch;
	
	public static bool canMoveCam;
	bool cantMove;

	// Use this for initialization
	void Start () {
		gl= Camera.main.GetComponent<GUILayer>();
	}
	void Update()
	{
	
	}
}
