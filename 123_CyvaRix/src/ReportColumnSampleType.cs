namespace CyvaRix
{
    /// <summary>
    /// Sample type stored in a column's SampType element: 0 None, 1 Composite, 2 Grab.
    /// </summary>
    public enum ReportColumnSampleType
    {
        None = 0,
        Composite = 1,
        Grab = 2
    }
}
