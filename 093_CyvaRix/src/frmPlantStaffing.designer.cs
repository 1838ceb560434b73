namespace CyvaRix
{
	partial class frmPlantStaffing
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblPlantStaffing = new System.Windows.Forms.Label();
			this.lblTitle1 = new System.Windows.Forms.Label();
			this.grpbxAquifer1 = new System.Windows.Forms.GroupBox();
			this.cmbTitle1 = new System.Windows.Forms.ComboBox();
			this.txtName1 = new System.Windows.Forms.TextBox();
			this.txtCertNum1 = new System.Windows.Forms.TextBox();
			this.txtClass1 = new System.Windows.Forms.TextBox();
			this.lblName1 = new System.Windows.Forms.Label();
			this.lblCertNum1 = new System.Windows.Forms.Label();
			this.lblClass1 = new System.Windows.Forms.Label();
			this.grpOperator2 = new System.Windows.Forms.GroupBox();
			this.cmbTitle2 = new System.Windows.Forms.ComboBox();
			this.txtName2 = new System.Windows.Forms.TextBox();
			this.txtCertNum2 = new System.Windows.Forms.TextBox();
			this.txtClass2 = new System.Windows.Forms.TextBox();
			this.lblName2 = new System.Windows.Forms.Label();
			this.lblCertNum2 = new System.Windows.Forms.Label();
			this.lblClass2 = new System.Windows.Forms.Label();
			this.lblTitle2 = new System.Windows.Forms.Label();
			this.grpOperator3 = new System.Windows.Forms.GroupBox();
			this.cmbTitle3 = new System.Windows.Forms.ComboBox();
			this.txtName3 = new System.Windows.Forms.TextBox();
			this.txtCertNum3 = new System.Windows.Forms.TextBox();
			this.txtClass3 = new System.Windows.Forms.TextBox();
			this.lblName3 = new System.Windows.Forms.Label();
			this.lblCertNum3 = new System.Windows.Forms.Label();
			this.lblClass3 = new System.Windows.Forms.Label();
			this.lblTitle3 = new System.Windows.Forms.Label();
			this.grpOperator4 = new System.Windows.Forms.GroupBox();
			this.cmbTitle4 = new System.Windows.Forms.ComboBox();
			this.txtName4 = new System.Windows.Forms.TextBox();
			this.txtCertNum4 = new System.Windows.Forms.TextBox();
			this.txtClass4 = new System.Windows.Forms.TextBox();
			this.lblName4 = new System.Windows.Forms.Label();
			this.lblCertNum4 = new System.Windows.Forms.Label();
			this.lblClass4 = new System.Windows.Forms.Label();
			this.lblTitle4 = new System.Windows.Forms.Label();
			this.grpbxAquifer1.SuspendLayout();
			this.grpOperator2.SuspendLayout();
			this.grpOperator3.SuspendLayout();
			this.grpOperator4.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblPlantStaffing
			// 
			this.lblPlantStaffing.AutoSize = true;
			this.lblPlantStaffing.Location = new System.Drawing.Point( 12, 9 );
			this.lblPlantStaffing.Name = "lblPlantStaffing";
			this.lblPlantStaffing.Size = new System.Drawing.Size( 70, 13 );
			this.lblPlantStaffing.TabIndex = 0;
			this.lblPlantStaffing.Text = "Plant Staffing";
			// 
			// lblTitle1
			// 
			this.lblTitle1.AutoSize = true;
			this.lblTitle1.Location = new System.Drawing.Point( 6, 21 );
			this.lblTitle1.Name = "lblTitle1";
			this.lblTitle1.Size = new System.Drawing.Size( 30, 13 );
			this.lblTitle1.TabIndex = 0;
			this.lblTitle1.Text = "Title:";
			// 
			// grpbxAquifer1
			// 
			this.grpbxAquifer1.Controls.Add( this.cmbTitle1 );
			this.grpbxAquifer1.Controls.Add( this.txtName1 );
			this.grpbxAquifer1.Controls.Add( this.txtCertNum1 );
			this.grpbxAquifer1.Controls.Add( this.txtClass1 );
			this.grpbxAquifer1.Controls.Add( this.lblName1 );
			this.grpbxAquifer1.Controls.Add( this.lblCertNum1 );
			this.grpbxAquifer1.Controls.Add( this.lblClass1 );
			this.grpbxAquifer1.Controls.Add( this.lblTitle1 );
			this.grpbxAquifer1.Location = new System.Drawing.Point( 15, 35 );
			this.grpbxAquifer1.Name = "grpbxAquifer1";
			this.grpbxAquifer1.Size = new System.Drawing.Size( 320, 112 );
			this.grpbxAquifer1.TabIndex = 1;
			this.grpbxAquifer1.TabStop = false;
			this.grpbxAquifer1.Text = "Operator 1";
			// 
			// cmbTitle1
			// 
			this.cmbTitle1.FormattingEnabled = true;
			this.cmbTitle1.Location = new System.Drawing.Point( 86, 18 );
			this.cmbTitle1.Name = "cmbTitle1";
			this.cmbTitle1.Size = new System.Drawing.Size( 180, 21 );
			this.cmbTitle1.TabIndex = 1;
			// 
			// txtName1
			// 
			this.txtName1.Location = new System.Drawing.Point( 86, 85 );
			this.txtName1.Name = "txtName1";
			this.txtName1.Size = new System.Drawing.Size( 180, 20 );
			this.txtName1.TabIndex = 7;
			// 
			// txtCertNum1
			// 
			this.txtCertNum1.Location = new System.Drawing.Point( 86, 63 );
			this.txtCertNum1.Name = "txtCertNum1";
			this.txtCertNum1.Size = new System.Drawing.Size( 100, 20 );
			this.txtCertNum1.TabIndex = 5;
			// 
			// txtClass1
			// 
			this.txtClass1.Location = new System.Drawing.Point( 86, 41 );
			this.txtClass1.Name = "txtClass1";
			this.txtClass1.Size = new System.Drawing.Size( 30, 20 );
			this.txtClass1.TabIndex = 3;
			// 
			// lblName1
			// 
			this.lblName1.AutoSize = true;
			this.lblName1.Location = new System.Drawing.Point( 6, 88 );
			this.lblName1.Name = "lblName1";
			this.lblName1.Size = new System.Drawing.Size( 38, 13 );
			this.lblName1.TabIndex = 6;
			this.lblName1.Text = "Name:";
			// 
			// lblCertNum1
			// 
			this.lblCertNum1.AutoSize = true;
			this.lblCertNum1.Location = new System.Drawing.Point( 6, 66 );
			this.lblCertNum1.Name = "lblCertNum1";
			this.lblCertNum1.Size = new System.Drawing.Size( 74, 13 );
			this.lblCertNum1.TabIndex = 4;
			this.lblCertNum1.Text = "Certificate No:";
			// 
			// lblClass1
			// 
			this.lblClass1.AutoSize = true;
			this.lblClass1.Location = new System.Drawing.Point( 6, 44 );
			this.lblClass1.Name = "lblClass1";
			this.lblClass1.Size = new System.Drawing.Size( 35, 13 );
			this.lblClass1.TabIndex = 2;
			this.lblClass1.Text = "Class:";
			// 
			// grpOperator2
			// 
			this.grpOperator2.Controls.Add( this.cmbTitle2 );
			this.grpOperator2.Controls.Add( this.txtName2 );
			this.grpOperator2.Controls.Add( this.txtCertNum2 );
			this.grpOperator2.Controls.Add( this.txtClass2 );
			this.grpOperator2.Controls.Add( this.lblName2 );
			this.grpOperator2.Controls.Add( this.lblCertNum2 );
			this.grpOperator2.Controls.Add( this.lblClass2 );
			this.grpOperator2.Controls.Add( this.lblTitle2 );
			this.grpOperator2.Location = new System.Drawing.Point( 15, 153 );
			this.grpOperator2.Name = "grpOperator2";
			this.grpOperator2.Size = new System.Drawing.Size( 320, 112 );
			this.grpOperator2.TabIndex = 2;
			this.grpOperator2.TabStop = false;
			this.grpOperator2.Text = "Operator 2";
			// 
			// cmbTitle2
			// 
			this.cmbTitle2.FormattingEnabled = true;
			this.cmbTitle2.Location = new System.Drawing.Point( 86, 18 );
			this.cmbTitle2.Name = "cmbTitle2";
			this.cmbTitle2.Size = new System.Drawing.Size( 180, 21 );
			this.cmbTitle2.TabIndex = 1;
			// 
			// txtName2
			// 
			this.txtName2.Location = new System.Drawing.Point( 86, 85 );
			this.txtName2.Name = "txtName2";
			this.txtName2.Size = new System.Drawing.Size( 180, 20 );
			this.txtName2.TabIndex = 7;
			// 
			// txtCertNum2
			// 
			this.txtCertNum2.Location = new System.Drawing.Point( 86, 63 );
			this.txtCertNum2.Name = "txtCertNum2";
			this.txtCertNum2.Size = new System.Drawing.Size( 100, 20 );
			this.txtCertNum2.TabIndex = 5;
			// 
			// txtClass2
			// 
			this.txtClass2.Location = new System.Drawing.Point( 86, 41 );
			this.txtClass2.Name = "txtClass2";
			this.txtClass2.Size = new System.Drawing.Size( 30, 20 );
			this.txtClass2.TabIndex = 3;
			// 
			// lblName2
			// 
			this.lblName2.AutoSize = true;
			this.lblName2.Location = new System.Drawing.Point( 6, 88 );
			this.lblName2.Name = "lblName2";
			this.lblName2.Size = new System.Drawing.Size( 38, 13 );
			this.lblName2.TabIndex = 6;
			this.lblName2.Text = "Name:";
			// 
			// lblCertNum2
			// 
			this.lblCertNum2.AutoSize = true;
			this.lblCertNum2.Location = new System.Drawing.Point( 6, 66 );
			this.lblCertNum2.Name = "lblCertNum2";
			this.lblCertNum2.Size = new System.Drawing.Size( 74, 13 );
			this.lblCertNum2.TabIndex = 4;
			this.lblCertNum2.Text = "Certificate No:";
			// 
			// lblClass2
			// 
			this.lblClass2.AutoSize = true;
			this.lblClass2.Location = new System.Drawing.Point( 6, 44 );
			this.lblClass2.Name = "lblClass2";
			this.lblClass2.Size = new System.Drawing.Size( 35, 13 );
			this.lblClass2.TabIndex = 2;
			this.lblClass2.Text = "Class:";
			// 
			// lblTitle2
			// 
			this.lblTitle2.AutoSize = true;
			this.lblTitle2.Location = new System.Drawing.Point( 6, 21 );
			this.lblTitle2.Name = "lblTitle2";
			this.lblTitle2.Size = new System.Drawing.Size( 30, 13 );
			this.lblTitle2.TabIndex = 0;
			this.lblTitle2.Text = "Title:";
			// 
			// grpOperator3
			// 
			this.grpOperator3.Controls.Add( this.cmbTitle3 );
			this.grpOperator3.Controls.Add( this.txtName3 );
			this.grpOperator3.Controls.Add( this.txtCertNum3 );
			this.grpOperator3.Controls.Add( this.txtClass3 );
			this.grpOperator3.Controls.Add( this.lblName3 );
			this.grpOperator3.Controls.Add( this.lblCertNum3 );
			this.grpOperator3.Controls.Add( this.lblClass3 );
			this.grpOperator3.Controls.Add( this.lblTitle3 );
			this.grpOperator3.Location = new System.Drawing.Point( 15, 271 );
			this.grpOperator3.Name = "grpOperator3";
			this.grpOperator3.Size = new System.Drawing.Size( 320, 112 );
			this.grpOperator3.TabIndex = 3;
			this.grpOperator3.TabStop = false;
			this.grpOperator3.Text = "Operator 3";
			// 
			// cmbTitle3
			// 
			this.cmbTitle3.FormattingEnabled = true;
			this.cmbTitle3.Location = new System.Drawing.Point( 86, 18 );
			this.cmbTitle3.Name = "cmbTitle3";
			this.cmbTitle3.Size = new System.Drawing.Size( 180, 21 );
			this.cmbTitle3.TabIndex = 1;
			// 
			// txtName3
			// 
			this.txtName3.Location = new System.Drawing.Point( 86, 85 );
			this.txtName3.Name = "txtName3";
			this.txtName3.Size = new System.Drawing.Size( 180, 20 );
			this.txtName3.TabIndex = 7;
			// 
			// txtCertNum3
			// 
			this.txtCertNum3.Location = new System.Drawing.Point( 86, 63 );
			this.txtCertNum3.Name = "txtCertNum3";
			this.txtCertNum3.Size = new System.Drawing.Size( 100, 20 );
			this.txtCertNum3.TabIndex = 5;
			// 
			// txtClass3
			// 
			this.txtClass3.Location = new System.Drawing.Point( 86, 41 );
			this.txtClass3.Name = "txtClass3";
			this.txtClass3.Size = new System.Drawing.Size( 30, 20 );
			this.txtClass3.TabIndex = 3;
			// 
			// lblName3
			// 
			this.lblName3.AutoSize = true;
			this.lblName3.Location = new System.Drawing.Point( 6, 88 );
			this.lblName3.Name = "lblName3";
			this.lblName3.Size = new System.Drawing.Size( 38, 13 );
			this.lblName3.TabIndex = 6;
			this.lblName3.Text = "Name:";
			// 
			// lblCertNum3
			// 
			this.lblCertNum3.AutoSize = true;
			this.lblCertNum3.Location = new System.Drawing.Point( 6, 66 );
			this.lblCertNum3.Name = "lblCertNum3";
			this.lblCertNum3.Size = new System.Drawing.Size( 74, 13 );
			this.lblCertNum3.TabIndex = 4;
			this.lblCertNum3.Text = "Certificate No:";
			// 
			// lblClass3
			// 
			this.lblClass3.AutoSize = true;
			this.lblClass3.Location = new System.Drawing.Point( 6, 44 );
			this.lblClass3.Name = "lblClass3";
			this.lblClass3.Size = new System.Drawing.Size( 35, 13 );
			this.lblClass3.TabIndex = 2;
			this.lblClass3.Text = "Class:";
			// 
			// lblTitle3
			// 
			this.lblTitle3.AutoSize = true;
			this.lblTitle3.Location = new System.Drawing.Point( 6, 21 );
			this.lblTitle3.Name = "lblTitle3";
			this.lblTitle3.Size = new System.Drawing.Size( 30, 13 );
			this.lblTitle3.TabIndex = 0;
			this.lblTitle3.Text = "Title:";
			// 
			// grpOperator4
			// 
			this.grpOperator4.Controls.Add( this.cmbTitle4 );
			this.grpOperator4.Controls.Add( this.txtName4 );
			this.grpOperator4.Controls.Add( this.txtCertNum4 );
			this.grpOperator4.Controls.Add( this.txtClass4 );
			this.grpOperator4.Controls.Add( this.lblName4 );
			this.grpOperator4.Controls.Add( this.lblCertNum4 );
			this.grpOperator4.Controls.Add( this.lblClass4 );
			this.grpOperator4.Controls.Add( this.lblTitle4 );
			this.grpOperator4.Location = new System.Drawing.Point( 15, 389 );
			this.grpOperator4.Name = "grpOperator4";
			this.grpOperator4.Size = new System.Drawing.Size( 320, 112 );
			this.grpOperator4.TabIndex = 4;
			this.grpOperator4.TabStop = false;
			this.grpOperator4.Text = "Operator 4";
			// 
			// cmbTitle4
			// 
			this.cmbTitle4.FormattingEnabled = true;
			this.cmbTitle4.Location = new System.Drawing.Point( 86, 18 );
			this.cmbTitle4.Name = "cmbTitle4";
			this.cmbTitle4.Size = new System.Drawing.Size( 180, 21 );
			this.cmbTitle4.TabIndex = 1;
			// 
			// txtName4
			// 
			this.txtName4.Location = new System.Drawing.Point( 86, 85 );
			this.txtName4.Name = "txtName4";
			this.txtName4.Size = new System.Drawing.Size( 180, 20 );
			this.txtName4.TabIndex = 7;
			// 
			// txtCertNum4
			// 
			this.txtCertNum4.Location = new System.Drawing.Point( 86, 63 );
			this.txtCertNum4.Name = "txtCertNum4";
			this.txtCertNum4.Size = new System.Drawing.Size( 100, 20 );
			this.txtCertNum4.TabIndex = 5;
			// 
			// txtClass4
			// 
			this.txtClass4.Location = new System.Drawing.Point( 86, 41 );
			this.txtClass4.Name = "txtClass4";
			this.txtClass4.Size = new System.Drawing.Size( 30, 20 );
			this.txtClass4.TabIndex = 3;
			// 
			// lblName4
			// 
			this.lblName4.AutoSize = true;
			this.lblName4.Location = new System.Drawing.Point( 6, 88 );
			this.lblName4.Name = "lblName4";
			this.lblName4.Size = new System.Drawing.Size( 38, 13 );
			this.lblName4.TabIndex = 6;
			this.lblName4.Text = "Name:";
			// 
			// lblCertNum4
			// 
			this.lblCertNum4.AutoSize = true;
			this.lblCertNum4.Location = new System.Drawing.Point( 6, 66 );
			this.lblCertNum4.Name = "lblCertNum4";
			this.lblCertNum4.Size = new System.Drawing.Size( 74, 13 );
			this.lblCertNum4.TabIndex = 4;
			this.lblCertNum4.Text = "Certificate No:";
			// 
			// lblClass4
			// 
			this.lblClass4.AutoSize = true;
			this.lblClass4.Location = new System.Drawing.Point( 6, 44 );
			this.lblClass4.Name = "lblClass4";
			this.lblClass4.Size = new System.Drawing.Size( 35, 13 );
			this.lblClass4.TabIndex = 2;
			this.lblClass4.Text = "Class:";
			// 
			// lblTitle4
			// 
			this.lblTitle4.AutoSize = true;
			this.lblTitle4.Location = new System.Drawing.Point( 6, 21 );
			this.lblTitle4.Name = "lblTitle4";
			this.lblTitle4.Size = new System.Drawing.Size( 30, 13 );
			this.lblTitle4.TabIndex = 0;
			this.lblTitle4.Text = "Title:";
			// 
			// frmPlantStaffing
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 372, 535 );
			this.ControlBox = false;
			this.Controls.Add( this.grpOperator4 );
			this.Controls.Add( this.grpOperator3 );
			this.Controls.Add( this.grpOperator2 );
			this.Controls.Add( this.grpbxAquifer1 );
			this.Controls.Add( this.lblPlantStaffing );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmPlantStaffing";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmRowSetup";
			this.grpbxAquifer1.ResumeLayout( false );
			this.grpbxAquifer1.PerformLayout();
			this.grpOperator2.ResumeLayout( false );
			this.grpOperator2.PerformLayout();
			this.grpOperator3.ResumeLayout( false );
			this.grpOperator3.PerformLayout();
			this.grpOperator4.ResumeLayout( false );
			this.grpOperator4.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblPlantStaffing;
		private System.Windows.Forms.Label lblTitle1;
		private System.Windows.Forms.GroupBox grpbxAquifer1;
		private System.Windows.Forms.ComboBox cmbTitle1;
		private System.Windows.Forms.TextBox txtName1;
		private System.Windows.Forms.TextBox txtCertNum1;
		private System.Windows.Forms.TextBox txtClass1;
		private System.Windows.Forms.Label lblName1;
		private System.Windows.Forms.Label lblCertNum1;
		private System.Windows.Forms.Label lblClass1;
		private System.Windows.Forms.GroupBox grpOperator2;
		private System.Windows.Forms.ComboBox cmbTitle2;
		private System.Windows.Forms.TextBox txtName2;
		private System.Windows.Forms.TextBox txtCertNum2;
		private System.Windows.Forms.TextBox txtClass2;
		private System.Windows.Forms.Label lblName2;
		private System.Windows.Forms.Label lblCertNum2;
		private System.Windows.Forms.Label lblClass2;
		private System.Windows.Forms.Label lblTitle2;
		private System.Windows.Forms.GroupBox grpOperator3;
		private System.Windows.Forms.ComboBox cmbTitle3;
		private System.Windows.Forms.TextBox txtName3;
		private System.Windows.Forms.TextBox txtCertNum3;
		private System.Windows.Forms.TextBox txtClass3;
		private System.Windows.Forms.Label lblName3;
		private System.Windows.Forms.Label lblCertNum3;
		private System.Windows.Forms.Label lblClass3;
		private System.Windows.Forms.Label lblTitle3;
		private System.Windows.Forms.GroupBox grpOperator4;
		private System.Windows.Forms.ComboBox cmbTitle4;
		private System.Windows.Forms.TextBox txtName4;
		private System.Windows.Forms.TextBox txtCertNum4;
		private System.Windows.Forms.TextBox txtClass4;
		private System.Windows.Forms.Label lblName4;
		private System.Windows.Forms.Label lblCertNum4;
		private System.Windows.Forms.Label lblClass4;
		private System.Windows.Forms.Label lblTitle4;


	}
}
