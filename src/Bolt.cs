using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using System.ComponentModel;

namespace Cleaner
{
    /// <summary>
    /// Wszystkie obiekty typu strzal
    /// </summary>
    [Serializable]
    public class Bolt : ABolt, IObiect, ICloneable, IGameSerializable
    {
        #region Informacje Podstawowe dla tego obiektu
        /// <summary>
        /// Informacje ogólne o Obiekcie
        /// </summary>
        public const string ThisObiectGroup = "Bolts";
        /// <summary>
        /// Group, class name and ID are constants shared by every bolt.
        /// </summary>
        public const string ThisClassName = "Bolt";
        public const int ThisID = 17;
        #endregion

        #region Elementy potrzebne dla tej klasy

        /// <summary>
        /// Definiuje obiekt Boltparticli
        /// </summary>
        public BoltParticle MyBoltParticle;

        #region Podstawowe informacje o tym obiekcie dla EdytorObiect
        /// <summary>
        /// Nazwa grupy
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group { get { return ThisObiectGroup; } }

        /// <summary>
        /// Nazwa klasy 
        /// </summary>
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        [Category("Informacje o Obiekcie")]
        public string ClassName { get { return ThisClassName; } }

        /// <summary>
        /// Identyfiaktor obiektu
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID { get { return ThisID; } }

        /// <summary>
        /// Nazwa obiektu
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }
        #endregion

        #region Implementacje interfejsow
        public override Rectangle RectArea
        {
            get
            {
                // Texture-centred frame rectangle used as the drawing area. BoundingRectangle, not
                // this, is used for collision tests.
                return new Rectangle((int)(Position.X - MyTexture.Center.X), (int)(Position.Y - MyTexture.Center.Y),
                    MyTexture.FrameWidth, MyTexture.FrameHeight);
            }
        }
        #endregion

        /// <summary>
        /// Okresla jaka particla wylatuje z naszego obiektu
        /// </summary>
        EObiectParticle particletype = EObiectParticle.KluczGwiazdki;

        /// <summary>
        /// Okresla przeciwnik
        /// </summary>
        [Description("Obiekt moze posiadac jedna z wielu typow particli")]
        [Category("Particla obiektu")]
        public EObiectParticle ParticleType { get { return particletype; } set { particletype = value; CreateParticle(GameServices.StaticMemory); } }

        /// <summary>
        /// Okresla przeciwnik
        /// </summary>
        /// <param name="_Memory">Memory</param>
        public void CreateParticle(MemoryMenager _Memory)
        {
        }



        /// <summary>
        /// Definiuje obiekt Explosion
        /// </summary>
        public ExplosionParticle MyExplosion;

        /// <summary>
        /// Zwraca kierunek i pradekosc poruszania
        /// </summary>
        public Vector2 Direction = Vector2.Zero;

        /// <summary>
        /// Definiuje szybkosc
        /// </summary>
        public float Velocity;

        /// <summary>
        /// Obiekt levela dla pocisku
        /// </summary>
        public Level level;

        /// <summary>
        /// Definiuje bound dla tego bolta
        /// </summary>
        public Rectangle bound;

        /// <summary>
        /// Okresla ze zaszla eksplozja i pocisk tylko tutaj istneije
        /// </summary>
        public bool IsExplosion;

        #endregion

        #region Update i Draw
        /// <summary>
        /// Okresla czy ten obiekt posiada olways colidable
        /// wtedy musi sprawdzac kolizje między sobą przy ruchu
        /// </summary>
        public bool OlwaysColidable;

        /// <summary>
        /// Metoda do updatowania
        /// </summary>
        public override void Update(MyGameTime time, bool parametr)
        {
            // Bolts never live in edit mode. Any bolt present is killed on its first update there.
            if (Scene.SceneMode == EGameMode.EditMode)
                IsAlive = false;

            if (IsAlive)
            {
                // After a hit the bolt stays alive only to run its explosion. It is removed once
                // the explosion finishes.
                if (IsExplosion)
                {
                    MyExplosion.Update(time, parametr);
                    if (!MyExplosion.IsActive)
                        IsAlive = false;
                }
                else
                {
                    Vector2 Move = Vector2.Zero;
                    // Movement per frame is direction x speed x the game-time factor. Direction is
                    // not normalised here, so its length scales the speed.
                    Move = Direction * Velocity * time.DemonSlowSpeed;
                    /// Oto faktyczne obliczenie pozycji dla tego obiektu
                    position += Move;
                    // Collision is tested after moving, so the hit is found at the new position.
                    HandleCollision(time, parametr);
                }

                // The scene and the trail particle are updated only when parametr is true. The
                // trail stops once the explosion starts.
                if (parametr)
                {
                    Scene.AddObject(this);
                    if (!IsExplosion)
                        MyBoltParticle.Update(time, parametr);
                    
                }
            }
        }

