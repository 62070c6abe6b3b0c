/*
 * Two static level-completion flags, false at start, shared by all scripts.
 */
using UnityEngine;

public class BodyTriggerCs : MonoBehaviour {
	public static bool EditorlevelComplete;
	public static bool Islevelcompleted;
}
