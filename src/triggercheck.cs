/*
 * A static position, zero until set, kept across scene loads.
 */
using UnityEngine;

public class triggercheck : MonoBehaviour {
	public static Vector3 savepos;
}
