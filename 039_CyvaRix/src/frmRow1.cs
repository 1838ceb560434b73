/*
 * Binds the first influent row section of the report XML to this dialog page and marks the page
 * dirty when the user edits it. LoadData copies Section1 values and the read-only
 * GeneralProperties display values into the controls while IsLoadingData is set, so the change
 * handlers wired in the constructor do not flag those assignments. UpdateData writes the editable
 * values back into Section1 of the same document. The selection held in _flp, not the text box
 * text, is what gets saved.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmRow1 : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Current facility, location and parameter selection; UpdateData saves its three names,
        /// and atbFacLocPar only shows its text form.
        /// </summary>
        private FLP _flp = new FLP();
        public frmRow1() {
            InitializeComponent();

            // Every editable control reports changes to OnUpdate, which turns a user edit into
            // IsDirty.
            atbFacLocPar.TextChanged += new EventHandler(OnUpdate);
            this.txtName.TextChanged += new EventHandler(OnUpdate);
            this.rbAdds.CheckedChanged += new EventHandler(OnUpdate);
            this.rbSubtracts.CheckedChanged += new EventHandler(OnUpdate);
            this.chkbxCalcLoading.CheckedChanged += new EventHandler(OnUpdate);
            this.chkbxCalcIncrease.CheckedChanged += new EventHandler(OnUpdate);
            this.chkbxCalcMultiplier.CheckedChanged += new EventHandler(OnUpdate);
        }

		public override void LoadData(XmlDocument ReportSource, int ItemID) {
            if (ReportSource != null) {
				IsLoadingData = true;

                XmlNode nodeSection = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section1");
                if (nodeSection != null) {
					string strFac = nodeSection.SelectNodeTextOrReportError("FacName");
					string strLoc = nodeSection.SelectNodeTextOrReportError("LocName");
					string strPar = nodeSection.SelectNodeTextOrReportError("ParName");
					_flp = new FLP(strFac, strLoc, strPar);
					atbFacLocPar.Text = _flp.ToString();
					txtName.Text = nodeSection.SelectNodeTextOrReportError("Header");
					string strAdds = nodeSection.SelectNodeTextOrReportError("Adds");
					int _intAdds = 1;
					// int.TryParse yields 0 for missing or non-numeric text, so only an exact "1"
					// selects Adds; for example, "0" or "" checks Subtracts.
					int.TryParse(strAdds, out _intAdds);
					rbAdds.Checked = _intAdds == 1;
					rbSubtracts.Checked = !(_intAdds == 1);
					// The same variable is reused for each flag, and each flag is checked only
					// when its text parses to 1.
					int.TryParse(nodeSection.SelectNodeTextOrReportError("CalcLoading"),
							out _intAdds);
					chkbxCalcLoading.Checked = _intAdds == 1;
					int.TryParse(nodeSection.SelectNodeTextOrReportError("CalcIncrease"),
							out _intAdds);
					chkbxCalcIncrease.Checked = _intAdds == 1;
					int.TryParse(nodeSection.SelectNodeTextOrReportError("CalcMultiplier"),
							out _intAdds);
					chkbxCalcMultiplier.Checked = _intAdds == 1;

					nodeSection = ReportSource.SelectSingleNode(
							"CyvaRix/Data/GeneralProperties");
					if (nodeSection != null) {
						// Unit codes: "0" gives kg/day, "1" gives g/day, and any other value,
						// including an empty one, shows lbs/day.
						switch (nodeSection.SelectNodeTextOrReportError("LoadingUnits")) {
						case "0" :
							txtCalcLoading.Text = "kg/day";
							break;
						case "1" :
							txtCalcLoading.Text = "g/day";
							break;
						default :
							txtCalcLoading.Text = "lbs/day";
							break;
						}
						switch (nodeSection.SelectNodeTextOrReportError(
								"CalcIncreasesUsing")) 
						{
						case "1" :
							txtCalcIncrease.Text = "First and last week";
							break;
						case "2" :
							txtCalcIncrease.Text = "Month averages";
							break;
						default :
							txtCalcIncrease.Text = "First and last value";
							break;
						}
						// The multiplier text is shown exactly as stored, without parsing.
						txtCalcMultiplier.Text = nodeSection.SelectNodeTextOrReportError(
								"Multiplier");
					}
				}
				// This is reached even when Section1 is absent, so later edits are tracked again.
				IsLoadingData = false;
			}
		}

		/// <summary>
		/// Changes the given document in place and returns that same instance. Only nodes that
		/// already exist are overwritten, and the read-only unit, increase-method and multiplier
		/// displays are never written back.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID) {
            if (ReportSource != null) {
                XmlNode nodeSection = ReportSource.SelectSingleNode(
						"CyvaRix/Data/Sections/Section1");  	
				if (nodeSection != null) {
					XmlNode node = nodeSection.SelectSingleNode("Header");
					if (node != null) {
						node.InnerText = txtName.Text;
					}
					node = nodeSection.SelectSingleNode("FacName");
					if (node != null) {
						node.InnerText = _flp.FacName;
					}
					node = nodeSection.SelectSingleNode("LocName");
					if (node != null) {
						node.InnerText = _flp.LocName;
					}
					node = nodeSection.SelectSingleNode("ParName");
					if (node != null) {
						node.InnerText = _flp.ParName;
					}
					node = nodeSection.SelectSingleNode("Adds");
					if (node != null) {
						// Stored as "1" or "0", the format LoadData reads back.
						node.InnerText = rbAdds.Checked ? "1" : "0";
					}
					node = nodeSection.SelectSingleNode("CalcLoading");
					if (node != null) {
						node.InnerText = chkbxCalcLoading.Checked ? "1" : "0";
					}
					node = nodeSection.SelectSingleNode("CalcIncrease");
					if (node != null) {
						node.InnerText = chkbxCalcIncrease.Checked ? "1" : "0";
					}
					node = nodeSection.SelectSingleNode("CalcMultiplier");
					if (node != null) {
						node.InnerText = chkbxCalcMultiplier.Checked ? "1" : "0";
					}
				}
			}
            return ReportSource;
		}

		/// <summary>
		/// These assignments raise the wired change events, so OnUpdate sets IsDirty unless
		/// IsLoadingData is already set.
		/// </summary>
		public override void Clear() {
			_flp = new ZendeLia.FLP();
			atbFacLocPar.Text = null;
			txtName.Text = null;
			rbAdds.Checked = false;
			rbSubtracts.Checked = false;
			chkbxCalcLoading.Checked = false;
			chkbxCalcIncrease.Checked = false;
			chkbxCalcMultiplier.Checked = false;
			txtCalcLoading.Text = null;
			txtCalcIncrease.Text = null;
			txtCalcMultiplier.Text = null;
		}

		private void atbFacLocPar_OnButtonClick(object sender, EventArgs e) {
			// A null result keeps the previous selection; otherwise the new text raises
			// TextChanged and marks the page dirty.
			FLP flp = GetFLP(_flp);
			if (!ReferenceEquals(flp, null)) {
				_flp = flp;
				atbFacLocPar.Text = _flp.ToString();
			}
		}

		private void OnUpdate(object sender, EventArgs e) {
            if (!IsLoadingData) {
                IsDirty = true;
            }
        }
    }
}
