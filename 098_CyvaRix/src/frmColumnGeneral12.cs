/*
 * Edits the settings of one report column stored under CyvaRix/Data/C12 in a report XmlDocument.
 * LoadData copies that node into the private FLP and the small-header box, and shows Header1 and
 * Header2 from the C11 node in read-only boxes. UpdateData writes the FLP parts and the small
 * header back into C12. The picker button and Reset replace or empty the FLP, and text changes set
 * IsDirty except while LoadData runs with IsLoadingData set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
	public class frmColumnGeneral12 : baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblColumn;
		private ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Label lblHeader2;
		private System.Windows.Forms.TextBox txtHeader2;
		private System.Windows.Forms.Label lblSmHeader;
		private System.Windows.Forms.TextBox txtSmHeader;
		private ZendeLiaTextBoxMultiLineLimit txtHeader1;
		private System.Windows.Forms.Label lblHeader1;

		/// <summary>
		/// Holds the FacName, LocName and ParName that UpdateData saves; the location box only
		/// shows its ToString(). It starts empty, so UpdateData has values to write even before any
		/// load.
		/// </summary>
		private FLP _flp = new FLP();

		public frmColumnGeneral12()
		{
			InitializeComponent();

			// Header1 and Header2 are not watched because they are read-only here and UpdateData
			// never writes them.
			atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
			txtSmHeader.TextChanged += new EventHandler(OnUpdate);
		}

		//{{START USER-SECTION(OVERRIDE METHODS)
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				IsLoadingData = true;

				lblColumn.Text = "[User Defined]";

				XmlNode node = null;
				// Load Report info
				node = ReportSource.SelectSingleNode("CyvaRix/Data/C12");
				if (node != null)
				{
					_flp = new FLP(
						node.SelectNodeTextOrReportError("FacName"), 
						node.SelectNodeTextOrReportError("LocName"),
						node.SelectNodeTextOrReportError("ParName"));
					atbLocationParameter.Text = _flp.ToString();
					txtSmHeader.Text = node.SelectNodeTextOrReportError("SmHeader");
				}

				// These are read from C11 even when C12 is missing, so the header boxes still fill
				// for a report that lacks this column.
				txtHeader1.Text = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/C11/Header1");
				txtHeader2.Text = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/C11/Header2");

				IsLoadingData = false;
			}
		}

		/// <summary>
		/// Only child nodes that already exist get new text: a missing FacName, LocName, ParName or
		/// SmHeader node is skipped, not created. The passed document itself is changed and
		/// returned.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode column = ReportSource.SelectSingleNode("CyvaRix/Data/C12");
				if (column != null)
				{
					XmlNode node = column.SelectSingleNode("FacName");
					if (node != null) node.InnerText = _flp.FacName;

					node = column.SelectSingleNode("LocName");
					if (node != null) node.InnerText = _flp.LocName;

					node = column.SelectSingleNode("ParName");
					if (node != null) node.InnerText = _flp.ParName;

					node = column.SelectSingleNode("SmHeader");
					if (node != null) node.InnerText = txtSmHeader.Text;
				}
			}

			return ReportSource;
		}

		public override void Clear()
		{
			_flp = new FLP();
			// Setting null empties the box and fires TextChanged, so Reset marks the dialog dirty
			// unless IsLoadingData is set.
			atbLocationParameter.Text = null;
			txtSmHeader.Text = null;
		}

		private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
		{
			FLP flp = GetFLP(_flp);
			// A null from GetFLP leaves the current selection and its text unchanged.
			if (flp != null)
			{
				_flp = flp;
				atbLocationParameter.Text = _flp.ToString();
			}
		}
 
		private void btnReset_Click(object sender, System.EventArgs e)
		{
			Clear();
		}


		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData) IsDirty = true;
		}

		//}}END USER-SECTION

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			this.lblColumn = new System.Windows.Forms.Label();
			this.atbLocationParameter = new ZendeLiaTextBox();
			this.lblLocationParameter = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
			this.lblHeader2 = new System.Windows.Forms.Label();
			this.txtHeader2 = new System.Windows.Forms.TextBox();
			this.lblSmHeader = new System.Windows.Forms.Label();
			this.txtSmHeader = new System.Windows.Forms.TextBox();
			this.lblHeader1 = new System.Windows.Forms.Label();
			this.txtHeader1 = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.SuspendLayout();
			// 
			// lblColumn
			// 
			this.lblColumn.AutoSize = true;
			this.lblColumn.Location = new System.Drawing.Point(12, 9);
			this.lblColumn.Name = "lblColumn";
			this.lblColumn.Size = new System.Drawing.Size(55, 13);
			this.lblColumn.TabIndex = 0;
			this.lblColumn.Text = "Parameter";
			// 
			// atbLocationParameter
			// 
			this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbLocationParameter.Location = new System.Drawing.Point(20, 91);
			this.atbLocationParameter.Name = "atbLocationParameter";
			this.atbLocationParameter.ReadOnly = true;
			this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
			this.atbLocationParameter.TabIndex = 1;
			this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
			// 
			// lblLocationParameter
			// 
			this.lblLocationParameter.AutoSize = true;
			this.lblLocationParameter.Location = new System.Drawing.Point(12, 75);
			this.lblLocationParameter.Name = "lblLocationParameter";
			this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
			this.lblLocationParameter.TabIndex = 1;
			this.lblLocationParameter.Text = "Facility:Location Parameter:";
			// 
			// btnReset
			// 
			this.btnReset.Location = new System.Drawing.Point(305, 37);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(55, 23);
			this.btnReset.TabIndex = 5;
			this.btnReset.Text = "Reset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// lblHeader2
			// 
			this.lblHeader2.AutoSize = true;
			this.lblHeader2.Location = new System.Drawing.Point(12, 213);
			this.lblHeader2.Name = "lblHeader2";
			this.lblHeader2.Size = new System.Drawing.Size(45, 13);
			this.lblHeader2.TabIndex = 3;
			this.lblHeader2.Text = "Header:";
			// 
			// txtHeader2
			// 
			this.txtHeader2.Location = new System.Drawing.Point(20, 229);
			this.txtHeader2.Name = "txtHeader2";
			this.txtHeader2.ReadOnly = true;
			this.txtHeader2.Size = new System.Drawing.Size(225, 20);
			this.txtHeader2.TabIndex = 3;
			this.txtHeader2.TabStop = false;
			// 
			// lblSmHeader
			// 
			this.lblSmHeader.AutoSize = true;
			this.lblSmHeader.Location = new System.Drawing.Point(12, 272);
			this.lblSmHeader.Name = "lblSmHeader";
			this.lblSmHeader.Size = new System.Drawing.Size(45, 13);
			this.lblSmHeader.TabIndex = 4;
			this.lblSmHeader.Text = "Header:";
			// 
			// txtSmHeader
			// 
			this.txtSmHeader.Location = new System.Drawing.Point(20, 288);
			this.txtSmHeader.Name = "txtSmHeader";
			this.txtSmHeader.Size = new System.Drawing.Size(130, 20);
			this.txtSmHeader.TabIndex = 4;
			// 
			// txtHeader1
			// 
			this.txtHeader1.AcceptsReturn = true;
			this.txtHeader1.Location = new System.Drawing.Point(20, 150);
			this.txtHeader1.MaxLines = 2;
			this.txtHeader1.Multiline = true;
			this.txtHeader1.Name = "txtHeader1";
			this.txtHeader1.ReadOnly = true;
			this.txtHeader1.Size = new System.Drawing.Size(225, 40);
			this.txtHeader1.TabIndex = 2;
			this.txtHeader1.TabStop = false;
			// 
			// lblHeader1
			// 
			this.lblHeader1.AutoSize = true;
			this.lblHeader1.Location = new System.Drawing.Point(12, 134);
			this.lblHeader1.Name = "lblHeader1";
			this.lblHeader1.Size = new System.Drawing.Size(45, 13);
			this.lblHeader1.TabIndex = 2;
			this.lblHeader1.Text = "Header:";
			// 
			// frmColumnGeneral12
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.lblHeader2);
			this.Controls.Add(this.txtHeader2);
			this.Controls.Add(this.lblSmHeader);
			this.Controls.Add(this.txtSmHeader);
			this.Controls.Add(this.txtHeader1);
			this.Controls.Add(this.lblHeader1);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.lblLocationParameter);
			this.Controls.Add(this.atbLocationParameter);
			this.Controls.Add(this.lblColumn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmColumnGeneral12";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral12";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
