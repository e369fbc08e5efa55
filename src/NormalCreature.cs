/*
 * Defines a patrolling enemy that walks back and forth within a fixed number of tiles of its start
 * point, pauses at random intervals, dies when stomped or hit by a bolt, and respawns after a
 * random delay. Update drives a timed state machine over Mode and, in GameMode, runs tile
 * collision and the death explosion. Scene and tiles call CollisionDetect and CollisionAct to
 * settle contact with the player, bolts and walls. Setup goes through LoadTextures, which creates
 * the animations and AnimationPlayer, and then Inicjalize, which creates the explosion; the
 * constructor, Clone and RetriveData all run that order, and RetriveData reads fields back in the
 * order SaveData writes them.
 */
using System;
using System.ComponentModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace Cleaner
{
    /// <summary>
    /// Opowiada za wizule i zachowanie standardowego wroga
    /// </summary>
  
    [System.Serializable]
    public class NormalCreature : APureCreature, System.ICloneable, IObiect, IGameSerializable
    {
        #region Stałe Klasowe
        /// <summary>
        /// Nazwa grupy obiektow
        /// </summary>
        public const string ThisObiectGroup = "Creatures";
        /// <summary>
        /// nazwa klasy, jednoczesnie uzywana jako identyfikator obiektu
        /// </summary>
        public const string ThisClassName = "NormalCreature";
        /// <summary>
        /// Stabilny identyfikator nadawany przez creator obiektów
        /// </summary>
        public const int ThisID = 16;
        #endregion



        #region Nagły spis treści
        /// <summary>
        /// Cached bounding rectangle, refreshed at the start of HandleCollision and again after any
        /// tile moves the creature.
        /// </summary>
        public Rectangle bound;
        /// <summary>
        /// Level whose tile grid HandleCollision reads; set by the full constructor, copied by
        /// Clone and taken from the loader in RetriveData.
        /// </summary>
        private Level level;
        /// <summary>
        /// Efekt cząsteczkowy uwalniany podczas smierci potwora
        /// </summary>
        public ExplosionParticle MyExplosion;
        //============================================
        //Właściwość okreslajaca czy zabijanie bezpośrednie powoduje smierc nawet w trybie EsayMode
        private bool autozabijanie;
        //=============================================

        #endregion

        #region INTERFACEIDENTYFIKATOR
        /// <summary>
        /// Podstawowa Kategoria w ktorej znajdzie sie dany obiekt w polu wlasciwosci
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }
        /// <summary>
        /// Nazwa klasy. uzywana jako unikalny identyfikator
        /// </summary>
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        [Category("Informacje o Obiekcie")]
        public string ClassName
        {
            get { return ThisClassName;}
        }
        /// <summary>
        /// Stabilny identyfikator nadawany przez creator obiektów
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID
        {
            get { return ThisID; }
        }
        /// <summary>
        /// Nazwa tego obiektu dla identyfikacji w edytorze
        /// </summary>
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        [Category("Informacje o Obiekcie")]
        public string Name { get; set; }
        #endregion
        #region indywidualne własciwosci tego obiektu

        #region Efektowne właściwości
        /// <summary>
        /// Okresla typ cząsteczki uwalnianej podczas smierci potwora
        /// </summary>
        [Category("Efekty tego obiektu")]
        [Description("Okresla typ particli poz abiciu potwora")]
        public EExplosionType DeathParticle
        {
            // Backing field defaults to GinieciePotworaDomyslne; the setter rebuilds MyExplosion
            // so an edit takes effect at once.
            get { return deathparticle; }
            set
            {
                deathparticle = value;
                // Replaces MyExplosion with a new particle of the chosen type and resets its layer
                // to 9.
                Inicjalize();
            }
        }
        #endregion
        #region Podwaowe właściwości edytora

        /// <summary>
        /// Rectangle Obiektu
        /// Poprzednik właściwosci BRect
        /// </summary>
        public override Rectangle RectArea
        {
            get
            {
                // Rectangle is centred on Position using the currently played animation, so its
                // size follows whichever of run, stand or dead is playing; frame width 48 and
                // center X 24 at X=100 gives Left=76.
                Vector2 cent = AniPlayer.PlayedAnimation.FrameCenter;
                return new Rectangle((int)(Position.X - cent.X), (int)(Position.Y - cent.Y), AniPlayer.PlayedAnimation.FrameWidth, AniPlayer.PlayedAnimation.FrameHeight);
            }
        }


        /// <summary>
        /// Porzednik właściowści AutoKill
        /// </summary>
        [Description("TRUE - obiekt zabija nawet w trybie EasyMode")]
        [Category("Auto Zabijanie")]
        public bool AutoZabijanie
        {
            get { return autozabijanie; }
            set { autozabijanie = value; }
        }
        #endregion

        #endregion

        #region Update()and Draw() methods

        /// <summary>
        /// Przywraca właściwości do pierwotnych i przenosi obiekt w pierszwotną pozycję
        /// </summary>
        public override void RestartElement()
        {
            // Resets only the timer and the position; Mode, Direction and the rolled times keep
            // their current values.
            CurrentTime = 0;
            Position = StartupPosition;
        }
        /// <summary>
        /// Obsługa i aktualizacja wszystkich właściwości obiektu w czasie działania programu
        /// </summary>
        public override void Update(MyGameTime time,bool parametr)
        {
            // Elapsed seconds of this frame accumulate into CurrentTime, which every mode below
            // compares to its own limit and zeroes on each transition.
            float num = (float) time.ElapsedGameTime.TotalSeconds;
            CurrentTime += num;
            // In EditMode the creature is pinned to its start point every frame, so the timers
            // never run out and nothing drifts.
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                CurrentTime = 0;
                Position = StartupPosition;
            }
            else
            {//Potworki odchodzą na dół :D wietrze
                // Outside EditMode the creature is pushed down one unit every frame;
                // HandleCollision afterwards lets solid tiles settle it back.
                position.Y += 1;
            }
            
            // State machine: IsStaying to IsMove after CurrentStayTime, IsMove to IsStaying after
            // CurrentRunTime, IsDead to IsRespawn after CurrentRespawnTime, and IsRespawn back to
            // a random stay or move after 5 seconds.
            switch (Mode)
            {
                    //=================================
                case ECreature.IsStaying:
                {
                    if (CurrentTime >= CurrentStayTime)
                    {
                        CurrentTime = 0;
                        Mode = ECreature.IsMove;
                        RandomDirection();
                        // The stay time is re-rolled on leaving, so the next stay period uses a
                        // fresh value from StayTime.
                        CurrentStayTime = StayTime.RandomBetwen();
                    }
                    AniPlayer.PlayAnimation(stayanimation);
                    break;
                }
                    //================================
                case ECreature.IsMove:
                {
                    if (CurrentTime >= CurrentRunTime)
                    {
                        CurrentTime = 0;
                        Mode = ECreature.IsStaying;
                        RandomDirection();
                        // Run time is re-rolled on leaving, so the next move period uses a fresh
                        // value from RunTime.
                        CurrentRunTime = RunTime.RandomBetwen();

                    }
                    else
                    {
                        // Moves by velocity per frame, so the speed depends on frame rate rather
                        // than elapsed time.
                        position.X += velocity*Direction;
                        // Patrol limit sits Range tiles from the start point on the side the
                        // creature faces; with start X 100, tile width 32, Range 4, the limit is
                        // 228 when facing right and -28 when facing left.
                        float minX = StartupPosition.X + AbTile.Width*Range*Direction;
                        if (Direction < 0)
                        {
                            // Moving left, passing the limit clamps X back onto it and turns the
                            // creature around, and DetectDirection updates the sprite flip to
                            // match.
                            if (position.X < minX)
                            {
                                position.X = minX;
                                Direction = -Direction;
                              DetectDirection();
                             
                            }
                        }
                        else
                        {
                            // Mirror case when moving right: clamp to the limit, reverse, re-flip.
                            if (position.X > minX)
                            {
                                position.X = minX;
                                Direction = -Direction;
                                DetectDirection();

                            }
                        }
                        
                        
                       
                    }
                    AniPlayer.PlayAnimation(runanimation);
                    break;
                }
                //============================
                case ECreature.IsDead:
                {
                   // The respawn timer runs while the creature lies dead; on expiry it enters the
                   // faded respawn phase.
                   if(CurrentTime >= CurrentRespawnTime)
                   {
						CurrentTime = 0;
						Mode = ECreature.IsRespawn;
                         RandomDirection();
                   }
                   // The dead animation does not loop, so once it finishes it is no longer
                   // restarted and Draw stops drawing the creature.
                   if(!AniPlayer.IsFinished)
                   {
                       AniPlayer.PlayAnimation(dieanimation);
                   }
                   break;
                
                }
                 //==================================
                case ECreature.IsRespawn:
                    {
                        // Respawn phase has a fixed length of 5 seconds, after which the creature
                        // picks a new start mode and direction, is live again and rolls its next
                        // respawn delay.
                        if (CurrentTime >= 5f)
                        {
                            CurrentTime = 0;
                            StartupMode();
                            RandomDirection();
                            ImDying = false;
                            CurrentRespawnTime = RespawnTime.RandomBetwen();

                        }
                        AniPlayer.PlayAnimation(stayanimation);
                      
                      break;
                    }
              //=======================================================
            }
            // Tile collision and the explosion effect update only during play, not in the editor.
            if (Scene.SceneMode == EGameMode.GameMode)
            {
                HandleCollision(time);
                MyExplosion.Update(time, parametr);
            }
               
                // Only when parametr is true does the animation advance and the creature get added
                // to Scene again for this frame.
                if(parametr)
                {
                    AniPlayer.UpdatePlayer(time);
                    Scene.AddObject(this);
                }    
        }
        /// <summary>
        /// Wizualnie rysuje obiekt, (nie wywoluj bezpośrednio - wszytko obsługiwuje Scene!)
        /// </summary>
        public override void Draw(MyGameTime time)
        {
            // Respawning creatures are drawn with the colour scaled by 0.5, so they look faded
            // while they cannot yet be touched.
            if(Mode == ECreature.IsRespawn)
            {
                if(!AniPlayer.IsFinished)
                {
                    AniPlayer.Draw(time, position, myeffect, ObiectColor * 0.5f, 1f, 0f);
                }
            }
            else
            {
                // Any finished, non-looping animation draws nothing, which is how a dead creature
                // disappears after its dead animation ends.
                if(!AniPlayer.IsFinished)
                {
                  AniPlayer.Draw(time, position, myeffect, ObiectColor, 1f, 0f);
                }
            }
        }
        #endregion

        #region Methods

        #region Operacje zwiazane z kolizja potwora i duszek
        /// <summary>
        /// Opowiada za kolizje  i weryfikację poruszania się potworka
        /// </summary>
        public void HandleCollision(MyGameTime time)
        {
            // Covers every tile the bounding rectangle touches; with Left 70 and Right 130 on
            // 32-wide tiles the columns run from 2 to 4 inclusive, and Math.Floor keeps negative
            // coordinates in the right column.
            bound = BoundingRectangle;
            int leftTile = (int) Math.Floor((float) bound.Left/(float) AbTile.Width);
            int rightTile = (int) Math.Floor((float) bound.Right/(float) AbTile.Width);
            int topTile = (int) Math.Floor((float) bound.Top/(float) AbTile.Height);
            int bottomTile = (int) Math.Floor((float) bound.Bottom/(float) AbTile.Height);
            for (int y = topTile; y <= bottomTile; ++y)
            {
                for (int x = leftTile; x <= rightTile; ++x)
                {
                    // Tiles come from the active world of the level, chosen by level.WorldType.
                    Tile tile = level.LevelWorlds[(int) level.WorldType].GetTile(x, y);
                    if (tile.Collision != ECollisionType.Passable)
                    {
                        // A tile that resolves the contact can move the creature, so the bound is
                        // refreshed before the next tile is tested against it.
                        if (tile.CollisionDetect(this))
                        {
                            bound = BoundingRectangle;
                        }
                    }
                }
            }
            //Sprawdzanie istnienia podłoża
            float x2 = Position.X + (bound.Width/2*(int) Direction);
            float y2 = position.Y + bound.Height/2;

            // Direction is subtracted here and added back in GetTile, so the tested column is
            // simply the one containing x2, one row below the bottom edge's row.
            int tileX = (int) Math.Floor(x2/AbTile.Width) - (int) Direction;
            int tileY = (int) Math.Floor(y2/AbTile.Height);

            Tile tile2 = level.LevelWorlds[(int) level.WorldType].GetTile(tileX + (int) Direction, tileY + 1);
            // No solid tile ahead and below means a ledge, so the creature turns around instead of
            // walking off.
            if (tile2.Collision == ECollisionType.Passable)
            {
                //Wykonuj jeżeli jesteś wolny
                      
                        Direction = -Direction;
                        DetectDirection();
    
            }
        }

        /// <summary>
        /// Przywraca standardowe parametry dla tego obiektu...
        /// </summary>
        public override void ChangeParametrs()
        {
            // Makes the current position the new start point and re-rolls mode and direction; used
            // when the object has been placed or changed.
            StartupPosition = Position;
            StartupMode();
            RandomDirection();
            
        }
        /// <summary>
        /// Opowiada za interakcje obiektów, na poziomie Kolizji
        /// </summary>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool collision = false;
            // A passable creature or one already dying takes no further contacts, which also
            // prevents a second kill while the dead animation plays.
            if(Collision == ECollisionType.Passable||ImDying)  //IsAlive passabla - oddzielone od gracza 
                {
                    return false;
                }


            // Player contact has its own stomp and damage rules in PlayerCollision.
            if(_Collider.Collision == ECollisionType.Player)
                {
                    collision = PlayerCollision(_Collider);
                    
            }
            else
            {
                // Depth is zero when the rectangles do not overlap.
                Rectangle bound = BoundingRectangle;
                Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, bound);
                // Any overlapping bolt kills the creature: marks it dying, plays the death sound,
                // enters IsDead with a zeroed timer and starts the explosion at its position.
                if(_Collider.Collision == ECollisionType.Bolt)
                {

                    if (depth != Vector2.Zero)
                    {
                            ImDying = true;
                            GameSounds.PlayCue("monster_death");
                            Mode = ECreature.IsDead;
                            CurrentTime = 0;
                            collision = true;
                            MyExplosion.StartExpolosion(position);
                       
                    }
                  //to poprostu dusza
                }
            }
        // Colliders other than the player and bolts get false, so they cause no reaction here.
        return collision;
        }
        /// <summary>
        /// Operacje zwiazane z interakcją z graczem
        /// </summary>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // Cast is valid because this method is only reached when the collider reports
            // ECollisionType.Player.
            Player myplayer = (Player) _Collider;
            bool collision = false;
            Rectangle bound = BoundingRectangle;
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, bound);
            if (depth != Vector2.Zero)
            {
                float absDepthX = Math.Abs(depth.X);
                float absDepthY = Math.Abs(depth.Y);
                // Stomp tolerance is 35 percent of the creature's height, using integer math:
                // height 40 gives 14, so with Top at 200 a ProviousButton of 214 or less counts as
                // coming from above.
                int Tolerance = (35*bound.Height)/100;
                // A player whose ProviousButton was at or above the creature's top is standing on
                // it; a player who is not in normal form only counts as grounded when not on a
                // wall.
                if (myplayer.ProviousButton <= bound.Top)
                {
                    
                    if(myplayer.IsNormal)
                    {
                        myplayer.IsOnGround = true;
                    }
                    else
                    {
                        if(!myplayer.IsOnWall)
                        {
                             myplayer.IsOnGround = true;
                        }
                    }

                }
                // Overlap shallower vertically than horizontally means the contact came from above
                // or below.
                if (absDepthY < absDepthX)
                {
                    //Zabijanie potworków
                    //Jeżeli jesteś w normalnej formie 
                    if (myplayer.IsNormal)
                    {
                        //po spadnięciu na łeb potworka który jest na pozycji ojiectu
                        // skaczesz na niego w procentowej wartości dodatniej znajdziesz sie powyżej glowy i ukokasz go
                        if (myplayer.ProviousButton <= bound.Top + Tolerance)
                        {
                            // Pushes the player by the vertical depth to take it out of the
                            // creature before the bounce.
                            _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                           
                            ImDying = true;
                            //==================================================
                            GameSounds.PlayCue("monster_death");
                            Mode = ECreature.IsDead;
                            CurrentTime = 0;
                            //===============================
                            myplayer.PlayerJump(NormalJumpPower,true);
                            MyExplosion.StartExpolosion(position);
                        }//jeżeli nie jesteś w stanie wskoczyc na głowę
                            // zginiesz głupi
                        else
                        {
                            // Contact from the side or below is fatal to a normal-form player;
                            // AutoZabijanie is passed so the death can apply even in EasyMode.
                            if(myplayer.IsAlive)
                            {
                              myplayer.PrepareDie(AutoZabijanie);
                            }
                        }

                    }//Jeżeli jesteś w formie demona możesz użyć ataku postrzałowego 
                    else
                    {
                        // Demon form bounces off with DemonJumpPower but leaves the creature
                        // alive.
                        if (myplayer.ProviousButton <= bound.Top + Tolerance)
                        {
                            _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                            myplayer.PlayerJump(DemonJumpPower, true);
                        }
                        else
                        {
                            if (myplayer.IsAlive)
                            {
                                myplayer.PrepareDie(AutoZabijanie); 
                            }
                        }
                    }
                    collision = true;
                }
                else //procentowa odległość od obiektu
                {   //Jak bedzie kolizja bez wykrycia razu to zabić gracza....
                    // Deeper vertical than horizontal overlap still counts as a stomp if
                    // ProviousButton is within tolerance; the player's position is not adjusted in
                    // this branch.
                    if (myplayer.ProviousButton <= bound.Top + Tolerance)
                    {
                        if(myplayer.IsNormal)
                        {
                                    
                            ImDying = true;
                            //==================================================
                            GameSounds.PlayCue("monster_death");
                            Mode = ECreature.IsDead;
                            CurrentTime = 0;
                            //===============================
                            myplayer.PlayerJump(NormalJumpPower,true);
                            MyExplosion.StartExpolosion(position);
                        }
                        else
                        {
                             myplayer.PlayerJump(DemonJumpPower,true); 
                        }
                        collision = true;
                    }//Jeżeli już dostaniesz mniej niz Tolerance procent szerokości obiektu to zginiesz
                    else
                    {
                        // Outside tolerance the player is killed in either form, and here without
                        // checking IsAlive first.
                        myplayer.PrepareDie(AutoZabijanie);
                        //gracz ginie nawet jak jest demonem
                        collision = true;
                    }
                }
            }
            return collision;
        }

        /// <summary>
        /// Opowiada za efekty działania kolizji na obiekt...
        /// </summary>
        /// <param name="_Collision"></param>
        /// <param name="_Depth"></param>
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
            float absDepthX = Math.Abs(_Depth.X);
            float absDepthY = Math.Abs(_Depth.Y);
            // Depth larger on Y than on X means the overlap is resolved sideways, such as against
            // a wall, so the creature turns back; depth (3, 20) reverses it, depth (20, 3) does
            // not.
            if (absDepthY > absDepthX)
            {
                Direction = -Direction;
                DetectDirection();
          
            }
        }
        #endregion

        #region INNE
        /// <summary>
        /// Wczytanie tekstur i animacji z pliku
        /// </summary>
        /// <param name="_TextureKey">Wspólny Token do wczytania tekstur</param>
        /// <param name="_Memory">Pamieć do cachowania.... w postaci referencji</param>
        public void LoadTextures(string _TextureKey,MemoryMenager _Memory)
        {
            // Keeps the key so Clone and SaveData can reload the same textures later.
            MyTexture = _TextureKey;
            // All three animations share one key with run, stand and dead suffixes; run and stand
            // loop, dead plays once.
            runanimation = new Animation(_TextureKey + "run", _Memory, true);
            stayanimation = new Animation(_TextureKey + "stand", _Memory, true);
            dieanimation = new Animation(_TextureKey + "dead", _Memory, false);
            // Local bound and frame metrics come from the run animation.
            LocalBound = RunAnimation.LocalBound;
            FrameWidth = RunAnimation.FrameWidth;
            FrameHeight = RunAnimation.FrameHeight;
            FrameCenter = RunAnimation.FrameCenter;
            // A fresh player replaces any earlier one, starting on the stand animation.
            AniPlayer = new AnimationPlayer();
            AniPlayer.PlayAnimation(stayanimation);
        }
        /// <summary>
        /// Przywraca początkowy stan obiktu na podstawie RNG
        /// </summary>
        public void StartupMode()
        {
            // Next(1, 3) returns 1 or 2, giving an even chance of starting still or moving.
            int num = GameHelper.Random.Next(1, 3);
            if (num == 1) { Mode = ECreature.IsStaying; }
            else { Mode = ECreature.IsMove; }
        }
        /// <summary>
        /// Wykrywa strone w której kierowana skierowany jest potwór i na tej 
        /// podstawie ustawia efekt lustrzenia obiektu
        /// </summary>
        public void DetectDirection()
        {
            // Negative Direction flips the sprite horizontally; zero or positive draws it
            // unflipped.
            if (Direction < 0) { MyEffect = SpriteEffects.FlipHorizontally; }
            else { MyEffect = SpriteEffects.None; }
        }
        /// <summary>
        /// Losuje w jakim kierunku porusza się potwór w celu zmylenia gracza
        /// </summary>
        private void RandomDirection()
        {
            // Next(1, 3) gives 1 or 2; 1 faces left (-1), 2 faces right (1), and the sprite flip
            // is updated in both cases.
            float num = GameHelper.Random.Next(1, 3);
            if (num == 1f)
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
        #endregion
        #endregion

        #region INICJALIZACJA
        /// <summary>
        /// Generuje Explosion Particle w wyniku rodzaju enuma EexplosionType
        /// </summary>
        public void Inicjalize()
        {
            // Must run after deathparticle is set, since the particle type is read from it; the
            // constructor, Clone and RetriveData all call it last.
            MyExplosion = ExplosionParticle.GetParticle(deathparticle);
            MyExplosion.SceneLayer = 9;
        }

        #endregion

        #region Dane indywidualne obiektu
        /// <summary>
        /// public String z tekstura obiektu
        /// </summary>
        public string MyTexture = "";

        //=============================================
        //Właściwość okreslajaca typ cząsteczki wydobywającej się przy smierci potworka
        private EExplosionType deathparticle = EExplosionType.GinieciePotworaDomyslne;
        //=============================================
        #endregion

        #region serializacja

#pragma warning disable 169, 414
        public short obid = 8;
        /// <summary>
        /// Serialized format version; RetriveData reads death particle data from version 2 on and
        /// AutoZabijanie from version 3 on.
        /// </summary>
        private byte ver = 3;
#pragma warning restore 169, 414


        /// <summary>
        /// Ustawia opcje domyślne
        /// </summary>
        public NormalCreature()
        {
            // Leaves textures, timers and explosion unset; Clone builds on this constructor and
            // calls LoadTextures and Inicjalize itself.
            Name = "Pusty obiekt";
        }
        /// <summary>
        /// Fully sets up a creature: textures first, then stay 2-5 s, run 5-10 s, respawn 10-20 s,
        /// a patrol Range of 4 tiles, speed 2 and the explosion last.
        /// </summary>
        public NormalCreature(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position, Level _level)
        {
            LoadTextures(_TextureKey, _Memory);
            Name = _Name;
            StartupPosition = _Position;
            position = StartupPosition;
            CurrentTime = 0;

            StartupMode();

            StayTime = new UnitRange(2f, 5f);
            RunTime = new UnitRange(5f, 10f);
            RespawnTime = new UnitRange(10f, 20f);
            CurrentStayTime = StayTime.RandomBetwen();
            CurrentRunTime = RunTime.RandomBetwen();
            CurrentRespawnTime = RespawnTime.RandomBetwen();
            RandomDirection();
            Collision = ECollisionType.PureCreature;
            ObiectColor = Color.White;
            Range = 4;
            Velocity = 2f;
            level = _level;
            Inicjalize();
        }

        /// <summary>
        /// Standardowy obiekt clone
        /// </summary>
        public object Clone()
        {
            NormalCreature myobject = new NormalCreature();
            // Editor clones load into StaticMemory and game clones into DynamicMemory.
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                myobject.LoadTextures(MyTexture, GameServices.StaticMemory);
            }
            else
            {
                myobject.LoadTextures(MyTexture, GameServices.DynamicMemory);
            }
            myobject.Name = Name;
            myobject.StartupPosition = StartupPosition;
            myobject.Position = Position;
            // Settings are copied, but mode, direction and all three current times are rolled
            // again, so a clone does not move in step with its source.
            myobject.CurrentTime = CurrentTime;
            myobject.StartupMode();
            myobject.StayTime = StayTime;
            myobject.RunTime = RunTime;
            myobject.CurrentStayTime = myobject.StayTime.RandomBetwen();
            myobject.CurrentRunTime = myobject.RunTime.RandomBetwen();
            myobject.RandomDirection();
            myobject.Velocity = Velocity;
            myobject.Collision = Collision;
            myobject.ImDying = false;
            myobject.IsAlive = true;
            myobject.IsHiden = false;
            myobject.ObiectColor = ObiectColor;
            myobject.SceneLayer = SceneLayer;
            myobject.Range= Range;
            myobject.level = level;
            myobject.RespawnTime = RespawnTime;
            myobject.CurrentRespawnTime= myobject.RespawnTime.RandomBetwen();
            myobject.DemonJumpPower = DemonJumpPower;
            myobject.NormalJumpPower = NormalJumpPower;
            // The particle type is copied through the field rather than DeathParticle, so
            // Inicjalize runs only once, at the end.
            myobject.deathparticle = deathparticle;
            myobject.AutoZabijanie = AutoZabijanie;
            myobject.Inicjalize();
            return myobject;
        }

        /// <summary>
        /// serializowany numer obiektu
        /// </summary>
        [Browsable(false)]
        public short ObID
        {
            get { return obid; }
            set { obid = value; }
        }

        /// <summary>
        /// serializowana wersja obiektu
        /// </summary>
        [Browsable(false)]
        public byte Ver { get
        {return ver;} set { ver = value; }}

        /// <summary>
        /// Zapis serializera
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            // Write order must match RetriveData: ObID, version, texture key, start position,
            // name, colour, collision, layer, both jump powers, speed, range, the three time
            // ranges, particle type and AutoZabijanie.
            w.Write(ObID);
            w.Write(ver);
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
            w.Write(AutoZabijanie);
        }
        /// <summary>
        /// Odczyt Serializera...
        /// </summary>
        public void RetriveData(SerializerReader r)
        {
            // Reading starts at the version byte; this local is used only for the version checks
            // below.
            byte ver = r.ReadByte();
            string _Texturekey = r.ReadString();
            // Textures load through the memory chosen by GameSerializer before any other state is
            // set.
            LoadTextures(_Texturekey, GameSerializer.MemoryType);
            StartupPosition = r.ReadVector2();
            Name = r.ReadString();
            ObiectColor = r.ReadColor();
            Collision = (ECollisionType) r.ReadInt();
            SceneLayer = r.ReadInt();
            DemonJumpPower = r.ReadFloat();
            NormalJumpPower = r.ReadFloat();
            Velocity = r.ReadFloat();
            Range = r.ReadFloat();
            RespawnTime = r.ReadUnitRange();
            RunTime = r.ReadUnitRange();
            StayTime = r.ReadUnitRange();
            // The level is taken from the loader rather than the stream; HandleCollision needs it
            // for tile lookups in GameMode.
            level = GameSerializer.LoadLevel;
            // Current timers, mode and direction are not stored, so they are rolled afresh on
            // every load.
            CurrentStayTime = StayTime.RandomBetwen();
            CurrentRunTime = RunTime.RandomBetwen();
            CurrentRespawnTime = RespawnTime.RandomBetwen();
            StartupMode();
            RandomDirection();
            IsAlive = true;
            Position = StartupPosition;
            CurrentTime = 0;
            // Older streams without these fields keep the defaults: GinieciePotworaDomyslne and
            // AutoZabijanie false.
            if (ver >= 2)
            {
                deathparticle = (EExplosionType) r.ReadInt();
            }
            if (ver >= 3)
            {
                AutoZabijanie = r.ReadBool();
            }
            // The explosion is built after the particle type may have been read, so it matches the
            // loaded type.
            Inicjalize();
        }
        #endregion
    }
}
