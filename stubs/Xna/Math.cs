// Stand-in for XNA Framework 4.0 (Microsoft.Xna.Framework): the value types and math that src/ calls.
using System;
using System.Globalization;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// XNA's PlayerIndex also has Two, Three and Four; this stub offers only the first player,
    /// which matches GamePad.GetState here never reporting a connected pad.
    /// </summary>
    public enum PlayerIndex
    {
        One = 0
    }

    public static class MathHelper
    {
        public const float Pi = (float)Math.PI;

        public static float Clamp(float value, float min, float max)
        {
            value = value > max ? max : value;
            return value < min ? min : value;
        }

        public static float ToDegrees(float radians)
        {
            return (float)(radians * (180.0 / Math.PI));
        }

        public static float ToRadians(float degrees)
        {
            return (float)(degrees * (Math.PI / 180.0));
        }
    }

    [Serializable]
    public struct Point
    {
        public int X;
        public int Y;

        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }
    }

    [Serializable]
    public struct Vector2
    {
        public float X;
        public float Y;

        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }

        public static Vector2 Zero { get { return new Vector2(); } }

        public void Normalize()
        {
            float inv = 1f / (float)Math.Sqrt(X * X + Y * Y);
            X *= inv;
            Y *= inv;
        }

        public static float Distance(Vector2 a, Vector2 b)
        {
            float dx = a.X - b.X, dy = a.Y - b.Y;
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }

        public static Vector2 Min(Vector2 a, Vector2 b)
        {
            return new Vector2(a.X < b.X ? a.X : b.X, a.Y < b.Y ? a.Y : b.Y);
        }

        public static Vector2 Max(Vector2 a, Vector2 b)
        {
            return new Vector2(a.X > b.X ? a.X : b.X, a.Y > b.Y ? a.Y : b.Y);
        }

        public static Vector2 Clamp(Vector2 value, Vector2 min, Vector2 max)
        {
            return new Vector2(MathHelper.Clamp(value.X, min.X, max.X), MathHelper.Clamp(value.Y, min.Y, max.Y));
        }

        public static Vector2 Lerp(Vector2 a, Vector2 b, float amount)
        {
            return new Vector2(a.X + (b.X - a.X) * amount, a.Y + (b.Y - a.Y) * amount);
        }

        /// <summary>Rotates (X, Y, 0) by the quaternion and keeps X and Y.</summary>
        public static void Transform(ref Vector2 value, ref Quaternion rotation, out Vector2 result)
        {
            // v' = v + 2w(q x v) + 2 q x (q x v), with v = (x, y, 0)
            float qx = rotation.X, qy = rotation.Y, qz = rotation.Z, qw = rotation.W;
            float cx = qy * 0f - qz * value.Y;
            float cy = qz * value.X - qx * 0f;
            float cz = qx * value.Y - qy * value.X;
            float ccx = qy * cz - qz * cy;
            float ccy = qz * cx - qx * cz;
            result = new Vector2(value.X + 2f * (qw * cx + ccx), value.Y + 2f * (qw * cy + ccy));
        }

        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.X + b.X, a.Y + b.Y); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.X - b.X, a.Y - b.Y); }
        public static Vector2 operator *(Vector2 a, Vector2 b) { return new Vector2(a.X * b.X, a.Y * b.Y); }
        public static Vector2 operator *(Vector2 a, float s) { return new Vector2(a.X * s, a.Y * s); }
        public static bool operator ==(Vector2 a, Vector2 b) { return a.X == b.X && a.Y == b.Y; }
        public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }

        public override bool Equals(object obj) { return obj is Vector2 && this == (Vector2)obj; }
        public override int GetHashCode() { return X.GetHashCode() ^ (Y.GetHashCode() * 397); }

        public override string ToString()
        {
            CultureInfo c = CultureInfo.CurrentCulture;
            return "{X:" + X.ToString(c) + " Y:" + Y.ToString(c) + "}";
        }
    }

    [Serializable]
    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(Vector2 value, float z)
        {
            X = value.X;
            Y = value.Y;
            Z = z;
        }

        public static Vector3 Zero { get { return new Vector3(); } }

        public static float Distance(Vector3 a, Vector3 b)
        {
            float dx = a.X - b.X, dy = a.Y - b.Y, dz = a.Z - b.Z;
            return (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }
    }

    [Serializable]
    public struct Quaternion
    {
        public float X;
        public float Y;
        public float Z;
        public float W;

        /// <summary>Yaw about Y, pitch about X, roll about Z, applied roll first.</summary>
        public static Quaternion CreateFromYawPitchRoll(float yaw, float pitch, float roll)
        {
            double sy = Math.Sin(yaw * 0.5), cy = Math.Cos(yaw * 0.5);
            double sp = Math.Sin(pitch * 0.5), cp = Math.Cos(pitch * 0.5);
            double sr = Math.Sin(roll * 0.5), cr = Math.Cos(roll * 0.5);
            Quaternion q;
            q.X = (float)(cy * sp * cr + sy * cp * sr);
            q.Y = (float)(sy * cp * cr - cy * sp * sr);
            q.Z = (float)(cy * cp * sr - sy * sp * cr);
            q.W = (float)(cy * cp * cr + sy * sp * sr);
            return q;
        }
    }

    [Serializable]
    public struct Matrix
    {
        public float M11, M12, M13, M14;
        public float M21, M22, M23, M24;
        public float M31, M32, M33, M34;
        public float M41, M42, M43, M44;

        public static Matrix CreateScale(float x, float y, float z)
        {
            Matrix m = new Matrix();
            m.M11 = x;
            m.M22 = y;
            m.M33 = z;
            m.M44 = 1f;
            return m;
        }
    }

    [Serializable]
    public struct Rectangle
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;

        public Rectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public static Rectangle Empty { get { return new Rectangle(); } }

        public int Left { get { return X; } }
        public int Top { get { return Y; } }
        public int Right { get { return X + Width; } }
        public int Bottom { get { return Y + Height; } }
        public Point Center { get { return new Point(X + Width / 2, Y + Height / 2); } }

        public bool Contains(Rectangle r)
        {
            return X <= r.X && r.X + r.Width <= X + Width && Y <= r.Y && r.Y + r.Height <= Y + Height;
        }

        public bool Intersects(Rectangle r)
        {
            return r.X < X + Width && X < r.X + r.Width && r.Y < Y + Height && Y < r.Y + r.Height;
        }

        public static Rectangle Intersect(Rectangle a, Rectangle b)
        {
            if (!a.Intersects(b))
                return Empty;
            int left = Math.Max(a.X, b.X), top = Math.Max(a.Y, b.Y);
            int right = Math.Min(a.Right, b.Right), bottom = Math.Min(a.Bottom, b.Bottom);
            return new Rectangle(left, top, right - left, bottom - top);
        }

        public static bool operator ==(Rectangle a, Rectangle b)
        {
            return a.X == b.X && a.Y == b.Y && a.Width == b.Width && a.Height == b.Height;
        }

        public static bool operator !=(Rectangle a, Rectangle b) { return !(a == b); }

        public override bool Equals(object obj) { return obj is Rectangle && this == (Rectangle)obj; }
        public override int GetHashCode() { return X ^ (Y << 8) ^ (Width << 16) ^ (Height << 24); }

        public override string ToString()
        {
            CultureInfo c = CultureInfo.CurrentCulture;
            return "{X:" + X.ToString(c) + " Y:" + Y.ToString(c) + " Width:" + Width.ToString(c) + " Height:" + Height.ToString(c) + "}";
        }
    }

    public enum CurveTangent
    {
        Smooth = 2
    }

    /// <summary>
    /// Only an empty curve can be built here (no key is ever added), and an empty curve evaluates to 0.
    /// </summary>
    public class Curve
    {
        public void ComputeTangents(CurveTangent tangentType)
        {
        }

        /// <summary>
        /// Evaluate ignores position and always returns 0. XNA's Curve gives 0 only when it has no
        /// keys and otherwise interpolates between its keys.
        /// </summary>
        public float Evaluate(float position)
        {
            return 0f;
        }
    }
}
