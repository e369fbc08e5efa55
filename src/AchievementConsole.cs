/*
 * Timed on-screen notice that draws a title and a description at fixed screen positions. The first
 * Update plays the cue "lol" once. Later Updates add up elapsed seconds until the four-second
 * LifeTime passes and IsAlive becomes false.
 */
using System.Text;
using Microsoft.Xna.Framework;

namespace Cleaner
{
    public class AchievementConsole : AConsole
    {
        public System.Text.StringBuilder Title;
        public System.Text.StringBuilder Description;

        public string Icon;

        float CurrentTime;

        public override void Draw(MyGameTime time)
        {
            GameServices.Sprite.DrawString(GameKeyboard.Font[0],Title, new Vector2(300, 10), Color.White);
            GameServices.Sprite.DrawString(GameKeyboard.Font[0], Description, new Vector2(300, 200), Color.White); 
        }
        public override void Update(MyGameTime time,bool parametr)
        {
            
            float delta = (float)time.ElapsedGameTime.TotalSeconds;
            // IsShowed starts false in the constructor, so the cue plays on the first Update only.
            if (!IsShowed)
            {
                GameSounds.PlayCue("lol");
                IsShowed = true;

            }
            CurrentTime += delta;
            // Example: at 60 frames per second, each Update adds about 0.0167 seconds, so IsAlive
            // turns false after about 240 updates.
            if (CurrentTime >= LifeTime)
            {
                IsAlive = false;
            }
        }
        public AchievementConsole(string _Title,string _Description)
        {
            Title = new System.Text.StringBuilder(_Title);
            Description = new System.Text.StringBuilder(_Description);
            LifeTime = 4f;
            IsAlive = true;
            IsShowed = false;
        }
    }
}
