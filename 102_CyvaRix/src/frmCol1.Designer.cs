namespace CyvaRix
{
	partial class frmCol1
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblColumn = new System.Windows.Forms.Label();
			this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
			this.lblLocationParameter = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbDirect = new System.Windows.Forms.RadioButton();
			this.rbSlowSand = new System.Windows.Forms.RadioButton();
			this.rbDE = new System.Windows.Forms.RadioButton();
			this.rbOther = new System.Windows.Forms.RadioButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblColumn
			// 
			this.lblColumn.AutoSize = true;
			this.lblColumn.Location = new System.Drawing.Point(12, 9);
			this.lblColumn.Name = "lblColumn";
			this.lblColumn.Size = new System.Drawing.Size(55, 13);
			this.lblColumn.TabIndex = 0;
			this.lblColumn.Text = "Parameter";
			// 
			// atbLocationParameter
			// 
			this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbLocationParameter.Location = new System.Drawing.Point(20, 91);
			this.atbLocationParameter.Name = "atbLocationParameter";
			this.atbLocationParameter.ReadOnly = true;
			this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
			this.atbLocationParameter.TabIndex = 1;
			this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
			// 
			// lblLocationParameter
			// 
			this.lblLocationParameter.AutoSize = true;
			this.lblLocationParameter.Location = new System.Drawing.Point(12, 75);
			this.lblLocationParameter.Name = "lblLocationParameter";
			this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
			this.lblLocationParameter.TabIndex = 1;
			this.lblLocationParameter.Text = "Facility:Location Parameter:";
			// 
			// btnReset
			// 
			this.btnReset.Location = new System.Drawing.Point(305, 37);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(55, 23);
			this.btnReset.TabIndex = 4;
			this.btnReset.Text = "Reset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbOther);
			this.groupBox1.Controls.Add(this.rbDE);
			this.groupBox1.Controls.Add(this.rbSlowSand);
			this.groupBox1.Controls.Add(this.rbDirect);
			this.groupBox1.Location = new System.Drawing.Point(15, 136);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(185, 100);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Filtration Type";
			// 
			// rbDirect
			// 
			this.rbDirect.AutoSize = true;
			this.rbDirect.Location = new System.Drawing.Point(7, 20);
			this.rbDirect.Name = "rbDirect";
			this.rbDirect.Size = new System.Drawing.Size(130, 17);
			this.rbDirect.TabIndex = 0;
			this.rbDirect.TabStop = true;
			this.rbDirect.Text = "Direct or Conventional";
			this.rbDirect.UseVisualStyleBackColor = true;
			// 
			// rbSlowSand
			// 
			this.rbSlowSand.AutoSize = true;
			this.rbSlowSand.Location = new System.Drawing.Point(7, 38);
			this.rbSlowSand.Name = "rbSlowSand";
			this.rbSlowSand.Size = new System.Drawing.Size(76, 17);
			this.rbSlowSand.TabIndex = 1;
			this.rbSlowSand.TabStop = true;
			this.rbSlowSand.Text = "Slow Sand";
			this.rbSlowSand.UseVisualStyleBackColor = true;
			// 
			// rbDE
			// 
			this.rbDE.AutoSize = true;
			this.rbDE.Location = new System.Drawing.Point(7, 56);
			this.rbDE.Name = "rbDE";
			this.rbDE.Size = new System.Drawing.Size(121, 17);
			this.rbDE.TabIndex = 2;
			this.rbDE.TabStop = true;
			this.rbDE.Text = "Diatomaceous Earth";
			this.rbDE.UseVisualStyleBackColor = true;
			// 
			// rbOther
			// 
			this.rbOther.AutoSize = true;
			this.rbOther.Location = new System.Drawing.Point(7, 74);
			this.rbOther.Name = "rbOther";
			this.rbOther.Size = new System.Drawing.Size(51, 17);
			this.rbOther.TabIndex = 3;
			this.rbOther.TabStop = true;
			this.rbOther.Text = "Other";
			this.rbOther.UseVisualStyleBackColor = true;
			// 
			// frmCol1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.lblLocationParameter);
			this.Controls.Add(this.atbLocationParameter);
			this.Controls.Add(this.lblColumn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmCol1";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral1";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblColumn;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rbOther;
		private System.Windows.Forms.RadioButton rbDE;
		private System.Windows.Forms.RadioButton rbSlowSand;
		private System.Windows.Forms.RadioButton rbDirect;
	}
}
