// Stand-in for LeanTween, a tweening library (not served by any registry): moves an LTRect's position
// linearly over the time. Easing curves are not reproduced.
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { easeOutQuad }

public class LTRect
{
	public Rect rect;
	public LTRect(float x, float y, float width, float height) { rect = new Rect(x, y, width, height); }
}

public class LeanTween : MonoBehaviour
{
	class Tween { public LTRect target; public Vector2 from, to; public float time, elapsed; }

	static LeanTween instance;
	List<Tween> tweens = new List<Tween>();

	public static void move(LTRect ltRect, Vector2 to, float time, object[] optional)
	{
		if (!instance)
		{
			GameObject go = new GameObject("~LeanTween");
			DontDestroyOnLoad(go);
			instance = go.AddComponent<LeanTween>();
		}
		instance.tweens.Add(new Tween { target = ltRect, from = new Vector2(ltRect.rect.x, ltRect.rect.y), to = to, time = time });
	}

	void Update()
	{
		foreach (Tween t in tweens)
		{
			t.elapsed += Time.deltaTime;
			float k = t.elapsed + 1e-5f >= t.time ? 1 : t.elapsed / t.time;
			t.target.rect.x = Mathf.Lerp(t.from.x, t.to.x, k);
			t.target.rect.y = Mathf.Lerp(t.from.y, t.to.y, k);
		}
		tweens.RemoveAll(t => t.elapsed + 1e-5f >= t.time);
	}
}
