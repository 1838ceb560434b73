/*
 * Splits a signed byte into its high and low four-bit halves, each returned in the range 0 to 15.
 */
namespace ZendeLia
{
    public static class SByteEx
    {
        public static sbyte HI_OCT(this sbyte theArray)
        {
            return ((sbyte)((theArray >> 4) & 0xF));
        }

        public static sbyte LOW_OCT(this sbyte theArray)
        {
            return ((sbyte)(theArray & 0xF));
        }
    }
}
