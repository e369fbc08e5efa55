/*
 * Drives a jumping monster that patrols sideways around its start point, falls under its own
 * gravity, dies from bolts or player-death collisions and comes back after a delay. Update runs a
 * mode state machine (stay, move, dead, respawn, fire), then HandleCollision resolves the body
 * against level tiles and control objects. A player who touches the creature goes through
 * PlayerCollision, which either bounces the player off its top or makes the player die.
 * LoadTextures must run before animation-dependent members such as RectArea, and Inicjalize before
 * Update or any death, so that MyExplosion exists. SaveData and RetriveData share one fixed field
 * order, with AutoZabijanie added from version 2.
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
    [Serializable]
    public class NGCreatureJumper : APureCreature, ICloneable, IObiect, IGameSerializable, IObiectReaction
    {
        //Nowe stałe
        public const string ThisObiectGroup = "Creatures";
        public const string ThisClassName = "NGCreatureJumper";
        public const int ThisID = 16;
        /// <summary>
        /// Object type identifier written first by SaveData; RetriveData does not read it back.
        /// </summary>
        public short obid = 83;
        /// <summary>
        /// Format version written after ObID; RetriveData reads only AutoZabijanie when the stored
        /// value is at least 2.
        /// </summary>
        private byte ver = 2;
        /// <summary>
        /// Base texture key; "run", "stand", "dead" and "fire" are appended to it to find the
        /// animations.
        /// </summary>
        public String MyTexture = "";
        /// <summary>
        /// Last bounding rectangle seen by HandleCollision, refreshed after each tile or control
        /// object reports a hit.
        /// </summary>
        public Rectangle bound;
        /// <summary>
        /// Needed by RandomDirection in Auto mode, by HandleCollision for tiles and control
        /// objects, and by the GraczReakcja setter; it is set in the constructor, Clone and
        /// RetriveData.
        /// </summary>
        private Level level;
        public ExplosionParticle MyExplosion;
        private EExplosionType deathparticle = EExplosionType.GinieciePotworaDomyslne;
        //Statyczne parametry
        public float Gravity = 50.0f;
        /// <summary>
        /// Vertical speed in pixels per frame, capped at 7 in Update and reset to 0 when a frame
        /// ends with no vertical movement.
        /// </summary>
        public float Vl;
        /// <summary>
        /// Position before gravity is applied; Update compares it with the position after
        /// collisions to tell whether the creature is resting.
        /// </summary>
        public Vector2 LastPosition = Vector2.Zero;
        //Kolizje
        private bool IsTileCollision = false;
        //Nowe funkcje
        protected ESoundType dzwiekginiecia = ESoundType.GinieciePotwora;
        /// <summary>
        /// When true, bolts and PlayerDie collisions do not kill the creature.
        /// </summary>
        private bool wybijaczniesmiertelny;
        private bool autozabijanie=false;
        /// <summary>
        /// Set to true when a tile pushes the creature during HandleCollision; only RestartElement
        /// and StartReaction clear it.
        /// </summary>
        public bool IsOnGround;
        
        //Animacje
        private Animation JumpAnimation;
        /// <summary>
        /// True only when a "fire" texture was found, which allows PobierzOstatniaAkcje to enter
        /// the jump mode.
        /// </summary>
        private bool IsFireAnimation = false;
        /// <summary>
        /// Mode to go back to once the jump animation ends; the starting value IsFire makes the
        /// first return go to IsMove.
        /// </summary>
        private ECreature OstatniaAkcja = ECreature.IsFire;
        private bool trybstaniaon = false;
        private EMonsterSide kierunakstania = EMonsterSide.Auto;

        //Obiekty Zewenetrzne
        protected EObiectRecation graczreakcja = EObiectRecation.BrakReakcji;
        private bool autodelete;

        /// <summary>
        /// Group, ClassName and ID return fixed class constants and cannot be set.
        /// </summary>
        [Category("Informacje o Obiekcie"), Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group
        {
            get
            {
                return ThisObiectGroup;
            }
        }

        [Category("Informacje o Obiekcie"), Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName
        {
            get
            {
                return ThisClassName;
            }
        }

        [Category("Informacje o Obiekcie"), Description("Unikalny numer Obiektu")]
        public int ID
        {
            get
            {
                return ThisID;
            }
        }

        [Category("Informacje o Obiekcie"), Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }

        [Category("Efekty tego obiektu"), Description("Okresla typ particli poz abiciu potwora")]
        public EExplosionType DeathParticle
        {
            //Normalne
            get
            {
                return deathparticle;
            }
            set
            {
                deathparticle = value;
                // Rebuilds MyExplosion at once so the new particle type applies to the next death.
                Inicjalize();
            }
        }

        [Category("Efekty tego obiektu"), Description("Okresla jaki dzwiek jest odtwarzany przy ginieciu potwora")]
        public ESoundType DzwiekGiniecia
        {
            //Normalne
            get
            {
                return dzwiekginiecia;
            }
            set
            {
                dzwiekginiecia = value;
            }
        }

        [Category("Efekty tego obiektu"), Description("TRUE - potwor jest niesmiertelny na pociski itp.. ")]
        public bool WybijaczNiesmiertelny
        {
            get { return wybijaczniesmiertelny; }
            set { wybijaczniesmiertelny = value; }
        }

        [Category("Auto Zabijanie"), Description("TRUE - obiekt zabija nawet w trybie EasyMode")]
        public bool AutoZabijanie
        {
            get { return autozabijanie; }
            set { autozabijanie = value; }
        }

        public override Rectangle RectArea
        {
            get
            {
                // The box is the scaled frame placed so that its scaled centre sits on Position;
                // with Position (100,200), Scale 2, centre (16,24) and a 32x48 frame the result is
                // (68,152,64,96).
                Vector2 center = AniPlayer.PlayedAnimation.FrameCenter;
                return new Rectangle(
                    (int)(Position.X - (int)(Scale * center.X)),
                    (int)(Position.Y - (int)(Scale * center.Y)),
                    (int)(Scale * AniPlayer.PlayedAnimation.FrameWidth),
                    (int)(Scale * AniPlayer.PlayedAnimation.FrameHeight));
            }
        }

        [Category("Tryb Stania"), Description("TRUE- potwor nie chodzi a stoi")]
        public bool TrybStaniaOn
        {
            get
            {
                return trybstaniaon;
            }
            set
            {
                // Turning stand mode off needs a run animation; if the "run" texture is missing,
                // the value is forced back to true so the move mode never plays a missing
                // animation.
                bool istrybstaniaon = value;
                if (istrybstaniaon == false)
                {
                    if (GameServices.TextureSystem.TextureExist(this.MyTexture + "run"))
                    {
                        runanimation = new Animation(this.MyTexture + "run", GameServices.StaticMemory, true);
                        trybstaniaon = value;
                    }
                    else
                    {
                        trybstaniaon = true;
                        return;
                    }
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
            get
            {
                return kierunakstania;
            }
            set
            {
                kierunakstania = value;
            }
        }

        [Category("Parametry Obiektu"), Description("Okresla rodzaj reakcji na smierc badz  zmiane swiata playera")]
        public EObiectRecation GraczReakcja
        {
            get { return graczreakcja; }
            set
            {
                // The reaction is stored only when a level exists; the old registration is removed
                // before the new one is added, so the object is never listed under two reactions.
                if (level != null)
                {
                    level.RemoveWordChangeReactionObiect(this, graczreakcja);
                    graczreakcja = value;
                    level.AddWordChangeReactionObiect(this, graczreakcja);
                }
            }
        }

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




        //Funkcja
        public void SetExplosion(EExplosionType _Type)
        {

        }

        //Zmodyfikowane funkcje biologiczne
        public override void RestartElement()
        {
            // Same reset as StartReaction: back to the start point, no fall speed, alive, with a
            // new mode and facing.
            this.CurrentTime = 0.0f;
            this.Position = StartupPosition;
            this.Vl = 0;
            this.ImDying = false;
            this.IsOnGround = false;
            StartupMode();
            RandomDirection();
        }

        //Wygenerowanie wlasnosci dla tego obiektu
        public void StartReaction()
        {
            this.CurrentTime = 0.0f;
            this.Position = StartupPosition;
            this.Vl = 0;
            this.ImDying = false;
            this.IsOnGround = false;
            StartupMode();
            RandomDirection();
        }

        public override void Update(MyGameTime time, bool parametr)
        {

            float elapsed = (float)time.ElapsedGameTime.TotalSeconds;
            this.CurrentTime += elapsed;

            //Edytor
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                this.CurrentTime = 0.0f;
                this.Position = StartupPosition;
                this.Vl = 0;
                this.Mode = ECreature.IsStaying;
                this.ImDying = false;
            }
            else
            {
                // Gravity step for play mode: store the old position, add speed, cap it at 7 and
                // round Y to a whole pixel so the resting check below can compare exact values.
                LastPosition = Position;
                Vl += elapsed * Gravity;
                if (Vl >= 7.0f)
                {
                    Vl = 7.0f;
                }
                position.Y = position.Y + (Vl);
                position.Y = (float)Math.Round((double)position.Y);
            }
            //Action
            switch (this.Mode)
            {
                case ECreature.IsStaying:
                    // In stand mode the timer is held at zero and the creature keeps turning
                    // toward its set side or the player, so it never changes to moving.
                    if (TrybStaniaOn == true)
                    {
                        CurrentTime = 0.0f;
                        RandomDirection();
                    }
                    else
                    {
                        // Stay time is over, so start moving in a random direction and draw the
                        // next stay length from StayTime.
                        if (CurrentTime >= CurrentStayTime)
                        {
                            CurrentTime = 0.0f;
                            this.Mode = ECreature.IsMove;
                            RandomDirection();
                            CurrentStayTime = this.StayTime.RandomBetwen();
                        }
                    }
                    AniPlayer.PlayAnimation(this.stayanimation);
                    break;
                case ECreature.IsMove:
                    //Moves
                    if (CurrentTime >= CurrentRunTime)
                    {
                        CurrentTime = 0.0f;
                        this.Mode = ECreature.IsStaying;
                        RandomDirection();
                        CurrentRunTime = this.RunTime.RandomBetwen();
                    }
                    else
                    {
                        this.position.X = this.position.X + (this.velocity * Direction);
                        // Turning point is Range tiles from the start in the current direction;
                        // with Range 4 and 32-pixel tiles the creature walks between start minus
                        // 128 and start plus 128.
                        float max = this.StartupPosition.X + ((float)AbTile.Width * Range * Direction);
                        if (Direction < 0)
                        {
                            // Moving left, going past the limit clamps X to it and reverses the
                            // walk; the branch below does the same when moving right.
                            if (position.X < max)
                            {
                                position.X = max;
                                Direction = -Direction;
                                DetectDirection();
                            }
                        }
                        else
                        {
                            if (position.X > max)
                            {
                                position.X = max;
                                Direction = -Direction;
                                DetectDirection();
                            }
                        }
                    }
                    AniPlayer.PlayAnimation(this.runanimation);
                    break;
                case ECreature.IsDead:
                    //Dead
                    if (CurrentTime >= CurrentRespawnTime)
                    {
                        CurrentTime = 0.0f;
                        this.Mode = ECreature.IsRespawn;
                        RandomDirection();
                        Position = StartupPosition;
                    }
                    // The death animation does not loop, so it is only restarted while it is still
                    // running.
                    if (AniPlayer.IsFinished == false)
                    {
                        this.AniPlayer.PlayAnimation(this.dieanimation);
                    }
                    break;
                case ECreature.IsRespawn:
                    // Respawn lasts a fixed 5 seconds, during which Draw shows the creature at
                    // half alpha; then it picks a new mode, is alive again and draws its next
                    // respawn delay.
                    if (CurrentTime >= 5.0f)
                    {
                        CurrentTime = 0.0f;
                        StartupMode();
                        RandomDirection();
                        ImDying = false;
                        CurrentRespawnTime = this.RespawnTime.RandomBetwen();
                    }
                    AniPlayer.PlayAnimation(this.stayanimation);
                    break;
                case ECreature.IsFire:
                    // IsFire only plays the jump animation; leaving this mode happens in the
                    // animation update below.
                    AniPlayer.PlayAnimation(this.JumpAnimation);
                    break;
                default:
                    break;
            }

            if (Scene.SceneMode != EGameMode.EditMode)
            {
                HandleCollision(time);

                // Vertical position unchanged after collisions means the creature is supported, so
                // fall speed is cleared and does not build up while standing.
                if (LastPosition.Y == Position.Y)
                {
                    Vl = 0;
                }
                this.MyExplosion.Update(time, parametr);
            }
            //Aktualizacja Animacji
            if (parametr == true)
            {
                AniPlayer.UpdatePlayer(time);
                if (AniPlayer.IsFinished == true && (Mode == ECreature.IsFire))
                {
                    if (TrybStaniaOn == false)
                    {
                        // If no earlier mode was stored, the creature walks on with a new
                        // direction and timer.
                        if (OstatniaAkcja == ECreature.IsFire)
                        {
                            OstatniaAkcja = ECreature.IsMove;
                            this.CurrentTime = 0.0f;
                            RandomDirection();
                            CurrentStayTime = this.StayTime.RandomBetwen();
                        }
                        Mode = OstatniaAkcja;
                        if (Mode == ECreature.IsMove)
                        {
                            AniPlayer.PlayAnimation(this.runanimation);
                        }
                        else if (Mode == ECreature.IsStaying)
                        {
                            AniPlayer.PlayAnimation(this.stayanimation);
                        }
                    }
                    else
                    {
                        // In stand mode the jump always ends back in IsStaying, whatever mode was
                        // stored.
                        Mode = ECreature.IsStaying;
                        AniPlayer.PlayAnimation(this.stayanimation);
                    }

                }
                Scene.AddObject(this);
            }
        }

        public override void Draw(MyGameTime time)
        {
            // Both branches draw only while the animation is running, so a finished death
            // animation leaves the creature invisible; the respawn branch uses half the colour.
            if (Mode == ECreature.IsRespawn)
            {
                //Draw player
                if (AniPlayer.IsFinished == false)
                {
                    AniPlayer.Draw(time, position, myeffect, ObiectColor * 0.5f, Scale, 0.0f);
                }
            }
            else
            {
                //Draw player
                if (AniPlayer.IsFinished == false)
                {
                    AniPlayer.Draw(time, position, myeffect, ObiectColor, Scale, 0.0f);
                }
            }
        }

        public void HandleCollision(MyGameTime time)
        {

            bound = this.BoundingRectangle;
            // Marks the tile pass so CollisionAct reverses direction only for hits found here, not
            // for the control objects checked below.
            IsTileCollision = true;
            // The bounding box is turned into a range of tile indices; x below walks rows and y
            // walks columns, which is why GetTile gets (y, x).
            int left = (int)Math.Floor((double)((float)this.bound.Left / (float)AbTile.Width));
            int right = (int)Math.Floor((double)((float)bound.Right / (float)AbTile.Width));
            int top = (int)Math.Floor((double)((float)bound.Top / (float)AbTile.Height));
            int bottom = (int)Math.Floor((double)((float)bound.Bottom / (float)AbTile.Height));
            for (int x = top; x <= bottom; x++)
            {
                for (int y = left; y <= right; y++)
                {
                    Tile t = level.LevelWorlds[(int)level.WorldType].GetTile(y, x);
                    // Passable and Wall tiles are skipped, so walls never push the creature here.
                    if (t.Collision != ECollisionType.Passable && t.Collision!=ECollisionType.Wall)
                    {
                        if (t.CollisionDetect(this) == true)
                        {
                            this.bound = this.BoundingRectangle;
                            IsOnGround = true;
                        }
                    }
                }
            }

            // Ground check one row below the front edge: with Direction 1, X 100, width 32 and
            // 32-pixel tiles, x_value is 116, x_tile is 3 minus 1, and GetTile adds Direction back
            // to check column 3.
            float x_value = Position.X + ((bound.Width / 2) * (int)Direction);
            float y_value = Position.Y + (bound.Height / 2);
            int x_tile = (int)Math.Floor(x_value / (float)AbTile.Width) - (int)Direction;
            int y_tile = (int)Math.Floor(y_value / (float)AbTile.Height);

            Tile h = level.LevelWorlds[(int)level.WorldType].GetTile(x_tile + (int)Direction, y_tile + 1);
            // Empty ground or a wall ahead turns the creature around if jumping is off and it has
            // landed at least once, so it does not walk off ledges.
            if (h.Collision == ECollisionType.Passable || h.Collision==ECollisionType.Wall)
            {
                //Nowy skok jumpera
                if (JumperEnabled == false && IsOnGround == true)
                {
                    Direction = -Direction;
                    DetectDirection();
                }
            }
            IsTileCollision = false;

            //Kolizje z innymi obiektami
            for (int i = 0; i < level.MyOb.ControlObiects.Count;i++ )
            {
                if (level.MyOb.ControlObiects[i].CollisionDetect(this) == true)
                {
                    this.bound = this.BoundingRectangle;
                }
            }
        }

        //Funkcja Aktualizujaca wszystkie potrzebne rzeczy
        public override void ChangeParametrs()
        {
            // Whatever position the creature holds now becomes its home point for patrol limits,
            // respawn and restarts.
            StartupPosition = Position;
        }

        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            //Kolizje. Pojecie by takie same jak w Moving Obiect
            bool isdetecting = false;
            // A passable or dying creature takes part in no collisions.
            if (this.Collision == ECollisionType.Passable || ImDying==true)
            {
                return false;
            }
            // Players get the bounce or kill logic; other colliders are only checked for bolts.
            if (_Collider.Collision == ECollisionType.Player)
            {
                isdetecting = PlayerCollision(_Collider);
            }
            else
            {
                Rectangle objbound = this.BoundingRectangle;
                Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, objbound);
                // Any overlap with a bolt kills the creature unless it is immune: death cue,
                // IsDead mode, timer reset and explosion at the current position.
                if (_Collider.Collision == ECollisionType.Bolt && WybijaczNiesmiertelny == false)
                {
                    if (depth != Vector2.Zero)
                    {
                        ImDying = true;
                        GameSounds.PlayCue("monster_death");
                        Mode = ECreature.IsDead;
                        this.CurrentTime = 0.0f;
                        isdetecting = true;
                        this.MyExplosion.StartExpolosion(this.position);
                    }
                }
            }
            return isdetecting;
        }

        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // Cast without a check, so only Player instances may have the Player collision type.
            Player _player = (Player)_Collider;
            bool isdetecting = false;

            Rectangle objbound = this.BoundingRectangle;
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, objbound);

            if (depth != Vector2.Zero)
            {
                float x = Math.Abs(depth.X);
                float y = Math.Abs(depth.Y);
                // Stomp margin is 35 percent of the creature height in integer maths; a 40-pixel
                // height gives 1400 / 100 = 14 pixels.
                float marginess = 35 * objbound.Height / 100;
                //Nowa wersja. Jesli skoczymy na czers mamy boocst
                if (_player.ProviousButton <= objbound.Top)
                {
                    if(_player.IsNormal==true)
                    {
                        _player.IsOnGround = true;
                    }
                    else if(_player.IsOnWall==false)
                    {
                        _player.IsOnGround = true;
                    }
                }
                // Smaller vertical overlap means a hit from above or below: within the margin the
                // player is moved out by depth.Y and bounced with the jump power of its form;
                // otherwise the player dies.
                if (y < x)
                {
                    if (_player.IsNormal == true)
                    {
                        if (_player.ProviousButton <= objbound.Top + marginess)
                        {
                            _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                            _player.PlayerJump(NormalJumpPower, false);
                            PobierzOstatniaAkcje();
                        }
                        else
                        {
                            if (_player.IsAlive == true)
                            {
                                _player.PrepareDie(AutoZabijanie);
                            }
                        }
                    }
                    else
                    {
                        if (_player.ProviousButton <= objbound.Top + marginess)
                        {
                            _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                            _player.PlayerJump(DemonJumpPower, false);
                            PobierzOstatniaAkcje();
                        }
                        else
                        {
                            if (_player.IsAlive == true)
                            {
                                _player.PrepareDie(AutoZabijanie);
                            }
                        }
                    }
                    isdetecting = true;
                }
                else
                {
                    // Sideways overlap still bounces a player inside the stomp margin, without
                    // moving it, and otherwise kills it; any overlap returns true.
                    if (_player.ProviousButton <= objbound.Top + marginess)
                    {
                        if (_player.IsNormal == true)
                        {
                            _player.PlayerJump(NormalJumpPower, false);
                            PobierzOstatniaAkcje();
                        }
                        else
                        {
                            _player.PlayerJump(DemonJumpPower, false);
                            PobierzOstatniaAkcje();
                        }
                    }
                    else
                    {
                        if (_player.IsAlive == true)
                        {
                            _player.PrepareDie(AutoZabijanie);
                        }
                    }
                    isdetecting = true;
                }
            }

            return isdetecting;
        }

        public void PobierzOstatniaAkcje()
        {
            // A stomp starts the jump animation only when a "fire" texture exists and no jump is
            // running; the current mode is saved so Update can go back to it.
            if (Mode != ECreature.IsFire && IsFireAnimation == true)
            {
                OstatniaAkcja = Mode;
                Mode = ECreature.IsFire;
            }
        }

        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
            float absoluteX = Math.Abs(_Depth.X);
            float absoluteY = Math.Abs(_Depth.Y);

            // A mostly vertical push during the tile pass reverses the walk.
            if (absoluteY > absoluteX && IsTileCollision == true)
            {
                Direction = -Direction;
                DetectDirection();
            }
            // A PlayerDie collision kills the creature unless it is immune or already dead or
            // respawning, which stops the death from firing twice.
            if (_Depth != Vector2.Zero && WybijaczNiesmiertelny == false && _Collision == ECollisionType.PlayerDie && Mode != ECreature.IsDead && Mode != ECreature.IsRespawn)
            {
                ImDying = true;
                GameSounds.PlayCue("monster_death");
                Mode = ECreature.IsDead;
                this.CurrentTime = 0.0f;
                this.MyExplosion.StartExpolosion(this.position);
            }
        }

        //Wczytanie tekstur
        public void LoadTextures(String _TextureKey, MemoryMenager _Memory)
        {
            //Play ANimation
            this.MyTexture = _TextureKey;

            // A missing "run" texture switches on stand mode; in stand mode the run animation is
            // still loaded if it exists, so stand mode can be turned off later.
            if (TrybStaniaOn == false)
            {
                if (GameServices.TextureSystem.TextureExist(_TextureKey + "run"))
                {
                    runanimation = new Animation(_TextureKey + "run", _Memory, true);
                }
                else
                {
                    TrybStaniaOn = true;
                }
            }
            else
            {
                if (GameServices.TextureSystem.TextureExist(_TextureKey + "run"))
                {
                    runanimation = new Animation(_TextureKey + "run", _Memory, true);
                }
            }
            stayanimation = new Animation(_TextureKey + "stand", _Memory, true);
            dieanimation = new Animation(_TextureKey + "dead", _Memory, false);

            // Frame size, centre and local bounds come from the stand animation, so every other
            // animation is expected to use the same frame layout.
            this.LocalBound = this.stayanimation.LocalBound;
            this.FrameWidth = this.stayanimation.FrameWidth;
            this.FrameHeight = this.stayanimation.FrameHeight;
            this.FrameCenter = this.stayanimation.FrameCenter;
            // A new player is created, so calling this again drops any running animation and
            // starts from the stand pose.
            AniPlayer = new AnimationPlayer();
            AniPlayer.PlayAnimation(stayanimation);
            if (GameServices.TextureSystem.TextureExist(_TextureKey + "fire") == true)
            {
                JumpAnimation = new Animation(_TextureKey + "fire", _Memory, false);
                IsFireAnimation = true;
            }
            else
            {
                IsFireAnimation = false;
            }
        }

        public void StartupMode()
        {
            if (TrybStaniaOn == true)
            {
                Mode = ECreature.IsStaying;
            }
            else
            {
                // Outside stand mode the start mode is random: a draw of 1 gives staying and any
                // other value gives moving.
                int strona = GameHelper.Random.Next(1, 3);
                if (strona == 1)
                {
                    Mode = ECreature.IsStaying;
                }
                else
                {
                    Mode = ECreature.IsMove;
                }
            }
        }

        public void DetectDirection()
        {
            // Sprites face right; a negative Direction mirrors them.
            if (Direction < 0)
            {
                MyEffect = SpriteEffects.FlipHorizontally;
            }
            else
            {
                MyEffect = SpriteEffects.None;
            }
        }

        private void RandomDirection()
        {
            if (TrybStaniaOn == true)
            {
                switch(KierunekStania)
                {

                    case EMonsterSide.Left:
                        Direction = -1;
                        break;
                    case EMonsterSide.Right:
                        Direction = 1;
                        break;
                    case EMonsterSide.Auto:
                        // Auto facing looks at the player: a creature at X 200 with the player at
                        // 260 gets distance -60 and faces right; with no player it faces right.
                        if (level.MyPlayer == null)
                        {
                            Direction = 1;
                            break;
                        }
                        Vector2 h = level.MyPlayer.Position;
                        var distance = this.position.X - h.X;
                        if (distance <= 0)
                        {
                            Direction = 1;
                        }
                        else if (distance > 0)
                        {
                            Direction = -1;
                        }
                        break;
                    default:
                        break;
                }
                

   
                DetectDirection();
            }
            else
            {
                // Walking creatures pick left or right at random, and the sprite flip is updated
                // to match.
                int direction = GameHelper.Random.Next(1, 3);
                if (direction == 1)
                {
                    Direction = -1;
                    DetectDirection();
                }
                else
                {
                    Direction = 1;
                    DetectDirection();
                }
            }
        }

        public void Inicjalize()
        {
            // Gets a particle for deathparticle and puts it on layer 9; every death calls
            // StartExpolosion on it.
            MyExplosion = ExplosionParticle.GetParticle(deathparticle);
            MyExplosion.SceneLayer = 9;
        }


        //Konstruktory
        public NGCreatureJumper()
        {
            // Leaves level, textures and MyExplosion unset, so Clone and RetriveData must set them
            // before the object is used.
            this.Name = "Pusty obiekt";
        }

        public NGCreatureJumper(String _TextureKey, MemoryMenager _Memory, String _Name, Vector2 _Position, Level _level)
        {
            // level is set first because RandomDirection may read the player, and LoadTextures
            // comes before StartupMode because it may turn stand mode on.
            level = _level;
            LoadTextures(_TextureKey, _Memory);
            this.Name = _Name;
            this.StartupPosition = _Position;
            this.position = StartupPosition;
            this.CurrentTime = 0.0f;
            StartupMode();
            // Default timings: stay 2–5 s, run 5–10 s, respawn 10–20 s; each current timer is
            // drawn once here and drawn again when it runs out.
            StayTime = new UnitRange(2.0f, 5.0f);
            RunTime = new UnitRange(5.0f, 10.0f);
            RespawnTime = new UnitRange(10, 20.0f);
            CurrentStayTime = StayTime.RandomBetwen();
            CurrentRunTime = RunTime.RandomBetwen();
            CurrentRespawnTime = RespawnTime.RandomBetwen();
            NormalJumpPower = 0.9f;
            DemonJumpPower = 1.05f;
            RandomDirection();
            this.Collision = ECollisionType.PureCreature;
            this.ObiectColor = Color.White;
            this.Range = 4;
            this.Velocity = 2;
            this.Inicjalize();
        }

        public object Clone()
        {
            NGCreatureJumper Skroca = new NGCreatureJumper();
            // Stand settings and level are copied before textures are loaded, so LoadTextures sees
            // the right stand mode; edit mode loads into static memory and play mode into dynamic
            // memory.
            Skroca.kierunakstania = kierunakstania;
            Skroca.trybstaniaon = this.trybstaniaon;
            Skroca.level = level;
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                Skroca.LoadTextures(this.MyTexture, GameServices.StaticMemory);
            }
            else
            {
                Skroca.LoadTextures(this.MyTexture, GameServices.DynamicMemory);
            }

            Skroca.Name = this.Name;
            Skroca.StartupPosition = this.StartupPosition;
            Skroca.Position = Position;
            Skroca.CurrentTime = this.CurrentTime;
            // Mode, timers and direction are drawn anew rather than copied, so a clone does not
            // act in step with the original.
            Skroca.StartupMode();
            Skroca.StayTime = this.StayTime;
            Skroca.RunTime = this.RunTime;
            Skroca.CurrentStayTime = Skroca.StayTime.RandomBetwen();
            Skroca.CurrentRunTime = Skroca.RunTime.RandomBetwen();
            Skroca.RandomDirection();
            Skroca.Velocity = this.Velocity;
            Skroca.Collision = this.Collision;
            Skroca.ImDying = false;
            Skroca.IsAlive = true;
            Skroca.IsHiden = false;
            Skroca.ObiectColor = this.ObiectColor;
            Skroca.SceneLayer = SceneLayer;
            Skroca.Range = this.Range;
            Skroca.RespawnTime = this.RespawnTime;
            Skroca.CurrentRespawnTime = Skroca.RespawnTime.RandomBetwen();
            Skroca.DemonJumpPower = this.DemonJumpPower;
            Skroca.NormalJumpPower = this.NormalJumpPower;
            Skroca.deathparticle = deathparticle;
            Skroca.Scale = this.Scale;
            Skroca.JumperEnabled = JumperEnabled;
            Skroca.DzwiekGiniecia = DzwiekGiniecia;
            Skroca.WybijaczNiesmiertelny = WybijaczNiesmiertelny;
            Skroca.AutoZabijanie = AutoZabijanie;
            // Set after level, so the setter registers the clone with the level under the copied
            // reaction.
            Skroca.GraczReakcja = GraczReakcja;

            // Builds the clone's own particle from the copied deathparticle, so the two objects
            // share no explosion.
            Skroca.Inicjalize();
            return Skroca;
        }
        //Zapis
        [Browsable(false)]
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
        [Browsable(false)]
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
        /// Field order here must match RetriveData exactly; new fields go at the end and are read
        /// only above a matching version.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            w.Write(TrybStaniaOn);
            w.Write((int)KierunekStania);
            w.Write(this.MyTexture);
            w.Write(this.StartupPosition);
            w.Write(this.Name);
            w.Write(this.ObiectColor);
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
            w.Write(this.Scale);
            w.Write(JumperEnabled);
            w.Write((int)DzwiekGiniecia);
            w.Write((int)GraczReakcja);
            w.Write(WybijaczNiesmiertelny);
            w.Write(AutoZabijanie);
        }

        public void RetriveData(SerializerReader r)
        {
            //Kiedy wyjdzie nowa wersja to bede dopisywal bloki
            byte loadver = r.ReadByte();
            // Assigned to the field, not the property, so the setter's texture check does not run
            // before the texture key is read.
            trybstaniaon = r.ReadBool();
            KierunekStania = (EMonsterSide)r.ReadInt();
            // level must be known before RandomDirection and the GraczReakcja setter below use it.
            level = GameSerializer.LoadLevel;
            String texturekey = r.ReadString();
            this.LoadTextures(texturekey, GameSerializer.MemoryType);
            this.StartupPosition = r.ReadVector2();
            this.Name = r.ReadString();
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
            // Timers, mode and facing are drawn from the loaded ranges instead of being stored.
            CurrentStayTime = StayTime.RandomBetwen();
            CurrentRunTime = RunTime.RandomBetwen();
            CurrentRespawnTime = RespawnTime.RandomBetwen();
            StartupMode();
            RandomDirection();
            IsAlive = true;
            Position = StartupPosition;
            CurrentTime = 0.0f;
            deathparticle = (EExplosionType)r.ReadInt();
            Scale = r.ReadFloat();
            JumperEnabled = r.ReadBool();
            DzwiekGiniecia = (ESoundType)r.ReadInt();
            GraczReakcja = (EObiectRecation)r.ReadInt();
            WybijaczNiesmiertelny = r.ReadBool();
            // Data older than version 2 has no AutoZabijanie entry, so the field keeps its default
            // false.
            if (loadver >= 2)
            {
                AutoZabijanie = r.ReadBool();
            }

            // Builds the explosion from the deathparticle just read; it must come last because
            // that value is read late in the stream.
            Inicjalize();
        }
    }
}
