// Plain stand-in for the Unity engine, not the engine: only the members that src/ and the start call.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Return,
        Escape,
        UpArrow,
        DownArrow,
        RightArrow,
        LeftArrow,
        Mouse0
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        static List<KeyCode> held = new List<KeyCode>();
        static List<KeyCode> heldLastFrame = new List<KeyCode>();

        // True while the key is held.
        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        // True only in the frame the key went down.
        public static bool GetKeyDown(KeyCode key)
        {
            return held.Contains(key) && !heldLastFrame.Contains(key);
        }

        // The player's side: holds a key down or lets it go, from the next frame on.
        public static void SetKey(KeyCode key, bool down)
        {
            held.Remove(key);
            if (down)
            {
                held.Add(key);
            }
        }

        internal static void EndFrame()
        {
            heldLastFrame = new List<KeyCode>(held);
        }

        internal static void Reset()
        {
            held.Clear();
            heldLastFrame.Clear();
            mousePosition = new Vector3();
        }
    }
}
