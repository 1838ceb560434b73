/*
 * Two borderless WinForms panels each edit one column of the report XML: frmCol9 works on
 * CyvaRix/Data/Column9 and frmCol11 on CyvaRix/Data/Column11, and otherwise they behave alike.
 * LoadData copies child-node text into the controls while IsLoadingData is true, so filling them
 * does not mark the panel dirty. Later edits go through OnUpdate, which sets IsDirty. UpdateData
 * writes control values back into child nodes that already exist. The facility, location and
 * parameter names live in _flp, which LoadData, the picker button or Clear replace.
 */
using System;
using System.Xml;
using ZendeLia;




namespace CyvaRix
{
    /// <summary>
    /// Settings panel for report column 9. It reads and writes the CyvaRix/Data/Column9 node of
    /// the report XML.
    /// </summary>
    public class frmCol9 : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.TextBox txtUnits;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.CheckBox chkbxPLltMDL;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
        private System.Windows.Forms.Label lblHeader;

        /// <summary>
        /// The text box only shows _flp.ToString(), so UpdateData takes the three names from this
        /// object and not from the box.
        /// </summary>
        private ZendeLia.FLP _flp = new ZendeLia.FLP();
        private System.Windows.Forms.NumericUpDown nupdnDecimal;

        public frmCol9()
        {
            InitializeComponent();
            // atbLocationParameter is read-only, so its TextChanged fires only when code sets
            // Text, such as LoadData, the picker handler or Clear.
            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            txtHeader.TextChanged += new EventHandler(OnUpdate);
            txtUnits.TextChanged += new EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
            chkbxPLltMDL.CheckedChanged += new EventHandler(OnUpdate);

        }
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Set before any control is filled, because each assignment below raises a change
                // event that would otherwise reach OnUpdate and set IsDirty.
                IsLoadingData = true;
                lblColumn.Text = "Effluent Parameters - Column 9";


                XmlNode dataNode = null;

