/*
 * Implements an icicle hazard that rests at StartupPosition, starts falling when the Player enters
 * a trigger rectangle below it, and kills the player or shatters on ground tiles. CollisionDetect
 * hands Player colliders to PlayerCollision, which tests the trigger area while the icicle rests
 * and the icicle's own bounds while it falls. While falling, Update calls HandleCollision against
 * the level's tiles and then moves the icicle down by Velocity. Either kind of hit hides the
 * icicle and starts MyExplosion. Update then counts RespawnTime seconds, returns the icicle to
 * StartupPosition and fades it in, and collisions are ignored until it is fully opaque. In edit
 * mode, every Update restores the resting state.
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
    /// <summary>
    /// Ten obiekt zabija playera jak i demona
    /// Spada w momencie zblilzenia sie playera 
    /// do niego
    /// </summary>
    [Serializable]
    public class Icicle : AControlObiect, IObiect, ICloneable, IGameSerializable
    {
        /// <summary>
        /// Fixed identity values returned by Group, ClassName and ID, the same for every instance.
        /// </summary>
        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "Icicle";
        public const int ThisID = 18;

        /// <summary>
        /// Grupa do jakiej nalzey ten Obiekt
        /// </summary>
        [CategoryAttribute("Informacje o Obiekcie"),
        DescriptionAttribute("Grupa do jakiej nalzey ten Obiekt")
        ]
        public string Group { get { return ThisObiectGroup; } }

        /// <summary>
        /// Nazwa klasy i jednoczescie identyfikator obiektu
        /// </summary>
        [CategoryAttribute("Informacje o Obiekcie"),
        DescriptionAttribute("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName { get { return ThisClassName; } }


        /// <summary>
        /// Unikalny numer Obiektu
        /// </summary>
        [CategoryAttribute("Informacje o Obiekcie"),
        DescriptionAttribute("Unikalny numer Obiektu")]
        public int ID { get { return ThisID; } }

        /// <summary>
        /// Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora
        /// </summary>
        [CategoryAttribute("Informacje o Obiekcie"),
        DescriptionAttribute("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }


        [CategoryAttribute("Parametry Obiektu"),
        DescriptionAttribute("False - zabija jednego i drugiego. True - zabija Demona")]
        public override Rectangle RectArea
        {
            get
            {
                // Position is the texture centre, so the rectangle is one unscaled frame offset by
                // Center: Position (300, 200) with a 40 by 80 frame centred at (20, 40) gives
                // (280, 160, 40, 80).
                return new Rectangle((int)((Position.X) - (MyTexture.Center.X)),
               (int)((Position.Y) - (MyTexture.Center.Y)),
               MyTexture.FrameWidth,
               MyTexture.FrameHeight);
            }
        }


        /// <summary>
        /// Passed to Player.PrepareDie when a falling icicle hits the player; saved only from
        /// version 2 on.
        /// </summary>
        private bool autozabijanie = false;

        /// <summary>
        /// TRUE - obiekt zabija nawet w trybie EasyMode
        /// </summary>
        [CategoryAttribute("Auto Zabijanie"),
        DescriptionAttribute("TRUE - obiekt zabija nawet w trybie EasyMode")]
        public bool AutoZabijanie
        {
            get { return autozabijanie; }
            set { autozabijanie = value; }
        }


        /// <summary>
        /// Only the setter builds MyExplosion, not this initializer, so the constructor calls
        /// SetExplosion explicitly, while Clone and RetriveData assign through the setter.
        /// </summary>
        private EExplosionType explosion = EExplosionType.LodowyWybuchDuzy;
        /// <summary>
        /// Typ explozji
        /// </summary>
        [CategoryAttribute("Parametry Obiektu"),
        DescriptionAttribute("Typ explozji")]
        public EExplosionType Explosion
        {
            get { return explosion; }
            set
            {
                explosion = value;
                SetExplosion(explosion);
            }
        }

        /// <summary>
        /// Pixels added to Position.Y on every falling Update, not scaled by elapsed time: at 60
        /// updates per second, the default 7 moves 420 pixels a second.
        /// </summary>
        private float velocity = 7f;
        /// <summary>
        /// Predkosc spadania pocisku
        /// </summary>
        [CategoryAttribute("Parametry Obiektu"),
        DescriptionAttribute("Predkosc spadania pocisku")]
        public float Velocity
        {
            get { return velocity; }
            set { velocity = value; }
        }


        /// <summary>
        /// Width and height of the trigger rectangle from GetSpecialArea: X is centred on the
        /// icicle and Y extends downward from its top edge.
        /// </summary>
        private Vector2 distance = new Vector2(70, 450);
        [CategoryAttribute("Parametry Obiektu"),
        DescriptionAttribute("Ustala obszar reagowania na playera")]
        public Vector2 Distance
        {
            get { return distance; }
            set { distance = value; }
        }

        /// <summary>
        /// Seconds of elapsed game time that a hidden icicle waits before returning to
        /// StartupPosition.
        /// </summary>
        private float respawntime = 5f;
        /// <summary>
        /// Czas respawnu tego obiektu
        /// </summary>
        [CategoryAttribute("Parametry Obiektu"),
        DescriptionAttribute("Czas respawnu tego obiektu")]
        public float RespawnTime
        {
            get { return respawntime; }
            set { respawntime = value; }
        }

        /// <summary>
        /// Cue played when the icicle starts falling.
        /// </summary>
        private ESoundType iciclesound = ESoundType.SopelLodu;
        /// <summary>
        /// Dzwiek sopla przy oderwaniu sie jego od podloza
        /// </summary>
        [CategoryAttribute("Parametry Obiektu"),
        DescriptionAttribute("Dzwiek sopla przy oderwaniu sie jego od podloza")]
        public ESoundType IcicleSound
        {
            get { return iciclesound; }
            set { iciclesound = value; }
        }


        /// <summary>
        /// Tworzy uchwyt w obiekcie ktory rosony oznaczy
        /// iz ten obiekt chce wybuchnac
        /// </summary>
        ///
        public void SetExplosion(EExplosionType _Type)
        {
            //stworzdz obiekt nowy
            MyExplosion = ExplosionParticle.GetParticle(_Type);
            // Each call replaces MyExplosion with the particle for the given type and places it on
            // scene layer 9.
            MyExplosion.SceneLayer = 9;
        }

        /// <summary>
        /// Resting and respawn point. RestartElement, edit-mode Update and the respawn step all
        /// move Position back here, and SaveData stores it instead of Position.
        /// </summary>
        public Vector2 StartupPosition = Vector2.Zero;

        /// <summary>
        /// Same reset as the edit-mode branch of Update: visible, resting and fully opaque.
        /// </summary>
        public override void RestartElement()
        {
            //restartuj obiekt do poczatkowego stanu
            CurrentTime = 0f;
            IsFlyingDown = false;
            ObiectHide = false;
            Position = StartupPosition;
            Alpha = 1;
        }

        /// <summary>
        /// Seconds spent hidden since the last hit; it counts only while ObiectHide is set and
        /// returns to zero on respawn.
        /// </summary>
        public float CurrentTime = 0.0f;

        public override void Update(MyGameTime time, bool parametr)
        {
            // Real elapsed seconds, used only by the respawn countdown.
            float etime = (float)time.ElapsedGameTime.TotalSeconds;
            // Edit mode restores the resting state on every update, so a moved icicle snaps back
            // unless ChangeParametrs has stored its new StartupPosition.
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                CurrentTime = 0f;
                IsFlyingDown = false;
                ObiectHide = false;
                Position = StartupPosition;
                Alpha = 1;
            }

            // Tiles are tested against the bounds before the move, so a ground hit starts the
            // explosion at the pre-move Position; the move by Velocity still runs in the same
            // update.
            if (IsFlyingDown && !ObiectHide)
            {
                HandleCollision(time);
                position.Y += Velocity;
            }

            // While hidden, Alpha is forced to 0 on every update, including the one that respawns
            // the icicle, so the fade-in begins from transparent on the next update.
            if (ObiectHide)
            {
                //odczekaj jeszcze RespawnTime

                CurrentTime += etime;

                // Example: with RespawnTime 5 and 60 updates per second, the icicle returns after
                // about 300 hidden updates.
                if (CurrentTime >= RespawnTime)
                {
                    CurrentTime = 0;
                    IsFlyingDown = false;
                    ObiectHide = false;
                    Position = StartupPosition;
                }

                Alpha = 0;
            }
            else if (!IsFlyingDown)
            {
                // A resting icicle fades in by AlphaChange per update, so going from 0 to 1 at
                // 0.01 takes about 100 updates. CollisionDetect ignores everything until Alpha
                // reaches 1.
                Alpha += AlphaChange;
                if (Alpha > 1)
                    Alpha = 1;
            }
            else
            {
                // A falling icicle is always fully opaque.
                Alpha = 1;
            }


            //update explozji
            if (Scene.SceneMode == EGameMode.GameMode)
                MyExplosion.Update(time, parametr);

            // The icicle adds itself to the scene on every update in any mode, even while hidden.
            // The explosion above is advanced only in game mode and needs MyExplosion to be set
            // already, which the full constructor, Clone and RetriveData arrange through
            // SetExplosion.
            Scene.AddObject(this);
        }

        /// <summary>
        /// Set after a hit on the player or the ground; it hides the sprite, blocks collisions and
        /// drives the respawn countdown.
        /// </summary>
        private bool ObiectHide = false;


        public override void Draw(MyGameTime time)
        {
            // Drawn centred on Position through the texture centre, at scale 1 and the current
            // Alpha; in edit mode the trigger area is overlaid in translucent azure.
            if (!ObiectHide)
            GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World,
                null, ObiectColor * Alpha, 0, mytexture.Center, 1, MyEffect, 0);

            //narysuj obszary reagowania
            if (Scene.SceneMode == EGameMode.EditMode)
                GameServices.Sprite.Draw(Scene.PixelTexture.Texture,
                    GetDrawArea(), Color.Azure * 0.2f);

        }


        public Rectangle GetSpecialArea()
        {
            // Bound X 100 and width 40 give a centre of 120; with Distance (70, 450), half of X is
            // 35, so the area is (85, Bound.Y, 70, 450), reaching 450 pixels below the icicle's
            // top.
            Rectangle Bound = BoundingRectangle;
            float tampx = Bound.X + (Bound.Width / 2);
            int halfdownx = (int)(Distance.X / 2);
            Rectangle Spec = new Rectangle((int)tampx - halfdownx, Bound.Y, (int)Distance.X, (int)Distance.Y);

            return Spec;
        }

        public Rectangle GetDrawArea()
        {
            Rectangle Bound = BoundingRectangle;
            float tampx = Bound.X + (Bound.Width / 2);
            int halfdownx = (int)(Distance.X / 2);
            // Same rectangle as GetSpecialArea, shifted by the camera's world offset into screen
            // space for Draw.
            Rectangle Spec = new Rectangle((int)tampx - halfdownx - (int)Camera.World.X, Bound.Y - (int)Camera.World.Y, (int)Distance.X, (int)Distance.Y);

            return Spec;
        }


        /// <summary>
        /// Obiekt wykrywa konkretne kolizje
        /// </summary>
        /// <param name="_Collider"></param>
        /// <returns></returns>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool Collised = false;
            // An icicle that is hidden, waiting to respawn or still fading collides with nothing.
            if (IsHiden || ObiectHide || Alpha < 1)
                return false;

            if (_Collider.Collision == ECollisionType.Player)
            {
                Collised = PlayerCollision(_Collider);
            }
            else
            {

                // Other colliders only receive this icicle's collision type and depth; they never
                // start the fall, and the method returns false for them.
                Rectangle RectA = BoundingRectangle;
                Vector2 Cdepth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, RectA);
                if (Cdepth != Vector2.Zero)
                {

                    _Collider.CollisionAct(Collision, Cdepth);

                }

            }

            return Collised;
        }


        /// <summary>
        /// Metoda sprawdza czy ten obiekt nie koliduje z podlozem
        /// </summary>
        /// <param name="time"></param>
        public void HandleCollision(MyGameTime time)
        {
            Rectangle RectA = BoundingRectangle;
            bool Collised = false;
            // Tile indices cover the bounds by floor division: Left 100 and Right 140 with
            // 32-pixel tiles give columns 3 to 4, since 140 / 32 = 4.375. The inclusive loops
            // visit every tile the rectangle touches, including one met only by the right or
            // bottom edge.
            int firstX = (int)Math.Floor((float)RectA.Left / (float)AbTile.Width);
            int lastX = (int)Math.Floor((float)RectA.Right / (float)AbTile.Width);
            int firstY = (int)Math.Floor((float)RectA.Top / (float)AbTile.Height);

            int lastY = (int)Math.Floor((float)RectA.Bottom / (float)AbTile.Height);

            for (int y = firstY; y <= lastY; y++)
            {
                for (int x = firstX; x <= lastX; x++)
                {
                    // Tiles come from the world chosen by level.WorldType, so level must be set
                    // before an icicle falls.
                    Tile Tempa = level.LevelWorlds[(int)level.WorldType].GetTile(x, y);
                    // Passable and Wall tiles never stop the icicle. Of the rest, only the first
                    // whose CollisionDetect reports a hit explodes it, because Collised stops
                    // later tiles in this call from being tested.
                    if (!(Tempa.Collision == ECollisionType.Passable || Tempa.Collision == ECollisionType.Wall))
                        if (!Collised)
                        {
                            //pobierz podloze
                            if (Tempa.CollisionDetect(this))
                            {
                                //zderzone z ziemia
                                RectA = BoundingRectangle;
                                Collised = true;
                                ObiectHide = true;
                                MyExplosion.StartExpolosion(Position);
                                IsFlyingDown = false;
                            }

                        }
                }

            }

        }


        /// <summary>
        /// Obsluga kolizji gdy jest odnoszona do Playera
        /// </summary>
        /// <param name="_Collider"></param>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {


            Player Player = (Player)_Collider;
            bool Collised = false;

            Rectangle RectA = BoundingRectangle;
            // While resting, the larger trigger rectangle is tested; once falling, only the
            // icicle's own bounds can hit the player.
            if (IsFlyingDown)
                RectA = BoundingRectangle;
            else
                RectA = GetSpecialArea();

            Vector2 Cdepth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, RectA);
            if (Cdepth != Vector2.Zero)
            {
                // A dead player neither starts the fall nor is hit.
                if (Player.IsAlive)
                {
                    if (IsFlyingDown)
                    {
                        // Kills through PrepareDie with AutoZabijanie, then hides the icicle and
                        // starts the explosion, which begins the respawn countdown in Update.
                        Player.PrepareDie(AutoZabijanie);
                        ObiectHide = true;
                        MyExplosion.StartExpolosion(Position);
                        IsFlyingDown = false;
                    }
                    else
                    {
                        //startuj spadanie sopla
                        IsFlyingDown = true;
                        // The release cue is played in 3D at the icicle's position relative to
                        // level.MyPlayer.
                        GameSounds.Play3DCue(
                            GameSounds.GetSound(IcicleSound),
                        new Vector3(Position, 0),
                        new Vector3(level.MyPlayer.Position, 0),
                        EAudioEffect.Effect3DDistance);
                    }

                    Collised = true;
                }
            }

            // Called on every player check, including those with no overlap, where Cdepth is zero.
            Player.CollisionAct(Collision, Cdepth);
            return Collised;


        }

        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {

        }

        /// <summary>
        /// Stores the current Position as the resting and respawn point; without this call,
        /// edit-mode Update moves the icicle back to the previous one.
        /// </summary>
        public override void ChangeParametrs()
        {
            StartupPosition = Position;
        }


        /// <summary>
        /// Opacity used for drawing and as a collision gate; only 1 lets collisions through.
        /// </summary>
        private float Alpha = 1f;

        /// <summary>
        /// Fade-in step added per update while resting.
        /// </summary>
        private float AlphaChange = 0.01f;

        public short obid = 64;

        /// <summary>
        /// Version 2 appends AutoZabijanie to the saved data.
        /// </summary>
        private byte ver = 2;

        /// <summary>
        /// True from the trigger until a hit on the player or the ground.
        /// </summary>
        public bool IsFlyingDown = false;

        /// <summary>
        /// Level whose tiles HandleCollision reads and whose MyPlayer positions the release cue.
        /// </summary>
        public Level level;

        public ExplosionParticle MyExplosion;

        /// <summary>
        /// Leaves the texture and MyExplosion unset; Clone or RetriveData complete the object.
        /// </summary>
        public Icicle()
        {
            this.mytexture = null;
            Name = "Pusty obiekt";

        }

        /// <summary>
        /// Creates a resting, visible icicle with the PlayerDie collision type at the given
        /// position, which also becomes StartupPosition. MyExplosion is built explicitly because
        /// the field initializer bypasses the Explosion setter.
        /// </summary>
        public Icicle(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            IsAlive = true;
            IsHiden = false;

            MyTexture = _Memory.Load<GameTexture>(_TextureKey);

            Name = _Name;

            Position = _Position;
            StartupPosition = _Position;
            SceneLayer = 4;
            Collision = ECollisionType.PlayerDie;
            ObiectColor = Color.White;

            MyEffect = SpriteEffects.None;
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY,
                mytexture.CollisionWidth, mytexture.CollisionHeight);

            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;

            //inizjalizacja
            level = EditorControl.EditedLevel;
            //stworz explozje
            SetExplosion(Explosion);

        }

        /// <summary>
        /// Shares the texture and level with the original, and assigning Explosion through its
        /// setter gives the clone a MyExplosion from SetExplosion. The clone's StartupPosition is
        /// this icicle's current Position, and it starts resting and opaque.
        /// </summary>
        public object Clone()
        {
            Icicle newob = new Icicle();

            newob.IsAlive = true;
            newob.IsHiden = false;
            newob.MyTexture = MyTexture;
            newob.Name = Name;
            newob.Position = Position;
            newob.SceneLayer = SceneLayer;
            newob.Collision = Collision;
            newob.ObiectColor = ObiectColor;
            newob.LocalBound = LocalBound;
            newob.FrameHeight = FrameHeight;
            newob.FrameWidth = FrameWidth;
            newob.MyEffect = MyEffect;

            newob.StartupPosition = Position;

            newob.level = level;

            newob.Explosion = Explosion;
            newob.Velocity = Velocity;
            newob.Distance = Distance;
            newob.RespawnTime = RespawnTime;
            newob.IcicleSound = IcicleSound;
            newob.AutoZabijanie = AutoZabijanie;
            return newob;

        }

        #region MyRegion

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
        /// Stores StartupPosition rather than Position, so a save taken mid-fall reloads the icicle
        /// at rest. IsAlive and IsHiden are not written; RetriveData sets them to true and false.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            w.Write(MyTexture.Key);
            w.Write(Name);
            w.Write((int)Collision);
            w.Write(ObiectColor);
            w.Write(StartupPosition);
            w.Write(SceneLayer);
            w.Write((int)MyEffect);

            //specyficne dla sopla
            w.Write(Velocity);
            w.Write(Distance);
            w.Write(RespawnTime);
            w.Write((int)IcicleSound);
            w.Write((int)Explosion);
            w.Write(AutoZabijanie);


        }

        /// <summary>
        /// Reading starts at the version byte, so the ObID that SaveData writes first must be
        /// consumed before this call. The order matches SaveData. AutoZabijanie is read last and
        /// only for version 2 or later; otherwise the field keeps its value, which is false on a
        /// new object.
        /// </summary>
        public void RetriveData(SerializerReader r)
        {
            byte lastVersion = r.ReadByte();
            string Textura = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(Textura);
            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            IsAlive = true;
            IsHiden = false;
            ObiectColor = r.ReadColor();
            Position = r.ReadVector2();
            StartupPosition = Position;
            SceneLayer = r.ReadInt();
            MyEffect = (SpriteEffects)r.ReadInt();

            level = GameSerializer.LoadLevel;

            //dla sopla
            Velocity = r.ReadFloat();
            Distance = r.ReadVector2();
            RespawnTime = r.ReadFloat();
            IcicleSound = (ESoundType)r.ReadInt();
            // The setter rebuilds MyExplosion for the loaded type.
            Explosion = (EExplosionType)r.ReadInt();

            if (lastVersion >= 2)
                AutoZabijanie = r.ReadBool();


            // LocalBound and the frame sizes are rebuilt from the loaded texture rather than
            // stored.
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY,
                mytexture.CollisionWidth, mytexture.CollisionHeight);

            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;

        }


        #endregion
    }


}
