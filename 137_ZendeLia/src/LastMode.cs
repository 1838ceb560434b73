namespace ZendeLia
{
    /// <summary>
    /// What D_LAST returns, from the high part of its mode argument: the last value, or its age.
    /// </summary>
    public enum LastMode
    {
        Value,
        Age
    }
}
