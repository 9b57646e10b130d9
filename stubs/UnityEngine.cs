// Stand-in for the Unity engine (UnityEngine): no Unity runs here. It holds only what the game's
// scripts call, plus what a host needs to run them: objects with components, a transform tree,
// Instantiate/Destroy, SendMessage, and coroutines on the simulated clock in Clock.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        public string name = "";
        internal bool destroyed;

        // As in Unity, a destroyed object compares equal to null.
        static bool Dead(Object o) => o is null || o.destroyed;
        public static bool operator ==(Object a, Object b) => Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Copies a GameObject with its children and components. References that pointed into the
        /// original now point into the copy. The copy has no parent.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            void Copy(GameObject g)
            {
                map[g] = (Object)g.MemberwiseClone();
                foreach (var c in g.components) map[c] = (Object)c.MemberwiseClone();
                foreach (var child in g.transform.children) Copy(child.gameObject);
            }
            GameObject root = original as GameObject ?? (original as Component).gameObject;
            Copy(root);
            foreach (var copy in map.Values)
                for (var t = copy.GetType(); t != null; t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(copy, Remap(f.GetValue(copy), map));
            ((GameObject)map[root]).transform.parent = null;
            return (T)map[original];
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out var c) ? c : o;
            if (value is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
            {
                var copy = (Array)a.Clone();
                for (int i = 0; i != copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            if (value is List<Component> components) return components.Select(x => (Component)Remap(x, map)).ToList();
            if (value is List<Transform> children) return children.Select(x => (Transform)Remap(x, map)).ToList();
            return value;
        }

        /// <summary>Detaches a GameObject from its parent and marks it and its children destroyed.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is null) return;
            // Marked destroyed at once, unlike Unity, which destroys at the end of the frame.
            obj.destroyed = true;
            if (obj is GameObject g)
            {
                g.transform.SetParent(null, false);
                foreach (var c in g.components) c.destroyed = true;
                foreach (var child in g.transform.children.ToList()) Destroy(child.gameObject);
            }
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            AddComponent<RectTransform>();
        }

        /// <summary>
        /// Every object here has a RectTransform, unlike Unity, where a plain GameObject gets a
        /// Transform.
        /// </summary>
        public RectTransform transform => (RectTransform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf => active;
        /// <summary>
        /// Only the flag is stored: no OnEnable or OnDisable runs, and children are not affected,
        /// unlike Unity.
        /// </summary>
        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake or OnEnable is called on the new component, unlike Unity.
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Inactive children are searched too, unlike Unity's default, which skips them.
        /// </summary>
        public T GetComponentInChildren<T>() where T : class =>
            GetComponent<T>() ?? transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

        /// <summary>Calls the named method, private ones too, on each MonoBehaviour of this object.</summary>
        public void SendMessage(string methodName)
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo m = null;
                for (var t = b.GetType(); m == null && t != null; t = t.BaseType)
                    m = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                try { m?.Invoke(b, null); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public RectTransform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() where T : class => gameObject.GetComponentInChildren<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Clock.Start(routine);
        public void StopCoroutine(IEnumerator routine) => Clock.Stop(routine);
        public static void print(object message) => Console.WriteLine(message);
    }

    public class Transform : Component
    {
        public Transform parent;
        internal List<Transform> children = new List<Transform>();

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// worldPositionStays is ignored, and no position is kept or changed.
        /// </summary>
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;
        public Vector2 localScale = new Vector2(1, 1);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public override string ToString() => "(" + x + ", " + y + ")";
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    /// <summary>Blank art: a sprite with a name only.</summary>
    public class Sprite : Object { }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();
        /// <summary>An int between min and max, max left out.</summary>
        public static int Range(int min, int max) => max > min ? rng.Next(min, max) : min;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspectorAttribute : Attribute { }
}

namespace UnityEngine.Purchasing { }
