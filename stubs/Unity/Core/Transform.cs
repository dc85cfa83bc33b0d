// Stand-in for the Unity engine (UnityEngine): Transform, the hierarchy (parent, children, Find by
// path) and local/world position, rotation and scale computed for real.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform mParent;
        internal readonly List<Transform> mChildren = new List<Transform>();
        internal Vector3 mLocalPosition = Vector3.zero;
        internal Quaternion mLocalRotation = Quaternion.identity;
        internal Vector3 mLocalScale = Vector3.one;

        public bool hasChanged { get; set; }

        // ---- 层级 ----
        public Transform parent
        {
            get { return mParent; }
            set { SetParent(value, true); }
        }
        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (mDestroyed) return;
            if (!SetParentInternal(p, worldPositionStays)) return;
            EngineLoop.RefreshActive(mGameObject);
        }

        internal bool SetParentInternal(Transform p, bool worldPositionStays)
        {
            if (ReferenceEquals(p, null) || p.mDestroyed) p = null;
            if (ReferenceEquals(p, mParent)) return false;
            for (Transform t = p; t != null; t = t.mParent)
            {
                if (ReferenceEquals(t, this))
                {
                    Debug.LogError("Cannot set the parent of the GameObject '" + name + "' to one of its children.");
                    return false;
                }
            }
            Vector3 wp = position;
            Quaternion wr = rotation;
            Vector3 ws = lossyScale;
            if (mParent != null) mParent.mChildren.Remove(this);
            mParent = p;
            if (p != null) p.mChildren.Add(this);
            if (worldPositionStays)
            {
                rotation = wr;
                position = wp;
                Vector3 ps = p != null ? p.lossyScale : Vector3.one;
                mLocalScale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
            }
            hasChanged = true;
            return true;
        }
        static float Div(float a, float b) { return b == 0f ? a : a / b; }

        public Transform root
        {
            get { Transform t = this; while (t.mParent != null) t = t.mParent; return t; }
        }
        public int childCount { get { return mChildren.Count; } }
        public Transform GetChild(int index) { return mChildren[index]; }
        public bool IsChildOf(Transform p)
        {
            for (Transform t = this; t != null; t = t.mParent) if (ReferenceEquals(t, p)) return true;
            return false;
        }

        // 按名字或 "a/b/c" 路径查找子物体（含未激活的）
        public Transform Find(string n)
        {
            if (n == null) return null;
            Transform cur = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                if (part == "..") next = cur.mParent;
                else
                {
                    foreach (Transform c in cur.mChildren)
                        if (c.name == part) { next = c; break; }
                }
                if (next == null) return null;
                cur = next;
            }
            return cur;
        }

        /// <summary>
        /// Walks a copy of the child list taken when enumeration starts, so children added or
        /// removed during the loop are not seen; Unity's enumerator reads children live by index.
        /// </summary>
        public IEnumerator GetEnumerator() { return mChildren.ToArray().GetEnumerator(); }

        // ---- 本地量 ----
        public Vector3 localPosition { get { return mLocalPosition; } set { mLocalPosition = value; hasChanged = true; } }
        public Quaternion localRotation { get { return mLocalRotation; } set { mLocalRotation = value; hasChanged = true; } }
        public Vector3 localScale { get { return mLocalScale; } set { mLocalScale = value; hasChanged = true; } }
        public Vector3 localEulerAngles
        {
            get { return mLocalRotation.eulerAngles; }
            set { mLocalRotation = Quaternion.Euler(value); hasChanged = true; }
        }

        // ---- 世界量 ----
        public Vector3 position
        {
            get { return mParent != null ? mParent.TransformPoint(mLocalPosition) : mLocalPosition; }
            set { mLocalPosition = mParent != null ? mParent.InverseTransformPoint(value) : value; hasChanged = true; }
        }
        public Quaternion rotation
        {
            get { return mParent != null ? mParent.rotation * mLocalRotation : mLocalRotation; }
            set { mLocalRotation = mParent != null ? Quaternion.Inverse(mParent.rotation) * value : value; hasChanged = true; }
        }
        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }
        public Vector3 lossyScale
        {
            get { return mParent != null ? Vector3.Scale(mParent.lossyScale, mLocalScale) : mLocalScale; }
        }

        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 v = mLocalPosition + mLocalRotation * Vector3.Scale(mLocalScale, p);
            return mParent != null ? mParent.TransformPoint(v) : v;
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 v = mParent != null ? mParent.InverseTransformPoint(p) : p;
            v = Quaternion.Inverse(mLocalRotation) * (v - mLocalPosition);
            return new Vector3(Div(v.x, mLocalScale.x), Div(v.y, mLocalScale.y), Div(v.z, mLocalScale.z));
        }
        public Vector3 TransformVector(Vector3 v) { return TransformPoint(v) - TransformPoint(Vector3.zero); }
        public Vector3 InverseTransformVector(Vector3 v) { return InverseTransformPoint(v) - InverseTransformPoint(Vector3.zero); }
    }
}
