namespace CyvaRix
{
    /// <summary>
    /// The values of one well on the Well Data verify page (the WellN.* report variables).
    /// </summary>
    public class WellData
    {
        public string WellNum;
        public string StaticLevel;
        public string StaticElevation;
        public string StaticDate;
        public string StaticHours;
        public string PumpLevel;
        public string PumpElevation;
        public string PumpDate;
        public string PumpHours;
        public string SpecificConductance;
        public string Temperature;
        public string Units;
        public string DateSampled;
        public rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement Method;
        public string MethodOther;
        public rptGeorgia_GroundwaterWithdrawal2.MeasureFrom MeasureFrom;
        public string MeasureFromOther;

        /// <summary>Callers pass the well's number (1 to 4); the values start empty.</summary>
        public WellData(int Well) { }
    }
}
