using System;
using System.Linq;
using System.Windows.Forms;

namespace CyvaRix {
	public partial class frmCol7 : ZendeLia.baseReportDialog {

		/// <summary>
		/// Holds the facility, location and parameter choice that UpdateData writes back, so it
		/// must stay in step with the text box.
		/// </summary>
		private ZendeLia.FLP _flp = new ZendeLia.FLP();

		public frmCol7() {
			InitializeComponent();

			// assign updated handler
			atbLocationParameter.TextChanged += OnUpdate;
			nupdnDecimal.ValueChanged += OnUpdate;

		}

		public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID) {
			if (ReportSource is not null) {
				// Setting the controls below raises TextChanged and ValueChanged; while this flag
				// is set, OnUpdate leaves IsDirty alone, so loading a report does not count as an
				// edit.
				IsLoadingData = true;

				// the update info label
				lblColumn.Text = "Turbidity (NTU), Finished";

				System.Xml.XmlNode xChildNode = null;

				// assign values from document
				// parameter data
				xChildNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column7");
				if (xChildNode is not null) {

					// Builds the choice from the saved names only; the decimal count is read on
					// its own below.
					_flp = new ZendeLia.FLP(
						ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xChildNode, "FacName"),
						ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xChildNode, "LocName"),
						ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xChildNode, "ParName")
						);

					// update UI
					atbLocationParameter.Text = _flp.ToString();

					// decimals node
					if (int.TryParse(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xChildNode, "Decimal"), out int itemp)) {
						// NumericUpDown throws if the value lies outside its range of 0 to 10, so
						// a saved value such as 12 is held to that range here.
						nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, itemp));
					} else {
						// A missing or non-numeric Decimal falls back to 0 decimals.
						nupdnDecimal.Value = 0;
					}

				}

				IsLoadingData = false;
			}

		}

		public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID) {
			// updates all column data to ReportSource object

			if (ReportSource is not null) {

				System.Xml.XmlNode xChildNode = null;
				System.Xml.XmlNode xTemp = null;

				// parameter data
				xChildNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column7");
				if (xChildNode is not null) {
					// FacName
					System.Xml.XmlNode FacName = xChildNode.SelectSingleNode("FacName");
					// LocName
					System.Xml.XmlNode LocName = xChildNode.SelectSingleNode("LocName");
					// ParName
					System.Xml.XmlNode ParName = xChildNode.SelectSingleNode("ParName");

					// verify all three args exist
					if (FacName is not null && LocName is not null && ParName is not null) {
						// Names are written only when all three nodes already exist; no nodes are
						// created, so a partial Column7 keeps its old names.
						FacName.InnerText = _flp.FacName;
						LocName.InnerText = _flp.LocName;
						ParName.InnerText = _flp.ParName;
					}


					// decimals node
					xTemp = xChildNode.SelectSingleNode("Decimal");
					if (xTemp is not null) {
						// Writes the count as plain digits, e.g. "2", which LoadData parses back
						// with int.TryParse.
						xTemp.InnerText = nupdnDecimal.Value.ToString();
					}

				}

			}

			return ReportSource;
		}

		/// <summary>
		/// Runs outside loading, so the reset text and value fire OnUpdate and mark the panel
		/// dirty.
		/// </summary>
		public override void Clear() {

			// reset UI
			_flp = new ZendeLia.FLP();
			atbLocationParameter.Text = null;
			nupdnDecimal.Value = 0;

		}

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e) {
			ZendeLia.FLP flp = GetFLP(_flp);
			// Null means the picker was left without a choice, so the current selection stays.
			if (flp is not null) {
				_flp = flp;
				// update UI
				atbLocationParameter.Text = _flp.ToString();
				// The picked parameter brings its own decimal count, replacing whatever the user
				// set before.
				nupdnDecimal.Value = flp.Decimal;
			}
		}

		private void btnReset_Click(object sender, EventArgs e) {

			Clear();

		}

		private void OnUpdate(object sender, EventArgs e) {
			// set state to dirty, if not loading data

			if (!IsLoadingData) {
				IsDirty = true;
			}

		}

	}

}
