// Stand-in for the Unity engine (not Unity itself): the frame loop that a host calls, time, input and the other engine services.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static readonly Dictionary<GameObject, double> destroys = new Dictionary<GameObject, double>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        internal static double time;
        internal static int frameCount;

        // One frame, in Unity's order. onUpdate runs after the behaviours' Updates, as a UI event would.
        public static void Frame(float deltaTime, Action onUpdate = null)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            frameCount++;
            foreach (var b in Behaviours().Where(b => !b.enabledSeen))
            {
                b.enabledSeen = true;
                Send(b, "OnEnable");
            }
            foreach (var b in Behaviours().Where(b => !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (var b in Behaviours().Where(b => b.started))
            {
                if (b.gameObject.activeSelf)
                {
                    Send(b, "Update");
                }
            }
            onUpdate?.Invoke();
            foreach (var c in coroutines.ToList())
            {
                if (coroutines.Contains(c) && c.frame < frameCount && Due(c.due))
                {
                    Step(c);
                }
            }
            foreach (var invoke in invokes.Where(i => Due(i.due)).ToList())
            {
                invokes.Remove(invoke);
                if (invoke.owner != null)
                {
                    Send(invoke.owner, invoke.method);
                }
            }
            foreach (var component in Live().SelectMany(o => o.components).ToList())
            {
                component.Tick(deltaTime);
            }
            Triggers();
            foreach (var go in destroys.Where(d => Due(d.Value)).Select(d => d.Key).ToList())
            {
                Kill(go);
            }
            if (SceneManager.pending != null)
            {
                LoadScene(SceneManager.pending);
            }
            Input.Release();
        }

        // Destroys every object of the scene and builds the scene registered under that name.
        public static void LoadScene(string name)
        {
            SceneManager.pending = null;
            foreach (var go in objects.ToList())
            {
                Kill(go);
            }
            coroutines.Clear();
            invokes.Clear();
            touching.Clear();
            SceneManager.scenes[name]();
        }

        internal static void Step(Coroutine c)
        {
            if (!c.routine.MoveNext())
            {
                coroutines.Remove(c);
                return;
            }
            c.frame = frameCount;
            c.due = c.routine.Current is WaitForSeconds wait ? time + wait.seconds : 0;
        }

        internal static void StopCoroutines(GameObject go) => coroutines.RemoveAll(c => ReferenceEquals(c.owner.gameObject, go));

        static bool Due(double due) => time >= due - 1e-4;

        static List<GameObject> Live() => objects.Where(o => o.activeSelf).ToList();

        static List<MonoBehaviour> Behaviours() => Live().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Send(object target, string method, params object[] args)
        {
            var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(target, m.GetParameters().Length == 0 ? null : args);
        }

        static void Kill(GameObject go)
        {
            destroys.Remove(go);
            objects.Remove(go);
            StopCoroutines(go);
            go.destroyed = true;
            go.components.ForEach(c => c.destroyed = true);
        }

        // Trigger messages go to the behaviours of both objects when their circles start or stop overlapping.
        static void Triggers()
        {
            // Any two colliders on active objects are paired by their circles alone, with no
            // Rigidbody2D needed. Unity sends trigger messages only when one of the pair has a
            // Rigidbody2D and a collider is set as a trigger.
            var colliders = Live().Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var (a, b) = (colliders[i], colliders[j]);
                    float dx = a.transform.position.x - b.transform.position.x;
                    float dy = a.transform.position.y - b.transform.position.y;
                    if (dx * dx + dy * dy < (a.radius + b.radius) * (a.radius + b.radius))
                    {
                        now.Add((a, b));
                        if (!touching.Contains((a, b)))
                        {
                            Message(a, b, "OnTriggerEnter2D");
                        }
                    }
                }
            }
            foreach (var (a, b) in touching.Where(p => !now.Contains(p)))
            {
                Message(a, b, "OnTriggerExit2D");
            }
            touching = now;
        }

        static void Message(Collider2D a, Collider2D b, string method)
        {
            foreach (var (self, other) in new[] { (a, b), (b, a) })
            {
                if (self != null)
                {
                    self.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(m => Send(m, method, other));
                }
            }
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static int frameCount => Engine.frameCount;
    }

    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static readonly HashSet<int> buttons = new HashSet<int>();

        /// <summary>
        /// The axis gives the set value at once, unlike Unity, whose keyboard axes ramp toward the
        /// pressed value over several frames.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0f;
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
        public static bool GetMouseButtonDown(int button) => buttons.Contains(button);

        // Set by the host: an axis holds its value, a key or button is down for one frame.
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        public static void PressKey(KeyCode key) => keys.Add(key);
        public static void PressMouseButton(int button) => buttons.Add(button);

        internal static void Release()
        {
            keys.Clear();
            buttons.Clear();
        }
    }

    public enum KeyCode
    {
        Space = 32
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to standard error, not to Unity's Console window or player log.
        /// </summary>
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed) => random = new System.Random(seed);

        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
        /// <summary>
        /// NextDouble stays below 1, so this never returns maxInclusive, unlike Unity, where both
        /// ends can come out.
        /// </summary>
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);
    }

    public class Texture2D : Object
    {
    }

    public enum CursorMode
    {
        Auto
    }

    public static class Cursor
    {
        // Kept so that the host can show it.
        public static Texture2D texture { get; private set; }

        /// <summary>
        /// hotspot and cursorMode are ignored and only the texture is kept; Unity uses the hotspot
        /// as the click point and has no texture getter.
        /// </summary>
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) => Cursor.texture = texture;
    }
}
