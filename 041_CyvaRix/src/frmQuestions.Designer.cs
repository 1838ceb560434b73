namespace CyvaRix
{
	partial class frmQuestions
	{
		// private variables
		private System.ComponentModel.IContainer components = null;

		// override
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// designer generated code
		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblExceedHeader = new System.Windows.Forms.Label();
			this.lblQuestion2 = new System.Windows.Forms.Label();
			this.lblQuestion3 = new System.Windows.Forms.Label();
			this.lblQuestion4 = new System.Windows.Forms.Label();
			this.lblQuestion5 = new System.Windows.Forms.Label();
			this.lblQuestion1 = new System.Windows.Forms.Label();
			this.rdoQ1No = new System.Windows.Forms.RadioButton();
			this.rdoQ1Yes = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.rdoQ2Yes = new System.Windows.Forms.RadioButton();
			this.rdoQ2No = new System.Windows.Forms.RadioButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.rdoQ3Yes = new System.Windows.Forms.RadioButton();
			this.rdoQ3No = new System.Windows.Forms.RadioButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.rdoQ4Yes = new System.Windows.Forms.RadioButton();
			this.rdoQ4No = new System.Windows.Forms.RadioButton();
			this.panel5 = new System.Windows.Forms.Panel();
			this.rdoQ5Yes = new System.Windows.Forms.RadioButton();
			this.rdoQ5No = new System.Windows.Forms.RadioButton();
			this.rdoQ3NA = new System.Windows.Forms.RadioButton();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Location = new System.Drawing.Point(12, 9);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(171, 13);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Filtered water turbidity exceedance";
			// 
			// lblExceedHeader
			// 
			this.lblExceedHeader.AutoSize = true;
			this.lblExceedHeader.Location = new System.Drawing.Point(12, 124);
			this.lblExceedHeader.Name = "lblExceedHeader";
			this.lblExceedHeader.Size = new System.Drawing.Size(284, 13);
			this.lblExceedHeader.TabIndex = 1;
			this.lblExceedHeader.Text = "Did the filtered water turbidity in any individual filter exceed:";
			// 
			// lblQuestion2
			// 
			this.lblQuestion2.AutoSize = true;
			this.lblQuestion2.Location = new System.Drawing.Point(22, 149);
			this.lblQuestion2.Name = "lblQuestion2";
			this.lblQuestion2.Size = new System.Drawing.Size(335, 13);
			this.lblQuestion2.TabIndex = 2;
			this.lblQuestion2.Text = "(1)  1.0 NTU in 2 consecutive measurements taken 15 minutes apart?";
			// 
			// lblQuestion3
			// 
			this.lblQuestion3.AutoSize = true;
			this.lblQuestion3.Location = new System.Drawing.Point(22, 199);
			this.lblQuestion3.Name = "lblQuestion3";
			this.lblQuestion3.Size = new System.Drawing.Size(319, 39);
			this.lblQuestion3.TabIndex = 5;
			this.lblQuestion3.Text = "(2)  0.5 NTU in 2 consecutive measurements at the end of 4 hours\r\n      of operation after backwashing or taking off-line (for systems\r\n      serving 10,000 persons or more)?";
			// 
			// lblQuestion4
			// 
			this.lblQuestion4.AutoSize = true;
			this.lblQuestion4.Location = new System.Drawing.Point(22, 275);
			this.lblQuestion4.Name = "lblQuestion4";
			this.lblQuestion4.Size = new System.Drawing.Size(329, 39);
			this.lblQuestion4.TabIndex = 8;
			this.lblQuestion4.Text = "(3)  1.0 NTU in 2 consecutive measurements (15 minutes apart) for 3\r\n      consecutive months? - Failure #1 above happening in the same\r\n      filter in 3 consecutive months";
			// 
			// lblQuestion5
			// 
			this.lblQuestion5.AutoSize = true;
			this.lblQuestion5.Location = new System.Drawing.Point(22, 351);
			this.lblQuestion5.Name = "lblQuestion5";
			this.lblQuestion5.Size = new System.Drawing.Size(303, 26);
			this.lblQuestion5.TabIndex = 11;
			this.lblQuestion5.Text = "(4)  2.0 NTU in 2 consecutive measurements for 2 consecutive\r\n      months?  (in the same individual filter)";
			// 
			// lblQuestion1
			// 
			this.lblQuestion1.AutoSize = true;
			this.lblQuestion1.Location = new System.Drawing.Point(12, 50);
			this.lblQuestion1.Name = "lblQuestion1";
			this.lblQuestion1.Size = new System.Drawing.Size(307, 26);
			this.lblQuestion1.TabIndex = 22;
			this.lblQuestion1.Text = "Did you monitor the effluent turbidity of each individual filter on a\r\ncontinuous basis?";
			// 
			// rdoQ1No
			// 
			this.rdoQ1No.AutoSize = true;
			this.rdoQ1No.Location = new System.Drawing.Point(52, 3);
			this.rdoQ1No.Name = "rdoQ1No";
			this.rdoQ1No.Size = new System.Drawing.Size(39, 17);
			this.rdoQ1No.TabIndex = 24;
			this.rdoQ1No.TabStop = true;
			this.rdoQ1No.Text = "No";
			this.rdoQ1No.UseVisualStyleBackColor = true;
			// 
			// rdoQ1Yes
			// 
			this.rdoQ1Yes.AutoSize = true;
			this.rdoQ1Yes.Location = new System.Drawing.Point(3, 3);
			this.rdoQ1Yes.Name = "rdoQ1Yes";
			this.rdoQ1Yes.Size = new System.Drawing.Size(43, 17);
			this.rdoQ1Yes.TabIndex = 23;
			this.rdoQ1Yes.TabStop = true;
			this.rdoQ1Yes.Text = "Yes";
			this.rdoQ1Yes.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.rdoQ1Yes);
			this.panel1.Controls.Add(this.rdoQ1No);
			this.panel1.Location = new System.Drawing.Point(25, 79);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(100, 24);
			this.panel1.TabIndex = 25;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.rdoQ2Yes);
			this.panel2.Controls.Add(this.rdoQ2No);
			this.panel2.Location = new System.Drawing.Point(45, 167);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(100, 24);
			this.panel2.TabIndex = 26;
			// 
			// rdoQ2Yes
			// 
			this.rdoQ2Yes.AutoSize = true;
			this.rdoQ2Yes.Location = new System.Drawing.Point(3, 3);
			this.rdoQ2Yes.Name = "rdoQ2Yes";
			this.rdoQ2Yes.Size = new System.Drawing.Size(43, 17);
			this.rdoQ2Yes.TabIndex = 23;
			this.rdoQ2Yes.TabStop = true;
			this.rdoQ2Yes.Text = "Yes";
			this.rdoQ2Yes.UseVisualStyleBackColor = true;
			// 
			// rdoQ2No
			// 
			this.rdoQ2No.AutoSize = true;
			this.rdoQ2No.Location = new System.Drawing.Point(52, 3);
			this.rdoQ2No.Name = "rdoQ2No";
			this.rdoQ2No.Size = new System.Drawing.Size(39, 17);
			this.rdoQ2No.TabIndex = 24;
			this.rdoQ2No.TabStop = true;
			this.rdoQ2No.Text = "No";
			this.rdoQ2No.UseVisualStyleBackColor = true;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.rdoQ3NA);
			this.panel3.Controls.Add(this.rdoQ3Yes);
			this.panel3.Controls.Add(this.rdoQ3No);
			this.panel3.Location = new System.Drawing.Point(45, 243);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(155, 24);
			this.panel3.TabIndex = 27;
			// 
			// rdoQ3Yes
			// 
			this.rdoQ3Yes.AutoSize = true;
			this.rdoQ3Yes.Location = new System.Drawing.Point(3, 3);
			this.rdoQ3Yes.Name = "rdoQ3Yes";
			this.rdoQ3Yes.Size = new System.Drawing.Size(43, 17);
			this.rdoQ3Yes.TabIndex = 23;
			this.rdoQ3Yes.TabStop = true;
			this.rdoQ3Yes.Text = "Yes";
			this.rdoQ3Yes.UseVisualStyleBackColor = true;
			// 
			// rdoQ3No
			// 
			this.rdoQ3No.AutoSize = true;
			this.rdoQ3No.Location = new System.Drawing.Point(52, 3);
			this.rdoQ3No.Name = "rdoQ3No";
			this.rdoQ3No.Size = new System.Drawing.Size(39, 17);
			this.rdoQ3No.TabIndex = 24;
			this.rdoQ3No.TabStop = true;
			this.rdoQ3No.Text = "No";
			this.rdoQ3No.UseVisualStyleBackColor = true;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.rdoQ4Yes);
			this.panel4.Controls.Add(this.rdoQ4No);
			this.panel4.Location = new System.Drawing.Point(45, 319);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(100, 24);
			this.panel4.TabIndex = 27;
			// 
			// rdoQ4Yes
			// 
			this.rdoQ4Yes.AutoSize = true;
			this.rdoQ4Yes.Location = new System.Drawing.Point(3, 3);
			this.rdoQ4Yes.Name = "rdoQ4Yes";
			this.rdoQ4Yes.Size = new System.Drawing.Size(43, 17);
			this.rdoQ4Yes.TabIndex = 23;
			this.rdoQ4Yes.TabStop = true;
			this.rdoQ4Yes.Text = "Yes";
			this.rdoQ4Yes.UseVisualStyleBackColor = true;
			// 
			// rdoQ4No
			// 
			this.rdoQ4No.AutoSize = true;
			this.rdoQ4No.Location = new System.Drawing.Point(52, 3);
			this.rdoQ4No.Name = "rdoQ4No";
			this.rdoQ4No.Size = new System.Drawing.Size(39, 17);
			this.rdoQ4No.TabIndex = 24;
			this.rdoQ4No.TabStop = true;
			this.rdoQ4No.Text = "No";
			this.rdoQ4No.UseVisualStyleBackColor = true;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.rdoQ5Yes);
			this.panel5.Controls.Add(this.rdoQ5No);
			this.panel5.Location = new System.Drawing.Point(45, 382);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(100, 24);
			this.panel5.TabIndex = 27;
			// 
			// rdoQ5Yes
			// 
			this.rdoQ5Yes.AutoSize = true;
			this.rdoQ5Yes.Location = new System.Drawing.Point(3, 3);
			this.rdoQ5Yes.Name = "rdoQ5Yes";
			this.rdoQ5Yes.Size = new System.Drawing.Size(43, 17);
			this.rdoQ5Yes.TabIndex = 23;
			this.rdoQ5Yes.TabStop = true;
			this.rdoQ5Yes.Text = "Yes";
			this.rdoQ5Yes.UseVisualStyleBackColor = true;
			// 
			// rdoQ5No
			// 
			this.rdoQ5No.AutoSize = true;
			this.rdoQ5No.Location = new System.Drawing.Point(52, 3);
			this.rdoQ5No.Name = "rdoQ5No";
			this.rdoQ5No.Size = new System.Drawing.Size(39, 17);
			this.rdoQ5No.TabIndex = 24;
			this.rdoQ5No.TabStop = true;
			this.rdoQ5No.Text = "No";
			this.rdoQ5No.UseVisualStyleBackColor = true;
			// 
			// rdoQ3NA
			// 
			this.rdoQ3NA.AutoSize = true;
			this.rdoQ3NA.Location = new System.Drawing.Point(97, 3);
			this.rdoQ3NA.Name = "rdoQ3NA";
			this.rdoQ3NA.Size = new System.Drawing.Size(45, 17);
			this.rdoQ3NA.TabIndex = 25;
			this.rdoQ3NA.TabStop = true;
			this.rdoQ3NA.Text = "N/A";
			this.rdoQ3NA.UseVisualStyleBackColor = true;
			// 
			// frmQuestions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblQuestion1);
			this.Controls.Add(this.lblQuestion5);
			this.Controls.Add(this.lblQuestion4);
			this.Controls.Add(this.lblQuestion3);
			this.Controls.Add(this.lblQuestion2);
			this.Controls.Add(this.lblExceedHeader);
			this.Controls.Add(this.lblTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmQuestions";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmLimits";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblExceedHeader;
		private System.Windows.Forms.Label lblQuestion2;
		private System.Windows.Forms.Label lblQuestion3;
		private System.Windows.Forms.Label lblQuestion4;
		private System.Windows.Forms.Label lblQuestion5;
		private System.Windows.Forms.Label lblQuestion1;
		private System.Windows.Forms.RadioButton rdoQ1No;
		private System.Windows.Forms.RadioButton rdoQ1Yes;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton rdoQ2Yes;
		private System.Windows.Forms.RadioButton rdoQ2No;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.RadioButton rdoQ3Yes;
		private System.Windows.Forms.RadioButton rdoQ3No;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.RadioButton rdoQ4Yes;
		private System.Windows.Forms.RadioButton rdoQ4No;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.RadioButton rdoQ5Yes;
		private System.Windows.Forms.RadioButton rdoQ5No;
		private System.Windows.Forms.RadioButton rdoQ3NA;

	}
}
