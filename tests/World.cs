using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test gets an empty world of its own, its own saved-settings file and a fixed random sequence.</summary>
public abstract class World : IDisposable
{
	readonly string prefs = Path.GetTempFileName();

	protected World()
	{
		Engine.Reset();
		Debug.Output = null;
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		PlayerPrefs.Reload();
		UnityEngine.Random.InitState(7);
	}

	public void Dispose()
	{
		Assert.Empty(Debug.Errors);
		File.Delete(prefs);
	}

	/// <summary>ROOT with the shared state and sounds, and the SFX channel, awake.</summary>
	protected static GameObject Root(params Type[] more)
	{
		GameObject root = null;
		Engine.Build(() =>
		{
			root = new GameObject("ROOT", typeof(globalvars), typeof(audiomanager));
			foreach (Type t in more) root.AddComponent(t);
			new GameObject("SFX", typeof(AudioSource));
		});
		return root;
	}

	protected static T Find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
	protected static AudioSource Sfx { get { return Find<AudioSource>("SFX"); } }
	protected static void Frames(int n) { for (int i = 0; i < n; i++) Engine.Step(); }
	protected static void Seconds(float s) { Engine.Run(s); }
	protected static bool Logged(string text) { return Debug.Lines.Exists(l => l.Contains(text)); }
	protected static int Played(string clip) { return Sfx.Played.Count(c => c.name == clip); }

	/// <summary>Holds the keys for one frame, then lets go of them for one.</summary>
	protected static void Press(params string[] keys)
	{
		Input.Hold(keys);
		Frames(1);
		Input.Release(keys);
		Frames(1);
	}
}
