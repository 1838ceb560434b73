/*
 * Edits the page adjustment, comment permission, calculation method and "less than" handling
 * stored under CyvaRix/Data/GeneralProperties. The constructor fills the less-than combo from
 * ReportingFormula.ReportLessThanType, then wires every control to OnUpdate. LoadData maps the XML
 * text onto the controls with IsLoadingData raised. UpdateData maps the controls back, turning
 * check states into "1"/"0" and the combo index into the entry at the same position in
 * ReportingFormula.ReportLessThanCode. The display list and the code list are matched only by
 * position, so both arrays must stay in the same order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmGeneralProperties : baseReportDialog
    {
        public frmGeneralProperties()
        {
            InitializeComponent();

            // The combo is filled before the handlers are attached, so selecting index 0 during
            // setup does not reach OnUpdate.
            LoadTreatLessThanAsCombo();

            txtAdjustPage_Size.TextChanged += new EventHandler(OnUpdate);
            txtAdjustPage_X.TextChanged += new EventHandler(OnUpdate);
            txtAdjustPage_Y.TextChanged += new EventHandler(OnUpdate);
            chkbxAllowComments.CheckedChanged += new EventHandler(OnUpdate);
            rdoDaily.CheckedChanged += new EventHandler(OnUpdate);
            rdoCJP.CheckedChanged += new EventHandler(OnUpdate);
            cmbLessThanType.SelectedIndexChanged += new EventHandler(OnUpdate);
        }

        #region baseReportDialog Implementation

        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;

                XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

                if (Node != null)
                {
                    //-------------------------------------------------
                    //- G E N E R A L   P R O P E R T I E S
                    //-------------------------------------------------

                    txtAdjustPage_Size.Text = Node.SelectNodeTextOrReportError("PageSizePercent");
                    txtAdjustPage_X.Text = Node.SelectNodeTextOrReportError("PageXOffset");
                    txtAdjustPage_Y.Text = Node.SelectNodeTextOrReportError("PageYOffset");
                    // Only the exact text "1" checks the box; "0", "true" or an empty value leave
                    // it unchecked.
                    chkbxAllowComments.Checked = Node.SelectNodeTextOrReportError("AllowComment").Equals("1");

                    // Both radio buttons are set explicitly, and any value other than "1" selects
                    // the daily method.
                    if (Node.SelectNodeTextOrReportError("CJP").Equals("1"))
                    {
                        rdoCJP.Checked = true;
                        rdoDaily.Checked = false;
                    }
                    else
                    {
                        rdoCJP.Checked = false;
                        rdoDaily.Checked = true;
                    }

                    string szLessThanType = Node.SelectNodeTextOrReportError("LessThanType");
                    // The stored code is searched in ReportLessThanCode, but its index is applied
                    // to the combo filled from ReportLessThanType. For example, a code found at
                    // position 2 selects the third display entry. A code not in the list gives -1,
                    // and the combo keeps its previous selection.
                    int index = Array.IndexOf<string>(ReportingFormula.ReportLessThanCode, szLessThanType);

                    if (index >= 0)
                    {
                        cmbLessThanType.SelectedIndex = index;
                    }
                }

                IsLoadingData = false;
            }
        }
        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // As on the other pages, only existing child elements are written; none are
                // created here.
                XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

                if (Node != null)
                {
                    //-------------------------------------------------
                    //- G E N E R A L   P R O P E R T I E S
                    //-------------------------------------------------

                    XmlNode element2 = Node.SelectSingleNode("PageSizePercent");

                    if (element2 != null)
                    {
                        // Any percent sign is stripped, so "95%" is stored as "95". The offsets
                        // below are stored as typed.
                        element2.InnerText = txtAdjustPage_Size.Text.Replace("%", string.Empty);
                    }

                    element2 = Node.SelectSingleNode("PageXOffset");

                    if (element2 != null)
                    {
                        element2.InnerText = txtAdjustPage_X.Text;
                    }

                    element2 = Node.SelectSingleNode("PageYOffset");

                    if (element2 != null)
                    {
                        element2.InnerText = txtAdjustPage_Y.Text;
                    }

                    element2 = Node.SelectSingleNode("AllowComment");

                    if (element2 != null)
                    {
                        element2.InnerText = chkbxAllowComments.Checked ? "1" : "0";
                    }

                    element2 = Node.SelectSingleNode("CJP");

                    if (element2 != null)
                    {
                        element2.InnerText = rdoCJP.Checked ? "1" : "0";
                    }

                    element2 = Node.SelectSingleNode("LessThanType");

                    if (element2 != null)
                    {
                        // Index 0 and -1 (no selection) both map to ReportLessThanCode[0]; for
                        // example, index 3 writes ReportLessThanCode[3].
                        element2.InnerText = ((cmbLessThanType.SelectedIndex > 0) ? ReportingFormula.ReportLessThanCode[cmbLessThanType.SelectedIndex] : ReportingFormula.ReportLessThanCode[0]);
                    }
                }
            }

            return ReportSource;
        }
        public override void Clear()
        {
            txtAdjustPage_Size.Text = null;
            txtAdjustPage_X.Text = null;
            txtAdjustPage_Y.Text = null;
            // These are the defaults for a cleared page: comments allowed, daily method, first
            // less-than entry. The assignments are not under IsLoadingData, so any change they
            // make reaches OnUpdate.
            chkbxAllowComments.Checked = true;
            rdoCJP.Checked = false;
            rdoDaily.Checked = true;
            cmbLessThanType.SelectedIndex = 0;
        }
        #endregion

        private void LoadTreatLessThanAsCombo()
        {
            //
            //  Show "less than" type...
            //
            cmbLessThanType.Items.Clear();
            cmbLessThanType.Items.AddRange(ReportingFormula.ReportLessThanType);
            // ReportLessThanType must hold at least one entry, because selecting index 0 in an
            // empty ComboBox throws.
            cmbLessThanType.SelectedIndex = 0;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
    }
}
