// Stand-in for the Unity engine (not Unity itself): values, resources, input, GUI and the
// static services that src/ calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() => $"RGBA({r:0.###}, {g:0.###}, {b:0.###}, {a:0.###})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        internal bool Contains(float px, float py) => px >= x && px < x + width && py >= y && py < y + height;
        public override string ToString() => $"(x:{x:0.##}, y:{y:0.##}, width:{width:0.##}, height:{height:0.##})";
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    // A blank placeholder: it holds a size and a name, no pixels.
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object { }

    public static class Resources
    {
        // No assets ship: every load is a blank placeholder named after its path.
        public static Object Load(string path, Type systemTypeInstance)
        {
            var o = (Object)Activator.CreateInstance(systemTypeInstance);
            o.name = path;
            return o;
        }
    }

    public static class Random
    {
        internal static System.Random source = new System.Random();
        public static float value => (float)source.NextDouble();
        public static void InitState(int seed) { source = new System.Random(seed); }
    }

    public static class Debug
    {
        public static void Log(object message) { Host.log.WriteLine(message); }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var v) ? v : defaultValue;
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 888;
        public static int height { get; internal set; } = 555;
    }

    public static class Input
    {
        // Screen space, origin at the bottom left; set by the host.
        public static Vector3 mousePosition { get; internal set; }
        internal static float scrollWheel;
        public static float GetAxis(string axisName) => axisName == "Mouse ScrollWheel" ? scrollWheel : 0f;
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class GUI
    {
        // GUI space, origin at the top left: the click the host is handing to OnGUI, if any.
        internal static float? clickX, clickY;

        // The button under this event's click, else the index passed in.
        public static int Toolbar(Rect position, int selected, string[] texts)
        {
            if (clickX is float x && clickY is float y && position.Contains(x, y))
                return (int)((x - position.x) / (position.width / texts.Length));
            return selected;
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            Host.drawn.Add(image.name + " " + position);
        }
    }
}
