/*
 * A rectangular trigger zone that flips an on/off state when the player, a bolt or a creature
 * overlaps it, and can pass that state to another switch with a matching number. The collision
 * methods detect overlap and toggle IsOn, while Update runs per-type timers that toggle it
 * periodically or return it to OrginalIsOn; in edit mode Update holds everything at starting
 * values instead. In normal multi-switch mode Update looks up the linked switch each frame, and in
 * game mode a change to IsOn is forwarded to it. SaveData and RetriveData share one fixed field
 * order, and Clone copies the settings.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using System.ComponentModel;
using Cleaner;
namespace Cleaner
{
    [Serializable]
    public class NGSwitchArea : ANGSwitch, ICloneable, IObiect, IGameSerializable,IObiectReaction
    {
        public const string ThisObiectGroup =  "Switchers";
        public const string ThisClassName = "NGSwitchArea";
        public const int ThisID = 1001;
        /// <summary>
        /// Set to false by CollisionDetect whenever a checked collider does not trigger the zone.
        /// </summary>
        public bool action;
        /// <summary>
        /// Needed by the GraczReakcja and TypSwiata setters and by the switch search; those setters
        /// read it, so it must be assigned before them.
        /// </summary>
        public Level level;
        protected ENGSwitchType typprzelacznika;
        [Category("Informacje o Obiekcie"), Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu"), Category("Informacje o Obiekcie")]
        public string ClassName
        {
            get { return ThisClassName; }
        }
        [Category("Informacje o Obiekcie"), Description("Unikalny numer Obiektu")]
        public int ID
        {
            get { return ThisID; }
        }
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora"), Category("Informacje o Obiekcie")]
        public string Name
        {
            get;
            set;
        }
        [Description("szerokosc obszaru kolizyjnego"), Category("Efekty tego obiektu")]
        public int AreaWidth
        {
            get { return areawidth; }
            set 
            {
                areawidth = value;
            }
        }
        [Description("Wyskokosc obszaru kolizyjnego"), Category("Efekty tego obiektu")]
        public int AreaHeight
        {
            get { return areaheight; }
            set 
            {
                areaheight = value;
            }
        }
        [Description("Okresla skale tego obiektu. 1 -skal = 100%"), Category("Efekty tego obiektu")]
        public float Scale
        {
            get { return scale; }
            set { scale = value; }
        }
        [Description("Faktyczny obszar jaki zajmuje ten obiekt "), Category("Wspolzedne textury")]
        public override Rectangle RectArea
        {
            get 
            {
                // Centres the area on Position and scales it. Halving happens in integers before
                // scaling: Position (500,300), size 200x100, Scale 1 gives (400,250,200,100); with
                // Scale 1.5 it gives (350,225,300,150). An odd width of 201 is halved to 100.
                int x = (int)(this.Position.X - this.Scale * (areawidth / 2));
                int y = (int)(this.Position.Y - this.Scale * (areaheight / 2));
                int w = (int)(this.Scale * areawidth);
                int h = (int)(this.Scale * areaheight);
                return new Rectangle(x, y, w, h); 
            }
        }
        //wlasciwosc Rectangle BoundingRectangle ma domyslna wartosc tu jest zmieniona Area
        [Description("Faktyczny obszar jaki zajmuje ten obiekt "), Category("Wspolzedne textury")]
        public override Rectangle BoundingRectangle
        {
            get
            {
                // Collision uses the configurable zone, not the texture-based box the base class
                // computes.
                return RectArea;
            }
        }
        [Description("Okresla czy przelacznik jest wlaczony czy wylaczony"), Category("Opcje przelacznika")]

        public override bool IsOn
        {
            get { return ison; }
            set
            {
                // Same edit-mode rule as the base class, plus forwarding: only in game mode does a
                // change reach the linked switch through ReakcjaNaZmiane.
                if (Scene.SceneMode == EGameMode.EditMode)
                {
                    OrginalIsOn = value;
                }
                ison = value;
                if (Scene.SceneMode == EGameMode.GameMode)
                    ReakcjaNaZmiane();
            }
        }
        [Category("Opcje przelacznika"), Description("Typ przelacznika - wplywa na jego dzialanie")]
        public ENGSwitchType TypPrzelacznika
        {
            get { return typprzelacznika; }
            set 
            { 
                // Changing the type clears all timers, the zone flag and the switch count, so no
                // countdown from the previous type carries over.
                typprzelacznika = value;
                SetDefault();
            }
        }
        [Category("PrzelaczPoCzasie"), Description("Czas po jakim  zostanie wylaczony przelacznik")]
        public float CzasZmiany
        {
            get { return czaswylaczenia; }
            set { czaswylaczenia = value; }
        }
        [Category("CzasowePrzelaczenie"),Description("Okresla czas po jakim przelacznik zmieni stan")]
        public float CzasPrzelaczenia
        {
            get { return czasprzelaczenia; }
            set { czasprzelaczenia = value; }
        }
        [Description("Opuznienie wylaczenia przelacznika po wyjsciu z jego strefy"),Category("SamoPrzelaczenie")]
        public float OpuznienieWylaczenia
        {
            get { return opuznieniewylaczenia; }
            set { opuznieniewylaczenia = value; }
        }
        [Category("Opcje przelacznika"), Description("Okresla rodzaj reakcji na smierc badz  zmiane swiata playera")]
        public EObiectRecation GraczReakcja
        {
            get { return graczreakcja; }
            // The old registration must be removed before the field changes, because removal is
            // keyed by the current reaction. When level is null the assignment is not stored.
            set 
            {
                if (level != null)
                {
                    level.RemoveWordChangeReactionObiect(this, graczreakcja);
                    graczreakcja = value;
                    level.AddWordChangeReactionObiect(this, graczreakcja);
                }
            }
        }
        bool autodelete;
        [Browsable(false)]
        public bool AutoDelete
        {
            get { return autodelete; }
            set
            {
                autodelete = value;

            }
        }
        [Category("Opcje przelacznika"), Description("Typ obiektu na jaki eraguje ten przelacznik")]
        public ENGSwitchObiect ReakcjaNa
        {
            get { return reakcjana; }
            set 
            {
                reakcjana = value;
            }
        }
        [Description("Okresla czy przelacznik ma reagowac na wiele przelacznikow czy nie"), Category("Ilosc Przelacznikow")]
        public ENGMultiSwitch IloscPrzelacznikow
        {
            get { return iloscprzelacznikow; }
            set 
            {

                iloscprzelacznikow = value;
            }
        }
        [Description("Numer przelacznika w ktorym bedzie wywolana zmiana"),Category("Ilosc Przelacznikow")]
        public int NumerPrzelacznika
        {
            get { return numerprzelacznika; }
            set 
            { 
                numerprzelacznika = value;
            }
        }
        [Category("Ilosc Przelacznikow"), Description("Typ swiata w ktorym obiekt szuka przelacznika")]
        public ECurrentWorld TypSwiata
        {
            get { return typswiata;}
            set 
            {
                // Dropping the cached link makes the next game-mode Update search the newly chosen
                // world.
                typswiata = value;
                DrugiPrzelacznik = null;
                // A single-world level has no demon world, so that choice is turned into the
                // normal world.
                if (level.LevelType == ELevelType.OneWorld)
                {
                    if (typswiata == ECurrentWorld.DemonWorld)
                        typswiata = ECurrentWorld.NormalWorld;
                }
            }
        }
        public override void SwitchChange(ISwitch _Switch)
        {
            // Only a normal switch in multi-switch mode follows a linked one, taking the opposite
            // of its state. Writing the field instead of IsOn skips ReakcjaNaZmiane, so the change
            // is not sent back to the switch that sent it.
            if (TypPrzelacznika == ENGSwitchType.Normalny
                    && IloscPrzelacznikow == ENGMultiSwitch.WielePrezlacznikow)
            {
                ison = !_Switch.IsOn;
            }
        }
        void ReakcjaNaZmiane()
        {
            if (TypPrzelacznika == ENGSwitchType.Normalny
                    && IloscPrzelacznikow == ENGMultiSwitch.WielePrezlacznikow)
            {
                // The link is used only while its number still equals NumerPrzelacznika; a
                // renumbered link is ignored until ZnajdzPrzelacznik replaces it.
                if (DrugiPrzelacznik != null && DrugiPrzelacznik.SwitchNumber == NumerPrzelacznika)
                {
                        DrugiPrzelacznik.SwitchChange(this);
                }
            }
        }
        public void ZnajdzPrzelacznik()
        {
            // Runs every game-mode frame, so the early exit keeps a valid link from being searched
            // again.
            if (OpuscSzukanie()) return;
            ISwitch _Switch = null;
            // The world list is indexed by the TypSwiata value. The first switch other than this
            // one with the wanted number wins; the object casts compare references. If none
            // matches, the link becomes null.
            for (int i = 0; i < level.LevelWorlds[(int)TypSwiata].Switchers.Count; i++)
            {
                ISwitch s = level.LevelWorlds[(int)TypSwiata].Switchers[i];
                if ((object)s != (object)this && s.SwitchNumber == NumerPrzelacznika)
                {
                    _Switch = s;
                    break;
                }
            }
            DrugiPrzelacznik = _Switch;
        }
        /// <summary>
        /// The search runs only for normal multi-switch mode, and only while no valid cached link
        /// exists, so the list scan does not repeat every frame.
        /// </summary>
        bool OpuscSzukanie()
        {
            if (IloscPrzelacznikow == ENGMultiSwitch.JedenPrzelacznik)
                return true;
            if (TypPrzelacznika != ENGSwitchType.Normalny)
                return true;
            if (DrugiPrzelacznik != null)
            {
                if(DrugiPrzelacznik.SwitchNumber == NumerPrzelacznika)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Per-type timers in seconds: return after a change, periodic toggle, and the return delay
        /// after leaving the zone.
        /// </summary>
        float CzasWylaczeniaTimer, CzasowePrzelaczenieTimer, OpuznienieWylaczeniaTimer;
        /// <summary>
        /// Set by the collision methods on each check; a non-overlapping collider clears it, so
        /// with several colliders the last one checked decides its value.
        /// </summary>
        bool GraczWStrefie;
       
        private void SetDefault()
        {
            CzasWylaczeniaTimer = 0f;
            CzasowePrzelaczenieTimer = 0f;
            OpuznienieWylaczeniaTimer = 0f;
            GraczWStrefie = false;
            switchcount = 0;
        }
        protected EObiectRecation graczreakcja;
        protected ENGSwitchObiect reakcjana;
        protected ENGMultiSwitch iloscprzelacznikow;
        protected int numerprzelacznika;
        private ECurrentWorld typswiata;
        protected ISwitch DrugiPrzelacznik;
        protected float scale = 1.0f;
        protected float czaswylaczenia = 5f;
        protected float czasprzelaczenia = 5f;
        protected float opuznieniewylaczenia = 5f;

        /// <summary>
        /// Restores the starting state through the field, so nothing is forwarded to a linked
        /// switch, and clears the count and all timers.
        /// </summary>
        public void StartReaction()
        {
            ison = OrginalIsOn;
            switchcount = 0;
            CzasWylaczeniaTimer = 0f;
            CzasowePrzelaczenieTimer = 0f;
            OpuznienieWylaczeniaTimer = 0f;
            GraczWStrefie = false;
        }

        private int areawidth = 200;
        private int areaheight = 100;
        Vector2 Center = Vector2.Zero;
        public override void Draw(MyGameTime time)
        {
            Rectangle tx = RectArea;
            // RectArea is in world coordinates; subtracting the camera offset gives screen
            // coordinates.
            tx.X = tx.X - (int)Camera.World.X;
            tx.Y = tx.Y - (int)Camera.World.Y;
            // The texture is stretched over the whole zone, and the colour is multiplied by 0.3,
            // which in XNA scales alpha too and draws the zone faint.
            GameServices.Sprite.Draw(MyTexture.Texture, tx, null, ObiectColor * 0.3f, 0f, Vector2.Zero, SpriteEffects.None, 0f);
        }
        public override void RestartElement()
        {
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
                // In edit mode the switch is held at its starting state every frame, and the link
                // is cleared so it is looked up again once play begins. In edit mode the IsOn
                // setter only re-stores OrginalIsOn and forwards nothing.
                IsOn = OrginalIsOn;
                switchcount = 0;
                CzasWylaczeniaTimer = 0f; ;
                CzasowePrzelaczenieTimer = 0f;
                OpuznienieWylaczeniaTimer = 0f;
                GraczWStrefie = false;
                DrugiPrzelacznik = null;
                // The zone is passed to Scene.AddObject only while EditorControl.AreaEnabled is
                // set.
                if(EditorControl.AreaEnabled)
                    Scene.AddObject(this);
            }
            else
            {
                ZnajdzPrzelacznik();
                // Timers advance by real elapsed seconds, not by frames.
                float t = (float)time.ElapsedGameTime.TotalSeconds;
                switch (TypPrzelacznika)
                {
                    case ENGSwitchType.PrzelaczPoCzasie:
                        {
                            // Counts only while the state differs from the start. With CzasZmiany
                            // at 5 and about 0.0167 s per frame, it returns after roughly 300
                            // frames; resetting SwitchCount lets collisions trigger it again.
                            if (IsOn != OrginalIsOn)
                            {
                                CzasWylaczeniaTimer += t;
                                if (CzasWylaczeniaTimer >= CzasZmiany)
                                {
                                    IsOn = OrginalIsOn;
                                    CzasWylaczeniaTimer = 0f;
                                    switchcount = 0;
                                }
                            }
                            else
                            {
                                // Clearing while at the start state makes each new change start a
                                // full countdown.
                                CzasWylaczeniaTimer = 0f;
                            }
                            break;
                        }
                    case ENGSwitchType.CzasowePrzelaczenie:
                        {
                            // Toggles on a fixed period regardless of collisions, which
                            // CollisionDetect skips for this type. The timer resets to 0, dropping
                            // any overshoot: with a period of 5 and 0.4 s frames it fires at 5.2 s
                            // and the extra 0.2 s is lost.
                            CzasowePrzelaczenieTimer += t;
                            if (CzasowePrzelaczenieTimer >= CzasPrzelaczenia)
                            {
                                IsOn = !IsOn;
                                CzasowePrzelaczenieTimer = 0f;
                                SwitchCount += 1;
                            }
                            break;
                        }
                    case ENGSwitchType.SamoPrzelaczenie:
                        {
                            // The return delay runs only while nothing holds the zone; any frame
                            // with the player inside restarts the delay from zero.
                            if (!GraczWStrefie)
                            {
                                if (IsOn != OrginalIsOn)
                                {
                                    OpuznienieWylaczeniaTimer += t;
                                    if (OpuznienieWylaczeniaTimer >= OpuznienieWylaczenia)
                                    {
                                        OpuznienieWylaczeniaTimer = 0f;
                                        IsOn = OrginalIsOn;
                                        switchcount = 0;
                                    }
                                }
                            }
                            else
                            {
                                OpuznienieWylaczeniaTimer = 0f;
                            }
                            break;
                        }
                }
            }
        }
        
        public override void ChangeParametrs()
        {
        }
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool tmp = false;
            // A passable switch never reports a hit.
            if (Collision == ECollisionType.Passable)
                return false;
            if (_Collider.Collision == ECollisionType.Player)
            {             
                // The player counts only when ReakcjaNa selects the player, and never for the
                // periodic type.
                if (TypPrzelacznika != ENGSwitchType.CzasowePrzelaczenie)
                     if(ReakcjaNa == ENGSwitchObiect.Gracz)
                {
                    tmp = PlayerCollision(_Collider);
                    if (tmp == false)
                        action = false;
                }

            }
            else if (TypPrzelacznika != ENGSwitchType.CzasowePrzelaczenie)
            {
                // Bolts and creatures are checked without looking at ReakcjaNa.
                if (_Collider.Collision == ECollisionType.Bolt)
                {
                    tmp = OtherCollision(_Collider);
                    if (tmp == false)
                        action = false;
                }
                else if (_Collider.Collision == ECollisionType.PureCreature)
                {
                    tmp = OtherCollision(_Collider);
                    if (tmp == false)
                        action = false;
                }
            }
            return tmp;
        }
        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // The cast assumes any collider whose Collision is Player is a Player object; the
            // variable is not used afterwards.
            Player PP = (Player)_Collider;
            bool tmp = false;
            Rectangle rect = this.BoundingRectangle;
            Vector2 d = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, rect);
            // A non-zero depth means the two rectangles overlap.
            if (d != Vector2.Zero)
            {
                GraczWStrefie = true;
                if (TypPrzelacznika != ENGSwitchType.SamoPrzelaczenie)
                {
                    // Both branches toggle only while SwitchCount is 0, so a player standing in
                    // the zone flips the state once; the count is cleared by a timed return, a
                    // restart or a type change.
                    if (OnlyOneChange)
                    {
                        if (SwitchCount == 0)
                        {
                            SwitchCount += 1;
                            this.IsOn = !(IsOn);
                        }
                    }
                    else
                    {
                        if (SwitchCount == 0)
                        {
                            SwitchCount += 1;
                            this.IsOn = !(IsOn);
                        }
                    }
                    // With messages enabled the message is added on every overlapping check, not
                    // only when the state flips.
                    if (MessageEnabled)
                    {
                            GameMessage.AddMessage("", Message, false, 0);
                            tmp = true;
                    }
                }
                else if (TypPrzelacznika == ENGSwitchType.SamoPrzelaczenie && IsOn == OrginalIsOn)
                {                  
                    SwitchCount += 1;
                    this.IsOn = !(IsOn);
                }
                tmp = true;
                // The collider receives this zone's collision type and the overlap depth, so the
                // reaction is left to it.
                _Collider.CollisionAct(Collision, d);
            }
            else 
                GraczWStrefie = false;
            return tmp;
        }
        private bool OtherCollision(ICollidableObiect _Collider)
        {
            bool tmp = false;
            Rectangle rect = this.BoundingRectangle;
            Vector2 d = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, rect);
            if (d != Vector2.Zero)
            {
                // A bolt clears the zone flag, so only a creature holds a self-returning switch
                // on.
                if (_Collider.Collision == ECollisionType.Bolt)
                    GraczWStrefie = false;
                else
                    GraczWStrefie = true;
                if (TypPrzelacznika != ENGSwitchType.SamoPrzelaczenie)
                {
                    if (OnlyOneChange)
                    {
                        // With OnlyOneChange set it flips once from the start state until the
                        // count is cleared; without it, it flips whenever it is back at the start
                        // state. The result is true only when a flip happened here.
                        if (SwitchCount == 0 && IsOn == OrginalIsOn)
                        {
                            SwitchCount += 1;
                            this.IsOn = !(IsOn);
                            tmp = true;
                        }
                    }
                    else 
                    {
                        if (IsOn == OrginalIsOn)
                        {
                            tmp = true;
                            SwitchCount += 1;
                            this.IsOn = !(IsOn);
                        }
                    }                  
                }
                else if (TypPrzelacznika == ENGSwitchType.SamoPrzelaczenie && IsOn == OrginalIsOn)
                {
                    tmp = true;
                    SwitchCount += 1;
                    this.IsOn = !(IsOn);
                }
                _Collider.CollisionAct(Collision, d);
            }
            else
                GraczWStrefie = false;
            return tmp;
        }
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
        
        }
        
        public NGSwitchArea(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            // The texture must load before LocalBound and the frame size are taken from it below.
            this.MyTexture = _Memory.Load<GameTexture>(_TextureKey);
            this.Name = _Name;
            this.Collision = ECollisionType.Switcher;
            this.Position = _Position;
            this.IsAlive = true;
            this.IsHiden = false;
            // Under edit mode this also makes off the starting state.
            this.IsOn = false;
            this.ObiectColor = Color.Violet;
            this.OnlyOneChange = false;
            this.SceneLayer = 4;
            this.SwitchCount = 0;
            this.SwitchNumber = 0;
            this.Message = "";
            this.MessageEnabled = false;
            // The zone joins the level being edited.
            this.level = EditorControl.EditedLevel;
            this.LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY,
                                                mytexture.CollisionWidth, mytexture.CollisionHeight);
            this.FrameHeight = mytexture.FrameHeight;
            this.FrameWidth = mytexture.FrameWidth;
        }
        public NGSwitchArea()
        {
            // Leaves the texture empty; Clone fills every field afterwards.
            this.MyTexture = null;
            this.Name = "Pusty obiekt";
        }

        public object Clone()
        {
            NGSwitchArea clone = new NGSwitchArea();
            clone.Name = this.Name;
            clone.Collision = this.Collision;
            clone.IsAlive = this.IsAlive;
            clone.IsHiden = this.IsHiden;
            // OrginalIsOn is copied first so the IsOn assignment after it restores the same start
            // value.
            clone.OrginalIsOn = this.OrginalIsOn;
            clone.IsOn = this.OrginalIsOn;
            clone.MyTexture = this.MyTexture;
            clone.ObiectColor = this.ObiectColor;
            clone.OnlyOneChange = this.OnlyOneChange;
            clone.Position = this.Position;
            clone.SceneLayer = this.SceneLayer;
            clone.SwitchCount = 0;
            clone.SwitchNumber = this.SwitchNumber;
            clone.FrameHeight = this.FrameHeight;
            clone.FrameWidth = this.FrameWidth;
            clone.LocalBound = this.LocalBound;
            clone.Message = this.Message;
            clone.MessageEnabled = this.MessageEnabled;
            // level must be set before GraczReakcja and TypSwiata, because their setters read it.
            clone.level = this.level;
            clone.GraczReakcja = this.GraczReakcja;
            // This setter also resets timers and the count, which a fresh copy needs anyway.
            clone.TypPrzelacznika = this.TypPrzelacznika;
            clone.CzasZmiany = this.CzasZmiany;
            clone.CzasPrzelaczenia = this.CzasPrzelaczenia;
            clone.OpuznienieWylaczenia = this.OpuznienieWylaczenia;
            clone.ReakcjaNa = this.ReakcjaNa;
            clone.NumerPrzelacznika = this.NumerPrzelacznika;
            clone.IloscPrzelacznikow = this.IloscPrzelacznikow;
            // The world comes from the level's WorldType, not from this switch's TypSwiata.
            clone.TypSwiata = this.level.WorldType;
            clone.AreaWidth = this.AreaWidth;
            clone.AreaHeight = this.AreaHeight;
            clone.Scale = this.Scale;
            return clone;
        }
       
        [Browsable(false)]
        public  short ObID { get { return obid; } set { obid = value; } }
        /// <summary>
        /// Written first by SaveData as the object's type tag.
        /// </summary>
        public short obid = (short)76; 

        [Browsable(false)]
        public  byte Ver { get { return ver; } set { ver = value; } }
        byte ver = 1;

        /// <summary>
        /// RetriveData reads these fields back in this exact order after the ObID, so adding,
        /// removing or reordering a field must be done in both. Enums are stored as ints, and
        /// SwitchCount and timers are not saved.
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
            w.Write(OrginalIsOn);
            w.Write((int)ReakcjaNa);
            w.Write((int)GraczReakcja);
            w.Write(OpuznienieWylaczenia);
            w.Write(CzasPrzelaczenia);
            w.Write(CzasZmiany);
            w.Write((int)TypPrzelacznika);
            w.Write(NumerPrzelacznika);
            w.Write((int)IloscPrzelacznikow);
            w.Write((int)TypSwiata);
            w.Write(AreaWidth);
            w.Write(AreaHeight);
            w.Write(Scale);
        }
        public void RetriveData(SerializerReader r)
        {
            // Reading starts at the version byte; the ObID that SaveData writes first is not read
            // here.
            byte v = r.ReadByte();
            string name = r.ReadString();
            MyTexture = GameSerializer.MemoryType.Load <GameTexture >(name );
            Name = r.ReadString();
            Collision = (ECollisionType)r.ReadInt();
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
            // Built only after the texture above is loaded, since the bounds and frame size come
            // from it.
            this.LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY,
                                                mytexture.CollisionWidth, mytexture.CollisionHeight);
            this.FrameHeight = mytexture.FrameHeight;
            this.FrameWidth = mytexture.FrameWidth;
            // The level is set before GraczReakcja below, so that setter can register with it.
            level = GameSerializer.LoadLevel;
            OrginalIsOn = r.ReadBool();
            // Assignment goes through the property, so if the scene is in GameMode this can
            // notify a linked switch.
            IsOn = OrginalIsOn;
            ReakcjaNa = (ENGSwitchObiect)r.ReadInt();
            GraczReakcja = (EObiectRecation)r.ReadInt();
            OpuznienieWylaczenia = r.ReadFloat();
            CzasPrzelaczenia = r.ReadFloat();
            CzasZmiany = r.ReadFloat();
            // Going through the property resets timers and the count.
            TypPrzelacznika= (ENGSwitchType)r.ReadInt();
            NumerPrzelacznika = r.ReadInt();
            IloscPrzelacznikow =(ENGMultiSwitch)r.ReadInt();
            // The field is set directly, so the single-world check and link clearing in the
            // TypSwiata setter are skipped.
            typswiata =(ECurrentWorld)r.ReadInt();
            AreaWidth = r.ReadInt();
            AreaHeight = r.ReadInt();
            Scale = r.ReadFloat();
        }

    }
}
