/*
 * Shows and edits the three address blocks kept under CyvaRix/Data/Addresses of a report XML
 * document. LoadData copies each child element's text into a multi-line box while IsLoadingData is
 * raised. Because of that flag, the TextChanged handlers wired in the constructor do not count the
 * load as a user edit. Any later edit sets IsDirty through OnUpdate. UpdateData writes the box
 * text back into the same elements and returns the document it was given, and Clear empties the
 * boxes.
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
    /// Addresses dialog class
    /// </summary>
    public class frmAddresses : baseReportDialog
    {
        #region - Member vars
        /// <summary>
        /// Designer container; Dispose releases it only when it has been set.
        /// </summary>
        private IContainer components = null;
        private ZendeLiaTextBoxMultiLineLimit txtPermittee;
        private Label lblAddresses;
        private Label lblPermittee;
        private Label lblActivity;
        private ZendeLiaTextBoxMultiLineLimit txtActivity;
        private Label lblRecipient;
        private ZendeLiaTextBoxMultiLineLimit txtRecipient;
        #endregion


        /// <summary>
        /// Constructor.
        /// </summary>
        public frmAddresses()
        {
            // This call is required by the designer.
            this.InitializeComponent();

            // Add any constructor code after Initialize call.
            this.txtPermittee.TextChanged += this.OnUpdate;
            // The permittee box above and these two boxes share OnUpdate; a new field needs the
            // same wiring, or edits to it never set IsDirty.
            this.txtActivity.TextChanged += this.OnUpdate;
            this.txtRecipient.TextChanged += this.OnUpdate;
        }


        /// <summary>
        /// Displays data in the controls that are children of this dialog.
        /// </summary>
        /// <param name="ReportSource">an xml document being displayed</param>
        /// <param name="ItemID">id of an item to display</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A null document leaves the boxes as they are; they are not cleared.
            if (ReportSource != null)
            {
                // Raised before the Text assignments so that OnUpdate ignores the TextChanged
                // events they fire; it is lowered again at the end.
                this.IsLoadingData = true;

                XmlNode data = ReportSource.SelectSingleNode("CyvaRix/Data/Addresses");
                // If the Addresses element is absent, nothing is loaded and the boxes keep their
                // previous text.
                if (data != null)
                {
                    // Each box is filled from the child element named after its field; for
                    // example, the Permittee child fills txtPermittee.
                    this.txtPermittee.Text = data.SelectNodeTextOrReportError("Permittee");
                    this.txtActivity.Text = data.SelectNodeTextOrReportError("Activity");
                    this.txtRecipient.Text = data.SelectNodeTextOrReportError("Recipient");
                }

                this.IsLoadingData = false;
            }
        }


        /// <summary>
        /// Updates values in the provided document based on user input.
        /// </summary>
        /// <param name="ReportSource">data being edited</param>
        /// <param name="ItemID">id of the item if available</param>
        /// <return>edited data as an xml document</return>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // Each element is written only if it already exists. A missing element is not created,
            // so the text of its box is not saved.
            if (ReportSource != null)
            {
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Addresses/Permittee");
                if (node != null)
                {
                    node.InnerText = this.txtPermittee.Text;
                }

                node = ReportSource.SelectSingleNode("CyvaRix/Data/Addresses/Activity");
                if (node != null)
                {
                    node.InnerText = this.txtActivity.Text;
                }

                node = ReportSource.SelectSingleNode("CyvaRix/Data/Addresses/Recipient");
                if (node != null)
                {
                    node.InnerText = this.txtRecipient.Text;
                }
            }
            // Returns the same instance, edited in place, or null when null was passed in.
            return ReportSource;
        }


        /// <summary>
        /// Clears the controls that are children of this dialog.
        /// </summary>
        public override void Clear()
        {
            // Clear does not raise IsLoadingData, so a box that held text fires TextChanged here
            // and OnUpdate sets IsDirty.
            this.txtPermittee.Text = null;
            this.txtActivity.Text = null;
            this.txtRecipient.Text = null;
        }
 
        /// <summary>
        /// Shared change handler: it marks the dialog dirty only for changes made outside LoadData.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true, if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true; base.Dispose runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtPermittee = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblAddresses = new System.Windows.Forms.Label();
            this.lblPermittee = new System.Windows.Forms.Label();
            this.lblActivity = new System.Windows.Forms.Label();
            this.txtActivity = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblRecipient = new System.Windows.Forms.Label();
            this.txtRecipient = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.SuspendLayout();
            // 
            // txtPermittee
            // 
            this.txtPermittee.AcceptsReturn = true;
            this.txtPermittee.Location = new System.Drawing.Point(20, 89);
            this.txtPermittee.MaxLines = 4;
            this.txtPermittee.Multiline = true;
            this.txtPermittee.Name = "txtPermittee";
            this.txtPermittee.Size = new System.Drawing.Size(318, 60);
            this.txtPermittee.TabIndex = 1;
            // 
            // lblAddresses
            // 
            this.lblAddresses.AutoSize = true;
            this.lblAddresses.Location = new System.Drawing.Point(12, 9);
            this.lblAddresses.Name = "lblAddresses";
            this.lblAddresses.Size = new System.Drawing.Size(56, 13);
            this.lblAddresses.TabIndex = 0;
            this.lblAddresses.Text = "Addresses";
            // 
            // lblPermittee
            // 
            this.lblPermittee.AutoSize = true;
            this.lblPermittee.Location = new System.Drawing.Point(12, 73);
            this.lblPermittee.Name = "lblPermittee";
            this.lblPermittee.Size = new System.Drawing.Size(54, 13);
            this.lblPermittee.TabIndex = 1;
            this.lblPermittee.Text = "Permittee:";
            // 
            // lblActivity
            // 
            this.lblActivity.AutoSize = true;
            this.lblActivity.Location = new System.Drawing.Point(12, 172);
            this.lblActivity.Name = "lblActivity";
            this.lblActivity.Size = new System.Drawing.Size(100, 13);
            this.lblActivity.TabIndex = 2;
            this.lblActivity.Text = "Location of Activity:";
            // 
            // txtActivity
            // 
            this.txtActivity.AcceptsReturn = true;
            this.txtActivity.Location = new System.Drawing.Point(20, 188);
            this.txtActivity.MaxLines = 4;
            this.txtActivity.Multiline = true;
            this.txtActivity.Name = "txtActivity";
            this.txtActivity.Size = new System.Drawing.Size(318, 60);
            this.txtActivity.TabIndex = 2;
            // 
            // lblRecipient
            // 
            this.lblRecipient.AutoSize = true;
            this.lblRecipient.Location = new System.Drawing.Point(12, 271);
            this.lblRecipient.Name = "lblRecipient";
            this.lblRecipient.Size = new System.Drawing.Size(90, 13);
            this.lblRecipient.TabIndex = 3;
            this.lblRecipient.Text = "Report Recipient:";
            // 
            // txtRecipient
            // 
            this.txtRecipient.AcceptsReturn = true;
            this.txtRecipient.Location = new System.Drawing.Point(20, 287);
            this.txtRecipient.MaxLines = 4;
            this.txtRecipient.Multiline = true;
            this.txtRecipient.Name = "txtRecipient";
            this.txtRecipient.Size = new System.Drawing.Size(318, 60);
            this.txtRecipient.TabIndex = 3;
            // 
            // frmAddresses
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.lblRecipient);
            this.Controls.Add(this.txtRecipient);
            this.Controls.Add(this.lblActivity);
            this.Controls.Add(this.txtActivity);
            this.Controls.Add(this.lblPermittee);
            this.Controls.Add(this.lblAddresses);
            this.Controls.Add(this.txtPermittee);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmAddresses";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmAddresses";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
