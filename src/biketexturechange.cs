/*
 * A single static flag, false at start, kept across scene loads.
 */
using UnityEngine;

public class biketexturechange : MonoBehaviour {
	public static bool isbikeclicked;
}
