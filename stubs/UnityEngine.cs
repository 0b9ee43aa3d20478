// Stand-in for the Unity engine: only the members that src/MainScript.cs calls, plus what the
// console host (host/Program.cs) needs to lay out a scene and run frames. Nothing is drawn; sprites
// and clips are blank placeholders with a name, and sounds and services print what they do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { Escape }

    public class GameObject
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        public readonly string name;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public static GameObject Find(string name) => scene.FirstOrDefault(go => go.name == name);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        internal T[] GetComponents<T>() => components.OfType<T>().ToArray();
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine)
        {
            // Runs the whole coroutine at once, passing over each yield in the same call; Unity
            // resumes a coroutine over later frames, so waits inside one take no game time here.
            while (routine.MoveNext()) { }
        }

        // The engine calls Awake, Start and Update by name on every script in the scene.
        internal static void SendToAll(string message)
        {
            foreach (var script in GameObject.scene.SelectMany(go => go.GetComponents<MonoBehaviour>()).ToList())
            {
                // Every script gets the message whether or not it is enabled; Unity does not send
                // Update to a disabled behaviour.
                script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
            }
        }
    }

    public class Canvas : Behaviour { }

    public class Sprite
    {
        public readonly string name;
        public Sprite(string name) { this.name = name; }
    }

    public class AudioClip
    {
        public readonly string name;
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public void Play() => Console.WriteLine("sound: " + clip.name);
    }

    public class WaitForEndOfFrame { }

    /// <summary>Kept in a key=value file in the working directory, so values outlast a run.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            // Each set rewrites the whole file at once; Unity keeps the values in memory until
            // Save or quit.
            File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static void DeleteAll()
        {
            Values.Clear();
            File.Delete(FileName);
        }
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Input
    {
        internal static KeyCode? keyDown;
        public static bool GetKeyDown(KeyCode key) => keyDown == key;
    }

    public static class Application
    {
        public static event Action quitting;
        public static void OpenURL(string url) => Console.WriteLine("open: " + url);

        public static void Quit()
        {
            Console.WriteLine("quit");
            // The process goes on running and only the quitting handlers learn of it; in Unity,
            // Quit ends the built player.
            quitting?.Invoke();
        }
    }

    /// <summary>Stand-in for the sign-in and games service: sign-in always succeeds at once.</summary>
    public static class Social
    {
        static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        public static readonly LocalUser localUser = new LocalUser();

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Console.WriteLine("achievement: " + achievementID + " " + progress + "%");
            callback(true);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            scores[board] = score;
            Console.WriteLine("score: " + score + " to " + board);
            callback(true);
        }

        public static void ShowLeaderboardUI()
        {
            foreach (var pair in scores) Console.WriteLine("leaderboard: " + pair.Key + " " + pair.Value);
        }
    }

    public class LocalUser
    {
        public void Authenticate(Action<bool> callback)
        {
            Console.WriteLine("signed in");
            callback(true);
        }
    }

    /// <summary>
    /// Stand-in for Android reached through the Java bridge: an object keeps its class, its
    /// constructor's arguments and the calls made on it, and startActivity prints what it is given.
    /// </summary>
    public class AndroidJavaObject
    {
        readonly string className;
        readonly object[] args;
        readonly List<string> calls = new List<string>();

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            this.args = args;
        }

        public void Call(string method, params object[] args)
        {
            Call<object>(method, args);
            if (method == "startActivity") Console.WriteLine("android: startActivity " + args[0]);
        }

        // The Java builder methods called here return the object itself.
        public T Call<T>(string method, params object[] args)
        {
            calls.Add("." + method + "(" + string.Join(", ", args) + ")");
            return this is T self ? self : default;
        }

        public T GetStatic<T>(string field) => Static<T>(field);
        public T CallStatic<T>(string method, params object[] args) => Static<T>(method, args);

        T Static<T>(string member, params object[] args)
        {
            // A static asked for as a string gives its own dotted name, and any other static gives
            // a new object named after it, instead of values from Java.
            object result = typeof(T) == typeof(string) ? className + "." + member : new AndroidJavaObject(className + "." + member, args);
            return (T)result;
        }

        public override string ToString() => className + "(" + string.Join(", ", args) + ")" + string.Concat(calls);
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

        /// <summary>Drops every object, builds the named scene again, then awakes and starts its scripts.</summary>
        public static void LoadScene(string name)
        {
            GameObject.scene.Clear();
            builders[name]();
            MonoBehaviour.SendToAll("Awake");
            MonoBehaviour.SendToAll("Start");
        }
    }
}
