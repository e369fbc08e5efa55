/*
 * Implements a level switch that a player, a bolt or a creature can flip, and that can also flip
 * itself on timers. In the editor, IsOn writes also set OrginalIsOn. In game mode, Update first
 * links to another switch by NumerPrzelacznika in the chosen world, then runs the timer logic for
 * TypPrzelacznika, while CollisionDetect sends player contacts to PlayerCollision and bolt or
 * creature contacts to OtherCollision. For a normal switch linked to many switches, each change
 * made through IsOn in game mode is passed to the linked switch, which takes the opposite state.
 * The timers, GraczWStrefie and switchcount are shared by Update and the collision handlers, and
 * SaveData and RetriveData keep the settings in one fixed order.
 */
namespace Cleaner
{
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using System.ComponentModel;
    
    /// <summary>
    ///     Klasa reprezentuje najprostszy typ przelacznika - umozliwiacy wlaczenie badz zatrzymanie cos
    ///     dzieki niej mozna zmieniac stany obiektu, wlaczac cos lub cos wylaczac.
    /// </summary>
    [Serializable()]
    public class NGGameSwitch : ANGSwitch, ICloneable, IObiect, IGameSerializable, IObiectReaction
    {
        /// <summary>
        /// Fixed values returned by Group, ClassName and ID, so every instance reports the same
        /// ones.
        /// </summary>
        public const string ThisObiectGroup = "Switchers";
        public const string ThisClassName = "NGGameSwitch";
        public const int ThisID = 1001;

        /// <summary>
        /// Default timer lengths in seconds, 5 each; Update compares the seconds it accumulates
        /// against them.
        /// </summary>
        protected float czaswylaczenia = 5f;
        protected float czasprzelaczenia = 5f;
        protected float opuznieniewylaczenia = 5f;
        ESoundType dzwiek = ESoundType.PrzelacznikZwykly;
        /// <summary>
        /// Written first by SaveData; RetriveData never reads it back, so a loaded object keeps the
        /// field default of 72 unless ObID is assigned.
        /// </summary>
        public short obid = 72;
        /// <summary>
        /// Format version written after ObID; RetriveData reads this byte and discards it.
        /// </summary>
        byte ver = 1;
        /// <summary>
        /// CollisionDetect clears this when a player, bolt or creature check returns false; no
        /// method of this class sets it to true.
        /// </summary>
        public bool action = false;
        /// <summary>
        /// Level used to find linked switches, to register player reactions and to read the player
        /// position for sounds; it must be set before GraczReakcja or TypSwiata are assigned.
        /// </summary>
        public Level level;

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
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        [Category("Informacje o Obiekcie")]
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Frame-sized rectangle centred on Position, matching Draw, which uses the texture centre
        /// as origin; e.g. Position (100,50), centre (16,16) and a 32x32 frame give (84,34,32,32).
        /// </summary>
        public override Rectangle RectArea
        {
            get
            {
                return new Rectangle((int)(Position.X - MyTexture.Center.X), (int)(Position.Y - MyTexture.Center.Y), MyTexture.FrameWidth, MyTexture.FrameHeight);
            }
        }

        [Category("Opcje przelacznika")]
        [Description("Okresla czy przelacznik jest wlaczony czy wylaczony")]
        public override bool IsOn
        {
            get
            {
                return this.ison;
            }
            set
            {
                // In edit mode the value also becomes OrginalIsOn, the state that StartReaction,
                // RestartElement, Update and the timers return to.
                if (Scene.SceneMode == EGameMode.EditMode)
                {
                    OrginalIsOn = value;
                }
                this.ison = value;
                // In game mode the change is passed to the linked switch; code that writes ison
                // directly skips both this and the edit-mode copy.
                if (Scene.SceneMode == EGameMode.GameMode)
                {
                    ReakcjaNaZmiane();
                }
            }
        }

        protected ENGSwitchType typprzelacznika;
        
        [Description("Typ przelacznika - wplywa na jego dzialanie")]
        [Category("Opcje przelacznika")]
        public ENGSwitchType TypPrzelacznika
        {
            get { return typprzelacznika;}
            // Changing the type clears all timers, the zone flag and the switch count through
            // SetDefault, so a countdown from the old type cannot carry over.
            set { typprzelacznika = value;SetDefault(); }
        }

