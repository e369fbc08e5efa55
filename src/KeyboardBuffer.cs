/*
 * Builds a line of typed text from polled XNA keyboard state, with one Update call per frame.
 * Update takes a snapshot, lets Klawa append characters for keys that went down since the previous
 * snapshot, and then applies backspace with a hold delay. It finally stores the snapshot as
 * OldKeyboard for the next frame's edge detection. Letters follow Shift, digits and space ignore
 * it, and all other keys are ignored. Text must be non-null before Update, which the constructor
 * and Clear both ensure.
 */
using System.Collections.Generic;

namespace Cleaner
{
    public class KeyboardBuffer
    {
        public Microsoft.Xna.Framework.Input.KeyboardState NewKeyboard;
        /// <summary>
        /// Previous frame's snapshot, compared key by key to detect new presses. Before the first
        /// Update it is the default state with no keys down, so keys already held at the first call
        /// count as new presses.
        /// </summary>
        public Microsoft.Xna.Framework.Input.KeyboardState OldKeyboard;
        /// <summary>
        /// Keys down in the current snapshot; Klawa appends characters in this array's order.
        /// </summary>
        public Microsoft.Xna.Framework.Input.Keys[] Klawisze;

        public string Text { get; set; }
        public int MaxChar { get; set; }


        /// <summary>
        /// Milliseconds Back has been held without release; it is reset to 0 when Back is up and by
        /// Clear.
        /// </summary>
        public float BackStabTime = 0;
        public void Update(MyGameTime time, bool parametr)
        {
            NewKeyboard = Microsoft.Xna.Framework.Input.Keyboard.GetState();

            Klawisze = NewKeyboard.GetPressedKeys();

            bool shift=false;

            if(NewKeyboard.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.RightShift)||NewKeyboard.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.LeftShift))
            {
                shift = true;
            }

            // Runs before OldKeyboard is replaced, so the comparison is against the previous
            // frame.
            Klawa(shift);

            if (NewKeyboard.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Back))
            {
                // Hold time accumulates per frame. At about 16.7 ms per frame, the 200 ms
                // threshold is passed on the 12th held frame.
                BackStabTime += (float)time.ElapsedGameTime.TotalMilliseconds;
                if (BackStabTime <= 200)
                {
                    // During the delay a character is removed only on the frame Back goes down, so
                    // a short tap deletes exactly one.
                    if (OldKeyboard.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Back))
                    {
                        if (Text.Length > 0)
                        {
                             Text = Text.Remove(Text.Length - 1, 1);
                        }
                    }
                }
                else
                {
                    // Past the delay one character is removed on every Update while Back stays
                    // down, which gives repeat deletion at frame rate.
                    if (Text.Length > 0)
                    {
                        Text = Text.Remove(Text.Length - 1, 1);
                    }
                }
            }
            else { BackStabTime = 0; }
            // Must come last so that Klawa and the backspace check above still see the previous
            // frame's state.
            OldKeyboard = NewKeyboard;
        }
        public void Clear()
        {
            // Also resets the backspace hold timer, so the next press starts with the delay again.
            Text = "";
            BackStabTime = 0;
        }
        private void Klawa(bool Shift)
        {
            // MaxChar is compared once, before any key is added; every newly pressed key in that
            // frame is then appended.
            if (Text.Length <= MaxChar)
            {
                foreach (Microsoft.Xna.Framework.Input.Keys _Key in Klawisze)
                {
                    // Only keys that were up in the previous snapshot are handled, so holding a
                    // letter adds it once and never repeats it.
                    if (OldKeyboard.IsKeyUp(_Key))
                    {
                        switch (_Key)
                        {
                            case Microsoft.Xna.Framework.Input.Keys.A:
                                if (Shift) { Text += "A"; } else { Text +="a"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.B:
                                if (Shift) { Text += "B"; } else { Text += "b"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.C:
                                if (Shift) { Text += "C"; } else { Text += "c"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.D:
                                if (Shift) { Text += "D"; } else { Text += "d"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.E:
                                if (Shift) { Text += "E"; } else { Text += "e"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.F:
                                if (Shift) { Text += "F"; } else { Text += "f"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.G:
                                if (Shift) { Text += "G"; } else { Text += "g"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.H:
                                if (Shift) { Text += "H"; } else { Text += "h"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.I:
                                if (Shift) { Text += "I"; } else { Text += "i"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.J:
                                if (Shift) { Text += "J"; } else { Text += "j"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.K:
                                if (Shift) { Text += "K"; } else { Text += "k"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.L:
                                if (Shift) { Text += "L"; } else { Text += "l"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.M:
                                if (Shift) { Text += "M"; } else { Text += "m"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.N:
                                if (Shift) { Text += "N"; } else { Text += "n"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.O:
                                if (Shift) { Text += "O"; } else { Text += "o"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.P:
                                if (Shift) { Text += "P"; } else { Text += "p"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.R:
                                if (Shift) { Text += "R"; } else { Text += "r"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.S:
                                if (Shift) { Text += "S"; } else { Text += "s"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.T:
                                if (Shift) { Text += "T"; } else { Text += "t"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.U:
                                if (Shift) { Text += "U"; } else { Text += "u"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.W:
                                if (Shift) { Text += "W"; } else { Text += "w"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.X:
                                if (Shift) { Text += "X"; } else { Text += "x"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.Y:
                                if (Shift) { Text += "Y"; } else { Text += "y"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.Z:
                                if (Shift) { Text += "Z"; } else { Text += "z"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.Q:
                                if (Shift) { Text += "Q"; } else { Text += "q"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.V:
                                if (Shift) { Text += "V"; } else { Text += "v"; } break;
                            case Microsoft.Xna.Framework.Input.Keys.Space:
                                // Space adds the same character with or without Shift.
                                if (Shift) { Text += " "; } else { Text += " "; } break;
                            case Microsoft.Xna.Framework.Input.Keys.D0:
                                // Only the top-row digit keys are handled, and Shift is ignored
                                // for them.
                                Text += "0"; break;
                            case Microsoft.Xna.Framework.Input.Keys.D1:
                                Text += "1"; break;
                            case Microsoft.Xna.Framework.Input.Keys.D2:
                                Text += "2"; break;
                            case Microsoft.Xna.Framework.Input.Keys.D3:
                                Text += "3"; break;
                            case Microsoft.Xna.Framework.Input.Keys.D4:
                                Text += "4"; break;
                            case Microsoft.Xna.Framework.Input.Keys.D5:
                                Text += "5"; break;
                            case Microsoft.Xna.Framework.Input.Keys.D6:
                                Text += "6"; break;
                            case Microsoft.Xna.Framework.Input.Keys.D7:
                                Text += "7"; break;
                            case Microsoft.Xna.Framework.Input.Keys.D8:
                                Text += "8"; break;
                            case Microsoft.Xna.Framework.Input.Keys.D9:
                                Text += "9"; break;


                        }

                    }

                }
            }
        }
        /// <summary>
        /// Text starts empty so that Update and Klawa can read its Length right away.
        /// </summary>
        public KeyboardBuffer(int MaximumZnakow)
        {
            MaxChar = MaximumZnakow;
            Text = "";
        }
    }
}
