namespace CyvaRix
{
    partial class frmAdditiveTesting
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtManufacturer;
        private System.Windows.Forms.Label lblManufacturer;
        private System.Windows.Forms.GroupBox Additive;
        private System.Windows.Forms.Label lblStandard60;
        private System.Windows.Forms.CheckBox chkbxANSI60Approved;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkbxElectrode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtInstrument;
        private System.Windows.Forms.CheckBox chkbxSPADNS;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
               components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtManufacturer = new System.Windows.Forms.TextBox();
            lblManufacturer = new System.Windows.Forms.Label();
            this.Additive = new System.Windows.Forms.GroupBox();
            this.lblStandard60 = new System.Windows.Forms.Label();
            this.chkbxANSI60Approved = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkbxSPADNS = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkbxElectrode = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtInstrument = new System.Windows.Forms.TextBox();
            this.Additive.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(206, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Fluoride Additive && Testing And Monitoring";
            // 
            // txtManufacturer
            // 
            this.txtManufacturer.Location = new System.Drawing.Point(14, 32);
            this.txtManufacturer.Name = "txtManufacturer";
            this.txtManufacturer.Size = new System.Drawing.Size(266, 20);
            this.txtManufacturer.TabIndex = 1;
            this.txtManufacturer.TextChanged += new System.EventHandler(this.OnUpdate);
            // 
            // lblManufacturer
            // 
            this.lblManufacturer.AutoSize = true;
            this.lblManufacturer.Location = new System.Drawing.Point(6, 16);
            this.lblManufacturer.Name = "lblManufacturer";
            this.lblManufacturer.Size = new System.Drawing.Size(73, 13);
            this.lblManufacturer.TabIndex = 0;
            this.lblManufacturer.Text = "Manufacturer:";
            // 
            // Additive
            // 
            this.Additive.Controls.Add(this.lblStandard60);
            this.Additive.Controls.Add(this.chkbxANSI60Approved);
            this.Additive.Controls.Add(this.lblManufacturer);
            this.Additive.Controls.Add(this.txtManufacturer);
            this.Additive.Location = new System.Drawing.Point(15, 45);
            this.Additive.Name = "Additive";
            this.Additive.Size = new System.Drawing.Size(295, 86);
            this.Additive.TabIndex = 1;
            this.Additive.TabStop = false;
            this.Additive.Text = "Fluoride Additive Data";
            // 
            // lblStandard60
            // 
            this.lblStandard60.AutoSize = true;
            this.lblStandard60.Location = new System.Drawing.Point(6, 60);
            this.lblStandard60.Name = "lblStandard60";
            this.lblStandard60.Size = new System.Drawing.Size(169, 13);
            this.lblStandard60.TabIndex = 2;
            this.lblStandard60.Text = "ANSI-NSF Standard 60 Approved ";
            // 
            // chkbxANSI60Approved
            // 
            this.chkbxANSI60Approved.AutoSize = true;
            this.chkbxANSI60Approved.Location = new System.Drawing.Point(236, 59);
            this.chkbxANSI60Approved.Name = "chkbxANSI60Approved";
            this.chkbxANSI60Approved.Size = new System.Drawing.Size(44, 17);
            this.chkbxANSI60Approved.TabIndex = 3;
            this.chkbxANSI60Approved.Text = "Yes";
            this.chkbxANSI60Approved.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkbxSPADNS);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.chkbxElectrode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtInstrument);
            this.groupBox1.Location = new System.Drawing.Point(15, 148);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(295, 86);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Testing and Monitoring";
            // 
            // chkbxSPADNS
            // 
            this.chkbxSPADNS.AutoSize = true;
            this.chkbxSPADNS.Location = new System.Drawing.Point(115, 59);
            this.chkbxSPADNS.Name = "chkbxSPADNS";
            this.chkbxSPADNS.Size = new System.Drawing.Size(70, 17);
            this.chkbxSPADNS.TabIndex = 3;
            this.chkbxSPADNS.Text = "SPADNS";
            this.chkbxSPADNS.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Method used: ";
            // 
            // chkbxElectrode
            // 
            this.chkbxElectrode.AutoSize = true;
            this.chkbxElectrode.Location = new System.Drawing.Point(209, 59);
            this.chkbxElectrode.Name = "chkbxElectrode";
            this.chkbxElectrode.Size = new System.Drawing.Size(71, 17);
            this.chkbxElectrode.TabIndex = 4;
            this.chkbxElectrode.Text = "Electrode";
            this.chkbxElectrode.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(226, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "*Instrument used in field testing (Make/Model):";
            // 
            // txtInstrument
            // 
            this.txtInstrument.Location = new System.Drawing.Point(14, 32);
            this.txtInstrument.Name = "txtInstrument";
            this.txtInstrument.Size = new System.Drawing.Size(266, 20);
            this.txtInstrument.TabIndex = 1;
            // 
            // frmAdditiveTesting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Additive);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmAdditiveTesting";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralProperties";
            this.Additive.ResumeLayout(false);
            this.Additive.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
