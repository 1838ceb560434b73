/*
 * Shows and edits three report dates: mailed, flocculation-basin cleaning and settling-basin
 * cleaning. With a report map, Load fills the fields from the map's variables and hides the save
 * button, and the caller writes the edits back through SaveToReportMap. Without a map, the save
 * button is visible, closes the dialog with OK, and the caller reads the string properties. The
 * mailed date is shown in userVars.dateFormat and stored as eight year-month-day digits.
 */
using System;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmVerifyDates : Form, IReportVerifyDialog
    {
        #region Members
        /// <summary>
        /// A null map selects the standalone mode in which the save button is shown.
        /// </summary>
        private ZendeLia.ReportMap _map;
        /// <summary>
        /// Set only by SaveToReportMap when a map is present, and never reset here.
        /// </summary>
        private bool _hasChanges;
        #endregion Members

        #region Properties
        public string MailedDate
        {
            get
            {
                return atbDateMailed.Text;
            }
            set
            {
                atbDateMailed.Text = value;
            }
        }
        public string FlocDate
        {
            get
            {
                return txtFlocDate.Text;
            }
            set
            {
                txtFlocDate.Text = value;
            }
        }

        public string SettlingDate
        {
            get
            {
                return txtSettlingDate.Text;
            }
            set
            {
                txtSettlingDate.Text = value;
            }
        }


        public bool HasChanges
        {
            get
            {
                return _hasChanges;
            }
            set
            {
                _hasChanges = value;
            }
        }
        #endregion Properties

        #region Constructors
        public frmVerifyDates():this(null)
        {
        }
        public frmVerifyDates(ZendeLia.ReportMap Map)
        {
            InitializeComponent();
            // Only btnOK_Click sets OK, so callers can tell an explicit save from any other close.
            this.DialogResult = DialogResult.None;
           _map = Map;
        }
        #endregion Constructors

        #region Event handlers
        private void frmVerifyDates_Load(object sender, EventArgs e)
        {
            if (_map != null)
            {
                // In map mode there is no save button, so the values reach the map only if the
                // caller invokes SaveToReportMap.
                btnSave.Enabled = false;
                btnSave.Visible = false;
                LoadFromReportMap();
            }
            else
            {
                btnSave.Enabled = true;
                btnSave.Visible = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion Event handlers

        #region Methods
        // Loads the dialog box
        public void LoadFromReportMap()
        {
            if (_map != null)
            {
                // A variable missing from the map is skipped and leaves its field unchanged; only
                // the mailed date is reformatted, while the two basin fields take the raw stored
                // text.
                LLDataItem liDate = _map.GetVariable("MailedDate");
                if (liDate != null)
                {
                    this.MailedDate = ToDateTimeString(liDate.Value);
                }

                liDate = _map.GetVariable("FlocDate");
                if (liDate != null)
                {
                    this.FlocDate = liDate.Value;
                }

                liDate = _map.GetVariable("SettlingDate");
                if (liDate != null)
                {
                    this.SettlingDate = liDate.Value;
                }
            }
        }

        // Saves the dialog box
        public void SaveToReportMap()
        {
            if (_map != null)
            {
                LLDataItem liSpecial = _map.GetVariable("MailedDate");
                if (liSpecial != null)
                {
                    // Text that DateTime.TryParse rejects is stored exactly as typed.
                    liSpecial.Value = this.ToYYYYMMDD(MailedDate);
                }

                liSpecial = _map.GetVariable("FlocDate");
                if (liSpecial != null)
                {
                    liSpecial.Value = this.FlocDate;
                }

                liSpecial = _map.GetVariable("SettlingDate");
                if (liSpecial != null)
                {
                    liSpecial.Value = this.SettlingDate;
                }
                // Set whenever a map exists, even if no variable was found or no value differs.
                this.HasChanges = true;
                
            }
        }

        private string ToDateTimeString(string fromValue)
        {
            // Null or empty values are returned unchanged instead of being parsed.
            if (!string.IsNullOrEmpty(fromValue))
            {
                return fromValue.ToDateTime().ToString(userVars.dateFormat);
            }
            return fromValue;
        }

        // Conversion to YYYYMMDD from a date string
        private string ToYYYYMMDD(string fromValue)
        {
            DateTime dtInput;
            if (!string.IsNullOrEmpty(fromValue) && DateTime.TryParse(fromValue, out dtInput))
            {
                // The first eight characters of the YYYYMMDDHHMM text keep the date digits and
                // drop the four hour and minute digits.
                return dtInput.ToYYYYMMDDHHMM().Substring(0, 8); // Trim the time
            }
            return fromValue;
        }

        #endregion Methods
    }
}
