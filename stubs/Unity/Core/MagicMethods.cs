// Stand-in for the Unity engine (UnityEngine): finds a behaviour's message methods (Awake, Start,
// Update, ..., and SendMessage targets) by reflection, private ones included, cached per type.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal sealed class MagicMethods
    {
        const BindingFlags kFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        static readonly Dictionary<Type, MagicMethods> sCache = new Dictionary<Type, MagicMethods>();
        static readonly Dictionary<(Type, string, Type), MethodInfo> sMessages = new Dictionary<(Type, string, Type), MethodInfo>();

        public MethodInfo Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy, OnApplicationQuit;

        public static MagicMethods Get(Type t)
        {
            lock (sCache)
            {
                MagicMethods m;
                if (sCache.TryGetValue(t, out m)) return m;
                m = new MagicMethods();
                m.Awake = Find(t, "Awake", 0);
                m.OnEnable = Find(t, "OnEnable", 0);
                m.Start = Find(t, "Start", 0);
                m.Update = Find(t, "Update", 0);
                m.LateUpdate = Find(t, "LateUpdate", 0);
                m.OnDisable = Find(t, "OnDisable", 0);
                m.OnDestroy = Find(t, "OnDestroy", 0);
                m.OnApplicationQuit = Find(t, "OnApplicationQuit", 0);
                sCache[t] = m;
                return m;
            }
        }

        // 从最派生的类型向上找，止于 MonoBehaviour
        static MethodInfo Find(Type t, string name, int argc)
        {
            for (Type cur = t; cur != null && cur != typeof(MonoBehaviour); cur = cur.BaseType)
            {
                foreach (MethodInfo m in cur.GetMethods(kFlags))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    if (m.GetParameters().Length == argc) return m;
                }
            }
            return null;
        }

        // SendMessage/Invoke/StartCoroutine(string)：有 value 时优先能接收它的单参数方法，否则无参方法；
        // 无 value 时优先无参方法，否则单参数方法（传默认值）
        public static MethodInfo FindMessage(Type t, string name, object value)
        {
            var key = (t, name, value == null ? null : value.GetType());
            lock (sMessages)
            {
                MethodInfo found;
                if (sMessages.TryGetValue(key, out found)) return found;
                found = null;
                for (Type cur = t; cur != null && found == null; cur = cur.BaseType)
                {
                    MethodInfo zero = null, one = null;
                    foreach (MethodInfo m in cur.GetMethods(kFlags))
                    {
                        if (m.Name != name || m.IsGenericMethodDefinition) continue;
                        ParameterInfo[] ps = m.GetParameters();
                        if (ps.Length == 0) { if (zero == null) zero = m; }
                        else if (ps.Length == 1 && one == null && (value == null || ps[0].ParameterType.IsInstanceOfType(value))) one = m;
                    }
                    found = value == null ? (zero ?? one) : (one ?? zero);
                }
                sMessages[key] = found;
                return found;
            }
        }
    }
}
