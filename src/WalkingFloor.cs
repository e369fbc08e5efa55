/*
 * A moving platform that travels along one axis between its start point and a point a set number
 * of tiles away, and carries a player standing on it. In AutoMode it always moves and turns around
 * at each end. Otherwise HandleCollision and FindId look up the switcher with the same
 * SwitchNumber in the world chosen by WorldType, and start a run whenever that switch's IsOn
 * differs from Myswitch. Each frame's step is kept in ofset and applied at the start of the next
 * Update, and PlayerCollision moves a rider by that same step. StartupPoint anchors the travel and
 * restarts, and it is what gets saved.
 */
#region Using

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.ComponentModel;
#endregion
namespace Cleaner
{
    /// <summary>
    /// Group, ClassName and ID expose the constants below as read-only values for the editor's
    /// property grid, and the Description and Category attributes decide how each property is
    /// listed there.
    /// </summary>
    [Serializable]
    public class WalkingFloor : AControlObiect, ICloneable, IObiect, IGameSerializable
    {
        /// <summary>
        /// Grupa do jakiej należy ten Obiekt
        /// </summary>
        public const string ThisObiectGroup = "ControlObiects";

        /// <summary>
        /// Nazwa klasy i jednocześnie identyfikator obiektu
        /// </summary>
        public const string ThisClassName = "WalkingFloor";

        /// <summary>
        /// Unikalny numer Obiektu
        /// </summary>
        public const int ThisID = 201;

        #region ObjectList Managment
        /// <summary>
        /// Grupa do jakiej należy ten Obiekt
        /// </summary>
        [DescriptionAttribute("Grupa do jakiej nalzey ten Obiekt")]
        [CategoryAttribute("Informacje o Obiekcie")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }

