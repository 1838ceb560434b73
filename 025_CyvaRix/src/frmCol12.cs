/*
 * Edits the Column12 element of a report XML document through a borderless form. LoadData copies
 * that element's children into the controls while IsLoadingData is raised, so the change events
 * fired by those assignments do not set IsDirty. UpdateData writes the control values back, but
 * only into child elements that already exist. Clear, the Reset button and the picker button each
 * change the controls directly. UpdateData reads the three names from _flp, not from the read-only
 * text box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public class frmCol12 : baseReportDialog
	{
		private IContainer components = null;

		private Label lblColumn;

		private ZendeLiaTextBox atbLocationParameter;

		private Label lblLocationParameter;

		private Button btnReset;

		private ZendeLiaTextBoxMultiLineLimit txtHeader;

		private Label lblHeader;

		private TextBox txtParamCode;

		private Label lblParamCode;

		private Label lblColumnDescription;

		private ZendeLiaTextBoxMultiLineLimit txtUnits;

		private GroupBox groupBox1;

		private CheckBox chkbxMinimum;

		private CheckBox chkbxMaximum;

		private CheckBox chkbxAverage;

		private Label lblUnits;

		private Label lblDecimal;

		private NumericUpDown nupdnDecimal;

		/// <summary>
		/// The current picker selection. Its three names are what UpdateData stores, so it must be
		/// replaced together with atbLocationParameter's text.
		/// </summary>
		private FLP _flp = new FLP();

		public frmCol12()
		{
			InitializeComponent();
			// Every editable control feeds OnUpdate, so any later edit marks the dialog dirty.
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
				// Raised before the controls are assigned, because each assignment fires OnUpdate;
				// it is lowered again once the node has been read.
				base.IsLoadingData = true;
				lblColumn.Text = "Column 12";
				lblColumnDescription.Text = "\"Temperature °Celsius\"";
				XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column12");
				// If Column12 is absent, only the two labels change and the controls keep their
				// earlier values.
				if (xmlNode != null)
				{
					_flp = new FLP(xmlNode.SelectNodeTextOrReportError("FacName"), xmlNode.SelectNodeTextOrReportError("LocName"), xmlNode.SelectNodeTextOrReportError("ParName"));
					atbLocationParameter.Text = _flp.ToString();
					txtHeader.Text = xmlNode.SelectNodeTextOrReportError("Header");
					txtParamCode.Text = xmlNode.SelectNodeTextOrReportError("ParamCode");
					txtUnits.Text = xmlNode.SelectNodeTextOrReportError("Units");
					if (int.TryParse(xmlNode.SelectNodeTextOrReportError("Decimal"), out var result))
					{
						// A stored value outside the spinner's 0..10 range, e.g. a saved "12", is
						// clamped into that range here.
						nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, result));
					}
					else
					{
						// Missing or non-numeric Decimal text, such as "two", falls back to zero.
						nupdnDecimal.Value = decimal.Zero;
					}
					// Only the exact text "1" checks a box, so "true" or " 1" leaves it unchecked.
					chkbxAverage.Checked = xmlNode.SelectNodeTextOrReportError("ShowAvg").Equals("1");
					chkbxMaximum.Checked = xmlNode.SelectNodeTextOrReportError("ShowMax").Equals("1");
					chkbxMinimum.Checked = xmlNode.SelectNodeTextOrReportError("ShowMin").Equals("1");
				}
				base.IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column12");
				if (xmlNode != null)
				{
					XmlNode xmlNode2 = xmlNode.SelectSingleNode("FacName");
					XmlNode xmlNode3 = xmlNode.SelectSingleNode("LocName");
					XmlNode xmlNode4 = xmlNode.SelectSingleNode("ParName");
					// The three name elements are written together; if any one is missing, none of
					// them is changed.
					if (xmlNode2 != null && xmlNode3 != null && xmlNode4 != null)
					{
						xmlNode2.InnerText = _flp.FacName;
						xmlNode3.InnerText = _flp.LocName;
						xmlNode4.InnerText = _flp.ParName;
					}
					XmlNode xmlNode5 = xmlNode.SelectSingleNode("Header");
					if (xmlNode5 != null)
					{
						xmlNode5.InnerText = txtHeader.Text;
					}
					xmlNode5 = xmlNode.SelectSingleNode("ParamCode");
					if (xmlNode5 != null)
					{
						xmlNode5.InnerText = txtParamCode.Text;
					}
					xmlNode5 = xmlNode.SelectSingleNode("Units");
					if (xmlNode5 != null)
					{
						xmlNode5.InnerText = txtUnits.Text;
					}
					xmlNode5 = xmlNode.SelectSingleNode("Decimal");
					if (xmlNode5 != null)
					{
						// A whole spinner value such as 3 is written as "3", which LoadData's
						// int.TryParse reads back.
						xmlNode5.InnerText = nupdnDecimal.Value.ToString();
					}
					xmlNode5 = xmlNode.SelectSingleNode("ShowAvg");
					if (xmlNode5 != null)
					{
						xmlNode5.InnerText = (chkbxAverage.Checked ? "1" : "0");
					}
					xmlNode5 = xmlNode.SelectSingleNode("ShowMax");
					if (xmlNode5 != null)
					{
						xmlNode5.InnerText = (chkbxMaximum.Checked ? "1" : "0");
					}
					xmlNode5 = xmlNode.SelectSingleNode("ShowMin");
					if (xmlNode5 != null)
					{
						xmlNode5.InnerText = (chkbxMinimum.Checked ? "1" : "0");
					}
				}
			}
			return ReportSource;
		}

		public override void Clear()
		{
			// IsLoadingData is not raised here, so any control whose value actually changes marks
			// the dialog dirty.
			_flp = new FLP();
			atbLocationParameter.Text = null;
			txtHeader.Text = null;
			txtParamCode.Text = null;
			txtUnits.Text = null;
			nupdnDecimal.Value = decimal.Zero;
			chkbxAverage.Checked = false;
			chkbxMaximum.Checked = false;
			chkbxMinimum.Checked = false;
		}

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			// GetFLP starts from the current selection; a null result leaves the selection, the
			// text and the spinner untouched.
			FLP fLP = base.GetFLP(_flp);
			if (fLP != null)
			{
				_flp = fLP;
				atbLocationParameter.Text = _flp.ToString();
				// Picking also replaces the spinner value with the selection's Decimal.
				nupdnDecimal.Value = _flp.Decimal;
			}
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			Clear();
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			// Edits made while LoadData runs are ignored, so loading a report does not make it
			// dirty.
			if (!base.IsLoadingData)
			{
				base.IsDirty = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The spinner keeps its default Minimum of 0 and gets a Maximum of 10, the range LoadData
		/// clamps into.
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
			((System.ComponentModel.ISupportInitialize)this.nupdnDecimal).BeginInit();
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
			this.atbLocationParameter.OnButtonClick += new System.EventHandler(atbLocationParameter_OnButtonClick);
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
			this.btnReset.Click += new System.EventHandler(btnReset_Click);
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
			this.nupdnDecimal.Maximum = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.nupdnDecimal.Name = "nupdnDecimal";
			this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnDecimal.TabIndex = 5;
			// 
			// frmCol12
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
			this.Name = "frmCol12";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral1";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nupdnDecimal).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
