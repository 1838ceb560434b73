/*
 * Edits the Loading2 settings of one numbered report section held in an XmlDocument. LoadData
 * copies the section's Loading2 child values into the controls while IsLoadingData is set, and
 * UpdateData writes the control values back into the child nodes that already exist. Every change
 * handler goes through OnUpdate, which sets IsDirty unless a load is in progress. The formula
 * combo's text decides which calculation options are usable: a name missing from
 * ReportingFormula.ReportFormulaNames disables the three loading options and forces the value
 * option. The FLP built from the section's names is later handed to the formula picker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmLoading2 : baseReportDialog
    {
        public override bool IsListAnchor
        {
            get { return true; }
        }

        /// <summary>
        /// Replaced in LoadData from the section's FacName, LocName and ParName. btnFormula_Click
        /// reads its FacName, so before any load the picker gets a default-constructed FLP.
        /// </summary>
        private FLP flp = new FLP();

        public frmLoading2()
        {
            InitializeComponent();

            // Both combo lists are filled before any handler below is attached.
            LoadFormulaCombo();
            LoadPermitTextCombo();

            cmbFormula.SelectionChangeCommitted += new EventHandler(OnUpdate);
            // TextChanged goes to cmbFormula_Changed, which marks the dialog dirty and revalidates
            // the formula, so the loading options switch on or off as the user types.
            cmbFormula.TextChanged += new EventHandler(cmbFormula_Changed);
            cmbFormula.Validating += new CancelEventHandler(cmbFormula_Validating);

            nupdnDecimal.ValueChanged += new System.EventHandler(OnUpdate);

            txtPermit.TextChanged += new System.EventHandler(OnUpdate);
            cmbPermitText.SelectionChangeCommitted += new System.EventHandler(OnUpdate);
            cmbPermitText.TextChanged += new System.EventHandler(OnUpdate);
            txtNoData.TextChanged += new System.EventHandler(OnUpdate);
            txtLessThan.TextChanged += new System.EventHandler(OnUpdate);
            txtLessThanText.TextChanged += new EventHandler(OnUpdate);
            rbValue.CheckedChanged += new EventHandler(OnUpdate);
            rbKGLoading.CheckedChanged += new EventHandler(OnUpdate);
            rbGLoading.CheckedChanged += new EventHandler(OnUpdate);
            rbLBSLoading.CheckedChanged +=new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // Each top-level control is enabled only for a non-negative ItemID. Passing -1 greys
            // out the dialog and leaves the current values in place.
            foreach (Control c in Controls)
            {
                c.Enabled = ItemID >= 0;
            }

            if (ReportSource != null && ItemID >= 0)
            {
                // Stops OnUpdate from marking the dialog dirty while values are pushed into the
                // controls.
                IsLoadingData = true;

                // ItemID is zero-based but XPath positions start at 1, so ItemID 0 shows "Row 1"
                // and selects Section[1].
                this.lblLoading.Text = string.Format("Loading 2, Row {0}", ItemID + 1);

                XmlNode n = null;
                int n1;

                //FLP
                n = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");

                if (n != null)
                {
                    string facName = n.SelectNodeTextOrReportError("FacName");
                    string locName = n.SelectNodeTextOrReportError("LocName");
                    string parName = n.SelectNodeTextOrReportError("ParName");
                    flp = new FLP(facName, locName, parName);

                    this.txtLocationParameter.Text = flp.ToString();

                    // If the section has no Loading2 child, only the location text is refreshed
                    // and the other controls keep their earlier values.
                    n = n.SelectSingleNode("Loading2");
                    if (n != null)
                    {
                        this.cmbFormula.Text = n.SelectNodeTextOrReportError("Formula");

                        // CalcType 0, 1, 2 and 3 map to value, kg, g and lbs. A number outside 0
                        // to 3 parses but checks none of the options, while text that does not
                        // parse falls back to value.
                        if (int.TryParse(n.SelectNodeTextOrReportError("CalcType"), out n1))
                        {
                            this.rbValue.Checked = n1 == 0;
                            this.rbKGLoading.Checked = n1 == 1;
                            this.rbGLoading.Checked = n1 == 2;
                            this.rbLBSLoading.Checked = n1 == 3;
                        }
                        else
                        {
                            this.rbValue.Checked = true;
                            this.rbKGLoading.Checked = false;
                            this.rbGLoading.Checked = false;
                            this.rbLBSLoading.Checked = false;
                        }

                        // Runs after the options are set, so an unknown formula name overrides a
                        // stored CalcType and leaves value checked.
                        ValidateFormulaText();

                        // The number must fall within the control's designer range of 0 to 10.
                        // Text that does not parse gives 0.
                        if (int.TryParse(n.SelectNodeTextOrReportError("Decimal"), out n1))
                        {
                            this.nupdnDecimal.Value = n1;
                        }
                        else
                        {
                            this.nupdnDecimal.Value = 0;
                        }
                        this.txtPermit.Text = n.SelectNodeTextOrReportError("Permit");
                        this.cmbPermitText.Text = n.SelectNodeTextOrReportError("PermitText");
                        this.txtNoData.Text = n.SelectNodeTextOrReportError("NoDataText");
                        this.txtLessThan.Text = n.SelectNodeTextOrReportError("LessThan");
                        this.txtLessThanText.Text = n.SelectNodeTextOrReportError("LessThanText");
                    }
                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // Only child nodes that already exist are written, and none are created. A section
            // without a Loading2 node leaves the document unchanged. The same document instance is
            // returned after being changed in place.
            if (ReportSource != null && ItemID >= 0)
            {
                XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" +
                    (ItemID + 1).ToString() + "]/Loading2");


                if (n != null)
                {
                    XmlNode n1 = n.SelectSingleNode("Formula");
                    if (n1 != null)
                    {
                        n1.InnerText = this.cmbFormula.Text;
                    }

                    n1 = n.SelectSingleNode("CalcType");
                    if (n1 != null)
                    {
                        // Uses the same encoding that LoadData reads. The value option, or no
                        // checked option at all, is stored as "0".
                        if (rbKGLoading.Checked)
                        {
                            n1.InnerText = "1";
                        }
                        else if (rbGLoading.Checked)
                        {
                            n1.InnerText = "2";
                        }
                        else if (rbLBSLoading.Checked)
                        {
                            n1.InnerText = "3";
                        }
                        else
                        {
                            n1.InnerText = "0";
                        }
                    }

                    n1 = n.SelectSingleNode("Decimal");
                    if (n1 != null)
                    {
                        n1.InnerText = this.nupdnDecimal.Value.ToString();
                    }

                    n1 = n.SelectSingleNode("Permit");
                    if (n1 != null)
                    {
                        n1.InnerText = this.txtPermit.Text;
                    }

                    n1 = n.SelectSingleNode("PermitText");
                    if (n1 != null)
                    {
                        n1.InnerText = this.cmbPermitText.Text;
                    }

                    n1 = n.SelectSingleNode("NoDataText");
                    if (n1 != null)
                    {
                        n1.InnerText = this.txtNoData.Text;
                    }

                    n1 = n.SelectSingleNode("LessThan");
                    if (n1 != null)
                    {
                        n1.InnerText = this.txtLessThan.Text;
                    }

                    n1 = n.SelectSingleNode("LessThanText");
                    if (n1 != null)
                    {
                        n1.InnerText = this.txtLessThanText.Text;
                    }
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            // Not guarded by IsLoadingData, so these assignments raise OnUpdate and can mark the
            // dialog dirty. The calculation options and the location text are left as they are.
            this.cmbFormula.Text = null;
            this.nupdnDecimal.Value = 0;
            this.txtPermit.Text = null;
            // Selects the first permit text entry instead of blanking the combo.
            this.cmbPermitText.SelectedIndex = 0;
            this.txtNoData.Text = null;
            this.txtLessThan.Text = null;
            this.txtLessThanText.Text = null;
        }

        private void btnFormula_Click(object sender, EventArgs e)
        {
            // Opens the formula picker for the current facility. A chosen row's FormulaName goes
            // into the combo, which also fires cmbFormula_Changed.
            DataRow dr = new ZendeLia.dataFormula(flp.FacName).GetSelectedItem(this);

            if (dr != null)
            {
                this.cmbFormula.Text = dr["FormulaName"] as string;
            }

            // Runs even when the picker returns no row, so the options always match whatever text
            // the combo holds.
            ValidateFormulaText();
        }

        private void cmbFormula_Changed(object sender, EventArgs e)
        {
            OnUpdate(sender, e);
            ValidateFormulaText();
        }

        /// <summary>
        /// Only refreshes the loading options when focus leaves the combo and never cancels the
        /// focus change.
        /// </summary>
        private void cmbFormula_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateFormulaText();
        }

        private bool ValidateFormulaText()
        {
            // A match enables the kg, g and lbs options and returns true. Otherwise they are
            // disabled, value is checked, and false is returned. No caller here uses the result.
            if (StringArrayEx.Contains(ReportingFormula.ReportFormulaNames, this.cmbFormula.Text, false))
            {
                this.rbGLoading.Enabled = true;
                this.rbKGLoading.Enabled = true;
                this.rbLBSLoading.Enabled = true;

                return true;
            }
            else
            {
                this.rbGLoading.Enabled = false;
                this.rbKGLoading.Enabled = false;
                this.rbLBSLoading.Enabled = false;

                // The four options share grpbxCalculation, so checking value unchecks the others
                // and raises CheckedChanged, which reaches OnUpdate.
                this.rbValue.Checked = true;

                return false;
            }
        }

        private void LoadFormulaCombo()
        {
            this.cmbFormula.Items.Clear();
            this.cmbFormula.Items.AddRange(ReportingFormula.ReportFormulaNames);
        }

        private void LoadPermitTextCombo()
        {
            this.cmbPermitText.Items.Clear();

            cmbPermitText.Items.AddRange(ReportingFormula.ReportStandardDMRPermitText);
        }

        /// <summary>
        /// Shared by every editable control. Changes made during LoadData are ignored, and any
        /// other change marks the dialog dirty.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
    }
}
