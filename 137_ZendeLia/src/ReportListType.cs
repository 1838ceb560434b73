/*
 * Ways to group the report list: FLP, facility, location, industry or parameter.
 */
namespace ZendeLia
{
    public enum ReportListType
    {
        FLP = 0, Facility = 1, Location = 2, Industry = 3, Parameter = 4
    }
}
