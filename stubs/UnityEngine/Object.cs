// Stand-in for the Unity engine (UnityEngine), which is not on these machines: the objects of the one
// loaded scene, their components, transforms and scripts. Only the members the game's scripts and the
// player call; the frame loop that drives them is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Keeps the scene as a tree of transforms whose roots sit in Host.ROOTS; an object counts as
    /// in the scene only while its top ancestor is among them.
    /// </summary>
    public class Object
    {
        string NAME;
        public virtual string name { get { return NAME; } set { NAME = value; } }

        public static T Instantiate<T>(T original) where T : Object
        {
            // Only a GameObject can be copied here; Unity also copies a component or an asset.
            GameObject copy = CLONE(original as GameObject, null);
            copy.name = original.name + "(Clone)";
            Host.ROOTS.Add(copy.transform);
            Host.AWAKE_ALL(copy);
            return copy as T;
        }

        /// <summary>
        /// The rotation is ignored, since transforms here hold none.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = Instantiate(original);
            (copy as GameObject).transform.position = position;
            return copy;
        }

        static GameObject CLONE(GameObject source, Transform parent)
        {
            GameObject copy = new GameObject(source.name, false);
            copy.tag = source.tag;
            copy.ACTIVE = source.ACTIVE;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            (copy.transform as RectTransform).sizeDelta = (source.transform as RectTransform).sizeDelta;
            foreach (Component c in source.COMPONENTS)
            {
                if (c is Transform) continue;
                // This is a shallow copy, so a script field pointing into the original tree still
                // points there, whereas Unity points it at the matching part of the copy.
                Component k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                if (k is MonoBehaviour m) { m.AWOKEN = false; m.STARTED = false; }
                copy.COMPONENTS.Add(k);
            }
            if (parent != null) { copy.transform.PARENT = parent; parent.CHILDREN.Add(copy.transform); }
            foreach (Transform child in source.transform.CHILDREN) CLONE(child.gameObject, copy.transform);
            return copy;
        }

        /// The first active component of that type in the scene, or null.
        public static Object FindObjectOfType(Type type)
        {
            return Host.ALL().Where(g => g.activeInHierarchy).SelectMany(g => g.COMPONENTS).FirstOrDefault(type.IsInstanceOfType);
        }

        /// Takes the object out of the scene at once; its scripts get no more calls.
        public static void Destroy(Object obj)
        {
            // Any other object is ignored, whereas Unity also destroys components and assets, and
            // does so at the end of the frame.
            if (!(obj is GameObject g)) return;
            g.transform.DETACH();
            g.transform.PARENT = null;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool ACTIVE = true;
        internal List<Component> COMPONENTS = new List<Component>();
        public Transform transform { get; private set; }

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new RectTransform();
            transform.gameObject = this;
            COMPONENTS.Add(transform);
            if (inScene) Host.ROOTS.Add(transform);
        }

        public bool activeInHierarchy
        {
            get { return ACTIVE && (transform.PARENT == null ? Host.ROOTS.Contains(transform) : transform.PARENT.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only the flag is set: Unity would run Awake and OnEnable at once, but here a script
        /// being woken for the first time waits for the next frame.
        /// </summary>
        public void SetActive(bool value) { ACTIVE = value; }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        /// An engine component is added the first time it is asked for; a script only if it is there.
        public Component GetComponent(Type type)
        {
            foreach (Component c in COMPONENTS) if (type.IsInstanceOfType(c)) return c;
            return typeof(MonoBehaviour).IsAssignableFrom(type) ? null : AddComponent(type);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            COMPONENTS.Add(c);
            if (c is MonoBehaviour m && activeInHierarchy) Host.AWAKE(m);
            return c;
        }

        /// The object named as the path's last part under parents named by the parts before it, if it
        /// is active. The scene is not written, so a path that no object has at all is made, active.
        public static GameObject Find(string path)
        {
            string[] parts = path.Split('/');
            List<GameObject> all = Host.ALL();
            bool exists = false;
            foreach (GameObject g in all)
            {
                if (!MATCH(g, parts, parts.Length)) continue;
                if (g.activeInHierarchy) return g;
                exists = true;
            }
            if (exists) return null;
            Transform parent = null;
            int k = parts.Length - 1;
            for (; k > 0 && parent == null; k--)
            {
                foreach (GameObject g in all)
                {
                    if (MATCH(g, parts, k) && (parent == null || g.activeInHierarchy)) parent = g.transform;
                }
            }
            if (parent != null) k++;
            GameObject made = null;
            for (int i = k; i < parts.Length; i++)
            {
                made = new GameObject(parts[i]);
                if (parent != null) { made.transform.SetParent(parent); made.transform.localPosition = Vector3.zero; }
                parent = made.transform;
            }
            return made;
        }

        internal static bool MATCH(GameObject g, string[] parts, int n)
        {
            Transform t = g.transform;
            for (int i = n - 1; i >= 0; i--)
            {
                if (t == null || t.gameObject.name != parts[i]) return false;
                t = t.PARENT;
            }
            return true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool AWOKEN, STARTED;

        /// Runs the routine to its first yield now; Host resumes it every frame after Update.
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) Host.ROUTINES.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(this, routine));
        }

        public static void print(object message) { Console.WriteLine(message); }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal Transform PARENT;
        internal List<Transform> CHILDREN = new List<Transform>();

        internal Vector3 SCALE
        {
            get { return PARENT == null ? localScale : Vector3.Scale(PARENT.SCALE, localScale); }
        }

        /// World position: the parent's world position plus the parent's world scale times the local one.
        public Vector3 position
        {
            get { return PARENT == null ? localPosition : PARENT.position + Vector3.Scale(PARENT.SCALE, localPosition); }
            set
            {
                if (PARENT == null) { localPosition = value; return; }
                Vector3 s = PARENT.SCALE, d = value - PARENT.position;
                localPosition = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
            }
        }

        public Transform parent { get { return PARENT; } set { SetParent(value); } }

        /// Keeps the world position, as Unity does.
        public void SetParent(Transform p)
        {
            Vector3 world = position;
            DETACH();
            PARENT = p;
            if (p == null) Host.ROOTS.Add(this); else p.CHILDREN.Add(this);
            position = world;
        }

        internal void DETACH()
        {
            if (PARENT != null) PARENT.CHILDREN.Remove(this); else Host.ROOTS.Remove(this);
        }

        public void SetSiblingIndex(int index)
        {
            List<Transform> list = PARENT != null ? PARENT.CHILDREN : Host.ROOTS;
            if (!list.Remove(this)) return;
            list.Insert(Math.Max(0, Math.Min(index, list.Count)), this);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }
}
