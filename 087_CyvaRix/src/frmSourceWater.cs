/*
 * Edits two raw water selections, fecal coliform density and turbidity, kept as the
 * RawWaterFecalDensity and RawWaterTurbidity nodes under CyvaRix/Data/SummaryParameters. LoadData
 * converts each node's FacName, LocName and ParName into an FLP shown in a read-only box.
 * UpdateData parses each box back into an FLP and writes the three parts into the same node. Each
 * box has its own button handler, wired in the designer, that asks GetFLP for a replacement, and
 * any text change outside LoadData marks the dialog dirty.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmSourceWater : baseReportDialog
    {
        public frmSourceWater()
        {
            InitializeComponent();

            atbFecalColiformDensity.TextChanged += new EventHandler(OnUpdate);
            atbRawWaterTurbidity.TextChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // The assignments below raise TextChanged; while this flag is set, OnUpdate leaves
                // IsDirty alone.
                IsLoadingData = true;

                XmlNode ReportParameters = ReportSource.SelectSingleNode(@"CyvaRix/Data/SummaryParameters");
                if (ReportParameters != null)
                {
                    // Node and box names differ here: RawWaterFecalDensity feeds
                    // atbFecalColiformDensity.
                    XmlNode Parameter = ReportParameters.SelectSingleNode(@"RawWaterFecalDensity");
                    if (Parameter != null)
                    {
                        string FacilityName = Parameter.SelectNodeTextOrReportError("FacName");
                        string LocationName = Parameter.SelectNodeTextOrReportError("LocName");
                        string ParameterName = Parameter.SelectNodeTextOrReportError("ParName");
                        FLP FLP = new FLP(FacilityName, LocationName, ParameterName);
                        atbFecalColiformDensity.Text = FLP.ToString();
                    }

                    // Each node is checked for null on its own, so a missing one leaves only its
                    // own box unchanged.
                    Parameter = ReportParameters.SelectSingleNode(@"RawWaterTurbidity");
                    if (Parameter != null)
                    {
                        string FacilityName = Parameter.SelectNodeTextOrReportError("FacName");
                        string LocationName = Parameter.SelectNodeTextOrReportError("LocName");
                        string ParameterName = Parameter.SelectNodeTextOrReportError("ParName");
                        FLP FLP = new FLP(FacilityName, LocationName, ParameterName);
                        atbRawWaterTurbidity.Text = FLP.ToString();
                    }
                }

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Updates the nodes in place and returns the same document; children that do not exist are
        /// skipped, not added. For example, a RawWaterTurbidity node with only a FacName child
        /// receives just the facility part of the parsed box text.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode ReportParameters = ReportSource.SelectSingleNode(@"CyvaRix/Data/SummaryParameters");
                if (ReportParameters != null)
                {
                    XmlNode Parameter = ReportParameters.SelectSingleNode("RawWaterFecalDensity");
                    if (Parameter != null)
                    {
                        var LocationParameter = new FLP(atbFecalColiformDensity.Text);

                        XmlNode Child = Parameter.SelectSingleNode(@"FacName");
                        if (Child != null) Child.InnerText = LocationParameter.FacName;
                        Child = Parameter.SelectSingleNode("LocName");
                        if (Child != null) Child.InnerText = LocationParameter.LocName;
                        Child = Parameter.SelectSingleNode("ParName");
                        if (Child != null) Child.InnerText = LocationParameter.ParName;
                    }

                    Parameter = ReportParameters.SelectSingleNode("RawWaterTurbidity");
                    if (Parameter != null)
                    {
                        var LocationParameter = new FLP(atbRawWaterTurbidity.Text);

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
            // Setting null on a Windows Forms text box leaves it empty, like the empty string the
            // other dialogs use. It raises TextChanged if the box held text, so IsDirty gets set.
            atbFecalColiformDensity.Text = null;
            atbRawWaterTurbidity.Text = null;
        }

        private void atbFecalColiformDensity_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP is seeded with the current selection; when it returns null, the box keeps its
            // text.
            var flp = GetFLP(new FLP(atbFecalColiformDensity.Text));
            if (flp != null)
            {
                atbFecalColiformDensity.Text = flp.ToString();
            }
        }

        /// <summary>
        /// The handler name differs from the box name; the designer wires it to
        /// atbRawWaterTurbidity.
        /// </summary>
        private void atbRawTurbidity_OnButtonClick(object sender, EventArgs e)
        {
            var flp = GetFLP(new FLP(atbRawWaterTurbidity.Text));
            if (flp != null)
            {
                atbRawWaterTurbidity.Text = flp.ToString();
            }
        }
        
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData) IsDirty = true;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Only the boxes are emptied; the XML changes when UpdateData next reads them.
            Clear();
        }
    }
}
