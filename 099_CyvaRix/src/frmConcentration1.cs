/*
 * Edits the per-row settings shown as Min, which live in the Concentration1 element of
 * Section[ItemID+1]. LoadData turns the page on only for a non-negative ItemID and shows the row's
 * FLP and QL type. It fills the edit fields under IsLoadingData, so those assignments do not mark
 * the page dirty. Later edits reach OnUpdate and set IsDirty, which UpdateData requires before
 * copying the fields back. A formula can be typed, picked from the combo list, or chosen in a
 * dataFormula dialog scoped to the loaded FacName.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmConcentration1 : baseReportDialog
    {
        private bool isQLParameter;
        private IContainer components;

        private Label lblConcentration;

        private TextBox txtLocationParameter;

        private GroupBox grpbxCalculation;

        private Button btnFormula;

        private ComboBox cmbFormula;

        private TextBox txtQLType;

        private TextBox txtPermit;

        private Label lblPermit;

        private GroupBox grpbxAlternateText;

        private Label lblLessThanText;

        private TextBox txtLessThanText;

        private TextBox txtLessThan;

        private Label lblLessThan;

        private TextBox txtNoData;

        private Label lblNoDataText;

        private Label lblNoData;

        /// <summary>
        /// Holds a default FLP until LoadData replaces it, so a formula-button click before any row
        /// is loaded passes that default's FacName.
        /// </summary>
        private FLP flp = new FLP();

        public override bool IsListAnchor => true;

        public frmConcentration1()
        {
            InitializeComponent();
            LoadFormulaCombo();
            // Both events are hooked so a list pick and typed text each set IsDirty; hooking after
            // LoadFormulaCombo keeps setup out of OnUpdate.
            cmbFormula.SelectionChangeCommitted += OnUpdate;
            cmbFormula.TextChanged += OnUpdate;
            txtPermit.TextChanged += OnUpdate;
            txtNoData.TextChanged += OnUpdate;
            txtLessThan.TextChanged += OnUpdate;
            txtLessThanText.TextChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            foreach (Control control in base.Controls)
            {
                // A negative ItemID means no row and disables every top-level control, with
                // group-box children following their box. A valid ItemID also enables txtQLType,
                // which the designer created disabled.
                control.Enabled = (ItemID >= 0);
            }
            if (ReportSource != null && ItemID >= 0)
            {
                IsLoadingData = true;
                // ItemID is zero-based while XPath positions start at 1: ItemID 0 gives "Row 1
                // Min" and selects Section[1].
                lblConcentration.Text = $"Quality or Concentration, Row {ItemID + 1} Min";
                // The parsed QLType indexes QLTypes. A value of 0 leaves isQLParameter false and
                // txtLessThan enabled; any other value disables that box. Unparsable text keeps
                // the previous state.
                if (int.TryParse(ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1) + "]").SelectNodeTextOrReportError("QLType"), out int result))
                {
                    isQLParameter = (result != 0);
                    txtQLType.Text = rptVirginia_NutrientExchDMR.QLTypes[result];
                    // Coming after the enable loop, this overrides that loop for txtLessThan
                    // alone.
                    txtLessThan.Enabled = (result == 0);
                }
                XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1) + "]");
                if (xmlNode != null)
                {
                    flp = new FLP(xmlNode.SelectNodeTextOrReportError("FacName"), xmlNode.SelectNodeTextOrReportError("LocName"), xmlNode.SelectNodeTextOrReportError("ParName"));
                    txtLocationParameter.Text = flp.ToString();
                    // If Concentration1 is missing, the edit fields keep the previously loaded
                    // row's values.
                    xmlNode = xmlNode.SelectSingleNode("Concentration1");
                    if (xmlNode != null)
                    {
                        cmbFormula.Text = xmlNode.SelectNodeTextOrReportError("Formula");
                        txtPermit.Text = xmlNode.SelectNodeTextOrReportError("Permit");
                        txtNoData.Text = xmlNode.SelectNodeTextOrReportError("NoDataText");
                        txtLessThan.Text = xmlNode.SelectNodeTextOrReportError("LessThan");
                        txtLessThanText.Text = xmlNode.SelectNodeTextOrReportError("LessThanText");
                    }
                }
                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null && ItemID >= 0 && IsDirty)
            {
                // Only existing elements are overwritten; a missing Concentration1 or child is
                // skipped and never created. An unedited page leaves the document as it was.
                XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1) + "]/Concentration1");
                if (xmlNode != null)
                {
                    XmlNode xmlNode2 = xmlNode.SelectSingleNode("Formula");
                    if (xmlNode2 != null)
                    {
                        xmlNode2.InnerText = cmbFormula.Text;
                    }
                    xmlNode2 = xmlNode.SelectSingleNode("Permit");
                    if (xmlNode2 != null)
                    {
                        xmlNode2.InnerText = txtPermit.Text;
                    }
                    xmlNode2 = xmlNode.SelectSingleNode("NoDataText");
                    if (xmlNode2 != null)
                    {
                        xmlNode2.InnerText = txtNoData.Text;
                    }
                    xmlNode2 = xmlNode.SelectSingleNode("LessThan");
                    if (xmlNode2 != null)
                    {
                        xmlNode2.InnerText = txtLessThan.Text;
                    }
                    xmlNode2 = xmlNode.SelectSingleNode("LessThanText");
                    if (xmlNode2 != null)
                    {
                        xmlNode2.InnerText = txtLessThanText.Text;
                    }
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            // IsLoadingData stays down here, so any text this actually changes sets IsDirty
            // through OnUpdate.
            cmbFormula.Text = null;
            txtPermit.Text = null;
            txtNoData.Text = null;
            txtLessThan.Text = null;
            txtLessThanText.Text = null;
        }

        private void btnFormula_Click(object sender, EventArgs e)
        {
            dataFormula dataFormula = new dataFormula(flp.FacName);
            DataRow selectedItem = dataFormula.GetSelectedItem(this, new object[0]);
            if (selectedItem != null)
            {
                // Setting the text fires TextChanged, so a pick marks the page dirty. A null row
                // skips this step, and a non-string FormulaName becomes null and empties the
                // combo.
                cmbFormula.Text = (selectedItem["FormulaName"] as string);
            }
        }

        private void LoadFormulaCombo()
        {
            // Clearing first keeps a repeated call from duplicating the list.
            cmbFormula.Items.Clear();
            cmbFormula.Items.AddRange(rptVirginia_NutrientExchDMR.ReportFormulaNames);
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
            this.lblConcentration = (System.Windows.Forms.Label)new System.Windows.Forms.Label();
            this.txtLocationParameter = (System.Windows.Forms.TextBox)new System.Windows.Forms.TextBox();
            this.grpbxCalculation = (System.Windows.Forms.GroupBox)new System.Windows.Forms.GroupBox();
            this.btnFormula = (System.Windows.Forms.Button)new System.Windows.Forms.Button();
            this.cmbFormula = (System.Windows.Forms.ComboBox)new System.Windows.Forms.ComboBox();
            this.txtQLType = (System.Windows.Forms.TextBox)new System.Windows.Forms.TextBox();
            this.txtPermit = (System.Windows.Forms.TextBox)new System.Windows.Forms.TextBox();
            this.lblPermit = (System.Windows.Forms.Label)new System.Windows.Forms.Label();
            this.grpbxAlternateText = (System.Windows.Forms.GroupBox)new System.Windows.Forms.GroupBox();
            this.lblLessThanText = (System.Windows.Forms.Label)new System.Windows.Forms.Label();
            this.txtLessThanText = (System.Windows.Forms.TextBox)new System.Windows.Forms.TextBox();
            this.txtLessThan = (System.Windows.Forms.TextBox)new System.Windows.Forms.TextBox();
            this.lblLessThan = (System.Windows.Forms.Label)new System.Windows.Forms.Label();
            this.txtNoData = (System.Windows.Forms.TextBox)new System.Windows.Forms.TextBox();
            this.lblNoDataText = (System.Windows.Forms.Label)new System.Windows.Forms.Label();
            this.lblNoData = (System.Windows.Forms.Label)new System.Windows.Forms.Label();
            this.grpbxCalculation.SuspendLayout();
            this.grpbxAlternateText.SuspendLayout();
            this.SuspendLayout();
            this.lblConcentration.AutoSize = true;
            this.lblConcentration.Location = new System.Drawing.Point(12, 9);
            this.lblConcentration.Name = "lblConcentration";
            System.Drawing.Size size = new System.Drawing.Size(185, 13);
            this.lblConcentration.Size = size;
            this.lblConcentration.TabIndex = 0;
            this.lblConcentration.Text = "Quality or Concentration, Row {0} Min";
            this.txtLocationParameter.Location = new System.Drawing.Point(15, 45);
            this.txtLocationParameter.Name = "txtLocationParameter";
            this.txtLocationParameter.ReadOnly = true;
            size = new System.Drawing.Size(345, 20);
            this.txtLocationParameter.Size = size;
            this.txtLocationParameter.TabIndex = 0;
            this.txtLocationParameter.TabStop = false;
            this.grpbxCalculation.Controls.Add(this.btnFormula);
            this.grpbxCalculation.Controls.Add(this.cmbFormula);
            this.grpbxCalculation.Location = new System.Drawing.Point(15, 75);
            this.grpbxCalculation.Name = "grpbxCalculation";
            size = new System.Drawing.Size(345, 50);
            this.grpbxCalculation.Size = size;
            this.grpbxCalculation.TabIndex = 1;
            this.grpbxCalculation.TabStop = false;
            this.grpbxCalculation.Text = "Minimum";
            this.btnFormula.Location = new System.Drawing.Point(314, 17);
            this.btnFormula.Name = "btnFormula";
            size = new System.Drawing.Size(25, 23);
            this.btnFormula.Size = size;
            this.btnFormula.TabIndex = 2;
            this.btnFormula.Text = "...";
            this.btnFormula.UseVisualStyleBackColor = true;
            this.btnFormula.Click += new System.EventHandler(this.btnFormula_Click);
            this.cmbFormula.FormattingEnabled = true;
            this.cmbFormula.Location = new System.Drawing.Point(6, 19);
            this.cmbFormula.Name = "cmbFormula";
            size = new System.Drawing.Size(302, 21);
            this.cmbFormula.Size = size;
            this.cmbFormula.TabIndex = 1;
            this.txtQLType.Enabled = false;
            this.txtQLType.Location = new System.Drawing.Point(15, 323);
            this.txtQLType.Name = "txtQLType";
            this.txtQLType.ReadOnly = true;
            size = new System.Drawing.Size(170, 20);
            this.txtQLType.Size = size;
            this.txtQLType.TabIndex = 8;
            this.txtQLType.TabStop = false;
            this.txtPermit.Location = new System.Drawing.Point(21, 154);
            this.txtPermit.Name = "txtPermit";
            size = new System.Drawing.Size(100, 20);
            this.txtPermit.Size = size;
            this.txtPermit.TabIndex = 3;
            this.lblPermit.AutoSize = true;
            this.lblPermit.Location = new System.Drawing.Point(12, 138);
            this.lblPermit.Name = "lblPermit";
            size = new System.Drawing.Size(39, 13);
            this.lblPermit.Size = size;
            this.lblPermit.TabIndex = 3;
            this.lblPermit.Text = "Permit:";
            this.grpbxAlternateText.Controls.Add(this.lblLessThanText);
            this.grpbxAlternateText.Controls.Add(this.txtLessThanText);
            this.grpbxAlternateText.Controls.Add(this.txtLessThan);
            this.grpbxAlternateText.Controls.Add(this.lblLessThan);
            this.grpbxAlternateText.Controls.Add(this.txtNoData);
            this.grpbxAlternateText.Controls.Add(this.lblNoDataText);
            this.grpbxAlternateText.Controls.Add(this.lblNoData);
            this.grpbxAlternateText.Location = new System.Drawing.Point(15, 190);
            this.grpbxAlternateText.Name = "grpbxAlternateText";
            size = new System.Drawing.Size(170, 117);
            this.grpbxAlternateText.Size = size;
            this.grpbxAlternateText.TabIndex = 4;
            this.grpbxAlternateText.TabStop = false;
            this.grpbxAlternateText.Text = "Alternate Text";
            this.lblLessThanText.AutoSize = true;
            this.lblLessThanText.Location = new System.Drawing.Point(11, 90);
            this.lblLessThanText.Name = "lblLessThanText";
            size = new System.Drawing.Size(31, 13);
            this.lblLessThanText.Size = size;
            this.lblLessThanText.TabIndex = 7;
            this.lblLessThanText.Text = "Text:";
            this.txtLessThanText.Location = new System.Drawing.Point(53, 87);
            this.txtLessThanText.Name = "txtLessThanText";
            size = new System.Drawing.Size(100, 20);
            this.txtLessThanText.Size = size;
            this.txtLessThanText.TabIndex = 7;
            this.txtLessThan.Location = new System.Drawing.Point(78, 61);
            this.txtLessThan.Name = "txtLessThan";
            size = new System.Drawing.Size(75, 20);
            this.txtLessThan.Size = size;
            this.txtLessThan.TabIndex = 6;
            this.lblLessThan.AutoSize = true;
            this.lblLessThan.Location = new System.Drawing.Point(11, 64);
            this.lblLessThan.Name = "lblLessThan";
            size = new System.Drawing.Size(61, 13);
            this.lblLessThan.Size = size;
            this.lblLessThan.TabIndex = 6;
            this.lblLessThan.Text = "If less than:";
            this.txtNoData.Location = new System.Drawing.Point(53, 35);
            this.txtNoData.Name = "txtNoData";
            size = new System.Drawing.Size(100, 20);
            this.txtNoData.Size = size;
            this.txtNoData.TabIndex = 5;
            this.lblNoDataText.AutoSize = true;
            this.lblNoDataText.Location = new System.Drawing.Point(16, 38);
            this.lblNoDataText.Name = "lblNoDataText";
            size = new System.Drawing.Size(31, 13);
            this.lblNoDataText.Size = size;
            this.lblNoDataText.TabIndex = 5;
            this.lblNoDataText.Text = "Text:";
            this.lblNoData.AutoSize = true;
            this.lblNoData.Location = new System.Drawing.Point(11, 19);
            this.lblNoData.Name = "lblNoData";
            size = new System.Drawing.Size(111, 13);
            this.lblNoData.Size = size;
            this.lblNoData.TabIndex = 4;
            this.lblNoData.Text = "If unused or no data...";
            System.Drawing.SizeF sizeF = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleDimensions = sizeF;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            size = new System.Drawing.Size(372, 535);
            this.ClientSize = size;
            this.ControlBox = false;
            this.Controls.Add(this.grpbxAlternateText);
            this.Controls.Add(this.txtPermit);
            this.Controls.Add(this.lblPermit);
            this.Controls.Add(this.txtQLType);
            this.Controls.Add(this.grpbxCalculation);
            this.Controls.Add(this.txtLocationParameter);
            this.Controls.Add(this.lblConcentration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmConcentration1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmConcentration1";
            this.grpbxCalculation.ResumeLayout(false);
            this.grpbxAlternateText.ResumeLayout(false);
            this.grpbxAlternateText.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
