/*
 * Edits the report's first data column. LoadData copies the CyvaRix/Data/C1 children into the
 * controls, UpdateData writes the controls back into those same nodes, and Clear resets them. The
 * NotEdmr value read during LoadData chooses which of two control sets is shown, and UpdateData
 * uses that same flag to decide which C1 children it writes. Every edit goes through OnUpdate,
 * which marks the dialog dirty only while IsLoadingData is false, so filling the controls from the
 * document does not count as a change. The parameter button fills the name, header, units and
 * decimals from a query of the facility's parameters for the current location.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
	public partial class frmColumn1 : baseReportDialog
	{
		#region Data Members
		/// <summary>
		/// True when the report's NotEdmr text is exactly "0". It stays false if that node is
		/// absent, and it keeps its previous value across loads where the node is missing.
		/// </summary>
		private bool _isEdmr;
		/// <summary>
		/// Facility and location names are read in LoadData and used only by the parameter lookup.
		/// Both stay empty until a document with GeneralInformation is loaded.
		/// </summary>
		private string _facName = "";
		private string _locName = "";
		#endregion

		public frmColumn1()
		{
			InitializeComponent();

			#region Initialize Combo Box
			// The combos are filled before any change handler is attached below.
			LoadSampleTypeCombo();
			LoadESampleTypeCombo();
			LoadEFrequencyCombo();
			#endregion

			#region Assign Change Event Methods
			atbParName.TextChanged += OnUpdate;
			txtCode.TextChanged += OnUpdate;
			txtHeader.TextChanged += OnUpdate;
			txtEHeader.TextChanged += OnUpdate;
			txtUnits.TextChanged += OnUpdate;
			nupdnDecimal.ValueChanged += OnUpdate;
			// The sample type combo has its own handler, which may also fill in a default
			// frequency before marking the form dirty.
			cmbSampleType.SelectedIndexChanged += cmbSampleType_SelectedIndexChanged;
			cmbESampleType.SelectedIndexChanged += OnUpdate;
			cmbEFrequency.SelectedIndexChanged += OnUpdate;
			txtFrequency.TextChanged += OnUpdate;
			txtMDL.TextChanged += OnUpdate;
			chkbxDisplayColumn.CheckedChanged += OnUpdate;
			#endregion
		}

		#region Load/Update/Clear Methods
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			// This is set before the null check, so the label is correct even when no document is
			// passed.
			lblColumn.Text = "Column 1";
			if (ReportSource != null)
			{
				// Raised so that the assignments below neither mark the form dirty nor trigger the
				// sample type's frequency defaults.
				IsLoadingData = true;
				XmlNode node;
				#region Get Facility Name
				node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FacName");
				if (node != null)
				{
					_facName = node.InnerText;
				}
				#endregion

				#region Get Location Name
				node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/LocName");
				if (node != null)
				{
					_locName = node.InnerText;
				}
				#endregion

				#region Is EDMR?
				node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/NotEdmr");
				if (node != null)
				{
					// Any other text, such as "1" or an empty string, selects the non-electronic
					// layout.
					_isEdmr = string.Compare(node.InnerText, "0") == 0;
				}
				#endregion

				node = ReportSource.SelectSingleNode("CyvaRix/Data/C1");
				if (node != null)
				{
					// Only the exact text "1" checks the box; "0", "true" or empty text leave it
					// unchecked.
					chkbxDisplayColumn.Checked = string.Compare(node.SelectNodeTextOrReportError("Display"), "1") == 0;
					atbParName.Text = node.SelectNodeTextOrReportError("ParName");
					txtCode.Text = node.SelectNodeTextOrReportError("Code");
					// Both header boxes get the same stored Header text, because only one of them
					// is shown and saved, depending on _isEdmr.
					txtHeader.Text = node.SelectNodeTextOrReportError("Header");
					txtEHeader.Text = node.SelectNodeTextOrReportError("Header");
					txtUnits.Text = node.SelectNodeTextOrReportError("Units");
					int value;
					if (int.TryParse(node.SelectNodeTextOrReportError("Decimal"), out value))
					{
						// NumericUpDown throws if the value is outside 0 to 10, so a stored
						// Decimal above 10 or below 0 is brought to the nearest end.
						nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, (decimal)value));
					}
					else
					{
						// A missing or non-numeric Decimal is shown as 0.
						nupdnDecimal.Value = 0;
					}
					txtFrequency.Text = node.SelectNodeTextOrReportError("Frequency");
					txtMDL.Text = node.SelectNodeTextOrReportError("MDL");
					if (int.TryParse(node.SelectNodeTextOrReportError("SampleType"), out value))
					{
						// Assigning an index outside the combo's item range throws, so the stored
						// value must stay within the list loaded from rptIxletec_4500.
						cmbSampleType.SelectedIndex = value;
					}
					else
					{
						cmbSampleType.SelectedIndex = 0;
					}
					if (int.TryParse(node.SelectNodeTextOrReportError("eSampleType"), out value))
					{
						cmbESampleType.SelectedIndex = value;
					}
					else
					{
						cmbESampleType.SelectedIndex = 0;
					}
					if (int.TryParse(node.SelectNodeTextOrReportError("eFrequency"), out value))
					{
						cmbEFrequency.SelectedIndex = value;
					}
					else
					{
						cmbEFrequency.SelectedIndex = 0;
					}
				}
				IsLoadingData = false;
			}
			// Visibility is applied even with a null document, using the _isEdmr value from the
			// last load. Electronic mode shows the two-line header, the EDMR combos and MDL. The
			// other mode shows the three-line header, the display checkbox, the sample type combo
			// and the free-text frequency.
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

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Only child nodes that already exist under C1 are overwritten; a missing child is
				// skipped, not created.
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/C1");
				if (node != null)
				{
					XmlNode childNode = node.SelectSingleNode("Display");
					if (childNode != null)
					{
						childNode.InnerText = chkbxDisplayColumn.Checked ? "1" : "0";
					}
					childNode = node.SelectSingleNode("ParName");
					if (childNode != null)
					{
						childNode.InnerText = atbParName.Text;
					}
					childNode = node.SelectSingleNode("Code");
					if (childNode != null)
					{
						childNode.InnerText = txtCode.Text;
					}
					childNode = node.SelectSingleNode("Units");
					if (childNode != null)
					{
						childNode.InnerText = txtUnits.Text;
					}
					childNode = node.SelectSingleNode("Decimal");
					if (childNode != null)
					{
						childNode.InnerText = nupdnDecimal.Value.ToString();
					}
					// The fields shared by both modes are written above. Here only the fields of
					// the visible layout are saved, so in electronic mode, for example, the stored
					// Frequency and SampleType keep their old values.
					if (_isEdmr)
					{
						childNode = node.SelectSingleNode("Header");
						if (childNode != null)
						{
							childNode.InnerText = txtEHeader.Text;
						}
						childNode = node.SelectSingleNode("MDL");
						if (childNode != null)
						{
							childNode.InnerText = txtMDL.Text;
						}
						childNode = node.SelectSingleNode("eSampleType");
						if (childNode != null)
						{
							// A combo with no selection reports -1, which is saved as "0" so that
							// LoadData can read it back as a valid index.
							childNode.InnerText = cmbESampleType.SelectedIndex < 0 ? "0" : cmbESampleType.SelectedIndex.ToString();
						}
						childNode = node.SelectSingleNode("eFrequency");
						if (childNode != null)
						{
							childNode.InnerText = cmbEFrequency.SelectedIndex < 0 ? "0" : cmbEFrequency.SelectedIndex.ToString();
						}
					}
					else
					{
						childNode = node.SelectSingleNode("Header");
						if (childNode != null)
						{
							childNode.InnerText = txtHeader.Text;
						}
						childNode = node.SelectSingleNode("Frequency");
						if (childNode != null)
						{
							childNode.InnerText = txtFrequency.Text;
						}
						childNode = node.SelectSingleNode("SampleType");
						if (childNode != null)
						{
							childNode.InnerText = cmbSampleType.SelectedIndex < 0 ? "0" : cmbSampleType.SelectedIndex.ToString();
						}
					}
				}
			}
			// The same document instance is returned after being changed in place.
			return ReportSource;
		}
		public override void Clear()
		{
			// With IsLoadingData false, each reset fires OnUpdate and marks the form dirty. The
			// display checkbox is not reset by this method.
			atbParName.Text = null;
			txtCode.Text = null;
			txtHeader.Text = null;
			txtEHeader.Text = null;
			txtUnits.Text = null;
			nupdnDecimal.Value = 0;
			txtFrequency.Text = null;
			txtMDL.Text = null;
			// Setting index 0 throws if the combo has no items, so the rptIxletec_4500 arrays must
			// not be empty.
			cmbEFrequency.SelectedIndex = 0;
			cmbESampleType.SelectedIndex = 0;
			// Index 0 is neither 1 nor 3, so resetting the sample type does not overwrite the
			// frequency that was just cleared.
			cmbSampleType.SelectedIndex = 0;
		}
		#endregion

		#region Combo Box Methods
		/// <summary>
		/// Loads the EDMR Frequency Combo Box
		/// </summary>
		private void LoadEFrequencyCombo()
		{
			cmbEFrequency.Items.Clear();
			// Items come from the shared arrays on rptIxletec_4500, so the saved indices refer to
			// positions in those arrays.
			cmbEFrequency.Items.AddRange(rptIxletec_4500.strEFrequency);
		}

		/// <summary>
		/// Loads the EDMR Sample Type Combo Box
		/// </summary>
		private void LoadESampleTypeCombo()
		{
			cmbESampleType.Items.Clear();
			cmbESampleType.Items.AddRange(rptIxletec_4500.strESample);
		}

		/// <summary>
		///  Loads the Sample Type Combo Box
		/// </summary>
		private void LoadSampleTypeCombo()
		{
			cmbSampleType.Items.Clear();
			cmbSampleType.Items.AddRange(rptIxletec_4500.strSample);
		}
		#endregion

		#region Event Handlers
		private void atbParName_OnButtonClick(object sender, EventArgs e)
		{
			// A null facility directory or location name becomes an empty string before SqlSafe,
			// and every value placed into the query passes through SqlSafe.
			string facDir = dataFacility.FacilityDir(_facName);
			string safeFacDir = (facDir ?? "").SqlSafe();
			string safeLocName = (_locName ?? "").SqlSafe();
			dataParameter parameterObject = new dataParameter(_facName);
			// The query lists parameters joined to this location's LP rows for the facility, and
			// only where the current user has a UserSecurity row for that facility. Each row also
			// carries the count of LP rows for that parameter and the user's LPSetupDataDefault
			// value.
			parameterObject.SqlSuper = 
				"SELECT t1.ParName," +
						" t1.Description," +
						" t1.Units," +
						" CAST(t1.ParDecimal AS INTEGER) AS ParDecimal," +
						" CAST(t1.Sort AS INTEGER) AS Sort," +
						" (SELECT COUNT(*) FROM LP WHERE '" + safeFacDir + "' = FacDir AND t1.ParName = ParName) AS '~AssocLoc'," +
						" t3.LPSetupDataDefault AS \"Security\"" +
				" FROM \"Parameter\" AS t1" +
				" INNER JOIN LP AS t2" +
				" ON t2.ParName = t1.ParName" +
				" INNER JOIN UserSecurity AS t3" +
				" ON t3.UserName = '" + ZendeLiaLicense.UserName.SqlSafe() + "'" +
				" AND t3.FacDir = '" + safeFacDir + "'" +
				" WHERE t2.LocName = '" + safeLocName + "'" +
				" AND t2.FacDir = t3.FacDir";

			// The current parameter name is passed to the picker. A null row means the user made
			// no selection, and the controls are left unchanged.
			DataRow drItemSelected = parameterObject.GetSelectedItem(this, new object[] { atbParName.Text });

			//if user selected an item (DataRow is not null)
			if (drItemSelected != null)
			{
				// The description fills both header boxes, so the header is correct whichever mode
				// is saved later.
				txtEHeader.Text = drItemSelected["Description"] as string;
				txtHeader.Text = drItemSelected["Description"] as string;
				atbParName.Text = drItemSelected["ParName"] as string;
				txtUnits.Text = drItemSelected["Units"] as string;
				nupdnDecimal.Value = (int)drItemSelected["ParDecimal"];
			}
		}
		/// <summary>
		/// The frequency defaults are applied only when not loading: index 1 sets "999" and index 3
		/// sets "1", so a stored frequency is never replaced during LoadData.
		/// </summary>
		private void cmbSampleType_SelectedIndexChanged(object sender, EventArgs e)
		{
			//If sample type is "Grab"
			if (!IsLoadingData && cmbSampleType.SelectedIndex == 1)
			{
				txtFrequency.Text = "999";
			}
			//if sample type is "Composite"
			else if (!IsLoadingData && cmbSampleType.SelectedIndex == 3)
			{
				txtFrequency.Text = "1";
			}
			// Called for every index change, so choosing any sample type outside loading marks the
			// form dirty.
			OnUpdate(sender, e);
		}
		private void btnReset_Click(object sender, EventArgs e)
		{
			// Clear marks the form dirty through the controls' change events.
			Clear();
		}
		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
			{
				// IsDirty is only ever set here, never cleared; the flag and IsLoadingData come
				// from baseReportDialog.
				IsDirty = true;
			}
		}
		#endregion
	}
}
