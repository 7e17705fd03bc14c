// Small working replacement for the iTween tween plug-in: MoveTo, RotateTo and RotateBy, run frame by frame as a behaviour on the moved object.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeOutBounce,
		easeInOutBounce
	}

	bool rotate;
	bool by;
	Hashtable args;
	Vector3[] points;
	float elapsed;

	/// <summary>Key, value, key, value ... as a table; numbers may be int, float or double.</summary>
	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}

	/// <summary>Moves to x and/or y and/or z, or along "path" point to point. "islocal" is world here: nothing has a parent.</summary>
	public static void MoveTo (GameObject target, Hashtable args) => Launch (target, args, false, false);

	/// <summary>Turns to the angle z by the shorter way.</summary>
	public static void RotateTo (GameObject target, Hashtable args) => Launch (target, args, true, false);

	/// <summary>Turns by z whole turns.</summary>
	public static void RotateBy (GameObject target, Hashtable args) => Launch (target, args, true, true);

	/// <summary>A new tween takes over from a running one of the same kind on that object.</summary>
	static void Launch (GameObject target, Hashtable args, bool rotate, bool by)
	{
		foreach (iTween old in target.components.OfType<iTween> ().ToList ()) {
			if (old.rotate == rotate)
				Destroy (old);
		}
		iTween tween = target.AddComponent<iTween> ();
		tween.args = args;
		tween.rotate = rotate;
		tween.by = by;
	}

	void Update ()
	{
		if (points == null)
			points = rotate ? Turn () : Route ();
		elapsed += Time.deltaTime;
		float t = Math.Min (1f, elapsed / Number ("time"));
		Vector3 value = t >= 1f ? points [points.Length - 1] : Along (Ease ((EaseType)args ["easetype"], t));
		if (rotate)
			transform.eulerAngles = value;
		else
			transform.position = value;
		if (t >= 1f)
			Destroy (this);
	}

	Vector3[] Route ()
	{
		Vector3 from = transform.position;
		if (args ["path"] is Vector3[] path) {
			Vector3[] route = new Vector3[path.Length + 1];
			route [0] = from;
			path.CopyTo (route, 1);
			return route;
		}
		Vector3 to = new Vector3 (Axis ("x", from.x), Axis ("y", from.y), Axis ("z", from.z));
		return new[] { from, to };
	}

	Vector3[] Turn ()
	{
		Vector3 from = transform.eulerAngles;
		float to = by ? from.z + Number ("z") * 360 : Number ("z");
		if (!by) {
			float shortest = ((to - from.z) % 360 + 540) % 360 - 180;
			from.z = to - shortest;
		}
		return new[] { from, new Vector3 (from.x, from.y, to) };
	}

	/// <summary>The point at fraction f of the route's length.</summary>
	Vector3 Along (float f)
	{
		float total = 0;
		for (int i = 1; i < points.Length; i++)
			total += Length (points [i] - points [i - 1]);
		float left = f * total;
		for (int i = 1; i < points.Length; i++) {
			float length = Length (points [i] - points [i - 1]);
			if (left <= length && length > 0)
				return points [i - 1] + (points [i] - points [i - 1]) * (left / length);
			left -= length;
		}
		return points [points.Length - 1];
	}

	static float Ease (EaseType ease, float t)
	{
		switch (ease) {
		case EaseType.easeOutBounce:
			return Bounce (t);
		case EaseType.easeInOutBounce:
			return t < 0.5f ? (1 - Bounce (1 - 2 * t)) / 2 : (1 + Bounce (2 * t - 1)) / 2;
		default:
			return t;
		}
	}

	/// <summary>A fall that bounces three times before it settles at 1.</summary>
	static float Bounce (float t)
	{
		const float k = 7.5625f;
		if (t < 1 / 2.75f)
			return k * t * t;
		if (t < 2 / 2.75f)
			return k * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f)
			return k * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return k * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}

	static float Length (Vector3 v) => (float)Math.Sqrt (v.x * v.x + v.y * v.y + v.z * v.z);

	float Number (string key) => Convert.ToSingle (args [key]);

	float Axis (string key, float current) => args.ContainsKey (key) ? Number (key) : current;
}
