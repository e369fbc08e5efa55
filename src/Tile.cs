#region Using Statements
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;

#endregion


namespace Cleaner
{
#if WINDOWS || XBOX
    [Serializable]
    public abstract class AbTile : ITile, IPureTile
    {

        // Fields
        protected SpriteEffects tiletffect = SpriteEffects.None;
        protected ECollisionType collision;
        protected GameTexture mytexture;
        protected Vector2 position;

        protected int scenelayer;
        protected byte minilayer;
        protected Color obiectcolor;
        protected bool isactive;

        static public int Width = 40;
        static public int Height = 40;
        static public Vector2 TileCenter = new Vector2(Width / 2, Height / 2);

        public abstract void Update(MyGameTime time, bool parametr);

        public abstract void Draw(MyGameTime time);

        public abstract bool CollisionDetect(ICollidableObiect _Collider);

        public abstract void CollisionAct(ECollisionType _Collision, Vector2 _Depth);

        public abstract void ChangeParametrs();

        #region Properties
        /// <summary>
        /// Okresla jak obracany jest tile i z jakiego poziomu tile bedzie odbijal pocisiki
        /// </summary>
        [Description("Okresla jak obracany jest Sprite. None - bez obrotu")]
        [Category("Efekty tego obiektu")]
        public SpriteEffects TileEffect
        {
            get { return this.tiletffect; }
            set { this.tiletffect = value; }
        }

        /// <summary>
        /// Defines the type of collision for this Obiect
        /// </summary>
        [Description("Ma wplyw na to jak inne obiekty reaguja ne ten obiekt i odwrotnie")]
        [Category("Typ kolizji jaki posiada ten obiekt")]
        public ECollisionType Collision
        {
            get { return this.collision; }
            set { this.collision = value; }
        }

        /// <summary>
        /// Defines sprite of choosed tile. 
        /// </summary>
        [Category("Textura")]
        [Description("Jest to nazwa textury jaka uzywa ten obiekt")]
        public GameTexture MyTexture
        {
            get{return this.mytexture;}
            set{this.mytexture = value;}
        }

        /// <summary>
        /// Defines positin of draw tile X = X, Y = Y.
        /// </summary>
        [Category("Wspolzedne textury")]
        [Description("Okresla pozycje wyswietlania textury na ekranie")]
        public Vector2 Position
        {
            get { return this.position; }
            set { this.position = value; }
        }

        /// <summary>
        /// Defines Scene Layer, 0 to 10. 10 - maximum deep, 0 - lowest deep.
        /// In our game  Tile Micro Layer must be 0.
        /// </summary>
        [Description("Numer warstwy na ktorym zostanie wyswietlony Obiekt. 0d 0 do 9")]
        [Category("Warstwa ( layer ) - warstwa wyswietlania")]
        public int SceneLayer
        {
            get { return this.scenelayer; }
            set
            {
                this.scenelayer = value;
                if (this.scenelayer > 10)
                    this.scenelayer = 10;
                if (this.scenelayer < 0)
                    this.scenelayer = 0;
            }
        }

        /// <summary>
        /// Defines Unused Scene Layer, don't use this in this pieze of code
        /// </summary>
        [Category("Warstwa ( MiniLayer ) - warstwa wyswietlania")]
        [Description("Dodatkowa warstwa ( nie uzywana tutaj )")]
        public byte MiniLayer
        {
            get { return this.minilayer; }
            set { this.minilayer = value; }
        }

