// Stand-in for UnityEngine.Object: names, Unity's "destroyed objects compare equal to null",
// Instantiate as a copy of the whole hierarchy (references inside the copy point into the copy),
// Destroy now or after a delay, DontDestroyOnLoad and FindObject(s)OfType over the live scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int s_NextId;
        [NonSerialized] readonly int m_Id = ++s_NextId;
        [NonSerialized] internal bool m_Destroyed;
        [NonSerialized] string m_Name = "";

        public virtual string name { get => m_Name; set => m_Name = value ?? ""; }
        public int GetInstanceID() => m_Id;
        public override string ToString() => IsNull(this) ? "null" : $"{name} ({GetType().Name})";
        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
        public override int GetHashCode() => m_Id;

        internal static bool IsNull(Object o) => ReferenceEquals(o, null) || o.m_Destroyed;
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);

        // ---- Instantiate ------------------------------------------------------------------
        public static Object Instantiate(Object original) => CloneObject(original, null, null, null);
        public static T Instantiate<T>(T original) where T : Object => (T)CloneObject(original, null, null, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)CloneObject(original, parent, null, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)CloneObject(original, null, position, rotation);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)CloneObject(original, parent, position, rotation);

        static Object CloneObject(Object original, Transform parent, Vector3? position, Quaternion? rotation)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is ScriptableObject so)
            {
                var copy = (ScriptableObject)Activator.CreateInstance(so.GetType(), true);
                var map = new Dictionary<Object, Object> { [so] = copy };
                Cloner.CopyFields(so, copy, map);
                copy.name = so.name + "(Clone)";
                return copy;
            }
            GameObject root = original is Component c ? c.gameObject : original as GameObject;
            if (root == null) throw new ArgumentException("Cannot instantiate " + original.GetType().Name);
            var mapping = new Dictionary<Object, Object>();
            GameObject clone = Cloner.CloneHierarchy(root, mapping);
            clone.name = root.name + "(Clone)";
            if (parent != null) clone.transform.SetParent(parent, false);
            if (position.HasValue) clone.transform.position = position.Value;
            if (rotation.HasValue) clone.transform.rotation = rotation.Value;
            Engine.Register(clone);
            return original is Component ? mapping[original] : clone;
        }

        // ---- Destroy ----------------------------------------------------------------------
        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            Engine.ScheduleDestroy(obj, t);
        }
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target is Component c ? c.gameObject : target as GameObject;
            // Takes the root of any object given. Unity keeps only root objects and logs a warning
            // for one that has a parent.
            if (go != null) go.transform.root.gameObject.m_Scene = Engine.DontDestroyScene;
        }

        // ---- Find -------------------------------------------------------------------------
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (var o in Engine.Find<T>()) return o;
            return null;
        }
        public static T[] FindObjectsOfType<T>() where T : Object => Engine.Find<T>().ToArray();
    }

    /// <summary>The copy that Instantiate makes: Unity's serialisation rules, done by reflection.</summary>
    static class Cloner
    {
        internal static GameObject CloneHierarchy(GameObject root, Dictionary<Object, Object> map)
        {
            var pairs = new List<(GameObject src, GameObject dst)>();
            GameObject dstRoot = CopyObjects(root, null, map, pairs);
            foreach (var (src, dst) in pairs)
                for (int i = 0; i < src.m_Components.Count; i++)
                {
                    var sc = src.m_Components[i];
                    if (sc is Transform) continue;
                    CopyFields(sc, map[sc], map);
                    FillSerialized(map[sc]);
                }
            return dstRoot;
        }

        static GameObject CopyObjects(GameObject src, Transform parent, Dictionary<Object, Object> map, List<(GameObject, GameObject)> pairs)
        {
            var dst = new GameObject(src.name, src.transform.GetType(), true);
            dst.tag = src.tag; dst.layer = src.layer; dst.m_ActiveSelf = src.m_ActiveSelf;
            Transform st = src.transform, dt = dst.transform;
            map[src] = dst; map[st] = dt;
            if (parent != null) dt.AttachTo(parent);
            dt.m_LocalPosition = st.m_LocalPosition; dt.m_LocalRotation = st.m_LocalRotation; dt.m_LocalScale = st.m_LocalScale;
            if (st is RectTransform) CopyFields(st, dt, map);
            foreach (var sc in src.m_Components)
            {
                if (sc is Transform) continue;
                var dc = (Component)Activator.CreateInstance(sc.GetType(), true);
                dst.Attach(dc);
                if (sc is Behaviour sb) ((Behaviour)dc).m_Enabled = sb.m_Enabled;
                map[sc] = dc;
            }
            pairs.Add((src, dst));
            foreach (var child in st.m_Children) CopyObjects(child.gameObject, dt, map, pairs);
            return dst;
        }

        static readonly Dictionary<Type, List<FieldInfo>> s_Fields = new Dictionary<Type, List<FieldInfo>>();
        static readonly Assembly s_EngineAssembly = typeof(Object).Assembly;

        static List<FieldInfo> FieldsOf(Type t)
        {
            if (s_Fields.TryGetValue(t, out var list)) return list;
            list = new List<FieldInfo>();
            for (Type k = t; k != null && k != typeof(object) && k != typeof(Object) && k != typeof(Component)
                 && k != typeof(Behaviour) && k != typeof(MonoBehaviour) && k != typeof(ScriptableObject); k = k.BaseType)
            {
                bool engine = k.Assembly == s_EngineAssembly;
                foreach (var f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly || f.IsLiteral) continue;
                    if (engine) { list.Add(f); continue; }
                    bool serialized = f.IsPublic || f.IsDefined(typeof(SerializeField), false);
                    if (serialized && Serializable(f.FieldType)) list.Add(f);
                }
            }
            s_Fields[t] = list;
            return list;
        }

        /// <summary>
        /// Nested arrays and lists, and arrays of more than one dimension, pass here. Unity's
        /// serializer skips such fields.
        /// </summary>
        static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            if (t.IsValueType) return t.Assembly == s_EngineAssembly || t.IsDefined(typeof(SerializableAttribute), false);
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsAbstract) return false;
            return t.IsDefined(typeof(SerializableAttribute), false) || t.Assembly == s_EngineAssembly;
        }

        internal static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth = 0)
        {
            foreach (var f in FieldsOf(src.GetType()))
                f.SetValue(dst, CopyValue(f.GetValue(src), map, depth));
        }

        /// <summary>
        /// As Unity's serializer does for a script's serialized fields, a null list, array or
        /// serializable class becomes an empty one (a prefab or a new component never holds null there).
        /// </summary>
        internal static void FillSerialized(object obj, int depth = 0)
        {
            if (depth > 7 || obj.GetType().Assembly == s_EngineAssembly) return;
            foreach (var f in FieldsOf(obj.GetType()))
            {
                Type t = f.FieldType;
                if (typeof(Object).IsAssignableFrom(t) || t == typeof(string) || t.IsValueType) continue;
                object v = f.GetValue(obj);
                if (v == null)
                {
                    if (t.IsArray) v = Array.CreateInstance(t.GetElementType(), 0);
                    else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) || t.IsDefined(typeof(SerializableAttribute), false))
                        v = Activator.CreateInstance(t, true);
                    else continue;
                    f.SetValue(obj, v);
                }
                if (!(v is IEnumerable)) FillSerialized(v, depth + 1);
            }
        }

        static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case string _: return v;
                case Delegate _: return v;
            }
            Type t = v.GetType();
            if (t.IsValueType) return v;
            if (depth > 10) return null;
            if (v is Array a)
            {
                var na = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
                return na;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var nl = (IList)Activator.CreateInstance(t);
                foreach (var e in (IList)v) nl.Add(CopyValue(e, map, depth + 1));
                return nl;
            }
            object copy;
            try { copy = Activator.CreateInstance(t, true); }
            catch (MissingMethodException) { copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t); }
            CopyFields(v, copy, map, depth + 1);
            return copy;
        }
    }
}
