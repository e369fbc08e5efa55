/*
 * Runs a level object the player can bounce off. It either stays in place, optionally bobbing, or
 * rises a fixed distance each update. When stomped, or when its random lifetime runs out, it plays
 * its blow animation, fires an explosion particle and a sound, hides, waits, fades back in and
 * respawns at its start point. Update drives this as a state machine over ObiectHide,
 * ObiektWybucha, CurrentTime and Alpha. The collision methods only set ObiektWybucha, and Update
 * later turns a finished blow animation into the hidden state. LoadTextures must run before Update
 * or Draw, because it creates AniPlayer and the frame metrics; the constructors, Clone and
 * RetriveData all call it.
 */
using System;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.ComponentModel;
using System.Drawing;

namespace Cleaner
{
    /// <summary>
    /// Game object used by both the editor and the running game. The Category and Description
    /// attributes group and label its properties in a property grid, and IGameSerializable lets it
    /// be written and restored through SaveData and RetriveData.
    /// </summary>
    [Serializable]
    public class Banka : AControlObiect,IObiect,ICloneable,IGameSerializable,IObiectReaction
    {
        /// <summary>
        /// Fixed identity values returned by Group, ClassName and ID; every instance reports the
        /// same three.
        /// </summary>
        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "Banka";
        public const int ThisID = 0x12;

        [Category("Informacje o Obiekcie")]
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group 
        {
            get 
            {
                return ThisObiectGroup;
            }
        }

        [Category("Informacje o Obiekcie")]
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName 
        {
            get 
            {
                return ThisClassName;
            }
        }

        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID 
        {
            get 
            {
                return ThisID;
            }
        }

        /// <summary>
        /// Free label used by the editor; the parameterless constructor fills in a placeholder and
        /// the other constructors overwrite it.
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get;set;}

        //Bardzo wazny parametr - mowi o lokalnym obszarze zajmowanym przez obiekt na warstwie SCENY!!!
        //Nic wykraczaja poza Scene!!!
        // W obiektach AControl ten parametr jest w przyblizeniu rowny texturze obiektu...
        [Category("Parametry Obiektu")]
        [Description("False - zabija jednego i drugiego. True - zabija Demona")]
        public override Microsoft.Xna.Framework.Rectangle RectArea
        {
            // Treats Position as the frame's center point, so the top-left corner is Position
            // minus the scaled FrameCenter and the size is the scaled frame. Each term is cast to
            // int separately. Example: Position (100,50), FrameCenter (16,16), a 32x32 frame and
            // skala 2 give (68,18,64,64). It ignores the bob offset.
            get 
            {
                return new Microsoft.Xna.Framework.Rectangle((int)(Position.X - (int)(skala * FrameCenter.X)), (int)(Position.Y - (int)(skala * FrameCenter.Y)), (int)(skala * FrameWidth), (int)(skala * FrameHeight));
            }
        }

        //Zeczywisty obszar kolizyjny obiektu. Kolizje przeliczane sa bezpowrotnie na ten obszar - staly.
        //Nie mozna go zmieniac!!!
        [Category("Typ kolizji jaki posiada ten obiekt")]
        [Description("Zeczywisty obszar kolizyjny tego Obiektu ")]
        public override Microsoft.Xna.Framework.Rectangle BoundingRectangle
        {
            // Scales LocalBound, the hit box inside the frame, around the same center point as
            // RectArea. Only a floating, standing object is lifted by offset, so the hit box moves
            // with the sprite Draw shows. Math.Ceiling rounds each coordinate and size up.
            // Example: Position.X 100, skala 1, FrameCenter.X 16 and LocalBound.X 4 give a left
            // edge of 88.
            get
            {
                int lewax = 0;
                int gornay = 0;

                if (TrybBanki == ETrybBanki.StoiwMiejscu && PlywajacaBanka)
                {
                    lewax = (int)Math.Ceiling((Position.X - skala * FrameCenter.X + skala * LocalBound.X));
                    gornay = (int)Math.Ceiling((Position.Y - offset - skala * FrameCenter.Y + skala * LocalBound.Y));
                }
                else
                {
                    lewax = (int)Math.Ceiling((Position.X - skala * FrameCenter.X + skala * LocalBound.X));
                    gornay = (int)Math.Ceiling((Position.Y - skala * FrameCenter.Y + skala * LocalBound.Y));
                }
                return new Microsoft.Xna.Framework.Rectangle(lewax, gornay,(int)Math.Ceiling(skala * LocalBound.Width), (int)Math.Ceiling(skala * LocalBound.Height));
            }
        }

