// Stand-in for System.Windows.Forms.Calendar.dll (the month-calendar control: Calendar, CalendarDay, CalendarItem,
// their collection, renderer settings and event arguments): a Control that lays out the days of its view range in
// whole weeks, places each item in the cell of its start day (as many as fit; OverflowEnd marks a full day and a
// "more" link opens the rest), selects days and items with the mouse, moves an item by dragging it to another day,
// and raises the calendar's events (LoadItems on a new view range, DayHeaderClick, MoreClicked, ItemDoubleClick,
// ItemCreating on a double-click into an empty day when AllowNew, ItemDeleting on Delete, ItemTextEditing on F2,
// ItemDatesChanged after a drag). Only the members this project calls.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.Calendar
{
    public enum CalendarTimeScale
    {
        SixtyMinutes = 60
    }

    /// <summary>Working hours of one weekday (kept for the time-scale views; the month grid does not show hours).</summary>
    public class CalendarHighlightRange
    {
        public DayOfWeek DayOfWeek { get; set; }

        public TimeSpan StartTime { get; set; }

        public TimeSpan EndTime { get; set; }
    }

    public class CalendarRenderer
    {
        private readonly Calendar _calendar;
        private bool _drawWeekHeader = true;
        private int _itemsPadding = 1;
        private Padding _itemTextMargin = new Padding(2, 1, 2, 1);

        internal CalendarRenderer(Calendar calendar)
        {
            _calendar = calendar;
        }

        /// <summary>Draws the row of weekday names above the grid.</summary>
        public bool DrawWeekHeader
        {
            get { return _drawWeekHeader; }
            set { _drawWeekHeader = value; _calendar.LayoutElements(); }
        }

        /// <summary>Corner rounding of item boxes; 0 draws square boxes.</summary>
        public int ItemRoundness { get; set; }

        public int ItemsPadding
        {
            get { return _itemsPadding; }
            set { _itemsPadding = value; _calendar.LayoutElements(); }
        }

        public Padding ItemTextMargin
        {
            get { return _itemTextMargin; }
            set { _itemTextMargin = value; _calendar.LayoutElements(); }
        }
    }

    public abstract class CalendarSelectableElement
    {
        public abstract DateTime Date { get; }

        public Rectangle Bounds { get; internal set; }

        public bool Selected { get; internal set; }
    }

    public class CalendarDayTop
    {
        public Rectangle Bounds { get; internal set; }
    }

    public class CalendarDay : CalendarSelectableElement
    {
        private readonly DateTime _date;

        internal CalendarDay(DateTime date, int index)
        {
            _date = date;
            Index = index;
            DayTop = new CalendarDayTop();
        }

        public override DateTime Date
        {
            get { return _date; }
        }

        public int Index { get; private set; }

        /// <summary>The header strip of the day cell (day number).</summary>
        public CalendarDayTop DayTop { get; private set; }

        /// <summary>True when the day has more items than its cell can show.</summary>
        public bool OverflowEnd { get; internal set; }

        /// <summary>Where the "more" link of the day is drawn.</summary>
        public Rectangle OverflowEndBounds { get; internal set; }

        /// <summary>How many items the day has in all, including those not added to the calendar; shown by the "more" link.</summary>
        public int TotalDayItems { get; set; }

        internal int Shown;
    }

    public class CalendarItem : CalendarSelectableElement
    {
        private DateTime _startDate;
        private DateTime _endDate;
        internal Calendar Calendar;

        public DateTime StartDate
        {
            get { return _startDate; }
            set { _startDate = value; if (Calendar != null) Calendar.LayoutElements(); }
        }

        public DateTime EndDate
        {
            get { return _endDate; }
            set { _endDate = value; if (Calendar != null) Calendar.LayoutElements(); }
        }

        /// <summary>The day of the start date.</summary>
        public override DateTime Date
        {
            get { return _startDate.Date; }
        }

        public string Text { get; set; }

        public object Tag { get; set; }

        /// <summary>The day cell the item is drawn in; null when its start day is not in view.</summary>
        public CalendarDay DayStart { get; internal set; }

        /// <summary>True while the calendar reports a date change made by dragging the item.</summary>
        public bool IsDragging { get; internal set; }
    }

    public class CalendarItemCollection : Collection<CalendarItem>
    {
        private readonly Calendar _calendar;

        internal CalendarItemCollection(Calendar calendar)
        {
            _calendar = calendar;
        }

        protected override void InsertItem(int index, CalendarItem item)
        {
            item.Calendar = _calendar;
            base.InsertItem(index, item);
            _calendar.LayoutElements();
        }

        protected override void SetItem(int index, CalendarItem item)
        {
            this[index].Calendar = null;
            item.Calendar = _calendar;
            base.SetItem(index, item);
            _calendar.LayoutElements();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Calendar = null;
            base.RemoveItem(index);
            _calendar.LayoutElements();
        }

        protected override void ClearItems()
        {
            foreach (CalendarItem item in this)
                item.Calendar = null;
            base.ClearItems();
            _calendar.LayoutElements();
        }
    }

    public class CalendarItemEventArgs : EventArgs
    {
        internal CalendarItemEventArgs(CalendarItem item)
        {
            Item = item;
        }

        public CalendarItem Item { get; private set; }
    }

    public class CalendarItemCancelEventArgs : CancelEventArgs
    {
        internal CalendarItemCancelEventArgs(CalendarItem item)
        {
            Item = item;
        }

        public CalendarItem Item { get; private set; }
    }

    public class CalendarDayEventArgs : EventArgs
    {
        internal CalendarDayEventArgs(CalendarDay day)
        {
            CalendarDay = day;
        }

        public CalendarDay CalendarDay { get; private set; }
    }

    public class CalendarLoadEventArgs : EventArgs
    {
    }

    public class Calendar : Control
    {
        private CalendarDay[] _days = new CalendarDay[0];
        private DateTime _viewEnd;
        private CalendarItem _dragItem;
        private TextBox _editBox;

        public Calendar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            Renderer = new CalendarRenderer(this);
            Items = new CalendarItemCollection(this);
            HighlightRanges = new CalendarHighlightRange[0];
            TimeScale = CalendarTimeScale.SixtyMinutes;
        }

        public event EventHandler<CalendarDayEventArgs> DayHeaderClick;
        public event EventHandler<CalendarItemCancelEventArgs> ItemCreating;
        public event EventHandler<CalendarItemEventArgs> ItemDatesChanged;
        public event EventHandler<CalendarItemCancelEventArgs> ItemDeleting;
        public event EventHandler<CalendarItemEventArgs> ItemDoubleClick;
        public event EventHandler<CalendarItemCancelEventArgs> ItemTextEditing;
        public event EventHandler<CalendarLoadEventArgs> LoadItems;
        public event EventHandler<CalendarDayEventArgs> MoreClicked;

        public bool AllowItemResize { get; set; }

        public bool AllowNew { get; set; }

        /// <summary>Items can be dragged to another day.</summary>
        public bool AllowTimeDrag { get; set; }

        public DayOfWeek FirstDayOfWeek { get; set; }

        public CalendarHighlightRange[] HighlightRanges { get; set; }

        /// <summary>Format of an item's end date, shown when the item ends on a later day.</summary>
        public string ItemsDateFormat { get; set; }

        /// <summary>Format of an item's start time, shown when the item does not start at midnight.</summary>
        public string ItemsTimeFormat { get; set; }

        public CalendarTimeScale TimeScale { get; set; }

        public CalendarRenderer Renderer { get; private set; }

        public CalendarDay[] Days
        {
            get { return _days; }
        }

        public CalendarItemCollection Items { get; private set; }

        public CalendarSelectableElement SelectedElementStart { get; private set; }

        public DateTime ViewStart { get; private set; }

        /// <summary>Shows the days from dateStart to dateEnd (in whole weeks when a week or more) and raises LoadItems.</summary>
        public void SetViewRange(DateTime dateStart, DateTime dateEnd)
        {
            ViewStart = dateStart.Date;
            _viewEnd = dateEnd.Date < ViewStart ? ViewStart : dateEnd.Date;
            DateTime first = ViewStart, last = _viewEnd;
            if ((last - first).Days >= 6)
            {
                first = first.AddDays(-(((int)first.DayOfWeek - (int)FirstDayOfWeek + 7) % 7));
                last = last.AddDays(6 - (((int)last.DayOfWeek - (int)FirstDayOfWeek + 7) % 7));
            }
            _days = Enumerable.Range(0, (last - first).Days + 1).Select(i => new CalendarDay(first.AddDays(i), i)).ToArray();
            SelectedElementStart = null;
            LayoutElements();
            EventHandler<CalendarLoadEventArgs> handler = LoadItems;
            if (handler != null)
                handler(this, new CalendarLoadEventArgs());
        }

        /// <summary>True when the range from start to end shares a day with the view range.</summary>
        public bool ViewIntersects(DateTime startDate, DateTime endDate)
        {
            return startDate.Date <= _viewEnd && endDate.Date >= ViewStart;
        }

        public IEnumerable<CalendarItem> GetSelectedItems()
        {
            return Items.Where(i => i.Selected).ToList();
        }

        public CalendarItem ItemAt(Point p)
        {
            return Items.FirstOrDefault(i => i.Bounds.Contains(p));
        }

        public CalendarSelectableElement HitTest(Point p)
        {
            return (CalendarSelectableElement)ItemAt(p) ?? DayAt(p);
        }

        public void Invalidate(CalendarItem item)
        {
            Invalidate(item.Bounds);
        }

        private CalendarDay DayAt(Point p)
        {
            return _days.FirstOrDefault(d => d.Bounds.Contains(p));
        }

        private int HeaderHeight
        {
            get { return Renderer.DrawWeekHeader ? Font.Height + 4 : 0; }
        }

        private int ItemHeight
        {
            get { return Font.Height + Renderer.ItemTextMargin.Vertical; }
        }

        internal void LayoutElements()
        {
            if (Renderer == null || Items == null)
                return;
            int columns = Math.Min(7, Math.Max(1, _days.Length)), rows = (_days.Length + columns - 1) / columns;
            int top = HeaderHeight, line = Font.Height + 2, padding = Math.Max(0, Renderer.ItemsPadding);
            foreach (CalendarItem item in Items)
            {
                item.DayStart = null;
                item.Bounds = Rectangle.Empty;
            }
            foreach (CalendarDay day in _days)
            {
                int col = day.Index % columns, row = day.Index / columns;
                int x = ClientSize.Width * col / columns, y = top + (ClientSize.Height - top) * row / Math.Max(1, rows);
                int w = ClientSize.Width * (col + 1) / columns - x, h = top + (ClientSize.Height - top) * (row + 1) / Math.Max(1, rows) - y;
                day.Bounds = new Rectangle(x, y, w, h);
                day.DayTop.Bounds = new Rectangle(x, y, w, line);
                day.OverflowEndBounds = new Rectangle(x + w / 2, y + h - line, w - w / 2, line);
                List<CalendarItem> items = Items.Where(i => i.StartDate.Date == day.Date).OrderBy(i => i.StartDate).ToList();
                int capacity = Math.Max(0, (h - line - padding) / (ItemHeight + padding));
                day.OverflowEnd = items.Count > capacity;
                day.Shown = Math.Min(items.Count, capacity);
                for (int i = 0; i < items.Count; i++)
                {
                    items[i].DayStart = day;
                    if (i < capacity)
                        items[i].Bounds = new Rectangle(x + padding, y + line + padding + i * (ItemHeight + padding), w - 2 * padding, ItemHeight);
                }
            }
            Invalidate();
        }

        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            LayoutElements();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            LayoutElements();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
            if (Renderer.DrawWeekHeader)
            {
                for (int c = 0; c < Math.Min(7, _days.Length); c++)
                {
                    Rectangle r = new Rectangle(_days[c].Bounds.X, 0, _days[c].Bounds.Width, HeaderHeight);
                    TextRenderer.DrawText(g, CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(_days[c].Date.DayOfWeek), Font, r, ForeColor, flags | TextFormatFlags.HorizontalCenter);
                }
            }
            foreach (CalendarDay day in _days)
            {
                Color back = day.Selected ? Color.FromArgb(200, 220, 255) : day.Date < ViewStart || day.Date > _viewEnd ? SystemColors.ControlLight : SystemColors.Window;
                using (Brush b = new SolidBrush(back))
                    g.FillRectangle(b, day.Bounds);
                g.DrawRectangle(SystemPens.ControlDark, day.Bounds.X, day.Bounds.Y, day.Bounds.Width - 1, day.Bounds.Height - 1);
                string number = day.Date.Day == 1 ? day.Date.ToString("MMM d") : day.Date.Day.ToString();
                TextRenderer.DrawText(g, number, Font, Rectangle.Inflate(day.DayTop.Bounds, -2, 0), day.Date == DateTime.Today ? Color.Red : ForeColor, flags);
                int hidden = Math.Max(day.TotalDayItems, Items.Count(i => i.DayStart == day)) - day.Shown;
                if (hidden > 0)
                    TextRenderer.DrawText(g, string.Format("{0} more...", hidden), Font, day.OverflowEndBounds, Color.Blue, flags | TextFormatFlags.Right);
            }
            foreach (CalendarItem item in Items.Where(i => !i.Bounds.IsEmpty))
            {
                using (Brush b = new SolidBrush(item.Selected ? SystemColors.Highlight : Color.FromArgb(230, 238, 250)))
                    g.FillRectangle(b, item.Bounds);
                g.DrawRectangle(Pens.SteelBlue, item.Bounds.X, item.Bounds.Y, item.Bounds.Width - 1, item.Bounds.Height - 1);
                string text = item.Text ?? string.Empty;
                if (item.StartDate.TimeOfDay != TimeSpan.Zero)
                    text = item.StartDate.ToString(string.IsNullOrEmpty(ItemsTimeFormat) ? "t" : ItemsTimeFormat) + " " + text;
                if (item.EndDate.Date > item.StartDate.Date)
                    text += " - " + item.EndDate.ToString(string.IsNullOrEmpty(ItemsDateFormat) ? "d" : ItemsDateFormat);
                Rectangle r = new Rectangle(item.Bounds.X + Renderer.ItemTextMargin.Left, item.Bounds.Y + Renderer.ItemTextMargin.Top,
                    item.Bounds.Width - Renderer.ItemTextMargin.Horizontal, item.Bounds.Height - Renderer.ItemTextMargin.Vertical);
                TextRenderer.DrawText(g, text, Font, r, item.Selected ? SystemColors.HighlightText : ForeColor, flags);
            }
            base.OnPaint(e);
        }

        private void ClearSelection()
        {
            foreach (CalendarDay d in _days)
                d.Selected = false;
            foreach (CalendarItem i in Items)
                i.Selected = false;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            if (e.Button == MouseButtons.Left)
            {
                CalendarSelectableElement hit = HitTest(e.Location);
                CalendarDay day = hit as CalendarDay;
                CalendarDay start = SelectedElementStart as CalendarDay;
                if ((ModifierKeys & Keys.Control) == 0 && !(day != null && start != null && (ModifierKeys & Keys.Shift) != 0))
                    ClearSelection();
                if (hit is CalendarItem)
                {
                    hit.Selected = true;
                    SelectedElementStart = hit;
                    _dragItem = AllowTimeDrag ? (CalendarItem)hit : null;
                }
                else if (day != null)
                {
                    if (start != null && (ModifierKeys & Keys.Shift) != 0)
                    {
                        foreach (CalendarDay d in _days)
                            d.Selected = d.Index >= Math.Min(start.Index, day.Index) && d.Index <= Math.Max(start.Index, day.Index);
                    }
                    else
                    {
                        day.Selected = true;
                        SelectedElementStart = day;
                    }
                    if (day.OverflowEndBounds.Contains(e.Location) && (day.OverflowEnd || day.TotalDayItems > day.Shown))
                        Raise(MoreClicked, new CalendarDayEventArgs(day));
                    else if (day.DayTop.Bounds.Contains(e.Location))
                        Raise(DayHeaderClick, new CalendarDayEventArgs(day));
                }
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            CalendarItem item = _dragItem;
            _dragItem = null;
            CalendarDay target = item != null ? DayAt(e.Location) : null;
            if (target != null && target.Date != item.StartDate.Date)
            {
                TimeSpan shift = target.Date - item.StartDate.Date;
                item.IsDragging = true;
                item.StartDate += shift;
                item.EndDate += shift;
                Raise(ItemDatesChanged, new CalendarItemEventArgs(item));
                item.IsDragging = false;
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            CalendarSelectableElement hit = e.Button == MouseButtons.Left ? HitTest(e.Location) : null;
            if (hit is CalendarItem)
                Raise(ItemDoubleClick, new CalendarItemEventArgs((CalendarItem)hit));
            else if (hit is CalendarDay && AllowNew)
            {
                CalendarItem item = new CalendarItem { Text = string.Empty, StartDate = hit.Date, EndDate = hit.Date };
                CalendarItemCancelEventArgs args = new CalendarItemCancelEventArgs(item);
                Raise(ItemCreating, args);
                if (!args.Cancel)
                    Items.Add(item);
            }
            base.OnMouseDoubleClick(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                foreach (CalendarItem item in GetSelectedItems())
                {
                    CalendarItemCancelEventArgs args = new CalendarItemCancelEventArgs(item);
                    Raise(ItemDeleting, args);
                    if (!args.Cancel)
                        Items.Remove(item);
                }
            }
            else if (e.KeyCode == Keys.F2 && SelectedElementStart is CalendarItem && !SelectedElementStart.Bounds.IsEmpty)
                BeginEdit((CalendarItem)SelectedElementStart);
            base.OnKeyDown(e);
        }

        /// <summary>Edits the item's text in place after ItemTextEditing allows it; Enter or leaving keeps it, Escape drops it.</summary>
        private void BeginEdit(CalendarItem item)
        {
            CalendarItemCancelEventArgs args = new CalendarItemCancelEventArgs(item);
            Raise(ItemTextEditing, args);
            if (args.Cancel || _editBox != null)
                return;
            TextBox box = _editBox = new TextBox { Text = item.Text, Bounds = item.Bounds, BorderStyle = BorderStyle.FixedSingle };
            bool done = false;
            Action<bool> end = keep =>
            {
                if (done)
                    return;
                done = true;
                if (keep)
                    item.Text = box.Text;
                _editBox = null;
                Controls.Remove(box);
                box.Dispose();
                Invalidate();
            };
            box.KeyDown += (s, k) => { if (k.KeyCode == Keys.Enter || k.KeyCode == Keys.Escape) end(k.KeyCode == Keys.Enter); };
            box.Leave += (s, a) => end(true);
            Controls.Add(box);
            box.Focus();
        }

        private void Raise<T>(EventHandler<T> handler, T args) where T : EventArgs
        {
            if (handler != null)
                handler(this, args);
        }
    }
}
