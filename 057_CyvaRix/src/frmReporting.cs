/*
 * Binds the single Reporting element of the report XML to five text boxes. LoadData copies its
 * child texts into the boxes, UpdateData writes the box values back, and Clear empties them. Each
 * box's TextChanged goes to OnUpdate, which marks the form dirty unless a load is in progress.
 * ItemID is accepted but not used, since there is only one Reporting element.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmReporting : ZendeLia.baseReportDialog
    {
        public frmReporting()
        {
            InitializeComponent();

            // subscribe to control events that update the form
            this.txtOperator.TextChanged += new EventHandler(OnUpdate);
            this.txtOfficer.TextChanged += new EventHandler(OnUpdate);
            this.txtAreaCode.TextChanged += new EventHandler(OnUpdate);
            this.txtPhonePrefix.TextChanged += new EventHandler(OnUpdate);
            this.txtPhoneNumber.TextChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // While this is true, the TextChanged events raised by the assignments below reach
                // OnUpdate without setting IsDirty.
                this.IsLoadingData = true;

                // The path has no Section index, so every ItemID reads the same element.
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (node != null)
                {
                    this.txtOperator.Text = node.SelectNodeTextOrReportError("Operator");
                    this.txtOfficer.Text = node.SelectNodeTextOrReportError("Officer");
                    this.txtAreaCode.Text = node.SelectNodeTextOrReportError("AreaCode");
                    this.txtPhonePrefix.Text = node.SelectNodeTextOrReportError("PhonePrefix");
                    this.txtPhoneNumber.Text = node.SelectNodeTextOrReportError("PhoneNumber");
                }

                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (node != null)
                {
                    // Only child nodes that already exist are overwritten; a missing element is
                    // skipped, not created.
                    XmlNode childNode = node.SelectSingleNode("Operator");
                    if (childNode != null) { childNode.InnerText = this.txtOperator.Text; }

                    childNode = node.SelectSingleNode("Officer");
                    if (childNode != null) { childNode.InnerText = this.txtOfficer.Text; }

                    childNode = node.SelectSingleNode("AreaCode");
                    if (childNode != null) { childNode.InnerText = this.txtAreaCode.Text; }

                    childNode = node.SelectSingleNode("PhonePrefix");
                    if (childNode != null) { childNode.InnerText = this.txtPhonePrefix.Text; }

                    childNode = node.SelectSingleNode("PhoneNumber");
                    if (childNode != null) { childNode.InnerText = this.txtPhoneNumber.Text; }
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Clear interactive form controls before getting the next lump
        /// or assigning new data to controls.
        /// </summary>
        public override void Clear()
        {
            // IsLoadingData is not set here, so clearing a non-empty box raises TextChanged and
            // OnUpdate marks the form dirty, unless a load is already in progress.
            this.txtOperator.Text = null;
            this.txtOfficer.Text = null;
            this.txtAreaCode.Text = null;
            this.txtPhonePrefix.Text = null;
            this.txtPhoneNumber.Text = null;
        }

        /// <summary>
        /// Call back to subscribers for control generating update events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUpdate(object sender, EventArgs e)
        {
            // This only ever sets IsDirty to true; nothing in this form resets it.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
    }
}
