/*
 * Lets the user edit the settings of one extra monitored parameter (a facility, location and
 * parameter selection, a header, a decimal count and a calculation type) and keeps them in a
 * report XML document. LoadData copies the child nodes of CyvaRix/Data/AdditionalParameter into
 * the controls and into the flp field, while IsLoadingData suppresses the dirty flag. The picker
 * button replaces flp and fills in a default header. UpdateData writes flp and the control values
 * back, but only into child nodes that already exist. Every user edit after loading sets IsDirty
 * through OnUpdate.
 */
using ZendeLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Settings page for the extra monitored parameter. It reads and writes the children of
    /// CyvaRix/Data/AdditionalParameter.
    /// </summary>
    public class frmAdditionalParameter : baseReportDialog
    {
        /// <summary>
        /// Holds the chosen facility, location and parameter; UpdateData writes its three names,
        /// not the text shown in atbFLP, so it must be replaced together with that text.
        /// </summary>
        private FLP flp = new FLP();
        private IContainer components;
        private Label lblFLP;
        private ZendeLiaTextBox atbFLP;
        private Label lblHeader;
        private TextBox txtHeader;
        private Label lblDecimal;
        private Label lblCalculationType;
        private ComboBox cmbCalculationType;
        private Label lblAdditionalParameter;
        private NumericUpDown nupdnDecimal;

        public frmAdditionalParameter()
        {
            // Handlers are attached after the controls exist and after the combo is filled, so
            // filling the list never reaches OnUpdate.
            this.InitializeComponent();

            this.LoadCalculationCombo();

            this.atbFLP.TextChanged += this.OnUpdate;
            this.txtHeader.TextChanged += this.OnUpdate;
            this.nupdnDecimal.ValueChanged += this.OnUpdate;
            this.cmbCalculationType.SelectedIndexChanged += this.OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Setting Text, Value and SelectedItem below raises the change events; the flag
                // keeps OnUpdate from marking the page dirty while loading.
                this.IsLoadingData = true;
                XmlNode nodeAdditionalParameter = ReportSource.SelectSingleNode("CyvaRix/Data/AdditionalParameter");
                // With no AdditionalParameter node the controls and flp keep whatever they held
                // before.
                if (nodeAdditionalParameter != null)
                {
                    this.flp = new FLP(nodeAdditionalParameter.SelectNodeTextOrReportError("FacName"),
                                       nodeAdditionalParameter.SelectNodeTextOrReportError("LocName"),
                                       nodeAdditionalParameter.SelectNodeTextOrReportError("ParName"));
                    this.atbFLP.Text = this.flp.ToString();

                    this.txtHeader.Text = nodeAdditionalParameter.SelectNodeTextOrReportError("Header");

                    string nodeValue = nodeAdditionalParameter.SelectNodeTextOrReportError("Decimal");

                    int intDecimal;
                    // A missing or non-numeric value falls back to 0 decimals. A stored value
                    // outside the control's 0 to 10 is clamped into that range.
                    if (int.TryParse(nodeValue, out intDecimal))
                    {
                        // A stored 12 gives Min(10, Max(0, 12)) = 10, and a stored -3 gives 0.
                        this.nupdnDecimal.Value = Math.Min(this.nupdnDecimal.Maximum, Math.Max(this.nupdnDecimal.Minimum, intDecimal));
                    }
                    else
                    {
                        this.nupdnDecimal.Value = decimal.Zero;
                    }

                    nodeValue = nodeAdditionalParameter.SelectNodeTextOrReportError("CalculationType");
                    // The combo is a drop-down list, so an unknown stored value leaves no item
                    // selected instead of adding new text.
                    this.cmbCalculationType.SelectedItem = this.cmbCalculationType.Items.Contains(nodeValue) ? nodeValue : null;
                }
                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode nodeAdditionalParameter = ReportSource.SelectSingleNode("CyvaRix/Data/AdditionalParameter");
                if (nodeAdditionalParameter != null)
                {
                    // A child node that is missing is skipped and its value is not saved.
                    XmlNode nodeTemp = nodeAdditionalParameter.SelectSingleNode("FacName");
                    if (nodeTemp != null)
                    {
                        nodeTemp.InnerText = this.flp.FacName;
                    }
                    nodeTemp = nodeAdditionalParameter.SelectSingleNode("LocName");
                    if (nodeTemp != null)
                    {
                        nodeTemp.InnerText = this.flp.LocName;
                    }
                    nodeTemp = nodeAdditionalParameter.SelectSingleNode("ParName");
                    if (nodeTemp != null)
                    {
                        nodeTemp.InnerText = this.flp.ParName;
                    }

                    nodeTemp = nodeAdditionalParameter.SelectSingleNode("Header");
                    if (nodeTemp != null)
                    {
                        nodeTemp.InnerText = this.txtHeader.Text;
                    }

                    nodeTemp = nodeAdditionalParameter.SelectSingleNode("Decimal");
                    if (nodeTemp != null)
                    {
                        nodeTemp.InnerText = this.nupdnDecimal.Value.ToString();
                    }

                    // A value that is not one of the known calculation types is saved as an empty
                    // string rather than the combo text.
                    bool blnValid = StringArrayEx.Contains(rptFiveYearForecast.CalculationType2, this.cmbCalculationType.Text, false);
                    nodeTemp = nodeAdditionalParameter.SelectSingleNode("CalculationType");
                    if (nodeTemp != null)
                    {
                        nodeTemp.InnerText = blnValid ? this.cmbCalculationType.Text : string.Empty;
                    }
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Clear all fields on dialog
        /// </summary>
        public override void Clear()
        {
            // flp is reset together with the text box, so a later UpdateData writes the empty
            // names of a new FLP.
            this.flp = new FLP();
            this.atbFLP.Text = null;

            this.txtHeader.Text = null;
            this.nupdnDecimal.Value = decimal.Zero;
            this.cmbCalculationType.SelectedIndex = -1;
        }

        private void atbFLP_OnButtonClick(object sender, EventArgs e)
        {
            // When GetFLP returns null, the current selection and header stay unchanged.
            FLP flp = this.GetFLP();
            if (flp != null)
            {
                this.flp = flp;
                this.atbFLP.Text = this.flp.ToString();

                // The header defaults to the location and parameter names, so LocName "Well1" and
                // ParName "pH" give "Well1 pH"; this overwrites any header that was typed before.
                this.txtHeader.Text = string.Format("{0} {1}", this.flp.LocName, this.flp.ParName);
            }
        }

        private void LoadCalculationCombo()
        {
            this.cmbCalculationType.Items.AddRange(rptFiveYearForecast.CalculationType2);
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Edits made during LoadData do not count as user changes.
            if (this.IsLoadingData == false)
            {
                this.IsDirty = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The FLP box is read-only in modal mode, so a selection is made through its button and
        /// atbFLP_OnButtonClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAdditionalParameter = new System.Windows.Forms.Label();
            this.lblFLP = new System.Windows.Forms.Label();
            this.atbFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtHeader = new System.Windows.Forms.TextBox();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.lblCalculationType = new System.Windows.Forms.Label();
            this.cmbCalculationType = new System.Windows.Forms.ComboBox();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAdditionalParameter
            // 
            this.lblAdditionalParameter.AutoSize = true;
            this.lblAdditionalParameter.Location = new System.Drawing.Point(12, 9);
            this.lblAdditionalParameter.Name = "lblAdditionalParameter";
            this.lblAdditionalParameter.Size = new System.Drawing.Size(104, 13);
            this.lblAdditionalParameter.TabIndex = 0;
            this.lblAdditionalParameter.Text = "Additional Parameter";
            // 
            // lblFLP
            // 
            this.lblFLP.AutoSize = true;
            this.lblFLP.Location = new System.Drawing.Point(12, 49);
            this.lblFLP.Name = "lblFLP";
            this.lblFLP.Size = new System.Drawing.Size(137, 13);
            this.lblFLP.TabIndex = 1;
            this.lblFLP.Text = "Facility:Location:Parameter:";
            // 
            // atbFLP
            // 
            this.atbFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFLP.Location = new System.Drawing.Point(28, 65);
            this.atbFLP.Name = "atbFLP";
            this.atbFLP.ReadOnly = true;
            this.atbFLP.Size = new System.Drawing.Size(332, 20);
            this.atbFLP.TabIndex = 2;
            this.atbFLP.OnButtonClick += new System.EventHandler(this.atbFLP_OnButtonClick);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(12, 100);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(45, 13);
            this.lblHeader.TabIndex = 3;
            this.lblHeader.Text = "Header:";
            // 
            // txtHeader
            // 
            this.txtHeader.Location = new System.Drawing.Point(28, 116);
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(200, 20);
            this.txtHeader.TabIndex = 4;
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 151);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 5;
            this.lblDecimal.Text = "Decimal:";
            // 
            // lblCalculationType
            // 
            this.lblCalculationType.AutoSize = true;
            this.lblCalculationType.Location = new System.Drawing.Point(12, 202);
            this.lblCalculationType.Name = "lblCalculationType";
            this.lblCalculationType.Size = new System.Drawing.Size(89, 13);
            this.lblCalculationType.TabIndex = 7;
            this.lblCalculationType.Text = "Calculation Type:";
            // 
            // cmbCalculationType
            // 
            this.cmbCalculationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCalculationType.FormattingEnabled = true;
            this.cmbCalculationType.Location = new System.Drawing.Point(28, 218);
            this.cmbCalculationType.Name = "cmbCalculationType";
            this.cmbCalculationType.Size = new System.Drawing.Size(200, 21);
            this.cmbCalculationType.TabIndex = 8;
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(28, 167);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 6;
            // 
            // frmAdditionalParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.cmbCalculationType);
            this.Controls.Add(this.lblCalculationType);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.atbFLP);
            this.Controls.Add(this.lblFLP);
            this.Controls.Add(this.lblAdditionalParameter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmAdditionalParameter";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmAdditionalParameter";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
