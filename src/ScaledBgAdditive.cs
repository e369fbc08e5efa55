/*
 * Draws a background sprite on a parallax layer, scaled separately along X and Y. SceneLayer is
 * clamped, and GetArea turns the scaled world rectangle into screen space using that layer's
 * camera offset. When IsMovAble is set, Update adds Rotation to an accumulated angle that Draw
 * uses; otherwise Draw uses Rotation directly. Update also queues the object with
 * Scene.AddBgObject.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;
namespace Cleaner
{
    // Class that represents Background Additive object which can be scaled
    [Serializable]
    public class ScaledBgAdditive : AbAdditive, ICloneable, IObiect, IGameSerializable
    {
        #region IObiect Implementation
        public const string ThisObiectGroup = "BgAdditive";
        public const string ThisClassName = "BgAdditive";
        /// <summary>
        /// ID returns this constant, while Group and ClassName return literal strings.
        /// </summary>
        public const int ThisID = 6;

        [Category("Informacje o Obiekcie")]
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group { get { return "BgAdditive"; } }
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName { get { return "BgAdditive"; } }
        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID { get { return ThisID; } }
        // Obiect Name
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }

        #endregion

        #region SceneLayer Obiect by default is in Background
        // Layer is clamped to the range 0 - 11
        [Browsable(false)]
        public override int SceneLayer
        {
            get { return scenelayer; }
            set
            {
                scenelayer = value;
                // GetArea uses this value to index Camera.BgWorld. For example, 15 becomes 11 and
                // -3 becomes 0.
                if (scenelayer > 11)
                    scenelayer = 11;
                if (scenelayer < 0)
                    scenelayer = 0;
            }
        }
        #endregion

        #region Scale
        [Category("Efekty tego obiektu")]
        [Description("Okresla skale tego obiektu na osi X. 1 -skal = 100%")]
        public float ScaleX { get { return scalex; } set { scalex = value; } }

        [Category("Efekty tego obiektu")]
        [Description("Okresla skale tego obiektu na osi Y. 1 -skal = 100%")]
        public float ScaleY { get { return scaley; } set { scaley = value; } }
        #endregion

        // Scale
        private float scalex = 1.0f;
        /// <summary>
        /// Both scales default to 1, so a newly built object uses the texture's own size.
        /// </summary>
        private float scaley = 1.0f;
        // Serialization
        public short obid = 48;
        private byte ver = 01;
        #region Bounds
        [Category("Wspolzedne textury")]
        [Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        public override Rectangle RectArea
        {
            get
            {

                // The texture centre is scaled with the rest, so Position stays at that centre.
                // Texture 100x50 with centre (50,25), scalex 2, scaley 1 and Position (300,200)
                // gives (200,175,200,50).
                return new Rectangle((int)(Position.X - scalex * MyTexture.Center.X), (int)(Position.Y - scaley * MyTexture.Center.Y),
                          (int)(scalex * MyTexture.Width), (int)(scaley * MyTexture.Height));
                
            }
        }
        #endregion
        public override void Update(MyGameTime time, bool parametr)
        {
            // When the object is movable, Rotation acts as a fixed amount added to the accumulated
            // angle on each Update, independent of elapsed time.
            if (IsMovAble) { rotation += Rotation; }
            Scene.AddBgObject(this);
        }
        public override void Draw(MyGameTime time)
        {
            // Origin is Vector2.Zero, so rotation pivots on the top-left corner of the destination
            // rectangle, not the texture centre.
            if (!IsMovAble)
            {
                GameServices.Sprite.Draw(MyTexture.Texture,
                GetArea(), null, ObiectColor, Rotation, Vector2.Zero,
                Effect, 0);
            }
            else
            {
                GameServices.Sprite.Draw(MyTexture.Texture,
               GetArea(), null, ObiectColor, rotation, Vector2.Zero,
               Effect, 0);
            }
        }
        /// <summary>
        /// The same rectangle as RectArea, shifted by the background camera offset of the clamped
        /// layer.
        /// </summary>
        public Rectangle GetArea()
        {
            Rectangle a = new Rectangle((int)(Position.X-scalex*MyTexture.Center.X),(int)( Position.Y -scaley* MyTexture.Center.Y),
                (int)(scalex*MyTexture.Width), (int)(scaley*MyTexture.Height));
            a.X -= (int)Camera.BgWorld[SceneLayer].X;
            a.Y -= (int)Camera.BgWorld[SceneLayer].Y;

            return a;
        }
        public override void ChangeParametrs() { }
        // Clones object
        public object Clone()
        {
            ScaledBgAdditive n = new ScaledBgAdditive();
            n.MyTexture = MyTexture;
            n.Name = Name;
            n.Position = Position;
            n.Scale = Scale;
            n.ScaleX = ScaleX;
            n.ScaleY = ScaleY;
            n.SceneLayer = SceneLayer;
            n.Effect = Effect;
            n.ObiectColor = ObiectColor;
            n.Rotation = Rotation;
            // Copying the accumulated angle makes a moving clone start at the source's current
            // orientation.
            n.rotation = rotation;
            n.IsMovAble = IsMovAble;
            return n;
        }
        // ctor
        public ScaledBgAdditive()
        {
            // Used by Clone and by loading. MyTexture stays null until assigned.
            this.MyTexture = null;
        }
        // Used to create a uniqe instance od BgAdditive class/object
        public ScaledBgAdditive(string _TextureKey, MemoryMenager _Memory, string _Name, SpriteEffects _Effect, float _Scale)
        {
            this.MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            this.Name = _Name;
            // Only Scale is set here. ScaleX and ScaleY stay at 1, and those two are what RectArea
            // and GetArea use.
            this.Scale = _Scale;
            this.Effect = _Effect;
            this.Position = Vector2.Zero;
            this.SceneLayer = 0;
            ObiectColor = Color.White;
            this.Rotation = 0f;
            rotation = 0;
            IsMovAble = false;
        }
        /// <summary>
        /// Runs the basic constructor first, then overrides its white colour, zero rotation and
        /// non-moving defaults.
        /// </summary>
        public ScaledBgAdditive(string _TextureKey, MemoryMenager _Memory, string _Name, SpriteEffects _Effect, float _Scale, Color _ObiectColor, float _Rotation, bool _IsMovAble)
            : this(_TextureKey, _Memory, _Name, _Effect, _Scale)
        {
            this.ObiectColor = _ObiectColor;
            this.Rotation = _Rotation;
            IsMovAble = _IsMovAble;
        }
        #region IO - Input Output
        [Browsable(false)]
        public short ObID { set { obid = value; } get { return obid; } }
        [Browsable(false)]
        public byte Ver { set { ver = value; } get { return ver; } }
        /// <summary>
        /// The order must match RetriveData. Effect comes before the texture key, and only ScaleX
        /// and ScaleY are stored, not Scale or the accumulated angle.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write( ObID);
            w.Write(Ver);
            w.Write((int)Effect);
            w.Write(MyTexture.Key);
            w.Write(Name);
            w.Write(Position);
            w.Write(SceneLayer);
            w.Write(ObiectColor);
            w.Write(Rotation);
            w.Write(IsMovAble);
            w.Write(ScaleX);
            w.Write(ScaleY);

        }
        public void RetriveData(SerializerReader r)
        {
            // The version byte is read but not used for branching.
            byte v=  r.ReadByte();
            this.Effect = (Microsoft.Xna.Framework.Graphics.SpriteEffects)r.ReadInt();
            string Key = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(Key);
            Name = r.ReadString();
            Position = r.ReadVector2();
            // Loading goes through the clamping setter, so a stored layer outside 0 to 11 is
            // pulled back into range.
            SceneLayer = r.ReadInt();
            ObiectColor = r.ReadColor();
            Rotation = r.ReadFloat();
            IsMovAble = r.ReadBool();
            ScaleX = r.ReadFloat();
            ScaleY = r.ReadFloat();

        }
        #endregion
    }
}
