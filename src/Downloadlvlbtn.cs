/*
 * Awake stores each new instance in the static mee, so the latest one wins.
 */
using UnityEngine;

public class Downloadlvlbtn : MonoBehaviour {
	public static Downloadlvlbtn mee;
	public GUIStyle username_style;
	public static float lvlnametext;

	void Awake () {
		mee = this;
	}
}
