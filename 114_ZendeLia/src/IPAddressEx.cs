/*
 * Tests whether an IP address falls in an inclusive range.
 */
using System;
using System.Net;

namespace ZendeLia
{
    public static class IPAddressEx
    {
        public static Boolean IsIPAddressInRange(this IPAddress theAddress, IPAddress rangeLow, IPAddress rangeHigh)
        {
            if (theAddress.AddressFamily != rangeLow.AddressFamily)
            {
                return false;
            }

            Byte[] lowBytes = rangeLow.GetAddressBytes();
            Byte[] highBytes = rangeHigh.GetAddressBytes();
            Byte[] testBytes = theAddress.GetAddressBytes();

            // Flags to indicate that we have reached the limit of matching (Upper and/or Lower bound)
            Boolean lowLimit = true;
            Boolean highLimit = true;
            for (Int32 i = 0; i < lowBytes.Length && (lowLimit || highLimit); i++)
            {
                if ((lowLimit && testBytes[i] < lowBytes[i]) || (highLimit && testBytes[i] > highBytes[i]))
                    return false;
                lowLimit = lowLimit && testBytes[i] == lowBytes[i];
                highLimit = highLimit && testBytes[i] == highBytes[i];
            }
            return true;
        }
    }
}
