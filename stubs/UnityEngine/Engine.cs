// Stand-in for the Unity engine (UnityEngine): time, input, screen, camera, saved preferences,
// resources, sound, GUI, 2D physics, web requests and the Android Java bridge, as far as the game's
// scripts call them. Not Unity: there is no renderer, speaker or phone here, so what those would
// show or play is kept for the player's listing or printed as one line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    /// What the player set for this frame.
    public static class Input
    {
        internal static Touch TOUCH;
        internal static bool ESCAPE;
        public static int touchCount { get; internal set; }
        public static Vector3 mousePosition { get; internal set; }
        public static DeviceOrientation deviceOrientation { get; internal set; }
        public static Touch GetTouch(int index) { return TOUCH; }
        public static bool GetKeyDown(KeyCode key) { return ESCAPE && key == KeyCode.Escape; }
    }

    public static class Screen
    {
        public static int width { get; private set; }
        public static int height { get; private set; }
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; }
        public static bool autorotateToLandscapeRight { get; set; }
        public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
    }

    public static class Application
    {
        /// The stand-in is the phone the game is built for.
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static SystemLanguage systemLanguage
        {
            get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ru" ? SystemLanguage.Russian : SystemLanguage.English; }
        }
        public static int targetFrameRate { get; set; } = -1;
        /// Ends the player's run, not the process.
        public static void Quit() { Host.QUIT = true; }
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        /// The active camera tagged MainCamera.
        public static Camera main
        {
            get { return Host.ALL().Where(g => g.activeInHierarchy && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(); }
        }

        /// An orthographic camera centred on the origin.
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float k = 2f * orthographicSize / Screen.height;
            return new Vector3((p.x - Screen.width / 2f) * k, (p.y - Screen.height / 2f) * k, p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            float k = Screen.height / (2f * orthographicSize);
            return new Vector3(w.x * k + Screen.width / 2f, w.y * k + Screen.height / 2f, w.z);
        }
    }

    /// Kept in one file in the working directory, written at the end of each frame that changed it.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> DATA;
        static bool DIRTY;
        static string FILE { get { return Path.Combine(Directory.GetCurrentDirectory(), "PlayerPrefs.json"); } }

        static Dictionary<string, object> D
        {
            get
            {
                if (DATA != null) return DATA;
                DATA = new Dictionary<string, object>();
                if (!File.Exists(FILE)) return DATA;
                foreach (var e in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FILE)))
                {
                    DATA[e.Key] = e.Value.ValueKind == JsonValueKind.Number ? e.Value.GetInt32() : (object)e.Value.GetString();
                }
                return DATA;
            }
        }

        public static int GetInt(string key) { return D.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public static string GetString(string key) { return D.TryGetValue(key, out object v) && v is string s ? s : ""; }
        public static void SetInt(string key, int value) { D[key] = value; DIRTY = true; }
        public static void SetString(string key, string value) { D[key] = value ?? ""; DIRTY = true; }
        public static void DeleteKey(string key) { DIRTY |= D.Remove(key); }

        public static void Save()
        {
            if (!DIRTY) return;
            File.WriteAllText(FILE, JsonSerializer.Serialize(D));
            DIRTY = false;
        }
    }

    /// What the player registered under a path; the game's art is not here, so a typed asset that
    /// nobody registered is a blank placeholder named by its path.
    public static class Resources
    {
        internal static Dictionary<string, Object> ASSETS = new Dictionary<string, Object>();

        public static Object Load(string path) { return ASSETS.TryGetValue(path, out Object o) ? o : null; }

        public static Object Load(string path, Type type)
        {
            Object o = Load(path);
            if (o != null) return type.IsInstanceOfType(o) ? o : null;
            if (type == typeof(GameObject)) return null;
            o = (Object)Activator.CreateInstance(type);
            o.name = path;
            return ASSETS[path] = o;
        }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
    }

    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class Texture : Object { }
    public class Texture2D : Texture { public Texture2D(int width, int height) { } }

    /// No speaker here: Play prints one line naming the clip.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public void Play() { Console.WriteLine("sound " + (clip == null ? "(no clip)" : clip.name)); }
        public void Stop() { }
    }

    /// No renderer here: each texture drawn in an OnGUI pass is kept for the player's listing.
    public static class GUI
    {
        internal static float ANGLE;
        internal static List<string> DRAWN = new List<string>();

        public static void DrawTexture(Rect r, Texture t)
        {
            DRAWN.Add("GUI " + (t == null ? "(no texture)" : t.name) + " at (" + Math.Round(r.x) + ", " + Math.Round(r.y) + ", " + Math.Round(r.width) + ", " + Math.Round(r.height) + ") turned " + Math.Round(ANGLE, 1));
        }
    }

    public static class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { GUI.ANGLE += angle; }
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size, offset;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public static class Physics2D
    {
        /// The first active box, around its object's world position and scaled by its world scale,
        /// that holds the point.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            foreach (GameObject g in Host.ALL())
            {
                if (!g.activeInHierarchy) continue;
                foreach (Component c in g.COMPONENTS)
                {
                    if (!(c is BoxCollider2D b) || !b.enabled) continue;
                    Vector3 s = g.transform.SCALE, p = g.transform.position;
                    float cx = p.x + b.offset.x * s.x, cy = p.y + b.offset.y * s.y;
                    if (Math.Abs(origin.x - cx) <= Math.Abs(b.size.x * s.x) / 2 && Math.Abs(origin.y - cy) <= Math.Abs(b.size.y * s.y) / 2)
                    {
                        return new RaycastHit2D { collider = b };
                    }
                }
            }
            return new RaycastHit2D();
        }
    }

    /// A real HTTP GET, through the proxy that http_proxy names; the headers are empty when it fails.
    public class WWW
    {
        public Dictionary<string, string> responseHeaders;
        public bool isDone;

        public WWW(string url)
        {
            try
            {
                var handler = new HttpClientHandler();
                string proxy = Environment.GetEnvironmentVariable("http_proxy");
                if (string.IsNullOrEmpty(proxy)) handler.UseProxy = false; else handler.Proxy = new WebProxy(proxy);
                using (var client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(10) })
                using (var reply = client.GetAsync(url).Result)
                {
                    responseHeaders = reply.Headers.Concat(reply.Content.Headers).ToDictionary(h => h.Key, h => string.Join(", ", h.Value));
                }
            }
            catch (Exception) { responseHeaders = new Dictionary<string, string>(); }
            isDone = true;
        }
    }

    public class WaitForEndOfFrame { }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    /// The phone's Java bridge is not here: each call prints one line with class, member and arguments.
    public class AndroidJavaObject
    {
        internal string CLASS;
        public AndroidJavaObject(string className, params object[] args) { CLASS = className; }

        static string ARGS(object[] args) { return string.Join(", ", args.Select(a => a is AndroidJavaObject j ? j.CLASS : a + "")); }

        void SAY(string member, object[] args) { Console.WriteLine("Android " + CLASS + "." + member + "(" + ARGS(args) + ")"); }

        public void Call(string method, params object[] args) { SAY(method, args); }

        /// Android's Intent setters return the intent itself.
        public T Call<T>(string method, params object[] args) { SAY(method, args); return this is T t ? t : default(T); }

        public T CallStatic<T>(string method, params object[] args)
        {
            SAY(method, args);
            object made = new AndroidJavaObject(CLASS + "." + method + "(" + ARGS(args) + ")");
            return made is T t ? t : default(T);
        }

        public T GetStatic<T>(string field)
        {
            SAY(field, new object[0]);
            object value = typeof(T) == typeof(string) ? field : (object)new AndroidJavaObject(field);
            return (T)value;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
