/*
 * Edits nine general-information values of a report, held as child elements of
 * CyvaRix/Data/GeneralInformation, through one text box each on a borderless form. LoadData copies
 * the element texts into the boxes, UpdateData copies the box texts back into the same document
 * and returns it, and Clear empties the boxes. Every text box feeds OnUpdate, which marks the base
 * dialog dirty except while LoadData is filling the boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Relies on baseReportDialog's IsLoadingData and IsDirty flags to tell user edits from
    /// programmatic loads.
    /// </summary>
    public class frmGeneralInformation : ZendeLia.baseReportDialog
    {
        public frmGeneralInformation()
        {
            InitializeComponent();

            // Wire up events manually
            txtFacilityName.TextChanged += OnUpdate;
            // The membrane number and the three testing fields are wired too, so editing only
            // those fields marks the dialog dirty.
            txtMembraneNum.TextChanged += OnUpdate;
            txtUpperControlLimit.TextChanged += OnUpdate;
            txtMinAppliedPressure.TextChanged += OnUpdate;
            txtTestDuration.TextChanged += OnUpdate;
            // All nine text boxes share this handler; a new field needs its own subscription here
            // or its edits will not mark the dialog dirty.
            txtPWSID.TextChanged += OnUpdate;
            txtSTUID.TextChanged += OnUpdate;
            txtOperator.TextChanged += OnUpdate;
            txtCertNumber.TextChanged += OnUpdate;
        }

        #region Public Methods

        /// <summary>
        /// The path has no leading //, so it is evaluated from the document node and requires
        /// CyvaRix as the root element. If GeneralInformation is missing, the boxes keep their
        /// current text.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode xnCtx = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (xnCtx != null)
            {
                // IsLoadingData stays true while the boxes are filled, so the TextChanged events
                // raised here reach OnUpdate but do not set IsDirty.
                base.IsLoadingData = true;

                // Import data from dialog
                txtFacilityName.Text = xnCtx.SelectNodeTextOrReportError("FacilityName");
                txtPWSID.Text = xnCtx.SelectNodeTextOrReportError("PWSID");
                txtSTUID.Text = xnCtx.SelectNodeTextOrReportError("STUID");
                txtMembraneNum.Text = xnCtx.SelectNodeTextOrReportError("MembraneNum");
                txtOperator.Text = xnCtx.SelectNodeTextOrReportError("OperatorName");
                txtCertNumber.Text = xnCtx.SelectNodeTextOrReportError("CertNumber");
                txtUpperControlLimit.Text = xnCtx.SelectNodeTextOrReportError("UpperControlLimit");
                txtMinAppliedPressure.Text = xnCtx.SelectNodeTextOrReportError("MinAppliedPressure");
                txtTestDuration.Text = xnCtx.SelectNodeTextOrReportError("TestDuration");

                base.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Writes each box's text into the matching existing child element; a missing element is
        /// skipped, never created. A null ReportSource or a missing GeneralInformation node returns
        /// the input unchanged. The same document instance is modified and returned.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xnCtx = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (xnCtx != null)
                {
                    XmlNode xn = xnCtx.SelectSingleNode("FacilityName");
                    if (xn != null)
                    {
                        xn.InnerText = this.txtFacilityName.Text;
                    }

                    xn = xnCtx.SelectSingleNode("PWSID");
                    if (xn != null)
                    {
                        xn.InnerText = this.txtPWSID.Text;
                    }

                    xn = xnCtx.SelectSingleNode("STUID");
                    if (xn != null)
                    {
                        xn.InnerText = this.txtSTUID.Text;
                    }

                    xn = xnCtx.SelectSingleNode("MembraneNum");
                    if (xn != null)
                    {
                        xn.InnerText = this.txtMembraneNum.Text;
                    }

                    xn = xnCtx.SelectSingleNode("OperatorName");
                    if (xn != null)
                    {
                        xn.InnerText = this.txtOperator.Text;
                    }

                    xn = xnCtx.SelectSingleNode("CertNumber");
                    if (xn != null)
                    {
                        xn.InnerText = this.txtCertNumber.Text;
                    }

                    xn = xnCtx.SelectSingleNode("UpperControlLimit");
                    if (xn != null)
                    {
                        xn.InnerText = this.txtUpperControlLimit.Text;
                    }

                    xn = xnCtx.SelectSingleNode("MinAppliedPressure");
                    if (xn != null)
                    {
                        xn.InnerText = this.txtMinAppliedPressure.Text;
                    }

                    xn = xnCtx.SelectSingleNode("TestDuration");
                    if (xn != null)
                    {
                        xn.InnerText = this.txtTestDuration.Text;
                    }
                }
            }

            // Return the update report source
            return ReportSource;
        }

        /// <summary>
        /// Clear does not set IsLoadingData, so any box that held text raises TextChanged and marks
        /// the dialog dirty. Setting a TextBox's Text to null leaves it reading back as an empty
        /// string.
        /// </summary>
        public override void Clear()
        {
            // Clear data from dialog
            this.txtFacilityName.Text = null;
            this.txtMembraneNum.Text = null;
            this.txtPWSID.Text = null;
            this.txtSTUID.Text = null;
            this.txtOperator.Text = null;
            this.txtCertNumber.Text = null;
            this.txtUpperControlLimit.Text = null;
            this.txtMinAppliedPressure.Text = null;
            this.txtTestDuration.Text = null;
        }

        /// <summary>
        /// The handler ignores its sender, so it cannot tell which field changed, and it only ever
        /// sets IsDirty to true, never back to false.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (base.IsLoadingData == false)
            {
                base.IsDirty = true;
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblFacilityName = new System.Windows.Forms.Label();
            this.txtFacilityName = new System.Windows.Forms.TextBox();
            this.lblPWSID = new System.Windows.Forms.Label();
            this.txtPWSID = new System.Windows.Forms.TextBox();
            this.lblSTUID = new System.Windows.Forms.Label();
            this.txtSTUID = new System.Windows.Forms.TextBox();
            this.lblOperator = new System.Windows.Forms.Label();
            this.lblCertNumber = new System.Windows.Forms.Label();
            this.txtOperator = new System.Windows.Forms.TextBox();
            this.txtCertNumber = new System.Windows.Forms.TextBox();
            this.txtMembraneNum = new System.Windows.Forms.TextBox();
            this.lblMembraneNum = new System.Windows.Forms.Label();
            this.txtUpperControlLimit = new System.Windows.Forms.TextBox();
            this.lblUpperControlLimit = new System.Windows.Forms.Label();
            this.txtMinAppliedPressure = new System.Windows.Forms.TextBox();
            this.lblMinAppliedPressure = new System.Windows.Forms.Label();
            this.txtTestDuration = new System.Windows.Forms.TextBox();
            this.lblTestDuration = new System.Windows.Forms.Label();
            this.grpboxTesting = new System.Windows.Forms.GroupBox();
            this.lblMin = new System.Windows.Forms.Label();
            this.grpboxTesting.SuspendLayout();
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
            // lblFacilityName
            // 
            this.lblFacilityName.AutoSize = true;
            this.lblFacilityName.Location = new System.Drawing.Point(15, 40);
            this.lblFacilityName.Name = "lblFacilityName";
            this.lblFacilityName.Size = new System.Drawing.Size(73, 13);
            this.lblFacilityName.TabIndex = 1;
            this.lblFacilityName.Text = "Facility Name:";
            // 
            // txtFacilityName
            // 
            this.txtFacilityName.Location = new System.Drawing.Point(23, 56);
            this.txtFacilityName.Name = "txtFacilityName";
            this.txtFacilityName.Size = new System.Drawing.Size(275, 20);
            this.txtFacilityName.TabIndex = 1;
            // 
            // lblPWSID
            // 
            this.lblPWSID.AutoSize = true;
            this.lblPWSID.Location = new System.Drawing.Point(15, 89);
            this.lblPWSID.Name = "lblPWSID";
            this.lblPWSID.Size = new System.Drawing.Size(46, 13);
            this.lblPWSID.TabIndex = 2;
            this.lblPWSID.Text = "PWSID:";
            // 
            // txtPWSID
            // 
            this.txtPWSID.Location = new System.Drawing.Point(23, 105);
            this.txtPWSID.Name = "txtPWSID";
            this.txtPWSID.Size = new System.Drawing.Size(150, 20);
            this.txtPWSID.TabIndex = 2;
            // 
            // lblSTUID
            // 
            this.lblSTUID.AutoSize = true;
            this.lblSTUID.Location = new System.Drawing.Point(15, 138);
            this.lblSTUID.Name = "lblSTUID";
            this.lblSTUID.Size = new System.Drawing.Size(43, 13);
            this.lblSTUID.TabIndex = 3;
            this.lblSTUID.Text = "STUID:";
            // 
            // txtSTUID
            // 
            this.txtSTUID.Location = new System.Drawing.Point(23, 154);
            this.txtSTUID.Name = "txtSTUID";
            this.txtSTUID.Size = new System.Drawing.Size(150, 20);
            this.txtSTUID.TabIndex = 3;
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new System.Drawing.Point(15, 236);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(51, 13);
            this.lblOperator.TabIndex = 5;
            this.lblOperator.Text = "Operator:";
            // 
            // lblCertNumber
            // 
            this.lblCertNumber.AutoSize = true;
            this.lblCertNumber.Location = new System.Drawing.Point(12, 285);
            this.lblCertNumber.Name = "lblCertNumber";
            this.lblCertNumber.Size = new System.Drawing.Size(97, 13);
            this.lblCertNumber.TabIndex = 6;
            this.lblCertNumber.Text = "Certificate Number:";
            // 
            // txtOperator
            // 
            this.txtOperator.Location = new System.Drawing.Point(23, 252);
            this.txtOperator.Name = "txtOperator";
            this.txtOperator.Size = new System.Drawing.Size(275, 20);
            this.txtOperator.TabIndex = 5;
            // 
            // txtCertNumber
            // 
            this.txtCertNumber.Location = new System.Drawing.Point(20, 301);
            this.txtCertNumber.Name = "txtCertNumber";
            this.txtCertNumber.Size = new System.Drawing.Size(150, 20);
            this.txtCertNumber.TabIndex = 6;
            // 
            // txtMembraneNum
            // 
            this.txtMembraneNum.Location = new System.Drawing.Point(23, 203);
            this.txtMembraneNum.Name = "txtMembraneNum";
            this.txtMembraneNum.Size = new System.Drawing.Size(150, 20);
            this.txtMembraneNum.TabIndex = 4;
            // 
            // lblMembraneNum
            // 
            this.lblMembraneNum.AutoSize = true;
            this.lblMembraneNum.Location = new System.Drawing.Point(15, 187);
            this.lblMembraneNum.Name = "lblMembraneNum";
            this.lblMembraneNum.Size = new System.Drawing.Size(99, 13);
            this.lblMembraneNum.TabIndex = 4;
            this.lblMembraneNum.Text = "Membrane Unit No:";
            // 
            // txtUpperControlLimit
            // 
            this.txtUpperControlLimit.Location = new System.Drawing.Point(16, 37);
            this.txtUpperControlLimit.Name = "txtUpperControlLimit";
            this.txtUpperControlLimit.Size = new System.Drawing.Size(150, 20);
            this.txtUpperControlLimit.TabIndex = 8;
            // 
            // lblUpperControlLimit
            // 
            this.lblUpperControlLimit.AutoSize = true;
            this.lblUpperControlLimit.Location = new System.Drawing.Point(8, 21);
            this.lblUpperControlLimit.Name = "lblUpperControlLimit";
            this.lblUpperControlLimit.Size = new System.Drawing.Size(142, 13);
            this.lblUpperControlLimit.TabIndex = 8;
            this.lblUpperControlLimit.Text = "Upper Control Limit (psi/min):";
            // 
            // txtMinAppliedPressure
            // 
            this.txtMinAppliedPressure.Location = new System.Drawing.Point(16, 86);
            this.txtMinAppliedPressure.Name = "txtMinAppliedPressure";
            this.txtMinAppliedPressure.Size = new System.Drawing.Size(150, 20);
            this.txtMinAppliedPressure.TabIndex = 9;
            // 
            // lblMinAppliedPressure
            // 
            this.lblMinAppliedPressure.AutoSize = true;
            this.lblMinAppliedPressure.Location = new System.Drawing.Point(8, 70);
            this.lblMinAppliedPressure.Name = "lblMinAppliedPressure";
            this.lblMinAppliedPressure.Size = new System.Drawing.Size(133, 13);
            this.lblMinAppliedPressure.TabIndex = 9;
            this.lblMinAppliedPressure.Text = "Minimum Applied Pressure:";
            // 
            // txtTestDuration
            // 
            this.txtTestDuration.Location = new System.Drawing.Point(16, 135);
            this.txtTestDuration.Name = "txtTestDuration";
            this.txtTestDuration.Size = new System.Drawing.Size(150, 20);
            this.txtTestDuration.TabIndex = 10;
            // 
            // lblTestDuration
            // 
            this.lblTestDuration.AutoSize = true;
            this.lblTestDuration.Location = new System.Drawing.Point(8, 119);
            this.lblTestDuration.Name = "lblTestDuration";
            this.lblTestDuration.Size = new System.Drawing.Size(74, 13);
            this.lblTestDuration.TabIndex = 10;
            this.lblTestDuration.Text = "Test Duration:";
            // 
            // grpboxTesting
            // 
            this.grpboxTesting.Controls.Add(this.lblMin);
            this.grpboxTesting.Controls.Add(this.lblUpperControlLimit);
            this.grpboxTesting.Controls.Add(this.txtTestDuration);
            this.grpboxTesting.Controls.Add(this.txtUpperControlLimit);
            this.grpboxTesting.Controls.Add(this.lblTestDuration);
            this.grpboxTesting.Controls.Add(this.lblMinAppliedPressure);
            this.grpboxTesting.Controls.Add(this.txtMinAppliedPressure);
            this.grpboxTesting.Location = new System.Drawing.Point(12, 347);
            this.grpboxTesting.Name = "grpboxTesting";
            this.grpboxTesting.Size = new System.Drawing.Size(286, 169);
            this.grpboxTesting.TabIndex = 7;
            this.grpboxTesting.TabStop = false;
            this.grpboxTesting.Text = "Direct Integrity Testing Results";
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(168, 138);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(26, 13);
            this.lblMin.TabIndex = 11;
            this.lblMin.Text = "min.";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpboxTesting);
            this.Controls.Add(this.txtMembraneNum);
            this.Controls.Add(this.lblMembraneNum);
            this.Controls.Add(this.txtCertNumber);
            this.Controls.Add(this.txtOperator);
            this.Controls.Add(this.lblCertNumber);
            this.Controls.Add(this.lblOperator);
            this.Controls.Add(this.txtSTUID);
            this.Controls.Add(this.lblSTUID);
            this.Controls.Add(this.txtPWSID);
            this.Controls.Add(this.lblPWSID);
            this.Controls.Add(this.txtFacilityName);
            this.Controls.Add(this.lblFacilityName);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.grpboxTesting.ResumeLayout(false);
            this.grpboxTesting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        #region Component Designer generated code
        private IContainer components;
        private Label lblGeneralInformation;
        private Label lblFacilityName;
        private TextBox txtFacilityName;
        private Label lblPWSID;
        private TextBox txtPWSID;
        private Label lblSTUID;
        private TextBox txtSTUID;
        private Label lblOperator;
        private Label lblCertNumber;
        private TextBox txtOperator;
        private TextBox txtCertNumber;
        private TextBox txtMembraneNum;
        private Label lblMembraneNum;
        private TextBox txtUpperControlLimit;
        private Label lblUpperControlLimit;
        private TextBox txtMinAppliedPressure;
        private Label lblMinAppliedPressure;
        private TextBox txtTestDuration;
        private Label lblTestDuration;
        private GroupBox grpboxTesting;
        private Label lblMin;
        #endregion
    }
}
