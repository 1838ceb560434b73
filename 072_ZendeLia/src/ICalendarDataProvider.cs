/*
 * Declares the contract for a calendar data source, generic over the item-type value T: it fetches
 * item collections by type (optionally through a Sql object), supplies colors and images, and
 * decides and carries out drag moves.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using ZendeLia;

namespace ZendeLia
{
    public interface ICalendarDataProvider<T>
    {
        T TypeEnumeration { get; set; }
        ZendeLiaCalendar AttachedCalendar { get; }
        CalendarItemCollection FetchItems(T TypeToFetch);
        CalendarItemCollection FetchItems(Sql sql, T TypeToFetch);
        void Goto(T ItemType, int ItemID);
        Color GetItemColor(Guid ItemID);
        Color GetItemTypeColor(T ItemType);
        Image GetItemTypeImage(T ItemType, bool LargeImage);
        bool ItemCanBeDragged(CalendarDataItem Item);
        /// <summary>
        /// Dragging can be checked per item object, per item Guid or per whole item type.
        /// </summary>
        bool ItemCanBeDragged(Guid ItemID);
        bool TypeCanBeDragged(T ItemType);
        void MoveCalendarItem(DateTime NewDate, CalendarDataItem ItemToMove);
        void MoveCalendarItems(DateTime NewDate, CalendarItemCollection ItemsToMove);
    }
}
