/*
 * Runs a friendly creature that stands or wanders in a level, shows a bobbing question mark, and
 * holds a paged dialog with the player. LoadTextures picks one of three behaviours from which
 * texture keys exist: plain key, key plus "stand", or key plus "run". The resulting HelperType
 * decides whether Update applies gravity, collision and walking. Player contact through
 * CollisionDetect and PlayerCollision starts the dialog, and SetNextDialog pages through
 * MyDialogList, optionally teleporting the player at the end. SaveData and RetriveData use the
 * same field order. LoadTextures must succeed before Update or Draw, since both use the animation
 * player and question-mark texture it sets.
 */
#region using

using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Resources;
#endregion

namespace Cleaner
{
    /// <summary>
    /// Besides the constructors, instances are produced by Clone for placing copies, and by the
    /// parameterless constructor followed by RetriveData when loading.
    /// </summary>
    [Serializable]
    public class HelperMonster : APureCreature, ICloneable, IObiect, IGameSerializable, IObiectReaction
    {
        #region NAGŁÓWEK TEGO PLIKU
        /// <summary>
        /// These constants are what the Group, ClassName and ID properties report to the editor.
        /// </summary>
        public const string ThisObiectGroup = "Creatures";
        public const string ThisClassName = "HelperMonster";
        public const int ThisID = 16;
        #endregion

        #region Konstruktory
        /// <summary>
        /// Key of the last texture set that loaded; it is written only inside LoadTextures, so a
        /// key with no matching texture leaves the previous value in place.
        /// </summary>
        private string mytexture = "";
        /// <summary>
        /// Added to Vl once per second of game time in Update; at 50 the vertical speed reaches its
        /// cap of 7 after 0.14 s.
        /// </summary>
        public float Gravity = 50f;
        /// <summary>
        /// Position before the gravity step; if Y is unchanged after HandleCollision, the fall was
        /// cancelled by ground and Vl is zeroed.
        /// </summary>
        public Vector2 LastPosition = Vector2.Zero;
         /// <summary>
         /// Cached BoundingRectangle, refreshed at the start of HandleCollision and again after
         /// every tile that reports a hit.
         /// </summary>
         public Rectangle bound;
       private Level level;
       //pole bezpośrednie
        public float Vl  ;
        /// <summary>
        /// True only while HandleCollision runs, so CollisionAct reverses direction only for hits
        /// raised by that tile pass.
        /// </summary>
        private bool IsTileCollision;
        /// <summary>
        /// Replaced only by LoadTextures, so a creature whose textures never loaded keeps behaving
        /// as a static object.
        /// </summary>
        private EMonsterHelperType HelperType = EMonsterHelperType.Obiect;
         #region Konstruktory
        /// <summary>
        /// Leaves textures, animations and level unset, so LoadTextures or RetriveData must follow
        /// before the object is updated or drawn.
        /// </summary>
        public HelperMonster()
        {
            Name = "Pusty obiekt";
        }

        /// <summary>
        /// Textures load first because they set HelperType, animations and, for walkers, a random
        /// mode and direction. Timer ranges are in seconds, for example a stay of 2 to 5 s.
        /// Assigning DialogKey through its setter resolves the "default" dialog list.
        /// </summary>
        public HelperMonster(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position, Level _level)
        {
            LoadTextures(_TextureKey, _Memory);
            Name = _Name;
            StartupPosition = _Position;
            position = StartupPosition;
            CurrentTime = 0f;
            StayTime = new UnitRange(2f, 5f);
            RunTime = new UnitRange(5f, 10f);
            RespawnTime = new UnitRange(10f, 20f);
            CurrentStayTime = StayTime.RandomBetwen();
            CurrentRunTime = RunTime.RandomBetwen();
            CurrentRespawnTime = RespawnTime.RandomBetwen();
            Collision = ECollisionType.Impassable;
            ObiectColor = Color.White;
            Range = 4f;
            Velocity = 2f;
            level = _level;
            DialogKey = "default";
            Inicjalize();
        }

        /// <summary>
        /// Textures come from static memory in edit mode and dynamic memory otherwise. Stay, run
        /// and respawn times are drawn fresh from the copied ranges rather than copied, so copies
        /// do not move in step with the source.
        /// </summary>
        public object Clone()
        {
            HelperMonster copy = new HelperMonster();
            if (Scene.SceneMode == EGameMode.EditMode) copy.LoadTextures(MyTexture, GameServices.StaticMemory);
            else copy.LoadTextures(MyTexture, GameServices.DynamicMemory);
            copy.Name = Name;
            copy.StartupPosition = StartupPosition;
            copy.Position = Position;
            copy.CurrentTime = CurrentTime;
            // Run before StayTime and RunTime are copied; it only randomizes Mode, so the order
            // does not matter for the timers.
            copy.StartupMode();
            copy.StayTime = StayTime;
            copy.RunTime = RunTime;
            copy.CurrentStayTime = copy.StayTime.RandomBetwen();
            copy.CurrentRunTime = copy.RunTime.RandomBetwen();
            // HelperType was set by LoadTextures above, so this check reflects the copied
            // texture's type.
            if (copy.HelperType == EMonsterHelperType.StandRun) copy.RandomDirection();
            copy.Velocity = Velocity;
            copy.Collision = Collision;
            copy.IsAlive = true;
            copy.IsHiden = false;
            copy.ObiectColor = ObiectColor;
            copy.SceneLayer = SceneLayer;
            copy.Range = Range;
            copy.level = level;
            copy.RespawnTime = RespawnTime;
            copy.CurrentRespawnTime = copy.RespawnTime.RandomBetwen();
            copy.Scale = Scale;
            copy.DialogKey = DialogKey;
            copy.MySound = MySound;
            copy.DialogDistance = DialogDistance;
            copy.DialogAutomatyczny = DialogAutomatyczny;
            copy.TeleportPozycja = TeleportPozycja;
            copy.PlayerStartPosition = PlayerStartPosition;
            copy.Inicjalize();
            return copy;
        }

