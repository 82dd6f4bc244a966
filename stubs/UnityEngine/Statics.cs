// A plain stand-in for the Unity engine (not Unity's code): time, input, screen, application,
// settings, resources and the log.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Fixed at one sixtieth of a second here; Unity gives the measured time of the last frame.
        /// </summary>
        public static float deltaTime => 1f / 60f;
    }

    public enum KeyCode
    {
        None, A, D, M, N, S, T, W, Space, Escape, Pause, SysReq, UpArrow, DownArrow, LeftArrow, RightArrow,
        LeftAlt, RightAlt, LeftControl, RightControl, Mouse0, JoystickButton3,
        Joystick1Button0, Joystick1Button1, Joystick1Button2, Joystick1Button3
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 mousePosition;
        public static bool GetKey(KeyCode k) => held.Contains(k);
        public static bool GetKeyDown(KeyCode k) => down.Contains(k);
        public static bool GetKeyUp(KeyCode k) => up.Contains(k);
        public static bool anyKey => held.Count > 0;
        public static bool anyKeyDown => down.Count > 0;
        public static float GetAxis(string name) => axes.TryGetValue(name, out var v) ? v : 0;
    }

    public enum EventType { KeyDown, KeyUp }

    public class Event
    {
        public static Event current;
        public EventType type;
        public KeyCode keyCode;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed size here; Unity reports the current screen or window size.
        /// </summary>
        public static int width => 1920;
        public static int height => 1080;
    }

    public static class Application
    {
        public static void Quit() => Engine.QuitRequested = true;
        public static void LoadLevel(string name) => Engine.PendingScene = name;
        /// <summary>
        /// Writes the view's text, or an empty file, where Unity saves a PNG image of the game
        /// view.
        /// </summary>
        public static void CaptureScreenshot(string file) => File.WriteAllText(file, Engine.View?.Invoke() ?? "");
    }

    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        internal static void Forget() => values = null;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static int GetInt(string key) => Values.TryGetValue(key, out var v) ? v : 0;
        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            File.WriteAllLines(FileName, Values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Resources
    {
        public static Object Load(string name) => Engine.Assets.TryGetValue(name, out var o) ? o : null;
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.Error.WriteLine(message);
    }
}
