using UnityEngine;

public class Downloadlvlbtn : MonoBehaviour {
	public static Downloadlvlbtn meee;
	public GUIStyle username_style;
	public static float lvlnametext;

	void Awake () {
		meee = this;
	}
}