        #endregion
        #endregion

        #region Właściwości
        [CategoryAttribute("Informacje o Obiekcie"), DescriptionAttribute("Grupa do jakiej nalzey ten Obiekt")]
        public string Group { get { return ThisObiectGroup; } }

        [DescriptionAttribute("Nazwa klasy i jednoczescie identyfikator obiektu"), CategoryAttribute("Informacje o Obiekcie")]
        public string ClassName { get { return ThisClassName; } }

        [DescriptionAttribute("Unikalny numer Obiektu"), CategoryAttribute("Informacje o Obiekcie")]
        public int ID { get { return ThisID; } }

        [CategoryAttribute("Informacje o Obiekcie"), DescriptionAttribute("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }


        /// <summary>
        /// The setter loads from static memory in edit mode and from the serializer's memory in
        /// game mode; in any other mode the assignment is ignored. The getter returns the key only
        /// once it has loaded.
        /// </summary>
        [CategoryAttribute("Efekty tego obiektu"), DescriptionAttribute("Textura uzyta do tego obiektu")]
        public string MyTexture
        {
            set
            {
                if(Scene.SceneMode == EGameMode.EditMode) LoadTextures(value, GameServices.StaticMemory);
                else if (Scene.SceneMode == EGameMode.GameMode) LoadTextures(value, GameSerializer.MemoryType);               
            }
            get
            {
                return mytexture;
            }
        }
        #region Właściwości
        /// <summary>
        /// One window per creature, reused for every dialog; Update adds it to the scene interface
        /// each frame while a dialog runs.
        /// </summary>
        DialogWindow DlWindow = new DialogWindow();
        #endregion
        /// <summary>
        /// A key that resolves replaces both list and key. For a key that does not resolve, the
        /// current key is kept if it still resolves, otherwise both fall back to "default".
        /// Example: setting "x" while the key is a valid "intro" leaves "intro".
        /// </summary>
        [CategoryAttribute("Efekty tego obiektu"), DescriptionAttribute("Klucz dialogowy dla. Wpisz; default - jest to domyslny dialog")]
        public string DialogKey
        {
            set
            {
                DialogList temp = DialogSystem.GetDialog(value);

                if (temp != null)
                {
                    MyDialogList = temp;
                    dialogkey = value;
                }
                else
                {
                    temp = DialogSystem.GetDialog(dialogkey);

                    if (temp == null)
                    {
                        MyDialogList = DialogSystem.GetDialog("default");
                        dialogkey = "default";
                    }
                }
            }

            get
            {
                return dialogkey;
            }
        }

        /// <summary>
        /// Sound cue played each time SetNextDialog shows a page.
        /// </summary>
        [CategoryAttribute("Efekty tego obiektu"), DescriptionAttribute("Dzwiek zmiany tekstu dialogowego rozmowy")]
        public ESoundType MySound
        {
            set
            {
                mysound = value;
            }

            get
            {
                return mysound;
            }
        }

        /// <summary>
        /// Added to both the left and right side of the bounding rectangle in PlayerCollision; the
        /// default 100 widens the trigger zone by 200 in total, without changing its height.
        /// </summary>
        public int DialogDistance
        {
            set
            {
                dialogdistance = value;
            }

            get
            {
                return dialogdistance;
            }
        }

        /// <summary>
        /// Set when PlayerCollision starts a dialog and cleared by ResetDialog. While true, the
        /// creature stands still, faces the player and its window is updated.
        /// </summary>
        public bool DialogStarted;
        /// <summary>
        /// Index of the next entry SetNextDialog will show from MyDialogList.DialogLibrary.
        /// </summary>
        private int DialogIndex;

        [Browsable(false)]
        public bool AutoDelete
        {
            set
            {
                autodelete = value;
            }
            get
            {
                return autodelete;
            }
        }

        /// <summary>
        /// MyDialogList is chosen by the DialogKey setter. MyText is the entry shown last, which
        /// Update uses to anchor the window over its speaker.
        /// </summary>
        private DialogList MyDialogList;
        private DialogText MyText;

        /// <summary>
        /// When true, entering the trigger zone starts the dialog without the use key and locks the
        /// player's keyboard. The last page then teleports the player.
        /// </summary>
        [DescriptionAttribute("TRUE - diolog rozpoczyna sie automatycznie i koczy teleportem"), CategoryAttribute("Specjalne")]
        public bool DialogAutomatyczny
        {
            set { dialogautomatyczny = value; }
            get { return dialogautomatyczny; }
        }

        /// <summary>
        /// Teleport target, used only when an automatic dialog runs out of pages.
        /// </summary>
        [DescriptionAttribute("Po skonczeniu dialogu gracz jest teleportowany"), CategoryAttribute("Specjalne")]
        public Vector2 TeleportPozycja
        {
            set { teleportpozycja = value; }
            get { return teleportpozycja; }
        }

        /// <summary>
        /// When true, the teleport target also becomes the player's startup and return position.
        /// </summary>
        [DescriptionAttribute("TRUE - po telepotrcie gracz dostaje startowa pozycje teleportu"), CategoryAttribute("Specjalne")]
        public bool PlayerStartPosition
        {
            set { playerstartposition = value; }
            get { return playerstartposition; }
        }
        #region Właściwości
        private string dialogkey = "";
        private ESoundType mysound = ESoundType.HelperMonsterDialog;


        private int dialogdistance = 100;

        private bool autodelete = true;

        private bool dialogautomatyczny;

        private Vector2 teleportpozycja = Vector2.Zero;
        public bool playerstartposition;
        #endregion


        /// <summary>
        /// The marker is full opacity until a dialog starts, then drawn at half opacity outside
        /// dialogs and hidden during them. RestartElement and edit mode turn it back on.
        /// </summary>
        private bool QuestionEnabled  = true;
        private GameTexture QuestionTexture;
        /// <summary>
        /// Vertical bob of the marker, recomputed each Update.
        /// </summary>
        private float QuestionOffset;
        /// <summary>
        /// Per-instance phase added to the bob, so markers of different creatures do not move in
        /// unison.
        /// </summary>
        private float RandomOfset = GameHelper.RandomBetwen(10, 3000);
        #endregion

        #region Metoda
        /// <summary>
        /// Prostokąt tego obiektu
        /// </summary>
        public override Rectangle RectArea
        {
            // Frame rectangle scaled around the frame centre, so Position is the sprite's centre
            // point. Example: a 64×64 frame with centre (32,32), scale 1 and position (100,200)
            // gives (68,168,64,64).
            get
            {
                Vector2 tempcenter = AniPlayer.PlayedAnimation.FrameCenter;
                return new Rectangle((int)(Position.X - (int)(scale * tempcenter.X)),
                    (int)(Position.Y - (int)(scale * tempcenter.Y)), (int)(scale * (AniPlayer.PlayedAnimation.FrameWidth)), (int)(scale * (AniPlayer.PlayedAnimation.FrameHeight)));

            }
        }

        [CategoryAttribute("Typ kolizji jaki posiada ten obiekt"), DescriptionAttribute("Zeczywisty obszar kolizyjny tego Obiektu ")]
        public override Rectangle BoundingRectangle
        {
            // The LocalBound box inside the frame, scaled and placed relative to the frame's
            // top-left, with each value rounded up. Example: position (100,200), centre (32,32),
            // LocalBound (8,4,48,60) and scale 1 give (76,172,48,60).
            get
            {
                // Calculate bounds within texture and round them
                int left = (int)Math.Ceiling((double)(Position.X - scale * FrameCenter.X + scale * LocalBound.X));

                int top = (int)Math.Ceiling((double)(Position.Y - scale * FrameCenter.Y + scale * LocalBound.Y));

                int width = (int)Math.Ceiling((double)(scale * LocalBound.Width));
                int height = (int)Math.Ceiling((double)(scale * LocalBound.Height));

                return new Rectangle(left, top, width, height);


            }

        }



        /// <summary>
        /// Returns the creature to its spawn point with no fall speed and no dialog. Walkers get a
        /// random direction; others get Direction 0, which DetectDirection shows as facing right.
        /// StartupMode then overrides the IsStaying set above with a random mode.
        /// </summary>
        public override void RestartElement()
        {
            CurrentTime = 0f;
            Position = StartupPosition;
            Vl = 0;
            Mode = ECreature.IsStaying;
             ResetDialog();
             QuestionEnabled = true;
             if (HelperType == EMonsterHelperType.StandRun) RandomDirection();
             else { Direction = 0; DetectDirection(); }
             StartupMode();
        }
        public override void Update(MyGameTime time, bool parametr)
        {
            // Frame time in seconds, used for the mode timers and gravity.
            float ts = (float)time.ElapsedGameTime.TotalSeconds;

            #region Dodatkowe animacje
            // The phase advances 3.25 radians per second, and the offset swings by a quarter of
            // the marker's frame height. Example: a frame height of 32 gives ±8.
            double t = time.TotalGameTime.TotalSeconds * 3.25 + RandomOfset * 0.75f;
            QuestionOffset = (float)Math.Cos(t) * 0.25f * QuestionTexture.FrameHeight;
            #endregion

            #region Pozycja postaci dla dialogu
            // The mode timer only runs outside a dialog. During one it is held at 0 and Mode is
            // forced to staying, so walking resumes with a fresh timer afterwards.
            if (!DialogStarted) CurrentTime += ts;
            else
            {
                CurrentTime = 0;
                Mode = ECreature.IsStaying;
                // Creatures with a body turn towards the player, facing left when the player is at
                // or left of their X.
                if (HelperType != EMonsterHelperType.Obiect)
                {
                    if (level.MyPlayer.Position.X <= position.X)
                    {
                        Direction = -1;
                        DetectDirection();
                    }
                    else
                    {
                        Direction = 1f;
                        DetectDirection();
                    }
                }

                if (MyText != null)
                {
                    if (HelperType != EMonsterHelperType.Obiect)
                    {
                        if (MyText.Emiter == EDialogEmiter.NPC)
                        {
                            DlWindow.SetPosition(new Vector2(position.X, RectArea.Top) - Camera.World, myeffect);
                        }
                        else
                        {
                            DlWindow.SetPosition(new Vector2(level.MyPlayer.Position.X, level.MyPlayer.RectArea.Top - 10) - Camera.World, level.MyPlayer.PlayerSide);
                        }
                    }
                    else // Obiekt E/G
                    {
                        // Static objects never flip their own sprite, so the window's side is
                        // worked out from where the player stands.
                        SpriteEffects tempEffect = SpriteEffects.None;
                        if (level.MyPlayer.Position.X <= position.X)
                        {
                            tempEffect = SpriteEffects.FlipHorizontally;
                        }

                        if (MyText.Emiter == EDialogEmiter.NPC)
                        {
                            DlWindow.SetPosition(new Vector2(position.X, RectArea.Top) - Camera.World, tempEffect);
                        }
                        else
                        {
                            DlWindow.SetPosition(new Vector2(level.MyPlayer.Position.X, level.MyPlayer.RectArea.Top - 10) - Camera.World, level.MyPlayer.PlayerSide);
                        }
                    }
                }
            }
            #endregion

            //---------------------------------------------------
            // RUCH WEWNĘTRZNY NIEZALEŻY OD GRACZA
            #region RUCH i UPDATE


            if (Scene.SceneMode == EGameMode.EditMode) // Podczas edycji poziomu, wszystko ma stać
            {
                // In the editor everything is pinned to its spawn each frame, with dialog cleared
                // and the marker shown.
                CurrentTime = 0;
                Position = StartupPosition;
                Vl = 0;
                Mode = ECreature.IsStaying;
                ResetDialog();
                QuestionEnabled = true;
            }

            #region GRAWITACJA
            else if (HelperType != EMonsterHelperType.Obiect)
            {
                // Vl grows by Gravity per second but is applied per frame, capped at 7. Example:
                // at 60 fps, ts is about 0.0167 and Vl grows about 0.83 per frame, reaching 7
                // after about 9 frames.
                LastPosition = Position;
                Vl += ts * Gravity;
                if (Vl >= 7) Vl = 7;
                position.Y += Vl;

                // Force the vertical position to round, so it won't hover just above or below land
                position.Y = (float)Math.Round(position.Y);
            }
            #endregion
            #region USTAWIENIE TEXTUR DLA MODE ENEMY

            // Updatuj stan postaci
            // Mode zmienia się tylko wtedy gdy jest się w odległość RANGE tego pierwotnego miejsca
            switch (HelperType)
            {
                // Obiect and Stand both loop runanimation; for Stand that animation was loaded
                // from the "stand" texture.
                case EMonsterHelperType.Obiect:
                    {
                        AniPlayer.PlayAnimation(runanimation);
                        break;
                    }
                case EMonsterHelperType.Stand:
                    {
                        AniPlayer.PlayAnimation(runanimation);
                        break;
                    }
                case EMonsterHelperType.StandRun:
                    {
                        switch (Mode)
                        {
                            // When the stay time runs out, the creature starts walking in a random
                            // direction and a new stay time is drawn for next time.
                            case ECreature.IsStaying: // Sprawdza czy nie za daleko poszedł od swojej pierwotnej pozycji
                                {
                                    if (CurrentTime >= CurrentStayTime)
                                    {
                                        CurrentTime = 0f;
                                        Mode = ECreature.IsMove;
                                        RandomDirection();
                                        CurrentStayTime = StayTime.RandomBetwen();
                                    }

                                    // Animacje
                                    AniPlayer.PlayAnimation(stayanimation);
                                    break;
                                }

                            case ECreature.IsMove: // Sprawdza czy nie za daleko poszedł od swojej pierwotnej pozycji
                                {
                                    // When the run time runs out, the creature stops and turns
                                    // randomly. Otherwise it moves velocity units per frame, not
                                    // scaled by frame time.
                                    if (CurrentTime >= CurrentRunTime)
                                    {
                                        CurrentTime = 0f;
                                        Mode = ECreature.IsStaying;
                                        RandomDirection();
                                        CurrentRunTime = RunTime.RandomBetwen();
                                    }
                                    else
                                    {
                                        position.X += velocity * Direction;


                                        // Edge of the patrol zone in the current direction: Range
                                        // tile widths from the spawn X. Example: spawn 500, tile
                                        // width 32 and Range 4 give 372 to the left or 628 to the
                                        // right.
                                        float BorderValue = (StartupPosition.X + (AbTile.Width * Range) * Direction);
                                        if (Direction < 0) //Patrzenie w lewo
                                        {
                                            // Crossing the edge clamps the creature onto it and
                                            // turns it around, so it paces within the zone.
                                            if (position.X < BorderValue)
                                            {
                                                position.X = BorderValue;
                                                //Odwróc kierunek patrzeniam
                                                Direction = -Direction;
                                                DetectDirection();
                                            }
                                        }
                                        else //Patrzenie prawo
                                        {
                                            if (position.X > BorderValue)
                                            {
                                                position.X = BorderValue;
                                                //Odwróc kierunek patrzeniam
                                                Direction = -Direction;
                                                DetectDirection();
                                            }
                                        }
                                    }
                                    AniPlayer.PlayAnimation(runanimation);
                                    break; // Sprawdź animacje

                                    #endregion
                                }
                        }
                        break;
                    }
            }
            #endregion

            #region OBSŁUGA "PROFILU" SAMEJ TEXTURY DYNAMICZNEJ (JUMP)
            // wykonuj tylko podczas gry nie edycji
            if (Scene.SceneMode == EGameMode.GameMode && HelperType != EMonsterHelperType.Obiect)
            {
                // Only bodies in game mode collide with tiles; afterwards an unchanged Y means the
                // creature is standing on ground.
                HandleCollision(time);

                // Razz po raz przywracaj pozycje Y gruntu
                if (LastPosition.Y == position.Y)
                {
                    Vl = 0;
                }
            }
            #endregion
            #region ADD Object
            // When true, the animation advances and the creature is queued for drawing. When
            // false, movement and dialog logic still run.
            if (parametr)
            {
                AniPlayer.UpdatePlayer(time);
                // Dodaj sam slef czyli odpowiadający bieżącemu stanowi stwór z poprzedniej animacji
                Scene.AddObject(this);
            }
            #endregion

            // Jeżeli dialog to uaktualnij okienko dialogowe
            if (DialogStarted)
            {
                // The window is re-added every frame of the dialog, so it disappears from the
                // interface once DialogStarted is cleared.
                Scene.AddInterface(DlWindow);
                DlWindow.Update(time, true);
            }
        }
        public override void Draw(MyGameTime time)
        {
            // Drawn from runanimation's frame centre and unscaled, the marker is placed so its
            // bottom rests at the top of an unscaled frame, minus the current bob.
            AniPlayer.Draw(time, position, myeffect, ObiectColor, Scale, 0.0f);

            if (QuestionEnabled)
            {
                Vector2 pozycja = Position;
                pozycja.Y = pozycja.Y - QuestionOffset - runanimation.FrameCenter.Y - QuestionTexture.Center.Y;
                GameServices.Sprite.Draw(QuestionTexture.Texture, pozycja - Camera.World, null, ObiectColor, 0.0f, QuestionTexture.Center, 1, SpriteEffects.None, 0);
            }
            else
            {
                // After the first dialog has started, the marker is shown at half opacity between
                // dialogs and hidden while one runs.
                if (!DialogStarted)
                {
                    Vector2 pozycja = Position;
                    pozycja.Y = pozycja.Y - QuestionOffset - runanimation.FrameCenter.Y - QuestionTexture.Center.Y;
                    GameServices.Sprite.Draw(QuestionTexture.Texture, pozycja - Camera.World, null, ObiectColor * 0.5f, 0.0f, QuestionTexture.Center, 1, SpriteEffects.None, 0);
                }
            }
        }

        /// <summary>
        /// Tests each tile overlapped by the bounding rectangle, then checks the ground ahead.
        /// Floor division keeps tile indices correct for negative coordinates.
        /// </summary>
        public  void HandleCollision(MyGameTime time)
        {
            bound = BoundingRectangle;
            IsTileCollision = true;        

            // Check every tile against the player's bounding rectangle,
            // so long as they are within 1 tile's width of the player.
            int leftTile = (int)Math.Floor((float)bound.Left / AbTile.Width);
            int rightTile = (int)Math.Floor((float)bound.Right / AbTile.Width);
            int topTile = (int)Math.Floor((float)bound.Top / AbTile.Height);
            int bottomTile = (int)Math.Floor((float)bound.Bottom / AbTile.Height);

            for (int y = topTile; y <= bottomTile; ++y)
            {
                for (int x = leftTile; x <= rightTile; ++x)
                {
                    // If this tile is collidable,
                    Tile tile = level.LevelWorlds[(int)level.WorldType].GetTile(x, y);
                    // Passable and wall tiles are skipped. Other tiles run their own
                    // CollisionDetect against this creature, which may move it, so the bounds are
                    // refreshed after each hit.
                    if (tile.Collision != ECollisionType.Passable && tile.Collision != ECollisionType.Wall)
                    {

                        if (tile.CollisionDetect(this))
                        {
                            // Determine collision depth (with direction) and magnitude
                            bound = BoundingRectangle;
                        }
                    }
                }
            }
            //---------------------------------DETEKCJA ŚCIANY
            float Xdepth2 = Position.X + (bound.Width / 2) * (int)Direction;
            float Ydepth2 = position.Y + (bound.Height / 2);

            int Xafterdetect = (int)Math.Floor((float)Xdepth2 / AbTile.Width) - (int)Direction;
            int Yafterdetect = (int)Math.Floor((float)Ydepth2 / AbTile.Height);

            Tile tempafterdetect = level.LevelWorlds[(int)level.WorldType].GetTile(Xafterdetect + (int)Direction, Yafterdetect + 1);
            // An empty or wall tile ahead turns the creature around so it does not walk off
            // ledges. With Direction 0 the negation changes nothing.
            if (tempafterdetect.Collision == ECollisionType.Passable || tempafterdetect.Collision == ECollisionType.Wall)
            {
                //Odwróc kierunek patrzeniam
                Direction = -Direction;
                DetectDirection();
            }
            IsTileCollision = false;
           
        }


        /// <summary>
        /// After the editor moves the object, its current position becomes the new spawn point.
        /// </summary>
        public override void ChangeParametrs()
        {
            StartupPosition = Position;
        }

        /// <summary>
        /// Restarts the dialog from its first entry; MyText and the window's messages are left as
        /// they are.
        /// </summary>
        public void ResetDialog()
        {
            DialogStarted = false;
            DialogIndex = 0;
        }

        /// <summary>
        /// Registered with the level in PlayerCollision under GraczZmieniaSwiat; when invoked, it
        /// ends any running dialog.
        /// </summary>
        public void StartReaction()
        {
            ResetDialog();
        }
        /// <summary>
        /// Each call shows one entry, plays the sound and advances the index. The window's button
        /// is shown only while entries remain. Example: with 3 entries, calls show entries 0, 1 and
        /// 2, with no button on the third. The fourth call resets the dialog and teleports the
        /// player if the dialog is automatic.
        /// </summary>
        public void SetNextDialog()
        {
            if (MyDialogList == null) ResetDialog();

            if (DialogIndex < MyDialogList.DialogLibrary.Count)
            {
                MyText = MyDialogList.DialogLibrary[DialogIndex];

                if (MyText.Emiter == EDialogEmiter.NPC)
                {
                    DlWindow.AddMessage(MyText.Text, new Vector2(position.X, RectArea.Top) - Camera.World, myeffect,0);
                }
                else
                {
                    DlWindow.AddMessage(MyText.Text, new Vector2(level.MyPlayer.Position.X, level.MyPlayer.RectArea.Top) - Camera.World, level.MyPlayer.PlayerSide,0);
                }

                GameSounds.PlayCue(GameSounds.GetSound(MySound));

                DialogIndex++;
                if (DialogIndex >= MyDialogList.DialogLibrary.Count)
                {
                    DlWindow.SetButton(false);
                }
                else DlWindow.SetButton(true);

            }
            else
            {
                ResetDialog();
                if (DialogAutomatyczny)
                {
                    level.MyPlayer.PlayerTeleport(TeleportPozycja);
                    if (PlayerStartPosition)
                    {
                        level.MyPlayer.StartupPosition = TeleportPozycja;
                        level.MyPlayer.ReturnPosition = TeleportPozycja;
                    }

                }
            }
        }


		/// <summary>
		/// Only player colliders are handled; a passable creature reports no collision at all.
		/// </summary>
		public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            // Flaga kolizji
            bool Crash = false;
            // Jeżeli blok jest niewidzialny to nie sprawdzaj kolizji
            if (Collision == ECollisionType.Passable) return false;
            // Collider jest obiektem typu gracz
            if (_Collider.Collision == ECollisionType.Player) Crash = PlayerCollision(_Collider);

            return Crash;
        }

        /// <summary>
        /// Metoda obsługująca kolizję z graczem
        /// </summary>
        /// <param name="_Collider"></param>
        /// <returns></returns>
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // Returns false on every path, so the player is never blocked; the method only drives
            // the dialog.
            Player tempplayer = (Player)_Collider;
            bool collision = false;
            
            Rectangle temprect = BoundingRectangle;
            // The trigger zone is the bounding rectangle widened by DialogDistance on each side
            // horizontally.
            temprect.X -= DialogDistance;
            temprect.Width += (2 * DialogDistance);
            #region Obsługa dialogu EXPERIMENTAL
            #region Aktywacja tego dialogu automatcznie z zablokowaniem ruchu gracza i zmianami odpowiednich efektów.             
            // Obsługa dialogu automatycznego z Attribem
            if (DialogAutomatyczny == true && tempplayer.PrepareToTeleport == true) return false;

            // A non-zero depth means the player's bounds overlap the trigger zone.
            if (GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, temprect) != Vector2.Zero) // if rectangle Player.boundingRectangle intersek rectangle dialogu
            {
                if (DialogAutomatyczny)
                {
                    
                     
                    // An automatic dialog starts on first contact and locks the keyboard. Later
                    // pages still need the use key. A manual dialog needs the use key for every
                    // page and does not lock the keyboard.
                    if (DialogStarted == false)
                    {
                        if (MyDialogList != null)
                        {
                            DialogStarted = true;
                            SetNextDialog();
                            level.AddWordChangeReactionObiect(this, EObiectRecation.GraczZmieniaSwiat);
                            QuestionEnabled = false;
                            level.MyPlayer.CzasStania = 0f;
                            tempplayer.LockKeyboard = true;
                        }
                    }
                    
                    else if (GameKeyboard.PlayerUse() && MyDialogList != null)
                    {
                        DialogStarted = true;
                        SetNextDialog();
                        level.AddWordChangeReactionObiect(this, EObiectRecation.GraczZmieniaSwiat);                       
                        QuestionEnabled = false;
                        level.MyPlayer.CzasStania = 0f;
                        tempplayer.LockKeyboard = true;
                    }                   
                }
                else
                    #endregion
                    #region Aktywacja tego dialogu manualnie.
                    if (GameKeyboard.PlayerUse() && MyDialogList != null)
                    {
                        DialogStarted = true;
                        SetNextDialog();
                        level.AddWordChangeReactionObiect(this, EObiectRecation.GraczZmieniaSwiat);                        
                        QuestionEnabled = false;
                        level.MyPlayer.CzasStania = 0f;
                    }
                #endregion
            }
            else
            {
                // Leaving the trigger zone cancels the dialog, so it starts again from the first
                // entry next time.
                ResetDialog();                
            }
            #endregion
            return collision;
        }

        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {

            // Only walkers react. They turn around when a tile hit during HandleCollision is
            // deeper vertically than horizontally.
            float absDepthX = Math.Abs(_Depth.X);
            float absDepthY = Math.Abs(_Depth.Y);

            if (HelperType == EMonsterHelperType.StandRun)
            {
                if (absDepthY > absDepthX && IsTileCollision == true)
                {
                    //Odwróc kierunek patrzeniam
                    Direction = -Direction;
                    DetectDirection();
                }
            }
        }

