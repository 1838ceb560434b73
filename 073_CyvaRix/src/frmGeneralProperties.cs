/*
 * Edits page scale and offsets, a comment switch, a month-averaging choice and the LessThanType
 * choice, all stored as child elements of CyvaRix/Data/GeneralProperties. The constructor fills
 * both drop-down lists from ReportingFormula arrays and then wires every control's change event to
 * OnUpdate. OnUpdate sets IsDirty unless LoadData is running. LoadData maps stored text onto the
 * controls, and UpdateData writes them back only into elements that already exist. The month type
 * is kept as its list index and the LessThanType as its entry text, so both methods depend on the
 * same list contents.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Panel for page scale and offsets, comment permission, month averaging and the treatment of
    /// values below detection limits, all under CyvaRix/Data/GeneralProperties.
    /// </summary>
    public class frmGeneralProperties : ZendeLia.baseReportDialog
    {
        private IContainer components;
        private Label lblTitle;
        private GroupBox grpbxAdjustPage;
        private Label lblAdjustPage_Y;
        private Label lblAdjustPage_X;
        private Label lblAdjustPage_Size;
        private TextBox txtAdjustPage_Y;
        private TextBox txtAdjustPage_X;
        private TextBox txtAdjustPage_Size;
        private CheckBox chkbxAllowComments;
        private ComboBox cmbMonthType;
        private Label lblMonthType;
        private Label lblTreatData;
        private ComboBox cmbLessThanType;

        public frmGeneralProperties()
        {
            InitializeComponent();
            // The lists must be filled before Clear or LoadData select by index or item;
            // SelectedIndex = 0 on an empty combo throws.
            LoadMonthTypeCombo();
            LoadLessThanTypeCombo();

            txtAdjustPage_Size.TextChanged += OnUpdate;
            txtAdjustPage_X.TextChanged += OnUpdate;
            txtAdjustPage_Y.TextChanged += OnUpdate;
            chkbxAllowComments.CheckedChanged += OnUpdate;
            cmbMonthType.TextChanged += OnUpdate;
            cmbLessThanType.TextChanged += OnUpdate;

            txtAdjustPage_Size.Focus();
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            int lTmp;
            string CodeTmp = null;
            XmlNode node;

            if (ReportSource != null)
            {
                // Suppresses the dirty flag for the change events fired by the assignments below.
                IsLoadingData = true;
                node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (node != null)
                {
                    txtAdjustPage_Size.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "PageSizePercent");
                    txtAdjustPage_X.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "PageXOffset");
                    txtAdjustPage_Y.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "PageYOffset");
                    // Only the exact text "1" checks the box; "0", "true" or an empty string leave
                    // it unchecked.
                    chkbxAllowComments.Checked = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "AllowComments").Equals("1");

                    CodeTmp = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "MonthType");
                    // The parse result is ignored, and lTmp is 0 on failure, so text such as "abc"
                    // selects the first month type. The check below passes for every value except
                    // int.MinValue. An index of -1 clears the selection, while -2 or an index at
                    // or past the item count makes SelectedIndex throw.
                    int.TryParse(CodeTmp, out lTmp);
                    if (lTmp > int.MinValue)
                    {
                        cmbMonthType.SelectedIndex = lTmp;
                    }

                    CodeTmp = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "LessThanType");
                    // Text that is not in the list, including an empty string, falls back to the
                    // first ReportLessThanType entry, so a listed choice is always shown.
                    cmbLessThanType.SelectedItem = (cmbLessThanType.Items.Contains(CodeTmp) ? CodeTmp : ZendeLia.ReportingFormula.ReportLessThanType[0]);
                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode GPNode;
            XmlNode node;

            if (ReportSource != null)
            {
                GPNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (GPNode != null)
                {
                    node = GPNode.SelectSingleNode("PageSizePercent");
                    if (node != null)
                    {
                        node.InnerText = txtAdjustPage_Size.Text;
                    }

                    node = GPNode.SelectSingleNode("PageXOffset");
                    if (node != null)
                    {
                        node.InnerText = txtAdjustPage_X.Text;
                    }

                    node = GPNode.SelectSingleNode("PageYOffset");
                    if (node != null)
                    {
                        node.InnerText = txtAdjustPage_Y.Text;
                    }

                    node = GPNode.SelectSingleNode("AllowComments");
                    if (node != null)
                    {
                        // Writes the same "1" or "0" form that LoadData tests for.
                        node.InnerText = (chkbxAllowComments.Checked ? "1" : "0");
                    }

                    node = GPNode.SelectSingleNode("MonthType");
                    if (node != null)
                    {
                        // With nothing selected this writes "-1", which LoadData later turns back
                        // into an empty selection.
                        node.InnerText = cmbMonthType.SelectedIndex.ToString();
                    }

                    node = GPNode.SelectSingleNode("LessThanType");
                    if (node != null)
                    {
                        // For a DropDownList combo, Text is the selected entry's text, which is
                        // what the Items.Contains check in LoadData matches.
                        node.InnerText = cmbLessThanType.Text;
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
            chkbxAllowComments.Checked = false;
            // Index 0 relies on the lists filled in the constructor. These resets run outside a
            // load, so any changed value sets IsDirty.
            cmbMonthType.SelectedIndex = 0;
            cmbLessThanType.SelectedIndex = 0;
        }

        private void LoadMonthTypeCombo()
        {
            cmbMonthType.Items.Clear();
            cmbMonthType.Items.AddRange(ZendeLia.ReportingFormula.ReportMonthAvgType);
        }

        private void LoadLessThanTypeCombo()
        {
            cmbLessThanType.Items.Clear();
            cmbLessThanType.Items.AddRange(ZendeLia.ReportingFormula.ReportLessThanType);
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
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
        /// Both combos are DropDownList, so the user can only pick listed entries and cannot type
        /// free text.
        /// </summary>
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
            this.chkbxAllowComments = new System.Windows.Forms.CheckBox();
            this.cmbMonthType = new System.Windows.Forms.ComboBox();
            this.lblMonthType = new System.Windows.Forms.Label();
            this.lblTreatData = new System.Windows.Forms.Label();
            this.cmbLessThanType = new System.Windows.Forms.ComboBox();
            this.grpbxAdjustPage.SuspendLayout();
            this.SuspendLayout();

            // lblTitle 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(94, 13);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "General Properties";

            // grpbxAdjustPage 
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Size);
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Y);
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_X);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Size);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Y);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_X);
            this.grpbxAdjustPage.Location = new System.Drawing.Point(15, 51);
            this.grpbxAdjustPage.Name = "grpbxAdjustPage";
            this.grpbxAdjustPage.Size = new System.Drawing.Size(180, 105);
            this.grpbxAdjustPage.TabIndex = 0;
            this.grpbxAdjustPage.TabStop = false;
            this.grpbxAdjustPage.Text = "Adjust Page";

            // lblAdjustPage_Size 
            this.lblAdjustPage_Size.AutoSize = true;
            this.lblAdjustPage_Size.Location = new System.Drawing.Point(6, 25);
            this.lblAdjustPage_Size.Name = "lblAdjustPage_Size";
            this.lblAdjustPage_Size.Size = new System.Drawing.Size(30, 13);
            this.lblAdjustPage_Size.TabIndex = 0;
            this.lblAdjustPage_Size.Text = "Size:";

            // lblAdjustPage_Y 
            this.lblAdjustPage_Y.AutoSize = true;
            this.lblAdjustPage_Y.Location = new System.Drawing.Point(6, 77);
            this.lblAdjustPage_Y.Name = "lblAdjustPage_Y";
            this.lblAdjustPage_Y.Size = new System.Drawing.Size(17, 13);
            this.lblAdjustPage_Y.TabIndex = 5;
            this.lblAdjustPage_Y.Text = "Y:";

            // lblAdjustPage_X 
            this.lblAdjustPage_X.AutoSize = true;
            this.lblAdjustPage_X.Location = new System.Drawing.Point(6, 51);
            this.lblAdjustPage_X.Name = "lblAdjustPage_X";
            this.lblAdjustPage_X.Size = new System.Drawing.Size(17, 13);
            this.lblAdjustPage_X.TabIndex = 4;
            this.lblAdjustPage_X.Text = "X:";

            // txtAdjustPage_Size 
            this.txtAdjustPage_Size.Location = new System.Drawing.Point(70, 22);
            this.txtAdjustPage_Size.Name = "txtAdjustPage_Size";
            this.txtAdjustPage_Size.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_Size.TabIndex = 0;

            // txtAdjustPage_Y 
            this.txtAdjustPage_Y.Location = new System.Drawing.Point(70, 74);
            this.txtAdjustPage_Y.Name = "txtAdjustPage_Y";
            this.txtAdjustPage_Y.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_Y.TabIndex = 2;

            // txtAdjustPage_X 
            this.txtAdjustPage_X.Location = new System.Drawing.Point(70, 48);
            this.txtAdjustPage_X.Name = "txtAdjustPage_X";
            this.txtAdjustPage_X.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_X.TabIndex = 1;

            // chkbxAllowComments 
            this.chkbxAllowComments.AutoSize = true;
            this.chkbxAllowComments.Location = new System.Drawing.Point(228, 51);
            this.chkbxAllowComments.Name = "chkbxAllowComments";
            this.chkbxAllowComments.Size = new System.Drawing.Size(103, 17);
            this.chkbxAllowComments.TabIndex = 3;
            this.chkbxAllowComments.Text = "Allow Comments";
            this.chkbxAllowComments.UseVisualStyleBackColor = true;

            // cmbMonthType 
            this.cmbMonthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonthType.FormattingEnabled = true;
            this.cmbMonthType.ItemHeight = 13;
            this.cmbMonthType.Location = new System.Drawing.Point(24, 200);
            this.cmbMonthType.Name = "cmbMonthType";
            this.cmbMonthType.Size = new System.Drawing.Size(122, 21);
            this.cmbMonthType.TabIndex = 4;

            // lblMonthType 
            this.lblMonthType.AutoSize = true;
            this.lblMonthType.Location = new System.Drawing.Point(12, 184);
            this.lblMonthType.Name = "lblMonthType";
            this.lblMonthType.Size = new System.Drawing.Size(67, 13);
            this.lblMonthType.TabIndex = 9;
            this.lblMonthType.Text = "Month Type:";

            // lblTreatData 
            this.lblTreatData.AutoSize = true;
            this.lblTreatData.Location = new System.Drawing.Point(12, 252);
            this.lblTreatData.Name = "lblTreatData";
            this.lblTreatData.Size = new System.Drawing.Size(98, 13);
            this.lblTreatData.TabIndex = 10;
            this.lblTreatData.Text = "Treat <>~ Data As:";

            // cmbLessThanType 
            this.cmbLessThanType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLessThanType.FormattingEnabled = true;
            this.cmbLessThanType.ItemHeight = 13;
            this.cmbLessThanType.Location = new System.Drawing.Point(24, 268);
            this.cmbLessThanType.Name = "cmbLessThanType";
            this.cmbLessThanType.Size = new System.Drawing.Size(122, 21);
            this.cmbLessThanType.TabIndex = 5;

            // frmGeneralProperties 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.cmbLessThanType);
            this.Controls.Add(this.lblTreatData);
            this.Controls.Add(this.lblMonthType);
            this.Controls.Add(this.cmbMonthType);
            this.Controls.Add(this.chkbxAllowComments);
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
    }
}
