/*
 * Edits the general report settings under CyvaRix/Data/GeneralProperties: page size and offsets, a
 * comments flag, loading units, two list choices, a multiplier and a decimal count. The
 * constructor wires every control's change event to OnUpdate and fills both combo boxes, which
 * LoadData relies on when it range-checks indexes against Items.Count. LoadData turns stored text
 * into control states, and UpdateData turns them back into text, writing only into nodes that
 * already exist.
 */
using ZendeLia;
using System;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
	public partial class frmGeneralProperties : baseReportDialog
	{
		public frmGeneralProperties()
		{
			InitializeComponent();
			txtAdjustPage_Size.TextChanged += OnUpdate;
			txtAdjustPage_X.TextChanged += OnUpdate;
			txtAdjustPage_Y.TextChanged += OnUpdate;
			chkbxAllowComments.CheckedChanged += OnUpdate;
			rbKGDayLoading.CheckedChanged += OnUpdate;
			rbGDayLoading.CheckedChanged += OnUpdate;
			rbLBSDayLoading.CheckedChanged += OnUpdate;
			cmbCalcIncreaseUsing.SelectedIndexChanged += OnUpdate;
			txtMultiplier.TextChanged += OnUpdate;
			nupdnDecimal.ValueChanged += OnUpdate;
			cmbTreatLessThanAs.SelectedIndexChanged += OnUpdate;

			// Must run before LoadData; with empty lists the fallback SelectedIndex of 0 would be
			// out of range.
			LoadCalcIncreaseUsingCombo();
			LoadTreatLessThanAsCombo();
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				base.IsLoadingData = true;
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
				if (node != null)
				{
					txtAdjustPage_Size.Text = node.SelectNodeTextOrReportError("PageSizePercent");
					txtAdjustPage_X.Text = node.SelectNodeTextOrReportError("PageXOffset");
					txtAdjustPage_Y.Text = node.SelectNodeTextOrReportError("PageYOffset");
					// Only the exact text "1" checks the box; any other value, such as "true",
					// leaves it unchecked.
					chkbxAllowComments.Checked = node.SelectNodeTextOrReportError("AllowComments").Equals("1");

					// "0" selects kg/day and "1" g/day; any other text, including "2" or an empty
					// string, falls to lbs/day, so a stored "5" is saved back as "2".
					switch (node.SelectNodeTextOrReportError("LoadingUnits"))
					{
						case "0":
							rbKGDayLoading.Checked = true;
							break;
						case "1":
							rbGDayLoading.Checked = true;
							break;
						default:
							rbLBSDayLoading.Checked = true;
							break;
					}
					int index = 0;
					// A failed parse leaves index at 0, and a parsed value outside the list, such
					// as 7 with three items, is also replaced by 0.
					int.TryParse(node.SelectNodeTextOrReportError("CalcIncreasesUsing"), out index);
					cmbCalcIncreaseUsing.SelectedIndex = (index >= 0 && index < cmbCalcIncreaseUsing.Items.Count) ? index : 0;
					txtMultiplier.Text = node.SelectNodeTextOrReportError("Multiplier");
					// Non-numeric text such as "abc" sets the spinner to 0.
					if (int.TryParse(node.SelectNodeTextOrReportError("Decimal"), out index))
					{
						nupdnDecimal.Value = index;
					}
					else
					{
						nupdnDecimal.Value = 0;
					}
					index = 0;
					int.TryParse(node.SelectNodeTextOrReportError("TreatLessThanAs"), out index);
					cmbTreatLessThanAs.SelectedIndex = (index >= 0 && index < cmbTreatLessThanAs.Items.Count) ? index : 0;
				}
				base.IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageSizePercent");
				if (node != null)
				{
					// Strips percent signs, so an entry of "85%" is stored as "85"; the offsets
					// below get the same treatment.
					node.InnerText = txtAdjustPage_Size.Text.Replace("%", string.Empty);
				}
				node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageXOffset");
				if (node != null)
				{
					node.InnerText = txtAdjustPage_X.Text.Replace("%", string.Empty);
				}
				node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageYOffset");
				if (node != null)
				{
					node.InnerText = txtAdjustPage_Y.Text.Replace("%", string.Empty);
				}
				node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/AllowComments");
				if (node != null)
				{
					node.InnerText = chkbxAllowComments.Checked ? "1" : "0";
				}
				node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LoadingUnits");
				if (node != null)
				{
					if (rbKGDayLoading.Checked)
					{
						node.InnerText = "0";
					}
					else if (rbGDayLoading.Checked)
					{
						node.InnerText = "1";
					}
					else
					{
						node.InnerText = "2";
					}
				}
				node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/CalcIncreasesUsing");
				if (node != null)
				{
					// SelectedIndex is -1 when no item is chosen, which is stored as "0".
					if (cmbCalcIncreaseUsing.SelectedIndex != -1)
					{
						node.InnerText = cmbCalcIncreaseUsing.SelectedIndex.ToString();
					}
					else
					{
						node.InnerText = "0";
					}
				}
				node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Multiplier");
				if (node != null)
				{
					node.InnerText = txtMultiplier.Text;
				}
				node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Decimal");
				if (node != null)
				{
					node.InnerText = nupdnDecimal.Value.ToString();
				}
				node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/TreatLessThanAs");
				if (node != null)
				{
					if (cmbTreatLessThanAs.SelectedIndex != -1)
					{
						node.InnerText = cmbTreatLessThanAs.SelectedIndex.ToString();
					}
					else
					{
						node.InnerText = "0";
					}
				}
			}

			return ReportSource;
		}

		/// <summary>
		/// The item order defines the stored CalcIncreasesUsing value: 0 first and last value, 1
		/// first and last week, 2 month averages; reordering changes the meaning of saved reports.
		/// </summary>
		private void LoadCalcIncreaseUsingCombo()
		{
			cmbCalcIncreaseUsing.Items.Clear();
			cmbCalcIncreaseUsing.Items.AddRange(new object[]
			{
			"First and last value",
			"First and last week",
			"Month averages"
			});
		}

		/// <summary>
		/// The order of ReportingFormula.ReportLessThanType likewise becomes the stored
		/// TreatLessThanAs index.
		/// </summary>
		private void LoadTreatLessThanAsCombo()
		{
			cmbTreatLessThanAs.Items.Clear();
			cmbTreatLessThanAs.Items.AddRange(ReportingFormula.ReportLessThanType);
		}

		/// <summary>
		/// Every control's change event lands here; only changes made outside LoadData set IsDirty.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
			{
				IsDirty = true;
			}
		}
	}
}
