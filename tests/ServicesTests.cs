/*
 * Tests an advert component and a Cinemachine track inside the World harness. The class also acts
 * as the IExposedPropertyTable that the track's playable graph uses to resolve exposed camera
 * names, answering them from the bound dictionary.
 */
using System.Collections.Generic;
using Cinemachine;
using Cinemachine.Timeline;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Playables;
using UnityEngine.Timeline;
using Xunit;

public class ServicesTests : World, IExposedPropertyTable
{
	/// <summary>
	/// Holds the exposed names this table can resolve; a name not added here comes back null with
	/// valid set to false.
	/// </summary>
	readonly Dictionary<string, Object> bound = new Dictionary<string, Object>();

	/// <summary>The timeline's host: answers the exposed names it has bound.</summary>
	public Object GetReferenceValue(string id, out bool valid) { Object o; valid = bound.TryGetValue(id, out o); return o; }

	[Fact]
	public void AdvertShowsOnceWhenTheServiceIsReady()
	{
		// Advertisement.Ready and Shown are static, so both are set before the build and Ready is
		// cleared at the end so that later tests start from the same state.
		Advertisement.Ready = false;
		Advertisement.Shown = 0;
		Engine.Build(() => new GameObject("ADS", typeof(UNITYadverts)));
		Frames(5);
		Assert.Equal(0, Advertisement.Shown);
		Advertisement.Ready = true;
		Frames(10);
		Assert.Equal(1, Advertisement.Shown);
		Assert.True(Logged("[advert shown]"));
		Advertisement.Ready = false;
	}

	[Fact]
	public void TrackLabelsClipsByCameraAndMixesOneInputPerClip()
	{
		CinemachineVirtualCameraBase cam = null;
		Engine.Build(() => cam = new GameObject("CMdoorcam").AddComponent<CinemachineVirtualCameraBase>());
		bound["shotA"] = cam;
		CinemachineTrack track = ScriptableObject.CreateInstance<CinemachineTrack>();
		// The name "lost" is never bound, so its clip has no camera and is expected to fall back
		// to the asset's type name as its display name.
		foreach (string id in new[] { "shotA", "lost" })
		{
			CinemachineShot shot = ScriptableObject.CreateInstance<CinemachineShot>();
			shot.VirtualCamera.exposedName = id;
			track.clips.Add(new TimelineClip { asset = shot });
		}
		Playable mixer = track.CreateTrackMixer(PlayableGraph.Create(this), new GameObject("BRAIN", typeof(CinemachineBrain)), track.clips.Count);
		Assert.Equal(new[] { "CMdoorcam", "CinemachineShot" }, track.clips.ConvertAll(c => c.displayName));
		Assert.Equal(2, mixer.GetInputCount());
		Assert.Equal(typeof(CinemachineMixer), mixer.GetPlayableType());
	}
}
