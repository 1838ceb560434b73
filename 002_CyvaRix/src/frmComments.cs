/*
 * Edits one free-text comment stored in the report XML under CyvaRix/Data/Comments/Comment.
 * LoadData copies the stored text into the four-line box while IsLoadingData is raised, and
 * OnUpdate marks the dialog dirty only for text changes made outside that window. UpdateData
 * writes the box text back, creating the Comments and Comment elements when they are absent, and
 * returns the same document it was given.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmComments : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblComments;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit atbComments;

        public frmComments()
        {
            InitializeComponent();
			atbComments.TextChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;

                XmlNode nodeComments = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");

                if (nodeComments != null)
                {
					// If the Comments node is absent, the box keeps whatever text it already held,
					// because nothing clears it here.
					atbComments.Text = nodeComments.SelectNodeTextOrReportError("Comment");
                }

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Writes back into the Comments/Comment node, creating it under Data when it is missing.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // When Data itself is missing, the null-conditional call yields null, so nothing
                // is created and the document is returned unchanged.
                XmlNode nodeComments = ReportSource.SelectSingleNode("CyvaRix/Data/Comments") ?? ReportSource.SelectSingleNode("CyvaRix/Data")?.AppendChild(ReportSource.CreateElement("Comments"));

                if (nodeComments != null)
                {
                    XmlNode childNode = nodeComments.SelectSingleNode("Comment") ?? nodeComments.AppendChild(ReportSource.CreateElement("Comment"));

                    if (childNode != null)
                    {
                        childNode.InnerText = atbComments.Text;
                    }
                }
            }
            
			return ReportSource;
        }

        public override void Clear()
        {
            // Setting Text raises TextChanged, so unless IsLoadingData is set this call also marks
            // the dialog dirty.
            atbComments.Text = "";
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
            this.lblComments = new System.Windows.Forms.Label();
            this.atbComments = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.SuspendLayout();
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
            // atbComments
            // 
            this.atbComments.Location = new System.Drawing.Point(22, 51);
            this.atbComments.MaxLines = 4;
            this.atbComments.Multiline = true;
            this.atbComments.Name = "atbComments";
            this.atbComments.Size = new System.Drawing.Size(338, 64);
            this.atbComments.TabIndex = 1;
            // 
            // frmComments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.atbComments);
            this.Controls.Add(this.lblComments);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmComments";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRowSetup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

}
