/*
 * Edits the Units1 element of one Section row in a report XML document through a borderless form.
 * LoadData shows the row's FacName, LocName and ParName values, combined by FLP, in a read-only
 * box. It then copies Decimal, UnitsSample, UnitsPermit and UnitsCode into the controls while
 * IsLoadingData is set. UpdateData writes those controls back into the same elements. Two pickers
 * share one list and fill the text boxes next to them, and those text boxes are what gets saved.
 * Every edit event goes through OnUpdate, which sets IsDirty except while loading.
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
    public class frmUnits1 : ZendeLia.baseReportDialog
    {
        private IContainer components;
        private Label lblUnits;
        private TextBox txtLocationParameter;
        private Label lblDecimal;
        private GroupBox grpbxUnits;
        private ComboBox cmbPermitRequirement;
        private Label lblPermitRequirement;
        private ComboBox cmbSampleMeasurement;
        private Label lblSampleMeasurement;
        private GroupBox grpbxElectronicReporting;
        /// <summary>
        /// Saved as UnitsCode; choosing a sample entry also writes that entry's first two
        /// characters here.
        /// </summary>
        private TextBox txtUnitsCode;
        private Label lblUnitsCode;
        /// <summary>
        /// Saved as UnitsPermit. This text box, not the picker beside it, holds the value that
        /// UpdateData stores.
        /// </summary>
        private TextBox txtPermitRequirement;
        /// <summary>
        /// Saved as UnitsSample; the sample picker fills it, but the user can also type in it.
        /// </summary>
        private TextBox txtSampleMeasurement;
        /// <summary>
        /// Number of decimal places, limited by the designer to 0 through 10.
        /// </summary>
        private NumericUpDown nupdnDecimal;

        public override bool IsListAnchor { get { return true; } }

        public frmUnits1()
        {
            // The handlers are attached only after InitializeComponent has created the controls.
            // Both pickers send their committed selections and their text changes to OnUpdate.
            InitializeComponent();
            LoadUnitsSampleCombo();
            LoadUnitsPermitCombo();
            this.nupdnDecimal.ValueChanged += new System.EventHandler(this.OnUpdate);
            this.cmbSampleMeasurement.SelectionChangeCommitted += new System.EventHandler(this.OnUpdate);
            this.cmbSampleMeasurement.TextChanged += new System.EventHandler(this.OnUpdate);
            this.cmbPermitRequirement.SelectionChangeCommitted += new System.EventHandler(this.OnUpdate);
            this.cmbPermitRequirement.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtSampleMeasurement.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtPermitRequirement.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtUnitsCode.TextChanged += new System.EventHandler(this.OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // When ItemID is negative, every top-level control is disabled, including the group
            // boxes and the controls inside them, and nothing is loaded.
            foreach (Control c in this.Controls)
                c.Enabled = (ItemID >= 0);

            if ((ReportSource != null) && (ItemID >= 0))
            {
                // Makes OnUpdate ignore the change events raised while the controls are filled;
                // the flag is cleared at the end of this block.
                this.IsLoadingData = true;

                // ItemID is zero-based, so ItemID 2 shows "Row 3".
                this.lblUnits.Text = string.Format("Units 1, Row {0}", ItemID + 1);

                // XPath positions are one-based, so ItemID 2 selects the third Section.
                XmlNode xn = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (xn != null)
                {
                    FLP flp = new FLP(xn.SelectNodeTextOrReportError("FacName"), xn.SelectNodeTextOrReportError("LocName"), xn.SelectNodeTextOrReportError("ParName"));
                    this.txtLocationParameter.Text = flp.ToString();

                    xn = xn.SelectSingleNode("Units1");
                    if (xn != null)
                    {
                        // For example, Decimal text "15" loads as 10 and "-3" loads as 0.
                        int ivalue;
                        // Decimal text that is empty or not an integer loads as 0 places. A parsed
                        // value outside the control's range of 0 to 10 is limited to that range.
                        if (int.TryParse(xn.SelectNodeTextOrReportError("Decimal"), out ivalue))
                            this.nupdnDecimal.Value = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, ivalue));
                        else
                            this.nupdnDecimal.Value = (decimal)0;

                        this.txtSampleMeasurement.Text = xn.SelectNodeTextOrReportError("UnitsSample");
                        // Resetting the picker can raise SelectedIndexChanged, whose else branch
                        // writes the picker text into txtUnitsCode. Because UnitsCode is loaded
                        // last, the stored value replaces it.
                        this.cmbSampleMeasurement.SelectedIndex = -1;

                        this.txtPermitRequirement.Text = xn.SelectNodeTextOrReportError("UnitsPermit");
                        this.cmbPermitRequirement.SelectedIndex = -1;

                        this.txtUnitsCode.Text = xn.SelectNodeTextOrReportError("UnitsCode");
                    }
                }
                this.IsLoadingData = false;
            }
        }
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if ((ReportSource != null) && (ItemID >= 0))
            {
                // Only child elements that already exist are updated; a missing Units1 node or
                // child element is skipped, not created. The caller gets back the same document
                // object, changed in place.
                XmlNode xn = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Units1");
                if (xn != null)
                {
                    XmlNode xe = xn.SelectSingleNode("Decimal");
                    if (xe != null)
                        xe.InnerText = this.nupdnDecimal.Value.ToString();

                    xe = xn.SelectSingleNode("UnitsSample");
                    if (xe != null)
                        xe.InnerText = this.txtSampleMeasurement.Text;

                    xe = xn.SelectSingleNode("UnitsPermit");
                    if (xe != null)
                        xe.InnerText = this.txtPermitRequirement.Text;

                    xe = xn.SelectSingleNode("UnitsCode");
                    if (xe != null)
                        xe.InnerText = this.txtUnitsCode.Text;
                }
            }
            return ReportSource;
        }
        public override void Clear()
        {
            // Clear does not set IsLoadingData, so the changes it makes can mark the dialog dirty
            // through OnUpdate.
            this.nupdnDecimal.Value = (decimal)0;
            // Selecting entry 0 runs the else branch of the sample handler, which copies that
            // entry's text into txtUnitsCode. That is why the units code is cleared only
            // afterwards.
            this.cmbSampleMeasurement.SelectedIndex = 0;
            this.cmbPermitRequirement.SelectedIndex = 0;
            this.txtSampleMeasurement.Text = null;
            this.txtPermitRequirement.Text = null;
            this.txtUnitsCode.Text = null;
        }

        private void cmbSampleMeasurement_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For any entry after the first, the description runs from the first space up to the
            // first '|', keeping the leading space, and the units code is the first two
            // characters. For an entry such as "AB grams per liter|x", i is 2 and n is 18, giving
            // " grams per liter" and "AB". Index 0, or -1 after a reset, copies the picker text
            // into txtUnitsCode instead.
            if (this.cmbSampleMeasurement.SelectedIndex > 0)
            {
                string txt = this.cmbSampleMeasurement.Text;
                int i = txt.IndexOf(' ');
                int n = txt.IndexOf('|');
                this.txtSampleMeasurement.Text = txt.Substring(i, (n - i));
                this.txtUnitsCode.Text = txt.Substring(0, 2);
            }
            else
                this.txtUnitsCode.Text = this.cmbSampleMeasurement.Text;
        }
        private void cmbPermitRequirement_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the same parsing as the sample picker but fills only the description; index 0
            // or -1 changes nothing.
            if (this.cmbPermitRequirement.SelectedIndex > 0)
            {
                string txt = this.cmbPermitRequirement.Text;
                int i = txt.IndexOf(' ');
                int n = txt.IndexOf('|');
                this.txtPermitRequirement.Text = txt.Substring(i, (n - i));
            }
        }

        /// <summary>
        /// Both pickers list the same ReportingFormula.ReportNetDMRUnits entries. Clearing first
        /// means a repeated call does not add the entries twice.
        /// </summary>
        private void LoadUnitsSampleCombo()
        {
            this.cmbSampleMeasurement.Items.Clear();
            this.cmbSampleMeasurement.Items.AddRange(ReportingFormula.ReportNetDMRUnits);
        }
        private void LoadUnitsPermitCombo()
        {
            this.cmbPermitRequirement.Items.Clear();
            this.cmbPermitRequirement.Items.AddRange(ReportingFormula.ReportNetDMRUnits);
        }

        /// <summary>
        /// Shared handler for every edit event wired in the constructor.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
                this.IsDirty = true;
        }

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
        /// Each picker is 17 pixels wide and sits just after its 152-pixel text box, with a
        /// 250-pixel drop-down list. The Maximum of 10 set on nupdnDecimal is the limit LoadData
        /// clamps to.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUnits = new System.Windows.Forms.Label();
            this.txtLocationParameter = new System.Windows.Forms.TextBox();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.grpbxUnits = new System.Windows.Forms.GroupBox();
            this.txtPermitRequirement = new System.Windows.Forms.TextBox();
            this.txtSampleMeasurement = new System.Windows.Forms.TextBox();
            this.cmbPermitRequirement = new System.Windows.Forms.ComboBox();
            this.lblPermitRequirement = new System.Windows.Forms.Label();
            this.cmbSampleMeasurement = new System.Windows.Forms.ComboBox();
            this.lblSampleMeasurement = new System.Windows.Forms.Label();
            this.grpbxElectronicReporting = new System.Windows.Forms.GroupBox();
            this.txtUnitsCode = new System.Windows.Forms.TextBox();
            this.lblUnitsCode = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.grpbxUnits.SuspendLayout();
            this.grpbxElectronicReporting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(12, 9);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(31, 13);
            this.lblUnits.TabIndex = 0;
            this.lblUnits.Text = "Units";
            // 
            // txtLocationParameter
            // 
            this.txtLocationParameter.Location = new System.Drawing.Point(15, 40);
            this.txtLocationParameter.Name = "txtLocationParameter";
            this.txtLocationParameter.ReadOnly = true;
            this.txtLocationParameter.Size = new System.Drawing.Size(345, 20);
            this.txtLocationParameter.TabIndex = 0;
            this.txtLocationParameter.TabStop = false;
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(15, 75);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 1;
            this.lblDecimal.Text = "Decimal:";
            // 
            // grpbxUnits
            // 
            this.grpbxUnits.Controls.Add(this.txtPermitRequirement);
            this.grpbxUnits.Controls.Add(this.txtSampleMeasurement);
            this.grpbxUnits.Controls.Add(this.cmbPermitRequirement);
            this.grpbxUnits.Controls.Add(this.lblPermitRequirement);
            this.grpbxUnits.Controls.Add(this.cmbSampleMeasurement);
            this.grpbxUnits.Controls.Add(this.lblSampleMeasurement);
            this.grpbxUnits.Location = new System.Drawing.Point(124, 75);
            this.grpbxUnits.Name = "grpbxUnits";
            this.grpbxUnits.Size = new System.Drawing.Size(206, 120);
            this.grpbxUnits.TabIndex = 2;
            this.grpbxUnits.TabStop = false;
            this.grpbxUnits.Text = "Units";
            // 
            // txtPermitRequirement
            // 
            this.txtPermitRequirement.Location = new System.Drawing.Point(19, 84);
            this.txtPermitRequirement.Name = "txtPermitRequirement";
            this.txtPermitRequirement.Size = new System.Drawing.Size(152, 20);
            this.txtPermitRequirement.TabIndex = 7;
            // 
            // txtSampleMeasurement
            // 
            this.txtSampleMeasurement.Location = new System.Drawing.Point(19, 39);
            this.txtSampleMeasurement.Name = "txtSampleMeasurement";
            this.txtSampleMeasurement.Size = new System.Drawing.Size(152, 20);
            this.txtSampleMeasurement.TabIndex = 6;
            // 
            // cmbPermitRequirement
            // 
            this.cmbPermitRequirement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPermitRequirement.DropDownWidth = 250;
            this.cmbPermitRequirement.FormattingEnabled = true;
            this.cmbPermitRequirement.Location = new System.Drawing.Point(173, 84);
            this.cmbPermitRequirement.Name = "cmbPermitRequirement";
            this.cmbPermitRequirement.Size = new System.Drawing.Size(17, 21);
            this.cmbPermitRequirement.TabIndex = 3;
            this.cmbPermitRequirement.SelectedIndexChanged += new System.EventHandler(this.cmbPermitRequirement_SelectedIndexChanged);
            // 
            // lblPermitRequirement
            // 
            this.lblPermitRequirement.AutoSize = true;
            this.lblPermitRequirement.Location = new System.Drawing.Point(16, 68);
            this.lblPermitRequirement.Name = "lblPermitRequirement";
            this.lblPermitRequirement.Size = new System.Drawing.Size(102, 13);
            this.lblPermitRequirement.TabIndex = 3;
            this.lblPermitRequirement.Text = "Permit Requirement:";
            // 
            // cmbSampleMeasurement
            // 
            this.cmbSampleMeasurement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSampleMeasurement.DropDownWidth = 250;
            this.cmbSampleMeasurement.FormattingEnabled = true;
            this.cmbSampleMeasurement.Location = new System.Drawing.Point(173, 39);
            this.cmbSampleMeasurement.Name = "cmbSampleMeasurement";
            this.cmbSampleMeasurement.Size = new System.Drawing.Size(17, 21);
            this.cmbSampleMeasurement.TabIndex = 2;
            this.cmbSampleMeasurement.SelectedIndexChanged += new System.EventHandler(this.cmbSampleMeasurement_SelectedIndexChanged);
            // 
            // lblSampleMeasurement
            // 
            this.lblSampleMeasurement.AutoSize = true;
            this.lblSampleMeasurement.Location = new System.Drawing.Point(11, 23);
            this.lblSampleMeasurement.Name = "lblSampleMeasurement";
            this.lblSampleMeasurement.Size = new System.Drawing.Size(112, 13);
            this.lblSampleMeasurement.TabIndex = 2;
            this.lblSampleMeasurement.Text = "Sample Measurement:";
            // 
            // grpbxElectronicReporting
            // 
            this.grpbxElectronicReporting.Controls.Add(this.txtUnitsCode);
            this.grpbxElectronicReporting.Controls.Add(this.lblUnitsCode);
            this.grpbxElectronicReporting.Location = new System.Drawing.Point(124, 201);
            this.grpbxElectronicReporting.Name = "grpbxElectronicReporting";
            this.grpbxElectronicReporting.Size = new System.Drawing.Size(206, 70);
            this.grpbxElectronicReporting.TabIndex = 4;
            this.grpbxElectronicReporting.TabStop = false;
            this.grpbxElectronicReporting.Text = "Electronic Reporting";
            // 
            // txtUnitsCode
            // 
            this.txtUnitsCode.Location = new System.Drawing.Point(19, 37);
            this.txtUnitsCode.Name = "txtUnitsCode";
            this.txtUnitsCode.Size = new System.Drawing.Size(50, 20);
            this.txtUnitsCode.TabIndex = 4;
            // 
            // lblUnitsCode
            // 
            this.lblUnitsCode.AutoSize = true;
            this.lblUnitsCode.Location = new System.Drawing.Point(11, 21);
            this.lblUnitsCode.Name = "lblUnitsCode";
            this.lblUnitsCode.Size = new System.Drawing.Size(62, 13);
            this.lblUnitsCode.TabIndex = 4;
            this.lblUnitsCode.Text = "Units Code:";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(23, 91);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 1;
            // 
            // frmUnits1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.grpbxElectronicReporting);
            this.Controls.Add(this.grpbxUnits);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.txtLocationParameter);
            this.Controls.Add(this.lblUnits);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmUnits1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmUnits1";
            this.grpbxUnits.ResumeLayout(false);
            this.grpbxUnits.PerformLayout();
            this.grpbxElectronicReporting.ResumeLayout(false);
            this.grpbxElectronicReporting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
