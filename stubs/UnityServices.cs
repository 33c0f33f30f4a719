// Stand-in for the Unity engine's services and value types (namespace UnityEngine): time,
// player prefs in memory, random numbers, input, the application, plain box physics, the
// animator, audio source, camera and textures, with only the members the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

        public Vector3 normalized => magnitude > 0f ? this / magnitude : this;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        /// <summary>t is clamped to [0, 1].</summary>
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

        internal static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

        /// <summary>Turns a vector by this rotation.</summary>
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 u = new Vector3(q.x, q.y, q.z);
            Vector3 t = Vector3.Cross(u, v) * 2f;
            return v + t * q.w + Vector3.Cross(u, t);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red => new Color(1f, 0f, 0f, 1f);
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
    }

    public static class Time
    {
        /// <summary>The frame's time step times timeScale.</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// NextDouble is below 1, so this never returns max exactly, while Unity's float Range
        /// includes max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);

        /// <summary>The upper bound is exclusive.</summary>
        public static int Range(int min, int max) => max > min ? random.Next(min, max) : min;
    }

    /// <summary>Player prefs kept in memory for the life of the process.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static string GetString(string key) => prefs.TryGetValue(key, out object value) && value is string s ? s : "";
        public static int GetInt(string key) => prefs.TryGetValue(key, out object value) && value is int i ? i : 0;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static bool HasKey(string key) => prefs.ContainsKey(key);
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        /// <summary>
        /// Draws nothing here; in Unity this draws a line in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>Destroys the current scene and runs the builder registered for the index.</summary>
        public static void LoadLevel(int index) => Engine.Load(index);

        /// <summary>
        /// Only logs the address here; Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
    }

    /// <summary>The mouse, which Unity also feeds from touches; the host presses and releases it.</summary>
    public static class Input
    {
        internal static bool held, down, up;

        public static Vector3 mousePosition { get; internal set; }
        /// <summary>
        /// Only button 0 is ever held here, while Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && held;
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1280 by 720 here, whereas Unity reports the real screen size.
        /// </summary>
        public static int width => 1280;
        public static int height => 720;
    }

    /// <summary>
    /// Plain physics: each collider is a box at its object's position; non-kinematic bodies fall.
    /// </summary>
    public static class Physics
    {
        internal static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static List<T> Live<T>() where T : class
        {
            return Engine.objects.Where(o => !o.destroyed && o.activeInHierarchy).Select(o => o.GetComponent<T>()).Where(c => c != null).ToList();
        }

        /// <summary>
        /// Sends OnTriggerEnter/OnTriggerExit (either box a trigger) or OnCollisionEnter to both
        /// objects of each pair that starts or stops touching.
        /// </summary>
        internal static void Step(float deltaTime)
        {
            foreach (Rigidbody body in Live<Rigidbody>())
            {
                body.velocity = body.isKinematic ? new Vector3() : body.velocity + new Vector3(0f, -9.81f * deltaTime, 0f);
                body.transform.position += body.velocity * deltaTime;
            }
            List<Collider> colliders = Live<Collider>();
            touching.RemoveWhere(pair => !colliders.Contains(pair.Item1) || !colliders.Contains(pair.Item2));
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    bool touch = a.Overlaps(b);
                    // Colliders come in the objects' creation order, so a pair is always (a, b).
                    if (touch == touching.Contains((a, b))) continue;
                    if (touch) touching.Add((a, b));
                    else touching.Remove((a, b));
                    // Events fire here even when neither object has a Rigidbody, which Unity
                    // requires for trigger and collision messages.
                    if (a.isTrigger || b.isTrigger)
                    {
                        a.gameObject.SendMessage(touch ? "OnTriggerEnter" : "OnTriggerExit", b);
                        b.gameObject.SendMessage(touch ? "OnTriggerEnter" : "OnTriggerExit", a);
                    }
                    else if (touch)
                    {
                        a.gameObject.SendMessage("OnCollisionEnter", new Collision());
                        b.gameObject.SendMessage("OnCollisionEnter", new Collision());
                    }
                }
            }
        }

        /// <summary>The nearest box along the ray, ignoring any box that holds the origin.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float[] o = { origin.x, origin.y, origin.z };
            Vector3 n = direction.normalized;
            float[] d = { n.x, n.y, n.z };
            float best = maxDistance;
            foreach (Collider c in Live<Collider>())
            {
                if (c.Holds(origin)) continue;
                Vector3 p = c.transform.position;
                float[] center = { p.x, p.y, p.z }, size = { c.size.x, c.size.y, c.size.z };
                float near = 0f, far = best;
                for (int k = 0; k < 3 && near <= far; k++)
                {
                    float lo = center[k] - size[k] / 2f, hi = center[k] + size[k] / 2f;
                    if (Math.Abs(d[k]) < 1e-6f)
                    {
                        if (o[k] < lo || o[k] > hi) near = float.MaxValue;
                        continue;
                    }
                    float t1 = (lo - o[k]) / d[k], t2 = (hi - o[k]) / d[k];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near <= far)
                {
                    best = near;
                    hitInfo.transform = c.transform;
                }
            }
            return hitInfo.transform != null;
        }
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public class Collision
    {
    }

    /// <summary>A box of the given size centred on its object.</summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1f, 1f, 1f);
        public bool isTrigger;

        public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();

        internal bool Holds(Vector3 point) => Overlaps(point, new Vector3());

        internal bool Overlaps(Collider other) => Overlaps(other.transform.position, other.size);

        bool Overlaps(Vector3 at, Vector3 extent)
        {
            Vector3 gap = transform.position - at;
            return Math.Abs(gap.x) * 2f < size.x + extent.x && Math.Abs(gap.y) * 2f < size.y + extent.y && Math.Abs(gap.z) * 2f < size.z + extent.z;
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        internal Vector3 velocity;
    }

    /// <summary>Remembers the triggers fired, in order, and the bools set.</summary>
    public class Animator : Component
    {
        public List<string> triggers = new List<string>();
        public Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetTrigger(string name) => triggers.Add(name);
        public void SetBool(string name, bool value) => bools[name] = value;

        public void StopPlayback()
        {
        }

        internal override Component CloneFor(GameObject owner)
        {
            Animator clone = (Animator)base.CloneFor(owner);
            clone.triggers = new List<string>();
            clone.bools = new Dictionary<string, bool>();
            return clone;
        }
    }

    /// <summary>No sound device here: only the playing state is kept.</summary>
    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
        public void Stop() => isPlaying = false;
    }

    public class Camera : Component
    {
        /// <summary>The first camera on an active object tagged MainCamera.</summary>
        public static Camera main => Physics.Live<Camera>().FirstOrDefault(c => c.gameObject.tag == "MainCamera");
    }

    public enum TextureFormat
    {
        RGB24
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    /// <summary>A texture of a size; no pixels are kept.</summary>
    public class Texture2D
    {
        public readonly int width, height;

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
        }

        public void ReadPixels(Rect source, int destX, int destY)
        {
        }

        public void Apply()
        {
        }
    }
}
