// Stand-in for the Unity engine: only what the game's scripts call, plus Engine, through which the
// example registers scenes, runs frames and quits, as Unity's player loop would. Nothing is drawn:
// what a player would see or hear is printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// Destruction takes effect within the call in this stub, unlike Unity, which delays it
        /// until after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject) gameObject.Kill(); else obj.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as Component)?.gameObject ?? (GameObject)target).lasting = true;
        }

        // A destroyed object compares equal to null, as in Unity; its fields stay readable.
        public static bool operator ==(Object a, Object b) =>
            a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => this == other as Object;
        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool lasting;
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name, Transform parent = null)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            transform.SetParent(parent);
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was == activeInHierarchy) return;
            foreach (var behaviour in Behaviours().ToList())
            {
                if (value) behaviour.Enable(); else behaviour.Disable();
            }
        }

        // This object's behaviours and those of its children that are active in themselves.
        IEnumerable<MonoBehaviour> Behaviours() => components.OfType<MonoBehaviour>().Concat(
            transform.children.Where(c => c.gameObject.activeSelf).SelectMany(c => c.gameObject.Behaviours()));

        internal GameObject Root() => transform.parent == null ? this : transform.parent.gameObject.Root();

        internal void Kill()
        {
            if (destroyed) return;
            foreach (var behaviour in components.OfType<MonoBehaviour>()) behaviour.Disable();
            destroyed = true;
            components.ForEach(c => c.destroyed = true);
            Engine.objects.Remove(this);
            Engine.timers.RemoveAll(t => ReferenceEquals(t.owner.gameObject, this));
            transform.children.ToList().ForEach(c => c.gameObject.Kill());
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent { get; private set; }
        internal readonly List<Transform> children = new List<Transform>();
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }
    }

    public class MonoBehaviour : Component
    {
        bool awake, enabledNow;
        internal bool started;
        internal bool Running => enabledNow && !destroyed;

        internal void Enable()
        {
            if (destroyed || !gameObject.activeInHierarchy) return;
            if (!awake)
            {
                awake = true;
                Call("Awake");
            }
            if (!enabledNow && !destroyed)
            {
                enabledNow = true;
                Call("OnEnable");
            }
        }

        internal void Disable()
        {
            if (!enabledNow) return;
            enabledNow = false;
            Call("OnDisable");
        }

        MethodInfo Method(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        internal void Call(string methodName) => Call(Method(methodName));
        internal void Call(MethodInfo method) => method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);

        public static void print(object message) => Debug.Log(message);

        public void StartCoroutine(string methodName) =>
            Run(new Timer { owner = this, name = methodName, routine = (IEnumerator)Method(methodName).Invoke(this, null) });

        public void StartCoroutine(IEnumerator routine) => Run(new Timer { owner = this, routine = routine });

        void Run(Timer timer)
        {
            Engine.timers.Add(timer);
            timer.Step();
        }

        public void StopCoroutine(string methodName) =>
            Engine.timers.RemoveAll(t => ReferenceEquals(t.owner, this) && t.routine != null && t.name == methodName);

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.timers.Add(new Timer { owner = this, method = Method(methodName), left = time, repeat = repeatRate });
    }

    // A coroutine or an invoke, waiting on scaled time.
    class Timer
    {
        public MonoBehaviour owner;
        public string name;
        public IEnumerator routine;
        public MethodInfo method;
        public double left, repeat = -1;

        // Runs a coroutine on to its next yield.
        public void Step()
        {
            if (!routine.MoveNext()) Engine.timers.Remove(this);
            else left = routine.Current is WaitForSeconds wait ? wait.seconds : 0;
        }
    }

    // The player loop and the scene list; the example drives the game through it.
    public static class Engine
    {
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Timer> timers = new List<Timer>();
        public static string scene { get; private set; }

        // builder creates the scene's objects; loading the scene wakes them.
        public static void AddScene(string sceneName, Action builder) => scenes[sceneName] = builder;

        internal static void Load(string sceneName)
        {
            if (!scenes.TryGetValue(sceneName, out Action builder))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded: it is not in the build");
                return;
            }
            objects.Where(o => !o.Root().lasting).ToList().ForEach(o => o.Kill());
            int first = objects.Count;
            scene = sceneName;
            Debug.Log("scene: " + sceneName);
            builder();
            var made = objects.Skip(first).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            made.ForEach(b => b.Enable());
            StartAll(made);
        }

        static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void StartAll(List<MonoBehaviour> behaviours)
        {
            foreach (var b in behaviours.Where(b => b.Running && !b.started))
            {
                b.started = true;
                b.Call("Start");
            }
        }

        // One frame: Start where due, Update, then invokes and coroutines move on by scaled time.
        public static void Frame(double seconds)
        {
            StartAll(Behaviours());
            foreach (var b in Behaviours()) if (b.Running) b.Call("Update");
            double step = seconds * Time.timeScale;
            if (step <= 0) return;
            foreach (var timer in timers.ToList())
            {
                if (!timers.Contains(timer) || (timer.left -= step) > 1e-6) continue;
                if (timer.routine != null)
                {
                    timer.Step();
                    continue;
                }
                if (timer.repeat < 0) timers.Remove(timer); else timer.left += timer.repeat;
                timer.owner.Call(timer.method);
            }
        }

        public static void Quit()
        {
            foreach (var b in Behaviours()) if (b.Running) b.Call("OnApplicationQuit");
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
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
    }

    public struct Quaternion
    {
        public float x, y, z, w;
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Preferences live only in this dictionary in this stub, so none survive the process,
        /// unlike Unity, which keeps them on disk between runs.
        /// </summary>
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static int GetInt(string key) => prefs.TryGetValue(key, out object value) && value is int number ? number : 0;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static string GetString(string key) => prefs.TryGetValue(key, out object value) && value is string text ? text : "";
        public static void SetString(string key, string value) => prefs[key] = value;
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Application
    {
        static string dataPath;

        public static string persistentDataPath
        {
            get => dataPath ??= Directory.CreateDirectory(Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "HuntingGame")).FullName;
            set => dataPath = value;
        }

        public static void OpenURL(string url) => Debug.Log("open URL: " + url);
    }

    // Public fields in and out, as Unity's JsonUtility does; System.Text.Json does the work.
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);

        public static T FromJson<T>(string json)
        {
            try
            {
                return JsonSerializer.Deserialize<T>(json, options);
            }
            catch (JsonException e)
            {
                throw new ArgumentException("JSON parse error: " + e.Message, e);
            }
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        // A muted listener hears nothing, so nothing is printed.
        public void PlayOneShot(AudioClip clip)
        {
            if (AudioListener.volume > 0) Debug.Log("sound: " + clip.name);
        }
    }

    public static class QualitySettings
    {
        static int level;
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) => level = index;
        public static int GetQualityLevel() => level;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class Animator : Component
    {
        public readonly SortedDictionary<string, bool> flags = new SortedDictionary<string, bool>();
        public void SetBool(string name, bool value) => flags[name] = value;
        public bool GetBool(string name) => flags.TryGetValue(name, out bool value) && value;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// This stub builds, wakes and starts the new scene within the call, unlike Unity, which
        /// loads it in the next frame.
        /// </summary>
        public static void LoadScene(string sceneName) => Engine.Load(sceneName);
        /// <summary>
        /// This stub loads synchronously and returns nothing, unlike Unity, which returns an
        /// AsyncOperation and loads the scene over later frames.
        /// </summary>
        public static void LoadSceneAsync(string sceneName) => Engine.Load(sceneName);
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        Action calls;
        public void AddListener(Action call) => calls += call;
        public void Invoke() => calls?.Invoke();
    }

    public class UnityEvent<T0>
    {
        Action<T0> calls;
        public void AddListener(Action<T0> call) => calls += call;
        public void Invoke(T0 arg0) => calls?.Invoke(arg0);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        float fill = 1;
        public float fillAmount
        {
            get => fill;
            set => fill = Math.Clamp(value, 0, 1);
        }
    }

    public class Button : Component
    {
        public bool interactable = true;
        public UnityEngine.Events.UnityEvent onClick = new UnityEngine.Events.UnityEvent();

        // A player's click: an inactive or non-interactable button does nothing.
        public void Click()
        {
            if (gameObject.activeInHierarchy && interactable) onClick.Invoke();
        }
    }
}
