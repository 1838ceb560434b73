namespace CyvaRix
{
    /// <summary>
    /// Codes summed into the last argument of the m_ formulas (as in the SellaNex siblings: 1 for a
    /// fecal parameter, plus 768).
    /// </summary>
    public enum ProcessOperator
    {
        Average = 0,
        Highest = 1
    }

    /// <summary>
    /// Ignore/reject flag added to the same argument.
    /// </summary>
    public enum IgnoreReject
    {
        Lab = 768
    }
}
