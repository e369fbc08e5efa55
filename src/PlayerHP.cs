/*
 * Draws a row of three health icons from one texture. Each slot the level's player still has
 * health for uses the first frame column, and the remaining slots use the next column. Update only
 * spins the icon when IsMovAble is set, then hands the object to the scene. Draw reads
 * level.MyPlayer.HpCount, so level has to be assigned first. The constructors, Clone and
 * SaveData/RetriveData carry the display settings, and MiniLayer is read only from version 2 data.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cleaner
{
    [Serializable]
    public class PlayerHP : AbAdditive, ICloneable, IObiect, IGameSerializable
    {
        #region Field Region
        #region Automat
        public const string ThisObiectGroup = "Additive";
        public const string ThisClassName = "PlayerHP";
        public const int ThisID = 6;
        /// <summary>
        /// Header values that SaveData writes first; ver 2 is the format that includes MiniLayer.
        /// </summary>
        public short obid = 555;
        byte ver = 2;
        #endregion
        /// <summary>
        /// Frame index and timer, seeded randomly from the texture's FramesX and FrameChangeTime in
        /// the constructors, Clone and RetriveData.
        /// </summary>
        short index;
        float CurrentTime;
        /// <summary>
        /// SaveData does not write this; Clone shares it, and Draw dereferences it on every frame.
        /// </summary>
        public Level level;
        #endregion
        #region Property Region
        #region Automat
        [Category("Informacje o Obiekcie")]
        [Description("Grupa do jakiej nalzey ten Obiekt")]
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
        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID
        {
            get { return ThisID; }
        }
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }
        #endregion
        #endregion
        #region Update Region
        public override void Update(MyGameTime time, bool parametr)
        {
            if (this.IsMovAble)
            {
                // Rotation acts as an increment added to rotation on each update.
                rotation += Rotation;
            }
            Scene.AddObject(this);
        }
        #endregion
        #region Draw Method
        public override void Draw(MyGameTime time)
        {
            // Slot i is drawn i frame widths to the right. With HpCount 2, slots 0 and 1 use the
            // source rectangle at x 0 and slot 2 uses the one at x FrameWidth, for example 32 when
            // frames are 32 pixels wide.
            for (int i = 0; i < 3; i++)
            {
                Vector2 finalPos = new Vector2(position.X + (i * MyTexture.FrameWidth), position.Y);

                  if(level.MyPlayer.HpCount > i)    GameServices.Sprite.Draw(MyTexture.Texture, finalPos - Camera.World, new Rectangle(0, 0, mytexture.FrameWidth, mytexture.FrameHeight), this.ObiectColor, Rotation, MyTexture.Center, Scale,Effect, 0);
                else
                  GameServices.Sprite.Draw(MyTexture.Texture, finalPos - Camera.World, new Rectangle(MyTexture.FrameWidth, 0, mytexture.FrameWidth, mytexture.FrameHeight), this.ObiectColor, Rotation, MyTexture.Center, Scale, Effect, 0);
            }
        }
        #endregion
        #region ChangeParametrs
        public override void ChangeParametrs()
        {

        }
        #endregion
        #region Cloning
        public object Clone()
        {
            PlayerHP nob = new PlayerHP();
            // In edit mode with the editor's random option on, the copy gets a texture loaded by a
            // random key from the editor; otherwise it shares this texture.
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                if (GameServices.GameEditor.IsRandomEnabled)
                {
                    nob.MyTexture = GameServices.StaticMemory.Load<GameTexture>(GameServices.GameEditor.GetRandomKey());
                }
                else
                {
                    nob.MyTexture = this.MyTexture;
                }
            }
            else
            {
                nob.MyTexture = this.MyTexture;
            }
            nob.Name = Name;
            nob.Position = Position;
            nob.Scale = Scale;
            nob.SceneLayer = SceneLayer;
            nob.Effect = Effect;
            nob.ObiectColor = ObiectColor;
            nob.Rotation = Rotation;
            nob.rotation = rotation;
            nob.IsMovAble = IsMovAble;
            nob.minilayer = this.MiniLayer;
            // Each copy gets its own random animation offset.
            nob.CurrentTime = GameHelper.RandomBetwen(0f,mytexture.FrameChangeTime);
            nob.index = (short)GameHelper.Random.Next(0,mytexture.FramesX);
            nob.level = this.level;
            return nob;
        }
        #endregion
        #region Constructors
        public PlayerHP() { MyTexture = null; }
        /// <summary>
        /// The texture is loaded before CurrentTime and index are seeded, because both read frame
        /// data from mytexture.
        /// </summary>
        public PlayerHP(string _TextureKey, MemoryMenager _Memory, string _Name,SpriteEffects _Effect,float _Scale = 1f)
        {
            MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            Name = _Name;
            Scale = _Scale;
            Effect = _Effect;
            Position = Vector2.Zero;
            SceneLayer = 0;
            ObiectColor = Color.White;
            Rotation = 0f;
            rotation = 0f;
            IsMovAble = false;
            CurrentTime = GameHelper.RandomBetwen(0f, mytexture.FrameChangeTime);
            index = (short)GameHelper.Random.Next(0, mytexture.FramesX);
        }
        /// <summary>
        /// Runs the basic constructor first, then overrides colour, rotation and movability.
        /// </summary>
        public PlayerHP(string _TextureKey, MemoryMenager _Memory, string _Name,SpriteEffects _Effect,float _Scale,Color _ObiectColor,float _Rotation,bool _IsMovAble):this(_TextureKey,_Memory,_Name,_Effect,_Scale)
        {
            ObiectColor = _ObiectColor;
            Rotation = _Rotation;
            IsMovAble = _IsMovAble;
        }
        #endregion
        #region SaveRetrive Data
        [Browsable(false)]
        public short ObID { get { return obid; } set { obid = value; } }
        [Browsable(false)]
        public byte Ver { get { return ver; } set { ver = value; } }

        /// <summary>
        /// The order must match RetriveData: Effect and the other fields follow the ObID/Ver
        /// header, and MiniLayer comes last.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(this.ObID);
            w.Write(this.Ver);
            w.Write((int)Effect);
            w.Write(MyTexture.Key);
            w.Write(Name);
            w.Write(Position);
            w.Write(Scale);
            w.Write(SceneLayer);
            w.Write(ObiectColor);
            w.Write(Rotation);
            w.Write(IsMovAble);
            w.Write(this.MiniLayer);
        }

        public void RetriveData(SerializerReader r)
        {
            // Reads start at the version byte; the texture is reloaded through
            // GameSerializer.MemoryType rather than a passed-in memory.
            byte ver = r.ReadByte();
            Effect = (SpriteEffects)r.ReadInt();
            string Key = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(Key);
            Name = r.ReadString();
            Position = r.ReadVector2();
            Scale = r.ReadFloat();
            SceneLayer = r.ReadInt();
            ObiectColor = r.ReadColor();
            Rotation = r.ReadFloat();
            IsMovAble = r.ReadBool();
            // Version 1 data ends before MiniLayer, so for that data minilayer keeps its existing
            // value.
            if (ver >= 2)
            {
                minilayer = r.ReadByte();
            }
            // Animation state is not stored, so it is reseeded on every load.
            CurrentTime = GameHelper.RandomBetwen(0f, mytexture.FrameChangeTime);
            index = (short)GameHelper.Random.Next(0, mytexture.FramesX);
        }
        #endregion
    }
}
