using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZendeLia
{
    /// <summary>
    /// Offers the group headers the grid's columns already use in the property grid's drop-down;
    /// any other text can still be typed. The grid hands the list over after loading its layout.
    /// </summary>
    public class GroupHeaderTypeConverter : StringConverter
    {
        private static List<string> _groupHeaders = new List<string>();

        public static void SetList(List<string> groupHeaders)
        {
            _groupHeaders = groupHeaders;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => false;

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(_groupHeaders);
        }
    }
}
