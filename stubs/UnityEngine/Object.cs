// Stand-in for the Unity engine (not Unity's code): objects, components and the transform hierarchy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's object model: each new GameObject adds itself to Engine.objects with its
    /// own Transform, and Find and FindWithTag search only objects that are active in the
    /// hierarchy.
    /// </summary>
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; } = "";

        public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

        /// <summary>Copies a GameObject with its children and components into the scene.</summary>
        public static Object Instantiate(Object original) { return Engine.Clone(original as GameObject); }

        /// <summary>Removes the object at the end of the frame.</summary>
        public static void Destroy(Object obj) { Engine.doomed.Add((GameObject)obj); }
    }

    public sealed class GameObject : Object
    {
        internal bool active = true;
        internal List<Component> components = new List<Component>();

        public Transform transform { get; private set; }
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public void SetActive(bool value) { active = value; }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T) return (T)c;
            return null;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        internal Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (c is TextMesh && GetComponent<Renderer>() == null) AddComponent(typeof(Renderer));
            return c;
        }

        public static GameObject Find(string name) { return Engine.objects.Find(o => o.activeInHierarchy && o.name == name); }

        /// <summary>
        /// A tag that was never defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) { return Engine.objects.Find(o => o.activeInHierarchy && o.tag == tag); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
        public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) { Debug.Log(message); }
    }

    /// <summary>Position only: the world position is the parent's plus localPosition.</summary>
    public class Transform : Component
    {
        private Transform _parent;
        internal List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 eulerAngles { get; set; }

        public Transform parent { get { return _parent; } }

        public Vector3 position
        {
            get { return _parent == null ? localPosition : _parent.position + localPosition; }
            set { localPosition = _parent == null ? value : value - _parent.position; }
        }

        /// <summary>
        /// Adds the angles straight onto eulerAngles, so a -90 turn reads back as -90, unlike
        /// Unity, which composes the rotation and reports eulerAngles in 0 to 360.
        /// </summary>
        public void Rotate(float x, float y, float z) { eulerAngles += new Vector3(x, y, z); }

        /// <summary>Keeps the world position.</summary>
        public void SetParent(Transform p)
        {
            Vector3 world = position;
            if (_parent != null) _parent.children.Remove(this);
            _parent = p;
            if (p != null) p.children.Add(this);
            position = world;
        }
    }
}
