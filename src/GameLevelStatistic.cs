/*
 * Draws a statistics panel that slides down from above the screen while it is requested and slides
 * back up otherwise. ShowWindow fills the value strings from a profile's totals and sets IsShowed,
 * but every Update resets IsShowed to false after moving the panel. The panel therefore stays down
 * only if ShowWindow is called before each Update. On each Update the position moves, UpdateForm
 * lays out the labels and values relative to it, the panel is added to the scene interface and
 * every string is updated. Draw itself renders only the background texture.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Cleaner
{
    public class GameLevelStatistic : IDrawAbleComponent, IDrawAbleObject, IAreaObject, IObiectColor, IUpdatable
    {
        private GameTexture FormBg;
        private Rectangle BgRectangle;
        /// <summary>
        /// Pixels moved per Update call, not scaled by elapsed time: 10 down while shown, 25 up
        /// while hiding.
        /// </summary>
        private float Velocity = 10f;
        private float VelocityUp = 25;
        public int Number { get; set; }
        public Rectangle RectArea
        {
            get { return new Rectangle((int)(Position.X - FormBg.Center.X), (int)(Position.Y - FormBg.Center.Y), FormBg.FrameWidth, FormBg.FrameHeight); }
        }
        public Vector2 Position { get; set; }
        public Vector2 StartupPosition{ get; set; }
        public int SceneLayer{ get; set; }
        public Color ObiectColor { get; set; }
        protected byte minilayer;
        public byte MiniLayer
        {
            get
            {
                return minilayer;
            }
            set
            {
                minilayer = value;
            }
        }
        private bool IsShowed = false;

        private GameString Title;
        private GameString Time;
        private GameString Crystal;
        private GameString Toxin;
        private GameString Monster;
        private GameString Death;
        private GameString TimeValue;
        private GameString CrystalValue;
        private GameString ToxinValue;
        private GameString MonsterValue;
        private GameString DeathValue;
        private float Alpha = 0.8f;
        private float AlphaText = 0.7f;


        public void Update(MyGameTime time, bool parametr)
        {
            if (IsShowed)
            {
                Vector2 s = Position;
                s.Y = s.Y + Velocity;
                // Descent stops when the panel's top edge reaches the screen top. Example: half
                // height 80, starting at Y = -82, 17 updates of 10 reach 88, which is clamped to
                // 80.
                if (s.Y >= FormBg.Center.Y)
                {
                    s.Y = FormBg.Center.Y;
                }
                Position = s;
            }
            else
            {
                Vector2 s = Position;
                s.Y = s.Y - VelocityUp;
                // Ascent stops at the startup position, two pixels above fully off screen.
                if (s.Y <= -FormBg.Center.Y)
                {
                    s.Y = -FormBg.Center.Y - 2;
                }
                Position = s;
            }
            UpdateForm();
            // The panel is added to the scene interface on every Update, whether it is shown or
            // hidden.
            Scene.AddInterface(this);
            Title.Update(time);
            Time.Update(time);
            TimeValue.Update(time);
            Crystal.Update(time);
            CrystalValue.Update(time);
            Toxin.Update(time);
            ToxinValue.Update(time);
            Monster.Update(time);
            MonsterValue.Update(time);
            Death.Update(time);
            DeathValue.Update(time);
            // Clearing the request here makes the panel retract one frame after ShowWindow stops
            // being called.
            IsShowed = false;
        }
        public void Draw(MyGameTime time)
        {
            // The background is drawn at 80% opacity, centred on Position.
            GameServices.Sprite.Draw(FormBg.Texture, Position, null, Color.White * Alpha, 0f, FormBg.Center, 1, SpriteEffects.None, 0f);
        }
        public void ChangeParametrs()
        {}
        public void ShowWindow(int _ProfileNumber)
        {
            IsShowed = true;
            GameProfile pp = ProfileMenager.Profiles[_ProfileNumber];
            // The value strings are only refreshed here; while ShowWindow isn't called they keep
            // their last text.
            TimeValue.SetMessage(pp.GetTime());
            CrystalValue.SetMessage(pp.TotalGemColected.ToString());
            ToxinValue.SetMessage(pp.TotalToxinColected.ToString());
            MonsterValue.SetMessage(pp.TotalMonsterKiled.ToString());
            DeathValue.SetMessage(pp.TotalDeaths.ToString());
        }

        public void UpdateForm()
        {
            // The title sits 20 px below the panel's top edge. The first row is 17 px below the
            // title and later rows 22 px apart. Labels start 20 px from the left edge and values
            // at 70 px right of the centre.
            Vector2 pp = new Vector2(Position.X, Position.Y - FormBg.Center.Y + 20);
            Title.Position = pp;
            int distance = 22;
            Time.Position = new Vector2(Position.X - FormBg.Center.X + 20,pp.Y+distance - 5);
            TimeValue.Position = new Vector2(Position.X + 70, Time.Position.Y);
            Crystal.Position = new Vector2(Time.Position.X, Time.Position.Y + distance);
            CrystalValue.Position = new Vector2(TimeValue.Position.X, TimeValue.Position.Y + distance);
            Toxin.Position = new Vector2(Crystal.Position.X, Crystal.Position.Y + distance);
            ToxinValue.Position = new Vector2(CrystalValue.Position.X, CrystalValue.Position.Y + distance);
            Monster.Position = new Vector2(Toxin.Position.X, Toxin.Position.Y + distance);
            MonsterValue.Position = new Vector2(ToxinValue.Position.X, ToxinValue.Position.Y + distance);
            Death.Position = new Vector2(Monster.Position.X, Monster.Position.Y + distance);
            DeathValue.Position = new Vector2(MonsterValue.Position.X, MonsterValue.Position.Y + distance);
        }



        private Rectangle GetScreenRectangle()
        {
            return new Rectangle(0, 0, ResolutionMenager.VirtualWidth, ResolutionMenager.VirtualHeight);
        }
        private void SetStartupPosition()
        {
            // Horizontally centred on the virtual screen and vertically hidden above it, matching
            // the clamp used when sliding up.
            StartupPosition = new Vector2(BgRectangle.Center.X, -FormBg.Center.Y-2);
            Position = StartupPosition;
        }



        public GameLevelStatistic()
        {
            FormBg = GameServices.StaticMemory.Load<GameTexture>("Interface.tekst");
            SceneLayer = 10;
            BgRectangle = GetScreenRectangle();
            SetStartupPosition();
            Color title = Color.Gold;
            // All strings start at Vector2.Zero and get their real positions from UpdateForm;
            // labels are white, values gold and the title orange, each scaled by AlphaText.
            Title = new GameString("Statistic", Vector2.Zero, SceneLayer, Color.Orange * AlphaText, true, 0, 0, 1, true,false,false);
            Time = new GameString("Level time:", Vector2.Zero, SceneLayer, Color.White*AlphaText, false, 0, 0, 1, true, false, false);
            TimeValue = new GameString("543h 16min", Vector2.Zero,SceneLayer, title * AlphaText, false, 0, 0, 1, true, false, false);
            Crystal = new GameString("Collected stones:", Vector2.Zero, SceneLayer, Color.White * AlphaText, false, 0, 0, 1, true, false, false);
            CrystalValue = new GameString("12349", Vector2.Zero, SceneLayer, title * AlphaText, false, 0, 0, 1, true, false, false);
            Toxin = new GameString("Collected toxins:", Vector2.Zero, SceneLayer, Color.White * AlphaText, false, 0, 0, 1, true, false, false);
            ToxinValue = new GameString("567", Vector2.Zero, SceneLayer, title * AlphaText, false, 0, 0, 1, true, false, false);
            Monster = new GameString("Killed monsters:", Vector2.Zero, SceneLayer, Color.White * AlphaText, false, 0, 0, 1, true, false, false);
            MonsterValue = new GameString("896644", Vector2.Zero, SceneLayer, title * AlphaText, false, 0, 0, 1, true, false, false);
            Death = new GameString("Deaths:", Vector2.Zero, SceneLayer, Color.White * AlphaText, false, 0, 0, 1, true, false, false);
            DeathValue = new GameString("2113", Vector2.Zero, SceneLayer, title * AlphaText, false, 0, 0, 1, true, false, false);
        }
    }
}
