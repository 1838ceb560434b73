/*
 * Shows an editor for two dates, a sample date and a pre-print date, in calendar-mode text boxes.
 * With a ReportMap, the caller uses LoadFromReportMap to copy the map's PrePrintDate and
 * SampleDate variables into the boxes as display dates, and SaveToReportMap to write them back as
 * eight-character strings. Neither method is called by this class, so the caller decides when they
 * run. Without a map, loading the form adds an OK button that closes it with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmVerifyPrePrintDate : Form, IReportVerifyDialog
    {
        private ReportMap _map = null;
        private bool _hasChanges;

        public string SampleDate
        {
            get { return atbSampleDate.Text; }
            set { atbSampleDate.Text = value; }
        }
        public string PrePrintDate
        {
            get { return atbPrePrintDate.Text; }
            set { atbPrePrintDate.Text = value; }
        }
        public bool HasChanges { get { return _hasChanges; } set { _hasChanges = value; } }

        public frmVerifyPrePrintDate() : this(null)
        {
        }

        public frmVerifyPrePrintDate(ReportMap Map)
        {
            InitializeComponent();
            // Starts as None so that only btnOK_Click sets the result to OK.
            this.DialogResult = System.Windows.Forms.DialogResult.None;
            _map = Map;
        }

        private void frmVerifyPrePrintDate_Load(object sender, EventArgs e)
        {
            // The OK button is added only when there is no map.
            if (_map == null)
            {
                ToolStripButton btnOK = new ToolStripButton();
                btnOK.Name = "btnOK";
                btnOK.Image = ZendeLia.SharedResources.Properties.Resources.OK_16x;
                btnOK.ImageAlign = ContentAlignment.MiddleCenter;
                btnOK.Alignment = ToolStripItemAlignment.Right;
                btnOK.Click += new EventHandler(btnOK_Click);

                statusBar_Main.Items.Add(btnOK);
                // Right alignment of a ToolStrip item takes effect only in the stack layout, not
                // in the Table layout the designer set.
                statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        public void LoadFromReportMap()
        {
            if (_map != null)
            {
                // A variable missing from the map leaves its box unchanged.
                var item = _map.GetVariable("PrePrintDate");
                if (item != null)
                {
                    atbPrePrintDate.Text = ToDateTimeString(item.Value);
                }
                item = _map.GetVariable("SampleDate");
                if (item != null)
                {
                    atbSampleDate.Text = ToDateTimeString(item.Value);
                }
            }
        }

        public void SaveToReportMap()
        {
            if (_map != null)
            {
                var item = _map.GetVariable("PrePrintDate");
                if (item != null)
                {
                    item.Value = ToYYYYMMDD(atbPrePrintDate.Text);
                }
                item = _map.GetVariable("SampleDate");
                if (item != null)
                {
                    item.Value = ToYYYYMMDD(atbSampleDate.Text);
                }
            }
        }

        private string ToDateTimeString(string fromValue)
        {
            // Null or empty values pass through as they are; anything else is parsed and
            // reformatted with the user's date format.
            string result = fromValue;
            if (!string.IsNullOrEmpty(fromValue))
            {
                result = fromValue.ToDateTime().ToString(ZendeLia.userVars.dateFormat);
            }
            return result;
        }

        private string ToYYYYMMDD(string fromValue)
        {
            string result = fromValue;
            DateTime tmp;
            // Text that is empty or fails DateTime.TryParse is returned unchanged, so it is
            // written to the map as typed.
            if (!string.IsNullOrEmpty(fromValue) && DateTime.TryParse(fromValue, out tmp))
            {
                // Only the first eight characters of the ToYYYYMMDDHHMM output are kept.
                result = tmp.ToYYYYMMDDHHMM().Substring(0, 8);
            }
            return result;
        }
    }
}
