/*
 * DMR and EDMR share the value 1, so the two compare equal.
 */
namespace ZendeLia
{
    public enum OH4500_ReportType
    {
        DMR = 1, EDMR=1
    }
}
