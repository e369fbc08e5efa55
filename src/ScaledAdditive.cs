/*
 * Draws a decorative texture stretched independently along X and Y around the texture's center,
 * optionally spinning. Update accumulates rotation by adding Rotation each frame when IsMovAble is
 * set, and Draw uses either that running total or the fixed Rotation. RectArea gives the
 * world-space area, and GetArea gives the same rectangle shifted into screen space by the camera.
 * SaveData and RetriveData persist texture key, placement, color, rotation step, the movable flag
 * and both scales in one fixed order.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;


namespace Cleaner
{
    [Serializable]
    public class ScaledAdditive : AbAdditive, ICloneable, IObiect, IGameSerializable
    {
        public const string ThisObiectGroup = "Additive";
        public const string ThisClassName = "ScaledAdditive";
        public const int ThisID = 6;

        /// <summary>
        /// The X and Y factors are applied separately to the texture width and center, so the area
        /// can stretch unevenly. Both default to 1.
        /// </summary>
        private float scalex = 1;

        private float scaley = 1;

        #region Informacje o Obiekcie

        [Category("Informacje o Obiekcie"), Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }

        [Category("Informacje o Obiekcie"), Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName
        {
            get { return ThisClassName; }
        }

        [Category("Informacje o Obiekcie"), Description("Unikalny numer Obiektu")]
        public int ID
        {
            get { return ThisID; }
        }

        [Category("Informacje o Obiekcie"), Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }

        #endregion

        #region Wspolzedne textury


        [Category("Efekty tego obiektu"), Description("Okresla skale tego obiektu na osi X. 1 -skal = 100%")]
        public float ScaleX
        {
            get { return scalex; }
            set { scalex = value; }
        }

        [Category("Efekty tego obiektu"), Description("Okresla skale tego obiektu na osi Y. 1 -skal = 100%")]
        public float ScaleY
        {
            get { return scaley; }
            set { scaley = value; }
        }

        [Category("Wspolzedne textury"), Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        public override Rectangle RectArea
        {
            get
            {
                // Each axis scales both the center offset and the size, so the scaled texture
                // stays centered on Position. For example, a 64 by 32 texture with center (32,16),
                // scalex 2, scaley 0.5 and Position (100,100) gives (36,92) with size 128 by 16.
                return new Rectangle((int)(Position.X - scalex * MyTexture.Center.X), (int)(Position.Y - scaley * MyTexture.Center.Y),
                    (int)(scalex * MyTexture.Width), (int)(scaley * MyTexture.Height));
            }
        }

        

        #endregion

        #region IObiect Members


        public override void Update(MyGameTime time, bool parametr)
        {
            // For movable objects Rotation acts as a per-update step, added to the accumulated
            // rotation on each call.
            if (IsMovAble)
            {
                rotation += Rotation;
            }

            Scene.AddObject(this);
        }

        public override void Draw(MyGameTime time)
        {
            // With a destination rectangle and a zero origin, the sprite rotates about the
            // top-left corner of its area, not its center.
            if (!IsMovAble)
            {
                GameServices.Sprite.Draw(MyTexture.Texture, GetArea(), null, ObiectColor, Rotation, Vector2.Zero, Effect, 0);
            }
            else
            {
                GameServices.Sprite.Draw(MyTexture.Texture, GetArea(), null, ObiectColor, rotation, Vector2.Zero, Effect, 0);
            }
        }

        #endregion

        /// <summary>
        /// Repeats the RectArea math, then subtracts the camera offset for drawing; collision code
        /// can keep using the world-space RectArea.
        /// </summary>
        public Rectangle GetArea()
        {
            Rectangle rec = new Rectangle((int)(Position.X - scalex * MyTexture.Center.X), (int)(Position.Y - scaley * MyTexture.Center.Y),
                    (int)(scalex * MyTexture.Width), (int)(scaley * MyTexture.Height));
            rec.X -= (int)Camera.World.X;
            rec.Y -= (int)Camera.World.Y;
            return rec;
        }

        public override void ChangeParametrs()
        {
            ;
        }

        #region Metody

        /// <summary>
        /// Copies the accumulated rotation as well, so a clone of a spinning object starts at the
        /// same angle. The texture reference is shared.
        /// </summary>
        public object Clone()
        {
            ScaledAdditive add = new ScaledAdditive();
            add.MyTexture = this.MyTexture;
            add.Name = this.Name;
            add.Position = this.Position;
            add.Scale = this.Scale;
            add.ScaleX = this.ScaleX;
            add.ScaleY = this.ScaleY;
            add.SceneLayer = this.SceneLayer;
            add.Effect = this.Effect;
            add.ObiectColor = this.ObiectColor;
            add.Rotation = this.Rotation;
            add.rotation = this.rotation;
            add.IsMovAble = this.IsMovAble;
            return add;
        }

        public ScaledAdditive()
        {
            MyTexture = null;
        }

        /// <summary>
        /// Places the object at the origin on layer 0, white, unrotated and static; ScaleX and
        /// ScaleY keep their default of 1.
        /// </summary>
        public ScaledAdditive(string _TextureKey, MemoryMenager _Memory,
               string _Name, SpriteEffects _Effect, float _Scale)
        {
            MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            Name = _Name;
            Scale = _Scale;
            Effect = _Effect;
            Position = Vector2.Zero;
            SceneLayer = 0;
            ObiectColor = Color.White;
            Rotation = 0.0f;
            rotation = 0;
            IsMovAble = false;
        }

        /// <summary>
        /// Runs the basic constructor first, then overrides color, rotation and the movable flag.
        /// </summary>
        public ScaledAdditive(string _TextureKey, MemoryMenager _Memory,
                string _Name, SpriteEffects _Effect, float _Scale,
                Color _ObiectColor, float _Rotation, bool _IsMovAble)
            : this(_TextureKey, _Memory, _Name, _Effect, _Scale)
        {
            ObiectColor = _ObiectColor;
            Rotation = _Rotation;
            IsMovAble = _IsMovAble;
        }

        #endregion

        #region DATA_SAVE

        public short obid = 47;

        [Browsable(false)]
        public short ObID
        {
            get { return obid; }
            set { obid = value; }
        }

        private byte ver = 1;

        [Browsable(false)]
        public byte Ver
        {
            get { return ver; }
            set { ver = value; }
        }

        #region IGameSerializable Members

        /// <summary>
        /// The field order here is the format RetriveData reads. The accumulated rotation is not
        /// written, so a reloaded spinning object does not resume its previous angle.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            w.Write((int)this.Effect);
            w.Write(this.MyTexture.Key);
            w.Write(this.Name);
            w.Write(this.Position);
            w.Write(this.SceneLayer);
            w.Write(this.ObiectColor);
            w.Write(this.Rotation);
            w.Write(IsMovAble);
            w.Write(ScaleX);
            w.Write(ScaleY);
        }

        public void RetriveData(SerializerReader r)
        {
            // The version is read but never consulted; every field after it is read
            // unconditionally.
            byte v = r.ReadByte(); 
            Effect = (SpriteEffects)r.ReadInt();
            string mytext = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(mytext);
            this.Name = r.ReadString();
            this.Position = r.ReadVector2();
            this.SceneLayer = r.ReadInt();
            this.ObiectColor = r.ReadColor();
            this.Rotation = r.ReadFloat();
            IsMovAble = r.ReadBool();
            this.ScaleX = r.ReadFloat();
            this.ScaleY = r.ReadFloat();
        }

        #endregion

        #endregion
    }
}
