namespace CyvaRix
{
    partial class frmCol14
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblTurbidity1 = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.atbTurbidity1 = new ZendeLia.ZendeLiaTextBox();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.atbTurbidity2 = new ZendeLia.ZendeLiaTextBox();
            this.lblTurbidity2 = new System.Windows.Forms.Label();
            this.atbTurbidity3 = new ZendeLia.ZendeLiaTextBox();
            this.lblTurbidity3 = new System.Windows.Forms.Label();
            this.atbTurbidity4 = new ZendeLia.ZendeLiaTextBox();
            this.lblTurbidity4 = new System.Windows.Forms.Label();
            this.atbTurbidity5 = new ZendeLia.ZendeLiaTextBox();
            this.lblTurbidity5 = new System.Windows.Forms.Label();
            this.atbTurbidity6 = new ZendeLia.ZendeLiaTextBox();
            this.lblTurbidity6 = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(273, 13);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "Combined Filter Effluent Turbidity - 4 hour samples (NTU)";
            // 
            // lblTurbidity1
            // 
            this.lblTurbidity1.AutoSize = true;
            this.lblTurbidity1.Location = new System.Drawing.Point(12, 42);
            this.lblTurbidity1.Name = "lblTurbidity1";
            this.lblTurbidity1.Size = new System.Drawing.Size(125, 13);
            this.lblTurbidity1.TabIndex = 0;
            this.lblTurbidity1.Text = "1st Turbidity FLP (00:00):";
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 296);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(191, 13);
            this.lblDecimal.TabIndex = 3;
            this.lblDecimal.Text = "Decimals (shared by all Turbidity FLPs):";
            // 
            // atbTurbidity1
            // 
            this.atbTurbidity1.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbTurbidity1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbTurbidity1.Location = new System.Drawing.Point(20, 58);
            this.atbTurbidity1.Name = "atbTurbidity1";
            this.atbTurbidity1.ReadOnly = true;
            this.atbTurbidity1.Size = new System.Drawing.Size(308, 20);
            this.atbTurbidity1.TabIndex = 0;
            this.atbTurbidity1.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 312);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 4;
            // 
            // atbTurbidity2
            // 
            this.atbTurbidity2.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbTurbidity2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbTurbidity2.Location = new System.Drawing.Point(20, 100);
            this.atbTurbidity2.Name = "atbTurbidity2";
            this.atbTurbidity2.ReadOnly = true;
            this.atbTurbidity2.Size = new System.Drawing.Size(308, 20);
            this.atbTurbidity2.TabIndex = 5;
            this.atbTurbidity2.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblTurbidity2
            // 
            this.lblTurbidity2.AutoSize = true;
            this.lblTurbidity2.Location = new System.Drawing.Point(12, 84);
            this.lblTurbidity2.Name = "lblTurbidity2";
            this.lblTurbidity2.Size = new System.Drawing.Size(129, 13);
            this.lblTurbidity2.TabIndex = 6;
            this.lblTurbidity2.Text = "2nd Turbidity FLP (04:00):";
            // 
            // atbTurbidity3
            // 
            this.atbTurbidity3.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbTurbidity3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbTurbidity3.Location = new System.Drawing.Point(20, 142);
            this.atbTurbidity3.Name = "atbTurbidity3";
            this.atbTurbidity3.ReadOnly = true;
            this.atbTurbidity3.Size = new System.Drawing.Size(308, 20);
            this.atbTurbidity3.TabIndex = 7;
            this.atbTurbidity3.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblTurbidity3
            // 
            this.lblTurbidity3.AutoSize = true;
            this.lblTurbidity3.Location = new System.Drawing.Point(12, 126);
            this.lblTurbidity3.Name = "lblTurbidity3";
            this.lblTurbidity3.Size = new System.Drawing.Size(126, 13);
            this.lblTurbidity3.TabIndex = 8;
            this.lblTurbidity3.Text = "3rd Turbidity FLP (08:00):";
            // 
            // atbTurbidity4
            // 
            this.atbTurbidity4.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbTurbidity4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbTurbidity4.Location = new System.Drawing.Point(20, 184);
            this.atbTurbidity4.Name = "atbTurbidity4";
            this.atbTurbidity4.ReadOnly = true;
            this.atbTurbidity4.Size = new System.Drawing.Size(308, 20);
            this.atbTurbidity4.TabIndex = 9;
            this.atbTurbidity4.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblTurbidity4
            // 
            this.lblTurbidity4.AutoSize = true;
            this.lblTurbidity4.Location = new System.Drawing.Point(12, 168);
            this.lblTurbidity4.Name = "lblTurbidity4";
            this.lblTurbidity4.Size = new System.Drawing.Size(126, 13);
            this.lblTurbidity4.TabIndex = 10;
            this.lblTurbidity4.Text = "4th Turbidity FLP (12:00):";
            // 
            // atbTurbidity5
            // 
            this.atbTurbidity5.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbTurbidity5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbTurbidity5.Location = new System.Drawing.Point(20, 226);
            this.atbTurbidity5.Name = "atbTurbidity5";
            this.atbTurbidity5.ReadOnly = true;
            this.atbTurbidity5.Size = new System.Drawing.Size(308, 20);
            this.atbTurbidity5.TabIndex = 11;
            this.atbTurbidity5.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblTurbidity5
            // 
            this.lblTurbidity5.AutoSize = true;
            this.lblTurbidity5.Location = new System.Drawing.Point(12, 210);
            this.lblTurbidity5.Name = "lblTurbidity5";
            this.lblTurbidity5.Size = new System.Drawing.Size(126, 13);
            this.lblTurbidity5.TabIndex = 12;
            this.lblTurbidity5.Text = "5th Turbidity FLP (16:00):";
            // 
            // atbTurbidity6
            // 
            this.atbTurbidity6.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbTurbidity6.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbTurbidity6.Location = new System.Drawing.Point(20, 268);
            this.atbTurbidity6.Name = "atbTurbidity6";
            this.atbTurbidity6.ReadOnly = true;
            this.atbTurbidity6.Size = new System.Drawing.Size(308, 20);
            this.atbTurbidity6.TabIndex = 13;
            this.atbTurbidity6.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblTurbidity6
            // 
            this.lblTurbidity6.AutoSize = true;
            this.lblTurbidity6.Location = new System.Drawing.Point(12, 252);
            this.lblTurbidity6.Name = "lblTurbidity6";
            this.lblTurbidity6.Size = new System.Drawing.Size(126, 13);
            this.lblTurbidity6.TabIndex = 14;
            this.lblTurbidity6.Text = "6th Turbidity FLP (20:00):";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(300, 9);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(60, 22);
            this.btnReset.TabIndex = 15;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmCol14
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.atbTurbidity6);
            this.Controls.Add(this.lblTurbidity6);
            this.Controls.Add(this.atbTurbidity5);
            this.Controls.Add(this.lblTurbidity5);
            this.Controls.Add(this.atbTurbidity4);
            this.Controls.Add(this.lblTurbidity4);
            this.Controls.Add(this.atbTurbidity3);
            this.Controls.Add(this.lblTurbidity3);
            this.Controls.Add(this.atbTurbidity2);
            this.Controls.Add(this.lblTurbidity2);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.atbTurbidity1);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.lblTurbidity1);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol14";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLimits";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblTurbidity1;
        private System.Windows.Forms.Label lblDecimal;
        private ZendeLia.ZendeLiaTextBox atbTurbidity1;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private ZendeLia.ZendeLiaTextBox atbTurbidity2;
        private System.Windows.Forms.Label lblTurbidity2;
        private ZendeLia.ZendeLiaTextBox atbTurbidity3;
        private System.Windows.Forms.Label lblTurbidity3;
        private ZendeLia.ZendeLiaTextBox atbTurbidity4;
        private System.Windows.Forms.Label lblTurbidity4;
        private ZendeLia.ZendeLiaTextBox atbTurbidity5;
        private System.Windows.Forms.Label lblTurbidity5;
        private ZendeLia.ZendeLiaTextBox atbTurbidity6;
        private System.Windows.Forms.Label lblTurbidity6;
        private System.Windows.Forms.Button btnReset;

    }
}
