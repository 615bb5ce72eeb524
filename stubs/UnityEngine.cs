// Stand-in for the Unity engine (UnityEngine): a plain replacement with only the members the
// game's scripts and the player call. There is no rendering. The scene is a tree of named objects
// made the first time a path is asked for; Engine runs the frames and does what Unity's player
// loop and input would do for the player (player/) and the tests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's side of the stand-in: the scene's roots, the frame loop, what the input points at,
    /// and whether the game asked to quit.
    /// </summary>
    public static class Engine
    {
        static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();

        /// <summary>Set by Application.Quit.</summary>
        public static bool quit;
        /// <summary>The collider under the pointer, which Physics.Raycast hits.</summary>
        public static Collider pointer;
        /// <summary>The GUI.Button labels pressed for the next frame.</summary>
        public static readonly HashSet<string> pressed = new HashSet<string>();

        /// <summary>Empties the scene and keeps PlayerPrefs in the given file.</summary>
        public static void Reset(string prefsFile)
        {
            roots.Clear();
            behaviours.Clear();
            started.Clear();
            pressed.Clear();
            quit = false;
            pointer = null;
            Time.deltaTime = 0.02f;
            PlayerPrefs.Open(prefsFile);
        }

        public static IEnumerable<GameObject> Roots
        {
            get { return roots; }
        }

        /// <summary>The object at a slash path, made with its parents when create is set.</summary>
        public static GameObject Find(string path, bool create)
        {
            string[] parts = path.Split('/');
            GameObject root = roots.Find(g => g.name == parts[0]);
            if (root == null)
            {
                if (!create)
                {
                    return null;
                }
                root = new GameObject(parts[0]);
                roots.Add(root);
            }
            Transform t = Child(root.transform, parts.Skip(1), create);
            return t == null ? null : t.gameObject;
        }

        internal static Transform Child(Transform t, IEnumerable<string> parts, bool create)
        {
            foreach (string part in parts)
            {
                Transform next = t.children.Find(c => c.name == part);
                if (next == null)
                {
                    if (!create)
                    {
                        return null;
                    }
                    next = new GameObject(part).transform;
                    next.parent = t;
                    t.children.Add(next);
                }
                t = next;
            }
            return t;
        }

        internal static void Register(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            // The frame loop only ever sends these three messages. Awake, OnEnable and OnDisable
            // are never called, where Unity calls them.
            if (b != null && (Method(b, "Start") != null || Method(b, "Update") != null || Method(b, "OnGUI") != null))
            {
                behaviours.Add(b);
            }
        }

        internal static MethodInfo Method(object target, string name)
        {
            string key = target.GetType().FullName + "." + name;
            MethodInfo m;
            if (!messages.TryGetValue(key, out m))
            {
                for (Type t = target.GetType(); t != null && m == null; t = t.BaseType)
                {
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
                }
                messages[key] = m;
            }
            return m;
        }

        internal static void Call(object target, MethodInfo m, object value)
        {
            object[] args = m.GetParameters().Length == 0 ? null : new[] { value };
            m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, CultureInfo.InvariantCulture);
        }

        /// <summary>One frame: Start once on each new component of a shown object, then Update, then OnGUI.</summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            MonoBehaviour[] now = behaviours.ToArray();
            foreach (MonoBehaviour b in now)
            {
                if (b.gameObject.activeInHierarchy && started.Add(b))
                {
                    Send(b, "Start");
                }
            }
            // OnGUI runs once a frame, after every Update. Unity may call it several times a
            // frame, once per GUI event.
            foreach (string name in new[] { "Update", "OnGUI" })
            {
                foreach (MonoBehaviour b in now)
                {
                    if (b.gameObject.activeInHierarchy && started.Contains(b))
                    {
                        Send(b, name);
                    }
                }
            }
            pressed.Clear();
        }

        static void Send(MonoBehaviour b, string name)
        {
            MethodInfo m = Method(b, name);
            if (m != null)
            {
                Run(b.GetType().Name + "." + name, () => Call(b, m, null));
            }
        }

        /// <summary>Runs an action as Unity runs a callback: an exception is logged and the game goes on.</summary>
        public static void Run(string what, Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                string at = (e.StackTrace ?? "").Split('\n')[0].Trim();
                Console.WriteLine("Exception in " + what + ": " + e.GetType().Name + ": " + e.Message + " " + at);
            }
        }
    }

    public class Object
    {
        string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }
    }

    public sealed class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";
        public int layer;

        internal GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform, where Unity gives objects outside the UI a plain
            // Transform.
            transform = new RectTransform();
            Attach(transform);
        }

        public Transform transform { get; private set; }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        /// <summary>
        /// A missing path is created with its parents instead of giving null as in Unity, and
        /// inactive objects are found too.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.Find(name, true);
        }

        /// <summary>The object's T, added the first time it is asked for.</summary>
        public T GetComponent<T>() where T : Component
        {
            T found = GetComponents<T>().FirstOrDefault();
            // A missing component is added and returned, where Unity returns null. Only an
            // abstract T can come back null.
            if (found != null || typeof(T).IsAbstract)
            {
                return found;
            }
            return (T)Attach((Component)Activator.CreateInstance(typeof(T)));
        }

        /// <summary>Only the components the object has.</summary>
        public T[] GetComponents<T>() where T : Component
        {
            return components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)Attach((Component)Activator.CreateInstance(typeof(T)));
        }

        Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            Engine.Register(c);
            return c;
        }

        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null);
        }

        public void SendMessage(string methodName, object value)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                MethodInfo m = Engine.Method(c, methodName);
                if (m != null)
                {
                    received = true;
                    Engine.Call(c, m, value);
                }
            }
            if (!received)
            {
                Debug.Log("SendMessage " + methodName + " has no receiver!");
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>The T components on the object and all below it, only those it has.</summary>
        public T[] GetComponentsInChildren<T>() where T : Component
        {
            List<T> found = new List<T>(gameObject.GetComponents<T>());
            foreach (Transform child in transform.children)
            {
                found.AddRange(child.GetComponentsInChildren<T>());
            }
            return found.ToArray();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        /// <summary>
        /// position and localPosition are separate fields, not kept in step through the parent as
        /// Unity keeps them.
        /// </summary>
        public Vector3 position;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        internal Transform parent { get; set; }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public Transform Find(string name)
        {
            // A missing child is created along the path, where Unity returns null.
            return Engine.Child(this, name.Split('/'), true);
        }

        public Transform FindChild(string name)
        {
            return Find(name);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 pivot;
    }

    public class Collider : Component
    {
    }

    public class Renderer : Component
    {
        public int sortingOrder;
        public Material material = new Material();
    }

    public class Canvas : Behaviour
    {
        public bool overrideSorting;
        public int sortingOrder;
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            // Looks for an object named "Main Camera" and adds a Camera if it has none. Unity
            // instead returns the first enabled camera tagged MainCamera.
            get { return GameObject.Find("Main Camera").GetComponent<Camera>(); }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            // The screen point becomes the ray's origin as it is, with no projection through the
            // camera.
            return new Ray(position);
        }
    }

    public struct Ray
    {
        public Vector3 origin;

        public Ray(Vector3 origin)
        {
            this.origin = origin;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
    }

    public static class Physics
    {
        /// <summary>Hits the collider the input put under the pointer, while its object is shown.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            // The ray is ignored. The hit is whatever collider the host put in Engine.pointer,
            // placed at its transform's position.
            hit = new RaycastHit();
            Collider c = Engine.pointer;
            if (c == null || !c.gameObject.activeInHierarchy)
            {
                return false;
            }
            hit.collider = c;
            hit.point = c.transform.position;
            return true;
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
    }

    public static class GUI
    {
        /// <summary>True for a button the input pressed in this frame.</summary>
        public static bool Button(Rect position, string text)
        {
            // The rect is ignored and nothing is drawn. The result only says whether the host
            // pressed this label.
            return Engine.pressed.Contains(text);
        }
    }

    public class Texture : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class TextAsset : Object
    {
        public string text;

        public override string ToString()
        {
            return text;
        }
    }

    public class Material : Object
    {
        public Texture mainTexture;
        public Vector2 mainTextureScale;
        public Vector2 mainTextureOffset;
    }

    /// <summary>
    /// A TextAsset from its file under Resources/ beside the built game. Art isn't shipped: a Sprite
    /// or Texture path gives a blank placeholder named after the path.
    /// </summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string dir = Path.GetDirectoryName(file);
            // Any file whose name starts with the path and a dot is read as a TextAsset, whatever
            // type is asked for.
            string[] files = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(file) + ".*") : new string[0];
            Object found = null;
            if (files.Length > 0)
            {
                found = new TextAsset { text = File.ReadAllText(files[0]) };
            }
            else if (systemTypeInstance == typeof(Sprite))
            {
                // A missing Sprite or Texture still gives an empty object named after the path,
                // where Unity returns null.
                found = new Sprite();
            }
            else
            {
                found = new Texture();
            }
            if (!systemTypeInstance.IsInstanceOfType(found))
            {
                return null;
            }
            found.name = path;
            return found;
        }
    }

    /// <summary>Ints kept in a file, one key=value a line, so they last from one run to the next.</summary>
    public static class PlayerPrefs
    {
        static string file;
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        internal static void Open(string path)
        {
            file = path;
            values.Clear();
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    int eq = line.LastIndexOf('=');
                    if (eq > 0)
                    {
                        values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1), CultureInfo.InvariantCulture);
                    }
                }
            }
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
            // The whole file is rewritten on every SetInt, where Unity writes PlayerPrefs at quit
            // or on Save.
            File.WriteAllLines(file, values.Select(v => v.Key + "=" + v.Value.ToString(CultureInfo.InvariantCulture)));
        }

        public static int GetInt(string key)
        {
            int value;
            values.TryGetValue(key, out value);
            return value;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>From min up to but not including max.</summary>
        public static int Range(int min, int max)
        {
            return min < max ? random.Next(min, max) : min;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message == null ? "Null" : message.ToString());
        }

        public static void DrawLine(Vector3 start, Vector3 end)
        {
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            // Only prints and sets the flag. The current frame and command finish, and the host
            // loop stops afterwards, where Unity closes the player.
            Console.WriteLine("Application.Quit");
            Engine.quit = true;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public void Set(float newX, float newY)
        {
            x = newX;
            y = newY;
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
    }

    /// <summary>Where a GUI control would be drawn; nothing is drawn.</summary>
    public struct Rect
    {
        /// <summary>
        /// The arguments are dropped, where Unity keeps them as x, y, width and height.
        /// </summary>
        public Rect(float x, float y, float width, float height)
        {
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white
        {
            get { return new Color(1f, 1f, 1f, 1f); }
        }

        public static Color black
        {
            get { return new Color(0f, 0f, 0f, 1f); }
        }
    }

    public struct Color32
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color32(Color c)
        {
            return new Color32(Byte(c.r), Byte(c.g), Byte(c.b), Byte(c.a));
        }

        public static implicit operator Color(Color32 c)
        {
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }

        static byte Byte(float f)
        {
            return (byte)Math.Round(Math.Clamp(f, 0f, 1f) * 255f);
        }

        /// <summary>Between a and b by t, with t held to 0..1.</summary>
        public static Color32 Lerp(Color32 a, Color32 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Color32((byte)(a.r + (b.r - a.r) * t), (byte)(a.g + (b.g - a.g) * t), (byte)(a.b + (b.b - a.b) * t), (byte)(a.a + (b.a - a.a) * t));
        }
    }

    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
    }
}
