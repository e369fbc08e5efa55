using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;

namespace Cleaner
{
    /// <summary>
    /// Obiekt podobny do Obiektu Visual dodatkowo wykorzystuje efekt addytywny i Animacje
    /// </summary>
    [Serializable]
    public class Additive : AbAdditive,ICloneable,IObiect,IGameSerializable
    {
        
         public const string ThisObiectGroup = "Additive";
         public const string ThisClassName = "Additive";
         public const int ThisID = 6;
        
        private short index;
        private float CurrentTime;

        /// <summary>
        /// Grupa do Jakiej nalzey ten Obiekt
        /// </summary>
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        [Category("Informacje o Obiekcie")]
        public string Group
        {
            get { return Additive.ThisObiectGroup; }

        }
        /// <summary>
        /// Nazwa klasy i jednoczescie identyfikator obiektu
        /// </summary>
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        [Category("Informacje o Obiekcie")]
        public string ClassName
        {
            get { return Additive.ThisClassName; }
        }

        /// <summary>
        /// Unikalny numer Obiektu
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID
        {
            get { return Additive.ThisID; }
        }

        /// <summary>
        /// Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora.
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name
        { get; set; }


        public override void Update(MyGameTime time, bool parametr)
        {
            // Only sprite sheets with more than one frame advance the animation. A single-frame
            // texture is drawn whole.
            if (mytexture.FramesX > 1)
            {
                float delta = (float)time.ElapsedGameTime.TotalMilliseconds;
                CurrentTime += delta;
                // The elapsed time resets to zero rather than subtracting FrameChangeTime, so
                // leftover time is dropped and at most one frame advances per update. For example,
                // with FrameChangeTime 100 and a 250 ms update, only one frame advances.
                if (CurrentTime >= mytexture.FrameChangeTime)
                {
                    index++;
                    // The index wraps back to frame 0, so with FramesX of 4 the sequence is 0, 1,
                    // 2, 3, 0.
                    if (index >= mytexture.FramesX)
                    {
                        index = 0;
                    }
                    CurrentTime = 0f;
                }
            }


            if (IsMovAble)
            {
                // For a movable object, Rotation is added every update to the accumulated
                // rotation, which Draw then uses instead of Rotation.
                rotation += this.Rotation;
            }
            // The object queues itself for drawing in the main scene each update, unlike
            // background objects.
            Scene.AddObject(this);

        }

        public override void Draw(MyGameTime time)
        {
            // This check must match the one in Update, so that a source rectangle is used exactly
            // when index is being advanced.
            if (mytexture.FramesX > 1)
            {
                if (!IsMovAble)
                {
                    // Frames sit side by side in one row. Frame index starts at x = index *
                    // FrameWidth and y = 0, so with FrameWidth 64 frame 3 starts at x 192.
                    GameServices.Sprite.Draw(mytexture.Texture, Position - Camera.World, new Rectangle(index * mytexture.FrameWidth, 0, mytexture.FrameWidth, mytexture.FrameHeight), ObiectColor, Rotation, mytexture.Center, Scale, effect, 0f);
                }
                else
                {
                    GameServices.Sprite.Draw(mytexture.Texture, Position - Camera.World, new Rectangle(index * mytexture.FrameWidth, 0, mytexture.FrameWidth, mytexture.FrameHeight), ObiectColor, rotation, mytexture.Center, Scale, effect, 0f);
                }
            }
            else
            {
                if (!IsMovAble)
                {
                    GameServices.Sprite.Draw(mytexture.Texture, Position - Camera.World, null, ObiectColor, Rotation, mytexture.Center, Scale, effect, 0f);
                }
                else
                {
                    GameServices.Sprite.Draw(mytexture.Texture, Position - Camera.World, null, ObiectColor, rotation, mytexture.Center, Scale, effect, 0f);
                }
            }
        }

        public override void ChangeParametrs()
        {
        }

        /// <summary>
        /// Metoda zwraca kopie tego obiektu
        /// </summary>
        /// <returns > Kopia tego obiektu</returns>
        public object Clone()
        {
            Additive temp = new Additive();

            // In edit mode with random mode enabled, the copy gets a random texture from the
            // static memory. Otherwise it shares this texture.
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                if (GameServices.GameEditor.IsRandomEnabled)
                {
                    temp.MyTexture = GameServices.StaticMemory.Load<GameTexture>(GameServices.GameEditor.GetRandomKey());
                }
                else
                {
                    temp.MyTexture = mytexture;
                }
            }
            else
            {
                temp.MyTexture = this.mytexture;
            }

            temp.Name = this.Name;
            temp.Position = this.Position;
            temp.Scale = this.Scale;
            temp.SceneLayer = this.SceneLayer;
            temp.Effect = this.Effect;
            temp.ObiectColor = this.ObiectColor;
            temp.Rotation = this.Rotation;
            temp.rotation = this.rotation;
            temp.IsMovAble = this.IsMovAble;
            temp.minilayer = this.MiniLayer;

            // The animation phase and start frame are randomized so that copies placed together do
            // not animate in step. These values come from this object's texture, not the copy's,
            // which matters when the copy got a random texture.
            temp.CurrentTime = GameHelper.RandomBetwen(0f, mytexture.FrameChangeTime);
            // Random.Next has an exclusive upper bound, so the frame is in 0..FramesX-1. For
            // example, FramesX of 4 gives 0 to 3.
            temp.index = (short)GameHelper.Random.Next(0, mytexture.FramesX);

