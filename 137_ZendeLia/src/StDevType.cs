namespace ZendeLia
{
    /// <summary>
    /// Enum of standard deviation types
    /// </summary>
    public enum StDevType
    {
        /// <summary>
        /// Population is 0, so an unset field of this type reads as Population.
        /// </summary>
        Population = 0,
        Sample = 1
    }
}
