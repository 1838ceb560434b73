using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Shows a report's verify forms (GetVerifyForms) for a fetched report map, one tab each, as
    /// borderless pages (StripVerifyForms). Each page is filled from the map when the dialog opens;
    /// OK writes every page back to the map.
    /// </summary>
    public class frmReportVerify : Form
    {
        private List<Form> _verifyForms;
        private Size _pageSize = Size.Empty;
        private TabControl tabPages;
        private FlowLayoutPanel pnlButtons;
        private Button btnOK;
        private Button btnCancel;

        public frmReportVerify(baseReport Report, ReportMap Map)
        {
            InitializeComponent();

            this.Text = string.Format("Verify Report Data - {0}", Report.ReportName);
            _verifyForms = Report.GetVerifyForms(Map);
            baseReport.StripVerifyForms(_verifyForms);

            foreach (Form frm in _verifyForms)
            {
                ((IReportVerifyDialog)frm).LoadFromReportMap();

                TabPage page = new TabPage(frm.Text);
                page.AutoScroll = true;
                frm.Location = Point.Empty;
                page.Controls.Add(frm);
                tabPages.TabPages.Add(page);
                _pageSize = new Size(Math.Max(_pageSize.Width, frm.Width), Math.Max(_pageSize.Height, frm.Height));
            }

            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void frmReportVerify_Load(object sender, EventArgs e)
        {
            // Once the pages are laid out, the dialog is sized so the largest verify form fits.
            PerformLayout();
            if (tabPages.TabPages.Count > 0)
                this.ClientSize += _pageSize - tabPages.TabPages[0].ClientSize;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (Form frm in _verifyForms)
                ((IReportVerifyDialog)frm).SaveToReportMap();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.tabPages = new TabControl();
            this.pnlButtons = new FlowLayoutPanel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPages
            // 
            this.tabPages.Dock = DockStyle.Fill;
            this.tabPages.Name = "tabPages";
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
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            // 
            // frmReportVerify
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(400, 300);
            this.Controls.Add(this.tabPages);
            this.Controls.Add(this.pnlButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReportVerify";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.frmReportVerify_Load);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
