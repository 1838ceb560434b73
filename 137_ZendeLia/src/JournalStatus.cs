/*
 * Journal statuses; only OnHold has a Description, which gives it a spaced label.
 */
using System.ComponentModel;

namespace ZendeLia
{
    public enum JournalStatus
    {
        Open = 0, [Description("On Hold")] OnHold = 1, Pending = 2, Complete = 3, Other = 4
    }
}