        #region Wczytywanie teksury i inicjalizacja
        /// <summary>
        /// Wczytuje teksture.
        /// </summary>
        /// <param name="_TextureKey">Klucz texturowy</param>
        public void LoadTextures(string _TextureKey, MemoryMenager _Memory)
        {
            // The probes run in order, and later matches override earlier ones, so "run" wins over
            // "stand", which wins over the plain key. Example: "npc" with textures "npcstand" and
            // "npcrun" becomes StandRun. If no key exists, nothing changes, not even the marker
            // texture.
            EMonsterHelperType type = EMonsterHelperType.Obiect;
            bool nowritread = false;
            if (GameServices.TextureSystem.TextureExist(_TextureKey))
            {
                nowritread = true;
            }
            if (GameServices.TextureSystem.TextureExist(_TextureKey + "stand"))
            {
                nowritread = true;
                type = EMonsterHelperType.Stand;
            }
            if (GameServices.TextureSystem.TextureExist(_TextureKey + "run"))
            {
                nowritread = true;
                type = EMonsterHelperType.StandRun;
            }
            if (nowritread == false) return;

            if (type == EMonsterHelperType.Obiect)
            {
                runanimation = new Animation(_TextureKey, _Memory, true);
                FrameWidth = RunAnimation.FrameWidth;
                FrameHeight = RunAnimation.FrameHeight;
                FrameCenter = RunAnimation.FrameCenter;
                // A plain texture uses the whole frame as its collision box; stand and run types
                // take LocalBound from the animation.
                LocalBound = new Rectangle(0, 0, FrameWidth, FrameHeight);
                AniPlayer = new AnimationPlayer();
                AniPlayer.PlayAnimation(runanimation);
                HelperType = type;
                mytexture = _TextureKey;
                Direction = 0;
            }

            if (type == EMonsterHelperType.Stand)
            {
                runanimation = new Animation(_TextureKey + "stand", _Memory, true); //W ten sam sposób gdy istnieje tylk pusty obiekt animację bazujemy na pustym obiekcie
                LocalBound = RunAnimation.LocalBound;
                FrameWidth = RunAnimation.FrameWidth;
                FrameHeight = RunAnimation.FrameHeight;
                FrameCenter = RunAnimation.FrameCenter;
                AniPlayer = new AnimationPlayer();
                AniPlayer.PlayAnimation(runanimation);
                HelperType = type;
                mytexture = _TextureKey;
                Direction = 0;
               
            }

            if (type == EMonsterHelperType.StandRun)
            {
                runanimation = new Animation(_TextureKey + "run", _Memory, true);
                stayanimation = new Animation(_TextureKey + "stand",_Memory, true);
                LocalBound = RunAnimation.LocalBound;
                FrameWidth = RunAnimation.FrameWidth;
                FrameHeight = RunAnimation.FrameHeight;
                FrameCenter = RunAnimation.FrameCenter;
                AniPlayer = new AnimationPlayer();
                AniPlayer.PlayAnimation(stayanimation);
                HelperType = type;
                mytexture = _TextureKey;
                StartupMode();
                RandomDirection();
            }

             // The marker always comes from static memory, whichever memory the creature's own
             // textures use.
             QuestionTexture = GameServices.StaticMemory.Load<GameTexture>("Interface.question_mark");

        }

