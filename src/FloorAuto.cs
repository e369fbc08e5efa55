/*
 * A switch-driven moving platform. Each Update asks HandleCollision to find the switch whose
 * SwitchNumber matches, in the Switchers list of the world chosen by WorldType, and copies that
 * switch's IsOn into AutoMode. While AutoMode is on, the platform shuttles along one axis between
 * StartupPoint and an endpoint RangeX or RangeY tiles away. The step chosen in one frame is stored
 * in ofset and applied at the start of the next. PlayerCollision uses that same ofset to carry a
 * standing player by the amount the platform moves. SaveData and RetriveData persist the editable
 * settings in a fixed order, and Clone copies them into a stopped instance.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using System.ComponentModel;

namespace Cleaner
{
    [Serializable]
    public class FloorAuto : AControlObiect , ICloneable, IObiect, IGameSerializable
    {
        public const string ThisObiectGroup = "ControlObiects";

        public const string ThisClassName = "FloorAuto";

        public const int ThisID = 16;

        /// <summary>
        /// Expected to be exactly 1 or -1 along the moving axis. Update clamps at an end and
        /// reverses only for those two values.
        /// </summary>
        private float directionx;
        private float directiony;
        private float rangex;
        private float rangey;
        private bool moveox;

        /// <summary>
        /// Anchor of the path and the point the return leg heads back to. The constructor,
        /// ChangeParametrs and RetriveData set it from Position. RestartElement and edit mode put
        /// Position back onto it.
        /// </summary>
        private Vector2 StartupPoint;
        /// <summary>
        /// True while travelling out toward the endpoint, false while travelling back to
        /// StartupPoint. It flips each time an end is reached with AutoMode on.
        /// </summary>
        private bool Myswitch;
        /// <summary>
        /// Rebuilt from AutoMode at the start of every Update. PlayerCollision carries the player
        /// only while it is true.
        /// </summary>
        private bool IsMove;
        /// <summary>
        /// Source of the switch lists and LevelType. It must be assigned before the WorldType
        /// setter runs, because that setter reads level.LevelType.
        /// </summary>
        private Level level;
        private int switchnumber;
        private Vector2 velocity;
       
        /// <summary>
        /// Mirror of the matched switch's IsOn, refreshed by HandleCollision and FindId. It keeps
        /// its previous value when no switch matches.
        /// </summary>
        private bool automode;
        private ECurrentWorld worldtype;
        /// <summary>
        /// Displacement chosen in the previous Update and added to the position at the start of the
        /// next. PlayerCollision moves the player by the same amount. It is zeroed on the frame an
        /// end is reached.
        /// </summary>
        private float ofset; 

        [Description("Grupa do jakiej nalzey ten Obiekt")]
        [Category("Informacje o Obiekcie")]
        public string Group { get { return ThisObiectGroup; } }

        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        [Category("Informacje o Obiekcie")]
        public string ClassName { get { return ThisClassName; } }

        [Description("Unikalny numer Obiektu")]
        [Category("Informacje o Obiekcie")]
        public int ID { get { return ThisID; } }

        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        [Category("Informacje o Obiekcie")]
        public string Name { get; set; }

        //---------------------------------------------//

        public override Rectangle RectArea { 
            get 
            {
                // The top-left corner is Position minus the texture center, matching Draw, which
                // uses the center as its origin. The size is one animation frame.
                return new Rectangle((int)(Position.X - MyTexture.Center.X), (int)(Position.Y - MyTexture.Center.Y), MyTexture.FrameWidth, MyTexture.FrameHeight);
            } 
        }


        [Category("Parametry Obiektu")]
        [Description("Kierunek poruszania sie na osi X. 1: w prawo, 0: stoi, -1: w lewo")]
        public float DirectionX
        {
            get 
            { 
                return directionx; 
            }
            set 
            { 
                directionx = value; 
            }
        }

        [Category("Parametry Obiektu")]
        [Description("Kierunek poruszania sie na osi Y. 1: w dol, 0: stoi, -1: do gory")]
        public float DirectionY
        {
            get
            {
                return directiony;
            }
            set
            {
                directiony = value;
            }
        }

        [Description("Zasieg na osi X wzor: ilosc * 40")]
        [Category("Parametry Obiektu")]
        public float RangeX
        {
            get
            {
                return rangex;
            }
            set
            {
                rangex = value;
            }
        }

        [Category("Parametry Obiektu")]
        [Description("Zasieg na osi Y wzor: ilosc * 40")]
        public float RangeY
        {
            get
            {
                return rangey;
            }
            set
            {
                rangey = value;
            }
        }

        /// <summary>
        /// Selects the axis. X uses DirectionX, RangeX and Velocity.X; Y uses DirectionY, RangeY
        /// and Velocity.Y.
        /// </summary>
        [Description("TRUE: Poruszanie po osi X, FALSE: Poruszanie po osi Y")]
        [Category("Parametry Obiektu")]
        public bool MoveOx
        {
            get
            {
                return moveox;
            }
            set
            {
                moveox = value;
            }
        }

        private bool AutoMode
        {
            get
            {
                return automode;
            }
            set
            {
                automode = value;
            }
        }

        /// <summary>
        /// Matched against each switch's SwitchNumber in the Switchers list of the world chosen by
        /// WorldType.
        /// </summary>
        [Category("Parametry Obiektu")]
        [Description("Numer przelacznika na ktory ma reagowac ten obiekt")]
        public int SwitchNumber
        {
            get 
            { 
                return switchnumber; 
            }
            set
            {
                switchnumber = value;
            }
        }

        [Category("Parametry Obiektu")]
        [Description("Predkosc tego obiektu. X: odpowiada za os X, Y: odpowiada za os Y")]
        public Vector2 Velocity
        {
            get
            {
                return velocity;
            }
            set
            {
                velocity = value;
            }
        }

        [Description("Okresla typ swiata w jakim obiekt szuka przelacznik")]
        [Category("Parametry Obiektu")]
        public ECurrentWorld WorldType
        {
            get
            {
                return worldtype;
            }
            set
            {
                worldtype = value;

                // Resetting MyID makes the next HandleCollision search the switch list of the
                // newly chosen world, instead of reusing an index from the old one.
                MyID = -1;
                // In a OneWorld level, DemonWorld is replaced by NormalWorld, so the lookup
                // targets the normal world's switches.
                if (level.LevelType == ELevelType.OneWorld  && worldtype == ECurrentWorld.DemonWorld)
                {
                    worldtype = ECurrentWorld.NormalWorld;
                }
            }
        }

        //---------------------------------------------//

        public override void RestartElement()
        {
            // Puts the platform back on its anchor with Myswitch false (return leg). It stays
            // stopped until the next Update rebuilds IsMove from AutoMode.
            Position = StartupPoint;

            Myswitch = false;
            IsMove = false;
  
        }

        public override void Update(MyGameTime time,bool parametr)
        {
            // AutoMode here still holds the value from the previous frame's lookup, because
            // HandleCollision runs afterwards. A switch change therefore takes effect one frame
            // later.
            if (AutoMode)
            {
                IsMove = true;
            }
            else
            {
                IsMove = false;
            }

            HandleCollision();

            // In edit mode the anchor position and return-leg state are restored every frame,
            // before the movement step runs.
            if (EditorControl.GameMode == EGameMode.EditMode)
            {
                Position = StartupPoint;
                Myswitch = false;
            }


            if (IsMove)
            {
                // Outward leg: moves from StartupPoint toward the endpoint.
                if (Myswitch)
                {

                    if (MoveOx)
                    {
                        float speed = DirectionX * velocity.X;

                        // For example, StartupPoint.X 100, RangeX 3 and DirectionX -1 put the
                        // endpoint at 100 minus three times AbTile.Width.
                        float endpoint = StartupPoint.X + AbTile.Width * RangeX * DirectionX;

                        // Applies the step chosen last frame before choosing a new one.
                        position.X = position.X + ofset;

                        // newposition predicts where this frame's step would land. If it would
                        // overshoot, ofset is shortened so the next frame lands exactly on the
                        // endpoint. With position 198, endpoint 200 and speed 4, newposition is
                        // 202, so ofset becomes 2. Next frame the position is 200, which passes
                        // the end check, snaps and flips Myswitch.
                        float newposition = position.X + speed;

                        ofset = speed;

                        // Clamping and reversal only happen for DirectionX of exactly 1 or -1. Any
                        // other value falls through both branches with ofset left at the full
                        // speed.
                        if (DirectionX == 1)
                        {

                            if (position.X >= endpoint)
                            {
                                // With AutoMode on, the leg reverses. Otherwise movement stops for
                                // the rest of this frame.
                                if (AutoMode)
                                    Myswitch = !Myswitch;
                                else
                                    IsMove = false;

                                // Zeroing ofset keeps the arrival frame from adding another step
                                // and from carrying the player on it.
                                ofset = 0;
                                position.X = endpoint;

                            }
                            else if  (newposition >= endpoint)
                            {
                                ofset = endpoint - position.X;
                            }
                        }
                        else if (DirectionX == -1)
                        {
                            if (position.X <= endpoint)
                            {
                                if (AutoMode)
                                    Myswitch = !Myswitch;
                                else
                                        IsMove = false;

                                //sprawdzenie czy przekraczamy
                                ofset = 0;
                                position.X = endpoint;
                            }
                            else if (newposition <= endpoint)
                            {
                                // Shortened final step toward a smaller endpoint: the result is
                                // negative, so applying it next frame lands on the endpoint.
                                ofset = -(position.X - endpoint);
                            }
                        }

                    }
                    else
                    {
                        // Same scheme on Y, using RangeY tiles of AbTile.Height and DirectionY.
                        float speedy = DirectionY * velocity.Y;

                        float endposition = (StartupPoint.Y + AbTile.Height * RangeY * DirectionY);

                        position.Y = position.Y + ofset;

                        float newposition = position.Y + speedy;

                        ofset = speedy;

                        if (DirectionY == 1)
                        {

                            if (position.Y >= endposition)
                            {
                                if (AutoMode)
                                    Myswitch = !Myswitch;
                                else
                                    IsMove = false;

                                ofset = 0;
                                position.Y = endposition;

                            }
                            else if (newposition >= endposition)
                            {
                                ofset = endposition - position.Y;
                            }
                        }
                        else if (DirectionY == -1)
                        {
                            if (position.Y <= endposition)
                            {
                                if (AutoMode)
                                    Myswitch = !Myswitch;
                                else
                                  IsMove = false;

                                ofset = 0;

                                position.Y = endposition;
                            }
                            else if (newposition <= endposition)
                            {
                                ofset = endposition - position.Y;
                            }
                        }


                    }

                }
                else if (MoveOx)
                {

                    // Return leg: moves opposite to DirectionX back to StartupPoint. A fresh
                    // platform sits at its anchor with Myswitch false. With DirectionX 1, its
                    // first moving frame finds position.X <= startpoint, snaps, and flips to the
                    // outward leg.
                    float speed = DirectionX * velocity.X;

                    float startpoint = StartupPoint.X;

                    position.X = position.X + ofset;

                    // The return step is the negated outward speed, so with DirectionX 1 and
                    // Velocity.X 4 the platform moves 4 units left per frame.
                    ofset = -speed;

                    float newposition = position.X - speed;

                    if (DirectionX == 1)
                    {
                       // With DirectionX 1 the return goes left, so the start counts as reached
                       // when position.X falls to or below it.
                       if (position.X <= startpoint)
                        {
                            if (AutoMode)
                                Myswitch = !Myswitch;
                            else
                                 IsMove = false;

                            ofset = 0;
                            position.X = startpoint;
                        }
                        else if (newposition <= startpoint)
                        {
                            ofset = -(position.X - startpoint);
                        }

                    }
                    else if (DirectionX == -1)
                    {
                        // With DirectionX -1 the return goes right, so the test is mirrored.
                        if (position.X >= startpoint)
                        {
                            if (AutoMode)
                                Myswitch = !Myswitch;
                            else
                                IsMove = false;

                            ofset = 0;
                            position.X = startpoint;
                        }
                        else if (newposition >= startpoint)
                        {
                            ofset = startpoint - position.X;
                        }
                    }

                }
                else
                {

                    // Vertical return leg, mirroring the horizontal one with DirectionY and
                    // Velocity.Y.
                    float speedy = DirectionY * velocity.Y;

                    float startposition = StartupPoint.Y;

                    position.Y = position.Y + ofset;

                    ofset = -speedy;

                    float newposition = position.Y - speedy;

                    if (DirectionY == 1)
                    {
                        if (position.Y <= startposition)
                        {
                            if (AutoMode)
                                Myswitch = !Myswitch;
                            else
                                IsMove = false;

                            ofset = 0;
                            position.Y = startposition;
                        }
                        else if (newposition <= startposition)
                        {
                            ofset = startposition - position.Y;
                        }
                    }
                    else if (DirectionY == -1)
                    {
                        if (position.Y >= startposition)
                        {
                            if (AutoMode)
                                Myswitch = !Myswitch;
                            else
                                IsMove = false;

                            ofset = 0;
                            position.Y = startposition;
                        }
                        else if (newposition >= startposition)
                        {
                            ofset = startposition - position.Y;
                        }
                    }

                }
            }

            // The platform hands itself to Scene.AddObject only when parametr is true.
            if (parametr)
            {
                Scene.AddObject(this);
            }
        }

        public override void ChangeParametrs() 
        {
           
            // Adopts the current Position as the anchor that both ends of the path are measured
            // from.
            StartupPoint = Position;
        }

        public override void Draw(MyGameTime time)
        {
            // Drawn at the world position minus Camera.World, with the texture center as origin,
            // no rotation and scale 1.
            GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, null, ObiectColor, 0, mytexture.Center, 1, SpriteEffects.None, 0);

        }


        /// <summary>
        /// Metoda sprawdzajaca z innymi obiektami
        /// </summary>
        /// <param name="_Collider"></param>
        /// <returns></returns>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            //Sprawdzenie czy ma kolizje
            bool play = false;

            // A Passable platform reports no collision and does not call the collider's
            // CollisionAct.
            if (Collision == ECollisionType.Passable) return false;

            //sprawdzanie kolizji gracza
            if (_Collider.Collision == ECollisionType.Player)
            {
                play = PlayerCollision(_Collider);
            }
            else
            {
                Rectangle Localbound = BoundingRectangle;

                // For non-player colliders, the collider is given the platform's collision type
                // and the depth so it can resolve itself. Only a Bolt with nonzero overlap makes
                // this method return true.
                Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, Localbound);

                if ((_Collider.Collision == ECollisionType.Bolt) && depth != Vector2.Zero)
                {
                    play = true;
                }

                //Wywoalnie akcji kolazji
                _Collider.CollisionAct(Collision, depth);

            }
           
           

            return play;
        }

        /// <summary>
        /// Metoda wymagana przy interface ICollidableObiect dla obiektu bedacego poza obrebem kolizji
        /// </summary>
        /// <param name="_Collision"></param>
        /// <param name="_Depth"></param>
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {

        }


        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // The cast relies on every collider flagged as Player being a Player instance.
            Player play = (Player)_Collider;
     

            //sprawdznie czy ma kontakt
            bool haveTouch = false;

            Rectangle Localbound = BoundingRectangle;

            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, Localbound);

            // Without overlap the player is left untouched and false is returned.
            if (depth != Vector2.Zero)
            {
                float absDepthX = Math.Abs(depth.X);
                float absDepthY = Math.Abs(depth.Y);

                //sprawdzenie czy gracz jest na platformie
                if (play.ProviousButton <= Localbound.Top )
                {
                    // The player lands when ProviousButton is at or above the top edge. A player
                    // that is not IsNormal lands only while not IsOnWall.
                    if (play.IsNormal)
                    {
                        play.IsOnGround = true;
                    }
                    else
                    {

                        if (!play.IsOnWall)
                        {
                            play.IsOnGround = true;
                        }
                    }
                }

                if (Collision != ECollisionType.Platform)
                {
                    // Solid types push the player out along the shallower axis. For depth (-12,
                    // -3), |Y| < |X|, so the player moves by -3 on Y. Otherwise the player moves
                    // by depth.X.
                    if (absDepthY < absDepthX)
                    {
                        _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                        haveTouch = true;


                        // A positive depth.Y pushes the player downward, which means a hit from
                        // underneath, so jumping is cut off.
                        if (depth.Y > 0)
                        {
                            play.DisableJumping();
                        }


                        // Carrying needs depth.Y < 0, meaning the player was pushed up onto the
                        // top. On the X axis the player rides only when XDirection * ofset >= 0,
                        // so walking against the platform's motion is not overridden.
                        if (IsMove)
                        {
                            if (MoveOx)
                            {
                                float newwframe = play.XDirection * ofset;

                                if (newwframe >= 0 && depth.Y < 0)
                                {
                                    _Collider.Position = new Vector2(_Collider.Position.X + ofset, _Collider.Position.Y);
                                }
                            }
                            else
                            {
                                if (depth.Y < 0 )
                                {
                                    _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + ofset );
                                }

                            }

                        }


                    }
                    else
                    {
                        // Side contact pushes the player out horizontally and never carries it.
                        _Collider.Position = new Vector2(_Collider.Position.X + depth.X, _Collider.Position.Y);
                        haveTouch = true;
                    }
                }
                else //kolizja platformy
                {
                    // Platform type is one-sided. It resolves only vertically, and only when
                    // ProviousButton is no more than 10 pixels below the top edge. Sideways
                    // overlap and contact from further below are ignored.
                    if (absDepthY < absDepthX && play.ProviousButton <= Localbound.Top + 10)
                    {
                        _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                        haveTouch = true;

                        if (IsMove)
                        {
                            if (MoveOx)
                            {
                                float newwframe = play.XDirection * ofset;

                                if (newwframe >= 0 && depth.Y < 0)
                                {
                                    _Collider.Position = new Vector2(_Collider.Position.X + ofset, _Collider.Position.Y);
                                }
                            }
                            else
                            {
                                    // On a vertically moving Platform, a resolved player is moved
                                    // by ofset with no depth.Y test.
                                    _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + ofset);
                            }
                        }


                    }
                }
            }


            // True only when this method changed the player's position.
            return haveTouch;
        }



        /// <summary>
        /// Keeps MyID pointing at the matching switch. A cached index is reused while it is in
        /// range and its SwitchNumber still matches; otherwise FindId searches again. A match
        /// copies IsOn into AutoMode.
        /// </summary>
        public void HandleCollision()
        {
         if (MyID >= 0)
               {
                   // Guards the cached index against a switch list that has become shorter than
                   // it.
                   if ( MyID >= level.LevelWorlds[(int)WorldType].Switchers.Count)
                   {
                       FindId();
                   }
                   else
                   {

                       if (level.LevelWorlds[(int)WorldType].Switchers[MyID].SwitchNumber == SwitchNumber)
                       {

                           bool mode = level.LevelWorlds[(int)WorldType].Switchers[MyID].IsOn;
                         
                           AutoMode = mode;

                       }
                       else
                       { FindId();
                       }
                   }
                }
                else
                    FindId();
        }

        /// <summary>
        /// Metoda szuka id wlacznika na podsatwie wpisanego identyfikatora
        /// </summary>
        public void FindId()
        {

            // Linear search for the first switch with a matching SwitchNumber. If none matches,
            // MyID stays -1, so the search repeats every frame and AutoMode keeps its last value.
            MyID = -1;

            for (int i = 0; i < level.LevelWorlds[(int)WorldType].Switchers.Count; i++)
            {
              
                    if (level.LevelWorlds[(int)WorldType].Switchers[i].SwitchNumber == SwitchNumber)
                    {
                        MyID = i;

                        bool mode = level.LevelWorlds[(int)WorldType].Switchers[i].IsOn;

                        AutoMode = mode;

                        break;
                    }
           }

       }


        /// <summary>
        /// Cached index into the current world's Switchers list; -1 means not yet found.
        /// </summary>
        private int MyID = -1 ;

        //pola do serializacji
        public short obid = 21;
        /// <summary>
        /// Format version written by SaveData. RetriveData reads the world type only from version 2
        /// on.
        /// </summary>
        private byte ver = 2;

        /// <summary>
        /// Builds a stopped editor platform: Platform collision, X-axis motion and switch 0.
        /// Velocity is zero, so it does not move until a speed is set. It is bound to
        /// EditorControl.EditedLevel. LocalBound and frame size come from the texture's collision
        /// box.
        /// </summary>
        public FloorAuto(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            IsAlive = true;
            IsHiden = true;
            MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            Name = _Name;
            Position = _Position;
            StartupPoint = _Position;
            SwitchNumber = 0;
            SceneLayer = 4;
            Collision = ECollisionType.Platform;
            MoveOx = true;
            ObiectColor = Color.White;
            Velocity = Vector2.Zero;
            level = EditorControl.EditedLevel;
            AutoMode = false;
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
        }

        /// <summary>
        /// Leaves the texture and level null. Clone fills in the fields afterwards.
        /// </summary>
        public FloorAuto()
        {
            MyTexture = null;
            Name = "Pusty Obiekt";
        }

        public object Clone()
        {
            // level is assigned before WorldType because the WorldType setter reads
            // level.LevelType. The copy is stopped with AutoMode off and anchored at the source's
            // current Position. It takes its world from level.WorldType, not from this instance.
            FloorAuto _auto = new FloorAuto();
            _auto.Name = Name;
            _auto.Collision = Collision;
            _auto.IsAlive = IsAlive;
            _auto.IsHiden = IsHiden;
            _auto.MyTexture = MyTexture;
            _auto.ObiectColor = ObiectColor;
            _auto.Position = Position;
            _auto.SceneLayer = SceneLayer;
            _auto.FrameHeight = FrameHeight;
            _auto.FrameWidth = FrameWidth;
            _auto.LocalBound = LocalBound;

            _auto.DirectionX = DirectionX;
            _auto.DirectionY = DirectionY;
            _auto.IsMove = false;
            _auto.level = level;
            _auto.MoveOx = MoveOx;
            _auto.Myswitch = Myswitch;
            _auto.RangeX = RangeX;
            _auto.RangeY = RangeY;
            _auto.SwitchNumber = SwitchNumber;
            _auto.Velocity = Velocity;
            _auto.StartupPoint = _auto.Position;
            _auto.AutoMode = false;
            _auto.WorldType = level.WorldType;
  
            return _auto;
        }



        [Browsable(false)]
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

        [Browsable(false)]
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
        /// The field order is the file format and must match RetriveData. StartupPoint is written
        /// instead of Position, so a platform is saved at its anchor wherever it is on the path.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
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
            w.Write((int)WorldType);
        }

        public void RetriveData(SerializerReader r)
        {
            // Reading starts at Ver. The ObID that SaveData writes first is not read here.
            byte ver = r.ReadByte();
            string mykey = r.ReadString();

            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(mykey);

            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            IsAlive = r.ReadBool();
            IsHiden = r.ReadBool();
            ObiectColor = r.ReadColor();
            StartupPoint = r.ReadVector2();
            // A loaded platform starts on its anchor.
            Position = StartupPoint;
            SceneLayer = r.ReadInt();

            DirectionX = r.ReadFloat();
            DirectionY = r.ReadFloat();
            MoveOx = r.ReadBool();
            RangeX = r.ReadFloat();
            RangeY = r.ReadFloat();
            SwitchNumber = r.ReadInt();
            Velocity = r.ReadVector2();
            AutoMode = false;

            // Data older than version 2 has no world type, so worldtype keeps its current value.
            if (ver >= 2)
            {
                // Written to the field directly. The WorldType setter would read level, which is
                // assigned only at the end of this method.
                worldtype = (ECurrentWorld)r.ReadInt();
            }
            //---------------------------------------------------------//

            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;

            level = GameSerializer.LoadLevel;
        }
    }
}
