/*
 * Holds nineteen projectile settings (eight floats, two Vector2 curve points, two ints and seven
 * bools) as plain properties whose System.ComponentModel attributes label and group them for a
 * property grid. Clone copies every setting into a fresh instance. SaveData and RetriveData stream
 * the same settings in one fixed order through SerializerWriter and SerializerReader. Those two
 * methods must keep that order identical, because the reader matches values only by position. No
 * setter checks its value, so ranges are whatever the consumer of these settings accepts.
 */
using System.ComponentModel;
using Microsoft.Xna.Framework;

namespace Cleaner
{
    public class BoltUnitSetting
    {
        #region Metoda Pocisku
        /// <summary>
        /// Defaults seen by a new instance, including the target Clone creates before copying;
        /// RetriveData overwrites every one of them.
        /// </summary>
        float predkoscpocisku=6;
        /// <summary>
        /// Vector2 is a struct, so these points are held and handed out by value and a caller
        /// changing a returned copy does not alter the stored point.
        /// </summary>
        Vector2 krzywaofset=Vector2.Zero;
        Vector2 krzywakoniec=Vector2.Zero;
        float czaszycia=2;
        int iloscpociskow=5;
        int iloscodbic = 3;


        /// <summary>
        /// Description and Category only decide how the property is labelled and grouped in a
        /// property grid; they never affect the stored value or serialization.
        /// </summary>
        [Description("Predkosc poruszania sie wystrzelonego pocisku")]   [Category("Pocisk")]
        public float PredkoscPocisku
        {
            get { return predkoscpocisku; }
            set { predkoscpocisku = value; }
        }
        bool krzywawlaczona = false;
        [Description("TRUE - wlacza trajektorie lotu pocisku po krzywej")]      [Category("Pocisk")]
        public bool KrzywaWlaczona
        {
            get { return krzywawlaczona; }
            set { krzywawlaczona = value; }
        }
        [Description("Wychylenie krzywej od pozycji  startowej")]      [Category("Pocisk")]
        public Vector2 KrzywaOfset
        {
            get { return krzywaofset; }
            set { krzywaofset = value; }
        }
        [Description("Pozycja koncowa toru lotu pocisku")]   [Category("Pocisk")]
        public Vector2 KrzywaKoniec
        {
            get { return krzywakoniec; }
            set { krzywakoniec = value; }
        }
        bool czaszyciawlaczony = false;
        [Description("TRUE - pocisk zycje tylko scisle okreslony czas")]        [Category("Pocisk")]
        public bool CzasZyciaWlaczony
        {
            get { return czaszyciawlaczony; }
            set { czaszyciawlaczony = value; }
        }
        [Description("Czas ile zycje dany pocisk")]      [Category("Pocisk")]
        public float CzasZycia
        {
            get { return czaszycia; }
            set { czaszycia = value; }
        }
        bool rozpryskwlaczony = false;
        [Description("TRUE - pocisk wybuchajac rozpryskuje sie na X pocisko")]        [Category("Pocisk")]
        public bool RozpryskWlaczony
        {
            get { return rozpryskwlaczony; }
            set { rozpryskwlaczony = value; }
        }
        [Description("Okresla na ile pociskow ma sie rozprysnac pocisk")]     [Category("Pocisk")]
        public int IloscPociskow
        {
            get { return iloscpociskow; }
            set { iloscpociskow = value; }
        }
        /// <summary>
        /// Without an initializer this field starts at the C# default false, the same as the other
        /// flags.
        /// </summary>
        bool gongracza;
        [Description("TRUE - pocisk goni gracza")]        [Category("Pocisk")]
        public bool GonGracza
        {
            get { return gongracza; }
            set { gongracza = value; }
        }        
        bool rozszczepienie = false;
        [Description("TRUE - pocisk po skonczeniu czasu sie roszczepia na X pociskow")]       [Category("Rozszczepienie")]
        public bool Rozszczepienie
        {
            get { return rozszczepienie; }
            set { rozszczepienie = value; }
        }
        bool losowykierunek = false;
        [Description("TRUE - pocisk po skonczeniu czasu sie roszczepia na X pociskow")]         [Category("Rozszczepienie")]
        public bool LosowyKierunek
        {
            get { return losowykierunek; }
            set { losowykierunek = value; }
        }
        float pocisk_1=0;
        [Description("Kont lotu pocisku numer 1")]       [Category("Rozszczepienie")]
        public float Pocisk_1
        {
            get { return pocisk_1; }
            set { pocisk_1 = value; }
        }
        float pocisk_2 = 0;

        [Description("Kont lotu pocisku numer 1")]        [Category("Rozszczepienie")]
        public float Pocisk_2
        {
            get { return pocisk_2; }
            set { pocisk_2 = value; }
        }
        float pocisk_3 = 0;
        [Description("Kont lotu pocisku numer 1")]        [Category("Rozszczepienie")]
        public float Pocisk_3
        {
            get { return pocisk_3; }
            set { pocisk_3 = value; }
        }
        float pocisk_4 = 0;
        [Description("Kont lotu pocisku numer 1")]       [Category("Rozszczepienie")]
        public float Pocisk_4
        {
            get { return pocisk_4; }
            set { pocisk_4 = value; }
        }
        float pocisk_5 = 0;
        [Description("Kont lotu pocisku numer 1")]        [Category("Rozszczepienie")]
        public float Pocisk_5
        {
            get { return pocisk_5; }
            set { pocisk_5 = value; }
        }
        float pocisk_6 = 0;
        [Description("Kont lotu pocisku numer 1")]     [Category("Rozszczepienie")]
        public float Pocisk_6
        {
            get { return pocisk_6; }
            set { pocisk_6 = value; }
        }

