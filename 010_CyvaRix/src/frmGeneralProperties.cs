/*
 * Binds the GeneralProperties section of a report XML document to a page size box, X and Y offset
 * boxes and one check box. LoadData fills the controls while IsLoadingData is set, UpdateData
 * writes them into existing child elements of the same section, and Clear resets them. OnUpdate
 * marks the form dirty on any edit made outside a load.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using combit.ListLabel20;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmGeneralProperties : baseReportDialog
    {
        public frmGeneralProperties()
        {
            InitializeComponent();

            txtAdjustPage_Size.TextChanged += new System.EventHandler(this.OnUpdate);
            txtAdjustPage_X.TextChanged += new System.EventHandler(this.OnUpdate);
            txtAdjustPage_Y.TextChanged += new System.EventHandler(this.OnUpdate);
            chkbxLessThanType.CheckedChanged += new System.EventHandler(this.OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, Int32 ItemID)
        {
            if (ReportSource != null)
            {
                // The flag is raised before the section lookup, so it is cleared again even when
                // the section node is missing.
                IsLoadingData = true;
                XmlNode ParentNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (ParentNode != null)
                {
                    txtAdjustPage_Size.Text = ParentNode.SelectNodeTextOrReportError("PageSizePercent");
                    txtAdjustPage_X.Text = ParentNode.SelectNodeTextOrReportError("PageXOffset");
                    txtAdjustPage_Y.Text = ParentNode.SelectNodeTextOrReportError("PageYOffset");
                    // The box is checked only when the stored text equals entry 3 of
                    // ReportLessThanCode; any other stored code loads as unchecked.
                    chkbxLessThanType.Checked = ParentNode.SelectNodeTextOrReportError("LessThanType").Equals(ReportingFormula.ReportLessThanCode[3]);
                }
                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode ParentNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (ParentNode != null)
                {
                    XmlNode childNode = ParentNode.SelectSingleNode("PageSizePercent");
                    // A percent sign typed by the user is removed before saving, so "85%" is
                    // stored as "85". The three boxes get no other validation.
                    if (childNode != null) childNode.InnerText = txtAdjustPage_Size.Text.Replace("%", String.Empty);

                    childNode = ParentNode.SelectSingleNode("PageXOffset");
                    if (childNode != null) childNode.InnerText = txtAdjustPage_X.Text;

                    childNode = ParentNode.SelectSingleNode("PageYOffset");
                    if (childNode != null) childNode.InnerText = txtAdjustPage_Y.Text;

                    childNode = ParentNode.SelectSingleNode("LessThanType");
                    // Only two codes are ever written: entry 3 when checked and entry 0 otherwise.
                    // A loaded code other than these two therefore becomes entry 0 after a save.
                    if (childNode != null) childNode.InnerText = ((chkbxLessThanType.Checked) ? ReportingFormula.ReportLessThanCode[3] : ReportingFormula.ReportLessThanCode[0]);
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            txtAdjustPage_Size.Text = null;
            txtAdjustPage_X.Text = null;
            txtAdjustPage_Y.Text = null;
            chkbxLessThanType.Checked = false;
        }

        private void OnUpdate(Object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }


    }
}
