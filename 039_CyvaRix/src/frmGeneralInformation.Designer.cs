namespace CyvaRix
{
	partial class frmGeneralInformation
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblGeneralInformation = new System.Windows.Forms.Label();
			this.lblReportTitle = new System.Windows.Forms.Label();
			this.txtReportTitle = new System.Windows.Forms.TextBox();
			this.lblFacility = new System.Windows.Forms.Label();
			this.txtFacility = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lblGeneralInformation
			// 
			this.lblGeneralInformation.AutoSize = true;
			this.lblGeneralInformation.Location = new System.Drawing.Point(12, 9);
			this.lblGeneralInformation.Name = "lblGeneralInformation";
			this.lblGeneralInformation.Size = new System.Drawing.Size(99, 13);
			this.lblGeneralInformation.TabIndex = 0;
			this.lblGeneralInformation.Text = "General Information";
			// 
			// lblReportTitle
			// 
			this.lblReportTitle.AutoSize = true;
			this.lblReportTitle.Location = new System.Drawing.Point(12, 40);
			this.lblReportTitle.Name = "lblReportTitle";
			this.lblReportTitle.Size = new System.Drawing.Size(65, 13);
			this.lblReportTitle.TabIndex = 1;
			this.lblReportTitle.Text = "Report Title:";
			// 
			// txtReportTitle
			// 
			this.txtReportTitle.Location = new System.Drawing.Point(27, 56);
			this.txtReportTitle.Name = "txtReportTitle";
			this.txtReportTitle.Size = new System.Drawing.Size(333, 20);
			this.txtReportTitle.TabIndex = 2;
			// 
			// lblFacility
			// 
			this.lblFacility.AutoSize = true;
			this.lblFacility.Location = new System.Drawing.Point(12, 84);
			this.lblFacility.Name = "lblFacility";
			this.lblFacility.Size = new System.Drawing.Size(42, 13);
			this.lblFacility.TabIndex = 3;
			this.lblFacility.Text = "Facility:";
			// 
			// txtFacility
			// 
			this.txtFacility.Location = new System.Drawing.Point(27, 100);
			this.txtFacility.Name = "txtFacility";
			this.txtFacility.Size = new System.Drawing.Size(333, 20);
			this.txtFacility.TabIndex = 4;
			// 
			// frmGeneralInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.txtFacility);
			this.Controls.Add(this.lblFacility);
			this.Controls.Add(this.txtReportTitle);
			this.Controls.Add(this.lblReportTitle);
			this.Controls.Add(this.lblGeneralInformation);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmGeneralInformation";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmGeneralInformation";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblGeneralInformation;
		private System.Windows.Forms.Label lblReportTitle;
		private System.Windows.Forms.TextBox txtReportTitle;
		private System.Windows.Forms.Label lblFacility;
		private System.Windows.Forms.TextBox txtFacility;
	}
}
