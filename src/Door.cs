/*
 * Implements a door that blocks the player like a wall until the player touches it while GetKey()
 * returns true. At that point the door calls OpenDoor on the player, switches to its open state
 * and stops colliding with anything. IsOpened is the only runtime state: PlayerCollision sets it,
 * Draw picks the open or closed frame from it, and RestartElement and an edit-mode Update clear
 * it. Non-player colliders receive the overlap depth through their own CollisionAct. SaveData and
 * RetriveData store placement, look and sprite effect in a matching order.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Cleaner
{
    [Serializable]
    public class Door : AControlObiect, IObiect, ICloneable, IGameSerializable
    {
        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "Door";
        public const int ThisID = 17;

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

        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        [Category("Informacje o Obiekcie")]
        public string Name { get; set; }

        private bool obiecthide = false;
        /// <summary>
        /// True once a player holding a key has touched the door. While it is set, CollisionDetect
        /// ignores every collider.
        /// </summary>
        private bool IsOpened = false;

        /// <summary>
        /// SaveData writes this value first, through ObID. It is separate from ThisID (17).
        /// </summary>
        public short obid = 19;

        public override Rectangle RectArea
        {
            get
            {
                // Centers one frame on Position. Example: a 40x80 frame with Center (20, 40) at
                // (200, 300) covers (180, 260, 40, 80).
                return new Rectangle((int)(Position.X - this.MyTexture.Center.X), (int)(this.Position.Y - this.MyTexture.Center.Y), this.MyTexture.FrameWidth, this.MyTexture.FrameHeight);
            }
        }

        public override void RestartElement()
        {
            // Closes the door, so a restarted run begins with it blocking again.
            IsOpened = false;
        }

        public override void Update(MyGameTime time, bool parametr)
        {
            // In EditMode the door is forced shut every frame, so the editor always shows, and
            // collides with, the closed state.
            if (Scene.SceneMode == EGameMode.EditMode) IsOpened = false;

            // Registration with Scene happens every frame and does not depend on parametr.
            Scene.AddObject(this);
        }

        /// <summary>
        /// The texture holds the frames side by side: closed is the first frame at x 0, open is the
        /// second at x FrameWidth. Example: with FrameWidth 40, the open source rectangle is (40,
        /// 0, 40, FrameHeight). MyEffect is applied to both frames.
        /// </summary>
        public override void Draw(MyGameTime time)
        {
            if (IsOpened)
            {
                GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle(this.MyTexture.FrameWidth, 0, this.MyTexture.FrameWidth, this.MyTexture.FrameHeight), this.ObiectColor, 0.0f, this.mytexture.Center, 1f, this.MyEffect, 0f);
            }
            else
            {
                GameServices.Sprite.Draw(this.MyTexture.Texture, Position - Camera.World, new Rectangle(0, 0, this.MyTexture.FrameWidth, this.MyTexture.FrameHeight), this.ObiectColor, 0.0f, this.mytexture.Center, 1f, this.MyEffect, 0f);
            }
        }

        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool collision = false;
            // Once opened, the door skips every collider before any depth is computed. Collision
            // is not consulted in this method, so the Passable value set by the constructor does
            // not let the player through. That value reaches only non-player colliders, through
            // CollisionAct.
            if (IsOpened) return false;

            if (_Collider.Collision == ECollisionType.Player)
            {
                collision = PlayerCollision(_Collider);

            }
            else
            {
                Rectangle box = BoundingRectangle;
                Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, box);

                // Only overlapping bolts report a hit. CollisionAct is still called, with zero
                // depth, when nothing overlaps.
                if (_Collider.Collision == ECollisionType.Bolt && depth != Vector2.Zero) collision = true;

                _Collider.CollisionAct(this.Collision, depth);
            }
            

            return collision;


        }

        /// <summary>
        /// Pushes the player out along the shallower axis unless GetKey() is true, in which case
        /// the door opens instead of pushing. The cast to Player relies on callers reaching here
        /// only for colliders whose Collision is Player.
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

                // The grounded check runs before the key check, so a player coming from above is
                // marked on ground even in the frame the door opens.
                if (objectType.ProviousButton <= box.Top)
                {
                    if (objectType.IsNormal) objectType.IsOnGround = true;
                    else if (!objectType.IsOnWall) objectType.IsOnGround = true;
                }

                if (!(objectType.GetKey()))
                {
                    // Example: depth (-2, 12) has abs 12 > 2, so the player moves by -2 on X only.
                    // Equal magnitudes also take the X branch.
                    if (abs_Height < abs_Width)
                    {
                        _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                        collision = true;
                        // A push toward larger Y means the player hit the door's underside, so
                        // jumping is cut off.
                        if (depth.Y > 0) objectType.DisableJumping();

                    }
                    else
                    {
                        _Collider.Position = new Vector2(_Collider.Position.X + depth.X, _Collider.Position.Y);
                        collision = true;
                    }

                }
                else
                {
                    // Opening counts as a collision for this call but moves nothing. From the next
                    // check on, CollisionDetect returns false early.
                    collision = true;
                    objectType.OpenDoor();
                    this.IsOpened = true;
                }



            }

            return collision;
        }

        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
            
        }

        /// <summary>
        /// Copies placement, look and effect, but always sets IsAlive true and IsHiden false
        /// instead of copying them. IsOpened keeps its field default, so every clone starts closed.
        /// </summary>
        public object Clone()
        {
            Door _clone = new Door();
            _clone.IsAlive = true;
            _clone.IsHiden = false;
            _clone.MyTexture = this.MyTexture;
            _clone.Name = this.Name;
            _clone.Position = this.Position;
            _clone.SceneLayer = this.SceneLayer;
            _clone.Collision = this.Collision;
            _clone.ObiectColor = this.ObiectColor;
            _clone.LocalBound = this.LocalBound;
            _clone.FrameHeight = this.FrameHeight;
            _clone.FrameWidth = this.FrameWidth;
            _clone.MyEffect = this.MyEffect;


            return _clone;
        }

        /// <summary>
        /// Leaves the texture null, so Clone or RetriveData must supply one before the door is
        /// drawn, measured or saved.
        /// </summary>
        public Door()
        {
            this.mytexture = null;
            this.Name = "Pusty obiekt";
        }

        /// <summary>
        /// Loads the texture by key and derives LocalBound and the frame size from it. The door
        /// starts alive, with IsHiden false, no sprite effect, on layer 4.
        /// </summary>
        public Door(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            this.IsAlive = true;
            this.IsHiden = false;
            this.MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            this.Name = _Name;
            this.Position = _Position;
            this.SceneLayer = 4;
            this.Collision = ECollisionType.Passable;
            this.ObiectColor = Color.White;
            this.MyEffect = SpriteEffects.None;
            this.LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            this.FrameHeight = this.MyTexture.FrameHeight;
            this.FrameWidth = this.MyTexture.FrameWidth;

        }

        public override void ChangeParametrs()
        {
          
        }

        /// <summary>
        /// Format version, which SaveData writes right after ObID.
        /// </summary>
        private byte ver = 1;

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
        /// IsAlive and IsHiden are not written, and the sprite effect goes last as an int.
        /// RetriveData must read in exactly this order.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(this.ObID);
            w.Write(this.Ver);
            w.Write(this.MyTexture.Key);
            w.Write(this.Name);
            w.Write((int)this.Collision);
            w.Write(this.ObiectColor);
            w.Write(this.Position);
            w.Write(this.SceneLayer);
            w.Write((int)this.MyEffect);
        }

        public void RetriveData(SerializerReader r)
        {
            // Skips the version byte. ObID must already have been consumed for the reads below to
            // line up.
            r.ReadByte();

            string _key = r.ReadString();
            this.MyTexture = GameSerializer.MemoryType.Load<GameTexture>(_key);
            this.Name = r.ReadString();
            this.Collision = (ECollisionType)r.ReadInt();
            // IsAlive and IsHiden are not in the stream, so loading always gives a live door with
            // IsHiden false.
            this.IsAlive = true;
            this.IsHiden = false;
            this.ObiectColor = r.ReadColor();
            this.Position = r.ReadVector2();
            this.SceneLayer = r.ReadInt();
            // Restores the sprite effect from the int that SaveData wrote last.
            this.MyEffect = (SpriteEffects)r.ReadInt();
            this.LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            this.FrameHeight = this.MyTexture.FrameHeight;
            this.FrameWidth = this.MyTexture.FrameWidth;
        }
    }//EOC
}
