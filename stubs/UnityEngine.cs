// Stand-in for the Unity engine: only the members that src/ calls, plus what the example and the tests
// need to do the engine's part (make objects, add components, advance time in frames, send a message).
// It is not the engine: no physics, rendering, sound output or scene files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only a null reference counts as false here; Unity's operator also gives false for an
        /// object that has been destroyed.
        /// </summary>
        public static implicit operator bool(Object obj)
        {
            return !(obj is null);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool unloaded;
        bool active = true;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf
        {
            get { return active; }
        }

        // The stand-in has no parents, so an object is active in the hierarchy when it is active itself.
        public bool activeInHierarchy
        {
            get { return active && !unloaded; }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        // As in the engine, a message reaches every script of an active object, private methods too.
        public void SendMessage(string methodName, object value)
        {
            if (activeInHierarchy)
            {
                // A method that no script defines is skipped silently here, whereas Unity's
                // SendMessage by default logs an error when nothing receives it.
                foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
                {
                    Engine.Call(script, methodName, value);
                }
            }
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws.
            return Engine.objects.Find(o => o.activeInHierarchy && o.tag == tag);
        }

        public static GameObject FindWithTag(string tag)
        {
            return FindGameObjectWithTag(tag);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.FindAll(o => o.activeInHierarchy && o.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.Schedule(time, () => Engine.Call(this, methodName), Tuple.Create(this, methodName));
        }

        public void CancelInvoke(string methodName)
        {
            Engine.Cancel(Tuple.Create(this, methodName));
        }

        public void StartCoroutine(string methodName)
        {
            // The coroutine keeps resuming here after its object is deactivated, while Unity stops
            // an object's coroutines when it is deactivated.
            Engine.Resume((IEnumerator)Engine.Call(this, methodName));
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 forward
        {
            get { return rotation * new Vector3(0, 0, 1); }
        }

        public void LookAt(Transform target)
        {
            rotation = Quaternion.LookRotation(target.position - position);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }
    }

    public class Collider : Behaviour
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class Texture : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Behaviour
    {
        public Material sharedMaterial;
        Material own;

        // As in the engine, material is this renderer's own copy of the shared material.
        public Material material
        {
            get
            {
                if (own == null || own != sharedMaterial)
                {
                    own = sharedMaterial = new Material { mainTexture = sharedMaterial?.mainTexture };
                }
                return own;
            }
        }
    }

    public class Camera : Behaviour
    {
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        public void Play()
        {
            // isPlaying stays true from here on, unlike Unity, where it turns false when playback
            // ends.
            isPlaying = true;
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for this process, unlike Unity, which keeps them between
        /// runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("Open URL: " + url);
        }

        public static void Quit()
        {
            // Only prints and returns, so the program goes on; Unity closes the built player
            // instead.
            Console.WriteLine("Application quit");
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    // The engine's part: the objects of the loaded scene and the frame loop that calls their scripts.
    public static class Engine
    {
        const float frame = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Tuple<double, Action, object>> scheduled = new List<Tuple<double, Action, object>>();
        static double now;

        // Advances the game by the given seconds of real time, one frame at a time.
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / frame); i > 0; i--)
            {
                Time.deltaTime = frame * Time.timeScale;
                now += Time.deltaTime;
                Each(s => !s.started, s =>
                {
                    s.started = true;
                    // Only Start, Update and LateUpdate are called here; Unity also calls Awake,
                    // OnEnable and OnDisable, which never run in this stub.
                    Call(s, "Start");
                });
                Each(s => s.started, s => Call(s, "Update"));
                foreach (Tuple<double, Action, object> item in scheduled.FindAll(t => t.Item1 <= now + 1e-4))
                {
                    if (scheduled.Remove(item))
                    {
                        item.Item2();
                    }
                }
                Each(s => s.started, s => Call(s, "LateUpdate"));
            }
        }

        // The current objects go, with what they had scheduled.
        public static void Unload()
        {
            objects.ForEach(o => o.unloaded = true);
            objects.Clear();
            scheduled.Clear();
        }

        // A clean start: no objects, time and saved values back to new.
        public static void Reset()
        {
            Unload();
            now = 0;
            Time.timeScale = 1f;
            PlayerPrefs.DeleteAll();
        }

        internal static void Schedule(float delay, Action action, object invoked = null)
        {
            scheduled.Add(Tuple.Create(now + delay, action, invoked));
        }

        internal static void Cancel(object invoked)
        {
            scheduled.RemoveAll(t => Equals(t.Item3, invoked));
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Schedule((routine.Current as WaitForSeconds)?.seconds ?? 0f, () => Resume(routine));
            }
        }

        internal static object Call(MonoBehaviour script, string methodName, params object[] args)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions;
            MethodInfo method = script.GetType().GetMethod(methodName, flags);
            return method?.Invoke(script, flags, null, method.GetParameters().Length == 0 ? null : args, null);
        }

        static void Each(Func<MonoBehaviour, bool> when, Action<MonoBehaviour> call)
        {
            foreach (MonoBehaviour script in objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
            {
                if (script.enabled && script.gameObject.activeInHierarchy && when(script))
                {
                    call(script);
                }
            }
        }
    }
}
