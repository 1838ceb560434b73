/*
 * Shows and edits one report column's settings, stored under CyvaRix/Data/Column9 of a report
 * XmlDocument. LoadData copies the node's children into the controls, and UpdateData copies the
 * controls back into the same nodes. Every editable control shares OnUpdate, which sets IsDirty
 * only while IsLoadingData is false, so loading does not count as an edit. The facility, location
 * and parameter choice is kept in _flp, set by LoadData, the picker button or Clear, and
 * UpdateData writes from that field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
	/// <summary>
	/// Settings panel for report column 9. It reads and writes the CyvaRix/Data/Column9 node of
	/// the report XML and flags the panel dirty on user edits.
	/// </summary>
	public class frmCol9 : baseReportDialog
	{
		#region Members

		/// <summary>
		/// Current facility, location and parameter choice; atbLocationParameter is read-only and
		/// only shows _flp.ToString(), so saving reads these names from this field, not from the
		/// box.
		/// </summary>
		FLP _flp = new FLP();

		#endregion

		#region Constructors

		public frmCol9()
		{
			InitializeComponent();

			atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
			txtHeader.TextChanged += new EventHandler(OnUpdate);
			txtParamCode.TextChanged += new EventHandler(OnUpdate);
			txtUnits.TextChanged += new EventHandler(OnUpdate);
			txtMonthlyLimit.TextChanged += new EventHandler(OnUpdate);
			nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);

		    chkbxAverage.CheckedChanged += new EventHandler(OnUpdate);
			chkbxMaximum.CheckedChanged += new EventHandler(OnUpdate);
			chkbxMinimum.CheckedChanged += new EventHandler(OnUpdate);

			rbNone.CheckedChanged += new EventHandler(OnUpdate);
			rbComposite.CheckedChanged += new EventHandler(OnUpdate);
			rbGrab.CheckedChanged += new EventHandler(OnUpdate);
		}

		#endregion

		#region Methods - Public

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			// Note: Current implementation does not use ItemID.

			if (ReportSource != null)
			{
				// Assigning the controls below raises the change events wired in the constructor;
				// this flag keeps OnUpdate from treating those assignments as user edits.
				this.IsLoadingData = true;

				lblColumn.Text = "Column 9";
				lblColumnDescription.Text = "[user defined]";

				XmlNode xnCol = null;

				xnCol = ReportSource.SelectSingleNode("CyvaRix/Data/Column9");

				if (xnCol != null)
				{
					_flp = new FLP(
						xnCol.SelectNodeTextOrReportError("FacName"),
						xnCol.SelectNodeTextOrReportError("LocName"),
						xnCol.SelectNodeTextOrReportError("ParName"));

					atbLocationParameter.Text = _flp.ToString();

					txtHeader.Text = xnCol.SelectNodeTextOrReportError("Header");
					txtParamCode.Text = xnCol.SelectNodeTextOrReportError("ParamCode");
					txtUnits.Text = xnCol.SelectNodeTextOrReportError("Units");
					txtMonthlyLimit.Text = xnCol.SelectNodeTextOrReportError("MonthlyLimit");

					int intParse;
					// The stored number is clamped to the spinner's range, 0 to 10 as set in
					// InitializeComponent: "15" shows 10, "-3" shows 0, and text that is not a
					// number shows 0.
					if (Int32.TryParse(xnCol.SelectNodeTextOrReportError("Decimal"), out intParse))
						nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, (decimal)intParse));
					else
						nupdnDecimal.Value = 0;

					// Display Summary Options.
					chkbxAverage.Checked = xnCol.SelectNodeTextOrReportError("ShowAvg").Equals("1");
					// Only the exact text "1" checks a summary box; "0", "true", " 1" or empty
					// text leaves it unchecked.
					chkbxMaximum.Checked = xnCol.SelectNodeTextOrReportError("ShowMax").Equals("1");
					chkbxMinimum.Checked = xnCol.SelectNodeTextOrReportError("ShowMin").Equals("1");

					// SampType 0, 1 or 2 selects None, Composite or Grab; any other number, e.g.
					// 3, leaves all three radios unchecked, the same as unparseable text.
					if (Int32.TryParse(xnCol.SelectNodeTextOrReportError("SampType"), out intParse))
					{
						rbNone.Checked = intParse == 0;
						rbComposite.Checked = intParse == 1;
						rbGrab.Checked = intParse == 2;
					}
					else
					{
						rbNone.Checked = false;
						rbComposite.Checked = false;
						rbGrab.Checked = false;
					}
				}

				this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// Edits the given document in place and returns that same object; a null document comes
		/// back null, and a document without Column9 comes back unchanged.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			// Note: Current implementation does not use ItemID.

			if (ReportSource != null)
			{
				XmlNode xnNode;
				XmlNode xnCol = ReportSource.SelectSingleNode("CyvaRix/Data/Column9");

				if (xnCol != null)
				{
					XmlNode xnFacNode = xnCol.SelectSingleNode("FacName");
					XmlNode xnLocNode = xnCol.SelectSingleNode("LocName");
					XmlNode xnParNode = xnCol.SelectSingleNode("ParName");
					// The three names are written only as a set, so if any one node is missing all
					// three keep their old text.
					if ((xnFacNode != null) && (xnLocNode != null) && (xnParNode != null))
					{
						xnFacNode.InnerText = _flp.FacName;
						xnLocNode.InnerText = _flp.LocName;
						xnParNode.InnerText = _flp.ParName;
					}

					xnNode = xnCol.SelectSingleNode("Header");
					if (xnNode != null)
						xnNode.InnerText = txtHeader.Text;

					xnNode = xnCol.SelectSingleNode("ParamCode");
					if (xnNode != null)
						xnNode.InnerText = txtParamCode.Text;

					xnNode = xnCol.SelectSingleNode("Units");
					if (xnNode != null)
						xnNode.InnerText = txtUnits.Text;

					xnNode = xnCol.SelectSingleNode("MonthlyLimit");
					if (xnNode != null)
						xnNode.InnerText = txtMonthlyLimit.Text;

					xnNode = xnCol.SelectSingleNode("Decimal");
					// The spinner has no decimal places set, so this writes whole-number text such
					// as "2", which LoadData reads back with Int32.TryParse.
					if (xnNode != null)
						xnNode.InnerText = nupdnDecimal.Value.ToString();


					// Save the Summary Options.

					xnNode = xnCol.SelectSingleNode("ShowAvg");
					if (xnNode != null)
						xnNode.InnerText = chkbxAverage.Checked ? "1" : "0";

					xnNode = xnCol.SelectSingleNode("ShowMax");
					if (xnNode != null)
						xnNode.InnerText = chkbxMaximum.Checked ? "1" : "0";

					xnNode = xnCol.SelectSingleNode("ShowMin");
					if (xnNode != null)
						xnNode.InnerText = chkbxMinimum.Checked ? "1" : "0";

					// Writes the same 0/1/2 codes LoadData reads; with no radio checked the node
					// is emptied, and a later load then leaves all radios unchecked.
					xnNode = xnCol.SelectSingleNode("SampType");
					if (xnNode != null)
					{
						if (rbNone.Checked)
						{
							xnNode.InnerText = "0";
						}
						else if (rbComposite.Checked)
						{
							xnNode.InnerText = "1";
						}
						else if (rbGrab.Checked)
						{
							xnNode.InnerText = "2";
						}
						else
						{
							xnNode.InnerText = null;
						}
					}
				}
			}

			return ReportSource;
		}


		#region Methods - Public - RD - Clear

		/// <summary>
		/// IsLoadingData is not set here, so the control changes fire OnUpdate and a reset marks
		/// the panel dirty.
		/// </summary>
		public override void Clear()
		{
			_flp = new FLP();

			atbLocationParameter.Text = null;
			txtHeader.Text = null;
			txtParamCode.Text = null;
			txtUnits.Text = null;
			txtMonthlyLimit.Text = null;
			nupdnDecimal.Value = 0;

            chkbxAverage.Checked = false;
			chkbxMaximum.Checked = false;
			chkbxMinimum.Checked = false;

			// Unlike a failed SampType load, a reset selects None, so the next save writes "0".
			rbNone.Checked = true;
			rbComposite.Checked = false;
			rbGrab.Checked = false;
		}

		#endregion

		#endregion

		#region Events

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			// The picker starts from the current choice; a null result keeps _flp and the controls
			// as they were.
			FLP flp = this.GetFLP(_flp);
			// Check for a valid/useable Fac/Loc/Par.
			if (flp != null)
			{
				_flp = flp;

				atbLocationParameter.Text = _flp.ToString();
				// A new parameter replaces the decimal places and units with its own values, but
				// the header is filled only when empty, so a typed header is kept.
				nupdnDecimal.Value = (decimal)_flp.Decimal;
				txtUnits.Text = _flp.Units;

				if (string.IsNullOrEmpty(txtHeader.Text))
					txtHeader.Text = _flp.ParName;
			}
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			this.Clear();
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			// Program-driven changes during LoadData are ignored; any other change, including one
			// made by Clear or the picker, marks the panel dirty.
			if (!this.IsLoadingData)
				this.IsDirty = true;
		}

		#endregion

		#region Apparatus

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

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and places the controls; the Decimal spinner's Maximum of 10 set here is the
		/// upper limit LoadData clamps to.
		/// </summary>
		private void InitializeComponent()
		{
            lblColumn = new System.Windows.Forms.Label();
            atbLocationParameter = new ZendeLiaTextBox();
            lblLocationParameter = new System.Windows.Forms.Label();
            btnReset = new System.Windows.Forms.Button();
            lblDecimal = new System.Windows.Forms.Label();
            txtUnits = new System.Windows.Forms.TextBox();
            lblUnits = new System.Windows.Forms.Label();
            txtHeader = new ZendeLiaTextBoxMultiLineLimit();
            lblHeader = new System.Windows.Forms.Label();
            txtParamCode = new System.Windows.Forms.TextBox();
            lblParamCode = new System.Windows.Forms.Label();
            txtMonthlyLimit = new System.Windows.Forms.TextBox();
            lblMonthlyLimit = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            chkbxMinimum = new System.Windows.Forms.CheckBox();
            chkbxMaximum = new System.Windows.Forms.CheckBox();
            chkbxAverage = new System.Windows.Forms.CheckBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            rbGrab = new System.Windows.Forms.RadioButton();
            rbComposite = new System.Windows.Forms.RadioButton();
            rbNone = new System.Windows.Forms.RadioButton();
            lblColumnDescription = new System.Windows.Forms.Label();
            nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nupdnDecimal).BeginInit();
            SuspendLayout();
            // 
            // lblColumn
            // 
            lblColumn.AutoSize = true;
            lblColumn.Location = new System.Drawing.Point(12, 9);
            lblColumn.Name = "lblColumn";
            lblColumn.Size = new System.Drawing.Size(55, 13);
            lblColumn.TabIndex = 0;
            lblColumn.Text = "Parameter";
            // 
            // atbLocationParameter
            // 
            atbLocationParameter.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            atbLocationParameter.Location = new System.Drawing.Point(20, 91);
            atbLocationParameter.Name = "atbLocationParameter";
            atbLocationParameter.ReadOnly = true;
            atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            atbLocationParameter.TabIndex = 1;
            atbLocationParameter.OnButtonClick += new System.EventHandler(atbLocationParameter_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            lblLocationParameter.AutoSize = true;
            lblLocationParameter.Location = new System.Drawing.Point(12, 75);
            lblLocationParameter.Name = "lblLocationParameter";
            lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            lblLocationParameter.TabIndex = 1;
            lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnReset
            // 
            btnReset.Location = new System.Drawing.Point(305, 37);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(55, 23);
            btnReset.TabIndex = 99;
            btnReset.TabStop = false;
            btnReset.Text = "Reset";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += new System.EventHandler(btnReset_Click);
            // 
            // lblDecimal
            // 
            lblDecimal.AutoSize = true;
            lblDecimal.Location = new System.Drawing.Point(12, 296);
            lblDecimal.Name = "lblDecimal";
            lblDecimal.Size = new System.Drawing.Size(48, 13);
            lblDecimal.TabIndex = 6;
            lblDecimal.Text = "Decimal:";
            // 
            // txtUnits
            // 
            txtUnits.Location = new System.Drawing.Point(86, 231);
            txtUnits.MaxLength = 10;
            txtUnits.Name = "txtUnits";
            txtUnits.Size = new System.Drawing.Size(100, 20);
            txtUnits.TabIndex = 4;
            // 
            // lblUnits
            // 
            lblUnits.AutoSize = true;
            lblUnits.Location = new System.Drawing.Point(12, 234);
            lblUnits.Name = "lblUnits";
            lblUnits.Size = new System.Drawing.Size(34, 13);
            lblUnits.TabIndex = 4;
            lblUnits.Text = "Units:";
            // 
            // txtHeader
            // 
            txtHeader.AcceptsReturn = true;
            txtHeader.Location = new System.Drawing.Point(20, 140);
            txtHeader.MaxLength = 100;
            txtHeader.MaxLines = 3;
            txtHeader.Multiline = true;
            txtHeader.Name = "txtHeader";
            txtHeader.Size = new System.Drawing.Size(223, 45);
            txtHeader.TabIndex = 2;
            txtHeader.TextAlign = HorizontalAlignment.Center;
            // 
            // lblHeader
            // 
            lblHeader.AutoSize = true;
            lblHeader.Location = new System.Drawing.Point(12, 124);
            lblHeader.Name = "lblHeader";
            lblHeader.Size = new System.Drawing.Size(45, 13);
            lblHeader.TabIndex = 2;
            lblHeader.Text = "Header:";
            // 
            // txtParamCode
            // 
            txtParamCode.Location = new System.Drawing.Point(86, 200);
            txtParamCode.MaxLength = 10;
            txtParamCode.Name = "txtParamCode";
            txtParamCode.Size = new System.Drawing.Size(100, 20);
            txtParamCode.TabIndex = 3;
            // 
            // lblParamCode
            // 
            lblParamCode.AutoSize = true;
            lblParamCode.Location = new System.Drawing.Point(12, 203);
            lblParamCode.Name = "lblParamCode";
            lblParamCode.Size = new System.Drawing.Size(68, 13);
            lblParamCode.TabIndex = 3;
            lblParamCode.Text = "Param Code:";
            // 
            // txtMonthlyLimit
            // 
            txtMonthlyLimit.Location = new System.Drawing.Point(86, 262);
            txtMonthlyLimit.MaxLength = 10;
            txtMonthlyLimit.Name = "txtMonthlyLimit";
            txtMonthlyLimit.Size = new System.Drawing.Size(100, 20);
            txtMonthlyLimit.TabIndex = 5;
            // 
            // lblMonthlyLimit
            // 
            lblMonthlyLimit.AutoSize = true;
            lblMonthlyLimit.Location = new System.Drawing.Point(12, 265);
            lblMonthlyLimit.Name = "lblMonthlyLimit";
            lblMonthlyLimit.Size = new System.Drawing.Size(71, 13);
            lblMonthlyLimit.TabIndex = 5;
            lblMonthlyLimit.Text = "Monthly Limit:";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(chkbxMinimum);
            groupBox1.Controls.Add(chkbxMaximum);
            groupBox1.Controls.Add(chkbxAverage);
            groupBox1.Location = new System.Drawing.Point(68, 350);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(85, 85);
            groupBox1.TabIndex = 7;
            groupBox1.TabStop = false;
            groupBox1.Text = "Summary";
            // 
            // chkbxMinimum
            // 
            chkbxMinimum.AutoSize = true;
            chkbxMinimum.Location = new System.Drawing.Point(7, 56);
            chkbxMinimum.Name = "chkbxMinimum";
            chkbxMinimum.Size = new System.Drawing.Size(67, 17);
            chkbxMinimum.TabIndex = 2;
            chkbxMinimum.Text = "Minimum";
            chkbxMinimum.UseVisualStyleBackColor = true;
            // 
            // chkbxMaximum
            // 
            chkbxMaximum.AutoSize = true;
            chkbxMaximum.Location = new System.Drawing.Point(7, 38);
            chkbxMaximum.Name = "chkbxMaximum";
            chkbxMaximum.Size = new System.Drawing.Size(70, 17);
            chkbxMaximum.TabIndex = 1;
            chkbxMaximum.Text = "Maximum";
            chkbxMaximum.UseVisualStyleBackColor = true;
            // 
            // chkbxAverage
            // 
            chkbxAverage.AutoSize = true;
            chkbxAverage.Location = new System.Drawing.Point(7, 20);
            chkbxAverage.Name = "chkbxAverage";
            chkbxAverage.Size = new System.Drawing.Size(66, 17);
            chkbxAverage.TabIndex = 0;
            chkbxAverage.Text = "Average";
            chkbxAverage.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(rbGrab);
            groupBox2.Controls.Add(rbComposite);
            groupBox2.Controls.Add(rbNone);
            groupBox2.Location = new System.Drawing.Point(219, 350);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(85, 85);
            groupBox2.TabIndex = 8;
            groupBox2.TabStop = false;
            groupBox2.Text = "Sample Type";
            // 
            // rbGrab
            // 
            rbGrab.AutoSize = true;
            rbGrab.Location = new System.Drawing.Point(7, 56);
            rbGrab.Name = "rbGrab";
            rbGrab.Size = new System.Drawing.Size(48, 17);
            rbGrab.TabIndex = 2;
            rbGrab.TabStop = true;
            rbGrab.Text = "Grab";
            rbGrab.UseVisualStyleBackColor = true;
            // 
            // rbComposite
            // 
            rbComposite.AutoSize = true;
            rbComposite.Location = new System.Drawing.Point(7, 38);
            rbComposite.Name = "rbComposite";
            rbComposite.Size = new System.Drawing.Size(74, 17);
            rbComposite.TabIndex = 1;
            rbComposite.TabStop = true;
            rbComposite.Text = "Composite";
            rbComposite.UseVisualStyleBackColor = true;
            // 
            // rbNone
            // 
            rbNone.AutoSize = true;
            rbNone.Location = new System.Drawing.Point(7, 20);
            rbNone.Name = "rbNone";
            rbNone.Size = new System.Drawing.Size(55, 17);
            rbNone.TabIndex = 0;
            rbNone.TabStop = true;
            rbNone.Text = "-none-";
            rbNone.UseVisualStyleBackColor = true;
            // 
            // lblColumnDescription
            // 
            lblColumnDescription.AutoSize = true;
            lblColumnDescription.Location = new System.Drawing.Point(28, 22);
            lblColumnDescription.Name = "lblColumnDescription";
            lblColumnDescription.Size = new System.Drawing.Size(60, 13);
            lblColumnDescription.TabIndex = 0;
            lblColumnDescription.Text = "Description";
            // 
            // nupdnDecimal
            // 
            nupdnDecimal.Location = new System.Drawing.Point(86, 294);
            nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nupdnDecimal.Name = "nupdnDecimal";
            nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            nupdnDecimal.TabIndex = 6;
            // 
            // frmCol9
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(372, 535);
            ControlBox = false;
            Controls.Add(nupdnDecimal);
            Controls.Add(lblColumnDescription);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(txtMonthlyLimit);
            Controls.Add(lblMonthlyLimit);
            Controls.Add(txtParamCode);
            Controls.Add(lblParamCode);
            Controls.Add(txtHeader);
            Controls.Add(lblHeader);
            Controls.Add(txtUnits);
            Controls.Add(lblUnits);
            Controls.Add(lblDecimal);
            Controls.Add(btnReset);
            Controls.Add(lblLocationParameter);
            Controls.Add(atbLocationParameter);
            Controls.Add(lblColumn);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmCol9";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            Text = "frmColumnGeneral1";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nupdnDecimal).EndInit();
            ResumeLayout(false);
            PerformLayout();

		}

		#endregion
	}
}
