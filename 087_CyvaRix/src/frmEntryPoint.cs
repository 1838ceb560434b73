/*
 * Edits two selections stored under CyvaRix/Data/SummaryParameters of the report XML: treated
 * water and entry point disinfectant samples. LoadData reads each node's FacName, LocName and
 * ParName into an FLP and shows its string form in a read-only box. UpdateData parses each box's
 * text back into an FLP and writes the three parts into the same nodes. Text changes mark the
 * dialog dirty through OnUpdate, except while LoadData runs, and each box's button lets GetFLP
 * replace its selection.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmEntryPoint : baseReportDialog
    {
        public frmEntryPoint()
        {
            InitializeComponent();

            // Both boxes report edits through OnUpdate, so any change after loading sets IsDirty,
            // including one from Reset or a button pick.
            atbTreatedWater.TextChanged += new EventHandler(OnUpdate);
            atbEntryPointDisinfectantSamples.TextChanged += new EventHandler(OnUpdate);

            // One handler serves both boxes and finds the box to update from the sender, so a
            // further box only needs wiring here.
            atbTreatedWater.OnButtonClick += new EventHandler(atbLocationParameter_OnButtonClick);
            atbEntryPointDisinfectantSamples.OnButtonClick += new EventHandler(atbLocationParameter_OnButtonClick);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Setting Text below raises TextChanged; this flag keeps OnUpdate from counting
                // freshly loaded values as user edits.
                IsLoadingData = true;

                XmlNode ReportParameters = ReportSource.SelectSingleNode(@"CyvaRix/Data/SummaryParameters");
                if (ReportParameters != null)
                {
                    XmlNode Parameter = ReportParameters.SelectSingleNode(@"TreatedWater");
                    // When the node is absent, the box keeps whatever text it held before.
                    if (Parameter != null)
                    {
                        string FacilityName = Parameter.SelectNodeTextOrReportError("FacName");
                        string LocationName = Parameter.SelectNodeTextOrReportError("LocName");
                        string ParameterName = Parameter.SelectNodeTextOrReportError("ParName");
                        FLP FLP = new FLP(FacilityName, LocationName, ParameterName);
                        atbTreatedWater.Text = FLP.ToString();
                    }

                    Parameter = ReportParameters.SelectSingleNode(@"EntryPointDisinfectantSamples");
                    if (Parameter != null)
                    {
                        string FacilityName = Parameter.SelectNodeTextOrReportError("FacName");
                        string LocationName = Parameter.SelectNodeTextOrReportError("LocName");
                        string ParameterName = Parameter.SelectNodeTextOrReportError("ParName");
                        FLP FLP = new FLP(FacilityName, LocationName, ParameterName);
                        atbEntryPointDisinfectantSamples.Text = FLP.ToString();
                    }
                }

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Changes the document in place and returns the same instance. Only FacName, LocName and
        /// ParName children that already exist are written; none are created. For example, if
        /// TreatedWater has FacName and ParName but no LocName, only those two receive the parsed
        /// values.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode ReportParameters = ReportSource.SelectSingleNode(@"CyvaRix/Data/SummaryParameters");
                if (ReportParameters != null)
                {
                    XmlNode Parameter = ReportParameters.SelectSingleNode("TreatedWater");
                    if (Parameter != null)
                    {
                        // The box holds FLP's string form, so the FLP string constructor recovers
                        // the three parts from it.
                        var LocationParameter = new FLP(atbTreatedWater.Text);

                        XmlNode Child = Parameter.SelectSingleNode(@"FacName");
                        if (Child != null) Child.InnerText = LocationParameter.FacName;
                        Child = Parameter.SelectSingleNode("LocName");
                        if (Child != null) Child.InnerText = LocationParameter.LocName;
                        Child = Parameter.SelectSingleNode("ParName");
                        if (Child != null) Child.InnerText = LocationParameter.ParName;
                    }

                    Parameter = ReportParameters.SelectSingleNode("EntryPointDisinfectantSamples");
                    if (Parameter != null)
                    {
                        var LocationParameter = new FLP(atbEntryPointDisinfectantSamples.Text);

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

        /// <summary>
        /// Emptying a box that held text raises TextChanged, which marks the dialog dirty.
        /// </summary>
        public override void Clear()
        {
            atbTreatedWater.Text = "";
            atbEntryPointDisinfectantSamples.Text = "";
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // Senders other than ZendeLiaTextBox are ignored.
            if (sender is ZendeLiaTextBox)
            {
                var tb = (ZendeLiaTextBox)sender;
                // GetFLP is given the box's current selection as its starting point; a null result
                // leaves the text unchanged.
                var flp = GetFLP(new FLP(tb.Text));
                if (flp != null)
                {
                    tb.Text = flp.ToString();
                }
            }
        }
        
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData) IsDirty = true;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reset only empties the boxes; the report XML changes only when UpdateData later
            // reads the cleared boxes.
            Clear();
        }
    }
}
