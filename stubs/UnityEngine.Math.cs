// Stand-in for the Unity engine's math types (Vector3, Quaternion, Mathf), with the members the
// scripts use; the rotation math hands on to System.Numerics.
using System;
using System.Globalization;
using Numerics = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
    }

    public struct Quaternion
    {
        Numerics.Quaternion q;

        public static Quaternion identity => new Quaternion { q = Numerics.Quaternion.Identity };

        /// <summary>Turns z degrees about Z, then x about X, then y about Y.</summary>
        public static Quaternion Euler(Vector3 angles) => new Quaternion
        {
            q = Numerics.Quaternion.CreateFromYawPitchRoll(angles.y * Mathf.Deg2Rad, angles.x * Mathf.Deg2Rad, angles.z * Mathf.Deg2Rad)
        };

        /// <summary>
        /// Unlike Unity, which returns the plain product, this stub normalizes every product, so a
        /// long chain of turns keeps unit length however rounding builds up.
        /// </summary>
        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion { q = Numerics.Quaternion.Normalize(a.q * b.q) };

        public static Vector3 operator *(Quaternion a, Vector3 v)
        {
            var r = Numerics.Vector3.Transform(new Numerics.Vector3(v.x, v.y, v.z), a.q);
            return new Vector3(r.X, r.Y, r.Z);
        }

        /// <summary>Degrees from 0 to 360, read back from the turned axes.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                Vector3 right = this * new Vector3(1, 0, 0), up = this * new Vector3(0, 1, 0), forward = this * new Vector3(0, 0, 1);
                float x = MathF.Asin(Math.Clamp(-forward.y, -1, 1));
                bool level = MathF.Abs(forward.y) < 0.9999f;
                float y = level ? MathF.Atan2(forward.x, forward.z) : MathF.Atan2(-right.z, right.x);
                float z = level ? MathF.Atan2(right.y, up.y) : 0;
                return new Vector3(Degrees(x), Degrees(y), Degrees(z));
            }
        }

        static float Degrees(float radians)
        {
            float d = (radians * Mathf.Rad2Deg % 360 + 360) % 360;
            return d > 359.999f ? 0 : d;
        }
    }

    public static class Mathf
    {
        public const float Deg2Rad = MathF.PI / 180, Rad2Deg = 180 / MathF.PI;

        /// <summary>Lerps the shorter way round the circle.</summary>
        public static float LerpAngle(float a, float b, float t)
        {
            float delta = ((b - a) % 360 + 360) % 360;
            if (delta > 180) delta -= 360;
            return a + delta * Math.Clamp(t, 0, 1);
        }
    }
}
