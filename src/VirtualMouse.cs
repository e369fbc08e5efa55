using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using System;

namespace Cleaner
{
    /// <summary>
    /// Wirtualna myszka. dostosowana do odpowiedniej rozdzialki
    /// </summary>
    public struct VirtualMouse
    {
        /// <summary>
        /// oryginalny stan myszy
        /// </summary>
        MouseState state;
        /// <summary>
        /// lewy przycisk myszy
        /// </summary>
        public ButtonState LeftButton { get { return state.LeftButton; } }
        /// <summary>
        /// prawy przycisk myszy
        /// </summary>
        public ButtonState RightButton { get { return state.RightButton; } }
        /// <summary>
        /// srodkowy przycisk myszy
        /// </summary>
        public ButtonState MiddleButton { get { return state.MiddleButton; } }
        /// <summary>
        /// jeden z trzech klawiszy
        /// </summary>
        public ButtonState XButton1 { get { return state.XButton1; } }
        /// <summary>
        /// jeden z trzech klawiszy
        /// </summary>
        public ButtonState XButton2 { get { return state.XButton2; } }
        /// <summary>
        /// obroty srodkowego klawisza
        /// </summary>
        public int ScrrolValue { get { return state.ScrollWheelValue; } }
        /// <summary>
        /// ukladana zmiana nieczulosci normalnej myszy
        /// </summary>
        public int X { get { return state.X; } }
        /// <summary>
        /// ukladana zmiana nieczulosci normalnej myszy
        /// </summary>
        public int Y { get { return state.Y; } }
        /// <summary>
        /// wirtualny wspolczynnik X
        /// </summary>
        public int VirtualX { get; private set; }
        /// <summary>
        /// wirtualny wspolczynnik Y
        /// </summary>
        public int VirtualY { get; private set; }

        /// <summary>
        /// inicjalizuje wirtualna mysz
        /// </summary>
        public void GetMouse()
        {
            state = Mouse.GetState();

            // Converts window pixels to the virtual resolution. Example: virtual width 1280 on a
            // 1920 screen maps X 960 to 640. Floor keeps the result at or below the true position.
            VirtualX = (int)Math.Floor((float)(((float)ResolutionMenager.VirtualWidth / (float)ResolutionMenager.ScreenWidth) * X));
            VirtualY = (int)Math.Floor((float)(((float)ResolutionMenager.VirtualHeight / (float)ResolutionMenager.ScreenHeight) * Y));

            // In the editor the scene is drawn scaled, so dividing by Scene.Scale maps the cursor
            // back to unscaled level coordinates.
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                VirtualX = (int)(VirtualX / Scene.Scale);
                VirtualY = (int)(VirtualY / Scene.Scale);


            }
        }
    }
}