        /// <summary>
        /// This sekvence returned area of actual tile position ( faktur area )
        /// </summary>
        [Category("Wspolzedne textury")]
        [Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        public virtual Rectangle RectArea
        {
            get { return new Rectangle((int)(Position.X - TileCenter.X), (int)(Position.Y - TileCenter.Y), AbTile.Width, AbTile.Height); }
        }

        /// <summary>
        /// Defines file path of sprite sheet of tile!
        /// </summary>
        [Description("Za pomoca tego obiektu mozna zmienic teksture obiektu. Wystarczy wkleic klucz tekstury")]
        [Category("Textura")]
        public virtual string ObiectTexture
        {
            get { if ( MyTexture != null)  return MyTexture.Key; return "BrakTextury"; }
            set 
            {
                try
                {
                    MyTexture = GameServices.StaticMemory.Load<GameTexture>(value);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Defines color of draw texture. Use XNA built - in colors or use custom.
        /// </summary>
        [Category("Efekty tego obiektu")]
        [Description("Kolor przez jaki bedzie mnozony kolor Textury")]
        public Color ObiectColor
        {
            get { return obiectcolor; }
            set { obiectcolor = value; }
        }

        /// <summary>
        /// Defines if this tile is Active. If true -> Draw this tile.
        /// Must concorde wiith xml data!
        /// </summary>
        [Category("Inne")]
        [Description("Okresla czy tile jest czy go nie ma. False - jest to puste pole pomija sie je w kolizjach")]
        public bool IsActive
        {
            get { return this.isactive; }
            set { this.isactive = value; }
        }
        #endregion
    }

    [Serializable]
    public class Tile : AbTile, ICloneable, IObiect, IGameSerializable
    {
        #region Constant
        public const string ThisObiectGroup = "Tiles";
        public const string ThisClassName = "Tile";
        public const int ThisID = 5;
        #endregion
        #region Interface Properties

        /// <summary>
        /// Grupa do jakiej nalzey ten Obiekt
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }

        /// <summary>
        /// Nazwa klasy i identyfikator klasy jest to nazwa na ktora pozwala wybrac interface
        /// </summary>
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        [Category("Informacje o Obiekcie")]
        public string ClassName
        {
            get { return ThisClassName; }
        }

        /// <summary>
        /// Unikalny identyfikator klasy.
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID
        {
            get { return Tile.ThisID; }
        }

        /// <summary>
        /// Nazwa obiektu odpowiada za identyfikacje obiektu w interface edytora
        /// </summary>
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        [Category("Informacje o Obiekcie")]
        public string Name { get; set; }
        #endregion

        #region Methods

        public override void Update(MyGameTime time, bool parametr)
        {
            if (IsActive)
            {
                Scene.AddObject(this);
            }
        }

        public override void ChangeParametrs()
        {

        }

        /// <summary>
        /// Draw the Tile if IsActive is True
        /// </summary>
        /// <param name="time">Not Used</param>
        public override void Draw(MyGameTime time)
        {
            if (IsActive)
            {
           
                Vector2 DrawPosition = Position - Camera.World;
                Rectangle DepthArea = new Rectangle((int)(DrawPosition.X - TileCenter.X), (int)(DrawPosition.Y - TileCenter.Y), Width, Height);

                GameServices.Sprite.Draw(MyTexture.Texture, DepthArea, null, ObiectColor, 0.0f,
             Vector2.Zero, TileEffect, 0.0f);


            }
        }

        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {

        }

        /// <summary>
        /// Returns TRUE if any collision was acured otherwise FALSE
        /// </summary>
        /// <param name="_Collider">Object to Test</param>
        /// <returns>TRUE or FALSE</returns>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool result = false;

            // nothing collides with a passable tile
            if (Collision == ECollisionType.Passable)
                return false;

            // If Collider == player 
            if (_Collider.Collision == ECollisionType.Player)
            {
                result = PlayerCollision(_Collider);
            }
            // collision with other objects like bullets
            else
            {
                // get area of tile
                Rectangle Area = RectArea;

                Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, Area);

                // if is any collision
                if (depth != Vector2.Zero)
                {
                    // absolute value of depth
                    float currDepthX = Math.Abs(depth.X);
                    float currDepthY = Math.Abs(depth.Y);

                    switch (Collision)
                    {
                        case ECollisionType.Impassable:
                            if (currDepthY < currDepthX)
                            {
                                _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                                result = true;
                            }
                            else // X
                            {
                                _Collider.Position = new Vector2(_Collider.Position.X + depth.X, _Collider.Position.Y);
                                result = true;
                            }
                            break;
                    }
                    _Collider.CollisionAct(Collision, depth);
                }
            }
            return result;
        }

        /// <summary>
        /// Special Collision for player
        /// </summary>
        /// <param name="_Collider"></param>
        /// <returns></returns>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            Player parent = (Player)_Collider;
            bool Result = false;
            Rectangle Area = RectArea;
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, Area);

