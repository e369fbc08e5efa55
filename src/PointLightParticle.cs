/*
 * Runs a particle emitter that also carries a dynamic light, for use both in the game loop and in
 * a property-grid editor. Particles are created by InitializeParticleSystem, advanced or respawned
 * in Update, and drawn in Draw under the object's own blend mode before the scene's blend is
 * restored. The settings are written by SaveData and read back by RetriveData in one fixed order,
 * copied by Clone, and turned into C# constructor source by GenerateConstructor. Loading, cloning
 * and the full constructor each end by creating MyLight with LightParticle.GetDynamicLight, which
 * Update then drives while DrawLight is true.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{

    /// <summary>
    /// Punktowe Swiatlo dynamiczne
    /// </summary>
    [System.SerializableAttribute]
    public 
        class PointLightParticle : ParticleSystem, IObiect, System.ICloneable, IGameSerializable
    {

        /// <summary>
        /// Constant identity values returned by Group, ClassName and ID; every instance reports the
        /// same three.
        /// </summary>
        public const string ThisObiectGroup = "Particle";
        public const string ThisClassName = "PointParticle";
        public const int ThisID = 145;

        /// <summary>
        /// These backing fields are public, and RetriveData and Clone write them directly instead
        /// of going through the properties.
        /// </summary>
        public float lightscale = 1;
        public bool drawlight = true;
        public Color lightcolor;
        #region properties

        [System.ComponentModel.Category("Informacje o Obiekcie")]
        [System.ComponentModel.Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group { get { return ThisObiectGroup; } }

        [System.ComponentModel.Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        [System.ComponentModel.Category("Informacje o Obiekcie")]
        public string ClassName { get { return ThisClassName; } }

        [System.ComponentModel.Category("Informacje o Obiekcie")]
        [System.ComponentModel.Description("Unikalny numer Obiektu")]
        public int ID { get { return ThisID; } }

        [System.ComponentModel.Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        [System.ComponentModel.Category("Informacje o Obiekcie")]
        public string Name { get; set; }


        [System.ComponentModel.Description("Okresla skale swiatla domyslnie 1 ( swiatlo dopasowane do obiektu )")]
        [System.ComponentModel.Category("Light")]
        public float LightScale { get { return lightscale; }
        set { lightscale = value; }
        }

        [System.ComponentModel.Category("Light")]
        [System.ComponentModel.Description("Textura swiatla")]
        public string LightTexture
        {
            // Reports the key of the light's texture, or a fixed placeholder text when no light
            // has been created yet.
            get { if (MyLight != null) return MyLight.MyTexture.Key; else return "Brak textury"; }
            set
            {
                try
                {
                    // Any failure while loading, including MyLight being null, is swallowed and
                    // leaves the previous light texture in place.
                    MyLight.MyTexture = GameServices.StaticMemory.Load<GameTexture>(value);
                }
                catch { }
            }
        }

        [System.ComponentModel.Category("Light")]
        [System.ComponentModel.Description("kolor na jaki bedzie rysowane swiatlo")]
        public Color LightColor
        {
            get { return lightcolor; }
            set { lightcolor = value; }
        }

        [System.ComponentModel.Description("Nie zapisywana zmienna zawsze  TRUE - pokazuje swiatlo")]
        [System.ComponentModel.Category("Light")]
        public bool DrawLight
        {
            get { return drawlight; }
            set { drawlight = value; }
        }

        [System.ComponentModel.Description("Ustawia texture dla tego obiektu")]
        [System.ComponentModel.Category("Textura")]
        public string ObiectTexture
        {
            get
            {
                // Null after the parameterless constructor until RetriveData or Clone assigns a
                // texture.
                if (MyTexture != null)
                    return MyTexture.Key;
                else
                    return "BrakTextury";
            }
            set
            {
                try
                {
                    // A failed load is ignored and MyTexture keeps its old value.
                    MyTexture = GameServices.StaticMemory.Load<GameTexture>(value);
                }
                catch { }
            }
        }
        #endregion
        #region ISerializable

        [System.ComponentModel.Browsable(false)]
        public short ObID { get { return obid; } set { obid = value; } }
        /// <summary>
        /// ObID and Ver start at 12 and 1 and are the first two values SaveData writes.
        /// </summary>
        public short obid = 12;

        [System.ComponentModel.Browsable(false)]
        public byte Ver { get { return ver; } set { ver = value; } }
        private byte ver = 1;

        /// <summary>
        /// Writes fields in a fixed order that RetriveData reads back one for one, so adding or
        /// reordering a field here needs the same change there. DrawLight is not written, so it is
        /// not restored on load.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            w.Write(MyTexture.Key);
            w.Write(Position);
            w.Write(ParticlesNumber);
            w.Write(Rotation);
            w.Write(Scale);
            w.Write(AccelerationX);
            w.Write(AccelerationY);
            w.Write(LifeTime);
            w.Write(Velocity);
            w.Write(Radians);
            w.Write((int)Blend);
            w.Write(RangeX);
            w.Write(RangeY);
            w.Write(SceneLayer);
            w.Write(Name);
            w.Write(ObiectColor);
            w.Write(AlphaMode);
            // Both MyTexture and MyLight must already exist here, since their keys are read.
            w.Write(MyLight.MyTexture.Key);
            w.Write(LightScale);
            w.Write(LightColor);
        }

        /// <summary>
        /// Reading starts at the version byte; ObID, the first value SaveData writes, is not read
        /// by this method. The version is read into a local and does not change how the later
        /// fields are parsed.
        /// </summary>
        public void RetriveData(SerializerReader r)
        {
            byte ver = r.ReadByte();
            string _MyTextureKey = r.ReadString();
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(_MyTextureKey);
            Position = r.ReadVector2();
            ParticlesNumber = r.ReadInt();
            OldNumber = ParticlesNumber;
            Rotation = r.ReadUnitRange();
            Scale = r.ReadUnitRange();
            AccelerationX = r.ReadUnitRange();
            AccelerationY = r.ReadUnitRange();
            LifeTime = r.ReadUnitRange();
            Velocity = r.ReadUnitRange();
            Radians = r.ReadUnitRange();
            Blend = (EBlendState)r.ReadInt();
            RangeX = r.ReadUnitRange();
            RangeY = r.ReadUnitRange();
            SceneLayer = r.ReadInt();
            Name = r.ReadString();
            ObiectColor = r.ReadColor();
            AlphaMode = r.ReadBool();
            // The light texture key is held until the particles exist, because the light is built
            // last and is passed this object.
            string Light = r.ReadString();
            lightscale = r.ReadFloat();
            lightcolor = r.ReadColor();
            InitializeParticleSystem();
            // The light receives 1 as its third argument; the loaded scale is kept only in the
            // lightscale field.
            MyLight = LightParticle.GetDynamicLight(this, Light, 1, LightColor);

        }
        #endregion
        /// <summary>
        /// Set by RetriveData, the full constructor and Clone; the parameterless constructor leaves
        /// it null, so Update with DrawLight true, SaveData and GenerateConstructor need one of
        /// those paths first.
        /// </summary>
        LightParticle MyLight;

        /// <summary>
        /// Produces an inactive object with no texture or particles, to be filled afterwards by
        /// RetriveData or Clone.
        /// </summary>
        public PointLightParticle() { MyTexture = null; IsActive = false; }
        /// <summary>
        /// The range arguments are text parsed by GameHelper.GetMinMax; GenerateConstructor passes
        /// each range's ToString text in these positions.
        /// </summary>
        public PointLightParticle(string _LightTexture, float _LightScale, Color _LightColor, string _TextureKey, int _Particles, string _Rotation,
            string _Scale, string _AccelerationX, string _AccelerationY, string _LifeTime, string _Velocity, string _Radius, string _RangeX,
            string _RangeY, Color _Color, string _Name, EBlendState _Blend, Vector2 _Position)
        {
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
            // New emitters start on scene layer 0 with alpha fading switched on.
            SceneLayer = 0;
            ObiectColor = _Color;
            Name = _Name;
            AlphaMode = true;
            InitializeParticleSystem();
            // The light is built after the particles and before LightScale and LightColor are
            // stored, and it takes the colour argument directly.
            MyLight = LightParticle.GetDynamicLight(this, _LightTexture, 1, _LightColor);
            LightScale = _LightScale;
            LightColor = _LightColor;
        }

        /// <summary>
        /// Wraps text in double quotes so it appears as a string literal in generated code; the
        /// text itself is not altered.
        /// </summary>
        private string PackValue(string _Value)
        {
            return "\"" + _Value + "\"";
        }

        public string ColorToString(Color k)
        {
            // Example: opaque red becomes new Color(255,0,0,255).
            return "new Color(" + k.R + "," + k.G + "," + k.B + "," + k.A + ")";
        }

        /// <summary>
        /// Builds one C# statement that calls the 18-argument constructor with this object's
        /// current values in parameter order, so the editor can output code that recreates the
        /// emitter. Floats go through GameHelper.FloatToString, ranges through their ToString
        /// inside quotes, and the blend as an EBlendState member name. SceneLayer and AlphaMode are
        /// not included, so the constructor's defaults apply to them.
        /// </summary>
        public string GenerateConstructor()
        {
            string val = ColorToString(ObiectColor);
            string lcolor = ColorToString(LightColor);
            string valres = "";
            valres += "ob = (IDrawAbleComponent)new PointLightParticle(" + PackValue(MyLight.MyTexture.Key) + "," + GameHelper.FloatToString(LightScale) + "," + lcolor + ","
                + PackValue(MyTexture.Key) + "," + ParticlesNumber.ToString() + ","
            + PackValue(Rotation.ToString()) + "," + PackValue(Scale.ToString()) + "," + PackValue(AccelerationX.ToString()) + "," + PackValue(AccelerationY.ToString()) + "," + PackValue(LifeTime.ToString())
            + "," + PackValue(Velocity.ToString()) + "," + PackValue(Radians.ToString()) + "," + PackValue(RangeX.ToString()) + "," + PackValue(RangeY.ToString()) + "," +
            val + "," + PackValue(Name) + ",EBlendState." + Blend + ",new Vector2(" + GameHelper.FloatToString(Position.X) + "," + GameHelper.FloatToString(Position.Y) + "));";

            return valres;
        }
        #region ICloneable Members
        /// <summary>
        /// Copies settings field by field, then builds a fresh particle array and a new light
        /// instead of sharing this object's.
        /// </summary>
        public object Clone()
        {

            PointLightParticle _PointParticle = new PointLightParticle();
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
            // The light is rebuilt from this object's light texture key and colour with the same
            // fixed third argument 1; the scale is copied into the field only.
            _PointParticle.MyLight = LightParticle.GetDynamicLight(_PointParticle, LightTexture, 1, LightColor);
            _PointParticle.lightcolor = lightcolor;
            _PointParticle.lightscale = lightscale;
            return _PointParticle;

        }
        #endregion
        #region IGameDrawAbleComponent Members

        /// <summary>
        /// Interrupts the shared sprite batch to draw the particles under this emitter's BlendMode,
        /// then restarts it with Scene.CurrentBlend so objects drawn later get the scene's blend
        /// again. While IsActive is false nothing is drawn and the batch is left alone.
        /// </summary>
        public override void Draw(MyGameTime time)
        {
            if (IsActive)
            {
                GameServices.Sprite.End();
                GameServices.Sprite.Begin(Scene.DeafultSort, BlendMode);
                for (int i = 0; i < Particles.Length; i++)
                {
                    if (Particles[i].IsActive)
                    {
                        if (AlphaMode)
                        {

                            float normalizedLifetime = Particles[i].ActualTime / Particles[i].EndTime;
                            // normalizedLifetime runs from 0 at spawn to 1 at EndTime, and 4t(1-t)
                            // turns it into a fade peaking at the midpoint: t = 0.25 gives 0.75, t
                            // = 0.5 gives 1, t = 1 gives 0. Multiplying the Color scales all four
                            // channels.
                            float alpha = 4 * normalizedLifetime * (1 - normalizedLifetime);
                            Color __Color = ObiectColor * alpha;

                            float scale = Particles[i].Scale;

                            GameServices.Sprite.Draw(MyTexture.Texture,
                                Particles[i].Position - Camera.World,
                                null,
                                    __Color,
                                Particles[i].Rotation,
                                MyTexture.Center,
                                scale,
                                SpriteEffects.None,
                                0.0f);
                        }
                        else
                            GameServices.Sprite.Draw(MyTexture.Texture,
                                Particles[i].Position - Camera.World,
                                null,
                                ObiectColor,
                                Particles[i].Rotation,
                                MyTexture.Center,
                                Particles[i].Scale,
                                SpriteEffects.None,
                                0.0f);
                    }
                }
                GameServices.Sprite.End();
                GameServices.Sprite.Begin(Scene.DeafultSort, Scene.CurrentBlend);
            }
        }

        public override void Update(MyGameTime time, bool parametr)
        {
            // With effects disabled the method returns before registering with the scene or
            // updating the light.
            if (!time.EffectEnabled)
                return;
            if (IsActive)
            {
                // A ParticlesNumber that differs from the count the array was built with rebuilds
                // the whole array.
                if (OldNumber != ParticlesNumber)
                {
                    InitializeParticleSystem();

                }

                float elapsedTime = (float)time.ElapsedGameTime.TotalSeconds;

                for (int i = 0; i < Particles.Length; i++)
                {
                    if (Particles[i].IsActive)
                    {
                        Particles[i].Update(elapsedTime);
                    }
                    else
                    {
                        // Dead particles are reset in place by InitializeParticle rather than
                        // replaced, so the array keeps its length and no new objects are
                        // allocated.
                        InitializeParticle(Particles[i]);
                    }

                }
            }

            // Registration with the scene happens on every effect-enabled update, even while
            // IsActive is false.
            Scene.AddObject(this);
            if (DrawLight == true)
                MyLight.Update(time, true);
        }
        #endregion
        public override void ChangeParametrs()
        {

        }

        #region metodyPomocnicze
        /// <summary>
        /// Funckcja ktora inicjuje punkt poczatkowy
        /// </summary>
        public void InitializeParticleSystem()
        {
            // Every particle is created fresh and passed to FirstTime; storing OldNumber
            // afterwards stops Update from rebuilding again until the count changes.
            Particles = new Particle[ParticlesNumber];
            for (int i = 0; i < Particles.Length; i++)
            {
                Particles[i] = new Particle();
                FirstTime(Particles[i]);
            }
            IsActive = true;
            OldNumber = ParticlesNumber;
        }

        /// <summary>
        /// Funkcja ktora inicjuje czasteczke przy pierwszym obiegu petli - dziki temu czastecki poruszaja sie niezaleznie
        /// </summary>
        public void FirstTime(Particle p)
        {
            //od razu wyliczanie losowych wartosci
            Vector2 direction = GetDirection();
            float velocity = Velocity.RandomBetwen();
            float lifetime = LifeTime.RandomBetwen();
            float scale = Scale.RandomBetwen();

            Vector2 acceleration = Vector2.Zero;
            acceleration.X = AccelerationX.RandomBetwen();
            acceleration.Y = AccelerationY.RandomBetwen();

            float rotation = Rotation.RandomBetwen();

            Vector2 position = Position;
            position.X += RangeX.RandomBetwen();
            position.Y += RangeY.RandomBetwen();

            // Same spawn as InitializeParticle; the steps after this call also move the particle
            // forward in time.
            p.Initialize(position, direction * velocity, acceleration, rotation, scale, lifetime);

            //uaktualnienie czasteczki

            float actualtime = GameHelper.RandomBetwen(LifeTime.Min, p.EndTime) * 60 * 0.016f;
            // actualtime is a value between LifeTime.Min and the particle's EndTime scaled by 60 *
            // 0.016 = 0.96; with Min 1, EndTime 3 and a draw of 2 it is 1.92. Velocity and
            // position are advanced by that time in one step and the clock set to it, so a freshly
            // built emitter shows particles already spread across their lifetimes.
            p.Velocity += acceleration * actualtime;
            p.Position += p.Velocity * actualtime;
            p.ActualTime = actualtime;

        }

        /// <summary>
        /// odswierza uzywana czasteczke dzieki temak mozemy ominac powtarzanie alokacji pamieci
        /// </summary>
        public void InitializeParticle(Particle p)
        {
            // Draws a value from each range through RandomBetwen, offsets Position within RangeX
            // and RangeY, and reinitializes the existing particle with them.
            Vector2 direction = GetDirection();
            float velocity = Velocity.RandomBetwen();
            float lifetime = LifeTime.RandomBetwen();
            float scale = Scale.RandomBetwen();

            Vector2 acceleration = Vector2.Zero;
            acceleration.X = AccelerationX.RandomBetwen();
            acceleration.Y = AccelerationY.RandomBetwen();

            float rotation = Rotation.RandomBetwen();

            Vector2 position = Position;
            position.X += RangeX.RandomBetwen();
            position.Y += RangeY.RandomBetwen();


            p.Initialize(position, direction * velocity, acceleration, rotation, scale, lifetime);
        }
        public Vector2 GetDirection()
        {
            // Turns an angle from Radians.RandomRadians into a unit vector. Y is negated because
            // screen Y grows downward, so angle 0 gives (1, 0), pointing right, and π/2 gives (0,
            // -1), pointing up.
            float result = Radians.RandomRadians();
            Vector2 Result = Vector2.Zero;
            Result.Y = -(float)System.Math.Sin(result);
            Result.X = (float)System.Math.Cos(result);
            return Result;
        }

        #endregion
    }
}
