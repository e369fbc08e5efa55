using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Windows.Forms;

namespace Cleaner
{
    /// <summary>
    /// Obiekt ten porusza sie w danym kierunku o okreslona ilosc, lub porusza sie caly czas, w zaleznosci od parametrow
    /// Gdy
    /// <seealso cref="Switch"/>
    /// jest wlaczony obiekt rusza do przodu i porusza sie tak dlugo, dopuki przelacznik nie bedzie wylaczony
    /// </summary>
    [Serializable]
    public class DelayDayFloor : AControlObiect, ICloneable, IObiect, IGameSerializable
    {
        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "DelayDayFloor";
        public const int ThisID = 16;

        #region ATRIBUTIES ("Informacja o Obiekcie")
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
        #endregion   

        #region ATRIBUTIES ("Parametry Obiektu")
        public override Rectangle RectArea
        {
            // The area is centred on Position, matching Draw, which uses the texture centre as the
            // origin.
            get { return new Rectangle((int)(this.Position.X - this.MyTexture.Center.X), (int)(this.Position.Y - this.MyTexture.Center.Y), MyTexture.FrameWidth, MyTexture.FrameHeight); }
        }
        [Category("Auto Zabijanie")]
        [Description("TRUE - obiekt zabija nawet w trybie EasyMode")]
        public bool AutoZabijanie
        {
            get { return autozabijanie; }
            set { autozabijanie = value; }
        }
        [Description("Kierunek poruszania sie na osi X. 1: w prawo, 0: stoi, -1: w lewo")]
        [Category("Parametry Obiektu")]
        public float DirectionX
        {
            get { return directionx; }
            set { directionx = value; }
        }
        [Description("Kierunek poruszania sie na osi Y. 1: w dol, 0: stoi, -1: do gory")]
        [Category("Parametry Obiektu")]
        public float DirectionY
        {
            get { return directiony; }
            set { directiony = value; }
        }
        [Category("Parametry Obiektu")]
        [Description("TRUE - wlacza rotacje obiektu (obiekt sie kreci)")]
        public bool RotationEnabled
        {
            get { return rotationenabled; }
            set { rotationenabled = value; }
        }
        [Description("Okresla predkosc obrotowa obiektu po wlaczeniu roitacji")]
        [Category("Parametry Obiektu")]
        public float RotationSpeed
        {
            get { return rotationspeed; }
            set { rotationspeed = value; }
        }
        [Description("Zasieg na osi X wzor: ilosc * 40")]
        [Category("Parametry Obiektu")]
        public float RangeX
        {
            get { return rangex; }
            set { rangex = value; }
        }
        [Category("Parametry Obiektu")]
        [Description("Zasieg na osi Y wzor: ilosc * 40")]
        public float RangeY
        {
            get { return rangey; }
            set { rangey = value; }
        }
        [Category("Parametry Obiektu")]
        [Description("Zasieg na osi Y wzor: ilosc * 40")]
        public float DelayTime
        {
            get { return delaytime; }
            set { delaytime = value; }
        }
        [Category("Parametry Obiektu")]
        [Description("TRUE: Poruszanie po osi X, FALSE: Poruszanie po osi Y")]
        public bool MoveOx
        {
            get { return moveox; }
            set { moveox = value; }
        }
        [Description("TRUE: Omija przelacznik. Obiekt porusza sie caly czas")]
        [Category("Parametry Obiektu")]
        public bool AutoMode
        {
            get { return automode; }
            set { automode = value; }
        }
        [Category("Parametry Obiektu")]
        [Description("Numer przelacznika na ktory ma reagowac ten obiekt")]
        public int SwitchNumber
        {
            get { return switchnumber; }
            set { switchnumber = value; }
        }
        [Description("Predkosc tego obiektu. X: odpowiada za os X, Y: odpowiada za os Y")]
        [Category("Parametry Obiektu")]
        public Vector2 Velocity
        {
            get { return velocity; }
            set { velocity = value; }
        }
        [Description("Okresla typ swiata w jakim obiekt szuka przelacznik")]
        [Category("Parametry Obiektu")]
        public ECurrentWorld WorldType 
        {
            get { return worldtype; }
            // Changing the world clears the cached switch index, so the next HandleCollision
            // searches the new world's switch list.
            set { worldtype = value; MyID = -1;
                   //tryb architekta nie posiada 2 opcji swiata - zatem swiat jest okreslony z gory jako "NormalWorld"
                  if (level.LevelType == ELevelType.OneWorld && this.worldtype == ECurrentWorld.DemonWorld)
                  {
                      this.worldtype = ECurrentWorld.NormalWorld;
                  }            
            }
        }
        #endregion
        
