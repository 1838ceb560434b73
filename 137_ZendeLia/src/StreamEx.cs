/*
 * Copies the rest of one stream into another in chunks; the two-argument form uses a buffer of
 * 2090400 bytes.
 */
using System.IO;

namespace ZendeLia
{
    public static class StreamEx
    {
        public static void CopyTo(this Stream Input, Stream Output)
        {
            Input.CopyTo(Output, 2090400);
        }

        public static void CopyTo(this Stream Input, Stream Output, int ChunkSize)
        {
            byte[] Buffer = new byte[ChunkSize];
            int Read;
            // Only the bytes actually read are written, because the last read may fill just part
            // of the buffer. The loop ends when Read returns 0.
            while ((Read = Input.Read(Buffer, 0, Buffer.Length)) > 0)
            {
                Output.Write(Buffer, 0, Read);
            }
        }
    }
}
