/*
 * A light sprite that works in two modes. Standing alone, it draws one texture at its position,
 * optionally spinning. When linked to a PointLightParticle by a GetDynamicLight overload, it draws
 * one copy per particle, fading over each particle's life and sized to the particle texture.
 * Update advances the spin and registers the light with Scene.AddLight. Saving and loading cover
 * the standalone settings only.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;

namespace Cleaner
{
    [Serializable]
    public class LightParticle : AbLight , IObiect, ICloneable , IGameSerializable
    {

        #region IObiect Members
        public const string ThisObiectGroup = "Effect";

        public const string ThisClassName = "Light";

        public const Int32 ThisID = 0; 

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
        public Int32 ID 
        {
            get { return ThisID; } 
        }
        [Category("Informacje o Obiekcie"), Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }
        #endregion

        /// <summary>
        /// AEfekt cqzastkowy Id. Jesli jest null to swiatlo zwykle
        /// </summary>
        private PointLightParticle Myparticle;

        #region static tools
        public static LightParticle GetDynamicLight(IDrawAbleComponent _Component, 
            string _TextureKey, float _Scale, Color _LightColor)
        {
            LightParticle l = new LightParticle(_TextureKey, true, _LightColor, _Scale, _Component.Position);
            // Rescales the light so its drawn width is _Scale times the component's width,
            // replacing the scale passed to the constructor. Example: a component 128 wide, a
            // light texture with Center.X 64 and _Scale 1.5 give 1.5 * 128 / 128 = 1.5; a
            // component 64 wide gives 0.75.
            float sz = (float)(_Scale * ((float)(_Component.RectArea.Width) / (l.MyTexture.Center.X * 2f)));
            l.Scale = sz;
            l.isDynamicLight = true;
            return l;
        }

        public static LightParticle GetDynamicLight(PointLightParticle _Component,
            string _TextureKey,  float _Scale, Color _LightColor)
        {
            LightParticle l = new LightParticle(_TextureKey, true, _LightColor, _Scale, _Component.Position);
            // Same sizing as above, but measured against the particle texture's width.
            float sz = (float)(_Scale * ((float)(_Component.MyTexture.Width) / (l.MyTexture.Center.X * 2f)));
            l.Scale = sz;
            l.isDynamicLight = true;
            // This link switches Draw to per-particle mode. It is set only here and by Clone, and
            // SaveData does not write it, so a reloaded light is always standalone.
            l.Myparticle = _Component;
            return l;
        }
        #endregion

        #region contructors

        /// <summary>
        /// MyTexture stays null and Scale stays 0, so a texture and a scale must be assigned before
        /// this light is drawn.
        /// </summary>
        public LightParticle()
        {
            isDynamicLight = false;
            LightColor = Color.White;
            MyTexture = null;
            Position = Vector2.Zero;
            Name = "Puste swiatlo";
            rotation = 0;
            ThisEffect = SpriteEffects.None;

        }

       public LightParticle(string _TextureKey, bool _IsDynamic, Color _LightColor , float _Scale , Vector2 _Position)
        {
            // Loads through GameServices.StaticMemory and, unlike the ObiectTexture setter, lets
            // any exception from it reach the caller.
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(_TextureKey);
            isDynamicLight = _IsDynamic;
            LightColor = _LightColor;
            Scale = _Scale;
            Position = _Position;
            Name = "Swiatlo Zwykle";
            Rotation = 0f;
            rotation = 0f;
            IsMovAble = false;
            Name = "Puste swiatlo";
            ThisEffect = SpriteEffects.None;
        }

       public LightParticle(string _TextureKey, bool _IsDynamic, Color _LightColor, float _Scale, Vector2 _Position, 
           float _Rotation , bool _IsMovAble , string _Name)
           :
           this(_TextureKey, _IsDynamic, _LightColor, _Scale, _Position)
       {
           Rotation = _Rotation;
           IsMovAble = _IsMovAble;
           Name = _Name;
       }

        #endregion
       #region IGameSerializable Members
       /// <summary>
       /// Id Obiektu P
       /// </summary>
       public Int16 obid = 10;

       /// <summary>
       /// Wersja tego Obiektu S 
       /// </summary>
       private Byte ver = 1;
       /// <summary>
       /// Identyfikator tego Obiektu B 
       /// </summary>
       public Int16 ObID { get { return obid; } set { obid = value; } }

       /// <summary>
       /// Wersja Id tego obiektu B 
       /// </summary>
       public Byte Ver { get { return ver; } set { ver = value; } }


       /// <summary>
       /// Metoda do zapisu tego Obiektu
       /// </summary>
       /// <param name="w">zmienna pomocnicza rozumiej to jak plik do ktorego zapisywany jest obiekt</param>
       public void SaveData(SerializerWriter w)
       {
           // The field order must match RetriveData. ThisEffect is written as an Int32 and read
           // back with ReadInt.
           w.Write(ObID);
           w.Write(Ver);
           w.Write(MyTexture.Key);
           w.Write(isDynamicLight);
           w.Write(LightColor);
           w.Write(Position);
           w.Write(Scale);
           w.Write(Rotation);
           w.Write(IsMovAble);
           w.Write(Name);
           w.Write((Int32)ThisEffect);
       }

       /// <summary>
       /// metoda do oczytu tego obiektu
       /// </summary>
       /// <param name="r">zmienna pomocnici rozumiej to jak plik z ktorego odczytywany jest zasob</param>
       public void RetriveData(SerializerReader r)
       {
           // The leading byte lines up with Ver; ObID is not read here.
           r.ReadByte();
           string Texturakey = r.ReadString();
           MyTexture = GameServices.StaticMemory.Load<GameTexture>(Texturakey);
           isDynamicLight = r.ReadBool();
           LightColor = r.ReadColor();
           Position = r.ReadVector2();
           Scale = r.ReadFloat();
           Rotation = r.ReadFloat();
           IsMovAble = r.ReadBool();
           // The running angle is not saved, so a loaded light restarts its spin from 0.
           rotation = 0;
           Name = r.ReadString();
           ThisEffect = (SpriteEffects)r.ReadInt();
       }


       #endregion
       public override void Draw(MyGameTime time)
       {
           if (Myparticle == null)
           {
               // Camera.World is subtracted from Position to get screen space. A movable light
               // draws at its accumulated angle, otherwise at the fixed Rotation, turning about
               // the texture center.
               GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, null, LightColor, IsMovAble ? rotation : Rotation, MyTexture.Center, Scale, ThisEffect, 0);
               return;
           }
           for (int i = 0; i < Myparticle.Particles.Length; i++)
           {
               // RatioTrans is the particle's progress from 0 to 1. 4r(1-r) turns it into an
               // opacity that is 0 at birth and at death and 1 halfway; for example, r = 0.25
               // gives 0.75.
               float RatioTrans = Myparticle.Particles[i].ActualTime / Myparticle.Particles[i].EndTime;
               float Trans = 4 * RatioTrans * (1 - RatioTrans);
               // Sizes the light to the particle: particle Scale times the ratio of the particle
               // texture width to the light texture width, then times the system's LightScale.
               // This mode draws in the system's LightColor, not this light's.
               float globrat = Myparticle.Particles[i].Scale
            * ((float)Myparticle.MyTexture.Width / (MyTexture.Center.X * 2));


               GameServices.Sprite.Draw(MyTexture.Texture,
                   Myparticle.Particles[i].Position - Camera.World,
                   null, Myparticle.LightColor * Trans,
                   IsMovAble ? rotation : Rotation, MyTexture.Center, globrat*Myparticle.LightScale,
                   ThisEffect, 0);
           }
       }

       public override void Update(MyGameTime time, bool parametr)
       {
           if (IsMovAble)
           {
               // Rotation acts as a per-update increment: adding 0.05 on each call gives 3.0 after
               // 60 calls.
               rotation += Rotation;
           }
           Scene.AddLight(this);
       }

       #region ICloneable Members

       public object Clone()
       {
           LightParticle o = new LightParticle();
           o.isDynamicLight = this.isDynamicLight;
           o.LightColor = this.LightColor;
           o.Position = this.Position;
           o.Scale = this.Scale;
           o.MyTexture = this.MyTexture;
           o.Rotation = this.Rotation;
           o.IsMovAble = this.IsMovAble;
           o.Name = this.Name;
           o.ThisEffect = this.ThisEffect;
           // The running angle and the particle link are copied too, so the clone draws in the
           // same mode and at the same angle.
           o.rotation = this.rotation;
           o.Myparticle = this.Myparticle;
           return o;
       }

       #endregion
    }
}
