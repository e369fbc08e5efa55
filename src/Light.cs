#region File Description
//-----------------------------------------------------------------------------
// Light.cs
//
//	This class is responsible for simple & animated lights.
//-----------------------------------------------------------------------------
#endregion

using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.ComponentModel;


namespace Cleaner
{
    /// <summary>
    /// Represents a simple or pulsing light
    /// </summary>
    [Serializable]
    public class Light : AbLight, IObiect, ICloneable, IGameSerializable
    {
        #region IObiect Members



        /// <summary>
        /// Every Light reports the same group, class name and ID, so ID does not tell one light
        /// from another.
        /// </summary>
        public const string ThisObiectGroup = "Effect";

        /// <summary>
        /// These System.ComponentModel attributes group and describe the property in a property
        /// grid.
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }

        public const string ThisClassName = "Light";

        [Category("Informacje o Obiekcie")]
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName
        {
            get { return ThisClassName; }
        }


        public const int ThisID = 0;

        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID
        {
            get { return ThisID; }
        }


        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name
        {
            get;
            set;
        }
        #endregion


        /// <summary>
        /// Alpha multiplier applied to LightColor when a non-particle light is drawn; fading and
        /// pulsing both work by changing it.
        /// </summary>
        private float AL = 1;
        private bool IsParticleLight = false;
        private PointParticle Myparticle = null;
        /// <summary>
        /// When true, each Update lowers AL by 0.06 and pulsing stops; from 1 it reaches 0 on the
        /// 17th call (0.04 after 16 calls, then -0.02 clamped to 0).
        /// </summary>
        public bool StartAlpha = false;

        /// <summary>
        /// Version 2 is the first version whose data includes the pulsation settings; RetriveData
        /// checks for it.
        /// </summary>
        public short obid = 9;
        private byte ver = 2;


        private bool pulsacjawlaczona = false;
        [Category("Pulsacja swiatla")]
        [Description("TRUE - wlacza pulsacje swiatla")]
        public bool PulsacjaWlaczona
        {
            get { return pulsacjawlaczona; }
            // Assigning this always re-draws the pulse bounds and speeds, including from Clone and
            // RetriveData.
            set
            {
                pulsacjawlaczona = value;
                PulsacjaInicjalizacja();
            }
        }


        private UnitRange maxlight = new UnitRange(0.7f, 1f);
        [Category("Pulsacja swiatla")]
        [Description("Zasieg gurnego parametru swiatla")]
        public UnitRange MaxLight
        {
            get { return maxlight; }
            set { maxlight = value; }
        }

        private UnitRange minlight = new UnitRange(0.4f, 0.6f);
        [Category("Pulsacja swiatla")]
        [Description("Zasieg dolnego swiatla")]
        public UnitRange MinLight
        {
            get { return minlight; }
            set
            {
                minlight = value;
            }
        }


        private UnitRange szybkoscopadania = new UnitRange(0.01f, 0.04f);
        [Category("Pulsacja swiatla")]
        [Description("Okresla jak szybko pulsuje swiatlo w dol")]
        public UnitRange SzybkoscOpadania
        {
            get { return szybkoscopadania; }
            set
            {
                szybkoscopadania = value;
            }
        }


        private UnitRange szybkoscnarastania = new UnitRange(0.01f, 0.04f);
        [Category("Pulsacja swiatla")]
        [Description("Okresla jak szybko pulsuje swiatlo w gore")]
        public UnitRange SzybkoscNarastania
        {
            get { return szybkoscnarastania; }
            set { szybkoscnarastania = value; }
        }



        /// <summary>
        /// Working pulse state: the current step sizes, direction and bounds, drawn from the ranges
        /// above via RandomBetwen.
        /// </summary>
        private float NarastanieWartosc;
        private float OpadanieWartosc;
        private bool PulsacjaRosnie;
        private float PulsacjaMax;
        private float PulsacjaMin;





