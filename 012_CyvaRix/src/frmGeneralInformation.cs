/*
 * Edits the general information block of the report XML: permittee name, address, facility,
 * location, county, office, report frequency and program. The constructor fills the office and
 * report frequency combos from rptFloridaDMRA lists and wires every input to OnUpdate. LoadData
 * copies each child of CyvaRix/Data/GeneralInformation into its control while IsLoadingData is
 * raised. UpdateData writes the controls' text back into the children that exist. Stored office or
 * frequency values missing from the lists still appear as free text and are saved back unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmGeneralInformation : baseReportDialog
    {
        #region Class Variables

        private IContainer components;
        private Label lblGeneralInformation;
        private Label lblName;
        private TextBox txtPermittee;
        private Label lblAddress;
        private ZendeLiaTextBoxMultiLineLimit txtAddress;
        private Label lblFacility;
        private TextBox txtFacility;
        private Label lblLocation;
        private ZendeLiaTextBoxMultiLineLimit txtLocation;
        private Label lblProgram;
        private TextBox txtProgram;
        private TextBox txtCounty;
        private Label lblCounty;
        private Label lblOffice;
        private ComboBox cmbReportFrequency;
        private Label lblReportFrequency;
        private ComboBox cmbOffice;
        #endregion

        #region Helper Subs

        public frmGeneralInformation()
        {
            InitializeComponent();

            LoadOfficeCombo();
            LoadReportFrequencyCombo();

            this.txtPermittee.TextChanged += new EventHandler(OnUpdate);
            this.txtAddress.TextChanged += new EventHandler(OnUpdate);
            this.txtFacility.TextChanged += new EventHandler(OnUpdate);
            this.txtLocation.TextChanged += new EventHandler(OnUpdate);
            this.txtCounty.TextChanged += new EventHandler(OnUpdate);
            this.txtProgram.TextChanged += new EventHandler(OnUpdate);
            // Each combo is wired to both events so that picking from the list and typing both
            // mark the form dirty; both can fire for a single pick, which only sets the flag
            // again.
            this.cmbOffice.SelectionChangeCommitted += new EventHandler(OnUpdate);
            this.cmbOffice.TextChanged += new EventHandler(OnUpdate);
            this.cmbReportFrequency.SelectionChangeCommitted += new EventHandler(OnUpdate);
            this.cmbReportFrequency.TextChanged += new EventHandler(OnUpdate);
        }

        #endregion


        #region IDataEntryForm Members

        /// <summary>
        /// ItemID is not used. ReportSource must not be null, because SelectSingleNode is called on
        /// it without a check.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            //
            // Fill the details.
            XmlNode xmlPointer = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            // When the block is absent, the controls keep their previous values and the flag is
            // never raised.
            if (xmlPointer != null)
            {
                this.IsLoadingData = true;

                this.txtPermittee.Text = xmlPointer.SelectNodeTextOrReportError("Name");
                this.txtAddress.Text = xmlPointer.SelectNodeTextOrReportError("Address");
                this.txtFacility.Text = xmlPointer.SelectNodeTextOrReportError("Facility");
                this.txtLocation.Text = xmlPointer.SelectNodeTextOrReportError("Location");
                this.txtCounty.Text = xmlPointer.SelectNodeTextOrReportError("County");
                var office = xmlPointer.SelectNodeTextOrReportError("Office");
                // A value found in the list is selected. Otherwise the selection is cleared first
                // and the text is set afterwards, because clearing the selection last would blank
                // the text again. For example, a stored office "X" that is not in Offices leaves
                // no item selected and shows "X".
                if (this.cmbOffice.Items.Contains(office))
                    this.cmbOffice.SelectedItem = office;
                else
                {
                    this.cmbOffice.SelectedItem = null;
                    this.cmbOffice.Text = office;
                }

                var rf = xmlPointer.SelectNodeTextOrReportError("ReportFrequency");
                if (this.cmbReportFrequency.Items.Contains(rf))
                    this.cmbReportFrequency.SelectedItem = rf;
                else
                {
                    this.cmbReportFrequency.SelectedItem = null;
                    this.cmbReportFrequency.Text = rf;
                }

                this.txtProgram.Text = xmlPointer.SelectNodeTextOrReportError("Program");

                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// ItemID is ignored, and only existing child nodes are written. The same document passed
        /// in is changed and returned, and a null ReportSource returns null.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if(ReportSource != null)
            {
                // Get the general information element.
                XmlNode xmlPointer = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (xmlPointer != null)
                {
                    // Get the individual element to update.
                    XmlNode node = xmlPointer.SelectSingleNode("Name");
                    if (node != null)
                    {
                        node.InnerText = this.txtPermittee.Text;
                    }

                    node = xmlPointer.SelectSingleNode("Address");
                    if (node != null)
                    {
                        node.InnerText = this.txtAddress.Text;
                    }

                    node = xmlPointer.SelectSingleNode("Facility");
                    if (node != null)
                    {
                        node.InnerText = this.txtFacility.Text;
                    }

                    node = xmlPointer.SelectSingleNode("Location");
                    if (node != null)
                    {
                        node.InnerText = this.txtLocation.Text;
                    }

                    node = xmlPointer.SelectSingleNode("County");
                    if (node != null)
                    {
                        node.InnerText = this.txtCounty.Text;
                    }

                    node = xmlPointer.SelectSingleNode("Office");
                    if (node != null)
                    {
                        // Text is saved rather than SelectedItem, so a typed value not in the list
                        // is kept.
                        node.InnerText = this.cmbOffice.Text;
                    }

                    node = xmlPointer.SelectSingleNode("ReportFrequency");
                    if (node != null)
                    {
                        node.InnerText = this.cmbReportFrequency.Text;
                    }

                    node = xmlPointer.SelectSingleNode("Program");
                    if (node != null)
                    {
                        node.InnerText = this.txtProgram.Text;
                    }
                }
            }

            return ReportSource;
        }

        #endregion

        #region Protected Subs

        /// <summary>
        /// Only five text boxes are cleared; county, office and report frequency keep their values.
        /// IsLoadingData is not raised, so these changes can set IsDirty.
        /// </summary>
        public override void Clear()
        {
            this.txtPermittee.Text = null;
            this.txtAddress.Text = null;
            this.txtFacility.Text = null;
            this.txtLocation.Text = null;
            this.txtProgram.Text = null;
        }
        #endregion

        #region Subs

        private void LoadOfficeCombo()
        {
            this.cmbOffice.Items.Clear();
            // Items are replaced rather than appended, so the list holds only the Offices entries.
            this.cmbOffice.Items.AddRange(rptFloridaDMRA.Offices);
        }

        private void LoadReportFrequencyCombo()
        {
            this.cmbReportFrequency.Items.Clear();
            this.cmbReportFrequency.Items.AddRange(rptFloridaDMRA.ReportFrequencies);
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Records a change only outside LoadData; nothing is written to the XML until UpdateData
        /// runs.
        /// </summary>
        void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned by InitializeComponent, so only base.Dispose does any
            // work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtPermittee = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblFacility = new System.Windows.Forms.Label();
            this.txtFacility = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblProgram = new System.Windows.Forms.Label();
            this.txtProgram = new System.Windows.Forms.TextBox();
            this.txtCounty = new System.Windows.Forms.TextBox();
            this.lblCounty = new System.Windows.Forms.Label();
            this.lblOffice = new System.Windows.Forms.Label();
            this.cmbReportFrequency = new System.Windows.Forms.ComboBox();
            this.lblReportFrequency = new System.Windows.Forms.Label();
            this.cmbOffice = new System.Windows.Forms.ComboBox();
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
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(15, 40);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(85, 13);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Permittee Name:";
            // 
            // txtPermittee
            // 
            this.txtPermittee.Location = new System.Drawing.Point(23, 56);
            this.txtPermittee.Name = "txtPermittee";
            this.txtPermittee.Size = new System.Drawing.Size(320, 20);
            this.txtPermittee.TabIndex = 2;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(15, 89);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(48, 13);
            this.lblAddress.TabIndex = 3;
            this.lblAddress.Text = "Address:";
            // 
            // txtAddress
            // 
            this.txtAddress.AcceptsReturn = true;
            this.txtAddress.Location = new System.Drawing.Point(23, 105);
            this.txtAddress.MaxLines = 2;
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(320, 40);
            this.txtAddress.TabIndex = 4;
            // 
            // lblFacility
            // 
            this.lblFacility.AutoSize = true;
            this.lblFacility.Location = new System.Drawing.Point(15, 158);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Size = new System.Drawing.Size(42, 13);
            this.lblFacility.TabIndex = 5;
            this.lblFacility.Text = "Facility:";
            // 
            // txtFacility
            // 
            this.txtFacility.Location = new System.Drawing.Point(23, 174);
            this.txtFacility.Name = "txtFacility";
            this.txtFacility.Size = new System.Drawing.Size(320, 20);
            this.txtFacility.TabIndex = 6;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(15, 207);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(51, 13);
            this.lblLocation.TabIndex = 7;
            this.lblLocation.Text = "Location:";
            // 
            // txtLocation
            // 
            this.txtLocation.AcceptsReturn = true;
            this.txtLocation.Location = new System.Drawing.Point(23, 223);
            this.txtLocation.MaxLines = 2;
            this.txtLocation.Multiline = true;
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(320, 40);
            this.txtLocation.TabIndex = 8;
            // 
            // lblProgram
            // 
            this.lblProgram.AutoSize = true;
            this.lblProgram.Location = new System.Drawing.Point(15, 435);
            this.lblProgram.Name = "lblProgram";
            this.lblProgram.Size = new System.Drawing.Size(49, 13);
            this.lblProgram.TabIndex = 15;
            this.lblProgram.Text = "Program:";
            // 
            // txtProgram
            // 
            this.txtProgram.Location = new System.Drawing.Point(23, 451);
            this.txtProgram.Name = "txtProgram";
            this.txtProgram.Size = new System.Drawing.Size(200, 20);
            this.txtProgram.TabIndex = 16;
            // 
            // txtCounty
            // 
            this.txtCounty.Location = new System.Drawing.Point(23, 292);
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.Size = new System.Drawing.Size(320, 20);
            this.txtCounty.TabIndex = 10;
            // 
            // lblCounty
            // 
            this.lblCounty.AutoSize = true;
            this.lblCounty.Location = new System.Drawing.Point(15, 276);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(43, 13);
            this.lblCounty.TabIndex = 9;
            this.lblCounty.Text = "County:";
            // 
            // lblOffice
            // 
            this.lblOffice.AutoSize = true;
            this.lblOffice.Location = new System.Drawing.Point(15, 325);
            this.lblOffice.Name = "lblOffice";
            this.lblOffice.Size = new System.Drawing.Size(38, 13);
            this.lblOffice.TabIndex = 11;
            this.lblOffice.Text = "Office:";
            // 
            // cmbReportFrequency
            // 
            this.cmbReportFrequency.FormattingEnabled = true;
            this.cmbReportFrequency.Location = new System.Drawing.Point(23, 401);
            this.cmbReportFrequency.Name = "cmbReportFrequency";
            this.cmbReportFrequency.Size = new System.Drawing.Size(148, 21);
            this.cmbReportFrequency.TabIndex = 14;
            // 
            // lblReportFrequency
            // 
            this.lblReportFrequency.AutoSize = true;
            this.lblReportFrequency.Location = new System.Drawing.Point(15, 385);
            this.lblReportFrequency.Name = "lblReportFrequency";
            this.lblReportFrequency.Size = new System.Drawing.Size(95, 13);
            this.lblReportFrequency.TabIndex = 13;
            this.lblReportFrequency.Text = "Report Frequency:";
            // 
            // cmbOffice
            // 
            this.cmbOffice.FormattingEnabled = true;
            this.cmbOffice.Location = new System.Drawing.Point(23, 341);
            this.cmbOffice.Name = "cmbOffice";
            this.cmbOffice.Size = new System.Drawing.Size(148, 21);
            this.cmbOffice.TabIndex = 12;
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.cmbOffice);
            this.Controls.Add(this.lblReportFrequency);
            this.Controls.Add(this.cmbReportFrequency);
            this.Controls.Add(this.lblOffice);
            this.Controls.Add(this.txtCounty);
            this.Controls.Add(this.lblCounty);
            this.Controls.Add(this.txtProgram);
            this.Controls.Add(this.lblProgram);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.txtFacility);
            this.Controls.Add(this.lblFacility);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txtPermittee);
            this.Controls.Add(this.lblName);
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
