// Stand-in for iTween, a tweening library (not served by any registry): each call adds an iTween
// component that, after its delay, changes the value linearly over its time, sets the end value
// exactly, sends oncomplete and removes itself. Easing curves are not reproduced.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeInOutBounce }

	enum Kind { Move, Scale, Rotate, Fade }

	Kind kind;
	Hashtable args;
	float delay, time = 1, elapsed;
	bool running;
	Vector3 from;
	float fromAlpha;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Fade); }
	public static void MoveFrom(GameObject target, Hashtable args) { From(target, args, Kind.Move); }
	public static void ScaleFrom(GameObject target, Hashtable args) { From(target, args, Kind.Scale); }
	public static void RotateFrom(GameObject target, Hashtable args) { From(target, args, Kind.Rotate); }

	static void Launch(GameObject target, Hashtable args, Kind kind)
	{
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = args;
		if (args.Contains("delay")) t.delay = Convert.ToSingle(args["delay"]);
		if (args.Contains("time")) t.time = Convert.ToSingle(args["time"]);
	}

	/// <summary>Sets the given value at once and tweens back to the current one.</summary>
	static void From(GameObject target, Hashtable args, Kind kind)
	{
		Hashtable to = new Hashtable(args, StringComparer.OrdinalIgnoreCase);
		iTween probe = new iTween { kind = kind, args = args };
		probe.gameObject = target;
		Vector3 current = probe.Get();
		to["x"] = current.x; to["y"] = current.y; to["z"] = current.z;
		probe.Set(probe.Target(current));
		Launch(target, to, kind);
	}

	Vector3 Target(Vector3 start)
	{
		return new Vector3(args.Contains("x") ? Convert.ToSingle(args["x"]) : start.x, args.Contains("y") ? Convert.ToSingle(args["y"]) : start.y, args.Contains("z") ? Convert.ToSingle(args["z"]) : start.z);
	}

	bool Local { get { return args.Contains("islocal") && (bool)args["islocal"]; } }

	Vector3 Get()
	{
		if (kind == Kind.Move) return Local ? transform.localPosition : transform.position;
		if (kind == Kind.Scale) return transform.localScale;
		Vector3 e = transform.eulerAngles;
		return new Vector3(e.x > 180 ? e.x - 360 : e.x, e.y > 180 ? e.y - 360 : e.y, e.z > 180 ? e.z - 360 : e.z);
	}

	void Set(Vector3 v)
	{
		if (kind == Kind.Move && Local) transform.localPosition = v;
		else if (kind == Kind.Move) transform.position = v;
		else if (kind == Kind.Scale) transform.localScale = v;
		else transform.rotation = Quaternion.Euler(v);
	}

	float Alpha()
	{
		// Only GUITexture and GUIText alpha is read and set in this stub. Real iTween FadeTo also
		// fades renderer materials.
		GUITexture[] textures = GetComponentsInChildren<GUITexture>();
		GUIText[] texts = GetComponentsInChildren<GUIText>();
		return textures.Length > 0 ? textures[0].color.a : texts.Length > 0 ? texts[0].color.a : 1;
	}

	void SetAlpha(float a)
	{
		foreach (GUITexture t in GetComponentsInChildren<GUITexture>()) t.color = new Color(t.color.r, t.color.g, t.color.b, a);
		foreach (GUIText t in GetComponentsInChildren<GUIText>()) t.color = new Color(t.color.r, t.color.g, t.color.b, a);
	}

	void Update()
	{
		if (!running)
		{
			delay -= Time.deltaTime;
			if (delay > 1e-5f) return;
			running = true;
			if (kind == Kind.Fade) fromAlpha = Alpha(); else from = Get();
		}
		elapsed += Time.deltaTime;
		float t = time <= 0 ? 1 : Mathf.Clamp01(elapsed / time);
		if (elapsed + 1e-5f >= time) t = 1;
		if (kind == Kind.Fade) SetAlpha(Mathf.Lerp(fromAlpha, Convert.ToSingle(args["alpha"]), t));
		else Set(Vector3.Lerp(from, Target(from), t));
		if (t < 1) return;
		enabled = false;
		Destroy(this);
		// The message is sent with a receiver required, so a missing handler logs an error. Real
		// iTween sends it without requiring a receiver and also honours oncompleteparams and
		// oncompletetarget, which are ignored here.
		if (args.Contains("oncomplete")) gameObject.SendMessage((string)args["oncomplete"]);
	}
}
