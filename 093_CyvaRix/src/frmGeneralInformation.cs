/*
 * Shows the PermitNumber and Facility values from CyvaRix/Data/GeneralInformation in two text
 * boxes and writes edits back to the same nodes. LoadData raises IsLoadingData while it fills the
 * boxes, so the TextChanged handlers wired in the constructor mark the dialog dirty only for later
 * user edits.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.ComponentModel;

using ZendeLia;

namespace CyvaRix
{
	public class frmGeneralInformation : ZendeLia.baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblGeneralInformation;
		private System.Windows.Forms.Label lblPermitNumber;
		private System.Windows.Forms.TextBox txtPermitNumber;
		private System.Windows.Forms.Label lblFacility;
		private System.Windows.Forms.TextBox txtFacility;
		
		public frmGeneralInformation()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			
			// Both boxes share one handler; a new field needs its own subscription here or edits
			// to it will never set IsDirty.
			txtPermitNumber.TextChanged += new System.EventHandler(OnUpdate);
			txtFacility.TextChanged += new System.EventHandler(OnUpdate);

		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			// With a null document the node stays null, so the method returns without touching the
			// boxes.
			XmlNode xnGeneralInformation = ReportSource?.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			if(xnGeneralInformation != null)
			{
				// Raised before the Text assignments because each one fires TextChanged, which
				// would otherwise look like a user edit.
				IsLoadingData = true;
			
				txtPermitNumber.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnGeneralInformation, "PermitNumber");
				txtFacility.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnGeneralInformation, "Facility");

				IsLoadingData = false;
			}

		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if(ReportSource != null)
			{
				XmlNode xnGeneralInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
				if(xnGeneralInformation != null)
				{
					XmlNode xnPermitNumber = xnGeneralInformation.SelectSingleNode("PermitNumber");
					// Only existing nodes are written; a missing PermitNumber or Facility element
					// is not created, so that value is not stored.
					if(xnPermitNumber != null) xnPermitNumber.InnerText = txtPermitNumber.Text;
					XmlNode xnFacility = xnGeneralInformation.SelectSingleNode("Facility");
					if(xnFacility != null) xnFacility.InnerText = txtFacility.Text;	
				}
			}
			return ReportSource;
		}

		public override void Clear()
		{
			// IsLoadingData is not raised here, so emptying a non-empty box can fire OnUpdate and
			// set IsDirty.
			txtPermitNumber.Text = "";
			txtFacility.Text = "";
		}

		private void OnUpdate(object sender, System.EventArgs e)
		{
			if(!IsLoadingData)
			{
				IsDirty = true;
			}
		}

		/// <summary>Clean up any resources being used.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
		private void InitializeComponent()
		{
			this.lblGeneralInformation = new System.Windows.Forms.Label();
			this.lblPermitNumber = new System.Windows.Forms.Label();
			this.txtPermitNumber = new System.Windows.Forms.TextBox();
			this.lblFacility = new System.Windows.Forms.Label();
			this.txtFacility = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lblGeneralInformation
			// 
			this.lblGeneralInformation.AutoSize = true;
			this.lblGeneralInformation.Location = new System.Drawing.Point(12, 9);
			this.lblGeneralInformation.Name = "lblGeneralInformation";
			this.lblGeneralInformation.Size = new System.Drawing.Size(99, 13);
			this.lblGeneralInformation.TabIndex = 0;
			this.lblGeneralInformation.Text = "General Information";
			// 
			// lblPermitNumber
			// 
			this.lblPermitNumber.AutoSize = true;
			this.lblPermitNumber.Location = new System.Drawing.Point(10, 40);
			this.lblPermitNumber.Name = "lblPermitNumber";
			this.lblPermitNumber.Size = new System.Drawing.Size(79, 13);
			this.lblPermitNumber.TabIndex = 0;
			this.lblPermitNumber.Text = "Permit Number:";
			// 
			// txtPermitNumber
			// 
			this.txtPermitNumber.Location = new System.Drawing.Point(18, 56);
			this.txtPermitNumber.Name = "txtPermitNumber";
			this.txtPermitNumber.Size = new System.Drawing.Size(150, 20);
			this.txtPermitNumber.TabIndex = 1;
			// 
			// lblFacility
			// 
			this.lblFacility.AutoSize = true;
			this.lblFacility.Location = new System.Drawing.Point(10, 81);
			this.lblFacility.Name = "lblFacility";
			this.lblFacility.Size = new System.Drawing.Size(42, 13);
			this.lblFacility.TabIndex = 2;
			this.lblFacility.Text = "Facility:";
			// 
			// txtFacility
			// 
			this.txtFacility.Location = new System.Drawing.Point(18, 97);
			this.txtFacility.Name = "txtFacility";
			this.txtFacility.Size = new System.Drawing.Size(300, 20);
			this.txtFacility.TabIndex = 3;
			// 
			// frmGeneralInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.lblGeneralInformation);
			this.Controls.Add(this.lblPermitNumber);
			this.Controls.Add(this.txtFacility);
			this.Controls.Add(this.txtPermitNumber);
			this.Controls.Add(this.lblFacility);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmGeneralInformation";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmGeneralInformation";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
