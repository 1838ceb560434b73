/*
 * Three WinForms settings pages each tie one report column's facility, location and parameter
 * choice, plus a decimal-place count, to a node under CyvaRix/Data in an XML report document. The
 * host calls LoadData to fill the controls from the column node. The user then changes the choice
 * through the modal text box button, the spin box or Reset, and UpdateData writes the values back
 * into that node's existing child elements. The IsLoadingData flag inherited from baseReportDialog
 * stops the control change events from setting IsDirty while LoadData fills the controls, so only
 * user edits mark the page dirty. The three classes differ only in their column path and label
 * texts.
 */
#region Namespaces

using System.Xml;

using ZendeLia;

#endregion

namespace CyvaRix
{
    #region frmCol4 Class

    /// <summary>
    /// Settings page for the report's Column4, the fluoride additive meter reading. It keeps one
    /// facility, location and parameter choice plus a decimal-place count, and stores them under
    /// CyvaRix/Data/Column4.
    /// </summary>
    public class frmCol4 : baseReportDialog
    {
        #region Private Instance Data Declaration

        /// <summary>
        /// Container released by the Dispose override below, and only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn;
        /// <summary>
        /// Read-only display of _flp; the text cannot be typed, so the only ways to change it are
        /// its button handler, LoadData and Clear.
        /// </summary>
        private ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblDecimal;
        /// <summary>
        /// Number of decimal places. Its range is 0 to 10, from the default Minimum and the Maximum
        /// set in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Label lblColumn2;

        /// <summary>
        /// Current selection written by UpdateData. Load, pick and Clear each replace the whole
        /// object instead of editing its fields, so the text box and this field change together.
        /// </summary>
        private FLP _flp = new FLP();

        #endregion

        #region Constructor

        public frmCol4()
        {
            // The handlers are attached only after InitializeComponent creates the controls;
            // attaching them earlier would dereference null fields.
            InitializeComponent();
            atbLocationParameter.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
        }

        #endregion Constructor

        #region Load Data Method

        /// <summary>
        /// Fills the controls from CyvaRix/Data/Column4. If ReportSource is null, nothing happens.
        /// If the column node is absent, the controls keep their previous values. ItemID is not
        /// read.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised before any control is set, so the TextChanged and ValueChanged events
                // fired below reach OnUpdate while the flag is set and do not mark the page dirty.
                IsLoadingData = true;

                XmlNode xmlColumn = null;

                xmlColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column4");

                if (xmlColumn != null)
                {
                    // The three child texts are passed to the FLP constructor in facility,
                    // location, parameter order, matching the FacName, LocName and ParName fields
                    // that UpdateData reads back.
                    _flp = new FLP(XmlNodeEx.SelectNodeTextOrReportError(xmlColumn, "FacName"),
                        XmlNodeEx.SelectNodeTextOrReportError(xmlColumn, "LocName"),
                        XmlNodeEx.SelectNodeTextOrReportError(xmlColumn, "ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    // The parsed count is clamped into the spin box range before assignment. For
                    // example, "15" gives Min(10, 15) = 10, "-3" gives Max(0, -3) = 0 and "4"
                    // stays 4.
                    if (int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(xmlColumn, "Decimal"), out int temp))
                    {
                        nupdnDecimal.Value = System.Math.Max(nupdnDecimal.Minimum, System.Math.Min(nupdnDecimal.Maximum, (decimal)temp));
                    }
                    else
                    {
                        // Text that does not parse as an int, such as an empty string or "2.5",
                        // falls back to zero places.
                        nupdnDecimal.Value = 0;
                    }

                }
                // Lowered only on the non-null path, which is the same path where it was raised.
                IsLoadingData = false;
            }
        }

        #endregion Load Data Method

        #region Update Data Method

        /// <summary>
        /// Writes the current state into the existing child nodes of CyvaRix/Data/Column4. No node
        /// is created, so a document without these elements is returned unchanged.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xmlColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column4");

