// Stand-in for the Unity engine (not the engine itself): the scene, its objects and components,
// Destroy and Instantiate, messages found by name, coroutines, and Engine.Frame, which runs one
// frame as the engine's player loop would. Engine is the stand-in's own; the engine has no such class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<KeyValuePair<Object, double>> delayed = new List<KeyValuePair<Object, double>>();
        internal static double now;
        internal static int frameCount;

        /// <summary>Runs one frame of the given length: Start, Update, due coroutines and destroys, OnGUI.</summary>
        public static void Frame(float seconds)
        {
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            foreach (var c in Live())
                if (!c.started)
                {
                    c.started = true;
                    Call(c, "Start", null);
                }
            foreach (var c in Live()) if (c.started) Call(c, "Update", null);
            foreach (var r in routines.ToArray()) r.Resume();
            routines.RemoveAll(r => r.done);
            foreach (var d in delayed.Where(d => now >= d.Value).ToArray())
            {
                delayed.Remove(d);
                Object.Destroy(d.Key);
            }
            foreach (var c in Live()) if (c.started) Call(c, "OnGUI", null);
            Input.down.Clear();
            Event.current.clicked = false;
        }

        /// <summary>Makes an object that stays out of the scene, as a prefab does: only its copies run.</summary>
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            scene.Remove(prefab);
            return prefab;
        }

        /// <summary>Empties the scene and sets time and input back, as a fresh start of the player.</summary>
        public static void Reset()
        {
            scene.Clear();
            routines.Clear();
            delayed.Clear();
            now = 0;
            frameCount = 0;
            Time.timeScale = 1;
            Input.held.Clear();
            Input.down.Clear();
            Event.current = new Event();
            Cursor.visible = true;
            Application.loadedLevelName = null;
            Application.loadedLevel = 0;
        }

        static IEnumerable<Component> Live()
        {
            return scene.ToArray().Where(o => o && o.active).SelectMany(o => o.components.ToArray()).Where(c => c);
        }

        internal static void Call(Component c, string message, object arg)
        {
            for (var type = c.GetType(); type != null; type = type.BaseType)
            {
                var method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == message);
                if (method == null) continue;
                var result = method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { arg });
                if (result is IEnumerator routine && c is MonoBehaviour behaviour) behaviour.StartCoroutine(routine);
                return;
            }
        }
    }

    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }

        public static void Destroy(Object obj)
        {
            // Destruction is immediate here: the object leaves the scene and its components read
            // as false at once. Unity defers the actual destruction until after the current Update
            // loop.
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                Engine.scene.Remove(go);
                foreach (var c in go.components) c.destroyed = true;
            }
            else if (obj is Component component)
                component.gameObject.components.Remove(component);
        }

        public static void Destroy(Object obj, float t)
        {
            Engine.delayed.Add(new KeyValuePair<Object, double>(obj, Engine.now + t));
        }

        /// <summary>Copies the object with its components and their fields into the scene.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag, active = original.active };
            foreach (var c in original.components)
            {
                var twin = copy.GetComponent(c.GetType()) ?? copy.AddComponent(c.GetType());
                // Field values are copied as they are, so one that points at a component of the
                // original still points there. Unity's Instantiate redirects references inside the
                // copied object to the copy.
                for (var type = c.GetType(); type != typeof(Component); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        field.SetValue(twin, field.GetValue(c));
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool active = true;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        /// <summary>The active scene object of that name, or null.</summary>
        public static GameObject Find(string name)
        {
            return Engine.scene.FirstOrDefault(o => o.name == name && o.active);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(required.requiredComponent) == null) AddComponent(required.requiredComponent);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        /// <summary>Calls the named method on each component; an IEnumerator result runs as a coroutine.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A message that no component answers is ignored here. Unity's SendMessage by default
            // requires a receiver and logs an error when none is found.
            if (!this || !active) return;
            foreach (var c in components.ToArray()) if (c) Engine.Call(c, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool started;

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public class MonoBehaviour : Component
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return new Coroutine(this, routine);
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>Runs to its first yield when started, then on in the frames where its wait is over.</summary>
    public sealed class Coroutine
    {
        readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        object wait;
        int frame;
        double until;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
            Engine.routines.Add(this);
            Step();
        }

        internal void Resume()
        {
            // Only a destroyed owner ends the routine, so an inactive owner's routines keep
            // running here. In Unity, deactivating the owner's GameObject also stops its
            // coroutines.
            if (!owner) done = true;
            else if (wait is Coroutine inner ? inner.done : wait is WaitForSeconds ? Engine.now >= until : Engine.frameCount > frame)
                Step();
        }

        void Step()
        {
            if (!routine.MoveNext())
            {
                done = true;
                return;
            }
            wait = routine.Current;
            frame = Engine.frameCount;
            if (wait is WaitForSeconds seconds) until = Engine.now + seconds.seconds;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type requiredComponent;

        public RequireComponent(Type requiredComponent)
        {
            this.requiredComponent = requiredComponent;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    /// <summary>There are no scene files: loading a level empties the scene and says which level loaded.</summary>
    public static class Application
    {
        public static string loadedLevelName;
        public static int loadedLevel;

        public static void LoadLevel(string name)
        {
            Unload();
            loadedLevelName = name;
            Console.WriteLine("Loaded level " + name);
        }

        public static void LoadLevel(int index)
        {
            Unload();
            loadedLevel = index;
            Console.WriteLine("Loaded level " + index);
        }

        static void Unload()
        {
            foreach (var go in Engine.scene.ToArray()) Object.Destroy(go);
        }

        /// <summary>Every level is local, as in a standalone player.</summary>
        public static float GetStreamProgressForLevel(string levelName)
        {
            return 1;
        }

        public static void Quit()
        {
            Console.WriteLine("Quit");
        }
    }
}
