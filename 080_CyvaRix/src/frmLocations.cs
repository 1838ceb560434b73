namespace CyvaRix
{
    /// <summary>
    /// Location / Sample Type page of this report: the sampled facility and location, sample type,
    /// sampling point and the sample's date and time (CyvaRix/Data/Location).
    /// </summary>
    public class frmLocations : frmGeneralInformationPage
    {
        public frmLocations()
            : base(new[] { "FacName", "LocName", "SampleType", "SPID", "SPName", "SampleDate", "SampleTime" },
                   new[] { "Facility:", "Location:", "Sample Type:", "Sampling Point ID:", "Sampling Point Name:", "Sample Date:", "Sample Time:" },
                   "Location", "Location / Sample Type") { }
    }
}
