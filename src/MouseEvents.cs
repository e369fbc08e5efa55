using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Cleaner
{
    /// <summary>
    /// Turns raw mouse state into click events that fire when a button is released after being
    /// held.
    /// </summary>
    public class MouseEvents
    {

        /// <summary>
        /// Gets the x coordinate of this mouse.
        /// </summary>
        /// <returns></returns>
        public int X
        {
            get { return NewState.VirtualX; }
        }
        /// <summary>
        /// Gets the Y coordinate of this mouse
        /// </summary>
        /// <returns></returns>
        public int Y
        {
            get { return NewState.VirtualY; }
        }
        /// <summary>
        /// Gets the global x position of this mouse
        /// </summary>
        public int VirtualX
        {
            // Screen position plus camera offset gives the position in the world.
            get
            {
                return NewState.VirtualX + Camera.WorldX;
            }
        }

        /// <summary>
        /// Gets the global Y position of this mouse
        /// </summary>
        public int VirtualY
        {
            get
            {
                return NewState.VirtualY + Camera.WorldY;
            }
        }

        /// <summary>
        /// Represents the old, previous state of the mouse.
        /// </summary>
        private VirtualMouse OldState;

        /// <summary>
        /// Represents the current state of the mouse.
        /// </summary>
        private VirtualMouse NewState;

        /// <summary>
        /// Determines if the left button is clicked
        /// </summary>
        private bool LeftClick;

        /// <summary>
        /// Determines if the right button is clicked
        /// </summary>
        private bool RightClick;


        /// <summary>
        /// The MouseClickEvent.
        /// </summary>
        public event DMouseClick MouseClick;

        /// <summary>
        /// Event Class to MouseLeft click
        /// </summary>
        public event DMouseLeftClick MouseLeftClick;

        /// <summary>
        /// The Rightclick event
        /// </summary>
        public event DMouseRightClick MouseRightClick;


        public MouseEvents()
        {
            LeftClick = false;
            RightClick = false;
        }



        /// <summary>
        /// NewState is polled each frame; outside GameMode no clicks fire and held buttons
        /// are not tracked.
        /// </summary>
        public void Update(MyGameTime time)
        {
            NewState.GetMouse();

            if (Scene.SceneMode == EGameMode.GameMode)
            {
                // The release check comes before the press check so that a click fires on the
                // frame of release, not while held.
                if (NewState.LeftButton == ButtonState.Released && LeftClick)
                {
                    LeftClick = false;
                    MLClick();
                    MClick();
                }

                if (NewState.LeftButton == ButtonState.Pressed)
                {
                    LeftClick = true;
                }

                // Right click fires both events before clearing the flag, unlike the left button,
                // which clears first.
                if (NewState.RightButton == ButtonState.Released && RightClick)
                {
                    MRClick();
                    MClick();
                    RightClick = false;
                }
                if (NewState.RightButton == ButtonState.Pressed)
                {
                    RightClick = true;
                }
            }
        }



        #region Klasy do wywolywania danych przyciskoiw myszki
        /// <summary>
        /// Handlers receive this instance and can read X, Y or the world position from it.
        /// </summary>
        private void MClick()
        {
            if (MouseClick != null)
            {
                MouseClick(this);
            }
        }

        private void MLClick()
        {
            if (MouseLeftClick != null)
            {
                MouseLeftClick(this);
            }
        }

        private void MRClick()
        {
            if (MouseRightClick != null)
            {
                MouseRightClick(this);
            }
        }

        #endregion
    }
}
