/*
 * Represents a world switch that a player toggles by overlapping it and pressing use.
 * CollisionDetect ignores passable setups and sends player colliders to PlayerCollision. That
 * method measures overlap depth, flips IsOn, plays the "switch" cue, optionally posts Message and
 * pushes the depth back to the player. Draw shows the second texture frame when on and the first
 * when off. Every Update adds the switch to the scene, and in edit mode it is forced off. With
 * OnlyOneChange, SwitchCount allows one toggle until RestartElement, edit mode, Clone or
 * RetriveData resets it. IsOn and SwitchCount are never written by SaveData.
 */
using System;
using System.ComponentModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    [Serializable]
    public class GameSwitch : ASwitch, ICloneable, IObiect, IGameSerializable
    {
        /// <summary>
        /// CollisionDetect sets this to false whenever a player collider does not overlap the
        /// switch.
        /// </summary>
        public bool action;

        #region WLASCIWOSCI OBIEKTU
        /// <summary>
        /// The Group, ClassName and ID properties return these constants and have no setters, so a
        /// property grid shows them read-only.
        /// </summary>
        public const string ThisObiectGroup = "Switchers";
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        [Category("Informacje o Obiekcie")]
        public string Group { get { return ThisObiectGroup; } }

        public const string ThisClassName = "GameSwitch";
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        [Category("Informacje o Obiekcie")]
        public string ClassName { get { return ThisClassName; } }

        public const int ThisID = 15;
        [Description("Unikalny numer Obiektu")]
        [Category("Informacje o Obiekcie")]
        public int ID { get { return ThisID; } }

        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        [Category("Informacje o Obiekcie")]
        public string Name { get; set; }
        #endregion

        #region ZMODYFIKOWANE METODY BAZOWE

        /// <summary>
        /// Position is the sprite centre, so the box starts at Position minus the texture centre.
        /// For example, Position (100,50), centre (16,16) and a 32x32 frame give (84,34,32,32).
        /// </summary>
        public override Microsoft.Xna.Framework.Rectangle RectArea
        {
            get
            {
                return new Rectangle((int)(Position.X - MyTexture.Center.X), (int)(Position.Y - MyTexture.Center.Y),
                    MyTexture.FrameWidth, MyTexture.FrameHeight);
            }
        }

        /// <summary>
        /// The texture holds two side-by-side frames. With FrameWidth 32, the on state reads source
        /// pixels 32 to 63 and the off state reads 0 to 31, both drawn centred at Position relative
        /// to the camera.
        /// </summary>
        public override void Draw(MyGameTime time)
        {
            if (IsOn)
            {
                Rectangle _RectOn = new Rectangle(mytexture.FrameWidth, 0, mytexture.FrameWidth, mytexture.FrameHeight);
                GameServices.Sprite.Draw(MyTexture.Texture, Position-Camera.World,
                _RectOn, ObiectColor, 0f, mytexture.Center, 1f, SpriteEffects.None, 0f);
            }
            else
            {
                Rectangle _RectOff = new Rectangle(0, 0, mytexture.FrameWidth, mytexture.FrameHeight);
                GameServices.Sprite.Draw(MyTexture.Texture, Position-Camera.World,
                 _RectOff, ObiectColor, 0f, mytexture.Center, 1f, SpriteEffects.None, 0f);
            }

        }

        /// <summary>
        /// Clears the toggle count as well as the state, which lets an OnlyOneChange switch be used
        /// again.
        /// </summary>
        public override void RestartElement()
        {
            IsOn = false;
            switchcount = 0;
        }

        /// <summary>
        /// In edit mode the switch is reset to off and zero toggles on every frame, so a state
        /// toggled during play never carries into editing.
        /// </summary>
        public override void Update(MyGameTime time, bool parametr)
        {
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                IsOn = false;
                switchcount = 0;
            }

            Scene.AddObject(this);
        }

        public override void ChangeParametrs()
        {

        }

        /// <summary>
        /// Writes the field ison to the opposite of the other switch's state (other on gives this
        /// one off) and leaves SwitchCount untouched.
        /// </summary>
        public override void SwitchChange(ISwitch _Switch)
        {
            
            ison = !_Switch.IsOn;
        }

        /// <summary>
        /// Returns true only for an overlapping player collider; any other non-passable collider
        /// returns false and leaves action unchanged.
        /// </summary>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            
            bool result = false;

            //jezeli ten obiekt jest przechodny to nie traktuj kolizji
            if (Collision == ECollisionType.Passable)
            {
                return false;
            }
            
            //jezeli kolizja z graczem
            if (_Collider.Collision == ECollisionType.Player)
            {
                result = PlayerCollision(_Collider);
                
                if (result == false)
                {
                    action = false;
                }

                
            }

            return result;
        }

        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // This cast throws InvalidCastException if a collider marked as Player is not actually
            // a Player object.
            Player vol = (Player)_Collider;
            bool result = false;

            Rectangle box1 = BoundingRectangle;

            // A zero vector means the bounding rectangles do not overlap; any other value is the
            // overlap that is also handed to the player.
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, box1);

            if (depth != Vector2.Zero)
            {
                if (OnlyOneChange)
                {
                    // Only the first use after a reset toggles the switch; after that SwitchCount
                    // stays at 1, so later presses are ignored.
                    if ((SwitchCount == 0) && GameKeyboard.PlayerUse())
                    {
                        SwitchCount++;
                        IsOn = !IsOn;
                        GameSounds.PlayCue("switch");
                    }
                }
                else
                {
                    // Without OnlyOneChange, each call in which PlayerUse reports true toggles the
                    // switch and adds one to the count.
                    if (GameKeyboard.PlayerUse())
                    {
                        SwitchCount++;
                        IsOn = !IsOn;
                        GameSounds.PlayCue("switch");
                    }

                }
               
                
                // The message is posted on every overlapping call while enabled, not only on the
                // call that toggles the switch.
                if (MessageEnabled)
                {
                    GameMessage.AddMessage("", Message, false,0);
                }
                
                result = true;


                // Passes the Switcher collision type and the overlap depth to the player so it can
                // respond to touching the switch.
                _Collider.CollisionAct(this.Collision, depth);


            }
            return result;
        }

        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {

        }
       
        #endregion

        #region Dane do serializacji
        /// <summary>
        /// Serialization id for this class, exposed through ObID and written first by SaveData.
        /// </summary>
        public short obid = 31; //ID serializacji


        byte ver = 1;
        #endregion

        #region Konstruktory
        /// <summary>
        /// LocalBound and the frame sizes are derived from the loaded texture's collision and frame
        /// data, so they have to be set after MyTexture.
        /// </summary>
        public GameSwitch(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            this.MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            Name = _Name;
            Collision = ECollisionType.Switcher;
            Position = _Position;
            IsAlive = true;
            IsHiden = false;
            IsOn = false;
            ObiectColor = Color.White;
            OnlyOneChange = false;
            SceneLayer = 4;
            SwitchCount = 0;
            SwitchNumber = 0;
            Message = "";
            MessageEnabled = false;
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY,
            mytexture.CollisionWidth, mytexture.CollisionHeight);

            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
        }
        /// <summary>
        /// Leaves MyTexture null; Clone and RetriveData fill it in, and RectArea, Draw and SaveData
        /// need it assigned.
        /// </summary>
        public GameSwitch()
        {
            this.MyTexture = null;
            Name = "Pusty obiekt";

        }
        #endregion

        #region Metody Tworzacz Kopie
        /// <summary>
        /// Shallow copy that shares the texture reference and copies the settings, while IsOn and
        /// SwitchCount start fresh at false and 0.
        /// </summary>
        public object Clone()
        {
            GameSwitch Gb = new GameSwitch();
            Gb.Name = Name;
            Gb.Collision = Collision;
            Gb.IsAlive = IsAlive;
            Gb.IsHiden = IsHiden;
            Gb.IsOn = false;
            Gb.MyTexture = MyTexture;
            Gb.ObiectColor = ObiectColor;
            Gb.OnlyOneChange = OnlyOneChange;
            Gb.Position = Position;
            Gb.SceneLayer = SceneLayer;
            Gb.SwitchCount = 0;
            Gb.SwitchNumber = SwitchNumber;
            Gb.FrameHeight=FrameHeight;
            Gb.FrameWidth = FrameWidth;
            Gb.LocalBound = LocalBound;
            Gb.Message = Message;
            Gb.MessageEnabled = MessageEnabled;

            return Gb;
        }
        #endregion

        #region Id i Wersja Zapisu
        [Browsable(false)]
        public short  ObID { get { return obid; } set { obid = value; } } //ID serializacji


        [Browsable(false)]
        public byte Ver { get { return ver; } set { ver = value; } }
        #endregion

        #region Zapis i Odczyt Danych Obiektu
        /// <summary>
        /// The write order here defines the record that RetriveData reads. Collision is stored as
        /// its int value and the texture only by its key, so the texture can be reloaded later.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);

      

            w.Write(MyTexture.Key);
            w.Write(Name);
            w.Write((int)Collision);
            w.Write(IsAlive);
            w.Write(IsHiden);
            w.Write(ObiectColor);
            w.Write(OnlyOneChange);
            w.Write(Position);
            w.Write(SceneLayer);
            w.Write(SwitchNumber);
            w.Write(Message);
            w.Write(MessageEnabled);


        }

        public void RetriveData(SerializerReader r)
        {
            r.ReadByte();
  

            string key = r.ReadString();

            // The texture is reloaded by key through the serializer's memory manager; only the key
            // is stored in the record.
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(key);

            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            IsAlive = r.ReadBool();
            IsHiden = r.ReadBool();

            // Neither state nor count is stored, so a loaded switch always starts off with no
            // toggles.
            IsOn = false;

            ObiectColor = r.ReadColor();
            OnlyOneChange = r.ReadBool();
            Position = r.ReadVector2();
            SceneLayer = r.ReadInt();
            SwitchCount = 0;
            SwitchNumber = r.ReadInt();
            Message = r.ReadString();
            MessageEnabled = r.ReadBool();
            
    

            // Recomputed from the freshly loaded texture rather than read from the stream, so it
            // follows the texture's current collision data.
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY,
           mytexture.CollisionWidth, mytexture.CollisionHeight);

            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
        }
        #endregion
    }
}
