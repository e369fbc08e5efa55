using System;

namespace Cleaner
{
    public static class UnitSettings
    {
        /// <summary>
        /// ConvertToPureTileUnit does not read these values; it uses the PureTile sizes.
        /// </summary>
        public static int WorldUnitWidth=40;
        public static int WorldUnitHeight = 40;

        /// <summary>
        /// Konwertuje Wektor pozycji w Jednostki kratki na podstwie podanej pozycji
        /// jezeli wyjdzie pozza zakres to wycina pozycja
        /// </summary>
        /// <param name="_Position">Podana pozycja</param>
        public static Microsoft.Xna.Framework.Vector2 ConvertToPureTileUnit(Microsoft.Xna.Framework.Vector2 _Position,int _MaxUnitWidth,int _MaxUnitHeight)
        {
            // Tile indices are 1-based. For example, with a tile width of 40 and TileCenter.X of
            // 20, X = 95 gives floor(2.375) + 1 = 3, and the returned X is 3 * 40 - 20 = 100.
            int X = (int)Math.Floor(_Position.X / PureTile.Width)+1;
            int Y=(int)Math.Floor(_Position.Y / PureTile.Height)+1;

            if(X<1)
            {
                X=1;
            }

            if(Y<1)
            {
                Y=1;
            }

            // The upper clamp runs after the lower one, so if a maximum is below 1 the result uses
            // that maximum rather than 1.
            if(X>_MaxUnitWidth)
            {
                X=_MaxUnitWidth;
            }

            if(Y>_MaxUnitHeight)
            {
                Y=_MaxUnitHeight;
            }

            return new Microsoft.Xna.Framework.Vector2(X*PureTile.Width-PureTile.TileCenter.X, Y*PureTile.Height-PureTile.TileCenter.Y);

        }
    }
}
