// Stand-in for the Unity engine (UnityEngine): EngineLoop is NOT a Unity API. It is this stand-in's
// driver of the player loop, for the start program and tests: Frame() runs one frame the way Unity
// does (Start, Update, Invoke, coroutines, LateUpdate, end of frame, deferred Destroy),
// Run(n) runs n frames, RunUntil waits for a condition, Reset() destroys everything so a test can
// boot again. Time is virtual: every frame advances Time by DeltaTime.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class EngineLoop
    {
        static readonly List<GameObject> sGameObjects = new List<GameObject>();
        static readonly List<MonoBehaviour> sBehaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> sCoroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> sInvokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, float>> sPendingDestroy = new List<KeyValuePair<Object, float>>();
        static readonly Queue<Action> sMainThreadQueue = new Queue<Action>();
        static bool sDirty;
        static int sEndOfFramePass;
        static int sMainThreadId = -1;
        static int sErrorCount;

        /// <summary>每帧推进的虚拟时间（秒），默认 1/30。</summary>
        public static float DeltaTime = 1f / 30f;

        /// <summary>有 WWW 在途时，每帧最多等它这么多毫秒（真实时间），免得空转很多帧。</summary>
        public static int NetworkWaitMs = 20;

        /// <summary>Debug.LogError / LogException / LogAssert 的次数（测试可断言"无错误"）。</summary>
        public static int ErrorCount { get { return sErrorCount; } }

        /// <summary>最后一条错误日志。</summary>
        public static string LastError { get; private set; }

        /// <summary>每条日志都会回调（message, stackTrace, type），测试可挂钩。</summary>
        public static event Action<string, string, LogType> LogHook;

        /// <summary>是否正在执行 Frame()。</summary>
        public static bool InFrame { get; private set; }

        internal static bool IsMainThread
        {
            get { return sMainThreadId < 0 || sMainThreadId == Thread.CurrentThread.ManagedThreadId; }
        }

        // 别的线程（SDK 回调、网络）要在主线程执行的事，放到下一帧开头
        internal static void PostToMainThread(Action a)
        {
            lock (sMainThreadQueue) sMainThreadQueue.Enqueue(a);
        }

        public static void Run(int frames)
        {
            for (int i = 0; i < frames; i++) Frame();
        }

        public static bool RunUntil(Func<bool> cond, int maxFrames)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (cond()) return true;
                Frame();
            }
            return cond();
        }

        public static void Frame()
        {
            sMainThreadId = Thread.CurrentThread.ManagedThreadId;
            // This blocks in real time for up to NetworkWaitMs while a WWW is in flight. Unity
            // never holds a frame waiting on a download.
            if (WWW.PendingCount > 0 && NetworkWaitMs > 0) WWW.WaitAny(NetworkWaitMs);
            InFrame = true;
            try
            {
                Time.Advance(DeltaTime);
                RunMainThreadQueue();
                Input.BeginFrame();

                MonoBehaviour[] bs = sBehaviours.ToArray();
                // Start：在第一次 Update 之前
                foreach (MonoBehaviour b in bs) CallStart(b);
                // No FixedUpdate pass runs anywhere in this loop, unlike Unity, which calls
                // FixedUpdate on its fixed timestep before Update.
                bs = sBehaviours.ToArray();
                foreach (MonoBehaviour b in bs)
                {
                    if (!Updatable(b)) continue;
                    MagicMethods mm = MagicMethods.Get(b.GetType());
                    if (mm.Update != null) Call(b, mm.Update);
                }
                RunInvokes();
                RunCoroutines(false);
                foreach (MonoBehaviour b in bs)
                {
                    if (!Updatable(b)) continue;
                    MagicMethods mm = MagicMethods.Get(b.GetType());
                    if (mm.LateUpdate != null) Call(b, mm.LateUpdate);
                }
                sEndOfFramePass++;
                RunCoroutines(true);
                // Objects destroyed this frame with no delay are only removed here, after the
                // end-of-frame coroutines have run, so those coroutines still see them alive. In
                // Unity such objects are gone before rendering, and WaitForEndOfFrame resumes only
                // after rendering.
                RunPendingDestroys();
                Compact();
            }
            finally
            {
                InFrame = false;
            }
        }

        /// <summary>销毁所有物体、清空协程/Invoke/输入/时间等状态，测试可重新启动。</summary>
        public static void Reset()
        {
            foreach (GameObject go in sGameObjects.ToArray())
            {
                if (go.mDestroyed || go.transform.mParent != null) continue;
                DestroyNow(go);
            }
            sGameObjects.Clear();
            sBehaviours.Clear();
            sCoroutines.Clear();
            sInvokes.Clear();
            sPendingDestroy.Clear();
            lock (sMainThreadQueue) sMainThreadQueue.Clear();
            sEndOfFramePass = 0;
            sErrorCount = 0;
            LastError = null;
            Time.ResetClock();
            Input.ResetState();
            Resources.ResetState();
            PlayerPrefs.ResetState();
            Application.ResetState();
            WWW.ResetState();
        }

        internal static void RecordLog(string message, string stackTrace, LogType type)
        {
            if (type == LogType.Error || type == LogType.Exception || type == LogType.Assert)
            {
                Interlocked.Increment(ref sErrorCount);
                LastError = message;
            }
            Action<string, string, LogType> hook = LogHook;
            if (hook != null) hook(message, stackTrace, type);
        }

        // ---- 注册 ----
        internal static void RegisterGameObject(GameObject go)
        {
            if (sMainThreadId < 0) sMainThreadId = Thread.CurrentThread.ManagedThreadId;
            sGameObjects.Add(go);
        }
        internal static void RegisterComponent(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null) sBehaviours.Add(b);
        }
        internal static IEnumerable<GameObject> AllGameObjects()
        {
            foreach (GameObject go in sGameObjects.ToArray())
                if (!go.mDestroyed) yield return go;
        }
        static void Compact()
        {
            if (!sDirty) return;
            sDirty = false;
            sGameObjects.RemoveAll(g => g.mDestroyed);
            sBehaviours.RemoveAll(b => b.mDestroyed);
            sCoroutines.RemoveAll(c => c.mFinished);
            sInvokes.RemoveAll(i => i.mCancelled);
        }

        // ---- 激活状态：Awake / OnEnable / OnDisable ----
        internal static void RefreshActive(GameObject go)
        {
            if (go.mDestroyed || go.mIsAsset) return;
            bool act = go.activeInHierarchy;
            foreach (Component c in go.mComponents.ToArray()) RefreshComponent(c, act);
            if (!act)
            {
                // 物体失活时它的协程都停止
                foreach (Coroutine co in sCoroutines)
                    if (!co.mFinished && ReferenceEquals(co.mOwner.mGameObject, go)) { co.Stop(); sDirty = true; }
            }
            foreach (Transform child in go.transform.mChildren.ToArray()) RefreshActive(child.mGameObject);
        }

        internal static void RefreshComponent(Component c, bool goActive)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b == null || b.mDestroyed || b.mGameObject.mIsAsset) return;
            MagicMethods mm = MagicMethods.Get(b.GetType());
            if (goActive && !b.mAwoken)
            {
                b.mAwoken = true;
                if (mm.Awake != null) Call(b, mm.Awake);
                if (b.mDestroyed) return;
                goActive = b.mGameObject.activeInHierarchy;
            }
            bool on = goActive && b.mEnabled;
            if (on && !b.mOn)
            {
                b.mOn = true;
                if (mm.OnEnable != null) Call(b, mm.OnEnable);
            }
            else if (!on && b.mOn)
            {
                b.mOn = false;
                if (mm.OnDisable != null) Call(b, mm.OnDisable);
            }
        }

        static bool Updatable(MonoBehaviour b) { return !b.mDestroyed && b.mOn && b.mStarted; }

        static void CallStart(MonoBehaviour b)
        {
            if (b.mDestroyed || !b.mOn || b.mStarted) return;
            b.mStarted = true;
            MagicMethods mm = MagicMethods.Get(b.GetType());
            if (mm.Start == null) return;
            object ret = Call(b, mm.Start);
            IEnumerator routine = ret as IEnumerator;
            if (routine != null && !b.mDestroyed) b.StartCoroutine(routine);
        }

        // 调用一个消息方法，异常照 Unity 的做法记日志，不打断循环
        internal static object Call(MonoBehaviour b, MethodInfo m) { return SafeInvoke(b, m, null); }
        internal static object SafeInvoke(object target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
            catch (Exception e)
            {
                Debug.LogException(e, target as Object);
                return null;
            }
        }

        // ---- 销毁 ----
        internal static void ScheduleDestroy(Object obj, float delay)
        {
            sPendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + Mathf.Max(0f, delay)));
        }

        static void RunPendingDestroys()
        {
            if (sPendingDestroy.Count == 0) return;
            float now = Time.time;
            List<Object> due = new List<Object>();
            for (int i = 0; i < sPendingDestroy.Count; i++)
            {
                if (sPendingDestroy[i].Value > now) continue;
                due.Add(sPendingDestroy[i].Key);
                sPendingDestroy.RemoveAt(i);
                i--;
            }
            foreach (Object o in due) DestroyNow(o);
        }

        internal static void DestroyNow(Object obj)
        {
            if (Object.IsNull(obj)) return;
            GameObject go = obj as GameObject;
            if (go != null) { DestroyGameObject(go); return; }
            Component c = obj as Component;
            if (c != null)
            {
                if (c is Transform)
                {
                    Debug.LogError("Destroying the transform component is not allowed.");
                    return;
                }
                DestroyComponent(c);
                return;
            }
            obj.OnDestroyedInternal();
        }

        static void DestroyGameObject(GameObject go)
        {
            List<GameObject> all = new List<GameObject>();
            Collect(go, all);
            // 先 OnDisable，再 OnDestroy，最后统一标记为已销毁（回调里彼此仍可访问）
            foreach (GameObject g in all)
                foreach (Component c in g.mComponents.ToArray())
                {
                    MonoBehaviour b = c as MonoBehaviour;
                    if (b == null || !b.mOn) continue;
                    b.mOn = false;
                    MagicMethods mm = MagicMethods.Get(b.GetType());
                    if (mm.OnDisable != null) Call(b, mm.OnDisable);
                }
            foreach (GameObject g in all)
                foreach (Component c in g.mComponents.ToArray())
                {
                    MonoBehaviour b = c as MonoBehaviour;
                    if (b == null || !b.mAwoken || b.mDestroyed) continue;
                    MagicMethods mm = MagicMethods.Get(b.GetType());
                    if (mm.OnDestroy != null) Call(b, mm.OnDestroy);
                }
            Transform t = go.transform;
            if (t.mParent != null) { t.mParent.mChildren.Remove(t); t.mParent = null; }
            foreach (GameObject g in all)
            {
                foreach (Component c in g.mComponents) MarkComponentDestroyed(c);
                g.mDestroyed = true;
            }
            sDirty = true;
        }

        static void Collect(GameObject go, List<GameObject> all)
        {
            if (go.mDestroyed) return;
            all.Add(go);
            foreach (Transform child in go.transform.mChildren.ToArray()) Collect(child.mGameObject, all);
        }

        static void DestroyComponent(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null)
            {
                MagicMethods mm = MagicMethods.Get(b.GetType());
                if (b.mOn)
                {
                    b.mOn = false;
                    if (mm.OnDisable != null) Call(b, mm.OnDisable);
                }
                if (b.mAwoken && mm.OnDestroy != null) Call(b, mm.OnDestroy);
            }
            if (c.mGameObject != null) c.mGameObject.mComponents.Remove(c);
            MarkComponentDestroyed(c);
            sDirty = true;
        }

        static void MarkComponentDestroyed(Component c)
        {
            c.mDestroyed = true;
            MonoBehaviour b = c as MonoBehaviour;
            if (b == null) return;
            b.mOn = false;
            foreach (Coroutine co in sCoroutines) if (ReferenceEquals(co.mOwner, b)) co.Stop();
            foreach (InvokeEntry e in sInvokes) if (ReferenceEquals(e.mOwner, b)) e.mCancelled = true;
        }

        // ---- 协程 ----
        internal static void StartCoroutine(Coroutine co)
        {
            sCoroutines.Add(co);
            Step(co);
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine co in sCoroutines)
            {
                if (co.mFinished || !ReferenceEquals(co.mOwner, owner)) continue;
                if (match == null || match(co)) { co.Stop(); sDirty = true; }
            }
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in sCoroutines.ToArray())
            {
                if (co.mFinished) continue;
                if ((co.mWait is WaitForEndOfFrame) != endOfFrame) continue;
                if (Ready(co)) Step(co);
            }
        }

        static bool Ready(Coroutine co)
        {
            object w = co.mWait;
            if (w is WaitForSeconds) return Time.time >= co.mWaitUntil;
            if (w is WaitForEndOfFrame) return sEndOfFramePass > co.mEndOfFramePass;
            if (w is Coroutine) return ((Coroutine)w).mFinished;
            if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
            if (w is WWW) return ((WWW)w).isDone;
            return Time.frameCount > co.mWaitFrame;
        }

        // 推进协程直到它 yield 一个要等待的对象或结束
        static void Step(Coroutine co)
        {
            while (!co.mFinished)
            {
                if (co.mStack.Count == 0) { co.Stop(); sDirty = true; return; }
                IEnumerator top = co.mStack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e, co.mOwner);
                    co.Stop();
                    sDirty = true;
                    return;
                }
                if (co.mFinished) return;
                if (!more)
                {
                    co.mStack.Pop();
                    continue;
                }
                object cur = top.Current;
                IEnumerator nested = cur as IEnumerator;
                if (nested != null) { co.mStack.Push(nested); continue; }
                co.mWait = cur;
                co.mWaitFrame = Time.frameCount;
                co.mEndOfFramePass = sEndOfFramePass;
                WaitForSeconds ws = cur as WaitForSeconds;
                if (ws != null) co.mWaitUntil = Time.time + ws.m_Seconds;
                return;
            }
        }

        // ---- Invoke ----
        sealed class InvokeEntry
        {
            public MonoBehaviour mOwner;
            public string mMethod;
            public float mTime;
            public float mRepeat;
            public bool mCancelled;
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            if (owner.mDestroyed) return;
            sInvokes.Add(new InvokeEntry { mOwner = owner, mMethod = method, mTime = Time.time + Mathf.Max(0f, time), mRepeat = repeat });
        }

        internal static void CancelInvokes(MonoBehaviour owner, string method)
        {
            foreach (InvokeEntry e in sInvokes)
                if (ReferenceEquals(e.mOwner, owner) && (method == null || e.mMethod == method)) { e.mCancelled = true; sDirty = true; }
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            foreach (InvokeEntry e in sInvokes)
                if (!e.mCancelled && ReferenceEquals(e.mOwner, owner) && (method == null || e.mMethod == method)) return true;
            return false;
        }

        static void RunInvokes()
        {
            float now = Time.time;
            foreach (InvokeEntry e in sInvokes.ToArray())
            {
                if (e.mCancelled || e.mTime > now) continue;
                if (e.mRepeat > 0f) e.mTime += e.mRepeat;
                else { e.mCancelled = true; sDirty = true; }
                if (e.mOwner.mDestroyed) { e.mCancelled = true; continue; }
                MethodInfo m = MagicMethods.FindMessage(e.mOwner.GetType(), e.mMethod, null);
                if (m == null || m.GetParameters().Length != 0)
                {
                    Debug.LogError("Trying to Invoke method: " + e.mOwner.GetType().Name + "." + e.mMethod + " couldn't be called.");
                    continue;
                }
                SafeInvoke(e.mOwner, m, null);
            }
        }

        static void RunMainThreadQueue()
        {
            while (true)
            {
                Action a;
                lock (sMainThreadQueue)
                {
                    if (sMainThreadQueue.Count == 0) return;
                    a = sMainThreadQueue.Dequeue();
                }
                try { a(); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }

        /// <summary>程序退出：对每个活着的 MonoBehaviour 调用 OnApplicationQuit。</summary>
        internal static void Quit()
        {
            foreach (MonoBehaviour b in sBehaviours.ToArray())
            {
                if (b.mDestroyed || !b.mAwoken) continue;
                MagicMethods mm = MagicMethods.Get(b.GetType());
                if (mm.OnApplicationQuit != null) Call(b, mm.OnApplicationQuit);
            }
        }
    }
}