        private bool obiecthide;

        /// <summary>
        /// Rysowanie elementu
        /// </summary>
        public override void Draw(MyGameTime time)
        {
            // The bolt sprite is hidden during the explosion. Only the explosion itself is shown.
            if (!IsExplosion)
                GameServices.Sprite.Draw(MyTexture.Texture,
                    Position - Camera.World, null, ObiectColor, 0,
                    mytexture.Center, 1, MyEffect, 0);
        }
        #endregion

        #region Kolizja i metody do tego zwiazane


        /// <summary>
        /// Metoda sprawdza kolizje z tym obiektem
        /// </summary>
        /// <param name="time">Czas</param>
        public void HandleCollision(MyGameTime time, bool _parametr)
        {
            /// update bounds of sprite
            bound = BoundingRectangle;

            /// kod interpretujacy kolizje
            bool HaveCollision = false;

            /// sprawdzanie czy nastapi kolizja z obiektem tile
            int leftTile = (int)Math.Floor((float)bound.Left / AbTile.Width);
            // Floor division turns pixel edges into tile indices. Example: Left 85 and Right 130
            // with 40-pixel tiles cover columns 2 to 3.
            int rightTile = (int)Math.Floor((float)bound.Right / AbTile.Width);
            int topTile = (int)Math.Floor((float)bound.Top / AbTile.Height);
            int bottomTile = (int)Math.Floor((float)bound.Bottom / AbTile.Height);

            for (int y = topTile; y <= bottomTile; ++y)
            {
                for (int x = leftTile; x <= rightTile; ++x)
                {
                    // Every tile in the covered range is asked. GetTile must handle indices at or
                    // beyond the map edge.
                    Tile MyTile = level.MyObiects.GetTile(x, y);

                    if (MyTile.Collision != ECollisionType.Passable)
                        if (MyTile.CollisionDetect(this))
                        {
                            HaveCollision = true;
                            // This break leaves only the inner x loop. Later rows may still be
                            // checked, but HaveCollision stays true.
                            break;
                        }
                }
            }

            /// Jesli easy mode jest wlaczony
            if (_parametr == true)
            {
                /// Sprawdzanie czy nie ma kolizji z obiektami sterowanymi
                if (level.MyPlayer.IsAlive)
                    if (level.MyPlayer.CollisionDetect(this))
                        HaveCollision = true;

                // With parametr true, the player, control objects and creatures all count as hits.
                for (int i = 0; i < level.MyOb.ControlObiects.Count; i++)
                {
                    if (level.MyOb.ControlObiects[i].CollisionDetect(this))
                    {
                        HaveCollision = true;
                        break;
                    }
                }

                /// Jezeli wykryto nastepuje polaczenie z kolizjami tez ze stworzonymi obiektami
                for (int i = 0; i < level.MyOb.CreaturesObiects.Count; i++)
                {
                    if (level.MyOb.CreaturesObiects[i].CollisionDetect(this))
                    {
                        HaveCollision = true;
                        break;
                    }
                }
            }
            else if (OlwaysColidable)
            {
                /// Jezeli wykryto nastepuje polaczenie z kolizjami tez ze stworzonymi obiektami
                for (int i = 0; i < level.MyObiects.ControlObiects.Count; i++)
                {
                    // Without parametr, an always-collidable bolt is stopped only by control
                    // objects of Impassable type.
                    if (level.MyObiects.ControlObiects[i].Collision == ECollisionType.Impassable)
                        if (level.MyObiects.ControlObiects[i].CollisionDetect(this))
                        {
                            HaveCollision = true;
                            break;
                        }
                }
            }

            // With parametr false a hit removes the bolt at once. With parametr true it turns into
            // an explosion at the current position.
            if (HaveCollision)
                if (_parametr == false)
                    IsAlive = false;
                else
                {
                    IsExplosion = true;
                    MyExplosion.StartExpolosion(position);
                }
        }

        bool autozabijanie;

        /// <summary>
        /// Metoda zawierajaca informacje o mozliwych kolizja obiektu, ktory jest nasz Player
        /// Nie Wiem Dlaczego Uzylem tutaj czegos takiego....
        /// </summary>
        /// <param name="_Collider">Kolidujacy Obiekt Player</param>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            // Only Player colliders are examined. Any other collider type returns false.
            bool _Result = false;
            if (_Collider.Collision == ECollisionType.Player)
                _Result = PlayerCollision(_Collider);

