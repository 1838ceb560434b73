/*
 * Binds a report's general-information fields between seven input controls and the
 * GeneralInformation element of an XML report; the fields are PWSID number, page number and page
 * count, certifying operator, certification number, expiration date and class. LoadData copies
 * element text into the controls, UpdateData writes control text back into the existing child
 * elements, and Clear empties the controls. Every control's TextChanged goes through OnUpdate,
 * which marks the dialog dirty unless the base IsLoadingData flag is set. LoadData raises that
 * flag around its assignments so that a fresh load does not count as an edit.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmGeneralInformation : ZendeLia.baseReportDialog
    {
        public frmGeneralInformation()
        {
            InitializeComponent();

            // These are subscribed after InitializeComponent so that the controls already exist.
            // All seven fields share one handler, including the calendar-mode date box.
            this.txtPWSIDNumber.TextChanged += new EventHandler(this.OnUpdate);
            this.txtPageNum.TextChanged += new EventHandler(this.OnUpdate);
            this.txtPageOf.TextChanged += new EventHandler(this.OnUpdate);
            this.txtOperator.TextChanged += new EventHandler(this.OnUpdate);
            this.txtCertNumber.TextChanged += new EventHandler(this.OnUpdate);
            this.atbExpDate.TextChanged += new EventHandler(this.OnUpdate);
            this.txtCertClass.TextChanged += new EventHandler(this.OnUpdate);
        }

        #region LoadData
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // The flag is set before any Text assignment so that OnUpdate ignores the
                // TextChanged events raised below. It is cleared afterwards whether or not the
                // GeneralInformation node was found.
                base.IsLoadingData = true;

                // If the GeneralInformation element is missing, the controls keep whatever text
                // they already hold.
                XmlNode rootNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (rootNode != null)
                {
                    txtPWSIDNumber.Text = rootNode.SelectNodeTextOrReportError("PWSIDNumber");
                    txtPageNum.Text = rootNode.SelectNodeTextOrReportError("PageNumber");
                    txtPageOf.Text = rootNode.SelectNodeTextOrReportError("PageOf");
                    txtOperator.Text = rootNode.SelectNodeTextOrReportError("Operator");
                    txtCertNumber.Text = rootNode.SelectNodeTextOrReportError("CertNumber");
                    atbExpDate.Text = rootNode.SelectNodeTextOrReportError("DateExp");
                    txtCertClass.Text = rootNode.SelectNodeTextOrReportError("CertClass");
                }

                base.IsLoadingData = false;
            }


        }

        #endregion

        #region UpdateData
        /// <summary>
        /// Only child elements that already exist are written; a missing element such as DateExp is
        /// skipped rather than created. The same document instance is modified in place and
        /// returned, and a null source is returned as null.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode rootNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (rootNode != null)
                {
                    XmlNode node;

                    node = rootNode.SelectSingleNode("PWSIDNumber");
                    if (node != null) node.InnerText = txtPWSIDNumber.Text;

                    node = rootNode.SelectSingleNode("PageNumber");
                    if (node != null) node.InnerText = txtPageNum.Text;

                    node = rootNode.SelectSingleNode("PageOf");
                    if (node != null) node.InnerText = txtPageOf.Text;

                    node = rootNode.SelectSingleNode("Operator");
                    if (node != null) node.InnerText = txtOperator.Text;

                    node = rootNode.SelectSingleNode("CertNumber");
                    if (node != null) node.InnerText = txtCertNumber.Text;

                    node = rootNode.SelectSingleNode("DateExp");
                    if (node != null) node.InnerText = atbExpDate.Text;

                    node = rootNode.SelectSingleNode("CertClass");
                    if (node != null) node.InnerText = txtCertClass.Text;
                }
            }
            return ReportSource;
        }
        #endregion

        /// <summary>
        /// IsLoadingData is not raised here, so each field that held text fires TextChanged and
        /// OnUpdate marks the dialog dirty.
        /// </summary>
        public override void Clear()
        {
            txtPWSIDNumber.Text = null;
            txtPageNum.Text = null;
            txtPageOf.Text = null;
            txtOperator.Text = null;
            txtCertNumber.Text = null;
            atbExpDate.Text = null;
            txtCertClass.Text = null;
        }

        #region Event Handlers

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!base.IsLoadingData)
                base.IsDirty = true;
        }

        /// <summary>
        /// Marking a key as handled drops it, so only digits and control characters such as
        /// Backspace reach the box. For example, typing "3a" leaves "3". The page-count handler
        /// below applies the same rule.
        /// </summary>
        private void txtPageNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            //numeric only
            if (!(Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar)))
                e.Handled = true;
        }

        private void txtPageOf_KeyPress(object sender, KeyPressEventArgs e)
        {
            //numeric only
            if (!(Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar)))
                e.Handled = true;
        }

        #endregion
    }
}
