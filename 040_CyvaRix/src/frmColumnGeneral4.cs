/*
 * Edits one column of report settings held under the CyvaRix/Data/Column4 node of the report XML.
 * The constructor fills the three combo boxes from arrays on rptWisconsin_WasteDischLongForm, then
 * routes every editable control's change event to OnUpdate, which sets IsDirty unless
 * IsLoadingData is true. LoadData copies the node's child elements into the controls and into
 * _flp. UpdateData writes the controls and _flp back into the same elements. The location picker
 * button replaces _flp and refills several fields from it, and Blank resets everything through
 * Clear.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmColumnGeneral4 : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Holds the facility, location and parameter names. UpdateData writes FacName, LocName and
        /// ParName from this object, not from atbLocationParameter, which is read-only and only
        /// displays _flp.ToString().
        /// </summary>
        private ZendeLia.FLP _flp = new ZendeLia.FLP();

        public frmColumnGeneral4()
        {
            InitializeComponent();
            LoadUnitsCombo();
            LoadSampleTypeCombo();
            LoadFrequencyCombo();

            // Handlers are attached only after the controls and combo lists are set up, so that
            // setup cannot mark the panel dirty.
            atbLocationParameter.TextChanged += OnUpdate;
            txtSamplePoint.TextChanged += OnUpdate;
            txtParameter.TextChanged += OnUpdate;
            txtSampleDesc.TextChanged += OnUpdate;
            txtParDesc.TextChanged += OnUpdate;
            // The units and frequency combos keep the default editable style, so typed text and
            // picked items both need to count as changes. OnUpdate only sets a flag, so one edit
            // raising both events is harmless.
            cmbUnits.TextChanged += OnUpdate;
            cmbUnits.SelectionChangeCommitted += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
            // cmbSampleType is not wired here. Its choice reaches txtSampleType through
            // cmbSampleType_SelectedIndexChanged, and that box's TextChanged marks the change.
            txtSampleType.TextChanged += OnUpdate;
            cmbFrequency.TextChanged += OnUpdate;
            cmbFrequency.SelectionChangeCommitted += OnUpdate;
            txtFootnotes.TextChanged += OnUpdate;
            chkbxShowTotal.CheckedChanged += OnUpdate;
        }

        /// <summary>
        /// Fills the panel from the CyvaRix/Data/Column4 node; ItemID is not used, so this panel
        /// always edits column 4.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Setting the controls below raises their change events. With this flag set,
                // OnUpdate ignores those events, so loading does not count as an edit.
                IsLoadingData = true;

                XmlNode xn = null;
                xn = ReportSource.SelectSingleNode("CyvaRix/Data/Column4");
                // If the Column4 node is absent, the controls keep their current values, and the
                // flag is still reset.
                if (xn != null)
                {
                    _flp = new ZendeLia.FLP(xn.SelectNodeTextOrReportError("FacName"),
                        xn.SelectNodeTextOrReportError("LocName"),
                        xn.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    txtSamplePoint.Text = xn.SelectNodeTextOrReportError("SamplePoint");
                    txtSampleDesc.Text = xn.SelectNodeTextOrReportError("SampPointDesc");
                    txtParameter.Text = xn.SelectNodeTextOrReportError("Parameter");
                    txtParDesc.Text = xn.SelectNodeTextOrReportError("ParDesc");
                    cmbUnits.Text = xn.SelectNodeTextOrReportError("Units");
                    int nRound;
                    // Text that is not a whole number, such as "2.5" or empty text, gives 0, while
                    // "3" gives 3. The control accepts 0 to 10, because the designer sets Maximum
                    // to 10 and Minimum keeps its default of 0.
                    if (int.TryParse(xn.SelectNodeTextOrReportError("Decimal"), out nRound))
                    {
                        nupdnDecimal.Value = nRound;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }
                    txtSampleType.Text = xn.SelectNodeTextOrReportError("SampleType");
                    cmbFrequency.Text = xn.SelectNodeTextOrReportError("Frequency");
                    txtFootnotes.Text = xn.SelectNodeTextOrReportError("Footnotes");
                    // Only the exact text "1" checks the box. Other text, including "true", leaves
                    // it unchecked. This matches the "1"/"0" that UpdateData writes.
                    chkbxShowTotal.Checked = xn.SelectNodeTextOrReportError("ShowTotal") == "1";
                }
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Edits the passed document in place and returns that same instance. Only child elements
        /// that already exist are overwritten; missing ones are not created. ItemID is ignored.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xn = ReportSource.SelectSingleNode("CyvaRix/Data/Column4");
                if (xn != null)
                {
                    XmlNode updateNode = xn.SelectSingleNode("FacName");
                    if (updateNode != null)
                    {
                        updateNode.InnerText = _flp.FacName;
                    }
                    updateNode = xn.SelectSingleNode("LocName");
                    if (updateNode != null)
                    {
                        updateNode.InnerText = _flp.LocName;
                    }
                    updateNode = xn.SelectSingleNode("ParName");
                    if (updateNode != null)
                    {
                        updateNode.InnerText = _flp.ParName;
                    }
                    updateNode = xn.SelectSingleNode("SamplePoint");
                    if (updateNode != null)
                    {
                        updateNode.InnerText = txtSamplePoint.Text;
                    }
                    updateNode = xn.SelectSingleNode("SampPointDesc");
                    if (updateNode != null)
                    {
                        updateNode.InnerText = txtSampleDesc.Text;
                    }
                    updateNode = xn.SelectSingleNode("Parameter");
                    if (updateNode != null)
                    {
                        updateNode.InnerText = txtParameter.Text;
                    }
                    updateNode = xn.SelectSingleNode("ParDesc");
                    if (updateNode != null)
                    {
                        updateNode.InnerText = txtParDesc.Text;
                    }
                    updateNode = xn.SelectSingleNode("Units");
                    if (updateNode != null)
                    {
                        updateNode.InnerText = cmbUnits.Text;
                    }
                    updateNode = xn.SelectSingleNode("Decimal");
                    if (updateNode != null)
                    {
                        // The control holds whole numbers, so 3 is written as "3", which
                        // LoadData's int.TryParse reads back.
                        updateNode.InnerText = nupdnDecimal.Value.ToString();
                    }
                    updateNode = xn.SelectSingleNode("SampleType");
                    if (updateNode != null)
                    {
                        updateNode.InnerText = txtSampleType.Text;
                    }
                    updateNode = xn.SelectSingleNode("Frequency");
                    if (updateNode != null)
                    {
                        updateNode.InnerText = cmbFrequency.Text;
                    }
                    updateNode = xn.SelectSingleNode("Footnotes");
                    if (updateNode != null)
                    {
                        updateNode.InnerText = txtFootnotes.Text;
                    }
                    updateNode = xn.SelectSingleNode("ShowTotal");
                    if (updateNode != null)
                    {
                        updateNode.InnerText = chkbxShowTotal.Checked ? "1" : "0";
                    }
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            // A fresh FLP replaces the old selection, so the next UpdateData writes the fresh
            // object's names, not the earlier pick. Clear does not set IsLoadingData, so the
            // change events it raises mark the panel dirty.
            _flp = new ZendeLia.FLP();
            atbLocationParameter.Text = null;
            txtSamplePoint.Text = null;
            txtSampleDesc.Text = null;
            txtParameter.Text = null;
            txtParDesc.Text = null;
            cmbUnits.Text = null;
            nupdnDecimal.Value = 0;
            txtSampleType.Text = null;
            cmbSampleType.Text = null;
            // If the index actually changes, SelectedIndexChanged copies item 0's text into
            // txtSampleType, replacing the null set above. If the index was already 0, no event
            // fires and txtSampleType stays empty.
            cmbSampleType.SelectedIndex = 0;
            cmbFrequency.Text = null;
            txtFootnotes.Text = null;
            chkbxShowTotal.Checked = false;
        }

        private void cmbSampleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo is only 17 pixels wide, so it works as a drop-down button beside the text
            // box. Picking an item copies its text into the box, where it can still be edited
            // within the box's two-line limit.
            txtSampleType.Text = cmbSampleType.Text;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP is handed the current selection. A null result changes nothing.
            ZendeLia.FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();
                // These assignments overwrite whatever was typed in the fields. Sample point takes
                // LocName, and the description takes LocDesc.
                txtSamplePoint.Text = _flp.LocName;
                txtSampleDesc.Text = _flp.LocDesc;
                txtParameter.Text = _flp.ParName;
                txtParDesc.Text = _flp.ParDesc;
                nupdnDecimal.Value = _flp.Decimal;
                cmbUnits.Text = _flp.Units;
            }
        }

        private void btnBlank_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void LoadUnitsCombo()
        {
            cmbUnits.Items.Clear();
            // The combo takes its items from the static lists on rptWisconsin_WasteDischLongForm.
            cmbUnits.Items.AddRange(rptWisconsin_WasteDischLongForm.UnitsText);
        }

        private void LoadSampleTypeCombo()
        {
            cmbSampleType.Items.Clear();
            cmbSampleType.Items.AddRange(rptWisconsin_WasteDischLongForm.SampleTypeText);
        }

        private void LoadFrequencyCombo()
        {
            cmbFrequency.Items.Clear();
            cmbFrequency.Items.AddRange(rptWisconsin_WasteDischLongForm.FrequencyText);
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Once IsDirty is set, this method never clears it.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
    }
}
