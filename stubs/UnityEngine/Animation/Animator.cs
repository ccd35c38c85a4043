// Stand-in for UnityEngine.Animator: plays the states of a RuntimeAnimatorController, one state
// per clip, named as the clip; no blending, no curves. A state with an exit transition (exit time 1,
// no duration) moves on to its next state when its clip ends. As in Unity, Play takes effect at the next
// animator update (EngineTick, after the coroutines), normalizedTime keeps growing past 1 (1.5 is
// half way through the second loop), re-enabling or re-activating the object returns it to the
// default state (the first clip). Clips carry no events: the host sends them as typed input.
using System;

namespace UnityEngine
{
    public enum AnimatorUpdateMode { Normal = 0, UnscaledTime = 2 }

    public struct AnimatorClipInfo
    {
        internal AnimationClip m_Clip;
        public AnimationClip clip => m_Clip;
    }

    public struct AnimatorStateInfo
    {
        internal float m_NormalizedTime;
        public float normalizedTime => m_NormalizedTime;
    }

    public class Animator : Behaviour
    {
        RuntimeAnimatorController m_Controller;
        public float speed = 1f;
        public AnimatorUpdateMode updateMode = AnimatorUpdateMode.Normal;

        [NonSerialized] AnimationClip m_State;       // null: the default state
        [NonSerialized] float m_Time;                // normalized
        [NonSerialized] bool m_HasPending;
        [NonSerialized] string m_PendingName;
        [NonSerialized] float? m_PendingTime;        // null: Play(name), which leaves a playing state alone
        [NonSerialized] int m_PendingTick;
        [NonSerialized] int m_LastTick;
        static int s_Ticks;

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get => m_Controller;
            set { m_Controller = value; m_State = null; m_Time = 0; m_HasPending = false; }
        }

        AnimationClip Current => m_State ?? (m_Controller != null && m_Controller.m_Clips.Length > 0 ? m_Controller.m_Clips[0] : null);

        public void Play(string stateName) => Request(stateName, null);
        public void Play(string stateName, int layer, float normalizedTime) =>
            Request(stateName, float.IsNegativeInfinity(normalizedTime) ? (float?)null : normalizedTime);

        void Request(string stateName, float? normalizedTime)
        {
            if (!isActiveAndEnabled) { Debug.LogWarning("Animator is not playing an AnimatorController"); return; }
            if (m_Controller == null || m_Controller.Find(stateName) == null)
            {
                Debug.LogWarning("Animator.GotoState: State could not be found");
                return;
            }
            m_HasPending = true; m_PendingName = stateName; m_PendingTime = normalizedTime; m_PendingTick = s_Ticks;
        }

        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            var clip = Current;
            return clip == null ? new AnimatorClipInfo[0] : new[] { new AnimatorClipInfo { m_Clip = clip } };
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) =>
            new AnimatorStateInfo { m_NormalizedTime = m_Time };

        /// <summary>Always false: the stand-in switches states at once, without blends.</summary>
        public bool IsInTransition(int layerIndex) => false;

        /// <summary>Called by the engine once a frame, after the coroutines and before LateUpdate.</summary>
        internal static void EngineTick(float deltaTime, float unscaledDeltaTime)
        {
            int tick = ++s_Ticks;
            foreach (var a in Object.FindObjectsOfType<Animator>())
            {
                if (!a.isActiveAndEnabled) continue;
                if (a.m_LastTick != 0 && a.m_LastTick < tick - 1)
                {   // Disabled or inactive since the last update: back to the default state, and a
                    // Play made before that is forgotten.
                    a.m_State = null; a.m_Time = 0;
                    if (a.m_PendingTick < tick - 1) a.m_HasPending = false;
                }
                a.m_LastTick = tick;
                a.Advance(a.updateMode == AnimatorUpdateMode.UnscaledTime ? unscaledDeltaTime : deltaTime);
            }
        }

        void Advance(float dt)
        {
            if (m_HasPending)
            {
                m_HasPending = false;
                var next = m_Controller?.Find(m_PendingName);
                if (next != null && (m_PendingTime.HasValue || next != Current))
                {
                    m_State = next;
                    m_Time = m_PendingTime ?? 0f;
                }
            }
            var clip = Current;
            if (clip == null) return;
            float length = clip.length > 0 ? clip.length : 1f / clip.frameRate;
            m_Time += dt * speed / length;
            if (m_Time >= 1 && m_Controller.m_Next.TryGetValue(clip.name, out var exitTo))
            {
                m_State = m_Controller.Find(exitTo);
                m_Time = 0;
            }
        }
    }
}
