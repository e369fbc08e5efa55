/*
 * Holds one wind range, static and public, so any code in the game can read or change it.
 */
using Microsoft.Xna.Framework;

namespace Cleaner
{
    public static class Weather
    {
        public static UnitRange Wind=new UnitRange();
    }
}
