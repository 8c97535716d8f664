// Stand-in for the Unity engine (the 4.x API): only the members that the game's scripts and the example
// call. It runs scenes built in code at 50 frames a second with plain box physics, and logs each sound
// played and each level load with the time. It draws nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static Vector2 Lerp(Vector2 a, Vector2 b, float t) => new Vector2(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t));
        public override string ToString() => $"({x:0.##}, {y:0.##})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Quaternion { }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public override string ToString() => $"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})";
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color clear => new Color(0, 0, 0, 0);
        public static Color black => new Color(0, 0, 0, 1);
        public static Color Lerp(Color x, Color y, float t) => new Color(Mathf.Lerp(x.r, y.r, t), Mathf.Lerp(x.g, y.g, t), Mathf.Lerp(x.b, y.b, t), Mathf.Lerp(x.a, y.a, t));
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
        public static int FloorToInt(float f) => (int)Math.Floor(f);
        public static float Sign(float f) => f >= 0 ? 1 : -1;
    }

    public static class Random
    {
        static readonly System.Random kaynak = new System.Random();
        public static int Range(int min, int max) => kaynak.Next(min, max);
        public static float Range(float min, float max) => min + (max - min) * kaynak.Next(0x1000001) / 0x1000000;
    }

    public static class Time
    {
        public static float time => Engine.frame / 50f;
        /// <summary>
        /// Every frame lasts exactly 0.02 s here, while in Unity the frame time varies from frame
        /// to frame.
        /// </summary>
        public static float deltaTime => 0.02f;
    }

    public static class Screen
    {
        public static int width = 1800, height = 1000;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> degerler = new Dictionary<string, int>();
        public static int GetInt(string key) => degerler.TryGetValue(key, out var v) ? v : 0;
        /// <summary>
        /// Values live only in this dictionary for the life of the process, unlike Unity, which
        /// stores them on disk across runs.
        /// </summary>
        public static void SetInt(string key, int value) => degerler[key] = value;
    }

    public static class Application
    {
        public static void LoadLevel(int index) => Engine.level = index;
    }

    public class GUISkin { }

    public static class GUI
    {
        public static GUISkin skin;
        public static bool Button(Rect r, string text)
        {
            Engine.buttons.Add(r);
            return Engine.click is Vector2 c && c.x >= r.x && c.x <= r.x + r.width && c.y >= r.y && c.y <= r.y + r.height;
        }
    }

    public class Object
    {
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => Engine.Clone(original, position, rotation);
        /// <summary>
        /// Destroy casts its argument to GameObject, so passing a component throws here, whereas
        /// Unity removes just that component.
        /// </summary>
        public static void Destroy(Object obj, float t = 0) => Engine.doomed.TryAdd((GameObject)obj, Time.time + t);
    }

    public class Transform
    {
        public Vector3 position, localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;
    }

    public class GameObject : Object
    {
        public string name, tag = "Untagged";
        public Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();
        // A new object joins the loaded scene; Engine.Prefab takes a template out of it.
        public GameObject(string name) { this.name = name; Engine.objects.Add(this); }
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }
        public AudioSource audio => GetComponent<AudioSource>();
        public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name);
        public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(g => g.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
        public GUIText guiText => GetComponent<GUIText>();
        public GUITexture guiTexture => GetComponent<GUITexture>();

        internal Component Copy(GameObject to)
        {
            // MemberwiseClone copies fields shallowly, so arrays and lists in a script stay shared
            // with the original. Unity's Instantiate gives the clone its own copies of serialized
            // fields.
            var c = (Component)MemberwiseClone();
            c.gameObject = to;
            if (c is MonoBehaviour m) m.started = false;
            return c;
        }
    }

    public class Behaviour : Component { public bool enabled = true; }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
    }

    public class AudioSource : Behaviour
    {
        public float pitch = 1;
        /// <summary>
        /// Play only logs, and it logs even when the source is disabled, whereas Unity will not
        /// play a disabled AudioSource.
        /// </summary>
        public void Play() => Engine.Log("AudioSource.Play " + gameObject.name);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        internal Vector2 force;
        public float gravityScale = 1;
        public void AddForce(Vector2 f) { force.x += f.x; force.y += f.y; }
    }

    public class Collider2D : Component { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public bool isTrigger;
    }

    public class Collision2D { public GameObject gameObject; }

    public class SpriteRenderer : Component { public Color color = new Color(1, 1, 1, 1); }

    public class GUIText : Behaviour
    {
        public string text = "";
        public int fontSize;
        public Vector2 pixelOffset;
    }

    public class GUITexture : Behaviour
    {
        public Color color;
        public Rect pixelInset;
    }

    /// <summary>The host's side: scenes, frames, clicks and the dump.</summary>
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<(MonoBehaviour m, string name, float at)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static Dictionary<GameObject, float> doomed = new Dictionary<GameObject, float>();
        internal static List<Rect> buttons = new List<Rect>();
        internal static Vector2? click;
        internal static int? level;
        internal static int frame;
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
        static Vector2? nextClick;

        public static void Scene(int index, Action build) => scenes[index] = build;
        public static GameObject Prefab(GameObject g) { objects.Remove(g); return g; }
        /// <summary>A click at screen pixel (x, y), origin top left, taken in the next frame.</summary>
        public static void Click(float x, float y) => nextClick = new Vector2(x, y);
        public static void Run(float seconds) { for (int i = (int)Math.Round(seconds * 50); i > 0; i--) Frame(); }

        public static void Load(int index)
        {
            Log("LoadLevel " + index);
            objects.Clear(); invokes.Clear(); doomed.Clear(); touching.Clear(); level = null;
            scenes[index]();
            foreach (var m in Scripts()) Send(m, "Awake");
        }

        internal static void Log(string line) => Console.WriteLine($"[{Time.time:0.00}] {line}");

        internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
        {
            var g = new GameObject(original.name + "(Clone)") { tag = original.tag };
            g.transform.position = position;
            g.transform.rotation = rotation;
            g.transform.localScale = original.transform.localScale;
            g.components.AddRange(original.components.Select(c => c.Copy(g)));
            foreach (var m in g.components.OfType<MonoBehaviour>()) Send(m, "Awake");
            return g;
        }

        static void Frame()
        {
            frame++;
            click = nextClick;
            nextClick = null;
            foreach (var m in Scripts()) if (m.enabled) Begin(m);
            Each("FixedUpdate");
            Physics();
            var cam = Camera.main;
            if (click is Vector2 p && cam != null)
            {
                float k = 2 * cam.orthographicSize / Screen.height;
                var w = new Vector2(cam.transform.position.x + (p.x - Screen.width / 2f) * k, cam.transform.position.y + (Screen.height / 2f - p.y) * k);
                // Every box under the point gets OnMouseDown, triggers included, whereas Unity
                // sends it only to the collider that its ray hits first.
                foreach (var g in objects.ToArray())
                    if (g.GetComponent<BoxCollider2D>() is BoxCollider2D b && Overlap(g.transform.position, b.size, w, default))
                        SendAll(g, "OnMouseDown");
            }
            Each("Update");
            foreach (var i in invokes.Where(i => i.at <= Time.time).ToArray())
            {
                invokes.Remove(i);
                if (objects.Contains(i.m.gameObject)) Send(i.m, i.name);
            }
            buttons.Clear();
            Each("OnGUI");
            foreach (var d in doomed.Where(d => d.Value <= Time.time).ToArray())
            {
                doomed.Remove(d.Key);
                objects.Remove(d.Key);
            }
            if (level is int l) Load(l);
        }

        static void Physics()
        {
            foreach (var r in objects.Select(g => g.rigidbody2D).Where(r => r != null))
            {
                r.velocity.x += r.force.x * Time.deltaTime;
                r.velocity.y += (r.force.y - 9.81f * r.gravityScale) * Time.deltaTime;
                r.force = default;
                var p = r.transform.position;
                r.transform.position = new Vector3(p.x + r.velocity.x * Time.deltaTime, p.y + r.velocity.y * Time.deltaTime, p.z);
            }
            var boxes = objects.Select(g => g.GetComponent<BoxCollider2D>()).Where(c => c != null).ToArray();
            var now = new HashSet<(GameObject, GameObject)>();
            for (int i = 0; i < boxes.Length; i++)
                for (int j = i + 1; j < boxes.Length; j++)
                {
                    BoxCollider2D ca = boxes[i], cb = boxes[j];
                    GameObject a = ca.gameObject, b = cb.gameObject;
                    // Overlapping bodies get only the enter message and then pass through each
                    // other. Nothing here pushes them apart as Unity's physics does, and box sizes
                    // ignore the transform's scale.
                    if (a.rigidbody2D == null && b.rigidbody2D == null || !Overlap(a.transform.position, ca.size, b.transform.position, cb.size))
                        continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b)))
                        continue;
                    if (ca.isTrigger || cb.isTrigger)
                    {
                        SendAll(a, "OnTriggerEnter2D", cb);
                        SendAll(b, "OnTriggerEnter2D", ca);
                    }
                    else
                    {
                        SendAll(a, "OnCollisionEnter2D", new Collision2D { gameObject = b });
                        SendAll(b, "OnCollisionEnter2D", new Collision2D { gameObject = a });
                    }
                }
            touching = now;
        }

        static bool Overlap(Vector2 p, Vector2 s, Vector2 q, Vector2 t) =>
            Math.Abs(p.x - q.x) * 2 < s.x + t.x && Math.Abs(p.y - q.y) * 2 < s.y + t.y;

        static MonoBehaviour[] Scripts() => objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();

        static void Begin(MonoBehaviour m)
        {
            if (m.started) return;
            m.started = true;
            Send(m, "Start");
        }

        static void Each(string message)
        {
            foreach (var m in Scripts())
                if (m.enabled)
                {
                    Begin(m);
                    Send(m, message);
                }
        }

        static void SendAll(GameObject g, string message, params object[] args)
        {
            foreach (var m in g.components.OfType<MonoBehaviour>().ToArray()) Send(m, message, args);
        }

        static void Send(MonoBehaviour m, string message, params object[] args) =>
            m.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(m, args);

        public static string Dump()
        {
            var s = new StringBuilder($"t={Time.time:0.00}\n");
            foreach (var g in objects)
                s.AppendLine($"{g.name} [{g.tag}] {g.transform.position} sx={g.transform.localScale.x}: " +
                    string.Join(", ", g.components.Select(Describe).Where(d => d != null)));
            foreach (var r in buttons) s.AppendLine("GUI.Button " + r);
            return s.AppendLine("highscore " + PlayerPrefs.GetInt("highscore")).ToString();
        }

        static string Describe(Component c) => c switch
        {
            MonoBehaviour m => m.GetType().Name + (m.enabled ? "" : " (off)"),
            GUIText t => $"GUIText \"{t.text}\" {t.pixelOffset}",
            GUITexture t => $"GUITexture a={t.color.a:0.###}" + (t.enabled ? "" : " (off)"),
            SpriteRenderer r => $"SpriteRenderer a={r.color.a:0.###}",
            AudioSource a => $"AudioSource pitch={a.pitch:0.##}" + (a.enabled ? "" : " (off)"),
            Rigidbody2D r => "Rigidbody2D v=" + r.velocity,
            _ => null
        };
    }
}
