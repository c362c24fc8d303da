// Stand-in for the engine's static services: time, input, logging, saved values and the application.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum KeyCode { Escape }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime;
    }

    /// <summary>The player's `key` and `axis` commands set what these return.</summary>
    public static class Input
    {
        internal static KeyCode? held;
        internal static float horizontal;
        internal static float vertical;

        public static bool GetKey(KeyCode key)
        {
            return held == key;
        }

        public static float GetAxis(string axisName)
        {
            return axisName == "Horizontal" ? horizontal : axisName == "Vertical" ? vertical : 0f;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class WWW
    {
        /// <summary>URL-escapes text, with spaces as "+".</summary>
        public static string EscapeURL(string s)
        {
            return Uri.EscapeDataString(s).Replace("%20", "+");
        }
    }

    /// <summary>Saved values, kept as key=value lines in the file at path.</summary>
    public static class PlayerPrefs
    {
        /// <summary>A setting of this stand-in: the PLAYERPREFS variable, or PlayerPrefs.txt here.</summary>
        public static string path = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt";

        public static int GetInt(string key, int defaultValue)
        {
            string value;
            return Read().TryGetValue(key, out value) ? int.Parse(value) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, string> values = Read();
            values[key] = value.ToString();
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> v in values)
            {
                lines.Add(v.Key + "=" + v.Value);
            }
            File.WriteAllLines(path, lines);
        }

        private static Dictionary<string, string> Read()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    int i = line.IndexOf('=');
                    values[line.Substring(0, i)] = line.Substring(i + 1);
                }
            }
            return values;
        }
    }

    public static class Application
    {
        public static int loadedLevel { get { return Player.level; } }

        /// <summary>The scene of that build index replaces this one at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            Player.pending = index;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            Player.quit = true;
        }
    }
}
