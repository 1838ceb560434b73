using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace ZendeLia
{
    //================================================= FORM FRMCOMBINEPAGES ===============================================

    /// <summary>
    /// Combines the pages of reports whose editor can be combined (baseReport.EligibleForCombine)
    /// into one new report: the first checked report's setup followed by the sections of the
    /// others. The reports combined are left as they are.
    /// </summary>
    public class frmCombinePages : Form
    {
        private Label lblInfo;
        private CheckedListBox lstReports;
        private FlowLayoutPanel pnlButtons;
        private Button btnOK;
        private Button btnCancel;

        private string _facName;
        private List<DataRow> _rows = new List<DataRow>();

    //      CONSTRUCTORS
    //------------------------------------------------------------------------------------------------------

        public frmCombinePages(string FacName)
        {
            InitializeComponent();

            _facName = FacName;
            this.StartPosition = (this.ParentForm == null) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
        }

        private void frmCombinePages_Load(object sender, EventArgs e)
        {
            this.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("withtextwrapping_topleft"));

            foreach (DataRow row in new dataReporting(_facName).GetList(false).Rows)
            {
                if (!string.IsNullOrEmpty(row["Editor"] as string) && baseReport.EligibleForCombine(row["Editor"] as string))
                {
                    _rows.Add(row);
                    lstReports.Items.Add(string.Format("{0}: {1} ({2})", row["FacName"], row["ReportName"], row["ReportType"]));
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<DataRow> rows = lstReports.CheckedIndices.Cast<int>().Select(x => _rows[x]).ToList();

            if (rows.Count < 2)
            {
                ZendeLiaMessageBox.Show(this, "Check at least two reports to combine.", "Nothing To Combine", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (rows.Any(x => !Equals(x["Editor"], rows[0]["Editor"]) || !Equals(x["FacName"], rows[0]["FacName"])))
            {
                ZendeLiaMessageBox.Show(this, "Only reports of the same type and facility can be combined.", "Cannot Combine", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            using (baseReport report = baseReport.GetReportInstance(rows[0]["Editor"] as string, false))
            {
                if (report == null)
                    return;
                report.Init((int)rows[0]["ReportID"]);
                XmlDocument combined = report.ReportSource;
                XmlNode sections = combined.SelectSingleNode("CyvaRix/Data/Sections");

                foreach (DataRow row in rows.Skip(1))
                {
                    report.Init((int)row["ReportID"]);
                    foreach (XmlNode section in report.ReportSource.SelectNodes("CyvaRix/Data/Sections/Section"))
                        sections.AppendChild(combined.ImportNode(section, true));
                }

                // Init(int.MinValue) makes it a new report of the same facility with a new name.
                report.Init(int.MinValue);
                report.ReportSource = combined;
                report.SaveReportSource();
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.lstReports = new CheckedListBox();
            this.pnlButtons = new FlowLayoutPanel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = DockStyle.Top;
            this.lblInfo.Height = 36;
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Padding = new Padding(4);
            this.lblInfo.Text = "Check the reports to combine. A new report is made from the first one checked, with the pages of the others added after its own.";
            // 
            // lstReports
            // 
            this.lstReports.CheckOnClick = true;
            this.lstReports.Dock = DockStyle.Fill;
            this.lstReports.IntegralHeight = false;
            this.lstReports.Name = "lstReports";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            this.pnlButtons.Height = 34;
            this.pnlButtons.Name = "pnlButtons";
            // 
            // btnOK
            // 
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "Combine";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            // 
            // frmCombinePages
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(480, 360);
            this.Controls.Add(this.lstReports);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.pnlButtons);
            this.Name = "frmCombinePages";
            this.Text = "Combine Report Pages";
            this.Load += new EventHandler(this.frmCombinePages_Load);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
