// Stand-in for UnityEngine.AnimationClip: a named clip with a length and frame rate, and no
// curves or events (the host sends a clip's events as typed input).
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float frameRate = 60f;
        public float length;
        public bool isLooping;

        internal AnimationClip() { }
        internal AnimationClip(string name, float length, bool isLooping = false, float frameRate = 60f)
        {
            this.name = name; this.length = length; this.isLooping = isLooping; this.frameRate = frameRate;
        }
    }

    public class RuntimeAnimatorController : Object
    {
        internal AnimationClip[] m_Clips = new AnimationClip[0];
        /// <summary>Each state's exit transition: the state that plays when its clip ends.</summary>
        internal readonly Dictionary<string, string> m_Next = new Dictionary<string, string>();
        /// <summary>Every clip of the controller; the first one is the default state.</summary>
        public AnimationClip[] animationClips => (AnimationClip[])m_Clips.Clone();

        internal RuntimeAnimatorController() { }
        internal RuntimeAnimatorController(string name, params AnimationClip[] clips) { this.name = name; m_Clips = clips; }

        /// <summary>Host factory: one non-looping clip per (name, length in seconds), at 60 frames a second.</summary>
        internal static RuntimeAnimatorController Create(string name, params (string clip, float length)[] clips)
        {
            var list = new AnimationClip[clips.Length];
            for (int i = 0; i < clips.Length; i++) list[i] = new AnimationClip(clips[i].clip, clips[i].length);
            return new RuntimeAnimatorController(name, list);
        }

        /// <summary>Host factory: each named state's exit transition leads to the one named after it.</summary>
        internal void Chain(params string[] states)
        {
            for (int i = 0; i + 1 < states.Length; i++) m_Next[states[i]] = states[i + 1];
        }

        internal AnimationClip Find(string state)
        {
            foreach (var c in m_Clips) if (c != null && c.name == state) return c;
            return null;
        }
    }
}
