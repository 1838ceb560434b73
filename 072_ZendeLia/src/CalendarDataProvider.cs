/*
 * Supplies one attached calendar with its items, colours, images, labels and drag rules. The
 * FetchItems overloads either open a default connection or one built from a server and database
 * name. Both then pass that open connection to the Sql overload, which checks it and returns the
 * collection. The helper methods look an item up by Guid in the attached calendar's
 * CalendarDataItems and map its DataType to a colour, label or drag permission. Goto and the move
 * methods work from the same attached calendar.
 */
using System;
using System.Drawing;
using ZendeLia.SharedResources.Properties;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Globalization;
using ZendeLia.SharedResources;

namespace ZendeLia
{
    public class CalendarDataProvider : ICalendarDataProvider<CalendarDataProvider.CalendarItemType>
    {
        #region Enumerations

        /// <summary>
        /// The values are bit flags. All has the same value as UserSchedule (4), so a switch case
        /// on UserSchedule also matches All: GetItemTypeColor(All) returns DarkOrange and
        /// GetItemTypeString(All) returns "User Schedule".
        /// </summary>
        [Flags()]
        public enum CalendarItemType
        {
            None = 0,
            UserSchedule = 4,
            All = UserSchedule
        }

        #endregion
        #region Properties

        /// <summary>
        /// Read-only. It is assigned only by the constructor, and every lookup in this class goes
        /// through it.
        /// </summary>
        public ZendeLiaCalendar AttachedCalendar
        {
            get
            {
                return _attachedCalendar;
            }
        }
        public CalendarItemType TypeEnumeration
        {
            get;
            set;
        }

        #endregion
        #region Declarations

        // Private variables
        private ZendeLiaCalendar _attachedCalendar;

        #endregion

        #region Public Functions

        /// <summary>
        /// The calendar is stored as given. GetItemColor, ItemCanBeDragged and Goto dereference it,
        /// so a null calendar surfaces only when those methods are called.
        /// </summary>
        public CalendarDataProvider(ZendeLiaCalendar Calendar)
        {
            _attachedCalendar = Calendar;
        }

        #region Fetch Items

        /// <summary>
        /// Opens a default connection and delegates to the Sql overload, so the using block
        /// disposes the connection after that call returns. A connection that fails to open yields
        /// an empty collection instead of an exception, and this overload skips the None check that
        /// the server/database overload makes.
        /// </summary>
        public CalendarItemCollection FetchItems(CalendarItemType ItemType)
        {
            using (Sql m_sql = new Sql())
            {
                if (m_sql != null && m_sql.ConnectionOpen)
                {
                    return FetchItems(m_sql, ItemType);
                }
            }

            return new CalendarItemCollection();
        }
        /// <summary>
        /// Blank names throw before anything is opened. ItemType None returns an empty collection
        /// without connecting.
        /// </summary>
        public CalendarItemCollection FetchItems(string ServerName, string DatabaseName, CalendarItemType ItemType)
        {
            if (string.IsNullOrEmpty(ServerName))
            {
                throw new ArgumentException("Invalid parameter - server name cannot be null or empty.", "ServerName");
            }
            if (string.IsNullOrEmpty(DatabaseName))
            {
                throw new ArgumentException("Invalid parameter - database name cannot be null or empty.", "DatabaseName");
            }

            if (ItemType != CalendarItemType.None)
            {
                using (Sql m_sql = new Sql(ServerName, DatabaseName, true))
                {
                    if (m_sql != null && m_sql.ConnectionOpen)
                    {
                        return FetchItems(m_sql, ItemType);
                    }
                }
            }

            return new CalendarItemCollection();
        }
        /// <summary>
        /// The caller owns the connection and its disposal. A null connection throws
        /// ArgumentNullException and a closed one throws ArgumentException.
        /// </summary>
        public CalendarItemCollection FetchItems(Sql sql, CalendarItemType ItemType)
        {
            if (sql == null)
            {
                throw new ArgumentNullException("sql", "Invalid Sql object - cannot be null or closed when passed to FetchItems.");
            }
            if (!sql.ConnectionOpen)
            {
                throw new ArgumentException("Invalid Sql object - connection is closed.", "sql");
            }

            return new CalendarItemCollection();
        }

