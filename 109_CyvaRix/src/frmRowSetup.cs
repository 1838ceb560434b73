/*
 * Edits one report row's facility/location/parameter choice and its header text, kept in the row's
 * Section element of the report XML. LoadData fills the controls while IsLoadingData is set, so
 * the TextChanged hooks mark IsDirty only for later edits. UpdateData writes the fields of _flp
 * and the header back. The parameter box is read-only and changes only through its button, which
 * can also fill in a stored header.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;


namespace CyvaRix
{
	public partial class frmRowSetup : baseReportDialog
	{
		public override bool IsListAnchor
		{
			get { return true; }
		}

		/// <summary>
		/// UpdateData saves the three names held here, not the text box, which only shows this
		/// object's ToString.
		/// </summary>
		private FLP _flp = new FLP();

		public frmRowSetup()
		{
			InitializeComponent();

			atbLocationParameter.TextChanged += OnUpdate;
			txtHeader.TextChanged += OnUpdate;
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			// A negative ItemID means no row is chosen, so every top-level control is disabled and
			// nothing is loaded.
			foreach (Control ctrl in this.Controls)
			{
				ctrl.Enabled = (ItemID >= 0);
			}

			if (ReportSource != null && ItemID >= 0)
			{
				IsLoadingData = true;

				// XPath positions start at 1, so ItemID 0 reads Section[1] and the label shows
				// "Row 1".
				lblRow.Text = string.Format("Parameter, Row {0}", ItemID + 1);

				// Parameter
				XmlNode dataNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
				if (dataNode != null)
				{
					_flp = new FLP(dataNode.SelectNodeTextOrReportError("FacName"),
								dataNode.SelectNodeTextOrReportError("LocName"),
								dataNode.SelectNodeTextOrReportError("ParName"));
					atbLocationParameter.Text = _flp.ToString();

					txtHeader.Text = dataNode.SelectNodeTextOrReportError("Header");
				}

				IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null && ItemID >= 0)
			{
				XmlNode dataNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
				if (dataNode != null)
				{
					// Only elements that already exist are overwritten; a missing one is skipped,
					// not created.
					XmlNode node = dataNode.SelectSingleNode("FacName");
					if (node != null) node.InnerText = _flp.FacName;

					node = dataNode.SelectSingleNode("LocName");
					if (node != null) node.InnerText = _flp.LocName;

					node = dataNode.SelectSingleNode("ParName");
					if (node != null) node.InnerText = _flp.ParName;

					node = dataNode.SelectSingleNode("Header");
					if (node != null) node.InnerText = txtHeader.Text;
				}
			}
			return ReportSource;
		}

		public override void Clear()
		{
			_flp = new FLP();
			atbLocationParameter.Text = null;
			txtHeader.Text = null;
		}

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			// A null result leaves the selection and header as they were.
			FLP flp = GetFLP(_flp);
			if (flp != null) 
			{
				_flp = flp;
				atbLocationParameter.Text = _flp.ToString();

				string header;
				// A header is filled in only when ParameterHeaders has an entry for the new
				// parameter; otherwise the existing text stays.
				if (ReportStaticArrays.ParameterHeaders.TryGetValue(_flp.ParName, out header))
				{
					txtHeader.Text = header;
				}
			}
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
			{
				IsDirty = true;
			}
		}

		private void btnHeaderBrowse_Click(object sender, EventArgs e)
		{
			using (frmParameterHeader frm = new frmParameterHeader())
			{
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					txtHeader.Text = frm.SelectedHeader;
				}
			}
		}

		private void btnHeaderCycle_Click(object sender, EventArgs e)
		{
			// Keeps the text up to the first space after the second line break and swaps the rest,
			// so the last line cycles EFFLUENT GROSS VALUE, RAW SEW/INFLUENT, PERCENTREMOVAL, then
			// back; any other ending becomes EFFLUENT GROSS VALUE.
			string Header = txtHeader.Text;

			int index = Header.IndexOf("\r\n");
			if (index >= 0) index = Header.IndexOf("\r\n", index+1);
			if (index >= 0) index = Header.IndexOf(" ", index+1);
			// For "X\r\nY\r\nZ  1  0  0\r\nEFFLUENT GROSS VALUE" index is 7, giving "X\r\nY\r\nZ
			// G  0  0\r\nRAW SEW/INFLUENT"; fewer than two line breaks leaves the text unchanged.
			if (index >= 0)
			{
				Header = Header.Substring(0, index);
				if (txtHeader.Text.Substring(index).IndexOf("EFFLUENT GROSS VALUE") >= 0)
				{
					Header += "  G  0  0\r\nRAW SEW/INFLUENT";
					txtHeader.Text = Header;
				}
				else if (txtHeader.Text.Substring(index).IndexOf("RAW SEW/INFLUENT") >= 0)
				{
					Header += "  K  0  0\r\nPERCENTREMOVAL";
					txtHeader.Text = Header;
				}
				else
				{
					Header += "  1  0  0\r\nEFFLUENT GROSS VALUE";
					txtHeader.Text = Header;
				}
			}
		}
	}
}
