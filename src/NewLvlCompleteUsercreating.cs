/*
 * Two static strings starting empty, so reading them gives no null until assigned.
 */
using UnityEngine;

public class NewLvlCompleteUsercreating : MonoBehaviour {
	public static string NameString = string.Empty;
	public static string prevScene = string.Empty;
}
