/*
 * A particle emitter that is anchored to the camera view, where Position is an offset from the
 * camera's top-left. Update spawns, ages and respawns a fixed pool of particles inside an enlarged
 * camera rectangle, and can be limited so it only runs while the camera overlaps a chosen area.
 * Draw switches the sprite batch to the emitter's blend state, draws each live particle, and then
 * goes back to the scene's blend. The same settings can be built from the long constructor, from
 * GenerateConstructor's source text, from Clone, or from SaveData/RetriveData, whose field orders
 * must match.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.ComponentModel;
using Cleaner;
namespace Cleaner
{
    [Serializable]
    public class ScreenParticle:ParticleSystem,IObiect,ICloneable,IGameSerializable
    {
        #region Screen Informacje o obiekcie i obslugaa edytora
        public const string ThisObiectGroup = "Particle";
        public const string ThisClassName = "ScreenParticle";
        public const int ThisID = 8;

        [CategoryAttribute("Informacje o Obiekcie"), DescriptionAttribute("Grupa do jakiej nalzey ten Obiekt")]
        public string Group { get { return ThisObiectGroup; } }

        [CategoryAttribute("Informacje o Obiekcie"), DescriptionAttribute("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName { get { return ThisClassName; } }

        [CategoryAttribute("Informacje o Obiekcie"), DescriptionAttribute("Unikalny numer Obiektu")]
        public int ID { get { return ThisID; } }

        [CategoryAttribute("Informacje o Obiekcie"), DescriptionAttribute("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }

        [CategoryAttribute("Dodatkowe"), DescriptionAttribute("Offset dla kamery . Sztuczne powiekszenie zasiegu")]
        public int CameraOffset { get; set; }

        #endregion
        #region dostarcza textury w sposob umozliwiajacy edycje za pomoca edytora
        /// <summary>
        /// Spawn origin in world space: the camera's top-left plus Position, recalculated on every
        /// Update.
        /// </summary>
        public Vector2 _CurrentPosition { get; set; }
        public ParticlePro[] Particlesx;
        /// <summary>
        /// Bounds that particles must stay inside. Leaving them makes the particle respawn.
        /// </summary>
        public Rectangle _cam;

        // Texture
        [Category("Textura"), Description("Ustawia texture dla tego obiektu")]
        public string ObiectTexture { get { if (MyTexture != null) return MyTexture.Key; else return "BrakTextury"; } set { try { MyTexture = GameServices.StaticMemory.Load<GameTexture>(value); } catch { } } }

        // Pozycja

        [CategoryAttribute("Pozycja Obiektu"), DescriptionAttribute("Okresla obszar dla Edytora ( dzieki niemu edytor moze zazbaczac ten obiekt )")]
        public override Rectangle RectArea { get { return new Rectangle(-10000, -10000, 10, 10); } }


        #endregion
        #region  Ograniczony obszar
        bool ograniczobszar;

        [CategoryAttribute("Ograniczony Obszar"), DescriptionAttribute("TRUE - Wlaczasz obszar ograniczajacy")]
        public bool OgraniczObszar { get { return ograniczobszar; } set { ograniczobszar = value; } }

        /// <summary>
        /// Stays at this default when RetriveData reads data older than version 2.
        /// </summary>
        Rectangle obszar = new Rectangle(0, 0, 100, 100);

        [CategoryAttribute("Ograniczony Obszar"), DescriptionAttribute("Na tym obszasze dziala ta particla")]
        public Rectangle Obszar { get { return obszar; } set { obszar = value; } }

        #endregion

        public override void Draw(MyGameTime time)
        {
            if (IsActive)
            {
                // Blend state is fixed for each Begin, so the current batch is ended and a new one
                // begun with this emitter's blend. The batch is restarted again after the
                // particles are drawn.
                GameServices.Sprite.End();
                GameServices.Sprite.Begin(Scene.DeafultSort, this.BlendMode);
                foreach (ParticlePro p in Particlesx)
                {
                    // The else belongs to the AlphaMode test, so both branches run only for active
                    // particles whose remaining delay is under 0.016 seconds.
                    if (p.RunDelay < 0.016f && p.IsActive)
                    if(AlphaMode){
                        float Alpha = p.ActualTime / p.EndTime;
                        // 4a(1-a) is 0 at birth and at end of life and peaks at 1 halfway: a=0.25
                        // gives 0.75 and a=0.5 gives 1. The colour is multiplied by it, alpha
                        // included, to fade in and out.
                        float Drac = 4 * Alpha * (1 - Alpha);
                        Color AlphaColor = ObiectColor * Drac;
                        float Scale = p.Scale;
                        GameServices.Sprite.Draw(this.MyTexture.Texture, p.Position-Camera.World, null, AlphaColor, p.Rotation, MyTexture.Center, Scale, SpriteEffects.None, 0);
                    }
                    else
                        GameServices.Sprite.Draw(this.MyTexture.Texture, p.Position-Camera.World, null, ObiectColor, p.Rotation, MyTexture.Center, p.Scale, SpriteEffects.None, 0);
                }

                GameServices.Sprite.End();
                // Restores the scene's blend state so later objects draw as they normally would.
                GameServices.Sprite.Begin(Scene.DeafultSort, Scene.CurrentBlend);

            }
        }

        public override void Update(MyGameTime time,bool parametr)
        {
            // With effects disabled it returns before Scene.AddObject as well, so nothing is
            // registered for that frame.
            if (!time.EffectEnabled) return;
            Rectangle camera = Camera.CameraPosition;
            if (OgraniczObszar)
            {
                // Obszar's Width and Height are used as right and bottom coordinates: Obszar
                // (100,200,500,600) becomes the rectangle (100,200,400,400).
                int w = Math.Abs(obszar.Width - obszar.X);
                int h = Math.Abs(obszar.Height - obszar.Y);
                Rectangle r = new Rectangle(obszar.X, obszar.Y, w, h);
                if (!camera.Intersects(r)) return;
            }

            // The left and top edges move out by CameraOffset while width and height grow by the
            // same amount, so the right and bottom edges stay where the camera's are. With camera
            // (1000,500,800,600) and offset 400 this gives (600,100,1200,1000).
            _cam = new Rectangle(camera.X - CameraOffset, camera.Y - CameraOffset, camera.Width + CameraOffset, camera.Height + CameraOffset);
            _CurrentPosition = new Vector2(camera.X + Position.X, camera.Y + Position.Y);
            if (IsActive)
            {
                // Rebuilds the pool when the particle count has changed since the last build.
                if (OldNumber != ParticlesNumber) InitializeParticleSystem();
                // The value is in seconds, despite the name.
                float ms = (float)time.ElapsedGameTime.TotalSeconds;
                foreach (ParticlePro p in Particlesx)
                {
                    // A particle first counts down its start delay. Once the delay runs out it is
                    // set to zero, and from then on the particle moves every frame.
                    if (p.RunDelay > ms)
                        p.RunDelay -= ms;
                    else
                    {
                        p.RunDelay = 0;
                        p.Update(ms);
                        // A particle that has left _cam or has finished is put back at a new
                        // random spawn point, so the pool size never changes.
                        if (!p.RecArea.Intersects(_cam) | !p.IsActive)
                            InitializeParticle(p);
                    }
                }
            }

            // Registered even when IsActive is false. It is skipped only by the early returns
            // above.
            Scene.AddObject(this);
        }

        public override void ChangeParametrs()
        {

        }




        public void InitializeParticleSystem()
        {
            // A count of zero gives an empty pool. A negative count throws when the array is
            // allocated.
            Particlesx = new ParticlePro[ParticlesNumber];
            for (int i = 0; i < Particlesx.Length; i++)
            {
                Particlesx[i] = new ParticlePro();
                InitializeParticle(Particlesx[i]);
                // Each first start is delayed by a random value from the lifetime range, so the
                // pool fills up gradually instead of in a single burst.
                Particlesx[i].RunDelay = LifeTime.RandomBetwen();
            }
            // Syncing OldNumber stops Update from rebuilding again straight away.
            IsActive = true;
            OldNumber = ParticlesNumber;
        }

        public void InitializeParticle(ParticlePro p)
        {
            Vector2 Direction = GetDirection();
            float velocity = Velocity.RandomBetwen();
            float lifetime = LifeTime.RandomBetwen();
            float scale = Scale.RandomBetwen();
            Vector2 accelecration = Vector2.Zero;
            // Weather.Wind is added to the horizontal acceleration, so every particle drifts with
            // the current wind.
            accelecration.X = AccelerationX.RandomBetwen() + Weather.Wind.RandomBetwen();
            accelecration.Y = AccelerationY.RandomBetwen();
            float rotation = Rotation.RandomBetwen();
            // The spawn point is _CurrentPosition moved by random offsets from RangeX and RangeY.
            // Before the first Update this is whatever _CurrentPosition was given.
            Vector2 position = _CurrentPosition;
            position.X += RangeX.RandomBetwen();
            position.Y += RangeY.RandomBetwen();

            p.Initialize(position, Direction * velocity, accelecration, rotation, scale, lifetime, MyTexture);
        }

        public Vector2 GetDirection()
        {
            float angle = Radians.RandomRadians();
            Vector2 direction = Vector2.Zero;
            // The sine is negated because screen Y grows downward: an angle of π/2 gives (0,-1),
            // which points up, and 0 gives (1,0), which points right.
            direction.Y = -(float)Math.Sin(angle);
            direction.X = (float)Math.Cos(angle);

            return direction;
        }

        /// <summary>
        /// Written first by SaveData, ahead of the version byte.
        /// </summary>
        public short obid = 14;

        [Browsable(false)]
        public short ObID { get { return obid; } set { obid = value; } }

        /// <summary>
        /// Version 2 adds the area-limit fields. RetriveData checks this value before it reads
        /// them.
        /// </summary>
        byte ver = 2;

        [Browsable(false)]
        public byte Ver { get { return ver; } set { ver = value; } }

        /// <summary>
        /// Builds an inactive emitter with no texture and no pool. Callers such as Clone set the
        /// fields and then call InitializeParticleSystem.
        /// </summary>
        public ScreenParticle()
        {
            MyTexture = null;
            IsActive = false;
        }

        public ScreenParticle(string _TextureKey, int _Particles, string _Rotation, string _Scale, string _AccelerationX,
            string _AccelerationY, string _LifeTime, string _Velocity, string _Radius,
            string _RangeX, string _RangeY, Color _Color,
            string _Name, EBlendState _Blend, Vector2 _Position)
        {
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(_TextureKey);
            Position = _Position;
            ParticlesNumber = _Particles;
            // Set equal to the count so the first Update does not rebuild the pool that the last
            // line here already creates.
            OldNumber = _Particles;
            // Each range is parsed from its text form by GameHelper.GetMinMax; GenerateConstructor
            // writes them back out as text through ToString.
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
            _CurrentPosition = _Position;
            CameraOffset = 400;
            AlphaMode = true;
            // Must come last, because spawning reads every range, the texture and
            // _CurrentPosition.
            InitializeParticleSystem();
        }

        string PackValue(string _Value)
        {
            // Wraps the value in double quotes as a C# string literal. Embedded quotes are not
            // escaped.
            return "\"" + _Value + "\"";
        }

        /// <summary>
        /// Produces one C# statement that rebuilds this emitter through the long constructor. The
        /// colour is written as Color.FromNonPremultiplied with its R, G, B, A bytes. MyTexture
        /// must be set, because its Key is read.
        /// </summary>
        public string GenerateConstructor()
        {
            string GenerateColor;
            string ConstructorValue;
            GenerateColor = "Color.FromNonPremultiplied(" + ObiectColor.R + ","
                + ObiectColor.G + "," + ObiectColor.B + "," + ObiectColor.A + ")";
            ConstructorValue = "";

            ConstructorValue += "ScreenParticle s = new ScreenParticle(" + PackValue(MyTexture.Key)
                + "," + particlesnumber.ToString()
                + "," + PackValue(Rotation.ToString())
                + "," + PackValue(Scale.ToString())
                + "," + PackValue(AccelerationX.ToString())
                + "," + PackValue(AccelerationY.ToString())
                + "," + PackValue(LifeTime.ToString())
                + "," + PackValue(Velocity.ToString())
                + "," + PackValue(Radians.ToString())
                + "," + PackValue(RangeX.ToString())
                + "," + PackValue(RangeY.ToString())

                + "," + GenerateColor

                + "," + PackValue(Name)
                + ",EBlendState." + Blend
                + ",new Vector2(" + GameHelper.FloatToString(Position.X) + "," + GameHelper.FloatToString(Position.Y) + "));";

            return ConstructorValue;
        }

        public object Clone()
        {
            ScreenParticle p = new ScreenParticle();
            p.MyTexture = MyTexture;
            p.Position = Position;
            p.ParticlesNumber = ParticlesNumber;
            p.OldNumber = OldNumber;
            p.Rotation = Rotation;
            p.Scale = Scale;
            p.AccelerationX = AccelerationX;
            p.AccelerationY = AccelerationY;
            p.LifeTime = LifeTime;
            p.Velocity = Velocity;
            p.Radians = Radians;
            p.Blend = Blend;
            p.RangeX = RangeX;
            p.RangeY = RangeY;
            p.SceneLayer = SceneLayer;
            p.ObiectColor = ObiectColor;
            p.Name = Name;
            // Copied before InitializeParticleSystem because the new pool spawns around it. The
            // clone gets fresh particles and shares no particle objects with the source.
            p._CurrentPosition = _CurrentPosition;
            p._cam = _cam;
            p.CameraOffset = CameraOffset;
            p.AlphaMode = AlphaMode;
            p.InitializeParticleSystem();
            p.OgraniczObszar = OgraniczObszar;
            p.Obszar = Obszar;
            return p;
        }

        public void SaveData(SerializerWriter w)
        {
            // The order here is the wire format, and RetriveData must read in exactly the same
            // order. MyTexture must not be null. CameraOffset is not written.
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
            w.Write(OgraniczObszar);
            w.Write(Obszar);
        }

        public void RetriveData(SerializerReader r)
        {
            // Reading starts at the version byte; ObID, which SaveData writes first, is not read
            // here. The version decides whether the area-limit fields follow.
            byte CloneVer = r.ReadByte();
            string Txt = r.ReadString();
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(Txt);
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
            // Not stored in the data, so it is always restored to the constructor default.
            CameraOffset = 400;
            AlphaMode = r.ReadBool();
            // Version-1 data ends after AlphaMode, so the limit flag and area keep their current
            // values.
            if (CloneVer >= 2)
            {
                OgraniczObszar = r.ReadBool();
                Obszar = r.ReadRectangle();
            }
            // The pool is rebuilt from the loaded settings, which also marks the emitter active.
            InitializeParticleSystem();
        }


    }
}
