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

	/// <summary>A node of the graph: its number of inputs (a track mixer has one per clip) and its behaviour.</summary>
	public struct Playable
	{
		internal class Node { public int inputs; public PlayableBehaviour behaviour; }
		internal Node node;

		public static Playable Create(PlayableGraph graph, int inputCount = 0) { return new Playable { node = new Node { inputs = inputCount } }; }
		public int GetInputCount() { return node == null ? 0 : node.inputs; }
		public void SetInputCount(int count) { node.inputs = count; }
		public Type GetPlayableType() { return node == null || node.behaviour == null ? null : node.behaviour.GetType(); }
	}

	public class PlayableBehaviour { }

	/// <summary>A playable whose behaviour is a script of type T.</summary>
	public struct ScriptPlayable<T> where T : PlayableBehaviour, new()
	{
		Playable playable;

		public static ScriptPlayable<T> Create(PlayableGraph graph, int inputCount = 0)
		{
			Playable p = Playable.Create(graph, inputCount);
			p.node.behaviour = new T();
			return new ScriptPlayable<T> { playable = p };
		}

		public void SetInputCount(int count) { playable.SetInputCount(count); }
		public static implicit operator Playable(ScriptPlayable<T> p) { return p.playable; }
	}

	public class PlayableAsset : ScriptableObject { }
}

namespace UnityEngine
{
	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new() { return new T(); }
	}

	/// <summary>A reference to a scene object by name, answered by the graph's resolver, else its default value.</summary>
	public struct ExposedReference<T> where T : Object
	{
		public string exposedName;
		public Object defaultValue;

		public T Resolve(Playables.IExposedPropertyTable resolver)
		{
			bool valid = false;
			Object found = resolver == null ? null : resolver.GetReferenceValue(exposedName, out valid);
			return (valid ? found : defaultValue) as T;
		}
	}
}

namespace UnityEngine.Timeline
{
	[AttributeUsage(AttributeTargets.Class)] public class TrackClipTypeAttribute : Attribute { public TrackClipTypeAttribute(Type t) { } }
	[AttributeUsage(AttributeTargets.Class)] public class TrackMediaTypeAttribute : Attribute { public TrackMediaTypeAttribute(TimelineAsset.MediaType t) { } }
	[AttributeUsage(AttributeTargets.Class)] public class TrackBindingTypeAttribute : Attribute { public TrackBindingTypeAttribute(Type t) { } }
	[AttributeUsage(AttributeTargets.Class)] public class TrackColorAttribute : Attribute { public TrackColorAttribute(float r, float g, float b) { } }

	public class TimelineAsset : Playables.PlayableAsset
	{
		public enum MediaType { Script }
	}

	public class TimelineClip
	{
		public Object asset;
		public string displayName;
	}

	public abstract class TrackAsset : Playables.PlayableAsset
	{
		/// <summary>The track's clips (the host adds them).</summary>
		public readonly List<TimelineClip> clips = new List<TimelineClip>();
		public IEnumerable<TimelineClip> GetClips() { return clips; }
		public virtual Playables.Playable CreateTrackMixer(Playables.PlayableGraph graph, GameObject go, int inputCount) { return Playables.Playable.Create(graph, inputCount); }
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
