/*
 * Edits the single free-text comment of a report held in an XmlDocument. The host calls LoadData
 * to copy the Comment element's text into the box and UpdateData to write the box back. UpdateData
 * creates Comments and Comment under CyvaRix/Data when they are absent. IsLoadingData is set
 * around the load, so the TextChanged handler ignores that assignment and IsDirty becomes true
 * only for later edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Panel for the report's free-text comment, kept in CyvaRix/Data/Comments/Comment.
    /// </summary>
    public class frmComments : ZendeLia.baseReportDialog
    {
        private IContainer components;
        private Label lblComments;
        /// <summary>
        /// Multi-line box limited to four lines through MaxLines in InitializeComponent.
        /// </summary>
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtComments;

        public frmComments()
        {
            InitializeComponent();
            txtComments.TextChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode node;

            if (ReportSource != null)
            {
                // Assigning Text below raises TextChanged; with this flag set, OnUpdate skips it,
                // so loading a report does not mark the panel dirty.
                IsLoadingData = true;
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
                // Without a Comments node the box keeps the text it had before.
                if (node != null)
                {
                    txtComments.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "Comment");
                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode node;

            if (ReportSource != null)
            {
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment");
                // A missing node is created under Data, so the typed text is saved.
                XmlNode dataNode = node == null ? ReportSource.SelectSingleNode("CyvaRix/Data") : null;
                if (dataNode != null)
                    node = (dataNode.SelectSingleNode("Comments") ?? dataNode.AppendChild(ReportSource.CreateElement("Comments"))).AppendChild(ReportSource.CreateElement("Comment"));
                // node is still null only when CyvaRix/Data is missing as well, and then nothing
                // is written.
                if (node != null)
                {
                    node.InnerText = txtComments.Text;
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            // IsLoadingData is not set here, so clearing a non-empty box marks the panel dirty.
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
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblComments = new System.Windows.Forms.Label();
            this.txtComments = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.SuspendLayout();

            // lblComments
            this.lblComments.AutoSize = true;
            this.lblComments.Location = new System.Drawing.Point(12, 9);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(56, 13);
            this.lblComments.TabIndex = 3;
            this.lblComments.Text = "Comments";

            // txtComments
            this.txtComments.AcceptsReturn = true;
            this.txtComments.Location = new System.Drawing.Point(15, 50);
            this.txtComments.MaxLines = 4;
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(345, 65);
            this.txtComments.TabIndex = 4;

            // frmComments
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
    }
}
