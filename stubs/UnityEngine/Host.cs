// Stand-in for the Unity engine (UnityEngine), not Unity itself. Host is not Unity's API: it does the
// engine's host part for the example and the tests (scenes, prefabs, frames, input); the static
// classes after it are the engine services that the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Invocation { public MonoBehaviour owner; public string method; public float at; public float repeat; }
		internal class Routine { public MonoBehaviour owner; public Stack<IEnumerator> stack = new Stack<IEnumerator>(); public object wait; public float until; public int frame; public Coroutine handle = new Coroutine(); }

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		internal static List<WWW> requests = new List<WWW>();
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static Dictionary<string, Object> prefabs = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static string pendingLevel;
		static float fixedTime;
		internal static int frame;

		/// <summary>The seconds one frame takes.</summary>
		public static float FrameTime = 0.02f;
		/// <summary>Whether Debug lines are printed as well as kept.</summary>
		public static bool Echo = true;
		/// <summary>The file PlayerPrefs are kept in: the setting PLAYERPREFS_FILE, else beside the program.</summary>
		public static string PrefsFile = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? Path.Combine(AppContext.BaseDirectory, "playerprefs.txt");
		public static List<string> Logs = new List<string>();
		public static List<string> Errors = new List<string>();
		public static List<string> OpenedUrls = new List<string>();

		/// <summary>Destroys every object and clears time, input, the log and the registered scenes and prefabs.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToList()) DestroyNow(go);
			objects.Clear(); invokes.Clear(); routines.Clear(); destroyQueue.Clear(); requests.Clear();
			scenes.Clear(); prefabs.Clear(); Logs.Clear(); Errors.Clear(); OpenedUrls.Clear();
			pendingLevel = null; Application.loadedLevelName = string.Empty;
			Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1; fixedTime = 0; frame = 0;
			SetScreen(1280, 720);
			Input.Clear();
			GUI.Clear();
			AudioListener.volume = 1;
			PlayerPrefs.Load();
			Prime31.AdMobAndroid.Clear();
			Prime31.GoogleIABManager.Clear();
			Advertisements.Advertisement.Clear();
		}

		public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }

		/// <summary>Registers what loading the scene of that name sets up.</summary>
		public static void Scene(string name, Action setup) { scenes[name] = setup; }

		/// <summary>Registers a prefab that Resources.Load(path) gives; it leaves the scene.</summary>
		public static void Prefab(string path, GameObject prefab)
		{
			foreach (GameObject go in Tree(prefab)) { go.asset = true; objects.Remove(go); }
			prefabs[path] = prefab;
		}

		/// <summary>An object with the script, whose fields are set before its Awake, as a scene sets them.</summary>
		public static T Script<T>(string name, Action<T> set) where T : MonoBehaviour
		{
			GameObject go = new GameObject(name);
			go.SetActive(false);
			T script = go.AddComponent<T>();
			if (set != null) set(script);
			go.SetActive(true);
			return script;
		}

		/// <summary>Loads a scene at once, as the first scene of a start is loaded.</summary>
		public static void Load(string name)
		{
			foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.keep).ToList()) DestroyNow(go);
			Application.loadedLevelName = name;
			Action setup;
			if (scenes.TryGetValue(name, out setup)) setup();
			else Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
		}

		/// <summary>The names of the active objects of the scene.</summary>
		public static string[] Active() { return Shown().Select(o => o.name).ToArray(); }

		/// <summary>The active objects of the scene.</summary>
		public static GameObject[] Shown() { return objects.Where(o => o.activeInHierarchy).ToArray(); }

		public static void Run(float seconds)
		{
			int count = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < count; i++) Frame();
		}

		public static void Press(float x, float y) { Input.mouse = new Vector3(x, y, 0); Input.down = true; Input.held = true; Frame(); }
		public static void Hold(float x, float y, float seconds) { Input.mouse = new Vector3(x, y, 0); Run(seconds); }
		public static void Release(float x, float y) { Input.mouse = new Vector3(x, y, 0); Input.up = true; Input.held = false; Frame(); }
		public static void Click(float x, float y) { Press(x, y); Release(x, y); }

		/// <summary>Clicks the centre of the named object's GUITexture.</summary>
		public static void ClickOn(string name) { ClickOn(GameObject.Find(name).guiTexture); }

		public static void ClickOn(GUITexture button)
		{
			Vector2 c = button.GetScreenRect().center;
			Click(c.x, c.y);
		}

		/// <summary>Text typed into the focused text field on the next frame.</summary>
		public static void Type(string text) { Input.typed += text; Frame(); }
		public static void Key(KeyCode key) { Input.keys.Add(key); Frame(); }
		public static void Touches(params Touch[] touches) { Input.touches = touches; Frame(); }

		public static void Frame()
		{
			foreach (WWW w in requests.ToList()) w.Wait();
			requests.Clear();
			frame++;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			GUI.BeginFrame();
			List<MonoBehaviour> live = Behaviours();
			foreach (MonoBehaviour b in live)
				if (!b.started && Live(b)) { b.started = true; Call(b, "Start", null); }
			fixedTime += Time.deltaTime;
			while (fixedTime >= Time.fixedDeltaTime - 1e-5f)
			{
				fixedTime -= Time.fixedDeltaTime;
				foreach (MonoBehaviour b in live) if (Live(b)) Call(b, "FixedUpdate", null);
				foreach (GameObject go in objects.Where(o => o.activeInHierarchy).ToList())
				{
					Rigidbody body = go.rigidbody;
					// Bodies only move by their velocity, with no gravity, drag or collisions as
					// Unity's physics applies.
					if (body) go.transform.position += body.velocity * Time.fixedDeltaTime;
				}
			}
			foreach (MonoBehaviour b in live) if (Live(b)) Call(b, "Update", null);
			foreach (Invocation inv in invokes.Where(i => i.at <= Time.time + 1e-5f).ToList())
			{
				if (inv.repeat < 0) invokes.Remove(inv); else inv.at += inv.repeat;
				if (inv.owner && !Call(inv.owner, inv.method, null))
					Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.method + " couldn't be called.");
			}
			invokes.RemoveAll(i => !i.owner);
			foreach (Routine r in routines.ToList()) Step(r);
			Camera.current = Camera.main;
			// Called on every live script once a frame with Camera.main as current; Unity calls it
			// only for objects with a visible renderer, once per camera rendering them.
			foreach (MonoBehaviour b in live) if (Live(b)) Call(b, "OnWillRenderObject", null);
			Camera.current = null;
			// OnGUI runs once a frame here; Unity calls it several times a frame, once per GUI
			// event such as layout, repaint and input.
			foreach (MonoBehaviour b in live) if (Live(b)) Call(b, "OnGUI", null);
			foreach (KeyValuePair<Object, float> d in destroyQueue.Where(d => d.Value <= Time.time + 1e-5f).ToList())
			{
				destroyQueue.Remove(d);
				if (d.Key is GameObject) DestroyNow((GameObject)d.Key);
				else if (d.Key is Component) DestroyComponent((Component)d.Key);
			}
			if (pendingLevel != null) { string level = pendingLevel; pendingLevel = null; Load(level); }
			Input.EndFrame();
		}

		static bool Live(MonoBehaviour b) { return b.enabled && !b.IsDestroyed && b.gameObject.activeInHierarchy && !b.gameObject.asset; }

		static List<MonoBehaviour> Behaviours()
		{
			return objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		internal static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToList())
				foreach (GameObject g in Tree(child.gameObject)) yield return g;
		}

		internal static void AwakeAll(GameObject root)
		{
			foreach (GameObject go in Tree(root).Where(g => g.activeInHierarchy).ToList())
				foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
					if (!b.awoken) { b.awoken = true; Call(b, "Awake", null); }
		}

		static void DestroyNow(GameObject go)
		{
			if (go.destroyed) return;
			foreach (GameObject g in Tree(go).ToList())
			{
				foreach (Component c in g.components.ToList()) DestroyComponent(c);
				g.destroyed = true;
				objects.Remove(g);
			}
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
		}

		static void DestroyComponent(Component c)
		{
			if (c.destroyed) return;
			if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Call(c, "OnDestroy", null);
			c.destroyed = true;
			if (!(c is Transform)) c.gameObject.components.Remove(c);
		}

		internal static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = type; t != null && m == null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				methods[key] = m;
			}
			return m;
		}

		/// <summary>Calls a script's method by name, as the engine does; what it throws is logged, as Unity logs it.</summary>
		internal static bool Call(object target, string name, object arg)
		{
			MethodInfo m = Method(target.GetType(), name);
			if (m == null) return false;
			try
			{
				object result = m.Invoke(target, m.GetParameters().Length == 0 ? null : new object[] { arg });
				if (result is IEnumerator && target is MonoBehaviour) Start((MonoBehaviour)target, (IEnumerator)result);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + "\n" + e.InnerException.StackTrace);
			}
			return true;
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
		{
			Routine r = new Routine { owner = owner, frame = -1 };
			r.stack.Push(routine);
			routines.Add(r);
			Step(r);
			return r.handle;
		}

		static void Step(Routine r)
		{
			if (!r.owner || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); return; }
			if (r.frame == frame) return;
			if (r.wait is WaitForSeconds && Time.time + 1e-5f < r.until) return;
			if (r.wait is WWW && !((WWW)r.wait).isDone) return;
			if (r.wait is Coroutine && !((Coroutine)r.wait).done) return;
			while (true)
			{
				IEnumerator top = r.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); more = false; r.stack.Clear(); }
				if (!more)
				{
					if (r.stack.Count > 0) r.stack.Pop();
					if (r.stack.Count == 0) { routines.Remove(r); r.handle.done = true; return; }
					continue;
				}
				r.wait = top.Current ?? new object();
				r.frame = frame;
				if (top.Current is IEnumerator) { r.stack.Push((IEnumerator)top.Current); continue; }
				if (top.Current is WaitForSeconds) r.until = Time.time + ((WaitForSeconds)top.Current).seconds;
				return;
			}
		}

		internal static Object Clone(Object original)
		{
			GameObject source = original as GameObject;
			if (source == null) return original.ShallowCopy();
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CloneTree(source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (Object o in map.Values.ToList())
			{
				if (!(o is Component) || o is Transform) continue;
				for (Type t = o.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(o);
						Object target;
						if (v is Object && map.TryGetValue((Object)v, out target)) f.SetValue(o, target);
						Array arr = v as Array;
						if (arr != null && typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()))
						{
							Array mapped = (Array)arr.Clone();
							for (int i = 0; i < arr.Length; i++)
								if (arr.GetValue(i) != null && map.TryGetValue((Object)arr.GetValue(i), out target)) mapped.SetValue(target, i);
							f.SetValue(o, mapped);
						}
					}
			}
			if (copy.activeInHierarchy) AwakeAll(copy);
			return copy;
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name);
			go.tag = source.tag;
			map[source] = go;
			map[source.transform] = go.transform;
			if (parent != null) go.transform.parent = parent;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localScale = source.transform.localScale;
			go.transform.rotation = source.transform.rotation;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component clone = (Component)c.ShallowCopy();
				clone.gameObject = go;
				if (clone is MonoBehaviour) { ((MonoBehaviour)clone).awoken = false; ((MonoBehaviour)clone).started = false; }
				go.components.Add(clone);
				map[c] = clone;
			}
			foreach (Transform child in source.transform.children) CloneTree(child.gameObject, go.transform, map);
			if (!source.activeSelf) go.SetActive(false);
			return go;
		}
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
		/// <summary>
		/// Only stored: setting it does not change how the screen dims, as it does on a Unity
		/// device.
		/// </summary>
		public static int sleepTimeout;
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = string.Empty;
		/// <summary>
		/// Always LinuxPlayer, whatever the machine, where Unity gives the platform actually
		/// running.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		/// <summary>Loads the scene at the end of the frame.</summary>
		public static void LoadLevel(string name) { Host.pendingLevel = name; }

		/// <summary>
		/// Records and logs the address instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL(string url)
		{
			Host.OpenedUrls.Add(url);
			Debug.Log("OpenURL " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			string line = message == null ? "Null" : message.ToString();
			Host.Logs.Add(line);
			if (Host.Echo) Console.WriteLine(line);
		}

		public static void LogError(object message)
		{
			string line = message == null ? "Null" : message.ToString();
			Host.Errors.Add(line);
			if (Host.Echo) Console.Error.WriteLine(line);
		}

		/// <summary>
		/// Draws nothing, where Unity draws the ray in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir) { }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();
		static bool loaded;

		internal static void Load()
		{
			values.Clear();
			loaded = true;
			if (!File.Exists(Host.PrefsFile)) return;
			foreach (string line in File.ReadAllLines(Host.PrefsFile))
			{
				string[] p = line.Split('\t');
				if (p.Length != 3) continue;
				string key = Uri.UnescapeDataString(p[1]), value = Uri.UnescapeDataString(p[2]);
				if (p[0] == "i") values[key] = int.Parse(value); else values[key] = value;
			}
		}

		static Dictionary<string, object> Values { get { if (!loaded) Load(); return values; } }

		public static void Save()
		{
			File.WriteAllLines(Host.PrefsFile, Values.Select(kv => (kv.Value is int ? "i" : "s") + "\t" + Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(kv.Value.ToString())));
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static int GetInt(string key) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static string GetString(string key) { object v; return Values.TryGetValue(key, out v) && v is string ? (string)v : string.Empty; }
		/// <summary>
		/// Each set rewrites the whole file at once; Unity holds changes until Save or the
		/// application quits.
		/// </summary>
		public static void SetInt(string key, int value) { Values[key] = value; Save(); }
		public static void SetString(string key, string value) { Values[key] = value; Save(); }
		public static void DeleteAll() { Values.Clear(); Save(); }
	}

	public static class Resources
	{
		static Dictionary<string, Object> assets;

		/// <summary>The placeholder art under Resources/ by path without extension, each named after its file.</summary>
		static Dictionary<string, Object> Assets()
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			Dictionary<string, Object> found = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
			if (Directory.Exists(folder))
				foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
				{
					string name = Path.GetFileNameWithoutExtension(file);
					// Each file becomes an empty Texture2D, or a Font for .ttf, named after it,
					// without the file's contents that Unity would load.
					found[Path.ChangeExtension(Path.GetRelativePath(folder, file), null).Replace('\\', '/')] = Path.GetExtension(file).ToLower() == ".ttf" ? (Object)new Font { name = name } : new Texture2D { name = name };
				}
			return found;
		}

		/// <summary>A registered prefab, else the placeholder art of that path under Resources/, else null.</summary>
		public static Object Load(string path)
		{
			Object found;
			if (Host.prefabs.TryGetValue(path, out found)) return found;
			if (assets == null) assets = Assets();
			return assets.TryGetValue(path, out found) ? found : null;
		}
	}
}
