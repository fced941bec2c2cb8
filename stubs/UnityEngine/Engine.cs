// Stand-in for the Unity engine (not Unity itself): the scene objects, behaviours and
// coroutines that src/ calls, with Unity's rules where src/ depends on them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly double seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double wake;
        internal bool stopped;
    }

    public class MonoBehaviour : Behaviour
    {
        // Runs the routine to its first yield now; the host resumes it on its clock.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { owner = this, routine = routine };
            Host.Step(c);
            return c;
        }

        // Stops this behaviour's own coroutines only.
        public void StopAllCoroutines()
        {
            foreach (var c in Host.coroutines)
                if (c.owner == this) c.stopped = true;
            Host.coroutines.RemoveAll(c => c.owner == this);
        }
    }

    public sealed class GameObject : Object
    {
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.roots.Add(this);
        }

        public void SetActive(bool value) { activeSelf = value; }

        public T GetComponent<T>() where T : class
        {
            foreach (var c in components)
                if (c is T t) return t;
            return null;
        }

        public T[] GetComponents<T>() where T : class
        {
            var found = new List<T>();
            foreach (var c in components)
                if (c is T t) found.Add(t);
            return found.ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        // Unity's rule: only active objects are found.
        public static GameObject Find(string name)
        {
            // A name containing '/' is compared whole against object names here, whereas Unity's
            // GameObject.Find reads it as a path.
            foreach (var root in Host.roots)
            {
                var found = FindActive(root.transform, name);
                if (found != null) return found;
            }
            return null;
        }

        static GameObject FindActive(Transform t, string name)
        {
            if (!t.gameObject.activeSelf) return null;
            if (t.gameObject.name == name) return t.gameObject;
            foreach (var child in t.children)
            {
                var found = FindActive(child, name);
                if (found != null) return found;
            }
            return null;
        }
    }

    public sealed class Transform : Component
    {
        public Transform parent { get; private set; }
        internal readonly List<Transform> children = new List<Transform>();
        /// <summary>
        /// A plain field with no link to the parent, so moving a parent moves no child, unlike
        /// Unity's world-space position.
        /// </summary>
        public Vector3 position;

        public void SetParent(Transform p)
        {
            if (parent == null) Host.roots.Remove(gameObject); else parent.children.Remove(this);
            parent = p;
            if (p == null) Host.roots.Add(gameObject); else p.children.Add(this);
        }

        // Unity's rule: a direct child by name, active or not.
        public Transform Find(string n)
        {
            // Only a direct child with exactly this name is found. Unity's Transform.Find also
            // accepts a slash-separated path.
            foreach (var child in children)
                if (child.gameObject.name == n) return child;
            return null;
        }
    }
}
