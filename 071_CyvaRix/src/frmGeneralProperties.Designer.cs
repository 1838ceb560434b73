using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    partial class frmGeneralProperties
    {
        #region Initialization
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblGeneralProperties = new Label();
            grpbxAdjustPage = new GroupBox();
            lblAdjustPage_Y = new Label();
            lblAdjustPage_X = new Label();
            txtAdjustPage_Y = new TextBox();
            txtAdjustPage_X = new TextBox();
            txtAdjustPage_Size = new TextBox();
            lblAdjustPage_Size = new Label();
            grpbxDefaultText = new GroupBox();
            txtDefaultText_Units = new ZendeLiaTextBoxMultiLineLimit();
            lblDefaultText_Units = new Label();
            txtDefaultText_Permit = new ZendeLiaTextBoxMultiLineLimit();
            lblDefaultText_Permit = new Label();
            txtDefaultText_Sample = new ZendeLiaTextBoxMultiLineLimit();
            lblDefaultText_Sample = new Label();
            grpbxAdjustPage.SuspendLayout();
            grpbxDefaultText.SuspendLayout();
            SuspendLayout();
            // 
            // lblGeneralProperties
            // 
            lblGeneralProperties.AutoSize = true;
            lblGeneralProperties.Location = new Point(12, 9);
            lblGeneralProperties.Name = "lblGeneralProperties";
            lblGeneralProperties.Size = new Size(94, 13);
            lblGeneralProperties.TabIndex = 0;
            lblGeneralProperties.Text = "General Properties";
            // 
            // grpbxAdjustPage
            // 
            grpbxAdjustPage.Controls.Add(lblAdjustPage_Y);
            grpbxAdjustPage.Controls.Add(lblAdjustPage_X);
            grpbxAdjustPage.Controls.Add(txtAdjustPage_Y);
            grpbxAdjustPage.Controls.Add(txtAdjustPage_X);
            grpbxAdjustPage.Controls.Add(txtAdjustPage_Size);
            grpbxAdjustPage.Controls.Add(lblAdjustPage_Size);
            grpbxAdjustPage.Location = new Point(15, 40);
            grpbxAdjustPage.Name = "grpbxAdjustPage";
            grpbxAdjustPage.Size = new Size(180, 105);
            grpbxAdjustPage.TabIndex = 1;
            grpbxAdjustPage.TabStop = false;
            grpbxAdjustPage.Text = "Adjust Page";
            // 
            // lblAdjustPage_Y
            // 
            lblAdjustPage_Y.AutoSize = true;
            lblAdjustPage_Y.Location = new Point(6, 77);
            lblAdjustPage_Y.Name = "lblAdjustPage_Y";
            lblAdjustPage_Y.Size = new Size(17, 13);
            lblAdjustPage_Y.TabIndex = 3;
            lblAdjustPage_Y.Text = "Y:";
            // 
            // lblAdjustPage_X
            // 
            lblAdjustPage_X.AutoSize = true;
            lblAdjustPage_X.Location = new Point(6, 51);
            lblAdjustPage_X.Name = "lblAdjustPage_X";
            lblAdjustPage_X.Size = new Size(17, 13);
            lblAdjustPage_X.TabIndex = 2;
            lblAdjustPage_X.Text = "X:";
            // 
            // txtAdjustPage_Y
            // 
            txtAdjustPage_Y.Location = new Point(70, 74);
            txtAdjustPage_Y.Name = "txtAdjustPage_Y";
            txtAdjustPage_Y.Size = new Size(100, 20);
            txtAdjustPage_Y.TabIndex = 3;
            // 
            // txtAdjustPage_X
            // 
            txtAdjustPage_X.Location = new Point(70, 48);
            txtAdjustPage_X.Name = "txtAdjustPage_X";
            txtAdjustPage_X.Size = new Size(100, 20);
            txtAdjustPage_X.TabIndex = 2;
            // 
            // txtAdjustPage_Size
            // 
            txtAdjustPage_Size.Location = new Point(70, 22);
            txtAdjustPage_Size.Name = "txtAdjustPage_Size";
            txtAdjustPage_Size.Size = new Size(100, 20);
            txtAdjustPage_Size.TabIndex = 1;
            // 
            // lblAdjustPage_Size
            // 
            lblAdjustPage_Size.AutoSize = true;
            lblAdjustPage_Size.Location = new Point(6, 25);
            lblAdjustPage_Size.Name = "lblAdjustPage_Size";
            lblAdjustPage_Size.Size = new Size(30, 13);
            lblAdjustPage_Size.TabIndex = 1;
            lblAdjustPage_Size.Text = "Size:";
            // 
            // grpbxDefaultText
            // 
            grpbxDefaultText.Controls.Add(txtDefaultText_Units);
            grpbxDefaultText.Controls.Add(lblDefaultText_Units);
            grpbxDefaultText.Controls.Add(txtDefaultText_Permit);
            grpbxDefaultText.Controls.Add(lblDefaultText_Permit);
            grpbxDefaultText.Controls.Add(txtDefaultText_Sample);
            grpbxDefaultText.Controls.Add(lblDefaultText_Sample);
            grpbxDefaultText.Location = new Point(15, 151);
            grpbxDefaultText.Name = "grpbxDefaultText";
            grpbxDefaultText.Size = new Size(180, 179);
            grpbxDefaultText.TabIndex = 0;
            grpbxDefaultText.TabStop = false;
            grpbxDefaultText.Text = "Default Text for Rows";
            // 
            // txtDefaultText_Units
            // 
            txtDefaultText_Units.Location = new Point(70, 106);
            txtDefaultText_Units.MaxLines = 4;
            txtDefaultText_Units.Multiline = true;
            txtDefaultText_Units.Name = "txtDefaultText_Units";
            txtDefaultText_Units.Size = new Size(100, 60);
            txtDefaultText_Units.TabIndex = 5;
            // 
            // lblDefaultText_Units
            // 
            lblDefaultText_Units.AutoSize = true;
            lblDefaultText_Units.Location = new Point(6, 109);
            lblDefaultText_Units.Name = "lblDefaultText_Units";
            lblDefaultText_Units.Size = new Size(34, 13);
            lblDefaultText_Units.TabIndex = 4;
            lblDefaultText_Units.Text = "Units:";
            // 
            // txtDefaultText_Permit
            // 
            txtDefaultText_Permit.Location = new Point(70, 64);
            txtDefaultText_Permit.MaxLines = 2;
            txtDefaultText_Permit.Multiline = true;
            txtDefaultText_Permit.Name = "txtDefaultText_Permit";
            txtDefaultText_Permit.Size = new Size(100, 32);
            txtDefaultText_Permit.TabIndex = 3;
            // 
            // lblDefaultText_Permit
            // 
            lblDefaultText_Permit.AutoSize = true;
            lblDefaultText_Permit.Location = new Point(6, 67);
            lblDefaultText_Permit.Name = "lblDefaultText_Permit";
            lblDefaultText_Permit.Size = new Size(39, 13);
            lblDefaultText_Permit.TabIndex = 2;
            lblDefaultText_Permit.Text = "Permit:";
            // 
            // txtDefaultText_Sample
            // 
            txtDefaultText_Sample.Location = new Point(70, 22);
            txtDefaultText_Sample.MaxLines = 2;
            txtDefaultText_Sample.Multiline = true;
            txtDefaultText_Sample.Name = "txtDefaultText_Sample";
            txtDefaultText_Sample.Size = new Size(100, 32);
            txtDefaultText_Sample.TabIndex = 1;
            // 
            // lblDefaultText_Sample
            // 
            lblDefaultText_Sample.AutoSize = true;
            lblDefaultText_Sample.Location = new Point(6, 25);
            lblDefaultText_Sample.Name = "lblDefaultText_Sample";
            lblDefaultText_Sample.Size = new Size(45, 13);
            lblDefaultText_Sample.TabIndex = 0;
            lblDefaultText_Sample.Text = "Sample:";
            // 
            // frmGeneralProperties
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(372, 535);
            ControlBox = false;
            Controls.Add(grpbxDefaultText);
            Controls.Add(grpbxAdjustPage);
            Controls.Add(lblGeneralProperties);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmGeneralProperties";
            ShowIcon = false;
            SizeGripStyle = SizeGripStyle.Hide;
            Text = "General Properties";
            grpbxAdjustPage.ResumeLayout(false);
            grpbxAdjustPage.PerformLayout();
            grpbxDefaultText.ResumeLayout(false);
            grpbxDefaultText.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Initialization

        private Label lblGeneralProperties;
        private GroupBox grpbxAdjustPage;
        private Label lblAdjustPage_Y;
        private Label lblAdjustPage_X;
        private TextBox txtAdjustPage_Y;
        private TextBox txtAdjustPage_X;
        private TextBox txtAdjustPage_Size;
        private Label lblAdjustPage_Size;
        private GroupBox grpbxDefaultText;
        private Label lblDefaultText_Units;
        private Label lblDefaultText_Permit;
        private Label lblDefaultText_Sample;
        private ZendeLiaTextBoxMultiLineLimit txtDefaultText_Sample;
        private ZendeLiaTextBoxMultiLineLimit txtDefaultText_Permit;
        private ZendeLiaTextBoxMultiLineLimit txtDefaultText_Units;
    }
}
