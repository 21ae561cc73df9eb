// Stand-in for the Unity engine's math types: Vector2, Vector3, Quaternion (kept as Euler
// angles), Color, Mathf and Random, with only the members the game's scripts call.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 Lerp(Vector2 a, Vector2 b, float t) => new Vector2(a.x + (b.x - a.x) * Mathf.Clamp01(t), a.y + (b.y - a.y) * Mathf.Clamp01(t));
        public override string ToString() => "(" + x + ", " + y + ")";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + new Vector3((b.x - a.x) * Mathf.Clamp01(t), (b.y - a.y) * Mathf.Clamp01(t), (b.z - a.z) * Mathf.Clamp01(t));
        public override string ToString() => "(" + x.ToString("0.##") + ", " + y.ToString("0.##") + ", " + z.ToString("0.##") + ")";
    }

    /// <summary>
    /// Holds only Euler angles as a field; the engine's Quaternion holds x, y, z, w.
    /// </summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1f);
        public override string ToString() => "RGBA(" + r + ", " + g + ", " + b + ", " + a.ToString("0.##") + ")";
    }

    public static class Mathf
    {
        public static float Floor(float f) => (float)System.Math.Floor(f);
        public static float Clamp01(float f) => f < 0 ? 0 : f > 1 ? 1 : f;
        /// <summary>
        /// A negative t gives a negative result here; the engine wraps t into 0 to 2·length first.
        /// </summary>
        public static float PingPong(float t, float length)
        {
            float r = t % (2 * length);
            return r <= length ? r : 2 * length - r;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        // The upper bound is left out, as in the engine.
        public static int Range(int min, int max) => random.Next(min, max);
    }
}
