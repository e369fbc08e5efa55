/*
 * A platform that, after an optional start delay, alternates between a solid visible phase and a
 * passable hidden phase on two timers, fading out over the last 5% of the visible phase and fading
 * in over the last 5% of the hidden one. Update accumulates elapsed seconds in CurrentTime,
 * Checkdelay consumes the delay once, and then VisibleAlpha or HideAlpha, chosen by Visible,
 * compute Alpha. Their Normalized helpers flip Visible and subtract the finished period.
 * CollisionDetect lets colliders touch it only while started and visible, landing the player on
 * top. In the editor the timer state is held reset and the platform drawn fully opaque.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.ComponentModel;

namespace Cleaner
{
    /// <summary>
    /// Obiekt powoduje pojawienie si¥ i znikanie obiektu.
    /// </summary>
    /// 
    [Serializable()]
    public class TimeFloor : AControlObiect, IObiect, ICloneable, IGameSerializable
    {
        #region Konstrukor i deklaracja pol

        /// <summary>
        /// Editor-set starting phase; Visible is the live phase that the timers toggle.
        /// </summary>
        private bool isvisible = true;
        /// <summary>
        /// Length in seconds of the visible phase.
        /// </summary>
        private float visiblewaittime = 1f;
        /// <summary>
        /// Length in seconds of the hidden phase.
        /// </summary>
        private float hidewaittime = 6f;

        /// <summary>
        /// Domyslny alphafactor: czesc okresu przed jego koncem, w ktorej zmienia sie przejrzystosc obiektu
        /// </summary>
        public const float Al = 0.05f;
        bool obiecthide;
        /// <summary>
        /// Seconds accumulated since the last delay or phase boundary; each boundary subtracts the
        /// finished length rather than zeroing, so overshoot carries into the next phase.
        /// </summary>
        float CurrentTime;
        /// <summary>
        /// Współczynnik Alpha, określający przejrzystość grafiki, 0-przezroczysty, 1-widoczny
        /// </summary>
        public float Alpha = 0f;
        /// <summary>
        /// Current phase: true while solid and fading out near its end, false while passable and
        /// fading in near its end.
        /// </summary>
        public bool Visible;
        /// <summary>
        /// False until the delay has elapsed; while false the platform is neither drawn in play nor
        /// collidable.
        /// </summary>
        public bool IsStarted = false;
        /// <summary>
        /// Czas opoznienia, po ktorym obiekt zaczyna dzialac.
        /// </summary>
        public float delaytime = 0f;

        #endregion

        #region stale,deklaracje

        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "TimeFloor";
        public const int ThisID = 17;

        #region IOBiect interfejs

        [Description("Grupa do jakiej nalzey ten Obiekt")]
        [Category("Informacje o Obiekcie")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName
        {
            get { return ThisClassName; }
        }
        [Description("Unikalny numer Obiektu")]
        [Category("Informacje o Obiekcie")]
        public int ID
        {
            get { return ThisID; }
        }
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        [Category("Informacje o Obiekcie")]
        public string Name { get; set; }
        #endregion

        #endregion

        #region Parametry

        /// <summary>
        /// Setting this also sets Visible, so editing or cloning immediately puts the platform in
        /// that phase.
        /// </summary>
        public bool IsVisible
        {
            get { return isvisible; }
            set { isvisible = value; Visible = isvisible; }
        }

        public float VisibleWaitTime
        {
            get { return visiblewaittime; }
            set { visiblewaittime = value; }
        }

        public float HideWaitTime
        {
            get { return hidewaittime; }
            set { hidewaittime = value; }
        }
        public float DelayTime
        {
            get { return delaytime; }
            set { delaytime = value; }
        }


        #endregion

        #region Rectangle

        /// <summary>
        /// Pobiera prostokat obszaru obiektu jako calosci
        /// </summary>
        public override Rectangle RectArea
        {
            // Position is the texture centre. Example: Position (500,400), centre (32,16), frame
            // 64x32 gives (468,384,64,32).
            get { return new Rectangle((int)(Position.X - MyTexture.Center.X),
                (int)(Position.Y - MyTexture.Center.Y),
                MyTexture.FrameWidth,
                MyTexture.FrameHeight); }
        }

        #endregion

        #region Metody pomocnicze Animacja i Zachowanie obiektow

        /// <summary>
        /// Normalizuje czas tak aby znajdowac sie w przedziale 0->1
        /// </summary>
        /// <returns>Wynormalizowany czas</returns>
        public float NormalizedWisibleTime()
        {
            // With VisibleWaitTime 0, any positive CurrentTime gives infinity and the phase flips
            // on every call.
            float time = CurrentTime / VisibleWaitTime;

            // At the end of the phase this flips Visible as a side effect and removes one period.
            // Example: VisibleWaitTime 1, CurrentTime 1.02 toggles Visible, leaves CurrentTime
            // 0.02 and returns 1. Only one period is removed per call, so a frame longer than the
            // period leaves the excess for later calls.
            if (time >= 1)
            {
                Visible = !Visible;
                time = 1;

                CurrentTime -= VisibleWaitTime;
            }
            return time;
        }

        /// <summary>
        /// wyliczana jest wartosc Alpha poprzez liniowe wygaszanie obiektu przed koncem czasu widocznosci
        /// </summary>
        public void VisibleAlpha()
        {
            float time = NormalizedWisibleTime();
            
            // timeout is the fraction of the phase still left.
            float timeout = 1-time;

            // Alpha stays 1 until the last 5% of the phase, then falls linearly. Example:
            // VisibleWaitTime 1 s and 0.97 s elapsed give timeout 0.03 and Alpha 0.6; on the
            // switching call time is clamped to 1, so Alpha is 0.
            if (timeout <= Al)
            {
                Alpha = (timeout / Al);
            }
            else
            {
                Alpha = 1;
            }
        }

        /// <summary>
        /// Normalizuje czas tak aby znajdowac sie w przedziale 0->1
        /// </summary>
        /// <returns>Wynormalizowany czas</returns>
        public float NormalizedHideTime()
        {
            // Same division as the visible phase; a zero HideWaitTime likewise flips the phase on
            // every call once time has accumulated.
            float time = CurrentTime / HideWaitTime;

            // Flips Visible back and carries the overshoot into the visible phase.
            if (time >= 1)
            {
                Visible = !Visible;
                time = 1;

                CurrentTime -= HideWaitTime;
            }
            return time;
        }

        /// <summary>
        /// wyliczana jest wartosc Alpha poprzez liniowe rozjasnianie obiektu przed koncem czasu ukrycia
        /// </summary>
        public void HideAlpha()
        {
            float time = NormalizedHideTime();

            float timeout = 1 - time;

            // Mirror of VisibleAlpha: Alpha stays 0 until the last 5% of the hidden phase, then
            // rises. Example: HideWaitTime 6 s and 5.85 s elapsed give time 0.975, timeout 0.025
            // and Alpha 0.5; the switching call returns 1, so Alpha is 1 as the platform turns
            // solid.
            if (timeout <= Al)
            {
                Alpha = 1f - (timeout / Al);
                
            }
            else
            {
                Alpha = 0;
            }
        }

        /// <summary>
        /// Jezeli obiekt jest juz po opuznieniu i uzyska wartosc wieksza od delaytime=po czasie tym obiekt zacznie pracowac, istarted=true
        /// </summary>
        public void Checkdelay()
        {
            
            if (!IsStarted) //jezeli nie jest wystartowany ,
            {
                // Runs only until the first start; subtracting the delay keeps its overshoot as
                // time already spent in the first phase. With DelayTime 0 the platform starts on
                // the first play update.
                if (CurrentTime >= DelayTime) //jezeli czas bierzacy program jest wiekszy od czasu D
                {
                    IsStarted = true;
                    CurrentTime -= DelayTime;
                }
            }
        }

        public override void RestartElement()
        {
            // Returns to the editor-set phase and restarts the delay; Alpha is left as is and
            // recomputed once the platform starts again.
            Visible = IsVisible;
            CurrentTime = 0;
            IsStarted = false;
        }
        #endregion

        public override void Update(MyGameTime time, bool parametr)
        {
            float ElapsedTime = (float)time.ElapsedGameTime.TotalSeconds;

            // In the editor the timer state is reset on every call, so IsStarted stays false and
            // no alpha is computed.
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                Visible = IsVisible;
                CurrentTime = 0;
                IsStarted = false;
            }
            else
            {
                CurrentTime += ElapsedTime;
                //jezeli nie jest wystartowany ,Sprawdz czy czas delayu nie jest juz wiekszy:
                Checkdelay();
            }

            // Runs in the same update in which Checkdelay starts the platform; the branch is
            // chosen from Visible before the call, which may flip it.
            if (IsStarted) //sprawdz czy jest juz uruchomiony,jezeli nie to nic nie rob zadaj przerwy wyswietlania i animacji fade
            {
                //wyliczanie Alpha
                if (Visible)
                {
                    VisibleAlpha();
                }
                else
                {
                    HideAlpha();
                }
            }

            // The platform is submitted to the scene only when parametr is true; timing advances
            // either way.
            if (parametr)
            {
                Scene.AddObject(this);
            }
        }

        public override void Draw(MyGameTime time)
        {
            // During play nothing is drawn before the delay ends; afterwards ObiectColor is scaled
            // by Alpha for the fade.
            if (Scene.SceneMode == EGameMode.GameMode)
            {
                if (IsStarted)
                {
                        GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World,
                                                null,
                                                 ObiectColor * Alpha,
                                                0,
                                                mytexture.Center,
                                                1, //skala
                                                MyEffect,
                                                0);
                    
                }
            }
            else
            {
                // The editor draws at full colour regardless of phase, centred on Position like
                // RectArea.
                GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World,
                                                null,
                                                ObiectColor,
                                                0,
                                                mytexture.Center,
                                                1, //skala
                                                MyEffect,
                                                0);
            }
        }

        #region Metody kolizji

        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            // A hidden or not yet started platform reports no collision and gives no collider a
            // CollisionAct call, so the player passes through it.
            bool _PlayerOnObiect = false;
            //Jezeli nie jest widoczny lub nie wystartowany to zwrc false i wychodz z funksji
            if (!Visible || !IsStarted) return false;

            if (_Collider.Collision == ECollisionType.Player)
            {
                //Do, kolizji gracza
                _PlayerOnObiect = PlayerCollision(_Collider);
            }
            else
            {
                // Non-player colliders always receive CollisionAct with this platform's collision
                // type and the depth, even when the depth is zero; only a Bolt's overlap is
                // reported back as true.
                Rectangle CollisionRectangle = this.BoundingRectangle;
                Vector2 CollisionDepth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, CollisionRectangle);

                //Jesli kolizja z Bolt
                if (_Collider.Collision == ECollisionType.Bolt)
                {
                    _PlayerOnObiect = (CollisionDepth != Vector2.Zero);
                }
                _Collider.CollisionAct(this.Collision, CollisionDepth);
            }
            return _PlayerOnObiect;
        }

        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // The cast requires any collider reporting ECollisionType.Player to be a Player
            // instance.
            Player _player = (Player)_Collider;
            bool _result = false;
            Rectangle CollisionRectangle = this.BoundingRectangle;
            Vector2 CollisionDepth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, CollisionRectangle);
            
            if (CollisionDepth != Vector2.Zero)
            {
                
                // ProviousButton is compared with the platform top below, so only a player whose
                // value is at or above the top lands; the absolute depths then decide between a
                // mainly vertical and a mainly horizontal overlap.
                float _Abs_CXdepth = System.Math.Abs(CollisionDepth.X);
                float _Abs_CYdepth = System.Math.Abs(CollisionDepth.Y);

                //Tylko gdy gracz wyzej niz Collider i spadajac na nas
                if (_player.ProviousButton <= CollisionRectangle.Top)
                {
                    //sprawdzanie czy elipsa, lub zwykly kwadratowy
                    if (_player.IsNormal)
                    {
                        _player.IsOnGround = true;
                    }
                    else
                    {
                        // A player that is not IsNormal is grounded only when not on a wall; a
                        // normal one whenever the check above passes.
                        if (!_player.IsOnWall)
                        {
                            _player.IsOnGround = true;
                        }
                    }
                }
                //Dosun postac pod obiekt podstawowy gdy predkosc collidera z gory,prev.topy larger than this top
                if ((_Abs_CYdepth < _Abs_CXdepth) && (_player.ProviousButton <= CollisionRectangle.Top))
                {
                    // Only a mostly vertical overlap from above pushes the player out by the
                    // vertical depth. Example: depth (-20,-4) gives 4 < 20, so Position.Y changes
                    // by -4; with depth (-3,-10) nothing moves and false is returned, although
                    // IsOnGround may already be set.
                    _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + CollisionDepth.Y);
                    _result = true;
                }
            }
            return _result;
        }

        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
        }

        #endregion

        /// <summary>
        /// Funkcja zmian Parametru tego obiektu, uzywana w edytorze
        /// </summary>
        public override void ChangeParametrs()
        {

        }

        #region Clone Pola(IClonable) obsluga zapisu interfejs
        public TimeFloor()
        {
            mytexture = null;
            Name = "Pusty obiekt";
        }

        /// <summary>
        /// Full constructor: solid Platform collision on scene layer 4, white tint, unflipped.
        /// </summary>
        public TimeFloor(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            IsAlive = true;
            IsHiden = true;

            MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            Name = _Name;
            Position = _Position;
            SceneLayer = 4;
            Collision = ECollisionType.Platform;
            ObiectColor = Color.White;
            MyEffect = SpriteEffects.None;

            // Collision bounds and frame sizes come from the texture loaded above.
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
        }

        public object Clone()
        {
            // The copy takes the texture and settings; IsVisible goes through its setter so the
            // copy's Visible matches, while timing state starts fresh.
            TimeFloor _scplatform = new TimeFloor();

            _scplatform.IsAlive = true;
            _scplatform.IsHiden = true;

            _scplatform.MyTexture = MyTexture;
            _scplatform.Name = Name;
            _scplatform.Position = Position;
            _scplatform.SceneLayer = SceneLayer;
            _scplatform.Collision = Collision;
            _scplatform.ObiectColor = ObiectColor;
            _scplatform.LocalBound = LocalBound;
            _scplatform.FrameHeight = FrameHeight;
            _scplatform.FrameWidth = FrameWidth;
            _scplatform.MyEffect = MyEffect;
            
            _scplatform.DelayTime = DelayTime;
            _scplatform.HideWaitTime = HideWaitTime;
            _scplatform.IsVisible = IsVisible;
            _scplatform.VisibleWaitTime =VisibleWaitTime;

            return _scplatform;
        }

        /// <summary>
        /// Identifier written first by SaveData; RetriveData does not read it back.
        /// </summary>
        public short obid=25;
        [Browsable(false)]
        public short ObID { get { return obid; } set { obid = value; } }

        private byte ver = 1;
        [Browsable(false)]
        public byte Ver { get { return ver; } set { ver = value; } }

        /// <summary>
        /// Fields are written in the order RetriveData reads them; IsAlive is not stored, since
        /// loading always sets it true.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            w.Write(MyTexture.Key);
            w.Write(Name);
            w.Write((int)Collision);
            w.Write(ObiectColor);
            w.Write(Position);
            w.Write(SceneLayer);
            w.Write((int)MyEffect);
            w.Write(DelayTime);
            w.Write(HideWaitTime);
            w.Write(VisibleWaitTime);
            w.Write(IsVisible);
        }

        public void RetriveData(SerializerReader r)
        {
            // Reading starts at the version byte, so the reader must already be past the ObID
            // short; the version value is discarded.
            r.ReadByte();
            string texturekey = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(texturekey);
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
            IsVisible =r.ReadBool();

            // Timing state is reset so a loaded platform waits out its full delay again.
            IsStarted = false;
            CurrentTime = 0;
            
            // LocalBound and frame sizes are rebuilt from the loaded texture rather than stored.
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
        }

        #endregion
    }
}
