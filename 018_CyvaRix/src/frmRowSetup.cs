/*
 * Edits one parameter row of the report XML. LoadData copies Section[ItemID+1] under
 * CyvaRix/Data/Sections into the controls, and UpdateData writes the control values back into that
 * section's existing child nodes. Codes are stored in the XML as short keys but shown in the
 * combos as descriptive text, and the two dictionaries map between the two forms in both
 * directions. User edits set IsDirty through OnUpdate, except while LoadData holds IsLoadingData
 * true. The facility, location and parameter live in _flp, which LoadData, Clear and the picker
 * button replace and which UpdateData writes out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;



namespace CyvaRix
{
    public partial class frmRowSetup : baseReportDialog
    {
        override public bool IsListAnchor { get { return true; } }

        /// <summary>
        /// Current facility, location and parameter. The read-only box shows its ToString, and
        /// UpdateData writes its three names into FacName, LocName and ParName.
        /// </summary>
        FLP _flp = new FLP();
        /// <summary>
        /// Keys are what NoDischargeFlag holds in the XML, and values are the combo item texts.
        /// UpdateData maps text back to key with Single, so each value must stay unique.
        /// </summary>
        private readonly Dictionary<string, string> _noDischFlags = new Dictionary<string, string>() { { "C", "C   No Flow" }, { "E", "E   Not Tested" }, { "8", "8   Other" } };
        /// <summary>
        /// Same key-to-text mapping for MonitoringLocationCode, for example "+" is stored for the
        /// "Sludge" item. Values must stay unique for the reverse lookup in UpdateData.
        /// </summary>
        private readonly Dictionary<string, string> _monLocCodes = new Dictionary<string, string>()
        {
            { "1", "Effluent Gross Value" }, { "2", "Effluent Net Value" }, { "3", "Intake Public Water" },
            { "4", "Pretreat, Process Complete" }, { "5", "Upstream Monitoring" }, { "6", "Downstream Monitoring" },
            { "7", "Intake from Stream" }, { "A", "Disinfect, Process Complete" }, { "B", "Prior to Disinfect" },
            { "G", "Influent" }, { "K", "Percent Removal" }, { "O", "Monitoring Wells" }, { "P", "Leachate" }, { "+", "Sludge" }
        };

        /// <summary>
        /// The combos are filled before any handler is attached, so setting their initial index
        /// does not reach OnUpdate. SelectionChangeCommitted and Click fire only on user actions,
        /// so programmatic selection and Checked changes in LoadData and Clear do not mark the row
        /// dirty.
        /// </summary>
        public frmRowSetup()
        {
            InitializeComponent();
            LoadMonitoringLocationCodeCombo();
            LoadNoDischargeFlagCombo();
            atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
            txtHeader.TextChanged += OnUpdate;
            txtParameterCode.TextChanged += OnUpdate;
            cmbMonitoringLocationCode.SelectionChangeCommitted += OnUpdate;
            cmbNoDischargeFlag.SelectionChangeCommitted += cmbNoDischargeFlag_SelectionChangeCommitted;
            chkbxFrozenConditions.Click += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A negative ItemID disables every control placed directly on the form, and the group
            // box's children follow their container.
            foreach (Control c in Controls)
                c.Enabled = (ItemID >= 0);

            if (ReportSource != null && ItemID >= 0)
            {
                // Assigning the text boxes below raises TextChanged, and this flag keeps OnUpdate
                // from treating those changes as user edits.
                IsLoadingData = true;
                lblRow.Text = string.Format("Parameter, Row {0}", ItemID + 1);
                // ItemID is zero-based but XPath positions are one-based, so row 0 reads
                // Section[1].
                XmlNode ParRow = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (ParRow != null)
                {
                    _flp = new FLP(ParRow.SelectNodeTextOrReportError("FacName"),
                                ParRow.SelectNodeTextOrReportError("LocName"),
                                ParRow.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    txtHeader.Text = ParRow.SelectNodeTextOrReportError("Header");
                    txtParameterCode.Text = ParRow.SelectNodeTextOrReportError("ParameterCode");
                    string monLocCode = ParRow.SelectNodeTextOrReportError("MonitoringLocationCode");
                    // An empty or unknown code selects the blank first item added by
                    // LoadMonitoringLocationCodeCombo. For example, "K" selects "Percent Removal".
                    if (_monLocCodes.ContainsKey(monLocCode))
                        cmbMonitoringLocationCode.SelectedItem = _monLocCodes[monLocCode];
                    else
                        cmbMonitoringLocationCode.SelectedItem = "";
                    monLocCode = ParRow.SelectNodeTextOrReportError("NoDischargeFlag");
                    if (_noDischFlags.ContainsKey(monLocCode))
                        cmbNoDischargeFlag.SelectedItem = _noDischFlags[monLocCode];
                    else
                        cmbNoDischargeFlag.SelectedItem = "";
                    monLocCode = ParRow.SelectNodeTextOrReportError("FrozenConditions");
                    // Only text that parses to exactly 1 checks the box. Values such as "0", "" or
                    // "yes" leave it unchecked.
                    chkbxFrozenConditions.Checked = int.TryParse(monLocCode, out int i) && i == 1;
                }
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Only nodes that already exist in the section are overwritten, and none are created. The
        /// same document instance is returned.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null && ItemID >= 0)
            {
                XmlNode ParamRow = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (ParamRow != null)
                {
                    XmlNode TempNode = ParamRow.SelectSingleNode("FacName");
                    if (TempNode != null)
                        TempNode.InnerText = _flp.FacName;

                    TempNode = ParamRow.SelectSingleNode("LocName");
                    if (TempNode != null)
                        TempNode.InnerText = _flp.LocName;

                    TempNode = ParamRow.SelectSingleNode("ParName");
                    if (TempNode != null)
                        TempNode.InnerText = _flp.ParName;

                    TempNode = ParamRow.SelectSingleNode("Header");
                    if (TempNode != null)
                        TempNode.InnerText = txtHeader.Text ?? string.Empty;

                    TempNode = ParamRow.SelectSingleNode("ParameterCode");
                    if (TempNode != null)
                        TempNode.InnerText = txtParameterCode.Text ?? string.Empty;

                    TempNode = ParamRow.SelectSingleNode("MonitoringLocationCode");
                    if (TempNode != null)
                    {
                        // If the blank item or an unmapped text is selected, the node keeps its
                        // previous code, so choosing blank does not clear a stored value. For
                        // example, "Sludge" writes "+".
                        string strVal = cmbMonitoringLocationCode.SelectedItem != null ? cmbMonitoringLocationCode.SelectedItem.ToString() : string.Empty;
                        if (!string.IsNullOrEmpty(strVal) && _monLocCodes.ContainsValue(strVal))
                            TempNode.InnerText = _monLocCodes.Single(x => x.Value.Equals(strVal)).Key;
                    }

                    TempNode = ParamRow.SelectSingleNode("NoDischargeFlag");
                    if (TempNode != null)
                    {
                        string strVal = cmbNoDischargeFlag.SelectedItem != null ? cmbNoDischargeFlag.SelectedItem.ToString() : string.Empty;
                        if (!string.IsNullOrEmpty(strVal) && _noDischFlags.ContainsValue(strVal))
                            TempNode.InnerText = _noDischFlags.Single(x => x.Value.Equals(strVal)).Key;
                    }

                    TempNode = ParamRow.SelectSingleNode("FrozenConditions");
                    // Written as "1" or "0", which matches the integer test in LoadData.
                    if (TempNode != null)
                        TempNode.InnerText = chkbxFrozenConditions.Checked ? "1" : "0";
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            _flp = new FLP();
            atbLocationParameter.Text = null;
            txtHeader.Text = null;
            txtParameterCode.Text = null;
            cmbMonitoringLocationCode.SelectedIndex = -1;
            cmbNoDischargeFlag.SelectedIndex = -1;
            // The checkbox ends up both unchecked and disabled. Only a committed non-blank
            // no-discharge flag enables it again.
            chkbxFrozenConditions.Checked = chkbxFrozenConditions.Enabled = false;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // The current selection is passed in as the starting point. A null result leaves the
            // field, text box and header unchanged.
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString() ?? string.Empty;
                string s;
                // If a header is known for the new parameter name, it replaces whatever header
                // text the user had typed.
                if (ReportStaticArrays.ParameterHeaders.TryGetValue(_flp.ParName, out s))
                    txtHeader.Text = s;
            }
        }

        private void cmbNoDischargeFlag_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Index 0 is the blank item, so any real flag enables the checkbox. Choosing blank
            // disables it but leaves its checked state as it was.
            chkbxFrozenConditions.Enabled = cmbNoDischargeFlag.SelectedIndex > 0;
            // OnUpdate is called directly because this handler takes its place on the combo's
            // event.
            OnUpdate(null, EventArgs.Empty);
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }

        private void LoadMonitoringLocationCodeCombo()
        {
            cmbMonitoringLocationCode.Items.Clear();
            // The blank first item stands for "no code". LoadData selects it for unknown keys, and
            // UpdateData ignores it.
            cmbMonitoringLocationCode.Items.Add("");
            foreach (KeyValuePair<string, string> kvp in _monLocCodes)
                cmbMonitoringLocationCode.Items.Add(kvp.Value);
            cmbMonitoringLocationCode.SelectedIndex = 0;
        }

        private void LoadNoDischargeFlagCombo()
        {
            cmbNoDischargeFlag.Items.Clear();
            cmbNoDischargeFlag.Items.Add("");
            foreach (KeyValuePair<string, string> kvp in _noDischFlags)
                cmbNoDischargeFlag.Items.Add(kvp.Value);
            cmbNoDischargeFlag.SelectedIndex = 0;
        }

        private void btnHeaderBrowse_Click(object sender, EventArgs e)
        {
            // The header changes only when the dialog returns OK, and the using block disposes the
            // dialog afterwards.
            using (frmParameterHeader frm = new frmParameterHeader())
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                    txtHeader.Text = frm.SelectedHeader;
            }
        }

        /// <summary>
        /// Keeps the header up to the first space after its second line break, then appends the
        /// next code line and caption in the order 1, G, K, back to 1. For example, "A\r\nB\r\nX  1
        /// 0  0\r\nEFFLUENT GROSS VALUE" becomes "A\r\nB\r\nX  G  0  0\r\nRAW SEW/INFLUENT".
        /// </summary>
        private void btnHeaderCycle_Click(object sender, EventArgs e)
        {
            // The presence or absense of a specific code determines the header cycle.
            string strValue = txtHeader.Text;
            int nIdx = strValue.IndexOf("\r\n");
            // Move 'nIdx' forward one line
            if (nIdx >= 0) nIdx = strValue.IndexOf("\r\n", nIdx + 1);
            if (nIdx >= 0) nIdx = strValue.IndexOf(" ", nIdx + 1);
            // With fewer than two line breaks, or no space after the second one, the header is
            // left unchanged.
            if (nIdx >= 0)
            {   // Cut off text at 'nIdx' and add custom combination of monitoring location and long header
                strValue = strValue.Substring(0, nIdx);
                // Only the cut-off tail is searched, so a match on an earlier line does not affect
                // the cycle.
                if (txtHeader.Text.Substring(nIdx).IndexOf("EFFLUENT GROSS VALUE") >= 0)
                {   // Found 'EFFLUENT GROSS VALUE', so next combo is: influent
                    strValue += "  G  0  0\r\nRAW SEW/INFLUENT";
                    txtHeader.Text = strValue;
                    return;
                }
                else if (txtHeader.Text.Substring(nIdx).IndexOf("RAW SEW/INFLUENT") >= 0)
                {   // Found 'RAW SEW/INFLUENT', so next combo is: % removal
                    strValue += "  K  0  0\r\nPERCENTREMOVAL";
                    txtHeader.Text = strValue;
                    return;
                }
                // Didn't find either of the cases above, so next combo is back to "Effluent Gross Value"
                strValue += "  1  0  0\r\nEFFLUENT GROSS VALUE";
                txtHeader.Text = strValue;
            }
        }
    } // class frmRowSetup
} // namespace CyvaRix
