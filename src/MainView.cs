using UnityEngine;
using System.Collections.Generic;

public class MainView : MonoBehaviour {
	public static bool nowinTestMode;
	/// <summary>
	/// The pieces placed in the level editor.
	/// </summary>
	public static List<GameObject> allobjs = new List<GameObject>();
}
