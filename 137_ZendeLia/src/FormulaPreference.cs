namespace ZendeLia
{
    /// <summary>
    /// Flags H_VAL adds to its day offset: 256 returns the minutes from the start of the day to
    /// the index-th reading, 512 returns the index-th reading itself.
    /// </summary>
    public enum FormulaPreference
    {
        UsePriorHour = 256,
        LPIntervalAt = 512
    }
}
