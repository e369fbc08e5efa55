/*
 * Runs a timed hazard: after a random delay it shakes the level, plays a sound and drops a
 * spinning sprite from above the player, and touching it makes the player prepare to die. Update
 * counts the delay; StartReaction starts the fall, and Restart picks a new delay once the sprite
 * is far below the player. Every ChangeTime seconds the top of the delay range drops by
 * ChangeValue, up to ChangeCount times, so the hazard comes more often as play goes on.
 * RestartEditor resets all of this timing state, and the constructors, Clone and RetriveData all
 * end by calling it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    [Serializable]
    public class EarthQuake : AControlObiect, IObiect, ICloneable, IGameSerializable
    {
        // ------------------------------------------------------------
        // Constans
        // ----------------------------------------------------------------------
        #region Constans
        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "EarthQuake";
        public const int ThisID = 17;


        #endregion
        #region Fields

        /// <summary>
        /// Column of the sprite sheet drawn by Draw; it is picked by RandomGem, so each instance
        /// and each clone may show a different frame.
        /// </summary>
        private int GemNumber;
        /// <summary>
        /// Seconds since the last cut to the delay range; it is reset to zero after each cut.
        /// </summary>
        private float MyTimer;
        /// <summary>
        /// Number of cuts made so far; cuts stop once it reaches ChangeCount.
        /// </summary>
        private int CurrntCount;
        private float Rotation;
        private Level level;
        /// <summary>
        /// Seconds waited so far while not started; it is compared against ActualTime.
        /// </summary>
        private float CurrentTime;
        /// <summary>
        /// Delay in seconds before the next fall, drawn from CurrentlReactionTime.
        /// </summary>
        private float ActualTime;
        private bool IsStarted = false;
        /// <summary>
        /// Working copy of ReactionTime whose Max is lowered over time; RestartEditor and the
        /// ReactionTime setter put it back to the configured range.
        /// </summary>
        protected UnitRange CurrentlReactionTime;
        /// <summary>
        /// Position set in the editor; RestartElement, edit mode, Clone and SaveData use this
        /// instead of the moving Position.
        /// </summary>
        private Vector2 StartupPosition = Vector2.Zero;
        public short obid = 71;
        private byte ver = 2;
        #endregion
        #region Simple Properties

        [Description("Grupa do jakiej nalzey ten Obiekt"), Category("Informacje o Obiekcie")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }

        [Description("Nazwa klasy i jednoczescie identyfikator obiektu"), Category("Informacje o Obiekcie")]
        public string ClassName
        {
            get { return ThisClassName; }
        }
        [Category("Informacje o Obiekcie"), Description("Unikalny numer Obiektu")]
        public int ID
        {
            get { return ThisID; }
        }
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora"), Category("Informacje o Obiekcie")]
        public string Name { get; set; }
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
	        #endregion
        #region ICollision

        public override Rectangle RectArea
        {
            get
            {
                // One frame centred on Position through the texture centre: Position (100,200),
                // Center (16,16) and a 32x32 frame give (84,184,32,32).
                return new Rectangle((int)(Position.X - mytexture.Center.X), (int)(Position.Y - mytexture.Center.Y), mytexture.FrameWidth, mytexture.FrameHeight);
            }
        }
        #endregion

        #region Specific Properties
        protected UnitRange reactiontime = new UnitRange(5, 30);
        private ESoundType mysound = ESoundType.TrzesienieZiemi;
        private float objectspeed = 16.0f;
        private float eartquaketime = 3.0f;
        private int changecount = 3;
        private float changetime = 10.0f;
        private float changvalue = 10.0f;
        private bool autozabijanie = true;

        [Category("Parametry Obiektu"), Description("Losowy zasieg poczatkowy wzgledem Position X. Czyli offset")]
        public UnitRange ReactionTime
        {
            get { return reactiontime; }
            set 
            { 
                reactiontime = value;
                // Assigning the range also resets the working copy, so loading or cloning through
                // this setter starts without earlier cuts.
                CurrentlReactionTime = reactiontime;
            }
        }
        [Category("Parametry Obiektu"), Description("Dzwiek powodujacy trzesienie ziemi")]
        public ESoundType MySound
        {
            get { return mysound; }
            set { mysound = value; }
        }
        [Category("Parametry Obiektu"), Description("Szybkosc z jaka leci obiekt w dol")]
        public float ObiectSpeed
        {
            get { return objectspeed; }
            set { objectspeed = value; }
        }
        [Category("Parametry Obiektu"), Description("Czas trzesienia ziemi")]
        public float EartQuakeTime
        {
            get { return eartquaketime; }
            set { eartquaketime = value; }
        }
        [Category("Parametry Obiektu"), Description("Okresla ilosc przyciec cz czasu Maxymalnego")]
        public int ChangeCount
        {
            get { return changecount; }
            set { changecount = value; }
        }
        [Category("Parametry Obiektu"), Description("Czas po jakim nastapi skrucenie czasu spadania ( czas wsekundach )")]
        public float ChangeTime
        {
            get { return changetime; }
            set { changetime = value; }
        }
        [Category("Parametry Obiektu"), Description("Wartosc o jaka nastapi pomniejszenie")]
        public float ChangeValue
        {
            get { return changvalue; }
            set { changvalue = value; }
        }
        [Category("Auto Zabijanie"), Description("TRUE - obiekt zabija nawet w trybie EasyMode")]
        public bool AutoZabijanie
        {
            get { return autozabijanie; }
            set { autozabijanie = value; }
        }
        #endregion

        #region Methods
        public override void RestartElement()
        {
            // Clears the timers and cut count, then moves the sprite back to where it was placed.
            RestartEditor();
            Position = StartupPosition;
        }
        #endregion

        #region Update, Draw
        public override void Update(MyGameTime time,bool parametr)
        {
            float secs = (float)time.ElapsedGameTime.TotalSeconds;
            MyTimer += secs;
            // With ReactionTime (5,30), ChangeTime 10 and ChangeValue 10, Max becomes 20 after 10
            // s and 10 after 20 s, and the third cut at 30 s is the last when ChangeCount is 3.
            if (MyTimer >= ChangeTime && CurrntCount < ChangeCount)
            {
                float max = CurrentlReactionTime.Max;
                max -= ChangeValue;
                CurrentlReactionTime = new UnitRange(CurrentlReactionTime.Min, max);
                CurrntCount++;
                MyTimer = 0.0f;
            }
            // In edit mode the hazard is reset every frame and kept at its placed position, so any
            // cut made above is undone at once.
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                RestartEditor();
                Scene.AddObject(this);
                Position = StartupPosition;
                return;
            }
            if (!IsStarted)
            {
                // While waiting, the object is not passed to Scene.AddObject.
                CurrentTime += secs;
                if (CurrentTime >= ActualTime)
                {
                    StartReaction();
                }
            }
            else
            {
                // Speed and spin are applied per Update call and are not scaled by elapsed time.
                position.Y += ObiectSpeed;
                Rotation += 0.06f;
                if(parametr)
                {
                    Scene.AddObject(this);
                }
                // After falling 900 units below the player, the hazard goes back to waiting with a
                // new delay.
                if (position.Y > level.MyPlayer.Position.Y + 900 )
                {
                    Restart();
                }
            }
        }
        public override void Draw(MyGameTime time)
        {
            // The source rectangle takes column GemNumber from the first row, and the sprite is
            // rotated about the texture centre.
            GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle(GemNumber * MyTexture.FrameWidth, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, Rotation, MyTexture.Center, 1.0f, MyEffect, 0f);
        }
        #endregion
        
        #region Realizacja
        
        private void StartReaction()
        {
            IsStarted = true;
            // Starts the fall 900 units above the player at the player's X, which matches the
            // 900-unit limit below the player checked in Update.
            Position = new Vector2(level.MyPlayer.Position.X, level.MyPlayer.Position.Y - 900);
            CurrentTime = 0.0f;
            Rotation = 0.0f;
            // This delay is drawn again by Restart before it is used, since CurrentTime only
            // counts while not started.
            ActualTime = CurrentlReactionTime.RandomBetwen();
            // Passes the shake duration to the level, then plays the configured sound.
            level.SetTrzesienie(EartQuakeTime);
            GameSounds.PlayCue(GameSounds.GetSound(MySound));
        }
        public void Restart()
        {
            IsStarted = false;
            CurrentTime = 0.0f;
            Rotation = 0.0f;
            ActualTime = CurrentlReactionTime.RandomBetwen();
        }
        /// <summary>
        /// Unlike Restart, this also restores the full delay range and clears the cut timer and
        /// count.
        /// </summary>
        public void RestartEditor()
        {
            IsStarted = false;
            CurrentTime = 0.0f;
            Rotation = 0.0f;
            CurrentlReactionTime = ReactionTime;
            ActualTime = CurrentlReactionTime.RandomBetwen();
            MyTimer = 0.0f;
            CurrntCount = 0;
        }
	        #endregion
        #region Collsion

        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool CollisionOccured = false;
            // Before the fall starts the hazard does not collide.
            if (!IsStarted)
            {
                return false;
            }
            if (_Collider.Collision == ECollisionType.Player)
            {
                CollisionOccured = PlayerCollision(_Collider);
            }
            else
            {
                // For any collider other than the player, the collider is given this object's
                // collision type and the overlap depth, and the method still returns false.
                Rectangle MyCollisionRectangle = BoundingRectangle;
                Vector2 Depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, MyCollisionRectangle);
                _Collider.CollisionAct(Collision, Depth);
            }
            return CollisionOccured;
        }
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // The cast relies on any collider whose Collision is Player being a Player instance.
            Player player = (Player)_Collider;

            bool CollisionOccured = false;
            Rectangle MyCollisionRectangle = BoundingRectangle;
            Vector2 Depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, MyCollisionRectangle);
            // A non-zero depth is taken as an overlap; AutoZabijanie is passed so the player dies
            // even in the easier mode when it is true.
            if (Depth != Vector2.Zero)
            {
                CollisionOccured = true;
                player.PrepareDie(AutoZabijanie);
            }
            return CollisionOccured;
        }
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
        }
        #endregion
        
        public override void ChangeParametrs()
        {
            // Called after editing; it stores the current Position as the placed position that
            // resets return to.
            StartupPosition = Position;
        }

        public int RandomGem()
        {
            // The upper bound is exclusive, so FramesX 4 gives a column from 0 to 3.
            return GameHelper.Random.Next(0, mytexture.FramesX);
        }
        public EarthQuake()
        {
            // Leaves the texture null; Clone fills every field after using this constructor.
            mytexture = null;
            Name = "Pusty obiekt";
        }
        public EarthQuake(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            IsAlive = true;
            IsHiden = true;
            mytexture = _Memory.Load<GameTexture>(_TextureKey);
            Name = _Name;
            Position = _Position;
            StartupPosition = _Position;
            SceneLayer = 4;
            Collision = ECollisionType.PlayerDie;
            ObiectColor = Color.White;
            MyEffect = SpriteEffects.None;
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = mytexture.FrameHeight;
            FrameWidth = mytexture.FrameWidth;
            GemNumber = RandomGem();
            // Takes the level being edited, which StartReaction later uses to find the player and
            // start the shake.
            level = EditorControl.EditedLevel;
            RestartEditor();
        }
        public object Clone()
        {
            EarthQuake cloned = new EarthQuake();
            cloned.IsAlive = true;
            cloned.IsHiden = true;
            cloned.mytexture = mytexture;
            cloned.Name = Name;
            cloned.StartupPosition = StartupPosition;
            // The clone starts at the placed position, not at where this instance has fallen to.
            cloned.Position = StartupPosition;
            cloned.SceneLayer = SceneLayer;
            cloned.Collision = Collision;
            cloned.ObiectColor = ObiectColor;
            cloned.LocalBound = LocalBound;
            cloned.FrameHeight = FrameHeight;
            cloned.FrameWidth = FrameWidth;
            cloned.MyEffect = MyEffect;
            cloned.GemNumber = RandomGem();
            cloned.level = level;
            cloned.ReactionTime = ReactionTime;
            cloned.MySound = MySound;
            cloned.ObiectSpeed = ObiectSpeed;
            cloned.EartQuakeTime = EartQuakeTime;
            cloned.ChangeCount = ChangeCount;
            cloned.ChangeValue = ChangeValue;
            cloned.ChangeTime = ChangeTime;
            cloned.AutoZabijanie = AutoZabijanie;
            cloned.RestartEditor();
            return cloned;
        }
        public void SaveData(SerializerWriter w)
        {
            // RetriveData reads nothing for ObID and starts at the version byte; the remaining
            // fields must stay in this order.
            w.Write(ObID);
            w.Write(Ver);
            w.Write(mytexture.Key);
            w.Write(Name);
            w.Write((int)Collision);
            w.Write(ObiectColor);
            w.Write(StartupPosition);
            w.Write(SceneLayer);
            w.Write((int)MyEffect);
            w.Write(ReactionTime);
            w.Write((int)MySound);
            w.Write(ObiectSpeed);
            w.Write(EartQuakeTime);
            w.Write(ChangeCount);
            w.Write(ChangeValue);
            w.Write(ChangeTime);
            w.Write(AutoZabijanie);
        }
        public void RetriveData(SerializerReader r)
        {
            // This local version shadows the field, so the field stays 2 and a later save writes
            // version 2.
            byte ver = r.ReadByte();
            string _TextureKey = r.ReadString();
            mytexture = GameSerializer.MemoryType.Load<GameTexture>(_TextureKey);
            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            IsAlive = true;
            IsHiden = true;
            ObiectColor = r.ReadColor();
            StartupPosition = r.ReadVector2();
            Position = StartupPosition;
            SceneLayer = r.ReadInt();
            MyEffect = (SpriteEffects)r.ReadInt();
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = mytexture.FrameHeight;
            FrameWidth = mytexture.FrameWidth;
            GemNumber = RandomGem();
            // Loaded objects take their level from the serializer rather than from the editor.
            level = GameSerializer.LoadLevel;
            ReactionTime = r.ReadUnitRange();
            MySound = (ESoundType)r.ReadInt();
            ObiectSpeed = r.ReadFloat();
            EartQuakeTime = r.ReadFloat();
            ChangeCount = r.ReadInt();
            ChangeValue = r.ReadFloat();
            ChangeTime = r.ReadFloat();
            // Version 1 data has no AutoZabijanie value, so it keeps its default of true.
            if (ver >= 2)
            {
                AutoZabijanie = r.ReadBool();
            }
            RestartEditor();
        }
    }
}