        /// <summary>
        /// Metoda ta inicjalizuje Wartosci puslacji swiatla
        /// </summary>
        public void PulsacjaInicjalizacja()
        {
            // Both branches draw fresh bounds and speeds and start with a falling pulse. Only the
            // disabled branch resets AL to 1, so a light whose pulsing is switched off draws at
            // full strength again.
            if (pulsacjawlaczona)
            {
                PulsacjaRosnie = false;
                PulsacjaMax = MaxLight.RandomBetwen();
                PulsacjaMin = MinLight.RandomBetwen();
                NarastanieWartosc = SzybkoscNarastania.RandomBetwen();
                OpadanieWartosc = SzybkoscOpadania.RandomBetwen();
            }
            else
            {
                PulsacjaRosnie = false;
                AL = 1;
                PulsacjaMax = MaxLight.RandomBetwen();
                PulsacjaMin = MinLight.RandomBetwen();
                NarastanieWartosc = SzybkoscNarastania.RandomBetwen();
                OpadanieWartosc = SzybkoscOpadania.RandomBetwen();
            }
        }


        /// <summary>
        /// Assignes a dynamic light to this component
        /// </summary>
        /// <param name="_Component"></param>
        /// <param name="_TextureKey"></param>
        /// <param name="_Scale"></param>
        /// <param name="_LightColor"></param>
        /// <returns></returns>
        public static Light GetDynamicLight(IDrawAbleComponent _Component, string _TextureKey, float _Scale, Color _LightColor)
        {
            // The constructor's scale is replaced below, so the _Scale argument works as a
            // multiplier on a size fitted to the component.
            Light temp = new Light(_TextureKey, true, _LightColor, _Scale, _Component.Position);

            float tempscale = 0;


            // The ratio of the component's width to the light texture's width (twice its center X)
            // scales the light to cover the component, and _Scale enlarges or shrinks that fit.
            tempscale = _Scale * (_Component.RectArea.Width / (temp.MyTexture.Center.X * 2));


            temp.Scale = tempscale;
            temp.isDynamicLight = true;

            return temp;
        }

        /// <summary>
        /// Assignes a dynamic light to this component
        /// </summary>
        /// <param name="_Component"></param>
        /// <param name="_TextureKey"></param>
        /// <param name="_Scale"></param>
        /// <param name="_LightColor"></param>
        /// <returns></returns>
        public static Light GetDynamicLight(PointParticle _Component, string _TextureKey, float _Scale, Color _LightColor)
        {
            Light temp = new Light(_TextureKey, true, _LightColor, _Scale, _Component.Position);

            float tempscale = 0;


            // Same fit as the other overload, but measured against the particle texture's width.
            tempscale = _Scale * (_Component.MyTexture.Width / (temp.MyTexture.Center.X * 2));


            temp.Scale = tempscale;
            temp.isDynamicLight = true;
            // With these set, Draw ignores Position and AL and instead draws one copy at every
            // particle of Myparticle.
            temp.IsParticleLight = true;
            temp.Myparticle = _Component;

            return temp;
        }







        #region Konstruktory
        /// <summary>
        /// Leaves MyTexture null, so a texture must be assigned before Draw or SaveData dereference
        /// it.
        /// </summary>
        public Light()
        {
            isDynamicLight = false;
            LightColor = Color.White;
            MyTexture = null;
            Position = Vector2.Zero;
            Name = "Puste swiatlo";
            rotation = 0;
            ThisEffect = SpriteEffects.None;

        }






        public Light(string _TextureKey, bool _IsDynamic, Color _LightColor, float _Scale, Vector2 _Position)
        {
            // The texture must be loadable from StaticMemory under this key.
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(_TextureKey);
            isDynamicLight = _IsDynamic;
            LightColor = _LightColor;
            Scale = _Scale;
            Position = _Position;
            Name = "Swiatlo Zwykle";
            Rotation = 0;
            IsMovAble = false;
            // This later assignment is the Name the light keeps unless the eight-argument overload
            // sets its own.
            Name = "Puste swiatlo";
            ThisEffect = SpriteEffects.None;
            rotation = 0.0f;
        }


