/*
 * Provides an editing panel for the report's general properties: the page size percent, X and Y
 * page offsets, and how "<>~" data values are treated. LoadData copies values from the
 * CyvaRix/Data/GeneralProperties node of the report XML into the controls, and UpdateData writes
 * the control values back into the same child nodes. The base class flags IsLoadingData and
 * IsDirty are shared so that text set during loading does not count as a user change. The combo's
 * items come from ReportingFormula.ReportLessThanType, and the value stored in the XML is taken at
 * the same index from ReportingFormula.ReportLessThanCode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// The base dialog supplies IsLoadingData and IsDirty, which this panel sets around loading and
    /// on user edits.
    /// </summary>
    public class frmGeneralProperties : baseReportDialog
    {
        private IContainer components = null;

        private Label lblTitle;
        private GroupBox grpbxAdjustPage;
        private Label lblAdjustPage_Y;
        private Label lblAdjustPage_X;
        private Label lblAdjustPage_Size;
        private TextBox txtAdjustPage_Y;
        private TextBox txtAdjustPage_X;
        private TextBox txtAdjustPage_Size;
        private Label lblTreatData;
        private ComboBox cmbLessThanType;

        /// <summary>
        /// The combo is filled before the TextChanged handlers are attached, so loading its items
        /// cannot mark the panel dirty.
        /// </summary>
        public frmGeneralProperties()
            : base()
        {
            InitializeComponent();

            //Add Data into the Treat Data As Combo Box
            LoadLessThanTypeCombo();

            txtAdjustPage_Size.TextChanged += new EventHandler(OnUpdate);
            txtAdjustPage_X.TextChanged += new EventHandler(OnUpdate);
            txtAdjustPage_Y.TextChanged += new EventHandler(OnUpdate);
            cmbLessThanType.TextChanged += new EventHandler(OnUpdate);

            txtAdjustPage_Size.Focus();
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Setting the text boxes raises TextChanged, so this flag keeps OnUpdate from
                // setting IsDirty for values that only came from the XML.
                IsLoadingData = true;

                XmlNode nodeGeneralProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (nodeGeneralProperties != null)
                {
                    txtAdjustPage_Size.Text = nodeGeneralProperties.SelectNodeTextOrReportError("PageSizePercent");
                    txtAdjustPage_X.Text = nodeGeneralProperties.SelectNodeTextOrReportError("PageXOffset");
                    txtAdjustPage_Y.Text = nodeGeneralProperties.SelectNodeTextOrReportError("PageYOffset");

                    string readSetting = nodeGeneralProperties.SelectNodeTextOrReportError("LessThanType");
                    // The stored code is looked up in ReportLessThanCode, and its index selects
                    // the matching display entry in the combo. This only works because the two
                    // arrays line up by position.
                    int index = Array.IndexOf(ReportingFormula.ReportLessThanCode, readSetting);
                    // An unknown or missing code gives -1 from IndexOf, so the first entry is
                    // selected instead.
                    cmbLessThanType.SelectedIndex = (index >= 0) ? index : 0;

                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode nodeGeneralProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (nodeGeneralProperties != null)
                {
                    // Each child node is updated only if it already exists; missing nodes are not
                    // created. The same document instance is returned to the caller.
                    XmlNode node = nodeGeneralProperties.SelectSingleNode("PageSizePercent");
                    if (node != null)
                    {
                        node.InnerText = txtAdjustPage_Size.Text;
                    }

                    node = nodeGeneralProperties.SelectSingleNode("PageXOffset");
                    if (node != null)
                    {
                        node.InnerText = txtAdjustPage_X.Text;
                    }

                    node = nodeGeneralProperties.SelectSingleNode("PageYOffset");
                    if (node != null)
                    {
                        node.InnerText = txtAdjustPage_Y.Text;
                    }

                    node = nodeGeneralProperties.SelectSingleNode("LessThanType");
                    if (node != null)
                    {
                        // SelectedIndex -1 (nothing selected) and 0 both write
                        // ReportLessThanCode[0], so the stored value is always a code from the
                        // array.
                        node.InnerText = (cmbLessThanType.SelectedIndex > 0) ? ReportingFormula.ReportLessThanCode[cmbLessThanType.SelectedIndex] : ReportingFormula.ReportLessThanCode[0];
                    }

                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            txtAdjustPage_Size.Text = null;
            txtAdjustPage_X.Text = null;
            txtAdjustPage_Y.Text = null;

            // Index 0 is the same default entry that LoadData falls back to for unknown codes.
            cmbLessThanType.SelectedIndex = 0;
        }

        /// <summary>
        ///  Load Data into LessThanType Combo from ReportingFormula
        /// </summary>
        private void LoadLessThanTypeCombo()
        {
            cmbLessThanType.Items.Clear();
            // The display texts are added in array order, which is what keeps combo indexes
            // aligned with ReportLessThanCode.
            cmbLessThanType.Items.AddRange(ReportingFormula.ReportLessThanType);
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Only edits made outside LoadData mark the panel as changed.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        #region - Windows Form Designer Generated Code -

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
            this.lblTitle = new System.Windows.Forms.Label();
            this.grpbxAdjustPage = new System.Windows.Forms.GroupBox();
            this.lblAdjustPage_Size = new System.Windows.Forms.Label();
            this.lblAdjustPage_Y = new System.Windows.Forms.Label();
            this.lblAdjustPage_X = new System.Windows.Forms.Label();
            this.txtAdjustPage_Size = new System.Windows.Forms.TextBox();
            this.txtAdjustPage_Y = new System.Windows.Forms.TextBox();
            this.txtAdjustPage_X = new System.Windows.Forms.TextBox();
            this.lblTreatData = new System.Windows.Forms.Label();
            this.cmbLessThanType = new System.Windows.Forms.ComboBox();
            this.grpbxAdjustPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(94, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "General Properties";
            // 
            // grpbxAdjustPage
            // 
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Size);
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Y);
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_X);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Size);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Y);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_X);
            this.grpbxAdjustPage.Location = new System.Drawing.Point(15, 51);
            this.grpbxAdjustPage.Name = "grpbxAdjustPage";
            this.grpbxAdjustPage.Size = new System.Drawing.Size(180, 105);
            this.grpbxAdjustPage.TabIndex = 1;
            this.grpbxAdjustPage.TabStop = false;
            this.grpbxAdjustPage.Text = "Adjust Page";
            // 
            // lblAdjustPage_Size
            // 
            this.lblAdjustPage_Size.AutoSize = true;
            this.lblAdjustPage_Size.Location = new System.Drawing.Point(6, 25);
            this.lblAdjustPage_Size.Name = "lblAdjustPage_Size";
            this.lblAdjustPage_Size.Size = new System.Drawing.Size(30, 13);
            this.lblAdjustPage_Size.TabIndex = 0;
            this.lblAdjustPage_Size.Text = "Size:";
            // 
            // lblAdjustPage_Y
            // 
            this.lblAdjustPage_Y.AutoSize = true;
            this.lblAdjustPage_Y.Location = new System.Drawing.Point(6, 77);
            this.lblAdjustPage_Y.Name = "lblAdjustPage_Y";
            this.lblAdjustPage_Y.Size = new System.Drawing.Size(17, 13);
            this.lblAdjustPage_Y.TabIndex = 4;
            this.lblAdjustPage_Y.Text = "Y:";
            // 
            // lblAdjustPage_X
            // 
            this.lblAdjustPage_X.AutoSize = true;
            this.lblAdjustPage_X.Location = new System.Drawing.Point(6, 51);
            this.lblAdjustPage_X.Name = "lblAdjustPage_X";
            this.lblAdjustPage_X.Size = new System.Drawing.Size(17, 13);
            this.lblAdjustPage_X.TabIndex = 2;
            this.lblAdjustPage_X.Text = "X:";
            // 
            // txtAdjustPage_Size
            // 
            this.txtAdjustPage_Size.Location = new System.Drawing.Point(70, 22);
            this.txtAdjustPage_Size.Name = "txtAdjustPage_Size";
            this.txtAdjustPage_Size.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_Size.TabIndex = 1;
            // 
            // txtAdjustPage_Y
            // 
            this.txtAdjustPage_Y.Location = new System.Drawing.Point(70, 74);
            this.txtAdjustPage_Y.Name = "txtAdjustPage_Y";
            this.txtAdjustPage_Y.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_Y.TabIndex = 5;
            // 
            // txtAdjustPage_X
            // 
            this.txtAdjustPage_X.Location = new System.Drawing.Point(70, 48);
            this.txtAdjustPage_X.Name = "txtAdjustPage_X";
            this.txtAdjustPage_X.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_X.TabIndex = 3;
            // 
            // lblTreatData
            // 
            this.lblTreatData.AutoSize = true;
            this.lblTreatData.Location = new System.Drawing.Point(12, 170);
            this.lblTreatData.Name = "lblTreatData";
            this.lblTreatData.Size = new System.Drawing.Size(98, 13);
            this.lblTreatData.TabIndex = 2;
            this.lblTreatData.Text = "Treat <>~ Data As:";
            // 
            // cmbLessThanType
            // 
            this.cmbLessThanType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLessThanType.FormattingEnabled = true;
            this.cmbLessThanType.Location = new System.Drawing.Point(24, 186);
            this.cmbLessThanType.Name = "cmbLessThanType";
            this.cmbLessThanType.Size = new System.Drawing.Size(122, 21);
            this.cmbLessThanType.TabIndex = 3;
            // 
            // frmGeneralProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.cmbLessThanType);
            this.Controls.Add(this.lblTreatData);
            this.Controls.Add(this.grpbxAdjustPage);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralProperties";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralProperties";
            this.grpbxAdjustPage.ResumeLayout(false);
            this.grpbxAdjustPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
