// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: the script base with Unity's
// messages (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy, triggers), called by
// reflection on the most derived declaration, and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        [NonSerialized] internal GameObject m_GameObject;
        public GameObject gameObject => m_GameObject;
        public Transform transform => m_GameObject?.m_Transform;
        public override string name { get => m_GameObject != null ? m_GameObject.name : base.name; set { if (m_GameObject != null) m_GameObject.name = value; else base.name = value; } }
        public string tag { get => m_GameObject.tag; set => m_GameObject.tag = value; }
        public T GetComponent<T>() => m_GameObject.GetComponent<T>();
        public Component GetComponent(Type type) => m_GameObject.GetComponent(type);
        public T[] GetComponents<T>() => m_GameObject.GetComponents<T>();
        public T GetComponentInChildren<T>() => m_GameObject.GetComponentInChildren<T>();
        public T GetComponentInChildren<T>(bool includeInactive) => m_GameObject.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => m_GameObject.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => m_GameObject.GetComponentInParent<T>();
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => m_GameObject.SendMessage(methodName, value, options);
    }

    public class Behaviour : Component
    {
        [NonSerialized] internal bool m_Enabled = true;
        public bool enabled
        {
            get => m_Enabled;
            set { if (m_Enabled == value) return; m_Enabled = value; Engine.EnabledChanged(this); }
        }
        public bool isActiveAndEnabled => m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy && !m_GameObject.m_IsAsset;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool m_Awoken, m_Started, m_OnEnabledCalled;
        [NonSerialized] internal readonly int m_Order = ++s_Order;
        static int s_Order;

        public static void print(object message) => Debug.Log(message);

        public Coroutine StartCoroutine(IEnumerator routine) => Coroutines.Start(this, routine, null);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = Messages.Find(GetType(), methodName, value == null ? 0 : 1) ?? Messages.Find(GetType(), methodName, 1);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError($"Coroutine '{methodName}' couldn't be started!");
                return null;
            }
            var args = m.GetParameters().Length == 0 ? null : new[] { Messages.Convert(value, m.GetParameters()[0].ParameterType) };
            return Coroutines.Start(this, (IEnumerator)m.Invoke(this, args), methodName);
        }
        public void StopCoroutine(IEnumerator routine) => Coroutines.Stop(this, c => c.Routine == routine);
        public void StopCoroutine(Coroutine routine) => Coroutines.Stop(this, c => c == routine);
        public void StopCoroutine(string methodName) => Coroutines.Stop(this, c => c.MethodName == methodName);
        public void StopAllCoroutines() => Coroutines.Stop(this, c => true);
    }

    /// <summary>Finds and calls Unity's message methods by name, as the engine does.</summary>
    static class Messages
    {
        static readonly Dictionary<(Type, string, int), MethodInfo> s_Cache = new Dictionary<(Type, string, int), MethodInfo>();

        internal static MethodInfo Find(Type type, string name, int paramCount)
        {
            var key = (type, name, paramCount);
            if (s_Cache.TryGetValue(key, out var m)) return m;
            m = null;
            for (Type t = type; t != null && t != typeof(object) && m == null; t = t.BaseType)
                foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && mi.GetParameters().Length == paramCount && !mi.IsGenericMethod) { m = mi; break; }
            s_Cache[key] = m;
            return m;
        }

        /// <summary>Calls a message with no argument; a Start that is a coroutine is started as one.</summary>
        internal static void Call(MonoBehaviour mb, string name)
        {
            var m = Find(mb.GetType(), name, 0);
            if (m == null) return;
            object r = Invoke(mb, m, null);
            if (r is IEnumerator e && name == "Start") mb.StartCoroutine(e);
        }

        internal static void Call(MonoBehaviour mb, string name, object arg)
        {
            var m = Find(mb.GetType(), name, 1);
            if (m != null) Invoke(mb, m, new[] { arg });
        }

        /// <summary>SendMessage: a method of that name with one parameter takes the value, or one with none.</summary>
        internal static bool Send(MonoBehaviour mb, string name, object value)
        {
            var m = Find(mb.GetType(), name, 1);
            if (m != null) { Invoke(mb, m, new[] { Convert(value, m.GetParameters()[0].ParameterType) }); return true; }
            m = Find(mb.GetType(), name, 0);
            if (m != null) { Invoke(mb, m, null); return true; }
            return false;
        }

        /// <summary>
        /// Unlike Unity, which does not convert a message argument, a value of another type is
        /// converted here. A failed conversion passes the type's default.
        /// </summary>
        internal static object Convert(object value, Type to)
        {
            if (value == null) return to.IsValueType ? Activator.CreateInstance(to) : null;
            if (to.IsInstanceOfType(value)) return value;
            if (to.IsEnum) return Enum.Parse(to, value.ToString());
            if (to == typeof(string)) return value.ToString();
            try { return System.Convert.ChangeType(value, to, System.Globalization.CultureInfo.InvariantCulture); }
            catch (Exception) { return to.IsValueType ? Activator.CreateInstance(to) : null; }
        }

        internal static object Invoke(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try { return m.Invoke(mb, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); return null; }
        }
    }
}
