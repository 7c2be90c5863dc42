// Stand-in for the Unity engine, the host that loads these scripts: only the members that the
// scripts call, plus the few that the host side (tests, example) needs to build a scene and read
// what happened.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        bool destroyed;

        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed;
        }

        /// <summary>
        /// Marks the object destroyed at once, so it tests false straight after the call, whereas
        /// Unity delays the actual destruction until after the current Update loop.
        /// </summary>
        public static void Destroy(Object o)
        {
            o.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        // The live objects of the scene; the host clears it between scenes.
        public static List<GameObject> scene = new List<GameObject>();
        public string tag;
        public Transform transform;
        List<Component> components = new List<Component>();

        public GameObject(string tag = "Untagged")
        {
            this.tag = tag;
            scene.Add(this);
            transform = AddComponent<Transform>();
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

        public static GameObject FindWithTag(string tag)
        {
            return scene.Find(g => g && g.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public string tag { get { return gameObject.tag; } }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component {}
    public class MonoBehaviour : Behaviour {}
    public class Collider : Component {}
    public class AudioClip : Object {}
    public class HideInInspector : System.Attribute {}

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 forward = new Vector3(0, 0, 1);
        public Vector3 right = new Vector3(1, 0, 0);
        public Vector3 localScale = new Vector3(1, 1, 1);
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

        public float magnitude { get { return (float)System.Math.Sqrt(x * x + y * y + z * z); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (a - b).magnitude;
        }

        // The angle between two directions in degrees, 0 to 180; 0 where either has no length.
        public static float Angle(Vector3 from, Vector3 to)
        {
            double lengths = (double)from.magnitude * to.magnitude;
            if (lengths == 0) return 0;
            double cos = (from.x * to.x + from.y * to.y + from.z * to.z) / lengths;
            return (float)(System.Math.Acos(System.Math.Clamp(cos, -1, 1)) * 180 / System.Math.PI);
        }
    }

    public class Animation : Behaviour
    {
        // The clip last started; the host ends it by setting isPlaying false.
        public string clip;
        public bool isPlaying;

        public void Play(string animation)
        {
            clip = animation;
            isPlaying = true;
        }
    }

    public class AudioSource : Behaviour
    {
        public List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
        }
    }

    public static class Input
    {
        // The buttons that the host has put down for this frame.
        public static List<string> buttonsDown = new List<string>();

        /// <summary>
        /// A button name that isn't set up just gives false here, where Unity throws an
        /// ArgumentException.
        /// </summary>
        public static bool GetButtonDown(string buttonName)
        {
            return buttonsDown.Contains(buttonName);
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Random
    {
        static System.Random generator = new System.Random();
        /// <summary>
        /// Gives values from 0 up to but not including 1, while Unity's Random.value can also
        /// return 1.
        /// </summary>
        public static float value { get { return (float)generator.NextDouble(); } }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> values = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static int GetInt(string key)
        {
            return values.GetValueOrDefault(key);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Application
    {
        public static string loadedLevelName;

        /// <summary>
        /// Only records the name, where Unity actually loads the scene.
        /// </summary>
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
        }
    }
}
