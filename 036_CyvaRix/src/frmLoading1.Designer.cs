namespace CyvaRix
{
    partial class frmLoading1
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
            this.lblLoading = new System.Windows.Forms.Label();
            this.txtLocationParameter = new System.Windows.Forms.TextBox();
            this.grpbxCalculation = new System.Windows.Forms.GroupBox();
            this.btnFormula = new System.Windows.Forms.Button();
            this.cmbFormula = new System.Windows.Forms.ComboBox();
            this.rbLBSLoading = new System.Windows.Forms.RadioButton();
            this.rbGLoading = new System.Windows.Forms.RadioButton();
            this.rbKGLoading = new System.Windows.Forms.RadioButton();
            this.rbValue = new System.Windows.Forms.RadioButton();
            this.grpbxPermit = new System.Windows.Forms.GroupBox();
            this.cmbPermitText = new System.Windows.Forms.ComboBox();
            this.txtPermit = new System.Windows.Forms.TextBox();
            this.grpbxAlternateText = new System.Windows.Forms.GroupBox();
            this.lblLessThanText = new System.Windows.Forms.Label();
            this.txtLessThanText = new System.Windows.Forms.TextBox();
            this.txtLessThan = new System.Windows.Forms.TextBox();
            this.lblLessThan = new System.Windows.Forms.Label();
            this.txtNoData = new System.Windows.Forms.TextBox();
            this.lblNoDataText = new System.Windows.Forms.Label();
            this.lblNoData = new System.Windows.Forms.Label();
            this.grpbxCalculation.SuspendLayout();
            this.grpbxPermit.SuspendLayout();
            this.grpbxAlternateText.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Location = new System.Drawing.Point(12, 9);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(45, 13);
            this.lblLoading.TabIndex = 0;
            this.lblLoading.Text = "Loading";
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
            this.grpbxCalculation.Text = "Average";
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
            // grpbxPermit
            // 
            this.grpbxPermit.Controls.Add(this.cmbPermitText);
            this.grpbxPermit.Controls.Add(this.txtPermit);
            this.grpbxPermit.Location = new System.Drawing.Point(15, 225);
            this.grpbxPermit.Name = "grpbxPermit";
            this.grpbxPermit.Size = new System.Drawing.Size(150, 80);
            this.grpbxPermit.TabIndex = 7;
            this.grpbxPermit.TabStop = false;
            this.grpbxPermit.Text = "Permit";
            // 
            // cmbPermitText
            // 
            this.cmbPermitText.FormattingEnabled = true;
            this.cmbPermitText.Location = new System.Drawing.Point(11, 45);
            this.cmbPermitText.Name = "cmbPermitText";
            this.cmbPermitText.Size = new System.Drawing.Size(121, 21);
            this.cmbPermitText.TabIndex = 8;
            // 
            // txtPermit
            // 
            this.txtPermit.Location = new System.Drawing.Point(11, 19);
            this.txtPermit.Name = "txtPermit";
            this.txtPermit.Size = new System.Drawing.Size(100, 20);
            this.txtPermit.TabIndex = 7;
            // 
            // grpbxAlternateText
            // 
            this.grpbxAlternateText.Controls.Add(this.lblLessThanText);
            this.grpbxAlternateText.Controls.Add(this.txtLessThanText);
            this.grpbxAlternateText.Controls.Add(this.txtLessThan);
            this.grpbxAlternateText.Controls.Add(this.lblLessThan);
            this.grpbxAlternateText.Controls.Add(this.txtNoData);
            this.grpbxAlternateText.Controls.Add(this.lblNoDataText);
            this.grpbxAlternateText.Controls.Add(this.lblNoData);
            this.grpbxAlternateText.Location = new System.Drawing.Point(15, 335);
            this.grpbxAlternateText.Name = "grpbxAlternateText";
            this.grpbxAlternateText.Size = new System.Drawing.Size(170, 117);
            this.grpbxAlternateText.TabIndex = 9;
            this.grpbxAlternateText.TabStop = false;
            this.grpbxAlternateText.Text = "Alternate Text";
            // 
            // lblLessThanText
            // 
            this.lblLessThanText.AutoSize = true;
            this.lblLessThanText.Location = new System.Drawing.Point(11, 90);
            this.lblLessThanText.Name = "lblLessThanText";
            this.lblLessThanText.Size = new System.Drawing.Size(31, 13);
            this.lblLessThanText.TabIndex = 12;
            this.lblLessThanText.Text = "Text:";
            // 
            // txtLessThanText
            // 
            this.txtLessThanText.Location = new System.Drawing.Point(53, 87);
            this.txtLessThanText.Name = "txtLessThanText";
            this.txtLessThanText.Size = new System.Drawing.Size(100, 20);
            this.txtLessThanText.TabIndex = 12;
            // 
            // txtLessThan
            // 
            this.txtLessThan.Location = new System.Drawing.Point(78, 61);
            this.txtLessThan.Name = "txtLessThan";
            this.txtLessThan.Size = new System.Drawing.Size(75, 20);
            this.txtLessThan.TabIndex = 11;
            // 
            // lblLessThan
            // 
            this.lblLessThan.AutoSize = true;
            this.lblLessThan.Location = new System.Drawing.Point(11, 64);
            this.lblLessThan.Name = "lblLessThan";
            this.lblLessThan.Size = new System.Drawing.Size(61, 13);
            this.lblLessThan.TabIndex = 11;
            this.lblLessThan.Text = "If less than:";
            // 
            // txtNoData
            // 
            this.txtNoData.Location = new System.Drawing.Point(53, 35);
            this.txtNoData.Name = "txtNoData";
            this.txtNoData.Size = new System.Drawing.Size(100, 20);
            this.txtNoData.TabIndex = 10;
            // 
            // lblNoDataText
            // 
            this.lblNoDataText.AutoSize = true;
            this.lblNoDataText.Location = new System.Drawing.Point(16, 38);
            this.lblNoDataText.Name = "lblNoDataText";
            this.lblNoDataText.Size = new System.Drawing.Size(31, 13);
            this.lblNoDataText.TabIndex = 10;
            this.lblNoDataText.Text = "Text:";
            // 
            // lblNoData
            // 
            this.lblNoData.AutoSize = true;
            this.lblNoData.Location = new System.Drawing.Point(11, 19);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Size = new System.Drawing.Size(111, 13);
            this.lblNoData.TabIndex = 0;
            this.lblNoData.Text = "If unused or no data...";
            // 
            // frmLoading1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxAlternateText);
            this.Controls.Add(this.grpbxPermit);
            this.Controls.Add(this.grpbxCalculation);
            this.Controls.Add(this.txtLocationParameter);
            this.Controls.Add(this.lblLoading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmLoading1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLoading1";
            this.grpbxCalculation.ResumeLayout(false);
            this.grpbxCalculation.PerformLayout();
            this.grpbxPermit.ResumeLayout(false);
            this.grpbxPermit.PerformLayout();
            this.grpbxAlternateText.ResumeLayout(false);
            this.grpbxAlternateText.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.TextBox txtLocationParameter;
        private System.Windows.Forms.GroupBox grpbxCalculation;
        private System.Windows.Forms.RadioButton rbLBSLoading;
        private System.Windows.Forms.RadioButton rbGLoading;
        private System.Windows.Forms.RadioButton rbKGLoading;
        private System.Windows.Forms.RadioButton rbValue;
        private System.Windows.Forms.GroupBox grpbxPermit;
        private System.Windows.Forms.ComboBox cmbPermitText;
        private System.Windows.Forms.TextBox txtPermit;
        private System.Windows.Forms.GroupBox grpbxAlternateText;
        private System.Windows.Forms.Label lblNoDataText;
        private System.Windows.Forms.Label lblNoData;
        private System.Windows.Forms.Label lblLessThanText;
        private System.Windows.Forms.TextBox txtLessThanText;
        private System.Windows.Forms.TextBox txtLessThan;
        private System.Windows.Forms.Label lblLessThan;
        private System.Windows.Forms.TextBox txtNoData;
        private System.Windows.Forms.Button btnFormula;
        private System.Windows.Forms.ComboBox cmbFormula;
    }
}
