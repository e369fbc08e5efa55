/*
 * Implements a help marker: a static sprite with an exclamation icon bobbing above it and star
 * particles, which posts a titled message when the player overlaps it. PlayerCollision only raises
 * the IsView and ShowMessage flags. The next Update turns ShowMessage into one
 * GameMessage.AddMessage call and clears it, and Draw stops drawing the icon once IsView is set.
 * RestartElement and edit mode clear IsView so the icon appears again. Title and Message can be
 * edited in the property grid and are saved after the common fields.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
	[Serializable]
    public class HelpTooltip : AControlObiect, IObiect, ICloneable, IGameSerializable
    {
		/// <summary>
		/// Bob in pixels for the exclamation icon only; the main sprite never moves.
		/// </summary>
		private float offset;        
		protected string message = "";
		protected string title = "";
		
		/// <summary>
		/// Set on player overlap; while true, Draw hides the exclamation icon.
		/// </summary>
		bool IsView;
		/// <summary>
		/// One-shot request raised in PlayerCollision and consumed by the next Update.
		/// </summary>
		bool ShowMessage;    
        public ObiectPointParticle MyParticle;

        /// <summary>
        /// Exclamation icon loaded under a fixed key in the constructor and RetriveData and shared
        /// by Clone; Update and Draw need it to be non-null.
        /// </summary>
        GameTexture HelpTexture;
        
        /// <summary>
        /// Type id that SaveData writes first.
        /// </summary>
        public short obid = 51;        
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
        public const string ThisClassName = "HelpTooltip";

        /// <summary>
        /// Identyfikator obiektu
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID { get{return ThisID;} }
        public const int ThisID = 17;

        /// <summary>
        /// Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora
        /// </summary>
		[Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }
        
        /// <summary>
        /// Przypisany Tekst
        /// </summary>
        [Category("Tooltip")]
        [Description("Tresc Komunikatu")]
        [Editor(typeof(StringEditor),typeof(UITypeEditor))]
        public string Message 
		{ 
			get{ return message; } 
			set{ message = value; }
		}
		
		/// <summary>
        /// Przypisany Tekst
        /// </summary>
        [Category("Tooltip")]
        [Description("Tytol Komunikatu")]
        [Editor(typeof(StringEditor),typeof(UITypeEditor))]
        public string Title 
		{ 
			get{ return title; } 
			set{ title = value; }
		}
		#endregion
		
		#region Constructors		
		
		/// <summary>
		/// The main texture must be loaded before LocalBound and the frame size are read from it.
		/// </summary>
		public HelpTooltip(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position) 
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
						
			LocalBound = new Rectangle(mytexture.CollisionX,mytexture.CollisionY,mytexture.CollisionWidth,mytexture.CollisionHeight);
			FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;	
            
            CreateParticle(_Memory);
            
            // The icon key is fixed and not saved, so RetriveData loads it again.
            HelpTexture = _Memory.Load<GameTexture>("Interface.exclamation");	
		}
		
		public HelpTooltip() 
		{
			mytexture = null;
			Name = "Pusty obiekt";
		}
		
		/// <summary>
		/// Box of the main sprite centred on Position; the icon above it is not included.
		/// </summary>
		public override Rectangle RectArea
        {
            get { return 
	            	new Rectangle((int)(Position.X - MyTexture.Center.X), (int)(Position.Y - MyTexture.Center.Y), MyTexture.FrameWidth, MyTexture.FrameHeight);
            } 
        }
		
		
		/// <summary>
		/// Klonowanie elementu na poziomie
		/// </summary>
		public object Clone()
		{
			// Unlike Gem, the clone copies the existing particle through Clone instead of building
			// a new one, and it shares the icon texture.
			HelpTooltip clone = new HelpTooltip();
			
            #region clone
            clone.IsAlive = true;
            clone.IsHiden = false;            
            clone.MyTexture = MyTexture;
            clone.Name = Name;
            clone.Position = Position;
            clone.SceneLayer = SceneLayer;
            clone.Collision = Collision;
            clone.ObiectColor = ObiectColor;            
			clone.LocalBound = LocalBound;
			clone.FrameHeight = FrameHeight;
            clone.FrameWidth = FrameWidth;	
            clone.MyEffect = MyEffect;
            
            clone.MyParticle = (ObiectPointParticle)MyParticle.Clone();
            // The copied particle must be pointed at the clone, or it would keep referring to the
            // source tooltip.
            clone.MyParticle.MyObiect = clone;
            clone.HelpTexture = HelpTexture;
            clone.Message = Message;
            clone.Title = Title;
            #endregion
            
			return clone;
		}
		#endregion
		
		#region Methods
		public override void RestartElement()
		{
			IsView = false;
		}
		
		public override void Update(MyGameTime time, bool parametr)
        {
            // Edit mode restores the icon, but the message flag is left as it is.
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                IsView = false;
            }
            
            Scene.AddObject(this);            
            
            
            
            double seconds = time.TotalGameTime.TotalSeconds * 3.25f + Position.X * 0.75f; //obliczamy sinusa w oparciu o czas gry
            // Same bob as Gem, but scaled by the icon's height; e.g. a 16 px icon moves by up to 4
            // px.
            offset = (float)Math.Cos(seconds) * 0.25f * HelpTexture.Height;//ustawiamy jego wpolczynik przesuniecia
            if(ShowMessage)
            {
	            // Posted at most once per Update, and only if a player overlap has set the flag
	            // since the previous Update.
	            GameMessage.AddMessage(Title, Message, false, 0);
	            ShowMessage = false;
            }
            
            // Particles run on every tick, whether or not the icon is still shown.
            MyParticle.Update(time, true);  
        }
		
		public override void Draw(MyGameTime time)
        {
        	Vector2 textpos = Position; 
        	// Lifts the icon above the sprite by half of each texture plus the bob; e.g. centres
        	// at Y 32 and 16 with offset 4 put it 52 px above Position.
        	textpos.Y -= offset + mytexture.Center.Y + HelpTexture.Center.Y;
            
        	// Draws the whole main texture (null source rectangle) at Position with no bob.
        	GameServices.Sprite.Draw(
                MyTexture.Texture, 
                Position - Camera.World,
                null,  
                ObiectColor, 
                0.0f,                                   //brak oblrotu
                mytexture.Center,        			    //szkielet wektory 2 o ktory obracamy
                1f,                       //skala 100%
                this.MyEffect,              
                0f);                                    //warstwa


        	// The icon is drawn only until the player has touched the marker.
        	if(!IsView)
            GameServices.Sprite.Draw(
                HelpTexture.Texture,
                textpos - Camera.World,
                null,  
                ObiectColor, 
                0.0f,                                   //brak oblrotu
                HelpTexture.Center,        			    //szkielet wektory 2 o ktory obracamy
                1f,                       //skala 100%
                this.MyEffect,              
                0f);                                    //warstwa
                
            MyParticle.Draw(time);
        }
		
		/// <summary>
        /// Metoda odpowiedzialna za dodanie efektu czasteczkowego
        /// </summary>
        /// <param name="_Memory"></param>
        public void CreateParticle(MemoryMenager _Memory)
        {
            MyParticle = new Cleaner.ObiectPointParticle("Particles.star", 15, "0.3", "0,4.0,7",
                "0.0", "0.0", "0,6.1,7",
                "70.100", "87.92", "-50.50", "-10.10",
                Color.FromNonPremultiplied(252, 213, 158,255), "Ogien z zapalki", Cleaner.EBlendState.Additive,
                new Vector2(0.0f, 0.0f), this, _Memory);            
        }
		
		/// <summary>
        /// Detekcja kolizji
        /// </summary>
        /// <param name="_Collider"></param>
        /// <returns></returns>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool CollisionResult = false;
            // There is no hidden check, so the marker keeps reacting to the player after it has
            // been viewed.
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
        /// <summary>
        /// Gdy wykryje kolizje z graczem ta metoda jest wywolywana
        /// </summary>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            Player player = (Player)_Collider;
            bool result = false;
            Rectangle rect1 = BoundingRectangle;
            Microsoft.Xna.Framework.Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, rect1);
            if (depth != Vector2.Zero)
            {
                result = true;
                IsView = true;
                // Set on every overlapping check, not only the first one, so a player who stays
                // inside can trigger another message on the next Update.
                ShowMessage = true;
            }
            return result;
        }

        /// <summary>
        /// Metoda wykonywana w przypadku przeciwnej kolizji z innymi obiektami
        /// </summary>
        /// <param name="_Collision"></param>
        /// <param name="_Depth"></param>
        public override void CollisionAct(
            ECollisionType _Collision,
            Microsoft.Xna.Framework.Vector2 _Depth)
        {
            
        }
		
		public override void ChangeParametrs()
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
            w.Write(ObID);
            w.Write(Ver);
            w.Write(MyTexture.Key);
            w.Write(Name);
            w.Write((int)Collision);
            w.Write(ObiectColor);
            w.Write(Position);
            w.Write(SceneLayer);
            w.Write((int)MyEffect);
            // Title and Message follow the common fields; RetriveData reads them at the same
            // point.
            w.Write(Title);
            w.Write(Message);
        }
		
		///<summary>
		/// Metoda odczytu obiektu ze streama
		/// </summary>
		public void RetriveData(SerializerReader r)
        {
            // Reads the Ver byte; the ObID before it must already have been consumed by the
            // caller.
            r.ReadByte();
            string key = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(key);
            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            IsAlive = true;
            IsHiden = false;
            ObiectColor = r.ReadColor();
            Position = r.ReadVector2();
            SceneLayer = r.ReadInt();
            MyEffect = (SpriteEffects)r.ReadInt();
            Title = r.ReadString();
            Message = r.ReadString();
            // The collision box and frame size are rebuilt from the reloaded texture rather than
            // read from the stream.
            LocalBound = new Rectangle(mytexture.CollisionX,mytexture.CollisionY,mytexture.CollisionWidth,mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
            CreateParticle(GameSerializer.MemoryType);
            HelpTexture = GameSerializer.MemoryType.Load<GameTexture>("Interface.exclamation");	
        }
		#endregion
    }
}
