/*
 * Holds one color both as red, green and blue channel values and as hue, saturation and
 * brightness, and converts between the two models. The constructor taking a System.Drawing.Color
 * copies its channels and derives the HSB fields through GetHSB. The constructor taking hue,
 * brightness and saturation derives R, G and B through GetRGB. The copy constructor takes all six
 * fields as they are. GetColor reruns the HSB-to-RGB math on the current Hue, Saturation and
 * Brightness, so it reflects later edits to those fields, which R, G and B do not.
 */
using System;
using System.Linq;

namespace Cleaner
{
    /// <summary>
    /// Klasa przechowuje dane obiektu Color w modelu HSB
    /// </summary>
    public class ColorHsb
    {
        /// <summary>
        /// Hue - barwa, wartość kąta na kole barw HSV.
        /// Zakres: od 0 do 360.
        /// </summary>
        public int Hue;

        /// <summary>
        /// Saturation - nasycenie barwy.
        /// Zakres: od 0 do 100%.
        /// </summary>
        public int Saturation;

        /// <summary>
        /// Brightness - Wartość jasności. 
        /// Zakres: od 0% do 100%.
        /// </summary>
        public int Brightness;

        /// <summary>
        /// Waratość składowej kanału R.
        /// </summary>
        public int R;

        /// <summary>
        /// Waratość składowej kanału G.
        /// </summary>
        public int G;

        /// <summary>
        /// Waratość składowej kanału B.
        /// </summary>
        public int B;

        //=====================================================================================
        private double GetMinimumValue( params double[] values )
        {
            // The first element seeds the result, so at least one value must be passed. With a
            // single value the loop is skipped and that value is returned; otherwise the loop also
            // revisits the first element, which does not change the result.
            double minValue = values[ 0 ];

            if( values.Length >= 2 )
                foreach( double Value in values )
                    minValue = Math.Min( minValue, Value );

            return minValue;
        }

        //=====================================================================================
        private double GetMaximumValue( params double[] values )
        {
            double maxValue = values[ 0 ];

            if( values.Length >= 2 )
                foreach( double Value in values )
                    maxValue = Math.Max( maxValue, Value );

            return maxValue;
        }

        //=====================================================================================
        private void GetHSB( System.Drawing.Color _k )
        {
            // Each channel is scaled from 0..255 to 0..1 so the standard HSB formulas apply
            // directly.
            double r = _k.R / 255.0;
            double g = _k.G / 255.0;
            double b = _k.B / 255.0;

            double h, max, min, delta, s, v;

            min = GetMinimumValue( r, g, b );
            max = GetMaximumValue( r, g, b );

            delta = max - min;
            h = 0;
            s = 0;
            // Brightness is the largest channel as a percentage, so (255, 128, 0) gives 100.
            v = max * 100;

            // Black or any gray has no defined hue, so hue and saturation stay 0.
            if( max == 0 || delta == 0 )
            {
                h = 0;
                s = 0;
            }
            else
            {
                // When min is 0, delta equals max, so this gives the same 100 that delta / max *
                // 100 would.
                if( min == 0 )
                {
                    s = 100;
                }
                else
                {
                    // For (200, 100, 100): max 0.784, min 0.392, delta 0.392, so saturation is 50.
                    s = delta / max * 100;
                }

                // The epsilon test acts as exact equality. The first channel that equals max picks
                // the branch, so ties go to red, then green. The branches give base sectors 0, 2
                // and 4, each shifted by up to ±1.
                if( Math.Abs( r - max ) < Double.Epsilon )
                {
                    // For (255, 128, 0): (0.502 - 0) / 1 = 0.502, which times 60 is 30.1 and
                    // rounds to hue 30.
                    h = ( g - b ) / delta;
                }
                else if( Math.Abs( g - max ) < Double.Epsilon )
                {
                    h = 2 + ( ( b - r ) / delta );
                }
                else if( Math.Abs( b - max ) < Double.Epsilon )
                {
                    h = 4 + ( ( r - g ) / delta );
                }
            }

            h *= 60;

            // Red at max with blue above green gives a negative angle. For (255, 0, 128), h is
            // -30.1, which becomes 329.9 and rounds to 330.
            if( h < 0 )
            {
                h += 360;
            }

            // Rounding can turn a value just under 360 into 360. The HSB-to-RGB code maps 360 back
            // to 0 through h % 360.
            this.Hue = (int)Math.Round( h );
            this.Saturation = (int)Math.Round( s );
            this.Brightness = (int)Math.Round( v );
        }

