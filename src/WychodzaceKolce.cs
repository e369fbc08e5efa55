/*
 * Spikes that extend and retract on timers and kill the player on contact while extended and
 * running. Update adds elapsed seconds to CurrentTime. Checkdelay holds the cycle until DelayTime
 * has passed; after that the extended and retracted phases alternate for VisibleWaitTime and
 * HideWaitTime. Each switch subtracts the phase length, so leftover time carries over, and plays a
 * positional sound. IsVisible is the configured starting state, while ObiectVisible is the live
 * state that CollisionDetect and the animation use. RestartElement, edit mode and RetriveData
 * reset the timers.
 */
#region Using
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.ComponentModel;
using System.Drawing.Design;
#endregion
namespace Cleaner
{
    [Serializable]
    public class WychodzaceKolce : AControlObiect, IObiect, ICloneable, IGameSerializable
    {
        /// <summary>
        /// Grupa do jakiej należy ten Obiekt
        /// </summary>
        public const string ThisObiectGroup = "ControlObiects";

        /// <summary>
        /// Nazwa klasy i jednocześnie identyfikator obiektu
        /// </summary>
        public const string ThisClassName = "WychodzaceKolce";

        /// <summary>
        /// Unikalny numer Obiektu
        /// </summary>
        public const int ThisID = 17;

        #region ObjectList Managment
        /// <summary>
        /// Grupa do jakiej należy ten Obiekt
        /// </summary>
        [DescriptionAttribute("Grupa do jakiej nalzey ten Obiekt")]
        [CategoryAttribute("Informacje o Obiekcie")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }

