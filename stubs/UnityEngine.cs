// Stand-in for the Unity engine: only the members that src/ calls, plus a small host part that
// lets the example and the tests play the engine (Engine, AddComponent, SendMessage, Input.SetKey
// and SetAxis, WheelCollider.ground, and the records that loads, pages, quits, sounds and ads
// leave). It renders, simulates and plays nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static float Distance(Vector3 a, Vector3 b) =>
            (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
    }

    public class GameObject
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        bool active = true;
        public string name;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public bool activeInHierarchy => active;

        internal List<MonoBehaviour> scripts => components.OfType<MonoBehaviour>().ToList();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Sends OnEnable or OnDisable to the scripts when the state changes; hiding an
        /// object stops its coroutines.</summary>
        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (!value) Engine.StopCoroutines(this);
            foreach (var script in scripts) script.Call(value ? "OnEnable" : "OnDisable");
        }

        /// <summary>Calls the named method on each script of this object, private ones too.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var script in scripts) script.Call(methodName, value);
        }

        public static GameObject Find(string name) => all.FirstOrDefault(o => o.active && o.name == name);
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);

        public static void print(object message) => Debug.Log(message);

        internal object Call(string methodName, object value = null)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return null;
            var args = method.GetParameters().Length == 0 ? null : new[] { value };
            return method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    /// <summary>The host's part: runs frames over the objects made so far.</summary>
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public double wake;
        }

        static readonly List<Routine> routines = new List<Routine>();
        static double clock; // game seconds, which Time.timeScale slows or holds

        /// <summary>One frame of dt seconds: Start once on each active script (as a coroutine where
        /// it returns one), Update on the active ones, then the coroutines whose wait is over.</summary>
        public static void Step(float dt)
        {
            Time.deltaTime = dt * Time.timeScale;
            clock += Time.deltaTime;
            var active = GameObject.all.Where(o => o.activeInHierarchy).SelectMany(o => o.scripts).ToList();
            foreach (var script in active.Where(s => !s.started))
            {
                script.started = true;
                if (script.Call("Start") is IEnumerator routine) Run(script, routine);
            }
            foreach (var script in active.Where(s => s.gameObject.activeInHierarchy)) script.Call("Update");
            foreach (var routine in routines.ToList())
                if (routine.wake <= clock && routines.Contains(routine)) Advance(routine);
            Input.EndFrame();
        }

        /// <summary>Clears the objects, coroutines and all global state, for a new run.</summary>
        public static void Reset()
        {
            GameObject.all.Clear();
            routines.Clear();
            clock = 0;
            Time.timeScale = 1;
            Time.deltaTime = 0;
            AudioListener.volume = 1;
            AudioListener.pause = false;
            PlayerPrefs.DeleteAll();
            Input.Clear();
            Application.loadedLevel = Application.loads = 0;
            Application.loadedLevelName = "";
            Application.openedURL = null;
            Application.quitted = false;
        }

        internal static void Run(MonoBehaviour owner, IEnumerator steps) => Advance(new Routine { owner = owner, steps = steps });

        internal static void StopCoroutines(GameObject owner) => routines.RemoveAll(r => r.owner.gameObject == owner);

        static void Advance(Routine routine)
        {
            routines.Remove(routine);
            if (!routine.steps.MoveNext()) return;
            routine.wake = clock + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
            routines.Add(routine);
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

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public struct WheelHit
    {
        public Collider collider;
    }

    public class WheelCollider : Component
    {
        /// <summary>What the wheel stands on, set by the host; null in the air.</summary>
        public Collider ground;

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit { collider = ground };
            return ground != null;
        }
    }

    public class AudioClip
    {
    }

    public class AudioSource : Component
    {
        /// <summary>The clips played as one-shots, in order, as nothing is heard.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void Play()
        {
        }

        public void PlayOneShot(AudioClip clip) => played.Add(clip);
    }

    public static class AudioListener
    {
        public static float volume = 1;
        public static bool pause;
    }

    /// <summary>An in-memory store: each key holds an int or a string, and a key missing or of the
    /// other type reads as 0 or "".</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.GetValueOrDefault(key) is int value ? value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static string GetString(string key) => values.GetValueOrDefault(key) as string ?? "";
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    /// <summary>Loads, pages and quits are recorded and logged; nothing is opened. A load by index
    /// sets loadedLevel, one by name loadedLevelName, and each counts in loads.</summary>
    public static class Application
    {
        public static int loadedLevel;
        public static string loadedLevelName = "";
        public static int loads;
        public static string openedURL;
        public static bool quitted;

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            Loaded(index);
        }

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Loaded(name);
        }

        static void Loaded(object scene)
        {
            loads++;
            Debug.Log("load scene " + scene);
        }

        public static void OpenURL(string url)
        {
            openedURL = url;
            Debug.Log("open " + url);
        }

        public static void Quit()
        {
            quitted = true;
            Debug.Log("quit");
        }
    }

    public enum KeyCode { Escape, E, F, Q, V, X, Z, F2 }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        /// <summary>The host's part: holds or lets go of a key; GetKeyDown holds for the next frame
        /// only.</summary>
        public static void SetKey(KeyCode key, bool isHeld)
        {
            if (isHeld && held.Add(key)) down.Add(key);
            if (!isHeld) held.Remove(key);
        }

        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        internal static void EndFrame() => down.Clear();

        internal static void Clear()
        {
            held.Clear();
            down.Clear();
            axes.Clear();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Application.LoadLevel(sceneName);
        public static void LoadScene(int sceneBuildIndex) => Application.LoadLevel(sceneBuildIndex);
    }
}
