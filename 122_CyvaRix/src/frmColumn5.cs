/*
 * Edits the fifth report column. LoadData copies facility, location, a mode flag and the C5 node
 * of the XML report into the controls. UpdateData writes control values back into C5's existing
 * child elements, and Clear resets the controls. The mode flag decides which of two overlapping
 * control sets is shown and which fields are saved. Every control change goes through OnUpdate,
 * which marks the form dirty unless IsLoadingData is set. The parameter picker queries with the
 * names LoadData captured, so it relies on LoadData having run first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public partial class frmColumn5 : baseReportDialog
	{
		/// <summary>
		/// Facility name from the report, used by the parameter lookup; it stays empty if the node
		/// is absent.
		/// </summary>
		private string _facName = "";

		/// <summary>
		/// Location name used to restrict the parameter lookup to parameters linked to this
		/// location.
		/// </summary>
		private string _locName = "";

		/// <summary>
		/// True when NotEdmr holds exactly "0". If that node is missing, it keeps its earlier
		/// value, which starts as false.
		/// </summary>
		private bool _isEdmr;

		public frmColumn5()
		{
			InitializeComponent();
			// The combo lists are filled here so LoadData and Clear can later set SelectedIndex
			// against existing items.
			LoadSampleTypeCombo();
			LoadESampleTypeCombo();
			LoadEFrequencyCombo();
			atbParName.TextChanged += OnUpdate;
			txtCode.TextChanged += OnUpdate;
			txtHeader.TextChanged += OnUpdate;
			txtEHeader.TextChanged += OnUpdate;
			txtUnits.TextChanged += OnUpdate;
			nupdnDecimal.ValueChanged += OnUpdate;
			cmbSampleType.SelectedIndexChanged += cmbSampleType_SelectedIndexChanged;
			cmbESampleType.SelectedIndexChanged += OnUpdate;
			cmbEFrequency.SelectedIndexChanged += OnUpdate;
			txtFrequency.TextChanged += OnUpdate;
			txtMDL.TextChanged += OnUpdate;
			chkbxDisplayColumn.CheckedChanged += OnUpdate;
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			lblColumn.Text = "Column 5";
			if (ReportSource != null)
			{
				// While set, OnUpdate does not mark the form dirty, and the sample-type handler
				// does not overwrite the frequency.
				base.IsLoadingData = true;
				XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FacName");
				if (xmlNode != null)
				{
					_facName = xmlNode.InnerText;
				}
				xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/LocName");
				if (xmlNode != null)
				{
					_locName = xmlNode.InnerText;
				}
				xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/NotEdmr");
				if (xmlNode != null)
				{
					_isEdmr = string.Compare(xmlNode.InnerText, "0") == 0;
				}
				xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/C5");
				if (xmlNode != null)
				{
					chkbxDisplayColumn.Checked = string.Compare(xmlNode.SelectNodeTextOrReportError("Display"), "1") == 0;
					atbParName.Text = xmlNode.SelectNodeTextOrReportError("ParName");
					txtCode.Text = xmlNode.SelectNodeTextOrReportError("Code");
					txtHeader.Text = xmlNode.SelectNodeTextOrReportError("Header");
					// Both header boxes get the same Header text. Only the box for the current
					// mode is visible, and only that box is saved.
					txtEHeader.Text = xmlNode.SelectNodeTextOrReportError("Header");
					txtUnits.Text = xmlNode.SelectNodeTextOrReportError("Units");
					if (int.TryParse(xmlNode.SelectNodeTextOrReportError("Decimal"), out var result))
					{
						// Clamps to the control's range (0 to 10), because setting Value outside
						// it throws. For example, "15" becomes 10 and "-3" becomes 0.
						nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, (decimal)result));
					}
					else
					{
						nupdnDecimal.Value = decimal.Zero;
					}
					txtFrequency.Text = xmlNode.SelectNodeTextOrReportError("Frequency");
					txtMDL.Text = xmlNode.SelectNodeTextOrReportError("MDL");
					if (int.TryParse(xmlNode.SelectNodeTextOrReportError("SampleType"), out result))
					{
						// The stored value is the item's position in the list, the same form
						// UpdateData writes back.
						cmbSampleType.SelectedIndex = result;
					}
					else
					{
						cmbSampleType.SelectedIndex = 0;
					}
					if (int.TryParse(xmlNode.SelectNodeTextOrReportError("eSampleType"), out result))
					{
						cmbESampleType.SelectedIndex = result;
					}
					else
					{
						cmbESampleType.SelectedIndex = 0;
					}
					if (int.TryParse(xmlNode.SelectNodeTextOrReportError("eFrequency"), out result))
					{
						cmbEFrequency.SelectedIndex = result;
					}
					else
					{
						cmbEFrequency.SelectedIndex = 0;
					}
				}
				// Cleared so that later user edits mark the form dirty again.
				base.IsLoadingData = false;
			}
			// Runs even when ReportSource is null, so visibility follows the last known mode.
			chkbxDisplayColumn.Visible = !_isEdmr;
			txtHeader.Visible = !_isEdmr;
			txtEHeader.Visible = _isEdmr;
			cmbSampleType.Visible = !_isEdmr;
			cmbESampleType.Visible = _isEdmr;
			txtFrequency.Visible = !_isEdmr;
			cmbEFrequency.Visible = _isEdmr;
			txtMDL.Visible = _isEdmr;
			lblMDL.Visible = _isEdmr;
		}

		/// <summary>
		/// Only overwrites child elements that already exist and never creates missing ones. It
		/// returns the same document it was given.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/C5");
				if (xmlNode != null)
				{
					XmlNode xmlNode2 = xmlNode.SelectSingleNode("Display");
					if (xmlNode2 != null)
					{
						xmlNode2.InnerText = (chkbxDisplayColumn.Checked ? "1" : "0");
					}
					xmlNode2 = xmlNode.SelectSingleNode("ParName");
					if (xmlNode2 != null)
					{
						xmlNode2.InnerText = atbParName.Text;
					}
					xmlNode2 = xmlNode.SelectSingleNode("Code");
					if (xmlNode2 != null)
					{
						xmlNode2.InnerText = txtCode.Text;
					}
					xmlNode2 = xmlNode.SelectSingleNode("Units");
					if (xmlNode2 != null)
					{
						xmlNode2.InnerText = txtUnits.Text;
					}
					xmlNode2 = xmlNode.SelectSingleNode("Decimal");
					if (xmlNode2 != null)
					{
						xmlNode2.InnerText = nupdnDecimal.Value.ToString();
					}
					// Header is shared and is taken from the visible box. The fields of the other
					// mode are left exactly as they were.
					if (_isEdmr)
					{
						xmlNode2 = xmlNode.SelectSingleNode("Header");
						if (xmlNode2 != null)
						{
							xmlNode2.InnerText = txtEHeader.Text;
						}
						xmlNode2 = xmlNode.SelectSingleNode("MDL");
						if (xmlNode2 != null)
						{
							xmlNode2.InnerText = txtMDL.Text;
						}
						xmlNode2 = xmlNode.SelectSingleNode("eSampleType");
						if (xmlNode2 != null)
						{
							// A combo with no selection reports -1, which is stored as "0".
							xmlNode2.InnerText = ((cmbESampleType.SelectedIndex < 0) ? "0" : cmbESampleType.SelectedIndex.ToString());
						}
						xmlNode2 = xmlNode.SelectSingleNode("eFrequency");
						if (xmlNode2 != null)
						{
							xmlNode2.InnerText = ((cmbEFrequency.SelectedIndex < 0) ? "0" : cmbEFrequency.SelectedIndex.ToString());
						}
					}
					else
					{
						xmlNode2 = xmlNode.SelectSingleNode("Header");
						if (xmlNode2 != null)
						{
							xmlNode2.InnerText = txtHeader.Text;
						}
						xmlNode2 = xmlNode.SelectSingleNode("Frequency");
						if (xmlNode2 != null)
						{
							xmlNode2.InnerText = txtFrequency.Text;
						}
						xmlNode2 = xmlNode.SelectSingleNode("SampleType");
						if (xmlNode2 != null)
						{
							xmlNode2.InnerText = ((cmbSampleType.SelectedIndex < 0) ? "0" : cmbSampleType.SelectedIndex.ToString());
						}
					}
				}
			}
			return ReportSource;
		}

		/// <summary>
		/// The display checkbox is not reset. Each change fires OnUpdate, so a Reset marks the form
		/// dirty. Setting cmbSampleType to 0 runs its handler, but index 0 leaves the frequency
		/// alone.
		/// </summary>
		public override void Clear()
		{
			atbParName.Text = null;
			txtCode.Text = null;
			txtHeader.Text = null;
			txtEHeader.Text = null;
			txtUnits.Text = null;
			nupdnDecimal.Value = decimal.Zero;
			txtFrequency.Text = null;
			txtMDL.Text = null;
			cmbEFrequency.SelectedIndex = 0;
			cmbESampleType.SelectedIndex = 0;
			cmbSampleType.SelectedIndex = 0;
		}

		private void LoadEFrequencyCombo()
		{
			cmbEFrequency.Items.Clear();
			cmbEFrequency.Items.AddRange(rptIxletec_4500.strEFrequency);
		}

		private void LoadESampleTypeCombo()
		{
			cmbESampleType.Items.Clear();
			cmbESampleType.Items.AddRange(rptIxletec_4500.strESample);
		}

		private void LoadSampleTypeCombo()
		{
			cmbSampleType.Items.Clear();
			cmbSampleType.Items.AddRange(rptIxletec_4500.strSample);
		}

		private void atbParName_OnButtonClick(object sender, EventArgs e)
		{
			// The facility directory, user name and location are passed through SqlSafe and joined
			// into the query text. ~AssocLoc counts this parameter's LP rows in the facility. Rows
			// are limited to parameters linked to the location and joined to the user's security
			// row for that facility.
			string text = (dataFacility.FacilityDir(_facName) ?? string.Empty).SqlSafe();
			dataParameter obj = new dataParameter(_facName)
			{
				SqlSuper = "SELECT t1.ParName, t1.Description, t1.Units, CAST(t1.ParDecimal AS INTEGER) AS ParDecimal, CAST(t1.Sort AS INTEGER) AS Sort, (SELECT COUNT(*) FROM LP WHERE '" + text + "' = FacDir AND t1.ParName = ParName) AS '~AssocLoc', t3.LPSetupDataDefault AS \"Security\" FROM \"Parameter\" AS t1 INNER JOIN LP AS t2 ON t2.ParName = t1.ParName INNER JOIN UserSecurity AS t3 ON t3.UserName = '" + ZendeLiaLicense.UserName.SqlSafe() + "' AND t3.FacDir = '" + text + "' WHERE t2.LocName = '" + _locName.SqlSafe() + "' AND t2.FacDir = t3.FacDir"
			};
			// The picker is opened with the current name. A null result means nothing was chosen,
			// and the fields stay unchanged.
			DataRow selectedItem = obj.GetSelectedItem(this, atbParName.Text);
			if (selectedItem != null)
			{
				txtEHeader.Text = selectedItem["Description"] as string;
				txtHeader.Text = selectedItem["Description"] as string;
				atbParName.Text = selectedItem["ParName"] as string;
				txtUnits.Text = selectedItem["Units"] as string;
				// The query casts ParDecimal to INTEGER, so the boxed value can be unboxed as int.
				nupdnDecimal.Value = (int)selectedItem["ParDecimal"];
			}
		}

		private void cmbSampleType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// On a user change, index 1 sets the frequency to "999" and index 3 sets it to "1".
			// Other indices keep the typed value.
			if (!IsLoadingData && cmbSampleType.SelectedIndex == 1)
			{
				txtFrequency.Text = "999";
			}
			else if (!IsLoadingData && cmbSampleType.SelectedIndex == 3)
			{
				txtFrequency.Text = "1";
			}
			OnUpdate(sender, e);
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			Clear();
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			// Only ever sets IsDirty; nothing in this form clears it.
			if (!base.IsLoadingData)
			{
				base.IsDirty = true;
			}
		}
	}
}
