/*
 * Edits three page-layout values of a report's XML source through a borderless panel with three
 * text boxes. LoadData copies the PageSizePercent, PageXOffset and PageYOffset children of
 * CyvaRix/Data/GeneralProperties into the boxes. UpdateData writes the box text back into those
 * same elements, and Clear empties the boxes. The inherited IsLoadingData flag is raised around
 * loading, so the shared TextChanged handler marks the panel dirty only for edits made after
 * LoadData has finished.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

#endregion

namespace CyvaRix
{
    /// <summary>
    /// Page-level settings panel. It edits PageSizePercent, PageXOffset and PageYOffset under
    /// CyvaRix/Data/GeneralProperties.
    /// </summary>
    public class frmGeneralProperties : baseReportDialog
    {
        private IContainer components;

        #region " designer code "

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private Label lblGeneralProperties;
        private GroupBox grpbxAdjustPage;
        private Label lblAdjustPage_Y;
        private Label lblAdjustPage_X;
        private TextBox txtAdjustPage_Y;
        private TextBox txtAdjustPage_X;
        private TextBox txtAdjustPage_Size;
        private Label lblAdjustPage_Size;

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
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

        #endregion

        /// <summary>
        /// .Ctor
        /// </summary>
        public frmGeneralProperties()
        {
            InitializeComponent();

            // All three boxes share one handler, so an edit to any of them sets the same IsDirty
            // flag.
            txtAdjustPage_Size.TextChanged += OnUpdate;
            txtAdjustPage_X.TextChanged += OnUpdate;
            txtAdjustPage_Y.TextChanged += OnUpdate;
        }

        /// <summary>
        /// Loads the data from the internal report source.
        /// </summary>
        /// <param name="ReportSource">The XML report source to display.</param>
        /// <param name="ItemID">The ReportObject ID.</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Assigning Text below raises TextChanged, and OnUpdate ignores it while this flag
                // is set, so loading stored values does not mark the panel dirty.
                IsLoadingData = true;

                XmlNode prop_node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                // When the GeneralProperties element is absent, the boxes keep whatever text they
                // already held.
                if (prop_node != null)
                {
                    txtAdjustPage_Size.Text = prop_node.SelectNodeTextOrReportError("PageSizePercent");
                    txtAdjustPage_X.Text = prop_node.SelectNodeTextOrReportError("PageXOffset");
                    txtAdjustPage_Y.Text = prop_node.SelectNodeTextOrReportError("PageYOffset");
                }

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Gets the updated external report source.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Only elements that already exist are updated; a missing GeneralProperties node
                // or child leaves that value out of the document, and no element is created.
                XmlNode prop_node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (prop_node != null)
                {
                    XmlNode val_node = prop_node.SelectSingleNode("PageSizePercent");
                    if (val_node != null)
                    {
                        // Every percent sign is removed, so a typed value such as 85% is stored as
                        // 85.
                        val_node.InnerText = txtAdjustPage_Size.Text.Replace("%", string.Empty);
                    }

                    val_node = prop_node.SelectSingleNode("PageXOffset");
                    if (val_node != null)
                    {
                        val_node.InnerText = txtAdjustPage_X.Text;
                    }

                    val_node = prop_node.SelectSingleNode("PageYOffset");
                    if (val_node != null)
                    {
                        val_node.InnerText = txtAdjustPage_Y.Text;
                    }
                }
            }

            // The document passed in is modified in place and the same instance is returned.
            return (ReportSource);
        }

        /// <summary>
        /// Clears the UI controls.
        /// </summary>
        public override void Clear()
        {
            txtAdjustPage_Size.Text = null;
            txtAdjustPage_X.Text = null;
            txtAdjustPage_Y.Text = null;
        }

        /// <summary>
        /// Dirty flag.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            // Edits count only outside LoadData; for example, typing in the X box after loading
            // sets IsDirty, while the assignments made inside LoadData leave it as it was.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
    }
}
