/*
 * A borderless dialog for editing six text fields stored under CyvaRix/Data/Reporting in a report
 * XML document. LoadData copies each child element's text into its box while IsLoadingData is set,
 * so the TextChanged handlers wired in the constructor don't treat that fill as a user edit. Later
 * edits reach OnUpdate and set IsDirty. UpdateData writes the boxes back into the same document.
 */
#region Using directives

using ZendeLia;

using System;
using System.Windows.Forms;
using System.Xml;

#endregion

namespace CyvaRix
{
	public class frmReporting : baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		private Label lblReporting;
		private Label lblOperatorName;
		private Label lblTelephone;
		private TextBox txtAreaCode;
		private TextBox txtPhoneNumber;
		private TextBox txtCertificateNumber;
		private Label lblCertificateNumber;
		private ZendeLiaTextBoxMultiLineLimit txtOperatorName;
		private ZendeLiaTextBoxMultiLineLimit txtOfficerName;
		private Label lblOfficerName;
		private ZendeLiaTextBoxMultiLineLimit txtComments;
		private Label lblComments;

		public frmReporting()
		{
			InitializeComponent();

			// Wire up the various data fields so that we are 'dirty' when the values change.
			txtComments.TextChanged += OnUpdate;
			txtCertificateNumber.TextChanged += OnUpdate;
			txtAreaCode.TextChanged += OnUpdate;
			txtPhoneNumber.TextChanged += OnUpdate;
			txtOperatorName.TextChanged += OnUpdate;
			txtOfficerName.TextChanged += OnUpdate;
		}
		/// <summary>
		/// If the document is null or has no Reporting node, the boxes keep whatever they already
		/// held.
		/// </summary>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Raised before the assignments so the TextChanged events they fire are ignored by
				// OnUpdate.
				IsLoadingData = true;

				XmlNode rptElement = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
				if (rptElement != null)
				{
					txtComments.Text = rptElement.SelectNodeTextOrReportError("Comment");
					txtCertificateNumber.Text = rptElement.SelectNodeTextOrReportError("CertificateNumber");
					txtAreaCode.Text = rptElement.SelectNodeTextOrReportError("AreaCode");
					txtPhoneNumber.Text = rptElement.SelectNodeTextOrReportError("Telephone");
					txtOperatorName.Text = rptElement.SelectNodeTextOrReportError("OperatorName");
					txtOfficerName.Text = rptElement.SelectNodeTextOrReportError("OfficerName");
				}

