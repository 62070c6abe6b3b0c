using UnityEngine;

/// <summary>
/// Static selection slot that is reset to null whenever an instance starts.
/// </summary>
public class checkController : MonoBehaviour {

	public static  GameObject gameObjectSelected;
	// Use this for initialization
	void Start () {
		gameObjectSelected=null;
	}
	

}
