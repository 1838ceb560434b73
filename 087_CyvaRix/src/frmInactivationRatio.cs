/*
 * Edits the single InactivationRatio selection under CyvaRix/Data/SummaryParameters. LoadData
 * turns that node's FacName, LocName and ParName into an FLP and shows it in a read-only box.
 * UpdateData parses the box text back into the same three children. The box's button, wired in the
 * designer, lets GetFLP replace the selection, and edits made after loading set IsDirty through
 * OnUpdate.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmInactivationRatio : baseReportDialog
    {
        public frmInactivationRatio()
        {
            InitializeComponent();

            atbInactivationRatio.TextChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // The assignment below raises TextChanged; this flag keeps that from counting as
                // an edit.
                IsLoadingData = true;

                XmlNode ReportParameters = ReportSource.SelectSingleNode(@"CyvaRix/Data/SummaryParameters");
                if (ReportParameters != null)
                {
                    XmlNode Parameter = ReportParameters.SelectSingleNode(@"InactivationRatio");
                    if (Parameter != null)
                    {
                        string FacilityName = Parameter.SelectNodeTextOrReportError("FacName");
                        string LocationName = Parameter.SelectNodeTextOrReportError("LocName");
                        string ParameterName = Parameter.SelectNodeTextOrReportError("ParName");
                        FLP FLP = new FLP(FacilityName, LocationName, ParameterName);
                        atbInactivationRatio.Text = FLP.ToString();
                    }
                }

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Modifies the document in place and returns it. Missing children are skipped rather than
        /// created, so a node without ParName gets only FacName and LocName.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode ReportParameters = ReportSource.SelectSingleNode(@"CyvaRix/Data/SummaryParameters");
                if (ReportParameters != null)
                {
                    XmlNode Parameter = ReportParameters.SelectSingleNode("InactivationRatio");
                    if (Parameter != null)
                    {
                        var LocationParameter = new FLP(atbInactivationRatio.Text);

                        XmlNode Child = Parameter.SelectSingleNode(@"FacName");
                        if (Child != null) Child.InnerText = LocationParameter.FacName;
                        Child = Parameter.SelectSingleNode("LocName");
                        if (Child != null) Child.InnerText = LocationParameter.LocName;
                        Child = Parameter.SelectSingleNode("ParName");
                        if (Child != null) Child.InnerText = LocationParameter.ParName;
                    }
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            // Raises TextChanged when the box held text, so Reset leaves the dialog dirty.
            atbInactivationRatio.Text = "";
        }

        private void atbInactivationRatio_OnButtonClick(object sender, EventArgs e)
        {
            // The current selection is passed in as the starting point; a null result keeps the
            // existing text.
            var flp = GetFLP(new FLP(atbInactivationRatio.Text));
            if (flp != null)
            {
                atbInactivationRatio.Text = flp.ToString();
            }
        }
        
        private void OnUpdate(object sender, EventArgs e)
        {
            // This handler only ever sets IsDirty; a load in progress is the one case that keeps
            // it from being set.
            if (!IsLoadingData) IsDirty = true;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }
    }
}
