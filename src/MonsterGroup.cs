/*
 * A moving hazard that waits for a delay, optionally only while a numbered switch is on, and then
 * travels vertically by Velocity.Y each update. During play it also keeps its X at the camera's
 * horizontal centre. Touching it kills the player, and it reports a hit from a bolt; it draws only
 * a particle effect plus three dynamic lights spread across its width. ChangeParametrs captures
 * its start point, and RestartElement and edit mode restore it. SaveData and RetriveData store its
 * settings in a versioned record, and Clone rebuilds the particle and lights for the copy.
 */
#region Using clousers
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace Cleaner
{
    [Serializable]
    public class MonsterGroup:AControlObiect,IObiect,ICloneable,IGameSerializable
    {
        /// <summary>
        /// The level whose current world's switch list is searched for SwitchNumber. It is taken
        /// from the editor or the loader and must be set before Update reaches GetSwitchParam.
        /// </summary>
        public Level level;

        /// <summary>
        /// Passed to the player's PrepareDie on contact. It starts true and stays true for records
        /// older than version 3.
        /// </summary>
        private bool autozabijanie = true;
        private Vector2 StartupPoint;
        /// <summary>
        /// Seconds to wait before motion begins. CurrentTime accumulates elapsed time against it,
        /// and IsStarted latches once it is reached.
        /// </summary>
        private float delaytime;
        private float CurrentTime;
        private bool IsStarted;
        private Vector2 velocity = new Vector2(0,-1);
        private int switchnumber;
        private bool switchreaction;
        /// <summary>
        /// Cached index into the current world's Switchers. It starts at 0 and is -1 after a failed
        /// search, which triggers a new search on each update.
        /// </summary>
        private int MyID;
        private bool SwitchOn;
        ObiectPointParticle Myparticle;

        public const string ThisObiectGroup = "ControlObiects";
         public const string ThisClassName = "MonsterGroup";
        public const int ThisID = 18;
        [Category("Informacje o Obiekcie"), Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group
        {
            get
            {
                return ThisObiectGroup;
            }
        }

        [Category("Informacje o Obiekcie"), Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName
        {
            get
            {
                return ThisClassName;
            }
        }
        [Category("Informacje o Obiekcie"), Description("Unikalny numer Obiektu")]
        public int ID
        {
            get
            {
                return ThisID;
            }
        }
        [Category("Informacje o Obiekcie"), Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name
        {
            get;set;
        }
        [Description("Okresla numer przelacznika na jaki reaguje ten obiekt"), Category("Parametry Obiektu")]
        public int SwitchNumber
        {
            get
            {
              return switchnumber;
            }
            set
            {
              	switchnumber = value;
            }
        }
        [Category("Auto Zabijanie"), Description("TRUE - obiekt zabija nawet w trybie EasyMode")]
        public bool AutoZabijanie
        {
            get
            {
            	return autozabijanie;
            }
            set
            {
            	autozabijanie = value;
            }
        }
        [Description("TRUE - ten obiekt reaguje na przelacznik jesli jest w stanie ON"), Category("Parametry Obiektu")]
        public bool SwitchReaction
        {
            get
            {
            	return switchreaction;
            }
            set
            {
            	switchreaction = value;
            }
        }
        [Description("Opuznienie obiektu"), Category("Parametry Obiektu")]
        public float DelayTime
        {
            get
            {
            	return delaytime;
            }
            set
            {
            	delaytime = value ;
            }
        }
        [Category("Parametry Obiektu"), Description("Predkosc tego obiektu. X: odpowiada za os X, Y: odpowiada za os Y")]
        public Vector2 Velocity
        {
            get
            {
            	return velocity;
            }
            set
            {
            	velocity = value ;
            }
        }

        /// <summary>
        /// Three lights, created by CreateLight and repositioned on each update by UpdateLight.
        /// </summary>
        public List<Light> MyLights;

        public MonsterGroup()
        {
        	// Leaves every other field unset; Clone fills them in afterwards.
        	mytexture=null;
            Name="Pusty obiekt";
        }

        public MonsterGroup(string _TextureKey,MemoryMenager _Memory,string _Name, Vector2 _Position)
        {
        	IsAlive = true;
            IsHiden = false;
            MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            Name = _Name;
            Position = _Position;
          	SceneLayer = 4;
            Collision = ECollisionType.PlayerDie;
            ObiectColor = Color.White;
            MyEffect = SpriteEffects.None;
            LocalBound = new Rectangle(mytexture.CollisionX,mytexture.CollisionY,mytexture.CollisionWidth,mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
          
            Myparticle = ObiectPointParticle.GetParticle(EObiectParticle.GoniacaLava,this,GameServices.StaticMemory);
            // Objects built here link to the level open in the editor; loaded objects get the
            // loader's level in RetriveData.
            level = EditorControl.EditedLevel;
            CreateLight();
            // Moves the emitter up by the texture's centre Y, the same amount RectArea subtracts
            // for its top edge.
            Myparticle.Offest = new Vector2(0, -MyTexture.Center.Y);
        }
        public  override Rectangle RectArea
        {
            get
            {
                return new Rectangle((int)(Position.X - MyTexture.Center.X), (int)(Position.Y - MyTexture.Center.Y), MyTexture.FrameWidth, MyTexture.FrameHeight);
            }
        }

        public override void RestartElement()
        {
          	// Returns to the captured start point and clears the delay timer, start latch and
          	// switch state, so the delay runs again from zero.
          	Position = StartupPoint;
            CurrentTime = 0;
            IsStarted = false;
            SwitchOn = false;
            Myparticle.InitializeParticleSystem();
        }

        public override void Update(MyGameTime time, bool parametr)
        {
            float elapsed = (float)time.ElapsedGameTime.TotalSeconds;
          	// In edit mode the object is pulled back to its start on every update. The steps below
          	// can still move it by one velocity step before the next reset, and X is not taken
          	// from the camera, so it stays near StartupPoint.
          	if (EditorControl.GameMode == EGameMode.EditMode)
            {
                  	Position = StartupPoint;
                    CurrentTime = 0;
                    IsStarted = false;
            }
            GetSwitchParam();
            // With SwitchReaction, the delay and the motion advance only while the matched switch
            // is on. CurrentTime is not cleared when the switch turns off, so the remaining delay
            // carries over, and an object that has already started simply pauses.
            if (SwitchReaction)
            {
              	if (SwitchOn)
                {
                    if (!IsStarted)
                    {
                        // For example, DelayTime 2 at about 60 updates a second starts motion
                        // after roughly 120 updates, and a DelayTime of 0 starts it on the first
                        // update.
                        CurrentTime += elapsed;
                        if (CurrentTime >= DelayTime)
                        {
                            CurrentTime = 0;
                            IsStarted = true;
                        }
                    }
                    if (IsStarted)
                    {
                        if (EditorControl.GameMode ==EGameMode.GameMode)
                        {    
                            // X is set to the camera's horizontal centre, so velocity.X is never
                            // applied. Y moves by velocity.Y per update, not per second, so the
                            // default (0,-1) rises one unit each update regardless of frame time.
                            position.X = Camera.CurrentCamera.VirtualCamera.X + Camera.CurrentCamera.VirtualCamera.Width/2;
                        }
                        position.Y += velocity.Y;   

                    }
                }
            }
            else
            {
            	if (!IsStarted)
                {
                    CurrentTime += elapsed;
                    if (CurrentTime >= DelayTime)
                    {
                        CurrentTime = 0;
                        IsStarted = true;
                    }
                }
                if (IsStarted)
                {
                    if (EditorControl.GameMode == EGameMode.GameMode)
                    {    
                        position.X = Camera.CurrentCamera.VirtualCamera.X + Camera.CurrentCamera.VirtualCamera.Width/2;
                    }
                    position.Y += velocity.Y;
                }
            }
            // Only with the flag set does the object register with the scene for drawing and
            // advance its particles and lights.
            if (parametr)
            {
            Scene.AddObject(this);
            Myparticle.Update(time,true);
            UpdateLight(time);
            }
        }
        public override void Draw(MyGameTime time)
        {
            // Only the particle effect is drawn; the texture supplies geometry alone.
            Myparticle.Draw(time);
        }

        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool isdie=false;
            // Players go through PlayerCollision. Any other collider is told the depth and this
            // object's collision type, and only an overlapping bolt makes the method return true.
            if (_Collider.Collision == ECollisionType.Player)
            {
              	isdie = PlayerCollision(_Collider);
            }
            else
            {
            	Rectangle rect = BoundingRectangle;
                        Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, rect);
                        if ((_Collider.Collision == ECollisionType.Bolt)&&(depth!=Vector2.Zero)) { isdie = true; }
                        _Collider.CollisionAct(this.Collision, depth);
            }
            return isdie;
        }

        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            Player myplayer = (Player)_Collider;
            bool isplayerdie = false;
            Rectangle rect = BoundingRectangle;
            // The player is killed only when the boxes overlap and it is still alive. CollisionAct
            // is called in every case, with a zero depth when the boxes are apart.
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, rect);
            if ((depth != Vector2.Zero) && (myplayer.IsAlive))
            {
                myplayer.PrepareDie(AutoZabijanie);
                isplayerdie = true;
            }
            myplayer.CollisionAct(this.Collision, depth);
            return isplayerdie;
        }
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
            
        }
    public void GetSwitchParam()
        {
          	// Reuses the cached index while it is in range and still points at a switch with this
          	// SwitchNumber; otherwise FindId searches again.
          	if (MyID >=0)
            {
            	if ((MyID < level.LevelWorlds[(int)level.WorldType].Switchers.Count))
                {
                  	if (level.LevelWorlds[(int)level.WorldType].Switchers[MyID].SwitchNumber == SwitchNumber)
                    {
                        bool objon = level.LevelWorlds[(int)level.WorldType].Switchers[MyID].IsOn;
                        SwitchOn = objon;
                    }
                    else
                    {
                        FindId();
                    }
                }
                else
                {
                    FindId();
                }
            }
            else
            {
                FindId();
            }
        }
    public void FindId()
        {
          	// Takes the first switch with a matching number. If none matches, MyID stays -1 and
          	// SwitchOn keeps its previous value.
          	MyID = -1;
            for (int i = 0; i < level.LevelWorlds[(int)level.WorldType].Switchers.Count; i++)
            {
                if (level.LevelWorlds[(int)level.WorldType].Switchers[i].SwitchNumber == SwitchNumber)
                {
                    MyID = i;
                    bool objon = level.LevelWorlds[(int)level.WorldType].Switchers[i].IsOn;
                    SwitchOn = objon;
                    return;
                }
            }
        }

        public void CreateLight()
        {
            MyLights = new List<Light>();
            for (int i = 0; i < 3; i++)
            {
                Light L = Light.GetDynamicLight(this, "Effects.light_05", 1, Color.White);
                MyLights.Add(L);
            }
        }
        public void UpdateLight(MyGameTime time)
        {
            for (int i = 0; i < MyLights.Count; i++)
            {
                // Lights sit at the object's Y and at X minus, at, and plus the texture centre X.
                // For example, X 100 and centre 32 give 68, 100 and 132.
                MyLights[i].Position = new Vector2(this.position.X + (-mytexture.Center.X + i * mytexture.Center.X), this.Position.Y);
                MyLights[i].Update(time, true);
            }
        }


        public override void ChangeParametrs()
        {
          	// Captures the current position as the start point that RestartElement and edit mode
          	// return to; Clone and RetriveData also set it.
          	StartupPoint = Position;
        }
        #region ICloneable Members

        public object Clone()
        {
            // The copy gets its own particle and lights bound to itself. Its switch index, timer
            // and start latch stay at their defaults, so it begins waiting from zero.
            MonsterGroup newobiect = new MonsterGroup();
            newobiect.IsAlive = true;
            // Clones start hidden, as loaded objects do.
            newobiect.IsHiden = true;
            newobiect.velocity = this.velocity;
            newobiect.MyTexture = MyTexture;
            newobiect.Name = Name;
            newobiect.Position = Position;
            newobiect.SceneLayer = SceneLayer;
            newobiect.Collision = this.Collision;
            newobiect.ObiectColor = this.ObiectColor;
            newobiect.LocalBound = this.LocalBound;
            newobiect.FrameHeight = this.FrameHeight;
            newobiect.FrameWidth = this.FrameWidth;
            newobiect.MyEffect = this.MyEffect;
            newobiect.StartupPoint = this.StartupPoint;
            newobiect.delaytime = this.delaytime;
            newobiect.level = this.level;
            newobiect.Myparticle = ObiectPointParticle.GetParticle(EObiectParticle.GoniacaLava, newobiect, GameServices.StaticMemory);
              	newobiect.CreateLight();
            newobiect.SwitchNumber = this.SwitchNumber;
            newobiect.SwitchReaction = this.SwitchReaction;
            newobiect.Myparticle.Offest = new Vector2(0, -MyTexture.Center.Y);
            newobiect.AutoZabijanie = AutoZabijanie;
            return newobiect;
        }

        #endregion
        /// <summary>
        /// ObID and Ver are the first two values SaveData writes; Ver 3 marks records that carry
        /// AutoZabijanie.
        /// </summary>
        public short obid = 46;
        byte ver=3;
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

        #region IGameSerializable Members

        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
              	w.Write(Ver);
            // The key is written without a null check, so MyTexture must be set. Position is not
            // saved, only StartupPoint, and loading places the object there.
            w.Write(MyTexture.Key);
            w.Write(Name);
            w.Write((int)Collision);
            w.Write(ObiectColor);
            w.Write(StartupPoint);
            w.Write(SceneLayer);
            w.Write((int)MyEffect);
            w.Write(DelayTime);
            w.Write(Velocity);
            w.Write(switchnumber);
            w.Write(switchreaction);
            w.Write(AutoZabijanie);
        }

        public void RetriveData(SerializerReader r)
        {
            // The version is read first; the ObID that SaveData writes before it is not read here.
            // The remaining fields are read in the order they were written.
            byte myver = r.ReadByte();
            string key = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(key);
            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
            IsAlive = true; IsHiden = true;
            this.ObiectColor = r.ReadColor();
            this.StartupPoint = r.ReadVector2();
            position = StartupPoint;
            this.SceneLayer = r.ReadInt();
            this.MyEffect = (SpriteEffects)r.ReadInt();
            this.DelayTime = r.ReadFloat();
            this.Velocity = r.ReadVector2();
              	// Geometry is derived from the texture loaded by key above, as the constructor
              	// does.
              	LocalBound = new Rectangle(mytexture.CollisionX,mytexture.CollisionY,mytexture.CollisionWidth,mytexture.CollisionHeight);
              	FrameHeight = MyTexture.FrameHeight;
              	FrameWidth = MyTexture.FrameWidth;
            Myparticle = ObiectPointParticle.GetParticle(EObiectParticle.GoniacaLava, this, GameServices.StaticMemory);
            Myparticle.Offest = new Vector2(0, -MyTexture.Center.Y);
            level = GameSerializer.LoadLevel;
            this.CreateLight();
            // Switch fields exist only from version 2, and AutoZabijanie only from version 3. A
            // version 1 record keeps the field defaults: switch number 0, no switch reaction, and
            // AutoZabijanie true.
            if (myver>=2)
            {
              	this.switchnumber = r.ReadInt();
            	this.switchreaction = r.ReadBool();
            }
            if (myver>=3)
            {
            	this.AutoZabijanie = r.ReadBool();
            }
        }

        #endregion
    }
}
