/*
 * Adds a flag test and attribute-based display text for enum values.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace ZendeLia
{
    public static class EnumEx
    {
        /// <summary>
        /// True when every bit set in Value is also set in theEnum, so a Value of 0 always counts
        /// as contained.
        /// </summary>
        public static Boolean ContainsFlag(this Enum theEnum, Object Value)
        {
            int ti = Convert.ToInt32(theEnum);
            int vi = Convert.ToInt32(Value);
            return (ti & vi) == vi;
        }

        /// <summary>
        /// Returns the text of the DescriptionAttribute on the matching field. When there is no
        /// such attribute, or the value names no single field (for example a combination of flags),
        /// ToString() is returned.
        /// </summary>
        public static String GetDescription(this Enum value)
        {
            FieldInfo fi = value.GetType().GetField(value.ToString());

            if (fi != null)
            {
                var attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attributes != null && attributes.Length > 0)
                    return attributes[0].Description;
            }
            return value.ToString();
        }
    }
}
