/*
 * Shows a calendar-mode text box for a pre-print date and works in one of two modes. With a
 * ReportMap, LoadFromReportMap and SaveToReportMap copy the map's "PrePrintDate" variable into and
 * out of the box. Without a map, Load adds an OK button that closes the form with DialogResult.OK,
 * and the caller reads PrePrintDate.
 */
using System;
using System.Windows.Forms;
using ZendeLia;
using ZendeLia.SharedResources.Properties;

namespace CyvaRix
{
    public partial class frmVerifyPrePrintDate : Form, IReportVerifyDialog
    {
        private ReportMap _map;
        /// <summary>
        /// Nothing in this form changes this flag; only callers set and read it through HasChanges.
        /// </summary>
        private bool _hasChanges = false;

        public string PrePrintDate
        {
            get { return atbPrePrintDate.Text; }
            set { atbPrePrintDate.Text = value; }
        }

        public bool HasChanges
        {
            get { return _hasChanges; }
            set { _hasChanges = value; }
        }

        public frmVerifyPrePrintDate() : this(null) { }

        public frmVerifyPrePrintDate(ReportMap Map)
        {
            InitializeComponent();
            // Starts as None so that only btnOK_Click reports OK.
            DialogResult = DialogResult.None;
            _map = Map;
        }

        private void frmVerifyPrePrintDate_Load(object sender, EventArgs e)
        {
            // Only a form built without a map gets the OK button.
            if (_map == null)
            {
                ToolStripButton btnOK = new ToolStripButton
                {
                    Name = "btnOK",
                    Image = Resources.OK_16x,
                    ImageAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    Alignment = ToolStripItemAlignment.Right
                };
                btnOK.Click += btnOK_Click;
                statusBar_Main.Items.Add(btnOK);

                // The designer sets Table layout, but Alignment.Right takes effect only in a
                // stack-with-overflow layout.
                statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        public void LoadFromReportMap()
        {
            if (_map != null)
            {
                LLDataItem item = _map.GetVariable("PrePrintDate");
                if (item != null && !string.IsNullOrEmpty(item.Value))
                {
                    // A missing variable or an empty value leaves the box text as it was.
                    string value = item.Value.ToDateTime().ToString(userVars.dateFormat);
                    atbPrePrintDate.Text = value;
                }
            }
        }

        public void SaveToReportMap()
        {
            if (_map != null)
            {
                LLDataItem item = _map.GetVariable("PrePrintDate");
                if (item != null)
                {
                    DateTime dtPrePrint;
                    // TryParse uses the current culture. Text that parses is stored as the first
                    // eight characters of ToYYYYMMDDHHMM. Text that does not parse, including
                    // empty text, is stored unchanged.
                    if(DateTime.TryParse(atbPrePrintDate.Text, out dtPrePrint))
                        item.Value = dtPrePrint.ToYYYYMMDDHHMM().Substring(0, 8);
                    else
                        item.Value = atbPrePrintDate.Text;
                }
            }
        }
    }
}
