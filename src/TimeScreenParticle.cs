/*
 * Runs a screen-anchored particle emitter whose origin follows the camera's top-left corner plus
 * Position. It alternates between active and waiting phases whose lengths are drawn from MyTime.
 * In the active phase, Update respawns every particle that leaves the widened camera rectangle or
 * expires. In the waiting phase particles are only advanced, and when the wait ends
 * ReinitializeSystem restarts all of them. Draw switches the sprite batch to the system's blend
 * mode and fades particles over their life. InitializeParticleSystem needs the texture and all
 * ranges set, and the constructor, Clone and RetriveData each end with it.
 */
using System;
using System.ComponentModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    [Serializable]
    public class TimeScreenParticle : ParticleSystem,IObiect,ICloneable,IGameSerializable
    {
        public const string ThisObiectGroup = "Particle";
        public const string ThisClassName = "ScreenParticle";
        public const int ThisID = 9;

        /// <summary>
        /// One entry per particle; rebuilt whenever ParticlesNumber differs from OldNumber.
        /// </summary>
        public ParticlePro[] Particlesx;
        /// <summary>
        /// Camera rectangle widened by CameraOffset; during the active phase, particles whose area
        /// leaves it are respawned.
        /// </summary>
        public Rectangle _cam;
        private UnitRange mytime;
        /// <summary>
        /// Length in seconds of the current active phase, drawn from MyTime.
        /// </summary>
        private float TimeToLife;
        /// <summary>
        /// Length in seconds of the current waiting phase, also drawn from MyTime.
        /// </summary>
        private float WaitTime;
        /// <summary>
        /// Seconds elapsed in the current phase; reset to 0 at each phase change.
        /// </summary>
        private float CurrentTime;
        private bool ograniczobszar;
        /// <summary>
        /// Default limiting area; Update reads its Width and Height as right and bottom
        /// coordinates.
        /// </summary>
        private Rectangle obszar = new Rectangle(0, 0, 100, 100);

        [Description("Grupa do jakiej nalzey ten Obiekt")]
        [Category("Informacje o Obiekcie")]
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
            get { return TimeScreenParticle.ThisID; }
        }
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name
        {
            get;
            set;
        }
        [Description("Offset dla kamery . Sztuczne powiekszenie zasiegu")]
        [Category("Dodatkowe")]
        public int CameraOffset
        {
            get;
            set;
        }
        /// <summary>
        /// Emitter origin in world space, recomputed each update as the camera's top-left corner
        /// plus Position, so Position works as an offset on the screen.
        /// </summary>
        public Vector2 _CurrentPosition
        {
            get; set;
        }
        [Category("Efekty obiektu")]
        [Description("Okresla czs losowany do dzialania i przerwy w dzialaniu particli")]
        public UnitRange MyTime
        {
            get { return mytime; }
            set { mytime = value; }
        }
        [Description("False - ropoczecie dzialania , True - wstrzymanie dzialania na okreslony czas")]
        [Category("Efekty obiektu")]
        private bool IsWaiting
        {
            get;
            set;
        }
        [Description("Ustawia texture dla tego obiektu")]
        [Category("Textura")]
        public string ObiectTexture
        {
            get
            {
                if (MyTexture != null)
                    return MyTexture.Key;
                return "BrakTextury";
            }
            set
            {
                // A failed load is swallowed and the previous texture stays.
                try
                {
                    MyTexture = GameServices.StaticMemory.Load<GameTexture>(value);
                }
                catch { }
            }
        }

        [Description("Okresla obszar dla Edytora ( dzieki niemu edytor moze zazbaczac ten obiekt )")]
        [Category("Pozycja Obiektu")]
        public override Rectangle RectArea
        {
            // A fixed rectangle that does not depend on Position.
            get { return new Rectangle(-10000, -10000, 10, 10); }
        }
        [Category("Ograniczony Obszar")]
        [Description("TRUE - Wlaczasz obszar ograniczajacy")]
        public bool OgraniczObszar
        {
            get { return ograniczobszar; }
            set { ograniczobszar = value; }
        }
        [Category("Ograniczony Obszar")]
        [Description("Na tym obszasze dziala ta particla")]
        public Rectangle Obszar
        {
            get { return obszar; }
            set { obszar = value; }
        }
        public override void Draw(MyGameTime time)
        {
            if (IsActive)
            {
                // Ends the current sprite batch so particles draw with this system's own blend
                // mode, then reopens it with the scene's blend so later objects are unaffected.
                GameServices.Sprite.End();
                GameServices.Sprite.Begin(Scene.DeafultSort, BlendMode);
                foreach (ParticlePro p in Particlesx)
                {
                    // Particles still counting down their RunDelay are skipped; Update sets
                    // RunDelay to 0 once it has elapsed.
                    if (p.RunDelay < 0.016f && p.IsActive)
                    {
                        if (AlphaMode)
                        {
                            float alpha = p.ActualTime / p.EndTime;
                            // 4a(1-a) is 0 at birth and at the end, and 1 halfway through. With
                            // ActualTime 0.5 and EndTime 2, a is 0.25 and the colour is scaled by
                            // 0.75.
                            float alphAnim = 4 * alpha * (1f - alpha);
                            Color finalalpha = ObiectColor * alphAnim;
                            float finalSize = p.Scale;
                            GameServices.Sprite.Draw(MyTexture.Texture, p.Position - Camera.World, null, finalalpha, p.Rotation, MyTexture.Center, finalSize, SpriteEffects.None, 0f);
                        }
                        else GameServices.Sprite.Draw(MyTexture.Texture, p.Position - Camera.World, null, ObiectColor, p.Rotation, MyTexture.Center, p.Scale, SpriteEffects.None, 0f);
                    }
                }
                GameServices.Sprite.End();
                GameServices.Sprite.Begin(Scene.DeafultSort, Scene.CurrentBlend);
            }
        }
        public override void Update(MyGameTime time, bool parametr)
        {
            // With effects disabled the system is neither advanced nor re-added to the scene.
            if(!time.EffectEnabled)return;
            Rectangle target = Camera.CameraPosition;
            if (OgraniczObszar)
            {
                // Obszar's Width and Height act as right and bottom coordinates, so Obszar (100,
                // 200, 500, 400) gives the area (100, 200, 400, 200). When the camera misses this
                // area, the update returns before AddObject.
                int width = Math.Abs((obszar.Width - obszar.X));
                int height = Math.Abs((obszar.Height - obszar.Y));
                Rectangle localis = new Rectangle(obszar.X, obszar.Y, width, height);
                if (!target.Intersects(localis)) return;
            }
            // Example: camera (0, 0, 800, 600) with offset 400 gives (-400, -400, 1200, 1000).
            _cam = new Rectangle(target.X - CameraOffset, target.Y - CameraOffset, target.Width + CameraOffset, target.Height + CameraOffset);
            _CurrentPosition = new Vector2(target.X + Position.X, target.Y + Position.Y);
            if (IsActive)
            {
                // Rebuilds all particles when ParticlesNumber has changed since the last build.
                if (OldNumber != ParticlesNumber)
                {
                    InitializeParticleSystem();
                }
                float seconds = (float)time.ElapsedGameTime.TotalSeconds;
                foreach (ParticlePro p in Particlesx)
                {
                    // A particle still waiting out its delay only counts down; once the delay is
                    // used up it is zeroed and updated.
                    if (p.RunDelay > seconds)
                    {
                        p.RunDelay -= seconds;
                    }
                    else
                    {
                        p.RunDelay = 0;
                        p.Update(seconds);
                        // Respawning happens only in the active phase; while waiting, particles
                        // that leave the area or expire are not replaced.
                        if (!IsWaiting)
                        {
                            if ((!p.RecArea.Intersects(_cam)) | (!p.IsActive))
                            {
                                InitializeParticle(p);
                            }
                        }
                    }
                }
                // The active phase ends after TimeToLife seconds and the wait begins with
                // CurrentTime back at 0. The wait ends after WaitTime seconds with a full restart.
                if (!IsWaiting)
                {
                    CurrentTime += seconds;
                    if (CurrentTime >= TimeToLife)
                    {
                        CurrentTime = 0f;
                        IsWaiting = true;
                    }
                }
                else
                {
                    CurrentTime += seconds;
                    if (CurrentTime >= WaitTime)
                    {
                        ReinitializeSystem();
                    }
                }
            }
            // Reached whenever the effect and area checks pass, even if IsActive is false.
            Scene.AddObject(this);
        }
        public override void ChangeParametrs()
        {
            
        }

        public void ReinitializeSystem()
        {
            // Respawns every particle with a fresh delay from LifeTime, draws new phase lengths
            // and returns to the active phase. With zero particles the loop body never runs, so
            // the timers and IsWaiting stay as they were.
            for (int i = 0; i < Particlesx.Length; i++)
            {
                InitializeParticle(Particlesx[i]);
                Particlesx[i].RunDelay = LifeTime.RandomBetwen();
                CurrentTime = 0f;
                TimeToLife = MyTime.RandomBetwen();
                WaitTime = MyTime.RandomBetwen();
                IsWaiting = false;
            }
        }

        public void InitializeParticleSystem()
        {
            // Allocates a new array instead of resizing, so all existing particles are discarded.
            // Setting IsActive and OldNumber afterwards keeps Update from rebuilding again.
            Particlesx = new ParticlePro[this.ParticlesNumber];
            for (int i = 0; i < Particlesx.Length; i++)
            {
                Particlesx[i] = new ParticlePro();
                InitializeParticle(Particlesx[i]);
                // Each particle gets its own random start delay, so particles start at different
                // times when LifeTime spans a range.
                Particlesx[i].RunDelay = LifeTime.RandomBetwen();
            }
            IsActive = true;
            OldNumber = ParticlesNumber;
            TimeToLife = MyTime.RandomBetwen();
            WaitTime = MyTime.RandomBetwen();
            IsWaiting = false;
        }

        public void InitializeParticle(ParticlePro p)
        {
            // Every value is drawn independently from its range. Horizontal acceleration also adds
            // a random Weather.Wind value. The spawn point is the emitter origin shifted by random
            // RangeX and RangeY offsets, and the velocity is a unit direction scaled by a random
            // speed.
            Vector2 direaction = GetDirection();
            float MyVelocity = Velocity.RandomBetwen();
            float MyRunDelay = LifeTime.RandomBetwen();
            float MyScale = Scale.RandomBetwen();
            Vector2 MyAcceleration = Vector2.Zero;
            MyAcceleration.X = AccelerationX.RandomBetwen() + Weather.Wind.RandomBetwen();
            MyAcceleration.Y = AccelerationY.RandomBetwen();
            float MyRotation = Rotation.RandomBetwen();
            Vector2 MyPosition = _CurrentPosition;
            MyPosition.X += RangeX.RandomBetwen();
            MyPosition.Y += RangeY.RandomBetwen();
            p.Initialize(MyPosition, (direaction * MyVelocity), MyAcceleration, MyRotation, MyScale, MyRunDelay, MyTexture);
        }

        public Vector2 GetDirection()
        {
            // Returns a unit vector for a random angle from Radians. Y is negated so angles run
            // counter-clockwise on a screen whose Y points down; for example, π/2 gives (0, -1),
            // straight up.
            float RndRadians = Radians.RandomRadians();
            Vector2 MyDirection = Vector2.Zero;
            MyDirection.Y = -(float)Math.Sin(RndRadians);
            MyDirection.X = (float)Math.Cos(RndRadians);
            return MyDirection;
        }

        /// <summary>
        /// Written as a short at the start of SaveData.
        /// </summary>
        public short obid = 16;
        /// <summary>
        /// Format version; RetriveData reads OgraniczObszar and Obszar only when the stored version
        /// is 2 or more.
        /// </summary>
        private byte ver = 2;

        public TimeScreenParticle()
        {
            // Leaves the system inactive with no particle array and no texture; Clone and
            // RetriveData complete it through InitializeParticleSystem.
            this.MyTexture = null;
            IsActive = false;
        }
        public TimeScreenParticle(string _TextureKey, int _Particles, string _Rotation, string _Scale, string _AccelerationX, string _AccelerationY, string _LifeTime, string _Velocity, string _Radius, string _RangeX, string _RangeY, Color _Color, string _Name, EBlendState _Blend, Vector2 _Position,string _MyTime)
        {
            this.MyTexture = GameServices.StaticMemory.Load<GameTexture>(_TextureKey);
            this.Position = _Position;
            this.ParticlesNumber = _Particles;
            this.OldNumber = _Particles;
            // Each range arrives as text and is parsed by GameHelper.GetMinMax.
            this.Rotation =GameHelper.GetMinMax(_Rotation);
            this.Scale = GameHelper.GetMinMax(_Scale);
            this.AccelerationX = GameHelper.GetMinMax(_AccelerationX);
            this.AccelerationY = GameHelper.GetMinMax(_AccelerationY);
            this.LifeTime = GameHelper.GetMinMax(_LifeTime);
            this.Velocity = GameHelper.GetMinMax(_Velocity);
            this.Radians = GameHelper.GetMinMax(_Radius);
            this.RangeX = GameHelper.GetMinMax(_RangeX);
            this.RangeY = GameHelper.GetMinMax(_RangeY);
            this.MyTime = GameHelper.GetMinMax(_MyTime);
            this.Blend = _Blend;
            this.SceneLayer = 0;
            this.ObiectColor = _Color;
            this.Name = _Name;
            this._CurrentPosition = _Position;
            // Settings not passed in take fixed values: an offset of 400, fading on and layer 0.
            this.CameraOffset = 400;
            this.AlphaMode = true;
            CurrentTime = 0;
            // Must stay last because it reads the texture and every range set above.
            InitializeParticleSystem();
        }

        /// <summary>
        /// Wraps the text in double quotes as-is, so it appears as a string literal in
        /// GenerateConstructor.
        /// </summary>
        private string PackValue(string _Value)
        {
            return "\"" + _Value + "\"";
        }
        /// <summary>
        /// Produces one line of C# that calls the long constructor with the current settings in its
        /// parameter order, writing ranges through their ToString. CameraOffset, AlphaMode,
        /// SceneLayer and the limiting area are not included, so code built from it gets the
        /// constructor's values for them.
        /// </summary>
        public string GenerateConstructor()
        {
            string sColor;
            // The colour is emitted as a FromNonPremultiplied call with its four channel bytes.
            sColor = "Color.FromNonPremultiplied(" + ObiectColor.R + "," + ObiectColor.G + "," + ObiectColor.B + "," + ObiectColor.A + ")";
            string construct = "";
            construct += "TimeScreenParticle s = new TimeScreenParticle(" + PackValue(MyTexture.Key) + "," + particlesnumber + "," + PackValue(Rotation.ToString()) + "," + PackValue(Scale.ToString()) + "," + PackValue(AccelerationX.ToString()) + "," + PackValue(AccelerationY.ToString()) + "," +PackValue(LifeTime.ToString()) + "," + PackValue(Velocity.ToString()) + "," + PackValue(Radians.ToString()) + "," + PackValue(RangeX.ToString()) + "," + PackValue(RangeY.ToString())+ "," + sColor + "," + PackValue(Name) + ",EBlendState." + this.Blend.ToString() + ",new Vector2(" + GameHelper.FloatToString(this.Position.X) + "," + GameHelper.FloatToString(this.Position.Y) + ")," + PackValue(MyTime.ToString()) + ");";
            return construct;
        }
        public object Clone()
        {
            // Copies the settings onto a blank instance, then builds a fresh particle array. The
            // clone shares no particles with this system and starts in a new active phase.
            TimeScreenParticle clone = new TimeScreenParticle();
            clone.MyTexture=MyTexture;
            clone.Position=Position;
            clone.ParticlesNumber=ParticlesNumber;
            clone.OldNumber=OldNumber;
            clone.Rotation=Rotation;
            clone.Scale=Scale;
            clone.AccelerationX=AccelerationX;
            clone.AccelerationY=AccelerationY;
            clone.LifeTime=LifeTime;
            clone.Velocity=Velocity;
            clone.Radians=Radians;
            clone.Blend=Blend;
            clone.RangeX=RangeX;
            clone.RangeY=RangeY;
            clone.SceneLayer=SceneLayer;
            clone.ObiectColor=ObiectColor;
            clone.Name=Name;
            clone._CurrentPosition = _CurrentPosition;
            clone._cam = _cam;
            clone.CameraOffset = CameraOffset;
            clone.MyTime=MyTime;
            clone.CurrentTime = 0;
            clone.AlphaMode = this.AlphaMode;
            clone.OgraniczObszar = OgraniczObszar;
            clone.Obszar = Obszar;
            clone.InitializeParticleSystem();
            return clone;
        }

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

        public void SaveData(SerializerWriter w)
        {
            // RetriveData reads these fields back in exactly this order; CameraOffset is not
            // written.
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
            w.Write(MyTime);
            w.Write(AlphaMode);
            w.Write(OgraniczObszar);
            w.Write(Obszar);
        }

        public void RetriveData(SerializerReader r)
        {
            // Reading starts at the version byte, so the ObID short written first by SaveData must
            // already have been consumed.
            byte vx = r.ReadByte();
            string pt = r.ReadString();
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(pt);
            Position = r.ReadVector2();
            ParticlesNumber = r.ReadInt();
            // Matching OldNumber keeps Update from rebuilding the particles a second time.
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
            // Not stored in the data; always restored as 400.
            CameraOffset = 400;
            MyTime = r.ReadUnitRange();
            AlphaMode = r.ReadBool();
            // Older data lacks the limiting area, so both settings keep their current values.
            if (vx >= 2)
            {
                OgraniczObszar = r.ReadBool();
                Obszar = r.ReadRectangle();
            }
            // Builds the particles only after the texture and every range are loaded.
            InitializeParticleSystem();
        }
    }
}
