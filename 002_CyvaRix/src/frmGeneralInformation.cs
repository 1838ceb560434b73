/*
 * Binds the GeneralInformation section of a report's XML document to this form's fields. LoadData
 * copies each child element's text into the matching control, UpdateData writes the control values
 * back into the same elements, and Clear resets the controls. Every edit control sends its change
 * event to OnUpdate. OnUpdate marks the form dirty unless IsLoadingData is set, so values put in
 * by LoadData don't count as user edits.
 */
using System;
using System.Windows.Forms;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
    public partial class frmGeneralInformation : baseReportDialog
    {
        /// <summary>
        /// The handlers are attached after InitializeComponent because the control fields are null
        /// until it creates them.
        /// </summary>
        public frmGeneralInformation()
        {
            InitializeComponent();
            txtPermitNumber.TextChanged += new EventHandler(OnUpdate);
            txtCounty.TextChanged += new EventHandler(OnUpdate);
            txtFacilityName.TextChanged += new EventHandler(OnUpdate);
            rdoYes.CheckedChanged += new EventHandler(OnUpdate);
            rdoNo.CheckedChanged += new EventHandler(OnUpdate);
            txtWellType.TextChanged += new EventHandler(OnUpdate);
            txtWellIDNumber.TextChanged += new EventHandler(OnUpdate);
            atbDescription.TextChanged += new EventHandler(OnUpdate);
            txtNameTitleOfficer.TextChanged += new EventHandler(OnUpdate);
            txtTelephoneNumber.TextChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // If the GeneralInformation element is absent, nothing is assigned and the controls
            // keep whatever values they already held.
            XmlNode generalInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

            if (generalInformation != null)
            {
                // Setting Text below raises TextChanged at once, so this flag makes OnUpdate
                // ignore those events and loading does not set IsDirty.
                this.IsLoadingData = true;

                txtPermitNumber.Text = generalInformation.SelectNodeTextOrReportError("PermitNumber");
                txtCounty.Text = generalInformation.SelectNodeTextOrReportError("County");
                txtFacilityName.Text = generalInformation.SelectNodeTextOrReportError("FacilityName");
                var pumpedBeforeSampling = generalInformation.SelectNodeTextOrReportError("PumpedBeforeSampling");
                // Only the exact strings "1" and "0" select a button. Any other value, for example
                // "Y", sets both rdoYes and rdoNo to false.
                rdoYes.Checked = pumpedBeforeSampling.Equals("1");
                rdoNo.Checked = pumpedBeforeSampling.Equals("0");
                txtWellType.Text = generalInformation.SelectNodeTextOrReportError("WellType");
                txtWellIDNumber.Text = generalInformation.SelectNodeTextOrReportError("WellIDNumber");
                atbDescription.Text = generalInformation.SelectNodeTextOrReportError("Description");
                txtNameTitleOfficer.Text = generalInformation.SelectNodeTextOrReportError("NameTitleOfficer");
                txtTelephoneNumber.Text = generalInformation.SelectNodeTextOrReportError("TelephoneNumber");


                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Edits the passed document in place and returns the same instance. A null document or a
        /// missing GeneralInformation element is returned unchanged.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode generalInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                XmlNode node;
                if (generalInformation != null)
                {
                    // Each field is written only if its element already exists; missing elements
                    // are skipped, not created.
                    node = generalInformation.SelectSingleNode("PermitNumber");
                    if (node != null)
                    {
                        node.InnerText = txtPermitNumber.Text;
                    }
                    node = generalInformation.SelectSingleNode("County");
                    if (node != null)
                    {
                        node.InnerText = txtCounty.Text;
                    }
                    node = generalInformation.SelectSingleNode("FacilityName");
                    if (node != null)
                    {
                        node.InnerText = txtFacilityName.Text;
                    }
                    node = generalInformation.SelectSingleNode("PumpedBeforeSampling");
                    if (node != null)
                    {
                        // Any state other than rdoYes checked, including neither button checked,
                        // is stored as "0".
                        node.InnerText = rdoYes.Checked ? "1" : "0";
                    }
                    node = generalInformation.SelectSingleNode("WellType");
                    if (node != null)
                    {
                        node.InnerText = txtWellType.Text;
                    }
                    node = generalInformation.SelectSingleNode("WellIDNumber");
                    if (node != null)
                    {
                        node.InnerText = txtWellIDNumber.Text;
                    }
                    node = generalInformation.SelectSingleNode("Description");
                    if (node != null)
                    {
                        node.InnerText = atbDescription.Text;
                    }
                    node = generalInformation.SelectSingleNode("NameTitleOfficer");
                    if (node != null)
                    {
                        node.InnerText = txtNameTitleOfficer.Text;
                    }
                    node = generalInformation.SelectSingleNode("TelephoneNumber");
                    if (node != null)
                    {
                        node.InnerText = txtTelephoneNumber.Text;
                    }
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// IsLoadingData is not raised here, so these assignments can reach OnUpdate and set
        /// IsDirty unless the caller raises the flag first.
        /// </summary>
        public override void Clear()
        {
            txtPermitNumber.Text = "";
            txtCounty.Text = "";
            txtFacilityName.Text = "";
            rdoYes.Checked = true;      // set pumped before sampling to yes by default
            rdoNo.Checked = false;
            txtWellType.Text = "";
            txtWellIDNumber.Text = "";
            atbDescription.Text = "";
            txtNameTitleOfficer.Text = "";
            txtTelephoneNumber.Text = "";
        }
        

        /// <summary>
        /// This one handler serves every field and does not look at the sender, so any change marks
        /// the whole form dirty.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }
    }
}
