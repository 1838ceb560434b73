/*
 * Two WinForms controls draw a calendar made of day panels. ZendeLiaCalendarDayView builds seven
 * ZendeLiaCalendarDayPanel instances with day offsets 0 to 6 inside a two-column table, and only
 * when its control is created, so its panel-based methods need OnCreateControl to have run first.
 * Each panel paints a title bar with its date, computed from the owner calendar's StartDate plus
 * its offset, and an item-count badge. Below the title bar it hosts a scrollable table of list
 * items that RefreshItems rebuilds from DataItems. A click on the badge opens a daily-list tool
 * window, and any other click goes back to the view's SetSelectedPanel, which keeps track of which
 * panels are selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    public class ZendeLiaCalendarDayPanel : Panel
    {
        /// <summary>
        /// Pixel height of the painted title strip; GetTableLayoutBounds places the item table
        /// directly below it.
        /// </summary>
        private const int _titleBarHeight = 20;

        private ZendeLiaCalendar _ownerCalendar;
        private ZendeLiaCalendarDayView _ownerDayView;
        private ZendeLiaTableLayoutPanel _tableLayoutPanel;

        /// <summary>
        /// Tool window opened from the badge; it is kept so that the next badge click closes it
        /// before a new one opens.
        /// </summary>
        private Form _openDayDetailForm;

        /// <summary>
        /// Recomputed on every paint. _moreRect is the badge hit area used by click, double-click
        /// and cursor checks, and until the first paint it is empty, so Contains is false there.
        /// </summary>
        private Rectangle _titleRect = Rectangle.Empty;
        private Rectangle _moreRect = Rectangle.Empty;

        /// <summary>
        /// Number of days added to the owner calendar's StartDate to get this panel's date; the day
        /// view passes 0 through 6.
        /// </summary>
        private int _dayOffset;
        private bool _selected;

        /// <summary>
        /// Column widths keyed by control index inside a list item, shared by all items of this
        /// panel and never cleared, so they carry over between RefreshItems calls.
        /// </summary>
        private Dictionary<int, int> _widths = new Dictionary<int, int>();

        private Color _titleBarColor = SystemColors.Control;
        private List<CalendarDataItem> _dataItems = new List<CalendarDataItem>();
        #region public properties

        public ZendeLiaCalendar OwnerCalendar { get { return _ownerCalendar; } }
        public ZendeLiaCalendarDayView OwnerDayView { get { return _ownerDayView; } }

        public int DayOffset { get { return _dayOffset; } }

        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }

        public Color TitleBarColor
        {
            // While selected, a fixed ARGB color replaces the configured one; the setter changes
            // only the unselected color.
            get { return _selected ? Color.FromArgb(0xff, 0x82, 0xc8, 0xff) : _titleBarColor; }
            set { _titleBarColor = value; }
        }

        public List<CalendarDataItem> DataItems
        {
            get { return _dataItems; }
            // Stores the given list reference itself and rebuilds the item controls at once;
            // adding to the list returned by the getter does not rebuild until RefreshItems is
            // called.
            set
            {
                _dataItems = value;
                RefreshItems();
            }
        }
        #endregion
        #region constructors

        /// <summary>
        /// Builds the inner item table with a single absolute 100-pixel column that
        /// RecalculateLayout later widens; its bounds are taken from the panel's size at
        /// construction, and OnResize corrects them.
        /// </summary>
        public ZendeLiaCalendarDayPanel(ZendeLiaCalendar OwnerCalendar, ZendeLiaCalendarDayView OwnerDayView, int DayOffset)
        {
            this.AutoScroll = false;
            this.BackColor = Color.White;
            this.DoubleBuffered = true;

            _ownerCalendar = OwnerCalendar;
            _ownerDayView = OwnerDayView;
            _dayOffset = DayOffset;

            _tableLayoutPanel = new ZendeLiaTableLayoutPanel();
            _tableLayoutPanel.AutoScroll = true;
            _tableLayoutPanel.AutoSize = false;
            _tableLayoutPanel.BackColor = Color.Transparent;
            _tableLayoutPanel.Bounds = GetTableLayoutBounds();
            _tableLayoutPanel.Margin = new Padding(0);
            _tableLayoutPanel.Padding = new Padding(1);

            _tableLayoutPanel.RowStyles.Clear();
            _tableLayoutPanel.ColumnStyles.Clear();

            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));

            // Scrolling the inner table repaints the whole panel so the title bar and borders are
            // redrawn.
            _tableLayoutPanel.Scroll += new ScrollEventHandler(_tableLayoutPanel_Scroll);

            this.Controls.Add(_tableLayoutPanel);
        }
        #endregion
        #region protected methods

        protected override void OnPaint(PaintEventArgs e)
        {
            _titleRect = new Rectangle(0, 0, this.Width, _titleBarHeight);
            // Gradient runs diagonally from a lightened TitleBarColor to TitleBarColor itself, so
            // selection changes the title color too.
            using (LinearGradientBrush lb = new LinearGradientBrush(_titleRect, ColorEx.Lighten(this.TitleBarColor, 1.2f), this.TitleBarColor, LinearGradientMode.ForwardDiagonal))
                e.Graphics.FillRectangle(lb, _titleRect);

            DateTime dt = _ownerCalendar.StartDate.AddDays(_dayOffset);
            string dateText = string.Format("{0}, {1}", dt.DayOfWeek.ToString(), dt.ToShortDateString());

            Font font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            Size size = TextRenderer.MeasureText(dateText, font);
            // X is 10 minus half the integer text height, for example a height of 15 gives 10 - 7
            // = 3; Y sits 3 pixels from the top.
            PointF startPoint = new PointF(10 - (size.Height / 2), 3);

            using (SolidBrush sb = new SolidBrush(this.ForeColor))
                e.Graphics.DrawString(dateText, font, sb, startPoint);

            #region draw bitmap on top right corder
            // The badge is drawn on a copy of the resource bitmap, with the count written onto the
            // copy and the copy then drawn at the top right of the title bar.
            Bitmap button = Resources.Window_24x16;
            using (Bitmap bmp = new Bitmap(button))
            {
                Graphics gfx = Graphics.FromImage(bmp);
                gfx.SmoothingMode = SmoothingMode.AntiAlias;
                gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
                gfx.PixelOffsetMode = PixelOffsetMode.HighQuality;

                int count = _dataItems.Count;
                // Counts above 999 show as "..." so the text fits the badge.
                string countText = count > 999 ? "..." : count.ToString();

                font.Dispose();
                font = new Font("Microsoft Sans Serif", 6.5F, FontStyle.Bold);
                size = TextRenderer.MeasureText(countText, font);
                // Centers the text on x = 11 in the bitmap, for example a text width of 14 gives
                // 11 - 7 = 4.
                float xPos = 11 - (size.Width / 2);
                RectangleF sourceRect = new RectangleF(new PointF(xPos, 2), size);

                gfx.DrawString(countText, font, Brushes.Blue, sourceRect);
                gfx.Flush();
                font.Dispose();
                gfx.Dispose();

                // Positioned 2 pixels in from the right edge and 2 down from the top, sized to the
                // resource bitmap rather than the copy.
                _moreRect = new Rectangle(_titleRect.Right - button.Width - 2, _titleRect.Y + 2, button.Width, button.Height);
                e.Graphics.DrawImage(bmp, _moreRect);
            }
            button.Dispose();
            #endregion

            // Inner border around the title bar; the next one outlines the whole panel, and both
            // use the selection color when Selected is true.
            Rectangle _inner = new Rectangle(0, 0, _titleRect.Width - 1, _titleRect.Height - 1);
            using (Pen p = new Pen(Selected ? Color.FromArgb(0xff, 0x0e, 0x97, 0xdd) : SystemColors.ControlDark, 1f))
                e.Graphics.DrawRectangle(p, _inner);

            using (Pen p = new Pen(Selected ? Color.FromArgb(0xff, 0x0e, 0x97, 0xdd) : SystemColors.ControlDarkDark))
                e.Graphics.DrawRectangle(p, new Rectangle(0, 0, this.Width - 1, this.Height - 1));
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Fills only the invalidated clip area with BackColor.
            using (SolidBrush sb = new SolidBrush(this.BackColor))
                e.Graphics.FillRectangle(sb, e.ClipRectangle);
        }
        /// <summary>
        /// A badge click opens the daily list for this date; any other click delegates selection to
        /// the owning day view.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (_moreRect.Contains(e.Location))
            {
                if (_openDayDetailForm != null)
                {
                    _openDayDetailForm.Close();
                    _openDayDetailForm = null;
                }
                ZendeLiaCalendarToolWindow frm = new ZendeLiaCalendarToolWindow(_ownerCalendar, CalendarToolWindowType.DailyList);
                DateTime date = _ownerCalendar.StartDate.AddDays(_dayOffset);
                frm.Date = date;
                frm.StartPosition = FormStartPosition.Manual;

                // Location is in parent coordinates, so the parent converts it to screen
                // coordinates; the window is then shifted down by one caption height.
                Point pt = this.Parent.PointToScreen(this.Location);
                frm.Location = new Point(pt.X, pt.Y + SystemInformation.CaptionHeight);

                // On close the window is hidden and the owner calendar refreshed, passing whether
                // items were moved in the window.
                frm.FormClosed += (s, ea) => { frm.Visible = false; _ownerCalendar.Refresh(frm.ItemsWereMoved); };

                frm.Show();
                frm.Activate();

                // Items are added after Show and filtered to those whose UnderlyingItem date
                // equals this panel's date; each UnderlyingItem must cast to
                // CalendarSelectableElement or the cast throws.
                frm.AddItemRange(_dataItems.Where(i=> ((System.Windows.Forms.Calendar.CalendarSelectableElement)i.UnderlyingItem).Date.Equals(date)));

                _openDayDetailForm = frm;
            }
            else
            {
                _ownerDayView.SetSelectedPanel(this);
            }
        }
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            // Double-clicking outside the badge switches the owner calendar to the Daily view at
            // this panel's date, unless it is already Daily; OnMouseClick has already run for the
            // same clicks.
            if (_ownerCalendar.CalendarView != CalendarViewType.Daily && !_moreRect.Contains(e.Location))
            {
                DateTime dt = _ownerCalendar.StartDate.AddDays(_dayOffset);
                _ownerCalendar.SetViewRange(dt, CalendarViewType.Daily);
            }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            this.Cursor = _moreRect.Contains(e.Location) ? Cursors.Hand : Cursors.Default;
            base.OnMouseMove(e);
        }
        #endregion
        #region public methods

        /// <summary>
        /// Clears the current list in place, so a list handed in through DataItems is emptied too;
        /// disposing Controls[0] removes it from the collection, which is why the loop ends.
        /// </summary>
        public void ClearDataItems()
        {
            _dataItems.Clear();
            while (_tableLayoutPanel.Controls.Count > 0)
                _tableLayoutPanel.Controls[0].Dispose();

            _tableLayoutPanel.RowStyles.Clear();
            this.Refresh();
        }
        public void RefreshItems()
        {
            // Rebuilds all rows: the old item controls are disposed, the rows are recreated from
            // _dataItems, the column width is recalculated, and layout is resumed and repainted.
            this.SuspendLayout();

            while (_tableLayoutPanel.Controls.Count > 0)
                _tableLayoutPanel.Controls[0].Dispose();

            _tableLayoutPanel.RowStyles.Clear();

            foreach (CalendarDataItem i in _dataItems)
            {
                // RowStyles is empty only before the first item, so exactly one header item, built
                // with the true flag, comes before the first data row; with no items there is no
                // header.
                if (_tableLayoutPanel.RowStyles.Count == 0)
                {
                    ZendeLiaCalendarListItem li = new ZendeLiaCalendarListItem(this, i, true);

                    int rowStyleIndex = _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
                    _tableLayoutPanel.Controls.Add(li, 0, rowStyleIndex);
                }

                ZendeLiaCalendarListItem l = new ZendeLiaCalendarListItem(this, i);

                int rowIndex = _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
                _tableLayoutPanel.Controls.Add(l, 0, rowIndex);
            }
            // A final percent row holding an empty label takes up the leftover height; for 3 items
            // the table has 1 header + 3 item rows + this filler = 5 rows.
            int ri = _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _tableLayoutPanel.Controls.Add(new ZendeLiaLabel(), 0, ri);

            RecalculateLayout();

            this.ResumeLayout(false);
            this.PerformLayout();
            this.Invalidate();
        }

        public void SelectSingleItem(ZendeLiaCalendarListItem ListItem)
        {
            // Selects the given item and deselects every other list item in this panel, comparing
            // with Equals.
            foreach (ZendeLiaCalendarListItem li in _tableLayoutPanel.Controls.OfType<ZendeLiaCalendarListItem>())
                li.Selected = li.Equals(ListItem);
        }

        /// <summary>
        /// Leaves the current selection as is and selects only the first matching item.
        /// </summary>
        public void AddItemToSelection(ZendeLiaCalendarListItem ListItem)
        {
            foreach (ZendeLiaCalendarListItem li in _tableLayoutPanel.Controls.OfType<ZendeLiaCalendarListItem>())
            {
                if (li.Equals(ListItem))
                {
                    li.Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the selected list items in control order; the list is empty when none is
        /// selected.
        /// </summary>
        public List<ZendeLiaCalendarListItem> GetSelectedItems()
        {
            List<ZendeLiaCalendarListItem> list = new List<ZendeLiaCalendarListItem>();
            foreach (ZendeLiaCalendarListItem li in _tableLayoutPanel.Controls.OfType<ZendeLiaCalendarListItem>())
            {
                if (li.Selected)
                    list.Add(li);
            }
            return list;
        }

        public void ClearSelection()
        {
            foreach (ZendeLiaCalendarListItem li in _tableLayoutPanel.Controls.OfType<ZendeLiaCalendarListItem>())
                li.Selected = false;
        }
        public void SetScrollFocus()
        {
            // Gives the inner table input focus; OnMouseHover calls this on hover.
            _tableLayoutPanel.Focus();
        }
        public DateTime GetDate()
        {
            // A negative offset is clamped to 0, and without an owner calendar the result is
            // default(DateTime).
            return _ownerCalendar != null ? _ownerCalendar.StartDate.AddDays(_dayOffset >= 0 ? _dayOffset : 0) : new DateTime();
        }
        #endregion
        #region private methods

        private void RecalculateLayout()
        {
            // Collects every list item in the table, including the header item.
            List<ZendeLiaCalendarListItem> list = new List<ZendeLiaCalendarListItem>();
            foreach (Control cntrl in _tableLayoutPanel.Controls.OfType<ZendeLiaCalendarListItem>())
                list.Add(cntrl as ZendeLiaCalendarListItem);

            RecalculateLayout(list);
        }
        /// <summary>
        /// The first pass measures shared widths across all items and the second applies them, so
        /// every item gets the same width in each non-percent column and column 0 takes its width
        /// from the last item in the list.
        /// </summary>
        private void RecalculateLayout(List<ZendeLiaCalendarListItem> list)
        {
            foreach (ZendeLiaCalendarListItem li in list)
            {
                if (_widths.ContainsKey(0))
                    _widths[0] = li.Controls[0].Width;
                else
                    _widths.Add(0, li.Controls[0].Width);

                for (int i = 1; i < li.Controls.Count; i++)
                {
                    // Controls in percent-sized columns of the item are not measured and keep
                    // their width.
                    if (li.ColumnStyles[li.GetColumn(li.Controls[i])].SizeType != SizeType.Percent)
                    {
                        if (!_widths.ContainsKey(i))
                            _widths.Add(i, Math.Max(li.Controls[i].Width, li.Controls[i].PreferredSize.Width) + li.Controls[i].Margin.Left + li.Controls[i].Margin.Right);
                        else
                        {
                            int ProposedWidth = Math.Max(li.Controls[i].Width, li.Controls[i].PreferredSize.Width);
                            // The proposal excludes margins but the stored value includes them:
                            // with 50 stored and margins 3+3, a proposal of 48 changes nothing,
                            // while 52 stores 58.
                            if (ProposedWidth > _widths[i])
                                _widths[i] = ProposedWidth + li.Controls[i].Margin.Left + li.Controls[i].Margin.Right;
                        }
                    }
                }
            }

            foreach (ZendeLiaCalendarListItem li in list)
            {
                foreach (KeyValuePair<int, int> kvp in _widths)
                {
                    // Stops when a key is not a valid control index in this item.
                    if (kvp.Key >= li.Controls.Count) break;
                    li.Controls[kvp.Key].Width = kvp.Value;
                }
            }

            int totalWidth = 0;
            foreach (KeyValuePair<int, int> kvp in _widths)
                totalWidth += kvp.Value;

            // The single column gets the sum of all widths plus 10 percent, rounded, for example
            // 200 becomes 220.
            _tableLayoutPanel.ColumnStyles[0].Width = Convert.ToInt32(totalWidth * 1.1);
        }

        #endregion
        #region eventhandlers

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            // Keeps the item table fitted under the title bar after every resize.
            _tableLayoutPanel.Bounds = GetTableLayoutBounds();
        }
        protected override void OnMouseHover(EventArgs e)
        {
            SetScrollFocus();
        }

        /// <summary>
        /// Handler attached in the constructor to the inner table's Scroll event.
        /// </summary>
        private void _tableLayoutPanel_Scroll(object sender, ScrollEventArgs e)
        {
            this.Invalidate();
        }

        private Rectangle GetTableLayoutBounds()
        {
            // For a 200x150 panel: (0, 20, 200, 129), then Inflate(-1, 0) shrinks it to (1, 20,
            // 198, 129), leaving the side borders visible.
            Rectangle rect = new Rectangle(0, _titleBarHeight, this.Width, this.Height - _titleBarHeight - 1);
            rect.Inflate(-1, 0);

            return rect;
        }

        #endregion
    }

    /// <summary>
    /// Hosts the seven day panels and manages their visibility, selection and clearing for the
    /// owner calendar.
    /// </summary>
    public class ZendeLiaCalendarDayView : UserControl
    {
        #region fields

        private ZendeLiaCalendar _ownerCalendar;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        /// <summary>
        /// The seven panels are null until OnCreateControl runs.
        /// </summary>
        private ZendeLiaCalendarDayPanel _panel1;
        private ZendeLiaCalendarDayPanel _panel2;
        private ZendeLiaCalendarDayPanel _panel3;
        private ZendeLiaCalendarDayPanel _panel4;
        private ZendeLiaCalendarDayPanel _panel5;
        private ZendeLiaCalendarDayPanel _panel6;
        private ZendeLiaCalendarDayPanel _panel7;

        private System.ComponentModel.IContainer components = null;
        #endregion fields
        #region properties

        public ZendeLiaCalendarDayPanel Panel1
        {
            get { return _panel1; }
        }
        public ZendeLiaCalendarDayPanel Panel2
        {
            get { return _panel2; }
        }
        public ZendeLiaCalendarDayPanel Panel3
        {
            get { return _panel3; }
        }
        public ZendeLiaCalendarDayPanel Panel4
        {
            get { return _panel4; }
        }
        public ZendeLiaCalendarDayPanel Panel5
        {
            get { return _panel5; }
        }
        public ZendeLiaCalendarDayPanel Panel6
        {
            get { return _panel6; }
        }
        public ZendeLiaCalendarDayPanel Panel7
        {
            get { return _panel7; }
        }
        #endregion properties
        #region constructors

        public ZendeLiaCalendarDayView(ZendeLiaCalendar OwnerCalendar)
        {
            this.InitializeComponent();

            _ownerCalendar = OwnerCalendar;
        }
        #endregion constructors
        #region protected methods

        /// <summary>
        /// Builds the grid when the control is created: rows take 33.33, 33.33, 16.67 and 16.67
        /// percent and columns 50 percent each; offsets 0 and 1 fill row 0, 2 and 3 fill row 1,
        /// offset 4 spans rows 2 and 3 on the left, and offsets 5 and 6 stack on the right.
        /// </summary>
        protected override void OnCreateControl()
        {
            _tableLayoutPanel = new TableLayoutPanel();
            _tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            _tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            _tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            _tableLayoutPanel.Padding = new System.Windows.Forms.Padding(0);

            _tableLayoutPanel.RowStyles.Clear();
            _tableLayoutPanel.ColumnStyles.Clear();

            int row0 = _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33f));
            int row1 = _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33f));
            int row2 = _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 16.67f));
            int row3 = _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 16.67f));

            int col0 = _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            int col1 = _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));

            _panel1 = new ZendeLiaCalendarDayPanel(_ownerCalendar, this, 0);
            _panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            _panel1.Location = new System.Drawing.Point(0, 0);
            _tableLayoutPanel.Controls.Add(_panel1, col0, row0);

            _panel2 = new ZendeLiaCalendarDayPanel(_ownerCalendar, this, 1);
            _panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            _panel2.Location = new System.Drawing.Point(0, 0);
            _tableLayoutPanel.Controls.Add(_panel2, col1, row0);

            _panel3 = new ZendeLiaCalendarDayPanel(_ownerCalendar, this, 2);
            _panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            _panel3.Location = new System.Drawing.Point(0, 0);
            _tableLayoutPanel.Controls.Add(_panel3, col0, row1);

            _panel4 = new ZendeLiaCalendarDayPanel(_ownerCalendar, this, 3);
            _panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            _panel4.Location = new System.Drawing.Point(0, 0);
            _tableLayoutPanel.Controls.Add(_panel4, col1, row1);

            _panel5 = new ZendeLiaCalendarDayPanel(_ownerCalendar, this, 4);
            _panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            _panel5.Location = new System.Drawing.Point(0, 0);
            _tableLayoutPanel.Controls.Add(_panel5, col0, row2);
            _tableLayoutPanel.SetRowSpan(_panel5, 2);

            _panel6 = new ZendeLiaCalendarDayPanel(_ownerCalendar, this, 5);
            _panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            _panel6.Location = new System.Drawing.Point(0, 0);
            _tableLayoutPanel.Controls.Add(_panel6, col1, row2);

            _panel7 = new ZendeLiaCalendarDayPanel(_ownerCalendar, this, 6);
            _panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            _panel7.Location = new System.Drawing.Point(0, 0);
            _tableLayoutPanel.Controls.Add(_panel7, col1, row3);

            _tableLayoutPanel.Show();
            this.Controls.Add(_tableLayoutPanel);

            base.OnCreateControl();
        }
        #endregion protected methods
        #region public methods

        /// <summary>
        /// Empties all panels and clears all selection first; outside the Monthly view only the
        /// first panel stays visible.
        /// </summary>
        public void SwitchViewType(CalendarViewType ViewType)
        {
            this.ClearAllItems();
            this.ClearAllSelections();

            _panel1.Visible = true;
            _panel2.Visible = ViewType == CalendarViewType.Monthly;
            _panel3.Visible = ViewType == CalendarViewType.Monthly;
            _panel4.Visible = ViewType == CalendarViewType.Monthly;
            _panel5.Visible = ViewType == CalendarViewType.Monthly;
            _panel6.Visible = ViewType == CalendarViewType.Monthly;
            _panel7.Visible = ViewType == CalendarViewType.Monthly;

            _tableLayoutPanel.Invalidate(true);
        }
        public void SetSelectedPanel(ZendeLiaCalendarDayPanel SelectedPanel)
        {
            // Selection changes only in the Monthly view; without exactly Ctrl held (Ctrl with
            // Shift counts as not held), all panels are deselected first, so Ctrl+click adds to
            // the selection.
            if (_ownerCalendar.CalendarView == CalendarViewType.Monthly)
            {
                if (System.Windows.Forms.Control.ModifierKeys != Keys.Control)
                {
                    foreach (ZendeLiaCalendarDayPanel panel in _tableLayoutPanel.Controls.OfType<ZendeLiaCalendarDayPanel>())
                        panel.Selected = false;
                }
                SelectedPanel.Selected = true;
            }

            // Repaints every panel in the grid whether or not the selection changed.
            _tableLayoutPanel.Invalidate(true);
        }
        public List<ZendeLiaCalendarDayPanel> GetSelectedPanels()
        {
            List<ZendeLiaCalendarDayPanel> list = new List<ZendeLiaCalendarDayPanel>();
            foreach (ZendeLiaCalendarDayPanel panel in _tableLayoutPanel.Controls.OfType<ZendeLiaCalendarDayPanel>())
            {
                if (panel.Selected)
                    list.Add(panel);
            }

            // Falls back to the first panel when none is selected, so the returned list is never
            // empty.
            if (list.Count == 0)
                list.Add(_panel1);

            return list;
        }
        public void ClearAllSelections()
        {
            // Clears both list-item selection within each panel and the panel selection itself.
            foreach (ZendeLiaCalendarDayPanel panel in _tableLayoutPanel.Controls.OfType<ZendeLiaCalendarDayPanel>())
            {
                panel.ClearSelection();
                panel.Selected = false;
            }

            this.InvalidatePanels();
        }
        public void InvalidatePanels()
        {
            // The table exists only after OnCreateControl, hence the null check.
            if (_tableLayoutPanel != null)
                _tableLayoutPanel.Invalidate(true);
        }
        public void ClearAllItems()
        {
            // Accesses the panels without a null check, so it requires OnCreateControl to have
            // run.
            _panel1.ClearDataItems();
            _panel2.ClearDataItems();
            _panel3.ClearDataItems();
            _panel4.ClearDataItems();
            _panel5.ClearDataItems();
            _panel6.ClearDataItems();
            _panel7.ClearDataItems();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container when disposing; child controls are
            // disposed by the base class.
            if (disposing && (this.components != null))
                this.components.Dispose();

            base.Dispose(disposing);
        }
        #endregion public methods
        #region private methods

        /// <summary>
        /// Designer-style setup giving the view a 200x200 default size with font-based scaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ZendeLiaCalendarDayView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ZendeLiaCalendarDayView";
            this.Size = new System.Drawing.Size(200, 200);
            this.ResumeLayout(false);
        }
        #endregion private methods
    }
}
