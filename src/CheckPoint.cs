#region Using Statements
using System;
using System.ComponentModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace Cleaner
{
    /// <summary>
    /// This class implements control object of CheckPoint object
    /// </summary>
    [Serializable]
    public class CheckPoint : AControlObiect, IObiect, ICloneable,IGameSerializable
    {
        #region Constant String Declaration
        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "CheckPoint";
        public const int ThisID = 17;
        public ObiectPointParticle MyParticle;
        #endregion

        #region Class Fileds Decleration
        private EObiectParticle particletype = EObiectParticle.CheckPoint;
        private bool obiecthide, IsChacked; // fields
        #endregion

        #region Construcotrs
        public CheckPoint()
        {
            mytexture = null; // set texture to null
            Name = "Pusty obiekt"; // default name. 
        }
        /// <summary>
        /// Builds a live checkpoint: loads the texture from memory, derives the collision box and
        /// frame size from it, and builds the particle effect last because the particle receives
        /// this object.
        /// </summary>
        public CheckPoint(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            IsAlive = true; // ustawienie wartosci
            IsHiden = false; 
            MyTexture = _Memory.Load<GameTexture>(_TextureKey); //zaladowanie textury
            Name = _Name;
            Position = _Position;
            SceneLayer = 4;
            Collision = ECollisionType.Passable;
            ObiectColor = Color.White;
            MyEffect = SpriteEffects.None;
            // The collision box is taken from the texture's own collision data, so the texture
            // must be loaded before this line.
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
            CreateParticle(_Memory);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Group of which the object is
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }
        /// <summary>
        /// Name of the class, simeltanously unique identify of the object
        /// </summary>
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        [Category("Informacje o Obiekcie")]
        public string ClassName
        {
            get { return ThisClassName; }
        }
        /// <summary>
        /// Unique number for the object
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID
        {
            get { return ThisID; }
        }
        /// <summary>
        /// Name of the object. Every object may have different name but different id. 
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// Area that else object can interact with it ( whitout it spaw is not posible
        /// </summary>
        public override Rectangle RectArea
        {
            get
            {
                // The area is centred on Position: a 64x64 frame with Center (32,32) at position
                // (100,200) gives the rectangle (68,168,64,64).
                return new Rectangle((int)(Position.X - MyTexture.Center.X), (int)(Position.Y - MyTexture.Center.Y),
                    MyTexture.FrameWidth, MyTexture.FrameHeight);
            }
        }
        /// <summary>
        /// Object may have different kind of particle animation
        /// </summary>
        [Description("Obiekt moze posiadac jedna z wielu typow particli")]
        [Category("Particla obiektu")]
        public EObiectParticle ParticleType
        {
            get
            {
                return particletype;
            }
            set
            {
                particletype = value;
                // Changing the type replaces the particle at once, using the shared memory, so the
                // editor shows the new effect without reloading.
                CreateParticle(GameServices.StaticMemory);
            }
        }
        #endregion

        #region Default Methods

        /// <summary>
        /// Only the checked flag is reset; the respawn spot already stored on the player is left
        /// alone.
        /// </summary>
        public override void RestartElement()
        {
            IsChacked = false;
        }
        /// <summary>
        /// used to update object. 
        /// </summary>
        /// <param name="time"></param>
        public override void Update(MyGameTime time, bool parametr)
        {
            // In edit mode the checkpoint is always added to the scene and shown unchecked, so the
            // editor sees the unlit frame.
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                IsChacked = false;
                Scene.AddObject(this); // n EdiMode dodajemy na scene
            }
            else if (Scene.HARDMODE == false)
            {
                Scene.AddObject(this);
            }
            // The particle runs only while the checkpoint is checked.
            if (IsChacked)
            {
                MyParticle.Update(time, true);
            }
        }
        /// <summary>
        /// default drawing method
        /// </summary>
        /// <param name="time">Game Timer</param>
        public override void Draw(MyGameTime time)
        {
            // The texture holds two frames side by side: the second frame (x = FrameWidth) is the
            // lit look drawn with particles, the first frame (x = 0) is the unlit one.
            if (IsChacked)
            {
                GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World,
                    new Rectangle(MyTexture.FrameWidth, 0, MyTexture.FrameWidth, MyTexture.FrameHeight),
                    ObiectColor, 0f, mytexture.Center, 1, MyEffect, 0);
                MyParticle.Draw(time);
            }
            else
            {
                GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World,
                    new Rectangle(0, 0, MyTexture.FrameWidth, MyTexture.FrameHeight),
                    ObiectColor, 0f, mytexture.Center, 1, MyEffect, 0);
            }   
        }
        /// <summary>
        /// Detect collision for the object
        /// </summary>
        /// <param name="_Collider">Else object whitch make the collision</param>
        /// <returns>TRUE if collision detected on this object; FALSE otherwise</returns>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool retrun = false;
            // In hard mode checkpoints never react to anything.
            if (Scene.HARDMODE)
            {
                return retrun;
            }
            if (_Collider.Collision == ECollisionType.Player)
            {
                Player player = (Player)_Collider;
                // If the player already reports this checkpoint as its own, the flag is cleared
                // first, so the player can touch it again and be stored and healed again.
                if(player.GetCheckPoint(this) == true) // jesli nasz checpoint jest ustawiony
                {
                    IsChacked = false; // odznaczamy go
                }
            }
            // Any checkpoint still checked ignores collisions until it is cleared above or
            // restarted.
            if (IsChacked)
            {
                return false;
            }
            if (_Collider.Collision == ECollisionType.Player) // jesli ej jest nasz gracz to
            {
                retrun = PlayerCollision(_Collider); // sprawdzamy czy nie ma collision
            }
            else // a jesli nie - to normalnie
            {
                // For non-player colliders the checkpoint only passes its collision type and depth
                // back, and the result stays false.
                Rectangle otherBoundingBox = this.BoundingRectangle; // Otrzymujemy obszar tego obiektu
                Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, otherBoundingBox);
                _Collider.CollisionAct(this.Collision, depth);
            }
            return retrun;
        }
        /// <summary>
        /// Checking a collision based on player far amortir ( so it check far detection )
        /// </summary>
        /// <param name="_Collider"></param>
        /// <returns>TRUE if collision detecset</returns>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            Player player = (Player)_Collider;
            bool retrun = false;
            Rectangle otherBoundingBox = this.BoundingRectangle; // Otrzymujemy obszar tego obiektu
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, otherBoundingBox);
            if (depth != Vector2.Zero) // jesli istnieje collision
            {
                retrun = true; // zwracamy wynik true
                // Order matters: the position is stored before SetReturnMode, and the player is
                // handed this checkpoint, which later lets the test above clear the flag.
                player.PlayerCheckPoint(this.Position); // ustawiamy u gracza pozycje checkpointa na podstawie tego checkpointa
                player.SetReturnMode(); // ken ustawia to znaczy ze w tej scenie obowiazuje system powrotu
                IsChacked = true; // ustawiamy true na tym checkpoint czyli ze jest ustawiony
                player.checkpoint = this; // i na graczu ustawiamy ten checkpoint. 
                // In young mode touching a checkpoint sets health to 3.
                if (Scene.YOUNGMODE)
                {
                    player.HpCount = 3;
                }
            }
            return retrun;
        }
        /// <summary>
        /// Unused in this class
        /// </summary>
        /// <param name="_Collision"></param>
        /// <param name="_Depth"></param>
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
        }

        public override void ChangeParametrs()
        {
        }
        #endregion

        #region Particle Creating
        public void CreateParticle(MemoryMenager _Memory)
        {
            MyParticle = ObiectPointParticle.GetParticle(particletype, this, _Memory);
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Serialization id, written first in SaveData; it equals ThisID.
        /// </summary>
        public short obid = 17;
        /// <summary>
        /// Save format version; version 2 adds the particle type at the end of the record.
        /// </summary>
        private byte ver = 2;
        /// <summary>
        /// Method return a copy of this object
        /// </summary>
        /// <returns>Copy of the object as CheckPoint</returns>
        public object Clone()
        {
            // The clone starts alive and visible whatever the source state, and is always
            // unchecked.
            CheckPoint clone = new CheckPoint();
            clone.IsAlive = true;
            clone.IsHiden = false;
            clone.MyTexture = this.MyTexture;
            clone.Name = this.Name;
            clone.Position = this.Position;
            clone.SceneLayer = this.SceneLayer;
            clone.Collision = this.Collision;
            clone.ObiectColor = this.ObiectColor;
            clone.LocalBound = this.LocalBound;
            clone.FrameHeight = this.FrameHeight;
            clone.FrameWidth = this.FrameWidth;
            clone.MyEffect = this.MyEffect;
            clone.particletype = this.particletype;
            // The particle is cloned and pointed at the new checkpoint; sharing it would make it
            // follow the source object.
            clone.MyParticle = (ObiectPointParticle)this.MyParticle.Clone();
            clone.MyParticle.MyObiect = clone; // ustawiamy particle na jego wlasny klon CHECKPOINTU

            return clone;
        }
        /// <summary>
        /// ID of thsi clas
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
        /// <summary>
        /// Setup version id of the clas. 
        /// </summary>
        [Browsable(false)]
        public byte Ver
        {
            get { return this.ver; }
            set { this.ver = value; }
        }
        /// <summary>
        /// The field order here must match RetriveData exactly; the particle type is last so older
        /// version-1 records stay readable.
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
            w.Write((int)this.particletype);
        }
        /// <summary>
        /// The object id is not read here; the first byte read is the version, so the caller must
        /// already have consumed the id.
        /// </summary>
        public void RetriveData(SerializerReader r)
        {
            byte ver = r.ReadByte();
            string key = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(key);
            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            IsAlive = true;
            IsHiden = false;
            ObiectColor = r.ReadColor();
            Position = r.ReadVector2();
            SceneLayer = r.ReadInt();
            MyEffect = (SpriteEffects)r.ReadInt();
            // The collision box and frame sizes are not saved; they are rebuilt from the loaded
            // texture.
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
            // Records older than version 2 keep the particle type this object already holds.
            if (ver == 2)
            {
                particletype = (EObiectParticle)r.ReadInt();
            }
            // The particle is always rebuilt after loading, so it matches the loaded particle type
            // and this object.
            CreateParticle(GameSerializer.MemoryType);
        }
        #endregion
    }
}
