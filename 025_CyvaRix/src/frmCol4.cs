/*
 * Edits one report column's settings, kept in the report XML under CyvaRix/Data/Column4. LoadData
 * copies that node's child elements into the controls, UpdateData writes the controls back into
 * the same elements, and Clear or the Reset button empties them. Every edit control's change event
 * goes to OnUpdate, which marks the dialog dirty unless the base IsLoadingData flag is set. The
 * facility, location and parameter names live in _flp and change only through the picker button on
 * the read-only location box.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;
using combit.ListLabel20.DesignerControl;
using combit.ListLabel20;
using combit.ListLabel20.Preview;

namespace CyvaRix
{
	public class frmCol4 : ZendeLia.baseReportDialog
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblColumn;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnReset;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.TextBox txtParamCode;
		private System.Windows.Forms.Label lblParamCode;
		private System.Windows.Forms.Label lblColumnDescription;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtUnits;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkbxMinimum;
		private System.Windows.Forms.CheckBox chkbxMaximum;
		private System.Windows.Forms.CheckBox chkbxAverage;
		private System.Windows.Forms.Label lblUnits;
		private System.Windows.Forms.Label lblDecimal;
		private System.Windows.Forms.NumericUpDown nupdnDecimal;
		/// <summary>
		/// Holds the selected facility, location and parameter names that UpdateData writes out;
		/// LoadData, Clear and the picker each replace it.
		/// </summary>
		private ZendeLia.FLP _flp = new ZendeLia.FLP();

		public frmCol4()
		{
			InitializeComponent();
			// Handlers are attached after InitializeComponent because the controls exist only from
			// then on.
			this.atbLocationParameter.TextChanged += this.OnUpdate;
			this.txtHeader.TextChanged += this.OnUpdate;
			this.txtParamCode.TextChanged += this.OnUpdate;
			this.txtUnits.TextChanged += this.OnUpdate;
			this.nupdnDecimal.ValueChanged += this.OnUpdate;
			this.chkbxAverage.CheckedChanged += this.OnUpdate;
			this.chkbxMaximum.CheckedChanged += this.OnUpdate;
			this.chkbxMinimum.CheckedChanged += this.OnUpdate;
		}
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource!= null)
			{
				// Raising the flag keeps the control changes below from reaching IsDirty through
				// OnUpdate; it is lowered again once every field is filled.
				this.IsLoadingData = true;

				lblColumn.Text = "Column 4";
				lblColumnDescription.Text = "\"BOD5 20 °C\"";

				XmlNode oXmlNode = null;

				oXmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column4");
				if(oXmlNode != null)
				{
					this._flp = new ZendeLia.FLP(oXmlNode.SelectNodeTextOrReportError("FacName"), oXmlNode.SelectNodeTextOrReportError("LocName"), oXmlNode.SelectNodeTextOrReportError("ParName"));
					this.atbLocationParameter.Text = this._flp.ToString();
					txtHeader.Text = oXmlNode.SelectNodeTextOrReportError("Header");
					txtParamCode.Text = oXmlNode.SelectNodeTextOrReportError("ParamCode");
					txtUnits.Text = oXmlNode.SelectNodeTextOrReportError("Units");

					int nResult;

					// An empty or non-numeric Decimal entry falls back to zero; a parsed value
					// outside the spinner's 0 to 10 range is held to that range.
					if(int.TryParse(oXmlNode.SelectNodeTextOrReportError("Decimal"), out nResult))
					{
						// A stored 15 becomes Min(10, 15) = 10 and stays 10; a stored -2 passes
						// Min unchanged and Max lifts it to 0.
						this.nupdnDecimal.Value = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, nResult));
					}
					else
					{
						this.nupdnDecimal.Value = 0;
					}

					// A box is checked only when the text is exactly "1"; any other text, such as
					// "true", leaves it unchecked.
					chkbxAverage.Checked = oXmlNode.SelectNodeTextOrReportError("ShowAvg").Equals("1");
					chkbxMaximum.Checked = oXmlNode.SelectNodeTextOrReportError("ShowMax").Equals("1");
					chkbxMinimum.Checked = oXmlNode.SelectNodeTextOrReportError("ShowMin").Equals("1");
				}

				this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// Changes the passed document in place and returns that same instance. Only child elements
		/// that already exist are written; a missing one is not created, so that setting is not
		/// stored.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode oXmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column4");
				if (oXmlNode != null)
				{
					XmlNode oXmlNodeFacName = oXmlNode.SelectSingleNode("FacName");
					XmlNode oXmlNodeLocName = oXmlNode.SelectSingleNode("LocName");
					XmlNode oXmlNodeParName = oXmlNode.SelectSingleNode("ParName");

					// The three names are written together, and only when all three elements are
					// present.
					if (oXmlNodeFacName != null && oXmlNodeLocName != null && oXmlNodeParName != null)
					{
						oXmlNodeFacName.InnerText = _flp.FacName;
						oXmlNodeLocName.InnerText = _flp.LocName;
						oXmlNodeParName.InnerText = _flp.ParName;
					}

					XmlNode oXmlNodeHeader = oXmlNode.SelectSingleNode("Header");
					if (oXmlNodeHeader != null)
					{
						oXmlNodeHeader.InnerText = txtHeader.Text;
					}

					XmlNode oXmlNodeParamCode = oXmlNode.SelectSingleNode("ParamCode");
					if (oXmlNodeParamCode != null)
					{
						oXmlNodeParamCode.InnerText = txtParamCode.Text;
					}

					XmlNode oXmlNodeUnits = oXmlNode.SelectSingleNode("Units");
					if (oXmlNodeUnits != null)
					{
						oXmlNodeUnits.InnerText = txtUnits.Text;
					}

					XmlNode oXmlNodeDecimal = oXmlNode.SelectSingleNode("Decimal");
					if (oXmlNodeDecimal != null)
					{
						// With whole-step changes the value prints as an integer, such as "2",
						// which the int.TryParse in LoadData reads back.
						oXmlNodeDecimal.InnerText = nupdnDecimal.Value.ToString();
					}

					XmlNode oXmlNodeShowAvg = oXmlNode.SelectSingleNode("ShowAvg");
					if (oXmlNodeShowAvg != null)
					{
						oXmlNodeShowAvg.InnerText = chkbxAverage.Checked ? "1" : "0";
					}

					XmlNode oXmlNodeShowMax = oXmlNode.SelectSingleNode("ShowMax");
					if (oXmlNodeShowMax != null)
					{
						oXmlNodeShowMax.InnerText = chkbxMaximum.Checked ? "1" : "0";
					}

					XmlNode oXmlNodeShowMin = oXmlNode.SelectSingleNode("ShowMin");
					if (oXmlNodeShowMin != null)
					{
						oXmlNodeShowMin.InnerText = chkbxMinimum.Checked ? "1" : "0";
					}
				}
			}
			return ReportSource;
		}

		/// <summary>
		/// IsLoadingData is not raised here, so each reset control passes through OnUpdate.
		/// </summary>
		public override void Clear()
		{
			_flp = new ZendeLia.FLP();
			this.atbLocationParameter.Text = null;
			txtHeader.Text = null;
			txtParamCode.Text = null;
			txtUnits.Text = null;
			this.nupdnDecimal.Value = 0;
			this.chkbxAverage.Checked = false;
			this.chkbxMaximum.Checked = false;
			this.chkbxMinimum.Checked = false;
		}

		/// <summary>
		/// A null result from GetFLP leaves the current selection and the decimal spinner as they
		/// were.
		/// </summary>
		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			ZendeLia.FLP oFLP = this.GetFLP(_flp);
			if (oFLP != null)
			{
				_flp = oFLP;
				this.atbLocationParameter.Text = _flp.ToString();
				// A new selection also overwrites the decimal count with the one carried by the
				// selection.
				this.nupdnDecimal.Value = _flp.Decimal;
			}
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			this.Clear();
		}

		/// <summary>
		/// Shared by every edit control, so any edit outside a load marks the dialog dirty.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
			{
				IsDirty = true;
			}
		}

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
		/// The header, parameter code and units boxes start disabled, and the decimal spinner runs
		/// from its default minimum of 0 up to 10.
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
			((System.ComponentModel.ISupportInitialize) (this.nupdnDecimal)).BeginInit();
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
			this.txtHeader.Enabled = false;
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
			this.txtParamCode.Enabled = false;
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
			this.txtUnits.Enabled = false;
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
			// frmCol4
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
			this.Name = "frmCol4";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral1";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.nupdnDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
