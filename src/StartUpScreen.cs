/*
 * Shows a logo that fades in and out over LifeTime seconds on a dark background, then switches
 * GameControl.MenuMode to Menu. Escape, Space, Enter or either mouse button skips straight to the
 * menu. Update drives the fade and the logo's own update each call, Draw does nothing, and the
 * cursor is hidden throughout.
 */
namespace Cleaner
{
    public class StartUpScreen
    {
        #region Pola i Metody
        public Additive GameLogo;

        public float CurrentTime;
        public float LifeTime;           //outro Czynności


        //***************************************
        //TesterPaneliL
        //***************************************
        private Microsoft.Xna.Framework.Input.MouseState MyMouse;
        private int TestCount;
        private bool TestEnd;

        private int TestBadCounts;
        private int TestGoodCount;

        //**********************
        //Metody
        //**********************

        public void Update(MyGameTime time)
        {
            float TimeTrue = (float)time.ElapsedGameTime.TotalSeconds;
            Scene.BackBufferColor = Microsoft.Xna.Framework.Color.FromNonPremultiplied(10, 10, 10, 255);
            GameMouse.isMouseVisible = false;
    

            GameMouse.isMouseVisible = false;
            //**********************************
            //Update
            //**********************************
            MyMouse = Microsoft.Xna.Framework.Input.Mouse.GetState();

            // While time remains, the elapsed seconds are added and the logo brightness follows f
            // = 3·Per·(1 − Per), where Per is the fraction of LifeTime passed. With LifeTime 5 s,
            // f is about 0.56 at 1.25 s, peaks at 0.75 at 2.5 s, and falls back toward 0 near 5 s.
            if (CurrentTime <= LifeTime)
            {
                CurrentTime += TimeTrue;
                Scene.BackBufferColor = Microsoft.Xna.Framework.Color.FromNonPremultiplied(10, 10, 10, 255);
                Scene.IsLightEnabled = false;

                #region Wspolczynnik
                //**********************
                //Wspolczynnik
                //**********************
                float Per = CurrentTime / LifeTime;
                float f = 3f * Per * (1 - Per);       //Wspokzynnik f
                #endregion
                GameLogo.ObiectColor = Microsoft.Xna.Framework.Color.White * f;
                GameLogo.Update(time, true);
            }
            else
            {
                // Once LifeTime has passed, the timer is reset, so reusing this instance starts
                // the fade from the beginning.
                CurrentTime = 0;
                GameControl.MenuMode = EMenuMode.Menu;
            }
            // Checked on every call, including the first. Because mouse buttons are read as their
            // current state, a button already held when the screen starts ends it at once.
            if (GameKeyboard.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Escape) ||
                GameKeyboard.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Space) ||
                GameKeyboard.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Enter) ||
                MyMouse.LeftButton == Microsoft.Xna.Framework.Input.ButtonState.Pressed ||
                MyMouse.RightButton == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                CurrentTime = 0;
                GameControl.MenuMode = EMenuMode.Menu;
            }
        }

        public void Draw(MyGameTime time)
        {
        }
        #endregion
        #region Konstruktory
        public StartUpScreen()
        {
            GameLogo = new Additive("Interface.logo", GameServices.StaticMemory, "Log", Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 1f, Microsoft.Xna.Framework.Color.White, 0f, false);
            GameLogo.Position = GameHelper.GetScreenCenter();
            LifeTime = 5f;     //Czas gry logo
            CurrentTime = 0f;
        }
        #endregion
    }
}
