// Stand-in for the Unity engine (UnityEngine): what Object.Instantiate does. A GameObject (or a
// component's GameObject) is cloned deeply with its children and components; component fields are
// copied by reflection (shallow), references to objects inside the cloned hierarchy are re-pointed
// to their clones; then the clones get Awake/OnEnable. Other objects (assets) are copied memberwise.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Cloning uses reflection instead of Unity's serializer, so a clone keeps a different set of
    /// values; anything that is not a GameObject or a component goes to CloneAsset.
    /// </summary>
    internal static class Cloner
    {
        const BindingFlags kFields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public static Object Clone(Object original, Transform parent, bool worldSpace, Vector3? position, Quaternion? rotation)
        {
            if (Object.IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject srcGo = original as GameObject;
            if (srcGo == null && original is Component) srcGo = ((Component)original).gameObject;
            if (srcGo == null) return original.CloneAsset();

            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject root = CloneTree(srcGo, map);
            foreach (KeyValuePair<object, object> kv in map)
            {
                Component src = kv.Key as Component;
                if (src != null && !(src is Transform)) CopyFields(src, (Component)kv.Value, map);
            }
            root.name = srcGo.name + "(Clone)";
            if (parent != null) root.transform.SetParentInternal(parent, worldSpace);
            if (position.HasValue) root.transform.position = position.Value;
            if (rotation.HasValue) root.transform.rotation = rotation.Value;
            EngineLoop.RefreshActive(root);
            object result;
            return map.TryGetValue(original, out result) ? (Object)result : root;
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
        {
            GameObject dst = new GameObject(src.name);
            dst.mActiveSelf = src.mActiveSelf;
            dst.layer = src.layer;
            dst.tag = src.tag;
            dst.hideFlags = src.hideFlags;
            map[src] = dst;
            Transform st = src.transform, dt = dst.transform;
            dt.mLocalPosition = st.mLocalPosition;
            dt.mLocalRotation = st.mLocalRotation;
            dt.mLocalScale = st.mLocalScale;
            map[st] = dt;
            foreach (Component c in src.mComponents)
            {
                if (c is Transform || c.mDestroyed) continue;
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.mGameObject = dst;
                Behaviour sb = c as Behaviour;
                if (sb != null) ((Behaviour)copy).mEnabled = sb.mEnabled;
                dst.mComponents.Add(copy);
                EngineLoop.RegisterComponent(copy);
                map[c] = copy;
            }
            foreach (Transform child in st.mChildren)
            {
                GameObject cc = CloneTree(child.mGameObject, map);
                cc.transform.mParent = dt;
                dt.mChildren.Add(cc.transform);
            }
            return dst;
        }

        static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
        {
            for (Type t = src.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(kFields))
                {
                    if (f.IsInitOnly || f.IsLiteral) continue;
                    // Every writable instance field is copied, private ones without SerializeField
                    // too, and nested class instances are shared except List<T> and arrays of
                    // Unity objects, unlike Unity, which copies only serialized fields and
                    // duplicates nested serializable objects.
                    f.SetValue(dst, Remap(f.GetValue(src), map));
                }
            }
        }

        static object Remap(object value, Dictionary<object, object> map)
        {
            if (value == null) return null;
            object mapped;
            if (value is Object) return map.TryGetValue(value, out mapped) ? mapped : value;
            Array arr = value as Array;
            if (arr != null && arr.Rank == 1 && typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()))
            {
                Array copy = (Array)arr.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    object e = copy.GetValue(i);
                    if (e != null && map.TryGetValue(e, out mapped)) copy.SetValue(mapped, i);
                }
                return copy;
            }
            // List<T>：克隆各得一份新列表（Unity 序列化时也是各自一份）
            Type vt = value.GetType();
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                System.Collections.IList src = (System.Collections.IList)value;
                System.Collections.IList copy = (System.Collections.IList)Activator.CreateInstance(vt, src.Count);
                foreach (object e in src) copy.Add(e != null && map.TryGetValue(e, out mapped) ? mapped : e);
                return copy;
            }
            return value;
        }
    }
}
