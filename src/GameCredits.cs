/*
 * Runs the credits screen. Each update centers the camera, advances the music and every scene
 * object layer, and scrolls a text block upward. It returns to the menu once the text has passed
 * off the top, or when Escape is pressed. The constructor loads the scene objects from a
 * serialized file when one exists, starts a music list and builds the text, whose measured height
 * decides when scrolling ends.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Cleaner
{
    public class GameCredits
    {
        public SceneCamera MyCamera;             // Kamera Sceny
        public SceneObiects MyObiects;	// Obiekty Sceny
        public MusicList MyMusic;
        public OvnerForm MyForm;
        public GameString MyText;
        public Vector2 Size = Vector2.Zero;

        public void Update(MyGameTime time)
        {
            // The mouse cursor is hidden on every update, so it stays hidden for as long as the
            // credits run.
            GameMouse.isMouseVisible = false;
            MyCamera.SetPosition(new Vector2(MyCamera.CameraWidth / 2, MyCamera.CameraHeight / 2), false, 0.2f);
            MyMusic.Update();
            MyObiects.Update(time);
            MyObiects.UpdateBackground(time);
            MyObiects.UpdateBgAdditive(time);
            MyObiects.UpdateAdditive(time);
            MyObiects.UpdatePointParticle(time);
            MyObiects.UpdateScreenParticle(time);
            MyObiects.UpdateLight(time);
            // Until the scene is in GameMode, the text is put back below the world on every
            // update. Scrolling starts only after that.
            if (Scene.SceneMode == EGameMode.GameMode)
            {
                UpdateText();
            }
            else
            {
                Initialize();
            }
            MyText.Update(time);

            // Escape returns to the menu only while the scene is in GameMode.
            if (GameKeyboard.IsKeyDown(Keys.Escape) && Scene.SceneMode == EGameMode.GameMode)
            {
                GameServices.ReloadScreen.SetmenuMode(EMenuMode.Menu, "", "");
            }
        }

        public void UpdateText()
        {
            Vector2 position = MyText.Position;
            // The text moves one unit per update, not per unit of time, so its speed follows the
            // update rate. Starting at World.Height+50 with World.Height 1000 and Size.Y 600, it
            // reaches -600 after 1650 updates.
            position.Y -= 1;
            MyText.Position = position;
            if (position.Y <= -Size.Y)
            {
                GameServices.ReloadScreen.SetmenuMode(EMenuMode.Menu, "", "");
            }
        }

        public void Initialize()
        {
            // Horizontally centered and placed 50 units below the bottom of the world, so the text
            // enters from below.
            MyText.Position = new Vector2(MyCamera.World.Width / 2, MyCamera.World.Height + 50);
        }

        public void Draw(MyGameTime time)
        {
           
        }

        public GameCredits()
        {
            MyCamera = new SceneCamera(new Rectangle(0, 0, Scene.CONSTWIDTH, Scene.CONSTHEIGHT), ResolutionMenager.VirtualWidth, ResolutionMenager.VirtualHeight, 200);
            MyCamera.isWorldEnabled = true;
            // A saved scene layout is used when the file exists. Otherwise an empty object set is
            // built for the camera.
            if (GameFiles.FileExist(GameServices.AppPatch + @"Scene/credits.drv"))
            {
                MyObiects = GameSerializer.Deserialize<SceneObiects>(GameServices.AppPatch + @"Scene/credits.drv", GameServices.StaticMemory);
            }
            else
            {
                MyObiects = new SceneObiects(MyCamera, false, false, true, true, true);
            }
            MyMusic = new MusicList("credits_1");
            MyForm = new OvnerForm();
            string credits = "Programming:\nAdam Brenner\n\nArt:\nOliver Brenner\n\nLevel Design:\nSimon Brenner\n\nMusic:\nPeter Hale\nVictor Lane\nDaniel Moss\nThomas Reed\n@ musicstudio.example";
            // This starting position is replaced by Initialize on every update that runs before
            // the scene is in GameMode.
            MyText = new GameString(credits, new Vector2(MyCamera.World.Width / 2, MyCamera.World.Height / 2+800), 10, Color.White, true, 2, 0.0f, 1f, false,false,true);
            // Size is measured once, here. Changing the text later does not change when scrolling
            // ends.
            Size = MyText.Size;
        }
    }
}
