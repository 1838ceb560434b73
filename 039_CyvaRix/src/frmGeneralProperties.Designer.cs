namespace CyvaRix
{
	partial class frmGeneralProperties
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
			this.chkbxAllowComments = new System.Windows.Forms.CheckBox();
			this.lblAdjustPage_Y = new System.Windows.Forms.Label();
			this.lblAdjustPage_X = new System.Windows.Forms.Label();
			this.txtAdjustPage_Y = new System.Windows.Forms.TextBox();
			this.txtAdjustPage_X = new System.Windows.Forms.TextBox();
			this.txtAdjustPage_Size = new System.Windows.Forms.TextBox();
			this.lblAdjustPage_Size = new System.Windows.Forms.Label();
			this.grpbxAdjustPage = new System.Windows.Forms.GroupBox();
			this.lblGeneralProperties = new System.Windows.Forms.Label();
			this.grpbxLoadingUnits = new System.Windows.Forms.GroupBox();
			this.rbLBSDayLoading = new System.Windows.Forms.RadioButton();
			this.rbGDayLoading = new System.Windows.Forms.RadioButton();
			this.rbKGDayLoading = new System.Windows.Forms.RadioButton();
			this.lblCalcIncreaseUsing = new System.Windows.Forms.Label();
			this.cmbCalcIncreaseUsing = new System.Windows.Forms.ComboBox();
			this.lblMultiplier = new System.Windows.Forms.Label();
			this.txtMultiplier = new System.Windows.Forms.TextBox();
			this.lblDecimal = new System.Windows.Forms.Label();
			this.lblTreatLessThanAs = new System.Windows.Forms.Label();
			this.cmbTreatLessThanAs = new System.Windows.Forms.ComboBox();
			this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
			this.grpbxAdjustPage.SuspendLayout();
			this.grpbxLoadingUnits.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
			this.SuspendLayout();
			// 
			// chkbxAllowComments
			// 
			this.chkbxAllowComments.AutoSize = true;
			this.chkbxAllowComments.Location = new System.Drawing.Point(220, 40);
			this.chkbxAllowComments.Name = "chkbxAllowComments";
			this.chkbxAllowComments.Size = new System.Drawing.Size(103, 17);
			this.chkbxAllowComments.TabIndex = 12;
			this.chkbxAllowComments.Text = "Allow Comments";
			this.chkbxAllowComments.UseVisualStyleBackColor = true;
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
			this.grpbxAdjustPage.TabIndex = 10;
			this.grpbxAdjustPage.TabStop = false;
			this.grpbxAdjustPage.Text = "Adjust Page";
			// 
			// lblGeneralProperties
			// 
			this.lblGeneralProperties.AutoSize = true;
			this.lblGeneralProperties.Location = new System.Drawing.Point(12, 9);
			this.lblGeneralProperties.Name = "lblGeneralProperties";
			this.lblGeneralProperties.Size = new System.Drawing.Size(94, 13);
			this.lblGeneralProperties.TabIndex = 9;
			this.lblGeneralProperties.Text = "General Properties";
			// 
			// grpbxLoadingUnits
			// 
			this.grpbxLoadingUnits.Controls.Add(this.rbLBSDayLoading);
			this.grpbxLoadingUnits.Controls.Add(this.rbGDayLoading);
			this.grpbxLoadingUnits.Controls.Add(this.rbKGDayLoading);
			this.grpbxLoadingUnits.Location = new System.Drawing.Point(15, 155);
			this.grpbxLoadingUnits.Name = "grpbxLoadingUnits";
			this.grpbxLoadingUnits.Size = new System.Drawing.Size(180, 80);
			this.grpbxLoadingUnits.TabIndex = 17;
			this.grpbxLoadingUnits.TabStop = false;
			this.grpbxLoadingUnits.Text = "Loading Units";
			// 
			// rbLBSDayLoading
			// 
			this.rbLBSDayLoading.AutoSize = true;
			this.rbLBSDayLoading.Location = new System.Drawing.Point(9, 55);
			this.rbLBSDayLoading.Name = "rbLBSDayLoading";
			this.rbLBSDayLoading.Size = new System.Drawing.Size(97, 17);
			this.rbLBSDayLoading.TabIndex = 2;
			this.rbLBSDayLoading.TabStop = true;
			this.rbLBSDayLoading.Text = "lbs/day loading";
			this.rbLBSDayLoading.UseVisualStyleBackColor = true;
			// 
			// rbGDayLoading
			// 
			this.rbGDayLoading.AutoSize = true;
			this.rbGDayLoading.Location = new System.Drawing.Point(9, 37);
			this.rbGDayLoading.Name = "rbGDayLoading";
			this.rbGDayLoading.Size = new System.Drawing.Size(90, 17);
			this.rbGDayLoading.TabIndex = 1;
			this.rbGDayLoading.TabStop = true;
			this.rbGDayLoading.Text = "g/day loading";
			this.rbGDayLoading.UseVisualStyleBackColor = true;
			// 
			// rbKGDayLoading
			// 
			this.rbKGDayLoading.AutoSize = true;
			this.rbKGDayLoading.Location = new System.Drawing.Point(9, 19);
			this.rbKGDayLoading.Name = "rbKGDayLoading";
			this.rbKGDayLoading.Size = new System.Drawing.Size(96, 17);
			this.rbKGDayLoading.TabIndex = 0;
			this.rbKGDayLoading.TabStop = true;
			this.rbKGDayLoading.Text = "kg/day loading";
			this.rbKGDayLoading.UseVisualStyleBackColor = true;
			// 
			// lblCalcIncreaseUsing
			// 
			this.lblCalcIncreaseUsing.AutoSize = true;
			this.lblCalcIncreaseUsing.Location = new System.Drawing.Point(12, 250);
			this.lblCalcIncreaseUsing.Name = "lblCalcIncreaseUsing";
			this.lblCalcIncreaseUsing.Size = new System.Drawing.Size(133, 13);
			this.lblCalcIncreaseUsing.TabIndex = 18;
			this.lblCalcIncreaseUsing.Text = "Calculate Increases Using:";
			// 
			// cmbCalcIncreaseUsing
			// 
			this.cmbCalcIncreaseUsing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCalcIncreaseUsing.FormattingEnabled = true;
			this.cmbCalcIncreaseUsing.Location = new System.Drawing.Point(24, 266);
			this.cmbCalcIncreaseUsing.Name = "cmbCalcIncreaseUsing";
			this.cmbCalcIncreaseUsing.Size = new System.Drawing.Size(171, 21);
			this.cmbCalcIncreaseUsing.TabIndex = 19;
			// 
			// lblMultiplier
			// 
			this.lblMultiplier.AutoSize = true;
			this.lblMultiplier.Location = new System.Drawing.Point(12, 295);
			this.lblMultiplier.Name = "lblMultiplier";
			this.lblMultiplier.Size = new System.Drawing.Size(51, 13);
			this.lblMultiplier.TabIndex = 20;
			this.lblMultiplier.Text = "Multiplier:";
			// 
			// txtMultiplier
			// 
			this.txtMultiplier.Location = new System.Drawing.Point(24, 311);
			this.txtMultiplier.Name = "txtMultiplier";
			this.txtMultiplier.Size = new System.Drawing.Size(59, 20);
			this.txtMultiplier.TabIndex = 21;
			// 
			// lblDecimal
			// 
			this.lblDecimal.AutoSize = true;
			this.lblDecimal.Location = new System.Drawing.Point(110, 295);
			this.lblDecimal.Name = "lblDecimal";
			this.lblDecimal.Size = new System.Drawing.Size(48, 13);
			this.lblDecimal.TabIndex = 22;
			this.lblDecimal.Text = "Decimal:";
			// 
			// lblTreatLessThanAs
			// 
			this.lblTreatLessThanAs.AutoSize = true;
			this.lblTreatLessThanAs.Location = new System.Drawing.Point(12, 340);
			this.lblTreatLessThanAs.Name = "lblTreatLessThanAs";
			this.lblTreatLessThanAs.Size = new System.Drawing.Size(104, 13);
			this.lblTreatLessThanAs.TabIndex = 24;
			this.lblTreatLessThanAs.Text = "Treat < > ~ Data As:";
			// 
			// cmbTreatLessThanAs
			// 
			this.cmbTreatLessThanAs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTreatLessThanAs.FormattingEnabled = true;
			this.cmbTreatLessThanAs.Location = new System.Drawing.Point(24, 356);
			this.cmbTreatLessThanAs.Name = "cmbTreatLessThanAs";
			this.cmbTreatLessThanAs.Size = new System.Drawing.Size(171, 21);
			this.cmbTreatLessThanAs.TabIndex = 25;
			// 
			// nupdnDecimal
			// 
			this.nupdnDecimal.Location = new System.Drawing.Point(118, 311);
			this.nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.nupdnDecimal.Name = "nupdnDecimal";
			this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnDecimal.TabIndex = 23;
			// 
			// frmGeneralProperties
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.nupdnDecimal);
			this.Controls.Add(this.cmbTreatLessThanAs);
			this.Controls.Add(this.lblTreatLessThanAs);
			this.Controls.Add(this.lblDecimal);
			this.Controls.Add(this.txtMultiplier);
			this.Controls.Add(this.lblMultiplier);
			this.Controls.Add(this.cmbCalcIncreaseUsing);
			this.Controls.Add(this.lblCalcIncreaseUsing);
			this.Controls.Add(this.grpbxLoadingUnits);
			this.Controls.Add(this.chkbxAllowComments);
			this.Controls.Add(this.grpbxAdjustPage);
			this.Controls.Add(this.lblGeneralProperties);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmGeneralProperties";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmGeneralProperties";
			this.grpbxAdjustPage.ResumeLayout(false);
			this.grpbxAdjustPage.PerformLayout();
			this.grpbxLoadingUnits.ResumeLayout(false);
			this.grpbxLoadingUnits.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.CheckBox chkbxAllowComments;
		private System.Windows.Forms.Label lblAdjustPage_Y;
		private System.Windows.Forms.Label lblAdjustPage_X;
		private System.Windows.Forms.TextBox txtAdjustPage_Y;
		private System.Windows.Forms.TextBox txtAdjustPage_X;
		private System.Windows.Forms.TextBox txtAdjustPage_Size;
		private System.Windows.Forms.Label lblAdjustPage_Size;
		private System.Windows.Forms.GroupBox grpbxAdjustPage;
		private System.Windows.Forms.Label lblGeneralProperties;
		private System.Windows.Forms.GroupBox grpbxLoadingUnits;
		private System.Windows.Forms.RadioButton rbLBSDayLoading;
		private System.Windows.Forms.RadioButton rbGDayLoading;
		private System.Windows.Forms.RadioButton rbKGDayLoading;
		private System.Windows.Forms.Label lblCalcIncreaseUsing;
		private System.Windows.Forms.ComboBox cmbCalcIncreaseUsing;
		private System.Windows.Forms.Label lblMultiplier;
		private System.Windows.Forms.TextBox txtMultiplier;
		private System.Windows.Forms.Label lblDecimal;
		private System.Windows.Forms.Label lblTreatLessThanAs;
		private System.Windows.Forms.ComboBox cmbTreatLessThanAs;
		private System.Windows.Forms.NumericUpDown nupdnDecimal;
	}
}
