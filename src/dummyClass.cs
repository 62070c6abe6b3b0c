using UnityEngine;
using System.Security.Cryptography;

public class dummyClass : MonoBehaviour {

	// Use this for initialization
	void Start () {
		print(FindDifference(68,13));
	}

	/// <summary>
	/// Returns the absolute difference; with 68 and 13 this prints 55.
	/// </summary>
	public decimal FindDifference(int nr1, int nr2)
	{
		return Mathf.Abs(nr1 - nr2);
	}
	// Update is called once per frame
	void Update () {
		
	}

	
	
}