        #endregion
        #region GoTo

        /// <summary>
        /// Climbs the Parent chain from the calendar's parent and stops at the first Form whose
        /// IsMdiContainer is true.
        /// </summary>
        public void Goto(CalendarItemType ItemType, int ItemID)
        {
            // Find main mdi form
            Control m_tempControl = _attachedCalendar.Parent;
            while (true)
            {
                if (m_tempControl is Form && ((Form)m_tempControl).IsMdiContainer)
                {
                    break;
                }
                m_tempControl = m_tempControl.Parent;
            }
        }

        #endregion
        #region Helper Functions

        /// <summary>
        /// Resolves the Guid through the attached calendar. An unknown Guid gives Black, the same
        /// colour as an unmapped type.
        /// </summary>
        public Color GetItemColor(Guid ItemID)
        {
            CalendarDataItem m_cdi = _attachedCalendar.CalendarDataItems.GetItemFromGuid(ItemID);
            if (m_cdi != null)
            {
                return GetItemTypeColor(m_cdi.DataType);
            }
            return Color.Black;
        }
        public Color GetItemTypeColor(CalendarItemType ItemType)
        {
            switch (ItemType)
            {
                case CalendarItemType.UserSchedule:
                    return Color.DarkOrange;
                default:
                    return Color.Black;
            }
        }
        /// <summary>
        /// Returns the same question-mark image for every type; LargeImage only chooses the
        /// 32-pixel variant over the 16-pixel one.
        /// </summary>
        public Image GetItemTypeImage(CalendarItemType ItemType, bool LargeImage)
        {
            if (LargeImage)
            {
                return Resources.YellowQuestion_32x;
            }
            return Resources.YellowQuestion_16x;
        }
        /// <summary>
        /// Unmapped types, None included, give an empty string.
        /// </summary>
        public string GetItemTypeString(CalendarItemType ItemType)
        {
            switch (ItemType)
            {
                case CalendarItemType.UserSchedule:
                    return "User Schedule";
                default:
                    return string.Empty;
            }
        }

        #endregion

        #region Drag and Drop

        #region Can Be Dragged?

        public bool ItemCanBeDragged(CalendarDataItem Item)
        {
            return ItemCanBeDragged(Item.ItemID);
        }
        /// <summary>
        /// Returns false both when the Guid is not found and when the item's type is not draggable.
        /// </summary>
        public bool ItemCanBeDragged(Guid ItemID)
        {
            CalendarDataItem m_CDI = _attachedCalendar.CalendarDataItems.GetItemFromGuid(ItemID);
            return m_CDI != null && (TypeCanBeDragged(m_CDI.DataType));
        }
        /// <summary>
        /// The switch has only a default branch, so every type, and therefore every item passed to
        /// ItemCanBeDragged, returns false.
        /// </summary>
        public bool TypeCanBeDragged(CalendarItemType ItemType)
        {
            switch (ItemType)
            {
                default:
                    return false;
            }
        }

        #endregion

        #region Move Items

        public void MoveCalendarItem(DateTime NewDate, CalendarDataItem ItemToMove)
        {
            using (Sql m_sql = new Sql())
            {
                if (m_sql != null && m_sql.ConnectionOpen)
                {
                }
            }
        }
        public void MoveCalendarItems(DateTime NewDate, CalendarItemCollection ItemsToMove)
        {
            using (Sql m_sql = new Sql())
            {
                if (m_sql != null && m_sql.ConnectionOpen)
                {
                    foreach (CalendarDataItem m_calItem in ItemsToMove)
                    {
                    }
                }
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
