// Stand-in for the Unity engine (not Unity itself): objects, components and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // As in Unity, a destroyed object compares equal to null.
        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        /// <summary>
        /// The parent is ignored, components are copied shallowly so reference fields still point
        /// at the original's objects, and the clone starts active. Unity parents the clone, points
        /// references inside the copy at the copy, and keeps the clone of an inactive original
        /// inactive.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.components.Clear();
            foreach (var component in original.components)
            {
                copy.Attach(component.Copy());
            }
            return copy;
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = Instantiate(original, null);
            copy.transform.position = position;
            return copy;
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            // Only GameObjects can be destroyed here, and a component throws InvalidCastException;
            // Unity removes just that component.
            var go = (GameObject)obj;
            double due = Engine.time + t;
            if (!Engine.destroys.TryGetValue(go, out var earlier) || due < earlier)
            {
                Engine.destroys[go] = due;
            }
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();

        // The Transform is always the first component.
        public Transform transform => (Transform)components[0];

        public GameObject(string name)
        {
            this.name = name;
            Attach(new Transform());
            Engine.objects.Add(this);
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            if (component is Transform)
            {
                components[0] = component;
            }
            else
            {
                components.Add(component);
            }
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public bool CompareTag(string tag) => this.tag == tag;

        public void SetActive(bool value)
        {
            // No OnDisable is sent, unlike Unity, which calls it on each enabled behaviour when
            // the object is deactivated.
            if (activeSelf && !value)
            {
                // Deactivating stops the object's coroutines; OnEnable runs again when it comes back.
                Engine.StopCoroutines(this);
                foreach (var behaviour in components.OfType<MonoBehaviour>())
                {
                    behaviour.enabledSeen = false;
                }
            }
            activeSelf = value;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.objects.Where(o => o.activeSelf && o.tag == tag).ToArray();

        public static GameObject Find(string name) =>
            Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal Component Copy() => (Component)MemberwiseClone();

        // Engine work done each frame for a component of an active object.
        internal virtual void Tick(float deltaTime)
        {
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public void Translate(Vector3 translation)
        {
            position += translation;
        }
    }

    public class RectTransform : Transform
    {
        public Rect rect;

        public Vector2 anchoredPosition
        {
            get => position;
            set => position = value;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool enabledSeen;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            Engine.coroutines.Add(coroutine);
            Engine.Step(coroutine);
            return coroutine;
        }

        public void StopCoroutine(Coroutine routine)
        {
            Engine.coroutines.Remove(routine);
        }

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Engine.time + time));
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double due;
        internal int frame;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
