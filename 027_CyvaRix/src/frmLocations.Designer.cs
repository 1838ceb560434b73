namespace CyvaRix
{
	partial class frmLocations
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLia.ZendeLiaTextBox atbLocation;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.TextBox txtLocID1;
        private System.Windows.Forms.Label lblLocID1;
        private System.Windows.Forms.TextBox txtLocID2;
        private System.Windows.Forms.Label lblLocID2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
		
		private void InitializeComponent()
		{
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocation = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.txtLocID1 = new System.Windows.Forms.TextBox();
            this.lblLocID1 = new System.Windows.Forms.Label();
            this.txtLocID2 = new System.Windows.Forms.TextBox();
            this.lblLocID2 = new System.Windows.Forms.Label();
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
            // atbLocation
            // 
            this.atbLocation.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocation.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocation.Location = new System.Drawing.Point(20, 91);
            this.atbLocation.Name = "atbLocation";
            this.atbLocation.ReadOnly = true;
            this.atbLocation.Size = new System.Drawing.Size(250, 20);
            this.atbLocation.TabIndex = 1;
            this.atbLocation.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 75);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(86, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location:";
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
            // txtLocID1
            // 
            this.txtLocID1.Location = new System.Drawing.Point(20, 150);
            this.txtLocID1.Name = "txtLocID1";
            this.txtLocID1.Size = new System.Drawing.Size(206, 20);
            this.txtLocID1.TabIndex = 2;
            // 
            // lblLocID1
            // 
            this.lblLocID1.AutoSize = true;
            this.lblLocID1.Location = new System.Drawing.Point(12, 134);
            this.lblLocID1.Name = "lblLocID1";
            this.lblLocID1.Size = new System.Drawing.Size(163, 13);
            this.lblLocID1.TabIndex = 2;
            this.lblLocID1.Text = "Location ID 1 (Loc, EP, or Plant):";
            // 
            // txtLocID2
            // 
            this.txtLocID2.Location = new System.Drawing.Point(20, 199);
            this.txtLocID2.Name = "txtLocID2";
            this.txtLocID2.Size = new System.Drawing.Size(206, 20);
            this.txtLocID2.TabIndex = 5;
            // 
            // lblLocID2
            // 
            this.lblLocID2.AutoSize = true;
            this.lblLocID2.Location = new System.Drawing.Point(12, 183);
            this.lblLocID2.Name = "lblLocID2";
            this.lblLocID2.Size = new System.Drawing.Size(153, 13);
            this.lblLocID2.TabIndex = 6;
            this.lblLocID2.Text = "Location ID 2 (Individual Filter):";
            // 
            // frmLocations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtLocID2);
            this.Controls.Add(this.lblLocID2);
            this.Controls.Add(this.txtLocID1);
            this.Controls.Add(this.lblLocID1);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocation);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmLocations";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLocations";
            this.ResumeLayout(false);
            this.PerformLayout();
            }
        }
}
