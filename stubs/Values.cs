// A plain stand-in of the Unity engine, which can't be had here: the value types and maths that
// src/ and the player call.
using System;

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

        public static Vector3 up
        {
            get { return new Vector3(0, 1, 0); }
        }

        public float magnitude
        {
            get { return (float)Math.Sqrt(this.x * this.x + this.y * this.y + this.z * this.z); }
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z).magnitude;
        }

        public override string ToString()
        {
            return string.Format("({0:F2}, {1:F2}, {2:F2})", this.x, this.y, this.z);
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        // The shortest rotation that turns fromDirection onto toDirection.
        public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
        {
            float lengths = fromDirection.magnitude * toDirection.magnitude;
            float dot = fromDirection.x * toDirection.x + fromDirection.y * toDirection.y + fromDirection.z * toDirection.z;
            Vector3 axis = new Vector3(
                fromDirection.y * toDirection.z - fromDirection.z * toDirection.y,
                fromDirection.z * toDirection.x - fromDirection.x * toDirection.z,
                fromDirection.x * toDirection.y - fromDirection.y * toDirection.x);
            if (lengths == 0)
                return new Quaternion(0, 0, 0, 1);
            if (dot <= -lengths * 0.999999f)
            {
                // Opposite directions: half a turn about any axis square to fromDirection.
                axis = Math.Abs(fromDirection.x) < Math.Abs(fromDirection.z)
                    ? new Vector3(0, -fromDirection.z, fromDirection.y)
                    : new Vector3(-fromDirection.y, fromDirection.x, 0);
                float length = axis.magnitude;
                return new Quaternion(axis.x / length, axis.y / length, axis.z / length, 0);
            }
            Quaternion q = new Quaternion(axis.x, axis.y, axis.z, lengths + dot);
            float norm = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion(q.x / norm, q.y / norm, q.z / norm, q.w / norm);
        }

        public override string ToString()
        {
            return string.Format("({0:F2}, {1:F2}, {2:F2}, {3:F2})", this.x, this.y, this.z, this.w);
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public override string ToString()
        {
            // Plain numbers in order, unlike Unity, whose Rect text names each field as x:, y:,
            // width: and height:.
            return string.Format("({0}, {1}, {2}, {3})", this.x, this.y, this.width, this.height);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;

        public static float Sin(float f)
        {
            return (float)Math.Sin(f);
        }

        public static float Cos(float f)
        {
            return (float)Math.Cos(f);
        }

        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }
    }
}
