// Stand-in for the game engine's object model, scene loading and frame loop: the engine is not on
// this machine, so this holds only the members that the scripts, the player and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static GameObject Instantiate(GameObject original)
        {
            return Engine.Clone(original);
        }

        /// <summary>
        /// The object goes at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
                Engine.destroyed.Add(gameObject);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Engine.objects.Add(this);
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.name == name);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Engine.Add(this, new T());
        }

        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
                Engine.Call(component, methodName);
        }
    }

    public class Component : Object
    {
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;
        public Transform parent;

        public void SetParent(Transform parent)
        {
            this.parent = parent;
        }
    }

    /// <summary>
    /// The engine's part: the registered scene builders, the current scene's objects and one frame.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        static readonly List<Component> components = new List<Component>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static string nextScene;

        public static string scene { get; private set; }

        /// <summary>
        /// Set by Application.Quit.
        /// </summary>
        public static bool quit;

        public static IEnumerable<GameObject> Objects => objects;

        public static void Register(string name, Action builder)
        {
            builders[name] = builder;
        }

        /// <summary>
        /// Replaces the current scene at once: all its objects go and the scene's builder runs.
        /// </summary>
        public static void Load(string name)
        {
            if (!builders.TryGetValue(name, out Action build))
            {
                Console.WriteLine("No scene named " + name);
                return;
            }
            objects.Clear();
            components.Clear();
            destroyed.Clear();
            nextScene = null;
            scene = name;
            build();
        }

        internal static void LoadAtFrameEnd(string name)
        {
            nextScene = name;
        }

        public static void Frame()
        {
            Time.time += Time.deltaTime;
            foreach (Component component in components.ToArray())
            {
                if (!component.started)
                {
                    component.started = true;
                    Call(component, "Start");
                }
            }
            foreach (Component component in components.ToArray())
                Call(component, "Update");

            foreach (GameObject gameObject in destroyed)
            {
                objects.Remove(gameObject);
                components.RemoveAll(c => c.gameObject == gameObject);
            }
            destroyed.Clear();
            Input.mouseDown = Input.mouseUp = false;
            Input.key = KeyCode.None;
            Input.acceleration = new Vector3(0, 0, 0);
            if (nextScene != null)
                Load(nextScene);
        }

        internal static Component Add(GameObject gameObject, Component component)
        {
            component.gameObject = gameObject;
            // Public lists start empty, as the engine's serializer leaves them.
            foreach (FieldInfo field in component.GetType().GetFields())
            {
                if (field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(List<>) && field.GetValue(component) == null)
                    field.SetValue(component, Activator.CreateInstance(field.FieldType));
            }
            gameObject.components.Add(component);
            components.Add(component);
            Call(component, "Awake");
            return component;
        }

        /// <summary>
        /// Copies the object with its components and their fields; references to the original or its
        /// parts point at the copy's.
        /// </summary>
        internal static GameObject Clone(GameObject original)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = original.transform.position;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.rotation = original.transform.rotation;
            copy.transform.parent = original.transform.parent;

            Component[] from = original.components.ToArray();
            Component[] to = from.Select(c => (Component)Activator.CreateInstance(c.GetType(), true)).ToArray();
            for (int i = 0; i < from.Length; i++)
            {
                for (Type type = from[i].GetType(); type != typeof(Object); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(from[i]);
                        if (value == original)
                            value = copy;
                        else if (value == original.transform)
                            value = copy.transform;
                        else if (value is Component part && part.gameObject == original)
                            value = to[Array.IndexOf(from, part)];
                        field.SetValue(to[i], value);
                    }
                }
                to[i].started = false;
            }
            foreach (Component component in to)
                Add(copy, component);
            return copy;
        }

        /// <summary>
        /// Calls a method of that name, any visibility, if the component has one. An exception is
        /// printed and the frame goes on, as the engine does.
        /// </summary>
        internal static void Call(Component component, string method)
        {
            MethodInfo info = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                info?.Invoke(component, null);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The scene replaces the current one at the end of the frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.LoadAtFrameEnd(sceneName);
        }
    }
}
