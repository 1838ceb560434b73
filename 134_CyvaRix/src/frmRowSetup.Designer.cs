namespace CyvaRix
{
	partial class frmRowSetup
	{
		private System.ComponentModel.IContainer components=null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lblRow=new System.Windows.Forms.Label();
			this.lblLocationParameter=new System.Windows.Forms.Label();
			this.atbLocationParameter=new ZendeLia.ZendeLiaTextBox();
			this.lblHeader=new System.Windows.Forms.Label();
			this.txtHeader=new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.txtQLValue=new System.Windows.Forms.TextBox();
			this.lblQLValue=new System.Windows.Forms.Label();
			this.grpEReporting=new System.Windows.Forms.GroupBox();
			this.txtParameterCode=new System.Windows.Forms.TextBox();
			this.lblParameterCode=new System.Windows.Forms.Label();
			this.cmbQLType=new System.Windows.Forms.ComboBox();
			this.btnHeaderCycle=new System.Windows.Forms.Button();
			this.btnHeaderBrowse=new System.Windows.Forms.Button();
			this.grpEReporting.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblRow
			// 
			this.lblRow.AutoSize=true;
			this.lblRow.Location=new System.Drawing.Point(12,9);
			this.lblRow.Name="lblRow";
			this.lblRow.Size=new System.Drawing.Size(55,13);
			this.lblRow.TabIndex=0;
			this.lblRow.Text="Parameter";
			// 
			// lblLocationParameter
			// 
			this.lblLocationParameter.AutoSize=true;
			this.lblLocationParameter.Location=new System.Drawing.Point(15,40);
			this.lblLocationParameter.Name="lblLocationParameter";
			this.lblLocationParameter.Size=new System.Drawing.Size(137,13);
			this.lblLocationParameter.TabIndex=1;
			this.lblLocationParameter.Text="Facility:Location:Parameter:";
			// 
			// atbLocationParameter
			// 
			this.atbLocationParameter.ZendeLia_Mode=ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbLocationParameter.BackColor=System.Drawing.SystemColors.ButtonFace;
			this.atbLocationParameter.Location=new System.Drawing.Point(23,56);
			this.atbLocationParameter.Name="atbLocationParameter";
			this.atbLocationParameter.ReadOnly=true;
			this.atbLocationParameter.Size=new System.Drawing.Size(250,20);
			this.atbLocationParameter.TabIndex=1;
			this.atbLocationParameter.OnButtonClick+=new System.EventHandler(this.atbLocationParameter_OnButtonClick);
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize=true;
			this.lblHeader.Location=new System.Drawing.Point(15,84);
			this.lblHeader.Name="lblHeader";
			this.lblHeader.Size=new System.Drawing.Size(69,13);
			this.lblHeader.TabIndex=2;
			this.lblHeader.Text="Header Text:";
			// 
			// txtHeader
			// 
			this.txtHeader.AcceptsReturn=true;
			this.txtHeader.Location=new System.Drawing.Point(23,100);
			this.txtHeader.MaxLines=3;
			this.txtHeader.Multiline=true;
			this.txtHeader.Name="txtHeader";
			this.txtHeader.Size=new System.Drawing.Size(200,52);
			this.txtHeader.TabIndex=2;
			// 
			// txtQLValue
			// 
			this.txtQLValue.Location=new System.Drawing.Point(23,216);
			this.txtQLValue.Name="txtQLValue";
			this.txtQLValue.Size=new System.Drawing.Size(50,20);
			this.txtQLValue.TabIndex=4;
			// 
			// lblQLValue
			// 
			this.lblQLValue.AutoSize=true;
			this.lblQLValue.Location=new System.Drawing.Point(15,200);
			this.lblQLValue.Name="lblQLValue";
			this.lblQLValue.Size=new System.Drawing.Size(54,13);
			this.lblQLValue.TabIndex=4;
			this.lblQLValue.Text="QL Value:";
			// 
			// grpEReporting
			// 
			this.grpEReporting.Controls.Add(this.txtParameterCode);
			this.grpEReporting.Controls.Add(this.lblParameterCode);
			this.grpEReporting.Location=new System.Drawing.Point(18,252);
			this.grpEReporting.Name="grpEReporting";
			this.grpEReporting.Size=new System.Drawing.Size(155,85);
			this.grpEReporting.TabIndex=5;
			this.grpEReporting.TabStop=false;
			this.grpEReporting.Text="Electronic Reporting";
			// 
			// txtParameterCode
			// 
			this.txtParameterCode.Location=new System.Drawing.Point(20,42);
			this.txtParameterCode.Name="txtParameterCode";
			this.txtParameterCode.Size=new System.Drawing.Size(114,20);
			this.txtParameterCode.TabIndex=0;
			// 
			// lblParameterCode
			// 
			this.lblParameterCode.AutoSize=true;
			this.lblParameterCode.Location=new System.Drawing.Point(12,26);
			this.lblParameterCode.Name="lblParameterCode";
			this.lblParameterCode.Size=new System.Drawing.Size(86,13);
			this.lblParameterCode.TabIndex=0;
			this.lblParameterCode.Text="Parameter Code:";
			// 
			// cmbQLType
			// 
			this.cmbQLType.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbQLType.FormattingEnabled=true;
			this.cmbQLType.Location=new System.Drawing.Point(23,166);
			this.cmbQLType.Name="cmbQLType";
			this.cmbQLType.Size=new System.Drawing.Size(150,21);
			this.cmbQLType.TabIndex=3;
			// 
			// btnHeaderCycle
			// 
			this.btnHeaderCycle.Location=new System.Drawing.Point(226,129);
			this.btnHeaderCycle.Name="btnHeaderCycle";
			this.btnHeaderCycle.Size=new System.Drawing.Size(28,23);
			this.btnHeaderCycle.TabIndex=90;
			this.btnHeaderCycle.Text="!";
			this.btnHeaderCycle.UseVisualStyleBackColor=true;
			this.btnHeaderCycle.Click+=new System.EventHandler(this.btnHeaderCycle_Click);
			// 
			// btnHeaderBrowse
			// 
			this.btnHeaderBrowse.Location=new System.Drawing.Point(226,100);
			this.btnHeaderBrowse.Name="btnHeaderBrowse";
			this.btnHeaderBrowse.Size=new System.Drawing.Size(28,23);
			this.btnHeaderBrowse.TabIndex=89;
			this.btnHeaderBrowse.Text="...";
			this.btnHeaderBrowse.UseVisualStyleBackColor=true;
			this.btnHeaderBrowse.Click+=new System.EventHandler(this.btnHeaderBrowse_Click);
			// 
			// frmRowSetup
			// 
			this.AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize=new System.Drawing.Size(372,535);
			this.ControlBox=false;
			this.Controls.Add(this.btnHeaderCycle);
			this.Controls.Add(this.btnHeaderBrowse);
			this.Controls.Add(this.cmbQLType);
			this.Controls.Add(this.grpEReporting);
			this.Controls.Add(this.txtQLValue);
			this.Controls.Add(this.lblQLValue);
			this.Controls.Add(this.txtHeader);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.atbLocationParameter);
			this.Controls.Add(this.lblLocationParameter);
			this.Controls.Add(this.lblRow);
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.None;
			this.Name="frmRowSetup";
			this.SizeGripStyle=System.Windows.Forms.SizeGripStyle.Hide;
			this.Text="frmRowSetup";
			this.grpEReporting.ResumeLayout(false);
			this.grpEReporting.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblRow;
		private System.Windows.Forms.Label lblLocationParameter;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblHeader;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
		private System.Windows.Forms.TextBox txtQLValue;
		private System.Windows.Forms.Label lblQLValue;
		private System.Windows.Forms.GroupBox grpEReporting;
		private System.Windows.Forms.ComboBox cmbQLType;
		private System.Windows.Forms.TextBox txtParameterCode;
		private System.Windows.Forms.Label lblParameterCode;
		private System.Windows.Forms.Button btnHeaderCycle;
		private System.Windows.Forms.Button btnHeaderBrowse;
	}
}
