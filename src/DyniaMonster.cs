/*
 * Drives a pumpkin-like monster that follows a path of RecordUnit samples, and lets the editor
 * record and replay that path. In edit mode, Update follows recordmode: Record starts a fresh
 * path, Pause and Resume switch between Pause and Recording, Play loops over the samples, and Stop
 * returns the object to its startup position. In game mode, Update steps CurrentFrame through
 * ObiectPatch in the way State selects. Both modes keep the current sample in MyRecordUnit, which
 * Draw and DetectDirection read. CollisionDetect makes a touched live player start dying. SaveData
 * and RetriveData keep the same field order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;
namespace Cleaner
{
    public class DyniaMonster : ARecorderCreature,IGameSerializable,IObiect,ICloneable
    {
    #region ATRYBUTY OBIEKTU

        public const string ThisObiectGroup = "Creatures";
        /// <summary>
        /// Nazwa tej klasy. Identyfikator w Edytorze
        /// </summary>
        public const string ThisClassName = "DyniaMonster";
        /// <summary>
        /// Id tej klasy
        /// </summary>
        public const int ThisID = 16;


        /// <summary>
        /// id Grupy
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }

        /// <summary>
        /// nazwa klasy w stringu
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName
        {
            get { return ThisClassName; }
        }
        /// <summary>
        /// numer id klasy
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID
        {
            get { return ThisID; }
        }
        /// <summary>
        /// Nazwa obiektu
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }

        private EPlayState state;
        /// <summary>
        /// Stan tego obiektu
        /// </summary>
        [Category("Zasieg Szybkosc")]
        [Description("Typ reakcji potwora podczas animacji")]
        public EPlayState State
        {
            get { return state; }
            set { state = value; }
        }

    #endregion
    #region ATRYBUTY DZIEDZICZONE

        /// <summary>
        /// Granice prostokata odpowiadajacego za wspolczesne polozenie tekstury i jej animacji
        /// </summary>
        public override Rectangle RectArea
        {
            get
            {
                // Position marks the frame's center, so the rectangle starts one FrameCenter back
                // from it. For example, Position (100,80), center (16,24) and a 32x48 frame give
                // the rectangle (84,56,32,48).
                Vector2 _Center = AniPlayer.PlayedAnimation.FrameCenter;
                return new Rectangle((int)(Position.X - _Center.X), (int)(Position.Y - _Center.Y),
                    AniPlayer.PlayedAnimation.FrameWidth, AniPlayer.PlayedAnimation.FrameHeight);
            }
        }

        #endregion
    #region ATRYBUTY KLASY OB.SPECIALIZACJI


        /// <summary>
        /// Defaults to true. A save older than version 2 does not carry this value, so loading one
        /// keeps the default.
        /// </summary>
        private bool autozabijanie = true;
        /// <summary>
        /// TRUE - obiekt zabija nawet w trybie EasyMode
        /// </summary>
        [Category("Auto Zabijanie")]
        [Description("TRUE - obiekt zabija nawet w trybie EasyMode")]
        public bool AutoZabijanie
        {
            get {
                return autozabijanie;
            }
            set {
                autozabijanie = value;
            }
        }

        /// <summary>
        /// aktualny level na ktorym lezy
        /// </summary>
        private Level level;


        /// <summary>
        /// Index into ObiectPatch used in game mode. In ObiectAnimation it can run backwards and
        /// briefly hold -1 before it is clamped.
        /// </summary>
        int CurrentFrame;
        /// <summary>
        /// Separate index for editor playback, so replaying in the editor does not disturb the
        /// game-mode index.
        /// </summary>
        int PlayFrame;
        /// <summary>
        /// Current path sample. Draw takes its position from here, and DetectDirection takes its
        /// facing from here.
        /// </summary>
        RecordUnit MyRecordUnit;
        #endregion
    #region METODY
        /// <summary>
        /// Returns the monster to its alive, unplayed state at the startup position and forward
        /// playback direction. The recorded path itself is kept.
        /// </summary>
        public override void RestartElement()
        {
            ImDying = false;
            CurrentFrame = 0;
            MyDirection = 1.0f;
            MyRecordUnit = new RecordUnit(StartupPosition, velocity, direction);
            position = MyRecordUnit.Position;
        }


        /// <summary>
        /// +1 steps forward through the path and -1 steps back. Only the ObiectAnimation state
        /// flips it.
        /// </summary>
        private float MyDirection = 1.0f;
        /// <summary>
        /// Aktualizuje czas w celu synchronucznych animacji
        /// </summary>
        /// <param name="time">czas</param>
        /// <param name="parametr">CZY MOZE AKTUALIZOWA CZAS</param>
        public override void Update(MyGameTime time, bool parametr)
        {
            // In the editor these per-tick resets undo any death or ping-pong progress, so each
            // return to game mode starts from frame 0, alive and moving forward.
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                           //Jezeli najedzie player to w trybie edycji odtwarzamy animacje jak w grze
                    ImDying = false;
                    CurrentFrame = 0;
                    MyDirection = 1.0f;
                            if (RecordMode == ERecordMode.None)
                            {
                                // With no record mode active, the monster just sits at its startup
                                // position.
                                MyRecordUnit = new RecordUnit(StartupPosition, velocity, direction);
                                position = MyRecordUnit.Position;
                            }
                            else
                            {
                                switch (recordmode)
                                {
                                    case ERecordMode.Stop:
                                        break;
                                    case ERecordMode.Recording:
                        #region RECORD MODE

                        // Each tick continues from the last recorded point, not from where the
                        // object is now. With OyMode or OxMode set, that axis is taken from the
                        // current Position instead.
                        Vector2 _RecPos = RecParametrs.RecordPosition;
                        if (RecParametrs.OyMode)
                        {
                            _RecPos.Y = Position.Y;
                        }
                        if (RecParametrs.OxMode)
                        {
                            _RecPos.X = Position.X;
                        }

                        // Advances one step along the record direction scaled by the record
                        // velocity.
                        _RecPos = _RecPos + RecParametrs.RecordDirection * RecParametrs.RecordVelocity;



                        position = _RecPos;
                        RecParametrs.RecordPosition = _RecPos;
                        // Every recording tick appends one sample, so the path holds one entry per
                        // Update call. The camera follows the new point.
                        ObiectPatch.Add(new RecordUnit(_RecPos, RecParametrs.RecordVelocity, RecParametrs.RecordDirection));
                        MyRecordUnit =  new RecordUnit(_RecPos, RecParametrs.RecordVelocity, RecParametrs.RecordDirection);
                        level.MyCamera.SetEditorPosition(_RecPos);

                        #endregion
                                        break;
                                    case ERecordMode.Play:
                                        // Playback loops: after the last sample, PlayFrame wraps
                                        // to 0. An empty path falls back to the startup sample.
                                        if (ObiectPatch.Count > 0)
                                        {
                                            if (PlayFrame >= ObiectPatch.Count)
                                            {
                                                PlayFrame = 0;
                                            }
                                            GetFrame(PlayFrame);
                                            position = MyRecordUnit.Position;
                                            level.MyCamera.SetEditorPosition(MyRecordUnit.Position);
                                            PlayFrame++;

                                        }
                                        else
                                        {
                                            MyRecordUnit = new RecordUnit(StartupPosition, velocity, direction);
                                        }

                                        break;
                                    case ERecordMode.Pause:
                                        // Freezes the current spot as the sample, keeping the
                                        // recording velocity and direction so Resume continues
                                        // from there.
                                        MyRecordUnit = new RecordUnit(position, RecParametrs.RecordVelocity, RecParametrs.RecordDirection);
                                        break;
                                    default:
                                        break;
                                }
                                
                            }

            }
            else
            {
                
           

            // With no recorded path, the monster stays at its startup position whatever State is.
            if (ObiectPatch.Count > 0)
            {
                switch (State)
                {
                    case EPlayState.ObiectDie:

                        // The monster plays the path once and then is marked dying, after which
                        // Draw and CollisionDetect ignore it. The index wraps to 0 but ImDying
                        // stays true until RestartElement or edit mode clears it.
                        if (CurrentFrame >= ObiectPatch.Count) { ImDying = true; CurrentFrame = 0; }
                        GetFrame(CurrentFrame);

                        position = MyRecordUnit.Position;
                        CurrentFrame++;
                        break;
                    case EPlayState.ObiectStop:
                        // The index keeps growing and is clamped back each tick, so the monster
                        // rests on the last sample. With 3 samples it shows 0, 1, 2, 2, 2 and so
                        // on.
                        if (CurrentFrame >= ObiectPatch.Count) { CurrentFrame = ObiectPatch.Count-1; }
                        GetFrame(CurrentFrame);
                        position = MyRecordUnit.Position;

                        CurrentFrame++;
                        break;
                    case EPlayState.ObiectLoop:
                        // Wraps to the first sample after the last, so the path repeats endlessly.
                        if (CurrentFrame >= ObiectPatch.Count) { CurrentFrame = 0; }
                        GetFrame(CurrentFrame);
                        position = MyRecordUnit.Position;

                        CurrentFrame++;

                        break;
                    case EPlayState.ObiectAnimation:
                        // Ping-pong playback. With 3 samples it shows 0, 1, 2, 2, 1, 0, 0, 1 and
                        // so on, since each end sample is shown twice when the direction turns.
                        if (CurrentFrame >= ObiectPatch.Count) { CurrentFrame = ObiectPatch.Count-1;MyDirection = -1.0f; }
                        if (CurrentFrame < 0) { CurrentFrame = 0; MyDirection = 1.0f; }
                        GetFrame(CurrentFrame);

                        // On the way back the sample's direction is negated, so DetectDirection
                        // flips the sprite to face the way it now moves.
                        MyRecordUnit.Direction *= MyDirection;
                        position = MyRecordUnit.Position;
                        if (MyDirection >= 0)
                        {
                            CurrentFrame++;
                        }
                        else
                        {
                            CurrentFrame--;
                        }
                        break;
                        
                }
                
            }
            else
            {
                MyRecordUnit = new RecordUnit(StartupPosition, velocity, direction);
                position = MyRecordUnit.Position;
            }

            }


            // Only when the caller allows it does the animation clock advance and the monster
            // register itself with the scene.
            if (parametr)
            {
                AniPlayer.UpdatePlayer(time);
                Scene.AddObject(this);
            }
        }

        public override void Draw(MyGameTime time)
        {
            // A monster that has finished its ObiectDie path is no longer drawn.
            if (ImDying) { return; }

            // The sprite faces the current sample's direction, so facing is decided anew at each
            // draw.
            DetectDirection();

            if (RecordMode == ERecordMode.None)
            {
                AniPlayer.Draw(time, MyRecordUnit.Position, myeffect,ObiectColor, 1.0f, 0.0f);
                
            }
            else
            {
                AniPlayer.Draw(time, MyRecordUnit.Position, myeffect, ObiectColor, 1.0f, 0.0f);
            }
        }



        /// <summary>
        /// Does not check bounds, so callers must keep index within 0 to ObiectPatch.Count - 1.
        /// </summary>
        public void GetFrame(int index)
        {
            MyRecordUnit = ObiectPatch[index];
        }


        public void DetectDirection()
        {
            // Negative X movement mirrors the sprite. Zero or positive X draws it unflipped.
            if (MyRecordUnit.Direction.X < 0)
            {
                MyEffect = SpriteEffects.FlipHorizontally;
            }
            else
            {
                MyEffect = SpriteEffects.None;
            }
        }



        /// <summary>
        /// Starts a new recording from scratch. The previous path is replaced by an empty list, and
        /// recording restarts at StartupPosition with the object's own velocity and direction.
        /// </summary>
        public override void Record()
        {
            ObiectPatch = new List<RecordUnit>();
            CurrentFrame = 0;
            PlayFrame = 0;
            MyRecordUnit = new RecordUnit(StartupPosition, velocity, direction);
            RecParametrs = new RecordParametrs(StartupPosition, direction, velocity);
            this.recordmode = ERecordMode.Recording;
            position = StartupPosition;
        }

        /// <summary>
        /// Rewinds both indexes so playback starts at the first sample. The path is left unchanged.
        /// </summary>
        public override void Play()
        {
            CurrentFrame = 0;
            PlayFrame = 0;
            position = StartupPosition;
            recordmode = ERecordMode.Play;
        }

        public override void Pause()
        {
            recordmode = ERecordMode.Pause;
        }
        /// <summary>
        /// Only switches the mode back. Recording carries on from RecParametrs.RecordPosition,
        /// which Pause left untouched.
        /// </summary>
        public override void Resume()
        {
            recordmode = ERecordMode.Recording;
        }


        /// <summary>
        /// Leaves record mode and rewinds, but keeps the path so game mode can still follow it.
        /// </summary>
        public override void Stop()
        {
            CurrentFrame = 0;
            PlayFrame = 0;
            position = StartupPosition;
            recordmode = ERecordMode.None;
        }

        public override void ChangeParametrs()
        {
            // Moving the object in the editor sets its startup position only while no recording or
            // playback is active.
            if (recordmode == ERecordMode.None)
            {
                StartupPosition = position;
            }
        }

        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            #region KOLIZJA
            bool _ReturnState = false;
            // A dying monster neither hurts nor reports anything.
            if (ImDying == false)
            {




                if (_Collider.Collision == ECollisionType.Player)
                {
                    _ReturnState = PlayerCollision(_Collider);
                }
                else
                {
                    // For non-player colliders, the overlap depth is computed from both bounding
                    // rectangles. A zero vector means no overlap.
                    Rectangle _CurrentRectangle = BoundingRectangle;
                    Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, _CurrentRectangle);


                    if (_Collider.Collision == ECollisionType.Bolt)
                    {
                        if (depth != Vector2.Zero)
                        {
                            // A bolt that overlaps returns true, which tells the caller about the
                            // hit.
                            _ReturnState = true; // Sygnal do obiektu ze zostal wystrzelony ze strony gracza
                        }

                    }

                    // The collider is informed even when depth is zero, so it always receives this
                    // monster's collision type.
                    _Collider.CollisionAct(Collision, depth);
                }
            }
            #endregion

            return _ReturnState;
        }


        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            #region PLAYER COLLISION DETECTION
            // The cast requires that any collider reporting ECollisionType.Player is a Player
            // instance.
            Player _TmpPlayer = (Player)_Collider;
            bool _ReturnState = false;
            Rectangle _CurrentRectangle = BoundingRectangle;


            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, _CurrentRectangle);
            if (depth != Vector2.Zero)
            {
                if (_TmpPlayer.IsAlive)
                {
                    // AutoZabijanie is passed to the player, and true lets the monster kill even
                    // in easy mode. Only a player that is still alive is affected and counts as a
                    // hit.
                    _TmpPlayer.PrepareDie(AutoZabijanie);
                    _ReturnState = true; // Sygnal do obiektu ze zostal wystrzelony ze strony gracza
                }
            }

            // The player is informed of the contact whether or not the rectangles overlap.
            _TmpPlayer.CollisionAct(Collision, depth);

            #endregion


            return _ReturnState;
        }
        /// <summary>
        /// Nothing reacts to being hit, so this monster is never pushed or damaged.
        /// </summary>
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {

        }

        /// <summary>
        /// Must run before RectArea, Draw or Clone, since they all read myanimation or AniPlayer.
        /// Each call replaces the animation player, so playback restarts.
        /// </summary>
        public void LoadTextures(string _TextureKey, MemoryMenager _Memory)
        {
            myanimation = new Animation(_TextureKey, _Memory, true);
            LocalBound = myanimation.LocalBound;
            FrameWidth = myanimation.FrameWidth;
            FrameHeight = myanimation.FrameHeight;
            FrameCenter = myanimation.FrameCenter;
            AniPlayer = new AnimationPlayer();
            AniPlayer.PlayAnimation(myanimation);
        }


        #endregion


        /// <summary>
        /// Resets the path to empty and sets both the current sample and the recording parameters
        /// to the startup position.
        /// </summary>
        public void PrepareParametrs()
        {
            MyRecordUnit = new RecordUnit(StartupPosition, velocity, direction);
            ObiectPatch = new List<RecordUnit>();
            RecParametrs = new RecordParametrs(StartupPosition, direction, velocity);
        }



        /// <summary>
        /// The clone reloads its texture by key from GameServices.StaticMemory and starts with
        /// recordmode None. Because PrepareParametrs runs after the copy, the clone's path starts
        /// empty rather than sharing ObiectPatch.
        /// </summary>
        public object Clone()
        {
            DyniaMonster _DyniaMonster = new DyniaMonster();
            _DyniaMonster.LoadTextures(myanimation.MyTexture.Key, GameServices.StaticMemory);
            _DyniaMonster.Name = Name;
            _DyniaMonster.StartupPosition = StartupPosition;
            _DyniaMonster.Position = Position;
            _DyniaMonster.CurrentTime = CurrentTime;
            _DyniaMonster.Velocity = Velocity;
            _DyniaMonster.Collision = Collision;
            _DyniaMonster.LocalBound = LocalBound;
            _DyniaMonster.FrameHeight = FrameHeight;
            _DyniaMonster.FrameWidth = FrameWidth;
            _DyniaMonster.ImDying = false;
            _DyniaMonster.IsAlive = true;
            _DyniaMonster.IsHiden = true;
            _DyniaMonster.ObiectColor = ObiectColor;
            _DyniaMonster.SceneLayer = SceneLayer;
            _DyniaMonster.direction = direction;
            _DyniaMonster.recordmode = ERecordMode.None;
            _DyniaMonster.PrepareParametrs();
            _DyniaMonster.level = level;
            _DyniaMonster.State = state;
            _DyniaMonster.AutoZabijanie = AutoZabijanie;
            return (_DyniaMonster);
        }

#region KONSTRUKTORY
        /// <summary>
        /// Leaves textures unloaded. Callers such as Clone must call LoadTextures before the object
        /// is used.
        /// </summary>
        public DyniaMonster()
        {
            Name = "None";
        }

        /// <summary>
        /// Tworzy nowy obiekt potwora
        /// </summary>
        /// <param name="_TextureKey">klucz do tekstury</param> 
        /// <param name="_Name">Nazwa</param> 
        /// <param name="_Position">Polozenie</param> 
        public DyniaMonster(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            // The collision rectangle and frame size loaded here are then overwritten from the
            // texture's own collision and frame data below.
            LoadTextures(_TextureKey, _Memory);
            Name = _Name;
            StartupPosition = _Position;
            position = StartupPosition;
            CurrentTime = 0.0f;
            Collision = ECollisionType.PureCreature;
            ObiectColor = Color.White;
            Velocity = new Vector2(1.0f, 0.0f);
            direction = new Vector2(1.0f, 0.0f);
            level = EditorControl.EditedLevel;
            ishiden = true;
            LocalBound = new Rectangle(myanimation.MyTexture.CollisionX, myanimation.MyTexture.CollisionY,
                                myanimation.MyTexture.CollisionWidth, myanimation.MyTexture.CollisionHeight);
            FrameHeight = myanimation.MyTexture.FrameHeight;
            FrameWidth = myanimation.MyTexture.FrameWidth;
            PrepareParametrs();
        }

        #endregion
    #region SAVE-LOAD
        /// <summary>
        /// Version 2 added AutoZabijanie to the saved data. RetriveData reads that field only for
        /// version 2 or newer.
        /// </summary>
        private byte ver = 2;
        /// <summary>
        /// Unikalny identyfikator- NIE WYSWIETLAC
        /// </summary>
        [Browsable(false)]
        public Int16 obid = (Int16)49;
        /// <summary>
        /// Unikalny identyfikator- NIE WYSWIETLAC
        /// </summary>
        [Browsable(false)]
        public Int16 ObID
        {
            get { return obid; }
            set { obid = value; }
        }

        /// <summary>
        /// Wersja zapisywana- NIE WYSWIETLAC
        /// </summary>
        [Browsable(false)]
        public byte Ver
        {
            get { return ver; }
            set { ver = value; }
        }

        /// <summary>
        /// Zapisuje obiekt w binarke
        /// </summary>
        /// <param name="w">writer z dokadnym miejscem</param>
        public void SaveData(SerializerWriter w)
        {
            // Field order here must match RetriveData exactly, since the reader has no field tags.
            // ObID is written first and is not read back by RetriveData, so the caller must
            // consume it before dispatching here.
            w.Write(ObID);
            w.Write(Ver);
            w.Write(this.myanimation.MyTexture.Key); w.Write(StartupPosition); w.Write(Name);
            w.Write(ObiectColor);w.Write((Int32)Collision); w.Write(SceneLayer); w.Write(Velocity); w.Write(Direction); 
            w.Write((Int32)State);
            w.Write(ObiectPatch); w.Write(AutoZabijanie); 
            
        }
        /// <summary>
        /// Wczytuje obiekt z binarki
        /// </summary>
        /// <param name="r">reader z dokladnym miejscem</param>
        public void RetriveData(SerializerReader r)
        {
            // The first byte read is the version, which means ObID was already consumed before
            // this call.
            byte _Ver =  r.ReadByte();
            // The texture is loaded immediately after its key is read. The frame data further down
            // depends on it.
            string _Key = r.ReadString(); LoadTextures(_Key, GameSerializer.MemoryType); StartupPosition = r.ReadVector2(); Name = r.ReadString();
            ObiectColor = r.ReadColor(); Collision = (ECollisionType)r.ReadInt(); SceneLayer = r.ReadInt(); Velocity = r.ReadVector2(); 
            Direction = r.ReadVector2(); 
            State = (EPlayState)r.ReadInt();
            ObiectPatch = r.ReadListRecordUnit();
            if (_Ver >= 2)
            {
                AutoZabijanie = r.ReadBool();
            }
            level = GameSerializer.LoadLevel;
            // After loading, the monster is alive, at its startup position and has no recording in
            // progress. Only the path and the static settings come from the file.
            IsAlive = true; IsHiden = true; Position = StartupPosition; CurrentTime = 0.0f;
            MyRecordUnit = new RecordUnit(StartupPosition, velocity, direction); RecParametrs = new RecordParametrs(StartupPosition, direction, velocity);
            LocalBound = new Rectangle(myanimation.MyTexture.CollisionX, myanimation.MyTexture.CollisionY,
                                myanimation.MyTexture.CollisionWidth, myanimation.MyTexture.CollisionHeight);
            FrameHeight = myanimation.MyTexture.FrameHeight;
            FrameWidth = myanimation.MyTexture.FrameWidth;
        }
        #endregion

    }

}
