// Stand-in for the Unity engine (not Unity's code): the frame's input, time and
// screen, as the host sets them for each frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        UpArrow,
        DownArrow
    }

    public static class Input
    {
        internal static ICollection<string> keys = new string[0];
        internal static bool mouseButton;

        public static Vector3 mousePosition { get; internal set; }

        // A key that the host presses goes down and is held for that one frame.
        public static bool GetKey(string name)
        {
            return keys.Contains(name);
        }

        public static bool GetKeyDown(string name)
        {
            return keys.Contains(name);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return GetKeyDown(key == KeyCode.UpArrow ? "up" : "down");
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && mouseButton;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 600;
        public static bool lockCursor;
        public static bool showCursor = true;
    }
}
