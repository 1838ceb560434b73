/*
 * Edits the units entries of one report section held in an XML document. LoadData copies the
 * UnitsSample, UnitsPermit and UnitsCode children of the section's Units1 element into three text
 * boxes, and UpdateData writes the boxes back into those same nodes. Two drop-down lists, both
 * filled from ReportingFormula.ReportNetDMRUnits, supply entries whose text is parsed into the
 * boxes when picked. Every edit event goes to OnUpdate, which sets IsDirty only while
 * IsLoadingData is false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public class frmUnits1 : baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblUnits;
		private System.Windows.Forms.TextBox txtLocationParameter;
		private System.Windows.Forms.GroupBox grpbxUnits;
		private System.Windows.Forms.ComboBox cmbPermitRequirement;
		private System.Windows.Forms.Label lblPermitRequirement;
		private System.Windows.Forms.ComboBox cmbSampleMeasurement;
		private System.Windows.Forms.Label lblSampleMeasurement;
		private System.Windows.Forms.GroupBox grpbxElectronicReporting;
		private System.Windows.Forms.TextBox txtUnitsCode;
		private System.Windows.Forms.Label lblUnitsCode;
		private TextBox txtPermitRequirement;
		private TextBox txtSampleMeasurement;
		private FLP flp = new FLP();

		public override bool IsListAnchor
		{
			get { return true; }
		}

		public frmUnits1()
		{
			InitializeComponent();
			LoadUnitsSampleCombo();
			LoadUnitsPermitCombo();
			this.cmbSampleMeasurement.SelectionChangeCommitted += new EventHandler(OnUpdate);
			this.cmbSampleMeasurement.TextChanged += new EventHandler(OnUpdate);
			this.cmbPermitRequirement.SelectionChangeCommitted += new EventHandler(OnUpdate);
			this.cmbPermitRequirement.TextChanged += new EventHandler(OnUpdate);
			this.txtSampleMeasurement.TextChanged += new EventHandler(OnUpdate);
			this.txtPermitRequirement.TextChanged += new EventHandler(OnUpdate);
			this.txtUnitsCode.TextChanged += new EventHandler(OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource,	int ItemID)
		{
			// A negative ItemID means no row is selected, so every top-level control is disabled
			// and nothing is loaded; controls inside the group boxes follow their parent's Enabled
			// state.
			foreach (Control item in this.Controls)
			{
				item.Enabled = ItemID >= 0;
			}

			if ((ReportSource != null) && (ItemID >= 0))
			{
				this.IsLoadingData = true;

				lblUnits.Text = string.Format("Units 1, Row {0}", ItemID + 1);
				// XPath positions are 1-based, so ItemID 0 selects Section[1], and the label then
				// reads "Units 1, Row 1".
				XmlNode xmlNode2 = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section["
						+ (ItemID + 1).ToString() + "]");
				if (xmlNode2 != null)
				{
					flp = new FLP(xmlNode2.SelectNodeTextOrReportError("FacName"),
						xmlNode2.SelectNodeTextOrReportError("LocName"),
						xmlNode2.SelectNodeTextOrReportError("ParName"));
					txtLocationParameter.Text = flp.ToString();

					xmlNode2 = xmlNode2.SelectSingleNode("Units1");	
					if (xmlNode2 != null)
					{
						txtSampleMeasurement.Text = xmlNode2.SelectNodeTextOrReportError("UnitsSample");
						// Clearing the pick lets the stored text stand alone. If this raises the
						// selection handler, its else branch copies the combo text into the code
						// box, so UnitsCode has to be loaded after this step to keep the stored
						// value.
						cmbSampleMeasurement.SelectedIndex = -1;
						
						txtPermitRequirement.Text = xmlNode2.SelectNodeTextOrReportError("UnitsPermit");
						cmbPermitRequirement.SelectedIndex = -1;
						
						txtUnitsCode.Text = xmlNode2.SelectNodeTextOrReportError("UnitsCode");
					}
				}
				this.IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if ((ReportSource != null) && (ItemID >= 0))
			{
				// Only nodes that already exist are written: a missing Units1 element or child is
				// skipped rather than created, and the same document is returned either way.
				XmlNode xmlNode2 = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" 
					+ (ItemID + 1).ToString() + "]/Units1");
				if (xmlNode2 != null)
				{
					XmlNode xmlNode3 = xmlNode2.SelectSingleNode("UnitsSample");
					if (xmlNode3 != null)
					{
						xmlNode3.InnerText = this.txtSampleMeasurement.Text;
					}

					xmlNode3 = xmlNode2.SelectSingleNode("UnitsPermit");
					if (xmlNode3 != null)
					{
						xmlNode3.InnerText = this.txtPermitRequirement.Text;
					}

					xmlNode3 = xmlNode2.SelectSingleNode("UnitsCode");
					if (xmlNode3 != null)
					{
						xmlNode3.InnerText = this.txtUnitsCode.Text;
					}
				}
			}
			return ReportSource;
		}

		public override void Clear()
		{
			// Selecting index 0 runs the sample handler's else branch, which copies the first
			// entry's text into the code box; the last step then empties that box again.
			cmbSampleMeasurement.SelectedIndex = 0;

			cmbPermitRequirement.SelectedIndex = 0;

			txtSampleMeasurement.Text = null;

			txtPermitRequirement.Text = null;

			txtUnitsCode.Text = null;
		}

		private void cmbSampleMeasurement_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Entries past index 0 are split by position. The text from the first space up to the
			// first '|' becomes the measurement, including the leading space, and the first two
			// characters become the code. For "ab xyz|q", i is 2 and ipipe is 6, which gives "
			// xyz" and "ab".
			if (cmbSampleMeasurement.SelectedIndex > 0)
			{
				String selText = cmbSampleMeasurement.Text;
				int i = selText.IndexOf(' ');
				int ipipe = selText.IndexOf('|');
				this.txtSampleMeasurement.Text = selText.Substring(i, ipipe - i);
				this.txtUnitsCode.Text = selText.Substring(0, 2);
			}
			else
			{
				this.txtUnitsCode.Text = cmbSampleMeasurement.Text;
			}
		}

		private void cmbPermitRequirement_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Uses the same split as the sample list but changes only the permit box; index 0 or
			// no selection leaves it untouched.
			if (cmbPermitRequirement.SelectedIndex > 0)
			{
				String selText = cmbPermitRequirement.Text;
				int i = selText.IndexOf(' ');
				int ipipe = selText.IndexOf('|');
				this.txtPermitRequirement.Text = selText.Substring(i, ipipe - i);
			}
		}

		private void LoadUnitsSampleCombo()
		{
			cmbSampleMeasurement.Items.Clear();
			cmbSampleMeasurement.Items.AddRange(ReportingFormula.ReportNetDMRUnits);
		}

		private void LoadUnitsPermitCombo()
		{
			cmbPermitRequirement.Items.Clear();
			cmbPermitRequirement.Items.AddRange(ReportingFormula.ReportNetDMRUnits);
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			// This ignores the assignments LoadData makes, so loading a row doesn't mark the
			// dialog as changed.
			if (!this.IsLoadingData)
			{
				this.IsDirty = true;
			}
		}

		/// <summary> 
		/// Release all resources used by the component.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer Code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor
		/// </summary>
		private void InitializeComponent()
		{
			this.lblUnits = new System.Windows.Forms.Label();
			this.txtLocationParameter = new System.Windows.Forms.TextBox();
			this.grpbxUnits = new System.Windows.Forms.GroupBox();
			this.txtPermitRequirement = new System.Windows.Forms.TextBox();
			this.txtSampleMeasurement = new System.Windows.Forms.TextBox();
			this.cmbPermitRequirement = new System.Windows.Forms.ComboBox();
			this.lblPermitRequirement = new System.Windows.Forms.Label();
			this.cmbSampleMeasurement = new System.Windows.Forms.ComboBox();
			this.lblSampleMeasurement = new System.Windows.Forms.Label();
			this.grpbxElectronicReporting = new System.Windows.Forms.GroupBox();
			this.txtUnitsCode = new System.Windows.Forms.TextBox();
			this.lblUnitsCode = new System.Windows.Forms.Label();
			this.grpbxUnits.SuspendLayout();
			this.grpbxElectronicReporting.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblUnits
			// 
			this.lblUnits.AutoSize = true;
			this.lblUnits.Location = new System.Drawing.Point(12, 9);
			this.lblUnits.Name = "lblUnits";
			this.lblUnits.Size = new System.Drawing.Size(31, 13);
			this.lblUnits.TabIndex = 0;
			this.lblUnits.Text = "Units";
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
			// grpbxUnits
			// 
			this.grpbxUnits.Controls.Add(this.txtPermitRequirement);
			this.grpbxUnits.Controls.Add(this.txtSampleMeasurement);
			this.grpbxUnits.Controls.Add(this.cmbPermitRequirement);
			this.grpbxUnits.Controls.Add(this.lblPermitRequirement);
			this.grpbxUnits.Controls.Add(this.cmbSampleMeasurement);
			this.grpbxUnits.Controls.Add(this.lblSampleMeasurement);
			this.grpbxUnits.Location = new System.Drawing.Point(15, 76);
			this.grpbxUnits.Name = "grpbxUnits";
			this.grpbxUnits.Size = new System.Drawing.Size(206, 120);
			this.grpbxUnits.TabIndex = 2;
			this.grpbxUnits.TabStop = false;
			this.grpbxUnits.Text = "Units";
			// 
			// txtPermitRequirement
			// 
			this.txtPermitRequirement.Location = new System.Drawing.Point(19, 84);
			this.txtPermitRequirement.Name = "txtPermitRequirement";
			this.txtPermitRequirement.Size = new System.Drawing.Size(152, 20);
			this.txtPermitRequirement.TabIndex = 5;
			// 
			// txtSampleMeasurement
			// 
			this.txtSampleMeasurement.Location = new System.Drawing.Point(19, 39);
			this.txtSampleMeasurement.Name = "txtSampleMeasurement";
			this.txtSampleMeasurement.Size = new System.Drawing.Size(152, 20);
			this.txtSampleMeasurement.TabIndex = 2;
			// 
			// cmbPermitRequirement
			// 
			this.cmbPermitRequirement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPermitRequirement.DropDownWidth = 250;
			this.cmbPermitRequirement.FormattingEnabled = true;
			this.cmbPermitRequirement.Location = new System.Drawing.Point(173, 84);
			this.cmbPermitRequirement.Name = "cmbPermitRequirement";
			this.cmbPermitRequirement.Size = new System.Drawing.Size(17, 21);
			this.cmbPermitRequirement.TabIndex = 6;
			this.cmbPermitRequirement.SelectedIndexChanged += new System.EventHandler(this.cmbPermitRequirement_SelectedIndexChanged);
			// 
			// lblPermitRequirement
			// 
			this.lblPermitRequirement.AutoSize = true;
			this.lblPermitRequirement.Location = new System.Drawing.Point(16, 68);
			this.lblPermitRequirement.Name = "lblPermitRequirement";
			this.lblPermitRequirement.Size = new System.Drawing.Size(102, 13);
			this.lblPermitRequirement.TabIndex = 4;
			this.lblPermitRequirement.Text = "Permit Requirement:";
			// 
			// cmbSampleMeasurement
			// 
			this.cmbSampleMeasurement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSampleMeasurement.DropDownWidth = 250;
			this.cmbSampleMeasurement.FormattingEnabled = true;
			this.cmbSampleMeasurement.Location = new System.Drawing.Point(173, 39);
			this.cmbSampleMeasurement.Name = "cmbSampleMeasurement";
			this.cmbSampleMeasurement.Size = new System.Drawing.Size(17, 21);
			this.cmbSampleMeasurement.TabIndex = 3;
			this.cmbSampleMeasurement.SelectedIndexChanged += new System.EventHandler(this.cmbSampleMeasurement_SelectedIndexChanged);
			// 
			// lblSampleMeasurement
			// 
			this.lblSampleMeasurement.AutoSize = true;
			this.lblSampleMeasurement.Location = new System.Drawing.Point(11, 23);
			this.lblSampleMeasurement.Name = "lblSampleMeasurement";
			this.lblSampleMeasurement.Size = new System.Drawing.Size(112, 13);
			this.lblSampleMeasurement.TabIndex = 1;
			this.lblSampleMeasurement.Text = "Sample Measurement:";
			// 
			// grpbxElectronicReporting
			// 
			this.grpbxElectronicReporting.Controls.Add(this.txtUnitsCode);
			this.grpbxElectronicReporting.Controls.Add(this.lblUnitsCode);
			this.grpbxElectronicReporting.Location = new System.Drawing.Point(15, 212);
			this.grpbxElectronicReporting.Name = "grpbxElectronicReporting";
			this.grpbxElectronicReporting.Size = new System.Drawing.Size(206, 70);
			this.grpbxElectronicReporting.TabIndex = 4;
			this.grpbxElectronicReporting.TabStop = false;
			this.grpbxElectronicReporting.Text = "Electronic Reporting";
			// 
			// txtUnitsCode
			// 
			this.txtUnitsCode.Location = new System.Drawing.Point(19, 37);
			this.txtUnitsCode.Name = "txtUnitsCode";
			this.txtUnitsCode.Size = new System.Drawing.Size(50, 20);
			this.txtUnitsCode.TabIndex = 4;
			// 
			// lblUnitsCode
			// 
			this.lblUnitsCode.AutoSize = true;
			this.lblUnitsCode.Location = new System.Drawing.Point(11, 21);
			this.lblUnitsCode.Name = "lblUnitsCode";
			this.lblUnitsCode.Size = new System.Drawing.Size(62, 13);
			this.lblUnitsCode.TabIndex = 4;
			this.lblUnitsCode.Text = "Units Code:";
			// 
			// frmUnits1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.grpbxElectronicReporting);
			this.Controls.Add(this.grpbxUnits);
			this.Controls.Add(this.txtLocationParameter);
			this.Controls.Add(this.lblUnits);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmUnits1";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmUnits1";
			this.grpbxUnits.ResumeLayout(false);
			this.grpbxUnits.PerformLayout();
			this.grpbxElectronicReporting.ResumeLayout(false);
			this.grpbxElectronicReporting.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
