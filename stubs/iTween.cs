// Replacement for the iTween tween library: only the calls and keys that the scripts use. Each tween is a
// component on its object, played on the engine's frames: it moves its value in a straight line to the target
// over "time" seconds (0: at once) and ends exactly on it; a pingPong one goes back and forth until stopped.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }
	public enum LoopType { pingPong }

	Func<Vector3> get;
	Action<Vector3> set;
	Vector3 from, to;
	bool hasFrom, pingPong;
	float time, elapsed;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void Stop (GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween> ())
			Destroy (tween);
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		Launch (target, args, () => t.localPosition, v => t.localPosition = v, (Vector3)args ["position"]);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		Vector3 scale = args ["scale"] is Vector3 ? (Vector3)args ["scale"] : new Vector3 (Number (args, "x", t.localScale.x), Number (args, "y", t.localScale.y), t.localScale.z);
		Launch (target, args, () => t.localScale, v => t.localScale = v, scale);
	}

	public static void FadeTo (GameObject target, Hashtable args)
	{
		Fade (target, args, Number (args, "alpha", 0), false);
	}

	// Goes from the given alpha to the current one.
	public static void FadeFrom (GameObject target, Hashtable args)
	{
		Fade (target, args, Number (args, "a", 0), true);
	}

	static void Fade (GameObject target, Hashtable args, float alpha, bool fromAlpha)
	{
		SpriteRenderer r = target.GetComponent<SpriteRenderer> ();
		Func<Vector3> get = () => new Vector3 (r.color.a, 0, 0);
		Action<Vector3> set = v => r.color = new Color (r.color.r, r.color.g, r.color.b, v.x);
		iTween tween = Launch (target, args, get, set, fromAlpha ? get () : new Vector3 (alpha, 0, 0));
		if (fromAlpha && tween) {
			tween.from = new Vector3 (alpha, 0, 0);
			tween.hasFrom = true;
			set (tween.from);
		}
	}

	static float Number (Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;
	}

	static iTween Launch (GameObject target, Hashtable args, Func<Vector3> get, Action<Vector3> set, Vector3 to)
	{
		float time = Number (args, "time", 0);
		if (time <= 0) {
			set (to);
			return null;
		}
		iTween tween = target.AddComponent<iTween> ();
		tween.get = get;
		tween.set = set;
		tween.to = to;
		tween.time = time;
		tween.pingPong = LoopType.pingPong.Equals (args ["loopType"]);
		return tween;
	}

	// The start value is taken when the tween first plays, as iTween takes it.
	void Start ()
	{
		if (!hasFrom)
			from = get ();
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		if (elapsed < time) {
			set (from + (to - from) * (elapsed / time));
			return;
		}
		set (to);
		if (!pingPong) {
			Destroy (this);
			return;
		}
		Vector3 back = from;
		from = to;
		to = back;
		elapsed -= time;
	}
}
