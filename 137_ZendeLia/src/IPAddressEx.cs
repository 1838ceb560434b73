/*
 * Tests whether an address lies between two bound addresses, inclusive, by comparing their bytes
 * in network order.
 */
using System.Net;

namespace ZendeLia
{
    public static class IPAddressEx
    {
        public static bool IsIPAddressInRange(this IPAddress theAddress, IPAddress rangeLow, IPAddress rangeHigh)
        {
            // Only rangeLow's family is compared, so the bound byte arrays are assumed to have the
            // same length as the address.
            if (theAddress.AddressFamily != rangeLow.AddressFamily)
                return false;

            byte[] lowBytes = rangeLow.GetAddressBytes();
            byte[] highBytes = rangeHigh.GetAddressBytes();
            byte[] ipBytes = theAddress.GetAddressBytes();

            bool lowBoundOK = true;
            bool highBoundOK = true;

            for (int i = 0; i < lowBytes.Length && (lowBoundOK || highBoundOK); i++)
            {
                if ((lowBoundOK && ipBytes[i] < lowBytes[i]) ||
                    (highBoundOK && ipBytes[i] > highBytes[i]))
                {
                    return false;
                }

                lowBoundOK &= (ipBytes[i] == lowBytes[i]);
                highBoundOK &= (ipBytes[i] == highBytes[i]);
            }

            return true;
        }
    }
}
