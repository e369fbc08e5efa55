using System;
using System.ComponentModel;
using System.ComponentModel.Design;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace Cleaner
{
    /// <summary>
    /// Klasa reprezntuje toksyny zbierane przez gracza
    /// </summary>
    [Serializable()]
    public class ToxinSmall : AControlObiect, IObiect, ICloneable, IGameSerializable
    {

        /// <summary>
        /// Grupa do jaki nalzey ten obiekt
        /// </summary>
        public const string ThisObiectGroup = "ControlObiects";
        /// <summary>
        /// Nazwa klasy i jednoczesnie identyfikator jej w bazie xml obioktow
        /// </summary>
        public const string ThisClassName = "ToxinSmall";
        /// <summary>
        /// Stala reprezentujaca nr obiektu
        /// </summary>
        public const int ThisID = 17;

        /// <summary>
        /// Particla konstruowana przez obiekt
        /// </summary>
        public ObiectPointParticle ToxinParticle;
        /// <summary>
        /// Explozja jaka generuje obiekt
        /// </summary>
        public ExplosionParticle MyExplosion;
        /// <summary>
        /// Dekoracyjne swiatlo ktore otacza obiekt
        /// </summary>
        public Light MyLight;

        /// <summary>
        /// Okresla czy obiekt zostal juz zebrany i jest ukryty
        /// </summary>
        private bool obiecthide;

        /// <summary>
        /// Toxin number to identyfikator typu toxyny do wyboru podczas tworzenia sekwencji gry. 1 to  z glowa 2 to byk
        /// </summary>
        private int ToxinNumber = 1;



        #region Usprawnienie wydajnosci refekcji odczytujacej dolaczenie atrybutu do properietke
        /// <summary>
        /// Backing fields let the deserializer and Clone set the types directly, without the
        /// property setters rebuilding the particle or explosion.
        /// </summary>
        private EObiectParticle particletype = EObiectParticle.SmallToxin;

        private EExplosionType explosion = EExplosionType.ExplozjaToxyn;
        #endregion

        #region ICloneable Members


        /// <summary>
        /// Funkcja klonuje obiekty bez wykorzystaniai warstwy wirtualnej
        /// </summary>
        /// <returns>Nowo utworzony obiekt z egzmeplarza orginalnego</returns>
        public object Clone()
        {
            ToxinSmall clone = new ToxinSmall();
            clone.IsAlive = true;
            clone.IsHiden = false;
            clone.MyTexture = this.MyTexture;
            clone.Name = this.Name;
            clone.Position = this.Position;
            clone.SceneLayer = this.SceneLayer;
            clone.Collision = this.Collision;
            clone.ObiectColor = this.ObiectColor;
            clone.LocalBound = this.LocalBound;
            clone.FrameHeight = this.FrameHeight;
            clone.FrameWidth = this.FrameWidth;
            clone.MyEffect = this.MyEffect;

            // The explosion and particle are recreated from the copied types, so the clone never
            // shares effect instances with its source.
            clone.explosion = this.Explosion;
            clone.particletype = this.ParticleType;

            clone.CreateParticle(GameServices.StaticMemory);
            clone.SetExplosion(clone.Explosion);
            // The frame is picked again at random, so a clone may look different from its source.
            clone.ToxinNumber = clone.RandomToxin();

            clone.CrateLight();

            return clone;
        }
      #endregion

        #region Pola Obiektu

  


        #region Informacje o Obiekcie
        /// <summary>
        /// Grupa do jakiej nalzey ten Obiekt
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group { get { return ThisObiectGroup; } }

        /// <summary>
        /// Nazwa klasy i jednoczescie identyfikator obiektu
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName { get { return ThisClassName; } }

        /// <summary>
        /// Unikalny identyfiaktor obiektu w calym systemie
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID { get { return ThisID; } }

        /// <summary>
        /// Identyfikator edytora, aby nie mylic obiektow o tych samych typach. (moze byc niepotrzebne)
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }
        #endregion


        /// <summary>
        /// Propertia zwracajaca pole obiektu w przestrzeni gry
        /// </summary>
        public override Rectangle RectArea
        {
            get
            {
                // The area is centred on Position using the texture's Center, and its size is one
                // frame.
                return new Rectangle((int)(Position.X - MyTexture.Center.X), (int)(Position.Y - MyTexture.Center.Y), MyTexture.FrameWidth, MyTexture.FrameHeight); ;
            }
        }

        /// <summary>
        /// Typ particli towarzyszacej obiektowi
        /// </summary>
        [Category("Particla obiektu")]
        [Description("Obiekt moze posiadac jedna z wielu typow particli")]
        public EObiectParticle ParticleType
        {
            get { return particletype; }
            set
            {
                particletype = value;
                CreateParticle(GameServices.StaticMemory);
            }
        }

        /// <summary>
        /// Typy explozji zmieniajace efect odtwarzany po colscieniu gracza z obiektem
        /// </summary>
        [Category("Particla obiektu")]
        [Description("Typ explozji odtworzony po zebraniu particli")]
        public EExplosionType Explosion
        {
            get { return explosion; }
            set
            {
                explosion = value;
                SetExplosion(explosion);
            }
        }

        #endregion

        /// <summary>
        /// obid and ver are written first by SaveData and identify the record type and format
        /// version.
        /// </summary>
        public short obid = 52;
        private byte ver = 1;

        /// <summary>
        /// Funkcja wywolywanaprzez silnik przy przypisaniu obiektu do kontrolera kolizji
        /// </summary>
        public override void RestartElement()
        {
            // Restarting makes a collected toxin visible and collidable again.
            this.obiecthide = false;
		}

        /// <summary>
        /// Funkcja odswieza stan obiektu.
        /// </summary>
        /// <param name="time">Czas trwania uktualizacji</param>
        /// <param name="parametr">Twoj wlasny parametr</param>
        public override void Update(MyGameTime time, bool parametr)
        {
            // In EditMode the toxin is always shown, so collected ones stay visible while editing.
            if (Scene.SceneMode == EGameMode.EditMode)
                this.obiecthide = false;

            Scene.AddObject(this);

            // A visible toxin runs its particle and light; once collected, only the explosion is
            // updated.
            if (this.obiecthide == false)
            {
                ToxinParticle.Update(time, true);

                MyLight.Position = this.position;
                Scene.AddLight(this.MyLight);
            }
            else
                MyExplosion.Update(time, parametr);

        }

        /// <summary>
        /// Funkcja rysuje obiekt
        /// </summary>
        /// <param name="time">Czas trwania rysowania</param>
        public override void Draw(MyGameTime time)
        {
            if (this.obiecthide == false)
            {

                // The source frame is chosen by ToxinNumber, so it must stay below FramesX, which
                // RandomToxin guarantees.
                GameServices.Sprite.Draw(MyTexture.Texture,
                                Position - Camera.World,
                                new Rectangle(ToxinNumber * MyTexture.FrameWidth, 0, MyTexture.FrameWidth, MyTexture.FrameHeight),
                                ObiectColor,
                                0.0f,
                                mytexture.Center, // Srodek polozenia tekstury
                                1f,
                                MyEffect
                                , 0f);


                //Rysujemy particle po obiekcie
                ToxinParticle.Draw(time);

            }
        }

        /// <summary>
        /// Funkcja pasywna, wywolywana przez sys kolizji  
        /// </summary>
        /// <param name="_Collider">Obiekt sformatowany do obiketu kolizyjnego jakiego funkcja sie spodziewa</param>
        /// <returns>Wartosc kolizji obiektu z kolikollerm graczem</returns>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool Detect = false;

            //Tylko jezeli jest przypisany to wykrywca akolizje
            if (this.obiecthide == false)
            {
                //Wiemy ze collider to gracz overwise kolizja by do nas nie doszla
                if (_Collider.Collision == ECollisionType.Player)
                    Detect = PlayerCollision(_Collider);
            }
            else
                Detect = false;

            return Detect;
        }

        /// <summary>
        /// IntrenalMethod kolizji z obiektem gracza
        /// </summary>
        /// <param name="_Collider">Referencja do obiektu</param>
        /// <returns>Wartosc typu boolowskiego dla funkcji wyzej</returns>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // The cast assumes a Player-type collider; CollisionDetect only calls this for
            // ECollisionType.Player.
            Player Gracz = (Player)_Collider;
            bool Detect = false;

            Rectangle MyRect = this.BoundingRectangle;

            //Check player collision
            Vector2 Depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, MyRect);

            // A zero depth means no overlap, so edge contact does not collect the toxin.
            if (Depth != Vector2.Zero)
            {
                Detect = true;
                Gracz.ColectToxin();

                MyExplosion.StartExpolosion(this.Position);
                // Hiding right after collection stops later collision checks, so each toxin is
                // collected only once until RestartElement.
                this.obiecthide = true;
            }

            return Detect;
        }

        /// <summary>
        /// Odwołuje się do fabryki particli inicjalizujac ja
        /// </summary>
        /// <param name="_Memory">Referencja do managera pamieni, oraz architekta</param>
        public void CreateParticle(MemoryMenager _Memory)
        {
            ToxinParticle = ObiectPointParticle.GetParticle(particletype, this, _Memory);
        }

        /// <summary>
        /// Funkcja wybiera losowo teksture wyboru (teskstura zawiera podwojnwe zdarzenie)
        /// </summary>
        /// <returns></returns>
        public int RandomToxin()
        {
            // The upper bound is exclusive, so the result is in 0..FramesX-1.
            return GameHelper.Random.Next(0, this.MyTexture.FramesX);
        }

        
        /// <summary>
        /// Tworzy dekoracyjne swiatlo otaczajace obiekt
        /// </summary>
        public void CrateLight()
        {
            // The random alpha between 70 and 100 gives each toxin a slightly different light
            // strength.
            byte TempLigth = (byte)GameHelper.RandomBetwen(70f, 100f);

            this.MyLight = Light.GetDynamicLight(this, "Effects.light_01", 5, Color.FromNonPremultiplied(21, 142, 43, TempLigth));
        }

        /// <summary>
        /// Definiuje silnik, do wylapywania aktualnie gerenowanej klasy
        /// </summary>
        /// <param name="_Type"></param>
        public void SetExplosion(EExplosionType _Type)
        {

            MyExplosion = ExplosionParticle.GetParticle(_Type);

            // Explosions are always drawn on layer 9, whatever the toxin's own layer is.
            MyExplosion.SceneLayer = 9;
        }



        /// <summary>
        /// Funkcja aktywna obiektu wywolana przez mechanizm kolizji. Jakies dziwne dodatkowe dzialania ktore nie wymagaja reakcji (mozna je pomijac!)
        /// </summary>
        /// <param name="_Collision">Typ kolizji obiektu</param>
        /// <param name="_Depth">"Wektor opiziajacy położenie zdfferzone obiektu cyzli zwraca kolizje"</param>
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
        }


        /// <summary>
        /// Funkcja zmieniajaca parametry ksztaltow obiektu (obecnie nie wykorzystywana)
        /// </summary>
        public override void ChangeParametrs()
        {

        }


        #region Constructios

        /// <summary>
        /// Konstruktor domyslny
        /// </summary>
        public ToxinSmall()
        {
            mytexture = null;
            this.Name = "Pusty obiekt";
        }


        /// <summary>
        /// Konstruktor klasy ToxinSmall do ręcznego operowania na obiektach
        /// </summary>
        /// <param name="_TextureKey">Klucz do tekstury w zwykle podawane z poziumu kodu</param>
        /// <param name="_Memory">Managr pamieni obiektu jakimy disponuje gra
        /// wykorzysto go w celu uniknięcia dublowanai teksutr. Passjac go obiekt approbuje ja dla swoich potrzeb</param>
        /// <param name="_Name">Identyfkator obiektu wykorzystway do celow plikowych, zewnetrzych identyfkacji</param>
        /// <param name="_Position">POzycja w globalnej przestrzeni z poziomu ktorej obiekt rozpoczyna dzialanie</param>
        public ToxinSmall(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            IsAlive = true;
            IsHiden = false;
            MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            Name = _Name;
            Position = _Position;
            SceneLayer = 4;
            Collision = ECollisionType.Passable;
            ObiectColor = Color.White;
            MyEffect = SpriteEffects.None;

            // The collision bounds come from the texture's collision box, not from the frame size.
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);

            this.FrameHeight = MyTexture.FrameHeight;
            this.FrameWidth = MyTexture.FrameWidth;


            CreateParticle(_Memory);

            SetExplosion(explosion);

            ToxinNumber = RandomToxin();

            CrateLight();

        }

        #endregion

        #region IGameSerializable Members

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

        public void SaveData(SerializerWriter w)
        {
            w.Write(this.ObID);
            w.Write(this.Ver);

            w.Write(this.MyTexture.Key);
            w.Write(this.Name);
            w.Write((int)this.Collision);
            w.Write(this.ObiectColor);
            w.Write(this.Position);
            w.Write(this.SceneLayer);
            w.Write((int)this.MyEffect);
            w.Write((int)this.ParticleType);
            w.Write((int)this.Explosion);
        }

        public void RetriveData(SerializerReader r)
        {
            // The read order must mirror SaveData after ObID, which is read before this method;
            // Ver is read into er and not checked.
            byte er = r.ReadByte();


            string Temat = r.ReadString();

            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(Temat);

            this.Name = r.ReadString();
            this.Collision = (ECollisionType)r.ReadInt();
            IsAlive = true;
            IsHiden = false;
            this.ObiectColor = r.ReadColor();
            this.Position = r.ReadVector2();
            this.SceneLayer = r.ReadInt();
            this.MyEffect = (SpriteEffects)r.ReadInt();
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);

            this.FrameHeight = MyTexture.FrameHeight;
            this.FrameWidth = MyTexture.FrameWidth;
            // The particle and explosion types are read last because SaveData writes them last.
            this.particletype = (EObiectParticle)r.ReadInt();
            this.explosion = (EExplosionType)r.ReadInt();

            // The effects are built only after the texture and fields are restored, since the
            // light and frame choice depend on MyTexture.
            SetExplosion(this.explosion);
            CreateParticle(GameSerializer.MemoryType);

            this.ToxinNumber = RandomToxin();

            CrateLight();
        }

        #endregion

    }
}
