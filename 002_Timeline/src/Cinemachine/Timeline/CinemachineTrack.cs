using System;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.Timeline;

namespace Cinemachine.Timeline
{
    /// <summary>
    /// TrackAsset type that is used to animate Cinemachine Virtual Cameras in Timeline.
    /// </summary>
    [Serializable]
    [TrackClipType(typeof(CinemachineShot))]
    [TrackMediaType(TimelineAsset.MediaType.Script)]
    [TrackBindingType(typeof(CinemachineBrain))]
    [TrackColor(0.53f, 0.0f, 0.08f)]
    public class CinemachineTrack : TrackAsset
    {
        /// <summary>
        /// Creates the track mixer, which blends the clips in the virtual cameras track.  Also sets the
        /// display name for the clips that have a valid virtual camera attached.
        /// </summary>
        /// <param name="graph">The graph that owns the Playables.</param>
        /// <param name="go">The GameObject bound to the timeline that the mixer will be attached to.</param>
        /// <param name="inputCount">The number of inputs (clips) on the track.</param>
        public override Playable CreateTrackMixer(PlayableGraph graph, GameObject go, int inputCount)
        {
            // Each clip is labelled with its bound camera's name so the timeline shows which shot
            // it drives. Clips whose camera does not resolve get the generic label.
            foreach (var clip in GetClips())
            {
                // Every clip on this track is assumed to hold a CinemachineShot, because the track
                // attribute limits clips to that type.
                var shot = (CinemachineShot)clip.asset;
                var cam = shot.VirtualCamera.Resolve(graph.GetResolver());
                clip.displayName = cam == null ? "CinemachineShot" : cam.Name;
            }

            // The mixer starts with no inputs. Its count is then set to match the clips so that
            // each clip connects to one input.
            var scriptPlayable = ScriptPlayable<CinemachineMixer>.Create(graph, 0);
            scriptPlayable.SetInputCount(inputCount);
            return scriptPlayable;
        }
    }
}
