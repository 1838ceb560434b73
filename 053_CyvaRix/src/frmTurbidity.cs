/*
 * Lets the user choose two facility/location/parameter selections, one for turbidity and one for
 * disinfectant residual, and keeps them in step with the CyvaRix/Data/Reporting node of a report
 * XML document. LoadData builds the two FLP fields from six text nodes and shows them in the
 * read-only boxes. The button handlers replace a field and its box text, UpdateData writes both
 * fields back into the same nodes, and Clear resets them. Text changes in either box raise the
 * dirty flag.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmTurbidity : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Initialized here so UpdateData and Clear have an object to work with even if LoadData
        /// never found the Reporting node.
        /// </summary>
        private ZendeLia.FLP turbFLP = new ZendeLia.FLP();
        private ZendeLia.FLP cl2FLP = new ZendeLia.FLP();

        public frmTurbidity()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent so the boxes exist; LoadData, Clear and the
            // button handlers all set Text, so they mark the form dirty whenever the text actually
            // changes.
            atbTurbidity.TextChanged += new EventHandler(OnUpdate);
            atbDisinfection.TextChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode nodeReporting = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (nodeReporting != null)
                {
                    // Each triple is read facility, location, parameter, matching the FLP
                    // constructor's argument order.
                    string facName = XmlNodeEx.SelectNodeTextOrReportError(nodeReporting, "TurbidityFacName");
                    string locName = XmlNodeEx.SelectNodeTextOrReportError(nodeReporting, "TurbidityLocName");
                    string parName = XmlNodeEx.SelectNodeTextOrReportError(nodeReporting, "TurbidityParName");
                    turbFLP = new ZendeLia.FLP(facName, locName, parName);
                    this.atbTurbidity.Text = this.turbFLP.ToString();

                    facName = XmlNodeEx.SelectNodeTextOrReportError(nodeReporting, "DisinfectionFacName");
                    locName = XmlNodeEx.SelectNodeTextOrReportError(nodeReporting, "DisinfectionLocName");
                    parName = XmlNodeEx.SelectNodeTextOrReportError(nodeReporting, "DisinfectionParName");
                    cl2FLP = new ZendeLia.FLP(facName, locName, parName);
                    this.atbDisinfection.Text = this.cl2FLP.ToString();
                }
            }
        }
        /// <summary>
        /// Only nodes that already exist are overwritten; missing ones are skipped, not created.
        /// The edits go into the passed document, which is returned; a null document comes back as
        /// null.
        /// </summary>
        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                System.Xml.XmlNode nodeReporting = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (nodeReporting != null)
                {
                    XmlNode node = nodeReporting.SelectSingleNode("TurbidityFacName");
                    if (node != null) { node.InnerText = this.turbFLP.FacName; }

                    node = nodeReporting.SelectSingleNode("TurbidityLocName");
                    if (node != null) { node.InnerText = this.turbFLP.LocName; }

                    node = nodeReporting.SelectSingleNode("TurbidityParName");
                    if (node != null) { node.InnerText = this.turbFLP.ParName; }

                    node = nodeReporting.SelectSingleNode("DisinfectionFacName");
                    if (node != null) { node.InnerText = this.cl2FLP.FacName; }

                    node = nodeReporting.SelectSingleNode("DisinfectionLocName");
                    if (node != null) { node.InnerText = this.cl2FLP.LocName; }

                    node = nodeReporting.SelectSingleNode("DisinfectionParName");
                    if (node != null) { node.InnerText = this.cl2FLP.ParName; }
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            // Empty FLP objects, not null, so a later UpdateData can still read their name
            // properties.
            this.turbFLP = new ZendeLia.FLP();
            this.cl2FLP = new ZendeLia.FLP();
            this.atbTurbidity.Text = "";
            this.atbDisinfection.Text = "";
        }

        private void atbTurbidity_OnButtonClick(object sender, EventArgs e)
        {
            ZendeLia.FLP new_turbFLP = GetFLP();
            // A null result keeps the previous selection and box text.
            if (new_turbFLP != null)
            {
                this.turbFLP = new_turbFLP;
                this.atbTurbidity.Text = this.turbFLP.ToString();
            }
        }
        private void atbDisinfection_OnButtonClick(object sender, EventArgs e)
        {
            ZendeLia.FLP new_cl2FLP = GetFLP();
            if (new_cl2FLP != null)
            {
                this.cl2FLP = new_cl2FLP;
                this.atbDisinfection.Text = this.cl2FLP.ToString();
            }
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Only ever set to true in this form; nothing here clears it.
            this.IsDirty = true;
        }
    }
}
