/*
 * Shows a statistics panel that slides down from above the screen while it is requested and slides
 * back up otherwise. A caller must call ShowWindow before every Update to keep the panel visible,
 * because Update clears IsShowed at its end. ShowWindow also copies the chosen profile's totals
 * into the value strings. Each Update moves the background, calls UpdateForm to place the strings
 * relative to the new Position, and registers the panel with Scene.AddInterface. Draw paints only
 * the background texture, centred on Position.
 */
using Microsoft.Xna.Framework;

namespace Cleaner
{
   public class ProfileStatistic: IDrawAbleComponent
   {
      /// <summary>
      /// Background texture. Its Center is the draw origin, so Position is the panel's centre and
      /// Position.Y minus Center.Y is its top edge.
      /// </summary>
      private GameTexture FormBg;
      private Rectangle BgRectangle;
      protected byte minilayer;
      /// <summary>
      /// Pixels per Update that the panel moves down while shown. VelocityUp is the faster upward
      /// speed used while it is hidden.
      /// </summary>
      private float Velocity = 10;
      private float VelocityUp = 25;
      /// <summary>
      /// Set by ShowWindow and cleared at the end of every Update, so one call keeps the panel
      /// shown for only one frame.
      /// </summary>
      private bool IsShowed;

      private float Alpha = 0.8f;
      private float AlphaText = 0.7f;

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

      public int Number { get; set; }

      #region IDrawAbleComponent
      public Rectangle RectArea
      {
         // Converts the centre-based Position into a top-left corner, with the size of one texture
         // frame.
         get
         {
            return new Rectangle((int)(Position.X - (FormBg.Center.X)), 
               (int)(Position.Y - FormBg.Center.Y), FormBg.FrameWidth, FormBg.FrameHeight);
         }
      }
      public Vector2 Position { get; set; }
      public Vector2 StartupPosition { get; set; }
      public int SceneLayer { get; set; }
      public Color ObiectColor { get; set; }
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
      #endregion

      public ProfileStatistic()
      {
         FormBg = GameServices.StaticMemory.Load<GameTexture>("Interface.tekst");

         SceneLayer = 10;
         // Must run before SetStartupPosition, which reads BgRectangle.Center.X.
         this.BgRectangle = GetScreenRectangle();

         SetStartupPosition();

         // Values are gold and labels white, all scaled by AlphaText. ShowWindow overwrites the
         // value strings' initial text.
         Color TekstValue = Color.Gold;
         Title = new GameString("Statistics", Vector2.Zero, SceneLayer, Color.Orange * AlphaText, true);

         Time = new GameString("Total time played:", Vector2.Zero, SceneLayer, Color.White * AlphaText);
         TimeValue = new GameString("543h 16min", Vector2.Zero, SceneLayer, TekstValue * AlphaText);

         Crystal = new GameString("Collected stones:", Vector2.Zero, SceneLayer, Color.White * AlphaText);
         CrystalValue= new GameString("12349", Vector2.Zero, SceneLayer, TekstValue * AlphaText);

         Toxin = new GameString("Collected toxins:", Vector2.Zero, SceneLayer, Color.White * AlphaText);
         ToxinValue = new GameString("567", Vector2.Zero, SceneLayer, TekstValue * AlphaText);

         Monster = new GameString("Killed monsters:", Vector2.Zero, SceneLayer, Color.White * AlphaText);
         MonsterValue= new GameString("896644", Vector2.Zero, SceneLayer, TekstValue * AlphaText);

         Death = new GameString("Number of deaths:", Vector2.Zero, SceneLayer, Color.White* AlphaText);
         DeathValue= new GameString("2113", Vector2.Zero, SceneLayer, TekstValue* AlphaText);
      }

