/*
 * Binds one multi-line text box to the report XML's comment text. LoadData copies
 * CyvaRix/Data/Comments/Comment into the box, UpdateData writes the box back into that node and
 * creates it if needed, and Clear empties the box. Edits reach IsDirty through the TextChanged
 * handler.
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
    /// Settings panel for the report's free-text comment, stored in CyvaRix/Data/Comments/Comment.
    /// </summary>
    public class frmComments : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblComments;
        private ZendeLiaTextBoxMultiLineLimit txtComments;
        public frmComments()
        {
            InitializeComponent();
            // Every change to the text, whether typed or set in code, goes through OnUpdate.
            txtComments.TextChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised before the text is assigned and lowered after it, so the TextChanged
                // event from that assignment does not mark the panel dirty.
                IsLoadingData = true;

                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");

                // When the Comments node is absent, the box keeps whatever text it already had.
                if (node != null)
                {
                    txtComments.Text = node.SelectNodeTextOrReportError("Comment");
                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // A missing Comment node is created under Data, so the edit is kept.
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment");
                // Data is looked up only when Comment is missing. If Data is missing as well,
                // nothing is written and the document is returned as it came.
                XmlNode dataNode = node == null ? ReportSource.SelectSingleNode("CyvaRix/Data") : null;
                if (dataNode != null)
                    node = (dataNode.SelectSingleNode("Comments") ?? dataNode.AppendChild(ReportSource.CreateElement("Comments"))).AppendChild(ReportSource.CreateElement("Comment"));

                if (node != null)
                {
                    node.InnerText = txtComments.Text;
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            // If the box held text, this fires TextChanged. OnUpdate then marks the panel dirty
            // unless IsLoadingData is set.
            txtComments.Text = null;
        }

        #region Dirty Flags

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
        #endregion
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.txtComments = new ZendeLiaTextBoxMultiLineLimit();
            this.SuspendLayout();
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Location = new System.Drawing.Point(12, 9);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(56, 13);
            this.lblComments.TabIndex = 3;
            this.lblComments.Text = "Comments";
            // 
            // txtComments
            // 
            this.txtComments.AcceptsReturn = true;
            this.txtComments.Location = new System.Drawing.Point(15, 50);
            this.txtComments.MaxLines = 4;
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(345, 65);
            this.txtComments.TabIndex = 1;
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

        #endregion
    }

}
