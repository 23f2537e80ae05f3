// Stand-in for the Unity engine: components that record what they are asked (audio, animation,
// rendering, particles, lights, UI text and images), only what the scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		public bool loop, mute, playOnAwake = true;
		/// <summary>Every clip played, in order (host side).</summary>
		[NonSerialized] public List<AudioClip> Played = new List<AudioClip>();
		[NonSerialized] bool playing;

		public bool isPlaying { get { return playing; } }
		public void Play() { playing = true; Record(clip); }
		public void PlayDelayed(float delay) { Play(); }
		public void Stop() { playing = false; }
		public void Pause() { playing = false; }
		public void PlayOneShot(AudioClip c) { Record(c); }
		public void PlayOneShot(AudioClip c, float volumeScale) { Record(c); }

		void Record(AudioClip c)
		{
			Played.Add(c);
			Debug.Log("[sound] " + (c == null ? "(none)" : c.name) + " on " + name);
		}
	}

	public class AnimationState
	{
		public float speed = 1, time, normalizedTime;
		public string name;
	}

	public class Animation : Behaviour
	{
		public bool playAutomatically = true;
		/// <summary>The clip playing now, and every clip asked for (host side).</summary>
		[NonSerialized] public string Playing;
		[NonSerialized] public List<string> Clips = new List<string>();
		[NonSerialized] Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public bool isPlaying { get { return Playing != null; } }
		public bool Play() { return Play("default"); }
		public bool Play(string clip) { Playing = clip; Clips.Add(clip); return true; }
		public void CrossFade(string clip) { Play(clip); }
		public void CrossFade(string clip, float fade) { Play(clip); }
		public bool IsPlaying(string clip) { return Playing == clip; }
		public void Stop() { Playing = null; }

		public AnimationState this[string clip]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(clip, out s)) states[clip] = s = new AnimationState { name = clip };
				return s;
			}
		}
	}

	public class Animator : Behaviour
	{
		[NonSerialized] public Dictionary<string, bool> Bools = new Dictionary<string, bool>();
		public float speed = 1;
		public void SetBool(string name, bool value) { Bools[name] = value; }
		public bool GetBool(string name) { bool v; return Bools.TryGetValue(name, out v) && v; }
		public void Play(string state) { Bools[state] = true; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
		[NonSerialized] public Dictionary<string, Vector2> Offsets = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string name, Vector2 offset) { Offsets[name] = offset; if (name == "_MainTex") mainTextureOffset = offset; }
		public Vector2 GetTextureOffset(string name) { Vector2 v; return Offsets.TryGetValue(name, out v) ? v : Vector2.zero; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		[NonSerialized] Material own;
		public Material material { get { return own ?? (own = new Material { name = name }); } set { own = value; } }
		public Material sharedMaterial { get { return material; } set { material = value; } }
	}

	public class MeshRenderer : Renderer { }

	public class ParticleSystem : Component
	{
		[NonSerialized] public bool isPlaying;
		public bool isStopped { get { return !isPlaying; } }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Light : Behaviour
	{
		public float intensity = 1, range = 10;
		public Color color = Color.white;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public static Camera main { get { GameObject g = GameObject.FindWithTag("MainCamera"); return g == null ? null : g.GetComponent<Camera>(); } }

		/// <summary>A ray from the camera through a screen point (a plain pinhole camera of fieldOfView degrees, vertical).</summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad), w = h * Screen.width / Screen.height;
			Vector3 local = new Vector3((p.x / Screen.width * 2 - 1) * w, (p.y / Screen.height * 2 - 1) * h, 1);
			return new Ray(transform.position, transform.TransformDirection(local));
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition, sizeDelta;
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
		public RectTransform rectTransform { get { return gameObject.GetComponent<RectTransform>() ?? gameObject.AddComponent<RectTransform>(); } }
	}

	public class Text : Graphic
	{
		public string text = "";
		public int fontSize = 14;
	}

	public class Image : Graphic
	{
		public float fillAmount = 1;
	}
}
