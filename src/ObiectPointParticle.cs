/*
 * Runs a particle effect tied to another drawable component. Particles spawn around that
 * component's position plus an offset, with direction, speed, acceleration, rotation, scale and
 * lifetime each drawn at random from a min/max range. The constructor parses the ranges, then
 * InitializeParticleSystem builds the particle array and FirstTime ages each new particle by a
 * random amount, so the effect starts already spread out. Update advances live particles and
 * respawns dead ones through InitializeParticle. Draw switches the shared sprite batch to this
 * effect's blend mode and afterwards restores the scene blend. SaveData and RetriveData keep the
 * settings in one matching field order.
 */
using System;
using System.Linq;
using System.ComponentModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Cleaner{
    /// <summary>
    /// Every instance reports the same group, class name and ID 777, because those properties
    /// return the constants below.
    /// </summary>
    [Serializable()]
    public class ObiectPointParticle : ParticleSystem, IObiect, ICloneable, IGameSerializable{
        public const string ThisObiectGroup = "Particle";
        public const string ThisClassName = "ObiectPointParticle";
        public const int ThisID = 777;
        /// <summary>
        /// This is the anchor for spawn positions. The constructor, FirstTime, InitializeParticle
        /// and Clone all read its Position, so it must be set before InitializeParticleSystem runs.
        /// The parameterless constructor leaves it null.
        /// </summary>
        public IDrawAbleComponent MyObiect;
        /// <summary>
        /// Added to the anchor position on every spawn. It is also written out by
        /// GenerateConstructor and SaveData.
        /// </summary>
        public Vector2 Offest = Vector2.Zero;
        /// <summary>
        /// Update respawns a dead particle when this flag is true. Sterowanie is only checked when
        /// this flag is false, and with both false, dead particles stay dead.
        /// </summary>
        public bool NormalnaParticla = true;
        public bool Sterowanie = false;
        /// <summary>
        /// SaveData writes ObID and then Ver ahead of the settings. RetriveData skips a single byte
        /// before the texture key.
        /// </summary>
        public short obid = 11;
        byte ver = 1;

        /// <summary>
        /// Category and Description group and caption properties in a property-grid editor. Their
        /// text is shown to the user and is not read by code.
        /// </summary>
        [Category("Informacje o Obiekcie"), Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group{get { return ThisObiectGroup; }}
        
        [Category("Informacje o Obiekcie"), Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName{get { return ThisClassName; }}
        
        [Category("Informacje o Obiekcie"), Description("Unikalny numer Obiektu")]
        public int ID{get { return ThisID; }}
        
        [Category("Informacje o Obiekcie"), Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name{get; set; }
        
        [Category("Textura"), Description("Ustawia texture dla tego obiektu")]
        public string ObiectTexture{
            // When no texture is loaded, a fixed placeholder key is returned.
            get { if (MyTexture != null) { return MyTexture.Key; } else { return "BrakTextury"; } }
            // A failed load is swallowed, and because the assignment never happens, the previous
            // texture stays in place.
            set { try { MyTexture = GameServices.StaticMemory.Load<GameTexture>(value); } catch { } }
        }

        /// <summary>
        /// Leaves the system inactive with no texture and no particles, so Draw and Update do
        /// nothing until RetriveData or Clone calls InitializeParticleSystem.
        /// </summary>
        public ObiectPointParticle(){
            MyTexture = null;
            IsActive = false;
        }

        /// <summary>
        /// Each range string goes through GameHelper.GetMinMax. Position and SceneLayer are copied
        /// from _MyObiect, so it must not be null. OldNumber is set to match ParticlesNumber so
        /// that the first Update does not rebuild. InitializeParticleSystem runs last because it
        /// needs every range and the anchor.
        /// </summary>
        public ObiectPointParticle(string _TextureKey, int _Particles, string _Rotation, string _Scale, string _AccelerationX, string _AccelerationY, string _LifeTime, string _Velocity, string _Radius, string _RangeX, string _RangeY, 
            Color _Color, string _Name, EBlendState _Blend, Vector2 _Offset, IDrawAbleComponent _MyObiect, MemoryMenager _Menager){
            this.MyTexture = _Menager.Load<GameTexture>(_TextureKey);
            this.MyObiect = _MyObiect;
            this.Offest = _Offset;
            this.Position = MyObiect.Position;
            this.ParticlesNumber = _Particles;
            this.OldNumber = _Particles;
            this.Rotation = GameHelper.GetMinMax(_Rotation);
            this.Scale = GameHelper.GetMinMax(_Scale);
            this.AccelerationX = GameHelper.GetMinMax(_AccelerationX);
            this.AccelerationY = GameHelper.GetMinMax(_AccelerationY);
            this.LifeTime = GameHelper.GetMinMax(_LifeTime);
            this.Velocity = GameHelper.GetMinMax(_Velocity);
            this.Radians = GameHelper.GetMinMax(_Radius);
            this.RangeX = GameHelper.GetMinMax(_RangeX);
            this.RangeY = GameHelper.GetMinMax(_RangeY);
            this.Blend = _Blend;
            this.SceneLayer = MyObiect.SceneLayer;
            this.ObiectColor = _Color;
            this.Name = _Name;
            this.AlphaMode = true;
            InitializeParticleSystem();
        }

        public override void Draw(MyGameTime time){
            // Nothing is drawn while effects are disabled.
            if (!time.EffectEnabled) { return; }
            if (this.IsActive) {
                // The sprite batch is ended and begun again with this system's BlendMode. The
                // final Begin restores Scene.CurrentBlend so that later scene drawing keeps its
                // own blending.
                GameServices.Sprite.End();
                GameServices.Sprite.Begin(Scene.DeafultSort, BlendMode);
                for (int i = 0; i < Particles.Length; i++) {
                    if (Particles[i].IsActive) {
                        if (AlphaMode) {
                            // The fade is 4t(1-t), where t is the age as a fraction of the
                            // lifetime. It is 0 at birth and at death and peaks at 1 halfway
                            // through. For example, t=0.25 gives 4×0.25×0.75=0.75.
                            float normalizedLifetime = Particles[i].ActualTime / Particles[i].EndTime;
                            float alpha = 4.0f * normalizedLifetime * (1.0f - normalizedLifetime);
                            Color col = ObiectColor * alpha;
                            float scale = Particles[i].Scale;
                            // Subtracting Camera.World turns the world position into a screen
                            // position. Using the texture center as the origin makes rotation and
                            // scale act around the sprite's middle.
                            GameServices.Sprite.Draw(MyTexture.Texture, Particles[i].Position - Camera.World, null, col, Particles[i].Rotation, MyTexture.Center, scale, SpriteEffects.None, 0);
                        } else {
                            // Without AlphaMode, each particle keeps full ObiectColor for its
                            // whole life.
                            GameServices.Sprite.Draw(MyTexture.Texture, Particles[i].Position - Camera.World, null, ObiectColor, Particles[i].Rotation, MyTexture.Center, Particles[i].Scale, SpriteEffects.None, 0);
                        }
                    }
                }
                GameServices.Sprite.End();
                GameServices.Sprite.Begin(Scene.DeafultSort, Scene.CurrentBlend);
            }
        }

        public override void Update(MyGameTime time, bool parametr){
            if (!time.EffectEnabled) { return; }
            if (this.IsActive) {
                // If ParticlesNumber was changed, for example in the editor, the whole array is
                // rebuilt and every particle is reseeded.
                if (OldNumber != ParticlesNumber) { InitializeParticleSystem(); }
                // The frame time in seconds is passed to each live particle's own Update.
                float seconds = (float)time.ElapsedGameTime.TotalSeconds;
                for (int i = 0; i < Particles.Length; i++) {
                    if (Particles[i].IsActive) {
                        Particles[i].Update(seconds);
                    } else if (NormalnaParticla) {
                        InitializeParticle(Particles[i]);
                    } else if (Sterowanie) {
                        InitializeParticle(Particles[i]);
                    }
                }
            }
        }

        public override void ChangeParametrs(){ }
        /// <summary>
        /// Sets every particle's ActualTime to 555 and changes nothing else. The particle array
        /// must already be built.
        /// </summary>
        public void SerParticlesInactive(){ for (int a = 0; a < Particles.Length; a++) { Particles[a].ActualTime = 555; } }

        /// <summary>
        /// Wraps a value in double quotes so that it becomes a string literal in the generated
        /// source.
        /// </summary>
        private string PackValue(string _Value){ return "\"" + _Value + "\""; } 

        /// <summary>
        /// Builds one line of C# source that assigns a new instance with the current settings to a
        /// variable named ob. Each range is written through its ToString and quoted, so it lands in
        /// a string parameter that the constructor hands to GetMinMax. MyTexture must be loaded.
        /// </summary>
        public string GenerateConstructor() {
            string color;
            string constructor;
            // The color is emitted as a FromNonPremultiplied call with the current R, G, B and A
            // bytes.
            color = "Color.FromNonPremultiplied(" + ObiectColor.R.ToString() + "," + ObiectColor.G.ToString() + "," + ObiectColor.B.ToString() + "," + ObiectColor.A.ToString() + ")";
            constructor = "";
            constructor += "ob = (IDrawAbleComponent)new ObiectPointParticle(";
            constructor += PackValue(MyTexture.Key) + ",";
            constructor += particlesnumber.ToString() + ",";
            constructor += PackValue(Rotation.ToString()) + ",";
            constructor += PackValue(Scale.ToString()) + ",";
            constructor += PackValue(AccelerationX.ToString()) + ",";
            constructor += PackValue(AccelerationY.ToString()) + ",";
            constructor += PackValue(LifeTime.ToString()) + ",";
            constructor += PackValue(Velocity.ToString()) + ",";
            constructor += PackValue(Radians.ToString()) + ",";
            constructor += PackValue(RangeX.ToString()) + ",";
            constructor += PackValue(RangeY.ToString()) + ",";
            constructor += color + ",";
            // The call ends after the offset argument, so the generated code does not pass a
            // component or a memory manager. The offset slot is filled with Offest.
            constructor += PackValue(Name) + ",EBlendState." + Blend.ToString() + ",new Vector2(";
            // The offset components go through GameHelper.FloatToString.
            constructor += GameHelper.FloatToString(Offest.X) + ",";
            constructor += GameHelper.FloatToString(Offest.Y) + "));";
            return constructor;
        }

        /// <summary>
        /// Replaces any previous particles with a fresh array of ParticlesNumber entries, where
        /// zero gives an empty array. Each entry is seeded by FirstTime. Syncing OldNumber
        /// afterwards stops Update from rebuilding again.
        /// </summary>
        public void InitializeParticleSystem(){
            Particles = new Particle[ParticlesNumber];
            for (int i = 0; i < Particles.Length; i++) { Particles[i] = new Particle(); FirstTime(Particles[i]); }
            IsActive = true;
            OldNumber = ParticlesNumber;
        }

        /// <summary>
        /// Samples a particle the same way InitializeParticle does, then fast-forwards it so that
        /// new systems look mid-flow rather than freshly emitted.
        /// </summary>
        public void FirstTime(Particle p){
            Vector2 direction;
            float velocity, lifeTime, scale;
            Vector2 acceleration;
            float rotation;
            Vector2 Pos;
            float Time;
            direction = GetDirection();
            velocity = Velocity.RandomBetwen(); lifeTime = LifeTime.RandomBetwen(); scale = Scale.RandomBetwen(); acceleration = Vector2.Zero; acceleration.X = AccelerationX.RandomBetwen(); acceleration.Y = AccelerationY.RandomBetwen(); rotation = Rotation.RandomBetwen();
            Pos = MyObiect.Position + Offest;
            Pos.X += RangeX.RandomBetwen();
            Pos.Y += RangeY.RandomBetwen();
            p.Initialize(Pos, direction * velocity, acceleration, rotation, scale, lifeTime);
            // The fast-forward time is a random value between LifeTime.Min and the particle's
            // EndTime, scaled by 60×0.016=0.96. With Min 1 and EndTime 5, it falls between 0.96
            // and 4.8 seconds.
            Time = GameHelper.RandomBetwen(LifeTime.Min, p.EndTime) * 60 * 0.016f;
            // This is a single step: velocity changes first, and position then moves with the new
            // velocity. For example, velocity (50,0), acceleration (0,10) and Time 2 give velocity
            // (50,20) and a move of (100,40).
            p.Velocity += acceleration * Time;
            p.Position += p.Velocity * Time;
            // Setting the age also starts the AlphaMode fade partway through.
            p.ActualTime = Time;
        }

        /// <summary>
        /// Respawns a dead particle in place, reusing the existing object. It samples the same
        /// ranges as FirstTime but without the fast-forward.
        /// </summary>
        public void InitializeParticle(Particle p){
            Vector2 direction;
            float velocity, lifeTime, scale;
            Vector2 acceleration;
            float rotation;
            Vector2 Pos;
            direction = GetDirection();
            velocity = Velocity.RandomBetwen(); 
            lifeTime = LifeTime.RandomBetwen(); 
            scale = Scale.RandomBetwen(); 
            acceleration = Vector2.Zero; acceleration.X = AccelerationX.RandomBetwen(); acceleration.Y = AccelerationY.RandomBetwen();
            rotation = Rotation.RandomBetwen();
            Pos = MyObiect.Position + Offest;
            Pos.X += RangeX.RandomBetwen();
            Pos.Y += RangeY.RandomBetwen();
            p.Initialize(Pos, direction * velocity, acceleration, rotation, scale, lifeTime);
        }
        /// <summary>
        /// Draws an angle from the Radians range and turns it into a unit vector. Y is negated
        /// because screen Y grows downward, so an angle of π/2 gives (0,-1), which points up.
        /// </summary>
        public Vector2 GetDirection(){
            float randians = Radians.RandomRadians();
            Vector2 Direction = Vector2.Zero;
            Direction.Y = -(float)Math.Sin(randians);
            Direction.X = (float)Math.Cos(randians);
            return Direction;
        }

        /// <summary>
        /// Copies the settings into a new instance that shares the same anchor. Position and
        /// SceneLayer come from the anchor rather than from this instance. NormalnaParticla,
        /// Sterowanie, ObID and Ver keep the values of a new instance. The copy gets its own
        /// freshly seeded particles.
        /// </summary>
        public object Clone(){
            ObiectPointParticle model = new ObiectPointParticle();
            model.MyTexture = this.MyTexture;
            model.Position = MyObiect.Position;
            model.Offest = this.Offest;
            model.ParticlesNumber = this.ParticlesNumber;
            model.OldNumber = this.OldNumber;
            model.Rotation = this.Rotation;
            model.Scale = this.Scale;
            model.AccelerationX = this.AccelerationX;
            model.AccelerationY = this.AccelerationY;
            model.LifeTime = this.LifeTime;
            model.Velocity = this.Velocity;
            model.Radians = this.Radians;
            model.Blend = this.Blend;
            model.RangeX = this.RangeX;
            model.RangeY = this.RangeY;
            model.SceneLayer = MyObiect.SceneLayer;
            model.ObiectColor = this.ObiectColor;
            model.Name = this.Name;
            model.AlphaMode = this.AlphaMode;
            model.MyObiect = this.MyObiect;
            model.InitializeParticleSystem();
            return model;
        }		

        /// <summary>
        /// Browsable(false) hides this property from the property-grid editor.
        /// </summary>
        [ Browsable(false)]
        public short ObID { get { return obid; } set { obid = value; } }
        
        [ Browsable(false)]
        public byte Ver { get { return ver; } set { ver = value; } }

        /// <summary>
        /// The order of writes here defines the saved layout, and RetriveData reads the same fields
        /// in the same order. Blend is stored as an int. MyTexture must be loaded.
        /// </summary>
        public void SaveData(SerializerWriter w) {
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
        /// Reads one byte where SaveData wrote Ver and discards it. The rest is read in SaveData's
        /// order. MyObiect must already be assigned, because InitializeParticleSystem runs
        /// FirstTime, which reads the anchor's position.
        /// </summary>
        public void RetriveData(SerializerReader r) {
            r.ReadByte();
            string TextKey = r.ReadString();
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(TextKey);
            Position = r.ReadVector2();
            ParticlesNumber = r.ReadInt();
            // Syncing OldNumber here stops the next Update from rebuilding the array a second
            // time.
            OldNumber = ParticlesNumber;
            Rotation = r.ReadUnitRange();
            Scale = r.ReadUnitRange();
            AccelerationX = r.ReadUnitRange();
            AccelerationY = r.ReadUnitRange();
            LifeTime = r.ReadUnitRange();
            Velocity = r.ReadUnitRange();
            Radians = r.ReadUnitRange();
            // The int read back is cast straight to EBlendState.
            Blend =(EBlendState) r.ReadInt();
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
        /// Returns a preset effect anchored to _Component. Any enum value without its own case
        /// falls to the default branch, which matches the ToxynaDym preset. DemonicznyTotem and
        /// NormalnyTotem differ only in color.
        /// </summary>
        public static ObiectPointParticle GetParticle(EObiectParticle _Type, IDrawAbleComponent _Component, MemoryMenager _Memory) {
            ObiectPointParticle P = null;
            switch (_Type) {
                case EObiectParticle.CheckPoint: P = new ObiectPointParticle("Particles.rain", 15, "0.5", "0,8.1", "0.0", "0.0", "1,5.2", "30.100", "87.93", "-30.30", "0.0", Color.FromNonPremultiplied(255, 255, 0, 255), "Particles.fire", EBlendState.Additive, new Vector2(0, 0), _Component, _Memory);
                    break;
                case EObiectParticle.DemonicznyTotem: P = new ObiectPointParticle("Particles.rain", 15, "0.0", "0,5.2", "0.0", "0.0", "0,7.1", "100.200", "85.95", "-45.45", "0.0", Color.FromNonPremultiplied(194, 113, 249, 255), "Particles.fire", EBlendState.Additive, new Vector2(0, 0), _Component, _Memory);
                    break;
                case EObiectParticle.NormalnyTotem: P = new ObiectPointParticle("Particles.rain", 15, "0.0", "0,5.2", "0.0", "0.0", "0,7.1", "100.200", "85.95", "-45.45", "0.0", Color.FromNonPremultiplied(224, 213, 65, 255), "Particles.fire", EBlendState.Additive, new Vector2(0, 0), _Component, _Memory);
                    break;
                case EObiectParticle.GemGwiazdki: P = new ObiectPointParticle("Particles.star", 5, "0.3", "0,4.0,7", "0.0", "0.0", "0,6.0,7", "70.100", "87.92", "-12.12", "-10.10", Color.FromNonPremultiplied(252, 213, 158, 255), "Ogien z zapalki", EBlendState.Additive, new Vector2(0, 0), _Component, _Memory);
                    break;
                case EObiectParticle.KluczGwiazdki: P = new ObiectPointParticle("Particles.star", 3, "0.3", "0,4.0,7", "0.0", "0.0", "0,4.0,5", "70.100", "87.92", "-15.15", "-10.10", Color.FromNonPremultiplied(252, 213, 158, 255), "Ogien z zapalki", EBlendState.Additive, new Vector2(0, 0), _Component, _Memory);
                    break;
                // An offset of (0,-40) spawns particles 40 units above the anchor, since negative
                // Y is up on screen.
                case EObiectParticle.ToxynaDym: P = new ObiectPointParticle("Effects.fog_01", 19, "0.0", "0,1.0,25", "0.0", "0.0", "0,75.1,2", "70.100", "80.100", "0.0", "0.0", Color.FromNonPremultiplied(51, 175, 37, 255), "Dym Toxyczny", EBlendState.AlphaBlending, new Vector2(0, -40), _Component, _Memory);
                     break;
                case EObiectParticle.ToxynaGwiazdki: P = new ObiectPointParticle("Particles.star", 5, "0.3", "0,4.0,7", "0.0", "0.0", "0,7.0,9", "70.100", "87.92", "-18.18", "-10.10", Color.FromNonPremultiplied(252, 213, 158, 255), "Ogien z zapalki", EBlendState.Additive, new Vector2(0, 0), _Component, _Memory);
                    break;
                // This preset allocates 1000 particles, by far the most of any preset.
                case EObiectParticle.GoniacaLava: P = new ObiectPointParticle("Effects.lava_2", 1000, "0.0", "1.1", "0.0", "140.700", "1.2", "30.70", "270.270", "-820.820", "0.0", Color.FromNonPremultiplied(255, 255, 255, 255), "Menu: Point dym", EBlendState.AlphaBlending, new Vector2(0, 0), _Component, _Memory);
                    break;
                case EObiectParticle.SmallToxin: P = new ObiectPointParticle("Effects.fog_01", 6, "0.0", "0,08.0,3", "0.0", "0.0", "0,5.1,2", "20.60", "85.95", "-5.5", "0.0", Color.FromNonPremultiplied(39, 88, 41, 255), "Point: Dym szeroki", EBlendState.Additive, new Vector2(0, 0), _Component, _Memory);
                    break;
                // Uses the Color constructor, so the channel values are taken as given rather than
                // through FromNonPremultiplied.
                case EObiectParticle.LevelButtonToxin: P = new ObiectPointParticle("Particles.wind4", 6, "0.0,4", "0,1.0,25", "0.0", "0.0", "1.2,5", "20.50", "90.90", "-15.15", "0.0", new Color(0, 155, 0, 155), "Ozdoba portalu", EBlendState.Additive, new Vector2(0, 0), _Component, _Memory); break;
                default: P = new ObiectPointParticle("Effects.fog_01", 19, "0.0", "0,1.0,25", "0.0", "0.0", "0,75.1,2", "70.100", "80.100", "0.0", "0.0", Color.FromNonPremultiplied(51, 175, 37, 255), "Dym Toxyczny", EBlendState.AlphaBlending, new Vector2(0, -40), _Component, _Memory);  break;
            }
            // Every branch, including the default, assigns P, so the result is never null.
            return P;
        }
    }
}
