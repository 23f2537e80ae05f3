// Stand-in for the Unity engine: components that record what they are asked (audio, animation,
// rendering, particles, lights, UI text and images), only what the scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		/// <summary>Every clip played, in order (host side).</summary>
		[NonSerialized] public List<AudioClip> Played = new List<AudioClip>();
		[NonSerialized] bool playing;

		public bool isPlaying { get { return playing; } }
		public void Play() { playing = true; Record(clip); }
		public void Stop() { playing = false; }
		public void PlayOneShot(AudioClip c) { Record(c); }

		void Record(AudioClip c)
		{
			Played.Add(c);
			Debug.Log("[sound] " + (c == null ? "(none)" : c.name) + " on " + name);
		}
	}

	public class Animation : Behaviour
	{
		/// <summary>The clip playing now, and every clip asked for (host side).</summary>
		[NonSerialized] public string Playing;
		[NonSerialized] public List<string> Clips = new List<string>();

		public bool Play(string clip) { Playing = clip; Clips.Add(clip); return true; }
		public void CrossFade(string clip) { Play(clip); }
		public void Stop() { Playing = null; }
	}

	public class Animator : Behaviour
	{
		[NonSerialized] public Dictionary<string, bool> Bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { Bools[name] = value; }
		public bool GetBool(string name) { bool v; return Bools.TryGetValue(name, out v) && v; }
	}

	public class Material : Object
	{
		public Vector2 mainTextureOffset;
		[NonSerialized] public Dictionary<string, Vector2> Offsets = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string name, Vector2 offset) { Offsets[name] = offset; if (name == "_MainTex") mainTextureOffset = offset; }
	}

	public class Renderer : Component
	{
		[NonSerialized] Material own;
		public Material material { get { return own ?? (own = new Material { name = name }); } }
	}

	public class MeshRenderer : Renderer { }

	public class ParticleSystem : Component
	{
		[NonSerialized] public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public class Light : Behaviour { }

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
		public Vector2 anchoredPosition;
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
	}

	public class Image : Graphic
	{
	}
}