        /// <summary>
        /// Seconds spent away from OrginalIsOn in PrzelaczPoCzasie mode; it is set back to zero
        /// while the switch is at its original state.
        /// </summary>
        float CzasWylaczeniaTimer = 0f;
        [Category("PrzelaczPoCzasie")]
        [Description("Czas po jakim  zostanie wylaczony przelacznik")]
        public float CzasZmiany 
        { 
            get { return czaswylaczenia; }
            set { czaswylaczenia = value; } 
        }

        /// <summary>
        /// Seconds since the last automatic toggle in CzasowePrzelaczenie mode.
        /// </summary>
        float CzasowePrzelaczenieTimer = 0f;
        [Description("Okresla czas po jakim przelacznik zmieni stan")]
        [Category("CzasowePrzelaczenie")]
        public float CzasPrzelaczenia 
        {
            get { return czasprzelaczenia; }
            set { czasprzelaczenia = value; } 
        }

        /// <summary>
        /// Seconds a SamoPrzelaczenie switch has spent away from its original state with nothing in
        /// its zone.
        /// </summary>
        float OpuznienieWylaczeniaTimer = 0f;
        [Category("SamoPrzelaczenie")]
        [Description("Opuznienie wylaczenia przelacznika po wyjsciu z jego strefy")]
        public float OpuznienieWylaczenia 
        { 
            get { return opuznieniewylaczenia; }
            set { opuznieniewylaczenia = value; } 
        }

        /// <summary>
        /// Set by the collision handlers while a player or creature overlaps the switch; in
        /// SamoPrzelaczenie mode it holds the changed state by keeping the delay timer at zero.
        /// </summary>
        bool GraczWStrefie = false;
        protected EObiectRecation graczreakcja;
        [Category("Opcje przelacznika")]
        [Description("Okresla rodzaj reakcji na smierc badz  zmiane swiata playera")]
        public EObiectRecation GraczReakcja 
        { 
            get { return graczreakcja; }
            set
            {
                // The level keeps the object under its reaction kind, so the object is removed
                // under the old kind and added under the new one; when level is null the new value
                // is not stored at all.
                if (level != null)
                {
                    level.RemoveWordChangeReactionObiect(this, graczreakcja);
                    graczreakcja = value;
                    level.AddWordChangeReactionObiect(this, graczreakcja);
                }
            } 
        }
        private bool autodelete;
        [Browsable(false)]
        public bool AutoDelete
        {
            get { return autodelete; }
            set { autodelete = value; }
        }

        [Description("Dzwiek przelaczenia przcisku")]
        [Category("Opcje przelacznika")]
        public ESoundType Dzwiek
        {
            get { return dzwiek; }
            set { dzwiek = value; }
        }

        protected ENGSwitchObiect reakcjana;
        [Description("Typ obiektu na jaki eraguje ten przelacznik")]
        [Category("Opcje przelacznika")]
        public ENGSwitchObiect ReakcjaNa
        {
            get { return reakcjana; }
            set { reakcjana = value; }
        }
        protected ENGMultiSwitch iloscprzelacznikow;
        [Category("Ilosc Przelacznikow")]
        [Description("Okresla czy przelacznik ma reagowac na wiele przelacznikow czy nie")]
        public ENGMultiSwitch IloscPrzelacznikow
        {
            get { return iloscprzelacznikow; }
            set { iloscprzelacznikow = value; }
        }
        /// <summary>
        /// Number of the switch to link to; ZnajdzPrzelacznik matches it against SwitchNumber, and
        /// a cached link whose number no longer equals it is searched for again.
        /// </summary>
        protected int numerprzelacznika;
        [Category("Ilosc Przelacznikow")]
        [Description("Numer przelacznika w ktorym bedzie wywolana zmiana")]
        public int NumerPrzelacznika
        {
            get { return numerprzelacznika; }
            set { numerprzelacznika = value; }
        }
        ECurrentWorld typswiata;
        [Description("Typ swiata w ktorym obiekt szuka przelacznika")]
        [Category("Ilosc Przelacznikow")]
        public ECurrentWorld TypSwiata
        {
            get { return typswiata; }
            set
            {
                typswiata = value;
                // Clearing the cached link makes the next ZnajdzPrzelacznik search the newly
                // chosen world.
                DrugiPrzelacznik = null;
                // A one-world level has no demon world, so that choice is mapped to the normal
                // world; this line reads level, which must not be null.
                if (level.LevelType == ELevelType.OneWorld)
                    if (typswiata == ECurrentWorld.DemonWorld) typswiata = ECurrentWorld.NormalWorld;
            }
        }




