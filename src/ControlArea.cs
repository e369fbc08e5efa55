/*
 * Defines an invisible editor-placed rectangle that changes level settings while the player stands
 * inside it. The area is centered on Position and sized as AreaWidth by AreaHeight times Scale;
 * BoundingRectangle reuses the same rectangle, so collision and drawing cover the same pixels. On
 * each player overlap, PlayerCollision may switch the level's AutoDie flag, the level music or the
 * ambience, then reports the depth back to the player. The level reference comes from the editor
 * constructor, from loading, or from the source object when cloned. SaveData and RetriveData must
 * keep the same field order; version 2 adds the ambience pair at the end.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;

namespace Cleaner
{
    [Serializable]
    public class ControlArea : AControlObiect, ICloneable, IObiect, IGameSerializable
    {
        public const string ThisObiectGroup = "ControlObiects";

        public const string ThisClassName = "ControlArea";

        /// <summary>
        /// ThisID is what the ID property reports; it is separate from obid, the short that
        /// SaveData writes first.
        /// </summary>
        public const int ThisID = 15;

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

        #region Efekty tego obiektu

        /// <summary>
        /// RestartElement resets this flag to false, and so does CollisionDetect whenever a player
        /// is checked and not overlapping.
        /// </summary>
        public bool action;

        /// <summary>
        /// Master switch for ChangeReaction: when false, PlayerCollision leaves level.AutoDie
        /// untouched whatever ChangeReaction holds.
        /// </summary>
        [Category("Efekty tego obiektu"), Description("TRUE - wlacza zmiane parametru levelu")]
        public bool ChangeAutoMode
        {
            get { return changeautomode; }
            set { changeautomode = value; }
        }

        /// <summary>
        /// Only AutoDieDisable and AutoDieEnable have an effect in PlayerCollision; every other
        /// value, including the default ReactionNone, does nothing.
        /// </summary>
        [Category("Efekty tego obiektu"), Description("Okresla sposob reakcji obiektu na kolizje z graczem")]
        public EChangeType ChangeReaction
        {
            get { return changereaction; }
            set { changereaction = value; }
        }

        /// <summary>
        /// When true, an overlap assigns MusicName to the level music. The assignment is skipped
        /// when that name is already set, so staying inside the area does not reassign it every
        /// frame.
        /// </summary>
        [Category("Efekty tego obiektu"), Description("TRUE - wlacza zmiane muzyki w tym obszarze")]
        public bool ChangeMusic
        {
            get { return changemusic; }
            set { changemusic = value; }
        }

        [Category("Efekty tego obiektu"), Description("Nazwa muzyki do zamienienia")]
        public string MusicName
        {
            get { return musicname; }
            set { musicname = value; }
        }

        /// <summary>
        /// Unscaled width in pixels; RectArea multiplies it by Scale. It defaults to 200.
        /// </summary>
        [Category("Efekty tego obiektu"), Description("szerokosc obszaru kolizyjnego")]
        public int AreaWidth
        {
            get { return areawidth; }
            set { areawidth = value; }
        }

        [Category("Efekty tego obiektu"), Description("Wyskokosc obszaru kolizyjnego")]
        public int AreaHeight
        {
            get { return areaheight; }
            set { areaheight = value; }
        }

        /// <summary>
        /// When true, every frame of overlap calls level.PlayMyAmbience with Ambience; no check
        /// here guards against repeat calls.
        /// </summary>
        [Category("Efekty tego obiektu"), Description("TRUE - zmienia dzwiek ambience poziomu")]
        public bool ChangeAmbience
        {
            get { return changeambience; }
            set { changeambience = value; }
        }

        [Category("Efekty tego obiektu"), Description("Rodzaj dzwieku ambience")]
        public EAmbienceType Ambience
        {
            get { return ambience; }
            set { ambience = value; }
        }

        /// <summary>
        /// Uniform factor applied to both AreaWidth and AreaHeight in RectArea, so 1 keeps the
        /// stored size and 2 doubles both sides around the same center.
        /// </summary>
        [Category("Efekty tego obiektu"), Description("Okresla skale tego obiektu. 1 -skal = 100%")]
        public float Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        #region Dodatkowe informacje o tym Obiekcie

        /// <summary>
        /// Must be non-null before a player overlaps the area with any effect enabled, because
        /// PlayerCollision reads it without a check. The parameterless constructor leaves it unset.
        /// </summary>
        private Level level;

        private EChangeType changereaction = EChangeType.ReactionNone;

        private string musicname = "";

        private int areawidth = 200;

        private int areaheight = 100;

        private Vector2 Center = Vector2.Zero;
        private bool changeautomode;
        private bool changemusic;
        private bool changeambience;
        private EAmbienceType ambience;
        protected float scale = 1;

        #endregion

        #endregion

        #region Wspolzedne textury

        /// <summary>
        /// Faktyczny obszar jaki zajmuje ten obiekt
        /// </summary>
        [Category("Wspolzedne textury"), Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        public override Rectangle RectArea
        {
            get
            {
                // Halving uses integer division before scaling, so odd sizes lose half a pixel.
                // For example, Position (400,300), areawidth 200, areaheight 100 and Scale 1.5
                // give X = 400 - 150 = 250, Y = 300 - 75 = 225, and a size of 300 by 150.
                return new Rectangle(
                (int)(Position.X-(Scale*(areawidth/2))), (int)(Position.Y-(Scale*(areaheight/2))), (int)(this.Scale*areawidth), (int)(this.Scale*areaheight));
            }
        }

        /// <summary>
        /// Faktyczny obszar jaki zajmuje ten obiekt
        /// </summary>
        [Category("Wspolzedne textury"), Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        public override Rectangle BoundingRectangle
        {
            get
            {
                // Collision uses the scaled area itself, not LocalBound from the texture.
                return RectArea;
            }
        }

        #endregion

        #region Methods

        public override void Draw(MyGameTime time)
        {
            // Copies RectArea into a local before subtracting the camera offset, so the world
            // rectangle used for collision stays unchanged.
            Rectangle rect = this.RectArea;
            rect.X -= (int)Camera.World.X;
            rect.Y -= (int)Camera.World.Y;
            // Stretches the whole texture over the area. Multiplying the color by 0.5 scales every
            // channel, including alpha, so the area shows as a faded overlay.
            GameServices.Sprite.Draw(MyTexture.Texture, rect, null, this.ObiectColor * 0.5f, 0.0f, Vector2.Zero,
                SpriteEffects.None, 0.0f);
        }

        public override void RestartElement()
        {
            action = false;
        }

        /// <summary>
        /// Queues itself for the scene only in edit mode; in any other mode this Update does
        /// nothing.
        /// </summary>
        public override void Update(MyGameTime time, bool parametr)
        {
            if (Scene.SceneMode == EGameMode.EditMode)
                Scene.AddObject(this);
        }

        public override void ChangeParametrs()
        {
        }

        /// <summary>
        /// Only player colliders are tested. Any other collider gets false with no callback, and so
        /// does everything when the area itself is Passable.
        /// </summary>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool returntype = false;
            if (Collision == ECollisionType.Passable)
                return false;
            if (_Collider.Collision == ECollisionType.Player)
            {
                returntype = this.PlayerCollision(_Collider);
                // No overlap means the player is outside, so action is cleared.
                if (!returntype)
                    action = false;
            }
            return returntype;
        }

        /// <summary>
        /// The cast assumes the collider is a Player, which CollisionDetect guarantees by checking
        /// Collision == Player first. A zero depth vector means no overlap, and in that case
        /// nothing changes and false is returned.
        /// </summary>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            Player _Player = (Player)_Collider;
            bool returntype = false;

            Rectangle myrec = this.BoundingRectangle;
            Vector2 depth = _Collider.BoundingRectangle.GetCollisionDepth(myrec);
            if (depth != Vector2.Zero)
            {
                if (ChangeAutoMode)
                {
                    switch (ChangeReaction)
                    {
                        case EChangeType.AutoDieDisable:
                            // The inner checks write AutoDie only when it differs, so repeated
                            // overlap frames leave an already-set value alone.
                            if (level.AutoDie)
                                level.AutoDie = false;
                            break;
                        case EChangeType.AutoDieEnable:
                            if (!level.AutoDie)
                                level.AutoDie = true;
                            break;
                    }
                }
                if (ChangeMusic)
                {
                    if(level.MyMusic.MyMusic!=MusicName)
                    level.MyMusic.MyMusic = MusicName;
                }

                if (ChangeAmbience)
                {
                    level.PlayMyAmbience(Ambience);
                }
                
                returntype = true;
                // The player receives this area's Collision (Impassable from the editor
                // constructor) plus the depth, and it decides how to react.
                _Collider.CollisionAct(Collision, depth);
            }

            return returntype;
        }

        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
            ;
        }

        #endregion

        #region Dodatkowe informacje

        /// <summary>
        /// Loads the texture through the given memory manager. LocalBound and frame size come from
        /// that texture's collision and frame data, and the level is taken from the level currently
        /// being edited.
        /// </summary>
        public ControlArea(string _TextureKey, MemoryMenager _Memory, string _Name,Vector2 _Position)
        {
            this.MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            this.Name = _Name;
            this.Collision = ECollisionType.Impassable;
            this.Position = _Position;
            this.IsAlive = true;
            this.IsHiden = false;
            this.ObiectColor = Color.White;
            this.SceneLayer = 4;
            this.LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = this.MyTexture.FrameHeight;
            FrameWidth = this.MyTexture.FrameWidth;
            level = EditorControl.EditedLevel;
        }

        /// <summary>
        /// Leaves the texture and level unset; RetriveData or Clone is expected to fill them in
        /// before use.
        /// </summary>
        public ControlArea()
        {
            this.MyTexture = null;
            Name = "Pusty obiekt";
        }


        /// <summary>
        /// Shares the same texture and level references and copies every setting that SaveData
        /// writes. The action flag is not copied, so the clone keeps its default.
        /// </summary>
        public object Clone()
        {
            ControlArea col = new ControlArea();
            col.Name = this.Name;
            col.Collision = this.Collision;
            col.IsAlive = this.IsAlive;
            col.IsHiden = this.IsHiden;
            col.MyTexture = this.MyTexture;
            col.ObiectColor = this.ObiectColor;
            col.Position = this.Position;
            col.SceneLayer = this.SceneLayer;
            col.FrameHeight = this.FrameHeight;
            col.FrameWidth = this.FrameWidth;
            col.LocalBound = this.LocalBound;
            col.scale = this.scale;
            col.areaheight = areaheight;
            col.areawidth = areawidth;
            
            col.ChangeAutoMode = ChangeAutoMode;
            col.ChangeReaction = ChangeReaction;
            col.ChangeMusic = ChangeMusic;
            col.MusicName = MusicName;
            col.ChangeAmbience = ChangeAmbience;
            col.Ambience = Ambience;
            col.level = level;
            return col;
        }

        #endregion

        #region DATA_SAVE

        /// <summary>
        /// Written first by SaveData. RetriveData does not read it and starts at the version byte.
        /// </summary>
        public short obid = 50;

        [Browsable(false)]
        public short ObID
        {
            get { return obid; }
            set { obid = value; }
        }

        /// <summary>
        /// Version 2 is the first format that carries ChangeAmbience and Ambience; RetriveData
        /// reads them only when the stored version is at least 2.
        /// </summary>
        private byte ver = 2;

        [Browsable(false)]
        public byte Ver
        {
            get { return ver; }
            set { ver = value; }
        }

        #region IGameSerializable Members

        /// <summary>
        /// The write order is the file format and must match RetriveData field by field. MyTexture
        /// must be non-null because its key is written.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            w.Write(this.MyTexture.Key);
            w.Write(this.Name);
            w.Write((int)this.Collision);
            w.Write(IsAlive);
            w.Write(IsHiden);
            w.Write(this.ObiectColor);
            w.Write(this.Position);
            w.Write(this.SceneLayer);
            w.Write(this.Scale);
            w.Write(AreaWidth);
            w.Write(AreaHeight);
            w.Write(ChangeAutoMode);
            w.Write(((int)ChangeReaction));
            w.Write(ChangeMusic);
            w.Write(MusicName);
            w.Write(ChangeAmbience);
            w.Write((int)Ambience);
        }

        public void RetriveData(SerializerReader r)
        {
            // The version byte is kept in v to decide later whether the ambience fields are
            // present.
            byte v = r.ReadByte();
            string mytext = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(mytext);
            this.Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            IsAlive = r.ReadBool();
            IsHiden = r.ReadBool();
            this.ObiectColor = r.ReadColor();
            this.Position = r.ReadVector2();
            this.SceneLayer = r.ReadInt();
            // LocalBound and frame size are not stored; they are rebuilt from the texture just
            // loaded, so they follow any change to that texture's data.
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
            this.Scale = r.ReadFloat();
            this.AreaWidth = r.ReadInt();
            this.AreaHeight = r.ReadInt();
            ChangeAutoMode = r.ReadBool();
            ChangeReaction = (EChangeType)r.ReadInt();
            ChangeMusic = r.ReadBool();
            MusicName = r.ReadString();

            // Older data stops after MusicName, so for it ChangeAmbience and Ambience keep their
            // current values, which are false and the enum default on a new object.
            if (v >= 2)
            {
                ChangeAmbience = r.ReadBool();
                Ambience = (EAmbienceType)r.ReadInt();
            }

            // Binds the area to the level being loaded, which PlayerCollision needs.
            level = GameSerializer.LoadLevel;
            // Registers MusicName with the music manager on every load, whether or not ChangeMusic
            // is set.
            MusicMenager.AddMusicToStream(MusicName);
        }

        #endregion

        #endregion
    }
}
