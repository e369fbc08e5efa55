/*
 * Provides a solid control block for the scene and editor that stops the player, reports bolts
 * that hit it, and can be cloned and saved. Update may register it with Scene each frame.
 * Collision checks come in through CollisionDetect: a Player collider goes to PlayerCollision, and
 * every other collider gets its own CollisionAct with the computed depth. SaveData and RetriveData
 * must keep the same field order. RetriveData rebuilds LocalBound and the frame sizes from the
 * loaded texture rather than reading them from the stream.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Cleaner
{
    [Serializable]
    public class ColidableControlObiect : AControlObiect, ICloneable, IObiect, IGameSerializable
    {
        #region ObiectParameters

        public const string ThisObiectGroup = "ControlObiects";

        [Description("Grupa do jakiej nalzey ten Obiekt")]
        [Category("Informacje o Obiekcie")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }

        public const string ThisClassName = "ColidableControlObiect";

        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        [Category("Informacje o Obiekcie")]
        public string ClassName
        {
            get { return ThisClassName; }
        }

        public const int ThisID = 201;

        [Description("Unikalny numer Obiektu")]
        [Category("Informacje o Obiekcie")]
        public int ID
        {
            get { return ThisID; }
        }

        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }

        private int MyID = -1;


        /// <summary>
        /// SaveData writes this value first, through ObID. It is 65 for this class and is separate
        /// from ThisID (201).
        /// </summary>
        public short obid = 65;

        /// <summary>
        /// Places one texture frame so that Position is its center: the top-left corner is Position
        /// minus the texture's Center, and the size is one frame. Example: Position (100, 80),
        /// Center (16, 16) and a 32x32 frame give (84, 64, 32, 32). The int casts truncate
        /// fractional positions.
        /// </summary>
        public override Rectangle RectArea
        {
            get
            {
                return new Rectangle((int)(Position.X - this.MyTexture.Center.X), (int)(this.Position.Y - this.MyTexture.Center.Y), this.MyTexture.FrameWidth, this.MyTexture.FrameHeight);
            }
        }

        #endregion ObiectParameters

        /// <summary>
        /// There is no per-run state to reset, so the body is empty.
        /// </summary>
        public override void RestartElement()
        {
        }

        /// <summary>
        /// Registers with Scene only when the caller passes true. With false, the object is not
        /// added this frame.
        /// </summary>
        public override void Update(MyGameTime time, bool parametr)
        {
            if (parametr) Scene.AddObject(this);

        }

        public override void ChangeParametrs() { }

        /// <summary>
        /// Draws the whole texture (null source rectangle) at the camera-relative position, with
        /// the texture's Center as origin so the sprite lines up with RectArea.
        /// </summary>
        public override void Draw(MyGameTime time)
        {
            GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, null, ObiectColor, 0.0f, this.mytexture.Center, 1f, SpriteEffects.None, 0f);

          
        }

        /// <summary>
        /// Returns true only when this block stops the collider: a Player that was pushed back, or
        /// a Bolt with non-zero depth. A Passable block returns before any depth is computed, so
        /// non-player colliders then get no CollisionAct call either.
        /// </summary>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool collision = false;
           
            if (Collision == ECollisionType.Passable) return false;
           

            if (_Collider.Collision == ECollisionType.Player)
            {
                collision = PlayerCollision(_Collider);

            }
            else
            {
                Rectangle box = BoundingRectangle;
                Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, box);

                // A bolt counts as a hit only when the boxes overlap. Every other non-player type
                // gets false here.
                if (_Collider.Collision == ECollisionType.Bolt && depth != Vector2.Zero) collision = true;

                // CollisionAct is called even when the depth is zero, so the collider must handle
                // the no-overlap case itself.
                _Collider.CollisionAct(this.Collision, depth);
            }


            return collision;
        }

        /// <summary>
        /// Resolves the overlap with the player along the axis of smaller penetration and updates
        /// the player's grounded flag. The cast to Player relies on callers reaching here only for
        /// colliders whose Collision is Player.
        /// </summary>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            Player objectType = (Player)_Collider;

            bool collision = false;
            Rectangle box = this.BoundingRectangle;
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, box);

            if (depth != Vector2.Zero)
            {
                float abs_Width = Math.Abs(depth.X);
                float abs_Height = Math.Abs(depth.Y);

                // If ProviousButton is at or above the block's top (a smaller Y), the player is
                // marked as on ground. When IsNormal is false, being on a wall prevents that.
                if (objectType.ProviousButton <= box.Top)
                {
                    if (objectType.IsNormal) objectType.IsOnGround = true;
                    else if (!objectType.IsOnWall) objectType.IsOnGround = true;
                }

                if (this.Collision != ECollisionType.Platform)
                {
                    // Example: depth (10, -3) has abs 3 < 10, so only Y moves, by -3. A tie such
                    // as (4, 4) takes the horizontal branch.
                    if (abs_Height < abs_Width)
                    {
                        _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                        collision = true;
                        // A positive Y push moves the player toward larger Y, away from the
                        // block's underside, so jumping is cut off.
                        if (depth.Y > 0) objectType.DisableJumping();

                    }
                    else
                    {
                        _Collider.Position = new Vector2(_Collider.Position.X + depth.X, _Collider.Position.Y);
                        collision = true;
                    }
                }
                else //platform
                {                  

                    // A platform pushes only vertically, and only when the player started above
                    // its top, so the player can pass through it from the sides and from below.
                    if (abs_Height < abs_Width && objectType.ProviousButton <= box.Top)
                    {
                        _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                        collision = true;

                    }
                }
            }

            return collision;
        }

        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
        }

        /// <summary>
        /// Builds the copy from the empty constructor and then copies placement, look and collision
        /// fields. obid and ver keep their field defaults.
        /// </summary>
        public object Clone()
        {
            ColidableControlObiect _clone = new ColidableControlObiect();
            _clone.Name = this.Name;
            _clone.Collision = this.Collision;
            _clone.IsAlive = this.IsAlive;
            _clone.IsHiden = this.IsHiden;
            _clone.MyTexture = this.MyTexture;
            _clone.ObiectColor = this.ObiectColor;
            _clone.Position = this.Position;
            _clone.SceneLayer = this.SceneLayer;
            _clone.FrameHeight = this.FrameHeight;
            _clone.FrameWidth = this.FrameWidth;
            _clone.LocalBound = this.LocalBound;


            return _clone;
        }

        /// <summary>
        /// Loads the texture by key through the given MemoryMenager and derives LocalBound and the
        /// frame size from it. The block starts Impassable, on layer 4, with a white tint.
        /// </summary>
        public ColidableControlObiect(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            this.IsAlive = true;
            this.IsHiden = true;
            this.MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            this.Name = _Name;
            this.Position = _Position;
            this.SceneLayer = 4;
            this.Collision = ECollisionType.Impassable;
            this.ObiectColor = Color.White;
            this.LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            this.FrameHeight = this.MyTexture.FrameHeight;
            this.FrameWidth = this.MyTexture.FrameWidth;
        }

        /// <summary>
        /// Leaves MyTexture null. RectArea, Draw and SaveData all read it, so Clone or RetriveData
        /// must supply a texture before the object is used.
        /// </summary>
        public ColidableControlObiect()
        {
            this.MyTexture = null;
            this.Name = "Pusty Obiekt";
        }

        /// <summary>
        /// Format version, which SaveData writes right after ObID.
        /// </summary>
        private byte ver = 1;

        #region ISerializable Members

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
        /// Writes fields in a fixed order that RetriveData reads back one for one. The texture is
        /// stored only by its Key. A new field must go at the same position in both methods.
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
        }

        public void RetriveData(SerializerReader r)
        {
            // Skips the version byte. ObID is not read here, so the stream must already be past it
            // for the reads below to line up with SaveData.
            r.ReadByte();
            this.IsAlive = true;
            this.IsHiden = true;
            string _key = r.ReadString();
            // The texture is looked up again by key, so LocalBound and the frame sizes below come
            // from the current texture, not from saved values.
            this.MyTexture = GameSerializer.MemoryType.Load<GameTexture>(_key);
            this.Name = r.ReadString();
            this.Collision = (ECollisionType)r.ReadInt();
            this.IsAlive = r.ReadBool();
            this.IsHiden = r.ReadBool();
            this.ObiectColor = r.ReadColor();
            this.Position = r.ReadVector2();
            this.SceneLayer = r.ReadInt();
            this.LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            this.FrameHeight = this.MyTexture.FrameHeight;
            this.FrameWidth = this.MyTexture.FrameWidth;


        }

        #endregion
    }
}
