/*
 * Binds three text boxes to the PWSID, PWSName and DistrictNo children of the GeneralInformation
 * element under CyvaRix/Data in a report XML document. LoadData copies that element's text into
 * the boxes, UpdateData writes the boxes back into the same document, and Clear empties them. Each
 * box's TextChanged is routed to OnUpdate, which sets the inherited IsDirty flag unless the
 * inherited IsLoadingData flag is raised, so filling the boxes from XML does not count as an edit.
 */
namespace CyvaRix
{
    using System;
    using System.Windows.Forms;
    using System.Xml;

    using ZendeLia;

    public partial class frmGeneralInformation : baseReportDialog
    {
        public frmGeneralInformation()
        {
            InitializeComponent();

            this.txtPWSID.TextChanged += new EventHandler(this.OnUpdate);
            this.txtPWSName.TextChanged += new EventHandler(this.OnUpdate);
            this.txtDistrict.TextChanged += new EventHandler(this.OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised before the assignments so the TextChanged handlers wired in the
                // constructor skip IsDirty, and lowered only after all three boxes are filled.
                this.IsLoadingData = true;

                XmlNode info = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (info != null)
                {
                    this.txtPWSID.Text = XmlNodeEx.SelectNodeTextOrReportError(info, "PWSID");
                    this.txtPWSName.Text = XmlNodeEx.SelectNodeTextOrReportError(info, "PWSName");
                    this.txtDistrict.Text = XmlNodeEx.SelectNodeTextOrReportError(info, "DistrictNo");
                }

                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Only child elements that already exist are written; a missing PWSID, PWSName or
                // DistrictNo element is not created. The document is edited in place and the same
                // reference is returned, or null if null came in.
                XmlNode infoNode = ReportSource.SelectSingleNode("/CyvaRix/Data/GeneralInformation");
                if (infoNode != null)
                {
                    XmlNode node = null;

                    node = infoNode.SelectSingleNode("PWSID");
                    if (node != null)
                    {
                        node.InnerText = this.txtPWSID.Text;
                    }

                    node = infoNode.SelectSingleNode("PWSName");
                    if (node != null)
                    {
                        node.InnerText = this.txtPWSName.Text;
                    }

                    node = infoNode.SelectSingleNode("DistrictNo");
                    if (node != null)
                    {
                        node.InnerText = this.txtDistrict.Text;
                    }
                }
            }
            
            return ReportSource;
        }

        public override void Clear()
        {
            // Assigning null leaves each box empty.
            this.txtPWSID.Text = null;
            this.txtPWSName.Text = null;
            this.txtDistrict.Text = null;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }
    }
}
