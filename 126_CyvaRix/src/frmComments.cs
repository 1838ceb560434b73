/*
 * Edits the report's single free-text comment, stored as the Comment element under
 * CyvaRix/Data/Comments. LoadData copies that element's text into the multi-line box, and
 * UpdateData writes the box back, creating the element when it is absent. IsLoadingData is raised
 * while LoadData fills the box, so the TextChanged handler marks the form dirty only for edits
 * made after loading.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Editor for the report's free-text comment, kept in CyvaRix/Data/Comments/Comment.
    /// </summary>
    public class frmComments : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtComments;
        private System.Windows.Forms.Label lblComments;

        public frmComments() :  base()
        {
            InitializeComponent();
            txtComments.TextChanged += new EventHandler(this.OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;

                // If the Comments element is missing, the box keeps whatever text it already held.
                XmlNode xnComments = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
                if (xnComments != null)
                {
                    txtComments.Text = xnComments.SelectNodeTextOrReportError("Comment");
                }
    
                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // A missing Comment element is created under Data, so the text is kept.
                XmlNode xnComments = ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment");
                // Data is looked up only when Comment is absent, so an existing Comment is always
                // reused rather than duplicated.
                XmlNode dataNode = xnComments == null ? ReportSource.SelectSingleNode("CyvaRix/Data") : null;
                // An existing Comments element is reused, otherwise one is appended under Data,
                // and then a new Comment is appended inside it.
                if (dataNode != null)
                    xnComments = (dataNode.SelectSingleNode("Comments") ?? dataNode.AppendChild(ReportSource.CreateElement("Comments"))).AppendChild(ReportSource.CreateElement("Comment"));
                // This is still null when neither Comment nor Data exists, and in that case
                // nothing is written.
                if (xnComments != null)
                {
                    xnComments.InnerText = txtComments.Text;
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            // Clearing non-empty text raises TextChanged, so OnUpdate marks the form dirty unless
            // IsLoadingData is set.
            txtComments.Text = null;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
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
            this.txtComments = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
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
            this.txtComments.Size = new System.Drawing.Size(345, 65);
            this.txtComments.TabIndex = 0;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Location = new System.Drawing.Point(12, 9);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(56, 13);
            this.lblComments.TabIndex = 0;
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
