// Stand-in for Unity's Vector2, Vector3, Quaternion, Random and Time.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }

        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Any index other than 0 or 1 gives z here, while Unity's Vector3 indexer throws for an
        /// index outside 0 to 2.
        /// </summary>
        public float this[int index] { get { return index == 0 ? x : index == 1 ? y : z; } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public override string ToString()
        {
            System.IFormatProvider invariant = System.Globalization.CultureInfo.InvariantCulture;
            return "(" + x.ToString("0.#", invariant) + ", " + y.ToString("0.#", invariant) + ", " + z.ToString("0.#", invariant) + ")";
        }
    }

    public struct Quaternion
    {
        /// <summary>
        /// This struct has no components, unlike Unity's, whose identity is (0, 0, 0, 1).
        /// </summary>
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        /// <summary>Fixes the draw, as Unity's Random.seed does.</summary>
        public static int seed { set { generator = new System.Random(value); } }

        /// <summary>The maximum is left out.</summary>
        public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }

        /// <summary>Both ends can come out.</summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * (float)(generator.Next() / (double)(int.MaxValue - 1));
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }

        /// <summary>Seconds since the start.</summary>
        public static float time { get; internal set; }

        public static float timeScale = 1f;
    }
}
