/*
 * Defines a scene object that draws one frame, or a strip of leading frames, from a texture laid
 * out as a horizontal row of equal frames. Each Update may add Rotation to an accumulated angle
 * when IsMovAble is set, then passes the object to Scene. Draw builds the source rectangle from
 * index and SpecialFrames and uses either the fixed or the accumulated angle. SaveData and
 * RetriveData use the same field sequence through the game serializer and look the texture up
 * again by its key.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Cleaner;

namespace Cleaner
{
    [Serializable]
    public class FrameAdditive : AbAdditive,  ICloneable, IObiect, IGameSerializable
    {
        #region Nasze Pola

        /// <summary>
        /// These constants are what the Group, ClassName and ID properties return, so every
        /// instance reports the same values.
        /// </summary>
        public const string ThisObiectGroup = "Additive";
        public const string ThisClassName = "FrameAdditive";
        public const int ThisID = 6;
        #region interface IObiect

        [Description("Grupa do jakiej nalzey ten Obiekt")]
        [Category("Informacje o Obiekcie")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }

        [Category("Informacje o Obiekcie")]
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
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
        public string Name
        {
            get;
            set;
        }


        #endregion

        #endregion

        #region AbAdditive

        /// <summary>
        /// In the normal mode Index picks the frame column; with SpecialFrames set it is the number
        /// of leading frames drawn.
        /// </summary>
        [Category("Wspolzedne textury")]
        [Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

       

        private int index;   
        
        /// <summary>
        /// When true, Draw shows frames 0 to index-1 as one strip instead of the single frame at
        /// index.
        /// </summary>
        public bool SpecialFrames;

        /// <summary>
        /// The rotation step is applied once per call and is not scaled by time. The object is
        /// passed to Scene.AddObject on every call, whatever the value of parametr.
        /// </summary>
        public override void Update(MyGameTime time, bool parametr)
        {
            if (IsMovAble)
            {
                rotation += Rotation;
            }
            
            Scene.AddObject(this);
        }

        public override void Draw(MyGameTime time)
        {
            Rectangle r;

            if (!SpecialFrames)
            {
                // The frame column starts at index times the frame width, e.g. index 2 with
                // 32-pixel frames gives x = 64.
                r = new Rectangle(index * mytexture.FrameWidth, 0, mytexture.FrameWidth, mytexture.FrameHeight);

                if (!IsMovAble)
                {
                    // A static object uses Rotation directly as its angle.
                    GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, r, ObiectColor, Rotation, MyTexture.Center, Scale, Effect, 0f);
                }
                else
                {
                    // A movable object uses the angle that Update has accumulated.
                    GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, r, ObiectColor, rotation, MyTexture.Center, Scale, Effect, 0f);
                }
            }
            else
            {
                // The width grows with index, e.g. index 3 with 32-pixel frames gives a
                // 96-pixel-wide rectangle from x = 0. Index 0 gives zero width.
                r = new Rectangle(0, 0,  index * mytexture.FrameWidth, mytexture.FrameHeight);

                Vector2 tmp = MyTexture.Center;
                // The origin is centred on the strip's width, e.g. 96 / 2 = 48. The integer
                // division drops half a pixel for odd widths.
                tmp.X = (index * mytexture.FrameWidth) / 2;

                if (!IsMovAble)
                {
                    GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, r, ObiectColor, Rotation, tmp, Scale, Effect, 0f);
                }
                else
                {
                    GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, r, ObiectColor, rotation, tmp, Scale, Effect, 0f);
                }
            }
        }

        public override void ChangeParametrs()
        {
        }

        public object Clone()
        {
            // The parameterless constructor loads nothing, so every piece of state is copied field
            // by field afterwards.
            FrameAdditive fa = new FrameAdditive();
            fa.MyTexture = MyTexture;
            fa.Name = Name;
            fa.Position = Position;
            fa.Scale = Scale;
            fa.SceneLayer = SceneLayer;
            fa.Effect = Effect;
            fa.ObiectColor = ObiectColor;
            fa.Rotation = Rotation;
            // The accumulated angle is copied, so the clone starts at the same orientation and
            // keeps the same texture instance; SpecialFrames is copied too.
            fa.rotation = rotation;
            fa.SpecialFrames = SpecialFrames;
            fa.IsMovAble = IsMovAble;
            fa.index = index;

            return fa;
        }

        #endregion

        #region konstruktory

        public FrameAdditive()
        {
            MyTexture = null;
        }

        /// <summary>
        /// Loads the texture through the given memory manager and resets position, layer, colour
        /// and both angles to their defaults.
        /// </summary>
        public FrameAdditive(String _TextureKey, MemoryMenager _Memory, String _Name, SpriteEffects _Effect, float _Scale, int _FrameIndex = 0)
        {
            MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            Name = _Name;
            Scale = _Scale;
            Effect = _Effect;

            Position = Vector2.Zero;
            SceneLayer = 0;
            ObiectColor = Color.White;
            Rotation = 0;
            rotation = 0;
            IsMovAble = false;

            index = _FrameIndex;
        }

        /// <summary>
        /// Chains to the other constructor with frame index 0, then overrides colour, rotation and
        /// movability.
        /// </summary>
        public FrameAdditive(String _TextureKey, MemoryMenager _Memory, String _Name, SpriteEffects _Effect, float _Scale, Color _ObiectColor, float _Rotation, bool _IsMovAble)
                            : this(_TextureKey, _Memory, _Name, _Effect, _Scale, 0)
        {
            ObiectColor = _ObiectColor;
            Rotation = _Rotation;
            IsMovAble = _IsMovAble;
        }

        #endregion


        #region serializacja i do xml
        /// <summary>
        /// SaveData writes this value first, ahead of the version byte.
        /// </summary>
        public short obid = 54;

        private byte ver = 1;

        [Browsable(false)]
        public short ObID
        {
            get { return (obid); }
            set { obid = value; }
        }

        [Browsable(false)]
        public byte Ver
        {
            get { return (ver); }
            set { ver = value; }
        }

        /// <summary>
        /// MyTexture must be set before this is called, because its Key is written. The
        /// parameterless constructor leaves MyTexture null.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);

            w.Write((Int32)Effect);
            w.Write(MyTexture.Key);
            w.Write(Name);
            w.Write(Position);
            w.Write(Scale);
            w.Write(SceneLayer);
            w.Write(ObiectColor);
            w.Write(Rotation);
            w.Write(IsMovAble); 
            w.Write(index);

        }

        /// <summary>
        /// Reading starts at the version byte, which is read and discarded. The remaining reads
        /// must keep the order used by SaveData.
        /// </summary>
        public void RetriveData(SerializerReader r)
        {
            r.ReadByte();

            Effect = (SpriteEffects)r.ReadInt();
            String tmp = r.ReadString();
            // The texture is loaded again by its saved key through GameSerializer.MemoryType
            // rather than read from the stream.
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(tmp);

            Name = r.ReadString();
            Position = r.ReadVector2();
            Scale = r.ReadFloat();
            SceneLayer = r.ReadInt();
            ObiectColor = r.ReadColor();
            Rotation = r.ReadFloat();
            IsMovAble = r.ReadBool();
            index = r.ReadInt();
        }
        #endregion

    }
}
