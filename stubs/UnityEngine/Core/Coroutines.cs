// Stand-in for Unity's coroutines: StartCoroutine runs to the first yield at once; the engine
// resumes each one after Update, on the next frame for `yield return null`, after game time for
// WaitForSeconds, after real time for WaitForSecondsRealtime, and when a nested coroutine or an
// AsyncOperation is done. A coroutine stops when its GameObject is deactivated or destroyed.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public class CustomYieldInstruction : IEnumerator
    {
        public virtual bool keepWaiting => false;
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public void Reset() { }
    }

    /// <summary>
    /// keepWaiting stays at the base value of false in this stub, so it only waits when a coroutine
    /// yields it directly, through its own case in Coroutines.Step. Unity's version keeps waiting
    /// until the real time has passed, so it also works when its MoveNext is polled by hand.
    /// </summary>
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSecondsRealtime(float time) { m_Seconds = time; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour Owner;
        internal IEnumerator Routine;
        internal string MethodName;
        internal readonly Stack<IEnumerator> Stack = new Stack<IEnumerator>();
        internal bool Done;
        internal int LastStepFrame;
        internal Func<bool> Waiting;   // true while the coroutine must keep waiting
    }

    static class Coroutines
    {
        static readonly List<Coroutine> s_Running = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (owner.gameObject == null || !owner.gameObject.activeInHierarchy || owner.m_Destroyed)
            {
                Debug.LogError($"Coroutine couldn't be started because the the game object '{owner.name}' is inactive!");
                return null;
            }
            var c = new Coroutine { Owner = owner, Routine = routine, MethodName = methodName };
            c.Stack.Push(routine);
            s_Running.Add(c);
            Step(c);
            return c;
        }

        internal static void Stop(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (var c in s_Running) if (c.Owner == (object)owner && which(c)) c.Done = true;
        }

        internal static void StopOn(GameObject go)
        {
            foreach (var c in s_Running) if ((object)c.Owner.m_GameObject == go) c.Done = true;
        }

        internal static void Clear() => s_Running.Clear();

        /// <summary>Resumes every coroutine whose wait is over; called once a frame after Update.</summary>
        internal static void Tick()
        {
            foreach (var c in s_Running.ToArray())
            {
                if (c.Done) continue;
                if (Object.IsNull(c.Owner) || !c.Owner.gameObject.activeInHierarchy) { c.Done = true; continue; }
                if (c.LastStepFrame == Time.frameCount) continue;
                if (c.Waiting != null && c.Waiting()) continue;
                Step(c);
            }
            s_Running.RemoveAll(c => c.Done);
        }

        static void Step(Coroutine c)
        {
            c.LastStepFrame = Time.frameCount;
            c.Waiting = null;
            while (c.Stack.Count > 0)
            {
                IEnumerator top = c.Stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); c.Done = true; return; }
                if (c.Done) return;
                if (!more) { c.Stack.Pop(); if (c.Stack.Count == 0) break; continue; }
                object y = top.Current;
                switch (y)
                {
                    case null: c.Waiting = null; return;
                    case WaitForSeconds w:
                        { float until = Time.time + w.m_Seconds; c.Waiting = () => Time.time < until; return; }
                    case WaitForSecondsRealtime r:
                        { float until = Time.unscaledTime + r.m_Seconds; c.Waiting = () => Time.unscaledTime < until; return; }
                    case Coroutine other:
                        c.Waiting = () => !other.Done; return;
                    case AsyncOperation op:
                        c.Waiting = () => !op.isDone; return;
                    case IEnumerator nested:
                        c.Stack.Push(nested); continue;
                    default: return;
                }
            }
            c.Done = true;
        }
    }
}
