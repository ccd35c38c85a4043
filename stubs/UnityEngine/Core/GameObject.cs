// Stand-in for UnityEngine.GameObject: a named node with a Transform and components, active or
// not, living in a scene (or kept across scenes), or a prefab asset that runs no messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        internal bool m_ActiveSelf = true;
        internal string m_Scene;          // scene name; null for a prefab asset
        internal readonly bool m_IsAsset;
        /// <summary>
        /// Any string is accepted here. Unity's tag is a property and throws when it is set to a
        /// tag that is not defined.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, typeof(Transform), false) { }
        public GameObject(string name, params Type[] components) : this(name, Array.Find(components, t => typeof(Transform).IsAssignableFrom(t)) ?? typeof(Transform), false)
        {
            foreach (var t in components)
                if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }
        internal GameObject(string name, Type transformType, bool fromClone)
        {
            this.name = name;
            m_IsAsset = Engine.s_AssetDepth > 0 && !fromClone;
            m_Scene = m_IsAsset ? null : Engine.ActiveSceneName;
            var tr = (Transform)Activator.CreateInstance(transformType, true);
            Attach(tr);
            m_Transform = tr;
            if (!fromClone) Engine.Register(this);
        }

        internal void Attach(Component c)
        {
            c.m_GameObject = this;
            m_Components.Add(c);
        }

        public Transform transform => m_Transform;
        public GameObject gameObject => this;
        public bool activeSelf => m_ActiveSelf;
        public bool activeInHierarchy => m_ActiveSelf && !m_Destroyed && (m_Transform.m_Parent == null || m_Transform.m_Parent.gameObject.activeInHierarchy);
        internal bool IsLive => !m_Destroyed && !m_IsAsset;
        public UnityEngine.SceneManagement.Scene scene => new UnityEngine.SceneManagement.Scene(m_Transform.root.gameObject.m_Scene);

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            m_ActiveSelf = value;
            Engine.RefreshActivation(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type.IsInstanceOfType(m_Transform)) return m_Transform;
                var old = m_Transform;
                var nt = (Transform)Activator.CreateInstance(type, true);
                nt.m_GameObject = this;
                nt.TakeOver(old);
                m_Components[m_Components.IndexOf(old)] = nt;
                m_Transform = nt;
                return nt;
            }
            var c = (Component)Activator.CreateInstance(type, true);
            Cloner.FillSerialized(c);
            Attach(c);
            Engine.ComponentAdded(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (var c in m_Components) if (c is T t && !c.m_Destroyed) return t;
            return default;
        }
        public Component GetComponent(Type type)
        {
            foreach (var c in m_Components) if (type.IsInstanceOfType(c) && !c.m_Destroyed) return c;
            return null;
        }
        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (var c in m_Components) if (c is T t && !c.m_Destroyed) list.Add(t);
            return list.ToArray();
        }
        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return default;
            var own = GetComponent<T>();
            if (own != null) return own;
            foreach (var child in m_Transform.m_Children)
            {
                var r = child.gameObject.GetComponentInChildren<T>(includeInactive);
                if (r != null) return r;
            }
            return default;
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            CollectInChildren(list, includeInactive);
            return list.ToArray();
        }
        void CollectInChildren<T>(List<T> list, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            list.AddRange(GetComponents<T>());
            foreach (var child in m_Transform.m_Children) child.gameObject.CollectInChildren(list, includeInactive);
        }
        public T GetComponentInParent<T>()
        {
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                if (!t.gameObject.activeInHierarchy) continue;
                var r = t.gameObject.GetComponent<T>();
                if (r != null) return r;
            }
            return default;
        }

        public static GameObject Find(string name)
        {
            foreach (var go in Engine.LiveObjects())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (var c in m_Components.ToArray())
                if (c is MonoBehaviour mb && !mb.m_Destroyed)
                    received |= Messages.Send(mb, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError($"SendMessage {methodName} has no receiver!");
        }
    }
}