            return _Result;

        }

        /// <summary>
        /// Metoda maskujaca sprawdzanie kolizji z graczem
        /// </summary>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // The cast relies on callers passing a Player whenever Collision is Player.
            Player MyPlayer = (Player)_Collider;

            bool _Result = false;
            ///Pobieramy fizyczne wspolzedne obiektu
            Rectangle PlayerBound = BoundingRectangle;

            ///Sprawdzamy czy wykryto kolizje
            Vector2 _Depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, PlayerBound);

            /// Czy faktycznie moga wykryo kolizje? jezeli tak, wychodzi ze Player
            if (_Depth != Vector2.Zero)
                MyPlayer.PrepareDie(AutoZabijanie);

            // Overlap makes the player start dying, with AutoZabijanie passed along. The return
            // value stays false either way.
            return _Result;
        }

        /// <summary>
        /// Metoda reagujaca na dany CollisionType
        /// </summary>
        /// <param name="_Collision">Typ Kolizji wziety pod uwage</param>
        /// <param name="_Depth">Głebokosc wykrytej kolizji w formie x i y</param>
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
        }

        [Category("Auto Zabijanie")]
        [Description("TRUE - obiekt zabija nawet w trybie EasyMode")]
        public bool AutoZabijanie
        {
            get { return autozabijanie; }
            set
            {
                autozabijanie = value;
            }
        }
        #endregion

        #region ChangeParametrs
        /// <summary>
        /// Ta funkcja zmienia parametry obiektu
        /// </summary>
        public override void ChangeParametrs()
        {
        }
        #endregion

        #region Create Obiekt - pomocnicze metody tworzace dany obiekt

        /// <summary>
        /// Dodatkowa metoda tworzaca obiekt
        /// </summary>
        /// <param name="_Texture">Textura obiektu</param>
        /// <param name="_BoltParticle">Particla obiektu</param>
        /// <param name="_Explosion">Particla eksplozji</param>
        /// <param name="_Position">Pozycja Obiektu</param>
        /// <param name="_Direction">Kierunek obiektu</param>
        /// <param name="_Velocity">Predkosci obiektu</param>
        /// <param name="_SceneLayer">Warstwa</param>
        /// <param name="_Level">Aktualny level</param>
        /// <returns></returns>
        public static Bolt CreateBolt(string _Texture, EBoltPatricle _BoltParticle, EExplosionType _Explosion,
            Vector2 _Position, Vector2 _Direction, float _Velocity, int _SceneLayer, Level _Level)
        {
            // CreateBolt builds the bolt, then attaches its trail and explosion on the same scene
            // layer.
            Bolt Bolt = null;

            Bolt = new Bolt(_Texture, _Position, _Velocity, _Direction, _SceneLayer,
                _Level);

            // The trail particle is given the bolt so it can follow it. MyBoltParticle and
            // MyExplosion must exist before the first Update.
            Bolt.MyBoltParticle = BoltParticle.GetParticle(_BoltParticle, Bolt);
            Bolt.MyExplosion = ExplosionParticle.GetParticle(_Explosion);
            Bolt.MyBoltParticle.SceneLayer = _SceneLayer;
            Bolt.MyExplosion.SceneLayer = _SceneLayer;

            return Bolt;
        }

        /// <summary>
        /// Pobiera odpowiedna wartosc obiektu ze sklepu
        /// </summary>
        /// <returns>Bolt</returns>
        public static Bolt GetBolt(EBoltType _Type, Vector2 _Position,
            float _Velocity, Vector2 _Direction, int _Scenelayer,
            Level _Level)
        {

            // Types without a case here return null, so callers must check the result.
            Bolt _Result = null;

            switch (_Type)
            {
                /// potwor bestia - obiekt pociski
                case EBoltType.DomyslnyPocisk:
                    _Result = CreateBolt("Forest_Objects.bullet_1", EBoltPatricle.DomyslnaExplozja,
                        EExplosionType.DomyslnaExplozja, _Position, _Direction, _Velocity, _Scenelayer,
                        _Level);
                    break;

                /// Potwor Bestia Szlam - snieznia
                case EBoltType.PotworZimaSzlam:
                    _Result = CreateBolt("Winter_Objects.bullet_snowy_1", EBoltPatricle.LodowaSmugaPociskPotwor,
                        EExplosionType.LodowyWybuchMaly, _Position, _Direction, _Velocity, _Scenelayer,
                        _Level);
                    break;

                ///niebieski pocisk z armaty - zima
                case EBoltType.ZimaArmata:
                    _Result = CreateBolt("Winter_Objects.bullet_1", EBoltPatricle.LodowaSmugaPociskArmata,
                         EExplosionType.LodowyWybuchDuzy, _Position, _Direction, _Velocity, _Scenelayer,
                        _Level);
                    break;

                /// Dalszy rozwuj danej postaci - mag
                case EBoltType.LodowyMagOgnisty:
                    _Result = CreateBolt("Winter_Objects.bolt_fire", EBoltPatricle.LodMagSmugaFirebal,
                         EExplosionType.DomyslnaExplozja, _Position, _Direction, _Velocity, _Scenelayer,
                        _Level);
                    break;

                case EBoltType.LodowyMagLod:
                    _Result = CreateBolt("Winter_Objects.bolt_ice", EBoltPatricle.LodMagSmugaLodowa,
                        EExplosionType.LodowyWybuchMaly, _Position, _Direction, _Velocity, _Scenelayer,
                        _Level);
                    break;
            }

            return _Result;
        }

        #endregion

        #region Clone i Konstruktory

        /// <summary>
        /// Metoda implementowanego interfejsu, dokonuje krytycznego klonowania
        /// </summary>
        public object Clone()
        {
            // Direction, Velocity, level, trail and explosion are not copied. A clone needs them
            // set before it can fly.
            Bolt MyBolt = new Bolt();

            MyBolt.IsAlive = true; MyBolt.IsHiden = false;

            MyBolt.MyTexture = this.MyTexture; MyBolt.Name = this.Name;
            MyBolt.Position = this.Position; MyBolt.SceneLayer = this.SceneLayer;
            MyBolt.Collision = this.Collision; MyBolt.ObiectColor = this.ObiectColor;
            MyBolt.LocalBound = this.LocalBound; MyBolt.FrameHeight = this.FrameHeight;
            MyBolt.FrameWidth = this.FrameWidth; MyBolt.MyEffect = this.MyEffect;
            MyBolt.particletype = this.particletype;
            MyBolt.AutoZabijanie = this.AutoZabijanie;
            return MyBolt;
        }

        /// <summary>
        /// Domylany Konstruktor
        /// </summary>
        public Bolt()
            : base()
        {
            // A default bolt has no texture. Loading or the full constructor must set one before
            // RectArea or Draw is used.
            mytexture = null; Name = "Pusty obiekt";
        }

        /// <summary>
        /// Konstruktor inicjujacy obiekt w danym punkcie
        /// </summary>
        /// <param name="_TextureKey">Textura jaka wykorzystuje nasz bolt</param>
        /// <param name="_Position">Pozycja Bolta</param>
        /// <param name="_Velocity">Szybkosc</param>
        /// <param name="_Direction">Kierunek</param>
        /// <param name="_SceneLayer">Warstwa wyswietlania</param>
        public Bolt(string _TextureKey, Vector2 _Position, float _Velocity,
            Vector2 _Direction, int _SceneLayer, Level _Level)
        {
            // The bolt starts alive and visible with Bolt collision type.
            IsAlive = true; IsHiden = false;

            // Load the texture first, because LocalBound and the frame size below are read from
            // it.
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(_TextureKey); 
            Position = _Position;  SceneLayer = _SceneLayer;
            Collision = ECollisionType.Bolt; ObiectColor = Color.White; MyEffect = SpriteEffects.None;

            /// Szybkosc i kierunek wyliczany jest poza ta klasa - zawsze beda sie uzpelnialy
            Velocity = _Velocity;  Direction = _Direction;  level = _Level;

            // przerzucenie parametrow z player
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY,
                mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
        }
        #endregion

        #region IGameSerializable Members

        /// <summary>
        /// Version 2 added the particle type to the saved record.
        /// </summary>
        public short obid = 30;
        byte ver = 2;

        [Browsable(false)]
        public short ObID { get { return obid; } set { obid = value; } }
        [Browsable(false)]
        public byte Ver { get { return ver; } set { ver = value; } }

        /// <summary>
        /// Innyobiekt powinien sie sam zapisac za pomoca tego interfejsu
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);

            // The field order here must match RetriveData.
            w.Write(MyTexture.Key); w.Write(Name);
            w.Write((int)Collision); w.Write(ObiectColor);
            w.Write(Position); w.Write(SceneLayer);
            w.Write((int)MyEffect);
            w.Write((int)particletype);
        }

        /// <summary>
        /// Innyobiekt powinien sie sam odczytac za pomoca tego interfejsu
        /// </summary>
        public void RetriveData(SerializerReader r)
        {
            // The version byte decides whether the particle type field is present.
            byte _ver = r.ReadByte();

            string c = r.ReadString(); MyTexture = GameSerializer.MemoryType.Load<GameTexture>(c);
            Name = r.ReadString(); Collision = (ECollisionType)r.ReadInt();
            IsAlive = true; IsHiden = false;

            ObiectColor = r.ReadColor(); Position = r.ReadVector2();
            SceneLayer = r.ReadInt(); MyEffect = (SpriteEffects)r.ReadInt();

            // The collision box and frame size are rebuilt from the loaded texture, so they are
            // not stored in the file.
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY,
                mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;

            // Version 1 records end before the particle type, so it keeps its default value.
            if (_ver == 2)
                particletype = (EObiectParticle)r.ReadInt();

            CreateParticle(GameSerializer.MemoryType); // need this, always
        }
        #endregion
    }
}
