// Stand-in for the Unity engine's immediate-mode GUI (no renderer): each drawing call writes one line
// to standard output, saying what it draws and where, for example "Label (656,27,200,25) Score : 0".
using System;

namespace UnityEngine
{
    public static class GUI
    {
        public static Color color;
        public static GUISkin skin = new GUISkin();

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Draw("Label", position, text);
        }

        /// <summary>True in the frame of a click that lies inside the button.</summary>
        public static bool Button(Rect position, string text)
        {
            Draw("Button", position, text);
            return Event.current.clicked && position.Contains(Event.current.mousePosition);
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            Draw("DrawTexture", position, image ? image.name : "");
        }

        internal static void Draw(string what, Rect r, string text)
        {
            Console.WriteLine(FormattableString.Invariant($"{what} ({r.x},{r.y},{r.width},{r.height}) {text.Replace("\n", "\\n")}"));
        }
    }

    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect, string text, GUIStyle style)
        {
            GUI.Draw("BeginArea", screenRect, text);
        }

        public static void EndArea()
        {
        }
    }

    public class GUIStyle
    {
    }

    public class GUISkin
    {
        public GUIStyle window = new GUIStyle();
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color green => new Color(0, 1, 0, 1);
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Font : Object
    {
    }

    /// <summary>Keeps its colour; drawing it is the renderer's part, which is not rebuilt.</summary>
    public class GUITexture : Component
    {
        public Color color;
    }
}
