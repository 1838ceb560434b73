/*
 * Edits the Concentration3 settings of one report section held in an XmlDocument. LoadData copies
 * the text of child elements of Section[ItemID+1]/Concentration3 into the controls, UpdateData
 * writes the control values back into existing child elements, and Clear blanks the controls. The
 * combo lists are filled in the constructor before the change handlers are attached. Those
 * handlers set IsDirty except while IsLoadingData is true, which LoadData sets around its own
 * control writes. The Sample NODI combo is locked when the section's ParameterNODICode or the
 * report's FormNODICode is non-empty.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using ZendeLia;
using System.Xml;
using System.Data;

namespace CyvaRix
{
    public partial class frmConcentration3 : baseReportDialog
    {
        /// <summary>
        /// Always true for this dialog.
        /// </summary>
        public override bool IsListAnchor
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Holds the facility, location and parameter of the last loaded section; btnFormula_Click
        /// reads FacName from it, so before any LoadData it is a default FLP.
        /// </summary>
        FLP flp = new FLP();
        public frmConcentration3()
        {
            InitializeComponent();

            // The lists are filled before any handler is attached, so no change event raised while
            // filling can reach OnUpdate.
            LoadFormulaCombo();
            LoadPermitTextCombo();
            LoadSampleNODICombo();

            // SelectionChangeCommitted catches picks from the list and TextChanged catches typed
            // or programmatic text; the programmatic writes in LoadData are filtered out by
            // IsLoadingData.
            cmbFormula.SelectionChangeCommitted += OnUpdate;
            cmbFormula.TextChanged += OnUpdate;
            txtPermit.TextChanged += OnUpdate;
            cmbPermitText.TextChanged += OnUpdate;
            txtNoData.TextChanged += OnUpdate;
            txtLessThan.TextChanged += OnUpdate;
            txtLessThanText.TextChanged += OnUpdate;
            cmbSampleNODI.SelectionChangeCommitted += OnUpdate;
            cmbSampleNODI.TextChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            //Disable all controls when no data is present
            foreach (Control control in this.Controls)
            {
                // A negative ItemID means no row: every top-level control is disabled and nothing
                // below runs, so the controls keep their previous values.
                control.Enabled = ItemID >= 0;
            }

            if (ReportSource != null && ItemID >= 0)
            {
                // Keeps OnUpdate from marking the form dirty while the fields are filled from the
                // document.
                this.IsLoadingData = true;

                lblConcentration.Text = String.Format("Concentration 3, Row {0}", ItemID + 1);

                bool reportFormWorksheetExists = false;

                XmlNode parentSectionNode;
                XmlNode node;
                string s;

                // XPath positions start at 1, so ItemID 0 selects Section[1].
                parentSectionNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (parentSectionNode != null)
                {
                    //Check if forms will be used
                    s = parentSectionNode.SelectNodeTextOrReportError("ParameterNODICode");
                    // One of two ways to lock the NODI combo; the report-level FormNODICode
                    // checked below is the other.
                    if (!String.IsNullOrEmpty(s))
                    {
                        reportFormWorksheetExists = true;
                    }

                    //Populate Location/Parameter
                    flp = new FLP(
                        parentSectionNode.SelectNodeTextOrReportError("FacName"),
                        parentSectionNode.SelectNodeTextOrReportError("LocName"),
                        parentSectionNode.SelectNodeTextOrReportError("ParName"));
                    txtLocationParameter.Text = flp.ToString();

                    //Populate data
                    node = parentSectionNode.SelectSingleNode("Concentration3");

                    if (node != null)
                    {
                        cmbFormula.Text = node.SelectNodeTextOrReportError("Formula");
                        txtPermit.Text = node.SelectNodeTextOrReportError("Permit");
                        cmbPermitText.Text = node.SelectNodeTextOrReportError("PermitText");
                        txtNoData.Text = node.SelectNodeTextOrReportError("NoDataText");
                        txtLessThan.Text = node.SelectNodeTextOrReportError("LessThan");
                        txtLessThanText.Text = node.SelectNodeTextOrReportError("LessThanText");

                        s = node.SelectNodeTextOrReportError("SampleNODICode");
                        // Reset first so that when no entry matches, no selection is left over
                        // from the previous row.
                        cmbSampleNODI.SelectedItem = null;
                        foreach (Object item in cmbSampleNODI.Items)
                        {
                            // Matching is by prefix, and the first match wins; an empty stored
                            // code matches every entry, so the first entry is selected, which
                            // UpdateData treats as no code.
                            if ((item as string).StartsWith(s))
                            {
                                cmbSampleNODI.SelectedItem = item;
                                break;
                            }
                        }
                    }
                }


                node = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (node != null)
                {
                    //Check if forms will be used
                    s = node.SelectNodeTextOrReportError("FormNODICode");
                    if (!String.IsNullOrEmpty(s))
                    {
                        reportFormWorksheetExists = true;
                    }
                }

                // Set on every load so the lock state of a previous row does not carry over.
                if (reportFormWorksheetExists)
                {
                    cmbSampleNODI.Enabled = false;
                }
                else
                {
                    cmbSampleNODI.Enabled = true;
                }

                this.IsLoadingData = false;
            }
        }
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null && ItemID >= 0)
            {
                // Only elements that already exist are written; a missing Concentration3 or child
                // element is skipped, never created.
                XmlNode parentConcentrationNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Concentration3");
                if (parentConcentrationNode != null)
                {
                    XmlNode node;

                    node = parentConcentrationNode.SelectSingleNode("Formula");
                    if (node != null)
                    {
                        node.InnerText = cmbFormula.Text;
                    }

                    node = parentConcentrationNode.SelectSingleNode("Permit");
                    if (node != null)
                    {
                        node.InnerText = txtPermit.Text;
                    }

                    node = parentConcentrationNode.SelectSingleNode("PermitText");
                    if (node != null)
                    {
                        node.InnerText = cmbPermitText.Text;
                    }

                    node = parentConcentrationNode.SelectSingleNode("NoDataText");
                    if (node != null)
                    {
                        node.InnerText = txtNoData.Text;
                    }

                    node = parentConcentrationNode.SelectSingleNode("LessThan");
                    if (node != null)
                    {
                        node.InnerText = txtLessThan.Text;
                    }

                    node = parentConcentrationNode.SelectSingleNode("LessThanText");
                    if (node != null)
                    {
                        node.InnerText = txtLessThanText.Text;
                    }

                    node = parentConcentrationNode.SelectSingleNode("SampleNODICode");
                    if (node != null)
                    {
                        // Index 0 or no selection (-1) writes null, meaning no code. Any other
                        // entry stores only the first character of its text, which LoadData later
                        // matches back by prefix.
                        node.InnerText = cmbSampleNODI.SelectedIndex > 0 ? cmbSampleNODI.Text.Substring(0, 1) : null;
                    }
                }
            }

            // The same document instance is returned, changed in place.
            return ReportSource;
        }
        public override void Clear()
        {
            cmbFormula.Text = null;
            txtPermit.Text = null;
            cmbPermitText.Text = null;
            txtNoData.Text = null;
            txtLessThan.Text = null;
            txtLessThanText.Text = null;
            // Index 0 is the entry that UpdateData saves as no code.
            cmbSampleNODI.SelectedIndex = 0;
        }

        private void btnFormula_Click(object sender, EventArgs e)
        {
            // Uses the facility of the loaded section; a null row means nothing was picked.
            // Setting cmbFormula.Text then raises TextChanged, which marks the form dirty.
            dataFormula dataObjFormula = new dataFormula(flp.FacName);
            DataRow dr = dataObjFormula.GetSelectedItem(this);
            if (dr != null)
            {
                cmbFormula.Text = dr["FormulaName"] as String;
            }
        }

        private void LoadFormulaCombo()
        {
            cmbFormula.Items.Clear();
            cmbFormula.Items.AddRange(ReportingFormula.ReportFormulaNames);
        }
        private void LoadPermitTextCombo()
        {
            cmbPermitText.Items.Clear();
            cmbPermitText.Items.AddRange(ReportingFormula.ReportStandardDMRPermitText);
        }
        private void LoadSampleNODICombo()
        {
            cmbSampleNODI.Items.Clear();
            cmbSampleNODI.Items.AddRange(ReportingFormula.ReportNetDMRNODICodes);
        }

        private void OnUpdate(Object sender, EventArgs e)
        {
            // Changes made by the user outside LoadData mark the dialog dirty; IsDirty is never
            // cleared here.
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }
    }
}
