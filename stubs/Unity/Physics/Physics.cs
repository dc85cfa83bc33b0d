// Stand-in for the Unity engine (UnityEngine): colliders, rigidbodies, rays and layers. There is no
// physics world here: Physics.Raycast and Physics2D hit nothing; colliders and bodies keep their
// values. Layers: the built-in ones, and each other name the game asks for gets the next free user
// layer (the project's layer table is not part of the code).
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
    }

    public class PolygonCollider2D : Collider2D
    {
        Vector2[] mPoints = new Vector2[0];
        public Vector2[] points
        {
            get { return (Vector2[])mPoints.Clone(); }
            set { mPoints = value != null ? (Vector2[])value.Clone() : new Vector2[0]; }
        }
    }

    public sealed class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public float gravityScale { get; set; } = 1f;
        public bool isKinematic { get; set; }
    }

    public struct Ray
    {
        Vector3 mOrigin;
        Vector3 mDirection;

        public Ray(Vector3 origin, Vector3 direction) { mOrigin = origin; mDirection = direction.normalized; }
        public Vector3 origin { get { return mOrigin; } set { mOrigin = value; } }
        public Vector3 direction { get { return mDirection; } set { mDirection = value.normalized; } }
        public override string ToString() { return "Origin: " + mOrigin + ", Dir: " + mDirection; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public struct RaycastHit2D
    {
        public Vector2 point { get; set; }
        public Collider2D collider { get; set; }
        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class Physics
    {
        /// <summary>
        /// Each overload misses at once and gives back an empty hit. Unity casts the ray against
        /// the scene's colliders.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = new RaycastHit(); return false; }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { hitInfo = new RaycastHit(); return false; }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) { hitInfo = new RaycastHit(); return false; }
    }

    public static class Physics2D
    {
        /// <summary>
        /// Nothing is ever hit or found here. Unity's Physics2D tests the scene's 2D colliders.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) { return new RaycastHit2D(); }
        public static Collider2D OverlapPoint(Vector2 point) { return null; }
    }

    public struct LayerMask
    {
        static readonly string[] sNames = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null,
            null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
            null, null, null, null, null, null, null, null };

        int mMask;
        public int value { get { return mMask; } set { mMask = value; } }
        public static implicit operator int(LayerMask mask) { return mask.mMask; }
        public static implicit operator LayerMask(int intVal) { LayerMask m; m.mMask = intVal; return m; }

        // 未知的名字分到下一个空闲的用户层（8..31）；都满了返回 -1
        public static int NameToLayer(string layerName)
        {
            // Unity gives -1 for any name missing from the project's layer table. Here such a name
            // takes a user layer and keeps it for every later call.
            if (string.IsNullOrEmpty(layerName)) return -1;
            lock (sNames)
            {
                for (int i = 0; i < 32; i++) if (sNames[i] == layerName) return i;
                for (int i = 8; i < 32; i++)
                {
                    if (sNames[i] != null) continue;
                    sNames[i] = layerName;
                    return i;
                }
            }
            return -1;
        }
    }
}
