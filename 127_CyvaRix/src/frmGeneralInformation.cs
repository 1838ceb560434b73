/*
 * Edits the General Information section of a report held as XML, mapping the ReportName, Facility,
 * Header and BeginningPageNumber children of CyvaRix/Data/GeneralInformation to three text boxes
 * and a numeric spin box. LoadData fills the controls under IsLoadingData so that their change
 * events, all routed to OnUpdate, do not set IsDirty; later user edits do. UpdateData writes the
 * current values back into whichever of those children exist and returns the same document, and
 * Clear resets each input control to empty or zero.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// General Information dialog window
    /// </summary>
    public class frmGeneralInformation : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblReportName;
        private System.Windows.Forms.TextBox txtReportName;
        private System.Windows.Forms.Label lblFacility;
        private System.Windows.Forms.TextBox txtFacility;
        private System.Windows.Forms.Label lblHeader;
        private ZendeLiaTextBoxMultiLineLimit txtHeader;
        private System.Windows.Forms.Label lblBeginningPageNum;
        private System.Windows.Forms.Label lblBlankForDefault;
        /// <summary>
        /// Minimum, Maximum and DecimalPlaces are never set, so the control keeps the NumericUpDown
        /// defaults of 0 to 100 with no decimal places; zero is the value the form labels as the
        /// default.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nupdnBeginningPageNum;

        /// <summary>
        /// Constructor
        /// </summary>
        public frmGeneralInformation()
        {
            InitializeComponent();
            // Hooked up after InitializeComponent so the designer's property settings do not reach
            // OnUpdate.
            txtReportName.TextChanged += new System.EventHandler(OnUpdate);
            txtFacility.TextChanged += new System.EventHandler(OnUpdate);
            txtHeader.TextChanged += new System.EventHandler(OnUpdate);
            nupdnBeginningPageNum.ValueChanged += new System.EventHandler(OnUpdate);

        }

        /// <summary>
        /// Called when the report object needs to load the data for this dialog.
        /// </summary>
        /// <param name="ReportSource"></param>
        /// <param name="ItemID"></param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (node != null)
            {
                // Set before any control is assigned, since each assignment raises TextChanged or
                // ValueChanged and would otherwise mark the freshly loaded dialog dirty.
                IsLoadingData = true;
                txtReportName.Text = node.SelectNodeTextOrReportError("ReportName");
                txtFacility.Text = node.SelectNodeTextOrReportError("Facility");
                txtHeader.Text = node.SelectNodeTextOrReportError("Header");
                // With the default 0 to 100 range, a stored "250" is shown as 100 and "-3" as 0
                // after the clamp below, and a later UpdateData writes that clamped number back in
                // place of the original text.
                string txt = node.SelectNodeTextOrReportError("BeginningPageNumber");
                // TryParse leaves numeric at 0 when the text is not a whole number, so "", "abc"
                // or "3.5" load as page 0, while "7" loads as 7.
                int numeric = 0;
                Int32.TryParse(txt, out numeric);
                // The NumericUpDown range is left at its designer default, and setting Value
                // outside that range throws ArgumentOutOfRangeException, so the value is first
                // held within that range.
                nupdnBeginningPageNum.Value = Math.Min(Math.Max((decimal)numeric, nupdnBeginningPageNum.Minimum), nupdnBeginningPageNum.Maximum);
                // Cleared only after every control is set, so user edits from here on mark the
                // dialog dirty.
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
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (node != null)
                {
                    XmlNode childnode;
                    childnode = node.SelectSingleNode("ReportName");
                    // Missing children are skipped rather than created, so a document lacking one
                    // of them keeps that gap and the matching control's value is not saved.
                    if (childnode != null)
                    {
                        childnode.InnerText = txtReportName.Text;
                    }
                    childnode = node.SelectSingleNode("Facility");
                    if (childnode != null)
                    {
                        childnode.InnerText = txtFacility.Text;
                    }
                    childnode = node.SelectSingleNode("Header");
                    if (childnode != null)
                    {
                        childnode.InnerText = txtHeader.Text;
                    }
                    childnode = node.SelectSingleNode("BeginningPageNumber");
                    if (childnode != null)
                    {
                        // Written with decimal.ToString, so a loaded value such as 12 is saved as
                        // "12", the form that LoadData's TryParse reads back.
                        childnode.InnerText = nupdnBeginningPageNum.Value.ToString(); ;
                    }
                }
            }
            // Returns the caller's document, edited in place.
            return ReportSource;
        }

        /// <summary>
        /// Called when we need to clear the dialog window
        /// </summary>
        public override void Clear()
        {
            txtReportName.Text = "";
            txtFacility.Text = "";
            txtHeader.Text = "";
            // Zero lies inside the default range, so this assignment cannot throw; like the text
            // resets, it runs without IsLoadingData and so can set IsDirty.
            nupdnBeginningPageNum.Value = 0;
        }

        /// <summary>
        /// User updated but still dirty
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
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
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblReportName = new System.Windows.Forms.Label();
            this.txtReportName = new System.Windows.Forms.TextBox();
            this.lblFacility = new System.Windows.Forms.Label();
            this.txtFacility = new System.Windows.Forms.TextBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtHeader = new ZendeLiaTextBoxMultiLineLimit();
            this.lblBeginningPageNum = new System.Windows.Forms.Label();
            this.lblBlankForDefault = new System.Windows.Forms.Label();
            this.nupdnBeginningPageNum = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnBeginningPageNum)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGeneralInformation
            // 
            this.lblGeneralInformation.AutoSize = true;
            this.lblGeneralInformation.Location = new System.Drawing.Point(12, 9);
            this.lblGeneralInformation.Name = "lblGeneralInformation";
            this.lblGeneralInformation.Size = new System.Drawing.Size(99, 13);
            this.lblGeneralInformation.TabIndex = 0;
            this.lblGeneralInformation.Text = "General Information";
            // 
            // lblReportName
            // 
            this.lblReportName.AutoSize = true;
            this.lblReportName.Location = new System.Drawing.Point(15, 40);
            this.lblReportName.Name = "lblReportName";
            this.lblReportName.Size = new System.Drawing.Size(73, 13);
            this.lblReportName.TabIndex = 1;
            this.lblReportName.Text = "Report Name:";
            // 
            // txtReportName
            // 
            this.txtReportName.Location = new System.Drawing.Point(23, 56);
            this.txtReportName.Name = "txtReportName";
            this.txtReportName.Size = new System.Drawing.Size(150, 20);
            this.txtReportName.TabIndex = 1;
            // 
            // lblFacility
            // 
            this.lblFacility.AutoSize = true;
            this.lblFacility.Location = new System.Drawing.Point(15, 84);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Size = new System.Drawing.Size(42, 13);
            this.lblFacility.TabIndex = 6;
            this.lblFacility.Text = "Facility:";
            // 
            // txtFacility
            // 
            this.txtFacility.Location = new System.Drawing.Point(23, 100);
            this.txtFacility.Name = "txtFacility";
            this.txtFacility.Size = new System.Drawing.Size(150, 20);
            this.txtFacility.TabIndex = 6;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(15, 128);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(45, 13);
            this.lblHeader.TabIndex = 7;
            this.lblHeader.Text = "Header:";
            // 
            // txtHeader
            // 
            this.txtHeader.AcceptsReturn = true;
            this.txtHeader.Location = new System.Drawing.Point(23, 144);
            this.txtHeader.MaxLines = 4;
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(150, 60);
            this.txtHeader.TabIndex = 7;
            // 
            // lblBeginningPageNum
            // 
            this.lblBeginningPageNum.AutoSize = true;
            this.lblBeginningPageNum.Location = new System.Drawing.Point(15, 215);
            this.lblBeginningPageNum.Name = "lblBeginningPageNum";
            this.lblBeginningPageNum.Size = new System.Drawing.Size(95, 13);
            this.lblBeginningPageNum.TabIndex = 10;
            this.lblBeginningPageNum.Text = "Beginning Page #:";
            // 
            // lblBlankForDefault
            // 
            this.lblBlankForDefault.AutoSize = true;
            this.lblBlankForDefault.Location = new System.Drawing.Point(20, 228);
            this.lblBlankForDefault.Name = "lblBlankForDefault";
            this.lblBlankForDefault.Size = new System.Drawing.Size(83, 13);
            this.lblBlankForDefault.TabIndex = 11;
            this.lblBlankForDefault.Text = "(zero for default)";
            // 
            // nupdnBeginningPageNum
            // 
            this.nupdnBeginningPageNum.Location = new System.Drawing.Point(123, 213);
            this.nupdnBeginningPageNum.Name = "nupdnBeginningPageNum";
            this.nupdnBeginningPageNum.Size = new System.Drawing.Size(50, 20);
            this.nupdnBeginningPageNum.TabIndex = 12;
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnBeginningPageNum);
            this.Controls.Add(this.lblBlankForDefault);
            this.Controls.Add(this.lblBeginningPageNum);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.txtFacility);
            this.Controls.Add(this.lblFacility);
            this.Controls.Add(this.txtReportName);
            this.Controls.Add(this.lblReportName);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnBeginningPageNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
