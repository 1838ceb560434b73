/*
 * Writes the current high-resolution performance counter value to the console between optional
 * prefix and suffix text, as a quick timing mark.
 */
using ZendeLia;
using System;

namespace ZendeLia {
    public static class ConsoleEx
    {
        public static void WritePrecisionTick(string Suffix)
        {
            // A null prefix concatenates as nothing, so only the counter and suffix appear.
            WritePrecisionTick(null, Suffix);
        }

        public static void WritePrecisionTick(string Prefix, string Suffix)
        {
            long x = 0;
            NativeMethods.QueryPerformanceCounter(ref x);
            Console.WriteLine(Prefix + x.ToString() + Suffix);
        }
    }
}
