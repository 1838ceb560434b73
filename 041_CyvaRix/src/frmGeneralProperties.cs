/*
 * Edits the page adjustment settings of a report XML document. These are the PageSizePercent,
 * PageXOffset and PageYOffset elements under CyvaRix/Data/GeneralProperties, each shown in its own
 * text box. LoadData fills the boxes while IsLoadingData suppresses the dirty flag. Later edits
 * run OnUpdate, which sets IsDirty. UpdateData writes the raw text back into the existing elements
 * of the document it is given. Values stay strings throughout, and nothing in this form parses or
 * range-checks the size or offsets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using combit.ListLabel20;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
    public class frmGeneralProperties : baseReportDialog
    {
        #region Constructors

        public frmGeneralProperties()
        {
            InitializeComponent();

            // Hooked up after InitializeComponent so the boxes exist. A change in any one of the
            // three marks the page dirty.
            txtAdjustPage_Size.TextChanged += new EventHandler(OnUpdate);
            txtAdjustPage_X.TextChanged += new EventHandler(OnUpdate);
            txtAdjustPage_Y.TextChanged += new EventHandler(OnUpdate);

            txtAdjustPage_Size.Focus();
        }

        #endregion

        #region baseReportDialog overrides

        public override void LoadData(XmlDocument ReportSource, Int32 ItemID)
        {
            if (ReportSource != null)
            {
                // Guards the programmatic Text assignments below, because they raise TextChanged
                // just like user edits.
                IsLoadingData = true;
                XmlNode xmlDataNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

                // A missing GeneralProperties element leaves the boxes unchanged.
                if (xmlDataNode != null)
                {
                    txtAdjustPage_Size.Text = xmlDataNode.SelectNodeTextOrReportError("PageSizePercent");
                    txtAdjustPage_X.Text = xmlDataNode.SelectNodeTextOrReportError("PageXOffset");
                    txtAdjustPage_Y.Text = xmlDataNode.SelectNodeTextOrReportError("PageYOffset");

                }

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Writes the box text into the matching elements in place and returns the same document,
        /// or null if null was given.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xmlDataNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

                if (xmlDataNode != null)
                {
                    // Only elements that already exist are updated. A non-numeric entry such as
                    // "abc" is stored as typed.
                    XmlNode xmlSingleNode = xmlDataNode.SelectSingleNode("PageSizePercent");

                    if (xmlSingleNode != null)
                        xmlSingleNode.InnerText = txtAdjustPage_Size.Text;

                    xmlSingleNode = xmlDataNode.SelectSingleNode("PageXOffset");

                    if (xmlSingleNode != null)
                        xmlSingleNode.InnerText = txtAdjustPage_X.Text;


                    xmlSingleNode = xmlDataNode.SelectSingleNode("PageYOffset");

                    if (xmlSingleNode != null)
                        xmlSingleNode.InnerText = txtAdjustPage_Y.Text;

                }
            }
            return ReportSource;
        }

        /// <summary>
        /// In WinForms, setting a TextBox's Text to null leaves it empty. This raises TextChanged,
        /// which marks the page dirty unless loading is flagged.
        /// </summary>
        public override void Clear()
        {
            txtAdjustPage_Size.Text = null;
            txtAdjustPage_X.Text = null;
            txtAdjustPage_Y.Text = null;
        }

        /// <summary>
        /// Shared handler for the three boxes. It sets IsDirty only outside LoadData.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!(IsLoadingData))
                IsDirty = true;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private IContainer components;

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
            this.grpbxAdjustPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(94, 13);
            this.lblTitle.TabIndex = 5;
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
            this.grpbxAdjustPage.TabIndex = 0;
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
            // txtAdjustPage_Size
            // 
            this.txtAdjustPage_Size.Location = new System.Drawing.Point(70, 22);
            this.txtAdjustPage_Size.Name = "txtAdjustPage_Size";
            this.txtAdjustPage_Size.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_Size.TabIndex = 0;
            // 
            // txtAdjustPage_Y
            // 
            this.txtAdjustPage_Y.Location = new System.Drawing.Point(70, 74);
            this.txtAdjustPage_Y.Name = "txtAdjustPage_Y";
            this.txtAdjustPage_Y.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_Y.TabIndex = 2;
            // 
            // txtAdjustPage_X
            // 
            this.txtAdjustPage_X.Location = new System.Drawing.Point(70, 48);
            this.txtAdjustPage_X.Name = "txtAdjustPage_X";
            this.txtAdjustPage_X.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_X.TabIndex = 1;
            // 
            // frmGeneralProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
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
        private Label lblTitle;
        private GroupBox grpbxAdjustPage;
        private Label lblAdjustPage_Y;
        private Label lblAdjustPage_X;
        private Label lblAdjustPage_Size;
        private TextBox txtAdjustPage_Y;
        private TextBox txtAdjustPage_X;
        private TextBox txtAdjustPage_Size;
    }
}