            if (depth != Vector2.Zero)
            {
                float currDepthX = Math.Abs(depth.X);
                float currDepthY = Math.Abs(depth.Y);
                if (parent.ProviousButton <= Area.Top)
                {
                    if (parent.IsNormal)
                    {
                        if (Collision != ECollisionType.Wall)
                            parent.IsOnGround = true;
                    }
                    else
                        if (Collision != ECollisionType.Wall)
                            parent.IsOnGround = true;
                }
            

                switch (Collision)
                {
                    case ECollisionType.Impassable:
                        if (currDepthY < currDepthX)
                        {
                            _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                            Result = true;
                        }
                        else
                        {
                            _Collider.Position = new Vector2(_Collider.Position.X + depth.X, _Collider.Position.Y);
                            Result = true;
                        }
                        break;
                    case ECollisionType.Platform:
                        if (currDepthY < currDepthX && parent.IsOnGround)
                        {
                            _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                            Result = true;
                        }
                        break;
                    case ECollisionType.Wall:
                        if (currDepthX > 20)
                        {
                            parent.CanGoWall = true;
                        }
                        if (currDepthY < currDepthX)
                        {
                            if (!parent.IsNormal)
                            {
                                if (!parent.IsInAir)
                                {
                                    if (parent.ProviousButton <= Area.Top && parent.YDirection != 1)
                                    {
                                        _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                                        parent.WallFinished = true;
                                        parent.IsOnWall = false;
                                        parent.LastWall = true;
                                        parent.IsOnGround = true;
                                    }
                                }
                                else
                                    if (parent.IsOnWall)
                                    {
                                        _Collider.Position = new Vector2(Position.X, _Collider.Position.Y);
                                    }
                            }
                            Result = true;
                        }
                        else
                        {
                            if (!parent.IsNormal)
                            {
                                if (parent.IsOnWall && parent.IsInAir)
                                    _Collider.Position = new Vector2(Position.X, _Collider.Position.Y);
                            }
                        }
                        break;
                    case ECollisionType.Jumper:
                        if (currDepthY < currDepthX)
                        {
                            if (depth.Y > 0)
                            {
                                _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                                parent.DisableJumping();
                            }
                            else
                            {
                                _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + depth.Y);
                                parent.PlayerJump(1f, false);
                            }
                            Result = true;
                        }
                        else
                        {
                            _Collider.Position = new Vector2(_Collider.Position.X + depth.X, _Collider.Position.Y);
                            Result = true;
                        }
                        break;
                    case ECollisionType.ToDead:
                        if (parent.IsNormal)
                        {
                            if (!parent.PrepareToChange)
                            {
                                parent.PrepareToChange = true;
                            }
                        }
                        Result = true;
                        break;

                    case ECollisionType.ToLive:
                        if (!parent.IsNormal)
                        {
                            if (!parent.PrepareToChange)
                            {
                                parent.PrepareToChange = true;
                            }
                        }
                        Result = true;
                        break;

                    case ECollisionType.PlayerDie:
                        parent.PrepareDie(false);
                        Result = true;
                        break;

                }
                _Collider.CollisionAct(Collision, depth);
            }
            return Result;
        }

        /// <summary>
        /// Clone method for this class.
        /// </summary>
        /// <returns>Cloned Object</returns>
        public object Clone()
        {
            Tile Copy = new Tile();
            Copy.TileEffect = TileEffect;

            // if is edit mode add random texture
            if (Scene.SceneMode == EGameMode.EditMode)
            {
              if(GameServices.GameEditor.IsRandomEnabled)
                  Copy.MyTexture = GameServices.StaticMemory.Load< GameTexture>(GameServices.GameEditor.GetRandomKey());
              else
                  Copy.MyTexture = MyTexture;
            }
            else
                Copy.MyTexture = MyTexture;


            Copy.SceneLayer = SceneLayer;
            Copy.Position = Position;
            Copy.IsActive = IsActive;
            Copy.Name = Name;
            Copy.Collision = Collision;
            Copy.ObiectColor = ObiectColor;
           return Copy;
   
        }
        #endregion



        #region Xml
        public short obid = 33;
        private byte ver = 1;


        /// <summary>
        /// This Constructor create new big object
        /// </summary>
        public Tile()
        {
            MyTexture = null;
            IsActive = false;
            Name = "Empty Tile";
            Collision = ECollisionType.Passable;
        }

        /// <summary>
        /// This Constructor reates new big object
        /// </summary>
        /// <param name="_Collision"></param>
        public Tile(ECollisionType _Collision)
        {
            MyTexture = null;
            IsActive = false;
            Name = "Empty Tile";
            Collision = _Collision;
        }

        /// <summary>
        /// Tile Constructor
        /// </summary>
        /// <param name="_TextureKey">Klucz textury jaka ma byc zaladowana</param>
        /// <param name="_Memory">Obiekt menagera pamieci</param>
        /// <param name="_Name">Nazwa</param>
        public Tile(string _TextureKey, MemoryMenager _Memory, string _Name, SpriteEffects _TileEffect, ECollisionType _Collision)
        {
            MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            Name = _Name;
            TileEffect = _TileEffect;
            IsActive = true;
            Position = Vector2.Zero;
            SceneLayer = 0;
            Collision = _Collision;
            ObiectColor = Color.White;
        }

        public Tile(string _TextureKey, MemoryMenager _Memory, string _Name, SpriteEffects _TileEffect, ECollisionType _Collision, Color _ObiectColor) : this(_TextureKey, _Memory, _Name, _TileEffect, _Collision)
        {
            ObiectColor = _ObiectColor;
        }

        /// <summary>
        /// ID klasy joj musi byc rozny od innych
        /// </summary>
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

        /// <summary>
        /// Wersja pliku xml
        /// </summary>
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

        #region Serialization
        /// <summary>
        /// Zapisuje dane obiektu
        /// </summary>
        /// <param name="w">Zapisywacz</param>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            w.Write(IsActive);
            if (IsActive)
            {
                w.Write(MyTexture.Key);
                w.Write(Name);
                w.Write(Position);
                w.Write(SceneLayer);
                w.Write((int)TileEffect);
                w.Write((int)Collision);
                w.Write(ObiectColor);
            }
        }

        /// <summary>
        /// Odczytuje dane obiektu
        /// </summary>
        /// <param name="r">Czytacz</param>
        public void RetriveData(SerializerReader r)
        {
            byte ww = r.ReadByte();
            IsActive = r.ReadBool();
            if (IsActive)
            {
                string p = r.ReadString();
                MyTexture = GameSerializer.MemoryType.Load<GameTexture>(p);
                Name = r.ReadString();

                Position = r.ReadVector2();
                SceneLayer = r.ReadInt();
                TileEffect = (SpriteEffects)r.ReadInt();
                Collision = (ECollisionType)r.ReadInt();
                ObiectColor = r.ReadColor();
            }
            else
            {
                MyTexture = null;
                Name = "Empty Tile";
                Collision = ECollisionType.Passable;
            }



        }
        #endregion


        #endregion
    }
