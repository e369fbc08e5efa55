/*
 * Implements a collectible gem that bobs up and down, glows and gives off star particles until the
 * player touches it; then it hides and plays an explosion effect. Update recomputes the bobbing
 * offset and registers the gem with the scene on each tick, and both Draw and AddLight use that
 * offset so the sprite and its light move together. The obiecthide flag links the methods:
 * PlayerCollision sets it, CollisionDetect and Draw stop acting on it, and Update switches from
 * particles and light to the explosion. RestartElement and edit mode clear the flag. The sprite
 * frame column is picked at random whenever a gem is built, cloned or loaded.
 */
#region Uzywane Namespace
using System;
using System.ComponentModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace Cleaner
{
	[Serializable]
    public class Gem : AControlObiect, IObiect, ICloneable, IGameSerializable
    {
		#region Pola
        public ObiectPointParticle MyParticle;
        /// <summary>
        /// Explosion effect fetched in CreateParticle, started at the gem's position on pickup, and
        /// advanced by Update only while the gem is hidden.
        /// </summary>
        ExplosionParticle MyExplosion;
		/// <summary>
		/// True once the player has collected the gem: it hides the sprite, disables collision
		/// handling and the light, and makes Update drive the explosion instead.
		/// </summary>
		bool obiecthide = false;
        /// <summary>
        /// Vertical bob in pixels, set by Update and subtracted from Y both when drawing the sprite
        /// and when placing the light.
        /// </summary>
        private float offset;                
        /// <summary>
        /// Built lazily by Getlight from AddLight, then reused and repositioned on each later call.
        /// </summary>
        Light GemLight;
        
        /// <summary>
        /// Column index of the texture frame drawn for this gem, from RandomGem, so it lies in
        /// 0..FramesX-1.
        /// </summary>
        int GemNumber;
        
        //Postawowe dane dla esrializacji
        public short obid = 23;        
        private byte ver = 1; 
		#endregion
        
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
        public const string ThisClassName = "Gem";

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
        /// Faktyczny obszar jaki zajmuje ten obiekt
        /// </summary>
        public override Rectangle RectArea
        {
            // Full frame box centred on Position through the texture centre, without the bob
            // offset; e.g. Position (100,50), centre (16,16) and a 32x32 frame give (84,34,32,32).
            get { return 
	            	new Rectangle((int)(Position.X - MyTexture.Center.X), (int)(Position.Y - MyTexture.Center.Y), MyTexture.FrameWidth, MyTexture.FrameHeight);
            } 
        }
        #endregion
               
        #region Metody
        /// <summary>
        /// Przywraca obiekt do stanu poczatkowego
        /// </summary>       
		public override void RestartElement()
		{
			// Makes a collected gem visible and collidable again; the explosion effect itself is
			// not reset here.
			obiecthide = false;
		}
		
        /// <summary>
        /// Metoda aktualizuje swoje dane.
        /// </summary>
        /// <param name="time">Czas gry</param>
        public override void Update(MyGameTime time, bool parametr)
        {
        	#region EditMode
            // Collected gems become visible again while editing, so the editor always shows them.
            if (Scene.SceneMode == EGameMode.EditMode)
            {                                    
                obiecthide = false;
            } 
            #endregion

            // Adding X to the phase makes gems at different X positions bob out of step; e.g. at 2
            // s and X = 0 the phase is 6.5 rad.
            double seconds = time.TotalGameTime.TotalSeconds * 3.25f + Position.X * 0.75f; //obliczamy sinusa w oparciu o czas gry
            // Offset swings between plus and minus a quarter of the texture height; a 32 px tall
            // texture bobs by up to 8 px.
            offset = (float)Math.Cos(seconds) * 0.25f * this.MyTexture.Height;//ustawiamy jego wpolczynik przesuniecia                            
            
            #region PROCESSOR
            
            // Registration comes before the hide check, so it also runs for hidden gems while
            // their explosion plays.
            Scene.AddObject(this);	                                  
            
            // Visible gems refresh the light and particles and return early, so only hidden gems
            // advance the explosion.
            if (obiecthide == false)
            {
            	AddLight();
            	MyParticle.Update(time, true);            
                return;
            }            
            MyExplosion.Update(time, true);            
            #endregion
        }

        /// <summary>
        /// Metoda wywolyywana w momencie gdy program chce narysowac ten obiekt
        /// </summary>
        /// <param name="time">Czas gry</param>
        public override void Draw(MyGameTime time)
        {
            if (obiecthide == false)
            {
            	Vector2 pos = Position; 
            	// A positive offset lifts the sprite, because screen Y grows downward.
            	pos.Y -= offset;
            	// The source rectangle picks column GemNumber of the first frame row; e.g.
            	// GemNumber 2 with 32 px frames starts at x = 64.
            	GameServices.Sprite.Draw(
	           	    MyTexture.Texture, 
	           	    pos - Camera.World,
	           	    new Rectangle(GemNumber * MyTexture.FrameWidth,0,MyTexture.FrameWidth,MyTexture.FrameHeight),  
	           	    ObiectColor, 
	           	    0.0f,                                   //brak obrotu
	           	    MyTexture.Center,        			    //szkielet wektory 2 o ktory obracamy
	           	    1f,                       //skala 100%
	           	    this.MyEffect,              
	           	    0f);                                    //warstwa
                
	            // Particles are drawn only while the gem is visible.
	            MyParticle.Draw(time);
            }
        }
        
        /// <summary>
        /// Metoda odpowiedzialna za dodanie efektu czasteczkowego
        /// </summary>
        /// <param name="_Memory"></param>
        public void CreateParticle(MemoryMenager _Memory)
        {
            // The gem passes itself as the particle's owner; the string arguments are handed
            // unchanged to ObiectPointParticle.
            MyParticle = new ObiectPointParticle("Particles.star", 5, "0.3", "0,4.0,7",
                "0.0", "0.0", "0,6.0,7",
                "70.100", "87.92", "-12.12", "-10.10",
                Color.FromNonPremultiplied(252, 213, 158,255), "Ogien z zapalki", EBlendState.Additive,
                new Vector2(0.0f, 0.0f), this, _Memory);   
            
            MyExplosion = ExplosionParticle.GetParticle(EExplosionType.GwiazdkiGem);
            // Puts the explosion on scene layer 9, separate from the gem's own layer 4.
            MyExplosion.SceneLayer = 9;
        }
        
		/// <summary>
        /// Detekcja kolizji
        /// </summary>
        /// <param name="_Collider"></param>
        /// <returns></returns>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool CollisionResult = false;
            
            // A collected gem ignores every collider and reports no collision.
            if(obiecthide)
	            return false;
            
            if (_Collider.Collision == ECollisionType.Player)
            {
                // Only a player overlap can make this method return true.
                CollisionResult = PlayerCollision(_Collider);
            }
            else
            {
                Rectangle rect1 = BoundingRectangle;
                Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, rect1);
                // Other colliders get the overlap depth and this gem's Collision type (Passable
                // from the constructor) and respond themselves; the result stays false.
                _Collider.CollisionAct(Collision, depth);
            }
            return CollisionResult;
        }
		
		/// <summary>
        /// Dodaje Lampke w miejscu aktualnego obiektu
        /// </summary>
        public void AddLight()
        {
            // Once the light exists, it is moved to the bobbed position and re-added to the scene
            // on each call.
            if (GemLight != null)
            {
                GemLight.Position = new Vector2(Position.X,Position.Y - offset);
                Scene.AddLight(GemLight);
                return;
            }     
            // The first call only creates the light, which reaches the scene on the next call. A
            // GemNumber outside 0..4 leaves GemLight null, so creation is retried on every call.
            Getlight();
        }
		
		public void Getlight()
        {
	        float scale = 6;
	        
            // All five cases pass the same texture key, scale 6 and white at alpha 140, so the
            // gem's colour frame does not change its light.
            switch (GemNumber)
            {
                case 0:
                    GemLight = Light.GetDynamicLight(this, "Effects.light_01", scale, Color.FromNonPremultiplied(255, 255, 255, 140));
                    break;
                case 1:
                    GemLight = Light.GetDynamicLight(this, "Effects.light_01", scale, Color.FromNonPremultiplied(255, 255, 255, 140));
                    break;
                case 2:
                    GemLight = Light.GetDynamicLight(this, "Effects.light_01", scale, Color.FromNonPremultiplied(255, 255, 255, 140));
                    break;
                case 3:
                    GemLight = Light.GetDynamicLight(this, "Effects.light_01", scale, Color.FromNonPremultiplied(255, 255, 255, 140));
                    break;
                case 4:
                    GemLight = Light.GetDynamicLight(this, "Effects.light_01", scale, Color.FromNonPremultiplied(255, 255, 255, 140));
                    break;
                default:
                    break;
                
            }
        }
        /// <summary>
        /// Gdy wykryje kolizje z graczem ta metoda jest wywolywana
        /// </summary>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // Precondition: any collider reporting Player collision must be a Player instance, or
            // this cast throws InvalidCastException.
            Player player = (Player)_Collider;
            bool result = false;
            Rectangle rect1 = BoundingRectangle;
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, rect1);
            // A non-zero depth means the rectangles overlap; a zero vector means they only touch
            // or are apart.
            if (depth != Vector2.Zero)
            {
                result = true;
                player.ColectGem();
                obiecthide = true;
                // The explosion starts at Position, without the bob offset applied in Draw.
                MyExplosion.StartExpolosion(Position);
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
            Vector2 _Depth)
        {
            
        }
		
		public override void ChangeParametrs()
		{
			
		}
		
		/// <summary>
		/// Uzyskanie randomowego koloru gema
		/// </summary>
		/// <returns></returns>
		public int RandomGem()
		{
			// The upper bound of Random.Next is exclusive; e.g. FramesX = 5 yields 0..4, the range
			// Getlight handles.
			return GameHelper.Random.Next(0, MyTexture.FramesX);
		}
        #endregion       
        #region Konstruktor/Destruktor
		/// <summary>
		/// The texture must be loaded first, because LocalBound, the frame size and RandomGem all
		/// read it.
		/// </summary>
		public Gem(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position) 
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
			
			// The collision box comes from the texture's collision fields, not from its frame
			// size.
			LocalBound = new Rectangle(mytexture.CollisionX,mytexture.CollisionY,mytexture.CollisionWidth,mytexture.CollisionHeight);
			FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;	
            GemNumber = RandomGem();
            CreateParticle(_Memory);            			
		}
		
		/// <summary>
		/// Inicjacja pustego obiektu
		/// </summary>
		public Gem() 
		{
			// Clone starts from this empty instance and fills every field itself.
			mytexture = null;
			Name = "Pusty obiekt";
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
		/// Klonowanie elementu na poziomie
		/// </summary>
		public object Clone()
		{
			// The clone is rebuilt field by field. It starts visible, with no light yet, and gets
			// fresh particle and explosion objects instead of sharing this gem's.
			Gem clone = new Gem();
			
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
            // The clone rolls a new frame, so its colour can differ from the source gem.
            clone.GemNumber = RandomGem();
            clone.CreateParticle(GameServices.StaticMemory);
            // Points the new particle back at the clone, which is also the owner CreateParticle
            // passed.
            clone.MyParticle.MyObiect = clone;
            #endregion
            
			return clone;
		}
		
		/// <summary>
		/// Metoda zapisu obiektu do stream'u
		/// </summary>
		public void SaveData(SerializerWriter w)
        {
            // RetriveData reads the fields back in this order; GemNumber and the hidden state are
            // not stored.
            w.Write(ObID);
            w.Write(Ver);
            w.Write(MyTexture.Key);
            w.Write(Name);
            w.Write((int)Collision);
            w.Write(ObiectColor);
            w.Write(Position);
            w.Write(SceneLayer);
            w.Write((int)MyEffect);
        }
		
		///<summary>
		/// Metoda odczytu obiektu ze streama
		/// </summary>
		public void RetriveData(SerializerReader r)
        {
            // Reads one byte, matching Ver, so the ObID short written first must already have been
            // consumed by the caller; the version value is discarded.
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
            LocalBound = new Rectangle(mytexture.CollisionX,mytexture.CollisionY,mytexture.CollisionWidth,mytexture.CollisionHeight);
			FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
            // Because the frame is not saved, a reloaded gem picks a new random colour.
            GemNumber = RandomGem();
			CreateParticle(GameSerializer.MemoryType);            			
        }
		#endregion		
    }
}
