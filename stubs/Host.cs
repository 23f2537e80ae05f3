// Stand-in for the Unity engine: Time, Debug, Application, Cursor, Screen and Input. The host (the start,
// the tests) sets each frame's input and reads what was logged, quit or opened.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time, deltaTime, timeSinceLevelLoad, realtimeSinceStartup;
		public static float timeScale = 1, fixedDeltaTime = 0.02f;
		public static int frameCount;

		internal static void Advance(float dt)
		{
			deltaTime = dt * timeScale;
			time += deltaTime;
			timeSinceLevelLoad += deltaTime;
			realtimeSinceStartup += dt;
			frameCount++;
		}

		internal static void Reset()
		{
			time = deltaTime = timeSinceLevelLoad = realtimeSinceStartup = 0;
			timeScale = 1;
			frameCount = 0;
		}
	}

	public static class Debug
	{
		/// <summary>Every line logged, in order (host side).</summary>
		public static readonly List<string> Lines = new List<string>();
		/// <summary>Every exception a script threw (host side).</summary>
		public static readonly List<Exception> Errors = new List<Exception>();
		/// <summary>Where each line is printed as well; null prints nothing (host side).</summary>
		public static Action<string> Output = Console.WriteLine;

		public static void Log(object message)
		{
			string line = message == null ? "Null" : message.ToString();
			Lines.Add(line);
			if (Output != null) Output(line);
		}

		public static void LogException(Exception e)
		{
			Errors.Add(e);
			Log(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		internal static void Clear() { Lines.Clear(); Errors.Clear(); }
	}

	public static class Application
	{
		/// <summary>Set when a script asked to quit (host side).</summary>
		public static bool QuitRequested;
		/// <summary>Every address a script asked to open (host side).</summary>
		public static readonly List<string> OpenedURLs = new List<string>();

		public static void Quit()
		{
			QuitRequested = true;
			PlayerPrefs.Save();
			Debug.Log("[Application.Quit]");
		}

		public static void OpenURL(string url)
		{
			OpenedURLs.Add(url);
			Debug.Log("[Application.OpenURL] " + url);
		}

		internal static void Reset() { QuitRequested = false; OpenedURLs.Clear(); }
	}

	public enum CursorLockMode { None, Locked }

	public static class Cursor
	{
		public static CursorLockMode lockState;
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class Input
	{
		static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);

		/// <summary>Host side: these keys (names such as "w", "space", "escape", "mouse 0") are held from the next frame on.</summary>
		public static void Hold(params string[] keys) { foreach (string k in keys) held.Add(k); }

		/// <summary>Host side: these keys are let go.</summary>
		public static void Release(params string[] keys) { foreach (string k in keys) held.Remove(k); }

		/// <summary>Host side: an axis such as "Mouse X" reads this value until it is set again.</summary>
		public static void SetAxis(string name, float value) { axes[name] = value; }

		/// <summary>Host side: lets go of every key and axis.</summary>
		public static void Clear() { held.Clear(); before.Clear(); axes.Clear(); }

		internal static void EndFrame() { before = new HashSet<string>(held); }

		public static bool GetKey(string key) { return held.Contains(key); }
		public static bool GetKeyDown(string key) { return held.Contains(key) && !before.Contains(key); }
		public static bool GetKeyUp(string key) { return !held.Contains(key) && before.Contains(key); }
		public static bool GetMouseButtonDown(int b) { return GetKeyDown("mouse " + b); }
		public static bool GetMouseButtonUp(int b) { return GetKeyUp("mouse " + b); }

		static string[] Button(string name)
		{
			switch (name)
			{
				case "Fire1": return new[] { "mouse 0", "left ctrl" };
				case "Fire2": return new[] { "mouse 1", "left alt" };
				case "Jump": return new[] { "space" };
				default: return new[] { name };
			}
		}

		public static bool GetButtonDown(string name) { return Button(name).Any(GetKeyDown); }

		public static float GetAxisRaw(string name)
		{
			float v;
			if (axes.TryGetValue(name, out v)) return v;
			if (name == "Horizontal") return (GetKey("d") || GetKey("right") ? 1 : 0) - (GetKey("a") || GetKey("left") ? 1 : 0);
			if (name == "Vertical") return (GetKey("w") || GetKey("up") ? 1 : 0) - (GetKey("s") || GetKey("down") ? 1 : 0);
			return 0;
		}

		public static float GetAxis(string name) { return GetAxisRaw(name); }
	}
}
