// Stand-in for Spine's SkeletonAnimation (spine-unity): it keeps the animation each track is told; there is no art.
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class Skeleton
    {
        /// <summary>
        /// Puts the slots back to the setup pose; with no art there is nothing to pose.
        /// </summary>
        public void SetSlotsToSetupPose()
        {
        }
    }

    public class AnimationState
    {
        internal readonly Dictionary<int, string> tracks = new Dictionary<int, string>();

        public void ClearTracks()
        {
            tracks.Clear();
        }

        public void SetAnimation(int trackIndex, string animationName, bool loop)
        {
            tracks[trackIndex] = animationName;
        }
    }
}

public class SkeletonAnimation : MonoBehaviour
{
    public Spine.Skeleton skeleton = new Spine.Skeleton();
    public Spine.AnimationState state = new Spine.AnimationState();
    public float timeScale = 1f;

    /// <summary>
    /// The animation on track 0, or null.
    /// </summary>
    public string AnimationName
    {
        get
        {
            string name;
            return state.tracks.TryGetValue(0, out name) ? name : null;
        }
    }

    /// <summary>
    /// Applies the tracks to the skeleton; with no art there is nothing to apply.
    /// </summary>
    public void Update(float deltaTime)
    {
    }
}