        /// <summary>
        /// Nazwa klasy i jednocześnie identyfikator obiektu
        /// </summary>
        [CategoryAttribute("Informacje o Obiekcie")]
        [DescriptionAttribute("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName
        {
            get
            {
                return ThisClassName;
            }
        }
        /// <summary>
        /// Unikalny numer Obiektu
        /// </summary>
        [DescriptionAttribute("Unikalny numer Obiektu")]
        [CategoryAttribute("Informacje o Obiekcie")]
        public int ID
        {
            get { return ThisID; }
        }
        /// <summary>
        /// Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora
        /// </summary>
        [DescriptionAttribute("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        [CategoryAttribute("Informacje o Obiekcie")]
        public string Name { get; set; }
        #endregion

        #region RectArea
        /// <summary>
        /// The rectangle is the size of one texture frame, with its top-left at Position minus the
        /// texture centre, so it covers the same area Draw paints around Position.
        /// </summary>
        public override Rectangle RectArea
        {
            get
            {
                return new Rectangle((int)(this.Position.X - MyTexture.Center.X),
                    (int)(this.Position.Y - MyTexture.Center.Y), mytexture.FrameWidth,
                    MyTexture.FrameHeight);
            }
        }
        #endregion

        private float directionx;

        /// <summary>
        /// Kierunek poruszania się na osi X. 1: w prawo, 0: stoi, -1: w lewo
        /// </summary>
        [DescriptionAttribute("Kierunek poruszania sie na osi X. 1: w prawo, 0: stoi, -1: w lewo")]
        [CategoryAttribute("Parametry Obiektu")]
        public float DirectionX
        {
            get { return directionx; }
            set { directionx = value; }
        }

        private float directiony;

        /// <summary>
        /// Kierunek poruszania się na osi Y. 1: w dol, 0: stoi, -1: do gory
        /// </summary>
        [DescriptionAttribute("Kierunek poruszania sie na osi Y. 1: w dol, 0: stoi, -1: do gory")]
        [CategoryAttribute("Parametry Obiektu")]
        public float DirectionY
        {
            get { return directiony; }
            set { directiony = value; }
        }

        private float rangex;

        /// <summary>
        /// Zasieg na osi X wzor: ilosc * 40
        /// </summary>
        [DescriptionAttribute("Zasieg na osi X wzor: ilosc * 40")]
        [CategoryAttribute("Parametry Obiektu")]
        public float RangeX
        {
            get { return rangex; }
            set { rangex = value; }
        }

        private float rangey;

        /// <summary>
        /// Zasieg na osi Y wzor: ilosc * 40
        /// </summary>
        [DescriptionAttribute("Zasieg na osi Y wzor: ilosc * 40")]
        [CategoryAttribute("Parametry Obiektu")]
        public float RangeY
        {
            get { return rangey; }
            set { rangey = value; }
        }

        private bool moveox;

        /// <summary>
        /// TRUE: Poruszanie po osi X, FALSE: Poruszanie po osi Y
        /// </summary>
        [DescriptionAttribute("TRUE: Poruszanie po osi X, FALSE: Poruszanie po osi Y")]
        [CategoryAttribute("Parametry Obiektu")]
        public bool MoveOx
        {
            get { return moveox; }
            set { moveox = value; }
        }

        private bool automode;

        /// <summary>
        /// TRUE: Omija przełącznik. Obiekt porusza się caly czas
        /// </summary>
        [DescriptionAttribute("TRUE: Omija przelacznik. Obiekt porusza sie caly czas")]
        [CategoryAttribute("Parametry Obiektu")]
        public bool AutoMode
        {
            get { return automode; }
            set { automode = value; }
        }
        private ECurrentWorld worldtype;

        /// <summary>
        /// Okresla typ swiata w jakim obiekt szuka przelacznik
        /// </summary>
        [DescriptionAttribute("Okresla typ swiata w jakim obiekt szuka przelacznik")]
        [CategoryAttribute("Parametry Obiektu")]
        public ECurrentWorld WorldType
        {
            get { return worldtype; }
            // Clearing MyID forces the next HandleCollision to search the new world's switchers
            // from scratch. When level type is 0, DemonWorld is replaced by NormalWorld. The check
            // reads level, so level must be assigned before this setter runs.
            set
            {
                worldtype = value;
                MyID = -1;
                if ((int)level.LevelType == 0 && worldtype == ECurrentWorld.DemonWorld)
                {
                    worldtype = ECurrentWorld.NormalWorld;
                }
            }
        }

        private int switchnumber;

        /// <summary>
        /// Numer przelacznika na ktory ma reagowac ten obiekt
        /// </summary>
        [DescriptionAttribute("Numer przelacznika na ktory ma reagowac ten obiekt")]
        [CategoryAttribute("Parametry Obiektu")]
        public int SwitchNumber
        {
            get { return switchnumber; }
            set { switchnumber = value; }
        }

        private Vector2 velocity;

        /// <summary>
        /// Predkosc tego obiektu. X: odpowiada za os X, Y: odpowiada za os Y
        /// </summary>
        [DescriptionAttribute("Predkosc tego obiektu. X: odpowiada za os X, Y: odpowiada za os Y")]
        [CategoryAttribute("Parametry Obiektu")]
        public Vector2 Velocity
        {
            get { return velocity; }
            set { velocity = value; }
        }
        #region Private Properties
        /// <summary>
        /// Anchor of the travel. The return leg ends here, and the outward leg ends a range of
        /// tiles away from it. It is set by the constructor, ChangeParametrs and RetriveData.
        /// </summary>
        private Vector2 StartupPoint;

        /// <summary>
        /// Step computed in one Update and added to the position at the start of the next.
        /// PlayerCollision reads it so a rider moves by the same amount as the platform. It is
        /// reset to 0 on arrival.
        /// </summary>
        private float ofset;

        /// <summary>
        /// Direction of the current run: true means heading to the far end, false means heading
        /// back to StartupPoint. Outside AutoMode it mirrors the last IsOn value read from the
        /// switch.
        /// </summary>
        private bool Myswitch;
        /// <summary>
        /// True while a run is in progress. Update moves the platform only when it is set, and
        /// clears it on arrival unless AutoMode is on.
        /// </summary>
        private bool IsMove;
        private Level level;
        /// <summary>
        /// Index of the matching switcher in the current world's Switchers list, or -1 when none
        /// has been found. It is cached so HandleCollision can skip the scan while the index stays
        /// valid.
        /// </summary>
        private int MyID = -1;

        #endregion

        /// <summary>
        /// Returns to the anchor at rest with the switch state off, so a restarted level begins
        /// with the platform waiting at its start point.
        /// </summary>
        public override void RestartElement()
        {
            Position = StartupPoint;
            Myswitch = false;
            IsMove = false;
        }
        /// <summary>
        /// Each frame this decides whether to move (AutoMode or a change in switch state). It then
        /// advances one step on the active axis, toward the far end when Myswitch is true or toward
        /// StartupPoint when false, and finally registers with the scene when parametr is set.
        /// </summary>
        public override void Update(MyGameTime time, bool parametr)
        {
            if (this.AutoMode)
            {
                IsMove = true;
            }
            else
            {
                HandleCollision();
            }
            // In edit mode the platform snaps back to its anchor every frame, before the movement
            // step runs.
            if (EditorControl.GameMode == EGameMode.EditMode)
            {
                Position = StartupPoint;
            }
            if (IsMove)
            {
                if (Myswitch)
                {
                    if (MoveOx)
                {
                    // Worked trace with StartupPoint.X 100, a tile width of 40, RangeX 2,
                    // DirectionX 1 and Velocity.X 30. The target is 180 and the positions go 100,
                    // 130, 160. The next step is then trimmed to 20 to land on 180, and the
                    // following frame sees 180 >= 180 and ends the run with ofset 0.
                    float moveOfsetX = DirectionX * velocity.X;
                    float currentX = StartupPoint.X + AbTile.Width * RangeX * DirectionX;
                    // The step computed last frame is applied before the next one is computed. wp
                    // is where the next full step would land.
                    this.position.X += ofset;
                    float wp = position.X + moveOfsetX;
                    ofset = moveOfsetX;
                    if (DirectionX == 1)
                    {
                        // Arrived. Outside AutoMode the run ends; in AutoMode Myswitch flips so
                        // the next frame starts the return leg. The position is clamped to the
                        // target.
                        if (position.X >= currentX)
                        {
                            if (this.AutoMode)
                            {
                                Myswitch = !Myswitch;
                            }
                            else
                                IsMove = false;
                            ofset = 0;
                            position.X = currentX;
                        }
                        else
                            if (wp >= currentX)
                            {
                                // The next full step would pass the target, so it is shortened to
                                // land exactly on it.
                                ofset = currentX - position.X;
                            }
                    }
                    else if (DirectionX == -1)
                    {
                        // Mirror of the rightward case: with direction -1 the target lies left of
                        // StartupPoint, so arrival means the position is at or below it.
                        if (position.X <= currentX)
                        {
                            if (this.AutoMode)
                            {
                                Myswitch = !Myswitch;
                            }
                            else
                                IsMove = false;
                            ofset = 0;
                            position.X = currentX;
                        }
                        else
                            if (wp <= currentX)
                            {
                                ofset = -(position.X - currentX);
                            }
                    }
                }
                else
                {
                    // Vertical counterpart using AbTile.Height and RangeY. A positive DirectionY
                    // moves down because Y grows downward on screen.
                    float moveOfsetY = DirectionY * velocity.Y;
                    float currentY = StartupPoint.Y + AbTile.Height * RangeY * DirectionY;
                    this.position.Y += ofset;
                    ofset = moveOfsetY;
                    float wp = position.Y + moveOfsetY;
                    if (DirectionY == 1)
                    {
                        if (position.Y >= currentY)
                        {
                            if (this.AutoMode)
                            {
                                Myswitch = !Myswitch;
                            }
                            else
                                IsMove = false;
                            ofset = 0;
                            position.Y = currentY;
                        }
                        else
                        {
                            if (wp >= currentY)
                            {
                                ofset = currentY - position.Y;
                            }
                        }
                    }
                    else if (DirectionY == -1)
                    {
                        if (position.Y <= currentY)
                        {
                            if (this.AutoMode)
                            {
                                Myswitch = !Myswitch;
                            }
                            else
                                IsMove = false;
                            ofset = 0;
                            position.Y = currentY;
                        }
                        else
                            if (wp <= currentY)
                            {
                                ofset = currentY - position.Y;
                            }
                    }
                }
                }
                else
                {
                    // Return leg: the target is StartupPoint and the step is the negated outward
                    // step. A platform that went right (DirectionX 1) now moves left and stops
                    // once position.X <= StartupPoint.X.
                    if (MoveOx)
                    {
                        float moveOfsetX = DirectionX * velocity.X;
                        float currentX = StartupPoint.X;
                        this.position.X += ofset;
                        ofset = -moveOfsetX;
                        float wp = position.X - moveOfsetX;
                        if (DirectionX == 1)
                        {
                            // Back at the anchor: the run stops, or in AutoMode Myswitch flips to
                            // start the next outward leg.
                            if (position.X <= currentX)
                            {
                                if (this.AutoMode)
                                {
                                    Myswitch = !Myswitch;
                                }
                                else
                                    IsMove = false;
                                ofset = 0;
                                position.X = currentX;
                            }
                            else
                                if (wp <= currentX)
                                {
                                    ofset = -(position.X - currentX);
                                }
                        }
                        else if (DirectionX == -1)
                        {
                            // A platform that went left (DirectionX -1) returns rightward, so
                            // arrival means position.X has reached or passed the anchor.
                            if (position.X >= currentX)
                            {
                                if (this.AutoMode)
                                {
                                    Myswitch = !Myswitch;
                                }
                                else
                                    IsMove = false;
                                ofset = 0;
                                position.X = currentX;
                            }
                            else
                                if (wp >= currentX)
                                {
                                    ofset = currentX - position.X;
                                }
                        }

                    }
                    else
                    {
                        // Vertical return leg, following the same rules with the Y components.
                        float moveOfsetY = DirectionY * velocity.Y;
                        float currentY = StartupPoint.Y;
                        this.position.Y += ofset;
                        ofset = -moveOfsetY;
                        float wp = position.Y - moveOfsetY;
                        if (DirectionY == 1)
                        {
                            if (position.Y <= currentY)
                            {
                                if (this.AutoMode)
                                {
                                    Myswitch = !Myswitch;
                                }
                                else
                                    IsMove = false;
                                ofset = 0;
                                position.Y = currentY;
                            }
                            else
                            {
                                if (wp <= currentY)
                                {
                                    ofset = currentY - position.Y;
                                }
                            }
                        }
                        else if (DirectionY == -1)
                        {
                            if (position.Y >= currentY)
                            {
                                if (this.AutoMode)
                                {
                                    Myswitch = !Myswitch;
                                }
                                else
                                    IsMove = false;
                                ofset = 0;
                                position.Y = currentY;
                            }
                            else
                                if (wp >= currentY)
                                {
                                    ofset = currentY - position.Y;
                                }
                        }

                    }
                }
            }
            // Scene registration happens only when the caller passes parametr, while the movement
            // above runs either way.
            if (parametr)
            {
                // dodajemy wszystkie potrzebne elementy do sceny
                Scene.AddObject(this);
            }
        }
        /// <summary>
        /// Wywolany gdy parametry obiektu zostana zmienione
        /// </summary>
        public override void ChangeParametrs()
        {
            // Editor hook: the current position becomes the new anchor, so dragging the platform
            // in the editor moves both ends of its travel.
            StartupPoint = Position;
        }

        /// <summary>
        /// Draws the whole texture around its centre point at the camera-relative position, with no
        /// rotation and scale 1.
        /// </summary>
        public override void Draw(MyGameTime time)
        {
            GameServices.Sprite.Draw(
                this.MyTexture.Texture, this.Position - Camera.World, null,
                this.ObiectColor, 0, mytexture.Center, 1f,
                SpriteEffects.None, 0);
        }

        /// <summary>
        /// Chwilowa wersja przeciazeniu kolizji. PlayerCollision
        /// </summary>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            // Passable platforms never collide. Player contacts go to PlayerCollision. Any other
            // collider always receives CollisionAct with the overlap depth, even when it is zero,
            // and only a Bolt with a real overlap reports true.
            bool result = false;

            if (Collision == ECollisionType.Passable)
                return false;

            if (_Collider.Collision == ECollisionType.Player)
            {
                result = PlayerCollision(_Collider);
            }
            else
            {
                Rectangle rect = this.BoundingRectangle;
                Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, rect);
                if (_Collider.Collision == ECollisionType.Bolt &&
                    depth != Vector2.Zero)
                {
                    result = true;
                }
                _Collider.CollisionAct(this.Collision, depth);
            }
            return result;
        }

        /// <summary>
        /// Obszar kolizyjny platformy ze Playerem
        /// </summary>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // The cast relies on every collider marked Player being a Player instance.
            Player player = (Player)_Collider;
            bool result = false;
            Rectangle rect = this.BoundingRectangle;
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, rect);

            if (depth != Vector2.Zero)
            {
                float absDepthX = Math.Abs(depth.X);
                float absDepthY = Math.Abs(depth.Y);
                // ProviousButton at or above rect.Top means the player came from above, so they
                // are marked grounded. A player that is not normal is grounded only when not on a
                // wall.
                if (player.ProviousButton <= rect.Top)
                {
                    if (player.IsNormal)
                    {
                        player.IsOnGround = true;
                    }
                    else
                        if (!player.IsOnWall)
                        {
                            player.IsOnGround = true;
                        }
                }

                // Solid (non-Platform) contact: the player is pushed out along the axis of smaller
                // overlap. For example, depth (-12, -3) pushes the player up by 3 rather than
                // sideways by 12.
                if (Collision != ECollisionType.Platform)
                {
                    if (absDepthY < absDepthX)
                    {

                        _Collider.Position = new Vector2
                            (_Collider.Position.X, _Collider.Position.Y + depth.Y);
                        result = true;
                        // A positive Y depth pushes the player down, meaning they hit the
                        // underside, so their jump is cut off.
                        if (depth.Y > 0)
                        {
                            player.DisableJumping();
                        }
                        if (IsMove)
                        {
                            if (MoveOx)
                            {
                                // Horizontal carry applies only to a player on top (depth.Y < 0)
                                // whose XDirection times ofset is not negative. XDirection 1 with
                                // ofset 20 is carried; XDirection -1 with ofset 20 is not.
                                float moveOfset = player.XDirection * ofset;
                                if (moveOfset >= 0)
                                {
                                    if (depth.Y < 0)
                                    {
                                        _Collider.Position += new Vector2(ofset, 0);
                                    }
                                }
                            }
                            else
                            {
                                // A player standing on top is moved by the platform's pending
                                // vertical step.
                                if (depth.Y < 0)
                                {
                                    _Collider.Position += new Vector2(0, ofset);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Side contact only pushes the player out horizontally, with no carry.
                        _Collider.Position = new Vector2
                            (_Collider.Position.X + depth.X, _Collider.Position.Y);
                        result = true;
                    }
                }
                else
                {
                    // For a one-way Platform, only a landing is resolved: the vertical overlap
                    // must be the smaller one, and ProviousButton must be at most 10 units below
                    // the top. Otherwise the player passes through from below or from the side.
                    if (absDepthY < absDepthX &&
                        player.ProviousButton <= (rect.Top + 10))
                    {
                        _Collider.Position = new Vector2
                            (_Collider.Position.X, _Collider.Position.Y + depth.Y);
                        result = true;
                        if (IsMove)
                        {
                            if (MoveOx)
                            {
                                float moveOfset = player.XDirection * ofset;
                                if (moveOfset >= 0)
                                {
                                    if (depth.Y < 0)
                                    {
                                        _Collider.Position += new Vector2(ofset, 0);
                                    }
                                }
                            }
                            else
                            {
                                // Vertical carry here has no depth.Y check, since the
                                // ProviousButton test above already limits this branch to
                                // landings.
                                _Collider.Position += new Vector2(0, ofset);
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Nothing that touches the platform changes it.
        /// </summary>
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
        }

        /// <summary>
        /// Reuses the cached switcher index while it is in range and still carries this
        /// SwitchNumber; otherwise it rescans with FindId. A change in the switch's IsOn starts a
        /// run toward the new state, so turning the switch off mid-run sends the platform back.
        /// </summary>
        public void HandleCollision()
        {
            if (this.MyID >= 0)
            {
                if (MyID < level.LevelWorlds[(int)WorldType].Switchers.Count)
                {
                    if (level.LevelWorlds[(int)WorldType].Switchers[MyID].SwitchNumber == this.SwitchNumber)
                    {
                        bool temp = level.LevelWorlds[(int)WorldType].Switchers[MyID].IsOn;
                        if (temp != this.Myswitch)
                        {
                            this.IsMove = true;
                            Myswitch = temp;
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
        /// Linear scan of the current world's switchers for the first one whose SwitchNumber
        /// matches. It caches that index and starts a run if the switch state differs from
        /// Myswitch. With no match MyID stays -1, and the scan repeats on every Update outside
        /// AutoMode.
        /// </summary>
        public void FindId()
        {
            MyID = -1;
            for (int i = 0; i < level.LevelWorlds[(int)WorldType].Switchers.Count; i++)
            {
                if (level.LevelWorlds[(int)WorldType].Switchers[i].SwitchNumber == this.SwitchNumber)
                {
                    MyID = i;
                    bool temp = level.LevelWorlds[(int)WorldType].Switchers[i].IsOn;
                    if (temp == this.Myswitch)
                        break;
                    this.IsMove = true;
                    this.Myswitch = temp;
                    return;
                }
            }
        }

        /// <summary>
        /// Editor constructor: loads the texture through the memory manager, anchors at _Position
        /// and binds to the level being edited. The defaults give a one-way Platform on the X axis
        /// with zero velocity, so it stays still until configured. LocalBound takes the texture's
        /// collision rectangle.
        /// </summary>
        public WalkingFloor(string _TextureKey, MemoryMenager _Memory,
            string _Name, Vector2 _Position)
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
            this.Velocity = Vector2.Zero;
            this.level = EditorControl.EditedLevel;
            this.AutoMode = false;
            LocalBound = new Rectangle
                (mytexture.CollisionX, mytexture.CollisionY,
                mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
        }

        /// <summary>
        /// Bare constructor used by Clone. It leaves level null and every other field at its
        /// default.
        /// </summary>
        public WalkingFloor()
        {
            MyTexture = null;
            Name = "Pusty Obiekt";
        }

        /// <summary>
        /// Copies configuration but not run state: IsMove is false and the anchor is taken from the
        /// current position. level is assigned before WorldType because that setter reads level,
        /// and the world comes from the level's WorldType rather than this platform's.
        /// </summary>
        public object Clone()
        {
            WalkingFloor temp = new WalkingFloor();
            temp.Name = this.Name;
            temp.Collision = this.Collision;
            temp.IsAlive = this.IsAlive;
            temp.IsHiden = this.IsHiden;
            temp.MyTexture = this.MyTexture;
            temp.ObiectColor = this.ObiectColor;
            temp.Position = this.Position;
            temp.SceneLayer = this.SceneLayer;
            temp.FrameHeight = this.FrameHeight;
            temp.FrameWidth = this.FrameWidth;
            temp.LocalBound = this.LocalBound;
            temp.DirectionX = this.DirectionX;
            temp.DirectionY = this.DirectionY;
            temp.IsMove = false;
            temp.level = this.level;
            temp.MoveOx = this.MoveOx;
            temp.Myswitch = this.Myswitch;
            temp.RangeX = this.RangeX;
            temp.RangeY = this.RangeY;
            temp.SwitchNumber = this.SwitchNumber;
            temp.Velocity = this.Velocity;
            temp.StartupPoint = temp.Position;
            temp.AutoMode = this.AutoMode;
            temp.WorldType = this.level.WorldType;
            return temp;
        }

        #region Serializer

        /// <summary>
        /// Type tag that SaveData writes first. Streams with version 2 or later also carry
        /// WorldType.
        /// </summary>
        public short obid = 28;
        private byte ver = 2;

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

        /// <summary>
        /// Writes StartupPoint rather than the live Position, so a saved level reloads the platform
        /// at its anchor. The field order must match RetriveData exactly.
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
            w.Write(AutoMode);
            w.Write((int)WorldType);
        }
        /// <summary>
        /// Reads from the version byte on, since ObID is not read here. The order mirrors SaveData.
        /// </summary>
        public void RetriveData(SerializerReader r)
        {
            byte version = r.ReadByte();
            string key = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(key);
            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            IsAlive = r.ReadBool();
            IsHiden = r.ReadBool();
            ObiectColor = r.ReadColor();
            StartupPoint = r.ReadVector2();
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
            // Streams older than version 2 have no world value and keep the default. The backing
            // field is set directly, bypassing the WorldType setter, which needs level, and level
            // is only assigned at the end of this method.
            if (version >= 2)
            {
                worldtype = (ECurrentWorld)r.ReadInt();
            }
            // Collision bounds and frame sizes are rebuilt from the loaded texture instead of
            // being stored.
            LocalBound = new Rectangle
                (mytexture.CollisionX, mytexture.CollisionY,
                mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;

            this.level = GameSerializer.LoadLevel;
        }
        #endregion

    }
}
