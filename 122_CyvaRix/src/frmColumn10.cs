/*
 * Provides the settings panel for report column 10, backed by the CyvaRix/Data/C10 element of a
 * report XML document. The constructor fills the three option lists and routes every edit to
 * OnUpdate, which raises the dirty flag. LoadData first reads facility, location and the NotEdmr
 * switch, then copies C10 into the controls and shows only the controls of one layout, eDMR or
 * standard. UpdateData writes the controls back into that same document, and only the visible
 * layout's fields are written. The parameter box's button runs a database lookup that fills
 * several fields at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Settings panel for report column 10. It reads and writes the CyvaRix/Data/C10 element and
    /// switches its layout between the eDMR and standard form.
    /// </summary>
    public class frmColumn10 : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Facility and location names kept from the last LoadData; the parameter lookup uses them
        /// to scope its query.
        /// </summary>
        string _facName = "";
        string _locName = "";
        /// <summary>
        /// Chooses the layout: true shows the eDMR controls, false the standard ones. A new form
        /// starts with false.
        /// </summary>
        bool _isEdmr;

        IContainer components;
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

        public frmColumn10()
        {
            InitializeComponent();

            // The combos are filled before LoadData sets SelectedIndex, because the stored indexes
            // are positions in these lists.
            LoadSampleTypeCombo();
            LoadESampleTypeCombo();
            LoadEFrequencyCombo();

            //set dirty flag when anything
            //in the form changes
            atbParName.TextChanged += new EventHandler(OnUpdate);
            txtCode.TextChanged += new EventHandler(OnUpdate);
            txtHeader.TextChanged += new EventHandler(OnUpdate);
            txtEHeader.TextChanged += new EventHandler(OnUpdate);
            txtUnits.TextChanged += new EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
            // Sample type has its own handler, which can preset the frequency before it calls
            // OnUpdate.
            cmbSampleType.SelectedIndexChanged += new EventHandler(cmbSampleType_SelectedIndexChanged);
            cmbESampleType.SelectedIndexChanged += new EventHandler(OnUpdate);
            cmbEFrequency.SelectedIndexChanged += new EventHandler(OnUpdate);
            txtFrequency.TextChanged += new EventHandler(OnUpdate);
            txtMDL.TextChanged += new EventHandler(OnUpdate);

            //set dirty flag when anything
            //in the form changes
            chkbxDisplayColumn.CheckedChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // Replaces the designer's "Parameter" caption.
            lblColumn.Text = "Column 10";

            if (ReportSource != null)
            {
                //prevent setting dirty flag during load
                IsLoadingData = true;

                XmlNode facNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FacName");
                if (facNode != null)
                {
                    _facName = facNode.InnerText;
                }

                XmlNode locNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/LocName");
                if (locNode != null)
                {
                    _locName = locNode.InnerText;
                }

                XmlNode ishNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/NotEdmr");
                if (ishNode != null)
                {
                    // Only the exact text "0" selects eDMR; "1" or any other text selects
                    // standard. If the element is missing, the value from the previous load (or
                    // false) stays.
                    _isEdmr = String.Compare(ishNode.InnerText, "0") == 0;
                }

                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/C10");
                if (node != null)
                {
                    // Only "1" checks the box; any other text leaves it unchecked.
                    chkbxDisplayColumn.Checked = (String.Compare(node.SelectNodeTextOrReportError("Display"), "1") == 0);

                    atbParName.Text = node.SelectNodeTextOrReportError("ParName");
                    txtCode.Text = node.SelectNodeTextOrReportError("Code");
                    txtHeader.Text = node.SelectNodeTextOrReportError("Header");
                    // Both header boxes load the same Header element. Only the visible one is
                    // written back, so the layouts share one stored header.
                    txtEHeader.Text = node.SelectNodeTextOrReportError("Header");
                    txtUnits.Text = node.SelectNodeTextOrReportError("Units");

                    int index = 0;
                    if (int.TryParse(node.SelectNodeTextOrReportError("Decimal"), out index) == true)
                    {
                        // NumericUpDown throws if the value is outside its 0..10 range, so a
                        // stored Decimal of 11 is brought to 10.
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, (decimal)index));
                    }
                    else
                    {
                        // Text that is not a number falls back to 0 decimals.
                        nupdnDecimal.Value = 0;
                    }
                    txtFrequency.Text = node.SelectNodeTextOrReportError("Frequency");
                    txtMDL.Text = node.SelectNodeTextOrReportError("MDL");

                    // Stored indexes must be below the item count of the matching rptIxletec_4500
                    // list, or setting SelectedIndex throws.
                    if (int.TryParse(node.SelectNodeTextOrReportError("SampleType"), out index) == true)
                    {
                        cmbSampleType.SelectedIndex = index;
                    }
                    else
                    {
                        cmbSampleType.SelectedIndex = 0;
                    }

                    if (int.TryParse(node.SelectNodeTextOrReportError("eSampleType"), out index) == true)
                    {
                        cmbESampleType.SelectedIndex = index;
                    }
                    else
                    {
                        cmbESampleType.SelectedIndex = 0;
                    }

                    if (int.TryParse(node.SelectNodeTextOrReportError("eFrequency"), out index) == true)
                    {
                        cmbEFrequency.SelectedIndex = index;
                    }
                    else
                    {
                        cmbEFrequency.SelectedIndex = 0;
                    }
                }


                //reset dirty flag
                IsLoadingData = false;
            }

            // This runs even when ReportSource is null, using the current _isEdmr. The designer
            // puts each pair (header boxes, sample type combos, frequency box and combo) at the
            // same point, so this swaps them in place.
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
        /// Writes only into child elements that already exist under C10; a missing child is skipped
        /// and never created. The same document instance is returned, changed in place.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/C10");
                if (node != null)
                {
                    XmlNode cnode = node.SelectSingleNode("Display");
                    if (cnode != null)
                    {
                        cnode.InnerText = (chkbxDisplayColumn.Checked ? "1" : "0");
                    }

                    cnode = node.SelectSingleNode("ParName");
                    if (cnode != null)
                    {
                        cnode.InnerText = atbParName.Text;
                    }

                    cnode = node.SelectSingleNode("Code");
                    if (cnode != null)
                    {
                        cnode.InnerText = txtCode.Text;
                    }

                    cnode = node.SelectSingleNode("Units");
                    if (cnode != null)
                    {
                        cnode.InnerText = txtUnits.Text;
                    }

                    cnode = node.SelectSingleNode("Decimal");
                    if (cnode != null)
                    {
                        cnode.InnerText = nupdnDecimal.Value.ToString();
                    }
                    // Each layout writes only its own fields. In eDMR mode the stored SampleType
                    // and Frequency keep their old values; in standard mode MDL, eSampleType and
                    // eFrequency are left as they were.
                    if (_isEdmr)
                    {
                        cnode = node.SelectSingleNode("Header");
                        if (cnode != null)
                        {
                            cnode.InnerText = txtEHeader.Text;
                        }

                        cnode = node.SelectSingleNode("MDL");
                        if (cnode != null)
                        {
                            cnode.InnerText = txtMDL.Text;
                        }

                        cnode = node.SelectSingleNode("eSampleType");
                        if (cnode != null)
                        {
                            // With no selection SelectedIndex is -1, which is saved as "0" so the
                            // next LoadData can select it.
                            cnode.InnerText = (cmbESampleType.SelectedIndex < 0 ? "0" : cmbESampleType.SelectedIndex.ToString());
                        }

                        cnode = node.SelectSingleNode("eFrequency");
                        if (cnode != null)
                        {
                            cnode.InnerText = (cmbEFrequency.SelectedIndex < 0 ? "0" : cmbEFrequency.SelectedIndex.ToString());
                        }
                    }
                    else
                    {
                        cnode = node.SelectSingleNode("Header");
                        if (cnode != null)
                        {
                            cnode.InnerText = txtHeader.Text;
                        }

                        cnode = node.SelectSingleNode("Frequency");
                        if (cnode != null)
                        {
                            cnode.InnerText = txtFrequency.Text;
                        }

                        cnode = node.SelectSingleNode("SampleType");
                        if (cnode != null)
                        {
                            cnode.InnerText = (cmbSampleType.SelectedIndex < 0 ? "0" : cmbSampleType.SelectedIndex.ToString());
                        }
                    }
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Each assignment fires the change handlers wired in the constructor, so a Reset marks the
        /// form dirty unless data is loading. The Display checkbox and the column caption are not
        /// reset.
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
            // Setting sample type to index 0 triggers its handler, but index 0 presets no
            // frequency, so txtFrequency stays empty.
            cmbEFrequency.SelectedIndex = 0;
            cmbESampleType.SelectedIndex = 0;
            cmbSampleType.SelectedIndex = 0;
        }

        /// <summary>
        /// The saved eFrequency, eSampleType and SampleType values are indexes into these shared
        /// arrays. Reordering an array changes what already-saved reports mean.
        /// </summary>
        private void LoadEFrequencyCombo()
        {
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

        #region Events

        /// <summary>
        /// Opens a parameter picker for the current facility and location and copies the chosen
        /// parameter's details into the form.
        /// </summary>
        private void atbParName_OnButtonClick(object sender, EventArgs e)
        {
            String facDir = dataFacility.FacilityDir(_facName, null, null);
            // A null facility directory becomes empty text. Every value placed in the SQL text
            // goes through SqlSafe first.
            String safeFacDir = (facDir ?? String.Empty).SqlSafe();

            dataParameter db;
            db = new dataParameter(_facName);
            // Lists parameters that have an LP row for this location. The row must be joined to
            // the current user's UserSecurity row for the same facility. ~AssocLoc counts the
            // parameter's LP rows in the facility, and Security carries the user's
            // LPSetupDataDefault.
            db.SqlSuper = "SELECT t1.ParName, t1.Description, t1.Units, CAST(t1.ParDecimal AS INTEGER) AS ParDecimal, CAST(t1.Sort AS INTEGER) AS Sort, (SELECT COUNT(*) FROM LP WHERE '" + safeFacDir + @"' = FacDir AND t1.ParName = ParName) AS '~AssocLoc', t3.LPSetupDataDefault AS ""Security""" +
                          " FROM \"Parameter\" AS t1" +
                          " INNER JOIN LP AS t2 ON t2.ParName = t1.ParName" +
                          " INNER JOIN UserSecurity AS t3 ON t3.UserName = '" + ZendeLiaLicense.UserName.SqlSafe() + @"' AND t3.FacDir = '" + safeFacDir + @"'" +
                          " WHERE t2.LocName = '" + (_locName ?? String.Empty).SqlSafe() + @"'" +
                          " AND t2.FacDir = t3.FacDir";

            // The current parameter name is passed in. When no row comes back, the form is left
            // unchanged.
            DataRow row = db.GetSelectedItem(this, new Object[] { atbParName.Text });
            if (row != null)
            {
                // The description fills both header boxes, so it shows whichever layout is
                // visible.
                txtEHeader.Text = row["Description"] as String;
                txtHeader.Text = row["Description"] as String;
                atbParName.Text = row["ParName"] as String;
                txtUnits.Text = row["Units"] as String;
                // ParDecimal is cast to INTEGER in the query, which this unboxing cast relies on.
                nupdnDecimal.Value = (int)row["ParDecimal"];
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            //clear edit boxes
            Clear();
        }

        private void cmbSampleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Presets are applied only to user changes, so a loaded Frequency is kept. Index 1
            // sets 999, index 3 sets 1, and other indexes leave the text alone.
            if (IsLoadingData == false && cmbSampleType.SelectedIndex == 1)
            {
                txtFrequency.Text = "999";
            }
            else if (IsLoadingData == false && cmbSampleType.SelectedIndex == 3)
            {
                txtFrequency.Text = "1";
            }

            // Forwards to OnUpdate so a sample type change also marks the form dirty.
            OnUpdate(sender, e);
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            //only set dirty flag if we're
            //not in the process of loading data
            if (IsLoadingData == false)
            {
                // Only ever set to true here; IsLoadingData keeps programmatic loads from setting
                // it.
                IsDirty = true;
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing and not null. The base call then releases
            // the form and its controls.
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
            // frmColumn10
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
            this.Name = "frmColumn10";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumn10";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