      public void Update(MyGameTime time, bool parametr)
      {
         if(IsShowed)
         {
            Vector2 PositionCopy = Position;
            PositionCopy.Y += Velocity;
            // Clamping Y at Center.Y stops the panel with its top edge on the screen's top. With a
            // Center.Y of 100 and a start of -102, Y goes -92, -82 and so on until it clamps at
            // 100.
            if(PositionCopy.Y>=FormBg.Center.Y)
            {
               PositionCopy.Y = FormBg.Center.Y;
            }
            Position = PositionCopy;

            
         }
         else
         {
            Vector2 PositionCopy = Position;
            PositionCopy.Y -= VelocityUp;
            // Past -Center.Y the panel is fully above the screen, so it is parked at -Center.Y-2,
            // the same Y as StartupPosition. With a Center.Y of 100, Y goes 100, 75 and so on down
            // to -100, then is set to -102.
            if (PositionCopy.Y <= -FormBg.Center.Y)
            {
               PositionCopy.Y = -FormBg.Center.Y-2;
            }
           
            Position = PositionCopy;
         }

         // Layout runs after the move so the strings follow the background in the same frame.
         UpdateForm();
          
         // Runs every frame, whether the panel is shown or hidden.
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

         IsShowed = false;
      }

      public void Draw(MyGameTime time)
      {

         // The origin FormBg.Center matches the centre-based Position. The texture is drawn at 0.8
         // alpha.
         GameServices.Sprite.Draw(FormBg.Texture, Position, null, Color.White *Alpha,
             0.0f, FormBg.Center, 1.0f, 0, 0);
      }

      public void ChangeParametrs()
      {

      }

      public void ShowWindow(int  _ProfileNumber)
      {
         IsShowed = true;

         // The profile is looked up on every call, so the values refresh each frame for as long as
         // ShowWindow keeps being called.
         GameProfile x = ProfileMenager.Profiles[_ProfileNumber];

         TimeValue.SetMessage(x.GetTime()); 
         CrystalValue.SetMessage(x.TotalGemColected.ToString()); 
         ToxinValue.SetMessage(x.TotalToxinColected.ToString()); 
         MonsterValue.SetMessage(x.TotalMonsterKiled.ToString()); 
         DeathValue.SetMessage(x.TotalDeaths.ToString()); 
      }

      public void UpdateForm()
      {
         // The title sits 20 pixels below the panel's top edge, centred on Position.X.
         Vector2 TitlePosition = new Vector2(Position.X,Position.Y - this.FormBg.Center.Y+20);
         Title.Position = TitlePosition;

         // Rows are 22 pixels apart. Labels start 20 pixels in from the left edge and values start
         // at Position.X + 50, so the rows sit 17, 39, 61, 83 and 105 pixels below the title.
         int Distance = 22;
         Time.Position = new Vector2(Position.X - FormBg.Center.X + 20, TitlePosition.Y + 17);
         TimeValue.Position = new Vector2(Position.X +50, Time.Position.Y);

         Crystal.Position = new Vector2(Time.Position.X, Time.Position.Y + Distance);
         CrystalValue.Position = new Vector2(TimeValue.Position.X, TimeValue.Position.Y + Distance);

         Toxin.Position = new Vector2(Crystal.Position.X, Crystal.Position.Y + Distance);
         ToxinValue.Position = new Vector2(CrystalValue.Position.X, CrystalValue.Position.Y + Distance);

         Monster.Position = new Vector2(Toxin.Position.X, Toxin.Position.Y + Distance);
         MonsterValue.Position = new Vector2(ToxinValue.Position.X, ToxinValue.Position.Y + Distance);

         Death.Position = new Vector2(Monster.Position.X, Monster.Position.Y + Distance);
         DeathValue.Position = new Vector2(MonsterValue.Position.X, MonsterValue.Position.Y + Distance);
      }

      #region Utility
      /// <summary>
      /// Covers the whole virtual resolution. Only its centre X is used, to centre the panel
      /// horizontally.
      /// </summary>
      private Rectangle GetScreenRectangle()
      {
         return new Rectangle(
             0,
             0,
             ResolutionMenager.VirtualWidth,
             ResolutionMenager.VirtualHeight);
      }

      //Wywoałane w konstruktorze prortestowego klasy musi znać dane pozycje swojeego startowego miejsca a robi to poprzez znanie wistoc
      //Tesmxtury, ekranu oraz pozycji ekranu.
      private void SetStartupPosition()
      {
         // The panel starts 2 pixels above the fully hidden position, centred horizontally on the
         // virtual screen.
         StartupPosition = new Vector2(BgRectangle.Center.X, -FormBg.Center.Y-2);
         Position = StartupPosition;
      }
      #endregion
   }
}
