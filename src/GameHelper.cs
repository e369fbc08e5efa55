using System;
using System.Globalization;
using Microsoft.Xna.Framework;



namespace Cleaner
{

    /// <summary>
    /// Lista unikalnych funkcji pomocnczych w pracy z silnikiem
    /// </summary>
    public static class GameHelper
    {

        /// <summary>
        /// Genrator liczb losowych dla wszystkich obiektow silnika
        /// </summary>
        static Random random = new Random();

        /// <summary>
        /// Sluzy do analizy zmiennej double lub float. Poniewaz W Polsce stosiuemy , a w reszcie swiata . Funkcja sluzy do uzyskania poprawnego symbolu oddzielajacego.
        /// </summary>
        public static NumberFormatInfo DecimalPointFormat = null;

        /// <summary>
        /// Dzieki tej wlasciwosci mozemy uzyskac dostep do statygo genratora nie trzeba tworzyc osobnej instancji
        /// </summary>
        public static Random Random
        {
            get { return random; }
        }

        /// <summary>
        /// A float as a C# float literal, for the constructors the particle systems write out.
        /// </summary>
        public static string FloatToString(float f)
        {
            // ToString follows the current culture. A comma decimal separator is swapped for a dot
            // so the result is valid C#, for example "1,5" becomes "1.5f".
            string result = f.ToString();
            result = result.Replace(',', '.');
            result += "f";
            return result;
        }

        /// <summary>
        /// Funkcja inicjalizuje nasze statyczne wlasciwosci
        /// </summary>
        public static void Initialize()
        {
            //Formatujemy kropki
            CultureInfo originalCulture = System.Globalization.CultureInfo.InstalledUICulture;
            // The installed culture's format is cloned before changing the separator, so the
            // system-wide NumberFormatInfo is left untouched.
            DecimalPointFormat = (NumberFormatInfo)originalCulture.NumberFormat.Clone();
            // All parsing through DecimalPointFormat expects a comma decimal separator whatever
            // the machine locale is, for example "2,5" parses as 2.5.
            DecimalPointFormat.NumberDecimalSeparator = ",";
        }

        /// <summary>
        /// Funckja gneruje losowa liczne float z zasiegu od bottom do top.
        /// </summary>
        /// <param name="min">Dolna granica</param>
        /// <param name="max">Górna granica</param>
        /// <returns>Zwraca zmienna float z okresomy przedzialem</returns>
        public static float RandomBetwen(float min, float max)
        {
            // Result lies in [min, max). Swapped bounds still work and give a value in (max, min].
            return (min + (float)random.NextDouble() * (max - min));
        }

        /// <summary>
        /// Funkcja sluzy do zwrocenia wartosci minimalnych i maksymanych z zakresu wczytanego w klasie Spawner
        /// </summary>
        /// <param name="_IntputParametr">Tekst napisany z wzorcu {min}.{max} ktory ma obeinicie wartosci</param>
        /// <param name="Min">Wyciagnieta wartosc minimalna</param>
        /// <param name="Max">Wyciagnieta wartosc maskymalna</param>
        public static void GetMinMax(string _IntputParametr, out float Min, out float Max)
        {
            // The '.' separates min from max, so each value must use a comma for decimals, for
            // example "0,5.2,5" gives Min 0.5 and Max 2.5. Input without a dot throws
            // IndexOutOfRangeException, and anything after a second dot is ignored.
            string[] Datas = _IntputParametr.Split('.');

            Min = float.Parse(Datas[0], DecimalPointFormat);
            Max = float.Parse(Datas[1], DecimalPointFormat);
        }

        /// <summary>
        /// Funkcja robi to samo co funckja GetMinMax lecz zwraca UnitRange zawierajac wartosci gdzie MinValue jest 1 czescia, a MaxValue 2 czescia wzorca
        /// </summary>
        /// <param name="_IntputParametr">Tekst napisany z wzorcu {min}.{max} ktory ma obeinicie wartosci</param>
        /// <returns>Zwarca wartosc typu UnitRange</returns>
        public static UnitRange GetMinMax(string _IntputParametr)
        {
            string[] Datas = _IntputParametr.Split('.');

            float Min = float.Parse(Datas[0], DecimalPointFormat);
            float Max = float.Parse(Datas[1], DecimalPointFormat);

            return new UnitRange(Min, Max);
        }

        /// <summary>
        /// Returns false when the character, after lower-casing, is one of the nine Polish
        /// diacritic letters, and true otherwise.
        /// </summary>
        public static bool ValidatePolischChar(char h)
        {

            bool ret = true;
            char[] chars = new char[9]{'ą','ę',
                                 'ó','ż','ń','ź','ś','ł','ć'};

            char NewChar = char.ToLower(h);
            for (int i = 0; i < chars.Length; i++)
            {
                if (NewChar == chars[i])
                    ret = false;
            }

            return ret;
        }


        /// <summary>
        /// Maps each lower-case Polish diacritic letter to its plain Latin letter by position in
        /// the two arrays; upper-case letters are not replaced, so both arrays must stay the same
        /// length and order.
        /// </summary>
        public static string ConvertToNonPolish(string _char)
        {
            string str=_char;
            char[] chars = new char[9]{'ą','ę',
                                 'ó','ż','ń','ź','ś','ł','ć'};

            char[] Replace = new char[9] {'a','e',
                                 'o','z','n','z','s','l','c' };

            for (int i = 0; i < chars.Length; i++)
                str = str.Replace(chars[i], Replace[i]);


            return str;

        }

