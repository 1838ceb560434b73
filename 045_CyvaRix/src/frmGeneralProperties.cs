/*
 * Shows and edits three page adjustment values from the CyvaRix/Data/GeneralProperties element of
 * a report XML document: a size percentage and X and Y offsets. LoadData fills the boxes with
 * IsLoadingData raised, so that the resulting TextChanged events do not set IsDirty. OnUpdate
 * marks the form dirty on later edits. UpdateData writes the values back into existing elements of
 * the same document, stripping percent signs from the size first.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

using ZendeLia;

#endregion

namespace CyvaRix
{
	/// <summary>
	/// Lets the user adjust the size and offset of the report page.
	/// </summary>
    public class frmGeneralProperties : baseReportDialog
	{
        #region Designer Variables

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblGeneralProperties;
        private System.Windows.Forms.GroupBox grpbxAdjustPage;
        private System.Windows.Forms.Label lblAdjustPage_Y;
        private System.Windows.Forms.Label lblAdjustPage_X;
        private System.Windows.Forms.TextBox txtAdjustPage_Y;
        private System.Windows.Forms.TextBox txtAdjustPage_X;
        private System.Windows.Forms.TextBox txtAdjustPage_Size;
        private System.Windows.Forms.Label lblAdjustPage_Size;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public frmGeneralProperties()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

            // Attached after InitializeComponent creates the boxes; all three share OnUpdate.
            txtAdjustPage_Size.TextChanged += new EventHandler(OnUpdate);
            txtAdjustPage_X.TextChanged += new EventHandler(OnUpdate);
            txtAdjustPage_Y.TextChanged += new EventHandler(OnUpdate);
		}

        /// <summary>
        /// Loads the values of the specified XML template into the form.
        /// </summary>
        /// <param name="ReportSource">Report document (loaded XML template).</param>
        /// <param name="ItemID">Item ID.</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // For a non-null document, the flag is raised and lowered even when GeneralProperties
            // is missing, in which case the boxes keep their previous text.
            if (ReportSource != null)
            {
                base.IsLoadingData = true;

                XmlNode xmlData = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

                if (xmlData != null)
                {
                    // PageSizePercent, PageXOffset and PageYOffset feed the size, X and Y boxes
                    // respectively.
                    txtAdjustPage_Size.Text = xmlData.SelectNodeTextOrReportError("PageSizePercent");
                    txtAdjustPage_X.Text = xmlData.SelectNodeTextOrReportError("PageXOffset");
                    txtAdjustPage_Y.Text = xmlData.SelectNodeTextOrReportError("PageYOffset");
                }   

                base.IsLoadingData = false;
            }
        }

		/// <summary>
		/// Saves the values of the form to the loaded XML template.
		/// </summary>
		/// <param name="ReportSource">Report XML template.</param>
		/// <returns>XmlDocument</returns>
		/// <param name="ItemID">Item ID.</param>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
            // With a null document nothing is written, and null is returned.
            if (ReportSource != null)
            {
                XmlNode xmlData = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

                if (xmlData != null)
                {
                    XmlNode xmlNode = xmlData.SelectSingleNode("PageSizePercent");
                    if (xmlNode != null)
                    {
                        // Every '%' is removed before storing, e.g. "95%" becomes "95"; the
                        // offsets below are stored exactly as typed. A missing element is skipped
                        // rather than created.
                        xmlNode.InnerText = txtAdjustPage_Size.Text.Replace("%", string.Empty); 
                    }

                    xmlNode = xmlData.SelectSingleNode("PageXOffset");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtAdjustPage_X.Text;
                    }

                    xmlNode = xmlData.SelectSingleNode("PageYOffset");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtAdjustPage_Y.Text;
                    }

                }
            } 
			
			// The same instance passed in is returned, changed in place.
			return ReportSource;
		}

        /// <summary>
        /// Clear the form for another use.
        /// </summary>
        public override void Clear()
        {
            // The flag is not raised here, so clearing a box that held text fires TextChanged and
            // sets IsDirty through OnUpdate.
            txtAdjustPage_Size.Text = null;
            txtAdjustPage_X.Text = null;
            txtAdjustPage_Y.Text = null;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			// Only managed cleanup depends on disposing; base.Dispose always runs.
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose(disposing);
        }

        /// <summary>
        /// Set some value as dirty to cause the form to update the XML.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUpdate(object sender, EventArgs e)
        {
            // Edits fired while LoadData is filling the boxes are ignored; later ones mark the
            // form dirty so that its values get saved.
            if ((base.IsLoadingData == false))
            {
                base.IsDirty = true;
            }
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
