// Stand-in for the Unity engine (UnityEngine): Input, Touch, TouchPhase, KeyCode. There is no screen
// or device here: Input reports nothing unless a test sets it with the stand-in's setters
// (Input.SetTouches, SetMousePosition, SetMouseButton, SetKey). "Down"/"Up" are worked out per frame
// from what was held in the previous frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static Touch[] sTouches = new Touch[0];
        static Vector3 sMousePosition;
        static readonly HashSet<int> sHeld = new HashSet<int>();      // 测试设置的按住状态
        static HashSet<int> sFrame = new HashSet<int>();              // 本帧的按住状态
        static HashSet<int> sPrev = new HashSet<int>();               // 上一帧的按住状态
        const int kMouseBase = 100000;

        /// <summary>
        /// Stored but never read here, so SetTouches reports every touch it was given even when
        /// this is false.
        /// </summary>
        public static bool multiTouchEnabled { get; set; } = true;

        public static int touchCount { get { return sTouches.Length; } }
        public static Touch[] touches { get { return (Touch[])sTouches.Clone(); } }
        public static Touch GetTouch(int index) { return sTouches[index]; }
        public static Vector3 mousePosition { get { return sMousePosition; } }

        public static bool GetMouseButton(int button) { return sFrame.Contains(kMouseBase + button); }
        public static bool GetMouseButtonDown(int button) { return Down(kMouseBase + button); }
        public static bool GetMouseButtonUp(int button) { return Up(kMouseBase + button); }
        /// <summary>
        /// Reads only SetKey state, so GetKey(KeyCode.Mouse0) and the other mouse key codes do not
        /// follow SetMouseButton here, whereas in Unity they report the mouse buttons.
        /// </summary>
        public static bool GetKey(KeyCode key) { return sFrame.Contains((int)key); }
        public static bool GetKeyDown(KeyCode key) { return Down((int)key); }

        static bool Down(int k) { return sFrame.Contains(k) && !sPrev.Contains(k); }
        static bool Up(int k) { return !sFrame.Contains(k) && sPrev.Contains(k); }

        // ---- 替身专用：测试用来模拟输入 ----
        public static void SetTouches(params Touch[] touches) { sTouches = touches ?? new Touch[0]; }
        public static void SetMousePosition(Vector3 position) { sMousePosition = position; }
        public static void SetMouseButton(int button, bool held) { Set(kMouseBase + button, held); }
        public static void SetKey(KeyCode key, bool held) { Set((int)key, held); }
        // 下一帧起生效：那一帧的 Down/Up 对照上一帧
        static void Set(int k, bool held)
        {
            if (held) sHeld.Add(k); else sHeld.Remove(k);
        }

        internal static void BeginFrame()
        {
            sPrev = sFrame;
            sFrame = new HashSet<int>(sHeld);
        }

        internal static void ResetState()
        {
            sTouches = new Touch[0];
            sMousePosition = Vector3.zero;
            sHeld.Clear();
            sFrame = new HashSet<int>();
            sPrev = new HashSet<int>();
        }
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }

    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Clear = 12,
        Return = 13,
        Pause = 19,
        Escape = 27,
        Space = 32,
        Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52,
        Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
        A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
        N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
        Delete = 127,
        KeypadEnter = 271,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
        Insert = 277,
        Home = 278,
        End = 279,
        PageUp = 280,
        PageDown = 281,
        F1 = 282, F2 = 283, F3 = 284, F4 = 285, F5 = 286, F6 = 287, F7 = 288, F8 = 289, F9 = 290, F10 = 291, F11 = 292, F12 = 293,
        RightShift = 303,
        LeftShift = 304,
        RightControl = 305,
        LeftControl = 306,
        RightAlt = 307,
        LeftAlt = 308,
        Menu = 319,
        Mouse0 = 323,
        Mouse1 = 324,
        Mouse2 = 325,
        JoystickButton0 = 330,
        JoystickButton1 = 331
    }
}