#endif
#if XBOX || WINDOWS
    [Serializable]
    public class Teleport : AControlObiect, IObiect, ICloneable, IGameSerializable
    {
        bool Teleportation = false;
        float MyTime = 0;
        int frameindex = 0;
        float rot;
        float waittime;

        public TeleportArea TelArea;

        #region Xml
        public short obid = 24;
        private byte ver = 1;
        /// <summary>
        /// This Constructor create new big object
        /// </summary>
        public Teleport()
        {
            mytexture = null;
            Name = "Pusty obiekt";
        }

        /// <summary>
        /// This Constructor reates new big object
        /// </summary>
        /// <param name="_TextureKey"></param>
        /// <param name="_Memory"></param>
        /// <param name="_Name"></param>
        /// <param name="_Position"></param>
        public Teleport(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            this.IsAlive = true;
            IsHiden = false;
            MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            Name = _Name;
            Position = _Position;
            SceneLayer = 4;
            Collision = ECollisionType.Passable;
            ObiectColor = Color.White;
            MyEffect = SpriteEffects.None;
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;

        }

        /// <summary>
        /// ID klasy joj musi byc rozny od innych
        /// </summary>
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

        /// <summary>
        /// Wersja pliku xml
        /// </summary>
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
        /// This expample show you how make a clone object
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            Teleport cloneobiect = new Teleport();
            cloneobiect.IsAlive = true;
            cloneobiect.IsHiden = false;
            cloneobiect.MyTexture = MyTexture;
            cloneobiect.Name = Name;
            cloneobiect.Position = Position;
            cloneobiect.SceneLayer = SceneLayer;
            cloneobiect.Collision = Collision;
            cloneobiect.ObiectColor = ObiectColor;
            cloneobiect.LocalBound = LocalBound;
            cloneobiect.FrameHeight = FrameHeight;
            cloneobiect.FrameWidth = FrameWidth;
            cloneobiect.MyEffect = MyEffect;
            cloneobiect.Rotation = Rotation;
            cloneobiect.RotationEnabled = RotationEnabled;
            cloneobiect.TeleportPosition = Position; // clone not contain TELEPORT position
               return cloneobiect;
        }

        #endregion

        #region rotation

        private float rotation = 0.003f;
        private bool rotationenabled = true;
        /// <summary>
        /// It's reat of rotation default 0.003f
        /// </summary>
        [Description("Okresla szybkosc obrotu obiektu")]
        [Category("Obrut obiektu")]
        public float Rotation
        {
            get { return rotation; }
            set { rotation = value; }
        }

        /// <summary>
        /// It's enable or disable rotation
        /// </summary>
        [Category("Obrut obiektu")]
        [Description("TRUE - obrut jest wlaczony")]
        public bool RotationEnabled
        {
            get { return rotationenabled; }
            set { rotationenabled = value; }
        }
        #endregion

        #region Teleport

        /// <summary>
        /// Teleport Position
        /// </summary>
        public Vector2 teleportposition=Vector2.Zero;

        [Description("Pozycja na jaka zostanie teleportowany player")]
        [Category("Pozycja Teleportu")]
        public Vector2 TeleportPosition
        {
            get { return teleportposition; }
            set { teleportposition = value;
            if( TelArea != null )
                TelArea.Position = teleportposition;
            }
        }
        #endregion
        public override Rectangle RectArea
        {
            get
            {
                return new Rectangle((int)(Position.X - MyTexture.Center.X), (int)(Position.Y - MyTexture.Center.Y), MyTexture.FrameWidth, MyTexture.FrameHeight);
            }
        }

        /// <summary>
        /// Restart tel;eport
        /// </summary>
        public override void RestartElement()
        {
            Teleportation = false;
        }
        /// <summary>
        /// Update teleport
        /// </summary>
        /// <param name="time"></param>
        /// <param name="parametr"></param>
        public override void Update(MyGameTime time, bool parametr)
        {
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                Teleportation = false;
                if (TeleportPosition != Vector2.Zero)
                {
                    if (TelArea == null)
                    {
                        if (EditorControl.EditedLevel != null)
                        {
                            TelArea = new TeleportArea(this);
                            EditorControl.EditedLevel.LevelWorlds[(int)EditorControl.EditedLevel.WorldType].AddObiect(TelArea);
                        }
                    }
                }
            }
            MyTime += (float)time.ElapsedGameTime.TotalMilliseconds;
            if (MyTime >= MyTexture.FrameChangeTime)
            {
                MyTime = 0;
                frameindex++;
            }
            if (frameindex >= MyTexture.FramesX)
                frameindex = 0;
            rot += Rotation;
            Scene.AddObject(this);
        }

        /// <summary>
        /// Draw teleport on the screen
        /// </summary>
        /// <param name="time"></param>
        public override void Draw(MyGameTime time)
        {
            Rectangle sourcerectangle = new Rectangle(frameindex * MyTexture.FrameWidth, 0, MyTexture.FrameWidth, MyTexture.FrameHeight);
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                Color col = ObiectColor;
                if (col.A < 20)
                {
                    col = Color.Red * 0.8f;
                }


                if (RotationEnabled)
                    GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle?(sourcerectangle), col, rot,
                          mytexture.Center, 1, MyEffect, 0.0f);
                else
                    GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle?(sourcerectangle), col, 0f,
                        mytexture.Center, 1, MyEffect, 0.0f);

            }
            else
            {
                if (RotationEnabled)
                    GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle?(sourcerectangle), ObiectColor, rot,
                        mytexture.Center, 1, MyEffect, 0.0f);
                else
                    GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle?(sourcerectangle), ObiectColor, 0f,
                        mytexture.Center, 1, MyEffect, 0.0f);

            }
        }

        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool Result = false;
            if (_Collider.Collision == ECollisionType.Player)
            {
                Result = PlayerCollision(_Collider);
            }
            else
            {
                Rectangle Area = BoundingRectangle;
                Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, Area);
                _Collider.CollisionAct(Collision, depth);
            }
            return Result;
        }

        /// <summary>
        /// Special Tile Collider just for Player
        /// </summary>
        /// <param name="_Collider"></param>
        /// <returns></returns>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            Player parent = (Player)_Collider;
            if (parent.PrepareToTeleport == true)
                return false;
            bool Result = false;
            Rectangle Area = BoundingRectangle;
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, Area);
            if (depth != Vector2.Zero)
            {
                Result = true;
                parent.PlayerTeleport(TeleportPosition);
            }
            return Result;
        }

        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {

        }

        public override void ChangeParametrs()
        {

        }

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
            w.Write(Rotation);
            w.Write(RotationEnabled);
            w.Write(TeleportPosition);
        }

        public void RetriveData(SerializerReader r)
        {
            byte ww = r.ReadByte();
            string p = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(p);
            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            this.IsAlive = true;
            IsHiden = false;
            ObiectColor = r.ReadColor();
            Position = r.ReadVector2();
            SceneLayer = r.ReadInt();
            MyEffect = (SpriteEffects)r.ReadInt();
            Rotation = r.ReadFloat();
            RotationEnabled = r.ReadBool();
            TeleportPosition = r.ReadVector2();
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
        }
        #region Constant
        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "Teleport";
        public const int ThisID = 17;
        #endregion
        #region Interface Properties

        /// <summary>
        /// Grupa do jakiej nalzey ten Obiekt
        /// </summary>
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        [Category("Informacje o Obiekcie")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }

        /// <summary>
        /// Nazwa klasy i identyfikator klasy jest to nazwa na ktora pozwala wybrac interface
        /// </summary>
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        [Category("Informacje o Obiekcie")]
        public string ClassName
        {
            get { return ThisClassName; }
        }

        /// <summary>
        /// Unikalny identyfikator klasy.
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID
        {
            get { return ThisID; }
        }

        /// <summary>
        /// Nazwa obiektu odpowiada za identyfikacje obiektu w interface edytora
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }


        #endregion
    }
#endif

}
