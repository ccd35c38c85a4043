// Stand-in for UnityEngine.AnimationClip: a named clip with a length and frame rate, and no
// curves. The host may attach animation events (a method name with an optional argument at a
// time in the clip), which the Animator sends to its GameObject as Unity does.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float frameRate = 60f;
        public float length;
        public bool isLooping;
        internal readonly List<(float time, string function, object argument)> m_Events = new List<(float, string, object)>();

        internal AnimationClip() { }
        internal AnimationClip(string name, float length, bool isLooping = false, float frameRate = 60f)
        {
            this.name = name; this.length = length; this.isLooping = isLooping; this.frameRate = frameRate;
        }

        /// <summary>Host hook: at <paramref name="time"/> seconds the Animator calls SendMessage(function, argument).</summary>
        internal AnimationClip AddEvent(float time, string function, object argument = null)
        {
            m_Events.Add((time, function, argument));
            return this;
        }
    }

    public class RuntimeAnimatorController : Object
    {
        internal AnimationClip[] m_Clips = new AnimationClip[0];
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

        internal AnimationClip Find(string state)
        {
            foreach (var c in m_Clips) if (c != null && c.name == state) return c;
            return null;
        }
    }
}
