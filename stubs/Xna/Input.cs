// Stand-in for XNA Framework 4.0 (Microsoft.Xna.Framework.Input): keyboard and mouse read from the WinForms
// messages of the application's windows; no game pad is ever connected.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Xna.Framework.Input
{
    public enum ButtonState
    {
        Released = 0,
        Pressed = 1
    }

    /// <summary>Values are the Windows virtual-key codes, so System.Windows.Forms.Keys values map straight across.</summary>
    public enum Keys
    {
        Back = 8,
        Enter = 13,
        Escape = 27,
        Space = 32,
        Left = 37,
        Up = 38,
        Right = 39,
        Down = 40,
        PrintScreen = 44,
        D0 = 48, D1 = 49, D2 = 50, D3 = 51, D4 = 52, D5 = 53, D6 = 54, D7 = 55, D8 = 56, D9 = 57,
        A = 65, B = 66, C = 67, D = 68, E = 69, F = 70, G = 71, H = 72, I = 73, J = 74, K = 75, L = 76, M = 77,
        N = 78, O = 79, P = 80, Q = 81, R = 82, S = 83, T = 84, U = 85, V = 86, W = 87, X = 88, Y = 89, Z = 90,
        F12 = 123,
        LeftShift = 160,
        RightShift = 161
    }

    [Flags]
    public enum Buttons
    {
        DPadUp = 1,
        DPadDown = 2,
        DPadLeft = 4,
        DPadRight = 8,
        Start = 16,
        RightShoulder = 512,
        A = 4096,
        X = 16384,
        LeftThumbstickLeft = 2097152,
        LeftThumbstickUp = 268435456,
        LeftThumbstickDown = 536870912,
        LeftThumbstickRight = 1073741824
    }

    public struct KeyboardState
    {
        private ulong k0, k1, k2, k3;      // one bit per virtual-key code 0..255

        internal KeyboardState(ulong[] bits)
        {
            k0 = bits[0]; k1 = bits[1]; k2 = bits[2]; k3 = bits[3];
        }

        public bool IsKeyDown(Keys key)
        {
            int code = (int)key;
            if (code < 0 || code > 255)
                return false;
            ulong word = code < 64 ? k0 : code < 128 ? k1 : code < 192 ? k2 : k3;
            return (word & (1UL << (code & 63))) != 0;
        }

        public bool IsKeyUp(Keys key)
        {
            return !IsKeyDown(key);
        }

        public Keys[] GetPressedKeys()
        {
            List<Keys> keys = new List<Keys>();
            for (int code = 1; code < 256; code++)
                if (IsKeyDown((Keys)code))
                    keys.Add((Keys)code);
            return keys.ToArray();
        }
    }

    public static class Keyboard
    {
        public static KeyboardState GetState()
        {
            InputState.Install();
            return InputState.Keyboard();
        }
    }

    public struct MouseState
    {
        internal MouseState(int x, int y, int wheel, int buttons)
            : this()
        {
            X = x;
            Y = y;
            ScrollWheelValue = wheel;
            LeftButton = Button(buttons, InputState.MouseLeft);
            RightButton = Button(buttons, InputState.MouseRight);
            MiddleButton = Button(buttons, InputState.MouseMiddle);
            XButton1 = Button(buttons, InputState.MouseX1);
            XButton2 = Button(buttons, InputState.MouseX2);
        }

        private static ButtonState Button(int buttons, int bit)
        {
            return (buttons & bit) != 0 ? ButtonState.Pressed : ButtonState.Released;
        }

        public int X { get; private set; }
        public int Y { get; private set; }
        public int ScrollWheelValue { get; private set; }
        public ButtonState LeftButton { get; private set; }
        public ButtonState RightButton { get; private set; }
        public ButtonState MiddleButton { get; private set; }
        public ButtonState XButton1 { get; private set; }
        public ButtonState XButton2 { get; private set; }
    }

    /// <summary>
    /// Positions are relative to the client area of the control WindowHandle names (the game window unless
    /// set otherwise).
    /// </summary>
    public static class Mouse
    {
        public static IntPtr WindowHandle { internal get; set; }

        public static MouseState GetState()
        {
            InputState.Install();
            System.Drawing.Point p = ToClient(Cursor.Position);
            return new MouseState(p.X, p.Y, InputState.Wheel, InputState.MouseButtons());
        }

        public static void SetPosition(int x, int y)
        {
            Control control = Control.FromHandle(WindowHandle);
            System.Drawing.Point p = new System.Drawing.Point(x, y);
            Cursor.Position = control != null ? control.PointToScreen(p) : p;
        }

        private static System.Drawing.Point ToClient(System.Drawing.Point screen)
        {
            Control control = Control.FromHandle(WindowHandle);
            return control != null ? control.PointToClient(screen) : screen;
        }
    }

    public struct GamePadButtons
    {
        public ButtonState A { get { return ButtonState.Released; } }
    }

    /// <summary>Always the state of a pad that is not connected: nothing pressed.</summary>
    public struct GamePadState
    {
        public GamePadButtons Buttons { get { return new GamePadButtons(); } }

        public bool IsButtonDown(Buttons button)
        {
            return false;
        }

        public bool IsButtonUp(Buttons button)
        {
            return true;
        }
    }

    public static class GamePad
    {
        public static GamePadState GetState(PlayerIndex playerIndex)
        {
            return new GamePadState();
        }
    }

    /// <summary>
    /// Watches the messages of the application's windows (a message filter) for keys, mouse buttons and the
    /// wheel. A press stays readable until the end of the first frame (Game calls EndFrame) in which the state
    /// was read, even if the key or button went up before, so short synthetic presses are not lost; a key-up
    /// with no key-down before it (Print Screen sends only that) counts as such a press.
    /// </summary>
    internal static class InputState
    {
        internal const int MouseLeft = 1, MouseRight = 2, MouseMiddle = 4, MouseX1 = 8, MouseX2 = 16;

        private static readonly ulong[] keysDown = new ulong[4];
        private static readonly ulong[] keysLatched = new ulong[4];
        private static int buttonsDown, buttonsLatched;
        private static bool keyboardRead, mouseRead;
        private static bool installed;

        internal static int Wheel { get; private set; }

        internal static void Install()
        {
            if (installed)
                return;
            installed = true;
            Application.AddMessageFilter(new Filter());
        }

        internal static KeyboardState Keyboard()
        {
            keyboardRead = true;
            ulong[] bits = new ulong[4];
            for (int i = 0; i < 4; i++)
                bits[i] = keysDown[i] | keysLatched[i];
            return new KeyboardState(bits);
        }

        internal static int MouseButtons()
        {
            mouseRead = true;
            return buttonsDown | buttonsLatched;
        }

        internal static void EndFrame()
        {
            if (keyboardRead)
                Array.Clear(keysLatched, 0, 4);
            if (mouseRead)
                buttonsLatched = 0;
            keyboardRead = mouseRead = false;
        }

        internal static void ReleaseAll()
        {
            Array.Clear(keysDown, 0, 4);
            buttonsDown = 0;
        }

        private static void SetKey(int code, bool down)
        {
            if (code <= 0 || code > 255)
                return;
            ulong bit = 1UL << (code & 63);
            if (down || !IsDown(code))
                keysLatched[code >> 6] |= bit;
            if (down)
                keysDown[code >> 6] |= bit;
            else
                keysDown[code >> 6] &= ~bit;
        }

        private static bool IsDown(int code)
        {
            return (keysDown[code >> 6] & (1UL << (code & 63))) != 0;
        }

        private static void SetButton(int bit, bool down)
        {
            if (down)
            {
                buttonsDown |= bit;
                buttonsLatched |= bit;
            }
            else
                buttonsDown &= ~bit;
        }

        /// <summary>
        /// Shift, Control and Alt come as one code each. Right Shift is told by its scan code (0x36 on Windows; Mono
        /// puts the X key code there, 0x3E); Control and Alt count as the left ones.
        /// </summary>
        private static void Key(long wParam, long lParam, bool down)
        {
            int code = (int)(wParam & 0xFF);
            int scan = (int)((lParam >> 16) & 0xFF);
            if (code == 0x10)
                code = scan == 0x36 || scan == 0x3E ? 161 : 160;
            else if (code == 0x11)
                code = 162;
            else if (code == 0x12)
                code = 164;
            SetKey(code, down);
        }

        private sealed class Filter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                long w = m.WParam.ToInt64(), l = m.LParam.ToInt64();
                switch (m.Msg)
                {
                    case 0x100: case 0x104: Key(w, l, true); break;     // WM_KEYDOWN, WM_SYSKEYDOWN
                    case 0x101: case 0x105: Key(w, l, false); break;    // WM_KEYUP, WM_SYSKEYUP
                    case 0x201: case 0x203: SetButton(MouseLeft, true); break;
                    case 0x202: SetButton(MouseLeft, false); break;
                    case 0x204: case 0x206: SetButton(MouseRight, true); break;
                    case 0x205: SetButton(MouseRight, false); break;
                    case 0x207: case 0x209: SetButton(MouseMiddle, true); break;
                    case 0x208: SetButton(MouseMiddle, false); break;
                    case 0x20B: case 0x20D: SetButton(((w >> 16) & 0xFFFF) == 2 ? MouseX2 : MouseX1, true); break;
                    case 0x20C: SetButton(((w >> 16) & 0xFFFF) == 2 ? MouseX2 : MouseX1, false); break;
                    case 0x20A: Wheel += (short)((w >> 16) & 0xFFFF); break;            // WM_MOUSEWHEEL
                }
                return false;
            }
        }
    }
}
