// Stand-in for UnityEngine.Quaternion: a rotation as (x, y, z, w), with Unity's Euler order
// (z first, then x, then y), angles in degrees, and equality by dot product.
namespace UnityEngine
{
    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion Euler(float x, float y, float z)
        {
            float h = Mathf.Deg2Rad * 0.5f;
            var qx = new Quaternion(Mathf.Sin(x * h), 0, 0, Mathf.Cos(x * h));
            var qy = new Quaternion(0, Mathf.Sin(y * h), 0, Mathf.Cos(y * h));
            var qz = new Quaternion(0, 0, Mathf.Sin(z * h), Mathf.Cos(z * h));
            return qy * qx * qz;
        }

        /// <summary>Angles in degrees, each in [0, 360), that Euler turns back into this rotation.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                Quaternion q = NormalizeSafe(this);
                float m12 = 2 * (q.y * q.z - q.w * q.x);
                float ax, ay, az;
                if (System.Math.Abs(m12) < 0.999999f)
                {
                    ax = (float)System.Math.Asin(-m12);
                    ay = Mathf.Atan2(2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y));
                    az = Mathf.Atan2(2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z));
                }
                else
                {   // Gimbal lock: x is +-90 and only y - z (or y + z) is defined; z is taken as 0.
                    ax = m12 < 0 ? Mathf.PI / 2 : -Mathf.PI / 2;
                    ay = Mathf.Atan2(-2 * (q.x * q.z - q.w * q.y), 1 - 2 * (q.y * q.y + q.z * q.z));
                    az = 0;
                }
                return new Vector3(Wrap(ax * Mathf.Rad2Deg), Wrap(ay * Mathf.Rad2Deg), Wrap(az * Mathf.Rad2Deg));
            }
        }

        static float Wrap(float a)
        {
            a %= 360f;
            if (a < 0) a += 360f;
            return a >= 360f ? 0 : a + 0f;   // + 0f turns -0 into 0
        }

        /// <summary>The unit quaternion, or identity for a zero one (the game writes new Quaternion(0,0,0,0)).</summary>
        internal static Quaternion NormalizeSafe(Quaternion q)
        {
            float m = (float)System.Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return m < 1e-6f ? identity : new Quaternion(q.x / m, q.y / m, q.z / m, q.w / m);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
            a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            // t = 2 (q.xyz x v); v' = v + w t + q.xyz x t
            float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
            return new Vector3(v.x + q.w * tx + (q.y * tz - q.z * ty),
                               v.y + q.w * ty + (q.z * tx - q.x * tz),
                               v.z + q.w * tz + (q.x * ty - q.y * tx));
        }

        public static bool operator ==(Quaternion a, Quaternion b) => a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w > 1f - 1e-6f;
        public static bool operator !=(Quaternion a, Quaternion b) => !(a == b);

        public override bool Equals(object o) => o is Quaternion q && x.Equals(q.x) && y.Equals(q.y) && z.Equals(q.z) && w.Equals(q.w);
        public override int GetHashCode() => x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2) ^ (w.GetHashCode() >> 1);
    }
}
