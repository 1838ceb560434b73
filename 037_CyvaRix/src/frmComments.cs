/*
 * Lets the user edit the single comment text stored at CyvaRix/Data/Comments/Comment in a report
 * XML document. LoadData fills the multiline box while IsLoadingData keeps OnUpdate from setting
 * IsDirty. UpdateData writes the text back and creates the Comments and Comment elements when they
 * are missing.
 */
using ZendeLia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Settings page for the free comment text stored in CyvaRix/Data/Comments/Comment.
    /// </summary>
    public class frmComments : baseReportDialog
    {
        private IContainer components;
        private Label lblComments;
        private TextBox txtComments;

        public frmComments()
        {
            this.InitializeComponent();

            // The handler is attached after InitializeComponent so that the text box exists.
            this.txtComments.TextChanged += this.OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                this.IsLoadingData = true;
                XmlNode nodeComments = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
                if (nodeComments != null)
                {
                    // With no Comments node, the box keeps the text it already holds.
                    this.txtComments.Text = nodeComments.SelectNodeTextOrReportError("Comment");
                }
                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // A missing Comments element is appended under CyvaRix/Data; if Data itself is
                // missing, the null-conditional yields null and nothing is written.
                XmlNode nodeComments = ReportSource.SelectSingleNode("CyvaRix/Data/Comments") ?? ReportSource.SelectSingleNode("CyvaRix/Data")?.AppendChild(ReportSource.CreateElement("Comments"));
                if (nodeComments != null)
                {
                    // A missing Comment node is created, so the text is saved.
                    XmlNode nodeTemp = nodeComments.SelectSingleNode("Comment") ?? nodeComments.AppendChild(ReportSource.CreateElement("Comment"));
                    if (nodeTemp != null)
                    {
                        nodeTemp.InnerText = this.txtComments.Text;
                    }
                }
            }

            return ReportSource;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (this.IsLoadingData == false)
            {
                // Only changes made outside LoadData mark the page dirty.
                this.IsDirty = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblComments = new System.Windows.Forms.Label();
            this.txtComments = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Location = new System.Drawing.Point(12, 9);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(59, 13);
            this.lblComments.TabIndex = 0;
            this.lblComments.Text = "Comments:";
            // 
            // txtComments
            // 
            this.txtComments.Location = new System.Drawing.Point(23, 60);
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(337, 60);
            this.txtComments.TabIndex = 1;
            // 
            // frmComments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtComments);
            this.Controls.Add(this.lblComments);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmComments";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmComments";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