        #region Reakcja

        /// <summary>
        /// Link found by ZnajdzPrzelacznik; it is null when no switch matched, after every
        /// edit-mode update and after TypSwiata changes.
        /// </summary>
        protected ISwitch DrugiPrzelacznik = null;
        public override void SwitchChange(ISwitch _Switch)
        {
            if (TypPrzelacznika == ENGSwitchType.Normalny)
                if (IloscPrzelacznikow == ENGMultiSwitch.WielePrezlacznikow)
                {
                    // Writing the field instead of IsOn keeps the change from being passed back
                    // through ReakcjaNaZmiane, so two linked switches do not keep calling each
                    // other. The result is the opposite of the sender: if the other switch turns
                    // on, this one turns off.
                    ison = !_Switch.IsOn;
                }
        }
        private void ReakcjaNaZmiane()
        {
            // Passes the change on only when this is a normal switch linked to many
            // switches. The cached link must still carry the number this switch points at.
            if (TypPrzelacznika == ENGSwitchType.Normalny &&
                IloscPrzelacznikow == ENGMultiSwitch.WielePrezlacznikow)
                if (DrugiPrzelacznik != null)
                    if (DrugiPrzelacznik.SwitchNumber == NumerPrzelacznika)
                        DrugiPrzelacznik.SwitchChange(this);
        }

        public void ZnajdzPrzelacznik()
        {
            // Skips the scan while the cache is still valid, which lets Update call this on every
            // frame.
            if (OpuscSzukanie()) return;

            ISwitch PrzelacznikZnaleziony = null;
            // Takes the first switch in the chosen world, other than this one, whose SwitchNumber
            // equals NumerPrzelacznika; the world list is indexed by the TypSwiata enum value.
            for (int i = 0; i < level.LevelWorlds[(int)TypSwiata].Switchers.Count; i++)
            {
                ISwitch switcher = level.LevelWorlds[(int)TypSwiata].Switchers[i];
                if (switcher != this)
                    if (switcher.SwitchNumber == NumerPrzelacznika)
                    {
                        PrzelacznikZnaleziony = switcher;
                        break;
                    }
            }
            // Stores null when nothing matched, so the search runs again on the next call.
            DrugiPrzelacznik = PrzelacznikZnaleziony;
        }
        /// <summary>
        /// Returns true when no search is needed: single-switch mode, any type other than normal,
        /// or a cached link whose number still matches NumerPrzelacznika.
        /// </summary>
        private bool OpuscSzukanie()
        {
            if (IloscPrzelacznikow == ENGMultiSwitch.JedenPrzelacznik) return true;
            if (TypPrzelacznika != ENGSwitchType.Normalny) return true;
            if (DrugiPrzelacznik != null) if (DrugiPrzelacznik.SwitchNumber == NumerPrzelacznika) return true;

            return false;
        }
        /// <summary>
        /// Clears the timers, the zone flag and the count without touching the on/off state; the
        /// TypPrzelacznika setter calls it.
        /// </summary>
        private void SetDefault()
        {
            CzasWylaczeniaTimer = 0f;
            CzasowePrzelaczenieTimer = 0f;
            OpuznienieWylaczeniaTimer = 0f;
            GraczWStrefie = false;
            switchcount = 0;
        }
        public void StartReaction()
        {
            // Writes ison directly, so returning to OrginalIsOn neither reaches the linked switch
            // nor runs the edit-mode copy; the timers, count and zone flag are cleared with it.
            ison = OrginalIsOn;
            switchcount = 0;
            CzasWylaczeniaTimer = 0f;
            CzasowePrzelaczenieTimer = 0f;
            OpuznienieWylaczeniaTimer = 0f;
            GraczWStrefie = false;
        }

        #endregion

        #region GameObiect Members

