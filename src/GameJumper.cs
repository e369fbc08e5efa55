/*
 * Implements an animated jump pad that bounces the player upward on contact. Its position,
 * collision box and drawing all come from MyAnimation, and MyTexture stays null. A landing sets
 * IsAnimation and restarts AniPlayer; Update then plays the animation until it finishes, and Draw
 * falls back to the first frame otherwise. The bounce strength depends on whether the player is
 * normal or demonic: NormalJumpPower or DemonJumpPower. Non-player colliders only get the
 * collision callback, and bolts also report a hit. SaveData and RetriveData store the animation
 * through the serializer and must keep the same field order.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;

namespace Cleaner
{
    [Serializable]
    public class GameJumper : AControlObiect, IObiect, ICloneable, IGameSerializable
    {
        public const string ThisObiectGroup = "ControlObiects";

        public const string ThisClassName = "GameJumper";

        public const int ThisID = 19;

        #region Parametry Obiektu

        /// <summary>
        /// The source of texture, frame size, frame center and LocalBound for this object. Most
        /// members read it without a null check.
        /// </summary>
        public Animation MyAnimation;

        /// <summary>
        /// Plays the bounce animation. PlayerCollision restarts it through Restart, and Update
        /// advances it.
        /// </summary>
        public AnimationPlayer AniPlayer;

        /// <summary>
        /// True from a bounce until AniPlayer reports IsFinished; it chooses between animated and
        /// static drawing.
        /// </summary>
        public bool IsAnimation;

        /// <summary>
        /// Passed straight to Player.PlayerJump. The constructor sets them to 1.05 and 0.9, and
        /// they are saved with the object.
        /// </summary>
        private float demonjumppower;
        private float normaljumppower;

        #endregion

        #region Informacje o Obiekcie

        /// <summary>
        /// Grupa do jakiej nalzey ten Obiekt
        /// </summary>
        [Category("Informacje o Obiekcie"), Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }

        /// <summary>
        /// Nazwa klasy i jednoczescie identyfikator obiektu
        /// </summary>
        [Category("Informacje o Obiekcie"), Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName
        {
            get { return ThisClassName; }
        }

        /// <summary>
        /// Nny numer obiektu
        /// </summary>
        [Category("Informacje o Obiekcie"), Description("Unikalny numer Obiektu")]
        public int ID
        {
            get { return ThisID; }
        }

        /// <summary>
        /// Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora
        /// </summary>
        [Category("Informacje o Obiekcie"), Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }

        #endregion
        #region Parametry tego obiektu

        /// <summary>
        /// Okresla sile wybicia playera demonicznego
        /// </summary>
        [Category("Parametry Obiektu"), Description("Okresla sile wybicia playera demonicznego")]
        public float DemonJumpPower
        {
            get
            {
                return demonjumppower;
            }
            set
            {
                demonjumppower = value;
            }
        }

        /// <summary>
        /// Okresla sile wybicia playera normalnego
        /// </summary>
        [Category("Parametry Obiektu"), Description("Okresla sile wybicia playera normalnego")]
        public float NormalJumpPower
        {
            get
            {
                return normaljumppower;
            }
            set
            {
                normaljumppower = value;
            }
        }

        #endregion

        #region Wspolzedne textury

        /// <summary>
        /// Zeczywisty obszar kolizyjny tego Obiektu
        /// </summary>
        [Category("Typ kolizji jaki posiada ten obiekt"), Description("Zeczywisty obszar kolizyjny tego Obiektu ")]
        public override Rectangle BoundingRectangle
        {
            get
            {
                // LocalBound is an offset inside the frame, measured from its top-left corner. For
                // example, Position (500,400), FrameCenter (32,32) and LocalBound (4,20,56,12)
                // give a box at (472,388) of size 56 by 12.
                int left = (int)(Position.X - MyAnimation.FrameCenter.X + LocalBound.X);
                int top = (int)(Position.Y - MyAnimation.FrameCenter.Y + LocalBound.Y);

                return new Rectangle(left, top, LocalBound.Width, LocalBound.Height);
            }
        }

        /// <summary>
        /// Faktyczny obszar jaki zajmuje ten obiekt
        /// </summary>
        public override Rectangle RectArea
        {
            get
            {
                // The full animation frame, centered on Position via FrameCenter; unlike
                // BoundingRectangle it ignores LocalBound.
                int left = (int)(Position.X - MyAnimation.FrameCenter.X);
                int top = (int)(Position.Y - MyAnimation.FrameCenter.Y);
                return new Rectangle(left, top, MyAnimation.FrameWidth, MyAnimation.FrameHeight);
            }
        }

        #endregion

        #region Textura

        /// <summary>
        /// Za pomoca tego obiektu mozna zmienic teksture obiektu. Wystarczy wkleic klucz tekstury
        /// </summary>
        [Category("Textura"), Description("Za pomoca tego obiektu mozna zmienic teksture obiektu. Wystarczy wkleic klucz tekstury")]
        public override string ObiectTexture
        {
            get
            {
                // "BrakTextury" is returned as a fixed key whenever no animation is set.
                if (MyAnimation != null)
                    return this.MyAnimation.MyTexture.Key;
                else
                    return "BrakTextury";
            }
            set
            {
                // Rebuilds the animation from the new key while keeping the old looping flag. Any
                // exception, including a null MyAnimation or a key that fails to load, is
                // swallowed, and the previous animation stays in place.
                try
                {
                    Animation ani = new Animation(value, GameServices.StaticMemory, this.MyAnimation.IsLooping);
                    this.MyAnimation = ani;
                    LocalBound = MyAnimation.LocalBound;
                    FrameHeight = MyAnimation.FrameHeight;
                    FrameWidth = MyAnimation.FrameWidth;
                    this.AniPlayer.PlayJumpAnimation(MyAnimation, MyAnimation);
                }
                catch
                {
                    ;
                }
            }
        }

        #endregion

        #region Metody Obiektu

        public override void RestartElement()
        {
            ;
        }

        public override void Update(MyGameTime time,bool parametr)
        {
            // PlayJumpAnimation is called every frame while animating, before IsFinished is
            // checked. Once the animation finishes, IsAnimation is cleared and the player is no
            // longer advanced this frame.
            if (this.IsAnimation)
            {
                AniPlayer.PlayJumpAnimation(this.MyAnimation, this.MyAnimation);
                if (AniPlayer.IsFinished)
                    this.IsAnimation = false;
            }

            if (this.IsAnimation)
                AniPlayer.UpdatePlayer(time);

            // Unlike a mode-gated object, the jumper is queued for the scene on every update.
            Scene.AddObject(this);
        }

        public override void Draw(MyGameTime time)
        {
            if (!this.IsHiden)
            {
                if (this.IsAnimation)
                {
                    // While bouncing, AniPlayer draws the current frame at full scale with no
                    // rotation.
                    this.AniPlayer.Draw(time, this.Position, this.MyEffect, this.ObiectColor, 1.0f, 0.0f);
                }
                else
                {
                    // Draws only the top-left frame of the texture. Position minus the camera is
                    // the screen spot, and FrameCenter is the origin, so the frame is centered on
                    // Position.
                    GameServices.Sprite.Draw(this.MyAnimation.MyTexture.Texture, this.Position - Camera.World,
                        new Rectangle(0, 0, FrameWidth, FrameHeight),
                        this.ObiectColor, 0.0f, MyAnimation.FrameCenter, 1.0f, this.MyEffect, 0);
                }
            }
        }

        /// <summary>
        /// Hidden jumpers never collide. Players go through PlayerCollision, while every other
        /// collider gets CollisionAct with this object's Collision and the depth, even when the
        /// depth is zero.
        /// </summary>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool returntype = false;
            if (this.IsHiden)
                return false;
            if(_Collider.Collision==ECollisionType.Player)
            {
                returntype = this.PlayerCollision(_Collider);
            }
            else
            {
                Rectangle myrec = this.BoundingRectangle;
                Vector2 depth = _Collider.BoundingRectangle.GetCollisionDepth(myrec);
                // Only bolts turn an overlap into a true result; other non-player colliders always
                // get false.
                if (_Collider.Collision == ECollisionType.Bolt)
                {
                    if (depth != Vector2.Zero)
                        returntype = true;
                }
                _Collider.CollisionAct(Collision, depth);

            }

            return returntype;
        }

        /// <summary>
        /// depth is added to the player's position, so a positive depth.Y moves the player down and
        /// a negative one moves it up. The cast to Player relies on CollisionDetect having checked
        /// Collision == Player.
        /// </summary>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            Player _Player = (Player)_Collider;
            bool returntype=false;

            Rectangle myrec = this.BoundingRectangle;
            Vector2 depth = _Collider.BoundingRectangle.GetCollisionDepth(myrec);

            if (depth != Vector2.Zero)
            {
                float absDepthX = Math.Abs(depth.X);
                float absDepthY = Math.Abs(depth.Y);

                // Grounding depends only on ProviousButton being at or above the top edge of the
                // box. A non-normal player is not grounded while IsOnWall is set.
                if (_Player.ProviousButton <= myrec.Top)
                {
                    if (_Player.IsNormal)
                    {
                        _Player.IsOnGround = true;
                    }
                    else
                    {
                        if (!_Player.IsOnWall)
                            _Player.IsOnGround = true;
                    }
                }

                // The Impassable branch is not the default: the constructor gives Jumper. A loaded
                // or edited object may still be switched to Impassable.
                if (this.Collision==ECollisionType.Impassable)
                {
                    // The shallower axis decides the push. With depth (8,-2), |Y| = 2 is less than
                    // |X| = 8, so the player is moved up by 2 and bounced. With depth (3,-5), the
                    // X push of 3 wins instead.
                    if (absDepthY < absDepthX)
                    {
                        // A positive Y push means the player hit the underside, so it is moved
                        // down and DisableJumping is called with no bounce.
                        if (depth.Y > 0)
                        {
                            _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                            #region Odbicie od glowy playera
                            _Player.DisableJumping();
                            #endregion
                        }
                        else
                        {
                            // Landing from above moves the player up, restarts the animation and
                            // launches a jump whose power depends on IsNormal.
                            _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                            this.AniPlayer.Restart = true;
                            this.IsAnimation = true;
                            if (_Player.IsNormal)
                            {
                                _Player.PlayerJump(this.NormalJumpPower, false);
                            }
                            else
                            {
                                _Player.PlayerJump(this.DemonJumpPower, false);
                            }
                        }
                        returntype = true;
                    }
                    else
                    {
                        // Side contact only separates the player horizontally; there is no bounce
                        // and no animation.
                        _Collider.Position = new Vector2(_Collider.Position.X + depth.X, _Collider.Position.Y);

                        returntype = true;
                    }
                }
                else
                {
                    // For non-Impassable jumpers, only a vertical-dominant overlap with
                    // ProviousButton at or above the top bounces the player. Side or underside
                    // overlaps are not pushed out.
                    if ((absDepthY < absDepthX) && (_Player.ProviousButton <= myrec.Top))
                    {
                        _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                        #region Odbicie od podloza playera
                        this.AniPlayer.Restart = true;
                        this.IsAnimation = true;
                        if (_Player.IsNormal)
                        {
                            _Player.PlayerJump(this.NormalJumpPower, false);
                        }
                        else
                        {
                            _Player.PlayerJump(this.DemonJumpPower, false);
                        }
                        #endregion
                    }
                    // Any overlap returns true in this branch, even when no bounce happened.
                    returntype = true;
                }
            }

            // Runs on every call, even with zero depth, so the player always hears about this
            // jumper's collision type.
            _Player.CollisionAct(this.Collision, depth);
            return returntype;
        }

        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
            ;
        }

        public override void ChangeParametrs()
        {
            ;
        }


        #endregion

        #region Dodatkowe informacje


        public short obid = 22;

        private byte ver = 1;

        /// <summary>
        /// Leaves MyAnimation unset; Clone and RetriveData fill it in.
        /// </summary>
        public GameJumper()
        {
            this.mytexture = null;
            this.Name = "Pusty obiekt";
        }

        public GameJumper(string _TextureKey, MemoryMenager _Memory,
               string _Name, Vector2 _Position)
        {
            IsAlive = true;
            IsHiden = false;
            this.MyTexture = null;
            // The animation is created as looping and replaces the texture as the visual source.
            this.MyAnimation = new Animation(_TextureKey, _Memory,true);
            this.Name = _Name;
            this.Position = _Position;
            this.SceneLayer = 4;
            this.Collision = ECollisionType.Jumper;
            this.ObiectColor = Color.White;
            this.MyEffect = SpriteEffects.None;
            this.LocalBound = MyAnimation.LocalBound;
            FrameHeight = MyAnimation.FrameHeight;
            FrameWidth = MyAnimation.FrameWidth;

            // The animation is primed on AniPlayer right away, so AniPlayer must already exist
            // when this constructor runs.
            this.AniPlayer.PlayJumpAnimation(MyAnimation, MyAnimation);

            this.NormalJumpPower = 0.9f;
            this.DemonJumpPower = 1.05f;
        }

        /// <summary>
        /// The clone gets its own copy of the animation through Animation.Clone, and it is always
        /// alive and visible. IsAnimation is not copied, so a clone starts static.
        /// </summary>
        public object Clone()
        {
            GameJumper jump = new GameJumper();
            jump.IsAlive = true;
            jump.IsHiden = false;
            jump.MyTexture = null;
            jump.MyAnimation = (Animation)this.MyAnimation.Clone();
            jump.Name = this.Name;
            jump.Position = this.Position;
            jump.SceneLayer = this.SceneLayer;
            jump.Collision = this.Collision;
            jump.ObiectColor = this.ObiectColor;
            jump.LocalBound = LocalBound;
            jump.FrameHeight = FrameHeight;
            jump.FrameWidth = FrameWidth;
            jump.MyEffect = this.MyEffect;
            jump.DemonJumpPower = this.DemonJumpPower;
            jump.NormalJumpPower = this.NormalJumpPower;
            return jump;
        }

        #endregion
        #region DATA_SAVE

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

        #region IGameSerializable Members

        /// <summary>
        /// Order is the format: animation, name, collision, color, position, layer, effect, then
        /// the demon and normal powers. IsAlive and IsHiden are not stored.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            w.SerializeClass<Animation>(this.MyAnimation, w);
            w.Write(this.Name);
            w.Write((int)this.Collision);
            w.Write(this.ObiectColor);
            w.Write(this.Position);
            w.Write(this.SceneLayer);
            w.Write((int)this.MyEffect);
            w.Write(DemonJumpPower);
            w.Write(NormalJumpPower);
        }

        public void RetriveData(SerializerReader r)
        {
            // The version byte is read and ignored; reading starts after the ObID that SaveData
            // wrote first.
            r.ReadByte();
            MyAnimation = r.DeserializeClass<Animation>(r);
            this.Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            // These flags are not in the data, so every loaded jumper comes back alive and
            // visible.
            IsAlive = true;
            IsHiden = false;
            this.ObiectColor = r.ReadColor();
            this.Position = r.ReadVector2();
            this.SceneLayer = r.ReadInt();
            MyEffect = (SpriteEffects)r.ReadInt();
            // Bounds and frame size are derived from the loaded animation, not stored separately.
            LocalBound = MyAnimation.LocalBound;
            FrameHeight = MyAnimation.FrameHeight;
            FrameWidth = MyAnimation.FrameWidth;
            AniPlayer.PlayJumpAnimation(MyAnimation, MyAnimation);
            // The powers are read last, in the same demon-then-normal order they were written.
            DemonJumpPower = r.ReadFloat();
            NormalJumpPower = r.ReadFloat();
        }

        #endregion

        #endregion
    }
}
