using Microsoft.Xna.Framework;
using System;

namespace Cleaner
{
    /// <summary>
    /// Funkcje matematyczne gry
    /// </summary>
    public static class GameMatch
    {
        /// <summary>
        /// Zwraca nachylenie minedzy dwoma punktami
        /// UWAGA  _Position i _VievPosition mialy pierwotnie miejsca zamienione. 13.09.14
        /// </summary>
        /// <param name="_Position">pozycja ( prewyd: Punkt docelowy)</param>
        /// <param name="_VievPosition">punkt docelowy ( pereryd: pozycja)</param>
        /// <returns></returns>
        public static float GetRotation(Vector2 _Position, Vector2 _VievPosition)
        {


            Vector2 directionAngle = _VievPosition - _Position;
            // Negating X and then adding Pi gives atan2(dy, dx) in the range 0 to 2 Pi. Example: a
            // target directly to the right, (1,0), gives 0, and (0,1) gives Pi/2.
            float Angle = (float)System.Math.Atan2(directionAngle.Y, -directionAngle.X);

            return Angle + MathHelper.Pi;

        }
        /// <summary>
        /// Zwraca prosty wektor kierunku od jednego do drugiego punktu
        /// UWAGA  _Position i _VievPosition mialy pierwotnie miejsca zamienione. 13.09.14
        /// </summary>
        /// <param name="_Position">pozycja ( prewyd: Punkt docelowy)</param>
        /// <param name="_VievPosition">punkt docelowy ( pereryd: pozycja)</param>
        /// <returns></returns>
        public static Vector2 GetDirection(Vector2 _Position, Vector2 _VievPosition)
        {
            Vector2 directionCentered = _VievPosition - _Position;
            // If both points are equal the vector is zero and Normalize produces NaN components.
            directionCentered.Normalize();
            return directionCentered;
        }
        /// <summary>
        /// Zwraca wektor kierunku od jedego do drugeigo z podaniem szybkosci
        /// </summary>
        /// <param name="_StartPosition">Pozycja startowa</param>
        /// <param name="_EndPosition">Pozycja Koncowa</param>
        /// <param name="_CurrentPosition">Aktualna pozycja</param>
        /// <param name="_Velocity">Szybkosc poruszania</param>
        /// <returns></returns>
        public static Vector2 GetDirectionValue(Vector2 _StartPosition, Vector2 _EndPosition, Vector2 _CurrentPosition, float _Velocity)
        {
            Vector2 Diretion = _EndPosition - _StartPosition;
            // The direction depends only on the start and end points, so the step is independent
            // of how far along the current position is.
            Diretion.Normalize();
            Vector2 Velocity = Diretion * _Velocity;
            Vector2 NewPosition = _CurrentPosition + Velocity;
            // The clamp keeps the object inside the box spanned by start and end, so it stops at
            // the end point instead of overshooting. Example: start (0,0), end (10,0), current
            // (9,0) at speed 5 gives (10,0).
            NewPosition = Vector2.Clamp(NewPosition,
                                    Vector2.Min(_StartPosition, _EndPosition),
                                    Vector2.Max(_StartPosition, _EndPosition));
            return NewPosition;
        }
        /// <summary>
        /// Zwraca nowa pozycje ruchu krzywoliniowego
        /// </summary>
        /// <param name="_Position">Pozycja startowa</param>
        /// <param name="_Offset">pozycja przesuniecia krzywej</param>
        /// <param name="_EndPosition">pozycja koncowa</param>
        /// <param name="_VelocityDistance">Szybkosc na odleglosci</param>
        /// <returns></returns>
        public static Vector2 GetCurvePosition(Vector2 _Position, Vector2 _Offset, Vector2 _EndPosition, float _VelocityDistance)
        {
            // The path length is approximated by the two straight segments through the control
            // point, which is at least the true curve length.
            float totalDistance = Vector2.Distance(_Position, _Offset) + Vector2.Distance(_Offset, _EndPosition);
            // This is a quadratic Bezier parameter; t is not clamped, so a distance beyond the
            // total goes past the end point.
            float percentOfTheCurve = _VelocityDistance / totalDistance;
            float EnemyMove1 = (1 - percentOfTheCurve) * (1 - percentOfTheCurve) * _Position.X + 2 * (1 - percentOfTheCurve) * percentOfTheCurve * _Offset.X + percentOfTheCurve * percentOfTheCurve * _EndPosition.X;
            float EnemyMove2 = (1 - percentOfTheCurve) * (1 - percentOfTheCurve) * _Position.Y + 2 * (1 - percentOfTheCurve) * percentOfTheCurve * _Offset.Y + percentOfTheCurve * percentOfTheCurve * _EndPosition.Y;
            return new Vector2(EnemyMove1, EnemyMove2);

        }
        /// <summary>
        ///  Zwraca kierunek w jakim jest zwrocony obiekt
        /// </summary>
        /// <param name="_Kont"></param>
        /// <returns></returns>
        public static Vector2 KierunekLotu(float _Kont)
        {
            float teta = MathHelper.ToRadians(_Kont);
            Vector2 Kierunek = Vector2.Zero;
            // Y is negated because screen Y grows downward, so 90 degrees points up. Example: 90
            // gives (0,-1).
            Kierunek.Y = -(float)Math.Sin(teta);
            Kierunek.X = (float)Math.Cos(teta);
            return Kierunek;
        }
        /// <summary>
        /// Zwraca wybrana wartosc, najblizsza z dwoch podanych
        /// </summary>
        /// <param name="_Value"></param>
        /// <param name="_Min"></param>
        /// <param name="_Max"></param>
        /// <returns></returns>
        public static float GetMinOrMAX(float _Value, float _Min, float _Max)
        {
            float _NewMax = _Max - _Value;
            float _NewMin = _Min - _Value;



            // On a tie, for a value exactly midway, _Min is returned.
            if (Math.Abs(_NewMax) < Math.Abs(_NewMin)) return _Max;
            else return _Min;


        }
    }
}
