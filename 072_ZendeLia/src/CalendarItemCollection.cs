using System;
using System.Collections.Generic;
using System.Linq;

namespace ZendeLia
{
    /// <summary>
    /// The data items a calendar provider fetched, looked up by id or by the date of the item the
    /// calendar draws for them.
    /// </summary>
    public class CalendarItemCollection : List<CalendarDataItem>
    {
        public CalendarDataItem GetItemFromGuid(Guid ItemID)
        {
            return this.FirstOrDefault(i => i.ItemID.Equals(ItemID));
        }

        public List<CalendarDataItem> GetItemsByDate(DateTime Date)
        {
            return this.Where(i => i.UnderlyingItem != null && i.UnderlyingItem.Date.Date.Equals(Date.Date)).ToList();
        }

        public List<CalendarDataItem> GetItemsInDateRange(DateTime StartDate, DateTime EndDate)
        {
            return this.Where(i => i.UnderlyingItem != null && i.UnderlyingItem.Date.Date >= StartDate.Date && i.UnderlyingItem.Date.Date <= EndDate.Date).ToList();
        }
    }
}
