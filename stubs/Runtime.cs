// Stand-in for Unity's runtime services that the scripts call: Application, Resources, PlayerPrefs,
// Time, Random, Debug, Input, Camera, Physics, Screen and AudioListener.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        public static SystemLanguage systemLanguage
        {
            get
            {
                string culture = CultureInfo.CurrentUICulture.Name;
                // Unity reports the device language; this stub reads the UI culture and gives just
                // three values, English for anything not starting with "zh".
                if (!culture.StartsWith("zh")) return SystemLanguage.English;
                return culture == "zh-TW" || culture == "zh-HK" ? SystemLanguage.ChineseTraditional : SystemLanguage.Chinese;
            }
        }

        /// <summary>
        /// Unity closes the player; this stub only sets Engine.HasQuit.
        /// </summary>
        public static void Quit() => Engine.HasQuit = true;

        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

        // Takes effect at the end of the frame.
        public static void LoadLevelAsync(string levelName) => Engine.levelToLoad = levelName;
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();

        public static Object Load(string path) =>
            prefabs.TryGetValue(path, out Func<GameObject> build) ? new Prefab { name = path, build = build } : null;

        // There are no audio files: a clip is a blank placeholder named after its path.
        public static Object Load(string path, Type systemTypeInstance) =>
            systemTypeInstance == typeof(AudioClip) ? new AudioClip { name = path } : Load(path);
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        internal static string file;

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value) => values[key] = value;

        public static void Save()
        {
            if (file != null) File.WriteAllLines(file, values.Select(kv => kv.Key + "=" + kv.Value));
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        /// <summary>
        /// Fixed at one sixtieth of a second, whereas Unity measures each frame.
        /// </summary>
        public static float deltaTime => 1f / 60f;
    }

    public static class Random
    {
        static System.Random rng = new System.Random();

        public static void InitState(int seed) => rng = new System.Random(seed);

        // The maximum is exclusive, as in Unity.
        public static int Range(int min, int max) => rng.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Input
    {
        internal static bool held, wasHeld;
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButton(int button) => button == 0 && held;
        public static bool GetMouseButtonDown(int button) => button == 0 && held && !wasHeld;
        public static bool GetMouseButtonUp(int button) => button == 0 && !held && wasHeld;
    }

    public class Camera : Behaviour
    {
        public static Camera main => Engine.scene.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        /// <summary>
        /// Unity projects the point through the camera; this stub keeps the screen point as the
        /// ray's origin.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 pos) => new Ray(pos, new Vector3(0, 0, 1));
    }

    public static class Physics
    {
        // Hits the active object whose collider's screen rectangle holds the ray's screen point.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            hitInfo.collider = Engine.scene.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Collider>())
                .FirstOrDefault(c => c != null && c.screenRect.Contains(ray.origin));
            return hitInfo.collider != null;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// This stub ignores the call, whereas Unity changes the resolution.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
        }
    }

    public static class AudioListener
    {
        public static bool pause { get; set; }
    }
}
