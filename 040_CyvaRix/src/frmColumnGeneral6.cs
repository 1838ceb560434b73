/*
 * A borderless WinForms panel that edits the Column6 block of an XML report document. LoadData
 * copies the child elements of CyvaRix/Data/Column6 into the controls, UpdateData writes the
 * control values back into those same elements, and Clear blanks the panel. The facility, location
 * and parameter names live in _flp rather than in a text box; _flp is filled from the XML, from
 * the picker button or by Clear. Every edit control reports to OnUpdate, which marks the panel
 * dirty except while LoadData is running.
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
    public partial class frmColumnGeneral6 : baseReportDialog
    {
        /// <summary>
        /// Holds the current facility/location/parameter selection. UpdateData writes FacName,
        /// LocName and ParName from this object, so typing in txtSamplePoint or txtParameter never
        /// changes those three elements.
        /// </summary>
        private FLP _flp = new FLP();

        public frmColumnGeneral6()
        {
            InitializeComponent();

            // The lists are filled before any handler is attached, so nothing done here or in
            // InitializeComponent can reach OnUpdate.
            LoadUnitsCombo();
            LoadSampleTypeCombo();
            LoadFrequencyCombo();

            // Set up triggers to track when the data is altered
            atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
            // Several handlers can fire for one edit, such as TextChanged and
            // SelectionChangeCommitted on the same combo, but OnUpdate only sets a flag, so
            // repeats are harmless. cmbSampleType is not hooked; its choice is marked dirty
            // through txtSampleType's TextChanged.
            txtSamplePoint.TextChanged += new System.EventHandler(OnUpdate);
            txtParameter.TextChanged += new System.EventHandler(OnUpdate);
            txtSampleDesc.TextChanged += new System.EventHandler(OnUpdate);
            txtParDesc.TextChanged += new System.EventHandler(OnUpdate);

            cmbUnits.TextChanged += new System.EventHandler(OnUpdate);
            cmbUnits.SelectionChangeCommitted += new System.EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new System.EventHandler(OnUpdate);
            txtSampleType.TextChanged += new System.EventHandler(OnUpdate);
            cmbFrequency.TextChanged += new System.EventHandler(OnUpdate);
            cmbFrequency.SelectionChangeCommitted += new System.EventHandler(OnUpdate);
            txtFootnotes.TextChanged += new System.EventHandler(OnUpdate);
            chkbxShowTotal.CheckedChanged += new System.EventHandler(OnUpdate);
        }

        /// <summary>
        /// A null document or a missing Column6 node leaves the controls as they were.
        /// IsLoadingData is raised around the assignments so their change events do not set
        /// IsDirty.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Flag this to prevent dirty flag and revisioning trigger
                this.IsLoadingData = true;

                XmlNode xmlCoverPage = null;
                xmlCoverPage = ReportSource.SelectSingleNode("CyvaRix/Data/Column6");
                if (xmlCoverPage != null)
                {
                    // Only the three names are read back from the XML; the location box shows the
                    // rebuilt object's ToString().
                    _flp = new FLP(
                        xmlCoverPage.SelectNodeTextOrReportError("FacName"),
                        xmlCoverPage.SelectNodeTextOrReportError("LocName"),
                        xmlCoverPage.SelectNodeTextOrReportError("ParName")
                    );

                    atbLocationParameter.Text = _flp.ToString();

                    txtSamplePoint.Text = xmlCoverPage.SelectNodeTextOrReportError("SamplePoint");
                    txtSampleDesc.Text = xmlCoverPage.SelectNodeTextOrReportError("SampPointDesc");
                    txtParameter.Text = xmlCoverPage.SelectNodeTextOrReportError("Parameter");
                    txtParDesc.Text = xmlCoverPage.SelectNodeTextOrReportError("ParDesc");

                    cmbUnits.Text = xmlCoverPage.SelectNodeTextOrReportError("Units");

                    // Missing or non-numeric text falls back to 0. For example, "3" gives 3 and
                    // "abc" gives 0. The control accepts 0 to 10, set by its Maximum in
                    // InitializeComponent and the default Minimum.
                    int dec = 0;
                    if (Int32.TryParse(xmlCoverPage.SelectNodeTextOrReportError("Decimal"), out dec))
                    {
                        nupdnDecimal.Value = dec;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }

                    txtSampleType.Text = xmlCoverPage.SelectNodeTextOrReportError("SampleType");
                    cmbFrequency.Text = xmlCoverPage.SelectNodeTextOrReportError("Frequency");
                    txtFootnotes.Text = xmlCoverPage.SelectNodeTextOrReportError("Footnotes");
                    // Only the exact text "1" checks the box; "true", "0" or an empty value leave
                    // it unchecked.
                    chkbxShowTotal.Checked = xmlCoverPage.SelectNodeTextOrReportError("ShowTotal") == "1";
                }

                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Edits the document in place and returns the same instance, including when it is null or
        /// has no Column6 node. Only elements that already exist are written; a missing child is
        /// skipped, not created. IsDirty is not reset here.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xmlCoverPage = ReportSource.SelectSingleNode("CyvaRix/Data/Column6");
                if (xmlCoverPage != null)
                {
                    // The three name elements come from _flp, not from any text box.
                    XmlNode xmlNode = xmlCoverPage.SelectSingleNode("FacName");
                    if (xmlNode != null) { xmlNode.InnerText = _flp.FacName; }

                    xmlNode = xmlCoverPage.SelectSingleNode("LocName");
                    if (xmlNode != null) { xmlNode.InnerText = _flp.LocName; }

                    xmlNode = xmlCoverPage.SelectSingleNode("ParName");
                    if (xmlNode != null) { xmlNode.InnerText = _flp.ParName; }

                    xmlNode = xmlCoverPage.SelectSingleNode("SamplePoint");
                    if (xmlNode != null) { xmlNode.InnerText = txtSamplePoint.Text; }

                    xmlNode = xmlCoverPage.SelectSingleNode("SampPointDesc");
                    if (xmlNode != null) { xmlNode.InnerText = txtSampleDesc.Text; }

                    xmlNode = xmlCoverPage.SelectSingleNode("Parameter");
                    if (xmlNode != null) { xmlNode.InnerText = txtParameter.Text; }

                    xmlNode = xmlCoverPage.SelectSingleNode("ParDesc");
                    if (xmlNode != null) { xmlNode.InnerText = txtParDesc.Text; }

                    xmlNode = xmlCoverPage.SelectSingleNode("Units");
                    if (xmlNode != null) { xmlNode.InnerText = cmbUnits.Text; }

                    xmlNode = xmlCoverPage.SelectSingleNode("Decimal");
                    // A whole decimal such as 2 becomes "2", which LoadData's Int32.TryParse reads
                    // back unchanged.
                    if (xmlNode != null) { xmlNode.InnerText = nupdnDecimal.Value.ToString(); }

                    xmlNode = xmlCoverPage.SelectSingleNode("SampleType");
                    if (xmlNode != null) { xmlNode.InnerText = txtSampleType.Text; }

                    xmlNode = xmlCoverPage.SelectSingleNode("Frequency");
                    if (xmlNode != null) { xmlNode.InnerText = cmbFrequency.Text; }

                    xmlNode = xmlCoverPage.SelectSingleNode("Footnotes");
                    if (xmlNode != null) { xmlNode.InnerText = txtFootnotes.Text; }

                    xmlNode = xmlCoverPage.SelectSingleNode("ShowTotal");
                    // Writes "1" or "0", which matches the exact "1" test in LoadData.
                    if (xmlNode != null) { xmlNode.InnerText = chkbxShowTotal.Checked ? "1" : "0"; }
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// IsLoadingData is not raised here, so each reset fires OnUpdate and marks the panel dirty
        /// unless a load is in progress. Setting SelectedIndex to 0 raises SelectedIndexChanged
        /// when the index changes, which copies the first sample type into txtSampleType. In that
        /// case the box ends up holding that entry rather than staying empty.
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();
            atbLocationParameter.Text = null;
            txtSamplePoint.Text = null;
            txtSampleDesc.Text = null;
            txtParameter.Text = null;
            txtParDesc.Text = null;
            cmbUnits.Text = null;
            nupdnDecimal.Value = 0;
            txtSampleType.Text = null;
            cmbSampleType.Text = null;
            cmbSampleType.SelectedIndex = 0;
            cmbFrequency.Text = null;
            txtFootnotes.Text = null;
            chkbxShowTotal.Checked = false;
        }

        /// <summary>
        /// The narrow drop-down list only feeds the free-text box, and the user can still edit the
        /// text afterwards. Only txtSampleType's text is saved.
        /// </summary>
        private void cmbSampleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtSampleType.Text = cmbSampleType.Text;
        }

        #region Private Method

        /// <summary>
        /// The base class's picker receives the current selection, and a null result leaves
        /// everything unchanged. A returned selection overwrites sample point, descriptions,
        /// parameter, decimals and units, discarding manual edits to them. Each assignment raises
        /// OnUpdate and marks the panel dirty.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            FLP flp = base.GetFLP(this._flp);
            if (flp != null)
            {
                this._flp = flp;
                this.atbLocationParameter.Text = _flp.ToString();
                this.txtSamplePoint.Text = this._flp.LocName;
                this.txtSampleDesc.Text = this._flp.LocDesc;
                this.txtParameter.Text = this._flp.ParName;
                this.txtParDesc.Text = this._flp.ParDesc;
                // The selection's Decimal value must fit the control's 0 to 10 range.
                this.nupdnDecimal.Value = this._flp.Decimal;
                this.cmbUnits.Text = this._flp.Units;
            }
        }

        /// <summary>
        /// Shares Clear with the host's own reset path, so the button and a programmatic blank give
        /// the same state.
        /// </summary>
        private void btnBlank_Click(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// The unit, sample type and frequency lists all come from static arrays on
        /// rptWisconsin_WasteDischLongForm, so they match that report's wording.
        /// </summary>
        private void LoadUnitsCombo()
        {
            cmbUnits.Items.Clear();
            cmbUnits.Items.AddRange(rptWisconsin_WasteDischLongForm.UnitsText);
        }

        private void LoadSampleTypeCombo()
        {
            cmbSampleType.Items.Clear();
            cmbSampleType.Items.AddRange(rptWisconsin_WasteDischLongForm.SampleTypeText);
        }

        private void LoadFrequencyCombo()
        {
            cmbFrequency.Items.Clear();
            cmbFrequency.Items.AddRange(rptWisconsin_WasteDischLongForm.FrequencyText);
        }

        /// <summary>
        /// Shared handler for every tracked control; it only ever sets IsDirty to true and never
        /// clears it.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        #endregion

        #region DesignerCode

        /// <summary>
        /// Disposes the designer container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows

        private System.ComponentModel.IContainer components = null;

        private Label lblColumnGeneral;
        private ZendeLiaTextBox atbLocationParameter;
        private Label lblLocationParameter;
        private Button btnBlank;
        private Label lblSamplePoint;
        private TextBox txtSamplePoint;
        private Label lblParameter;
        private TextBox txtParameter;
        private Label lblSampleDesc;
        private TextBox txtSampleDesc;
        private Label lblParDesc;
        private TextBox txtParDesc;
        private Label lblUnits;
        private ComboBox cmbUnits;
        private Label lblDecimal;
        private Label lblSampleType;
        private Label lblFrequency;
        private ComboBox cmbFrequency;
        private Label lblFootnotes;
        private TextBox txtFootnotes;
        private CheckBox chkbxShowTotal;
        private ComboBox cmbSampleType;
        private ZendeLiaTextBoxMultiLineLimit txtSampleType;
        private NumericUpDown nupdnDecimal;

        /// <summary>
        /// Builds the controls and wires the picker button and the sample type list to their
        /// handlers. The location box is read-only, so the picker is its only way to change.
        /// txtSampleType is limited to two lines. The form has no border and no control box.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumnGeneral = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnBlank = new System.Windows.Forms.Button();
            this.lblSamplePoint = new System.Windows.Forms.Label();
            this.txtSamplePoint = new System.Windows.Forms.TextBox();
            this.lblParameter = new System.Windows.Forms.Label();
            this.txtParameter = new System.Windows.Forms.TextBox();
            this.lblSampleDesc = new System.Windows.Forms.Label();
            this.txtSampleDesc = new System.Windows.Forms.TextBox();
            this.lblParDesc = new System.Windows.Forms.Label();
            this.txtParDesc = new System.Windows.Forms.TextBox();
            this.lblUnits = new System.Windows.Forms.Label();
            this.cmbUnits = new System.Windows.Forms.ComboBox();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.lblSampleType = new System.Windows.Forms.Label();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.cmbFrequency = new System.Windows.Forms.ComboBox();
            this.lblFootnotes = new System.Windows.Forms.Label();
            this.txtFootnotes = new System.Windows.Forms.TextBox();
            this.chkbxShowTotal = new System.Windows.Forms.CheckBox();
            this.cmbSampleType = new System.Windows.Forms.ComboBox();
            this.txtSampleType = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblColumnGeneral
            // 
            this.lblColumnGeneral.AutoSize = true;
            this.lblColumnGeneral.Location = new System.Drawing.Point(12, 9);
            this.lblColumnGeneral.Name = "lblColumnGeneral";
            this.lblColumnGeneral.Size = new System.Drawing.Size(91, 13);
            this.lblColumnGeneral.TabIndex = 0;
            this.lblColumnGeneral.Text = "Column 6 General";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 76);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 60);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnBlank
            // 
            this.btnBlank.Location = new System.Drawing.Point(305, 9);
            this.btnBlank.Name = "btnBlank";
            this.btnBlank.Size = new System.Drawing.Size(55, 23);
            this.btnBlank.TabIndex = 13;
            this.btnBlank.TabStop = false;
            this.btnBlank.Text = "Blank";
            this.btnBlank.UseVisualStyleBackColor = true;
            this.btnBlank.Click += new System.EventHandler(this.btnBlank_Click);
            // 
            // lblSamplePoint
            // 
            this.lblSamplePoint.AutoSize = true;
            this.lblSamplePoint.Location = new System.Drawing.Point(12, 114);
            this.lblSamplePoint.Name = "lblSamplePoint";
            this.lblSamplePoint.Size = new System.Drawing.Size(72, 13);
            this.lblSamplePoint.TabIndex = 2;
            this.lblSamplePoint.Text = "Sample Point:";
            // 
            // txtSamplePoint
            // 
            this.txtSamplePoint.Location = new System.Drawing.Point(20, 130);
            this.txtSamplePoint.Name = "txtSamplePoint";
            this.txtSamplePoint.Size = new System.Drawing.Size(160, 20);
            this.txtSamplePoint.TabIndex = 2;
            // 
            // lblParameter
            // 
            this.lblParameter.AutoSize = true;
            this.lblParameter.Location = new System.Drawing.Point(192, 114);
            this.lblParameter.Name = "lblParameter";
            this.lblParameter.Size = new System.Drawing.Size(58, 13);
            this.lblParameter.TabIndex = 4;
            this.lblParameter.Text = "Parameter:";
            // 
            // txtParameter
            // 
            this.txtParameter.Location = new System.Drawing.Point(200, 130);
            this.txtParameter.Name = "txtParameter";
            this.txtParameter.Size = new System.Drawing.Size(160, 20);
            this.txtParameter.TabIndex = 4;
            // 
            // lblSampleDesc
            // 
            this.lblSampleDesc.AutoSize = true;
            this.lblSampleDesc.Location = new System.Drawing.Point(12, 158);
            this.lblSampleDesc.Name = "lblSampleDesc";
            this.lblSampleDesc.Size = new System.Drawing.Size(63, 13);
            this.lblSampleDesc.TabIndex = 3;
            this.lblSampleDesc.Text = "Description:";
            // 
            // txtSampleDesc
            // 
            this.txtSampleDesc.Location = new System.Drawing.Point(20, 174);
            this.txtSampleDesc.Name = "txtSampleDesc";
            this.txtSampleDesc.Size = new System.Drawing.Size(160, 20);
            this.txtSampleDesc.TabIndex = 3;
            // 
            // lblParDesc
            // 
            this.lblParDesc.AutoSize = true;
            this.lblParDesc.Location = new System.Drawing.Point(192, 158);
            this.lblParDesc.Name = "lblParDesc";
            this.lblParDesc.Size = new System.Drawing.Size(63, 13);
            this.lblParDesc.TabIndex = 5;
            this.lblParDesc.Text = "Description:";
            // 
            // txtParDesc
            // 
            this.txtParDesc.Location = new System.Drawing.Point(200, 174);
            this.txtParDesc.Name = "txtParDesc";
            this.txtParDesc.Size = new System.Drawing.Size(160, 20);
            this.txtParDesc.TabIndex = 5;
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(12, 212);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(34, 13);
            this.lblUnits.TabIndex = 6;
            this.lblUnits.Text = "Units:";
            // 
            // cmbUnits
            // 
            this.cmbUnits.FormattingEnabled = true;
            this.cmbUnits.Location = new System.Drawing.Point(20, 228);
            this.cmbUnits.Name = "cmbUnits";
            this.cmbUnits.Size = new System.Drawing.Size(160, 21);
            this.cmbUnits.TabIndex = 6;
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(192, 212);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 7;
            this.lblDecimal.Text = "Decimal:";
            // 
            // lblSampleType
            // 
            this.lblSampleType.AutoSize = true;
            this.lblSampleType.Location = new System.Drawing.Point(12, 257);
            this.lblSampleType.Name = "lblSampleType";
            this.lblSampleType.Size = new System.Drawing.Size(72, 13);
            this.lblSampleType.TabIndex = 8;
            this.lblSampleType.Text = "Sample Type:";
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.Location = new System.Drawing.Point(12, 321);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(60, 13);
            this.lblFrequency.TabIndex = 10;
            this.lblFrequency.Text = "Frequency:";
            // 
            // cmbFrequency
            // 
            this.cmbFrequency.FormattingEnabled = true;
            this.cmbFrequency.Location = new System.Drawing.Point(20, 337);
            this.cmbFrequency.Name = "cmbFrequency";
            this.cmbFrequency.Size = new System.Drawing.Size(160, 21);
            this.cmbFrequency.TabIndex = 10;
            // 
            // lblFootnotes
            // 
            this.lblFootnotes.AutoSize = true;
            this.lblFootnotes.Location = new System.Drawing.Point(12, 366);
            this.lblFootnotes.Name = "lblFootnotes";
            this.lblFootnotes.Size = new System.Drawing.Size(57, 13);
            this.lblFootnotes.TabIndex = 11;
            this.lblFootnotes.Text = "Footnotes:";
            // 
            // txtFootnotes
            // 
            this.txtFootnotes.Location = new System.Drawing.Point(20, 382);
            this.txtFootnotes.Name = "txtFootnotes";
            this.txtFootnotes.Size = new System.Drawing.Size(160, 20);
            this.txtFootnotes.TabIndex = 11;
            // 
            // chkbxShowTotal
            // 
            this.chkbxShowTotal.AutoSize = true;
            this.chkbxShowTotal.Location = new System.Drawing.Point(15, 413);
            this.chkbxShowTotal.Name = "chkbxShowTotal";
            this.chkbxShowTotal.Size = new System.Drawing.Size(80, 17);
            this.chkbxShowTotal.TabIndex = 12;
            this.chkbxShowTotal.Text = "Show Total";
            this.chkbxShowTotal.UseVisualStyleBackColor = true;
            // 
            // cmbSampleType
            // 
            this.cmbSampleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSampleType.DropDownWidth = 200;
            this.cmbSampleType.FormattingEnabled = true;
            this.cmbSampleType.Location = new System.Drawing.Point(181, 273);
            this.cmbSampleType.Name = "cmbSampleType";
            this.cmbSampleType.Size = new System.Drawing.Size(17, 21);
            this.cmbSampleType.TabIndex = 9;
            this.cmbSampleType.SelectedIndexChanged += new System.EventHandler(this.cmbSampleType_SelectedIndexChanged);
            // 
            // txtSampleType
            // 
            this.txtSampleType.Location = new System.Drawing.Point(20, 273);
            this.txtSampleType.MaxLines = 2;
            this.txtSampleType.Multiline = true;
            this.txtSampleType.Name = "txtSampleType";
            this.txtSampleType.Size = new System.Drawing.Size(160, 40);
            this.txtSampleType.TabIndex = 8;
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(200, 229);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 7;
            // 
            // frmColumnGeneral6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.cmbSampleType);
            this.Controls.Add(this.txtSampleType);
            this.Controls.Add(this.chkbxShowTotal);
            this.Controls.Add(this.txtFootnotes);
            this.Controls.Add(this.lblFootnotes);
            this.Controls.Add(this.cmbFrequency);
            this.Controls.Add(this.lblFrequency);
            this.Controls.Add(this.lblSampleType);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.cmbUnits);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.txtParDesc);
            this.Controls.Add(this.lblParDesc);
            this.Controls.Add(this.txtSampleDesc);
            this.Controls.Add(this.lblSampleDesc);
            this.Controls.Add(this.txtParameter);
            this.Controls.Add(this.lblParameter);
            this.Controls.Add(this.txtSamplePoint);
            this.Controls.Add(this.lblSamplePoint);
            this.Controls.Add(this.btnBlank);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumnGeneral);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnGeneral6";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral6";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
