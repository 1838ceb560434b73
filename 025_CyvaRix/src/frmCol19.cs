/*
 * Edits the report settings stored under the CyvaRix/Data/Column19 node of a report XML document.
 * LoadData copies that node's child values into the controls while IsLoadingData is set, so the
 * change handlers wired in the constructor do not mark the form dirty; after that, any edit sets
 * IsDirty through OnUpdate. UpdateData writes the control values back into the same child nodes in
 * place, skipping any node that is absent. The facility, location and parameter selection lives in
 * _flp, which the picker button replaces and Clear resets.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
	public class frmCol19 : baseReportDialog
	{
		#region Private_Members

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblColumn;
		private System.Windows.Forms.Label lblColumnDescription;
		private ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnReset;
		private ZendeLiaTextBoxMultiLineLimit txtHeader;
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.TextBox txtParamCode;
		private System.Windows.Forms.Label lblParamCode;
		private ZendeLiaTextBoxMultiLineLimit txtUnits;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblDecimal;
		private System.Windows.Forms.CheckBox chkbxMinimum;
		private System.Windows.Forms.CheckBox chkbxMaximum;
		private System.Windows.Forms.CheckBox chkbxAverage;
		private System.Windows.Forms.Label lblUnits;
		private NumericUpDown nupdnDecimal;

		/// <summary>
		/// Source of the FacName, LocName and ParName values that UpdateData writes;
		/// atbLocationParameter only displays it and is read-only, so the picker is the only way to
		/// change it.
		/// </summary>
		private FLP _flp = new FLP();

		#endregion Private_Members

		public frmCol19()
		{
			InitializeComponent();

			// Every editable control routes its change event to OnUpdate; this runs after
			// InitializeComponent so the controls already exist.
			atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
			txtHeader.TextChanged += new System.EventHandler(OnUpdate);
			txtParamCode.TextChanged += new System.EventHandler(OnUpdate);
			txtUnits.TextChanged += new System.EventHandler(OnUpdate);
			nupdnDecimal.ValueChanged += new System.EventHandler(OnUpdate);
			chkbxAverage.CheckedChanged += new System.EventHandler(OnUpdate);
			chkbxMaximum.CheckedChanged += new System.EventHandler(OnUpdate);
			chkbxMinimum.CheckedChanged += new System.EventHandler(OnUpdate);
		}

		#region Public_Methods

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Filling the controls below raises their change events; the flag makes OnUpdate
				// ignore them until it is cleared after loading.
				this.IsLoadingData = true;

				lblColumn.Text = "Column 19";
				lblColumnDescription.Text = "[user defined]";
				XmlNode XmlNodeReportData = null;
				XmlNodeReportData = ReportSource.SelectSingleNode("CyvaRix/Data/Column19");
				if (XmlNodeReportData != null)
				{
					_flp = new FLP(XmlNodeReportData.SelectNodeTextOrReportError("FacName"), XmlNodeReportData.SelectNodeTextOrReportError("LocName"), XmlNodeReportData.SelectNodeTextOrReportError("ParName"));
					atbLocationParameter.Text = _flp.ToString();
					txtHeader.Text = XmlNodeReportData.SelectNodeTextOrReportError("Header");
					txtParamCode.Text = XmlNodeReportData.SelectNodeTextOrReportError("ParamCode");

					txtUnits.Text = XmlNodeReportData.SelectNodeTextOrReportError("Units");

					int tempDecimal;
					// A missing or non-numeric Decimal value falls back to 0 instead of failing. A
					// value outside the spinner's range of 0 to 10 is held to that range.
					if (Int32.TryParse(XmlNodeReportData.SelectNodeTextOrReportError("Decimal"), out tempDecimal))
					{
						// Worked example: a stored "14" shows as 10 and "-2" shows as 0.
						nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, (decimal)tempDecimal));
					}
					else
					{
						nupdnDecimal.Value = (decimal)0;
					}


					// Only the exact text "1" checks a box, so "true" or " 1" leaves it unchecked.
					chkbxAverage.Checked = XmlNodeReportData.SelectNodeTextOrReportError("ShowAvg").Equals("1");
					chkbxMaximum.Checked = XmlNodeReportData.SelectNodeTextOrReportError("ShowMax").Equals("1");
					chkbxMinimum.Checked = XmlNodeReportData.SelectNodeTextOrReportError("ShowMin").Equals("1");
				}

				this.IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode XmlNodeReportData;
				XmlNode XmlNodeReport;

				XmlNodeReport = ReportSource.SelectSingleNode("CyvaRix/Data/Column19");
				if (XmlNodeReport != null)
				{
					//These fields must not be null because they are used to find parameter info
					XmlNode XmlNodeReportDataFacName = XmlNodeReport.SelectSingleNode("FacName");
					XmlNode XmlNodeReportDataLocName = XmlNodeReport.SelectSingleNode("LocName");
					XmlNode XmlNodeReportDataParName = XmlNodeReport.SelectSingleNode("ParName");
					// The three name nodes are updated only as a group; if any one is missing,
					// none of them is written.
					if ((XmlNodeReportDataFacName != null) && (XmlNodeReportDataLocName != null) && (XmlNodeReportDataParName != null))
					{
						XmlNodeReportDataFacName.InnerText = _flp.FacName;
						XmlNodeReportDataLocName.InnerText = _flp.LocName;
						XmlNodeReportDataParName.InnerText = _flp.ParName;
					}

					XmlNodeReportData = XmlNodeReport.SelectSingleNode("Header");
					if (XmlNodeReportData != null)
					{
						XmlNodeReportData.InnerText = txtHeader.Text;
					}

					XmlNodeReportData = XmlNodeReport.SelectSingleNode("ParamCode");
					if (XmlNodeReportData != null)
					{
						XmlNodeReportData.InnerText = txtParamCode.Text;
					}

					XmlNodeReportData = XmlNodeReport.SelectSingleNode("Units");
					if (XmlNodeReportData != null)
					{
						XmlNodeReportData.InnerText = txtUnits.Text;
					}

					XmlNodeReportData = XmlNodeReport.SelectSingleNode("Decimal");
					if (XmlNodeReportData != null)
					{
						// The spinner holds whole numbers, so this writes text such as "3", which
						// LoadData's Int32.TryParse reads back.
						XmlNodeReportData.InnerText = nupdnDecimal.Value.ToString();
					}

					XmlNodeReportData = XmlNodeReport.SelectSingleNode("ShowAvg");
					if (XmlNodeReportData != null)
					{
						// The "1"/"0" form matches the "1" test LoadData uses to restore the box.
						XmlNodeReportData.InnerText = chkbxAverage.Checked ? "1" : "0";
					}

					XmlNodeReportData = XmlNodeReport.SelectSingleNode("ShowMax");
					if (XmlNodeReportData != null)
					{
						XmlNodeReportData.InnerText = chkbxMaximum.Checked ? "1" : "0";
					}

					XmlNodeReportData = XmlNodeReport.SelectSingleNode("ShowMin");
					if (XmlNodeReportData != null)
					{
						XmlNodeReportData.InnerText = chkbxMinimum.Checked ? "1" : "0";
					}
				}
			}

			// The same document is returned after being changed in place; a null input is returned
			// as null.
			return ReportSource;
		}

		public override void Clear()
		{
			_flp = new FLP();
			// IsLoadingData is not set here, so these resets fire OnUpdate and mark the form
			// dirty, as the Reset button expects.
			atbLocationParameter.Text = null;
			txtHeader.Text = null;
			txtParamCode.Text = null;
			txtUnits.Text = null;
			nupdnDecimal.Value = (decimal)0;
			chkbxAverage.Checked = false;
			chkbxMaximum.Checked = false;
			chkbxMinimum.Checked = false;
		}
		#endregion Public_Methods

		#region Private_Methods
		#region Controls_Events__Methods
		private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
		{
			FLP flp = GetFLP(_flp);

			// A null result leaves the current selection and every control unchanged.
			if (flp != null)
			{
				_flp = flp;
				atbLocationParameter.Text = _flp.ToString();
				// Picking a parameter overwrites Decimal and Units, but a header is filled in only
				// when it is empty, so a typed header is kept.
				nupdnDecimal.Value = (decimal)_flp.Decimal;
				txtUnits.Text = _flp.Units;

				if(string.IsNullOrEmpty(txtHeader.Text))
				{
					txtHeader.Text = _flp.ParDesc;
				}
			}
		}

		private void btnReset_Click(object sender, System.EventArgs e)
		{
			Clear();
		}

		private void OnUpdate(object sender, System.EventArgs e)
		{
			// Changes made while LoadData is filling the controls are not counted as user edits.
			if (!base.IsLoadingData)
			{
				base.IsDirty = true;
			}
		}
		#endregion Controls_Events__Methods
		#endregion Private_Methods

		#region Components

		protected override void Dispose(bool disposing)
		{
			// Only managed components are released, and only on an explicit dispose, before the
			// base class cleans up.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets nupdnDecimal.Maximum to 10, the upper bound LoadData clamps stored Decimal values
		/// against.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblColumn = new System.Windows.Forms.Label();
			this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
			this.lblLocationParameter = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
			this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.lblHeader = new System.Windows.Forms.Label();
			this.txtParamCode = new System.Windows.Forms.TextBox();
			this.lblParamCode = new System.Windows.Forms.Label();
			this.lblColumnDescription = new System.Windows.Forms.Label();
			this.txtUnits = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkbxMinimum = new System.Windows.Forms.CheckBox();
			this.chkbxMaximum = new System.Windows.Forms.CheckBox();
			this.chkbxAverage = new System.Windows.Forms.CheckBox();
			this.lblUnits = new System.Windows.Forms.Label();
			this.lblDecimal = new System.Windows.Forms.Label();
			this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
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
			this.btnReset.TabIndex = 99;
			this.btnReset.TabStop = false;
			this.btnReset.Text = "Reset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// txtHeader
			// 
			this.txtHeader.AcceptsReturn = true;
			this.txtHeader.Location = new System.Drawing.Point(20, 140);
			this.txtHeader.MaxLength = 100;
			this.txtHeader.MaxLines = 3;
			this.txtHeader.Multiline = true;
			this.txtHeader.Name = "txtHeader";
			this.txtHeader.Size = new System.Drawing.Size(223, 45);
			this.txtHeader.TabIndex = 2;
			this.txtHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = true;
			this.lblHeader.Location = new System.Drawing.Point(12, 124);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(45, 13);
			this.lblHeader.TabIndex = 2;
			this.lblHeader.Text = "Header:";
			// 
			// txtParamCode
			// 
			this.txtParamCode.Location = new System.Drawing.Point(86, 200);
			this.txtParamCode.MaxLength = 10;
			this.txtParamCode.Name = "txtParamCode";
			this.txtParamCode.Size = new System.Drawing.Size(100, 20);
			this.txtParamCode.TabIndex = 3;
			// 
			// lblParamCode
			// 
			this.lblParamCode.AutoSize = true;
			this.lblParamCode.Location = new System.Drawing.Point(12, 203);
			this.lblParamCode.Name = "lblParamCode";
			this.lblParamCode.Size = new System.Drawing.Size(68, 13);
			this.lblParamCode.TabIndex = 3;
			this.lblParamCode.Text = "Param Code:";
			// 
			// lblColumnDescription
			// 
			this.lblColumnDescription.AutoSize = true;
			this.lblColumnDescription.Location = new System.Drawing.Point(28, 22);
			this.lblColumnDescription.Name = "lblColumnDescription";
			this.lblColumnDescription.Size = new System.Drawing.Size(60, 13);
			this.lblColumnDescription.TabIndex = 0;
			this.lblColumnDescription.Text = "Description";
			// 
			// txtUnits
			// 
			this.txtUnits.AcceptsReturn = true;
			this.txtUnits.Location = new System.Drawing.Point(86, 231);
			this.txtUnits.MaxLength = 100;
			this.txtUnits.MaxLines = 2;
			this.txtUnits.Multiline = true;
			this.txtUnits.Name = "txtUnits";
			this.txtUnits.Size = new System.Drawing.Size(100, 34);
			this.txtUnits.TabIndex = 4;
			this.txtUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkbxMinimum);
			this.groupBox1.Controls.Add(this.chkbxMaximum);
			this.groupBox1.Controls.Add(this.chkbxAverage);
			this.groupBox1.Location = new System.Drawing.Point(86, 322);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(85, 85);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Summary";
			// 
			// chkbxMinimum
			// 
			this.chkbxMinimum.AutoSize = true;
			this.chkbxMinimum.Location = new System.Drawing.Point(7, 56);
			this.chkbxMinimum.Name = "chkbxMinimum";
			this.chkbxMinimum.Size = new System.Drawing.Size(67, 17);
			this.chkbxMinimum.TabIndex = 2;
			this.chkbxMinimum.Text = "Minimum";
			this.chkbxMinimum.UseVisualStyleBackColor = true;
			// 
			// chkbxMaximum
			// 
			this.chkbxMaximum.AutoSize = true;
			this.chkbxMaximum.Location = new System.Drawing.Point(7, 38);
			this.chkbxMaximum.Name = "chkbxMaximum";
			this.chkbxMaximum.Size = new System.Drawing.Size(70, 17);
			this.chkbxMaximum.TabIndex = 1;
			this.chkbxMaximum.Text = "Maximum";
			this.chkbxMaximum.UseVisualStyleBackColor = true;
			// 
			// chkbxAverage
			// 
			this.chkbxAverage.AutoSize = true;
			this.chkbxAverage.Location = new System.Drawing.Point(7, 20);
			this.chkbxAverage.Name = "chkbxAverage";
			this.chkbxAverage.Size = new System.Drawing.Size(66, 17);
			this.chkbxAverage.TabIndex = 0;
			this.chkbxAverage.Text = "Average";
			this.chkbxAverage.UseVisualStyleBackColor = true;
			// 
			// lblUnits
			// 
			this.lblUnits.AutoSize = true;
			this.lblUnits.Location = new System.Drawing.Point(12, 234);
			this.lblUnits.Name = "lblUnits";
			this.lblUnits.Size = new System.Drawing.Size(34, 13);
			this.lblUnits.TabIndex = 4;
			this.lblUnits.Text = "Units:";
			// 
			// lblDecimal
			// 
			this.lblDecimal.AutoSize = true;
			this.lblDecimal.Location = new System.Drawing.Point(12, 279);
			this.lblDecimal.Name = "lblDecimal";
			this.lblDecimal.Size = new System.Drawing.Size(48, 13);
			this.lblDecimal.TabIndex = 5;
			this.lblDecimal.Text = "Decimal:";
			// 
			// nupdnDecimal
			// 
			this.nupdnDecimal.Location = new System.Drawing.Point(86, 277);
			this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nupdnDecimal.Name = "nupdnDecimal";
			this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnDecimal.TabIndex = 5;
			// 
			// frmCol19
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.nupdnDecimal);
			this.Controls.Add(this.txtUnits);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblUnits);
			this.Controls.Add(this.lblDecimal);
			this.Controls.Add(this.lblColumnDescription);
			this.Controls.Add(this.txtParamCode);
			this.Controls.Add(this.lblParamCode);
			this.Controls.Add(this.txtHeader);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.lblLocationParameter);
			this.Controls.Add(this.atbLocationParameter);
			this.Controls.Add(this.lblColumn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmCol19";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral1";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion Components
	}
}
