/*
 * Runs a modal date picker that can also pick a time of day and, when built with the range
 * constructor, a second "through" date beside the first. Each side keeps a value field in step
 * with a combo box, a month calendar and a hidden-or-shown time box, while the Frozen flags stop
 * the event handlers from bouncing changes back and forth. Type must be set before the form loads,
 * because Load decides whether the time boxes are shown and the properties convert values by Type.
 * On closing with OK, the chosen dates go into a recent list that is shared by every instance and
 * feeds the combo drop-downs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;

namespace ZendeLia
{
    public partial class Calendar : Form
    {
        ZendeLiaHelp help;
        /// <summary>
        /// Static, so every Calendar in the process shares it. It holds dates only, newest first,
        /// with at most five entries; addRecent keeps that rule.
        /// </summary>
        static List<DateTime> recent = new List<DateTime>();
        /// <summary>
        /// Only the three-argument constructor sets this. When it is false, monthCalendar2,
        /// cmbDate2 and tbTime2 stay null, so every use of them is guarded by Range.
        /// </summary>
        bool Range = false;
        MonthCalendar monthCalendar2 = null;
        ComboBox cmbDate2 = null;
        ZendeLiaTextBox tbTime2 = null;

        /// <summary>
        /// Date hides the time boxes. DateTime and DateOrDateTime show them, and they differ in how
        /// a zero time is handled in the timer ticks and in the property conversions.
        /// </summary>
        public enum DateType { Date, DateTime, DateOrDateTime };

        string _Title;
        string _Text;
        /// <summary>
        /// Re-entrancy guards for side 1 and side 2. While one of them is set, UpdateText and
        /// UpdateCalendar for that side skip their write, so a text change that moves the calendar
        /// cannot loop back and rewrite the text.
        /// </summary>
        bool Frozen1 = false;
        bool Frozen2 = false;
        public DateType Type = DateType.Date;
        DateTime _DateTime1 = DateTime.MinValue;
        DateTime _DateTime2 = DateTime.MinValue;
        /// <summary>
        /// Keeps a relative entry typed by the user, such as one starting with "+" or "-", so it
        /// can be shown again in place of the resolved date.
        /// </summary>
        string _date1Relative = null;
        string _date2Relative = null;
        /// <summary>
        /// Created on first use by the TextChanged handlers and restarted on each keystroke. The
        /// time text is only parsed once typing has paused for a second.
        /// </summary>
        Timer tbTime1Timer;
        Timer tbTime2Timer;

        #region Properties

        /// <summary>
        /// The getter and setter both choose a DateTimeEx conversion by Type, so Type should be set
        /// before this is assigned. With DateOrDateTime the value passes through unchanged.
        /// </summary>
        public DateTime DateTime
        {
            get
            {
                switch (Type)
                {
                    case DateType.Date: return DateTimeEx.DateHourly(_DateTime1);
                    case DateType.DateTime: return DateTimeEx.ToDateTimeHourly(_DateTime1);
                    default: return _DateTime1;
                }
            }
            set
            {
                switch (Type)
                {
                    case DateType.Date: _DateTime1 = DateTimeEx.DateHourly(value); break;
                    case DateType.DateTime: _DateTime1 = DateTimeEx.ToDateTimeHourly(value); break;
                    default: _DateTime1 = value; break;
                }
            }
        }

        /// <summary>
        /// The getter converts by Type like DateTime, but the setter always stores the raw value.
        /// </summary>
        public DateTime DateTimeThrough
        {
            get
            {
                switch (Type)
                {
                    case DateType.Date: return DateTimeEx.DateHourly(_DateTime2);
                    case DateType.DateTime: return DateTimeEx.ToDateTimeHourly(_DateTime2);
                    default: return _DateTime2;
                }
            }
            set
            {
                switch (Type)
                {
                    default: _DateTime2 = value; break;
                }
            }
        }

        public string Date1Relative
        {
            get { return _date1Relative; }
            set { _date1Relative = value; }
        }

        public string Date2Relative
        {
            get { return _date2Relative; }
            set { _date2Relative = value; }
        }

        #endregion

        /// <summary>
        /// Passes empty strings, so Load falls back to the "Calendar" title and the default status
        /// text.
        /// </summary>
        public Calendar() : this("", "")
        {
        }

        public Calendar(string Title, string Text)
        {
            InitializeComponent();

            // These are the Win32 index for the window class style and the class style that turns
            // on double-click messages. Without it, e.Clicks in the MouseDown handlers would not
            // reach 2. SetClassLong changes the class itself, not only this one window.
            int GCL_STYLE = -26;
            int CS_DBLCLKS = 0x8;
            NativeMethods.SetClassLong(this.monthCalendar1.Handle, GCL_STYLE, NativeMethods.GetClassLong(this.monthCalendar1.Handle, GCL_STYLE) | CS_DBLCLKS);
            this.tbTime.ZendeLia_Mode = ZendeLiaTextBoxMode.ButtonClickDropDown;

            // Seeds the shared list with today so the drop-down is never empty the first time the
            // form opens.
            if (recent.Count() == 0)
            {
                addRecent(DateTime.Today);
            }

            this._Title = Title;
            this._Text = Text;

            // Help is not created when the form is opened in the designer.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                help = new ZendeLiaHelp();
            }
        }

        /// <summary>
        /// Repeats the two-argument setup and then, for a range, builds a second calendar, combo
        /// box and time box in code.
        /// </summary>
        public Calendar(string Title, string Text, bool Range)
        {
            InitializeComponent();

            int GCL_STYLE = -26;
            int CS_DBLCLKS = 0x8;
            NativeMethods.SetClassLong(this.monthCalendar1.Handle, GCL_STYLE, NativeMethods.GetClassLong(this.monthCalendar1.Handle, GCL_STYLE) | CS_DBLCLKS);
            this.tbTime.ZendeLia_Mode = ZendeLiaTextBoxMode.ButtonClickDropDown;

            if (recent.Count() == 0)
            {
                addRecent(DateTime.Today);
            }

            this._Title = Title;
            this._Text = Text;
            this.Range = Range;

            if (this.Range)
            {
                // The shift equals the right edge of the first calendar. For example, a calendar
                // at X=12 that is 180 wide gives 192, so the form grows by 192 and each copy sits
                // 192 to the right of its original.
                int nudge = monthCalendar1.Bounds.Right;
                Bounds = new Rectangle(Bounds.Location, new Size(Bounds.Width + nudge, Bounds.Height));

                monthCalendar2 = new System.Windows.Forms.MonthCalendar();
                // Added to the same parent as the original, so the copy scrolls and lays out with
                // it.
                monthCalendar1.Parent.Controls.Add(this.monthCalendar2);
                this.monthCalendar2.Location = new System.Drawing.Point(monthCalendar1.Location.X + nudge, monthCalendar1.Location.Y);
                this.monthCalendar2.MaxSelectionCount = 1;
                this.monthCalendar2.Name = "monthCalendar2";
                this.monthCalendar2.TabIndex = 102;
                // Like the designer's setting for the first calendar. Load later replaces it with
                // today.
                this.monthCalendar2.TodayDate = DateTime.MinValue;
                this.monthCalendar2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.monthCalendar2_MouseDown);
                this.monthCalendar2.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar2_DateChanged);
                // The second calendar's handle also needs the double-click class style for
                // monthCalendar2_MouseDown.
                NativeMethods.SetClassLong(this.monthCalendar2.Handle, GCL_STYLE, NativeMethods.GetClassLong(this.monthCalendar2.Handle, GCL_STYLE) | CS_DBLCLKS);

                cmbDate2 = new System.Windows.Forms.ComboBox();
                cmbDate.Parent.Controls.Add(this.cmbDate2);
                this.cmbDate2.FormattingEnabled = true;
                this.cmbDate2.Location = new System.Drawing.Point(cmbDate.Location.X + nudge, this.cmbDate.Location.Y);
                this.cmbDate2.Name = "cmbDate2";
                this.cmbDate2.Size = new System.Drawing.Size(100, 21);
                this.cmbDate2.TabIndex = 103;
                this.cmbDate2.Leave += new System.EventHandler(this.Date2_Leave);
                this.cmbDate2.TextChanged += new System.EventHandler(this.Date2_TextChanged);

                // Hidden until Load finds a Type other than Date. Its handlers are attached there,
                // not here.
                tbTime2 = new ZendeLiaTextBox();
                tbTime.Parent.Controls.Add(this.tbTime2);
                this.tbTime2.Location = new System.Drawing.Point(this.tbTime.Location.X + nudge, this.tbTime.Location.Y);
                this.tbTime2.Name = "tbTime2";
                this.tbTime2.Size = new System.Drawing.Size(100, 20);
                this.tbTime2.TabIndex = 104;
                this.tbTime2.Visible = false;
                this.tbTime2.ZendeLia_Mode = ZendeLiaTextBoxMode.ButtonClickDropDown;
            }

            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                help = new ZendeLiaHelp();
            }
        }

        /// <summary>
        /// Runs after construction and after the caller has set Type and any starting values, so
        /// everything that depends on them happens here.
        /// </summary>
        private void Calendar_Load(object sender, EventArgs e)
        {
            this.Text = string.IsNullOrEmpty(_Title) ? "Calendar" : _Title;
            help.SetHelpKeyword(this, @"Calendar.htm");
            Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("calendar"));
            // If no text was given, the status line reads "Select date range" for a range and
            // "Select date" otherwise.
            toolStrip.ZendeLia_StatusText = string.IsNullOrWhiteSpace(_Text) ? Range ? "Select date range" : "Select date" : _Text;
            btnOk.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");

            // Fills both drop-downs in list order, so the newest recent date comes first.
            for (int x = 0; x < recent.Count; x++)
            {
                this.cmbDate.Items.Add(recent[x].ToStringHourly());
                if (Range)
                {
                    this.cmbDate2.Items.Add(recent[x].ToStringHourly());
                }
            }

            monthCalendar1.TodayDate = DateTime.Today;

            // MinValue means the caller set no start value. DateTime mode starts from now, and the
            // other modes start from today with no time part.
            if (_DateTime1 == DateTime.MinValue)
            {
                if (Type == DateType.DateTime)
                {
                    _DateTime1 = DateTime.Now;
                }
                else
                {
                    _DateTime1 = DateTime.Today;
                }
            }

            monthCalendar1.MouseDown += new MouseEventHandler(monthCalendar1_MouseDown);

            tbTime.Visible = (Type != DateType.Date);
            // The time box's button and TextChanged handlers are attached only here, so in Date
            // mode typing into it never changes _DateTime1.
            if (Type != DateType.Date)
            {
                tbTime.Visible = true;
                tbTime.OnButtonClick += new EventHandler(tbTime1_OnButtonClick);
                tbTime.TextChanged += new EventHandler(tbTime1_TextChanged);
            }
            else
            {
                tbTime.Visible = false;
            }

            // Writes the text from _DateTime1, which makes Date1_TextChanged move the calendar to
            // the same day.
            UpdateAllText1();
            
            if (Range)
            {
                monthCalendar2.TodayDate = DateTime.Today;
                if (_DateTime2 == DateTime.MinValue)
                {
                    if (Type == DateType.DateTime)
                    {
                        _DateTime2 = DateTime.Now;
                    }
                    else
                    {
                        _DateTime2 = DateTime.Today;
                    }
                }

                monthCalendar2.MouseDown += new MouseEventHandler(monthCalendar2_MouseDown);

                tbTime2.Visible = (Type != DateType.Date);
                if (Type != DateType.Date)
                {
                    tbTime2.Visible = true;
                    tbTime2.OnButtonClick += new EventHandler(tbTime2_OnButtonClick);
                    tbTime2.TextChanged += new EventHandler(tbTime2_TextChanged);
                }
                else
                {
                    tbTime2.Visible = false;
                }

                UpdateAllText2();

                // With a range, OK starts disabled when the start is later than the end. Every
                // update method below recomputes this.
                btnOk.Enabled = DateTime <= DateTimeThrough;
            }
        }

        private void Calendar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Lets controls with pending input validate before the dates are checked.
            ValidateChildren();
            // Compares the raw fields, not the converted properties. An OK close with the end
            // before the start is cancelled, and the dialog stays open.
            if (Range && DialogResult == DialogResult.OK && _DateTime2 < _DateTime1)
            {
                e.Cancel = true;
                return;
            }

            if (DialogResult == DialogResult.OK)
            {
                // Records the calendar selections, not the fields, so a time of day never reaches
                // the recent list.
                addRecent(monthCalendar1.SelectionStart);
                if (Range)
                {
                    addRecent(monthCalendar2.SelectionStart);
                }
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so Escape reaches here even while a child control has
        /// focus.
        /// </summary>
        private void Calendar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // The first press only closes an open drop-down of the first combo box, and the
                // form stays up. Closing here does not set OK, so no recent dates are stored.
                if (cmbDate.DroppedDown)
                {
                    cmbDate.DroppedDown = false;
                }
                else
                {
                    this.Close();
                }
            }
        }

        #region tbTime_

        private void tbTime1_OnButtonClick(object sender, EventArgs e)
        {
            // Assumes the sender is the time text box. The menu opens just under it, starts from
            // the current time of day and reports back through tm1_TimeMenuEvent.
            TextBox tb = (TextBox)sender;
            TimeMenu tm = new TimeMenu(null, tb.Width);
            tm.Tag = _DateTime1.TimeOfDay;
            tm.TimeMenuEvent += new TimeMenu.TimeMenuEventHandler(tm1_TimeMenuEvent);
            tm.Show(tb.Parent.RectangleToScreen(tb.Bounds).BottomLeft());
        }

        private void tbTime1_TextChanged(object sender, EventArgs e)
        {
            // Stopping and restarting the timer on every change debounces input: only the last
            // change within one second is parsed.
            if (tbTime1Timer != null)
            {
                tbTime1Timer.Stop();
            }

            if (tbTime1Timer == null)
            {
                tbTime1Timer = new Timer();
                tbTime1Timer.Tick += TbTime1Timer_Tick;
                tbTime1Timer.Interval = 1000;
            }

            tbTime1Timer.Start();
        }

        private void TbTime1Timer_Tick(object sender, EventArgs e)
        {
            // Parses whatever is in the box. The zero checks below decide whether a zero result
            // still counts as a time.
            TimeSpan oldTs = StringEx.ToTimeSpan(tbTime.Text, true);

            // In DateTime mode a zero span is replaced by one day, 1440 minutes, before it is
            // added to the date part.
            if (Type == DateType.DateTime && oldTs == TimeSpan.Zero)
            {
                oldTs = new TimeSpan(1, 0, 0, 0);
            }

            // In DateOrDateTime mode an empty box keeps a zero span, so the value stays date-only
            // and the ToDateTimeHourly step below is skipped. Non-empty text that parses to zero
            // is treated as in DateTime mode.
            if (Type == DateType.DateOrDateTime && !string.IsNullOrEmpty(tbTime.Text) && oldTs == TimeSpan.Zero)
            {
                oldTs = new TimeSpan(1, 0, 0, 0);
            }

            _DateTime1 = DateTimeEx.DateHourly(_DateTime1).AddMinutes(oldTs.TotalMinutes);
            if (oldTs != TimeSpan.Zero)
            {
                _DateTime1 = DateTimeEx.ToDateTimeHourly(_DateTime1);
            }

            // Rewrites the time box only if its text differs. An unchanged text fires no
            // TextChanged, so the timer is not restarted in a loop.
            UpdateAllText1();

            // One-shot: the timer stops after each parse and only the next TextChanged starts it
            // again.
            if (tbTime1Timer != null) { tbTime1Timer.Stop(); }
        }

        /// <summary>
        /// Same as the side-1 handler, but reads and writes _DateTime2.
        /// </summary>
        private void tbTime2_OnButtonClick(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            TimeMenu tm = new TimeMenu(null, tb.Width);
            tm.Tag = _DateTime2.TimeOfDay;
            tm.TimeMenuEvent += new TimeMenu.TimeMenuEventHandler(tm2_TimeMenuEvent);
            tm.Show(tb.Parent.RectangleToScreen(tb.Bounds).BottomLeft());
        }

        private void tbTime2_TextChanged(object sender, EventArgs e)
        {
            if (tbTime2Timer != null)
            {
                tbTime2Timer.Stop();
            }

            if (tbTime2Timer == null)
            {
                tbTime2Timer = new Timer();
                tbTime2Timer.Tick += TbTime2Timer_Tick;
                tbTime2Timer.Interval = 1000;
            }

            tbTime2Timer.Start();
        }

        /// <summary>
        /// Same parsing and zero rules as TbTime1Timer_Tick, applied to tbTime2 and _DateTime2.
        /// </summary>
        private void TbTime2Timer_Tick(object sender, EventArgs e)
        {
            TimeSpan oldTs = StringEx.ToTimeSpan(tbTime2.Text, true);

            if (Type == DateType.DateTime && oldTs == TimeSpan.Zero)
            {
                oldTs = new TimeSpan(1, 0, 0, 0);
            }

            if (Type == DateType.DateOrDateTime && !string.IsNullOrEmpty(tbTime2.Text) && oldTs == TimeSpan.Zero)
            {
                oldTs = new TimeSpan(1, 0, 0, 0);
            }

            _DateTime2 = DateTimeEx.DateHourly(_DateTime2).AddMinutes(oldTs.TotalMinutes);
            if (oldTs != TimeSpan.Zero)
            {
                _DateTime2 = DateTimeEx.ToDateTimeHourly(_DateTime2);
            }

            UpdateAllText2();

            if (tbTime2Timer != null) { tbTime2Timer.Stop(); }
        }

        #endregion

        #region tm_TimeMenuEvent

        private void tm1_TimeMenuEvent(object sender, TimeMenuArgs e)
        {
            // Keeps the date part of the field and adds the picked time as minutes. For example, a
            // pick of 2:30 adds 150 minutes before the result goes through ToDateTimeHourly.
            _DateTime1 = DateTimeEx.DateHourly(_DateTime1).AddMinutes(e.time.TotalMinutes).ToDateTimeHourly();
            UpdateAllText1();
        }

        private void tm2_TimeMenuEvent(object sender, TimeMenuArgs e)
        {
            _DateTime2 = DateTimeEx.DateHourly(_DateTime2).AddMinutes(e.time.TotalMinutes).ToDateTimeHourly();
            UpdateAllText2();
        }

        #endregion

        #region UpdateText_

        /// <summary>
        /// Called when the calendar selection changes or the combo box loses focus. It rewrites the
        /// combo text from the calendar, except while UpdateCalendar1 is running.
        /// </summary>
        private void UpdateText1()
        {
            if (!Frozen1)
            {
                Frozen1 = true;
                try
                {
                    // Taken from the calendar selection, not from _DateTime1, so leaving the box
                    // swaps any unparsed text for the shown date.
                    string sdt = monthCalendar1.SelectionStart.Date.ToStringHourly();

                    // A relative entry such as "+3" stays in the box while the calendar shows the
                    // date it resolves to. Without this it would be replaced by that date.
                    if (!string.IsNullOrEmpty(_date1Relative) && DateTimeEx.DateHourly(_DateTime1) == monthCalendar1.SelectionStart)
                    {
                        cmbDate.Text = _date1Relative;
                    }
                    else if (!sdt.Equals(cmbDate.Text, StringComparison.OrdinalIgnoreCase))
                    {
                        cmbDate.Text = sdt;
                    }
                }
                catch { }
                // Reset after the try block, so an exception swallowed by the catch cannot leave
                // the side frozen.
                Frozen1 = false;
            }
            // Runs even when the frozen guard skipped the text write.
            if (Range)
            {
                btnOk.Enabled = (DateTime <= DateTimeThrough);
            }
        }

        /// <summary>
        /// Mirror of UpdateText1 for the second combo box and calendar.
        /// </summary>
        private void UpdateText2()
        {
            if (!Frozen2)
            {
                Frozen2 = true;
                try
                {
                    string sdt = monthCalendar2.SelectionStart.Date.ToStringHourly();

                    if (!string.IsNullOrEmpty(_date2Relative) && DateTimeEx.DateHourly(_DateTime2) == monthCalendar2.SelectionStart)
                    {
                        cmbDate2.Text = _date2Relative;
                    }
                    else if (!sdt.Equals(cmbDate2.Text, StringComparison.OrdinalIgnoreCase))
                    {
                        cmbDate2.Text = sdt;
                    }
                }
                catch { }
                Frozen2 = false;
            }
            if (Range)
            {
                btnOk.Enabled = (DateTime <= DateTimeThrough);
            }
        }

        /// <summary>
        /// Unlike UpdateText1, this writes from the field and ignores the Frozen guard. A stored
        /// relative entry always wins over the date text here.
        /// </summary>
        private void UpdateAllText1()
        {
            string sdt = DateTimeEx.DateHourly(_DateTime1).ToStringHourly();
            if (!string.IsNullOrEmpty(_date1Relative))
            {
                cmbDate.Text = _date1Relative;
            }
            else
            {
                if (!sdt.Equals(cmbDate.Text, StringComparison.OrdinalIgnoreCase))
                {
                    cmbDate.Text = sdt;
                }
            }
            if (Type != DateType.Date)
            {
                // Only when a time is in use, the time box gets the field's time of day through
                // the same ToString call that the timer parsing reads back.
                string tb = _DateTime1.TimeOfDayHourly().ToString(null,true);
                if (!tb.Equals(tbTime.Text, StringComparison.OrdinalIgnoreCase))
                {
                    tbTime.Text = tb;
                }
            }
            if (Range)
            {
                btnOk.Enabled = (DateTime <= DateTimeThrough);
            }
        }

        /// <summary>
        /// Mirror of UpdateAllText1 for the second side.
        /// </summary>
        private void UpdateAllText2()
        {
            string sdt = DateTimeEx.DateHourly(_DateTime2).ToStringHourly();
            if (!string.IsNullOrEmpty(_date2Relative))
            {
                cmbDate2.Text = _date2Relative;
            }
            else
            {
                if (!sdt.Equals(cmbDate2.Text, StringComparison.OrdinalIgnoreCase))
                {
                    cmbDate2.Text = sdt;
                }
            }
            if (Type != DateType.Date)
            {
                string tb = _DateTime2.TimeOfDayHourly().ToString(null, true);
                if (!tb.Equals(tbTime2.Text, StringComparison.OrdinalIgnoreCase))
                {
                    tbTime2.Text = tb;
                }
            }
            if (Range)
            {
                btnOk.Enabled = (DateTime <= DateTimeThrough);
            }
        }

        #endregion

        #region UpdateCalendar_

        /// <summary>
        /// Moves the calendar to the day of _DateTime1. The Frozen1 flag makes the DateChanged
        /// event raised by SetDate skip UpdateText1, so the typed text is not replaced while the
        /// user is typing.
        /// </summary>
        private void UpdateCalendar1()
        {
            if (!Frozen1)
            {
                Frozen1 = true;
                try
                {
                    DateTime sd = DateTimeEx.DateHourly(_DateTime1);
                    // SetDate is skipped when the day is already selected, which avoids another
                    // DateChanged event.
                    if (sd != monthCalendar1.SelectionStart)
                    {
                        monthCalendar1.SetDate(sd);
                    }
                }
                catch { }
                Frozen1 = false;
            }
            if (Range)
            {
                btnOk.Enabled = (DateTime <= DateTimeThrough);
            }
        }

        /// <summary>
        /// Mirror of UpdateCalendar1 for the second calendar.
        /// </summary>
        private void UpdateCalendar2()
        {
            if (!Frozen2)
            {
                Frozen2 = true;

                try
                {
                    DateTime sd = DateTimeEx.DateHourly(_DateTime2);
                    if (sd != monthCalendar2.SelectionStart)
                    {
                        monthCalendar2.SetDate(sd);
                    }
                }
                catch { }

                Frozen2 = false;
            }

            if (Range)
            {
                btnOk.Enabled = (DateTime <= DateTimeThrough);
            }
        }

        #endregion

        /// <summary>
        /// Runs on every edit of the first combo box. It keeps the current time of day, replaces
        /// the date with the parsed text and then moves the calendar.
        /// </summary>
        private void Date1_TextChanged(object sender, EventArgs e)
        {
            TimeSpan td = DateTimeEx.TimeOfDayHourly(_DateTime1);
            _DateTime1 = DateTimeEx.DateHourly(StringEx.ToDateTime(cmbDate.Text, false)).AddMinutes(td.TotalMinutes);

            // Relative text is only recorded or cleared when the combined value is not MinValue,
            // so a result equal to MinValue leaves _date1Relative as it was.
            if (_DateTime1 != DateTime.MinValue)
            {
                // A sign followed by at least one more character counts as relative. For example,
                // "+3" is stored, but a lone "+" is not.
                if (cmbDate.Text.Length > 1 && ( cmbDate.Text.StartsWith("+") || cmbDate.Text.StartsWith("-") ))
                {
                    _date1Relative = cmbDate.Text;
                }
                else
                {
                    _date1Relative = null;
                }
            }

            UpdateCalendar1();
        }

        /// <summary>
        /// Leaving the box normalizes it to the calendar's date or to the stored relative entry.
        /// </summary>
        private void Date1_Leave(object sender, EventArgs e)
        {
            UpdateText1();
        }

        /// <summary>
        /// Mirror of Date1_TextChanged for the second combo box and _DateTime2.
        /// </summary>
        private void Date2_TextChanged(object sender, EventArgs e)
        {
            TimeSpan td = DateTimeEx.TimeOfDayHourly(_DateTime2);
            _DateTime2 = DateTimeEx.DateHourly(StringEx.ToDateTime(cmbDate2.Text, false)).AddMinutes(td.TotalMinutes);
            
            if (_DateTime2 != DateTime.MinValue)
            {
                if (cmbDate2.Text.Length > 1 && (cmbDate2.Text.StartsWith("+") || cmbDate2.Text.StartsWith("-")))
                {
                    _date2Relative = cmbDate2.Text;
                }
                else
                {
                    _date2Relative = null;
                }
            }

            UpdateCalendar2();
        }

        private void Date2_Leave(object sender, EventArgs e)
        {
            UpdateText2();
        }

        /// <summary>
        /// This is also raised by SetDate inside UpdateCalendar1, where the Frozen1 guard stops the
        /// text from being rewritten.
        /// </summary>
        private void monthCalendar1_DateChanged(object sender, DateRangeEventArgs e)
        {
            UpdateText1();
        }

        private void monthCalendar1_MouseDown(object sender, MouseEventArgs e)
        {
            // A double-click on a day confirms at once. FormClosing still checks the range and may
            // cancel.
            if (e.Clicks >= 2 && monthCalendar1.HitTest(e.X, e.Y).HitArea == MonthCalendar.HitArea.Date)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
                return;
            }

            if (Control.ModifierKeys == Keys.Shift && monthCalendar1.HitTest(e.X, e.Y).HitArea == MonthCalendar.HitArea.TodayLink)
            {
                monthCalendar1.SetDate(new DateTime(2020, 1, 1));
            }
        }

        private void monthCalendar2_DateChanged(object sender, DateRangeEventArgs e)
        {
            UpdateText2();
        }

        /// <summary>
        /// Mirror of monthCalendar1_MouseDown for the second calendar.
        /// </summary>
        private void monthCalendar2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Clicks >= 2 && monthCalendar2.HitTest(e.X, e.Y).HitArea == MonthCalendar.HitArea.Date)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
                return;
            }

            if (Control.ModifierKeys == Keys.Shift && monthCalendar2.HitTest(e.X, e.Y).HitArea == MonthCalendar.HitArea.TodayLink)
            {
                monthCalendar2.SetDate(new DateTime(2020, 1, 1));
            }
        }

        #region Recent Dates

        /// <summary>
        /// Only the date part is kept. An existing equal entry is removed first, so a date appears
        /// once and moves to the front. For example, adding C to [A,B,C,D,E] gives [C,A,B,D,E], and
        /// adding a new F gives [F,A,B,C,D,E], which is then cut back to five.
        /// </summary>
        private void addRecent(DateTime dt)
        {
            dt = dt.Date;
            recent.Remove(dt);
            recent.Insert(0, dt);
            while (recent.Count() > 5)
            {
                recent.RemoveAt(5);
            }
        }

        #endregion
    }

    /// <summary>
    /// Carries the time picked in a TimeMenu to the tm1 and tm2 handlers, which add it to the date
    /// part as minutes.
    /// </summary>
    public class TimeMenuArgs : EventArgs
    {
        public TimeSpan time;
        public TimeMenuArgs(TimeSpan time)
        {
            this.time = time;
        }
    }
}
