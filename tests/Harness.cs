using System.Collections.Generic;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using Xunit;

// The game and the Unity stand-in keep their state in statics: its tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Boots the game the way start/ does, against the server stand-in (in this process, on a free
    /// port of 127.0.0.1, reached through http_proxy as the README's start does), with a fresh
    /// persistent folder. Each boot first clears what the last one left, as a new process would:
    /// the engine's objects, and the game's statics (cleared, then their initialisers run again).
    /// </summary>
    public static class Harness
    {
        public static readonly GameServer.Game Server;

        static Harness()
        {
            string tDir = AppContext.BaseDirectory;
            Server = new GameServer.Game(Path.Combine(tDir, "replies"), new GameServer.ResourceFiles(Path.Combine(tDir, "files")), 500);
            GameServer.HttpServer tHttp = new GameServer.HttpServer(0, Server.Handle);
            Server.BaseUrl = "http://127.0.0.1:" + tHttp.Port + "/";
            tHttp.Start();
            Environment.SetEnvironmentVariable("http_proxy", Server.BaseUrl);
            Environment.SetEnvironmentVariable("no_proxy", "");
        }

        public static com.rg.VeldeTor.VeldeTor Boot()
        {
            string tPersist = Path.Combine(Path.GetTempPath(), "veldetor-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_PATH", tPersist);
            EngineLoop.Reset();
            foreach (Type t in typeof(com.rg.VeldeTor.VeldeTor).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (!f.IsInitOnly && !f.IsLiteral) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
                if (t.TypeInitializer != null) RunInitializerAgain(t);
            }
            return Program.Boot();
        }

        // A type initializer runs once per process (ConstructorInfo.Invoke won't run it again): call
        // its code directly.
        static void RunInitializerAgain(Type _type)
        {
            DynamicMethod tCall = new DynamicMethod("cctor", null, Type.EmptyTypes, _type.Module, true);
            ILGenerator tIl = tCall.GetILGenerator();
            tIl.Emit(OpCodes.Ldc_I8, (long)_type.TypeInitializer.MethodHandle.GetFunctionPointer());
            tIl.Emit(OpCodes.Conv_I);
            tIl.EmitCalli(OpCodes.Calli, CallingConventions.Standard, null, Type.EmptyTypes, null);
            tIl.Emit(OpCodes.Ret);
            tCall.Invoke(null, null);
        }

        /// <summary>
        /// Boots and enters the main screen as a player past the first play does: taps the start
        /// screen, which signs in through the SDK (its stand-in's default account is the server's
        /// seeded player, who has a name), updates the resources, logs in and loads home.
        /// </summary>
        public static void EnterHome()
        {
            Boot();
            RunUntil(() => com.rg.VeldeTor.UMain.mr != null && com.rg.VeldeTor.UMain.mr.uAccount != null && com.rg.VeldeTor.Dt.inst.dlist != null, "the network reply");
            PlayerPrefs.SetInt("FIRSTPLAY_KEY", 1);
            Click(com.rg.VeldeTor.UMain.mr.uAccount.go.GetComponentsInChildren<Transform>(true).First(t => t.name == "RgTexture_login_bg01").gameObject);
            RunUntil(() => com.rg.VeldeTor.SceneMgr.inst.isFinished, "the main screen");
        }

        /// <summary>Signs in as the seeded player of that uid (the SDK stand-in's token follows it).</summary>
        public static void As(string _uid, Action _signIn)
        {
            Environment.SetEnvironmentVariable("BSGAMESDK_UID", _uid);
            try
            {
                _signIn();
            }
            finally
            {
                Environment.SetEnvironmentVariable("BSGAMESDK_UID", null);
            }
        }

        /// <summary>A tap on a button, as NGUI hands it to the button's listener.</summary>
        public static void Click(GameObject _go)
        {
            UIEventListener.Get(_go).onClick(_go);
        }

        /// <summary>Taps the main building (bid 1), then the entry of _function in its function menu.</summary>
        public static void MainBuildingFunction(string _function)
        {
            Click(com.rg.VeldeTor.UMain.mr.newBoard.mDicHadBuild[1].mBuild.go);
            RunUntil(() => com.rg.VeldeTor.UMain.mr.uSetHadBuildMenu != null, "the main building's menu");
            Click(com.rg.VeldeTor.UMain.mr.uSetHadBuildMenu.go.GetComponentsInChildren<UIEventListener>(true).First(l => _function.Equals(l.parameter)).gameObject);
        }

        /// <summary>Taps 确定 on the confirm window that is open.</summary>
        public static void Confirm()
        {
            Click(com.rg.VeldeTor.UMain.mr.go.GetComponentsInChildren<UILabel>(true).First(l => l.text == "确定").transform.parent.gameObject);
        }

        // Lookups the window tests share: a window's labels and sprites, and the requests the server saw.
        public static List<string> Labels(com.rg.VeldeTor.RgContainer _win)
        {
            return _win.go.GetComponentsInChildren<UILabel>(true).Select(l => l.text).ToList();
        }

        public static GameObject Sprite(com.rg.VeldeTor.RgContainer _win, string _name)
        {
            return _win.go.GetComponentsInChildren<UISprite>(true).First(s => s.spriteName == _name).gameObject;
        }

        public static List<GameObject> Sprites(com.rg.VeldeTor.RgContainer _win, string _spriteName)
        {
            return _win.go.GetComponentsInChildren<UISprite>(true).Where(s => s.spriteName == _spriteName).Select(s => s.gameObject).ToList();
        }

        public static GameObject LabelParent(com.rg.VeldeTor.RgContainer _win, string _text)
        {
            return _win.go.GetComponentsInChildren<UILabel>(true).Last(l => l.text == _text).transform.parent.gameObject;
        }

        public static bool HasLabel(com.rg.VeldeTor.RgContainer _win, string _text)
        {
            return _win.go.GetComponentsInChildren<UILabel>(true).Any(l => l.text == _text);
        }

        public static int LastSeen()
        {
            return Harness.Server.SeenRequests().Select(s => s.n).DefaultIfEmpty(0).Last();
        }

        public static List<Dictionary<string, string>> Seen(int _from, string _type)
        {
            return Harness.Server.SeenRequests().Where(s => s.n > _from && s.query.GetValueOrDefault("type") == _type).Select(s => s.query).ToList();
        }

        /// <summary>
        /// Runs frames until the condition holds; fails the test if it does not within a minute of
        /// real time (server replies, downloads and unpacking run on other threads, as fast as the
        /// machine lets them), or, for a wait that needs more game time than that, _frames frames.
        /// </summary>
        public static void RunUntil(Func<bool> _cond, string _what, int _frames = 0)
        {
            System.Diagnostics.Stopwatch tClock = System.Diagnostics.Stopwatch.StartNew();
            for (int i = 0; !_cond(); i++)
            {
                Assert.True(i < _frames || tClock.Elapsed < TimeSpan.FromMinutes(1), "never reached: " + _what + " (last error: " + EngineLoop.LastError + ")");
                EngineLoop.Frame();
            }
        }
    }
}
