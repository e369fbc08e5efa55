/*
 * Implements a ghost enemy that runs one of three behaviours chosen by TypDucha. One ghost fades
 * in beside the player and drifts past. One wanders near its start point and chases the player on
 * sight. One wanders and fires configurable bolts at the player. Update advances two timers, hands
 * control to that behaviour's state machine over Mode, mirrors the sprite and leaves the firing
 * state when the fire animation ends. Inicjalize rerolls the random timers and picks a starting
 * mode. SaveData and RetriveData move every setting through one fixed field order, and the version
 * byte decides which later fields are read.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.ComponentModel;


namespace Cleaner
{
    /// <summary>
    /// RetriveData sets level, loads textures and calls Inicjalize itself, so it can fill an object
    /// built with the parameterless constructor. Clone takes that route and then copies settings
    /// through properties, several of whose setters have side effects.
    /// </summary>
    [Serializable]
    public class NGGhostCreature : APureCreature, ICloneable, IObiect, IGameSerializable, IObiectReaction
    {
        /// <summary>
        /// HandleCollision refreshes this after each tile or control object reports a collision, so
        /// later checks in the same pass use the moved rectangle rather than the one taken at the
        /// start.
        /// </summary>
        public Rectangle bound;
        /// <summary>
        /// Key prefix for the three animations. Clone reloads the animations from it, and SaveData
        /// writes it right after the header, so it must stay the prefix passed to LoadTextures.
        /// </summary>
        public string MyTexture = "";
        public float Gravity = 50.0f;
        /// <summary>
        /// In game mode Update zeroes Vl whenever position.Y equals this value.
        /// </summary>
        public Vector2 LastPosition = Vector2.Zero;
        private Level level;
        public ExplosionParticle MyExplosion;
        /// <summary>
        /// Particle effect started at the ghost's position on each successful shot. SetExplosion
        /// replaces it whenever RodzajExplozji changes, and Update advances it only in game mode.
        /// </summary>
        public ExplosionParticle MyBolt;
        public float Vl = 0.0f;
        /// <summary>
        /// Set when a tile reports a collision in HandleCollision, and cleared by RestartElement
        /// and StartReaction. The ledge reversal in HandleCollision happens only while this is
        /// true.
        /// </summary>
        public bool IsOnGround;
        /// <summary>
        /// Played while Mode is IsFire. Update waits for AniPlayer.IsFinished on it to pick a new
        /// wander target and leave the firing state.
        /// </summary>
        private Animation FireAnimation;


        /// <summary>
        /// Target and start point of the current leg. The movement helpers take both, and the
        /// fading ghost returns to StaraPozycja, its spawn point, when it finishes fading out.
        /// </summary>
        Vector2 PozycjaCelu = Vector2.Zero;
        Vector2 StaraPozycja = Vector2.Zero;

        /// <summary>
        /// Opacity multiplied into the draw colour. PlayerCollision ignores the player while it is
        /// below 0.5, so a fading ghost is harmless until about half visible.
        /// </summary>
        float AlphaValue = 1.0f;
        /// <summary>
        /// Step applied once per update, not per second: 0.03 needs 34 updates to go from 0 to 1,
        /// and about 17 to pass the 0.5 contact threshold.
        /// </summary>
        float AlphaAmount = 0.03f;
        /// <summary>
        /// Seconds since the boss chase sound last played. Once it reaches DzwiekGrozy the sound
        /// plays, the count resets and DzwiekGrozy is redrawn from ZakresDzwieku. The starting 13
        /// holds only until Inicjalize draws a value.
        /// </summary>
        public float DzwiekGrozyCount = 0.0f;
        public float DzwiekGrozy = 13;

        /// <summary>
        /// Default range, 15 to 35, from which DzwiekGrozy is drawn.
        /// </summary>
        UnitRange zakresdzwieku = new UnitRange(15, 35);

        /// <summary>
        /// These constants back the read-only Group, ClassName and ID properties shown to the
        /// editor.
        /// </summary>
        public const string ThisObiectGroup = "Creatures";
        public const string ThisClassName = "NGGhostCreature";
        public const int ThisID = 16;

        [Description("Grupa do jakiej nalzey ten Obiekt")]
        [Category("Informacje o Obiekcie")]
        public string Group { get { return ThisObiectGroup; } }

        [Category("Informacje o Obiekcie")]
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName { get { return ThisClassName; } }

        [Description("Unikalny numer Obiektu")]
        [Category("Informacje o Obiekcie")]
        public int ID { get { return ThisID; } }

        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        [Category("Informacje o Obiekcie")]
        public string Name { get; set; }


        /// <summary>
        /// The rectangle is centred on Position using the playing animation's scaled frame centre.
        /// With Position (100,200), scale 2, FrameCenter (16,24) and a 32x48 frame it gives X 68, Y
        /// 152, width 64 and height 96.
        /// </summary>
        public override Rectangle RectArea
        {
            get
            {
                Vector2 frameCenter = AniPlayer.PlayedAnimation.FrameCenter;
                return new Rectangle(
                    (int)(Position.X - (int)(scale * frameCenter.X)),
                    (int)(Position.Y - (int)(scale * frameCenter.Y)),
                    (int)(scale * AniPlayer.PlayedAnimation.FrameWidth),
                    (int)(scale * AniPlayer.PlayedAnimation.FrameHeight));
            }
        }
        /// <summary>
        /// Passed to Player.PrepareDie on contact and copied into every bolt as BoltAutoZabijanie,
        /// so the same flag governs both touch and projectile hits.
        /// </summary>
        [Category("Auto Zabijanie")]
        [Description("TRUE - obiekt zabija nawet w trybie EasyMode")]
        public bool AutoZabijanie
        {
            get { return autozabijanie; }
            set { autozabijanie = value; }
        }

        /// <summary>
        /// Range for the delay between boss chase sounds, read in the isChase boss branch and in
        /// Inicjalize.
        /// </summary>
        [Category("Parametry Obiektu")]
        [Description("Czas po jakim duch boss wydaje dzwiek")]
        public UnitRange ZakresDzwieku
        {
            get { return zakresdzwieku; }
            set { zakresdzwieku = value; }
        }

        #region Ghsts
        //------------------------
        private EGhostType typducha = EGhostType.DuchStrzelajacy;
        /// <summary>
        /// Used as half the width and half the height of the box around the start point or player,
        /// in the same units as Position. (360,360) gives a 720x720 box.
        /// </summary>
        private Vector2 zasiegducha = new Vector2(360.0f, 360.0f);
        /// <summary>
        /// The fading ghost measures this sight range from StartupPosition to the player. The
        /// chasing ghost measures it from its current Position.
        /// </summary>
        private float zasiegwidzenia = 400.0f;
        /// <summary>
        /// Drawn into BierzacyCzasPoscigu. It limits a chase for the chasing ghost and the fade-in
        /// period for the fading ghost.
        /// </summary>
        private UnitRange czasposcigu = new UnitRange(2.0f, 4.0f);
        private ESoundType dzwiekpojawienia = ESoundType.ghost_appear;
        /// <summary>
        /// Multiplies the direction vector each update, so the chase speed is per frame and does
        /// not depend on dt.
        /// </summary>
        private float predkoscposcigu = 4.0f;
        private bool pocisksepcjalny = true;
        /// <summary>
        /// Seconds at the start of IsRespawn during which a returning ghost will not restart the
        /// chase, even with the player in sight.
        /// </summary>
        private float powrotopuznienie = 2.0f;
        /// <summary>
        /// Distance from the ghost's current position to the player within which the shooting ghost
        /// switches to IsFire.
        /// </summary>
        private float firedistance = 600.0f;
        private ESoundType firesound = ESoundType.ghost_shoot;
        /// <summary>
        /// Cooldown in seconds compared with FireCurrentTime, both to enter IsFire and to release a
        /// bolt.
        /// </summary>
        private float odstepstrzalu = 5.0f;
        private EExplosionType rodzajexplozji = EExplosionType.LodowyPotworWystzal;
        /// <summary>
        /// Launch offset from the ghost's position. X is mirrored by Direction and the whole vector
        /// is multiplied by Scale before use.
        /// </summary>
        private Vector2 offsetpocisku = Vector2.Zero;
        private float rotacjapociskuwartosc = 0.03f;
        private Vector2 kierunek = new Vector2(1, 0);
        private float predkoscpocisku = 6.0f;
        private ENGWygladPocisku wygladpocisku = ENGWygladPocisku.PotworZimaSzlam;
        /// <summary>
        /// Both curve vectors are in tiles. CreateBoltUnit multiplies them by AbTile.Width and
        /// AbTile.Height and mirrors X by Direction.
        /// </summary>
        private Vector2 krzywaofset = Vector2.Zero;
        private Vector2 krzywakoniec = Vector2.Zero;
        private float skalaswiatla = 1.0f;
        private Color kolorswiatla = Color.White;
        private Vector2 teleportposition = Vector2.Zero;
        private float czaszycia = 2.0f;
        private int iloscpociskow = 5;
        private bool autozabijanie  = false;
        

        /// <summary>
        /// The setter calls Inicjalize, so changing the type resets position, timers, mode and
        /// facing at once.
        /// </summary>
        [Category("Parametry Obiektu")]
        [Description("Okresla jakim duchem jest ten obiekt")]
        public EGhostType TypDucha
        {
            get { return typducha; }
            set
            {
                typducha = value;
                Inicjalize();
            }
        }

        [Category("Parametry Obiektu")]
        [Description("Okresla jaki zasieg ma duch. W jednostach tile np 4.")]
        public Vector2 ZasiegDucha
        {
            get { return zasiegducha; }
            set { zasiegducha = value; }
        }

        [Category("Parametry Obiektu")]
        [Description("Okresla w jakim zasiegu duch zaczyna gonic gracza")]
        public float ZasiegWidzenia
        {
            get { return zasiegwidzenia; }
            set { zasiegwidzenia = value; }
        }

        /// <summary>
        /// When true, random wander and return targets are drawn from level.MyCamera.World instead
        /// of the box around StartupPosition. The fading ghost's spawn box around the player does
        /// not use it.
        /// </summary>
        private bool duchglobalny = false;

        [Category("Parametry Obiektu")]
        [Description("TRUE - duch lata po calej mapie za graczem")]
        public bool DuchGlobalny
        {
            get { return duchglobalny; }
            set { duchglobalny = value; }
        }
        /// <summary>
        /// For the fading ghost this skips the sight check before appearing. For the chasing ghost
        /// it forces isChase, and the boss branch of isChase has no exit.
        /// </summary>
        private bool duchboss = false;
        private bool bossdwuswiatowy = false;

        [Category("Parametry Obiektu")]
        [Description("TRUE - Duch staje sie bosem i biega po calej mapie")]
        public bool DuchBoss
        {
            get { return duchboss; }
            set { duchboss = value; }
        }

        /// <summary>
        /// Matters only together with DuchBoss. Update then runs the ghost only on updates where
        /// time.UpdateDwaSwiaty is set, and checks player contact itself on those updates.
        /// </summary>
        [Category("Parametry Obiektu")]
        [Description("TRUE - Boss gania pomiedzy swiatami")]
        public bool BossDwuSwiatowy
        {
            get { return bossdwuswiatowy; }
            set 
            { 
                // The level's list is updated only when level is already set. Clone and
                // RetriveData set level before calling this setter, so their copies are
                // registered.
                bossdwuswiatowy = value;
                if (level != null)
                {
                    if (!bossdwuswiatowy)
                        level.RemoveDwaSwiatyUpdate(this);
                    else
                        level.AddDwaSwiatyUpdate(this);
                }
            }
        }

        [Category("Parametry Obiektu")]
        [Description("Czas w jakim duch sciga gracza. Losowany")]
        public UnitRange CzasPoscigu
        {
            get { return czasposcigu; }
            set { czasposcigu = value; }
        }

        /// <summary>
        /// Current chase or fade-in length in seconds. LosujCzasy, Inicjalize and edit-mode Update
        /// redraw it from CzasPoscigu.
        /// </summary>
        private float BierzacyCzasPoscigu;

        [Category("Parametry Obiektu")]
        [Description("Dzwiek odtwarzany przy pojawieniu sie ducha")]
        public ESoundType DzwiekPojawienia
        {
            get { return dzwiekpojawienia; }
            set { dzwiekpojawienia = value; }
        }

        [Category("Parametry Obiektu")]
        [Description("Dodatkowa predkosc z jaka duch bedzie scigal")]
        public float PredkoscPoscigu
        {
            get { return predkoscposcigu; }
            set { predkoscposcigu = value; }
        }

        [Category("Parametry Obiektu")]
        [Description("TRUE - pocisk omija tile i obiekty reaguja na playera")]
        public bool PociskSpecjalny
        {
            get { return pocisksepcjalny; }
            set { pocisksepcjalny = value; }
        }

        [Category("Parametry Obiektu")]
        [Description("Czas po jakim potwor wracajacy dalej zaatakuje")]
        public float PowrotOpuznienie
        {
            get { return powrotopuznienie; }
            set { powrotopuznienie = value; }
        }

        /// <summary>
        /// Advanced by dt on every Update. It is reset after a bolt is actually spawned, on
        /// restart, in Inicjalize, after the fire animation ends and every edit-mode frame.
        /// </summary>
        float FireCurrentTime = 0;
        [Description("TRUE- potwor strzela pociskami")]
        [Category("Parametry Pocisku")]
        public bool BoltEnabled
        {
            get { return boltenabled; }
            set { boltenabled = value; }
        }

        [Description("Okresla odleglosc obiektu od playera na jaki eraguje potwor stzrelajac")]
        [Category("Parametry Pocisku")]
        public float FireDistance
        {
            get { return firedistance; }
            set { firedistance = value; }
        }

        [Category("Parametry Pocisku")]
        [Description("Dzwiek wystzalu pocisku z tego obiektu")]
        public ESoundType FireSound
        {
            get { return firesound; }
            set { firesound = value; }
        }

        [Description("Odstep czasowy pomiedzy wystrzalami pocisku")]
        [Category("Parametry Pocisku")]
        public float OdstepWystrzalu
        {
            get { return odstepstrzalu; }
            set { odstepstrzalu = value; }
        }

        [Category("Parametry Pocisku")]
        [Description("Typ explozji przy wsytzrale")]
        public EExplosionType RodzajExplozji
        {
            get { return rodzajexplozji; }
            set
            {
                // Setting this rebuilds MyBolt through SetExplosion, so assigning it also replaces
                // the firing particle object.
                rodzajexplozji = value;
                SetExplosion(rodzajexplozji);
            }
        }

        [Description("TRUE - wypuszcza pocisk ktory zawsze wylatuje z dziala( nawet daleko poza ekranem)")]
        [Category("Parametry Pocisku")]
        public bool BoltFullUpdated
        {
            get { return boltfullupdated; }
            set { boltfullupdated = value; }
        }

        [Description("Odatkowy ofset dla wypuszczania pocisku czy wybuchu particli")]
        [Category("Parametry Pocisku")]
        public Vector2 OfsetPocisku
        {
            get { return offsetpocisku; }
            set { offsetpocisku = value; }
        }

        private bool rotacjapociskuwlaczona = false;

        [Category("Pocisk")]
        [Description("TRUE - wlacza rotacje pocisku")]
        public bool RotacjaPociskuWlaczona
        {
            get { return rotacjapociskuwlaczona; }
            set { rotacjapociskuwlaczona = value; }
        }

        [Category("Pocisk")]
        [Description("Predkosc rotacji pocisku")]
        public float RotacjaPociskuWartosc
        {
            get { return rotacjapociskuwartosc; }
            set { rotacjapociskuwartosc = value; }
        }

        [Category("Pocisk")]
        [Description("Okresla kierunek wypuszczanego pocisku ")]
        public Vector2 KierunekPocisku
        {
            get { return kierunek; }
            set { kierunek = value; }
        }

        [Description("Predkosc poruszania sie wystrzelonego pocisku")]
        [Category("Pocisk")]
        public float PredkoscPocisku
        {
            get { return predkoscpocisku; }
            set { predkoscpocisku = value; }
        }

        [Description("Typ wystrzeliwanego pocisku")]
        [Category("Pocisk")]
        public ENGWygladPocisku WygladPocisku
        {
            get { return wygladpocisku; }
            set { wygladpocisku = value; }
        }

        private bool krzywawlaczona = false;

        [Category("Pocisk")]
        [Description("TRUE - wlacza trajektorie lotu pocisku po krzywej")]
        public bool KrzywaWlaczona
        {
            get { return krzywawlaczona; }
            set { krzywawlaczona = value; }
        }

        [Description("Wychylenie krzywej od pozycji  startowej")]
        [Category("Pocisk")]
        public Vector2 KrzywaOfset
        {
            get { return krzywaofset; }
            set { krzywaofset = value; }
        }

        [Category("Pocisk")]
        [Description("Pozycja koncowa toru lotu pocisku")]
        public Vector2 KrzywaKoniec
        {
            get { return krzywakoniec; }
            set { krzywakoniec = value; }
        }

        private bool wlaczswiatlo = false;

        [Description("TRUE - na pocisk zostaje nalozone swiatlo")]
        [Category("Pocisk")]
        public bool WlaczSwiatlo
        {
            get { return wlaczswiatlo; }
            set { wlaczswiatlo = value; }
        }

        [Description("Okresla wielkosc swiatla wyswietlana na pocisku")]
        [Category("Pocisk")]
        public float SkalaSwiatla
        {
            get { return skalaswiatla; }
            set { skalaswiatla = value; }
        }

        [Category("Pocisk")]
        [Description("Kolor wyswietlanego swiatla")]
        public Color KolorSwiatla
        {
            get { return kolorswiatla; }
            set { kolorswiatla = value; }
        }

        private bool teleportwlaczony = false;

        [Category("Pocisk")]
        [Description("TRUE- pocisk nie zabija a teleportuje")]
        public bool TeleportWlaczony
        {
            get { return teleportwlaczony; }
            set { teleportwlaczony = value; }
        }

        [Category("Pocisk")]
        [Description("Pozycja teleportu")]
        public Vector2 TeleportPosition
        {
            get { return teleportposition; }
            set { teleportposition = value; }
        }

        private bool czaszyciawlaczony = false;

        [Description("TRUE - pocisk zycje tylko scisle okreslony czas")]
        [Category("Pocisk")]
        public bool CzasZyciaWlaczony
        {
            get { return czaszyciawlaczony; }
            set { czaszyciawlaczony = value; }
        }

        [Description("Czas ile zycje dany pocisk")]
        [Category("Pocisk")]
        public float CzasZycia
        {
            get { return czaszycia; }
            set { czaszycia = value; }
        }

        private bool rozpryskwlaczony = false;

        [Category("Pocisk")]
        [Description("TRUE - pocisk wybuchajac rozpryskuje sie na X pocisko")]
        public bool RozpryskWlaczony
        {
            get { return rozpryskwlaczony; }
            set { rozpryskwlaczony = value; }
        }

        [Category("Pocisk")]
        [Description("Okresla na ile pociskow ma sie rozprysnac pocisk")]
        public int IloscPociskow
        {
            get { return iloscpociskow; }
            set { iloscpociskow = value; }
        }

        private bool gongracza = false;

        [Description("TRUE - pocisk goni gracza")]
        [Category("Pocisk")]
        public bool GonGracza
        {
            get { return gongracza; }
            set { gongracza = value; }
        }

        private bool przelacznikreakcja = false;

        [Category("Pocisk")]
        [Description("TRUE - pocisk reaguje na przelacznik ( potrafi go przelaczyc )")]
        public bool PrzelacznikReakcja
        {
            get { return przelacznikreakcja; }
            set { przelacznikreakcja = value; }
        }
        #endregion

        /// <summary>
        /// Reaction type under which this object is registered with the level for player death or
        /// world change.
        /// </summary>
        protected EObiectRecation graczreakcja = EObiectRecation.BrakReakcji;


        [Category("Parametry Obiektu")]
        [Description("Okresla rodzaj reakcji na smierc badz  zmiane swiata playera")]
        public EObiectRecation GraczReakcja
        {
            get { return graczreakcja; }
            // The old registration is removed under the previous value before the new one is
            // added. The field is assigned only inside the level check, so level must be set
            // before this setter.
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

        bool autodelete = false;

        [Browsable(false)]
        public bool AutoDelete
        {
            get { return autodelete; }
            set { autodelete = value; }
        }
        

        //Konstruktor
        public NGGhostCreature()
        {
            // Only the name is set. Textures, level and MyBolt stay unset until LoadTextures or
            // RetriveData fills them, as Clone does.
            Name = "Pusty obiekt";
        }

        public NGGhostCreature(string _TextureKey, MemoryMenager _Memory , string _Name, Vector2 _Position, Level _level)
        {
            // The order matters. level and StartupPosition must be set before Inicjalize, which
            // moves the ghost to StartupPosition and may read level.MyCamera when picking a
            // target.
            IsHiden = true;
            level = _level;
            LoadTextures(_TextureKey, _Memory);
            Name = _Name;
            StartupPosition = _Position;
            position = StartupPosition;
            CurrentTime = 0;
            // Default random ranges in seconds. Each Current* value below is one draw from its
            // range, and Inicjalize draws them all again at the end.
            StayTime = new UnitRange(2.0f, 5.0f);
            RunTime = new UnitRange(5.0f, 10.0f);
            RespawnTime = new UnitRange(10.0f, 20.0f);
            CurrentStayTime = StayTime.RandomBetwen();
            CurrentRunTime = RunTime.RandomBetwen();
            CurrentRespawnTime = RespawnTime.RandomBetwen();
            Collision = ECollisionType.PureCreature;
            ObiectColor = Color.White;
            Range = 4.0f;
            Velocity = 2.0f;
            // Builds MyBolt from the field's default explosion type, so Update can call
            // MyBolt.Update in game mode.
            SetExplosion(rodzajexplozji);

            

            Inicjalize();
        }

        public void SetExplosion(EExplosionType _Type)
        {
            // The same layer value 9 is passed to NGBolt.GetBolt when firing, so the particle and
            // its bolt share a layer.
            MyBolt = ExplosionParticle.GetParticle(_Type);
            MyBolt.SceneLayer = 9;
        }

        #region Implementation of ICloneable
        public object Clone()
        {
            // level is copied before any setter runs, so the BossDwuSwiatowy and GraczReakcja
            // setters below can register the copy.
            NGGhostCreature nc = new NGGhostCreature();
            nc.level = level;
            // Edit mode loads into GameServices.StaticMemory and play into
            // GameServices.DynamicMemory.
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                nc.LoadTextures(MyTexture, GameServices.StaticMemory);
            }
            else
            {
                nc.LoadTextures(MyTexture, GameServices.DynamicMemory);
            }
            nc.Name = Name;
            nc.StartupPosition = StartupPosition;
            nc.Position = Position;
            nc.CurrentTime = CurrentTime;
            nc.StayTime = StayTime;
            nc.RunTime = RunTime;
            // Current timers are drawn fresh from the copied ranges rather than copied, so a copy
            // does not run in step with its source.
            nc.CurrentStayTime = nc.StayTime.RandomBetwen();
            nc.CurrentRunTime = nc.RunTime.RandomBetwen();
            nc.Velocity = Velocity;
            nc.Collision = Collision;
            nc.ImDying = false;
            nc.IsAlive = true;
            nc.IsHiden = true;
            nc.ObiectColor = ObiectColor;
            nc.SceneLayer = SceneLayer;
            nc.Range = Range;
            nc.RespawnTime = RespawnTime;
            nc.CurrentRespawnTime = nc.RespawnTime.RandomBetwen();
            nc.DemonJumpPower = DemonJumpPower;
            nc.NormalJumpPower = NormalJumpPower;
            // typducha is assigned to the field directly. The TypDucha setter would call
            // Inicjalize before the remaining settings are copied.
            nc.typducha = typducha;
            nc.ZasiegDucha = ZasiegDucha;
            nc.ZasiegWidzenia = ZasiegWidzenia;
            nc.DuchGlobalny = DuchGlobalny;
            // BossDwuSwiatowy and GraczReakcja go through their setters, so the copy is
            // registered with the level like the original.
            nc.DuchBoss = DuchBoss;
            nc.ZakresDzwieku = ZakresDzwieku;
            nc.BossDwuSwiatowy = BossDwuSwiatowy;
            nc.GraczReakcja = GraczReakcja;
            nc.CzasPoscigu = CzasPoscigu;
            nc.DzwiekPojawienia = DzwiekPojawienia;
            nc.PredkoscPoscigu = PredkoscPoscigu;
            nc.PociskSpecjalny = PociskSpecjalny;
            nc.PowrotOpuznienie = PowrotOpuznienie;
            nc.Scale = Scale;
            nc.JumperEnabled = JumperEnabled;

            nc.BoltEnabled = BoltEnabled;
            nc.FireDistance = FireDistance;
            nc.FireSound = FireSound;
            nc.OdstepWystrzalu = OdstepWystrzalu;
            // Going through the setter gives the copy its own MyBolt instead of sharing the
            // source's particle.
            nc.RodzajExplozji = rodzajexplozji;
            nc.BoltFullUpdated = BoltFullUpdated;
            nc.OfsetPocisku = OfsetPocisku;
            nc.KierunekPocisku = KierunekPocisku;
            nc.PredkoscPocisku = PredkoscPocisku;
            nc.WygladPocisku = WygladPocisku;
            nc.KrzywaWlaczona = KrzywaWlaczona;
            nc.KrzywaOfset = KrzywaOfset;
            nc.KrzywaKoniec = KrzywaKoniec;
            nc.WlaczSwiatlo = WlaczSwiatlo;
            nc.SkalaSwiatla = SkalaSwiatla;
            nc.KolorSwiatla = KolorSwiatla;
            nc.TeleportWlaczony = TeleportWlaczony;
            nc.TeleportPosition = TeleportPosition;
            nc.CzasZyciaWlaczony = CzasZyciaWlaczony;
            nc.CzasZycia = CzasZycia;
            nc.RozpryskWlaczony = RozpryskWlaczony;
            nc.GonGracza = GonGracza;
            nc.PrzelacznikReakcja = PrzelacznikReakcja;
            nc.RotacjaPociskuWartosc = RotacjaPociskuWartosc;
            nc.RotacjaPociskuWlaczona = RotacjaPociskuWlaczona;
            nc.IloscPociskow = IloscPociskow;
            nc.AutoZabijanie = AutoZabijanie;

            // Inicjalize moves the copy back to StartupPosition, rerolls every timer and picks a
            // new starting mode and facing, so the Position and CurrentTime copied above do not
            // survive.
            nc.Inicjalize();
            return nc;
        }
        #endregion


        public override void RestartElement()
        {
            // Resets timers, vertical speed, dying and ground flags, then Inicjalize returns the
            // ghost to its start with fresh random timers and mode.
            CurrentTime = 0;
            Position = StartupPosition;
            Vl = 0.0f;
            ImDying = false;
            FireCurrentTime = 0;
            IsOnGround = false;
            Inicjalize();
        }

        public void StartReaction()
        {
            // StartReaction performs the same reset as RestartElement.
            CurrentTime = 0;
            Position = StartupPosition;
            Vl = 0.0f;
            ImDying = false;
            FireCurrentTime = 0;
            IsOnGround = false;
            Inicjalize();
        }

        //Update
        public override void Update(MyGameTime time, bool parametr)
        {
            // A two-world boss skips every update where time.UpdateDwaSwiaty is false. On the
            // others it tests player contact directly before moving.
            if (DuchBoss && BossDwuSwiatowy)
            {
                if (!time.UpdateDwaSwiaty)
                    return;
                CollisionDetect(level.MyPlayer);
            }
            // Both timers advance before the mode logic runs, so thresholds compared with them
            // include the current frame.
            float dt = (float)time.ElapsedGameTime.TotalSeconds;
            CurrentTime += dt;
            FireCurrentTime += dt;
            // In the editor the ghost is pinned to StartupPosition at full opacity in IsStaying.
            // Its stay and chase timers are redrawn every frame, so play always starts from fresh
            // values.
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                CurrentTime = 0;
                Position = StartupPosition;
                Vl = 0.0f;
                Mode = ECreature.IsStaying;
                ImDying = false;
                FireCurrentTime = 0;
                AlphaValue = 1.0f;

                CurrentStayTime = StayTime.RandomBetwen();
                BierzacyCzasPoscigu = CzasPoscigu.RandomBetwen();
            }
            else
            {
                // EGhostType values other than these three leave the ghost idle.
                switch (TypDucha)
                {
                    case EGhostType.DuchNiewidzialny:
                        DuchNiewidoczny(dt);
                        break;

                    case EGhostType.DuchScigajacy:
                        DuchScigajacy(dt);
                        break;

                    case EGhostType.DuchStrzelajacy:
                        DuchStrzelajacy(dt);
                        break;

                    default:
                        break;
                }
            }


            // Runs after movement, so the sprite mirroring matches any Direction change made this
            // frame.
            DetectDirection();
            if (Scene.SceneMode == EGameMode.GameMode)
            {
                if (LastPosition.Y == position.Y)
                    Vl = 0.0f;
                MyBolt.Update(time, parametr);
            }


            #region Przejscia animacji
            // The animation advances when parametr is set or while firing, so a firing ghost can
            // finish its fire animation even on updates without parametr.
            if (parametr || Mode == ECreature.IsFire)
            {
                AniPlayer.UpdatePlayer(time);

                // The finished fire animation ends the shot. A new target is drawn from the start
                // box, or the camera world when DuchGlobalny, and Mode returns to IsMove with
                // fresh timers.
                if (AniPlayer.IsFinished && Mode == ECreature.IsFire)
                {
                    Rectangle rect = new Rectangle(
                        (int)(StartupPosition.X - ZasiegDucha.X), 
                        (int)(StartupPosition.Y - ZasiegDucha.Y), 
                        (int)(ZasiegDucha.X * 2),
                        (int)(ZasiegDucha.Y * 2));

                    if (DuchGlobalny)
                    {
                        rect = level.MyCamera.World;
                    }
                    // Coordinates are drawn between the rectangle's edges and truncated to whole
                    // numbers. With StartupPosition (500,300) and ZasiegDucha (360,360), X falls
                    // in 140 to 860 and Y in -60 to 660.
                    float NewX = (int)GameHelper.RandomBetwen((int)(rect.X), (int)(rect.Right));
                    float NewY = (int)GameHelper.RandomBetwen((int)(rect.Y), (int)(rect.Bottom));

                    StaraPozycja = Position;
                    PozycjaCelu = new Vector2(NewX, NewY);
                    Direction = (position.X <= PozycjaCelu.X) ? +1 : -1;
                    CurrentTime = 0;
                    Mode = ECreature.IsMove;
                    LosujCzasy();
                    AniPlayer.PlayAnimation(runanimation);
                    FireCurrentTime = 0.0f;
                    
                }
            }
            #endregion
            // Each call with parametr set adds the ghost to Scene.
            if (parametr)//zapuszczanie obiektu
            {
                Scene.AddObject(this);
            }
        }

        //Draw
        public override void Draw(MyGameTime time)
        {
            // Drawing stops once the playing animation reports finished. AlphaValue scales the
            // colour, so at 0 the ghost is drawn fully transparent.
            if (!AniPlayer.IsFinished)
                AniPlayer.Draw(time, position, myeffect, ObiectColor * AlphaValue, Scale, 0);
        }

        /// <summary>
        /// Redraws all four current timers at once. It is called after each mode change that starts
        /// a new leg, so every leg gets independent random durations.
        /// </summary>
        private void LosujCzasy()
        {
            CurrentStayTime = StayTime.RandomBetwen();
            CurrentRunTime = RunTime.RandomBetwen();
            CurrentRespawnTime = RespawnTime.RandomBetwen();
            BierzacyCzasPoscigu = CzasPoscigu.RandomBetwen();
        }


        /// <summary>
        /// While waiting the ghost is invisible. After the stay time it appears at the left or
        /// right edge of the ZasiegDucha box around the player and moves in a fixed straight line
        /// through the player's position at that moment. It fades in until the chase time passes,
        /// then fades out and returns to its spawn point.
        /// </summary>
        private void DuchNiewidoczny(float _Dt)
        {
            Vector2 RozpoczeciePoscigu = level.MyPlayer.Position;
            float dystans = Vector2.Distance(StartupPosition, RozpoczeciePoscigu);
            switch (Mode)
            {
                case ECreature.IsStaying:
                    // Forces full transparency while waiting, which also disables player contact
                    // through the alpha check in PlayerCollision.
                    if (AlphaValue > 0.0f) AlphaValue = 0.0f;
                        if (CurrentTime >= CurrentStayTime)
                        {
                            // A boss appears whenever the stay time ends. Other fading ghosts
                            // appear only if the player is within ZasiegWidzenia of
                            // StartupPosition, and otherwise keep waiting with CurrentTime still
                            // growing.
                            if (DuchBoss)
                            {
                                //wybieranie nowej pozycji
                                Rectangle rect = new Rectangle(
                                    (int)(RozpoczeciePoscigu.X - ZasiegDucha.X),
                                    (int)(RozpoczeciePoscigu.Y - ZasiegDucha.Y),
                                    (int)(ZasiegDucha.X * 2),
                                    (int)(ZasiegDucha.Y * 2));
                                // The spawn X is an edge of the box, not a random value inside it.
                                // With the player at (1000,500) and ZasiegDucha (360,360), X is
                                // 640 or 1360 and Y is drawn from 140 to 860.
                                float kierunek = LosujKierunet();
                                float NewX = kierunek > 0 ? rect.Right : rect.X;
                                float NewY = (int)GameHelper.RandomBetwen((int)(rect.Y), (int)(rect.Bottom));

                                Position = new Vector2(NewX, NewY);
                                StaraPozycja = Position;
                                PozycjaCelu = RozpoczeciePoscigu;
                                Direction = (position.X <= RozpoczeciePoscigu.X) ? +1 : -1;
                                // Played as a 3D cue from the ghost's new position with the player
                                // as listener, so volume follows their distance.
                                GameSounds.Play3DCue(GameSounds.GetSound(DzwiekPojawienia), new Vector3(Position, 0.0f), new Vector3(level.MyPlayer.Position, 0.0f), EAudioEffect.Effect3DDistance);
                                CurrentTime = 0;
                                Mode = ECreature.IsMove;
                                LosujCzasy();
                            }
                            else if (dystans <= ZasiegWidzenia)
                            {
                                //wybieranie nowej pozycji
                                Rectangle rect = new Rectangle(
                                    (int)(RozpoczeciePoscigu.X - ZasiegDucha.X),
                                    (int)(RozpoczeciePoscigu.Y - ZasiegDucha.Y),
                                    (int)(ZasiegDucha.X * 2),
                                    (int)(ZasiegDucha.Y * 2));
                                float kierunek = LosujKierunet();
                                float NewX = kierunek > 0 ? rect.Right : rect.X;
                                float NewY = (int)GameHelper.RandomBetwen((int)(rect.Y), (int)(rect.Bottom));

                                Position = new Vector2(NewX, NewY);
                                StaraPozycja = Position;
                                PozycjaCelu = RozpoczeciePoscigu;
                                Direction = (position.X <= RozpoczeciePoscigu.X) ? +1 : -1;
                                GameSounds.Play3DCue(GameSounds.GetSound(DzwiekPojawienia), new Vector3(Position, 0.0f), new Vector3(level.MyPlayer.Position, 0.0f), EAudioEffect.Effect3DDistance);
                                CurrentTime = 0;
                                Mode = ECreature.IsMove;
                                LosujCzasy();
                            }
                        }
                    AniPlayer.PlayAnimation(stayanimation);
                    break;

                case ECreature.IsMove:

                    // StaraPozycja and PozycjaCelu stay fixed during IsMove, so the same step is
                    // added each update and the ghost keeps going past the player's old position
                    // in a straight line.
                    Vector2 Dir = GameMatch.GetDirection(StaraPozycja, PozycjaCelu);
                    Dir *= velocity;
                    position += Dir;
                    // Fade-in lasts BierzacyCzasPoscigu seconds measured from appearance. After
                    // that the per-update fade-out runs until alpha drops below 0.002.
                    if (CurrentTime <= BierzacyCzasPoscigu)
                    {
                        AlphaValue += AlphaAmount;
                        if (AlphaValue >= 1.0f) AlphaValue = 1.0f;
                    }
                    else
                    {
                        AlphaValue -= AlphaAmount;
                        // Ending the fade snaps alpha to 0 and moves the ghost back to the edge
                        // point where it appeared, ready for the next IsStaying cycle.
                        if (AlphaValue < 0.002f)
                        {
                            AlphaValue = 0.0f;
                            CurrentTime = 0;
                            Mode = ECreature.IsStaying;
                            Position = StaraPozycja;
                        }
                    }


                    AniPlayer.PlayAnimation(runanimation); 
                    break;

                default:
                    break;
            }

        }//DuchNiewidoczny

        /// <summary>
        /// Wanders between random points near StartupPosition. It chases the player when in sight,
        /// then returns to a new random point before resting. A boss chases permanently and repeats
        /// its appear sound on a random interval.
        /// </summary>
        private void DuchScigajacy(float _Dt)
        {
            Vector2 RozpoczeciePoscigu = level.MyPlayer.Position;
            float dystans = Vector2.Distance(StartupPosition, RozpoczeciePoscigu);
            switch (Mode)
            {
                case ECreature.IsStaying:
                    // A boss is pushed into isChase on its first update in IsStaying or IsMove and
                    // never goes back to them.
                    if (DuchBoss)
                    {
                        Mode = ECreature.isChase;
                        CurrentTime = 0.0f;
                    }
                    if (CurrentTime >= CurrentStayTime)
                    {
                        Rectangle rect = new Rectangle(
                                    (int)(StartupPosition.X - ZasiegDucha.X),
                                    (int)(StartupPosition.Y - ZasiegDucha.Y),
                                    (int)(ZasiegDucha.X * 2),
                                    (int)(ZasiegDucha.Y * 2));

                        if (DuchGlobalny)
                        {
                            rect = level.MyCamera.World;
                        }
                        float NewX = (int)GameHelper.RandomBetwen((int)(rect.X), (int)(rect.Right));
                        float NewY = (int)GameHelper.RandomBetwen((int)(rect.Y), (int)(rect.Bottom));

                        StaraPozycja = Position;
                        PozycjaCelu = new Vector2(NewX, NewY);
                        Direction = (position.X <= PozycjaCelu.X) ? +1 : -1;
                        CurrentTime = 0;
                        Mode = ECreature.IsMove;
                        LosujCzasy();
                    }

                    AniPlayer.PlayAnimation(stayanimation);
                    break;

                case ECreature.IsMove:
                    if (DuchBoss)
                    {
                        Mode = ECreature.isChase;
                        CurrentTime = 0.0f;
                    }
                    // Sight is measured from the current position. The chase starts only for a
                    // living player who is not immune, and it restarts CurrentTime and draws new
                    // timers.
                    float dystanseScigania = Vector2.Distance(Position, level.MyPlayer.Position);
                    if (dystanseScigania <= ZasiegWidzenia && (level.MyPlayer.IsAlive) && (level.MyPlayer.PlayerIsImmune == false))
                    {
                        CurrentTime = 0;
                        Mode = ECreature.isChase;
                        LosujCzasy();
                        GameSounds.Play3DCue(GameSounds.GetSound(DzwiekPojawienia), new Vector3(Position, 0.0f), new Vector3(level.MyPlayer.Position, 0.0f), EAudioEffect.Effect3DDistance);
                    }
                    else
                    {
                        // Moves from the leg start toward the target at Velocity. When the run
                        // time ends the ghost rests. Otherwise it picks a new target only when
                        // Position equals PozycjaCelu exactly.
                        Position = GameMatch.GetDirectionValue(StaraPozycja, PozycjaCelu, Position, Velocity);

                        if (CurrentTime >= CurrentRunTime)
                        {
                            CurrentTime = 0;
                            Mode = ECreature.IsStaying;
                            LosujCzasy();
                        }
                        else
                            if (Position == PozycjaCelu)
                            {
                                Rectangle rect = new Rectangle(
                                     (int)(StartupPosition.X - ZasiegDucha.X),
                                     (int)(StartupPosition.Y - ZasiegDucha.Y),
                                     (int)(ZasiegDucha.X * 2),
                                     (int)(ZasiegDucha.Y * 2));

                                if (DuchGlobalny)
                                {
                                    rect = level.MyCamera.World;
                                }
                                float NewX = (int)GameHelper.RandomBetwen((int)(rect.X), (int)(rect.Right));
                                float NewY = (int)GameHelper.RandomBetwen((int)(rect.Y), (int)(rect.Bottom));

                                StaraPozycja = Position;
                                PozycjaCelu = new Vector2(NewX, NewY);
                                Direction = (position.X <= PozycjaCelu.X) ? +1 : -1;
                            }
                    }

                    AniPlayer.PlayAnimation(runanimation);
                    break;
                case ECreature.isChase:
                    // A boss heads straight at the player's current position at PredkoscPoscigu
                    // per update while the player lives, and still turns toward the player when
                    // not moving.
                    if (DuchBoss)
                    {
                        if (level.MyPlayer.IsAlive)
                        {
                            Vector2 dir = GameMatch.GetDirection(Position, RozpoczeciePoscigu);
                            dir *= PredkoscPoscigu;
                            position += dir;
                        }
                        Direction = (position.X <= RozpoczeciePoscigu.X) ? +1 : -1;
                        DzwiekGrozyCount += _Dt ;
                        // Example: with DzwiekGrozy drawn as 20, the appear sound repeats 20
                        // seconds after the last one, and the next gap is drawn again from
                        // ZakresDzwieku.
                        if (DzwiekGrozyCount >= DzwiekGrozy)
                        {
                            GameSounds.Play3DCue(GameSounds.GetSound(DzwiekPojawienia), new Vector3(Position, 0.0f), new Vector3(level.MyPlayer.Position, 0.0f), EAudioEffect.Effect3DDistance);
                            DzwiekGrozy = ZakresDzwieku.RandomBetwen();
                            DzwiekGrozyCount = 0;
                        }
                    }
                    else
                    {
                        Vector2 dir = GameMatch.GetDirection(Position, RozpoczeciePoscigu);
                        dir *= PredkoscPoscigu;
                        position += dir;
                        Direction = (position.X <= RozpoczeciePoscigu.X) ? +1 : -1;

                        // A non-boss stops chasing when its chase time runs out, or at once when
                        // the player dies or becomes immune. It then heads for a fresh random
                        // return point in IsRespawn.
                        if (CurrentTime >= BierzacyCzasPoscigu || (level.MyPlayer.IsAlive == false) || (level.MyPlayer.PlayerIsImmune == true))
                        {
                            CurrentTime = 0;
                            Mode = ECreature.IsRespawn;
                            BierzacyCzasPoscigu = CzasPoscigu.RandomBetwen();
                            Rectangle rect = new Rectangle(
                            (int)(StartupPosition.X - ZasiegDucha.X),
                            (int)(StartupPosition.Y - ZasiegDucha.Y),
                            (int)(ZasiegDucha.X * 2),
                            (int)(ZasiegDucha.Y * 2));

                            if (DuchGlobalny)
                            {
                                rect = level.MyCamera.World;
                            }
                            float NewX = (int)GameHelper.RandomBetwen((int)(rect.X), (int)(rect.Right));
                            float NewY = (int)GameHelper.RandomBetwen((int)(rect.Y), (int)(rect.Bottom));

                            StaraPozycja = Position;
                            PozycjaCelu = new Vector2(NewX, NewY);
                            Direction = (position.X <= PozycjaCelu.X) ? +1 : -1;
                        }
                    }
                    AniPlayer.PlayAnimation(runanimation);
                    break;

                // Returns toward the chosen point and rests on arriving there. On the way it can
                // resume the chase, but only with the player in sight, alive and not immune.
                case ECreature.IsRespawn:
                    Position = GameMatch.GetDirectionValue(StaraPozycja, PozycjaCelu, Position, Velocity);
                    if (Position == PozycjaCelu)
                    {
                        CurrentTime = 0.0f;
                        Mode = ECreature.IsStaying;
                    }
                    else
                    {
                        float dystanseScigania2 = Vector2.Distance(Position, level.MyPlayer.Position);
                        // CurrentTime was reset when the return began, so a PowrotOpuznienie of 2
                        // blocks a new chase for the first 2 seconds of the return.
                        if (dystanseScigania2 <= ZasiegWidzenia && CurrentTime >= PowrotOpuznienie && (level.MyPlayer.IsAlive) && (level.MyPlayer.PlayerIsImmune == false))
                        {
                            CurrentTime = 0;
                            Mode = ECreature.isChase;
                            LosujCzasy();
                            GameSounds.Play3DCue(GameSounds.GetSound(DzwiekPojawienia), new Vector3(Position, 0.0f), new Vector3(level.MyPlayer.Position, 0.0f), EAudioEffect.Effect3DDistance);
                        }
                    }

                    AniPlayer.PlayAnimation(runanimation);
                    break;

                // This behaviour never enters IsFire, so the case does nothing.
                case ECreature.IsFire:
                    break;

                default:
                    break;
            }

        }//DuchScigajacy

        /// <summary>
        /// Wanders between random points like the chasing ghost. When the player is within
        /// FireDistance and the cooldown has passed, it switches to IsFire. It releases a bolt
        /// aimed at the player and resumes wandering once Update sees the fire animation finish.
        /// </summary>
        private void DuchStrzelajacy(float _Dt)
        {
            Vector2 RozpoczeciePoscigu = level.MyPlayer.Position;
            float dystans = Vector2.Distance(StartupPosition, RozpoczeciePoscigu);
            switch (Mode)
            {
                case ECreature.IsStaying:

                    if (CurrentTime >= CurrentStayTime)
                    {
                        Rectangle rect = new Rectangle(
                                    (int)(StartupPosition.X - ZasiegDucha.X),
                                    (int)(StartupPosition.Y - ZasiegDucha.Y),
                                    (int)(ZasiegDucha.X * 2),
                                    (int)(ZasiegDucha.Y * 2));

                        if (DuchGlobalny)
                        {
                            rect = level.MyCamera.World;
                        }
                        float NewX = (int)GameHelper.RandomBetwen((int)(rect.X), (int)(rect.Right));
                        float NewY = (int)GameHelper.RandomBetwen((int)(rect.Y), (int)(rect.Bottom));

                        StaraPozycja = Position;
                        PozycjaCelu = new Vector2(NewX, NewY);
                        Direction = (position.X <= PozycjaCelu.X) ? +1 : -1;
                        CurrentTime = 0;
                        Mode = ECreature.IsMove;
                        LosujCzasy();
                    }

                    AniPlayer.PlayAnimation(stayanimation);
                    break;

                case ECreature.IsMove:
                    float dystanseScigania = Vector2.Distance(position, level.MyPlayer.Position);
                    // Entering IsFire needs the same cooldown as releasing the bolt, so the first
                    // shot can fire on the update after the switch. Player immunity is not checked
                    // here.
                    if (dystanseScigania <= FireDistance && FireCurrentTime >= OdstepWystrzalu && level.MyPlayer.IsAlive == true)
                    {
                        Mode = ECreature.IsFire;
                        Direction = (position.X <= RozpoczeciePoscigu.X) ? +1 : -1;
                    }
                    // Movement and the run-time check still run on the update that switched to
                    // IsFire.
                    Position = GameMatch.GetDirectionValue(StaraPozycja, PozycjaCelu, Position, Velocity);

                    if (CurrentTime >= CurrentRunTime)
                    {
                        CurrentTime = 0;
                        Mode = ECreature.IsStaying;
                        CurrentRunTime = RunTime.RandomBetwen();
                        BierzacyCzasPoscigu = CzasPoscigu.RandomBetwen();
                    }
                    else
                        if (Position == PozycjaCelu)
                        {
                            Rectangle rect = new Rectangle(
                             (int)(StartupPosition.X - ZasiegDucha.X),
                             (int)(StartupPosition.Y - ZasiegDucha.Y),
                             (int)(ZasiegDucha.X * 2),
                             (int)(ZasiegDucha.Y * 2));

                            if (DuchGlobalny)
                            {
                                rect = level.MyCamera.World;
                            }

                            float NewX = (int)GameHelper.RandomBetwen((int)(rect.X), (int)(rect.Right));
                            float NewY = (int)GameHelper.RandomBetwen((int)(rect.Y), (int)(rect.Bottom));

                            StaraPozycja = Position;
                            PozycjaCelu = new Vector2(NewX, NewY);
                            Direction = (position.X <= PozycjaCelu.X) ? +1 : -1;
                        }

                    AniPlayer.PlayAnimation(runanimation);
                    break;

                case ECreature.IsFire:
                    AniPlayer.PlayAnimation(FireAnimation);
                    #region Strzelanie
                    // FireCurrentTime is reset only when a bolt is actually spawned. If GetBolt
                    // returns null, the next update tries again.
                    if (FireCurrentTime >= OdstepWystrzalu)
                    {
                        if (Direction > 0)
                        {
                            // Example: OfsetPocisku (10,-5), Direction -1 and Scale 2 give an
                            // offset of (-20,-10) from the ghost's position.
                            Vector2 Of = OfsetPocisku;
                            Of.X = Of.X * Direction;
                            Of *= Scale;

                            // The aim runs from the ghost's centre to the player, not from the
                            // offset launch point, and is passed to the bolt as its direction.
                            Vector2 Kierunek2 = GameMatch.GetDirection(Position, RozpoczeciePoscigu);

                            BoltUnut bolt = CreateBoltUnit(position+Of, Kierunek2);

                            // GetBolt may return null. Then no bolt, particle, sound or cooldown
                            // reset happens.
                            NGBolt Nb = NGBolt.GetBolt(WygladPocisku, bolt, 9, level);
                            if (Nb != null)
                            {
                                Nb.OmijajTile = PociskSpecjalny;
                                // The bolt is added to whichever world is current when it fires.
                                level.LevelWorlds[(int)level.WorldType].AddObiect(Nb);
                                MyBolt.StartExpolosion(position);
                                FireCurrentTime = 0.0f;
                                GameSounds.Play3DCue(GameSounds.GetSound(FireSound), new Vector3(Position, 0.0f), new Vector3(level.MyPlayer.Position, 0.0f), EAudioEffect.Effect3DDistance);
                            }
                        }
                        else
                        {
                            Vector2 Of = OfsetPocisku;
                            Of.X = Of.X * Direction;
                            Of *= Scale;

                            Vector2 Kierunek2 = GameMatch.GetDirection(Position, RozpoczeciePoscigu);

                            BoltUnut bolt = CreateBoltUnit(position+Of, Kierunek2);

                            NGBolt Nb = NGBolt.GetBolt(WygladPocisku, bolt, 9, level);
                            if (Nb != null)
                            {
                                Nb.OmijajTile = PociskSpecjalny;
                                level.LevelWorlds[(int)level.WorldType].AddObiect(Nb);
                                MyBolt.StartExpolosion(position);
                                FireCurrentTime = 0.0f;
                                GameSounds.Play3DCue(GameSounds.GetSound(FireSound), new Vector3(Position, 0.0f), new Vector3(level.MyPlayer.Position, 0.0f), EAudioEffect.Effect3DDistance);
                            }
                        }

                    }
                    #endregion
                    break;
                default:
                    break;
            }
        }//DuchStrzelajacy

        /// <summary>
        /// Packs the firing settings into one BoltUnut for NGBolt.GetBolt. Tile-based curve vectors
        /// become pixel positions relative to the launch point, with X mirrored by Direction so the
        /// curve bends toward the facing side.
        /// </summary>
        private BoltUnut CreateBoltUnit(Vector2 _Poz , Vector2 _Kier)
        {

                  BoltUnut bu = new BoltUnut();
                  bu.KrzywaWlaczona = KrzywaWlaczona;
                  bu.StartowaPozycja = _Poz;
                  bu.Kierunek = _Kier;
                  // Example: with a tile 40 wide and 30 high, KrzywaOfset (2,-1) becomes (80,-30).
                  // At launch X 400 facing left, the control point's X is 320.
                  Vector2 vofset = new Vector2(KrzywaOfset.X*AbTile.Width, KrzywaOfset.Y*AbTile.Height);
                  bu.KrzywaOfset = new Vector2(_Poz.X + vofset.X * Direction, _Poz.Y + vofset.Y);
                  // With a curve that follows the player, the control point lies half the
                  // horizontal distance to the player and keeps KrzywaOfset's Y. The end lies the
                  // full distance away at the player's Y. Ghost X 400, player X 720 and tile width
                  // 40 give 8 tiles, a control point 160 ahead and an end 320 ahead.
                  if (KrzywaWlaczona == true && GonGracza == true)
                  {
                      // The distance is taken from the ghost's position, while both points are
                      // placed relative to the offset launch point _Poz.
                      float odl = System.Math.Abs(Position.X - level.MyPlayer.Position.X);
                      odl = odl/AbTile.Width;
                      float dl = odl/2;
                      vofset = new Vector2(dl*AbTile.Width, vofset.Y);
                      bu.KrzywaOfset = new Vector2(_Poz.X + vofset.X * Direction, _Poz.Y + vofset.Y);
                      vofset = new Vector2(odl * AbTile.Width, 0);
                      bu.KrzywaKoniec = new Vector2(_Poz.X + vofset.X * Direction, level.MyPlayer.Position.Y);

                  }
                  else
                  {
                      // Otherwise the end point comes from KrzywaKoniec in tiles, mirrored by
                      // Direction the same way as the offset.
                      vofset = new Vector2(KrzywaKoniec.X * AbTile.Width, KrzywaKoniec.Y * AbTile.Height);
                      bu.KrzywaKoniec = new Vector2(_Poz.X + vofset.X * Direction, _Poz.Y + vofset.Y);
                  }
                  bu.WlaczSwiatlo = WlaczSwiatlo;
                  bu.SkalaSwiatla = SkalaSwiatla;
                  bu.KolorSwiatla = KolorSwiatla;
                  bu.TeleportWlaczony = TeleportWlaczony;
                  bu.TeleportPozycja = TeleportPosition;
                  bu.CzasZyciaWlaczony = CzasZyciaWlaczony;
                  bu.CzasZycia = CzasZycia;
                  bu.RozpryskWlaczony = RozpryskWlaczony;
                  bu.IloscPociskow = IloscPociskow;
                  bu.WygladPocisku = WygladPocisku;
                  bu.GonGracza = GonGracza;
                  bu.PrzelacznikReakcja = PrzelacznikReakcja;
                  bu.Predkosc = PredkoscPocisku;
                  bu.FullUpdate = BoltFullUpdated;
                  bu.RotacjaWlaczona = RotacjaPociskuWlaczona;
                  bu.PredkoscRotacji = RotacjaPociskuWartosc;
                  // Bolt scale is fixed at 1 and does not follow the ghost's Scale.
                  bu.SkalaPocisku = 1.0f;
                  bu.BoltAutoZabijanie = AutoZabijanie;
                  return bu;
        }

        
        //******
        //Sterowanie oraz kolizja
        public void HandleCollision(MyGameTime time)
        {
            // Resolves contact with every solid tile under the bounding rectangle, turns around at
            // ledges when not a jumper, then lets each control object resolve its own collision.
            bound = BoundingRectangle;

            // Floor division maps pixel edges to tile indices, including negative coordinates. An
            // edge at -10 with 40-wide tiles gives index -1.
            int leftTile = (int)Math.Floor((float)bound.Left / AbTile.Width);
            int rightTile = (int)Math.Floor((float)bound.Right / AbTile.Width);
            int topTile = (int)Math.Floor((float)bound.Top / AbTile.Height);
            int bottomTile = (int)Math.Floor((float)bound.Bottom / AbTile.Height);

            for (int y = topTile; y <= bottomTile; ++y)
            {
                for (int x = leftTile; x <= rightTile; ++x)
                {
                    Tile tile = level.LevelWorlds[(int)level.WorldType].GetTile(x, y);
                    // Passable and Wall tiles are skipped, so only other collision types can set
                    // IsOnGround.
                    if (tile.Collision != ECollisionType.Passable && tile.Collision != ECollisionType.Wall)
                    {
                        if (tile.CollisionDetect(this))
                        {
                            bound = BoundingRectangle;
                            IsOnGround = true;
                        }
                    }//end if
                }//end for x
            }//end for y

            // Probes the tile just below the bottom at the leading edge. Subtracting Direction and
            // adding it back leaves the edge's own column. A ghost at X 100 with bound width 40
            // facing right checks floor(120/W) for its column.
            float leadingEdgeX = Position.X + ((int)(bound.Width / 2) * (int)(Direction));
            float playerBottomPos = position.Y + (int)(bound.Height / 2);

            int fX = (int)Math.Floor(leadingEdgeX / AbTile.Width) - (int)(Direction);
            int fY = (int)Math.Floor(playerBottomPos / AbTile.Height);

            Tile topt = level.LevelWorlds[(int)level.WorldType].GetTile(fX + (int)Direction, fY + 1);
            if (topt.Collision == ECollisionType.Passable || topt.Collision == ECollisionType.Wall)
            {
                if (JumperEnabled == false && IsOnGround == true)
                {
                    // Reversal needs the ghost on the ground with JumperEnabled false, so a jumper
                    // goes over the edge instead.
                    Direction = -Direction;
                    DetectDirection();
                }//end jumperenameld
            }//end collision

            // Each control object may move the ghost, so bound is refreshed after every reported
            // collision.
            for (int j = 0; j < level.MyOb.ControlObiects.Count; j++)
            {
                if (level.MyOb.ControlObiects[j].CollisionDetect(this))
                {
                    bound = BoundingRectangle;
                }
            }
        }


        public override void ChangeParametrs()
        {
            // The editor's current placement becomes the start point. Edit-mode Update snaps back
            // to StartupPosition every frame, so moves would otherwise be lost.
            StartupPosition = Position;
        }

        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool IsCollide = false;
            // A passable or dying ghost collides with nothing.
            if ((Collision == ECollisionType.Passable) || (ImDying == true))//brak kolizji
            {
                return false;
            }
            if (_Collider.Collision == ECollisionType.Player)
            {
                IsCollide = PlayerCollision(_Collider);
            }
            else
            {
                // Colliders that are not the player get a computed depth but never a collision
                // result, so the method returns false for them.
                Rectangle rect1 = BoundingRectangle;
                Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, rect1);
            }
            return IsCollide;
        }

        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // Below half opacity, for example during the first 17 fade-in updates, the ghost
            // passes through the player.
            if (AlphaValue < 0.5f)
            {
                return false;
            }
            // The cast assumes an object reporting ECollisionType.Player is a Player. Any other
            // type would throw InvalidCastException.
            Player C = (Player)_Collider;
            bool IsCollide = false;
            Rectangle rect1 = BoundingRectangle;
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, rect1);
            // Any overlap at all counts as a hit and starts the player's death, passing
            // AutoZabijanie along.
            if (depth != Vector2.Zero)
            {

                C.PrepareDie(autozabijanie);
                IsCollide = true;
            }

            return IsCollide;
        }


        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {


        }

        public void LoadTextures(string _TextureKey, MemoryMenager _Memory)
        {
            // Three animations are loaded from one prefix plus the suffixes run, stand and fire,
            // so all three must exist under that key.
            MyTexture = _TextureKey;
            runanimation = new Animation(_TextureKey + "run", _Memory, true);
            stayanimation = new Animation(_TextureKey + "stand", _Memory, true);
            // Bounds and frame metrics come from the stand animation and are used for every mode.
            LocalBound = stayanimation.LocalBound;
            FrameWidth = stayanimation.FrameWidth;
            FrameHeight = stayanimation.FrameHeight;
            FrameCenter = stayanimation.FrameCenter;
            AniPlayer = new AnimationPlayer();
            AniPlayer.PlayAnimation(stayanimation);
            // Unlike run and stand, this one is created with false, and Update relies on it
            // reaching IsFinished to leave IsFire.
            FireAnimation = new Animation(_TextureKey + "fire", _Memory, false);
        }

        protected bool boltenabled = false;
        private bool boltfullupdated = false;

        public void StartupMode()
        {
            // Random.Next(1,3) returns 1 or 2, so half of starts simply wait in IsStaying. The
            // rest go on by ghost type.
            int val = GameHelper.Random.Next(1, 3);
            if (val == 1)
            {
                Mode = ECreature.IsStaying;
                return;
            }
            // The fading ghost and unknown types always start waiting. The chasing and shooting
            // ghosts start moving at once toward a random point in their box, or in the camera
            // world when DuchGlobalny.
            Mode = ECreature.IsStaying;
            switch (TypDucha)
            {

                case EGhostType.DuchNiewidzialny:
                    Mode = ECreature.IsStaying;
                    return;
                 
                case EGhostType.DuchScigajacy:
                    Rectangle rect = new Rectangle(
                        (int)(StartupPosition.X - ZasiegDucha.X),
                        (int)(StartupPosition.Y - ZasiegDucha.Y),
                        (int)(ZasiegDucha.X * 2),
                        (int)(ZasiegDucha.Y * 2));

                    if (DuchGlobalny)
                    {
                        rect = level.MyCamera.World;
                    }
                    float NewX = (int)GameHelper.RandomBetwen((int)(rect.X),(int)(rect.Right));
                    float NewY = (int)GameHelper.RandomBetwen((int)(rect.Y),(int)(rect.Bottom));

                    StaraPozycja = Position;
                    PozycjaCelu = new Vector2(NewX , NewY);
                    Direction = (position.X <= PozycjaCelu.X) ? +1 : -1;
                    CurrentTime = 0;
                    Mode = ECreature.IsMove;
                    LosujCzasy();
                    return;

                case EGhostType.DuchStrzelajacy:
                    Rectangle rect2 = new Rectangle(
                        (int)(StartupPosition.X - ZasiegDucha.X), 
                        (int)(StartupPosition.Y - ZasiegDucha.Y), 
                        (int)(ZasiegDucha.X*2), 
                        (int)(ZasiegDucha.Y*2));

                    if (DuchGlobalny)
                    {
                        rect2 = level.MyCamera.World;
                    }
                    float NewX2 = (int)GameHelper.RandomBetwen((int)(rect2.X), (int)(rect2.Right));
                    float NewY2 = (int)GameHelper.RandomBetwen((int)(rect2.Y), (int)(rect2.Bottom));

                    StaraPozycja = Position;
                    PozycjaCelu = new Vector2(NewX2, NewY2);
                    Direction = (position.X <= PozycjaCelu.X) ? +1 : -1;
                    CurrentTime = 0;
                    Mode = ECreature.IsMove;
                    LosujCzasy();
                    return;

                default:
                    return;
                    
            }
        }

        public void DetectDirection()
        {
            // Direction below zero mirrors the sprite horizontally. Zero or positive draws it
            // unmirrored.
            if (Direction < 0)
                MyEffect = SpriteEffects.FlipHorizontally;
            else
                MyEffect = SpriteEffects.None;
        }

        private void RandomDirection()
        {
            // Losowanie na poczatek kierunku ruchu
            float rand = GameHelper.Random.Next(1, 3);
            if (rand == 1)
            {
                Direction = -1.0f;
                DetectDirection();
            }
            else
            {
                Direction = 1.0f;
                DetectDirection();
            }
        }//end  void random direction

        private float LosujKierunet()
        {
            // Losowanie na poczatek kierunku ruchu
            float rand = GameHelper.Random.Next(1, 3);
            if (rand == 1)
            {
                return -1.0f;
            }
            else
            {
                return 1.0f;
            }
        }

        /// <summary>
        /// Both values are written as the header by SaveData. Ver 3 tells RetriveData to read every
        /// optional field at the end.
        /// </summary>
        public short obid = 81;
        private byte ver = 3;
        [Browsable(false)]
        public short ObID { get { return obid; } set { obid = value; } }
        [Browsable(false)]
        public byte Ver { get { return ver; } set { ver = value; } }

        public void SaveData(SerializerWriter w)
        {
            // This field order is the saved format. RetriveData must read the same types in the
            // same order, and new fields belong at the end under a higher Ver.
            w.Write(ObID);
            w.Write(Ver);
            #region Zapisywanie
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
            //Ducha
            w.Write((int)TypDucha);
            w.Write(ZasiegDucha);
            w.Write(ZasiegWidzenia);
            w.Write(DuchGlobalny);
            w.Write(DuchBoss);
            w.Write(CzasPoscigu);
            w.Write((int)DzwiekPojawienia);
            w.Write(PredkoscPoscigu);
            w.Write(PociskSpecjalny);
            w.Write(PowrotOpuznienie);
            w.Write(Scale);
            w.Write(JumperEnabled);
            //Pocisk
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
            w.Write(RotacjaPociskuWartosc);
            w.Write(RotacjaPociskuWlaczona);
            w.Write(IloscPociskow);
            // The fields from here on were added after the version 1 layout and are the ones
            // RetriveData reads only for versions 2 and 3.
            w.Write((int)GraczReakcja);
            w.Write(ZakresDzwieku);
            w.Write(BossDwuSwiatowy);
            w.Write(AutoZabijanie);
            #endregion
        }

        public void RetriveData(SerializerReader r)
        {
            // Reading starts at the version byte, so the reader must already be past the ObID
            // short that SaveData writes first. The local ver hides the field of the same name.
            byte ver = r.ReadByte();
            #region Odczytywanie
            // level is set before any setter runs, so the BossDwuSwiatowy and GraczReakcja setters
            // below register this object with the loading level.
            level = GameSerializer.LoadLevel;
            IsHiden = true;
            string key = r.ReadString();
            LoadTextures(key, GameSerializer.MemoryType);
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
            //Ducha
            typducha = (EGhostType)r.ReadInt();
            ZasiegDucha = r.ReadVector2();
            ZasiegWidzenia = r.ReadFloat();
            DuchGlobalny = r.ReadBool();
            DuchBoss = r.ReadBool();
            CzasPoscigu = r.ReadUnitRange();
            DzwiekPojawienia = (ESoundType)r.ReadInt();
            PredkoscPoscigu = r.ReadFloat();
            PociskSpecjalny = r.ReadBool();
            PowrotOpuznienie = r.ReadFloat();
            // MyBolt is built here from the field's current value and built again when
            // RodzajExplozji is read below.
            SetExplosion(rodzajexplozji);
            Scale = r.ReadFloat();
            JumperEnabled = r.ReadBool();
            //Pocisk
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
            RotacjaPociskuWartosc = r.ReadFloat();
            RotacjaPociskuWlaczona = r.ReadBool();
            IloscPociskow = r.ReadInt();
            GraczReakcja = (EObiectRecation)r.ReadInt();
            // Older data stops earlier. A version 1 stream ends after GraczReakcja, so
            // ZakresDzwieku keeps its 15 to 35 default and BossDwuSwiatowy and AutoZabijanie stay
            // false.
            if (ver >= 2)
            {
                ZakresDzwieku = r.ReadUnitRange();
                BossDwuSwiatowy = r.ReadBool();
            }
            if (ver >= 3)
            {
                AutoZabijanie = r.ReadBool();
            }
            // Runs after every field is read, so the random timers, start position and mode
            // reflect the loaded settings.
            Inicjalize();
            #endregion
        }

        public void Inicjalize()
        {
            // Each current timer is redrawn from its range. With StayTime 2 to 5, the ghost waits
            // between 2 and 5 seconds before its first move.
            CurrentStayTime = StayTime.RandomBetwen();
            CurrentRunTime = RunTime.RandomBetwen();
            CurrentRespawnTime = RespawnTime.RandomBetwen();
            BierzacyCzasPoscigu = CzasPoscigu.RandomBetwen();
            IsAlive = true;
            // level and StartupPosition must be set before this call, since the ghost is moved to
            // StartupPosition and StartupMode may read level.MyCamera.
            Position = StartupPosition;
            CurrentTime = 0;
            FireCurrentTime = 0;
            StartupMode();
            // RandomDirection runs after StartupMode, so the facing it picks replaces the
            // Direction that StartupMode aimed at the target.
            RandomDirection();

            // Gives the first boss chase sound its own random delay from ZakresDzwieku.
            DzwiekGrozy = ZakresDzwieku.RandomBetwen();
        }
    }
}
