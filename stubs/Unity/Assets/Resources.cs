// Stand-in for the Unity engine (UnityEngine): Resources, ResourceRequest and AssetBundle reading the
// game's Resources folder (<program folder>/Resources; the env var UNITY_RESOURCES_PATH overrides).
// A path has no extension; the file may have any. A TextAsset is the file's bytes and text. A prefab
// (asked as GameObject) is a blank placeholder GameObject; a "<path>.prefab.txt" file names in its
// first line the component type to put on it (e.g. UIAtlas), and in the next lines "member=value"
// pairs to set on it (e.g. a frame animation's first spriteName; "child=UISprite" adds a child holding one). A texture/audio/material path gives a blank
// object of that type. A missing file gives null, as in Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Assets come from plain files that AssetFiles finds under Root, and they are cached per path
    /// and requested type until unloaded; an AssetBundle here is any single file whose bytes become
    /// one asset, not a Unity bundle archive.
    /// </summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> sCache = new Dictionary<string, Object>();

        internal static string Root
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("UNITY_RESOURCES_PATH");
                if (string.IsNullOrEmpty(p)) p = Path.Combine(AppContext.BaseDirectory, "Resources");
                return p;
            }
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path)) return null;
            if (systemTypeInstance == null) systemTypeInstance = typeof(Object);
            string key = path.Replace('\\', '/').Trim('/').ToLowerInvariant() + "|" + systemTypeInstance.FullName;
            Object cached;
            if (sCache.TryGetValue(key, out cached) && !Object.IsNull(cached)) return cached;
            string file = AssetFiles.Find(Root, path, systemTypeInstance);
            if (file == null) return null;
            Object asset = AssetFiles.Make(file, systemTypeInstance, Path.GetFileName(path));
            if (asset != null) sCache[key] = asset;
            return asset;
        }

        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest r = new ResourceRequest();
            // Loading is finished before LoadAsync returns, unlike Unity, where the request
            // completes on a later frame.
            r.mAsset = Load(path, type);
            r.mIsDone = true;
            return r;
        }

        // 这里没有内存可放：从缓存里拿掉，下次 Load 再从文件读
        public static void UnloadAsset(Object assetToUnload)
        {
            if (ReferenceEquals(assetToUnload, null)) return;
            List<string> keys = new List<string>();
            foreach (KeyValuePair<string, Object> kv in sCache)
                if (ReferenceEquals(kv.Value, assetToUnload)) keys.Add(kv.Key);
            foreach (string k in keys) sCache.Remove(k);
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // Only the cache is emptied and the operation is done at once, unlike Unity, which
            // frees unreferenced assets in the background.
            sCache.Clear();
            AsyncOperation op = new AsyncOperation();
            op.mIsDone = true;
            return op;
        }

        internal static void ResetState() { sCache.Clear(); }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object mAsset;
        public Object asset { get { return mAsset; } }
    }

    public sealed class AssetBundle : Object
    {
        readonly string mFile;
        readonly byte[] mBytes;
        Object mMain;

        AssetBundle(string file, byte[] bytes) { mFile = file; mBytes = bytes; name = Path.GetFileNameWithoutExtension(file ?? "bundle"); }

        // 文件不存在时返回 null（Unity 同样返回 null 并报错）
        public static AssetBundle CreateFromFile(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            return new AssetBundle(path, File.ReadAllBytes(path));
        }

        // 主资源的类型由文件内容判断（图片、音频、占位预制体，其余是文本）
        public Object mainAsset
        {
            get
            {
                // The main asset's type is guessed from the bytes, unlike Unity, where the bundle
                // records it when it is built.
                if (mMain == null) mMain = AssetFiles.FromBytes(mBytes, AssetFiles.GuessType(mBytes), name);
                return mMain;
            }
        }

        public Object Load(string assetName, Type type)
        {
            if (mDestroyed) return null;
            if (type == null || type == typeof(Object)) type = AssetFiles.GuessType(mBytes);
            // assetName only names the result: each call builds a new object from the whole file,
            // so any name succeeds, unlike Unity, which returns null for a name not in the bundle.
            return AssetFiles.FromBytes(mBytes, type, assetName);
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects && mMain != null) mMain.OnDestroyedInternal();
            mDestroyed = true;
        }
    }

    // 找资源文件、按要的类型造出资源对象
    internal static class AssetFiles
    {
        static readonly Dictionary<string, Type> sTypes = new Dictionary<string, Type>();

        // path 不带扩展名，不分大小写（同 Unity）。按要的类型挑文件：预制体优先 .prefab(.txt)，
        // 图片/音频优先相应扩展名；其余优先 "名字.扩展名"，其次无扩展名的同名文件，再次多重扩展名
        public static string Find(string root, string path, Type type)
        {
            string rel = path.Replace('\\', '/').Trim('/');
            int slash = rel.LastIndexOf('/');
            string dir = ResolveDir(root, slash < 0 ? string.Empty : rel.Substring(0, slash));
            string stem = slash < 0 ? rel : rel.Substring(slash + 1);
            if (dir == null || stem.Length == 0) return null;
            string best = null;
            int bestScore = -1;
            foreach (string f in Directory.GetFiles(dir))
            {
                string n = Path.GetFileName(f);
                int score;
                if (string.Equals(n, stem, StringComparison.OrdinalIgnoreCase)) score = 2;
                else
                {
                    if (n.Length <= stem.Length + 1 || n[stem.Length] != '.' || !n.StartsWith(stem, StringComparison.OrdinalIgnoreCase)) continue;
                    string ext = n.Substring(stem.Length + 1).ToLowerInvariant();
                    if (ext.EndsWith("meta")) continue;
                    score = ext.IndexOf('.') < 0 ? 3 : 1;
                    bool prefab = ext == "prefab" || ext == "prefab.txt";
                    Type byExt = TypeFromExtension("." + ext);
                    if (prefab && (typeof(GameObject).IsAssignableFrom(type) || typeof(Component).IsAssignableFrom(type))) score = 10;
                    else if (byExt != null && type != typeof(Object) && (type.IsAssignableFrom(byExt) || byExt.IsAssignableFrom(type))) score = 10;
                }
                if (score > bestScore || (score == bestScore && string.CompareOrdinal(f, best) < 0)) { best = f; bestScore = score; }
            }
            return best;
        }

        // 逐级不分大小写地找目录
        static string ResolveDir(string root, string relDir)
        {
            if (!Directory.Exists(root)) return null;
            string cur = root;
            foreach (string part in relDir.Split('/'))
            {
                if (part.Length == 0) continue;
                string exact = Path.Combine(cur, part);
                if (Directory.Exists(exact)) { cur = exact; continue; }
                string found = null;
                foreach (string d in Directory.GetDirectories(cur))
                    if (string.Equals(Path.GetFileName(d), part, StringComparison.OrdinalIgnoreCase)) { found = d; break; }
                if (found == null) return null;
                cur = found;
            }
            return cur;
        }

        public static Object Make(string file, Type type, string assetName)
        {
            string lower = file.ToLowerInvariant();
            bool placeholder = lower.EndsWith(".prefab.txt");
            bool prefab = placeholder || lower.EndsWith(".prefab");
            byte[] bytes = File.ReadAllBytes(file);
            if (type == typeof(Object))
            {
                if (prefab) type = typeof(GameObject);
                else type = TypeFromExtension(lower) ?? GuessType(bytes);
            }
            if (prefab && !typeof(GameObject).IsAssignableFrom(type) && !typeof(Component).IsAssignableFrom(type))
                return null;
            return FromBytes(bytes, type, assetName, placeholder);
        }

        internal static Type TypeFromExtension(string lower)
        {
            string ext = Path.GetExtension(lower);
            switch (ext)
            {
                case ".png": case ".jpg": case ".jpeg": case ".tga": case ".psd": case ".bmp": return typeof(Texture2D);
                case ".mp3": case ".ogg": case ".wav": return typeof(AudioClip);
                case ".mat": return typeof(Material);
                default: return null;
            }
        }

        public static Type GuessType(byte[] b)
        {
            int w, h;
            if (Texture2D.ImageSize(b, out w, out h)) return typeof(Texture2D);
            if (b.Length >= 4 && ((b[0] == 'O' && b[1] == 'g' && b[2] == 'g' && b[3] == 'S') || (b[0] == 'R' && b[1] == 'I' && b[2] == 'F' && b[3] == 'F') || (b[0] == 'I' && b[1] == 'D' && b[2] == '3')))
                return typeof(AudioClip);
            if (b.Length > 0 && b.Length <= 256 && ComponentTypeNamed(TextAsset.Decode(b).Trim().Split('\n')[0]) != null) return typeof(GameObject);
            return typeof(TextAsset);
        }

        public static Object FromBytes(byte[] bytes, Type type, string assetName) { return FromBytes(bytes, type, assetName, true); }

        static Object FromBytes(byte[] bytes, Type type, string assetName, bool contentMayNameComponent)
        {
            Object o;
            if (typeof(GameObject).IsAssignableFrom(type) || typeof(Component).IsAssignableFrom(type))
            {
                // A prefab comes back as a fresh GameObject with at most the named component and
                // its "child=" children, unlike Unity, which loads the prefab's saved hierarchy
                // and field values.
                GameObject go = GameObject.CreateAsset(assetName);
                string[] lines = contentMayNameComponent && bytes.Length <= 256 ? TextAsset.Decode(bytes).Trim().Split('\n') : new string[0];
                Type comp = lines.Length > 0 ? ComponentTypeNamed(lines[0]) : null;
                if (comp != null) SetMembers(go.AddComponent(comp), lines);
                // "child=UISprite": a child object holding that component (an effect whose sprite is its first child)
                foreach (string l in lines)
                    if (l.StartsWith("child=")) { GameObject c = GameObject.CreateAsset(assetName); c.transform.parent = go.transform; c.AddComponent(ComponentTypeNamed(l.Substring(6))); }
                if (typeof(GameObject).IsAssignableFrom(type)) return go;
                return go.GetComponent(type);
            }
            if (type.IsAssignableFrom(typeof(TextAsset))) o = new TextAsset(bytes);
            else if (type.IsAssignableFrom(typeof(Texture2D)))
            {
                // Textures get only the size read from the file's header and audio clips keep
                // length 0, unlike Unity, where both hold the decoded data.
                Texture2D t = new Texture2D(0, 0);
                t.LoadImage(bytes);
                o = t;
            }
            else if (type.IsAssignableFrom(typeof(AudioClip))) o = new AudioClip();
            else if (type.IsAssignableFrom(typeof(Material))) o = new Material();
            else if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                o = (Object)Activator.CreateInstance(type, true);
            else return null;
            o.name = assetName;
            return o;
        }

        // 占位文件的一行内容若是某个已加载的组件类型名，就返回该类型
        static Type ComponentTypeNamed(string line)
        {
            string s = line.Trim();
            if (s.Length == 0 || s.IndexOfAny(new[] { ' ', '\t' }) >= 0) return null;
            return ResolveType(s);
        }

        // 之后每行 "成员=值"（如 spriteName=LogEye1_01）设到组件上，代替预制体里存的值
        static void SetMembers(Component c, string[] lines)
        {
            for (int i = 1; i < lines.Length; i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq <= 0) continue;
                string name = lines[i].Substring(0, eq).Trim(), value = lines[i].Substring(eq + 1).Trim();
                if (name == "child") continue;
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                PropertyInfo p = c.GetType().GetProperty(name, flags);
                FieldInfo f = p == null ? c.GetType().GetField(name, flags) : null;
                Type t = p != null ? p.PropertyType : f != null ? f.FieldType : null;
                if (t == null) { Debug.LogWarning("placeholder: " + c.GetType().Name + " has no member " + name); continue; }
                object v = t.IsEnum ? Enum.Parse(t, value) : Convert.ChangeType(value, t, System.Globalization.CultureInfo.InvariantCulture);
                if (p != null) p.SetValue(c, v); else f.SetValue(c, v);
            }
        }

        public static Type ResolveType(string typeName)
        {
            lock (sTypes)
            {
                Type t;
                if (sTypes.TryGetValue(typeName, out t)) return t;
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = a.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { types = e.Types; }
                    foreach (Type c in types)
                    {
                        if (c == null || !typeof(Component).IsAssignableFrom(c)) continue;
                        if (c.FullName == typeName || c.Name == typeName) { t = c; break; }
                    }
                    if (t != null) break;
                }
                sTypes[typeName] = t;
                return t;
            }
        }
    }
}
