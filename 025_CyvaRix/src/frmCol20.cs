/*
 * Edits the settings of one report column, held in an XML report document under
 * CyvaRix/Data/Column20. LoadData copies that node's child values into the controls, and
 * UpdateData writes the control values back into the same children. The facility, location and
 * parameter triple lives in _flp, set either from the XML or from the picker button, and
 * UpdateData saves _flp rather than the read-only text box. Change events from the controls feed
 * OnUpdate, which marks the dialog dirty except while LoadData is filling the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public class frmCol20 : ZendeLia.baseReportDialog
	{
		private Label lblColumn;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private Label lblLocationParameter;
		private Button btnReset;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
		private Label lblHeader;
		private TextBox txtParamCode;
		private Label lblParamCode;
		private Label lblColumnDescription;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtUnits;
		private GroupBox groupBox1;
		private CheckBox chkbxMinimum;
		private CheckBox chkbxMaximum;
		private CheckBox chkbxAverage;
		private Label lblUnits;
		private Label lblDecimal;
		private NumericUpDown nupdnDecimal;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Current facility, location and parameter selection. It is only ever replaced by a newly
		/// built instance or a non-null picker result, so the code that reads it always has an
		/// object.
		/// </summary>
		private ZendeLia.FLP _flp = new ZendeLia.FLP();

		public frmCol20()
		{
			InitializeComponent();

			// Every editable control sends its change event to OnUpdate. A new editable control
			// needs the same hookup, or its edits will not mark the dialog dirty.
			atbLocationParameter.TextChanged += OnUpdate;
			txtHeader.TextChanged += OnUpdate;
			txtParamCode.TextChanged += OnUpdate;
			txtUnits.TextChanged += OnUpdate;
			nupdnDecimal.ValueChanged += OnUpdate;
			chkbxAverage.CheckedChanged += OnUpdate;
			chkbxMaximum.CheckedChanged += OnUpdate;
			chkbxMinimum.CheckedChanged += OnUpdate;
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Keeps OnUpdate from marking the dialog dirty while the stored values are copied
				// into the controls.
				IsLoadingData = true;

				lblColumn.Text = "Column 20";
				lblColumnDescription.Text = "[user defined]";

				XmlNode nodeColumn = null;

				nodeColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column20");

				if (nodeColumn != null)
				{
					_flp = new ZendeLia.FLP(nodeColumn.SelectNodeTextOrReportError("FacName"), nodeColumn.SelectNodeTextOrReportError("LocName"), nodeColumn.SelectNodeTextOrReportError("ParName"));

					atbLocationParameter.Text = _flp.ToString();
					txtHeader.Text = nodeColumn.SelectNodeTextOrReportError("Header");
					txtParamCode.Text = nodeColumn.SelectNodeTextOrReportError("ParamCode");
					txtUnits.Text = nodeColumn.SelectNodeTextOrReportError("Units");

					int value;

					if (int.TryParse(nodeColumn.SelectNodeTextOrReportError("Decimal"), out value))
					{
						// Clamps to the spinner's range before assigning, because an out-of-range
						// Value throws. With Minimum 0 and Maximum 10, the text "15" becomes 10
						// and "-3" becomes 0.
						nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, value));
					}
					else
					{
						nupdnDecimal.Value = 0;
					}

					// Only the exact text "1" checks a box. "0", "true" or an empty value leave it
					// unchecked.
					chkbxAverage.Checked = nodeColumn.SelectNodeTextOrReportError("ShowAvg").Equals("1");
					chkbxMaximum.Checked = nodeColumn.SelectNodeTextOrReportError("ShowMax").Equals("1");
					chkbxMinimum.Checked = nodeColumn.SelectNodeTextOrReportError("ShowMin").Equals("1");
				}

				IsLoadingData = false;
			}
		}

		/// <summary>
		/// Changes ReportSource in place and returns the same instance. Child nodes that are absent
		/// are skipped, never created.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode nodeColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column20");

				if (nodeColumn != null)
				{
					XmlNode nodeFacLoc = nodeColumn.SelectSingleNode("FacName");
					XmlNode nodeLocName = nodeColumn.SelectSingleNode("LocName");
					XmlNode nodeParName = nodeColumn.SelectSingleNode("ParName");

					// The three names are written together, or not at all, so a partial triple is
					// never saved.
					if (nodeFacLoc != null && nodeLocName != null && nodeParName != null)
					{
						nodeFacLoc.InnerText = _flp.FacName;
						nodeLocName.InnerText = _flp.LocName;
						nodeParName.InnerText = _flp.ParName;
					}

					XmlNode nodeData = nodeColumn.SelectSingleNode("Header");

					if (nodeData != null)
					{
						nodeData.InnerText = txtHeader.Text;
					}

					nodeData = nodeColumn.SelectSingleNode("ParamCode");

					if (nodeData != null)
					{
						nodeData.InnerText = txtParamCode.Text;
					}

					nodeData = nodeColumn.SelectSingleNode("Units");

					if (nodeData != null)
					{
						nodeData.InnerText = txtUnits.Text;
					}

					nodeData = nodeColumn.SelectSingleNode("Decimal");

					if (nodeData != null)
					{
						nodeData.InnerText = nupdnDecimal.Value.ToString();
					}

					nodeData = nodeColumn.SelectSingleNode("ShowAvg");

					if (nodeData != null)
					{
						nodeData.InnerText = chkbxAverage.Checked ? "1" : "0";
					}

					nodeData = nodeColumn.SelectSingleNode("ShowMax");

					if (nodeData != null)
					{
						nodeData.InnerText = chkbxMaximum.Checked ? "1" : "0";
					}

					nodeData = nodeColumn.SelectSingleNode("ShowMin");

					if (nodeData != null)
					{
						nodeData.InnerText = chkbxMinimum.Checked ? "1" : "0";
					}
				}
			}

			return ReportSource;
		}

		public override void Clear()
		{
			_flp = new ZendeLia.FLP();

			// Clearing does not set IsLoadingData. Each control whose value actually changes
			// raises its event, so Reset marks the dialog dirty.
			atbLocationParameter.Text = null;
			txtHeader.Text = null;
			txtParamCode.Text = null;
			txtUnits.Text = null;
			nupdnDecimal.Value = 0;
			chkbxAverage.Checked = false;
			chkbxMaximum.Checked = false;
			chkbxMinimum.Checked = false;
		}

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			ZendeLia.FLP tempFLP = this.GetFLP(_flp);

			// A null result from the picker leaves the current selection and all fields as they
			// were.
			if (tempFLP != null)
			{
				_flp = tempFLP;
				atbLocationParameter.Text = _flp.ToString();

				// Decimal places and units always take the picked parameter's values, overwriting
				// any manual edits.
				nupdnDecimal.Value = _flp.Decimal;

				txtUnits.Text = _flp.Units;

				// The header is only filled in when it is empty, so a header the user typed
				// survives a new pick.
				if (string.IsNullOrEmpty(txtHeader.Text))
				{
					txtHeader.Text = _flp.ParDesc;
				}
			}
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			this.Clear();
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			// Flags unsaved changes only for user edits. Changes made during LoadData are ignored
			// because of the IsLoadingData guard.
			if (this.IsLoadingData == false)
			{
				this.IsDirty = true;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
			// frmCol20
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
			this.Name = "frmCol20";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral1";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