            return temp;
        }

        /// <summary>
        /// Pole określające identyfikator obiektu Additive używane w plikach Binarnych(zapis i odczyt)
        /// </summary>
        public Int16 obid = 5;

        /// <summary>
        /// Pole określające Wersje obiektu Additive używane w plikach Binarnych(zapis i odczyt)
        /// </summary>
        private Byte ver = 2;



        /// <summary>
        /// Konstruktor domyslny obiektu.Tworzy on obiekt o null texturze.
        /// </summary>
        /// <remarks>
        /// Nie Używać Wewnątrz programu. Stosować tylko do odczytu
        /// </remarks>
        public Additive()
        {
            // This constructor is meant only for loading. The texture stays null until RetriveData
            // sets it, and Update, Draw and Clone would fail before then.
            MyTexture = null;
        }
        /// <summary>
        /// Konstruktor obiektu
        /// </summary>
        /// <param name="_TextureKey">Klucz Ładowanej textury</param>
        /// <param name="_Memory">Instancja menadżera pamięci</param>
        /// <param name="_Name">Nazwa Obiektu. Używana w Edytorze</param>
        /// <param name="_Effect">Refleksja Obiektu</param>
        /// <param name="_Scale">Skala Obiektu</param>
        public Additive(String _TextureKey, MemoryMenager _Memory,String _Name, SpriteEffects _Effect = SpriteEffects.None, float _Scale = 1f)
        {

            MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            this.Name = _Name;
            this.Scale = _Scale;
            this.Effect = _Effect;
            this.Position = Vector2.Zero;
            this.SceneLayer = 0;
            this.ObiectColor = Color.White;
            this.Rotation = 0f;
            this.rotation = 0f;
            this.IsMovAble = false;
            // The start frame and phase are randomized from the loaded texture, so _TextureKey
            // must load a texture or this dereference fails.
            this.CurrentTime = GameHelper.RandomBetwen(0f, mytexture.FrameChangeTime);
            this.index = (short)GameHelper.Random.Next(0, mytexture.FramesX);

        }

        /// <summary>
        /// Konstruktor obiektu
        /// </summary>
        /// <param name="_TextureKey">Klucz Ładowanej textury</param>
        /// <param name="_Memory">Instancja menadżera pamięci</param>
        /// <param name="_Name">Nazwa Obiektu. Używana w Edytorze</param>
        /// <param name="_Effect">Refleksja Obiektu</param>
        /// <param name="_Scale">Skala Obiektu</param>
        /// <param name="_ObiectColor">Kolor Obiektu</param>
        /// <param name="_Rotation">Obrót Obiektu</param>
        /// <param name="_IsMovAble">Czy wartość Rotation będzie wyznaczać realny obrót czy tylko będzie dodana do obrotu na podstawie ruchu obrotowego</param>
        public Additive(String _TextureKey, MemoryMenager _Memory, String _Name, SpriteEffects _Effect, float _Scale, Color _ObiectColor, float _Rotation, bool _IsMovAble)
            : this(_TextureKey, _Memory, _Name, _Effect, _Scale)
        {
            this.ObiectColor = _ObiectColor;
            this.Rotation = _Rotation;
            this.IsMovAble = _IsMovAble;
        }
         [Browsable(false)]
        public Int16 ObID { get { return obid; } set { obid = value; } }
         [Browsable(false)]
        public Byte Ver { get { return ver; } set { ver = value; } }

        /// <summary>
        /// Metoda od interfejsu IGameSerializable określa zapis obiektu
        /// </summary>
        /// <param name="w">Obiekt odpowiedzialny za zapis do strumienia</param>
        public void SaveData(SerializerWriter w)
        {
            // Record layout: ObID, Ver, effect, texture key, name, position, scale, layer, color,
            // rotation, movable flag, MiniLayer. There is no blend field, unlike the background
            // variant.
            w.Write(ObID);
            w.Write(Ver);
            w.Write((int)Effect);
            // MyTexture must be non-null, because only its key is stored and the texture is
            // reloaded from memory by that key on load.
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

        /// <summary>
        /// Metoda od interfejsu IGameSerializable określa odczyt obiektu
        /// </summary>
        /// <param name="r"> Obiekt odpowiedzialny za odczyt ze strumienia</param>
        public void RetriveData(SerializerReader r)
        {

            // The caller must already have consumed the leading ObID short, so this byte is the
            // version. Fields must be read in the order SaveData writes them.
            Byte temp = r.ReadByte();
            Effect = (SpriteEffects)r.ReadInt();
            string ke = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(ke);
            Name = r.ReadString();
            Position = r.ReadVector2();
            Scale = r.ReadFloat();
            SceneLayer = r.ReadInt();
            ObiectColor = r.ReadColor();
            Rotation = r.ReadFloat();
            IsMovAble = r.ReadBool();

            // MiniLayer exists only in records of version 2 or later. Older records end after the
            // movable flag, and minilayer keeps its default.
            if (temp >= 2)
            {
                minilayer = r.ReadByte();
            }

            // Animation state is never stored. It is randomized again on each load from the loaded
            // texture, so the texture load above must succeed.
            this.CurrentTime = GameHelper.RandomBetwen(0f, mytexture.FrameChangeTime);
            this.index = (short)GameHelper.Random.Next(0, mytexture.FramesX);


        }
    }
}