                if (xmlColumn != null)
                {
                    XmlNode xmlFacNode = xmlColumn.SelectSingleNode("FacName");
                    XmlNode xmlLoc = xmlColumn.SelectSingleNode("LocName");
                    XmlNode xmlPar = xmlColumn.SelectSingleNode("ParName");
                    // The names are written only when all three nodes exist, so a node missing
                    // from the set never leaves facility, location and parameter partly updated.
                    if (xmlFacNode != null && xmlLoc != null && xmlPar != null)
                    {
                        xmlFacNode.InnerText = _flp.FacName;
                        xmlLoc.InnerText = _flp.LocName;
                        xmlPar.InnerText = _flp.ParName;
                    }

                    // The decimal count is handled on its own and is still written when the name
                    // nodes are missing.
                    XmlNode xmlDec = xmlColumn.SelectSingleNode("Decimal");
                    if (xmlDec != null)
                    {
                        // The spin box holds whole numbers from 0 to 10, so this writes text such
                        // as "3".
                        xmlDec.InnerText = nupdnDecimal.Value.ToString();
                    }
                }
            }

            // The same document instance is returned, changed in place.
            return ReportSource;
        }

        #endregion Update Data Method

        #region Clear Method

        /// <summary>
        /// resets all of the dialog values to default
        /// </summary>
        public override void Clear()
        {
            // Clear does not raise IsLoadingData. If the text or value actually changes, the
            // change events mark the page dirty, so a Reset counts as an edit that needs saving.
            _flp = new FLP();
            atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0;
        }

        #endregion Clear Method

        #region Event Handlers

        /// <summary>
        /// Runs when the button of the modal text box is pressed.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            // The current selection is passed in as the starting point. A null result leaves _flp,
            // the text and the decimal count as they were.
            FLP selected = GetFLP(_flp);
            if (selected != null)
            {
                _flp = selected;
                atbLocationParameter.Text = _flp.ToString();
                // A new pick replaces any decimal count set earlier with the selection's own
                // Decimal value.
                nupdnDecimal.Value = _flp.Decimal;
            }
        }

        private void btnReset_Click(object sender, System.EventArgs e)
        {
            // Reset shares its whole behaviour with the Clear method the host can call.
            Clear();
        }

        #endregion Event Handlers

        #region OnUpdate Method

        /// <summary>
        /// sets to dirty if the form has been loaded
        /// </summary>
        private void OnUpdate(object sender, System.EventArgs e)
        {
            // Shared handler for both controls' change events. It only ever sets IsDirty to true;
            // clearing the flag is left to other code.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        #endregion OnUpdate Method

        #region Clean Up Method

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on the explicit disposing path; base.Dispose
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Clean Up Method

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblColumn = new System.Windows.Forms.Label();
            atbLocationParameter = new ZendeLiaTextBox();
            lblLocationParameter = new System.Windows.Forms.Label();
            btnReset = new System.Windows.Forms.Button();
            lblDecimal = new System.Windows.Forms.Label();
            nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            lblColumn2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(nupdnDecimal)).BeginInit();
            SuspendLayout();
            // 
            // lblColumn
            // 
            lblColumn.AutoSize = true;
            lblColumn.Location = new System.Drawing.Point(12, 9);
            lblColumn.Name = "lblColumn";
            lblColumn.Size = new System.Drawing.Size(88, 13);
            lblColumn.TabIndex = 0;
            lblColumn.Text = "Fluoride Additive ";
            // 
            // atbLocationParameter
            // 
            atbLocationParameter.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            atbLocationParameter.Location = new System.Drawing.Point(20, 91);
            atbLocationParameter.Name = "atbLocationParameter";
            atbLocationParameter.ReadOnly = true;
            atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            atbLocationParameter.TabIndex = 3;
            atbLocationParameter.OnButtonClick += atbLocationParameter_OnButtonClick;
            // 
            // lblLocationParameter
            // 
            lblLocationParameter.AutoSize = true;
            lblLocationParameter.Location = new System.Drawing.Point(12, 75);
            lblLocationParameter.Name = "lblLocationParameter";
            lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            lblLocationParameter.TabIndex = 2;
            lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnReset
            // 
            btnReset.Location = new System.Drawing.Point(305, 37);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(55, 23);
            btnReset.TabIndex = 6;
            btnReset.Text = "Reset";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += btnReset_Click;
            // 
            // lblDecimal
            // 
            lblDecimal.AutoSize = true;
            lblDecimal.Location = new System.Drawing.Point(12, 123);
            lblDecimal.Name = "lblDecimal";
            lblDecimal.Size = new System.Drawing.Size(48, 13);
            lblDecimal.TabIndex = 4;
            lblDecimal.Text = "Decimal:";
            // 
            // nupdnDecimal
            // 
            nupdnDecimal.Location = new System.Drawing.Point(20, 139);
            nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nupdnDecimal.Name = "nupdnDecimal";
            nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            nupdnDecimal.TabIndex = 5;
            // 
            // lblColumn2
            // 
            lblColumn2.AutoSize = true;
            lblColumn2.Location = new System.Drawing.Point(27, 22);
            lblColumn2.Name = "lblColumn2";
            lblColumn2.Size = new System.Drawing.Size(77, 13);
            lblColumn2.TabIndex = 1;
            lblColumn2.Text = "Meter Reading";
            // 
            // frmCol4
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(372, 535);
            ControlBox = false;
            Controls.Add(lblColumn2);
            Controls.Add(nupdnDecimal);
            Controls.Add(lblDecimal);
            Controls.Add(btnReset);
            Controls.Add(lblLocationParameter);
            Controls.Add(atbLocationParameter);
            Controls.Add(lblColumn);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmCol4";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(nupdnDecimal)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion Windows Form Designer generated code
    }

    #endregion frmCol4 Class

    #region frmCol3 Class

    /// <summary>
    /// Settings page for Column3, the point where fluoride is added. It behaves the same as frmCol4
    /// but reads and writes CyvaRix/Data/Column3.
    /// </summary>
    public class frmCol3 : baseReportDialog
    {
        #region Private Instance Data Declaration

        /// <summary>
        /// Same control set as frmCol4. Only the label texts and sizes in InitializeComponent
        /// differ.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Label lblColumn2;

        /// <summary>
        /// Same role as in frmCol4: the selection that UpdateData writes to Column3.
        /// </summary>
        private FLP _flp = new FLP();

        #endregion

        #region Constructor

        public frmCol3()
        {
            InitializeComponent();
            atbLocationParameter.TextChanged += OnUpdate;
            // Both controls feed OnUpdate, so any user change to either one sets IsDirty.
            nupdnDecimal.ValueChanged += OnUpdate;
        }

        #endregion Constructor

        #region Load Data Method

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised for the whole load so the assignments below do not count as user edits.
                IsLoadingData = true;

                XmlNode xmlColumn = null;

                // This column path is the only difference from the other pages' load logic.
                xmlColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column3");

                if (xmlColumn != null)
                {
                    _flp = new FLP(XmlNodeEx.SelectNodeTextOrReportError(xmlColumn, "FacName"),
                        XmlNodeEx.SelectNodeTextOrReportError(xmlColumn, "LocName"),
                        XmlNodeEx.SelectNodeTextOrReportError(xmlColumn, "ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    if (int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(xmlColumn, "Decimal"), out int temp))
                    {
                        // Same clamping as in frmCol4: out-of-range numbers are pulled to 0 or 10.
                        nupdnDecimal.Value = System.Math.Max(nupdnDecimal.Minimum, System.Math.Min(nupdnDecimal.Maximum, (decimal)temp));
                    }
                    else
                    {
                        // A value that does not parse falls back to zero places.
                        nupdnDecimal.Value = 0;
                    }
                }
                IsLoadingData = false;
            }
        }

        #endregion Load Data Method

        #region Update Data Method

        /// <summary>
        /// Writes back into existing Column3 child nodes only; missing elements are not added.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xmlColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column3");

                if (xmlColumn != null)
                {
                    XmlNode xmlFacNode = xmlColumn.SelectSingleNode("FacName");
                    XmlNode xmlLoc = xmlColumn.SelectSingleNode("LocName");
                    XmlNode xmlPar = xmlColumn.SelectSingleNode("ParName");
                    // All three name nodes must exist before any of them is overwritten.
                    if (xmlFacNode != null && xmlLoc != null && xmlPar != null)
                    {
                        xmlFacNode.InnerText = _flp.FacName;
                        xmlLoc.InnerText = _flp.LocName;
                        xmlPar.InnerText = _flp.ParName;
                    }

                    XmlNode xmlDec = xmlColumn.SelectSingleNode("Decimal");
                    if (xmlDec != null)
                    {
                        xmlDec.InnerText = nupdnDecimal.Value.ToString();
                    }
                }
            }

            // Returns the argument itself after changing it in place.
            return ReportSource;
        }

        #endregion Update Data Method

        #region Clear Method

        /// <summary>
        /// resets all of the dialog values to default
        /// </summary>
        public override void Clear()
        {
            // Resets to an empty selection and zero places; any change event this raises marks the
            // page dirty.
            _flp = new FLP();
            atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0;
        }

        #endregion Clear Method

        #region Event Handlers

        private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            // A null result from GetFLP means nothing changes.
            FLP selected = GetFLP(_flp);
            if (selected != null)
            {
                _flp = selected;
                atbLocationParameter.Text = _flp.ToString();
                // The selection's own Decimal replaces the current count.
                nupdnDecimal.Value = _flp.Decimal;
            }
        }

        private void btnReset_Click(object sender, System.EventArgs e)
        {
            Clear();
        }

        #endregion Event Handlers

        #region OnUpdate Method

        /// <summary>
        /// sets to dirty if the form has been loaded
        /// </summary>
        private void OnUpdate(object sender, System.EventArgs e)
        {
            // Ignores changes made while LoadData is running.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        #endregion OnUpdate Method

        #region Clean Up Method

        protected override void Dispose(bool disposing)
        {
            // Skips release when components was never assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Clean Up Method

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblColumn = new System.Windows.Forms.Label();
            atbLocationParameter = new ZendeLiaTextBox();
            lblLocationParameter = new System.Windows.Forms.Label();
            btnReset = new System.Windows.Forms.Button();
            lblDecimal = new System.Windows.Forms.Label();
            nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            lblColumn2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(nupdnDecimal)).BeginInit();
            SuspendLayout();
            // 
            // lblColumn
            // 
            lblColumn.AutoSize = true;
            lblColumn.Location = new System.Drawing.Point(12, 9);
            lblColumn.Name = "lblColumn";
            lblColumn.Size = new System.Drawing.Size(88, 13);
            lblColumn.TabIndex = 0;
            lblColumn.Text = "Fluoride Additive ";
            // 
            // atbLocationParameter
            // 
            atbLocationParameter.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            atbLocationParameter.Location = new System.Drawing.Point(20, 91);
            atbLocationParameter.Name = "atbLocationParameter";
            atbLocationParameter.ReadOnly = true;
            atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            atbLocationParameter.TabIndex = 3;
            atbLocationParameter.OnButtonClick += atbLocationParameter_OnButtonClick;
            // 
            // lblLocationParameter
            // 
            lblLocationParameter.AutoSize = true;
            lblLocationParameter.Location = new System.Drawing.Point(12, 75);
            lblLocationParameter.Name = "lblLocationParameter";
            lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            lblLocationParameter.TabIndex = 2;
            lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnReset
            // 
            btnReset.Location = new System.Drawing.Point(305, 37);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(55, 23);
            btnReset.TabIndex = 6;
            btnReset.Text = "Reset";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += btnReset_Click;
            // 
            // lblDecimal
            // 
            lblDecimal.AutoSize = true;
            lblDecimal.Location = new System.Drawing.Point(12, 123);
            lblDecimal.Name = "lblDecimal";
            lblDecimal.Size = new System.Drawing.Size(48, 13);
            lblDecimal.TabIndex = 4;
            lblDecimal.Text = "Decimal:";
            // 
            // nupdnDecimal
            // 
            nupdnDecimal.Location = new System.Drawing.Point(20, 139);
            nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nupdnDecimal.Name = "nupdnDecimal";
            nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            nupdnDecimal.TabIndex = 5;
            // 
            // lblColumn2
            // 
            lblColumn2.AutoSize = true;
            lblColumn2.Location = new System.Drawing.Point(27, 22);
            lblColumn2.Name = "lblColumn2";
            lblColumn2.Size = new System.Drawing.Size(54, 13);
            lblColumn2.TabIndex = 1;
            lblColumn2.Text = "Added To";
            // 
            // frmCol3
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(372, 535);
            ControlBox = false;
            Controls.Add(lblColumn2);
            Controls.Add(nupdnDecimal);
            Controls.Add(lblDecimal);
            Controls.Add(btnReset);
            Controls.Add(lblLocationParameter);
            Controls.Add(atbLocationParameter);
            Controls.Add(lblColumn);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmCol3";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(nupdnDecimal)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion Windows Form Designer generated code
    }

    #endregion frmCol3 Class

    #region frmCol2 Class

    /// <summary>
    /// Settings page for Column2, water production. Its logic matches the other pages, but its XML
    /// path is CyvaRix/Data/Column2.
    /// </summary>
    public class frmCol2 : baseReportDialog
    {
        #region Private Instance Data Declaration

        /// <summary>
        /// Same control layout as the other two pages, with the Water Production and Volume Treated
        /// labels.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Label lblColumn2;

        /// <summary>
        /// Selection written to Column2 by UpdateData.
        /// </summary>
        private FLP _flp = new FLP();

        #endregion

        #region Constructor

        public frmCol2()
        {
            InitializeComponent();
            atbLocationParameter.TextChanged += OnUpdate;
            // Attached after InitializeComponent, as in the other pages.
            nupdnDecimal.ValueChanged += OnUpdate;
        }

        #endregion Constructor

        #region Load Data Method

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Keeps the load from setting IsDirty.
                IsLoadingData = true;

                XmlNode xmlColumn = null;

                // Reads from CyvaRix/Data/Column2.
                xmlColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column2");

                if (xmlColumn != null)
                {
                    _flp = new FLP(XmlNodeEx.SelectNodeTextOrReportError(xmlColumn, "FacName"),
                        XmlNodeEx.SelectNodeTextOrReportError(xmlColumn, "LocName"),
                        XmlNodeEx.SelectNodeTextOrReportError(xmlColumn, "ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    if (int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(xmlColumn, "Decimal"), out int temp))
                    {
                        // For example, "12" gives 10 and "0" stays 0.
                        nupdnDecimal.Value = System.Math.Max(nupdnDecimal.Minimum, System.Math.Min(nupdnDecimal.Maximum, (decimal)temp));
                    }
                    else
                    {
                        // Non-numeric text gives zero places.
                        nupdnDecimal.Value = 0;
                    }

                }
                // Lowered once the column has been read, or after the lookup finds no column node.
                IsLoadingData = false;
            }
        }

        #endregion Load Data Method

        #region Update Data Method

        /// <summary>
        /// Updates Column2 in place and returns the same document.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xmlColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column2");

                if (xmlColumn != null)
                {
                    XmlNode xmlFacNode = xmlColumn.SelectSingleNode("FacName");
                    XmlNode xmlLoc = xmlColumn.SelectSingleNode("LocName");
                    XmlNode xmlPar = xmlColumn.SelectSingleNode("ParName");
                    // A partial set of name nodes leaves all three untouched.
                    if (xmlFacNode != null && xmlLoc != null && xmlPar != null)
                    {
                        xmlFacNode.InnerText = _flp.FacName;
                        xmlLoc.InnerText = _flp.LocName;
                        xmlPar.InnerText = _flp.ParName;
                    }

                    XmlNode xmlDec = xmlColumn.SelectSingleNode("Decimal");
                    if (xmlDec != null)
                    {
                        // Written even when the name nodes are missing.
                        xmlDec.InnerText = nupdnDecimal.Value.ToString();
                    }
                }
            }

            return ReportSource;
        }

        #endregion Update Data Method

        #region Clear Method

        /// <summary>
        /// resets all of the dialog values to default
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();
            atbLocationParameter.Text = null;
            // Zero places after a reset. If the value was already zero, no ValueChanged event
            // fires.
            nupdnDecimal.Value = 0;
        }

        #endregion Clear Method

        #region Event Handlers

        private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            // Uses the current selection as the starting point; a null result keeps the existing
            // state.
            FLP selected = GetFLP(_flp);
            if (selected != null)
            {
                _flp = selected;
                atbLocationParameter.Text = _flp.ToString();
                // The selection's Decimal replaces the user's earlier count.
                nupdnDecimal.Value = _flp.Decimal;
            }
        }

        private void btnReset_Click(object sender, System.EventArgs e)
        {
            Clear();
        }

        #endregion Event Handlers

        #region OnUpdate Method

        /// <summary>
        /// sets to dirty if the form has been loaded
        /// </summary>
        private void OnUpdate(object sender, System.EventArgs e)
        {
            // Only user-driven changes after LoadData set IsDirty.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        #endregion OnUpdate Method

        #region Clean Up Method

        protected override void Dispose(bool disposing)
        {
            // Releases components only on the explicit disposing path, then always calls
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Clean Up Method

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblColumn = new System.Windows.Forms.Label();
            atbLocationParameter = new ZendeLiaTextBox();
            lblLocationParameter = new System.Windows.Forms.Label();
            btnReset = new System.Windows.Forms.Button();
            lblDecimal = new System.Windows.Forms.Label();
            nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            lblColumn2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(nupdnDecimal)).BeginInit();
            SuspendLayout();
            // 
            // lblColumn
            // 
            lblColumn.AutoSize = true;
            lblColumn.Location = new System.Drawing.Point(12, 9);
            lblColumn.Name = "lblColumn";
            lblColumn.Size = new System.Drawing.Size(90, 13);
            lblColumn.TabIndex = 0;
            lblColumn.Text = "Water Production";
            // 
            // atbLocationParameter
            // 
            atbLocationParameter.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            atbLocationParameter.Location = new System.Drawing.Point(20, 91);
            atbLocationParameter.Name = "atbLocationParameter";
            atbLocationParameter.ReadOnly = true;
            atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            atbLocationParameter.TabIndex = 3;
            atbLocationParameter.OnButtonClick += atbLocationParameter_OnButtonClick;
            // 
            // lblLocationParameter
            // 
            lblLocationParameter.AutoSize = true;
            lblLocationParameter.Location = new System.Drawing.Point(12, 75);
            lblLocationParameter.Name = "lblLocationParameter";
            lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            lblLocationParameter.TabIndex = 2;
            lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnReset
            // 
            btnReset.Location = new System.Drawing.Point(305, 37);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(55, 23);
            btnReset.TabIndex = 6;
            btnReset.Text = "Reset";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += btnReset_Click;
            // 
            // lblDecimal
            // 
            lblDecimal.AutoSize = true;
            lblDecimal.Location = new System.Drawing.Point(12, 123);
            lblDecimal.Name = "lblDecimal";
            lblDecimal.Size = new System.Drawing.Size(48, 13);
            lblDecimal.TabIndex = 4;
            lblDecimal.Text = "Decimal:";
            // 
            // nupdnDecimal
            // 
            nupdnDecimal.Location = new System.Drawing.Point(20, 139);
            nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nupdnDecimal.Name = "nupdnDecimal";
            nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            nupdnDecimal.TabIndex = 5;
            // 
            // lblColumn2
            // 
            lblColumn2.AutoSize = true;
            lblColumn2.Location = new System.Drawing.Point(27, 22);
            lblColumn2.Name = "lblColumn2";
            lblColumn2.Size = new System.Drawing.Size(82, 13);
            lblColumn2.TabIndex = 1;
            lblColumn2.Text = "Volume Treated";
            // 
            // frmCol2
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(372, 535);
            ControlBox = false;
            Controls.Add(lblColumn2);
            Controls.Add(nupdnDecimal);
            Controls.Add(lblDecimal);
            Controls.Add(btnReset);
            Controls.Add(lblLocationParameter);
            Controls.Add(atbLocationParameter);
            Controls.Add(lblColumn);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmCol2";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(nupdnDecimal)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion Windows Form Designer generated code
    }

    #endregion frmCol2 Class
}
