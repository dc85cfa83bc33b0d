// Stand-in for BuglyAgent, the crash-report SDK's Unity agent (VeldeTor.Awake sets it up). It
// reports nothing anywhere: it logs what it is given, keeps the registered log callback and,
// once EnableExceptionHandler has run, hands that callback every error and exception the game
// logs (Application.logMessageReceived) or lets escape (AppDomain), as the agent does.
using System;
using UnityEngine;

public static class BuglyAgent
{
    public delegate void LogCallbackDelegate(string condition, string stackTrace, LogType type);

    static LogCallbackDelegate sLogCallback;
    static bool sDebugMode;
    static string sAppId;
    static bool sHandlerOn;
    static bool sInCallback;

    public static void ConfigDebugMode(bool _enable)
    {
        sDebugMode = _enable;
        Debug.Log("BuglyAgent.ConfigDebugMode: " + _enable);
    }

    public static void RegisterLogCallback(LogCallbackDelegate _handler)
    {
        sLogCallback = _handler;
        Debug.Log("BuglyAgent.RegisterLogCallback: " + (_handler == null ? "none" : _handler.Method.DeclaringType + "." + _handler.Method.Name));
    }

    public static void InitWithAppId(string _appId)
    {
        sAppId = _appId;
        Debug.Log("BuglyAgent.InitWithAppId: " + _appId + " (nothing is sent)");
    }

    public static void EnableExceptionHandler()
    {
        if (sHandlerOn)
        {
            return;
        }
        sHandlerOn = true;
        Application.logMessageReceived += OnLog;
        AppDomain.CurrentDomain.UnhandledException += OnUnhandled;
        Debug.Log("BuglyAgent.EnableExceptionHandler");
    }

    static void OnLog(string _condition, string _stackTrace, LogType _type)
    {
        if (_type == LogType.Error || _type == LogType.Exception || _type == LogType.Assert)
        {
            Report(_condition, _stackTrace, _type);
        }
    }

    static void OnUnhandled(object _sender, UnhandledExceptionEventArgs _e)
    {
        Exception tEx = _e.ExceptionObject as Exception;
        Report(tEx == null ? Convert.ToString(_e.ExceptionObject) : tEx.GetType().Name + ": " + tEx.Message,
            tEx == null ? string.Empty : tEx.StackTrace, LogType.Exception);
    }

    // The callback itself may log; what it logs is not reported again.
    static void Report(string _condition, string _stackTrace, LogType _type)
    {
        if (sLogCallback == null || sInCallback)
        {
            return;
        }
        if (sDebugMode)
        {
            Debug.Log("BuglyAgent: report [" + _type + "] " + _condition + " (app " + sAppId + ", not sent)");
        }
        sInCallback = true;
        try
        {
            sLogCallback(_condition, _stackTrace, _type);
        }
        finally
        {
            sInCallback = false;
        }
    }
}
