// Stand-in for Unity's legacy animation: Animation, AnimationClip, AnimationState.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// There are no curves here: a clip is a name and a length, which the host gives.
    /// </summary>
    public class AnimationClip : Object
    {
        public float length { get; set; }
    }

    /// <summary>
    /// A clip's play state. Its time runs on frame time (Time.time) while it plays.
    /// </summary>
    [Serializable]
    public class AnimationState
    {
        internal string stateName;
        internal AnimationClip clip;
        internal bool playing;
        float baseTime;
        float startedAt;

        public float time
        {
            get { return playing ? baseTime + (Time.time - startedAt) : baseTime; }
            set
            {
                baseTime = value;
                startedAt = Time.time;
            }
        }

        internal void Start()
        {
            if (!playing)
            {
                startedAt = Time.time;
                playing = true;
            }
        }

        /// <summary>
        /// Stops and rewinds, as Unity does when a clip ends or is stopped.
        /// </summary>
        internal void Rewind()
        {
            playing = false;
            baseTime = 0f;
        }

        /// <summary>
        /// A clip that is not looped ends once its length has passed.
        /// </summary>
        internal bool Playing
        {
            get
            {
                if (playing && time >= clip.length)
                {
                    Rewind();
                }
                return playing;
            }
        }
    }

    public class Animation : Behaviour
    {
        readonly List<AnimationState> states = new List<AnimationState>();

        public void AddClip(AnimationClip clip, string newName)
        {
            AnimationState state = Find(newName);
            if (state == null)
            {
                state = new AnimationState { stateName = newName };
                states.Add(state);
            }
            state.clip = clip;
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState state = Find(name);
            return state == null ? null : state.clip;
        }

        public AnimationState this[string name]
        {
            get { return Find(name); }
        }

        /// <summary>
        /// Stops the other clips; a clip already playing goes on without rewinding, and a stopped
        /// one starts from its time.
        /// </summary>
        public bool Play(string animation)
        {
            AnimationState state = Find(animation);
            if (state == null)
            {
                Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            foreach (AnimationState other in states)
            {
                if (other != state)
                {
                    other.Rewind();
                }
            }
            state.Start();
            return true;
        }

        public void Stop()
        {
            foreach (AnimationState state in states)
            {
                state.Rewind();
            }
        }

        public bool isPlaying
        {
            get
            {
                bool any = false;
                foreach (AnimationState state in states)
                {
                    any |= state.Playing;
                }
                return any;
            }
        }

        AnimationState Find(string name)
        {
            foreach (AnimationState state in states)
            {
                if (state.stateName == name)
                {
                    return state;
                }
            }
            return null;
        }
    }
}
