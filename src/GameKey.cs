/*
 * A collectible key placed on the game map. It bobs up and down and shows a point particle while
 * visible. When the player touches it, it calls the player's key collection, hides itself and
 * plays a star explosion at its position. RestartElement makes it visible again, and so does
 * entering edit mode. SaveData and RetriveData write and read its state field by field in the same
 * order. RetriveData does not read the leading ObID short that SaveData writes first; the caller
 * reads that short to choose the object type before calling RetriveData.
 */
using System;
using System.ComponentModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    /// <summary>
    /// Obiekt pomocniczy oznaczajacy MatkerPunktu na mapie.
    /// </summary>
    [Serializable]
    public class GameKey : AControlObiect, IObiect, ICloneable, IGameSerializable
    {
        /// <summary>
        /// Group, ClassName and ID return these constants. The type number actually written to
        /// saved data is ObID, a separate field with its own default.
        /// </summary>
        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "GameKey";
        public const int ThisID = 17;

        [CategoryAttribute("Informacje o Obiekcie"),
        DescriptionAttribute("Grupa do jakiej nalzey ten Obiekt")]
        public string Group { get { return ThisObiectGroup; } }
        [CategoryAttribute("Informacje o Obiekcie"),
        DescriptionAttribute("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName { get { return ThisClassName; } }
        [CategoryAttribute("Informacje o Obiekcie"),
        DescriptionAttribute("Unikalny numer Obiektu")]
        public int ID { get { return ThisID; } }
        [CategoryAttribute("Informacje o Obiekcie"),
        DescriptionAttribute("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }
        /// <summary>
        /// The area is centred on Position. With Position (100, 50), a texture centre of (16, 16)
        /// and a 32x32 frame, the result is (84, 34, 32, 32).
        /// </summary>
        public override Rectangle RectArea
        {
            get
            {
                return new Rectangle(
                    (int)(Position.X - MyTexture.Center.X),
                    (int)(Position.Y - MyTexture.Center.Y),
                    MyTexture.FrameWidth,
                    MyTexture.FrameHeight);
            }
        }

        /// <summary>
        /// This default particle type is kept when loading data older than version 2, because such
        /// data holds no particle type.
        /// </summary>
        EObiectParticle particletype = EObiectParticle.KluczGwiazdki;
         [CategoryAttribute("Particla obiektu"),
        DescriptionAttribute("Obiekt moze posiadac jedna z wielu typow particli")]
        public EObiectParticle ParticleType
        {
            get { return particletype; }
            // Changing the type in an editor rebuilds the particles at once, loaded through the
            // global static memory.
            set 
            { 
                particletype = value;
                CreateParticle(GameServices.StaticMemory);
            }
        }


        public ObiectPointParticle MyParticle;
        ExplosionParticle MyExplosion;

        float offset;
        bool obiecthide;

        /// <summary>
        /// The point particle follows the chosen type. The explosion is always the same kind and is
        /// put on scene layer 9. Both must exist before Update or Draw runs.
        /// </summary>
        public void CreateParticle(MemoryMenager _Memory)
        {
            MyParticle = ObiectPointParticle.GetParticle(particletype, this, _Memory);
            MyExplosion = ExplosionParticle.GetParticle(EExplosionType.GwiazdkiGem);
            MyExplosion.SceneLayer = 9;
        }

        public override void RestartElement()
        {
            obiecthide = false;
        }
        public override void Update(MyGameTime time, bool parametr)
        {
            // In edit mode the key is always shown, so a collected key reappears for editing.
            if (Scene.SceneMode == EGameMode.EditMode)
                obiecthide = false;

            Scene.AddObject(this);
            // The phase mixes game time with the X position, so keys at different X positions bob
            // out of step. With a texture height of 20, the offset swings between -11 and 11
            // pixels.
            double cosOff = (time.TotalGameTime.TotalSeconds * 3.25d) + (this.Position.X * 0.75d);
            offset = (float)Math.Cos(cosOff) * 0.55f * MyTexture.Height;


            // Only one effect runs at a time: the point particle while visible, and the explosion
            // after collection.
            if (!obiecthide)
                MyParticle.Update(time, true);
            else
                MyExplosion.Update(time, true);
        }

        public override void Draw(MyGameTime time)
        {
            if (!obiecthide)
            {
                Vector2 pos = Position;
                // Subtracting the offset moves the sprite up when the offset is positive. The
                // collision rectangle does not move.
                pos.Y -= offset;

                GameServices.Sprite.Draw(MyTexture.Texture,
                    pos - Camera.World, null, ObiectColor, 0.0f,
                    mytexture.Center,
                    1.0f, MyEffect, 0.0f);

                MyParticle.Draw(time);
            }
        }
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool returns = false;
            // A hidden key ignores every collider, so it can be collected only once until it is
            // shown again.
            if (!this.obiecthide)
            {
                if (_Collider.Collision == ECollisionType.Player)
                    returns = this.PlayerCollision(_Collider);
            }
            return returns;            
        }
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // The cast relies on CollisionDetect sending only colliders whose collision type is
            // Player.
            Player me = (Player)_Collider;
            bool returns = false;
            Rectangle ColiderRec = this.BoundingRectangle;

            Vector2 _Depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, ColiderRec);
            // Any non-zero overlap depth counts as a pickup.
            if (_Depth != Vector2.Zero)
            {
                returns = true;
                me.ColectKey();
                obiecthide = true;
                this.MyExplosion.StartExpolosion(this.Position);
            }
            return returns;
        }

        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
        }
        public override void ChangeParametrs()
        {
        }
        


        /// <summary>
        /// This leaves the texture null and creates no particles. It is used by Clone, which fills
        /// in the rest.
        /// </summary>
        public GameKey()
        {
            mytexture = null;
            this.Name = "Pusty obiekt";
        }
        public GameKey(string _TextureKey,  MemoryMenager _Memory, string _Name, Vector2 _Position)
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

            // The local collision box comes from the collision data stored with the texture, not
            // from the frame size.
            this.LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            this.FrameHeight = this.MyTexture.FrameHeight;
            this.FrameWidth = this.MyTexture.FrameWidth;

            this.CreateParticle(_Memory);
        }

        public object Clone()
        {
            GameKey NewMe = new GameKey();

            NewMe.IsAlive = true;
            NewMe.IsHiden = false;

            // The clone shares the same texture instance instead of loading it again.
            NewMe.MyTexture = this.MyTexture;

            NewMe.Name = this.Name;
            NewMe.Position = this.Position;

            NewMe.SceneLayer = this.SceneLayer;
            NewMe.Collision = this.Collision;
            NewMe.ObiectColor = this.ObiectColor;
            NewMe.LocalBound = this.LocalBound;
            NewMe.FrameHeight = this.FrameHeight;
            NewMe.FrameWidth = this.FrameWidth;
            NewMe.MyEffect = this.MyEffect;
            // The particle type must be copied before CreateParticle, or the clone would get the
            // default particle.
            NewMe.particletype = this.particletype;
            NewMe.CreateParticle(GameServices.StaticMemory);
            return NewMe;
        }


        #region GameSeriallization
        public short obid = 30;
        byte ver = 2;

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
        /// The write order here is the file format. RetriveData must read the same fields in the
        /// same order, apart from the leading ObID.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);     
            w.Write(this.Ver);
            w.Write(this.MyTexture.Key);
            w.Write(this.Name);
                w.Write( (int)this.Collision );
                w.Write( this.ObiectColor );
            w.Write( this.Position );
            
            w.Write( this.SceneLayer );
            w.Write((int)this.MyEffect);
            w.Write((int)this.particletype);
        }

        public void RetriveData(SerializerReader r)
        {
            // Only the version 2 check below uses this version value.
            byte ver = r.ReadByte();

            string key = r.ReadString();
            // Textures are resolved through the serializer's current memory manager, using the
            // saved key.
            this.MyTexture = GameSerializer.MemoryType.Load<GameTexture>(key);                      
            this.Name = r.ReadString();            
            this.Collision = (ECollisionType)r.ReadInt();

            this.IsAlive = true;
            this.IsHiden = false;
            this.ObiectColor = r.ReadColor();
            this.Position = r.ReadVector2();
            
            this.SceneLayer = r.ReadInt();            
            this.MyEffect = (SpriteEffects)r.ReadInt();



            this.LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            this.FrameHeight = this.MyTexture.FrameHeight;
            this.FrameWidth = this.MyTexture.FrameWidth;

            // Data of any other version stops before the particle type, so the default or the
            // current type is kept.
            if(ver == 2)
                this.particletype = (EObiectParticle)r.ReadInt();   

            // Particles are rebuilt last, so they use the particle type just restored.
            this.CreateParticle(GameSerializer.MemoryType);
        }
        #endregion
    }
}
