using ZendeLia;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyvaRix
{
	partial class frmUnits1
	{
		private System.ComponentModel.IContainer components;

		public override bool IsListAnchor
		{
			get
			{
				return true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblUnits = new System.Windows.Forms.Label();
			this.txtLocationParameter = new System.Windows.Forms.TextBox();
			this.lblDecimal = new System.Windows.Forms.Label();
			this.grpbxUnits = new System.Windows.Forms.GroupBox();
			this.txtPermitRequirement = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.txtSampleMeasurement = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.cmbPermitRequirement = new System.Windows.Forms.ComboBox();
			this.lblPermitRequirement = new System.Windows.Forms.Label();
			this.cmbSampleMeasurement = new System.Windows.Forms.ComboBox();
			this.lblSampleMeasurement = new System.Windows.Forms.Label();
			this.grpbxElectronicReporting = new System.Windows.Forms.GroupBox();
			this.txtUnitsCode = new System.Windows.Forms.TextBox();
			this.lblUnitsCode = new System.Windows.Forms.Label();
			this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
			this.grpbxUnits.SuspendLayout();
			this.grpbxElectronicReporting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
			base.SuspendLayout();
			this.lblUnits.AutoSize = true;
			this.lblUnits.Location = new System.Drawing.Point(12, 9);
			this.lblUnits.Name = "lblUnits";
			this.lblUnits.Size = new System.Drawing.Size(31, 13);
			this.lblUnits.TabIndex = 0;
			this.lblUnits.Text = "Units";
			this.txtLocationParameter.Location = new System.Drawing.Point(15, 40);
			this.txtLocationParameter.Name = "txtLocationParameter";
			this.txtLocationParameter.ReadOnly = true;
			this.txtLocationParameter.Size = new System.Drawing.Size(345, 20);
			this.txtLocationParameter.TabIndex = 1;
			this.txtLocationParameter.TabStop = false;
			this.lblDecimal.AutoSize = true;
			this.lblDecimal.Location = new System.Drawing.Point(15, 75);
			this.lblDecimal.Name = "lblDecimal";
			this.lblDecimal.Size = new System.Drawing.Size(48, 13);
			this.lblDecimal.TabIndex = 2;
			this.lblDecimal.Text = "Decimal:";
			this.grpbxUnits.Controls.Add(this.txtPermitRequirement);
			this.grpbxUnits.Controls.Add(this.txtSampleMeasurement);
			this.grpbxUnits.Controls.Add(this.cmbPermitRequirement);
			this.grpbxUnits.Controls.Add(this.lblPermitRequirement);
			this.grpbxUnits.Controls.Add(this.cmbSampleMeasurement);
			this.grpbxUnits.Controls.Add(this.lblSampleMeasurement);
			this.grpbxUnits.Location = new System.Drawing.Point(124, 75);
			this.grpbxUnits.Name = "grpbxUnits";
			this.grpbxUnits.Size = new System.Drawing.Size(206, 145);
			this.grpbxUnits.TabIndex = 4;
			this.grpbxUnits.TabStop = false;
			this.grpbxUnits.Text = "Units";
			this.txtPermitRequirement.Location = new System.Drawing.Point(19, 99);
			this.txtPermitRequirement.MaxLines = 2;
			this.txtPermitRequirement.Multiline = true;
			this.txtPermitRequirement.Name = "txtPermitRequirement";
			this.txtPermitRequirement.Size = new System.Drawing.Size(152, 32);
			this.txtPermitRequirement.TabIndex = 4;
			this.txtSampleMeasurement.Location = new System.Drawing.Point(19, 39);
			this.txtSampleMeasurement.MaxLines = 2;
			this.txtSampleMeasurement.Multiline = true;
			this.txtSampleMeasurement.Name = "txtSampleMeasurement";
			this.txtSampleMeasurement.Size = new System.Drawing.Size(152, 32);
			this.txtSampleMeasurement.TabIndex = 1;
			this.cmbPermitRequirement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPermitRequirement.DropDownWidth = 250;
			this.cmbPermitRequirement.FormattingEnabled = true;
			this.cmbPermitRequirement.Location = new System.Drawing.Point(173, 99);
			this.cmbPermitRequirement.Name = "cmbPermitRequirement";
			this.cmbPermitRequirement.Size = new System.Drawing.Size(17, 21);
			this.cmbPermitRequirement.TabIndex = 5;
			this.cmbPermitRequirement.SelectedValueChanged += new System.EventHandler(this.cmbPermitRequirement_SelectedIndexChanged);
			this.lblPermitRequirement.AutoSize = true;
			this.lblPermitRequirement.Location = new System.Drawing.Point(11, 83);
			this.lblPermitRequirement.Name = "lblPermitRequirement";
			this.lblPermitRequirement.Size = new System.Drawing.Size(102, 13);
			this.lblPermitRequirement.TabIndex = 3;
			this.lblPermitRequirement.Text = "Permit Requirement:";
			this.cmbSampleMeasurement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSampleMeasurement.DropDownWidth = 250;
			this.cmbSampleMeasurement.FormattingEnabled = true;
			this.cmbSampleMeasurement.Location = new System.Drawing.Point(173, 39);
			this.cmbSampleMeasurement.Name = "cmbSampleMeasurement";
			this.cmbSampleMeasurement.Size = new System.Drawing.Size(17, 21);
			this.cmbSampleMeasurement.TabIndex = 2;
			this.cmbSampleMeasurement.SelectedIndexChanged += new System.EventHandler(this.cmbSampleMeasurement_SelectedIndexChanged);
			this.lblSampleMeasurement.AutoSize = true;
			this.lblSampleMeasurement.Location = new System.Drawing.Point(11, 23);
			this.lblSampleMeasurement.Name = "lblSampleMeasurement";
			this.lblSampleMeasurement.Size = new System.Drawing.Size(112, 13);
			this.lblSampleMeasurement.TabIndex = 0;
			this.lblSampleMeasurement.Text = "Sample Measurement:";
			this.grpbxElectronicReporting.Controls.Add(this.txtUnitsCode);
			this.grpbxElectronicReporting.Controls.Add(this.lblUnitsCode);
			this.grpbxElectronicReporting.Location = new System.Drawing.Point(124, 241);
			this.grpbxElectronicReporting.Name = "grpbxElectronicReporting";
			this.grpbxElectronicReporting.Size = new System.Drawing.Size(206, 70);
			this.grpbxElectronicReporting.TabIndex = 5;
			this.grpbxElectronicReporting.TabStop = false;
			this.grpbxElectronicReporting.Text = "Electronic Reporting";
			this.txtUnitsCode.Location = new System.Drawing.Point(19, 37);
			this.txtUnitsCode.Name = "txtUnitsCode";
			this.txtUnitsCode.Size = new System.Drawing.Size(50, 20);
			this.txtUnitsCode.TabIndex = 0;
			this.lblUnitsCode.AutoSize = true;
			this.lblUnitsCode.Location = new System.Drawing.Point(11, 21);
			this.lblUnitsCode.Name = "lblUnitsCode";
			this.lblUnitsCode.Size = new System.Drawing.Size(62, 13);
			this.lblUnitsCode.TabIndex = 1;
			this.lblUnitsCode.Text = "Units Code:";
			this.nupdnDecimal.Location = new System.Drawing.Point(23, 91);
			this.nupdnDecimal.Maximum = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.nupdnDecimal.Name = "nupdnDecimal";
			this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnDecimal.TabIndex = 3;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(372, 535);
			base.ControlBox = false;
			base.Controls.Add(this.nupdnDecimal);
			base.Controls.Add(this.grpbxElectronicReporting);
			base.Controls.Add(this.grpbxUnits);
			base.Controls.Add(this.lblDecimal);
			base.Controls.Add(this.txtLocationParameter);
			base.Controls.Add(this.lblUnits);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Name = "frmUnits1";
			base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmUnits1";
			this.grpbxUnits.ResumeLayout(false);
			this.grpbxUnits.PerformLayout();
			this.grpbxElectronicReporting.ResumeLayout(false);
			this.grpbxElectronicReporting.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private Label lblUnits;

		private TextBox txtLocationParameter;

		private Label lblDecimal;

		private GroupBox grpbxUnits;

		private ComboBox cmbPermitRequirement;

		private Label lblPermitRequirement;

		private ComboBox cmbSampleMeasurement;

		private Label lblSampleMeasurement;

		private GroupBox grpbxElectronicReporting;

		private TextBox txtUnitsCode;

		private Label lblUnitsCode;

		private NumericUpDown nupdnDecimal;

		private ZendeLiaTextBoxMultiLineLimit txtPermitRequirement;

		private ZendeLiaTextBoxMultiLineLimit txtSampleMeasurement;
	}
}
