/*
 * Edits one month's chemical-on-hand quantities, cost per MGal figures and two yes/no answers,
 * held in public string fields and two bool properties. With a ReportMap, Load fills the fields
 * from the map's variables and hides the save button, and the caller writes edits back through
 * SaveToReportMap. Without a map, the caller presets the fields and reads them after the save
 * button closes the form with OK. Shown copies the fields into the controls, and after that each
 * Yes/No checkbox pair keeps exactly one box checked.
 */
using System;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmChemicalData : Form, ZendeLia.IReportVerifyDialog
    {
        /// <summary>
        /// Raw text as typed or as stored in the map. Nothing here parses or validates it, so any
        /// string, including an empty one, passes through unchanged.
        /// </summary>
        public string ChlorineLbs = "";
        public string ChlorineDays = "";
        public string LimeLbs = "";
        public string LimeDays = "";
        public string AlumLbs = "";
        public string AlumDays = "";
        public string ChemicalCost = "";
        public string PowerCost = "";

        /// <summary>
        /// Stored in the map as "1" or "0" and shown as the Yes box of its pair.
        /// </summary>
        public bool CreditAchieved { get; set; }
        public bool WasOffline { get; set; }

        private ZendeLia.ReportMap _map;
        private string strPercent = string.Empty;
        private string strExceedNumber = string.Empty;
        private bool _hasChanges;
        public bool HasChanges { get { return _hasChanges; } set { _hasChanges = value; } }
        public frmChemicalData() : this(null) { }
        /// <summary>
        /// Map may be null, which selects the standalone mode with a visible save button.
        /// </summary>
        public frmChemicalData(ZendeLia.ReportMap Map)
        {
            InitializeComponent();
            DialogResult = DialogResult.None;
            _map = Map;
        }

        /// <summary>
        /// Load runs before Shown, so map values loaded here reach the controls in Shown. In map
        /// mode, any field values a caller set beforehand are overwritten.
        /// </summary>
        private void frmChemicalData_Load(object sender, EventArgs e)
        {
            // Determine if we are connected to a ReportMap
            // If we are then load the values from the ReportMap
            if (_map != null)
            {
                LoadFromReportMap();
                btnSave.Enabled = false;
                btnSave.Visible = false;
                this.lblStatus.Visible = true;
            }
            else
            {
                btnSave.Enabled = true;
                btnSave.Visible = true;
                lblStatus.Visible = false;
            }
        }

        private void frmChemicalData_Shown(object sender, EventArgs e)
        {
            txtChlorineLbs.Text = ChlorineLbs;
            txtChlorineDays.Text = ChlorineDays;
            txtLimeLbs.Text = LimeLbs;
            txtLimeDays.Text = LimeDays;
            txtAlumLbs.Text = AlumLbs;
            txtAlumDays.Text = AlumDays;
            txtChemicalCost.Text = ChemicalCost;
            txtPowerCost.Text = PowerCost;
            // Setting a Yes box fires its CheckedChanged handler, which also sets the No box. The
            // next line assigns that same value, so the pair ends consistent.
            chckbxCreditAchievedYes.Checked = CreditAchieved == true ? true : false;
            chckbxCreditAchievedNo.Checked = !CreditAchieved;
            chckbxOfflineYes.Checked = WasOffline == true ? true : false;
            chckbxOfflineNo.Checked = !WasOffline;
        }

        /// <summary>
        /// Only reachable in standalone mode, because the button is hidden when a map is present.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.Save();
            DialogResult = DialogResult.OK;
            this.Close();
        }
        #region ReportVerify Interface
        /// <summary>
        /// Copies the controls into the fields. SaveToReportMap and the save button both rely on
        /// this so the fields reflect the latest edits.
        /// </summary>
        private void Save()
        {
            
            this.ChlorineLbs = txtChlorineLbs.Text;
            this.ChlorineDays = txtChlorineDays.Text;
            this.LimeLbs = txtLimeLbs.Text;
            this.LimeDays = txtLimeDays.Text;
            this.AlumLbs = txtAlumLbs.Text;
            this.AlumDays = txtAlumDays.Text;
            this.ChemicalCost = txtChemicalCost.Text;
            this.PowerCost = txtPowerCost.Text;
            // Only the Yes boxes are read, since the No boxes always mirror them.
            this.CreditAchieved = chckbxCreditAchievedYes.Checked == true ? true : false;
            this.WasOffline = chckbxOfflineYes.Checked == true ? true : false;
        }

        public void LoadFromReportMap()
        {
            if (_map != null)
            {
                LLDataItem v = _map.GetVariable("ChlorineLbs");
                this.ChlorineLbs = v.Value;
                v = _map.GetVariable("ChlorineDays");
                this.ChlorineDays = v.Value;
                v = _map.GetVariable("LimeLbs");
                this.LimeLbs = v.Value;
                v = _map.GetVariable("LimeDays");
                this.LimeDays = v.Value;
                v = _map.GetVariable("AlumLbs");
                this.AlumLbs = v.Value;
                v = _map.GetVariable("AlumDays");
                this.AlumDays = v.Value;
                v = _map.GetVariable("ChemicalCost");
                this.ChemicalCost = v.Value;
                v = _map.GetVariable("PowerCost");
                this.PowerCost = v.Value;
                v = _map.GetVariable("CreditAchieved");
                // Only the exact string "1" counts as true. "0", "", "true" or a null Value all
                // give false.
                this.CreditAchieved = string.Compare(v.Value, "1") == 0;
                v = _map.GetVariable("WasOffline");
                this.WasOffline = string.Compare(v.Value, "1") == 0;
            }
        }

        public void SaveToReportMap()
        {
            if (_map != null)
            {
                // Save runs first so the map receives the on-screen values rather than the ones
                // loaded earlier.
                Save();
                _map.SetVariableValue("ChlorineLbs", this.ChlorineLbs);
                _map.SetVariableValue("ChlorineDays", this.ChlorineDays);
                _map.SetVariableValue("LimeLbs", this.LimeLbs);
                _map.SetVariableValue("LimeDays", this.LimeDays);
                _map.SetVariableValue("AlumLbs", this.AlumLbs);
                _map.SetVariableValue("AlumDays", this.AlumDays);
                _map.SetVariableValue("ChemicalCost", this.ChemicalCost);
                _map.SetVariableValue("PowerCost", this.PowerCost);
                // Booleans are written as "1"/"0", the same encoding LoadFromReportMap parses.
                _map.SetVariableValue("CreditAchieved", this.CreditAchieved ? "1" : "0");
                _map.SetVariableValue("WasOffline", this.WasOffline ? "1" : "0");
            }
        }
        #endregion
        #region Checkbox events
        /// <summary>
        /// Forces the pair into a radio-button state. Changing one box's Checked fires that box's
        /// CheckedChanged, which calls back here with the same answer. That nested call changes
        /// nothing, so no further events fire.
        /// </summary>
        private void SetCheckboxCredit(bool isChecked)
        {
            if (isChecked == true)
            {
                chckbxCreditAchievedYes.Checked = true;
                chckbxCreditAchievedNo.Checked =  false;
            }
            else
            {
                chckbxCreditAchievedYes.Checked =  false;
                chckbxCreditAchievedNo.Checked = true;
            }

        }
        private void chckbxCreditAchievedYes_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((CheckBox)sender).Checked)
                SetCheckboxCredit(true);
            else
                SetCheckboxCredit(false);
        }


        /// <summary>
        /// Checking No means false, and unchecking No flips back to Yes, so the user can never
        /// leave both boxes empty. Example: with Yes checked, clicking No sets No true, then
        /// SetCheckboxCredit(false) clears Yes. Clicking the already-checked box moves the check to
        /// the other one.
        /// </summary>
        private void chckbxCreditAchievedNo_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((CheckBox)sender).Checked)
                SetCheckboxCredit(false);
            else
                SetCheckboxCredit(true);
        }
        
        
        /// <summary>
        /// Same pairing logic as SetCheckboxCredit, applied to the offline question.
        /// </summary>
        private void SetCheckboxOffline(bool isChecked)
        {
            if (isChecked == true)
            {
                chckbxOfflineYes.Checked = true;
                chckbxOfflineNo.Checked = false;
            }
            else
            {
                chckbxOfflineYes.Checked = false;
                chckbxOfflineNo.Checked = true;
            }
        }

        private void chckbxOfflineYes_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((CheckBox)sender).Checked)
                SetCheckboxOffline(true);
            else
                SetCheckboxOffline(false);
        }

        private void chckbxOfflineNo_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((CheckBox)sender).Checked)
                SetCheckboxOffline(false);
            else
                SetCheckboxOffline(true);
        }
        #endregion
    }
}
