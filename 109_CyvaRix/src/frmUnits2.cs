/*
 * Edits the decimal count and units text in a report row's Units2 element, and shows the row's
 * facility/location/parameter read-only. LoadData fills the controls while IsLoadingData is set,
 * so the ValueChanged and TextChanged hooks set IsDirty only for user changes. UpdateData writes
 * Decimal and Units back. The combo box copies the chosen entry's ReportDMRUnitsText1 string into
 * the editable units text, which is the value that is saved.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
	public partial class frmUnits2 : baseReportDialog
	{
		public override bool IsListAnchor
		{
			get { return true; }
		}

		/// <summary>
		/// Used only to build the read-only display line; UpdateData never saves it.
		/// </summary>
		private FLP flp = new FLP();

		public frmUnits2()
		{
			InitializeComponent();
			LoadUnitsCombo();

			nupdnDecimal.ValueChanged += OnUpdate;
			txtUnits.TextChanged += OnUpdate;
		}
			
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			foreach (Control ctrl in this.Controls)
			{
				ctrl.Enabled = (ItemID >= 0);
			}

			// ItemID 0 maps to Section[1]; a negative ItemID leaves the controls disabled and
			// unchanged.
			if (ReportSource != null && ItemID >= 0)
			{
				IsLoadingData = true;
				
				lblUnits.Text = string.Format("Units 2, Row {0}", ItemID + 1);

				XmlNode dataNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
				if (dataNode != null)
				{
					string sval = null;

					flp = new FLP(dataNode.SelectNodeTextOrReportError("FacName"),
								dataNode.SelectNodeTextOrReportError("LocName"),
								dataNode.SelectNodeTextOrReportError("ParName"));
					txtLocationParameter.Text = flp.ToString();
						
					dataNode = dataNode.SelectSingleNode("Units2");
					if (dataNode != null)
					{
						sval = dataNode.SelectNodeTextOrReportError("Decimal");
						int val;
						// Unparsable text falls back to 0; parsed values are limited to the
						// control's 0–10 range.
						if (int.TryParse(sval, out val)) nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, val));
						else nupdnDecimal.Value = 0;

						sval = dataNode.SelectNodeTextOrReportError("Units");
						txtUnits.Text = sval;
						// Stored Units2 text is matched against ReportDMRUnitsText1 and selected
						// at the same position in the combo, which assumes the two arrays are
						// parallel. The index change rewrites txtUnits with that string while
						// IsLoadingData still suppresses IsDirty.
						if (ReportingFormula.ReportDMRUnitsText1.Contains(sval))
						{
							cmbUnits.SelectedIndex = Array.IndexOf(ReportingFormula.ReportDMRUnitsText1, sval);
						}
					}
				}

				IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null && ItemID >= 0)
			{
				// Only the existing Decimal and Units children of Units2 are overwritten; if
				// Units2 is missing, nothing is written.
				XmlNode dataNode =  ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Units2");
				if (dataNode != null)
				{
					XmlNode node = dataNode.SelectSingleNode("Decimal");
					if (node != null) node.InnerText = nupdnDecimal.Value.ToString();
						
					node = dataNode.SelectSingleNode("Units");
					if (node != null) node.InnerText = txtUnits.Text;
				}
			}
			return ReportSource;
		}

		public override void Clear()
		{
			nupdnDecimal.Value = 0;
			txtUnits.Text = null;
		}

		private void LoadUnitsCombo()
		{
			cmbUnits.Items.Clear();
			cmbUnits.Items.AddRange(ReportingFormula.ReportDMRUnitsCombo);
		}

		private void cmbUnits_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The combo text's position in ReportDMRUnitsCombo selects the string; for example,
			// index 3 gives ReportDMRUnitsText1[3].
			txtUnits.Text = ReportingFormula.ReportDMRUnitsText1[Array.IndexOf(ReportingFormula.ReportDMRUnitsCombo, cmbUnits.Text)];
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
			{
				IsDirty = true;
			}
		}
	}
}
