/*
 * Defines a rectangular, semi-transparent zone centred on Position that lifts the Player upward.
 * Its size is AreaWidth by AreaHeight multiplied by Scale. When the collider is the Player,
 * CollisionDetect hands off to PlayerCollision. That method sets the action flag once the player's
 * bottom edge comes within PowerDistance of the zone's bottom. From then on, every overlapping
 * check subtracts NormalJumpPower or DemonJumpPower from Player.UnGravity. The flag stays set
 * until a player check finds no overlap or RestartElement runs. SaveData and RetriveData share one
 * fixed field order, and Clone copies the same editable values.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.ComponentModel;

namespace Cleaner
{
    /// <summary>
    /// Ten obiekt umożliwia wybicie się Playera bez
    /// powiększeń czy pojazdów.
    /// 
    /// Obiekt ten jest domyślnie ukryty w edytorze.
    /// </summary>
    [Serializable]
    public class GassArea : AControlObiect, ICloneable, IObiect, IGameSerializable
    {
        /// <summary>
        /// Fixed identity values returned by Group, ClassName and ID, so every instance reports the
        /// same ones.
        /// </summary>
        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "GassArea";
        public const int ThisID = 15;

        /// <summary>
        /// Grupa do jakiej nalzey ten Obiekt
        /// </summary>
        [CategoryAttribute("Informacje o Obiekcie"),
        DescriptionAttribute("Grupa do jakiej nalzey ten Obiekt")
        ]
        public string Group { get { return ThisObiectGroup; } }

        /// <summary>
        /// Nazwa klasy i jednoczescie identyfikator obiektu
        /// </summary>
        [CategoryAttribute("Informacje o Obiekcie"),
        DescriptionAttribute("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName { get { return ThisClassName; } }


        /// <summary>
        /// Unikalny numer Obiektu
        /// </summary>
        [CategoryAttribute("Informacje o Obiekcie"),
        DescriptionAttribute("Unikalny numer Obiektu")]
        public int ID { get { return ThisID; } }

        /// <summary>
        /// Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora
        /// </summary>
        [CategoryAttribute("Informacje o Obiekcie"),
        DescriptionAttribute("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }


        /// <summary>
        /// Unscaled width in pixels; RectArea multiplies it by Scale, so the default 200 at Scale 1
        /// gives a zone 200 wide.
        /// </summary>
        private int areawidth = 200;

        /// <summary>
        /// szerokosc obszaru kolizyjnego
        /// </summary>
        [CategoryAttribute("Parametry Obiektu"),
        DescriptionAttribute("szerokosc obszaru kolizyjnego")]
        public int AreaWidth
        {
            get { return areawidth; }
            set { areawidth = value; }
        }


        private int areaheight = 300;

        /// <summary>
        /// Wyskokosc obszaru kolizyjnego
        /// </summary>
        [CategoryAttribute("Parametry Obiektu"),
        DescriptionAttribute("Wyskokosc obszaru kolizyjnego")]
        public int AreaHeight
        {
            get { return areaheight; }
            set { areaheight = value; }
        }

        private Vector2 Center = Vector2.Zero;
        /// <summary>
        /// Multiplier applied to both area dimensions in RectArea; it changes neither the jump
        /// powers nor PowerDistance.
        /// </summary>
        protected float scale = 1.0f;

        /// <summary>
        /// Okresla skale tego obiektu. 1 -skal = 100%
        /// </summary>
        [CategoryAttribute("Parametry Obiektu"),
        DescriptionAttribute("Okresla skale tego obiektu. 1 -skal = 100%")]
        public float Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        /// <summary>
        /// Amount subtracted from Player.UnGravity on each overlapping check while action is set
        /// and Player.IsNormal is false.
        /// </summary>
        private float demonjumppower = 4.5f;

        /// <summary>
        /// Okresla sile wybicia Playera gdy jest Demonem
        /// </summary>
        [CategoryAttribute("Parametry Obiektu"),
        DescriptionAttribute("Okresla sile wybicia Playera gdy jest Demonem")]
        public float DemonJumpPower
        {
            get { return demonjumppower; }
            set { demonjumppower = value; }
        }

        /// <summary>
        /// Used instead of DemonJumpPower when Player.IsNormal is true; both default to 4.5.
        /// </summary>
        private float normaljumppower = 4.5f;

        /// <summary>
        /// Okresla sile wybicia Playera gdy jest Normalny
        /// </summary>
        [CategoryAttribute("Parametry Obiektu"),
        DescriptionAttribute("Okresla sile wybicia Playera gdy jest Normalny")]
        public float NormalJumpPower
        {
            get { return normaljumppower; }
            set { normaljumppower = value; }
        }

        /// <summary>
        /// Measured from the zone's bottom edge to the player's bottom edge, and not multiplied by
        /// Scale, so a scaled zone keeps the same trigger band; a player inside this band sets
        /// action.
        /// </summary>
        private float powerdistance = 100f;

        /// <summary>
        /// Okresla odleglosc od dolu strefy . W tym obszarze dziala najwieksza sila wybicia
        /// </summary>
        [CategoryAttribute("Parametry Obiektu"),
        DescriptionAttribute("Okresla odleglosc od dolu strefy . W tym obszarze dziala najwieksza sila wybicia ")]
        public float PowerDistance
        {
            get { return powerdistance; }
            set { powerdistance = value; }
        }

        /// <summary>
        /// Faktyczny obszar jaki zajmuje ten obiekt 
        /// </summary>
        [CategoryAttribute("Wspolzedne textury"),
        DescriptionAttribute("Faktyczny obszar jaki zajmuje ten obiekt ")]
        public override Rectangle RectArea
        {
            get
            {
                // The half sizes are integer-divided before scaling, so Position is the centre:
                // Position (500, 400) at Scale 1 gives X 400, Y 250, size 200 by 300; at Scale
                // 1.5, X becomes 500 - 150 = 350 and the width 300. An odd width such as 201
                // halves to 100, so the rectangle reaches one pixel further to the right of
                // Position than to the left.
                return new Rectangle((int)((Position.X) - (Scale * (areawidth / 2))),
               (int)((Position.Y) - (Scale * (areaheight / 2))),
               (int)(Scale * areawidth),
               (int)(Scale * areaheight));
            }
        }

        /// <summary>
        /// Faktyczny obszar jaki zajmuje ten obiekt 
        /// </summary>
        [CategoryAttribute("Wspolzedne textury"),
        DescriptionAttribute("Faktyczny obszar jaki zajmuje ten obiekt ")]
        public override Rectangle BoundingRectangle
        {
            get
            {
                // Collision uses the same rectangle that Draw fills, so LocalBound from the
                // texture plays no part here.
                return RectArea;
            }
        }

        public override void Draw(MyGameTime time)
        {
            // RectArea is in world coordinates, so the camera's world offset is subtracted to
            // reach screen space; the texture is stretched over the whole zone at 30 percent of
            // ObiectColor.
            Rectangle screenRect = RectArea;
            screenRect.X -= (int)Camera.World.X;
            screenRect.Y -= (int)Camera.World.Y;
            GameServices.Sprite.Draw(MyTexture.Texture, screenRect , null, ObiectColor * 0.3f, 0, Vector2.Zero, SpriteEffects.None, 0);
        }

        public override void RestartElement()
        {
            // Clears the latched lift so a restarted level does not keep pushing the player
            // upward.
            action = false;

        }

        public override void Update(MyGameTime time, bool parametr)
        {
            // The zone adds itself to the scene only in edit mode with EditorControl.AreaEnabled
            // set; in every other case this Update does nothing.
            if (Scene.SceneMode == EGameMode.EditMode && EditorControl.AreaEnabled)
                Scene.AddObject(this);
        }

        public override void  ChangeParametrs()
        {
            
        }

        /// <summary>
        /// Latch set by PlayerCollision and cleared by a non-overlapping player check or
        /// RestartElement; while it is set, every overlapping check adds lift.
        /// </summary>
        public bool action;

        /// <summary>
        /// Taken from EditorControl.EditedLevel or GameSerializer.LoadLevel and copied by Clone; it
        /// is not written by SaveData.
        /// </summary>
        private Level level;

        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool Collised = false;
            // A Passable zone ignores every collider and leaves action unchanged.
            if (Collision == ECollisionType.Passable)
                return false;

            if (_Collider.Collision == ECollisionType.Player)
            {

                // Leaving the zone resets the latch, so on re-entry the player must reach the
                // PowerDistance band again before lift resumes.
                Collised = PlayerCollision(_Collider);
                if(!Collised)
                action = false;
            }

            return Collised;

        }

        /// <summary>
        /// OBsluga kolizji gdy jest odnoszona do playera
        /// </summary>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {


                // The cast relies on every collider whose Collision is Player being a Player
                // instance.
                Player Player = (Player)_Collider;
                bool Collised = false;
                Rectangle RectA = BoundingRectangle;
                Vector2 Cdepth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, RectA);
                if (Cdepth != Vector2.Zero)
                {

                    //obliczenie mocy z jaka ma wybic

                    float playerbottom = Player.BoundingRectangle.Bottom;

                    //obliczenie obszaru znajdujacego sie na gorze 
                    float JumpArea = playerbottom - RectA.Bottom;

                    // The distance is made absolute. With the zone bottom at 550, a player bottom
                    // at 500 gives 50, which is under the default 100, so action is set. A bottom
                    // at 420 gives 130 and adds lift only if action was already set.
                    JumpArea = (float)Math.Abs(JumpArea);

                    // Constant multiplier of 1, so the applied power equals NormalJumpPower or
                    // DemonJumpPower unchanged.
                    float Sila = 1;

                    if (JumpArea < PowerDistance)
                    {
                        if (!action)
                            action = true;
                    }




                    // Lift is applied on every overlapping check while latched, so it accumulates
                    // per call: three checks at 4.5 lower UnGravity by 13.5.
                    if (action)
                    {
                        float JumpPower = 0;

                        if (Player.IsNormal == true)
                            JumpPower = NormalJumpPower * Sila; //max
                        else
                            JumpPower = DemonJumpPower * Sila; //max

                        //wybij go na gorze

                        Player.UnGravity -= JumpPower;
                    }

                    Collised = true;

                    // The player receives this zone's collision type, Impassable as set by the
                    // full constructor, together with the overlap depth.
                    _Collider.CollisionAct(Collision, Cdepth);
                }

                return Collised;

        }

        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
            
        }

        public short obid = 63;
        /// <summary>
        /// Builds the copy through the parameterless constructor and then assigns each field; the
        /// texture and level references are shared with the original. action is not copied, so a
        /// clone starts unlatched.
        /// </summary>
        public object Clone()
        {
            GassArea newob = new GassArea();
            newob.Name = Name;
            newob.Collision = Collision;
            newob.IsAlive = IsAlive;
            newob.IsHiden = IsHiden;
            newob.MyTexture = MyTexture;
            newob.ObiectColor = ObiectColor;
            newob.Position = Position;
            newob.SceneLayer = SceneLayer;
            newob.FrameHeight = FrameHeight;
            newob.FrameWidth = FrameWidth;
            newob.LocalBound = LocalBound;

            newob.scale = scale;
            newob.areaheight = areaheight;
            newob.areawidth = areawidth;

            newob.level = level;

            newob.DemonJumpPower = DemonJumpPower;
            newob.NormalJumpPower = NormalJumpPower;
            newob.PowerDistance = PowerDistance;
            return newob;
        }

        private byte ver = 1;

        /// <summary>
        /// Loads the texture by key and derives LocalBound and the frame sizes from it. The zone is
        /// made Impassable so CollisionDetect does not skip it, and the level comes from
        /// EditorControl.EditedLevel.
        /// </summary>
        public GassArea(string _TextureKey, MemoryMenager _Memory, string _Name,
            Vector2 _Position)
        {
            MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            Name = _Name;
            Collision = ECollisionType.Impassable;

            Position = _Position;
            IsAlive = true;
            IsHiden = false;
            ObiectColor = Color.Coral;
            SceneLayer = 4;
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY,
                mytexture.CollisionWidth, mytexture.CollisionHeight);

            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;


            //inizjlizacja
            level = EditorControl.EditedLevel;

        }

        /// <summary>
        /// Leaves MyTexture null; Clone or RetriveData fill the object afterwards, and a texture
        /// must be set before Draw or SaveData use it.
        /// </summary>
        public GassArea()
        {
            MyTexture = null;
            Name = "Pusty obiekt";
        }


        #region MyRegion

        /// <summary>
        /// Hidden from the property grid; SaveData writes this value first.
        /// </summary>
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
        /// The order is ObID, Ver, texture key, the common object fields, then Scale, AreaWidth,
        /// AreaHeight, DemonJumpPower, NormalJumpPower and PowerDistance; RetriveData must read the
        /// fields in exactly this order.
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
            w.Write(Position);
            w.Write(SceneLayer);
            w.Write(Scale);
            w.Write(AreaWidth);
            w.Write(AreaHeight);
            w.Write(DemonJumpPower);
            w.Write(NormalJumpPower);
            w.Write(PowerDistance);
           
        }

        /// <summary>
        /// Reading begins at the version byte, so the ObID short that SaveData writes first has to
        /// be consumed before this call. The texture is loaded by key through
        /// GameSerializer.MemoryType, and LocalBound and the frame sizes are rebuilt from it rather
        /// than stored.
        /// </summary>
        public void RetriveData(SerializerReader r)
        {
           byte lastVersion = r.ReadByte();
           string Textura = r.ReadString();
           MyTexture = GameSerializer.MemoryType.Load<GameTexture>(Textura);
           Name = r.ReadString();
           Collision = (ECollisionType)r.ReadInt();
           IsAlive = r.ReadBool();
           IsHiden = r.ReadBool() ;
           ObiectColor = r.ReadColor() ;
           Position = r.ReadVector2() ;
           SceneLayer = r.ReadInt() ;
           
           LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY,
                mytexture.CollisionWidth, mytexture.CollisionHeight);

            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;

            Scale = r.ReadFloat();
            AreaWidth = r.ReadInt();
            AreaHeight = r.ReadInt();

            DemonJumpPower = r.ReadFloat();
            NormalJumpPower = r.ReadFloat();

            PowerDistance = r.ReadFloat();

             // The level reference is not serialized; it is taken from GameSerializer.LoadLevel.
             level = GameSerializer.LoadLevel;

        }


        #endregion
    }
}
