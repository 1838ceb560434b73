namespace CyvaRix
{
	/// <summary>
	/// Sample type picked in frmColumn2's cmbSampleType, by combo index (rptIxletec_4500.strSample:
	/// "", "1 Continuous", "2 Composite", "3 Grab Sample"). InSitu and Never follow the listed types.
	/// </summary>
	public enum typSample
	{
		None,
		Continuous,
		Composite,
		Grab,
		InSitu,
		Never
	}
}
