/*
 * Per-facility parameter row (limits, units, decimals, hourly and formula flags) that UploadLPs
 * reads from the local data service for one facility and posts to the API in an upload request.
 */
namespace Operator10Sync.Models.DTOs
{
    public class DTO_LPRecord
    {
        public int ID { get; set; }
        public int Facility_EXTID { get; set; }
        public string LocName { get; set; } = string.Empty;
        public string ParName { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public int ParDecimal { get; set; }
        public bool Hourly { get; set; }
        public short HourlyType { get; set; }
        public bool Formula { get; set; }
        public double LowerLimit { get; set; }
        public double UpperLimit { get; set; }
        public string Units { get; set; } = string.Empty;
        public string FormulaName { get; set; } = string.Empty;
        public string DisplayName { get; set; } = string.Empty;
        public int ApplicationEntry { get; set; }
    }
}
