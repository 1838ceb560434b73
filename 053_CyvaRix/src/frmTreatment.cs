/*
 * Edits the plant capacity and five Facility:Location:Parameter selections stored under
 * CyvaRix/Data/Reporting. In the XML each selection is three sibling elements ending in FacName,
 * LocName and ParName; LoadData combines the three into one read-only box through ZendeLia.FLP,
 * and UpdateData splits the box text on ':' to write the three back. The user changes a selection
 * through the box's button, which asks the base class GetFLP for a new pick. TextChanged on every
 * box sets the base IsDirty flag.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;


namespace CyvaRix
{
    public partial class frmTreatment : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Fills the Discharge page: the rated plant capacity plus five Facility:Location:Parameter
        /// picks, all stored under CyvaRix/Data/Reporting.
        /// </summary>
        public frmTreatment()
        {
            this.InitializeComponent();
			
			// Capacity and all five selection boxes share OnUpdate, so a typed capacity or a new
			// pick marks the page dirty; text set by LoadData or Clear raises the same event.
			txtCapacity.TextChanged += OnUpdate;
			atbTreatment.TextChanged += OnUpdate;
			atbFilterRun.TextChanged += OnUpdate;
			atbHeadLoss.TextChanged += OnUpdate;
			atbFilterRate.TextChanged += OnUpdate;
			atbWashWater.TextChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A null document leaves the controls untouched, as does a missing Reporting element
            // below.
            if (ReportSource == null)
                return;

            XmlNode basepointiwcReporting = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
            if (basepointiwcReporting != null)
            {
                // load them in the GUI controls.....
				txtCapacity.Text = XmlNodeEx.SelectNodeTextOrReportError(basepointiwcReporting, "Capacity");

				// The three names are read separately and joined by FLP; UpdateData assumes the
				// displayed text gives facility, location and parameter in that order, separated
				// by ':'.
				string facName = XmlNodeEx.SelectNodeTextOrReportError(basepointiwcReporting, "TreatmentFacName");
				string locName = XmlNodeEx.SelectNodeTextOrReportError(basepointiwcReporting, "TreatmentLocName");
				string parName = XmlNodeEx.SelectNodeTextOrReportError(basepointiwcReporting, "TreatmentParName");
				atbTreatment.Text = new ZendeLia.FLP(facName, locName, parName).ToString();

				// The same three-element pattern repeats for each selection, reusing the name
				// variables.
				facName = XmlNodeEx.SelectNodeTextOrReportError(basepointiwcReporting, "FilterRunFacName");
				locName = XmlNodeEx.SelectNodeTextOrReportError(basepointiwcReporting, "FilterRunLocName");
				parName = XmlNodeEx.SelectNodeTextOrReportError(basepointiwcReporting, "FilterRunParName");
				atbFilterRun.Text = new ZendeLia.FLP(facName, locName, parName).ToString();

				facName = XmlNodeEx.SelectNodeTextOrReportError(basepointiwcReporting, "HeadLossFacName");
				locName = XmlNodeEx.SelectNodeTextOrReportError(basepointiwcReporting, "HeadLossLocName");
				parName = XmlNodeEx.SelectNodeTextOrReportError(basepointiwcReporting, "HeadLossParName");
				atbHeadLoss.Text = new ZendeLia.FLP(facName, locName, parName).ToString();

				facName = XmlNodeEx.SelectNodeTextOrReportError(basepointiwcReporting, "FilterRateFacName");
				locName = XmlNodeEx.SelectNodeTextOrReportError(basepointiwcReporting, "FilterRateLocName");
				parName = XmlNodeEx.SelectNodeTextOrReportError(basepointiwcReporting, "FilterRateParName");
				atbFilterRate.Text = new ZendeLia.FLP(facName, locName, parName).ToString();

				facName = XmlNodeEx.SelectNodeTextOrReportError(basepointiwcReporting, "WashWaterFacName");
				locName = XmlNodeEx.SelectNodeTextOrReportError(basepointiwcReporting, "WashWaterLocName");
				parName = XmlNodeEx.SelectNodeTextOrReportError(basepointiwcReporting, "WashWaterParName");
				atbWashWater.Text = new ZendeLia.FLP(facName, locName, parName).ToString();
            }
		}

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // Null input is handed back as is, without reading the controls.
            if (ReportSource == null)
                return ReportSource;

            // Every write below is guarded by a null check, so a missing element is skipped and
            // never created, and that value is not saved.
            XmlNode baseOCLReporting = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
            if (baseOCLReporting != null)
            {
                // update fields in XML report
                XmlNode node = baseOCLReporting.SelectSingleNode("Capacity");
                if (node != null)
                    node.InnerText = txtCapacity.Text;

                // Split returns one piece per colon-separated part: 'Plant:Well 1:Flow' yields
                // ['Plant', 'Well 1', 'Flow'], while 'Plant' yields ['Plant'] and the location and
                // parameter elements get empty text. Split returns at least one element for any
                // string, so index 0 always exists and an empty box writes empty text to all
                // three; pieces after the third are not written.
                string[] fieldDesc = atbTreatment.Text.Split(':');
                node = baseOCLReporting.SelectSingleNode("TreatmentFacName");
                if (node != null)
                    node.InnerText = fieldDesc[0];
                node = baseOCLReporting.SelectSingleNode("TreatmentLocName");
                if (node != null)
                    node.InnerText = fieldDesc.Length > 1 ? fieldDesc[1] : "";
                node = baseOCLReporting.SelectSingleNode("TreatmentParName");
                if (node != null)
                    node.InnerText = fieldDesc.Length > 2 ? fieldDesc[2] : "";

                // Each remaining selection follows the Treatment block exactly, with its own
                // element prefix.
                fieldDesc = atbFilterRun.Text.Split(':');
                node = baseOCLReporting.SelectSingleNode("FilterRunFacName");
                if (node != null)
                    node.InnerText = fieldDesc[0];
                node = baseOCLReporting.SelectSingleNode("FilterRunLocName");
                if (node != null)
                    node.InnerText = fieldDesc.Length > 1 ? fieldDesc[1] : "";
                node = baseOCLReporting.SelectSingleNode("FilterRunParName");
                if (node != null)
                    node.InnerText = fieldDesc.Length > 2 ? fieldDesc[2] : "";

                fieldDesc = atbHeadLoss.Text.Split(':');
                node = baseOCLReporting.SelectSingleNode("HeadLossFacName");
                if (node != null)
                    node.InnerText = fieldDesc[0];
                node = baseOCLReporting.SelectSingleNode("HeadLossLocName");
                if (node != null)
                    node.InnerText = fieldDesc.Length > 1 ? fieldDesc[1] : "";
                node = baseOCLReporting.SelectSingleNode("HeadLossParName");
                if (node != null)
                    node.InnerText = fieldDesc.Length > 2 ? fieldDesc[2] : "";

                fieldDesc = atbFilterRate.Text.Split(':');
                node = baseOCLReporting.SelectSingleNode("FilterRateFacName");
                if (node != null)
                    node.InnerText = fieldDesc[0];
                node = baseOCLReporting.SelectSingleNode("FilterRateLocName");
                if (node != null)
                    node.InnerText = fieldDesc.Length > 1 ? fieldDesc[1] : "";
                node = baseOCLReporting.SelectSingleNode("FilterRateParName");
                if (node != null)
                    node.InnerText = fieldDesc.Length > 2 ? fieldDesc[2] : "";

                fieldDesc = atbWashWater.Text.Split(':');
                node = baseOCLReporting.SelectSingleNode("WashWaterFacName");
                if (node != null)
                    node.InnerText = fieldDesc[0];
                node = baseOCLReporting.SelectSingleNode("WashWaterLocName");
                if (node != null)
                    node.InnerText = fieldDesc.Length > 1 ? fieldDesc[1] : "";
                node = baseOCLReporting.SelectSingleNode("WashWaterParName");
                if (node != null)
                    node.InnerText = fieldDesc.Length > 2 ? fieldDesc[2] : "";
            }

            // The same document instance is returned, edited in place.
            return ReportSource;
        }

        public override void Clear()
        {
            txtCapacity.Text = null;
            atbTreatment.Text = null;
            atbFilterRun.Text = null;
            atbHeadLoss.Text = null;
            atbFilterRate.Text = null;
            atbWashWater.Text = null;
        }

        /// <summary>
        /// The sender is the selection box whose button was clicked; its current text is parsed
        /// into an FLP and passed to GetFLP as the starting choice. A null result leaves the text
        /// unchanged; otherwise the new pick's ToString replaces it, which raises TextChanged and
        /// marks the page dirty.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            ZendeLia.FLP flp = base.GetFLP(new ZendeLia.FLP(((ZendeLia.ZendeLiaTextBox)sender).Text));
            if (flp != null)
            {
                ((ZendeLia.ZendeLiaTextBox)sender).Text = flp.ToString();
            }
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // IsDirty lives in the base dialog; this handler only ever sets it to true.
            base.IsDirty = true;
        }
    }
}
