// A plain stand-in for the Unity engine (not Unity's code): vectors, colours and the maths the scripts call.
namespace UnityEngine
{
    /// <summary>
    /// Exact component equality here; Unity's Vector3 == also counts vectors a tiny distance apart
    /// as equal.
    /// </summary>
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0) { }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object o) => o is Vector3 v && v == this;
        public override int GetHashCode() => (x, y, z).GetHashCode();
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        internal static Color white => new Color(1, 1, 1);
    }

    public static class Mathf
    {
        // System.Math.Round rounds halves to even, as Unity's Mathf.Round does.
        public static float Round(float f) => (float)System.Math.Round(f);
        public static float Abs(float f) => System.Math.Abs(f);
    }

    public static class Random
    {
        internal static System.Random source = new System.Random();
        public static int Range(int min, int max) => min < max ? source.Next(min, max) : min;
        /// <summary>
        /// Never returns max here, as NextDouble stays below 1; Unity's float Range can return max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
    }
}