        /// <summary>
        /// Nazwa klasy i jednocześnie identyfikator obiektu
        /// </summary>
        [CategoryAttribute("Informacje o Obiekcie")]
        [DescriptionAttribute("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName
        {
            get
            {
                return ThisClassName;
            }
        }
        /// <summary>
        /// Unikalny numer Obiektu
        /// </summary>
        [DescriptionAttribute("Unikalny numer Obiektu")]
        [CategoryAttribute("Informacje o Obiekcie")]
        public int ID
        {
            get { return ThisID; }
        }
        /// <summary>
        /// Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora
        /// </summary>
        [CategoryAttribute("Informacje o Obiekcie")]
        [DescriptionAttribute("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }

#endregion

        /// <summary>
        /// Za pomoca tego obiektu mozna zmienic teksture obiektu. Wystarczy wkleic klucz tekstury
        /// </summary>
        [DescriptionAttribute("Za pomoca tego obiektu mozna zmienic teksture obiektu. Wystarczy wkleic klucz tekstury")]
        [CategoryAttribute("Textura")]
        public override string ObiectTexture
        {
            // Reports the animation's texture key, or the literal BrakTextury when there is no
            // animation.
            get
            {
                if (MyAnimation != null)
                {
                    return MyAnimation.MyTexture.Key;
                }
                else
                    return "BrakTextury";
            }
            // Builds a new Animation from the pasted key, keeping the current IsLooping flag, and
            // refreshes the bounds and frame sizes. Any failure, including an unknown key or a
            // null current animation, is swallowed and the old animation stays.
            set
            {
                try
                {
                    Animation ani =
                        new Animation(value, GameServices.StaticMemory, MyAnimation.IsLooping);
                    MyAnimation = ani;
                    LocalBound = MyAnimation.LocalBound;
                    FrameHeight = MyAnimation.FrameHeight;
                    FrameWidth = MyAnimation.FrameWidth;
                    AniPlayer.PlayJumpAnimation(MyAnimation, MyAnimation);
                }
                catch { }
            }
        }

        private bool isvisible = true;

        /// <summary>
        /// Okresla czy kolce sa wysuniete czy schowane
        /// </summary>
        [DescriptionAttribute("Okresla czy kolce sa wysuniete czy schowane")]
        [CategoryAttribute("Parametry Obiektu")]
        public bool IsVisible
        {
            get { return isvisible; }
            // Sets both the configured starting state and the live ObiectVisible, so an edit takes
            // effect immediately.
            set
            {
                isvisible = value;
                this.ObiectVisible = isvisible;
            }
        }

        /// <summary>
        /// TRUE - obiekt zabija nawet w trybie EasyMode
        /// </summary>
        [DescriptionAttribute("TRUE - obiekt zabija nawet w trybie EasyMode")]
        [CategoryAttribute("Auto Zabijanie")]
        public bool AutoZabijanie
        {
            // Passed to Player.PrepareDie when the player touches the extended spikes.
            get { return autozabijanie; }
            set { autozabijanie = value; }
        }

        /// <summary>
        /// Seconds the spikes stay extended before retracting. The default is 1.
        /// </summary>
        private float visiblewaittime = 1f;

        /// <summary>
        /// Czas widocznosci kolcy
        /// </summary>
        [DescriptionAttribute("Czas widocznosci kolcy")]
        [CategoryAttribute("Parametry Obiektu")]
        public float VisibleWaitTime
        {
            get { return visiblewaittime; }
            set { visiblewaittime = value; }
        }

        /// <summary>
        /// Seconds the spikes stay retracted before extending again. The default is 6.
        /// </summary>
        private float hidewaittime = 6f;

        /// <summary>
        /// Czas ukrycia kolcy
        /// </summary>
        [CategoryAttribute("Parametry Obiektu")]
        [DescriptionAttribute("Czas ukrycia kolcy")]
        public float HideWaitTime
        {
            get { return hidewaittime; }
            set { hidewaittime = value; }
        }

        /// <summary>
        /// Opuznienie startu kolcy
        /// </summary>
        [DescriptionAttribute("Opuznienie startu kolcy")]
        [CategoryAttribute("Parametry Obiektu")]
        public float DelayTime
        {
            // Seconds of play before the cycle begins. Zero starts it on the first play frame.
            get { return delaytime; }
            set { delaytime = value; }
        }

        private ESoundType mysound = ESoundType.KolceLodowe;

        /// <summary>
        /// Dzwiek wystzalu pocisku z tego obiektu
        /// </summary>
        [DescriptionAttribute("Dzwiek wystzalu pocisku z tego obiektu")]
        [CategoryAttribute("Parametry Obiektu")]
        public ESoundType MySound
        {
            get { return mysound; }
            set { mysound = value; }
        }
        /// <summary>
        /// Spike animation. BoundingRectangle and RectArea read its frame centre and size, so it
        /// must be set before either is used.
        /// </summary>
        public Animation MyAnimation;

        public AnimationPlayer AniPlayer;

        #region Collision

        /// <summary>
        /// Zeczywisty obszar kolizyjny tego Obiektu 
        /// </summary>
        [CategoryAttribute("Kolizja Obiektu")]
        [DescriptionAttribute("Zeczywisty obszar kolizyjny tego Obiektu ")]
        public override Rectangle BoundingRectangle
        {
            get
            {
                // Position minus the frame centre gives the frame's top-left corner. LocalBound
                // then offsets and sizes the hit area inside that frame.
                int left = (int)(this.Position.X - MyAnimation.FrameCenter.X + LocalBound.X);
                int top = (int)(this.Position.Y -
                    MyAnimation.FrameCenter.Y + LocalBound.Y);

                return new Rectangle(left, top, LocalBound.Width, LocalBound.Height);
            }
        }
        public override Rectangle RectArea
        {
            get
            {
                return new Rectangle
                    ((int)(this.Position.X - MyAnimation.FrameCenter.X),
                    (int)(this.Position.Y - MyAnimation.FrameCenter.Y),
                    MyAnimation.FrameWidth, MyAnimation.FrameHeight);
            }
        }
        #endregion

        #region Private Properties

        private Level level;
        /// <summary>
        /// Live extended or retracted state, which IsVisible only seeds.
        /// </summary>
        private bool ObiectVisible;
        private bool obiecthide;
        private bool autozabijanie;
        /// <summary>
        /// Seconds accumulated toward the current delay or phase. At each switch it is reduced by
        /// the phase length rather than zeroed.
        /// </summary>
        private float CurrentTime;
        public bool IsStarted;
        public float delaytime;

        /// <summary>
        /// Starts the cycle once the delay has passed, subtracting it so extra time counts toward
        /// the first phase. For example, DelayTime 0.5 with 0.2 s frames starts on the third frame
        /// with CurrentTime 0.1, and that phase check runs in the same Update.
        /// </summary>
        public void Checkdelay()
        {
            if (!IsStarted)
            {
                if (CurrentTime >= DelayTime)
                {
                    IsStarted = true;
                    CurrentTime -= DelayTime;
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns to the pre-start state with the configured visibility.
        /// </summary>
        public override void RestartElement()
        {
            CurrentTime = 0;
            IsStarted = false;
            ObiectVisible = IsVisible;
        }
        public override void Update(MyGameTime time, bool parametr)
        {
            float delta = (float)time.ElapsedGameTime.TotalSeconds;
            // In edit mode the timers are held at zero and the cycle never starts, so the spikes
            // keep their configured state and never collide.
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                CurrentTime = 0;
                IsStarted = false;
                ObiectVisible = IsVisible;
            }
            else
            {
                // Time advances once per frame, here; the phases below only read it.
                CurrentTime += delta;
                Checkdelay();
            }
            if (IsStarted)
            {
                // At most one switch happens per Update, and the excess stays in CurrentTime. For
                // example, VisibleWaitTime 1 with CurrentTime 1.1 retracts the spikes and leaves
                // 0.1 toward HideWaitTime.
                if (ObiectVisible)
                {
                    if (CurrentTime >= VisibleWaitTime)
                    {
                        CurrentTime -= VisibleWaitTime;
                        ObiectVisible = false;
                        if (parametr)
                        {
                            // The cue is placed at the spikes, with the player's position as the
                            // second point, so its loudness follows the distance between them.
                            GameSounds.Play3DCue(GameSounds.GetSound(this.MySound), new Vector3(this.Position, 0f), new Vector3(this.level.MyPlayer.Position, 0f), EAudioEffect.Effect3DDistance);
                        }
                    }
                }
                else
                {
                    if (CurrentTime >= HideWaitTime)
                    {
                        CurrentTime -= HideWaitTime;
                        ObiectVisible = true;
                        if (parametr)
                        {
                            GameSounds.Play3DCue(GameSounds.GetSound(this.MySound), new Vector3(this.Position, 0f), new Vector3(this.level.MyPlayer.Position, 0f), EAudioEffect.Effect3DDistance);
                        }
                    }
                }
            }
            // Scene registration and the animation update run only when parametr is set, while the
            // timers above advance either way.
            if (parametr)
            {
                // dodajemy wszystkie potrzebne elementy do sceny
                Scene.AddObject(this);

                AniPlayer.PlaySpikes(MyAnimation, ObiectVisible);
                AniPlayer.UpdatePlayer(time);
            }
        }
        public override void Draw(MyGameTime time)
        {
            AniPlayer.Draw(time, this.Position, this.MyEffect, this.ObiectColor, 1f, 0f);
        }

        /// <summary>
        /// Chwilowa wersja przeciazeniu kolizji. PlayerCollision
        /// </summary>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool result = false;

            // Spikes that are retracted or still in their start delay never collide.
            if (!ObiectVisible || !IsStarted)
            {
                return false;
            }
            // Player contact triggers death but returns false. Other colliders get CollisionAct
            // with the depth, and only an overlapping Bolt reports true.
            if (_Collider.Collision == ECollisionType.Player)
            {
                result = PlayerCollision(_Collider);
            }
            else
            {
                Rectangle rect = this.BoundingRectangle;
                Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, rect);
                if (_Collider.Collision == ECollisionType.Bolt &&
                    depth != Vector2.Zero)
                {
                    result = true;
                }
                _Collider.CollisionAct(this.Collision, depth);
            }
            return result;
        }

        /// <summary>
        /// Obszar kolizyjny kolcy ze Playerem
        /// </summary>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            Player player = (Player)_Collider;
            bool result = false;
            Rectangle rect = this.BoundingRectangle;
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, rect);

            // Any overlap kills, with no push-out.
            if (depth != Vector2.Zero)
            {
                player.PrepareDie(this.AutoZabijanie);
            }
            return result;
        }
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
        }

        /// <summary>
        /// Wywolany gdy parametry obiektu zostana zmienione
        /// </summary>
        public override void ChangeParametrs() { }

        /// <summary>
        /// Bare constructor used by Clone. It leaves MyAnimation and level null until they are set.
        /// </summary>
        public WychodzaceKolce()
        {
            mytexture = null;
            Name = "Pusty obiekt";
        }

        /// <summary>
        /// Editor constructor: the texture key names a looping animation, the collision kind is
        /// PlayerDie and the level is the one being edited. MyTexture stays null, so drawing and
        /// bounds go through the animation.
        /// </summary>
        public WychodzaceKolce(string _TextureKey, MemoryMenager _Memory,
            string _Name, Vector2 _Position)
        {
            IsAlive = true;
            IsHiden = true;
            MyTexture = null;
            MyAnimation = new Animation(_TextureKey, _Memory, true);
            Name = _Name;
            Position = _Position;
            SceneLayer = 4;
            Collision = ECollisionType.PlayerDie;
            ObiectColor = Color.White;
            MyEffect = SpriteEffects.None;
            ObiectVisible = this.IsVisible;
            LocalBound = MyAnimation.LocalBound;
            FrameHeight = MyAnimation.FrameHeight;
            FrameWidth = MyAnimation.FrameWidth;
            AniPlayer.PlaySpikes(MyAnimation,IsVisible);
            level = EditorControl.EditedLevel;
        }

        /// <summary>
        /// Copies configuration with a cloned animation, so copies do not share animation state.
        /// The IsVisible setter also seeds ObiectVisible. Timers are not copied, so the copy starts
        /// before its delay.
        /// </summary>
        public object Clone()
        {
            WychodzaceKolce temp = new WychodzaceKolce();
            temp.IsAlive = true;
            temp.IsHiden = true;
            temp.MyAnimation = (Animation)this.MyAnimation.Clone();
            temp.Name = this.Name;
            temp.Position = this.Position;
            temp.SceneLayer = this.SceneLayer;
            temp.Collision = this.Collision;
            temp.ObiectColor = this.ObiectColor;
            temp.LocalBound = this.LocalBound;
            temp.FrameHeight = this.FrameHeight;
            temp.FrameWidth = this.FrameWidth;
            temp.MyEffect = this.MyEffect;
            temp.DelayTime = this.DelayTime;
            temp.HideWaitTime = this.HideWaitTime;
            temp.IsVisible = this.IsVisible;
            temp.VisibleWaitTime = this.VisibleWaitTime;
            temp.MySound = this.MySound;
            temp.AutoZabijanie = this.AutoZabijanie;
            temp.level = this.level;
            return temp;
        }

        #region Serializer

        public short obid = 66;
        private byte ver = 2;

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
        /// Writes name, position and timings, then the animation as a nested object. AutoZabijanie
        /// comes last and is read back only for version 2 or later. The order must match
        /// RetriveData.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            w.Write(Name);
            w.Write((int)Collision);
            w.Write(ObiectColor);
            w.Write(Position);
            w.Write(SceneLayer);
            w.Write((int)MyEffect);
            w.Write(this.DelayTime);
            w.Write(this.HideWaitTime);
            w.Write(this.VisibleWaitTime);
            w.Write(this.IsVisible);
            w.Write((int)this.MySound);
            w.SerializeClass(this.MyAnimation, w);
            w.Write(AutoZabijanie);
        }
        /// <summary>
        /// Reads from the version byte on, mirroring SaveData. IsAlive and IsHiden are not stored
        /// and are forced true. The timers reset, so a loaded level starts before the delay.
        /// </summary>
        public void RetriveData(SerializerReader r)
        {

            byte version = r.ReadByte();
            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            IsAlive = true;
            IsHiden = true;
            ObiectColor = r.ReadColor();
            Position = r.ReadVector2();
            SceneLayer = r.ReadInt();
            MyEffect = (SpriteEffects)r.ReadInt();
            DelayTime = r.ReadFloat();
            HideWaitTime = r.ReadFloat();
            VisibleWaitTime = r.ReadFloat();
            IsVisible = r.ReadBool();
            MySound = (ESoundType)r.ReadInt();
            MyAnimation = r.DeserializeClass<Animation>(r);
            // Streams older than version 2 lack the flag, so it is left unchanged.
            if (version >= 2)
            {
                AutoZabijanie = r.ReadBool();
            }
            // Bounds and frame sizes come from the loaded animation.
            LocalBound = MyAnimation.LocalBound;
            FrameHeight = MyAnimation.FrameHeight;
            FrameWidth = MyAnimation.FrameWidth;

            level = GameSerializer.LoadLevel;
            AniPlayer.PlaySpikes(MyAnimation, this.IsVisible);
            IsStarted = false;
            CurrentTime = 0f;
        }
        #endregion

    }
}
