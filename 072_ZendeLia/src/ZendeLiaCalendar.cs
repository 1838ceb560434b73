/*
 * Hosts a calendar for scheduled items in a user control that switches between a month grid
 * (CalendarControl) and a week/day panel view (CalendarDayViewControl), both reading one shared
 * item collection, _calendarDataItems. Toolbar buttons, the date box and double-clicks on a day
 * all lead to SetViewRange, which works out _startDate and _endDate for the view type and passes
 * the range to the month control. The month control's LoadItems event runs LoadCalendarItems
 * unless _suspendLoading is set; that method refetches through CalendarDataProvider inside a
 * progress dialog and fills whichever view is visible. The month grid is filled day by day only
 * until each day overflows, the rest being shown by the More tool window, and this refill runs
 * again when the owning form is resized. Printing, preview, PDF, email and image export all draw
 * the visible control into a bitmap.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Calendar;
using ZendeLia;
using ZendeLia.Properties;
using ZendeLia.SharedResources.Properties;
using C1.C1Pdf;
using static ZendeLia.ZendeLiaProgress;

#endregion

namespace ZendeLia
{
    /// <summary>
    /// Provides a calendar user interface for a number of Antero datasets.
    /// <para>Currently supported items: Jobs, Shipments, User Schedule</para>
    /// </summary>
    public class ZendeLiaCalendar : UserControl
    {
        #region Public Properties

        /// <summary>
        /// Created up front so that _tooltipTimer_Tick can read its Visible flag before any
        /// right-click has built a real menu; CalendarControl_MouseClick replaces the instance on
        /// each right-click.
        /// </summary>
        private ContextMenuStrip _contextMenuStrip = new ContextMenuStrip();
        /// <summary>
        /// Number of _clickTimer ticks that must pass with no further Previous/Next click before
        /// the new range is applied. With the timer's 1 ms interval this is at least 30 ms, and
        /// longer in practice because Windows Forms timer ticks arrive less often than every
        /// millisecond.
        /// </summary>
        private int _clickTimeout = 30;
        private bool _showToolStrip = true;
        private bool _showFilters = true;
        private bool _showStatusBar = true;
        /// <summary>
        /// Gates only the public zendeLiaCalendar_LoadItems event in CalendarControl_LoadItems; the
        /// internal LoadCalendarItems call there runs whatever this flag holds.
        /// </summary>
        private bool _allowLoadItems = true;

        // Default colors defined in the ZendeLia Operator 10 Style:
        public readonly Color BackgroundColor = Color.FromArgb(255, 227, 239, 255);
        /// <summary>
        /// ARGB style colors; BackgroundColor also paints the panel and the month control and is
        /// the base for the tooltip colors, and BorderColor is the one-pixel frame drawn in
        /// OnPaintBackground.
        /// </summary>
        public readonly Color BorderColor = Color.FromArgb(255, 101, 147, 207);
        public readonly Color BackgroundGradient1 = Color.FromArgb(255, 214, 230, 254);
        public readonly Color BackgroundGradient2 = Color.FromArgb(255, 153, 192, 242);
        public readonly Color TextColor = Color.FromArgb(255, 21, 66, 139);


        /// <summary>Returns the values currently selected in the calendar's category filter.</summary>
        /// <remarks>Setting the value also re-applies the filters and re-loads the calendar.</remarks>
        [Browsable(false)]
        public CalendarFilters Filters
        {
            // When the filter control is absent the getter returns a fresh, empty CalendarFilters
            // instead of null, so callers can read it without a null check.
            get { return _filterControl != null ? _filterControl.Filters : new CalendarFilters(); }
            // The value is not stored here; it goes straight to the filter control, so the getter
            // afterwards reports whatever the filter control holds.
            set { _filterControl.ApplyFilters(value); }
        }

        /// <summary>Gets or sets whether the filter control can automatically hide itself.</summary>
        /// <remarks>When <c>false</c>, the filter will need to be explicitly collapsed by the user.</remarks>
        public bool FilterAutoHide
        {
            get { return _filterControl.AutoHide; }
            set { _filterControl.AutoHide = value; }
        }

        /// <summary>Gets or sets whether the toolstrip control can be shown.</summary>
        public bool ShowToolStrip
        {
            get { return _showToolStrip; }
            // Each Show* setter stores the flag and changes Visible at once. The constructor reads
            // the default of true before any caller can set it, so the filter control is always
            // added to the panel, and ShowFilters = false later only hides it.
            set { _showToolStrip = value; _toolStrip.Visible = value; }
        }

        /// <summary>Gets or sets whether the filter control can be shown.</summary>
        public bool ShowFilters
        {
            get { return _showFilters; }
            set { _showFilters = value; _filterControl.Visible = value; }
        }

        /// <summary>Gets or sets whether the status bar control can be shown.</summary>
        public bool ShowStatusBar
        {
            get { return _showStatusBar; }
            set { _showStatusBar = value; _statusStrip.Visible = value; }
        }


        /// <summary>Gets or sets whether calendar items should be loaded when the calendar is opened or browsed.</summary>
        public bool AllowLoadItems
        {
            get { return _allowLoadItems; }
            set { _allowLoadItems = value; }
        }

        /// <summary>
        /// Returns the current type of view being shown (Month, Week, or Day).
        /// <para>Does not perform any validation logic or automatic navigation--changing is equivalent to simply setting the value of a property.</para>
        /// </summary>
        public CalendarViewType CalendarView
        {
            get { return _calendarView; }
            // Writing the field skips ChangeViewType, so the visible control is not swapped.
            // Because ChangeViewType returns early when the requested type already equals
            // _calendarView, a later SetViewRange with that same type will not swap it either.
            set { _calendarView = value; }
        }

        /// <summary>Returns the date (based on the view type) on which the calendar first begins displaying items.</summary>
        public DateTime StartDate
        {
            get { return _startDate; }
            // StartDate and EndDate write the same fields that Previous/Next, the date box and
            // SetViewRange use, without moving the month control or updating the date box.
            set { _startDate = value; }
        }

        /// <summary>Returns the date (based on the view type) on which the calendar last finishes displaying items.</summary>
        public DateTime EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }

        /// <summary>Provides access to the currently-selected Department in the Department filter combo box.</summary>
        public string SelectedDepartment => _selectedDepartment;

        /// <summary>Gets or sets a value to indicate whether calendar items should be loaded automatically or not.</summary>
        public bool SuspendLoading
        {
            get { return _suspendLoading; }
            // SetViewRangeNoReload sets this to true around its call and then to false,
            // overwriting any value a caller assigned before.
            set { _suspendLoading = value; }
        }


        /// <summary>Occurs when the calendar is opened and items need to be loaded.</summary>
        /// <remarks>
        /// <para>Normally, items do not need to be loaded unless the referenced calendar is a work order calendar.</para>
        /// <para>Use a synchronous delegate to update calendar items to avoid invalid cross-thread operations.</para>
        /// </remarks>
        public event EventHandler<CalendarLoadEventArgs> zendeLiaCalendar_LoadItems;

        /// <summary>Occurs when a calendar item is double-clicked.</summary>
        /// <remarks>
        /// <para>This is a good way to show a dialog box for existing calendar items that can be edited.</para>
        /// <para>ALSO NOTE:  This event fires AFTER a calendar item double-click event is handled internally by the calendar--the type of data item will be displayed to the user before this event code is executed.</para>
        /// <para>The underlying data item is accessible in the 'Item' portion of the CalendarItemEventsArgs argument.</para>
        /// </remarks>
        public event EventHandler<CalendarItemEventArgs> zendeLiaCalendar_ItemDoubleClick;

        /// <summary>Occurs when calendar items are added by double-clicking a day that does not contain an item.</summary>
        /// <remarks>This event is cancellable.</remarks>
        public event EventHandler<CalendarItemCancelEventArgs> zendeLiaCalendar_ItemCreating;

        /// <summary>Occurs when a calendar item is deleted.</summary>
        public event EventHandler<CalendarItemCancelEventArgs> zendeLiaCalendar_ItemDeleting;

        /// <summary>Occurs when a calendar item text is being edited.</summary>
        public event EventHandler<CalendarItemCancelEventArgs> zendeLiaCalendar_ItemTextEditing;


        /// <summary>Occurs when the mouse is clicked on the calendar.</summary>
        public event EventHandler<MouseEventArgs> zendeLiaCalendar_MouseClick;

        /// <summary>Provides access to the collection of calendar items loaded in the calendar.</summary>
        /// <remarks>Access to this property can be used in creating/updating/deleting items if a database 
        /// connection cannot be easily established (such as when using a DataGridView that can provide something 
        /// like the Id number of the item being added).</remarks>
        public CalendarItemCollection CalendarDataItems => _calendarDataItems;

        /// <summary>Gets or sets the CalendarDataProvider associated to the calendar.</summary>
        public CalendarDataProvider CalendarDataProvider
        {
            get { return _dataProvider; }
            // Replacing the provider affects every later fetch, move, drag check, item image and
            // Goto call; the default one is created in the constructor with this control passed
            // in.
            set { _dataProvider = value; }
        }


        #endregion

        #region Private Variables

        private System.Windows.Forms.Panel _panel;
        private ToolStrip _toolStrip;
        private ToolStripButton _tsbtnCalendarItemsMove;
        private ToolStripSplitButton _tssbtnPrintCalendar;
        private ToolStripButton _tsbtnRefreshCalendar;
        private ToolStripButton _tsbtnMonthView;
        private ToolStripButton _tsbtnWeekView;
        private ToolStripButton _tsbtnDayView;
        private ToolStripButton _tsbtnPrevious;
        private ZendeLiaTextBox _atbCalendarDate;
        private ToolStripButton _tsbtnNext;
        private ToolStripComboBox _tscmbFacDept;
        public System.Windows.Forms.Calendar.Calendar CalendarControl;
        public ZendeLiaCalendarDayView CalendarDayViewControl;
        private ZendeLiaCalendarFilter _filterControl;
        private ZendeLiaCalendarStatusStrip _statusStrip;
        private ToolTip _toolTip;
        private PrintDocument _printDocument;
        private Timer _clickTimer;
        /// <summary>
        /// Tool window opened by the last More click; CalendarControl_MoreClicked closes it before
        /// opening the next one.
        /// </summary>
        private Form _openDayDetailForm;
        /// <summary>
        /// These three flags are kept up to date by the owner-form handlers attached in
        /// OnCreateControl and read by OnSizeChanged and the Resize handler to decide whether a
        /// size change should refill the month grid.
        /// </summary>
        private bool _ownerFocus;
        private bool _ownerFormClosing;
        private bool _ownerResizing;
        private CalendarViewType _calendarView;
        private DateTime _startDate;
        private DateTime _endDate;
        private bool _suspendLoading;

        /// <summary>
        /// Single store of items for both views; LoadCalendarItems replaces the whole instance on
        /// each fetch rather than editing it.
        /// </summary>
        private CalendarItemCollection _calendarDataItems = new CalendarItemCollection();
        /// <summary>
        /// Owner-form size captured at ResizeBegin. It starts as Empty, so the first comparison
        /// made after items are loaded sees a difference.
        /// </summary>
        private Size _parentFormSize = Size.Empty;
        private CalendarDataProvider _dataProvider;

        #endregion

        #region Constructors

        public ZendeLiaCalendar()
        {
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Padding = new System.Windows.Forms.Padding(3);
            
            // The provider is created before the child controls because several handlers wired up
            // below call it.
            _dataProvider = new CalendarDataProvider(this);

            _panel = new System.Windows.Forms.Panel();
            _panel.BackColor = BackgroundColor;
            _panel.BorderStyle = BorderStyle.None;
            _panel.Dock = DockStyle.Fill;

            // Order matters here: CreateDayViewControl reads CalendarControl.Visible, so the month
            // control must exist first, and the tool strip must exist before SetViewRangeNoReload
            // below, because SetViewRange writes _atbCalendarDate.Text.
            this.CreateCalendarControl();
            this.CreateDayViewControl();
            this.CreateToolStrip();
            this.CreateFilterControl();
            this.CreateStatusBar();

            // Fill-docked views go in first. Windows Forms docks controls starting from the end of
            // the Controls collection, so the tool strip and status strip, added last, claim the
            // top and bottom edges before the fill controls take the remaining space.
            _panel.Controls.Add(CalendarDayViewControl);
            _panel.Controls.Add(CalendarControl);

            if (_showFilters)
            {
                _panel.Controls.Add(_filterControl);
            }

            _panel.Controls.Add(_statusStrip);
            _panel.Controls.Add(_toolStrip);

            this.Controls.Add(_panel);

            // Places the view on today's date without fetching: the no-reload variant stops
            // CalendarControl_LoadItems from querying data while the control is still being built.
            // The text box is then set again from the resulting start date.
            this.SetViewRangeNoReload(DateTime.Today, _calendarView);
            _atbCalendarDate.Text = _startDate.ToShortDateString();

            _toolTip = new ToolTip();
            _toolTip.Active = true;
            // Setting AutomaticDelay assigns the other delay properties from it, so the explicit
            // InitialDelay, AutoPopDelay and ReshowDelay values set after it replace those derived
            // values.
            _toolTip.AutomaticDelay = 100;
            _toolTip.AutoPopDelay = 2000;
            _toolTip.BackColor = ColorEx.Lighten(this.BackgroundColor, 0.9f);
            _toolTip.ForeColor = ColorEx.Lighten(this.BackgroundColor, 0.5f);
            _toolTip.InitialDelay = 100;
            _toolTip.IsBalloon = false;
            _toolTip.ReshowDelay = 500;
            _toolTip.ShowAlways = true;
            _toolTip.StripAmpersands = false;
            _toolTip.ToolTipIcon = ToolTipIcon.None;
            _toolTip.ToolTipTitle = null;
            _toolTip.UseAnimation = true;
            _toolTip.UseFading = true;

            // Hover timer: CalendarControl_MouseMove stores the item under the mouse in Tag and
            // restarts it, and each 500 ms tick shows that item's text if it differs from the last
            // one shown.
            _tooltipTimer = new Timer();
            _tooltipTimer.Interval = 500;
            _tooltipTimer.Tick += _tooltipTimer_Tick;

            // Debounce timer for Previous/Next: each click restarts the count, and
            // _clickTimer_Tick applies the range after _clickTimeout ticks, so several quick
            // clicks cause one reload.
            _clickTimer = new Timer();
            _clickTimer.Interval = 1;
            _clickTimer.Tick += _clickTimer_Tick;

            // Page settings are in hundredths of an inch: the 850 x 1100 paper is 8.5 x 11 inches,
            // the margins are half an inch each, and Landscape turns the page to 1100 x 850.
            _printDocument = new PrintDocument();
            _printDocument.DocumentName = "ZendeLia Calendar Print";
            _printDocument.DefaultPageSettings.Landscape = true;
            _printDocument.DefaultPageSettings.Color = true;
            _printDocument.DefaultPageSettings.Margins = new Margins(50, 50, 50, 50);
            _printDocument.DefaultPageSettings.PaperSize = new PaperSize("Letter", 850, 1100);
            _printDocument.OriginAtMargins = false;
            _printDocument.PrintPage += _printDocument_PrintPage;
        }

        #endregion

        #region Overridden Methods

        protected override void OnCreateControl()
        {
            // Owner-form handlers are attached here and not in the constructor because FindForm
            // returns null until the control has been placed on a form.
            Form ownerForm = FindForm();
            if (ownerForm != null)
            {
                ownerForm.GotFocus += (s, e) => 
                {
                    _ownerFocus = true;
                };
                ownerForm.FormClosing += (s, e) =>
                {
                    _ownerFormClosing = true;
                };
                ownerForm.LostFocus += (s, e) =>
                {
                    _ownerFocus = false;
                };
                // ResizeBegin and ResizeEnd bracket an interactive drag. The starting size is
                // saved, and at the end the month grid is refilled once, with a progress dialog,
                // only if the size changed and items are loaded.
                ownerForm.ResizeBegin += (s, e) =>
                {
                    _ownerResizing = true;
                    _parentFormSize = ownerForm.Size;
                };
                ownerForm.ResizeEnd += (s, e) => 
                {
                    _ownerResizing = false;
                    if (!_parentFormSize.Equals(ownerForm.Size) && _calendarDataItems.Count > 0)
                    {
                        ReloadItemsToOverflow();
                    }
                };
                // Resize also fires for changes made outside a drag, such as maximize or restore.
                // These refill the grid directly with no dialog, passing null so the wait cursor
                // is used instead; during a drag _ownerResizing leaves the work to ResizeEnd.
                ownerForm.Resize += (s, e) => 
                {
                    if (!_ownerResizing && !_parentFormSize.Equals(ownerForm.Size) && _calendarDataItems.Count > 0)
                    {
                        ReloadItemsToOverflow(null);
                    }
                };
            }
            base.OnCreateControl();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The whole clip area is filled first, then a one-pixel frame is drawn over the client
            // edge.
            using (SolidBrush sb = new SolidBrush(BackgroundColor))
            {
                e.Graphics.FillRectangle(sb, e.ClipRectangle);
            }

            // Width and height are reduced by one because DrawRectangle with a one-pixel pen
            // covers width + 1 pixels. A 200 x 100 client area gives a 199 x 99 rectangle whose
            // right and bottom edges land on pixels 199 and 99, the last visible ones.
            Rectangle r = new Rectangle(ClientRectangle.Location, new Size(ClientRectangle.Width - 1, ClientRectangle.Height - 1));
            using (Pen pn = new Pen(this.BorderColor))
            {
                e.Graphics.DrawRectangle(pn, r);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Nothing is refilled while the owner form is being dragged to a new size (ResizeEnd
            // handles that), while it is closing, or when no items are loaded.
            if (_calendarDataItems.Count > 0 && !_ownerResizing && !_ownerFormClosing)
            {
                // The month grid is refilled only while the owner form has focus; for week and day
                // views the day panels are repainted whether or not the form has focus.
                if (_ownerFocus)
                {
                    ReloadItemsToOverflow();
                }

                if(_calendarView != CalendarViewType.Monthly)
                {
                    CalendarDayViewControl.InvalidatePanels();
                }
            }
        }

        #endregion

        #region Private Methods

        private void CreateToolStrip()
        {
            // Buttons are added left to right in the order written below: move, print, refresh,
            // the three view-type buttons, Previous, the date box, Next, and finally the
            // department combo, which is aligned to the right.
            _toolStrip = new ZendeLiaCalendarToolStrip(this);
            _toolStrip.AllowItemReorder = false;
            _toolStrip.AllowMerge = false;
            _toolStrip.AutoSize = true;
            _toolStrip.Dock = DockStyle.Top;
            _toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

            // move calendar items to new date:
            _tsbtnCalendarItemsMove = new ToolStripButton();
            _tsbtnCalendarItemsMove.Alignment = ToolStripItemAlignment.Left;
            _tsbtnCalendarItemsMove.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _tsbtnCalendarItemsMove.Image = SharedResources.Properties.Resources.CalendarMove_16x;
            _tsbtnCalendarItemsMove.ImageAlign = ContentAlignment.MiddleCenter;
            _tsbtnCalendarItemsMove.Name = "btnCalendarItemsMove";
            _tsbtnCalendarItemsMove.Margin = new Padding(15, 0, 5, 0);
            _tsbtnCalendarItemsMove.ToolTipText = "Move calendar items to new date";
            _tsbtnCalendarItemsMove.Click += tsbtnCalendarItemsMove_Click;
            _toolStrip.Items.Add(_tsbtnCalendarItemsMove);
            
            //Print Calendar button
            this.AddToolStripPrintButtons();

            // Refresh Calendar button:
            _tsbtnRefreshCalendar = new ToolStripButton();
            _tsbtnRefreshCalendar.Alignment = ToolStripItemAlignment.Left;
            _tsbtnRefreshCalendar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _tsbtnRefreshCalendar.Image = ZendeLiaImaging.GetOffice2013Image16("refresh");
            _tsbtnRefreshCalendar.ImageAlign = ContentAlignment.MiddleCenter;
            _tsbtnRefreshCalendar.Name = "btnRefreshCalendar";
            _tsbtnRefreshCalendar.Margin = new Padding(0, 0, 5, 0);
            _tsbtnRefreshCalendar.ToolTipText = "Refresh the calendar";
            _tsbtnRefreshCalendar.Click += tsbtnRefreshCalendar_Click;
            _toolStrip.Items.Add(_tsbtnRefreshCalendar);

            _toolStrip.Items.Add(new ToolStripSeparator() { Margin = new Padding(0, 0, 5, 0) });

            // Month View button:
            _tsbtnMonthView = new ToolStripButton();
            _tsbtnMonthView.Alignment = ToolStripItemAlignment.Left;
            _tsbtnMonthView.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _tsbtnMonthView.Image = ZendeLia.SharedResources.Properties.Resources.CalendarMonth_16x;
            _tsbtnMonthView.ImageAlign = ContentAlignment.MiddleCenter;
            _tsbtnMonthView.Name = "btnMonthView";
            _tsbtnMonthView.Margin = new Padding(0, 0, 5, 0);
            _tsbtnMonthView.ToolTipText = "Switch to Month View";
            _tsbtnMonthView.Click += (s, e) => SetViewRange(CalendarViewType.Monthly);
            _toolStrip.Items.Add(_tsbtnMonthView);

            // Week View button:
            _tsbtnWeekView = new ToolStripButton();
            _tsbtnWeekView.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _tsbtnWeekView.Alignment = ToolStripItemAlignment.Left;
            _tsbtnWeekView.Image = SharedResources.Properties.Resources.CalendarWeek_16x;
            _tsbtnWeekView.ImageAlign = ContentAlignment.MiddleCenter;
            _tsbtnWeekView.Name = "btnWeekView";
            _tsbtnWeekView.Margin = new Padding(0, 0, 5, 0);
            _tsbtnWeekView.ToolTipText = "Switch to Week View";
            _tsbtnWeekView.Click += (s, e) => SetViewRange(CalendarViewType.Weekly);
            _toolStrip.Items.Add(_tsbtnWeekView);

            // Day View button:
            _tsbtnDayView = new ToolStripButton();
            _tsbtnDayView.Alignment = ToolStripItemAlignment.Left;
            _tsbtnDayView.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _tsbtnDayView.Image = ZendeLia.SharedResources.Properties.Resources.CalendarDay_16x;
            _tsbtnDayView.ImageAlign = ContentAlignment.MiddleCenter;
            _tsbtnDayView.Name = "btnDayView";
            _tsbtnDayView.Margin = new Padding(0, 0, 5, 0);
            _tsbtnDayView.ToolTipText = "Switch to Day View";
            _tsbtnDayView.Click += (s, e) => SetViewRange(CalendarViewType.Daily);
            _toolStrip.Items.Add(_tsbtnDayView);

            _toolStrip.Items.Add(new ToolStripSeparator() { Margin = new Padding(0, 0, 5, 0) });

            _tsbtnPrevious = new ToolStripButton();
            _tsbtnPrevious.Name = "tsbtnPrevious";
            _tsbtnPrevious.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            _tsbtnPrevious.Image = ZendeLia.SharedResources.Properties.Resources.Previous_16x;
            _tsbtnPrevious.ImageAlign = ContentAlignment.MiddleLeft;
            _tsbtnPrevious.Text = "Previous";
            _tsbtnPrevious.TextAlign = ContentAlignment.MiddleCenter;
            _tsbtnPrevious.ToolTipText = "Move to previous date";
            _tsbtnPrevious.Click += tsbtnPrevious_Click;
            _toolStrip.Items.Add(_tsbtnPrevious);
            
            // Start Date text box:
            _atbCalendarDate = new ZendeLiaTextBox();
            _atbCalendarDate.Name = "atbCalendarDate";
            _atbCalendarDate.ZendeLia_Mode = ZendeLiaTextBoxMode.Calendar;
            _atbCalendarDate.ZendeLia_DisplayHourly = false;
            _atbCalendarDate.Margin = new Padding(5, 0, 5, 0);
            _atbCalendarDate.Width = 120;
            _atbCalendarDate.MinimumSize = _atbCalendarDate.Size;
            _atbCalendarDate.MaximumSize = _atbCalendarDate.Size;
            _atbCalendarDate.OnButtonClick += atbCalendarDate_OnButtonClick;
            _atbCalendarDate.Validated += atbCalendarDate_Validated;

            var csDate = new ToolStripControlHost(_atbCalendarDate);
            csDate.AutoSize = true;
            _toolStrip.Items.Add(csDate);

            _tsbtnNext = new ToolStripButton();
            _tsbtnNext.Name = "tsbtnNext";
            _tsbtnNext.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            _tsbtnNext.Image = ZendeLia.SharedResources.Properties.Resources.Next_16x;
            _tsbtnNext.ImageAlign = ContentAlignment.MiddleRight;
            _tsbtnNext.Text = "Next";
            _tsbtnNext.TextAlign = ContentAlignment.MiddleCenter;
            _tsbtnNext.ToolTipText = "Move to next date";
            _tsbtnNext.Click += tsbtnNext_Click;
            _toolStrip.Items.Add(_tsbtnNext);

            // Department combo box:
            _tscmbFacDept = new ToolStripComboBox();
            _tscmbFacDept.Alignment = ToolStripItemAlignment.Right;
            _tscmbFacDept.DropDownStyle = ComboBoxStyle.DropDownList;
            _tscmbFacDept.Name = "cmbDepartment";
            _tscmbFacDept.Margin = new Padding(5, 0, 14, 0);
            _tscmbFacDept.ToolTipText = "Select to filter by Department";

            // "~ all ~" is the no-filter entry, which _tscmbFacDept_SelectedIndexChanged turns
            // back into a null department. It is added before FillFacDeptCombo so that it stays
            // above the facility names.
            _tscmbFacDept.Items.Add("~ all ~");
            FillFacDeptCombo();

            // The default selection is made before SelectedIndexChanged is subscribed, so building
            // the control does not start LoadCalendarItems.
            _tscmbFacDept.SelectedItem = "~ all ~";
            _tscmbFacDept.SelectedIndexChanged += _tscmbFacDept_SelectedIndexChanged;
            _toolStrip.Items.Add(_tscmbFacDept);

            _toolStrip.Visible = _showToolStrip;
            if(_showToolStrip)
            { _toolStrip.Show(); }
        }

        private void AddToolStripPrintButtons()
        {
            // Split button: clicking the button part opens the print dialog directly, while its
            // drop-down offers the same print action and a preview of _printDocument.
            _tssbtnPrintCalendar = new ToolStripSplitButton();
            _tssbtnPrintCalendar.Alignment = ToolStripItemAlignment.Left;
            _tssbtnPrintCalendar.Image = ZendeLiaImaging.GetOffice2013Image16("print");
            _tssbtnPrintCalendar.ImageAlign = ContentAlignment.MiddleCenter;
            _tssbtnPrintCalendar.Name = "sbtnPrintCalendar";
            _tssbtnPrintCalendar.Margin = new Padding(0, 0, 5, 0);
            _tssbtnPrintCalendar.Text = string.Empty;
            _tssbtnPrintCalendar.ToolTipText = "Print current calendar view";
            _tssbtnPrintCalendar.ButtonClick += _tssbtnPrintCalendar_Click;
            _tssbtnPrintCalendar.DropDownOpening += _tssbtnPrintCalendar_DropDownOpening;

            ToolStripMenuItem printItem = new ToolStripMenuItem("Print current view", null, printMenu_PrintCurrentView);
            _tssbtnPrintCalendar.DropDownItems.Add(printItem);

            printItem = new ToolStripMenuItem("Preview current view", null, printMenu_PreviewCurrentView);
            _tssbtnPrintCalendar.DropDownItems.Add(printItem);
            _toolStrip.Items.Add(_tssbtnPrintCalendar);
        }

        private void CreateCalendarControl()
        {
            CalendarControl = new System.Windows.Forms.Calendar.Calendar();
            CalendarControl.AllowDrop = true;
            CalendarControl.AllowItemResize = false;
            CalendarControl.AllowNew = false;
            // Items can be dragged to another day or time, but the control neither resizes nor
            // creates items itself; CalendarControl_ItemCreating also cancels creation.
            CalendarControl.AllowTimeDrag = true;
            CalendarControl.BackColor = this.BackgroundColor;
            CalendarControl.Dock = DockStyle.Fill;
            CalendarControl.FirstDayOfWeek = DayOfWeek.Sunday;
            CalendarControl.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular);
            CalendarControl.ItemsDateFormat = userVars.dateFormat;
            CalendarControl.ItemsTimeFormat = userVars.timeFormat;
            CalendarControl.Location = new Point(0,0);
            CalendarControl.Margin = new Padding(0);
            CalendarControl.MinimumSize = new Size(50, 50);
            CalendarControl.Padding = new Padding(0);
            CalendarControl.Renderer.DrawWeekHeader = false;
            CalendarControl.Renderer.ItemRoundness = 0;
            CalendarControl.Renderer.ItemsPadding = 0;
            CalendarControl.Renderer.ItemTextMargin = new Padding(0);
            CalendarControl.Size = new Size(300, 300);
            CalendarControl.TimeScale = CalendarTimeScale.SixtyMinutes;
            // One of the two views is visible at a time: CreateDayViewControl gives the day view
            // the opposite of this value, and ChangeViewType keeps the pair in step afterwards.
            CalendarControl.Visible = _calendarView == CalendarViewType.Monthly;

            // Define the activity work hours per day per calendar specifications:
            var monday = new CalendarHighlightRange();
            monday.DayOfWeek = DayOfWeek.Monday;
            monday.StartTime= TimeSpan.Parse("08:00:00");
            monday.EndTime = TimeSpan.Parse("17:00:00");
            var tuesday = new CalendarHighlightRange();
            tuesday.DayOfWeek = DayOfWeek.Tuesday;
            tuesday.StartTime = TimeSpan.Parse("08:00:00");
            tuesday.EndTime = TimeSpan.Parse("17:00:00");
            var wednesday = new CalendarHighlightRange();
            wednesday.DayOfWeek = DayOfWeek.Wednesday;
            wednesday.StartTime = TimeSpan.Parse("08:00:00");
            wednesday.EndTime = TimeSpan.Parse("17:00:00");
            var thursday = new CalendarHighlightRange();
            thursday.DayOfWeek = DayOfWeek.Thursday;
            thursday.StartTime = TimeSpan.Parse("08:00:00");
            thursday.EndTime = TimeSpan.Parse("17:00:00");
            var friday = new CalendarHighlightRange();
            friday.DayOfWeek = DayOfWeek.Friday;
            friday.StartTime = TimeSpan.Parse("08:00:00");
            friday.EndTime = TimeSpan.Parse("17:00:00");

            // Monday to Friday from 08:00 to 17:00 are highlighted as work hours; Saturday and
            // Sunday have no range and are not highlighted.
            CalendarControl.HighlightRanges = new CalendarHighlightRange[] {
                monday,
                tuesday,
                wednesday,
                thursday,
                friday
            };

            // Most of these handlers map the control's item back to a CalendarDataItem through the
            // Guid stored in the item's Tag.
            CalendarControl.DayHeaderClick += CalendarControl_DayHeaderClick;
            CalendarControl.ItemCreating += CalendarControl_ItemCreating;
            CalendarControl.ItemDatesChanged += CalendarControl_ItemDatesChanged;
            CalendarControl.ItemDeleting += CalendarControl_ItemDeleting;
            CalendarControl.ItemDoubleClick += CalendarControl_ItemDoubleClick;
            CalendarControl.ItemTextEditing += CalendarControl_ItemTextEditing;
            CalendarControl.LoadItems += CalendarControl_LoadItems;
            CalendarControl.MoreClicked += CalendarControl_MoreClicked;
            CalendarControl.MouseClick += CalendarControl_MouseClick;
            CalendarControl.MouseDoubleClick += CalendarControl_MouseDoubleClick;
            CalendarControl.MouseDown += CalendarControl_MouseDown;
            CalendarControl.MouseMove += CalendarControl_MouseMove;
            CalendarControl.PreviewKeyDown += CalendarControl_PreviewKeyDown;
        }

        private void CreateDayViewControl()
        {
            CalendarDayViewControl = new ZendeLiaCalendarDayView(this);
            CalendarDayViewControl.Dock = DockStyle.Fill;
            CalendarDayViewControl.Location = new Point(0, 0);
            CalendarDayViewControl.Margin = new Padding(0);
            // The day view starts with the inverse of the month control's visibility, so
            // CreateCalendarControl must run first.
            CalendarDayViewControl.Visible = !CalendarControl.Visible;
        }

        private void CreateFilterControl()
        {
            ViewPageType pageType = ViewPageType.Calendar;
            _filterControl = new ZendeLiaCalendarFilter(pageType);
            // Every filter change that is applied triggers a full refetch through
            // filterControl_ApplyFilters.
            _filterControl.FiltersApplied += filterControl_ApplyFilters;
        }

        private void CreateStatusBar()
        {
            _statusStrip = new ZendeLiaCalendarStatusStrip(this);
            _statusStrip.Dock = DockStyle.Bottom;
            _statusStrip.Location = new Point(0, 0);
            _statusStrip.Margin = new Padding(0);
            _statusStrip.Padding = new Padding(2);
            _statusStrip.Name = "statusBar";
            _statusStrip.SizingGrip = false;
            _statusStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            _statusStrip.Visible = _showStatusBar;
            if (_showStatusBar)
            {
                _statusStrip.Show();
                CalculateStatusBarTotals();
            }
        }

        private void FillFacDeptCombo()
        {
            using (Sql sql = new Sql()) {
                // With no open connection the combo keeps only the "~ all ~" entry and its default
                // width.
                if (sql != null && sql.ConnectionOpen)
                {
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT Facility.FacName FROM Facility ");
                sb.Append("INNER JOIN UserSecurity ON UserSecurity.FacDir = Facility.Directory ");
                sb.Append("WHERE UserSecurity.UserName = @userName ");
                sb.Append("ORDER BY FacName");


                // The user name is passed as a SQL parameter. Only facilities joined to the
                // current user's UserSecurity rows are listed, ordered by name.
                DataTable dtRecordset = sql.ReadDataTable(sb.ToString(),
                                                new SqlParams("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar));

                // iMaxCharacters holds a width in pixels, measured with this control's font, not a
                // character count.
                int iMaxCharacters = 0;
                foreach (DataRow dataRow in dtRecordset.Rows)
                {
                    _tscmbFacDept.Items.Add(dataRow["FacName"] as string);

                    // while we're here, find the width of the string (minus plus DropDownButton width) and save if greater than previous:
                    Size sz = TextRenderer.MeasureText(dataRow["FacName"].ToString(), this.Font);
                    if (sz.Width > iMaxCharacters) { iMaxCharacters = sz.Width; }
                }

                // set the width of the combobox accordingly but with a minimum of 80:
                if (iMaxCharacters < 80) { iMaxCharacters = 80; }
                // The width is the widest name, raised to at least 80, plus 25 for the drop-down
                // button: a longest name of 130 px gives 155, and names that are all under 80 px
                // give 105.
                _tscmbFacDept.Size = new Size(iMaxCharacters + 25, _tscmbFacDept.Height); // add space for the dropdown button
            }
                }
        }

        public void SetViewRange(CalendarViewType ViewType)
        {
            // Keeps the month control's current view start and changes only the type. In Weekly
            // view the range is actually taken from _startDate or from the month selection, as
            // handled in the other overload.
            this.SetViewRange(CalendarControl.ViewStart, ViewType);
        }

        public void SetViewRange(DateTime StartDate, CalendarViewType ViewType)
        {
            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine(String.Format("ZendeLia Calendar|Set view range (Date = '{0}', Type = '{1}')", StartDate.ToShortDateString(), ViewType.GetDescription()));
            }

            // The old type is captured before ChangeViewType overwrites it, because the Weekly and
            // Daily branches use the month grid's selected day only when switching away from
            // Monthly.
            CalendarViewType oldViewType = _calendarView;

            this.ChangeViewType(ViewType);

            switch (ViewType)
            {
                case CalendarViewType.Monthly:
                    // A Monthly range runs from the FirstOfMonth date through the LastOfMonth date
                    // plus 23:59:59.
                    _startDate = StartDate.FirstOfMonth();
                    _endDate = _startDate.LastOfMonth().Add(new TimeSpan(23, 59, 59));
                    break;

                case CalendarViewType.Weekly:
                    DateTime selectedWeekStart;
                    // When leaving the month grid with a selected day that lies inside the current
                    // view, the week is built from that day. Otherwise it is built from the
                    // current _startDate, not from the StartDate argument.
                    if (oldViewType == CalendarViewType.Monthly && CalendarControl.SelectedElementStart != null &&
                        CalendarControl.ViewIntersects(CalendarControl.SelectedElementStart.Date, CalendarControl.SelectedElementStart.Date))
                    {
                        // A Month date is selected, use the Calendar's selected day to determine the Week:
                        selectedWeekStart = CalendarControl.SelectedElementStart.Date.MondayOfWorkWeek();
                    }
                    else
                    {
                        //Use existing start
                        selectedWeekStart = _startDate.MondayOfWorkWeek();
                    }

                    // The end is six days after the week start plus 23:59:59, so a start at
                    // midnight gives seven whole days that end one second before the eighth day
                    // begins.
                    DateTime selectedWeekEnd = selectedWeekStart.AddDays(6).Add(new TimeSpan(23, 59, 59));
                    _startDate = selectedWeekStart;
                    _endDate = selectedWeekEnd;
                    
                    break;

                case CalendarViewType.Daily:
                    DateTime selectedDayStart;
                    // Daily view uses the month selection under the same condition; otherwise it
                    // uses the StartDate argument as given, including its time of day.
                    if (oldViewType == CalendarViewType.Monthly && CalendarControl.SelectedElementStart != null &&
                        CalendarControl.ViewIntersects(CalendarControl.SelectedElementStart.Date, CalendarControl.SelectedElementStart.Date))
                    {
                        // A calendar Month date is selected, use the Calendar's selected day:
                        selectedDayStart = CalendarControl.SelectedElementStart.Date;
                    }
                    else
                    {
                        selectedDayStart = StartDate;
                    }

                    // The day ends at the start plus 23:59:59; a midnight start therefore covers
                    // the whole day.
                    DateTime selectedDayEnd = selectedDayStart.Add(new TimeSpan(23, 59, 59));
                    _startDate = selectedDayStart;
                    _endDate = selectedDayEnd;

                    break;
            }

            // The date box shows the resolved start, which can differ from the argument once the
            // view type has snapped it.
            _atbCalendarDate.Text = _startDate.ToShortDateString();
            // The range is passed to the month control even when the week/day view is the one
            // shown, because loading starts from the month control's LoadItems handler, which
            // checks _suspendLoading.
            CalendarControl.SetViewRange(_startDate, _endDate);
        }

        public void SetViewRangeNoReload(DateTime StartDate, CalendarViewType ViewType)
        {
            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine(String.Format("ZendeLia Calendar|Set view range without reload (Date = '{0}', Type = '{1}')", StartDate.ToShortDateString(), ViewType.GetDescription()));
            }

            // CalendarControl_LoadItems reads this flag while SetViewRange runs. It is reset to
            // false afterwards rather than restored, so a SuspendLoading = true set earlier by a
            // caller is cleared.
            _suspendLoading = true;
            this.SetViewRange(StartDate, ViewType);
            _suspendLoading = false;
        }

        public void Refresh(bool ReloadItems)
        {
            // ReloadItems is passed on as LoadCalendarItems' RefetchData argument.
            this.LoadCalendarItems(ReloadItems);
        }

        private void ChangeViewType(CalendarViewType ViewType)
        {
            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine(String.Format("ZendeLia Calendar|Change view type (Type = '{0}')", ViewType.GetDescription()));
            }

            // Because of this early return, the visibility swap and the dirty mark below happen
            // only on a real change of type.
            if (_calendarView == ViewType)
            {
                return;
            }
            _calendarView = ViewType;

            switch (ViewType)
            {
                case CalendarViewType.Monthly:
                    CalendarControl.Visible = true;
                    CalendarDayViewControl.Visible = false;
                    break;

                case CalendarViewType.Weekly:
                case CalendarViewType.Daily:
                    CalendarControl.Visible = false;
                    CalendarDayViewControl.Visible = true;
                    CalendarDayViewControl.SwitchViewType(ViewType);
                    break;
            }

            // When the control's grandparent is a ZendeLiaViewPage, that page is marked dirty
            // after the view type changes.
            if (this.Parent.Parent is ZendeLiaViewPage)
            {
                ((ZendeLiaViewPage)this.Parent.Parent).SetDirty(true);
            }
        }

        #endregion

        #region Control Event Handlers

        private void tsbtnCalendarItemsMove_Click(object sender, EventArgs e)
        {
            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine("ZendeLia Calendar|Move button clicked (calendar toolbar)");
            }
            // Both branches first require every selected item to pass ItemCanBeDragged, and a
            // single ineligible item cancels the whole move with a message. A selected item whose
            // Guid has no matching CalendarDataItem is not checked.
            switch (_calendarView)
            {
                case CalendarViewType.Monthly:
                    var selectedItems = CalendarControl.GetSelectedItems();
                    // With nothing selected the button does nothing.
                    if (selectedItems.Count() > 0)
                    {
                        bool eligibleForMove = true;

                        foreach (var item in selectedItems)
                        {
                            CalendarDataItem dataItem = _calendarDataItems.GetItemFromGuid((Guid)item.Tag);

                            if (dataItem != null && !_dataProvider.ItemCanBeDragged(dataItem))
                            {
                                eligibleForMove = false;
                                break;
                            }
                        }

                        if (eligibleForMove)
                        {
                            using (Calendar calendar = new Calendar("Move Calendar Items", "destination date", false))
                            {
                                if (calendar.ShowDialog(this.FindForm(), null) == DialogResult.OK)
                                {
                                    var itemsToMove = new CalendarItemCollection();
                                    foreach (System.Windows.Forms.Calendar.CalendarItem item in selectedItems)
                                    {
                                        if (item.Tag is Guid)
                                        {
                                            var dataItem = _calendarDataItems.GetItemFromGuid((Guid)item.Tag);
                                            // The visible items are moved to the chosen date and
                                            // repainted at once, before the provider stores the
                                            // move and the grid is loaded again.
                                            item.StartDate = calendar.DateTime;
                                            item.EndDate = calendar.DateTime;
                                            itemsToMove.Add(dataItem);
                                            CalendarControl.Invalidate(item);
                                        }
                                    }

                                    _dataProvider.MoveCalendarItems(calendar.DateTime, itemsToMove);
                                    // Passing false still fetches again here, because
                                    // LoadCalendarItems uses the flag only to skip the work when
                                    // no items are held.
                                    LoadCalendarItems(false);
                                }
                            }
                        }
                        else
                        {
                            ZendeLiaMessageBox.Show(this.FindForm(),
                                "One or more of the selected items is not eligible to be moved.  Please verify your selection.",
                                "Ineligible Type Selected", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    break;

                case CalendarViewType.Weekly:
                case CalendarViewType.Daily:
                    // Week and day views take the first selected day panel, and its DayOffset
                    // counted from _startDate gives the panel's date: offset 2 gives _startDate
                    // plus two days, which also becomes the picker's starting date.
                    ZendeLiaCalendarDayPanel panel = CalendarDayViewControl.GetSelectedPanels()[0];
                    DateTime panelDate = _startDate.AddDays(panel.DayOffset);
                    var selectedListItems = panel.GetSelectedItems();
                    if (selectedListItems.Count > 0)
                    {
                        bool eligibleForMove = true;
                        
                        foreach (var item in selectedListItems)
                        {
                            CalendarDataItem dataItem = _calendarDataItems.GetItemFromGuid(item.ItemGuid);

                            if (dataItem != null && !_dataProvider.ItemCanBeDragged(dataItem))
                            {
                                eligibleForMove = false;
                                break;
                            }
                        }

                        if (eligibleForMove)
                        {
                            using (Calendar calendar = new Calendar("Move Calendar Items", "destination date", false))
                            {
                                calendar.DateTime = panelDate;

                                if (calendar.ShowDialog(this.FindForm(), null) == DialogResult.OK)
                                {
                                    var itemsToMove = new CalendarItemCollection();
                                    foreach (var item in selectedListItems)
                                    {
                                        var dataItem = _calendarDataItems.GetItemFromGuid(item.ItemGuid);
                                        itemsToMove.Add(dataItem);
                                    }

                                    _dataProvider.MoveCalendarItems(calendar.DateTime, itemsToMove);
                                    LoadCalendarItems(true);
                                }
                            }
                        }
                        else
                        {
                            ZendeLiaMessageBox.Show(this.FindForm(),
                                "One or more of the selected items is not eligible to be moved.  Please verify your selection.",
                                "Ineligible Type Selected", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    break;
            }
        }

        private void _tssbtnPrintCalendar_Click(object sender, EventArgs e)
        {
            if(userVars.SendDebugOutput)
            {
                Trace.WriteLine("ZendeLia Calendar|Print button clicked (calendar toolbar)");
            }

            // The dialog can return a different PrintDocument, which then replaces _printDocument
            // and is used by later prints and by preview.
            using (frmPrintDialog printForm = new frmPrintDialog(_printDocument, 1))
            {
                if (printForm.ShowDialog(this.FindForm().MdiParent, null) == DialogResult.OK)
                {
                    _printDocument = printForm.Document;

                    // PrintToFile selects the export paths (a PDF, an email carrying a PDF, or an
                    // image file); otherwise the document goes straight to the printer.
                    if (_printDocument.PrinterSettings.PrintToFile)
                    {
                        C1PdfDocument pdfDoc = null;
                        // A PDF is built only when SaveToPDF is chosen. The email branch below
                        // needs it, so choosing email without SaveToPDF ends at the failure
                        // message.
                        if (printForm.PrintJobInfo.SaveToPDF)
                        {
                            pdfDoc = new C1PdfDocument();
                            pdfDoc.DocumentInfo.CreationDate = DateTime.Now;
                            pdfDoc.DocumentInfo.Creator = "Antero™";
                            pdfDoc.DocumentInfo.Title = "Antero™" + " Calendar Print";
                            pdfDoc.ImageQuality = ImageQualityEnum.High;
                            pdfDoc.Landscape = printForm.PrintJobInfo.Landscape;
                            pdfDoc.Compression = C1.C1Pdf.CompressionEnum.None;
                            // Width and height are swapped by orientation: 1100 x 850 for
                            // landscape, 850 x 1100 for portrait. The title bookmark at level 0
                            // points to the top of the first page.
                            if (printForm.PrintJobInfo.Landscape)
                            {
                                pdfDoc.PageSize = new SizeF(1100, 850);
                            }
                            else
                            {
                                pdfDoc.PageSize = new SizeF(850, 1100);
                            }
                            pdfDoc.AddBookmark(pdfDoc.DocumentInfo.Title, 0, 0);

                            // The drawing area is the PDF page less the margins from the printer
                            // settings' default page: on a page 1100 wide with 50 on each side it
                            // is 1000 wide and starts 50 in.
                            Margins margins = _printDocument.PrinterSettings.DefaultPageSettings.Margins;
                            RectangleF rectF = new RectangleF(pdfDoc.PageRectangle.X + margins.Left, pdfDoc.PageRectangle.Y + margins.Top,
                                                            pdfDoc.PageRectangle.Width - (margins.Left + margins.Right),
                                                            pdfDoc.PageRectangle.Height - (margins.Top + margins.Bottom));
                            // Swapping in a PreviewPrintController makes Print render each page to
                            // an image instead of sending it to a printer. The original controller
                            // is put back right after, so later prints go to the printer again.
                            PrintController origPrintController = _printDocument.PrintController;
                            PreviewPrintController previewPrintController = new PreviewPrintController();
                            _printDocument.PrintController = previewPrintController;
                            _printDocument.Print();
                            _printDocument.PrintController = origPrintController;
                            // Each rendered page becomes one PDF page: a new page is added for
                            // every page after the first, the image is stretched into the margin
                            // rectangle, and a level-1 "Page n" bookmark is added under the title.
                            PreviewPageInfo[] previewPages = previewPrintController.GetPreviewPageInfo();
                            for (int index = 0; index < previewPages.Length; index++)
                            {
                                if (index > 0)
                                {
                                    pdfDoc.NewPage();
                                }
                                pdfDoc.DrawImage(previewPages[index].Image, rectF);
                                pdfDoc.AddBookmark(string.Format("Page {0}", index + 1), 1, rectF.Top);
                            }
                        }

                        if (printForm.PrintJobInfo.EmailPDF)
                        {
                            if (pdfDoc != null && pdfDoc.Pages.Count > 0)
                            {
                                try
                                {
                                    // The PDF is written under a fixed name in the temp folder,
                                    // attached to a mail window, and deleted afterwards whether or
                                    // not the mail call reported an error.
                                    string pdfFile = Path.Combine(Path.GetTempPath(), "AnteroCalendar.pdf");
                                    pdfDoc.Save(pdfFile);
                                    if (File.Exists(pdfFile))
                                    {
                                        ZendeLiaMAPI clsMAPI = new ZendeLiaMAPI();
                                        clsMAPI.AddAttachment(pdfFile);
                                        int ret = clsMAPI.SendMailPopup("Emailing " + "Antero" + " Work Order Calendar",
                                                                        "\n\nThis email was produced by " + "Antero™" +
                                                                        " by ZendeLia Software, LLC.");
                                        // A return code greater than zero is treated as an error
                                        // and turned into text by TranslateReturnCode for the
                                        // warning.
                                        if (ret > 0)
                                        {
                                            string errMsg = clsMAPI.TranslateReturnCode(ret);
                                            ZendeLiaMessageBox.Show("Error occurred while trying to create the email message:  " + errMsg,
                                                    "Failed to Create Email", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }
                                        File.Delete(pdfFile);
                                    }
                                }
                                catch (Exception x)
                                {
                                    // Any exception while saving or mailing is written to the
                                    // error log and then shown to the user.
                                    ErrorHandler.WriteError("Error occurred trying to send email from Calendar print:\n" + x);
                                    ErrorHandler.Show("An error occurred while" +
                                                        " trying to send email" +
                                                        ".", "Email Failed", x);
                                }
                            }
                            else
                            {
                                ZendeLiaMessageBox.Show("Failed to create PDF document.", "Email Aborted", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            // Exports that are not emailed ask for a target file, and the file
                            // filter offered matches the kind of export chosen.
                            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                            {
                                saveFileDialog.AddExtension = true;
                                saveFileDialog.CheckPathExists = true;
                                saveFileDialog.FileName = null;
                                if (printForm.PrintJobInfo.SaveToImage)
                                {
                                    saveFileDialog.Filter = "Jpeg Image|*.jpg;*.jpeg|Bitmap Image|*.bmp|PNG Image|*.png|Windows Metafile|*.wmf";
                                }
                                else if (printForm.PrintJobInfo.SaveToPDF)
                                {
                                    saveFileDialog.Filter = "PDF Document|*.pdf";
                                }
                                saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                                saveFileDialog.OverwritePrompt = true;
                                saveFileDialog.ShowHelp = false;
                                saveFileDialog.SupportMultiDottedExtensions = true;
                                saveFileDialog.Title = printForm.PrintJobInfo.SaveToImage ? "Save to Image" : "Save to PDF";

                                if (saveFileDialog.ShowDialog(FindForm()) == DialogResult.OK)
                                {
                                    // With SaveToPDF the document built above is saved; otherwise
                                    // the visible control is captured as an image.
                                    if (printForm.PrintJobInfo.SaveToPDF)
                                    {
                                        pdfDoc.Save(saveFileDialog.FileName);
                                    }
                                    else
                                    {
                                        string sExt = Path.GetExtension(saveFileDialog.FileName);
                                        ImageFormat imgFormat;

                                        // The extension match is case-sensitive: lowercase .jpg or
                                        // .jpeg, .bmp and .png choose their formats, and any other
                                        // extension is saved as JPEG.
                                        switch (sExt)
                                        {
                                            case ".jpg":
                                            case ".jpeg":
                                                imgFormat = ImageFormat.Jpeg;
                                                break;

                                            case ".bmp":
                                                imgFormat = ImageFormat.Bmp;
                                                break;

                                            case ".png":
                                                imgFormat = ImageFormat.Png;
                                                break;

                                            default:
                                                imgFormat = ImageFormat.Jpeg;
                                                break;
                                        }

                                        // Size and Graphics come from whichever control is
                                        // visible, and the Graphics is passed to the Bitmap
                                        // constructor so that the bitmap takes its resolution.
                                        int width; int height; Graphics g;
                                        if (_calendarView == CalendarViewType.Monthly)
                                        {
                                            width = CalendarControl.Size.Width;
                                            height = CalendarControl.Size.Height;
                                            g = CalendarControl.CreateGraphics();
                                        }
                                        else
                                        {
                                            width = CalendarDayViewControl.Size.Width;
                                            height = CalendarDayViewControl.Size.Height;
                                            g = CalendarDayViewControl.CreateGraphics();
                                        }

                                        using (Bitmap memoryImage = new Bitmap(width, height, g))
                                        {
                                            if (_calendarView == CalendarViewType.Monthly)
                                            {
                                                CalendarControl.DrawToBitmap(memoryImage, new Rectangle(0, 0,
                                                                                      memoryImage.Width, memoryImage.Height));
                                            }
                                            else
                                            {
                                                CalendarDayViewControl.DrawToBitmap(memoryImage, new Rectangle(0, 0,
                                                                                      memoryImage.Width, memoryImage.Height));
                                            }


                                            memoryImage.Save(saveFileDialog.FileName, imgFormat);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Direct printing raises PrintPage, which draws the visible control scaled
                        // to the page margins.
                        _printDocument.Print();
                    }
                }
            }
        }

        private void _tssbtnPrintCalendar_DropDownOpening(object sender, EventArgs e)
        {
        }

        private void printMenu_PrintCurrentView(object sender, EventArgs e)
        {
            // Runs the same flow as a click on the split button's main part.
            this._tssbtnPrintCalendar_Click(sender, e);
        }

        private void printMenu_PreviewCurrentView(object sender, EventArgs e)
        {
            using (frmPrintPreview preview = new frmPrintPreview(this.FindForm()))
            {
                // The preview uses _printDocument, including any document returned by an earlier
                // print dialog, and renders it through _printDocument_PrintPage.
                preview.Document = _printDocument;
                preview.ShowDialog();
            }
        }
        
        private void printMenu_PrintList(object sender, EventArgs e)
        {
            throw new NotSupportedException("Print List is not supported...how did you get here?");
        }

        private void _printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Each print is one page, since HasMorePages stays false. The visible control is
            // captured once and stretched into MarginBounds, which on the default landscape letter
            // page with half-inch margins is a 1000 x 750 area; width and height are scaled
            // separately.
            switch (_calendarView)
            {
                case CalendarViewType.Monthly:
                    using (Bitmap memoryImage = new Bitmap(CalendarControl.Size.Width, CalendarControl.Size.Height, e.Graphics))
                    {
                        CalendarControl.DrawToBitmap(memoryImage, new Rectangle(0, 0, memoryImage.Width, memoryImage.Height));
                        e.Graphics.DrawImage(memoryImage, e.MarginBounds, new Rectangle(new Point(0, 0), memoryImage.Size), GraphicsUnit.Pixel);
                    }
                    break;

                case CalendarViewType.Weekly:
                case CalendarViewType.Daily:
                    using (Bitmap memoryImage = new Bitmap(CalendarDayViewControl.Width, CalendarDayViewControl.Height, e.Graphics))
                    {
                        CalendarDayViewControl.DrawToBitmap(memoryImage, new Rectangle(0, 0, memoryImage.Width, memoryImage.Height));
                        e.Graphics.DrawImage(memoryImage, e.MarginBounds, new Rectangle(new Point(0, 0), memoryImage.Size), GraphicsUnit.Pixel);
                    }
                    break;
            }
        }

        private void tsbtnRefreshCalendar_Click(object sender, EventArgs e)
        {
            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine("ZendeLia Calendar|Refresh button clicked (calendar toolbar)");
            }

            LoadCalendarItems(true);
        }

        private void tsbtnPrevious_Click(object sender, EventArgs e)
        {
            // Steps _startDate back by one month, week or day. AddMonths(-1) keeps the day number
            // within the month, and seven days back keeps the same weekday.
            switch (_calendarView)
            {
                case CalendarViewType.Monthly:
                    _startDate = _startDate.AddMonths(-1);
                    break;

                case CalendarViewType.Weekly:
                    _startDate = _startDate.AddDays(-7);
                    break;

                case CalendarViewType.Daily:
                    _startDate = _startDate.AddDays(-1);
                    break;
            }

            // Only the date box changes at once. The range is applied by _clickTimer_Tick after
            // the clicks stop, so three quick presses of Previous move back three steps with a
            // single reload.
            _atbCalendarDate.Text = _startDate.ToShortDateString();
            // Stopping the timer, zeroing the count and starting again restarts the debounce from
            // the latest click.
            _clickTimer.Stop();
            _clickElapsed = 0;
            _clickTimer.Start();
        }

        private void atbCalendarDate_OnButtonClick(object sender, EventArgs e)
        {
            using (Calendar calendar = new Calendar())
            {
                // The picker opens on the current start; the chosen date is then snapped to the
                // view with FirstOfMonth, MondayOfWorkWeek, or left as the day itself.
                calendar.DateTime = _startDate;
                Icon icoFromImage = ZendeLiaImaging.IconFromImage(ZendeLia.SharedResources.Properties.Resources.Calendar_16x);
                if (calendar.ShowDialog(null, icoFromImage) == DialogResult.OK)
                {
                    DateTime newStartDate, newEndDate;

                    switch (_calendarView)
                    {
                        case CalendarViewType.Monthly:
                            newStartDate = calendar.DateTime.FirstOfMonth();
                            newEndDate = newStartDate.LastOfMonth().FromDateTime(23, 59, 59);
                            break;

                        case CalendarViewType.Weekly:
                            newStartDate = calendar.DateTime.MondayOfWorkWeek();
                            newEndDate = newStartDate.AddDays(6).FromDateTime(23, 59, 59);
                            break;

                        default:
                            newStartDate = calendar.DateTime;
                            newEndDate = newStartDate.FromDateTime(23, 59, 59);
                            break;
                    }

                    // Nothing is reloaded when the snapped start equals the current one, for
                    // example when another day of the month already shown is picked in Monthly
                    // view.
                    if (newStartDate != _startDate)
                    {
                        _startDate = newStartDate;
                        _endDate = newEndDate;
                        _atbCalendarDate.Text = _startDate.ToShortDateString();
                        SetViewRange(_startDate, _calendarView);
                    }
                }
            }
        }

        private void atbCalendarDate_Validated(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_atbCalendarDate.Text))
            {
                // TypedDateTime parses the typed text and its Value is used as a tick count;
                // DateTime.MinValue marks text that could not be read, and that clears the box.
                DateTime newStartDate = new DateTime(new TypedDateTime(_atbCalendarDate.Text).Value);

                if (newStartDate != DateTime.MinValue)
                {
                    DateTime newEndDate;

                    switch (_calendarView)
                    {
                        case CalendarViewType.Monthly:
                            newStartDate = newStartDate.FirstOfMonth();
                            newEndDate = newStartDate.LastOfMonth();
                            break;

                        case CalendarViewType.Weekly:
                            newStartDate = newStartDate.MondayOfWorkWeek();
                            newEndDate = newStartDate.AddDays(6);
                            break;

                        default:
                            newEndDate = newStartDate;
                            break;
                    }

                    // The box is rewritten with the snapped start even when no reload follows, so
                    // the text always shows the start the view would use.
                    _atbCalendarDate.Text = newStartDate.ToShortDateString();
                    // The end date set here is passed to no one: SetViewRange recomputes both
                    // _startDate and _endDate from the start and the view type.
                    if (newStartDate != _startDate)
                    {
                        _startDate = newStartDate;
                        _endDate = newEndDate;
                        SetViewRange(_startDate, _calendarView);
                    }
                }
                else
                {
                    _atbCalendarDate.Text = "";
                }
            }
        }

        private void tsbtnNext_Click(object sender, EventArgs e)
        {
            switch (_calendarView)
            {
                // Same stepping as Previous, forward: one month, seven days or one day.
                case CalendarViewType.Monthly:
                    _startDate = _startDate.AddMonths(1);
                    break;

                case CalendarViewType.Weekly:
                    _startDate = _startDate.AddDays(7);
                    break;

                case CalendarViewType.Daily:
                    _startDate = _startDate.AddDays(1);
                    break;
            }

            _atbCalendarDate.Text = _startDate.ToShortDateString();
            _clickTimer.Stop();
            _clickElapsed = 0;
            _clickTimer.Start();
        }

        /// <summary>
        /// Ticks counted since the last Previous/Next click; each click sets it back to 0.
        /// </summary>
        private int _clickElapsed;
        private void _clickTimer_Tick(object sender, EventArgs e)
        {
            _clickElapsed++;

            // An equality test is enough because the timer is stopped on the tick that reaches the
            // limit, and the count is reset before the timer starts again.
            if (_clickElapsed == _clickTimeout)
            {
                _clickTimer.Stop();
                // Applies the already-stepped _startDate with the current view type; SetViewRange
                // snaps it again and the range change leads to the reload.
                SetViewRange(_startDate, _calendarView);
            }
        }

        private string _selectedDepartment;
        private void _tscmbFacDept_SelectedIndexChanged(object sender, EventArgs e)
        {   //Combo selectedIndexChanged
            // A negative SelectedIndex gives a null department, and the "~ all ~" text is mapped
            // to null too, so _selectedDepartment holds either null or a facility name.
            _selectedDepartment = _tscmbFacDept.SelectedIndex >= 0 ? _tscmbFacDept.Text : null;
            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine(String.Format("ZendeLia Calendar|Department filter changed to '{0}'", _selectedDepartment));
            }
            
            if (_tscmbFacDept.Text.Equals("~ all ~"))
            {
                _selectedDepartment = null;
            }

            // Each department change refetches the items.
            LoadCalendarItems(true);
        }

        private void filterControl_ApplyFilters(object sender, EventArgs e)
        {
            LoadCalendarItems(true);
        }

        private void CalendarControl_DayHeaderClick(object sender, CalendarDayEventArgs e)
        {   //CalendarControl_DayHeaderClick
            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine(String.Format("ZendeLia Calendar|Calendar day header clicked (Date = '{0}')", e.CalendarDay.Date.ToShortDateString()));
            }
        }

        private void CalendarControl_ItemDoubleClick(object sender, CalendarItemEventArgs e)
        {   //CalendarControl_ItemDoubleClick

            Trace.WriteLineIf(userVars.SendDebugOutput, "ZendeLia Calendar|Item double-clicked");
            // Items with no Tag are ignored entirely, including the public event. A Tag whose Guid
            // has no data item skips the detail form but still raises
            // zendeLiaCalendar_ItemDoubleClick.
            if (e.Item.Tag != null)
            {
                CalendarDataItem dataItem = _calendarDataItems.GetItemFromGuid((Guid)e.Item.Tag);
                if (dataItem != null)
                {
                    // The hover tooltip is hidden so that it does not stay on screen over the
                    // modal detail form.
                    _toolTip.Hide(this);

                    using (ZendeLiaCalendarItemDetailForm itemForm = new ZendeLiaCalendarItemDetailForm(dataItem))
                    {
                        itemForm.ShowDialog(this.FindForm(), null);
                    }
                }

                if (zendeLiaCalendar_ItemDoubleClick != null)
                {
                    zendeLiaCalendar_ItemDoubleClick(sender, e);
                }
            }
        }

        private void CalendarControl_ItemCreating(object sender, CalendarItemCancelEventArgs e)
        {
            Trace.WriteLineIf(userVars.SendDebugOutput, "ZendeLia Calendar|Item creating");
            // Cancel is set before subscribers run, so the month control does not create an item
            // on its own unless a subscriber sets Cancel back to false.
            e.Cancel = true;

            if (zendeLiaCalendar_ItemCreating != null)
            {
                zendeLiaCalendar_ItemCreating(sender, e);
            }
        }

        private void CalendarControl_ItemDeleting(object sender, CalendarItemCancelEventArgs e)
        {
            Trace.WriteLineIf(userVars.SendDebugOutput, "ZendeLia Calendar|Item deleting");

            // Deleting and text editing are passed on unchanged, so any cancellation comes from
            // subscribers.
            if (zendeLiaCalendar_ItemDeleting != null)
            {
                zendeLiaCalendar_ItemDeleting(sender, e);
            }
        }

        private void CalendarControl_ItemDatesChanged(object sender, CalendarItemEventArgs e)
        {
            // Only date changes made by dragging are stored; date changes from any other source
            // are ignored here.
            if (e.Item.IsDragging)
            {
                Trace.WriteLineIf(userVars.SendDebugOutput, "ZendeLia Calendar|Items date(s) changed due to a drag operation");

                foreach (var dataItem in _calendarDataItems)
                {
                    // The first data item whose ID matches the dragged item's Tag is bound to that
                    // item and moved through the provider to e.Item.Date; the loop stops at that
                    // match.
                    if (dataItem.ItemIDMatches(e.Item.Tag))
                    {
                        dataItem.UnderlyingItem = e.Item;
                        _dataProvider.MoveCalendarItem(e.Item.Date, dataItem);
                        break;
                    }
                }

                //The date has changed. Totals need to be calculated to assure the calendar item is also updated in the previous date view
                CalculateDayTotals();
                // _draggingItem is captured in CalendarControl_MouseDown and cleared here after
                // use, so a stale reference cannot repaint the wrong day on a later drag.
                if (_draggingItem != null)
                {
                    //By invalidating the start day of the calendar item as soon as it is dragged, we assure that it is deleted in the CalendarDay where it was created
                    CalendarControl.Invalidate(CalendarControl.Days[_draggingItem.DayStart.Index].Bounds);
                    CalendarControl.Invalidate(CalendarControl.Days[_draggingItem.DayStart.Index].DayTop.Bounds);
                    _draggingItem = null;
                }
                //Invalidating the end day assures that the calendar item is created in the CalendarDay where it is dragged to
                CalendarControl.Invalidate(CalendarControl.Days[e.Item.DayStart.Index].Bounds);
            }
        }

        private void CalendarControl_ItemTextEditing(object sender, CalendarItemCancelEventArgs e)
        {
            Trace.WriteLineIf(userVars.SendDebugOutput, "ZendeLia Calendar|Item text editing");

            if (zendeLiaCalendar_ItemTextEditing != null)
            {
                zendeLiaCalendar_ItemTextEditing(sender, e);
            }
        }

        private void CalendarControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Escape closes the whole owning form.
                case Keys.Escape:
                    if (userVars.SendDebugOutput)
                    {
                        Trace.WriteLine("ZendeLia Calendar|Recognized Escape key press");
                    }
                    Form ownerForm = this.FindForm();
                    if(ownerForm != null)
                    {
                        ownerForm.Close();
                    }
                    break;

                case Keys.F5:
                    if (userVars.SendDebugOutput)
                    {
                        Trace.WriteLine("ZendeLia Calendar|Recognized F5 key press");
                    }
                    // F5 refetches, the same as the Refresh button.
                    LoadCalendarItems(true);
                    break;
            }
        }

        private void CalendarControl_LoadItems(object sender, CalendarLoadEventArgs e)
        {
            Trace.WriteLineIf(userVars.SendDebugOutput, string.Format("ZendeLia Calendar|Loading items (Suspend is {0})", _suspendLoading));
            // While SetViewRangeNoReload is running this is true, and the fetch and the
            // zendeLiaCalendar_LoadItems event are both skipped.
            if (!_suspendLoading)
            {
                LoadCalendarItems(true);
                // The public event fires after the internal load, only when AllowLoadItems is set
                // and a handler is attached; the sender and arguments are the month control's.
                if (_allowLoadItems && zendeLiaCalendar_LoadItems != null)
                {
                    zendeLiaCalendar_LoadItems(sender, e);
                }
            }
        }

        private void CalendarControl_MoreClicked(object sender, CalendarDayEventArgs e)
        {
            Trace.WriteLineIf(userVars.SendDebugOutput, string.Format("ZendeLia Calendar|More button clicked (Date = '{0}')", e.CalendarDay.Date.ToShortDateString()));

            // A window left over from a previous More click is closed first, so the day lists do
            // not pile up.
            if(_openDayDetailForm != null)
            {
                _openDayDetailForm.Close();
                _openDayDetailForm = null;
            }

            ZendeLiaCalendarToolWindow frm = new ZendeLiaCalendarToolWindow(this, CalendarToolWindowType.DailyList);
            frm.Date = e.CalendarDay.Date;

            frm.StartPosition = FormStartPosition.Manual;
            // The window is anchored under the day's overflow marker, 2 px to the left, and
            // lowered by the caption height plus 11 px.
            Point parentAnchor = this.PointToScreen(e.CalendarDay.OverflowEndBounds.Location);
            frm.Location = new Point(parentAnchor.X - 2, parentAnchor.Y + SystemInformation.CaptionHeight + 11);

            Rectangle outerBounds = new Rectangle(this.PointToScreen(this.Location), this.ClientRectangle.Size);
            // It is then pulled back inside the control's screen bounds: if its right edge would
            // sit 40 px past the calendar's, xShift is 40 and it moves 40 px left. Negative shifts
            // are clamped to zero, so the window is never pushed right or down.
            int xShift = frm.Bounds.Right - outerBounds.Right;
            int yShift = frm.Bounds.Bottom - outerBounds.Bottom;
            xShift = xShift > 0 ? xShift : 0;
            yShift = yShift > 0 ? yShift : 0;
            frm.Location = new Point(frm.Location.X - xShift, frm.Location.Y - yShift);

            // On close the window is hidden and, when it reports moved items, the calendar
            // refetches so the grid shows the move.
            frm.FormClosed += (s, ea) =>
            {
                frm.Visible = false;

                if (frm.ItemsWereMoved)
                {
                    LoadCalendarItems(true);
                }
            };

            frm.Show();
            frm.Activate();

            // Items are added after Show, and the list holds every item dated that day, including
            // those already visible in the grid, not just the ones that overflowed.
            frm.AddItemRange(_calendarDataItems.Where(i => i.UnderlyingItem.Date.Equals(e.CalendarDay.Date)));
            _openDayDetailForm = frm;
        }

        private void CalendarControl_MouseClick(object sender, MouseEventArgs e)
        {
            // Left clicks disable an "mnuPrintWO" drop-down entry when one exists and gather the
            // items of the selected days, or the selected items when the selected days hold none.
            if (e.Button == MouseButtons.Left)
            {
                //Left click will return the selected items, and update the enabled status of the Print WO menu item if it exists
                if (_tssbtnPrintCalendar.DropDownItems.ContainsKey("mnuPrintWO"))
                {
                    _tssbtnPrintCalendar.DropDownItems["mnuPrintWO"].Enabled = false;
                }

                // If there are selected dates, look up the items from the database that fall in those dates
                // If there are no selected dates, look up the selected items, regardless of date
                // (Do not mix and match--overriding behavior of the calendar control)

                var calendarDays = CalendarControl.Days.Where(x => x.Selected);

                List<CalendarDataItem> selectedItems = new List<CalendarDataItem>();
                foreach (CalendarDay day in calendarDays)
                {
                    selectedItems.AddRange(_calendarDataItems.GetItemsByDate(day.Date));
                }
                if (selectedItems.Count == 0)
                {
                    var itemsSelected = CalendarControl.GetSelectedItems();
                    if (itemsSelected.Count() > 0)
                    {
                        foreach (CalendarItem item in itemsSelected)
                        {
                            if (item.Tag is Guid)
                            {
                                var dataItem = _calendarDataItems.GetItemFromGuid((Guid)item.Tag);
                                selectedItems.Add(dataItem);
                            }
                        }
                    }
                }
            }
            else if(e.Button == MouseButtons.Right)
            {
                _toolTip.Hide(this);

                // A new menu is built on each right-click, holding one Goto entry for the item
                // under the cursor; nothing is shown over empty space or over an item with no
                // matching data.
                _contextMenuStrip = new ContextMenuStrip();
                CalendarItem hoverItem = CalendarControl.ItemAt(e.Location);
                if(hoverItem != null && hoverItem.Tag != null)
                {
                    var dataItem = _calendarDataItems.GetItemFromGuid((Guid)hoverItem.Tag);
                    if (dataItem != null)
                    {
                        Image dataTypeImage = _dataProvider.GetItemTypeImage(dataItem.DataType, false);
                        ToolStripMenuItem tsmi = new ToolStripMenuItem(string.Format("Goto {0} '{1}'", PrivateResources.GetResourceString(dataItem.DataType.GetDescription()), hoverItem.Text), dataTypeImage);
                        tsmi.Click += (s, ea) =>
                        {
                            // The lambda captures dataItem, so the entry keeps pointing at that
                            // item even if the collection is replaced before it is clicked;
                            // LinkData is cast to int at click time.
                            _dataProvider.Goto(dataItem.DataType, (int)dataItem.ItemDetail.LinkData);
                        };
                        tsmi.Tag = dataItem.ItemDetail.LinkData;

                        _contextMenuStrip.Items.Add(tsmi);
                        _contextMenuStrip.Show(this.CalendarControl, e.Location);
                    }
                }
                
            }

            // The public MouseClick event is raised for every button, after the handling above.
            if (zendeLiaCalendar_MouseClick != null)
            {
                zendeLiaCalendar_MouseClick(sender, e);
            }
        }

        private void CalendarControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Double-clicking a day, not an item, opens that day in Daily view. When leaving
                // Monthly with a selected day in view, SetViewRange uses the selection's date
                // instead of day.Date.
                var calendarElement = CalendarControl.HitTest(e.Location);
                if (calendarElement != null && calendarElement is CalendarDay)
                {
                    CalendarDay day = (CalendarDay)calendarElement;
                    SetViewRange(day.Date, CalendarViewType.Daily);
                }
            }
        }

        private CalendarItem _draggingItem;
        private void CalendarControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Remembers the item under a left press so that ItemDatesChanged can repaint the
                // day it was dragged from; other buttons clear it.
                _draggingItem = CalendarControl.ItemAt(e.Location);
            }
            else
            {
                _draggingItem = null;
            }
        }

        private Timer _tooltipTimer;
        private void CalendarControl_MouseMove(object sender, MouseEventArgs e)
        {
            CalendarItem calendarItem = CalendarControl.ItemAt(e.Location);
            if (calendarItem != null)
            {
                // Each move over an item restarts the timer, so the tooltip appears 500 ms after
                // the mouse last moved. Moving off every item hides it and forgets the last item,
                // so returning to that same item shows it again.
                _tooltipTimer.Tag = calendarItem;
                _tooltipTimer.Start();
            }
            else
            {
                _tooltipTimer.Tag = null;
                _toolTip.Hide(this);
                _previousTooltipItem = null;
                _tooltipTimer.Stop();
            }
        }
        #endregion

        #region Data Helper Methods

        /// <summary>
        /// Clears the month grid, refetches items through the provider inside a progress dialog,
        /// recalculates totals, then fills the visible view: the month grid up to each day's
        /// overflow, or the day panels for week and day views.
        /// </summary>
        private void LoadCalendarItems(bool RefetchData)
        {
            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine(String.Format("ZendeLia Calendar|Loading calendar items (Refetch = {0})", RefetchData));
            }

            CalendarControl.Items.Clear();

            // Only user-schedule items are requested by this method.
            CalendarDataProvider.CalendarItemType fetchTypes = CalendarDataProvider.CalendarItemType.UserSchedule;

            // RefetchData matters only here: false with no items held leaves the grid empty and
            // returns, and in every other case the fetch below runs.
            if (!RefetchData && _calendarDataItems.Count == 0)
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;

            // The callback checks progress.Continue between steps, so cancelling the dialog stops
            // the load partway and leaves whatever was already placed; updates to controls are
            // routed through InvokeEx.
            ZendeLiaProgress.ShowDialog(
                this.FindForm(), Icon.FromHandle(SharedResources.Properties.Resources.calendar.GetHicon()), (progress) => {
                    try
                    {
                        progress.Style = ProgressBarStyle.Marquee;
                        progress.Status = "Fetching calendar items...";
                        // The fetched collection replaces _calendarDataItems before any view is
                        // filled, so the totals and the panels all read the new set.
                        _calendarDataItems = _dataProvider.FetchItems(fetchTypes);
                        if (!progress.Continue) return;

                        if (userVars.SendDebugOutput)
                        {
                            Trace.WriteLine("ZendeLia Calendar|Calculating day totals");
                        }
                        // Day totals for the month grid are recalculated even when the week or day
                        // view is the one shown.
                        CalculateDayTotals();
                        if (userVars.SendDebugOutput)
                        {
                            Trace.WriteLine("ZendeLia Calendar|Calculating status totals");
                        }
                        this.InvokeEx(x => CalculateStatusBarTotals());
                        switch (_calendarView)
                        {
                            case CalendarViewType.Monthly:
                                if (userVars.SendDebugOutput)
                                {
                                    Trace.WriteLine("ZendeLia Calendar|Monthly view - reloading items up to overflow");
                                }
                                this.InvokeEx(x => ReloadItemsToOverflow(progress));
                                break;

                            case CalendarViewType.Weekly:
                            case CalendarViewType.Daily:
                                if (userVars.SendDebugOutput)
                                {
                                    Trace.WriteLine(String.Format("ZendeLia Calendar|{0} view - adding items to display panel(s)", _calendarView.GetDescription()));
                                }
                                // Panel1 gets the items dated _startDate. In Weekly view, Panels 2
                                // to 7 get _startDate plus 1 to 6 days, so one week fills seven
                                // panels; Daily view fills Panel1 only.
                                this.InvokeEx(x => CalendarDayViewControl.Panel1.DataItems = _calendarDataItems.Where(i => i.UnderlyingItem.Date.Equals(_startDate)).ToList());
                                if (_calendarView == CalendarViewType.Weekly)
                                {
                                    this.InvokeEx(x => CalendarDayViewControl.Panel2.DataItems = _calendarDataItems.Where(i => i.UnderlyingItem.Date.Equals(_startDate.AddDays(1))).ToList());
                                    if (!progress.Continue) return;

                                    this.InvokeEx(x => CalendarDayViewControl.Panel3.DataItems = _calendarDataItems.Where(i => i.UnderlyingItem.Date.Equals(_startDate.AddDays(2))).ToList());
                                    if (!progress.Continue) return;

                                    this.InvokeEx(x => CalendarDayViewControl.Panel4.DataItems = _calendarDataItems.Where(i => i.UnderlyingItem.Date.Equals(_startDate.AddDays(3))).ToList());
                                    if (!progress.Continue) return;

                                    this.InvokeEx(x => CalendarDayViewControl.Panel5.DataItems = _calendarDataItems.Where(i => i.UnderlyingItem.Date.Equals(_startDate.AddDays(4))).ToList());
                                    if (!progress.Continue) return;

                                    this.InvokeEx(x => CalendarDayViewControl.Panel6.DataItems = _calendarDataItems.Where(i => i.UnderlyingItem.Date.Equals(_startDate.AddDays(5))).ToList());
                                    if (!progress.Continue) return;

                                    this.InvokeEx(x => CalendarDayViewControl.Panel7.DataItems = _calendarDataItems.Where(i => i.UnderlyingItem.Date.Equals(_startDate.AddDays(6))).ToList());
                                }
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure ends the load here; it is written to the trace only when
                        // SendDebugOutput is set, and the cursor is still reset after the dialog
                        // returns.
                        if (userVars.SendDebugOutput)
                        {
                            Trace.WriteLine(String.Format("ZendeLia Calendar|Exception caught while loading calendar items: {0}", ex.Message), "Error");
                        }
                    }
                });

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Wraps the refill in a progress dialog; it is used after an interactive resize and by
        /// OnSizeChanged.
        /// </summary>
        private void ReloadItemsToOverflow()
        {
            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine("Reloading items to overflow");
            }

            ZendeLiaProgress.ShowDialog(this.FindForm(), null, (progress) =>
            {
                progress.Style = ProgressBarStyle.Marquee;
                progress.Status = "Fetching calendar items...";
                this.InvokeEx(x => ReloadItemsToOverflow(progress));
            });
        }

        /// <summary>
        /// Passing null means no dialog: the wait cursor is shown instead and no cancellation is
        /// checked.
        /// </summary>
        private void ReloadItemsToOverflow(ZendeLiaProgress progress)
        {
            if (progress == null)
            {
                Cursor.Current = Cursors.WaitCursor;
            }

            // The grid is rebuilt from scratch. For each day, items are added one at a time until
            // the day reports OverflowEnd; the item that caused it is removed and the rest are
            // left to the More window. If a day fits three items, the fourth is added, found to
            // overflow, removed, and the loop goes on to the next day.
            this.CalendarControl.Items.Clear();
            foreach (CalendarDay calendarDay in CalendarControl.Days)
            {
                if (progress != null && !progress.Continue) return;

                var itemsByDateByRow = _calendarDataItems.GetItemsByDate(calendarDay.Date);
                foreach (CalendarDataItem item in itemsByDateByRow)
                {
                    if (progress != null && !progress.Continue) return;

                    this.CalendarControl.Items.Add(item.UnderlyingItem);
                    if (calendarDay.OverflowEnd)
                    {
                        this.CalendarControl.Items.Remove(item.UnderlyingItem);
                        break;
                    }
                }
            }

            if (progress == null)
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Only days in the same month as the view start get a count of the items dated that day;
        /// other days keep their previous TotalDayItems.
        /// </summary>
        private void CalculateDayTotals()
        {
            foreach (var day in CalendarControl.Days)
            {
                DateTime dt = day.Date;
                var intMonthValue = dt.Month;
                if (intMonthValue.Equals(this.CalendarControl.ViewStart.Month))
                { 
                    day.TotalDayItems = _calendarDataItems.Count(i => i.UnderlyingItem.Date.Equals(day.Date));
                }
            }
        }

        private void CalculateStatusBarTotals()
        {
            var itemsInView = _calendarDataItems.GetItemsInDateRange(_startDate, _endDate);
        }

        #endregion

        #region Timer Events

        private CalendarItem _previousTooltipItem;
        private void _tooltipTimer_Tick(object sender, EventArgs e)
        {
            // The timer keeps ticking while the mouse is over an item, and the comparison with
            // _previousTooltipItem keeps the same tooltip from being shown again on every tick.
            if (_tooltipTimer.Tag != null && _tooltipTimer.Tag is CalendarItem)
            {
                CalendarItem ci = (CalendarItem)_tooltipTimer.Tag;
                if (_previousTooltipItem == null || !_previousTooltipItem.Equals(ci))
                {
                    // No tooltip is shown while a right-click menu is open.
                    if (!_contextMenuStrip.Visible)
                    {
                        _toolTip.Hide(this);
                        Point hoverPoint = this.PointToClient(Control.MousePosition);
                        // Shown at the mouse position, converted to this control's coordinates,
                        // for 3000 ms.
                        _toolTip.Show(ci.Text, this, hoverPoint.X, hoverPoint.Y, 3000);
                        _previousTooltipItem = ci;
                    }
                }
            }
        }
        #endregion
    }
}
