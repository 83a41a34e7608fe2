// Stand-in for the Unity engine (not Unity's code): the scene, the frame loop and plain box physics, run by the host.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The objects of the scene; prefabs are not in it.</summary>
        public static List<GameObject> objects = new List<GameObject>();
        /// <summary>Scene names in build order, and the host's builder of a scene by name.</summary>
        public static string[] scenes;
        public static Action<string> build;
        public static string scene;
        public static float step = 1 / 60f;
        public static KeyCode key;
        public static bool quit;
        /// <summary>What was printed, and the labels and captioned buttons of the last frame.</summary>
        public static List<string> log = new List<string>();
        public static List<string> shown = new List<string>();

        internal static string pendingLoad;
        internal static List<GameObject> doomed = new List<GameObject>();
        private static float tapX = -1, tapY;
        private static bool tapUsed;
        private static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        private static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Print(string line)
        {
            log.Add(line);
            Console.WriteLine(line);
        }

        /// <summary>Destroys every object of the scene and has the host build the named one.</summary>
        public static void Load(string name)
        {
            foreach (GameObject o in objects.ToArray()) DestroyNow(o);
            objects.Clear();
            touching.Clear();
            scene = name;
            Print("scene: " + name);
            build(name);
        }

        /// <summary>A touch for the next frame, at fractions of the screen from its top left.</summary>
        public static void Tap(float x, float y)
        {
            tapX = x * Screen.width;
            tapY = y * Screen.height;
            tapUsed = false;
        }

        /// <summary>For the next frame: a public method without parameters called on each live behaviour that has it, as a UI button would.</summary>
        public static string press;
        /// <summary>For the next frame: a tap on the 3D object of that name, which needs a collider.</summary>
        public static string click;

        private static void Press(string method)
        {
            foreach (MonoBehaviour b in Behaviours())
            {
                MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
                if (m != null) Call(b, m);
            }
        }

        private static void Click(string name)
        {
            GameObject o = GameObject.Find(name);
            if (o != null && o.GetComponent<Collider>() != null) SendAll(o, "OnMouseDown");
        }

        /// <summary>Awake and Start for new behaviours, a press or click, Update, physics, OnGUI, then destroys and a scene load.</summary>
        public static void Frame()
        {
            List<MonoBehaviour> live = Behaviours();
            foreach (MonoBehaviour b in live)
                if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
            foreach (MonoBehaviour b in live)
                if (!b.started && b.enabled) { b.started = true; Send(b, "Start"); }
            if (press != null) Press(press);
            if (click != null) Click(click);
            press = click = null;
            foreach (MonoBehaviour b in live)
                if (b.enabled && b.started && b.gameObject.activeInHierarchy) Send(b, "Update");
            PhysicsStep();
            shown.Clear();
            foreach (MonoBehaviour b in Behaviours())
                if (b.enabled && b.started) Send(b, "OnGUI");
            tapX = -1;
            key = KeyCode.None;
            Time.time += Time.deltaTime;
            foreach (GameObject o in doomed.ToArray()) DestroyNow(o);
            doomed.Clear();
            if (pendingLoad != null)
            {
                string name = pendingLoad;
                pendingLoad = null;
                Load(name);
            }
        }

        /// <summary>Back to a new start: no scene, empty PlayerPrefs, default time, screen and gravity.</summary>
        public static void Reset()
        {
            foreach (GameObject o in objects.ToArray()) DestroyNow(o);
            objects.Clear();
            doomed.Clear();
            touching.Clear();
            log.Clear();
            shown.Clear();
            PlayerPrefs.DeleteAll();
            Social.scores.Clear();
            Social.progress.Clear();
            pendingLoad = null;
            quit = false;
            press = click = null;
            key = KeyCode.None;
            tapX = -1;
            Time.time = 0;
            Time.timeScale = 1;
            Screen.width = 480;
            Screen.height = 800;
            Physics.gravity = new Vector3(0, -9.81f, 0);
        }

        internal static bool Hit(Rect r)
        {
            if (tapUsed || tapX < 0 || !r.Contains(tapX, tapY)) return false;
            tapUsed = true;
            return true;
        }

        /// <summary>Takes the object and its children out of the scene.</summary>
        public static void Prefab(GameObject go)
        {
            objects.Remove(go);
            foreach (Transform child in go.transform.children) Prefab(child.gameObject);
        }

        internal static GameObject Clone(GameObject original)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(original, null, map);
            copy.name = original.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component && !(pair.Key is Transform)) CopyFields((Component)pair.Key, (Component)pair.Value, map);
            return copy;
        }

        private static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(source.name) { tag = source.tag, active = source.active };
            go.transform.SetParent(parent);
            go.transform.localPosition = source.transform.localPosition;
            go.transform.eulerAngles = source.transform.eulerAngles;
            map[source] = go;
            map[source.transform] = go.transform;
            foreach (Component c in source.components)
            {
                Component n = (Component)Activator.CreateInstance(c.GetType());
                n.gameObject = go;
                go.components.Add(n);
                map[c] = n;
            }
            foreach (Transform child in source.transform.children) CloneTree(child.gameObject, go.transform, map);
            return go;
        }

        /// <summary>Field values, with references into the copied tree pointing at the copies.</summary>
        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(from);
                    Object copy;
                    if (v is Object && map.TryGetValue((Object)v, out copy)) v = copy;
                    f.SetValue(to, v);
                }
            if (from is Behaviour) ((Behaviour)to).enabled = ((Behaviour)from).enabled;
        }

        private static void DestroyNow(GameObject go)
        {
            if (go.destroyed) return;
            foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
            foreach (Component c in go.components)
                if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Send(c, "OnDestroy");
            go.destroyed = true;
            objects.Remove(go);
        }

        private static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject o in objects)
                if (o.activeInHierarchy)
                    foreach (Component c in o.components)
                        if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
            return list;
        }

        private static void SendAll(GameObject o, string message, params object[] args)
        {
            foreach (Component c in o.components.ToArray())
                if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) Send(c, message, args);
        }

        private static void Send(Component c, string message, params object[] args)
        {
            MethodInfo m;
            if (!methods.TryGetValue((c.GetType(), message), out m))
                methods[(c.GetType(), message)] = m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null && m.GetParameters().Length == args.Length) Call(c, m, args);
        }

        /// <summary>As in Unity, an exception in a script is logged and the frame goes on.</summary>
        private static void Call(Component c, MethodInfo m, params object[] args)
        {
            try
            {
                m.Invoke(c, args);
            }
            catch (TargetInvocationException e)
            {
                Print("exception: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + c.GetType().Name + "." + m.Name);
            }
        }

        /// <summary>
        /// A Rigidbody falls by gravity unless it comes down onto a solid collider, where it rests on
        /// top (one unit or less below a top steps up onto it). Starting to touch a trigger sends
        /// OnTriggerEnter to both objects.
        /// </summary>
        private static void PhysicsStep()
        {
            List<Collider> colliders = new List<Collider>();
            foreach (GameObject o in objects)
                if (o.activeInHierarchy)
                    foreach (Component c in o.components)
                        if (c is Collider) colliders.Add((Collider)c);
            float dt = Time.deltaTime;
            foreach (GameObject o in objects.ToArray())
            {
                Rigidbody body = o.GetComponent<Rigidbody>();
                Collider box = o.GetComponent<Collider>();
                if (body == null || box == null || !o.activeInHierarchy) continue;
                if (dt > 0)
                {
                    body.velocity += Physics.gravity * dt;
                    Vector3 next = o.transform.position + body.velocity * dt;
                    float half = box.size.y / 2, bottom = o.transform.position.y - half, top = float.MinValue;
                    foreach (Collider c in colliders)
                    {
                        float cTop = c.transform.position.y + c.size.y / 2;
                        if (!c.isTrigger && c.gameObject != o && Overlap(next, box, c, false) && bottom >= cTop - 1) top = Math.Max(top, cTop);
                    }
                    if (next.y - half <= top)
                    {
                        next.y = top + half;
                        body.velocity = new Vector3(body.velocity.x, 0, body.velocity.z);
                    }
                    o.transform.position = next;
                }
                foreach (Collider c in colliders)
                {
                    if (!c.isTrigger || c.gameObject == o) continue;
                    if (!Overlap(o.transform.position, box, c, true)) touching.Remove((box, c));
                    else if (touching.Add((box, c)))
                    {
                        SendAll(o, "OnTriggerEnter", c);
                        SendAll(c.gameObject, "OnTriggerEnter", box);
                    }
                }
            }
        }

        /// <summary>Boxes overlap on x and z; for a touch, touching counts and y is checked too.</summary>
        private static bool Overlap(Vector3 p, Collider box, Collider c, bool touch)
        {
            Vector3 q = c.transform.position;
            bool x = Math.Abs(p.x - q.x) < (box.size.x + c.size.x) / 2 + (touch ? 0.001f : 0);
            bool z = Math.Abs(p.z - q.z) < (box.size.z + c.size.z) / 2 + (touch ? 0.001f : 0);
            return x && z && (!touch || Math.Abs(p.y - q.y) <= (box.size.y + c.size.y) / 2 + 0.001f);
        }
    }
}
