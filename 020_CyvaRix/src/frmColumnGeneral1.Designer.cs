using ZendeLia;

namespace CyvaRix
{
  partial class frmColumnGeneral1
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
      this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
      this.lblLocationParameter = new System.Windows.Forms.Label();
      this.btnReset = new System.Windows.Forms.Button();
      this.lblDecimal = new System.Windows.Forms.Label();
      this.rdo1 = new System.Windows.Forms.RadioButton();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.rdo100 = new System.Windows.Forms.RadioButton();
      this.rdo10 = new System.Windows.Forms.RadioButton();
      this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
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
      // atbLocationParameter
      // 
      this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
      this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.atbLocationParameter.Location = new System.Drawing.Point(20, 91);
      this.atbLocationParameter.Name = "atbLocationParameter";
      this.atbLocationParameter.ReadOnly = true;
      this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
      this.atbLocationParameter.TabIndex = 1;
      this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
      // 
      // lblLocationParameter
      // 
      this.lblLocationParameter.AutoSize = true;
      this.lblLocationParameter.Location = new System.Drawing.Point(12, 75);
      this.lblLocationParameter.Name = "lblLocationParameter";
      this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
      this.lblLocationParameter.TabIndex = 1;
      this.lblLocationParameter.Text = "Facility:Location Parameter:";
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
      // lblDecimal
      // 
      this.lblDecimal.AutoSize = true;
      this.lblDecimal.Location = new System.Drawing.Point(12, 134);
      this.lblDecimal.Name = "lblDecimal";
      this.lblDecimal.Size = new System.Drawing.Size(48, 13);
      this.lblDecimal.TabIndex = 2;
      this.lblDecimal.Text = "Decimal:";
      // 
      // rdo1
      // 
      this.rdo1.AutoSize = true;
      this.rdo1.Location = new System.Drawing.Point(6, 19);
      this.rdo1.Name = "rdo1";
      this.rdo1.Size = new System.Drawing.Size(41, 17);
      this.rdo1.TabIndex = 3;
      this.rdo1.TabStop = true;
      this.rdo1.Text = "X 1";
      this.rdo1.UseVisualStyleBackColor = true;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.rdo100);
      this.groupBox1.Controls.Add(this.rdo10);
      this.groupBox1.Controls.Add(this.rdo1);
      this.groupBox1.Location = new System.Drawing.Point(15, 196);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(200, 100);
      this.groupBox1.TabIndex = 3;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Reading Multiplier";
      // 
      // rdo100
      // 
      this.rdo100.AutoSize = true;
      this.rdo100.Location = new System.Drawing.Point(6, 65);
      this.rdo100.Name = "rdo100";
      this.rdo100.Size = new System.Drawing.Size(53, 17);
      this.rdo100.TabIndex = 5;
      this.rdo100.TabStop = true;
      this.rdo100.Text = "X 100";
      this.rdo100.UseVisualStyleBackColor = true;
      // 
      // rdo10
      // 
      this.rdo10.AutoSize = true;
      this.rdo10.Location = new System.Drawing.Point(6, 42);
      this.rdo10.Name = "rdo10";
      this.rdo10.Size = new System.Drawing.Size(47, 17);
      this.rdo10.TabIndex = 4;
      this.rdo10.TabStop = true;
      this.rdo10.Text = "X 10";
      this.rdo10.UseVisualStyleBackColor = true;
      // 
      // nupdnDecimal
      // 
      this.nupdnDecimal.Location = new System.Drawing.Point(20, 150);
      this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nupdnDecimal.Name = "nupdnDecimal";
      this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
      this.nupdnDecimal.TabIndex = 2;
      // 
      // frmColumnGeneral1
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(372, 535);
      this.ControlBox = false;
      this.Controls.Add(this.nupdnDecimal);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.lblDecimal);
      this.Controls.Add(this.btnReset);
      this.Controls.Add(this.lblLocationParameter);
      this.Controls.Add(this.atbLocationParameter);
      this.Controls.Add(this.lblColumn);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmColumnGeneral1";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "frmColumnGeneral1";
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label lblColumn;
    private ZendeLiaTextBox atbLocationParameter;
    private System.Windows.Forms.Label lblLocationParameter;
    private System.Windows.Forms.Button btnReset;
    private System.Windows.Forms.Label lblDecimal;
    private System.Windows.Forms.RadioButton rdo1;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.RadioButton rdo100;
    private System.Windows.Forms.RadioButton rdo10;
    private System.Windows.Forms.NumericUpDown nupdnDecimal;
  }
}
