/*
 * Defines a background sprite that the scene draws using a per-layer camera offset, optionally
 * with additive blending. Update registers the object with the scene's background list on each
 * call and, for movable objects, advances an accumulated angle. Draw then renders at Position
 * minus Camera.BgWorld[SceneLayer]; for additive blend it ends the shared sprite batch, draws in
 * its own additive batch, and reopens the batch with the scene's current blend. SaveData and
 * RetriveData write and read the same field order, with the blend mode stored last and read back
 * only for version 2 data.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.ComponentModel;

namespace Cleaner
{
    [Serializable]
    public class BgAdditive : AbAdditive, ICloneable, IObiect, IGameSerializable
    {
        public const string ThisObiectGroup = "BgAdditive";
        public const string ThisClassName = "BgAdditive";
        public const int ThisID = 6;

        /// <summary>
        /// Upper bound for the random value given to Ofr in the constructor, in Clone and in
        /// RetriveData.
        /// </summary>
        private const Single rd = 20000f;
        private Single offset;
        private Single Ofr;
        protected EBlendState blend;

        [Description("Grupa do jakiej nalzey ten Obiekt")]
        [Category("Informacje o Obiekcie")]
        public string Group
        {
            get { return BgAdditive.ThisObiectGroup; }
        }

        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        [Category("Informacje o Obiekcie")]
        public string ClassName
        {
            get { return BgAdditive.ThisClassName; }
        }

        [Description("Unikalny numer Obiektu")]
        [Category("Informacje o Obiekcie")]
        public int ID
        {
            get { return BgAdditive.ThisID; }
            
        }

        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        [Category("Informacje o Obiekcie")]
        public string Name
        { get; set; }

        [Description("Ustawia blend na wybrany typ Blendingu")]
        [Category("Efekty obiektu")]
        public EBlendState Blend
        {
            get { return blend; }
            set { blend = value; }
        }

        /// <summary>
        /// Hidden from the property grid; the setter clamps to 0..11, so 15 becomes 11 and -3
        /// becomes 0, and Draw uses the result as the index into Camera.BgWorld.
        /// </summary>
        [Browsable(false)]
        public override int SceneLayer
        {
            get
            {
                return scenelayer;
            }
            set
            {
                this.scenelayer = value;
                if (this.scenelayer > 11)
                {
                    this.scenelayer = 11;
                }
                if (this.scenelayer < 0)
                {
                    this.scenelayer = 0;
                }
            }
        }

        /// <summary>
        /// When IsMovAble is set, Rotation acts as a per-update step: with Rotation 0.01, rotation
        /// reaches 1.0 after 100 updates. The object must re-register with the scene on every
        /// update.
        /// </summary>
        public override void Update(MyGameTime time, bool parametr)
        {
            if (IsMovAble)
            {
                rotation += this.Rotation;
            }
            Scene.AddBgObject(this);
        }

        public override void Draw(MyGameTime time)
        {
            // Any blend other than Additive draws straight into the batch that is already open.
            if (blend != EBlendState.Additive)
            {

                // A fixed object uses Rotation as its angle; a movable one uses the accumulated
                // rotation.
                if (!IsMovAble)
                {
                    GameServices.Sprite.Draw(mytexture.Texture, Position - Camera.BgWorld[SceneLayer], null, ObiectColor, Rotation, mytexture.Center, Scale, effect, 0f);
                }
                else
                {
                    GameServices.Sprite.Draw(mytexture.Texture, Position - Camera.BgWorld[SceneLayer], null, ObiectColor, rotation, mytexture.Center, Scale, effect, 0f);
                }
            }
            else
            {
                // When effects are off, an additive object is skipped entirely rather than drawn
                // with normal blending.
                if (!time.EffectEnabled)
                {
                    return;
                }
                // The open batch has to be ended before a new one with different blend settings
                // can begin.
                GameServices.Sprite.End();
                // The background shader, when enabled, is passed into the additive batch as well.
                if (Scene.BgShaderEnabled)
                {
                    GameServices.Sprite.Begin(Scene.DeafultSort, BlendState.Additive, null, null, null, Scene.BgEffect);
                }
                else
                {
                    GameServices.Sprite.Begin(Scene.DeafultSort, BlendState.Additive);
                }
                if (!IsMovAble)
                {
                    GameServices.Sprite.Draw(mytexture.Texture, Position - Camera.BgWorld[SceneLayer], null, ObiectColor, Rotation, mytexture.Center, Scale, effect, 0f);
                }
                else
                {
                    GameServices.Sprite.Draw(mytexture.Texture, Position - Camera.BgWorld[SceneLayer], null, ObiectColor, rotation, mytexture.Center, Scale, effect, 0f);
                }
                // Restarts the batch with Scene.CurrentBlend and the same shader choice, so
                // objects drawn after this one go into a batch with the scene's settings.
                GameServices.Sprite.End();
                if (Scene.BgShaderEnabled)
                {
                    GameServices.Sprite.Begin(Scene.DeafultSort, Scene.CurrentBlend, null, null, null, Scene.BgEffect);
                }
                else
                {
                    GameServices.Sprite.Begin(Scene.DeafultSort, Scene.CurrentBlend);
                }
            }
        }

        public override void ChangeParametrs()
        {
        }

        public object Clone()
        {
            var temp = new BgAdditive();

            // In edit mode with random textures enabled, the copy gets a texture picked by a
            // random key; otherwise it shares this object's texture.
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
            // Assigning through the property clamps the layer again.
            temp.SceneLayer = this.SceneLayer;
            temp.Effect = this.Effect;
            temp.ObiectColor = this.ObiectColor;
            temp.Rotation = this.Rotation;
            temp.rotation = this.rotation;
            temp.IsMovAble = this.IsMovAble;
            temp.MiniLayer = this.MiniLayer;
            temp.blend = this.blend;

            // Ofr is not copied; each clone gets its own random value.
            temp.Ofr = GameHelper.RandomBetwen(0f, BgAdditive.rd);

            return temp;
        }

        public short obid = ThisID;

        private byte ver = 2;

        /// <summary>
        /// Leaves the texture null, so RetriveData or a MyTexture assignment must follow before
        /// Update or Draw.
        /// </summary>
        public BgAdditive()
        {
            MyTexture = null;
        }

        public BgAdditive(String _TextureKey, MemoryMenager _Memory, String _Name, SpriteEffects _Effect, float _Scale)
        {
            MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            this.Name = _Name;
            this.Scale = _Scale;
            this.Effect = _Effect;
            this.Position = Vector2.Zero;
            // The property clamps this value; 0 is already inside the range.
            this.SceneLayer = 0;
            this.ObiectColor = Color.White;
            this.Rotation = 0f;
            this.rotation = 0f;
            this.IsMovAble = false;

            this.Ofr = GameHelper.RandomBetwen(0f, BgAdditive.rd);
        }

        /// <summary>
        /// Runs the basic constructor first and then overrides its color, rotation and IsMovAble
        /// defaults.
        /// </summary>
        public BgAdditive(String _TextureKey, MemoryMenager _Memory, String _Name, SpriteEffects _Effect, float _Scale, Color _ObiectColor, float _Rotation, bool _IsMovAble) : this(_TextureKey, _Memory, _Name, _Effect, _Scale)
        {
            this.ObiectColor = _ObiectColor;
            this.Rotation = _Rotation;
            this.IsMovAble = _IsMovAble;
        }

         [Browsable(false)]
         public short ObID { get { return obid; } set { obid = value; } }
         [Browsable(false)]
         public byte Ver { get { return ver; } set { ver = value; } }

         /// <summary>
         /// Field order here must match the read order in RetriveData.
         /// </summary>
         public void SaveData(SerializerWriter w)
         {
             w.Write(ObID);
             w.Write(Ver);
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
             
             // Blend is written as an Int32 after MiniLayer, the last field in version 2 data.
             w.Write((Int32)this.blend);
         }

         public void RetriveData(SerializerReader r)
         {
             // The first value read is the version byte; the ID that SaveData writes first is not
             // read in this method.
             byte temp = r.ReadByte();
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
             this.MiniLayer = r.ReadByte();
             // Only version 2 data holds the blend field; for other versions blend keeps its
             // current value.
             if (temp == 2)
             {
                 blend = (EBlendState)r.ReadInt();
             }
             this.Ofr = GameHelper.RandomBetwen(0f, BgAdditive.rd);
         }
    }
}