        private float rotationspeed; //Predkosc obrotowa
        private float rangex; //zasieg w osi x
        private float rangey; //zasieg w osi y
        private float delaytime; //czas po jakim obiekt zaczyna dzialac
        private float CurrentTime; //czas
        private bool IsStarted; //jak obiekt wystartuje, to zmienna ta bedzie TRUE
        private bool moveox; //okresla os poruszania
        private bool automode; //jesli TRUE, to obiekt nie zatrzymuje sie, porusza caly czas w zaleznosci od parametrow
        public float RotationValue; //wartosc o jaka zostanie obrony obiek podczas rotacji
        private bool autozabijanie; //jesli TRUE, to obiekt zabija nawet w trybie EASYMODE

        private Vector2 StartupPoint; //punkt startowy
        private bool Myswitch; //pamieta stan wlacznika
        private float directionx; //zmienna okreslajaca kierunek poruszania na osi X. 1: w prawo, 0: stoi, -1: w lewo
        private float directiony; //zmienna okreslajaca kierunek poruszania na osi Y. 1: w dol, 0: stoi, -1: do gory
        private bool IsMove; //okresla czy obiekt porusza sie do wlacznika czy nie
        private Level level; //przechowuje referencje do levelu - odwoluje sie do niego w celu szukania przelacznikow
        private int switchnumber; //zmienna okresla numer przelacznika
        private int MyID = -1; //numer wlacznika w zbiorze wlacznikow z levelu
        private Vector2 velocity; //zmienna okreslajaca predkosc obiektu

        private bool rotationenabled; //okresla czy ten obiekt bedzie sie obracal wokol wlasnej osi
        private ECurrentWorld worldtype; //okresla w jakim swiecie ma szukac
        private float ofset;

        public short obid = 44; //unikalny numer obiektu do serializacji
        private byte ver = 4; //wersja serializacji

