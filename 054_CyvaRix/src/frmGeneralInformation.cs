/*
 * Maps the PWSIDNumber, PageNumber and PageOf fields of the GeneralInformation node of the report
 * XML to three text boxes. LoadData copies node text into the boxes with IsLoadingData raised, so
 * the TextChanged handlers leave IsDirty alone. UpdateData copies box text back into whichever
 * child nodes exist and returns the same document, changed in place. Both page boxes accept only
 * digits and control keys from the keyboard.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmGeneralInformation : ZendeLia.baseReportDialog
    {
        #region UI Events

        public frmGeneralInformation()
        {
            InitializeComponent();

            this.txtPWSIDNumber.TextChanged += this.OnUpdate;
            this.txtPageNum.TextChanged += this.OnUpdate;
            this.txtPageOf.TextChanged += this.OnUpdate;
        }

        /// <summary>
        /// Load data from the report source into the form.
        /// </summary>
        /// <param name="ReportSource">the report's source XML</param>
        /// <param name="ItemID">the unique ID for this report item</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised so that the TextChanged events caused by the assignments below do not
                // mark the form dirty.
                this.IsLoadingData = true;

                XmlNode helpNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                // If the GeneralInformation node is missing, the boxes keep whatever they showed
                // before.
                if (helpNode != null)
                {
                    this.txtPWSIDNumber.Text = helpNode.SelectNodeTextOrReportError("PWSIDNumber");
                    this.txtPageNum.Text = helpNode.SelectNodeTextOrReportError("PageNumber");
                    this.txtPageOf.Text = helpNode.SelectNodeTextOrReportError("PageOf");
                }

                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Update the report source with the values from the form.
        /// </summary>
        /// <param name="ReportSource">report's source XML</param>
        /// <param name="ItemID">unique ID of this report item</param>
        /// <returns>the report source XML with updates from this dialog</returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // UPDATES THE ReportSource WITH THE VALUES ON THE FORM
            if (ReportSource != null)
            {
                XmlNode helpNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (helpNode != null)
                {
                    // Each child is written on its own, so a missing one is skipped without
                    // affecting the others. A null ReportSource is returned as null.
                    XmlNode dataNode = helpNode.SelectSingleNode("PWSIDNumber");
                    if (dataNode != null)
                        dataNode.InnerText = this.txtPWSIDNumber.Text;

                    dataNode = helpNode.SelectSingleNode("PageNumber");
                    if (dataNode != null)
                        dataNode.InnerText = this.txtPageNum.Text;

                    dataNode = helpNode.SelectSingleNode("PageOf");
                    if (dataNode != null)
                        dataNode.InnerText = this.txtPageOf.Text;
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            // Runs without IsLoadingData, so clearing a non-empty box sets IsDirty.
            this.txtPWSIDNumber.Text = null;
            this.txtPageNum.Text = null;
            this.txtPageOf.Text = null;
        }

        #region PageNumber TextBox
        private void txtPageNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled drops the keystroke: '7' and Backspace get through, while 'a' or '-'
            // does not. Text assigned in code, as by LoadData, is not filtered.
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
                e.Handled = true;
        }
        #endregion PageNumber TextBox

        #region PageOf TextBox
        private void txtPageOf_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses the same filter as the page-number box.
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
                e.Handled = true;
        }
        #endregion PageOf TextBox

        #region Update Event

        private void OnUpdate(object sender, EventArgs e)
        {
            // Shared by all three boxes. Changes made while IsLoadingData is set are ignored.
            if (!this.IsLoadingData)
                this.IsDirty = true;
        }

        #endregion Update Event

        #endregion UI Events
    }
}
