/*
 * A panel that edits the Parameter element of a report XML document at CyvaRix/Data/Parameter.
 * LoadData copies child-node texts into the controls with IsLoadingData set, so the OnUpdate
 * handlers wired in the constructor do not mark the panel dirty. Later user edits set IsDirty.
 * UpdateData writes the control values back into child nodes that already exist and returns the
 * same document. The facility, location and parameter triple is kept in _flp rather than parsed
 * from the read-only box, and the picker button replaces it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
    public class frmParameter : baseReportDialog
    {
        #region Private Fields

        private Label lblParameter;
        private Label lblFLP;
        private ZendeLiaTextBox atbFLP;
        private Label lblHeader;
        private ZendeLiaTextBoxMultiLineLimit txtHeader;
        private Label lblReportLabel;
        private Label lblDecimal;
        private TextBox txtReportLabel;
        private Label lblCalculationType;
        private ComboBox cmbCalculationType;
        private Label lblMaximumType;
        private ComboBox cmbMaximumType;
        private Label lblDesignLimit;
        private TextBox txtDesignLimit;
        private GroupBox grpbxPEEDU;
        private RadioButton rbEDU;
        private RadioButton rbPE;
        private NumericUpDown nupdnDecimal;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Starts as a default FLP, so UpdateData writes its fields even when LoadData never found
        /// a Parameter node.
        /// </summary>
        private FLP _flp = new FLP();

        #endregion Private Fields

        #region Constructors

        public frmParameter()
        {
            InitializeComponent();

            // The combos must be filled before LoadData runs, because LoadData checks
            // Items.Contains and UpdateData looks up Calculations by the combo's item index.
            LoadCalculationTypeCombo();

            LoadMaximumTypeCombo();

            // Add TextChanged Handler to all Text Box Fields

            atbFLP.TextChanged += new EventHandler(OnUpdate);
            txtHeader.TextChanged += new EventHandler(OnUpdate);
           
            txtReportLabel.TextChanged += new EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);

            // SelectionChangeCommitted is raised only for user selections, not for SelectedItem or
            // SelectedIndex set in code, so LoadData and Clear do not trigger it.
            cmbCalculationType.SelectionChangeCommitted += new EventHandler(OnUpdate);
            cmbMaximumType.SelectionChangeCommitted += new EventHandler(OnUpdate);

            txtDesignLimit.TextChanged += new EventHandler(OnUpdate);

            rbPE.CheckedChanged += new EventHandler(OnUpdate);
            rbEDU.CheckedChanged += new EventHandler(OnUpdate);

        }

        #endregion Constructors

        #region Public Methods

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Every control change below raises an OnUpdate handler, and this flag keeps those
                // changes from marking the panel dirty.
                IsLoadingData = true;

                // Get the Parameter node

                XmlNode parameterNode = ReportSource.SelectSingleNode("CyvaRix/Data/Parameter");

                if (parameterNode != null)
                {
                    _flp = new FLP(parameterNode.SelectNodeTextOrReportError("FacName"),
                                   parameterNode.SelectNodeTextOrReportError("LocName"),
                                   parameterNode.SelectNodeTextOrReportError("ParName"));

                    atbFLP.Text = _flp.ToString();
                    txtHeader.Text = parameterNode.SelectNodeTextOrReportError("Header");

                    txtReportLabel.Text = parameterNode.SelectNodeTextOrReportError("ReportLabel");

                    string sDecimal = parameterNode.SelectNodeTextOrReportError("Decimal");
                    int nInt;
                    // An unparsable or missing value falls back to 0 decimal places.
                    // A parsed value outside 0 to 10, for example a stored "12", is clamped into
                    // the control's range.
                    if(int.TryParse(sDecimal, out nInt))
                    {
                        nupdnDecimal.Value = Math.Min(nupdnDecimal.Maximum, Math.Max(nupdnDecimal.Minimum, (decimal)nInt));
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }

                    string sCalculationType = parameterNode.SelectNodeTextOrReportError("CalculationType");
                    // A stored type that is not in the list leaves nothing selected, and because
                    // the combo is a DropDownList its Text is then empty when UpdateData reads it.
                    cmbCalculationType.SelectedItem = cmbCalculationType.Items.Contains(sCalculationType) ? sCalculationType : null;

                    string sMaximumType = parameterNode.SelectNodeTextOrReportError("MaximumType");
                    cmbMaximumType.SelectedItem = cmbMaximumType.Items.Contains(sMaximumType) ? sMaximumType : null;

                    txtDesignLimit.Text = parameterNode.SelectNodeTextOrReportError("DesignLimit");

                    string sPEEDUType = parameterNode.SelectNodeTextOrReportError("PEEDUType");
                    // Matching is exact and case-sensitive, so a value such as "pe" or an empty
                    // string leaves both buttons unchecked.
                    rbPE.Checked = sPEEDUType == "PE";
                    rbEDU.Checked = sPEEDUType == "EDU";

                }

                IsLoadingData = false;
            }
        }
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Get the Parameter node

                XmlNode parameterNode = ReportSource.SelectSingleNode("CyvaRix/Data/Parameter");

                if (parameterNode != null)
                {
                    // Update FLP values

                    XmlNode node = parameterNode.SelectSingleNode("FacName");
                    // Each field is written only if its node already exists; UpdateData never
                    // creates missing nodes.
                    if (node != null)
                    {
                        node.InnerText = _flp.FacName;
                    }

                    node = parameterNode.SelectSingleNode("LocName");
                    if (node != null)
                    {
                        node.InnerText = _flp.LocName;
                    }

                    node = parameterNode.SelectSingleNode("ParName");
                    if (node != null)
                    {
                        node.InnerText = _flp.ParName;
                    }

                    // Update the Header
                    node = parameterNode.SelectSingleNode("Header");
                    if (node != null)
                    {
                        node.InnerText = txtHeader.Text;
                    }

                    // Update the ReportLabel
                    node = parameterNode.SelectSingleNode("ReportLabel");
                    if (node != null)
                    {
                        node.InnerText = txtReportLabel.Text;
                    }

                    // Update the Decimal
                    node = parameterNode.SelectSingleNode("Decimal");
                    if (node != null)
                    {
                        // With the control's default of no decimal places and a 0 to 10 range,
                        // this writes a whole number such as "2".
                        node.InnerText = nupdnDecimal.Value.ToString();
                    }

                    // bFound controls two writes. If it is false, the CalculationType node keeps
                    // its old text while the Calculation node below is blanked.
                    bool bFound = rptFiveYearForecast.CalculationType.Contains(cmbCalculationType.Text, false);
                    node = parameterNode.SelectSingleNode("CalculationType");
                    if (node != null && bFound)
                    {
                        node.InnerText = bFound ? cmbCalculationType.Text : string.Empty;
                    }

                    node = parameterNode.SelectSingleNode("Calculation");
                    if (node != null)
                    {
                        if (bFound)
                        {
                            // The combo was filled from CalculationType in the same order, so the
                            // two arrays are paired by position: the third listed type maps to
                            // Calculations[2].
                            int calIdx = cmbCalculationType.Items.IndexOf(cmbCalculationType.Text);
                            node.InnerText = rptFiveYearForecast.Calculations[calIdx];
                        }
                        else
                        {

                            node.InnerText = string.Empty;
                        }
                    }

                    // Update MaximumType
                    node = parameterNode.SelectSingleNode("MaximumType");
                    if (node != null)
                    {
                        node.InnerText = cmbMaximumType.Text;
                    }

                    // Update Design Limit
                    node = parameterNode.SelectSingleNode("DesignLimit");
                    if (node != null)
                    {
                        node.InnerText = txtDesignLimit.Text;
                    }

                    // Update PEEDUType
                    node = parameterNode.SelectSingleNode("PEEDUType");
                    if (node != null)
                    {
                        // When neither button is checked, null is assigned rather than a type
                        // name.
                        node.InnerText = rbPE.Checked ? "PE" : (rbEDU.Checked ? "EDU" : null);
                    }

                }
            }

            // The document is changed in place and the same instance is returned.
            return ReportSource;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// The current triple is passed to GetFLP. A null result leaves _flp and both text boxes
        /// unchanged.
        /// </summary>
        private void atbFLP_OnButtonClick(object sender, EventArgs e)
        {
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;

                atbFLP.Text = _flp.ToString();
                // Overwrites any typed header with the location and parameter names. For example,
                // LocName "North" and ParName "Flow" give "North Flow".
                txtHeader.Text = string.Format("{0} {1}", _flp.LocName, _flp.ParName);

            }
        }

        /// <summary>
        /// Clear does not set IsLoadingData itself. Whether the TextChanged and ValueChanged events
        /// it raises mark the panel dirty depends on the flag's value when Clear is called.
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();

            atbFLP.Text = null;
            txtHeader.Text = null;
           
            txtReportLabel.Text = null;
            nupdnDecimal.Value = 0;

            // An index of -1 removes the selection, leaving the DropDownList Text empty.
            cmbCalculationType.SelectedIndex = -1;
            cmbMaximumType.SelectedIndex = -1;
            txtDesignLimit.Text = null;

            rbPE.Checked = false;
            rbEDU.Checked = false;
        }

        /// <summary>
        /// The items are added in array order, which the Calculations lookup in UpdateData depends
        /// on.
        /// </summary>
        private void LoadCalculationTypeCombo()
        {
            cmbCalculationType.Items.AddRange(rptFiveYearForecast.CalculationType);
        }
        private void LoadMaximumTypeCombo()
        {
            cmbMaximumType.Items.AddRange(rptFiveYearForecast.MaximumType);
        }

        /// <summary>
        /// This is the shared handler for every editable control, so any change outside a load
        /// marks the panel dirty.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if(!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        #endregion Private Methods

        #region AutoGenerated

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the Decimal spinner's Maximum to 10 with the default Minimum of 0, which is the
        /// range LoadData clamps to. It limits the header to two lines and makes the FLP box
        /// read-only, so the triple can change only through its button.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblParameter = new System.Windows.Forms.Label();
            this.lblFLP = new System.Windows.Forms.Label();
            this.atbFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblReportLabel = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.txtReportLabel = new System.Windows.Forms.TextBox();
            this.lblCalculationType = new System.Windows.Forms.Label();
            this.cmbCalculationType = new System.Windows.Forms.ComboBox();
            this.lblMaximumType = new System.Windows.Forms.Label();
            this.cmbMaximumType = new System.Windows.Forms.ComboBox();
            this.lblDesignLimit = new System.Windows.Forms.Label();
            this.txtDesignLimit = new System.Windows.Forms.TextBox();
            this.grpbxPEEDU = new System.Windows.Forms.GroupBox();
            this.rbEDU = new System.Windows.Forms.RadioButton();
            this.rbPE = new System.Windows.Forms.RadioButton();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.grpbxPEEDU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblParameter
            // 
            this.lblParameter.AutoSize = true;
            this.lblParameter.Location = new System.Drawing.Point(12, 9);
            this.lblParameter.Name = "lblParameter";
            this.lblParameter.Size = new System.Drawing.Size(172, 13);
            this.lblParameter.TabIndex = 0;
            this.lblParameter.Text = "Parameter and Calculation Settings";
            // 
            // lblFLP
            // 
            this.lblFLP.AutoSize = true;
            this.lblFLP.Location = new System.Drawing.Point(12, 60);
            this.lblFLP.Name = "lblFLP";
            this.lblFLP.Size = new System.Drawing.Size(137, 13);
            this.lblFLP.TabIndex = 1;
            this.lblFLP.Text = "Facility:Location:Parameter:";
            // 
            // atbFLP
            // 
            this.atbFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFLP.Location = new System.Drawing.Point(23, 76);
            this.atbFLP.Name = "atbFLP";
            this.atbFLP.ReadOnly = true;
            this.atbFLP.Size = new System.Drawing.Size(337, 20);
            this.atbFLP.TabIndex = 2;
            this.atbFLP.OnButtonClick += new System.EventHandler(this.atbFLP_OnButtonClick);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(12, 104);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(45, 13);
            this.lblHeader.TabIndex = 3;
            this.lblHeader.Text = "Header:";
            // 
            // txtHeader
            // 
            this.txtHeader.Location = new System.Drawing.Point(23, 120);
            this.txtHeader.MaxLines = 2;
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(337, 40);
            this.txtHeader.TabIndex = 4;
            // 
            // lblReportLabel
            // 
            this.lblReportLabel.AutoSize = true;
            this.lblReportLabel.Location = new System.Drawing.Point(12, 173);
            this.lblReportLabel.Name = "lblReportLabel";
            this.lblReportLabel.Size = new System.Drawing.Size(71, 13);
            this.lblReportLabel.TabIndex = 5;
            this.lblReportLabel.Text = "Report Label:";
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(140, 173);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 6;
            this.lblDecimal.Text = "Decimal:";
            // 
            // txtReportLabel
            // 
            this.txtReportLabel.Location = new System.Drawing.Point(23, 189);
            this.txtReportLabel.Name = "txtReportLabel";
            this.txtReportLabel.Size = new System.Drawing.Size(100, 20);
            this.txtReportLabel.TabIndex = 7;
            // 
            // lblCalculationType
            // 
            this.lblCalculationType.AutoSize = true;
            this.lblCalculationType.Location = new System.Drawing.Point(12, 230);
            this.lblCalculationType.Name = "lblCalculationType";
            this.lblCalculationType.Size = new System.Drawing.Size(89, 13);
            this.lblCalculationType.TabIndex = 9;
            this.lblCalculationType.Text = "Calculation Type:";
            // 
            // cmbCalculationType
            // 
            this.cmbCalculationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCalculationType.FormattingEnabled = true;
            this.cmbCalculationType.Location = new System.Drawing.Point(23, 246);
            this.cmbCalculationType.Name = "cmbCalculationType";
            this.cmbCalculationType.Size = new System.Drawing.Size(178, 21);
            this.cmbCalculationType.TabIndex = 10;
            // 
            // lblMaximumType
            // 
            this.lblMaximumType.AutoSize = true;
            this.lblMaximumType.Location = new System.Drawing.Point(12, 275);
            this.lblMaximumType.Name = "lblMaximumType";
            this.lblMaximumType.Size = new System.Drawing.Size(81, 13);
            this.lblMaximumType.TabIndex = 11;
            this.lblMaximumType.Text = "Maximum Type:";
            // 
            // cmbMaximumType
            // 
            this.cmbMaximumType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaximumType.FormattingEnabled = true;
            this.cmbMaximumType.Location = new System.Drawing.Point(23, 291);
            this.cmbMaximumType.Name = "cmbMaximumType";
            this.cmbMaximumType.Size = new System.Drawing.Size(178, 21);
            this.cmbMaximumType.TabIndex = 12;
            // 
            // lblDesignLimit
            // 
            this.lblDesignLimit.AutoSize = true;
            this.lblDesignLimit.Location = new System.Drawing.Point(250, 230);
            this.lblDesignLimit.Name = "lblDesignLimit";
            this.lblDesignLimit.Size = new System.Drawing.Size(67, 13);
            this.lblDesignLimit.TabIndex = 13;
            this.lblDesignLimit.Text = "Design Limit:";
            // 
            // txtDesignLimit
            // 
            this.txtDesignLimit.Location = new System.Drawing.Point(261, 246);
            this.txtDesignLimit.Name = "txtDesignLimit";
            this.txtDesignLimit.Size = new System.Drawing.Size(70, 20);
            this.txtDesignLimit.TabIndex = 14;
            // 
            // grpbxPEEDU
            // 
            this.grpbxPEEDU.Controls.Add(this.rbEDU);
            this.grpbxPEEDU.Controls.Add(this.rbPE);
            this.grpbxPEEDU.Location = new System.Drawing.Point(253, 275);
            this.grpbxPEEDU.Name = "grpbxPEEDU";
            this.grpbxPEEDU.Size = new System.Drawing.Size(78, 60);
            this.grpbxPEEDU.TabIndex = 15;
            this.grpbxPEEDU.TabStop = false;
            this.grpbxPEEDU.Text = "PE / EDU";
            // 
            // rbEDU
            // 
            this.rbEDU.AutoSize = true;
            this.rbEDU.Location = new System.Drawing.Point(6, 37);
            this.rbEDU.Name = "rbEDU";
            this.rbEDU.Size = new System.Drawing.Size(48, 17);
            this.rbEDU.TabIndex = 1;
            this.rbEDU.TabStop = true;
            this.rbEDU.Text = "EDU";
            this.rbEDU.UseVisualStyleBackColor = true;
            // 
            // rbPE
            // 
            this.rbPE.AutoSize = true;
            this.rbPE.Location = new System.Drawing.Point(6, 19);
            this.rbPE.Name = "rbPE";
            this.rbPE.Size = new System.Drawing.Size(39, 17);
            this.rbPE.TabIndex = 0;
            this.rbPE.TabStop = true;
            this.rbPE.Text = "PE";
            this.rbPE.UseVisualStyleBackColor = true;
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(151, 190);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 8;
            // 
            // frmParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.grpbxPEEDU);
            this.Controls.Add(this.txtDesignLimit);
            this.Controls.Add(this.lblDesignLimit);
            this.Controls.Add(this.cmbMaximumType);
            this.Controls.Add(this.lblMaximumType);
            this.Controls.Add(this.cmbCalculationType);
            this.Controls.Add(this.lblCalculationType);
            this.Controls.Add(this.txtReportLabel);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.lblReportLabel);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.atbFLP);
            this.Controls.Add(this.lblFLP);
            this.Controls.Add(this.lblParameter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmParameter";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmParameter";
            this.grpbxPEEDU.ResumeLayout(false);
            this.grpbxPEEDU.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Autogenerated
    }
}
