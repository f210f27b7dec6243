// Stand-in for the Unity engine (the host, not rebuilt): only the members the scripts call.
using System.Collections.Generic;
using System.Reflection;
namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
    }

    public struct Quaternion
    {
        public float x, y, z, w;
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public class Object
    {
        public string name;
        public static List<GameObject> made = new List<GameObject>();

        /// <summary>
        /// This stub only deactivates obj, whereas Unity's Destroy removes the object.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            obj.SetActive(false);
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // Unity's Instantiate copies the whole object and its components; this stub copies
            // only name, tag, active state, position and rotation, and records the clone in made.
            GameObject g = new GameObject { name = original.name + "(Clone)", tag = original.tag };
            g.SetActive(original.activeSelf);
            g.transform.position = position;
            g.transform.rotation = rotation;
            made.Add(g);
            return g;
        }
    }

    public class GameObject : Object
    {
        public string tag;
        public Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;
        List<Component> components = new List<Component>();

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components)
            {
                MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // Components without the method are skipped silently, whereas Unity's SendMessage
                // logs an error by default when nothing receives it.
                m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class Collider : Component
    {
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> store = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return store.GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value)
        {
            store[key] = value;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }

    public class Slider
    {
        public float value;
    }
}