        public void StartupMode() // Losuje jak ma zachować się potwór Poruszający się
        {
            // Random.Next(1, 3) returns 1 or 2, so staying and moving are equally likely.
            int i =  GameHelper.Random.Next(1, 3);

            if (i == 1)
            {
                Mode = ECreature.IsStaying;
                return;
            }


            Mode = ECreature.IsMove;

        }
        /// <summary>
        /// Only a negative Direction flips the sprite; zero and positive both draw facing right.
        /// </summary>
        public void DetectDirection()
        {
            //Patrzenie w lewo
            if (Direction < 0)
            {
                //Odwróc sposób wyświetlania
                MyEffect = SpriteEffects.FlipHorizontally;
            }
            //Patrzenie w prawo
            else
            {
                //Wyświetlaj normalnie
                MyEffect = SpriteEffects.None;
            }
        }

        private void RandomDirection()
        {
            // Next(1, 3) yields 1 or 2, giving left or right with equal chance.
            float i = GameHelper.Random.Next(1, 3);
            if (i == 1f)
            {
                Direction = -1f;
                DetectDirection();
                return;
            }
            Direction = 1f;
            DetectDirection();
        }

        public void Inicjalize()
        {

        }

        #endregion

        #endregion


        #region Implementacja IGameSerializable
        /// <summary>
        /// Object type tag and format version, written first by SaveData. Version 2 adds the three
        /// teleport fields.
        /// </summary>
        public short obid = 69;
        private byte ver = 2;

