/*
 * Implements a one-shot particle burst. A fixed array of particles is configured from min/max
 * ranges, fired together by StartExpolosion, advanced each Update until none is active, and drawn
 * in a sprite batch reopened with this object's blend mode. Update rebuilds the array when
 * ParticlesNumber changes, refires a finished burst while the scene is in edit mode, and hands the
 * object to the scene. The parameterized constructor, Clone and RetriveData all end with
 * InitializeParticleSystem, which leaves the system built but inactive. The same settings can be
 * written out through SaveData, read back through RetriveData in the same field order, or emitted
 * as C# source by GenerateConstructor, and GetParticle builds named presets.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    [Serializable]
    public class ExplosionParticle : ParticleSystem , IObiect, ICloneable, IGameSerializable
    {
        /// <summary>
        /// SaveData writes ObID and then Ver ahead of the effect fields. Both are reachable only
        /// through the ObID and Ver properties, which the property browser hides.
        /// </summary>
        public short obid = 40; private byte ver = 1;
        /// <summary>
        /// These constants are what the read-only Group, ClassName and ID properties return, so
        /// every instance reports the same values.
        /// </summary>
        public const string ThisObiectGroup = "Particle";
        public const string ThisClassName = "PointParticle";
        public const int ThisID = 146;

        /// <summary>
        /// The Category and Description attributes (System.ComponentModel) group and label these
        /// properties when the object is shown in a property browser. The Polish text is kept as
        /// written.
        /// </summary>
        [System.ComponentModel.Category("Informacje o Obiekcie")]
        [System.ComponentModel.Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group { get { return ThisObiectGroup; } }
        [System.ComponentModel.Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        [System.ComponentModel.Category("Informacje o Obiekcie")]
        public string ClassName { get { return ThisClassName; } }
        [System.ComponentModel.Description("Unikalny numer Obiektu")]
        [System.ComponentModel.Category("Informacje o Obiekcie")]
        public int ID { get { return ThisID; } }
        [System.ComponentModel.Category("Informacje o Obiekcie")]
        [System.ComponentModel.Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }
        [System.ComponentModel.Description("Ustawia texture dla tego obiektu")]
        [System.ComponentModel.Category("Textura")]
        public string ObiectTexture
        {
            get
            {
                // A missing texture is reported as a fixed placeholder key rather than null, so
                // the editor always has a string to show.
                if (MyTexture != null)
                    return MyTexture.Key;
                else return "BrakTextury";
            }
            set
            {
                // The setter loads the texture for the given key. Any exception from the load is
                // swallowed, so a bad key leaves the previous texture in place.
                try
                {
                    MyTexture = GameServices.StaticMemory.Load<GameTexture>(value);
                }
                catch { }
            }
        }
        ///<summary>
        /// Rysuje ten obiekt
        ///</summary>
        public override void Draw(MyGameTime time)
        {
            // An inactive system draws nothing and leaves the shared sprite batch untouched.
            if (IsActive)
            {
                // The shared batch must be ended before it can be begun again with this object's
                // BlendMode. This lets particles blend, for example additively, without affecting
                // other objects.
                GameServices.Sprite.End();
                GameServices.Sprite.Begin(Scene.DeafultSort, BlendMode);
                for (int i = 0; i < this.Particles.Length; i++)
                {
                    // Entries left inactive by their own update are skipped, so a partly finished
                    // burst draws only its live particles.
                    if (Particles[i].IsActive)
                    {
                        if (AlphaMode)
                        {
                            // The ratio t = ActualTime / EndTime runs from 0 at spawn to 1 at the
                            // end of life. 4t(1−t) maps it to an alpha that fades in and back out:
                            // t=0 gives 0, t=0.25 gives 0.75, t=0.5 gives 1, and t=1 gives 0
                            // again.
                            float normalizedlifetime = Particles[i].ActualTime / Particles[i].EndTime;
                            float alpha = 4 * normalizedlifetime * (1 - normalizedlifetime);
                            Color c = ObiectColor * alpha;
                            float scale = Particles[i].Scale;
                            // Subtracting Camera.World turns the world position into a screen
                            // position. Rotation and scale are applied around the texture's
                            // centre.
                            GameServices.Sprite.Draw(MyTexture.Texture, Particles[i].Position - Camera.World, null, c, Particles[i].Rotation, MyTexture.Center, scale, SpriteEffects.None, 0f);
                        }
                        else
                        {
                            // Without AlphaMode every live particle is drawn at the full
                            // ObiectColor for its whole life.
                            GameServices.Sprite.Draw(MyTexture.Texture, Particles[i].Position - Camera.World, null, ObiectColor, Particles[i].Rotation, MyTexture.Center, Particles[i].Scale, SpriteEffects.None, 0f);
                        }
                    }
                }
                // The batch is reopened with Scene.CurrentBlend so the objects drawn after this
                // one get the scene's blend mode back. Dropping this pair would leave later
                // objects drawn with this effect's blend mode.
                GameServices.Sprite.End();
                GameServices.Sprite.Begin(Scene.DeafultSort, Scene.CurrentBlend);
            }
        }
        ///<summary>
        /// Aktualizuje czasteczki, a w trybie edycji ponownie uruchamia eksplozje
        /// </summary>
        public override void Update(MyGameTime time , bool parametr)
        {
            // When effects are off the method returns before anything else. Particles do not
            // advance, the edit-mode restart does not run, and AddObject is not reached.
            if (time.EffectEnabled == false)
                return;
            // OldNumber records the size the array was last built with. A change to
            // ParticlesNumber, for example from the editor, rebuilds the whole array, and the
            // rebuilt system is inactive.
            if (OldNumber != ParticlesNumber)
            {
                InitializeParticleSystem();
            }

            if (IsActive)
            {
                // Elapsed game time in seconds is the step each particle integrates with. At 60
                // frames per second it is about 0.0167.
                float num = (float)time.ElapsedGameTime.TotalSeconds;
                // The flag stays true only if no particle is active. In that case the whole system
                // switches itself off, and Draw and later Updates skip it.
                bool allemittersstopped = true;
                if (IsActive)
                {
                    for (int i = 0; i < Particles.Length; i++)
                    {
                        if (Particles[i].IsActive)
                        {
                            Particles[i].Update(num);
                            allemittersstopped = false;
                        }
                    }
                }
                if (allemittersstopped) this.IsActive = false;
            }
            // In edit mode a system that has stopped, or was just rebuilt above, is fired again at
            // its current position. This makes the effect loop while it is being edited.
            if (Scene.SceneMode == EGameMode.EditMode && IsActive == false)
            {
                StartExpolosion(position);
            }
            // The object is handed to the scene on every call that gets past the effect check,
            // whether or not it is still active.
            Scene.AddObject(this);
        }
        public override void ChangeParametrs()
        {
        }
        /// <summary>
        /// Inicjalizuje ten obiekt pierwsze
        /// </summary>
        public void InitializeParticleSystem()
        {
            // A fresh array of ParticlesNumber particles replaces the old one; a negative count
            // throws at allocation. Each particle is seeded by FirstTime. IsActive is set to false
            // so nothing is drawn until StartExpolosion runs, and OldNumber is synced so Update
            // does not rebuild again.
            Particles = new Particle[this.ParticlesNumber];
            for (int i = 0; i < Particles.Length; i++)
            {
                Particles[i] = new Particle();
                FirstTime(Particles[i]);
            }
            IsActive = false;
            OldNumber = this.ParticlesNumber;
        }
        /// <summary>
        /// Samples every range the same way InitializeParticle does. It then moves the particle
        /// forward by a random amount of time, so it starts partway through its life instead of at
        /// spawn.
        /// </summary>
        public void FirstTime(Particle p)
        {
            Vector2 vector = GetDirection();
            float velocity = Velocity.RandomBetwen();
            float lifetime = LifeTime.RandomBetwen();
            float scale = Scale.RandomBetwen();

            Vector2 acceleration = Vector2.Zero;
            acceleration.X = AccelerationX.RandomBetwen();
            acceleration.Y = AccelerationY.RandomBetwen();
            float rotationspeed = Rotation.RandomBetwen();

            Vector2 vv = this.Position;
            vv.X += RangeX.RandomBetwen();
            vv.Y += RangeY.RandomBetwen();
            p.Initialize(vv, vector * velocity, acceleration, rotationspeed, scale, lifetime);

            // The time offset is a random value between LifeTime.Min and the particle's EndTime,
            // multiplied by 60 × 0.016 = 0.96. For example, a draw of 3 gives 2.88.
            float normalizedSpawntime = GameHelper.RandomBetwen(this.LifeTime.Min, p.EndTime) * 60f * 0.016f;
            // One explicit step of that length is taken. Velocity is updated first, then position
            // uses the new velocity. For example, with velocity (10,0), acceleration (0,5) and
            // t=2, velocity becomes (10,10) and position moves by (20,20).
            p.Velocity += acceleration * normalizedSpawntime;
            p.Position += p.Velocity * normalizedSpawntime;
            // Setting ActualTime to the same offset places the particle at that point of the fade
            // curve used in Draw.
            p.ActualTime = normalizedSpawntime;
        }
        ///<summary>
        /// Uruchamia eksplozje w danej pozycji
        ///</summary>
        public void StartExpolosion(Vector2 _Position)
        {
            // The origin is stored in position, and then every particle is reseeded with fresh
            // random values, replacing whatever state it had. The array is reused, so the number
            // of particles stays what the last InitializeParticleSystem built.
            for (int i = 0; i < Particles.Length; i++)
            {
                this.position = _Position;
                InitializeParticle(Particles[i]);
            }
            // Only after all particles are reseeded is the system marked active, so Update and
            // Draw start processing the new burst.
            IsActive = true;
        }
        /// <summary>
        /// Each property is a min/max range, and one random value is drawn from each. The starting
        /// velocity is a unit direction times the drawn speed, and the spawn point is Position
        /// shifted by independent random X and Y offsets from RangeX and RangeY.
        /// </summary>
        public void InitializeParticle(Particle p)
        {
            Vector2 vector = GetDirection();
            float velocity = Velocity.RandomBetwen();
            float lifetime = LifeTime.RandomBetwen();
            float scale = Scale.RandomBetwen();

            Vector2 acceleration = Vector2.Zero;
            acceleration.X = AccelerationX.RandomBetwen();
            acceleration.Y = AccelerationY.RandomBetwen();
            float rotationspeed = Rotation.RandomBetwen();

            Vector2 vv = this.Position;
            vv.X += RangeX.RandomBetwen();
            vv.Y += RangeY.RandomBetwen();
            p.Initialize(vv, vector * velocity, acceleration, rotationspeed, scale, lifetime);
        }
        public Vector2 GetDirection()
        {
            // The angle is drawn from the Radians range. Cosine and negated sine give a unit
            // vector whose positive angles point up on screen, where y grows downward. For
            // example, an angle of π/2 gives (0,−1).
            float radian = Radians.RandomRadians();
            Vector2 vector = Vector2.Zero;
            vector.Y = -(float)Math.Sin(radian);
            vector.X = (float)Math.Cos(radian);
            return vector;
        }
        /// <summary>
        /// Leaves the system without a texture, without a particle array and inactive. Clone uses
        /// this constructor and then fills in every setting before calling
        /// InitializeParticleSystem.
        /// </summary>
        public ExplosionParticle()
        {
            MyTexture = null;
            IsActive = false;
        }
        public ExplosionParticle(string _TextureKey, int _Particles, string _Rotation, string _Scale, string _AccelerationX, string _AccelerationY, string _LifeTime, string _Velocity,
                                string _Radius, string _RangeX, string _RangeY, Color _Color, string _Name, EBlendState _Blend, Vector2 _Position)
        {
            // Unlike the ObiectTexture setter, this load is not wrapped in a try, so an exception
            // from it propagates out of the constructor.
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(_TextureKey);
            Position = _Position;
            // Setting OldNumber equal to ParticlesNumber keeps the first Update from rebuilding
            // the array that the InitializeParticleSystem call below already builds.
            ParticlesNumber = _Particles; OldNumber = ParticlesNumber;
            // Each range argument is a formatted string that GameHelper.GetMinMax parses into a
            // range object. The same form is what GenerateConstructor writes back out through
            // ToString.
            Rotation = GameHelper.GetMinMax(_Rotation);
            Scale = GameHelper.GetMinMax(_Scale);
            AccelerationX = GameHelper.GetMinMax(_AccelerationX);
            AccelerationY = GameHelper.GetMinMax(_AccelerationY);
            LifeTime = GameHelper.GetMinMax(_LifeTime);
            Velocity = GameHelper.GetMinMax(_Velocity);
            Radians = GameHelper.GetMinMax(_Radius);                        //sformatowanie tekstu do klasy UnitRange
            RangeX = GameHelper.GetMinMax(_RangeX);
            RangeY = GameHelper.GetMinMax(_RangeY);
            Blend = _Blend;
            SceneLayer = 0;
            ObiectColor = _Color;
            Name = _Name;
            // New instances fade particles in and out by default, and the system ends up built but
            // inactive until StartExpolosion.
            AlphaMode = true;
            InitializeParticleSystem();
        }
        private string PackValue(string _Value)
        {
            // Surrounds the value with double quotes so it appears as a string literal in the
            // generated source.
            return "\"" + _Value + "\"";
        }
        public string GenerateConstructor()
        {
            // The colour is emitted as a Color.FromNonPremultiplied call with the stored R, G, B
            // and A bytes.
            string color = "Color.FromNonPremultiplied(" + ObiectColor.R + "," + ObiectColor.G + "," + ObiectColor.B + "," + ObiectColor.A + ")";
            string s = "";
            // The arguments follow the order of the 15-parameter constructor exactly. Range values
            // go through ToString and PackValue, so the generated code passes them back through
            // GetMinMax. The particle count comes from the particlesnumber field, and the position
            // is written with GameHelper.FloatToString. The result is a single statement that
            // assigns the new object to ob as an IDrawAbleComponent.
            s = s + "ob = (IDrawAbleComponent)new ExplosionParticle(" + PackValue(MyTexture.Key) + "," + particlesnumber + "," + PackValue(Rotation.ToString()) + "," + PackValue(Scale.ToString())+"," + PackValue(AccelerationX.ToString())+"," 
                + PackValue(AccelerationY.ToString()) + "," + PackValue(LifeTime.ToString()) + "," + PackValue(Velocity.ToString()) + "," + PackValue(Radians.ToString()) + "," + PackValue(RangeX.ToString())+"," + PackValue(RangeY.ToString()) +"," + color +","+ PackValue(Name)+",EBlendState."+Blend+",new Vector2("+GameHelper.FloatToString(Position.X) + ","+GameHelper.FloatToString(Position.Y) + "));";
            return s;
        }
        ///<summary>
        /// Metoda klonuje ten obiekt
        ///</summary>
        public object Clone()
        {
            // Settings are copied by assignment, but runtime state is not: IsActive, the particle
            // array and position are left out. The clone builds its own array and starts inactive.
            ExplosionParticle e = new ExplosionParticle();
            e.MyTexture = this.MyTexture;
            e.Position = this.Position;
            e.ParticlesNumber = this.ParticlesNumber; e.OldNumber = this.OldNumber;
            e.Rotation = this.Rotation;
            e.Scale = this.Scale;
            e.AccelerationX = this.AccelerationX;
            e.AccelerationY = this.AccelerationY;
            e.LifeTime = this.LifeTime;
            e.Velocity = this.Velocity;
            e.Radians = this.Radians;
            e.Blend = this.Blend;
            e.RangeX = this.RangeX;
            e.RangeY = this.RangeY;
            e.SceneLayer = this.SceneLayer;
            e.ObiectColor = this.ObiectColor;
            e.Name = this.Name;
            e.AlphaMode = this.AlphaMode;
            e.InitializeParticleSystem();
            return e;
        }
        [System.ComponentModel.Browsable(false)]
        public short ObID
        {
            get { return obid;}
            set { obid = value; }
        }
        [System.ComponentModel.Browsable(false)]
        public byte Ver
        {
            get{return ver;}
            set{ver = value;}
        }
        ///<summary>
        /// Zapisuje obiekt do zapisywarki
        ///</summary>
        public void SaveData(SerializerWriter w)
        {
            // The write order here must match the read order in RetriveData field for field. Blend
            // is stored as its integer value, so the numeric values of EBlendState are part of the
            // saved data.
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
        }
        ///<summary>
        /// Odczytuje obiekt z czytnika
        ///</summary>
        public void RetriveData(SerializerReader r)
        {
            // Reading starts at the version byte. The ObID that SaveData writes first is not read
            // here, so the fields that follow line up with SaveData only if the ObID has already
            // been consumed before this method runs.
            byte version = r.ReadByte();
            string texturekey = r.ReadString();
            // The texture is reloaded by its saved key without a try, so an unknown key surfaces
            // as an exception from this method.
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(texturekey);
            Position = r.ReadVector2();
            // OldNumber is synced to the loaded count, and the closing InitializeParticleSystem
            // rebuilds the array for it, leaving the system inactive.
            ParticlesNumber = r.ReadInt(); OldNumber = this.ParticlesNumber;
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
            InitializeParticleSystem();
        }
        /// <summary>
        /// Tworzy najpopularniejsze eksplozje
        /// </summary>
        public static ExplosionParticle GetParticle(EExplosionType _Type)
        {
            // Each case calls the 15-parameter constructor with fixed arguments, so every preset
            // comes back built but inactive and must be fired with StartExpolosion. The Vector2
            // argument sets only the initial Position. Every preset passes the same Name string.
            ExplosionParticle p = null;
            switch (_Type)
            {
                case EExplosionType.DomyslnaExplozja: p = new ExplosionParticle("Particles.fire4", 15, "0.5", "0,1.0,3", "0.0", "0.0", "0,2.0,7", "10.40", "0.360", "0.0", "0.0", new Color(255, 255, 255, 255), "Dym z zapalki", EBlendState.Additive, new Vector2(2558, 3103)); break;
                case EExplosionType.Wystrzal_Dzialo: p = new ExplosionParticle("Particles.smoke1", 15, "0.4", "0,7.0,9", "0.0", "0.0", "0,1.0,9", "40.70", "0.360", "0.0", "0.0", new Color(62, 62, 62, 62), "Dym z zapalki", EBlendState.AlphaBlending, new Vector2(2776, 3097)); break;
                case EExplosionType.ExplozjaToxyn: p = new ExplosionParticle("Particles.wind4", 5, "0.0", "0,2.0,5", "0.0", "0.0", "0,5.1", "40.100", "0.360", "0.0", "0.0", new Color(35, 82, 41, 255), "Dym z zapalki", EBlendState.Additive, new Vector2(553, 4320)); break;
                case EExplosionType.GinieciePotworaDomyslne: p = new ExplosionParticle("Particles.wind4", 5, "0.0", "0,5.0,8", "0.0", "0.0", "0,8.1,3", "50.80", "0.360", "-20.20", "0.0", new Color(87, 73, 54, 150), "Dym z zapalki", EBlendState.Additive, new Vector2(3626, 1691)); break;
                case EExplosionType.LodowyPotworWystzal: p = new ExplosionParticle("Particles.wind4", 8, "0.0", "0,1.0,2", "0.0", "0.0", "0,1.0,5", "100.100", "0.360", "0.0", "0.0", new Color(79, 79, 79, 79), "Dym z zapalki", EBlendState.AlphaBlending, new Vector2(1050, 252)); break;
                case EExplosionType.LodowyWybuchDuzy: p = new ExplosionParticle("Particles.wind4", 8, "0.0", "0,15.0,35", "0.0", "0.0", "0,2.0,7", "50.100", "0.360", "0.0", "0.0", new Color(110, 110, 110, 110), "Dym z zapalki", EBlendState.AlphaBlending, new Vector2(744, 511)); break;
                case EExplosionType.LodowyWybuchMaly: p = new ExplosionParticle("Particles.wind4", 10, "0.0", "0,15.0,3", "0.0", "0.0", "0,15.0,3", "120.200", "0.360", "-20.20", "0.0", new Color(225, 233, 251, 255), "Dym z zapalki", EBlendState.AlphaBlending, new Vector2(479, 199)); break;
                case EExplosionType.LodowaArmataWystrzal: p = new ExplosionParticle("Particles.wind4", 8, "0.0", "0,15.0,25", "0.0", "0.0", "0,1.0,5", "100.100", "0.360", "0.0", "0.0", new Color(79, 79, 79, 79), "Dym z zapalki", EBlendState.AlphaBlending, new Vector2(271, 397)); break;
                case EExplosionType.GwiazdkiGem: p = new ExplosionParticle("Particles.star", 10, "1.4", "0,5.1", "0.0", "0.0", "0,5.1", "50.150", "0.360", "0.0", "0.0", new Color(255, 255, 255, 255), "Dym z zapalki", EBlendState.AlphaBlending, new Vector2(1195, 1583)); break;
                case EExplosionType.Crystalia_Fire: p = new ExplosionParticle("Particles.wind4", 7, "0.0", "0,1.0,12", "0.0", "0.0", "0,5.0,8", "5.30", "0.360", "0.0", "0.0", new Color(96, 60, 24, 96), "Dym z zapalki", EBlendState.Additive, new Vector2(2292, 1053)); break;
                case EExplosionType.Crystalia_Bolt_Explosion: p = new ExplosionParticle("Particles.wind4", 7, "0.0", "0,1.0,12", "0.0", "0.0", "0,5.0,8", "15.40", "0.360", "0.0", "0.0", new Color(152, 81, 10, 152), "Dym z zapalki", EBlendState.Additive, new Vector2(1838, 1041)); break;
                case EExplosionType.Crystalia_Blue_Fire: p = new ExplosionParticle("Particles.wind4", 7, "0.0", "0,1.0,12", "0.0", "0.0", "0,5.0,8", "5.30", "0.360", "0.0", "0.0", new Color(2, 66, 100, 103), "Dym z zapalki", EBlendState.Additive, new Vector2(1842, 971)); break;
                case EExplosionType.Crystalia_Blue_Bolt_Explosion: p = new ExplosionParticle("Particles.wind4", 7, "0.0", "0,1.0,12", "0.0", "0.0", "0,5.0,8", "15.40", "0.360", "0.0", "0.0", new Color(4, 97, 147, 152), "Dym z zapalki", EBlendState.Additive, new Vector2(2033, 970)); break;
                case EExplosionType.Crystalia_Green_Fire: p = new ExplosionParticle("Particles.wind4", 7, "0.0", "0,1.0,12", "0.0", "0.0", "0,5.0,8", "5.30", "0.360", "0.0", "0.0", new Color(54, 100, 60, 103), "Dym z zapalki", EBlendState.Additive, new Vector2(1852, 987)); break;
                case EExplosionType.Crystalia_Green_Bolt_Explosion: p = new ExplosionParticle("Particles.wind4", 7, "0.0", "0,1.0,12", "0.0", "0.0", "0,5.0,8", "15.40", "0.360", "0.0", "0.0", new Color(54, 100, 60, 103), "Dym z zapalki", EBlendState.Additive, new Vector2(1979, 988)); break;
                case EExplosionType.Miner_Fire: p = new ExplosionParticle("Particles.wind4", 7, "0.0", "0,1.0,12", "0.0", "0.0", "0,5.0,8", "5.30", "0.360", "0.0", "0.0", new Color(75, 75, 75, 100), "Dym z zapalki", EBlendState.Additive, new Vector2(1822, 995)); break;
                case EExplosionType.Miner_Bolt_Explosion: p = new ExplosionParticle("Cavern_Additives.stone_particle", 10, "0.10", "0,4.1", "-100.100", "-100.100", "0,3.0,5", "50.150", "0.360", "0.0", "0.0", new Color(255, 255, 255, 255), "Dym z zapalki", EBlendState.AlphaBlending, new Vector2(1724, 949)); break;
                case EExplosionType.Miner_Crystal_Fire: p = new ExplosionParticle("Particles.wind4", 7, "0.0", "0,1.0,12", "0.0", "0.0", "0,5.0,8", "5.30", "0.360", "0.0", "0.0", new Color(115, 65, 65, 117), "Dym z zapalki", EBlendState.Additive, new Vector2(1791, 1015)); break;
                case EExplosionType.Miner_Crystal_Bolt_Explosion: p = new ExplosionParticle("Particles.wind4", 9, "0.0", "0,1.0,16", "0.0", "0.0", "0,5.0,9", "15.40", "0.360", "0.0", "0.0", new Color(190, 95, 47, 190), "Dym z zapalki", EBlendState.Additive, new Vector2(1922, 1012)); break;
                case EExplosionType.MinerA_Crystal_Fire: p = new ExplosionParticle("Particles.wind4", 7, "0.0", "0,1.0,12", "0.0", "0.0", "0,5.0,8", "5.30", "0.360", "0.0", "0.0", new Color(55, 95, 134, 134), "Dym z zapalki", EBlendState.Additive, new Vector2(1772, 1005)); break;
                case EExplosionType.MinerA_Crystal_Bolt_Explosion: p = new ExplosionParticle("Particles.wind4", 9, "0.0", "0,1.0,16", "0.0", "0.0", "0,5.0,9", "15.40", "0.360", "0.0", "0.0", new Color(43, 110, 179, 179), "Dym z zapalki", EBlendState.Additive, new Vector2(1912, 1009)); break;
                case EExplosionType.MinerB_Crystal_Fire: p = new ExplosionParticle("Particles.wind4", 7, "0.0", "0,1.0,12", "0.0", "0.0", "0,5.0,8", "5.30", "0.360", "0.0", "0.0", new Color(73, 73, 117, 145), "Dym z zapalki", EBlendState.Additive, new Vector2(1788, 1006)); break;
                case EExplosionType.MinerB_Crystal_Bolt_Explosion: p = new ExplosionParticle("Particles.wind4", 9, "0.0", "0,1.0,16", "0.0", "0.0", "0,5.0,9", "15.40", "0.360", "0.0", "0.0", new Color(73, 73, 117, 145), "Dym z zapalki", EBlendState.Additive, new Vector2(1921, 1009)); break;
                case EExplosionType.Nosep_Fire: p = new ExplosionParticle("Particles.wind4", 7, "0.0", "0,1.0,12", "0.0", "0.0", "0,5.0,8", "5.30", "0.360", "0.0", "0.0", new Color(75, 75, 75, 86), "Dym z zapalki", EBlendState.Additive, new Vector2(1788, 1001)); break;
                case EExplosionType.Nosep_Bolt_Explosion: p = new ExplosionParticle("Particles.wind4", 9, "0.0", "0,1.0,16", "0.0", "0.0", "0,5.0,9", "15.40", "0.360", "0.0", "0.0", new Color(96, 96, 96, 110), "Dym z zapalki", EBlendState.Additive, new Vector2(1890, 1002)); break;
                case EExplosionType.Kamien_Spadajacy_Explosion: p = new ExplosionParticle("Cavern_Additives.stone_particle", 10, "0.10", "0,4.1", "-100.100", "-100.100", "0,3.0,5", "50.150", "0.360", "0.0", "0.0", new Color(255, 255, 255, 255), "Dym z zapalki", EBlendState.AlphaBlending, new Vector2(1724, 949)); break;
                case EExplosionType.Dzialo_Podziemia_Fire: p = new ExplosionParticle("Particles.wind4", 7, "0.0", "0,18.0,2", "0.0", "0.0", "0,6.0,8", "30.55", "0.360", "0.0", "0.0", new Color(24, 20, 19, 38), "Dym z zapalki", EBlendState.AlphaBlending, new Vector2(1690, 849)); break;
                case EExplosionType.Dzialo_Podziemia_Bolt_Explosion: p = new ExplosionParticle("Cavern_Additives.stone_particle", 10, "0.10", "0.1,5.1", "-100.100", "-100.100", "0,3.0,5", "50.150", "0.360", "0.0", "0.0", new Color(255, 255, 255, 255), "Dym z zapalki", EBlendState.AlphaBlending, new Vector2(1724, 949)); break;
                case EExplosionType.Dzialo_Podziemia_Ognisty_Fire: p = new ExplosionParticle("Particles.wind4", 8, "0.0", "0,2.0,35", "0.0", "0.0", "0,4.1,2", "25.50", "0.360", "0.0", "0.0", new Color(255, 128, 0, 255), "Dym z zapalki", EBlendState.Additive, new Vector2(6624, 1480)); break;
                case EExplosionType.Dzialo_Podziemia_Ognisty_Bolt_Explosion: p = new ExplosionParticle("Particles.smoke1", 7, "0.0", "1,9.4,4", "0.0", "0.0", "0,2.0,9", "30.50", "0.360", "0.0", "0.0", new Color(255, 143, 32, 255), "Dym z zapalki", EBlendState.Additive, new Vector2(531, 569)); break;
                case EExplosionType.Dzialo_Podziemia_Male_Fire: p = new ExplosionParticle("Particles.wind4", 8, "0.0", "0,1.0,25", "0.0", "0.0", "0,2.0,8", "45.80", "0.360", "0.0", "0.0", new Color(23, 23, 23, 31), "Dym z zapalki", EBlendState.AlphaBlending, new Vector2(6624, 1205)); break;
                case EExplosionType.Dzialo_Podziemia_Male_Bolt_Explosion: p = new ExplosionParticle("Cavern_Objects.miner_bolt_1", 6, "0.4", "0,1.0,65", "-10.10", "0.0", "0,4.0,8", "75.120", "0.360", "0.0", "0.0", new Color(255, 255, 255, 255), "Dym z zapalki", EBlendState.AlphaBlending, new Vector2(6779, 1205)); break;
                case EExplosionType.Dzialo_Podziemia_Male_Ognisty_Fire: p = new ExplosionParticle("Particles.wind4", 8, "0.0", "0,1.0,25", "0.0", "0.0", "0,2.0,8", "25.50", "0.360", "0.0", "0.0", new Color(255, 128, 0, 255), "Dym z zapalki", EBlendState.Additive, new Vector2(6621, 1321)); break;
                case EExplosionType.Dzialo_Podziemia_Male_Ognisty_Bolt_Explosion: p = new ExplosionParticle("Cavern_Objects.miner_crystal_bolt_1", 6, "0.4", "0,1.0,55", "-10.10", "0.0", "0,4.0,8", "75.120", "0.360", "0.0", "0.0", new Color(255, 255, 255, 255), "Dym z zapalki", EBlendState.AlphaBlending, new Vector2(6774, 1324)); break;
                case EExplosionType.Dzialo_Podziemia_Male_Wodne_Bolt_Explosion: p = new ExplosionParticle("Particles.wind4", 10, "0.0", "0,1.0,2", "0.0", "0.0", "0,2.0,5", "40.100", "0.360", "-5.5", "0.0", new Color(3, 123, 193, 193), "Dym z zapalki", EBlendState.Additive, new Vector2(4246, 2329)); break;
                case EExplosionType.Dzialo_Podziemia_Duze_Wodne_Bolt_Explosion: p = new ExplosionParticle("Particles.wind4", 10, "0.0", "0,2.0,3", "0.0", "0.0", "0,3.0,7", "40.100", "0.360", "-5.5", "0.0", new Color(3, 123, 193, 193), "Dym z zapalki", EBlendState.Additive, new Vector2(4234, 2431)); break;
                case EExplosionType.Wybuch_Banki_Odbijajacej: p = new ExplosionParticle("Particles.bubble1", 15, "0.0", "0,3.0,6", "0.0", "0.0", "0,3.0,65", "75.130", "0.360", "0.0", "0.0", new Color(87, 73, 54, 150), "Dym z zapalki", EBlendState.AlphaBlending, new Vector2(2357, 885)); break;
                case EExplosionType.mucky_niebieski_bolt_explozja: p = new ExplosionParticle("Particles.wind4", 8, "0.0", "0,1.0,2", "0.0", "0.0", "0,2.0,35", "50.130", "0.360", "0.0", "0.0", new Color(30, 39, 48, 62), "Dym z zapalki", EBlendState.AlphaBlending, new Vector2(2544, 712)); break;
                case EExplosionType.mucky_zielony_bolt_explozja: p = new ExplosionParticle("Particles.wind4", 8, "0.0", "0,1.0,2", "0.0", "0.0", "0,2.0,35", "50.130", "0.360", "0.0", "0.0", new Color(26, 36, 24, 62), "Dym z zapalki", EBlendState.AlphaBlending, new Vector2(2544, 806)); break;
                case EExplosionType.spadajacy_kamien_bagna: p = new ExplosionParticle("Swamp_Objects.fruit_fall_2", 10, "0.0", "0,15.0,3", "0.0", "0.0", "0,25.0,55", "75.130", "0.360", "0.0", "0.0", new Color(255, 255, 255, 255), "Dym z zapalki", EBlendState.AlphaBlending, new Vector2(2069, 600)); break;
                case EExplosionType.trechnid_bolt_explozja: p = new ExplosionParticle("Particles.wind4", 8, "0.0", "0,1.0,2", "0.0", "0.0", "0,2.0,35", "50.130", "0.360", "0.0", "0.0", new Color(45, 40, 18, 62), "Dym z zapalki", EBlendState.AlphaBlending, new Vector2(2541, 894)); break;
                case EExplosionType.grzyb_bagna_bolt_explosion: p = new ExplosionParticle("Particles.wind4", 8, "0.0", "0,1.0,2", "0.0", "0.0", "0,2.0,35", "50.130", "0.360", "0.0", "0.0", new Color(31, 24, 34, 62), "Dym z zapalki", EBlendState.AlphaBlending, new Vector2(2549, 980)); break;

                // A value not listed above falls through to here, and the arguments are identical
                // to the DomyslnaExplozja case, so the method never returns null.
                default: p = new ExplosionParticle("Particles.fire4", 15, "0.5", "0,1.0,3", "0.0", "0.0", "0,2.0,7", "10.40", "0.360", "0.0", "0.0", new Color(255, 255, 255, 255), "Dym z zapalki", EBlendState.Additive, new Vector2(2558, 3103)); break;
            }
            return p;
        }
    }
}
