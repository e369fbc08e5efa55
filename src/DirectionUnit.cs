/*
 * Holds a float Direction, a float Zasieg and an ENGKierunek Os as plain get/set properties, with
 * Clone producing a separate instance carrying the same three values.
 */
namespace Cleaner
{
    public class DirectionUnit
    {
        private float direction;
        private float zasieg;
        private ENGKierunek os;

        public float Direction
        {
            get { return direction; }
            set { direction = value;}
        }
        public float Zasieg
        {
            get { return zasieg; }
            set {zasieg = value;}
        }
        public ENGKierunek Os
        {
            get { return os; }
            set {os =  value;}
        }
        /// <summary>
        /// Copies each property into a fresh object, so later writes to the copy's Direction or
        /// Zasieg leave the original untouched.
        /// </summary>
        public DirectionUnit Clone()
        {
            DirectionUnit CLone = new DirectionUnit();
            CLone.Direction = this.Direction;
            CLone.Zasieg = this.Zasieg;
            CLone.Os = this.Os;

            return CLone;
        }
    }
}
