/*
 * Kills the player on contact or, when DieOnlyDark is set, kills only a player who is not IsNormal
 * and otherwise acts as a solid block that an IsNormal player stands on or is pushed out of.
 * Update only re-registers the object with Scene each frame. CollisionDetect sends player
 * colliders to PlayerCollision and lets every other collider react through its own CollisionAct.
 * Clone, SaveData and RetriveData carry the same settings, and both the loading constructor and
 * RetriveData rebuild LocalBound and the frame size from the loaded texture.
 */
using System;
using System.ComponentModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    [Serializable]
    public class DieObiect:AControlObiect,IObiect,ICloneable,IGameSerializable
    {
        public const string ThisObiectGroup="ControlObiects";
        public const string ThisClassName="DieObiect";
        /// <summary>
        /// The same number is the starting value of obid, which SaveData writes first.
        /// </summary>
        public const int ThisID=18;

        /// <summary>
        /// Backs DieOnlyDark; PlayerCollision reads it to choose between killing and blocking.
        /// </summary>
        private bool dieonlydark;
        /// <summary>
        /// Backs AutoZabijanie, which is passed unchanged to Player.PrepareDie on every kill.
        /// </summary>
        private bool autozabijanie;

        [Description("Grupa do jakiej nalzey ten Obiekt")]
        [Category("Informacje o Obiekcie")]
        public string Group
        {
            get {return ThisObiectGroup;}
        }
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        [Category("Informacje o Obiekcie")]
        public string ClassName
        {
            get { return ThisClassName; }
        }
        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID
        {
            get {return ThisID;}
        }
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        [Category("Informacje o Obiekcie")]
        public string Name
        {
            get;
            set;
        }
        [Description("False - zabija jednego i drugiego. True - zabija Demona")]
        [Category("Rodzaj zabijania")]
        public bool DieOnlyDark
        {
            get { return dieonlydark; }
            set { dieonlydark = value; }
        }
        public override Rectangle RectArea
        {
            // One frame centred on Position by subtracting the texture centre: Position (100, 50),
            // centre (16, 16) and a 32x32 frame give (84, 34, 32, 32).
            get { return new Rectangle((int)(Position.X - MyTexture.Center.X), (int)(Position.Y - MyTexture.Center.Y), MyTexture.FrameWidth, MyTexture.FrameHeight); }
        }
        [Category("Auto Zabijanie")]
        [Description("TRUE - obiekt zabija nawet w trybie EasyMode")]
        public bool AutoZabijanie
        {
            get { return autozabijanie; }
            set { autozabijanie = value; }
        }
        public override void RestartElement()
        {
            
        }
        public override void Update(MyGameTime time, bool parametr)
        {
            // Nothing else changes per frame; re-adding itself to Scene is the whole update.
            Scene.AddObject(this);
        }
        public override void Draw(MyGameTime time)
        {
            if (!IsHiden)
            {
                // Positioned with the texture centre as origin, so Position marks the sprite's
                // centre; the camera offset turns world position into screen position.
                GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, null, ObiectColor, 0.0f, mytexture.Center, 1f, MyEffect, 0f);
            }
        }
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool result = false;
            // A hidden object reports no collision, and the collider's CollisionAct is not called
            // either.
            if (this.IsHiden) return false;
            if (_Collider.Collision == ECollisionType.Player)
            {
                result=PlayerCollision(_Collider);
            }
            else
            {
                // For non-player colliders the depth comes from this object's bounding rectangle;
                // a zero vector means no overlap.
                Rectangle localx=this.BoundingRectangle;
                Vector2 depthx=GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, localx);
                // Only a Bolt that actually overlaps counts as a hit; every other non-player
                // collider gets false.
                if (_Collider.Collision == ECollisionType.Bolt && depthx != Vector2.Zero)
                {
                    result = true;
                }
                
                // Called even when the depth is zero, so the collider decides for itself how to
                // react to this object's collision type.
                _Collider.CollisionAct(Collision, depthx);
            }
            return result;
        }

        /// <summary>
        /// Assumes the collider is a Player, because the cast throws otherwise. Returns true
        /// whenever a living player overlaps, whether the player is killed or blocked. It always
        /// ends by passing the depth to the player's own CollisionAct.
        /// </summary>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            Player play = (Player)_Collider;
            bool pos = false;
            Rectangle local = this.BoundingRectangle;
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, local);
            if (depth != Vector2.Zero && play.IsAlive)
            {
                // With DieOnlyDark set, a player that is not IsNormal dies, and an IsNormal player
                // is handled as touching a solid block.
                if (DieOnlyDark)
                {
                    if (!play.IsNormal)
                    {
                        play.PrepareDie(AutoZabijanie);
                    }
                    else
                    {
                        float absDepthX = Math.Abs(depth.X);
                        float absDepthY = Math.Abs(depth.Y);
                        // When play.ProviousButton is at or above the object's top edge (smaller
                        // or equal Y), the player is set on the ground.
                        if (play.ProviousButton <= local.Top)
                        {
                            if (play.IsNormal) { play.IsOnGround = true;}
                            else if (!play.IsOnWall) play.IsOnGround = true;
                        }
                        // The player is pushed out along the axis of smaller overlap. Depth (5,
                        // -2) moves it 2 up on Y, and depth (-3, 6) moves it 3 left on X.
                        if (absDepthY < absDepthX)
                        {
                            _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                            pos = true;
                            // A positive Y depth pushes the player downward, away from the
                            // object's underside, so jumping is cut off.
                            if (depth.Y > 0)
                            {
                                play.DisableJumping();
                            }
                        }
                        else
                        {
                            _Collider.Position = new Vector2(_Collider.Position.X + depth.X, _Collider.Position.Y);
                            pos = true;
                        }
                    }
                }
                else
                {
                    // Without DieOnlyDark, every overlapping living player is killed.
                    play.PrepareDie(AutoZabijanie);
                }
                pos = true;
            }
            play.CollisionAct(Collision, depth);
            return pos;
        }

        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
           
        }
        public override void ChangeParametrs()
        {
           
        }

        public DieObiect()
        {
            // Leaves the texture null, and Draw and RectArea both need it, so Clone or RetriveData
            // must fill the object in before use.
            mytexture = null;
            Name = "Pusty obiekt";
        }
        public DieObiect(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            // DieOnlyDark starts false, so a freshly placed object kills in every case;
            // AutoZabijanie keeps its default of false.
            DieOnlyDark = false;
            IsAlive = true;
            IsHiden = false;
            MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            Name = _Name;
            Position = _Position;
            SceneLayer = 4;
            Collision = ECollisionType.PlayerDie;
            ObiectColor = Color.White;
            MyEffect = SpriteEffects.None;
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
        }

        public object Clone()
        {
            // Builds a new object through the empty constructor and assigns the same texture
            // reference instead of reloading it; the alive and hidden flags are reset, not copied.
            DieObiect cloned = new DieObiect();
            cloned.IsAlive = true;
            cloned.IsHiden = false;
            cloned.MyTexture = MyTexture;
            cloned.Name = Name;
            cloned.Position = Position;
            cloned.SceneLayer = SceneLayer;
            cloned.Collision = Collision;
            cloned.ObiectColor = ObiectColor;
            cloned.LocalBound = LocalBound;
            cloned.FrameHeight = FrameHeight;
            cloned.FrameWidth = FrameWidth;
            cloned.MyEffect = MyEffect;
            cloned.DieOnlyDark = DieOnlyDark;
            cloned.AutoZabijanie = AutoZabijanie;
            return cloned;
        }

        /// <summary>
        /// Written as a short at the start of SaveData.
        /// </summary>
        public short obid = 18;
        /// <summary>
        /// Format version written by SaveData; RetriveData reads AutoZabijanie only when the stored
        /// version is 2 or more.
        /// </summary>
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

        public void SaveData(SerializerWriter w)
        {
            // RetriveData reads these fields back in exactly this order, so both methods must
            // change together.
            w.Write(ObID);
            w.Write(Ver);
            w.Write(MyTexture.Key);
            w.Write(Name);
            w.Write((int)Collision);
            w.Write(ObiectColor);
            w.Write(Position);
            w.Write(SceneLayer);
            w.Write((int)MyEffect);
            w.Write(DieOnlyDark);
            w.Write(AutoZabijanie);
        }

        public void RetriveData(SerializerReader r)
        {
            // Reading starts at the version byte, so the ObID short that SaveData wrote first must
            // already have been consumed before this is called.
            byte vx = r.ReadByte();

            string texcode = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(texcode);
            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            IsAlive = true;
            IsHiden = false;
            ObiectColor = r.ReadColor();
            Position = r.ReadVector2();
            SceneLayer = r.ReadInt();
            MyEffect = (SpriteEffects)r.ReadInt();
            DieOnlyDark = r.ReadBool();
            // Data with a version below 2 has no AutoZabijanie, which then keeps its current
            // value.
            if (vx >= 2)
            {
                AutoZabijanie = r.ReadBool();
            }
            // These values are not stored; they are rebuilt from the texture just loaded.
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
        }
    }
}
