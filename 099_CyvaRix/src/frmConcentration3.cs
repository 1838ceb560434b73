/*
 * Edits the maximum concentration settings of one report row, kept in a Concentration3 element
 * under that row's XML Section. LoadData fills the controls while IsLoadingData is set, so the
 * change handlers stay quiet. After that, any edit goes through OnUpdate and sets IsDirty.
 * UpdateData writes the texts back only while IsDirty is set. The FLP built during loading is kept
 * so the formula picker can use the same facility.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;
using combit.ListLabel20;

namespace CyvaRix
{
    public class frmConcentration3 : ZendeLia.baseReportDialog
    {
        public override bool IsListAnchor { get { return true; } }

        /// <summary>
        /// Set by LoadData. btnFormula_Click reads FacName from it, so before any load it is the
        /// default FLP.
        /// </summary>
        private ZendeLia.FLP flp = new ZendeLia.FLP();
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
        /// Handlers are attached after the combo list is filled. TextChanged covers typing and
        /// code-set text, and SelectionChangeCommitted covers a pick from the list.
        /// </summary>
        public frmConcentration3()
        {
            InitializeComponent();
            LoadFormulaCombo();

            cmbFormula.SelectionChangeCommitted += new EventHandler(OnUpdate);
            cmbFormula.TextChanged += new EventHandler(OnUpdate);

            txtPermit.TextChanged += new EventHandler(OnUpdate);
            txtNoData.TextChanged += new EventHandler(OnUpdate);
            txtLessThan.TextChanged += new EventHandler(OnUpdate);
            txtLessThanText.TextChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // Only top-level controls are toggled, and those inside the group boxes follow their
            // box. ItemID -1 disables the form and skips loading, so the old values stay shown.
            foreach (Control control in Controls)
                control.Enabled = ItemID >= 0;

            if (ReportSource != null && ItemID >= 0)
            {
                // Every assignment below raises TextChanged, and this flag stops OnUpdate from
                // treating them as user edits.
                IsLoadingData = true;

                // ItemID is zero-based, so ItemID 2 shows Row 3.
                lblConcentration.Text = String.Format("Quality or Concentration, Row {0} Max", ItemID + 1);

                XmlNode xnode = null;
                // XPath positions start at 1, so ItemID 0 selects the first Section.
                xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                int QLType;
                // If QLType does not parse, isQLParameter, txtQLType and txtLessThan keep their
                // state from the previous row.
                if (Int32.TryParse(xnode.SelectNodeTextOrReportError("QLType"), out QLType))
                {
                    isQLParameter = QLType != 0;
                    // The parsed QLType is used directly as an index into QLTypes to get its
                    // display text.
                    txtQLType.Text = rptVirginia_NutrientExchDMR.QLTypes[QLType];
                    // Only QLType 0 leaves the threshold editable; QLType 1, for example, disables
                    // it. UpdateData still writes its text back.
                    txtLessThan.Enabled = (QLType == 0);
                }
                if (xnode != null)
                {
                    flp = new ZendeLia.FLP(
                        xnode.SelectNodeTextOrReportError("FacName"),
                        xnode.SelectNodeTextOrReportError("LocName"),
                        xnode.SelectNodeTextOrReportError("ParName"));
                    txtLocationParameter.Text = flp.ToString();

                    xnode = xnode.SelectSingleNode("Concentration3");
                    if (xnode != null)
                    {
                        cmbFormula.Text = xnode.SelectNodeTextOrReportError("Formula");
                        txtPermit.Text = xnode.SelectNodeTextOrReportError("Permit");
                        txtNoData.Text = xnode.SelectNodeTextOrReportError("NoDataText");
                        txtLessThan.Text = xnode.SelectNodeTextOrReportError("LessThan");
                        txtLessThanText.Text = xnode.SelectNodeTextOrReportError("LessThanText");
                    }
                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // With ItemID -1 or no edits since loading, the document is returned untouched.
            if (ReportSource != null && ItemID >= 0 && IsDirty)
            {
                // Child elements are overwritten only if they already exist. Missing ones are
                // skipped, not created.
                XmlNode xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Concentration3");
                if (xnode != null)
                {
                    XmlNode xnodeChild = xnode.SelectSingleNode("Formula");
                    if (xnodeChild != null)
                        xnodeChild.InnerText = cmbFormula.Text;

                    xnodeChild = xnode.SelectSingleNode("Permit");
                    if (xnodeChild != null)
                        xnodeChild.InnerText = txtPermit.Text;

                    xnodeChild = xnode.SelectSingleNode("NoDataText");
                    if (xnodeChild != null)
                        xnodeChild.InnerText = txtNoData.Text;

                    xnodeChild = xnode.SelectSingleNode("LessThan");
                    if (xnodeChild != null)
                        xnodeChild.InnerText = txtLessThan.Text;

                    xnodeChild = xnode.SelectSingleNode("LessThanText");
                    if (xnodeChild != null)
                        xnodeChild.InnerText = txtLessThanText.Text;
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Unlike LoadData, this does not set IsLoadingData, so any field that actually changes
        /// marks the form dirty.
        /// </summary>
        public override void Clear()
        {
            cmbFormula.Text = null;
            txtPermit.Text = null;
            txtNoData.Text = null;
            txtLessThan.Text = null;
            txtLessThanText.Text = null;
        }

        private void btnFormula_Click(object sender, EventArgs e)
        {
            ZendeLia.dataFormula df = new ZendeLia.dataFormula(flp.FacName);
            DataRow SelectedRow = df.GetSelectedItem(this);
            // A null row means nothing was chosen, and the current formula text stays.
            if (SelectedRow != null)
            {
                // A non-string FormulaName gives null through the as-cast, which empties the
                // combo.
                cmbFormula.Text = SelectedRow["FormulaName"] as string;
            }
        }

        private void LoadFormulaCombo()
        {
            cmbFormula.Items.Clear();
            // The list only offers choices; LoadData may still set text that is not in it.
            cmbFormula.Items.AddRange(rptVirginia_NutrientExchDMR.ReportFormulaNames);
        }

        private void OnUpdate(Object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
                this.IsDirty = true;
        }

        #region Windows Form Designer generated code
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblConcentration = new System.Windows.Forms.Label();
            this.txtLocationParameter = new System.Windows.Forms.TextBox();
            this.grpbxCalculation = new System.Windows.Forms.GroupBox();
            this.btnFormula = new System.Windows.Forms.Button();
            this.cmbFormula = new System.Windows.Forms.ComboBox();
            this.txtQLType = new System.Windows.Forms.TextBox();
            this.txtPermit = new System.Windows.Forms.TextBox();
            this.lblPermit = new System.Windows.Forms.Label();
            this.grpbxAlternateText = new System.Windows.Forms.GroupBox();
            this.lblLessThanText = new System.Windows.Forms.Label();
            this.txtLessThanText = new System.Windows.Forms.TextBox();
            this.txtLessThan = new System.Windows.Forms.TextBox();
            this.lblLessThan = new System.Windows.Forms.Label();
            this.txtNoData = new System.Windows.Forms.TextBox();
            this.lblNoDataText = new System.Windows.Forms.Label();
            this.lblNoData = new System.Windows.Forms.Label();
            this.grpbxCalculation.SuspendLayout();
            this.grpbxAlternateText.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblConcentration
            // 
            this.lblConcentration.AutoSize = true;
            this.lblConcentration.Location = new System.Drawing.Point(12, 9);
            this.lblConcentration.Name = "lblConcentration";
            this.lblConcentration.Size = new System.Drawing.Size(188, 13);
            this.lblConcentration.TabIndex = 0;
            this.lblConcentration.Text = "Quality or Concentration, Row {0} Max";
            // 
            // txtLocationParameter
            // 
            this.txtLocationParameter.Location = new System.Drawing.Point(15, 45);
            this.txtLocationParameter.Name = "txtLocationParameter";
            this.txtLocationParameter.ReadOnly = true;
            this.txtLocationParameter.Size = new System.Drawing.Size(345, 20);
            this.txtLocationParameter.TabIndex = 0;
            this.txtLocationParameter.TabStop = false;
            // 
            // grpbxCalculation
            // 
            this.grpbxCalculation.Controls.Add(this.btnFormula);
            this.grpbxCalculation.Controls.Add(this.cmbFormula);
            this.grpbxCalculation.Location = new System.Drawing.Point(15, 75);
            this.grpbxCalculation.Name = "grpbxCalculation";
            this.grpbxCalculation.Size = new System.Drawing.Size(345, 50);
            this.grpbxCalculation.TabIndex = 1;
            this.grpbxCalculation.TabStop = false;
            this.grpbxCalculation.Text = "Maximum";
            // 
            // btnFormula
            // 
            this.btnFormula.Location = new System.Drawing.Point(314, 17);
            this.btnFormula.Name = "btnFormula";
            this.btnFormula.Size = new System.Drawing.Size(25, 23);
            this.btnFormula.TabIndex = 2;
            this.btnFormula.Text = "...";
            this.btnFormula.UseVisualStyleBackColor = true;
            this.btnFormula.Click += new System.EventHandler(this.btnFormula_Click);
            // 
            // cmbFormula
            // 
            this.cmbFormula.FormattingEnabled = true;
            this.cmbFormula.Location = new System.Drawing.Point(6, 19);
            this.cmbFormula.Name = "cmbFormula";
            this.cmbFormula.Size = new System.Drawing.Size(302, 21);
            this.cmbFormula.TabIndex = 1;
            // 
            // txtQLType
            // 
            this.txtQLType.Enabled = false;
            this.txtQLType.Location = new System.Drawing.Point(15, 323);
            this.txtQLType.Name = "txtQLType";
            this.txtQLType.ReadOnly = true;
            this.txtQLType.Size = new System.Drawing.Size(170, 20);
            this.txtQLType.TabIndex = 8;
            this.txtQLType.TabStop = false;
            // 
            // txtPermit
            // 
            this.txtPermit.Location = new System.Drawing.Point(21, 154);
            this.txtPermit.Name = "txtPermit";
            this.txtPermit.Size = new System.Drawing.Size(100, 20);
            this.txtPermit.TabIndex = 3;
            // 
            // lblPermit
            // 
            this.lblPermit.AutoSize = true;
            this.lblPermit.Location = new System.Drawing.Point(12, 138);
            this.lblPermit.Name = "lblPermit";
            this.lblPermit.Size = new System.Drawing.Size(39, 13);
            this.lblPermit.TabIndex = 3;
            this.lblPermit.Text = "Permit:";
            // 
            // grpbxAlternateText
            // 
            this.grpbxAlternateText.Controls.Add(this.lblLessThanText);
            this.grpbxAlternateText.Controls.Add(this.txtLessThanText);
            this.grpbxAlternateText.Controls.Add(this.txtLessThan);
            this.grpbxAlternateText.Controls.Add(this.lblLessThan);
            this.grpbxAlternateText.Controls.Add(this.txtNoData);
            this.grpbxAlternateText.Controls.Add(this.lblNoDataText);
            this.grpbxAlternateText.Controls.Add(this.lblNoData);
            this.grpbxAlternateText.Location = new System.Drawing.Point(15, 190);
            this.grpbxAlternateText.Name = "grpbxAlternateText";
            this.grpbxAlternateText.Size = new System.Drawing.Size(170, 117);
            this.grpbxAlternateText.TabIndex = 4;
            this.grpbxAlternateText.TabStop = false;
            this.grpbxAlternateText.Text = "Alternate Text";
            // 
            // lblLessThanText
            // 
            this.lblLessThanText.AutoSize = true;
            this.lblLessThanText.Location = new System.Drawing.Point(11, 90);
            this.lblLessThanText.Name = "lblLessThanText";
            this.lblLessThanText.Size = new System.Drawing.Size(31, 13);
            this.lblLessThanText.TabIndex = 7;
            this.lblLessThanText.Text = "Text:";
            // 
            // txtLessThanText
            // 
            this.txtLessThanText.Location = new System.Drawing.Point(53, 87);
            this.txtLessThanText.Name = "txtLessThanText";
            this.txtLessThanText.Size = new System.Drawing.Size(100, 20);
            this.txtLessThanText.TabIndex = 7;
            // 
            // txtLessThan
            // 
            this.txtLessThan.Location = new System.Drawing.Point(78, 61);
            this.txtLessThan.Name = "txtLessThan";
            this.txtLessThan.Size = new System.Drawing.Size(75, 20);
            this.txtLessThan.TabIndex = 6;
            // 
            // lblLessThan
            // 
            this.lblLessThan.AutoSize = true;
            this.lblLessThan.Location = new System.Drawing.Point(11, 64);
            this.lblLessThan.Name = "lblLessThan";
            this.lblLessThan.Size = new System.Drawing.Size(61, 13);
            this.lblLessThan.TabIndex = 6;
            this.lblLessThan.Text = "If less than:";
            // 
            // txtNoData
            // 
            this.txtNoData.Location = new System.Drawing.Point(53, 35);
            this.txtNoData.Name = "txtNoData";
            this.txtNoData.Size = new System.Drawing.Size(100, 20);
            this.txtNoData.TabIndex = 5;
            // 
            // lblNoDataText
            // 
            this.lblNoDataText.AutoSize = true;
            this.lblNoDataText.Location = new System.Drawing.Point(16, 38);
            this.lblNoDataText.Name = "lblNoDataText";
            this.lblNoDataText.Size = new System.Drawing.Size(31, 13);
            this.lblNoDataText.TabIndex = 5;
            this.lblNoDataText.Text = "Text:";
            // 
            // lblNoData
            // 
            this.lblNoData.AutoSize = true;
            this.lblNoData.Location = new System.Drawing.Point(11, 19);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Size = new System.Drawing.Size(111, 13);
            this.lblNoData.TabIndex = 4;
            this.lblNoData.Text = "If unused or no data...";
            // 
            // frmConcentration3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxAlternateText);
            this.Controls.Add(this.txtPermit);
            this.Controls.Add(this.lblPermit);
            this.Controls.Add(this.txtQLType);
            this.Controls.Add(this.lblConcentration);
            this.Controls.Add(this.txtLocationParameter);
            this.Controls.Add(this.grpbxCalculation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmConcentration3";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmConcentration3";
            this.grpbxCalculation.ResumeLayout(false);
            this.grpbxAlternateText.ResumeLayout(false);
            this.grpbxAlternateText.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
