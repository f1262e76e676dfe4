// Stand-in for the Unity engine's values, components and platform services that the scripts use:
// vectors, input, the camera, colliders, sound, texts, buttons, PlayerPrefs, Screen and Application.
// Nothing is drawn or played; what would be seen or heard is printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public Vector2 normalized
        {
            get
            {
                float length = (float)Math.Sqrt(x * x + y * y);
                return length > 0 ? new Vector2(x / length, y / length) : new Vector2();
            }
        }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z); }
    }

    public struct Color { }

    public struct Rect { }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Application
    {
        public static int loadedLevel { get { return EngineRunner.loadedScene; } }
        public static void OpenURL(string url) { Console.WriteLine("Open URL: " + url); }
        /// <summary>Nothing is rendered: the file is a blank placeholder.</summary>
        public static void CaptureScreenshot(string filename)
        {
            File.WriteAllBytes(filename, new byte[0]);
            Console.WriteLine("Screenshot: " + filename);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Settable fields here, starting at 1080 by 1920 and changed by the screen command;
        /// Unity's Screen.width and height are read-only and report the real display.
        /// </summary>
        public static int width = 1080;
        public static int height = 1920;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Resources
    {
        /// <summary>
        /// Does nothing and returns void in this stub; Unity's unloads unused assets and returns an
        /// AsyncOperation.
        /// </summary>
        public static void UnloadUnusedAssets() { }
    }

    /// <summary>Saved values, kept as key=value lines in PlayerPrefs.txt in the current folder.</summary>
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(file)
                        ? File.ReadAllLines(file).Where(l => l.Contains('=')).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1))
                        : new Dictionary<string, string>();
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : defaultValue;
        }
        public static void SetInt(string key, int value) { SetString(key, value.ToString()); }
        public static string GetString(string key) { return Values.TryGetValue(key, out string v) ? v : ""; }
        public static void SetString(string key, string value)
        {
            Values[key] = value;
            // Writes the file on every set in this stub; Unity keeps changes in memory until
            // PlayerPrefs.Save or quitting.
            Save();
        }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }
        static void Save() { File.WriteAllLines(file, Values.Select(p => p.Key + "=" + p.Value)); }
    }

    public enum TouchPhase { Began, Moved, Ended }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>The touches of the current frame, set by the host through EngineRunner.Touch.</summary>
    public static class Input
    {
        internal static List<Touch> touches = new List<Touch>();
        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }
    }

    /// <summary>An orthographic camera, 5 units half-height, centred on its position.</summary>
    public class Camera : Component
    {
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            float halfHeight = 5, halfWidth = halfHeight * Screen.width / Screen.height;
            return new Vector3(c.x + (2 * p.x / Screen.width - 1) * halfWidth, c.y + (2 * p.y / Screen.height - 1) * halfHeight, c.z + p.z);
        }
    }

    public class Collider2D : Component { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 offset;

        public bool OverlapPoint(Vector2 point)
        {
            Vector3 p = transform.position;
            // Ignores the object's scale: the box is size alone around position plus offset, while
            // Unity's collider scales with the transform.
            return Math.Abs(point.x - p.x - offset.x) <= size.x / 2 && Math.Abs(point.y - p.y - offset.y) <= size.y / 2;
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Component
    {
        public bool mute;
        public void PlayOneShot(AudioClip clip)
        {
            if (!mute) Console.WriteLine("Sound: " + clip.name);
        }
        internal override string Describe() { return mute ? "[muted]" : "[sound on]"; }
    }

    public class Animator : Component
    {
        readonly HashSet<string> triggers = new HashSet<string>();
        public void SetTrigger(string name) { triggers.Add(name); }
        public void ResetTrigger(string name) { triggers.Remove(name); }
    }

    public class LineRenderer : Component
    {
        readonly Vector3[] positions = new Vector3[2];
        public void SetPosition(int index, Vector3 position) { positions[index] = position; }
        internal override string Describe() { return "line " + positions[0] + " to " + positions[1]; }
    }

    public class GUIText : Component
    {
        public string text = "";
        internal override string Describe() { return "\"" + text + "\""; }
    }

    public class TextMesh : Component
    {
        public string text = "";
        internal override string Describe() { return "\"" + text + "\""; }
    }

    namespace UI
    {
        public class Text : Component
        {
            public string text = "";
            internal override string Describe() { return "\"" + text + "\""; }
        }

        public class Button : Component
        {
            public bool interactable = true;
            public bool IsInteractable() { return interactable; }
            internal override string Describe() { return interactable ? "[button]" : "[button off]"; }
        }
    }
}
