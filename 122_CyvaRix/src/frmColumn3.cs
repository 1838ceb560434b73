/*
 * Edits the third report column's settings, stored under CyvaRix/Data/C3 of an XML report
 * document. LoadData reads the facility name, location name and NotEdmr flag, fills the controls
 * with IsLoadingData raised so those changes do not set IsDirty, and then shows either the EDMR or
 * the non-EDMR set of controls. UpdateData writes the controls back into existing nodes, writing
 * only the active mode's fields. Later edits go through OnUpdate and set IsDirty. The parameter
 * picker builds its query from the names captured by LoadData, so it depends on LoadData having
 * run first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;
using System.ComponentModel;
using System.Collections.Generic;

namespace CyvaRix {
	public partial class frmColumn3 : baseReportDialog {
		/// <summary>
		/// Set by LoadData from GeneralInformation and used by atbParName_OnButtonClick to scope
		/// the parameter query.
		/// </summary>
		private string _facName = "";
		private string _locName = "";
		/// <summary>
		/// Stays false until a NotEdmr node is read, and keeps its previous value on a later load
		/// that lacks the node.
		/// </summary>
		private bool _isEdmr;

		/// <summary>
		/// The combos are filled here, before LoadData assigns their SelectedIndex, because stored
		/// indexes are positions in these lists.
		/// </summary>
		public frmColumn3() {
			InitializeComponent();

			// Load combos
			LoadSampleTypeCombo();
			LoadESampleTypeCombo();
			LoadEFrequencyCombo();

			// Register events
			atbParName.TextChanged += new EventHandler(OnUpdate);
			txtCode.TextChanged += new EventHandler(OnUpdate);
			txtHeader.TextChanged += new EventHandler(OnUpdate);
			txtEHeader.TextChanged += new EventHandler(OnUpdate);
			txtUnits.TextChanged += new EventHandler(OnUpdate);
			nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
			// Sample type goes through its own handler, which may also fill the frequency before
			// calling OnUpdate.
			cmbSampleType.SelectedIndexChanged += new EventHandler(cmbSampleType_SelectedIndexChanged);
			cmbESampleType.SelectedIndexChanged += new EventHandler(OnUpdate);
			cmbEFrequency.SelectedIndexChanged += new EventHandler(OnUpdate);
			txtFrequency.TextChanged += new EventHandler(OnUpdate);
			txtMDL.TextChanged += new EventHandler(OnUpdate);
			chkbxDisplayColumn.CheckedChanged += new EventHandler(OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID) {
			lblColumn.Text = "Column 3";
			if (ReportSource != null) {
				// Stays raised until the loading block ends, so every TextChanged or
				// SelectedIndexChanged fired while filling controls leaves IsDirty unchanged.
				IsLoadingData = true;

				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FacName");
				if (node != null) {
					_facName = node.InnerText;
				}

				node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/LocName");
				if (node != null) {
					_locName = node.InnerText;
				}

				// is EDMR?
				node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/NotEdmr");
				if (node != null) {
					// A text of "0" gives EDMR mode; "1" or any other text gives the normal mode.
					_isEdmr = (string.Compare(node.InnerText, "0") == 0);
				}

				node = ReportSource.SelectSingleNode("CyvaRix/Data/C3");
				if (node != null) {
					chkbxDisplayColumn.Checked = (string.Compare(node.SelectNodeTextOrReportError("Display"), "1") == 0);
					atbParName.Text = node.SelectNodeTextOrReportError("ParName");
					txtCode.Text = node.SelectNodeTextOrReportError("Code");
					txtHeader.Text = node.SelectNodeTextOrReportError("Header");
					// Both header boxes receive the same Header text. Only one is visible, and
					// UpdateData writes Header back from the box of the active mode.
					txtEHeader.Text = node.SelectNodeTextOrReportError("Header");
					txtUnits.Text = node.SelectNodeTextOrReportError("Units");

					int nIndex;
					// A missing or non-numeric Decimal falls back to 0; a parsed value outside the
					// control's 0 to 10 range is brought to the nearest end.
					if (int.TryParse(node.SelectNodeTextOrReportError("Decimal"), out nIndex)) {
						nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, (decimal)nIndex));
					} else {
						nupdnDecimal.Value = 0;
					}

					txtFrequency.Text = node.SelectNodeTextOrReportError("Frequency");
					txtMDL.Text = node.SelectNodeTextOrReportError("MDL");

					if (int.TryParse(node.SelectNodeTextOrReportError("SampleType"), out nIndex)) {
						// A numeric value is used directly as the list position. Text that does
						// not parse selects the first entry.
						cmbSampleType.SelectedIndex = nIndex;
					} else {
						cmbSampleType.SelectedIndex = 0;
					}
					if (int.TryParse(node.SelectNodeTextOrReportError("eSampleType"), out nIndex)) {
						cmbESampleType.SelectedIndex = nIndex;
					} else {
						cmbESampleType.SelectedIndex = 0;
					}
					if (int.TryParse(node.SelectNodeTextOrReportError("eFrequency"), out nIndex)) {
						cmbEFrequency.SelectedIndex = nIndex;
					} else {
						cmbEFrequency.SelectedIndex = 0;
					}
				}
				IsLoadingData = false;
			}

			// Runs even when ReportSource is null, using the last known mode. Each pair shares a
			// location in the designer layout, so this swaps one control for its counterpart in
			// the same spot: the header boxes at (178,135), the sample type combos at (25,282),
			// and the frequency box and combo at (25,332).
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
		/// Changes the nodes in place and returns the same document. A missing child node is
		/// skipped, not created.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID) {
			if (ReportSource != null) {
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/C3");
				if (node != null) {
					XmlNode child = node.SelectSingleNode("Display");
					if (child != null) {
						child.InnerText = (chkbxDisplayColumn.Checked) ? "1" : "0";
					}
				
					child = node.SelectSingleNode("ParName");
					if (child != null) {
						child.InnerText = atbParName.Text;
					}

					child = node.SelectSingleNode("Code");
					if (child != null) {
						child.InnerText = txtCode.Text;
					}

					child = node.SelectSingleNode("Units");
					if (child != null) {
						child.InnerText = txtUnits.Text;
					}

					child = node.SelectSingleNode("Decimal");
					if (child != null) {
						child.InnerText = nupdnDecimal.Value.ToString();
					}

					// Fields that belong to the inactive mode are left as they are in the XML.
					if (_isEdmr) {
						child = node.SelectSingleNode("Header");
						if (child != null) {
							child.InnerText = txtEHeader.Text;
						}

						child = node.SelectSingleNode("MDL");
						if (child != null) {
							child.InnerText = txtMDL.Text;
						}

						child = node.SelectSingleNode("eSampleType");
						if (child != null) {
							// A SelectedIndex of -1, meaning no selection, is stored as "0".
							child.InnerText = (cmbESampleType.SelectedIndex < 0) ? "0" : cmbESampleType.SelectedIndex.ToString();
						}

						child = node.SelectSingleNode("eFrequency");
						if (child != null) {
							child.InnerText = (cmbEFrequency.SelectedIndex < 0) ? "0" : cmbEFrequency.SelectedIndex.ToString();
						}
					} else {
						child = node.SelectSingleNode("Header");
						if (child != null) {
							child.InnerText = txtHeader.Text;
						}

						child = node.SelectSingleNode("Frequency");
						if (child != null) {
							child.InnerText = txtFrequency.Text;
						}

						child = node.SelectSingleNode("SampleType");
						if (child != null) {
							child.InnerText = (cmbSampleType.SelectedIndex < 0) ? "0" : cmbSampleType.SelectedIndex.ToString();
						}
					}
				}
			}
			return ReportSource;
		}

		/// <summary>
		/// The display checkbox is not reset. Because the change events are registered, each reset
		/// marks the dialog dirty. Index 0 on cmbSampleType leaves the frequency text alone.
		/// </summary>
		public override void Clear() {
			atbParName.Text = null;
			txtCode.Text = null;
			txtHeader.Text = null;
			txtEHeader.Text = null;
			txtUnits.Text = null;
			nupdnDecimal.Value = 0;
			txtFrequency.Text = null;
			txtMDL.Text = null;
			cmbEFrequency.SelectedIndex = 0;
			cmbESampleType.SelectedIndex = 0;
			cmbSampleType.SelectedIndex = 0;
		}

		/// <summary>
		/// The items come from static arrays on rptIxletec_4500.
		/// </summary>
		private void LoadEFrequencyCombo() {
			cmbEFrequency.Items.Clear();
			cmbEFrequency.Items.AddRange(rptIxletec_4500.strEFrequency);
		}

		private void LoadESampleTypeCombo() {
			cmbESampleType.Items.Clear();
			cmbESampleType.Items.AddRange(rptIxletec_4500.strESample);
		}

		private void LoadSampleTypeCombo() {
			cmbSampleType.Items.Clear();
			cmbSampleType.Items.AddRange(rptIxletec_4500.strSample);
		}

		/// <summary>
		/// Lists the parameters linked to the current location in the facility's directory, joined
		/// with the current user's security row. ~AssocLoc counts LP rows for each parameter in
		/// that directory. Every quoted value is passed through SqlSafe.
		/// </summary>
		private void atbParName_OnButtonClick(object sender, EventArgs e) {
			string strFacDir = dataFacility.FacilityDir(_facName);
			dataParameter DataParameter = new dataParameter(_facName);
			DataParameter.SqlSuper = "SELECT " +
				"t1.ParName, t1.Description, t1.Units, CAST(t1.ParDecimal AS INTEGER) AS ParDecimal, " +
				"CAST(t1.Sort AS INTEGER) AS Sort, (SELECT COUNT(*) FROM LP WHERE '" + strFacDir.SqlSafe() + "' = FacDir AND t1.ParName = ParName) AS '~AssocLoc', " +
				"t3.LPSetupDataDefault AS \"Security\" FROM \"Parameter\" AS t1 INNER JOIN LP AS t2 " +
				"ON t2.ParName = t1.ParName INNER JOIN UserSecurity AS t3 ON t3.UserName = '" + ZendeLiaLicense.UserName.SqlSafe() + "' " +
				"AND t3.FacDir = '" + strFacDir.SqlSafe() + "' WHERE t2.LocName = '" + _locName.SqlSafe() + "' " +
				"AND t2.FacDir = t3.FacDir";
			// A null row leaves every field unchanged. Otherwise the Description fills both header
			// boxes.
			DataRow row = DataParameter.GetSelectedItem(this, atbParName.Text);
			if (row != null) {
				txtEHeader.Text = row["Description"] as string;
				txtHeader.Text = row["Description"] as string;
				atbParName.Text = row["ParName"] as string;
				txtUnits.Text = row["Units"] as string;
				// The query casts ParDecimal to INTEGER, so the value is unboxed as an int before
				// the conversion to decimal.
				nupdnDecimal.Value = (decimal)((int)row["ParDecimal"]);
			}
		}

		private void cmbSampleType_SelectedIndexChanged(object sender, EventArgs e) {
			// Choosing index 1 sets the frequency to "999" and index 3 sets it to "1". Both are
			// skipped while loading, so a stored Frequency survives LoadData.
			if (!IsLoadingData && cmbSampleType.SelectedIndex == 1) {
				txtFrequency.Text = "999";
			} else if (!IsLoadingData && cmbSampleType.SelectedIndex == 3) {
				txtFrequency.Text = "1";
			}
			OnUpdate(sender, e);
		}

		#region UI Events
		private void btnReset_Click(object sender, EventArgs e) {
			Clear();
		}

		/// <summary>
		/// The dirty flag is only ever raised here. Lowering it is left to other code.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e) {
			if (!IsLoadingData) {
				IsDirty = true;
			}
		}
		#endregion
	}
}
