// Stand-in for the Unity engine: its static services and the frame loop that Unity hides.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    /// <summary>
    /// A fixed, writable 0.02 here; Unity measures deltaTime each frame.
    /// </summary>
    public static class Time { public static float deltaTime = 0.02f; }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();
        /// <summary>
        /// Kept only in memory, unlike Unity, which saves PlayerPrefs to storage.
        /// </summary>
        public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out int v) ? v : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Input
    {
        internal static bool leftDown;
        public static bool GetMouseButtonDown(int button) => button == 0 && leftDown;
    }

    public static class Application
    {
        public static void Quit() => Console.WriteLine("Application.Quit");
    }

    public static class Engine
    {
        // Runs one frame over the active objects; click holds the left mouse button down for it.
        public static void Frame(bool click = false)
        {
            Input.leftDown = click;
            List<Coroutine> running = Coroutine.running.ToList();
            foreach (MonoBehaviour b in Active().Where(b => !b.started))
            {
                b.started = true;
                if (b.Send("Start") is IEnumerator routine) b.StartCoroutine(routine);
            }
            Active().ForEach(b => b.Send("FixedUpdate"));
            Active().ForEach(b => b.Send("Update"));
            running.ForEach(c => c.Step());
            Input.leftDown = false;
        }

        static List<MonoBehaviour> Active() => SceneManagement.SceneManager.objects.Where(o => o.activeInHierarchy)
            .SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        internal static List<GameObject> objects = new List<GameObject>();
        static Scene active;

        // Drops the current scene's objects and coroutines, and makes name the active scene.
        public static void LoadScene(string name)
        {
            // Takes effect at once here; Unity switches scenes later, in the next frame.
            objects.Clear();
            Coroutine.running.Clear();
            active = new Scene { name = name };
        }

        public static Scene GetActiveScene() => active;
    }
}
