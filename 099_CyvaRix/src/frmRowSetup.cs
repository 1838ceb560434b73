/*
 * Edits one row of the CyvaRix/Data/Sections list. LoadData and UpdateData map the Section node
 * selected by a zero-based ItemID to a facility:location:parameter choice, header text, and a QL
 * type and value. The chosen names live in _flp: the read-only text box only displays them, and
 * UpdateData writes the name nodes from _flp, not from the text. A negative ItemID disables every
 * control and skips both loading and saving. Change handlers mark the form dirty unless
 * IsLoadingData is set, and the QL type decides whether the QL value box is enabled.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
	/// <summary>
	/// Summary description for frmRowSetup.
	/// </summary>
	public class frmRowSetup : ZendeLia.baseReportDialog
	{
		// Manual Code.
		public override bool IsListAnchor
		{
			// Returns true unconditionally, flagging this dialog to the base class as a
			// list-anchor editor.
			get { return true; }
		}
		/// <summary>
		/// Holds the picked names apart from the display text; LoadData, the picker button and
		/// Clear replace it, and UpdateData reads it.
		/// </summary>
		private ZendeLia.FLP _flp = new ZendeLia.FLP();
    	private System.Windows.Forms.Label lblRow;
		private System.Windows.Forms.Label lblLocationParameter;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblHeader;
		/// <summary>
		/// The designer limits this box to four lines, the line count that btnHeaderCycle_Click
		/// produces.
		/// </summary>
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
		private System.Windows.Forms.TextBox txtQLValue;
		private System.Windows.Forms.Label lblQLValue;
		private System.Windows.Forms.ComboBox cmbQLType;
		private System.Windows.Forms.Button btnHeaderCycle;
		private System.Windows.Forms.Button btnHeaderBrowse;
		
		// End Manual Code.

		private System.ComponentModel.IContainer components;

		public frmRowSetup()
		{
			//
			// For Window Designer support.
			//
			InitializeComponent();
			// End Window Designer support.

			//
			// Add any constructor code after the InitComponent() below.
			//

			LoadQLTypeCombo();
			
			// Hook up events
			atbLocationParameter.TextChanged += new EventHandler(this.OnUpdate);
			txtHeader.TextChanged += new EventHandler(this.OnUpdate);
			// The enabling handler is attached before OnUpdate, so the QL value box is enabled or
			// disabled before the form is marked dirty.
			cmbQLType.SelectionChangeCommitted += new EventHandler(this.cmbQLType_SelectionChangeCommitted);
			cmbQLType.SelectionChangeCommitted += new EventHandler(this.OnUpdate);
			txtQLValue.TextChanged += new EventHandler(this.OnUpdate);
			//
			// End constructor code.
			//
		}
		#region IReporting Interface
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			// The enabled state is set on every call, so a negative ItemID leaves all controls
			// disabled and the method returns without loading.
			foreach (Control c in this.Controls)
				c.Enabled = (ItemID >= 0);
			
			if ((ReportSource != null) && (ItemID >= 0))
			{
				this.IsLoadingData = true;

				//
				// Load up the data from the report and populate the controls here
				//
				lblRow.Text = $"Parameter, Row {ItemID + 1}";

				// XPath positions start at 1, so ItemID 0 selects Section[1] and is shown as Row
				// 1.
				XmlNode xmlSection = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1) + "]");
				if (xmlSection != null)
				{
					_flp = new FLP(XmlNodeEx.SelectNodeTextOrReportError(xmlSection, "FacName"),
								   XmlNodeEx.SelectNodeTextOrReportError(xmlSection, "LocName"),
								   XmlNodeEx.SelectNodeTextOrReportError(xmlSection, "ParName"));

					atbLocationParameter.Text = _flp.ToString();
					txtHeader.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlSection, "Header");

					// A non-numeric QLType leaves the combo and the value box as they were. A
					// number must be 0 or 1, the indexes of the two QLTypes entries, or
					// SelectedIndex throws. Index 0 disables the value box.
					if (Int32.TryParse(XmlNodeEx.SelectNodeTextOrReportError(xmlSection, "QLType"), out int tmpInt))
					{
						cmbQLType.SelectedIndex = tmpInt;
						if (tmpInt == 0)
						{
							txtQLValue.Enabled = false;
						}
						else
						{
							txtQLValue.Enabled = true;
						}
	          		  	}

					// The value is loaded even when its box is disabled, so a value stored for a
					// non-QL row still shows.
					txtQLValue.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlSection, "QLValue");
				}

				this.IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			// Uses the same guard and node lookup as LoadData; nodes absent from the section are
			// not created.
			if ((ReportSource != null) && (ItemID >= 0))
			{
				//
				// Put the controls data into the report
				//
				XmlNode xmlSection = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1) + "]");
				if (xmlSection != null)
				{
					XmlNode node = xmlSection.SelectSingleNode("FacName");
					if (node != null)
					{
						node.InnerText = _flp.FacName;
					}
					node = xmlSection.SelectSingleNode("LocName");
					if (node != null)
					{
						node.InnerText = _flp.LocName;
					}
					node = xmlSection.SelectSingleNode("ParName");
					if (node != null)
					{
						node.InnerText = _flp.ParName;
					}
					node = xmlSection.SelectSingleNode("Header");
					if (node != null)
					{
						node.InnerText = txtHeader.Text;
					}
					node = xmlSection.SelectSingleNode("QLType");
					if (node != null)
					{
						// Compares the stored index with the current one, ignoring case. Switching
						// to 0 clears the value box before the QLValue node below is written.
						// Example: stored "1", now index 0, so QLValue is saved as empty, and the
						// cleared text also marks the form dirty.
						bool changed = (string.Compare(node.InnerText, cmbQLType.SelectedIndex.ToString(), true) != 0);
						node.InnerText = cmbQLType.SelectedIndex.ToString();
						if (changed && (cmbQLType.SelectedIndex == 0))
							txtQLValue.Text = string.Empty;
					}
					node = xmlSection.SelectSingleNode("QLValue");
					if (node != null)
					{
						node.InnerText = txtQLValue.Text;
					}
				}
			}

			return ReportSource;
		}

		/// <summary>
		/// Resets _flp as well, because UpdateData writes the names from _flp and not from the
		/// cleared text.
		/// </summary>
		public override void Clear()
		{
			// Clear the controls on the form
			_flp = new FLP();
			atbLocationParameter.Text = null;
			txtHeader.Text = null;
			cmbQLType.SelectedIndex = 0;
			txtQLValue.Text = null;
		}
		#endregion

		#region Local members
      
    private void LoadQLTypeCombo()
    {
      cmbQLType.Items.Clear();
      // The items come from the report class's QLTypes array, so a stored QLType is an index into
      // that array.
      cmbQLType.Items.AddRange( rptVirginia_NutrientExchDMR.QLTypes );
    }

		#endregion

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			// The picker starts from the current _flp. On a non-null result the header is replaced
			// only when ParameterHeaders has an entry for the new parameter name; otherwise the
			// existing header stays.
			FLP orig = GetFLP(_flp);
			if (orig != null)
			{
				_flp = orig;
				atbLocationParameter.Text = _flp.ToString();
				string mcHeading = "";
				if (ReportStaticArrays.ParameterHeaders.TryGetValue(_flp.ParName, out mcHeading))  
				{
					txtHeader.Text = mcHeading;
				}
			}
		}

		private void cmbQLType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Index 0 is the first QLTypes entry, and only that choice disables the value box.
			if (cmbQLType.SelectedIndex == 0)
			{
				txtQLValue.Enabled = false;
			}
			else
			{
				txtQLValue.Enabled = true;
			}
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			if (!this.IsLoadingData)
			{
				this.IsDirty = true;
			}
		}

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
            this.lblRow = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.txtQLValue = new System.Windows.Forms.TextBox();
            this.lblQLValue = new System.Windows.Forms.Label();
            this.cmbQLType = new System.Windows.Forms.ComboBox();
            this.btnHeaderCycle = new System.Windows.Forms.Button();
            this.btnHeaderBrowse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblRow
            // 
            this.lblRow.AutoSize = true;
            this.lblRow.Location = new System.Drawing.Point(12, 9);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new System.Drawing.Size(55, 13);
            this.lblRow.TabIndex = 0;
            this.lblRow.Text = "Parameter";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(15, 40);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(23, 56);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(250, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(15, 84);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(69, 13);
            this.lblHeader.TabIndex = 2;
            this.lblHeader.Text = "Header Text:";
            // 
            // txtHeader
            // 
            this.txtHeader.AcceptsReturn = true;
            this.txtHeader.Location = new System.Drawing.Point(23, 100);
            this.txtHeader.MaxLines = 4;
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(200, 60);
            this.txtHeader.TabIndex = 2;
            // 
            // txtQLValue
            // 
            this.txtQLValue.Location = new System.Drawing.Point(23, 226);
            this.txtQLValue.Name = "txtQLValue";
            this.txtQLValue.Size = new System.Drawing.Size(50, 20);
            this.txtQLValue.TabIndex = 4;
            // 
            // lblQLValue
            // 
            this.lblQLValue.AutoSize = true;
            this.lblQLValue.Location = new System.Drawing.Point(15, 210);
            this.lblQLValue.Name = "lblQLValue";
            this.lblQLValue.Size = new System.Drawing.Size(54, 13);
            this.lblQLValue.TabIndex = 4;
            this.lblQLValue.Text = "QL Value:";
            // 
            // cmbQLType
            // 
            this.cmbQLType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQLType.FormattingEnabled = true;
            this.cmbQLType.Location = new System.Drawing.Point(23, 176);
            this.cmbQLType.Name = "cmbQLType";
            this.cmbQLType.Size = new System.Drawing.Size(150, 21);
            this.cmbQLType.TabIndex = 3;
            // 
            // btnHeaderCycle
            // 
            this.btnHeaderCycle.Location = new System.Drawing.Point(226, 137);
            this.btnHeaderCycle.Name = "btnHeaderCycle";
            this.btnHeaderCycle.Size = new System.Drawing.Size(28, 23);
            this.btnHeaderCycle.TabIndex = 92;
            this.btnHeaderCycle.Text = "!";
            this.btnHeaderCycle.UseVisualStyleBackColor = true;
            this.btnHeaderCycle.Click += new System.EventHandler(this.btnHeaderCycle_Click);
            // 
            // btnHeaderBrowse
            // 
            this.btnHeaderBrowse.Location = new System.Drawing.Point(226, 100);
            this.btnHeaderBrowse.Name = "btnHeaderBrowse";
            this.btnHeaderBrowse.Size = new System.Drawing.Size(28, 23);
            this.btnHeaderBrowse.TabIndex = 91;
            this.btnHeaderBrowse.Text = "...";
            this.btnHeaderBrowse.UseVisualStyleBackColor = true;
            this.btnHeaderBrowse.Click += new System.EventHandler(this.btnHeaderBrowse_Click);
            // 
            // frmRowSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnHeaderCycle);
            this.Controls.Add(this.btnHeaderBrowse);
            this.Controls.Add(this.cmbQLType);
            this.Controls.Add(this.txtQLValue);
            this.Controls.Add(this.lblQLValue);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblRow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmRowSetup";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRowSetup";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void btnHeaderBrowse_Click(object sender, EventArgs e)
		{
			// The dialog is disposed after use, and the header changes only when it closes with
			// OK.
			using (ZendeLia.frmParameterHeader dialog = new ZendeLia.frmParameterHeader())
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					txtHeader.Text = dialog.SelectedHeader;
				}
			}
		}

		private void btnHeaderCycle_Click(object sender, EventArgs e)
		{
			string newHeader = txtHeader.Text;
			
			// Finds the second CRLF, then the first space after it. In "A\r\nB\r\nX  1  0  0…"
			// that space sits right after X at index 7, so newHeader keeps "A\r\nB\r\nX".
			int index = newHeader.IndexOf("\r\n");
			if (index >= 0)
				index = newHeader.IndexOf("\r\n", index + 1);
			if (index >= 0)
				index = newHeader.IndexOf(" ", index + 1);
			// A header with fewer than two line breaks, or with no space after the second, is left
			// unchanged.
			if (index >= 0)
			{
				newHeader = newHeader.Substring(0, index);
				// The tail from that space onward picks the next marker. EFFLUENT GROSS VALUE
				// leads to a G line and RAW SEW/INFLUENT, RAW SEW/INFLUENT leads to a K line and
				// PERCENTREMOVAL, and anything else leads to a 1 line and EFFLUENT GROSS VALUE.
				// The checks run in that order, so "…X  1  0  0\r\nEFFLUENT GROSS VALUE" becomes
				// "…X  G  0  0\r\nRAW SEW/INFLUENT".
				if (txtHeader.Text.Substring(index).IndexOf("EFFLUENT GROSS VALUE") >= 0)
				{
					newHeader += "  G  0  0\r\nRAW SEW/INFLUENT";
					txtHeader.Text = newHeader;
				}
				else if (txtHeader.Text.Substring(index).IndexOf("RAW SEW/INFLUENT") >= 0)
				{
					newHeader += "  K  0  0\r\nPERCENTREMOVAL";
					txtHeader.Text = newHeader;
				}
				else
				{
					newHeader += "  1  0  0\r\nEFFLUENT GROSS VALUE";
					txtHeader.Text = newHeader;
				}
			}
		}
	}
}
