/*
 * A moving floor or block that a level editor places and the game runs. Each frame it decides
 * whether to move, steps along one axis toward the end of its current leg, and carries a player
 * standing on it. A leg is a DirectionUnit held in BJ, built either from the Direction, Zasieg and
 * OS properties or from the Wspolzedne point list. Update moves toward the leg end and calls
 * GetNextPosition there to pick the next leg or to turn back. DetectParametrs sets IsMove and
 * Myswitch from the activation mode, PlayerCollision feeds PlayerColide back to it, and SaveData
 * and RetriveData must keep one field order.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    [Serializable]
    public class NGWalkingFloor : AControlObiect, ICloneable, IObiect, IGameSerializable ,IObiectReaction
    {
        #region statyki
        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "NGWalkingFloor";
        public const int ThisID = 16;
        #endregion

        /// <summary>
        /// The current leg: its axis, its direction sign and its length in tiles. In point-route
        /// mode it is a clone of the list entry at ListIndex, so later changes to BJ never alter
        /// the list.
        /// </summary>
        private DirectionUnit BJ = new DirectionUnit();
        /// <summary>
        /// Position the floor returns to on every reset and the origin of the first leg. It is set
        /// by the constructor, ChangeParametrs and RetriveData.
        /// </summary>
        private Vector2 StartupPoint;
        /// <summary>
        /// Start point of the current leg. Forward travel targets this point plus the leg length,
        /// and backward travel targets this point itself.
        /// </summary>
        private Vector2 AktualnaPS = Vector2.Zero;
        /// <summary>
        /// Pending step. Update adds it to the position at the start of the next call, and
        /// PlayerCollision adds the same amount to a carried player in between. It is zero while
        /// stopped and right after a leg ends.
        /// </summary>
        private float ofset;
        /// <summary>
        /// True while travelling forward along BJ, false while travelling back toward AktualnaPS.
        /// It also sets the sign of aligned rotation and picks the boosted speed.
        /// </summary>
        private bool Myswitch = true;
        /// <summary>
        /// Owning level, used for the switch lists and for world-change reaction registration.
        /// Setters that read it need it assigned first.
        /// </summary>
        private Level level;

        //tryb przyspieszenia
        private bool trybprzyspieszeniaon = false;
        private ENGKierunek os = ENGKierunek.OX;
        private float demonjumppower = 1.05f;
        // normalna sila odbicia playera
        private float normaljumppower = 0.9f;
        /// <summary>
        /// With acceleration on, true uses TrybPPredkosc on forward travel and false uses it on
        /// return travel.
        /// </summary>
        private bool trybpzgodny = true;
        private float trybppredkosc = 2;
        private ENGTypObiektu typobiektu  = ENGTypObiektu.Podloga;

        //parametry
        private ENGSposobDzialania sposobdzialania = ENGSposobDzialania.TrybAutomatyczny;
        private float direction = 1;
        private float zasieg = 4;
        private float predkosc = 2;

        protected EObiectRecation graczreakcja = EObiectRecation.BrakReakcji;

        //wartosci wewnetrzne
        protected ISwitch Przelacznik;
        /// <summary>
        /// Set each frame by DetectParametrs and cleared in edit mode. While false, Update applies
        /// no step and zeroes ofset.
        /// </summary>
        protected bool IsMove;
        /// <summary>
        /// Index into wspolzedne of the leg now loaded in BJ. It is only meaningful in point-route
        /// mode.
        /// </summary>
        protected int ListIndex;
        private bool autodelete;
        protected List<DirectionUnit> wspolzedne = new List<DirectionUnit>();
        /// <summary>
        /// Set by PlayerCollision when the player lands on top, then read and cleared by the next
        /// DetectParametrs call, so it reports contact for one frame only.
        /// </summary>
        protected bool PlayerColide;
        private bool trasazpunktow;
        private bool petlapunktow;

        private ENGReakcjanaSwitch switchrodzajdzialania;
        private int numerprzelacznika;
        private ECurrentWorld typswiata;

        private bool powrotdopoczatku;

        private bool graczstopujeobiekt;
        private bool opuznieniewlaczone;
        private float czasopuznienia;
        /// <summary>
        /// Latched once the start delay has run out, so the timer stops counting until a reset
        /// clears it.
        /// </summary>
        private bool IsStarted;
        /// <summary>
        /// Seconds accumulated toward CzasOpuznienia before the first start.
        /// </summary>
        private float OpuznienieBierzacyCzas;
        /// <summary>
        /// Position before the current call's step. LastBoundingRectangle is built from it.
        /// </summary>
        private Vector2 LastPosition;
        private bool autozabijanie = false;
        
        private bool trybpowrotu;

        private bool trybwybijania;


        /// <summary>
        /// Object type code that SaveData writes first.
        /// </summary>
        public short obid = 73;
        /// <summary>
        /// Save format version written by SaveData. RetriveData reads the fields added in later
        /// versions only when the stored version is high enough.
        /// </summary>
        byte ver = 5;

        private bool rotacjawlaczona;
        private float predkoscrotacji;
        private bool rotacjazgodna;
        /// <summary>
        /// zmienna w radianach ktora okresla obrot obiektu
        /// </summary>
        public float RotationValue = 0f;

        #region implementacja interfejsow

        
        #region AObiect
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

        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID
        {
            get { return ThisID; }
        }

        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        [Category("Informacje o Obiekcie")]
        public string Name
        { get; set; }

        /// <summary>
        /// Collision box at LastPosition. Subtracting the texture centre gives the sprite's
        /// top-left corner, and LocalBound offsets and sizes the box within the frame.
        /// PlayerCollision uses it for a floor that is moving up.
        /// </summary>
        public virtual Rectangle LastBoundingRectangle
        {
            get
            {
                int left = (int)(LastPosition.X - mytexture.Center.X + LocalBound.X);
                int top = (int)(LastPosition.Y - mytexture.Center.Y + LocalBound.Y);
                return new Rectangle(left, top, LocalBound.Width, LocalBound.Height);
            }
        }
        #endregion

        #region AMoveObiect

        /// <summary>
        /// Whole frame centred on Position, which matches Draw, since Draw uses the texture centre
        /// as the origin.
        /// </summary>
        public override Rectangle RectArea
        {
            get { return new Rectangle((int)(Position.X - MyTexture.Center.X),(int)(Position.Y - MyTexture.Center.Y), MyTexture.FrameWidth, MyTexture.FrameHeight); }
        }

        /// <summary>
        /// TRUE - obiekt zabija nawet w trybie EasyMode
        /// </summary>
        [Category("Auto Zabijanie")]
        [Description("TRUE - obiekt zabija nawet w trybie EasyMode")]
        public bool AutoZabijanie
        {
            get { return autozabijanie; }
            set { autozabijanie = value; }
        }
        /// <summary>
        /// TRUE - obiekt po dotarciu do konca wraca na pozycje poczatkowa
        /// </summary>
        [Category("Tryb Powrotu")]
        [Description("TRUE - obiekt po dotarciu do konca resetuje sobie pozycje")]
        public bool TrybPowrotu
        {
            get { return trybpowrotu; }
            set { trybpowrotu = value; }
        }
        #endregion
        
        #region AControlObiect

        /// <summary>
        /// TRUE - wlaczony zostaje tryb wybicia ( tylko dla  podlug)
        /// </summary>
        [Category("Tryb wybijacza")]
        [Description("TRUE - wlaczony zostaje tryb wybicia ( tylko dla  podlug)")]
        public bool TrybWybijania
        {
            get { return trybwybijania; }
            set { trybwybijania = value; }
        }

        /// <summary>
        /// okresla sile odbicia playera  demonicznego
        /// </summary>
        [Description("Okresla sile wybicia playera demonicznego")]
        [Category("Tryb wybijacza")]
        public float DemonJumpPower
        {
            get { return demonjumppower; }
            set { demonjumppower = value; }
        }

        /// <summary>
        /// okresla sile odbicia playera normalnego
        /// </summary>
        [Category("Tryb wybijacza")]
        [Description("Okresla sile wybicia playera normalnego")]
        public float NormalJumpPower
        {
            get { return normaljumppower; }
            set { normaljumppower = value; }
        }   

        /// <summary>
        /// TRUE - wlaczone zostaje przyspieszenie dodatkowe
        /// </summary>
        [Description("TRUE - wlaczone zostaje przyspieszenie dodatkowe")]
        [Category("Tryb Przyspieszennia")]
        public bool TrybPrzyspieszaniaOn
        {
            get { return trybprzyspieszeniaon; }
            set { trybprzyspieszeniaon = value; }
        }

        /// <summary>
        /// TRUE - Obiekt jestzie z inna predkoscia przy podstawowym poruszaniu
        /// </summary>
        [Category("Tryb Przyspieszennia")]
        [Description("TRUE - Obiekt jestzie z inna predkoscia przy podstawowym poruszaniu")]
        public bool TrybPZgodny
        {
            get { return trybpzgodny; }
            set { trybpzgodny = value; }
        }

        /// <summary>
        /// Dodatkowa predkosc przy  powrocie badz jazdzie w przud
        /// </summary>
        [Description("Dodatkowa predkosc przy  powrocie badz jazdzie w przud")]
        [Category("Tryb Przyspieszennia")]
        public float TrybPPredkosc
        {
            get { return trybppredkosc; }
            set { trybppredkosc = value; }
        }

        [Description("Okresla jakim obiektem jest ten obiekt")]
        [Category("Parametry Obiektu")]
        public ENGTypObiektu TypObiektu
        {
            get { return typobiektu; }
            set { 
                // Each of the four floor types maps to a collision kind, and any other value
                // leaves Collision unchanged. The constructor goes through this setter, so a new
                // floor is a one-way Platform.
                typobiektu = value;
                switch (typobiektu)
                {
                    case ENGTypObiektu.Zabijacz:
                        this.Collision = ECollisionType.PlayerDie;
                        break;
                    case ENGTypObiektu.Blokada:
                        Collision = ECollisionType.Impassable;
                        break;
                    case ENGTypObiektu.Podloga:
                        Collision = ECollisionType.Platform;
                        break;
                    case ENGTypObiektu.Passable:
                        Collision = ECollisionType.Passable;
                        break;
                }                    
                }
        }
        #region Parametry Obiektu
        /// <summary>
        /// Okresla w jaki sposob reaguje ten obiekt
        /// </summary>
        [Category("Parametry Obiektu")]
        [Description("Okresla w jaki sposob reaguje ten obiekt")]
        public ENGSposobDzialania SposobDzialania
        {
            get { return sposobdzialania; }
            set { sposobdzialania = value;
            // Clearing the cached switch makes GetPrzelacznik search the switch lists again on the
            // next frame.
            this.Przelacznik = null;
            }
        }

        /// <summary>
        /// Okresla strone w ktora porusza sie obiekt
        /// </summary>
        [Description("Okresla strone w ktora porusza sie obiekt")]
        [Category("Parametry Obiektu")]
        public float Direction
        {
            get { return direction; }
            // Also writes BJ, so the current leg changes at once. In point-route mode the next
            // CreateUnit or GetListUnit replaces BJ anyway.
            set { direction = value; BJ.Direction = value; }
        }

        /// <summary>
        /// zasieg w jednostach 40px
        /// </summary>
        [Description("zasieg w jednostach 40px")]
        [Category("Parametry Obiektu")]
        public float Zasieg
        {
            get { return zasieg; }
            // Update multiplies this by AbTile.Width or AbTile.Height to get the leg length in
            // pixels.
            set { zasieg = value; BJ.Zasieg = value; }
        }

        /// <summary>
        /// Os po ktorej porusza sie ten obiekt
        /// </summary>
        [Category("Parametry Obiektu")]
        [Description("Os po ktorej porusza sie ten obiekt")]
        public ENGKierunek OS
        {
            get { return os; }
            set { os = value; BJ.Os = value; }
        }

        /// <summary>
        /// Predkosc poruszania sie obiektu
        /// </summary>
        [Category("Parametry Obiektu")]
        [Description("Predkosc poruszania sie obiektu")]
        public float Predkosc
        {
            get { return predkosc; }
            set { predkosc = value; }
        }
        /// <summary>
        /// Czym bedzie reagowal ten obiekt na gracza
        /// </summary>
        [Category("Parametry Obiektu")]
        [Description("Okresla rodzaj reakcji na smierc badz  zmiane swiata playera")]
        public EObiectRecation GraczReakcja
        {
            get {return graczreakcja;}
            set 
            {
                // Moves this object's registration from the old reaction group to the new one.
                // With no level, the value is not stored, which is why Clone and RetriveData
                // assign level before this property.
                if (level != null)
                {
                    level.RemoveWordChangeReactionObiect(this, graczreakcja);
                    graczreakcja = value;
                    level.AddWordChangeReactionObiect(this, graczreakcja);
                }
            }
        }
        #endregion

        /// <summary>
        /// Sluzy do usuwania obiektu
        /// </summary>
        [Browsable(false)]
        public bool AutoDelete
        {
            get { return autodelete; }
            set { autodelete = value; }
        }
        
        #region Trasa z punktow 

        /// <summary>
        /// TRUE - licza sie tylko punktu z listy jako trasa
        /// </summary>
        [Description("TRUE - licza sie tylko punktu z listy jako trasa")]
        [Category("TrasaZPunktow")]
        public bool TrasaZPunktow
        {
            get { return trasazpunktow; }
            // Turning point-route mode on or off rebuilds BJ through CreateUnit.
            set { trasazpunktow = value;CreateUnit(); }
        }
      
        /// <summary>
        /// Lista punktow po ktorych jezdzi obiekt
        /// </summary>
        [Category("TrasaZPunktow")]
        [Editor(typeof(DirectionUnitEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Lista wspolzednych ( punktow ) po ktorych jezdzi obiekt")]
        public List<DirectionUnit> Wspolzedne
        {
            get { return wspolzedne; }
            // The list is kept by reference and BJ is rebuilt from its first point. Clone passes
            // in a copy so two floors never share entries.
            set { wspolzedne = value;CreateUnit(); }
        }

        /// <summary>
        /// TRUE - wykonywe jest zapetlenie obiektu wokol punktow. Gdy ostatni jedzie do pierwszego
        /// </summary>
        [Description("TRUE - wykonywe jest zapetlenie obiektu wokol punktow. Gdy ostatni jedzie do pierwszego")]
        [Category("TrasaZPunktow")]
        public bool PetlaPunktow
        {
            get { return petlapunktow; }
            set { petlapunktow = value; }
        }
        #endregion

        [Category("SwitchReakcja")]
        [Description("okresla rodzaj reakcji tego obiektu na  switcha")]
        public ENGReakcjanaSwitch SwitchRodzajDzialania
        {
            get { return switchrodzajdzialania; }
            set { switchrodzajdzialania = value; }

        }
        /// <summary>
        /// Na jaki przycisk bedzie regowal ten obiekt
        /// </summary>
        [Category("SwitchReakcja")]
        [Description("Numer przelacznika na jaki reaguje ten obiekt")]
        public int NumerPrzelacznika
        {
            get { return numerprzelacznika; }
            set { numerprzelacznika = value;
            this.Przelacznik = null;
            }

        }

        /// <summary>
        /// Typ swiata w ktorym maja reagowac przelaczniki
        /// </summary>
        [Category("SwitchReakcja")]
        [Description("Typ swiata w ktorym obiekt szuka przelacznika")]
        public ECurrentWorld TypSwiata
        {
            get { return typswiata; }
            set { typswiata = value; this.Przelacznik = null; 
                // Reads level, so level must already be set. On a OneWorld level, a request for
                // the demon world is turned into the normal world.
                if (this.level.LevelType == ELevelType.OneWorld && typswiata ==  ECurrentWorld.DemonWorld)
                    typswiata = ECurrentWorld.NormalWorld;
            }

        }

        /// <summary>
        /// obiekt wraca do miejsca poczatkowego
        /// </summary>
        [Description("TRUE - obiekt wraca do poczatku po okreslonym czasie")]
        [Category("PlayerAktywacja")]
        public bool PowrotDoPoczatku
        {
            get { return powrotdopoczatku; }
            set { powrotdopoczatku = value; }
        }
        

        /// <summary>
        /// dziala tylko przy trasazpunktow == false
        /// zatrzymuje obiekt na miesjcu zamiast uruchomiac go
        /// </summary>
        [Description("TRUE - gracz zamiast aktywowac zatrzymuje obiekt")]
        [Category("PlayerAktywacja")]
        public bool GraczStopujeObiekt
        {
            get { return graczstopujeobiekt; }
            set { graczstopujeobiekt = value; }
        }

        /// <summary>
        /// TRUE - obiekt startuje dopiero po okreslonym czasie
        /// </summary>
        [Description("TRUE - obiekt wraca do poczatku po okreslonym czasie")]
        [Category("TrybAutomatyczny")]
        public bool OpuznienieWlaczone
        {
            get { return opuznieniewlaczone; }
            set { opuznieniewlaczone = value; }
        }

        /// <summary>
        /// Czas po ktorym obiekt wystartuje
        /// </summary>
        [Category("TrybAutomatyczny")]
        [Description("Czas po jakim zareaguje ten obiekt ( wystartuje )")]
        public float CzasOpuznienia
        {
            get { return czasopuznienia; }
            set { czasopuznienia = value; }
        }

        /// <summary>
        /// TRUE - wlacza rotacje obiektu (obiekt sie kreci)
        /// </summary>
        [Description("TRUE - wlacza rotacje obiektu (obiekt sie kreci)")]
        [Category("Rotacja")]
        public bool RotacjaWlaczona
        {
            get { return rotacjawlaczona; }
            set { rotacjawlaczona = value; }
        }

        /// <summary>
        /// okresla predkosc rotacji obiektu
        /// </summary>
        [Category("Rotacja")]
        [Description("Okresla predkosc obrotowa obiektu po wlaczeniu roitacji")]
        public float PredkoscRotacji
        {
            get { return predkoscrotacji; }
            set { predkoscrotacji = value; }
        }

        /// <summary>
        /// TRUE - wlacza rotacje zgodna z Kierunkiem
        /// </summary>
        [Description("TRUE - wlacza rotacje zgodna z Kierunkiem")]
        [Category("Rotacja")]
        public bool RotacjaZgodna
        {
            get { return rotacjazgodna; }
            set { rotacjazgodna = value; }
        }

        #endregion

        #endregion

        /// <summary>
        /// Builds BJ from the three plain properties when point-route mode is off or the list is
        /// empty, and otherwise from a clone of the first point. It does not touch ListIndex or
        /// AktualnaPS, so the reset paths clear those themselves.
        /// </summary>
        private void CreateUnit()
        {
            if (!this.TrasaZPunktow)
            {
                this.BJ.Direction = this.Direction;
                this.BJ.Zasieg = this.Zasieg;
                this.BJ.Os = this.OS;
                return;
            }
            if (this.wspolzedne.Count <= 0)
            {
                this.BJ.Direction = this.Direction;
                this.BJ.Zasieg = this.Zasieg;
                this.BJ.Os = this.OS;
                return;
            }
            this.BJ = this.wspolzedne[0].Clone();
        }

        #region IObiektReaction
        /// <summary>
        /// Puts all runtime state back to the editor start: position, leg, heading, contact flag,
        /// delay timer and rotation. This is the same reset as RestartElement and as Update in edit
        /// mode.
        /// </summary>
        public void StartReaction()
        {
            this.Position = StartupPoint;
            this.AktualnaPS = StartupPoint;
            this.ListIndex = 0;
            this.Myswitch = true;
            this.IsMove = false;
            this.PlayerColide = false;
            this.IsStarted = false;
            this.OpuznienieBierzacyCzas = 0;
            this.RotationValue = 0;
            this.CreateUnit();
            
        }

        /// <summary>
        /// Same reset as StartReaction, used by the restart path of the base class.
        /// </summary>
        public override void RestartElement()
        {
            this.Position = StartupPoint;
            this.AktualnaPS = StartupPoint;
            this.ListIndex = 0;
            this.Myswitch = true;
            this.IsMove = false;
            this.PlayerColide = false;
            this.IsStarted = false;
            this.OpuznienieBierzacyCzas = 0;
            this.RotationValue = 0;
            this.CreateUnit();
        }

        #endregion

        /// <summary>
        /// Acts only in ReakcjaSwitch mode. It keeps the cached switch while its number still
        /// matches. Otherwise it scans the Switchers of the world chosen by TypSwiata, cast to an
        /// index into LevelWorlds, and takes the first entry other than this object with the wanted
        /// number.
        /// </summary>
        private void GetPrzelacznik()
        {
            if (this.SposobDzialania != ENGSposobDzialania.ReakcjaSwitch)
                return;

            if (this.Przelacznik != null && this.Przelacznik.SwitchNumber == this.NumerPrzelacznika)
                return;
           
            ISwitch switcher = null;
            for (int i = 0; i < level.LevelWorlds[(int)this.TypSwiata].Switchers.Count; i++)
            {

                ISwitch currentswitcher = level.LevelWorlds[(int)this.TypSwiata].Switchers[i];
                if (currentswitcher == this)
                    continue;
                if (currentswitcher.SwitchNumber != this.NumerPrzelacznika)
                    continue;
                switcher = currentswitcher;
                break;
            }

            // Stays null when no switch matches, and DetectParametrs then leaves IsMove as it was
            // for that frame.
            Przelacznik = switcher;
                
        
         }
        
        /// <summary>
        /// Runs before each game-mode step and decides IsMove, plus Myswitch for the modes that
        /// steer the heading.
        /// </summary>
        private void DetectParametrs(MyGameTime time)
        {
            switch (this.SposobDzialania)
            {
                case ENGSposobDzialania.PlayerAktywacja:
                    TimeSpan sp = time.ElapsedGameTime;
                    float el= (float)sp.TotalSeconds;
                    // With point routes, the floor moves only on frames with contact. Without
                    // them: PowrotDoPoczatku plus GraczStopujeObiekt stops on contact and moves
                    // otherwise. PowrotDoPoczatku alone always moves, forward while stood on and
                    // back when not. Neither flag moves only while stood on. GraczStopujeObiekt
                    // alone moves until stood on.
                    if (PlayerColide)
                    {
                        if (this.TrasaZPunktow)
                        {
                            IsMove = true;
                        }
                        else
                        {
                            if (this.PowrotDoPoczatku)
                            {
                                if (GraczStopujeObiekt)
                                    IsMove = false;
                                else
                                {
                                    IsMove = true;
                                    Myswitch = PlayerColide;
                                }
                            }
                            else
                            {
                                if (GraczStopujeObiekt)
                                    IsMove = false;
                                else
                                {
                                    IsMove = true;
                                }
                            }
                            }
                    }
                    else
                    {
                        if (this.TrasaZPunktow)
                        {
                           IsMove = false; 
                        }
                        else
                        {
                            if (this.PowrotDoPoczatku)
                            {


                                if (GraczStopujeObiekt)
                                    IsMove = true;
                                else
                                {
                                    IsMove = true;
                                    Myswitch = PlayerColide;
                                }
                            }
                            else
                            {
                                if (GraczStopujeObiekt)
                                    IsMove = true;
                                else
                                {
                                    IsMove = false;
                                }
                                }
                        }
                    
                    }

                    // Contact must be reported again by PlayerCollision before the next call, or
                    // the floor treats the player as gone.
                    this.PlayerColide = false;
                    break;

                case ENGSposobDzialania.TrybAutomatyczny:

                    // For example, with CzasOpuznienia 1.5 and frames of 0.5 seconds, the totals
                    // are 0.5, 1.0 and 1.5, so movement starts on the third frame. After that
                    // IsMove stays true until a reset clears IsStarted.
                    if (OpuznienieWlaczone)
                    {
                        float el1 = (float)time.ElapsedGameTime.TotalSeconds;

                        if (!this.IsStarted)
                        {
                            OpuznienieBierzacyCzas += el1;
                            if (OpuznienieBierzacyCzas >= CzasOpuznienia)
                            {
                                IsMove = true;
                                IsStarted = true;
                                OpuznienieBierzacyCzas = 0;
                            }
                            else
                                IsMove = false;
                        }
                        else
                            this.IsMove = true;
                    }
                    else
                    {
                        this.IsMove = true;
                    }
                                       
                    
                    break;

                case ENGSposobDzialania.ReakcjaSwitch:
                    GetPrzelacznik();
                    if (Przelacznik != null)
                    {


                        // OnCiaglePoruszanie moves only while the switch is on. The other two kinds keep
                        // moving and use the switch state as the direction.
                        if (this.SwitchRodzajDzialania == ENGReakcjanaSwitch.OnCiaglePoruszanie)
                            this.IsMove = Przelacznik.IsOn;
                        else if (this.SwitchRodzajDzialania == ENGReakcjanaSwitch.OnJedzOffWruc)
                        {
                            // Both branches do the same thing: the floor keeps moving, goes
                            // forward while the switch is on and returns once it is off.
                            if (!this.TrasaZPunktow)
                            {
                                this.IsMove = true;
                                this.Myswitch = Przelacznik.IsOn;
                            }
                            else
                            {
                                this.IsMove = true;
                                this.Myswitch = Przelacznik.IsOn;
                            }
                        }
                        else if (this.SwitchRodzajDzialania == ENGReakcjanaSwitch.OnCiaglePoruszanieOffWruc)
                        {
                            // While the switch is on, the floor moves on its current heading
                            // without touching Myswitch. Once the switch is off, it keeps moving
                            // with Myswitch false, heading back toward the leg start.
                            if (Przelacznik.IsOn)
                                IsMove = Przelacznik.IsOn;
                            else
                                if (!this.TrasaZPunktow)
                                {
                                    this.IsMove = true;
                                    this.Myswitch = Przelacznik.IsOn;
                                }
                                else
                                {
                                    this.IsMove = true;
                                    this.Myswitch = Przelacznik.IsOn;
                                }
                        }
                    
                    
                    }
                    break;


            }
        }

        /// <summary>
        /// Loads a copy of the point at index into BJ. Callers keep the index in range, and an
        /// empty list leaves BJ unchanged.
        /// </summary>
        private void GetListUnit(int index)
        {
            if (this.wspolzedne.Count > 0)
                BJ = this.wspolzedne[index].Clone();
        }

        /// <summary>
        /// Works out the far end of the current leg from AktualnaPS along BJ.Os. Forward adds tile
        /// size × Zasieg × Direction and backward subtracts it. The other coordinate is copied from
        /// Position.
        /// </summary>
        private Vector2 DetectPoz()
        {
            Vector2 poz = this.Position;
            if (this.Myswitch)
            {
                if (this.BJ.Os == ENGKierunek.OX)
                {
                    float nextpoz = this.AktualnaPS.X + (float)AbTile.Width * this.BJ.Zasieg * this.BJ.Direction;
                    poz.X = nextpoz;
                }
                else
                {

                    float nextpoz = this.AktualnaPS.Y + (float)AbTile.Height * this.BJ.Zasieg * this.BJ.Direction;
                    poz.Y = nextpoz;
                }
            }
            else
            {
                if (this.BJ.Os == ENGKierunek.OX)
                {
                    float nextpoz = this.AktualnaPS.X - (float)AbTile.Width * this.BJ.Zasieg * this.BJ.Direction;
                    poz.X = nextpoz;
                }
                else
                {

                    float nextpoz = this.AktualnaPS.Y - (float)AbTile.Height * this.BJ.Zasieg * this.BJ.Direction;
                    poz.Y = nextpoz;
                }
            }
            return poz;
        }

        /// <summary>
        /// Called by Update when the floor reaches its target. It chooses the next leg, heading and
        /// AktualnaPS. In every branch, TrybPowrotu sends the floor straight to StartupPoint on the
        /// first leg instead of turning it around.
        /// </summary>
        public void GetNextPosition()
        {
            if (this.TrasaZPunktow && wspolzedne.Count > 0)
            {
                if (!this.PetlaPunktow)
                {
                    // Forward on a non-looping route: the next point becomes the leg, and it
                    // starts where the floor now stands. Past the last point the floor turns
                    // around on the last leg.
                    if (this.Myswitch == true)
                    {
                        this.ListIndex++;
                        if (ListIndex >= this.wspolzedne.Count)
                        {
                            if (this.TrybPowrotu)
                            {
                                ListIndex = 0;
                                this.AktualnaPS = this.StartupPoint;
                                this.GetListUnit(this.ListIndex);
                                this.Position = StartupPoint;
                                return;
                            }
                               
                                // For example, with three points the index would become 3. It
                                // drops back to 2 and Myswitch turns false, so the floor retraces
                                // the last leg toward that leg's start.
                                ListIndex--;
                                this.GetListUnit(this.ListIndex);
                                this.Myswitch = !this.Myswitch;
                            
                        }
                        else
                        {
                            this.GetListUnit(this.ListIndex);
                            this.AktualnaPS = this.Position;
                        }
                    }
                    else
                    {
                        // Backward on a non-looping route: step to the previous point. Stepping
                        // past the first point restarts the first leg forward from StartupPoint.
                        this.ListIndex--;
                        if (this.ListIndex < 0)
                        {
                            if (this.TrybPowrotu)
                            {
                                ListIndex = 0;
                                this.AktualnaPS = this.StartupPoint;
                                this.GetListUnit(this.ListIndex);
                                this.Position = StartupPoint;
                                return;
                            }
                            
                            ListIndex = 0;
                                this.AktualnaPS = this.StartupPoint;
                                this.GetListUnit(this.ListIndex);
                                this.Myswitch = !this.Myswitch;
                        }
                        else
                        {
                            this.GetListUnit(this.ListIndex);
                            // Reaching the start of leg i+1 means standing at the end of leg i.
                            // With Myswitch false, DetectPoz subtracts leg i's length to get its
                            // start. For example, an OX leg with Direction 1 and Zasieg 3 gives
                            // AktualnaPS.X − 3 × AbTile.Width.
                            this.AktualnaPS = this.DetectPoz();
                        }
                    }
                    return;
                }
                else
                {
                    // A looping route always travels forward. After the last point the index wraps
                    // to 0 and the first leg is measured from StartupPoint again. The position
                    // itself is not moved here.
                    this.Myswitch = true;
                    this.ListIndex++;
                    if (this.ListIndex >= this.wspolzedne.Count)
                    {
                        if (this.TrybPowrotu)
                        {
                            ListIndex = 0;
                            this.AktualnaPS = this.StartupPoint;
                            this.GetListUnit(this.ListIndex);
                            this.Position = StartupPoint;
                            return;
                        }
                        
                        ListIndex = 0;
                        this.AktualnaPS = this.StartupPoint;
                        this.GetListUnit(this.ListIndex);
                    }
                    else
                    {
                        this.GetListUnit(this.ListIndex);
                        this.AktualnaPS = this.Position;
                    }
                }
            }
            else
            {
                // Plain mode swings between AktualnaPS and the leg end by flipping Myswitch. With
                // TrybPowrotu it jumps back to the start and keeps heading forward.
                if (this.TrybPowrotu)
                {
                    this.AktualnaPS = this.StartupPoint;
                    this.Position = this.StartupPoint;
                    return;
                }
                    
                    this.Myswitch = !this.Myswitch;
            }
        }

        #region Update/Draw
        /// <summary>
        /// In edit mode the floor is held at its start every frame. In game mode the order is
        /// DetectParametrs, then rotation, then speed choice, then one step. Movement runs one call
        /// behind: the step worked out now is stored in ofset and applied at the start of the next
        /// call, so PlayerCollision can carry the player by a known amount.
        /// </summary>
        public override void Update(MyGameTime time, bool parametr)
        {
            if (EditorControl.GameMode == EGameMode.EditMode)
            {
                this.Position = StartupPoint;
                this.AktualnaPS = StartupPoint;
                this.ListIndex = 0;
                this.Myswitch = true;
                this.IsMove = false;
                this.PlayerColide = false;
                this.IsStarted = false;
                this.OpuznienieBierzacyCzas = 0;
                this.RotationValue = 0;
                this.CreateUnit();
            }
            else
            {
                DetectParametrs(time);
            }

            // Recorded before the pending step is applied, so it holds the position from before
            // this call's movement.
            this.LastPosition = this.Position;

            // RotationValue changes by PredkoscRotacji radians per call, not scaled by elapsed
            // time. RotacjaZgodna turns the other way during return travel.
            if (RotacjaWlaczona)
            {
                if (this.RotacjaZgodna)
                {
                    if (this.Myswitch)
                        RotationValue += PredkoscRotacji;
                    else
                        RotationValue -= PredkoscRotacji;
                }
                else
                    RotationValue += PredkoscRotacji;
            }
                
                // Base speed is Predkosc. Acceleration swaps in TrybPPredkosc on forward or return
                // travel, depending on TrybPZgodny.
                float pr = this.Predkosc;
            if (this.TrybPrzyspieszaniaOn)
            {
                if (this.TrybPZgodny)
                {
                    if(this.Myswitch)
                        pr = this.TrybPPredkosc ;

                }
                else
                {
                    if (!this.Myswitch)
                        pr = this.TrybPPredkosc;
                }
            }


            if (IsMove)
            {
                if (this.Myswitch)
                {
                    if (this.BJ.Os == ENGKierunek.OX)
                    {
                        // The step is Direction × speed × time.DemonSlowSpeed, so its sign follows
                        // Direction.
                        float add = this.BJ.Direction * pr * time.DemonSlowSpeed;
                        float nextpoz = this.AktualnaPS.X + (float)AbTile.Width * this.BJ.Zasieg * this.BJ.Direction;
                        // Applies the step stored by the previous call, then replaces it with this
                        // call's step.
                        this.position.X += ofset;

                        float p = this.position.X + add;
                        this.ofset = add;


                        // Only a Direction of exactly 1 or -1 gets an end check, so any other
                        // value keeps stepping without ever ending a leg. On arrival the next leg
                        // is chosen and the floor is clamped onto the target, unless TrybPowrotu
                        // has already moved it to StartupPoint.
                        if (this.BJ.Direction == 1.0f)
                        {
                            if (this.position.X >= nextpoz)
                            {
                                this.GetNextPosition();
                                this.ofset = 0f;
                                if (!this.TrybPowrotu)
                                    this.position.X = nextpoz;
                            }
                            else
                            {
                                // Shortens the step so the floor stops on the target instead of
                                // passing it. With the floor at 98, the target at 100 and a step
                                // of 3, ofset becomes 2, so the next call lands on 100 and ends
                                // the leg.
                                if (p >= nextpoz)
                                    ofset = nextpoz - position.X;
                            }
                        }
                        else if (this.BJ.Direction == -1.0f)
                        {
                            if (this.position.X <= nextpoz)
                            {
                                this.GetNextPosition();
                                this.ofset = 0f;
                                if (!this.TrybPowrotu)
                                    this.position.X = nextpoz;
                            }
                            else
                            {
                                if (p <= nextpoz)
                                    ofset = -(position.X - nextpoz);
                            }
                        }
                    }
                    else
                    {
                        // Same logic as the horizontal case, using AbTile.Height. A positive
                        // Direction increases Y.
                        float add = this.BJ.Direction * pr * time.DemonSlowSpeed;
                        float nextpoz = this.AktualnaPS.Y + (float)AbTile.Height * this.BJ.Zasieg * this.BJ.Direction;
                        this.position.Y += ofset;
                        this.ofset = add;
                        float p = this.position.Y + add;



                        if (this.BJ.Direction == 1.0f)
                        {
                            if (this.position.Y >= nextpoz)
                            {
                                this.GetNextPosition();
                                this.ofset = 0f;
                                if (!this.TrybPowrotu)
                                    this.position.Y = nextpoz;
                            }
                            else
                            {
                                if (p >= nextpoz)
                                    ofset = nextpoz - position.Y;
                            }
                        }
                        else if (this.BJ.Direction == -1.0f)
                        {
                            if (this.position.Y <= nextpoz)
                            {
                                this.GetNextPosition();
                                this.ofset = 0f;
                                if (!this.TrybPowrotu)
                                    this.position.Y = nextpoz;
                            }
                            else
                            {
                                if (p <= nextpoz)
                                    ofset = nextpoz - position.Y;
                            }
                        }
                    }
                }
                else
                {
                    // On return travel the target is the leg start, and the step is negated so the
                    // floor moves against Direction.
                    if (this.BJ.Os == ENGKierunek.OX)
                    {
                        float add = this.BJ.Direction * pr * time.DemonSlowSpeed;

                        float nextpoz = this.AktualnaPS.X;
                        this.position.X += ofset;
                        this.ofset = -add;
                        float p = this.position.X - add;

                        if (this.BJ.Direction == 1.0f)
                        {
                            if (this.position.X <= nextpoz)
                            {
                                this.GetNextPosition();
                                this.ofset = 0f;
                                // On return, the floor is always clamped onto AktualnaPS after
                                // GetNextPosition, whether or not TrybPowrotu is set.
                                this.position.X = nextpoz;
                            }
                            else
                                if (p <= nextpoz)
                                {
                                    ofset = -(position.X - nextpoz);
                                }
                        }
                        else if (this.BJ.Direction == -1.0f)
                        {
                            if (this.position.X >= nextpoz)
                            {
                                this.GetNextPosition();
                                this.ofset = 0f;
                                this.position.X = nextpoz;
                            }
                            else
                                if (p >= nextpoz)
                                    ofset = nextpoz - position.X;
                        }
                    }
                    else
                    {
                        float add = this.BJ.Direction * pr * time.DemonSlowSpeed;

                        float nextpoz = this.AktualnaPS.Y;
                        this.position.Y += ofset;
                        this.ofset = -add;
                        float p = this.position.Y - add;

                        if (this.BJ.Direction == 1.0f)
                        {
                            if (this.position.Y <= nextpoz)
                            {
                                this.GetNextPosition();
                                this.ofset = 0f;
                                this.position.Y = nextpoz;
                            }
                            else
                                if (p <= nextpoz)
                                {
                                    ofset = nextpoz - position.Y;
                                }
                        }
                        else if (this.BJ.Direction == -1.0f)
                        {
                            if (this.position.Y >= nextpoz)
                            {
                                this.GetNextPosition();
                                this.ofset = 0f;
                                this.position.Y = nextpoz;
                            }
                            else
                                if (p >= nextpoz)
                                    ofset = nextpoz - position.Y;
                        }
                    
                    }
                }
            }
            else
                this.ofset = 0;

            // When parametr is true, the floor is handed to Scene.AddObject after moving.
            if (parametr)
                Scene.AddObject(this);
            
        }

        /// <summary>
        /// Makes the current position both the new start point and the current leg start, so the
        /// editor's placement becomes what resets return to.
        /// </summary>
        public override void ChangeParametrs()
        {
            this.StartupPoint = this.Position;
            this.AktualnaPS = this.Position;
        }

        /// <summary>
        /// The texture centre is the sprite origin, so Position is the sprite centre, and
        /// Camera.World is subtracted to get screen coordinates. Rotation is passed only when it is
        /// turned on.
        /// </summary>
        public override void Draw(MyGameTime time)
        {
            if (RotacjaWlaczona)
                GameServices.Sprite.Draw(this.MyTexture.Texture, this.Position - Camera.World, null, this.ObiectColor, RotationValue, this.mytexture.Center, 1f, this.MyEffect, 0f);
            else
                GameServices.Sprite.Draw(this.MyTexture.Texture, this.Position - Camera.World, null, this.ObiectColor, 0, mytexture.Center, 1f, this.MyEffect, 0f);
        }

        #endregion

        #region Kolizja
        /// <summary>
        /// Returns whether the collider should treat this contact as a hit.
        /// </summary>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool iscolided = false;
            // A Passable floor neither reports a hit nor notifies the collider.
            if (this.Collision == ECollisionType.Passable)
                return false;

                // Non-player colliders get the overlap and this floor's collision kind through
                // their own CollisionAct. The result is true only for a Bolt that overlaps.
                if (_Collider.Collision == ECollisionType.Player)
                    iscolided = PlayerCollision(_Collider);
                else
                {
                    Rectangle r_rect = BoundingRectangle;
                    Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, r_rect);

                    if (_Collider.Collision == ECollisionType.Bolt && depth != Vector2.Zero)
                        iscolided = true;

                    _Collider.CollisionAct(this.Collision, depth);
                }

            return iscolided;
        }

        /// <summary>
        /// Pushes the player out, grounds them, bounces them, carries them with the floor or starts
        /// their death. Any collider with the Player collision kind is cast to Player.
        /// </summary>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            Player player = (Player)_Collider;
            bool result = false;

            Rectangle r_rect = this.BoundingRectangle;
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, r_rect);

            // Without overlap nothing happens and false is returned.
            if (depth != Vector2.Zero)
            {
                if (this.Collision != ECollisionType.PlayerDie)
                {
                    float x = Math.Abs(depth.X);
                    float y = Math.Abs(depth.Y);

                    // A previous bottom at or above the floor top means the player came from
                    // above. The floor grounds them and reports contact to DetectParametrs, but a
                    // non-normal player who is on a wall is not grounded.
                    if (player.ProviousButton <= r_rect.Top)
                    {
                          if (player.IsNormal)
                          {
                              player.IsOnGround = true;
                          }
                          else if (!player.IsOnWall)
                              player.IsOnGround = true;

                        PlayerColide = true;
                    }

                    // A solid block pushes out along the axis with the smaller overlap. For
                    // example, depth (-3, -12) gives x = 3 and y = 12, so y < x is false and the
                    // player is moved 3 pixels left.
                    if (this.Collision != ECollisionType.Platform)
                    {
                        if (y < x)
                        {
                            _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                            result = true;

                            // A positive vertical depth means the player was pushed down out of
                            // the block's underside, so jumping is cut off.
                            if (depth.Y > 0f)
                            {
                                player.DisableJumping();
                            }

                            // A horizontal carry needs the player's XDirection times ofset to be
                            // non-negative and the player to be on top, which is a negative
                            // depth.Y. A vertical carry needs only the player to be on top.
                            if (this.IsMove)
                            {
                                if (this.BJ.Os == ENGKierunek.OX)
                                {
                                    float add = player.XDirection * ofset;
                                    if (add >= 0 && depth.Y < 0)
                                    {
                                        _Collider.Position = new Vector2(_Collider.Position.X + this.ofset, _Collider.Position.Y);
                                    }
                                }
                                else
                                {
                                    if (depth.Y < 0)
                                    {
                                        _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + this.ofset);
                                    }
                                }
                            }
                        }
                        else
                        {
                            _Collider.Position = new Vector2(_Collider.Position.X + depth.X, _Collider.Position.Y);
                            result = true;
                        }
                    }
                    else
                    {
                        // A Platform is one-way. When it is moving up (OY with a negative ofset),
                        // its top is taken from LastBoundingRectangle for the landing test.
                        if(BJ.Os == ENGKierunek.OY && ofset < 0)
                        {
                            r_rect = LastBoundingRectangle;
                        }

                        // The player lands only when the vertical overlap is smaller and their
                        // previous bottom was no more than 10 pixels below the top. Otherwise they
                        // pass through from the side or from below.
                        if (y < x && player.ProviousButton <= r_rect.Top + 10)
                        {
                            _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);

                            // Bounces a landing player, using NormalJumpPower or DemonJumpPower
                            // depending on the kind of player.
                            if (this.TrybWybijania)
                            {
                                if (player.IsNormal)
                                    player.PlayerJump(this.NormalJumpPower, false);
                                else
                                    player.PlayerJump(this.DemonJumpPower , false);
                            }
                            
                            result = true;

                            if (this.IsMove)
                            {
                                if (this.BJ.Os == ENGKierunek.OX)
                                {
                                    float add = player.XDirection * this.ofset;
                                    if (add >= 0 && depth.Y < 0)
                                    {
                                        _Collider.Position = new Vector2(_Collider.Position.X + this.ofset, _Collider.Position.Y);
                                    }
                                }
                                else
                                {
                                    // On a Platform the vertical carry has no depth sign check.
                                    _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + this.ofset);
                                }
                            }
                        }
                    }

                }
                else
                {
                    // A killing floor triggers on any overlap and passes AutoZabijanie to
                    // PrepareDie.
                    player.PrepareDie(this.AutoZabijanie);
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Executes the specified collision of an object in the world
        /// </summary>
        /// <param name="_Collision">Collision of other object</param>
        /// <param name="_Depth">Collision Depth</param>
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
        }

        #endregion

        #region tworzenie
        /// <summary>
        /// Builds a placed floor at _Position, taking its level from EditorControl.EditedLevel and
        /// its texture from _Memory.
        /// </summary>
        public NGWalkingFloor(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            this.IsAlive = true;
            this.IsHiden = true;
            this.MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            this.Name = _Name;
            this.Position = _Position;
            this.StartupPoint = _Position;
            this.AktualnaPS = _Position;
            this.SceneLayer = 4;
            this.ObiectColor = Color.White;
            this.level = EditorControl.EditedLevel;
            // Goes through the property so Collision is set to Platform as well.
            this.TypObiektu = ENGTypObiektu.Podloga;

            // Needs MyTexture loaded first, because the collision box comes from the texture's
            // collision area.
            this.LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            this.FrameHeight = this.MyTexture.FrameHeight;
            this.FrameWidth = this.MyTexture.FrameWidth;
        }
        
        /// <summary>
        /// Used by Clone and deserialisation. MyTexture stays null until the caller fills it.
        /// </summary>
        public NGWalkingFloor()
        {
            this.MyTexture = null;
            this.Name = "Pusty Obiekt";
        }
        #endregion
        #region Ops
        /// <summary>
        /// Deep copy of the point list, so the clone and the source never share DirectionUnit
        /// entries.
        /// </summary>
        private List<DirectionUnit> Clone_List()
        {
            List<DirectionUnit> lista = new List<DirectionUnit>();
            for (int i = 0; i < this.wspolzedne.Count; i++)
            {
                DirectionUnit unit = this.wspolzedne[i].Clone();
                lista.Add(unit);
            }
            return lista;
        }
        /// <summary>
        /// Copies the editor settings into a new floor. Runtime motion state is not copied, so the
        /// clone starts fresh.
        /// </summary>
        public object Clone()
        {
            NGWalkingFloor blok = new NGWalkingFloor();
            blok.Name = this.Name;
            blok.IsAlive = this.IsAlive;
            blok.IsHiden = this.IsHiden;
            blok.MyTexture = this.MyTexture;
            blok.ObiectColor = this.ObiectColor;
            blok.Position = this.Position;
            blok.SceneLayer = this.SceneLayer;
            blok.FrameHeight = this.FrameHeight;
            blok.FrameWidth = this.FrameWidth;
            blok.LocalBound = this.LocalBound;
            blok.TypObiektu = this.TypObiektu;
            blok.Direction = this.Direction;
            blok.Zasieg = this.Zasieg;
            blok.OS = this.OS;
            blok.Predkosc = this.Predkosc;
            // level is assigned before GraczReakcja and TypSwiata because both setters read it.
            blok.level = this.level;
            blok.GraczReakcja = this.GraczReakcja;
            // The clone's start is the source's current Position, not the source's StartupPoint.
            blok.StartupPoint = blok.Position;
            blok.AktualnaPS = blok.StartupPoint;
            blok.SposobDzialania = this.SposobDzialania;
            blok.TrasaZPunktow = this.TrasaZPunktow;
            blok.Wspolzedne = this.Clone_List();
            blok.PetlaPunktow = this.PetlaPunktow;
            blok.SwitchRodzajDzialania = this.SwitchRodzajDzialania;
            blok.NumerPrzelacznika = this.NumerPrzelacznika;
            // The world comes from level.WorldType, not from the source floor.
            blok.TypSwiata = level.WorldType;
            blok.PowrotDoPoczatku = this.PowrotDoPoczatku;
            blok.OpuznienieWlaczone = this.OpuznienieWlaczone;
            blok.CzasOpuznienia = this.CzasOpuznienia;
            blok.RotacjaWlaczona = this.RotacjaWlaczona;
            blok.PredkoscRotacji = this.PredkoscRotacji;
            blok.RotacjaZgodna = this.RotacjaZgodna;
            blok.MyEffect = this.MyEffect;
            blok.GraczStopujeObiekt = this.GraczStopujeObiekt;
            blok.TrybPrzyspieszaniaOn = this.TrybPrzyspieszaniaOn;
            blok.TrybPZgodny = this.TrybPZgodny;
            blok.TrybPPredkosc = this.TrybPPredkosc;
            blok.TrybPowrotu = this.TrybPowrotu;
            blok.TrybWybijania = this.TrybWybijania;
            blok.DemonJumpPower = this.DemonJumpPower;
            blok.NormalJumpPower = this.NormalJumpPower;
            blok.AutoZabijanie = this.AutoZabijanie;

            // Rebuilds BJ after all the route properties are in place.
            blok.CreateUnit();
            return blok;
        }

        #region IGameSerializable

        /// <summary>
        /// Writes the point count as an int, then for each point its Direction and Zasieg as floats
        /// and its Os as an int. LoadList reads back the same layout.
        /// </summary>
        private void SaveList(SerializerWriter w)
        {
            //zapisuje tyle wpisow ilu liczy lista
            w.Write(wspolzedne.Count);
            //unit - kolejny obiket z listy wspolzednych
            for (int i = 0; i < wspolzedne.Count; i++)
            {
                DirectionUnit unit = wspolzedne[i];
                w.Write(unit.Direction);
                w.Write(unit.Zasieg);
                w.Write((int)unit.Os);
            }
        }

        /// <summary>
        /// Reads the count, then that many points, in the layout SaveList writes. A count of zero
        /// or less gives an empty list.
        /// </summary>
        private List<DirectionUnit> LoadList(SerializerReader r)
        {
            List<DirectionUnit> list = new List<DirectionUnit>();
            int a = r.ReadInt();
            for (int i = 0; i < a; i++)
            {
                DirectionUnit w = new DirectionUnit();
                w.Direction = r.ReadFloat();
                w.Zasieg = r.ReadFloat();
                w.Os = (ENGKierunek)r.ReadInt();

                list.Add(w);
            }
            return list;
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

        /// <summary>
        /// The write order here must match RetriveData exactly. ObID and Ver go first, and
        /// MyTexture must not be null.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            
            w.Write(this.ObID);
            w.Write(this.Ver);
            w.Write(this.MyTexture.Key);
            w.Write(this.Name);
            w.Write(this.IsAlive);
            w.Write(this.IsHiden);
            w.Write(this.ObiectColor);
            w.Write(this.StartupPoint);
            w.Write(this.SceneLayer);
            w.Write((int)this.MyEffect);
            w.Write(this.Direction);
            w.Write(this.Zasieg);
            w.Write((int)this.OS);
            w.Write(this.Predkosc);
            w.Write((int)this.SposobDzialania);
            w.Write(this.TrasaZPunktow);
            this.SaveList(w);
            w.Write(this.PetlaPunktow);
            w.Write((int)this.SwitchRodzajDzialania);
            w.Write(this.NumerPrzelacznika);
            w.Write((int)this.TypSwiata);
            w.Write(this.PowrotDoPoczatku);
            w.Write(this.OpuznienieWlaczone);
            w.Write(this.CzasOpuznienia);
            w.Write((int)this.GraczReakcja);
            w.Write((int)this.TypObiektu);
            w.Write(this.RotacjaWlaczona);
            w.Write(this.PredkoscRotacji);
            w.Write(this.RotacjaZgodna);
            w.Write(this.GraczStopujeObiekt);
            w.Write(this.TrybPrzyspieszaniaOn);
            w.Write(this.TrybPZgodny);
            w.Write(this.TrybPPredkosc);
            w.Write(this.TrybPowrotu);
            w.Write(this.TrybWybijania);
            w.Write(this.NormalJumpPower);
            w.Write(this.DemonJumpPower);
            w.Write(this.AutoZabijanie);
        }

        /// <summary>
        /// Starts reading at the version byte, so the ObID written by SaveData is not read here.
        /// Fields from versions 2 to 5 are read only when the stored version is high enough.
        /// </summary>
        public void RetriveData(SerializerReader r)
        {
            byte version = r.ReadByte();
            string _mytexture = r.ReadString();
            this.MyTexture = GameSerializer.MemoryType.Load<GameTexture>(_mytexture);
            this.Name = r.ReadString();
            this.IsAlive = r.ReadBool();
            this.IsHiden = r.ReadBool();
            this.ObiectColor = r.ReadColor();
            this.StartupPoint = r.ReadVector2();
            this.Position = this.StartupPoint;
            this.AktualnaPS = this.StartupPoint;
            this.SceneLayer = r.ReadInt();
            this.MyEffect = (SpriteEffects)r.ReadInt();
            // level is set before the setters that read it, such as GraczReakcja.
            this.level = GameSerializer.LoadLevel;
            this.Direction = r.ReadFloat();
            this.Zasieg = r.ReadFloat();
            this.OS = (ENGKierunek)r.ReadInt();
            this.Predkosc = r.ReadFloat();
            this.SposobDzialania = (ENGSposobDzialania)r.ReadInt();
            // This setter already runs CreateUnit before the list is loaded. The CreateUnit call
            // at the end builds BJ from the loaded points.
            this.TrasaZPunktow = r.ReadBool();
            this.Wspolzedne = this.LoadList(r);
            this.PetlaPunktow = r.ReadBool();
            this.SwitchRodzajDzialania = (ENGReakcjanaSwitch)r.ReadInt();
            this.NumerPrzelacznika = r.ReadInt();
            // Assigned to the field directly, so the setter's OneWorld adjustment and cache
            // clearing do not run here.
            this.typswiata = (ECurrentWorld)r.ReadInt();
            this.PowrotDoPoczatku = r.ReadBool();
            this.OpuznienieWlaczone = r.ReadBool();
            this.CzasOpuznienia = r.ReadFloat();
            this.GraczReakcja = (EObiectRecation)r.ReadInt();
            this.TypObiektu = (ENGTypObiektu)r.ReadInt();
            this.RotacjaWlaczona = r.ReadBool();
            this.PredkoscRotacji = r.ReadFloat();
            this.RotacjaZgodna = r.ReadBool();
            this.GraczStopujeObiekt = r.ReadBool();

            // Older files keep the defaults for later fields. A new field must be appended to both
            // methods, with ver raised and a matching version check added here.
            if (version >= 2)
            {
                this.TrybPrzyspieszaniaOn = r.ReadBool();
                this.TrybPZgodny = r.ReadBool();
                this.TrybPPredkosc = r.ReadFloat();

            }
            if (version >= 3)
            {
                this.TrybPowrotu = r.ReadBool();
            }
            if (version >= 4)
            {
                this.TrybWybijania = r.ReadBool();
                this.NormalJumpPower = r.ReadFloat();
                this.DemonJumpPower = r.ReadFloat();
            }
            if (version >= 5)
            {
                this.AutoZabijanie = r.ReadBool();
            }
            // Rebuilds the collision box and frame size from the loaded texture.
            this.LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            this.FrameHeight = this.MyTexture.FrameHeight;
            this.FrameWidth = this.MyTexture.FrameWidth;
            // Builds the first leg from the loaded settings. Runtime state stays as freshly
            // constructed, with the position at StartupPoint.
            this.CreateUnit();

        }


        #endregion

        #endregion
    }
}
