namespace CyvaRix
{
    partial class frmTreatment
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
			this.lblDischarge = new System.Windows.Forms.Label();
			this.txtCapacity = new System.Windows.Forms.TextBox();
			this.lblCapacity = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.atbHeadLoss = new ZendeLia.ZendeLiaTextBox();
			this.lblHeadLoss = new System.Windows.Forms.Label();
			this.atbFilterRun = new ZendeLia.ZendeLiaTextBox();
			this.lblFilterRun = new System.Windows.Forms.Label();
			this.atbTreatment = new ZendeLia.ZendeLiaTextBox();
			this.lblTreatment = new System.Windows.Forms.Label();
			this.atbFilterRate = new ZendeLia.ZendeLiaTextBox();
			this.lblFilterRate = new System.Windows.Forms.Label();
			this.atbWashWater = new ZendeLia.ZendeLiaTextBox();
			this.lblWashWater = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblDischarge
			// 
			this.lblDischarge.AutoSize = true;
			this.lblDischarge.Location = new System.Drawing.Point( 12, 9 );
			this.lblDischarge.Name = "lblDischarge";
			this.lblDischarge.Size = new System.Drawing.Size( 55, 13 );
			this.lblDischarge.TabIndex = 0;
			this.lblDischarge.Text = "Discharge";
			// 
			// txtCapacity
			// 
			this.txtCapacity.AcceptsReturn = true;
			this.txtCapacity.Location = new System.Drawing.Point( 26, 65 );
			this.txtCapacity.Name = "txtCapacity";
			this.txtCapacity.Size = new System.Drawing.Size( 76, 20 );
			this.txtCapacity.TabIndex = 1;
			// 
			// lblCapacity
			// 
			this.lblCapacity.AutoSize = true;
			this.lblCapacity.Location = new System.Drawing.Point( 18, 49 );
			this.lblCapacity.Name = "lblCapacity";
			this.lblCapacity.Size = new System.Drawing.Size( 159, 13 );
			this.lblCapacity.TabIndex = 1;
			this.lblCapacity.Text = "Approved Rated Plant Capacity:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add( this.atbWashWater );
			this.groupBox1.Controls.Add( this.lblWashWater );
			this.groupBox1.Controls.Add( this.atbFilterRate );
			this.groupBox1.Controls.Add( this.lblFilterRate );
			this.groupBox1.Controls.Add( this.atbHeadLoss );
			this.groupBox1.Controls.Add( this.lblHeadLoss );
			this.groupBox1.Controls.Add( this.atbFilterRun );
			this.groupBox1.Controls.Add( this.lblFilterRun );
			this.groupBox1.Controls.Add( this.atbTreatment );
			this.groupBox1.Controls.Add( this.lblTreatment );
			this.groupBox1.Location = new System.Drawing.Point( 12, 122 );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size( 348, 285 );
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Facility:Location:Parameter:";
			// 
			// atbHeadLoss
			// 
			this.atbHeadLoss.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbHeadLoss.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbHeadLoss.Location = new System.Drawing.Point( 14, 150 );
			this.atbHeadLoss.Name = "atbHeadLoss";
			this.atbHeadLoss.ReadOnly = true;
			this.atbHeadLoss.Size = new System.Drawing.Size( 320, 20 );
			this.atbHeadLoss.TabIndex = 11;
			this.atbHeadLoss.OnButtonClick += new System.EventHandler( this.atbLocationParameter_OnButtonClick );
			// 
			// lblHeadLoss
			// 
			this.lblHeadLoss.AutoSize = true;
			this.lblHeadLoss.Location = new System.Drawing.Point( 6, 134 );
			this.lblHeadLoss.Name = "lblHeadLoss";
			this.lblHeadLoss.Size = new System.Drawing.Size( 61, 13 );
			this.lblHeadLoss.TabIndex = 12;
			this.lblHeadLoss.Text = "Head Loss:";
			// 
			// atbFilterRun
			// 
			this.atbFilterRun.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbFilterRun.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbFilterRun.Location = new System.Drawing.Point( 14, 101 );
			this.atbFilterRun.Name = "atbFilterRun";
			this.atbFilterRun.ReadOnly = true;
			this.atbFilterRun.Size = new System.Drawing.Size( 320, 20 );
			this.atbFilterRun.TabIndex = 7;
			this.atbFilterRun.OnButtonClick += new System.EventHandler( this.atbLocationParameter_OnButtonClick );
			// 
			// lblFilterRun
			// 
			this.lblFilterRun.AutoSize = true;
			this.lblFilterRun.Location = new System.Drawing.Point( 6, 85 );
			this.lblFilterRun.Name = "lblFilterRun";
			this.lblFilterRun.Size = new System.Drawing.Size( 86, 13 );
			this.lblFilterRun.TabIndex = 8;
			this.lblFilterRun.Text = "Filter Run Hours:";
			// 
			// atbTreatment
			// 
			this.atbTreatment.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbTreatment.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbTreatment.Location = new System.Drawing.Point( 14, 52 );
			this.atbTreatment.Name = "atbTreatment";
			this.atbTreatment.ReadOnly = true;
			this.atbTreatment.Size = new System.Drawing.Size( 320, 20 );
			this.atbTreatment.TabIndex = 3;
			this.atbTreatment.OnButtonClick += new System.EventHandler( this.atbLocationParameter_OnButtonClick );
			// 
			// lblTreatment
			// 
			this.lblTreatment.AutoSize = true;
			this.lblTreatment.Location = new System.Drawing.Point( 6, 36 );
			this.lblTreatment.Name = "lblTreatment";
			this.lblTreatment.Size = new System.Drawing.Size( 84, 13 );
			this.lblTreatment.TabIndex = 4;
			this.lblTreatment.Text = "Treatment Rate:";
			// 
			// atbFilterRate
			// 
			this.atbFilterRate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbFilterRate.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbFilterRate.Location = new System.Drawing.Point( 14, 199 );
			this.atbFilterRate.Name = "atbFilterRate";
			this.atbFilterRate.ReadOnly = true;
			this.atbFilterRate.Size = new System.Drawing.Size( 320, 20 );
			this.atbFilterRate.TabIndex = 13;
			this.atbFilterRate.OnButtonClick += new System.EventHandler( this.atbLocationParameter_OnButtonClick );
			// 
			// lblFilterRate
			// 
			this.lblFilterRate.AutoSize = true;
			this.lblFilterRate.Location = new System.Drawing.Point( 6, 183 );
			this.lblFilterRate.Name = "lblFilterRate";
			this.lblFilterRate.Size = new System.Drawing.Size( 75, 13 );
			this.lblFilterRate.TabIndex = 14;
			this.lblFilterRate.Text = "Filtration Rate:";
			// 
			// atbWashWater
			// 
			this.atbWashWater.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbWashWater.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbWashWater.Location = new System.Drawing.Point( 14, 248 );
			this.atbWashWater.Name = "atbWashWater";
			this.atbWashWater.ReadOnly = true;
			this.atbWashWater.Size = new System.Drawing.Size( 320, 20 );
			this.atbWashWater.TabIndex = 15;
			this.atbWashWater.OnButtonClick += new System.EventHandler( this.atbLocationParameter_OnButtonClick );
			// 
			// lblWashWater
			// 
			this.lblWashWater.AutoSize = true;
			this.lblWashWater.Location = new System.Drawing.Point( 6, 232 );
			this.lblWashWater.Name = "lblWashWater";
			this.lblWashWater.Size = new System.Drawing.Size( 70, 13 );
			this.lblWashWater.TabIndex = 16;
			this.lblWashWater.Text = "Wash Water:";
			// 
			// frmTreatment
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 372, 535 );
			this.ControlBox = false;
			this.Controls.Add( this.groupBox1 );
			this.Controls.Add( this.txtCapacity );
			this.Controls.Add( this.lblCapacity );
			this.Controls.Add( this.lblDischarge );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmTreatment";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmReporting";
			this.groupBox1.ResumeLayout( false );
			this.groupBox1.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();

		}

        #endregion
		private System.Windows.Forms.Label lblDischarge;
		private System.Windows.Forms.TextBox txtCapacity;
		private System.Windows.Forms.Label lblCapacity;
		private System.Windows.Forms.GroupBox groupBox1;
		private ZendeLia.ZendeLiaTextBox atbHeadLoss;
		private System.Windows.Forms.Label lblHeadLoss;
		private ZendeLia.ZendeLiaTextBox atbFilterRun;
		private System.Windows.Forms.Label lblFilterRun;
		private ZendeLia.ZendeLiaTextBox atbTreatment;
		private System.Windows.Forms.Label lblTreatment;
		private ZendeLia.ZendeLiaTextBox atbWashWater;
		private System.Windows.Forms.Label lblWashWater;
		private ZendeLia.ZendeLiaTextBox atbFilterRate;
		private System.Windows.Forms.Label lblFilterRate;
    }
}
