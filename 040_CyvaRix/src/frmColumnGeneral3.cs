/*
 * Edits the Column3 section of an XML report source in a borderless form. LoadData copies each
 * child node's text into a control, and the user edits the controls or picks a facility, location
 * and parameter through the modal text box's button. UpdateData then writes the controls back into
 * the same nodes and returns that document. The facility, location and parameter names are saved
 * from _flp rather than from the read-only box. IsLoadingData is set during loading so the shared
 * OnUpdate handler marks the form dirty only after user edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
	{
	public class frmColumnGeneral3 : ZendeLia.baseReportDialog
		{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblColumnGeneral;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnBlank;
		private System.Windows.Forms.Label lblSamplePoint;
		private System.Windows.Forms.TextBox txtSamplePoint;
		private System.Windows.Forms.Label lblParameter;
		private System.Windows.Forms.TextBox txtParameter;
		private System.Windows.Forms.Label lblSampleDesc;
		private System.Windows.Forms.TextBox txtSampleDesc;
		private System.Windows.Forms.Label lblParDesc;
		private System.Windows.Forms.TextBox txtParDesc;
		private System.Windows.Forms.Label lblUnits;
		private System.Windows.Forms.ComboBox cmbUnits;
		private System.Windows.Forms.Label lblDecimal;
		private System.Windows.Forms.Label lblSampleType;
		private System.Windows.Forms.Label lblFrequency;
		private System.Windows.Forms.ComboBox cmbFrequency;
		private System.Windows.Forms.Label lblFootnotes;
		private System.Windows.Forms.TextBox txtFootnotes;
		private System.Windows.Forms.CheckBox chkbxShowTotal;
		private System.Windows.Forms.ComboBox cmbSampleType;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtSampleType;
		private System.Windows.Forms.NumericUpDown nupdnDecimal;

		/// <summary>
		/// Current facility/location/parameter selection. UpdateData saves its three names, so the
		/// read-only text box only displays _flp.ToString().
		/// </summary>
		private FLP _flp = new FLP();

		public frmColumnGeneral3()
			{
			InitializeComponent();

			// The lists are filled before the change handlers below are attached.
			LoadUnitsCombo();
			LoadSampleTypeCombo();
			LoadFrequencyCombo();

			// Every editable control feeds OnUpdate. The unit and frequency combos hook both
			// TextChanged and SelectionChangeCommitted, so typed text and list picks both count.
			// cmbSampleType is not hooked; it marks the form dirty indirectly through
			// txtSampleType.
			this.atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtSamplePoint.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtParameter.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtSampleDesc.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtParDesc.TextChanged += new System.EventHandler(this.OnUpdate);
			this.cmbUnits.TextChanged += new System.EventHandler(this.OnUpdate);
			this.cmbUnits.SelectionChangeCommitted += new System.EventHandler(this.OnUpdate);
			this.nupdnDecimal.ValueChanged += new System.EventHandler(this.OnUpdate);
			this.txtSampleType.TextChanged += new System.EventHandler(this.OnUpdate);
			this.cmbFrequency.TextChanged += new System.EventHandler(this.OnUpdate);
			this.cmbFrequency.SelectionChangeCommitted += new System.EventHandler(this.OnUpdate);
			this.txtFootnotes.TextChanged += new System.EventHandler(this.OnUpdate);
			this.chkbxShowTotal.CheckedChanged += new System.EventHandler(this.OnUpdate);
			}
		
		public override void LoadData(XmlDocument ReportSource, int ItemID)
			{
			if (ReportSource != null)
				{
				// Suppresses dirty marking while the controls are filled below. The flag is
				// cleared at the end.
				IsLoadingData = true;
				XmlNode colGeneral1Node = null;
				colGeneral1Node = ReportSource.SelectSingleNode("CyvaRix/Data/Column3");

				if (colGeneral1Node != null)
					{
					_flp = new FLP(colGeneral1Node.SelectNodeTextOrReportError("FacName"),
									colGeneral1Node.SelectNodeTextOrReportError("LocName"),
									colGeneral1Node.SelectNodeTextOrReportError("ParName"));

					atbLocationParameter.Text = _flp.ToString();

					txtSamplePoint.Text = colGeneral1Node.SelectNodeTextOrReportError("SamplePoint");
					txtSampleDesc.Text = colGeneral1Node.SelectNodeTextOrReportError("SampPointDesc");
					txtParameter.Text = colGeneral1Node.SelectNodeTextOrReportError("Parameter");
					txtParDesc.Text = colGeneral1Node.SelectNodeTextOrReportError("ParDesc");
					cmbUnits.Text = colGeneral1Node.SelectNodeTextOrReportError("Units");
					int tmp;
					// Non-numeric or empty text falls back to 0; for example "3" gives 3 and ""
					// gives 0. A parsed value must lie in the control's 0–10 range, or
					// NumericUpDown.Value throws.
					if (Int32.TryParse(colGeneral1Node.SelectNodeTextOrReportError("Decimal"), out tmp))
						nupdnDecimal.Value = tmp;
					else
						nupdnDecimal.Value = 0;
					txtSampleType.Text = colGeneral1Node.SelectNodeTextOrReportError("SampleType");
					cmbFrequency.Text = colGeneral1Node.SelectNodeTextOrReportError("Frequency");
					txtFootnotes.Text = colGeneral1Node.SelectNodeTextOrReportError("Footnotes");
					// Only the exact text "1" checks the box; any other text reads as unchecked.
					// UpdateData writes "1" or "0".
					chkbxShowTotal.Checked = colGeneral1Node.SelectNodeTextOrReportError("ShowTotal") == "1";
					}

				IsLoadingData = false;
				}
			}

		/// <summary>
		/// Changes the passed document in place and returns it. Nodes that are missing are skipped,
		/// not created. A null document, or one without Column3, comes back unchanged.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
			{
			if (ReportSource != null)
				{
				XmlNode col1Node = ReportSource.SelectSingleNode("CyvaRix/Data/Column3");

				if (col1Node != null)
					{
					// Facility Name
					XmlNode node = col1Node.SelectSingleNode("FacName");
					if (node != null)
						{
						node.InnerText = _flp.FacName;
						}
					// Location Name
					node = col1Node.SelectSingleNode("LocName");
					if (node != null)
						{
						node.InnerText = _flp.LocName;
						}
					// Parameter Name
					node = col1Node.SelectSingleNode("ParName");
					if (node != null)
						{
						node.InnerText = _flp.ParName;
						}
					// Sample Point
					node = col1Node.SelectSingleNode("SamplePoint");
					if (node != null)
						{
						node.InnerText = txtSamplePoint.Text;
						}
					// Sample Point Description
					node = col1Node.SelectSingleNode("SampPointDesc");
					if (node != null)
						{
						node.InnerText = txtSampleDesc.Text;
						}
					// Parameter
					node = col1Node.SelectSingleNode("Parameter");
					if (node != null)
						{
						node.InnerText = txtParameter.Text;
						}
					// Parameter Description
					node = col1Node.SelectSingleNode("ParDesc");
					if (node != null)
						{
						node.InnerText = txtParDesc.Text;
						}
					// Units
					node = col1Node.SelectSingleNode("Units");
					if (node != null)
						{
						node.InnerText = cmbUnits.Text;
						}
					// Decimal
					node = col1Node.SelectSingleNode("Decimal");
					if (node != null)
						{
						// With no decimal places set, this writes a whole number such as "3",
						// which LoadData's TryParse reads back.
						node.InnerText = nupdnDecimal.Value.ToString();
						}
					// Sample Type
					node = col1Node.SelectSingleNode("SampleType");
					if (node != null)
						{
						node.InnerText = txtSampleType.Text;
						}
					// Frequency
					node = col1Node.SelectSingleNode("Frequency");
					if (node != null)
						{
						node.InnerText = cmbFrequency.Text;
						}
					// Footnotes
					node = col1Node.SelectSingleNode("Footnotes");
					if (node != null)
						{
						node.InnerText = txtFootnotes.Text;
						}
					// Show Total
					node = col1Node.SelectSingleNode("ShowTotal");
					if (node != null)
						{
						node.InnerText = chkbxShowTotal.Checked ? "1" : "0";
						}
					}
				}

			return ReportSource;
			}

		/// <summary>
		/// Assigning the controls fires their change handlers, so Clear leaves IsDirty set unless
		/// IsLoadingData is raised.
		/// </summary>
		public override void Clear()
			{
			_flp = new FLP();

			atbLocationParameter.Text = null;
			txtSamplePoint.Text = null;
			txtSampleDesc.Text = null;
			txtParameter.Text = null;
			txtParDesc.Text = null;
			cmbUnits.Text = null;
			nupdnDecimal.Value = 0;
			txtSampleType.Text = null;
			cmbSampleType.Text = null;
			// This needs at least one sample-type entry. If the selection changes, the handler
			// copies the first entry into txtSampleType, which can then be non-empty after a
			// clear.
			cmbSampleType.SelectedIndex = 0;
			cmbFrequency.Text = null;
			txtFootnotes.Text = null;
			chkbxShowTotal.Checked = false;
			}

		/// <summary>
		/// The narrow drop-down only supplies text. The two-line box holds the value that is saved
		/// and stays freely editable.
		/// </summary>
		private void cmbSampleType_SelectedIndexChanged(object sender, EventArgs e)
			{
			txtSampleType.Text = cmbSampleType.Text;
			}

		/// <summary>
		/// A null result from GetFLP is treated as cancel and leaves _flp and the fields untouched.
		/// An accepted selection overwrites any hand edits in the fields filled below.
		/// </summary>
		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
			{
			FLP flp = GetFLP(_flp);
			if (flp != null)
				{
				_flp = flp;
				atbLocationParameter.Text = _flp.ToString();
				txtSamplePoint.Text = _flp.LocName;
				txtSampleDesc.Text = _flp.LocDesc;
				txtParameter.Text = _flp.ParName;
				txtParDesc.Text = _flp.ParDesc;
				// The selection's decimal count must fit the control's 0–10 range, or the
				// assignment throws.
				nupdnDecimal.Value = (decimal)_flp.Decimal;
				cmbUnits.Text = _flp.Units;
				}
			}

		private void btnBlank_Click(object sender, EventArgs e)
			{
			Clear();
			}

		private void LoadUnitsCombo()
			{
			this.cmbUnits.Items.Clear();
			// The units, sample-type and frequency lists all come from static arrays on
			// rptWisconsin_WasteDischLongForm.
			this.cmbUnits.Items.AddRange(rptWisconsin_WasteDischLongForm.UnitsText);
			}
		private void LoadSampleTypeCombo()
			{
			this.cmbSampleType.Items.Clear();
			this.cmbSampleType.Items.AddRange(rptWisconsin_WasteDischLongForm.SampleTypeText);
			}

		private void LoadFrequencyCombo()
			{
			this.cmbFrequency.Items.Clear();
			this.cmbFrequency.Items.AddRange(rptWisconsin_WasteDischLongForm.FrequencyText);
			}

		// Common event handler for all updates
		private void OnUpdate(object sender, EventArgs e)
			{
			// Changes made by code during LoadData are ignored. Any later change, including those
			// from Clear or a selection pick, marks the form dirty.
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

		/// <summary>
		/// Builds the fixed layout. nupdnDecimal gets a maximum of 10 and keeps the default minimum
		/// of 0. txtSampleType is limited to two lines. cmbSampleType is a 17-pixel-wide drop-down
		/// list beside it that opens 200 pixels wide.
		/// </summary>
		private void InitializeComponent()
			{
            this.lblColumnGeneral = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnBlank = new System.Windows.Forms.Button();
            this.lblSamplePoint = new System.Windows.Forms.Label();
            this.txtSamplePoint = new System.Windows.Forms.TextBox();
            this.lblParameter = new System.Windows.Forms.Label();
            this.txtParameter = new System.Windows.Forms.TextBox();
            this.lblSampleDesc = new System.Windows.Forms.Label();
            this.txtSampleDesc = new System.Windows.Forms.TextBox();
            this.lblParDesc = new System.Windows.Forms.Label();
            this.txtParDesc = new System.Windows.Forms.TextBox();
            this.lblUnits = new System.Windows.Forms.Label();
            this.cmbUnits = new System.Windows.Forms.ComboBox();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.lblSampleType = new System.Windows.Forms.Label();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.cmbFrequency = new System.Windows.Forms.ComboBox();
            this.lblFootnotes = new System.Windows.Forms.Label();
            this.txtFootnotes = new System.Windows.Forms.TextBox();
            this.chkbxShowTotal = new System.Windows.Forms.CheckBox();
            this.cmbSampleType = new System.Windows.Forms.ComboBox();
            this.txtSampleType = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblColumnGeneral
            // 
            this.lblColumnGeneral.AutoSize = true;
            this.lblColumnGeneral.Location = new System.Drawing.Point(12, 9);
            this.lblColumnGeneral.Name = "lblColumnGeneral";
            this.lblColumnGeneral.Size = new System.Drawing.Size(91, 13);
            this.lblColumnGeneral.TabIndex = 0;
            this.lblColumnGeneral.Text = "Column 3 General";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 76);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 60);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnBlank
            // 
            this.btnBlank.Location = new System.Drawing.Point(305, 9);
            this.btnBlank.Name = "btnBlank";
            this.btnBlank.Size = new System.Drawing.Size(55, 23);
            this.btnBlank.TabIndex = 13;
            this.btnBlank.TabStop = false;
            this.btnBlank.Text = "Blank";
            this.btnBlank.UseVisualStyleBackColor = true;
            this.btnBlank.Click += new System.EventHandler(this.btnBlank_Click);
            // 
            // lblSamplePoint
            // 
            this.lblSamplePoint.AutoSize = true;
            this.lblSamplePoint.Location = new System.Drawing.Point(12, 114);
            this.lblSamplePoint.Name = "lblSamplePoint";
            this.lblSamplePoint.Size = new System.Drawing.Size(72, 13);
            this.lblSamplePoint.TabIndex = 2;
            this.lblSamplePoint.Text = "Sample Point:";
            // 
            // txtSamplePoint
            // 
            this.txtSamplePoint.Location = new System.Drawing.Point(20, 130);
            this.txtSamplePoint.Name = "txtSamplePoint";
            this.txtSamplePoint.Size = new System.Drawing.Size(160, 20);
            this.txtSamplePoint.TabIndex = 2;
            // 
            // lblParameter
            // 
            this.lblParameter.AutoSize = true;
            this.lblParameter.Location = new System.Drawing.Point(192, 114);
            this.lblParameter.Name = "lblParameter";
            this.lblParameter.Size = new System.Drawing.Size(58, 13);
            this.lblParameter.TabIndex = 4;
            this.lblParameter.Text = "Parameter:";
            // 
            // txtParameter
            // 
            this.txtParameter.Location = new System.Drawing.Point(200, 130);
            this.txtParameter.Name = "txtParameter";
            this.txtParameter.Size = new System.Drawing.Size(160, 20);
            this.txtParameter.TabIndex = 4;
            // 
            // lblSampleDesc
            // 
            this.lblSampleDesc.AutoSize = true;
            this.lblSampleDesc.Location = new System.Drawing.Point(12, 158);
            this.lblSampleDesc.Name = "lblSampleDesc";
            this.lblSampleDesc.Size = new System.Drawing.Size(63, 13);
            this.lblSampleDesc.TabIndex = 3;
            this.lblSampleDesc.Text = "Description:";
            // 
            // txtSampleDesc
            // 
            this.txtSampleDesc.Location = new System.Drawing.Point(20, 174);
            this.txtSampleDesc.Name = "txtSampleDesc";
            this.txtSampleDesc.Size = new System.Drawing.Size(160, 20);
            this.txtSampleDesc.TabIndex = 3;
            // 
            // lblParDesc
            // 
            this.lblParDesc.AutoSize = true;
            this.lblParDesc.Location = new System.Drawing.Point(192, 158);
            this.lblParDesc.Name = "lblParDesc";
            this.lblParDesc.Size = new System.Drawing.Size(63, 13);
            this.lblParDesc.TabIndex = 5;
            this.lblParDesc.Text = "Description:";
            // 
            // txtParDesc
            // 
            this.txtParDesc.Location = new System.Drawing.Point(200, 174);
            this.txtParDesc.Name = "txtParDesc";
            this.txtParDesc.Size = new System.Drawing.Size(160, 20);
            this.txtParDesc.TabIndex = 5;
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(12, 212);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(34, 13);
            this.lblUnits.TabIndex = 6;
            this.lblUnits.Text = "Units:";
            // 
            // cmbUnits
            // 
            this.cmbUnits.FormattingEnabled = true;
            this.cmbUnits.Location = new System.Drawing.Point(20, 228);
            this.cmbUnits.Name = "cmbUnits";
            this.cmbUnits.Size = new System.Drawing.Size(160, 21);
            this.cmbUnits.TabIndex = 6;
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(192, 212);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 7;
            this.lblDecimal.Text = "Decimal:";
            // 
            // lblSampleType
            // 
            this.lblSampleType.AutoSize = true;
            this.lblSampleType.Location = new System.Drawing.Point(12, 257);
            this.lblSampleType.Name = "lblSampleType";
            this.lblSampleType.Size = new System.Drawing.Size(72, 13);
            this.lblSampleType.TabIndex = 8;
            this.lblSampleType.Text = "Sample Type:";
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.Location = new System.Drawing.Point(12, 321);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(60, 13);
            this.lblFrequency.TabIndex = 10;
            this.lblFrequency.Text = "Frequency:";
            // 
            // cmbFrequency
            // 
            this.cmbFrequency.FormattingEnabled = true;
            this.cmbFrequency.Location = new System.Drawing.Point(20, 337);
            this.cmbFrequency.Name = "cmbFrequency";
            this.cmbFrequency.Size = new System.Drawing.Size(160, 21);
            this.cmbFrequency.TabIndex = 10;
            // 
            // lblFootnotes
            // 
            this.lblFootnotes.AutoSize = true;
            this.lblFootnotes.Location = new System.Drawing.Point(12, 366);
            this.lblFootnotes.Name = "lblFootnotes";
            this.lblFootnotes.Size = new System.Drawing.Size(57, 13);
            this.lblFootnotes.TabIndex = 11;
            this.lblFootnotes.Text = "Footnotes:";
            // 
            // txtFootnotes
            // 
            this.txtFootnotes.Location = new System.Drawing.Point(20, 382);
            this.txtFootnotes.Name = "txtFootnotes";
            this.txtFootnotes.Size = new System.Drawing.Size(160, 20);
            this.txtFootnotes.TabIndex = 11;
            // 
            // chkbxShowTotal
            // 
            this.chkbxShowTotal.AutoSize = true;
            this.chkbxShowTotal.Location = new System.Drawing.Point(15, 413);
            this.chkbxShowTotal.Name = "chkbxShowTotal";
            this.chkbxShowTotal.Size = new System.Drawing.Size(80, 17);
            this.chkbxShowTotal.TabIndex = 12;
            this.chkbxShowTotal.Text = "Show Total";
            this.chkbxShowTotal.UseVisualStyleBackColor = true;
            // 
            // cmbSampleType
            // 
            this.cmbSampleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSampleType.DropDownWidth = 200;
            this.cmbSampleType.FormattingEnabled = true;
            this.cmbSampleType.Location = new System.Drawing.Point(181, 273);
            this.cmbSampleType.Name = "cmbSampleType";
            this.cmbSampleType.Size = new System.Drawing.Size(17, 21);
            this.cmbSampleType.TabIndex = 9;
            this.cmbSampleType.SelectedIndexChanged += new System.EventHandler(this.cmbSampleType_SelectedIndexChanged);
            // 
            // txtSampleType
            // 
            this.txtSampleType.Location = new System.Drawing.Point(20, 273);
            this.txtSampleType.MaxLines = 2;
            this.txtSampleType.Multiline = true;
            this.txtSampleType.Name = "txtSampleType";
            this.txtSampleType.Size = new System.Drawing.Size(160, 40);
            this.txtSampleType.TabIndex = 8;
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(200, 229);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 7;
            // 
            // frmColumnGeneral3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.cmbSampleType);
            this.Controls.Add(this.txtSampleType);
            this.Controls.Add(this.chkbxShowTotal);
            this.Controls.Add(this.txtFootnotes);
            this.Controls.Add(this.lblFootnotes);
            this.Controls.Add(this.cmbFrequency);
            this.Controls.Add(this.lblFrequency);
            this.Controls.Add(this.lblSampleType);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.cmbUnits);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.txtParDesc);
            this.Controls.Add(this.lblParDesc);
            this.Controls.Add(this.txtSampleDesc);
            this.Controls.Add(this.lblSampleDesc);
            this.Controls.Add(this.txtParameter);
            this.Controls.Add(this.lblParameter);
            this.Controls.Add(this.txtSamplePoint);
            this.Controls.Add(this.lblSamplePoint);
            this.Controls.Add(this.btnBlank);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumnGeneral);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnGeneral3";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral3";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

			}
		}
	}
