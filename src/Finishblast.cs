/*
 * One static finish flag, false until some code sets it.
 */
using UnityEngine;

public class Finishblast : MonoBehaviour {
	public static bool isfinished;
}
