// Stand-in for XNA Framework 4.0 (Microsoft.Xna.Framework.Color): the members and named colours that src/ uses.
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// Four bytes in memory in the order R, G, B, A (Texture2D's byte and int data use that layout).
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Color
    {
        private byte r, g, b, a;

        public byte R { get { return r; } set { r = value; } }
        public byte G { get { return g; } set { g = value; } }
        public byte B { get { return b; } set { b = value; } }
        public byte A { get { return a; } set { a = value; } }

        public Color(int r, int g, int b)
            : this(r, g, b, 255)
        {
        }

        /// <summary>Each value is clamped to 0..255.</summary>
        public Color(int r, int g, int b, int a)
        {
            this.r = ToByte(r);
            this.g = ToByte(g);
            this.b = ToByte(b);
            this.a = ToByte(a);
        }

        private static byte ToByte(int value)
        {
            return (byte)(value < 0 ? 0 : value > 255 ? 255 : value);
        }

        /// <summary>Premultiplies R, G and B by alpha: (r * a / 255, g * a / 255, b * a / 255, a).</summary>
        public static Color FromNonPremultiplied(int r, int g, int b, int a)
        {
            return new Color(r * a / 255, g * a / 255, b * a / 255, a);
        }

        /// <summary>Scales every channel, alpha too, rounding to the nearest value and clamping to 0..255.</summary>
        public static Color operator *(Color value, float scale)
        {
            return new Color(Scale(value.r, scale), Scale(value.g, scale), Scale(value.b, scale), Scale(value.a, scale));
        }

        private static int Scale(byte channel, float scale)
        {
            float v = channel * scale;
            return v <= 0f ? 0 : v >= 255f ? 255 : (int)(v + 0.5f);
        }

        private static Color Named(uint argb)
        {
            return new Color((int)(argb >> 16) & 0xFF, (int)(argb >> 8) & 0xFF, (int)argb & 0xFF, (int)(argb >> 24));
        }

        public static Color Transparent { get { return new Color(0, 0, 0, 0); } }
        public static Color Azure { get { return Named(0xFFF0FFFF); } }
        public static Color Black { get { return Named(0xFF000000); } }
        public static Color Blue { get { return Named(0xFF0000FF); } }
        public static Color BlueViolet { get { return Named(0xFF8A2BE2); } }
        public static Color Coral { get { return Named(0xFFFF7F50); } }
        public static Color DarkGray { get { return Named(0xFFA9A9A9); } }
        public static Color DarkGreen { get { return Named(0xFF006400); } }
        public static Color DarkOrange { get { return Named(0xFFFF8C00); } }
        public static Color Gold { get { return Named(0xFFFFD700); } }
        public static Color Gray { get { return Named(0xFF808080); } }
        public static Color Orange { get { return Named(0xFFFFA500); } }
        public static Color PaleVioletRed { get { return Named(0xFFDB7093); } }
        public static Color Pink { get { return Named(0xFFFFC0CB); } }
        public static Color Red { get { return Named(0xFFFF0000); } }
        public static Color Snow { get { return Named(0xFFFFFAFA); } }
        public static Color Tomato { get { return Named(0xFFFF6347); } }
        public static Color Violet { get { return Named(0xFFEE82EE); } }
        public static Color White { get { return Named(0xFFFFFFFF); } }
        public static Color Yellow { get { return Named(0xFFFFFF00); } }
    }
}
