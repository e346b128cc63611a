// A plain stand-in for the Unity engine: only the UnityEngine members that the game's scripts in
// src/ call, plus the small frame loop (Engine) that the host, the example or a test, drives.
// No rendering, physics or layout: sounds, links and ads are printed, Debug.Log goes to stderr.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The frame loop and the scene's state, for the host: register scenes, load one, run frames.
    /// </summary>
    public static class Engine
    {
        const double step = 0.02;
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static string scene;
        public static bool quitting;
        internal static long frame;
        internal static double now => frame * step;
        internal static string pendingScene;
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<(GameObject go, double due)> destroys = new List<(GameObject, double)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Destroys every object and builds the named scene at once.</summary>
        public static void Load(string name)
        {
            foreach (var go in objects) go.destroyed = true;
            objects.Clear();
            routines.Clear();
            destroys.Clear();
            scene = name;
            scenes[name]();
        }

        public static void Run(float seconds)
        {
            for (var n = (int)Math.Round(seconds / step); n > 0 && !quitting; n--) Frame();
        }

        static void Frame()
        {
            frame++;
            var live = objects.ToArray();
            foreach (var b in Behaviours(live).Where(b => !b.started).ToArray())
            {
                b.started = true;
                if (Call(b, "Start") is IEnumerator e) b.StartCoroutine(e);
            }
            foreach (var b in Behaviours(live).Where(b => b.started).ToArray()) Call(b, "FixedUpdate");
            foreach (var b in Behaviours(live).Where(b => b.started).ToArray()) Call(b, "Update");
            foreach (var r in routines.ToArray())
                if (!r.done && r.waitFrame < frame && now >= r.due - 1e-5) r.Resume();
            routines.RemoveAll(r => r.done);
            foreach (var d in destroys.Where(d => now >= d.due - 1e-5).ToArray())
            {
                destroys.Remove(d);
                foreach (var go in objects.Where(o => o.transform.IsUnder(d.go.transform)).ToArray())
                {
                    go.destroyed = true;
                    objects.Remove(go);
                }
                routines.RemoveAll(r => r.owner.gameObject.destroyed);
            }
            if (pendingScene != null)
            {
                var name = pendingScene;
                pendingScene = null;
                Load(name);
            }
        }

        static IEnumerable<MonoBehaviour> Behaviours(GameObject[] live) =>
            live.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>());

        internal static object Call(MonoBehaviour b, string name)
        {
            var key = (b.GetType(), name);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            return m?.Invoke(b, null);
        }
    }

    /// <summary>A running coroutine, or a pending Invoke (a routine that calls one method).</summary>
    internal class Routine
    {
        public MonoBehaviour owner;
        public string name;
        public IEnumerator body;
        public double due;
        public long waitFrame;
        public bool done;

        public void Resume()
        {
            if (!body.MoveNext()) { done = true; return; }
            waitFrame = Engine.frame;
            due = Engine.now + (body.Current is WaitForSeconds w ? w.seconds : 0);
        }
    }

    public class Object
    {
        public string name;

        public static T Instantiate<T>(T original) where T : Object => Instantiate(original, null);

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            var source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var copy = Copy(source, parent, map);
            copy.name = source.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Key is Component c && !(c is Transform))
                    foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                    {
                        var value = f.GetValue(c);
                        // Only public instance fields are copied, by reference unless the value is
                        // a copied object; Unity clones serialized state, which also covers
                        // private fields marked SerializeField and nested serializable data.
                        f.SetValue(pair.Value, value is Object o && map.TryGetValue(o, out var mine) ? mine : value);
                    }
            return (T)map[original];
        }

        /// <summary>The copy is placed at a world position, under parent when one is given.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent = null) where T : Object
        {
            var copy = Instantiate(original, parent);
            // The cast assumes a GameObject original, so a component passed here throws
            // InvalidCastException, while Unity's overload copies the component's object and
            // returns the copied component.
            var t = ((GameObject)(Object)copy).transform;
            t.position = position;
            // Rotation is stored as local rotation even when a parent is given; Unity sets it as
            // the world rotation.
            t.localRotation = rotation;
            return copy;
        }

        static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var children = Engine.objects.Where(o => o.transform.parentTransform == source.transform).ToArray();
            var go = new GameObject(source.name) { activeSelf = source.activeSelf };
            var t = go.transform;
            t.parentTransform = parent;
            t.localPosition = source.transform.localPosition;
            t.localScale = source.transform.localScale;
            t.localRotation = source.transform.localRotation;
            map[source] = go;
            map[source.transform] = t;
            foreach (var c in source.components) map[c] = go.AddComponent(c.GetType());
            foreach (var child in children) Copy(child, t, map);
            return go;
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            // Only GameObjects are queued; a component passed in is ignored, whereas Unity removes
            // that component from its object.
            if (obj is GameObject go) Engine.destroys.Add((go, Engine.now + t));
        }
    }

    public class GameObject : Object
    {
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf { get; internal set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// Names are compared whole; Unity treats a name containing '/' as a path through the
        /// hierarchy.
        /// </summary>
        public static GameObject Find(string name) =>
            Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    /// <summary>Position is the parent's position plus localPosition; scale and rotation stay local.</summary>
    public class Transform : Component
    {
        internal Transform parentTransform;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion localRotation;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                var keep = position;
                parentTransform = value;
                position = keep;
            }
        }

        public Vector3 position
        {
            // World position is a plain sum of local positions, so parent rotation and scale are
            // ignored, unlike Unity.
            get => (parent == null ? new Vector3() : parent.position) + localPosition;
            set => localPosition = value - (parent == null ? new Vector3() : parent.position);
        }

        internal bool IsUnder(Transform t) => this == t || (parent != null && parent.IsUnder(t));
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void Invoke(string methodName, float time) =>
            Engine.routines.Add(new Routine { owner = this, body = Once(methodName), due = Engine.now + time, waitFrame = -1 });

        IEnumerator Once(string methodName)
        {
            Engine.Call(this, methodName);
            yield break;
        }

        public void StartCoroutine(IEnumerator routine) => Begin(null, routine);

        public void StartCoroutine(string methodName) => Begin(methodName, (IEnumerator)Engine.Call(this, methodName));

        public void StopCoroutine(string methodName)
        {
            foreach (var r in Engine.routines.Where(r => r.owner == this && r.name == methodName)) r.done = true;
        }

        void Begin(string methodName, IEnumerator body)
        {
            var r = new Routine { owner = this, name = methodName, body = body };
            Engine.routines.Add(r);
            r.Resume();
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

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    /// <summary>Holds the Euler angles it was made from.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion identity => new Quaternion();

        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>The max is left out; equal bounds give min.</summary>
        public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
        /// <summary>
        /// max is never returned, since NextDouble stays below 1; Unity's float Range includes max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
        public static int RandomRange(int min, int max) => Range(min, max);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public void Play() => PlayOneShot(clip);

        public void PlayOneShot(AudioClip clip)
        {
            if (AudioListener.volume > 0) Console.WriteLine("sound: " + clip.name);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("open: " + url);
        public static void Quit() => Engine.quitting = true;
    }

    public static class Screen
    {
        public static int width, height;
        public static bool fullScreen;

        /// <summary>
        /// The new size takes effect at once; in Unity it applies only when the current frame ends.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Time
    {
        public static float time => (float)Engine.now;
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> values = new Dictionary<string, float>();
        public void SetFloat(string name, float value) => values[name] = value;
        public float GetFloat(string name) => values.TryGetValue(name, out var v) ? v : 0;
    }

    public class Canvas : Component { }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component { }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Loads the scene at the end of the frame; an unknown name logs an error.</summary>
        public static void LoadScene(string sceneName)
        {
            if (Engine.scenes.ContainsKey(sceneName)) Engine.pendingScene = sceneName;
            else Console.Error.WriteLine($"Scene '{sceneName}' couldn't be loaded: it is not in the build.");
        }
    }
}
