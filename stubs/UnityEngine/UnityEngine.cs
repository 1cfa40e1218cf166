// Stand-in for the Unity engine, not the engine: only the members that this project's scripts,
// its example and its tests call, with the engine's rules that the scripts rely on.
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

        // Unity's objects read as false when unassigned.
        public static implicit operator bool(Object o) => o is not null;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            // Unity calls Awake before OnEnable when a component is added. This stub calls no
            // Awake.
            if (activeSelf) Engine.Call(c, "OnEnable");
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            // Unity calls OnDisable and stops the object's coroutines when it is deactivated. This
            // stub does neither.
            activeSelf = value;
            if (value) foreach (Component c in components.ToList()) Engine.Call(c, "OnEnable");
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToList()) Engine.Call(c, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.GetComponent<Transform>();
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 eulerAngles;

        public void Rotate(Vector3 eulers)
        {
            // Adds angles per axis, which matches Unity's Rotate only for a turn about one axis. A
            // negative result stays negative, while Unity reads eulerAngles back in 0 to 360.
            eulerAngles = new Vector3((eulerAngles.x + eulers.x) % 360, (eulerAngles.y + eulers.y) % 360, (eulerAngles.z + eulers.z) % 360);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine { routine = routine, owner = this };
            Engine.Resume(c);
            return c;
        }

        public void StopAllCoroutines() => Engine.coroutines.RemoveAll(c => c.owner == this);

        public static void print(object message) => Console.WriteLine(message);
    }

    public class Coroutine
    {
        internal IEnumerator routine;
        internal MonoBehaviour owner;
        internal float due;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>The player loop, which Unity runs itself and gives no public name.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>Drops the loaded scenes' objects and restarts game time, as loading a new scene does.</summary>
        public static void Clear()
        {
            objects.Clear();
            coroutines.Clear();
            Time.time = 0;
        }

        /// <summary>One frame: Start once for scripts of active objects, then Update, then due coroutines.</summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (MonoBehaviour m in Scripts().Where(m => !m.started).ToList())
            {
                m.started = true;
                Call(m, "Start");
            }
            foreach (MonoBehaviour m in Scripts().ToList()) Call(m, "Update");
            // A coroutine stopped by an earlier one this frame is no longer in the list and stays stopped.
            foreach (Coroutine c in coroutines.Where(c => c.due <= Time.time).ToList())
                if (coroutines.Remove(c)) Resume(c);
        }

        static IEnumerable<MonoBehaviour> Scripts() =>
            objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>());

        internal static void Resume(Coroutine c)
        {
            if (!c.routine.MoveNext()) return;
            // Any yield other than WaitForSeconds is due at once, so a coroutine started in Start
            // or Update resumes later in the same frame. Unity resumes it in the next frame.
            c.due = Time.time + (c.routine.Current is WaitForSeconds w ? w.seconds : 0);
            coroutines.Add(c);
        }

        // Messages are found by name, public or private; a script without the method ignores it.
        internal static void Call(Component c, string methodName, object value = null)
        {
            MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null) m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    /// <summary>Saved in PlayerPrefs.txt in the working folder, one "key=value" a line.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= System.IO.File.Exists(FileName)
            ? System.IO.File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Values.TryGetValue(key, out int v) ? v : 0;

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            // Writes the file on every call. Unity keeps changes in memory until PlayerPrefs.Save
            // or quitting.
            System.IO.File.WriteAllLines(FileName, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    /// <summary>The device's readings; the example sets them as the device would.</summary>
    public static class Input
    {
        public static Vector3 acceleration;
    }

    public enum ScreenOrientation { Portrait, Landscape, LandscapeRight }

    public static class Screen
    {
        public static ScreenOrientation orientation = ScreenOrientation.Landscape;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying never turns false, unlike Unity, which clears it when the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent<T0>
    {
        event Action<T0> listeners;
        public void AddListener(Action<T0> call) => listeners += call;
        public void Invoke(T0 arg0) => listeners?.Invoke(arg0);
    }
}

namespace UnityEngine.UI
{
    public class Slider : Component
    {
        public float value;
    }

    public class Toggle : Component
    {
        bool on;
        public Events.UnityEvent<bool> onValueChanged = new Events.UnityEvent<bool>();

        // Fires onValueChanged only when the value changes.
        public bool isOn
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text;
    }
}
