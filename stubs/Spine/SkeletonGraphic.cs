// Stand-in for the Spine runtime's SkeletonGraphic (a renderer): plain stand-in that keeps the
// animation set on each track, with no skeleton drawn.
using System.Collections.Generic;
using UnityEngine.UI;

namespace Spine
{
    public class Animation
    {
        public string Name { get; internal set; }
    }

    public class TrackEntry
    {
        public Animation Animation { get; internal set; }
        public bool Loop { get; internal set; }
        public int TrackIndex { get; internal set; }
    }

    public class AnimationState
    {
        readonly Dictionary<int, TrackEntry> tracks = new Dictionary<int, TrackEntry>();
        /// <summary>
        /// Any animation name is accepted and stored as given. The Spine runtime instead looks the
        /// name up in the skeleton data and throws when no such animation exists.
        /// </summary>
        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            return tracks[trackIndex] = new TrackEntry { Animation = new Animation { Name = animationName }, Loop = loop, TrackIndex = trackIndex };
        }
        public void ClearTrack(int trackIndex) { tracks.Remove(trackIndex); }
        public TrackEntry GetCurrent(int trackIndex) { return tracks.TryGetValue(trackIndex, out TrackEntry e) ? e : null; }
    }
}

namespace Spine.Unity
{
    public class SkeletonDataAsset : UnityEngine.Object { }

    public class SkeletonGraphic : MaskableGraphic
    {
        AnimationState state;
        public SkeletonDataAsset skeletonDataAsset;
        public string startingAnimation;
        public bool startingLoop;

        public AnimationState AnimationState { get { if (state == null) Initialize(false); return state; } }

        void Awake() { Initialize(false); }

        // A new state starts the starting animation on track 0.
        public void Initialize(bool overwrite)
        {
            if (state != null && !overwrite) return;
            state = new AnimationState();
            if (!string.IsNullOrEmpty(startingAnimation)) state.SetAnimation(0, startingAnimation, startingLoop);
        }
    }
}
