/*
 * Implements a level object that waits at its startup position, drops when the player enters a
 * trigger rectangle below it, and explodes when, while falling, it hits the player or a tile that
 * is neither passable nor a wall. Update drives a small state machine over IsFlyingDown,
 * ObiectHide, CurrentTime and Alpha: waiting, falling, hidden while the respawn timer runs, then
 * fading back in before it can trigger or collide again. In edit mode that state is reset on every
 * update and the trigger area is drawn as an overlay. SaveData and RetriveData share one field
 * order, with version 2 adding the AutoZabijanie flag.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;

namespace Cleaner {
    [Serializable]
    public class NGIcicle : AControlObiect, IObiect, ICloneable, IGameSerializable {
        #region Fields
        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "NGIcicle";
        public const int ThisID = 18;

        EExplosionType explosion = EExplosionType.LodowyWybuchDuzy;

        /// <summary>
        /// Added to position.Y once per falling update and not scaled by elapsed time, so 7 moves
        /// the object 7 units per update.
        /// </summary>
        float velocity = 7f;
        /// <summary>
        /// Width and height of the trigger rectangle built by GetSpecialArea; X is centred on the
        /// object and Y extends from its top edge.
        /// </summary>
        Vector2 distance = new Vector2(70f, 450f);
        /// <summary>
        /// Seconds the object stays hidden after exploding before it returns to StartupPosition.
        /// </summary>
        float respawntime = 5f;
        ESoundType iciclesound = ESoundType.SopelLodu;
        bool autozabijanie = false; //FALSE - ODZWIERZECA, CZYLI NIE ZANBIJA PLAYERA NA EASY

        /// <summary>
        /// The spot the object returns to on restart, in edit mode and on respawn; set from the
        /// constructor position, by ChangeParametrs or on load.
        /// </summary>
        public Vector2 StartupPosition = Vector2.Zero;
        /// <summary>
        /// Accumulates seconds only while ObiectHide is true and is compared against RespawnTime.
        /// </summary>
        public float CurrentTime = 0;
        /// <summary>
        /// While true the object is not drawn, does not fall and ignores collisions.
        /// </summary>
        bool ObiectHide = false; //ukrycie itp..
        /// <summary>
        /// Supplies the player for the trigger check and the tile worlds for HandleCollision, so it
        /// must be set before Update runs in game mode.
        /// </summary>
        public Level level;
        public ExplosionParticle MyExplosion;

        public bool IsFlyingDown = false;

        /*SPECIALNE PARAMETRY ITP*/
        float Alpha = 1f;
        /// <summary>
        /// Per-update increase of Alpha during fade-in; from 0 it takes about 100 updates to reach
        /// 1, and until then the object neither triggers nor collides.
        /// </summary>
        float AlphaChange = 0.01f;
        public short obid = 78;
        /// <summary>
        /// Serialization version written by SaveData; RetriveData reads AutoZabijanie only when the
        /// stored version is 2 or more.
        /// </summary>
        byte ver = 2;
        /// <summary>
        /// Used by Clone, which then assigns texture, bounds and parameters itself; texture and
        /// MyExplosion are not set here.
        /// </summary>
        public NGIcicle() {
            mytexture = null;
            Name = "Pusty obiekt";
        }

        /// <summary>
        /// The texture must load before LocalBound and the frame sizes are read from it, and
        /// SetExplosion runs here so MyExplosion exists before Update calls it in game mode.
        /// </summary>
        public NGIcicle(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position) {
            IsAlive = true;
            IsHiden = true;
            MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            Name = _Name;
            Position = _Position;
            StartupPosition = _Position;
            SceneLayer = 4;
            Collision = ECollisionType.PlayerDie;
            ObiectColor = Color.White;
            MyEffect = SpriteEffects.None;
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
            level = EditorControl.EditedLevel;
            SetExplosion(Explosion);
        }

