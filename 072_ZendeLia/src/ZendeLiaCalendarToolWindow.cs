using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// A small window listing the calendar items of one day, opened from a day header (month view)
    /// or a day panel (day view). Items are selected as in a day panel.
    /// </summary>
    public class ZendeLiaCalendarToolWindow : Form
    {
        private readonly ZendeLiaCalendar _ownerCalendar;
        private readonly ZendeLiaTableLayoutPanel _tableLayoutPanel = new ZendeLiaTableLayoutPanel();
        private DateTime _date;

        public ZendeLiaCalendarToolWindow(ZendeLiaCalendar OwnerCalendar, CalendarToolWindowType WindowType)
        {
            _ownerCalendar = OwnerCalendar;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            Size = new Size(400, 250);
            _tableLayoutPanel.Dock = DockStyle.Fill;
            _tableLayoutPanel.AutoScroll = true;
            _tableLayoutPanel.ColumnCount = 1;
            Controls.Add(_tableLayoutPanel);
            Deactivate += (s, e) => Close();
        }

        /// <summary>The day whose items are listed; it is the window's title.</summary>
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; Text = value.ToLongDateString(); }
        }

        /// <summary>True when items were moved to another day from this window, so the calendar must refetch.</summary>
        public bool ItemsWereMoved { get; private set; }

        public void AddItemRange(IEnumerable<CalendarDataItem> Items)
        {
            SuspendLayout();
            foreach (CalendarDataItem item in Items)
            {
                if (_tableLayoutPanel.RowStyles.Count == 0)
                    _tableLayoutPanel.Controls.Add(new ZendeLiaCalendarListItem(this, item, true), 0, _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f)));
                _tableLayoutPanel.Controls.Add(new ZendeLiaCalendarListItem(this, item), 0, _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f)));
            }
            _tableLayoutPanel.Controls.Add(new ZendeLiaLabel(), 0, _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F)));
            ResumeLayout();
        }

        public void SelectSingleItem(ZendeLiaCalendarListItem ListItem)
        {
            foreach (ZendeLiaCalendarListItem li in _tableLayoutPanel.Controls.OfType<ZendeLiaCalendarListItem>())
                li.Selected = li.Equals(ListItem);
        }

        public void AddItemToSelection(ZendeLiaCalendarListItem ListItem)
        {
            ListItem.Selected = true;
        }

        public void SetScrollFocus()
        {
            _tableLayoutPanel.Focus();
        }
    }
}
