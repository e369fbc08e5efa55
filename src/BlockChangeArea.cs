/*
 * A rectangular area, sized by AreaWidth, AreaHeight and Scale around Position, that blocks the
 * player from changing while the player overlaps it. CollisionDetect handles only player
 * colliders: on overlap it sets PlayerCanChange to false and passes the area's collision type and
 * overlap depth to the player; with no overlap it clears action. In edit mode with
 * EditorControl.AreaEnabled, Update re-adds the area to the Scene, and Draw renders its texture
 * stretched over the area at reduced strength. SaveData and RetriveData store the editable fields
 * in a fixed order, and loading rebuilds texture-derived bounds.
 */
using System;
using System.ComponentModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    [Serializable()]
    public class BlockChangeArea : AControlObiect, ICloneable, IObiect, IGameSerializable
    {

        /// <summary>
        /// Cleared by ChangeParametrs, and by CollisionDetect when a player collider does not
        /// overlap.
        /// </summary>
        public bool action;
        public short obid = 57;
        private byte ver = 1;
        /// <summary>
        /// Level the area belongs to: the editor's level when built in the editor,
        /// GameSerializer.LoadLevel when loaded, and shared by reference in Clone.
        /// </summary>
        private Level level ;

        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "BlockChangeArea";
        public const int ThisID = 15;

        [Description("Grupa do jakiej nalzey ten Obiekt")]
        [Category("Informacje o Obiekcie")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        [Category("Informacje o Obiekcie")]
        public string ClassName
        {
            get { return ThisClassName; }
        }
        [Description("Unikalny numer Obiektu")]
        [Category("Informacje o Obiekcie")]

        public int ID
        {
            get { return ThisID; }
        }
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }


        /// <summary>
        /// Unscaled area size in pixels; Scale multiplies both values when RectArea is built.
        /// </summary>
        private int areawidth =200;
        private int areaheight =100;
        protected float scale = 1;
        private Vector2 Center=Vector2.Zero;
        [Category("Efekty tego obiektu")]
        [Description("szerokosc obszaru kolizyjnego")]
        public int AreaWidth
        {
            get { return areawidth; }
            set
            {
                areawidth = value;
            }
        }
        [Description("Wyskokosc obszaru kolizyjnego")]
        [Category("Efekty tego obiektu")]
        public int AreaHeight
        {
            get { return areaheight; }
            set
            {
                areaheight = value;
            }

        }       
        [Category("Efekty tego obiektu")]
        [Description("Okresla skale tego obiektu. 1 -skal = 100%")]
        public float Scale
        {
            get { return scale; }
            set { scale = value; }
        }
        [Category("Wspolzedne textury")]
        [Description("Faktyczny obszar jaki zajmuje ten obiekt " )]
        public override Rectangle RectArea
        {
            get 
            {

                // Centres the area on Position. Example: Position.X 500, areawidth 200 and Scale
                // 1.5 give X = 500 - 1.5 * 100 = 350 and width 300. The halving is integer
                // division before scaling, so for an odd width such as 201 the half is 100.
                return new Rectangle((int)(this.Position.X - Scale * (areawidth / 2)), (int)(this.Position.Y - Scale * (areaheight / 2)), (int)(Scale * areawidth), (int)(Scale * areaheight));
            }
        }
        [Category("Wspolzedne textury")]
        [Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        public override Rectangle BoundingRectangle
        {
            // Collision uses the scaled area rather than LocalBound, which comes from the
            // texture's collision box.
            get { return RectArea; }
        }


        /// <summary>
        /// Loads the texture through the memory manager and takes LocalBound and frame size from
        /// it, so _TextureKey must name a texture the manager can load.
        /// </summary>
        public BlockChangeArea(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            this.MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            this.Name = _Name;
            this.Collision = ECollisionType.Impassable;
            this.Position = _Position;
            this.IsAlive = true;
            this.IsHiden = false;
            this.ObiectColor = Color.PaleVioletRed;
            this.SceneLayer = 4;
            this.LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
            this.level = EditorControl.EditedLevel;
        }
        /// <summary>
        /// Leaves MyTexture null, so Draw and SaveData need a texture assigned first, as Clone and
        /// RetriveData do.
        /// </summary>
        public BlockChangeArea()
        {
            this.MyTexture = null;
            this.Name = "Pusty obiekt";

        }

        #region  IClonneable
        /// <summary>
        /// Zwraca dokladany obiekt tego samego typu
        /// </summary>
        public object Clone()
        {
            BlockChangeArea Area = new BlockChangeArea();
            Area.Name = this.Name;
            Area.Collision = this.Collision;
            Area.IsAlive = this.IsAlive;
            Area.IsHiden = this.IsHiden;
            Area.MyTexture = this.MyTexture;
            Area.ObiectColor = this.ObiectColor;
            Area.Position = this.Position;
            Area.SceneLayer = this.SceneLayer;
            Area.FrameHeight = this.FrameHeight;
            Area.FrameWidth = this.FrameWidth;
            Area.LocalBound = this.LocalBound;
            Area.scale = this.scale;
            Area.areaheight = this.areaheight;
            Area.areawidth = this.areawidth;
            Area.level = this.level;
            return Area;

        }
        #endregion
        #region IGameSerializable

        [Browsable(false)]
        public short ObID { get { return this.obid; } set { this.obid = value; } }
        [Browsable(false)]
        public byte Ver { get { return this.ver; } set { this.ver = value; } }
        #region  Save_Retrive
        /// <summary>
        /// Zapisuje dane obiektu do pliku
        /// </summary>
        public void SaveData(SerializerWriter w)
        {

            w.Write(this.ObID); 
            w.Write(this.Ver);

            w.Write(this.MyTexture.Key);
            w.Write(this.Name);
            w.Write((int)this.Collision);
            w.Write(this.IsAlive);
            w.Write(this.IsHiden);
            w.Write(this.ObiectColor);
            w.Write(this.Position);
            w.Write(this.SceneLayer);
            w.Write(this.Scale);
            w.Write(this.AreaWidth);
            w.Write(this.AreaHeight);

        }
        /// <summary>
        /// Odczytuje dane obiektu z pliku
        /// </summary>
        public void RetriveData(SerializerReader r)
        {

            // Reads the byte in Ver's position and discards it; ObID is not read here, so the
            // reader is expected to be past it already.
            r.ReadByte();
           string key = r.ReadString();
            this.MyTexture = GameSerializer.MemoryType.Load<GameTexture>(key);
            this.Name = r.ReadString();
            this.Collision = (ECollisionType)r.ReadInt();
            this.IsAlive = r.ReadBool();
            this.IsHiden = r.ReadBool();
            this.ObiectColor = r.ReadColor();
            this.Position = r.ReadVector2();
            this.SceneLayer = r.ReadInt();
            // Bounds and frame size are rebuilt from the loaded texture rather than stored, so
            // they follow any change to that texture.
            this.LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
            this.Scale = r.ReadFloat();
            this.AreaWidth=r.ReadInt();
            this.AreaHeight = r.ReadInt();
            this.level = GameSerializer.LoadLevel;
        }
        #endregion
        #endregion
        #region  AObiect
        /// <summary>
        /// Shifts the area by the camera into screen space and stretches the whole texture over it.
        /// Multiplying the Color by 0.3f scales all four channels, alpha included, so the area
        /// draws faint.
        /// </summary>
        public override void Draw(MyGameTime time)
        {
            Rectangle pos = RectArea;
            pos.X -= (int)Camera.World.X;
            pos.Y -= (int)Camera.World.Y;
            GameServices.Sprite.Draw(this.MyTexture.Texture,
                pos,
                null,
               this.ObiectColor * 0.3f, 0, Microsoft.Xna.Framework.Vector2.Zero, SpriteEffects.None, 0);
        }
        public override void Update(MyGameTime time, bool parametr)
        {   
            // Only in edit mode, with areas enabled, does the object add itself to the Scene on
            // each update.
            if (Scene.SceneMode == EGameMode.EditMode )
            {
                if (EditorControl.AreaEnabled)
                    Scene.AddObject(this);
            }                
        }
        /// <summary>
        /// Resets action so the next collision check starts clear.
        /// </summary>
        public override void ChangeParametrs() 
        {
            this.action = false;
        }
        public override void RestartElement() { }
        #endregion
        #region ICollidableObiect

        /// <summary>
        /// Passable areas never collide, and non-player colliders are ignored and return false.
        /// </summary>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool result = false;
            if (Collision == ECollisionType.Passable)
                return false;
            if (_Collider.Collision == ECollisionType.Player)
            {
                result = PlayerCollision(_Collider);
                if (!result)
                    action = false;

            }

            return result;
        }

        private bool PlayerCollision(ICollidableObiect _Collider)
        {

            // The cast assumes any collider reporting ECollisionType.Player is a Player instance;
            // otherwise it throws InvalidCastException.
            Player player = (Player)_Collider;

            bool Colli = false;
            // The collision depth.  
            Rectangle RecBox = BoundingRectangle;
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, RecBox);
            // A zero depth is treated as no overlap.
            if (depth != Vector2.Zero)
            {
                player.PlayerCanChange = false;
                Colli = true;
                // Passes the area's own collision type, Impassable unless changed, so the player
                // receives that type along with the depth.
                _Collider.CollisionAct(Collision, depth);
            }


            return Colli;

        }
        /// <summary>
        /// The area itself does not react when it is hit.
        /// </summary>
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {



        }
        #endregion
    }
}
