/*
 * Edits one report column's settings, stored under CyvaRix/Data/Column11 of an XML document.
 * LoadData copies the node's facility, location and parameter names into the _flp selection, and
 * its header, param code, units and decimal places into the controls. UpdateData writes the
 * selection, header, units and decimal places back into child nodes that already exist. Every
 * control change marks the dialog dirty through OnUpdate, except while LoadData holds
 * IsLoadingData true. The selection changes only through the location box's button, which also
 * sets the decimal places from the chosen selection.
 */
using System;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
	public class frmCol11 : baseReportDialog
	{
		private global::System.ComponentModel.IContainer components;

		private global::System.Windows.Forms.Label lblColumn;

		private global::ZendeLia.ZendeLiaTextBox atbLocationParameter;

		private global::System.Windows.Forms.Label lblLocationParameter;

		private global::System.Windows.Forms.Button btnReset;

		private global::System.Windows.Forms.Label lblDecimal;

		private global::System.Windows.Forms.Label lblUnits;

		private global::ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;

		private global::System.Windows.Forms.Label lblHeader;

		private global::System.Windows.Forms.TextBox txtParamCode;

		private global::System.Windows.Forms.Label lblParamCode;

		private global::System.Windows.Forms.Label lblColumnDescription;

		private global::ZendeLia.ZendeLiaTextBoxMultiLineLimit txtUnits;

		private global::System.Windows.Forms.NumericUpDown nupdnDecimal;

		/// <summary>
		/// Current facility, location and parameter selection; its ToString is what the read-only
		/// location box shows, and UpdateData saves its three names rather than the box's text.
		/// </summary>
		private global::ZendeLia.FLP _flp = new global::ZendeLia.FLP();

		public frmCol11()
		{
			InitializeComponent();
			// Handlers are attached after InitializeComponent because the controls are created
			// there; every edit, including the assignments made in LoadData and Clear, goes
			// through OnUpdate.
			atbLocationParameter.TextChanged += new global::System.EventHandler(OnUpdate);
			txtHeader.TextChanged += new global::System.EventHandler(OnUpdate);
			txtParamCode.TextChanged += new global::System.EventHandler(OnUpdate);
			txtUnits.TextChanged += new global::System.EventHandler(OnUpdate);
			nupdnDecimal.ValueChanged += new global::System.EventHandler(OnUpdate);
		}

		public override void LoadData(global::System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Set before any control is filled so the TextChanged and ValueChanged events
				// raised below do not mark the dialog dirty; cleared again once loading ends.
				base.IsLoadingData = true;
				lblColumn.Text = "Column 11";
				lblColumnDescription.Text = "\"Time 2400 Clock\"";
				global::System.Xml.XmlNode xmlNode = null;
				xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column11");
				if (xmlNode != null)
				{
					_flp = new global::ZendeLia.FLP(xmlNode.SelectNodeTextOrReportError("FacName"), xmlNode.SelectNodeTextOrReportError("LocName"), xmlNode.SelectNodeTextOrReportError("ParName"));
					atbLocationParameter.Text = ((object)_flp).ToString();
					txtHeader.Text = xmlNode.SelectNodeTextOrReportError("Header");
					txtParamCode.Text = xmlNode.SelectNodeTextOrReportError("ParamCode");
					txtUnits.Text = xmlNode.SelectNodeTextOrReportError("Units");
					int result;
					// A missing or non-numeric value gives zero places. A parsed value outside 0
					// to 10 is held to that range when assigned to the spinner.
					if (int.TryParse(xmlNode.SelectNodeTextOrReportError("Decimal"), out result))
					{
						nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, new decimal(result)));
					}
					else
					{
						nupdnDecimal.Value = decimal.Zero;
					}
				}
				base.IsLoadingData = false;
			}
		}

		public override global::System.Xml.XmlDocument UpdateData(global::System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				global::System.Xml.XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column11");
				if (xmlNode != null)
				{
					global::System.Xml.XmlNode xmlNode2 = xmlNode.SelectSingleNode("FacName");
					global::System.Xml.XmlNode xmlNode3 = xmlNode.SelectSingleNode("LocName");
					global::System.Xml.XmlNode xmlNode4 = xmlNode.SelectSingleNode("ParName");
					// The three names are written only when all three child nodes exist, so a
					// partial set leaves the stored names untouched; no missing node is ever
					// created.
					if (xmlNode2 != null && xmlNode3 != null && xmlNode4 != null)
					{
						xmlNode2.InnerText = _flp.FacName;
						xmlNode3.InnerText = _flp.LocName;
						xmlNode4.InnerText = _flp.ParName;
					}
					global::System.Xml.XmlNode xmlNode5 = xmlNode.SelectSingleNode("Header");
					if (xmlNode5 != null)
					{
						xmlNode5.InnerText = txtHeader.Text;
					}
					xmlNode5 = xmlNode.SelectSingleNode("Units");
					if (xmlNode5 != null)
					{
						xmlNode5.InnerText = txtUnits.Text;
					}
					xmlNode5 = xmlNode.SelectSingleNode("Decimal");
					if (xmlNode5 != null)
					{
						// Written as a whole number, e.g. a spinner value of 3 becomes "3", which
						// LoadData's int.TryParse reads back.
						xmlNode5.InnerText = nupdnDecimal.Value.ToString();
					}
				}
			}
			return ReportSource;
		}

		public override void Clear()
		{
			_flp = new global::ZendeLia.FLP();
			atbLocationParameter.Text = null;
			txtHeader.Text = null;
			txtParamCode.Text = null;
			txtUnits.Text = null;
			// Each assignment that changes a value fires its change event, so Reset marks the
			// dialog dirty whenever loading is not under way.
			nupdnDecimal.Value = decimal.Zero;
		}

		private void atbLocationParameter_OnButtonClick(object sender, global::System.EventArgs e)
		{
			global::ZendeLia.FLP fLP = GetFLP(_flp);
			// A null result keeps the previous selection and decimal places.
			if ((object)fLP != null)
			{
				_flp = fLP;
				atbLocationParameter.Text = ((object)_flp).ToString();
				nupdnDecimal.Value = new decimal(_flp.Decimal);
			}
		}

		private void btnReset_Click(object sender, global::System.EventArgs e)
		{
			Clear();
		}

		private void OnUpdate(object sender, global::System.EventArgs e)
		{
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

		private void InitializeComponent()
		{
			lblColumn = new global::System.Windows.Forms.Label();
			atbLocationParameter = new global::ZendeLia.ZendeLiaTextBox();
			lblLocationParameter = new global::System.Windows.Forms.Label();
			btnReset = new global::System.Windows.Forms.Button();
			lblDecimal = new global::System.Windows.Forms.Label();
			lblUnits = new global::System.Windows.Forms.Label();
			txtHeader = new global::ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			lblHeader = new global::System.Windows.Forms.Label();
			txtParamCode = new global::System.Windows.Forms.TextBox();
			lblParamCode = new global::System.Windows.Forms.Label();
			lblColumnDescription = new global::System.Windows.Forms.Label();
			txtUnits = new global::ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			nupdnDecimal = new global::System.Windows.Forms.NumericUpDown();
			((global::System.ComponentModel.ISupportInitialize)(object)nupdnDecimal).BeginInit();
			((global::System.Windows.Forms.Control)this).SuspendLayout();
			lblColumn.AutoSize = true;
			lblColumn.Location = new global::System.Drawing.Point(12, 9);
			lblColumn.Name = "lblColumn";
			lblColumn.Size = new global::System.Drawing.Size(55, 13);
			lblColumn.TabIndex = 0;
			lblColumn.Text = "Parameter";
			atbLocationParameter.ZendeLia_Mode = (global::ZendeLia.ZendeLiaTextBoxMode)1;
			((global::System.Windows.Forms.Control)(object)atbLocationParameter).BackColor = global::System.Drawing.SystemColors.ButtonFace;
			((global::System.Windows.Forms.Control)(object)atbLocationParameter).Location = new global::System.Drawing.Point(20, 91);
			((global::System.Windows.Forms.Control)(object)atbLocationParameter).Name = "atbLocationParameter";
			((global::System.Windows.Forms.TextBoxBase)(object)atbLocationParameter).ReadOnly = true;
			((global::System.Windows.Forms.Control)(object)atbLocationParameter).Size = new global::System.Drawing.Size(340, 20);
			((global::System.Windows.Forms.Control)(object)atbLocationParameter).TabIndex = 1;
			atbLocationParameter.OnButtonClick += new global::System.EventHandler(atbLocationParameter_OnButtonClick);
			lblLocationParameter.AutoSize = true;
			lblLocationParameter.Location = new global::System.Drawing.Point(12, 75);
			lblLocationParameter.Name = "lblLocationParameter";
			lblLocationParameter.Size = new global::System.Drawing.Size(137, 13);
			lblLocationParameter.TabIndex = 1;
			lblLocationParameter.Text = "Facility:Location Parameter:";
			btnReset.Location = new global::System.Drawing.Point(305, 37);
			btnReset.Name = "btnReset";
			btnReset.Size = new global::System.Drawing.Size(55, 23);
			btnReset.TabIndex = 99;
			btnReset.TabStop = false;
			btnReset.Text = "Reset";
			btnReset.UseVisualStyleBackColor = true;
			btnReset.Click += new global::System.EventHandler(btnReset_Click);
			lblDecimal.AutoSize = true;
			lblDecimal.Location = new global::System.Drawing.Point(12, 279);
			lblDecimal.Name = "lblDecimal";
			lblDecimal.Size = new global::System.Drawing.Size(48, 13);
			lblDecimal.TabIndex = 6;
			lblDecimal.Text = "Decimal:";
			lblUnits.AutoSize = true;
			lblUnits.Location = new global::System.Drawing.Point(12, 234);
			lblUnits.Name = "lblUnits";
			lblUnits.Size = new global::System.Drawing.Size(34, 13);
			lblUnits.TabIndex = 4;
			lblUnits.Text = "Units:";
			((global::System.Windows.Forms.TextBox)(object)txtHeader).AcceptsReturn = true;
			((global::System.Windows.Forms.Control)(object)txtHeader).Enabled = false;
			((global::System.Windows.Forms.Control)(object)txtHeader).Location = new global::System.Drawing.Point(20, 140);
			((global::System.Windows.Forms.TextBoxBase)(object)txtHeader).MaxLength = 100;
			((global::ZendeLia.ZendeLiaTextBoxMultiLineLimit)txtHeader).MaxLines = 1;
			((global::System.Windows.Forms.TextBoxBase)(object)txtHeader).Multiline = true;
			((global::System.Windows.Forms.Control)(object)txtHeader).Name = "txtHeader";
			((global::System.Windows.Forms.Control)(object)txtHeader).Size = new global::System.Drawing.Size(223, 20);
			((global::System.Windows.Forms.Control)(object)txtHeader).TabIndex = 2;
			((global::System.Windows.Forms.TextBox)(object)txtHeader).TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			lblHeader.AutoSize = true;
			lblHeader.Location = new global::System.Drawing.Point(12, 124);
			lblHeader.Name = "lblHeader";
			lblHeader.Size = new global::System.Drawing.Size(45, 13);
			lblHeader.TabIndex = 2;
			lblHeader.Text = "Header:";
			txtParamCode.Enabled = false;
			txtParamCode.Location = new global::System.Drawing.Point(86, 200);
			txtParamCode.MaxLength = 10;
			txtParamCode.Name = "txtParamCode";
			txtParamCode.Size = new global::System.Drawing.Size(100, 20);
			txtParamCode.TabIndex = 3;
			txtParamCode.TabStop = false;
			lblParamCode.AutoSize = true;
			lblParamCode.Location = new global::System.Drawing.Point(12, 203);
			lblParamCode.Name = "lblParamCode";
			lblParamCode.Size = new global::System.Drawing.Size(68, 13);
			lblParamCode.TabIndex = 3;
			lblParamCode.Text = "Param Code:";
			lblColumnDescription.AutoSize = true;
			lblColumnDescription.Location = new global::System.Drawing.Point(28, 22);
			lblColumnDescription.Name = "lblColumnDescription";
			lblColumnDescription.Size = new global::System.Drawing.Size(60, 13);
			lblColumnDescription.TabIndex = 0;
			lblColumnDescription.Text = "Description";
			((global::System.Windows.Forms.TextBox)(object)txtUnits).AcceptsReturn = true;
			((global::System.Windows.Forms.Control)(object)txtUnits).Enabled = false;
			((global::System.Windows.Forms.Control)(object)txtUnits).Location = new global::System.Drawing.Point(86, 231);
			((global::System.Windows.Forms.TextBoxBase)(object)txtUnits).MaxLength = 100;
			((global::ZendeLia.ZendeLiaTextBoxMultiLineLimit)txtUnits).MaxLines = 2;
			((global::System.Windows.Forms.TextBoxBase)(object)txtUnits).Multiline = true;
			((global::System.Windows.Forms.Control)(object)txtUnits).Name = "txtUnits";
			((global::System.Windows.Forms.Control)(object)txtUnits).Size = new global::System.Drawing.Size(100, 34);
			((global::System.Windows.Forms.Control)(object)txtUnits).TabIndex = 4;
			((global::System.Windows.Forms.TextBox)(object)txtUnits).TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			nupdnDecimal.Location = new global::System.Drawing.Point(86, 277);
			nupdnDecimal.Maximum = new decimal(new int[4] { 10, 0, 0, 0 });
			nupdnDecimal.Name = "nupdnDecimal";
			nupdnDecimal.Size = new global::System.Drawing.Size(40, 20);
			nupdnDecimal.TabIndex = 5;
			((global::System.Windows.Forms.ContainerControl)(object)this).AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			((global::System.Windows.Forms.ContainerControl)(object)this).AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			((global::System.Windows.Forms.ScrollableControl)(object)this).ClientSize = new global::System.Drawing.Size(372, 535);
			base.ControlBox = false;
			((global::System.Windows.Forms.Control)(object)this).Controls.Add((global::System.Windows.Forms.Control)(object)nupdnDecimal);
			((global::System.Windows.Forms.Control)(object)this).Controls.Add((global::System.Windows.Forms.Control)(object)txtUnits);
			((global::System.Windows.Forms.Control)(object)this).Controls.Add((global::System.Windows.Forms.Control)(object)lblColumnDescription);
			((global::System.Windows.Forms.Control)(object)this).Controls.Add((global::System.Windows.Forms.Control)(object)txtParamCode);
			((global::System.Windows.Forms.Control)(object)this).Controls.Add((global::System.Windows.Forms.Control)(object)lblParamCode);
			((global::System.Windows.Forms.Control)(object)this).Controls.Add((global::System.Windows.Forms.Control)(object)txtHeader);
			((global::System.Windows.Forms.Control)(object)this).Controls.Add((global::System.Windows.Forms.Control)(object)lblHeader);
			((global::System.Windows.Forms.Control)(object)this).Controls.Add((global::System.Windows.Forms.Control)(object)lblUnits);
			((global::System.Windows.Forms.Control)(object)this).Controls.Add((global::System.Windows.Forms.Control)(object)lblDecimal);
			((global::System.Windows.Forms.Control)(object)this).Controls.Add((global::System.Windows.Forms.Control)(object)btnReset);
			((global::System.Windows.Forms.Control)(object)this).Controls.Add((global::System.Windows.Forms.Control)(object)lblLocationParameter);
			((global::System.Windows.Forms.Control)(object)this).Controls.Add((global::System.Windows.Forms.Control)(object)atbLocationParameter);
			((global::System.Windows.Forms.Control)(object)this).Controls.Add((global::System.Windows.Forms.Control)(object)lblColumn);
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
			base.Name = "frmCol11";
			base.SizeGripStyle = global::System.Windows.Forms.SizeGripStyle.Hide;
			((global::System.Windows.Forms.Form)this).Text = "frmColumnGeneral1";
			((global::System.ComponentModel.ISupportInitialize)(object)nupdnDecimal).EndInit();
			((global::System.Windows.Forms.Control)this).ResumeLayout(false);
			((global::System.Windows.Forms.Control)this).PerformLayout();
		}
	}
}
