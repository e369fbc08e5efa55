/*
 * A level-select button whose look, hover text and click action depend on achievement records in
 * the current profile. Each Update looks up two achievements by key: the button's own record sets
 * the earned and full-toxin flags, and the required record, checked by DetectMedal, decides
 * whether the button is unlocked. Update then polls the mouse and re-adds the button to the Scene.
 * Draw uses those flags to pick a frame from a horizontal strip, and a left click on an unlocked
 * button starts the level loader. Clone, SaveData and RetriveData copy or persist only the fields
 * set in the editor.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.ComponentModel;


namespace Cleaner
{
    [Serializable]
    public class BonusButton : AControlObiect ,ICloneable, IObiect , IGameSerializable
    {
        public int Version = 1;
        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "BonusButton";
        public const int ThisID = 16;
        /// <summary>
        /// Source of mouse clicks and virtual cursor coordinates. It is rebuilt, with the click
        /// handler subscribed, in both constructors, in InitializeEvents and in RetriveData,
        /// because it is never serialized.
        /// </summary>
        private MouseEvents MyEvents;
        /// <summary>
        /// Reset to false at the start of each Update and set to true only while the cursor
        /// overlaps the button, so Draw sees this frame's hover state.
        /// </summary>
        protected bool IsMouseUP;
        private string achievement = "";
        private string requiredachie = "";
        private string levelname = "";
        private string splashscreentexture = "";
        private bool visible;
        private string displayedname = "";
        /// <summary>
        /// Minimum medal the required achievement must carry. DetectMedal compares against it, and
        /// it defaults to Silver.
        /// </summary>
        private EMedals requiredmedal = EMedals.Silver;
        private EMedals MedalType;
        /// <summary>
        /// IsEarned and FullToxin are copied from the button's own achievement and pick the frame
        /// in Draw. If the key is missing from the profile, they keep whatever value they last
        /// held.
        /// </summary>
        public bool IsEarned;
        /// <summary>
        /// Result of DetectMedal on the required achievement. When Visible is false, this alone
        /// decides whether the button is drawn normally, shows its message and reacts to clicks.
        /// </summary>
        public bool IsRequiredEarned;
        /// <summary>
        /// Cached profile records. They are only replaced when the key is found, so a later profile
        /// without the key leaves the old reference in place.
        /// </summary>
        private Achievement MyAchie;
        private Achievement RequiredAchie;
        public bool FullToxin;

        [Category("Informacje o Obiekcie")]
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group { get { return ThisObiectGroup; } }

        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        [Category("Informacje o Obiekcie")]
        public string ClassName { get { return ThisClassName; } }

        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID { get { return ThisID; } }

        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        [Category("Informacje o Obiekcie")]
        public string Name { get; set; }

        //------------------------------------------------------------------------
        [Category("Dane kontrolne")]
        [Description("TRUE - przycisk bedzie ciagle widoczny ( nie reaguje na wymagania )")]
        public bool Visible { get { return visible; } set { visible = value; } }

        /// <summary>
        /// Key looked up in CurrentProfile.Achievements. Its record drives the earned frames and
        /// the points and time text.
        /// </summary>
        [Category("Dane kontrolne")]
        [Description("Achievement  ktury decyduje o wygladzie przycisku")]
        public string MyAchievement { get { return achievement; } set { achievement = value; } }

        /// <summary>
        /// Key of the achievement that unlocks the button. Its record must be earned and meet
        /// RequiredMedal.
        /// </summary>
        [Description("Wymagany achievement do widocznosci tego przycisku")]
        [Category("Dane kontrolne")]
        public string RequiredAchievement { get { return requiredachie; } set { requiredachie = value; } }

        /// <summary>
        /// Passed to ReloadScreen.SetmenuMode together with SplashScreenTexture when an unlocked
        /// button is clicked.
        /// </summary>
        [Category("Dane kontrolne")]
        [Description("Nazwa lvelu jaki zostanie wczytany po kliknieciu na przycisk")]
        public string LevelName { get { return levelname; } set { levelname = value; } }

        [Category("Dane kontrolne")]
        [Description("Klucz textury ekranu loadowania levelu")]
        public string SplashScreenTexture { get { return splashscreentexture; } set { splashscreentexture = value; } }

        [Description("Wyswietlana nazwa levelu")]
        [Category("Dane kontrolne")]
        public string DisplayedName { get { return displayedname; } set { displayedname = value; } }

        [Category("Dane kontrolne")]
        [Description("Okresla jaki medal jest minimalnie wymagany do pokazania przycisku")]
        public EMedals RequiredMedal { get { return requiredmedal; } set { requiredmedal = value; } }


        public override void RestartElement()
        {
           
        }

        /// <summary>
        /// Work is done in a fixed order. Achievement state is refreshed first, hover is reset, the
        /// mouse is polled, the description is built, and then the message and hover are decided.
        /// Because the click handler runs inside MyEvents.Update, it sees IsRequiredEarned from
        /// this frame's refresh.
        /// </summary>
        public override void Update(MyGameTime time, bool parametr)
        {
            if (ProfileMenager.CurrentProfile != null)
            {
                // ContainsKey guards the indexer. Without it, a button whose key is absent from
                // the profile would throw on every frame.
                if (ProfileMenager.CurrentProfile.Achievements.ContainsKey(achievement))
                {
                    MyAchie = ProfileMenager.CurrentProfile.Achievements[achievement];
                    MedalType = MyAchie.MyMedal;
                    IsEarned = MyAchie.IsEarned;
                    FullToxin = MyAchie.ToxinComplete;
                }
                if (ProfileMenager.CurrentProfile.Achievements.ContainsKey(requiredachie))
                {
                    RequiredAchie = ProfileMenager.CurrentProfile.Achievements[requiredachie];
                    // Recalculated only when the required key exists. Otherwise the previous
                    // result stays.
                    IsRequiredEarned = DetectMedal(RequiredAchie);
                }
            }
            IsMouseUP = false;
            // Input is taken only when the button's SceneLayer is at or above
            // GameControl.PriorytetButtonLayer. Raising that value makes buttons on lower layers
            // ignore the mouse.
            if (GameControl.PriorytetButtonLayer <= SceneLayer)
            {
                MyEvents.Update(time);
            }
            // Two-by-two pixel box at the virtual cursor position, tested against RectArea.
            Rectangle MouseRECT = GetRectangle();
            string desc = "";
            // Text is only built for a record with nonzero points. For example, 1200 points gives
            // "Points: 1200\nBest Time: " followed by AchieTime. Otherwise the message body stays
            // empty.
            if (MyAchie != null && MyAchie.Points != 0)
            {
                desc += "Points: ";
                desc += MyAchie.Points.ToString() + "\nBest Time: ";
                desc += MyAchie.AchieTime;
            }
            // Same layer gate as the polling above, so hover is never flagged on a layer that is
            // not receiving input.
            if (GameControl.PriorytetButtonLayer <= SceneLayer && MouseRECT.Intersects(RectArea))
            {
                IsMouseUP = true;
                // Hover always sets IsMouseUP, but the name and description message is only posted
                // for a button that is always visible or unlocked.
                if (Visible)
                {
                   GameMessage.AddMessage(displayedname,desc,false,0);
                }
                else if (IsRequiredEarned)
                {
                    GameMessage.AddMessage(displayedname, desc, false, 0);
                }

            }

            Scene.AddObject(this);
        }

        /// <summary>
        /// The texture is one row of equal frames, and the source x is FrameWidth times the index.
        /// Index 0 is idle, 1 is hover, 2 and 3 are earned idle and hover, and 4 and 5 are
        /// full-toxin idle and hover. For example, with FrameWidth 64, an earned, full-toxin,
        /// hovered button uses x 320. In edit mode, every button takes the visible branch.
        /// </summary>
        public override void Draw(MyGameTime time)
        {
            //Sprawdazm czy przycisk nie jest widoczny zawsze
            if (visible || Scene.SceneMode == EGameMode.EditMode)
            {
                //Sprawdzam czy nie ma myszy na przycisku:
                if (!IsMouseUP)
                {
                    //Sprawdzam czy goracynek nie jest wlaczony
                    if (!IsEarned)
                    {
                        // Frame 0: the achievement is not earned and the cursor is away.
                        GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World,
                      new Rectangle(0, 0, MyTexture.FrameWidth, MyTexture.FrameHeight),
                      ObiectColor, 0f, MyTexture.Center, 1.0f, SpriteEffects.None, 0f);
                    }
                    else
                    {
                        if (FullToxin)
                        {
                            GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World,
                       new Rectangle(MyTexture.FrameWidth * 4, 0, MyTexture.FrameWidth, MyTexture.FrameHeight),
                       ObiectColor, 0f, MyTexture.Center, 1.0f, SpriteEffects.None, 0f);
                        }
                        else 
                        {
                            GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World,
                        new Rectangle(MyTexture.FrameWidth * 2, 0, MyTexture.FrameWidth, MyTexture.FrameHeight),
                        ObiectColor, 0f, MyTexture.Center, 1.0f, SpriteEffects.None, 0f);
                        }
                        
                    }

                }
                //Myszka jest na69ym
                else
                {
                    //Sprawdzam czy goracynek nie jest wlaczony
                    if (!IsEarned)
                    {
                        // Frame 1: hover without the achievement earned.
                        GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World,
                     new Rectangle(MyTexture.FrameWidth, 0, MyTexture.FrameWidth, MyTexture.FrameHeight),
                     ObiectColor, 0f, MyTexture.Center, 1.0f, SpriteEffects.None, 0f);
                    }
                    else
                    {
                        if (FullToxin)
                        {
                            GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World,
                    new Rectangle(MyTexture.FrameWidth * 5, 0, MyTexture.FrameWidth, MyTexture.FrameHeight),
                    ObiectColor, 0f, MyTexture.Center, 1.0f, SpriteEffects.None, 0f);
                        }
                        else 
                        {
                            GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World,
                        new Rectangle(MyTexture.FrameWidth * 3, 0, MyTexture.FrameWidth, MyTexture.FrameHeight),
                        ObiectColor, 0f, MyTexture.Center, 1.0f, SpriteEffects.None, 0f);
                        }
                        
                    }
                }

            }
           //w innym przypadku sprawdzam czy potrzebny archiwment jest zaliczony
            else
            {
                // An unlocked button uses exactly the same frame choice as an always-visible one.
                if (IsRequiredEarned)
                {
                    //Sprawdzam czy nie ma myszy na przycisku:
                    if (!IsMouseUP)
                    {
                        //Sprawdzam czy goracynek nie jest wlaczony
                        if (!IsEarned)
                        {
                            GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World,
                          new Rectangle(0, 0, MyTexture.FrameWidth, MyTexture.FrameHeight),
                          ObiectColor, 0f, MyTexture.Center, 1.0f, SpriteEffects.None, 0f);
                        }
                        else
                        {
                            if (FullToxin)
                            {
                                GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World,
                          new Rectangle(MyTexture.FrameWidth * 4, 0, MyTexture.FrameWidth, MyTexture.FrameHeight),
                          ObiectColor, 0f, MyTexture.Center, 1.0f, SpriteEffects.None, 0f);
                            }
                            else
                            {
                                GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World,
                            new Rectangle(MyTexture.FrameWidth * 2, 0, MyTexture.FrameWidth, MyTexture.FrameHeight),
                            ObiectColor, 0f, MyTexture.Center, 1.0f, SpriteEffects.None, 0f);
                            }

                        }

                    }
                    //Myszka jest na69ym
                    else
                    {
                        //Sprawdzam czy goracynek nie jest wlaczony
                        if (!IsEarned)
                        {
                            GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World,
                         new Rectangle(MyTexture.FrameWidth, 0, MyTexture.FrameWidth, MyTexture.FrameHeight),
                         ObiectColor, 0f, MyTexture.Center, 1.0f, SpriteEffects.None, 0f);
                        }
                        else
                        {
                            if (FullToxin)
                            {
                                GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World,
                        new Rectangle(MyTexture.FrameWidth * 5, 0, MyTexture.FrameWidth, MyTexture.FrameHeight),
                        ObiectColor, 0f, MyTexture.Center, 1.0f, SpriteEffects.None, 0f);
                            }
                            else 
                            {
                                GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World,
                            new Rectangle(MyTexture.FrameWidth * 3, 0, MyTexture.FrameWidth, MyTexture.FrameHeight),
                            ObiectColor, 0f, MyTexture.Center, 1.0f, SpriteEffects.None, 0f);
                            }
                            
                        }
                    }

                }
                else
                {
                    // Locked button: frame 0 drawn in DarkGray scaled by 0.3, so it is faded and
                    // translucent. Hover does not change it.
                    GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World,
                         new Rectangle(0, 0, MyTexture.FrameWidth, MyTexture.FrameHeight),
                         Color.DarkGray*0.3f, 0f, MyTexture.Center, 1.0f, SpriteEffects.None, 0f);

                }
            }
        }
        /// <summary>
        /// przetwarza slownikowe dane i okresla czy medal dolaczony do archaemebntu spelania kryterium
        /// </summary>
        /// <param name="_A">aehciej wybrny do sprawdzenia</param>
        /// <returns>prwadziwosc kryterium</returns>
        public bool DetectMedal(Achievement _A)
        {
            // An achievement that is not earned fails regardless of its medal.
            if (!_A.IsEarned)
            {
                return false;
            }
            //wybieranie wymagnaego medalu
            switch (RequiredMedal)
            {
                // Medals rank Bronze, Silver, Gold, Diamond, Crown. Each case accepts the required
                // medal and every higher one. For example, if Gold is required, a Silver record
                // returns false and a Diamond record returns true.
                case EMedals.Bronze:
                    if (_A.MyMedal == EMedals.Bronze ||
                        _A.MyMedal == EMedals.Silver ||
                        _A.MyMedal == EMedals.Gold ||
                        _A.MyMedal == EMedals.Diamond ||
                        _A.MyMedal == EMedals.Crown)
                    {
                        return true;
                    }
                    return false;
                case EMedals.Silver:
                    if (_A.MyMedal == EMedals.Silver ||
                         _A.MyMedal == EMedals.Gold ||
                         _A.MyMedal == EMedals.Diamond ||
                         _A.MyMedal == EMedals.Crown)
                    {
                        return true;
                    }
                    return false;
                case EMedals.Gold:
                    if (_A.MyMedal == EMedals.Gold ||
                          _A.MyMedal == EMedals.Diamond ||
                          _A.MyMedal == EMedals.Crown)
                    {
                        return true;
                    }
                    return false;
                case EMedals.Diamond:
                    if (_A.MyMedal == EMedals.Diamond ||
                          _A.MyMedal == EMedals.Crown)
                    {
                        return true;
                    }
                    return false;
                case EMedals.Crown:
                    if (_A.MyMedal == EMedals.Crown)
                    {
                        return true;
                    }
                    return false;
                // Any RequiredMedal value outside the five cases falls through to true, so being
                // earned is enough.
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// World-space bounds of one frame, centred on Position. For example, Position (400, 300),
        /// Center (32, 32) and a 64×64 frame give the rectangle (368, 268, 64, 64).
        /// </summary>
        public override Rectangle RectArea
        {
            get
            {
                return new Rectangle((int)(Position.X - MyTexture.Center.X), (int)(Position.Y - MyTexture.Center.Y), MyTexture.FrameWidth, MyTexture.FrameHeight);
            }
        }

        private Rectangle GetRectangle()
        {
            // Uses the virtual coordinates from MouseEvents, not raw window pixels.
            return new Rectangle(MyEvents.VirtualX,
                                 MyEvents.VirtualY, 2, 2);
        }

        public override void ChangeParametrs()
        {
          
        }
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
            
        }
        /// <summary>
        /// Always reports no collision, so the button takes no part in collision handling.
        /// </summary>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            return false;
        }


        /// <summary>
        /// Replaces MyEvents with a fresh instance and subscribes the click handler. Clone calls it
        /// on a copy whose constructor already did the same, so that earlier instance is dropped.
        /// </summary>
        public void InitializeEvents()
        {
            MyEvents = new MouseEvents();
            MyEvents.MouseLeftClick += new DMouseLeftClick(MyEvents_MouseLeftClick);
        }

        /// <summary>
        /// Loads the shared texture "Mountain.bonusbutton" from StaticMemory. The button starts not
        /// always-visible, so it stays locked until its required achievement qualifies.
        /// </summary>
        public BonusButton()
        {
         
            MyEvents = new MouseEvents();
            MyEvents.MouseLeftClick += new DMouseLeftClick(MyEvents_MouseLeftClick);
            MyTexture = GameServices.StaticMemory.Load<GameTexture>("Mountain.bonusbutton");
            visible = false;
            IsAlive = true;
        }

        public BonusButton(Vector2 _Position)
        {
          
            MyEvents = new MouseEvents();
            MyEvents.MouseLeftClick += new DMouseLeftClick(MyEvents_MouseLeftClick);
            MyTexture = GameServices.StaticMemory.Load<GameTexture>("Mountain.bonusbutton");
            visible = false;
            Position = _Position;
            IsAlive = true;
        }

        #region ICLONEABLE,IGAMESERIALIZABLE
        /// <summary>
        /// Type tag and format version written first by SaveData. Version 2 adds
        /// SplashScreenTexture to the end of the record.
        /// </summary>
        public short obid = 53;
        private byte ver = 2;
         
        /// <summary>
        /// Copies only the editor-set fields. IsEarned, FullToxin, IsRequiredEarned and the cached
        /// records are not copied, so the clone draws as locked until its first Update fills them
        /// from the profile.
        /// </summary>
        public object Clone()
        {
            BonusButton _ReturnObiekt = new BonusButton();
            _ReturnObiekt.MyTexture = MyTexture;
            _ReturnObiekt.Position = Position;
            _ReturnObiekt.Name = Name;
            _ReturnObiekt.ObiectColor = ObiectColor;
            _ReturnObiekt.SceneLayer = SceneLayer;
            _ReturnObiekt.achievement = achievement;
            _ReturnObiekt.levelname = levelname;
            _ReturnObiekt.ObiectColor = obiectcolor;
            _ReturnObiekt.requiredachie = requiredachie;
            _ReturnObiekt.visible = visible;
            _ReturnObiekt.IsAlive = true;
            _ReturnObiekt.displayedname = displayedname;
            _ReturnObiekt.InitializeEvents();
            _ReturnObiekt.RequiredMedal = RequiredMedal;
            _ReturnObiekt.SplashScreenTexture = SplashScreenTexture;
            return _ReturnObiekt;
        }
        public short ObID { get { return obid; } set { obid = value; } }
        public byte Ver { get { return ver; } set { ver = value; } }
        
        /// <summary>
        /// Field order here must match RetriveData exactly. Adding a field means appending it,
        /// raising ver and guarding the read by version.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            w.Write(achievement);
            w.Write(requiredachie);
            w.Write(levelname);
            w.Write(displayedname);
            w.Write(ObiectColor);
            w.Write(Position);
            w.Write(SceneLayer);
            w.Write(Visible);
            // The medal is stored as its integer value and cast back to EMedals on read.
            w.Write((int)RequiredMedal);
            w.Write(SplashScreenTexture);
        }

        /// <summary>
        /// Reading starts at the version byte. For the format to line up, the short written first
        /// by SaveData must already have been read before this method is called. Events and texture
        /// are rebuilt here because they are not part of the record.
        /// </summary>
        public void RetriveData(SerializerReader r)
        {
            byte ver = r.ReadByte();
            MyEvents = new MouseEvents();
            MyEvents.MouseLeftClick += new DMouseLeftClick(MyEvents_MouseLeftClick);
            MyTexture = GameServices.StaticMemory.Load<GameTexture>("Mountain.bonusbutton");

            IsAlive = true;
            achievement = r.ReadString();
            requiredachie = r.ReadString();
            levelname = r.ReadString();
            displayedname = r.ReadString();
            ObiectColor = r.ReadColor();
            Position = r.ReadVector2();
            SceneLayer = r.ReadInt();
            Visible = r.ReadBool();
            RequiredMedal = (EMedals)r.ReadInt();
            // Version 1 records end after the medal, so SplashScreenTexture keeps its initial
            // value for them.
            if (ver >= 2)
            {
                SplashScreenTexture = r.ReadString();
            }
           
        }
        #endregion

         /// <summary>
         /// Acts only in game mode and only when the cursor box overlaps the button. The same
         /// unlock rule as hover applies. Skipping the call while ReloadScreen is active stops
         /// repeated clicks from restarting the level load.
         /// </summary>
         void MyEvents_MouseLeftClick(MouseEvents e)
        {
            if (Scene.SceneMode == EGameMode.GameMode)
            {
                Rectangle MouseRECT = GetRectangle();
                if (MouseRECT.Intersects(RectArea))
                {
                    if (Visible || IsRequiredEarned)
                    {
                        if (!GameServices.ReloadScreen.IsActive)
                        {
                            GameServices.ReloadScreen.SetmenuMode(EMenuMode.LevelLoader, LevelName,SplashScreenTexture);
                        }
                    }
                }
            }
        }

    }
}
