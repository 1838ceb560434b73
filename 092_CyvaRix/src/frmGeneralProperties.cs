namespace CyvaRix
{
    /// <summary>
    /// General Properties page of the sampling report: page scale and offsets, whether comments
    /// print (AllowComment 1/0), the months reported and the less-than code.
    /// </summary>
    public class frmGeneralProperties : frmGeneralInformationPage
    {
        public frmGeneralProperties()
            : base(new[] { "PageSizePercent", "PageXOffset", "PageYOffset", "AllowComment", "Months", "LessThanType" },
                   new[] { "Page Size (%):", "Page X Offset:", "Page Y Offset:", "Allow Comment (1/0):", "Months:", "Less Than Type:" },
                   "GeneralProperties", "General Properties") { }
    }
}
