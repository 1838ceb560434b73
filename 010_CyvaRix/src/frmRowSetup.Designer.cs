namespace CyvaRix
{
	partial class frmRowSetup
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblRow = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblParameterName = new System.Windows.Forms.Label();
            this.txtParameterName = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.groupBoxOption = new System.Windows.Forms.GroupBox();
            this.lblStageCode = new System.Windows.Forms.Label();
            this.txtStageCode = new System.Windows.Forms.TextBox();
            this.lblParameterCode = new System.Windows.Forms.Label();
            this.txtParameterCode = new System.Windows.Forms.TextBox();
            this.lblUnits = new System.Windows.Forms.Label();
            this.txtUnits = new System.Windows.Forms.TextBox();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.groupBoxOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRow
            // 
            this.lblRow.AutoSize = true;
            this.lblRow.Location = new System.Drawing.Point(12, 9);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new System.Drawing.Size(55, 13);
            this.lblRow.TabIndex = 0;
            this.lblRow.Text = "Parameter";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(15, 40);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(23, 56);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(250, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblParameterName
            // 
            this.lblParameterName.AutoSize = true;
            this.lblParameterName.Location = new System.Drawing.Point(6, 26);
            this.lblParameterName.Name = "lblParameterName";
            this.lblParameterName.Size = new System.Drawing.Size(89, 13);
            this.lblParameterName.TabIndex = 6;
            this.lblParameterName.Text = "Parameter Name:";
            // 
            // txtParameterName
            // 
            this.txtParameterName.AcceptsReturn = true;
            this.txtParameterName.Location = new System.Drawing.Point(14, 42);
            this.txtParameterName.MaxLines = 2;
            this.txtParameterName.Multiline = true;
            this.txtParameterName.Name = "txtParameterName";
            this.txtParameterName.Size = new System.Drawing.Size(150, 40);
            this.txtParameterName.TabIndex = 6;
            // 
            // groupBoxOption
            // 
            this.groupBoxOption.Controls.Add(this.lblStageCode);
            this.groupBoxOption.Controls.Add(this.txtStageCode);
            this.groupBoxOption.Controls.Add(this.txtParameterName);
            this.groupBoxOption.Controls.Add(this.lblParameterName);
            this.groupBoxOption.Location = new System.Drawing.Point(12, 278);
            this.groupBoxOption.Name = "groupBoxOption";
            this.groupBoxOption.Size = new System.Drawing.Size(299, 145);
            this.groupBoxOption.TabIndex = 5;
            this.groupBoxOption.TabStop = false;
            this.groupBoxOption.Text = "Optional Information (not required for electronic reporting)";
            // 
            // lblStageCode
            // 
            this.lblStageCode.AutoSize = true;
            this.lblStageCode.Location = new System.Drawing.Point(6, 95);
            this.lblStageCode.Name = "lblStageCode";
            this.lblStageCode.Size = new System.Drawing.Size(66, 13);
            this.lblStageCode.TabIndex = 7;
            this.lblStageCode.Text = "Stage Code:";
            // 
            // txtStageCode
            // 
            this.txtStageCode.Location = new System.Drawing.Point(14, 111);
            this.txtStageCode.Name = "txtStageCode";
            this.txtStageCode.Size = new System.Drawing.Size(100, 20);
            this.txtStageCode.TabIndex = 7;
            // 
            // lblParameterCode
            // 
            this.lblParameterCode.AutoSize = true;
            this.lblParameterCode.Location = new System.Drawing.Point(15, 109);
            this.lblParameterCode.Name = "lblParameterCode";
            this.lblParameterCode.Size = new System.Drawing.Size(86, 13);
            this.lblParameterCode.TabIndex = 2;
            this.lblParameterCode.Text = "Parameter Code:";
            // 
            // txtParameterCode
            // 
            this.txtParameterCode.Location = new System.Drawing.Point(23, 125);
            this.txtParameterCode.Name = "txtParameterCode";
            this.txtParameterCode.Size = new System.Drawing.Size(150, 20);
            this.txtParameterCode.TabIndex = 2;
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(15, 158);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(34, 13);
            this.lblUnits.TabIndex = 3;
            this.lblUnits.Text = "Units:";
            // 
            // txtUnits
            // 
            this.txtUnits.Location = new System.Drawing.Point(23, 174);
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Size = new System.Drawing.Size(150, 20);
            this.txtUnits.TabIndex = 3;
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(15, 207);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 4;
            this.lblDecimal.Text = "Decimal:";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(23, 223);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 4;
            // 
            // frmRowSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.txtUnits);
            this.Controls.Add(this.groupBoxOption);
            this.Controls.Add(this.lblParameterCode);
            this.Controls.Add(this.txtParameterCode);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblRow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmRowSetup";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRowSetup";
            this.groupBoxOption.ResumeLayout(false);
            this.groupBoxOption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.Label lblRow;
        private System.Windows.Forms.Label lblLocationParameter;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblParameterName;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtParameterName;
        private System.Windows.Forms.GroupBox groupBoxOption;
        private System.Windows.Forms.TextBox txtStageCode;
        private System.Windows.Forms.TextBox txtParameterCode;
        private System.Windows.Forms.Label lblStageCode;
        private System.Windows.Forms.Label lblParameterCode;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.TextBox txtUnits;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
	}
}
