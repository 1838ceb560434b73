/*
 * Kinds of list view item, from external documents to report groups.
 */
namespace ZendeLia
{
    public enum ListViewItemType
    {
        External = 0, DataView = 1, Chart = 2, Report = 3, ReportGroup = 4
    }
}
