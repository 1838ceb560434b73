namespace CyvaRix
{
    partial class frmEffluentCondition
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblEffluentCondition = new System.Windows.Forms.Label();
            this.txtLocationParameter = new System.Windows.Forms.TextBox();
            this.grpbxCalculation = new System.Windows.Forms.GroupBox();
            this.btnFormula = new System.Windows.Forms.Button();
            this.cmbFormula = new System.Windows.Forms.ComboBox();
            this.rbLBSLoading = new System.Windows.Forms.RadioButton();
            this.rbGLoading = new System.Windows.Forms.RadioButton();
            this.rbKGLoading = new System.Windows.Forms.RadioButton();
            this.rbValue = new System.Windows.Forms.RadioButton();
            this.txtLimit = new System.Windows.Forms.TextBox();
            this.lblDecimals = new System.Windows.Forms.Label();
            this.lblLimit = new System.Windows.Forms.Label();
            this.grpbxUnits = new System.Windows.Forms.GroupBox();
            this.cmbUnits = new System.Windows.Forms.ComboBox();
            this.txtUnits = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.grpbxCalculation.SuspendLayout();
            this.grpbxUnits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEffluentCondition
            // 
            this.lblEffluentCondition.AutoSize = true;
            this.lblEffluentCondition.Location = new System.Drawing.Point(12, 9);
            this.lblEffluentCondition.Name = "lblEffluentCondition";
            this.lblEffluentCondition.Size = new System.Drawing.Size(90, 13);
            this.lblEffluentCondition.TabIndex = 0;
            this.lblEffluentCondition.Text = "Effluent Condition";
            // 
            // txtLocationParameter
            // 
            this.txtLocationParameter.Location = new System.Drawing.Point(15, 40);
            this.txtLocationParameter.Name = "txtLocationParameter";
            this.txtLocationParameter.ReadOnly = true;
            this.txtLocationParameter.Size = new System.Drawing.Size(345, 20);
            this.txtLocationParameter.TabIndex = 0;
            this.txtLocationParameter.TabStop = false;
            // 
            // grpbxCalculation
            // 
            this.grpbxCalculation.Controls.Add(this.btnFormula);
            this.grpbxCalculation.Controls.Add(this.cmbFormula);
            this.grpbxCalculation.Controls.Add(this.rbLBSLoading);
            this.grpbxCalculation.Controls.Add(this.rbGLoading);
            this.grpbxCalculation.Controls.Add(this.rbKGLoading);
            this.grpbxCalculation.Controls.Add(this.rbValue);
            this.grpbxCalculation.Location = new System.Drawing.Point(15, 75);
            this.grpbxCalculation.Name = "grpbxCalculation";
            this.grpbxCalculation.Size = new System.Drawing.Size(345, 125);
            this.grpbxCalculation.TabIndex = 1;
            this.grpbxCalculation.TabStop = false;
            this.grpbxCalculation.Text = "Calculation";
            // 
            // btnFormula
            // 
            this.btnFormula.Location = new System.Drawing.Point(314, 17);
            this.btnFormula.Name = "btnFormula";
            this.btnFormula.Size = new System.Drawing.Size(25, 23);
            this.btnFormula.TabIndex = 2;
            this.btnFormula.Text = "...";
            this.btnFormula.UseVisualStyleBackColor = true;
            this.btnFormula.Click += new System.EventHandler(this.btnFormula_Click);
            // 
            // cmbFormula
            // 
            this.cmbFormula.FormattingEnabled = true;
            this.cmbFormula.Location = new System.Drawing.Point(6, 19);
            this.cmbFormula.Name = "cmbFormula";
            this.cmbFormula.Size = new System.Drawing.Size(302, 21);
            this.cmbFormula.TabIndex = 1;
            // 
            // rbLBSLoading
            // 
            this.rbLBSLoading.AutoSize = true;
            this.rbLBSLoading.Location = new System.Drawing.Point(11, 100);
            this.rbLBSLoading.Name = "rbLBSLoading";
            this.rbLBSLoading.Size = new System.Drawing.Size(97, 17);
            this.rbLBSLoading.TabIndex = 6;
            this.rbLBSLoading.TabStop = true;
            this.rbLBSLoading.Text = "lbs/day loading";
            this.rbLBSLoading.UseVisualStyleBackColor = true;
            // 
            // rbGLoading
            // 
            this.rbGLoading.AutoSize = true;
            this.rbGLoading.Location = new System.Drawing.Point(11, 82);
            this.rbGLoading.Name = "rbGLoading";
            this.rbGLoading.Size = new System.Drawing.Size(90, 17);
            this.rbGLoading.TabIndex = 5;
            this.rbGLoading.TabStop = true;
            this.rbGLoading.Text = "g/day loading";
            this.rbGLoading.UseVisualStyleBackColor = true;
            // 
            // rbKGLoading
            // 
            this.rbKGLoading.AutoSize = true;
            this.rbKGLoading.Location = new System.Drawing.Point(11, 64);
            this.rbKGLoading.Name = "rbKGLoading";
            this.rbKGLoading.Size = new System.Drawing.Size(96, 17);
            this.rbKGLoading.TabIndex = 4;
            this.rbKGLoading.TabStop = true;
            this.rbKGLoading.Text = "kg/day loading";
            this.rbKGLoading.UseVisualStyleBackColor = true;
            // 
            // rbValue
            // 
            this.rbValue.AutoSize = true;
            this.rbValue.Location = new System.Drawing.Point(11, 46);
            this.rbValue.Name = "rbValue";
            this.rbValue.Size = new System.Drawing.Size(51, 17);
            this.rbValue.TabIndex = 3;
            this.rbValue.TabStop = true;
            this.rbValue.Text = "value";
            this.rbValue.UseVisualStyleBackColor = true;
            // 
            // txtLimit
            // 
            this.txtLimit.Location = new System.Drawing.Point(26, 237);
            this.txtLimit.Name = "txtLimit";
            this.txtLimit.Size = new System.Drawing.Size(90, 20);
            this.txtLimit.TabIndex = 7;
            // 
            // lblDecimals
            // 
            this.lblDecimals.AutoSize = true;
            this.lblDecimals.Location = new System.Drawing.Point(12, 271);
            this.lblDecimals.Name = "lblDecimals";
            this.lblDecimals.Size = new System.Drawing.Size(48, 13);
            this.lblDecimals.TabIndex = 8;
            this.lblDecimals.Text = "Decimal:";
            // 
            // lblLimit
            // 
            this.lblLimit.AutoSize = true;
            this.lblLimit.Location = new System.Drawing.Point(12, 221);
            this.lblLimit.Name = "lblLimit";
            this.lblLimit.Size = new System.Drawing.Size(31, 13);
            this.lblLimit.TabIndex = 7;
            this.lblLimit.Text = "Limit:";
            // 
            // grpbxUnits
            // 
            this.grpbxUnits.Controls.Add(this.cmbUnits);
            this.grpbxUnits.Controls.Add(this.txtUnits);
            this.grpbxUnits.Location = new System.Drawing.Point(15, 324);
            this.grpbxUnits.Name = "grpbxUnits";
            this.grpbxUnits.Size = new System.Drawing.Size(105, 95);
            this.grpbxUnits.TabIndex = 9;
            this.grpbxUnits.TabStop = false;
            this.grpbxUnits.Text = "Units";
            // 
            // cmbUnits
            // 
            this.cmbUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnits.DropDownWidth = 150;
            this.cmbUnits.FormattingEnabled = true;
            this.cmbUnits.Location = new System.Drawing.Point(75, 19);
            this.cmbUnits.Name = "cmbUnits";
            this.cmbUnits.Size = new System.Drawing.Size(17, 21);
            this.cmbUnits.TabIndex = 3;
            this.cmbUnits.SelectedIndexChanged += new System.EventHandler(this.cmbUnits_SelectedIndexChanged);
            // 
            // txtUnits
            // 
            this.txtUnits.Location = new System.Drawing.Point(14, 19);
            this.txtUnits.MaxLines = 4;
            this.txtUnits.Multiline = true;
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Size = new System.Drawing.Size(60, 65);
            this.txtUnits.TabIndex = 1;
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(26, 287);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 8;
            // 
            // frmEffluentCondition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.grpbxUnits);
            this.Controls.Add(this.lblLimit);
            this.Controls.Add(this.txtLimit);
            this.Controls.Add(this.lblDecimals);
            this.Controls.Add(this.grpbxCalculation);
            this.Controls.Add(this.txtLocationParameter);
            this.Controls.Add(this.lblEffluentCondition);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmEffluentCondition";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLoading1";
            this.grpbxCalculation.ResumeLayout(false);
            this.grpbxCalculation.PerformLayout();
            this.grpbxUnits.ResumeLayout(false);
            this.grpbxUnits.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblEffluentCondition;
        private System.Windows.Forms.TextBox txtLocationParameter;
        private System.Windows.Forms.GroupBox grpbxCalculation;
        private System.Windows.Forms.RadioButton rbLBSLoading;
        private System.Windows.Forms.RadioButton rbGLoading;
        private System.Windows.Forms.RadioButton rbKGLoading;
        private System.Windows.Forms.RadioButton rbValue;
        private System.Windows.Forms.TextBox txtLimit;
        private System.Windows.Forms.Label lblDecimals;
        private System.Windows.Forms.Button btnFormula;
        private System.Windows.Forms.ComboBox cmbFormula;
        private System.Windows.Forms.Label lblLimit;
        private System.Windows.Forms.GroupBox grpbxUnits;
        private System.Windows.Forms.ComboBox cmbUnits;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtUnits;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
    }
}
