// Stand-in for the Unity engine's Vector3, Quaternion and Mathf: the members that src/ calls, with the
// math handed on to System.Numerics.
using System;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float sqrMagnitude
        {
            get { return ((N.Vector3)this).LengthSquared(); }
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return N.Vector3.Subtract(a, b);
        }

        public static implicit operator N.Vector3(Vector3 v)
        {
            return new N.Vector3(v.x, v.y, v.z);
        }

        public static implicit operator Vector3(N.Vector3 v)
        {
            return new Vector3(v.X, v.Y, v.Z);
        }

        public override string ToString()
        {
            return string.Format("({0:0.0}, {1:0.0}, {2:0.0})", x, y, z);
        }
    }

    public struct Quaternion
    {
        N.Quaternion value;

        Quaternion(N.Quaternion value)
        {
            this.value = value;
        }

        public static Quaternion identity
        {
            get { return new Quaternion(N.Quaternion.Identity); }
        }

        // Degrees, applied z, then x, then y, as the engine does.
        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180));
        }

        // The rotation that turns the z axis to forward, keeping the y axis up.
        public static Quaternion LookRotation(Vector3 forward)
        {
            // A zero forward, or one pointing straight up or down, gives NaN here through
            // Normalize; Unity returns a usable rotation instead.
            N.Vector3 f = N.Vector3.Normalize(forward);
            N.Vector3 r = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, f));
            N.Vector3 u = N.Vector3.Cross(f, r);
            return new Quaternion(N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1)));
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            return new Quaternion(N.Quaternion.Slerp(a.value, b.value, Math.Clamp(t, 0f, 1f)));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(a.value * b.value);
        }

        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            return N.Vector3.Transform(point, rotation.value);
        }
    }

    public static class Mathf
    {
        public const float Infinity = float.PositiveInfinity;
    }
}
