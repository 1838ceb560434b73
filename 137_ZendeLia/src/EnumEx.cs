/*
 * Adds flag testing and readable names to any enum value.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace ZendeLia
{
    public static class EnumEx
    {
        public static bool ContainsFlag(this Enum theEnum, object Value)
        {
            int iEnum = Convert.ToInt32(theEnum);
            int iFlag = Convert.ToInt32(Value);
            // True only when every bit of the flag is set. For example, a value of 5 (0101)
            // contains 4 but not 6 (0110). A flag of 0 is always contained.
            return (iEnum & iFlag) == iFlag;
        }

        public static string GetDescription(this Enum value)
        {
            // A field is found only when ToString yields a single defined member name; combined or
            // undefined values fall through to the plain ToString text.
            FieldInfo fi = value.GetType().GetField(value.ToString());

            if (fi != null)
            {
                DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(
                    typeof(DescriptionAttribute), false);

                if (attributes != null && attributes.Length > 0)
                    return attributes[0].Description;
            }

            return value.ToString();
        }
    }
}
