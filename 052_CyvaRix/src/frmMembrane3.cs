/*
 * Edits the Column 3 membrane settings of a report: a membrane number plus three
 * facility/location/parameter selections held as FLP objects. LoadData fills the fields and boxes
 * from the C3.* children of CyvaRix/Data/Reporting, and UpdateData copies the fields back into
 * those same elements of the given document. Clicking a read-only FLP box opens a selection
 * through GetFLP and, when a selection comes back, stores it and shows its text. OnUpdate turns
 * each text change into IsDirty, except during LoadData, and Clear resets both the boxes and the
 * three selections.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>Membrane Turbidity Interface for Column 3.</summary>
    public class frmMembrane3 : ZendeLia.baseReportDialog
    {
        // Constructor
        // //////////////////////////////////////////////////////////////////////

        /// <summary>Column 3 Dialog</summary>
        public frmMembrane3()
        {
            // The controls exist only after this call, so the subscriptions below must follow it,
            // and the designer's setup therefore fires no OnUpdate.
            InitializeComponent();

            // One shared handler for the membrane box and the three FLP boxes, so every text
            // change, typed or assigned, is treated the same way.
            txtMembraneNumber.TextChanged       += new EventHandler(OnUpdate);
            atbTotalHoursFLP.TextChanged        += new EventHandler(OnUpdate);
            atbTurbidityFLP.TextChanged         += new EventHandler(OnUpdate);
            atbResultsFLP.TextChanged           += new EventHandler(OnUpdate);
        }

        // Public Methods
        // //////////////////////////////////////////////////////////////////////

        /// <summary>Load Data</summary>
        /// <param name="ReportSource">Report Configuration XML</param>
        /// <param name="ItemID">Current ItemID</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A null document leaves the dialog and IsLoadingData untouched.
            if (ReportSource != null)
            {
                // Suppresses dirty tracking while the boxes are filled from the document; without
                // it every load would mark the report as edited.
                IsLoadingData = true;
                XmlNode xReporting = null;
                xReporting = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                // Without a Reporting node no element is read and the controls keep their previous
                // contents.
                if (xReporting != null)
                {
                    txtMembraneNumber.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xReporting, "C3.Membrane");

                    string strFacName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xReporting, "C3.HoursFacName");
                    string strLocName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xReporting, "C3.HoursLocName");
                    string strParName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xReporting, "C3.HoursParName");
                    // For example, the elements C3.HoursFacName, C3.HoursLocName and
                    // C3.HoursParName become one FLP; the box only shows its ToString form, and
                    // the field is what UpdateData saves.
                    _flpTotalHours = new ZendeLia.FLP(strFacName, strLocName, strParName);
                    atbTotalHoursFLP.Text = _flpTotalHours.ToString();

                    strFacName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xReporting, "C3.TurbidityFacName");
                    strLocName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xReporting, "C3.TurbidityLocName");
                    strParName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xReporting, "C3.TurbidityParName");
                    _flpTurbidity = new ZendeLia.FLP(strFacName, strLocName, strParName);
                    atbTurbidityFLP.Text = _flpTurbidity.ToString();

                    strFacName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xReporting, "C3.ResultsFacName");
                    strLocName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xReporting, "C3.ResultsLocName");
                    strParName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xReporting, "C3.ResultsParName");
                    _flpResults = new ZendeLia.FLP(strFacName, strLocName, strParName);
                    atbResultsFLP.Text = _flpResults.ToString();
                }
                // Tracking resumes only after all four boxes are set.
                IsLoadingData = false;
            }
        }

        /// <summary>Update Data</summary>
        /// <param name="ReportSource">Report Configuration XML</param>
        /// <param name="ItemID">Current ItemID</param>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // The given document is modified in place and the same instance is returned; a null
            // document is returned as null.
            if (ReportSource != null)
            {
                XmlNode xReporting = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (xReporting != null)
                {
                    // Each element is written only if it already exists, so a document lacking one
                    // of the C3.* elements is neither extended nor rejected.
                    XmlNode xMembrane = xReporting.SelectSingleNode("C3.Membrane");
                    if (xMembrane != null)
                        xMembrane.InnerText = txtMembraneNumber.Text;

                    // The values come from the _flp fields, not from the read-only display text,
                    // so the text is never parsed back into names.
                    XmlNode xFacName = xReporting.SelectSingleNode("C3.HoursFacName");
                    if (xFacName != null)
                        xFacName.InnerText = _flpTotalHours.FacName;

                    XmlNode xLocName = xReporting.SelectSingleNode("C3.HoursLocName");
                    if (xLocName != null)
                        xLocName.InnerText = _flpTotalHours.LocName;

                    XmlNode xParName = xReporting.SelectSingleNode("C3.HoursParName");
                    if (xParName != null)
                        xParName.InnerText = _flpTotalHours.ParName;

                    xFacName = xReporting.SelectSingleNode("C3.TurbidityFacName");
                    if (xFacName != null)
                        xFacName.InnerText = _flpTurbidity.FacName;

                    xLocName = xReporting.SelectSingleNode("C3.TurbidityLocName");
                    if (xLocName != null)
                        xLocName.InnerText = _flpTurbidity.LocName;

                    xParName = xReporting.SelectSingleNode("C3.TurbidityParName");
                    if (xParName != null)
                        xParName.InnerText = _flpTurbidity.ParName;

                    xFacName = xReporting.SelectSingleNode("C3.ResultsFacName");
                    if (xFacName != null)
                        xFacName.InnerText = _flpResults.FacName;

                    xLocName = xReporting.SelectSingleNode("C3.ResultsLocName");
                    if (xLocName != null)
                        xLocName.InnerText = _flpResults.LocName;

                    xParName = xReporting.SelectSingleNode("C3.ResultsParName");
                    if (xParName != null)
                        xParName.InnerText = _flpResults.ParName;
                }
            }
            return ReportSource;
        }

        // Protected / Private Methods
        // //////////////////////////////////////////////////////////////////////

        /// <summary>Configure Button Clicked for atbTotalHoursFLP</summary>
        /// <param name="sender">The button that was clicked.</param>
        /// <param name="e">Base Event Arguement.</param>
        private void atbTotalHoursFLP_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP is given the current selection; when it returns null nothing changes, so
            // dismissing the choice keeps the previous selection.
            ZendeLia.FLP flp = GetFLP(_flpTotalHours, false, true);
            // The object cast forces a reference comparison, so no equality operator defined on
            // FLP takes part in the null test.
            if ((object)flp != null)
            {
                _flpTotalHours = flp;
                // This assignment raises TextChanged, and outside a load OnUpdate then marks the
                // dialog dirty.
                atbTotalHoursFLP.Text = flp.ToString();
            }
        }

        /// <summary>Configure Button Clicked for atbTurbidityFLP</summary>
        /// <param name="sender">The button that was clicked.</param>
        /// <param name="e">Base Event Arguement.</param>
        private void atbTurbidityFLP_OnButtonClick(object sender, EventArgs e)
        {
            ZendeLia.FLP flp = GetFLP(_flpTurbidity, false, true);
            if ((object)flp != null)
            {
                _flpTurbidity = flp;
                atbTurbidityFLP.Text = flp.ToString();
            }
        }

        /// <summary>Configure Button Clicked for atbResultsFLP</summary>
        /// <param name="sender">The button that was clicked.</param>
        /// <param name="e">Base Event Arguement.</param>
        private void atbResultsFLP_OnButtonClick(object sender, EventArgs e)
        {
            ZendeLia.FLP flp = GetFLP(_flpResults, false, true);
            if ((object)flp != null)
            {
                _flpResults = flp;
                atbResultsFLP.Text = flp.ToString();
            }
        }

        /// <summary>Clears the dialog box back to initial configuration, before
        /// loading any data from an existing report.</summary>
        public override void Clear()
        {
            // Unlike LoadData, this replaces each selection with a parameterless FLP, so a later
            // UpdateData writes that object's names instead of the last loaded ones.
            _flpTotalHours = new ZendeLia.FLP();
            _flpTurbidity = new ZendeLia.FLP();
            _flpResults = new ZendeLia.FLP();
            // Each box whose text actually changes raises TextChanged; whether that sets IsDirty
            // depends on IsLoadingData when Clear runs.
            txtMembraneNumber.Text = null;
            atbTotalHoursFLP.Text = null;
            atbTurbidityFLP.Text = null;
            atbResultsFLP.Text = null;
        }

        /// <summary>Track updates on controls.</summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            // Sets the flag for any change made outside LoadData; nothing in this class resets it.
            if (!IsLoadingData)
                IsDirty = true;
        }

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in the shown InitializeComponent, so this check keeps
            // the call off a null container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs whether or not disposing is true, so the form's own resources are
            // released either way.
            base.Dispose(disposing);
        }

        /// <summary>Required method for Designer support - do not modify the contents
        /// of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.lblHeading = new System.Windows.Forms.Label();
            this.txtMembraneNumber = new System.Windows.Forms.TextBox();
            this.lblMembraneNumber = new System.Windows.Forms.Label();
            this.atbTotalHoursFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblTotalHoursFLP = new System.Windows.Forms.Label();
            this.atbTurbidityFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblTurbidityFLP = new System.Windows.Forms.Label();
            this.atbResultsFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblResultsFLP = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.Location = new System.Drawing.Point(12, 9);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(51, 13);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "Column 3";
            // 
            // txtMembraneNumber
            // 
            this.txtMembraneNumber.Location = new System.Drawing.Point(107, 67);
            this.txtMembraneNumber.Name = "txtMembraneNumber";
            this.txtMembraneNumber.Size = new System.Drawing.Size(50, 20);
            this.txtMembraneNumber.TabIndex = 0;
            // 
            // lblMembraneNumber
            // 
            this.lblMembraneNumber.AutoSize = true;
            this.lblMembraneNumber.Location = new System.Drawing.Point(17, 70);
            this.lblMembraneNumber.Name = "lblMembraneNumber";
            this.lblMembraneNumber.Size = new System.Drawing.Size(80, 13);
            this.lblMembraneNumber.TabIndex = 0;
            this.lblMembraneNumber.Text = "Membrane No.:";
            // 
            // atbTotalHoursFLP
            // 
            this.atbTotalHoursFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbTotalHoursFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbTotalHoursFLP.Location = new System.Drawing.Point(25, 126);
            this.atbTotalHoursFLP.Name = "atbTotalHoursFLP";
            this.atbTotalHoursFLP.ReadOnly = true;
            this.atbTotalHoursFLP.Size = new System.Drawing.Size(340, 20);
            this.atbTotalHoursFLP.TabIndex = 1;
            this.atbTotalHoursFLP.Click += new System.EventHandler(this.atbTotalHoursFLP_OnButtonClick);
            // 
            // lblTotalHoursFLP
            // 
            this.lblTotalHoursFLP.AutoSize = true;
            this.lblTotalHoursFLP.Location = new System.Drawing.Point(17, 110);
            this.lblTotalHoursFLP.Name = "lblTotalHoursFLP";
            this.lblTotalHoursFLP.Size = new System.Drawing.Size(226, 13);
            this.lblTotalHoursFLP.TabIndex = 1;
            this.lblTotalHoursFLP.Text = "Total Hours Filter (Facility:Location:Parameter):";
            // 
            // atbTurbidityFLP
            // 
            this.atbTurbidityFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbTurbidityFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbTurbidityFLP.Location = new System.Drawing.Point(25, 185);
            this.atbTurbidityFLP.Name = "atbTurbidityFLP";
            this.atbTurbidityFLP.ReadOnly = true;
            this.atbTurbidityFLP.Size = new System.Drawing.Size(340, 20);
            this.atbTurbidityFLP.TabIndex = 2;
            this.atbTurbidityFLP.Click += new System.EventHandler(this.atbTurbidityFLP_OnButtonClick);
            // 
            // lblTurbidityFLP
            // 
            this.lblTurbidityFLP.AutoSize = true;
            this.lblTurbidityFLP.Location = new System.Drawing.Point(17, 169);
            this.lblTurbidityFLP.Name = "lblTurbidityFLP";
            this.lblTurbidityFLP.Size = new System.Drawing.Size(265, 13);
            this.lblTurbidityFLP.TabIndex = 2;
            this.lblTurbidityFLP.Text = "Maximum Turbidity (NTU) (Facility:Location:Parameter):";
            // 
            // atbResultsFLP
            // 
            this.atbResultsFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbResultsFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbResultsFLP.Location = new System.Drawing.Point(25, 244);
            this.atbResultsFLP.Name = "atbResultsFLP";
            this.atbResultsFLP.ReadOnly = true;
            this.atbResultsFLP.Size = new System.Drawing.Size(340, 20);
            this.atbResultsFLP.TabIndex = 3;
            this.atbResultsFLP.Click += new System.EventHandler(this.atbResultsFLP_OnButtonClick);
            // 
            // lblResultsFLP
            // 
            this.lblResultsFLP.AutoSize = true;
            this.lblResultsFLP.Location = new System.Drawing.Point(17, 228);
            this.lblResultsFLP.Name = "lblResultsFLP";
            this.lblResultsFLP.Size = new System.Drawing.Size(340, 13);
            this.lblResultsFLP.TabIndex = 3;
            this.lblResultsFLP.Text = "Number of Hours Results were Recorded (Facility:Location:Parameter):";
            // 
            // frmMembrane3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.atbResultsFLP);
            this.Controls.Add(this.lblResultsFLP);
            this.Controls.Add(this.atbTurbidityFLP);
            this.Controls.Add(this.lblTurbidityFLP);
            this.Controls.Add(this.atbTotalHoursFLP);
            this.Controls.Add(this.lblTotalHoursFLP);
            this.Controls.Add(this.txtMembraneNumber);
            this.Controls.Add(this.lblMembraneNumber);
            this.Controls.Add(this.lblHeading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmMembrane3";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmMembrane3";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Private Variable Declarations

        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>Heading</summary>
        private System.Windows.Forms.Label lblHeading;
        /// <summary>Membrane Number</summary>
        private TextBox txtMembraneNumber;
        /// <summary>Label for txtMembraneNumber</summary>
        private Label lblMembraneNumber;

        /// <summary>Configuration for the Total Hours FLP.</summary>
        private ZendeLia.ZendeLiaTextBox atbTotalHoursFLP;
        /// <summary>Label for atbTotalHoursFLP.</summary>
        private Label lblTotalHoursFLP;
        /// <summary>
        /// Selection behind atbTotalHoursFLP; the parameterless FLP gives UpdateData something to
        /// read before LoadData or a click has replaced it, and Clear restores that state.
        /// </summary>
        private ZendeLia.FLP _flpTotalHours = new ZendeLia.FLP();

        /// <summary>Configuration for the Turbidity FLP.</summary>
        private ZendeLia.ZendeLiaTextBox atbTurbidityFLP;
        /// <summary>Label for atbTurbidityFLP.</summary>
        private Label lblTurbidityFLP;
        /// <summary>
        /// Selection behind atbTurbidityFLP, replaced by LoadData, atbTurbidityFLP_OnButtonClick
        /// and Clear.
        /// </summary>
        private ZendeLia.FLP _flpTurbidity = new ZendeLia.FLP();

        /// <summary>Configuration for the Results FLP.</summary>
        private ZendeLia.ZendeLiaTextBox atbResultsFLP;
        /// <summary>Label for atbResultsFLP.</summary>
        private Label lblResultsFLP;
        /// <summary>
        /// Selection behind atbResultsFLP; its three names end up in the C3.ResultsFacName,
        /// C3.ResultsLocName and C3.ResultsParName elements.
        /// </summary>
        private ZendeLia.FLP _flpResults = new ZendeLia.FLP();

        #endregion Private Variable Declarations
    }
}
