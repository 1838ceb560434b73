using ZendeLia;

namespace CyvaRix
{
	partial class frmColumnGeneral10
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblColumn = new System.Windows.Forms.Label();
			this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
			this.lblLocationParameter = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
			this.lblHeader2 = new System.Windows.Forms.Label();
			this.txtHeader2 = new System.Windows.Forms.TextBox();
			this.lblSmHeader = new System.Windows.Forms.Label();
			this.txtSmHeader = new System.Windows.Forms.TextBox();
			this.txtHeader1 = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.lblHeader1 = new System.Windows.Forms.Label();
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
			this.btnReset.TabIndex = 5;
			this.btnReset.Text = "Reset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// lblHeader2
			// 
			this.lblHeader2.AutoSize = true;
			this.lblHeader2.Location = new System.Drawing.Point(12, 213);
			this.lblHeader2.Name = "lblHeader2";
			this.lblHeader2.Size = new System.Drawing.Size(45, 13);
			this.lblHeader2.TabIndex = 3;
			this.lblHeader2.Text = "Header:";
			// 
			// txtHeader2
			// 
			this.txtHeader2.Location = new System.Drawing.Point(20, 229);
			this.txtHeader2.Name = "txtHeader2";
			this.txtHeader2.ReadOnly = true;
			this.txtHeader2.Size = new System.Drawing.Size(225, 20);
			this.txtHeader2.TabIndex = 3;
			this.txtHeader2.TabStop = false;
			// 
			// lblSmHeader
			// 
			this.lblSmHeader.AutoSize = true;
			this.lblSmHeader.Location = new System.Drawing.Point(12, 272);
			this.lblSmHeader.Name = "lblSmHeader";
			this.lblSmHeader.Size = new System.Drawing.Size(45, 13);
			this.lblSmHeader.TabIndex = 4;
			this.lblSmHeader.Text = "Header:";
			// 
			// txtSmHeader
			// 
			this.txtSmHeader.Location = new System.Drawing.Point(20, 288);
			this.txtSmHeader.Name = "txtSmHeader";
			this.txtSmHeader.Size = new System.Drawing.Size(130, 20);
			this.txtSmHeader.TabIndex = 4;
			// 
			// txtHeader1
			// 
			this.txtHeader1.AcceptsReturn = true;
			this.txtHeader1.Location = new System.Drawing.Point(20, 150);
			this.txtHeader1.MaxLines = 2;
			this.txtHeader1.Multiline = true;
			this.txtHeader1.Name = "txtHeader1";
			this.txtHeader1.ReadOnly = true;
			this.txtHeader1.Size = new System.Drawing.Size(225, 40);
			this.txtHeader1.TabIndex = 2;
			this.txtHeader1.TabStop = false;
			// 
			// lblHeader1
			// 
			this.lblHeader1.AutoSize = true;
			this.lblHeader1.Location = new System.Drawing.Point(12, 134);
			this.lblHeader1.Name = "lblHeader1";
			this.lblHeader1.Size = new System.Drawing.Size(45, 13);
			this.lblHeader1.TabIndex = 2;
			this.lblHeader1.Text = "Header:";
			// 
			// frmColumnGeneral10
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.lblHeader2);
			this.Controls.Add(this.txtHeader2);
			this.Controls.Add(this.lblSmHeader);
			this.Controls.Add(this.txtSmHeader);
			this.Controls.Add(this.txtHeader1);
			this.Controls.Add(this.lblHeader1);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.lblLocationParameter);
			this.Controls.Add(this.atbLocationParameter);
			this.Controls.Add(this.lblColumn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmColumnGeneral10";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral10";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.Label lblColumn;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Label lblHeader2;
		private System.Windows.Forms.TextBox txtHeader2;
		private System.Windows.Forms.Label lblSmHeader;
		private System.Windows.Forms.TextBox txtSmHeader;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader1;
		private System.Windows.Forms.Label lblHeader1;

	}
}
