/*
 * Defines a rectangular trigger, drawn as a faint tinted box, that teleports the player to
 * TeleportPosition on overlap. The box is built from AreaWidth, AreaHeight and Scale around
 * Position and also serves as BoundingRectangle, so the texture size plays no part in collision.
 * Update acts only in edit mode: there it creates a TeleportArea marker once a target is set, and
 * it registers the portal with the scene only when area display is enabled. The TeleportPosition
 * setter keeps that marker on the target, and PlayerCollision skips players who are already
 * preparing to teleport.
 */
using System;
using System.ComponentModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
	[Serializable]
    public class PortalArea : AControlObiect, ICloneable, IObiect, IGameSerializable
    {		
		/// <summary>
		/// Unscaled area size in pixels, 200x300 unless edited or loaded.
		/// </summary>
		private int areawidth = 200;
		private int areaheight = 300;
		private Vector2 Center = Vector2.Zero;
		protected float scale = 1;
		/// <summary>
		/// Teleport target; Vector2.Zero counts as unset when Update decides whether to create the
		/// marker.
		/// </summary>
		public Vector2 teleportposition = Vector2.Zero;
		
		public bool action;
		bool Teleportation = false;
		/// <summary>
		/// Editor marker for the target, created by Update and moved by the TeleportPosition
		/// setter.
		/// </summary>
		public TeleportArea TelArea;
        				
		public short obid = 70;        
        private byte ver = 1;

		#region Propertis
		
		/// <summary>
        /// Grupa do jakiej nalzey ten Obiekt
        /// </summary>
		[Category("Informacje o Obiekcie")]
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group { get{return ThisObiectGroup;} }
        public const string ThisObiectGroup = "ControlObiects";
        
        /// <summary>
        /// Nazwa  klasy
        /// </summary>
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        [Category("Informacje o Obiekcie")]
        public string ClassName { get{return ThisClassName;} }
        public const string ThisClassName = "PortalArea";

        /// <summary>
        /// Identyfikator obiektu
        /// </summary>
        [Description("Unikalny numer Obiektu")]
        [Category("Informacje o Obiekcie")]
        public int ID { get{return ThisID;} }
        public const int ThisID = 15;

        /// <summary>
        /// Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora
        /// </summary>
		[Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }
				
		[Category("Parametry Obiektu")]
        [Description("szerokosc obszaru kolizyjnego")]
        public int AreaWidth 
		{ 
			get{ return areawidth; } 
			set{ areawidth = value; }
		}
		
		[Category("Parametry Obiektu")]
        [Description("Wyskokosc obszaru kolizyjnego")]
        public int AreaHeight
		{ 
			get{ return areaheight; } 
			set{ areaheight = value; }
		}
		
		[Category("Parametry Obiektu")]
        [Description("Okresla skale tego obiektu. 1 -skal = 100%")]
        public float Scale 
		{ 
			get{ return scale; } 
			set{ scale = value; }
		}
		
        [Category("Wspolzedne textury")]
        [Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        public override Rectangle RectArea
        {
            get
            { 
	            // Halves are taken with integer division before scaling; e.g. Position (500,400),
	            // Scale 1.5 and 200x300 give (350,175,300,450).
	            return new Rectangle((int)(Position.X - Scale * (areawidth / 2)), (int)(Position.Y - Scale * (areaheight / 2)), (int)(Scale * areawidth), (int)(Scale * areaheight));
            } 
        }
		
		[Category("Wspolzedne textury")]
        [Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        public override Microsoft.Xna.Framework.Rectangle BoundingRectangle
        {
            // Collision uses the same scaled box as RectArea.
            get { return RectArea; }
        }
		
		[Category("Pozycja Teleportu")]
        [Description("Pozycja na jaka zostanie teleportowany player")]
		public Vector2 TeleportPosition 
		{ 
			get{ return teleportposition; }
			// Writing the target also moves an existing marker, so editing the property or loading
			// keeps the two in place together.
			set
            { 
	            teleportposition = value;
	            if(TelArea != null)
	            {
		            TelArea.Position = teleportposition;
	            }
	            
            }
		}
		#endregion
        
		#region Constructors
		
		public PortalArea(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position) 
		{ 
			MyTexture = _Memory.Load<GameTexture>(_TextureKey);
			Name = _Name;
			Collision = ECollisionType.Passable;
			Position = _Position;
			IsAlive = true;
			IsHiden = false;
			ObiectColor = Color.BlueViolet;
			SceneLayer = 4;
			
			// LocalBound comes from the texture, but BoundingRectangle ignores it in favour of
			// RectArea.
			LocalBound = new Rectangle(mytexture.CollisionX,mytexture.CollisionY,mytexture.CollisionWidth,mytexture.CollisionHeight);
			FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;                    
		}
		
		
		public PortalArea() 
		{
			MyTexture = null;
			Name = "Pusty obiekt";
		}
		
		/// <summary>
		/// Klonowanie elementu na poziomie
		/// </summary>
		public object Clone()
		{
			// The clone copies the area size and scale directly through the fields.
			PortalArea clone = new PortalArea();
			 
			#region clone
			clone.Name = Name;
            clone.Collision = Collision;
            clone.IsAlive = IsAlive;
            clone.IsHiden = IsHiden;                       
            clone.MyTexture = MyTexture;            
			clone.ObiectColor = ObiectColor;
			clone.Position = Position;
			clone.SceneLayer = SceneLayer;
			clone.FrameHeight = FrameHeight;
            clone.FrameWidth = FrameWidth;			
			clone.LocalBound = LocalBound;
			clone.scale = scale;
			clone.areaheight = areaheight;
			clone.areawidth = areawidth;
			// The clone targets its own Position, not the source's target; its TelArea is still
			// null, so the setter moves nothing.
			clone.TeleportPosition = Position;
			#endregion
			
			return clone;
		}
		#endregion
		
		#region Methods
		
		public override void Draw(MyGameTime time)
        {
            // Shifts the world-space area into screen space; the texture is stretched over it.
            Rectangle DrawRect = RectArea;
            DrawRect.X -= (int)Camera.World.X;
            DrawRect.Y -= (int)Camera.World.Y;
            
            // Multiplying the colour by 0.3 makes the box mostly transparent.
            GameServices.Sprite.Draw(MyTexture.Texture, DrawRect, null, ObiectColor * 0.3f);
        }
		
		
		public override void RestartElement()
		{
			Teleportation = false;
		}
		
		public override void Update(MyGameTime time, bool parametr)
        {
            // Outside edit mode this method does nothing, so it does not register the portal with
            // the scene there.
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                Teleportation = false;
	            // The marker is created only once, only for a non-zero target, and only while a
	            // level is being edited.
	            if(TeleportPosition != Vector2.Zero && TelArea == null && EditorControl.EditedLevel != null)
	            {
		            TelArea = new TeleportArea(this);
		            // Adds the marker to the world of the edited level that matches its current
		            // WorldType.
		            EditorControl.EditedLevel.LevelWorlds[(int)EditorControl.EditedLevel.WorldType].AddObiect(TelArea);
	            }
                // Portal areas appear in the edit scene only while area display is switched on.
                if(EditorControl.AreaEnabled)
                	Scene.AddObject(this);
                return;
            }
        }
		
		
		public override void ChangeParametrs()
		{
			
		}
		
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool CollisionResult = false;

            if (_Collider.Collision == ECollisionType.Player)
            {
            	 CollisionResult = PlayerCollision(_Collider);
            }
            else
            {
                Microsoft.Xna.Framework.Rectangle rect1 = BoundingRectangle;
                Microsoft.Xna.Framework.Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, rect1);
                _Collider.CollisionAct(Collision, depth);
            }
            return CollisionResult;
        }
        
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            bool result = false;
            Player player = (Player)_Collider;
            // A player who is already set to teleport is ignored, so the portal cannot fire again
            // before the jump completes.
            if (player.PrepareToTeleport)
            { 
	            return false;
            }
            Rectangle rect1 = BoundingRectangle;
            Microsoft.Xna.Framework.Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, rect1);
            if (depth != Vector2.Zero)
            {
                result = true;
                // Teleport only on real overlap; a zero depth means the rectangles merely touch.
                player.PlayerTeleport(TeleportPosition);
            }
            return result;
        }

        public override void CollisionAct(
            ECollisionType _Collision,
            Microsoft.Xna.Framework.Vector2 _Depth)
        {

        }		
		#endregion
		
		#region IGameSerializable Members

		/// <summary>
		/// Numer odpowedzialny za unikalny id tego typu obiektu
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
		/// Numer odpowedzialny za wersje obiektu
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
		/// Metoda zapisu obiektu do stream'u
		/// </summary>
		public void SaveData(SerializerWriter w)
        {
            // Unlike Gem, IsAlive and IsHiden are stored, followed by the area size and the
            // target.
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
            w.Write(teleportposition);
        }
		
		///<summary>
		/// Metoda odczytu obiektu ze streama
		/// </summary>
		public void RetriveData(SerializerReader r)
        {
            // Reads the Ver byte; the ObID must already have been consumed by the caller.
            r.ReadByte();
            string key = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(key);
            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            IsAlive = r.ReadBool();
            IsHiden = r.ReadBool();
            ObiectColor = r.ReadColor();
            Position = r.ReadVector2();
            SceneLayer = r.ReadInt();
            
            // Built from the texture before the remaining fields are read; it does not depend on
            // them.
            LocalBound = new Rectangle(mytexture.CollisionX,mytexture.CollisionY,mytexture.CollisionWidth,mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
            
            Scale = r.ReadFloat();
            AreaWidth = r.ReadInt();
            AreaHeight = r.ReadInt();
            // Goes through the setter, so an existing marker is moved to the loaded target.
            TeleportPosition = r.ReadVector2();
        }
		#endregion
    }
}
