// Stand-in for the Unity engine (UnityEngine): the value types, enums and maths helpers the game's
// scripts call. Not Unity; only the members that are called.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Vectors, colours, a rectangle, rounding, random ranges and the enums that the scripts and
    /// the player pass around. Vector equality is approximate, so positions still match after float
    /// arithmetic.
    /// </summary>
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y) { this.x = x; this.y = y; z = 0; }
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static bool operator ==(Vector3 a, Vector3 b) { Vector3 d = a - b; return d.x * d.x + d.y * d.y + d.z * d.z < 1e-10f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object o) { return o is Vector3 v && this == v; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
        /// <summary>
        /// Unlike Unity, which prints x, y and z with decimals, this rounds to whole numbers and
        /// leaves z out, and the player's listing shows positions this way.
        /// </summary>
        public override string ToString() { return "(" + Math.Round(x) + ", " + Math.Round(y) + ")"; }
        internal static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }

        /// Moves current towards target by at most maxDistanceDelta, returning the target itself once reached.
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 d = target - current;
            float length = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
            if (length <= maxDistanceDelta || length == 0f) return target;
            return current + d * (maxDistanceDelta / length);
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero { get { return new Vector2(0, 0); } }
        public static float Distance(Vector2 a, Vector2 b) { return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y)); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1f); } }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public static class Mathf
    {
        public static float Floor(float f) { return (float)Math.Floor(f); }
        public static float Ceil(float f) { return (float)Math.Ceiling(f); }
    }

    public static class Random
    {
        static System.Random RND = new System.Random();
        /// An int from min up to max, max left out.
        public static int Range(int min, int max) { return max <= min ? min : RND.Next(min, max); }
    }

    public enum KeyCode { Escape }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }
    public enum RuntimePlatform { Android }
    public enum SystemLanguage { English, Russian }
}
