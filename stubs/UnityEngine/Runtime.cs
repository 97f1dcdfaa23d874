// Stand-in for the Unity engine (not Unity's code): time, input, screen and device, application and
// levels, PlayerPrefs, Resources, Debug and the coroutine yield instructions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        static float delta, now, fixedTime;
        internal static float levelLoadTime;
        internal static bool inFixedStep;
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        public static float realtimeSinceStartup { get; private set; }
        public static int frameCount { get; private set; }
        public static float deltaTime { get { return inFixedStep ? fixedDeltaTime : delta; } }
        public static float time { get { return now; } }
        public static float timeSinceLevelLoad { get { return now - levelLoadTime; } }

        internal static void BeginFrame(float realDelta)
        {
            delta = realDelta * timeScale;
            now += delta;
            realtimeSinceStartup += realDelta;
            frameCount++;
        }
        internal static void Reset() { delta = now = fixedTime = levelLoadTime = realtimeSinceStartup = 0; frameCount = 0; timeScale = 1f; fixedDeltaTime = 0.02f; }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum KeyCode { None, Escape }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        /// <summary>
        /// Input.acceleration only returns this stored value, while Unity reads the device's
        /// accelerometer.
        /// </summary>
        internal static Vector3 accelerationValue = new Vector3(0, 0, -1f);
        public static bool multiTouchEnabled = true;
        public static Vector3 acceleration { get { return accelerationValue; } }
        public static Touch[] touches { get { return Host.input.touches.ToArray(); } }
        public static int touchCount { get { return Host.input.touches.Length; } }
        public static Touch GetTouch(int index) { return Host.input.touches[index]; }
        public static Vector3 mousePosition { get { return Host.input.mousePosition; } }
        /// <summary>
        /// Only button 0 is ever reported here, whereas Unity also reports the other mouse buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && Host.input.mouseDown; }
        public static bool GetMouseButton(int button) { return button == 0 && Host.input.mouseHeld; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && Host.input.mouseUp; }
        public static bool GetKey(KeyCode key) { return key != KeyCode.None && Host.input.key == key; }
    }

    public static class Screen
    {
        /// <summary>
        /// The size stays fixed unless set internally, whereas Unity reports the actual screen or
        /// window.
        /// </summary>
        public static int width { get; internal set; } = 1136;
        public static int height { get; internal set; } = 640;
    }

    public enum iPhoneGeneration
    {
        Unknown, iPhone, iPhone3G, iPhone3GS, iPodTouch1Gen, iPodTouch2Gen, iPodTouch3Gen, iPad1Gen, iPhone4, iPodTouch4Gen,
        iPad2Gen, iPhone4S, iPad3Gen, iPhone5, iPodTouch5Gen, iPadMini1Gen, iPad4Gen, iPhone5C, iPhone5S, iPhone6, iPhone6Plus,
        iPhoneUnknown, iPadUnknown, iPodTouchUnknown
    }
    public static class iPhoneSettings { public static iPhoneGeneration generation { get; internal set; } = iPhoneGeneration.Unknown; }
    public static class iPhone { public static iPhoneGeneration generation { get { return iPhoneSettings.generation; } } }
    public enum iPhoneMovieControlMode { Full, Minimal, CancelOnTouch, Hidden }
    public static class iPhoneUtils
    {
        /// <summary>
        /// This only logs the path and plays nothing, unlike Unity, which shows the movie full
        /// screen.
        /// </summary>
        public static void PlayMovie(string path, Color bgColor, iPhoneMovieControlMode controlMode) { Debug.Log("PlayMovie " + path); }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        public static int loadedLevel { get { return Host.Scenes.Keys.ToList().IndexOf(loadedLevelName); } }
        /// <summary>The stand-in cannot prove the build is genuine.</summary>
        public static bool genuine { get { return false; } }
        public static void LoadLevel(string name) { Host.pendingLevel = name; }
        public static AsyncOperation LoadLevelAsync(string name)
        {
            Host.pendingLevel = name;
            return Host.pendingOperation = new AsyncOperation();
        }
        /// <summary>
        /// The URL is recorded and written out, not opened in a browser as Unity does.
        /// </summary>
        public static void OpenURL(string url) { Host.OpenedUrls.Add(url); Host.Write("OpenURL " + url); }
        public static void Quit() { Host.QuitRequested = true; }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static void SetFloat(string key, float value) { prefs[key] = value; }
        public static void SetString(string key, string value) { prefs[key] = value; }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static bool HasKey(string key) { return prefs.ContainsKey(key); }
        public static void DeleteKey(string key) { prefs.Remove(key); }
        public static void DeleteAll() { prefs.Clear(); }
        /// <summary>
        /// Nothing is written, so prefs live only in this process's memory, while Unity keeps them
        /// on disk between runs.
        /// </summary>
        public static void Save() { }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public static class Resources
    {
        /// <summary>The game's Resources folders, searched in order (the build copies them beside the program).</summary>
        public static readonly List<string> Folders = new List<string> { Path.Combine(AppContext.BaseDirectory, "Resources") };

        /// <summary>
        /// Any file with a matching name comes back as a TextAsset holding its text, whatever its
        /// kind, unlike Unity, which loads the asset as its own type.
        /// </summary>
        public static Object Load(string path)
        {
            foreach (string folder in Folders)
            {
                string dir = Path.GetDirectoryName(Path.Combine(folder, path));
                if (!Directory.Exists(dir)) continue;
                string file = Directory.GetFiles(dir).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path));
                if (file != null) return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) };
            }
            return null;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Host.Write(Convert.ToString(message)); }
        public static void LogWarning(object message) { Host.Write("Warning: " + message); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message) { Host.Write("Error: " + message); }
        public static void LogException(Exception exception) { Host.Write("Exception: " + exception); }
        /// <summary>
        /// These four draw calls do nothing here; Unity draws the lines in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction { internal bool done; }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForFixedUpdate : YieldInstruction { }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;
    }
}
