// Stand-in for the Unity engine (UnityEngine): Application (paths, platform, reachability, log
// callbacks, Quit, OpenURL, CaptureScreenshot). The persistent folder is the env var
// UNITY_PERSISTENT_PATH, by default <program folder>/persistent, created if missing.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        static string sPersistentPath;

        public static event LogCallback logMessageReceived;

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            LogCallback a = logMessageReceived;
            if (a != null) a(condition, stackTrace, type);
        }

        static string BaseDir
        {
            get { return AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar); }
        }

        public static string persistentDataPath
        {
            get
            {
                if (sPersistentPath == null)
                {
                    string p = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_PATH");
                    if (string.IsNullOrEmpty(p)) p = Path.Combine(BaseDir, "persistent");
                    sPersistentPath = Path.GetFullPath(p).Replace('\\', '/').TrimEnd('/');
                }
                Directory.CreateDirectory(sPersistentPath);
                return sPersistentPath;
            }
        }
        /// <summary>
        /// The program folder here, whereas a Unity player points at its own data folder next to
        /// the executable.
        /// </summary>
        public static string dataPath { get { return BaseDir.Replace('\\', '/'); } }

        /// <summary>运行平台；这里不是移动设备，默认 LinuxPlayer，可设置。</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        /// <summary>
        /// Fixed at true here, whereas Unity reports false in the Editor outside Play mode.
        /// </summary>
        public static bool isPlaying { get { return true; } }
        /// <summary>网络可达性，默认局域网可达，可设置。</summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        public static string version { get; set; } = "1.0";
        /// <summary>
        /// A fixed default that tests may set, while Unity reports the operating system's language
        /// and does not let code set it.
        /// </summary>
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.ChineseSimplified;

        /// <summary>是否调用过 Quit（这里没有进程可关，只记下）。</summary>
        public static bool isQuitRequested { get; private set; }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            if (isQuitRequested) return;
            isQuitRequested = true;
            EngineLoop.Quit();
        }

        /// <summary>
        /// Only logs the URL here; Unity opens it in the system's default browser.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }

        // 没有屏幕：写一张屏幕大小的黑色 PNG（Unity 在移动端写到 persistentDataPath）
        public static void CaptureScreenshot(string filename) { CaptureScreenshot(filename, 1); }
        /// <summary>
        /// superSize is ignored here, while Unity multiplies the captured resolution by it, and the
        /// file is written at once rather than at the end of the frame.
        /// </summary>
        public static void CaptureScreenshot(string filename, int superSize)
        {
            string path = Path.IsPathRooted(filename) ? filename : Path.Combine(persistentDataPath, filename);
            try
            {
                File.WriteAllBytes(path, Png.Blank(Screen.width, Screen.height));
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        internal static void ResetState()
        {
            sPersistentPath = null;
            isQuitRequested = false;
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WP8Player = 20,
        WebGLPlayer = 17
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
        Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian,
        Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian,
        Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified,
        ChineseTraditional, Unknown
    }
}