        public DelayDayFloor(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            this.IsAlive = true;
            this.IsHiden = true;
            this.MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            this.Name = _Name; //identyfikator
            this.Position = _Position;
            this.StartupPoint = _Position;
            this.SwitchNumber = 0;
            this.SceneLayer = 4;
            this.Collision = ECollisionType.PlayerDie;
            this.MoveOx = true;
            this.ObiectColor = Color.White;
            this.Velocity = Vector2.Zero;
            this.level = EditorControl.EditedLevel;
            this.AutoMode = false;
            this.LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            this.FrameHeight = MyTexture.FrameHeight;
            this.FrameWidth = MyTexture.FrameWidth;
        }
        public DelayDayFloor()
        {
            this.MyTexture = null;
            this.Name = "Pusty Obiekt";
        }
        #region IMPLEMENTS ("Implementacja metod wymaganych przez Interface'y")
        public object Clone()
        {
            DelayDayFloor clone = new DelayDayFloor();
            clone.Name = this.Name;
            clone.Collision = this.Collision;
            clone.IsAlive = this.IsAlive;
            clone.IsHiden = this.IsHiden;
            clone.MyTexture = this.MyTexture;
            clone.ObiectColor = this.ObiectColor;
            clone.Position = this.Position;
            clone.SceneLayer = this.SceneLayer;
            clone.FrameHeight = this.FrameHeight;
            clone.FrameWidth = this.FrameWidth;
            clone.LocalBound = this.LocalBound;
            clone.DirectionX = this.DirectionX;
            clone.DirectionY = this.DirectionY;
            // The clone begins at rest; IsMove is set again once its own switch lookup sees a
            // change.
            clone.IsMove = false;
            clone.level = this.level;
            clone.MoveOx = this.MoveOx;
            clone.Myswitch = this.Myswitch;
            clone.RangeX = this.RangeX;
            clone.RangeY = this.RangeY;
            clone.SwitchNumber = this.SwitchNumber;
            clone.Velocity = this.Velocity;
            // The clone's start is its current position, not this object's StartupPoint, so
            // cloning a moving object gives a new start point.
            clone.StartupPoint = clone.Position;
            clone.AutoMode = this.AutoMode;
            clone.DelayTime = this.DelayTime;
            // The clone takes the level's current world, not this object's WorldType. It is set
            // after clone.level so the OneWorld check in the setter can read the level.
            clone.WorldType = level.WorldType;
            clone.RotationSpeed = this.RotationSpeed;
            clone.RotationEnabled = this.RotationEnabled;
            clone.AutoZabijanie = this.AutoZabijanie;
            return clone;
        }
        /// <summary>
        /// Brings the object back to its loaded state; ofset is not reset here, so a step still
        /// pending from before the restart is applied on the next moving frame.
        /// </summary>
        public override void RestartElement()
        {
            this.Position = StartupPoint;
            this.CurrentTime = 0f;
            this.IsStarted = false;
            this.RotationValue = 0f;
            this.Myswitch = false;
            this.IsMove = false;
        }
        public override void Update(MyGameTime time, bool parametr)
        {
            #region AutoMode i Collision
            // In AutoMode the switch is never queried, so SwitchNumber and WorldType have no
            // effect on movement.
            if (this.AutoMode) //jesli obiekt ma automatyczne poruszanie sie - kliudujemy go tylko wtedy, kiedy przelacznik go zwolni
            {
                this.IsMove = true; //automatyczne poruszaj sie w prawo
            }
            else
            {
                // Without AutoMode, IsMove and Myswitch are set only from the switch state, so a
                // changed switch starts a trip out or back.
                HandleCollision(); //inaczej szukamy przelacznika
            }
            #endregion

            #region Rotacja
            if (this.RotationEnabled)
            {
                // RotationValue grows by RotationSpeed every frame, not scaled by elapsed time, so
                // spin speed follows the frame rate.
                this.RotationValue = this.RotationValue + this.RotationSpeed;
            }
            #endregion

            #region EditMode
            // In the editor the object is pinned to its start each frame and its timers are
            // cleared; this runs after HandleCollision, so Myswitch and IsMove can still change
            // while editing.
            if (EditorControl.GameMode == EGameMode.EditMode)
            {
                this.Position = this.StartupPoint;
                this.CurrentTime = 0f;
                this.IsStarted = false;
                this.RotationValue = 0f;
            }
            #endregion

            // Elapsed seconds drive only the start delay; movement steps use velocity times
            // DemonSlowSpeed per frame.
            float patron = (float)time.ElapsedGameTime.TotalSeconds;
            #region Delay
            // The delay applies only in AutoMode; switch-driven objects start moving as soon as
            // the switch changes.
            if (this.IsStarted == false && this.AutoMode) //ruszany sie tylko wtedy, kiedy sie uruchomi
            {
                this.CurrentTime = this.CurrentTime + patron;
                // The delay is in seconds, since patron holds the elapsed game time in seconds.
                if (this.CurrentTime >= this.DelayTime)
                {
                    // CurrentTime is reset, so it is reused only after RestartElement clears
                    // IsStarted.
                    this.CurrentTime = 0f;
                    this.IsStarted = true;
                }
                if (parametr)
                {
                    // The object is still added to the scene while waiting, so it is drawn and can
                    // kill before it starts moving.
                    Scene.AddObject(this); //wywowalac update ale rysowac to co sie wyswielta
                }
                // Return early so no movement happens during the delay frame itself.
                return;
            }
            #endregion
            #region Ruch Obiektu
            ////////////////////
            float ocx, mocx, pox;
            float ocy, poy, moy;
            if (this.IsMove) //obiekt ma sie poruszac (najpierw patrzy nie IsMove - i tak czesciej bedzie False
            {
                if (this.Myswitch)//gry wlacznik jest w trybie przodu - ZACZYNAMY OD POZYCJI STARTOWEJ
                {
                    if (this.MoveOx) //OS X
                    {
                        ocx = this.DirectionX * this.velocity.X * time.DemonSlowSpeed;
                        // Endpoint is measured from StartupPoint in tile widths. Example:
                        // StartupPoint.X = 100, RangeX = 3, DirectionX = 1 and a tile width of 40
                        // give 100 + 40 * 3 * 1 = 220.
                        float endpoint = this.StartupPoint.X + AbTile.Width * this.RangeX * this.DirectionX;
                        // Apply the step computed on the previous frame, not this one: the
                        // position lags one frame behind ocx, so the end checks below see where
                        // the object is after last frame's move.
                        this.position.X += ofset;
                        pox = this.position.X + ocx;
                        // Store this frame's step to be applied next frame; the branches below may
                        // overwrite it so the final step lands exactly on the endpoint.
                        ofset = ocx;
                        // Only exactly 1 or -1 is handled. Any other DirectionX, such as 0 or 0.5,
                        // still moves the object by ofset each frame but never reaches an end
                        // check, so it never stops or turns.
                        if (this.DirectionX == 1) //w prawo
                        {
                            if (this.position.X >= endpoint)//cofnij sie o 1 krok, wyluw licznik ofset i ustaw pozycje na endpoint
                            {
                                if (this.AutoMode == true)
                                {
                                    // In AutoMode reaching the end flips direction, so the object
                                    // keeps going back and forth; without a switch it would
                                    // otherwise stop for good.
                                    this.Myswitch = !this.Myswitch;
                                }
                                else { this.IsMove = false; }
                                this.ofset = 0f;
                                this.position.X = endpoint;
                            }
                            else if (pox >= endpoint) //w tym kroku wylada za poza zasieg zatem przerabianie ostatniego kroku
                            {
                                // Shorten the pending step so the next frame ends exactly on the
                                // endpoint instead of past it. Example: X = 210, endpoint 220,
                                // step 15 gives ofset = 10.
                                this.ofset = endpoint - this.position.X;
                            }
                        }
                        else if (this.DirectionX == -1) //w lewo - ujemny
                        {
                            if (this.position.X <= endpoint) //cofnij sie o 1 krok, wyluw licznik ofset i ustaw pozycje na endpoint
                            {
                                if (this.AutoMode == true)
                                {
                                    this.Myswitch = !this.Myswitch;
                                }
                                else { this.IsMove = false; }
                                this.ofset = 0f;
                                this.position.X = endpoint;
                            }
                            else if (pox <= endpoint) //w tym kroku wylada za poza zasieg zatem przerabianie ostatniego kroku
                            {
                                this.ofset =  - (this.position.X - endpoint);
                            }
                        }
                    }
                    else //OS Y
                    {
                        ocy = this.DirectionY * this.velocity.Y * time.DemonSlowSpeed;
                        // Example: StartupPoint.Y = 200, RangeY = 2, DirectionY = -1 and a tile
                        // height of 40 give an endpoint of 200 - 80 = 120.
                        float endpoint = this.StartupPoint.Y + AbTile.Height * this.RangeY * this.DirectionY;
                        // Same one-frame-lag scheme as the X axis: apply last frame's step, then
                        // store this frame's step in ofset.
                        this.position.Y += ofset;
                        this.ofset = ocy;
                        poy = this.position.Y + ocy;
                        if (this.DirectionY == 1) //w dol
                        {
                            if (this.position.Y >= endpoint)//cofnij sie o 1 krok, wyluw licznik ofset i ustaw pozycje na endpoint
                            {
                                if (AutoMode)
                                {
                                    Myswitch = !Myswitch;
                                }
                                else { IsMove = false; }
                                ofset = 0f;
                                position.Y = endpoint;
                            }
                            else if (poy >= endpoint) //w tym kroku wylada za poza zasieg zatem przerabianie ostatniego kroku
                            {
                                this.ofset = endpoint - this.position.Y;
                            }
                        }
                        else if (this.DirectionY == -1)
                        {
                            if (this.position.Y <= endpoint)//cofnij sie o 1 krok, wyluw licznik ofset i ustaw pozycje na endpoint
                            {
                                if (this.AutoMode)
                                {
                                    this.Myswitch = !this.Myswitch;
                                }
                                else { this.IsMove = false; }
                                this.ofset = 0f;
                                this.position.Y = endpoint;
                            }
                            else if (poy <= endpoint) //w tym kroku wylada za poza zasieg zatem przerabianie ostatniego kroku
                            {
                                this.ofset = endpoint - this.position.Y;
                            }
                        }
                    }
                }
                else //jesli przekaterz jest wyllaczony, POWRACAMY DO POZYCJI STARTOWEJ
                {
                    if (this.MoveOx) //OS X
                    {
                        // The return leg uses the same step size as the forward leg but with the
                        // opposite sign, so the object goes back toward StartupPoint at the same
                        // speed.
                        mocx = this.DirectionX * this.velocity.X  * time.DemonSlowSpeed;
                        float startpoint = this.StartupPoint.X;
                        this.position.X += ofset;
                        // Negate the step because the return leg runs against DirectionX.
                        ofset =  - mocx;
                        pox = this.position.X - mocx;
                        if (this.DirectionX == 1) //w prawo (w przeciwnym wypadku w lewo)
                        {
                            // For a rightward object, returning means decreasing X, so the start
                            // is reached once X is at or below StartupPoint.X.
                            if (this.position.X <= startpoint)////cofnij sie o 1 krok, wyluw licznik ofset i ustaw pozycje na StartPoint
                            {
                                if (this.AutoMode == true)
                                {
                                    this.Myswitch = !this.Myswitch;
                                }
                                else { this.IsMove = false; }
                                this.ofset = 0f;
                                this.position.X = startpoint;
                            }
                            else if (pox <= startpoint) //w tym kroku wylada za poza zasieg zatem przerabianie ostatniego kroku
                            {
                                this.ofset = startpoint - this.position.X;
                            }
                        }
                        else if (this.DirectionX == -1) //w lewo - ujemny
                        {
                            // For a leftward object, returning means increasing X, so the start is
                            // reached once X is at or above StartupPoint.X.
                            if (this.position.X >= startpoint) //cofnij sie o 1 krok, wyluw licznik ofset i ustaw pozycje na StartPoint
                            {
                                if (this.AutoMode == true)
                                {
                                    this.Myswitch = !this.Myswitch;
                                }
                                else { this.IsMove = false; }
                                this.ofset = 0f;
                                this.position.X = startpoint;
                            }
                            else if (pox >= startpoint) //w tym kroku wylada za poza zasieg zatem przerabianie ostatniego kroku
                            {
                                this.ofset = startpoint - this.position.X;
                            }
                        }
                    }
                    else //OS Y
                    {
                        moy = this.DirectionY * this.velocity.Y  * time.DemonSlowSpeed;
                        float startpoint = this.StartupPoint.Y;
                        this.position.Y += ofset;
                        this.ofset =  - moy;
                        // moy is reused here: it held the step, and from now on it holds the
                        // predicted position used in the checks below.
                        moy = this.position.Y - moy;
                        if (this.DirectionY == 1) //w dol
                        {
                            // For a downward object, returning means decreasing Y, so the start is
                            // reached at or above the start line on screen.
                            if (this.position.Y <= startpoint)//cofnij sie o 1 krok, wyluw licznik ofset i ustaw pozycje na StartPoint
                            {
                                if (this.AutoMode == true)
                                {
                                    this.Myswitch = !this.Myswitch;
                                }
                                else { this.IsMove = false; }
                                this.ofset = 0f;
                                this.position.Y = startpoint;
                            }
                            else if (moy <= startpoint) //w tym kroku wylada za poza zasieg zatem przerabianie ostatniego kroku
                            {
                                this.ofset = startpoint - this.position.Y;
                            }
                        }
                        else if (this.DirectionY == -1) //do gory
                        {
                            if (this.position.Y >= startpoint)//cofnij sie o 1 krok, wyluw licznik ofset i ustaw pozycje na StartPoint
                            {
                                if (this.AutoMode == true)
                                {
                                    this.Myswitch = !this.Myswitch;
                                }
                                else { this.IsMove = false; }
                                this.ofset = 0f;
                                this.position.Y = startpoint;
                            }
                            else if (moy >= startpoint) //w tym kroku wylada za poza zasieg zatem przerabianie ostatniego kroku
                            {
                                this.ofset = startpoint - this.position.Y; 
                            }
                        }
                    }
                }
            }
            ////////////////////
            #endregion

            #region Dodanie obiektu do sceny
            if (parametr)
            {
                Scene.AddObject(this); //wywowalac update ale rysowac to co sie wyswielta
            }
            #endregion
        }
        public override void ChangeParametrs()
        {
            // Called after the editor changes parameters, so a dragged object keeps its new spot
            // as its start.
            this.StartupPoint = this.Position;
        }
        public override void Draw(MyGameTime time)
        {
            if (this.RotationEnabled == true)
            {
                GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, null, this.ObiectColor, RotationValue, mytexture.Center, 1f, SpriteEffects.None, 0f);
            }
            else { GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, null, ObiectColor, 0f, mytexture.Center, 1f, SpriteEffects.None, 0f); }
        }
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool returner = false;
            if (this.Collision == ECollisionType.Passable)
                return false; //jesli ten obiekt ma przejscie, to pomijamy kolizje
            #region Collision
            // Only the player is killed by contact; every other collider is told the depth so it
            // can react to this block.
            if (_Collider.Collision == ECollisionType.Player) //gracz dotknny obiektu - tylko on ma zdolnosc zabijania
            {
                returner = PlayerCollision(_Collider);
            }
            else //bolt dotknal obiektu (tylko on ma zdolnosc blokowania)
            {
                Rectangle r = this.BoundingRectangle;
                Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, r);
                if (_Collider.Collision == ECollisionType.Bolt)
                {
                    if (depth != Vector2.Zero)
                    {
                        returner = true; //bolt kolizja
                    }
                }
                // Called for every non-player collider, even at zero depth, so each one decides
                // for itself how to respond.
                _Collider.CollisionAct(this.Collision, depth); //bolt musi sie dostosowac do bloku, czy blok ma colision czy nie
            }
            #endregion
            return returner;
        }
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // Assumes any collider with Collision set to Player is a Player instance; otherwise
            // this cast throws.
            Player player = (Player)_Collider;
            bool returner = false;
            Rectangle r = this.BoundingRectangle;
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, r);
            if (depth != Vector2.Zero)
            {
                // AutoZabijanie is passed on so the kill also applies in EasyMode when it is set.
                player.PrepareDie(this.AutoZabijanie);
                returner = true;
            }
            return returner;
        }
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
            //obiekt narazie nie jest niszczony przez inne obiekty zatem kolizja niemozliwa
        }
        #endregion