        /// <summary>
        /// Funkcja robi to samo co funckja GetMinMax jednak zwraca wartosc int.
        /// </summary>
        /// <param name="_IntputParametr">Tekst napisany z wzorcu {min}.{max} ktory ma obeinicie wartosci</param>
        /// <param name="Min">Wyciagnieta wartosc minimalna</param>
        /// <param name="Max">Wyciagnieta wartosc maskymalna</param>
        public static void GetMinMax(string _IntputParametr, out int Min, out int Max)
        {
            string[] Datas = _IntputParametr.Split('.');

            Min = int.Parse(Datas[0], DecimalPointFormat);
            Max = int.Parse(Datas[1], DecimalPointFormat);
        }

        /// <summary>
        /// Zlicza wspozedne środka ekranu wirutalnego
        /// </summary>
        /// <returns>wektor frm środka ekranu wirtualnego</returns>
        public static Vector2 GetScreenCenter()
        {
            // Division is integer before the cast, so an odd width such as 1281 gives 640, not
            // 640.5.
            return new Vector2((float)(ResolutionMenager.VirtualWidth / 2), (float)(ResolutionMenager.VirtualHeight / 2));
        }

        /// <summary>
        /// Zwraca wielkosc ekrany wirutalnego. 
        /// </summary>
        /// <returns>Prostokat reprezentujacy wielkosc ekranu wirutalnego</returns>
        public static Rectangle GetScreenRectangle()
        {
            return new Rectangle(0, 0, ResolutionMenager.VirtualWidth, ResolutionMenager.VirtualHeight);
        }


        /// <summary>
        /// Generuje losowy wektor określonego stopnia
        /// </summary>
        /// <param name="Min">Granica minimalan stopnia</param>
        /// <param name="Max">Granica maxymalna stopnia</param>
        /// <returns>Zwraca wektor wyrazony licbami z przedziału -1 do 1</returns>
        public static Vector2 RandomRadius(float Min, float Max)
        {

            // Angles are in degrees measured counter-clockwise from +X. Y is negated because
            // screen Y grows downward, so 90 degrees gives (0, -1), straight up on screen. The
            // result is a unit vector.
            float angle = RandomBetwen(MathHelper.ToRadians(Min), MathHelper.ToRadians(Max));

            Vector2 vel = Vector2.Zero;

            vel.X = (float)Math.Cos(angle);
            vel.Y = -(float)Math.Sin(angle);

            return vel;
        }

        /// <summary>
        /// Un-premultiplies the colour: channel / (A/255), clamped to 255. For example R 64 with A
        /// 128 gives 64 / 0.502 = 127. With A = 0 the division gives infinity or NaN, and the byte
        /// cast of those is undefined.
        /// </summary>
        public static Color FromPremultipled(Color _Premultipled)
        {
            Color Source = _Premultipled;

            float R = (float)Source.R;
            float G = (float)Source.G;
            float B = (float)Source.B;
            float A = (float)Source.A;

            float Alpha = A / 255;

            R /= Alpha;
            G /= Alpha;
            B /= Alpha;

            if (R > 255) R = 255;
            if (G > 255) G = 255;
            if (B > 255) B = 255;

            Source.R = (byte)R;
            Source.G = (byte)G;
            Source.B = (byte)B;

            return Source;
        }

        public static System.Drawing.Color FromXna(Color _Xna)
        {
            // Alpha is always forced to 255, so transparency is dropped in the conversion.
            return System.Drawing.Color.FromArgb(255, (int)_Xna.R, (int)_Xna.G, (int)_Xna.B);
        }

        /// <summary>
        /// Funkcja oblicza kolizje typu eliptyczny z prostokatnym obiektem kolizji
        /// </summary>
        /// <param name="rectA">Instancja 1 obiektu</param>
        /// <param name="rectB">Instancja 2 obiektu</param>
        /// <returns>Zwraca wektor kolizji - głębokosc kolizji</returns>
        public static Vector2 GetCollisionDepth(this Rectangle rectA, Rectangle rectB)
        {
            float halfWidthA = rectA.Width / 2.0f;
            float halfHeightA = rectA.Height / 2.0f;
            float halfWidthB = rectB.Width / 2.0f;
            float halfHeightB = rectB.Height / 2.0f;

            Vector2 centerA = new Vector2(rectA.Left + halfWidthA, rectA.Top + halfHeightA);
            Vector2 centerB = new Vector2(rectB.Left + halfWidthB, rectB.Top + halfHeightB);

            float distanceX = centerA.X - centerB.X;
            float distanceY = centerA.Y - centerB.Y;
            float minDistanceX = halfWidthA + halfWidthB;
            float minDistanceY = halfHeightA + halfHeightB;

            // Touching edges (distance equal to the half-size sum) count as no collision, and
            // callers rely on Vector2.Zero meaning "no overlap".
            if (Math.Abs(distanceX) >= minDistanceX || Math.Abs(distanceY) >= minDistanceY)
                return Vector2.Zero;

            // The sign gives the direction that pushes A out of B. For example, A centred 3 px
            // right of B with a half-width sum of 10 gives depthX = 7.
            float depthX = distanceX > 0 ? minDistanceX - distanceX : -minDistanceX - distanceX;
            float depthY = distanceY > 0 ? minDistanceY - distanceY : -minDistanceY - distanceY;
            return new Vector2(depthX, depthY);
        }

        public static Vector2 GetBottomCenter(this Rectangle rect)
        {
            // Horizontal centre in float, vertical at Bottom, which lies one pixel past the last
            // row the rectangle covers.
            return new Vector2(rect.X + rect.Width / 2.0f, (float)rect.Bottom);
        }
    }
}