#endregion

        [Category("Informacje o Obiekcie")]
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group {
            get { return ThisObiectGroup; }
        }
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName {
            get { return ThisClassName; }
        }
        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID {
            get { return ThisID; }
        }
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        [Category("Informacje o Obiekcie")]
        public string Name { get; set; }
        [Description("False - zabija jednego i drugiego. True - zabija Demona")]
        [Category("Parametry Obiektu")]

        public override Rectangle RectArea {
            get {
                // Top-left is Position minus the texture centre, matching Draw's use of Center as
                // origin, so Position marks the sprite's centre.
                return new Rectangle((int)(Position.X - MyTexture.Center.X), (int)(Position.Y - MyTexture.Center.Y), MyTexture.FrameWidth, MyTexture.FrameHeight);
            }
        }

        [Category("Parametry Obiektu")]
        [Description("Typ explozji")]
        public EExplosionType Explosion {
            get { return explosion; }
            // The setter also rebuilds MyExplosion, so changing the type in the property grid or
            // in Clone replaces the particle.
            set { explosion = value; SetExplosion(explosion); }
        }
        [Category("Auto Zabijanie")]
        [Description("TRUE - obiekt zabija nawet w trybie EasyMode")]
        public bool AutoZabijanie {
            get { return autozabijanie; }
            set { autozabijanie = value; }
        }
        [Category("Parametry Obiektu")]
        [Description("Predkosc spadania pocisku")]
        public float Velocity {
            get { return velocity; }
            set { velocity = value; }
        }
        [Description("Ustala obszar reagowania na playera")]
        [Category("Parametry Obiektu")]
        public Vector2 Distance {
            get { return distance; }
            set { distance = value; }
        }
        [Description("Czas respawnu tego obiektu")]
        [Category("Parametry Obiektu")]
        public float RespawnTime {
            get { return respawntime; }
            set { respawntime = value; }
        }
        [Category("Parametry Obiektu")]
        [Description("Dzwiek sopla przy oderwaniu sie jego od podloza")]
        public ESoundType IcicleSound {
            get { return iciclesound; }
            set { iciclesound = value; }
        }
        
        /// <summary>
        /// Fetches a particle for the given type and puts it on scene layer 9, apart from the
        /// object's own layer 4.
        /// </summary>
        public void SetExplosion(EExplosionType _Type) {
            MyExplosion = ExplosionParticle.GetParticle(_Type);
            MyExplosion.SceneLayer = 9;
        }
        /// <summary>
        /// Returns to the waiting state at StartupPosition with full opacity, the same reset Update
        /// applies in edit mode.
        /// </summary>
        public override void RestartElement() {
            CurrentTime = 0;
            IsFlyingDown = false;
            ObiectHide = false;
            Position = StartupPosition;
            Alpha = 1f;
        }

        public override void Update(MyGameTime time, bool parametr) {
            // Elapsed seconds are used only by the respawn timer; falling speed and fade-in
            // advance per update.
            float Dt = (float)time.ElapsedGameTime.TotalSeconds;
            // In edit mode the runtime state is cleared on each update so the object shows at its
            // startup spot, and it is re-added to the scene.
            if (Scene.SceneMode == EGameMode.EditMode) {
                CurrentTime = 0;
                IsFlyingDown = false;
                ObiectHide = false;
                Position = StartupPosition;
                Alpha = 1f;
                Scene.AddObject(this);
            }
            // HandleCollision runs on the current bounds before the Velocity step; if it finds a
            // hit, the step still runs this update, but later updates skip falling because
            // ObiectHide is set.
            if (IsFlyingDown && !ObiectHide) {
                HandleCollision(time);
                position.Y += Velocity;
            }
            // Triggering needs the object waiting, visible, fully faded in and the scene in game
            // mode; a hit starts the fall and plays the sound placed at the object relative to the
            // player.
            if (!IsFlyingDown && !ObiectHide && Alpha >= 1f && Scene.SceneMode == EGameMode.GameMode) {
                Rectangle BoundingBox = GetSpecialArea(); //tu bedzei sprawdzac intersekcje gracza i stad oderwie spada
                if (BoundingBox.Intersects(this.level.MyPlayer.BoundingRectangle)) {
                    IsFlyingDown = true;
                    GameSounds.Play3DCue(GameSounds.GetSound(IcicleSound), new Vector3(this.Position, 0), new Vector3(this.level.MyPlayer.Position, 0),EAudioEffect.Effect3DDistance);
                }
            }
            // Hidden: the timer runs and Alpha is held at 0. Example: RespawnTime 5 at a 1/60 s
            // step brings the object back after about 300 updates, and it then fades in from 0.
            if (ObiectHide) {
                CurrentTime += Dt;
                if (CurrentTime >= RespawnTime) {
                    CurrentTime = 0;
                    IsFlyingDown = false;
                    ObiectHide = false;
                    Position = StartupPosition;
                }
                Alpha = 0f;
            } else if (!IsFlyingDown) {
                Alpha += AlphaChange;
                if (Alpha > 1f) {
                    Alpha = 1f;
                }
            } else {
                Alpha = 1f;
            }
            // The explosion is updated only in game mode; parametr decides whether the object is
            // queued in the scene this update.
            if (Scene.SceneMode == EGameMode.GameMode) {
                MyExplosion.Update(time, parametr);
                if (parametr) {
                    Scene.AddObject(this);
                }
            }
        }

        public override void Draw(MyGameTime time) {
            // Colour is scaled by Alpha for the fade-in, and the texture centre is the origin so
            // Position is the sprite centre.
            if (!ObiectHide) {
                GameServices.Sprite.Draw(
                    MyTexture.Texture,
                    this.Position - Camera.World,
                    null,
                    this.ObiectColor * Alpha,
                    0,
                    this.mytexture.Center,
                    1,
                    this.MyEffect, 0);
            }
            if (Scene.SceneMode == EGameMode.EditMode) {
                // In edit mode the trigger rectangle is shown as a translucent fill in screen
                // space.
                GameServices.Sprite.Draw(Scene.PixelTexture.Texture, GetDrawArea(), Color.Azure  * 0.2f);
            }
        }
        /// <summary>
        /// Works in world coordinates for the player intersection test. Example: bounds X 100 and
        /// width 20 give centre 110; with Distance (70, 450) the area starts at X 75, is 70 wide
        /// and runs 450 units from the bounds' top.
        /// </summary>
        public Rectangle GetSpecialArea() {
            Rectangle _Rect = BoundingRectangle;
            float X = _Rect.X + _Rect.Width / 2;
            int halfWidth = (int)(Distance.X / 2);
            return new Rectangle((int)X - halfWidth, _Rect.Y, (int)Distance.X, (int)Distance.Y);
        }
        /// <summary>
        /// Same rectangle as GetSpecialArea, shifted by Camera.World into screen coordinates for
        /// drawing.
        /// </summary>
        public Rectangle GetDrawArea() {
            Rectangle _Rect = BoundingRectangle;
            float X = _Rect.X + _Rect.Width / 2;
            int halfWidth = (int)(Distance.X / 2);
            return new Rectangle((int)X - halfWidth - (int)Camera.World.X, _Rect.Y - (int)Camera.World.Y, (int)Distance.X, (int)Distance.Y);
        }

        public override bool CollisionDetect(ICollidableObiect _Collider) {
            bool FinalRezultat = false;

            // A hidden or fading object neither reports nor applies collisions.
            if (ObiectHide || Alpha < 1f) { return FinalRezultat; } //dodano hide
            if (_Collider.Collision == ECollisionType.Player) {
                FinalRezultat = PlayerCollision(_Collider);
            } else {
                Rectangle DoZabicia = this.BoundingRectangle;
                Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, DoZabicia);
                if (depth != Vector2.Zero) {
                    _Collider.CollisionAct(this.Collision, depth);
                }
            }
            return FinalRezultat;
        }
        /// <summary>
        /// Converts the bounds to tile indices by flooring; for example, with 32-wide tiles, Left
        /// 95 and Right 130 give columns 2 to 4. The outer loop walks rows (x) and the inner loop
        /// columns (y), so GetTile takes column then row.
        /// </summary>
        public void HandleCollision(MyGameTime time) {
            Rectangle tilebounds = this.BoundingRectangle;
            bool kolizja = false;

            int LeftTile = (int)Math.Floor((float)tilebounds.Left / (float)AbTile.Width);
            int RightTile = (int)Math.Floor((float)tilebounds.Right / (float)AbTile.Width);
            int TopTile = (int)Math.Floor((float)tilebounds.Top / (float)AbTile.Height);
            int BottomTile = (int)Math.Floor((float)tilebounds.Bottom / (float)AbTile.Height);

            for (int x = TopTile; x <= BottomTile; ++x) {
                for (int y = LeftTile; y <= RightTile; ++y) {
                    Tile KafelekRozwazany = level.LevelWorlds[(int)level.WorldType].GetTile(y, x);
                    // Passable and Wall tiles are skipped; only the first other tile whose own
                    // CollisionDetect reports a hit hides the object, starts the explosion at
                    // Position and ends the fall.
                    if (KafelekRozwazany.Collision != ECollisionType.Passable && KafelekRozwazany.Collision != ECollisionType.Wall) {
                        if (!kolizja) //to szuka tylko jednej kolizji
                        {
                            if (KafelekRozwazany.CollisionDetect(this)) {
                                tilebounds = this.BoundingRectangle;
                                kolizja = true;
                                //TO TYLKO CZESC WLASCIWA W PLAYERZE
                                this.ObiectHide = true;
                                this.MyExplosion.StartExpolosion(this.Position);
                                IsFlyingDown = false;
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Expects the collider to be a Player, since the cast fails otherwise. Overlap with a
        /// living player returns true even while waiting, but only a falling object calls
        /// PrepareDie with AutoZabijanie and then hides and explodes.
        /// </summary>
        private bool PlayerCollision(ICollidableObiect _Collider) {
            Player gracz = (Player)_Collider;
            bool OutRezult = false;
            Rectangle ObiectBound = BoundingRectangle;
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, ObiectBound);
            if (depth != Vector2.Zero && gracz.IsAlive) {
                if (IsFlyingDown) {
                    gracz.PrepareDie(AutoZabijanie);
                    this.ObiectHide = true;
                    this.MyExplosion.StartExpolosion(this.Position);
                    IsFlyingDown = false;
                }
                OutRezult = true;
            }

            // The player's CollisionAct runs each time PlayerCollision runs, with a zero depth
            // when there is no overlap.
            gracz.CollisionAct(Collision, depth);
            return OutRezult;
        }

        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth) {
            //Nie dotyczy obiektu
        }
        /// <summary>
        /// Records the edited position as StartupPosition, so restarts and respawns return there.
        /// </summary>
        public override void ChangeParametrs() {
            this.StartupPosition = this.Position;
        }

        /// <summary>
        /// Copies configuration but not runtime state: CurrentTime, IsFlyingDown, ObiectHide and
        /// Alpha start at their defaults, and StartupPosition takes the current Position.
        /// </summary>
        public object Clone() {
            NGIcicle clone = new NGIcicle();
            clone.IsAlive = true;
            clone.IsHiden = true;
            clone.MyTexture = MyTexture;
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
            clone.level = level;


            /*specialne elementy skryptu*/
            clone.Explosion = Explosion;
            clone.Velocity = Velocity;
            clone.Distance = Distance;
            clone.RespawnTime = RespawnTime;
            clone.IcicleSound = IcicleSound;
            clone.AutoZabijanie = AutoZabijanie;
            return clone;
        }

        #region IGameSerializer
        [Browsable(false)]
        public short ObID { get { return obid; } set { obid = value; } }
        [Browsable(false)]
        public byte Ver { get { return ver; } set { ver = value; } }
        /// <summary>
        /// Write order defines the format and must match RetriveData read for read.
        /// </summary>
        public void SaveData(SerializerWriter w) {
            w.Write(ObID);
            w.Write(Ver);
            w.Write(MyTexture.Key);
            w.Write(Name);
            w.Write((int)Collision);
            w.Write(ObiectColor);
            w.Write(StartupPosition);
            w.Write(SceneLayer);
            w.Write((int)MyEffect);
            /*addsave*/
            w.Write(Velocity);
            w.Write(Distance);
            w.Write(RespawnTime);
            w.Write((int)IcicleSound);
            w.Write((int)Explosion);
            w.Write(AutoZabijanie);
        }
        /// <summary>
        /// Reading starts at the version byte; the ObID short that SaveData writes first is not
        /// read here.
        /// </summary>
        public void RetriveData(SerializerReader r) {
            byte wer = r.ReadByte();
            string forkey = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(forkey);
            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            IsAlive = true;
            IsHiden = true;
            ObiectColor = r.ReadColor();
            Position = r.ReadVector2();
            // The saved value is the StartupPosition, so the object loads in its waiting spot.
            StartupPosition = Position;
            SceneLayer = r.ReadInt();
            MyEffect = (SpriteEffects)r.ReadInt();
            level = GameSerializer.LoadLevel;

            /*addload*/
            Velocity = r.ReadFloat();
            Distance = r.ReadVector2();
            RespawnTime = r.ReadFloat();
            IcicleSound = (ESoundType)r.ReadInt();
            Explosion = (EExplosionType)r.ReadInt();
            // Version 1 data has no AutoZabijanie, which leaves the field at its default of false.
            if(wer>=2){
                AutoZabijanie = r.ReadBool();
            }
            // Bounds and frame sizes are derived from the loaded texture rather than stored.
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
        }
        #endregion
    }
}
