/*
 * Full-screen background that stretches one texture over the virtual resolution read from
 * ResolutionMenager. Each Update hands the object to Scene.AddBackGround, and Draw paints it at
 * (0,0) with the virtual width and height, ignoring Position. SaveData and RetriveData rebuild it
 * from a texture key, a name and a color. The size, Position and SceneLayer are not stored but
 * recomputed on load.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    [Serializable]
    public class BackGround : IBackGround, IDrawAbleComponent, IDrawAbleObject, IAreaObject, IObiectColor, IUpdatable, IObiect, IGameSerializable
    {                      
        #region IObiect Members
        public const string ThisObiectGroup = "BackGround";

        public const string ThisClassName = "BackGround";

        /// <summary>
        /// Constant type number reported through IObiect; the serialization identifier is the
        /// separate obid field.
        /// </summary>
        public const Int32 ThisID = 3; 

        public string Group 
        {
            get { return ThisObiectGroup; } 
        }

        public string ClassName 
        {
            get { return ThisClassName; } 
        }

        public Int32 ID 
        {
            get { return ThisID; } 
        }

        public string Name
        {
            get;
            set;
        }

#endregion
        #region IBackGround Members

        public GameTexture BgTexture
        {
            get;
            set;
        }
        public virtual string ObiectTexture
        {
            get
            {
                // Reports a fixed placeholder key instead of null when no texture is set.
                if (this.BgTexture != null)
                    return BgTexture.Key;
                else
                    return "BrakTextury";
            }
            set
            {
                
                // Any load failure is swallowed, and BgTexture stays unchanged because the
                // assignment is skipped.
                try
                {
                    BgTexture = GameServices.StaticMemory.Load<GameTexture>(value);
                }
                catch
                {
                    
                }
            }
        }
        #endregion

        #region variables
        protected Byte minilayer;
        #endregion
        #region IDrawAbleComponent Members

        public Vector2 Position
        {
            get;
            set;
        }
        public Int32 SceneLayer
        {
            get;
            set;
        }
        public Byte MiniLayer
        {
            get
            {
                return minilayer;
            }
            set
            {
                minilayer = value;
            }
        }

        #endregion

        #region IBackGround Members

        public Int32 VirtualWidth
        {
            get;
            private set;
        }

        public Int32 VirtualHeight
        {
            get;
            private set;
        }

        #endregion

        #region IDrawAbleObject Members

        /// <summary>
        /// Always anchored at the origin and sized to the virtual resolution, whatever Position
        /// holds. With the parameterless constructor both sizes stay 0 until RetriveData runs.
        /// </summary>
        public Rectangle RectArea
        {
            get { return new Rectangle(0, 0, VirtualWidth, VirtualHeight); }
        }

        #endregion

        #region IObiectColor Members
        public Color ObiectColor
        {
            get;
            set;
        }

        #endregion


        #region IDrawAbleComponent Members
        /// <summary>
        /// rysuj obiekt
        /// </summary>
        /// <param name="time"></param>
        public void Draw(MyGameTime time)
        {

            // BgTexture must be set. The texture is scaled to fill the rectangle, so its own pixel
            // size does not matter.
            GameServices.Sprite.Draw(BgTexture.Texture, 
                new Rectangle(0, 0, VirtualWidth, VirtualHeight), ObiectColor);
        }

        #endregion

        #region IUpdatable Members

        public void Update(MyGameTime time, bool parametr)
        {
            // Update does no per-frame work beyond registering this background with the scene each
            // time it is called.
            Scene.AddBackGround(this );
        }

        #endregion

        #region constructors
        /// <summary>
        /// Leaves every property at its default, including a null texture and zero size;
        /// RetriveData is what fills an instance made this way.
        /// </summary>
        public BackGround()
        {

        }


        public BackGround(string _TextureKey, string _Name, MemoryMenager _Menager)
        {
            this.VirtualWidth = ResolutionMenager.VirtualWidth;
            this.VirtualHeight = ResolutionMenager.VirtualHeight;
            // Halves as integers before converting: a virtual size of 801x600 gives Position (400,
            // 300).
            Position = new Vector2(VirtualWidth / 2, VirtualHeight / 2);
            SceneLayer = 0;
            this.BgTexture = _Menager.Load<GameTexture>(_TextureKey);
            Name = _Name;
            ObiectColor = Color.White;
        }


        public BackGround(string _TextureKey, string _Name, MemoryMenager _Menager , Color _ObiectColor)
            :
            this(_TextureKey , _Name , _Menager)
        {
            // Runs after the chained constructor and replaces its white default.
            ObiectColor = _ObiectColor;
        }

        #endregion

        #region IGameSerializable Members
        /// <summary>
        /// Id Obiektu P
        /// </summary>
        public Int16 obid = 7;

        /// <summary>
        /// Wersja tego Obiektu S 
        /// </summary>
        private Byte ver = 1;
        /// <summary>
        /// Identyfikator tego Obiektu B 
        /// </summary>
        public Int16 ObID { get { return obid;} set { obid = value; } }

        /// <summary>
        /// Wersja Id tego obiektu B 
        /// </summary>
        public Byte Ver { get { return ver;} set { ver = value; } }


        /// <summary>
        /// Metoda do zapisu tego Obiektu
        /// </summary>
        /// <param name="w">zmienna pomocnicza rozumiej to jak plik do ktorego zapisywany jest obiekt</param>
        public void SaveData(SerializerWriter w)
        {
            // The field order here must match RetriveData: ObID, Ver, texture key, Name, color.
            w.Write(this.ObID);
            w.Write(this.Ver);
            w.Write(this.BgTexture.Key);
            w.Write(this.Name);
            w.Write(this.ObiectColor);
        }

        /// <summary>
        /// metoda do oczytu tego obiektu
        /// </summary>
        /// <param name="r">zmienna pomocnici rozumiej to jak plik z ktorego odczytywany jest zasob</param>
        public void RetriveData(SerializerReader r)
        {
           // The single byte read first lines up with Ver; ObID, written before it, is not read by
           // this method.
           r.ReadByte();
           string _texturekey = r.ReadString();
           Name = r.ReadString();
           // The texture is looked up through GameSerializer.MemoryType here, not through a
           // manager passed in as in the constructor.
           this.BgTexture = GameSerializer.MemoryType.Load<GameTexture>(_texturekey);
           ObiectColor = r.ReadColor();
           VirtualWidth = ResolutionMenager.VirtualWidth;
           VirtualHeight = ResolutionMenager.VirtualHeight;
           Position = new Vector2(VirtualWidth / 2, VirtualHeight / 2);
           SceneLayer = 0;
        }


        #endregion

        public void ChangeParametrs()
        {
            
        }
    }
}
