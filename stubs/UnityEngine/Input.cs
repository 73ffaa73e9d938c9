// Stand-in for the Unity engine: the keyboard, as the host feeds it one frame at a time.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, C, V, E, Q, W, S, UpArrow, DownArrow, LeftArrow, RightArrow }

    public static class Input
    {
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);

        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
    }
}
