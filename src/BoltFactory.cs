namespace Cleaner
{
    using System;
    using System.ComponentModel;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    /// <summary>
    /// Obiekt ktory wyrzuca pociski z obszaru Wyrzutni. Moze on myc dowolnych rozmiarow
    /// rowniez bardzo malo, tak aby zdefiniowac duzo malych wyrzutni
    /// </summary>
    [Serializable]
    public class BoltFactory : AControlObiect, IObiect, ICloneable, IGameSerializable
    {
        #region IObiect Members

        /// <summary>
        /// Nazwa identyfikacyjna grupy - uzywana podczas laodwania i zapisywania obietku w formacie binnym
        /// </summary>
        public const string ThisObiectGroup = "ControlObiects";

        /// <summary>
        /// Nazwa identyfikacyjna klasy - uzywana podczas laodwania i zapisywania obietku w formacie binnym
        /// </summary>
        public const string ThisClassName = "BoltFactory";

        /// <summary>
        /// Unilkany identyfikator tego obiektu
        /// </summary>
        public const int ThisID = 19;

        /// <summary>
        /// Grupa do ktorej nalezy ten obiekt
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group
        {
            get { return BoltFactory.ThisObiectGroup; }
        }

        /// <summary>
        /// Nazwa tego obiektu z grupy
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName
        {
            get { return BoltFactory.ThisClassName; }
        }

        /// <summary>
        /// Numer idetyfikujacy ten obiekt
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID
        {
            get { return BoltFactory.ThisID; }
        }

        /// <summary>
        /// Nazwa nadana temu obiektowi przez uzytkownika / Oraz identyfikator
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name
        {
            get;
            set;
        }

        #endregion


        #region ControlObiectParametrs

        /// <summary>
        /// Dzwiek wystrzalu pocisku
        /// </summary>
        [Category("Parametry Pocisku")]
        [Description("Dzwiek wystzalu pocisku z tego obiektu")]
        public ESoundType FireSound
        {
            get { return firesound; }
            set { firesound = value; }
        }

        /// <summary>
        /// Kierunek wypuszczanych pociskow
        /// </summary>
        [Category("Parametry Pocisku")]
        [Description("Okresla kierunek wypuszczanego pocisku ")]
        public Vector2 Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        /// <summary>
        /// Predkosc pocisku
        /// </summary>
        [Category("Parametry Pocisku")]
        [Description("Predkosc poruszania sie wystrzelonego pocisku")]
        public float Velocity
        {
            get { return velocity; }
            set { velocity = value; }
        }

        /// <summary>
        /// Opuznienie strtu wyrzutni
        /// </summary>
        [Category("Parametry Pocisku")]
        [Description("Opuznienie startu wyrzutni pociskow")]
        public float DelayTime
        {
            get { return delaytime; }
            set { delaytime = value; }
        }

        /// <summary>
        /// Co ile czasu ma byc wypuszczany pocisk
        /// </summary>
        [Category("Parametry Pocisku")]
        [Description("Odstep czasowy pomiedzy wystrzalami pocisku")]
        public float FireTime
        {
            get { return firetime; }
            set { firetime = value; }
        }

        /// <summary>
        /// Jaki typ ptocisu ma byc wypuszczony z wyrzutni
        /// </summary>
        [Category("Parametry Pocisku")]
        [Description("Typ wystrzeliwanego pocisku")]
        public EBoltType BoltType
        {
            get { return bolttype; }
            set { bolttype = value; }
        }


        /// <summary>
        /// Mozliwosc zmiany typu wybuchu bezposrednio z obiektu
        /// </summary>
        [Category("Parametry Pocisku")]
        [Description("Typ explozji")]
        public EExplosionType Explosion
        {
            get { return explosion; }
            set
            {
                explosion = value;
                SetExplosion(explosion);
            }

        }

        /// <summary>
        /// Czy obiekt ma wlaczony dzwiek wystrzalu
        /// </summary>
        [Category("Parametry Pocisku")]
        [Description("TRUE - domyslnie wlaczony dzwiek eksplozji dziala")]
        public bool SoundEnabled
        {
            get { return soundenabled; }
            set { soundenabled = value; }
        }

        /// <summary>
        /// Okresla czy wypuszczany pocisk ma dzialac dzialajac caly czas czy nie. jesli TRUE to czyli ze pocisk wyatrzeliwany przez ta wyrzutnie bedzie wylatywac zawsze, nawet jesli player bedzie daleko poza zakresem ekranu. jesli FALSE- to player musi byc w zasiegu wyrzutni inaczej pocisk nie zostanie wystrzelony
        /// </summary>
        [Category("Parametry Pocisku")]
        [Description("TRUE - wypuszcza pocisk ktory zawsze wylatuje z dziala( nawet daleko poza ekranem)")]
        public bool BoltFullUpdated
        {
            get { return boltfullupdated; }
            set { boltfullupdated = value; }
        }

        /// <summary>
        /// Dodatkowe przesuniecie miejsca wypuszczenia pocisku i wybuchu wzgledem pozycji obiektu
        /// </summary>
        [Category("Parametry Pocisku")]
        [Description("Odatkowy ofset dla wypuszczania pocisku czy wybuchu particli")]
        public Vector2 BoltOffset
        {
            get { return boltoffset; }
            set { boltoffset = value; }
        }

        /// <summary>
        /// okresla typ animacji ktora ma byc rysowana
        /// </summary>
        [Category("Parametry Pocisku")]
        [Description("Okresla typ odtwarzanej animacji")]
        public EAnimationType AnimationType
        {
            get { return animationtype; }
            set { animationtype = value; }
        }


        #region Variables

        #region Parametry pocisku

        /// <summary>
        /// Dzwiek odtwarzany dla zdefiniowanego pocisku
        /// </summary>
        private ESoundType firesound = ESoundType.WystzralDziala;

        /// <summary>
        /// Wyraza nam w jakim kierunku ma byc wypuszczony pocisk
        /// </summary>
        private Vector2 direction = new Vector2(1, 0);

        /// <summary>
        /// Okresla o ile dany obiekt ma byc przesuwany w danym kierunku
        /// </summary>
        private float velocity = 6.0f;

        /// <summary>
        /// Z jaka czestotliwoscia bedzie wyrzuacny pocisk
        /// </summary>
        private float firetime = 5;

        /// <summary>
        /// Okresla z jakim opuznieniem startuje ta wyrzutnia
        /// </summary>
        private float delaytime;

        /// <summary>
        /// Typ wypuszczanego pocisku
        /// </summary>
        private EBoltType bolttype;

        /// <summary>
        /// Okresla czy pocisk ten ma ruszac sie caly czas czy tylko w strefie aktywnej po zwiedzeniu jej przez gracza
        /// </summary>
        private bool boltfullupdated;

        /// <summary>
        /// Maksymalna odleglosc od gracza w ktorej wyrzutnia wystrzeliwuje pocisk
        /// </summary>
        private float FireDistance = 2000f;

        #endregion

        #region Animacja wyrzutni
        public Animation MyAnimation;

        public AnimationPlayer AniPlayer;

        public bool IsAnimation;

        /// <summary>
        /// Czas ktory uplynal od startu lub ostatniego wystrzalu
        /// </summary>
        private float currenttime;
        private float kont;

        /// <summary>
        /// Okresla czy dana wyrzutnia ju startowala czy nie
        /// </summary>
        public bool IsStarted;

        /// <summary>
        /// Okresla powiazanie tego dzialo z danym levelem. PRzypisuje to najprawdopodobniej EditorControl
        /// </summary>
        public Level level;

        /// <summary>
        /// Typ eksplozji ktory ma byc odwtarzany przy wystrzale danego pocisku
        /// </summary>
        private EExplosionType explosion = EExplosionType.Wystrzal_Dzialo;

        /// <summary>
        /// Okresla czy dzwieki podczas wystrzelania pocisku z tej wyrzutni maja byc wlaczone czy tez nie
        /// </summary>
        private bool soundenabled = true;

        /// <summary>
        /// okresla odstep pocisku od srodka obiektu ktorym wyrzuca
        /// </summary>
        private Vector2 boltoffset = Vector2.Zero;

        /// <summary>
        /// okresla typ animacji ktora ma byc widoczna
        /// </summary>
        private EAnimationType animationtype = EAnimationType.JumperAnimation;
        #endregion

        public ExplosionParticle MyExplosion;

        private bool autozabijanie;

        /// <summary>
        /// Czy ten obiekt zabija zawsze, nawet w trybie latwym EasyMode?
        /// </summary>
        [Category("Auto Zabijanie")]
        [Description("TRUE - obiekt zabija nawet w trybie EasyMode")]
        public bool AutoZabijanie
        {
            get { return autozabijanie; }
            set { autozabijanie = value; }
        }

        #region Stansz danego pocisku

        /// <summary>
        /// Restartuje odliczanie czasu tej wyrzutni
        /// </summary>
        public override void RestartElement()
        {
            currenttime = 0; IsStarted = false;
        }

        #endregion
        #region Zmienne dla powiadania obrazka i DANYCH z edytorem wlasnosci

        /// <summary>
        /// Zwraca zeczywisty obszar kolizji tego obiektu. Uwzlegnia polzenie LocalBound wzgledem srodka obiektu
        /// </summary>
        [Category("Typ kolizji jaki posiada ten obiekt")]
        [Description("Zeczywisty obszar kolizyjny tego Obiektu ")]
        public override Rectangle BoundingRectangle
        {
            get
            {
                // LocalBound is measured from the frame's top-left corner, and Position is the
                // frame centre, so subtracting FrameCenter moves from centre to corner first.
                // Example: Position (100,50), FrameCenter (16,16), LocalBound X 4 gives left 88.
                int latwostrzal = (int)((Position.X - this.MyAnimation.FrameCenter.X) + this.LocalBound.X);
                int latwostrzal2 = (int)((Position.Y - this.MyAnimation.FrameCenter.Y) + this.LocalBound.Y);

                return new Rectangle(latwostrzal, latwostrzal2, LocalBound.Width, LocalBound.Height);
            }
        }

        /// <summary>
        /// Zwraca obszar calej klatki animacji tego obiektu
        /// </summary>
        public override Rectangle RectArea
        {
            get
            {
                // The frame is drawn centred on Position, so this rectangle covers the full
                // texture frame, not just the collision box.
                return new Rectangle((int)(Position.X - MyAnimation.FrameCenter.X), (int)(Position.Y - MyAnimation.FrameCenter.Y), MyAnimation.FrameWidth, MyAnimation.FrameHeight);
            }
        }

        /// <summary>
        /// Komunikuje nam jaka textura jest aktualnie rysowana
        /// </summary>
        [Category("Textura")]
        [Description("Za pomoca tego obiektu mozna zmienic teksture obiektu. Wystarczy wkleic klucz tekstury")]
        public override string ObiectTexture
        {
            get
            {
                if (MyAnimation != null)
                    return MyAnimation.MyTexture.Key;
                else
                    return "BrakTextury";
            }
            set
            {
                try
                {
                    // The old animation's IsLooping value is reused, so MyAnimation must already
                    // exist. Any failure, for example an unknown texture key, is swallowed and
                    // leaves the previous animation and bounds in place.
                    Animation newAnimation = new Animation(value, GameServices.StaticMemory, this.MyAnimation.IsLooping);
                    MyAnimation = newAnimation;
                    this.LocalBound = MyAnimation.LocalBound;
                    FrameHeight = MyAnimation.FrameHeight;
                    FrameWidth = MyAnimation.FrameWidth;

                    AniPlayer.PlayJumpAnimation(MyAnimation, MyAnimation);
                }
                catch
                {
                }
            }
        }

        #endregion
        #endregion
        #endregion

        #region Konstruktory

        /// <summary>
        /// Konstruktor pustego obiektu
        /// </summary>
        public BoltFactory()
        {
            mytexture = null;
            Name = "Pusty obiekt";
        }

        /// <summary>
        /// Tworzy nowa wyrzutnie z animacja o podanym kluczu tekstury
        /// </summary>
        /// <param name="_TextureKey">klucz tekstury animacji</param>
        /// <param name="_Memory">pamiec z teksturami</param>
        /// <param name="_Name">nazwa obiektu</param>
        /// <param name="_Position">pozycja obiektu</param>
        public BoltFactory(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            IsAlive = true;
            IsHiden = true;
            MyTexture = null;
            MyAnimation = new Animation(_TextureKey, _Memory, true);
            Name = _Name;
            Position = _Position;
            SceneLayer = 4;
            Collision = ECollisionType.Impassable;
            ObiectColor = Color.White;
            MyEffect = SpriteEffects.None;
            LocalBound = MyAnimation.LocalBound;
            FrameHeight = MyAnimation.FrameHeight;
            FrameWidth = MyAnimation.FrameWidth;
            // Primes the player with the first animation so that Draw and later updates have an
            // animation to work with before the first shot.
            AniPlayer.PlayJumpAnimation(MyAnimation, MyAnimation);
            level = EditorControl.EditedLevel;
            // The explosion has to be created here because Update and Clone use MyExplosion
            // directly.
            SetExplosion(explosion);
        }

        #endregion

        #region mEthods
        /// <summary>
        /// Metoda aktualizuje parametry wyrzutni, losuje pocisk i wypuszcza go poza obreb wyrzutni daje mu odpowiednia predkosc
        /// ale tylko jesli ta wyrzutnia ma to miec w swoich wlasnosciach
        /// </summary>
        /// <param name="time">current time parameters</param>
        public override void Update(MyGameTime time, bool parametr)
        {
            float ElapsedTime = (float)time.ElapsedGameTime.TotalSeconds;

            //Przypisanie czasu z edytora
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                // In the editor the timer is held at zero and the start flag cleared every frame,
                // so a launcher never fires while a level is being edited and starts fresh on
                // switching to play.
                this.currenttime = 0;
                IsStarted = false;
            }
            else 
            {
                // Scaled by time.DemonSlowSpeed, so a slow-motion factor stretches both the start
                // delay and the interval between shots. Checkdelay must run after the add, so the
                // frame that crosses DelayTime starts the launcher at once.
                currenttime += ElapsedTime * time.DemonSlowSpeed;
                //Jesli aktywny to podtwarz start
                Checkdelay();
            }

            

            #region MyRegion
            if (IsStarted)
            {
                if (currenttime >= firetime)
                {
                    // The sound, animation restart and timer reset happen on every interval even
                    // when CanFire refuses the shot, so a distant launcher still animates and
                    // keeps its rhythm.
                    if (SoundEnabled && AudioCue.CanPlaySound(Position, level.MyPlayer.Position))
                        GameSounds.Play3DCue(GameSounds.GetSound(FireSound), new Vector3(this.Position, 0), new Vector3(level.MyPlayer.Position, 0), EAudioEffect.Effect3DDistance);

                    AniPlayer.Restart = true;
                    IsAnimation = true;
                    // Subtracting instead of zeroing keeps the average interval at FireTime
                    // despite uneven frames. Example: firetime 5, timer 5.2 leaves 0.2. Only one
                    // shot per update is taken, so if a long frame pushes the timer past two
                    // intervals, the rest carries into later frames.
                    currenttime -= firetime;

                    //Jesli jest to mozliwe to wystrzel pocisk
                    if (CanFire())
                    {
                        //wywolanie pocisku, ustawienie go i danie mu predkosci
                        Bolt MyBolt = Bolt.GetBolt(bolttype, this.position + boltoffset, velocity, direction, 9, this.level);

                        // GetBolt may return null, for example when no bolt of this type is
                        // available. Then the shot is skipped silently, but the interval has
                        // already been used up.
                        if (MyBolt != null)
                        {
                            MyBolt.AutoZabijanie = this.AutoZabijanie;
                            if (BoltFullUpdated)
                            {
                                // Applies the setting only when it is on; it never clears it on
                                // the bolt.
                                MyBolt.OlwaysColidable = true;
                            }

                            //dodajemy tego poCIsku do odpowiedniego worlda zeby sie wogole tak naprawde uaktywnil
                            level.LevelWorlds[(int)level.WorldType].AddObiect(MyBolt);
                            // With parametr false this update is treated as off-screen, so the
                            // muzzle explosion is turned off instead of started.
                            if (parametr)
                            {
                                MyExplosion.StartExpolosion(position + boltoffset);
                            }
                            else
                            {
                                MyExplosion.IsActive = false;
                            }
                        }
                    }
                }
            }

            
                #region Animation control

                // Animation, scene registration and explosion update run only when parametr is
                // true. Firing itself is not gated by it, so a launcher keeps shooting on updates
                // where it is not drawn.
                if (parametr)
                {
                    if (IsAnimation)
                    {
                        switch (AnimationType)
                        {
                            case EAnimationType.JumperAnimation:
                                AniPlayer.PlayJumpAnimation(MyAnimation, MyAnimation);
                                // The jump animation clears IsAnimation once it finishes, and Draw
                                // then falls back to the static first frame.
                                if (AniPlayer.IsFinished) IsAnimation = false;
                                break;

                            case EAnimationType.NormalAnimation:
                                AniPlayer.PlayAnimation(MyAnimation);
                                if (AniPlayer.IsFinishedLoop) IsAnimation = false;
                                break;
                        }


                        AniPlayer.UpdatePlayer(time);
                    }
                    #endregion

                    // The launcher adds itself to the scene every drawn update, so it shows only
                    // on frames where parametr was true.
                    Scene.AddObject(this);

                    if (Scene.SceneMode == EGameMode.GameMode)
                        MyExplosion.Update(time, parametr);
                }


            #endregion
        }

        /// <summary>
        /// Rysuje wyrzutnie, animowana lub statyczna
        /// </summary>
        /// <param name="MyGameTime"></param>
        public override void Draw(MyGameTime time)
        {
            if (IsAnimation) AniPlayer.Draw(time, Position, MyEffect, ObiectColor, 1, -kont);

            if (IsAnimation == false)
            {
                //Wyrzutnia domyslniej nie jest animowana. Dlatego rysuje ja statycznie
                GameServices.Sprite.Draw(MyAnimation.MyTexture.Texture, Position - Camera.World, new Rectangle(0, 0, FrameWidth, FrameHeight), ObiectColor, -kont, MyAnimation.FrameCenter, 1f, MyEffect, 0f);
            }
        }


        #endregion


        #region Ustawianie dzialania w edytorze i w grze

        /// <summary>
        /// Funkcja sluzaca do zmiany eksplozji dla tej konkretnej wyrzutni
        /// </summary>
        /// <param name="_Type"></param>
        public void SetExplosion(EExplosionType _Type)
        {
            MyExplosion = ExplosionParticle.GetParticle(_Type);
            MyExplosion.SceneLayer = 9;
        }


        /// <summary>
        /// metoda sprawdza czy pocisk moze zostac wystrzelony czy tez nie.
        /// Pocisk jest wystrzeliwany tylko gdy gracz jest blisko wyrzutni, chyba ze wyrzutnia strzela zawsze
        /// </summary>
        /// <returns></returns>
        public bool CanFire()
        {
            // Shots from an always-updated launcher ignore the player's distance entirely.
            if (BoltFullUpdated) return true;
            else
            {
                // Straight-line distance between the launcher and the player in world units,
                // compared with the fixed 2000 limit. A player exactly at 2000 still gets shot at.
                float distance = Vector2.Distance(position, level.MyPlayer.Position);
                if (distance <= FireDistance)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// Funkcja sprawdza czy minelo juz opuznienie startu wyrzutni i jesli tak to ja uruchamia
        /// </summary>
        public void Checkdelay()
        {
            if (IsStarted == false)
            {
                // A DelayTime of zero or less starts the launcher on the first play-mode update.
                if (currenttime >= DelayTime)
                {
                    IsStarted = true;
                    // The overshoot past DelayTime is kept rather than dropped. Example: DelayTime
                    // 2, timer 2.3 gives 0.3, which counts toward the first FireTime.
                    currenttime -= DelayTime;
                }
            }
        }

        /// <summary>
        /// Funkcja powoduje ustalenia co sie stanie z innym obiektem jesli ten obiekt go wykryje
        /// w tej metodzie tylko gracz i etnh obiekt wzajemnie na siebie wplywaja, nic wiecej!
        /// </summary>
        /// <param name="_Collider"> obiekt wykryty ktory sprawcdzamy czy kolizja jest mozliwa czy nie</param>
        /// <returns>Czy wykryto kolizje czy nie</returns>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool collisiondetected = false;

            // Only the player is pushed out here. Any other collider gets just the depth passed
            // on, and the method returns false for it.
            if (_Collider.Collision == ECollisionType.Player)//jesli to gracz to wykrywaj kolizje dla gracza
                collisiondetected = PlayerCollision(_Collider);//gracz jest kolidowany przez wyrzutnie jako Impassable
            else//sprawdzanie kolizji
            {
                //kolizja wykryta
                Rectangle BoundSource = this.BoundingRectangle;

                Vector2 CollisionDepth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, BoundSource);

                _Collider.CollisionAct(this.Collision, CollisionDepth);
            }

            return collisiondetected;
        }

        /// <summary>
        /// Funkcja zaprojektowana specjalnie do sprawdzenia kolizji z graczem
        /// </summary>
        /// <param name="_Collider"></param>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            Player Player = (Player)_Collider;
            bool Clision = false;


            //Zaczytujemy rozmiar obwiedni tego obiektu
            Rectangle BoundSource = this.BoundingRectangle;
            Vector2 CollisionDepth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, BoundSource);

            #region Logika kolizji

            if (CollisionDepth != Vector2.Zero)
            {
                float absDepthX = Math.Abs(CollisionDepth.X);
                float absDepthY = Math.Abs(CollisionDepth.Y);

                //W gore
                if (Player.ProviousButton <= BoundSource.Top)
                {
                    if (Player.IsNormal) Player.IsOnGround = true;
                    else if (Player.IsOnWall == false) Player.IsOnGround = true;
                }

                #region Impassable

                if (Collision == ECollisionType.Impassable)
                {
                    // The player is pushed along the axis of least overlap. Ties go to the
                    // horizontal push.
                    if (absDepthY < absDepthX)
                    {
                        // A positive vertical depth means the player is pushed downward out of the
                        // underside, which also cancels the jump.
                        if (CollisionDepth.Y > 0)
                        {
                            _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + CollisionDepth.Y);
                            Player.DisableJumping();
                        }
                        else
                        {
                            _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + CollisionDepth.Y);
                        }
                        Clision = true;
                    }
                    else
                    {
                        _Collider.Position = new Vector2(_Collider.Position.X + CollisionDepth.X, _Collider.Position.Y);
                        Clision = true;
                    }
                }
                #endregion
            }
            #endregion

            // The player is told about the contact even when the depth is zero.
            Player.CollisionAct(this.Collision, CollisionDepth);

            return Clision;
        }


        /// <summary>
        /// specjalnie dodatnie dzialanie inne niz w metodzie Collision
        /// </summary>
        /// <param name="_Collision"></param>
        /// <param name="_Depth"></param>
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {

        }


        public override void ChangeParametrs()
        {
        }

        #endregion

        #region - Clones -

        public  object Clone()
        {
            BoltFactory newBoltFactory = new BoltFactory();

            newBoltFactory.IsAlive = true;
            newBoltFactory.IsHiden = true;
            newBoltFactory.MyTexture = null;
            newBoltFactory.MyAnimation = (Animation)MyAnimation.Clone();

            newBoltFactory.Name = Name;
            newBoltFactory.Position = Position;
            newBoltFactory.SceneLayer = SceneLayer;
            newBoltFactory.Collision = this.Collision;
            newBoltFactory.ObiectColor = this.ObiectColor;
            newBoltFactory.LocalBound = LocalBound;
            newBoltFactory.FrameHeight = FrameHeight;
            newBoltFactory.FrameWidth = FrameWidth;
            newBoltFactory.MyEffect = MyEffect;
            newBoltFactory.direction = direction;
            newBoltFactory.velocity = velocity;
            newBoltFactory.delaytime = delaytime;
            newBoltFactory.firetime = firetime;
            newBoltFactory.bolttype = bolttype;
            newBoltFactory.level = level;
            newBoltFactory.boltoffset = boltoffset;
            newBoltFactory.explosion = explosion;              
            newBoltFactory.firesound = this.FireSound;
            newBoltFactory.AnimationType = AnimationType;
            // A new explosion is created for the clone rather than shared, so two launchers never
            // drive one particle. IsStarted and the timer are not copied, so a clone starts its
            // delay from zero.
            newBoltFactory.SetExplosion(newBoltFactory.explosion);
            newBoltFactory.BoltFullUpdated = this.BoltFullUpdated;
            newBoltFactory.AutoZabijanie = AutoZabijanie;
            return newBoltFactory;
        }

        #endregion

        #region - SaveLoad -

        #region SaveLoad interface

        /// <summary>
        /// Unikalny identyfikator danego Obiektu. wymagane przez SaveLoadInterface
        /// </summary>
        [Browsable(false)]
        public  short ObID
        {
            get { return obid; }
            set { obid = value; }
        }

        /// <summary>
        /// Wersja danego obiektu. wymagane przez SaveLoadInterface
        /// </summary>
        [Browsable(false)]
        public  byte Ver
        {
            get { return ver; }
            set { ver = value; }
        }

        /// <summary>
        /// Zapisywanie danych wybranych. wymagane przez SaveLoadInterface
        /// </summary>
        /// <param name="writer"></param>
        public  void SaveData(SerializerWriter w)
        {
            // Save order is the file format. RetriveData reads fields in exactly this order, after
            // ObID is read elsewhere, so any new field has to go at the end with a higher Ver and
            // a matching version check.
            w.Write(ObID);//niewiedziec czemu jest ta linijka niezbedna .... no ale jest
            w.Write(Ver);

            w.SerializeClass<Animation>(MyAnimation, w);
            w.Write(Name);
            w.Write((int)Collision);
            w.Write(ObiectColor);
            w.Write(Position);
            w.Write(SceneLayer);
            w.Write((int)MyEffect);

            w.Write(direction);
            w.Write(velocity);
            w.Write(delaytime);
            w.Write(firetime);
            w.Write((int)bolttype);
            w.Write(boltoffset);
            w.Write((int)explosion);
            w.Write(SoundEnabled);

            //od wersji 3
            w.Write((int)FireSound);
            w.Write((int)AnimationType);
            
            w.Write(BoltFullUpdated);
            w.Write(AutoZabijanie);
        }

        /// <summary>
        /// Wczytywanie danych wybranych
        /// </summary>
        /// <param name="Reader"></param>
        public  void RetriveData(SerializerReader r)
        {
            // ObID is not read here; the caller has already consumed it before this method runs.
            byte version = r.ReadByte();

            MyAnimation = r.DeserializeClass<Animation>(r);

            #region Wczytanie parametrow bazowych

            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();            
            IsAlive = true;
            IsHiden = true;
            ObiectColor = r.ReadColor();
            Position = r.ReadVector2();
            SceneLayer = r.ReadInt();
            MyEffect = (SpriteEffects)r.ReadInt();
            


            // The bounds must be taken from the loaded animation before it can be played or
            // collided with.
            LocalBound = MyAnimation.LocalBound;
            FrameHeight = MyAnimation.FrameHeight;
            FrameWidth = MyAnimation.FrameWidth;

            AniPlayer.PlayJumpAnimation(MyAnimation, MyAnimation);
            #endregion
            #region Wczytanie specjalnych parametrow wyrzutni

            direction = r.ReadVector2();
            velocity = r.ReadFloat();
            delaytime = r.ReadFloat();
            firetime = r.ReadFloat();
            bolttype = (EBoltType)r.ReadInt();
            boltoffset = r.ReadVector2();
            explosion = (EExplosionType)r.ReadInt();

            // Links to the level currently being loaded. Firing and sound read level.MyPlayer, so
            // this has to be set before the first play update.
            level = GameSerializer.LoadLevel;

            SetExplosion(explosion);
            #endregion

            // od wersji 2
            if (version >= 2)
            {
                SoundEnabled = r.ReadBool();
            }

            // od wersji 3 używam tego
            if (version >= 3)
            {
                FireSound = (ESoundType)r.ReadInt();
                AnimationType = (EAnimationType)r.ReadInt();
            }

            if (version >= 4)
            {
                BoltFullUpdated = r.ReadBool();
            }

            if (version >= 5)
            {
                AutoZabijanie = r.ReadBool();
            }
        }

        /// <summary>
        /// ObID is serialized as the type tag, separate from ThisID.
        /// </summary>
        public short obid = 41;

        /// <summary>
        /// Ver is the current file format version. Raise it together with any new field added in
        /// SaveData and RetriveData.
        /// </summary>
        private Byte ver = 5;
        #endregion

        #endregion
    }

    
}
