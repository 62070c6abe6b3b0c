/*
 * One static flag, false at start, kept across scene loads.
 */
using UnityEngine;

public class mute : MonoBehaviour {
	public static bool mute1;
}
