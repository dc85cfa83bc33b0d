// Stand-in for the Unity engine (UnityEngine): asset types. A TextAsset is a file's bytes and text;
// Texture/Texture2D, AudioClip, Material, Shader keep their values and draw or play nothing.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// These asset types only hold values: textures have no pixels, an AudioClip's length stays 0
    /// unless set internally, and a Material keeps its properties in a dictionary, unlike Unity,
    /// where each is backed by imported data.
    /// </summary>
    public class TextAsset : Object
    {
        readonly byte[] mBytes;

        public TextAsset() : this(new byte[0]) { }
        public TextAsset(string text) : this(Encoding.UTF8.GetBytes(text ?? string.Empty)) { }
        internal TextAsset(byte[] bytes) { mBytes = bytes ?? new byte[0]; }

        public byte[] bytes { get { return (byte[])mBytes.Clone(); } }
        public string text { get { return Decode(mBytes); } }
        public override string ToString() { return text; }

        // UTF-8，去掉 BOM
        internal static string Decode(byte[] b)
        {
            if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF) return Encoding.UTF8.GetString(b, 3, b.Length - 3);
            return Encoding.UTF8.GetString(b);
        }
    }

    public class Texture : Object
    {
        internal int mWidth;
        internal int mHeight;

        public virtual int width { get { return mWidth; } set { mWidth = value; } }
        public virtual int height { get { return mHeight; } set { mHeight = value; } }
    }

    public sealed class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            mWidth = width;
            mHeight = height;
        }

        // 只读出 PNG/JPEG 的尺寸；不解码像素
        public bool LoadImage(byte[] data)
        {
            // Only the width and height are read from a PNG or JPEG header and no pixels are
            // decoded, unlike Unity, which fills the texture with the image.
            int w, h;
            if (!ImageSize(data, out w, out h)) return false;
            mWidth = w;
            mHeight = h;
            return true;
        }

        internal static bool ImageSize(byte[] d, out int w, out int h)
        {
            w = h = 0;
            if (d == null) return false;
            // PNG：IHDR 里的宽高
            if (d.Length >= 24 && d[0] == 0x89 && d[1] == 0x50 && d[2] == 0x4E && d[3] == 0x47)
            {
                w = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
                h = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
                return true;
            }
            // JPEG：找 SOF 段
            if (d.Length >= 4 && d[0] == 0xFF && d[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < d.Length)
                {
                    if (d[i] != 0xFF) { i++; continue; }
                    byte m = d[i + 1];
                    int len = (d[i + 2] << 8) | d[i + 3];
                    if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC)
                    {
                        h = (d[i + 5] << 8) | d[i + 6];
                        w = (d[i + 7] << 8) | d[i + 8];
                        return true;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }
    }

    public sealed class AudioClip : Object
    {
        public float length { get; internal set; }
    }

    public class Shader : Object
    {
        public static Shader Find(string name)
        {
            // Any name gives a new Shader with that name, unlike Unity, which returns null for a
            // shader it cannot find.
            Shader s = new Shader();
            s.name = name;
            return s;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> mProps = new Dictionary<string, object>();

        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source)
        {
            shader = source.shader;
            renderQueue = source.renderQueue;
            foreach (KeyValuePair<string, object> kv in source.mProps) mProps[kv.Key] = kv.Value;
            name = source.name;
        }
        internal Material() { }

        public Shader shader { get; set; }
        public int renderQueue { get; set; } = -1;
        public Texture mainTexture
        {
            get { object v; return mProps.TryGetValue("_MainTex", out v) ? v as Texture : null; }
            set { mProps["_MainTex"] = value; }
        }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public void SetColor(string propertyName, Color color) { mProps[propertyName] = color; }
        public Color GetColor(string propertyName) { object v; return mProps.TryGetValue(propertyName, out v) && v is Color ? (Color)v : Color.white; }
    }
}
