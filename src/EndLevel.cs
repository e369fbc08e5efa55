/*
 * Places the end-of-level marker. It animates through its frames only when Update is called with
 * parametr true. When the player touches it, the current level is ended and the marker hides
 * itself, and once hidden it neither draws nor collides. RestartElement makes it visible again,
 * and edit mode also keeps it visible.
 */
using System;
using System.ComponentModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    [Serializable]
    public class EndLevel : AControlObiect, IObiect, ICloneable, IGameSerializable
    {
        #region Constans
        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "EndLevel";
        public const int ThisID = 17;


        #endregion
        #region Fields
        /// <summary>
        /// Set when the player reaches the marker; it is not saved, so a loaded marker starts
        /// visible.
        /// </summary>
        private bool obiecthide = false;
        /// <summary>
        /// Current animation frame column.
        /// </summary>
        private short index = 0;
        /// <summary>
        /// Milliseconds since the last frame change.
        /// </summary>
        private float CurrentTime = 0.0f;
        public short obid = 20;
        private byte ver = 1;
        #endregion
        #region Simple Properties

        [Description("Grupa do jakiej nalzey ten Obiekt"), Category("Informacje o Obiekcie")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }

        [Description("Nazwa klasy i jednoczescie identyfikator obiektu"), Category("Informacje o Obiekcie")]
        public string ClassName
        {
            get { return ThisClassName; }
        }
        [Category("Informacje o Obiekcie"), Description("Unikalny numer Obiektu")]
        public int ID
        {
            get { return ThisID; }
        }
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        [Category("Informacje o Obiekcie")]
        public string Name { get; set; }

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
        #endregion
        #region ICollision

        public override Rectangle RectArea
        {
            get
            {
                return new Rectangle((int)(Position.X - mytexture.Center.X), (int)(Position.Y - mytexture.Center.Y), mytexture.FrameWidth, mytexture.FrameHeight);
            }
        }
        #endregion
        #region Methods
        public override void RestartElement()
        {
            // Makes the marker visible and able to collide again after it was reached.
            obiecthide = false;
        }
        #endregion

        #region Update, Draw
        public override void Update(MyGameTime time, bool parametr)
        {
            // With parametr false, the animation is not advanced and the object is not passed to
            // Scene.AddObject.
            if (!parametr)
            {
                return;
            }
            if (mytexture.FramesX > 1)
            {
                // Time is counted in milliseconds here and compared against the texture's
                // FrameChangeTime.
                float secs = (float)time.ElapsedGameTime.TotalMilliseconds;
                CurrentTime += secs;
                if (CurrentTime >= mytexture.FrameChangeTime)
                {
                    index++;
                    // Wraps the frame: with FramesX 4, index 3 advances to 4 and goes back to 0.
                    if (index >= mytexture.FramesX)
                    {
                        index = 0;
                    }
                    CurrentTime = 0.0f;
                }
            }
            if(Scene.SceneMode == EGameMode.EditMode)
            {
                // Keeps the marker visible while editing, even after a test run reached it.
                obiecthide = false;
            }
            Scene.AddObject(this);
        }
        public override void Draw(MyGameTime time)
        {
            if (!obiecthide)
            {
                if (mytexture.FramesX > 1)
                {
                    GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle(index * mytexture.FrameWidth, 0, mytexture.FrameWidth, mytexture.FrameHeight), ObiectColor, 0.0f, mytexture.Center, 1.0f, MyEffect, 0f);
                }
                else
                {
                    // A texture with a single frame is drawn whole, with no source rectangle.
                    GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, null, ObiectColor, 0.0f, mytexture.Center, 1.0f, MyEffect, 0f);
                }
            }
        }
        #endregion
        #region Collsion

        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool CollisionOccured = false;
            // Once reached, the marker ignores all collisions, so EndThisLevel is not called
            // again.
            if(obiecthide)
            {
                return false;
            }
            if (_Collider.Collision == ECollisionType.Player)
            {
                CollisionOccured = PlayerCollision(_Collider);
            }
            else
            {
                // Non-player colliders receive this marker's collision type, Passable by default,
                // together with the depth.
                Rectangle MyCollisionRectangle = BoundingRectangle;
                Vector2 Depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, MyCollisionRectangle);
                _Collider.CollisionAct(Collision, Depth);
            }
            return CollisionOccured;
        }
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // The cast relies on any collider whose Collision is Player being a Player instance.
            Player player = (Player)_Collider;

            bool CollisionOccured = false;
            Rectangle MyCollisionRectangle = BoundingRectangle;
            Vector2 Depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, MyCollisionRectangle);
            if (Depth != Vector2.Zero)
            {
                CollisionOccured = true;
                // Ends the player's level and then hides the marker so later frames do not trigger
                // it again.
                player.MyLevel.EndThisLevel();
                obiecthide = true;
            }
            return CollisionOccured;
        }
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
        }
        #endregion

        public override void ChangeParametrs()
        {
        }
        public EndLevel()
        {
            mytexture = null;
            Name = "Pusty obiekt";
        }
        public EndLevel(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            IsAlive = true;
            IsHiden = false;
            mytexture = _Memory.Load<GameTexture>(_TextureKey);
            Name = _Name;
            Position = _Position;
            SceneLayer = 4;
            Collision = ECollisionType.Passable;
            ObiectColor = Color.White;
            MyEffect = SpriteEffects.None;
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = mytexture.FrameHeight;
            FrameWidth = mytexture.FrameWidth;
        }
        public object Clone()
        {
            EndLevel cloned = new EndLevel();
            cloned.IsAlive = true;
            cloned.IsHiden = false;
            cloned.mytexture = mytexture;
            cloned.Name = Name;
            // The clone copies the current Position; its animation frame and timer start at zero.
            cloned.Position = Position;
            cloned.SceneLayer = SceneLayer;
            cloned.Collision = Collision;
            cloned.ObiectColor = ObiectColor;
            cloned.LocalBound = LocalBound;
            cloned.FrameHeight = FrameHeight;
            cloned.FrameWidth = FrameWidth;
            cloned.MyEffect = MyEffect;
            return cloned;
        }

        public void SaveData(SerializerWriter w)
        {
            // RetriveData reads nothing for ObID and starts at the version byte, and the field
            // order must match it.
            w.Write(ObID);
            w.Write(Ver);
            w.Write(mytexture.Key);
            w.Write(Name);
            w.Write((int)Collision);
            w.Write(ObiectColor);
            w.Write(Position);
            w.Write(SceneLayer);
            w.Write((int)MyEffect);
        }
        public void RetriveData(SerializerReader r)
        {
            // The version is read but not used, since version 1 has no optional fields.
            byte ver= r.ReadByte();
            string _TextureKey = r.ReadString();
            mytexture = GameSerializer.MemoryType.Load<GameTexture>(_TextureKey);
            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            IsAlive = true;
            IsHiden = false;
            ObiectColor = r.ReadColor();
            Position = r.ReadVector2();
            SceneLayer = r.ReadInt();
            MyEffect = (SpriteEffects)r.ReadInt();
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = mytexture.FrameHeight;
            FrameWidth = mytexture.FrameWidth;
        }
    }
}
