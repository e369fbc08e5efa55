using System.ComponentModel;

namespace Cleaner
{
    // With the TypeConverter attribute
    // we're stating that the UnitRangeConverter
    // will be used when we convert a UnitRange to a string
    [TypeConverterAttribute(typeof(UnitRangeConverter))]	
	public struct UnitRange
	{
	    private float min;
        private float max;

        public float Min
        {
            get { return min; }
            set { min = value; }      
        }
        public float Max
        {
            get { return max; }
            set { max = value; }
        }
		
		public override string ToString() 
	    { 
	        string result; 
        
	        // Joined with '.', which is also the decimal point in many cultures, so fractional
	        // values give ambiguous text such as "0.5.1". The converter below does not parse this
	        // form.
	        result = Min.ToString() + '.' + Max.ToString(); 
 
	        return result; 
	    }

        // Returns a random value between this Min and Max;
        public float RandomBetwen()
        {
            return GameHelper.RandomBetwen(Min, Max);
        }
        // Returns a random value between the this Min and the Max converted in Radians
        public float RandomRadians()
        {
            // Degrees are converted before picking the value. Example: (0,180) gives a value
            // between 0 and π.
            return GameHelper.RandomBetwen(Microsoft.Xna.Framework.MathHelper.ToRadians(Min), Microsoft.Xna.Framework.MathHelper.ToRadians(Max));
        }

        public UnitRange(float _Min, float _Max)
        {
	        min = _Min;
	        max = _Max;
        }
	}
}