        /// <summary>
        /// Always reports a fixed string and discards assignments; the real textures come from
        /// KluczTextury through LoadTextures.
        /// </summary>
        public override string ObiectTexture
        {
            get
            {
                return "Brak textury";
            }
            set
            {
               
            }
        }

        /// <summary>
        /// Shared scale used by RectArea and BoundingRectangle; the Skala property passes it to
        /// AniPlayer.Draw.
        /// </summary>
        protected float skala = 1f;
        [Category("Parametry Obiektu")]
        [Description("Okresla skale tego obiektu")]
        public float Skala
        {
            get
            {
                return skala;
            }
            set
            {
                skala = value;
            }
        }

        private EExplosionType explosion = EExplosionType.Wybuch_Banki_Odbijajacej;
        [Description("Typ explozji")]
        [Category("Parametry Obiektu")]
        public EExplosionType Explosion
        {
            get
            {
                return explosion;
            }
            set
            {
                 // The setter also calls SetExplosion, so changing the type replaces MyExplosion.
                 // Clone and RetriveData rely on this to build the particle.
                 explosion = value;
                 SetExplosion(explosion);
            }
        }

      
        /// <summary>
        /// Pixels subtracted from Y on each Update while a LeciDoGory object is rising; the amount
        /// is not scaled by elapsed time.
        /// </summary>
        private float predkosc = 3f;
        [Description("Predkosc spadania pocisku")]
        [Category("Parametry Obiektu")]
        public float Predkosc
        {
            get
            {
                return predkosc;
            }
            set
            {
                predkosc = value;
            }
        }

        /// <summary>
        /// Seconds counted in CurrentTime while hidden before the fade-in begins.
        /// </summary>
        private float czasukrycia = 2f;
        [Description("Czas respawnu tego obiektu")]
        [Category("Parametry Obiektu")]
        public float CzasUkrycia
        {
            get
            {
                return czasukrycia;
            }
            set
            {
                czasukrycia = value;
            }
        }

        /// <summary>
        /// Cue played, through GameSounds, at each burst.
        /// </summary>
        ESoundType dzwiekrozprysku = ESoundType.bubble;
        [Description("Dzwiek sopla przy oderwaniu sie jego od podloza")]
        [Category("Parametry Obiektu")]
        public ESoundType DzwiekRozprysku
        {
            get { return dzwiekrozprysku; }
            set { dzwiekrozprysku = value; }
        }

        /// <summary>
        /// Selects which branch of Update runs: StoiwMiejscu stays put, LeciDoGory rises and bursts
        /// by itself when its lifetime ends.
        /// </summary>
        private ETrybBanki trybbanki;
        [Description("Okresla jak dziala banka")]
        [Category("Parametry Obiektu")]
        public ETrybBanki TrybBanki
        {
            get
            {
                return trybbanki;
            }
            set
            {
                trybbanki = value;
            }
        }

        /// <summary>
        /// Range from which each lifetime in BierzaczyCzasPokazania is drawn with RandomBetwen; the
        /// default range is 2 to 4.
        /// </summary>
        private UnitRange czaspokazania = new UnitRange(2f,4f);
        [Description("Okresla czas zycia banki")]
        [Category("Parametry Obiektu")]
        public UnitRange CzasPokazania
        {
            get
            {
                return czaspokazania;
            }
            set
            {
                czaspokazania = value;
            }
        }

        /// <summary>
        /// Added to StartupPosition on respawn only when TrybZasieguON is set; the default zero
        /// range adds nothing.
        /// </summary>
        UnitRange zasiegpojawianiax = new UnitRange(0f, 0f);
        [Description("Zasieg pojawiania na osi X w pixelach")]
        [Category("Parametry Obiektu")]
        public UnitRange ZasiegPojawianiaX
        {
            get
            {
                return zasiegpojawianiax;
            }
            set
            {
                zasiegpojawianiax = value;
            }
        }

        UnitRange zasiegpojawianiay = new UnitRange(0f, 0f);
        [Description("Zasieg pojawiania na osi Y w pixelach")]
        [Category("Parametry Obiektu")]
        public UnitRange ZasiegPojawianiaY
        {
            get
            {
                return zasiegpojawianiay;
            }
            set
            {
                zasiegpojawianiay = value;
            }
        }

