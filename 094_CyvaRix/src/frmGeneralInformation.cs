/*
 * Shows and edits the general information section, CyvaRix/Data/GeneralInformation, of a report
 * XML document: form title, PI number, permit number, monitoring period in months, monitored
 * location and region. The constructor fills the months list first and then wires every control to
 * OnUpdate, which sets IsDirty unless IsLoadingData is raised. LoadData raises that flag while it
 * copies element text into the controls. UpdateData writes the control text back into existing
 * child elements of the same section. The months box takes either a listed period or free text,
 * and both are stored from its Text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// General Information dialog class
    /// </summary>
    public class frmGeneralInformation : baseReportDialog
    {
        #region - Member vars
        /// <summary>
        /// Designer container; Dispose releases it only when it has been set.
        /// </summary>
        private IContainer components = null;
        private Label lblGeneralInformation;
        private Label lblPINumber;
        private TextBox txtPINumber;
        private Label lblPermitNumber;
        private TextBox txtPermitNumber;
        private Label lblMonitoredLocation;
        private TextBox txtMonitoredLocation;
        private Label lblRegion;
        private Label lblFormTitle;
        private TextBox txtRegion;
        private TextBox txtFormTitle;
        /// <summary>
        /// Editable list: it holds the periods added by LoadMonthsCombo, but the user may also type
        /// another value, which UpdateData saves as typed.
        /// </summary>
        private ComboBox cmbMonths;
        private Label lblMonths;
        #endregion


        /// <summary>
        /// Constructor.
        /// </summary>
        public frmGeneralInformation()
        {
            // This call is required by the designer.
            this.InitializeComponent();

            // Add any constructor code after Initialize call.
            this.LoadMonthsCombo();

            // Handlers are attached only after LoadMonthsCombo, so filling the list cannot mark
            // the dialog dirty.
            this.txtFormTitle.TextChanged += this.OnUpdate;
            this.txtPINumber.TextChanged += this.OnUpdate;
            this.txtPermitNumber.TextChanged += this.OnUpdate;
            // Both events are watched: picking an item raises SelectedIndexChanged, while typing
            // raises only TextChanged.
            this.cmbMonths.SelectedIndexChanged += this.OnUpdate;
            this.cmbMonths.TextChanged += this.OnUpdate;
            this.txtMonitoredLocation.TextChanged += this.OnUpdate;
            this.txtRegion.TextChanged += this.OnUpdate;
        }


        /// <summary>
        /// Displays data in the controls that are children of this dialog.
        /// </summary>
        /// <param name="ReportSource">an xml document being displayed</param>
        /// <param name="ItemID">id of an item to display</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode data = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            // If the GeneralInformation section is missing, nothing is loaded and the controls
            // keep their previous values.
            if (data != null)
            {
                // Raised so that the Text and SelectedItem changes below are ignored by OnUpdate;
                // it is lowered at the end of the block.
                this.IsLoadingData = true;

                string monthsValue = null;
                this.txtFormTitle.Text = data.SelectNodeTextOrReportError("FormTitle");
                this.txtPINumber.Text = data.SelectNodeTextOrReportError("PINumber");
                this.txtPermitNumber.Text = data.SelectNodeTextOrReportError("PermitNumber");
                monthsValue = data.SelectNodeTextOrReportError("Months");
                // Items.Contains compares strings by value, so "6" matches the listed 6, while "4"
                // or " 6" is not found and takes the else branch.
                if (this.cmbMonths.Items.Contains(monthsValue))
                {
                    this.cmbMonths.SelectedItem = monthsValue;
                }
                else
                {
                    // The selection is cleared first so a previously chosen item does not stay
                    // selected. The raw text is then shown as stored; for example, "4" appears in
                    // the box and UpdateData writes it back unchanged.
                    this.cmbMonths.SelectedItem = null;
                    this.cmbMonths.Text = monthsValue;
                }
                this.txtMonitoredLocation.Text = data.SelectNodeTextOrReportError("MonitoredLocation");
                this.txtRegion.Text = data.SelectNodeTextOrReportError("Region");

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
            if (ReportSource != null)
            {
                // Children are looked up relative to the section node once it is found. A missing
                // section or child is skipped and never created.
                XmlNode data = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (data != null)
                {
                    XmlNode node = data.SelectSingleNode("FormTitle");
                    if (node != null)
                    {
                        node.InnerText = this.txtFormTitle.Text;
                    }

                    node = data.SelectSingleNode("PINumber");
                    if (node != null)
                    {
                        node.InnerText = this.txtPINumber.Text;
                    }

                    node = data.SelectSingleNode("PermitNumber");
                    if (node != null)
                    {
                        node.InnerText = this.txtPermitNumber.Text;
                    }

                    node = data.SelectSingleNode("Months");
                    if (node != null)
                    {
                        // Reads Text rather than SelectedItem, so a typed period that is not in
                        // the list is saved as well.
                        node.InnerText = cmbMonths.Text;
                    }

                    node = data.SelectSingleNode("MonitoredLocation");
                    if (node != null)
                    {
                        node.InnerText = this.txtMonitoredLocation.Text;
                    }

                    node = data.SelectSingleNode("Region");
                    if (node != null)
                    {
                        node.InnerText = this.txtRegion.Text;
                    }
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
            // Clear does not raise IsLoadingData, so each change below goes through OnUpdate and
            // may set IsDirty.
            this.txtFormTitle.Text = null;
            this.txtPINumber.Text = null;
            this.txtPermitNumber.Text = null;
            this.cmbMonths.Text = null;
            // Text is cleared first, then index 0 selects the first listed period, "1". After
            // Clear the box shows 1 rather than being blank.
            this.cmbMonths.SelectedIndex = 0;
            this.txtMonitoredLocation.Text = null;
            this.txtRegion.Text = null;
        }


        /// <summary>
        /// Empties the list before adding, so a second call does not duplicate the five periods 1,
        /// 2, 3, 6 and 12.
        /// </summary>
        private void LoadMonthsCombo()
        {
            this.cmbMonths.Items.Clear();
            this.cmbMonths.Items.AddRange(new[] { "1", "2", "3", "6", "12" });
        }


        /// <summary>
        /// Shared change handler for every control; it marks the dialog dirty only for changes made
        /// outside LoadData.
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
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblPINumber = new System.Windows.Forms.Label();
            this.txtPINumber = new System.Windows.Forms.TextBox();
            this.lblPermitNumber = new System.Windows.Forms.Label();
            this.txtPermitNumber = new System.Windows.Forms.TextBox();
            this.lblMonitoredLocation = new System.Windows.Forms.Label();
            this.txtMonitoredLocation = new System.Windows.Forms.TextBox();
            this.lblRegion = new System.Windows.Forms.Label();
            this.lblFormTitle = new System.Windows.Forms.Label();
            this.txtRegion = new System.Windows.Forms.TextBox();
            this.txtFormTitle = new System.Windows.Forms.TextBox();
            this.cmbMonths = new System.Windows.Forms.ComboBox();
            this.lblMonths = new System.Windows.Forms.Label();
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
            // lblPINumber
            // 
            this.lblPINumber.AutoSize = true;
            this.lblPINumber.Location = new System.Drawing.Point(12, 103);
            this.lblPINumber.Name = "lblPINumber";
            this.lblPINumber.Size = new System.Drawing.Size(60, 13);
            this.lblPINumber.TabIndex = 2;
            this.lblPINumber.Text = "PI Number:";
            // 
            // txtPINumber
            // 
            this.txtPINumber.Location = new System.Drawing.Point(20, 119);
            this.txtPINumber.Name = "txtPINumber";
            this.txtPINumber.Size = new System.Drawing.Size(127, 20);
            this.txtPINumber.TabIndex = 2;
            // 
            // lblPermitNumber
            // 
            this.lblPermitNumber.AutoSize = true;
            this.lblPermitNumber.Location = new System.Drawing.Point(12, 152);
            this.lblPermitNumber.Name = "lblPermitNumber";
            this.lblPermitNumber.Size = new System.Drawing.Size(79, 13);
            this.lblPermitNumber.TabIndex = 3;
            this.lblPermitNumber.Text = "Permit Number:";
            // 
            // txtPermitNumber
            // 
            this.txtPermitNumber.Location = new System.Drawing.Point(20, 168);
            this.txtPermitNumber.Name = "txtPermitNumber";
            this.txtPermitNumber.Size = new System.Drawing.Size(182, 20);
            this.txtPermitNumber.TabIndex = 3;
            // 
            // lblMonitoredLocation
            // 
            this.lblMonitoredLocation.AutoSize = true;
            this.lblMonitoredLocation.Location = new System.Drawing.Point(12, 251);
            this.lblMonitoredLocation.Name = "lblMonitoredLocation";
            this.lblMonitoredLocation.Size = new System.Drawing.Size(101, 13);
            this.lblMonitoredLocation.TabIndex = 5;
            this.lblMonitoredLocation.Text = "Monitored Location:";
            // 
            // txtMonitoredLocation
            // 
            this.txtMonitoredLocation.Location = new System.Drawing.Point(20, 267);
            this.txtMonitoredLocation.Name = "txtMonitoredLocation";
            this.txtMonitoredLocation.Size = new System.Drawing.Size(274, 20);
            this.txtMonitoredLocation.TabIndex = 5;
            // 
            // lblRegion
            // 
            this.lblRegion.AutoSize = true;
            this.lblRegion.Location = new System.Drawing.Point(12, 300);
            this.lblRegion.Name = "lblRegion";
            this.lblRegion.Size = new System.Drawing.Size(88, 13);
            this.lblRegion.TabIndex = 6;
            this.lblRegion.Text = "Region / County:";
            // 
            // lblFormTitle
            // 
            this.lblFormTitle.AutoSize = true;
            this.lblFormTitle.Location = new System.Drawing.Point(12, 54);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new System.Drawing.Size(56, 13);
            this.lblFormTitle.TabIndex = 1;
            this.lblFormTitle.Text = "Form Title:";
            // 
            // txtRegion
            // 
            this.txtRegion.Location = new System.Drawing.Point(20, 316);
            this.txtRegion.Name = "txtRegion";
            this.txtRegion.Size = new System.Drawing.Size(303, 20);
            this.txtRegion.TabIndex = 6;
            // 
            // txtFormTitle
            // 
            this.txtFormTitle.Location = new System.Drawing.Point(20, 70);
            this.txtFormTitle.Name = "txtFormTitle";
            this.txtFormTitle.Size = new System.Drawing.Size(340, 20);
            this.txtFormTitle.TabIndex = 1;
            // 
            // cmbMonths
            // 
            this.cmbMonths.FormattingEnabled = true;
            this.cmbMonths.Location = new System.Drawing.Point(20, 217);
            this.cmbMonths.Name = "cmbMonths";
            this.cmbMonths.Size = new System.Drawing.Size(50, 21);
            this.cmbMonths.TabIndex = 4;
            // 
            // lblMonths
            // 
            this.lblMonths.AutoSize = true;
            this.lblMonths.Location = new System.Drawing.Point(12, 201);
            this.lblMonths.Name = "lblMonths";
            this.lblMonths.Size = new System.Drawing.Size(135, 13);
            this.lblMonths.TabIndex = 4;
            this.lblMonths.Text = "Monitoring Period (months):";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.cmbMonths);
            this.Controls.Add(this.lblMonths);
            this.Controls.Add(this.txtFormTitle);
            this.Controls.Add(this.txtRegion);
            this.Controls.Add(this.lblFormTitle);
            this.Controls.Add(this.lblRegion);
            this.Controls.Add(this.txtMonitoredLocation);
            this.Controls.Add(this.lblMonitoredLocation);
            this.Controls.Add(this.txtPermitNumber);
            this.Controls.Add(this.lblPermitNumber);
            this.Controls.Add(this.txtPINumber);
            this.Controls.Add(this.lblPINumber);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
