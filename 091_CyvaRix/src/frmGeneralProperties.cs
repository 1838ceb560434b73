/*
 * Edits a report's page adjustment (size, X offset, Y offset) and its default Sample, Permit and
 * Units row text, reading them from and writing them to children of CyvaRix/Data/GeneralProperties
 * in the report XML. LoadData fills the six boxes while IsLoadingData is set. Every TextChanged
 * goes to OnUpdate, which raises IsDirty only outside loading. UpdateData writes the text back
 * into existing elements of the same document. InitializeComponent must run before the constructor
 * attaches the handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmGeneralProperties : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private Label lblGeneralProperties;
        private GroupBox grpbxAdjustPage;
        private Label lblAdjustPage_Y;
        private Label lblAdjustPage_X;
        private TextBox txtAdjustPage_Y;
        private TextBox txtAdjustPage_X;
        private TextBox txtAdjustPage_Size;
        private Label lblAdjustPage_Size;
        private GroupBox grpbxDefaultText;
        private Label lblDefaultText_Units;
        private TextBox txtDefaultText_Units;
        private TextBox txtDefaultText_Permit;
        private Label lblDefaultText_Permit;
        private Label lblDefaultText_Sample;
        private TextBox txtDefaultText_Sample;

        public frmGeneralProperties()
        {
            InitializeComponent();

            txtAdjustPage_Size.TextChanged += OnUpdate;
            txtAdjustPage_X.TextChanged += OnUpdate;
            txtAdjustPage_Y.TextChanged += OnUpdate;

            txtDefaultText_Sample.TextChanged += OnUpdate;
            txtDefaultText_Permit.TextChanged += OnUpdate;
            txtDefaultText_Units.TextChanged += OnUpdate;
        }

        /// <summary>
        /// Does nothing for a null document; if the element is missing, the boxes keep their
        /// previous text.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode nodeGeneralProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

                if (nodeGeneralProperties != null)
                {
                    // Set before the assignments because each one raises TextChanged, which would
                    // otherwise flag the just-loaded dialog as dirty.
                    IsLoadingData = true;

                    txtAdjustPage_Size.Text = nodeGeneralProperties.SelectNodeTextOrReportError("PageSizePercent");
                    txtAdjustPage_X.Text = nodeGeneralProperties.SelectNodeTextOrReportError("PageXOffset");
                    txtAdjustPage_Y.Text = nodeGeneralProperties.SelectNodeTextOrReportError("PageYOffset");

                    txtDefaultText_Sample.Text = nodeGeneralProperties.SelectNodeTextOrReportError("DefaultTextSample");
                    txtDefaultText_Permit.Text = nodeGeneralProperties.SelectNodeTextOrReportError("DefaultTextPermit");
                    txtDefaultText_Units.Text = nodeGeneralProperties.SelectNodeTextOrReportError("DefaultTextUnits");
                }

                // Reset outside the inner branch, so the flag ends cleared whenever a document was
                // passed, even when the element was missing.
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
                    // As in LoadData, each child is found by name, and an element that does not
                    // exist is skipped rather than created.
                    XmlNode node = null;

                    // Every percent sign is stripped before storing, so 95% is saved as 95; the
                    // offsets and default texts are stored exactly as typed.
                    node = nodeGeneralProperties.SelectSingleNode("PageSizePercent");
                    if (node != null)
                        node.InnerText = txtAdjustPage_Size.Text.Replace("%", string.Empty);

                    node = nodeGeneralProperties.SelectSingleNode("PageXOffset");
                    if (node != null)
                        node.InnerText = txtAdjustPage_X.Text;

                    node = nodeGeneralProperties.SelectSingleNode("PageYOffset");
                    if (node != null)
                        node.InnerText = txtAdjustPage_Y.Text;

                    node = nodeGeneralProperties.SelectSingleNode("DefaultTextSample");
                    if (node != null)
                        node.InnerText = txtDefaultText_Sample.Text;

                    node = nodeGeneralProperties.SelectSingleNode("DefaultTextPermit");
                    if (node != null)
                        node.InnerText = txtDefaultText_Permit.Text;

                    node = nodeGeneralProperties.SelectSingleNode("DefaultTextUnits");
                    if (node != null)
                        node.InnerText = txtDefaultText_Units.Text;
                }
            }

            // Hands back the same instance it was given, modified in place, or null when null was
            // passed.
            return ReportSource;
        }

        /// <summary>
        /// IsLoadingData is not set here, so blanking a box that held text raises TextChanged and
        /// marks the dialog dirty unless the flag is already set.
        /// </summary>
        public override void Clear()
        {
            txtAdjustPage_Size.Text = null;
            txtAdjustPage_X.Text = null;
            txtAdjustPage_Y.Text = null;
            txtDefaultText_Sample.Text = null;
            txtDefaultText_Permit.Text = null;
            txtDefaultText_Units.Text = null;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        /// <summary>
        /// Releases the designer container, if one exists, before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Stacks the page-adjustment and default-text group boxes, each 180 by 105, on the left.
        /// Tab order runs Size, X, Y, then Sample, Permit, Units.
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
            this.grpbxDefaultText = new System.Windows.Forms.GroupBox();
            this.lblDefaultText_Units = new System.Windows.Forms.Label();
            this.txtDefaultText_Units = new System.Windows.Forms.TextBox();
            this.txtDefaultText_Permit = new System.Windows.Forms.TextBox();
            this.lblDefaultText_Permit = new System.Windows.Forms.Label();
            this.lblDefaultText_Sample = new System.Windows.Forms.Label();
            this.txtDefaultText_Sample = new System.Windows.Forms.TextBox();
            this.grpbxAdjustPage.SuspendLayout();
            this.grpbxDefaultText.SuspendLayout();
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
            // grpbxDefaultText
            // 
            this.grpbxDefaultText.Controls.Add(this.lblDefaultText_Units);
            this.grpbxDefaultText.Controls.Add(this.txtDefaultText_Units);
            this.grpbxDefaultText.Controls.Add(this.txtDefaultText_Permit);
            this.grpbxDefaultText.Controls.Add(this.lblDefaultText_Permit);
            this.grpbxDefaultText.Controls.Add(this.lblDefaultText_Sample);
            this.grpbxDefaultText.Controls.Add(this.txtDefaultText_Sample);
            this.grpbxDefaultText.Location = new System.Drawing.Point(15, 151);
            this.grpbxDefaultText.Name = "grpbxDefaultText";
            this.grpbxDefaultText.Size = new System.Drawing.Size(180, 105);
            this.grpbxDefaultText.TabIndex = 4;
            this.grpbxDefaultText.TabStop = false;
            this.grpbxDefaultText.Text = "Default Text for Rows";
            // 
            // lblDefaultText_Units
            // 
            this.lblDefaultText_Units.AutoSize = true;
            this.lblDefaultText_Units.Location = new System.Drawing.Point(6, 77);
            this.lblDefaultText_Units.Name = "lblDefaultText_Units";
            this.lblDefaultText_Units.Size = new System.Drawing.Size(34, 13);
            this.lblDefaultText_Units.TabIndex = 6;
            this.lblDefaultText_Units.Text = "Units:";
            // 
            // txtDefaultText_Units
            // 
            this.txtDefaultText_Units.Location = new System.Drawing.Point(70, 74);
            this.txtDefaultText_Units.Name = "txtDefaultText_Units";
            this.txtDefaultText_Units.Size = new System.Drawing.Size(100, 20);
            this.txtDefaultText_Units.TabIndex = 6;
            // 
            // txtDefaultText_Permit
            // 
            this.txtDefaultText_Permit.Location = new System.Drawing.Point(70, 48);
            this.txtDefaultText_Permit.Name = "txtDefaultText_Permit";
            this.txtDefaultText_Permit.Size = new System.Drawing.Size(100, 20);
            this.txtDefaultText_Permit.TabIndex = 5;
            // 
            // lblDefaultText_Permit
            // 
            this.lblDefaultText_Permit.AutoSize = true;
            this.lblDefaultText_Permit.Location = new System.Drawing.Point(6, 51);
            this.lblDefaultText_Permit.Name = "lblDefaultText_Permit";
            this.lblDefaultText_Permit.Size = new System.Drawing.Size(39, 13);
            this.lblDefaultText_Permit.TabIndex = 5;
            this.lblDefaultText_Permit.Text = "Permit:";
            // 
            // lblDefaultText_Sample
            // 
            this.lblDefaultText_Sample.AutoSize = true;
            this.lblDefaultText_Sample.Location = new System.Drawing.Point(6, 25);
            this.lblDefaultText_Sample.Name = "lblDefaultText_Sample";
            this.lblDefaultText_Sample.Size = new System.Drawing.Size(45, 13);
            this.lblDefaultText_Sample.TabIndex = 4;
            this.lblDefaultText_Sample.Text = "Sample:";
            // 
            // txtDefaultText_Sample
            // 
            this.txtDefaultText_Sample.Location = new System.Drawing.Point(70, 22);
            this.txtDefaultText_Sample.Name = "txtDefaultText_Sample";
            this.txtDefaultText_Sample.Size = new System.Drawing.Size(100, 20);
            this.txtDefaultText_Sample.TabIndex = 4;
            // 
            // frmGeneralProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxDefaultText);
            this.Controls.Add(this.grpbxAdjustPage);
            this.Controls.Add(this.lblGeneralProperties);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralProperties";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "General Properties";
            this.grpbxAdjustPage.ResumeLayout(false);
            this.grpbxAdjustPage.PerformLayout();
            this.grpbxDefaultText.ResumeLayout(false);
            this.grpbxDefaultText.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
