/*
 * Writes a registry value with a kind chosen from the value's runtime type, or removes the value
 * when there is nothing to store.
 */
using System;
using Microsoft.Win32;

namespace ZendeLia
{
    public static class RegistryKeyEx
    {
        public static void SetOrDeleteValue(this RegistryKey theItem, string name, object value)
        {
            // A null or empty string deletes the value. Passing false means no exception is thrown
            // when the value is already absent.
            if (value == null ||
                (value is string && String.IsNullOrEmpty((String)value)))
            {
                theItem.DeleteValue(name, false);
                return;
            }

            System.Type type = value.GetType();
            // Int16 and Int32 go in as DWORD, Int64 as QWORD and byte[] as binary; any other type,
            // such as bool or uint, falls through to the String kind.
            if (type == typeof(Int16) || type == typeof(Int32))
            {
                theItem.SetValue(name, value, RegistryValueKind.DWord);
                return;
            }
            else
                if (type == typeof(Int64))
                {
                    theItem.SetValue(name, value, RegistryValueKind.QWord);
                    return;
                }
                else
                    if (type == typeof(byte[]))
                    {
                        theItem.SetValue(name, value, RegistryValueKind.Binary);
                        return;
                    }

            // This final write is reached only when none of the typed branches above returned.
            theItem.SetValue(name, value, RegistryValueKind.String);
        }
    }
}
