// A plain stand-in for Unity and TextMeshPro, which can't be had here: what src/Assets calls, and a
// frame loop with motion, box triggers, scene loading and input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Quaternion { public Vector3 eulerAngles; }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();
        public static int Range(int min, int max) => rng.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static bool hasQuit;
        public static void Quit() => hasQuit = true;
    }

    public enum KeyCode { None, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5 }

    public static class Input
    {
        public static float horizontal;
        public static KeyCode keyDown;
        public static bool mouseButton;
        /// <summary>
        /// Ignores the axis name and returns the set value as is, unlike Unity, which reads the
        /// named axis and smooths keyboard input.
        /// </summary>
        public static float GetAxis(string axisName) => horizontal;
        /// <summary>
        /// True on every frame while keyDown holds the key, unlike Unity, where it is true only in
        /// the frame of the press.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => keyDown == key;
        public static bool GetMouseButton(int button) => button == 0 && mouseButton;
    }

    public class SerializeFieldAttribute : Attribute { }

    public class Sprite { }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;
        public void Rotate(float x, float y, float z)
        {
            // Angles add up without wrapping, unlike Unity, whose eulerAngles read back within 0
            // to 360.
            rotation.eulerAngles.x += x;
            rotation.eulerAngles.y += y;
            rotation.eulerAngles.z += z;
        }
    }

    public class GameObject
    {
        public string tag;
        public readonly Transform transform = new Transform();
        public bool inScene;
        internal readonly List<Component> parts = new List<Component>();

        public GameObject(bool prefab = false)
        {
            inScene = !prefab;
            if (inScene) Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            parts.Add(c);
            if (inScene) Engine.Call(c, "Awake");
            return c;
        }

        public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
    }

    public class Component
    {
        public GameObject gameObject;
        internal bool started;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public static void Destroy(GameObject obj)
        {
            // Takes effect at once, unlike Unity, which destroys the object after the current
            // frame's updates.
            obj.inScene = false;
            Engine.objects.Remove(obj);
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.parts.AddRange(original.parts.Select(c => (Component)c.MemberwiseClone()));
            foreach (var c in copy.parts) c.gameObject = copy;
            foreach (var c in copy.parts) Engine.Call(c, "Awake");
            return copy;
        }
    }

    public class MonoBehaviour : Component { }

    public class Rigidbody2D : Component { public Vector2 velocity; }

    public class Collider2D : Component { public Vector2 size = new Vector2(1, 1); }

    public class SpriteRenderer : Component { public Sprite sprite; }

    // A frame is 1/60 s; an object out of the scene gets no more messages.
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();

        public static void Frame()
        {
            var all = objects.ToArray();
            foreach (var c in all.SelectMany(o => o.parts).Where(c => !c.started))
            {
                c.started = true;
                if (c.gameObject.inScene) Call(c, "Start");
            }
            foreach (var rb in all.SelectMany(o => o.parts.OfType<Rigidbody2D>()))
            {
                rb.transform.position.x += rb.velocity.x / 60;
                rb.transform.position.y += rb.velocity.y / 60;
            }
            var boxes = all.SelectMany(o => o.parts.OfType<Collider2D>()).ToArray();
            foreach (var a in boxes)
                foreach (var b in boxes)
                {
                    Vector3 p = a.transform.position, q = b.transform.position;
                    // Sent on every frame the boxes overlap, with no Rigidbody2D needed, unlike
                    // Unity, which sends it once on entry.
                    if (a != b && b.gameObject.inScene && Math.Abs(p.x - q.x) * 2 < a.size.x + b.size.x
                        && Math.Abs(p.y - q.y) * 2 < a.size.y + b.size.y) Send(a.gameObject, "OnTriggerEnter2D", b);
                }
            foreach (var o in all) Send(o, "Update");
        }

        static void Send(GameObject o, string message, params object[] args)
        {
            foreach (var c in o.parts)
                if (o.inScene) Call(c, message, args);
        }

        internal static void Call(Component c, string message, params object[] args) =>
            c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public int buildIndex; }

    public static class SceneManager
    {
        // Handed in by the example: it sets up a scene.
        public static Action<int> setUp;
        static int active;

        public static Scene GetActiveScene() => new Scene { buildIndex = active };

        public static void LoadScene(int sceneBuildIndex)
        {
            foreach (var o in Engine.objects) o.inScene = false;
            Engine.objects.Clear();
            active = sceneBuildIndex;
            setUp(sceneBuildIndex);
        }
    }
}

namespace TMPro
{
    public class TextMeshPro : UnityEngine.Component { public string text; }
}
