/*
 * Edits the page size percentage and the X and Y offsets stored under
 * CyvaRix/Data/GeneralProperties in a report XmlDocument. LoadData fills the three boxes with
 * IsLoadingData raised, so their TextChanged handlers do not set IsDirty. UpdateData writes the
 * boxes back into existing child nodes of the same document, and Clear empties them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

// ReSharper disable once CheckNamespace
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

        #region Constructors

        // ReSharper disable once SuggestBaseTypeForParameter
        public frmGeneralProperties()
        {
            InitializeComponent();

            txtAdjustPage_Size.TextChanged += OnUpdate;
            txtAdjustPage_X.TextChanged += OnUpdate;
            txtAdjustPage_Y.TextChanged += OnUpdate;
        }
        #endregion

        #region Methods

        // ReSharper disable once SuggestBaseTypeForParameter
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A null document leaves the boxes untouched. The flag is raised before the section
            // lookup, so the TextChanged events fired by the three assignments do not mark the
            // page dirty.
            if (ReportSource != null)
            {
                IsLoadingData = true;
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (node != null)
                {
                    txtAdjustPage_Size.Text = node.SelectNodeTextOrReportError("PageSizePercent");
                    txtAdjustPage_X.Text = node.SelectNodeTextOrReportError("PageXOffset");
                    txtAdjustPage_Y.Text = node.SelectNodeTextOrReportError("PageYOffset");
                }
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Only child nodes that already exist are written; missing ones are not created. The
        /// document is changed in place and the same reference is returned.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                //Update Data, when Data Node exists
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (node != null)
                {
                    XmlNode update;
                    
                    update = node.SelectSingleNode("PageSizePercent");
                    if (update != null)
                        update.InnerText = txtAdjustPage_Size.Text.Replace("%", string.Empty);

                    update = node.SelectSingleNode("PageXOffset");
                    if (update != null)
                        update.InnerText = txtAdjustPage_X.Text;

                    update = node.SelectSingleNode("PageYOffset");
                    if (update != null)
                        update.InnerText = txtAdjustPage_Y.Text;
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            // Clearing a box that held text fires TextChanged while IsLoadingData is false, so
            // calling Clear on a filled page sets IsDirty.
            txtAdjustPage_Size.Text = null;
            txtAdjustPage_X.Text = null;
            txtAdjustPage_Y.Text = null;
        }

        /// <summary>
        /// This is the shared handler for all three boxes: user edits set IsDirty, while
        /// assignments made inside LoadData do not.
        /// </summary>
        private void OnUpdate(Object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }
        #endregion

        #region Windows Form Designer Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose also disposes the group box and the controls inside it.
            base.Dispose(disposing);
        }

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
            // frmGeneralProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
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
