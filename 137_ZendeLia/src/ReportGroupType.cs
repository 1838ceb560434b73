/*
 * Report group kinds; through its Description, ReportSet displays as "Report Set".
 */
using System.ComponentModel;

namespace ZendeLia
{
    public enum ReportGroupType
    {
        None = 0, Folder = 1, [Description("Report Set")] ReportSet = 2
    }
}