        /// <summary>
        /// Konstruktor s³u¿y do szybkiego tworzenia swietla, bez koniecznosci odnalezienia pliku, tekstura musi byc za³adowana
        /// </summary>
        /// <param name="_TextureKey">Key do tekstury</param>
        public Light(string _TextureKey, bool _IsDynamic, Color _LightColor, float _Scale, Vector2 _Position, float _Rotation, bool _IsMovAble, string _Name)
            : this(_TextureKey, _IsDynamic, _LightColor, _Scale, _Position)
        {
            // Runs after the five-argument constructor, so these values override what it set.
            Rotation = _Rotation;
            IsMovAble = _IsMovAble;
            Name = _Name;
        }
        #endregion

        #region ---------------------------------Obiekt------------------------------------------

        /// <summary>
        /// Browsable(false) hides these serialization fields from the property grid.
        /// </summary>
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



        /// <summary>
        /// Rysuje efekt swietlny i jego czestki?
        /// </summary>
        /// <param name="time"></param>
        public override void Draw(MyGameTime time)
        {
            if (!IsParticleLight)
            {
                // Screen position is world position minus Camera.World. Movable lights use the
                // accumulated rotation field, static ones the fixed Rotation.
                if (IsMovAble)
                    GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, null, LightColor * AL, rotation, MyTexture.Center, Scale, ThisEffect, 0);
                else
                    GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, null, LightColor * AL, Rotation, MyTexture.Center, Scale, ThisEffect, 0);

            }
            else
            {
                for (int i = 0; i < Myparticle.Particles.Length; i++)
                {
                    Color tempcolor = LightColor;


                    // Life fraction of each particle. alpha = 4p(1-p) is 0 at birth and at death
                    // and peaks at 1 midway; for example, p = 0.25 gives 0.75.
                    float progress = Myparticle.Particles[i].ActualTime / Myparticle.Particles[i].EndTime;
                    float alpha = 4 * progress * (1 - progress);

                    float tempscale = 0;
                    // The same width fit as GetDynamicLight, redone per particle so each glow
                    // follows that particle's own scale; the draw call enlarges it by a further
                    // 1.5.
                    tempscale = Myparticle.Particles[i].Scale * (Myparticle.MyTexture.Width / (MyTexture.Center.X * 2));


                    GameServices.Sprite.Draw(MyTexture.Texture, Myparticle.Particles[i].Position - Camera.World, null, tempcolor * alpha, IsMovAble ? rotation : Rotation, MyTexture.Center, tempscale * 1.5f, ThisEffect, 0f);
                }
            }
        }

        /// <summary>
        /// kaualizator pulsowania swiatla
        /// </summary>
        /// <param name="time"></param>
        /// <param name="parametr"></param>
        public override void Update(MyGameTime time, bool parametr)
        {
            if (StartAlpha)
            {
                AL -= 0.06f;
                if (AL < 0)
                    AL = 0;
            }


            // Pulsing alternates direction. Example: from AL 1 with a fall step of 0.03 and a
            // minimum of 0.5, the 17th call reaches 0.49. AL then snaps to a newly drawn minimum,
            // new bounds and a new fall step are drawn, and the light rises.
            if (PulsacjaWlaczona && !StartAlpha)
            {
                if (PulsacjaRosnie)
                {
                    AL += NarastanieWartosc;
                    // The rise stops at or above the maximum and clamps to it exactly; only the
                    // rise step is re-drawn here.
                    if (AL >= PulsacjaMax)
                    {
                        AL = PulsacjaMax;
                        NarastanieWartosc = SzybkoscNarastania.RandomBetwen();
                        PulsacjaRosnie = false;
                    }
                }
                else
                {
                    AL -= OpadanieWartosc;
                    // The fall triggers only strictly below the minimum, and AL is then set to the
                    // freshly drawn minimum rather than the old one.
                    if (AL < PulsacjaMin)
                    {
                        PulsacjaMax = MaxLight.RandomBetwen();
                        PulsacjaMin = MinLight.RandomBetwen();
                        OpadanieWartosc = SzybkoscOpadania.RandomBetwen();
                        PulsacjaRosnie = true;
                        AL = PulsacjaMin;
                    }
                }
            }


            // For movable lights Rotation acts as a per-update spin step added to the drawn angle.
            if (IsMovAble)
                rotation += Rotation;
            // Every Update hands the light to Scene.AddLight, even when it has fully faded to 0.
            Scene.AddLight(this);

        }




        /// <summary>
        /// Tworzy kopie tego swiatla
        /// </summary>
        public object Clone()
        {
            // The copy shares the texture object. AL, StartAlpha and the particle link are not
            // copied, so a particle light clones into a plain positioned light.
            Light temp = new Light();
            temp.isDynamicLight = isDynamicLight;
            temp.LightColor = LightColor;
            temp.Position = Position;
            temp.Scale = Scale;
            temp.MyTexture = MyTexture;
            temp.Rotation = Rotation;
            temp.IsMovAble = IsMovAble;
            temp.Name = Name;
            temp.ThisEffect = ThisEffect;
            temp.rotation = rotation;

            temp.MaxLight = MaxLight;
            temp.MinLight = MinLight;
            temp.SzybkoscNarastania = SzybkoscNarastania;
            temp.SzybkoscOpadania = SzybkoscOpadania;
            // Set last so the re-initialisation its setter triggers draws from the ranges copied
            // just above.
            temp.PulsacjaWlaczona = PulsacjaWlaczona;
            return temp;
        }





        #region IGameSerializable Members

        /// <summary>
        /// Wspiera zapis kolejno danych: ObID, Ver, MyTexture.Key, isDynamicLight, LightColor, Position, Scale, Rotation
        /// ,IsMovAble, Name,this.ThisEffect, MaxLight, MinLight, SzybkoscNarastania, SzybkoscOpadania, PulsacjaWlaczona
        /// </summary>
        /// <param name="w">SerializerWritter</param>
        public void SaveData(SerializerWriter w)
        {
            // RetriveData reads these back in the same order, except that it starts at the version
            // byte; any change here must be mirrored there.
            w.Write(ObID);
            w.Write(Ver);

            // Only the texture key is stored, and the texture is reloaded from StaticMemory by
            // that key on reading.
            w.Write(MyTexture.Key);
            w.Write(isDynamicLight);
            w.Write(LightColor);
            w.Write(Position);
            w.Write(Scale);
            w.Write(Rotation);
            w.Write(IsMovAble);
            w.Write(Name);
            w.Write((int)ThisEffect);

            w.Write(MaxLight);
            w.Write(MinLight);
            w.Write(SzybkoscNarastania);
            w.Write(SzybkoscOpadania);
            w.Write(PulsacjaWlaczona);
        }


        /// <summary>
        /// Wspiera odczyt danych: ObID, Ver, MyTexture.Key, isDynamicLight, LightColor, Position, Scale, Rotation
        /// ,IsMovAble, Name,this.ThisEffect, MaxLight, MinLight, SzybkoscNarastania, SzybkoscOpadania, PulsacjaWlaczona
        /// </summary>
        /// <param name="r">SerializerReader</param>
        public void RetriveData(SerializerReader r)
        {
            byte ver = r.ReadByte();
            string key = r.ReadString();
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(key);
            isDynamicLight = r.ReadBool();
            LightColor = r.ReadColor();
            Position = r.ReadVector2();
            Scale = r.ReadFloat();
            Rotation = r.ReadFloat();
            IsMovAble = r.ReadBool();
            // The accumulated spin is not saved, so a loaded light restarts its rotation from 0.
            rotation = 0;
            Name = r.ReadString();
            ThisEffect = (SpriteEffects)r.ReadInt();
            // Version 1 data stops here and keeps the field defaults. For version 2, the ranges
            // are read before PulsacjaWlaczona so that its setter initialises the pulse from the
            // loaded ranges.
            if (ver >= 2)
            {
                MaxLight = r.ReadUnitRange();
                MinLight = r.ReadUnitRange();
                SzybkoscNarastania = r.ReadUnitRange();
                SzybkoscOpadania = r.ReadUnitRange();
                PulsacjaWlaczona = r.ReadBool();
            }
        }
        #endregion
    }
}
