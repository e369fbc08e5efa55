/*
 * Controls the player character. Each frame, Update advances shared timers and then runs either
 * UpdateNormal or UpdateDemon. Those read input, move the player with gravity, jumps and tile and
 * object collision, pick an animation, and run the death and revival sequence. Update then works
 * out whether a world switch is blocked and passes the player and its particle effect to
 * Scene.AddObject. Both forms share one position, velocity, jump and wall state, but each reads
 * its own tuning fields (the D-prefixed set for demon form) and its own animation set. World
 * switches, deaths and respawns act by setting flags on the level (WorldToSet, SwitchWorld,
 * RestartLevel, RestartCamera), using the return form and world recorded by SetReturnMode and
 * SetTotem. The parameterless constructor leaves the level unset, so MyLevel must be assigned
 * before Update or any method that reads the level.
 */
using System;
using System.ComponentModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Cleaner {
    /// <summary>
    /// Serializable only marks the type for runtime serialization. The game's own saving goes
    /// through SaveData and RetriveData, which write and read a fixed field order that must stay in
    /// step.
    /// </summary>
    [Serializable]
    public class Player : CollidableObiect, IObiect, IGameSerializable {

        #region Atrybuty i zmienne

        #region Informacje o obiekcie
        /// <summary>
        /// Group, ClassName and ID each return one of the constants declared below, so every Player
        /// reports the same three values. The Category and Description attributes group them under
        /// one heading when shown in a property grid.
        /// </summary>
        [Category("Informacje o Obiekcie"), Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group {
            get { return ThisObiectGroup; }
        }

        [Category("Informacje o Obiekcie"), Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName {
            get { return ThisClassName; }
        }

        [Category("Informacje o Obiekcie"), Description("Unikalny numer Obiektu")]
        public int ID {
            get { return ThisID; }
        }

        [Category("Informacje o Obiekcie"), Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }

        /// <summary>
        /// These constants are shared by every instance and are exposed read-only through Group,
        /// ClassName and ID.
        /// </summary>
        public const string ThisObiectGroup = "Player";
        public const string ThisClassName = "Player";
        public const int ThisID = 14;

        /// <summary>
        /// GemActual counts gems toward the next health refill in ColectGem and wraps back to 0
        /// when it reaches 2. It only moves while Scene.YOUNGMODE is on and the level is not a
        /// bonus level.
        /// </summary>
        public int GemActual = 0;
        public const int GEMMAX = 2;

        /// <summary>
        /// ToxinActual works the same way for single toxin pickups in ColectToxin(). Each time it
        /// reaches TOXINMAX it wraps to 0 and one hit point is restored, so ten pickups give one
        /// point, up to the cap of 3.
        /// </summary>
        public int ToxinActual = 0;
        public const int TOXINMAX = 10;

        /// <summary>
        /// Seconds that NormalGetToxin stays set after a toxin pickup in normal form. Update counts
        /// NormalGetTimer up to this value and then clears both. While the flag is set,
        /// HandlePhysic uses DGroundDragFactor instead of GroundDragFactor on the ground.
        /// </summary>
        public const float NormalBostTime = 3f;

        public int ZdobyteKlucze {
            get { return MyKeys; }
            set { MyKeys = value; }
        }

        public Level MyLevel {
            get { return level; }
            set { level = value; }
        }

        public int PlayerVersion {
            get { return playerversion; }
            set { playerversion = value; }
        }

        public float BiometrVar {
            get { return biometrvar; }
            set { biometrvar = value; }
        }

        public float OpuznienieBoku {
            get { return opuznienieboku; }
            set { opuznienieboku = value; }
        }

        public float OpuznienieSpadania {
            get { return opuznieniespadania; }
            set { opuznieniespadania = value; }
        }

        public bool IsNormal {
            get { return isnormal; }
            set { isnormal = value; }
        }

        /// <summary>
        /// Collision box in world space. For example, with Position (200, 300), FrameCenter (32,
        /// 32) and LocalBound (10, 4, 20, 56), left is 200 - 32 + 10 = 178, top is 300 - 32 + 4 =
        /// 272, and the box is 20 by 56. The float sum is truncated toward zero by the int cast.
        /// </summary>
        public Rectangle BoundRectangle {
            get {
                int left = (int)(Position.X - FrameCenter.X + LocalBound.X);
                int top = (int)(Position.Y - FrameCenter.Y + LocalBound.Y);

                return new Rectangle(left, top, LocalBound.Width, LocalBound.Height);
            }
        }

        /// <summary>
        /// The same box built from StaraPozycja, which both physics methods store before applying
        /// velocity. It therefore gives the player's box at the start of the latest physics step,
        /// for comparing against the moved box.
        /// </summary>
        public Rectangle OldBoundRectangle {
            get {
                int left = (int)(StaraPozycja.X - FrameCenter.X + LocalBound.X);
                int top = (int)(StaraPozycja.Y - FrameCenter.Y + LocalBound.Y);

                return new Rectangle(left, top, LocalBound.Width, LocalBound.Height);
            }
        }

        public float WaitTime {
            get { return waittime; }
            set { waittime = value; }
        }

        public float XDirection {
            get { return xdirection; }
            set { xdirection = value; }
        }

        public float YDirection {
            get { return ydirection; }
            set { ydirection = value; }
        }
        #endregion

        #region Statystyki Normalnego gracza

        #region Os X
        /// <summary>
        /// HandlePhysic reads this set every frame in normal form. MoveAcceleration times dt is
        /// added to velocity.X, then the drag factor multiplies it. At 60 frames per second with
        /// the defaults, holding a direction on the ground settles where v = (v + 233.3) * 0.58,
        /// about 322 units per second. That is below the MaxMoveSpeed clamp of 500.
        /// </summary>
        [Category("Player normalny Os X"), Description("Akceleracja na poruszanie sie ")]
        public float MoveAcceleration {
            get { return moveAcceleration; }
            set { moveAcceleration = value; }
        }

        [Category("Player normalny Os X"), Description("maksymalna predkosc playera")]
        public float MaxMoveSpeed {
            get { return maxMoveSpeed; }
            set { maxMoveSpeed = value; }
        }

        [Category("Player normalny Os X"), Description("Dodatkowe przyspieszenie przy chodzeniu")]
        public float GroundDragFactor {
            get { return groundDragFactor; }
            set { groundDragFactor = value; }
        }

        [Category("Player normalny Os X"), Description("Kontrola playera w locie")]
        public float AirDragFactor {
            get { return airDragFactor; }
            set { airDragFactor = value; }
        }
        #endregion

        #region Os Y
        /// <summary>
        /// For a held jump, DoJump keeps velocity.Y at JumpLaunchVelocity * JumpControlPower, -4500
        /// * 0.08 = -360, until JumpTime passes MaxJumpTime (0.35 s). Gravity adds
        /// GravityAcceleration * dt every frame, and the result is clamped to plus or minus
        /// MaxFallSpeed. For trampoline jumps, JumpControlPower is used as an exponent instead (see
        /// DoJump).
        /// </summary>
        [Category("Player normalny Os Y"), Description("Czas skoku")]
        public float MaxJumpTime {
            get { return maxJumpTime; }
            set { maxJumpTime = value; }
        }

        [Category("Player normalny Os Y"), Description("Sila skoku")]
        public float JumpLaunchVelocity {
            get { return jumpLaunchVelocity; }
            set { jumpLaunchVelocity = value; }
        }

        [Category("Player normalny Os Y"), Description("Przyciaganie ziemskie")]
        public float GravityAcceleration {
            get { return gravityAcceleration; }
            set { gravityAcceleration = value; }
        }

        [Category("Player normalny Os Y"), Description("Dodatkowy czas opadania")]
        public float MaxFallSpeed {
            get { return maxFallSpeed; }
            set { maxFallSpeed = value; }
        }

        [Category("Player normalny Os Y"), Description("Sila wybicia")]
        public float JumpControlPower {
            get { return jumpControlPower; }
            set { jumpControlPower = value; }
        }
        #endregion
        #endregion

        #region Statystyki Demoniczneo gracza

        #region Os X
        /// <summary>
        /// DemonHandlePhysic and DemonDoJump read this set in demon form. The defaults match the
        /// normal set except for drag 0.627, which gives a ground top speed near 392 at 60 frames
        /// per second (v = (v + 233.3) * 0.627), and a control power of 0.09, which gives a
        /// held-jump speed of -405. DGroundDragFactor is also used by normal form during the toxin
        /// boost.
        /// </summary>
        [Category("Player demoniczny Os X"), Description("Akceleracja na poruszanie sie ")]
        public float DMoveAcceleration {
            get { return dmoveAcceleration; }
            set { dmoveAcceleration = value; }
        }

        [Category("Player demoniczny Os X"), Description("maksymalna predkosc playera")]
        public float DMaxMoveSpeed {
            get { return dmaxMoveSpeed; }
            set { dmaxMoveSpeed = value; }
        }

        [Category("Player demoniczny Os X"), Description("Dodatkowe przyspieszenie przy chodzeniu")]
        public float DGroundDragFactor {
            get { return dgroundDragFactor; }
            set { dgroundDragFactor = value; }
        }

        [Category("Player demoniczny Os X"), Description("Kontrola playera w locie")]
        public float DAirDragFactor {
            get { return dairDragFactor; }
            set { dairDragFactor = value; }
        }

        #endregion

        #region Os Y

        [Category("Player demoniczny Os Y"), Description("Czas skoku")]
        public float DMaxJumpTime {
            get { return dmaxJumpTime; }
            set { dmaxJumpTime = value; }
        }

        [Category("Player demoniczny Os Y"), Description("Sila skoku")]
        public float DJumpLaunchVelocity {
            get { return djumpLaunchVelocity; }
            set { djumpLaunchVelocity = value; }
        }

        [Category("Player demoniczny Os Y"), Description("Przyciaganie ziemskie")]
        public float DGravityAcceleration {
            get { return dgravityAcceleration; }
            set { dgravityAcceleration = value; }
        }

        [Category("Player demoniczny Os Y"), Description("Dodatkowy czas opadania")]
        public float DMaxFallSpeed {
            get { return dmaxFallSpeed; }
            set { dmaxFallSpeed = value; }
        }

        [Category("Player demoniczny Os Y"), Description("Sila wybicia")]
        public float DJumpControlPower {
            get { return djumpControlPower; }
            set { djumpControlPower = value; }
        }

        #endregion

        #endregion

        public Vector2 Velocity {
            get { return velocity; }
            set { velocity = value; }
        }

        public SpriteEffects PlayerSide {
            get { return playerside; }
            set { playerside = value; }
        }

        /// <summary>
        /// When the player is not immune, UpdateNormal tints the sprite with NormalColor and
        /// UpdateDemon with DeadColor. The constructor and RetriveData set both to white.
        /// </summary>
        public Color NormalColor {
            get { return normalcolr; }
            set { normalcolr = value; }
        }

        public Color DeadColor {
            get { return deadcolor; }
            set { deadcolor = value; }
        }

        /// <summary>
        /// Hit points for non-forced damage in PrepareDie. On a non-bonus level each hit removes
        /// one, and reaching 0 kills: 3, 2, 1, then death. Gem and toxin refills keep it at most 3,
        /// and revival and Restart set it back to 3.
        /// </summary>
        public int HpCount = 3;

        /// <summary>
        /// Set by CrateLight to the same colour given to NormalToxinLight.
        /// </summary>
        public Color ToxinLightColor = Color.White;

        /// <summary>
        /// Biometr is a countdown in seconds that keeps the last horizontal input in effect after
        /// release. While left or right is held, Update resets it to biometrvar (0.3). Once
        /// released, it loses dt each frame until it reaches BiometrMin (0.02), which clears
        /// BiometrActive: about 17 frames at 60 per second. Until then CzasLewo and CzasPrawo are
        /// not cleared, and a fall can still show the air-move animation.
        /// </summary>
        private float Biometr = 0.5f;
        private float biometrvar = 0.3f;
        private float BiometrMin = 0.02f;

        /// <summary>
        /// opuznienieboku is the time in seconds a side direction must be held in the air before
        /// the air-move animation starts. opuznieniespadania is how long the player must be
        /// airborne before the sprite code leaves the falling animation for any other choice.
        /// </summary>
        private float opuznienieboku = 0.05f;
        private float opuznieniespadania = 0.5f;

        private EFazyLotu FazaLotu = EFazyLotu.GraczLeciWGora;

        /// <summary>
        /// Written by both physics methods before velocity is applied. It is the source for
        /// OldBoundRectangle.
        /// </summary>
        public Vector2 StaraPozycja = Vector2.Zero;

        /// <summary>
        /// Update sets this back to true on every frame. PlayerTryToChange and the blocked-switch
        /// check in Update only proceed while it is true, so clearing it has effect only until the
        /// next Update.
        /// </summary>
        public bool PlayerCanChange = true;

        #region Przyciski

        /// <summary>
        /// Gamepad bindings, read from player one's pad. Left, right, up and down each accept the
        /// D-pad button or its left-stick counterpart in the _1 set. HandleIntput checks the pad's
        /// A button directly for jumping, while DemonHandleIntput reads BJump. BChange1 is read
        /// through GameKeyboard for the world switch.
        /// </summary>
        public Buttons BJump = Buttons.A;
        public Buttons BUse = Buttons.X;
        public Buttons BChange1 = Buttons.RightShoulder;
        public Buttons BLeft = Buttons.DPadLeft;
        public Buttons BRight = Buttons.DPadRight;
        public Buttons BUp = Buttons.DPadUp;
        public Buttons BDown = Buttons.DPadDown;

        public Buttons BLeft_1 = Buttons.LeftThumbstickLeft;
        public Buttons BRight_1 = Buttons.LeftThumbstickRight;
        public Buttons BUp_1 = Buttons.LeftThumbstickUp;
        public Buttons BDown_1 = Buttons.LeftThumbstickDown;

        #endregion

        #region zmienne normalnego playera

        float moveAcceleration = 14000.0f;
        float maxMoveSpeed = 500f;
        float groundDragFactor = 0.58f;
        float airDragFactor = 0.58f;

        float maxJumpTime = 0.35f;
        /// <summary>
        /// Negative because Y grows downward: gravity is added as a positive amount, and jumps
        /// replace velocity.Y with a negative one.
        /// </summary>
        float jumpLaunchVelocity = -4500.0f;

        float gravityAcceleration = 3400.0f;
        float maxFallSpeed = 455.0f;
        float jumpControlPower = 0.08f;

        #endregion

        #region zmienne demonicznego playera

        float dmoveAcceleration = 14000.0f;
        float dmaxMoveSpeed = 500f;
        float dgroundDragFactor = 0.627f;
        float dairDragFactor = 0.627f;

        float dmaxJumpTime = 0.35f;
        float djumpLaunchVelocity = -4500.0f;

        float dgravityAcceleration = 3400.0f;
        float dmaxFallSpeed = 455.0f;
        float djumpControlPower = 0.09f;

        #endregion

        #region zmienne ogolne

        /// <summary>
        /// Rate per second at which Update brings a negative UnGravity back to 0. For example,
        /// UnGravity -50 reaches 0 after 0.5 seconds and is then held at 0.
        /// </summary>
        public float AntiGravitation = 100f;

        /// <summary>
        /// SaveData writes these first, as ObID and Ver.
        /// </summary>
        public short obid = 2;
        private byte ver = 1;

        #endregion

        #region Zmienne w menu
        /// <summary>
        /// Destination stored by PlayerTeleport. The teleport branch of each form update moves the
        /// player here once AniPlayer reports IsFinished_1.
        /// </summary>
        public Vector2 TeleportPosition = Vector2.Zero;
        #endregion

        #region Stan gracza

        /// <summary>
        /// Particle effect owned by the player. Update copies PlayerIsImmune into its Sterowanie,
        /// updates it and passes it to Scene.AddObject every frame, so it follows immunity after
        /// each hit.
        /// </summary>
        public ObiectPointParticle ParticlaGiniecia;
        public bool PlayerIsChangedTotem;
        /// <summary>
        /// Set by EditorPlayerSwitch so that the next Update runs one form update even outside game
        /// mode. That Update then clears it.
        /// </summary>
        private bool EditorChange;
        /// <summary>
        /// NormalGetToxin is raised by a toxin pickup in normal form and lowered by Update after
        /// NormalBostTime seconds. NormalGetTimer counts toward that limit and restarts at 0 on
        /// each pickup.
        /// </summary>
        public bool NormalGetToxin;
        public float NormalGetTimer;
        /// <summary>
        /// Created by CrateLight. No other method in this class reads or writes it.
        /// </summary>
        public Light NormalToxinLight;
        /// <summary>
        /// Seconds since immunity began. Update ends immunity at 1.8, and both form updates use the
        /// ratio to fade the red tint.
        /// </summary>
        private float PlayerImmuneTime;
        public bool PlayerIsImmune;
        /// <summary>
        /// Update stores IsOnGround in OldIsOnGround before the form update runs physics, and
        /// UpdateNormal stores it in NewIsOnGround afterwards. A change from false to true marks
        /// the frame of landing.
        /// </summary>
        public bool OldIsOnGround;
        public bool NewIsOnGround;

        private Level level;
        private int playerversion;

        /// <summary>
        /// HandleCollision clears this at its start, so between physics steps it describes only the
        /// most recent step's contacts.
        /// </summary>
        public bool IsOnGround;
        /// <summary>
        /// AutoJump and AutoJumpMaxTime drive trampoline launches started by PlayerJump. IsJumping
        /// is the jump input of the current frame, and WasJumping is its value on the previous
        /// physics step. JumpTime is the seconds since the current jump began, and 0 when no jump
        /// is running.
        /// </summary>
        public bool AutoJump;
        public float AutoJumpMaxTime;
        public bool IsJumping;
        public bool WasJumping;
        public float JumpTime;

        /// <summary>
        /// Timers fed by Update. CzasLewo and CzasPrawo grow while left or right is held and
        /// survive until Biometr runs out. CzasGura and CzasDul grow while looking up or down.
        /// CzasStania grows while no direction is held and no jump is running. CzaswPowietrzu grows
        /// while off the ground.
        /// </summary>
        private float CzasLewo;
        private float CzasPrawo;
        private float CzasGura;
        private float CzasDul;
        public float CzasStania;
        private float CzaswPowietrzu;
        private bool BiometrActive;

        public bool ActionButton;
        public bool isnormal;
        public bool PrepareToChange;
        /// <summary>
        /// HandleCollision sets this to the bottom of the collision box at the end of each
        /// collision pass.
        /// </summary>
        public float ProviousButton;

        /// <summary>
        /// The constructor and RetriveData copy these from RunAnimation. BoundRectangle is built
        /// only from them, so the collision box keeps the same size and offset whichever animation
        /// is playing.
        /// </summary>
        private Rectangle LocalBound;
        private int FrameHeight;
        private int FrameWidth;
        private Vector2 FrameCenter;

        /// <summary>
        /// Wall state used by demon form. HandleCollision clears IsWall, WallCount, CanGoWall and
        /// LastWall before testing, and CollisionAct sets IsWall and increments WallCount for each
        /// Wall contact reported to it. DemonHandlePhysic reads these flags on the following step
        /// to attach to, climb and leave walls.
        /// </summary>
        public bool IsOnWall;
        public bool IsGoingWall;
        public bool IsWall;
        public bool IsInAir;
        public int WallCount;
        public Rectangle WallRectangle;
        public bool WallFinished;
        public bool LastWall;
        public bool IsLookUp;
        public bool IsLookDown;
        public bool PreparingToDie;

        /// <summary>
        /// Chosen by CalculateDieAnimation when the player dies. It selects which pair of death
        /// animations the death sequence plays.
        /// </summary>
        public EDieAnimation DieAniType;

        private float xdirection;
        private float ydirection;

        private KeyboardState KeyState;
        public Keys KeyJump;
        public Keys KeyLeft;
        public Keys KeyRight;
        public Keys KeyUse;
        public Keys KeyUp;
        public Keys KeyDown;
        public Keys KeyLeft_1;
        public Keys KeyRight_1;
        public Keys KeyUp_1;
        public Keys KeyDown_1;
        /// <summary>
        /// Kept from the last input read, and not refreshed while LockKeyboard returns early.
        /// </summary>
        public GamePadState PadState;

        private Vector2 velocity;
        private AnimationPlayer AniPlayer;
        private SpriteEffects playerside;
        public Color normalcolr;

        private Animation RunAnimation;
        private Animation StayAnimation;
        private Animation JumpAnimation;
        private Animation JumpPrepareAnimation;
        private Animation JumpPrepareAnimationDown;
        private Animation JumpAnimationDown;
        private Animation DieAnimation;
        private Animation StayToLongPrepare;
        private Animation StayToLong;
        private Animation AirMovePrepare;
        private Animation AirMove;
        private Animation Teleportation;
        private Animation PlayerUp;
        private Animation PlayerDown;
        /// <summary>
        /// NormalInAir is set on the first frame of a normal jump and cleared by HandleCollision on
        /// landing. NormalInAirTime counts flight time, so UpdateNormal keeps the jump animation
        /// for the first 0.7 seconds.
        /// </summary>
        public bool NormalInAir;
        public float NormalInAirTime;

        private Color deadcolor;
        private Animation DRunAnimation;
        private Animation DStayAnimation;
        private Animation DJumpAnimation;
        private Animation DDieAnimation;
        private Animation DJumpPrepareAnimation;
        private Animation DJumpPrepareAnimationDown;
        private Animation DJumpAnimationDown;
        private Animation DWall;
        private Animation DStayToLongPrepare;
        private Animation DStayToLong;
        private Animation DAirMovePrepare;
        private Animation DAirMove;
        private Animation DTeleportation;
        private Animation DPlayerUp;
        private Animation DPlayerDown;
        /// <summary>
        /// The demon counterparts of NormalInAir and NormalInAirTime. They are set in DemonDoJump,
        /// cleared on landing, and also cleared by Restart.
        /// </summary>
        public bool DemonInAir;
        public float DemonInAirTime;

        /// <summary>
        /// Guards the change sound so it plays once per form change; the change branch clears it
        /// when the animation ends.
        /// </summary>
        private bool ChangeSound;
        public bool PrepareToTeleport;
        /// <summary>
        /// While true, both input handlers clear all input flags and return without reading
        /// devices. Update clears it in edit mode, and the teleport branch clears it when the
        /// teleport animation finishes.
        /// </summary>
        public bool LockKeyboard;
        /// <summary>
        /// Vertical offset added to Position.Y at each physics step, before rounding. A negative
        /// value lifts the player by that amount each frame while Update decays it toward 0 at
        /// AntiGravitation per second. Death, teleport and DisableJumping zero it.
        /// </summary>
        public float UnGravity;
        /// <summary>
        /// Start and respawn point, set by ChangeParametrs, EditorPlayerSwitch and RetriveData.
        /// Restart moves the player back here.
        /// </summary>
        public Vector2 StartupPosition;
        public CheckPoint checkpoint;
        /// <summary>
        /// Set on the last frame of the death animation and cleared by Restart.
        /// </summary>
        public bool ChangeMyPosition;

        #endregion

        #endregion

        #region Konstruktor i restart poziomu

        /// <summary>
        /// Leaves level, animations and particles unset. RetriveData builds the animations and
        /// particles, but the level must still be supplied through MyLevel.
        /// </summary>
        public Player() { }

        /// <summary>
        /// Order matters here. The animations are created before AniPlayer plays one and before the
        /// hitbox fields are copied from RunAnimation, and CrateLight runs last because it passes
        /// this player to the light.
        /// </summary>
        public Player(Level _Level) {
            MyLevel = _Level;
            Collision = ECollisionType.Player;
            ObiectColor = Color.White;
            Name = "Player";
            IsAlive = true;
            SceneLayer = 8;
            playerversion = 1;

            // Default position. It is kept as ReturnPosition but not as StartupPosition;
            // ChangeParametrs or RetriveData sets that.
            Position = new Vector2(200f, 300f);
            velocity = Vector2.Zero;
            IsNormal = true;
            ReturnPosition = Position;
            WaitTime = 4f;
            LoadKeyboard();
            NormalColor = Color.White;
            RunAnimation = new Animation("Player.run_1", GameServices.StaticMemory, true);
            StayAnimation = new Animation("Player.stay_1", GameServices.StaticMemory, true);
            JumpPrepareAnimation = new Animation("Player.jump_prepare_1", GameServices.StaticMemory, false);
            JumpAnimation = new Animation("Player.air_1", GameServices.StaticMemory, true);
            JumpPrepareAnimationDown = new Animation("Player.jump_prepare_down", GameServices.StaticMemory, false);
            JumpAnimationDown = new Animation("Player.air_1_down", GameServices.StaticMemory, true);
            DieAnimation = new Animation("Player.dead_1", GameServices.StaticMemory, false);

            StayToLongPrepare = new Animation("Player.no_st_pre_1", GameServices.StaticMemory, false);
            StayToLong = new Animation("Player.no_st_1", GameServices.StaticMemory, true);
            AirMovePrepare = new Animation("Player.no_air_mov_prep_1", GameServices.StaticMemory, false);
            AirMove = new Animation("Player.no_air_mov_1", GameServices.StaticMemory, true);
            Teleportation = new Animation("Player.no_portal", GameServices.StaticMemory, false);
            PlayerUp = new Animation("Player.no_up", GameServices.StaticMemory, false);
            PlayerDown = new Animation("Player.no_down", GameServices.StaticMemory, false);

            AniPlayer.PlayAnimation(JumpAnimation);

            // The hitbox and frame size come only from the normal run animation. The demon set
            // built below does not change them.
            LocalBound = RunAnimation.LocalBound;
            FrameWidth = RunAnimation.FrameWidth;
            FrameHeight = RunAnimation.FrameHeight;
            FrameCenter = RunAnimation.FrameCenter;

            DeadColor = Color.White;
            DRunAnimation = new Animation("Player.run_2", GameServices.StaticMemory, true);
            DStayAnimation = new Animation("Player.stay_2", GameServices.StaticMemory, true);
            DJumpPrepareAnimation = new Animation("Player.jump_prepare_2", GameServices.StaticMemory, false);
            DJumpAnimation = new Animation("Player.air_2", GameServices.StaticMemory, true);
            DJumpPrepareAnimationDown = new Animation("Player.jump_prepare_down_2", GameServices.StaticMemory, false);
            DJumpAnimationDown = new Animation("Player.air_2_down", GameServices.StaticMemory, true);
            DDieAnimation = new Animation("Player.dead_2", GameServices.StaticMemory, false);
            DWall = new Animation("Player.wall_2", GameServices.StaticMemory, true);

            DStayToLongPrepare = new Animation("Player.de_st_pre_1", GameServices.StaticMemory, false);
            DStayToLong = new Animation("Player.de_st_1", GameServices.StaticMemory, true);
            DAirMovePrepare = new Animation("Player.de_air_mov_prep_1", GameServices.StaticMemory, false);
            DAirMove = new Animation("Player.de_air_mov_1", GameServices.StaticMemory, true);
            DTeleportation = new Animation("Player.de_portal", GameServices.StaticMemory, false);
            DPlayerUp = new Animation("Player.de_up", GameServices.StaticMemory, false);
            DPlayerDown = new Animation("Player.de_down", GameServices.StaticMemory, false);

            // Landing dust effect, drawn on layer 9. UpdateNormal starts it 30 units below the
            // player's position on the frame of landing.
            MyExpolosion = new ExplosionParticle("Particles.wind4", 5, "0.0", "0,1.0,12", "0.0", "0.0", "0,1.0,3", "0.0", "180.360", "-20.20", "0.0", Color.FromNonPremultiplied(148, 125, 92, 150), "Dym z zapalki", EBlendState.AlphaBlending, new Vector2(285f, 4514f));
            MyExpolosion.SceneLayer = 9;

            // This player is passed to the particle effect, and its particles start inactive.
            // Update drives it from PlayerIsImmune from then on.
            ParticlaGiniecia = new ObiectPointParticle("Effects.fog_01", 20, "0.0", "0,15.0,15", "0.0", "0.0", "0,4.1,5", "100.300", "60.120", "-5.5", "-20.20", new Color(255, 15, 31, 65), "Dym z krysztalowej pochodni", EBlendState.Additive, new Vector2(0, 0), this, GameServices.StaticMemory);
            ParticlaGiniecia.NormalnaParticla = false;
            ParticlaGiniecia.SceneLayer = 9;
            ParticlaGiniecia.SerParticlesInactive();

            CrateLight();
        }

        /// <summary>
        /// Makes the current position the start and respawn point, and records the current form and
        /// world as the return state through SetReturnMode.
        /// </summary>
        public override void ChangeParametrs() {
            StartupPosition = Position;
            ReturnPosition = StartupPosition;
            SetReturnMode();
        }

        #endregion

        #region Update picked second screen

        /// <summary>
        /// Keys held. ColectKey adds one, GetKey spends one, and Restart clears them.
        /// </summary>
        public int MyKeys;

        public bool CanGoWall;

        public ExplosionParticle MyExpolosion;

        /// <summary>
        /// Runs once per frame. It advances timers, runs the form update, updates the input-hold
        /// timers, decides whether a world switch is blocked, and finally advances the animation
        /// and registers the player and its particles with the scene.
        /// </summary>
        public override void Update(MyGameTime time, bool parametr) {
            // In edit mode the keyboard lock is always released.
            if (Scene.SceneMode == EGameMode.EditMode) {
                LockKeyboard = false;
            }
            float dt = (float)time.ElapsedGameTime.TotalSeconds;
            // Captured before any physics runs this frame, so UpdateNormal can compare it with the
            // value after HandleCollision.
            OldIsOnGround = IsOnGround;
            // UnGravity only moves toward 0. For example, -10 with dt 1/60 becomes -8.33, and any
            // positive result is clamped back to 0.
            UnGravity += AntiGravitation * dt;
            if (UnGravity >= 0f) {
                UnGravity = 0f;
            }

            // Per-frame reset. A change request from input lives only until PlayerTryToChange
            // reads it in the same form update.
            PlayerTryChange = false;
            PlayerCanChange = true;

            // Immunity lasts 1.8 seconds from the hit. The timer restarts at 0 for the next hit.
            if (PlayerIsImmune) {
                PlayerImmuneTime += dt;
                if (PlayerImmuneTime >= 1.8f) {
                    PlayerIsImmune = false;
                    PlayerImmuneTime = 0f;
                }
            }
            // Przelacznik is raised by a form update when its change animation finishes. Clearing
            // PrepareToChange here, one frame later, lets input and the world-change check resume
            // in the new form.
            if (Przelacznik) {
                PrepareToChange = false;
                Przelacznik = false;
            }
            if (NormalInAir) {
                NormalInAirTime += dt;
            }
            if (DemonInAir) {
                DemonInAirTime += dt;
            }
            if (NormalGetToxin) {
                NormalGetTimer += dt;
                if (NormalGetTimer >= NormalBostTime) {
                    NormalGetTimer = 0;
                    NormalGetToxin = false;
                }
            }
            #region Update

            // Outside game mode the form update is skipped, except for the single pass requested
            // by EditorPlayerSwitch, so the sprite and state refresh after a form toggle in the
            // editor.
            if (Scene.SceneMode == EGameMode.GameMode || EditorChange == true) {
                if (IsNormal == true) {
                    this.UpdateNormal(time, dt);
                } else {
                    this.UpdateDemon(time, dt);
                }
                if (EditorChange == true) {
                    EditorChange = false;
                }
            }

            #endregion

            #region Biometr

            // The countdown runs before the direction checks below, so a held direction always
            // restarts Biometr at the full BiometrVar.
            if (BiometrActive == true) {
                Biometr -= dt;
                if (Biometr <= BiometrMin) {
                    BiometrActive = false;
                }
            }

            // Holding left adds to CzasLewo. After release it is cleared only once Biometr has
            // expired, so briefly letting go keeps the accumulated time.
            if (XDirection == -1) {
                CzasLewo += dt;
                Biometr = BiometrVar;
                BiometrActive = true;
            } else {
                if (BiometrActive == false) {
                    CzasLewo = 0f;
                }
            }

            if (XDirection == 1) {
                Biometr = BiometrVar;
                BiometrActive = true;
                CzasPrawo += dt;
            } else {
                if (BiometrActive == false) {
                    CzasPrawo = 0f;
                }
            }
            if (IsLookUp) {
                CzasGura += dt;
            } else {
                CzasGura = 0f;
            }
            if (IsLookDown) {
                CzasDul += dt;
            } else {
                CzasDul = 0f;
            }
            // Standing time counts only while no direction is held. A running jump also resets it,
            // so the long-idle animation needs 10 seconds without movement or jumping.
            if (XDirection == 0) {
                CzasStania += dt;
            } else {
                CzasStania = 0f;
            }
            if (JumpTime > 0f) {
                CzasStania = 0f;
            }
            // Landing clears the air timer and cancels Biometr at once, so the side-input memory
            // does not carry over to the next fall.
            if (IsOnGround == false) {
                CzaswPowietrzu += dt;
            } else {
                CzaswPowietrzu = 0f;
                Biometr = 0f;
                BiometrActive = false;
            }

            #endregion

            #region Zmiana swiata

            // level.PlayerCantChange starts false each frame. On two-world levels in game mode it
            // becomes the opposite of IsPosibleChange for the other world. When the player is
            // dead, mid-change, teleporting, or PlayerCanChange is false, the check is skipped and
            // the flag ends up true.
            level.PlayerCantChange = false;
            if (level.LevelType == ELevelType.TwoWorld) {
                if (Scene.SceneMode == EGameMode.GameMode) {
                    bool PlayerCantChange = false;
                    if (PlayerCanChange && IsAlive && !PrepareToChange && !PrepareToTeleport) {
                        if (level.WorldType == ECurrentWorld.NormalWorld) {
                            PlayerCantChange = IsPosibleChange(ECurrentWorld.DemonWorld);
                        } else {
                            if (level.WorldType == ECurrentWorld.DemonWorld) {
                                PlayerCantChange = IsPosibleChange(ECurrentWorld.NormalWorld);
                            }
                        }
                    }
                    if (PlayerCantChange == true) {
                        level.PlayerCantChange = false;
                    } else {
                        level.PlayerCantChange = true;
                    }
                }
            }


            #endregion

            // The animation advances after the form update has chosen it.
            AniPlayer.UpdatePlayer(time);
            Scene.AddObject(this);


            ParticlaGiniecia.Sterowanie = PlayerIsImmune;
            ParticlaGiniecia.Update(time, true);
            Scene.AddObject(ParticlaGiniecia);

        }

        #region Update Normal Player
        /// <summary>
        /// Aktualizuje fizyke i logike normalnego gracza
        /// </summary>
        /// <param name="time"></param>
        public void UpdateNormal(MyGameTime time, float dt) {
            #region czy gracz zyje i czy nie stoi na totemie
            // Input is skipped while changing form or teleporting, but physics still runs so
            // collision keeps applying. HandlePhysic zeroes velocity during a teleport.
            if (IsAlive) {
                if (!PrepareToChange && !PrepareToTeleport) {
                    HandleIntput(time);
                }
                HandlePhysic(time);


                if (!PrepareToChange && !PrepareToTeleport) {
                    PlayerTryToChange();
                }

                #region Stanie na totemie i czesc odpowiedzialna za zmiane swiata
                // PrepareToChange is set by PrepareToChengePlayer. While it holds, directions are
                // forced to 0 and the change sound plays once. The normal-to-demon death animation
                // pair plays, and when it finishes the form flips and Przelacznik tells the next
                // Update to clear PrepareToChange.
                if (PrepareToChange == true) {
                    if (!PrepareToTeleport) {
                        XDirection = 0f;
                        YDirection = 0f;

                        if (ChangeSound == false) {
                            GameSounds.PlayCue("change");
                            ChangeSound = true;
                        }

                        AniPlayer.PlayAnimation(DieAnimation, DDieAnimation, false);
                        if (AniPlayer.IsFinished == true) {
                            Przelacznik = true;
                            IsNormal = false;
                            ChangeSound = false;
                        }


                    }
                }
                #endregion
            }

            #endregion
            #region Teleportacja
            // The teleport animation runs in two parts. When the first part ends (IsFinished_1),
            // the player jumps to TeleportPosition and the level is asked to restart its camera.
            // When the whole animation ends, the teleport flags clear.
            if (PrepareToTeleport) {
                AniPlayer.PlayAnimation(Teleportation, Teleportation, false);
                if (AniPlayer.IsFinished_1 == true) {
                    Position = TeleportPosition;
                    RestartCamera();
                }
                if (AniPlayer.IsFinished == true) {
                    PrepareToTeleport = false;
                    LockKeyboard = false;
                }
            }
            #endregion
            #region Odswiezenie Koloru
            // The red tint fades with immunity. KE is 0.4 + 0.4 * (1 - t / 1.8), so it is 0.8 at
            // the hit, 0.6 at 0.9 s and 0.4 at the end. The multiply scales all four colour
            // channels, alpha included.
            if (PlayerIsImmune == true) {
                float SK = PlayerImmuneTime / 1.8f;
                float KE = 0.4f + 0.4f * (1f - SK);
                ObiectColor = Color.Red * KE;
            } else {
                ObiectColor = NormalColor;
            }
            #endregion
            // The sprite choice is skipped during a form change or teleport, because those
            // sequences set the animation themselves.
            if (!PrepareToChange && !PrepareToTeleport) {

                #region rysowanie duszka
                if (IsAlive == true) {
                    if (IsOnGround == true) {
                        if (XDirection != 0) {
                            // The run animation needs both a held direction and a horizontal speed
                            // above 0.02. Pushing into a wall, where HandlePhysic zeroes
                            // velocity.X, shows the standing or looking animations instead.
                            if (Math.Abs(Velocity.X) - 0.02f > 0.0f) {
                                this.AniPlayer.PlayAnimation(this.RunAnimation);
                            } else if (IsLookDown == true || IsLookUp == true) {

                                if (IsLookDown == true) {
                                    AniPlayer.PlayAnimation(PlayerDown);
                                } else {
                                    AniPlayer.PlayAnimation(PlayerUp);
                                }
                            } else {
                                // After 10 seconds of CzasStania the two-part long-idle animation
                                // replaces the plain idle.
                                if (CzasStania >= 10f) {
                                    AniPlayer.PlayAnimation(StayToLongPrepare, StayToLong);
                                } else {
                                    AniPlayer.PlayAnimation(StayAnimation);
                                }
                            }
                        } else {
                            if (IsLookDown == true || IsLookUp == true) {

                                if (IsLookDown == true) {
                                    AniPlayer.PlayAnimation(PlayerDown);
                                } else {
                                    AniPlayer.PlayAnimation(PlayerUp);
                                }
                            } else {
                                if (CzasStania >= 10f) {
                                    AniPlayer.PlayAnimation(StayToLongPrepare, StayToLong);
                                } else {
                                    AniPlayer.PlayAnimation(StayAnimation);
                                }
                            }

                        }
                    } else if (JumpTime > 0f) {
                        // A running jump keeps the jump animation until JumpTime is reset by
                        // release, timeout or DisableJumping.
                        AniPlayer.PlayAnimation(JumpPrepareAnimation, JumpAnimation);
                    } else if (NormalInAir == true) {
                        // During the first 0.7 seconds after a jump started, CzaswPowietrzu is
                        // held at 0 and the current animation is kept. After that, the same fall
                        // choice is made as for walking off a ledge.
                        if (NormalInAirTime >= 0.7f) {
                            if (XDirection == 0 || CzaswPowietrzu < OpuznienieSpadania) {
                                if (CzaswPowietrzu < OpuznienieSpadania) {
                                    AniPlayer.PlayAnimation(JumpPrepareAnimationDown, JumpAnimationDown);
                                } else {
                                    if (BiometrActive == true) {
                                        AniPlayer.PlayAnimation(AirMovePrepare, AirMove);
                                    } else {
                                        AniPlayer.PlayAnimation(JumpPrepareAnimationDown, JumpAnimationDown);
                                    }
                                }
                            } else {
                                if (CzasLewo > OpuznienieBoku || CzasPrawo > OpuznienieBoku) {
                                    AniPlayer.PlayAnimation(AirMovePrepare, AirMove);
                                } else {
                                    CzaswPowietrzu = 0f;
                                }
                            }
                        } else {
                            CzaswPowietrzu = 0f;
                        }
                    } else {
                        // Walked off a ledge, with no jump flag set. For the first
                        // OpuznienieSpadania (0.5) seconds the falling animation shows. After
                        // that, with no side input, the air-move animation shows while Biometr is
                        // still active, otherwise the fall continues. With side input held longer
                        // than OpuznienieBoku, air-move shows; otherwise the air timer restarts.
                        if (XDirection == 0 || CzaswPowietrzu < OpuznienieSpadania) {
                            if (CzaswPowietrzu < OpuznienieSpadania) {
                                AniPlayer.PlayAnimation(JumpPrepareAnimationDown, JumpAnimationDown);
                            } else {
                                if (BiometrActive == true) {
                                    AniPlayer.PlayAnimation(AirMovePrepare, AirMove);
                                } else {
                                    AniPlayer.PlayAnimation(JumpPrepareAnimationDown, JumpAnimationDown);
                                }
                            }
                        } else {
                            if (CzasLewo > OpuznienieBoku || CzasPrawo > OpuznienieBoku) {
                                AniPlayer.PlayAnimation(AirMovePrepare, AirMove);
                            } else {
                                CzaswPowietrzu = 0f;
                            }
                        }
                    }
                } else if (IsAlive == false) {
                    // A dead player enters the death sequence below on this same frame.
                    PreparingToDie = true;
                }
                #endregion
            }
            #region Obumieranie playera

            // Each frame of dying cancels wall, jump and trampoline state and plays the death pair
            // chosen by CalculateDieAnimation. Its first animation is the current form and its
            // second is the return form.
            if (PreparingToDie == true) {

                #region Wygaszanie
                CurrentTime = 0f;
                IsOnWall = false;
                JumpTime = 0f;
                AutoJump = false;

                switch (DieAniType) {
                    case EDieAnimation.Demon:
                        AniPlayer.PlayAnimation(DDieAnimation, DDieAnimation, false);
                        break;
                    case EDieAnimation.DemonToNormal:
                        AniPlayer.PlayAnimation(DDieAnimation, DieAnimation, false);
                        break;
                    case EDieAnimation.Normal:
                        AniPlayer.PlayAnimation(DieAnimation, DieAnimation, false);
                        break;
                    case EDieAnimation.NormalTodemon:
                        AniPlayer.PlayAnimation(DieAnimation, DDieAnimation, false);
                        break;
                    default:
                        break;
                }

                // On the death animation's last frame, the level updates its items and restarts if
                // AutoDie is set. The return world switch is requested, the position flag is
                // raised and health is refilled.
                if (AniPlayer.OstatniaKlatka == true) {
                    this.level.PlayerDieItemsUpdate();
                    if (MyLevel.AutoDie == true) {
                        MyLevel.RestartLevel = true;
                    }
                    PlayerReturnChange();
                    ChangeMyPosition = true;
                    HpCount = 3;
                }
                #endregion

                #region Wskrzeszanie

                // When the animation completes, the player revives in the return form recorded by
                // SetReturnMode or SetTotem.
                if (AniPlayer.IsFinished == true) {
                    IsAlive = true;
                    PreparingToDie = false;
                    ChangePlayer();
                }

                #endregion
            }
            #endregion

            // Landing detection. Old is captured in Update before physics and New after
            // HandleCollision, so false then true starts the dust effect 30 units below the
            // position. The effect is updated every normal-form frame so it keeps animating.
            NewIsOnGround = IsOnGround;

            if (OldIsOnGround == false && NewIsOnGround == true) {
                MyExpolosion.StartExpolosion(new Vector2(position.X, position.Y + 30));
            }
            MyExpolosion.Update(time, true);
        }

        #endregion

        #region Update Demon Player
        /// <summary>
        /// Aktualizuje fizyke i logike deominicznego gracza
        /// </summary>
        /// <param name="time"></param>
        public void UpdateDemon(MyGameTime time, float dt) {
            #region czy gracz zyje i czy nie stoi na totemie
            if (IsAlive) {
                if (!PrepareToChange && !PrepareToTeleport) {
                    // Same gating as normal form. Input stops during a change or teleport while
                    // physics and collision continue.
                    DemonHandleIntput(time);
                }
                DemonHandlePhysic(time);

                if (!PrepareToChange && !PrepareToTeleport) {
                    PlayerTryToChange();
                }

                #region Stanie na totemie i czesc odpowiedzialna za zmiane swiata
                // The demon-to-normal change runs the death pair in the opposite order, and when
                // it ends the form becomes normal.
                if (PrepareToChange == true) {
                    if (!PrepareToTeleport) {
                        XDirection = 0f;
                        YDirection = 0f;

                        if (ChangeSound == false) {
                            GameSounds.PlayCue("change");
                            ChangeSound = true;
                        }

                        AniPlayer.PlayAnimation(DDieAnimation, DieAnimation, false);
                        if (AniPlayer.IsFinished == true) {
                            Przelacznik = true;
                            IsNormal = true;
                            ChangeSound = false;
                        }
                    }
                }
                #endregion
            }

            #endregion
            #region Teleportacja
            // Same two-part teleport as normal form, using the demon teleport animation for both
            // parts.
            if (PrepareToTeleport) {
                AniPlayer.PlayAnimation(DTeleportation, DTeleportation, false);
                if (AniPlayer.IsFinished_1 == true) {
                    Position = TeleportPosition;
                    RestartCamera();
                }
                if (AniPlayer.IsFinished == true) {
                    PrepareToTeleport = false;
                    LockKeyboard = false;
                }
            }
            #endregion
            #region Odswiezenie Koloru
            // Same immunity fade as normal form. Outside immunity the tint is DeadColor.
            if (PlayerIsImmune == true) {
                float SK = PlayerImmuneTime / 1.8f;
                float KE = 0.4f + 0.4f * (1f - SK);
                ObiectColor = Color.Red * KE;
            } else {
                ObiectColor = DeadColor;
            }
            #endregion
            if (!PrepareToChange && !PrepareToTeleport) {

                #region rysowanie duszka
                if (IsAlive == true) {
                    if (IsOnGround == true) {
                        if (XDirection != 0) {
                            if (Math.Abs(Velocity.X) - 0.02f > 0.0f) {
                                this.AniPlayer.PlayAnimation(this.DRunAnimation);
                            } else if (IsLookDown == true || IsLookUp == true) {

                                if (IsLookDown == true) {
                                    AniPlayer.PlayAnimation(DPlayerDown);
                                } else {
                                    AniPlayer.PlayAnimation(DPlayerUp);
                                }
                            } else {
                                if (CzasStania >= 10f) {
                                    AniPlayer.PlayAnimation(DStayToLongPrepare, DStayToLong);
                                } else {
                                    AniPlayer.PlayAnimation(DStayAnimation);
                                }
                            }
                        } else {
                            if (IsLookDown == true || IsLookUp == true) {

                                if (IsLookDown == true) {
                                    AniPlayer.PlayAnimation(DPlayerDown);
                                } else {
                                    AniPlayer.PlayAnimation(DPlayerUp);
                                }
                            } else {
                                if (CzasStania >= 10f) {
                                    AniPlayer.PlayAnimation(DStayToLongPrepare, DStayToLong);
                                } else {
                                    AniPlayer.PlayAnimation(DStayAnimation);
                                }
                            }
                        }
                    } else if (!IsOnWall) {
                        // Reached only when not on a wall. While clinging, DemonHandlePhysic has
                        // already chosen the wall animation, so nothing here replaces it.
                        if (JumpTime > 0.0f) {
                            AniPlayer.PlayAnimation(DJumpPrepareAnimation, DJumpAnimation);
                        } else if (DemonInAir == true) {
                            // Same 0.7 second hold on the jump animation after a demon jump, using
                            // DemonInAirTime.
                            if (DemonInAirTime >= 0.7f) {
                                if (XDirection == 0 || CzaswPowietrzu < OpuznienieSpadania) {
                                    if (CzaswPowietrzu < OpuznienieSpadania) {
                                        AniPlayer.PlayAnimation(DJumpPrepareAnimationDown, DJumpAnimationDown);
                                    } else {
                                        if (BiometrActive == true) {
                                            AniPlayer.PlayAnimation(DAirMovePrepare, DAirMove);
                                        } else {
                                            AniPlayer.PlayAnimation(DJumpPrepareAnimationDown, DJumpAnimationDown);
                                        }
                                    }
                                } else {
                                    if (CzasLewo > OpuznienieBoku || CzasPrawo > OpuznienieBoku) {
                                        AniPlayer.PlayAnimation(DAirMovePrepare, DAirMove);
                                    } else {
                                        CzaswPowietrzu = 0f;
                                    }
                                }
                            } else {
                                CzaswPowietrzu = 0f;
                            }
                        } else {
                            // Same fall rules as normal form for a demon that walked off a ledge
                            // or dropped from a wall: falling first, then air-move depending on
                            // Biometr or held side input.
                            if (XDirection == 0 || CzaswPowietrzu < OpuznienieSpadania) {
                                if (CzaswPowietrzu < OpuznienieSpadania) {
                                    AniPlayer.PlayAnimation(DJumpPrepareAnimationDown, DJumpAnimationDown);
                                } else {
                                    if (BiometrActive == true) {
                                        AniPlayer.PlayAnimation(DAirMovePrepare, DAirMove);
                                    } else {
                                        AniPlayer.PlayAnimation(DJumpPrepareAnimationDown, DJumpAnimationDown);
                                    }
                                }
                            } else {
                                if (CzasLewo > OpuznienieBoku || CzasPrawo > OpuznienieBoku) {
                                    AniPlayer.PlayAnimation(DAirMovePrepare, DAirMove);
                                } else {
                                    CzaswPowietrzu = 0f;
                                }
                            }
                        }
                    }
                } else if (IsAlive == false) {
                    PreparingToDie = true;
                }
                #endregion
            }
            #region Obumieranie playera

            // Same death sequence as normal form, driven by DieAniType.
            if (PreparingToDie == true) {

                #region Wygaszanie
                CurrentTime = 0f;
                IsOnWall = false;
                JumpTime = 0f;
                AutoJump = false;

                switch (DieAniType) {
                    case EDieAnimation.Demon:
                        AniPlayer.PlayAnimation(DDieAnimation, DDieAnimation, false);
                        break;
                    case EDieAnimation.DemonToNormal:
                        AniPlayer.PlayAnimation(DDieAnimation, DieAnimation, false);
                        break;
                    case EDieAnimation.Normal:
                        AniPlayer.PlayAnimation(DieAnimation, DieAnimation, false);
                        break;
                    case EDieAnimation.NormalTodemon:
                        AniPlayer.PlayAnimation(DieAnimation, DDieAnimation, false);
                        break;
                    default:
                        break;
                }

                if (AniPlayer.OstatniaKlatka == true) {
                    // The last-frame flag is cleared here so the respawn steps below run once,
                    // even if AniPlayer keeps reporting the last frame.
                    AniPlayer.OstatniaKlatka = false;
                    this.level.PlayerDieItemsUpdate();
                    if (MyLevel.AutoDie == true) {
                        MyLevel.RestartLevel = true;
                    }
                    PlayerReturnChange();
                    ChangeMyPosition = true;
                    HpCount = 3;
                }
                #endregion

                #region Wskrzeszanie

                if (AniPlayer.IsFinished == true) {
                    IsAlive = true;
                    PreparingToDie = false;
                    ChangePlayer();
                }

                #endregion
            }
            #endregion
        }
        #endregion

        #region rozne funkcje pomocnicze
        /// <summary>
        /// On two-world levels, asks the level to switch back to ReturnedWord when ReturnForm is
        /// either normal or demon. One-world levels are left alone.
        /// </summary>
        public void PlayerReturnChange() {
            if (level.LevelType == ELevelType.TwoWorld) {
                if (ReturnForm == EReturnType.PlayerNormal) {
                    level.WorldToSet = ReturnedWord;
                    level.SwitchWorld = true;
                    return;
                } else {
                    if (ReturnForm == EReturnType.PlayerDemon) {
                        level.WorldToSet = ReturnedWord;
                        level.SwitchWorld = true;
                    }
                }
            }
        }

        /// <summary>
        /// Only raises a flag; the level acts on it.
        /// </summary>
        public void RestartCamera() {
            level.RestartCamera = true;
        }

        /// <summary>
        /// Sets the form from ReturnForm on two-world levels. On one-world levels the form is kept.
        /// </summary>
        public void ChangePlayer() {
            if (level.LevelType == ELevelType.TwoWorld) {
                if (ReturnForm == EReturnType.PlayerNormal) {
                    IsNormal = true;
                    return;
                } else {
                    if (ReturnForm == EReturnType.PlayerDemon) {
                        IsNormal = false;
                    }
                }
            }
        }


        /// <summary>
        /// Ustawia dane potrzeb dla funkcji cofania sie opartej o totemy
        /// </summary>
        public void SetReturnMode() {
            // Records the current form and the level's current world as the state to return to
            // after death.
            if (IsNormal == true) {
                ReturnForm = EReturnType.PlayerNormal;
            } else {
                ReturnForm = EReturnType.PlayerDemon;
            }
            ReturnedWord = level.WorldType;
        }

        /// <summary>
        /// Funkcja wywolywana przy restarcie poziomu
        /// </summary>
        public void Restart() {
            // Puts the player back at StartupPosition in normal form and clears every movement,
            // jump, death, teleport, immunity and pickup state. It calls SetReturnMode after
            // forcing normal form, so the recorded return form is normal.
            Position = StartupPosition;
            ReturnPosition = StartupPosition;
            IsNormal = true;
            checkpoint = null;
            IsAlive = true;
            PrepareToChange = false;
            PrepareToTeleport = false;
            CurrentTime = 0f;
            IsOnWall = false;
            JumpTime = 0f;
            AutoJump = false;
            PreparingToDie = false;
            PlayerImmuneTime = 0f;
            ChangeMyPosition = false;
            UnGravity = 0f;
            PlayerIsImmune = false;
            Przelacznik = false;
            DemonInAir = false;
            DemonInAirTime = 0f;

            NormalGetToxin = false;
            NormalGetTimer = 0;

            MyKeys = 0;

            PlayerSide = SpriteEffects.None;

            AniPlayer.PlayAnimation(JumpAnimation);
            SetReturnMode();
            // Facing right with no vertical direction. The next input read overwrites both.
            XDirection = 1;
            YDirection = 0;
            WasJumping = false;
            Velocity = Vector2.Zero;
            LockKeyboard = false;
            HpCount = 3;

            GemActual = 0;
            ToxinActual = 0;
        }

        /// <summary>
        /// Flips the form from the editor and makes the current position the start point.
        /// EditorChange makes the next Update run one form update so the change shows outside game
        /// mode.
        /// </summary>
        public void EditorPlayerSwitch() {
            StartupPosition = Position;
            ReturnPosition = StartupPosition;
            IsNormal = !IsNormal;
            EditorChange = true;
            SetReturnMode();
        }

        /// <summary>
        /// Funkcja ustawiajaca dane totemu
        /// </summary>
        /// <param name="_totem"></param>
        public void SetTotem(Totem _totem) {
            // A two-world totem flips the return form, so a player returning as demon will return
            // as normal and the other way round. Otherwise DarkTotem chooses demon and any other
            // totem chooses normal.
            if (_totem.TwoWordTotem == true) {
                if (ReturnForm == EReturnType.PlayerDemon) {
                    ReturnForm = EReturnType.PlayerNormal;
                    return;
                } else {
                    if (ReturnForm == EReturnType.PlayerNormal) {
                        ReturnForm = EReturnType.PlayerDemon;
                        return;
                    }
                }
            } else {
                if (_totem.DarkTotem == true) {
                    ReturnForm = EReturnType.PlayerDemon;
                    return;
                } else {
                    ReturnForm = EReturnType.PlayerNormal;
                }
            }
        }

        #endregion

        #region Changing on totem

        float CurrentTime = 0f;
        float waittime;
        /// <summary>
        /// Raised by a form update when a change animation finishes. Update clears it together with
        /// PrepareToChange on the next frame.
        /// </summary>
        bool Przelacznik = false;

        #region Zmienne funkcyjne
        public bool PlayerTryChange = false;
        /// <summary>
        /// ReturnPosition is the respawn point, set by checkpoints, Restart, ChangeParametrs and
        /// loading. ReturnForm and ReturnedWord are the form and world used on revival.
        /// </summary>
        public Vector2 ReturnPosition = Vector2.Zero;
        public EReturnType ReturnForm;
        public ECurrentWorld ReturnedWord;
        #endregion

        #endregion

        #endregion

        #region Player change totem

        /// <summary>
        /// Sprawdza czy player nacisnal klawisz aby zmienic polozenie swiata ocz toemu
        /// </summary>
        public void PlayerTryToChange() {
            // The switch needs a request from input this frame, PlayerCanChange, a two-world
            // level, a free spot in the target world and WorldChangeEffect.CanReload. When all
            // hold, the form flips at once and the level is asked to switch to the other world.
            if (PlayerTryChange == true && PlayerCanChange == true) {
                if (level.LevelType == ELevelType.TwoWorld) {
                    if (level.WorldType == ECurrentWorld.NormalWorld) {
                        if (IsPosibleChange(ECurrentWorld.DemonWorld) == true && level.WorldChangeEffect.CanReload == true) {
                            level.WorldChangeEffect.SetWorld(ECurrentWorld.DemonWorld);
                            IsNormal = !IsNormal;
                            level.WorldToSet = ECurrentWorld.DemonWorld;
                            level.SwitchWorld = true;
                        }
                    } else {
                        if (level.WorldType == ECurrentWorld.DemonWorld) {
                            if (IsPosibleChange(ECurrentWorld.NormalWorld) == true && level.WorldChangeEffect.CanReload == true) {
                                level.WorldChangeEffect.SetWorld(ECurrentWorld.NormalWorld);
                                IsNormal = !IsNormal;
                                level.WorldToSet = ECurrentWorld.NormalWorld;
                                level.SwitchWorld = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the player's current box overlaps nothing solid in the given world.
        /// Blocking tiles are any whose collision is neither Passable nor Wall and whose area meets
        /// the box. As a side effect it stores the box in bound and clears LastWall.
        /// </summary>
        public bool IsPosibleChange(ECurrentWorld _DetectWorld) {
            bool ret = true;
            bound = BoundRectangle;
            LastWall = false;
            // Tile indices are the floor of each box edge divided by the tile size. For example,
            // with 64-unit tiles, a box from 178 to 198 covers columns 2 to 3. Right and Bottom
            // are one past the last pixel, so a box ending exactly on a tile edge also scans the
            // next tile.
            int left = (int)Math.Floor((float)bound.Left / (float)AbTile.Width);
            int right = (int)Math.Floor((float)bound.Right / (float)AbTile.Width);
            int xsad = (int)Math.Floor((float)bound.Top / (float)AbTile.Height);
            int ysad = (int)Math.Floor((float)bound.Bottom / (float)AbTile.Height);
            for (int y = xsad; y <= ysad; y++) {
                for (int x = left; x <= right; x++) {
                    Tile MyLine = level.LevelWorlds[(int)_DetectWorld].GetTile(x, y);
                    if (MyLine.Collision != ECollisionType.Passable && MyLine.Collision != ECollisionType.Wall) {
                        if (bound.Intersects(MyLine.RectArea)) {
                            ret = false;
                        }
                    }
                }
            }

            // Every object in the target world with Impassable collision that overlaps the player
            // blocks the switch.
            for (int i = 0; i < level.LevelWorlds[(int)_DetectWorld].ControlObiects.Count; i++) {
                // Each control object in the target world is read through IControlObiect for its
                // collision type and box, so every entry must implement both interfaces or the
                // cast throws.
                IObiect NewObiect = (IObiect)level.LevelWorlds[(int)_DetectWorld].ControlObiects[i];
                if (((IControlObiect)NewObiect).Collision == ECollisionType.Impassable) {
                    if (bound.Intersects(((IControlObiect)NewObiect).BoundingRectangle)) {
                        ret = false;
                    }
                }
            }
            return ret;
        }
        #endregion

        #region Picked Up from second Screen


        #region Rysowanie Playera

        /// <summary>
        /// Rysuje grafike z animacji na wlasnych Sprite'ach 
        /// 
        /// </summary>
        /// <param name="time">Zmienna slewca</param>
        public override void Draw(MyGameTime time) {
            // Draws the current animation frame at the player's position with the current facing
            // and tint.
            AniPlayer.Draw(time, position, this.PlayerSide, this.ObiectColor, 1.0f, 0.0f);
        }

        #endregion

        #region Akcje ziemianki przy probie zabicia jej
        /// <summary>
        /// Zabijaja playera
        /// </summary>
        public void PrepareDie(bool ZabijAutomatycznie = false) {
            // Immunity blocks every non-forced hit. A forced kill ignores immunity but still
            // respects the checks below.
            if (ZabijAutomatycznie == false && PlayerIsImmune == true) {
                return;
            }
            // Damage is ignored while teleporting, already dead, changing form or after the level
            // has ended.
            if (PrepareToTeleport == false)
                if (IsAlive == true)
                    if (PrepareToChange == false)

                        if (level.LevelEnd == false) {
                            // A forced kill dies immediately whatever HpCount is. It counts the
                            // death, plays the form's death sound, ends the level when AutoDie is
                            // set, picks the death animation and starts immunity.
                            if (ZabijAutomatycznie == true) {
                                level.DieCount++;
                                UnGravity = 0;
                                IsAlive = false;
                                if (IsNormal) {
                                    GameSounds.PlayCue("rocky_death");
                                } else {
                                    GameSounds.PlayCue("dark_death");
                                }

                                if (level.AutoDie == true) {
                                    level.LevelEnd = true;
                                }
                                CalculateDieAnimation();
                                PlayerIsImmune = true;
                            } else {
                                // On normal levels a non-forced hit costs one point. Only when
                                // HpCount reaches 0 does the player die; otherwise the damage
                                // sound plays and immunity starts.
                                if (level.IsBonusLevel == false) {
                                    HpCount--;
                                    if (HpCount <= 0) {
                                        level.DieCount++;
                                        UnGravity = 0f;
                                        IsAlive = false;
                                        if (IsNormal) {
                                            GameSounds.PlayCue("rocky_death");
                                        } else {
                                            GameSounds.PlayCue("dark_death");
                                        }
                                        if (level.AutoDie == true) {
                                            level.LevelEnd = true;
                                        }
                                        CalculateDieAnimation();
                                        PlayerIsImmune = true;


                                    } else {
                                        if (IsNormal) {
                                            GameSounds.PlayCue("rocky_damage");
                                        } else {
                                            GameSounds.PlayCue("dark_damage");
                                        }
                                        PlayerIsImmune = true;
                                    }

                                } else {
                                    // Bonus levels have no hit points, so any hit kills at once.
                                    level.DieCount++;
                                    UnGravity = 0f;
                                    IsAlive = false;
                                    if (IsNormal) {
                                        GameSounds.PlayCue("rocky_death");
                                    } else {
                                        GameSounds.PlayCue("dark_death");
                                    }
                                    if (level.AutoDie == true) {
                                        level.LevelEnd = true;
                                    }
                                    CalculateDieAnimation();
                                    PlayerIsImmune = true;
                                }
                            }
                        }
        }

        /// <summary>
        /// Picks the death animation pair. One-world levels use the current form only. Two-world
        /// levels combine the current form with ReturnForm: for example, a demon whose return form
        /// is normal gets DemonToNormal, which plays the demon death and then the normal one. Other
        /// level types leave DieAniType unchanged.
        /// </summary>
        public void CalculateDieAnimation() {
            if (level.LevelType == ELevelType.OneWorld) {
                if (IsNormal == true) {
                    DieAniType = EDieAnimation.Normal;
                    return;
                } else {
                    if (IsNormal == false) {
                        DieAniType = EDieAnimation.Demon;
                        return;
                    }
                }
            } else {
                if (level.LevelType == ELevelType.TwoWorld) {
                    if (ReturnForm == EReturnType.PlayerNormal && IsNormal == true) {
                        DieAniType = EDieAnimation.Normal;
                        return;
                    }
                    if (ReturnForm == EReturnType.PlayerNormal && IsNormal == false) {
                        DieAniType = EDieAnimation.DemonToNormal;
                        return;
                    }
                    if (ReturnForm == EReturnType.PlayerDemon && IsNormal == true) {
                        DieAniType = EDieAnimation.NormalTodemon;
                        return;
                    }
                    if (ReturnForm == EReturnType.PlayerDemon && IsNormal == false) {
                        DieAniType = EDieAnimation.Demon;
                        return;
                    }
                }
            }
        }
        #endregion

        #region Budowanie swiatel playera
        /// <summary>
        /// The first call only creates the light and does not add it to the scene. Each later call
        /// moves it to the player and adds it.
        /// </summary>
        Light PlayerLight;
        public void AddLight() {
            if (PlayerLight != null) {
                PlayerLight.Position = this.Position;
                Scene.AddLight(PlayerLight);
            } else {
                PlayerLight = new Light("Effects.light_05", true, Color.FromNonPremultiplied(255, 255, 255, 135), 4, Position);
            }

        }

        /// <summary>
        /// Funkcja wywolywana gdy player nacisnie przycisk ktory zmienia kierunek swiata
        /// </summary>
        public void PrepareToChengePlayer() {
            // Starts the form-change sequence played by the form updates. Ignored while dead,
            // teleporting or already changing.
            if (!PrepareToChange && !PrepareToTeleport) {
                if (IsAlive) {
                    GameSounds.PlayCue("change");
                    PrepareToChange = true;
                }
            }
        }
        #endregion

        #region Rozne funkcje pomocnicze, zwiazane z aktualizacja gracza i zdobywaniem itemow
        /// <summary>
        /// zebrano diament ( przyda sie troche do aktualizowania se statystyk )
        /// </summary>
        public void ColectGem() {
            // Each gem adds a medal point. In young mode on non-bonus levels, every second gem
            // restores one hit point up to 3. For example, at HpCount 2, two gems give 3, and
            // further pairs only reset the counter.
            level.MedalPoints += 1;
            GameSounds.PlayCue("collecting_diamond");
            if (Scene.YOUNGMODE == true && level.IsBonusLevel == false) {
                GemActual++;
                if (GemActual >= 2) {
                    GemActual = 0;
                    if (HpCount < 3) {
                        HpCount++;
                        if (HpCount > 3) {
                            HpCount = 3;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sprawdza czy istnieje jakis klucz do otwarcia kratki lub pobiera klucz jesli ma i usuwa go ze zbiorow
        /// </summary>
        /// <returns></returns>
        public bool GetKey() {
            // Spends one key when any are held and returns true; returns false with zero keys.
            if (MyKeys > 0) {
                MyKeys -= 1;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Czy jest jakis przypisany check point
        /// </summary>
        /// <returns></returns>
        public bool GetCheckPoint(CheckPoint _check) {
            // True only when a checkpoint is held and it is a different one from the argument. It
            // returns false when none is held or when asked about the current one.
            if (checkpoint != null && checkpoint != _check) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Twrozy grafike swiatla dla toksyny
        /// </summary>
        public void CrateLight() {
            // The light is built with this player as its first argument, and the same colour is
            // stored in ToxinLightColor.
            NormalToxinLight = Light.GetDynamicLight(this, "Effects.light_01", 7f, Color.FromNonPremultiplied(21, 142, 43, 150));
            ToxinLightColor = Color.FromNonPremultiplied(21, 142, 43, 150);
        }

        /// <summary>
        /// Odgrywa dzwiek otwierania diami
        /// </summary>
        public void OpenDoor() {
            GameSounds.PlayCue("opening_doors");
        }

        /// <summary>
        /// Rozpoczyna teleportacje gracza na wskazana pozycje
        /// </summary>
        /// <param name="_Pos"></param>
        public void PlayerTeleport(Vector2 _Pos) {
            // Ignored while dying or already teleporting. It cancels any running jump and lift
            // offset, and the form updates carry out the move.
            if (!PreparingToDie && !PrepareToTeleport) {
                TeleportPosition = _Pos;
                PrepareToTeleport = true;
                JumpTime = 0;
                GameSounds.PlayCue("teleportation");
                UnGravity = 0f;
            }
        }

        /// <summary>
        /// Zapamietuje pozycje powrotu gracza
        /// </summary>
        /// <param name="_Pos"></param>
        public void PlayerCheckPoint(Vector2 _Pos) {
            // Only the respawn point changes. The checkpoint field and the return form are left as
            // they are.
            ReturnPosition = _Pos;
            GameSounds.PlayCue("checkpoint");
        }

        /// <summary>
        /// zebrano toksyne
        /// </summary>
        public void ColectToxin() {
            // In normal form a pickup also starts or restarts the toxin boost timer. In young mode
            // every TOXINMAX pickups restore one hit point.
            level.ToxinColected += 1;
            GameSounds.PlayCue("toksyna_2");
            if (IsNormal == true) {
                NormalGetToxin = true;
                NormalGetTimer = 0;
            }

            if (Scene.YOUNGMODE == true && level.IsBonusLevel == false) {
                ToxinActual++;
                if (ToxinActual >= TOXINMAX) {
                    ToxinActual = 0;
                    if (HpCount < 3) {
                        HpCount++;
                        if (HpCount > 3) {
                            HpCount = 3;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// zebrano wskazana ilosc toksyny
        /// </summary>
        public void ColectToxin(int _Value) {
            // Adds a batch of toxin to the level count. In young mode on non-bonus levels, health
            // returns straight to 3.
            level.ToxinColected += _Value;
            GameSounds.PlayCue("toxin_collected");

            if (Scene.YOUNGMODE == true && level.IsBonusLevel == false) {
                HpCount = 3;
                if (HpCount > 3) {
                    HpCount = 3;
                }
            }
        }

        /// <summary>
        /// zebrano klucz
        /// </summary>
        public void ColectKey() {
            // Adds a key and plays the same sound as a gem pickup.
            MyKeys += 1;
            GameSounds.PlayCue("collecting_diamond");
        }

        #endregion

        #region Kolizja

        /// <summary>
        /// Sprawdza sam playera z ciezkimi kulami
        /// </summary>
        /// <param name="_Collider"></param>
        /// <returns></returns>
        public override bool CollisionDetect(ICollidableObiect _Collider) {
            // Only colliders with Bolt collision whose box overlaps the player's are acted on. A
            // Bolt object passes its AutoZabijanie flag to PrepareDie as the forced-kill flag. Any
            // other type with Bolt collision causes a normal, non-forced hit.
            bool ret = false;
            Rectangle MyBound = BoundRectangle;

            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, MyBound);
            if (_Collider.Collision == ECollisionType.Bolt && depth != Vector2.Zero) {
                Type CheckType = _Collider.GetType();

                if (CheckType == typeof(Bolt)) {
                    PrepareDie(((Bolt)_Collider).AutoZabijanie);
                } else {
                    PrepareDie(false);
                }

                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Counts Wall contacts reported during a collision pass. DemonHandlePhysic uses WallCount
        /// of 2 or more to set IsInAir.
        /// </summary>
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth) {
            if (_Collision == ECollisionType.Wall) {
                IsWall = true;
                WallCount++;
            }
        }

        /// <summary>
        /// Obsluga Fizyki Playera
        /// </summary>
        /// <param name="time"></param>
        public void HandlePhysic(MyGameTime time) {
            // One normal-form physics step: accelerate, apply gravity, apply the jump, apply drag
            // and clamps, move, round, resolve collisions, then stop velocity on any axis that did
            // not move.
            float dt = (float)time.ElapsedGameTime.TotalSeconds;

            Vector2 prevPosition = Position;
            StaraPozycja = Position;

            // With dt 1/60 and XDirection 1, velocity.X gains 14000 / 60 = 233.3 before drag.
            velocity.X += XDirection * MoveAcceleration * dt;
            // Gravity adds 3400 / 60 = 56.7 per frame. From rest the clamp at 455 is reached in
            // about 8 frames.
            velocity.Y = MathHelper.Clamp(velocity.Y + GravityAcceleration * dt, -MaxFallSpeed, MaxFallSpeed);

            // The jump is applied after gravity, so while a jump runs it replaces velocity.Y for
            // this frame. Its result is not clamped by MaxFallSpeed.
            velocity.Y = DoJump(velocity.Y, time);

            // During the toxin boost, ground drag is 0.627 instead of 0.58, raising the ground top
            // speed from about 322 to 392 at 60 frames per second. Air drag is unaffected.
            if (IsOnGround == true) {
                if (NormalGetToxin == false) {
                    velocity.X *= GroundDragFactor;
                } else {
                    velocity.X *= DGroundDragFactor;
                }
            } else {
                velocity.X *= AirDragFactor;
            }
            velocity.X = MathHelper.Clamp(velocity.X, -MaxMoveSpeed, MaxMoveSpeed);

            // Dying or teleporting holds the player still, but the collision pass below still
            // runs.
            if (PreparingToDie == true || PrepareToTeleport == true) {
                velocity.X = 0;
                velocity.Y = 0;
            }

            Position += velocity * dt;
            // Coordinates are rounded to whole units after adding UnGravity, so the comparisons
            // with prevPosition below test exact equality.
            Position = new Vector2((float)Math.Round(Position.X), (float)Math.Round(Position.Y + UnGravity));

            HandleCollision(time);

            // If an axis ended where it started, velocity on that axis is cleared. A vertical stop
            // also ends any jump when not on the ground, as when hitting a ceiling.
            if (Position.X == prevPosition.X) {
                velocity.X = 0f;
            }
            if (Position.Y == prevPosition.Y) {
                velocity.Y = 0f;
                DisableJumping();
            }
        }
        /// <summary>
        /// Returns the vertical velocity for this step. A jump starts only on a fresh press while
        /// on the ground, or continues while JumpTime is above 0. Releasing the button outside a
        /// trampoline launch resets JumpTime, so the jump cannot resume in mid-air.
        /// </summary>
        private float DoJump(float velocityY, MyGameTime gameTime) {
            if (IsJumping == true || AutoJump == true) {
                if ((!WasJumping && IsOnGround) || JumpTime > 0.0f) {
                    // The first frame of a jump plays one of the jump sounds and marks the normal
                    // air state for the animation hold.
                    if (JumpTime == 0f) {
                        RandomJump();
                        NormalInAir = true;
                    }
                    this.JumpTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
                    AniPlayer.PlayAnimation(JumpPrepareAnimation, JumpAnimation);
                }

                if (AutoJump == true) {
                    // A trampoline launch eases off over AutoJumpMaxTime. For example, with a
                    // limit of 0.5 s, JumpTime 0.016 gives -4500 * (1 - 0.032^0.08), about -1084,
                    // and JumpTime 0.25 gives about -243. Past the limit the launch ends and
                    // gravity takes over.
                    if (0.0f < JumpTime && JumpTime <= this.AutoJumpMaxTime) {
                        velocityY = JumpLaunchVelocity * (1.0f - (float)Math.Pow(JumpTime / this.AutoJumpMaxTime, JumpControlPower));
                    } else {
                        JumpTime = 0;
                        AutoJump = false;
                    }
                } else {
                    // A held jump keeps a constant -360 until MaxJumpTime, then JumpTime resets
                    // and gravity takes over.
                    if (0.0f < JumpTime && JumpTime <= MaxJumpTime) {
                        velocityY = JumpLaunchVelocity * JumpControlPower;
                    } else {
                        JumpTime = 0;
                        AutoJump = false;
                    }
                }
            } else {
                JumpTime = 0.0f;
            }
            // Remembered for edge detection on the next step, so holding the button does not start
            // a new jump after landing.
            WasJumping = IsJumping;
            
            return velocityY;
        }

        /// <summary>
        /// All input flags are cleared before the lock check, so a locked keyboard means no
        /// movement and no jump rather than repeating last frame's input.
        /// </summary>
        public void HandleIntput(MyGameTime time) {
            XDirection = 0;
            YDirection = 0;
            IsGoingWall = false;
            IsJumping = false;
            IsLookUp = false;
            IsLookDown = false;

            if (LockKeyboard == true) {
                return;
            }

            KeyState = Keyboard.GetState();
            PadState = GamePad.GetState(PlayerIndex.One);

            // Left is checked first, so holding both directions moves left.
            if (KeyState.IsKeyDown(KeyLeft) || KeyState.IsKeyDown(KeyLeft_1) || PadState.IsButtonDown(BLeft) || PadState.IsButtonDown(BLeft_1)) {
                XDirection = -1f;
            } else if (KeyState.IsKeyDown(KeyRight) || KeyState.IsKeyDown(KeyRight_1) || PadState.IsButtonDown(BRight) || PadState.IsButtonDown(BRight_1)) {
                XDirection = 1f;
            }
            if (XDirection == -1) {
                this.PlayerSide = SpriteEffects.FlipHorizontally;
            } else if (XDirection == 1) {
                this.PlayerSide = SpriteEffects.None;
            }

            if (KeyState.IsKeyDown(KeyUp) || KeyState.IsKeyDown(KeyUp_1) || PadState.IsButtonDown(BUp) || PadState.IsButtonDown(BUp_1)) {
                IsLookUp = true;
            } else if (KeyState.IsKeyDown(KeyDown) || KeyState.IsKeyDown(KeyDown_1) || PadState.IsButtonDown(BDown) || PadState.IsButtonDown(BDown_1)) {
                IsLookDown = true;
            }

            bool ret = false;
            // Pad jumping reads the A button directly here. The keyboard uses KeyJump.
            if (PadState.Buttons.A == ButtonState.Pressed) {
                ret = true;
            }
            if (KeyState.IsKeyDown(KeyJump) || ret == true) {
                IsJumping = true;
            }


            // A world-change request comes from the R key or BChange1 through GameKeyboard, and
            // PlayerTryToChange reads it later in the same frame.
            if (GameKeyboard.IsKeyDown(Keys.R) || GameKeyboard.GamePadIsKeyDown(BChange1)) {
                PlayerTryChange = true;
            }
        }

        /// <summary>
        /// Demon-form physics step. It is the same sequence as HandlePhysic plus wall handling,
        /// using the wall flags left by the previous step's collision pass, since HandleCollision
        /// runs near the end of this method.
        /// </summary>
        public void DemonHandlePhysic(MyGameTime time) {
            float dt = (float)time.ElapsedGameTime.TotalSeconds;
            Vector2 prevPosition = Position;
            StaraPozycja = Position;
            AniPlayer.Update(YDirection);
            // Horizontal acceleration is skipped only when clinging to a wall while touching two
            // or more walls, unless jumping.
            if (!IsOnWall || !IsInAir) {
                velocity.X += XDirection * DMoveAcceleration * dt;
            } else {
                if (IsJumping) {
                    velocity.X += XDirection * DMoveAcceleration * dt;
                }
            }

            // No gravity while clinging, so the player stays put unless climbing.
            if (IsOnWall == false) {
                velocity.Y = MathHelper.Clamp(velocity.Y + DGravityAcceleration * dt, -DMaxFallSpeed, DMaxFallSpeed);
            }

            // Two or more Wall contacts in the last collision pass count as being in the air
            // between walls.
            if (WallCount == 1 || WallCount == 0) {
                IsInAir = false;
            } else {
                IsInAir = true;
            }
            // Losing wall contact in the last pass drops the player off the wall.
            if (IsWall == false) {
                IsOnWall = false;
            }
            // Climbing speed is YDirection * DMoveAcceleration * dt. At 60 frames per second that
            // is 233.3 units per second, or about 3.9 units per frame, upward for YDirection -1.
            // Without up or down input the player hangs still.
            if (IsOnWall == true) {
                AniPlayer.PlayAnimation(DWall, YDirection);
                if (IsGoingWall == true) {
                    velocity.Y = YDirection * DMoveAcceleration * dt;
                } else {
                    velocity.Y = 0;
                }
            }

            // Grabbing a wall needs wall contact, up or down held, no jump pressed, CanGoWall set
            // and LastWall clear. It also cancels any trampoline launch.
            if (IsWall == true && IsGoingWall == true && IsJumping == false && CanGoWall == true && LastWall == false) {
                IsOnWall = true;
                AutoJump = false;
                AutoJumpMaxTime = 0;
            }


            // Applied after the wall handling, so a jump from a wall overrides the hang speed.
            velocity.Y = DemonDoJump(velocity.Y, time);

            // Drag here uses only the demon factors; the toxin boost does not apply in this form.
            if (IsOnGround == true) {
                velocity.X *= DGroundDragFactor;
            } else {
                velocity.X *= DAirDragFactor;
            }

            velocity.X = MathHelper.Clamp(velocity.X, -DMaxMoveSpeed, DMaxMoveSpeed);

            if (PreparingToDie == true || PrepareToTeleport == true) {
                velocity.X = 0;
                velocity.Y = 0;
            }

            Position += velocity * dt;
            Position = new Vector2((float)Math.Round(Position.X), (float)Math.Round(Position.Y + UnGravity));
            HandleCollision(time);

            if (Position.X == prevPosition.X) {
                velocity.X = 0;
            }

            // As in normal form, a vertical stop clears velocity.Y. While clinging without input
            // this happens every frame, and DisableJumping then clears any unfinished jump, since
            // the player is not on the ground.
            if (Position.Y == prevPosition.Y) {
                velocity.Y = 0;
                DisableJumping();
            }
        }

        /// <summary>
        /// Like DoJump, but a fresh press while clinging to a wall also starts a jump. Starting
        /// releases the wall and sets the demon air state. The held-jump window is measured against
        /// MaxJumpTime.
        /// </summary>
        private float DemonDoJump(float velocityY, MyGameTime gameTime) {
            if (IsJumping == true || AutoJump == true) {
                if ((!WasJumping && IsOnGround) || (!WasJumping && IsOnWall) || JumpTime > 0.0f) {
                    if (JumpTime == 0f) {
                        IsOnWall = false;
                        DemonInAir = true;
                        RandomJump();
                    }

                    this.JumpTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
                    AniPlayer.PlayAnimation(DJumpPrepareAnimation, DJumpAnimation);
                }

                if (AutoJump == true) {
                    if (0.0f < JumpTime && JumpTime <= this.AutoJumpMaxTime) {
                        // The same easing as DoJump's trampoline launch, scaled by the demon
                        // launch velocity and control power.
                        velocityY = DJumpLaunchVelocity * (1.0f - (float)Math.Pow(JumpTime / this.AutoJumpMaxTime, DJumpControlPower));
                    } else {
                        JumpTime = 0;
                        AutoJump = false;
                    }
                } else {
                    if (0.0f < JumpTime && JumpTime <= MaxJumpTime) {
                        velocityY = DJumpLaunchVelocity * DJumpControlPower;
                    } else {
                        JumpTime = 0;
                        AutoJump = false;
                    }
                }
            } else {
                JumpTime = 0.0f;
            }

            WasJumping = IsJumping;
            return velocityY;
        }

        /// <summary>
        /// Demon input also drives wall climbing. Up or down sets YDirection and IsGoingWall, and
        /// down additionally clears WallFinished.
        /// </summary>
        public void DemonHandleIntput(MyGameTime time) {
            XDirection = 0;
            YDirection = 0;
            IsGoingWall = false;
            IsJumping = false;
            IsLookUp = false;
            IsLookDown = false;

            if (LockKeyboard == true) {
                return;
            }

            KeyState = Keyboard.GetState();
            PadState = GamePad.GetState(PlayerIndex.One);

            if (KeyState.IsKeyDown(KeyLeft) || KeyState.IsKeyDown(KeyLeft_1) || PadState.IsButtonDown(BLeft) || PadState.IsButtonDown(BLeft_1)) {
                XDirection = -1;
            } else if (KeyState.IsKeyDown(KeyRight) || KeyState.IsKeyDown(KeyRight_1) || PadState.IsButtonDown(BRight) || PadState.IsButtonDown(BRight_1)) {
                XDirection = 1;
            }
            if (XDirection == -1) {
                this.PlayerSide = SpriteEffects.FlipHorizontally;
            } else if (XDirection == 1) {
                this.PlayerSide = SpriteEffects.None;
            }

            if (KeyState.IsKeyDown(KeyUp) || KeyState.IsKeyDown(KeyUp_1) || PadState.IsButtonDown(BUp) || PadState.IsButtonDown(BUp_1)) {
                // -1 means up, because Y grows downward.
                YDirection = -1;
                IsGoingWall = true;
                IsLookUp = true;
            } else if (KeyState.IsKeyDown(KeyDown) || KeyState.IsKeyDown(KeyDown_1) || PadState.IsButtonDown(BDown) || PadState.IsButtonDown(BDown_1)) {
                YDirection = 1;
                IsGoingWall = true;
                WallFinished = false;
                IsLookDown = true;
            }

            // Jumping reads the configurable BJump here, where normal form reads the A button.
            if (KeyState.IsKeyDown(KeyJump) || PadState.IsButtonDown(BJump)) {
                IsJumping = true;
            }



            if (GameKeyboard.IsKeyDown(Keys.R) || GameKeyboard.GamePadIsKeyDown(BChange1)) {
                PlayerTryChange = true;
            }
        }
        #endregion

        /// <summary>
        /// Clears the contact flags, then lets each overlapping non-passable tile, every control
        /// object and every creature resolve collision against the player. The box is rebuilt after
        /// any of them reports a hit, since a hit may have moved the player. Switchers are also
        /// checked, but their result does not refresh the box.
        /// </summary>
        public void HandleCollision(MyGameTime time) {
            bound = BoundRectangle;
            IsOnGround = false;
            IsWall = false;
            WallCount = 0;
            CanGoWall = false;
            LastWall = false;

            // Same tile-range calculation as IsPosibleChange, but read from level.MyObiects, the
            // world in play.
            int left = (int)Math.Floor((float)bound.Left / (float)AbTile.Width);
            int right = (int)Math.Floor((float)bound.Right / (float)AbTile.Width);
            int xsad = (int)Math.Floor((float)bound.Top / (float)AbTile.Height);
            int ysad = (int)Math.Floor((float)bound.Bottom / (float)AbTile.Height);

            for (int y = xsad; y <= ysad; y++) {
                for (int x = left; x <= right; x++) {
                    Tile MyLine = level.MyObiects.GetTile(x, y);
                    if (MyLine.Collision != ECollisionType.Passable) {
                        if (MyLine.CollisionDetect(this) == true) {
                            bound = BoundRectangle;
                        }
                    }
                }
            }

            for (int i = 0; i < level.MyOb.SwitchersObiects.Count; i++) {
                level.MyOb.SwitchersObiects[i].CollisionDetect(this);
            }

            for (int i = 0; i < level.MyOb.ControlObiects.Count; i++) {
                if (level.MyOb.ControlObiects[i].CollisionDetect(this) == true) {
                    bound = BoundRectangle;
                }
            }

            for (int i = 0; i < level.MyOb.CreaturesObiects.Count; i++) {
                if (level.MyOb.CreaturesObiects[i].CollisionDetect(this) == true) {
                    bound = BoundRectangle;
                }
            }

            // Touching ground ends both air states, which releases the 0.7 second hold on the jump
            // animation.
            if (IsOnGround == true) {
                NormalInAir = false;
                NormalInAirTime = 0f;
                DemonInAir = false;
                DemonInAirTime = 0f;
            }

            ProviousButton = bound.Bottom;

        }

        #region Walle inaczej

        /// <summary>
        /// Generator skokow na trampolinie
        /// </summary>
        /// <param name="_JumpTime"></param>
        /// <param name="_ResetJumpTime"></param>
        public void PlayerJump(float _JumpTime, bool _ResetJumpTime = false) {
            // Starts a trampoline launch lasting _JumpTime seconds. With _ResetJumpTime false, a
            // launch is ignored while any jump is running.
            if (_ResetJumpTime == true) {
                JumpTime = 0;
            }

            if (JumpTime == 0) {
                IsOnWall = false;
                RandomTrampolineJump();
                // Starting JumpTime above 0 makes the jump code treat this as a jump already in
                // progress, so it skips the ground check and the regular jump sound and goes
                // straight to the AutoJump branch.
                JumpTime += 0.016f;
                AutoJump = true;
                AutoJumpMaxTime = _JumpTime;
                CzaswPowietrzu = 0f;
            }
        }
        #endregion

        /// <summary>
        /// Called when vertical movement stopped. It ends the jump and lift only in the air, for
        /// example under a ceiling or while clinging to a wall. On the ground nothing changes.
        /// </summary>
        public void DisableJumping() {
            if (IsOnGround == false) {
                JumpTime = 0;
                AutoJump = false;
                UnGravity = 0f;
                velocity.Y = 0;
                CzaswPowietrzu = 0f;
            }
        }

        #region Random jump sounds
        private void RandomJump() {
            // The cue name is jump_ followed by the number drawn from GameHelper.Random.Next(1,
            // 4).
            int Wylosowany = GameHelper.Random.Next(1, 4);
            GameSounds.PlayCue("jump_" + Wylosowany.ToString());
        }

        private void RandomTrampolineJump() {
            int Wylosowany = GameHelper.Random.Next(1, 4);
            GameSounds.PlayCue("trampoline_" + Wylosowany.ToString());
        }
        #endregion


        /// <summary>
        /// Built from the currently playing animation's frame size and centre. It can differ from
        /// BoundRectangle, which keeps the run animation's local box.
        /// </summary>
        public override Rectangle RectArea {
            get {
                Vector2 FrameCenter = AniPlayer.PlayedAnimation.FrameCenter;
                return new Rectangle((int)(Position.X - FrameCenter.X), (int)(Position.Y - FrameCenter.Y), AniPlayer.PlayedAnimation.FrameWidth, AniPlayer.PlayedAnimation.FrameHeight);
            }
        }


        /// <summary>
        ///  Zmienia stan playera na martwy
        /// </summary>
        public void PlayerDie() {
            // Kills without PrepareDie's immunity, health and level-end checks or sounds.
            // DieAniType is not recalculated, so the death sequence uses whatever value it last
            // held.
            IsAlive = false;
        }

        #endregion

        #region Ldadowanie klawiatury

        /// <summary>
        /// The primary and _1 key sets are read from the same Settings fields, so each direction
        /// answers to one key. Use and Jump have a single binding.
        /// </summary>
        public void LoadKeyboard() {
            KeyUp = GameServices.Settings.Up_1;
            KeyDown = GameServices.Settings.Down_1;
            KeyLeft = GameServices.Settings.Left_1;
            KeyRight = GameServices.Settings.Right_1;
            KeyUse = GameServices.Settings.Action;
            KeyJump = GameServices.Settings.Jump;

            KeyUp_1 = GameServices.Settings.Up_1;
            KeyDown_1 = GameServices.Settings.Down_1;
            KeyLeft_1 = GameServices.Settings.Left_1;
            KeyRight_1 = GameServices.Settings.Right_1;
        }
        #endregion

        #region Save & Load Game

        public short ObID {
            get {
                return obid;
            }
            set {
                obid = value;
            }
        }

        public byte Ver {
            get {
                return ver;
            }
            set {
                ver = value;
            }
        }

        /// <summary>
        /// Field order: ObID (short), Ver (byte), StartupPosition, SceneLayer, IsAlive, IsHiden,
        /// ObiectColor and Collision as an int. RetriveData reads the same order.
        /// </summary>
        public void SaveData(SerializerWriter w) {
            w.Write(ObID);
            w.Write(Ver);
            w.Write(StartupPosition);
            w.Write(SceneLayer);
            w.Write(IsAlive);
            w.Write(IsHiden);
            w.Write(ObiectColor);
            w.Write((int)Collision);
        }

        /// <summary>
        /// For the layout to match SaveData, the reader must already be past ObID, so the byte read
        /// and discarded lines up with Ver. The loaded start position also becomes the current and
        /// respawn position.
        /// </summary>
        public void RetriveData(SerializerReader r) {
            r.ReadByte(); // nie mam id
            StartupPosition = r.ReadVector2();
            Position = StartupPosition;
            ReturnPosition = StartupPosition;
            SceneLayer = r.ReadInt();
            IsAlive = r.ReadBool();
            IsHiden = r.ReadBool();
            ObiectColor = r.ReadColor();
            Collision = (ECollisionType)r.ReadInt();

            #region Revert
            // Rebuilds the runtime state the constructor would have set: normal form, animations,
            // hitbox, particles and light. The level is not set here and must still be assigned
            // through MyLevel.
            velocity = Vector2.Zero;
            IsNormal = true;
            ReturnPosition = Position;
            WaitTime = 4.0f;
            LoadKeyboard();
            NormalColor = Color.White;
            RunAnimation = new Animation("Player.run_1", GameServices.StaticMemory, true);
            StayAnimation = new Animation("Player.stay_1", GameServices.StaticMemory, true);
            JumpPrepareAnimation = new Animation("Player.jump_prepare_1", GameServices.StaticMemory, false);
            JumpAnimation = new Animation("Player.air_1", GameServices.StaticMemory, true);
            JumpPrepareAnimationDown = new Animation("Player.jump_prepare_down", GameServices.StaticMemory, false);
            JumpAnimationDown = new Animation("Player.air_1_down", GameServices.StaticMemory, true);
            DieAnimation = new Animation("Player.dead_1", GameServices.StaticMemory, false);

            StayToLongPrepare = new Animation("Player.no_st_pre_1", GameServices.StaticMemory, false);
            StayToLong = new Animation("Player.no_st_1", GameServices.StaticMemory, true);
            AirMovePrepare = new Animation("Player.no_air_mov_prep_1", GameServices.StaticMemory, false);
            AirMove = new Animation("Player.no_air_mov_1", GameServices.StaticMemory, true);
            Teleportation = new Animation("Player.no_portal", GameServices.StaticMemory, false);
            PlayerUp = new Animation("Player.no_up", GameServices.StaticMemory, false);
            PlayerDown = new Animation("Player.no_down", GameServices.StaticMemory, false);

            AniPlayer.PlayAnimation(JumpAnimation);

            LocalBound = RunAnimation.LocalBound;
            FrameWidth = RunAnimation.FrameWidth;
            FrameHeight = RunAnimation.FrameHeight;
            FrameCenter = RunAnimation.FrameCenter;

            DeadColor = Color.White;
            DRunAnimation = new Animation("Player.run_2", GameServices.StaticMemory, true);
            DStayAnimation = new Animation("Player.stay_2", GameServices.StaticMemory, true);
            DJumpPrepareAnimation = new Animation("Player.jump_prepare_2", GameServices.StaticMemory, false);
            DJumpAnimation = new Animation("Player.air_2", GameServices.StaticMemory, true);
            DJumpPrepareAnimationDown = new Animation("Player.jump_prepare_down_2", GameServices.StaticMemory, false);
            DJumpAnimationDown = new Animation("Player.air_2_down", GameServices.StaticMemory, true);
            DDieAnimation = new Animation("Player.dead_2", GameServices.StaticMemory, false);
            DWall = new Animation("Player.wall_2", GameServices.StaticMemory, true);

            DStayToLongPrepare = new Animation("Player.de_st_pre_1", GameServices.StaticMemory, false);
            DStayToLong = new Animation("Player.de_st_1", GameServices.StaticMemory, true);
            DAirMovePrepare = new Animation("Player.de_air_mov_prep_1", GameServices.StaticMemory, false);
            DAirMove = new Animation("Player.de_air_mov_1", GameServices.StaticMemory, true);
            DTeleportation = new Animation("Player.de_portal", GameServices.StaticMemory, false);
            DPlayerUp = new Animation("Player.de_up", GameServices.StaticMemory, false);
            DPlayerDown = new Animation("Player.de_down", GameServices.StaticMemory, false);

            MyExpolosion = new ExplosionParticle("Particles.wind4", 5, "0.0", "0,1.0,12", "0.0", "0.0", "0,1.0,3", "0.0", "180.360", "-20.20", "0.0", Color.FromNonPremultiplied(148, 125, 92, 150), "Dym z zapalki", EBlendState.AlphaBlending, new Vector2(285f, 4514f));
            MyExpolosion.SceneLayer = 9;

            ParticlaGiniecia = new ObiectPointParticle("Effects.fog_01", 20, "0.0", "0,15.0,15", "0.0", "0.0", "0,4.1,5", "100.300", "60.120", "-5.5", "-20.20", new Color(255, 15, 31, 65), "Dym z krysztalowej pochodni", EBlendState.Additive, new Vector2(0, 0), this, GameServices.StaticMemory);
            ParticlaGiniecia.NormalnaParticla = false;
            ParticlaGiniecia.SceneLayer = 9;
            ParticlaGiniecia.SerParticlesInactive();

            CrateLight();
    
            #endregion
        }

        #endregion

    } // class
} // end
