/*
 * Runs a particle emitter that loops between a burst and a random pause, and can kill the player
 * on contact. While not waiting, Update counts down each particle's start delay, advances live
 * particles, plays the sound once per burst and tests the player against a shrunk box around each
 * clearly visible particle. When nothing is delayed or alive it waits a WaitTime draw, then
 * ReintializeSystem rearms every particle. Draw swaps the sprite batch to this system's blend
 * state and back. Clone, ConvertParticle, GenerateConstructor and SaveData/RetriveData copy the
 * settings, and the save and load field orders must match.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
namespace Cleaner
{
    [Serializable]
    public class TimePointParticle : ParticleSystem, IObiect,ICloneable,IGameSerializable,ICollidableObiect
    {


        #region Identyfikator Obiektu

        public const string ThisObiectGroup = "Particle";
        public const string ThisClassName = "PointParticle";
        /// <summary>
        /// ThisID, 10, is also used as the width and height of RectArea.
        /// </summary>
        public const int ThisID = 10;

        [System.ComponentModel.Category("Informacje o Obiekcie")]
        [System.ComponentModel.Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group
        {
            get
            {
                return ThisObiectGroup;
            }
        }
        [System.ComponentModel.Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        [System.ComponentModel.Category("Informacje o Obiekcie")]
        public string ClassName
        {
            get
            {
                return ThisClassName;
            }
        }
        [System.ComponentModel.Description("Unikalny numer Obiektu")]
        [System.ComponentModel.Category("Informacje o Obiekcie")]
        public int ID
        {
            get
            {
                return ThisID;
            }
        }
        [System.ComponentModel.Category("Informacje o Obiekcie")]
        [System.ComponentModel.Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }

        #endregion

        #region Wlasnosci Obiektu


        /// <summary>
        /// The range for the pause between bursts. InitializeParticleSystem and ReintializeSystem
        /// sample it into WaitMyTime.
        /// </summary>
        [System.ComponentModel.Category("Efekty obiektu")]
        [System.ComponentModel.Description("Okresla jak dlugo ta particla oczekuej bez znakuz zycia")]
        public UnitRange WaitTime
        {
            get { return waittime; }
            set { waittime = value; }
        }



        [System.ComponentModel.Category("Efekty tego obiektu")]
        [System.ComponentModel.Description("TRUE - jesli obiekt zyje. FALSE - obiekt jest usuwany i niszczony")]
        public bool IsAlive
        {
            get { return isalive; }
            set { isalive = value; }
        }

        [System.ComponentModel.Category("Efekty tego obiektu")]
        [System.ComponentModel.Description("Obiekt moze czasami sie ukrywac. TRUE - obiekt jest ukryty")]
        public bool IsHiden
        {
            get { return ishiden; }
            set { ishiden = value; }
        }

        /// <summary>
        /// This uses RectArea, the small 10x10 marker box, not the spread of the particles. Player
        /// hits are tested against ParticleArea instead.
        /// </summary>
        [System.ComponentModel.Description("Zeczywisty obszar kolizyjny tego Obiektu ")]
        [System.ComponentModel.Category("Typ kolizji jaki posiada ten obiekt")]
        public virtual Rectangle BoundingRectangle
        {
            get
            {

                return RectArea;
            }
        }



        [System.ComponentModel.Category("Efekty tego obiektu")]
        [System.ComponentModel.Description("TRUE - ta particla zaczyna zabijac gracza - nie zabija potworow")]
        public bool KolizjaWlaczona
        {
            get { return kolizjawlaczona; }
            set
            {
                kolizjawlaczona = value;

                // The flag survives only while the editor is editing a level, and that level is
                // then cached for Update's player tests. In every other case, play mode included,
                // assigning true leaves it false. RetriveData sets the field directly and so skips
                // this check.
                if (Scene.SceneMode == EGameMode.EditMode && EditorControl.EditedLevel != null && EditorControl.EditedElement == EEditedElement.Level && kolizjawlaczona)
                {
                    level = EditorControl.EditedLevel;
                }
                else { kolizjawlaczona = false; }


            }
        }

        [System.ComponentModel.Category("Typ kolizji jaki posiada ten obiekt")]
        [System.ComponentModel.Description("Ma wplyw na to jak inne obiekty reaguja ne ten obiekt i odwrotnie")]
        public ECollisionType Collision
        {
            get
            {
                return collision;
            }
            set
            {
                collision = value;
            }
        }

        [System.ComponentModel.Description("Ustawia texture dla tego obiektu")]
        [System.ComponentModel.Category("Textura")]
        public string ObiectTexture
        {
            get
            {
                // Returns a fixed placeholder key when no texture is set, so the property grid
                // always shows a string.
                if (MyTexture != null)
                {
                    return MyTexture.Key;
                }
                return "BrakTextury";
            }
            set
            {
                // Any exception from Load is swallowed, so a failed load leaves the previous
                // texture in place.
                try
                {
                    MyTexture = GameServices.StaticMemory.Load<GameTexture>(value);

                }
                catch { }
            }
        }



        /// <summary>
        /// Passable turns hits off entirely. Only a collider whose Collision is Player can return
        /// true, through PlayerCollision; for every other collider type the result stays false.
        /// </summary>
        public bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool ReturnKey = false;
            if (Collision== ECollisionType.Passable) { return false; }
            if (_Collider.Collision == ECollisionType.Player)
            {
                // jesli jest Graczem to :
                ReturnKey = PlayerCollision(_Collider);
            }
            else
            {

                Rectangle MyRect = BoundingRectangle;

                Vector2 Depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, MyRect);

            }

            return ReturnKey;
        }

        /// <summary>
        /// Casts the collider to Player, so it must only be called for player colliders. It tests
        /// against the ParticleArea field that Update last filled for the particle being checked.
        /// Any nonzero overlap calls PrepareDie(false) and returns true.
        /// </summary>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            var MyColider = (Player)_Collider;
            var ChangeCollision = false;


            Vector2 Depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, ParticleArea);

            if (Depth != Vector2.Zero)
            {
                MyColider.PrepareDie(false);
                ChangeCollision = true;
            }
            return ChangeCollision;
        }
        public void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {

        }

        [System.ComponentModel.Description("Okresla obszar dla Edytora ( dzieki niemu edytor moze zazbaczac ten obiekt )")]
        [System.ComponentModel.Category("Pozycja Obiektu")]
        public override Rectangle RectArea
        {
            // A 10x10 box starting 5 pixels up and left of Position, so it is centred on it. For
            // Position (100, 40) it is (95, 35, 10, 10).
            get { return new Rectangle((int)Position.X-5, (int)Position.Y-5 , ThisID, ThisID); }
        }

        #endregion

        #region Parametry dzwieku
        [System.ComponentModel.Category("Ustawienia Dzwieku")]
        [System.ComponentModel.Description("Dzwiek emitowany przez ten obiekt")]
        public ESoundType MySound
        {
            get { return mysound; }
            set { mysound = value; }
        }

        #endregion
        /// <summary>
        /// This mutable field hides the base ParticleArea property. Update rewrites it for each
        /// particle before each player test, so it only describes the particle checked last.
        /// </summary>
        protected Rectangle ParticleArea = new Rectangle();



         protected UnitRange waittime;

        /// <summary>
        /// WaitMyTime is the pause length drawn for the current wait, CurrentTime is the time spent
        /// waiting so far, and IsWaiting tells which phase the loop is in.
        /// </summary>
        private float WaitMyTime = 0f;
        private float CurrentTime = 0f;
        private bool IsWaiting = false;

        /// <summary>
        /// Cleared at the start of each Update and set while any particle is still delayed or
        /// active; if it stays false the burst ends.
        /// </summary>
        private bool AllAcive = false;
        protected bool isalive = false;
        protected bool ishiden = false;
        protected bool kolizjawlaczona = false;


        protected ECollisionType collision;

        private Level level;
           private ESoundType mysound;

        #region Class Methods

        /// <summary>
        /// SoundPlayed and IsStartedPart limit the sound to one play per burst. Both are cleared
        /// when a new burst is armed.
        /// </summary>
        private bool SoundPlayed = false;
        private bool IsStartedPart = false;

        /// <summary>
        /// Draws nothing while waiting. SpriteBatch fixes its blend state at Begin, so the batch is
        /// ended and restarted with BlendMode, then restarted again with Scene.CurrentBlend; the
        /// batch must already be begun on entry. MyTexture is used without a null check, so an
        /// active system needs a texture.
        /// </summary>
        public override void Draw(MyGameTime time)
        {
            if (IsActive && !IsWaiting)
            {
                GameServices.Sprite.End();
                GameServices.Sprite.Begin(Scene.DeafultSort, BlendMode);
                for (int i = 0; i < Particles.Length; i++)
                {
                    if (Particles[i].IsActive)
                    {
                        if (AlphaMode)
                        {
                            // With AlphaMode the colour fades in and out over the particle's life.
                            // Alpha = 4t(1-t) with t = ActualTime / EndTime, so t 0 gives 0, t
                            // 0.25 gives 0.75 and t 0.5 gives full colour.
                            float timealpha = (Particles[i].ActualTime / Particles[i].EndTime);
                            float FinalAlpha = 4 * timealpha * (1 - timealpha);
                            Color FinalColor = ObiectColor * FinalAlpha;
                            float FinalScale = (Particles[i].Scale);
                            // Subtracting Camera.World turns the particle's world position into a
                            // screen position.
                            GameServices.Sprite.Draw(MyTexture.Texture, Particles[i].Position - Camera.World, null, FinalColor, Particles[i].Rotation, MyTexture.Center, FinalScale, SpriteEffects.None, 0);
                        }
                        else
                        {
                            GameServices.Sprite.Draw(MyTexture.Texture, Particles[i].Position - Camera.World, null, ObiectColor, Particles[i].Rotation, MyTexture.Center, Particles[i].Scale, SpriteEffects.None, 0);
                        }

                    }

                }
                GameServices.Sprite.End();
                GameServices.Sprite.Begin(Scene.DeafultSort, Scene.CurrentBlend);
            }

        }



        /// <summary>
        /// When effects are disabled it returns before Scene.AddObject, so the object is not handed
        /// to the scene that frame. Otherwise it hands itself over on every update, whether active
        /// or not.
        /// </summary>
        public override void Update(MyGameTime time, bool parametr)
        {
            if (!time.EffectEnabled) return;
            if (IsActive)
            {

                // A changed ParticlesNumber rebuilds the array, which also restarts the cycle in
                // the waiting phase.
                if (OldNumber != ParticlesNumber) { InitializeParticleSystem(); }
                var sec = (float)time.ElapsedGameTime.TotalSeconds;
                AllAcive = false;
                if (!IsWaiting)
                {
                    // The sound is tried on the frame after the first particle starts, because
                    // IsStartedPart is set later in the loop. If Play3DCue throws, SoundPlayed
                    // stays false and the sound is tried again next frame. Outside a played level
                    // nothing plays, but the sound still counts as played.
                    if (!SoundPlayed && IsStartedPart)
                    {
                        try
                        {
                            if (MySound != ESoundType.BrakDzwieku)
                                if (Scene.LevelIsPlayed && Scene.PlayedLevel != null)
                                    GameSounds.Play3DCue(GameSounds.GetSound(MySound), new Vector3(Position, 0), new Vector3(Scene.PlayedLevel.MyPlayer.Position, 0), EAudioEffect.Effect3DDistance);
                            SoundPlayed = true;
                        }
                        catch { }
                    }


                    for (int i = 0; i < Particles.Length; i++)
                    {

                        // RunDelay staggers particle starts: while it exceeds the frame time it is
                        // counted down and the particle still counts as pending. For example,
                        // RunDelay 0.05 with 0.016 s frames counts down to 0.034, 0.018 and 0.002,
                        // and the particle updates on the fourth frame.
                        if (Particles[i].RunDelay > sec) { Particles[i].RunDelay -= sec; AllAcive = true; }
                        else if (Particles[i].IsActive)
                        {
                            if (!IsStartedPart) { IsStartedPart = true; }
                            Particles[i].Update(sec);
                            AllAcive = true;

                            // Player tests run only when a level was cached and the flag is on.
                            if (level != null && KolizjaWlaczona)
                            {
                                float timealpha = (Particles[i].ActualTime / Particles[i].EndTime);
                                float FinalAlpha = 4 * timealpha * (1 - timealpha);

                                // Hits are only tested while the particle is clearly visible.
                                // 4t(1-t) >= 0.5 holds for t between about 0.15 and 0.85 of its
                                // life.
                                if (FinalAlpha >= 0.5f)
                                {
                                    int XArea = (int)((MyTexture.Center.X * Particles[i].Scale));
                                    int YArea = (int)((MyTexture.Center.Y * Particles[i].Scale));

                                    int WidthArea = (int)((MyTexture.FrameWidth * Particles[i].Scale));
                                    int HeightArea = (int)((MyTexture.FrameHeight * Particles[i].Scale));

                                    // The hit box is 30% of the scaled frame, offset by 30% of the
                                    // scaled centre. Take a 64x64 frame with centre 32 at scale
                                    // 1.5: the centre of 48 becomes 14 and the size of 96 becomes
                                    // 28, giving a 28x28 box from Position - 14.
                                    byte procent = 30;
                                    XArea = ProcentZLiczby(XArea, procent); YArea = ProcentZLiczby(YArea, procent); WidthArea = ProcentZLiczby(WidthArea, procent); HeightArea = ProcentZLiczby(HeightArea, procent);

                                    ParticleArea.X = (int)Particles[i].Position.X - XArea;
                                    ParticleArea.Y = (int)Particles[i].Position.Y - YArea;
                                    ParticleArea.Width = WidthArea;
                                    ParticleArea.Height = HeightArea;


                                    // The return value is not used, because PlayerCollision itself
                                    // triggers the player's death.
                                    CollisionDetect(level.MyPlayer);
                                }
                            }



                        }
                    }
                    // With no particle pending or active, the burst is over and the wait begins.
                    if (!AllAcive)
                    {
                        IsWaiting = true;
                    }
                }
                else
                {
                    // CurrentTime only builds up while waiting, and ReintializeSystem resets it.
                    CurrentTime += sec;
                    if (CurrentTime >= WaitMyTime)
                    {
                        ReintializeSystem();
                        SoundPlayed = false;
                        IsStartedPart = false;
                    }
                }

            }
            Scene.AddObject(this);
        }


        /// <summary>
        /// Returns Procent percent of Liczba, truncated toward zero; for example, (96, 30) gives
        /// 28.
        /// </summary>
        private int ProcentZLiczby(float Liczba, float Procent)
        {
            return (int)((Procent * Liczba) / 100);
        }

        public override void ChangeParametrs()
        {


        }
        /// <summary>
        /// Rearms the existing particles in place with fresh random values and start delays drawn
        /// from LifeTime, fires at once by clearing IsWaiting, and draws the next pause length. It
        /// reuses the array, so a change in ParticlesNumber is handled by InitializeParticleSystem
        /// instead.
        /// </summary>
        public void ReintializeSystem()
        {
            for (int i = 0; i < Particles.Length; i++)
            {

                InitializeParticle(Particles[i]);
                Particles[i].RunDelay = LifeTime.RandomBetwen();
            }
            CurrentTime = 0;
            IsWaiting = false;
            WaitMyTime = WaitTime.RandomBetwen();
        }
        /// <summary>
        /// Builds a new array of ParticlesNumber particles, marks the system active and syncs
        /// OldNumber so Update stops rebuilding. Unlike ReintializeSystem it starts in the waiting
        /// phase, so a new system pauses for one WaitTime draw before its first burst. A
        /// ParticlesNumber of zero gives an empty array, and its burst ends at once.
        /// </summary>
        public void InitializeParticleSystem()
        {
            Particles = new Particle[ParticlesNumber];
            for (int i = 0; i < Particles.Length; i++)
            {

                Particles[i] = new Particle();
                InitializeParticle(Particles[i]);
                Particles[i].RunDelay = LifeTime.RandomBetwen();
            }
            IsActive = true;
            OldNumber = ParticlesNumber;
            CurrentTime = 0;
            IsWaiting = true;
            WaitMyTime = WaitTime.RandomBetwen();
        }


        /// <summary>
        /// Initialises the particle like InitializeParticle, then ages it by a random amount as if
        /// it had already been alive. The age is a random value between LifeTime.Min and p.EndTime,
        /// times 60 * 0.016 = 0.96, so 2 s gives 1.92. Velocity and position are advanced once by
        /// that age rather than stepped frame by frame.
        /// </summary>
        public void FirstTime(Particle p)
        {

            Vector2 Direction = GetDirection();

            float velocity = Velocity.RandomBetwen(); ;
            float lifetime = LifeTime.RandomBetwen(); ;
            float scale = Scale.RandomBetwen(); ;
            Vector2 acceleration = Vector2.Zero;
            acceleration.X = AccelerationX.RandomBetwen();
            acceleration.Y = AccelerationY.RandomBetwen();
            float rotation = Rotation.RandomBetwen();
            Vector2 position = Position;
            position.X += RangeX.RandomBetwen();
            position.Y += RangeY.RandomBetwen();

            p.Initialize(position, Direction * velocity, acceleration, rotation, scale, lifetime);

            float age = GameHelper.RandomBetwen(LifeTime.Min, p.EndTime) * 60 * 0.016f;

            p.Velocity += acceleration * age;
            p.Position += p.Velocity * age;
            p.ActualTime = age;


        }
        /// <summary>
        /// Samples every range once: the direction from Radians, the speed from Velocity, the
        /// acceleration on each axis, the rotation, scale and lifetime, and a start point offset
        /// from Position by RangeX and RangeY. Here Rotation and Scale are sampled as ranges.
        /// </summary>
        public void InitializeParticle(Particle p)
        {
            Vector2 Direction = GetDirection();

            float velocity = Velocity.RandomBetwen(); ;
            float lifetime = LifeTime.RandomBetwen(); ;
            float scale = Scale.RandomBetwen(); ;
            Vector2 acceleration = Vector2.Zero;
            acceleration.X = AccelerationX.RandomBetwen();
            acceleration.Y = AccelerationY.RandomBetwen();
            float rotation = Rotation.RandomBetwen();
            Vector2 position = Position;
            position.X += RangeX.RandomBetwen();
            position.Y += RangeY.RandomBetwen();
            p.Initialize(position, Direction * velocity, acceleration, rotation, scale, lifetime);


        }
        /// <summary>
        /// Builds a unit vector from a sampled angle. Y is negated because screen Y grows downward,
        /// so an angle of pi/2 gives (0, -1), which points up.
        /// </summary>
        public Vector2 GetDirection()
        {
            float radian = Radians.RandomRadians();
            Vector2 direction = Vector2.Zero;
            direction.Y = -(float)Math.Sin(radian);
            direction.X = (float)Math.Cos(radian);
            return direction;
        }
        #endregion
        /// <summary>
        /// SaveData writes obid first. ver is the format version written next, and the checks for 2
        /// and 3 in RetriveData depend on it.
        /// </summary>
        public short obid = 15;
        private byte ver = 3;

        /// <summary>
        /// Leaves every range unset and the system inactive. The caller must assign settings and
        /// call InitializeParticleSystem, as Clone does, before the system runs.
        /// </summary>
        public TimePointParticle()
        {
            MyTexture = null;
            IsActive = false;

        }

        public TimePointParticle(string _TextureKey, int _Particles, string _Rotation, string _Scale,
            string _AccelerationX,
            string _AccelerationY,
            string _LifeTime,
            string _Velocity,
            string _Radius,
            string _RangeX,
            string _RangeY,
            Color _Color,
            string _Name,
            EBlendState _Blend,
            Vector2 _Position,
            string _WaitTime)
        {
            // Each range argument is a text form parsed by GameHelper.GetMinMax, and
            // GenerateConstructor writes its arguments in this same order. Assigning Blend runs
            // SetBlend, so BlendMode is ready before the first Draw, and AlphaMode is always
            // turned on here.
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
            WaitTime = GameHelper.GetMinMax(_WaitTime);
            AlphaMode = true;
            InitializeParticleSystem();
        }


        /// <summary>
        /// Wraps a value in double quotes so it becomes a string literal in the generated code.
        /// </summary>
        private string PackValue(string _Value)
        {
            return  "\"" +_Value + "\"" ;
        }
        /// <summary>
        /// Produces one C# statement that calls the long constructor with the current settings,
        /// with ranges written in their ToString form; Blend Additive, for example, yields
        /// EBlendState.Additive. MyTexture must be set, since its Key is read. Adding a constructor
        /// parameter means changing this string as well.
        /// </summary>
        public string GenerateConstructor()
        {
            string color = "Color.FromNonPremultiplied(" + ObiectColor.R + "," + ObiectColor.G + "," + ObiectColor.B + "," + ObiectColor.A + ")";

            string generatedcode = "";
            generatedcode +=
"ob = (IDrawAbleComponent)new TimePointParticle("
 + PackValue(MyTexture.Key) + ","
+ particlesnumber + ","
+ PackValue(Rotation.ToString()) + ","
+ PackValue(Scale.ToString()) + ","
+ PackValue(AccelerationX.ToString()) + ","
+ PackValue(AccelerationY.ToString()) + ","
+ PackValue(LifeTime.ToString()) + ","
+ PackValue(Velocity.ToString()) + ","
+ PackValue(Radians.ToString()) + ","
+ PackValue(RangeX.ToString()) + ","
+ PackValue(RangeY.ToString()) + ","
+ color + ","
+ PackValue(Name) + ",EBlendState." + Blend + ",new Vector2(" + GameHelper.FloatToString(Position.X) + "," + GameHelper.FloatToString(Position.Y) + ")," 
+PackValue(WaitTime.ToString()) + ");";


            return generatedcode;
        }

        /// <summary>
        /// Copies the settings into a fresh object and builds its own particle array, so the clone
        /// shares the texture but not the particle state. KolizjaWlaczona goes through its setter
        /// and keeps the editor check, and level is then taken from the edited level.
        /// </summary>
        public object Clone()
        {

            var p = new TimePointParticle();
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
            p.AlphaMode = AlphaMode;
            p.WaitTime = WaitTime;
            p.KolizjaWlaczona = kolizjawlaczona;
            p.collision = collision;
            p.mysound = mysound;
            p.InitializeParticleSystem();

            p.level = EditorControl.EditedLevel;
            return p;
        }

        /// <summary>
        /// Copies the settings into a ParalaxTimePointParticle, where this type's Rotation and
        /// Scale ranges go into RRotation and RScale. WaitTime, collision and sound settings are
        /// not part of the copy.
        /// </summary>
        public ParalaxTimePointParticle ConvertParticle()
        {
            var p = new ParalaxTimePointParticle();
            p.MyTexture = MyTexture;
            p.Position = Position;
            p.ParticlesNumber = ParticlesNumber;
            p.OldNumber = OldNumber;
            p.RRotation = Rotation;
            p.RScale = Scale;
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
            p.AlphaMode = AlphaMode;
            p.InitializeParticleSystem();

            return p;
        }

        #region IGameSerializable Members
        [System.ComponentModel.Browsable(false)]
        public short ObID
        {
            get
            {
                return obid;
            }
            set
            {
                obid = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public byte Ver
        {
            get
            {
                return ver;
            }
            set
            {
                ver = value;
            }
        }
        /// <summary>
        /// The write order is the file format, and RetriveData reads the same sequence after the
        /// ObID. Enums are stored as int. MyTexture must be set, because its key is written.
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
            w.Write(WaitTime);
            w.Write(kolizjawlaczona);
            w.Write((int)MySound);

        }
        public void RetriveData(SerializerReader r)
        {
            // Reading starts at the version byte, so the stream must be positioned past the ObID.
            // This local ver shadows the field, so the object keeps version 3 and saves again in
            // the current layout.
            var ver =r.ReadByte();



            var TexKey = r.ReadString();
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(TexKey);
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
            WaitTime = r.ReadUnitRange();
            // The particles are built before the versioned fields are read, and those fields do
            // not change the particle state.
            InitializeParticleSystem();

            if (ver >= 2)
            {
                // Data from version 1 ends before this flag and keeps collision off.
                kolizjawlaczona = r.ReadBool();

                try
                {
                    // The field is set directly, skipping the editor check. If reading the loading
                    // level fails, collision is turned off.
                    if (kolizjawlaczona) { level = GameSerializer.LoadLevel; }
                }
                catch { kolizjawlaczona = false; level = null; }

            }

            if (ver >= 3)
            {
                // Only version 3 data carries the sound; older data keeps the default.
                MySound = (ESoundType)r.ReadInt();
            }


        }
        #endregion


   }
}
