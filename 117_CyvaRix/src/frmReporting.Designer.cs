using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    partial class frmReporting
    {
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblHeading;
        private ZendeLia.ZendeLiaTextBox atbInitialFLP;
        private System.Windows.Forms.Label lblInitialFLP;
        private System.Windows.Forms.Label lblFinalFLP;
		private ZendeLiaTextBox atbFinalFLP;
        private System.Windows.Forms.Label lblPTestFLP;
		private ZendeLiaTextBox atbPTestFLP;
		private Label lblInitialDecimal;
        private Label lblFinalDecimal;
        private Label lblPTestDecimal;
        private NumericUpDown nupdnInitialDecimal;
        private NumericUpDown nupdnFinalDecimal;
        private NumericUpDown nupdnPTestDecimal;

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
            this.lblHeading = new System.Windows.Forms.Label();
            this.atbInitialFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblInitialFLP = new System.Windows.Forms.Label();
            this.atbFinalFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblFinalFLP = new System.Windows.Forms.Label();
            this.atbPTestFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblPTestFLP = new System.Windows.Forms.Label();
            this.lblInitialDecimal = new System.Windows.Forms.Label();
            this.lblFinalDecimal = new System.Windows.Forms.Label();
            this.lblPTestDecimal = new System.Windows.Forms.Label();
            this.nupdnInitialDecimal = new System.Windows.Forms.NumericUpDown();
            this.nupdnFinalDecimal = new System.Windows.Forms.NumericUpDown();
            this.nupdnPTestDecimal = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnInitialDecimal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnFinalDecimal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnPTestDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.Location = new System.Drawing.Point(12, 9);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(73, 13);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "Direct Testing";
            // 
            // atbInitialFLP
            // 
            this.atbInitialFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbInitialFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbInitialFLP.Location = new System.Drawing.Point(20, 70);
            this.atbInitialFLP.Name = "atbInitialFLP";
            this.atbInitialFLP.ReadOnly = true;
            this.atbInitialFLP.Size = new System.Drawing.Size(266, 20);
            this.atbInitialFLP.TabIndex = 1;
            this.atbInitialFLP.Click += new System.EventHandler(this.atbInitialFLP_OnButtonClick);
            // 
            // lblInitialFLP
            // 
            this.lblInitialFLP.AutoSize = true;
            this.lblInitialFLP.Location = new System.Drawing.Point(12, 54);
            this.lblInitialFLP.Name = "lblInitialFLP";
            this.lblInitialFLP.Size = new System.Drawing.Size(144, 13);
            this.lblInitialFLP.TabIndex = 1;
            this.lblInitialFLP.Text = "Pressure (psi) - Applied Initial:";
            // 
            // atbFinalFLP
            // 
            this.atbFinalFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbFinalFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFinalFLP.Location = new System.Drawing.Point(20, 129);
            this.atbFinalFLP.Name = "atbFinalFLP";
            this.atbFinalFLP.ReadOnly = true;
            this.atbFinalFLP.Size = new System.Drawing.Size(266, 20);
            this.atbFinalFLP.TabIndex = 3;
            this.atbFinalFLP.Click += new System.EventHandler(this.atbFinalFLP_OnButtonClick);
            // 
            // lblFinalFLP
            // 
            this.lblFinalFLP.AutoSize = true;
            this.lblFinalFLP.Location = new System.Drawing.Point(12, 113);
            this.lblFinalFLP.Name = "lblFinalFLP";
            this.lblFinalFLP.Size = new System.Drawing.Size(104, 13);
            this.lblFinalFLP.TabIndex = 3;
            this.lblFinalFLP.Text = "Pressure (psi) - Final:";
            // 
            // atbPTestFLP
            // 
            this.atbPTestFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbPTestFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbPTestFLP.Location = new System.Drawing.Point(20, 188);
            this.atbPTestFLP.Name = "atbPTestFLP";
            this.atbPTestFLP.ReadOnly = true;
            this.atbPTestFLP.Size = new System.Drawing.Size(266, 20);
            this.atbPTestFLP.TabIndex = 5;
            this.atbPTestFLP.Click += new System.EventHandler(this.atbPTestFLP_OnButtonClick);
            // 
            // lblPTestFLP
            // 
            this.lblPTestFLP.AutoSize = true;
            this.lblPTestFLP.Location = new System.Drawing.Point(12, 172);
            this.lblPTestFLP.Name = "lblPTestFLP";
            this.lblPTestFLP.Size = new System.Drawing.Size(81, 13);
            this.lblPTestFLP.TabIndex = 5;
            this.lblPTestFLP.Text = "ΔPtest (psi/min)";
            // 
            // lblInitialDecimal
            // 
            this.lblInitialDecimal.AutoSize = true;
            this.lblInitialDecimal.Location = new System.Drawing.Point(302, 54);
            this.lblInitialDecimal.Name = "lblInitialDecimal";
            this.lblInitialDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblInitialDecimal.TabIndex = 2;
            this.lblInitialDecimal.Text = "Decimal:";
            // 
            // lblFinalDecimal
            // 
            this.lblFinalDecimal.AutoSize = true;
            this.lblFinalDecimal.Location = new System.Drawing.Point(302, 113);
            this.lblFinalDecimal.Name = "lblFinalDecimal";
            this.lblFinalDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblFinalDecimal.TabIndex = 4;
            this.lblFinalDecimal.Text = "Decimal:";
            // 
            // lblPTestDecimal
            // 
            this.lblPTestDecimal.AutoSize = true;
            this.lblPTestDecimal.Location = new System.Drawing.Point(302, 172);
            this.lblPTestDecimal.Name = "lblPTestDecimal";
            this.lblPTestDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblPTestDecimal.TabIndex = 6;
            this.lblPTestDecimal.Text = "Decimal:";
            // 
            // nupdnInitialDecimal
            // 
            this.nupdnInitialDecimal.Location = new System.Drawing.Point(310, 71);
            this.nupdnInitialDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnInitialDecimal.Name = "nupdnInitialDecimal";
            this.nupdnInitialDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnInitialDecimal.TabIndex = 2;
            // 
            // nupdnFinalDecimal
            // 
            this.nupdnFinalDecimal.Location = new System.Drawing.Point(310, 130);
            this.nupdnFinalDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnFinalDecimal.Name = "nupdnFinalDecimal";
            this.nupdnFinalDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnFinalDecimal.TabIndex = 4;
            // 
            // nupdnPTestDecimal
            // 
            this.nupdnPTestDecimal.Location = new System.Drawing.Point(310, 189);
            this.nupdnPTestDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnPTestDecimal.Name = "nupdnPTestDecimal";
            this.nupdnPTestDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnPTestDecimal.TabIndex = 6;
            // 
            // frmReporting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnPTestDecimal);
            this.Controls.Add(this.nupdnFinalDecimal);
            this.Controls.Add(this.nupdnInitialDecimal);
            this.Controls.Add(this.lblPTestDecimal);
            this.Controls.Add(this.lblFinalDecimal);
            this.Controls.Add(this.lblInitialDecimal);
            this.Controls.Add(this.lblInitialFLP);
            this.Controls.Add(this.atbInitialFLP);
            this.Controls.Add(this.lblFinalFLP);
            this.Controls.Add(this.atbPTestFLP);
            this.Controls.Add(this.atbFinalFLP);
            this.Controls.Add(this.lblPTestFLP);
            this.Controls.Add(this.lblHeading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmReporting";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Direct Testing";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnInitialDecimal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnFinalDecimal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnPTestDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

    }
}
