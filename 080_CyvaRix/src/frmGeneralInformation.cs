/*
 * Edits the PWS and lab contact fields kept under CyvaRix/Data/GeneralInformation in a report XML
 * document. LoadData copies seven child element texts into the text boxes while IsLoadingData is
 * raised, so the shared TextChanged handler ignores those changes. Edits the user makes afterwards
 * set IsDirty through OnUpdate. UpdateData writes the box texts back into the same elements of the
 * passed document and returns it, and Clear empties every box.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmGeneralInformation : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// InitializeComponent must run before the handlers are attached, because it creates the
        /// text boxes; subscribing earlier would dereference null fields.
        /// </summary>
        public frmGeneralInformation()
        {
            InitializeComponent();

            //Wire up events
            txtPWSName.TextChanged += OnUpdate;
            txtAddress.TextChanged += OnUpdate;
            txtPWSPhone.TextChanged += OnUpdate;
            txtPWSID.TextChanged += OnUpdate;
            txtLabName.TextChanged += OnUpdate;
            txtLabPhone.TextChanged += OnUpdate;
            txtLabID.TextChanged += OnUpdate;
        }

        #region Overrides
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // TextChanged fires for each Text assignment below that changes a value; the flag
                // stops OnUpdate from marking the dialog dirty for loaded data.
                IsLoadingData = true;

                XmlNode GeneralInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                // When the GeneralInformation element is absent, the boxes keep whatever they held
                // before, and the flag is still reset.
                if (GeneralInformation != null)
                {
                    txtPWSName.Text = GeneralInformation.SelectNodeTextOrReportError("PWSName");
                    // The XML element is named PWSAddress while its box is txtAddress; keep this
                    // pairing in step with UpdateData.
                    txtAddress.Text = GeneralInformation.SelectNodeTextOrReportError("PWSAddress");
                    txtPWSPhone.Text = GeneralInformation.SelectNodeTextOrReportError("PWSPhone");
                    txtPWSID.Text = GeneralInformation.SelectNodeTextOrReportError("PWSID");
                    txtLabName.Text = GeneralInformation.SelectNodeTextOrReportError("LabName");
                    txtLabPhone.Text = GeneralInformation.SelectNodeTextOrReportError("LabPhone");
                    txtLabID.Text = GeneralInformation.SelectNodeTextOrReportError("LabID");
                }
                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Only elements that already exist are written. A missing child such as LabID is
                // skipped rather than created, so the text in that box is not stored.
                XmlNode GeneralInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (GeneralInformation != null)
                {
                    XmlNode PWSName = GeneralInformation.SelectSingleNode("PWSName");
                    if (PWSName != null)
                    {
                        PWSName.InnerText = txtPWSName.Text;
                    }
                    XmlNode PWSAddress = GeneralInformation.SelectSingleNode("PWSAddress");
                    if (PWSAddress != null)
                    {
                        // txtAddress is multiline and accepts Return, so the stored text can
                        // contain line breaks.
                        PWSAddress.InnerText = txtAddress.Text;
                    }
                    XmlNode PWSPhone = GeneralInformation.SelectSingleNode("PWSPhone");
                    if (PWSPhone != null)
                    {
                        PWSPhone.InnerText = txtPWSPhone.Text;
                    }
                    XmlNode PWSID = GeneralInformation.SelectSingleNode("PWSID");
                    if (PWSID != null)
                    {
                        PWSID.InnerText = txtPWSID.Text;
                    }
                    XmlNode LabName = GeneralInformation.SelectSingleNode("LabName");
                    if (LabName != null)
                    {
                        LabName.InnerText = txtLabName.Text;
                    }
                    XmlNode LabPhone = GeneralInformation.SelectSingleNode("LabPhone");
                    if (LabPhone != null)
                    {
                        LabPhone.InnerText = txtLabPhone.Text;
                    }
                    XmlNode LabID = GeneralInformation.SelectSingleNode("LabID");
                    if (LabID != null)
                    {
                        LabID.InnerText = txtLabID.Text;
                    }
                }
            }
            // The document passed in is changed in place and returned. It is also returned when it
            // is null or lacks the section.
            return ReportSource;
        }

        public override void Clear()
        {
            // Assigning null leaves an empty box. IsLoadingData is not raised here, so clearing a
            // non-empty box runs OnUpdate and sets IsDirty.
            txtPWSName.Text = null;
            txtAddress.Text = null;
            txtPWSPhone.Text = null;
            txtPWSID.Text = null;
            txtLabName.Text = null;
            txtLabPhone.Text = null;
            txtLabID.Text = null;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Shared TextChanged handler for all seven boxes. It only ever sets IsDirty and never
        /// clears it.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (IsLoadingData == false)
            {
                IsDirty = true;
            }
        }
        #endregion
    }
}
