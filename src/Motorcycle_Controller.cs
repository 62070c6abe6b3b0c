/*
 * Two statics shared by all scripts: score from 0, crash false.
 */
using UnityEngine;

public class Motorcycle_Controller : MonoBehaviour {
	public static int score;
	public static bool crash;
}
