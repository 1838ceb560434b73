/*
 * Collects a facility and a name for a discharge type and adds it through the supplied
 * dataDischargeType object. The constructor records the facility directory, the prefilled name and
 * the mode. Load builds the Save button, sets the title and status text for the mode, and runs
 * Verify. Shown then restores the layout and switches Save off. Name edits and facility picks
 * rerun Verify, and a successful save closes the form with OK; any other close reports Cancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class frmDischargeTypeAdd : ZendeLiaForm
    {
        /// <summary>
        /// Starts as the directory looked up from the constructor's facility name and is replaced
        /// by the Directory column of a facility picked later; the save passes it along.
        /// </summary>
        public string FacDir { get { return _facDir; } }
        public string DischargeTypeName { get { return _dischargeTypeName; } }

        private string _facDir = "";
        private string _dischargeTypeName = "";
        private MultiEdit.Mode _mode = MultiEdit.Mode.addMode;

        private ToolStripButton btnSave;
        private string _similarName;
        private dataDischargeType _dataDischargeType;

        /// <summary>
        /// Mode defaults to add. The facility name drives both the directory lookup and the text of
        /// the read-only facility box.
        /// </summary>
        public frmDischargeTypeAdd(string facName, string name, dataDischargeType dataDischargeType, MultiEdit.Mode mode = MultiEdit.Mode.addMode)
        {
            InitializeComponent();

            DialogResult = DialogResult.None;
            // Centers on a parent or owner when one is already set, otherwise on the screen.
            StartPosition = (Parent != null || Owner != null) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            _facDir = dataFacility.FacilityDir(facName, null, null);
            _similarName = name;
            _dataDischargeType = dataDischargeType;
            _mode = mode;
            atbFacility.Text = facName;
        }

        private void frmDischargeTypeAdd_Load(object sender, EventArgs e)
        {
            btnSave = new ToolStripButton();
            btnSave.Name = "btnSave";
            btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            btnSave.Image = (System.Drawing.Image)ZendeLiaImaging.GetOffice2013Image16("Save");
            btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSave.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            btnSave.Text = "Save";
            btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // Setting the text raises TextChanged, which calls Verify and touches btnSave, so the
            // button has to be created above first.
            txtName.Text = _similarName;
            this.Icon = ZendeLia.SharedResources.Properties.Resources.WeatherWater_16x;
            help.SetHelpKeyword(this, "dataDischargeType.htm");
            statusBar_Main.Items.Add(btnSave);
            statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            // A mode outside these three keeps the designer's title and status text.
            if (_mode == MultiEdit.Mode.addMode)
            {
                this.Text = "Add New Discharge Type";
                statusBar_Main.ZendeLia_StatusText = "To create a Discharge Type, enter data below and press the Save button.";
            }
            else if (_mode == MultiEdit.Mode.editMode)
            {
                this.Text = "Edit Existing Discharge Type";
                statusBar_Main.ZendeLia_StatusText = "To edit a Discharge Type, enter data below and press the Save button.";
            }
            else if (_mode == MultiEdit.Mode.addSimilarMode)
            {
                this.Text = "Add Similar Discharge Type";
                statusBar_Main.ZendeLia_StatusText = "To create a Discharge Type, enter data below and press the Save button.";
            }
            Verify();
        }

        private void frmDischargeTypeAdd_Shown(object sender, EventArgs e)
        {
            LoadLayout(this.Name);
            // Shown runs after Load, so this overrides Load's Verify. Save comes back only on a
            // name change or a facility pick.
            btnSave.Enabled = false;
        }

        private void frmDischargeTypeAdd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close that is not a successful save, including the window's close box, reports
            // Cancel to the caller.
            if (this.DialogResult != DialogResult.OK)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            SaveLayout(this.Name);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Save stays off while the add runs and is switched back on only when the add returns
            // false, so the user can retry.
            btnSave.Enabled = false;
            if (_dataDischargeType.AddDischargeType(txtName.Text, FacDir) == true)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            btnSave.Enabled = true;

        }

        private void atbFacility_OnButtonClick(object sender, EventArgs e)
        {
            // The old error is cleared on a new choice so a "No permission" from an earlier pick
            // does not outlive it. If the picker returns no row, the facility and its error stay.
            DataRow dataRow = new dataFacility(null).GetSelectedItem(this);
            if (dataRow != null)
            {
                errorProvider.SetError(atbFacility, null);
                _facDir = dataRow["Directory"] as string;
                atbFacility.Text = dataRow["FacName"] as string;
                // The permission is looked up by facility name. Anything below AddEdit leaves an
                // error on the box, and Verify treats that error as blocking.
                if (dataUserSecurity.GetSecurityType(atbFacility.Text, SecuritySection.Septic_Hauling) <
                  SecurityType.AddEdit)
                { errorProvider.SetError(atbFacility, "No permission"); }
                Verify();
            }
        }

        private void txtDischargeTypeName_TextChanged(object sender, EventArgs e)
        {
            Verify();
        }

        private void Verify()
        {
            // For example, facility "A" with no error and a name of "  " trims to "", so Save
            // stays off.
            btnSave.Enabled = !string.IsNullOrEmpty(atbFacility.Text) &&
                              string.IsNullOrEmpty(errorProvider.GetError(atbFacility)) &&
                              !string.IsNullOrEmpty(txtName.Text.Trim());
        }
    }
}
