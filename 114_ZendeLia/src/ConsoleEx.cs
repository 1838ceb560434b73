/*
 * Writes one console line: the counter value that NativeMethods.QueryPerformanceCounter fills in,
 * between an optional prefix and suffix. A null prefix or suffix prints as nothing.
 */
using System;

namespace ZendeLia
{
    public static class ConsoleEx
    {
        public static void WritePrecisionTick(String Suffix)
        {
            WritePrecisionTick(null, Suffix);
        }
        public static void WritePrecisionTick(String Prefix, String Suffix)
        {
            Int64 TickCount = 0L;
            NativeMethods.QueryPerformanceCounter(ref TickCount);
            Console.WriteLine(Prefix + TickCount.ToString() + Suffix);
        }
        
    }
}
