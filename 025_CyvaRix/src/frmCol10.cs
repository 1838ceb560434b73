/*
 * Edits the Column10 element of a report XML document through a borderless dialog form. LoadData
 * fills the controls from the child nodes of CyvaRix/Data/Column10, and UpdateData writes the
 * control values back into those same nodes. The facility, location and parameter names live in
 * _flp rather than in a control: they are replaced on load, on a pick through GetFLP, or on Clear,
 * and are read again on save. Each editable control feeds OnUpdate, which marks the dialog dirty
 * unless IsLoadingData is set.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public class frmCol10 : ZendeLia.baseReportDialog
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Current facility, location and parameter selection. The text box only shows its ToString
		/// form; UpdateData saves the names from here.
		/// </summary>
		private FLP _flp = new FLP();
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

		public frmCol10()
		{
			InitializeComponent();
			// Every editable control reports its changes to OnUpdate, so any edit made after
			// loading sets IsDirty.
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
				// Setting the control values below raises their change events, and this flag stops
				// OnUpdate from marking freshly loaded data as dirty.
				IsLoadingData = true;
				lblColumn.Text = "Column 10";
				lblColumnDescription.Text = "[user defined]";
				XmlNode Col10 = null;
				Col10 = ReportSource.SelectSingleNode("CyvaRix/Data/Column10");
				// When Column10 is absent, the controls keep whatever values they already held and
				// only the labels change.
				if (Col10 != null)
				{
					_flp = new FLP(
						Col10.SelectNodeTextOrReportError("FacName"),
						Col10.SelectNodeTextOrReportError("LocName"),
						Col10.SelectNodeTextOrReportError("ParName"));
					atbLocationParameter.Text = _flp.ToString();
					txtHeader.Text = Col10.SelectNodeTextOrReportError("Header");
					txtParamCode.Text = Col10.SelectNodeTextOrReportError("ParamCode");
					txtUnits.Text = Col10.SelectNodeTextOrReportError("Units");
					int i;
					// Text that does not parse as an integer falls back to 0. A parsed value is
					// held within 0 to 10, the control's range.
					if (int.TryParse(Col10.SelectNodeTextOrReportError("Decimal"), out i))
					{
						nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, i));
					}
					else
					{
						nupdnDecimal.Value = 0;
					}
					// Only the exact text "1" ticks a box, so "0", "true" or an empty value all
					// leave it unticked.
					chkbxAverage.Checked = Col10.SelectNodeTextOrReportError("ShowAvg").Equals("1");
					chkbxMaximum.Checked = Col10.SelectNodeTextOrReportError("ShowMax").Equals("1");
					chkbxMinimum.Checked = Col10.SelectNodeTextOrReportError("ShowMin").Equals("1");
				}
				IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode node;
				XmlNode Col10 = ReportSource.SelectSingleNode("CyvaRix/Data/Column10");
				if (Col10 != null)
				{
					node = Col10.SelectSingleNode("FacName");
					XmlNode LocName = Col10.SelectSingleNode("LocName");
					XmlNode ParName = Col10.SelectSingleNode("ParName");
					// The three names are written only as a set, so a document missing any one of
					// these nodes keeps all three unchanged.
					if (node != null && LocName != null && ParName != null)
					{
						node.InnerText = _flp.FacName;
						LocName.InnerText = _flp.LocName;
						ParName.InnerText = _flp.ParName;
					}

					node = Col10.SelectSingleNode("Header");
					// Each remaining value is written only when its node exists, and missing nodes
					// are never created.
					if (node != null)
						node.InnerText = txtHeader.Text;

					node = Col10.SelectSingleNode("ParamCode");
					if (node != null)
						node.InnerText = txtParamCode.Text;

					node = Col10.SelectSingleNode("Units");
					if (node != null)
						node.InnerText = txtUnits.Text;

					node = Col10.SelectSingleNode("Decimal");
					// A value of 3 is saved as "3", which the int.TryParse in LoadData reads back.
					if (node != null)
						node.InnerText = nupdnDecimal.Value.ToString();
					
					node = Col10.SelectSingleNode("ShowAvg");
					// Flags are saved as "1" or "0" to match the test in LoadData.
					if (node != null)
						node.InnerText = chkbxAverage.Checked ? "1" : "0";
					
					node = Col10.SelectSingleNode("ShowMax");
					if (node != null)
						node.InnerText = chkbxMaximum.Checked ? "1" : "0";
					
					node = Col10.SelectSingleNode("ShowMin");
					if (node != null)
						node.InnerText = chkbxMinimum.Checked ? "1" : "0";
				}
			}

			// Returns the same instance that was passed in, edited in place.
			return ReportSource;
		}

		public override void Clear()
		{
			// IsLoadingData is not set here, so any control change below passes through OnUpdate
			// and marks the dialog dirty.
			_flp = new FLP();
			atbLocationParameter.Text = null;
			txtHeader.Text = null;
			txtParamCode.Text = null;
			txtUnits.Text = null;
			nupdnDecimal.Value = 0;
			chkbxAverage.Checked = false;
			chkbxMaximum.Checked = false;
			chkbxMinimum.Checked = false;
		}

		#region Event Handlers
		private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
		{
			FLP flp;
			// GetFLP receives the current selection; a null result leaves the dialog untouched.
			flp = GetFLP(_flp);
			if (flp != null)
			{
				_flp = flp;
				atbLocationParameter.Text = _flp.ToString();
				nupdnDecimal.Value = _flp.Decimal;
				txtUnits.Text = _flp.Units;
				// The header takes the parameter description only when it is empty, so a typed
				// header survives a new pick.
				if (string.IsNullOrEmpty(txtHeader.Text))
					txtHeader.Text = _flp.ParDesc;
			}
		}

		private void btnReset_Click(object sender, System.EventArgs e)
		{
			Clear();
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			if (IsLoadingData == false)
				IsDirty = true;
		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base class is disposed on both paths, while the designer components are released
			// only on an explicit dispose.
			base.Dispose( disposing );
		}

		#region Component Designer Genertaed Code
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
			// frmCol10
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
			this.Name = "frmCol10";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral1";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Component Designer Genertaed Code
	}
}
