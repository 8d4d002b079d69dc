// Stand-in for the Unity engine, not Unity: only the types and members that dalneNix's scripts call,
// and what the host (Game/) needs to drive them (Engine.Frame, GameObject.AddComponent and SendMessage,
// Input.down, Application.levelToLoad and quit). No physics and no rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

    public class Object {
        public string name;

        // Removes the object from the scene at the end of the frame, or t game seconds later.
        public static void Destroy (Object obj, float t = 0f) {
            // Unlike Unity, where Destroy on a component removes just that component, this cast
            // throws for anything but a GameObject.
            var go = (GameObject)obj;
            go.destroyAt = Math.Min (go.destroyAt, Engine.time + t);
        }

        public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
            var go = new GameObject (original.name + "(Clone)");
            go.transform.position = position;
            go.transform.rotation = rotation;
            foreach (var c in original.components) go.components.Add (c.Copy (go));
            Engine.objects.Add (go);
            return go;
        }
    }

    public class Component : Object {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T> () => gameObject.GetComponent<T> ();

        internal Component Copy (GameObject go) {
            var c = (Component)MemberwiseClone ();
            c.gameObject = go;
            return c;
        }
    }

    public class MonoBehaviour : Component {
        internal bool started;

        public void Invoke (string methodName, float time) => Engine.Schedule (this, methodName, time, 0);
        public void InvokeRepeating (string methodName, float time, float repeatRate) => Engine.Schedule (this, methodName, time, repeatRate);

        // Calls a method by name, private or public, as Unity does; false when the script has none.
        internal bool Call (string methodName, object value) {
            var m = GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            m?.Invoke (this, m.GetParameters ().Length == 0 ? null : new[] { value });
            return m != null;
        }
    }

    public class GameObject : Object {
        public bool activeSelf = true;
        public Transform transform = new Transform ();
        public List<Component> components = new List<Component> ();
        internal double destroyAt = double.MaxValue;

        public GameObject (string name) { this.name = name; }

        /// <summary>
        /// Only sets the flag: unlike Unity, no OnEnable or OnDisable is called.
        /// </summary>
        public void SetActive (bool value) { activeSelf = value; }
        public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

        public T AddComponent<T> () where T : Component, new () {
            var c = new T { gameObject = this };
            components.Add (c);
            return c;
        }

        // Calls the method on the first of the object's scripts that has it; false when none has.
        public bool SendMessage (string methodName, object value = null) =>
            components.OfType<MonoBehaviour> ().Any (b => b.Call (methodName, value));
    }

    // The player loop: the objects of the scene and one frame of 0.02 s.
    public static class Engine {
        public static List<GameObject> objects = new List<GameObject> ();
        internal static double time;
        static List<(MonoBehaviour b, string method, double due, float rate)> invokes = new ();

        internal static void Schedule (MonoBehaviour b, string method, float t, float rate) {
            invokes.Add ((b, method, time + t, rate));
        }

        public static void Frame () {
            var scripts = objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
            foreach (var b in scripts)
                if (!b.started && b.gameObject.activeSelf) { b.started = true; b.Call ("Start", null); }
            foreach (var b in scripts)
                if (b.started && b.gameObject.activeSelf) b.Call ("Update", null);

            time += 0.02 * Time.timeScale;
            foreach (var i in invokes.ToList ()) {
                if (!objects.Contains (i.b.gameObject)) invokes.Remove (i);
                else if (i.due <= time + 1e-6) {
                    invokes.Remove (i);
                    if (i.rate > 0) invokes.Add ((i.b, i.method, i.due + i.rate, i.rate));
                    i.b.Call (i.method, null);
                }
            }
            objects.RemoveAll (o => o.destroyAt <= time + 1e-6);
            Input.down.Clear ();
        }
    }

    /// <summary>
    /// Not a Component here as it is in Unity, so GetComponent&lt;Transform&gt; gives null.
    /// </summary>
    public class Transform {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
    }

    public class Rigidbody2D : Component {
        public Vector2 velocity;
    }

    public class Animator : Component {
        public Dictionary<string, bool> bools = new Dictionary<string, bool> ();
        public void SetBool (string name, bool value) { bools[name] = value; }
    }

    public class Renderer : Component {
        public Bounds bounds;
    }

    public class Collider2D : Component {}

    public struct Bounds {
        public Vector3 size;
    }

    public struct Vector3 {
        public float x, y, z;
    }

    public struct Vector2 {
        public float x, y;

        public Vector2 (float x, float y) { this.x = x; this.y = y; }

        public static implicit operator Vector3 (Vector2 v) => new Vector3 { x = v.x, y = v.y };
        public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);

        public static Vector2 MoveTowards (Vector2 current, Vector2 target, float maxDistanceDelta) {
            float dx = target.x - current.x, dy = target.y - current.y;
            float d = (float)Math.Sqrt (dx * dx + dy * dy);
            if (d <= maxDistanceDelta) return target;
            return new Vector2 (current.x + dx / d * maxDistanceDelta, current.y + dy / d * maxDistanceDelta);
        }
    }

    public struct Quaternion {
        public float x, y, z, w;

        public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity => new Quaternion (0, 0, 0, 1);
    }

    public enum KeyCode { A, S, W, Space, KeypadEnter }

    public static class Input {
        public static HashSet<KeyCode> down = new HashSet<KeyCode> ();
        public static bool GetKeyDown (KeyCode key) => down.Contains (key);
    }

    public static class Time {
        public static float timeScale = 1f;
        /// <summary>
        /// A fixed 0.02 s scaled by timeScale, where Unity measures the real frame time; at
        /// timeScale 0 it is 0 in both.
        /// </summary>
        public static float deltaTime => 0.02f * timeScale;
    }

    public static class Application {
        public static string levelToLoad;
        public static bool quit;

        public static void LoadLevel (string name) { levelToLoad = name; }
        public static void Quit () { quit = true; }
    }

    public static class Debug {
        public static void Log (object message) { Console.WriteLine (message); }
    }

    public static class Random {
        static System.Random rng = new System.Random ();

        public static int Range (int min, int max) => rng.Next (min, max);
        public static float Range (float min, float max) => min + (float)(rng.Next (int.MaxValue) / (double)(int.MaxValue - 1)) * (max - min);
    }
}

namespace UnityEngine.UI {
    // Stand-in for Unity's UI text.
    public class Text : Component {
        public string text;
    }
}
