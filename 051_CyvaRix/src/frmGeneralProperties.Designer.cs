namespace CyvaRix
{
   partial class frmGeneralProperties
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

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
            this.lblGeneralProperties = new System.Windows.Forms.Label();
            this.grpbxAdjustPage = new System.Windows.Forms.GroupBox();
            this.lblAdjustPage_Y = new System.Windows.Forms.Label();
            this.lblAdjustPage_X = new System.Windows.Forms.Label();
            this.txtAdjustPage_Y = new System.Windows.Forms.TextBox();
            this.txtAdjustPage_X = new System.Windows.Forms.TextBox();
            this.txtAdjustPage_Size = new System.Windows.Forms.TextBox();
            this.lblAdjustPage_Size = new System.Windows.Forms.Label();
            this.grpbxDefaultText = new System.Windows.Forms.GroupBox();
            this.lblDefaultText_Units = new System.Windows.Forms.Label();
            this.txtDefaultText_Units = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.txtDefaultText_Permit = new System.Windows.Forms.TextBox();
            this.lblDefaultText_Permit = new System.Windows.Forms.Label();
            this.lblDefaultText_Sample = new System.Windows.Forms.Label();
            this.txtDefaultText_Sample = new System.Windows.Forms.TextBox();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grpbxAdjustPage.SuspendLayout();
            this.grpbxDefaultText.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGeneralProperties
            // 
            this.lblGeneralProperties.AutoSize = true;
            this.lblGeneralProperties.Location = new System.Drawing.Point(12, 9);
            this.lblGeneralProperties.Name = "lblGeneralProperties";
            this.lblGeneralProperties.Size = new System.Drawing.Size(94, 13);
            this.lblGeneralProperties.TabIndex = 0;
            this.lblGeneralProperties.Text = "General Properties";
            // 
            // grpbxAdjustPage
            // 
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Y);
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_X);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Y);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_X);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Size);
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Size);
            this.grpbxAdjustPage.Location = new System.Drawing.Point(15, 40);
            this.grpbxAdjustPage.Name = "grpbxAdjustPage";
            this.grpbxAdjustPage.Size = new System.Drawing.Size(180, 105);
            this.grpbxAdjustPage.TabIndex = 1;
            this.grpbxAdjustPage.TabStop = false;
            this.grpbxAdjustPage.Text = "Adjust Page";
            // 
            // lblAdjustPage_Y
            // 
            this.lblAdjustPage_Y.AutoSize = true;
            this.lblAdjustPage_Y.Location = new System.Drawing.Point(6, 77);
            this.lblAdjustPage_Y.Name = "lblAdjustPage_Y";
            this.lblAdjustPage_Y.Size = new System.Drawing.Size(17, 13);
            this.lblAdjustPage_Y.TabIndex = 3;
            this.lblAdjustPage_Y.Text = "Y:";
            // 
            // lblAdjustPage_X
            // 
            this.lblAdjustPage_X.AutoSize = true;
            this.lblAdjustPage_X.Location = new System.Drawing.Point(6, 51);
            this.lblAdjustPage_X.Name = "lblAdjustPage_X";
            this.lblAdjustPage_X.Size = new System.Drawing.Size(17, 13);
            this.lblAdjustPage_X.TabIndex = 2;
            this.lblAdjustPage_X.Text = "X:";
            // 
            // txtAdjustPage_Y
            // 
            this.txtAdjustPage_Y.Location = new System.Drawing.Point(70, 74);
            this.txtAdjustPage_Y.Name = "txtAdjustPage_Y";
            this.txtAdjustPage_Y.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_Y.TabIndex = 3;
            // 
            // txtAdjustPage_X
            // 
            this.txtAdjustPage_X.Location = new System.Drawing.Point(70, 48);
            this.txtAdjustPage_X.Name = "txtAdjustPage_X";
            this.txtAdjustPage_X.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_X.TabIndex = 2;
            // 
            // txtAdjustPage_Size
            // 
            this.txtAdjustPage_Size.Location = new System.Drawing.Point(70, 22);
            this.txtAdjustPage_Size.Name = "txtAdjustPage_Size";
            this.txtAdjustPage_Size.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_Size.TabIndex = 1;
            // 
            // lblAdjustPage_Size
            // 
            this.lblAdjustPage_Size.AutoSize = true;
            this.lblAdjustPage_Size.Location = new System.Drawing.Point(6, 25);
            this.lblAdjustPage_Size.Name = "lblAdjustPage_Size";
            this.lblAdjustPage_Size.Size = new System.Drawing.Size(30, 13);
            this.lblAdjustPage_Size.TabIndex = 1;
            this.lblAdjustPage_Size.Text = "Size:";
            // 
            // grpbxDefaultText
            // 
            this.grpbxDefaultText.Controls.Add(this.lblDefaultText_Units);
            this.grpbxDefaultText.Controls.Add(this.txtDefaultText_Units);
            this.grpbxDefaultText.Controls.Add(this.txtDefaultText_Permit);
            this.grpbxDefaultText.Controls.Add(this.lblDefaultText_Permit);
            this.grpbxDefaultText.Controls.Add(this.lblDefaultText_Sample);
            this.grpbxDefaultText.Controls.Add(this.txtDefaultText_Sample);
            this.grpbxDefaultText.Location = new System.Drawing.Point(15, 156);
            this.grpbxDefaultText.Name = "grpbxDefaultText";
            this.grpbxDefaultText.Size = new System.Drawing.Size(180, 150);
            this.grpbxDefaultText.TabIndex = 4;
            this.grpbxDefaultText.TabStop = false;
            this.grpbxDefaultText.Text = "Default Text for Rows";
            // 
            // lblDefaultText_Units
            // 
            this.lblDefaultText_Units.AutoSize = true;
            this.lblDefaultText_Units.Location = new System.Drawing.Point(6, 77);
            this.lblDefaultText_Units.Name = "lblDefaultText_Units";
            this.lblDefaultText_Units.Size = new System.Drawing.Size(34, 13);
            this.lblDefaultText_Units.TabIndex = 6;
            this.lblDefaultText_Units.Text = "Units:";
            // 
            // txtDefaultText_Units
            // 
            this.txtDefaultText_Units.Location = new System.Drawing.Point(70, 74);
            this.txtDefaultText_Units.MaxLines = 4;
            this.txtDefaultText_Units.Multiline = true;
            this.txtDefaultText_Units.Name = "txtDefaultText_Units";
            this.txtDefaultText_Units.Size = new System.Drawing.Size(60, 65);
            this.txtDefaultText_Units.TabIndex = 6;
            // 
            // txtDefaultText_Permit
            // 
            this.txtDefaultText_Permit.Location = new System.Drawing.Point(70, 48);
            this.txtDefaultText_Permit.Name = "txtDefaultText_Permit";
            this.txtDefaultText_Permit.Size = new System.Drawing.Size(100, 20);
            this.txtDefaultText_Permit.TabIndex = 5;
            // 
            // lblDefaultText_Permit
            // 
            this.lblDefaultText_Permit.AutoSize = true;
            this.lblDefaultText_Permit.Location = new System.Drawing.Point(6, 51);
            this.lblDefaultText_Permit.Name = "lblDefaultText_Permit";
            this.lblDefaultText_Permit.Size = new System.Drawing.Size(39, 13);
            this.lblDefaultText_Permit.TabIndex = 5;
            this.lblDefaultText_Permit.Text = "Permit:";
            // 
            // lblDefaultText_Sample
            // 
            this.lblDefaultText_Sample.AutoSize = true;
            this.lblDefaultText_Sample.Location = new System.Drawing.Point(6, 25);
            this.lblDefaultText_Sample.Name = "lblDefaultText_Sample";
            this.lblDefaultText_Sample.Size = new System.Drawing.Size(45, 13);
            this.lblDefaultText_Sample.TabIndex = 4;
            this.lblDefaultText_Sample.Text = "Sample:";
            // 
            // txtDefaultText_Sample
            // 
            this.txtDefaultText_Sample.Location = new System.Drawing.Point(70, 22);
            this.txtDefaultText_Sample.Name = "txtDefaultText_Sample";
            this.txtDefaultText_Sample.Size = new System.Drawing.Size(100, 20);
            this.txtDefaultText_Sample.TabIndex = 4;
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(6, 24);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(333, 20);
            this.atbLocationParameter.TabIndex = 12;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.atbLocationParameter);
            this.groupBox1.Location = new System.Drawing.Point(15, 346);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(345, 60);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Influent Location (For Avg % Removal, Lower Limit):";
            // 
            // frmGeneralProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpbxDefaultText);
            this.Controls.Add(this.grpbxAdjustPage);
            this.Controls.Add(this.lblGeneralProperties);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralProperties";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "General Properties";
            this.grpbxAdjustPage.ResumeLayout(false);
            this.grpbxAdjustPage.PerformLayout();
            this.grpbxDefaultText.ResumeLayout(false);
            this.grpbxDefaultText.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.Label lblGeneralProperties;
      private System.Windows.Forms.GroupBox grpbxAdjustPage;
      private System.Windows.Forms.Label lblAdjustPage_Y;
      private System.Windows.Forms.Label lblAdjustPage_X;
      private System.Windows.Forms.TextBox txtAdjustPage_Y;
      private System.Windows.Forms.TextBox txtAdjustPage_X;
      private System.Windows.Forms.TextBox txtAdjustPage_Size;
      private System.Windows.Forms.Label lblAdjustPage_Size;
      private System.Windows.Forms.GroupBox grpbxDefaultText;
      private System.Windows.Forms.Label lblDefaultText_Units;
      private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtDefaultText_Units;
      private System.Windows.Forms.TextBox txtDefaultText_Permit;
      private System.Windows.Forms.Label lblDefaultText_Permit;
      private System.Windows.Forms.Label lblDefaultText_Sample;
      private System.Windows.Forms.TextBox txtDefaultText_Sample;
      private ZendeLia.ZendeLiaTextBox atbLocationParameter;
      private System.Windows.Forms.GroupBox groupBox1;
   }
}
