/*
 * A clickable level marker on a level-selection map that reflects the current profile's progress.
 * Each Update reads two profile achievements: the one under MyAchievement (medal, earned, no-death
 * skull, full toxin) and the one under RequiredAchievement (unlocked). It also tracks whether the
 * cursor is over the button, shows a points and best-time message on hover, and hands itself to
 * the scene. Draw then picks a frame from the button sheet by hover, earned and full-toxin state,
 * adds a bobbing arrow for unbeaten levels or medal and skull icons for beaten ones, and dims
 * locked buttons. A left click in game mode on an unlocked button starts loading LevelName with
 * its splash texture.
 */
using System;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using System.ComponentModel;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
        /// <summary>
        /// Marked for .NET serialization, while the game's own save format goes through SaveData
        /// and RetriveData.
        /// </summary>
        [Serializable]
    public class LevelButton : AControlObiect,ICloneable, IObiect, IGameSerializable
    {
        #region Variables
        /// <summary>
        /// Cursor tracker whose VirtualX and VirtualY give the point used for hover and click
        /// tests; its left-click event calls MyEvents_MouseLeftClick. It is recreated by each
        /// constructor, InitializeEvents and RetriveData.
        /// </summary>
        MouseEvents MyEvents;
        /// <summary>
        /// Hover flag, cleared at the start of each Update and set again when the cursor is over
        /// the button. Draw and DrawArrow read it to pick the highlighted frames.
        /// </summary>
        protected bool IsMouseUP;
        /// <summary>
        /// When true the button draws, shows its message and accepts clicks even if the required
        /// achievement is not earned.
        /// </summary>
        private bool visible = false;
        string achievement = "";
        string requiredachie = "";
        string splashscreentexture = "";

        string levelname = "";
        string displayedname = "";

        GameTexture Arrow;
        GameTexture Star;

        public ObiectPointParticle MyToxinParticle;

        /// <summary>
        /// Flag overlay shown beside the button when the level's toxins were fully collected; its
        /// layer and position are synced in each Update.
        /// </summary>
        public Additive Flaga;

        /// <summary>
        /// Medal copied from the profile achievement; it stays None until the profile holds that
        /// achievement key.
        /// </summary>
        private EMedals MedalType = EMedals.None;
        public bool IsEarned = false;
        /// <summary>
        /// Vertical bob of the arrow in pixels, recomputed each Update and read by DrawArrow.
        /// </summary>
        float offset = 0;

        /// <summary>
        /// Unlock state, copied from the required achievement's IsEarned. When Visible is false it
        /// decides whether the button draws normally, shows a message and accepts clicks.
        /// </summary>
        public bool IsRequiredEarned = false;
        #region Achievements
        /// <summary>
        /// Last achievement found under MyAchievement. It stays null until the profile has that
        /// key, and the hover message body is built only once it is set.
        /// </summary>
        private Achievement MyAchie;
        private Achievement RequiredAchie;
        private bool FullToxin = false;
        private bool SkullEarned = false;

        GameTexture SkullTexture;
        GameTexture CrownTexture;
        /// <summary>
        /// Sparkle particle, updated and drawn only for the Crown medal. The constructors take it
        /// from the GemGwiazdki preset, and CreateParticle can replace it.
        /// </summary>
        ObiectPointParticle MyParticle;
        #endregion

        #endregion
        #region PublicProperties
        /// <summary>
        /// The new modifier hides the base member. Reads through a LevelButton reference return the
        /// class constants below; reads through the base type reach the base member.
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        public new string Group
        {
            get { return LevelButton.ThisObiectGroup; }
        }

        [Category("Informacje o Obiekcie")]
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public new string ClassName
        {
            get { return LevelButton.ThisClassName; }
        }

        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public new int ID
        {
            get { return LevelButton.ThisID; }
        }

        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public new string Name { get; set; }
        #endregion
        #region Data
        public int Version = 1;

        /// <summary>
        /// Identity constants returned by the hiding Group, ClassName and ID properties.
        /// </summary>
        public const string ThisObiectGroup = "ControlObiects";

        public const string ThisClassName = "LevelButton";

        public const int ThisID = 16;

        [Category("Dane kontrolne")]
        [Description("TRUE - przycisk bedzie ciagle widoczny ( nie reaguje na wymagania )")]
        public bool Visible
        {
            get {return visible;}
            set { visible = value; }
        }

        [Category("Dane kontrolne")]
        [Description("Achievement  ktury decyduje o wygladzie przycisku")]
        public string MyAchievement
        {
            get { return achievement; }
            set { achievement = value; }
        }

        [Category("Dane kontrolne")]
        [Description("Wymagany achievement do widocznosci tego przycisku")]
        public string RequiredAchievement
        {
            get { return requiredachie; }
            set { requiredachie = value; }
        }

        [Category("Dane kontrolne")]
        [Description("Klucz textury ekranu loadowania levelu")]
        public string SplashScreenTexture
        {
            get { return splashscreentexture; }
            set { splashscreentexture = value; }
        }

        [Category("Dane kontrolne")]
        [Description("Nazwa lvelu jaki zostanie wczytany po kliknieciu na przycisk")]
        public string LevelName
        {
            get { return levelname; }
            set { levelname = value; }
        }

        [Category("Dane kontrolne")]
        [Description("Wyswietlana nazwa levelu")]
        public string DisplayedName
        {
            get { return displayedname; }
            set { displayedname = value; }
        }
        #endregion
        #region AbstractMethods
        /// <summary>
        /// Nothing to reset here, since progress is read again from the profile on every Update.
        /// </summary>
        public override void RestartElement()
        {
            //empty
        }

        public override void Update(MyGameTime time, bool parametr)
        {

            #region Obliczanie znacznika wskazujacego
            // The phase mixes game time with the X position, so buttons at different X bob out of
            // step. The amplitude is a quarter of the arrow height: with Arrow.Height 40 the
            // offset swings between -10 and +10, once every 2π / 3.25 ≈ 1.93 s.
            double sin = time.TotalGameTime.TotalSeconds * 3.25 + Position.X * 0.75;
            offset = (float)Math.Cos(sin) * 0.25f * Arrow.Height;
            #endregion

            #region Sprawdzanie osiagniec
            #region StartAchievement
            // When the profile lacks a key, the fields from the last match are kept rather than
            // reset. With no current profile, nothing changes.
            if (ProfileMenager.CurrentProfile != null)
            {
                if (ProfileMenager.CurrentProfile.Achievements.ContainsKey(achievement))
                {
                    MyAchie = ProfileMenager.CurrentProfile.Achievements[achievement];
                                        
                    MedalType = MyAchie.MyMedal;
                    // IsEarned switches Draw from arrow frames to earned frames with medal icons.
                    IsEarned = MyAchie.IsEarned;
                    SkullEarned = MyAchie.NoDead;
                    FullToxin = MyAchie.ToxinComplete;
                }

                if (ProfileMenager.CurrentProfile.Achievements.ContainsKey(requiredachie))
                {
                    RequiredAchie = ProfileMenager.CurrentProfile.Achievements[requiredachie];
                    IsRequiredEarned = RequiredAchie.IsEarned;
                }
            }
            #endregion
            #endregion

            // Reset before the hover test below, so hover from the previous frame does not carry
            // over.
            IsMouseUP = false;

            #region AditionalInformations

            #region MouseEvents
            // Mouse events, including the click handler, run only when
            // GameControl.PriorytetButtonLayer does not exceed this button's SceneLayer. The same
            // condition gates hover below.
            if (GameControl.PriorytetButtonLayer <= this.SceneLayer) MyEvents.Update(time);
            #endregion


            // A 2 by 2 box at the cursor's virtual position.
            Rectangle RR = GetRectangle();

            string opis = "";

            if (MyAchie != null)
            {
                // The message body is built only when there are points or a recorded time. For
                // example, 1200 points gives the lines "Points: 1200" and "Best Time: " followed
                // by the time text.
                if (MyAchie.Points != 0 || MyAchie.AchieTime != "")
                {
                    opis += "Points: ";
                    opis += MyAchie.Points.ToString() + "\n" + "Best Time: ";
                    opis += MyAchie.AchieTime;
                }
            }

            

            // Hover is tracked even for locked buttons, so Draw can still highlight them. The
            // message is added only when the button is Visible or unlocked.
            if (GameControl.PriorytetButtonLayer <= this.SceneLayer && RR.Intersects(this.RectArea))
            {
                this.IsMouseUP = true;
                if (this.Visible)
                    {
                        GameMessage.AddMessage(displayedname, opis, false, 0);
                    }
                else
                    {
                        if (IsRequiredEarned) GameMessage.AddMessage(displayedname, opis, false, 0);
                    }
                
            }
            

            #endregion

            // The button hands itself to the scene on every update.
            Scene.AddObject(this);
            #region Medal Particle
            if (MedalType == EMedals.Crown)
            {
                MyParticle.Update(time, true);
            }
            #endregion

            #region ToxinParticle
            // The flag sits at an offset of (36, -21) from the button's position, on the same
            // layer.
            if (FullToxin)
            {
                Flaga.SceneLayer = this.SceneLayer;
                Flaga.Position = this.position + new Vector2(36, -21);
                Flaga.Update(time, true);
            }
            #endregion
        }

        /// <summary>
        /// Button sheet columns, each FrameWidth wide: 0 idle, 1 hovered, 2 earned, 3 earned and
        /// hovered, 4 earned with full toxins, 5 the same hovered, so hover adds one to the column.
        /// Visible buttons, and every button in edit mode, use this choice directly; unlocked
        /// buttons use it too. A locked button draws column 0 tinted DarkGray at 30% opacity, with
        /// no arrow or medal.
        /// </summary>
        public override void Draw(MyGameTime time)
        {
            if ((Visible || Scene.SceneMode == EGameMode.EditMode))
            {

                if (IsMouseUP == false)
                {
                    if (IsEarned == false)
                    {
                        // Position is in world space; subtracting Camera.World gives the screen
                        // position, and MyTexture.Center as origin centers the frame on Position.
                        GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle(0, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0, MyTexture.Center, 1, SpriteEffects.None, 0);                        
                        DrawArrow();
                    }
                    else
                    {
                        if (FullToxin)
                        {
                            GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle(MyTexture.FrameWidth * 4, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0, MyTexture.Center, 1, SpriteEffects.None, 0);
                        }
                        else
                        {
                            GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle(MyTexture.FrameWidth * 2, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0, MyTexture.Center, 1, SpriteEffects.None, 0);
                        }
                        
                        DrawMedal(time);
                    }
                }
                else
                {
                    if (IsEarned == false)
                    {
                        
                        GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle(MyTexture.FrameWidth,0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0, MyTexture.Center, 1, SpriteEffects.None, 0);
                        DrawArrow();
                    }
                    else
                    {
                        if (FullToxin)
                        {
                            GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle(MyTexture.FrameWidth * 5, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0, MyTexture.Center, 1, SpriteEffects.None, 0);
                        }
                        else
                        {
                            GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle(MyTexture.FrameWidth*3,0 , MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0, MyTexture.Center, 1, SpriteEffects.None, 0);
                        }
                        DrawMedal(time);
                    }
                }
            }
            else
            {
                if (IsRequiredEarned == true)
                {
                    if (IsMouseUP == false)
                    {
                        if (IsEarned == false)
                        {
                        GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle(0, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0, MyTexture.Center, 1, SpriteEffects.None, 0);
                        DrawArrow();
                        }
                    else
                        {
                            if (FullToxin)
                            {
                                GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle(MyTexture.FrameWidth * 4, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0, MyTexture.Center, 1, SpriteEffects.None, 0);
                            }
                            else
                            {
                                GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle(MyTexture.FrameWidth*2,0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0, MyTexture.Center, 1, SpriteEffects.None, 0);
                            }

                            DrawMedal(time);
                        }
                    }
                    else
                    {
                        if (IsEarned == false)
                        {
                            GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle(MyTexture.FrameWidth, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0, MyTexture.Center, 1, SpriteEffects.None, 0);
                            DrawArrow();
                        }
                        else
                        {
                            if (FullToxin)
                            {
                                GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle(MyTexture.FrameWidth * 5, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0, MyTexture.Center, 1, SpriteEffects.None, 0);
                            }
                            else
                            {
                                GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle(MyTexture.FrameWidth * 3, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0, MyTexture.Center, 1, SpriteEffects.None, 0);
                            }
                            DrawMedal(time);
                        }
                    
                    }
                }
                else
                {
                    GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle(0, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), Color.DarkGray*0.3f, 0, MyTexture.Center, 1, SpriteEffects.None, 0);
                }
            }


        }
        #endregion
        #region MouseEvents
        /// <summary>
        /// A frame-sized box centered on Position, matching the drawn sprite. Position (400, 300),
        /// Center (32, 32) and 64-pixel frames give a box from (368, 268) to (432, 332).
        /// </summary>
        public override Rectangle RectArea
        {
            get
            {
                return new Rectangle((int)(Position.X - MyTexture.Center.X), (int)(Position.Y - MyTexture.Center.Y), MyTexture.FrameWidth, MyTexture.FrameHeight);
            }
        }
        #endregion
        #region DrawMedal
        /// <summary>
        /// Offsets from Position: a crown goes at (-2, -25) and hides the skull; without a skull
        /// the star sits at (0, -20); a skull with no medal sits at (0, -25). A skull with a medal
        /// puts the star at (-10, -20) and the skull at (10, -25), side by side.
        /// </summary>
        public void DrawMedal(MyGameTime time)
        {
            Vector2 pozycja = this.Position;
            Vector2 poz2 = this.Position;

            if (MedalType == EMedals.Crown)
            {
                pozycja.Y -= 25;
                pozycja.X -= 2;
            }
            else
            {
                if (SkullEarned == false)
                {
                    pozycja.Y -= 20;
                }
                else
                {
                    if (MedalType == EMedals.None)
                    {
                        poz2.Y -= 25;
                    }
                    else
                    {
                        pozycja.Y -= 20;
                        pozycja.X -= 10;
                        poz2.Y -= 25;
                        poz2.X += 10;
                    }
                }
            }

            #region Rysowanie czaszki

            if (SkullEarned && this.MedalType != EMedals.Crown)
            {
                GameServices.Sprite.Draw(SkullTexture.Texture,
                    poz2 - Camera.World, null, this.ObiectColor, 0,
                    SkullTexture.Center, 1, SpriteEffects.None, 0);
            }

            #endregion

            // Star sheet frames go left to right as bronze, silver, gold and diamond. The crown
            // uses its own texture plus the sparkle particle. None draws nothing.
            switch (MedalType)
            {
                case EMedals.Bronze: GameServices.Sprite.Draw(Star.Texture, pozycja - Camera.World, new Rectangle(0, 0, Star.FrameWidth, Star.FrameHeight), ObiectColor, 0, Star.Center, 1, SpriteEffects.None, 0);
                    break;
                case EMedals.Silver: GameServices.Sprite.Draw(Star.Texture, pozycja - Camera.World, new Rectangle(Star.FrameWidth, 0, Star.FrameWidth, Star.FrameHeight), ObiectColor, 0, Star.Center, 1, SpriteEffects.None, 0);
                    break;
                case EMedals.Gold: GameServices.Sprite.Draw(Star.Texture, pozycja - Camera.World, new Rectangle(Star.FrameWidth * 2, 0, Star.FrameWidth, Star.FrameHeight), ObiectColor, 0, Star.Center, 1, SpriteEffects.None, 0);
                    break;
                case EMedals.Diamond: GameServices.Sprite.Draw(Star.Texture, pozycja - Camera.World, new Rectangle(Star.FrameWidth * 3, 0, Star.FrameWidth, Star.FrameHeight), ObiectColor, 0, Star.Center, 1, SpriteEffects.None, 0);
                    break;
                case EMedals.Crown: GameServices.Sprite.Draw(CrownTexture.Texture, pozycja - Camera.World, null, ObiectColor, 0, CrownTexture.Center, 1, SpriteEffects.None, 0);
                    MyParticle.Draw(time);
                    break;            
            }

        }
        #endregion
        #region DrawArrow
        /// <summary>
        /// Called only for unearned levels. Raises the arrow by offset + 20 + Arrow.Center.Y: with
        /// offset -10 and Center.Y 20, it is drawn 30 pixels above Position. Arrow frame 1 is used
        /// while hovered.
        /// </summary>
        public void DrawArrow()
        {
            Vector2 pos = this.Position;
            pos.X -= 2;
            pos.Y -= offset + 20+ Arrow.Center.Y;
            if (this.IsMouseUP == false)
            {
                GameServices.Sprite.Draw(Arrow.Texture, pos - Camera.World, new Rectangle(0, 0, Arrow.FrameWidth, Arrow.FrameHeight), ObiectColor, 0, Arrow.Center, 1, SpriteEffects.None, 0);
            }
            else
            {
                GameServices.Sprite.Draw(Arrow.Texture, pos - Camera.World, new Rectangle(Arrow.FrameWidth, 0, Arrow.FrameWidth, Arrow.FrameHeight), ObiectColor, 0, Arrow.Center, 1, SpriteEffects.None, 0);
            }
        }
        #endregion

        Rectangle GetRectangle()
        {
            return new Rectangle(MyEvents.VirtualX, MyEvents.VirtualY, 2, 2);
        }

        #region notImplemented
        public override void ChangeParametrs()
        {
            //empty
        }

        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
            //empty
        }

        /// <summary>
        /// Always false, so the button never takes part in collisions and the collision and
        /// parameter hooks stay empty.
        /// </summary>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            return false;
        }
        #endregion

        #region Achievements
        /// <summary>
        /// Replaces the preset sparkle with a star particle built from these settings and attached
        /// to this button, loaded through the memory manager passed in.
        /// </summary>
        public void CreateParticle(MemoryMenager _Memory)
        {
            MyParticle = new ObiectPointParticle(
                                        "Particles.star",
                                        5,
                                        "0.3",
                                        "0,4.0,7",
                                        "0.0",
                                        "0.0",
                                        "0,6.0,7",
                                        "70.100",//Przezroczystosc
                                        "87.92",//Scale
                                        "-12.12",//Obracanie
                                        "-10.10",//Predkosc
                                        Color.FromNonPremultiplied(252, 213, 158, 255),
                                        "Ogien z zapalki",
                                        EBlendState.Additive,
                                        new Vector2(0,0),
                                        this,                                        
                                        _Memory
                                        );
        }
        #endregion
        #region Events
        /// <summary>
        /// Replaces the MouseEvents with a new instance wired to this object's handler; Clone calls
        /// it so the copy has its own tracker.
        /// </summary>
        public void InitializeEvents()
        {
            this.MyEvents = new MouseEvents();
            MyEvents.MouseLeftClick += new DMouseLeftClick(MyEvents_MouseLeftClick);
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Loads shared textures from StaticMemory and builds both particles and the flag. The
        /// particle layers copy SceneLayer as it is at this point, so a layer set later does not
        /// reach them; Flaga's layer is synced in Update instead.
        /// </summary>
        public LevelButton()
        {
            #region Events
            MyEvents = new MouseEvents();
            MyEvents.MouseLeftClick += new DMouseLeftClick(MyEvents_MouseLeftClick);
            #endregion


            #region GameServices
            this.MyTexture = GameServices.StaticMemory.Load<GameTexture>("Mountain.mountainbuttons");

            this.Arrow = GameServices.StaticMemory.Load<GameTexture>("Mountain.arrow");

            this.Star = GameServices.StaticMemory.Load<GameTexture>("Mountain.star_small");

            this.SkullTexture = GameServices.StaticMemory.Load<GameTexture>("Mountain.skull_small");
            this.CrownTexture = GameServices.StaticMemory.Load<GameTexture>("Mountain.crown_small");
            #endregion

            #region Particles
            // The sparkle sits 10 pixels above the button's anchor, and the toxin particle 10
            // pixels below it.
            MyParticle = ObiectPointParticle.GetParticle(EObiectParticle.GemGwiazdki, this, GameServices.StaticMemory);
            MyParticle.Offest = new Vector2(0, -10);
            MyParticle.SceneLayer = SceneLayer;

            MyToxinParticle = ObiectPointParticle.GetParticle(EObiectParticle.LevelButtonToxin, this, GameServices.StaticMemory);
            MyToxinParticle.Offest = new Vector2(0, 10);
            MyToxinParticle.SceneLayer = SceneLayer;
            #endregion

            #region Additive
            Flaga = new Additive("Interface.flag", GameServices.StaticMemory, "flaga", SpriteEffects.None, 1f);
                       
            #endregion
            
            visible = false;
            IsAlive = true;
        }

        /// <summary>
        /// Same setup as the parameterless constructor, plus the starting position.
        /// </summary>
        public LevelButton(Vector2 _Position)
        {
            #region Events
            MyEvents = new MouseEvents();
            MyEvents.MouseLeftClick += new DMouseLeftClick(MyEvents_MouseLeftClick);
            #endregion


            #region GameServices
            this.MyTexture = GameServices.StaticMemory.Load<GameTexture>("Mountain.mountainbuttons");

            this.Arrow = GameServices.StaticMemory.Load<GameTexture>("Mountain.arrow");

            this.Star = GameServices.StaticMemory.Load<GameTexture>("Mountain.star_small");

            this.SkullTexture = GameServices.StaticMemory.Load<GameTexture>("Mountain.skull_small");
            this.CrownTexture = GameServices.StaticMemory.Load<GameTexture>("Mountain.crown_small");
            #endregion

            #region Particles
            MyParticle = ObiectPointParticle.GetParticle(EObiectParticle.GemGwiazdki, this, GameServices.StaticMemory);
            MyParticle.Offest = new Vector2(0, -10);
            MyParticle.SceneLayer = SceneLayer;

            MyToxinParticle = ObiectPointParticle.GetParticle(EObiectParticle.LevelButtonToxin, this, GameServices.StaticMemory);
            MyToxinParticle.Offest = new Vector2(0, 10);
            MyToxinParticle.SceneLayer = SceneLayer;
            #endregion

            Position = _Position;
            IsAlive = true;

            #region Additive
            Flaga = new Additive("Interface.flag", GameServices.StaticMemory, "flaga", SpriteEffects.None, 1f);

            #endregion

            visible = false;            
        }

        /// <summary>
        /// Copies editor-set fields and shared textures; the constructor loads the skull and crown
        /// textures itself. Medal, earned and unlock state are not copied; they come back on the
        /// copy's first Update.
        /// </summary>
        public object Clone()
        {
            var mb = new LevelButton();

            mb.MyTexture = this.MyTexture;
            mb.Position = this.Position;
            mb.Name = this.Name;
            mb.ObiectColor = this.ObiectColor;
            mb.SceneLayer = this.SceneLayer;

            mb.achievement = this.achievement;
            mb.Arrow = this.Arrow;
            mb.levelname=this.levelname;
            mb.ObiectColor = this.obiectcolor;
            mb.requiredachie = this.requiredachie;

            mb.Star = this.Star;
            mb.visible = this.visible;

            mb.IsAlive = true;
            mb.displayedname = this.displayedname;
            mb.SplashScreenTexture = this.SplashScreenTexture;

            mb.InitializeEvents();
            return mb;
        }
        #endregion

        #region IGameSerializable Members
        
        /// <summary>
        /// Object type number, written first by SaveData.
        /// </summary>
        public short obid = 35;

        public short ObID
        {
            get
            {
                return obid;
            }
            set
            {
                obid = value;
            }
        }

        /// <summary>
        /// Format version, written after ObID. Data needs version 2 or higher for RetriveData to
        /// read the splash texture key.
        /// </summary>
        byte ver = 2;

        public byte Ver
        {
            get
            {
                return ver;
            }
            set
            {
                ver = value;
            }
        }

        /// <summary>
        /// Write order must stay in step with RetriveData: ObID, Ver, the four strings, color,
        /// position, layer, Visible, then the splash key.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(this.ObID);
            w.Write(this.Ver);

            w.Write(achievement);
            w.Write(requiredachie);
            w.Write(levelname);
            w.Write(displayedname);
            w.Write(ObiectColor);
            w.Write(this.Position);
            w.Write(this.SceneLayer);
            w.Write(this.Visible);
            w.Write(this.SplashScreenTexture);
        }

        /// <summary>
        /// Rebuilds the runtime pieces (mouse events, textures, sparkle particle) before reading.
        /// The first byte read is taken as the stored version, and the fields then follow in
        /// SaveData's order.
        /// </summary>
        public void RetriveData(SerializerReader r)
        {
            byte temp = r.ReadByte();

            #region Events
            MyEvents = new MouseEvents();
            MyEvents.MouseLeftClick += new DMouseLeftClick(MyEvents_MouseLeftClick);
            #endregion


            #region GameServices
            this.MyTexture = GameServices.StaticMemory.Load<GameTexture>("Mountain.mountainbuttons");

            this.Arrow = GameServices.StaticMemory.Load<GameTexture>("Mountain.arrow");

            this.Star = GameServices.StaticMemory.Load<GameTexture>("Mountain.star_small");

            this.SkullTexture = GameServices.StaticMemory.Load<GameTexture>("Mountain.skull_small");
            this.CrownTexture = GameServices.StaticMemory.Load<GameTexture>("Mountain.crown_small");
            #endregion

            #region Particles
            MyParticle = ObiectPointParticle.GetParticle(EObiectParticle.GemGwiazdki, this, GameServices.StaticMemory);
            MyParticle.Offest = new Vector2(0, -10);
            // This uses SceneLayer before the stored layer is read below.
            MyParticle.SceneLayer = SceneLayer;
            #endregion

            this.IsAlive = true;

            achievement = r.ReadString();
            requiredachie = r.ReadString();
            levelname = r.ReadString();
            displayedname = r.ReadString();
            this.ObiectColor = r.ReadColor();
            this.Position = r.ReadVector2();
            this.SceneLayer = r.ReadInt();
            this.Visible = r.ReadBool();
            // Data with a version below 2 has no splash key, so SplashScreenTexture keeps its
            // initial value.
            if (temp >= 2)
            {
                this.SplashScreenTexture = r.ReadString();
            }
            
           
        }

        #endregion

        /// <summary>
        /// A click starts level loading only in game mode, with the cursor on the button, the
        /// button Visible or unlocked, and no load screen already active. The last check stops
        /// repeated clicks from requesting a second load.
        /// </summary>
        void MyEvents_MouseLeftClick(MouseEvents e)
        {
            if (Scene.SceneMode == EGameMode.GameMode)
            {
                if (GetRectangle().Intersects(this.RectArea))
                {
                    if (this.Visible || this.IsRequiredEarned)
                    {
                        if (!GameServices.ReloadScreen.IsActive)
                        {
                            GameServices.ReloadScreen.SetmenuMode(EMenuMode.LevelLoader, LevelName, SplashScreenTexture);
                        }
                    }
                }
            }
        }
    }
}
