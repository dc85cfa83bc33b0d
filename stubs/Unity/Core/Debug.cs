// Stand-in for the Unity engine (UnityEngine): Debug. Logs go to standard output (and to
// Application.logMessageReceived and EngineLoop.LogHook); errors are counted in EngineLoop.ErrorCount.
using System;

namespace UnityEngine
{
    public static class Debug
    {

        public static void Log(object message) { Write(LogType.Log, message, null); }
        /// <summary>
        /// Context is dropped here and in each overload below, unlike Unity, which ties it to the
        /// console entry so the message can point at that object.
        /// </summary>
        public static void Log(object message, Object context) { Write(LogType.Log, message, null); }
        public static void LogWarning(object message) { Write(LogType.Warning, message, null); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message, null); }
        public static void LogError(object message) { Write(LogType.Error, message, Environment.StackTrace); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message, Environment.StackTrace); }
        public static void LogException(Exception exception) { LogException(exception, null); }
        public static void LogException(Exception exception, Object context)
        {
            Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace);
        }

        static void Write(LogType type, object message, string stackTrace)
        {
            string text = message == null ? "Null" : message.ToString();
            string prefix = type == LogType.Log ? "" : (type == LogType.Warning ? "[Warning] " : "[" + type + "] ");
            Console.Out.WriteLine(prefix + text);
            if (type == LogType.Exception && stackTrace != null) Console.Out.WriteLine(stackTrace);
            EngineLoop.RecordLog(text, stackTrace ?? string.Empty, type);
            Application.RaiseLog(text, stackTrace ?? string.Empty, type);
        }
    }

    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }
}