        /// <summary>
        /// rysowanie przelacznika
        /// </summary>
        public override void Draw(MyGameTime time)
        {
            #region Rysowanie przelacznika
            Rectangle rectres;
            if (IsOn)
            {
                // The texture holds two frames side by side, off at x 0 and on at x FrameWidth.
                // Position minus Camera.World gives the screen point, and the texture centre is
                // the origin, so the frame is drawn centred on Position.
                rectres = new Rectangle(mytexture.FrameWidth, 0, mytexture.FrameWidth, mytexture.FrameHeight);
                GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, rectres, ObiectColor,
                    0.0f, mytexture.Center, 1f, SpriteEffects.None, 0.0f);
            }
            else
            {
                rectres = new Rectangle(0, 0, mytexture.FrameWidth, mytexture.FrameHeight);
                GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, rectres, ObiectColor,
                    0.0f, mytexture.Center, 1f, SpriteEffects.None, 0.0f);
            }
            #endregion
            
            
        }

        public override void RestartElement()
        {
            // Same reset as StartReaction; the cached link to the other switch is kept.
            ison = OrginalIsOn;
            switchcount = 0;
            CzasWylaczeniaTimer = 0f;
            CzasowePrzelaczenieTimer = 0f;
            OpuznienieWylaczeniaTimer = 0f;
            GraczWStrefie = false;
        }
        public override void Update(MyGameTime time, bool parametr)
        {
            if (Scene.SceneMode == EGameMode.EditMode)
            {
                // In the editor the switch is held at its saved state every frame. In edit mode
                // the IsOn setter only writes OrginalIsOn back to itself, and dropping
                // DrugiPrzelacznik forces a new link search once the game runs.
                IsOn = OrginalIsOn;
                switchcount = 0;
                CzasWylaczeniaTimer = 0f;
                CzasowePrzelaczenieTimer = 0f;
                OpuznienieWylaczeniaTimer = 0f;
                GraczWStrefie = false;
                DrugiPrzelacznik = null;
            }
            else
            {
                #region Logika przelacznika
                // Linking runs before the timers, so a state change made below reaches the current
                // linked switch.
                ZnajdzPrzelacznik();
                // Frame time in seconds, added to whichever timer the current type uses.
                float time1 = (float)(time.ElapsedGameTime.TotalSeconds);
                switch (TypPrzelacznika)
                {
                    
                    case ENGSwitchType.PrzelaczPoCzasie:
                        // Returns to the original state after CzasZmiany seconds away from it;
                        // e.g. with 5 s at 60 frames per second it reverts after about 300 frames.
                        // While the switch is at its original state the timer stays at zero, so
                        // each new change gets a full period.
                        if (IsOn != OrginalIsOn)
                        {
                            CzasWylaczeniaTimer += time1;
                            if (CzasWylaczeniaTimer >= CzasZmiany)
                            {
                                IsOn = OrginalIsOn;
                                CzasWylaczeniaTimer = 0f;
                                switchcount = 0;
                                // Sound plays only when parametr is true; the state change happens
                                // either way.
                                if (parametr)
                                    GameSounds.Play3DCue(GameSounds.GetSound(Dzwiek),
                                        new Microsoft.Xna.Framework.Vector3(Position, 0), new Vector3(level.MyPlayer.Position, 0), EAudioEffect.Effect3DDistance);
                            }
                        }
                        else
                            CzasWylaczeniaTimer = 0f;
                        break;
                    case ENGSwitchType.CzasowePrzelaczenie:
                        // Toggles every CzasPrzelaczenia seconds without any input and counts each
                        // toggle. The timer is set to zero, not reduced, so overshoot is lost:
                        // with 5 s, a 0.1 s frame arriving at 4.95 s toggles at 5.05 s, and the
                        // next period starts from there.
                        CzasowePrzelaczenieTimer += time1;
                        if (CzasowePrzelaczenieTimer >= CzasPrzelaczenia)
                        {
                            IsOn = !IsOn;
                            CzasowePrzelaczenieTimer = 0f;
                            SwitchCount += 1;
                            if (parametr)
                                GameSounds.Play3DCue(GameSounds.GetSound(Dzwiek),
                                    new Microsoft.Xna.Framework.Vector3(Position, 0), new Vector3(level.MyPlayer.Position, 0), EAudioEffect.Effect3DDistance);
                        }
                        break;
                    case ENGSwitchType.SamoPrzelaczenie:
                        // Reverts only after nothing has overlapped the switch for
                        // OpuznienieWylaczenia seconds; any overlap sets GraczWStrefie and
                        // restarts the delay from zero.
                        if (!GraczWStrefie)
                        {
                            if (IsOn != OrginalIsOn)
                            {
                                OpuznienieWylaczeniaTimer += time1;
                                if (OpuznienieWylaczeniaTimer >= OpuznienieWylaczenia)
                                {

                                    OpuznienieWylaczeniaTimer = 0f;
                                    IsOn = OrginalIsOn;
                                    switchcount = 0;
                                    if (parametr)
                                        GameSounds.Play3DCue(GameSounds.GetSound(Dzwiek),
                                           new Microsoft.Xna.Framework.Vector3(Position, 0), new Vector3(level.MyPlayer.Position, 0), EAudioEffect.Effect3DDistance);
                                }
                            }
                        }
                        else
                            OpuznienieWylaczeniaTimer = 0f;
                        break;
                    default:
                        break;
                }
                #endregion
            }
            // AddObject runs in both edit and game mode whenever parametr is true.
            if (parametr)
                Scene.AddObject(this);
        }
        public override void ChangeParametrs()
        {
        }
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool result = false;

            // A passable switch reacts to nothing.
            if (Collision == ECollisionType.Passable) return false;
            if (_Collider.Collision == ECollisionType.Player)
            {
                // Timed switches ignore contact, and players are handled only when ReakcjaNa
                // selects the player.
                if (TypPrzelacznika != ENGSwitchType.CzasowePrzelaczenie)
                    if (ReakcjaNa == ENGSwitchObiect.Gracz)
                    {
                        result = PlayerCollision(_Collider);
                        if (!result) action = false;
                    }
            }
            else
                if (TypPrzelacznika != ENGSwitchType.CzasowePrzelaczenie)
                {
                    // Bolts and creatures are handled whatever ReakcjaNa holds; any other
                    // collision kind gives false.
                    if (_Collider.Collision == ECollisionType.Bolt)
                    {
                        result = OtherCollision(_Collider);
                        if (!result)
                            action = false;
                    }
                    else
                        if (_Collider.Collision == ECollisionType.PureCreature)
                        {
                            result = OtherCollision(_Collider);
                            if (!result)
                                action = false;
                        }
                }

            return result;
        }

        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // The collider must be a Player, or this cast throws.
            Player _Player = (Player)_Collider;
            bool result = false;
            Rectangle rect = this.BoundingRectangle;

            // A non-zero depth means the rectangles overlap; the same depth is later passed to the
            // collider's CollisionAct.
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, rect);
            if (depth != Vector2.Zero)
            {
                // Overlap marks the zone as occupied; the else branch below clears it, which lets
                // the SamoPrzelaczenie delay in Update start counting.
                GraczWStrefie = true;
                if (TypPrzelacznika != ENGSwitchType.SamoPrzelaczenie)
                {
                    if (OnlyOneChange)
                    {
                        // With OnlyOneChange only the first use counts; SwitchCount stays above
                        // zero until one of the resets clears it.
                        if (SwitchCount == 0)
                        {
                            if (GameKeyboard.PlayerUse())
                            {
                                SwitchCount += 1;
                                IsOn = !IsOn;
                                GameSounds.Play3DCue(GameSounds.GetSound(Dzwiek),
                                           new Microsoft.Xna.Framework.Vector3(Position, 0), new Vector3(level.MyPlayer.Position, 0), EAudioEffect.Effect3DDistance); 
                            }
                        }
                    }
                    else
                        if (GameKeyboard.PlayerUse())
                        {
                            // Without OnlyOneChange, every call in which GameKeyboard.PlayerUse
                            // returns true toggles the switch while the player overlaps it.
                            SwitchCount += 1;
                            IsOn = !IsOn;
                            GameSounds.Play3DCue(GameSounds.GetSound(Dzwiek),
                                       new Microsoft.Xna.Framework.Vector3(Position, 0), new Vector3(level.MyPlayer.Position, 0), EAudioEffect.Effect3DDistance);
                        }
                    // The message is added on every call while the player overlaps the switch, not
                    // only when it toggles.
                    if (MessageEnabled)
                    {
                        GameMessage.AddMessage("", Message, false, 0);
                    }
                }
                else
                    if (TypPrzelacznika == ENGSwitchType.SamoPrzelaczenie)
                        if (IsOn == OrginalIsOn)
                        {
                            // A self-switch flips as soon as the player enters, but only away from
                            // its original state; while the player stays, IsOn differs from
                            // OrginalIsOn, so it does not flip back.
                            SwitchCount += 1;
                            IsOn = !IsOn;
                            GameSounds.Play3DCue(GameSounds.GetSound(Dzwiek),
                                       new Microsoft.Xna.Framework.Vector3(Position, 0), new Vector3(level.MyPlayer.Position, 0), EAudioEffect.Effect3DDistance);
                        }
                // The result is true on any overlap, whether or not the state changed.
                result = true;
                _Collider.CollisionAct(Collision, depth);
                return result;
            }
            else
                GraczWStrefie = false;
            return result;
        }

        private bool OtherCollision(ICollidableObiect _Collider)
        {
            bool result = false;
            Rectangle rect = BoundingRectangle;
            Vector2 depth = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, rect);

            if (depth != Vector2.Zero)
            {
                // A bolt does not count as occupying the zone, so a self-switch hit by a bolt
                // starts its return delay at once; a creature holds it the way a player does.
                if (_Collider.Collision == ECollisionType.Bolt) GraczWStrefie = false;
                else GraczWStrefie = true;
                if (TypPrzelacznika != ENGSwitchType.SamoPrzelaczenie)
                {
                    if (OnlyOneChange)
                    {
                        // In every mode objects can move the switch away from OrginalIsOn but
                        // never back; with OnlyOneChange the first such change is also the last
                        // until SwitchCount is reset.
                        if (SwitchCount == 0)
                            if (IsOn == OrginalIsOn)
                            {
                                SwitchCount += 1;
                                IsOn = !IsOn;
                                GameSounds.Play3DCue(GameSounds.GetSound(Dzwiek),
                                           new Microsoft.Xna.Framework.Vector3(Position, 0), new Vector3(level.MyPlayer.Position, 0), EAudioEffect.Effect3DDistance);
                                result = true;
                            }
                    }
                    else
                        if (IsOn == OrginalIsOn)
                        {
                            result = true;
                            SwitchCount += 1;
                            IsOn = !IsOn;
                            GameSounds.Play3DCue(GameSounds.GetSound(Dzwiek),
                                       new Microsoft.Xna.Framework.Vector3(Position, 0), new Vector3(level.MyPlayer.Position, 0), EAudioEffect.Effect3DDistance);
                        }
                }
                else
                    if (TypPrzelacznika == ENGSwitchType.SamoPrzelaczenie)
                        if (IsOn == OrginalIsOn)
                        {
                            result = true; 
                            SwitchCount += 1;
                            IsOn = !IsOn;
                            GameSounds.Play3DCue(GameSounds.GetSound(Dzwiek),
                                       new Microsoft.Xna.Framework.Vector3(Position, 0), new Vector3(level.MyPlayer.Position, 0), EAudioEffect.Effect3DDistance);
                        }
                // Unlike PlayerCollision, the result is true only when the state changed, though
                // the collider gets CollisionAct on any overlap.
                _Collider.CollisionAct(Collision, depth);
                return result;
            }
            else
                GraczWStrefie = false;
            return result;
        }

        /// <summary>
        /// nie potrzebna
        /// </summary>
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
        }

        #endregion

        public NGGameSwitch(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            // Takes its level from EditorControl.EditedLevel and its collision box and frame size
            // from the texture; IsOn is assigned before level, and with no link cached the
            // game-mode forwarding does nothing.
            MyTexture = _Memory.Load<GameTexture>(_TextureKey);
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
            level = EditorControl.EditedLevel;
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
        }
        public NGGameSwitch()
        {
            // Leaves MyTexture null, so Draw, RectArea and SaveData need a texture first; Clone
            // and RetriveData assign one.
            MyTexture = null;
            Name = "Pusty obiekt";
        }
        #region Icloneable Memebers

        public object Clone()
        {
            NGGameSwitch prz = new NGGameSwitch();
            prz.Name = Name;
            prz.Collision = Collision;
            prz.IsAlive = IsAlive;
            prz.IsHiden = IsHiden;
            prz.OrginalIsOn = OrginalIsOn;
            // The copy starts at the original state, not the current one.
            prz.IsOn = OrginalIsOn;
            // The texture object is shared, not loaded again.
            prz.MyTexture = MyTexture;
            prz.ObiectColor = ObiectColor;
            prz.OnlyOneChange = OnlyOneChange;
            prz.Position = Position;
            prz.SceneLayer = SceneLayer;
            prz.SwitchCount = 0;
            prz.SwitchNumber = SwitchNumber;
            prz.FrameHeight = FrameHeight;
            prz.FrameWidth = FrameWidth;
            prz.LocalBound = LocalBound;
            prz.Message = Message;
            prz.MessageEnabled = MessageEnabled;
            // level is copied before GraczReakcja because that setter registers the copy with the
            // level and ignores the value when level is null.
            prz.level = level;
            prz.GraczReakcja = GraczReakcja;

            // Assigning the type also clears the copy's timers through SetDefault.
            prz.TypPrzelacznika = TypPrzelacznika;
            prz.Dzwiek = Dzwiek;
            prz.CzasZmiany = CzasZmiany;
            prz.CzasPrzelaczenia = CzasPrzelaczenia;
            prz.OpuznienieWylaczenia = OpuznienieWylaczenia;
            prz.ReakcjaNa = ReakcjaNa;
            prz.NumerPrzelacznika = NumerPrzelacznika;
            prz.IloscPrzelacznikow = IloscPrzelacznikow;
            // The copy's world comes from level.WorldType, not from this switch's TypSwiata, and
            // goes through the setter, so a demon world becomes normal on a one-world level.
            prz.TypSwiata = level.WorldType;
            return prz;
        }

        #endregion

        #region IGameSerializable Memebers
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

        public void SaveData(SerializerWriter w)
        {
            // The order of the writes is the file format; RetriveData must read the same values in
            // the same order.
            w.Write(ObID);
            w.Write(Ver);
            // Only the texture key is stored; loading looks the texture up again through
            // GameSerializer.MemoryType.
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
            
            w.Write(OrginalIsOn);
            w.Write((int)Dzwiek);
            w.Write((int)ReakcjaNa);
            w.Write((int)GraczReakcja);
            w.Write(OpuznienieWylaczenia);
            w.Write(CzasPrzelaczenia);
            w.Write(CzasZmiany);
            w.Write((int)TypPrzelacznika);

            w.Write(NumerPrzelacznika);
            w.Write((int)IloscPrzelacznikow);
            w.Write((int)TypSwiata);
        }

        public void RetriveData(SerializerReader r)
        {
            // Reading starts at the version byte, which is discarded; the ObID written first is
            // not read here.
            r.ReadByte();
            string TextureKey = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load<GameTexture>(TextureKey);
            Name = r.ReadString();
            Collision =(ECollisionType) r.ReadInt();
            IsAlive = r.ReadBool();
            IsHiden = r.ReadBool();
            ObiectColor = r.ReadColor();
            OnlyOneChange = r.ReadBool();
            Position = r.ReadVector2();
            SceneLayer = r.ReadInt();
            SwitchCount = 0;
            SwitchNumber = r.ReadInt();
            Message = r.ReadString();
            MessageEnabled = r.ReadBool();
            // Bounds and frame size come from the newly loaded texture, not from the file.
            LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);
            FrameHeight = MyTexture.FrameHeight;
            FrameWidth = MyTexture.FrameWidth;
            // level must be set before GraczReakcja below, because that setter needs it.
            level = GameSerializer.LoadLevel;

            OrginalIsOn = r.ReadBool();
            IsOn = OrginalIsOn;
            Dzwiek = (ESoundType)r.ReadInt();
            ReakcjaNa = (ENGSwitchObiect) r.ReadInt();
            GraczReakcja = (EObiectRecation)r.ReadInt();
            OpuznienieWylaczenia = r.ReadFloat();
            CzasPrzelaczenia = r.ReadFloat();
            CzasZmiany = r.ReadFloat();
            // Setting the type runs SetDefault, which clears the timers and the count.
            TypPrzelacznika = (ENGSwitchType)r.ReadInt();

            NumerPrzelacznika = r.ReadInt();
            IloscPrzelacznikow = (ENGMultiSwitch)r.ReadInt();
            // Written to the field directly, which skips the setter's level lookup and the
            // demon-world mapping.
            typswiata = (ECurrentWorld)r.ReadInt();
            
        }

        #endregion
    }
}
