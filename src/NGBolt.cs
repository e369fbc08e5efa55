/*
 * Models a projectile that moves each frame along a curve, toward the player or in a fixed
 * direction, then checks tiles and level objects for hits. A hit, or the end of its lifetime,
 * switches it from flight to an explosion phase; when the explosion particle stops, the bolt dies.
 * On the way it can bounce off impassable tiles a limited number of times, teleport or kill the
 * player, and spawn child bolts either in random directions or at set angles. The static GetBolt
 * and CreateBolt methods build bolts with a matching texture, trail and explosion. All per-flight
 * settings are read from, and partly written back to, the BJ unit given to the constructor.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.ComponentModel;

namespace Cleaner
{
    [Serializable]
    public class NGBolt : ABolt, IObiect, ICloneable, IGameSerializable
    {
        public const string ThisObiectGroup = "Bolts";
        public const string ThisClassName = "NGBolt";
        public const int ThisID = 17;

        [DescriptionAttribute("Grupa do jakiej nalzey ten Obiekt")]
        [CategoryAttribute("Informacje o Obiekcie")]
        public String Group
        {
            get { return ThisObiectGroup; }                           
        }

        
        [CategoryAttribute("Informacje o Obiekcie"),
        DescriptionAttribute("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public String ClassName
        {
            get { return ThisClassName; }  
        }

        [CategoryAttribute("Informacje o Obiekcie"),
        DescriptionAttribute("Unikalny numer Obiektu")]
        public int ID
        {
            get { return ThisID; }    
        }

        [DescriptionAttribute("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        [CategoryAttribute("Informacje o Obiekcie")]
        public String Name
        {
            get;
            set;
        }

        /// <summary>
        /// Position at the start of the current Update, used by LastBoundingRectangle so
        /// RedukujKierunek can tell which axis the bolt crossed into a tile on.
        /// </summary>
        private Vector2 LastPosition = Vector2.Zero;
        public BoltParticle MyBoltParticle;
        public ExplosionParticle MyExplosion;
        public Level level;
        public Rectangle bound;
        /// <summary>
        /// Phase flag: false while flying, true once an explosion has started; it selects which
        /// branch Update runs and whether Draw paints the sprite.
        /// </summary>
        public bool IsExplosion;
        /// <summary>
        /// Curve parameter passed to GameMatch.GetCurvePosition; it grows by BJ.Predkosc every
        /// frame while the curve is on.
        /// </summary>
        private float currentvelocity;
        /// <summary>
        /// Seconds of flight counted toward BJ.CzasZycia.
        /// </summary>
        private float CurrentTime;
        private Light MyLight;
        /// <summary>
        /// Sprite rotation in radians, as SpriteBatch.Draw takes it; it keeps growing by
        /// BJ.PredkoscRotacji each Update, even during the explosion.
        /// </summary>
        private float rotacja = 0f;
        /// <summary>
        /// Bounces still left, set from BJ.IloscOdbic in the constructor and lowered by one for
        /// each tile push-out in HandleCollision.
        /// </summary>
        private int BierzaceOdbicia = 0;
        /// <summary>
        /// When true, HandleCollision skips tiles and level objects and only ends the bolt when it
        /// leaves the virtual camera or hits the live player; child bolts take this value from
        /// their parent.
        /// </summary>
        public bool OmijajTile = false;
        public BoltUnut BJ;
        /// <summary>
        /// Taken from BJ.FullUpdate; while frames run without the full-update flag, it still lets
        /// the bolt be stopped by passable control objects.
        /// </summary>
        public bool OlwaysColidable;
        private bool obiecthide;
        #region Hide
        /// <summary>
        /// Collision box at the previous position, built the same way from LastPosition: rounded
        /// position minus the scaled texture center plus the LocalBound offset, with the size
        /// scaled. Example: LastPosition (100.4, 50), center (8, 8), scale 2, LocalBound (2, 3, 12,
        /// 10) gives left 100 - 16 + 2 = 86, top 50 - 16 + 3 = 37, size 24 x 20.
        /// </summary>
        public Rectangle LastBoundingRectangle
        {
            get
            {
                int left = (int)(Math.Round((float)LastPosition.X) - ((mytexture.Center.X) * skalapocisku) + (LocalBound.X));
                int top = (int)(Math.Round((float)LastPosition.Y) - ((mytexture.Center.Y) * skalapocisku) + (LocalBound.Y));
                return new Rectangle(left, top, (int)((LocalBound.Width) * skalapocisku), (int)((LocalBound.Height) * skalapocisku));
            }
        }

        /// <summary>
        /// Whole unscaled frame centered on Position, unlike the scaled collision boxes.
        /// </summary>
        public override Rectangle RectArea
        {
            get
            {
                return new Rectangle((int)(Position.X - MyTexture.Center.X), (int)(Position.Y - MyTexture.Center.Y), MyTexture.FrameWidth, MyTexture.FrameHeight);
            }
        }
        #endregion
        #region Dodatne
        EObiectParticle particletype = EObiectParticle.KluczGwiazdki;

        [CategoryAttribute("Particla obiektu"), 
        DescriptionAttribute("Obiekt moze posiadac jedna z wielu typow particli")]
        public EObiectParticle ParticleType
        {
            get { return particletype; }
            set
            {
                particletype = value;
                CreateParticle(GameServices.StaticMemory);
            }
        }

        public void CreateParticle(MemoryMenager _Memory)
        {
        }


        #endregion

        /// <summary>
        /// Spawns one child bolt for fission at the given angle, or in a random direction when
        /// BJ.LosowyKierunek is set. Unlike the spray children in Update, these children also take
        /// the bounce settings. The child is added to the level's current world only when GetBolt
        /// knows the appearance.
        /// </summary>
        private void AddBolt(float _kont)
        {
            BoltUnut nugue = GetExplosionUnit();
            Vector2 Direct = Vector2.Zero;
            if (BJ.LosowyKierunek)
            {
                // A random angle in 0 to 360 degrees becomes a unit vector; Y is negated because
                // screen Y grows downward, so 90 degrees gives (0, -1), straight up on screen.
                float RadianDirect = GameHelper.RandomBetwen(MathHelper.ToRadians(0), MathHelper.ToRadians(360));
                Direct.Y = -(float)Math.Sin(RadianDirect);
                Direct.X = (float)Math.Cos(RadianDirect);
            }
            else
            {
                Direct = GameMatch.KierunekLotu(_kont);
            }
            nugue.Kierunek = Direct;
            nugue.OdbijanieWlaczone = BJ.OdbijanieWlaczone;
            nugue.IloscOdbic = BJ.IloscOdbic;
            NGBolt new_bolt = GetBolt(BJ.WygladPocisku, nugue, SceneLayer, level);
            if (new_bolt != null)
            {
                new_bolt.OmijajTile = OmijajTile;
                level.LevelWorlds[(int)level.WorldType].AddObiect(new_bolt);
            }
        }

        /// <summary>
        /// Builds a fresh unit for a child bolt that starts at this bolt's current position and
        /// copies its speed, light, teleport, switch, update and scale settings. Direction,
        /// bouncing, lifetime, spray and fission are not copied, so those fields keep whatever a
        /// new BoltUnut starts with unless the caller sets them.
        /// </summary>
        private BoltUnut GetExplosionUnit()
        {
            BoltUnut nugue = new BoltUnut()
            {
                Predkosc = BJ.Predkosc,
                StartowaPozycja = Position,
                WlaczSwiatlo = BJ.WlaczSwiatlo,
                SkalaSwiatla = BJ.SkalaSwiatla,
                KolorSwiatla = BJ.KolorSwiatla,
                TeleportWlaczony = BJ.TeleportWlaczony,
                TeleportPozycja = BJ.TeleportPozycja,
                PrzelacznikReakcja = BJ.PrzelacznikReakcja,
                FullUpdate = BJ.FullUpdate,
                SkalaPocisku = SkalaPocisku,
                LosowyKierunek = BJ.LosowyKierunek
            };
            return nugue;
        }

        /// <summary>
        /// Empty object with no texture and no unit, used by Clone; RetriveData fills in the
        /// texture afterwards.
        /// </summary>
        public NGBolt()
            : base()
        {
            mytexture = null;
            Name = "Pusty obiekt";
        }

        /// <summary>
        /// Builds a live bolt from a texture key and a flight unit. The unit is kept as BJ and read
        /// every frame, so later changes to it change the flight. LocalBound comes from the
        /// texture's collision box, the bounce count from BJ.IloscOdbic, and a dynamic light is
        /// made only when BJ.WlaczSwiatlo is set. MyBoltParticle and MyExplosion are not set here;
        /// CreateBolt sets them, and Update uses both.
        /// </summary>
        public NGBolt(string _TextureKey, BoltUnut _Unit, int _SceneLayer, Level _Level)
        {
            IsAlive = true;
            IsHiden = false;
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(_TextureKey);
            this.BJ = _Unit;
            OlwaysColidable = BJ.FullUpdate;
            Position = BJ.StartowaPozycja;
            SceneLayer = _SceneLayer;
            Collision = ECollisionType.Bolt;
            ObiectColor = Color.White;
            MyEffect = SpriteEffects.None;
            level = _Level;
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
            BierzaceOdbicia = BJ.IloscOdbic;
            if (BJ.WlaczSwiatlo)
            {
                MyLight = Light.GetDynamicLight(this, "Effects.light_01", BJ.SkalaSwiatla, BJ.KolorSwiatla);
            }
        }

        /// <summary>
        /// Runs one frame. While exploding it only drives the explosion and an optional one-time
        /// spray. While flying it moves the bolt, checks collisions and counts down the lifetime.
        /// When parametr is true it also registers the bolt with the scene and updates its trail
        /// and light; when false, a hit in HandleCollision removes the bolt without an explosion.
        /// </summary>
        public override void Update(MyGameTime time, bool parametr)
        {
            // Saved before any movement so LastBoundingRectangle describes where the bolt was when
            // this frame began.
            LastPosition = Position;
            // Bolts never survive into edit mode; the first Update there marks them dead.
            if (Scene.SceneMode == EGameMode.EditMode) IsAlive = false;
            if (BJ.RotacjaWlaczona) rotacja += BJ.PredkoscRotacji;
            if (IsAlive)
            {
                if (IsExplosion)
                {
                    MyExplosion.Update(time, parametr);
                    // The bolt dies once its explosion particle stops being active; until then it
                    // stays alive so the explosion keeps updating.
                    if (!MyExplosion.IsActive) IsAlive = false;
                    // Spray: spawns BJ.IloscPociskow children in random directions, then clears
                    // the flag so this runs on only one frame of the explosion. Example:
                    // IloscPociskow 4 gives four new bolts from the explosion point.
                    if (BJ.RozpryskWlaczony)
                    {
                        for (int i = 0; i < BJ.IloscPociskow; i++)
                        {
                            BoltUnut nugue = GetExplosionUnit();
                            float RadianDirect = GameHelper.RandomBetwen(MathHelper.ToRadians(0), MathHelper.ToRadians(360));
                            Vector2 direct = Vector2.Zero;
                            direct.Y = -(float)Math.Sin(RadianDirect);
                            direct.X = (float)Math.Cos(RadianDirect);
                            nugue.Kierunek = direct;
                            NGBolt new_bolt = GetBolt(BJ.WygladPocisku, nugue, SceneLayer, level);
                            if (new_bolt != null)
                            {
                                new_bolt.OmijajTile = OmijajTile;
                                level.LevelWorlds[(int)level.WorldType].AddObiect(new_bolt);
                            }
                        }
                        BJ.RozpryskWlaczony = false;
                    }
                }
                else
                {
                    // Only one movement mode applies each frame, in this priority: curve, chasing
                    // the player, then straight flight along BJ.Kierunek scaled by BJ.Predkosc.
                    if (BJ.KrzywaWlaczona)
                    {
                        currentvelocity += BJ.Predkosc;
                        // The position is recomputed from the start point and the growing curve
                        // parameter, not added to the old position, so the bolt follows the curve
                        // exactly until a bounce turns the curve off.
                        Position = GameMatch.GetCurvePosition(BJ.StartowaPozycja, BJ.KrzywaOfset, BJ.KrzywaKoniec, currentvelocity);
                    }
                    else if (BJ.GonGracza)
                    {
                        Vector2 direction = GameMatch.GetDirection(position, level.MyPlayer.Position);
                        position += direction * BJ.Predkosc;
                    }
                    else
                    {
                        Vector2 direction = Vector2.Zero;
                        direction = BJ.Kierunek * BJ.Predkosc;
                        position += direction;
                    }

                    // Collision runs after the move, so it tests the new position against the
                    // previous one saved in LastPosition.
                    HandleCollision(time, parametr);

                    // Lifetime only counts while the bolt is still in flight; reaching
                    // BJ.CzasZycia starts the same explosion a hit would.
                    if (BJ.CzasZyciaWlaczony)
                    {
                        float elapsed = (float)time.ElapsedGameTime.TotalSeconds;
                        CurrentTime += elapsed;
                        if (CurrentTime >= BJ.CzasZycia)
                        {
                            IsExplosion = true;
                            MyExplosion.StartExpolosion(position);
                            // Turning the lifetime flag off makes this expiry fire only once.
                            BJ.CzasZyciaWlaczony = false;
                            if (BJ.WlaczSwiatlo && MyLight != null) MyLight.StartAlpha = true;

                            // Fission spawns up to six children, one for each Pocisk_ angle that
                            // is not zero; with the random-direction flag set, each of them flies
                            // in a random direction instead.
                            if (BJ.Rozszczepienie)
                            {
                                if (BJ.Pocisk_1 != 0) AddBolt(BJ.Pocisk_1);
                                if (BJ.Pocisk_2 != 0) AddBolt(BJ.Pocisk_2);
                                if (BJ.Pocisk_3 != 0) AddBolt(BJ.Pocisk_3);
                                if (BJ.Pocisk_4 != 0) AddBolt(BJ.Pocisk_4);
                                if (BJ.Pocisk_5 != 0) AddBolt(BJ.Pocisk_5);
                                if (BJ.Pocisk_6 != 0) AddBolt(BJ.Pocisk_6);
                            }
                        }
                    }
                }
                if (parametr)
                {
                    // The bolt registers itself with the scene on every full-update frame, during
                    // flight and during the explosion.
                    Scene.AddObject(this);
                    // The trail only advances while flying; during the explosion only the
                    // explosion particle is updated.
                    if (!IsExplosion) MyBoltParticle.Update(time, parametr);
                    if (BJ.WlaczSwiatlo && MyLight != null)
                    {
                        MyLight.Position = Position;
                        MyLight.Update(time, true);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the sprite only during flight, converting world to screen by subtracting
        /// Camera.World and rotating and scaling around the texture center.
        /// </summary>
        public override void Draw(MyGameTime time)
        {
            if (!IsExplosion)
            {
                GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, null,
                   ObiectColor, rotacja, mytexture.Center, SkalaPocisku, MyEffect, 0f);
            }
        }

        /// <summary>
        /// Decides whether the bolt hit something this frame, and on a hit either removes it (no
        /// full update) or starts its explosion (full update). Normal bolts test the tiles under
        /// their box, then other objects. Tile-skipping bolts only test leaving the virtual camera
        /// and the player.
        /// </summary>
        public void HandleCollision(MyGameTime time, bool _parametr)
        {
            bound = BoundingRectangle;
            bool decision = false;
            if (!OmijajTile)
            {
                // Converts the box edges to tile indices by floor division. Example: Left 70 and
                // Right 95 with Tile.Width 32 both give column 2, so only one column is checked.
                int leftTile = (int)Math.Floor(((float)bound.Left) / Tile.Width);
                int rightTile = (int)Math.Floor(((float)bound.Right) / Tile.Width);
                int topTile = (int)Math.Floor(((float)bound.Top) / Tile.Height);
                int bottomTile = (int)Math.Floor(((float)bound.Bottom) / Tile.Height);
                #region Kolizcja tile
                for (int y = topTile; y <= bottomTile; ++y)
                {
                    for (int x = leftTile; x <= rightTile; ++x)
                    {
                        Tile t = level.MyObiects.GetTile(x, y);
                        if (t.Collision != ECollisionType.Passable)
                        {
                            // While bounces remain, a non-passable tile pushes the bolt out and
                            // reflects it instead of ending it, and only a push that happens uses
                            // up a bounce. Once none are left, the tile's own CollisionDetect
                            // decides.
                            if (BJ.OdbijanieWlaczone)
                            {
                                if (BierzaceOdbicia > 0)
                                {
                                    if (OdbijaczKolizja(t))
                                    {
                                        BierzaceOdbicia = BierzaceOdbicia - 1;
                                    }
                                }
                                else
                                {
                                    if (t.CollisionDetect(this))
                                    {
                                        decision = true;
                                        // break leaves only the x loop; the y loop goes on, but
                                        // decision stays true, so the outcome is the same.
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                if (t.CollisionDetect(this))
                                {
                                    decision = true;
                                    break;
                                }
                            }

                        }
                    }
                }
                // With a full update the bolt is tested against the live player through its own
                // CollisionDetect, which may teleport or kill. It is tested against control
                // objects, creatures and, when BJ.PrzelacznikReakcja is set, switchers through
                // their CollisionDetect, so those objects can react.
                if (_parametr)
                {
                    if (level.MyPlayer.IsAlive && CollisionDetect(level.MyPlayer))
                    {
                        decision = true;
                    }
                    for (int i = 0; i < level.MyOb.ControlObiects.Count; i++)
                    {
                        if (level.MyOb.ControlObiects[i].CollisionDetect(this))
                        {
                            decision = true;
                            break;
                        }
                    }
                    for (int i = 0; i < level.MyOb.CreaturesObiects.Count; i++)
                    {
                        if (level.MyOb.CreaturesObiects[i].CollisionDetect(this))
                        {
                            decision = true;
                            break;
                        }
                    }
                    if (BJ.PrzelacznikReakcja)
                    {
                        for (int i = 0; i < level.MyObiects.Switchers.Count; i++)
                        {
                            if (level.MyObiects.Switchers[i].CollisionDetect(this))
                            {
                                decision = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Without a full update, only bolts marked OlwaysColidable check anything
                    // besides tiles, and only against passable control objects.
                    if (OlwaysColidable)
                    {
                        for (int i = 0; i < level.MyObiects.ControlObiects.Count; i++)
                        {
                            if (level.MyObiects.ControlObiects[i].Collision == ECollisionType.Passable)
                            {
                                if (level.MyObiects.ControlObiects[i].CollisionDetect(this))
                                {
                                    decision = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            else
            {
                // Tile-skipping bolts end once their box no longer overlaps the virtual camera.
                if (!bound.Intersects(Camera.VirtualCamera)) decision = true;
                if (level.MyPlayer.IsAlive)
                {
                   
                    if (CollisionDetect(level.MyPlayer)) decision = true;
                }
            }


            // A hit on a frame without full update removes the bolt at once with no explosion; on
            // a full-update frame it starts the explosion and the light fade.
            if (decision)
            {
                if (!_parametr)
                {
                    IsAlive = false;
                }
                else
                {
                    IsExplosion = true;
                    MyExplosion.StartExpolosion(position);
                    if (BJ.WlaczSwiatlo && MyLight != null) MyLight.StartAlpha = true;
                }
                return;
            }
        }

        /// <summary>
        /// Reflects the flight direction after the bolt entered tile rectangle col. Two probe boxes
        /// are built: one with the current X and the old Y (horizontal move only) and one with the
        /// old X and the current Y (vertical move only). A probe overlapping col means that axis's
        /// move caused the contact, so that direction component flips, and hitting a corner flips
        /// both. Example: last box X 10..26, current X 14..30, same Y, wall from X 28: only the
        /// horizontal probe overlaps, so X flips.
        /// </summary>
        public void RedukujKierunek(Rectangle col)
        {
            Rectangle _LastArea = LastBoundingRectangle;
            Rectangle _CurrentArea = BoundingRectangle;
            Rectangle _visited = new Rectangle(_CurrentArea.X, _LastArea.Y, _LastArea.Width, _LastArea.Height);
            Rectangle _collis = new Rectangle(_LastArea.X, _CurrentArea.Y, _LastArea.Width, _LastArea.Height);

            Rectangle firstBound = Rectangle.Intersect(_visited, col);
            Rectangle secondBound = Rectangle.Intersect(_collis, col);

            if (firstBound != Rectangle.Empty)
            {
                // A bolt on a curve is switched to straight flight. Its new direction aims at the
                // curve point three speed-steps ahead, with the hit axis mirrored. Clearing
                // KrzywaWlaczona makes Update use BJ.Kierunek from then on.
                if (BJ.KrzywaWlaczona)
                {
                    float CurrentPlus = currentvelocity;
                    CurrentPlus += BJ.Predkosc * 3;
                    Vector2 NextPosition = GameMatch.GetCurvePosition(BJ.StartowaPozycja, BJ.KrzywaOfset, BJ.KrzywaKoniec, CurrentPlus);
                    Vector2 Direct = GameMatch.GetDirection(position, NextPosition);
                    Direct.X *= -1;
                    BJ.Kierunek = Direct;
                    BJ.KrzywaWlaczona = false;
                }
                else
                {
                    BJ.Kierunek.X *= -1;
                } 
            }
            // If the X branch has already turned the curve off, this branch flips the new straight
            // direction's Y instead of recomputing it.
            if (secondBound != Rectangle.Empty)
            {
                 if (BJ.KrzywaWlaczona)
                {
                    float CurrentPlus = currentvelocity;
                    CurrentPlus += BJ.Predkosc * 3;
                    Vector2 NextPosition = GameMatch.GetCurvePosition(BJ.StartowaPozycja, BJ.KrzywaOfset, BJ.KrzywaKoniec, CurrentPlus );
                    Vector2 Direct = GameMatch.GetDirection(position, NextPosition);
                    Direct.Y *= -1;
                    BJ.Kierunek = Direct;
                    BJ.KrzywaWlaczona = false;
                    return;
                }
                BJ.Kierunek.Y *= -1; 
            }
            
        }

        /// <summary>
        /// Bounce resolution for one tile: only Impassable tiles with a non-zero overlap depth push
        /// the bolt out, along the axis with the smaller overlap, after reflecting its direction.
        /// Returns true only when a push happened, which HandleCollision counts as one bounce.
        /// Other tile types return false and neither bounce nor end the bolt while bounces remain.
        /// </summary>
        public bool OdbijaczKolizja(Tile t)
        {
            bool ReducedDirection = false;
            Rectangle col = t.RectArea;
            Vector2 depth = GameHelper.GetCollisionDepth(BoundingRectangle, col);
            if (depth != Vector2.Zero)
            {
                float absDepthX = Math.Abs(depth.X);
                float absDepthY = Math.Abs(depth.Y);
                ECollisionType _Type = t.Collision;
                switch (_Type)
                {
                    case ECollisionType.Impassable:
                        // The smaller overlap is the side the bolt came in from. Example: depth
                        // (-6, 2) has |2| < |-6|, so the bolt moves 2 pixels along Y and keeps its
                        // X.
                        if (absDepthY < absDepthX)
                        {
                            RedukujKierunek(col);
                            Position = new Vector2(Position.X, Position.Y + depth.Y);
                            ReducedDirection = true;
                        }
                        else
                        {
                            RedukujKierunek(col);
                            Position = new Vector2(Position.X + depth.X, Position.Y);
                            ReducedDirection = true;
                        }
                        break;

                }
            }
            return ReducedDirection;
        }


        /// <summary>
        /// The bolt reacts only to colliders whose collision type is Player; every other type
        /// returns false.
        /// </summary>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool detect = false;
            switch(_Collider.Collision)
            {
                case ECollisionType.Player:
                    detect = PlayerCollision(_Collider);
                    break;

            }
            return detect;
        }

        /// <summary>
        /// On overlap with the player, a teleporting bolt moves the player to BJ.TeleportPozycja
        /// once, then disables teleporting; a zero target means no teleport, but it still counts as
        /// a hit. Otherwise the player is told to prepare to die, with BJ.BoltAutoZabijanie passed
        /// along. The collider is cast to Player, so it must be one.
        /// </summary>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            Player play = (Player)_Collider;
            bool detect = false;
            Rectangle PlayColl = _Collider.BoundingRectangle;
            Rectangle myColl = BoundingRectangle;
            Vector2 depth = GameHelper.GetCollisionDepth(PlayColl, myColl);
            if (depth != Vector2.Zero)
            {
                if (BJ.TeleportWlaczony)
                {
                    if (BJ.TeleportPozycja != Vector2.Zero)
                    {
                        play.PlayerTeleport(BJ.TeleportPozycja);
                        BJ.TeleportWlaczony = false;
                    }
                    detect = true;
                }
                else
                {
                    play.PrepareDie(BJ.BoltAutoZabijanie);
                    detect = true;
                }
            }
            return detect;
        }

        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
        }

        public override void ChangeParametrs()
        {
        }
        #region Static Methods
        /// <summary>
        /// Builds a bolt and attaches its trail and explosion, with both particles' scale ranges
        /// multiplied by the unit's SkalaPocisku. Example: scale 0.5 turns a range of 1..2 into
        /// 0.5..1. The trail is made after the constructor because GetParticle takes the new bolt.
        /// Each range is read, scaled and assigned back to Scale.
        /// </summary>
        public static NGBolt CreateBolt(string _Texture, EBoltPatricle _BoltParticle, EExplosionType _Explosion, BoltUnut _Unit, int _SceneLayer, Level _Level)
        {
            NGBolt new_bolt = null;
            // The light scale is set from the bolt scale before construction because the
            // constructor reads SkalaSwiatla when it makes the light.
            _Unit.SkalaSwiatla = _Unit.SkalaPocisku;
            new_bolt = new NGBolt(_Texture, _Unit, _SceneLayer, _Level);
            new_bolt.MyBoltParticle = BoltParticle.GetParticle(_BoltParticle, new_bolt);
            UnitRange ran = new_bolt.MyBoltParticle.Scale;
            ran.Min *= _Unit.SkalaPocisku;
            ran.Max *= _Unit.SkalaPocisku;
            new_bolt.MyBoltParticle.Scale = ran;
            new_bolt.MyExplosion = ExplosionParticle.GetParticle(_Explosion);
            new_bolt.MyBoltParticle.SceneLayer = _SceneLayer;
            new_bolt.MyExplosion.SceneLayer = _SceneLayer;
            ran = new_bolt.MyExplosion.Scale;
            ran.Min *= _Unit.SkalaPocisku;
            ran.Max *= _Unit.SkalaPocisku;
            ran = new_bolt.MyExplosion.Scale = ran;
            new_bolt.SkalaPocisku = _Unit.SkalaPocisku;
            return new_bolt;
        }

        /// <summary>
        /// Maps an appearance value to a texture key, a trail type and an explosion type. Values
        /// with no case here return null, which is why AddBolt and the spray in Update check for
        /// null before adding the bolt to the world.
        /// </summary>
        public static NGBolt GetBolt(ENGWygladPocisku _Type, BoltUnut _Unit, int _Scenelayer, Level _Level)
        {
            NGBolt new_bolt = null;
            switch (_Type)
            {
                case ENGWygladPocisku.DomyslnyPocisk:
                    new_bolt = CreateBolt("Forest_Objects.bullet_1", EBoltPatricle.DomyslnaExplozja,
                        EExplosionType.DomyslnaExplozja, _Unit, _Scenelayer, _Level);
                    break;
                case ENGWygladPocisku.PotworZimaSzlam:
                    new_bolt = CreateBolt("Winter_Objects.bullet_snowy_1", EBoltPatricle.LodowaSmugaPociskPotwor,
                        EExplosionType.LodowyWybuchMaly, _Unit, _Scenelayer, _Level);
                    break;
                case ENGWygladPocisku.ZimaArmata:
                    new_bolt = CreateBolt("Winter_Objects.bullet_1", EBoltPatricle.LodowaSmugaPociskArmata, 
                        EExplosionType.LodowyWybuchDuzy, _Unit, _Scenelayer, _Level);
                    break;
                case ENGWygladPocisku.LodowyMagOgnisty:
                    new_bolt = CreateBolt("Winter_Objects.bolt_fire", EBoltPatricle.LodMagSmugaFirebal,
                        EExplosionType.DomyslnaExplozja, _Unit, _Scenelayer, _Level);
                    break;
                case ENGWygladPocisku.LodowyMagLod:
                    new_bolt = CreateBolt("Winter_Objects.bolt_ice", EBoltPatricle.LodMagSmugaLodowa, 
                        EExplosionType.LodowyWybuchMaly, _Unit, _Scenelayer, _Level);
                    break;
                case ENGWygladPocisku.Crystalia:
                    new_bolt = CreateBolt("Cavern_Objects.crystalia_bolt_1", EBoltPatricle.Crystalia_Bolt,
                        EExplosionType.Crystalia_Bolt_Explosion, _Unit, _Scenelayer, _Level);
                    break;
                case ENGWygladPocisku.Crystalia_Blue:
                    new_bolt = CreateBolt("Cavern_Objects.crystalia_bolt_3",EBoltPatricle.Crystalia_Blue_Bolt,
                        EExplosionType.Crystalia_Blue_Bolt_Explosion,_Unit,_Scenelayer,_Level);
                    break;
                case ENGWygladPocisku.Crystalia_Green:
                    new_bolt = CreateBolt("Cavern_Objects.crystalia_bolt_2",
                        EBoltPatricle.Crystalia_Green_Bolt, 
                       EExplosionType.Crystalia_Green_Bolt_Explosion, _Unit, _Scenelayer, _Level);
                    break;
                case ENGWygladPocisku.Miner:
                    new_bolt = CreateBolt("Cavern_Objects.miner_bolt_1", EBoltPatricle.Miner_Bolt,
                        EExplosionType.Miner_Bolt_Explosion, _Unit, _Scenelayer, _Level);
                    break;
                case ENGWygladPocisku.Miner_Crystal:
                    new_bolt = CreateBolt("Cavern_Objects.miner_crystal_bolt_1",
                        EBoltPatricle.Miner_Crystalia_Bolt, EExplosionType.Miner_Crystal_Bolt_Explosion,
                        _Unit, _Scenelayer, _Level);
                    break;
                case ENGWygladPocisku.MinerA_Crystal:
                    new_bolt = CreateBolt("Cavern_Objects.miner_crystal_bolt_3",
                        EBoltPatricle.MinerA_Crystalia_Bolt, 
                        EExplosionType.MinerA_Crystal_Bolt_Explosion,
                        _Unit, _Scenelayer, _Level);
                    break;
                case ENGWygladPocisku.MinerB_Crystal:
                    new_bolt = CreateBolt("Cavern_Objects.miner_crystal_bolt_2",
                        EBoltPatricle.MinerB_Crystalia_Bolt, 
                        EExplosionType.MinerB_Crystal_Bolt_Explosion,
                        _Unit, _Scenelayer, _Level);
                    break;
                case ENGWygladPocisku.Nosep:
                    new_bolt = CreateBolt("Cavern_Objects.nosep_bolt_1",
                        EBoltPatricle.Nosep_Bolt, EExplosionType.Nosep_Bolt_Explosion,
                        _Unit, _Scenelayer, _Level);
                    break;
                case ENGWygladPocisku.Dzialo_Podziemia:
                    new_bolt = CreateBolt("Cavern_Objects.bullet_1",
                        EBoltPatricle.Dzialo_Podziamia_Bolt,
                        EExplosionType.Dzialo_Podziemia_Bolt_Explosion,
                        _Unit, _Scenelayer, _Level);
                    break;
                case ENGWygladPocisku.Dzialo_Podziemia_Ognisty:
                    new_bolt = CreateBolt(
                        "Cavern_Objects.bullet_2",
                        EBoltPatricle.Dzialo_Podziemia_Ognisty_Bolt,
                        EExplosionType.Dzialo_Podziemia_Ognisty_Bolt_Explosion,
                        _Unit, _Scenelayer, _Level);
                    break;
                case ENGWygladPocisku.Dzialo_Podziemia_Male:
                     new_bolt = CreateBolt(
                         "Cavern_Objects.bullet_3",
                         EBoltPatricle.Dzialo_Podziemia_Male_Bolt, 
                        EExplosionType.Dzialo_Podziemia_Male_Bolt_Explosion,
                        _Unit, _Scenelayer, _Level);
                    break;
                case ENGWygladPocisku.Dzialo_Podziemia_Male_Ognisty:
                    new_bolt = CreateBolt(
                        "Cavern_Objects.bullet_4", 
                        EBoltPatricle.Dzialo_Podziemia_Male_Ognisty_Bolt,
                        EExplosionType.Dzialo_Podziemia_Male_Ognisty_Bolt_Explosion,
                        _Unit, _Scenelayer, _Level);
                    break;
                case ENGWygladPocisku.Dzialo_Podzemia_Obrotowe_Ognisty:
                    new_bolt = CreateBolt(
                        "Cavern_Objects.bullet_fireball", 
                        EBoltPatricle.Dzialo_Podziemia_Ognisty_Bolt,
                        EExplosionType.Dzialo_Podziemia_Ognisty_Bolt_Explosion,
                        _Unit, _Scenelayer, _Level);
                    break;
                case ENGWygladPocisku.Dzialo_Podzemia_Obrotowe_Wodne:
                    new_bolt = CreateBolt("Cavern_Objects.bullet_iceball",
                        EBoltPatricle.Dzialo_Podziemia_Duze_Wodne,
                        EExplosionType.Dzialo_Podziemia_Duze_Wodne_Bolt_Explosion, 
                        _Unit, _Scenelayer, _Level);
                    break;
                case ENGWygladPocisku.Dzialo_Podziemia_Male_Wodne:
                     new_bolt = CreateBolt(
                         "Cavern_Objects.bullet_6",
                         EBoltPatricle.Dzialo_Podziemia_Male_Wodne,
                         EExplosionType.Dzialo_Podziemia_Male_Wodne_Bolt_Explosion,
                         _Unit, _Scenelayer, _Level);
                    break;
                case ENGWygladPocisku.Dzialo_Podziemia_Dzue_Wodne:
                    new_bolt = CreateBolt("Cavern_Objects.bullet_5",
                        EBoltPatricle.Dzialo_Podziemia_Duze_Wodne,
                        EExplosionType.Dzialo_Podziemia_Duze_Wodne_Bolt_Explosion,
                        _Unit, _Scenelayer, _Level);
                    break;
                case ENGWygladPocisku.Mucky_Niebieski:
                    new_bolt = CreateBolt("Swamp_Objects.mucky_bolt_1", EBoltPatricle.mucky_niebieski,
                        EExplosionType.mucky_niebieski_bolt_explozja, _Unit, _Scenelayer, _Level);
                    break;
                case ENGWygladPocisku.Mucky_Zielony:
                    new_bolt = CreateBolt("Swamp_Objects.mucky_bolt_2", EBoltPatricle.mucky_zielony,
                        EExplosionType.mucky_zielony_bolt_explozja, _Unit, _Scenelayer, _Level);
                    break;
                case ENGWygladPocisku.Trechnid:
                    new_bolt = CreateBolt("Swamp_Objects.treen_bolt", EBoltPatricle.trechnid,
                        EExplosionType.trechnid_bolt_explozja, _Unit, _Scenelayer, _Level);
                    break;

                case ENGWygladPocisku.Grzyb_Bagna:
                    new_bolt = CreateBolt("Swamp_Objects.mushy_bolt", EBoltPatricle.grzyb_bagna,
                        EExplosionType.grzyb_bagna_bolt_explosion, _Unit, _Scenelayer, _Level);
                    break;

            }

            return new_bolt;
        }
        #endregion
        #region Serialization

        /// <summary>
        /// Object id written first by SaveData; RetriveData does not read it, so the reader must
        /// already be past it when RetriveData is called.
        /// </summary>
        public short obid = 30;

        [Browsable(false)]
        public short ObID
        {
            get { return obid; }
            set { obid = value; }
        }

        /// <summary>
        /// Format version: version 2 adds the particle type at the end of the record.
        /// </summary>
        byte ver = 2;
        [Browsable(false)]
        public byte Ver
        {
            get { return ver; }
            set { ver = value; }
        }

        /// <summary>
        /// Writes only the editor-visible state: appearance, name, collision, color, position,
        /// layer, sprite effect and particle type. Flight settings, the BJ unit and particles are
        /// not saved. RetriveData must read the same fields in the same order.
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
            w.Write((int)particletype);
        }

        /// <summary>
        /// Reads the record written by SaveData from the version byte on, loads the texture by key
        /// and rebuilds LocalBound and frame size from it. Data older than version 2 has no
        /// particle type, so particletype keeps its current value.
        /// </summary>
        public void RetriveData(SerializerReader r)
        {
            byte vers = r.ReadByte();
            string textureKey = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(textureKey);
            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            IsAlive = true;
            IsHiden = false;
            ObiectColor = r.ReadColor();
            Position = r.ReadVector2();
            SceneLayer = r.ReadInt();
            MyEffect = (SpriteEffects)r.ReadInt();
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
            if(vers == 2)
                particletype = (EObiectParticle)r.ReadInt();
            CreateParticle(GameSerializer.MemoryType);
        }
        #endregion
        #region Copy
        /// <summary>
        /// Copies the same editor-visible state that SaveData writes into a new object made by the
        /// parameterless constructor. The texture is shared by reference, and the BJ unit, level,
        /// particles and light are not copied.
        /// </summary>
        public object Clone()
        {
            NGBolt RC = new NGBolt();
            RC.IsAlive = true;
            RC.IsHiden = false;
            RC.MyTexture = this.MyTexture;
            RC.Name = this.Name;
            RC.Position = this.Position;
            RC.SceneLayer = this.SceneLayer;
            RC.Collision = this.Collision;
            RC.ObiectColor = this.ObiectColor;
            RC.LocalBound = this.LocalBound;
            RC.FrameHeight = this.FrameHeight;
            RC.FrameWidth = this.FrameWidth;
            RC.MyEffect = this.MyEffect;
            RC.particletype = this.particletype;

            return RC;
        }
        #endregion
    }
}
