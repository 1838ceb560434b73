/*
 * Copies SecureString contents into unmanaged buffers, either to return them as a plain string or
 * to compare two of them, then zeroes and frees each buffer before returning.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ZendeLia
{
    public static class SecureStringEx
    {
        public static String Decrypt(this SecureString theSecureString)
        {
            IntPtr Pointer = IntPtr.Zero;

            try
            {
                // Any exception here yields an empty string, and the finally block zeroes and
                // frees the unmanaged buffer.
                Pointer = Marshal.SecureStringToGlobalAllocUnicode(theSecureString);
                return (Marshal.PtrToStringUni(Pointer));
            }
            catch
            {
                return ("");
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(Pointer);
            }
        }

        public static Boolean IsEqualTo(this SecureString ss1, SecureString ss2)
        {
            IntPtr bstr1 = IntPtr.Zero;
            IntPtr bstr2 = IntPtr.Zero;

            try
            {
                bstr1 = Marshal.SecureStringToBSTR(ss1);
                bstr2 = Marshal.SecureStringToBSTR(ss2);

                // A BSTR keeps its length in bytes in the four bytes just before the pointer, so
                // "abc" reads 6 here.
                Int32 length1 = Marshal.ReadInt32(bstr1, -4);
                Int32 length2 = Marshal.ReadInt32(bstr2, -4);

                if (length1 == length2)
                {
                    // Bytes are compared one by one up to that byte count, which makes the
                    // comparison ordinal and case-sensitive; the first mismatch returns false.
                    for (int x = 0; x < length1; ++x)
                    {
                        byte b1 = Marshal.ReadByte(bstr1, x);
                        byte b2 = Marshal.ReadByte(bstr2, x);

                        if (b1 != b2)
                        {
                            // Different!
                            return false;
                        }
                    }
                }
                else
                {
                    // Different length!
                    return false;
                }

                // Same!
                return true;
            }
            finally
            {
                // Free the Secure String object memory.
                if (bstr2 != IntPtr.Zero)
                {
                    Marshal.ZeroFreeBSTR(bstr2);
                }

                if (bstr1 != IntPtr.Zero)
                {
                    Marshal.ZeroFreeBSTR(bstr1);
                }
            }
        }   
    }
}
