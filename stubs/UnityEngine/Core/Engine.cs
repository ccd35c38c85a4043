// The stand-in engine's own loop (not a Unity API): it keeps the live objects, calls the
// messages in Unity's order, steps time, physics, coroutines and animation once a frame, destroys
// what was destroyed at the end of the frame, and builds the scenes that the host registers.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace UnityEngine
{
    internal static class Engine
    {
        internal const string DontDestroyScene = "DontDestroyOnLoad";
        internal static int s_AssetDepth;
        static List<GameObject> s_Loading;              // objects made while a scene is built
        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<(Object obj, float at)> s_Delayed = new List<(Object, float)>();
        static readonly List<Object> s_EndOfFrame = new List<Object>();
        static readonly Dictionary<string, Action> s_Scenes = new Dictionary<string, Action>();
        static readonly Dictionary<string, List<Func<Object>>> s_Assets = new Dictionary<string, List<Func<Object>>>();
        static readonly Dictionary<Func<Object>, Object> s_Loaded = new Dictionary<Func<Object>, Object>();
        static (string name, AsyncOperation op)? s_PendingScene;
        internal static string ActiveSceneName = "";
        internal static float FrameStep = 1f / 60f;
        internal static int ErrorCount;
        internal static Action<string> LogSink = Console.WriteLine;

        /// <summary>
        /// The main thread's task queue, as Unity's player loop has one: the game's async methods
        /// resume on the main thread at the start of a frame, not on a pool thread.
        /// </summary>
        sealed class MainThreadContext : SynchronizationContext
        {
            readonly ConcurrentQueue<(SendOrPostCallback, object)> m_Queue = new ConcurrentQueue<(SendOrPostCallback, object)>();
            int m_Running;
            internal bool Pending => Volatile.Read(ref m_Running) > 0 || !m_Queue.IsEmpty;
            public override void Post(SendOrPostCallback d, object state) => m_Queue.Enqueue((d, state));
            /// <summary>
            /// Send runs the callback at once on whatever thread calls it. Unity's context instead
            /// hands a Send from another thread to the main thread and blocks until that call has
            /// run.
            /// </summary>
            public override void Send(SendOrPostCallback d, object state) => d(state);
            public override void OperationStarted() => Interlocked.Increment(ref m_Running);
            public override void OperationCompleted() => Interlocked.Decrement(ref m_Running);
            public override SynchronizationContext CreateCopy() => this;
            internal void Drain()
            {
                while (m_Queue.TryDequeue(out var w))
                    try { w.Item1(w.Item2); } catch (Exception e) { Debug.LogException(e); }
            }
        }
        static MainThreadContext s_Context = new MainThreadContext();
        /// <summary>True while an async method of the game is waiting to resume.</summary>
        internal static bool HasPendingWork => s_Context.Pending;

        // ---- host API -----------------------------------------------------------------------
        /// <summary>Registers the builder that makes a scene's objects when it is loaded.</summary>
        internal static void RegisterScene(string name, Action build) => s_Scenes[name] = build;
        /// <summary>Registers an asset that Resources.Load finds under a name and its type; built on first use.</summary>
        internal static void RegisterAsset(string name, Func<Object> make)
        {
            if (!s_Assets.TryGetValue(name, out var list)) s_Assets[name] = list = new List<Func<Object>>();
            list.Add(make);
        }
        /// <summary>Builds a prefab asset: objects made inside are assets that run no messages.</summary>
        internal static T BuildAsset<T>(Func<T> build) where T : Object
        {
            s_AssetDepth++;
            try { return build(); } finally { s_AssetDepth--; }
        }
        internal static Object LoadAsset(string name, Type type)
        {
            if (!s_Assets.TryGetValue(name, out var list)) return null;
            foreach (var make in list)
            {
                if (!s_Loaded.TryGetValue(make, out var o)) s_Loaded[make] = o = BuildAsset(make);
                if (type.IsInstanceOfType(o)) return o;
            }
            return null;
        }

        /// <summary>Forgets every object, scene and asset, so a test can start from nothing.</summary>
        internal static void Reset()
        {
            foreach (var go in s_Objects)
            {
                foreach (var c in go.m_Components) c.m_Destroyed = true;
                go.m_Destroyed = true;
            }
            s_Context = new MainThreadContext();
            SynchronizationContext.SetSynchronizationContext(s_Context);
            s_Objects.Clear(); s_Delayed.Clear(); s_EndOfFrame.Clear(); s_Scenes.Clear(); s_Assets.Clear(); s_Loaded.Clear();
            s_PendingScene = null; s_Loading = null; ActiveSceneName = ""; ErrorCount = 0;
            Coroutines.Clear(); Physics2D.Clear(); Input.Clear();
            Time.Reset();
        }

        internal static void LoadSceneNow(string name)
        {
            s_PendingScene = (name, new AsyncOperation());
            ProcessSceneLoad();
        }

        /// <summary>Runs one frame.</summary>
        internal static void Step() => Step(FrameStep);
        internal static void Step(float dt)
        {
            if (SynchronizationContext.Current != s_Context) SynchronizationContext.SetSynchronizationContext(s_Context);
            s_Context.Drain();
            Time.Advance(dt);
            // Physics2D is stepped exactly once per frame with Time.deltaTime, and no FixedUpdate
            // message is ever sent. Unity, by contrast, runs FixedUpdate and its physics step at a
            // fixed timestep, zero or more times per frame.
            Physics2D.Step(Time.deltaTime);
            var behaviours = Behaviours();
            foreach (var mb in behaviours)
                if (!mb.m_Started && Runs(mb)) { mb.m_Started = true; Messages.Call(mb, "Start"); }
            foreach (var mb in behaviours) if (mb.m_Started && Runs(mb)) Messages.Call(mb, "Update");
            Coroutines.Tick();
            Animator.EngineTick(Time.deltaTime, Time.unscaledDeltaTime);
            AudioSource.EngineTick(Time.unscaledDeltaTime);
            foreach (var mb in behaviours) if (mb.m_Started && Runs(mb)) Messages.Call(mb, "LateUpdate");
            EndOfFrame();
        }

        static bool Runs(MonoBehaviour mb) => !mb.m_Destroyed && mb.m_Enabled && mb.m_GameObject.activeInHierarchy && mb.m_GameObject.IsLive && mb.m_Awoken;

        static void EndOfFrame()
        {
            for (int i = 0; i < s_Delayed.Count; i++)
                if (s_Delayed[i].at <= Time.time) { s_EndOfFrame.Add(s_Delayed[i].obj); s_Delayed.RemoveAt(i--); }
            while (s_EndOfFrame.Count > 0)
            {
                var list = s_EndOfFrame.ToArray();
                s_EndOfFrame.Clear();
                foreach (var o in list) DestroyNow(o);
            }
            ProcessSceneLoad();
        }

        // ---- objects ------------------------------------------------------------------------
        internal static void Register(GameObject root)
        {
            var all = new List<GameObject>();
            Collect(root, all);
            foreach (var go in all)
            {
                if (go.m_IsAsset || s_Objects.Contains(go)) continue;
                s_Objects.Add(go);
                s_Loading?.Add(go);
            }
            if (s_Loading == null && !root.m_IsAsset) Awaken(all);
        }

        static void Collect(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (var c in go.transform.m_Children) Collect(c.gameObject, into);
        }

        internal static void ComponentAdded(Component c)
        {
            var go = c.gameObject;
            if (go.m_IsAsset || s_Loading != null && s_Loading.Contains(go)) return;
            if (c is MonoBehaviour mb && go.activeInHierarchy && go.IsLive) Wake(mb);
        }

        /// <summary>Awake then OnEnable for each script on each active object, in order.</summary>
        static void Awaken(List<GameObject> objects)
        {
            foreach (var go in objects)
                if (go.IsLive && go.activeInHierarchy)
                    foreach (var c in go.m_Components.ToArray())
                        if (c is MonoBehaviour mb) Wake(mb);
        }

        static void Wake(MonoBehaviour mb)
        {
            if (mb.m_Destroyed || !mb.m_GameObject.activeInHierarchy) return;
            if (!mb.m_Awoken) { mb.m_Awoken = true; Messages.Call(mb, "Awake"); }
            if (mb.m_Enabled && !mb.m_OnEnabledCalled && !mb.m_Destroyed && mb.m_GameObject.activeInHierarchy)
            {
                mb.m_OnEnabledCalled = true;
                Messages.Call(mb, "OnEnable");
            }
        }

        static void Sleep(MonoBehaviour mb)
        {
            if (!mb.m_OnEnabledCalled) return;
            mb.m_OnEnabledCalled = false;
            Messages.Call(mb, "OnDisable");
        }

        internal static void RefreshActivation(GameObject go)
        {
            if (!go.IsLive || s_Loading != null && s_Loading.Contains(go)) return;
            var all = new List<GameObject>();
            Collect(go, all);
            foreach (var o in all)
            {
                if (o.activeInHierarchy) { foreach (var c in o.m_Components.ToArray()) if (c is MonoBehaviour mb) Wake(mb); }
                else
                {
                    foreach (var c in o.m_Components.ToArray()) if (c is MonoBehaviour mb) Sleep(mb);
                    Coroutines.StopOn(o);
                }
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            var go = b.gameObject;
            if (!(b is MonoBehaviour mb) || go == null || !go.IsLive || !go.activeInHierarchy || s_Loading != null && s_Loading.Contains(go)) return;
            if (b.m_Enabled) Wake(mb); else Sleep(mb);
        }

        internal static IEnumerable<GameObject> LiveObjects()
        {
            foreach (var go in s_Objects.ToArray()) if (go.IsLive) yield return go;
        }

        internal static List<T> Find<T>()
        {
            var list = new List<T>();
            foreach (var go in s_Objects)
                if (go.IsLive && go.activeInHierarchy)
                    foreach (var c in go.m_Components)
                        if (c is T t && !c.m_Destroyed) list.Add(t);
            return list;
        }

        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (var go in s_Objects)
                if (go.IsLive)
                    foreach (var c in go.m_Components)
                        if (c is MonoBehaviour mb) list.Add(mb);
            return list;
        }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            if (t <= 0) { if (!s_EndOfFrame.Contains(obj)) s_EndOfFrame.Add(obj); }
            else s_Delayed.Add((obj, Time.time + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (Object.IsNull(obj)) return;
            switch (obj)
            {
                case GameObject go:
                    var all = new List<GameObject>();
                    Collect(go, all);
                    foreach (var o in all)
                        foreach (var c in o.m_Components.ToArray())
                            if (c is MonoBehaviour mb && !mb.m_Destroyed)
                            {
                                if (o.IsLive) Sleep(mb);
                                if (o.IsLive && mb.m_Awoken) Messages.Call(mb, "OnDestroy");
                            }
                    foreach (var o in all)
                    {
                        foreach (var c in o.m_Components) c.m_Destroyed = true;
                        Coroutines.StopOn(o);
                        o.m_Destroyed = true;
                        s_Objects.Remove(o);
                    }
                    go.transform.AttachTo(null);
                    break;
                case Transform _:
                    Debug.LogError("Destroying the transform component is not allowed.");
                    break;
                case Component c:
                    if (c is MonoBehaviour m && c.gameObject.IsLive)
                    {
                        Sleep(m);
                        if (m.m_Awoken) Messages.Call(m, "OnDestroy");
                    }
                    c.m_Destroyed = true;
                    c.gameObject.m_Components.Remove(c);
                    break;
                default:
                    obj.m_Destroyed = true;
                    break;
            }
        }

        // ---- scenes -------------------------------------------------------------------------
        internal static AsyncOperation RequestScene(string name)
        {
            var op = new AsyncOperation();
            s_PendingScene = (name, op);
            return op;
        }

        static void ProcessSceneLoad()
        {
            if (s_PendingScene == null) return;
            var (name, op) = s_PendingScene.Value;
            s_PendingScene = null;
            if (!s_Scenes.TryGetValue(name, out var build))
            {
                Debug.LogError($"Scene '{name}' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                op.isDone = true;
                return;
            }
            foreach (var go in s_Objects.ToArray())
                if (go.IsLive && go.transform.m_Parent == null && go.m_Scene != DontDestroyScene) DestroyNow(go);
            s_Delayed.RemoveAll(d => Object.IsNull(d.obj));
            ActiveSceneName = name;
            var loading = s_Loading = new List<GameObject>();
            try { build(); }
            catch (Exception e) { Debug.LogException(e); }
            finally { s_Loading = null; }
            Awaken(loading);
            op.isDone = true;
        }
    }
}
