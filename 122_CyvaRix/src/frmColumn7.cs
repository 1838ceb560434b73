/*
 * Edits the C7 node of a report XML document through a borderless form that holds a paper layout
 * and an eDMR layout in the same spots. LoadData caches the facility and location names and the
 * eDMR flag, fills the controls while IsLoadingData is set, and then shows only the controls for
 * the active layout. UpdateData writes the shared fields and then only the active layout's fields
 * back into child nodes that already exist; it never creates missing nodes. The parameter button
 * runs a query scoped to the facility, location and current user, and copies the chosen row into
 * the fields. Change handlers mark the form dirty only when no load is in progress.
 */
#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.Xml;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using ZendeLia;

#endregion

namespace CyvaRix
{
    /// <summary>
    /// Settings panel for report column 7. It reads from and writes to the CyvaRix/Data/C7 node of
    /// the report XML. Paper and eDMR layouts share one form, and the controls for each variant sit
    /// on top of each other.
    /// </summary>
    public class frmColumn7 : baseReportDialog
    {
        /// <summary>
        /// Set only when the NotEdmr node exists, so a later load without that node keeps the
        /// previous value; false before any load.
        /// </summary>
        private bool _isEdmr;

        /// <summary>
        /// Empty until a load finds the GeneralInformation nodes; both names scope the parameter
        /// query in atbParName_OnButtonClick.
        /// </summary>
        private string _facName = "";
        private string _locName = "";

        public frmColumn7()
        {
            // Must run first, because it creates every control that the combo loaders and handler
            // wiring below touch.
            InitializeComponent();

            // The combo items are filled before any change handlers are attached, so the selected
            // index stored in the XML refers to positions in the rptIxletec_4500 arrays.
            LoadSampleTypeCombo();
            LoadESampleTypeCombo();
            LoadEFrequencyCombo();

            atbParName.TextChanged += OnUpdate;
            txtCode.TextChanged += OnUpdate;
            txtHeader.TextChanged += OnUpdate;
            txtEHeader.TextChanged += OnUpdate;
            txtUnits.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
            // Sample type gets its own handler, which can preset the frequency before it marks the
            // form dirty.
            cmbSampleType.SelectedIndexChanged += cmbSampleType_SelectedIndexChanged;
            cmbESampleType.SelectedIndexChanged += OnUpdate;
            cmbEFrequency.SelectedIndexChanged += OnUpdate;
            txtFrequency.TextChanged += OnUpdate;
            txtMDL.TextChanged += OnUpdate;
            chkbxDisplayColumn.CheckedChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            lblColumn.Text = "Column 7";

            // Load Column Data
            if (ReportSource != null)
            {
                // While this is true, every handler fired by the assignments below skips the dirty
                // flag and the frequency presets.
                IsLoadingData = true;

                // Facility 
                XmlNode nodeFacName = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FacName");
                if (nodeFacName != null)
                {
                    _facName = nodeFacName.InnerText;
                }

                // Location 
                XmlNode nodeLocName = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/LocName");
                if (nodeLocName != null)
                {
                    _locName = nodeLocName.InnerText;
                }

                // eDMR
                XmlNode nodeEdmr = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/NotEdmr");
                if (nodeEdmr != null)
                {
                    // Only the exact text "0" selects eDMR: "0" gives true, while "1", "" or any
                    // other text gives false.
                    _isEdmr = string.Compare(nodeEdmr.InnerText, "0") == 0;
                }

                // Column Data
                XmlNode nodeC7 = ReportSource.SelectSingleNode("CyvaRix/Data/C7");
                if (nodeC7 != null)
                {
                    chkbxDisplayColumn.Checked = string.Compare(nodeC7.SelectNodeTextOrReportError("Display"), "1") == 0;
                    atbParName.Text = nodeC7.SelectNodeTextOrReportError("ParName");
                    txtCode.Text = nodeC7.SelectNodeTextOrReportError("Code");
                    txtHeader.Text = nodeC7.SelectNodeTextOrReportError("Header");
                    // Both header boxes get the same Header text; UpdateData writes Header back
                    // from whichever box belongs to the active layout.
                    txtEHeader.Text = nodeC7.SelectNodeTextOrReportError("Header");
                    txtUnits.Text = nodeC7.SelectNodeTextOrReportError("Units");
                    // Any non-numeric Decimal text falls back to 0. A number outside the control's
                    // range of 0 to 10 is brought to the nearest end.
                    if (int.TryParse(nodeC7.SelectNodeTextOrReportError("Decimal"), out int intDecimal))
                    {
                        // Example: stored "15" becomes 10, stored "-2" becomes 0, and stored "4"
                        // stays 4.
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, (decimal)intDecimal));
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }

                    txtFrequency.Text = nodeC7.SelectNodeTextOrReportError("Frequency");
                    txtMDL.Text = nodeC7.SelectNodeTextOrReportError("MDL");
                    if (int.TryParse(nodeC7.SelectNodeTextOrReportError("SampleType"), out int intSampleType))
                    {
                        // The parsed number is used directly as a position in the combo items.
                        cmbSampleType.SelectedIndex = intSampleType;
                    }
                    else
                    {
                        // Missing or non-numeric text selects the first item.
                        cmbSampleType.SelectedIndex = 0;
                    }

                    if (int.TryParse(nodeC7.SelectNodeTextOrReportError("eSampleType"), out int inteSampletype))
                    {
                        cmbESampleType.SelectedIndex = inteSampletype;
                    }
                    else
                    {
                        cmbESampleType.SelectedIndex = 0;
                    }

                    if (int.TryParse(nodeC7.SelectNodeTextOrReportError("eFrequency"), out int inteFrequency))
                    {
                        cmbEFrequency.SelectedIndex = inteFrequency;
                    }
                    else
                    {
                        cmbEFrequency.SelectedIndex = 0;
                    }
                }

