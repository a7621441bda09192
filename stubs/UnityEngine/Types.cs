// Stand-in for the Unity engine's value types and static services (maths, time, input, log,
// application, screen). Time and input are set by the host each frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero { get { return new Vector2(0, 0); } }
        /// <summary>
        /// Compares exactly, so vectors that differ only by rounding are unequal, as are Vector3s
        /// at 644; Unity's == treats vectors whose difference is tiny as equal.
        /// </summary>
        public static bool operator ==(Vector2 a, Vector2 b) { return a.x == b.x && a.y == b.y; }
        public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }
        public override bool Equals(object o) { return o is Vector2 v && v == this; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode(); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object o) { return o is Vector3 v && v == this; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion identity { get { return new Quaternion(); } }
        /// <summary>
        /// Keeps the angles exactly as given, so -90 reads back as -90, whereas Unity converts to a
        /// quaternion and reads back 270.
        /// </summary>
        public static Quaternion Euler(Vector3 e) { return new Quaternion { eulerAngles = e }; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red { get { return new Color(1, 0, 0); } }
        public static Color green { get { return new Color(0, 1, 0); } }
        public static Color blue { get { return new Color(0, 0, 1); } }
        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color black { get { return new Color(0, 0, 0); } }
        public static Color Lerp(Color a, Color b, float t)
        {
            t = Mathf.Clamp01(t);
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }
        public static bool operator ==(Color x, Color y) { return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a; }
        public static bool operator !=(Color x, Color y) { return !(x == y); }
        public override bool Equals(object o) { return o is Color c && c == this; }
        public override int GetHashCode() { return r.GetHashCode() ^ g.GetHashCode() ^ b.GetHashCode(); }
    }

    public static class Mathf
    {
        public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
        public static float Clamp01(float v) { return Clamp(v, 0f, 1f); }
        public static float Round(float v) { return (float)Math.Round(v, MidpointRounding.ToEven); }
        public static int RoundToInt(float v) { return (int)Math.Round(v, MidpointRounding.ToEven); }
        public static float Floor(float v) { return (float)Math.Floor(v); }
        public static int CeilToInt(float v) { return (int)Math.Ceiling(v); }
        public static float Abs(float v) { return Math.Abs(v); }
        public static int Max(int a, int b) { return Math.Max(a, b); }
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
    }

    public static class Random
    {
        private static System.Random rng = new System.Random();
        public static void InitState(int seed) { rng = new System.Random(seed); }
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
    }

    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        /// <summary>
        /// Grows only by the frame lengths passed to Engine.Frame, not with wall-clock time as in
        /// Unity.
        /// </summary>
        public static float realtimeSinceStartup { get { return unscaledTime; } }
        public static int frameCount { get; private set; }
        internal static void Advance(float dt)
        {
            unscaledDeltaTime = deltaTime = dt;
            unscaledTime += dt; time += deltaTime; frameCount++;
        }
        internal static void Reset() { deltaTime = unscaledDeltaTime = time = unscaledTime = 0; frameCount = 0; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
        public static void LogException(Exception e) { Console.WriteLine("Exception: " + e); }
    }

    public enum RuntimePlatform { OSXPlayer, WindowsPlayer, IPhonePlayer, Android, LinuxPlayer }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        public static string persistentDataPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "OhSir");
        /// <summary>
        /// Only logs and sets Engine.QuitRequested, and the process keeps running, unlike a Unity
        /// player, which closes.
        /// </summary>
        public static void Quit() { Debug.Log("Application.Quit"); Engine.QuitRequested = true; }
    }

    public struct Resolution { public int width, height; }

    public static class Screen
    {
        public static int width = 1920, height = 1080;
        public static bool fullScreen;
        public static Resolution[] resolutions = { new Resolution { width = 1920, height = 1080 } };
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }

    public enum KeyCode { None, Backspace, Return, Escape, Space, KeypadEnter, UpArrow, DownArrow, RightArrow, LeftArrow }

    public static class Input
    {
        private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        private static readonly bool[] mouse = new bool[3];
        public static Vector3 mousePosition;
        public static Vector2 mouseScrollDelta;

        public static bool GetKey(KeyCode k) { return held.Contains(k); }
        public static bool GetKeyDown(KeyCode k) { return down.Contains(k); }
        public static bool GetMouseButton(int b) { return mouse[b]; }

        /// Host side: a key goes down this frame (held until SetKey(k, false)).
        public static void SetKey(KeyCode k, bool pressed)
        {
            if (pressed && held.Add(k)) down.Add(k);
            if (!pressed) held.Remove(k);
        }
        public static void SetMouseButton(int b, bool pressed) { mouse[b] = pressed; }
        internal static void EndFrame() { down.Clear(); mouseScrollDelta = Vector2.zero; }
        internal static void Reset() { held.Clear(); EndFrame(); Array.Clear(mouse, 0, 3); mousePosition = Vector3.zero; }
    }

    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }

    public class AnimationCurve
    {
        public Keyframe[] keys;
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
        public float Evaluate(float t)
        {
            if (keys == null || keys.Length == 0) return 0;
            if (t <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
                if (t <= keys[i].time) return Mathf.Lerp(keys[i - 1].value, keys[i].value, (t - keys[i - 1].time) / (keys[i].time - keys[i - 1].time));
            return keys[keys.Length - 1].value;
        }
    }
    public struct Keyframe { public float time, value; public Keyframe(float t, float v) { time = t; value = v; } }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Passes over a Camera only when it is missing or destroyed, not when disabled, unlike
        /// Unity, which returns the first enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main { get { return Engine.Live().Where(g => g.activeInHierarchy && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c); } }
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// Loads a scene at the end of the frame through the host's scene builder.
        public static void LoadScene(string name) { Debug.Log("LoadScene " + name); Engine.RequestScene(name); }
    }
}
