/*
 * Edits four report header values stored as children of CyvaRix/Data/GeneralInformation: report
 * name, facility, header text and beginning page number. LoadData fills the text boxes with
 * IsLoadingData raised, so the TextChanged events it causes do not mark the dialog dirty. After
 * that, an edit in any of the four boxes sets IsDirty through OnUpdate. UpdateData copies the box
 * texts back into the same elements of the passed document and returns that document.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public class frmGeneralInformation : baseReportDialog
	{
		private IContainer components = null;
		private Label lblGeneralInformation;
		private Label lblReportName;
		private TextBox txtReportName;
		private Label lblFacility;
		private Label lblBeginingPageNum;
		private TextBox txtBeginningPageNum;
		private Label lblEmptyForDefault;
		private Label lblHeader;
		private ZendeLiaTextBoxMultiLineLimit txtHeader;
		private TextBox txtFacility;

		public frmGeneralInformation()
		{
			this.InitializeComponent();
			this.txtReportName.TextChanged += new EventHandler(this.OnUpdate);
			this.txtFacility.TextChanged += new EventHandler(this.OnUpdate);
			this.txtHeader.TextChanged += new EventHandler(this.OnUpdate);
			this.txtBeginningPageNum.TextChanged += new EventHandler(this.OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			// The caller must pass a non-null document here. When the GeneralInformation node is
			// absent, the boxes keep whatever text they already hold.
			XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			if (node != null)
			{
				IsLoadingData = true;
				txtReportName.Text = node.SelectNodeTextOrReportError("ReportName");
				txtFacility.Text = node.SelectNodeTextOrReportError("Facility");
				txtHeader.Text = node.SelectNodeTextOrReportError("Header");
				txtBeginningPageNum.Text = node.SelectNodeTextOrReportError("BeginningPageNum");
				IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
				if (node != null)
				{
					XmlNode nodeName = node.SelectSingleNode("ReportName");
					if (nodeName != null)
						nodeName.InnerText = txtReportName.Text;
					nodeName = node.SelectSingleNode("Facility");
					if (nodeName != null)
						nodeName.InnerText = txtFacility.Text;
					nodeName = node.SelectSingleNode("Header");
					if (nodeName != null)
						nodeName.InnerText = txtHeader.Text;
					nodeName = node.SelectSingleNode("BeginningPageNum");
					if (nodeName != null)
						nodeName.InnerText = txtBeginningPageNum.Text;
				}
			}
			return ReportSource;
		}

		public override void Clear()
		{
			txtReportName.Text = null;
			txtFacility.Text = null;
			txtHeader.Text = null;
			txtBeginningPageNum.Text = null;
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			if (IsLoadingData == false)
				this.IsDirty = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			lblGeneralInformation = new Label();
			lblReportName = new Label();
			txtReportName = new TextBox();
			lblFacility = new Label();
			lblBeginingPageNum = new Label();
			txtBeginningPageNum = new TextBox();
			lblEmptyForDefault = new Label();
			lblHeader = new Label();
			txtHeader = new ZendeLiaTextBoxMultiLineLimit();
			txtFacility = new TextBox();
			SuspendLayout();
			lblGeneralInformation.AutoSize = true;
			lblGeneralInformation.Location = new Point(12, 9);
			lblGeneralInformation.Name = "lblGeneralInformation";
			lblGeneralInformation.Size = new Size(99, 13);
			lblGeneralInformation.TabIndex = 0;
			lblGeneralInformation.Text = "General Information";
			lblReportName.AutoSize = true;
			lblReportName.Location = new Point(15, 40);
			lblReportName.Name = "lblReportName";
			lblReportName.Size = new Size(73, 13);
			lblReportName.TabIndex = 1;
			lblReportName.Text = "Report Name:";
			txtReportName.Location = new Point(23, 56);
			txtReportName.Name = "txtReportName";
			txtReportName.Size = new Size(250, 20);
			txtReportName.TabIndex = 2;
			lblFacility.AutoSize = true;
			lblFacility.Location = new Point(15, 84);
			lblFacility.Name = "lblFacility";
			lblFacility.Size = new Size(73, 13);
			lblFacility.TabIndex = 3;
			lblFacility.Text = "Facility Name:";
			lblBeginingPageNum.AutoSize = true;
			lblBeginingPageNum.Location = new Point(15, 219);
			lblBeginingPageNum.Name = "lblBeginingPageNum";
			lblBeginingPageNum.Size = new Size(95, 13);
			lblBeginingPageNum.TabIndex = 9;
			lblBeginingPageNum.Text = "Beginning Page #:";
			txtBeginningPageNum.Location = new Point(121, 216);
			txtBeginningPageNum.Name = "txtBeginningPageNum";
			txtBeginningPageNum.Size = new Size(30, 20);
			txtBeginningPageNum.TabIndex = 10;
			lblEmptyForDefault.AutoSize = true;
			lblEmptyForDefault.Location = new Point(25, 232);
			lblEmptyForDefault.Name = "lblEmptyForDefault";
			lblEmptyForDefault.Size = new Size(89, 13);
			lblEmptyForDefault.TabIndex = 11;
			lblEmptyForDefault.Text = "(blank for default)";
			lblHeader.AutoSize = true;
			lblHeader.Location = new Point(15, 128);
			lblHeader.Name = "lblHeader";
			lblHeader.Size = new Size(45, 13);
			lblHeader.TabIndex = 5;
			lblHeader.Text = "Header:";
			txtHeader.Location = new Point(23, 144);
			txtHeader.MaxLines = 3;
			txtHeader.Multiline = true;
			txtHeader.Name = "txtHeader";
			txtHeader.Size = new Size(167, 52);
			txtHeader.TabIndex = 6;
			txtFacility.Location = new Point(23, 100);
			txtFacility.Name = "txtFacility";
			txtFacility.Size = new Size(250, 20);
			txtFacility.TabIndex = 4;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(372, 535);
			ControlBox = false;
			Controls.Add(txtFacility);
			Controls.Add(txtHeader);
			Controls.Add(lblHeader);
			Controls.Add(lblEmptyForDefault);
			Controls.Add(txtBeginningPageNum);
			Controls.Add(lblBeginingPageNum);
			Controls.Add(lblFacility);
			Controls.Add(txtReportName);
			Controls.Add(lblReportName);
			Controls.Add(lblGeneralInformation);
			FormBorderStyle = FormBorderStyle.None;
			Name = "frmGeneralInformation";
			SizeGripStyle = SizeGripStyle.Hide;
			Text = "frmGeneralInformation";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
