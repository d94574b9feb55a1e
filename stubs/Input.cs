// Stand-in for the Unity engine's input, screen and pointer (no device is read). Press, Release and
// Click are the stand-in's own: the host's part calls them for what a player would do.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        internal static readonly HashSet<string> held = new HashSet<string>();
        internal static readonly HashSet<string> down = new HashSet<string>();

        public static bool GetKeyDown(string name)
        {
            return down.Contains(name);
        }

        public static bool GetKey(string name)
        {
            return held.Contains(name);
        }

        /// <summary>The key is down from the next frame on; GetKeyDown is true in that frame only.</summary>
        public static void Press(string name)
        {
            held.Add(name);
            down.Add(name);
        }

        public static void Release(string name)
        {
            held.Remove(name);
        }

        /// <summary>A mouse-up at this point, held in Event.current for the next frame.</summary>
        public static void Click(Vector2 position)
        {
            Event.current.mousePosition = position;
            Event.current.clicked = true;
        }
    }

    public class Event
    {
        public static Event current = new Event();

        /// <summary>The pointer in GUI coordinates, y down.</summary>
        public Vector2 mousePosition;

        internal bool clicked;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Screen
    {
        public static int width => 1024;

        public static int height => 768;
    }
}
