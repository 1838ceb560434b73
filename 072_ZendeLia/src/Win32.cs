namespace ZendeLia
{
    /// <summary>Window style constants the dashboard containers use.</summary>
    public static class Win32
    {
        /// <summary>Paints the window and its children bottom-to-top in one pass (double buffering).</summary>
        public const int WS_EX_COMPOSITED = 0x02000000;
    }
}
