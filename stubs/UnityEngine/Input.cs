// Stand-in for the Unity engine (UnityEngine), not Unity itself: input as the host or a test sets it.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		internal static bool down, held, up;
		internal static Vector3 mouse;
		internal static string typed = string.Empty;
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();

		/// <summary>Screen pixels, y counted up from the bottom.</summary>
		public static Vector3 mousePosition { get { return mouse; } }
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }

		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }

		internal static void EndFrame() { down = false; up = false; keys.Clear(); touches = new Touch[0]; typed = string.Empty; }
		internal static void Clear() { EndFrame(); held = false; mouse = new Vector3(0, 0, 0); }
	}
}
