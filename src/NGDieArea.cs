#region This ohject will kill the player entering its area
// This ohject will kill the player entering its area (normal, demon or both)
#endregion
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;



namespace Cleaner
{
    /// <summary>
    /// Kills a player whose bounding rectangle overlaps this area, choosing by the player's form:
    /// normal, demon, or both. Every overlap is also reported back to the player as a collision.
    /// </summary>
    [Serializable]
    public class NGDieArea : AControlObiect, ICloneable, IObiect, IGameSerializable
    {
        /// <summary>
        /// The group, class name and ID constants are only read back through the IObiect properties
        /// below. ThisID (15) is separate from the obid value (77) that SaveData writes into the
        /// stream.
        /// </summary>
        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "NGDieArea";
        public const int ThisID = 15;

        /// <summary>
        /// The constructor sets this from EditorControl.EditedLevel, RetriveData sets it from
        /// GameSerializer.LoadLevel, and Clone copies it.
        /// </summary>
        private Level level;

        #region IObiect Implementation
        [Category("Informacje o Obiekcie")]
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group { get { return ThisObiectGroup; } }
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName { get { return ThisClassName; } }
        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID { get { return ThisID; } }
        // Obiect Name
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }
        #endregion
        /// <summary>
        /// The unscaled area size in pixels, 200 by 100 by default. RectArea centres it on Position
        /// and multiplies it by scale.
        /// </summary>
        private int areawidth = 200;
        private int areaheight = 100;
        private Vector2 Center = Vector2.Zero;

        #region Width/Height
        [Category("Efekty tego obiektu")]
        [Description("szerokosc obszaru kolizyjnego")]
        public int AreaWidth { get { return areawidth; } set { areawidth = value; } }
        [Category("Efekty tego obiektu")]
        [Description("Wyskokosc obszaru kolizyjnego")]
        public int AreaHeight { get { return areaheight; } set { areaheight = value; } }
        #endregion


        #region Autokill Feature - This Obiect kill player with no mercy
        /// <summary>
        /// Passed to Player.PrepareDie on every kill this area triggers. It defaults to true, and
        /// streams older than version 2 keep that default.
        /// </summary>
        private bool autozabijanie = true;
        [Category("Auto Zabijanie")]
        [Description("TRUE - obiekt zabija nawet w trybie EasyMode")]
        public bool AutoZabijanie { get { return autozabijanie; } set { autozabijanie = value; } }
        #endregion


        #region Scale
        /// <summary>
        /// Multiplies both area dimensions in RectArea, so 1 keeps AreaWidth by AreaHeight
        /// unchanged.
        /// </summary>
        protected float scale = 1;
        [Category("Efekty tego obiektu")]
        [Description("Okresla skale tego obiektu. 1 -skal = 100%")]
        public float Scale { get { return scale; } set { scale = value; } }
        #endregion

        #region Kogo zabija ?
        /// <summary>
        /// Decides which player form dies on overlap. It starts at the enum's default value unless
        /// set, loaded or cloned.
        /// </summary>
        protected ENGPlayerDieType zabijanygracz;

        [Category("Efekty tego obiektu")]
        [Description(" Okresla kogo zabija ten obiekt. Both - deona i zwyklego")]
        public ENGPlayerDieType ZabijanyGracz { get { return zabijanygracz; } set { zabijanygracz = value; } }
        #endregion

        #region Bounds
        
