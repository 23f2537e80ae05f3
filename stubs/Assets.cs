// Stand-in for the Unity engine: PlayerPrefs (kept in a file), Resources (read from the project's
// Resources folder) and the SceneManager (scenes built by builders that the host registers).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		/// <summary>The file they are kept in: the setting PLAYERPREFS_FILE, else playerprefs.txt in the working folder.</summary>
		public static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(FilePath))
						foreach (string line in File.ReadAllLines(FilePath))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
						}
				}
				return values;
			}
		}

		/// <summary>Host side: forgets what is in memory, so the next read comes from the file again.</summary>
		public static void Reload() { values = null; }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int d) { string v; int i; return Values.TryGetValue(key, out v) && int.TryParse(v, out i) ? i : d; }
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float d) { string v; float f; return Values.TryGetValue(key, out v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out f) ? f : d; }
		public static void SetInt(string key, int v) { Values[key] = v.ToString(CultureInfo.InvariantCulture); }
		public static void SetFloat(string key, float v) { Values[key] = v.ToString("R", CultureInfo.InvariantCulture); }
		public static void DeleteKey(string key) { Values.Remove(key); }
		public static void DeleteAll() { Values.Clear(); }
		/// <summary>
		/// This stub writes to disk only when Save is called, while Unity also writes the values by
		/// itself when the application quits.
		/// </summary>
		public static void Save() { File.WriteAllLines(FilePath, Values.Select(p => p.Key + "\t" + p.Value)); }
	}

	/// <summary>
	/// In this stub a clip carries only a name and no sound data, unlike Unity's AudioClip, which
	/// holds samples and a length.
	/// </summary>
	public class AudioClip : Object { }

	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		/// <summary>The Resources folder: the setting UNITY_RESOURCES, else the nearest Resources folder above the program.</summary>
		public static string Folder
		{
			get
			{
				string set = Environment.GetEnvironmentVariable("UNITY_RESOURCES");
				if (set != null) return set;
				foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
					for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
						if (Directory.Exists(Path.Combine(d.FullName, "Resources"))) return Path.Combine(d.FullName, "Resources");
				return "Resources";
			}
		}

		/// <summary>A prefab (PATH.prefab, JSON) as a template, or an audio placeholder (PATH.wav) as a clip named by the path; else null.</summary>
		public static Object Load(string path)
		{
			Object o;
			if (loaded.TryGetValue(path, out o) && o) return o;
			// Only a .prefab or a .wav file is looked for here, and a .wav gives an empty clip
			// named by its path. Unity also loads clips from other imported audio formats, and
			// assets of any type.
			string file = Path.Combine(Folder, path);
			if (File.Exists(file + ".prefab"))
			{
				GameObject template = null;
				Engine.Build(() =>
				{
					using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file + ".prefab")))
						template = Make(doc.RootElement, null);
				});
				o = template;
			}
			else if (File.Exists(file + ".wav"))
				o = new AudioClip { name = path };
			else
				return null;
			return loaded[path] = o;
		}

		static GameObject Make(JsonElement e, Transform parent)
		{
			GameObject g = new GameObject(e.GetProperty("name").GetString());
			g.asset = true;
			JsonElement v;
			if (e.TryGetProperty("tag", out v)) g.tag = v.GetString();
			g.transform.SetParent(parent, false);
			if (e.TryGetProperty("components", out v))
				foreach (JsonElement c in v.EnumerateArray())
				{
					Component made = g.AddComponent(FindType(c.GetProperty("type").GetString()));
					foreach (JsonProperty p in c.EnumerateObject().Where(p => p.Name != "type")) Set(made, p.Name, p.Value);
				}
			if (e.TryGetProperty("children", out v))
				foreach (JsonElement c in v.EnumerateArray()) Make(c, g.transform);
			return g;
		}

		static Type FindType(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				foreach (string ns in new[] { "", "UnityEngine.", "UnityEngine.UI." })
				{
					Type t = a.GetType(ns + name);
					if (t != null && typeof(Component).IsAssignableFrom(t)) return t;
				}
			throw new TypeLoadException("No component type " + name);
		}

		static void Set(object target, string name, JsonElement value)
		{
			FieldInfo f = target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			f.SetValue(target, f.FieldType == typeof(string) ? value.GetString()
				: f.FieldType == typeof(bool) ? value.GetBoolean()
				: f.FieldType == typeof(Color) ? new Color(value[0].GetSingle(), value[1].GetSingle(), value[2].GetSingle(), value[3].GetSingle())
				: Convert.ChangeType(value.GetDouble(), f.FieldType, CultureInfo.InvariantCulture));
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
		public string name;
	}

	public static class SceneManager
	{
		static readonly List<KeyValuePair<Scene, Action>> scenes = new List<KeyValuePair<Scene, Action>>();
		static Scene active = new Scene { buildIndex = -1, name = "" };
		static Scene? next;

		/// <summary>Host side: the builder that makes the scene of this index and name when it loads.</summary>
		public static void Register(int buildIndex, string name, Action build)
		{
			scenes.Add(new KeyValuePair<Scene, Action>(new Scene { buildIndex = buildIndex, name = name }, build));
		}

		public static Scene GetActiveScene() { return active; }

		public static void LoadScene(int buildIndex) { Request(scenes.Select(s => s.Key).Where(s => s.buildIndex == buildIndex), buildIndex.ToString()); }
		public static void LoadScene(string name) { Request(scenes.Select(s => s.Key).Where(s => s.name == name), name); }

		static void Request(IEnumerable<Scene> found, string what)
		{
			if (!found.Any()) Debug.Log("Scene '" + what + "' couldn't be loaded because it has not been added to the build settings");
			else next = found.First();
		}

		internal static void LoadPending()
		{
			if (next == null) return;
			Scene s = next.Value;
			next = null;
			Engine.ClearScene();
			active = s;
			Time.timeSinceLevelLoad = 0;
			Engine.Build(scenes.First(p => p.Key.buildIndex == s.buildIndex).Value);
		}

		internal static void Reset() { scenes.Clear(); next = null; active = new Scene { buildIndex = -1, name = "" }; }
	}
}
