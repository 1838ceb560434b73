/*
 * Reads SecureString contents through unmanaged copies: Decrypt turns one into a managed string,
 * and IsEqualTo compares two without making managed strings. Each unmanaged copy is zeroed and
 * freed in a finally block.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ZendeLia
{
    public static class SecureStringEx
    {
        public static string Decrypt(this SecureString theSecureString)
        {
            IntPtr ptr = IntPtr.Zero;

            try
            {
                ptr = Marshal.SecureStringToGlobalAllocUnicode(theSecureString);
                return Marshal.PtrToStringUni(ptr);
            }
            catch
            {
                // Any failure during the conversion yields an empty string instead of an
                // exception.
                return "";
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(ptr);
            }
        }

        public static bool IsEqualTo(this SecureString ss1, SecureString ss2)
        {
            IntPtr bstrA = IntPtr.Zero;
            IntPtr bstrB = IntPtr.Zero;
            try
            {
                bstrA = Marshal.SecureStringToBSTR(ss1);
                bstrB = Marshal.SecureStringToBSTR(ss2);

                // A BSTR keeps its length in bytes in the four bytes just before its pointer. Two
                // equal strings of two characters therefore both read 4 and are then compared byte
                // by byte, stopping at the first difference.
                int length1 = Marshal.ReadInt32(bstrA, -4);
                int length2 = Marshal.ReadInt32(bstrB, -4);
                if (length1 == length2)
                {
                    for (int x = 0; x < length1; ++x)
                    {
                        byte b1 = Marshal.ReadByte(bstrA, x);
                        byte b2 = Marshal.ReadByte(bstrB, x);
                        if (b1 != b2) return false;
                    }
                }
                else return false;
                return true;

            }
            finally
            {
                if (bstrB != IntPtr.Zero) Marshal.ZeroFreeBSTR(bstrB);
                if (bstrA != IntPtr.Zero) Marshal.ZeroFreeBSTR(bstrA);
            }
        }
    }
}