        /// <summary>
        /// Only matters in StoiwMiejscu mode, where Update, BoundingRectangle and Draw all use
        /// offset.
        /// </summary>
        private bool plywajacabanka = true;
        [Description("OBanka plywa jak gem")]
        [Category("Parametry Obiektu")]
        public bool PlywajacaBanka
        {
            get
            {
                return plywajacabanka;
            }
            set
            {
                plywajacabanka = value;
            }
        }

        /// <summary>
        /// Gates the random respawn shift taken from ZasiegPojawianiaX and ZasiegPojawianiaY.
        /// </summary>
        private bool trybzasieguon = false;
        [Description("TRUE - wlacza dodatkowe losowanie zasiegu przy pojawianiu sie")]
        [Category("Parametry Obiektu")]
        public bool TrybZasieguON
        {
            get
            {
                return trybzasieguon;
            }
            set
            {
                trybzasieguon = value;
            }
        }

        /// <summary>
        /// Passed to PlayerJump when a player whose IsNormal is true bounces on this object.
        /// </summary>
        protected float normaljumppower = 0.9f;
        [Description("Sila wybicia normalnego playera")]
        [Category("Zasieg Szybkosc")]
        public float NormalJumpPower
        {
            get
            {
                return normaljumppower;
            }
            set
            {
                normaljumppower = value;
            }
        }

        /// <summary>
        /// Passed to PlayerJump when the bouncing player's IsNormal is false.
        /// </summary>
        protected float demonjumppower = 1.05f;
        [Description("Sila wybicia demonicznego playera")]
        [Category("Zasieg Szybkosc")]
        public float DemonJumpPower
        {
            get
            {
                return demonjumppower;
            }
            set
            {
                demonjumppower = value;
            }
        }

        public Animation TexturaStania;
        public Animation TexturaWybuchu;
        public AnimationPlayer AniPlayer;
        public Vector2 StartupPosition = Vector2.Zero;
        /// <summary>
        /// Multiplies ObiectColor in Draw; it is 0 right after hiding and 1 while visible.
        /// </summary>
        private float Alpha = 1f;
        /// <summary>
        /// Added to Alpha once per hidden Update after CzasUkrycia, so fading from 0 back to 1
        /// takes about 100 updates.
        /// </summary>
        private float AlphaChange = 0.01f;
        /// <summary>
        /// Pivot of the frame, copied from the stand animation in LoadTextures.
        /// </summary>
        public Vector2 FrameCenter = Vector2.Zero;

        /// <summary>
        /// One timer serving two states: while visible it counts toward BierzaczyCzasPokazania, and
        /// while hidden it counts toward CzasUkrycia. It is reset at each transition.
        /// </summary>
        public float CurrentTime;
        bool ObiectHide;
        public Level level;
        public ExplosionParticle MyExplosion;
        /// <summary>
        /// True from the moment a burst starts, through collision or lifetime expiry, until the
        /// respawn fade finishes. While it is set, CollisionDetect ignores everything.
        /// </summary>
        bool ObiektWybucha = false;
        /// <summary>
        /// Current lifetime, drawn from CzasPokazania at each reset and after each self-burst.
        /// </summary>
        float BierzaczyCzasPokazania;
        /// <summary>
        /// Vertical bob in pixels, up to a quarter of FrameHeight either way. Draw and
        /// BoundingRectangle subtract it from Y.
        /// </summary>
        public float offset = 0f;

        protected EObiectRecation graczreakcja = EObiectRecation.BrakReakcji;
        [Description("Okresla rodzaj reakcji na smierc badz  zmiane swiata playera")]
        [Category("Parametry Obiektu")]
        public EObiectRecation GraczReakcja 
        {
            get
            {
                return graczreakcja;
            }
            // Moves this object's registration in the level from the old reaction to the new one.
            // While level is null the new value is not stored, which is why Clone and RetriveData
            // assign level first.
            set
            {
                if (level != null)
                {
                    level.RemoveWordChangeReactionObiect(this, graczreakcja);
                    graczreakcja = value;
                    level.AddWordChangeReactionObiect(this, graczreakcja);
                }
            }
        }

        private bool autodelete = false;
        /// <summary>
        /// Hidden from the property grid by Browsable(false).
        /// </summary>
        [Browsable(false)]
        public bool AutoDelete
        {
            get
            {
                return autodelete;
            }
            set
            {
                autodelete = value;
            }
        }

