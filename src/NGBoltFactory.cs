/*
 * Runs a level object that fires bolts and can also be a moving block or platform. Each Update
 * reads the working mode (static, automatic with an optional start delay, or driven by a numbered
 * switch) and advances the shot timers. It then sets the barrel angle kont, either by tracking the
 * player or by spinning, and spawns NGBolt objects built from its bullet properties plus any extra
 * bolt settings. Finally it slides the object along one axis between AktualnaPS and a point Zasieg
 * tiles away. The pending step in ofset is shared with PlayerCollision, which carries a standing
 * player by the same amount. SaveData and RetriveData must keep one field order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;
using System.Drawing.Design;

namespace Cleaner
{
    [Serializable]
    public class NGBoltFactory : AControlObiect, ICloneable, IObiect, IGameSerializable, IObiectReaction
    {
        #region IObiect Members

        /// <summary>
        /// Group, ClassName and ID return these constants, so every instance reports the same
        /// identity; only Name differs per instance and is what the editor shows.
        /// </summary>
        public const string ThisObiectGroup = "ControlObiects";
        public const string ThisClassName = "NGBoltFactory";
        public const int ThisID = 16;

        [Description("Grupa do jakiej nalzey ten Obiekt")]
        [Category("Informacje o Obiekcie")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }

        [Category("Informacje o Obiekcie")]
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName
        {
            get { return ThisClassName; }
        }

        [Description("Unikalny numer Obiektu")]
        [Category("Informacje o Obiekcie")]
        public int ID
        {
            get { return ThisID; }
        }

        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }
        #endregion

        /// <summary>
        /// Holds the Direction, Zasieg and Os values the movement code reads. The Direction, Zasieg
        /// and OS setters and CreateUnit keep it in step with the public properties, so changing
        /// those properties takes effect on the next Update.
        /// </summary>
        private DirectionUnit BJ = new DirectionUnit();
        /// <summary>
        /// Home position: it is saved to the file, restored on load, and written back into Position
        /// and AktualnaPS by every reset, including each Update in edit mode.
        /// </summary>
        private Vector2 StartupPoint;
        /// <summary>
        /// The step the object applies to its position at the start of the next moving Update.
        /// PlayerCollision adds the same value to a standing player so the player rides along. It
        /// is cleared whenever the object stops or reaches an end.
        /// </summary>
        private float ofset = 0;
        /// <summary>
        /// Level that owns this object. It supplies the player position, the switch lists, the
        /// world to add bolts to, and the reaction registration. The setters for GraczReakcja and
        /// TypSwiata read it, so it has to be set before they run.
        /// </summary>
        private Level level;
        #region IObiect Members

        /// <summary>
        /// Cached switch found by GetPrzelacznik. The setters for mode, switch number and world set
        /// it to null so that the next Update searches again.
        /// </summary>
        protected ISwitch Przelacznik;
        /// <summary>
        /// True when the object should slide this frame. DetectParametrs sets it from the mode, and
        /// the movement block in Update reads it.
        /// </summary>
        protected bool IsMove = false;
        /// <summary>
        /// Anchor of the movement: the outbound leg ends at AktualnaPS plus Zasieg tiles along the
        /// axis, and the return leg ends at AktualnaPS itself.
        /// </summary>
        private Vector2 AktualnaPS = Vector2.Zero;
        /// <summary>
        /// True while the object travels away from AktualnaPS, false while it travels back.
        /// GetNextPosition flips it at each end, and the OnJedzOffWruc switch mode overwrites it
        /// every frame.
        /// </summary>
        private bool Myswitch = true;
        public Animation MyAnimation;
        public AnimationPlayer AniPlayer = new AnimationPlayer();

        public ExplosionParticle MyExplosion;
        /// <summary>
        /// True while the firing animation plays. It chooses the animated path in Draw and,
        /// together with StrzalStop, holds the object still.
        /// </summary>
        public bool IsAnimation = false;
        /// <summary>
        /// Seconds gathered toward the next shot. It is compared first with OpuznienieWystrzalu
        /// (the start delay) and then with OdstepWystrzalu (the interval), and each threshold is
        /// subtracted rather than the timer being reset, so any remainder is carried over.
        /// </summary>
        private float OpuznienieWystrzaluTimer = 0f;
        /// <summary>
        /// Becomes true once the start delay has passed (static and automatic modes) or mirrors the
        /// switch state (switch mode); shots are only taken while it is true.
        /// </summary>
        private bool IsStartedFire = false;
        /// <summary>
        /// Barrel angle in radians, used negated both to rotate the drawn sprite and to rotate
        /// OfsetPocisku when a bolt spawns. Auto-aim sets it, rotation adds to it, and otherwise it
        /// is 0.
        /// </summary>
        private float kont = 0f;  
        /// <summary>
        /// True until the angle-range branch seeds kont with the minimum of ZakresKontow; every
        /// reset sets it back to true.
        /// </summary>
        private bool NotCreated = true;
        /// <summary>
        /// Cleared for the current frame when the player lies outside the allowed angle range,
        /// which blocks the shot while the timer still consumes its interval.
        /// </summary>
        private bool MogeStrzlac = false;

        /// <summary>
        /// Maximum distance to the player at which CanFire allows a shot; it is ignored when
        /// BoltFullUpdated is on.
        /// </summary>
        private float firedistance = 2000f;

       [Browsable(false)]      
        public short obid = 74;
        [Browsable(false)]
        public short ObID
        {
            get { return obid; }
            set { obid = value; }
        }
        /// <summary>
        /// Format version written after ObID. RetriveData compares it to decide which trailing
        /// fields exist. When appending a field, raise this value and add a matching Vers check on
        /// the reader.
        /// </summary>
        private byte ver = 8;
        [Browsable(false)]    
        public byte Ver
        {
            get { return ver; }
            set { ver = value; }
        }
        #endregion

        /// <summary>
        /// Builds a placed object from a texture key: it creates the animation, makes the given
        /// position the home position, and takes the level from the editor. The object starts on
        /// scene layer 4 as an impassable block.
        /// </summary>
        public NGBoltFactory(string _TextureKey, MemoryMenager _Memory, string _Name, Vector2 _Position)
        {
            IsAlive = true;
            IsHiden = true;
            MyTexture = null;
            MyAnimation = new Animation(_TextureKey, _Memory, true);
            Name = _Name;
            Position = _Position;
            StartupPoint = _Position;
            AktualnaPS = _Position;
            SceneLayer = 4;
            ObiectColor = Color.White;
            // The level must be taken before any setter that uses it runs on this instance.
            level = EditorControl.EditedLevel;
            // Assigning through the property also sets Collision to Impassable.
            TypObiektu = ENGTypObiektu.Blokada;
            LocalBound = MyAnimation.LocalBound;
            FrameHeight = MyAnimation.FrameHeight;
            FrameWidth = MyAnimation.FrameWidth;
            // Loads the animation into AniPlayer so that the first Draw and any later restart have
            // something to play.
            AniPlayer.PlayJumpAnimation(MyAnimation, MyAnimation);
            // Creates the muzzle particle for the default explosion type; Update calls MyExplosion
            // without a null check.
            SetExplosion(RodzajExplozji);
        }

        /// <summary>
        /// Leaves MyAnimation and level unset, so RetriveData or Clone has to fill them before
        /// Update or Draw is used.
        /// </summary>
        public NGBoltFactory()
        {
            MyTexture = null;
            Name = "Pusty Obiekt";
        }

        # region zapis/odczyt
        /// <summary>
        /// Writes every setting in a fixed order that RetriveData reads back one to one. Fields
        /// that came with later versions sit at the end so that older files can stop early.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            // The animation is written right after the header, and the reader deserializes it
            // before anything else.
            w.SerializeClass(MyAnimation, w);
            w.Write(Name);
            w.Write(ObiectColor);
            w.Write(StartupPoint);
            w.Write(SceneLayer);
            w.Write((int)MyEffect);
            w.Write((int)firesound);
            w.Write(opuznieniewystrzalu);
            w.Write(odstepstrzalu);
            w.Write((int)this.rodzajexplozji);
            w.Write(boltfullupdated);
            w.Write(offsetpocisku);
            w.Write((int)typanimacji);
            w.Write(strzalstop);
            w.Write(kierunek);
            w.Write(predkoscpocisku);
            w.Write((int)wygladpocisku);
            w.Write(krzywawlaczona);
            w.Write(krzywaofset);
            w.Write(krzywakoniec);
            w.Write(wlaczswiatlo);
            w.Write(skalaswiatla);
            w.Write(kolorswiatla);
            w.Write(teleportwlaczony);
            w.Write(teleportposition);
            w.Write(czaszyciawlaczony);
            w.Write(czaszycia);
            w.Write(rozpryskwlaczony);
            w.Write(iloscpociskow);
            w.Write(gongracza);
            w.Write(przelacznikreakcja);

            // Enum values are stored as ints, so reordering or inserting enum members would change
            // the meaning of saved files.
            w.Write((int)typobiektu);
            w.Write((int)sposobdzialania);
            w.Write(Direction);
            w.Write(Zasieg);
            w.Write((int)OS);
            w.Write(Predkosc);
            w.Write((int)switchrodzajdzialania);
            w.Write(numerprzelacznika);
            w.Write((int)typswiata);
            w.Write((int)GraczReakcja);

            w.Write(opuznieniewlaczone);
            w.Write(czasopuznienia);

            w.Write(autonamierzanieon);
            w.Write(zakreson);
            w.Write(zakreskontow);

            w.Write(rotacjawlaczona);
            w.Write(predkoscrotacji);
            w.Write(rotacjapociskuwartosc);
            w.Write(rotacjapociskuwlaczona);

            // From here on, each group matches one Vers check in RetriveData: firedistance is
            // version 2, explozjawlaczona 3, dzwiektrzyd 4, skalapocisku 5, the bolt list 6, the
            // split and bounce group 7, and autozabijanie 8.
            w.Write(firedistance);
            w.Write(explozjawlaczona);
            w.Write(dzwiektrzyd);
            w.Write(skalapocisku);

            // The list count and its entries come before the flag, the same order
            // OdczytWielePociskow and the next read expect.
            ZapiszWielePociskow(w);
            w.Write(wielepociskowon);

            w.Write(rozszczepienie);
            w.Write(pocisk_1);
            w.Write(pocisk_2);
            w.Write(pocisk_3);
            w.Write(pocisk_4);
            w.Write(pocisk_5);
            w.Write(pocisk_6);
            w.Write(odbijaniewlaczone);
            w.Write(iloscodbic);
            w.Write(losowykierunek);
            w.Write(autozabijanie);
        }
        /// <summary>
        /// Restores the object from a stream that is already past the ObID short. The values pass
        /// through property setters with side effects, so the order of assignments matters: level
        /// is set before the setters that use it. Values missing from older versions keep their
        /// field initializers.
        /// </summary>
        public void RetriveData(SerializerReader r)
        {
            // Version byte of the file, not the Ver of this instance. Only the conditional reads
            // below use it.
            byte Vers = r.ReadByte();

            MyAnimation = r.DeserializeClass<Animation>(r);

            Name = r.ReadString();
            // A loaded object always starts alive and hidden, whatever state it was saved in.
            IsAlive = true;
            IsHiden = true;
            ObiectColor = r.ReadColor();
            StartupPoint = r.ReadVector2();
            Position = StartupPoint;
            AktualnaPS = StartupPoint;
            SceneLayer = r.ReadInt();
            MyEffect = (SpriteEffects)r.ReadInt();
            // Has to come before TypSwiata and GraczReakcja below, since both setters read level
            // and GraczReakcja registers the object with it.
            level = GameSerializer.LoadLevel;
            firesound = (ESoundType)r.ReadInt();
            opuznieniewystrzalu = r.ReadFloat();
            odstepstrzalu = r.ReadFloat();
            rodzajexplozji = (EExplosionType)r.ReadInt();
            boltfullupdated = r.ReadBool();
            offsetpocisku = r.ReadVector2();
            typanimacji = (EAnimationType)r.ReadInt();
            strzalstop = r.ReadBool();
            kierunek = r.ReadVector2();
            predkoscpocisku = r.ReadFloat();
            wygladpocisku = (ENGWygladPocisku)r.ReadInt();
            krzywawlaczona = r.ReadBool();
            krzywaofset = r.ReadVector2();
            krzywakoniec = r.ReadVector2();
            wlaczswiatlo = r.ReadBool();
            skalaswiatla = r.ReadFloat();
            kolorswiatla = r.ReadColor();
            teleportwlaczony = r.ReadBool();
            teleportposition = r.ReadVector2();
            czaszyciawlaczony = r.ReadBool();
            czaszycia = r.ReadFloat();
            rozpryskwlaczony = r.ReadBool();
            iloscpociskow = r.ReadInt();
            gongracza = r.ReadBool();
            przelacznikreakcja = r.ReadBool();

            // Through the property, so Collision is derived again from the loaded type.
            TypObiektu = (ENGTypObiektu)r.ReadInt();
            sposobdzialania = (ENGFactorySposobDzialania)r.ReadInt();
            Direction = r.ReadFloat();
            Zasieg = r.ReadFloat();
            OS = (ENGKierunek)r.ReadInt();
            Predkosc = r.ReadFloat();
            // The switch cache is only cleared by the SposobDzialania, NumerPrzelacznika and
            // TypSwiata setters; this assignment goes straight to the field.
            switchrodzajdzialania = (ENGReakcjanaSwitch)r.ReadInt();
            numerprzelacznika = r.ReadInt();
            typswiata = (ECurrentWorld)r.ReadInt();
            // Registers this object with the loaded level under the stored reaction.
            GraczReakcja = (EObiectRecation)r.ReadInt();

            opuznieniewlaczone = r.ReadBool();
            czasopuznienia = r.ReadFloat();

            autonamierzanieon = r.ReadBool();
            zakreson = r.ReadBool();
            zakreskontow = r.ReadUnitRange();

            rotacjawlaczona = r.ReadBool();
            predkoscrotacji = r.ReadFloat();
            rotacjapociskuwartosc = r.ReadFloat();
            rotacjapociskuwlaczona = r.ReadBool();
            // For example, a version 5 file reads skalapocisku and then stops. The bolt list stays
            // as it was, wielepociskowon stays false, and the split, bounce and auto-kill fields
            // keep their defaults.
            if (Vers >= 2)
            {
                firedistance = r.ReadFloat();
            }
            if (Vers >= 3)
            {
                explozjawlaczona = r.ReadBool();
            }
            if (Vers >= 4)
            {
                dzwiektrzyd = r.ReadBool();
            }
            if (Vers >= 5)
            {
                skalapocisku = r.ReadFloat();
            }
            if (Vers >= 6)
            {
                OdczytWielePociskow(r);
                wielepociskowon = r.ReadBool();
            }
            if (Vers >= 7)
            {
                rozszczepienie = r.ReadBool();
                pocisk_1 = r.ReadFloat();
                pocisk_2 = r.ReadFloat();
                pocisk_3 = r.ReadFloat();
                pocisk_4 = r.ReadFloat();
                pocisk_5 = r.ReadFloat();
                pocisk_6 = r.ReadFloat();
                odbijaniewlaczone = r.ReadBool();
                iloscodbic = r.ReadInt();
                losowykierunek = r.ReadBool();

            }
            if (Vers >= 8)
            {
                autozabijanie = r.ReadBool();
            }
            // Bounds and frame size are copied from the loaded animation because BoundingRectangle
            // and Draw read these copies rather than the animation.
            LocalBound = MyAnimation.LocalBound;
            FrameHeight = MyAnimation.FrameHeight;
            FrameWidth = MyAnimation.FrameWidth;
            // Pushes the loaded Direction, Zasieg and OS into BJ once more now that all three are
            // known.
            CreateUnit();
            // rodzajexplozji was read into the field without its setter, so the particle is built
            // here.
            SetExplosion(RodzajExplozji);
        }
        #endregion

        /// <summary>
        /// Builds a new instance through the default constructor and copies settings one by one
        /// through the properties. The copy gets its own animation clone, its own bolt list and its
        /// own explosion particle.
        /// </summary>
        public object Clone()
        {
            NGBoltFactory p = new NGBoltFactory();
            p.Name = Name;
            p.IsAlive = true;
            p.IsHiden = true;
            p.MyTexture = null;
            p.MyAnimation = (Animation)MyAnimation.Clone();
            p.ObiectColor = this.ObiectColor;
            p.SceneLayer = this.SceneLayer;
            p.MyEffect = this.MyEffect;
            p.FrameHeight = this.FrameHeight;
            p.FrameWidth = this.FrameWidth;
            p.LocalBound = LocalBound;
            // The copy's home is the source's current position, not the source's StartupPoint.
            p.StartupPoint = Position;
            p.AktualnaPS = Position;
            p.Position = Position;
            // Copied before GraczReakcja and TypSwiata, whose setters read level.
            p.level = level;
            p.FireSound = firesound;
            p.OpuznienieWystrzalu = OpuznienieWystrzalu;
            p.OdstepWystrzalu = OdstepWystrzalu;
            // Goes into the field without the setter; the particle is built by SetExplosion after
            // CreateUnit.
            p.rodzajexplozji = rodzajexplozji;
            p.BoltFullUpdated = BoltFullUpdated;
            p.OfsetPocisku = OfsetPocisku;
            p.TypAnimacji = TypAnimacji;
            p.StrzalStop = StrzalStop;
            p.KierunekPocisku = KierunekPocisku;
            p.PredkoscPocisku = PredkoscPocisku;
            p.WygladPocisku = WygladPocisku;
            p.KrzywaWlaczona = KrzywaWlaczona;
            p.KrzywaOfset = KrzywaOfset;
            p.KrzywaKoniec = KrzywaKoniec;
            p.WlaczSwiatlo = WlaczSwiatlo;
            p.SkalaSwiatla = SkalaSwiatla;
            p.KolorSwiatla = KolorSwiatla;
            p.TeleportWlaczony = TeleportWlaczony;
            p.TeleportPosition = TeleportPosition;
            p.CzasZyciaWlaczony = CzasZyciaWlaczony;
            p.CzasZycia = CzasZycia;
            p.RozpryskWlaczony = RozpryskWlaczony;
            p.IloscPociskow = IloscPociskow;
            p.GonGracza = GonGracza;
            p.PrzelacznikReakcja = PrzelacznikReakcja;
            p.TypObiektu = TypObiektu;
            p.SposobDzialania = SposobDzialania;
            p.Direction = Direction;
            p.Zasieg = Zasieg;
            p.OS = OS;
            p.Predkosc = Predkosc;
            p.GraczReakcja = GraczReakcja;
            p.SwitchRodzajDzialania = switchrodzajdzialania;
            p.NumerPrzelacznika = NumerPrzelacznika;
            p.TypSwiata = level.WorldType;
            p.OpuznienieWlaczone = OpuznienieWlaczone;
            p.CzasOpuznienia = CzasOpuznienia;
            p.AutonamierzanieON = AutonamierzanieON;
            p.ZakresON = ZakresON;
            p.ZakresKontow = ZakresKontow;
            p.RotacjaWlaczona = RotacjaWlaczona;
            p.PredkoscRotacji = PredkoscRotacji;
            p.RotacjaPociskuWartosc = this.RotacjaPociskuWartosc;
            p.RotacjaPociskuWlaczona = this.RotacjaPociskuWlaczona;
            p.FireDistance = firedistance;

            // Runs after Direction, Zasieg and OS have been copied, so BJ holds the copy's
            // movement values.
            p.CreateUnit();
            p.SetExplosion(p.RodzajExplozji);
            p.ExplozjaWlaczona = this.ExplozjaWlaczona;
            p.DzwiekTrzyD = this.DzwiekTrzyD;
            p.SkalaPocisku = SkalaPocisku;
            // A new list is used, so adding or removing entries on one object does not affect the
            // other.
            p.WielePociskow = CloneWielePociskow();
            p.WielePociskowOn = wielepociskowon;
            p.Rozszczepienie = rozszczepienie;
            p.Pocisk_1 = pocisk_1;
            p.Pocisk_2 = pocisk_2;
            p.Pocisk_3 = pocisk_3;
            p.Pocisk_4 = pocisk_4;
            p.Pocisk_5 = pocisk_5;
            p.Pocisk_6 = pocisk_6;
            p.OdbijanieWlaczone = this.OdbijanieWlaczone;
            p.IloscOdbic = this.IloscOdbic;
            p.LosowyKierunek = this.LosowyKierunek;
            p.AutoZabijanie = AutoZabijanie;

            return p;
        }
        /// <summary>
        /// Returns a new list made from each entry's Clone(), in the same order; an empty source
        /// gives an empty list.
        /// </summary>
        private List<BoltUnitSetting> CloneWielePociskow()
        {
            List<BoltUnitSetting> wielepociskowclone = new List<BoltUnitSetting>();
            for (int i = 0; i < this.WielePociskow.Count; i++)
            {
                BoltUnitSetting sb = this.WielePociskow[i].Clone();
                wielepociskowclone.Add(sb);
            }
            return wielepociskowclone;
        }
        /// <summary>
        /// Writes the entry count and then lets each entry write itself, the layout
        /// OdczytWielePociskow expects.
        /// </summary>
        private void ZapiszWielePociskow(SerializerWriter w)
        {
            w.Write(WielePociskow.Count);
            for (int i = 0; i < WielePociskow.Count; i++)
            {
                WielePociskow[i].SaveData(w);
            }
        }
        /// <summary>
        /// Replaces the list with a new one read from the stream; a count of 0 leaves it empty.
        /// </summary>
        private void OdczytWielePociskow(SerializerReader r)
        {
            int cnt = r.ReadInt();
            this.WielePociskow = new List<BoltUnitSetting>();
            for (int i = 0; i < cnt; i++)
            {
                BoltUnitSetting b = new BoltUnitSetting();
                b.RetriveData(r);
                WielePociskow.Add(b);
            }
        }

        //  edytowane parametry edytora
        private bool autozabijanie = false;
        /// <summary>
        /// Passed to Player.PrepareDie on a deadly touch and copied to every bolt as
        /// BoltAutoZabijanie.
        /// </summary>
        [Category("Auto Zabijanie")]
        [Description("TRUE - obiekt zabija nawet w trybie EasyMode")]
        public bool AutoZabijanie
        {
            get { return autozabijanie; }
            set
            {
                autozabijanie = value;
            }
        }
        [Category("Typ kolizji jaki posiada ten obiekt")]
        [Description("Zeczywisty obszar kolizyjny tego Obiektu ")]
        public override Rectangle BoundingRectangle
        {
            get
            {
                // Position is the frame centre, so the centre is subtracted before the local
                // bounds offset is added. For example, Position (200,100), FrameCenter (32,32) and
                // LocalBound (4,8,56,48) give the rectangle (172,76,56,48).
                int x = (int)(Position.X - MyAnimation.FrameCenter.X + LocalBound.X);
                int y = (int)(Position.Y - MyAnimation.FrameCenter.Y + LocalBound.Y);
                return new Rectangle(x, y, LocalBound.Width, LocalBound.Height);
            }
        }     

        [Category("Textura")]
        [Description("Za pomoca tego obiektu mozna zmienic teksture obiektu. Wystarczy wkleic klucz tekstury")]
        public override string ObiectTexture
        {
            // Reports the texture key of the current animation, or a fixed placeholder when there
            // is no animation.
            get
            {
                if (MyAnimation != null)
                {
                    return MyAnimation.MyTexture.Key;
                }
                else
                {
                    return "BrakTextury";
                }

            }
            // Builds a new animation from the key and keeps the looping flag of the old one. If
            // the constructor throws, the old animation, bounds and frame size stay as they were,
            // because the assignments come after it.
            set
            {
                try
                {
                    Animation newani = new Animation(value, GameServices.StaticMemory, MyAnimation.IsLooping);
                    MyAnimation = newani;
                    LocalBound = MyAnimation.LocalBound;
                    FrameHeight = MyAnimation.FrameHeight;
                    FrameWidth = MyAnimation.FrameWidth;
                    AniPlayer.PlayJumpAnimation(MyAnimation,MyAnimation);
                }
                catch (Exception e) { }
            }
        }  

        public override Rectangle RectArea
        {
            get
            {
                // The whole frame, centred on Position, unlike BoundingRectangle, which uses only
                // the local collision bounds.
                return new Rectangle((int)(Position.X - MyAnimation.FrameCenter.X), (int)(Position.Y - MyAnimation.FrameCenter.Y), MyAnimation.FrameWidth, MyAnimation.FrameHeight);
            }
        }

        [Category("Parametry Pocisku")]
        [Description("Promien - jesli odleglosc mniejsza strzela")]
        public float FireDistance
        {
            get { return firedistance; }
            set
            {
                firedistance = value;
            }
        }

        private ESoundType firesound = ESoundType.WystzralDziala;
        [Category("Parametry Pocisku")]
        [Description("Dzwiek wystzalu pocisku z tego obiektu")]
        public ESoundType FireSound
        {
            get { return firesound; }
            set
            {
                firesound = value;
            }
        }
        private float opuznieniewystrzalu = 0.0f;
        [Description("Opuznienie startu wyrzutni pociskow")]
        [Category("Parametry Pocisku")]
        public float OpuznienieWystrzalu
        {
            get { return opuznieniewystrzalu; }
            set
            {
                opuznieniewystrzalu = value;
            }
        }
        private float odstepstrzalu = 5.0f;
        [Description("Odstep czasowy pomiedzy wystrzalami pocisku")]
        [Category("Parametry Pocisku")]
        public float OdstepWystrzalu
        {
            get { return odstepstrzalu; }
            set
            {
                odstepstrzalu = value;
            }
        }


        private EExplosionType rodzajexplozji = EExplosionType.Wystrzal_Dzialo;
        [Category("Parametry Pocisku")]
        [Description("Typ explozji przy wsytzrale")]
        public EExplosionType RodzajExplozji
        {
            get { return rodzajexplozji; }
            // Rebuilds the muzzle particle immediately so that the next shot uses the new type.
            set
            {
                rodzajexplozji = value;
                SetExplosion(rodzajexplozji);
            }
        }
        private bool boltfullupdated = false;
        [Category("Parametry Pocisku")]
        [Description("TRUE - wypuszcza pocisk ktory zawsze wylatuje z dziala( nawet daleko poza ekranem)")]
        public bool BoltFullUpdated
        {
            get { return boltfullupdated; }
            set
            {
                boltfullupdated = value;
            }
        }
        private Vector2 offsetpocisku = Vector2.Zero;
        [Description("Odatkowy ofset dla wypuszczania pocisku czy wybuchu particli")]
        [Category("Parametry Pocisku")]
        public Vector2 OfsetPocisku
        {
            get { return offsetpocisku; }
            set
            {
                offsetpocisku = value;
            }
        }
        private EAnimationType typanimacji = EAnimationType.JumperAnimation;
        [Category("Parametry Pocisku")]
        [Description("Okresla typ odtwarzanej animacji")]
        public EAnimationType TypAnimacji
        {
            get { return typanimacji; }
            set
            {
                typanimacji = value;
            }
        }
        private bool strzalstop = false;
        [Description("TRUE - obiekt staje przy strzale odtwarza animacje wystzarlu")]
        [Category("Parametry Pocisku")]
        public bool StrzalStop
        {
            get { return strzalstop; }
            set
            {
                strzalstop = value;
            }
        }

        protected List<BoltUnitSetting> wielepociskow = new List<BoltUnitSetting>();
        [Description("Lista dodatkowo wystrzeliwanych pociskow")]
        [Category("Pocisk")]
        [Editor(typeof(PociskEditor), typeof(UITypeEditor))]
        public List<BoltUnitSetting> WielePociskow
        {
            get { return wielepociskow; }
            set
            {
                wielepociskow = value;
            }
        }
        bool wielepociskowon = false;
        [Category("Pocisk")]
        [Description("TRUE - wlacza tryb wielu pociskow")]
        public bool WielePociskowOn
        {
            get { return wielepociskowon; }
            set
            {
                wielepociskowon = value;
            }
        }
        private float skalapocisku = 1f;
        [Category("Pocisk")]
        [Description("Okresla skale pocisku")]
        public float SkalaPocisku
        {
            get { return skalapocisku; }
            set
            {
                skalapocisku = value;
            }
        }

        private Vector2 kierunek=new Vector2(1f,0f);
        [Description("Okresla kierunek wypuszczanego pocisku ")]
        [Category("Pocisk")]
        public Vector2 KierunekPocisku
        {
            get { return kierunek; }
            set
            {
                kierunek = value;
            }
        }
        private float predkoscpocisku = 6.0f;
        [Category("Pocisk")]
        [Description("Predkosc poruszania sie wystrzelonego pocisku")]
        public float PredkoscPocisku
        {
            get { return predkoscpocisku; }
            set
            {
                predkoscpocisku = value;
            }
        }
        private ENGWygladPocisku wygladpocisku;
        [Description("Typ wystrzeliwanego pocisku")]
        [Category("Pocisk")]
        public ENGWygladPocisku WygladPocisku
        {
            get { return wygladpocisku; }
            set
            {
                wygladpocisku = value;
            }
        }
        private bool rotacjapociskuwlaczona = false;
        [Description("TRUE - wlacza rotacje pocisku")]
        [Category("Pocisk")]
        public bool RotacjaPociskuWlaczona
        {
            get { return rotacjapociskuwlaczona; }
            set
            {
                rotacjapociskuwlaczona = value;
            }
        }

        /// <summary>
        /// Copied to each bolt as its own spin speed, separate from the barrel's PredkoscRotacji.
        /// </summary>
        private float rotacjapociskuwartosc=0.03f;
        [Category("Pocisk")]
        [Description("Predkosc rotacji pocisku")]
        public float RotacjaPociskuWartosc
        {
            get { return rotacjapociskuwartosc; }
            set
            {
                rotacjapociskuwartosc = value;
            }
        }

        private bool krzywawlaczona = false;
        [Description("TRUE - wlacza trajektorie lotu pocisku po krzywej")]
        [Category("Pocisk")]
        public bool KrzywaWlaczona
        {
            get { return krzywawlaczona; }
            set
            {
                krzywawlaczona = value;
            }
        }
        private Vector2 krzywaofset = Vector2.Zero;
        [Description("Wychylenie krzywej od pozycji  startowej")]
        [Category("Pocisk")]
        public Vector2 KrzywaOfset
        {
            get { return krzywaofset; }
            set
            {
                krzywaofset = value;
            }
        }
        private Vector2 krzywakoniec = Vector2.Zero;
        [Category("Pocisk")]
        [Description("Pozycja koncowa toru lotu pocisku")]
        public Vector2 KrzywaKoniec
        {
            get { return krzywakoniec; }
            set
            {
                krzywakoniec = value;
            }
        }

        private bool wlaczswiatlo = false;
        [Description("TRUE - na pocisk zostaje nalozone swiatlo")]
        [Category("Pocisk")]
        public bool WlaczSwiatlo
        {
            get { return wlaczswiatlo; }
            set
            {
                wlaczswiatlo = value;
            }
        }
        private float skalaswiatla = 1f;
        [Category("Pocisk")]
        [Description("Okresla wielkosc swiatla wyswietlana na pocisku")]
        public float SkalaSwiatla
        {
            get { return skalaswiatla; }
            set
            {
                skalaswiatla = value;
            }
        }
        private Color kolorswiatla = Color.White;
        [Description("Kolor wyswietlanego swiatla")]
        [Category("Pocisk")]
        public Color KolorSwiatla
        {
            get { return kolorswiatla; }
            set
            {
                kolorswiatla = value;
            }
        }

        private bool teleportwlaczony = false;
        [Description("TRUE- pocisk nie zabija a teleportuje")]
        [Category("Pocisk")]
        public bool TeleportWlaczony
        {
            get { return teleportwlaczony; }
            set
            {
                teleportwlaczony = value;
            }
        }
        private Vector2 teleportposition = Vector2.Zero;
        [Description("Pozycja teleportu")]
        [Category("Pocisk")]
        public Vector2 TeleportPosition
        {
            get { return teleportposition; }
            set
            {
                teleportposition = value;
            }
        }
        private bool czaszyciawlaczony = false;
        [Category("Pocisk")]
        [Description("TRUE - pocisk zycje tylko scisle okreslony czas")]
        public bool CzasZyciaWlaczony
        {
            get { return czaszyciawlaczony; }
            set
            {
                czaszyciawlaczony = value;
            }
        }
        private float czaszycia = 2f;
        [Category("Pocisk")]
        [Description("Czas ile zycje dany pocisk")]
        public float CzasZycia
        {
            get { return czaszycia; }
            set
            {
                czaszycia = value;
            }
        }
        private bool rozpryskwlaczony = false;
        [Description("TRUE - pocisk wybuchajac rozpryskuje sie na X pocisko")]
        [Category("Pocisk")]
        public bool RozpryskWlaczony
        {
            get { return rozpryskwlaczony; }
            set
            {
                rozpryskwlaczony = value;
            }
        }
        private int iloscpociskow = 5;
        [Description("Okresla na ile pociskow ma sie rozprysnac pocisk")]
        [Category("Pocisk")]
        public int IloscPociskow
        {
            get { return iloscpociskow; }
            set
            {
                iloscpociskow = value;
            }
        }

        private bool gongracza = false;
        [Category("Pocisk")]
        [Description("TRUE - pocisk goni gracza")]
        public bool GonGracza
        {
            get { return gongracza; }
            set
            {
                gongracza = value;
            }
        }

        private bool przelacznikreakcja = false;
        [Category("Pocisk")]
        [Description("TRUE - pocisk reaguje na przelacznik ( potrafi go przelaczyc )")]
        public bool PrzelacznikReakcja
        {
            get { return przelacznikreakcja; }
            set
            {
                przelacznikreakcja = value;
            }
        }
        private bool odbijaniewlaczone = false;
        [Category("Odbijanie Pocisku")]
        [Description("TRUE - pocisk odbija sie x razy")]
        public bool OdbijanieWlaczone
        {
            get { return odbijaniewlaczone; }
            set
            {
                odbijaniewlaczone = value;
            }
        }
        private int iloscodbic = 3;
        [Category("Odbijanie Pocisku")]
        [Description("TRUE - pocisk odbija sie x razy")]
        public int IloscOdbic
        {
            get { return iloscodbic; }
            set
            {
                iloscodbic = value;
            }
        }
        private bool rozszczepienie = false;
        [Category("Rozszczepienie")]
        [Description("TRUE - pocisk po skonczeniu czasu sie roszczepia na X pociskow")]
        public bool Rozszczepienie
        {
            get { return rozszczepienie; }
            set
            {
                rozszczepienie = value;
            }
        }
        private bool losowykierunek = false;
        [Category("Rozszczepienie")]
        [Description("Zamiast ustalonego konta losuje sobie losowy")]
        public bool LosowyKierunek
        {
            get { return losowykierunek; }
            set
            {
                losowykierunek = value;
            }
        }
        private float pocisk_1 = 0f;
        [Description("Kont lotu pocisku numer 1")]
        [Category("Rozszczepienie")]
        public float Pocisk_1
        {
            get { return pocisk_1; }
            set
            {
                pocisk_1 = value;
            }
        }
        private float pocisk_2 = 0f;
        [Description("Kont lotu pocisku numer 1")]
        [Category("Rozszczepienie")]
        public float Pocisk_2
        {
            get { return pocisk_2; }
            set
            {
                pocisk_2 = value;
            }
        }
        private float pocisk_3 = 0f;
        [Category("Rozszczepienie")]
        [Description("Kont lotu pocisku numer 1")]
        public float Pocisk_3
        {
            get { return pocisk_3; }
            set
            {
                pocisk_3 = value;
            }
        }
        private float pocisk_4 = 0f;
        [Category("Rozszczepienie")]
        [Description("Kont lotu pocisku numer 1")]
        public float Pocisk_4
        {
            get { return pocisk_4; }
            set
            {
                pocisk_4 = value;
            }
        }
        private float pocisk_5 = 0f;
        [Category("Rozszczepienie")]
        [Description("Kont lotu pocisku numer 1")]
        public float Pocisk_5
        {
            get { return pocisk_5; }
            set
            {
                pocisk_5 = value;
            }
        }
        private float pocisk_6 = 0f;
        [Description("Kont lotu pocisku numer 1")]
        [Category("Rozszczepienie")]
        public float Pocisk_6
        {
            get { return pocisk_6; }
            set
            {
                pocisk_6 = value;
            }
        }

        private ENGTypObiektu typobiektu = ENGTypObiektu.Blokada;
        [Description("Okresla jakim obiektem jest ten obiekt")]
        [Category("Parametry Obiektu")]
        public ENGTypObiektu TypObiektu
        {
            get
            {
                return typobiektu;
            }
            // Each listed type maps to one collision kind. Any other enum value leaves Collision
            // as it was.
            set
            {
                typobiektu = value;
                switch (typobiektu)
                {
                    case ENGTypObiektu.Zabijacz:
                        {
                            Collision = ECollisionType.PlayerDie;
                            break;
                        }
                    case ENGTypObiektu.Blokada:
                        {
                            Collision = ECollisionType.Impassable;
                            break;
                        }
                    case ENGTypObiektu.Podloga:
                        {
                            Collision = ECollisionType.Platform;
                            break;
                        }
                    case ENGTypObiektu.Passable:
                        {
                            Collision = ECollisionType.Passable;
                            break;
                        }
                }
            }
        }
        private ENGFactorySposobDzialania sposobdzialania = ENGFactorySposobDzialania.TrybStatyczny;
        [Category("Parametry Obiektu")]
        [Description("Okresla w jaki sposob reaguje ten obiekt")]
        public ENGFactorySposobDzialania SposobDzialania
        {
            get { return sposobdzialania; }
            // Clears the cached switch so that the next lookup respects the new mode.
            set
            {
                sposobdzialania = value;
                Przelacznik = null;
            }
        }
        private bool explozjawlaczona = true;
        [Category("Parametry Obiektu")]
        [Description("TRUE - Particla explosji ( wystzral ) jest pokazywana")]
        public bool ExplozjaWlaczona
        {
            get { return explozjawlaczona; }
            set
            {
                explozjawlaczona = value;
            }
        }
        private bool dzwiektrzyd = true;
        [Description("TRUE - Odtwarzany jest dzwiek 3D")]
        [Category("Parametry Obiektu")]
        public bool DzwiekTrzyD
        {
            get { return dzwiektrzyd; }
            set
            {
                dzwiektrzyd = value;
            }
        }

        /// <summary>
        /// direction, zasieg and predkosc back the movement properties. direction acts as a sign:
        /// the end checks in Update only handle exactly 1 or -1.
        /// </summary>
        private float direction = 1.0f;
        private float zasieg = 4.0f;
        private float predkosc = 2f;
        [Category("Parametry Obiektu")]
        [Description("Okresla strone w ktora porusza sie obiekt")]
        public float Direction
        {
            get { return direction; }
            set
            {
                // Mirrored into BJ so that the movement code sees the change immediately.
                direction = value;
                BJ.Direction = value;
            }
        }
        [Category("Parametry Obiektu")]
        [Description("zasieg w jednostach 40px")]
        public float Zasieg
        {
            get { return zasieg; }
            set
            {
                zasieg = value;
                BJ.Zasieg = value;
            }
        }
        private ENGKierunek os = ENGKierunek.OX;
        [Category("Parametry Obiektu")]
        [Description("Os po ktorej porusza sie ten obiekt")]
        public ENGKierunek OS
        {
            get { return os; }
            set
            {
                os = value;
                BJ.Os = value;
            }
        }
        [Description("Predkosc poruszania sie obiektu")]
        [Category("Parametry Obiektu")]
        public float Predkosc
        {
            // Read directly by Update rather than through BJ; it is multiplied by Direction and
            // DemonSlowSpeed to give the step per frame.
            get { return predkosc; }
            set
            {
                predkosc = value;
            }
        }
        protected EObiectRecation graczreakcja = EObiectRecation.BrakReakcji;
        [Description("Okresla rodzaj reakcji na smierc badz  zmiane swiata playera")]
        [Category("Parametry Obiektu")]
        public EObiectRecation GraczReakcja
        {
            get { return graczreakcja; }
            // Moves the registration from the old reaction to the new one. The value is stored
            // only when level is set, so level has to be assigned first.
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

        bool autodelete = false;
        [Browsable(false)]
        public bool AutoDelete
        {
            get { return autodelete; }
            set
            {
                autodelete = value;
            }
        }
        private ENGReakcjanaSwitch switchrodzajdzialania = ENGReakcjanaSwitch.OnCiaglePoruszanie;
        [Description("okresla rodzaj reakcji tego obiektu na  switcha")]
        [Category("SwitchReakcja")]
        public ENGReakcjanaSwitch SwitchRodzajDzialania
        {
            get { return switchrodzajdzialania; }
            set
            {
                switchrodzajdzialania = value;
            }
        }
        private int numerprzelacznika = 1;
        [Description("Numer przelacznika na jaki reaguje ten obiekt")]
        [Category("SwitchReakcja")]
        public int NumerPrzelacznika
        {
            get { return numerprzelacznika; }
            set
            {
                // Clearing the cache makes GetPrzelacznik look for the new number.
                numerprzelacznika = value;
                Przelacznik = null;
            }
        }
        private ECurrentWorld typswiata = ECurrentWorld.NormalWorld;
        [Description("Typ swiata w ktorym obiekt szuka przelacznika")]
        [Category("SwitchReakcja")]
        public ECurrentWorld TypSwiata
        {
            get { return typswiata; }
            set
            {
                // Clearing the cache makes the next search use the newly chosen world's switch
                // list.
                typswiata = value;
                Przelacznik = null;
                // On a OneWorld level the demon world is not allowed, so it falls back to the normal
                // world. level must be set before this setter runs.
                if (level.LevelType == ELevelType.OneWorld)
                {
                    if (typswiata == ECurrentWorld.DemonWorld)
                    {
                        typswiata = ECurrentWorld.NormalWorld;
                    }
                }
            }
        }
        private bool opuznieniewlaczone = false;
        [Category("TrybAutomatyczny")]
        [Description("TRUE - obiekt wraca do poczatku po okreslonym czasie")]
        public bool OpuznienieWlaczone
        {
            get { return opuznieniewlaczone; }
            set
            {
                opuznieniewlaczone = value;
            }
        }

        private float czasopuznienia = 4.0f;


        [Category("TrybAutomatyczny")]
        [Description("Czas po jakim zareaguje ten obiekt ( wystartuje )")]
        public float CzasOpuznienia
        {
            get { return czasopuznienia; }
            set
            {
                czasopuznienia = value;
            }
        }
        /// <summary>
        /// IsStarted records that the automatic start delay has passed; OpuznienieBierzacyCzas
        /// counts seconds toward that delay.
        /// </summary>
        private bool IsStarted = false;
        private float OpuznienieBierzacyCzas = 0f;

        private bool autonamierzanieon = false;
        [Category("Autonamierzanie")]
        [Description("TRUE - obiekt sledzi gracza i wystrzeliwuje pocisk w jego kierunku")]
        public bool AutonamierzanieON
        {
            get { return autonamierzanieon; }
            set { autonamierzanieon = value; }
        }

        private bool zakreson = false;
        [Description("TRUE - wlaczone ejst ograniczenie kontow dzialania obiektu")]
        [Category("Autonamierzanie")]
        public bool ZakresON
        {
            get { return zakreson; }
            set { zakreson = value; }
        }

        /// <summary>
        /// Given in degrees, inclusive at both ends, and compared with the aim angle after
        /// conversion from radians.
        /// </summary>
        private UnitRange zakreskontow = new UnitRange(0f, 180f);
        [Description("Okresla jaki zakres kontow posiada ten obiekt ( od do reaguje na playera )")]
        [Category("Autonamierzanie")]
        public UnitRange ZakresKontow
        {
            get { return zakreskontow; }
            set { zakreskontow = value; }
        }



        private bool rotacjawlaczona = false;
        [Category("Rotacja")]
        [Description("TRUE - wlacza rotacje obiektu (obiekt sie kreci)")]
        public bool RotacjaWlaczona
        {
            get { return rotacjawlaczona; }
            set
            {
                rotacjawlaczona = value;
            }
        }
        private float predkoscrotacji = 3f;
        [Category("Rotacja")]
        [Description("Okresla predkosc obrotowa obiektu po wlaczeniu roitacji")]
        public float PredkoscRotacji
        {
            get { return predkoscrotacji; }
            set
            {
                predkoscrotacji = value;
            }
        }

        /// <summary>
        /// ustawia particle explozji wystrzalu
        /// </summary>
        public void SetExplosion(EExplosionType _Type)
        {
            // Replaces the muzzle particle and puts it on scene layer 9, the same number Update
            // passes to NGBolt.GetBolt.
            MyExplosion = ExplosionParticle.GetParticle(_Type);
            MyExplosion.SceneLayer = 9;
        }

        /// <summary>
        /// tworzy obiekt ktory uzywany bedzie do usatlienia strony na jaka porusza sie obiekt
        /// </summary>
        private void CreateUnit()
        {
            // Copies the three movement properties into BJ. Resets call it so BJ matches the
            // properties before movement starts again.
            BJ.Direction = Direction;
            BJ.Zasieg = Zasieg;
            BJ.Os = OS;
        }

        /// <summary>
        /// restartuje obiekt , ustala wszystkie parametry na stan startowy
        /// </summary>
        public void StartReaction()
        {
            // Returns the object to its home and clears every movement, timer, angle and animation
            // flag, so that the start delay, the range seeding and the first leg all run again
            // from the beginning.
            Position = StartupPoint;
            AktualnaPS = StartupPoint;
            Myswitch = true;
            IsMove = false;
            IsStarted = false;
            OpuznienieBierzacyCzas = 0f;
            CreateUnit();
            IsStartedFire = false;
            OpuznienieWystrzaluTimer = 0f;
            kont = 0f;
            NotCreated = true;
            ofset = 0f;
            IsAnimation = false;
            MogeStrzlac = false;
            CreateUnit();
        }
        /// <summary>
        /// to samo co wyżej
        /// </summary>
        public override void RestartElement()
        {
            // The same reset lets Checkdelay count the start delay again, and the next angle-range
            // check seeds kont anew.
            Position = StartupPoint;
            AktualnaPS = StartupPoint;
            Myswitch = true;
            IsMove = false;
            IsStarted = false;
            OpuznienieBierzacyCzas = 0f;
            CreateUnit();
            IsStartedFire = false;
            OpuznienieWystrzaluTimer = 0f;
            kont = 0f;
            NotCreated = true;
            ofset = 0f;
            IsAnimation = false;
            MogeStrzlac = false;
            CreateUnit();
        }
       //  okresla typ swiata w jakim przysokuje sei przelacznik
        private void GetPrzelacznik()
        {
            // Only the switch mode needs a switch; in the other modes the cache is left as it is.
            if (sposobdzialania != ENGFactorySposobDzialania.ReakcjaSwitch)
            {
                return;
            }
            // A cached switch is kept while its number still matches, so the list is searched only
            // after the cache was cleared or the number changed.
            if ((Przelacznik!=null)&&(Przelacznik.SwitchNumber == NumerPrzelacznika)) { return; }
            ISwitch _Prze = null;

            // Takes the first switch with the wanted number in the world chosen by TypSwiata,
            // skipping this object itself. If none matches, the cache ends up null.
            for (int i = 0; i < level.LevelWorlds[(int)TypSwiata].Switchers.Count; i++)
            {
                ISwitch Prze = level.LevelWorlds[(int)TypSwiata].Switchers[i];
                if ((Prze != this) && (Prze.SwitchNumber == NumerPrzelacznika))
                {
                    _Prze = Prze;
                    break;
                }
            }
            if (_Prze != null)
            {
                Przelacznik = _Prze;
            }
            else
            {
                Przelacznik = null;
            }
        }   

       // ustala parametry pracy obiektu
        private void DetectParametrs(MyGameTime time)
        {
            // Sets IsMove (and, for one switch mode, Myswitch) for this frame; Update then uses
            // these to move.
            switch (sposobdzialania)
            {
                case ENGFactorySposobDzialania.TrybAutomatyczny:
                    {
                        if (OpuznienieWlaczone)
                        {
                            float elapsedtime = (float)time.ElapsedGameTime.TotalSeconds;
                            // For example, with CzasOpuznienia 4 and frames of 0.5 s, the object
                            // stays still for 7 frames and starts on the 8th. After that,
                            // IsStarted keeps it moving until a reset.
                            if (!IsStarted)
                            {
                                OpuznienieBierzacyCzas += elapsedtime;
                                if (OpuznienieBierzacyCzas >= czasopuznienia)
                                {
                                    IsMove = true;
                                    IsStarted = true;
                                    OpuznienieBierzacyCzas = 0f;
                                }
                                else
                                {
                                    IsMove = false;
                                }
                            }
                            else
                            {
                                IsMove = true;
                            }
                        }
                        else
                        {
                            IsMove = true;
                        }
                        break;
                    }
                case ENGFactorySposobDzialania.ReakcjaSwitch:
                    {
                        // Called every frame, but the early return on a matching cache keeps the
                        // cost low after the first lookup.
                        GetPrzelacznik();
                        if (Przelacznik == null)
                        {
                            // With no switch found, IsMove and Myswitch keep whatever values they
                            // had.
                            break;
                        }
                        if (switchrodzajdzialania == ENGReakcjanaSwitch.OnCiaglePoruszanie)
                        {
                            // OnCiaglePoruszanie: the platform moves only while the switch is on.
                            IsMove = Przelacznik.IsOn;
                        }
                        else if (switchrodzajdzialania == ENGReakcjanaSwitch.OnJedzOffWruc)
                        {
                            // The object always moves and the switch picks the leg: on means
                            // outbound, off means back. At an end, GetNextPosition flips Myswitch,
                            // but the next frame sets it from the switch again, so the object
                            // parks at the chosen end.
                            IsMove = true;
                            Myswitch = Przelacznik.IsOn;
                        }
                        break;
                    }
                case ENGFactorySposobDzialania.TrybStatyczny:
                    {
                        // A static object never slides but still fires on its timers.
                        IsMove = false;
                        break;
                    }
            }
        }      

        // wykrywa pozycje na jaka ma iset obiekt  w zaleznosci od tego co i jak ma sie poruszac
        private Vector2 DetectPoz()
        {
            // Returns the end point of the current leg: AktualnaPS plus Zasieg tiles times
            // Direction on the outbound leg, minus that on the return. For example, if
            // AbTile.Width is 40, with Zasieg 4, Direction 1 and AktualnaPS.X 100, the outbound
            // end is X 260 and the return end is X -60.
            Vector2 S = Position;
            if (Myswitch)
            {
                if (BJ.Os == ENGKierunek.OX)
                {
                    float _pozycja = AktualnaPS.X + (AbTile.Width * BJ.Zasieg) * BJ.Direction;
                    S.X = _pozycja;
                }
                else
                {
                    float _pozycja = AktualnaPS.Y + (AbTile.Height * BJ.Zasieg) * BJ.Direction;
                    S.Y = _pozycja;
                }
            }
            else
            {
                if (BJ.Os == ENGKierunek.OX)
                {
                    float _pozycja = AktualnaPS.X - (AbTile.Width * BJ.Zasieg) * BJ.Direction;
                    S.X = _pozycja;
                }
                else
                {
                    float _pozycja = AktualnaPS.Y - (AbTile.Height * BJ.Zasieg) * BJ.Direction;
                    S.Y = _pozycja;
                }
            }
            return S;
        } 
        // zamienia pozycje w ktora ma porusyzc sie obiekt
        public void GetNextPosition()
        {
            // Called by Update when an end is reached, to switch between the outbound and return
            // legs.
            Myswitch = !Myswitch;
        }

        // sprawdza czy obiekt moze strzelic bo ustalony przez gracza opuznienie wczesniejsze zostalo spelnione
        public void Checkdelay()
        {
            // Fires at most once per start. The delay is subtracted, so the overshoot counts
            // toward the first interval: with a delay of 1 and a timer of 1.2, shooting starts
            // with 0.2 already gathered.
            if (!IsStartedFire && OpuznienieWystrzaluTimer >= OpuznienieWystrzalu)
            {
                IsStartedFire = true;
                OpuznienieWystrzaluTimer -= OpuznienieWystrzalu;
            }
        }

        // sprawdza czy obiekt mozbe strzlec w zaleznosci przyblizenia sie playera do niego
        public bool CanFire()
        {
            // Shots are allowed at any distance with BoltFullUpdated; otherwise only within
            // FireDistance of the player, the limit included.
            if (boltfullupdated)
            {
                return true;
            }
            float distance = Vector2.Distance(position, level.MyPlayer.Position);
            if (distance <= FireDistance)
            {
                return true;
            }
            return false;
        }


        #region IObiect Members

        /// <summary>
        /// METODA UPDATE
        /// </summary>
        /// <param name="time"></param>
        public override void Update(MyGameTime time, bool parametr)
        {
            // In the editor, every frame returns the object to its home and clears all run state,
            // so it is shown still at its placed position. Since IsStartedFire is false, the shot
            // check below never fires here.
            if (EditorControl.GameMode == EGameMode.EditMode)
            {
                Position = StartupPoint;
                AktualnaPS = StartupPoint;
                Myswitch = true;
                IsMove = false;
                IsStarted = false;
                OpuznienieBierzacyCzas = 0f;
                CreateUnit();
                IsStartedFire = false;
                OpuznienieWystrzaluTimer = 0f;
                kont = 0f;
                NotCreated = true;
                ofset = 0f;
                IsAnimation = false;
                MogeStrzlac = false;
                CreateUnit();
            }
            else
            {
                // Runs first so that the switch lookup and IsMove are current before the timers
                // and movement read them.
                DetectParametrs(time);

                float elapsedtime = (float)time.ElapsedGameTime.TotalSeconds;
                // Checkdelay runs before the increment, so shooting is unlocked one frame after
                // the timer crosses the start delay.
                if ((sposobdzialania == ENGFactorySposobDzialania.TrybAutomatyczny) || (sposobdzialania == ENGFactorySposobDzialania.TrybStatyczny))
                {
                    Checkdelay();
                    OpuznienieWystrzaluTimer += elapsedtime;
                }
                else
                {
                    if (Przelacznik != null)
                    {
                        // In switch mode, shooting follows the switch, and the timer is cleared
                        // while the switch is off, so the first shot comes one full interval after
                        // the switch turns on. Without a switch, neither value changes.
                        IsStartedFire = Przelacznik.IsOn;
                        OpuznienieWystrzaluTimer += elapsedtime;
                        if (!Przelacznik.IsOn)
                        {
                            OpuznienieWystrzaluTimer = 0f;
                        }
                    }
                }

                // Set again every frame; only the angle-range check below can clear it.
                MogeStrzlac = true;
                if (autonamierzanieon)
                {
                    float rota = GameMatch.GetRotation(Position, level.MyPlayer.Position);
                    if (zakreson)
                    {
                        if (NotCreated)
                        {
                            // Before the first valid aim, the barrel points at the range minimum.
                            // For a range of 0 to 180 degrees, kont starts at 0.
                            kont = MathHelper.ToRadians(zakreskontow.Min);
                            NotCreated = false;
                        }
                        float stop = MathHelper.ToDegrees((float)(rota));
                        // For example, with a range of 0 to 180 and the player at 270 degrees, the
                        // barrel keeps its last angle and this frame's shot is blocked.
                        if ((stop >= zakreskontow.Min) && (stop <= zakreskontow.Max))
                        {
                            kont = rota;
                        }
                        else
                        {
                            MogeStrzlac = false;
                        }
                    }
                    else
                    {
                        kont = rota;
                    }
                }
                else
                {
                    if (RotacjaWlaczona)
                    {
                        // Spins the barrel by the rotation speed each frame; with auto-aim and
                        // rotation both off, the angle is 0.
                        kont += predkoscrotacji;
                    }
                    else
                    {
                        kont = 0f;
                    }
                }
            }

            // Runs in every mode, including edit mode, where the reset above keeps IsStartedFire
            // false.
            if (IsStartedFire && (OpuznienieWystrzaluTimer >= OdstepWystrzalu))
            {
                // The interval is consumed even when the shot is blocked by the angle range or the
                // distance, so blocked shots do not pile up; at most one shot happens per frame.
                OpuznienieWystrzaluTimer -= OdstepWystrzalu;

                if (MogeStrzlac)
                {
                    // The animation is reset at each allowed interval, even when the player is too
                    // far away for a shot.
                    AniPlayer.Restart = true;
                    if (CanFire())
                    {
                        IsAnimation = true;
                        NGBolt pocisk = null;
                        BoltUnut newb = new BoltUnut();
                        if (autonamierzanieon)
                        {
                            // okresla strone lotu na podstawie tego gdzie jest player
                            Quaternion qb = Quaternion.CreateFromYawPitchRoll(0f, 0f, -kont);

                            //tworzy nowy obiekt na podstawie obu parametrow
                            Vector2 offsetzmiana = OfsetPocisku;
                            Vector2 offsetv1 = Vector2.Zero;
                            // Rotates the muzzle offset by the barrel angle around the screen axis
                            // and moves it to world space, so bolts leave from the rotated barrel
                            // tip.
                            Vector2.Transform(ref offsetzmiana, ref qb, out offsetv1);
                            offsetv1 += position;
                            // Aimed bolts fly from the tip straight toward the player's current
                            // position.
                            Vector2 Kier = GameMatch.GetDirection(offsetv1, level.MyPlayer.Position);
                            newb = CreateBoltUnit(offsetv1, Kier);
                            pocisk = NGBolt.GetBolt(WygladPocisku, newb, 9, level);
                        }
                        else
                        {
                            if (RotacjaWlaczona)
                            {
                                Quaternion qb = Quaternion.CreateFromYawPitchRoll(0f, 0f, -kont);
                                Vector2 offsetzmiana = OfsetPocisku;
                                Vector2 offsetv1 = Vector2.Zero;
                                Vector2.Transform(ref offsetzmiana, ref qb, out offsetv1);
                                offsetv1 += position;
                                // Rotating bolts fly from the centre out through the tip, along
                                // the barrel.
                                Vector2 Kier = GameMatch.GetDirection(Position, offsetv1);
                                newb = CreateBoltUnit(offsetv1, Kier);
                            }
                            else
                            {
                                // Without aiming or rotation, the bolt leaves from the unrotated
                                // offset in the fixed KierunekPocisku direction.
                                newb = CreateBoltUnit(position + OfsetPocisku, KierunekPocisku);
                            }
                            pocisk = NGBolt.GetBolt(WygladPocisku, newb, 9, level);
                        }
                        if (pocisk != null)
                        {
                            if (MogeStrzlac)
                            {
                                // The sound plays only when AudioCue allows it for this distance
                                // to the player; it is positioned in 3D or plain, depending on
                                // DzwiekTrzyD.
                                if (AudioCue.CanPlaySound(position, level.MyPlayer.Position))
                                {
                                    if (dzwiektrzyd)
                                    {
                                        GameSounds.Play3DCue(GameSounds.GetSound(firesound), new Vector3(Position, 0f), new Vector3(level.MyPlayer.Position, 0f), EAudioEffect.Effect3DDistance);
                                    }
                                    else
                                    {
                                        GameSounds.PlayCue(GameSounds.GetSound(firesound));
                                    }
                                }
                            }
                            // jesli sa wystrzeliwane inne pociski ustawiane sa w ten sposob
                            if (this.WielePociskow.Count > 0 && this.WielePociskowOn)
                            {
                                // Each extra bolt shares the main bolt's start point and direction
                                // but takes its curve, lifetime, speed, split and bounce values
                                // from its own setting. Entries for which GetBolt returns null are
                                // skipped.
                                for (int i = 0; i < this.WielePociskow.Count; i++)
                                {
                                    NGBolt p1 = NGBolt.GetBolt(WygladPocisku, CreateBoltUnitSpecial(ref newb, this.wielepociskow[i]), 9, level);
                                    if (p1 != null)
                                    {
                                        // Bolts are added to the level's current world
                                        // (level.WorldType), not to the world chosen by TypSwiata.
                                        level.LevelWorlds[(int)level.WorldType].AddObiect(p1);
                                    }
                                }
                            }
                            // obiekty ktore sa obecnie na bierzacym swiecie obiektu
                            level.LevelWorlds[(int)level.WorldType].AddObiect(pocisk);

                            // sprawdza czy spolnione to sa parametry azeby byla wyswielona explozja na ekranie
                            if (parametr)
                            {
                                if (ExplozjaWlaczona)
                                {
                                    // The flash is placed at the unrotated muzzle offset, even
                                    // when bolts leave from a rotated tip.
                                    MyExplosion.StartExpolosion(position+OfsetPocisku);
                                }
                            }
                            else
                            {
                                // When parametr is false, the particle is switched off instead of
                                // shown.
                                MyExplosion.IsActive = false;
                            }
                        }
                    }
                }  
            }
        

            // The movement is step based: each frame first applies the step stored in ofset on the
            // previous frame, then computes the next one. Near an end the step is shortened so the
            // object lands exactly on it, and on arrival the leg flips. The four branches cover
            // the two legs times the two axes.
            if (IsMove)
            {
                // ustala przemieszczanie obiektu  od startowej (AktualnaPS) do pozycji ktora nalezy osiagnac
                // wszystkie obiekty ktore zagraja rola to ten obiekt beda poezsczanje w odpowiedni sposob 
                if (Myswitch)
                {
                    if (BJ.Os == ENGKierunek.OX)
                    {
                        float Predkosc = 0f;
                        // Direction gives the sign: with Predkosc 2 and DemonSlowSpeed 1, the step
                        // is +2 for Direction 1 and -2 for Direction -1.
                        Predkosc = BJ.Direction * this.Predkosc * time.DemonSlowSpeed;
                        if (StrzalStop)
                        {
                            if (IsAnimation)
                            {
                                Predkosc = 0f;
                            }
                        }

                        // Far end of the outbound leg, recomputed from the anchor every frame.
                        float newposition = AktualnaPS.X + (AbTile.Width * BJ.Zasieg) * BJ.Direction;
                        // Applies last frame's pending step; the step computed now is applied next
                        // frame, and it is the amount PlayerCollision moves a rider.
                        position.X += ofset;
                        float nexposition = 0f;
                        nexposition = position.X + Predkosc;

                        ofset = Predkosc;

                        if (BJ.Direction == 1f)
                        {
                            // For example, with the end at 160 and a step of 2: at 156 the next
                            // step stays 2; at 159 the next step would pass 160, so it becomes 1;
                            // at 160 the leg flips and the step is cleared.
                            if (position.X >= newposition)
                            {
                                GetNextPosition();
                                ofset = 0f;
                                position.X = newposition;
                            }
                            else if (nexposition >= newposition)
                            {
                                // Shortened so that the next frame lands exactly on the end
                                // instead of passing it.
                                ofset = newposition - position.X;
                            }
                        }
                        else if (BJ.Direction == -1f)
                        {
                            if (position.X <= newposition)
                            {
                                GetNextPosition();
                                ofset =0;
                                position.X = newposition;
                            }
                            else if (nexposition <= newposition)
                            {
                                ofset = -(position.X - newposition);
                            }
                        }
                    }
                    else
                    {
                        float Predkosc = 0f;
                        Predkosc = BJ.Direction * this.Predkosc * time.DemonSlowSpeed;
                        if (StrzalStop)
                        {
                            if (IsAnimation)
                            {
                                Predkosc = 0f;
                            }
                        }
                        float newposition = AktualnaPS.Y + (AbTile.Height * BJ.Zasieg) * BJ.Direction;
                        position.Y += ofset;
                        ofset = Predkosc;
                        float nxtpozycja = position.Y + Predkosc;
                        if (BJ.Direction == 1f)
                        {
                            if (position.Y >= newposition)
                            {
                                GetNextPosition();
                                ofset = 0f;
                                position.Y = newposition;
                            }
                            else if (nxtpozycja >= newposition)
                            {
                                ofset = newposition - position.Y;
                            }
                        }
                        else if (BJ.Direction == -1f)
                        {
                            if (position.Y <= newposition)
                            {
                                GetNextPosition();
                                ofset = 0f;
                                position.Y = newposition;
                            }
                            else if (nxtpozycja <= newposition)
                            {
                                ofset = newposition - position.Y;
                            }
                        }
                    }
                }
                else
                {
                    if (BJ.Os == ENGKierunek.OX)
                    {
                        float Predkosc = 0f;
                        Predkosc = BJ.Direction * this.Predkosc * time.DemonSlowSpeed;
                        if (StrzalStop)
                        {
                            if (IsAnimation)
                            {
                                Predkosc = 0f;
                            }
                        }
                        // The return leg ends at the anchor and moves against Direction, so the
                        // step is negated.
                        float newposition = AktualnaPS.X;
                        position.X += ofset;
                        ofset = -Predkosc;
                        float nexposition = position.X - Predkosc;
                        if (BJ.Direction == 1f)
                        {
                            if (position.X <= newposition)
                            {
                                GetNextPosition();
                                ofset = 0f;
                                position.X = newposition;
                            }
                            else if (nexposition <= newposition)
                            {
                                ofset = -(position.X - newposition);
                            }
                        }
                        else if (BJ.Direction == -1f)
                        {
                            if (position.X >= newposition)
                            {
                                GetNextPosition();
                                ofset = 0f;
                                position.X = newposition;
                            }
                            else if (nexposition >= newposition)
                            {
                                ofset = newposition - position.X;
                            }
                        }
                    }
                    else
                    {
                        float Predkosc = 0f;
                        Predkosc = BJ.Direction * this.Predkosc * time.DemonSlowSpeed;
                        if (StrzalStop)
                        {
                            if (IsAnimation)
                            {
                                Predkosc = 0f;
                            }
                        }

                        float newposition = AktualnaPS.Y;
                        position.Y += ofset;
                        ofset = -Predkosc;
                        float nexposition = position.Y - Predkosc;
                        if (BJ.Direction == 1f)
                        {
                            if (position.Y <= newposition)
                            {
                                GetNextPosition();
                                ofset = 0f;
                                position.Y = newposition;
                            }
                            else if (nexposition <= newposition)
                            {
                                ofset = newposition - position.Y;
                            }
                        }
                        else if (BJ.Direction == -1f)
                        {
                            if (position.Y >= newposition)
                            {
                                GetNextPosition();
                                ofset = 0f;
                                position.Y = newposition;
                            }
                            else if (nexposition >= newposition)
                            {
                                ofset = newposition - position.Y;
                            }
                        }

                    }
                }
            }
            else
            {
                // A stopped object has no pending step, so PlayerCollision does not move a
                // standing player.
                ofset = 0f;
            }
            if (IsAnimation)
            {
                // A jump animation ends when AniPlayer reports IsFinished, a normal one when it
                // reports IsFinishedLoop; either way IsAnimation clears and any shot pause ends.
                if (TypAnimacji == EAnimationType.JumperAnimation)
                {
                    AniPlayer.PlayJumpAnimation(MyAnimation,MyAnimation);
                    if (AniPlayer.IsFinished)
                    {
                        IsAnimation = false;
                    }
                }
                else if (TypAnimacji == EAnimationType.NormalAnimation)
                {
                    AniPlayer.PlayAnimation(MyAnimation);
                    if (AniPlayer.IsFinishedLoop)
                    {
                        IsAnimation = false;
                    }
                }
                AniPlayer.UpdatePlayer(time);
            }
            if (parametr)
            {
                // The object is handed to the scene, and its particle updated, only when parametr
                // is true.
                Scene.AddObject(this);
                if (Scene.SceneMode == EGameMode.GameMode)
                {
                    MyExplosion.Update(time, parametr);
                }
            }
        }
        //tworzy pocisk o odpowiednich o odpowiednich parametrach
        private BoltUnut CreateBoltUnit(Vector2 _Poz,Vector2 _Kier)
        {
            // Builds the description of a main bolt from this object's bullet properties. The
            // curve points are given in tiles relative to the spawn point and are turned into
            // world points here.
            BoltUnut newb = new BoltUnut();
                    newb.KrzywaWlaczona = KrzywaWlaczona;
                    newb.StartowaPozycja = _Poz;
                    newb.Kierunek = _Kier;

                    // For example, if tiles are 40×40, a KrzywaOfset of (2,-1) from a spawn at
                    // (300,200) gives the control point (380,160).
                    Vector2 offset = new Vector2(KrzywaOfset.X * AbTile.Width, KrzywaOfset.Y * AbTile.Height);

                    newb.KrzywaOfset = new Vector2(_Poz.X + offset.X, _Poz.Y + offset.Y);
                    offset = new Vector2(KrzywaKoniec.X * AbTile.Width, KrzywaKoniec.Y * AbTile.Height);
                    newb.KrzywaKoniec = new Vector2(_Poz.X + offset.X, _Poz.Y + offset.Y);
                    newb.WlaczSwiatlo = WlaczSwiatlo;
                    newb.SkalaSwiatla = SkalaSwiatla;
                    newb.KolorSwiatla = KolorSwiatla;
                    newb.TeleportWlaczony = TeleportWlaczony;
                    // The teleport target is forwarded as it is, with no tile scaling.
                    newb.TeleportPozycja = TeleportPosition;
                    newb.CzasZyciaWlaczony = CzasZyciaWlaczony;
                    newb.CzasZycia = CzasZycia;
                    newb.RozpryskWlaczony = RozpryskWlaczony;
                    newb.IloscPociskow = IloscPociskow;
                    newb.WygladPocisku = WygladPocisku;
                    newb.GonGracza = GonGracza;
                    newb.PrzelacznikReakcja = PrzelacznikReakcja;
                    newb.Predkosc = PredkoscPocisku;
                    newb.FullUpdate = BoltFullUpdated;
                    newb.RotacjaWlaczona = RotacjaPociskuWlaczona;
                    newb.PredkoscRotacji = RotacjaPociskuWartosc;
                    newb.SkalaPocisku = this.SkalaPocisku;
                    newb.Rozszczepienie=Rozszczepienie;
                    newb.Pocisk_1 = Pocisk_1;
                    newb.Pocisk_2 = Pocisk_2;
                    newb.Pocisk_3 = Pocisk_3;
                    newb.Pocisk_4 = Pocisk_4;
                    newb.Pocisk_5 = Pocisk_5;
                    newb.Pocisk_6 = Pocisk_6;
                    newb.OdbijanieWlaczone = OdbijanieWlaczone;
                    newb.IloscOdbic = IloscOdbic;
                    newb.LosowyKierunek = this.LosowyKierunek;
                    newb.BoltAutoZabijanie = AutoZabijanie;

            return newb;

        }
        //tworzy pocisk o parametrach zawartych w klasie BoltUnitSetting - stworzona pod to azeby mozna bylo tworzyc dodatkowe pociskji przy strzale
        private BoltUnut CreateBoltUnitSpecial(ref BoltUnut bu, BoltUnitSetting s)
        {
            // Builds an extra bolt: position and direction come from the main bolt, and the curve,
            // lifetime, burst, speed, split and bounce values from the setting. Light, teleport,
            // look, chase, switch reaction, full update, spin, scale and auto-kill still come from
            // this object. bu is only read.
            BoltUnut newb = new BoltUnut();
            newb.KrzywaWlaczona = s.KrzywaWlaczona;
            // All extra bolts start together with the main bolt, so their curve points are
            // relative to the same spawn.
            newb.StartowaPozycja = bu.StartowaPozycja;
            newb.Kierunek = bu.Kierunek;

            Vector2 offset = new Vector2(s.KrzywaOfset.X * AbTile.Width, s.KrzywaOfset.Y * AbTile.Height);

            newb.KrzywaOfset = new Vector2(newb.StartowaPozycja.X + offset.X, newb.StartowaPozycja.Y + offset.Y);
            offset = new Vector2(s.KrzywaKoniec.X * AbTile.Width, s.KrzywaKoniec.Y * AbTile.Height);
            newb.KrzywaKoniec = new Vector2(newb.StartowaPozycja.X + offset.X, newb.StartowaPozycja.Y + offset.Y);
            newb.WlaczSwiatlo = WlaczSwiatlo;
            newb.SkalaSwiatla = SkalaSwiatla;
            newb.KolorSwiatla = KolorSwiatla;
            newb.TeleportWlaczony = TeleportWlaczony;
            newb.TeleportPozycja = TeleportPosition;
            newb.CzasZyciaWlaczony = s.CzasZyciaWlaczony;
            newb.CzasZycia = s.CzasZycia;
            newb.RozpryskWlaczony = s.RozpryskWlaczony;
            newb.IloscPociskow = s.IloscPociskow;
            newb.WygladPocisku = WygladPocisku;
            newb.GonGracza = GonGracza;
            newb.PrzelacznikReakcja = PrzelacznikReakcja;
            newb.Predkosc = s.PredkoscPocisku;
            newb.FullUpdate = BoltFullUpdated;
            newb.RotacjaWlaczona = RotacjaPociskuWlaczona;
            newb.PredkoscRotacji = RotacjaPociskuWartosc;
            newb.SkalaPocisku = SkalaPocisku;
            newb.Rozszczepienie = s.Rozszczepienie;
            newb.Pocisk_1 = s.Pocisk_1;
            newb.Pocisk_2 = s.Pocisk_2;
            newb.Pocisk_3 = s.Pocisk_3;
            newb.Pocisk_4 = s.Pocisk_4;
            newb.Pocisk_5 = s.Pocisk_5;
            newb.Pocisk_6 = s.Pocisk_6;
            newb.OdbijanieWlaczone = s.OdbijanieWlaczone;
            newb.IloscOdbic = s.IloscOdbic;
            newb.LosowyKierunek = s.LosowyKierunek;
            newb.BoltAutoZabijanie = AutoZabijanie;

            return newb;

        }

        /// <summary>
        /// Ustala pozycje startowa obiektu na aktualna pozycje
        /// </summary>
        public override void ChangeParametrs()
        {

            // Makes the current position the new home and anchor, so later resets and movement
            // start from it.
            StartupPoint = Position;
            AktualnaPS = Position;
        }

        /// <summary>
        /// Obiekt rysuje swoja reprezentacje
        /// </summary>
        public override void Draw(MyGameTime time)
        {
            if (IsAnimation)
            {
                // While firing, AniPlayer draws the animation rotated by the barrel angle.
                AniPlayer.Draw(time, Position, MyEffect, ObiectColor,1f, -kont);
            }
            else
            {
                // When idle, draws the first frame of the sheet around its centre, offset by the
                // camera and rotated by the barrel angle.
                GameServices.Sprite.Draw(MyAnimation.MyTexture.Texture, (Position) - Camera.World, new Rectangle(0, 0, FrameWidth, FrameHeight), ObiectColor, -kont, MyAnimation.FrameCenter, 1f, MyEffect, 0f);
            }
        }

        /// <summary>
        /// Wykrywa kolizje
        /// </summary>
        /// <param name="_Collider"></param>
        /// <returns></returns>
        public override bool CollisionDetect(ICollidableObiect _Collider)
        {
            bool Zabijany = false;
            // A passable object never pushes or kills anything.
            if (Collision == ECollisionType.Passable)
            {
                return false;
            }
            if (_Collider.Collision == ECollisionType.Player)
            {
                Zabijany = PlayerCollision(_Collider);
            }
            else
            {
                Rectangle C2 = this.BoundingRectangle;
                Vector2 Dp = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, C2);
                // Objects other than the player receive the collision kind and the overlap depth
                // and resolve it themselves; the result is then false.
                _Collider.CollisionAct(Collision, Dp);
            }
            return Zabijany;
        }        

        private bool PlayerCollision(ICollidableObiect _Collider)
        {
            // Resolves a player overlap. A deadly object starts the player's death. Otherwise the
            // player lands on top when their previous bottom was at or above the top edge, and is
            // pushed out along the shallower axis. A player on top of a moving object is carried
            // by the pending step. Returns true whenever the player was pushed or killed.
            Player Zab = _Collider as Player;
            bool Zabijany = false;
            Rectangle C2 = this.BoundingRectangle;
            Vector2 Dp = GameHelper.GetCollisionDepth(_Collider.BoundingRectangle, C2);
            if (Dp != Vector2.Zero)
            {
                if (Collision != ECollisionType.PlayerDie)
                {
                    float Absx = Math.Abs(Dp.X);
                    float Absy = Math.Abs(Dp.Y);
                    // Landing is granted in normal mode; in the other mode, only when the player
                    // is not on a wall.
                    if (Zab.ProviousButton <= C2.Top)
                    {
                        if (Zab.IsNormal)
                        {
                            Zab.IsOnGround = true;
                        }
                        else if (Zab.IsOnWall == false)
                        {
                            Zab.IsOnGround = true;
                        }
                    }                   
                    if (Collision != ECollisionType.Platform)
                    {
                        // The shallower axis decides the push. For example, a depth of (-3,12)
                        // gives 12 not less than 3, so the player is pushed 3 to the side rather
                        // than 12 vertically.
                        if (Absy < Absx)
                        {
                            _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + Dp.Y);
                            Zabijany = true;
                            if (Dp.Y > 0)
                            {
                                // A positive vertical depth pushes the player down, that is, they
                                // hit the underside, so jumping is disabled.
                                Zab.DisableJumping();                                
                            }
                            if (IsMove)
                            {
                                if (BJ.Os == ENGKierunek.OX)
                                {
                                    // On a horizontal mover, a rider on top (negative vertical
                                    // depth) is carried only when not moving against the platform
                                    // (XDirection times the step is at least 0).
                                    float OfR = Zab.XDirection * ofset;
                                    if ((OfR >= 0f) && (Dp.Y < 0))
                                    {
                                        _Collider.Position = new Vector2(_Collider.Position.X + ofset, _Collider.Position.Y);
                                    }
                                }
                                else
                                {
                                    if (Dp.Y < 0)
                                    {
                                        _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + ofset);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A side hit only pushes the player out; there is no carry.
                            _Collider.Position = new Vector2(_Collider.Position.X + (Dp.X), _Collider.Position.Y);
                            Zabijany = true;
                        }
                    }
                    else 
                    {
                        if (Absy < Absx)
                        {
                            // A platform blocks only from above, with 10 pixels of tolerance on
                            // the previous bottom; touches from below or the side are ignored and
                            // return false.
                            if (Zab.ProviousButton <= C2.Top + 10)
                            {
                                _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + Dp.Y);
                                Zabijany = true;
                                if (IsMove)
                                {
                                    if (BJ.Os == ENGKierunek.OX)
                                    {
                                        float OfR = Zab.XDirection * ofset;
                                        if ((OfR >= 0f) && (Dp.Y < 0))
                                        {
                                            _Collider.Position = new Vector2(_Collider.Position.X + ofset, _Collider.Position.Y);
                                        }
                                    }
                                    else
                                    {
                                        _Collider.Position = new Vector2(_Collider.Position.X, _Collider.Position.Y + ofset);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // AutoZabijanie is forwarded so the player can decide whether this death
                    // applies in easy mode.
                    Zab.PrepareDie(AutoZabijanie);
                    Zabijany = true;
                }
            }
            return Zabijany;
        }

        /// <summary>
        /// Dzialaznie obiektu w przypadku kolizji
        /// </summary>
        /// <param name="_Collision"></param>
        /// <param name="_Depth"></param>
        public override void CollisionAct(ECollisionType _Collision, Vector2 _Depth)
        {
        }
        #endregion
    }
}
