/*
 * Maps six text boxes one to one onto the SystemName, SystemID, FIPNumber, ContactName,
 * PhoneNumber and CertNumber children of CyvaRix/Data/GeneralInformation. LoadData fills the boxes
 * from those nodes under the IsLoadingData flag, UpdateData copies each box's text back into the
 * matching node, and Clear empties all six. Each box's TextChanged goes to OnUpdate, so any edit
 * made after loading sets IsDirty.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
    public partial class frmGeneralInformation : baseReportDialog
    {
        public frmGeneralInformation()
        {
            InitializeComponent();

            txtSystemName.TextChanged += new EventHandler(this.OnUpdate);
            txtSystemID.TextChanged += new EventHandler(this.OnUpdate);
            txtFIPNumber.TextChanged += new EventHandler(this.OnUpdate);
            txtContactName.TextChanged += new EventHandler(this.OnUpdate);
            txtPhoneNumber.TextChanged += new EventHandler(this.OnUpdate);
            txtCertificationNumber.TextChanged += new EventHandler(this.OnUpdate);
            txtSystemID.Focus();
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised for the whole load so that the TextChanged events fired by the
                // assignments below do not set IsDirty; it is lowered only after all six boxes are
                // filled.
                IsLoadingData = true;

                XmlNode source    = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (source != null)
                {
                    txtSystemName.Text = source.SelectNodeTextOrReportError("SystemName");
                    txtSystemID.Text = source.SelectNodeTextOrReportError("SystemID");
                    txtFIPNumber.Text = source.SelectNodeTextOrReportError("FIPNumber");
                    txtContactName.Text = source.SelectNodeTextOrReportError("ContactName");
                    txtPhoneNumber.Text = source.SelectNodeTextOrReportError("PhoneNumber");
                    // The certification box is stored under CertNumber, a node name that differs
                    // from the control's name.
                    txtCertificationNumber.Text = source.SelectNodeTextOrReportError("CertNumber");
                }
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Writes the plain text with no checks on format or length, so a box left empty writes an
        /// empty node. Children absent from the element are skipped rather than added, and the same
        /// document object is returned, changed in place.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode source    = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (source != null)
                {
                    XmlNode Node = source.SelectSingleNode("SystemName");
                    if (Node != null)
                    {
                        Node.InnerText = txtSystemName.Text;
                    }

                    Node = source.SelectSingleNode("SystemID");
                    if (Node != null)
                    {
                        Node.InnerText = txtSystemID.Text;
                    }

                    Node = source.SelectSingleNode("FIPNumber");
                    if (Node != null)
                    {
                        Node.InnerText = txtFIPNumber.Text;
                    }

                    Node = source.SelectSingleNode("ContactName");
                    if (Node != null)
                    {
                        Node.InnerText = txtContactName.Text;
                    }

                    Node = source.SelectSingleNode("PhoneNumber");
                    if (Node != null)
                    {
                        Node.InnerText = txtPhoneNumber.Text;
                    }

                    Node = source.SelectSingleNode("CertNumber");
                    if (Node != null)
                    {
                        Node.InnerText = txtCertificationNumber.Text;
                    }
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Assigning "" raises TextChanged only for boxes that held text, so clearing a page that
        /// is already empty leaves IsDirty as it was.
        /// </summary>
        public override void Clear()
        {
            txtSystemID.Text = "";
            txtSystemName.Text = "";
            txtFIPNumber.Text = "";
            txtContactName.Text = "";
            txtPhoneNumber.Text = "";
            txtCertificationNumber.Text = "";

        }

        /// <summary>
        /// Shared by all six boxes; it only sets IsDirty to true, never back to false.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if(!IsLoadingData)
            {
               IsDirty = true;
            }
        }


    }
}
