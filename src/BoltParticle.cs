/*
 * Emits a pool of sprite particles that follow an owning drawable component, spawning each one at
 * the owner's position plus Offest and a random spread. Construction parses each min/max setting
 * from a string, then InitializeParticleSystem fills the pool and pre-ages every particle through
 * FirstTime, so the trail starts already spread out. Each enabled Update advances live particles
 * and respawns dead ones through InitializeParticle, and Draw renders them under this system's own
 * blend mode. Settings are carried by SaveData/RetriveData, by Clone and by GenerateConstructor as
 * source text, and GetParticle returns ready-made presets chosen by enum.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Windows;
using Microsoft.Xna.Framework.Input;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cleaner
{
    [Serializable]
    public class BoltParticle : ParticleSystem, IObiect, ICloneable, IGameSerializable
    {
        #region Field Region
        /// <summary>
        /// Group, ClassName and ID return these constants, so every instance reports the same
        /// identity whatever its Name.
        /// </summary>
        public const string ThisObiectGroup = "Particle";
        public const string ThisClassName = "ObiectPointParticle";
        public const int ThisID = 7;
        /// <summary>
        /// Owner whose Position anchors every spawn and whose SceneLayer is copied at construction
        /// and cloning; it has to be set before InitializeParticleSystem runs because FirstTime
        /// reads it.
        /// </summary>
        public IDrawAbleComponent MyObiect;
        /// <summary>
        /// Added to the owner's position before the random RangeX/RangeY spread; SaveData writes it
        /// last, and GenerateConstructor emits it.
        /// </summary>
        public Vector2 Offest = Vector2.Zero;
        /// <summary>
        /// SaveData writes this first through ObID; RetriveData does not read it back, because its
        /// reads start at the version byte.
        /// </summary>
        public short obid = 43;
        /// <summary>
        /// Format version that SaveData writes right after ObID.
        /// </summary>
        byte ver = 1;
        #endregion
        #region Property Region
        [Category("Informacje o Obiekcie")]
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }
      [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
              [Category("Informacje o Obiekcie")]
        public string ClassName
        {
            get { return ThisClassName; }
        }
        [Description("Unikalny numer Obiektu")]
        [Category("Informacje o Obiekcie")]
        public int ID
        {
            get { return ThisID; }
        }
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }
        [Description("Ustawia texture dla tego obiektu")]
        [Category("Textura")]
        public string ObiectTexture
        {
            // With no texture the getter reports the placeholder key BrakTextury instead of
            // throwing.
            get { if (this.MyTexture != null) { return this.MyTexture.Key; } else { return "BrakTextury"; } }
            // Any load failure is swallowed before the assignment happens, so a bad key leaves the
            // current texture unchanged.
            set { try { MyTexture = GameServices.StaticMemory.Load<GameTexture>(value); } catch { ;} }
        }
        #endregion
        #region Draw Region
        public override void Draw(MyGameTime time)
        {
            if (IsActive)
            {
                // A sprite batch keeps one blend state from Begin to End, so the running batch is
                // closed and reopened with this system's BlendMode. The last two calls reopen it
                // with Scene.CurrentBlend, so objects drawn afterwards get the scene's blend
                // again.
                GameServices.Sprite.End();
                GameServices.Sprite.Begin(Scene.DeafultSort, this.BlendMode);
                for (int i = 0; i < Particles.Length; i++)
                {
                    if (Particles[i].IsActive)
                    {
                        // In AlphaMode, opacity follows a parabola over the particle's life: zero
                        // at birth and at death, full at mid-life.
                        if (AlphaMode)
                        {
                            // Fraction of the lifetime used so far; for example, ActualTime 1 of
                            // EndTime 4 gives 0.25.
                            float normalizedLifetime = Particles[i].ActualTime / Particles[i].EndTime;
                            // 4·t·(1−t) peaks at 1 when t is 0.5; for t = 0.25 it gives
                            // 4·0.25·0.75 = 0.75, so the colour is scaled to three quarters.
                            float alpha = 4 * normalizedLifetime * (1 - normalizedLifetime);
                            Color color = ObiectColor * alpha;
                            float scale = Particles[i].Scale;
                            // Subtracting Camera.World turns world positions into camera-relative
                            // ones; MyTexture.Center is the origin for rotation and scale.
                            GameServices.Sprite.Draw(MyTexture.Texture, Particles[i].Position - Camera.World, null, color, Particles[i].Rotation, MyTexture.Center, scale, SpriteEffects.None, 0);
                        }
                        else
                        {
                            // Without AlphaMode every particle keeps ObiectColor unchanged for its
                            // whole life.
                            GameServices.Sprite.Draw(MyTexture.Texture, Particles[i].Position - Camera.World, null, ObiectColor, Particles[i].Rotation, MyTexture.Center, Particles[i].Scale, SpriteEffects.None, 0);
                        }
                    }
                }
                GameServices.Sprite.End();
                GameServices.Sprite.Begin(Scene.DeafultSort, Scene.CurrentBlend);
            }
        }
        #endregion
        #region Update Region
        public override void Update(MyGameTime time, bool parametr)
        {
            // With effects disabled the method returns before Scene.AddObject, so the object is
            // not handed to the scene on that update.
            if(!time.EffectEnabled)return;
            if (IsActive)
            {
                // Comparing with OldNumber rebuilds the pool only when the count has changed, and
                // that rebuild pre-ages all particles again.
                if (OldNumber != ParticlesNumber)
                {
                    InitializeParticleSystem();
                }
                // Elapsed seconds of this frame, passed to each particle's own Update.
                float dt = (float)time.ElapsedGameTime.TotalSeconds;
                for (int i = 0; i < Particles.Length; i++)
                {
                    if (Particles[i].IsActive)
                    {
                        Particles[i].Update(dt);
                    }
                    else
                    {
                        // A dead particle is respawned in the same frame it is found inactive, so
                        // the pool stays full, and it gets none of the pre-aging that FirstTime
                        // applies.
                        InitializeParticle(Particles[i]);
                    }
                }
            }
            // Called on every update that gets past the effects check, whether or not the system
            // is active.
            Scene.AddObject(this);
        }
        #endregion

        public override void ChangeParametrs()
        {
            
        }
        /// <summary>
        /// Replaces the whole pool with ParticlesNumber new particles, dropping all existing
        /// particle state. Setting OldNumber afterwards stops Update from rebuilding again next
        /// frame. A count of zero gives an empty pool, which the loops in Update and Draw simply
        /// skip.
        /// </summary>
        public void InitializeParticleSystem()
        {
            this.Particles = new Cleaner.Particle[ParticlesNumber];
            for (int i = 0; i < Particles.Length; i++)
            {
                Particles[i] = new Cleaner.Particle();
                FirstTime(Particles[i]);
            }
            IsActive = true;
            OldNumber = ParticlesNumber;
        }
        /// <summary>
        /// Spawns a particle the same way as InitializeParticle, then advances it by a random age
        /// so a fresh pool does not start with every particle at its spawn point. The age is a
        /// value GameHelper.RandomBetwen draws from LifeTime.Min and p.EndTime, multiplied by 60
        /// and 0.016, which is 0.96. If that draw is 2, the age is 1.92 seconds. Velocity is
        /// advanced first and then moves the position, and ActualTime is set to the age so the
        /// alpha fade matches.
        /// </summary>
        public void FirstTime(Particle p)
        {
            // Every random draw uses the min/max ranges parsed in the constructor or restored by
            // RetriveData.
            Vector2 direction = GetDirection();
            float velocity = Velocity.RandomBetwen();
            float lifetime = LifeTime.RandomBetwen();
            float scale = Scale.RandomBetwen();
            Vector2 acceleration = Vector2.Zero;
            acceleration.X = AccelerationX.RandomBetwen();
            acceleration.Y = AccelerationY.RandomBetwen();
            float rot = Rotation.RandomBetwen();
            // Spawn point: owner position plus Offest, then a separate random shift on each axis
            // from RangeX and RangeY.
            Vector2 pos = this.MyObiect.Position + Offest;
            pos.X += RangeX.RandomBetwen();
            pos.Y += RangeY.RandomBetwen();
            // Initial velocity is the unit direction scaled by the drawn speed.
            p.Initialize(pos, direction * velocity, acceleration, rot, scale, lifetime);
            float seconds = GameHelper.RandomBetwen(LifeTime.Min,p.EndTime)*60 * 0.016f;
            p.Velocity += acceleration * seconds;
            p.Position += p.Velocity * seconds;
            p.ActualTime = seconds;
        }
        /// <summary>
        /// Respawn path used by Update; it draws direction, speed, lifetime, scale, acceleration,
        /// rotation and position in the same steps as the start of FirstTime.
        /// </summary>
        public void InitializeParticle(Particle p)
        {
            Vector2 direction = GetDirection();
            float velocity = Velocity.RandomBetwen();
            float lifetime = LifeTime.RandomBetwen();
            float scale = Scale.RandomBetwen();
            Vector2 acceleration = Vector2.Zero;
            acceleration.X = AccelerationX.RandomBetwen();
            acceleration.Y = AccelerationY.RandomBetwen();
            float rot = Rotation.RandomBetwen();
            Vector2 pos = this.MyObiect.Position + Offest;
            pos.X += RangeX.RandomBetwen();
            pos.Y += RangeY.RandomBetwen();
            p.Initialize(pos, direction * velocity, acceleration, rot, scale, lifetime);
        }
        /// <summary>
        /// Turns a random angle from Radians into a unit vector. Y is negated because screen Y
        /// grows downward, so an angle of π/2 gives (0, −1), pointing up, and 0 gives (1, 0),
        /// pointing right.
        /// </summary>
        public Vector2 GetDirection()
        {
            float rad = Radians.RandomRadians();
            Vector2 findPos = Vector2.Zero;
            findPos.Y = -(float)Math.Sin(rad);
            findPos.X = (float)Math.Cos(rad);
            return findPos;
        }

        /// <summary>
        /// Leaves the system inactive with no texture, no owner and no particles; Clone fills in
        /// the settings and calls InitializeParticleSystem itself.
        /// </summary>
        public BoltParticle()
        {
            MyTexture = null;
            IsActive = false;
        }
        /// <summary>
        /// Each range argument is a string that GameHelper.GetMinMax parses into a min/max pair;
        /// GenerateConstructor passes each range's ToString text into these same parameters.
        /// </summary>
        public BoltParticle(string _TextureKey, int _Particles, string _Rotation, string _Scale, string _AccelerationX, string _AccelerationY,string _LifeTime, string _Velocity, string _Radius, string _RangeX, string _RangeY, Color _Color, string _Name,EBlendState _Blend,Vector2 _Offset,IDrawAbleComponent _MyObiect, MemoryMenager _Menager)
        {
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(_TextureKey);
            // MyObiect is assigned first because Position, SceneLayer and the final
            // InitializeParticleSystem all read it.
            MyObiect = _MyObiect;
            Offest = _Offset;
            Position = MyObiect.Position;
            ParticlesNumber = _Particles;
            // Matching OldNumber to the count keeps the first Update from rebuilding the pool
            // built at the end of this constructor.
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
            SceneLayer = MyObiect.SceneLayer;
            ObiectColor = _Color;
            Name = _Name;
            // Objects built by this constructor always fade in and out; Clone and RetriveData
            // carry over the stored AlphaMode instead.
            AlphaMode = true;
            InitializeParticleSystem();
        }
        /// <summary>
        /// Wraps a value in double quotes for the generated source; for example, Particles.wind4
        /// becomes "Particles.wind4". The value is inserted as it is.
        /// </summary>
        string PackValue(string _Value)
        {
            return "\"" + _Value + "\"";
        }
        /// <summary>
        /// Builds one C# statement that recreates these settings as a BoltParticle constructor call
        /// assigned to ob. Strings and ranges are quoted, and the colour becomes a
        /// Color.FromNonPremultiplied call with R, G, B and A, such as (160,160,160,160). The blend
        /// becomes an EBlendState member name, and the offset becomes a new Vector2 whose
        /// components are formatted by GameHelper.FloatToString.
        /// </summary>
        public string GenerateConstructor()
        {
            string colorString;
            string text;

            colorString = "Color.FromNonPremultiplied(" + ObiectColor.R + "," + ObiectColor.G + "," + ObiectColor.B + "," + ObiectColor.A + ")";

            text = "";
            text = text + "ob = (IDrawAbleComponent)new BoltParticle(" + PackValue(MyTexture.Key) + "," + particlesnumber + "," + PackValue(Rotation.ToString()) + "," + PackValue(Scale.ToString()) + "," + PackValue(AccelerationX.ToString()) + "," + PackValue(AccelerationY.ToString()) + "," + PackValue(LifeTime.ToString()) + "," + PackValue(Velocity.ToString()) + "," + PackValue(Radians.ToString()) + "," + PackValue(RangeX.ToString()) + "," + PackValue(RangeY.ToString()) + "," + colorString + "," + PackValue(Name) + ",EBlendState." + Blend.ToString() + ",new Vector2(" + GameHelper.FloatToString(Offest.X) + "," + GameHelper.FloatToString(Offest.Y) + "));";
            return text;
        }

        /// <summary>
        /// Copies every setting and shares the texture and the owner with this instance, then
        /// builds a fresh particle pool, so the copy starts with its own pre-aged particles.
        /// Position and SceneLayer are taken from the owner at clone time.
        /// </summary>
        public object Clone()
        {
            BoltParticle t = new BoltParticle();
            t.MyTexture = this.MyTexture;
            t.Position = MyObiect.Position;
            t.Offest = Offest;
            t.ParticlesNumber = ParticlesNumber;
            t.OldNumber = OldNumber;
            t.Rotation = Rotation;
            t.Scale = Scale;
            t.AccelerationX = this.AccelerationX;
            t.AccelerationY = this.AccelerationY;
            t.LifeTime = this.LifeTime;
            t.Velocity = this.Velocity;
            t.Radians = this.Radians;
            t.Blend = this.Blend;
            t.RangeX = this.RangeX;
            t.RangeY = this.RangeY;
            t.SceneLayer = this.MyObiect.SceneLayer;
            t.ObiectColor = this.ObiectColor;
            t.Name = Name;
            t.AlphaMode = this.AlphaMode;
            t.MyObiect = this.MyObiect;
            t.InitializeParticleSystem();
            return t;
        }

        /// <summary>
        /// Hidden from the property grid; ObID and Ver form the header that SaveData writes first.
        /// </summary>
        [Browsable(false)]
        public short ObID { get { return obid; } set { obid = value; } }
        [Browsable(false)]
        public byte Ver { get { return ver; } set { ver = value; } }

        /// <summary>
        /// The field order here is what RetriveData reads back, so adding or moving a field needs
        /// the same change there. Blend is stored as its int value.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(this.ObID);
            w.Write(this.Ver);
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
            w.Write(Offest);
        }

        /// <summary>
        /// Reads the fields in SaveData order, starting at the version byte. It reloads the texture
        /// by key, casts Blend back from int, and sets OldNumber equal to the count so Update does
        /// not rebuild. InitializeParticleSystem at the end reads MyObiect.Position, so the owner
        /// has to be set before this runs.
        /// </summary>
        public void RetriveData(SerializerReader r)
        {
            byte ver = r.ReadByte();
            string Key = r.ReadString();
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(Key);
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
            Offest = r.ReadVector2();
            InitializeParticleSystem();
        }

        /// <summary>
        /// Returns a ready-made preset bound to the given component, or null for any EBoltPatricle
        /// value without a case. Each case passes fixed arguments to the full constructor, so
        /// building a preset also builds and pre-ages its particle pool.
        /// </summary>
        public static BoltParticle GetParticle(EBoltPatricle _Type, IDrawAbleComponent _Component)
        {
            BoltParticle ob = null;
            switch (_Type)
            {
                // Ten particles here; the other cases use 15, 20 or 30.
                case EBoltPatricle.DomyslnaExplozja:
                    ob = new BoltParticle("Particles.wind4", 10, "0.0", "0,1.0,2", "0.0", "0.0", "0,05.0,2", "0.0", "0.0", "0.0", "0.0", new Color(160, 160, 160, 160), "Efekt na mrocznych kolcach", EBlendState.Additive, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                break;
                case EBoltPatricle.LodowaSmugaPociskPotwor:
                ob = new BoltParticle("Particles.wind4", 20, "0.0", "0,08.0,16", "0.0", "0.0", "0,2.0,3", "25.40", "0.360", "0.0", "0.0", new Color(96, 96, 96, 96), "Point: Dym z ciasta", EBlendState.AlphaBlending, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                    break;
                case EBoltPatricle.LodowaSmugaPociskArmata:
                ob = new BoltParticle("Particles.wind4", 20, "0.0", "0,15.0,25", "0.0", "0.0", "0,2.0,3", "45.60", "0.360", "0.0", "0.0", new Color(93, 93, 93, 93), "Point: Dym z ciasta", EBlendState.AlphaBlending, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                    break;
                case EBoltPatricle.LodMagSmugaFirebal:
                ob = new BoltParticle("Particles.star", 20, "0.3", "0,8.1,4", "0.0", "0.0", "0,2.0,3", "25.40", "0.360", "0.0", "0.0", new Color(255, 255, 217, 255), "Point: Dym z ciasta", EBlendState.AlphaBlending, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                    break;
                case EBoltPatricle.LodMagSmugaLodowa:
                ob = new BoltParticle("Particles.snow5", 20, "0.3", "0,5.1", "0.0", "0.0", "0,2.0,3", "25.40", "0.360", "0.0", "0.0", new Color(78, 193, 250, 255), "Point: Dym z ciasta", EBlendState.Additive, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                    break;
                case EBoltPatricle.Crystalia_Bolt:
                ob = new BoltParticle("Particles.wind4", 20, "0.0", "0,08.0,1", "0.0", "0.0", "0,2.0,3", "25.40", "0.360", "0.0", "0.0", new Color(162, 101, 41, 162), "Point: Dym z ciasta", EBlendState.Additive, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                    break;
                case EBoltPatricle.Crystalia_Blue_Bolt:
                ob = new BoltParticle("Particles.wind4", 20, "0.0", "0,08.0,1", "0.0", "0.0", "0,2.0,3", "25.40", "0.360", "0.0", "0.0", new Color(4, 97, 147, 152), "Point: Dym z ciasta", EBlendState.Additive, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                    break;
                case EBoltPatricle.Crystalia_Green_Bolt:
                ob = new BoltParticle("Particles.wind4", 20, "0.0", "0,08.0,1", "0.0", "0.0", "0,2.0,3", "25.40", "0.360", "0.0", "0.0", new Color(54, 100, 60, 103), "Point: Dym z ciasta", EBlendState.Additive, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                    break;
                case EBoltPatricle.Miner_Bolt:
                ob = new BoltParticle("Particles.wind4", 20, "0.0", "0,1.0,43", "0.0", "0.0", "0,2.0,3", "25.40", "0.360", "0.0", "0.0", new Color(30, 30, 30, 138), "Point: Dym z ciasta", EBlendState.Additive, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                    break;
                case EBoltPatricle.Miner_Crystalia_Bolt:
                ob = new BoltParticle("Particles.wind4", 20, "0.0", "0,09.0,13", "0.0", "0.0", "0,2.0,3", "25.40", "0.360", "0.0", "0.0", new Color(181, 96, 19, 196), "Point: Dym z ciasta", EBlendState.Additive, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                    break;
                case EBoltPatricle.MinerA_Crystalia_Bolt:
                ob = new BoltParticle("Particles.wind4", 20, "0.0", "0,09.0,13", "0.0", "0.0", "0,2.0,3", "25.40", "0.360", "0.0", "0.0", new Color(32, 83, 134, 134), "Point: Dym z ciasta", EBlendState.Additive, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                    break;
                case EBoltPatricle.MinerB_Crystalia_Bolt:
                ob = new BoltParticle("Particles.wind4", 20, "0.0", "0,09.0,13", "0.0", "0.0", "0,2.0,3", "25.40", "0.360", "0.0", "0.0", new Color(73, 73, 117, 145), "Point: Dym z ciasta", EBlendState.Additive, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                    break;
                case EBoltPatricle.Nosep_Bolt:
                ob = new BoltParticle("Particles.wind4", 20, "0.0", "0,09.0,13", "0.0", "0.0", "0,2.0,3", "25.40", "0.360", "0.0", "0.0", new Color(75, 75, 75, 86), "Point: Dym z ciasta", EBlendState.Additive, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                    break;
                case EBoltPatricle.Dzialo_Podziamia_Bolt:
                ob = new BoltParticle("Particles.wind4", 20, "0.0", "0,12.0,17", "0.0", "0.0", "0,2.0,4", "25.40", "0.360", "0.0", "0.0", new Color(49, 49, 49, 86), "Point: Dym z ciasta", EBlendState.Additive, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                    break;
                case EBoltPatricle.Dzialo_Podziemia_Ognisty_Bolt:
                ob = new BoltParticle("Particles.wind4", 30, "0.0", "0,17.0,3", "0.0", "0.0", "0,2.0,4", "25.40", "0.360", "0.0", "0.0", new Color(155, 77, 0, 155), "Point: Dym z ciasta", EBlendState.Additive, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                    break;
                case EBoltPatricle.Dzialo_Podziemia_Male_Bolt:
                ob = new BoltParticle("Particles.wind4", 30, "0.0", "0,08.0,13", "0.0", "0.0", "0,2.0,4", "25.40", "0.360", "0.0", "0.0", new Color(47, 47, 47, 93), "Point: Dym z ciasta", EBlendState.Additive, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                    break;
                case EBoltPatricle.Dzialo_Podziemia_Male_Ognisty_Bolt:
                ob = new BoltParticle("Particles.wind4", 30, "0.0", "0,08.0,13", "0.0", "0.0", "0,2.0,4", "25.40", "0.360", "0.0", "0.0", new Color(155, 77, 0, 155), "Point: Dym z ciasta", EBlendState.Additive, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                    break;
                // The two presets here differ only in the scale string.
                case EBoltPatricle.Dzialo_Podziemia_Male_Wodne:
                ob = new BoltParticle("Particles.wind4", 20, "0.0", "0,07.0,2", "0.0", "0.0", "0,15.0,25", "7.10", "0.360", "0.0", "0.0", new Color(0, 121, 242, 255), "Point: Dym z ciasta", EBlendState.Additive, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                    break;
                case EBoltPatricle.Dzialo_Podziemia_Duze_Wodne:
                ob = new BoltParticle("Particles.wind4", 20, "0.0", "0,15.0,3", "0.0", "0.0", "0,15.0,25", "7.10", "0.360", "0.0", "0.0", new Color(0, 121, 242, 255), "Point: Dym z ciasta", EBlendState.Additive, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                    break;
                // The last four presets share count, scale, speed and range strings and differ in
                // colour and lifetime string.
                case EBoltPatricle.mucky_niebieski:
                ob = new BoltParticle("Particles.wind4", 15, "0.0", "0,08.0,1", "0.0", "0.0", "0,1.0,35", "15.45", "0.360", "0.0", "0.0", new Color(43, 58, 75, 160), "Point: Dym szeroki", EBlendState.Additive, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                    break;
                case EBoltPatricle.mucky_zielony:
                ob = new BoltParticle("Particles.wind4", 15, "0.0", "0,08.0,1", "0.0", "0.0", "0,1.0,35", "15.45", "0.360", "0.0", "0.0", new Color(41, 72, 44, 172), "Point: Dym szeroki", EBlendState.Additive, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                    break;
                case EBoltPatricle.trechnid:
                ob = new BoltParticle("Particles.wind4", 15, "0.0", "0,08.0,1", "0.0", "0.0", "0,1.0,25", "15.45", "0.360", "0.0", "0.0", new Color(36, 26, 7, 255), "Point: Dym szeroki", EBlendState.Additive, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                    break;
                case EBoltPatricle.grzyb_bagna:
                ob = new BoltParticle("Particles.wind4", 15, "0.0", "0,08.0,1", "0.0", "0.0", "0,1.0,25", "15.45", "0.360", "0.0", "0.0", new Color(51, 41, 50, 255), "Point: Dym szeroki", EBlendState.Additive, new Vector2(0, 0), _Component, GameServices.StaticMemory);
                    break;
            }
            return ob;
        }
    }
}
