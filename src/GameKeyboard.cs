/*
 * Keeps the current and previous keyboard and first-gamepad snapshots so callers can detect a key
 * or button that went down this frame, and holds the game's loaded sprite fonts. Each frame
 * UpdateNewkeyboard must run before any query and UpdateOldkeyboard after all of them. Otherwise
 * IsKeyDown and GamePadIsKeyDown compare a snapshot with itself and never report a press.
 * PlayerUse and PlayerEscape each combine one key test and one button test into a single action
 * check.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Cleaner
{
    /// <summary>
    /// Zestaw przyciskow joysticka
    /// </summary>
    public static class GameKeyboard
    {
        public static KeyboardState NewKeyboard { get; private set; }
        public static KeyboardState OldKeyboard { get; private set; }
        public static GamePadState OldGamePadState { get; private set; }
        public static GamePadState NewGamePadState { get; private set; }
        /// <summary>
        /// Filled by Initialize in the order of its name array, and GetFontIndex returns positions
        /// into this array, so both orders must agree.
        /// </summary>
        public static SpriteFont[] Font;

        /// <summary>
        /// True only on the frame the button changes from up to down; a button held across both
        /// snapshots returns false.
        /// </summary>
        public static bool GamePadIsKeyDown(Buttons _Key)
        {
            if (NewGamePadState.IsButtonDown(_Key))
                if (OldGamePadState.IsButtonUp(_Key))
                    return true;

            return false;
        }

        public static int GetFontIndex(EGameFont _font)
        {
            switch (_font)
            {
                case EGameFont.SmallFont:
                    return 0;
                case EGameFont.BigFont:
                    return 1;
                case EGameFont.PlFont:
                    return 2;
            }
            // Any value not matched above falls back to index 0, the same slot as SmallFont.
            return 0;
        }
        /// <summary>
        /// Sprawdza czy klawisz zostanie wcisniety jednokrotnie
        /// </summary>
        public static bool IsKeyDown(Keys _Key)
        {

            // Edge test: holding E for ten frames yields true on the first frame only, when the
            // previous snapshot still had it up.
            if (NewKeyboard.IsKeyDown(_Key))
                if (OldKeyboard.IsKeyUp(_Key))
                    return true;

            return false;
        }

        /// <summary>
        /// Sprawdza czy klawisz nie jest wcisniety
        /// </summary>
        public static bool IskeyUp(Keys _Key)
        {
            // Requires the key to be up in both snapshots, so it is false on the frame the key is
            // released.
            if (NewKeyboard.IsKeyUp(_Key))
                if (OldKeyboard.IsKeyUp(_Key))
                    return true;
            return false;
        }

        /// <summary>
        /// Aktualizuje nowe ustawienia z klawiatury
        /// </summary>
        public static void UpdateNewkeyboard()
        {
            NewKeyboard = Keyboard.GetState();
            // Only PlayerIndex.One is read; other pads are ignored.
            NewGamePadState = GamePad.GetState(PlayerIndex.One);
        }

        /// <summary>
        /// Przenosi dane nowe na stare
        /// </summary>
        public static void UpdateOldkeyboard()
        {
            OldKeyboard = NewKeyboard;
            OldGamePadState = NewGamePadState;
        }

        /// <summary>
        /// Sprawdza czy gracz uzyl guzika
        /// </summary>
        /// <returns>true gdy wcisniety false gdy nie wcisniety</returns>
        public static bool PlayerUse()
        {
            bool _False = false;
            if (IsKeyDown(Keys.E) || GamePadIsKeyDown(Buttons.X))
            {
                _False = true;
            }
            return _False;
        }

        /// <summary>
        /// Falde escape sprawdzajaca czy gracz uzyl guzika ESCAPE
        /// </summary>
        public static bool PlayerEscape()
        {
            bool _False = false;
            if (IsKeyDown(Keys.Escape) || GamePadIsKeyDown(Buttons.Start))
            {
                _False = true;
            }
            return _False;
        }
        public static void Initialize(string[] _Fonts)
        {
            // The array is recreated on each call, so fonts from an earlier call are dropped; each
            // name is loaded from under Effects/Fonts/.
            Font = new SpriteFont[_Fonts.Length];
            for (int i = 0; i < Font.Length; i++)
            {
                Font[i] = GameServices.StaticMemory.Load<SpriteFont>("Effects/Fonts/" + _Fonts[i]);
            }
        }
    }
}
