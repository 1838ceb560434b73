/*
 * Stores a registry value under the kind that matches its type, or deletes the value when given
 * null or an empty string. Int16 and Int32 go to DWord, Int64 to QWord, byte arrays to Binary, and
 * anything else to String. Deleting passes false, so an absent value is not an error.
 */
using System;
using Microsoft.Win32;

namespace ZendeLia
{
    public static class RegistryKeyEx
    {
        public static void SetOrDeleteValue(this RegistryKey theItem, String name, Object value)
        {
            if (value == null || (value is String && String.IsNullOrEmpty((String)value)))
            {
                theItem.DeleteValue(name, false);
                return;
            }
            
            Type t = value.GetType();
            if (t == typeof(Int16) || t == typeof(Int32))
            {
                theItem.SetValue(name, value, RegistryValueKind.DWord);
                return;
            }
            if (t == typeof(Int64))
            {
                theItem.SetValue(name, value, RegistryValueKind.QWord);
                return;
            }
            if (t == typeof(Byte[]))
            {
                theItem.SetValue(name, value, RegistryValueKind.Binary);
                return;
            }

            theItem.SetValue(name, value, RegistryValueKind.String);
            return;
        }
    }
}
