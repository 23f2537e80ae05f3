// Stand-in for the Unity engine: the host side. Holds the one scene, runs the frame loop (Awake and Main,
// Start, FixedUpdate, Update, Invoke, LateUpdate, Destroy, scene loads) and calls scripts by name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Pending { public MonoBehaviour target; public string method; public float at; }

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Component> sleeping = new List<Component>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly List<Pending> invokes = new List<Pending>();
		static readonly Dictionary<string, MethodInfo[]> methods = new Dictionary<string, MethodInfo[]>();
		static int building;
		static float fixedTime;

		/// <summary>Objects made inside build wake (Awake, then Main) together when it returns, as when a scene loads.</summary>
		public static void Build(Action build)
		{
			building++;
			try { build(); }
			finally { building--; }
			Wake();
		}

		/// <summary>Empties the world: scene, time, input, invokes, log; for a fresh test.</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects) g.destroyed = true;
			objects.Clear(); sleeping.Clear(); doomed.Clear(); invokes.Clear();
			fixedTime = 0;
			Time.Reset();
			Input.Clear();
			Debug.Clear();
			SceneManagement.SceneManager.Reset();
			Application.Reset();
			Cursor.lockState = CursorLockMode.None;
		}

		/// <summary>Host side: run once in the next frame, after its Start pass, as a UI click reaches only started scripts.</summary>
		public static Action Click;

		/// <summary>Runs one frame of dt seconds.</summary>
		public static void Step(float dt = 1f / 60f)
		{
			Wake();
			Time.Advance(dt);
			foreach (MonoBehaviour b in Live()) if (!b.started) { b.started = true; Call(b, "Start"); }
			if (Click != null) { Action click = Click; Click = null; click(); }
			fixedTime += Time.deltaTime;
			float frameDelta = Time.deltaTime;
			while (fixedTime >= Time.fixedDeltaTime - 1e-6f)
			{
				fixedTime -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				foreach (MonoBehaviour b in Live()) if (b.started) Call(b, "FixedUpdate");
				Physics.Simulate(Time.fixedDeltaTime);
			}
			Time.deltaTime = frameDelta;
			foreach (MonoBehaviour b in Live()) if (b.started) Call(b, "Update");
			foreach (Pending p in invokes.Where(p => p.at <= Time.time + 1e-5f).ToList())
			{
				invokes.Remove(p);
				if (!p.target.destroyed) Call(p.target, p.method);
			}
			foreach (MonoBehaviour b in Live()) if (b.started) Call(b, "LateUpdate");
			foreach (KeyValuePair<Object, float> d in doomed.Where(d => d.Value <= Time.time + 1e-5f).ToList())
			{
				doomed.Remove(d);
				Remove(d.Key);
			}
			SceneManagement.SceneManager.LoadPending();
			Input.EndFrame();
		}

		/// <summary>Runs frames for the given seconds of game time.</summary>
		public static void Run(float seconds, float dt = 1f / 60f)
		{
			float end = Time.time + seconds * Time.timeScale;
			for (int i = 0; i < 100000 && Time.time < end - 1e-5f; i++) Step(dt);
		}

		/// <summary>The host tells every script that the window gained or lost focus.</summary>
		public static void Focus(bool focus)
		{
			foreach (GameObject g in Scene()) Send(g, "OnApplicationFocus", focus);
		}

		internal static IEnumerable<GameObject> Scene() { return objects.Where(g => !g.destroyed && !g.asset).ToList(); }

		static List<MonoBehaviour> Live()
		{
			return objects.Where(g => !g.destroyed && !g.asset && g.activeInHierarchy)
				.SelectMany(g => g.components.OfType<MonoBehaviour>().Where(b => b.awoken && b.enabled && !b.destroyed)).ToList();
		}

		internal static void Add(GameObject g) { objects.Add(g); }

		internal static void Added(Component c)
		{
			sleeping.Add(c);
			if (building == 0) Wake();
		}

		internal static void Wake()
		{
			if (building > 0) return;
			foreach (Component c in sleeping.ToList())
			{
				if (!sleeping.Contains(c)) continue; // already woken by a wake nested in an Awake or Main
				GameObject g = c.gameObject;
				if (c.destroyed || g.asset) { sleeping.Remove(c); continue; }
				if (!g.activeInHierarchy) continue;
				sleeping.Remove(c);
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null) continue;
				b.awoken = true;
				Call(b, "Awake");
				Call(b, "Main");
			}
		}

		internal static GameObject GameObjectOf(Object o) { return o is Component ? ((Component)o).gameObject : (GameObject)o; }

		/// <summary>Copies a hierarchy with its components and their field values; references inside it point into the copy.</summary>
		internal static GameObject Clone(GameObject source)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			building++;
			GameObject copy;
			try
			{
				copy = CloneTree(source, map);
				copy.name = source.name + "(Clone)";
				foreach (KeyValuePair<Object, Object> pair in map.ToList())
					if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			}
			finally { building--; }
			Wake();
			return copy;
		}

		static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(source.name);
			map[source] = g;
			g.tag = source.tag; g.layer = source.layer; g.selfActive = source.selfActive;
			Transform s = source.transform, t = g.transform;
			t.localPosition = s.localPosition; t.localRotation = s.localRotation; t.localScale = s.localScale;
			map[s] = t;
			foreach (Component c in source.components.Skip(1)) if (!c.destroyed) map[c] = g.AddComponent(c.GetType());
			foreach (Transform child in s.children)
				if (!child.destroyed) CloneTree(child.gameObject, map).transform.SetParent(t, false);
			return g;
		}

		static void CopyFields(object from, object to, Dictionary<Object, Object> map)
		{
			for (Type type = from.GetType(); type != typeof(Component) && type != null; type = type.BaseType)
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsNotSerialized || f.DeclaringType == typeof(MonoBehaviour)) continue;
					f.SetValue(to, CopyValue(f.GetValue(from), map));
				}
		}

		static object CopyValue(object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object;
			if (!ReferenceEquals(o, null)) return map.ContainsKey(o) ? map[o] : v;
			Array a = v as Array;
			if (a == null) return v;
			Array c = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
			for (int i = 0; i < a.Length; i++) c.SetValue(CopyValue(a.GetValue(i), map), i);
			return c;
		}

		internal static void Destroy(Object o, float t)
		{
			if (ReferenceEquals(o, null)) return;
			doomed.Add(new KeyValuePair<Object, float>(o, Time.time + t));
		}

		/// <summary>Takes an object (with its children) or a component out of the world now.</summary>
		internal static void Remove(Object o)
		{
			if (o.destroyed) return;
			GameObject g = o as GameObject;
			if (g == null)
			{
				o.destroyed = true;
				invokes.RemoveAll(p => p.target == (object)o);
				return;
			}
			foreach (GameObject each in g.transform.Tree().ToList())
			{
				each.destroyed = true;
				foreach (Component c in each.components) c.destroyed = true;
				invokes.RemoveAll(p => p.target.gameObject == each);
				objects.Remove(each);
			}
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
		}

		/// <summary>Takes every object of the scene out.</summary>
		internal static void ClearScene()
		{
			foreach (GameObject g in Scene().Where(g => g.transform.parent == null).ToList()) Remove(g);
		}

		internal static void Invoke(MonoBehaviour target, string method, float time)
		{
			invokes.Add(new Pending { target = target, method = method, at = Time.time + time });
		}

		internal static void CancelInvoke(MonoBehaviour target, string method)
		{
			invokes.RemoveAll(p => p.target == target && p.method == method);
		}

		internal static bool IsInvoking(MonoBehaviour target, string method)
		{
			return invokes.Any(p => p.target == target && p.method == method);
		}

		/// <summary>Sends a message to every script on the object that has the method; true when one took it.</summary>
		internal static bool Send(GameObject g, string method, object value)
		{
			bool taken = false;
			if (g.destroyed || !g.activeInHierarchy) return false;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
				if (!b.destroyed && Find(b.GetType(), method).Length > 0)
				{
					taken = true;
					Call(b, method, value, true);
				}
			return taken;
		}

		static MethodInfo[] Find(Type type, string method)
		{
			string key = type.FullName + "." + method;
			MethodInfo[] found;
			if (methods.TryGetValue(key, out found)) return found;
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == method && m.GetParameters().Length <= 1));
			return methods[key] = list.ToArray();
		}

		/// <summary>Calls a script's method by name whatever its access, with the argument when it takes one.</summary>
		public static void Call(MonoBehaviour b, string method, object value = null, bool withValue = false)
		{
			MethodInfo[] found = Find(b.GetType(), method);
			if (found.Length == 0) return;
			MethodInfo m = found.FirstOrDefault(f => f.GetParameters().Length == (withValue ? 1 : 0)) ?? found[0];
			ParameterInfo[] ps = m.GetParameters();
			object[] args = new object[ps.Length];
			if (ps.Length == 1)
				args[0] = value != null && ps[0].ParameterType.IsInstanceOfType(value) ? value
					: value != null && ps[0].ParameterType.IsPrimitive ? Convert.ChangeType(value, ps[0].ParameterType)
					: ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null;
			try { m.Invoke(b, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
		}
	}
}
