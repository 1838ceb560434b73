namespace CyvaRix
{
    partial class frmLocations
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
            this.lblLocations = new System.Windows.Forms.Label();
            this.atbLocation = new ZendeLia.ZendeLiaTextBox();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.atbLocation2 = new ZendeLia.ZendeLiaTextBox();
            this.btnClearFLP2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLocations
            // 
            this.lblLocations.AutoSize = true;
            this.lblLocations.Location = new System.Drawing.Point(12, 9);
            this.lblLocations.Name = "lblLocations";
            this.lblLocations.Size = new System.Drawing.Size(53, 13);
            this.lblLocations.TabIndex = 0;
            this.lblLocations.Text = "Locations";
            // 
            // atbLocation
            // 
            this.atbLocation.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocation.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocation.Location = new System.Drawing.Point(15, 120);
            this.atbLocation.Name = "atbLocation";
            this.atbLocation.ReadOnly = true;
            this.atbLocation.Size = new System.Drawing.Size(285, 20);
            this.atbLocation.TabIndex = 2;
            this.atbLocation.OnButtonClick += new System.EventHandler(this.atbLocation_OnButtonClick);
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(15, 41);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.ReadOnly = true;
            this.txtLocation.Size = new System.Drawing.Size(340, 20);
            this.txtLocation.TabIndex = 3;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(12, 104);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(51, 13);
            this.lblLocation.TabIndex = 4;
            this.lblLocation.Text = "Location:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 174);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(177, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Select additional location to include:";
            // 
            // atbLocation2
            // 
            this.atbLocation2.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocation2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocation2.Location = new System.Drawing.Point(15, 190);
            this.atbLocation2.Name = "atbLocation2";
            this.atbLocation2.ReadOnly = true;
            this.atbLocation2.Size = new System.Drawing.Size(285, 20);
            this.atbLocation2.TabIndex = 6;
            this.atbLocation2.OnButtonClick += new System.EventHandler(this.atbLocation2_OnButtonClick);
            // 
            // btnClearFLP2
            // 
            this.btnClearFLP2.Location = new System.Drawing.Point(306, 188);
            this.btnClearFLP2.Name = "btnClearFLP2";
            this.btnClearFLP2.Size = new System.Drawing.Size(48, 23);
            this.btnClearFLP2.TabIndex = 7;
            this.btnClearFLP2.Text = "Clear";
            this.btnClearFLP2.UseVisualStyleBackColor = true;
            this.btnClearFLP2.Click += new System.EventHandler(this.btnClearFLP2_Click);
            // 
            // frmLocations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnClearFLP2);
            this.Controls.Add(this.atbLocation2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.atbLocation);
            this.Controls.Add(this.lblLocations);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmLocations";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRowSetup";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLocations;
        private ZendeLia.ZendeLiaTextBox atbLocation;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label label1;
        private ZendeLia.ZendeLiaTextBox atbLocation2;
        private System.Windows.Forms.Button btnClearFLP2;
    }
}
