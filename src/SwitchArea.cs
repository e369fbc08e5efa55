/*
 * Defines a rectangular trigger zone, placed in the editor, that reacts when the player overlaps
 * it. On each contact PlayerCollision can change the level's AutoDie flag, switch the level music,
 * latch the inherited switch state (IsOn, SwitchCount) on first contact and queue a message. It
 * then passes the collision back to the player through CollisionAct. The zone's rectangle is
 * centered on Position and sized by AreaWidth, AreaHeight and Scale, and both drawing and
 * collision use it. The level reference comes from the editor in the main constructor and from the
 * serializer in RetriveData, and Clone shares it; SaveData and RetriveData must keep the same
 * field order.
 */
using System;
using System.ComponentModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
 [Serializable]
    public class SwitchArea: ASwitch, ICloneable ,IObiect, IGameSerializable 
    {


        /// <summary>
        /// Group, ClassName and ID return these constants, so every instance reports the same
        /// values whatever its Name.
        /// </summary>
        public const string ThisObiectGroup = "Switchers";
        public const string ThisClassName = "SwitchArea";
        [Description("Grupa do jakiej nalzey ten Obiekt"), Category("Informacje o Obiekcie")]

        public string Group { get { return ThisObiectGroup; } }
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu"), Category("Informacje o Obiekcie")]
        public string ClassName { get { return ThisClassName; } }
        public const int ThisID = 15;
        [Category("Informacje o Obiekcie"),
         Description("Unikalny numer Obiektu")]
        public int ID { get { return ThisID; } }

        /// <summary>
        /// CollisionDetect sets this to false when it tests a player that does not overlap; this
        /// class never sets it to true.
        /// </summary>
        public bool action;

        /// <summary>
        /// Level whose AutoDie flag and music PlayerCollision changes; it must be non-null before a
        /// player overlaps while ChangeAutoMode or ChangeMusic is on. The main constructor and
        /// RetriveData set it, and the parameterless constructor leaves it null.
        /// </summary>
        Level level;

        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora"), Category("Informacje o Obiekcie")]
        public string Name { get; set; }

        private bool changeautomode;
        private bool changemusic;

        [Description("TRUE - wlacza zmiane parametru levelu")]
        [Category("Efekty tego obiektu")]
        public bool ChangeAutoMode
        {
            get { return changeautomode; }
            set { changeautomode = value; }
        }


        /// <summary>
        /// Only AutoDieDisable and AutoDieEnable have an effect in PlayerCollision, and only while
        /// ChangeAutoMode is true; any other value, including the default ReactionNone, changes
        /// nothing.
        /// </summary>
        private EChangeType changereaction = EChangeType.ReactionNone;
        [Description("Okresla sposob reakcji obiektu na kolizje z graczem")]
        [Category("Efekty tego obiektu")]
        public EChangeType ChangeReaction
        {
            get { return changereaction; }
            set { changereaction = value; }
        }

        [Description("TRUE - wlacza zmiane muzyki w tym obszarze")]
        [Category("Efekty tego obiektu")]
        public bool ChangeMusic
        {
            get { return changemusic; }
            set { changemusic = value; }
        }

        /// <summary>
        /// Compared with the level's current music and assigned only when it differs, so standing
        /// in the zone does not reassign it on every overlapping call.
        /// </summary>
        string musicname = ""; 
        [Description("Nazwa muzyki do zamienienia")]
       [Category("Efekty tego obiektu")]
        public string MusicName{
          get {return musicname; }
          set {musicname = value; }
        }
        /// <summary>
        /// Unscaled size in pixels; before Scale is applied the default zone is 200 by 100.
        /// </summary>
        private int areawidth = 200;

        [Description("szerokosc obszaru kolizyjnego")]
        [Category("Efekty tego obiektu")]
        public int AreaWidth
        {
            get { return areawidth; }
            set { areawidth = value; }
        }


        private int areaheight = 100;

        [Description("Wyskokosc obszaru kolizyjnego")]
        [Category("Efekty tego obiektu")]
        public int AreaHeight
        {
            get { return areaheight; }
            set { areaheight = value; }
        }
        private Vector2 Center = Vector2.Zero;

        protected float scale = 1.0f;


        [Description("Okresla skale tego obiektu. 1 -skal = 100%")]
        [Category("Efekty tego obiektu")]
        public float Scale
        {
            get { return scale; }
            set { scale = value; }
        }



        [Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        [Category("Wspolzedne textury")]
        public override Rectangle RectArea
        {//Ustalono wspolzedne pierwotnego rozmiaru, skalowanie odbywa sie po wspolrzednych zaokraglonych w dol.
            // The rectangle is centered on Position, and the half sizes use integer division
            // before scaling. With Position (300,200), areawidth 201, areaheight 100 and Scale 2,
            // 201/2 gives 100, so X = 300 - 200 = 100, Y = 200 - 100 = 100, width = 402 and height
            // = 200.
            get
            {
                return new Rectangle((int)(Position.X - (Scale * (areawidth / 2))),
                 (int)(Position.Y - (Scale * (areaheight / 2))),
                 (int)(Scale * areawidth), (int)(Scale * areaheight));
            }

        }
        [Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        [Category("Wspolzedne textury")]
        public override Rectangle BoundingRectangle
        {
            // Collision uses the same rectangle as drawing, so resizing the area changes both at
            // once.
            get { return RectArea; }
        }

        public override void Draw(MyGameTime time)
        {
            Rectangle srect = RectArea;
            // RectArea is in world coordinates; subtracting the camera offset turns it into screen
            // coordinates for the sprite batch.
            srect.X -= (int)Camera.World.X;
            srect.Y -= (int)Camera.World.Y;
            // The texture is stretched over the whole zone and tinted at 0.3 of ObiectColor, which
            // draws a faint overlay.
            GameServices.Sprite.Draw(MyTexture.Texture, srect, null, ObiectColor * 0.3f ,0,Vector2.Zero,SpriteEffects.None,0);
        }

        public override void RestartElement()
        {
             // Clears the latched switch state so that the next player contact can trigger it
             // again.
             IsOn = false;
            switchcount = 0;
         }
        /// <summary>
        /// SaveData writes this identifier first, through ObID; Clone does not copy it, so a clone
        /// keeps 62.
        /// </summary>
        public short obid = 62;
        public override void SwitchChange(ISwitch _Switch)
        {
            
        }
        /// <summary>
        /// Acts only in edit mode. While EditorControl.AreaEnabled is set, the zone is added to the
        /// scene each frame, and the switch state is reset every frame so that a trigger tested in
        /// the editor never stays on. Outside edit mode it does nothing.
        /// </summary>
        public override void Update(MyGameTime time, bool parametr)
        {
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                if (EditorControl.AreaEnabled)
                    Scene.AddObject(this);//UWAG DODAJ W EDYTORZE TYLKO GDY JEUEST TO MOZLIWE


                IsOn = false;
                switchcount = 0;
            }
        }

        public override void ChangeParametrs()
        {
        }

        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool col = false;

            // A passable zone never reports contact, so it triggers none of its effects.
            if (Collision == ECollisionType.Passable)
                return false;

            // Only player colliders are tested; any other collider gets false without side
            // effects.
            if (_Collider.Collision == ECollisionType.Player)
            {
                col = PlayerCollision(_Collider);

                if (!col)
                    action = false;
            }



            return col;
        }

        private byte ver = 1;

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
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // Precondition: the collider must be a Player instance, or the cast throws;
            // CollisionDetect calls this only for colliders whose Collision is Player.
            Player _Player = (Player)_Collider;

            bool col = false;

            Rectangle _Lrec = BoundingRectangle;
            Vector2 _Depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, _Lrec);

            // A zero depth means the rectangles do not overlap. Every effect below runs on each
            // call that finds an overlap, not only on the first one.
            if (_Depth != Vector2.Zero)//PROSTA KOLIZJA Z OBIEKTEM
            {
                if (ChangeAutoMode)
                {
                    // Each case writes AutoDie only when it differs from the target value.
                    switch (ChangeReaction)
                    {
                        case EChangeType.AutoDieDisable :
                            if (level.AutoDie)
                                level.AutoDie = false;
                            break;
                        case EChangeType.AutoDieEnable:
                            if(!level.AutoDie)
                                level.AutoDie = true;
                            break;
                    }

                }
                if (ChangeMusic)
                {
                    if (level.MyMusic.MyMusic != MusicName)
                        level.MyMusic.MyMusic = MusicName;
                }

                    // Both branches latch the same way: on first contact SwitchCount goes from 0
                    // to 1 and IsOn becomes true. Later contacts leave them as they are until
                    // RestartElement or edit-mode Update resets them.
                    if (OnlyOneChange)
                    {
                        if (SwitchCount == 0)
                        {
                            SwitchCount += 1;
                            IsOn = true;
                        }
                    }
                    else
                        if (SwitchCount == 0)
                    {
                        SwitchCount += 1;
                        IsOn = true;
                    }
                 #region Obsluga okna message
                     // The message is queued on every overlapping call while MessageEnabled is
                     // set.
                     if (MessageEnabled)
                     GameMessage.AddMessage("", Message, false, 0);
                #endregion

                
                col = true;
                // The collider receives this zone's Collision type, Impassable unless changed,
                // together with the overlap depth.
                _Collider.CollisionAct(Collision, _Depth);//Zepchnij gracza
            }


            return col;
        }

        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {

        }

        public SwitchArea(string _TextureKey, MemoryMenager _Memory, string _Name,  Vector2 _Position)
        {

            MyTexture = _Memory.Load<GameTexture>(_TextureKey);

            Name = _Name;
            // The zone is impassable by default so that CollisionDetect reacts to the player;
            // setting it to Passable disables every effect.
            Collision = ECollisionType.Impassable;

            Position = _Position;

            IsAlive = true;
            IsHiden = false;
            ObiectColor = Color.Pink;
            SceneLayer = 4;

            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY,
                mytexture.CollisionWidth, mytexture.CollisionHeight);


            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
            // Binds the zone to the level that is open in the editor when it is constructed.
            level = EditorControl.EditedLevel;

        }

        /// <summary>
        /// Leaves MyTexture and level null; Clone fills them in afterwards, but Draw and
        /// PlayerCollision need them set before use.
        /// </summary>
        public SwitchArea()
        {
            MyTexture = null;
            Name = "Pusty obiekt";
        }

        public object Clone()
        {
            // Builds the copy through the parameterless constructor and copies fields directly.
            // The copy's switch state starts off, its level is the same reference, and its obid
            // and ver keep their initial values.
            SwitchArea b = new SwitchArea();
            b.Name = Name;
            b.Collision = Collision;

            b.IsAlive = IsAlive;
            b.IsHiden = IsHiden;

            b.MyTexture = MyTexture;
            b.ObiectColor = ObiectColor;

            b.Position = Position;
            b.SceneLayer = SceneLayer;
            b.FrameHeight = FrameHeight;
            b.FrameWidth = FrameWidth;
            b.LocalBound = LocalBound;

            b.scale = scale;
            b.areaheight = areaheight;
            b.areawidth = areawidth;
            

            b.ChangeAutoMode = ChangeAutoMode;
            b.ChangeReaction = ChangeReaction;
            b.ChangeMusic = ChangeMusic;
            b.MusicName = MusicName;
             
           b.ison = false;
           b.switchcount = 0;
           b.switchnumber = switchnumber;
           b.message = message;
           b.messageenabled = messageenabled;
           b.level = level;
            return b;
        }



        public void SaveData(SerializerWriter w)
        {

            // The field order here is the stream format; RetriveData must read the same fields in
            // the same order, so adding a field needs a matching change there.
            w.Write(ObID);
            w.Write(Ver);

            w.Write(MyTexture.Key);

            w.Write(Name);
            w.Write((int)Collision);
            w.Write(IsAlive);
            w.Write(IsHiden);
            w.Write(ObiectColor);
            w.Write(Position);
            w.Write(SceneLayer);
            w.Write(Scale);
            w.Write(AreaWidth);
            w.Write(AreaHeight);

            w.Write(ChangeAutoMode);
            w.Write((int)ChangeReaction);
            w.Write(ChangeMusic);
            w.Write(MusicName);

            w.Write(switchnumber);
            w.Write(message);
            w.Write(messageenabled);
        }

        public void RetriveData(SerializerReader r)
        {
            // Reading starts at the version byte, so this method does not read the short ObID that
            // SaveData writes first; the version value is discarded.
            r.ReadByte();
            string t = r.ReadString();

            // The texture must be loaded here because LocalBound and the frame sizes are taken
            // from it below.
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(t);

            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            IsAlive = r.ReadBool();
            IsHiden = r.ReadBool();
            ObiectColor = r.ReadColor();
            Position = r.ReadVector2();
            SceneLayer = r.ReadInt();
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY,
                mytexture.CollisionWidth, mytexture.CollisionHeight);


            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
            Scale = r.ReadFloat();
            AreaWidth = r.ReadInt();
            AreaHeight = r.ReadInt();


            ChangeAutoMode = r.ReadBool();
            ChangeReaction = (EChangeType)r.ReadInt();
            ChangeMusic = r.ReadBool();
            MusicName = r.ReadString();


            switchnumber = r.ReadInt();
            message = r.ReadString();
            messageenabled = r.ReadBool();
            // The level is taken from the serializer's currently loading level, not from the
            // stream.
            level = GameSerializer.LoadLevel;
        }
    }

}
