/*
 * Runs a burst-style particle emitter on a background parallax layer. After a random pause drawn
 * from WaitTime, every particle is re-seeded from the inherited ranges and released after its own
 * random delay; once no particle is still delayed or alive, the system pauses again. Update drives
 * this cycle through the private timing fields and registers the object with the scene each frame,
 * while Draw renders only outside the pause, switching the shared sprite batch to this system's
 * blend mode and back. The public constructor, Clone and RetriveData all end with
 * InitializeParticleSystem, which rebuilds the particle array and starts in the paused state.
 * GenerateConstructor and SaveData/RetriveData carry the same settings as source text and as
 * binary data.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.ComponentModel;
namespace Cleaner
{
    [Serializable]
    public class ParalaxTimePointParticle : ParalaxParticleSystem, IObiect, System.ICloneable, IGameSerializable  
    {
        /// <summary>
        /// Group, ClassName and ID simply return these constants, so every instance reports the
        /// same values.
        /// </summary>
        public const String ThisObiectGroup = "BgAdditive"; 
        public const String ThisClassName = "ParalaxTimePointParticle"; 
        public const int ThisID = 160; 
        

        #region Main Properetis Of Obiect


        [Description("Grupa do jakiej nalzey ten Obiekt"), Category("Informacje o Obiekcie")]
        public String Group
        {
            get
            {
                return ParalaxTimePointParticle.ThisObiectGroup;
            }
        }

        [Description("Nazwa klasy i jednoczescie identyfikator obiektu"), Category("Informacje o Obiekcie")]
        public String ClassName
        {
            get
            {
                return ParalaxTimePointParticle.ThisClassName;
            }
        }

        [Description("Unikalny numer Obiektu"), Category("Informacje o Obiekcie")]
        public int ID
        {
            get
            {
                return ParalaxTimePointParticle.ThisID;
            }
        }

        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora"), Category("Informacje o Obiekcie")]
        public String Name { get; set; }

        #endregion 

        #region All Properties
        /// <summary>
        /// Range from which each pause between bursts is drawn; a new value is picked at every
        /// system initialization and every reinitialization.
        /// </summary>
        protected UnitRange waittime;
        [Description("Okresla jak dlugo ta particla oczekuej bez znakuz zycia"), Category("Efekty obiektu")]
        public UnitRange WaitTime 
        {
            get { return waittime; }
            set { waittime = value; }
        }
      
        

      
        [Description("Ustawia texture dla tego obiektu"), Category("Textura")]
        public String ObiectTexture
        {
            // Returns the loaded texture's key, or the placeholder "BrakTextury" when no texture
            // is set, as after the parameterless constructor.
            get
            {
                if (MyTexture != null)
                    return MyTexture.Key;
                return "BrakTextury";
            }
            set
            {               
                // A failed load is swallowed, so an unknown key leaves the previous texture in
                // place instead of throwing.
                try {
                    this.MyTexture = GameServices.StaticMemory.Load<GameTexture>(value);
                } catch { }
               
            }
        }

        [Category("Pozycja Obiektu"), Description("Okresla obszar dla Edytora ( dzieki niemu edytor moze zazbaczac ten obiekt )")]
        public override Rectangle RectArea
        {
            // A 10 by 10 box centred on Position, e.g. Position (100, 50) gives the rectangle from
            // (95, 45) to (105, 55).
            get { return new Rectangle((int)(this.Position.X - 5), (int)(this.Position.Y - 5), 10, 10); }
        }

        #endregion

        #region Methodes

        public override void Draw(MyGameTime time)
        {
            // Nothing is drawn during the pause between bursts, even though the scene still holds
            // the object.
            if (IsActive && !this.IsWaiting)
            {
                // The current batch is closed so a new one can start with this system's blend
                // mode; the shader parameters are set again only when the background shader is on.
                GameServices.Sprite.End();

                if (Scene.BgShaderEnabled == true)
                {
                    Scene.BgEffect.Parameters["parametr"].SetValue(Scene.Luminate / 60);
                    Scene.BgEffect.Parameters["lumination"].SetValue(Scene.Saturate / 100);
                    GameServices.Sprite.Begin(Scene.DeafultSort, this.BlendMode, null, null, null, Scene.BgEffect);
                }
                else
                    GameServices.Sprite.Begin(Scene.DeafultSort, this.BlendMode); 

                for (int i = 0; i < Particles.Length; i++)
                {
                    if (Particles[i].IsActive)
                    {
                        // Alpha mode fades each particle in and out with the parabola 4x(1-x),
                        // where x is the fraction of its life spent: x = 0 or 1 gives 0, x = 0.25
                        // gives 0.75, and x = 0.5 gives full colour.
                        if (AlphaMode)
                        {
                            float Jedynka = (Particles[i].ActualTime / Particles[i].EndTime);
                            float Dwojka = 4 * Jedynka * (1 - Jedynka);
                            Color Obiect = ObiectColor * Dwojka;
                            float Skala = Particles[i].Scale;
                            // Particle positions are in world space and are shifted by the camera
                            // offset of this system's scene layer.
                            GameServices.Sprite.Draw(MyTexture.Texture, Particles[i].Position - Camera.BgWorld[this.SceneLayer], null, Obiect, Particles[i].Rotation, MyTexture.Center, Skala, SpriteEffects.None, 0);
                        }
                        else
                            GameServices.Sprite.Draw(MyTexture.Texture, Particles[i].Position - Camera.BgWorld[this.SceneLayer], null, this.ObiectColor, Particles[i].Rotation, MyTexture.Center, Particles[i].Scale, SpriteEffects.None, 0);
                    }
                }
                
                // The batch is restarted with the scene's current blend state so that objects
                // drawn after this one are not left in this system's blend mode.
                GameServices.Sprite.End();

                if (Scene.BgShaderEnabled == true)
                {
                    Scene.BgEffect.Parameters["parametr"].SetValue(Scene.Luminate / 60);
                    Scene.BgEffect.Parameters["lumination"].SetValue(Scene.Saturate / 100);
                    GameServices.Sprite.Begin(Scene.DeafultSort, Scene.CurrentBlend, null, null, null, Scene.BgEffect);
                }
                else
                    GameServices.Sprite.Begin(Scene.DeafultSort, Scene.CurrentBlend);
            }
        }

        public override void Update(MyGameTime time, bool parametr)
        {
            // With effects disabled the method returns before Scene.AddBgObject, so the object is
            // not queued for drawing in that frame.
            if (!time.EffectEnabled) return;
            if (IsActive)
            {
                // Changing ParticlesNumber at run time rebuilds the whole array and sends the
                // system back into its pause.
                if (OldNumber != ParticlesNumber)
                    InitializeParticleSystem();

                float TimeForParticlee = (float)time.ElapsedGameTime.TotalSeconds;
                AllAcive = false;
                if (!IsWaiting)
                {
                    for (int i = 0; i < Particles.Length; i++)
                    {
                        // A particle still counting down its start delay keeps the burst alive but
                        // is neither moved nor drawn. Once the delay is no larger than the frame
                        // time, it is no longer reduced, and the particle is updated if it is
                        // active.
                        if (Particles[i].RunDelay > TimeForParticlee)
                        {
                            Particles[i].RunDelay -= TimeForParticlee;
                            AllAcive = true;
                            continue;
                        }

                        if (Particles[i].IsActive)
                        {
                            Particles[i].Update(TimeForParticlee);
                            AllAcive = true;
                        }
                    }

                    // The pause begins only when no particle is delayed or active in this frame.
                    if (AllAcive == false)
                        IsWaiting = true;
                }
                else
                {
                    // During the pause the elapsed time is accumulated until it reaches the
                    // randomly chosen WaitMyTime, which starts the next burst.
                    CurrentTime += TimeForParticlee;
                    if (CurrentTime >= WaitMyTime)
                        ReintializeSystem();                
                }    
            }    
            // Runs for inactive systems too, as long as effects are enabled.
            Scene.AddBgObject(this);        
        }

        public override void ChangeParametrs()
        {
        }

        #endregion

        #region Particle Logic

        /// <summary>
        /// Runtime state of the burst cycle. It is not saved and is reset by
        /// InitializeParticleSystem and ReintializeSystem.
        /// </summary>
        float WaitMyTime;
        float CurrentTime;
        bool IsWaiting;
        bool AllAcive;

        /// <summary>
        /// Starts a new burst by re-seeding the existing particles in place. Each one gets a start
        /// delay drawn from LifeTime, so releases are spread over roughly one particle lifetime.
        /// </summary>
        public void ReintializeSystem()
        {
            for (int i = 0; i < Particles.Length; i++)
            {
                this.InitializeParticle(Particles[i]);
                Particles[i].RunDelay = LifeTime.RandomBetwen();
            }
            CurrentTime = 0;
            IsWaiting = false;
            WaitMyTime = WaitTime.RandomBetwen();
        }

        /// <summary>
        /// Allocates ParticlesNumber fresh particles and records the count in OldNumber so Update
        /// can detect later changes. Unlike ReintializeSystem it leaves the system paused, so the
        /// first burst appears only after a WaitTime delay.
        /// </summary>
        public void InitializeParticleSystem()
        {
            Particles = new Particle[ParticlesNumber];
            for (int i = 0; i < Particles.Length; i++)
            {
                Particles[i] = new Particle();
                this.InitializeParticle(Particles[i]);
                Particles[i].RunDelay = LifeTime.RandomBetwen();
            }
            IsActive = true;
            OldNumber = this.ParticlesNumber;
            CurrentTime = 0;
            IsWaiting = true;
            WaitMyTime = WaitTime.RandomBetwen();
        }

        /// <summary>
        /// Seeds a particle like InitializeParticle and then moves it forward to a random age
        /// between LifeTime.Min and its end time. With a random value of 2, Relative = 2 * 60 *
        /// 0.016 = 1.92, so 1.92 times the acceleration is added to the velocity, the position
        /// moves by 1.92 times the new velocity, and ActualTime starts at 1.92.
        /// </summary>
        public void FirstTime(Particle p)
        {
            Vector2 Dir = GetDirection();
            float Vel = Velocity.RandomBetwen();
            float Life = LifeTime.RandomBetwen();
            float NewScale = RScale.RandomBetwen();
            Vector2 NewAcce = Vector2.Zero;
            NewAcce.X = AccelerationX.RandomBetwen();
            NewAcce.Y = AccelerationY.RandomBetwen();
            float NewRot = RRotation.RandomBetwen();
            Vector2 NewPosi = Position;
            NewPosi.X += RangeX.RandomBetwen();
            NewPosi.Y += RangeY.RandomBetwen();
            p.Initialize(NewPosi, Dir * Vel, NewAcce, NewRot, NewScale, Life);
            float Relative = GameHelper.RandomBetwen(LifeTime.Min, p.EndTime) * 60 * 0.016f;
            p.Velocity += NewAcce * Relative;
            p.Position += p.Velocity * Relative;
            p.ActualTime = Relative;
        }

        /// <summary>
        /// Draws every property of a particle from its range: a direction times a speed, an
        /// acceleration per axis, rotation, scale, lifetime, and a start point offset from Position
        /// by RangeX and RangeY.
        /// </summary>
        public void InitializeParticle(Particle p)
        {
            Vector2 Dir = GetDirection();
            float Vel = Velocity.RandomBetwen();
            float Life = LifeTime.RandomBetwen();
            float NewScale = RScale.RandomBetwen();
            Vector2 NewAcce = Vector2.Zero;
            NewAcce.X = AccelerationX.RandomBetwen();
            NewAcce.Y = AccelerationY.RandomBetwen();
            float NewRot = RRotation.RandomBetwen();
            Vector2 NewPosi = Position;
            NewPosi.X += RangeX.RandomBetwen();
            NewPosi.Y += RangeY.RandomBetwen();
            p.Initialize(NewPosi, Dir * Vel, NewAcce, NewRot, NewScale, Life);
        }

        /// <summary>
        /// The sine is negated because screen Y grows downwards, so positive angles from the
        /// Radians range point upwards.
        /// </summary>
        public Vector2 GetDirection()
        {
            float ThisRadio = Radians.RandomRadians();
            Vector2 Direction = Vector2.Zero;
            Direction.Y = -(float)Math.Sin(ThisRadio);
            Direction.X = (float)Math.Cos(ThisRadio);
            return Direction;
        }

        #endregion

        #region Contruvtor

        /// <summary>
        /// Builds an empty, inactive instance with no texture. Clone fills it field by field, and
        /// RetriveData is expected to load it.
        /// </summary>
        public ParalaxTimePointParticle()
        {
            this.MyTexture = null;
            this.IsActive = false;
            return;
        }

        /// <summary>
        /// Each range argument is a string parsed by GameHelper.GetMinMax. Alpha fading is always
        /// on, the layer starts at 0, and the particle array is built at once, so the texture key
        /// must load.
        /// </summary>
        public ParalaxTimePointParticle(String _TextureKey, int _Particles, String _Rotation, string _Scale, String _AccelerationX, string _AccelerationY, String _LifeTime, string _Velocity, String _Radius, String _RangeX, string _RangeY, Color _Color, String _Name, EBlendState _Blend,Vector2 _Position, String _WaitTime)                           
        {
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(_TextureKey);
            this.Position = _Position;
            this.ParticlesNumber = _Particles;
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
            this.WaitTime = GameHelper.GetMinMax(_WaitTime);
            this.AlphaMode = true;
            InitializeParticleSystem();
        }

        #endregion

        #region Conctructor Extend

        private String PackValue(String _Value)
        {
            // Wraps a value in double quotes so it appears as a string literal in the generated
            // code.
            return "\"" + _Value + "\"";
        }

        /// <summary>
        /// Emits one C# statement that calls the 16-argument constructor with this object's current
        /// settings. Ranges are written through ToString so GetMinMax can parse them back, and the
        /// colour is written as non-premultiplied RGBA bytes. MyTexture must be set.
        /// </summary>
        public String GenerateConstructor()
        {
            String Kolory = "Color.FromNonPremultiplied(" + this.ObiectColor.R + "," + ObiectColor.G + "," + ObiectColor.B + "," + ObiectColor.A + ")";
            String ThisConstructor = "";

            ThisConstructor  += "ob = (IDrawAbleComponent)new ParalaxTimePointParticle(" +  PackValue(this.MyTexture.Key)
                    + "," + particlesnumber + "," + PackValue(this.Rotation.ToString()) + "," + PackValue(this.Scale.ToString()) + "," + PackValue(this.AccelerationX.ToString())
                    + "," + PackValue(this.AccelerationY.ToString()) + "," + PackValue(this.LifeTime.ToString()) + "," + PackValue(this.Velocity.ToString()) + "," + PackValue(this.Radians.ToString())
                    + "," + PackValue(this.RangeX.ToString()) + "," + PackValue(this.RangeY.ToString()) + "," + Kolory + "," + PackValue(Name) + ",EBlendState."
                    + this.Blend + ",new Vector2(" + GameHelper.FloatToString(Position.X) + "," + GameHelper.FloatToString(Position.Y) + ")," + PackValue(this.WaitTime.ToString()) + ");"; 
        
            return ThisConstructor;
        }
        #endregion

        #region Cloner

        /// <summary>
        /// Copies the settings, not the runtime state: the clone builds its own particle array and
        /// starts in its own pause, while the texture object is shared.
        /// </summary>
        public object Clone()
        {
            ParalaxTimePointParticle clone = new ParalaxTimePointParticle();
            clone.MyTexture = this.MyTexture;
            clone.Position = this.Position;
            clone.ParticlesNumber = this.ParticlesNumber;
            clone.OldNumber = this.OldNumber;
            clone.RRotation = this.RRotation;
            clone.RScale = this.RScale;
            clone.AccelerationX = this.AccelerationX;
            clone.AccelerationY = this.AccelerationY;
            clone.LifeTime = this.LifeTime;
            clone.Velocity = this.Velocity;
            clone.Radians = this.Radians;
            clone.Blend = Blend;
            clone.RangeX = this.RangeX;
            clone.RangeY = this.RangeY;
            clone.SceneLayer = this.SceneLayer;
            clone.ObiectColor = this.ObiectColor;
            clone.Name = Name;
            clone.AlphaMode = this.AlphaMode;
            clone.WaitTime = this.WaitTime;
            clone.MiniLayer = this.MiniLayer;
            clone.InitializeParticleSystem();
            return clone;            
        }

        #endregion

        #region Serialize

        /// <summary>
        /// Identifier written first by SaveData. Ver is the format version written after it.
        /// </summary>
        public short obid = 56;
        private byte ver = 1;

        [Browsable(false)]
        public short ObID { get { return obid; } set { obid = value; } }

        [Browsable(false)]
        public byte Ver { get { return ver; } set { ver = value; } } 

        /// <summary>
        /// Fields are written in a fixed order that RetriveData reads back field by field, so both
        /// methods must change together. MyTexture must not be null, because its key is written.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(this.ObID);
            w.Write(this.Ver);
            w.Write(MyTexture.Key);
            w.Write(Position);
            w.Write(this.ParticlesNumber);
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
            w.Write(this.SceneLayer);
            w.Write(Name);
            w.Write(ObiectColor);
            w.Write(AlphaMode);
            w.Write(this.WaitTime);
            w.Write(this.MiniLayer);
        }

        public void RetriveData(SerializerReader r)
        {
            // Reading starts at the version byte, not at the ObID that SaveData writes first, so
            // the reader is expected to be past that ID already.
            byte ver = r.ReadByte();
            String TextureKey = r.ReadString();
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(TextureKey);
            Position = r.ReadVector2();
            this.ParticlesNumber = r.ReadInt();
            // OldNumber is synced with the loaded count so the first Update does not rebuild the
            // array again.
            OldNumber = this.ParticlesNumber;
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
            this.SceneLayer = r.ReadInt();
            Name = r.ReadString();
            ObiectColor = r.ReadColor();
            AlphaMode = r.ReadBool();
            this.WaitTime = r.ReadUnitRange();
            this.MiniLayer = r.ReadByte();
            // Rebuilds the particles from the loaded settings, leaving the system active and
            // paused before its first burst.
            this.InitializeParticleSystem();
        }


        #endregion

    }
}
