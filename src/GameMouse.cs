/*
 * Static cursor state shared by the game. Update refreshes MousePosition once per game step, and
 * the coordinate properties read it back in screen, world or background-layer space. Draw renders
 * the texture chosen by SetCursorTexture, so SetCursorTexture must run before Draw while the
 * cursor is visible.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    public static class GameMouse
    {
        public static VirtualMouse MousePosition;
        private static GameTexture CursorTexture;
        //******************************
        //Metody i wlasciwosci
        //******************************

        public static bool isMouseVisible { get; set; }

        public static int X
        {
            get { return MousePosition.VirtualX; }
        }
        public static int Y
        {
            get { return MousePosition.VirtualY; }
        }

        public static int ScrrolValue
        {
            get { return MousePosition.ScrrolValue; }
        }
        public static Vector2 Position
        {
            get { return new Vector2(X, Y); }
        }

        /// <summary>
        /// World position is the screen position shifted by the camera, e.g. cursor (100, 50) with
        /// camera world (300, 20) gives (400, 70).
        /// </summary>
        public static Vector2 VirtualPosition
        {
            get { return new Vector2(X + Camera.WorldX, Y + Camera.WorldY); }
        }

        /// <summary>
        /// Adds the offset of one background layer; layer must be a valid index into
        /// Camera.BgWorld.
        /// </summary>
        public static Vector2 VirtualBgPosition(int layer)
        {
            return new Vector2(X, Y) + Camera.BgWorld[layer];
        }

        public static Rectangle VirtualRectanglePosition
        {
            get { return new Rectangle(X + Camera.WorldX, Y + (int)Camera.WorldY, 1, 1); }
        }

        /// <summary>
        /// Builds a 1x1 rectangle for hit tests against a background layer; the layer offset is
        /// truncated to int per axis before it is added.
        /// </summary>
        public static Rectangle GetBgPosition(int _Layer)
        {
            return new Rectangle((int)X + (int)Camera.BgWorld[_Layer].X, (int)Y + (int)Camera.BgWorld[_Layer].Y, 1, 1);
        }

        public static void SetCursorTexture(string key)
        {
            CursorTexture = GameServices.StaticMemory.Load<GameTexture>(key);
        }

        public static void SetCenterPos()
        {
            Mouse.SetPosition(ResolutionMenager.ScreenWidth / 2, ResolutionMenager.ScreenHeight / 2);
        }

        /// <summary>
        /// Reads fresh mouse state; until this runs, X, Y and ScrrolValue return the values from
        /// the previous read.
        /// </summary>
        public static void Update(MyGameTime time)
        {
            MousePosition.GetMouse();

        }
        public static void Draw(MyGameTime time)
        {
            // The cursor is drawn only in GameMode. This assumes SetCursorTexture has already
            // loaded a texture.
            if (isMouseVisible && Scene.SceneMode == EGameMode.GameMode)
            {
                GameServices.Sprite.Draw(CursorTexture.Texture, new Vector2(X, Y), Color.White);
            }
        }
    }
}
