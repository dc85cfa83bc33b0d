// Stand-in for the Unity engine (UnityEngine): MonoBehaviour (coroutines, Invoke) and the yield
// instructions a coroutine can wait on. The frame loop that drives them is EngineLoop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool mAwoken;   // Awake 已调用
        internal bool mOn;       // OnEnable 已调用且未 OnDisable
        internal bool mStarted;  // Start 已调用

        // ---- 协程 ----
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) { Debug.LogError("Coroutine continue failure"); return null; }
            if (mDestroyed || mGameObject == null || !mGameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(this, routine, null);
            EngineLoop.StartCoroutine(co);
            return co;
        }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = MagicMethods.FindMessage(GetType(), methodName, value);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            if (mDestroyed || mGameObject == null || !mGameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            IEnumerator routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value });
            Coroutine co = new Coroutine(this, routine, methodName);
            EngineLoop.StartCoroutine(co);
            return co;
        }
        public void StopCoroutine(IEnumerator routine) { EngineLoop.StopCoroutines(this, c => c.mRoot == routine); }
        public void StopCoroutine(Coroutine routine) { if (routine != null && routine.mOwner == this) routine.Stop(); }
        public void StopCoroutine(string methodName) { EngineLoop.StopCoroutines(this, c => c.mMethodName == methodName); }
        public void StopAllCoroutines() { EngineLoop.StopCoroutines(this, null); }

        // ---- Invoke ----
        public void Invoke(string methodName, float time) { EngineLoop.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineLoop.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { EngineLoop.CancelInvokes(this, null); }
        public void CancelInvoke(string methodName) { EngineLoop.CancelInvokes(this, methodName); }
        public bool IsInvoking() { return EngineLoop.IsInvoking(this, null); }
        public bool IsInvoking(string methodName) { return EngineLoop.IsInvoking(this, methodName); }
    }

    public class YieldInstruction { }

    // 运行中的协程：一栈嵌套的 IEnumerator 和它当前在等的东西
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour mOwner;
        internal readonly IEnumerator mRoot;
        internal readonly string mMethodName;
        internal readonly Stack<IEnumerator> mStack = new Stack<IEnumerator>();
        internal bool mFinished;
        internal object mWait;        // 当前 yield 的对象
        internal int mWaitFrame;      // yield null 时的帧号
        internal float mWaitUntil;    // WaitForSeconds 的到期时间
        internal int mEndOfFramePass; // WaitForEndOfFrame 时的帧末序号

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            mOwner = owner;
            mRoot = routine;
            mMethodName = methodName;
            mStack.Push(routine);
        }

        internal void Stop()
        {
            mFinished = true;
            mStack.Clear();
            mWait = null;
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    // 异步操作（ResourceRequest 等）的基类：协程等到 isDone
    public class AsyncOperation : YieldInstruction
    {
        internal bool mIsDone;
        /// <summary>
        /// Becomes true only when set from outside this class.
        /// </summary>
        public bool isDone { get { return mIsDone; } }
        /// <summary>
        /// Jumps straight from 0 to 1 here, whereas Unity reports intermediate values while the
        /// operation runs.
        /// </summary>
        public float progress { get { return mIsDone ? 1f : 0f; } }
    }
}
