// Stand-in for the Unity engine (namespace UnityEngine): objects, components, the frame loop,
// coroutines, invokes and plain box physics, with only the members the game's scripts call.
// The host-side calls that the real engine makes by itself are gathered on the class Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's side of the engine: runs frames, builds scenes, presses the mouse, readies ads.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<Call> invokes = new List<Call>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        internal static double now;
        internal static int frame;

        /// <summary>Whether a Unity Ads video is ready to show.</summary>
        public static bool AdReady;

        /// <summary>Registers the builder that lays out the scene of a level index.</summary>
        public static void Scene(int level, Action build)
        {
            scenes[level] = build;
        }

        public static void PressMouse(Vector3 at)
        {
            Input.mousePosition = at;
            Input.held = Input.down = true;
        }

        public static void ReleaseMouse(Vector3 at)
        {
            Input.mousePosition = at;
            Input.held = false;
            Input.up = true;
        }

        /// <summary>
        /// Runs one frame: Start, FixedUpdate and physics (while time runs), Update, due invokes
        /// and coroutines, then the end-of-frame coroutines.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime * Time.timeScale;
            now += Time.deltaTime;
            frame++;
            foreach (Component c in Scripts())
            {
                if (!c.started && Live(c))
                {
                    c.started = true;
                    c.Send("Start");
                }
            }
            // FixedUpdate runs once per frame with the frame's own delta here, while Unity runs it
            // on a fixed timestep, zero or more times per frame.
            if (Time.deltaTime > 0f)
            {
                foreach (Component c in Scripts())
                {
                    if (c.started && Live(c)) c.Send("FixedUpdate");
                }
                Physics.Step(Time.deltaTime);
            }
            foreach (Component c in Scripts())
            {
                if (c.started && Live(c)) c.Send("Update");
            }
            foreach (Call call in invokes.ToList())
            {
                if (!invokes.Contains(call) || now < call.at || !call.owner.gameObject.activeInHierarchy) continue;
                if (call.rate < 0f) invokes.Remove(call);
                else call.at += call.rate;
                call.owner.Send(call.method);
            }
            RunRoutines(false);
            RunRoutines(true);
            Input.down = Input.up = false;
        }

        static List<Component> Scripts()
        {
            return objects.SelectMany(o => o.components).Where(Live).ToList();
        }

        static bool Live(Component c)
        {
            return !c.gameObject.destroyed && c.gameObject.activeInHierarchy && c.enabled && c.awoken;
        }

        static void RunRoutines(bool endOfFrame)
        {
            foreach (Routine r in routines.ToList())
            {
                if (routines.Contains(r) && r.endOfFrame == endOfFrame && (endOfFrame || r.frame < frame) && now >= r.at)
                {
                    Step(r);
                }
            }
        }

        internal static void Step(Routine r)
        {
            if (!r.body.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            r.frame = frame;
            r.endOfFrame = r.body.Current is WaitForEndOfFrame;
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            r.at = now + (wait != null ? wait.seconds : 0f);
            // A routine whose object went inactive or was destroyed meanwhile is stopped.
            if (!routines.Contains(r) && r.owner.gameObject.activeInHierarchy) routines.Add(r);
        }

        /// <summary>Destroys every object of the current scene (OnDisable, then OnDestroy), then builds the level's scene.</summary>
        internal static void Load(int level)
        {
            foreach (GameObject o in objects.ToList())
            {
                if (o.transform.parent == null && o.activeSelf) Activate(o, false);
            }
            foreach (GameObject o in objects)
            {
                foreach (Component c in o.components.Where(c => c.awoken)) c.Send("OnDestroy");
                o.active = false;
                o.destroyed = true;
            }
            objects.Clear();
            routines.Clear();
            invokes.Clear();
            Physics.touching.Clear();
            Application.loadedLevel = level;
            Action build;
            if (scenes.TryGetValue(level, out build) && build != null) build();
        }

        /// <summary>Runs Awake/OnEnable or OnDisable down a hierarchy whose active state changed.</summary>
        internal static void Activate(GameObject o, bool on)
        {
            foreach (Component c in o.components.ToList())
            {
                if (on)
                {
                    c.Wake();
                }
                else
                {
                    if (c.awoken && c.enabled) c.Send("OnDisable");
                    routines.RemoveAll(r => r.owner == c);
                }
            }
            foreach (Transform child in o.transform.children.ToList())
            {
                if (child.gameObject.activeSelf) Activate(child.gameObject, on);
            }
        }
    }

    internal class Routine
    {
        public MonoBehaviour owner;
        public IEnumerator body;
        public double at;
        public int frame;
        public bool endOfFrame;
    }

    internal class Call
    {
        public MonoBehaviour owner;
        public string method;
        public double at;
        public float rate;
    }

    public class Object
    {
        /// <summary>
        /// Copies an object with its children and scripts; references inside the copied hierarchy
        /// point at the copies.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = Copy(original, null, map);
            foreach (Component c in map.Values.OfType<Component>())
            {
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = f.GetValue(c);
                        if (value is Object[])
                        {
                            Array items = (Array)((Array)value).Clone();
                            for (int i = 0; i < items.Length; i++) items.SetValue(Remap(items.GetValue(i), map), i);
                            value = items;
                        }
                        f.SetValue(c, Remap(value, map));
                    }
                }
            }
            if (copy.activeSelf) Engine.Activate(copy, true);
            return copy;
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object target;
            return value is Object && map.TryGetValue((Object)value, out target) ? target : value;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            // The copy keeps the original's name here; Unity's Instantiate appends "(Clone)".
            GameObject copy = new GameObject(original.name);
            copy.tag = original.tag;
            copy.active = original.active;
            copy.transform.parent = parent;
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (Component c in original.components)
            {
                Component clone = c.CloneFor(copy);
                copy.components.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in original.transform.children)
            {
                Copy(child.gameObject, copy.transform, map);
            }
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool destroyed;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform(this);
            Engine.objects.Add(this);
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
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy) Engine.Activate(this, !was);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            if (activeInHierarchy) c.Wake();
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInChildren<T>() where T : class
        {
            if (!activeInHierarchy) return null;
            return GetComponent<T>() ?? transform.children.Select(t => t.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
        }

        /// <summary>Calls the named method, private too, on each of this object's scripts.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no script has is skipped silently here, unlike Unity's SendMessage,
            // which with its default option logs an error.
            foreach (Component c in components.ToList())
            {
                c.Send(methodName, value);
            }
        }
    }

    public class Transform : Object
    {
        public readonly GameObject gameObject;
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;

        internal Transform(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        /// <summary>World position; a child keeps its offset from its parent.</summary>
        public Vector3 position
        {
            // Only the parent's position counts: the offset is not turned by the parent's rotation
            // as in Unity, and rotation itself is a plain field that ignores the parent.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        /// <summary>Setting the parent keeps the world position, as in Unity.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                bool was = gameObject.activeInHierarchy;
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                position = world;
                if (was != gameObject.activeInHierarchy) Engine.Activate(gameObject, !was);
            }
        }

        public Vector3 forward
        {
            get { return rotation * new Vector3(0f, 0f, 1f); }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>Moves in local space: the translation turns with the rotation.</summary>
        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        bool isEnabled = true;
        internal bool awoken;
        internal bool started;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (awoken && gameObject.activeInHierarchy) Send(value ? "OnEnable" : "OnDisable");
            }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>() where T : class
        {
            return gameObject.GetComponentInChildren<T>();
        }

        /// <summary>Awake the first time the object is active, then OnEnable while enabled.</summary>
        internal void Wake()
        {
            if (!awoken)
            {
                awoken = true;
                Send("Awake");
            }
            if (enabled) Send("OnEnable");
        }

        internal virtual Component CloneFor(GameObject owner)
        {
            // MemberwiseClone copies every field, private ones too, whereas Unity's Instantiate
            // carries over only serialized fields.
            Component clone = (Component)MemberwiseClone();
            clone.gameObject = owner;
            clone.awoken = clone.started = false;
            return clone;
        }

        internal void Send(string methodName, object value = null)
        {
            MethodInfo method = null;
            for (Type t = GetType(); method == null && t != typeof(Component); t = t.BaseType)
            {
                method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
            }
            if (method == null) return;
            object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
            method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>Runs the routine to its first yield now; the engine resumes it later.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            // This runs the routine even on an inactive object and then drops it at its first
            // yield; Unity starts no coroutine on an inactive object and logs an error.
            Engine.Step(new Routine { owner = this, body = routine });
        }

        public void Invoke(string methodName, float time)
        {
            InvokeRepeating(methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Call { owner = this, method = methodName, at = Engine.now + time, rate = repeatRate });
        }

        public void CancelInvoke()
        {
            Engine.invokes.RemoveAll(c => c.owner == this);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitForEndOfFrame
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }
}
