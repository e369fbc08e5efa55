/*
 * Lets the property grid and designer handle UnitRange values. It shows Min and Max as editable
 * sub-properties and rebuilds the struct from them. It also converts to and from a string
 * separated by the culture's list separator, and produces an InstanceDescriptor for the two-float
 * constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Globalization;
using System.Windows.Forms;

namespace Cleaner
{
    /// <summary>
    /// Ekstender do konwersji dowolnej klasy. Klasa UnitRange
    /// </summary>
    public class UnitRangeConverter : TypeConverter
    {
	    #region Methods
	    public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
        {
	        // Precondition: the dictionary holds boxed floats under "Min" and "Max"; a missing key
	        // or another type fails the cast.
	        return new UnitRange(
	             (float)propertyValues["Min"],
	             (float)propertyValues["Max"]);
        }
        
		// Override to use the properties from UnitRange
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, Object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(value, attributes);
            // Fixes the grid order to Min then Max instead of alphabetical order.
            return props.Sort(new string[] { "Min", "Max" });
        }
        
		#region CanConvertFrom

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
		    if (sourceType == typeof(string))
		        return true;
		    return base.CanConvertFrom(context, sourceType);
		}

		#endregion

		#region ConvertFrom

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
		    var s = value as string;

		    if (s != null)
		    {
		        s = s.Trim();

		        // Blank input yields null instead of a UnitRange.
		        if (s.Length == 0)
		            return null;

		        if (culture == null)
		            culture = CultureInfo.CurrentCulture;

		        // Splits on the separator's first character; e.g. with "," the string "1, 4"
		        // becomes "1" and " 4", and the number parse skips the leading space.
		        string[] terms = s.Split(culture.TextInfo.ListSeparator[0]);
		        // Any count other than two parts returns null.
		        if (terms.Length == 2)
		        {
		            float x = Convert.ToSingle(terms[0]);
		            float y = Convert.ToSingle(terms[1]);

		            return new UnitRange(x, y);
		        }
		        return null;
		    }
		    return base.ConvertFrom(context, culture, value);
		}

		#endregion

		#region CanConvertTo

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
		    if (destinationType == typeof(InstanceDescriptor))
		        return true;
		    return base.CanConvertTo(context, destinationType);
		}

		#endregion

		#region ConvertTo

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
		    object result = null;
		    var UnitRange = (UnitRange)value;

		    // Designer serialization rebuilds the value by calling the two-float constructor with
		    // Min and Max.
		    if (destinationType == typeof(InstanceDescriptor))
		    {
		        ConstructorInfo ctor = typeof(UnitRange).GetConstructor(new Type[] { typeof(float), typeof(float) });
		        result = new InstanceDescriptor(ctor, new object[] { UnitRange.Min, UnitRange.Max });
		    }
		    else if (destinationType == typeof(string))
		    {		
		        if (culture == null)
		            culture = CultureInfo.CurrentCulture;

		        string[] terms = new string [2];
		        TypeConverter floatConverter = TypeDescriptor.GetConverter(typeof(int));
		        terms[0] = floatConverter.ConvertToString(context, culture,UnitRange.Min);
		        terms[1] = floatConverter.ConvertToString(context, culture,UnitRange.Max);
		        // Joins with the separator plus a space, the form that ConvertFrom splits again.
		        result = String.Join(culture.TextInfo.ListSeparator + " ", terms);		        
		    }
		    else
		    {
		        result = base.ConvertTo(context, culture, value, destinationType);
		    }

		    return result;
		}
		#endregion
 
		#endregion
    }
}
