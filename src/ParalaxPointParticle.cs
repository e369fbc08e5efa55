/*
 * Runs a particle emitter drawn on a parallax background layer. The full constructor and
 * RetriveData turn min/max settings into ranges, then InitializeParticleSystem fills the particle
 * array and pre-ages each particle so the effect looks as if it were already running. Update moves
 * live particles and respawns dead ones in place, rebuilds the array when ParticlesNumber changes,
 * and queues the emitter with Scene.AddBgObject. Draw ends the caller's sprite batch, draws with
 * its own blend mode and the optional background shader, then restarts the batch with the scene's
 * blend mode. Clone, SaveData, RetriveData and GenerateConstructor copy or output the same
 * settings.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;
namespace Cleaner
{
// Used to draw multiple textures as Particle system Obiect. 
    [Serializable]
    public class ParalaxPointParticle : ParalaxParticleSystem, IObiect, ICloneable, IGameSerializable
    {
        #region --- Members ---
        #region IObiect Implementation
        /// <summary>
        /// The group, class name and ID constants are returned through the IObiect properties.
        /// </summary>
        public const string ThisObiectGroup = "BgAdditive";
        public const string ThisClassName = "ParalaxPointParticle";
        public const int ThisID = 160;

        [Category("Informacje o Obiekcie")]
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group { get { return ThisObiectGroup; } }
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName { get { return ThisClassName; } }
        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID { get { return ThisID; } }
        #endregion

        /// <summary>
        /// obid 55 is the first value SaveData writes.
        /// </summary>
        public short obid = 55;
        /// <summary>
        /// RetriveData reads the version byte but does not branch on it.
        /// </summary>
        private byte ver = 01;

        #region Obiect Name

        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }
        #endregion

        #region Obiect Texture
        [Category("Textura")]
        [Description("Ustawia texture dla tego obiektu")]
        public string ObiectTexture
        {
            get
            {
                // Reports a placeholder key when no texture is loaded, which is what the
                // parameterless constructor leaves.
                if (MyTexture != null)
                    return MyTexture.Key;
                else
                    return "BrakTextury";
            }
            // Any exception from loading is swallowed, and the previous texture stays in place.
            set { try { MyTexture = GameServices.StaticMemory.Load<GameTexture>(value); } catch { } }
        }
        #endregion

        #endregion
        // ctor
        public ParalaxPointParticle()
        {
            // IsActive stays false, so Update and Draw skip the particles until
            // InitializeParticleSystem runs, as Clone and RetriveData do.
            MyTexture = null;
            IsActive = false;
        }
        // Settings the Particle system
        public ParalaxPointParticle(string _TextureKey, int _Particles, string _Rotation, string _Scale, string _AccelerationX, string _AccelerationY, string _LifeTime, string _Velocity, string _Radius, string _RangeX, string _RangeY, Color _Color, string _Name, EBlendState _Blend, Vector2 _Position)
        {
            // Each string argument is parsed by GameHelper.GetMinMax into a range sampled later.
            // InitializeParticleSystem runs last because it needs every range already set.
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(_TextureKey);
            Position = _Position;
            ParticlesNumber = _Particles;
            // Matching OldNumber to the count keeps the first Update from rebuilding the array
            // that was just built.
            OldNumber = _Particles;
            RRotation = GameHelper.GetMinMax(_Rotation);
            RScale = GameHelper.GetMinMax(_Scale);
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
        }
        // Draw method
        public override void Draw(MyGameTime time)
        {
            if (IsActive)
            {
                // The caller's batch must already be open. Changing the blend state needs a fresh
                // Begin, so the current batch is ended first.
                GameServices.Sprite.End();
                if (Scene.BgShaderEnabled)
                {

                    // Both shader parameters are set from the scene's values, divided by 60 and
                    // 100, before the batch starts with Scene.BgEffect.
                    Scene.BgEffect.Parameters["parametr"].SetValue(Scene.Luminate / 60f);
                    Scene.BgEffect.Parameters["lumination"].SetValue(Scene.Saturate / 100f);
                    GameServices.Sprite.Begin(Scene.DeafultSort, BlendMode, null, null, null, Scene.BgEffect);
                }
                else
                    GameServices.Sprite.Begin(Scene.DeafultSort, BlendMode);

                for (int i = 0; i < Particles.Length; i++)
                {
                    if (Particles[i].IsActive)
                    {
                        if (AlphaMode)
                        {
                            // ActualTime over EndTime gives the fraction of life used. Alpha =
                            // 4t(1-t), so t = 0.25 gives 0.75 and t = 0.5 gives 1.
                            float normalizedLifetime = Particles[i].ActualTime / Particles[i].EndTime;

                            // Fade in and out over the particle's lifetime:
                            // zero at birth and death, full at the middle.
                            float alpha = 4 * normalizedLifetime * (1 - normalizedLifetime);

                            // Multiply the color by the alpha value, which adds in the fading.
                            Color color = ObiectColor * alpha;

                            float scale = Particles[i].Scale;

                            // Draw the current frame
                            GameServices.Sprite.Draw(MyTexture.Texture,
                                Particles[i].Position - Camera.BgWorld[SceneLayer],
                                null,
                                color,
                                Particles[i].Rotation, MyTexture.Center,
                                scale,
                                SpriteEffects.None, 0.0f);
                        }
                        else
                        {
                             // Without AlphaMode, particles draw at full ObiectColor for their
                             // whole life.
                             GameServices.Sprite.Draw(MyTexture.Texture,
                                Particles[i].Position - Camera.BgWorld[SceneLayer],
                                null, ObiectColor,
                                Particles[i].Rotation, MyTexture.Center,
                                Particles[i].Scale,
                                SpriteEffects.None, 0.0f);
                        }
                    }

                }
                // The batch is reopened with Scene.CurrentBlend rather than BlendMode, so objects
                // drawn after this one get the scene's blend state back.
                GameServices.Sprite.End();
                if (Scene.BgShaderEnabled)
                {

                    Scene.BgEffect.Parameters["parametr"].SetValue(Scene.Luminate / 60f);
                    Scene.BgEffect.Parameters["lumination"].SetValue(Scene.Saturate / 100f);
                    GameServices.Sprite.Begin(Scene.DeafultSort, Scene.CurrentBlend, null, null, null, Scene.BgEffect);
                }
                else
                    GameServices.Sprite.Begin(Scene.DeafultSort, Scene.CurrentBlend);
            }
        }

        // Update method
        public override void Update(MyGameTime time, bool parametr)
        {
            // if updating not allowed return
            if (!time.EffectEnabled)
                return;

            // When EffectEnabled is false, Update returns before AddBgObject, so the emitter is
            // not queued that frame. An inactive emitter skips the simulation but is still queued.
            if (IsActive)
            {
                // if particles number was changed
                if (OldNumber != ParticlesNumber)
                {
                    // init system
                    InitializeParticleSystem();
                }

                // Elapsed seconds drive Particle.Update, so motion follows real time rather than
                // frame count.
                float dt = (float)time.ElapsedGameTime.TotalSeconds;

                // A dead particle is respawned in place and not updated in the same frame, so the
                // array length stays equal to ParticlesNumber.
                for (int i = 0; i < Particles.Length; i++)
                {
                    // if particle is active
                    if (Particles[i].IsActive)
                    {
                        // update
                        Particles[i].Update(dt);

                    }
                    else
                    {
                        // Init or Wake up
                        InitializeParticle(Particles[i]);
                    }
                }
            }
            // Configure display settings
            Scene.AddBgObject(this);
        }

        public override void ChangeParametrs() { }

        // ParticleSystem Initialization if it is nessesary
        public void InitializeParticleSystem()
        {
            // New array of particles
            Particles = new Particle[ParticlesNumber];

            // Every new particle is spread across its lifetime by FirstTime, not started at birth,
            // so a fresh system does not emit all its particles in a single burst.
            for (int i = 0; i < Particles.Length; i++)
            {
                Particles[i] = new Particle();
                // if first time
                FirstTime(Particles[i]);

            }
            // Marks the system as running and records the count, so Update only rebuilds after
            // ParticlesNumber changes again.
            IsActive = true;
            OldNumber = ParticlesNumber;
        }
        // Initialize particle if its first time
        public void FirstTime(Particle p)
        {
            // init direction
            Vector2 direction = GetDirection();
            // Each property is sampled from its own range for every particle. The spawn point is
            // the emitter Position plus a random RangeX and RangeY offset.
            float velocity = Velocity.RandomBetwen();
            float lifetime = LifeTime.RandomBetwen();
            float scale = RScale.RandomBetwen();
            Vector2 acceleration = Vector2.Zero;
            acceleration.X = AccelerationX.RandomBetwen();
            acceleration.Y = AccelerationY.RandomBetwen();
            float rotation = RRotation.RandomBetwen();
            Vector2 position = Position;
            position.X += RangeX.RandomBetwen();
            position.Y += RangeY.RandomBetwen();
            p.Initialize(position, direction * velocity, acceleration, rotation, scale, lifetime);
            // calculate how old this particles are
            float agePos = GameHelper.RandomBetwen(LifeTime.Min, p.EndTime) * 60 * 0.016f;
            // update
            p.Velocity += acceleration * agePos;
            // The age agePos is a random value between LifeTime.Min and p.EndTime, times 60*0.016
            // = 0.96; a draw of 3 gives 2.88. The particle is jumped ahead in one step: velocity
            // gains acceleration*age, then position gains the new velocity*age.
            p.Position += p.Velocity * agePos;
            // Setting ActualTime to the same age makes the fade and the end of life carry on from
            // that point.
            p.ActualTime = agePos;
        }

        // Initialization new particle
        public void InitializeParticle(Particle p)
        {
            // init particle direction
            Vector2 direction = GetDirection();
            // Same sampling as FirstTime but without pre-aging, so a respawned particle starts
            // fresh from Initialize.
            float velocity = Velocity.RandomBetwen();
            float lifetime = LifeTime.RandomBetwen();
            float scale = RScale.RandomBetwen();
            Vector2 acceleration = Vector2.Zero;
            acceleration.X = AccelerationX.RandomBetwen();
            acceleration.Y = AccelerationY.RandomBetwen();
            float rotation = RRotation.RandomBetwen();
            Vector2 position = Position;
            position.X += RangeX.RandomBetwen();
            position.Y += RangeY.RandomBetwen();

            p.Initialize(position, direction * velocity, acceleration, rotation, scale, lifetime);
        }

        #region Draw helpers
        public Vector2 GetDirection()
        {
            // The angle comes from the Radians range. Y is negated because screen Y grows
            // downward: an angle of π/2 gives (0,-1), which points up the screen.
            float rad = Radians.RandomRadians();

            Vector2 vec = Vector2.Zero;
            vec.Y = -(float)Math.Sin(rad);
            vec.X = (float)Math.Cos(rad);

            return vec;
        }
        #endregion
        #region Constructor Generator
        // Convert argument with "
        private string PackValue(string _Value)
        {
            // Wraps the value in double quotes so it appears as a C# string literal in the
            // generated code.
            return "\"" + _Value + "\"";
        }
        // Generates constructor for editor
        public string GenerateConstructor()
        {
            string color, constructor;
            // The colour is written out as a FromNonPremultiplied call with its four byte
            // components.
            color = "Color.FromNonPremultiplied(" + ObiectColor.R + "," + ObiectColor.G + "," + ObiectColor.B + "," + ObiectColor.A + ")";

            constructor = "";
            // Builds one C# statement that assigns a new emitter to ob. The arguments follow the
            // full constructor's parameter order, and the position goes through
            // GameHelper.FloatToString.
            constructor +=
                "ob = (IDrawAbleComponent)new ParalaxPointParticle(" + PackValue(MyTexture.Key) + "," + particlesnumber + "," +
                 PackValue(Rotation.ToString()) + "," + PackValue(Scale.ToString()) + "," +
                PackValue(AccelerationX.ToString()) + "," + PackValue(AccelerationY.ToString()) + "," + PackValue(LifeTime.ToString()) + "," +
                PackValue(Velocity.ToString()) + "," + PackValue(Radians.ToString()) + "," + PackValue(RangeX.ToString()) + "," +
                PackValue(RangeY.ToString()) + "," + color + "," +PackValue(Name) + ",EBlendState."
                + Blend + ",new Vector2(" + GameHelper.FloatToString(Position.X) + "," + GameHelper.FloatToString(Position.Y) + "));";

            return constructor;
        }
        #endregion


        #region IO - Input Output
        // Clone
        public object Clone()
        {
            // After copying the settings, the clone builds its own particle array, so the two
            // emitters never step the same particles.
            ParalaxPointParticle n = new ParalaxPointParticle();
            n.MyTexture = MyTexture;
            n.Position = Position;
            n.ParticlesNumber = ParticlesNumber;
            n.OldNumber = OldNumber;
            n.RRotation = RRotation;
            n.RScale = RScale;
            n.AccelerationX = AccelerationX;
            n.AccelerationY = AccelerationY;
            n.LifeTime = LifeTime;
            n.Velocity = Velocity;
            n.Radians = Radians;
            n.Blend = Blend;
            n.RangeX = RangeX;
            n.RangeY = RangeY;
            n.SceneLayer = SceneLayer;
            n.ObiectColor = ObiectColor;
            n.Name = Name;
            n.MiniLayer = this.MiniLayer;
            n.AlphaMode = AlphaMode;
            n.InitializeParticleSystem();
            return n;
        }
        // Obiect ID
        [Browsable(false)]
        public short ObID { set { obid = value; } get { return obid; } }
        // Obiect version 
        [Browsable(false)]
        public byte Ver { set { ver = value; } get { return ver; } }
        // Save data to disk
        public void SaveData(SerializerWriter w)
        {
            // The field order must match RetriveData. Blend is stored as an int, and the texture
            // only by its key.
            w.Write(ObID);
            w.Write(Ver);
            w.Write(MyTexture.Key);
            w.Write(Position);
            w.Write(ParticlesNumber);
            w.Write(RRotation);
            w.Write(RScale);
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
            w.Write(this.MiniLayer);
        }
        // Read data from disk
        public void RetriveData(SerializerReader r)
        {
            // The version is read but unused. Reading starts at the version byte, so ObID must
            // already have been consumed.
            byte v=  r.ReadByte();
            string Key = r.ReadString();
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(Key);
            Position = r.ReadVector2();
            ParticlesNumber = r.ReadInt();
            OldNumber = ParticlesNumber;
            RRotation = r.ReadUnitRange();
            RScale = r.ReadUnitRange();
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
            MiniLayer = r.ReadByte();
            InitializeParticleSystem();

        }
        #endregion
    }
}