        [Category("Wspolzedne textury")]
        [Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        public override Rectangle RectArea
        {
            // Halving uses integer division before scaling. With Position (400,300), areawidth
            // 200, areaheight 100 and Scale 1.5, X = 400 - 1.5*100 = 250 and Y = 300 - 1.5*50 =
            // 225, giving 300 by 150. An odd width such as 201 halves to 100, so the box sits half
            // a pixel off centre.
            get { return new Rectangle((int)(Position.X - Scale * (areawidth / 2)), (int)(Position.Y - Scale * (areaheight / 2)),
             (int)(Scale * areawidth), (int)(Scale * areaheight));
            }
        }
        
        /// <summary>
        /// Collision uses this rectangle, so the kill zone is exactly the scaled area and not the
        /// texture's own bounds.
        /// </summary>
        [Category("Wspolzedne textury")]
        [Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        public override Rectangle BoundingRectangle { get { return RectArea; } }
        #endregion

        #region Methods
        public override void Draw(MyGameTime time)
        {
            // RectArea is in world coordinates. Subtracting the camera's world offset turns it
            // into screen coordinates for the sprite batch.
            Rectangle bbb = RectArea; 
            bbb.X -= (int)Camera.World.X;
            bbb.Y -= (int)Camera.World.Y;
            // The texture is stretched over the whole area and tinted with ObiectColor at 30%
            // strength, which is red by default from the constructor.
            GameServices.Sprite.Draw(MyTexture.Texture, bbb, null, ObiectColor * 0.3f, 0, Vector2.Zero, SpriteEffects.None, 0);
                                 
        }

        public override void Update(MyGameTime time, bool parametr)
        {
            // The area queues itself for drawing only in edit mode with area display switched on.
            // In every other case this Update adds nothing to the scene, so the area is not drawn
            // through it.
            if (Scene.SceneMode == EGameMode.EditMode && EditorControl.AreaEnabled)
                Scene.AddObject(this);
        }

        /// <summary>
        /// Resets the action flag, the same reset that CollisionDetect does when the player is not
        /// overlapping.
        /// </summary>
        public override void ChangeParametrs() { action = false; }
        public override void RestartElement() { }
        // Collision detection
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool c = false;
            // A Passable area ignores every collider, so setting Collision to Passable turns the
            // kill zone off.
            if (Collision == ECollisionType.Passable)
            {
                return false;
            }
            else
            {
                // Only colliders reporting ECollisionType.Player are tested. Any other collider
                // leaves c false.
                if (_Collider.Collision == ECollisionType.Player)
                {
                    // PlayerCollision returns true on any overlap, even when the player's form is
                    // not the one being killed.
                    c = PlayerCollision(_Collider);
                    if (!c)
                        action = false;
                    
                }
            }
            return c;
        }
        #endregion
        // Player collision
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // The cast assumes any collider typed as Player is a Player instance; any other class
            // throws InvalidCastException here.
            Player p = (Player)_Collider;
            bool collis = false;
            Rectangle r = BoundingRectangle;
            // A zero depth vector is taken to mean the two rectangles do not overlap.
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, r);
            if (depth != Vector2.Zero)
            {
                // Both kills either form. Demon kills only when IsNormal is false, and Normal only
                // when it is true. Any other enum value kills nobody, but the overlap is still
                // reported as a collision.
                if (zabijanygracz == ENGPlayerDieType.Both)
                {
                    p.PrepareDie(AutoZabijanie);
                }
                else
                {
                    if (ZabijanyGracz == ENGPlayerDieType.Demon)
                    {
                        if (!p.IsNormal)
                            p.PrepareDie(AutoZabijanie);
                    }
                    else if (ZabijanyGracz == ENGPlayerDieType.Normal)
                    {
                        if (p.IsNormal)
                            p.PrepareDie(AutoZabijanie);
                    }
                }
                collis = true;
                // The player receives this area's collision type, Impassable from the constructor
                // or whatever was loaded, together with the overlap depth. This happens whether or
                // not PrepareDie was called.
                _Collider.CollisionAct(Collision, depth);
            }
            return collis;

        }
        public bool action;
        /// <summary>
        /// Intentionally empty: the area itself does not react when something hits it.
        /// </summary>
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {

        }
        #region Constructors
        /// <summary>
        /// LocalBound and the frame size come from the loaded texture's collision box. The area is
        /// Impassable, visible, red and on scene layer 4.
        /// </summary>
        public NGDieArea(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            Name = _Name;
            this.Collision = ECollisionType.Impassable;
            this.Position = _Position;
            IsAlive = true;
            IsHiden = false;
            ObiectColor = Color.Red;
            SceneLayer = 4;
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);

            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
            level = EditorControl.EditedLevel;
        }

        /// <summary>
        /// Used by Clone and by loading before RetriveData. MyTexture stays null until assigned,
        /// and Draw, SaveData and the constructor above all dereference it.
        /// </summary>
        public NGDieArea()
        {
            MyTexture = null;
            Name = "Pusty obiekt";
        }
        #endregion
        #region Methods - Clone, IO


        /// <summary>
        /// Copies every stored setting, including the private size, scale and level fields. The
        /// public action flag is not copied, so the clone starts with it false.
        /// </summary>
        public object Clone()
        {
            NGDieArea n = new NGDieArea();
            n.Name = Name;
            n.Collision = Collision;
            n.IsAlive = IsAlive;
            n.IsHiden = IsHiden;
            n.MyTexture = MyTexture;
            n.ObiectColor = ObiectColor;
            n.Position = Position;
            n.SceneLayer = SceneLayer;
            
            n.FrameHeight = FrameHeight;
            n.FrameWidth = FrameWidth;
            n.LocalBound = LocalBound;

            n.scale = scale;
            n.areaheight = areaheight;
            n.areawidth = areawidth;

            n.level = level;
            n.ZabijanyGracz = ZabijanyGracz;
            n.AutoZabijanie = AutoZabijanie;

            return n;
        }
