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
            this.lblReceivedFrom = new System.Windows.Forms.Label();
            this.nupdnReceivedFrom = new System.Windows.Forms.NumericUpDown();
            this.lblFacIDNumber = new System.Windows.Forms.Label();
            this.txtFacIDNumber = new System.Windows.Forms.TextBox();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.lblUnits = new System.Windows.Forms.Label();
            this.txtUnits = new System.Windows.Forms.TextBox();
            this.lblMonitoredLocation = new System.Windows.Forms.Label();
            this.txtMonitoredLocation = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnReceivedFrom)).BeginInit();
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
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Location = new System.Drawing.Point(23, 56);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.Size = new System.Drawing.Size(250, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblReceivedFrom
            // 
            this.lblReceivedFrom.AutoSize = true;
            this.lblReceivedFrom.Location = new System.Drawing.Point(15, 89);
            this.lblReceivedFrom.Name = "lblReceivedFrom";
            this.lblReceivedFrom.TabIndex = 2;
            this.lblReceivedFrom.Text = "Received From:";
            // 
            // nupdnReceivedFrom
            // 
            this.nupdnReceivedFrom.Location = new System.Drawing.Point(23, 105);
            this.nupdnReceivedFrom.Name = "nupdnReceivedFrom";
            this.nupdnReceivedFrom.Size = new System.Drawing.Size(40, 20);
            this.nupdnReceivedFrom.TabIndex = 2;
            // 
            // lblFacIDNumber
            // 
            this.lblFacIDNumber.AutoSize = true;
            this.lblFacIDNumber.Location = new System.Drawing.Point(15, 138);
            this.lblFacIDNumber.Name = "lblFacIDNumber";
            this.lblFacIDNumber.TabIndex = 3;
            this.lblFacIDNumber.Text = "Facility ID Number:";
            // 
            // txtFacIDNumber
            // 
            this.txtFacIDNumber.Location = new System.Drawing.Point(23, 154);
            this.txtFacIDNumber.Name = "txtFacIDNumber";
            this.txtFacIDNumber.Size = new System.Drawing.Size(150, 20);
            this.txtFacIDNumber.TabIndex = 3;
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(15, 187);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.TabIndex = 4;
            this.lblDecimal.Text = "Decimal:";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(23, 203);
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 4;
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(15, 236);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.TabIndex = 5;
            this.lblUnits.Text = "Units:";
            // 
            // txtUnits
            // 
            this.txtUnits.Location = new System.Drawing.Point(23, 252);
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Size = new System.Drawing.Size(150, 20);
            this.txtUnits.TabIndex = 5;
            // 
            // lblMonitoredLocation
            // 
            this.lblMonitoredLocation.AutoSize = true;
            this.lblMonitoredLocation.Location = new System.Drawing.Point(15, 285);
            this.lblMonitoredLocation.Name = "lblMonitoredLocation";
            this.lblMonitoredLocation.TabIndex = 6;
            this.lblMonitoredLocation.Text = "Monitored Location:";
            // 
            // txtMonitoredLocation
            // 
            this.txtMonitoredLocation.Location = new System.Drawing.Point(23, 301);
            this.txtMonitoredLocation.Name = "txtMonitoredLocation";
            this.txtMonitoredLocation.Size = new System.Drawing.Size(150, 20);
            this.txtMonitoredLocation.TabIndex = 6;
            // 
            // frmRowSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtMonitoredLocation);
            this.Controls.Add(this.lblMonitoredLocation);
            this.Controls.Add(this.txtUnits);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.txtFacIDNumber);
            this.Controls.Add(this.lblFacIDNumber);
            this.Controls.Add(this.nupdnReceivedFrom);
            this.Controls.Add(this.lblReceivedFrom);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblRow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmRowSetup";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRowSetup";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnReceivedFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRow;
        private System.Windows.Forms.Label lblLocationParameter;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblReceivedFrom;
        private System.Windows.Forms.NumericUpDown nupdnReceivedFrom;
        private System.Windows.Forms.Label lblFacIDNumber;
        private System.Windows.Forms.TextBox txtFacIDNumber;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.TextBox txtUnits;
        private System.Windows.Forms.Label lblMonitoredLocation;
        private System.Windows.Forms.TextBox txtMonitoredLocation;
    }
}
