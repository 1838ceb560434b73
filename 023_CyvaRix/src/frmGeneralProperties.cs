/*
 * Edits a report's general page settings (a page size percentage, X and Y offsets, and a no-events
 * flag) stored under CyvaRix/Data/GeneralProperties. LoadData copies those child node texts into
 * the controls, and UpdateData writes the controls back into the same nodes of the passed
 * document. Every control's change event goes to OnUpdate, which marks the dialog dirty unless
 * IsLoadingData is set, so values filled in by LoadData don't count as user edits. Clear blanks
 * the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public class frmGeneralProperties : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblGeneralProperties;
        private System.Windows.Forms.GroupBox grpbxAdjustPage;
        private System.Windows.Forms.Label lblAdjustPage_Y;
        private System.Windows.Forms.Label lblAdjustPage_X;
        private System.Windows.Forms.TextBox txtAdjustPage_Y;
        private System.Windows.Forms.TextBox txtAdjustPage_X;
        private System.Windows.Forms.TextBox txtAdjustPage_Size;
        private System.Windows.Forms.Label lblAdjustPage_Size;
        private System.Windows.Forms.CheckBox chkbxNoEvents;

        public frmGeneralProperties()
            : base()
        {
            this.InitializeComponent();

            // All four change events share OnUpdate; they are hooked after InitializeComponent,
            // once the controls exist.
            this.txtAdjustPage_Size.TextChanged += new System.EventHandler(OnUpdate);
            this.txtAdjustPage_X.TextChanged += new System.EventHandler(OnUpdate);
            this.txtAdjustPage_Y.TextChanged += new System.EventHandler(OnUpdate);
            this.chkbxNoEvents.CheckedChanged += new System.EventHandler(OnUpdate);
        }

        /// <summary>
        /// Reads the four values from CyvaRix/Data/GeneralProperties; if that node is missing, the
        /// controls keep their current contents.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised before assigning Text and Checked, because each assignment fires
                // OnUpdate; without it a plain load would set IsDirty.
                this.IsLoadingData = true;
                XmlNode GeneralNode = null;
                GeneralNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (GeneralNode != null)
                {
                    this.txtAdjustPage_Size.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(GeneralNode, "PageSizePercent");
                    this.txtAdjustPage_X.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(GeneralNode, "PageXOffset");
                    this.txtAdjustPage_Y.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(GeneralNode, "PageYOffset");
                    // Only the exact text "1" checks the box; "0", "true" or an empty string leave
                    // it unchecked.
                    this.chkbxNoEvents.Checked = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(GeneralNode, "NoEvents").Equals("1");
                }
                this.IsLoadingData = false;
            }
        }

        public override System.Xml.XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode GeneralNode = null;
                XmlNode DataNode = null;

                GeneralNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                // A missing child node is skipped, not created, so the document keeps whatever it
                // had for that value.
                if (GeneralNode != null)
                {
                    DataNode = GeneralNode.SelectSingleNode("PageSizePercent");
                    // Every "%" is removed before storing, so a box showing "85%" writes "85"; the
                    // offsets are stored as typed, with no number check.
                    if (DataNode != null) { DataNode.InnerText = this.txtAdjustPage_Size.Text.Replace("%", String.Empty); }
                    DataNode = GeneralNode.SelectSingleNode("PageXOffset");
                    if (DataNode != null) { DataNode.InnerText = this.txtAdjustPage_X.Text; }
                    DataNode = GeneralNode.SelectSingleNode("PageYOffset");
                    if (DataNode != null) { DataNode.InnerText = this.txtAdjustPage_Y.Text; }
                    DataNode = GeneralNode.SelectSingleNode("NoEvents");
                    if (DataNode != null) { DataNode.InnerText = chkbxNoEvents.Checked ? "1" : "0"; }
                }
            }
            // The passed document is changed in place and returned; null comes back as null.
            return ReportSource;
        }

        public override void Clear()
        {
            // These assignments go through OnUpdate too, so clearing sets IsDirty unless
            // IsLoadingData is true.
            this.txtAdjustPage_Size.Text = null;
            this.txtAdjustPage_X.Text = null;
            this.txtAdjustPage_Y.Text = null;
            this.chkbxNoEvents.Checked = false;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Only ever sets the flag; nothing here resets it.
            if (!this.IsLoadingData) { this.IsDirty = true; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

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
            this.chkbxNoEvents = new System.Windows.Forms.CheckBox();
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
            this.lblAdjustPage_Y.TabIndex = 3;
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
            this.lblAdjustPage_Size.TabIndex = 1;
            this.lblAdjustPage_Size.Text = "Size:";
            // 
            // chkbxNoEvents
            // 
            this.chkbxNoEvents.AutoSize = true;
            this.chkbxNoEvents.Location = new System.Drawing.Point(24, 176);
            this.chkbxNoEvents.Name = "chkbxNoEvents";
            this.chkbxNoEvents.Size = new System.Drawing.Size(159, 17);
            this.chkbxNoEvents.TabIndex = 2;
            this.chkbxNoEvents.Text = "No Off-Site Removal Events";
            this.chkbxNoEvents.UseVisualStyleBackColor = true;
            // 
            // frmGeneralProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.chkbxNoEvents);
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
