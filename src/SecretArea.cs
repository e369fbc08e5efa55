/*
 * Marks an invisible rectangular trigger zone. The first time the player overlaps it during play,
 * it counts the secret for the current level, plays a sound and floats a fading message above the
 * player. CollisionDetect and PlayerCollision detect the overlap and arm the state:
 * StrefaStartuje, text spawn point, direction and alpha. Update then advances that state on each
 * call until the fade finishes, and RestartElement or edit mode clears it so the zone can fire
 * again. In the editor the zone is only drawn as a translucent tinted rectangle, and SaveData and
 * RetriveData write and read the editable settings in one fixed order.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using System.ComponentModel;

namespace Cleaner
{
    /// <summary>
    /// Obiekt jest odpowiedzialny za informacje gracza o znalezieniu sekretnego obszaru
    /// </summary>
    /// 
    [Serializable()]
    public class SecretArea  : AControlObiect, ICloneable, IObiect, IGameSerializable
    {
        #region Konstrukor i deklaracja pol

        /// <summary>
        /// Unscaled size of the trigger zone in pixels; RectArea multiplies it by scale and centres
        /// it on Position.
        /// </summary>
        private int areawidth = 200;
        private int areaheight = 100;
        private Vector2 Center = Vector2.Zero;
        protected float scale = 1;
        public bool action;

        /// <summary>
        /// Sound cue played when the zone fires; ESoundType.BrakDzwieku suppresses it.
        /// </summary>
        ESoundType mysound = ESoundType.secret_place;
        bool komunikatwlaczony = true;
        /// <summary>
        /// Prefix of the message; Update appends the level's found count and total, so the text
        /// reads like "You found a secret area: 2/5".
        /// </summary>
        string komunikat = "You found a secret area: ";
        /// <summary>
        /// Distance the text moves per Update call, not per second, so its on-screen speed depends
        /// on how often Update runs.
        /// </summary>
        private float Predkosc = 0.9f;
        /// <summary>
        /// World-space spawn point of the message; set 50 pixels above the player on trigger and
        /// moved along Kierunek on each update.
        /// </summary>
        public Vector2 PozycjaTextu = Vector2.Zero;

        /// <summary>
        /// Unit direction the message drifts in; starts straight up and is replaced on each trigger
        /// by the direction toward a randomised point.
        /// </summary>
        private Vector2 Kierunek = new Vector2(0, -1);
        /// <summary>
        /// Fade-in step per update: from 0 the alpha passes 1 on the twelfth step (eleven steps
        /// give 0.99), where it is clamped.
        /// </summary>
        private float AlphaAmountUP = 0.09f;
        /// <summary>
        /// Fade-out step per update, ten times smaller, so fading from 1 down to the threshold
        /// takes roughly 111 updates.
        /// </summary>
        float AlphaAmountDown = 0.009f;
        /// <summary>
        /// True while fading in; flips to false once AlphaValue reaches 1.
        /// </summary>
        bool AlphaUp = true;
        private float AlphaValue = 0;

        //To bedzie zmieniane dynamicznie,komunikat znalezienia strefy
        private GameString Text = new GameString("",
                                      Vector2.Zero,
                                      10,
                                      Color.White,
                                      true,
                                      1,
                                      0,
                                      1,
                                      true);

        /// <summary>
        /// Set when the player first overlaps the zone; while true, CollisionDetect rejects every
        /// collider, so the secret is counted only once per restart.
        /// </summary>
        private bool StrefaStartuje;

        /// <summary>
        /// Set once the fade-out reaches zero; stops further text movement and fading.
        /// </summary>
        private bool KoniecAnimacji;

        /// <summary>
        /// Level whose secret counters are read and incremented; comes from the editor in the full
        /// constructor and from the serializer on load, and must be set before the zone fires.
        /// </summary>
        private Level level;

        #endregion

        #region IOBiect interfejs i stale

        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "SecretArea";
        public const int ThisID = 15;

        [Category("Informacje o Obiekcie")]
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        [Category("Informacje o Obiekcie")]
        public string ClassName
        {
            get { return ThisClassName; }
        }
        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID
        {
            get { return ThisID; }
        }
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }

        #endregion

        #region Parametry

        #region strefa

        [Category("Efekty tego obiektu")]
        [Description("szerokosc obszaru kolizyjnego")]
        public int AreaWidth
        {
            get { return areawidth; }
            set { areawidth = value; }
        }

        [Category("Efekty tego obiektu")]
        [Description("Wyskokosc obszaru kolizyjnego")]
        public int AreaHeight
        {
            get { return areaheight; }
            set { areaheight = value; }
        }
        [Category("Efekty tego obiektu")]
        [Description("Okresla skale tego obiektu. 1 -skal = 100%")]
        public float Scale
        {
            get { return scale; }
            set { scale = value; }
        }
        #endregion

        #region obiectrectangle

        /// <summary>
        /// Pobiera obszar tej strefy
        /// </summary>
        [Category("Wspolzedne textury")]
        [Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        public override Rectangle RectArea
        {
            // Example: Position (400,300), areawidth 200, areaheight 100, scale 1.5 gives X = 400
            // - 1.5*100 = 250, Y = 300 - 1.5*50 = 225, size 300x150. The halving is integer
            // division before scaling, so an odd width drops half a pixel.
            get { return new Rectangle((int)(this.Position.X - Scale * (areawidth / 2)),          //pozycja jest srodkiem obszaru
                (int)(this.Position.Y - Scale * (areaheight / 2)),
                (int)(Scale * areawidth),
                (int)(Scale * areaheight));
            }
        }
        [Category("Wspolzedne textury")]
        [Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        public override Rectangle BoundingRectangle
        {
            // Collision tests use the same scaled, centred zone as RectArea rather than texture
            // bounds.
            get { return this.RectArea; }
        }

        #endregion

        [Category("Dzialanie strefy")]
        [Description("Dzwiek emitowany przez ten obiekt")]
        public ESoundType MySound
        {
            get { return mysound; }
            set { mysound = value; }
        }
        [Category("Dzialanie strefy")]
        [Description("TRUE - wlacza komukat textowy przy najsciu w strefe")]
        public bool KomunikatWlaczony
        {
            get { return komunikatwlaczony; }
            set { komunikatwlaczony = value; }
        }
         [Category("Dzialanie strefy")]
        [Description("Wiadomosc wyswietlana przy najciu w strefe")]
        public string Komunikat
        {
            get { return komunikat; }
            set { komunikat = value; }
        }
        #endregion

        #region Draw

        public override void Draw(MyGameTime time)
        {
            // Only the editor shows the zone; during play Draw paints nothing for it.
            if(Scene.SceneMode==EGameMode.EditMode)
	        {
                //Ponizsze w liniach to obszar obiektu
                Rectangle rec = RectArea;
                // Converts the world-space rectangle to screen space by subtracting the camera
                // offset.
                rec.X = rec.X - (int)Camera.World.X;
                rec.Y = rec.Y - (int)Camera.World.Y;

                // Stretches the texture over the zone at 30% of ObiectColor so objects beneath
                // stay visible.
                GameServices.Sprite.Draw(MyTexture.Texture,
                               rec,
                               null,
                               ObiectColor*0.3f,
                               0,
                               Vector2.Zero,
                               SpriteEffects.None,
                               0
                               );
            }
        }
        #endregion

        #region Metody pomocnicze Animacja i Zachowanie obiektow

        /// <summary>
        /// Clears the trigger and fade state so the zone can fire again; the level's
        /// SecretAreaCount is not decremented here.
        /// </summary>
        public override void RestartElement()
        {
            StrefaStartuje = false;
            KoniecAnimacji = false;
            AlphaValue = 0;
            AlphaUp = true;
        }
        #endregion

        public override void Update(MyGameTime time,bool parametr)
        {
            // In the editor the trigger state is cleared on every call and the method returns
            // early, so nothing armed during editing survives into play.
            if (Scene.SceneMode==EGameMode.EditMode)
	        {
                // The zone is submitted to the scene only when the editor's SoundAreaEnabled
                // switch is on.
                if (EditorControl.SoundAreaEnabled)
	            {
		          Scene.AddObject(this);
	            }
                StrefaStartuje = false;
                KoniecAnimacji = false;
                AlphaValue = 0;
                AlphaUp = true;
                return;
	        }
            //Aktualizuj pozycje tekstu
            if (StrefaStartuje && !KoniecAnimacji)
            {
                // With the message disabled nothing here advances, so KoniecAnimacji stays false,
                // but StrefaStartuje still keeps the zone from firing again.
                if (KomunikatWlaczony)
                {
                    //Update Positions
                    PozycjaTextu += Kierunek * Predkosc;

                    //Update Alpha
                    if (AlphaUp)
                    {
                        AlphaValue += AlphaAmountUP;
                        // Clamped to exactly 1 before switching direction so the fade-out always
                        // starts from full opacity.
                        if (AlphaValue >= 1)
                        {
                            AlphaValue = 1;
                            AlphaUp = false;
                        }
                    }
                    else
                    {
                        AlphaValue -= AlphaAmountDown;
                        // Compared against a small threshold because repeated subtraction of 0.009
                        // need not land exactly on 0; reaching it marks the animation finished.
                        if (AlphaValue <= 0.001)
                        {
                            AlphaValue = 0;
                            KoniecAnimacji = true;
                        }
                    }

                    // Position and alpha advance on every call, but the zone is registered with
                    // the scene and the text refreshed only when parametr is true.
                    if (parametr)
                    {
                        Scene.AddObject(this);
                        // Builds the text from the prefix, the level's already incremented
                        // SecretAreaCount and its SecretAreas total.
                        Text.SetMessage(Komunikat + level.SecretAreaCount.ToString() + "/" + level.SecretAreas.ToString());
                        // The text lives in screen space, hence the camera subtraction, and is
                        // tinted gold scaled by the current alpha.
                        Text.Position = PozycjaTextu- Camera.World;
                        Text.ObiectColor = Color.Gold * AlphaValue;

                        //Update the Text
                        Text.Update(time);
                    }
                }
            }
        }
        #region Metody kolizji

        /// <summary>
        /// Funkcja zmian Parametru tego obiektu, uzywana w edytorze
        /// </summary>
        public override void ChangeParametrs()
        {

        }

        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool _playerOnObiect = false;

            //jzezeli startuje odrzuc cala stefe
            if (StrefaStartuje == true)
            {
                // After the zone has fired it reports no collision for any collider until
                // RestartElement or edit mode clears StrefaStartuje.
                return false;
            }
            //this class is passable the only collision test with player
            if(_Collider.Collision == ECollisionType.Player)
            {
                //Do, kolizji gracza
	            _playerOnObiect = PlayerCollision(_Collider);

                // A player outside the zone resets action; other collider types leave it unchanged
                // and always get false.
                if (!_playerOnObiect) { action = false; }
            }
                
            return _playerOnObiect;
        }

        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
        }

        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // The cast requires any collider reporting ECollisionType.Player to be a Player
            // instance, otherwise it throws InvalidCastException.
            Player _player = (Player)_Collider;

            bool _result = false;

            Rectangle CollisionRectangle = this.BoundingRectangle;
            Vector2 CollisionDepth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, CollisionRectangle);

            // A zero depth means no overlap; any nonzero depth fires the zone.
            if (CollisionDepth != Vector2.Zero)
            {
                //startuj strefe
                StrefaStartuje = true;
                AlphaValue = 0;
                //Get the position of the player as the spawn point of the text
                PozycjaTextu = new Vector2(_player.Position.X, _player.Position.Y - 50);
                //Get the random location for the sprite to move in
                Vector2 RandomLocation = new Vector2(GameHelper.Random.Next((int)PozycjaTextu.X - 50, (int)PozycjaTextu.X + 50), PozycjaTextu.Y - 50);
                // The target X is drawn from [x-50, x+50) because Random.Next excludes its upper
                // bound, and it sits 50 pixels above the spawn point; Kierunek is then taken from
                // the spawn point toward it.
                Kierunek = GameMatch.GetDirection(PozycjaTextu, RandomLocation);

                // Set at once so the text has a screen position before the first Update moves it.
                Text.Position = PozycjaTextu - Camera.World;

                //Increment Secret Areas
                level.SecretAreaCount++;

                //Get sound for this stefe
                if (MySound != ESoundType.BrakDzwieku)
                {
                    // Setting MySound to BrakDzwieku skips the sound.
                    GameSounds.PlayCue(GameSounds.GetSound(MySound));
                }
                // Hands the collider this zone's collision type, Passable from the full
                // constructor, together with the overlap depth.
                _result = true;
                //collisionact returns nothing
                _Collider.CollisionAct(this.Collision, CollisionDepth);
            }
            return _result;
        }

        #endregion

        #region Clone Pola(IClonable) obsluga zapisu interfejs

        /// <summary>
        /// Creates an editor-placed zone: hidden, passable, on scene layer 4, tinted Tomato for the
        /// editor overlay, and bound to the level currently being edited.
        /// </summary>
        public SecretArea(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            Name = _Name;
            Collision = ECollisionType.Passable;
            Position = _Position;
            IsAlive = true;
            IsHiden = true;
            ObiectColor = Color.Tomato;
            SceneLayer = 4;
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            // Frame sizes are copied from the texture just loaded, so it must be assigned first.
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
            level = EditorControl.EditedLevel;
        }

        //Utwirz pusta strefe do kopiowania
        public SecretArea()
        {
            // Produces a blank zone with no texture, used as the target that Clone fills in.
            MyTexture = null;
            Name = "Pusty obiekt";
        }

        public object Clone()
        {
            // Copies the editable settings and the texture and level references; trigger and fade
            // state are not copied, so the copy starts untriggered.
            SecretArea _specialareacopy = new SecretArea();

            //wkopj te paramtry

            _specialareacopy.Name = this.Name;
            _specialareacopy.Collision = this.Collision;
            _specialareacopy.IsAlive = this.IsAlive;
            _specialareacopy.MyTexture = this.MyTexture;
            _specialareacopy.ObiectColor = this.ObiectColor;
            _specialareacopy.Position = this.Position;
            _specialareacopy.SceneLayer = this.SceneLayer;
            _specialareacopy.FrameHeight = this.FrameHeight;
            _specialareacopy.FrameWidth = this.FrameWidth;
            _specialareacopy.LocalBound = this.LocalBound;
            _specialareacopy.scale = this.scale;
            _specialareacopy.areaheight = this.areaheight;
            _specialareacopy.areawidth = this.areawidth;
            _specialareacopy.level = this.level;
            _specialareacopy.MySound = this.MySound;
            _specialareacopy.KomunikatWlaczony = this.KomunikatWlaczony;
            _specialareacopy.Komunikat = this.Komunikat;

            return _specialareacopy;
        }

        /// <summary>
        /// Identifier written first by SaveData; RetriveData does not read it back.
        /// </summary>
        public short obid=82;
        [Browsable(false)]
        public short ObID { get { return obid; } set { obid = value; } }

        private byte ver = 1;
        [Browsable(false)]
        public byte Ver { get { return ver; } set { ver = value; } }

        /// <summary>
        /// Writes fields in the exact order RetriveData reads them; a change to one method needs
        /// the same change in the other.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            w.Write(MyTexture.Key);
            w.Write(Name);
            w.Write((int)Collision);
            w.Write(IsAlive);
            w.Write(ObiectColor);
            w.Write(Position);
            w.Write(SceneLayer);
            w.Write(Scale);
            w.Write(AreaWidth);
            w.Write(AreaHeight);
            w.Write((int)(MySound));
            w.Write(KomunikatWlaczony);
            w.Write(Komunikat);

        }

        public void RetriveData(SerializerReader r)
        {
            // Reading starts at the version byte, so the reader must already be past the ObID
            // short that SaveData writes first; the version value is discarded.
            r.ReadByte();
            string texturekey = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(texturekey);
            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            IsAlive = r.ReadBool();
            ObiectColor = r.ReadColor();
            Position = r.ReadVector2();
            SceneLayer = r.ReadInt();
            // LocalBound and frame sizes are rebuilt from the loaded texture rather than stored.
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
            Scale = r.ReadFloat();
            AreaWidth = r.ReadInt();
            AreaHeight = r.ReadInt();
            MySound = (ESoundType)r.ReadInt();
            KomunikatWlaczony = r.ReadBool();
            Komunikat = r.ReadString();

            // The level comes from the serializer's level being loaded, not from the stream.
            level = GameSerializer.LoadLevel;
        }

        #endregion
    }
}
