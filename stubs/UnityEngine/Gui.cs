// Stand-in for the Unity engine (UnityEngine), not Unity itself: the legacy GUI elements, IMGUI and
// uGUI's Text. Nothing is drawn; IMGUI keeps what a frame drew so that a test can read it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Font : Object { }

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		/// <summary>As Unity's legacy GUITexture: the position as a fraction of the screen, plus pixelInset,
		/// plus localScale times the screen, centred on the position.</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = s.x * Screen.width, h = s.y * Screen.height;
			return new Rect(p.x * Screen.width - w / 2 + pixelInset.x, p.y * Screen.height - h / 2 + pixelInset.y, w + pixelInset.width, h + pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
		public int fontSize;
		public Color color = Color.white;
	}

	public class GUILayer : Behaviour { }

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public Font font;
		public int fontSize;
		public RectOffset padding = new RectOffset();
		public static GUIStyle none { get { return new GUIStyle(); } }
	}

	public class GUISkin : Object
	{
		public GUIStyle box = new GUIStyle();
	}

	/// <summary>IMGUI, called from OnGUI once a frame. Rects count y from the top of the screen.</summary>
	public static class GUI
	{
		public class Drawn { public string kind; public Rect rect; public string text; public Texture texture; }

		/// <summary>What Box, Label and DrawTexture drew this frame, in screen rects.</summary>
		public static List<Drawn> drawn = new List<Drawn>();
		public static GUISkin skin = new GUISkin();
		static Stack<Rect> views = new Stack<Rect>();
		static Vector2 offset;
		static int fieldCount, focused = -1;

		internal static void Clear() { drawn.Clear(); skin = new GUISkin(); views.Clear(); offset = new Vector2(0, 0); focused = -1; fieldCount = 0; }
		internal static void BeginFrame() { drawn.Clear(); fieldCount = 0; }

		static Rect Place(Rect r) { return new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height); }

		static bool Pointer(Rect r)
		{
			Vector2 p = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			foreach (Rect view in views) if (!view.Contains(p)) return false;
			return Place(r).Contains(p);
		}

		static void Keep(string kind, Rect r, string text, Texture texture) { drawn.Add(new Drawn { kind = kind, rect = Place(r), text = text, texture = texture }); }

		/// <summary>
		/// Returns true on any frame the mouse is released over the rect, wherever the press began;
		/// Unity's Button also needs the press to start on it.
		/// </summary>
		public static bool Button(Rect position, string text) { return Input.up && Pointer(position); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, text); }
		public static bool Button(Rect position, Texture image) { return Input.up && Pointer(position); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, image); }

		public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
		{
			int id = fieldCount++;
			if (Input.down) focused = Pointer(position) ? id : focused == id ? -1 : focused;
			if (focused == id && Input.typed.Length > 0) { text += Input.typed; Input.typed = string.Empty; }
			if (text.Length > maxLength) text = text.Substring(0, maxLength);
			Keep("TextField", position, text, null);
			return text;
		}

		public static void Box(Rect position, string text) { Keep("Box", position, text, null); }
		public static void Box(Rect position, string text, GUIStyle style) { Box(position, text); }
		public static void Label(Rect position, string text, GUIStyle style) { Keep("Label", position, text, null); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { Keep("DrawTexture", position, null, image); }

		/// <summary>
		/// Returns scrollPosition unchanged, where Unity's moves it by drags, the wheel and the
		/// scrollbars.
		/// </summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar)
		{
			views.Push(Place(position));
			offset = new Vector2(offset.x + position.x - scrollPosition.x, offset.y + position.y - scrollPosition.y);
			return scrollPosition;
		}

		public static void EndScrollView()
		{
			views.Pop();
			offset = new Vector2(0, 0);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = string.Empty;
	}
}