				IsLoadingData = false;
			}
		}
		/// <summary>
		/// Only overwrites elements that already exist; a missing child is skipped, not created.
		/// The document passed in is changed in place and returned.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode rptElement = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
				if (rptElement != null)
				{
					XmlNode element = rptElement.SelectSingleNode("Comment");
					if (element != null)
						element.InnerText = txtComments.Text;

					element = rptElement.SelectSingleNode("CertificateNumber");
					if (element != null)
						element.InnerText = txtCertificateNumber.Text;

					element = rptElement.SelectSingleNode("AreaCode");
					if (element != null)
						element.InnerText = txtAreaCode.Text;

					element = rptElement.SelectSingleNode("Telephone");
					if (element != null)
						element.InnerText = txtPhoneNumber.Text;

					element = rptElement.SelectSingleNode("OperatorName");
					if (element != null)
						element.InnerText = txtOperatorName.Text;

					element = rptElement.SelectSingleNode("OfficerName");
					if (element != null)
						element.InnerText = txtOfficerName.Text;
				}
			}
			return ReportSource;
		}

		/// <summary>
		/// IsLoadingData is not raised here, so clearing a non-empty box fires OnUpdate and marks
		/// the dialog dirty.
		/// </summary>
		public override void Clear()
		{
			txtComments.Text = null;
			txtCertificateNumber.Text = null;
			txtAreaCode.Text = null;
			txtPhoneNumber.Text = null;
			txtOperatorName.Text = null;
			txtOfficerName.Text = null;
		}

		/// <summary>
		/// Shared TextChanged handler for all six edit boxes.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
				IsDirty = true;
		}

		#region Microsoft Generated Code

		/// <summary>
		/// Disposes the designer container before the base dialog's own cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblReporting = new System.Windows.Forms.Label();
			this.lblOperatorName = new System.Windows.Forms.Label();
			this.lblTelephone = new System.Windows.Forms.Label();
			this.txtAreaCode = new System.Windows.Forms.TextBox();
			this.txtPhoneNumber = new System.Windows.Forms.TextBox();
			this.txtCertificateNumber = new System.Windows.Forms.TextBox();
			this.lblCertificateNumber = new System.Windows.Forms.Label();
			this.txtOperatorName = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.txtOfficerName = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.lblOfficerName = new System.Windows.Forms.Label();
			this.txtComments = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.lblComments = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblReporting
			// 
			this.lblReporting.AutoSize = true;
			this.lblReporting.Location = new System.Drawing.Point(12, 9);
			this.lblReporting.Name = "lblReporting";
			this.lblReporting.Size = new System.Drawing.Size(53, 13);
			this.lblReporting.TabIndex = 0;
			this.lblReporting.Text = "Reporting";
			// 
			// lblOperatorName
			// 
			this.lblOperatorName.AutoSize = true;
			this.lblOperatorName.Location = new System.Drawing.Point(12, 216);
			this.lblOperatorName.Name = "lblOperatorName";
			this.lblOperatorName.Size = new System.Drawing.Size(82, 13);
			this.lblOperatorName.TabIndex = 5;
			this.lblOperatorName.Text = "Operator Name:";
			// 
			// lblTelephone
			// 
			this.lblTelephone.AutoSize = true;
			this.lblTelephone.Location = new System.Drawing.Point(12, 167);
			this.lblTelephone.Name = "lblTelephone";
			this.lblTelephone.Size = new System.Drawing.Size(61, 13);
			this.lblTelephone.TabIndex = 3;
			this.lblTelephone.Text = "Telephone:";
			// 
			// txtAreaCode
			// 
			this.txtAreaCode.Location = new System.Drawing.Point(20, 183);
			this.txtAreaCode.Name = "txtAreaCode";
			this.txtAreaCode.Size = new System.Drawing.Size(40, 20);
			this.txtAreaCode.TabIndex = 3;
			// 
			// txtPhoneNumber
			// 
			this.txtPhoneNumber.Location = new System.Drawing.Point(66, 183);
			this.txtPhoneNumber.Name = "txtPhoneNumber";
			this.txtPhoneNumber.Size = new System.Drawing.Size(100, 20);
			this.txtPhoneNumber.TabIndex = 4;
			// 
			// txtCertificateNumber
			// 
			this.txtCertificateNumber.Location = new System.Drawing.Point(20, 134);
			this.txtCertificateNumber.Name = "txtCertificateNumber";
			this.txtCertificateNumber.Size = new System.Drawing.Size(140, 20);
			this.txtCertificateNumber.TabIndex = 2;
			// 
			// lblCertificateNumber
			// 
			this.lblCertificateNumber.AutoSize = true;
			this.lblCertificateNumber.Location = new System.Drawing.Point(12, 118);
			this.lblCertificateNumber.Name = "lblCertificateNumber";
			this.lblCertificateNumber.Size = new System.Drawing.Size(97, 13);
			this.lblCertificateNumber.TabIndex = 2;
			this.lblCertificateNumber.Text = "Certificate Number:";
			// 
			// txtOperatorName
			// 
			this.txtOperatorName.Location = new System.Drawing.Point(20, 232);
			this.txtOperatorName.MaxLines = 2;
			this.txtOperatorName.Multiline = true;
			this.txtOperatorName.Name = "txtOperatorName";
			this.txtOperatorName.Size = new System.Drawing.Size(270, 35);
			this.txtOperatorName.TabIndex = 5;
			// 
			// txtOfficerName
			// 
			this.txtOfficerName.Location = new System.Drawing.Point(20, 296);
			this.txtOfficerName.MaxLines = 2;
			this.txtOfficerName.Multiline = true;
			this.txtOfficerName.Name = "txtOfficerName";
			this.txtOfficerName.Size = new System.Drawing.Size(270, 35);
			this.txtOfficerName.TabIndex = 6;
			// 
			// lblOfficerName
			// 
			this.lblOfficerName.AutoSize = true;
			this.lblOfficerName.Location = new System.Drawing.Point(12, 280);
			this.lblOfficerName.Name = "lblOfficerName";
			this.lblOfficerName.Size = new System.Drawing.Size(72, 13);
			this.lblOfficerName.TabIndex = 6;
			this.lblOfficerName.Text = "Officer Name:";
			// 
			// txtComments
			// 
			this.txtComments.AcceptsReturn = true;
			this.txtComments.Location = new System.Drawing.Point(20, 65);
			this.txtComments.MaxLines = 2;
			this.txtComments.Multiline = true;
			this.txtComments.Name = "txtComments";
			this.txtComments.Size = new System.Drawing.Size(340, 40);
			this.txtComments.TabIndex = 1;
			// 
			// lblComments
			// 
			this.lblComments.AutoSize = true;
			this.lblComments.Location = new System.Drawing.Point(12, 49);
			this.lblComments.Name = "lblComments";
			this.lblComments.Size = new System.Drawing.Size(56, 13);
			this.lblComments.TabIndex = 1;
			this.lblComments.Text = "Comments";
			// 
			// frmReporting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.lblComments);
			this.Controls.Add(this.txtComments);
			this.Controls.Add(this.txtOfficerName);
			this.Controls.Add(this.lblOfficerName);
			this.Controls.Add(this.txtOperatorName);
			this.Controls.Add(this.txtCertificateNumber);
			this.Controls.Add(this.lblCertificateNumber);
			this.Controls.Add(this.txtPhoneNumber);
			this.Controls.Add(this.txtAreaCode);
			this.Controls.Add(this.lblTelephone);
			this.Controls.Add(this.lblOperatorName);
			this.Controls.Add(this.lblReporting);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmReporting";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmReporting";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
