// Stand-in of the Unity engine for running the scripts here: vectors, colours, maths, time,
// random numbers, the console and saved preferences.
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

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero
        {
            get { return new Vector2(0, 0); }
        }

        public static Vector2 operator *(Vector2 v, float d)
        {
            return new Vector2(v.x * d, v.y * d);
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity
        {
            get { return new Quaternion(); }
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color black
        {
            get { return new Color(0, 0, 0); }
        }

        public static Color Lerp(Color from, Color to, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.00}, {1:0.00}, {2:0.00}, {3:0.00})", r, g, b, a);
        }
    }

    public static class Mathf
    {
        public static float PingPong(float t, float length)
        {
            // A negative t gives a negative result here, since % keeps the sign. Unity's PingPong
            // stays between 0 and length.
            float step = t % (2 * length);
            return step <= length ? step : 2 * length - step;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        // The int form leaves out max, the float form takes it in.
        public static int Range(int min, int max)
        {
            return source.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)source.NextDouble() * (max - min);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // Kept in a file, a key=value line each, written on each Set: the path is PLAYERPREFS_FILE,
    // else PlayerPrefs.txt in the working directory.
    public static class PlayerPrefs
    {
        static string Path
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt"; }
        }

        static Dictionary<string, string> Read()
        {
            return File.Exists(Path)
                ? File.ReadAllLines(Path).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1])
                : new Dictionary<string, string>();
        }

        static void Set(string key, string value)
        {
            Dictionary<string, string> prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(Path, prefs.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static int GetInt(string key)
        {
            return int.TryParse(GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : 0;
        }

        public static float GetFloat(string key)
        {
            return float.TryParse(GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : 0f;
        }

        public static string GetString(string key)
        {
            // Every value is kept as text, so GetInt reads a key saved with SetString whenever it
            // parses. Unity keeps the type and returns the default instead.
            return Read().TryGetValue(key, out string value) ? value : "";
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public static void SetString(string key, string value)
        {
            Set(key, value);
        }
    }
}
