// Stand-in for the Unity engine (UnityEngine): Object, the base of every engine object
// (name, destroyed-means-null comparisons, Destroy/Instantiate/DontDestroyOnLoad/FindObjectOfType).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        static int sNextId = 1;

        internal bool mDestroyed;
        internal bool mDontDestroyOnLoad;
        int mInstanceId;
        string mName;

        public Object() { mInstanceId = sNextId++; }

        public virtual string name
        {
            get { return mName ?? string.Empty; }
            set { mName = value; }
        }

        public HideFlags hideFlags { get; set; }

        public int GetInstanceID() { return mInstanceId; }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        // Unity 的"假 null"：被销毁的对象与 null 比较为真
        internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.mDestroyed; }

        public static implicit operator bool(Object exists) { return !IsNull(exists); }

        // 与 null 比较时看是否已销毁；两个对象之间按引用比较
        public static bool operator ==(Object x, Object y)
        {
            bool xn = ReferenceEquals(x, null), yn = ReferenceEquals(y, null);
            if (xn && yn) return true;
            if (yn) return x.mDestroyed;
            if (xn) return y.mDestroyed;
            return ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) { return !(x == y); }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (ReferenceEquals(o, null) && other != null) return false;
            return this == o;
        }
        public override int GetHashCode() { return mInstanceId; }

        // 帧末销毁（Unity 的 Destroy 是延迟到本帧结束）
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            EngineLoop.ScheduleDestroy(obj, t);
        }
        public static void DestroyObject(Object obj) { Destroy(obj, 0f); }
        public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }

        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
        /// <summary>
        /// allowDestroyingAssets is ignored here; in Unity it must be true before an asset may be
        /// destroyed, and otherwise an error is raised.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (IsNull(obj)) return;
            EngineLoop.DestroyNow(obj);
        }

        /// <summary>
        /// On a child object this marks the root of its hierarchy, whereas Unity only accepts root
        /// GameObjects (or their components) and warns for any other object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            if (IsNull(target)) return;
            GameObject go = target as GameObject;
            if (go == null && target is Component) go = ((Component)target).gameObject;
            if (go != null) go.transform.root.gameObject.mDontDestroyOnLoad = true;
            else target.mDontDestroyOnLoad = true;
        }

        // 资源对象（非 GameObject/Component）被销毁或卸载时调用
        internal virtual void OnDestroyedInternal() { mDestroyed = true; }

        // Instantiate 资源对象（非 GameObject）：逐字段复制一份
        internal Object CloneAsset()
        {
            Object o = (Object)MemberwiseClone();
            o.mInstanceId = sNextId++;
            o.mDestroyed = false;
            return o;
        }

        public static Object Instantiate(Object original)
        {
            return Cloner.Clone(original, null, false, null, null);
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Cloner.Clone(original, null, false, position, rotation);
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
        {
            return Cloner.Clone(original, parent, true, position, rotation);
        }
        public static Object Instantiate(Object original, Transform parent)
        {
            return Cloner.Clone(original, parent, false, null, null);
        }
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
        {
            return Cloner.Clone(original, parent, instantiateInWorldSpace, null, null);
        }
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Cloner.Clone(original, null, false, null, null);
        }
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Cloner.Clone(original, parent, false, null, null);
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Cloner.Clone(original, null, false, position, rotation);
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (Object o in FindObjectsOfType(type)) return o;
            return null;
        }
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> list = new List<Object>();
            foreach (GameObject go in EngineLoop.AllGameObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) { list.Add(go); continue; }
                foreach (Component c in go.mComponents)
                {
                    if (!type.IsInstanceOfType(c)) continue;
                    Behaviour b = c as Behaviour;
                    if (b != null && !b.enabled) continue;
                    list.Add(c);
                }
            }
            return list.ToArray();
        }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            Object[] all = FindObjectsOfType(typeof(T));
            T[] r = new T[all.Length];
            for (int i = 0; i < all.Length; i++) r[i] = (T)all[i];
            return r;
        }
    }

    [Flags]
    public enum HideFlags
    {
        None = 0,
        HideInHierarchy = 1,
        HideInInspector = 2,
        DontSaveInEditor = 4,
        NotEditable = 8,
        DontSaveInBuild = 16,
        DontUnloadUnusedAsset = 32,
        DontSave = 52,
        HideAndDontSave = 61
    }
}
