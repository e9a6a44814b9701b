// Stand-in for UnityEngine.Input and KeyCode: key and pointer state fed by Host.Key and the Host pointer calls.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
        A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
        N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, Mouse0 = 323, Mouse1 = 324
    }

    public sealed class Input
    {
        class KeyState
        {
            public bool down;
            public int downFrame = -1;
            public int upFrame = -1;
        }

        static readonly Dictionary<string, KeyState> keys = new Dictionary<string, KeyState>();

        public static Vector3 mousePosition { get; internal set; }

        internal static void SetKey(string name, bool down)
        {
            KeyState k;
            if (!keys.TryGetValue(name, out k)) keys[name] = k = new KeyState();
            if (k.down == down) return;
            k.down = down;
            int frame = Engine.inStep ? Time.frameCount : Time.frameCount + 1;
            if (down) k.downFrame = frame;
            else k.upFrame = frame;
        }

        internal static void Reset()
        {
            keys.Clear();
            mousePosition = Vector3.zero;
        }

        static KeyState Get(string name)
        {
            KeyState k;
            return keys.TryGetValue(name, out k) ? k : null;
        }

        static string NameOf(KeyCode key)
        {
            if (key >= KeyCode.A && key <= KeyCode.Z) return key.ToString().ToLowerInvariant();
            if (key >= KeyCode.Alpha0 && key <= KeyCode.Alpha9) return ((int)key - 48).ToString();
            switch (key)
            {
                case KeyCode.Space: return "space";
                case KeyCode.Return: return "return";
                case KeyCode.Escape: return "escape";
                case KeyCode.Tab: return "tab";
                case KeyCode.Backspace: return "backspace";
                case KeyCode.UpArrow: return "up";
                case KeyCode.DownArrow: return "down";
                case KeyCode.LeftArrow: return "left";
                case KeyCode.RightArrow: return "right";
                case KeyCode.LeftShift: return "left shift";
                case KeyCode.RightShift: return "right shift";
                case KeyCode.LeftControl: return "left ctrl";
                case KeyCode.RightControl: return "right ctrl";
                case KeyCode.Mouse0: return "mouse 0";
                case KeyCode.Mouse1: return "mouse 1";
            }
            return key.ToString().ToLowerInvariant();
        }

        /// <summary>
        /// A key name that was never fed in reads as not held, even one Unity does not know. Unity
        /// throws an ArgumentException for an unknown key name.
        /// </summary>
        public static bool GetKey(string name) { KeyState k = Get(name); return k != null && k.down; }
        public static bool GetKey(KeyCode key) { return GetKey(NameOf(key)); }
        public static bool GetKeyDown(string name) { KeyState k = Get(name); return k != null && k.down && k.downFrame == Time.frameCount; }
        public static bool GetKeyDown(KeyCode key) { return GetKeyDown(NameOf(key)); }
        public static bool GetKeyUp(string name) { KeyState k = Get(name); return k != null && !k.down && k.upFrame == Time.frameCount; }
        public static bool GetKeyUp(KeyCode key) { return GetKeyUp(NameOf(key)); }
        public static bool GetMouseButton(int button) { return GetKey("mouse " + button); }
    }
}
