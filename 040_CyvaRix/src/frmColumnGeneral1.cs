/*
 * Edits the Column1 element of a report XML document. LoadData copies its child elements into the
 * controls, and UpdateData writes the controls back into the same elements. The facility, location
 * and parameter names are kept in _flp rather than read back from a control; _flp is replaced by
 * LoadData, by the picker dialog and by Clear. IsLoadingData tells OnUpdate to ignore the control
 * changes LoadData makes itself; any other change sets IsDirty. The three combo lists come from
 * static arrays on rptWisconsin_WasteDischLongForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmColumnGeneral1 : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Source of FacName, LocName and ParName in UpdateData. atbLocationParameter is read-only
        /// and only displays _flp.ToString(), so editing that text would not change what gets
        /// saved.
        /// </summary>
        private FLP _flp = new FLP();

        //**+ Constructor
        public frmColumnGeneral1()
        {
            // Must run first, because the combo loaders and the handler wiring below use the
            // controls it creates.
            InitializeComponent();    // Required designer method

            //+*+ Load units combo
            LoadUnitsCombo();

            //+*+ Load sample type combo
            LoadSampleTypeCombo();

            //+*+ Load frequency combo
            LoadFrequencyCombo();

            //+*+ Track form changes
            this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            // Handlers are attached only after the combo lists are filled, so filling them cannot
            // reach OnUpdate or mark the form dirty.
            this.txtSamplePoint.TextChanged += new EventHandler(OnUpdate);
            this.txtParameter.TextChanged += new EventHandler(OnUpdate);
            this.txtSampleDesc.TextChanged += new EventHandler(OnUpdate);
            this.txtParDesc.TextChanged += new EventHandler(OnUpdate);
            this.cmbUnits.TextChanged += new EventHandler(OnUpdate);
            // Combos get both events. TextChanged catches typed text, and SelectionChangeCommitted
            // catches a pick from the list.
            this.cmbUnits.SelectionChangeCommitted += new EventHandler(OnUpdate);
            this.nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
            this.txtSampleType.TextChanged += new EventHandler(OnUpdate);
            this.cmbFrequency.TextChanged += new EventHandler(OnUpdate);
            this.cmbFrequency.SelectionChangeCommitted += new EventHandler(OnUpdate);
            this.txtFootnotes.TextChanged += new EventHandler(OnUpdate);
            this.chkbxShowTotal.CheckedChanged += new EventHandler(OnUpdate);
        }

        //**+ LoadData
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // With a null document nothing happens, and IsLoadingData is left as it was.
            if (ReportSource != null)
            {
                // While this is true, every control set below fires OnUpdate without setting
                // IsDirty. If Column1 is missing, the controls keep their previous values and only
                // the flag is toggled.
                IsLoadingData = true;

                // Get column node
                XmlNode xmlColumn = null;
                // This panel always reads the Column1 element under CyvaRix/Data, whatever ItemID
                // is passed.
                xmlColumn = ReportSource.SelectSingleNode("CyvaRix/Data/" + "Column1");

                // Update member and form
                if (xmlColumn != null)
                {
                    // Update members
                    _flp = new FLP(xmlColumn.SelectNodeTextOrReportError("FacName"),
                        xmlColumn.SelectNodeTextOrReportError("LocName"), xmlColumn.SelectNodeTextOrReportError("ParName"));

                    // Update form

                    // Load location-parameter
                    this.atbLocationParameter.Text = _flp.ToString();

                    // Load sample point
                    this.txtSamplePoint.Text = xmlColumn.SelectNodeTextOrReportError("SamplePoint");

                    // Load SampPointDesc
                    this.txtSampleDesc.Text = xmlColumn.SelectNodeTextOrReportError("SampPointDesc");

                    // Load parameter
                    this.txtParameter.Text = xmlColumn.SelectNodeTextOrReportError("Parameter");

                    // Load ParDesc
                    this.txtParDesc.Text = xmlColumn.SelectNodeTextOrReportError("ParDesc");

                    // Load units
                    this.cmbUnits.Text = xmlColumn.SelectNodeTextOrReportError("Units");

                    int iDecimal;
                    // The text must parse as a whole number, or the box falls back to 0. For
                    // example, "3" gives 3, while "2.5", "abc" or an empty string give 0. The
                    // designer limits the control to 0 through 10.
                    if (int.TryParse(xmlColumn.SelectNodeTextOrReportError("Decimal"), out iDecimal))
                    {
                        this.nupdnDecimal.Value = iDecimal;
                    }
                    else
                    {
                        this.nupdnDecimal.Value = 0;
                    }

                    // Load sample type
                    this.txtSampleType.Text = xmlColumn.SelectNodeTextOrReportError("SampleType");

                    // Load frequency
                    this.cmbFrequency.Text = xmlColumn.SelectNodeTextOrReportError("Frequency");

                    // Load footnotes
                    this.txtFootnotes.Text = xmlColumn.SelectNodeTextOrReportError("Footnotes");

                    // Load show total
                    this.chkbxShowTotal.Checked = xmlColumn.SelectNodeTextOrReportError("ShowTotal") == "1";
                }

                // Not loading data any longer
                IsLoadingData = false;
            }
        }

        //**+ UpdateData
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // Changes the passed document in place. A null document is returned as null.
            if (ReportSource != null)
            {
                // Get column node
                XmlNode xmlColumn = ReportSource.SelectSingleNode("CyvaRix/Data/" +
                    "Column1");

                // Update data
                if (xmlColumn != null)
                {
                    // Get node
                    XmlNode xmlNode = null;

                    // Update facility
                    xmlNode = xmlColumn.SelectSingleNode("FacName");
                    // Each value is written only into an element that already exists; no element
                    // is created. A Column1 without, say, a Units element simply does not store
                    // that value.
                    if (xmlNode != null)
                    {
                        // Facility, location and parameter names come from _flp, not from any
                        // visible text.
                        xmlNode.InnerText = _flp.FacName;
                    }

                    // Update location
                    xmlNode = xmlColumn.SelectSingleNode("LocName");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = _flp.LocName;
                    }

                    // Update parameter
                    xmlNode = xmlColumn.SelectSingleNode("ParName");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = _flp.ParName;
                    }

                    // Update sample point
                    xmlNode = xmlColumn.SelectSingleNode("SamplePoint");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = this.txtSamplePoint.Text;
                    }

                    // Update SampPointDesc
                    xmlNode = xmlColumn.SelectSingleNode("SampPointDesc");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = this.txtSampleDesc.Text;
                    }

                    // Update parameter
                    xmlNode = xmlColumn.SelectSingleNode("Parameter");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = this.txtParameter.Text;
                    }

                    // Update ParDesc
                    xmlNode = xmlColumn.SelectSingleNode("ParDesc");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = this.txtParDesc.Text;
                    }

                    // Update Units
                    xmlNode = xmlColumn.SelectSingleNode("Units");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = this.cmbUnits.Text;
                    }

                    // Update decimal
                    xmlNode = xmlColumn.SelectSingleNode("Decimal");
                    if (xmlNode != null)
                    {
                        // A value of 3 is written as "3", which the int.TryParse in LoadData reads
                        // back as 3.
                        xmlNode.InnerText = this.nupdnDecimal.Value.ToString();
                    }

                    // Update SampleType
                    xmlNode = xmlColumn.SelectSingleNode("SampleType");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = this.txtSampleType.Text;
                    }

                    // Update Frequency
                    xmlNode = xmlColumn.SelectSingleNode("Frequency");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = this.cmbFrequency.Text;
                    }

                    // Update Footnotes
                    xmlNode = xmlColumn.SelectSingleNode("Footnotes");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = this.txtFootnotes.Text;
                    }

                    // Update ShowTotal
                    xmlNode = xmlColumn.SelectSingleNode("ShowTotal");
                    if (xmlNode != null)
                    {
                        // Stored as "1" or "0". LoadData checks only for "1", so any other text,
                        // including a missing element, loads as unchecked.
                        xmlNode.InnerText = this.chkbxShowTotal.Checked ? "1" : "0";
                    }
                }
            }

            // The caller gets back the same document object that was passed in, now edited.
            return ReportSource; // Return updated ReportSource
        }

        //**+ Clear
        public override void Clear()
        {
            // Resetting _flp means a later UpdateData writes the names of a fresh FLP instead of
            // the earlier selection. Clear does not set IsLoadingData, so each reset below goes
            // through OnUpdate and marks the form dirty.
            _flp = new FLP();
            this.atbLocationParameter.Text = null;
            this.txtSamplePoint.Text = null;
            this.txtSampleDesc.Text = null;
            this.txtParameter.Text = null;
            this.txtParDesc.Text = null;
            this.cmbUnits.Text = null;
            this.nupdnDecimal.Value = 0;
            this.txtSampleType.Text = null;
            this.cmbSampleType.Text = null;
            // If this moves the selection to index 0, SelectedIndexChanged copies the first list
            // entry into txtSampleType, replacing the null set two lines above. If index 0 was
            // already selected, no event fires and the text box stays empty.
            this.cmbSampleType.SelectedIndex = 0;
            this.cmbFrequency.Text = null;
            this.txtFootnotes.Text = null;
            this.chkbxShowTotal.Checked = false;
        }

        //**+ SampleType combo - Selection changed
        private void cmbSampleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the chosen entry into the two-line text box. That text box, not the combo, is
            // what UpdateData saves, so the user can still edit the text after picking.
            this.txtSampleType.Text = this.cmbSampleType.Text;
        }

        //**+ Location-Parameter - Launch FLP dialog
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // Launch FLP dialog
            FLP flp = GetFLP(_flp);

            // Update
            if (flp != null)
            {
                // A null result from GetFLP leaves _flp and every control unchanged.
                _flp = flp;
                this.atbLocationParameter.Text = _flp.ToString();

                // Picking a location parameter overwrites whatever the user typed here. Sample
                // point comes from the location name, its description from the location
                // description, and the parameter fields from the parameter name and description.
                // Each set fires OnUpdate.
                this.txtSamplePoint.Text = _flp.LocName;
                this.txtSampleDesc.Text = _flp.LocDesc;
                this.txtParameter.Text = _flp.ParName;
                this.txtParDesc.Text = _flp.ParDesc;
                // The picked value must fall within the control's 0 to 10 range.
                this.nupdnDecimal.Value = _flp.Decimal;
                this.cmbUnits.Text = _flp.Units;
            }
        }

        //**+ Blank - Clear dialog
        private void btnBlank_Click(object sender, EventArgs e)
        {
            // Same reset as Clear, so the Blank button also marks the form dirty.
            this.Clear();
        }

        //**+ Load Units combo
        private void LoadUnitsCombo()
        {
            // Clear combo
            this.cmbUnits.Items.Clear();

            // Load combo with units text
            this.cmbUnits.Items.AddRange(rptWisconsin_WasteDischLongForm.UnitsText);
        }

        //**+ Load SampleType combo
        private void LoadSampleTypeCombo()
        {
            // Clear combo
            this.cmbSampleType.Items.Clear();

            // Load combo with text
            this.cmbSampleType.Items.AddRange(rptWisconsin_WasteDischLongForm.SampleTypeText);
        }

        //**+ Load Frequency combo
        private void LoadFrequencyCombo()
        {
            // Clear combo
            this.cmbFrequency.Items.Clear();

            // Load combo with text
            this.cmbFrequency.Items.AddRange(rptWisconsin_WasteDischLongForm.FrequencyText);
        }

        #region Event handlers

        //**+ OnUpdate
        private void OnUpdate(object sender, EventArgs e)
        {
            // Update
            if (!IsLoadingData)
            {
                // Only set here; this form never clears it.
                IsDirty = true;
            }
        }

        #endregion
    }
}
