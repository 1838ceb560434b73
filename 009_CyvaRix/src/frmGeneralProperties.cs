/*
 * A report-properties panel that edits a page size percentage, X and Y offsets and a report
 * template, reading them from and writing them back to the report XML. LoadData fills the controls
 * from CyvaRix/Data/GeneralProperties and CyvaRix/Properties/Template while IsLoadingData is set.
 * User edits raise OnUpdate, which sets IsDirty. UpdateData copies the control values back into
 * the nodes that already exist and returns the same document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Summary description for frmGeneralProperties.
    /// </summary>
    public class frmGeneralProperties : ZendeLia.baseReportDialog
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private Label lblGeneralProperties;
        private GroupBox grpbxAdjustPage;
        private Label lblAdjustPage_Y;
        private Label lblAdjustPage_X;
        private TextBox txtAdjustPage_Y;
        private TextBox txtAdjustPage_X;
        private TextBox txtAdjustPage_Size;
        private Label lblAdjustPage_Size;
        private System.Windows.Forms.Label lblReportStyle;
        private System.Windows.Forms.ComboBox cmbReportStyle;
        /// <summary>
        /// These are the combo items. A combo index is used directly as an index into
        /// rptWestVirginiaMOR1.Templates, so this list's order must match that list.
        /// </summary>
        private List<string> _reportStyles = new List<string> { "EW 90 - Rev. 02/05",
                                                                "EW 90 - Rev. 12/04"};

        public frmGeneralProperties()
        {
            InitializeComponent();

            // The combo is filled before any handlers are attached, so selecting its first item
            // here cannot mark the form dirty.
            this.LoadReportStyleCombo();

            txtAdjustPage_Size.TextChanged += this.OnUpdate;
            txtAdjustPage_X.TextChanged += this.OnUpdate;
            txtAdjustPage_Y.TextChanged += this.OnUpdate;

            // SelectionChangeCommitted fires for user choices, not for SelectedIndex set in code,
            // so LoadData's selection does not trigger OnUpdate through this event.
            this.cmbReportStyle.SelectionChangeCommitted += this.OnUpdate;
        }

        #region Overrided Members

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Setting the text boxes raises TextChanged; the flag stops OnUpdate from treating
                // loaded values as edits.
                this.IsLoadingData = true;

                XmlNode xndata = ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralProperties");

                if (xndata != null)
                {
                    this.txtAdjustPage_Size.Text = xndata.SelectNodeTextOrReportError("PageSizePercent");
                    this.txtAdjustPage_X.Text = xndata.SelectNodeTextOrReportError("PageXOffset");
                    this.txtAdjustPage_Y.Text = xndata.SelectNodeTextOrReportError("PageYOffset");
                }
                string template = ReportSource.SelectNodeTextOrReportError(@"CyvaRix/Properties/Template");

                // IndexOf returns -1 when the template name is not listed, and the next line then
                // falls back to the first style.
                int index = rptWestVirginiaMOR1.Templates.IndexOf(template);
                this.cmbReportStyle.SelectedIndex = (index >= 0 ? index : 0);

                // The flag is cleared only on this path, which is reached when the document is not
                // null.
                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xndata = ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralProperties");

                if (xndata != null)
                {
                    XmlNode xn = xndata.SelectSingleNode("PageSizePercent");

                    if (xn != null)
                    {
                        // The percent sign is removed before saving, so "95%" is stored as "95".
                        // The offsets are stored exactly as typed.
                        xn.InnerText = this.txtAdjustPage_Size.Text.Replace("%", string.Empty);
                    }

                    xn = xndata.SelectSingleNode("PageXOffset");

                    if (xn != null)
                    {
                        xn.InnerText = this.txtAdjustPage_X.Text;
                    }

                    xn = xndata.SelectSingleNode("PageYOffset");

                    if (xn != null)
                    {
                        xn.InnerText = this.txtAdjustPage_Y.Text;
                    }
                }

                // A missing Properties or Template node means the selected style is not saved, and
                // no error is raised.
                XmlNode aRoot = ReportSource.SelectSingleNode(@"CyvaRix/Properties");

                if (aRoot != null)
                {
                    XmlNode xn = aRoot.SelectSingleNode("Template");

                    if (xn != null)
                    {
                        // In debug builds this checks that a style is selected. In release builds
                        // the conditional below writes an empty string instead.
                        Debug.Assert(this.cmbReportStyle.SelectedIndex >= 0);

                        xn.InnerText = (this.cmbReportStyle.SelectedIndex >= 0 ?
                                        rptWestVirginiaMOR1.Templates[this.cmbReportStyle.SelectedIndex] : string.Empty);
                    }
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            // The combo is left unchanged. Setting the text raises TextChanged, so IsDirty is set
            // unless IsLoadingData is true.
            this.txtAdjustPage_Size.Text = null;
            this.txtAdjustPage_X.Text = null;
            this.txtAdjustPage_Y.Text = null;
        }

        #endregion

        #region Helper Member Functions

        private void LoadReportStyleCombo()
        {
            this.cmbReportStyle.Items.Clear();

            foreach(string style in this._reportStyles)
            {
                cmbReportStyle.Items.Add(style);
            }

            // Index 0 gives the combo a valid selection before LoadData runs, so UpdateData has an
            // index to save.
            this.cmbReportStyle.SelectedIndex = 0;
        }

        /// <summary>
        /// This handler is shared by all three text boxes and the combo. It only ever sets IsDirty
        /// to true and never resets it.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are disposed only during an explicit Dispose. Finalization skips
            // this step but still calls the base class.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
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
            this.lblGeneralProperties = new System.Windows.Forms.Label();
            this.grpbxAdjustPage = new System.Windows.Forms.GroupBox();
            this.lblAdjustPage_Y = new System.Windows.Forms.Label();
            this.lblAdjustPage_X = new System.Windows.Forms.Label();
            this.txtAdjustPage_Y = new System.Windows.Forms.TextBox();
            this.txtAdjustPage_X = new System.Windows.Forms.TextBox();
            this.txtAdjustPage_Size = new System.Windows.Forms.TextBox();
            this.lblAdjustPage_Size = new System.Windows.Forms.Label();
            this.lblReportStyle = new System.Windows.Forms.Label();
            this.cmbReportStyle = new System.Windows.Forms.ComboBox();
            this.grpbxAdjustPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGeneralProperties
            // 
            this.lblGeneralProperties.AutoSize = true;
            this.lblGeneralProperties.Location = new System.Drawing.Point(12, 9);
            this.lblGeneralProperties.Name = "lblGeneralProperties";
            this.lblGeneralProperties.Size = new System.Drawing.Size(94, 13);
            this.lblGeneralProperties.TabIndex = 0;
            this.lblGeneralProperties.Text = "General Properties";
            // 
            // grpbxAdjustPage
            // 
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Y);
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_X);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Y);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_X);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Size);
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Size);
            this.grpbxAdjustPage.Location = new System.Drawing.Point(15, 40);
            this.grpbxAdjustPage.Name = "grpbxAdjustPage";
            this.grpbxAdjustPage.Size = new System.Drawing.Size(180, 105);
            this.grpbxAdjustPage.TabIndex = 1;
            this.grpbxAdjustPage.TabStop = false;
            this.grpbxAdjustPage.Text = "Adjust Page";
            // 
            // lblAdjustPage_Y
            // 
            this.lblAdjustPage_Y.AutoSize = true;
            this.lblAdjustPage_Y.Location = new System.Drawing.Point(6, 77);
            this.lblAdjustPage_Y.Name = "lblAdjustPage_Y";
            this.lblAdjustPage_Y.Size = new System.Drawing.Size(17, 13);
            this.lblAdjustPage_Y.TabIndex = 5;
            this.lblAdjustPage_Y.Text = "Y:";
            // 
            // lblAdjustPage_X
            // 
            this.lblAdjustPage_X.AutoSize = true;
            this.lblAdjustPage_X.Location = new System.Drawing.Point(6, 51);
            this.lblAdjustPage_X.Name = "lblAdjustPage_X";
            this.lblAdjustPage_X.Size = new System.Drawing.Size(17, 13);
            this.lblAdjustPage_X.TabIndex = 4;
            this.lblAdjustPage_X.Text = "X:";
            // 
            // txtAdjustPage_Y
            // 
            this.txtAdjustPage_Y.Location = new System.Drawing.Point(70, 74);
            this.txtAdjustPage_Y.Name = "txtAdjustPage_Y";
            this.txtAdjustPage_Y.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_Y.TabIndex = 3;
            // 
            // txtAdjustPage_X
            // 
            this.txtAdjustPage_X.Location = new System.Drawing.Point(70, 48);
            this.txtAdjustPage_X.Name = "txtAdjustPage_X";
            this.txtAdjustPage_X.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_X.TabIndex = 2;
            // 
            // txtAdjustPage_Size
            // 
            this.txtAdjustPage_Size.Location = new System.Drawing.Point(70, 22);
            this.txtAdjustPage_Size.Name = "txtAdjustPage_Size";
            this.txtAdjustPage_Size.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_Size.TabIndex = 1;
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
            // lblReportStyle
            // 
            this.lblReportStyle.AutoSize = true;
            this.lblReportStyle.Location = new System.Drawing.Point(12, 154);
            this.lblReportStyle.Name = "lblReportStyle";
            this.lblReportStyle.Size = new System.Drawing.Size(68, 13);
            this.lblReportStyle.TabIndex = 8;
            this.lblReportStyle.Text = "Report Style:";
            // 
            // cmbReportStyle
            // 
            this.cmbReportStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportStyle.FormattingEnabled = true;
            this.cmbReportStyle.Location = new System.Drawing.Point(20, 170);
            this.cmbReportStyle.Name = "cmbReportStyle";
            this.cmbReportStyle.Size = new System.Drawing.Size(150, 21);
            this.cmbReportStyle.TabIndex = 9;
            // 
            // frmGeneralProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.cmbReportStyle);
            this.Controls.Add(this.lblReportStyle);
            this.Controls.Add(this.grpbxAdjustPage);
            this.Controls.Add(this.lblGeneralProperties);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralProperties";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "General Properties";
            this.grpbxAdjustPage.ResumeLayout(false);
            this.grpbxAdjustPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
