using System;
using System.Collections.Generic;
using System.Windows.Forms.Calendar;

namespace ZendeLia
{
    /// <summary>
    /// One entry of the dashboard calendar: the data behind a calendar item (its type, the fields
    /// shown for it and what Goto opens) and the item the calendar control draws for it.
    /// </summary>
    public class CalendarDataItem
    {
        /// <summary>The fields shown for an item, in order, and the id Goto receives.</summary>
        public class Details
        {
            public Dictionary<string, string> Fields = new Dictionary<string, string>();
            public List<string> HiddenFields = new List<string>();
            public object LinkData;

            public bool FieldVisible(string FieldName)
            {
                return !HiddenFields.Contains(FieldName);
            }
        }

        public Guid ItemID = Guid.NewGuid();
        public CalendarDataProvider.CalendarItemType DataType;
        public ZendeLiaCalendar OwnerCalendar;
        public CalendarItem UnderlyingItem;
        public Details ItemDetail = new Details();

        /// <summary>True when the tag of a calendar item is this item's id.</summary>
        public bool ItemIDMatches(object Tag)
        {
            return Tag is Guid && ItemID.Equals((Guid)Tag);
        }
    }
}
