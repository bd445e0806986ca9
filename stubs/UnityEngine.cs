// Stand-in for the Unity engine, the game's host: only the members that the game's scripts call.
// It renders nothing; a GameObject holds its components, and the host (example/) builds the scene
// and sends Start and Update the way the engine would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        // The components of type T on this object and all below it, this object's first.
        public T[] GetComponentsInChildren<T>() where T : Component
        {
            List<T> found = new List<T>();
            T own = GetComponent<T>();
            if (own != null)
            {
                found.Add(own);
            }
            foreach (Transform child in transform.children)
            {
                found.AddRange(child.GetComponentsInChildren<T>());
            }
            return found.ToArray();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 eulerAngles;
        private Transform parent;
        internal readonly List<Transform> children = new List<Transform>();

        public void SetParent(Transform newParent)
        {
            if (parent != null)
            {
                parent.children.Remove(this);
            }
            parent = newParent;
            parent.children.Add(this);
        }

        // The direct child of that name, or null.
        public Transform Find(string childName)
        {
            return children.Find(child => child.gameObject.name == childName);
        }

        public void Rotate(Vector3 eulers)
        {
            eulerAngles = new Vector3((eulerAngles.x + eulers.x) % 360, (eulerAngles.y + eulers.y) % 360, (eulerAngles.z + eulers.z) % 360);
        }
    }

    public class GameObject
    {
        public string name;
        private bool active = true;
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public Transform transform { get { return (Transform)components[0]; } }

        public bool activeSelf { get { return active; } }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(component => component is T);
        }

        // Runs the method of that name on each component; an inactive object gets no messages.
        public void SendMessage(string methodName)
        {
            if (active)
            {
                foreach (Component component in components.ToArray())
                {
                    Run(component, methodName);
                }
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            // Awake runs here even when the object is inactive, unlike Unity, which waits until
            // the object is activated.
            Run(component, "Awake");
            return component;
        }

        // Runs the method of that name, public or not, the way the engine calls a script's messages.
        private static void Run(Component component, string methodName)
        {
            for (Type type = component.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(component, null);
                    return;
                }
            }
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up { get { return new Vector3(0, 1, 0); } }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    public static class Time
    {
        // Set by the host before each frame.
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public class Material
    {
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public void SetColor(string name, Color value)
        {
            colors[name] = value;
        }

        public Color GetColor(string name)
        {
            Color value;
            colors.TryGetValue(name, out value);
            return value;
        }
    }

    public static class Application
    {
        // Where PlayerPrefs keeps its file: the working directory unless the host sets it.
        public static string persistentDataPath = Directory.GetCurrentDirectory();

        public static void Quit()
        {
            Debug.Log("Application.Quit");
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private UnityAction listeners;

        public void AddListener(UnityAction call)
        {
            listeners += call;
        }

        public void Invoke()
        {
            if (listeners != null)
            {
                listeners();
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        // The scene that the host opens first.
        private static Scene activeScene = new Scene { name = "Menu" };

        /// <summary>
        /// The switch is immediate and nothing is loaded, whereas Unity's LoadScene loads the scene
        /// in the next frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Debug.Log("SceneManager.LoadScene " + sceneName);
            activeScene = new Scene { name = sceneName };
        }

        public static Scene GetActiveScene()
        {
            return activeScene;
        }
    }
}