        [Browsable(false)]
        public short ObID
        {
            get { return obid; }
            set { obid = value; }
        }
        [Browsable(false)]
        public byte Ver
        {
            get { return ver; }
            set { ver = value; }
        }

        /// <summary>
        /// The field order must stay in step with RetriveData. The dialog key is written from the
        /// raw field, and on load it goes through the DialogKey setter, so an unknown key is
        /// resolved there.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            w.Write(MyTexture);
            w.Write(StartupPosition);
            w.Write(Name);
            w.Write(ObiectColor);
            w.Write((int)Collision);
            w.Write(SceneLayer);
            w.Write(Velocity);
            w.Write(Range);
            w.Write(RespawnTime);
            w.Write(RunTime);
            w.Write(StayTime);
            w.Write(Scale);
            w.Write(dialogkey);
            w.Write((int)MySound);
            w.Write(DialogDistance);
            w.Write(DialogAutomatyczny);
            w.Write(TeleportPozycja);
            w.Write(PlayerStartPosition);
        }

        /// <summary>
        /// Reading starts at the version byte, so the stream must already be positioned after the
        /// ObID that SaveData writes first.
        /// </summary>
        public void RetriveData(SerializerReader r)
        {
            byte ver = r.ReadByte();
            string mytexture = r.ReadString();
            LoadTextures(mytexture, GameSerializer.MemoryType);
            StartupPosition = r.ReadVector2();
            Name = r.ReadString();
            ObiectColor = r.ReadColor();
            Collision = (ECollisionType)r.ReadInt();
            SceneLayer = r.ReadInt();
            Velocity = r.ReadFloat();
            Range = r.ReadFloat();
            RespawnTime = r.ReadUnitRange();
            RunTime = r.ReadUnitRange();
            StayTime = r.ReadUnitRange();
            Scale = r.ReadFloat();
            DialogKey = r.ReadString();
            MySound = (ESoundType)r.ReadInt();
            DialogDistance = r.ReadInt();
            // Older streams lack the teleport fields, which keep their defaults: no automatic
            // dialog and a zero target.
            if (ver >= 2) // LEVEL 02
            {
                DialogAutomatyczny = r.ReadBool();
                TeleportPozycja = r.ReadVector2();
                PlayerStartPosition = r.ReadBool();
            }

            // The level comes from the serializer, and the timers and mode are drawn fresh rather
            // than restored.
            level = GameSerializer.LoadLevel;
            CurrentStayTime = StayTime.RandomBetwen();
            CurrentRunTime = RunTime.RandomBetwen();
            CurrentRespawnTime = RespawnTime.RandomBetwen();
            StartupMode();
            IsAlive = true;
            Position = StartupPosition;
            CurrentTime = 0;
            Inicjalize();
        }
        #endregion
    }
}
