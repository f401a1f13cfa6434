// Stand-in for the Unity engine's player loop (UnityEngine): the members only the player calls, kept
// together. It runs one frame (scene switch, time, Awake/Start/Update, coroutines, OnGUI), takes the
// next frame's touch, key and device orientation, registers assets under a Resources path and lists
// what the screen would show. Not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        internal static List<Transform> ROOTS = new List<Transform>();
        internal static List<KeyValuePair<MonoBehaviour, IEnumerator>> ROUTINES = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();

        /// Set by Application.Quit: the player's run ends.
        public static bool QUIT { get; internal set; }

        public static void Frame()
        {
            SceneManagement.SceneManager.SWITCH();
            Time.deltaTime = Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : 1f / 60f;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour m in SCRIPTS())
            {
                if (!m.AWOKEN) AWAKE(m);
                if (!m.STARTED && LIVE(m)) { m.STARTED = true; CALL(m, "Start"); }
            }
            foreach (MonoBehaviour m in SCRIPTS()) if (m.STARTED && LIVE(m)) CALL(m, "Update");
            foreach (var r in ROUTINES.ToArray())
            {
                object held = r.Value.Current;
                if (LIVE(r.Key) && (held is WWW w && !w.isDone || held is AsyncOperation a && !a.isDone)) continue;
                bool more = false;
                try { more = LIVE(r.Key) && r.Value.MoveNext(); } catch (Exception e) { Console.WriteLine("Exception: " + e); }
                if (!more) ROUTINES.Remove(r);
            }
            GUI.DRAWN.Clear();
            foreach (MonoBehaviour m in SCRIPTS()) if (m.STARTED && LIVE(m)) { GUI.ANGLE = 0; CALL(m, "OnGUI"); }
            Input.ESCAPE = false;
            if (Input.TOUCH.phase == TouchPhase.Began || Input.TOUCH.phase == TouchPhase.Moved) Input.TOUCH.phase = TouchPhase.Stationary;
            else if (Input.TOUCH.phase != TouchPhase.Stationary) Input.touchCount = 0;
            PlayerPrefs.Save();
        }

        /// The next frame's touch; the mouse position follows the finger.
        public static void Touch(TouchPhase phase, Vector3 screenPoint)
        {
            Input.touchCount = 1;
            Input.TOUCH = new Touch { phase = phase, position = screenPoint };
            Input.mousePosition = screenPoint;
        }

        public static void Key(KeyCode key) { Input.ESCAPE = key == KeyCode.Escape; }

        public static void Turn(DeviceOrientation orientation) { Input.deviceOrientation = orientation; }

        /// Puts an asset under a Resources path; an object registered there leaves the scene.
        public static void Register(string path, Object asset)
        {
            if (asset is GameObject g) g.transform.DETACH();
            Resources.ASSETS[path] = asset;
        }

        /// The active object at the path, or null; nothing is made.
        public static GameObject Lookup(string path)
        {
            string[] parts = path.Split('/');
            return ALL().FirstOrDefault(g => g.activeInHierarchy && GameObject.MATCH(g, parts, parts.Length));
        }

        /// Each active object with a text or a shown sprite, in hierarchy order, then what GUI drew.
        public static string Listing()
        {
            var lines = new List<string>();
            foreach (GameObject g in ALL())
            {
                if (!g.activeInHierarchy) continue;
                string where = PATH(g.transform) + " " + g.transform.position;
                foreach (Component c in g.COMPONENTS)
                {
                    if (c is Text t && t.enabled && !string.IsNullOrEmpty(t.text)) lines.Add(where + " \"" + t.text.Replace("\n", "\\n") + "\"");
                    if (c is Image i && i.enabled && i.sprite != null) lines.Add(where + " [" + i.sprite.name + "]");
                }
            }
            return string.Join(Environment.NewLine, lines.Concat(GUI.DRAWN));
        }

        static string PATH(Transform t) { return t.PARENT == null ? t.gameObject.name : PATH(t.PARENT) + "/" + t.gameObject.name; }

        internal static List<GameObject> ALL()
        {
            var all = new List<GameObject>();
            foreach (Transform root in ROOTS.ToArray()) ADD(root, all);
            return all;
        }

        static void ADD(Transform t, List<GameObject> all)
        {
            all.Add(t.gameObject);
            foreach (Transform child in t.CHILDREN) ADD(child, all);
        }

        static List<MonoBehaviour> SCRIPTS()
        {
            return ALL().Where(g => g.activeInHierarchy).SelectMany(g => g.COMPONENTS.OfType<MonoBehaviour>()).Where(m => m.enabled).ToList();
        }

        static bool LIVE(MonoBehaviour m) { return m.enabled && m.gameObject.activeInHierarchy; }

        internal static void AWAKE(MonoBehaviour m)
        {
            m.AWOKEN = true;
            CALL(m, "Awake");
        }

        internal static void AWAKE_ALL(GameObject g)
        {
            if (!g.activeInHierarchy) return;
            foreach (MonoBehaviour m in g.COMPONENTS.OfType<MonoBehaviour>().ToArray()) if (!m.AWOKEN) AWAKE(m);
            foreach (Transform child in g.transform.CHILDREN.ToArray()) AWAKE_ALL(child.gameObject);
        }

        /// Unity logs an exception thrown by a script and goes on with the next one.
        static void CALL(MonoBehaviour m, string method)
        {
            MethodInfo f = m.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (f == null) return;
            try { f.Invoke(m, null); } catch (TargetInvocationException e) { Console.WriteLine("Exception: " + e.InnerException); }
        }
    }
}
