// Stand-in for Unity's static services that the scripts call: PlayerPrefs (kept in a file),
// Time, Application, Random, Debug, Input, Screen, GUI, and the WaitForSeconds and WWW that
// coroutines wait on.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        internal static void Open(string path)
        {
            file = path;
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] part = line.Split('\t');
                if (part.Length != 3) continue;
                values[part[1]] = part[0] == "f" ? (object)float.Parse(part[2], CultureInfo.InvariantCulture) : int.Parse(part[2], CultureInfo.InvariantCulture);
            }
        }

        internal static IEnumerable<string> Lines()
        {
            return values.OrderBy(v => v.Key, StringComparer.Ordinal)
                .Select(v => (v.Value is float ? "f\t" : "i\t") + v.Key + "\t" + Convert.ToString(v.Value, CultureInfo.InvariantCulture));
        }

        static void Set(string key, object value)
        {
            values[key] = value;
            // Each set rewrites the whole file at once here; Unity keeps the change in memory and
            // writes it to disk on PlayerPrefs.Save or when the application quits.
            if (file != null) File.WriteAllLines(file, Lines());
        }

        public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }

        public static float GetFloat(string key) { return values.TryGetValue(key, out object v) && v is float f ? f : 0f; }

        public static void SetInt(string key, int value) { Set(key, value); }

        public static void SetFloat(string key, float value) { Set(key, value); }

        public static bool HasKey(string key) { return values.ContainsKey(key); }
    }

    public static class Time
    {
        /// <summary>The frame time times timeScale.</summary>
        public static float deltaTime { get; internal set; }

        public static float timeScale = 1f;
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        /// <summary>Replaces the whole scene after the current frame.</summary>
        public static void LoadLevel(string name) { Engine.RequestScene(name); }

        /// <summary>
        /// Only prints the address here; Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) { Engine.Print("open: " + url); }

        public static NetworkReachability internetReachability
        {
            get { return Engine.Online ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
        }

        public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>The maximum is excluded.</summary>
        public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }

        /// <summary>Both ends are included.</summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * (float)(generator.Next(0, (1 << 24) + 1) / (double)(1 << 24));
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Print("log: " + message); }

        public static void LogWarning(object message) { Engine.Print("warning: " + message); }
    }

    public static class Input
    {
        /// <summary>True in the one frame after the host's click.</summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.mouseDown; }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1920 by 1080 here; Unity reports the size of the actual screen or window.
        /// </summary>
        public static int width { get { return 1920; } }

        public static int height { get { return 1080; } }
    }

    public enum TextAnchor
    {
        UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        public static void Label(Rect position, string text, GUIStyle style) { Engine.GuiDrawn.Add(text); }

        /// <summary>True in the frame after the host presses the button with this text.</summary>
        public static bool Button(Rect position, string text)
        {
            Engine.GuiDrawn.Add("[" + text + "]");
            return Engine.guiPressed == text;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>Reads a file: address, or an http address on this machine, at once.</summary>
    public class WWW
    {
        public readonly string error;
        public readonly Texture2D texture;

        public WWW(string url)
        {
            try
            {
                Uri uri = new Uri(url);
                byte[] data;
                if (uri.IsFile) data = File.ReadAllBytes(uri.LocalPath);
                else if (uri.IsLoopback && uri.Scheme.StartsWith("http"))
                {
                    using (HttpClient client = new HttpClient()) data = client.GetByteArrayAsync(uri).GetAwaiter().GetResult();
                }
                else throw new IOException("only file: and this machine's http addresses can be read here");
                texture = new Texture2D(data);
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }
    }
}
