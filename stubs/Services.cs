// Stand-ins for services the engine would provide: the advert service, and the Timeline, Playables and
// Cinemachine members that CinemachineTrack uses. Plain, but each does its part; nothing is paid or rewarded.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		/// <summary>Host side: whether the service has an advert ready, and how many were shown.</summary>
		public static bool Ready;
		public static int Shown;

		public static bool IsReady() { return Ready; }

		public static void Show()
		{
			if (!Ready) return;
			Shown++;
			Debug.Log("[advert shown]");
		}
	}
}

namespace UnityEngine.Playables
{
	public interface IExposedPropertyTable
	{
		Object GetReferenceValue(string id, out bool valid);
	}

	/// <summary>A graph of playables; its resolver answers exposed references by name.</summary>
	public struct PlayableGraph
	{
		IExposedPropertyTable resolver;
		public static PlayableGraph Create(IExposedPropertyTable resolver) { return new PlayableGraph { resolver = resolver }; }
		public IExposedPropertyTable GetResolver() { return resolver; }
	}

	public struct Playable
	{
		internal object handle;
		public int GetInputCount() { return ((IPlayable)handle).InputCount; }
	}

	interface IPlayable { int InputCount { get; set; } }

	public class PlayableBehaviour { }

	public struct ScriptPlayable<T> where T : PlayableBehaviour, new()
	{
		class Node : IPlayable { public int InputCount { get; set; } public T behaviour = new T(); }
		Node node;

		public static ScriptPlayable<T> Create(PlayableGraph graph, int inputCount)
		{
			return new ScriptPlayable<T> { node = new Node { InputCount = inputCount } };
		}

		public void SetInputCount(int count) { node.InputCount = count; }
		public int GetInputCount() { return node.InputCount; }
		public T GetBehaviour() { return node.behaviour; }
		public static implicit operator Playable(ScriptPlayable<T> p) { return new Playable { handle = p.node }; }
	}

	public class PlayableAsset : ScriptableObject { }
}

namespace UnityEngine
{
	public class ScriptableObject : Object { }

	/// <summary>A reference to a scene object by name, answered by the graph's resolver.</summary>
	public struct ExposedReference<T> where T : Object
	{
		public string exposedName;

		public T Resolve(Playables.IExposedPropertyTable resolver)
		{
			bool valid;
			return resolver == null ? null : resolver.GetReferenceValue(exposedName, out valid) as T;
		}
	}
}

namespace UnityEngine.Timeline
{
	public enum TrackBindingFlags { None, All }

	[AttributeUsage(AttributeTargets.Class)] public class TrackClipTypeAttribute : Attribute { public TrackClipTypeAttribute(Type t) { } }
	[AttributeUsage(AttributeTargets.Class)] public class TrackMediaTypeAttribute : Attribute { public TrackMediaTypeAttribute(TimelineAsset.MediaType t) { } }
	[AttributeUsage(AttributeTargets.Class)] public class TrackBindingTypeAttribute : Attribute { public TrackBindingTypeAttribute(Type t) { } }
	[AttributeUsage(AttributeTargets.Class)] public class TrackColorAttribute : Attribute { public TrackColorAttribute(float r, float g, float b) { } }

	public class TimelineAsset : Playables.PlayableAsset
	{
		public enum MediaType { Animation, Audio, Texture, Video, Script, Hybrid, Group }
	}

	public class TimelineClip
	{
		public object asset;
		public string displayName;
	}

	public abstract class TrackAsset : Playables.PlayableAsset
	{
		/// <summary>The track's clips (the host adds them).</summary>
		public readonly List<TimelineClip> clips = new List<TimelineClip>();
		public IEnumerable<TimelineClip> GetClips() { return clips; }
		public virtual Playables.Playable CreateTrackMixer(Playables.PlayableGraph graph, GameObject go, int inputCount) { return new Playables.Playable(); }
	}
}

namespace Cinemachine
{
	/// <summary>The virtual camera a shot points at.</summary>
	public class CinemachineVirtualCameraBase : UnityEngine.MonoBehaviour
	{
		public string Name { get { return name; } }
	}

	public class CinemachineBrain : UnityEngine.MonoBehaviour { }
}

namespace Cinemachine.Timeline
{
	public class CinemachineShot : UnityEngine.Playables.PlayableAsset
	{
		public UnityEngine.ExposedReference<CinemachineVirtualCameraBase> VirtualCamera;
	}

	public class CinemachineMixer : UnityEngine.Playables.PlayableBehaviour { }
}
