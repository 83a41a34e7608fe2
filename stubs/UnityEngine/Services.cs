// Stand-in for the Unity engine (not Unity's code): time, screen, input, GUI, scenes, resources, saved settings, log and random.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity services by reading and writing the static Engine: its frame step drives
    /// Time.deltaTime, Engine.key and Engine.Hit answer Input and GUI, GUI text goes to
    /// Engine.shown, and scene loads wait in Engine.pendingLoad.
    /// </summary>
    public static class Time
    {
        public static float timeScale = 1;
        public static float time;

        /// <summary>The frame step times timeScale.</summary>
        public static float deltaTime { get { return Engine.step * timeScale; } }
    }

    public static class Screen
    {
        public static int width = 480;
        public static int height = 800;
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Engine.key == key; }
    }

    public static class GUI
    {
        /// <summary>True for the first button of the frame whose rect holds the tap.</summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            if (!string.IsNullOrEmpty(text)) Engine.shown.Add("[" + text + "]");
            return Engine.Hit(position);
        }

        public static bool Button(Rect position, Texture image, GUIStyle style) { return Engine.Hit(position); }

        public static void Label(Rect position, string text, GUIStyle style) { Engine.shown.Add(text); }
    }

    public static class Application
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(int index) { Engine.pendingLoad = Engine.scenes[index]; }

        public static void LoadLevel(string name) { Engine.pendingLoad = name; }

        public static void Quit() { Engine.quit = true; }

        /// <summary>
        /// Only prints the URL in this stub, unlike Unity, which hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) { Engine.Print("open: " + url); }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
    }

    /// <summary>Reads Resources/ beside the binaries: .prefab (one component name a line), .controller, .wav.</summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            string full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            string[] files = Directory.GetFiles(dir, Path.GetFileName(full) + ".*");
            if (files.Length == 0) return null;
            string name = Path.GetFileNameWithoutExtension(files[0]);
            switch (Path.GetExtension(files[0]))
            {
                case ".prefab":
                    GameObject go = new GameObject(name);
                    foreach (string line in File.ReadAllLines(files[0]))
                        if (line.Trim() != "") go.AddComponent(typeof(Object).Assembly.GetType("UnityEngine." + line.Trim()) ?? typeof(Object).Assembly.GetType(line.Trim()));
                    Engine.Prefab(go);
                    return go;
                case ".controller": return new RuntimeAnimatorController { name = name };
                case ".wav": return new AudioClip { name = name };
            }
            return null;
        }

        /// <summary>
        /// Loads the first file that matches the name and gives null if it is not of the asked
        /// type, unlike Unity, which looks for an asset of that type.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            Object o = Load(path);
            return systemTypeInstance.IsInstanceOfType(o) ? o : null;
        }
    }

    /// <summary>Kept in memory; Save writes them to file, which the host reads back with Load.</summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, int> ints = new Dictionary<string, int>();
        private static Dictionary<string, float> floats = new Dictionary<string, float>();
        public static string file;

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { int v; return ints.TryGetValue(key, out v) ? v : defaultValue; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static float GetFloat(string key) { float v; return floats.TryGetValue(key, out v) ? v : 0; }
        public static void SetFloat(string key, float value) { floats[key] = value; }

        public static void DeleteAll()
        {
            ints.Clear();
            floats.Clear();
        }

        public static void Save()
        {
            if (file == null) return;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> p in ints) lines.Add("i\t" + p.Key + "\t" + p.Value);
            foreach (KeyValuePair<string, float> p in floats) lines.Add("f\t" + p.Key + "\t" + p.Value.ToString("R", CultureInfo.InvariantCulture));
            File.WriteAllLines(file, lines);
        }

        public static void Load()
        {
            if (file == null || !File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] f = line.Split('\t');
                if (f[0] == "i") ints[f[1]] = int.Parse(f[2]);
                else floats[f[1]] = float.Parse(f[2], CultureInfo.InvariantCulture);
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Print(message == null ? "Null" : message.ToString()); }
    }

    public static class Random
    {
        private static int _seed;
        private static System.Random rng = new System.Random();

        public static int seed { get { return _seed; } set { _seed = value; rng = new System.Random(value); } }

        /// <summary>min included, max excluded.</summary>
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
    }
}