#region IO - Interface
            // Entity ID
        public short obid = 77;
        /// <summary>
        /// Written first by SaveData. RetriveData starts at the version byte, so it expects ObID to
        /// have been read already.
        /// </summary>
        [Browsable(false)]
        public short ObID { set { obid = value; } get { return obid; } }

        [Browsable(false)]
        public byte Ver { set { ver = value; } get { return ver; } }
        /// <summary>
        /// Version 2 adds the AutoZabijanie flag at the end of the record.
        /// </summary>
        private byte ver = 02;
        // Save data
        public void SaveData(SerializerWriter w)
        {
            // The write order must match RetriveData field for field. The texture is stored only
            // by its key, and the frame size and LocalBound are not stored at all.
            w.Write(ObID);
            w.Write(Ver);
            w.Write(MyTexture.Key);
            w.Write(Name);
            w.Write((int)Collision);
            w.Write(IsAlive);
            w.Write(IsHiden);
            w.Write(ObiectColor);
            w.Write(Position);
            w.Write(SceneLayer);
            w.Write(Scale);
            w.Write(AreaWidth);
            w.Write(AreaHeight);

            w.Write((int)ZabijanyGracz);
            w.Write(AutoZabijanie);
        }
        // Retrive data
        public void RetriveData(SerializerReader r)
        {
            // This local version shadows the field and controls only whether the AutoZabijanie
            // flag is read.
            byte ver = r.ReadByte();
            string Key = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(Key);

            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            IsAlive = r.ReadBool();
            IsHiden = r.ReadBool();
            ObiectColor = r.ReadColor();
            Position = r.ReadVector2();
            SceneLayer = r.ReadInt();

            // LocalBound and the frame size are rebuilt from the reloaded texture rather than read
            // from the stream.
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;

            Scale = r.ReadFloat();
            AreaWidth = r.ReadInt();
            AreaHeight = r.ReadInt();
            ZabijanyGracz = (ENGPlayerDieType)r.ReadInt();
            // Streams older than version 2 end after ZabijanyGracz, so AutoZabijanie keeps its
            // current value, true by default.
            if (ver >= 2)
                AutoZabijanie = r.ReadBool();
            level = GameSerializer.LoadLevel;

        }
        #endregion
        #endregion
    }

}
