/*
 * Copies the rest of one stream into another in fixed-size chunks.
 */
using System;
using System.IO;

namespace ZendeLia
{
    public static class StreamEx
    {
        public static void CopyTo(this Stream Input, Stream Output)
        {
            //Default to 2MB chunks
            Input.CopyTo(Output, 2090400);
        }

        public static void CopyTo(this Stream Input, Stream Output, Int32 ChunkSize)
        {
            var Length = 0;
            byte[] buffer = new byte[ChunkSize];

            // Only Length bytes are written because the last read usually fills just part of the
            // buffer.
            while ((Length = Input.Read(buffer, 0, buffer.Length)) > 0)
            {
                Output.Write(buffer, 0, Length);
            }
        }
    }
}
