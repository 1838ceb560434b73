using System;
using System.ComponentModel;

namespace ZendeLia
{
    /// <summary>
    /// Offers common .NET numeric format strings for a column's data display format; any other
    /// format can still be typed.
    /// </summary>
    public class DisplayFormatConverter : StringConverter
    {
        private static readonly string[] _formats = { "", "N0", "N1", "N2", "N3", "#,##0", "#,##0.00", "0.00E+00", "P1" };

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => false;

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(_formats);
        }
    }
}
