/*
 * Defines a rectangular trigger zone that plays a chosen sound once when the player enters it. The
 * sound plays either as a plain cue or as a 3D cue built from the zone's and the player's
 * positions. The zone's size comes from AreaWidth, AreaHeight and Scale rather than from the
 * texture, and both RectArea and BoundingRectangle use it, so drawing and collision match.
 * DzwiekOdtworzony gates playback: the first player overlap sets it, CollisionDetect then ignores
 * all colliders, and RestartElement or an edit-mode Update clears it. The zone adds itself to
 * Scene only in EditMode while EditorControl.AreaEnabled is on, and is drawn there as a faint
 * tinted box.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Cleaner
{
    [Serializable]
    public class SoundArea : AControlObiect, ICloneable, IObiect, IGameSerializable
    {
        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "SoundArea";
        public const int ThisID = 1501;
        /// <summary>
        /// Unscaled size of the zone in pixels. The defaults give a 200x100 area at Scale 1.
        /// </summary>
        private int areawidth = 200;
        private int areaheight = 100;
        /// <summary>
        /// Cleared by ChangeParametrs, and by CollisionDetect whenever the player check reports no
        /// collision.
        /// </summary>
        public bool action;
        private Vector2 Center = Vector2.Zero;
        /// <summary>
        /// Sound played on entry. GameSounds.GetSound maps it to the cue that is played.
        /// </summary>
        private ESoundType dzwiek = ESoundType.Ogien_Wybuchajacy;
        /// <summary>
        /// Chooses Play3DCue instead of PlayCue.
        /// </summary>
        private bool dzwiek3d;
        /// <summary>
        /// Set on the first player overlap and cleared only by RestartElement and edit-mode Update,
        /// so the sound plays at most once until the zone is rearmed.
        /// </summary>
        private bool DzwiekOdtworzony;
        /// <summary>
        /// Multiplier applied to AreaWidth and AreaHeight in RectArea. A value of 1 means unscaled.
        /// </summary>
        protected float scale = 1.0f;

        [Description("Grupa do jakiej nalzey ten Obiekt")]
        [Category("Informacje o Obiekcie")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }

        [Category("Informacje o Obiekcie"), Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName
        {
            get { return ThisClassName; }
        }

        [Category("Informacje o Obiekcie"), Description("Unikalny numer Obiektu")]
        public int ID
        {
            get { return ThisID; }
        }

        [Category("Informacje o Obiekcie"), Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }

        [Category("Efekty tego obiektu")]
        [Description("szerokosc obszaru kolizyjnego")]
        public int AreaWidth
        {
            get
            {
                return this.areawidth;
            }
            set
            {
                this.areawidth = value;
            }
        }

        [Category("Efekty tego obiektu")]
        [Description("Wyskokosc obszaru kolizyjnego")]
        public int AreaHeight
        {
            get
            {
                return this.areaheight;
            }
            set
            {
                this.areaheight = value;
            }
        }

        [Category("Efekty tego obiektu")]
        [Description("Dzwiek odtwarzany przy wejscu w strefe")]
        public ESoundType Dzwiek
        {
            get
            {
                return this.dzwiek;
            }
            set
            {
                this.dzwiek = value;
            }
        }


        [Category("Efekty tego obiektu")]
        [Description("TRUE - odtwarzany ejst dzwiek jako 3D")]
        public bool Dzwiek3D
        {
          get { return this.dzwiek3d; }
          set { this.dzwiek3d = value; }
        }


        [Category("Efekty tego obiektu")]
        [Description("Okresla skale tego obiektu. 1 -skal = 100%")]
        public float Scale
        {
            get { return this.scale; }
            set { this.scale = value; }
        }

        [Category("Wspolzedne textury")]
        [Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        public override Rectangle RectArea
        {
            get
            {
                // Centers the scaled area on Position. The half sizes use integer division before
                // scaling, so the left and top offsets round down. Example: AreaWidth 201 and
                // Scale 1.5 at X 500 give left 500 - 150 = 350 and width (int)301.5 = 301. With
                // the defaults at (500, 300), the area is (400, 250, 200, 100).
                return new Rectangle((int)(this.Position.X - (scale * (float)(this.areawidth / 2))), (int)(this.Position.Y - (scale * (float)(this.areaheight / 2))), (int)(scale * (float)this.areawidth), (int)(scale * (float)this.areaheight));
            }
        }

        [Category("Wspolzedne textury")]
        [Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        public override Rectangle BoundingRectangle
        {
            // Collision uses the same scaled area as drawing, not the texture's LocalBound.
            get
            {
                return this.RectArea;
            }
        }

        /// <summary>
        /// Stretches the texture over the area, shifted by the camera. Multiplying the color by 0.3
        /// scales every channel, including alpha, so the box draws faint.
        /// </summary>
        public override void Draw(MyGameTime time)
        {
            Rectangle screenRect = RectArea;
            screenRect.X -= (int)Camera.World.X;
            screenRect.Y -= (int)Camera.World.Y;
            GameServices.Sprite.Draw(MyTexture.Texture, screenRect, ObiectColor * 0.3f);

        }

        /// <summary>
        /// SaveData writes this value first, through ObID. It is separate from ThisID (1501).
        /// </summary>
        public short obid = 85;

        /// <summary>
        /// The texture is used only to draw the box, though LocalBound and the frame sizes are
        /// still taken from it. The area size stays at the field defaults until AreaWidth,
        /// AreaHeight or Scale are set.
        /// </summary>
        public SoundArea(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            this.MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            this.Name = _Name;
            this.Collision = ECollisionType.Impassable;
            this.Position = _Position;
            this.IsAlive = true;
            this.IsHiden = false;
            this.ObiectColor = Color.PaleVioletRed;
            this.SceneLayer = 4;
            this.LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            this.FrameHeight = this.MyTexture.FrameHeight;
            this.FrameWidth = this.MyTexture.FrameWidth;
        }

        /// <summary>
        /// Leaves the texture null, so Clone or RetriveData must supply one before the zone is
        /// drawn or saved.
        /// </summary>
        public SoundArea()
        {
            this.MyTexture = null;
            this.Name = "Pusty obiekt";
        }

        /// <summary>
        /// Acts only in EditMode: it rearms the sound every frame and adds the zone to Scene while
        /// EditorControl.AreaEnabled is on. In other modes it does nothing, so DzwiekOdtworzony
        /// keeps whatever playback set.
        /// </summary>
        public override void Update(MyGameTime time, bool parametr)
        {
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                DzwiekOdtworzony = false;
                if (EditorControl.AreaEnabled) Scene.AddObject(this);
            }
        }

        public override void ChangeParametrs()
        {
            action = false;
        }

        /// <summary>
        /// Rearms the zone so the sound can play again on the next entry.
        /// </summary>
        public override void RestartElement()
        {
            DzwiekOdtworzony = false;
        }

        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool collision = false;
            
            // After the sound has played, every collider is ignored until the zone is rearmed.
            if (DzwiekOdtworzony) return false;
            
            // Only the player can trigger the zone. Other colliders get false and no CollisionAct
            // call.
            if (_Collider.Collision == ECollisionType.Player)
            {
                collision = this.PlayerCollision(_Collider);
                if (!collision) action = false;
            }
            
            return collision;
        }

        /// <summary>
        /// Any overlap plays the sound and marks the zone as played. The returned flag stays false,
        /// so the player is never pushed and never reported as hitting the zone.
        /// </summary>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            Player objectType = (Player)_Collider;
            bool collision = false;
            Rectangle box = this.BoundingRectangle;
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, box);

            if (depth != Vector2.Zero)
            {
                // Set before the cue starts, so every later check returns early until the zone is
                // rearmed.
                this.DzwiekOdtworzony = true;

                // The 3D cue gets the zone's position and the player's position, each lifted to a
                // Vector3 with Z 0, together with the distance effect.
                if (this.Dzwiek3D) GameSounds.Play3DCue(GameSounds.GetSound(this.Dzwiek), new Vector3(this.Position, 0), new Vector3(objectType.Position, 0), EAudioEffect.Effect3DDistance);
                else GameSounds.PlayCue(GameSounds.GetSound(this.Dzwiek));

            }

            return collision;
        }

        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {

        }

        /// <summary>
        /// Copies area size, scale and sound settings as well as placement and look.
        /// DzwiekOdtworzony and action are not copied, so a clone starts armed.
        /// </summary>
        public object Clone()
        {
            SoundArea _clone = new SoundArea();
            _clone.Name = this.Name;
            _clone.Collision = this.Collision;
            _clone.IsAlive = this.IsAlive;
            _clone.IsHiden = this.IsHiden;
            _clone.MyTexture = this.MyTexture;
            _clone.ObiectColor = this.ObiectColor;
            _clone.Position = this.Position;
            _clone.SceneLayer = this.SceneLayer;
            _clone.FrameHeight = this.FrameHeight;
            _clone.FrameWidth = this.FrameWidth;
            _clone.LocalBound = this.LocalBound;
            _clone.scale = this.scale;
            _clone.areaheight = this.areaheight;
            _clone.areawidth = this.areawidth;
            _clone.Dzwiek3D = this.Dzwiek3D;
            _clone.Dzwiek = this.Dzwiek;


            return _clone;
        }

        private byte ver = 1;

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
        /// Writes the common fields first, then Scale, AreaWidth, AreaHeight, Dzwiek3D and Dzwiek.
        /// RetriveData reads them back in the same order.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(this.ObID);
            w.Write(this.Ver);
            w.Write(this.MyTexture.Key);
            w.Write(this.Name);
            w.Write((int)this.Collision);
            w.Write(this.IsAlive);
            w.Write(this.IsHiden);
            w.Write(this.ObiectColor);
            w.Write(this.Position);
            w.Write(this.SceneLayer);
            w.Write(this.Scale);         
            w.Write(this.AreaWidth);
            w.Write(this.AreaHeight);
            w.Write(this.Dzwiek3D);
            w.Write((int)this.Dzwiek);
            
        }

        public void RetriveData(SerializerReader r)
        {
            // Skips the version byte. ObID must already have been consumed for the reads below to
            // line up.
            r.ReadByte();

            string _key = r.ReadString();
            this.MyTexture = GameSerializer.MemoryType.Load<GameTexture>(_key);
            this.Name = r.ReadString();
            this.Collision = (ECollisionType)r.ReadInt();
            this.IsAlive = r.ReadBool();
            this.IsHiden = r.ReadBool();
            this.ObiectColor = r.ReadColor();
            this.Position = r.ReadVector2();
            this.SceneLayer = r.ReadInt();
            // LocalBound and the frame sizes are rebuilt from the loaded texture here, between
            // stream reads. This consumes nothing from the stream, so the reads that follow still
            // match SaveData.
            this.LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            this.FrameHeight = this.MyTexture.FrameHeight;
            this.FrameWidth = this.MyTexture.FrameWidth;
            this.Scale = r.ReadFloat();
            this.AreaWidth = r.ReadInt();
            this.AreaHeight = r.ReadInt();
            this.Dzwiek3D = r.ReadBool();
            // Read last, matching its position in SaveData.
            this.Dzwiek = (ESoundType)r.ReadInt();
      
        }
    }//EOC
}
