// A small replacement for the iTween tween library (no registry serves it), written from its callers.
// Each tween is an iTween component on the tweened object that the engine updates every frame: after its
// delay it takes its start values, takes over the axes it drives from older tweens of its kind on that
// object, eases over its time by the named ease (easeOutExpo when none, time 1 s when none), and at the
// end sends oncomplete to oncompletetarget (the tweened object when none); a pingPong tween runs back and
// forth without end, sending oncomplete after each leg. Time 0 lands at once. MoveBy and RotateBy go
// along the object's own axes, RotateBy in full turns; islocal makes MoveTo, RotateTo and ShakePosition
// work in the parent's space. Camera fades are only recorded in the log.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	enum Kind { MoveTo, MoveBy, RotateTo, RotateBy, ScaleFrom, LookTo, Shake, Value }

	Kind kind;
	Dictionary<string, object> args;
	float time, delay, elapsed, last;
	bool pingPong, local, running, reverse, done;
	int axes;
	Vector3 from, to;
	Quaternion fromRotation, toRotation;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.MoveTo); }
	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, args, Kind.MoveBy); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.RotateTo); }
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, args, Kind.RotateBy); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.ScaleFrom); }
	public static void LookTo(GameObject target, Hashtable args) { Launch(target, args, Kind.LookTo); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, args, Kind.Shake); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Value); }

	/// <summary>Called every frame: turns the object part of the way (deltaTime / time) toward the look target.</summary>
	public static void LookUpdate(GameObject target, Hashtable args)
	{
		Dictionary<string, object> a = Lower(args);
		Transform t = target.transform;
		t.rotation = Quaternion.Slerp(t.rotation, Facing(t, a), Time.deltaTime / Mathf.Max(Number(a, "time", 1), 1e-4f));
	}

	/// <summary>Stops every tween on the object where it stands, without oncomplete.</summary>
	public static void Stop(GameObject target)
	{
		foreach (iTween t in target.GetComponents<iTween>()) t.TweenEnd();
	}

	public static void CameraFadeAdd() { Debug.Log("iTween camera fade added"); }
	public static void CameraFadeTo(float amount, float time) { Debug.Log("iTween camera fade to " + amount + " over " + time + " s"); }
	public static void CameraFadeFrom(float amount, float time) { Debug.Log("iTween camera fade from " + amount + " over " + time + " s"); }

	static void Launch(GameObject target, Hashtable args, Kind kind)
	{
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = Lower(args);
		t.time = Number(t.args, "time", 1);
		t.delay = Number(t.args, "delay", 0);
		t.local = t.args.ContainsKey("islocal") && Convert.ToBoolean(t.args["islocal"]);
		t.pingPong = "pingpong".Equals(("" + Get(t.args, "looptype")).ToLowerInvariant());
		if (t.delay <= 0) t.TweenAdvance(0);
	}

	static Dictionary<string, object> Lower(Hashtable h)
	{
		Dictionary<string, object> d = new Dictionary<string, object>();
		foreach (DictionaryEntry e in h) d[e.Key.ToString().ToLowerInvariant()] = e.Value;
		return d;
	}

	static object Get(Dictionary<string, object> a, string key) { object v; return a.TryGetValue(key, out v) ? v : null; }
	static float Number(Dictionary<string, object> a, string key, float none) { object v = Get(a, key); return v == null ? none : Convert.ToSingle(v); }

	/// <summary>The given vector (under whole), with x, y, z keys overriding its parts; parts not given stay as in start.</summary>
	static Vector3 Values(Dictionary<string, object> a, string whole, Vector3 start)
	{
		Vector3 v = Get(a, whole) is Vector3 ? (Vector3)Get(a, whole) : start;
		for (int i = 0; i < 3; i++) v[i] = Number(a, "xyz"[i].ToString(), v[i]);
		return v;
	}

	/// <summary>The rotation that faces the look target, turned only about axis when one is given.</summary>
	static Quaternion Facing(Transform t, Dictionary<string, object> a)
	{
		Vector3 look = Quaternion.LookRotation((Vector3)Get(a, "looktarget") - t.position).eulerAngles, now = t.eulerAngles;
		string axis = "" + Get(a, "axis");
		if (axis == "") return Quaternion.Euler(look);
		int keep = "xyz".IndexOf(axis);
		for (int i = 0; i < 3; i++) if (i != keep) look[i] = now[i];
		return Quaternion.Euler(look);
	}

	static float Ease(string name, float t)
	{
		name = (name ?? "easeOutExpo").ToLowerInvariant();
		Func<float, float> f = name.EndsWith("quad") ? (Func<float, float>)(x => x * x)
			: name.EndsWith("cubic") ? x => x * x * x
			: name.EndsWith("expo") ? x => x <= 0 ? 0 : (float)Math.Pow(2, 10 * (x - 1))
			: null;
		if (f == null) return t;
		if (name.StartsWith("easeinout")) return t < 0.5f ? f(2 * t) / 2 : 1 - f(2 - 2 * t) / 2;
		if (name.StartsWith("easeout")) return 1 - f(1 - t);
		return f(t);
	}

	void Update() { TweenAdvance(Time.deltaTime); }

	void TweenAdvance(float dt)
	{
		if (done) return;
		elapsed += dt;
		if (!running)
		{
			if (elapsed < delay - 1e-5f) return;
			TweenBegin();
		}
		float run = elapsed - delay;
		bool end = run >= time - 1e-5f;
		float p = end ? 1 : run / time;
		TweenApply(reverse ? 1 - p : p, end && !pingPong);
		if (!end) return;
		if (pingPong) { reverse = !reverse; elapsed -= time; }
		else TweenEnd();
		object complete = Get(args, "oncomplete");
		GameObject target = Get(args, "oncompletetarget") as GameObject ?? gameObject;
		if (complete != null && target != null) target.SendMessage((string)complete, null, SendMessageOptions.DontRequireReceiver);
	}

	void TweenBegin()
	{
		running = true;
		Transform t = transform;
		string whole = kind == Kind.MoveTo ? "position" : kind == Kind.RotateTo ? "rotation" : "";
		for (int i = 0; i < 3; i++) if (whole != "" && args.ContainsKey(whole) || args.ContainsKey("xyz"[i].ToString())) axes |= 1 << i;
		if (kind == Kind.ScaleFrom || kind == Kind.LookTo) axes = args.ContainsKey("axis") ? 1 << "xyz".IndexOf("" + args["axis"]) : 7;
		foreach (iTween other in GetComponents<iTween>())
			if (other != this && other.running && !other.done && Group(other.kind) == Group(kind) && kind != Kind.Value && (other.axes & axes) != 0)
				other.TweenEnd();
		if (kind == Kind.MoveTo || kind == Kind.Shake) from = local ? t.localPosition : t.position;
		if (kind == Kind.MoveTo) to = Values(args, "position", from);
		if (kind == Kind.MoveBy || kind == Kind.RotateBy || kind == Kind.Shake) to = Values(args, "", Vector3.zero);
		if (kind == Kind.ScaleFrom) { to = t.localScale; from = t.localScale = Values(args, "scale", to); }
		if (kind == Kind.Value) { from.x = Number(args, "from", 0); to.x = Number(args, "to", 0); }
		fromRotation = local ? t.localRotation : t.rotation;
		if (kind == Kind.RotateTo) toRotation = Quaternion.Euler(Values(args, "rotation", local ? t.localEulerAngles : t.eulerAngles));
		if (kind == Kind.LookTo) toRotation = Facing(t, args);
	}

	static int Group(Kind k) { return k <= Kind.MoveBy ? 0 : k <= Kind.RotateBy || k == Kind.LookTo ? 1 : (int)k; }

	/// <summary>Sets the object at fraction p of the way (p already reversed on a pingPong's way back).</summary>
	void TweenApply(float p, bool end)
	{
		Transform t = transform;
		float e = Ease(Get(args, "easetype") as string, p);
		switch (kind)
		{
			case Kind.MoveTo:
				if (local) t.localPosition = Vector3.LerpUnclamped(from, to, e); else t.position = Vector3.LerpUnclamped(from, to, e);
				break;
			case Kind.MoveBy: t.Translate(to * (e - last)); break;
			case Kind.RotateBy: t.Rotate(to * 360 * (e - last)); break;
			case Kind.ScaleFrom: t.localScale = Vector3.LerpUnclamped(from, to, e); break;
			case Kind.RotateTo:
			case Kind.LookTo:
				if (local) t.localRotation = Quaternion.Slerp(fromRotation, toRotation, e); else t.rotation = Quaternion.Slerp(fromRotation, toRotation, e);
				break;
			case Kind.Shake:
				Vector3 shake = end ? Vector3.zero : new Vector3(UnityEngine.Random.Range(-to.x, to.x), UnityEngine.Random.Range(-to.y, to.y), UnityEngine.Random.Range(-to.z, to.z)) * (1 - p);
				if (local) t.localPosition = from + shake; else t.position = from + shake;
				break;
			case Kind.Value:
				gameObject.SendMessage((string)Get(args, "onupdate"), from.x + (to.x - from.x) * e, SendMessageOptions.DontRequireReceiver);
				break;
		}
		last = e;
	}

	void TweenEnd()
	{
		done = true;
		enabled = false;
		Destroy(this);
	}
}
