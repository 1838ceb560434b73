/*
 * Edits one report column's settings, stored as child elements of CyvaRix/Data/Column17 in an
 * XmlDocument, through a borderless dialog. LoadData copies those elements into the controls, and
 * UpdateData copies the control values back into the same document. The _flp field carries the
 * facility, location and parameter selection between loading, the picker button and saving. The
 * change handlers mark the dialog dirty through IsDirty, except while LoadData has IsLoadingData
 * raised.
 */
using ZendeLia;
using System;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
	/// <summary>
	/// User Inputed Column
	/// </summary>
	public partial class frmCol17 : baseReportDialog
	{
		/// <summary>
		/// Holds the selection that UpdateData saves. The text box only displays it and is
		/// read-only, so a changed selection must be written to this field.
		/// </summary>
		private FLP _flp = new FLP();

		/// <summary>
		/// Initializes a new instance of the <see cref="frmCol17"/> class.
		/// </summary>
		public frmCol17()
		{
			InitializeComponent();
			// Register the event handler for all data column control that may contain migratable data.
			atbLocationParameter.TextChanged += OnUpdate;
			txtHeader.TextChanged += OnUpdate;
			txtParamCode.TextChanged += OnUpdate;
			txtUnits.TextChanged += OnUpdate;
			txtMonthlyLimit.TextChanged += OnUpdate;
			nupdnDecimal.ValueChanged += OnUpdate;
			chkbxAverage.CheckedChanged += OnUpdate;
			chkbxMaximum.CheckedChanged += OnUpdate;
			chkbxMinimum.CheckedChanged += OnUpdate;
			rbNone.CheckedChanged += OnUpdate;
			rbComposite.CheckedChanged += OnUpdate;
			rbGrab.CheckedChanged += OnUpdate;
		}

		/// <summary>
		/// Load data into the form controls
		/// </summary>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// The flag must be raised before any control is assigned, or each assignment below
				// would fire OnUpdate and mark freshly loaded data as edited. If the column node
				// is missing, the controls keep whatever values they already had.
				IsLoadingData = true;
				lblColumn.Text = "Column 17";
				lblColumnDescription.Text = "[user defined]";
				XmlNode ColumnNode = null;
				// Select our column node
				ColumnNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column17");
				// Make sure a valid column node was found
				if (ColumnNode != null)
				{
					_flp = new FLP(ColumnNode.SelectNodeTextOrReportError("FacName"),
								   ColumnNode.SelectNodeTextOrReportError("LocName"),
								   ColumnNode.SelectNodeTextOrReportError("ParName"));
					atbLocationParameter.Text = _flp.ToString();
					txtHeader.Text = ColumnNode.SelectNodeTextOrReportError("Header");
					txtParamCode.Text = ColumnNode.SelectNodeTextOrReportError("ParamCode");
					txtUnits.Text = ColumnNode.SelectNodeTextOrReportError("Units");
					txtMonthlyLimit.Text = ColumnNode.SelectNodeTextOrReportError("MonthlyLimit");
					// For example, a stored "12" becomes 10 and "-3" becomes 0. Text that is not
					// an integer, such as "2.5" or an empty value, fails TryParse and gets 0.
					if (int.TryParse(ColumnNode.SelectNodeTextOrReportError("Decimal"), out int intVal))
					{
						// The control allows 0 to 10. A stored value outside that range, which
						// would raise ArgumentOutOfRangeException, is brought to the nearest end.
						nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, (decimal)intVal));
					}
					else
					{
						nupdnDecimal.Value = decimal.Zero;
					}
					// A flag is on only when the stored text is exactly "1", matching the "1"/"0"
					// that UpdateData writes.
					chkbxAverage.Checked = ColumnNode.SelectNodeTextOrReportError("ShowAvg").Equals("1");
					chkbxMaximum.Checked = ColumnNode.SelectNodeTextOrReportError("ShowMax").Equals("1");
					chkbxMinimum.Checked = ColumnNode.SelectNodeTextOrReportError("ShowMin").Equals("1");
					// The values 0, 1 and 2 select None, Composite and Grab. Any other integer,
					// such as 3, leaves all three unchecked, just as unparsable text does.
					if (int.TryParse(ColumnNode.SelectNodeTextOrReportError("SampType"), out intVal))
					{
						rbNone.Checked = intVal == 0;
						rbComposite.Checked = intVal == 1;
						rbGrab.Checked = intVal == 2;
					}
					else
					{
						rbNone.Checked = false;
						rbComposite.Checked = false;
						rbGrab.Checked = false;
					}
				}
				IsLoadingData = false;
			}
		}

		/// <summary>
		/// Update data in the <see cref="XmlDocument"/> with the user's specified/changed values.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			// Make sure we have a valid input argument (null check)
			if (ReportSource != null)
			{
				XmlNode nodeWorking;
				// Select our column node
				XmlNode ColumnNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column17");
				// Make sure a valid column node was found
				if (ColumnNode != null)
				{
					// The three names are written only as a set: if any of the three elements is
					// absent, none is changed.
					XmlNode FacName = ColumnNode.SelectSingleNode("FacName");
					XmlNode LocName = ColumnNode.SelectSingleNode("LocName");
					XmlNode ParName = ColumnNode.SelectSingleNode("ParName");
					if ((FacName != null) && (LocName != null) && (ParName != null))
					{
						FacName.InnerText = _flp.FacName;
						LocName.InnerText = _flp.LocName;
						ParName.InnerText = _flp.ParName;
					}
					// Each remaining value goes only into an element that already exists. A
					// missing element is not created, and that value is dropped.
					nodeWorking = ColumnNode.SelectSingleNode("Header");
					if (nodeWorking != null)
					{
						nodeWorking.InnerText = txtHeader.Text;
					}
					nodeWorking = ColumnNode.SelectSingleNode("ParamCode");
					if (nodeWorking != null)
					{
						nodeWorking.InnerText = txtParamCode.Text;
					}
					nodeWorking = ColumnNode.SelectSingleNode("Units");
					if (nodeWorking != null)
					{
						nodeWorking.InnerText = txtUnits.Text;
					}
					nodeWorking = ColumnNode.SelectSingleNode("MonthlyLimit");
					if (nodeWorking != null)
					{
						nodeWorking.InnerText = txtMonthlyLimit.Text;
					}
					nodeWorking = ColumnNode.SelectSingleNode("Decimal");
					if (nodeWorking != null)
					{
						nodeWorking.InnerText = nupdnDecimal.Value.ToString();
					}
					nodeWorking = ColumnNode.SelectSingleNode("ShowAvg");
					if (nodeWorking != null)
					{
						nodeWorking.InnerText = (chkbxAverage.Checked ? "1" : "0");
					}
					nodeWorking = ColumnNode.SelectSingleNode("ShowMax");
					if (nodeWorking != null)
					{
						nodeWorking.InnerText = (chkbxMaximum.Checked ? "1" : "0");
					}
					nodeWorking = ColumnNode.SelectSingleNode("ShowMin");
					if (nodeWorking != null)
					{
						nodeWorking.InnerText = (chkbxMinimum.Checked ? "1" : "0");
					}
					nodeWorking = ColumnNode.SelectSingleNode("SampType");
					if (nodeWorking != null)
					{
					   // With no button checked, as LoadData leaves an unknown SampType, the
					   // node's content is cleared. Reloading then fails TryParse and shows none
					   // checked again.
					   if (rbNone.Checked)
						{
							nodeWorking.InnerText = "0";
						}
						else if (rbComposite.Checked)
						{
							nodeWorking.InnerText = "1";
						}
						else if (rbGrab.Checked)
						{
							nodeWorking.InnerText = "2";
						}
						else
						{
							nodeWorking.InnerText = null;
						}
					}
				}
			}
			// The document is edited in place and the same instance is returned. A null argument
			// comes back unchanged.
			return ReportSource;
		}

		/// <summary>
		/// Clear the data in the form controls
		/// </summary>
		public override void Clear()
		{
			// Clear sets None as the sample type rather than leaving all three unchecked.
			// IsLoadingData stays down here, so every control whose value actually changes fires
			// OnUpdate and may set IsDirty.
			_flp = new FLP();
			atbLocationParameter.Text = null;
			txtHeader.Text = null;
			txtParamCode.Text = null;
			txtUnits.Text = null;
			txtMonthlyLimit.Text = null;
			nupdnDecimal.Value = decimal.Zero;
			chkbxAverage.Checked = false;
			chkbxMaximum.Checked = false;
			chkbxMinimum.Checked = false;
			rbNone.Checked = true;
			rbComposite.Checked = false;
			rbGrab.Checked = false;
		}

		#region event Handlers
	

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			// The current selection is passed to the picker. Any result that is not an FLP leaves
			// the field and all controls as they were.
			if (GetFLP(_flp) is FLP flp)
			{
				this._flp = flp;
				// Show Facility:Location:Parameter
				atbLocationParameter.Text = _flp.ToString();
				// A new pick overwrites Decimal and Units from the chosen parameter. Header is
				// filled only when blank, so a header the user typed is kept.
				nupdnDecimal.Value = _flp.Decimal;
				txtUnits.Text = _flp.Units;
				if (string.IsNullOrEmpty(txtHeader.Text))
				{
					txtHeader.Text = _flp.ParName;
				}
			}
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			// Reset only clears the controls and _flp. The XML document is untouched until
			// UpdateData is next called.
			Clear();
		}

		/// <summary>
		/// Set the <see cref="baseReportDialog.IsDirty"/> property to true whenever a data
		/// control changes while data is not being loaded.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
			{
				IsDirty = true;
			}
		}

		#endregion


		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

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
            this.lblDecimal = new System.Windows.Forms.Label();
            this.txtUnits = new System.Windows.Forms.TextBox();
            this.lblUnits = new System.Windows.Forms.Label();
            this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtParamCode = new System.Windows.Forms.TextBox();
            this.lblParamCode = new System.Windows.Forms.Label();
            this.txtMonthlyLimit = new System.Windows.Forms.TextBox();
            this.lblMonthlyLimit = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkbxMinimum = new System.Windows.Forms.CheckBox();
            this.chkbxMaximum = new System.Windows.Forms.CheckBox();
            this.chkbxAverage = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbGrab = new System.Windows.Forms.RadioButton();
            this.rbComposite = new System.Windows.Forms.RadioButton();
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.lblColumnDescription = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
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
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 296);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 6;
            this.lblDecimal.Text = "Decimal:";
            // 
            // txtUnits
            // 
            this.txtUnits.Location = new System.Drawing.Point(86, 231);
            this.txtUnits.MaxLength = 10;
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Size = new System.Drawing.Size(100, 20);
            this.txtUnits.TabIndex = 4;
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
            // txtMonthlyLimit
            // 
            this.txtMonthlyLimit.Location = new System.Drawing.Point(86, 262);
            this.txtMonthlyLimit.MaxLength = 10;
            this.txtMonthlyLimit.Name = "txtMonthlyLimit";
            this.txtMonthlyLimit.Size = new System.Drawing.Size(100, 20);
            this.txtMonthlyLimit.TabIndex = 5;
            // 
            // lblMonthlyLimit
            // 
            this.lblMonthlyLimit.AutoSize = true;
            this.lblMonthlyLimit.Location = new System.Drawing.Point(12, 265);
            this.lblMonthlyLimit.Name = "lblMonthlyLimit";
            this.lblMonthlyLimit.Size = new System.Drawing.Size(71, 13);
            this.lblMonthlyLimit.TabIndex = 5;
            this.lblMonthlyLimit.Text = "Monthly Limit:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkbxMinimum);
            this.groupBox1.Controls.Add(this.chkbxMaximum);
            this.groupBox1.Controls.Add(this.chkbxAverage);
            this.groupBox1.Location = new System.Drawing.Point(68, 350);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(85, 85);
            this.groupBox1.TabIndex = 7;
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbGrab);
            this.groupBox2.Controls.Add(this.rbComposite);
            this.groupBox2.Controls.Add(this.rbNone);
            this.groupBox2.Location = new System.Drawing.Point(219, 350);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(85, 85);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Sample Type";
            // 
            // rbGrab
            // 
            this.rbGrab.AutoSize = true;
            this.rbGrab.Location = new System.Drawing.Point(7, 56);
            this.rbGrab.Name = "rbGrab";
            this.rbGrab.Size = new System.Drawing.Size(48, 17);
            this.rbGrab.TabIndex = 2;
            this.rbGrab.TabStop = true;
            this.rbGrab.Text = "Grab";
            this.rbGrab.UseVisualStyleBackColor = true;
            // 
            // rbComposite
            // 
            this.rbComposite.AutoSize = true;
            this.rbComposite.Location = new System.Drawing.Point(7, 38);
            this.rbComposite.Name = "rbComposite";
            this.rbComposite.Size = new System.Drawing.Size(74, 17);
            this.rbComposite.TabIndex = 1;
            this.rbComposite.TabStop = true;
            this.rbComposite.Text = "Composite";
            this.rbComposite.UseVisualStyleBackColor = true;
            // 
            // rbNone
            // 
            this.rbNone.AutoSize = true;
            this.rbNone.Location = new System.Drawing.Point(7, 20);
            this.rbNone.Name = "rbNone";
            this.rbNone.Size = new System.Drawing.Size(55, 17);
            this.rbNone.TabIndex = 0;
            this.rbNone.TabStop = true;
            this.rbNone.Text = "-none-";
            this.rbNone.UseVisualStyleBackColor = true;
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
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(86, 294);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 6;
            // 
            // frmCol17
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.lblColumnDescription);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtMonthlyLimit);
            this.Controls.Add(this.lblMonthlyLimit);
            this.Controls.Add(this.txtParamCode);
            this.Controls.Add(this.lblParamCode);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.txtUnits);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol17";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblColumn;
		private ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Label lblDecimal;
		private System.Windows.Forms.TextBox txtUnits;
		private System.Windows.Forms.Label lblUnits;
		private ZendeLiaTextBoxMultiLineLimit txtHeader;
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.TextBox txtParamCode;
		private System.Windows.Forms.Label lblParamCode;
		private System.Windows.Forms.TextBox txtMonthlyLimit;
		private System.Windows.Forms.Label lblMonthlyLimit;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkbxMinimum;
		private System.Windows.Forms.CheckBox chkbxMaximum;
		private System.Windows.Forms.CheckBox chkbxAverage;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton rbGrab;
		private System.Windows.Forms.RadioButton rbComposite;
		private System.Windows.Forms.RadioButton rbNone;
		private System.Windows.Forms.Label lblColumnDescription;
		private System.Windows.Forms.NumericUpDown nupdnDecimal;
	}
}
