// Stand-in for the Unity engine (UnityEngine): renderers, meshes, lines, lights, particles, fonts and
// bounds. Nothing is drawn; they keep the values set on them.
using System;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] mMaterials = new Material[0];
        bool mInstanced;

        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }

        // 像 Unity 一样：第一次取 material(s) 时给本渲染器各复制一份，名字加 " (Instance)"
        public Material material
        {
            get { Instance(); return mMaterials.Length > 0 ? mMaterials[0] : null; }
            set { mMaterials = new Material[] { value }; mInstanced = false; }
        }
        public Material[] materials
        {
            get { Instance(); return (Material[])mMaterials.Clone(); }
            set { mMaterials = value != null ? (Material[])value.Clone() : new Material[0]; mInstanced = false; }
        }

        void Instance()
        {
            if (mInstanced) return;
            mInstanced = true;
            for (int i = 0; i < mMaterials.Length; i++)
            {
                Material src = mMaterials[i];
                if (src == null) continue;
                mMaterials[i] = new Material(src);
                mMaterials[i].name = src.name + " (Instance)";
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public sealed class Mesh : Object
    {
        /// <summary>
        /// The getter hands back the stored array itself, so changing its elements changes the
        /// mesh. Unity returns a copy.
        /// </summary>
        public Vector2[] uv { get; set; } = new Vector2[0];
    }

    public sealed class MeshFilter : Component
    {
        Mesh mMesh;
        /// <summary>
        /// This gives back the assigned mesh itself, or a new empty one. Unity's getter returns a
        /// copy of the shared mesh that belongs to this filter.
        /// </summary>
        public Mesh mesh { get { if (mMesh == null) mMesh = new Mesh(); return mMesh; } set { mMesh = value; } }
    }

    public sealed class LineRenderer : Renderer
    {
        Vector3[] mPositions = new Vector3[0];
        public bool useWorldSpace { get; set; } = true;
        public int positionCount { get { return mPositions.Length; } set { Array.Resize(ref mPositions, Mathf.Max(0, value)); } }
        public void SetPosition(int index, Vector3 position) { mPositions[index] = position; }
        public Vector3 GetPosition(int index) { return mPositions[index]; }
    }

    public sealed class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
    }

    // 粒子：记住播放状态，不发射任何东西
    public sealed class ParticleSystem : Component
    {
        bool mPlaying;
        float mStartTime;

        public bool loop { get; set; } = true;
        public float duration { get; set; } = 5f;
        public bool isPlaying { get { return mPlaying && (loop || Time.time - mStartTime < duration); } }
        public void Play() { mPlaying = true; mStartTime = Time.time; }
        public void Stop() { mPlaying = false; }
    }

    public enum FontStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldAndItalic = 3
    }

    public struct Bounds
    {
        Vector3 mCenter;
        Vector3 mExtents;

        public Bounds(Vector3 center, Vector3 size) { mCenter = center; mExtents = size * 0.5f; }

        public Vector3 center { get { return mCenter; } set { mCenter = value; } }
        public Vector3 size { get { return mExtents * 2f; } set { mExtents = value * 0.5f; } }
        public Vector3 extents { get { return mExtents; } set { mExtents = value; } }
        public Vector3 min { get { return mCenter - mExtents; } }
        public Vector3 max { get { return mCenter + mExtents; } }
        public override string ToString() { return "Center: " + mCenter + ", Extents: " + mExtents; }
    }
}
