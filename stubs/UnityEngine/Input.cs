// Stand-in for UnityEngine's Input: a keyboard and mouse that the host or a test presses and
// releases between frames (SetKey, SetMouseButton, SetAxis, SetScroll); the scripts read them.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        RightShift = 303,
        LeftShift = 304,
        RightControl = 305,
        LeftControl = 306,
        Mouse0 = 323,
        Mouse1 = 324,
        Mouse2 = 325
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> heldLastFrame = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static float scroll;

        public static Vector2 mouseScrollDelta { get; private set; }

        /// <summary>Host side: holds or releases a key from the next frame on.</summary>
        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed)
            {
                held.Add(key);
            }
            else
            {
                held.Remove(key);
            }
        }

        /// <summary>Host side: holds or releases a mouse button (0 left, 1 right, 2 middle).</summary>
        public static void SetMouseButton(int button, bool pressed) => SetKey(KeyCode.Mouse0 + button, pressed);

        /// <summary>Host side: the value an axis ("Horizontal", "Vertical", "Mouse X", "Mouse Y") gives until set again.</summary>
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        /// <summary>Host side: the wheel turns this much in the next frame.</summary>
        public static void SetScroll(float y) => scroll = y;

        internal static void BeginFrame()
        {
            down.Clear();
            up.Clear();
            foreach (KeyCode k in held)
            {
                if (!heldLastFrame.Contains(k))
                {
                    down.Add(k);
                }
            }
            foreach (KeyCode k in heldLastFrame)
            {
                if (!held.Contains(k))
                {
                    up.Add(k);
                }
            }
            heldLastFrame.Clear();
            heldLastFrame.UnionWith(held);
            mouseScrollDelta = new Vector2(0, scroll);
            scroll = 0;
        }

        internal static void Reset()
        {
            held.Clear();
            heldLastFrame.Clear();
            down.Clear();
            up.Clear();
            axes.Clear();
            scroll = 0;
            mouseScrollDelta = Vector2.zero;
        }

        public static bool GetKey(KeyCode key) => heldLastFrame.Contains(key);

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        public static bool GetKeyUp(KeyCode key) => up.Contains(key);

        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);

        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;
    }
}
