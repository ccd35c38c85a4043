// Stand-ins for UnityEngine.Events: UnityAction and UnityEvent. Listeners added in code are
// runtime state (a copy made by Instantiate starts without them, and RemoveAllListeners clears
// them); the host may add "persistent" listeners, which stand for calls wired in the inspector:
// they survive RemoveAllListeners and run first, as in Unity. A copy keeps them unchanged (Unity
// would retarget a call into the copied hierarchy; the stand-in does not).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public abstract class UnityEventBase
    {
        internal List<Delegate> m_PersistentCalls = new List<Delegate>();
        [NonSerialized] internal List<Delegate> m_Calls;

        public void RemoveAllListeners() => m_Calls?.Clear();

        internal void AddPersistent(Delegate call) => m_PersistentCalls.Add(call);
        internal void Add(Delegate call) => (m_Calls ??= new List<Delegate>()).Add(call);
        internal void Remove(Delegate call) => m_Calls?.RemoveAll(d => d.Equals(call));

        /// <summary>The listeners as they are when Invoke starts: persistent ones, then runtime ones.</summary>
        internal List<Delegate> Snapshot()
        {
            var all = new List<Delegate>(m_PersistentCalls);
            if (m_Calls != null) all.AddRange(m_Calls);
            return all;
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => Add(call);
        public void RemoveListener(UnityAction call) => Remove(call);
        /// <summary>Host hook: a listener wired "in the inspector".</summary>
        internal void AddPersistentListener(UnityAction call) => AddPersistent(call);

        public void Invoke()
        {
            // As in Unity, a listener that throws is logged and the others still run.
            foreach (var d in Snapshot())
                try { ((UnityAction)d)(); } catch (System.Exception e) { Debug.LogException(e); }
        }
    }
}
