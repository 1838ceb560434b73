/*
 * Splits an sbyte into its upper and lower four bits, each returned as a value from 0 to 15.
 */
namespace ZendeLia
{
    public static class SByteEx
    {
        public static sbyte HI_OCT(this sbyte theArray)
        {
            return (sbyte)((theArray >> 4) & 15);
        }

        public static sbyte LOW_OCT(this sbyte theArray)
        {
            return (sbyte)(theArray & 15);
        }
    }
}
