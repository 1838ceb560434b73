/*
 * Edits the five text values stored under the CyvaRix/Data/Footnotes element of a report XML
 * document. LoadData copies each child element's text into its box while IsLoadingData is set. The
 * TextChanged handlers wired in the constructor therefore leave the dialog clean during loading,
 * and only later user edits set IsDirty through OnUpdate. UpdateData writes the boxes back into
 * the same child elements, and Clear empties all five boxes.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
	/// <summary>
	/// Summary description for frmFootnotes.
	/// </summary>
	public class frmFootnotes : ZendeLia.baseReportDialog
	{
		private System.ComponentModel.IContainer components;

		private Label lblFootnotes;
		private TextBox txtFootnotes;
		private Label lblGeneralRemarks;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtGeneralRemarks;
		private Label lblLaboratoryComments;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtLaboratoryComments;
		private Label lblReturnFormTo;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtReturnFormTo;
		private Label lblCertificateNumber;
		private TextBox txtCertificateNumber;

		public frmFootnotes()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Every editable box shares one handler, so a change in any of them raises the same
			// dirty flag.
			this.txtFootnotes.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtGeneralRemarks.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtLaboratoryComments.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtReturnFormTo.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtCertificateNumber.TextChanged += new System.EventHandler(this.OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// The flag must be raised before the Text assignments below, because each
				// assignment fires TextChanged and OnUpdate reads this flag to tell loading from
				// editing.
				this.IsLoadingData = true;

				XmlNode node = null;

				node = ReportSource.SelectSingleNode("CyvaRix/Data/Footnotes");
				// If the Footnotes element is missing, the boxes keep whatever text they held
				// before; nothing is cleared.
				if (node != null)
				{
					this.txtFootnotes.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "Footnote");
					this.txtGeneralRemarks.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "GeneralRemarks");
					this.txtLaboratoryComments.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "LaboratoryComments");
					this.txtReturnFormTo.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "ReturnFormTo");
					this.txtCertificateNumber.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "CertificateNumber");
				}

				// Lowered again so that edits the user makes after loading count as changes.
				this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// Only elements that already exist are overwritten: a missing Footnotes element or child
		/// is skipped, never created. The passed document is changed in place and returned, or null
		/// is returned as given.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode rootnode = ReportSource.SelectSingleNode("CyvaRix/Data/Footnotes");
				if (rootnode != null)
				{
					XmlNode node = null;

					node = rootnode.SelectSingleNode("Footnote");
					if (node != null)
						node.InnerText = this.txtFootnotes.Text;

					node = rootnode.SelectSingleNode("GeneralRemarks");
					if (node != null)
						node.InnerText = this.txtGeneralRemarks.Text;

					node = rootnode.SelectSingleNode("LaboratoryComments");
					if (node != null)
						node.InnerText = this.txtLaboratoryComments.Text;

					node = rootnode.SelectSingleNode("ReturnFormTo");
					if (node != null)
						node.InnerText = this.txtReturnFormTo.Text;

					node = rootnode.SelectSingleNode("CertificateNumber");
					if (node != null)
						node.InnerText = this.txtCertificateNumber.Text;
				}
			}
			return ReportSource;
		}

		public override void Clear()
		{
			// IsLoadingData is not set here, so each box that held text fires TextChanged while
			// being emptied and marks the dialog dirty, unless the caller has already set the
			// flag.
			this.txtFootnotes.Text = null;
			this.txtGeneralRemarks.Text = null;
			this.txtLaboratoryComments.Text = null;
			this.txtReturnFormTo.Text = null;
			this.txtCertificateNumber.Text = null;
		}

		private void btnBlank_Click(object sender, EventArgs e)
		{
			Clear();
		}

		/// <summary>
		/// IsDirty is only ever set to true in this class; resetting it is left to other code.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e)
		{
			//if Loading of Data we don't want to cause a Dirty Event!!!!
			if (!this.IsLoadingData)
				this.IsDirty = true;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing )
		{
			// Managed components are released only on an explicit dispose; the base call runs in
			// both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblFootnotes = new Label();
			this.txtFootnotes = new TextBox();
			this.lblGeneralRemarks = new Label();
			this.txtGeneralRemarks = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.lblLaboratoryComments = new Label();
			this.txtLaboratoryComments = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.lblReturnFormTo = new Label();
			this.txtReturnFormTo = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.lblCertificateNumber = new Label();
			this.txtCertificateNumber = new TextBox();
			this.SuspendLayout();
			// 
			// lblFootnotes
			// 
			this.lblFootnotes.AutoSize = true;
			this.lblFootnotes.Location = new System.Drawing.Point(12, 9);
			this.lblFootnotes.Name = "lblFootnotes";
			this.lblFootnotes.Size = new System.Drawing.Size(57, 13);
			this.lblFootnotes.TabIndex = 0;
			this.lblFootnotes.Text = "Footnotes:";
			// 
			// txtFootnotes
			// 
			this.txtFootnotes.AcceptsReturn = true;
			this.txtFootnotes.Location = new System.Drawing.Point(20, 25);
			this.txtFootnotes.Multiline = true;
			this.txtFootnotes.Name = "txtFootnotes";
			this.txtFootnotes.Size = new System.Drawing.Size(340, 40);
			this.txtFootnotes.TabIndex = 1;
			// 
			// lblGeneralRemarks
			// 
			this.lblGeneralRemarks.AutoSize = true;
			this.lblGeneralRemarks.Location = new System.Drawing.Point(12, 73);
			this.lblGeneralRemarks.Name = "lblGeneralRemarks";
			this.lblGeneralRemarks.Size = new System.Drawing.Size(92, 13);
			this.lblGeneralRemarks.TabIndex = 2;
			this.lblGeneralRemarks.Text = "General Remarks:";
			// 
			// txtGeneralRemarks
			// 
			this.txtGeneralRemarks.AcceptsReturn = true;
			this.txtGeneralRemarks.Location = new System.Drawing.Point(20, 89);
			this.txtGeneralRemarks.MaxLines = 8;
			this.txtGeneralRemarks.Multiline = true;
			this.txtGeneralRemarks.Name = "txtGeneralRemarks";
			this.txtGeneralRemarks.Size = new System.Drawing.Size(340, 120);
			this.txtGeneralRemarks.TabIndex = 3;
			// 
			// lblLaboratoryComments
			// 
			this.lblLaboratoryComments.AutoSize = true;
			this.lblLaboratoryComments.Location = new System.Drawing.Point(12, 219);
			this.lblLaboratoryComments.Name = "lblLaboratoryComments";
			this.lblLaboratoryComments.Size = new System.Drawing.Size(112, 13);
			this.lblLaboratoryComments.TabIndex = 4;
			this.lblLaboratoryComments.Text = "Laboratory Comments:";
			// 
			// txtLaboratoryComments
			// 
			this.txtLaboratoryComments.Location = new System.Drawing.Point(20, 235);
			this.txtLaboratoryComments.MaxLines = 8;
			this.txtLaboratoryComments.Multiline = true;
			this.txtLaboratoryComments.Name = "txtLaboratoryComments";
			this.txtLaboratoryComments.Size = new System.Drawing.Size(340, 120);
			this.txtLaboratoryComments.TabIndex = 5;
			// 
			// lblReturnFormTo
			// 
			this.lblReturnFormTo.AutoSize = true;
			this.lblReturnFormTo.Location = new System.Drawing.Point(12, 363);
			this.lblReturnFormTo.Name = "lblReturnFormTo";
			this.lblReturnFormTo.Size = new System.Drawing.Size(84, 13);
			this.lblReturnFormTo.TabIndex = 6;
			this.lblReturnFormTo.Text = "Return Form To:";
			// 
			// txtReturnFormTo
			// 
			this.txtReturnFormTo.Location = new System.Drawing.Point(20, 379);
			this.txtReturnFormTo.MaxLines = 4;
			this.txtReturnFormTo.Multiline = true;
			this.txtReturnFormTo.Name = "txtReturnFormTo";
			this.txtReturnFormTo.Size = new System.Drawing.Size(340, 65);
			this.txtReturnFormTo.TabIndex = 7;
			// 
			// lblCertificateNumber
			// 
			this.lblCertificateNumber.AutoSize = true;
			this.lblCertificateNumber.Location = new System.Drawing.Point(12, 452);
			this.lblCertificateNumber.Name = "lblCertificateNumber";
			this.lblCertificateNumber.Size = new System.Drawing.Size(97, 13);
			this.lblCertificateNumber.TabIndex = 8;
			this.lblCertificateNumber.Text = "Certificate Number:";
			// 
			// txtCertificateNumber
			// 
			this.txtCertificateNumber.Location = new System.Drawing.Point(20, 468);
			this.txtCertificateNumber.Name = "txtCertificateNumber";
			this.txtCertificateNumber.Size = new System.Drawing.Size(340, 20);
			this.txtCertificateNumber.TabIndex = 9;
			// 
			// frmFootnotes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.txtCertificateNumber);
			this.Controls.Add(this.lblCertificateNumber);
			this.Controls.Add(this.txtReturnFormTo);
			this.Controls.Add(this.lblReturnFormTo);
			this.Controls.Add(this.txtLaboratoryComments);
			this.Controls.Add(this.lblLaboratoryComments);
			this.Controls.Add(this.txtGeneralRemarks);
			this.Controls.Add(this.lblGeneralRemarks);
			this.Controls.Add(this.txtFootnotes);
			this.Controls.Add(this.lblFootnotes);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmFootnotes";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmConcentration1";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