                IsLoadingData = false;
            }

            // Layout Display individual on eDMR and non eDMR specific Controls
            chkbxDisplayColumn.Visible = _isEdmr ? false : true;
            txtHeader.Visible = _isEdmr ? false : true;
            txtEHeader.Visible = _isEdmr ? true : false;

            cmbSampleType.Visible = _isEdmr ? false : true;
            cmbESampleType.Visible = _isEdmr ? true : false;

            txtFrequency.Visible = _isEdmr ? false : true;
            cmbEFrequency.Visible = _isEdmr ? true : false;
            // MDL and its label appear only in the eDMR layout; the paper layout has no
            // counterpart.
            txtMDL.Visible = _isEdmr;
            lblMDL.Visible = _isEdmr;
        }
        /// <summary>
        /// Changes the passed document in place and returns that same instance; a null document or
        /// a missing C7 node comes back untouched.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode nodeC7 = ReportSource.SelectSingleNode("CyvaRix/Data/C7");
                if (nodeC7 != null)
                {
                    XmlNode nodeTemp;

                    // Global
                    nodeTemp = nodeC7.SelectSingleNode("Display");
                    // Written as "1"/"0", the same text LoadData compares against "1".
                    if (nodeTemp != null) { nodeTemp.InnerText = chkbxDisplayColumn.Checked ? "1" : "0"; }
                    nodeTemp = nodeC7.SelectSingleNode("ParName");
                    if (nodeTemp != null) { nodeTemp.InnerText = atbParName.Text; }
                    nodeTemp = nodeC7.SelectSingleNode("Code");
                    if (nodeTemp != null) { nodeTemp.InnerText = txtCode.Text; }
                    nodeTemp = nodeC7.SelectSingleNode("Units");
                    if (nodeTemp != null) { nodeTemp.InnerText = txtUnits.Text; }
                    nodeTemp = nodeC7.SelectSingleNode("Decimal");
                    // The control holds whole numbers from 0 to 10, so this writes text such as
                    // "3".
                    if (nodeTemp != null) { nodeTemp.InnerText = nupdnDecimal.Value.ToString(); }

                    // eDMR
                    if (_isEdmr)
                    {
                        nodeTemp = nodeC7.SelectSingleNode("Header");
                        if (nodeTemp != null) { nodeTemp.InnerText = txtEHeader.Text; }
                        nodeTemp = nodeC7.SelectSingleNode("MDL");
                        if (nodeTemp != null) { nodeTemp.InnerText = txtMDL.Text; }
                        nodeTemp = nodeC7.SelectSingleNode("eSampleType");
                        // An index of -1 (no selection) is stored as "0", matching LoadData's
                        // fallback.
                        if (nodeTemp != null) { nodeTemp.InnerText = (cmbESampleType.SelectedIndex < 0) ? "0" : cmbESampleType.SelectedIndex.ToString(); }
                        nodeTemp = nodeC7.SelectSingleNode("eFrequency");
                        if (nodeTemp != null) { nodeTemp.InnerText = (cmbEFrequency.SelectedIndex < 0) ? "0" : cmbEFrequency.SelectedIndex.ToString(); }
                    }
                    // non eDMR
                    else
                    {
                        nodeTemp = nodeC7.SelectSingleNode("Header");
                        if (nodeTemp != null) { nodeTemp.InnerText = txtHeader.Text; }
                        nodeTemp = nodeC7.SelectSingleNode("Frequency");
                        if (nodeTemp != null) { nodeTemp.InnerText = txtFrequency.Text; }
                        nodeTemp = nodeC7.SelectSingleNode("SampleType");
                        if (nodeTemp != null) { nodeTemp.InnerText = (cmbSampleType.SelectedIndex < 0) ? "0" : cmbSampleType.SelectedIndex.ToString(); }
                    }
                }
            }

            return ReportSource;
        }
        /// <summary>
        /// Resets the controls but not the XML, and leaves the Display checkbox as it is. Each
        /// assignment fires its change handler, so outside a load the form becomes dirty.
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


        #region Auxillary Methods

        /// <summary>
        /// Item order follows the rptIxletec_4500 arrays. Reordering them changes what every stored
        /// index means.
        /// </summary>
        private void LoadEFrequencyCombo()
        {
            // Clearing first keeps a repeated call from adding the items twice.
            cmbEFrequency.Items.Clear();
            cmbEFrequency.Items.AddRange(rptIxletec_4500.strEFrequency);
        }
        private void LoadESampleTypeCombo()
        {
            cmbESampleType.Items.Clear();
            cmbESampleType.Items.AddRange(rptIxletec_4500.strESample);
        }
        private void LoadSampleTypeCombo()
        {
            cmbSampleType.Items.Clear();
            cmbSampleType.Items.AddRange(rptIxletec_4500.strSample);
        }

        #endregion

        #region Event Methods

        #region ZendeLia Events

        private void atbParName_OnButtonClick(object sender, EventArgs e)
        {
            // The facility directory is looked up by name and passed through SqlSafe before it is
            // placed inside the quoted literals below.
            string facilityDir = StringEx.SqlSafe(dataFacility.FacilityDir(_facName)); ;
            // Lists the parameters linked to the current location in the facility, joined to the
            // current user's security row for that facility. ~AssocLoc counts the LP rows for the
            // same parameter across the facility. The decimal and sort columns are cast to integer
            // so the row can be unboxed as int below.
            string sql =
                "SELECT " +
                    "t1.ParName, " +
                    "t1.Description, " +
                    "t1.Units, " +
                    "CAST(t1.ParDecimal AS INTEGER) AS ParDecimal, " +
                    "CAST(t1.Sort AS INTEGER) AS Sort, " +
                    "(" +
                            $"SELECT COUNT(*) FROM LP WHERE '{facilityDir}' = FacDir AND " +
                            "t1.ParName = ParName" +
                    ") AS '~AssocLoc', " +
                    "t3.LPSetupDataDefault AS \"Security\" " +
                "FROM " +
                    "\"Parameter\" AS t1 " +
                        "INNER JOIN LP AS t2 ON t2.ParName = t1.ParName " +
                        $"INNER JOIN UserSecurity AS t3 ON t3.UserName = '{StringEx.SqlSafe(ZendeLiaLicense.UserName)}' AND t3.FacDir = '{facilityDir}' " +
                "WHERE " +
                    $"t2.LocName = '{StringEx.SqlSafe(_locName)}' AND t2.FacDir = t3.FacDir" +
                "";

            // The query replaces the default through SqlSuper; GetSelectedItem opens the picker
            // with the current ParName, and a null row means nothing was chosen.
            dataParameter parGroup = new dataParameter(_facName);
            parGroup.SqlSuper = sql;
            DataRow dataRow = parGroup.GetSelectedItem(this, atbParName.Text);
            if (dataRow != null)
            {
                // The description fills both header boxes, so the same header shows whichever
                // layout is active.
                txtEHeader.Text = dataRow["Description"] as string;
                txtHeader.Text = dataRow["Description"] as string;
                atbParName.Text = dataRow["ParName"] as string;
                txtUnits.Text = dataRow["Units"] as string;
                // A direct unbox, which relies on the CAST in the query producing an int column.
                nupdnDecimal.Value = (int)dataRow["ParDecimal"];
            }
        }

        #endregion

        private void cmbSampleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Presets the frequency: index 1 sets "999" and index 3 sets "1"; other indices leave
            // it alone. Skipped during loading so a stored Frequency is not overwritten.
            if (!IsLoadingData && cmbSampleType.SelectedIndex == 1)
            {
                txtFrequency.Text = "999";
            }
            else if (!IsLoadingData && cmbSampleType.SelectedIndex == 3)
            {
                txtFrequency.Text = "1";
            }


            // Called on every change, so the form is marked dirty even when no preset applies.
            OnUpdate(sender, e);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reset only clears the controls; the document changes only when UpdateData runs.
            Clear();
        }

        // Have to have this method to set IsDirty flag
        private void OnUpdate(object sender, EventArgs e)
        {
            // Only ever sets the flag; clearing IsDirty is left to other code.
            if (IsLoadingData == false)
            {
                IsDirty = true;
            }
        }

        #endregion


        #region Designer Generated Code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so only the base class disposal does work unless
            // the designer adds components.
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
            lblColumn = new System.Windows.Forms.Label();
            atbParName = new ZendeLia.ZendeLiaTextBox();
            lblParName = new System.Windows.Forms.Label();
            txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            lblHeader1 = new System.Windows.Forms.Label();
            lblCode = new System.Windows.Forms.Label();
            txtEHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            txtCode = new System.Windows.Forms.TextBox();
            chkbxDisplayColumn = new System.Windows.Forms.CheckBox();
            lblUnits = new System.Windows.Forms.Label();
            txtUnits = new System.Windows.Forms.TextBox();
            lblDecimal = new System.Windows.Forms.Label();
            lblSampleType = new System.Windows.Forms.Label();
            cmbSampleType = new System.Windows.Forms.ComboBox();
            cmbESampleType = new System.Windows.Forms.ComboBox();
            lblFrequency = new System.Windows.Forms.Label();
            cmbEFrequency = new System.Windows.Forms.ComboBox();
            lblMDL = new System.Windows.Forms.Label();
            txtMDL = new System.Windows.Forms.TextBox();
            txtFrequency = new System.Windows.Forms.TextBox();
            nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)nupdnDecimal).BeginInit();
            SuspendLayout();
            // 
            // lblColumn
            // 
            lblColumn.AutoSize = true;
            lblColumn.Location = new System.Drawing.Point(12, 9);
            lblColumn.Name = "lblColumn";
            lblColumn.Size = new System.Drawing.Size(55, 13);
            lblColumn.TabIndex = 0;
            lblColumn.Text = "Parameter";
            // 
            // atbParName
            // 
            atbParName.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            atbParName.BackColor = System.Drawing.SystemColors.ButtonFace;
            atbParName.Location = new System.Drawing.Point(25, 86);
            atbParName.Name = "atbParName";
            atbParName.ReadOnly = true;
            atbParName.Size = new System.Drawing.Size(210, 20);
            atbParName.TabIndex = 2;
            atbParName.OnButtonClick += atbParName_OnButtonClick;
            // 
            // lblParName
            // 
            lblParName.AutoSize = true;
            lblParName.Location = new System.Drawing.Point(17, 70);
            lblParName.Name = "lblParName";
            lblParName.Size = new System.Drawing.Size(58, 13);
            lblParName.TabIndex = 2;
            lblParName.Text = "Parameter:";
            // 
            // txtHeader
            // 
            txtHeader.AcceptsReturn = true;
            txtHeader.Location = new System.Drawing.Point(178, 135);
            txtHeader.MaxLines = 3;
            txtHeader.Multiline = true;
            txtHeader.Name = "txtHeader";
            txtHeader.Size = new System.Drawing.Size(55, 52);
            txtHeader.TabIndex = 4;
            txtHeader.TextAlign = HorizontalAlignment.Center;
            // 
            // lblHeader1
            // 
            lblHeader1.AutoSize = true;
            lblHeader1.Location = new System.Drawing.Point(175, 119);
            lblHeader1.Name = "lblHeader1";
            lblHeader1.Size = new System.Drawing.Size(45, 13);
            lblHeader1.TabIndex = 4;
            lblHeader1.Text = "Header:";
            // 
            // lblCode
            // 
            lblCode.AutoSize = true;
            lblCode.Location = new System.Drawing.Point(17, 119);
            lblCode.Name = "lblCode";
            lblCode.Size = new System.Drawing.Size(35, 13);
            lblCode.TabIndex = 3;
            lblCode.Text = "Code:";
            // 
            // txtEHeader
            // 
            txtEHeader.AcceptsReturn = true;
            txtEHeader.Location = new System.Drawing.Point(178, 135);
            txtEHeader.MaxLines = 2;
            txtEHeader.Multiline = true;
            txtEHeader.Name = "txtEHeader";
            txtEHeader.Size = new System.Drawing.Size(105, 34);
            txtEHeader.TabIndex = 4;
            txtEHeader.TextAlign = HorizontalAlignment.Center;
            // 
            // txtCode
            // 
            txtCode.Location = new System.Drawing.Point(25, 135);
            txtCode.Name = "txtCode";
            txtCode.Size = new System.Drawing.Size(85, 20);
            txtCode.TabIndex = 3;
            // 
            // chkbxDisplayColumn
            // 
            chkbxDisplayColumn.AutoSize = true;
            chkbxDisplayColumn.Location = new System.Drawing.Point(20, 40);
            chkbxDisplayColumn.Name = "chkbxDisplayColumn";
            chkbxDisplayColumn.Size = new System.Drawing.Size(98, 17);
            chkbxDisplayColumn.TabIndex = 1;
            chkbxDisplayColumn.Text = "Display Column";
            chkbxDisplayColumn.UseVisualStyleBackColor = true;
            // 
            // lblUnits
            // 
            lblUnits.AutoSize = true;
            lblUnits.Location = new System.Drawing.Point(17, 168);
            lblUnits.Name = "lblUnits";
            lblUnits.Size = new System.Drawing.Size(34, 13);
            lblUnits.TabIndex = 5;
            lblUnits.Text = "Units:";
            // 
            // txtUnits
            // 
            txtUnits.Location = new System.Drawing.Point(25, 184);
            txtUnits.Name = "txtUnits";
            txtUnits.Size = new System.Drawing.Size(85, 20);
            txtUnits.TabIndex = 5;
            // 
            // lblDecimal
            // 
            lblDecimal.AutoSize = true;
            lblDecimal.Location = new System.Drawing.Point(17, 217);
            lblDecimal.Name = "lblDecimal";
            lblDecimal.Size = new System.Drawing.Size(48, 13);
            lblDecimal.TabIndex = 6;
            lblDecimal.Text = "Decimal:";
            // 
            // lblSampleType
            // 
            lblSampleType.AutoSize = true;
            lblSampleType.Location = new System.Drawing.Point(17, 266);
            lblSampleType.Name = "lblSampleType";
            lblSampleType.Size = new System.Drawing.Size(69, 13);
            lblSampleType.TabIndex = 7;
            lblSampleType.Text = "SampleType:";
            // 
            // cmbSampleType
            // 
            cmbSampleType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSampleType.FormattingEnabled = true;
            cmbSampleType.Location = new System.Drawing.Point(25, 282);
            cmbSampleType.Name = "cmbSampleType";
            cmbSampleType.Size = new System.Drawing.Size(114, 21);
            cmbSampleType.TabIndex = 7;
            // 
            // cmbESampleType
            // 
            cmbESampleType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbESampleType.FormattingEnabled = true;
            cmbESampleType.Location = new System.Drawing.Point(25, 282);
            cmbESampleType.Name = "cmbESampleType";
            cmbESampleType.Size = new System.Drawing.Size(210, 21);
            cmbESampleType.TabIndex = 7;
            // 
            // lblFrequency
            // 
            lblFrequency.AutoSize = true;
            lblFrequency.Location = new System.Drawing.Point(17, 316);
            lblFrequency.Name = "lblFrequency";
            lblFrequency.Size = new System.Drawing.Size(60, 13);
            lblFrequency.TabIndex = 8;
            lblFrequency.Text = "Frequency:";
            // 
            // cmbEFrequency
            // 
            cmbEFrequency.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEFrequency.FormattingEnabled = true;
            cmbEFrequency.Location = new System.Drawing.Point(25, 332);
            cmbEFrequency.Name = "cmbEFrequency";
            cmbEFrequency.Size = new System.Drawing.Size(210, 21);
            cmbEFrequency.TabIndex = 8;
            // 
            // lblMDL
            // 
            lblMDL.AutoSize = true;
            lblMDL.Location = new System.Drawing.Point(17, 366);
            lblMDL.Name = "lblMDL";
            lblMDL.Size = new System.Drawing.Size(33, 13);
            lblMDL.TabIndex = 9;
            lblMDL.Text = "MDL:";
            // 
            // txtMDL
            // 
            txtMDL.Location = new System.Drawing.Point(25, 382);
            txtMDL.Name = "txtMDL";
            txtMDL.Size = new System.Drawing.Size(85, 20);
            txtMDL.TabIndex = 9;
            // 
            // txtFrequency
            // 
            txtFrequency.Location = new System.Drawing.Point(25, 332);
            txtFrequency.Name = "txtFrequency";
            txtFrequency.Size = new System.Drawing.Size(114, 20);
            txtFrequency.TabIndex = 10;
            // 
            // nupdnDecimal
            // 
            nupdnDecimal.Location = new System.Drawing.Point(25, 233);
            nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nupdnDecimal.Name = "nupdnDecimal";
            nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            nupdnDecimal.TabIndex = 6;
            // 
            // btnReset
            // 
            btnReset.Location = new System.Drawing.Point(305, 37);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(55, 23);
            btnReset.TabIndex = 14;
            btnReset.Text = "Reset";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += btnReset_Click;
            // 
            // frmColumn7
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(372, 535);
            ControlBox = false;
            Controls.Add(btnReset);
            Controls.Add(nupdnDecimal);
            Controls.Add(txtFrequency);
            Controls.Add(lblMDL);
            Controls.Add(txtMDL);
            Controls.Add(lblFrequency);
            Controls.Add(cmbEFrequency);
            Controls.Add(cmbSampleType);
            Controls.Add(lblSampleType);
            Controls.Add(lblDecimal);
            Controls.Add(lblUnits);
            Controls.Add(txtUnits);
            Controls.Add(chkbxDisplayColumn);
            Controls.Add(txtEHeader);
            Controls.Add(lblCode);
            Controls.Add(txtCode);
            Controls.Add(txtHeader);
            Controls.Add(lblHeader1);
            Controls.Add(lblParName);
            Controls.Add(atbParName);
            Controls.Add(lblColumn);
            Controls.Add(cmbESampleType);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmColumn7";
            SizeGripStyle = SizeGripStyle.Hide;
            Text = "frmColumn7";
            ((System.ComponentModel.ISupportInitialize)nupdnDecimal).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #endregion

        private System.Windows.Forms.Label lblColumn;
        /// <summary>
        /// Read-only, so its text changes only through LoadData, Clear or the picker button.
        /// </summary>
        private ZendeLia.ZendeLiaTextBox atbParName;
        private System.Windows.Forms.Label lblParName;
        /// <summary>
        /// Sits at the same point as txtEHeader (3 lines versus 2); the Visible settings in
        /// LoadData decide which one shows.
        /// </summary>
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
        private System.Windows.Forms.Label lblHeader1;
        private System.Windows.Forms.Label lblCode;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtEHeader;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.CheckBox chkbxDisplayColumn;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.TextBox txtUnits;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.Label lblSampleType;
        /// <summary>
        /// Shares its spot with cmbESampleType; each keeps its own item list and stored index.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSampleType;
        private System.Windows.Forms.ComboBox cmbESampleType;
        private System.Windows.Forms.Label lblFrequency;
        /// <summary>
        /// Overlaps txtFrequency; eDMR stores a list index, while paper stores free text.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbEFrequency;
        private System.Windows.Forms.Label lblMDL;
        private System.Windows.Forms.TextBox txtMDL;
        private System.Windows.Forms.TextBox txtFrequency;
        /// <summary>
        /// The designer sets the range to 0 to 10, the bounds that LoadData clamps against.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Button btnReset;
    }
}