//Metody pomocnicze
        /// <summary>
        /// Metoda ta odpowiada za kolizje obiektu z wlacznkiem. musi ona spelniac nastepujace wymogi:
        /// szybkie szukanie wlacznika w databazie
        /// w przypadku zmiany numeru wlacznika(<seealso cref="SwitchNumber"/>) - szybko szuka danego wlacznika
        /// Jesli wykryje zmianyw przelaczniku - wlami w if
        /// Wszystko to osiagniete za pomoca zapamietywania pozycji danego wlacznika w wewnetrznej zmiennej <seealso cref="MyID"/> zeby nie szukac go za kzadym razem
        /// >> Algorytm 1 <<
        /// Sprawdz czy MyID jest > = 0 - Jesli TAK -> przejsc do pkt. 2
        /// Jest jedna w tablicy przechowywany jest jeden wlacznik. Poprzez MyID ustaw switch na ten wlacznik
        /// Porownaj czy wlacznik ma ten sam numer co <seealso cref="SwitchNumber"/> - jesli nie, porownaj go ze wszystkimi innymi wlacznikami aby go znalezc
        /// pkt. 1. -> Sprawdz czy status switcha jest taki jak <see cref="Myswitch"/> 
        /// Jesli nie to nowym wlaczniku jest cos innego -> Ustaw ze nalezy porusza obiekt (przechodzimy do if)
        /// </summary>
        public void HandleCollision()
        {
            // MyID caches the switch index so the list is not searched every frame; it is checked
            // against Count because switches can be removed.
            if (MyID >= 0) //wlacznik jest w tablicy
            {
                if (MyID < level.LevelWorlds[(int)WorldType].Switchers.Count)
                {
                    // A different number at the cached index means the list changed or
                    // SwitchNumber was edited, so search again.
                    if (level.LevelWorlds[(int)WorldType].Switchers[MyID].SwitchNumber == this.SwitchNumber)//wlacznik ma ten sam numer
                    {
                        bool ostatni = level.LevelWorlds[(int)WorldType].Switchers[MyID].IsOn;
                        // Only a change of state starts movement; a switch held in one state moves
                        // the object once, to one end, and then it stops.
                        if (ostatni != Myswitch)
                        {
                            IsMove = true; //przemieszczaj obiekt
                            Myswitch = ostatni;
                        }
                    }
                    else //wlacznik ma inny numer
                    {
                        FindId();
                    }                    
                }
                else //wlacznik nie istnieje, bo usuwnoe jakis wlacznik 
                {
                    FindId();
                }
            }
            else
            {
                FindId();
            }

        }
        /// <summary>
        /// Szuka laczenia w swietle aktualnych parametrow w tym switchNumber
        /// </summary>
        public void FindId()
        {
            // Stays -1 when no switch has this number, so the search repeats every frame and the
            // object never moves.
            MyID = -1;
            for (int i = 0; i < level.LevelWorlds[(int)WorldType].Switchers.Count; i++)
            {
                if (level.LevelWorlds[(int)WorldType].Switchers[i].SwitchNumber == this.SwitchNumber)//jest taki switch, zapisz go
                {
                    MyID = i;
                    bool ostatni = level.LevelWorlds[(int)WorldType].Switchers[i].IsOn;
                    if (ostatni != Myswitch)
                    {
                        IsMove = true; //przemieszczaj obiekt
                        Myswitch = ostatni;
                    }
                    // Only the first switch with a matching number is used.
                    break;
                }
            }
        }
        //Metody wymagane przez serializację - konieczne jest aby dany obiekt posiadal jej zbior
        //co wiecej, kazda instancja obiektu musi moc odnalezc siebie w odpowiednim zbiorze, na podstawie swojego identyfikatora (stały) i wersji (obiekt moze pocierpiec zmiany, zatem nalezy dac mozliwosc odnalezienia lepszego zbioru)
        //Klasa dziedziczy interfejs - konieczne jest dodanie 4 (2) metod
        //Patern gdy Interface zawiera metody Get i Set to w C# uyzwa sie interfejsu (get, set)
        #region DataMananger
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
        /// W tym miejscu serializuj obiekt
        /// </summary>
        /// <param name="w"></param>
        public void SaveData(SerializerWriter w)
        {
            // ObID and Ver go first so the loader can pick the reader for this object and version
            // before RetriveData runs; RetriveData reads from the version byte on.
            w.Write(this.ObID); //metoda ustawia miejsce w strukturze danego obiektu oraz zapisuje identyfikator danego obieku!
            w.Write(this.Ver); //ta wartosc zapisalismy jako czwartego obkieta (wczesniej 3)
            #region Save Data
            w.Write(MyTexture.Key);
            w.Write(this.Name);
            w.Write((int)Collision);
            w.Write(IsAlive);
            w.Write(IsHiden);
            w.Write(ObiectColor);
            // StartupPoint is saved instead of Position, so a level always loads with the object
            // at its start.
            w.Write(StartupPoint);
            w.Write(SceneLayer);
            w.Write(this.DirectionX);
            w.Write(this.DirectionY);
            w.Write(MoveOx);
            w.Write(this.RangeX);
            w.Write(RangeY);
            w.Write(this.SwitchNumber);
            w.Write(Velocity);
            w.Write(this.AutoMode);
            // The order of writes must match RetriveData exactly; new fields go at the end and
            // need a higher Ver.
            w.Write(this.delaytime);
            w.Write((int)this.WorldType);
            w.Write(this.RotationEnabled);
            w.Write(this.RotationSpeed);
            w.Write(this.AutoZabijanie);
            #endregion
        }
        /// <summary>
        /// W tym miejscu deserializuj obiekt
        /// </summary>
        /// <param name="w"></param>
        public void RetriveData(SerializerReader r)
        {
            // Each later field is read only when its version is high enough, so older saves load
            // with default values for world, rotation and AutoZabijanie.
            byte version = r.ReadByte(); //wszystkie ponizsze wartosci sa pobierane ze zbioru danych, dlatego jest to byte, poniewaz ta metoda jet wywolana statycznie gdzie w GameSerializer zbior jest tworzony
            #region Retrive Data
            string text = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(text);
            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            IsAlive = r.ReadBool();
            IsHiden = r.ReadBool();
            ObiectColor = r.ReadColor();
            StartupPoint = r.ReadVector2();
            Position = StartupPoint;
            SceneLayer = r.ReadInt();
            DirectionX = r.ReadFloat();
            DirectionY = r.ReadFloat();
            MoveOx = r.ReadBool();
            RangeX = r.ReadFloat();
            RangeY = r.ReadFloat();
            SwitchNumber = r.ReadInt();
            Velocity = r.ReadVector2();
            AutoMode = r.ReadBool();
            DelayTime = r.ReadFloat();
            if (version >= 2)
            {
                // Written to the field directly, skipping the WorldType setter and its use of
                // level, which is assigned only at the end of this method.
                this.worldtype = (ECurrentWorld)r.ReadInt();
            }
            if (version >= 3)
            {
                this.RotationEnabled = r.ReadBool();
                this.RotationSpeed = r.ReadFloat();
            }
            if (version >= 4)
            {
                this.AutoZabijanie = r.ReadBool();
            }
            #endregion
            #region Calculations
            this.LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            this.FrameHeight = MyTexture.FrameHeight;
            this.FrameWidth = MyTexture.FrameWidth;
            // level is taken from the loading level, since the parameterless constructor leaves it
            // unset.
            level = GameSerializer.LoadLevel;
            #endregion
        }
        #endregion
    }
}
