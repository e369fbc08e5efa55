/*
 * Defines a level object that kills the player on touch and slides along one axis between its
 * placed point and a point RangeX or RangeY tiles away. The far end is the tile count multiplied
 * by AbTile's width or height and by the direction sign. Motion is started either by a numbered
 * switch in the level world chosen by WorldType, tracked through HandleCollision and FindId, or
 * constantly in AutoMode, where reaching an end turns the object back. Update moves it,
 * CollisionDetect passes out the kill or the collision depth, and SaveData and RetriveData store
 * the editor settings in versioned binary form.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;

namespace Cleaner
{
    [Serializable]
    public class WalkingFloorDie : AControlObiect, ICloneable, IObiect, IGameSerializable
    {
        #region Zmienne

        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "WalkingFloorDie";
        public const int ThisID = 16;

        [Category("Informacje o Obiekcie")]
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName { get { return ThisClassName; } }

        [Category("Informacje o Obiekcie")]
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group { get { return ThisObiectGroup; } }

        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID { get { return ThisID; } }

        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }

        /// <summary>
        /// Bounds the drawn frame around Position, because Position is the frame's center. For
        /// example, Position (200, 100) with Center (20, 20) and a 40x40 frame gives the rectangle
        /// (180, 80, 40, 40).
        /// </summary>
        public override Rectangle RectArea
        {
            get { return new Rectangle((int)(Position.X - MyTexture.Center.X), (int)(Position.Y - MyTexture.Center.Y), MyTexture.FrameWidth, MyTexture.FrameHeight); }
        }

        #region Właściwości

        [Category("Parametry Obiektu")]
        [Description("Kierunek poruszania sie na osi X. 1: w prawo, 0: stoi, -1: w lewo")]
        public float DirectionX { get { return directionx; } set { directionx = value; } }

        [Category("Parametry Obiektu")]
        [Description("Kierunek poruszania sie na osi Y. 1: w dol, 0: stoi, -1: do gory")]
        public float DirectionY { get { return directiony; } set { directiony = value; } }

        [Category("Parametry Obiektu")]
        [Description("Zasieg na osi X wzor: ilosc * 40")]
        public float RangeX { get { return rangex; } set { rangex = value; } }

        [Category("Parametry Obiektu")]
        [Description("Zasieg na osi Y wzor: ilosc * 40")]
        public float RangeY { get { return rangey; } set { rangey = value; } }

        [Category("Parametry Obiektu")]
        [Description("TRUE: Poruszanie po osi X, FALSE: Poruszanie po osi Y")]
        public bool MoveOx { get { return moveox; } set { moveox = value; } }

        [Category("Parametry Obiektu")]
        [Description("TRUE: Omija przelacznik. Obiekt porusza sie caly czas")]
        public bool AutoMode { get { return automode; } set { automode = value; } }

        [Category("Parametry Obiektu")]
        [Description("Numer przelacznika na ktory ma reagowac ten obiekt")]
        public int SwitchNumber { get { return switchnumber; } set { switchnumber = value; } }

        [Category("Parametry Obiektu")]
        [Description("Predkosc tego obiektu. X: odpowiada za os X, Y: odpowiada za os Y")]
        public Vector2 Velocity { get { return velocity; } set { velocity = value; } }

        [Category("Parametry Obiektu")]
        [Description("Okresla typ swiata w jakim obiekt szuka przelacznik")]
        public ECurrentWorld WorldType 
        { 
            get { return worldtype; } 
            set 
            {
                worldtype = value;
                // Clearing MyID forces the next HandleCollision to rescan the switch list of the
                // newly chosen world.
                MyID = -1;
                // OneWorld levels have no DemonWorld, so that choice falls back to NormalWorld;
                // level must be set before this setter runs.
                if (level.LevelType == ELevelType.OneWorld && worldtype == ECurrentWorld.DemonWorld)
                {
                    worldtype = ECurrentWorld.NormalWorld;
                }
            } 
        }

        [Category("Auto Zabijanie")]
        [Description("TRUE - obiekt zabija nawet w trybie EasyMode")]
        public bool AutoZabijanie
        {
            get { return autozabijanie; }
            set { autozabijanie = value; }
        }
        #endregion

        private bool autozabijanie;

        private float directionx;
        private float directiony;

        private float rangex;
        private float rangey;

        private bool moveox;
        private bool automode;

        /// <summary>
        /// Anchor of the motion: the return trip ends here, and the outward trip ends at this point
        /// plus the range offset. It is set by the constructor, ChangeParametrs, Clone and
        /// RetriveData, and restored by RestartElement.
        /// </summary>
        private Vector2 StartupPoint;

        /// <summary>
        /// When Myswitch is true the object heads toward the far end; when it is false it heads
        /// back to StartupPoint. IsMove decides whether Update moves it at all.
        /// </summary>
        private bool Myswitch;
        private bool IsMove;
        private Level level;

        private int switchnumber;
        private Vector2 velocity;
        private ECurrentWorld worldtype;

        /// <summary>
        /// Holds the step computed in the previous Update, which is applied at the start of the
        /// next one. It is already clamped so the object lands exactly on an end point.
        /// </summary>
        private float ofset;
        #endregion

        #region Metody 

        /// <summary>
        /// Przywraca poczatkowa pozycje klocka i wylacza przelacznik
        /// </summary>
        public override void RestartElement()
        {
            // Returns the object to its anchor and stops it. It moves again once HandleCollision
            // sees the switch differ from the now-false Myswitch, or at once in AutoMode.
            Position = StartupPoint;
            Myswitch = false;
            IsMove = false;
        }

        public override void Update(MyGameTime time, bool parametr)
        {
            // AutoMode skips the switch and keeps IsMove set, so the object never rests. Otherwise
            // the switch state decides IsMove and Myswitch.
            if (AutoMode)
            {
                IsMove = true;
            }
            else
            {
                HandleCollision();
            }

            // In EditMode, Position is put back at the anchor on every Update, before the movement
            // step below runs.
            if (EditorControl.GameMode == EGameMode.EditMode)
            {
                Position = StartupPoint;
            }

            if (IsMove)
            {
                // Outward leg: the far end is the anchor plus tile size × Range × Direction. For
                // example, anchor X 100 with RangeX 2 and DirectionX -1 gives a range of 100 - 2 ×
                // AbTile.Width.
                if (Myswitch == true)
                {
                    if (MoveOx)
                    {
                        // Speed carries the sign of DirectionX and is scaled each frame by
                        // DemonSlowSpeed.
                        float speed = DirectionX * velocity.X * time.DemonSlowSpeed;
                        float range = StartupPoint.X + (AbTile.Width * RangeX * DirectionX);

                        // The step stored on the last frame is applied first, and then the next
                        // step is computed and clamped, so each frame's move is decided one Update
                        // ahead.
                        position.X += ofset;

                        float NextStep = position.X + speed;

                        ofset = speed;

                        // Only DirectionX values of exactly 1 or -1 are compared with the end
                        // point.
                        if (DirectionX == 1)
                        {
                            // At or past the end, the position snaps onto it. AutoMode turns the
                            // object back by flipping Myswitch; otherwise it stops until the
                            // switch changes.
                            if (position.X >= range)
                            {
                                if (AutoMode)
                                {
                                    Myswitch = !Myswitch;
                                }
                                else
                                {
                                    IsMove = false;
                                }
                                ofset = 0;
                                position.X = range;
                            }
                            else if (NextStep >= range)
                            {
                                // Shortens the next step so it lands on the end. For example,
                                // position 98 with speed 3 and range 100 gives ofset 2; the
                                // following Update reaches 100 and hits the end test.
                                ofset = range - position.X;
                            }

                        }
                        else if (DirectionX == -1)
                        {
                            if (position.X <= range)
                            {
                                if (AutoMode)
                                {
                                    Myswitch = !Myswitch;
                                }
                                else
                                {
                                    IsMove = false;
                                }
                                ofset = 0;
                                position.X = range;
                            }
                            else if (NextStep <= range)
                            {
                                // Same clamp for the leftward case, written as the negative gap:
                                // position 103 with range 100 gives ofset -3.
                                ofset = -(position.X - range);
                            }
                        }
                    }
                    else
                    {
                        // Vertical version of the same outward leg, using AbTile.Height, RangeY
                        // and DirectionY.
                        float speed = DirectionY * velocity.Y * time.DemonSlowSpeed;
                        float range = StartupPoint.Y + (AbTile.Height * RangeY * DirectionY);

                        position.Y += ofset;

                        ofset = speed;
                        float NextStep = position.Y + speed;

                        if (DirectionY == 1)
                        {
                            if (position.Y >= range)
                            {
                                if (AutoMode)
                                {
                                    Myswitch = !Myswitch;
                                }
                                else
                                {
                                    IsMove = false;
                                }
                                ofset = 0;
                                position.Y = range;
                            }
                            else if (NextStep >= range)
                            {
                                ofset = range - position.Y;
                            }
                        }
                        else if (DirectionY == -1)
                        {
                            if (position.Y <= range)
                            {
                                if (AutoMode)
                                {
                                    Myswitch = !Myswitch;
                                }
                                else
                                {
                                    IsMove = false;
                                }
                                ofset = 0;
                                position.Y = range;
                            }
                            else if (NextStep <= range)
                            {
                                ofset = range - position.Y;
                            }
                        }
                    }

                }
                else
                {
                    // Return leg: the target is the anchor itself and the step is the negated
                    // speed. A DirectionX of 1 now moves left, so the end test is reversed (<= for
                    // 1, >= for -1).
                    if (MoveOx)
                    {
                        float speed = DirectionX * velocity.X * time.DemonSlowSpeed;
                        float range = StartupPoint.X;

                        position.X += ofset;

                        ofset = -speed;
                        float NextStep = position.X - speed;

                        if (DirectionX == 1)
                        {
                            if (position.X <= range)
                            {
                                if (AutoMode)
                                {
                                    Myswitch = !Myswitch;
                                }
                                else
                                {
                                    IsMove = false;
                                }
                                ofset = 0;
                                position.X = range;
                            }
                            else if (NextStep <= range)
                            {
                                ofset = -(position.X - range);
                            }
                        }
                        else if (DirectionX == -1)
                        {
                            if (position.X >= range)
                            {
                                if (AutoMode)
                                {
                                    Myswitch = !Myswitch;
                                }
                                else
                                {
                                    IsMove = false;
                                }
                                ofset = 0;
                                position.X = range;
                            }
                            else if (NextStep >= range)
                            {
                                ofset = range - position.X;
                            }
                        }
                    }
                    else
                    {
                        // Vertical return leg, mirroring the horizontal one with DirectionY and
                        // the anchor's Y.
                        float speed = DirectionY * velocity.Y * time.DemonSlowSpeed;
                        float range = StartupPoint.Y;

                        position.Y += ofset;

                        ofset = -speed;
                        float NextStep = position.Y - speed;


                        if (DirectionY == 1)
                        {
                            if (position.Y <= range)
                            {
                                if (AutoMode)
                                {
                                    Myswitch = !Myswitch;
                                }
                                else
                                {
                                    IsMove = false;
                                }
                                ofset = 0;
                                position.Y = range;
                            }
                            else if (NextStep <= range)
                            {
                                ofset = range - position.Y;
                            }
                        }
                        else if (DirectionY == -1)
                        {
                            if (position.Y >= range)
                            {
                                if (AutoMode)
                                {
                                    Myswitch = !Myswitch;
                                }
                                else
                                {
                                    IsMove = false;
                                }
                                ofset = 0;
                                position.Y = range;
                            }
                            else if (NextStep >= range)
                            {
                                ofset = range - position.Y;
                            }
                        }

                    }

                }

            }
            // When parametr is true, the object registers itself with Scene after moving.
            if(parametr) Scene.AddObject(this);
        }
        /// <summary>
        /// Whatever Position the editor has set becomes the new anchor, so both ends of the trip
        /// move with it.
        /// </summary>
        public override void ChangeParametrs()
        {
            StartupPoint = Position;
        }
        public override void Draw(MyGameTime time)
        {
            // Drawn with the texture Center as origin, so Position is the sprite's middle;
            // subtracting Camera.World turns world coordinates into screen ones.
            GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, null, ObiectColor, 0f, mytexture.Center, 1f, SpriteEffects.None, 0);
        }
        /// <summary>
        /// Passable objects never collide, and a Player collider is handled by PlayerCollision. Any
        /// other collider receives this object's collision type and the depth through its own
        /// CollisionAct, even when the depth is zero. Only a Bolt with nonzero depth counts as a
        /// hit in the return value.
        /// </summary>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool IsCollision;
            IsCollision = false;

            if (this.Collision == ECollisionType.Passable)
                return false;

            if (_Collider.Collision == ECollisionType.Player)
            {
                IsCollision = PlayerCollision(_Collider);
            }
            else
            {
                Rectangle BoundSource = this.BoundingRectangle;

                Vector2 Depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, BoundSource);

                if (_Collider.Collision == ECollisionType.Bolt && Depth != Vector2.Zero)
                {
                    IsCollision = true;
                }

                _Collider.CollisionAct(this.Collision, Depth);
            }

            return IsCollision;
        }
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // The cast expects every collider reporting the Player collision type to be a Player.
            // Any overlap, meaning nonzero depth, calls PrepareDie and passes AutoZabijanie along.
            Player pl = (Player)_Collider;
            bool IsCollision = false;

            Rectangle BoundSource = this.BoundingRectangle;
            Vector2 Source = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, BoundSource);
            if (Source != Vector2.Zero)
            {
                pl.PrepareDie(AutoZabijanie);
                IsCollision = true;
            }

            return IsCollision;
        }
        /// <summary>
        /// Left empty, so pushes from other objects do not move this one.
        /// </summary>
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {

        }
        #region Metody do przelacznika
        /// <summary>
        /// MyID caches an index into the Switchers list of the world picked by WorldType. It is
        /// used only while it is in range and that switcher still carries SwitchNumber; otherwise
        /// FindId rescans. A change in the switch's IsOn sets IsMove and copies the state, so
        /// turning the switch on sends the object outward and turning it off sends it back.
        /// </summary>
        public void HandleCollision()
        {
            if (MyID >= 0)
            {
                if (MyID < level.LevelWorlds[(int)WorldType].Switchers.Count)
                {
                    if (level.LevelWorlds[(int)WorldType].Switchers[MyID].SwitchNumber == SwitchNumber)
                    {
                        bool ChangeSwitch = level.LevelWorlds[(int)WorldType].Switchers[MyID].IsOn;

                        if (ChangeSwitch != Myswitch)
                        {
                            IsMove = true;
                            Myswitch = ChangeSwitch;
                        }
                    }
                    else
                    {
                        FindId();
                    }
                }
                else
                {
                    FindId();
                }

            }
            else
            {
                FindId();
            }

        }
        /// <summary>
        /// Takes the first switcher whose SwitchNumber matches. With no match, MyID stays -1 and
        /// the scan repeats on every Update. A found switch whose state differs from Myswitch
        /// starts movement at once.
        /// </summary>
        public void FindId()
        {
            MyID = -1;

            for (int i = 0; i < level.LevelWorlds[(int)WorldType].Switchers.Count; i++)
            {
                if (level.LevelWorlds[(int)WorldType].Switchers[i].SwitchNumber == SwitchNumber)
                {
                    MyID = i;

                    bool ChangeSwitch = level.LevelWorlds[(int)WorldType].Switchers[i].IsOn;

                    if (ChangeSwitch != Myswitch)
                    {
                        IsMove = true;
                        Myswitch = ChangeSwitch;
                    }

                    break;
                }
            }
        }
        #endregion
        #endregion

        #region Dane
        /// <summary>
        /// -1 means no switcher has been located yet; both the WorldType setter and FindId reset it
        /// to this value.
        /// </summary>
        private int MyID = -1;


        /// <summary>
        /// ObID and Ver head the saved record. Ver 3 marks the layout that includes AutoZabijanie.
        /// </summary>
        public short obid = 29;
        private byte ver = 3;

        #region Tworzenie i klonowanie
        /// <summary>
        /// level is taken from the editor's current level and must be assigned before WorldType is
        /// set. Velocity starts at zero, so the object does not move until a speed is given. The
        /// collision box comes from the texture's collision rectangle.
        /// </summary>
        public WalkingFloorDie(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            this.IsAlive = true;
            this.IsHiden = true;
            this.MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            this.Name = _Name;
            this.Position = _Position;
            this.StartupPoint = _Position;
            this.SwitchNumber = 0;
            this.SceneLayer = 4;
            this.Collision = ECollisionType.PlayerDie;
            this.MoveOx = true;

            this.ObiectColor = Color.White;

            this.Velocity = Vector2.Zero;

            this.level = EditorControl.EditedLevel;

            AutoMode = false;

            this.LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            this.FrameHeight = MyTexture.FrameHeight;
            this.FrameWidth = MyTexture.FrameWidth;
        }

        /// <summary>
        /// Leaves MyTexture and level null; Clone uses this constructor and fills in the fields
        /// afterwards.
        /// </summary>
        public WalkingFloorDie()
        {
            MyTexture = null;
            Name = "Pusty Obiekt";
        }

        public object Clone()
        {
            // The copy starts with IsMove false and keeps Myswitch. It is anchored at this
            // object's current Position rather than its StartupPoint. Its world comes from
            // level.WorldType, not from this object's WorldType.
            WalkingFloorDie wd = new WalkingFloorDie();
            wd.Name = this.Name;
            wd.Collision = Collision;
            wd.IsAlive = IsAlive;
            wd.IsHiden = IsHiden;
            wd.MyTexture = MyTexture;
            wd.ObiectColor = ObiectColor;
            wd.Position = Position;
            wd.SceneLayer = SceneLayer;
            wd.FrameHeight = FrameHeight;
            wd.FrameWidth = FrameWidth;
            wd.LocalBound = LocalBound;

            wd.DirectionX = DirectionX;
            wd.DirectionY = DirectionY;
            wd.IsMove = false;
            wd.level = this.level;
            wd.MoveOx = MoveOx;
            wd.Myswitch = Myswitch;
            wd.RangeX = RangeX;
            wd.RangeY = RangeY;
            wd.SwitchNumber = SwitchNumber;
            wd.Velocity = Velocity;

            wd.StartupPoint = wd.Position;
            wd.AutoMode = AutoMode;
            // Setting WorldType runs the setter, which resets the clone's MyID and applies the
            // OneWorld fallback.
            wd.WorldType = level.WorldType;

            wd.AutoZabijanie = AutoZabijanie;

            return wd;
        }
        #endregion
        #endregion

        [Browsable(false)]
        public short ObID
        {
            get { return obid; }
            set { obid = value; }
        }
        [Browsable(false)]
        public byte Ver
        {
            get { return ver; }
            set { ver = value; }
        }

        public void SaveData(SerializerWriter w)
        {
            // Fields are written in a fixed order that RetriveData reads back one for one.
            // StartupPoint is stored rather than the current Position, and the texture is saved by
            // key only.
            w.Write(ObID);
            w.Write(Ver);
            w.Write(MyTexture.Key);
            w.Write(Name);
            w.Write((int)Collision);
            w.Write(IsAlive);
            w.Write(IsHiden);
            w.Write(ObiectColor);
            w.Write(StartupPoint);
            w.Write(SceneLayer);

            w.Write(DirectionX);
            w.Write(DirectionY);
            w.Write(MoveOx);
            w.Write(RangeX);
            w.Write(RangeY);
            w.Write(SwitchNumber);
            w.Write(Velocity);
            w.Write(AutoMode);
            w.Write((int)WorldType);
            w.Write(AutoZabijanie);

        }
        public void RetriveData(SerializerReader r)
        {
            // Reading starts at the version byte; ObID is not read here. The version gates later
            // fields: data below version 2 keeps the default world type, and data below version 3
            // leaves AutoZabijanie unchanged.
            byte version = r.ReadByte();

            string texturkey = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(texturkey);

            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            IsAlive = r.ReadBool();
            IsHiden = r.ReadBool();
            ObiectColor = r.ReadColor();
            StartupPoint = r.ReadVector2();
            // Position starts at the saved anchor, so a loaded object begins at its placed point.
            Position = StartupPoint;
            SceneLayer = r.ReadInt();

            DirectionX = r.ReadFloat();
            DirectionY = r.ReadFloat();
            MoveOx = r.ReadBool();
            RangeX = r.ReadFloat();
            RangeY = r.ReadFloat();
            SwitchNumber = r.ReadInt();
            Velocity = r.ReadVector2();
            AutoMode = r.ReadBool();

            if (version >= 2)
            {
                // The backing field is set directly here, skipping the setter; level is not yet
                // assigned, and the OneWorld fallback does not run.
                worldtype = (ECurrentWorld)r.ReadInt();
            }

            if (version >= 3)
            {
                AutoZabijanie = r.ReadBool();
            }

            // LocalBound and the frame size are not stored; they are rebuilt from the texture just
            // loaded by key.
            this.LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            this.FrameHeight = MyTexture.FrameHeight;
            this.FrameWidth = MyTexture.FrameWidth;

            // level is assigned last, after WorldType has been read; HandleCollision reads it on
            // the first Update.
            level = GameSerializer.LoadLevel;

        }
    }
}
