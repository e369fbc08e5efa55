/*
 * Emits particles from a point with random spread, each drawn with its own blend mode. Every
 * Update advances the active particles and respawns inactive ones in place, so the particle count
 * stays fixed. Changing ParticlesNumber rebuilds the whole array on the next Update. On first
 * build, FirstTime gives each particle a random age so the effect starts mid-flow rather than as
 * one burst. The object can be cloned, converted to ParalaxPointParticle, written as constructor
 * source text, and saved or loaded in a fixed field order.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;
namespace Cleaner
{
    /// <summary>
    /// System czastek wypelniajacy przyznany obszar.
    /// </summary>
    [global::System.Serializable]
    public class PointParticle : ParticleSystem,IObiect,ICloneable,IGameSerializable
    {

        public const string ThisObiectGroup = "Particle";
        /// <summary>
        /// Nazwa tej klasy. Identyfikator w Edytorze
        /// </summary>
        public const string ThisClassName = "PointParticle";
        /// <summary>
        /// Id tej klasy
        /// </summary>
        public const int ThisID = 7;

        /// <summary>
        /// id Grupy
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }

        /// <summary>
        /// nazwa klasy w stringu
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName
        {
            get { return ThisClassName; }
        }
        /// <summary>
        /// numer id klasy
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID
        {
            // Returns the same value as ThisID.
            get { return 7; }
        }

        /// <summary>
        /// Nazwa obiektu
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }


        /// <summary>
        /// Dawniej LoadTexture
        /// </summary>
        [Category("Textura")]
        [Description("Ustawia texture dla tego obiektu")]
        public string ObiectTexture
        {
            get
            {
                // Gives the key of the loaded texture, or "BrakTextury" when none is set.
                if (MyTexture != null) { return MyTexture.Key; }
                return "BrakTextury";
            }

            set
            {
                // If loading fails, the exception is swallowed and the previous texture stays.
                try { MyTexture = GameServices.StaticMemory.Load<GameTexture>(value); }
                catch { }
            }
        }
        

       


        public override void Draw(MyGameTime time)
        {
            if (IsActive)
            {
                // The current sprite batch is closed and reopened with this system's blend mode.
                // At the end it is reopened with the scene's blend, so later drawing is
                // unaffected.
                GameServices.Sprite.End();
                GameServices.Sprite.Begin(Scene.DeafultSort, BlendMode);
                for (int i = 0; i < Particles.Length; i++)
                {
                    if (Particles[i].IsActive)
                    {
                        if (AlphaMode)
                        {
                            // With t as the fraction of the particle's life used, alpha is
                            // 4t(1-t): 0 at birth and death and 1 at half life. For example, t =
                            // 0.25 gives 0.75.
                            float _Ti = Particles[i].ActualTime / Particles[i].EndTime;
                            float _Alpha = 4.0f * _Ti * (1.0f - _Ti);
                            Color _Color = ObiectColor * _Alpha;
                            float _Scale = Particles[i].Scale;
                            // Particle positions are in world space, so the camera offset is
                            // subtracted to get screen space.
                            GameServices.Sprite.Draw(MyTexture.Texture, Particles[i].Position - Camera.World, null, _Color,
                            Particles[i].Rotation, MyTexture.Center, _Scale, SpriteEffects.None, 0.0f);
                        }
                        else{
                            GameServices.Sprite.Draw(MyTexture.Texture, Particles[i].Position - Camera.World, null, ObiectColor,
                            Particles[i].Rotation, MyTexture.Center, Particles[i].Scale, SpriteEffects.None, 0.0f);
                        }
                    }
                }
                GameServices.Sprite.End();
                GameServices.Sprite.Begin(Scene.DeafultSort, Scene.CurrentBlend);
            }
        }

        public override void Update(MyGameTime time, bool parametr)
        {
            
            if (!time.EffectEnabled) { return; }
            if (IsActive)
            {
                // A changed ParticlesNumber, for example from the editor, causes a full rebuild.
                // All current particles are discarded.
                if (OldNumber != ParticlesNumber)
                {
                    InitializeParticleSystem();
                }
                float _Time = (float)time.ElapsedGameTime.TotalSeconds;
                for (int i = 0; i < Particles.Length; i++)
                {
                    if (Particles[i].IsActive)
                    {
                        Particles[i].Update(_Time);
                    }
                    else
                    {
                        // A dead particle is respawned in the same tick, so the system never
                        // empties.
                        InitializeParticle(Particles[i]);
                    }
                }
            }
            // Registers with the scene even when inactive, but not when effects are disabled.
            Scene.AddObject(this);
        }

        public override void ChangeParametrs()
        {

        }

        public void InitializeParticleSystem()
        {
            // OldNumber is synced at the end, so Update stops rebuilding until ParticlesNumber
            // changes again.
            Particles = new Particle[ParticlesNumber];
            for (int i = 0; i < Particles.Length; i++)
            {
                Particles[i] = new Particle();
                FirstTime(Particles[i]);
            }
            IsActive = true;
            OldNumber = ParticlesNumber;
        }



        public void FirstTime(Particle p)
        {
            // Each property is drawn at random from its min/max range. Position is offset from the
            // emitter by RangeX and RangeY.
            Vector2 _Direction = GetDirection();
            float _Velocity = Velocity.RandomBetwen();
            float _LifeTime = LifeTime.RandomBetwen();
            float _Scale = Scale.RandomBetwen();

            Vector2 _Accelaration = Vector2.Zero;
            _Accelaration.X = AccelerationX.RandomBetwen();
            _Accelaration.Y = AccelerationY.RandomBetwen();
            float _Rotation = Rotation.RandomBetwen();
            Vector2 _Position = Position;
            _Position.X += RangeX.RandomBetwen();
            _Position.Y += RangeY.RandomBetwen();
            p.Initialize(_Position, _Direction * _Velocity, _Accelaration, _Rotation, _Scale, _LifeTime);
            // Pre-ages the particle to a random time between LifeTime.Min and its EndTime, scaled
            // by 60 * 0.016 = 0.96. For example, a drawn 2.0 becomes 1.92. The velocity is
            // advanced first and then used to move the position, so the particle starts part way
            // along its path.
            float _AteTime = GameHelper.RandomBetwen(LifeTime.Min,p.EndTime) * 60 * 0.016f;
            p.Velocity += _Accelaration * _AteTime;
            p.Position += p.Velocity * _AteTime;
            p.ActualTime = _AteTime;

        }

        /// <summary>
        /// Same random setup as FirstTime, but without pre-aging: a respawned particle starts at
        /// age zero at the emitter.
        /// </summary>
        public void InitializeParticle(Particle p)
        {
            Vector2 _Direction = GetDirection();
            float _Velocity = Velocity.RandomBetwen();
            float _LifeTime = LifeTime.RandomBetwen();
            float _Scale = Scale.RandomBetwen();
            Vector2 _Accelaration = Vector2.Zero;
            _Accelaration.X = AccelerationX.RandomBetwen();
            _Accelaration.Y = AccelerationY.RandomBetwen();
            float _Rotation = Rotation.RandomBetwen();
            Vector2 _Position = Position;
            _Position.X += RangeX.RandomBetwen();
            _Position.Y += RangeY.RandomBetwen();
            p.Initialize(_Position, _Direction * _Velocity, _Accelaration, _Rotation, _Scale, _LifeTime);

        }


        public Vector2 GetDirection()
        {
            // Takes a random angle from the Radians range. The sine is negated because screen Y
            // grows downward, so angle 0 gives (1,0) and pi/2 gives (0,-1), which points up.
            float _Random = Radians.RandomRadians();
            Vector2 _Direction = Vector2.Zero;
            _Direction.Y = -(float)Math.Sin(_Random);
            _Direction.X = (float)Math.Cos(_Random);
            return _Direction;
        }


        public PointParticle()
        {
            MyTexture = null;
            IsActive = false;
        }

        /// <summary>
        /// Tworzy generator czastek wypelniajacych o dos. granicach
        /// </summary>
        /// <param name="_TextureKey">Klucz do textury</param>
        /// <param name="_Particles">Liczba czastek</param>
        /// <param name="_Rotation">Obrot czastki w stopniach    "min,max" </param>
        /// <param name="_Scale">Skala czastki- Referens   "min,max" </param>
        /// <param name="_AccelerationX">Przyspieszenie w osi Ox   "min,max" </param>
        /// <param name="_AccelerationY">Przyspieszenie w osi Oy   "min,max" </param>
        /// <param name="_LifeTime">Wpsolczynnik koncowy czastki   "min,max" </param>
        /// <param name="_Velocity">Predkosc poczatkowa   "min,max" </param>
        /// <param name="_Radius">Promien wystrzelu w radianach   "min,max" </param>
        /// <param name="_RangeX">Zasieg w osi X   "min,max" </param>
        /// <param name="_RangeY">Zasieg w osi Y   "min,max" </param>
        /// <param name="_Name">Identyfikator wz. z edytorem</param>
        /// <param name="_Color">Kolor Czastek</param>
        /// <param name="_Blend">Cieniowanie czastek</param>
        /// <param name="_Position">Polozenie w swiecie</param>
        public PointParticle(string _TextureKey, int _Particles, string _Rotation, string _Scale, string _AccelerationX,
            string _AccelerationY, string _LifeTime, string _Velocity, string _Radius, string _RangeX, string _RangeY,
            Color _Color, string _Name,EBlendState _Blend,Vector2 _Position)
        {
            // Each range string is in "min,max" form and is parsed by GameHelper.GetMinMax. The
            // particles are built at the end, once every range is set.
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(_TextureKey);
            Position = _Position;
            ParticlesNumber = _Particles;
            OldNumber = _Particles;
            Rotation = GameHelper.GetMinMax(_Rotation);
            Scale = GameHelper.GetMinMax(_Scale);
            AccelerationX = GameHelper.GetMinMax(_AccelerationX);
            AccelerationY = GameHelper.GetMinMax(_AccelerationY);
            LifeTime = GameHelper.GetMinMax(_LifeTime);
            Velocity = GameHelper.GetMinMax(_Velocity);
            Radians = GameHelper.GetMinMax(_Radius);
            RangeX = GameHelper.GetMinMax(_RangeX);
            RangeY = GameHelper.GetMinMax(_RangeY);
            Blend = _Blend;
            
            SceneLayer = 0;
            ObiectColor = _Color;
            Name = _Name;
            AlphaMode = true;
            InitializeParticleSystem();
            // Each system gets its own dynamic light, tied to this object.
            MyLight = Light.GetDynamicLight(this, "Effects.light_01", 1.0f, Color.White);
        }
        private Light MyLight;

        /// <summary>
        /// Wraps a value in double quotes to form a C# string literal. The value itself is not
        /// escaped.
        /// </summary>
        private string PackValue(string _Value)
        {
            return "\"" + _Value + "\"";
        }

        /// <summary>
        /// Generuje constructor dla tego systemu czastek
        /// </summary>
        /// <returns>constructor</returns>
        public string GenerateConstructor()
        {
            // The color is written as its four byte channels, so the generated code rebuilds the
            // same color.
            string _Collor = "Color.FromNonPremultiplied("+ObiectColor.R.ToString()+","+ObiectColor.G.ToString()+","+ObiectColor.B.ToString()+","+
                ObiectColor.A.ToString()+")";
            string _LightConstructor;

            _LightConstructor = "";
            // Builds one C# statement that calls the full constructor, with arguments in the same
            // order as its parameters. Each range is written through its ToString inside quotes,
            // so it is read back by GetMinMax when that code runs.
            return ( _LightConstructor + "ob = (IDrawAbleComponent)new PointParticle(" + (PackValue(MyTexture.Key)+ ",") + (particlesnumber.ToString()) +
            "," + (PackValue(Rotation.ToString()) + "," + PackValue(Scale.ToString())) + "," + (PackValue(AccelerationX.ToString()) )+ 
                "," + (PackValue(AccelerationY.ToString())) + "," + (PackValue(LifeTime.ToString())) + "," + (PackValue(Velocity.ToString())) + "," +
                (PackValue(Radians.ToString())) + "," + (PackValue(RangeX.ToString())) + "," + (PackValue(RangeY.ToString())+",")) + _Collor + "," +
                (PackValue(Name)) + ",EBlendState." + Blend + ",new Vector2(" + GameHelper.FloatToString(Position.X) + "," + 
                ((GameHelper.FloatToString(Position.Y) + "));"));

        }



        public object Clone()
        {
            PointParticle _PointParticle = new PointParticle();
            // The texture object is shared, not reloaded. The clone builds its own fresh particles
            // and its own light.
            _PointParticle.MyTexture = MyTexture;
            _PointParticle.Position = Position;
            _PointParticle.ParticlesNumber = ParticlesNumber;
            _PointParticle.OldNumber = OldNumber;
            _PointParticle.Rotation = Rotation;
            _PointParticle.Scale = Scale;
            _PointParticle.AccelerationX = AccelerationX;
            _PointParticle.AccelerationY = AccelerationY;
            _PointParticle.LifeTime = LifeTime;
            _PointParticle.Velocity = Velocity;
            _PointParticle.Radians = Radians;
            _PointParticle.Blend = Blend;
            _PointParticle.RangeX = RangeX;
            _PointParticle.RangeY = RangeY;
            _PointParticle.SceneLayer = SceneLayer;
            _PointParticle.ObiectColor = ObiectColor;
            _PointParticle.Name = Name;
            _PointParticle.AlphaMode = AlphaMode;
            _PointParticle.InitializeParticleSystem();
            _PointParticle.MyLight = Light.GetDynamicLight(_PointParticle, "Effects.light_01", 1.0f, Color.White);
            return (_PointParticle);
        }

        /// <summary>
        /// Konwertuje PointParticle to ParalaxPointParticle
        /// </summary>
        /// <returns>ParalaxPointParticle o takich samych wartosciach</returns>
        public ParalaxPointParticle ConvertParticle()
        {
            // Rotation and Scale map to RRotation and RScale on the target type. No light is
            // created for the converted system.
            ParalaxPointParticle _Particle = new ParalaxPointParticle();
            _Particle.MyTexture = MyTexture;
            _Particle.Position = Position;
            _Particle.ParticlesNumber = ParticlesNumber;
            _Particle.OldNumber = OldNumber;
            _Particle.RRotation = Rotation;
            _Particle.RScale = Scale;
            _Particle.AccelerationX = AccelerationX;
            _Particle.AccelerationY = AccelerationY;
            _Particle.LifeTime = LifeTime;
            _Particle.Velocity = Velocity;
            _Particle.Radians = Radians;
            _Particle.Blend = Blend;
            _Particle.RangeX = RangeX;
            _Particle.RangeY = RangeY;
            _Particle.SceneLayer = SceneLayer;
            _Particle.ObiectColor = ObiectColor;
            _Particle.Name = Name;
            _Particle.AlphaMode = AlphaMode;
            _Particle.InitializeParticleSystem();

            return (_Particle);
        }

        #region SAVE-LOAD
        /// <summary>
        /// Only version 1 exists here. RetriveData reads the version byte and discards it.
        /// </summary>
        private byte ver = 1;
        /// <summary>
        /// Unikalny identyfikator- NIE WYSWIETLAC
        /// </summary>
        [Browsable(false)]
        public Int16 obid = (Int16)13;
        /// <summary>
        /// Unikalny identyfikator- NIE WYSWIETLAC
        /// </summary>
        [Browsable(false)]
        public Int16 ObID
        {
            get { return obid; }
            set { obid = value; }
        }

        /// <summary>
        /// Wersja zapisywana- NIE WYSWIETLAC
        /// </summary>
        [Browsable(false)]
        public byte Ver
        {
            get { return ver; }
            set { ver = value; }
        }
        /// <summary>
        /// Zapisuje obiekt w binarke
        /// </summary>
        /// <param name="w">writer z dokadnym miejscem</param>
        public void SaveData(SerializerWriter w)
        {
            // ObID is written first and is consumed by the caller before RetriveData runs. The
            // remaining fields must stay in the same order as the reads in RetriveData.
            w.Write(ObID); w.Write(Ver);
            w.Write(MyTexture.Key); w.Write(Position); w.Write(ParticlesNumber); w.Write(Rotation);       w.Write(Scale); w.Write(AccelerationX);
            w.Write(AccelerationY); w.Write(LifeTime);   w.Write(Velocity);      w.Write(Radians); w.Write((Int32)Blend); 
            w.Write(RangeX);        w.Write(RangeY); w.Write(SceneLayer);        w.Write(Name); w.Write(ObiectColor); w.Write(AlphaMode);
        }
        /// <summary>
        /// Wczytuje obiekt z binarki
        /// </summary>
        /// <param name="r">reader z dokladnym miejscem</param>
        public void RetriveData(SerializerReader r)
        {
            r.ReadByte();
            // OldNumber is set equal to the loaded count, so the next Update does not rebuild
            // again after the explicit InitializeParticleSystem below.
            string _Key = r.ReadString(); MyTexture = GameServices.StaticMemory.Load<GameTexture>(_Key); Position = r.ReadVector2(); ParticlesNumber = r.ReadInt();
            OldNumber = ParticlesNumber; Rotation = r.ReadUnitRange(); Scale = r.ReadUnitRange(); AccelerationX = r.ReadUnitRange();
            AccelerationY = r.ReadUnitRange(); LifeTime = r.ReadUnitRange(); Velocity = r.ReadUnitRange(); Radians = r.ReadUnitRange();
            Blend = (EBlendState)r.ReadInt(); RangeX = r.ReadUnitRange(); RangeY = r.ReadUnitRange(); SceneLayer = r.ReadInt();
            Name = r.ReadString(); ObiectColor = r.ReadColor(); AlphaMode = r.ReadBool();
            // Particles and light are rebuilt after loading, since neither is saved.
            InitializeParticleSystem();
            MyLight = Light.GetDynamicLight(this, "Effects.light_01", 1.0f, Color.White);
        }
        #endregion
    }
}
