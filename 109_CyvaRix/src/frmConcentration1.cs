/*
 * Edits the Concentration1 settings of one section row in the report XML, with ItemID as the
 * zero-based row index. LoadData enables or disables the form's top-level controls by ItemID. It
 * then loads the section's facility, location and parameter names into flp and shows them
 * read-only, and copies six Concentration1 children into the formula, permit and alternate-text
 * fields. UpdateData writes those six fields back, but only into elements that already exist. The
 * formula button opens a picker built from flp's facility name, so it reflects whichever section
 * was loaded last.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmConcentration1 : baseReportDialog
    {
        #region Private Members

        private System.ComponentModel.IContainer components;
        private Label lblConcentration;
        private TextBox txtLocationParameter;
        private GroupBox grpbxCalculation;
        private GroupBox grpbxPermit;
        private ComboBox cmbPermitText;
        private TextBox txtPermit;
        private GroupBox grpbxAlternateText;
        private Label lblLessThanText;
        private TextBox txtLessThanText;
        private TextBox txtLessThan;
        private Label lblLessThan;
        private TextBox txtNoData;
        private Label lblNoDataText;
        private Label lblNoData;
        private Button btnFormula;
        private ComboBox cmbFormula;

        /// <summary>
        /// Replaced on each load of an existing section. Before any load, btnFormula_Click reads
        /// FacName from this default-constructed instance.
        /// </summary>
        private FLP flp = new FLP();

        #endregion Private Members

        public override bool IsListAnchor { get { return true; } }

        #region Constructor

        public frmConcentration1()
        {
            this.InitializeComponent();

            // The combo lists only offer choices. Both combos keep their default drop-down style,
            // so typed text is allowed, and Text is what UpdateData saves.
            this.LoadFormulaCombo();
            this.LoadPermitTextCombo();
            // Both events are hooked, so one committed pick may call OnUpdate twice. That is
            // harmless, because the handler only sets a flag.
            this.cmbFormula.SelectionChangeCommitted += new System.EventHandler(this.OnUpdate);
            this.cmbFormula.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtPermit.TextChanged += new System.EventHandler(this.OnUpdate);
            this.cmbPermitText.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtNoData.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtLessThan.TextChanged += new EventHandler(this.OnUpdate);
            this.txtLessThanText.TextChanged += new System.EventHandler(this.OnUpdate);
        }

        #endregion Constructor

        #region Base Class Methods

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            //ItemID in this case is the SectionID
            foreach (Control con in this.Controls)
            {
                // A negative ItemID means no row: the controls are disabled, and since the load
                // below is skipped, they keep their previous text.
                con.Enabled = ItemID < 0 ? false : true;
            }

            if (ReportSource != null && ItemID >= 0)
            {
                base.IsLoadingData = true;
                // ItemID is zero-based, so ItemID 0 shows "Row 1".
                this.lblConcentration.Text = string.Format("Concentration 1, Row {0}", ItemID + 1);

                XmlNode con = null;
                // XPath positions start at 1, so ItemID 2 selects the third Section element.
                con = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");

                if (con != null)
                {
                    // Reached only when the Section exists. A missing section leaves flp and every
                    // field holding values from the previous row.
                    this.flp = new FLP(con.SelectNodeTextOrReportError("FacName"), con.SelectNodeTextOrReportError("LocName"), con.SelectNodeTextOrReportError("ParName"));
                    this.txtLocationParameter.Text = this.flp.ToString();

                    // con is reused to step into Concentration1. If that child is missing, the six
                    // edit fields keep their earlier values while the location text is already
                    // updated.
                    con = con.SelectSingleNode("Concentration1");
                    if (con != null)
                    {
                        this.cmbFormula.Text = con.SelectNodeTextOrReportError("Formula");
                        this.txtPermit.Text = con.SelectNodeTextOrReportError("Permit");
                        this.cmbPermitText.Text = con.SelectNodeTextOrReportError("PermitText");
                        this.txtNoData.Text = con.SelectNodeTextOrReportError("NoDataText");
                        this.txtLessThan.Text = con.SelectNodeTextOrReportError("LessThan");
                        this.txtLessThanText.Text = con.SelectNodeTextOrReportError("LessThanText");
                    }
                }
                base.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            //ItemID in this case is the SectionID
            if (ReportSource != null && ItemID >= 0)
            {
                // Nothing is created here: a missing section, Concentration1 or child element
                // silently drops that field's value.
                XmlNode con = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Concentration1");

                if (con != null)
                {
                    // Each of the six children is matched by name to the field LoadData filled
                    // from it, so names here and in LoadData must stay in step.
                    XmlNode Child = con.SelectSingleNode("Formula");
                    if (Child != null)
                    {
                        Child.InnerText = this.cmbFormula.Text;
                    }

                    Child = con.SelectSingleNode("Permit");
                    if (Child != null)
                    {
                        Child.InnerText = this.txtPermit.Text;
                    }

                    Child = con.SelectSingleNode("PermitText");
                    if (Child != null)
                    {
                        Child.InnerText = this.cmbPermitText.Text;
                    }

                    Child = con.SelectSingleNode("NoDataText");
                    if (Child != null)
                    {
                        Child.InnerText = this.txtNoData.Text;
                    }

                    Child = con.SelectSingleNode("LessThan");
                    if (Child != null)
                    {
                        Child.InnerText = this.txtLessThan.Text;
                    }

                    Child = con.SelectSingleNode("LessThanText");
                    if (Child != null)
                    {
                        Child.InnerText = this.txtLessThanText.Text;
                    }
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            // Only the six edit fields are reset. The location text, row label and flp are kept,
            // and each TextChanged may mark the panel dirty.
            this.cmbFormula.Text = null;
            this.txtPermit.Text = null;
            this.cmbPermitText.Text = null;
            this.txtNoData.Text = null;
            this.txtLessThan.Text = null;
            this.txtLessThanText.Text = null;
        }

        #endregion Base Class Methods

        #region Private Methods

        private void btnFormula_Click(object sender, EventArgs e)
        {
            // A null row leaves the formula text unchanged.
            DataRow aRow = (new dataFormula(this.flp.FacName)).GetSelectedItem(this);

            if (aRow != null)
            {
                // The "as" cast yields null when the column value is not a string, which empties
                // the combo text.
                this.cmbFormula.Text = aRow["FormulaName"] as String;
            }
        }

        private void LoadFormulaCombo()
        {
            // Clearing first keeps repeated calls from duplicating entries. The same holds for the
            // permit-text list.
            this.cmbFormula.Items.Clear();
            this.cmbFormula.Items.AddRange(ReportingFormula.ReportFormulaNames);
        }

        private void LoadPermitTextCombo()
        {
            this.cmbPermitText.Items.Clear();
            this.cmbPermitText.Items.AddRange(ReportingFormula.ReportStandardDMRPermitText);
        }

        #endregion Private Methods

        #region Event Handlers

        /// <summary>
        /// Shared by all seven edit-field events.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!base.IsLoadingData)
            {
                base.IsDirty = true;
            }
        }

        #endregion Event Handlers

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblConcentration = new System.Windows.Forms.Label();
            this.txtLocationParameter = new System.Windows.Forms.TextBox();
            this.grpbxCalculation = new System.Windows.Forms.GroupBox();
            this.btnFormula = new System.Windows.Forms.Button();
            this.cmbFormula = new System.Windows.Forms.ComboBox();
            this.grpbxPermit = new System.Windows.Forms.GroupBox();
            this.cmbPermitText = new System.Windows.Forms.ComboBox();
            this.txtPermit = new System.Windows.Forms.TextBox();
            this.grpbxAlternateText = new System.Windows.Forms.GroupBox();
            this.lblLessThanText = new System.Windows.Forms.Label();
            this.txtLessThanText = new System.Windows.Forms.TextBox();
            this.txtLessThan = new System.Windows.Forms.TextBox();
            this.lblLessThan = new System.Windows.Forms.Label();
            this.txtNoData = new System.Windows.Forms.TextBox();
            this.lblNoDataText = new System.Windows.Forms.Label();
            this.lblNoData = new System.Windows.Forms.Label();
            this.grpbxCalculation.SuspendLayout();
            this.grpbxPermit.SuspendLayout();
            this.grpbxAlternateText.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblConcentration
            // 
            this.lblConcentration.AutoSize = true;
            this.lblConcentration.Location = new System.Drawing.Point(12, 9);
            this.lblConcentration.Name = "lblConcentration";
            this.lblConcentration.Size = new System.Drawing.Size(73, 13);
            this.lblConcentration.TabIndex = 0;
            this.lblConcentration.Text = "Concentration";
            // 
            // txtLocationParameter
            // 
            this.txtLocationParameter.Location = new System.Drawing.Point(15, 45);
            this.txtLocationParameter.Name = "txtLocationParameter";
            this.txtLocationParameter.ReadOnly = true;
            this.txtLocationParameter.Size = new System.Drawing.Size(345, 20);
            this.txtLocationParameter.TabIndex = 1;
            this.txtLocationParameter.TabStop = false;
            // 
            // grpbxCalculation
            // 
            this.grpbxCalculation.Controls.Add(this.btnFormula);
            this.grpbxCalculation.Controls.Add(this.cmbFormula);
            this.grpbxCalculation.Location = new System.Drawing.Point(15, 75);
            this.grpbxCalculation.Name = "grpbxCalculation";
            this.grpbxCalculation.Size = new System.Drawing.Size(345, 50);
            this.grpbxCalculation.TabIndex = 2;
            this.grpbxCalculation.TabStop = false;
            this.grpbxCalculation.Text = "Calculation";
            // 
            // btnFormula
            // 
            this.btnFormula.Location = new System.Drawing.Point(314, 17);
            this.btnFormula.Name = "btnFormula";
            this.btnFormula.Size = new System.Drawing.Size(25, 23);
            this.btnFormula.TabIndex = 1;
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
            this.cmbFormula.TabIndex = 0;
            // 
            // grpbxPermit
            // 
            this.grpbxPermit.Controls.Add(this.cmbPermitText);
            this.grpbxPermit.Controls.Add(this.txtPermit);
            this.grpbxPermit.Location = new System.Drawing.Point(15, 136);
            this.grpbxPermit.Name = "grpbxPermit";
            this.grpbxPermit.Size = new System.Drawing.Size(180, 80);
            this.grpbxPermit.TabIndex = 3;
            this.grpbxPermit.TabStop = false;
            this.grpbxPermit.Text = "Permit";
            // 
            // cmbPermitText
            // 
            this.cmbPermitText.FormattingEnabled = true;
            this.cmbPermitText.Location = new System.Drawing.Point(11, 45);
            this.cmbPermitText.Name = "cmbPermitText";
            this.cmbPermitText.Size = new System.Drawing.Size(163, 21);
            this.cmbPermitText.TabIndex = 1;
            // 
            // txtPermit
            // 
            this.txtPermit.Location = new System.Drawing.Point(11, 19);
            this.txtPermit.Name = "txtPermit";
            this.txtPermit.Size = new System.Drawing.Size(120, 20);
            this.txtPermit.TabIndex = 0;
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
            this.grpbxAlternateText.Location = new System.Drawing.Point(15, 222);
            this.grpbxAlternateText.Name = "grpbxAlternateText";
            this.grpbxAlternateText.Size = new System.Drawing.Size(180, 120);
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
            this.lblLessThanText.TabIndex = 6;
            this.lblLessThanText.Text = "Text:";
            // 
            // txtLessThanText
            // 
            this.txtLessThanText.Location = new System.Drawing.Point(53, 87);
            this.txtLessThanText.Name = "txtLessThanText";
            this.txtLessThanText.Size = new System.Drawing.Size(121, 20);
            this.txtLessThanText.TabIndex = 5;
            // 
            // txtLessThan
            // 
            this.txtLessThan.Location = new System.Drawing.Point(78, 61);
            this.txtLessThan.Name = "txtLessThan";
            this.txtLessThan.Size = new System.Drawing.Size(96, 20);
            this.txtLessThan.TabIndex = 4;
            // 
            // lblLessThan
            // 
            this.lblLessThan.AutoSize = true;
            this.lblLessThan.Location = new System.Drawing.Point(11, 64);
            this.lblLessThan.Name = "lblLessThan";
            this.lblLessThan.Size = new System.Drawing.Size(61, 13);
            this.lblLessThan.TabIndex = 3;
            this.lblLessThan.Text = "If less than:";
            // 
            // txtNoData
            // 
            this.txtNoData.Location = new System.Drawing.Point(53, 35);
            this.txtNoData.Name = "txtNoData";
            this.txtNoData.Size = new System.Drawing.Size(121, 20);
            this.txtNoData.TabIndex = 2;
            // 
            // lblNoDataText
            // 
            this.lblNoDataText.AutoSize = true;
            this.lblNoDataText.Location = new System.Drawing.Point(16, 38);
            this.lblNoDataText.Name = "lblNoDataText";
            this.lblNoDataText.Size = new System.Drawing.Size(31, 13);
            this.lblNoDataText.TabIndex = 1;
            this.lblNoDataText.Text = "Text:";
            // 
            // lblNoData
            // 
            this.lblNoData.AutoSize = true;
            this.lblNoData.Location = new System.Drawing.Point(11, 19);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Size = new System.Drawing.Size(111, 13);
            this.lblNoData.TabIndex = 0;
            this.lblNoData.Text = "If unused or no data...";
            // 
            // frmConcentration1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxAlternateText);
            this.Controls.Add(this.grpbxPermit);
            this.Controls.Add(this.grpbxCalculation);
            this.Controls.Add(this.txtLocationParameter);
            this.Controls.Add(this.lblConcentration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmConcentration1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmConcentration1";
            this.grpbxCalculation.ResumeLayout(false);
            this.grpbxPermit.ResumeLayout(false);
            this.grpbxPermit.PerformLayout();
            this.grpbxAlternateText.ResumeLayout(false);
            this.grpbxAlternateText.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
