namespace CyvaRix
{
  partial class frmRowSetup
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
      this.lblRow = new System.Windows.Forms.Label();
      this.lblLocationParameter = new System.Windows.Forms.Label();
      this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
      this.lblHeader = new System.Windows.Forms.Label();
      this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
      this.chkbxPLMDL = new System.Windows.Forms.CheckBox();
      this.btnHeaderCycle = new System.Windows.Forms.Button();
      this.btnHeaderBrowse = new System.Windows.Forms.Button();
      this.cmbParameterNODI = new System.Windows.Forms.ComboBox();
      this.lblParameterNODI = new System.Windows.Forms.Label();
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
      this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
      this.lblLocationParameter.TabIndex = 1;
      this.lblLocationParameter.Text = "Facility:Location:Parameter:";
      // 
      // atbLocationParameter
      // 
      this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
      this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.atbLocationParameter.Location = new System.Drawing.Point(23, 56);
      this.atbLocationParameter.Name = "atbLocationParameter";
      this.atbLocationParameter.ReadOnly = true;
      this.atbLocationParameter.Size = new System.Drawing.Size(250, 20);
      this.atbLocationParameter.TabIndex = 1;
      this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
      // 
      // lblHeader
      // 
      this.lblHeader.AutoSize = true;
      this.lblHeader.Location = new System.Drawing.Point(15, 84);
      this.lblHeader.Name = "lblHeader";
      this.lblHeader.Size = new System.Drawing.Size(69, 13);
      this.lblHeader.TabIndex = 2;
      this.lblHeader.Text = "Header Text:";
      // 
      // txtHeader
      // 
      this.txtHeader.AcceptsReturn = true;
      this.txtHeader.Location = new System.Drawing.Point(23, 100);
      this.txtHeader.MaxLines = 4;
      this.txtHeader.Multiline = true;
      this.txtHeader.Name = "txtHeader";
      this.txtHeader.Size = new System.Drawing.Size(200, 65);
      this.txtHeader.TabIndex = 2;
      // 
      // chkbxPLMDL
      // 
      this.chkbxPLMDL.AutoSize = true;
      this.chkbxPLMDL.Location = new System.Drawing.Point(18, 200);
      this.chkbxPLMDL.Name = "chkbxPLMDL";
      this.chkbxPLMDL.Size = new System.Drawing.Size(295, 17);
      this.chkbxPLMDL.TabIndex = 3;
      this.chkbxPLMDL.Text = "Permit Limit less than MDL and MDL method used by lab.";
      this.chkbxPLMDL.UseVisualStyleBackColor = true;
      // 
      // btnHeaderCycle
      // 
      this.btnHeaderCycle.Location = new System.Drawing.Point(226, 142);
      this.btnHeaderCycle.Name = "btnHeaderCycle";
      this.btnHeaderCycle.Size = new System.Drawing.Size(28, 23);
      this.btnHeaderCycle.TabIndex = 74;
      this.btnHeaderCycle.Text = "!";
      this.btnHeaderCycle.UseVisualStyleBackColor = true;
      this.btnHeaderCycle.Click += new System.EventHandler(this.btnHeaderCycle_Click);
      // 
      // btnHeaderBrowse
      // 
      this.btnHeaderBrowse.Location = new System.Drawing.Point(226, 100);
      this.btnHeaderBrowse.Name = "btnHeaderBrowse";
      this.btnHeaderBrowse.Size = new System.Drawing.Size(28, 23);
      this.btnHeaderBrowse.TabIndex = 73;
      this.btnHeaderBrowse.Text = "...";
      this.btnHeaderBrowse.UseVisualStyleBackColor = true;
      this.btnHeaderBrowse.Click += new System.EventHandler(this.btnHeaderBrowse_Click);
      // 
      // cmbParameterNODI
      // 
      this.cmbParameterNODI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbParameterNODI.FormattingEnabled = true;
      this.cmbParameterNODI.Location = new System.Drawing.Point(23, 260);
      this.cmbParameterNODI.Name = "cmbParameterNODI";
      this.cmbParameterNODI.Size = new System.Drawing.Size(265, 21);
      this.cmbParameterNODI.TabIndex = 75;
      // 
      // lblParameterNODI
      // 
      this.lblParameterNODI.AutoSize = true;
      this.lblParameterNODI.Location = new System.Drawing.Point(15, 244);
      this.lblParameterNODI.Name = "lblParameterNODI";
      this.lblParameterNODI.Size = new System.Drawing.Size(190, 13);
      this.lblParameterNODI.TabIndex = 76;
      this.lblParameterNODI.Text = "Parameter No Discharge Code (NODI):";
      // 
      // frmRowSetup
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(372, 535);
      this.ControlBox = false;
      this.Controls.Add(this.cmbParameterNODI);
      this.Controls.Add(this.lblParameterNODI);
      this.Controls.Add(this.btnHeaderCycle);
      this.Controls.Add(this.btnHeaderBrowse);
      this.Controls.Add(this.chkbxPLMDL);
      this.Controls.Add(this.txtHeader);
      this.Controls.Add(this.lblHeader);
      this.Controls.Add(this.atbLocationParameter);
      this.Controls.Add(this.lblLocationParameter);
      this.Controls.Add(this.lblRow);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmRowSetup";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "frmRowSetup";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label lblRow;
    private System.Windows.Forms.Label lblLocationParameter;
    private ZendeLia.ZendeLiaTextBox atbLocationParameter;
    private System.Windows.Forms.Label lblHeader;
    private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
    private System.Windows.Forms.CheckBox chkbxPLMDL;
    private System.Windows.Forms.Button btnHeaderCycle;
    private System.Windows.Forms.Button btnHeaderBrowse;
    private System.Windows.Forms.ComboBox cmbParameterNODI;
    private System.Windows.Forms.Label lblParameterNODI;
  }
}
