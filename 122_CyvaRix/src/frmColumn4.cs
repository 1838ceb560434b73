/*
 * Edits the C4 column settings of a report XML document in a borderless form. LoadData copies the
 * C4 child values into the controls and picks one of two control sets from the NotEdmr flag, and
 * UpdateData writes the visible set back. IsLoadingData is raised while LoadData fills the
 * controls, so the change handlers neither set IsDirty nor rewrite the frequency. The parameter
 * picker queries with the facility and location names read during LoadData, so LoadData must run
 * before the picker is used. Clear and the Reset button empty the fields back to their defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Settings panel for the fourth report column. It reads and writes the CyvaRix/Data/C4 node
    /// and switches between the printed layout and the electronic filing fields.
    /// </summary>
    public class frmColumn4 : baseReportDialog
    {
        /// <summary>
        /// Facility and location names read in LoadData. The parameter picker puts them into its
        /// query, so they stay empty until LoadData finds the nodes.
        /// </summary>
        string _facName = "";
        string _locName = "";
        /// <summary>
        /// True when GeneralProperties/NotEdmr reads exactly "0". It picks which of the paired
        /// controls is shown and which C4 nodes UpdateData writes.
        /// </summary>
        bool _isEdmr;

        public frmColumn4()
        {
            InitializeComponent();

            // The combo lists are filled before any handler is attached and before LoadData or
            // Clear set SelectedIndex, which needs the items to exist.
            LoadSampleTypeCombo();
            LoadESampleTypeCombo();
            LoadEFrequencyCombo();

            atbParName.TextChanged += OnUpdate;
            txtCode.TextChanged += OnUpdate;
            txtHeader.TextChanged += OnUpdate;
            txtEHeader.TextChanged += OnUpdate;
            txtUnits.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
            // The print sample type has its own handler because it also presets txtFrequency.
            // Every other control only marks the dialog dirty.
            cmbSampleType.SelectedIndexChanged += cmbSampleType_SelectedIndexChanged;
            cmbESampleType.SelectedIndexChanged += OnUpdate;
            cmbEFrequency.SelectedIndexChanged += OnUpdate;
            txtFrequency.TextChanged += OnUpdate;
            txtMDL.TextChanged += OnUpdate;
            chkbxDisplayColumn.CheckedChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            lblColumn.Text = "Column 4";

            if (ReportSource != null)
            {
                IsLoadingData = true;

                var xnFacName = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FacName");
                if (xnFacName != null) _facName = xnFacName.InnerText;

                var xnLocName = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/LocName");
                if (xnLocName != null) _locName = xnLocName.InnerText;

                // Any text other than "0" sets _isEdmr false. A missing node leaves the value from
                // an earlier load.
                var xnIsEdmr = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/NotEdmr");
                if (xnIsEdmr != null) _isEdmr = string.Compare(xnIsEdmr.InnerText, "0") == 0;
                
                // Both header boxes start from the same Header node, since only one of them is
                // shown and saved.
                XmlNode xn = ReportSource.SelectSingleNode("CyvaRix/Data/C4");
                if (xn != null)
                {
                    chkbxDisplayColumn.Checked = string.Compare(xn.SelectNodeTextOrReportError("Display"), "1") == 0;
                    atbParName.Text = xn.SelectNodeTextOrReportError("ParName");
                    txtCode.Text = xn.SelectNodeTextOrReportError("Code");
                    txtHeader.Text = xn.SelectNodeTextOrReportError("Header");
                    txtEHeader.Text = xn.SelectNodeTextOrReportError("Header");
                    txtUnits.Text = xn.SelectNodeTextOrReportError("Units");
                    // nupdnDecimal accepts 0 to 10. A parsed value outside that range, which would
                    // make the Value setter throw, is brought to the nearest end.
                    if (int.TryParse(xn.SelectNodeTextOrReportError("Decimal"), out int i32)) nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, (decimal)i32));
                    else nupdnDecimal.Value = 0;
                    txtFrequency.Text = xn.SelectNodeTextOrReportError("Frequency");
                    txtMDL.Text = xn.SelectNodeTextOrReportError("MDL");
                    // A SampleType that does not parse as an integer selects the first entry. The
                    // two electronic combos use the same fallback.
                    if (int.TryParse(xn.SelectNodeTextOrReportError("SampleType"), out i32)) cmbSampleType.SelectedIndex = i32;
                    else cmbSampleType.SelectedIndex = 0;
                    if (int.TryParse(xn.SelectNodeTextOrReportError("eSampleType"), out i32)) cmbESampleType.SelectedIndex = i32;
                    else cmbESampleType.SelectedIndex = 0;
                    if (int.TryParse(xn.SelectNodeTextOrReportError("eFrequency"), out i32)) cmbEFrequency.SelectedIndex = i32;
                    else cmbEFrequency.SelectedIndex = 0;
                }

                // Cleared only after every control is set, so the change events raised above
                // neither mark the dialog dirty nor let cmbSampleType_SelectedIndexChanged
                // overwrite the stored Frequency.
                IsLoadingData = false;
            }

            // Runs even when ReportSource is null, using the mode from any earlier load. Paired
            // controls share a position, so this shows either the print header, sample list and
            // frequency box, or the electronic header, sample list, frequency list and MDL.
            chkbxDisplayColumn.Visible = !_isEdmr;
            txtHeader.Visible = !_isEdmr;
            txtEHeader.Visible = _isEdmr;
            cmbSampleType.Visible = !_isEdmr;
            cmbESampleType.Visible = _isEdmr;
            txtFrequency.Visible = !_isEdmr;
            cmbEFrequency.Visible = _isEdmr;
            txtMDL.Visible = _isEdmr;
            lblMDL.Visible = _isEdmr;
        }

        /// <summary>
        /// Writes only into C4 children that already exist. A missing child is skipped rather than
        /// created, and the document passed in is changed in place and returned.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xn = ReportSource.SelectSingleNode("CyvaRix/Data/C4");
                if (xn != null)
                {
                    XmlNode xnNode = xn.SelectSingleNode("Display");
                    if (xnNode != null) xnNode.InnerText = chkbxDisplayColumn.Checked ? "1" : "0";

                    xnNode = xn.SelectSingleNode("ParName");
                    if (xnNode != null) xnNode.InnerText = atbParName.Text;

                    xnNode = xn.SelectSingleNode("Code");
                    if (xnNode != null) xnNode.InnerText = txtCode.Text;

                    xnNode = xn.SelectSingleNode("Units");
                    if (xnNode != null) xnNode.InnerText = txtUnits.Text;

                    xnNode = xn.SelectSingleNode("Decimal");
                    if (xnNode != null) xnNode.InnerText = nupdnDecimal.Value.ToString();

                    // Only the fields of the shown mode are saved, so the hidden mode's stored
                    // values survive. For example, in electronic mode Frequency and SampleType
                    // keep whatever LoadData read.
                    if (_isEdmr)
                    {
                        xnNode = xn.SelectSingleNode("Header");
                        if (xnNode != null) xnNode.InnerText = txtEHeader.Text;

                        xnNode = xn.SelectSingleNode("MDL");
                        if (xnNode != null) xnNode.InnerText = txtMDL.Text;

                        xnNode = xn.SelectSingleNode("eSampleType");
                        // A combo with no selection reports -1, which is saved as "0" so that
                        // LoadData can parse it back into a valid index.
                        if (xnNode != null) xnNode.InnerText = cmbESampleType.SelectedIndex < 0 ? "0" : cmbESampleType.SelectedIndex.ToString();

                        xnNode = xn.SelectSingleNode("eFrequency");
                        if (xnNode != null) xnNode.InnerText = cmbEFrequency.SelectedIndex < 0 ? "0" : cmbEFrequency.SelectedIndex.ToString();
                    }
                    else
                    {
                        xnNode = xn.SelectSingleNode("Header");
                        if (xnNode != null) xnNode.InnerText = txtHeader.Text;

                        xnNode = xn.SelectSingleNode("Frequency");
                        if (xnNode != null) xnNode.InnerText = txtFrequency.Text;

                        xnNode = xn.SelectSingleNode("SampleType");
                        if (xnNode != null) xnNode.InnerText = cmbSampleType.SelectedIndex < 0 ? "0" : cmbSampleType.SelectedIndex.ToString();
                    }
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Does not set IsLoadingData, so each control whose value actually changes raises its
        /// event and marks the dialog dirty. The Display checkbox is left as it is.
        /// </summary>
        public override void Clear()
        {
            atbParName.Text = null;
            txtCode.Text = null;
            txtHeader.Text = null;
            txtEHeader.Text = null;
            txtUnits.Text = null;
            nupdnDecimal.Value = 0;
            txtFrequency.Text = null;
            txtMDL.Text = null;

            cmbEFrequency.SelectedIndex = 0;
            cmbESampleType.SelectedIndex = 0;
            cmbSampleType.SelectedIndex = 0;
        }

        /// <summary>
        /// Items come from the shared arrays on rptIxletec_4500, so each combo's saved index is a
        /// position in those arrays.
        /// </summary>
        void LoadEFrequencyCombo()
        {
            cmbEFrequency.Items.Clear();
            cmbEFrequency.Items.AddRange(rptIxletec_4500.strEFrequency);
        }

        void LoadESampleTypeCombo()
        {
            cmbESampleType.Items.Clear();
            cmbESampleType.Items.AddRange(rptIxletec_4500.strESample);
        }

        void LoadSampleTypeCombo()
        {
            cmbSampleType.Items.Clear();
            cmbSampleType.Items.AddRange(rptIxletec_4500.strSample);
        }

        /// <summary>
        /// Opens the picker on the facility directory found from _facName. The query keeps
        /// parameters linked to _locName in that directory and joins the current user's
        /// UserSecurity row, and every literal passes through SqlSafe before it is concatenated.
        /// '~AssocLoc' counts the LP rows for the parameter in the facility. A null row means
        /// nothing was chosen, and the fields stay unchanged.
        /// </summary>
        void atbParName_OnButtonClick(object sender, EventArgs e)
        {
            string strFac = ZendeLia.dataFacility.FacilityDir(_facName, null, null);
            dataParameter dataPar = new dataParameter(_facName);
            dataPar.SqlSuper =
                   "SELECT t1.ParName, t1.Description, t1.Units, CAST(t1.ParDecimal AS INTEGER) AS ParDecimal, CAST(t1.Sort AS INTEGER) AS Sort, " +
                   "(SELECT COUNT(*) FROM LP WHERE '" + strFac.SqlSafe() + "' = FacDir AND t1.ParName = ParName) AS '~AssocLoc', " +
                   "t3.LPSetupDataDefault AS \"Security\" " +
                   "FROM \"Parameter\" AS t1 INNER JOIN LP AS t2 ON t2.ParName = t1.ParName " +
                   "INNER JOIN UserSecurity AS t3 ON t3.UserName = '" + ZendeLiaLicense.UserName.SqlSafe() + "' AND t3.FacDir = '" + strFac.SqlSafe() + "' " +
                   "WHERE t2.LocName = '" + _locName.SqlSafe() + "' AND t2.FacDir = t3.FacDir";
            DataRow dr = dataPar.GetSelectedItem(this, new object[] { atbParName.Text });
            if (dr != null)
            {
                // Both header boxes receive the description, so the value is in place whichever
                // mode is later saved.
                txtEHeader.Text = dr["Description"] as string;
                txtHeader.Text = dr["Description"] as string;
                atbParName.Text = dr["ParName"] as string;
                txtUnits.Text = dr["Units"] as string;
                nupdnDecimal.Value = (int)dr["ParDecimal"];
            }
        }

        void cmbSampleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Presets apply only to user changes. Picking index 1 sets Frequency to "999", index 3
            // sets it to "1", and any other index leaves it alone. OnUpdate still runs for every
            // change.
            if (!IsLoadingData && cmbSampleType.SelectedIndex == 1) txtFrequency.Text = "999";
            else if (!IsLoadingData && cmbSampleType.SelectedIndex == 3) txtFrequency.Text = "1";

            OnUpdate(sender, e);
        }

        void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        void OnUpdate(object sender, EventArgs e)
        {
            // While LoadData runs the flag is left untouched, so loading a report does not count
            // as an edit.
            if (!IsLoadingData) IsDirty = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Three control pairs sit at identical points: the header boxes at
        /// (178,135), the sample lists at (25,282), and the frequency box and list at (25,332).
        /// LoadData hides one control of each pair. nupdnDecimal gets a maximum of 10 and keeps the
        /// default minimum of 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbParName = new ZendeLia.ZendeLiaTextBox();
            this.lblParName = new System.Windows.Forms.Label();
            this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblHeader1 = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtEHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.chkbxDisplayColumn = new System.Windows.Forms.CheckBox();
            this.lblUnits = new System.Windows.Forms.Label();
            this.txtUnits = new System.Windows.Forms.TextBox();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.lblSampleType = new System.Windows.Forms.Label();
            this.cmbSampleType = new System.Windows.Forms.ComboBox();
            this.cmbESampleType = new System.Windows.Forms.ComboBox();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.cmbEFrequency = new System.Windows.Forms.ComboBox();
            this.lblMDL = new System.Windows.Forms.Label();
            this.txtMDL = new System.Windows.Forms.TextBox();
            this.txtFrequency = new System.Windows.Forms.TextBox();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(55, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Parameter";
            // 
            // atbParName
            // 
            this.atbParName.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbParName.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbParName.Location = new System.Drawing.Point(25, 86);
            this.atbParName.Name = "atbParName";
            this.atbParName.ReadOnly = true;
            this.atbParName.Size = new System.Drawing.Size(210, 20);
            this.atbParName.TabIndex = 2;
            this.atbParName.OnButtonClick += new System.EventHandler(this.atbParName_OnButtonClick);
            // 
            // lblParName
            // 
            this.lblParName.AutoSize = true;
            this.lblParName.Location = new System.Drawing.Point(17, 70);
            this.lblParName.Name = "lblParName";
            this.lblParName.Size = new System.Drawing.Size(58, 13);
            this.lblParName.TabIndex = 2;
            this.lblParName.Text = "Parameter:";
            // 
            // txtHeader
            // 
            this.txtHeader.AcceptsReturn = true;
            this.txtHeader.Location = new System.Drawing.Point(178, 135);
            this.txtHeader.MaxLines = 3;
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(55, 52);
            this.txtHeader.TabIndex = 4;
            this.txtHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblHeader1
            // 
            this.lblHeader1.AutoSize = true;
            this.lblHeader1.Location = new System.Drawing.Point(175, 119);
            this.lblHeader1.Name = "lblHeader1";
            this.lblHeader1.Size = new System.Drawing.Size(45, 13);
            this.lblHeader1.TabIndex = 4;
            this.lblHeader1.Text = "Header:";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(17, 119);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(35, 13);
            this.lblCode.TabIndex = 3;
            this.lblCode.Text = "Code:";
            // 
            // txtEHeader
            // 
            this.txtEHeader.AcceptsReturn = true;
            this.txtEHeader.Location = new System.Drawing.Point(178, 135);
            this.txtEHeader.MaxLines = 2;
            this.txtEHeader.Multiline = true;
            this.txtEHeader.Name = "txtEHeader";
            this.txtEHeader.Size = new System.Drawing.Size(105, 34);
            this.txtEHeader.TabIndex = 4;
            this.txtEHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(25, 135);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(85, 20);
            this.txtCode.TabIndex = 3;
            // 
            // chkbxDisplayColumn
            // 
            this.chkbxDisplayColumn.AutoSize = true;
            this.chkbxDisplayColumn.Location = new System.Drawing.Point(20, 40);
            this.chkbxDisplayColumn.Name = "chkbxDisplayColumn";
            this.chkbxDisplayColumn.Size = new System.Drawing.Size(98, 17);
            this.chkbxDisplayColumn.TabIndex = 1;
            this.chkbxDisplayColumn.Text = "Display Column";
            this.chkbxDisplayColumn.UseVisualStyleBackColor = true;
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(17, 168);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(34, 13);
            this.lblUnits.TabIndex = 5;
            this.lblUnits.Text = "Units:";
            // 
            // txtUnits
            // 
            this.txtUnits.Location = new System.Drawing.Point(25, 184);
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Size = new System.Drawing.Size(85, 20);
            this.txtUnits.TabIndex = 5;
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(17, 217);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 6;
            this.lblDecimal.Text = "Decimal:";
            // 
            // lblSampleType
            // 
            this.lblSampleType.AutoSize = true;
            this.lblSampleType.Location = new System.Drawing.Point(17, 266);
            this.lblSampleType.Name = "lblSampleType";
            this.lblSampleType.Size = new System.Drawing.Size(69, 13);
            this.lblSampleType.TabIndex = 7;
            this.lblSampleType.Text = "SampleType:";
            // 
            // cmbSampleType
            // 
            this.cmbSampleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSampleType.FormattingEnabled = true;
            this.cmbSampleType.Location = new System.Drawing.Point(25, 282);
            this.cmbSampleType.Name = "cmbSampleType";
            this.cmbSampleType.Size = new System.Drawing.Size(114, 21);
            this.cmbSampleType.TabIndex = 7;
            // 
            // cmbESampleType
            // 
            this.cmbESampleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbESampleType.FormattingEnabled = true;
            this.cmbESampleType.Location = new System.Drawing.Point(25, 282);
            this.cmbESampleType.Name = "cmbESampleType";
            this.cmbESampleType.Size = new System.Drawing.Size(210, 21);
            this.cmbESampleType.TabIndex = 7;
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.Location = new System.Drawing.Point(17, 316);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(60, 13);
            this.lblFrequency.TabIndex = 8;
            this.lblFrequency.Text = "Frequency:";
            // 
            // cmbEFrequency
            // 
            this.cmbEFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEFrequency.FormattingEnabled = true;
            this.cmbEFrequency.Location = new System.Drawing.Point(25, 332);
            this.cmbEFrequency.Name = "cmbEFrequency";
            this.cmbEFrequency.Size = new System.Drawing.Size(210, 21);
            this.cmbEFrequency.TabIndex = 8;
            // 
            // lblMDL
            // 
            this.lblMDL.AutoSize = true;
            this.lblMDL.Location = new System.Drawing.Point(17, 366);
            this.lblMDL.Name = "lblMDL";
            this.lblMDL.Size = new System.Drawing.Size(33, 13);
            this.lblMDL.TabIndex = 9;
            this.lblMDL.Text = "MDL:";
            // 
            // txtMDL
            // 
            this.txtMDL.Location = new System.Drawing.Point(25, 382);
            this.txtMDL.Name = "txtMDL";
            this.txtMDL.Size = new System.Drawing.Size(85, 20);
            this.txtMDL.TabIndex = 9;
            // 
            // txtFrequency
            // 
            this.txtFrequency.Location = new System.Drawing.Point(25, 332);
            this.txtFrequency.Name = "txtFrequency";
            this.txtFrequency.Size = new System.Drawing.Size(114, 20);
            this.txtFrequency.TabIndex = 10;
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(25, 233);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 6;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 14;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmColumn4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.txtFrequency);
            this.Controls.Add(this.lblMDL);
            this.Controls.Add(this.txtMDL);
            this.Controls.Add(this.lblFrequency);
            this.Controls.Add(this.cmbEFrequency);
            this.Controls.Add(this.cmbSampleType);
            this.Controls.Add(this.lblSampleType);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.txtUnits);
            this.Controls.Add(this.chkbxDisplayColumn);
            this.Controls.Add(this.txtEHeader);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblHeader1);
            this.Controls.Add(this.lblParName);
            this.Controls.Add(this.atbParName);
            this.Controls.Add(this.lblColumn);
            this.Controls.Add(this.cmbESampleType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumn4";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumn4";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #region IContainer Vars
        System.ComponentModel.IContainer components;
        #endregion
        #region UI Vars
        Label lblColumn;
        ZendeLiaTextBox atbParName;
        Label lblParName;
        ZendeLiaTextBoxMultiLineLimit txtHeader;
        Label lblHeader1;
        Label lblCode;
        ZendeLiaTextBoxMultiLineLimit txtEHeader;
        TextBox txtCode;
        CheckBox chkbxDisplayColumn;
        Label lblUnits;
        TextBox txtUnits;
        Label lblDecimal;
        Label lblSampleType;
        ComboBox cmbSampleType;
        ComboBox cmbESampleType;
        Label lblFrequency;
        ComboBox cmbEFrequency;
        Label lblMDL;
        TextBox txtMDL;
        TextBox txtFrequency;
        NumericUpDown nupdnDecimal;
        Button btnReset;
        #endregion
    }
}
