/*
 * Edits one Section element of the report XML, picked by a zero-based ItemID that becomes the
 * one-based XPath index ItemID + 1. LoadData copies that section's child texts into the controls
 * while IsLoadingData is set, so the change events raised by filling them do not mark the form
 * dirty. After loading, any user edit reaches OnUpdate and sets IsDirty. UpdateData writes control
 * values back into child nodes that already exist, and Clear resets the controls to blank
 * defaults. The facility, location and parameter live in _flp, not in the read-only text box, and
 * _flp is what gets written back.
 */
namespace CyvaRix
{
    using ZendeLia;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    public class frmRowSetup : baseReportDialog
    {
        private IContainer components;
        private Label lblRow;
        private Label lblLocationParameter;
        /// <summary>
        /// Read-only in the designer; its text only mirrors _flp and changes through the picker
        /// button handler.
        /// </summary>
        private ZendeLiaTextBox atbLocationParameter;
        private Label lblHeader;
        /// <summary>
        /// Limited to four lines in the designer, which is the shape btnHeaderCycle_Click rewrites.
        /// </summary>
        private ZendeLiaTextBoxMultiLineLimit txtHeader;
        private GroupBox grpbxElectronicReporting;
        private ComboBox cmbSeasonCode;
        private Label lblSeasonCode;
        private ComboBox cmbParameterNODI;
        private Label lblParameterNODI;
        private TextBox txtMonitoringLocationCode;
        private Label lblMonitoringLocationCode;
        private TextBox txtParameterCode;
        private Label lblParameterCode;
        /// <summary>
        /// The value radio is stored as SeasonCodeAuto "0" and the month radio as "1"; only the
        /// value radio enables cmbSeasonCode.
        /// </summary>
        private RadioButton rdoSeasonCodeByValue;
        private RadioButton rdoSeasonCodeByMonth;
        private TextBox txtLabID;
        private Label lblLabID;
        private Button btnHeaderCycle;
        private Button btnHeaderBrowse;

        public override bool IsListAnchor
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// UpdateData writes FacName, LocName and ParName from this field, so replacing it here or
        /// in the picker handler is the only way those three nodes change.
        /// </summary>
        private FLP _flp = new FLP();

        /// <summary>
        /// Initializes a new instance of the <see cref="frmRowSetup"/> class.
        /// </summary>
        public frmRowSetup()
        {
            this.InitializeComponent();
            // Both combos are filled before any LoadData call, because LoadData selects by
            // searching Items and Clear sets SelectedIndex 0, which needs at least one item.
            this.LoadFormNODICombo();
            this.LoadSeasonCodeCombo();
            this.atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtHeader.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtLabID.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtParameterCode.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtMonitoringLocationCode.TextChanged += new System.EventHandler(this.OnUpdate);
            this.cmbParameterNODI.SelectionChangeCommitted += new System.EventHandler(this.OnUpdate);
            this.cmbParameterNODI.TextChanged += new System.EventHandler(this.OnUpdate);
            this.cmbSeasonCode.SelectionChangeCommitted += new System.EventHandler(this.OnUpdate);
            this.cmbSeasonCode.TextChanged += new System.EventHandler(this.OnUpdate);
            this.rdoSeasonCodeByMonth.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.rdoSeasonCodeByValue.CheckedChanged += new System.EventHandler(this.OnUpdate);
        }

        /// <summary>
        /// Fill the form's controls with data retrieved from a source.
        /// </summary>
        /// <param name="ReportSource">
        /// Xml report source for the form's controls.
        /// </param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A negative ItemID disables every top-level control and skips loading; controls
            // inside the group box show as disabled through their parent.
            foreach (Control control in this.Controls)
            {
                control.Enabled = (ItemID >= 0);
            }

            if (ReportSource != null && ItemID >= 0)
            {
                // Suppresses OnUpdate while controls are filled, so a fresh load does not count as
                // an edit.
                this.IsLoadingData = true;
                this.lblRow.Text = string.Format("Parameter, Row {0}", ItemID + 1);

                // ItemID 0 selects Section[1], since XPath positions start at 1.
                XmlNode chanNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (chanNode != null)
                {
                    string selectedNODI = null;
                    
                    // Set Facility/Location/Parameter
                    _flp = new FLP(chanNode.SelectNodeTextOrReportError("FacName"), chanNode.SelectNodeTextOrReportError("LocName"), chanNode.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameter.Text = this._flp.ToString();
                    
                    // Set Parameter Header
                    this.txtHeader.Text = chanNode.SelectNodeTextOrReportError("Header");

                    // EFF-18-01: Set Lab ID
                    this.txtLabID.Text = chanNode.SelectNodeTextOrReportError("LabID");

                    // Set Electronic Reporting Info
                    this.txtParameterCode.Text = chanNode.SelectNodeTextOrReportError("ParameterCode");
                    this.txtMonitoringLocationCode.Text = chanNode.SelectNodeTextOrReportError("MonitoringLocationCode");

                    selectedNODI = chanNode.SelectNodeTextOrReportError("ParameterNODICode");
                    this.cmbParameterNODI.SelectedItem = null;
                    // Selects the first item whose text starts with the stored code; UpdateData
                    // stores only an item's first character, so this prefix match is how the item
                    // is found again.
                    foreach (object comboItem in this.cmbParameterNODI.Items)
                    {
                        if ((comboItem as string).StartsWith(selectedNODI))
                        {
                            this.cmbParameterNODI.SelectedItem = comboItem;
                            break;
                        }
                    }

                    selectedNODI = chanNode.SelectNodeTextOrReportError("SeasonCodeAuto");
                    int temp;
                    // "1" checks the month radio and "0" the value radio; any other integer, such
                    // as "2", leaves both unchecked, and non-numeric text falls back to the month
                    // radio.
                    if (int.TryParse(selectedNODI, out temp))
                    {
                        this.rdoSeasonCodeByMonth.Checked = (temp == 1);
                        this.rdoSeasonCodeByValue.Checked = (temp == 0);
                    }
                    else
                    {
                        this.rdoSeasonCodeByMonth.Checked = true;
                        this.rdoSeasonCodeByValue.Checked = false;
                    }

                    selectedNODI = chanNode.SelectNodeTextOrReportError("SeasonCode");
                    // Selected only on an exact match with one of " " or "1" to "12"; any other
                    // stored text leaves no selection.
                    this.cmbSeasonCode.SelectedItem = this.cmbSeasonCode.Items.Contains(selectedNODI) ? selectedNODI : null;
                }

                chanNode = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (chanNode != null)
                {
                    // A non-empty report-level FormNODICode locks the per-row NODI combo; this
                    // overrides the blanket enable done at the top.
                    if (!string.IsNullOrEmpty(chanNode.SelectNodeTextOrReportError("FormNODICode")))
                    {
                        this.cmbParameterNODI.Enabled = false;
                    }
                    else
                    {
                        this.cmbParameterNODI.Enabled = true;
                    }
                }
                this.IsLoadingData = false;
            }
            
            // Runs even when nothing was loaded, keeping the season combo's enabled state in step
            // with the radios by the same rule as RadioButton_CheckedChanged.
            if (this.rdoSeasonCodeByValue.Checked)
            {
                this.cmbSeasonCode.Enabled = true;
            }
            else
            {
                this.cmbSeasonCode.Enabled = false;
            }
        }

        /// <summary>
        /// Write back the data to the Xml report that the form's controls represent
        /// </summary>
        /// <param name="ReportSource">
        /// Xml report to update.
        /// </param>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // Missing child nodes are not created; only existing ones are overwritten, and the
            // same document instance is returned.
            if (ReportSource != null && ItemID >= 0)
            {
                XmlNode chanNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (chanNode != null)
                {
                    XmlNode fieldNode;

                    // Update Facility/Location/Parameter
                    fieldNode = chanNode.SelectSingleNode("FacName");
                    if (fieldNode != null)
                    {
                        fieldNode.InnerText = this._flp.FacName;
                    }

                    fieldNode = chanNode.SelectSingleNode("LocName");
                    if (fieldNode != null)
                    {
                        fieldNode.InnerText = this._flp.LocName;
                    }

                    fieldNode = chanNode.SelectSingleNode("ParName");
                    if (fieldNode != null)
                    {
                        fieldNode.InnerText = this._flp.ParName;
                    }

                    // Update Parameter Header
                    fieldNode = chanNode.SelectSingleNode("Header");
                    if (fieldNode != null)
                    {
                        fieldNode.InnerText = this.txtHeader.Text;
                    }

                    // EFF-18-01: Update Lab ID
                    fieldNode = chanNode.SelectSingleNode("LabID");
                    if (fieldNode != null)
                    {
                        fieldNode.InnerText = this.txtLabID.Text;
                    }

                    // Electronic Reporting Info
                    fieldNode = chanNode.SelectSingleNode("ParameterCode");
                    if (fieldNode != null)
                    {
                        fieldNode.InnerText = this.txtParameterCode.Text;
                    }

                    fieldNode = chanNode.SelectSingleNode("MonitoringLocationCode");
                    if (fieldNode != null)
                    {
                        fieldNode.InnerText = this.txtMonitoringLocationCode.Text;
                    }

                    fieldNode = chanNode.SelectSingleNode("ParameterNODICode");
                    if (fieldNode != null)
                    {
                        // Index 0 counts as no code and writes null; any other item writes just
                        // its first character.
                        fieldNode.InnerText = this.cmbParameterNODI.SelectedIndex > 0 ? this.cmbParameterNODI.Text.Substring(0, 1) : null;
                    }

                    fieldNode = chanNode.SelectSingleNode("SeasonCodeAuto");
                    if (fieldNode != null)
                    {
                        // Writes null when neither radio is checked, the state LoadData leaves for
                        // integers other than 0 and 1.
                        if (this.rdoSeasonCodeByMonth.Checked)
                            fieldNode.InnerText = "1";
                        else if (this.rdoSeasonCodeByValue.Checked)
                            fieldNode.InnerText = "0";
                        else
                            fieldNode.InnerText = null;
                    }

                    fieldNode = chanNode.SelectSingleNode("SeasonCode");
                    if (fieldNode != null)
                    {
                        // Writes the displayed text, so the blank item is saved as a single space
                        // and no selection saves an empty string.
                        fieldNode.InnerText = this.cmbSeasonCode.Text;
                    }
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// IsLoadingData is not set here, so these resets go through OnUpdate and can mark the form
        /// dirty. Index 0 is the blank entry in both combos, and checking the value radio enables
        /// the season combo through RadioButton_CheckedChanged.
        /// </summary>
        public override void Clear()
        {
            this._flp = new FLP();
            this.atbLocationParameter.Text = null;

            this.txtHeader.Text = null;

            this.txtLabID.Text = null;

            this.txtParameterCode.Text = null;
            this.txtMonitoringLocationCode.Text = null;
            this.cmbParameterNODI.SelectedIndex = 0;
            this.cmbSeasonCode.SelectedIndex = 0;
            this.rdoSeasonCodeByMonth.Checked = false;
            this.rdoSeasonCodeByValue.Checked = true;
        }

        /// <summary>
        /// GetFLP starts from the current triple; a null result is treated as cancel and nothing
        /// changes. On success the header is replaced only when ReportStaticArrays.ParameterHeaders
        /// has an entry for the new parameter name; otherwise the typed header stays.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            FLP flpResult = this.GetFLP(this._flp);

            if (flpResult != null)
            {
                this._flp = flpResult;
                this.atbLocationParameter.Text = this._flp.ToString();

                string foundHeader = "";
                if (ReportStaticArrays.ParameterHeaders.TryGetValue(_flp.ParName, out foundHeader))
                {
                    this.txtHeader.Text = foundHeader;
                }
            }
        }

        private void LoadFormNODICombo()
        {
            this.cmbParameterNODI.Items.Clear();
            this.cmbParameterNODI.Items.AddRange( ReportingFormula.ReportNetDMRNODICodes );
        }

        private void LoadSeasonCodeCombo()
        {
            this.cmbSeasonCode.Items.Clear();
            // The leading single space is the blank choice at index 0, which Clear selects;
            // indices 1 to 12 hold "1" to "12".
            this.cmbSeasonCode.Items.AddRange( new object[] {" ", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12" } );
        }

        /// <summary>
        /// Wired to both radios in InitializeComponent; it fires for the one being unchecked and
        /// the one being checked, and the final state is correct either way.
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {

            if (this.rdoSeasonCodeByValue.Checked)
            {
                this.cmbSeasonCode.Enabled = true;
            }
            else
            {
                this.cmbSeasonCode.Enabled = false;
            }
        }

        /// <summary>
        /// Shared handler for every edit control, attached in the constructor.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        /// <summary>
        /// The header is replaced only on OK; the using block disposes the dialog either way.
        /// </summary>
        private void btnHeaderBrowse_Click(object sender, EventArgs e)
        {
            using (frmParameterHeader frm = new frmParameterHeader())
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    this.txtHeader.Text = frm.SelectedHeader;
                }
            }
        }

        /// <summary>
        /// Cuts the header at the first space after its second line break, then appends a fixed
        /// suffix and a new last line, rotating EFFLUENT GROSS VALUE to RAW SEW/INFLUENT, RAW
        /// SEW/INFLUENT to PERCENTREMOVAL, and anything else to EFFLUENT GROSS VALUE. For
        /// "L1\r\nL2\r\nL3 x\r\nEFFLUENT GROSS VALUE" the breaks are at 2 and 6 and the space at
        /// 10, giving "L1\r\nL2\r\nL3  G  0  0\r\nRAW SEW/INFLUENT".
        /// </summary>
        private void btnHeaderCycle_Click(object sender, EventArgs e)
        {
            string temp = this.txtHeader.Text;

            int index = temp.IndexOf("\r\n");
            if (index >= 0) { index = temp.IndexOf("\r\n", index + 1); }
            if (index >= 0) { index = temp.IndexOf(" ", index + 1); }
            // With fewer than two line breaks, or no space after the second, the header is left
            // unchanged.
            if (index >= 0)
            {
                temp = temp.Substring(0, index);
                
                // Only the text after the cut point is searched, so a keyword in the first lines
                // does not decide the rotation.
                if (this.txtHeader.Text.Substring(index).IndexOf("EFFLUENT GROSS VALUE") >= 0)
                {
                    temp = temp + "  G  0  0\r\nRAW SEW/INFLUENT";
                    this.txtHeader.Text = temp;
                }
                else if (this.txtHeader.Text.Substring(index).IndexOf("RAW SEW/INFLUENT") >= 0)
                {
                    temp = temp + "  K  0  0\r\nPERCENTREMOVAL";
                    this.txtHeader.Text = temp;
                }
                else
                {
                    temp = temp + "  1  0  0\r\nEFFLUENT GROSS VALUE";
                    this.txtHeader.Text = temp;
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container exists only when the designer creates it, hence the null
            // check before disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-generated layout. It wires the picker button, both radios' CheckedChanged and
        /// the two header buttons; the constructor adds the dirty-tracking handlers afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblRow = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.grpbxElectronicReporting = new System.Windows.Forms.GroupBox();
            this.rdoSeasonCodeByValue = new System.Windows.Forms.RadioButton();
            this.rdoSeasonCodeByMonth = new System.Windows.Forms.RadioButton();
            this.cmbSeasonCode = new System.Windows.Forms.ComboBox();
            this.lblSeasonCode = new System.Windows.Forms.Label();
            this.cmbParameterNODI = new System.Windows.Forms.ComboBox();
            this.lblParameterNODI = new System.Windows.Forms.Label();
            this.txtMonitoringLocationCode = new System.Windows.Forms.TextBox();
            this.lblMonitoringLocationCode = new System.Windows.Forms.Label();
            this.txtParameterCode = new System.Windows.Forms.TextBox();
            this.lblParameterCode = new System.Windows.Forms.Label();
            this.txtLabID = new System.Windows.Forms.TextBox();
            this.lblLabID = new System.Windows.Forms.Label();
            this.btnHeaderCycle = new System.Windows.Forms.Button();
            this.btnHeaderBrowse = new System.Windows.Forms.Button();
            this.grpbxElectronicReporting.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRow
            // 
            this.lblRow.AutoSize = true;
            this.lblRow.Location = new System.Drawing.Point(12, 9);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new System.Drawing.Size(55, 13);
            this.lblRow.TabIndex = 0;
            this.lblRow.Text = "Parameter";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(15, 40);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(23, 56);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(250, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(15, 84);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(69, 13);
            this.lblHeader.TabIndex = 2;
            this.lblHeader.Text = "Header Text:";
            // 
            // txtHeader
            // 
            this.txtHeader.AcceptsReturn = true;
            this.txtHeader.Location = new System.Drawing.Point(23, 100);
            this.txtHeader.MaxLines = 4;
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(200, 65);
            this.txtHeader.TabIndex = 2;
            // 
            // grpbxElectronicReporting
            // 
            this.grpbxElectronicReporting.Controls.Add(this.rdoSeasonCodeByValue);
            this.grpbxElectronicReporting.Controls.Add(this.rdoSeasonCodeByMonth);
            this.grpbxElectronicReporting.Controls.Add(this.cmbSeasonCode);
            this.grpbxElectronicReporting.Controls.Add(this.lblSeasonCode);
            this.grpbxElectronicReporting.Controls.Add(this.cmbParameterNODI);
            this.grpbxElectronicReporting.Controls.Add(this.lblParameterNODI);
            this.grpbxElectronicReporting.Controls.Add(this.txtMonitoringLocationCode);
            this.grpbxElectronicReporting.Controls.Add(this.lblMonitoringLocationCode);
            this.grpbxElectronicReporting.Controls.Add(this.txtParameterCode);
            this.grpbxElectronicReporting.Controls.Add(this.lblParameterCode);
            this.grpbxElectronicReporting.Location = new System.Drawing.Point(18, 230);
            this.grpbxElectronicReporting.Name = "grpbxElectronicReporting";
            this.grpbxElectronicReporting.Size = new System.Drawing.Size(300, 265);
            this.grpbxElectronicReporting.TabIndex = 4;
            this.grpbxElectronicReporting.TabStop = false;
            this.grpbxElectronicReporting.Text = "Electronic Reporting";
            // 
            // rdoSeasonCodeByValue
            // 
            this.rdoSeasonCodeByValue.AutoSize = true;
            this.rdoSeasonCodeByValue.Location = new System.Drawing.Point(18, 193);
            this.rdoSeasonCodeByValue.Name = "rdoSeasonCodeByValue";
            this.rdoSeasonCodeByValue.Size = new System.Drawing.Size(169, 17);
            this.rdoSeasonCodeByValue.TabIndex = 9;
            this.rdoSeasonCodeByValue.TabStop = true;
            this.rdoSeasonCodeByValue.Text = "Season Code set to this value:";
            this.rdoSeasonCodeByValue.UseVisualStyleBackColor = true;
            this.rdoSeasonCodeByValue.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rdoSeasonCodeByMonth
            // 
            this.rdoSeasonCodeByMonth.AutoSize = true;
            this.rdoSeasonCodeByMonth.Location = new System.Drawing.Point(18, 174);
            this.rdoSeasonCodeByMonth.Name = "rdoSeasonCodeByMonth";
            this.rdoSeasonCodeByMonth.Size = new System.Drawing.Size(212, 17);
            this.rdoSeasonCodeByMonth.TabIndex = 8;
            this.rdoSeasonCodeByMonth.TabStop = true;
            this.rdoSeasonCodeByMonth.Text = "Season Code based on reporting month";
            this.rdoSeasonCodeByMonth.UseVisualStyleBackColor = true;
            this.rdoSeasonCodeByMonth.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // cmbSeasonCode
            // 
            this.cmbSeasonCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeasonCode.FormattingEnabled = true;
            this.cmbSeasonCode.Location = new System.Drawing.Point(35, 216);
            this.cmbSeasonCode.Name = "cmbSeasonCode";
            this.cmbSeasonCode.Size = new System.Drawing.Size(40, 21);
            this.cmbSeasonCode.TabIndex = 6;
            // 
            // lblSeasonCode
            // 
            this.lblSeasonCode.AutoSize = true;
            this.lblSeasonCode.Location = new System.Drawing.Point(10, 158);
            this.lblSeasonCode.Name = "lblSeasonCode";
            this.lblSeasonCode.Size = new System.Drawing.Size(74, 13);
            this.lblSeasonCode.TabIndex = 6;
            this.lblSeasonCode.Text = "Season Code:";
            // 
            // cmbParameterNODI
            // 
            this.cmbParameterNODI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParameterNODI.FormattingEnabled = true;
            this.cmbParameterNODI.Location = new System.Drawing.Point(18, 129);
            this.cmbParameterNODI.Name = "cmbParameterNODI";
            this.cmbParameterNODI.Size = new System.Drawing.Size(265, 21);
            this.cmbParameterNODI.TabIndex = 5;
            // 
            // lblParameterNODI
            // 
            this.lblParameterNODI.AutoSize = true;
            this.lblParameterNODI.Location = new System.Drawing.Point(10, 113);
            this.lblParameterNODI.Name = "lblParameterNODI";
            this.lblParameterNODI.Size = new System.Drawing.Size(190, 13);
            this.lblParameterNODI.TabIndex = 5;
            this.lblParameterNODI.Text = "Parameter No Discharge Code (NODI):";
            // 
            // txtMonitoringLocationCode
            // 
            this.txtMonitoringLocationCode.Location = new System.Drawing.Point(18, 85);
            this.txtMonitoringLocationCode.Name = "txtMonitoringLocationCode";
            this.txtMonitoringLocationCode.Size = new System.Drawing.Size(25, 20);
            this.txtMonitoringLocationCode.TabIndex = 4;
            // 
            // lblMonitoringLocationCode
            // 
            this.lblMonitoringLocationCode.AutoSize = true;
            this.lblMonitoringLocationCode.Location = new System.Drawing.Point(10, 69);
            this.lblMonitoringLocationCode.Name = "lblMonitoringLocationCode";
            this.lblMonitoringLocationCode.Size = new System.Drawing.Size(131, 13);
            this.lblMonitoringLocationCode.TabIndex = 4;
            this.lblMonitoringLocationCode.Text = "Monitoring Location Code:";
            // 
            // txtParameterCode
            // 
            this.txtParameterCode.Location = new System.Drawing.Point(18, 41);
            this.txtParameterCode.Name = "txtParameterCode";
            this.txtParameterCode.Size = new System.Drawing.Size(100, 20);
            this.txtParameterCode.TabIndex = 3;
            // 
            // lblParameterCode
            // 
            this.lblParameterCode.AutoSize = true;
            this.lblParameterCode.Location = new System.Drawing.Point(10, 25);
            this.lblParameterCode.Name = "lblParameterCode";
            this.lblParameterCode.Size = new System.Drawing.Size(86, 13);
            this.lblParameterCode.TabIndex = 3;
            this.lblParameterCode.Text = "Parameter Code:";
            // 
            // txtLabID
            // 
            this.txtLabID.Location = new System.Drawing.Point(23, 194);
            this.txtLabID.Name = "txtLabID";
            this.txtLabID.Size = new System.Drawing.Size(100, 20);
            this.txtLabID.TabIndex = 3;
            // 
            // lblLabID
            // 
            this.lblLabID.AutoSize = true;
            this.lblLabID.Location = new System.Drawing.Point(15, 178);
            this.lblLabID.Name = "lblLabID";
            this.lblLabID.Size = new System.Drawing.Size(42, 13);
            this.lblLabID.TabIndex = 3;
            this.lblLabID.Text = "Lab ID:";
            // 
            // btnHeaderCycle
            // 
            this.btnHeaderCycle.Location = new System.Drawing.Point(226, 142);
            this.btnHeaderCycle.Name = "btnHeaderCycle";
            this.btnHeaderCycle.Size = new System.Drawing.Size(28, 23);
            this.btnHeaderCycle.TabIndex = 78;
            this.btnHeaderCycle.Text = "!";
            this.btnHeaderCycle.UseVisualStyleBackColor = true;
            this.btnHeaderCycle.Click += new System.EventHandler(this.btnHeaderCycle_Click);
            // 
            // btnHeaderBrowse
            // 
            this.btnHeaderBrowse.Location = new System.Drawing.Point(226, 100);
            this.btnHeaderBrowse.Name = "btnHeaderBrowse";
            this.btnHeaderBrowse.Size = new System.Drawing.Size(28, 23);
            this.btnHeaderBrowse.TabIndex = 77;
            this.btnHeaderBrowse.Text = "...";
            this.btnHeaderBrowse.UseVisualStyleBackColor = true;
            this.btnHeaderBrowse.Click += new System.EventHandler(this.btnHeaderBrowse_Click);
            // 
            // frmRowSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnHeaderCycle);
            this.Controls.Add(this.btnHeaderBrowse);
            this.Controls.Add(this.txtLabID);
            this.Controls.Add(this.lblLabID);
            this.Controls.Add(this.grpbxElectronicReporting);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblRow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmRowSetup";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRowSetup";
            this.grpbxElectronicReporting.ResumeLayout(false);
            this.grpbxElectronicReporting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
