using System;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Verify page of the SellaNex reports: shows and edits the report map's "Comment" variable
    /// before printing (offered only while GeneralProperties/AllowComments is "1").
    /// </summary>
    public class frmVerifyComments : Form, IReportVerifyDialog
    {
        private ReportMap _map;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtComments;
        private bool isLoading = false;

        public bool HasChanges { get; set; }

        public frmVerifyComments() : this(null) { }

        public frmVerifyComments(ReportMap Map)
        {
            _map = Map;
            InitializeComponent();
            this.txtComments.TextChanged += new EventHandler(txtComments_TextChanged);
        }

        public void LoadFromReportMap()
        {
            LLDataItem llitm = _map == null ? null : _map.GetVariable("Comment");
            if (llitm != null)
            {
                isLoading = true;
                txtComments.Text = llitm.Value;
                isLoading = false;
            }
        }

        public void SaveToReportMap()
        {
            if (_map != null && HasChanges)
                _map.SetVariableValue("Comment", txtComments.Text);
        }

        private void txtComments_TextChanged(object sender, EventArgs e)
        {
            if (!isLoading)
                HasChanges = true;
        }

        private void InitializeComponent()
        {
            this.txtComments = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.SuspendLayout();
            this.Controls.Add(new Label { AutoSize = true, Location = new System.Drawing.Point(12, 9), Text = "Comments" });
            this.txtComments.Location = new System.Drawing.Point(15, 28);
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(340, 200);
            this.Controls.Add(this.txtComments);
            this.ClientSize = new System.Drawing.Size(372, 250);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmVerifyComments";
            this.Text = "Comments";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
