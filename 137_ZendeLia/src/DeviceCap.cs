namespace ZendeLia
{
    /// <summary>
    /// GetDeviceCaps indexes (wingdi.h) that the report paint handlers ask for.
    /// </summary>
    public enum DeviceCap
    {
        LOGPIXELSX = 88,
        LOGPIXELSY = 90
    }
}
