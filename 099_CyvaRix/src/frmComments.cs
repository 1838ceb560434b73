/*
 * Edits the report's comment text in one multi-line box. LoadData copies the stored comment in
 * with IsLoadingData raised, so that assignment is not counted as an edit. Typing afterwards
 * reaches OnUpdate and sets IsDirty, and UpdateData writes the box text back into the document.
 */
using System;
using System.ComponentModel;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Settings page for the report's free-text comments, stored in the single Comment element
    /// under CyvaRix/Data/Comments.
    /// </summary>
    public class frmComments : baseReportDialog
    {
        private IContainer components;

        private ZendeLiaTextBoxMultiLineLimit txtComments;

        private System.Windows.Forms.Label lblComments;

        public frmComments()
        {
            InitializeComponent();
            txtComments.TextChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;
                XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
                // Without a Comments element the box keeps whatever text it held before.
                if (xmlNode != null)
                {
                    txtComments.Text = xmlNode.SelectNodeTextOrReportError("Comment");
                }
                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // There is no IsDirty check, so the box is written back on every call that finds or
            // builds the node.
            if (ReportSource != null)
            {
                // A missing Comment element is created under Data, so the edit is kept.
                XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment");
                // Data is looked up only when Comment is missing; if Data is absent too, both stay
                // null and nothing is written.
                XmlNode dataNode = xmlNode == null ? ReportSource.SelectSingleNode("CyvaRix/Data") : null;
                if (dataNode != null)
                    xmlNode = (dataNode.SelectSingleNode("Comments") ?? dataNode.AppendChild(ReportSource.CreateElement("Comments"))).AppendChild(ReportSource.CreateElement("Comment"));
                if (xmlNode != null)
                {
                    xmlNode.InnerText = txtComments.Text;
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            txtComments.Text = null;
        }

        private void OnUpdate(object sender, System.EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtComments = (ZendeLia.ZendeLiaTextBoxMultiLineLimit)new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblComments = (System.Windows.Forms.Label)new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.txtComments.AcceptsReturn = true;
            this.txtComments.Location = new System.Drawing.Point(15, 50);
            this.txtComments.MaxLines = 2;
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            System.Drawing.Size size = new System.Drawing.Size(345, 0x28);
            this.txtComments.Size = size;
            this.txtComments.TabIndex = 0;
            this.lblComments.AutoSize = true;
            this.lblComments.Location = new System.Drawing.Point(12, 9);
            this.lblComments.Name = "lblComments";
            size = new System.Drawing.Size(0x38, 13);
            this.lblComments.Size = size;
            this.lblComments.TabIndex = 0;
            this.lblComments.Text = "Comments";
            System.Drawing.SizeF sizeF = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleDimensions = sizeF;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            size = new System.Drawing.Size(372, 535);
            this.ClientSize = size;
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
