// Stand-in for the Unity engine (UnityEngine): Animation, AnimationClip, Animator, AnimationCurve
// (evaluated for real), WrapMode. Nothing is drawn; an animation reports playing from Play until its
// clip's length has passed (or forever when looping).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Clamp = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }

    public sealed class AnimationClip : Object
    {
        /// <summary>
        /// The length is settable and is only what was stored. Unity's AnimationClip.length is
        /// read-only and comes from the clip's own keys.
        /// </summary>
        public float length { get; set; }
        public WrapMode wrapMode { get; set; }
    }

    public sealed class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationClip> mClips = new Dictionary<string, AnimationClip>();
        AnimationClip mPlaying;
        float mStartTime;

        public AnimationClip clip { get; set; }
        public WrapMode wrapMode { get; set; }

        public void AddClip(AnimationClip clip, string newName) { mClips[newName] = clip; }
        public bool Play() { return Start(clip); }
        public bool Play(string animation)
        {
            AnimationClip c;
            return mClips.TryGetValue(animation, out c) && Start(c);
        }
        public void Stop() { mPlaying = null; }

        bool Start(AnimationClip c)
        {
            if (c == null) return false;
            mPlaying = c;
            mStartTime = Time.time;
            return true;
        }

        public bool isPlaying
        {
            get
            {
                if (mPlaying == null) return false;
                WrapMode w = mPlaying.wrapMode != WrapMode.Default ? mPlaying.wrapMode : wrapMode;
                if (w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever) return true;
                return Time.time - mStartTime < mPlaying.length;
            }
        }
        public bool IsPlaying(string name)
        {
            AnimationClip c;
            return mClips.TryGetValue(name, out c) && ReferenceEquals(c, mPlaying) && isPlaying;
        }
    }

    public class Animator : Behaviour
    {
        public float speed { get; set; } = 1f;
        public string currentState { get; private set; }
        /// <summary>
        /// Only the name is stored. No controller or state machine runs, whereas Unity's Play
        /// switches the controller's state.
        /// </summary>
        public void Play(string stateName) { currentState = stateName; }
    }

    public struct Keyframe
    {
        public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = 0f; outTangent = 0f; }
        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent;
        }
        public float time { get; set; }
        public float value { get; set; }
        public float inTangent { get; set; }
        public float outTangent { get; set; }
    }

    // 关键帧之间按 Hermite 插值（与 Unity 相同的切线含义），两端之外取端点值
    public class AnimationCurve
    {
        List<Keyframe> mKeys = new List<Keyframe>();

        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

        public Keyframe[] keys
        {
            get { return mKeys.ToArray(); }
            set { mKeys = new List<Keyframe>(value ?? new Keyframe[0]); mKeys.Sort((a, b) => a.time.CompareTo(b.time)); }
        }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float tangent = timeEnd != timeStart ? (valueEnd - valueStart) / (timeEnd - timeStart) : 0f;
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, tangent), new Keyframe(timeEnd, valueEnd, tangent, 0f));
        }

        /// <summary>
        /// Times outside the keys always clamp to the end values. Unity's curve has preWrapMode and
        /// postWrapMode that can loop or ping-pong instead.
        /// </summary>
        public float Evaluate(float time)
        {
            int n = mKeys.Count;
            if (n == 0) return 0f;
            if (n == 1 || time <= mKeys[0].time) return mKeys[0].value;
            if (time >= mKeys[n - 1].time) return mKeys[n - 1].value;
            int i = 1;
            while (mKeys[i].time < time) i++;
            Keyframe a = mKeys[i - 1], b = mKeys[i];
            float dt = b.time - a.time;
            if (dt <= 0f) return b.value;
            if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent)) return a.value;
            float t = (time - a.time) / dt;
            float t2 = t * t, t3 = t2 * t;
            float h00 = 2f * t3 - 3f * t2 + 1f, h10 = t3 - 2f * t2 + t, h01 = -2f * t3 + 3f * t2, h11 = t3 - t2;
            return h00 * a.value + h10 * dt * a.outTangent + h01 * b.value + h11 * dt * b.inTangent;
        }
    }
}
