/*
 * Edits the Comments section of a report held as XML. LoadData copies the Comment text and the
 * VerifyComments flag from the CyvaRix/Data/Comments node into a multi-line text box and a check
 * box, and UpdateData writes the control values back into the same nodes. Both controls raise
 * OnUpdate, which sets IsDirty unless IsLoadingData is set, so LoadData raises that flag around
 * its assignments to keep a freshly loaded dialog clean.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Comments dialog window
    /// </summary>
    public class frmComments : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private ZendeLiaTextBoxMultiLineLimit txtComments;
        private System.Windows.Forms.Label lblComments;
        /// <summary>
        /// Maps to the VerifyComments node, where the text "1" means checked and any other text
        /// means unchecked.
        /// </summary>
        private System.Windows.Forms.CheckBox chkVerifyComments;

        /// <summary>
        /// Constructor
        /// </summary>
        public frmComments()
        {
            InitializeComponent();

            // Handlers are attached after InitializeComponent, so the controls exist and the
            // designer's own property settings never reach OnUpdate.
            txtComments.TextChanged += new System.EventHandler(OnUpdate);
            chkVerifyComments.CheckedChanged += new System.EventHandler(OnUpdate);
        }

        /// <summary>
        /// Called when the report object needs to load the data for this dialog.
        /// </summary>
        /// <param name="ReportSource"></param>
        /// <param name="ItemID"></param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised before the assignments below because setting Text and Checked fires the
                // change handlers; without it, loading would mark the dialog dirty.
                IsLoadingData = true;
                XmlNode node;
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
                if (node != null)
                {
                    txtComments.Text = node.SelectNodeTextOrReportError("Comment");
					// Only the exact text "1" checks the box; "0", "true" or an empty string all
					// leave it unchecked.
					chkVerifyComments.Checked = node.SelectNodeTextOrReportError("VerifyComments").Equals("1");
                }
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Called when the report object needs to update the data for this dialog.
        /// </summary>
        /// <param name="ReportSource"></param>
        /// <returns></returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode node;
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
                if (node != null)
                {
                    XmlNode childnode;
                    childnode = node.SelectSingleNode("Comment");
                    // Absent children are skipped rather than created, so the document keeps its
                    // shape and that control's value is simply not saved.
                    if (childnode != null)
                    {
                        childnode.InnerText = txtComments.Text;
                    }
					childnode = node.SelectSingleNode("VerifyComments");
					if (childnode != null)
                    {
                        childnode.InnerText = chkVerifyComments.Checked ? "1" : "0";
                    }
                }
            }
            // The caller's own document is returned, edited in place.
            return ReportSource;
        }

        /// <summary>
        /// Called when we need to clear the dialog window
        /// </summary>
        public override void Clear()
        {
            // Clear does not raise IsLoadingData, so if the box held text the change handlers will
            // set IsDirty.
            txtComments.Text = null;
            chkVerifyComments.Checked = false;
        }

        /// <summary>
        /// user updated but still dirty
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (! IsLoadingData)
            {
                IsDirty = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.txtComments = new ZendeLiaTextBoxMultiLineLimit();
            this.lblComments = new System.Windows.Forms.Label();
            this.chkVerifyComments = new System.Windows.Forms.CheckBox();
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
            // chkVerifyComments
            // 
            this.chkVerifyComments.AutoSize = true;
            this.chkVerifyComments.Location = new System.Drawing.Point(15, 125);
            this.chkVerifyComments.Name = "chkVerifyComments";
            this.chkVerifyComments.Size = new System.Drawing.Size(104, 17);
            this.chkVerifyComments.TabIndex = 2;
            this.chkVerifyComments.Text = "Verify Comments";
            this.chkVerifyComments.UseVisualStyleBackColor = true;
            // 
            // frmComments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.chkVerifyComments);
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