        bool odbijaniewlaczone = false;
        [Category("Odbijanie Pocisku")]
        [Description("TRUE - pocisk odbija sie x razy")]
        public bool OdbijanieWlaczone
        {
            get { return odbijaniewlaczone; }
            set { odbijaniewlaczone = value; }
        }
        [Category("Odbijanie Pocisku")]
        [Description("TRUE - pocisk odbija sie x razy")]
        public int IloscOdbic
        {
            get { return iloscodbic; }
            set { iloscodbic = value; }
        }

        /// <summary>
        /// Creates a new instance and copies each of the nineteen settings through its property, so
        /// the clone shares nothing mutable with the source. ObID and Ver are not copied and keep
        /// their defaults of 730 and 1.
        /// </summary>
        public BoltUnitSetting Clone()
        {
            BoltUnitSetting c = new BoltUnitSetting();

            c.CzasZycia = CzasZycia;
            c.CzasZyciaWlaczony = CzasZyciaWlaczony;
            c.GonGracza = GonGracza;
            c.IloscOdbic = IloscOdbic;
            c.IloscPociskow = IloscPociskow;
            c.KrzywaKoniec = KrzywaKoniec;
            c.KrzywaOfset = KrzywaOfset;
            c.KrzywaWlaczona = KrzywaWlaczona;
            c.OdbijanieWlaczone = OdbijanieWlaczone;
            c.Pocisk_1 = Pocisk_1;
            c.Pocisk_2 = Pocisk_2;
            c.Pocisk_3 = Pocisk_3;
            c.Pocisk_4 = Pocisk_4;
            c.Pocisk_5 = Pocisk_5;
            c.Pocisk_6 = Pocisk_6;
            c.PredkoscPocisku = PredkoscPocisku;
            c.RozpryskWlaczony = RozpryskWlaczony;
            c.Rozszczepienie = Rozszczepienie;
            c.LosowyKierunek = LosowyKierunek;

            return c;
        }
        #endregion

        #region Dane Serializacji
        /// <summary>
        /// Serialization identifier that SaveData writes first, ahead of Ver and the settings.
        /// </summary>
        public short obid = 730;
        [Browsable(false)]
        public short ObID { get { return obid; } set { obid = value; } } //ID serializacji

        /// <summary>
        /// Format version that SaveData writes directly after ObID.
        /// </summary>
        byte ver = 1;
        [Browsable(false)]
        public byte Ver { get { return ver; } set { ver = value; } }
        #endregion

        #region Zapis i Odczyt Danych Obiektu
        /// <summary>
        /// Writes ObID, then Ver, then the settings in the order below. A new setting has to be
        /// appended here and at the same position in RetriveData, otherwise every value after it is
        /// read into the wrong property.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);

            #region Pocisk
            w.Write(CzasZycia);
            w.Write(CzasZyciaWlaczony);
            w.Write(GonGracza);
            w.Write(IloscOdbic);
            w.Write(IloscPociskow);
            w.Write(KrzywaKoniec);
            w.Write(KrzywaOfset);
            w.Write(KrzywaWlaczona);
            w.Write(OdbijanieWlaczone);
            w.Write(Pocisk_1);
            w.Write(Pocisk_2);
            w.Write(Pocisk_3);
            w.Write(Pocisk_4);
            w.Write(Pocisk_5);
            w.Write(Pocisk_6);
            w.Write(PredkoscPocisku);
            w.Write(RozpryskWlaczony);
            w.Write(Rozszczepienie);
            w.Write(LosowyKierunek);
            #endregion


           

        }

        /// <summary>
        /// Reads values back by position only, so the reader must stand at the start of a record
        /// written by SaveData.
        /// </summary>
        public void RetriveData(SerializerReader r)
        {
            // ObID and Ver are consumed to advance past them; their values are neither compared
            // nor kept, so this instance keeps its own.
            r.ReadShort();
            r.ReadByte();

            #region Pocisk
            // Each read must use the type written at the same position (float, bool, int or
            // Vector2), matching SaveData step for step; a different type shifts every later
            // value.
            CzasZycia = r.ReadFloat();
            CzasZyciaWlaczony = r.ReadBool();
            GonGracza = r.ReadBool();
            IloscOdbic = r.ReadInt();
            IloscPociskow = r.ReadInt();
            KrzywaKoniec = r.ReadVector2();
            KrzywaOfset = r.ReadVector2();
            KrzywaWlaczona = r.ReadBool();
            OdbijanieWlaczone = r.ReadBool();
            Pocisk_1 = r.ReadFloat();
            Pocisk_2 = r.ReadFloat();
            Pocisk_3 = r.ReadFloat();
            Pocisk_4 = r.ReadFloat();
            Pocisk_5 = r.ReadFloat();
            Pocisk_6 = r.ReadFloat();
            PredkoscPocisku = r.ReadFloat();
            RozpryskWlaczony = r.ReadBool();
            Rozszczepienie = r.ReadBool();
            LosowyKierunek = r.ReadBool();
            #endregion

      
       


        }
        #endregion
    }
}
