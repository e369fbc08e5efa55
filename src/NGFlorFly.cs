/*
 * Implements a floor tile that collapses some time after the player touches it and later comes
 * back. A contact found in PlayerCollision sets StartReactionObiect. Update then waits
 * OpuznienieZadzialania seconds, turns collision off, fires the explosion and the 3D sound, and
 * plays the texture's frames through SetFrame. After that it keeps the tile invisible for
 * CzasUkrycia seconds and fades it back in before collisions resume. Draw reads the FrameIndex and
 * Alpha written by Update and SetFrame. Clone and RetriveData assign level before GraczReakcja,
 * because that setter needs a level.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;

namespace Cleaner
{
    [Serializable]
    public class NGFlorFly : AControlObiect , ICloneable, IObiect, IGameSerializable, IObiectReaction
    {
        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "NGFlorFly";
        public const int ThisID = 201;

        /// <summary>
        /// Level the object registers its player reaction with. The constructor takes it from the
        /// editor, Clone copies it and RetriveData takes it from GameSerializer. While it is null,
        /// GraczReakcja cannot be changed.
        /// </summary>
        private Level level;

        /// <summary>
        /// Particle effect started at the centre of the bounding rectangle when the floor breaks.
        /// It is replaced by a new one each time WybuchPodlogi is set.
        /// </summary>
        public ExplosionParticle MyExplosion;

        /// <summary>
        /// True from the first player contact until the fade-in ends. Together with MogeKolidowac
        /// it picks the phase in Update: both true means waiting to break, only this true means
        /// collapsing or hidden, and false means idle.
        /// </summary>
        private bool StartReactionObiect = false;

        /// <summary>
        /// Milliseconds gathered toward the next frame change in SetFrame.
        /// </summary>
        private float CurrentFrameTime = 0;
        
        
        private int FrameIndex = 0;




        /// <summary>
        /// Seconds counted in Update, first toward OpuznienieZadzialania and then, after a reset to
        /// zero, toward CzasUkrycia once the last frame is reached.
        /// </summary>
        private float BierzacyCzas;

        /// <summary>
        /// Set by SetFrame when the frames run out. It stops the frame advance and starts the
        /// hidden-time count.
        /// </summary>
        private bool LastFrame = false;

        protected EObiectRecation graczreakcja;

        private int MyID = -1;

        [Description("Grupa do jakiej nalzey ten Obiekt")]
        [Category("Informacje o Obiekcie")]
        public string Group { get { return ThisObiectGroup; } }

        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        [Category("Informacje o Obiekcie")]
        public string ClassName { get { return ThisClassName; } }

        [Description("Unikalny numer Obiektu")]
        [Category("Informacje o Obiekcie")]
        public int ID { get { return ThisID; } }

        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }

        /// <summary>
        /// Gives a frame-sized rectangle centred on Position through the texture's Center; for
        /// example Position (100,50), Center (16,16) and a 32x32 frame give (84,34,32,32).
        /// </summary>
        public override Rectangle RectArea
        {
            get { return new Rectangle((int)(Position.X - MyTexture.Center.X),
                (int)(Position.Y - MyTexture.Center.Y), MyTexture.FrameWidth,
                MyTexture.FrameHeight); }
        }

        /// <summary>
        /// Draw multiplies the colour by this value. It is 0 while the tile is hidden and rises
        /// back to 1 during the fade-in.
        /// </summary>
        private float Alpha = 1;

        /// <summary>
        /// False from the moment the floor breaks until the fade-in ends. While it is false,
        /// CollisionDetect reports nothing, so objects pass through the tile.
        /// </summary>
        private bool MogeKolidowac = true;

        private ESoundType mujdzwiek = ESoundType.Kruszaca_Podloga_Podziemia;
        /// <summary>
        /// Ustawienie dzwieku podlogi
        /// </summary>
        [Description("Dzwiek odtwarzany przy rozpadnieciu sie podlogi")]
        [Category("Ustawienia Obiektu")]
        public ESoundType MujDzwiek
        {
            get { return mujdzwiek; }
            set { mujdzwiek = value; }
        }

        private float opuznieniezadzialania = 0.5f;
        /// <summary>
        /// Opuznienie działania Explodowania podlogi  w sekundach.
        /// </summary>
        [Category("Ustawienia Obiektu")]
        [Description("Opuznienie w SEC reakji na kolizje gracza. po tym zcasie sie podloga zarywa")]
        public float OpuznienieZadzialania 
        {
            get { return opuznieniezadzialania; }
            set { opuznieniezadzialania = value; }
        }

        public float czasukrycia = 4f;
        /// <summary>
        /// Czas jaki podloga jest ukryta.
        /// </summary>
        [Category("Ustawienia Obiektu")]
        [Description("Czas jaki podloga jest ukryta")]
        public float CzasUkrycia
        {
            get { return czasukrycia; }
            set { czasukrycia = value; }
        }
        
        private EExplosionType wybuchpodlogi = EExplosionType.Dzialo_Podziemia_Fire;
        /// <summary>
        /// Okreslenie wudalu wybuchu.
        /// </summary>
        [Description("Okresla wyglad particli wybuchu tego obiektu")]
        [Category("Ustawienia Obiektu")]
        public EExplosionType WybuchPodlogi
        {
            get { return wybuchpodlogi; }
            set
            {
                wybuchpodlogi = value;
                SetExplosion(wybuchpodlogi);
            }
        }

        [Description("Okresla rodzaj reakcji na smierc badz  zmiane swiata playera")]
        [Category("Ustawienia Obiektu")]
        public EObiectRecation GraczReakcja
        {
            get { return graczreakcja; }
            // The value is applied only when a level exists; otherwise the assignment is dropped.
            // The object is removed from the old reaction list before being added under the new
            // value, so it stays listed only under the current reaction.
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
        /// Okresla czy ten obiekt moze sie sam skasowac ze sceny jezeli gracz umrze i nie bedzie reakcji na swaitach.
        /// </summary>
        [Browsable(false)]
        public bool AutoDelete {
            get { return autodelete; }
            set { autodelete = value; }
        }

        /// <summary>
        /// Returns the tile to the idle, solid, fully visible state; StartReaction performs the
        /// same reset.
        /// </summary>
        public override void RestartElement()
        {
            StartReactionObiect = false;
            CurrentFrameTime = 0;
            FrameIndex = 0;
            Alpha = 1;
            MogeKolidowac = true;
            BierzacyCzas = 0;
            LastFrame = false;
        }

        public void StartReaction()
        {
            StartReactionObiect = false;
            CurrentFrameTime = 0;
            FrameIndex = 0;
            Alpha = 1;
            MogeKolidowac = true;
            BierzacyCzas = 0;
            LastFrame = false;
        }

        public override void Update(MyGameTime time, bool parametr)
        {
            // In edit mode the state is reset on every update, so the tile is always shown whole
            // and solid while the level is edited.
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                StartReactionObiect = false;
                CurrentFrameTime = 0;
                FrameIndex = 0;
                Alpha = 1;
                MogeKolidowac = true;
                BierzacyCzas = 0;
                LastFrame = false;
                if (parametr)
                    Scene.AddObject(this);
                return;
            }
            float elapsedTime = (float)time.ElapsedGameTime.TotalSeconds;
            // Waiting phase: contact has happened but the floor is still solid.
            if (StartReactionObiect && MogeKolidowac)
            {
                BierzacyCzas += elapsedTime;
                // With the default 0.5 s at 60 updates per second, the floor breaks after about 30
                // updates.
                if (BierzacyCzas >= OpuznienieZadzialania)
                {
                    // Turning collision off while StartReactionObiect stays true sends the next
                    // Update into the animation branch.
                    MogeKolidowac = false;
                    BierzacyCzas = 0;
                    var r = BoundingRectangle;
                    MyExplosion.StartExpolosion(new Vector2(r.X + r.Width / 2, r.Y + r.Height / 2));
                    // The cue is placed at the tile's centre and heard relative to the player's
                    // position, so the level must have a player here.
                    GameSounds.Play3DCue(GameSounds.GetSound(MujDzwiek), new Vector3(new Vector2(r.X + r.Width / 2, r.Y + r.Height / 2), 0),
                    new Vector3(level.MyPlayer.Position, 0), EAudioEffect.Effect3DDistance);
                }
            }
            else if (StartReactionObiect)
            {
                if (!LastFrame)
                    SetFrame(time);
                if (LastFrame)
                {
                    BierzacyCzas += elapsedTime;
                    if (BierzacyCzas >= CzasUkrycia)
                    {
                        // Alpha grows by a fixed step per call, not per second. Starting from 0,
                        // it reaches 1 after about 50 updates once CzasUkrycia has passed.
                        Alpha = Alpha + 0.02f;
                        // Keeps the first frame shown while the tile fades in.
                        FrameIndex = 0;
                        if (Alpha >= 1f)
                        {
                            // Restores the idle state, so the next player contact starts the whole
                            // cycle again.
                            MogeKolidowac = true;
                            StartReactionObiect = false;
                            BierzacyCzas = 0;
                            LastFrame = false;
                            CurrentFrameTime = 0;
                            Alpha = 1;
                        }
                    }
                }
            }
            // The explosion advances and the object is added to the scene only when parametr is
            // true.
            if (parametr)
            {
                MyExplosion.Update(time, true);
                Scene.AddObject(this);
            }
        }

        /// <summary>
        /// Advances the collapse animation by one column each time FrameChangeTime milliseconds
        /// have gathered. Leftover time is dropped at each change.
        /// </summary>
        public void SetFrame(MyGameTime _time)
        {
            float SimulationTime = (float)_time.ElapsedGameTime.TotalMilliseconds;
            CurrentFrameTime += SimulationTime;
            if (CurrentFrameTime >= mytexture.FrameChangeTime)
            {
                FrameIndex++;
                CurrentFrameTime = 0;
                // For example, with FramesX 4, frames 0 to 3 are drawn and the fourth change ends
                // the animation. Alpha 0 then hides the tile.
                if (FrameIndex >= mytexture.FramesX)
                {
                    LastFrame = true;
                    Alpha = 0;
                    FrameIndex = 0;
                }
            }
        }

        public void SetExplosion(EExplosionType _Type)
        {
            MyExplosion = ExplosionParticle.GetParticle(_Type);
            // Draws the explosion on layer 9, while the tile itself uses layer 4.
            MyExplosion.SceneLayer = 9;
        }

        public override void ChangeParametrs()
        {
        }

        public override void Draw(MyGameTime time)
        {
            // Frames sit side by side in one row; for example FrameIndex 2 with FrameWidth 32
            // starts the source at x = 64.
            Rectangle SourceRectangle = new Rectangle(FrameIndex *
                mytexture.FrameWidth, 0, mytexture.FrameWidth,
                mytexture.FrameHeight);
                GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, SourceRectangle,
                    ObiectColor * Alpha, 0f, mytexture.Center, 1, MyEffect, 0);
        }

        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool detected = false;
            // A passable tile, or one that has already broken, never blocks anything.
            if (Collision == ECollisionType.Passable || !MogeKolidowac)
                return false;
            if (_Collider.Collision == ECollisionType.Player)
                detected = PlayerCollision(_Collider);
            else
            {
                var bound = BoundingRectangle;
                Vector2 collisionDepth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, bound);
                // A bolt counts as a hit only when the rectangles really overlap.
                if (_Collider.Collision == ECollisionType.Bolt && collisionDepth != Vector2.Zero)
                    detected = true;
                // The collider is told about the contact even when the depth is zero.
                _Collider.CollisionAct(Collision, collisionDepth);
            }
            return detected;
        }

        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // The cast relies on objects whose Collision is Player being Player instances.
            Player gracz = (Player)_Collider;
            bool detected = false;
            var bound = BoundingRectangle;
            Vector2 collisionDepth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, bound);
            if (collisionDepth != Vector2.Zero)
            {
                float depthX = Math.Abs(collisionDepth.X);
                float depthY = Math.Abs(collisionDepth.Y);
                // A previous bottom at or above the tile's top means the player came from above,
                // so it is placed on the ground.
                if (gracz.ProviousButton <= bound.Top)
                {
                    if (gracz.IsNormal)
                        gracz.IsOnGround = true;
                    else if (!gracz.IsOnWall)
                        gracz.IsOnGround = true;
                }
                if (Collision != ECollisionType.Platform)
                {
                    // The player is pushed out along the shallower axis; for example, depth (3,-5)
                    // moves it 3 units sideways.
                    if (depthY < depthX)
                    {
                        _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + collisionDepth.Y);
                        detected = true;
                        // A positive Y push moves the player down, meaning it hit the tile from
                        // below, so jumping is disabled.
                        if (collisionDepth.Y > 0)
                            gracz.DisableJumping();
                    }
                    else
                    {
                        _Collider.Position = new Vector2(_Collider.Position.X + collisionDepth.X, _Collider.Position.Y);
                        detected = true;
                    }
                    // Any solid contact from any side starts the collapse.
                    StartReactionObiect = true;
                }
                else if (depthY < depthX && gracz.ProviousButton <= bound.Top)
                {
                    // As a platform the tile holds the player only when landing from above along
                    // the shallower Y axis; side and underside contacts pass through.
                    _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + collisionDepth.Y);
                    detected = true;
                    StartReactionObiect = true;
                }
            }
            return detected;
        }

        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
        }

        /// <summary>
        /// Builds a tile in the editor: it loads the texture, takes the collision box and frame
        /// size from it, and creates the default explosion.
        /// </summary>
        public NGFlorFly(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            IsAlive = true;
            IsHiden = true;
            MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            Name = _Name;
            Position = _Position;
            SceneLayer = 4;
            Collision = ECollisionType.Platform;
            ObiectColor = Color.White;
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;

            level = EditorControl.EditedLevel;
            SetExplosion(wybuchpodlogi);
        }

        /// <summary>
        /// Leaves the texture null, so a texture must be assigned before the object is drawn or
        /// RectArea is read.
        /// </summary>
        public NGFlorFly()
        {
            MyTexture = null;
            Name = "Pusty Obiekt";
        }

        public object Clone()
        {
            // Copies the editable settings into a fresh object; the runtime phase fields start
            // from their initial values.
            NGFlorFly klon = new NGFlorFly();
            klon.Name = Name;
            klon.Collision = Collision;
            klon.IsAlive = IsAlive;
            klon.IsHiden = true;
            klon.MyTexture = MyTexture;
            klon.ObiectColor = ObiectColor;
            klon.Position = Position;
            klon.SceneLayer = SceneLayer;
            klon.FrameHeight = FrameHeight;
            klon.FrameWidth = FrameWidth;
            klon.LocalBound = LocalBound;
            klon.MyEffect = MyEffect;
            // level must be set before GraczReakcja, or the setter drops the value.
            klon.level = level;
            klon.GraczReakcja = GraczReakcja;
            // Set through the property so the clone gets its own explosion instead of sharing the
            // original's.
            klon.WybuchPodlogi = WybuchPodlogi;
            klon.MujDzwiek = MujDzwiek;
            klon.OpuznienieZadzialania = OpuznienieZadzialania;
            klon.CzasUkrycia = CzasUkrycia;
            return klon;
        }

        public short obid = 79;
        [Browsable(false)]
        public short ObID
        {
            get { return obid; }
            set { obid = value; }
        }
        private byte ver = 1;
        [Browsable(false)]
        public byte Ver
        {
            get { return ver; }
            set { ver = value; }
        }


        #region Serializacja


        /// <summary>
        /// Writes fields in a fixed order that RetriveData must match exactly; RetriveData begins
        /// reading at the version byte.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            w.Write(MyTexture.Key);
            w.Write(Name);
            w.Write((int)Collision);
            w.Write(IsAlive);
            w.Write(IsHiden);
            w.Write(ObiectColor);
            w.Write(Position);
            w.Write(SceneLayer);
            w.Write((int)MyEffect);
            w.Write((int)MujDzwiek);
            w.Write(OpuznienieZadzialania);
            w.Write(CzasUkrycia);
            w.Write((int)WybuchPodlogi);
            w.Write((int)GraczReakcja);
        }

        public void RetriveData(SerializerReader r)
        {
            byte ver = r.ReadByte();

            IsAlive = true ;
            IsHiden = true ;

            string key = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(key);
            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            IsAlive = r.ReadBool();
            IsHiden = r.ReadBool();
            ObiectColor = r.ReadColor();
            Position = r.ReadVector2();
            SceneLayer = r.ReadInt();
            // level is read before GraczReakcja is assigned below, so the reaction is registered
            // with the loaded level.
            level = GameSerializer.LoadLevel;
            MyEffect = (SpriteEffects)r.ReadInt();
            MujDzwiek = (ESoundType)r.ReadInt();
            OpuznienieZadzialania = r.ReadFloat();
            CzasUkrycia = r.ReadFloat();
            // Setting this through the property also creates the explosion object.
            WybuchPodlogi = (EExplosionType)r.ReadInt();
            GraczReakcja = (EObiectRecation)r.ReadInt();
            // The collision box and frame size are not stored, so they are rebuilt from the loaded
            // texture.
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
        }

        #endregion
    }
}
