/*
 * Edits general report settings. LoadData fills the page size and X/Y offset boxes from
 * CyvaRix/Data/GeneralProperties, and the softening check box and alternate TOC removal box from
 * CyvaRix/Data/TOC. UpdateData writes them back to the same nodes. The TOC values are looked up by
 * absolute path from the document root, yet both methods touch them only when the
 * GeneralProperties section exists. Edits route through OnUpdate, which sets IsDirty except while
 * LoadData holds IsLoadingData true.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Drawing;
using System.Windows.Forms;

using ZendeLia;

namespace CyvaRix
{
	public class frmGeneralProperties : baseReportDialog
	{
	    #region Constructors

		public frmGeneralProperties()
		    : base()
		{
			InitializeComponent();
            // Each text box and the check box report changes through OnUpdate, the one place this
            // form sets IsDirty.
            this.txtAdjustPage_Size.TextChanged += new EventHandler(OnUpdate);
            this.txtAdjustPage_X.TextChanged += new EventHandler(OnUpdate);
            this.txtAdjustPage_Y.TextChanged += new EventHandler(OnUpdate);
            // txtTOCAltRemPerc gets the same handler, so editing only that box sets IsDirty.
            this.txtTOCAltRemPerc.TextChanged += new EventHandler(OnUpdate);
            this.chkbxSoftening.CheckedChanged += new EventHandler(OnUpdate);
		}
		#endregion
			
		#region Public Methods
		
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if(ReportSource != null)
			{
				// We are not the initiators of data changes, so silence the "dirty data" bit.
				this.IsLoadingData = true;

                XmlNode report = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

				// When GeneralProperties is missing no control is set, including the two TOC ones,
				// even if the TOC nodes exist.
				if(report != null)
				{
                    txtAdjustPage_Size.Text = report.SelectNodeTextOrReportError("PageSizePercent");
                    txtAdjustPage_X.Text = report.SelectNodeTextOrReportError("PageXOffset");
                    txtAdjustPage_Y.Text = report.SelectNodeTextOrReportError("PageYOffset");
                    // Checked only when the node text is exactly "1"; "0", "true" or " 1" all
                    // leave it unchecked.
                    chkbxSoftening.Checked = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/TOC/Soften").Equals("1");
                    txtTOCAltRemPerc.Text = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/TOC/TOCAltRemPerc");
				}

				// Reset only after all five assignments, so the change events they raised did not
				// mark the form dirty.
				this.IsLoadingData = false;
			}
		}
		
		/// <summary>
		/// Writes into ReportSource in place and returns it; absent nodes are skipped, not created,
		/// and the TOC nodes are written only when GeneralProperties exists.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{	
			if(ReportSource != null)
			{
                XmlNode report = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

                if (report != null)
                {
                    XmlNode node;

                    node = report.SelectSingleNode("PageSizePercent");
                    if (node != null)
                    {
                        // Strips any percent sign the user typed, so "85%" is stored as "85"; the
                        // box itself is not altered, and a later LoadData shows the stored value
                        // without the sign.
                        node.InnerText = txtAdjustPage_Size.Text.Replace("%", string.Empty);
                    }

                    node = report.SelectSingleNode("PageXOffset");
                    if (node != null)
                    {
                        node.InnerText = txtAdjustPage_X.Text;
                    }

                    node = report.SelectSingleNode("PageYOffset");
                    if (node != null)
                    {
                        node.InnerText = txtAdjustPage_Y.Text;
                    }

                    node = ReportSource.SelectSingleNode("CyvaRix/Data/TOC/Soften");
                    if (node != null)
                    {
                        // Stored as "1" or "0", the same form LoadData compares against, so a load
                        // and save round trip keeps the value.
                        node.InnerText = chkbxSoftening.Checked ? "1" : "0";
                    }

                    node = ReportSource.SelectSingleNode("CyvaRix/Data/TOC/TOCAltRemPerc");
                    if (node != null)
                    {
                        node.InnerText = txtTOCAltRemPerc.Text;
                    }
                }
			}		
			return ReportSource;
		}
		
		#region Clear
		/// <summary>
		/// Does not set IsLoadingData, so with that flag false each control that actually changes
		/// here goes through OnUpdate and marks the form dirty; unchecking an already unchecked box
		/// raises nothing.
		/// </summary>
		public override void Clear()
		{
            txtAdjustPage_Size.Text = null;
            txtAdjustPage_X.Text = null;
            txtAdjustPage_Y.Text = null;
            chkbxSoftening.Checked = false;
            txtTOCAltRemPerc.Text = null;
		}
		#endregion		
		#endregion


		#region Private Methods
        	
		/// <summary>
		/// Shared change handler; it only sets IsDirty to true and never clears it.
		/// </summary>
		private void OnUpdate(object sender, System.EventArgs e)
		{
			if(!this.IsLoadingData)
			{
				this.IsDirty = true;
			}
		}
		#endregion 
        		
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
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
        private System.Windows.Forms.CheckBox chkbxSoftening;
        private System.Windows.Forms.TextBox txtTOCAltRemPerc;
        private System.Windows.Forms.Label lblPWSIDNumber;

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
            this.chkbxSoftening = new System.Windows.Forms.CheckBox();
            this.txtTOCAltRemPerc = new System.Windows.Forms.TextBox();
            this.lblPWSIDNumber = new System.Windows.Forms.Label();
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
            // chkbxSoftening
            // 
            this.chkbxSoftening.AutoSize = true;
            this.chkbxSoftening.Location = new System.Drawing.Point(220, 45);
            this.chkbxSoftening.Name = "chkbxSoftening";
            this.chkbxSoftening.Size = new System.Drawing.Size(108, 17);
            this.chkbxSoftening.TabIndex = 5;
            this.chkbxSoftening.Text = "Softening System";
            this.chkbxSoftening.UseVisualStyleBackColor = true;
            // 
            // txtTOCAltRemPerc
            // 
            this.txtTOCAltRemPerc.Location = new System.Drawing.Point(198, 161);
            this.txtTOCAltRemPerc.Name = "txtTOCAltRemPerc";
            this.txtTOCAltRemPerc.Size = new System.Drawing.Size(73, 20);
            this.txtTOCAltRemPerc.TabIndex = 6;
            // 
            // lblPWSIDNumber
            // 
            this.lblPWSIDNumber.AutoSize = true;
            this.lblPWSIDNumber.Location = new System.Drawing.Point(12, 164);
            this.lblPWSIDNumber.Name = "lblPWSIDNumber";
            this.lblPWSIDNumber.Size = new System.Drawing.Size(180, 13);
            this.lblPWSIDNumber.TabIndex = 6;
            this.lblPWSIDNumber.Text = "Alternate TOC Removal Percentage:";
            // 
            // frmGeneralProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtTOCAltRemPerc);
            this.Controls.Add(this.lblPWSIDNumber);
            this.Controls.Add(this.chkbxSoftening);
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
