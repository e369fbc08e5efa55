/*
 * Defines a collectible map object that draws a texture with two particle emitters attached until
 * the player touches it. Update registers it with the scene on every call and advances either the
 * emitters, while it is visible, or the explosion, once it is hidden; edit mode forces it visible
 * again. When the player's IsNormal is false, a collision credits 30 through ColectToxin, starts
 * the explosion at Position and hides the object, which then neither draws nor collides until
 * RestartElement or edit mode clears the flag. It can be built from a texture key, cloned, or
 * saved to and read back from a map file in a fixed field order.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;

namespace Cleaner
{
    /// <summary>
    /// Klasa proosta dla interakcji
    /// </summary>
    [Serializable]
    public class Toxin : AControlObiect, IObiect, ICloneable, IGameSerializable
    {
        #region Constants
        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "Toxin";
        public const int ThisID = 17;
        #endregion
        #region Private
        /// <summary>
        /// Both emitters are created in CreateParticle with this object as owner. Update and Draw
        /// dereference them, so an instance made with the parameterless constructor needs
        /// CreateParticle or RetriveData before use.
        /// </summary>
        public ObiectPointParticle ToxinParticle;
        public ObiectPointParticle ToxinParticle1;
        public ExplosionParticle MyExplosion;
        /// <summary>
        /// True after the player has collected this toxin; it hides the object, disables collision
        /// and makes Update run the explosion instead of the emitters.
        /// </summary>
        private bool obiecthide;
        #endregion
        #region Interface

        #region Static

        /// <summary>
        /// Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora
        /// </summary>
        [Category("Informacje o Obiekcie"), Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name
        { get; set; }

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
        /// Unikalny numer Obiektu
        /// </summary>
        [Category("Informacje o Obiekcie"), Description("Unikalny numer Obiektu")]
        public int ID
        {
            get { return ThisID; }
        }
        #endregion
        
        public override Rectangle RectArea
        {
            // Frame-sized rectangle centred on Position through the texture's Center; Position
            // (200, 300) with center (16, 16) and a 32 by 32 frame gives (184, 284, 32, 32).
            get { return new Rectangle((int)(Position.X - MyTexture.Center.X), (int)(Position.Y - MyTexture.Center.Y), MyTexture.FrameWidth, MyTexture.FrameHeight); }
        }



        #endregion
        #region Public
        /// <summary>
        /// Makes the object visible and collidable again; the explosion is not touched here.
        /// </summary>
        public override void RestartElement()
        {
            // usuwanie kolizji
            obiecthide = false;
        }
        /// <summary>
        /// aktualziacja obiektu
        /// </summary>
        /// <param name="time"> czas</param>
        /// <param name="parametr">aktualosc</param>
        public override void Update(MyGameTime time, bool parametr)
        {
            //wszystkie obiekty nalezy dodawac do sceny
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                // In edit mode the hidden flag is cleared on every update, so a collected toxin
                // reappears in the editor.
                obiecthide = false;
            }
            Scene.AddObject(this);
           
            if (obiecthide == false)
            {
                // The emitters are always updated with true, while the caller's parametr is passed
                // only to the explosion.
                ToxinParticle.Update(time, true);
                ToxinParticle1.Update(time, true);
            }
            else
            {
                MyExplosion.Update(time, parametr);
            }
        }
        #endregion

        #region Draw
        /// <summary>
        /// draw obiektu
        /// </summary>
        public override void Draw(MyGameTime time)
        {
            if (obiecthide == false)
            {
                // Drawn relative to Camera.World at scale 1 with no rotation, around the texture's
                // centre, and flipped according to MyEffect.
                GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World,
               null, ObiectColor, 0f, mytexture.Center,
               1.0f, MyEffect, 0f);

                // narysuj
                ToxinParticle.Draw(time);
                ToxinParticle1.Draw(time);
            }
        }
        #endregion
        #region Gameplay

        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool iscollide = false;
            // A hidden toxin never collides; otherwise only colliders reporting
            // ECollisionType.Player are tested, and everything else gets false.
            if (obiecthide == true)
                return false;

            if (_Collider.Collision == ECollisionType.Player)
                iscollide = PlayerCollision(_Collider);

            return iscollide;
        }

        /// <summary>
        /// obsluga kolizji gracza z obiektem 
        /// </summary>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // The cast relies on each collider with Player collision type being a Player instance;
            // any other type throws here. The overlap test uses the base class's
            // BoundingRectangle, not RectArea.
            Player _player = (Player)_Collider;
            bool iscollide = false;
            Rectangle ThisRc = BoundingRectangle;

            // pobierz glebbokosc kolizji
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, ThisRc);
            // jesli gleobakosc jest wieksza od zera
            if (depth != Vector2.Zero && _player.IsNormal == false)
            {
                // wystepuje kolizja zakoncz 
                iscollide = true;

                // A non-zero depth means the rectangles overlap. Because the object is hidden
                // straight away, the next CollisionDetect returns false, so the 30 is credited
                // once per restart.
                _player.ColectToxin(30);
                // ustaw eksploje
                MyExplosion.StartExpolosion(Position);
                obiecthide = true;
            }

            return iscollide;
        }

        #endregion
        #region Inne

        public void CreateParticle(MemoryMenager _Memory)
        {
            // Builds the two attached emitters, with this object as owner, and the free-standing
            // explosion on layer 9. The texture keys and parameter strings are passed straight to
            // the particle classes. Called from the texture constructor, Clone and RetriveData,
            // and each call replaces any emitters already held.
            ToxinParticle = new ObiectPointParticle("Effects.fog_01", 19, "0.0", "0,1.0,25",
                "0.0", "0.0",
                "0,75.1,2", "70.100", "80.100", "0.0", "0.0", Color.FromNonPremultiplied(51, 175, 37, 255), "Dym Toxyczny", EBlendState.Additive, new Vector2(0, -40),
                this, _Memory);
            ToxinParticle1 = new ObiectPointParticle("Particles.star", 5, "0.3", "0,4.0,7",
            "0.0", "0.0",
            "0,7.0,9", "70.100", "87.92", "-18.18", "-10.10", Color.FromNonPremultiplied(252, 213, 158, 255), "Ogien z zapalki", EBlendState.Additive, new Vector2(0, 0),
            this, _Memory);
            MyExplosion = new ExplosionParticle("Particles.wind4", 25, "0.2", "0,3.0,5",
                "50.150", "50.150",
                "0,5.0,9", "200.450", "0.360", "-20.20", "0.0", Color.FromNonPremultiplied(83, 220, 24, 255), "Dym z zapalki", EBlendState.Additive, new Vector2(551, 4338));
            MyExplosion.SceneLayer = 9;
        }
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
        }

        public override void ChangeParametrs()
        {
        }

        #endregion

        /// <summary>
        /// Written first by SaveData as the short type number in the map file; it is kept apart
        /// from ThisID.
        /// </summary>
        public short obid = 27;
        private byte ver = 1;

        /// <summary>
        /// Leaves the texture null and the particle fields unset; Clone fills them in afterwards.
        /// </summary>
        public Toxin()
        {
            mytexture = null;
            Name = "Pusty obiekt";
        }

        /// <summary>
        /// konstruktor z textura
        /// </summary>
        public Toxin(String _TextureKey, MemoryMenager _Memory, String _Name, Vector2 _Position)
        {

            // Starts alive, visible and passable on scene layer 4; the collision box and frame
            // size are copied from the loaded texture's collision and frame data.
            IsAlive = true;
            IsHiden = false;
            // tekstura
            MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            Name = _Name;
            Position = _Position;
            SceneLayer = 4;
            Collision = ECollisionType.Passable;
            ObiectColor = Color.White;
            MyEffect = SpriteEffects.None;
            // data dla kolizji
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;

            CreateParticle(_Memory);
        }


        /// <summary>
        /// Clone funkcja kopiujaca wlasny swuj obiekt na inny
        /// </summary>
        public object Clone()
        {
            // The clone shares the same GameTexture reference but gets fresh emitters loaded
            // through GameServices.StaticMemory. obiecthide, ObID and Ver are not copied, so the
            // clone starts visible with the field defaults.
            Toxin _checker = new Toxin();
            _checker.IsAlive = true;
            _checker.IsHiden = false;
            _checker.MyTexture = MyTexture;
            _checker.Name = Name;
            _checker.Position = Position;
            _checker.SceneLayer = SceneLayer;
            _checker.Collision = Collision;
            _checker.ObiectColor = ObiectColor;
            _checker.LocalBound = LocalBound;
            _checker.FrameHeight = FrameHeight;
            _checker.FrameWidth = FrameWidth;
            _checker.MyEffect = MyEffect;
            _checker.CreateParticle(GameServices.StaticMemory);
            return _checker;
        }

        #region serialization



        /// <summary>
        /// Numer obiektu w pliku MAP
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
        /// wersja pliku maps dla tego typu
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
        /// Funkcja zapisujaca swoje dane bezposrednio do reader-u pliku *MAP
        /// </summary>
        /// <param name="w"></param>
        public void SaveData(SerializerWriter w)
        {
            // id dla obieku
            w.Write(ObID);
            // The version byte follows the short type number. RetriveData starts reading at this
            // byte, so the type number must already have been read by its caller.
            w.Write(Ver);

            // textur key
            w.Write(MyTexture.Key);
            w.Write(Name);
            // Enums are stored as int, and the remaining fields go out in the order RetriveData
            // reads them: collision, color, position, layer, sprite effect.
            w.Write((int)Collision);

            w.Write(ObiectColor);
            w.Write(Position);
            w.Write(SceneLayer);
            w.Write((int)MyEffect);
        }


        /// <summary>
        /// Reads the fields in SaveData's order from the version byte on, which is read and
        /// discarded. The texture is loaded through GameSerializer.MemoryType, and the collision
        /// box, frame size and particles are rebuilt from it rather than read from the file.
        /// </summary>
        public void RetriveData(SerializerReader r)
        {
            // czytaj wersje
            r.ReadByte();
            // textura
            string cache = r.ReadString();
            // wczytaj te texture
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(cache);

            Name = r.ReadString();


            // odczyt danych kolizji
            Collision = (ECollisionType)r.ReadInt();

            IsAlive = true;
            IsHiden = false;
            ObiectColor = r.ReadColor();
            Position = r.ReadVector2();

            SceneLayer = r.ReadInt();
            MyEffect = (SpriteEffects)r.ReadInt();


            // Has to follow the texture load, since LocalBound and the frame size are taken from
            // the texture loaded above.
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;

            CreateParticle(GameSerializer.MemoryType);

        }

        #endregion
    }
}
