// Stand-in for the Unity engine (UnityEngine): Time. Virtual clock advanced by EngineLoop.Frame
// (deterministic for tests): every frame adds EngineLoop.DeltaTime.
namespace UnityEngine
{
    public static class Time
    {
        static float sTime;
        static float sUnscaledTime;
        static float sDeltaTime;
        static float sUnscaledDeltaTime;
        static int sFrameCount;

        public static float timeScale { get; set; } = 1f;

        public static float time { get { return sTime; } }
        public static float deltaTime { get { return sDeltaTime; } }
        public static float unscaledTime { get { return sUnscaledTime; } }
        public static float unscaledDeltaTime { get { return sUnscaledDeltaTime; } }
        /// <summary>
        /// Returns the virtual unscaled clock advanced per frame, whereas Unity reports real
        /// wall-clock seconds since startup, which keep counting even when no frame runs.
        /// </summary>
        public static float realtimeSinceStartup { get { return sUnscaledTime; } }
        public static int frameCount { get { return sFrameCount; } }

        internal static void Advance(float dt)
        {
            sFrameCount++;
            sUnscaledDeltaTime = dt;
            sUnscaledTime += dt;
            sDeltaTime = dt * timeScale;
            sTime += sDeltaTime;
        }

        internal static void ResetClock()
        {
            sTime = 0f;
            sUnscaledTime = 0f;
            sDeltaTime = 0f;
            sUnscaledDeltaTime = 0f;
            sFrameCount = 0;
            timeScale = 1f;
        }
    }
}
