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

            // The dialog is sized to the largest verify form.
            Size pageSize = Size.Empty;
            foreach (Form frm in _verifyForms)
            {
                ((IReportVerifyDialog)frm).LoadFromReportMap();

                TabPage page = new TabPage(frm.Text);
                page.AutoScroll = true;
                frm.Location = Point.Empty;
                page.Controls.Add(frm);
                tabPages.TabPages.Add(page);
                pageSize = new Size(Math.Max(pageSize.Width, frm.Width), Math.Max(pageSize.Height, frm.Height));
            }

            Size tabChrome = tabPages.Size - tabPages.DisplayRectangle.Size;
            this.ClientSize = new Size(pageSize.Width + tabChrome.Width, pageSize.Height + tabChrome.Height + pnlButtons.Height);
            this.StartPosition = FormStartPosition.CenterParent;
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
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
