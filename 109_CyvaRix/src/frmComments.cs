/*
 * Edits the single comment string held in the report XML. LoadData copies the Comment text under
 * CyvaRix/Data/Comments into the multi-line box. UpdateData writes the box back into the same
 * document and returns it. Typing in the box sets IsDirty through OnUpdate, while text set by
 * LoadData does not, because IsLoadingData is raised around the load.
 */
using ZendeLia;
using System;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Settings panel for the report's single comment block, stored in
    /// CyvaRix/Data/Comments/Comment.
    /// </summary>
    public class frmComments : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// InitializeComponent sets this box's MaxLines to 4, and AcceptsReturn lets Enter add a
        /// line instead of reaching the form.
        /// </summary>
        private ZendeLiaTextBoxMultiLineLimit txtComments;
        private Label lblComments;

        public frmComments()
        {
            this.InitializeComponent();
            this.txtComments.TextChanged += new System.EventHandler(this.OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised before Text is assigned, because the assignment fires TextChanged and
                // OnUpdate skips dirty marking only while this flag is set.
                base.IsLoadingData = true;
                XmlNode TempNode = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
                if (TempNode != null)
                {
                    txtComments.Text = TempNode.SelectNodeTextOrReportError("Comment");
                }
                base.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // A missing Comment node is created under Data, so the edit is kept.
                XmlNode TempNode = ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment");
                // Data is looked up only when Comment is absent. If Data is missing too, both
                // nodes stay null and the text is not stored.
                XmlNode dataNode = TempNode == null ? ReportSource.SelectSingleNode("CyvaRix/Data") : null;
                // An existing Comments element is reused, so only Comment is appended. Otherwise
                // both are created, with Comments as Data's last child.
                if (dataNode != null)
                    TempNode = (dataNode.SelectSingleNode("Comments") ?? dataNode.AppendChild(ReportSource.CreateElement("Comments"))).AppendChild(ReportSource.CreateElement("Comment"));
                if (TempNode != null)
                {
                    TempNode.InnerText = txtComments.Text;
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            // When the box held text, this fires TextChanged, so the panel is marked dirty unless
            // IsLoadingData is set.
            txtComments.Text = null;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!base.IsLoadingData)
            {
                base.IsDirty = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtComments = new ZendeLiaTextBoxMultiLineLimit();
            this.lblComments = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtComments
            // 
            this.txtComments.AcceptsReturn = true;
            this.txtComments.Location = new System.Drawing.Point(15, 50);
            this.txtComments.MaxLines = 4;
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(345, 60);
            this.txtComments.TabIndex = 0;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Location = new System.Drawing.Point(12, 9);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(56, 13);
            this.lblComments.TabIndex = 1;
            this.lblComments.Text = "Comments";
            // 
            // frmComments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.txtComments);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmComments";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmComments";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