        //=====================================================================================
        private void GetRGB()
        {
            double RED = 0;
            double GREEN = 0;
            double BLUE = 0;

            double h = Hue;
            // Percentages are turned into 0..1 fractions before the sector math.
            double s = Saturation / 100.0;
            double v = Brightness / 100.0;

            // Zero saturation means gray, so every channel equals the brightness.
            if( s == 0 )
            {
                RED = v;
                GREEN = v;
                BLUE = v;
            }
            else
            {
                double p, q, t, fractionalSector;
                int sectorNumber;
                double sectorPos;

                // The hue circle is split into six 60-degree sectors, and hues above 360 wrap
                // around. A negative Hue gives a negative sector that matches no case, so all
                // channels stay 0.
                sectorPos = ( h % 360 ) / 60.0;
                sectorNumber = (int)( Math.Floor( sectorPos ) );
                fractionalSector = sectorPos - sectorNumber;

                // p is the lowest channel in the sector, q falls and t rises across it. For hue 30
                // at full saturation and brightness: sector 0, fraction 0.5, p = 0 and t = 0.5,
                // which gives (255, 128, 0).
                p = v * ( 1.0 - s );
                q = v * ( 1.0 - ( s * fractionalSector ) );
                t = v * ( 1.0 - ( s * ( 1.0 - fractionalSector ) ) );

                // In each sector one channel sits at v and one at p, and the third is t or q,
                // depending on whether it is rising or falling.
                switch (sectorNumber)
                {
                    case 0:
                        RED = v;
                        GREEN = t;
                        BLUE = p;
                        break;

                    case 1:
                        RED = q;
                        GREEN = v;
                        BLUE = p;
                        break;

                    case 2:
                        RED = p;
                        GREEN = v;
                        BLUE = t;
                        break;

                    case 3:
                        RED = p;
                        GREEN = q;
                        BLUE = v;
                        break;

                    case 4:
                        RED = t;
                        GREEN = p;
                        BLUE = v;
                        break;

                    case 5:
                        RED = v;
                        GREEN = p;
                        BLUE = q;
                        break;
                }

            }
            // Fractions are scaled back to 0..255 and rounded. 127.5 rounds to 128 under
            // Math.Round's default midpoint rule.
            R = (int)Math.Round( RED * 255 );
            G = (int)Math.Round( GREEN * 255 );
            B = (int)Math.Round( BLUE * 255 );
        }

        //=====================================================================================
        //wyliczenie obiektu Color na podstawie odpowiednich wartości HSB
        public System.Drawing.Color GetColor()
        {
            // Uses the same algorithm as GetRGB but leaves the R, G and B fields untouched and
            // returns the result instead.
            double red = 0;
            double green = 0;
            double blue = 0;

            double h = Hue;
            double s = Saturation / 100.0;
            double v = Brightness / 100.0;

            if (s == 0)
            {
                red = v;
                green = v;
                blue = v;
            }
            else
            {
                double p, q, t, fractionalSector;
                int sectorNumber;
                double sectorPos;

                sectorPos = (h % 360) / 60.0;
                sectorNumber = (int)(Math.Floor(sectorPos));
                fractionalSector = sectorPos - sectorNumber;

                p = v * (1.0 - s);
                q = v * (1.0 - (s * fractionalSector));
                t = v * (1.0 - (s * (1.0 - fractionalSector)));

                switch (sectorNumber)
                {
                    case 0:
                        red = v;
                        green = t;
                        blue = p;
                        break;

                    case 1:
                        red = q;
                        green = v;
                        blue = p;
                        break;

                    case 2:
                        red = p;
                        green = v;
                        blue = t;
                        break;

                    case 3:
                        red = p;
                        green = q;
                        blue = v;
                        break;

                    case 4:
                        red = t;
                        green = p;
                        blue = v;
                        break;

                    case 5:
                        red = v;
                        green = p;
                        blue = q;
                        break;
                }
            }
            // The three-argument FromArgb gives full alpha. Its channels stay within 0..255 only
            // while Saturation and Brightness stay within 0..100.
            return System.Drawing.Color.FromArgb( (int)Math.Round( red * 255 ), (int)Math.Round( green * 255 ), (int)Math.Round( blue * 255 ) );
        }

        //=====================================================================================
        public ColorHsb( System.Drawing.Color _k )
        {
            // Only the color's red, green and blue are kept; its alpha is not stored.
            R = _k.R;
            G = _k.G;
            B = _k.B;
            GetHSB( _k );
        }

        //=====================================================================================
        public ColorHsb( ColorHsb _k )
        {
            // Copies the stored values without recomputing, so both objects keep any mismatch
            // between their RGB and HSB fields.
            R = _k.R;
            G = _k.G;
            B = _k.B;
            Hue = _k.Hue;
            Saturation = _k.Saturation;
            Brightness = _k.Brightness;
        }

        //=====================================================================================
        public ColorHsb( int _hue, int _brigthness, int _saturation )
        {
            // The parameters arrive as hue, brightness, saturation. GetRGB reads the fields, so it
            // must run after they are assigned.
            Hue = _hue;
            Saturation = _saturation;
            Brightness = _brigthness;
            GetRGB();
        }

    }
}
