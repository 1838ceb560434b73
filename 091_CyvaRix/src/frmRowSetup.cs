/*
 * Loads one Section element of the report XML into the form's controls, tracks user edits and
 * writes the edited values back into the same element. The zero-based ItemID selects the Section
 * through a one-based XPath index. LoadData sets IsLoadingData while it fills the controls, so the
 * shared OnUpdate handler doesn't mark the dialog dirty for those changes. UpdateData writes only
 * into child nodes that already exist. The _flp field carries the facility, location and parameter
 * names from LoadData or the picker button through to UpdateData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public partial class frmRowSetup : ZendeLia.baseReportDialog
	{
		public override bool IsListAnchor
		{
			get { return true; }
		}

		public frmRowSetup()
		{
			InitializeComponent();

			// Both combos are filled before LoadData or Clear can run, because LoadData matches
			// stored codes against their Items and Clear selects index 0.
			LoadFormNODICombo();
			LoadSeasonCodeCombo();
			atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
			this.txtHeader.TextChanged += new EventHandler(OnUpdate);
			this.txtParameterCode.TextChanged += new EventHandler(OnUpdate);
			this.txtMonitoringLocationCode.TextChanged += new EventHandler(OnUpdate);
		
			// Each combo reports both committed selections and text changes to OnUpdate, so both
			// user picks and code-driven changes reach the dirty check.
			this.cmbParameterNODI.SelectionChangeCommitted += new EventHandler(OnUpdate);
			this.cmbParameterNODI.TextChanged += new EventHandler(OnUpdate);
			this.cmbSeasonCode.SelectionChangeCommitted += new EventHandler(OnUpdate);
			this.cmbSeasonCode.TextChanged += new EventHandler(OnUpdate);
			this.rdoSeasonCodeByMonth.CheckedChanged += new EventHandler(OnUpdate);
			this.rdoSeasonCodeByValue.CheckedChanged += new EventHandler(OnUpdate);
		}

		/// <summary>
		/// UpdateData writes this object's three names, so it must be set by LoadData, the picker
		/// button or Clear before an update.
		/// </summary>
		private ZendeLia.FLP _flp = new ZendeLia.FLP();

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			// enable/disable controls
			foreach (Control ctl in this.Controls)
			{
				// A negative ItemID means no row, so every top-level control is disabled,
				// including the group box and its children.
				ctl.Enabled = (ItemID >= 0);
			}

			if ((ReportSource != null) && (ItemID >= 0))
			{
				base.IsLoadingData = true;
				lblRow.Text = "Parameter, Row " + (ItemID + 1).ToString();	// add 1 for user readability -- code to selectsinglenode is still base 0

				//Start Parameter node
				XmlNode xnParentRow = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
				// If no Section exists at that index, the controls keep whatever values they
				// already had.
				if (xnParentRow != null)
				{
					string strTemp = null;
					_flp = new ZendeLia.FLP(xnParentRow.SelectNodeTextOrReportError("FacName"), xnParentRow.SelectNodeTextOrReportError("LocName"), xnParentRow.SelectNodeTextOrReportError("ParName"));
					atbLocationParameter.Text = _flp.ToString();

					txtHeader.Text = xnParentRow.SelectNodeTextOrReportError("Header");
					txtParameterCode.Text = xnParentRow.SelectNodeTextOrReportError("ParameterCode");
					txtMonitoringLocationCode.Text = xnParentRow.SelectNodeTextOrReportError("MonitoringLocationCode");

					strTemp = xnParentRow.SelectNodeTextOrReportError("ParameterNODICode");
					// Starting from null means a stored code that matches no item leaves nothing
					// selected. An empty stored code selects the first item, because every string
					// starts with "".
					cmbParameterNODI.SelectedItem = null;
					foreach (string item in cmbParameterNODI.Items)
					{
						if (item.StartsWith(strTemp))
						{
							cmbParameterNODI.SelectedItem = item;
							break;
						}
					}
					
					strTemp = xnParentRow.SelectNodeTextOrReportError("SeasonCodeAuto");
					
					int intTemp = 0;
					// "1" checks the month option and "0" checks the value option. Another integer
					// such as "2" leaves both unchecked, and unparsable text falls back to the
					// month option.
					if (int.TryParse(strTemp, out intTemp))
					{
						rdoSeasonCodeByMonth.Checked = intTemp == 1;
						rdoSeasonCodeByValue.Checked = intTemp == 0;
					}
					else
					{
						rdoSeasonCodeByMonth.Checked = true;
						rdoSeasonCodeByValue.Checked = false;
					}
					
					strTemp = xnParentRow.SelectNodeTextOrReportError("SeasonCode");
					// The match must be exact: "3" selects an item, but "03" selects nothing.
					this.cmbSeasonCode.SelectedItem = (cmbSeasonCode.Items.Contains(strTemp)) ? strTemp : null;
					
				}

				// if FormNODICode has a value in it, disable the ParameterNODICode control so the value cannot be changed in the report
				XmlNode xnReporting = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
				// Without a Reporting node, the combo keeps the Enabled state set by the loop at
				// the top.
				if (xnReporting != null)
				{
					if (!String.IsNullOrEmpty(xnReporting.SelectNodeTextOrReportError("FormNODICode")))
					{
						cmbParameterNODI.Enabled = false;
					}
					else
					{
						cmbParameterNODI.Enabled = true;
					}
				}

				base.IsLoadingData = false;
			}

			// This runs even for a negative ItemID, so the season combo always follows the radio
			// state.
			if (rdoSeasonCodeByValue.Checked)
				cmbSeasonCode.Enabled = true;
			else
				cmbSeasonCode.Enabled = false;
		}

        /// <summary>
        /// Missing child nodes are skipped without notice, and the caller's document is changed in
        /// place and returned.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			// verify the data can be processed before updating it
			if ((ReportSource != null) && (ItemID >= 0))
			{
				//Start Parameter node
				XmlNode xnParentRow = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
				if (xnParentRow != null)
				{
					XmlNode xnValue = xnParentRow.SelectSingleNode("FacName");
					if (xnValue != null)
					{
						xnValue.InnerText = _flp.FacName;
					}
					xnValue = xnParentRow.SelectSingleNode("LocName");
					if (xnValue != null)
					{
						xnValue.InnerText = _flp.LocName;
					}
					xnValue = xnParentRow.SelectSingleNode("ParName");
					if (xnValue != null)
					{
						xnValue.InnerText = _flp.ParName;
					}

					xnValue = xnParentRow.SelectSingleNode("Header");
					if (xnValue != null)
					{
						xnValue.InnerText = txtHeader.Text;
					}
					xnValue = xnParentRow.SelectSingleNode("ParameterCode");
					if (xnValue != null)
					{
						xnValue.InnerText = txtParameterCode.Text;
					}
					xnValue = xnParentRow.SelectSingleNode("MonitoringLocationCode");
					if (xnValue != null)
					{
						xnValue.InnerText = txtMonitoringLocationCode.Text;
					}
					xnValue = xnParentRow.SelectSingleNode("ParameterNODICode");
					if (xnValue != null)
					{
						// Index 0 counts as no code. Otherwise only the first character of the
						// item text is stored, which LoadData's prefix match maps back to the same
						// item.
						xnValue.InnerText = cmbParameterNODI.SelectedIndex > 0 ? cmbParameterNODI.Text.Substring(0, 1) : null;
					}
					xnValue = xnParentRow.SelectSingleNode("SeasonCodeAuto");
					if (xnValue != null)
					{
						if (rdoSeasonCodeByMonth.Checked)
						{
							xnValue.InnerText = "1";
						}
						else if (rdoSeasonCodeByValue.Checked)
						{
							xnValue.InnerText = "0";
						}
						else
						{
							// Neither option checked stores empty text, which LoadData cannot
							// parse and so shows as the month option.
							xnValue.InnerText = null;
						}
					}
					
					xnValue = xnParentRow.SelectSingleNode("SeasonCode");
					if (xnValue != null)
					{
						// Choosing the blank first item stores a single space, which LoadData's
						// Contains check finds again.
						xnValue.InnerText = cmbSeasonCode.Text;
					}
				}
			}
            return ReportSource;
		}

        public override void Clear()
        {
			// reset the data within the dialog to a blank state
			_flp = new ZendeLia.FLP();
			atbLocationParameter.Text = null;
			txtHeader.Text = null;
			this.txtParameterCode.Text = null;
			this.txtMonitoringLocationCode.Text = null;
			// Index 0 is valid only because the constructor filled both combos.
			this.cmbParameterNODI.SelectedIndex = 0;
			this.cmbSeasonCode.SelectedIndex = 0;
			this.rdoSeasonCodeByMonth.Checked = false;
			this.rdoSeasonCodeByValue.Checked = true;
		}

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			// The picker starts from the current selection, and a null result leaves the field and
			// the header unchanged.
			ZendeLia.FLP flp = base.GetFLP(_flp);
			if (flp != null) // OK button clicked
			{
				_flp = flp;
				atbLocationParameter.Text = _flp.ToString();

				// try to set the header value based on the parameter name
				string strHeader = "";
				// The header is replaced only when the parameter name has an entry in the lookup.
				// Otherwise the user's text stays.
				if (ZendeLia.ReportStaticArrays.ParameterHeaders.TryGetValue(_flp.ParName, out strHeader))
				{
					txtHeader.Text = strHeader;
				}
			}
		}

		private void LoadFormNODICombo()
		{
			cmbParameterNODI.Items.Clear();
			cmbParameterNODI.Items.AddRange(ZendeLia.ReportingFormula.ReportNetDMRNODICodes);
		}

		private void LoadSeasonCodeCombo()
		{
			cmbSeasonCode.Items.Clear();
			// The single-space first item stands for no season code, followed by 1 to 12.
			cmbSeasonCode.Items.AddRange(new object[] { " ", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12" });
		}

		private void RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (rdoSeasonCodeByValue.Checked)
				cmbSeasonCode.Enabled = true;
			else
				cmbSeasonCode.Enabled = false;
		}

		/// <summary>
		/// Used to dirty up the dialog box if the user modifies a value
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnUpdate(object sender, EventArgs e)
		{
			// Changes made while LoadData is filling the controls are ignored, so only user edits
			// set IsDirty.
			if (base.IsLoadingData == false)
				base.IsDirty = true;
		}

		private void btnHeaderBrowse_Click(object sender, EventArgs e)
		{
			using (ZendeLia.frmParameterHeader frm = new ZendeLia.frmParameterHeader())
			{
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					this.txtHeader.Text = frm.SelectedHeader;
				}
			}
		}

		private void btnHeaderCycle_Click(object sender, EventArgs e)
		{
			string strHeader = this.txtHeader.Text;
			// Finds the first space after the second line break. For "A\r\nB\r\nX Y", the breaks
			// are at 1 and 4 and the space is at 7, so "A\r\nB\r\nX" is kept. With fewer than two
			// breaks or no later space, nothing changes.
			int index = strHeader.IndexOf("\r\n");
			if (index >= 0) { index = strHeader.IndexOf("\r\n", index + 1); }
			if (index >= 0) { index = strHeader.IndexOf(" ", index + 1); }
			if (index >= 0)
			{
				strHeader = strHeader.Substring(0, index);
				// The rest of the text is searched, including any fourth line added by an earlier
				// click. The suffix rotates from EFFLUENT GROSS VALUE to G and RAW SEW/INFLUENT,
				// then to K and PERCENTREMOVAL, then back to 1 and EFFLUENT GROSS VALUE.
				if (this.txtHeader.Text.Substring(index).IndexOf("EFFLUENT GROSS VALUE") >= 0)
				{
					strHeader = strHeader + "  G  0  0" + "\r\n" + "RAW SEW/INFLUENT";
					this.txtHeader.Text = strHeader;
				}
				else if (this.txtHeader.Text.Substring(index).IndexOf("RAW SEW/INFLUENT") >= 0)
				{
					strHeader = strHeader + "  K  0  0" + "\r\n" + "PERCENTREMOVAL";
					this.txtHeader.Text = strHeader;
				}
				else
				{
					strHeader = strHeader + "  1  0  0" + "\r\n" + "EFFLUENT GROSS VALUE";
					this.txtHeader.Text = strHeader;
				}
			}
		}
	}
}
