/*
 * Dialog for entering single data values for one LP, named by facility, location and parameter,
 * either set through properties before showing or chosen with the picker button. Choosing an LP
 * caches its lower and upper limits, and ValidateEnteredValue checks and colours each value
 * against them. Apply is a status-bar button added on Load and also fired by Return. It builds a
 * timestamp from the date and, for hourly data, the time, refuses the save on a data lock, missing
 * permission or protection, and otherwise calls dataData.UpdateItem. AddedValues tells the caller
 * afterwards whether any save succeeded.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using DataTable = System.Data.DataTable;

namespace ZendeLia
{
    public partial class frmAddData : ZendeLiaForm
    {
        /// <summary>
        /// The three names identify the LP. Load loads limits and fills atbFacLocPar only when all
        /// three are non-empty, and the picker button replaces them together.
        /// </summary>
        private string _facName;
        private string _locName;
        private string _parName;
        /// <summary>
        /// Decides whether a time is entered and shown, and how btnApply_Click builds the saved
        /// timestamp.
        /// </summary>
        private bool _hourlyData;
        /// <summary>
        /// Becomes true on the first successful save and is never reset, so AddedValues reports
        /// whether any value was stored during the dialog's life.
        /// </summary>
        private bool _addedValues;
        /// <summary>
        /// Text last checked against the limits. An unchanged, already flagged value is not
        /// re-checked, and clearing this forces a fresh check.
        /// </summary>
        private string _prevValue;
        /// <summary>
        /// When true, Apply saves even when the LP's Protected column is set.
        /// </summary>
        private bool _forceUnprotected;
        /// <summary>
        /// Blank means no bound on that side. LoadLimits refills both from the LP record.
        /// </summary>
        private TypedData upperLimit = TypedData.Blank;
        private TypedData lowerLimit = TypedData.Blank;

        /// <summary>Default Constructor</summary>
        public frmAddData(bool ForceUnprotected, bool HourlyData)
        {
            InitializeComponent();
            StartPosition = ((ParentForm == null) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen);

            if (!string.IsNullOrEmpty(_facName) && !string.IsNullOrEmpty(_locName) && !string.IsNullOrEmpty(_parName))
            {
                atbFacLocPar.Text = $"{_facName}:{_locName}:{_parName}";
            }
            _forceUnprotected = ForceUnprotected;
            _hourlyData = HourlyData;
        }

        public frmAddData(DateTime Date, bool HourlyData, bool ForceUnprotected)
        {
            InitializeComponent();
            StartPosition = ((ParentForm == null) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen);

            _hourlyData = HourlyData;
            if (Date != default(DateTime))
            {
                // The date text comes from the adjusted value, and the time text is filled only
                // for hourly data; otherwise it is null.
                DateTime TempDate = Date.DateTimeHourly();
                atbDate.Text = TempDate.ToString(userVars.dateFormat);
                // Midnight is shown as "24:00", the end of the day on the date shown. On Apply a
                // time whose Hours and Minutes are both zero is saved on the following day, so the
                // pair round-trips.
                txtTime.Text = (_hourlyData) ? ((TempDate.Hour == 0) && (TempDate.Minute == 0) ? "24:00" : TempDate.ToString(userVars.timeFormat)) : null;
            }
            _forceUnprotected = ForceUnprotected;
        }

        private void frmAddData_Load(object sender, EventArgs e)
        {
            // The Apply button is created here rather than in InitializeComponent. ProcessCmdKey
            // finds it by its Name "btnApply", so the two must match.
            help.SetHelpKeyword(this, "AddData.htm");
            ToolStripButton btnApply = new ToolStripButton
            {
                Name = "btnApply",
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                Image = ZendeLiaImaging.GetOffice2013Image16("checkbox"),
                Text = "Apply",
                Alignment = ToolStripItemAlignment.Right
            };
            btnApply.Click += btnApply_Click;
            statusBar_Main.Items.Add(btnApply);
            // ToolStrip honours Right alignment only in HorizontalStackWithOverflow layout, so
            // this replaces the Table style set in InitializeComponent, after the button is added.
            statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

            // Properties set before showing are applied here, so limits are known before the first
            // value is typed.
            if (!string.IsNullOrEmpty(_facName) && !string.IsNullOrEmpty(_locName) && !string.IsNullOrEmpty(_parName))
            {
                LoadLimits();

                atbFacLocPar.Text = $"{_facName}:{_locName}:{_parName}";
            }
            // For daily data the time label and box are hidden and disabled, and the box leaves
            // the tab order.
            lblTime.Visible = lblTime.Enabled = _hourlyData;
            txtTime.Visible = txtTime.Enabled = txtTime.TabStop = _hourlyData;
        }

        private void frmAddData_Shown(object sender, EventArgs e)
        {
            txtValue.Focus();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Moving focus to the status text makes the box being edited lose focus, so its
            // Validated handler normalises the time or checks the value before the texts are read
            // below.
            statusBar_Main.ZendeLia_StatusTextControl.Focus();
            // A date, a time when hourly, and a value are all needed. If only the value is present
            // the user is told and the entries are kept; if the value is empty the boxes are
            // simply cleared.
            if (!string.IsNullOrEmpty(atbDate.Text) && (!_hourlyData || !string.IsNullOrEmpty(txtTime.Text)) && !string.IsNullOrEmpty(txtValue.Text))
            {
                DateTime SaveDate = default(DateTime);
                // TypedDateTime's Value is passed to the DateTime constructor as a tick count.
                // Only the year, month and day of the result are used.
                DateTime dateOnly = new DateTime(new TypedDateTime(atbDate.Text).Value);
                if (_hourlyData)
                {
                    TimeSpan enteredTimeSpan = txtTime.Text.ToTimeSpan(true);  
                    // A TimeSpan of zero or of exactly 24 hours has Hours and Minutes both 0.
                    // Either way, on day D the value is stored at midnight at the start of day
                    // D+1.
                    if (enteredTimeSpan.Hours == 0 && enteredTimeSpan.Minutes == 0)
                    {
                        dateOnly = dateOnly.AddDays(1);
                        // Hourly timestamps carry 1 millisecond and daily ones 0. For example,
                        // "13:30" on day D is saved as D 13:30:00.001.
                        SaveDate = new DateTime(dateOnly.Year, dateOnly.Month, dateOnly.Day, 0, 0, 0, 1);
                    }
                    else
                    {
                        SaveDate = new DateTime(dateOnly.Year, dateOnly.Month, dateOnly.Day, 
                                                enteredTimeSpan.Hours, enteredTimeSpan.Minutes, 0, 1);
                    }
                }
                else
                {
                    SaveDate = new DateTime(dateOnly.Year, dateOnly.Month, dateOnly.Day, 0, 0, 0, 0);
                }

                using (Sql Conn = new Sql())
                {
                    if (Conn != null && Conn.ConnectionOpen)
                    {
                        // The facility's DataLock date. A value dated before it cannot be saved.
                        string dataLockDate = Conn.ReadString(dataFacility.FacilitySql("SELECT DataLock FROM {0}Option", _facName, Conn));
                        string sqlcmd = "SELECT Protected FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                        SqlParams sqlParams = new SqlParams(
                            new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(_facName, Conn), SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@locName", _locName, SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@parName", _parName, SqlDbType.VarChar));
                        bool isProtected = Conn.ReadBoolean(sqlcmd, sqlParams);
                        // Checks run in a fixed order, and the first failure sets the status text
                        // and stops: data lock, then security level below DataEntry, then
                        // protection unless forced. Only then is the save attempted.
                        if (new TypedDate(SaveDate) < new TypedDate(dataLockDate))
                            statusBar_Main.ZendeLia_StatusText = "Cannot save - data lock enforced.";
                        else if (dataLPUser.GetSecurityType(_facName, _locName, _parName, Conn) < LPSecurityType.DataEntry)
                            statusBar_Main.ZendeLia_StatusText = "Cannot save - no data permission.";
                        else if (!_forceUnprotected & isProtected)
                            statusBar_Main.ZendeLia_StatusText = "Cannot save - LP is Protected.";
                        else if (dataData.UpdateItem(_facName, _locName, _parName, SaveDate, new TypedData(txtValue.Text)))
                        {
                            // Clearing _prevValue makes the next entered value be checked against
                            // the limits even if it has the same text.
                            _addedValues = true;
                            statusBar_Main.ZendeLia_StatusText = "Data saved.";
                            _prevValue = null;
                        }
                        else
                            statusBar_Main.ZendeLia_StatusText = "Failed to save data.";
                    }
                }
            }
            else if (!string.IsNullOrEmpty(txtValue.Text))
            {
                // Returning here skips the clearing below, so the value is kept while the user
                // fills in the date.
                ZendeLiaMessageBox.Show(this, "Please enter a date and time (if applicable) for the value.", "No Date/Time",
                                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                atbDate.Focus();
                return;
            }

            // After any attempt, saved or refused, time and value are cleared but the date is
            // kept, so several values for one day can be entered in a row. Focus goes to the first
            // box to fill.
            txtTime.Text = null;
            txtValue.Text = null;
            if (_hourlyData)
            {
                txtTime.Focus();
                txtTime.Select();
            }
            else
            {
                txtValue.Focus();
                txtValue.Select();
            }

            // Resets any limit colouring left from the value just cleared.
            txtValue.ForeColor = Color.Black;
        }

        private void atbFacLocPar_OnButtonClick(object sender, EventArgs e)
        {
            // A null record means the picker was cancelled, and the current LP and limits stay as
            // they were.
            DataRow LPRecord = new dataLP(_facName, dataLocation.LocType.Location).GetSelectedItem(this);
            if (LPRecord != null)
            {
                // The 'as string' cast gives null for a DBNull column.
                _facName = LPRecord["FacName"] as string;
                _locName = LPRecord["LocName"] as string;
                _parName = LPRecord["ParName"] as string;
                
                atbFacLocPar.Text = $"{_facName}:{_locName}:{_parName}";

                // Must follow the name assignments, since LoadLimits queries by the three name
                // fields.
                LoadLimits();

                // Choosing a new LP switches _hourlyData and the hourly controls to match its
                // Hourly column, and reloads the cached limits.
                _hourlyData = (bool)LPRecord["Hourly"];
                lblTime.Visible = lblTime.Enabled = (bool)LPRecord["Hourly"]; 
                txtTime.Visible = txtTime.Enabled = txtTime.TabStop = (bool)LPRecord["Hourly"];
            }
        }

        /// <summary>
        /// Both limits are reset to Blank first, so a previous LP's limits never remain when the
        /// connection is not open, no LP row is found, or a limit column is DBNull. Only the first
        /// row is read.
        /// </summary>
        private void LoadLimits()
        {
            lowerLimit = TypedData.Blank;
            upperLimit = TypedData.Blank;
            using (Sql Conn = new Sql())
            {
                if (Conn != null && Conn.ConnectionOpen)
                {
                    string sqlcmd = "SELECT LowerLimit, UpperLimit FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                    SqlParams sqlParams = new SqlParams(
                        new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(_facName, Conn), SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@locName", _locName, SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@parName", _parName, SqlDbType.VarChar));

                    DataTable LimitTable = Conn.ReadDataTable(sqlcmd, sqlParams);
                    if (LimitTable.Rows.Count > 0)
                    {
                        if (!(LimitTable.Rows[0]["LowerLimit"] is System.DBNull))
                            lowerLimit = new TypedData(LimitTable.Rows[0]["LowerLimit"]);
                        if (!(LimitTable.Rows[0]["UpperLimit"] is System.DBNull))
                            upperLimit = new TypedData(LimitTable.Rows[0]["UpperLimit"]);
                    }
                }
            }
        }

        private void atbDate_OnButtonClick(object sender, EventArgs e)
        {
            // The calendar opens on the date currently typed. Only OK writes back, in
            // userVars.dateFormat.
            using (Calendar Picker = new Calendar
            {
                Type = Calendar.DateType.Date,
                DateTime = new DateTime(new TypedDateTime(atbDate.Text).Value)
            })

                if (Picker.ShowDialog(this, null) == DialogResult.OK)
                    atbDate.Text = Picker.DateTime.ToString(userVars.dateFormat);
        }

        private void txtTime_Validated(object sender, EventArgs e)
        {
            // Normalises typed time text by parsing it and writing it back in userVars.timeFormat;
            // empty text is left alone.
            if (!string.IsNullOrEmpty(txtTime.Text))
                txtTime.Text = StringEx.ToTimeSpan(txtTime.Text, true).ToString(userVars.timeFormat, true);
        }

        private void txtValue_Validated(object sender, EventArgs e)
        {
            ValidateEnteredValue();
        }
        /// <summary>
        /// Returns true when the value may be applied. Empty text gives false. A first check of
        /// out-of-limit text warns, colours it and gives false. A repeat check of the same text,
        /// already coloured, gives true and forgets it, so a second Return confirms the value. With
        /// limits 0 and 10, "12" then Return warns; Return again applies.
        /// </summary>
        private bool ValidateEnteredValue()
        {
            if (!string.IsNullOrEmpty(txtValue.Text))
            {
                // The stored text is upper-cased before comparison with _prevValue and conversion
                // to TypedData.
                txtValue.Text = txtValue.Text.ToUpper();
                if (!txtValue.Text.Equals(_prevValue) || txtValue.ForeColor != _limitColor)
                {
                    _prevValue = txtValue.Text;
                    TypedData enteredValue = new TypedData(txtValue.Text);
                    // Values that convert to Blank, and sides whose limit is Blank, skip the
                    // comparison and count as within limits.
                    if ((!enteredValue.IsBlank()) && ((!upperLimit.IsBlank() && enteredValue > upperLimit) || (!lowerLimit.IsBlank() && (enteredValue < lowerLimit))))
                    {
                        // The message depends on which limits exist. With a single limit, that
                        // limit is the one crossed.
                        if (!lowerLimit.IsBlank() && !upperLimit.IsBlank())
                        {
                            ZendeLiaMessageBox.Show($"Value {enteredValue.ToString()} is outside the limit range of {lowerLimit}-{upperLimit}",
                                "Outside Limits", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            statusBar_Main.ZendeLia_StatusText = null;
                        }
                        else if (!lowerLimit.IsBlank())
                        {
                            ZendeLiaMessageBox.Show($"Value {enteredValue.ToString()} exceeds lower limit of {lowerLimit}",
                                "Lower Limit Exceeded", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            statusBar_Main.ZendeLia_StatusText = null;
                        }
                        else
                        {
                            ZendeLiaMessageBox.Show($"Value {enteredValue.ToString()} exceeds upper limit of {upperLimit}",
                                "Upper Limit Exceeded", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            statusBar_Main.ZendeLia_StatusText = null;
                        }

                        // The colour doubles as the marker that this text has already been
                        // flagged, which is tested above.
                        txtValue.ForeColor = _limitColor;
                        return false;
                    }
                    else
                    {
                        txtValue.ForeColor = Color.Black;
                        return true;
                    }
                }
                else
                {
                    _prevValue = null;
                    return true;
                }
            }
            else
                _prevValue = null;
            return false;
        }

        #region Public properties

        /// <summary>
        /// Colour used to flag an out-of-limit value. It should differ from black, since
        /// ValidateEnteredValue compares the text colour with it to recognise a value already
        /// flagged.
        /// </summary>
        public Color LimitColor
        {
            get => _limitColor;
            set => _limitColor = value;
        }
        private Color _limitColor = Color.Red;

        /// <summary>
        /// FacName, LocName and ParName take effect at Load only if all three are set before the
        /// form is shown.
        /// </summary>
        public string FacName
        {
            get => _facName;
            set => _facName = value;
        }
        public string LocName
        {
            get => _locName;
            set => _locName = value;
        }
        public string ParName
        {
            get => _parName;
            set => _parName = value;
        }

        /// <summary>
        /// Set before Load to show or hide the time controls. Choosing an LP with the picker
        /// overwrites it.
        /// </summary>
        public bool HourlyData
        {
            get => _hourlyData;
            set => _hourlyData = value;
        }

        /// <summary>
        /// Read by the caller after the dialog closes to learn whether anything was saved.
        /// </summary>
        public bool AddedValues
        {
            get { return _addedValues; }
        }

        #endregion
        
        /// <summary>Overrides ProcessCmdKey to allow for keyboard Hotkeys to be used in addition to custom Shortcut Keys for handling key presses at a windows level.</summary>
        /// <param name="msg">A Windows Message returned by the operating system with keyboard input information.</param>
        /// <param name="keyData">A value from the Keys enumeration that contains the key code for the pressed key.</param>
        /// <returns>true if the keystroke was processed and consumed by the function; otherwise, false to allow further processing.</returns>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Return is handled at form level whichever control has focus, and it is consumed even
            // when the value fails validation and Apply is not clicked.
            if (keyData == Keys.Return || keyData == Keys.Return)
            {
                if (ValidateEnteredValue())
                {
                    // The button was added in frmAddData_Load and is found by its Name.
                    statusBar_Main.Items["btnApply"].PerformClick();
                }
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
