// A stand-in for the Unity engine that lets this game's scripts run; it is not the engine:
// no rendering, no physics. It holds the members that the scripts in src/ and the host in
// example/ call. The host (example/Program.cs) plays the engine's part: it builds the levels,
// hands the keys to Input, sends Start, Update and the trigger messages, and loads levels.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        // A GameObject leaves the scene; a component leaves its GameObject.
        public static void Destroy(Object obj)
        {
            if (obj is GameObject) GameObject.scene.Remove((GameObject)obj);
            else if (obj is Component) ((Component)obj).gameObject.components.Remove((Component)obj);
        }

        // A copy of a GameObject that joins the scene, with its own copy of each component.
        public static Object Instantiate(Object original)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.components.Clear();
            foreach (Component part in source.components)
                copy.components.Add(part.CopyTo(copy));
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        // The scene's live objects, in the order they joined it.
        public static readonly List<GameObject> scene = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            scene.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return GetComponent<Transform>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }

        public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component part = (Component)Activator.CreateInstance(type);
            part.gameObject = this;
            components.Add(part);
            return part;
        }

        public static GameObject Find(string name) { return scene.Find(o => o.name == name); }
        public static GameObject FindWithTag(string tag) { return scene.Find(o => o.tag == tag); }
        public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }

        // Calls the method of that name, public or private, on each of this object's scripts.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
            {
                MethodInfo method = script.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                    method.Invoke(script, BindingFlags.DoNotWrapExceptions, null,
                        method.GetParameters().Length == 0 ? null : new[] { value }, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
    }

    public struct Quaternion { }

    public enum KeyCode { W, A, S, D, Q, E, Y, N, Space, Escape }

    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>();
        static HashSet<KeyCode> before = new HashSet<KeyCode>();

        // The host calls this once a frame with the keys held during that frame.
        public static void SetKeys(IEnumerable<KeyCode> keys)
        {
            before = held;
            held = new HashSet<KeyCode>(keys);
        }

        public static bool anyKey { get { return held.Count > 0; } }
        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKey(string name) { return GetKey((KeyCode)Enum.Parse(typeof(KeyCode), name, true)); }
        public static bool GetKeyDown(KeyCode key) { return held.Contains(key) && !before.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return before.Contains(key) && !held.Contains(key); }
    }

    public static class Application
    {
        public static string loadedLevelName;
        public static string levelAsked; // the host loads it at the end of the frame
        public static bool quitAsked;    // the host ends

        public static void LoadLevel(string name) { levelAsked = name; }
        public static void Quit() { quitAsked = true; }
    }

    // Assets are files under the Assets folder that the build copies beside the program.
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new()
        {
            return LoadAll<T>(Path.GetDirectoryName(path)).FirstOrDefault(a => a.name == Path.GetFileName(path));
        }

        public static T[] LoadAll<T>(string folder) where T : Object, new()
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", folder);
            if (!Directory.Exists(dir)) return new T[0];
            return Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal).Select(Asset<T>).ToArray();
        }

        // Works only in the editor; a built game, as this is, gets null.
        public static T LoadAssetAtPath<T>(string path) where T : Object { return null; }

        static T Asset<T>(string file) where T : Object, new()
        {
            return new T { name = Path.GetFileNameWithoutExtension(file) };
        }
    }

    public class Sprite : Object { }

    public class Renderer : Behaviour { }
    public class SpriteRenderer : Renderer { public Sprite sprite; }
    public class MeshRenderer : Renderer { }
    public class GUIText : Behaviour { }

    public class Collider : Behaviour { public bool isTrigger; }
    public class SphereCollider : Collider { public float radius = 0.5f; }
    public class Collider2D : Behaviour { }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        // As the default force mode does for a mass of 1 over a fixed step of 0.02 s.
        public void AddForce(Vector3 force)
        {
            velocity += new Vector3(force.x * 0.02f, force.y * 0.02f, force.z * 0.02f);
        }
    }

    public class Animator : Component
    {
        public float speed = 1f;
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value) { integers[name] = value; }
        public int GetInteger(string name) { int value; integers.TryGetValue(name, out value); return value; }
    }
}
