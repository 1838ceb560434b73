namespace CyvaRix
{
    partial class frmOverallTreatment2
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
            this.lblColumn = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblColumnDesc = new System.Windows.Forms.Label();
            this.grpbxPhosphorus = new System.Windows.Forms.GroupBox();
            this.lblFLPInfluent2 = new System.Windows.Forms.Label();
            this.atbFLPInfluent2 = new ZendeLia.ZendeLiaTextBox();
            this.lblFLPEffluent2 = new System.Windows.Forms.Label();
            this.lblDecimal2 = new System.Windows.Forms.Label();
            this.atbFLPEffluent2 = new ZendeLia.ZendeLiaTextBox();
            this.grpbxAmmonia = new System.Windows.Forms.GroupBox();
            this.lblFLPInfluent1 = new System.Windows.Forms.Label();
            this.atbFLPInfluent1 = new ZendeLia.ZendeLiaTextBox();
            this.lblFLPEffluent1 = new System.Windows.Forms.Label();
            this.lblDecimal1 = new System.Windows.Forms.Label();
            this.atbFLPEffluent1 = new ZendeLia.ZendeLiaTextBox();
            this.nupdnDecimal1 = new System.Windows.Forms.NumericUpDown();
            this.nupdnDecimal2 = new System.Windows.Forms.NumericUpDown();
            this.grpbxPhosphorus.SuspendLayout();
            this.grpbxAmmonia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(97, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Parameter. Effluent";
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
            // lblColumnDesc
            // 
            this.lblColumnDesc.AutoSize = true;
            this.lblColumnDesc.Location = new System.Drawing.Point(47, 22);
            this.lblColumnDesc.Name = "lblColumnDesc";
            this.lblColumnDesc.Size = new System.Drawing.Size(81, 13);
            this.lblColumnDesc.TabIndex = 0;
            this.lblColumnDesc.Text = "\"[user defined]\"";
            // 
            // grpbxPhosphorus
            // 
            this.grpbxPhosphorus.Controls.Add(this.nupdnDecimal2);
            this.grpbxPhosphorus.Controls.Add(this.lblFLPInfluent2);
            this.grpbxPhosphorus.Controls.Add(this.atbFLPInfluent2);
            this.grpbxPhosphorus.Controls.Add(this.lblFLPEffluent2);
            this.grpbxPhosphorus.Controls.Add(this.lblDecimal2);
            this.grpbxPhosphorus.Controls.Add(this.atbFLPEffluent2);
            this.grpbxPhosphorus.Location = new System.Drawing.Point(12, 268);
            this.grpbxPhosphorus.Name = "grpbxPhosphorus";
            this.grpbxPhosphorus.Size = new System.Drawing.Size(348, 165);
            this.grpbxPhosphorus.TabIndex = 2;
            this.grpbxPhosphorus.TabStop = false;
            this.grpbxPhosphorus.Text = "Phosphorus";
            // 
            // lblFLPInfluent2
            // 
            this.lblFLPInfluent2.AutoSize = true;
            this.lblFLPInfluent2.Location = new System.Drawing.Point(6, 21);
            this.lblFLPInfluent2.Name = "lblFLPInfluent2";
            this.lblFLPInfluent2.Size = new System.Drawing.Size(175, 13);
            this.lblFLPInfluent2.TabIndex = 1;
            this.lblFLPInfluent2.Text = "Influent Facility:Location Parameter:";
            // 
            // atbFLPInfluent2
            // 
            this.atbFLPInfluent2.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbFLPInfluent2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFLPInfluent2.Location = new System.Drawing.Point(14, 37);
            this.atbFLPInfluent2.Name = "atbFLPInfluent2";
            this.atbFLPInfluent2.ReadOnly = true;
            this.atbFLPInfluent2.Size = new System.Drawing.Size(328, 20);
            this.atbFLPInfluent2.TabIndex = 1;
            this.atbFLPInfluent2.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblFLPEffluent2
            // 
            this.lblFLPEffluent2.AutoSize = true;
            this.lblFLPEffluent2.Location = new System.Drawing.Point(6, 70);
            this.lblFLPEffluent2.Name = "lblFLPEffluent2";
            this.lblFLPEffluent2.Size = new System.Drawing.Size(176, 13);
            this.lblFLPEffluent2.TabIndex = 2;
            this.lblFLPEffluent2.Text = "Effluent Facility:Location Parameter:";
            // 
            // lblDecimal2
            // 
            this.lblDecimal2.AutoSize = true;
            this.lblDecimal2.Location = new System.Drawing.Point(6, 119);
            this.lblDecimal2.Name = "lblDecimal2";
            this.lblDecimal2.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal2.TabIndex = 3;
            this.lblDecimal2.Text = "Decimal:";
            // 
            // atbFLPEffluent2
            // 
            this.atbFLPEffluent2.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbFLPEffluent2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFLPEffluent2.Location = new System.Drawing.Point(14, 86);
            this.atbFLPEffluent2.Name = "atbFLPEffluent2";
            this.atbFLPEffluent2.ReadOnly = true;
            this.atbFLPEffluent2.Size = new System.Drawing.Size(328, 20);
            this.atbFLPEffluent2.TabIndex = 2;
            this.atbFLPEffluent2.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // grpbxAmmonia
            // 
            this.grpbxAmmonia.Controls.Add(this.nupdnDecimal1);
            this.grpbxAmmonia.Controls.Add(this.lblFLPInfluent1);
            this.grpbxAmmonia.Controls.Add(this.atbFLPInfluent1);
            this.grpbxAmmonia.Controls.Add(this.lblFLPEffluent1);
            this.grpbxAmmonia.Controls.Add(this.lblDecimal1);
            this.grpbxAmmonia.Controls.Add(this.atbFLPEffluent1);
            this.grpbxAmmonia.Location = new System.Drawing.Point(12, 77);
            this.grpbxAmmonia.Name = "grpbxAmmonia";
            this.grpbxAmmonia.Size = new System.Drawing.Size(348, 165);
            this.grpbxAmmonia.TabIndex = 1;
            this.grpbxAmmonia.TabStop = false;
            this.grpbxAmmonia.Text = "Ammonia";
            // 
            // lblFLPInfluent1
            // 
            this.lblFLPInfluent1.AutoSize = true;
            this.lblFLPInfluent1.Location = new System.Drawing.Point(6, 21);
            this.lblFLPInfluent1.Name = "lblFLPInfluent1";
            this.lblFLPInfluent1.Size = new System.Drawing.Size(175, 13);
            this.lblFLPInfluent1.TabIndex = 1;
            this.lblFLPInfluent1.Text = "Influent Facility:Location Parameter:";
            // 
            // atbFLPInfluent1
            // 
            this.atbFLPInfluent1.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbFLPInfluent1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFLPInfluent1.Location = new System.Drawing.Point(14, 37);
            this.atbFLPInfluent1.Name = "atbFLPInfluent1";
            this.atbFLPInfluent1.ReadOnly = true;
            this.atbFLPInfluent1.Size = new System.Drawing.Size(328, 20);
            this.atbFLPInfluent1.TabIndex = 1;
            this.atbFLPInfluent1.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblFLPEffluent1
            // 
            this.lblFLPEffluent1.AutoSize = true;
            this.lblFLPEffluent1.Location = new System.Drawing.Point(6, 70);
            this.lblFLPEffluent1.Name = "lblFLPEffluent1";
            this.lblFLPEffluent1.Size = new System.Drawing.Size(176, 13);
            this.lblFLPEffluent1.TabIndex = 2;
            this.lblFLPEffluent1.Text = "Effluent Facility:Location Parameter:";
            // 
            // lblDecimal1
            // 
            this.lblDecimal1.AutoSize = true;
            this.lblDecimal1.Location = new System.Drawing.Point(6, 119);
            this.lblDecimal1.Name = "lblDecimal1";
            this.lblDecimal1.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal1.TabIndex = 3;
            this.lblDecimal1.Text = "Decimal:";
            // 
            // atbFLPEffluent1
            // 
            this.atbFLPEffluent1.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbFLPEffluent1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFLPEffluent1.Location = new System.Drawing.Point(14, 86);
            this.atbFLPEffluent1.Name = "atbFLPEffluent1";
            this.atbFLPEffluent1.ReadOnly = true;
            this.atbFLPEffluent1.Size = new System.Drawing.Size(328, 20);
            this.atbFLPEffluent1.TabIndex = 2;
            this.atbFLPEffluent1.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // nupdnDecimal1
            // 
            this.nupdnDecimal1.Location = new System.Drawing.Point(14, 135);
            this.nupdnDecimal1.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal1.Name = "nupdnDecimal1";
            this.nupdnDecimal1.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal1.TabIndex = 4;
            // 
            // nupdnDecimal2
            // 
            this.nupdnDecimal2.Location = new System.Drawing.Point(14, 135);
            this.nupdnDecimal2.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal2.Name = "nupdnDecimal2";
            this.nupdnDecimal2.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal2.TabIndex = 4;
            // 
            // frmOverallTreatment2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxPhosphorus);
            this.Controls.Add(this.grpbxAmmonia);
            this.Controls.Add(this.lblColumnDesc);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmOverallTreatment2";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral12";
            this.grpbxPhosphorus.ResumeLayout(false);
            this.grpbxPhosphorus.PerformLayout();
            this.grpbxAmmonia.ResumeLayout(false);
            this.grpbxAmmonia.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblColumn;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblColumnDesc;
        private System.Windows.Forms.GroupBox grpbxPhosphorus;
        private System.Windows.Forms.Label lblFLPInfluent2;
        private ZendeLia.ZendeLiaTextBox atbFLPInfluent2;
        private System.Windows.Forms.Label lblFLPEffluent2;
        private System.Windows.Forms.Label lblDecimal2;
        private ZendeLia.ZendeLiaTextBox atbFLPEffluent2;
        private System.Windows.Forms.GroupBox grpbxAmmonia;
        private System.Windows.Forms.Label lblFLPInfluent1;
        private ZendeLia.ZendeLiaTextBox atbFLPInfluent1;
        private System.Windows.Forms.Label lblFLPEffluent1;
        private System.Windows.Forms.Label lblDecimal1;
        private ZendeLia.ZendeLiaTextBox atbFLPEffluent1;
        private System.Windows.Forms.NumericUpDown nupdnDecimal1;
        private System.Windows.Forms.NumericUpDown nupdnDecimal2;
    }
}
