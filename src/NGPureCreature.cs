/*
 * Drives a tile-platformer enemy that stands or patrols around its startup position, falls under
 * gravity, may fire NGBolt projectiles at the player when the player enters a rectangle in front
 * of it, and dies from stomps, bolts or PlayerDie collisions before respawning after a random
 * delay. Update runs a state machine over Mode (IsStaying, IsMove, IsFire, IsDead, IsRespawn), and
 * in game mode then calls HandleCollision, which feeds CollisionAct through tile and
 * control-object collision checks. Editor properties hold the animation, death-effect and bolt
 * settings, and CreateBoltUnit copies the bolt settings into a BoltUnut for each shot.
 * LoadTextures must run before Update or Draw, because it creates AniPlayer and the animations
 * they use. SaveData and RetriveData share one field order, with RetriveData reading later fields
 * only for newer version bytes, and Clone copies the configuration into a fresh instance.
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
    /// <summary>
    /// Level files are written field by field by SaveData and read back by RetriveData below, in
    /// one fixed order.
    /// </summary>
    [Serializable]
    public class NGPureCreature : APureCreature, ICloneable, IObiect, IGameSerializable, IObiectReaction
    {
        /// <summary>
        /// Base texture key. The suffixes "run", "stand", "dead" and "fire" are appended to it to
        /// find the animations, and "stand" also names the editor icon.
        /// </summary>
        public string MyTexture = "";
        /// <summary>
        /// Added to Vl once per second of game time. With 50, Vl hits its cap of 7 after 0.14 s of
        /// falling.
        /// </summary>
        public float Gravity = 50f;
        /// <summary>
        /// Position before this frame's gravity step. After collisions it is compared with the new
        /// Y, and an unchanged Y zeroes Vl.
        /// </summary>
        public Vector2 LastPosition = Vector2.Zero;
        public const string ThisObiectGroup = "Creatures";
        public const string ThisClassName = "NGPureCreature";
        public const int ThisID = 16;

        /// <summary>
        /// Cached BoundingRectangle. HandleCollision refreshes it after each tile or control object
        /// that reports a collision, because those calls may have moved the creature.
        /// </summary>
        public Rectangle bound = new Rectangle();
        /// <summary>
        /// Used by Update, CreateBoltUnit, HandleCollision and RandomDirection's Auto case. It is
        /// set by the full constructor, Clone and RetriveData, and stays null after the
        /// parameterless constructor alone.
        /// </summary>
        Level level;

        /// <summary>
        /// Death particle effect, rebuilt by Inicjalize from deathparticle. It is started at each
        /// death and advanced only in game mode.
        /// </summary>
        public ExplosionParticle MyExplosion;
        /// <summary>
        /// Last bolt this creature fired, stored only when GinieOdPociskow is true, so
        /// CollisionDetect can tell it apart from other bolts. It is cleared once the bolt stops
        /// being alive and on every reset.
        /// </summary>
        public NGBolt WypuszczonyBolt = null;
        /// <summary>
        /// Muzzle particle started at each shot. SetExplosion builds it from rodzajexplozji.
        /// </summary>
        public ExplosionParticle MyBolt;
        EExplosionType deathparticle = EExplosionType.GinieciePotworaDomyslne;
        protected ESoundType dzwiekginiecia = ESoundType.GinieciePotwora;
        private EMonsterSide kierunakstania = EMonsterSide.Auto;

        /// <summary>
        /// Vertical fall speed in pixels per Update call. It grows with Gravity, is capped at 7 and
        /// is reset to 0 when a frame ends at the same Y it started at.
        /// </summary>
        public float Vl = 0f;
        /// <summary>
        /// True only while HandleCollision walks the tiles, so CollisionAct reverses direction for
        /// tile contacts but not for control objects.
        /// </summary>
        bool IsTileCollision;
        protected bool niesmiertelny = false;
        private bool ginieodpociskow = false;
        private bool autozabijanie = false;
        
        [Description("Grupa do jakiej nalzey ten Obiekt"), Category("Informacje o Obiekcie")]
        public string Group { get { return ThisObiectGroup; } }
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu"), Category("Informacje o Obiekcie")]
        public string ClassName { get { return ThisClassName; } }
        [Description("Unikalny numer Obiektu"), Category("Informacje o Obiekcie")]
        public int ID { get { return ThisID; } }
        [Category("Informacje o Obiekcie"), Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }
        [Category("Efekty tego obiektu"), Description("Okresla typ particli poz abiciu potwora")]
        public EExplosionType DeathParticle
        {
            get
            {
                return deathparticle;
            }
            set
            {
                deathparticle = value;
                // Rebuilds MyExplosion right away, so a new death particle type takes effect
                // without reloading.
                Inicjalize();
            }
        }
        [Category("Efekty tego obiektu"), Description("Okresla jaki dzwiek jest odtwarzany przy ginieciu potwora")]
        public ESoundType DzwiekGiniecia
        {
            get
            {
                return dzwiekginiecia;
            }
            set
            {
                dzwiekginiecia = value;
            }
        }
        [Category("Efekty tego obiektu"), Description("TRUE - Potwor jest niesmiertelny na skoki gracza i zabija gracza")]
        public bool Niesmiertelny
        {
            get
            {
                return niesmiertelny;
            }
            set
            {
                niesmiertelny = value;
            }
        }
        [Category("Efekty tego obiektu"), Description("TRUE - Potwor ginie od nie swoich pociskow")]
        public bool GinieOdPociskow
        {
            get { return ginieodpociskow; }
            set
            {
                ginieodpociskow = value;
            }
        }

        bool IsFireAnimation;
        [Category("Auto Zabijanie"), Description("TRUE - obiekt zabija nawet w trybie EasyMode")]
        public bool AutoZabijanie
        {
            get { return autozabijanie; }
            set
            {
                autozabijanie = value;
            }
        }

        /// <summary>
        /// Screen rectangle of the current animation frame, anchored at the scaled frame center.
        /// Example: Position (100,200), FrameCenter (16,32), scale 2 and a 32x64 frame give
        /// (68,136,64,128).
        /// </summary>
        public override Rectangle RectArea
        {
            get
            {
                Vector2 cent = AniPlayer.PlayedAnimation.FrameCenter;
                Rectangle Rect = new Rectangle((int)(Position.X - (int)((float)(scale) * cent.X)), (int)(Position.Y - (int)((float)(scale) * cent.Y)), (int)((float)scale * AniPlayer.PlayedAnimation.FrameWidth), (int)((float)scale * AniPlayer.PlayedAnimation.FrameHeight));
                return Rect;
            }
        }
        /// <summary>
        /// Loaded only when a "fire" texture exists. IsFireAnimation records whether it did, and
        /// shots use IsFire mode only when it is true.
        /// </summary>
        Animation FireAnimation;
        bool trybstaniaon = false;
        [Category("Tryb Stania"), Description("TRUE- potwor nie chodzi a stoi")]
        public bool TrybStaniaOn
        {
            get { return trybstaniaon; }
            // Leaving stand mode needs a "run" texture. Without one, the value is forced back to
            // true so the creature never enters IsMove with no run animation.
            set
            {
                bool VAL = value;
                if (VAL == false && GameServices.TextureSystem.TextureExist(MyTexture + "run") == false)
                {
                    trybstaniaon = true;
                }
                else if (VAL == false)
                {
                    // Reloads the run animation from static memory when walking is switched on.
                    runanimation = new Animation(MyTexture + "run", GameServices.StaticMemory, true);
                    trybstaniaon = value;
                }
                else
                {
                    trybstaniaon = value;
                }
            }
        }
        [Category("Tryb Stania"), Description("Okresla w jaka strone patrzy potwor")]
        public EMonsterSide KierunekStania
        {
            get { return kierunakstania; }
            set
            {
                kierunakstania = value;
            }
        }

        protected bool boltenabled = false;
        /// <summary>
        /// Pixels. It serves both as the maximum player distance for firing and as the width of the
        /// rectangle in front of the creature that the player must overlap.
        /// </summary>
        private float firedistance = 400f;
        /// <summary>
        /// Multiplies FrameCenter.Y to give the height of that fire rectangle. Example: 1.5 with
        /// FrameCenter.Y 32 gives 48 pixels, measured down from position.Y.
        /// </summary>
        private float wysokoscdystansuskala = 1f;
        private ESoundType firesound = ESoundType.PotworLodowy;
        /// <summary>
        /// Minimum number of seconds between shots, compared with FireCurrentTime.
        /// </summary>
        private float odstepstrzalu = 5f;
        private EExplosionType rodzajexplozji = EExplosionType.LodowyPotworWystzal;
        
        private bool boltfullupdated = false;
        /// <summary>
        /// Spawn offset for bolts, in unscaled pixels. Its X is mirrored by Direction and the whole
        /// vector is multiplied by Scale before use.
        /// </summary>
        private Vector2 offsetpocisku = Vector2.Zero;
        private bool rotacjapociskuwlaczona = false;
        private float rotacjapociskuwartosc = 0.03f;
        private Vector2 kierunek = new Vector2(1, 0);
        private float predkoscpocisku = 6f;
        private ENGWygladPocisku wygladpocisku = ENGWygladPocisku.PotworZimaSzlam;
        private bool krzywawlaczona = false;
        /// <summary>
        /// Curve control point in tile units relative to the spawn point. CreateBoltUnit converts
        /// it to pixels and mirrors its X by Direction.
        /// </summary>
        private Vector2 krzywaofset = Vector2.Zero;
        /// <summary>
        /// Curve end point in tile units, converted the same way unless GonGracza is also on.
        /// </summary>
        private Vector2 krzywakoniec = Vector2.Zero;
        private bool wlaczswiatlo = false;
        private float skalaswiatla = 1f;
        private Color kolorswiatla = Color.White;
        private bool teleportwlaczony = false;
        private Vector2 teleportposition = Vector2.Zero;
        private bool czaszyciawlaczony = false;
        private float czaszycia = 2f;
        private bool rozpryskwlaczony = false;
        private int iloscpociskow = 5;
        private bool gongracza = false;
        private bool przelacznikreakcja = false;
        /// <summary>
        /// Reaction kind under which the creature is registered in the level. Only the GraczReakcja
        /// setter changes the registration.
        /// </summary>
        protected EObiectRecation graczreakcja = EObiectRecation.BrakReakcji;
                
        [Category("Parametry Pocisku"), Description("TRUE- potwor strzela pociskami")]
        public bool BoltEnabled
        {
            get { return boltenabled; }
            set
            {
                boltenabled = value;
            }
        }

        [Category("Parametry Pocisku"), Description("Okresla odleglosc obiektu od playera na jaki eraguje potwor stzrelajac")]
        public float FireDistance
        {
            get { return firedistance; }
            set
            {
                firedistance = value;
            }
        }

        [Category("Parametry Pocisku"), Description("Okresla skale wysokosci dystansu reagowania na wystrzal pocisku")]
        public float WysokoscDystansuSkala
        {
            get { return wysokoscdystansuskala; }
            set
            {
                wysokoscdystansuskala = value;
            }
        }

        [Category("Parametry Pocisku"), Description("Dzwiek wystzalu pocisku z tego obiektu")]
        public ESoundType FireSound
        {
            get { return firesound; }
            set
            {
                firesound = value;
            }
        }

        [Category("Parametry Pocisku"), Description("Odstep czasowy pomiedzy wystrzalami pocisku")]
        public float OdstepWystrzalu
        {
            get { return odstepstrzalu; }
            set
            {
                odstepstrzalu = value;
            }
        }

        [Category("Parametry Pocisku"), Description("Typ explozji przy wsytzrale")]
        public EExplosionType RodzajExplozji
        {
            get { return rodzajexplozji; }
            set
            {
                rodzajexplozji = value;
                // Rebuilds MyBolt so the new muzzle particle is used at the next shot.
                SetExplosion(rodzajexplozji);
            }
        }

        /// <summary>
        /// Creates the muzzle particle and puts it on scene layer 9, the same layer NGBolt.GetBolt
        /// is given for the bolts.
        /// </summary>
        public void SetExplosion(EExplosionType _Type)
        {
            MyBolt = ExplosionParticle.GetParticle(_Type);
            MyBolt.SceneLayer = 9;
        }

        [Category("Parametry Pocisku"), Description("TRUE - wypuszcza pocisk ktory zawsze wylatuje z dziala( nawet daleko poza ekranem)")]
        public bool BoltFullUpdated
        {
            get { return boltfullupdated; }
            set
            {
                boltfullupdated = value;
            }
        }

        [Category("Parametry Pocisku"), Description("Odatkowy ofset dla wypuszczania pocisku czy wybuchu particli")]
        public Vector2 OfsetPocisku
        {
            get { return offsetpocisku; }
            set
            {
                offsetpocisku = value;
            }
        }

        [Category("Pocisk"), Description("TRUE - wlacza rotacje pocisku")]
        public bool RotacjaPociskuWlaczona
        {
            get { return rotacjapociskuwlaczona; }
            set
            {
                rotacjapociskuwlaczona = value;
            }
        }

        [Category("Pocisk"), Description("Predkosc rotacji pocisku")]
        public float RotacjaPociskuWartosc
        {
            get { return rotacjapociskuwartosc; }
            set
            {
                rotacjapociskuwartosc = value;
            }
        }

        [Category("Pocisk"), Description("Okresla kierunek wypuszczanego pocisku ")]
        public Vector2 KierunekPocisku
        {
            get { return kierunek; }
            set
            {
                kierunek = value;
            }
        }

        [Category("Pocisk"), Description("Predkosc poruszania sie wystrzelonego pocisku")]
        public float PredkoscPocisku
        {
            get { return predkoscpocisku; }
            set
            {
                predkoscpocisku = value;
            }
        }

        [Category("Pocisk"), Description("Typ wystrzeliwanego pocisku")]
        public ENGWygladPocisku WygladPocisku
        {
            get { return wygladpocisku; }
            set
            {
                wygladpocisku = value;
            }
        }

        [Category("Pocisk"), Description("TRUE - wlacza trajektorie lotu pocisku po krzywej")]
        public bool KrzywaWlaczona
        {
            get { return krzywawlaczona; }
            set
            {
                krzywawlaczona = value;
            }
        }

        [Category("Pocisk"), Description("Wychylenie krzywej od pozycji  startowej")]
        public Vector2 KrzywaOfset
        {
            get { return krzywaofset; }
            set
            {
                krzywaofset = value;
            }
        }

        [Category("Pocisk"), Description("Pozycja koncowa toru lotu pocisku")]
        public Vector2 KrzywaKoniec
        {
            get { return krzywakoniec; }
            set
            {
                krzywakoniec = value;
            }
        }

        [Category("Pocisk"), Description("TRUE - na pocisk zostaje nalozone swiatlo")]
        public bool WlaczSwiatlo
        {
            get { return wlaczswiatlo; }
            set
            {
                wlaczswiatlo = value;
            }
        }

        [Category("Pocisk"), Description("Okresla wielkosc swiatla wyswietlana na pocisku")]
        public float SkalaSwiatla
        {
            get { return skalaswiatla; }
            set
            {
                skalaswiatla = value;
            }
        }

        [Category("Pocisk"), Description("Kolor wyswietlanego swiatla")]
        public Color KolorSwiatla
        {
            get { return kolorswiatla; }
            set
            {
                kolorswiatla = value;
            }
        }

        [Category("Pocisk"), Description("TRUE- pocisk nie zabija a teleportuje")]
        public bool TeleportWlaczony
        {
            get { return teleportwlaczony; }
            set
            {
                teleportwlaczony = value;
            }
        }
        [Category("Pocisk"), Description("Pozycja teleportu")]
        public Vector2 TeleportPosition
        {
            get { return teleportposition; }
            set
            {
                teleportposition = value;
            }
        }

        [Category("Pocisk"), Description("TRUE - pocisk zycje tylko scisle okreslony czas")]
        public bool CzasZyciaWlaczony
        {
            get { return czaszyciawlaczony; }
            set
            {
                czaszyciawlaczony = value;
            }
        }
        [Category("Pocisk"), Description("Czas ile zycje dany pocisk")]
        public float CzasZycia
        {
            get { return czaszycia; }
            set
            {
                czaszycia = value;
            }
        }

        [Category("Pocisk"), Description("TRUE - pocisk wybuchajac rozpryskuje sie na X pocisko")]
        public bool RozpryskWlaczony
        {
            get { return rozpryskwlaczony; }
            set
            {
                rozpryskwlaczony = value;
            }
        }

        [Category("Pocisk"), Description("Okresla na ile pociskow ma sie rozprysnac pocisk")]
        public int IloscPociskow
        {
            get { return iloscpociskow; }
            set
            {
                iloscpociskow = value;
            }
        }

        [Category("Pocisk"), Description("TRUE - pocisk goni gracza")]
        public bool GonGracza
        {
            get { return gongracza; }
            set
            {
                gongracza = value;
            }
        }

        [Category("Pocisk"), Description("TRUE - pocisk reaguje na przelacznik ( potrafi go przelaczyc )")]
        public bool PrzelacznikReakcja
        {
            get { return przelacznikreakcja; }
            set
            {
                przelacznikreakcja = value;
            }
        }

        [Category("Parametry Obiektu"), Description("Okresla rodzaj reakcji na smierc badz  zmiane swiata playera")]
        public EObiectRecation GraczReakcja
        {
            get { return graczreakcja; }
            set
            {
                // Moves the registration from the old reaction value to the new one. While level
                // is null the assignment is dropped and the field keeps its old value, so it only
                // takes effect after level is set.
                if (level != null)
                {
                    level.RemoveWordChangeReactionObiect(this, graczreakcja);
                    graczreakcja = value;
                    level.AddWordChangeReactionObiect(this, graczreakcja);
                }
            }
        }

        bool autodelete = false;
        [Browsable(false)]
        public bool AutoDelete
        {
            get { return autodelete; }
            set { autodelete = value; }
        }

        /// <summary>
        /// Icon key for the editor: the base texture key plus "stand".
        /// </summary>
        public string GetIconTexture()
        {
            return MyTexture + "stand";
        }

        /// <summary>
        /// Leaves level, the animations and the particles unset. Clone and RetriveData fill them in
        /// before the object is used.
        /// </summary>
        public NGPureCreature()
        {
            Name = "Pusty obiekt";
        }

        public NGPureCreature(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position, Level _level)
        {
            // level is set first because RandomDirection reads level.MyPlayer when KierunekStania
            // is Auto.
            level = _level;
            // LoadTextures runs before StartupMode because it can force stand mode when no "run"
            // texture exists.
            LoadTextures(_TextureKey, _Memory);
            Name = _Name;
            StartupPosition = _Position;
            position = StartupPosition;

            CurrentTime = 0f;

            StartupMode();

            // Default timing ranges in seconds. A value is drawn from each range for the current
            // cycle and drawn again each time that phase ends.
            StayTime = new UnitRange(2f, 5f);
            RunTime = new UnitRange(5f, 10f);
            RespawnTime = new UnitRange(10f, 20f);

            CurrentStayTime = StayTime.RandomBetwen();
            CurrentRunTime = RunTime.RandomBetwen();
            CurrentRespawnTime = RespawnTime.RandomBetwen();

            RandomDirection();

            Collision = ECollisionType.PureCreature;
            ObiectColor = Color.White;
            Range = 4f;
            Velocity = 2f;

            // Both particles must exist before the first Update, which advances them every
            // game-mode frame.
            SetExplosion(rodzajexplozji);
            Inicjalize();
        }

        /// <summary>
        /// Puts the creature back at its startup position, alive and with no tracked bolt. The
        /// stay, run and respawn durations already drawn are kept.
        /// </summary>
        public override void RestartElement()
        {
            CurrentTime = 0f;
            Position = StartupPosition;

            Vl = 0f;
            ImDying = false;
            FireCurrentTime = 0f;
            IsOnGround = false;
            WypuszczonyBolt = null;

            StartupMode();
            RandomDirection();
        }

        /// <summary>
        /// Performs the same reset as RestartElement.
        /// </summary>
        public void StartReaction()
        {
            CurrentTime = 0f;
            Position = StartupPosition;

            Vl = 0f;
            ImDying = false;
            FireCurrentTime = 0f;
            IsOnGround = false;
            WypuszczonyBolt = null;

            StartupMode();
            RandomDirection();
        }

        /// <summary>
        /// Seconds since the last shot. It keeps growing in every mode and is reset only when a
        /// bolt is actually created or the creature is reset, so a shot can be ready the instant
        /// the player comes in range.
        /// </summary>
        float FireCurrentTime = 0f;
        /// <summary>
        /// When parametr is false, shots still spawn bolts but the muzzle particle is switched off,
        /// the animation advances only in IsFire, and the creature is not added to the Scene draw
        /// list.
        /// </summary>
        public override void Update(MyGameTime time, bool parametr)
        {
            float T = (float)time.ElapsedGameTime.TotalSeconds;

            CurrentTime += T;
            FireCurrentTime += T;

            // In the editor the creature is held at its startup position every frame, with timers
            // and the tracked bolt cleared, so it never drifts while being placed.
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                CurrentTime = 0f;
                Position = StartupPosition;

                Vl = 0f;
                Mode = ECreature.IsStaying;
                ImDying = false;
                FireCurrentTime = 0f;
                WypuszczonyBolt = null;
            }
            else
            {
                LastPosition = Position;

                // Example: at 60 updates per second, T is about 0.0167, so Vl grows by about 0.83
                // per frame and reaches the 7 cap after about nine frames.
                Vl += T * Gravity;
                if (Vl >= 7f) Vl = 7f;
                position.Y += Vl;
                // Rounding to whole pixels lets the exact equality test against LastPosition.Y
                // after collisions detect that the creature is resting on something.
                position.Y = (float)Math.Round((double)position.Y);
            }

            if (WypuszczonyBolt != null)
            {
                // Releases a bolt that has died, so the next bolt this creature fires becomes the
                // one ignored by CollisionDetect.
                if (!WypuszczonyBolt.IsAlive)
                {
                    WypuszczonyBolt = null;
                }
            }

            switch (Mode)
            {
                case ECreature.IsStaying:
                    // In stand mode the creature never leaves IsStaying on a timer. Each frame
                    // CurrentTime is zeroed and the facing is recomputed, so with Auto it keeps
                    // turning toward the player.
                    if (TrybStaniaOn == true)
                    {
                        if (BoltEnabled == true)
                        {
                            // The cheap distance check comes first. The rectangle test below then
                            // limits shots to targets level with and in front of the creature.
                            float od = Vector2.Distance(position, level.MyPlayer.Position);
                            if (od <= FireDistance && FireCurrentTime >= OdstepWystrzalu)
                            {
                                if (Direction > 0)
                                {
                                    // Example facing right: position (500,300), FireDistance 400,
                                    // scale 1 and FrameCenter.Y 32 give the rectangle
                                    // (500,300,400,32).
                                    int wysokosc = (int)(wysokoscdystansuskala * FrameCenter.Y);
                                    Rectangle TeleRect = new Rectangle((int)position.X, (int)position.Y, (int)FireDistance, wysokosc);
                                    bool teleinteck = TeleRect.Intersects(level.MyPlayer.BoundRectangle);

                                    if (teleinteck == true && level.MyPlayer.IsAlive == true)
                                    {
                                        // Without a fire animation the bolt is spawned at once.
                                        // With one, the mode switches to IsFire, which plays the
                                        // animation and fires from there, because FireCurrentTime
                                        // is still past the interval.
                                        if (IsFireAnimation == false)
                                        {

                                            Vector2 nowyoffset = OfsetPocisku;
                                            nowyoffset.X = nowyoffset.X * Direction;
                                            nowyoffset = nowyoffset * Scale;
                                            // The shot direction is fixed to +X here. Curve and
                                            // chase settings are applied inside CreateBoltUnit.
                                            BoltUnut nowyu = CreateBoltUnit(position + nowyoffset, new Vector2(1, 0));

                                            // When GetBolt returns null, nothing is added and
                                            // FireCurrentTime is not reset, so the shot is tried
                                            // again on the next frame.
                                            NGBolt nowyp = NGBolt.GetBolt(WygladPocisku, nowyu, 9, level);
                                            if (nowyp != null)
                                            {
                                                // The bolt joins the object list of the level's
                                                // current world, which updates and collides it from
                                                // then on.
                                                level.LevelWorlds[(int)level.WorldType].AddObiect(nowyp);
                                                if (GinieOdPociskow == true) WypuszczonyBolt = nowyp;
                                                if (parametr == true)
                                                {
                                                    MyBolt.StartExpolosion(position);
                                                }
                                                else
                                                {
                                                    MyBolt.IsActive = false;
                                                }
                                                // Restarting the interval here means only successful
                                                // shots count toward OdstepWystrzalu.
                                                FireCurrentTime = 0f;
                                                // Positional sound between the creature and the
                                                // player, so its loudness depends on their distance.
                                                GameSounds.Play3DCue(GameSounds.GetSound(FireSound), new Vector3(Position, 0f), new Vector3(level.MyPlayer.Position, 0f), EAudioEffect.Effect3DDistance);
                                            }
                                        }
                                        else
                                        {
                                            Mode = ECreature.IsFire;
                                        }
                                    }
                                }
                                else
                                {
                                    int wysokosc = (int)(wysokoscdystansuskala * FrameCenter.Y);
                                    // Facing left, the same-size rectangle starts FireDistance
                                    // pixels to the left of position.X. Example: position.X 500
                                    // and FireDistance 400 give a rectangle from 100 to 500.
                                    Rectangle TeleRect = new Rectangle((int)position.X - (int)FireDistance, (int)position.Y, (int)FireDistance, wysokosc);
                                    bool teleinteck = TeleRect.Intersects(level.MyPlayer.BoundRectangle);

                                    if (teleinteck == true && level.MyPlayer.IsAlive == true)
                                    {
                                        if (IsFireAnimation == false)
                                        {

                                            Vector2 nowyoffset = OfsetPocisku;
                                            nowyoffset.X = nowyoffset.X * Direction;
                                            nowyoffset = nowyoffset * Scale;
                                            BoltUnut nowyu = CreateBoltUnit(position + nowyoffset, new Vector2(-1, 0));

                                            NGBolt nowyp = NGBolt.GetBolt(WygladPocisku, nowyu, 9, level);
                                            if (nowyp != null)
                                            {
                                                level.LevelWorlds[(int)level.WorldType].AddObiect(nowyp);
                                                if (GinieOdPociskow == true) WypuszczonyBolt = nowyp;
                                                if (parametr == true)
                                                {
                                                    MyBolt.StartExpolosion(position);
                                                }
                                                else
                                                {
                                                    MyBolt.IsActive = false;
                                                }
                                                FireCurrentTime = 0f;
                                                GameSounds.Play3DCue(GameSounds.GetSound(FireSound), new Vector3(Position, 0f), new Vector3(level.MyPlayer.Position, 0f), EAudioEffect.Effect3DDistance);
                                            }
                                        }
                                        else
                                        {
                                            Mode = ECreature.IsFire;
                                        }
                                    }
                                }
                            }
                        }
                        CurrentTime = 0f;
                        RandomDirection();
                    }
                    else
                    {
                        // A walking creature switches to IsMove once the drawn stay time has
                        // passed. It then draws a new stay duration for its next pause.
                        if (CurrentTime >= CurrentStayTime)
                        {
                            CurrentTime = 0f;
                            Mode = ECreature.IsMove;
                            RandomDirection();
                            CurrentStayTime = StayTime.RandomBetwen();
                        }
                    }
                    AniPlayer.PlayAnimation(stayanimation);
                    break;
                case ECreature.IsMove:
                    #region Fire
                    // Firing while patrolling uses the same distance, interval and rectangle
                    // checks as stand mode.
                    if (BoltEnabled == true)
                    {
                        float od = Vector2.Distance(position, level.MyPlayer.Position);
                        if (od <= FireDistance && FireCurrentTime >= OdstepWystrzalu)
                        {
                            if (Direction > 0)
                            {
                                int wysokosc = (int)(wysokoscdystansuskala * FrameCenter.Y);
                                Rectangle TeleRect = new Rectangle((int)position.X, (int)position.Y, (int)FireDistance, wysokosc);
                                bool teleinteck = TeleRect.Intersects(level.MyPlayer.BoundRectangle);

                                if (teleinteck == true && level.MyPlayer.IsAlive == true)
                                {
                                    if (IsFireAnimation == false)
                                    {

                                        Vector2 nowyoffset = OfsetPocisku;
                                        nowyoffset.X = nowyoffset.X * Direction;
                                        nowyoffset = nowyoffset * Scale;
                                        BoltUnut nowyu = CreateBoltUnit(position + nowyoffset, new Vector2(1, 0));

                                        NGBolt nowyp = NGBolt.GetBolt(WygladPocisku, nowyu, 9, level);
                                        if (nowyp != null)
                                        {
                                            level.LevelWorlds[(int)level.WorldType].AddObiect(nowyp);
                                            if (GinieOdPociskow == true) WypuszczonyBolt = nowyp;
                                            if (parametr == true)
                                            {
                                                MyBolt.StartExpolosion(position);
                                            }
                                            else
                                            {
                                                MyBolt.IsActive = false;
                                            }
                                            FireCurrentTime = 0f;
                                            GameSounds.Play3DCue(GameSounds.GetSound(FireSound), new Vector3(Position, 0f), new Vector3(level.MyPlayer.Position, 0f), EAudioEffect.Effect3DDistance);
                                        }
                                    }
                                    else
                                    {
                                        Mode = ECreature.IsFire;
                                    }
                                }
                            }
                            else
                            {
                                int wysokosc = (int)(wysokoscdystansuskala * FrameCenter.Y);
                                Rectangle TeleRect = new Rectangle((int)position.X - (int)FireDistance, (int)position.Y, (int)FireDistance, wysokosc);
                                bool teleinteck = TeleRect.Intersects(level.MyPlayer.BoundRectangle);

                                if (teleinteck == true && level.MyPlayer.IsAlive == true)
                                {
                                    if (IsFireAnimation == false)
                                    {

                                        Vector2 nowyoffset = OfsetPocisku;
                                        nowyoffset.X = nowyoffset.X * Direction;
                                        nowyoffset = nowyoffset * Scale;
                                        BoltUnut nowyu = CreateBoltUnit(position + nowyoffset, new Vector2(-1, 0));

                                        NGBolt nowyp = NGBolt.GetBolt(WygladPocisku, nowyu, 9, level);
                                        if (nowyp != null)
                                        {
                                            level.LevelWorlds[(int)level.WorldType].AddObiect(nowyp);
                                            if (GinieOdPociskow == true) WypuszczonyBolt = nowyp;
                                            if (parametr == true)
                                            {
                                                MyBolt.StartExpolosion(position);
                                            }
                                            else
                                            {
                                                MyBolt.IsActive = false;
                                            }
                                            FireCurrentTime = 0f;
                                            GameSounds.Play3DCue(GameSounds.GetSound(FireSound), new Vector3(Position, 0f), new Vector3(level.MyPlayer.Position, 0f), EAudioEffect.Effect3DDistance);
                                        }
                                    }
                                    else
                                    {
                                        Mode = ECreature.IsFire;
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    // When the drawn run time runs out, the creature stops, picks a new facing and
                    // draws the next run duration.
                    if (CurrentTime >= CurrentRunTime)
                    {
                        CurrentTime = 0f;
                        Mode = ECreature.IsStaying;
                        RandomDirection();
                        CurrentRunTime = RunTime.RandomBetwen();
                    }
                    else
                    {
                        // Moves velocity pixels per Update call. The step does not depend on
                        // elapsed time.
                        position.X += velocity * Direction;
                        // Patrol limit: Range tiles from StartupPosition.X in the current
                        // direction. Example: start X 320, AbTile.Width 32 and Range 4 give 448
                        // facing right and 192 facing left. Passing it clamps the position and
                        // turns the creature around.
                        float KoncowaPozycja = StartupPosition.X + (float)AbTile.Width * Range * Direction;
                        if (Direction < 0)
                        {
                            if (position.X < KoncowaPozycja)
                            {
                                position.X = KoncowaPozycja;
                                Direction = -Direction;
                                DetectDirection();
                            }
                        }
                        else
                        {
                            if (position.X > KoncowaPozycja)
                            {
                                position.X = KoncowaPozycja;
                                Direction = -Direction;
                                DetectDirection();
                            }
                        }
                    }
                    AniPlayer.PlayAnimation(runanimation);
                    break;
                case ECreature.IsDead:
                    // After the drawn respawn delay, the creature is moved back to its start and
                    // enters IsRespawn.
                    if (CurrentTime >= CurrentRespawnTime)
                    {
                        CurrentTime = 0f;
                        Mode = ECreature.IsRespawn;
                        RandomDirection();
                        Position = StartupPosition;
                    }
                    // The dead animation does not loop. It is replayed only while unfinished, and
                    // once it finishes Draw shows nothing.
                    if (AniPlayer.IsFinished == false) AniPlayer.PlayAnimation(dieanimation);
                    break;
                case ECreature.IsRespawn:
                    // Respawn lasts a fixed 5 seconds and is drawn at half opacity. ImDying stays
                    // true until it ends, so CollisionDetect ignores the creature during that
                    // time.
                    if (CurrentTime >= 5f)
                    {
                        CurrentTime = 0f;
                        StartupMode();
                        RandomDirection();
                        ImDying = false;
                        CurrentRespawnTime = RespawnTime.RandomBetwen();
                    }
                    AniPlayer.PlayAnimation(stayanimation);
                    break;
                case ECreature.IsFire:
                    // IsFire skips the distance and rectangle checks. It fires whenever the
                    // interval has passed, and the muzzle particle starts at the offset spawn
                    // point rather than at position.
                    AniPlayer.PlayAnimation(FireAnimation);
                    if (FireCurrentTime >= OdstepWystrzalu)
                    {
                        if (Direction > 0)
                        {

                            Vector2 nowyoffset = OfsetPocisku;
                            nowyoffset.X = nowyoffset.X * Direction;
                            nowyoffset = nowyoffset * Scale;

                            BoltUnut nowyu = CreateBoltUnit(position + nowyoffset, new Vector2(1, 0));

                            NGBolt nowyp = NGBolt.GetBolt(WygladPocisku, nowyu, 9, level);
                            if (nowyp != null)
                            {
                                level.LevelWorlds[(int)level.WorldType].AddObiect(nowyp);
                                if (GinieOdPociskow == true) WypuszczonyBolt = nowyp;
                                if (parametr == true)
                                {
                                    MyBolt.StartExpolosion(position + nowyoffset);
                                }
                                else
                                {
                                    MyBolt.IsActive = false;
                                }
                                FireCurrentTime = 0f;
                                GameSounds.Play3DCue(GameSounds.GetSound(FireSound), new Vector3(Position, 0f), new Vector3(level.MyPlayer.Position, 0f), EAudioEffect.Effect3DDistance);
                            }
                        }
                        else
                        {

                            Vector2 nowyoffset = OfsetPocisku;
                            nowyoffset.X = nowyoffset.X * Direction;
                            nowyoffset = nowyoffset * Scale;

                            BoltUnut nowyu = CreateBoltUnit(position + nowyoffset, new Vector2(-1, 0));

                            NGBolt nowyp = NGBolt.GetBolt(WygladPocisku, nowyu, 9, level);
                            if (nowyp != null)
                            {
                                level.LevelWorlds[(int)level.WorldType].AddObiect(nowyp);
                                if (GinieOdPociskow == true) WypuszczonyBolt = nowyp;
                                if (parametr == true)
                                {
                                    MyBolt.StartExpolosion(position + nowyoffset);
                                }
                                else
                                {
                                    MyBolt.IsActive = false;
                                }
                                FireCurrentTime = 0f;
                                GameSounds.Play3DCue(GameSounds.GetSound(FireSound), new Vector3(Position, 0f), new Vector3(level.MyPlayer.Position, 0f), EAudioEffect.Effect3DDistance);
                            }
                        }
                    }
                    break;
            }

            // Tile collisions and particle updates run only in game mode. In edit mode the
            // creature stays frozen where the branch above placed it.
            if (Scene.SceneMode == EGameMode.GameMode)
            {
                HandleCollision(time);
                // If collisions pushed the creature back to the Y it had before gravity, it is
                // standing on something, so its fall speed is cleared.
                if (LastPosition.Y == position.Y) Vl = 0f;

                MyExplosion.Update(time, parametr);
                MyBolt.Update(time, parametr);
            }

            // In IsFire the animation advances even when parametr is false, so a shot sequence can
            // finish and return to walking or standing.
            if (parametr == true || Mode == ECreature.IsFire)
            {
                AniPlayer.UpdatePlayer(time);
                // The fire animation does not loop. Once it finishes, the creature goes back to
                // IsMove, or to IsStaying in stand mode, and the matching animation starts.
                if (AniPlayer.IsFinished == true && Mode == ECreature.IsFire)
                {
                    if (TrybStaniaOn == false)
                    {
                        Mode = ECreature.IsMove;
                        AniPlayer.PlayAnimation(runanimation);
                    }
                    else
                    {
                        Mode = ECreature.IsStaying;
                        AniPlayer.PlayAnimation(stayanimation);
                    }
                }
                if (parametr == true)
                {
                    Scene.AddObject(this);
                }
            }
        }
        /// <summary>
        /// A respawning creature is drawn at half opacity. In any mode nothing is drawn once a
        /// non-looping animation has finished.
        /// </summary>
        public override void Draw(MyGameTime time)
        {
            if (Mode == ECreature.IsRespawn)
            {
                if (AniPlayer.IsFinished == false)
                {
                    AniPlayer.Draw(time, position, myeffect, ObiectColor * 0.5f, Scale, 0f);
                }
            }
            else
            {
                if (AniPlayer.IsFinished == false) AniPlayer.Draw(time, position, myeffect, ObiectColor, Scale, 0f);
            }
        }

        /// <summary>
        /// Builds the per-shot bolt description. Curve points given in tile units become pixel
        /// positions relative to _Poz, with X mirrored by Direction. Example: KrzywaOfset (2,-1),
        /// 32x32 tiles, Direction -1 and _Poz (500,300) give a control point of (436,268).
        /// </summary>
        private BoltUnut CreateBoltUnit(Vector2 _Poz, Vector2 _Kier)
        {
            BoltUnut u = new BoltUnut();
            u.KrzywaWlaczona = KrzywaWlaczona;
            u.StartowaPozycja = _Poz;
            u.Kierunek = _Kier;

            Vector2 nowyoffset = new Vector2(KrzywaOfset.X * AbTile.Width, KrzywaOfset.Y * AbTile.Height);
            u.KrzywaOfset = new Vector2(_Poz.X + nowyoffset.X * Direction, _Poz.Y + nowyoffset.Y);
            // When chasing on a curve, the control point is placed halfway to the player
            // horizontally and the end point at the player's X distance and Y. Example: creature X
            // 500 and player X 260 give rx 7.5 tiles, a control X of _Poz.X ±120 and an end X of
            // _Poz.X ±240.
            if (KrzywaWlaczona && GonGracza)
            {
                // Math.Abs drops which side the player is on, so the curve bends the way the
                // creature faces.
                float rx = Math.Abs(Position.X - level.MyPlayer.Position.X);
                rx = rx / AbTile.Width;
                float rx_2 = rx / 2;

                nowyoffset = new Vector2(rx_2 * AbTile.Width, nowyoffset.Y);
                u.KrzywaOfset = new Vector2(_Poz.X + nowyoffset.X * Direction, _Poz.Y + nowyoffset.Y);

                nowyoffset = new Vector2(rx * AbTile.Width, 0f);
                u.KrzywaKoniec = new Vector2(_Poz.X + nowyoffset.X * Direction, level.MyPlayer.Position.Y);
            }
            else
            {
                // Without chasing, the configured end point is converted from tiles in the same
                // way as the control point.
                nowyoffset = new Vector2(KrzywaKoniec.X * AbTile.Width, KrzywaKoniec.Y * AbTile.Height);
                u.KrzywaKoniec = new Vector2(_Poz.X + nowyoffset.X * Direction, _Poz.Y + nowyoffset.Y);
            }

            u.WlaczSwiatlo = WlaczSwiatlo;
            u.SkalaSwiatla = SkalaSwiatla;
            u.KolorSwiatla = KolorSwiatla;
            u.TeleportWlaczony = TeleportWlaczony;
            u.TeleportPozycja = TeleportPosition;
            u.CzasZyciaWlaczony = CzasZyciaWlaczony;
            u.CzasZycia = CzasZycia;
            u.RozpryskWlaczony = RozpryskWlaczony;
            u.IloscPociskow = IloscPociskow;
            u.WygladPocisku = WygladPocisku;
            u.GonGracza = GonGracza;
            u.PrzelacznikReakcja = PrzelacznikReakcja;

            u.Predkosc = PredkoscPocisku;
            u.FullUpdate = BoltFullUpdated;
            u.RotacjaWlaczona = RotacjaPociskuWlaczona;
            u.PredkoscRotacji = RotacjaPociskuWartosc;
            // The bolt scale is always 1, whatever the creature's Scale is.
            u.SkalaPocisku = 1f;
            u.BoltAutoZabijanie = AutoZabijanie;
            return u;
        }
        /// <summary>
        /// Set true when a solid floor-type tile reports a collision in HandleCollision.
        /// RestartElement and StartReaction reset it. Ledge turning only happens while it is true.
        /// </summary>
        public bool IsOnGround;

        /// <summary>
        /// Tile pass first, then a ledge check and a control-object pass. Each CollisionDetect may
        /// call back into CollisionAct, which can flip Direction.
        /// </summary>
        public void HandleCollision(MyGameTime time)
        {
            bound = BoundingRectangle;
            IsTileCollision = true;

            // Tile indices covering the bound. Example: with 32-pixel tiles, a left edge of 70
            // falls in column 2 and a right edge of 102 in column 3.
            int leftTile = (int)Math.Floor((float)bound.Left / (float)AbTile.Width);
            int rightTile = (int)Math.Floor((float)bound.Right / (float)AbTile.Width);
            int topTile = (int)Math.Floor((float)bound.Top / (float)AbTile.Height);
            int bottomTile = (int)Math.Floor((float)bound.Bottom / (float)AbTile.Height);

            for (int y = topTile; y <= bottomTile; ++y)
            {
                for (int x = leftTile; x <= rightTile; ++x)
                {
                    Tile tile = level.LevelWorlds[(int)level.WorldType].GetTile(x, y);
                    // Passable and Wall tiles are skipped here. bound is refreshed after each hit
                    // because the tile may have pushed the creature.
                    if (tile.Collision != ECollisionType.Passable && tile.Collision != ECollisionType.Wall && tile.CollisionDetect(this) == true)
                    {
                        bound = BoundingRectangle;
                        IsOnGround = true;
                    }
                }
            }

            // Leading-edge foot point: half the bound width ahead in the facing direction, at the
            // bottom of the bound. The width is halved with integer division first.
            float kroczlewa = Position.X + (bound.Width / 2 * (int)Direction);
            float kroczlewa2 = position.Y + bound.Height / 2;

            // Subtracting Direction here and adding it back in GetTile leaves the column of the
            // foot point. Example: X 100, width 32, Direction 1 and 32-pixel tiles give 116, so
            // column 3. Y 200 and height 64 give 232, so row 7, and the tile checked is (3,8), the
            // one below the foot.
            int tilex = (int)Math.Floor(kroczlewa / (float)AbTile.Width) - (int)Direction;
            int tiley = (int)Math.Floor(kroczlewa2 / (float)AbTile.Height);

            Tile tilex1 = level.LevelWorlds[(int)level.WorldType].GetTile(tilex + (int)Direction, tiley + 1);
            if (tilex1.Collision == ECollisionType.Passable || tilex1.Collision == ECollisionType.Wall)
            {
                // With no floor ahead, a grounded creature that is not a jumper turns around
                // rather than walking off the edge.
                if (JumperEnabled == false && IsOnGround == true)
                {
                    Direction = -Direction;
                    DetectDirection();
                }
            }

            // Cleared before control objects so that their collisions never trigger the direction
            // reversal in CollisionAct.
            IsTileCollision = false;
            for (int i = 0; i < level.MyOb.ControlObiects.Count; i++)
            {
                if (level.MyOb.ControlObiects[i].CollisionDetect(this))
                {
                    bound = BoundingRectangle;
                }
            }
        }
        public override void ChangeParametrs()
        {
            // Moving the creature in the editor makes its current position the new home point for
            // patrol limits and resets.
            StartupPosition = Position;
        }
        /// <summary>
        /// Returns true when the collision was handled: either player contact or a bolt that killed
        /// the creature. Nothing is checked while the creature is Passable or already dying.
        /// </summary>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool returning = false;
            if (Collision != ECollisionType.Passable && !ImDying)
            {
                if (_Collider.Collision == ECollisionType.Player)
                {
                    returning = PlayerCollision(_Collider);
                }
                else
                {
                    Rectangle rect = BoundingRectangle;
                    Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, rect);
                    // In this mode any overlapping bolt kills the creature, but only if it does
                    // not shoot bolts itself.
                    if (GinieOdPociskow == false)
                    {
                        if (_Collider.Collision == ECollisionType.Bolt && BoltEnabled == false && depth != Vector2.Zero)
                        {
                            ImDying = true;
                            GameSounds.PlayCue(GameSounds.GetSound(DzwiekGiniecia));
                            Mode = ECreature.IsDead;
                            CurrentTime = 0f;
                            returning = true;
                            MyExplosion.StartExpolosion(position);
                        }
                    }
                    else
                    {
                        // In this mode a live NGBolt other than the creature's own tracked bolt
                        // kills even a shooter. Other bolt types, or dead NGBolts, kill only
                        // creatures that do not shoot.
                        if (_Collider.Collision == ECollisionType.Bolt)
                        {
                            bool nietentensam = false;
                            if (_Collider.GetType() == typeof(NGBolt) && _Collider.IsAlive == true)
                            {
                                if (WypuszczonyBolt != null)
                                {
                                    if ((NGBolt)_Collider != WypuszczonyBolt)
                                    {
                                        nietentensam = true;
                                    }
                                }
                                else
                                {
                                    nietentensam = true;
                                }
                            }

                            if ((BoltEnabled == false || nietentensam == true) && depth != Vector2.Zero)
                            {
                                ImDying = true;
                                GameSounds.PlayCue(GameSounds.GetSound(DzwiekGiniecia));
                                Mode = ECreature.IsDead;
                                CurrentTime = 0f;
                                returning = true;
                                MyExplosion.StartExpolosion(position);
                            }
                        }
                    }
                }
            }
            return returning;
        }
        /// <summary>
        /// The cast to Player relies on CollisionDetect calling this only for colliders whose
        /// Collision is Player.
        /// </summary>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            Player collider = (Player)_Collider;

            bool wyjscie = false;
            Rectangle rect = BoundingRectangle;
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, rect);
            if (depth != Vector2.Zero)
            {

                // An invulnerable creature kills the player on any overlap, passing AutoZabijanie
                // so the kill can also apply in easy mode.
                if (Niesmiertelny == true)
                {
                    collider.PrepareDie(AutoZabijanie);
                    wyjscie = true;
                }
                else
                {
                    float absDepthX = Math.Abs(depth.X);
                    float absDepthY = Math.Abs(depth.Y);
                    // Stomp zone: the top 35% of the creature. Example: a rect height of 64 gives
                    // 22 (integer math), so with Top 200 the player's previous bottom must be at
                    // or above 222.
                    int stopova = 35 * rect.Height / 100;
                    // If the player's previous bottom was above the creature's top, the player is
                    // treated as standing on it. A non-normal player only counts as grounded when
                    // not on a wall.
                    if (collider.ProviousButton <= rect.Top)
                    {
                        if (collider.IsNormal == true)
                        {
                            collider.IsOnGround = true;
                        }
                        else if (collider.IsOnWall == false)
                        {
                            collider.IsOnGround = true;
                        }
                    }
                    // A smaller vertical overlap means a top or bottom contact. A normal player in
                    // the stomp zone is pushed out by depth.Y, bounces with NormalJumpPower, and
                    // the kill is counted. Lower contact kills the player.
                    if (absDepthY < absDepthX)
                    {
                        if (collider.IsNormal == true)
                        {
                            if (collider.ProviousButton <= rect.Top + stopova)
                            {
                                _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                                ImDying = true;
                                GameSounds.PlayCue(GameSounds.GetSound(DzwiekGiniecia));
                                Mode = ECreature.IsDead;
                                CurrentTime = 0f;
                                collider.PlayerJump(NormalJumpPower, true);
                                MyExplosion.StartExpolosion(position);
                                level.MonstersKiled += 1;
                            }
                            else
                            {
                                if (collider.IsAlive == true)
                                {
                                    collider.PrepareDie(AutoZabijanie);
                                }
                            }
                        }
                        else//DEMONIC MODE
                        {
                            // In this branch the creature survives. The player is pushed out and
                            // bounces with DemonJumpPower.
                            if (collider.ProviousButton <= rect.Top + stopova)
                            {
                                _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                                collider.PlayerJump(DemonJumpPower, true);
                            }
                            else
                            {
                                if (collider.IsAlive == true)
                                {
                                    collider.PrepareDie(AutoZabijanie);
                                }
                            }
                        }
                        wyjscie = true;
                    }
                    else
                    {
                        // Side contact. A stomp-zone hit still kills the creature for a normal
                        // player, but the player is not repositioned and MonstersKiled is not
                        // increased. Outside the zone the player dies.
                        if (collider.ProviousButton <= rect.Top + stopova)
                        {
                            if (collider.IsNormal == true)
                            {
                                ImDying = true;
                                GameSounds.PlayCue(GameSounds.GetSound(DzwiekGiniecia));
                                Mode = ECreature.IsDead;
                                CurrentTime = 0f;
                                collider.PlayerJump(NormalJumpPower, true);
                                MyExplosion.StartExpolosion(position);
                            }
                            else // DEMONIC MODE
                            {
                                collider.PlayerJump(DemonJumpPower, true);
                            }
                            wyjscie = true;
                        }
                        else
                        {
                            collider.PrepareDie(AutoZabijanie);
                            wyjscie = true;
                        }
                    }
                }
            }
            return wyjscie;
        }
        /// <summary>
        /// Called back during tile and control-object checks. A mostly vertical depth during the
        /// tile pass reverses the patrol direction. A PlayerDie collision kills the creature unless
        /// it is already dead or respawning.
        /// </summary>
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
            float absDepthX = Math.Abs(_Depth.X);
            float absDepthY = Math.Abs(_Depth.Y);

            if (absDepthY > absDepthX && IsTileCollision == true)
            {
                Direction = -Direction;
                DetectDirection();
            }
            if (_Depth != Vector2.Zero && _Collision == ECollisionType.PlayerDie && Mode != ECreature.IsDead && Mode != ECreature.IsRespawn)
            {
                ImDying = true;
                GameSounds.PlayCue(GameSounds.GetSound(DzwiekGiniecia));
                Mode = ECreature.IsDead;
                CurrentTime = 0f;
                MyExplosion.StartExpolosion(position);
            }
        }
        /// <summary>
        /// The "stand" and "dead" animations are always loaded. "run" is loaded when present, and
        /// its absence forces stand mode. "fire" is optional. Frame metrics and LocalBound come
        /// from the stand animation.
        /// </summary>
        public void LoadTextures(string _TextureKey, MemoryMenager _Memory)
        {
            MyTexture = _TextureKey;
            if (TrybStaniaOn == false)
            {
                if (GameServices.TextureSystem.TextureExist(_TextureKey + "run") == true)
                {
                    runanimation = new Animation(_TextureKey + "run", _Memory, true);
                }
                else
                {
                    trybstaniaon = true;
                }
            }
            else
            {
                if (GameServices.TextureSystem.TextureExist(_TextureKey + "run") == true)
                {
                    runanimation = new Animation(_TextureKey + "run", _Memory, true);
                }
            }
            stayanimation = new Animation(_TextureKey + "stand", _Memory, true);
            dieanimation = new Animation(_TextureKey + "dead", _Memory, false);

            // Collision bounds and frame metrics follow the stand frame in every mode.
            LocalBound = stayanimation.LocalBound;

            FrameWidth = stayanimation.FrameWidth;
            FrameHeight = stayanimation.FrameHeight;
            FrameCenter = stayanimation.FrameCenter;

            // A new player starts on the stand animation, so Draw has something valid before the
            // first Update.
            AniPlayer = new AnimationPlayer();
            AniPlayer.PlayAnimation(stayanimation);

            if (GameServices.TextureSystem.TextureExist(_TextureKey + "fire") == true)
            {
                FireAnimation = new Animation(_TextureKey + "fire", _Memory, false);
                IsFireAnimation = true;
            }
            else
            {
                IsFireAnimation = false;
            }
        }
        /// <summary>
        /// Stand mode always starts in IsStaying. Otherwise Random.Next(1, 3) returns 1 or 2,
        /// giving an even chance of starting in IsStaying or IsMove.
        /// </summary>
        public void StartupMode()
        {
            if (TrybStaniaOn == true)
            {
                Mode = ECreature.IsStaying;
            }
            else
            {
                int x = GameHelper.Random.Next(1, 3);
                if (x == 1)
                    Mode = ECreature.IsStaying;
                else
                    Mode = ECreature.IsMove;
            }
        }
        /// <summary>
        /// Mirrors the sprite when facing left. It must be called after each Direction change.
        /// </summary>
        public void DetectDirection()
        {
            if (Direction < 0)
                MyEffect = SpriteEffects.FlipHorizontally;
            else
                MyEffect = SpriteEffects.None;
        }
        /// <summary>
        /// Stand mode uses the configured side. Auto faces the player, and equal X counts as facing
        /// right (vn 0 gives 1). Walking mode picks left or right with equal chance.
        /// </summary>
        private void RandomDirection()
        {
            if (TrybStaniaOn == true)
            {
                switch (KierunekStania)
                {
                    case EMonsterSide.Left:
                        Direction = -1;
                        break;
                    case EMonsterSide.Right:
                        Direction = 1;
                        break;
                    case EMonsterSide.Auto:
                        // With no player in the level yet, Auto falls back to facing right.
                        if (level.MyPlayer == null)
                        {
                            Direction = 1;
                        }
                        else
                        {
                            Vector2 pp = level.MyPlayer.Position;
                            float vn = position.X - pp.X;
                            if (vn <= 0)
                            {
                                Direction = 1;
                            }
                            else
                            {
                                Direction = -1;
                            }
                        }
                        break;
                }
                DetectDirection();
            }
            else
            {
                float x = GameHelper.Random.Next(1, 3);
                if (x == 1f)
                {
                    Direction = -1f;
                    DetectDirection();
                }
                else
                {
                    Direction = 1f;
                    DetectDirection();
                }
            }
        }
        /// <summary>
        /// Rebuilds the death particle from deathparticle and puts it on scene layer 9.
        /// </summary>
        public void Inicjalize()
        {
            MyExplosion = ExplosionParticle.GetParticle(deathparticle);
            MyExplosion.SceneLayer = 9;
        }


        #region IGameSerializer Members
        /// <summary>
        /// Object type id, written first by SaveData.
        /// </summary>
        public short obid = 75;
        /// <summary>
        /// Format version written by SaveData. RetriveData accepts fields up to version 7.
        /// </summary>
        byte ver = 7;

        [Browsable(false)]
        public short ObID { get { return obid; } set { obid = value; } }
        [Browsable(false)]
        public byte Ver { get { return ver; } set { ver = value; } }

        /// <summary>
        /// Copies configuration, not runtime state. The copy starts alive with freshly drawn timers
        /// and facing, and its textures load from static memory in edit mode and dynamic memory
        /// otherwise.
        /// </summary>
        public object Clone()
        {
            NGPureCreature b = new NGPureCreature();
            // Facing, stand mode and level are set before LoadTextures and RandomDirection, which
            // depend on them.
            b.kierunakstania = kierunakstania;
            b.trybstaniaon = trybstaniaon;
            b.level = level;
            if (Scene.SceneMode == EGameMode.EditMode)

                b.LoadTextures(this.MyTexture, GameServices.StaticMemory);
            else
                b.LoadTextures(this.MyTexture, GameServices.DynamicMemory);

            b.Name = this.Name;
            b.StartupPosition = this.StartupPosition;
            b.Position = this.Position;

            b.CurrentTime = this.CurrentTime;

            // Runs after LoadTextures because that call may have forced stand mode on the copy.
            b.StartupMode();

            b.StayTime = this.StayTime;
            b.RunTime = this.RunTime;

            b.CurrentStayTime = b.StayTime.RandomBetwen();
            b.CurrentRunTime = b.RunTime.RandomBetwen();

            b.RandomDirection();

            b.Velocity = this.Velocity;
            b.Collision = this.Collision;

            b.ImDying = false;
            b.IsAlive = true;
            b.IsHiden = false;
            b.ObiectColor = this.ObiectColor;
            b.SceneLayer = this.SceneLayer;
            b.Range = this.Range;

            b.RespawnTime = this.RespawnTime;
            b.CurrentRespawnTime = b.RespawnTime.RandomBetwen();

            b.DemonJumpPower = this.DemonJumpPower;
            b.NormalJumpPower = this.NormalJumpPower;

            b.deathparticle = deathparticle;

            b.Scale = this.Scale;

            b.JumperEnabled = this.JumperEnabled;

            b.BoltEnabled = this.BoltEnabled;
            b.FireDistance = this.FireDistance;
            b.FireSound = this.FireSound;
            b.OdstepWystrzalu = this.OdstepWystrzalu;
            // Assigned through the property so the copy gets its own muzzle particle.
            b.RodzajExplozji = this.rodzajexplozji;
            b.BoltFullUpdated = this.BoltFullUpdated;

            b.OfsetPocisku = this.OfsetPocisku;
            b.KierunekPocisku = this.KierunekPocisku;
            b.PredkoscPocisku = this.PredkoscPocisku;
            b.WygladPocisku = this.WygladPocisku;
            b.KrzywaWlaczona = this.KrzywaWlaczona;
            b.KrzywaOfset = this.KrzywaOfset;
            b.KrzywaKoniec = this.KrzywaKoniec;
            b.WlaczSwiatlo = this.WlaczSwiatlo;
            b.SkalaSwiatla = this.SkalaSwiatla;
            b.KolorSwiatla = this.KolorSwiatla;
            b.TeleportWlaczony = this.TeleportWlaczony;
            b.TeleportPosition = this.TeleportPosition;
            b.CzasZyciaWlaczony = this.CzasZyciaWlaczony;
            b.CzasZycia = this.CzasZycia;
            b.RozpryskWlaczony = this.RozpryskWlaczony;
            b.GonGracza = this.GonGracza;
            b.PrzelacznikReakcja = this.PrzelacznikReakcja;

            b.Niesmiertelny = this.Niesmiertelny;
            b.DzwiekGiniecia = this.DzwiekGiniecia;

            b.RotacjaPociskuWartosc = this.RotacjaPociskuWartosc;
            b.RotacjaPociskuWlaczona = this.RotacjaPociskuWlaczona;
            b.wysokoscdystansuskala = this.wysokoscdystansuskala;
            b.IloscPociskow = this.IloscPociskow;
            // Runs after deathparticle is copied so the copy's death effect matches.
            b.Inicjalize();

            b.GinieOdPociskow = this.GinieOdPociskow;

            b.AutoZabijanie = this.autozabijanie;
            // Uses the setter so the clone is registered in the level's reaction list.
            b.GraczReakcja = this.graczreakcja;

            return b;
        }

        /// <summary>
        /// RetriveData reads these fields in exactly this order. Any new field must be appended at
        /// the end and gated on a higher Ver there.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            // Stand mode and facing sit right after the header. RetriveData reads them only from
            // version 4 on.
            w.Write(trybstaniaon);
            w.Write((int)kierunakstania);
            // Zapis danych
            w.Write(MyTexture);

            w.Write(StartupPosition);
            w.Write(Name);
            w.Write(ObiectColor);
            w.Write((int)Collision);
            w.Write(SceneLayer);

            w.Write(DemonJumpPower);
            w.Write(NormalJumpPower);
            w.Write(Velocity);

            w.Write(Range);

            w.Write(RespawnTime);

            w.Write(RunTime);
            w.Write(StayTime);


            w.Write((int)deathparticle);

            w.Write(Scale);

            w.Write(JumperEnabled);

            w.Write(BoltEnabled);
            w.Write(FireDistance);
            w.Write((int)FireSound);
            w.Write(OdstepWystrzalu);
            w.Write((int)rodzajexplozji);
            w.Write(BoltFullUpdated);

            w.Write(OfsetPocisku);
            w.Write(KierunekPocisku);
            w.Write(PredkoscPocisku);
            w.Write((int)WygladPocisku);
            w.Write(KrzywaWlaczona);
            w.Write(KrzywaOfset);
            w.Write(KrzywaKoniec);
            w.Write(WlaczSwiatlo);
            w.Write(SkalaSwiatla);
            w.Write(KolorSwiatla);
            w.Write(TeleportWlaczony);
            w.Write(TeleportPosition);
            w.Write(CzasZyciaWlaczony);
            w.Write(CzasZycia);
            w.Write(RozpryskWlaczony);
            w.Write(GonGracza);
            w.Write(PrzelacznikReakcja);

            w.Write(Niesmiertelny);
            w.Write((int)DzwiekGiniecia);

            w.Write(RotacjaPociskuWartosc);
            w.Write(RotacjaPociskuWlaczona);
            w.Write(wysokoscdystansuskala);
            w.Write(IloscPociskow);

            // Fields from here on were added in later versions: reaction from 5, bullet death from
            // 6, auto-kill from 7.
            w.Write((int)graczreakcja);
            w.Write(GinieOdPociskow);

            w.Write(AutoZabijanie);
        }

        /// <summary>
        /// Reads from the version byte onward in SaveData's order. Fields newer than the stored
        /// version are not read and keep their current values.
        /// </summary>
        public void RetriveData(SerializerReader r)
        {
            byte wersja = r.ReadByte();
            // Files older than version 4 have no stand-mode fields, so the defaults of walking and
            // Auto facing stay.
            if (wersja >= 4)
            {
                trybstaniaon = r.ReadBool();
                KierunekStania = (EMonsterSide)r.ReadInt();
            }
            // level must be set before LoadTextures, RandomDirection and the GraczReakcja setter
            // below, which use it.
            level = GameSerializer.LoadLevel;
            string texturka = r.ReadString();
            // May force stand mode when the texture has no "run" animation, which StartupMode
            // below then respects.
            LoadTextures(texturka, GameSerializer.MemoryType);

            StartupPosition = r.ReadVector2();
            Name = r.ReadString();
            ObiectColor = r.ReadColor();
            Collision = (ECollisionType)r.ReadInt();
            SceneLayer = r.ReadInt();

            DemonJumpPower = r.ReadFloat();
            NormalJumpPower = r.ReadFloat();
            Velocity = r.ReadFloat();

            Range = r.ReadFloat();

            RespawnTime = r.ReadUnitRange();

            RunTime = r.ReadUnitRange();
            StayTime = r.ReadUnitRange();

            // Builds MyBolt with the current rodzajexplozji. Reading RodzajExplozji further down
            // rebuilds it through the setter.
            SetExplosion(rodzajexplozji);

            CurrentStayTime = StayTime.RandomBetwen();
            CurrentRunTime = RunTime.RandomBetwen();
            CurrentRespawnTime = RespawnTime.RandomBetwen();

            // Mode, facing and timers are set up here, once level, stand mode and ranges are
            // known.
            StartupMode();
            RandomDirection();
            IsAlive = true;

            Position = StartupPosition;
            CurrentTime = 0;

            // Written straight to the field. Inicjalize at the end builds the matching death
            // particle.
            deathparticle = (EExplosionType)r.ReadInt();

            Scale = r.ReadFloat();

            JumperEnabled = r.ReadBool();

            BoltEnabled = r.ReadBool();
            FireDistance = r.ReadFloat();
            FireSound = (ESoundType)r.ReadInt();
            OdstepWystrzalu = r.ReadFloat();
            RodzajExplozji = (EExplosionType)r.ReadInt();
            BoltFullUpdated = r.ReadBool();

            OfsetPocisku = r.ReadVector2();
            KierunekPocisku = r.ReadVector2();
            PredkoscPocisku = r.ReadFloat();
            WygladPocisku = (ENGWygladPocisku)r.ReadInt();
            KrzywaWlaczona = r.ReadBool();
            KrzywaOfset = r.ReadVector2();
            KrzywaKoniec = r.ReadVector2();
            WlaczSwiatlo = r.ReadBool();
            SkalaSwiatla = r.ReadFloat();
            KolorSwiatla = r.ReadColor();
            TeleportWlaczony = r.ReadBool();
            TeleportPosition = r.ReadVector2();
            CzasZyciaWlaczony = r.ReadBool();
            CzasZycia = r.ReadFloat();
            RozpryskWlaczony = r.ReadBool();
            GonGracza = r.ReadBool();
            PrzelacznikReakcja = r.ReadBool();

            Niesmiertelny = r.ReadBool();
            DzwiekGiniecia = (ESoundType)r.ReadInt();

            RotacjaPociskuWartosc = r.ReadFloat();
            RotacjaPociskuWlaczona = r.ReadBool();

            if (wersja >= 2)
            {
                wysokoscdystansuskala = r.ReadFloat();
            }
            if (wersja >= 3)
            {
                IloscPociskow = r.ReadInt();
            }
            if (wersja >= 5)
            {
                // Goes through the setter, so the loaded creature is registered with level for
                // this reaction.
                GraczReakcja = (EObiectRecation)r.ReadInt();
            }
            if (wersja >= 6)
            {
                GinieOdPociskow = r.ReadBool();
            }
            if (wersja >= 7)
            {
                AutoZabijanie = r.ReadBool();
            }

            // Rebuilds the death particle from the deathparticle value read above.
            Inicjalize();
        }
        #endregion
    }
}
