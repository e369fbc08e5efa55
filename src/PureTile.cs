using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Cleaner
{
    /// <summary>
    /// Tile placed on the map and drawn by the editor and the game. Position is the tile centre and
    /// the size is fixed at Width x Height.
    /// </summary>
    [Serializable]
    public class PureTile : IPureTile, IDrawAbleComponent, IDrawAbleObject, IAreaObject, IObiectColor,
        IUpdatable, ICloneable, IObiect, IGameSerializable
    {
        #region Informacje Ogylne o Obiekcie
        /// <summary>
        /// Group, class name and ID are constants, so every tile instance reports the same values.
        /// </summary>
        public const string ThisObiectGroup = "Tiles";
        public const string ThisClassName = "PureTile";
        public const int ThisID = 4;

        /// <summary>
        /// Nazwa grupy
        /// </summary>
        public string Group { get { return ThisObiectGroup; } }

        /// <summary>
        /// Nazwa klasy
        /// </summary>
        public string ClassName { get { return ThisClassName; } }

        /// <summary>
        /// Identyfiaktor obiektu
        /// </summary>
        public int ID { get { return ThisID; } }

        /// <summary>
        /// Nazwa obiektu
        /// </summary>
        public string Name { get; set; }
        #endregion

        #region Podstawowe Parametry klasy
        /// <summary>
        /// Definiuje efekt rysowania tego tilea
        /// </summary>
        public SpriteEffects TileEffect { get; set; }

        /// <summary>
        /// Obiekt tekstury
        /// </summary>
        public GameTexture MyTexture { get; set; }

        /// <summary>
        /// Definiuje na jakiej warstwie nalezy ten obiekt do wyswietlenia
        /// od 0 do 9
        /// </summary>
        public int SceneLayer { get; set; }

        /// <summary>
        /// Definiuje szerokosc tilea
        /// </summary>
        public static int Width = 40;

        /// <summary>
        /// Definiuje wysokosc tilea
        /// </summary>
        public static int Height = 40;

        /// <summary>
        /// Okresla nalezy do niej wyswietlana textura
        /// </summary>
        public Vector2 Position { get; set; }

        /// <summary>
        /// Okresla nalezy do niej wyswietlana textura imaginary
        /// </summary>
        protected byte minilayer;

        /// <summary>
        /// Dodatkowa warstwa
        /// </summary>
        public byte MiniLayer { get { return minilayer; } set { minilayer = value; } }

        /// <summary>
        /// Srodek obiektu na ktorym ustawiana jest textura
        /// </summary>
        public static Vector2 TileCenter = new Vector2(Width / 2, Height / 2);

        /// <summary>
        /// Pozycja tego tileka sGlownego
        /// </summary>
        public Rectangle RectArea
        {
            get
            {
                // Position is the tile centre, so the corner is moved back by TileCenter. Example:
                // Position (100,60) with 40x40 tiles gives Rectangle(80,40,40,40).
                return new Rectangle((int)(Position.X - TileCenter.X),
                (int)(Position.Y - TileCenter.Y),
                Width, Height);
            }
        }

        /// <summary>
        /// pobiera momyslny parametr
        /// </summary>
        public string ObiectTexture
        {
            // Returns the placeholder key when no texture is loaded, so callers always get a
            // string.
            get
            {
                if (MyTexture != null)
                    return MyTexture.Key;
                else
                    return "BrakTextury";
            }
            set
            {
                // If loading fails the exception is swallowed and the previous MyTexture is kept
                // unchanged.
                try
                {
                    MyTexture = GameServices.StaticMemory.Load<GameTexture>(value);
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Kolor tego tileka - zazwyczaj formany jest na white
        /// </summary>
        public Color ObiectColor { get; set; }

        /// <summary>
        /// Zwraca informacje czy wyswietalmy aktualny plytke
        /// </summary>
        public bool IsActive { get; set; }
        #endregion

        #region Update i Draw i Pozostale

        /// <summary>
        /// Dodaje aktywna plytke do sceny
        /// </summary>
        public void Update(MyGameTime time, bool parametr)
        {
            // Only active tiles register with the scene for this frame. Inactive tiles are never
            // drawn through the scene.
            if (IsActive)
                Scene.AddObject(this);
            
        }

        /// <summary>
        /// Rysowanie elementu
        /// </summary>
        public void Draw(MyGameTime time)
        {
            if (IsActive)
            {
                // Converts world position to screen position by subtracting the camera offset. The
                // rectangle is then centred the same way as RectArea.
                Vector2 Drawer = Position - Camera.World;
                Rectangle r1 = new Rectangle(
                (int)(Drawer.X - TileCenter.X),
                (int)(Drawer.Y - TileCenter.Y),
                Width, Height);

                // MyTexture must be non-null whenever IsActive is true, otherwise this throws.
                GameServices.Sprite.Draw(MyTexture.Texture, r1, null, ObiectColor, 0, Vector2.Zero,
                    TileEffect, 0);
            }
        }

        /// <summary>
        /// Ta funkcja zmienia parametry obiektu
        /// </summary>
        public void ChangeParametrs()
        {
          /// dany parametr nie ma na co wplywu
        }
        #endregion

        #region Clone i Konstruktory
        /// <summary>
        /// Metoda implementowanego interfejsu, dokonuje krytycznego klonowania
        /// </summary>
        public object Clone()
        {
            PureTile my = new PureTile();
            my.TileEffect = this.TileEffect;
                // In edit mode with random mode on, a clone gets a random texture from the editor,
                // so painted tiles can vary. Otherwise the texture is shared, not copied.
                if (Scene.SceneMode == EGameMode.EditMode)
                {
                    if (GameServices.GameEditor.IsRandomEnabled)
                        my.MyTexture = GameServices.StaticMemory.Load<GameTexture>(
                            GameServices.GameEditor.GetRandomKey());
                    else
                        my.MyTexture = this.MyTexture;
                }
                else
                    my.MyTexture = this.MyTexture;

             
            // MiniLayer is not copied, so clones start with 0.
            my.SceneLayer = this.SceneLayer;
            my.Position = this.Position;
            my.IsActive = this.IsActive;
            my.Name = this.Name;
            my.ObiectColor = this.ObiectColor;
            return my;
        }

        /// <summary>
        /// Domylany Konstruktor
        /// </summary>
        public PureTile()
            :base()
        {
            // A default tile is inactive with no texture. Serialize and SaveData then write only
            // the flag.
            MyTexture = null;
            IsActive = false;
            Name = "Empty Tile";
        }

        /// <summary>
        /// Konstruktor klasujacy z danymi w parametrach
        /// </summary>
        public PureTile(string _TextureKey, MemoryMenager _Memory,
            string _Name, SpriteEffects _TileEffect)
        {
            // Tiles built this way start active, at the origin, on layer 0 and white.
            MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            Name = _Name;
            TileEffect = _TileEffect;
            IsActive = true;
            Position = Vector2.Zero; SceneLayer = 0; ObiectColor = Color.White;
        }

        /// <summary>
        /// Konstruktor klasujacy z danymi w parametrach
        /// </summary>
        public PureTile(string _TextureKey, MemoryMenager _Memory,
            string _Name, SpriteEffects _TileEffect, Color _ObiectColor) :
            this(_TextureKey, _Memory, _Name, _TileEffect)
        {
            ObiectColor = _ObiectColor;
        }
        #endregion

        #region Zapisywanie i Odczytywanie

        /// <summary>
        /// Innyobiekt powinien sie sam zapisac za pomoca tego interfejsu
        /// </summary>
        /// <param name="w">Serializer.W</param>
        public void Serialize(SerializerWriter w)
        {
            // The active flag comes first. An inactive tile writes nothing more, so Deserialize
            // must read the flag before anything else.
            w.Write(IsActive);
            if (IsActive)
            {
                // The field order here must match Deserialize exactly.
                w.Write(MyTexture.Key); w.Write(Name);
                w.Write(Position); w.Write(SceneLayer);
                w.Write((int)TileEffect); w.Write(ObiectColor);
            }
        }

        /// <summary>
        /// Innyobiekt powinien sie sam odczytac za pomoca tego interfejsu
        /// </summary>
        /// <param name="r">Serializer.R</param>
        public void Deserialize(SerializerReader r)
        {
            IsActive = r.ReadBool();
            if (IsActive)
            {
                string c = r.ReadString();
                // The texture is looked up by key through the serializer's memory, not
                // StaticMemory.
                MyTexture = GameSerializer.MemoryType.Load<GameTexture>(c);
                Name = r.ReadString(); Position = r.ReadVector2(); SceneLayer = r.ReadInt();
                TileEffect = (SpriteEffects)r.ReadInt(); ObiectColor = r.ReadColor();
            }
            else
            {
                // Resets to the same empty state as the default constructor. Position and colour
                // keep their old values.
                MyTexture = null; Name = "Empty Tile";
            }
        }
        #endregion

        #region IGameSerializable Members

        /// <summary>
        /// Type tag and format version written at the head of every SaveData record.
        /// </summary>
        public short obid = 32;
        byte ver = 1;


        public short ObID { get { return obid; } set { obid = value; } }
        public byte Ver { get { return ver; } set { ver = value; } }

        public void SaveData(SerializerWriter w)
        {
            // ObID and Ver come before the payload. The rest follows the same layout as Serialize.
            w.Write(ObID);
            w.Write(Ver);
            w.Write(IsActive);
            if (IsActive)
            {
                w.Write(MyTexture.Key); w.Write(Name);
                w.Write(Position); w.Write(SceneLayer);
                w.Write((int)TileEffect); w.Write(ObiectColor);
            }
        }

        /// <summary>
        /// Innyobiekt powinien sie sam odczytac za pomoca tego interfejsu
        /// </summary>
        public void RetriveData(SerializerReader r)
        {
            // Only the version byte is read here and its value is not used. The fields after it
            // must mirror SaveData.
            r.ReadByte();
            IsActive = r.ReadBool();
            if (IsActive)
            {
                string c = r.ReadString();
                MyTexture = GameSerializer.MemoryType.Load<GameTexture>(c);
                Name = r.ReadString(); Position = r.ReadVector2(); SceneLayer = r.ReadInt();
                TileEffect = (SpriteEffects)r.ReadInt(); ObiectColor = r.ReadColor();
            }
            else
            {
                MyTexture = null; Name = "Empty Tile";
            }
        }
        #endregion
    }
}
