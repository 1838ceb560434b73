namespace CyvaRix
{
	partial class frmUnits2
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
			this.lblUnits = new System.Windows.Forms.Label();
			this.txtLocationParameter = new System.Windows.Forms.TextBox();
			this.lblDecimal = new System.Windows.Forms.Label();
			this.grpbxUnits = new System.Windows.Forms.GroupBox();
			this.cmbUnits = new System.Windows.Forms.ComboBox();
			this.txtUnits = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
			this.grpbxUnits.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
			this.SuspendLayout();
			// 
			// lblUnits
			// 
			this.lblUnits.AutoSize = true;
			this.lblUnits.Location = new System.Drawing.Point(12, 9);
			this.lblUnits.Name = "lblUnits";
			this.lblUnits.Size = new System.Drawing.Size(31, 13);
			this.lblUnits.TabIndex = 0;
			this.lblUnits.Text = "Units";
			// 
			// txtLocationParameter
			// 
			this.txtLocationParameter.Location = new System.Drawing.Point(15, 40);
			this.txtLocationParameter.Name = "txtLocationParameter";
			this.txtLocationParameter.ReadOnly = true;
			this.txtLocationParameter.Size = new System.Drawing.Size(345, 20);
			this.txtLocationParameter.TabIndex = 1;
			this.txtLocationParameter.TabStop = false;
			// 
			// lblDecimal
			// 
			this.lblDecimal.AutoSize = true;
			this.lblDecimal.Location = new System.Drawing.Point(15, 75);
			this.lblDecimal.Name = "lblDecimal";
			this.lblDecimal.Size = new System.Drawing.Size(48, 13);
			this.lblDecimal.TabIndex = 2;
			this.lblDecimal.Text = "Decimal:";
			// 
			// grpbxUnits
			// 
			this.grpbxUnits.Controls.Add(this.cmbUnits);
			this.grpbxUnits.Controls.Add(this.txtUnits);
			this.grpbxUnits.Location = new System.Drawing.Point(124, 75);
			this.grpbxUnits.Name = "grpbxUnits";
			this.grpbxUnits.Size = new System.Drawing.Size(105, 112);
			this.grpbxUnits.TabIndex = 3;
			this.grpbxUnits.TabStop = false;
			this.grpbxUnits.Text = "Units";
			// 
			// cmbUnits
			// 
			this.cmbUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbUnits.DropDownWidth = 150;
			this.cmbUnits.FormattingEnabled = true;
			this.cmbUnits.Location = new System.Drawing.Point(75, 19);
			this.cmbUnits.Name = "cmbUnits";
			this.cmbUnits.Size = new System.Drawing.Size(17, 21);
			this.cmbUnits.TabIndex = 2;
			this.cmbUnits.SelectedIndexChanged += new System.EventHandler(this.cmbUnits_SelectedIndexChanged);
			// 
			// txtUnits
			// 
			this.txtUnits.Location = new System.Drawing.Point(14, 19);
			this.txtUnits.MaxLines = 4;
			this.txtUnits.Multiline = true;
			this.txtUnits.Name = "txtUnits";
			this.txtUnits.Size = new System.Drawing.Size(60, 80);
			this.txtUnits.TabIndex = 1;
			// 
			// nupdnDecimal
			// 
			this.nupdnDecimal.Location = new System.Drawing.Point(23, 91);
			this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nupdnDecimal.Name = "nupdnDecimal";
			this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnDecimal.TabIndex = 3;
			// 
			// frmUnits2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.nupdnDecimal);
			this.Controls.Add(this.grpbxUnits);
			this.Controls.Add(this.lblUnits);
			this.Controls.Add(this.txtLocationParameter);
			this.Controls.Add(this.lblDecimal);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmUnits2";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmUnits2";
			this.grpbxUnits.ResumeLayout(false);
			this.grpbxUnits.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblUnits;
		private System.Windows.Forms.TextBox txtLocationParameter;
		private System.Windows.Forms.Label lblDecimal;
		private System.Windows.Forms.GroupBox grpbxUnits;
		private System.Windows.Forms.ComboBox cmbUnits;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtUnits;
		private System.Windows.Forms.NumericUpDown nupdnDecimal;
	}
}