        #region Metody

        /// <summary>
        /// Fetches the particle for the given type and places it on scene layer 9.
        /// </summary>
        public void SetExplosion(EExplosionType _Type)
        {
            MyExplosion = ExplosionParticle.GetParticle(_Type);
            MyExplosion.SceneLayer = 9;
        }

        /// <summary>
        /// Returns the object to its starting, visible, unburst state with a newly drawn lifetime
        /// and no bob.
        /// </summary>
        public void StartReaction()
        {
            CurrentTime = 0f;
            ObiectHide = false;
            Position = StartupPosition;
            Alpha = 1f;
            ObiektWybucha = false;
            BierzaczyCzasPokazania = CzasPokazania.RandomBetwen();
            offset = 0f;
        }

        /// <summary>
        /// Same reset as StartReaction.
        /// </summary>
        public override void RestartElement()
        {
            CurrentTime = 0f;
            ObiectHide = false;
            Position = StartupPosition;
            Alpha = 1f;
            ObiektWybucha = false;
            BierzaczyCzasPokazania = CzasPokazania.RandomBetwen();
            offset = 0f;
        }

        /// <summary>
        /// In edit mode it repeats the full reset on every call and re-adds itself to the scene, so
        /// the editor always shows the resting pose at StartupPosition. In game mode it advances
        /// the visible or hidden state. The parametr flag gates the burst sound and scene
        /// registration.
        /// </summary>
        public override void Update(MyGameTime time,bool parametr)
        {
            float deltatime = (float)time.ElapsedGameTime.TotalSeconds;
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                CurrentTime = 0f;
                ObiektWybucha = false;
                ObiectHide = false;
                Position = StartupPosition;
                Alpha = 1f;
                BierzaczyCzasPokazania = CzasPokazania.RandomBetwen();
                AniPlayer.PlayAnimation(TexturaStania);
                offset = 0f;
                Scene.AddObject(this);
            }
            else 
            {
               

                // Visible state: Alpha is held at 1 and CurrentTime counts toward the lifetime.
                if (!ObiectHide)
                {
                    Alpha = 1f;
                    CurrentTime += deltatime;
                    if (TrybBanki == ETrybBanki.StoiwMiejscu)
                    {
                        if (PlywajacaBanka)
                        {
                            // The phase advances 3.25 radians per second, and Position.X times
                            // 0.75 offsets neighbouring objects so they bob out of step. With
                            // FrameHeight 40 the bob swings between -10 and +10 pixels.
                            double currentTime = time.TotalGameTime.TotalSeconds * 3.25 + Position.X * 0.75;
                            offset = (float)(Math.Cos(currentTime) * 0.25f * FrameHeight);
                        }
                        if (!ObiektWybucha)
                        {
                            AniPlayer.PlayAnimation(TexturaStania);      
                        }
                        else
                        {
                            AniPlayer.PlayAnimation(TexturaWybuchu);
                        }
                    }
                    else if (TrybBanki == ETrybBanki.LeciDoGory)
                    {
                        // Rising stops once the burst starts, so the blow animation plays where
                        // the object was when it burst.
                        if(!ObiektWybucha)
                            position.Y = position.Y - Predkosc;

                        // Lifetime expiry starts the burst once. ObiektWybucha blocks this branch
                        // from firing again, and a new lifetime is drawn for the next cycle.
                        if (CurrentTime >= BierzaczyCzasPokazania && !ObiektWybucha)
                        {
                            ObiektWybucha = true;
                            AniPlayer.PlayAnimation(TexturaWybuchu);
                            MyExplosion.StartExpolosion(position);
                            CurrentTime = 0f;
                            BierzaczyCzasPokazania = CzasPokazania.RandomBetwen();

                            if (parametr)
                            {
                                // The listener position is level.MyPlayer, so level must already
                                // be set.
                                GameSounds.Play3DCue(GameSounds.GetSound(DzwiekRozprysku), new Vector3(Position, 0),
                                new Vector3(level.MyPlayer.Position, 0), EAudioEffect.Effect3DDistance);
                            }
                        }
                        else if (!ObiektWybucha)
                        {
                            AniPlayer.PlayAnimation(TexturaStania);
                        }
                        else
                        {
                            AniPlayer.PlayAnimation(TexturaWybuchu);
                        }
                    }
                }
                else
                {
                    // Hidden state: the stand animation is selected again and the timer counts
                    // toward CzasUkrycia before Alpha climbs back. Reaching 1 clears both flags,
                    // making the object visible and collidable again.
                    CurrentTime += deltatime;
                    AniPlayer.PlayAnimation(TexturaStania);
                    if (TrybBanki == ETrybBanki.StoiwMiejscu)
                    {
                        if (PlywajacaBanka)
                        {
                            double currentTime = time.TotalGameTime.TotalSeconds * 3.25 + Position.X * 0.75;
                            offset = (float)(Math.Cos(currentTime) * 0.25f * FrameHeight);
                        }
                        if (CurrentTime >= CzasUkrycia)
                        {
                            Alpha += AlphaChange;
                            if (Alpha >= 1f)
                            {
                                CurrentTime = 0f;
                                Alpha = 1f;
                                ObiektWybucha = false;
                                ObiectHide = false;
                            }
                        }
                    }
                    else if (TrybBanki == ETrybBanki.LeciDoGory)
                    {
                        if (CurrentTime >= CzasUkrycia)
                        {
                            Alpha += AlphaChange;
                            if (Alpha >= 1f)
                            {
                                CurrentTime = 0f;
                                Alpha = 1f;
                                ObiektWybucha = false;
                                ObiectHide = false;
                            }
                        }
                    }
                }


                if (Scene.SceneMode == EGameMode.GameMode)
                {
                    // The particle and animation only advance in GameMode, so the blow animation
                    // can only finish here.
                    MyExplosion.Update(time,parametr);
                    AniPlayer.UpdatePlayer(time);

                    // Switches to hidden only after the blow animation reports IsFinished. It
                    // snaps back to StartupPosition with Alpha 0, so the fade-in happens at the
                    // start point.
                    if (!ObiectHide && ObiektWybucha && AniPlayer.IsFinished)
                    {
                        CurrentTime = 0f;
                        ObiectHide = true;
                        Alpha = 0f;
                        Position = StartupPosition;

                        if (TrybZasieguON)
                        {
                            // Position is reset to StartupPosition first, so the random shifts do
                            // not pile up across respawns.
                            position.X += ZasiegPojawianiaX.RandomBetwen();
                            position.Y += ZasiegPojawianiaY.RandomBetwen();
                        }
                    }

                    // Registers for drawing this frame only when parametr is set.
                    if(parametr)
                       Scene.AddObject(this);
                }
            }
        }
       

        /// <summary>
        /// Colour is multiplied by Alpha, so a hidden object is transparent and becomes visible as
        /// the fade progresses. A floating standing object is drawn raised by offset, matching
        /// BoundingRectangle.
        /// </summary>
        public override void Draw(MyGameTime time)
        {
            if (TrybBanki == ETrybBanki.StoiwMiejscu && PlywajacaBanka)
            {
                Vector2 newpos=Position;
                newpos.Y = newpos.Y - offset;
                AniPlayer.Draw(time, newpos, myeffect, ObiectColor*Alpha, Skala, 0f);
            }
            else
            {
                AniPlayer.Draw(time, Position, myeffect, ObiectColor * Alpha, Skala, 0f);
            }
        }

        /// <summary>
        /// Hidden or bursting objects ignore every collider. Players go through PlayerCollision.
        /// Any other collider is pushed out by the overlap depth and told this object's Collision
        /// type. Only a player bounce can return true.
        /// </summary>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool reakcja = false;

            if (ObiectHide || ObiektWybucha)
            {
                return false;
            }

            if (_Collider.Collision == ECollisionType.Player)
            {
                reakcja=PlayerCollision(_Collider);
            }
            else
            {
                Microsoft.Xna.Framework.Rectangle rectBoth = BoundingRectangle;
                Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, rectBoth);

                if (depth != Vector2.Zero)
                {
                    _Collider.CollisionAct(Collision, depth);
                }
            }

            return reakcja;

        }

        /// <summary>
        /// Visits the tiles under BoundingRectangle. Example: with tiles 32 wide, an object
        /// spanning x 70 to 130 checks columns 2 to 4. Only the first non-passable, non-wall tile
        /// that reports a hit counts: it hides the object and starts the explosion.
        /// </summary>
        public void HandleCollision(MyGameTime time)
        {
            Microsoft.Xna.Framework.Rectangle objectrectEx = BoundingRectangle;
            bool colisiondetect = false;

            int leftTile = (int)Math.Floor((float)objectrectEx.Left / AbTile.Width);
            int rightTile = (int)Math.Floor((float)objectrectEx.Right / AbTile.Width);
            int topTile = (int)Math.Floor((float)objectrectEx.Top / AbTile.Height);
            int botomTile = (int)Math.Floor((float)objectrectEx.Bottom / AbTile.Height);

            for (int y = topTile; y <= botomTile; ++y)
            {
                for (int x = leftTile; x <= rightTile; ++x)
                {
                    Tile tile = level.LevelWorlds[(int)level.WorldType].GetTile(x, y);

                    if (tile.Collision != ECollisionType.Passable && tile.Collision != ECollisionType.Wall && !colisiondetect)
                    {
                        if (tile.CollisionDetect(this))
                        {
                            objectrectEx = BoundingRectangle;
                            colisiondetect = true;
                            ObiectHide = true;
                            MyExplosion.StartExpolosion(Position);
                        }

                    }

                }
            }
        }

        bool PlayerCollision(ICollidableObiect _Collider)
        {
            // The cast assumes the caller routed only colliders whose Collision is Player here, as
            // CollisionDetect does.
            Player myplayer=(Player)_Collider;

            bool RozjebaneWieprzowiny = false;

            Microsoft.Xna.Framework.Rectangle rectBoth = BoundingRectangle;
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, rectBoth);

            if (depth != Vector2.Zero)
            {
                float absDepthX = Math.Abs(depth.X);
                float absDepthY = Math.Abs(depth.Y);
                // 35 percent of the hit-box height, using integer division; a height of 40 gives
                // 14. A player's ProviousButton at or above Top plus pad counts as landing from
                // above.
                int pad = (35 * rectBoth.Height) / 100;

                    // Marks the player grounded when ProviousButton is at or above the top edge; a
                    // player with IsNormal false is marked only when not on a wall.
                    if (myplayer.ProviousButton <= rectBoth.Top)
                    {
                        if (myplayer.IsNormal)
                        {
                            myplayer.IsOnGround = true;
                        }
                        else
                        {
                            if (!myplayer.IsOnWall)
                                myplayer.IsOnGround = true;
                        }
                    }

                    // Shallower Y overlap means contact from above or below. A landing within pad
                    // moves the player out by depth.Y, bounces them with the power for their form
                    // and starts the burst. This branch returns true even when no bounce happened.
                    if (absDepthY < absDepthX)
                    {
                        // Resolve the collision along the Y axis.
                        if (myplayer.IsNormal)
                        {
                            if (myplayer.ProviousButton <= (rectBoth.Top+pad))
                            {
                                _Collider.Position = new Vector2(_Collider.Position.X,
                                    _Collider.Position.Y + depth.Y);

                                myplayer.PlayerJump(NormalJumpPower, true);
                                ObiektWybucha = true;
                                MyExplosion.StartExpolosion(Position);

                                GameSounds.Play3DCue(GameSounds.GetSound(DzwiekRozprysku), new Vector3(Position, 0),
                                new Vector3(level.MyPlayer.Position, 0), EAudioEffect.Effect3DDistance);
                            }
                        }
                        else
                        {
                            if (myplayer.ProviousButton <= (rectBoth.Top + pad))
                            {

                                _Collider.Position = new Vector2(_Collider.Position.X,
                                      _Collider.Position.Y + depth.Y);

                                myplayer.PlayerJump(DemonJumpPower, true);
                                ObiektWybucha = true;
                                MyExplosion.StartExpolosion(Position);

                                GameSounds.Play3DCue(GameSounds.GetSound(DzwiekRozprysku), new Vector3(Position, 0),
                                new Vector3(level.MyPlayer.Position, 0), EAudioEffect.Effect3DDistance);

                            }

                        }

                        RozjebaneWieprzowiny = true;

                    }
                    else
                    {
                        //Object skacze
                        if (myplayer.ProviousButton <= (rectBoth.Top + pad))
                        {
                            if (myplayer.IsNormal)
                            {
                                myplayer.PlayerJump(NormalJumpPower, true);
                                ObiektWybucha = true;
                                MyExplosion.StartExpolosion(Position);

                                GameSounds.Play3DCue(GameSounds.GetSound(DzwiekRozprysku), new Vector3(Position, 0),
                                new Vector3(level.MyPlayer.Position, 0), EAudioEffect.Effect3DDistance);
                            }
                            else
                            {
                                myplayer.PlayerJump(DemonJumpPower, true);
                                ObiektWybucha = true;
                                MyExplosion.StartExpolosion(Position);

                                GameSounds.Play3DCue(GameSounds.GetSound(DzwiekRozprysku), new Vector3(Position, 0),
                                new Vector3(level.MyPlayer.Position, 0), EAudioEffect.Effect3DDistance);

                            }

                            RozjebaneWieprzowiny = true;

                        }
                    }
            }

            // Called on every path through this method, including when depth is zero.
            myplayer.CollisionAct(Collision, depth);

            return RozjebaneWieprzowiny;
        }

        /// <summary>
        /// Being pushed by other objects has no effect on this object.
        /// </summary>
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
            
        }

        /// <summary>
        /// Makes the edited Position the new start point, so resets and respawns use where the
        /// object was moved to.
        /// </summary>
        public override void ChangeParametrs()
        {
            StartupPosition = Position;
        }

        #endregion

        /// <summary>
        /// Base key to which "stand" and "blow" are appended; it is saved and reused by Clone.
        /// </summary>
        public string KluczTextury = "";

        /// <summary>
        /// Frame size, center and hit box are copied from the stand animation only, so RectArea and
        /// BoundingRectangle keep the standing frame's geometry during the blow animation. A new
        /// AnimationPlayer replaces any earlier one.
        /// </summary>
        public void LoadTextures(string _TextureKey,MemoryMenager _Memory)
        {
            KluczTextury = _TextureKey;
            TexturaStania = new Animation(_TextureKey+"stand", _Memory,true);
            TexturaWybuchu = new Animation(_TextureKey + "blow", _Memory,false);

            LocalBound=TexturaStania.LocalBound;
            FrameWidth = TexturaStania.FrameWidth;
            FrameHeight = TexturaStania.FrameHeight;
            FrameCenter = TexturaStania.FrameCenter;
            
            AniPlayer = new AnimationPlayer();
            AniPlayer.PlayAnimation(TexturaStania);
        }

        /// <summary>
        /// Draws the first lifetime; CzasPokazania must already hold its final range.
        /// </summary>
        public void Initialize()
        {
            BierzaczyCzasPokazania = CzasPokazania.RandomBetwen();
        }

        /// <summary>
        /// Leaves AniPlayer, textures and MyExplosion unset; callers such as Clone must call
        /// LoadTextures and set Explosion before use.
        /// </summary>
        public Banka()
        {
            mytexture = null;
            Name = "Pusty obiekt";
        }

        /// <summary>
        /// Editor-placement constructor. It takes level from EditorControl.EditedLevel and creates
        /// the particle from the default explosion type before drawing the first lifetime.
        /// </summary>
        public Banka(string _TextureKey,MemoryMenager _Memory, string _Name,Vector2 _Position)
        {
            IsAlive=true;
            IsHiden = true;
            level = EditorControl.EditedLevel;

            LoadTextures( _TextureKey, _Memory);

            Name = _Name;
            Position = _Position;
            StartupPosition = _Position;
            SceneLayer = 4;
            Collision = ECollisionType.Jumper;
            ObiectColor =Microsoft.Xna.Framework.Color.White;
            MyEffect = 0;

            SetExplosion(Explosion);
            Initialize();
        }

        /// <summary>
        /// Textures come from static memory in edit mode and from dynamic memory otherwise. The
        /// clone's StartupPosition is this object's current Position. level is copied before
        /// GraczReakcja so that setter registers the clone. Initialize runs last so the lifetime
        /// uses the copied CzasPokazania.
        /// </summary>
        public object Clone()
        {
            Banka clone = new Banka();
            clone.IsAlive = true;
            clone.IsHiden = true;
            clone.level = level;

            if (Scene.SceneMode == EGameMode.EditMode)
            {
                clone.LoadTextures(KluczTextury, GameServices.StaticMemory);
            }
            else
            {
                clone.LoadTextures(KluczTextury, GameServices.DynamicMemory);
            }
            clone.Name = Name;

            clone.Position = Position;
            clone.SceneLayer = SceneLayer;
            clone.Collision = Collision;
            clone.ObiectColor = ObiectColor;
            clone.LocalBound = LocalBound;
            clone.FrameHeight = FrameHeight;
            clone.FrameWidth = FrameWidth;
            clone.MyEffect = MyEffect;

            clone.StartupPosition = Position;
            clone.Explosion = Explosion;
            clone.Predkosc = Predkosc;
            clone.CzasUkrycia = CzasUkrycia;
            clone.DzwiekRozprysku = DzwiekRozprysku;
            clone.TrybBanki = TrybBanki;
            clone.CzasPokazania = CzasPokazania;
            clone.Skala = Skala;
            clone.ZasiegPojawianiaX = ZasiegPojawianiaX;
            clone.ZasiegPojawianiaY = ZasiegPojawianiaY;
            clone.TrybZasieguON = TrybZasieguON;
            clone.NormalJumpPower = NormalJumpPower;
            clone.DemonJumpPower = DemonJumpPower;
            clone.PlywajacaBanka = PlywajacaBanka;
            clone.GraczReakcja = GraczReakcja;

            clone.Initialize();

            return clone;
        }

        #region Serializacje

        /// <summary>
        /// Identifier written first by SaveData; RetriveData does not read it.
        /// </summary>
        public short obid=0x54;
        [Browsable(false)]
        public short ObID
        {
            get { return obid; }
            set { obid = value; }
        }

        /// <summary>
        /// Format version written by SaveData. RetriveData reads fields added in versions 2 and 3
        /// only when the stored version is high enough.
        /// </summary>
        byte ver=0x3;
        [Browsable(false)]
        public byte Ver
        {
            get { return ver; }
            set { ver = value; }
        }

        /// <summary>
        /// The write order must match the read order in RetriveData field for field.
        /// StartupPosition is saved rather than the current Position, so a reload starts at the
        /// start point.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);

            w.Write(KluczTextury);
            w.Write(Name);
            w.Write((int)Collision);

            w.Write(ObiectColor);
            w.Write(StartupPosition);
            w.Write(SceneLayer);
            w.Write((int)MyEffect);

            w.Write(Skala);
            w.Write((int)Explosion);
            w.Write(Predkosc);
            w.Write(CzasUkrycia);
            w.Write((int)DzwiekRozprysku);
            w.Write((int)TrybBanki);
            w.Write(ZasiegPojawianiaX);
            w.Write(ZasiegPojawianiaY);
            w.Write(CzasPokazania);
            w.Write(TrybZasieguON);
            w.Write(NormalJumpPower);
            w.Write(DemonJumpPower);
            w.Write(PlywajacaBanka);
            w.Write((int)GraczReakcja);
        }

        public void RetriveData(SerializerReader r)
        {
            // Reading starts at the version byte; ObID is not read here.
            byte aktualnaWersja=r.ReadByte();

            string texturekey;
            texturekey=r.ReadString();
            LoadTextures(texturekey, GameSerializer.MemoryType);

            Name = r.ReadString();
            Collision=(ECollisionType)r.ReadInt();

            IsAlive = true;
            IsHiden = true;

            ObiectColor = r.ReadColor();
            Position = r.ReadVector2();
            StartupPosition = Position;

            SceneLayer=r.ReadInt();
            MyEffect=(SpriteEffects)r.ReadInt();

            // Assigned before GraczReakcja is read, because that setter does nothing without a
            // level.
            level = GameSerializer.LoadLevel;
           
            Skala = r.ReadFloat();
            Explosion=(EExplosionType)r.ReadInt();
            Predkosc = r.ReadFloat();
            CzasUkrycia = r.ReadFloat();
            DzwiekRozprysku=(ESoundType)r.ReadInt();
            TrybBanki=(ETrybBanki)r.ReadInt();
            ZasiegPojawianiaX = r.ReadUnitRange();
            ZasiegPojawianiaY = r.ReadUnitRange();
            CzasPokazania = r.ReadUnitRange();
            TrybZasieguON = r.ReadBool();
            NormalJumpPower = r.ReadFloat();
            DemonJumpPower = r.ReadFloat();

            // Version 1 data keeps the default PlywajacaBanka of true, and data older than version
            // 3 keeps the default reaction, BrakReakcji.
            if (aktualnaWersja >= 0x2)
            {
                PlywajacaBanka = r.ReadBool();
            }

            if (aktualnaWersja >= 0x3)
            {
                GraczReakcja = (EObiectRecation)r.ReadInt();
            }
            
            // Draws the lifetime after CzasPokazania has been restored.
            Initialize();
        }
        #endregion
    }


}
