/*
 * Edits the single Reporting block of a CyvaRix XML report. LoadData copies the BOD5 facility,
 * location and parameter, two decimal counts, the month count and four text fields from
 * CyvaRix/Data/Reporting into the controls, and UpdateData writes the controls back into the same
 * nodes. Every editable control raises OnUpdate, which marks the form dirty only while
 * IsLoadingData is false. LoadData therefore raises that flag around its own control writes, so a
 * fresh load does not count as an edit. Clear resets the controls without touching the document;
 * the read-only location box changes only through the base GetFLP picker, LoadData or Clear.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using ZendeLia;

namespace CyvaRix
{
	/// <summary>
	/// Summary description for frmReporting.
	/// </summary>
	public class frmReporting : ZendeLia.baseReportDialog
	{
		private System.Windows.Forms.Label lblReporting;
		private System.Windows.Forms.Label lblMonths;
		private System.Windows.Forms.ComboBox cmbMonths;
		private System.Windows.Forms.Label lblOperatorName;
		private System.Windows.Forms.Label lblTelephone;
		private System.Windows.Forms.TextBox txtAreaCode;
		private System.Windows.Forms.TextBox txtPhoneNumber;
		/// <summary>
		/// Read-only in the designer; UpdateData splits its text on ':' into facility, location and
		/// parameter, so that order must hold.
		/// </summary>
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Label lblFlowDecimals;
		private System.Windows.Forms.Label lblBOD5Decimals;
		private System.Windows.Forms.TextBox txtCertificateNumber;
		private System.Windows.Forms.Label lblCertificateNumber;
		private System.Windows.Forms.TextBox txtOperatorName;
		private System.Windows.Forms.TextBox txtOfficerName;
		private System.Windows.Forms.Label lblOfficerName;
		/// <summary>
		/// The designer sets Maximum to 10 and leaves Minimum at the default 0, so decimal counts
		/// must fall in 0 to 10; nupdnBOD5Decimal has the same range.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nupdnFlowDecimal;
		private System.Windows.Forms.NumericUpDown nupdnBOD5Decimal;
		// End Manual Code.

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The month items are filled before any change handler is attached, so no handler runs
		/// while they are added.
		/// </summary>
		public frmReporting()
		{
			//
			// For Window Designer support.
			//
			InitializeComponent();
			// End Window Designer support.

			//
			// Add any constructor code after the InitComponent() below.
			//
			LoadMonthsCombo();

			// Hook up events
			atbLocationParameter.TextChanged += new EventHandler(this.OnUpdate);
      nupdnFlowDecimal.ValueChanged += new EventHandler(this.OnUpdate);
      nupdnBOD5Decimal.ValueChanged += new EventHandler(this.OnUpdate);
			// Both combo events are hooked because the combo keeps its default editable style:
			// SelectionChangeCommitted covers picks from the list and TextChanged covers typed
			// values.
			cmbMonths.SelectionChangeCommitted += new EventHandler(this.OnUpdate);
			cmbMonths.TextChanged += new EventHandler(this.OnUpdate);
			txtCertificateNumber.TextChanged += new EventHandler(this.OnUpdate);
			txtAreaCode.TextChanged += new EventHandler(this.OnUpdate);
			txtPhoneNumber.TextChanged += new EventHandler(this.OnUpdate);
			txtOperatorName.TextChanged += new EventHandler(this.OnUpdate);
			txtOfficerName.TextChanged += new EventHandler(this.OnUpdate);
			//
			// End constructor code.
			//
		}

		#region IReporting Interface
		/// <summary>
		/// Does nothing for a null document or a missing Reporting node; ItemID is ignored because
		/// there is only one Reporting block.
		/// </summary>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Suppresses OnUpdate's dirty marking while the control writes below fire their
				// change events; it is lowered again at the end.
				this.IsLoadingData = true;

				//
				// Load up the data from the report and populate the controls here
				//
				XmlNode xmlReporting = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
				if (xmlReporting != null)
				{
					string tempValue = null;
					// Populate the FLP control
					string rptFacName = XmlNodeEx.SelectNodeTextOrReportError(xmlReporting, "BOD5Facility");
					string rptLocName = XmlNodeEx.SelectNodeTextOrReportError(xmlReporting, "BOD5Location");
					string rptParName = XmlNodeEx.SelectNodeTextOrReportError(xmlReporting, "BOD5Parameter");
					// The three names are combined only to build the display string, which
					// UpdateData later splits back apart on ':'.
					FLP flp = new FLP(rptFacName, rptLocName, rptParName);
					atbLocationParameter.Text = flp.ToString();
					// Numeric up/downs
					tempValue = XmlNodeEx.SelectNodeTextOrReportError(xmlReporting, "FlowDecimals");
					// Text that is not an integer, including an empty value, falls back to 0; an
					// integer outside 0 to 10 makes the NumericUpDown Value setter throw
					// ArgumentOutOfRangeException.
					if (Int32.TryParse(tempValue, out int flowDecimal_Value))
						nupdnFlowDecimal.Value = flowDecimal_Value;
					else
						nupdnFlowDecimal.Value = 0;
					tempValue = XmlNodeEx.SelectNodeTextOrReportError(xmlReporting, "BOD5Decimals");
					if (Int32.TryParse(tempValue, out int bod5Decimal_Value))
						nupdnBOD5Decimal.Value = bod5Decimal_Value;
					else
						nupdnBOD5Decimal.Value = 0;
					tempValue = XmlNodeEx.SelectNodeTextOrReportError(xmlReporting, "Months");
					// Values in the fixed list (1, 2, 3, 6, 12) are selected as items. Anything
					// else, such as "4", clears the selection and is shown as typed text, so
					// UpdateData writes it back unchanged through cmbMonths.Text.
					if (cmbMonths.Items.Contains(tempValue))
						cmbMonths.SelectedItem = tempValue;
					else
					{
						cmbMonths.SelectedItem = null;
						cmbMonths.Text = tempValue;
					}
					// Text boxes
					txtCertificateNumber.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlReporting, "CertificateNumber");
					txtAreaCode.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlReporting, "AreaCode");
					txtPhoneNumber.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlReporting, "Telephone");
					txtOperatorName.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlReporting, "OperatorName");
					txtOfficerName.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlReporting, "OfficerName");
				}

				this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// Writes only into child nodes that already exist; a missing node is skipped rather than
		/// created, and the same document instance is returned.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				//
				// Put the controls data into the report
				//
				XmlNode xmlReporting = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
				if (xmlReporting != null)
				{
					// Example: "Plant:Out1:BOD5" yields Plant, Out1 and BOD5. An empty box yields
					// one empty element, so with the length checks below all three nodes receive
					// empty text.
					string[] lp = atbLocationParameter.Text.Split(':');
					XmlNode node = xmlReporting.SelectSingleNode("BOD5Facility");
					if (node != null)
					{
						node.InnerText = lp[0];
					}
					node = xmlReporting.SelectSingleNode("BOD5Location");
					if (node != null)
					{
						node.InnerText = lp.Length > 1 ? lp[1] : "";
					}
					node = xmlReporting.SelectSingleNode("BOD5Parameter");
					if (node != null)
					{
						node.InnerText = lp.Length > 2 ? lp[2] : "";
					}
					node = xmlReporting.SelectSingleNode("FlowDecimals");
					if (node != null)
					{
						// A whole decimal such as 2 becomes "2", which LoadData's Int32.TryParse
						// reads back.
						node.InnerText = nupdnFlowDecimal.Value.ToString();
					}
					node = xmlReporting.SelectSingleNode("BOD5Decimals");
					if (node != null)
					{
						node.InnerText = nupdnBOD5Decimal.Value.ToString();
					}
					node = xmlReporting.SelectSingleNode("Months");
					if (node != null)
					{
						node.InnerText = cmbMonths.Text;
					}
					node = xmlReporting.SelectSingleNode("CertificateNumber");
					if (node != null)
					{
						node.InnerText = txtCertificateNumber.Text;
					}
					node = xmlReporting.SelectSingleNode("AreaCode");
					if (node != null)
					{
						node.InnerText = txtAreaCode.Text;
					}
					node = xmlReporting.SelectSingleNode("Telephone");
					if (node != null)
					{
						node.InnerText = txtPhoneNumber.Text;
					}
					node = xmlReporting.SelectSingleNode("OperatorName");
					if (node != null)
					{
						node.InnerText = txtOperatorName.Text;
					}
					node = xmlReporting.SelectSingleNode("OfficerName");
					if (node != null)
					{
						node.InnerText = txtOfficerName.Text;
					}
				}
			}

			return ReportSource;
		}

		/// <summary>
		/// Does not raise IsLoadingData, so the change events these writes fire reach OnUpdate and
		/// can mark the form dirty unless the caller has set the flag.
		/// </summary>
		public override void Clear()
		{
			// Clear the controls on the form
			atbLocationParameter.Text = null;
			nupdnFlowDecimal.Value = 0;
			nupdnBOD5Decimal.Value = 0;
			// Index 0 is "1", the first entry added by LoadMonthsCombo.
			cmbMonths.SelectedIndex = 0;
			txtCertificateNumber.Text = null;
			txtAreaCode.Text = null;
			txtPhoneNumber.Text = null;
			txtOperatorName.Text = null;
			txtOfficerName.Text = null;
		}
		#endregion

		#region Local members

		/// <summary>
		/// Items are strings, so LoadData's Contains check can match the raw text read from the XML
		/// node.
		/// </summary>
		private void LoadMonthsCombo()
		{
			cmbMonths.Items.Clear();
			cmbMonths.Items.AddRange(new object[] { "1", "2", "3", "6", "12" });
		}

		#endregion

		/// <summary>
		/// Passes the current text, wrapped in an FLP, to the base class picker. A null result
		/// leaves the box unchanged; otherwise the new text raises TextChanged and marks the form
		/// dirty.
		/// </summary>
		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			FLP orig = GetFLP(new FLP(atbLocationParameter.Text));
			if (orig != null)
				atbLocationParameter.Text = orig.ToString();
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			if (!this.IsLoadingData)
				this.IsDirty = true;
		}

    /// <summary>
    /// Disposes the designer's component container when managed resources are being released, then
    /// lets the base form dispose.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblReporting = new System.Windows.Forms.Label();
            this.lblMonths = new System.Windows.Forms.Label();
            this.cmbMonths = new System.Windows.Forms.ComboBox();
            this.lblOperatorName = new System.Windows.Forms.Label();
            this.lblTelephone = new System.Windows.Forms.Label();
            this.txtAreaCode = new System.Windows.Forms.TextBox();
            this.txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.lblFlowDecimals = new System.Windows.Forms.Label();
            this.lblBOD5Decimals = new System.Windows.Forms.Label();
            this.txtCertificateNumber = new System.Windows.Forms.TextBox();
            this.lblCertificateNumber = new System.Windows.Forms.Label();
            this.txtOperatorName = new System.Windows.Forms.TextBox();
            this.txtOfficerName = new System.Windows.Forms.TextBox();
            this.lblOfficerName = new System.Windows.Forms.Label();
            this.nupdnFlowDecimal = new System.Windows.Forms.NumericUpDown();
            this.nupdnBOD5Decimal = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnFlowDecimal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnBOD5Decimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblReporting
            // 
            this.lblReporting.AutoSize = true;
            this.lblReporting.Location = new System.Drawing.Point(12, 9);
            this.lblReporting.Name = "lblReporting";
            this.lblReporting.Size = new System.Drawing.Size(53, 13);
            this.lblReporting.TabIndex = 0;
            this.lblReporting.Text = "Reporting";
            // 
            // lblMonths
            // 
            this.lblMonths.AutoSize = true;
            this.lblMonths.Location = new System.Drawing.Point(15, 148);
            this.lblMonths.Name = "lblMonths";
            this.lblMonths.Size = new System.Drawing.Size(45, 13);
            this.lblMonths.TabIndex = 4;
            this.lblMonths.Text = "Months:";
            // 
            // cmbMonths
            // 
            this.cmbMonths.FormattingEnabled = true;
            this.cmbMonths.Location = new System.Drawing.Point(23, 164);
            this.cmbMonths.Name = "cmbMonths";
            this.cmbMonths.Size = new System.Drawing.Size(50, 21);
            this.cmbMonths.TabIndex = 4;
            // 
            // lblOperatorName
            // 
            this.lblOperatorName.AutoSize = true;
            this.lblOperatorName.Location = new System.Drawing.Point(15, 247);
            this.lblOperatorName.Name = "lblOperatorName";
            this.lblOperatorName.Size = new System.Drawing.Size(82, 13);
            this.lblOperatorName.TabIndex = 8;
            this.lblOperatorName.Text = "Operator Name:";
            // 
            // lblTelephone
            // 
            this.lblTelephone.AutoSize = true;
            this.lblTelephone.Location = new System.Drawing.Point(15, 198);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(61, 13);
            this.lblTelephone.TabIndex = 6;
            this.lblTelephone.Text = "Telephone:";
            // 
            // txtAreaCode
            // 
            this.txtAreaCode.Location = new System.Drawing.Point(23, 214);
            this.txtAreaCode.Name = "txtAreaCode";
            this.txtAreaCode.Size = new System.Drawing.Size(40, 20);
            this.txtAreaCode.TabIndex = 6;
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Location = new System.Drawing.Point(69, 214);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new System.Drawing.Size(100, 20);
            this.txtPhoneNumber.TabIndex = 7;
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(23, 66);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(250, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.Location = new System.Drawing.Point(15, 32);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(230, 31);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Bypass/Overflow BOD Location:Parameter \\n(Flow is assumed to exist at the same loca" +
    "tion):";
            // 
            // lblFlowDecimals
            // 
            this.lblFlowDecimals.AutoSize = true;
            this.lblFlowDecimals.Location = new System.Drawing.Point(15, 99);
            this.lblFlowDecimals.Name = "lblFlowDecimals";
            this.lblFlowDecimals.Size = new System.Drawing.Size(78, 13);
            this.lblFlowDecimals.TabIndex = 2;
            this.lblFlowDecimals.Text = "Flow Decimals:";
            // 
            // lblBOD5Decimals
            // 
            this.lblBOD5Decimals.AutoSize = true;
            this.lblBOD5Decimals.Location = new System.Drawing.Point(145, 99);
            this.lblBOD5Decimals.Name = "lblBOD5Decimals";
            this.lblBOD5Decimals.Size = new System.Drawing.Size(85, 13);
            this.lblBOD5Decimals.TabIndex = 3;
            this.lblBOD5Decimals.Text = "BOD5 Decimals:";
            // 
            // txtCertificateNumber
            // 
            this.txtCertificateNumber.Location = new System.Drawing.Point(153, 164);
            this.txtCertificateNumber.Name = "txtCertificateNumber";
            this.txtCertificateNumber.Size = new System.Drawing.Size(140, 20);
            this.txtCertificateNumber.TabIndex = 5;
            // 
            // lblCertificateNumber
            // 
            this.lblCertificateNumber.AutoSize = true;
            this.lblCertificateNumber.Location = new System.Drawing.Point(145, 148);
            this.lblCertificateNumber.Name = "lblCertificateNumber";
            this.lblCertificateNumber.Size = new System.Drawing.Size(97, 13);
            this.lblCertificateNumber.TabIndex = 5;
            this.lblCertificateNumber.Text = "Certificate Number:";
            // 
            // txtOperatorName
            // 
            this.txtOperatorName.Location = new System.Drawing.Point(23, 263);
            this.txtOperatorName.Multiline = true;
            this.txtOperatorName.Name = "txtOperatorName";
            this.txtOperatorName.Size = new System.Drawing.Size(270, 35);
            this.txtOperatorName.TabIndex = 8;
            // 
            // txtOfficerName
            // 
            this.txtOfficerName.Location = new System.Drawing.Point(23, 327);
            this.txtOfficerName.Multiline = true;
            this.txtOfficerName.Name = "txtOfficerName";
            this.txtOfficerName.Size = new System.Drawing.Size(270, 35);
            this.txtOfficerName.TabIndex = 10;
            // 
            // lblOfficerName
            // 
            this.lblOfficerName.AutoSize = true;
            this.lblOfficerName.Location = new System.Drawing.Point(15, 311);
            this.lblOfficerName.Name = "lblOfficerName";
            this.lblOfficerName.Size = new System.Drawing.Size(72, 13);
            this.lblOfficerName.TabIndex = 10;
            this.lblOfficerName.Text = "Officer Name:";
            // 
            // nupdnFlowDecimal
            // 
            this.nupdnFlowDecimal.Location = new System.Drawing.Point(23, 115);
            this.nupdnFlowDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnFlowDecimal.Name = "nupdnFlowDecimal";
            this.nupdnFlowDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnFlowDecimal.TabIndex = 2;
            // 
            // nupdnBOD5Decimal
            // 
            this.nupdnBOD5Decimal.Location = new System.Drawing.Point(153, 115);
            this.nupdnBOD5Decimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnBOD5Decimal.Name = "nupdnBOD5Decimal";
            this.nupdnBOD5Decimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnBOD5Decimal.TabIndex = 3;
            // 
            // frmReporting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnBOD5Decimal);
            this.Controls.Add(this.nupdnFlowDecimal);
            this.Controls.Add(this.txtOfficerName);
            this.Controls.Add(this.lblOfficerName);
            this.Controls.Add(this.txtOperatorName);
            this.Controls.Add(this.txtCertificateNumber);
            this.Controls.Add(this.lblCertificateNumber);
            this.Controls.Add(this.lblBOD5Decimals);
            this.Controls.Add(this.lblFlowDecimals);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.txtPhoneNumber);
            this.Controls.Add(this.txtAreaCode);
            this.Controls.Add(this.lblTelephone);
            this.Controls.Add(this.lblOperatorName);
            this.Controls.Add(this.cmbMonths);
            this.Controls.Add(this.lblMonths);
            this.Controls.Add(this.lblReporting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmReporting";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmReporting";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnFlowDecimal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnBOD5Decimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
