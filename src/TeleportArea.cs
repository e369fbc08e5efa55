/*
 * Defines a small yellow editor marker that stands for the destination of a linked Teleport or
 * PortalArea. PortalType records which of the two links is in use. Each constructor sets it,
 * places the marker at the linked object's TeleportPosition and copies its scene layer.
 * ChangeParametrs writes the marker's Position back into the linked object's teleportposition,
 * while GetTeleportPosition returns the linked object's own Position. The marker never reports
 * collisions and registers itself with the scene only in edit mode.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;

namespace Cleaner
{
    [Serializable]
    public class TeleportArea : AControlObiect, IObiect
    {
        public const string ThisObiectGroup = "SpecialObiect";
        public const string ThisClassName = "TeleportArea";
        public const int ThisID = 15;
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        [Category("Informacje o Obiekcie")]
        public string Group { get { return ThisObiectGroup; } }
        [Category("Informacje o Obiekcie"),
         Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName { get { return ThisClassName; } }
        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID { get { return ThisID; } }

      
      
        public bool action;

        
       [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
       [Category("Informacje o Obiekcie")]
        public string Name { get; set; }

     
        /// <summary>
        /// Unscaled marker size; with the default 10 by 10 and Scale 1, a marker at Position
        /// (100,50) covers the rectangle (95,45,10,10).
        /// </summary>
        private int areawidth = 10;

        [Description("szerokosc obszaru kolizyjnego")]
        [Category("Efekty tego obiektu")]
        public int AreaWidth
        {
            get { return areawidth; }
            set { areawidth = value; }
        }


        private int areaheight = 10;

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
            get
            {
                // Half sizes are integer-divided before Scale, so odd sizes sit one pixel off
                // center: an 11-wide marker at X 100 starts at 95 and ends at 106.
                return new Rectangle((int)(Position.X - (Scale * (areawidth / 2))),
                 (int)(Position.Y - (Scale * (areaheight / 2))),
                 (int)(Scale * areawidth), (int)(Scale * areaheight));
            }

        }
        [Category("Wspolzedne textury")]
        [Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        public override Rectangle BoundingRectangle
        {
            get { return RectArea; }
        }

        public override void Draw(MyGameTime time)
        {
            Rectangle srect = RectArea;
            srect.X -= (int)Camera.World.X;
            srect.Y -= (int)Camera.World.Y;
            // Stretches the pixel texture over the marker, tinted at 0.8 of ObiectColor, after
            // shifting it into screen space by the camera offset.
            GameServices.Sprite.Draw(MyTexture.Texture, srect, null, ObiectColor*0.8f,0, Vector2.Zero, SpriteEffects.None, 0); 
        }

        public override void RestartElement()
        {
        }



        /// <summary>
        /// Unlike SwitchArea, the marker is added to the scene on every edit-mode frame without
        /// checking EditorControl.AreaEnabled.
        /// </summary>
        public override void Update(MyGameTime time, bool parametr)
        {
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                Scene.AddObject(this);

            }
        }
        /// <summary>
        /// A constructor sets only the field that matches PortalType; the other stays null.
        /// </summary>
        public Teleport tel;
        public PortalArea por;
        public EPortalType PortalType;
        public override void ChangeParametrs()
        {
            // Requires the link that matches PortalType to be non-null; for any other PortalType
            // nothing is written.
            if (PortalType == EPortalType.Teleport)
            {
                tel.teleportposition = Position;
            }
            else if (PortalType == EPortalType.PortalArea)
            {
                por.teleportposition = Position;
            }
        }

        public Vector2 GetTeleportPosition()
        {
            // Returns the linked object's own Position, not the marker's, and Vector2.Zero for any
            // other PortalType.
            if (PortalType == EPortalType.Teleport)
            {
                return tel.Position;
            }
            else if (PortalType == EPortalType.PortalArea)
            {
                return por.Position;
            }
            else
                return Vector2.Zero;

        }

        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            // The marker never reports a collision, so it has no effect during play.
            bool col = false;


            return col;
        }

    
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {

        }

        public TeleportArea(Teleport _Te)
        {

            // Every marker uses the same pixel texture, loaded from static memory under a fixed
            // key.
            MyTexture = GameServices.StaticMemory.Load<GameTexture>("Effects.pixel");

            Name = "Obszar";
            Collision = ECollisionType.Impassable;
            tel = _Te;
            // The marker starts at the teleport's destination, so moving it in the editor and then
            // calling ChangeParametrs moves that destination.
            Position = _Te.TeleportPosition;

            IsAlive = true;
            IsHiden = false;
            ObiectColor = Color.Yellow;
            SceneLayer = _Te.SceneLayer;

            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY,
                mytexture.CollisionWidth, mytexture.CollisionHeight);


            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
            PortalType = EPortalType.Teleport;
        }

        public TeleportArea(PortalArea _Te)
        {

            MyTexture = GameServices.StaticMemory.Load<GameTexture>("Effects.pixel");

            Name = "Obszar";
            Collision = ECollisionType.Impassable;
            por = _Te;
            Position = _Te.TeleportPosition;

            IsAlive = true;
            IsHiden = false;
            ObiectColor = Color.Yellow;
            SceneLayer = _Te.SceneLayer;

            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY,
                mytexture.CollisionWidth, mytexture.CollisionHeight);


            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
            PortalType = EPortalType.PortalArea;
        }

        /// <summary>
        /// Leaves MyTexture, tel and por null, so Draw and ChangeParametrs need them set before
        /// use.
        /// </summary>
        public TeleportArea()
        {
            MyTexture = null;
            Name = "Pusty obiekt";
        }

    }
}
