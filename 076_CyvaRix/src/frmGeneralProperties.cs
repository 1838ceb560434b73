/*
 * A borderless report-editor panel for page adjustment: a size percentage and X and Y offsets,
 * read from and written to the CyvaRix/Data/GeneralProperties element of a report XML document.
 * LoadData fills the three text boxes with IsLoadingData raised, so OnUpdate, wired to their
 * TextChanged events in the constructor, ignores those programmatic changes. UpdateData writes the
 * texts back into the same document, and Clear empties them.
 */
namespace CyvaRix
{
    using ZendeLia;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    public class frmGeneralProperties : baseReportDialog
    {
        #region Private Variables
        private IContainer components;
        private Label lblGeneralProperties;
        private GroupBox grpbxAdjustPage;
        private Label lblAdjustPage_Y;
        private Label lblAdjustPage_X;
        private TextBox txtAdjustPage_Y;
        private TextBox txtAdjustPage_X;
        private TextBox txtAdjustPage_Size;
      private Label lblAdjustPage_Size;
      #endregion

      public frmGeneralProperties()
        {
            this.InitializeComponent();
            this.txtAdjustPage_Size.TextChanged += this.OnUpdate;
            this.txtAdjustPage_X.TextChanged += this.OnUpdate;
            this.txtAdjustPage_Y.TextChanged += this.OnUpdate;
        }

      public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                
                // Raised before the element lookup and lowered after the if block, so it returns
                // to false even when GeneralProperties is missing and no box is assigned.
                this.IsLoadingData = true;
                XmlNode oNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (oNode != null)
                {
                    this.txtAdjustPage_Size.Text = oNode.SelectNodeTextOrReportError("PageSizePercent");
                    this.txtAdjustPage_X.Text = oNode.SelectNodeTextOrReportError("PageXOffset");
                    this.txtAdjustPage_Y.Text = oNode.SelectNodeTextOrReportError("PageYOffset");
                }

                this.IsLoadingData = false;
            }
        }

      public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode oNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (oNode != null)
                {
                    XmlNode oChildNode = oNode.SelectSingleNode("PageSizePercent");
                    // Any percent sign is stripped before storing, so an entry of "85%" is saved
                    // as "85"; X and Y are stored exactly as typed, and missing child elements are
                    // skipped rather than created.
                    if (oChildNode != null) oChildNode.InnerText = this.txtAdjustPage_Size.Text.Replace("%", string.Empty);
                    oChildNode = oNode.SelectSingleNode("PageXOffset");
                    if (oChildNode != null) oChildNode.InnerText = this.txtAdjustPage_X.Text;
                    oChildNode = oNode.SelectSingleNode("PageYOffset");
                    if (oChildNode != null) oChildNode.InnerText = this.txtAdjustPage_Y.Text;
                }
            }

            // Returns the same document instance, edited in place, or null when null was passed.
            return ReportSource;
        }

        public override void Clear()
        {
            // Assigning null leaves each box empty; since IsLoadingData stays false, a box that
            // had text fires TextChanged and marks the dialog dirty.
            this.txtAdjustPage_Size.Text = null;
            this.txtAdjustPage_X.Text = null;
            this.txtAdjustPage_Y.Text = null;
        }

      #region Private Methods

      private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }
        #endregion


      #region Windows Form Designer generated code

      /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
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
