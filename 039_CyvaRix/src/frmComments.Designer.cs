namespace CyvaRix
{
	partial class frmComments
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
			this.lblComments = new System.Windows.Forms.Label();
			this.txtComments = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.SuspendLayout();
			// 
			// lblComments
			// 
			this.lblComments.AutoSize = true;
			this.lblComments.Location = new System.Drawing.Point(12, 9);
			this.lblComments.Name = "lblComments";
			this.lblComments.Size = new System.Drawing.Size(56, 13);
			this.lblComments.TabIndex = 0;
			this.lblComments.Text = "Comments";
			// 
			// txtComments
			// 
			this.txtComments.Location = new System.Drawing.Point(15, 50);
			this.txtComments.MaxLines = 4;
			this.txtComments.Multiline = true;
			this.txtComments.Name = "txtComments";
			this.txtComments.Size = new System.Drawing.Size(345, 60);
			this.txtComments.TabIndex = 1;
			// 
			// frmComments
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.txtComments);
			this.Controls.Add(this.lblComments);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmComments";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmComments";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblComments;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtComments;
	}
}
