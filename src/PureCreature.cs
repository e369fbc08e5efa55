/*
 * Drives a patrolling monster that stands, walks within a fixed number of tiles of its start
 * point, can shoot bolts at the player, dies and respawns, all as a timer-driven state machine in
 * Update. Update advances CurrentTime and FireCurrentTime, applies gravity, runs the branch for
 * the current Mode, and in game mode resolves tile and control-object collisions through
 * HandleCollision. Those hits come back through CollisionDetect and CollisionAct, and
 * PlayerCollision decides whether a contact kills the creature or the player. LoadTextures must
 * run before Update or Draw, because it creates the animations and AniPlayer. SaveData and
 * RetriveData share one field order, gated by a version byte.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;
namespace Cleaner
{
    /// <summary>
    /// Obiekt typu potwor dla ktorego animacja odpowiadajaca za
    /// zachowanie potwora nie zmienia nie nie tyko w zalenoœci od
    /// ustawionego trybu nie zmienia takze animacji
    /// </summary>
    [Serializable()]
    public class PureCreature : APureCreature, ICloneable, IObiect, IGameSerializable
    {
        #region Wlasciwosci i pola klasy PureCreature
        /// <summary>
        /// Group, ClassName and ID are read-only and return the constants declared after them, so
        /// every instance reports the same values; the Description and Category attributes are what
        /// a PropertyGrid shows for each property.
        /// </summary>
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        [Category("Informacje o Obiekcie")]
        public string Group
        {
            get { return Cleaner.PureCreature.ThisObiectGroup; }
        }
        public const string ThisObiectGroup = "Creatures";
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName
        {
            get { return Cleaner.PureCreature.ThisClassName; }
        }
        public const string ThisClassName = "PureCreature";
        [Description("Unikalny numer Obiektu")]
        [Category("Informacje o Obiekcie")]
        public int ID
        {
            get { return Cleaner.PureCreature.ThisID; }
        }
        public const int ThisID = 16;
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }
        #region PureCreature
        /// <summary>
        /// Key prefix for every animation: LoadTextures appends "run", "stand", "dead" and "fire"
        /// to it, GetIconTexture appends "stand", and Clone and SaveData reuse it to rebuild the
        /// same visuals.
        /// </summary>
        public string MyTexture="";
        /// <summary>
        /// Added to Vl once per second of game time in Update, so it acts as a downward
        /// acceleration.
        /// </summary>
        public float Gravity = 50;
        /// <summary>
        /// Cached bounding rectangle, refreshed in HandleCollision after each reported hit because
        /// a tile or control object may have moved the creature.
        /// </summary>
        public Rectangle bound;
        /// <summary>
        /// Position before the gravity step; after collisions Update compares it with the new Y to
        /// tell whether the creature landed.
        /// </summary>
        public Vector2 LastPosition = Vector2.Zero;
        /// <summary>
        /// Source of the player, the tile worlds and the control objects; the blank constructor
        /// leaves it unset until Clone or RetriveData assigns it.
        /// </summary>
        Level level;
        /// <summary>
        /// Read by Inicjalize to build MyExplosion; Clone and RetriveData write this field
        /// directly, bypassing the property setter, and call Inicjalize afterwards.
        /// </summary>
        private EExplosionType deathparticle = EExplosionType.GinieciePotworaDomyslne;
        [Category("Efekty tego obiektu")]
        [Description("Okresla typ particli poz abiciu potwora")]
        public EExplosionType DeathParticle
        {
          get { return deathparticle; }
          // Rebuilds MyExplosion at once so a type picked in the editor takes effect without
          // reloading.
          set { deathparticle = value; Inicjalize(); }
        }
        protected ESoundType dzwiekginiecia = ESoundType.GinieciePotwora;
        [Category("Efekty tego obiektu")]
        [Description("Okresla jaki dzwiek jest odtwarzany przy ginieciu potwora")]
        public ESoundType DzwiekGiniecia
        {
            get { return dzwiekginiecia; }
            set { dzwiekginiecia = value; }
        }
        /// <summary>
        /// MyExplosion is started at the creature's position on death and MyBolt when a bolt is
        /// fired; both are updated only in game mode.
        /// </summary>
        public ExplosionParticle MyExplosion;
        public ExplosionParticle MyBolt;
        /// <summary>
        /// Vertical speed added to position.Y each update; it grows by Gravity times elapsed
        /// seconds, is capped at 7 and is zeroed when a frame ends with Y unchanged.
        /// </summary>
        public float Vl;
        public override Rectangle RectArea
        {
            get
            {
                // The area is centred on Position using the scaled frame centre: with Position
                // (100, 200), Scale 2, FrameCenter (16, 24) and a 32x48 frame, the rectangle is X
                // 68, Y 152, width 64, height 96.
                Vector2 framecenter = AniPlayer.PlayedAnimation.FrameCenter;
                return new Rectangle((int)(Position.X - (int)(Scale * framecenter.X)), (int)(Position.Y - (int)(Scale * framecenter.Y)),
                      (int)(Scale * (float)AniPlayer.PlayedAnimation.FrameWidth), (int)(Scale * (float)AniPlayer.PlayedAnimation.FrameHeight));
            }
        }
        /// <summary>
        /// ver is what SaveData writes as the format version; RetriveData never changes it, so a
        /// loaded object is saved again in format 5.
        /// </summary>
        public short obid = 8;
        private byte ver = 5;
        /// <summary>
        /// True only while HandleCollision walks the tiles; CollisionAct reverses direction on a
        /// hit only while this is set, so control-object hits do not turn the creature.
        /// </summary>
        private bool IsTileCollision;
        /// <summary>
        /// Handed to each fired bolt and to Player.PrepareDie when this creature kills the player.
        /// </summary>
        private bool autozabijanie = false;
        [Description("TRUE - obiekt zabija nawet w trybie EasyMode")]
        [Category("Auto Zabijanie")]
        public bool AutoZabijanie
        {
            get { return autozabijanie; }
            set { autozabijanie = value; }
        }
        private ESoundType firesound = ESoundType.PotworLodowy;
        [Description("Dzwiek wystzalu pocisku z tego obiektu")]
        [Category("Parametry Pocisku")]
        public ESoundType FireSound
        {
            get { return firesound; }
            set { firesound = value; }
        }
        /// <summary>
        /// Seconds that FireCurrentTime must reach before another bolt may be fired.
        /// </summary>
        private float firetime = 5;
        [Category("Parametry Pocisku")]
        [Description("Odstep czasowy pomiedzy wystrzalami pocisku")]
        public float FireTime
        {
            get { return firetime; }
            set { firetime = value; }
        }
        private EBoltType bolttype = EBoltType.PotworZimaSzlam;
        [Category("Parametry Pocisku")]
        [Description("Typ wystrzeliwanego pocisku")]
        public EBoltType BoltType
        {
            get { return bolttype; }
            set { bolttype = value; }
        }
        private EExplosionType explosion = EExplosionType.LodowyPotworWystzal;
        [Category("Parametry Pocisku")]
        [Description("Typ explozji")]
        public EExplosionType Explosion
        {
            get { return explosion; }
            set 
            {
                explosion = value;
                // Rebuilds MyBolt so the muzzle effect matches the new type.
                SetExplosion(explosion);
            }
        }
        private bool boltenabled = false;
        [Description("TRUE - potwor strzela pociskami")]
        [Category("Parametry Pocisku")]
        public bool BoltEnabled
        {
            get { return boltenabled; }
            set { boltenabled = value; }
        }
        private float boltspeed = 6;
        [Description("Predkosc wystrzelonego pocisku")]
        [Category("Parametry Pocisku")]
        public float BoltSpeed
        {
            get { return boltspeed; }
            set { boltspeed = value; }
        }
        /// <summary>
        /// Used both as the radius checked against the player and as the length of the sight
        /// rectangle built in Update.
        /// </summary>
        private float firedistance = 400;
        [Category("Parametry Pocisku")]
        [Description("Okresla odleglosc obiektu od playera na jaki eraguje potwor stzrelajac")]
        public float FireDistance
        {
          get { return firedistance; }
          set { firedistance = value; }
        }
        /// <summary>
        /// Before firing, X is multiplied by Direction and the whole vector by Scale: offset (10,
        /// -5) with Direction -1 and Scale 2 becomes (-20, -10), so the bolt leaves from the
        /// mirrored side.
        /// </summary>
        private Vector2 boltoffset = Vector2.Zero;
        [Category("Parametry Pocisku")]
        [Description("Jest to owset wypuszczanego pocisku z potwora wzgledem jego srodka(Potwora) X - akceptowalne tylko wartosci dodatnie")]
        public Vector2 BoltOffset
        {
          get { return boltoffset; }
          set { boltoffset = value; }
        }
        /// <summary>
        /// Seconds since the last bolt; it grows on every Update in every mode and is reset only by
        /// a successful shot, by edit mode or by RestartElement.
        /// </summary>
        private float FireCurrentTime;
        /// <summary>
        /// Optional animation; IsFireAnimation records whether LoadTextures could create it and
        /// decides whether shooting goes through the IsFire mode.
        /// </summary>
        private Animation FireAnimation;
        private bool IsFireAnimation;
        /// <summary>
        /// Replaces MyBolt with a new particle of the given type on scene layer 9, the same layer
        /// number passed to Bolt.GetBolt.
        /// </summary>
        public void SetExplosion(EExplosionType _Type)
        {
            MyBolt = ExplosionParticle.GetParticle(_Type);
            MyBolt.SceneLayer = 9;
        }
        #endregion
        #endregion

        #region Konstruktor i Metody klasy PureCreature
        /// <summary>
        /// Blank Constructor for Clone
        /// </summary>
        public PureCreature()
        {
            // Leaves the animations, AniPlayer, level and both particles unset; the caller must
            // call LoadTextures, set level and call Inicjalize before use, as Clone does.
            Name = "Pusty obiekt";
        }
        public PureCreature(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position, Level _level)
        {
            // Runs first because it creates AniPlayer and the frame metrics that RectArea and the
            // rest of the setup rely on.
            LoadTextures(_TextureKey, _Memory);
            Name=_Name;
            StartupPosition = _Position;
            position = StartupPosition;
            CurrentTime = 0;
            StartupMode();
            // Default ranges are in seconds, since they are compared with CurrentTime, which
            // accumulates elapsed seconds; a fresh duration is drawn from each range now and again
            // at every transition.
            StayTime = new UnitRange(2f, 5f);
            RunTime = new UnitRange(5f, 10f);
            RespawnTime = new UnitRange(10f, 20f);
            CurrentStayTime = StayTime.RandomBetwen();
            CurrentRunTime = RunTime.RandomBetwen();
            CurrentRespawnTime = RespawnTime.RandomBetwen();
            RandomDirection();
            Collision = ECollisionType.PureCreature;
            ObiectColor = Color.White;
            // Range is in tiles on each side of StartupPosition, Velocity in units per update.
            Range = 4;
            Velocity = 2;
            level = _level;
            // Both particles must exist before the first game-mode Update, which updates them
            // unconditionally.
            SetExplosion(explosion);
            Inicjalize();
        }

        /// <summary>
        /// Returns the creature to its spawn state with a fresh mode and direction; the current
        /// stay, run and respawn durations are kept rather than redrawn.
        /// </summary>
        public override void RestartElement()
        {
            CurrentTime = 0f;
            Position = StartupPosition;
            Vl = 0;
            ImDying = false;
            FireCurrentTime = 0;
            StartupMode();
            RandomDirection();
        }
        public string GetIconTexture()
        {
            return MyTexture + "stand";
        }

        /// <summary>
        /// The parametr flag gates visual work: when true, particles start, AniPlayer advances and
        /// the creature is added to Scene; when false, MyBolt is deactivated instead of started.
        /// Timers, movement and collisions run either way.
        /// </summary>
        public override void Update(MyGameTime time, bool parametr)
        {
            float timetotal = (float)time.ElapsedGameTime.TotalSeconds;
            CurrentTime += timetotal;
            FireCurrentTime += timetotal;
            // In edit mode the creature is pinned to its start point with cleared timers each
            // frame, so the staying branch below only plays the stand animation and never changes
            // mode.
            if(Scene.SceneMode == EGameMode.EditMode)
            {
                CurrentTime = 0f;
                Position = StartupPosition;
                Vl = 0;
                Mode = ECreature.IsStaying;
                ImDying = false;
                FireCurrentTime = 0;
            }
            else
            {
                LastPosition = Position;
                // With Gravity 50 at 60 updates per second, Vl grows about 0.83 per update and
                // reaches the cap of 7 on the ninth update.
                Vl += timetotal * Gravity;
                if (Vl >= 7.0f)
                {
                    Vl = 7;
                }
                position.Y += Vl;
                // Rounding keeps Y on whole units so the equality test against LastPosition after
                // collisions can detect that the creature is resting.
                position.Y= (float)Math.Round(position.Y);
            }
            
            
            switch (Mode)
            {
                case ECreature.IsStaying:
                    // After CurrentStayTime seconds the creature starts walking in a random
                    // direction, and the next stay duration is drawn in advance.
                    if (CurrentTime >= CurrentStayTime)
                    {
                        CurrentTime = 0;
                        Mode = ECreature.IsMove;
                        RandomDirection();
                        CurrentStayTime = StayTime.RandomBetwen();
                    }
                    AniPlayer.PlayAnimation(stayanimation);
                    break;
                case ECreature.IsMove:
                    if (BoltEnabled)
                    {
                        // The radius test and cooldown come first; a bolt is only fired if the
                        // player also touches a sight rectangle extending FireDistance in the
                        // facing direction.
                        float dist = Vector2.Distance(position, level.MyPlayer.Position);
                        if (dist <= FireDistance && FireCurrentTime >= FireTime)
                        {
                           
                            if (Direction > 0)
                            {
                                // Facing right, the sight rectangle starts at the creature's
                                // position and extends FireDistance to the right, with a height
                                // equal to FrameCenter.X.
                                Rectangle sr = new Rectangle((int)position.X, (int)position.Y, (int)FireDistance, (int)FrameCenter.X);
                                bool inside = sr.Intersects(level.MyPlayer.BoundRectangle);
                                if (inside)
                                {
                                    // Without a fire animation the bolt is fired straight away;
                                    // with one, only the mode changes and the IsFire branch fires
                                    // on its next update.
                                    if (!IsFireAnimation)
                                    {
                                        Vector2 offset = BoltOffset;
                                        offset.X = offset.X * Direction;
                                        offset *= Scale;
                                        Bolt bolt = Bolt.GetBolt(bolttype, position + offset, BoltSpeed, new Vector2(1, 0), 9, level);
                                        // If GetBolt returns null, FireCurrentTime is not reset,
                                        // so the shot is retried on the next update.
                                        if (bolt != null)
                                        {
                                            bolt.AutoZabijanie = AutoZabijanie;
                                            level.LevelWorlds[(int)level.WorldType].AddObiect(bolt);
                                            // The muzzle effect starts only when parametr is true;
                                            // otherwise it is switched off.
                                            if (parametr)
                                                MyBolt.StartExpolosion(position);
                                            else
                                                MyBolt.IsActive = false;
                                            FireCurrentTime = 0f;
                                            GameSounds.Play3DCue(GameSounds.GetSound(FireSound), new Vector3(Position, 0), new Vector3(level.MyPlayer.Position, 0), EAudioEffect.Effect3DDistance);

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
                                // Facing left, the same rectangle is shifted FireDistance to the
                                // left of the creature.
                                Rectangle sl = new Rectangle((int)position.X - (int)FireDistance, (int)position.Y, (int)FireDistance, (int)FrameCenter.X);
                                bool inside = sl.Intersects(level.MyPlayer.BoundRectangle);
                                if (inside)
                                {
                                    if (!IsFireAnimation)
                                    {
                                        Vector2 offset = BoltOffset;
                                        offset.X = offset.X * Direction;
                                        offset *= Scale;
                                        Bolt bolt = Bolt.GetBolt(bolttype, position + offset, BoltSpeed, new Vector2(-1, 0), 9, level);
                                        if (bolt != null)
                                        {
                                            bolt.AutoZabijanie = AutoZabijanie;
                                            level.LevelWorlds[(int)level.WorldType].AddObiect(bolt);
                                            if (parametr)
                                                MyBolt.StartExpolosion(position);
                                            else
                                                MyBolt.IsActive = false;
                                            FireCurrentTime = 0f;
                                            GameSounds.Play3DCue(GameSounds.GetSound(FireSound), new Vector3(Position, 0), new Vector3(level.MyPlayer.Position, 0), EAudioEffect.Effect3DDistance);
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
                    // When the run duration ends the creature stops; otherwise it advances and is
                    // clamped to its patrol limit.
                    if (CurrentTime >= CurrentRunTime)
                    {
                        CurrentTime = 0;
                        Mode = ECreature.IsStaying;
                        RandomDirection();
                        CurrentRunTime = RunTime.RandomBetwen();
                    }
                    else
                    {
                        position.X += velocity * Direction;

                        // The limit lies Range tiles from the start in the current direction: with
                        // start X 320, a tile width of 40, Range 4 and Direction 1 it is 480, and
                        // crossing it snaps X back to 480 and turns the creature around.
                        float limitX = this.StartupPosition.X + AbTile.Width * Range * Direction;

                        if (Direction < 0)
                        {
                            if (position.X < limitX)
                            {
                                position.X = limitX;
                                Direction = -Direction;
                                DetectDirection();
                            }
                        }
                        else
                        {
                            if (position.X > limitX)
                            {
                                position.X = limitX;
                                Direction = -Direction;
                                DetectDirection();
                            }
                        }
                    }
                    AniPlayer.PlayAnimation(runanimation);
                    break;
                case ECreature.IsDead:
                    // After CurrentRespawnTime seconds the creature moves back to its start point
                    // and enters the respawn phase.
                    if (CurrentTime >= CurrentRespawnTime)
                    {
                        CurrentTime = 0;
                        Mode = ECreature.IsRespawn;
                        RandomDirection();
                        Position = StartupPosition;
                    }
                    // The dead animation is created non-looping, so once AniPlayer reports it
                    // finished it is no longer replayed, and Draw stops drawing the creature.
                    if (!AniPlayer.IsFinished)
                    {
                        AniPlayer.PlayAnimation(dieanimation);
                    }
                    break;
                case ECreature.IsRespawn:
                    // The respawn phase lasts a fixed 5 seconds, during which Draw uses half the
                    // colour; it then resumes normal behaviour and draws the next respawn
                    // duration.
                    if (CurrentTime >= 5)
                    {
                        CurrentTime = 0;
                        StartupMode();
                        RandomDirection();
                        ImDying = false;
                        CurrentRespawnTime = RespawnTime.RandomBetwen();
                    }
                    AniPlayer.PlayAnimation(stayanimation);
                    break;
                case ECreature.IsFire:
                    AniPlayer.PlayAnimation(FireAnimation);
                     // Entry into IsFire required the cooldown to have elapsed, so the first
                     // update here fires; the reset to 0 then stops further bolts until the
                     // animation ends and the mode returns to IsMove.
                     if (FireCurrentTime >= FireTime)
                            {
                                if (Direction > 0)
                                {
                                   
                                            Vector2 offset = BoltOffset;
                                            offset.X = offset.X * Direction;
                                            offset *= Scale;
                                            Bolt bolt = Bolt.GetBolt(bolttype, position + offset, BoltSpeed, new Vector2(1, 0), 9, level);
                                            if (bolt != null)
                                            {
                                                bolt.AutoZabijanie = AutoZabijanie;
                                                level.LevelWorlds[(int)level.WorldType].AddObiect(bolt);
                                                if (parametr)
                                                    MyBolt.StartExpolosion(position);
                                                else
                                                    MyBolt.IsActive = false;
                                                FireCurrentTime = 0f;
                                                GameSounds.Play3DCue(GameSounds.GetSound(FireSound), new Vector3(Position, 0), new Vector3(level.MyPlayer.Position, 0), EAudioEffect.Effect3DDistance);
                                            }
                                      

                                }
                                else
                                {

                                    Vector2 offset = BoltOffset;
                                    offset.X = offset.X * Direction;
                                    offset *= Scale;
                                    Bolt bolt = Bolt.GetBolt(bolttype, position + offset, BoltSpeed, new Vector2(-1, 0), 9, level);
                                    if (bolt != null)
                                    {
                                        bolt.AutoZabijanie = AutoZabijanie;
                                        level.LevelWorlds[(int)level.WorldType].AddObiect(bolt);
                                        if (parametr)
                                            MyBolt.StartExpolosion(position);
                                        else
                                            MyBolt.IsActive = false;
                                        FireCurrentTime = 0f;
                                        GameSounds.Play3DCue(GameSounds.GetSound(FireSound), new Vector3(Position, 0), new Vector3(level.MyPlayer.Position, 0), EAudioEffect.Effect3DDistance);
                                    }
                                }

                            }
                    
                    break;
            }
            // Collisions and particle updates run only in game mode, so edit mode neither moves
            // the creature through tiles nor shows effects.
            if (Scene.SceneMode == EGameMode.GameMode)
            {
                HandleCollision(time);
                // If the collisions left Y where it was before gravity, the creature is standing
                // on something and its fall speed is cleared.
                if (LastPosition.Y == position.Y)
                {
                    Vl = 0;
                }
                MyExplosion.Update(time, parametr);
                MyBolt.Update(time, parametr);
            }
            if (parametr)
            {
                AniPlayer.UpdatePlayer(time);
                // The fire animation is non-looping, so its end returns the creature to walking.
                if (AniPlayer.IsFinished && Mode == ECreature.IsFire)
                {
                    Mode = ECreature.IsMove;
                    AniPlayer.PlayAnimation(runanimation);
                }
                Scene.AddObject(this);
            }
        }
        public override void Draw(MyGameTime time)
        {

            // During respawn the creature is drawn at half colour; in every mode nothing is drawn
            // once the current animation reports finished.
            if (Mode == ECreature.IsRespawn)
            {
                if (!AniPlayer.IsFinished)
                {
                    AniPlayer.Draw(time, position, myeffect, ObiectColor * 0.5f, Scale, 0.0f);
                }
            }
            else
            {
                if (!AniPlayer.IsFinished)
                {
                    AniPlayer.Draw(time, position, myeffect, ObiectColor, Scale, 0.0f);
                }
            }

        }

        public void HandleCollision(MyGameTime time)
        {
            // Resolves overlaps with tiles first, then checks for a ledge ahead, then lets each
            // control object test the creature.
            bound = BoundingRectangle;
            IsTileCollision = true;
            // The covered tile range comes from the bound's edges: bound.Left 70 and bound.Right
            // 130 with tile width 40 give columns 1 through 3.
            int leftTile = (int)Math.Floor((float)bound.Left / (float)AbTile.Width);
            int rightTile = (int)Math.Floor((float)bound.Right / (float)AbTile.Width);
            int topTile = (int)Math.Floor((float)bound.Top / (float)AbTile.Height);
            int bottomTile = (int)Math.Floor((float)bound.Bottom / (float)AbTile.Height);

            for (int y = topTile; y <= bottomTile; ++y)
            {
                for (int x = leftTile; x <= rightTile; ++x)
                {
                    Tile toj = level.LevelWorlds[(int)level.WorldType].GetTile(x, y);

                    // Passable and Wall tiles are skipped; every other tile runs its own
                    // CollisionDetect against this creature, which may call CollisionAct.
                    if((toj.Collision == ECollisionType.Passable|| toj.Collision == ECollisionType.Wall) == false)
                    {
                        if(toj.CollisionDetect(this))
                        {
                            // A tile may have moved the creature, so the bound is refreshed before
                            // the next tile is tested.
                            bound = BoundingRectangle;
                        }
                    }
                }
            }
            // Looks at the tile just below the feet at the leading edge: Position.X 100, bound
            // width 30 and Direction 1 give edge 115, so with tile width 40 column 2 is tested,
            // one row below the one holding Y plus half the height.
            float leadingEdgeX = Position.X + bound.Width / 2 * (int)Direction;
            float bottomdottX = position.Y + bound.Height / 2;
            int currentCellX = (int)Math.Floor(leadingEdgeX / (float)AbTile.Width) - (int)Direction;
            int currentCellY = (int)Math.Floor(bottomdottX / (float)AbTile.Height);

            Tile tile = level.LevelWorlds[(int)level.WorldType].GetTile(currentCellX + (int)Direction, +currentCellY + 1);
            {
                if (tile.Collision == ECollisionType.Passable || tile.Collision == ECollisionType.Wall)
                {
                    // A Passable or Wall tile under the leading edge counts as a ledge;
                    // non-jumping creatures turn around instead of walking off.
                    if (JumperEnabled == false)
                    {
                        Direction = -Direction;
                        DetectDirection();
                    }
                }
            }
            // Cleared before the control objects run, so their hits do not reverse direction in
            // CollisionAct.
            IsTileCollision = false;

            for (int i = 0; i < level.MyOb.ControlObiects.Count; i++)
            {
                if (level.MyOb.ControlObiects[i].CollisionDetect(this))
                    bound = BoundingRectangle;
            }
        }

       public override void ChangeParametrs()
        {
            // Stores the current position as the spawn point, so moving the creature in the editor
            // also moves its patrol centre and respawn point.
            StartupPosition = Position;
        }

       public override bool CollisionDetect(ICollidableObiect _Collider)
       {
           bool isCollision = false;
           // A passable or dying creature reports no collision, so a dead creature cannot be
           // killed again or harm the player.
           if(Collision == ECollisionType.Passable)
           return false;
           
           if(ImDying)
           return false;


           if (_Collider.Collision == ECollisionType.Player)
           {
               isCollision = PlayerCollision(_Collider);
           }
           else
           {
               Rectangle thisBound = BoundingRectangle;
               Vector2 collisionDepth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, thisBound);

               // Only creatures that do not shoot can be killed by a bolt; for a shooting creature
               // a bolt contact is ignored and false is returned.
               if (_Collider.Collision == ECollisionType.Bolt)
               {
                   if (BoltEnabled == false)
                   {
                       if (collisionDepth != Vector2.Zero)
                       {
                           ImDying = true;
                           GameSounds.PlayCue(GameSounds.GetSound(DzwiekGiniecia));
                           Mode = ECreature.IsDead;
                           CurrentTime = 0;
                           isCollision = true;
                           MyExplosion.StartExpolosion(position);
                       }
                   }
               }
           }
           return isCollision;
       }

       private bool PlayerCollision(ICollidableObiect _Collider)
       {
           // The cast assumes any collider whose Collision is Player is a Player object.
           Player player = (Player)_Collider;
           bool isCollision = false;
           Rectangle thisBox = BoundingRectangle;
           Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, thisBox);
           if (depth != Vector2.Zero)
           {
               float absDepthX = Math.Abs(depth.X);
               float absDepthY = Math.Abs(depth.Y);
               // A contact counts as a stomp when ProviousButton is within the top 35 percent of
               // the box: for a box 60 high, topDif is 21, so values up to Top plus 21 qualify.
               int topDif = 35 * thisBox.Height / 100;
               // When ProviousButton is at or above the box top (screen Y grows downward), the
               // player is marked as on ground; a player that is not IsNormal gets this only when
               // not on a wall.
               if (player.ProviousButton <= thisBox.Top)
               {
                   if (player.IsNormal)
                   {
                       player.IsOnGround = true;
                   }
                   else
                       if (player.IsOnWall == false)
                       {
                           player.IsOnGround = true;
                       }
               }
               // A smaller vertical depth means a mostly vertical contact, where the player is
               // also pushed out by depth.Y before the outcome is decided.
               if (absDepthY < absDepthX)
               {
                   if (player.IsNormal)
                   {
                       // A normal player landing in the top band kills the creature, bounces with
                       // NormalJumpPower and raises the level's kill count.
                       if (player.ProviousButton <= thisBox.Top + topDif)
                       {
                           _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);

                           ImDying = true;
                           GameSounds.PlayCue(GameSounds.GetSound(DzwiekGiniecia));
                           Mode = ECreature.IsDead;
                           CurrentTime = 0;
                           player.PlayerJump(NormalJumpPower, true);
                           MyExplosion.StartExpolosion(position);
                           // The kill count is raised only in this branch.
                           level.MonstersKiled += 1;
                       }
                       else
                       {
                           if (player.IsAlive)
                               player.PrepareDie(AutoZabijanie);
                       }
                   }
                   else
                   {
                       // A player that is not IsNormal only bounces with DemonJumpPower and does
                       // not kill the creature.
                       if (player.ProviousButton <= thisBox.Top + topDif)
                       {
                           _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                           player.PlayerJump(DemonJumpPower, true);
                       }
                       else
                       {
                           if (player.IsAlive)
                               player.PrepareDie(AutoZabijanie);
                       }
                   }
                   isCollision = true;
               }
               else
               {

                   // For a mostly horizontal contact the same top-band test decides; a stomp kills
                   // the creature or bounces the player without moving it, and any other contact
                   // kills the player.
                   if (player.ProviousButton <= thisBox.Top + topDif)
                   {
                       if (player.IsNormal)
                       {

                           ImDying = true;
                           GameSounds.PlayCue(GameSounds.GetSound(DzwiekGiniecia));
                           Mode = ECreature.IsDead;
                           CurrentTime = 0;
                           player.PlayerJump(NormalJumpPower, true);
                           MyExplosion.StartExpolosion(position);
                       }
                       else
                       {
                           player.PlayerJump(DemonJumpPower, true);
                       }
                       isCollision = true;
                   }
                   else
                   {

                       // Unlike the vertical branch, PrepareDie is called here without checking
                       // IsAlive.
                       player.PrepareDie(AutoZabijanie);
                       isCollision = true;
                   }
               }
           }
           return isCollision;
       }

        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
       {
           // Called back by tiles and control objects with the penetration depth; it turns the
           // creature on a tile hit whose vertical depth exceeds the horizontal one.
           float absDepthX = Math.Abs(_Depth.X);
           float absDepthY = Math.Abs(_Depth.Y);

           if (absDepthY > absDepthX)
           {
               if (IsTileCollision == true)
               {
                   Direction = -Direction;
                   DetectDirection();
               }
           }

           if (_Depth != Vector2.Zero)
           {

               // A nonzero PlayerDie contact kills the creature unless it is already dead or
               // respawning.
               if (_Collision == ECollisionType.PlayerDie)
               {
                   if (Mode != ECreature.IsDead)
                   {
                       if (Mode != ECreature.IsRespawn)
                       {
                           ImDying = true;
                           GameSounds.PlayCue(GameSounds.GetSound(DzwiekGiniecia));
                           Mode = ECreature.IsDead;
                           CurrentTime = 0;
                           MyExplosion.StartExpolosion(position);
                       }
                   }
               }
           }
       }

        public void LoadTextures(string _TextureKey, MemoryMenager _Memory)
        {
            // Builds three animations from the key; run and stand loop, dead does not.
            MyTexture = _TextureKey;
            runanimation = new Animation(_TextureKey + "run", _Memory, true);
            stayanimation = new Animation(_TextureKey + "stand", _Memory, true);
            dieanimation = new Animation(_TextureKey + "dead", _Memory, false);
            // Frame size, centre and local bound come from the run animation, so every animation
            // is assumed to share its frame layout.
            LocalBound = RunAnimation.LocalBound;
            FrameWidth = RunAnimation.FrameWidth;
            FrameHeight = RunAnimation.FrameHeight;
            FrameCenter = RunAnimation.FrameCenter;
            AniPlayer = new AnimationPlayer();
            AniPlayer.PlayAnimation(stayanimation);
            // A missing fire animation is not an error: the failure is caught and the creature
            // fires without switching to IsFire.
            try
            {
                FireAnimation = new Animation(_TextureKey + "fire", _Memory, false);
                IsFireAnimation = true;
            }
            catch
            {
                IsFireAnimation = false;
            }
            
        }
        public void StartupMode()
        {
            // A draw of 1 makes the creature start standing; any other value makes it start
            // walking.
            int i = GameHelper.Random.Next(1, 3);
            switch (i)
            {
                case 1:
                    Mode = ECreature.IsStaying;
                    break;
                default:
                    Mode = ECreature.IsMove;
                    break;
            }
        }
        public void DetectDirection()
        {
            // Negative Direction flips the sprite horizontally; zero or positive draws it
            // unflipped.
            if (Direction < 0)
            {
                MyEffect = Microsoft.Xna.Framework.Graphics.SpriteEffects.FlipHorizontally;
            }
            else
            {
                MyEffect = Microsoft.Xna.Framework.Graphics.SpriteEffects.None;
            }
        }
        private void RandomDirection()
        {
            // Same draw as StartupMode: 1 turns the creature left, any other value right, and the
            // sprite flip is updated with it.
            float dir = GameHelper.Random.Next(1, 3);
            if (dir == 1)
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
        #region IFileable Members

        public object Clone()
        {
            // Built with the blank constructor, then filled: textures load from StaticMemory in
            // edit mode and DynamicMemory otherwise.
            PureCreature copy  = new PureCreature();
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                copy.LoadTextures(MyTexture, GameServices.StaticMemory);
            }
            else
            {
                copy.LoadTextures(MyTexture, GameServices.DynamicMemory);
            }
            copy.Name =Name;
            copy.StartupPosition = StartupPosition;
            copy.Position = Position;
            copy.CurrentTime = CurrentTime;
            // Mode, direction and the current stay, run and respawn durations are drawn afresh
            // rather than copied, so clones desynchronise from the source.
            copy.StartupMode();
            copy.StayTime = StayTime;
            copy.RunTime = RunTime;
            copy.CurrentStayTime = copy.StayTime.RandomBetwen();
            copy.CurrentRunTime = copy.RunTime.RandomBetwen();
            copy.RandomDirection();
            copy.Velocity = Velocity;
            copy.Collision = Collision;
            copy.ImDying = false;
            copy.IsAlive = true;
            copy.IsHiden = false;
            copy.ObiectColor = ObiectColor;
            copy.SceneLayer = SceneLayer;
            copy.Range = Range;
            copy.level = level;
            copy.RespawnTime = RespawnTime;
            copy.CurrentRespawnTime = copy.RespawnTime.RandomBetwen();
            copy.DemonJumpPower = DemonJumpPower;
            copy.NormalJumpPower = NormalJumpPower;
            // The field is copied without its setter; Inicjalize at the end builds the copy's own
            // MyExplosion.
            copy.deathparticle = deathparticle;
            copy.Scale = Scale;
            copy.JumperEnabled = JumperEnabled;
            copy.BoltEnabled = BoltEnabled;
            copy.FireDistance = FireDistance;
            copy.FireTime = FireTime;
            copy.BoltSpeed = BoltSpeed;
            // Assigning through the property runs SetExplosion, giving the copy its own MyBolt.
            copy.Explosion = Explosion;
            copy.BoltOffset =BoltOffset;
            copy.BoltType =BoltType;
            copy.FireSound = FireSound;
            copy.DzwiekGiniecia = DzwiekGiniecia;
            copy.AutoZabijanie = AutoZabijanie;
            copy.Inicjalize();
            return copy;
        }
        public void Inicjalize()
        {
            // Replaces MyExplosion with a new particle of the current death type on layer 9.
            MyExplosion = ExplosionParticle.GetParticle(deathparticle);
            MyExplosion.SceneLayer = 9;
        }
        /// <summary>
        /// Browsable(false) hides these serialisation values from the property grid.
        /// </summary>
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
        /// Metoda zapisuje parametry klasy do pliku .ind
        /// </summary>
        /// <param name="w">Serializator do zapisu</param>
        public void SaveData(SerializerWriter w)
        {
            // The write order must match RetriveData exactly; the ObID written first is not read
            // back there, which starts at the version byte.
            w.Write(ObID);
            w.Write(Ver);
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
            // Fields from here on belong to later format versions, which RetriveData reads only
            // when the stored version allows.
            w.Write((int)deathparticle);
            w.Write(Scale);
            w.Write(JumperEnabled);
            w.Write(BoltEnabled);
            w.Write(FireDistance);
            w.Write(FireTime);
            w.Write(BoltSpeed);
            w.Write((int)Explosion);
            w.Write(BoltOffset);
            w.Write((int)BoltType);
            w.Write((int)FireSound);
            w.Write((int)dzwiekginiecia);
            w.Write(autozabijanie);
        }
        /// <summary>
        /// Metoda pobiera parametry pliku z pliku .ind
        /// </summary>
        /// <param name="r">De Serializator</param>
        public void RetriveData(SerializerReader r)
        {
            // Everything up to the death particle is read unconditionally; later fields are gated
            // by this version.
            byte ind_ver = r.ReadByte();
            string texturename = r.ReadString();
            // Textures load before the remaining fields because the animations must exist before
            // the rest of the setup.
            LoadTextures(texturename, GameSerializer.MemoryType);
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
            level = GameSerializer.LoadLevel;
            // Builds MyBolt from the field's current value; for version 3 and above the Explosion
            // setter later rebuilds it from the stored type.
            SetExplosion(explosion);
            CurrentStayTime = StayTime.RandomBetwen();
            CurrentRunTime = RunTime.RandomBetwen();
            CurrentRespawnTime = RespawnTime.RandomBetwen();
            StartupMode();
            RandomDirection();
            IsAlive = true;
            Position = StartupPosition;
            CurrentTime = 0;
            // Each threshold adds the fields introduced in that version: a version 3 file is read
            // up to FireSound and keeps the field defaults for the death sound and AutoZabijanie.
            if (ind_ver >= 2)
            {
                deathparticle = (EExplosionType)r.ReadInt();
            }
            if (ind_ver >= 3)
            {

                Scale = r.ReadFloat();
                JumperEnabled = r.ReadBool();
                BoltEnabled = r.ReadBool();
                
                FireDistance = r.ReadFloat();

                FireTime = r.ReadFloat();

                BoltSpeed = r.ReadFloat();

                Explosion = (EExplosionType)r.ReadInt();


                BoltOffset = r.ReadVector2();

                BoltType = (EBoltType)r.ReadInt();
              
                FireSound = (ESoundType)r.ReadInt();

            }
            if (ind_ver >= 4)
            {
                DzwiekGiniecia = (ESoundType)r.ReadInt();
            }
            if (ind_ver >= 5)
            {
                AutoZabijanie = r.ReadBool();
            }
            // Runs last so MyExplosion matches the death particle read from the file.
            Inicjalize();
        }
        #endregion
        #endregion
    }
}