                //Get the data
                dataNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column9");
                // If the Column9 node is absent, _flp and every control keep whatever values they
                // held before this call.
                if (dataNode != null)
                {
                    _flp = new ZendeLia.FLP(dataNode.SelectNodeTextOrReportError("FacName"), dataNode.SelectNodeTextOrReportError("LocName"), dataNode.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    txtHeader.Text = dataNode.SelectNodeTextOrReportError("Header");
                    txtUnits.Text = dataNode.SelectNodeTextOrReportError("Units");
                    int intDecimal;
                    // Missing or non-numeric Decimal text falls back to 0. A parsed value must lie
                    // in the control's range of 0 to 10 (Maximum 10, default Minimum 0), because
                    // NumericUpDown throws ArgumentOutOfRangeException for a value outside it.
                    if (Int32.TryParse(dataNode.SelectNodeTextOrReportError("Decimal"), out intDecimal))
                    {
                        nupdnDecimal.Value = intDecimal;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }
                    // Only the exact text "1" checks the box; "0", "true" or " 1" all leave it
                    // unchecked.
                    chkbxPLltMDL.Checked = dataNode.SelectNodeTextOrReportError("PLltMDL").Equals("1")  ;

                }



                IsLoadingData = false;
            }
        }
        /// <summary>
        /// Updates only nodes that already exist and creates none. It returns the same document it
        /// was given, or null when given null.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode updateNode = null;
                XmlNode dataNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column9");
                if (dataNode != null)
                {
                    XmlNode nodeFacName = dataNode.SelectSingleNode("FacName");
                    XmlNode nodeLocName = dataNode.SelectSingleNode("LocName");
                    XmlNode nodeParName = dataNode.SelectSingleNode("ParName");
                    // The three name nodes are written as a group. If any one is missing, none of
                    // them change, so the stored triple is never partly updated.
                    if (nodeFacName != null && nodeLocName != null && nodeParName != null)
                    {
                        nodeFacName.InnerText = _flp.FacName;
                        nodeLocName.InnerText = _flp.LocName;
                        nodeParName.InnerText = _flp.ParName;
                    }

                    updateNode = dataNode.SelectSingleNode("Header");
                    if (updateNode != null) { updateNode.InnerText = txtHeader.Text; }
                    updateNode = dataNode.SelectSingleNode("Units");
                    if (updateNode != null) { updateNode.InnerText = txtUnits.Text; }
                    updateNode = dataNode.SelectSingleNode("Decimal");
                    // Whole-number values such as 3 are written as "3", which LoadData's
                    // Int32.TryParse reads back.
                    if (updateNode != null) { updateNode.InnerText = nupdnDecimal.Value.ToString(); }
                    updateNode = dataNode.SelectSingleNode("PLltMDL");
                    // Writes the same "1"/"0" pair that LoadData tests for.
                    if (updateNode != null) { updateNode.InnerText = chkbxPLltMDL.Checked ? "1" : "0"; }

                }
            }

            return ReportSource;
        }
        /// <summary>
        /// Clear does not set IsLoadingData, so each control it actually changes raises a change
        /// event and sets IsDirty, unless a load is already in progress.
        /// </summary>
        public override void Clear()
        {
            _flp = new ZendeLia.FLP();
            atbLocationParameter.Text = null;
            txtHeader.Text = null;
            txtUnits.Text = null;
            nupdnDecimal.Value = 0;
            chkbxPLltMDL.Checked =false  ;
        }
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP is given the current selection. A null result leaves _flp and every control
            // unchanged.
            ZendeLia.FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();
                // A new pick overwrites Decimal and Units with the FLP's own values and replaces
                // hand edits to them, but the header text is kept.
                nupdnDecimal.Value = _flp.Decimal;
                txtUnits.Text = _flp.Units;
            }
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }
        private void OnUpdate(object sender, EventArgs e)
        {
            // Only user-driven changes mark the panel dirty; changes made during LoadData are
            // ignored through IsLoadingData.
            if (!IsLoadingData) { IsDirty = true; }
        }
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it was created, before the base form releases its
            // own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the limits the XML values meet on the way in: Units at most 10 characters, Header
        /// at most 100 characters and 2 lines, Decimal from 0 to 10, and a read-only location box
        /// edited only through its button.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.txtUnits = new System.Windows.Forms.TextBox();
            this.lblUnits = new System.Windows.Forms.Label();
            this.chkbxPLltMDL = new System.Windows.Forms.CheckBox();
            this.txtHeader = new ZendeLiaTextBoxMultiLineLimit();
            this.lblHeader = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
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
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 91);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 75);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 99;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 242);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 4;
            this.lblDecimal.Text = "Decimal:";
            // 
            // txtUnits
            // 
            this.txtUnits.Location = new System.Drawing.Point(20, 209);
            this.txtUnits.MaxLength = 10;
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Size = new System.Drawing.Size(75, 20);
            this.txtUnits.TabIndex = 3;
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(12, 193);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(34, 13);
            this.lblUnits.TabIndex = 3;
            this.lblUnits.Text = "Units:";
            // 
            // chkbxPLltMDL
            // 
            this.chkbxPLltMDL.AutoSize = true;
            this.chkbxPLltMDL.Location = new System.Drawing.Point(15, 304);
            this.chkbxPLltMDL.Name = "chkbxPLltMDL";
            this.chkbxPLltMDL.Size = new System.Drawing.Size(299, 17);
            this.chkbxPLltMDL.TabIndex = 5;
            this.chkbxPLltMDL.Text = "Permit Limit less than MDL and MDL method used by Lab.";
            this.chkbxPLltMDL.UseVisualStyleBackColor = true;
            // 
            // txtHeader
            // 
            this.txtHeader.AcceptsReturn = true;
            this.txtHeader.Location = new System.Drawing.Point(20, 140);
            this.txtHeader.MaxLength = 100;
            this.txtHeader.MaxLines = 2;
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(95, 40);
            this.txtHeader.TabIndex = 2;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(12, 124);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(45, 13);
            this.lblHeader.TabIndex = 2;
            this.lblHeader.Text = "Header:";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 258);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 4;
            // 
            // frmCol9
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.chkbxPLltMDL);
            this.Controls.Add(this.txtUnits);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol9";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
    /// <summary>
    /// Settings panel for report column 11. It works the same way as frmCol9 but reads and writes
    /// CyvaRix/Data/Column11.
    /// </summary>
    public class frmCol11 : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.TextBox txtUnits;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.CheckBox chkbxPLltMDL;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
        private System.Windows.Forms.Label lblHeader;

        /// <summary>
        /// Same role as in frmCol9: UpdateData writes the names from this object for Column11, and
        /// it starts as an empty FLP until LoadData or the picker replaces it.
        /// </summary>
        private ZendeLia.FLP _flp = new ZendeLia.FLP();
        private System.Windows.Forms.NumericUpDown nupdnDecimal;

        public frmCol11()
        {
            InitializeComponent();
            // Every editable control feeds OnUpdate, so any change after loading marks this column
            // dirty.
            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            txtHeader.TextChanged += new EventHandler(OnUpdate);
            txtUnits.TextChanged += new EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
            chkbxPLltMDL.CheckedChanged += new EventHandler(OnUpdate);

        }
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;
                // The title is set even when the Column11 node turns out to be missing.
                lblColumn.Text = "Effluent Parameters - Column 11";


                XmlNode dataNode = null;

                //Get the data
                dataNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column11");
                if (dataNode != null)
                {
                    // The names are read from three separate child nodes of Column11 and combined
                    // into one FLP.
                    _flp = new ZendeLia.FLP(dataNode.SelectNodeTextOrReportError("FacName"), dataNode.SelectNodeTextOrReportError("LocName"), dataNode.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    txtHeader.Text = dataNode.SelectNodeTextOrReportError("Header");
                    txtUnits.Text = dataNode.SelectNodeTextOrReportError("Units");
                    int intDecimal;
                    if (Int32.TryParse(dataNode.SelectNodeTextOrReportError("Decimal"), out intDecimal))
                    {
                        nupdnDecimal.Value = intDecimal;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }
                    // As in frmCol9, only "1" counts as checked.
                    chkbxPLltMDL.Checked = dataNode.SelectNodeTextOrReportError("PLltMDL").Equals("1");

                }



                IsLoadingData = false;
            }
        }
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode updateNode = null;
                XmlNode dataNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column11");
                if (dataNode != null)
                {
                    XmlNode nodeFacName = dataNode.SelectSingleNode("FacName");
                    XmlNode nodeLocName = dataNode.SelectSingleNode("LocName");
                    XmlNode nodeParName = dataNode.SelectSingleNode("ParName");
                    // All three name nodes must exist before any of them is overwritten.
                    if (nodeFacName != null && nodeLocName != null && nodeParName != null)
                    {
                        nodeFacName.InnerText = _flp.FacName;
                        nodeLocName.InnerText = _flp.LocName;
                        nodeParName.InnerText = _flp.ParName;
                    }

                    updateNode = dataNode.SelectSingleNode("Header");
                    if (updateNode != null) { updateNode.InnerText = txtHeader.Text; }
                    updateNode = dataNode.SelectSingleNode("Units");
                    if (updateNode != null) { updateNode.InnerText = txtUnits.Text; }
                    updateNode = dataNode.SelectSingleNode("Decimal");
                    if (updateNode != null) { updateNode.InnerText = nupdnDecimal.Value.ToString(); }
                    updateNode = dataNode.SelectSingleNode("PLltMDL");
                    // Values are stored as text, so a later LoadData of this document rebuilds the
                    // same control state.
                    if (updateNode != null) { updateNode.InnerText = chkbxPLltMDL.Checked ? "1" : "0"; }

                }
            }

            return ReportSource;
        }
        public override void Clear()
        {
            // Replacing _flp here also means a later UpdateData writes the empty FLP's names into
            // Column11.
            _flp = new ZendeLia.FLP();
            atbLocationParameter.Text = null;
            txtHeader.Text = null;
            txtUnits.Text = null;
            nupdnDecimal.Value = 0;
            chkbxPLltMDL.Checked = false;
        }
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // The picker starts from the current selection; a null result keeps everything as it
            // was.
            ZendeLia.FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();
                // Decimal and Units follow the newly picked parameter, so hand edits to them are
                // lost.
                nupdnDecimal.Value = _flp.Decimal;
                txtUnits.Text = _flp.Units;
            }
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }
        private void OnUpdate(object sender, EventArgs e)
        {
            // Sets IsDirty only; it is never cleared here, so resetting it is left to the base
            // dialog.
            if (!IsLoadingData) { IsDirty = true; }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the same controls and limits as frmCol9, so Column11 values are held to the
        /// same length, line and range limits.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.txtUnits = new System.Windows.Forms.TextBox();
            this.lblUnits = new System.Windows.Forms.Label();
            this.chkbxPLltMDL = new System.Windows.Forms.CheckBox();
            this.txtHeader = new ZendeLiaTextBoxMultiLineLimit();
            this.lblHeader = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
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
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 91);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 75);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 99;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 242);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 4;
            this.lblDecimal.Text = "Decimal:";
            // 
            // txtUnits
            // 
            this.txtUnits.Location = new System.Drawing.Point(20, 209);
            this.txtUnits.MaxLength = 10;
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Size = new System.Drawing.Size(75, 20);
            this.txtUnits.TabIndex = 3;
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(12, 193);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(34, 13);
            this.lblUnits.TabIndex = 3;
            this.lblUnits.Text = "Units:";
            // 
            // chkbxPLltMDL
            // 
            this.chkbxPLltMDL.AutoSize = true;
            this.chkbxPLltMDL.Location = new System.Drawing.Point(15, 304);
            this.chkbxPLltMDL.Name = "chkbxPLltMDL";
            this.chkbxPLltMDL.Size = new System.Drawing.Size(299, 17);
            this.chkbxPLltMDL.TabIndex = 5;
            this.chkbxPLltMDL.Text = "Permit Limit less than MDL and MDL method used by Lab.";
            this.chkbxPLltMDL.UseVisualStyleBackColor = true;
            // 
            // txtHeader
            // 
            this.txtHeader.AcceptsReturn = true;
            this.txtHeader.Location = new System.Drawing.Point(20, 140);
            this.txtHeader.MaxLength = 100;
            this.txtHeader.MaxLines = 2;
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(95, 40);
            this.txtHeader.TabIndex = 2;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(12, 124);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(45, 13);
            this.lblHeader.TabIndex = 2;
            this.lblHeader.Text = "Header:";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 258);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 4;
            // 
            // frmCol11
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.chkbxPLltMDL);
            this.Controls.Add(this.txtUnits);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol11";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
    }
