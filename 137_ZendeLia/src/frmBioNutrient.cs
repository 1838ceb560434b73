/*
 * Provides a dialog where the user picks a facility and a parameter and enters a cost, then saves
 * that cost as a UnitType 4 row in that facility's Chemical table. Facility and parameter can be
 * typed or chosen through each box's button. Every pick, validation or value change calls
 * ValidateEntries, which enables the fields in order (facility, then parameter, then value) and
 * enables Save only when all are enabled. The Save button is created in Load, so ValidateEntries
 * must tolerate it being null before then. btnSave_Click repeats the checks and shows
 * error-provider messages. It then updates the existing row or inserts a new one, and closes with
 * OK on success.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class frmBioNutrient : ZendeLiaForm
    {
        /// <summary>
        /// Built and added to the status bar in Load, not in InitializeComponent, so it is null
        /// until the form loads.
        /// </summary>
        private ToolStripButton btnSave;

        public string Parameter
        {
            get { return atbParameter.Text; }
            set { atbParameter.Text = value; }
        }

        /// <summary>
        /// Setting a value outside the up-down's range (0 to 99999) makes NumericUpDown throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public decimal Cost
        {
            get { return nupdnValue.Value; }
            set { nupdnValue.Value = value; }
        }

        /// <summary>
        /// Read only in Load, where it chooses between the "Create" and "Edit" status text.
        /// </summary>
        private MultiEdit.Mode _mode = MultiEdit.Mode.propertiesMode;

        public frmBioNutrient(string FacName, MultiEdit.Mode mode)
        {
            InitializeComponent();
            DialogResult = DialogResult.None;
            StartPosition = (ParentForm == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent);

            // A null or empty name leaves the facility box as the designer left it, so the user
            // must pick one.
            if (!string.IsNullOrEmpty(FacName)) { atbFacility.Text = FacName; }

            _mode = mode;
        }

        private void frmBioNutrient_Load(object sender, EventArgs e)
        {
            help.SetHelpKeyword(this, "BioNutrient.htm");

            btnSave = new ToolStripButton();
            btnSave.Name = "btnSave";
            btnSave.Text = "Save";
            btnSave.Image = ZendeLiaImaging.GetOffice2013Image16("Save");
            btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnSave.Alignment = ToolStripItemAlignment.Right;
            btnSave.Click += btnSave_Click;
            statusBar_Main.Items.Add(btnSave);

            statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            // Add and add-similar modes show "Create BioSolids Nutrient"; every other mode shows
            // "Edit BioSolids Nutrient".
            statusBar_Main.ZendeLia_StatusText = (_mode == MultiEdit.Mode.addMode || _mode == MultiEdit.Mode.addSimilarMode ? "Create BioSolids Nutrient" : "Edit BioSolids Nutrient");

            // Runs after btnSave exists, so a facility passed to the constructor already enables
            // the parameter box and Save.
            ValidateEntries();
        }

        #region events

        private void btnSave_Click(object sender, EventArgs e)
        {
            bool blnSuccess = true;
            // Old errors are cleared first because each check below returns at its first failure,
            // so at most one new error appears per click.
            errorProvider.SetError(atbFacility, null);
            errorProvider.SetError(atbParameter, null);
            errorProvider.SetError(nupdnValue, null);

            if (string.IsNullOrEmpty(atbFacility.Text))
            {
                errorProvider.SetError(atbFacility, "Facility is required");
                return;
            }
            else if (!(new dataFacility(null)).ItemExists(atbFacility.Text))
            {
                errorProvider.SetError(atbFacility, "Facility does not exist");
                return;
            }

            else if ((int)dataUserSecurity.GetSecurityType(atbFacility.Text, SecuritySection.Chemical) < (int)SecurityType.AddEdit)
            {
                errorProvider.SetError(atbFacility, "Must have add/edit rights to Chemical");
                return;
            }

            if (string.IsNullOrEmpty(atbParameter.Text))
            {
                errorProvider.SetError(atbParameter, "Parameter is required");
                return;
            }
            else if (!(new dataParameter(null)).ItemExists(new object[] { atbParameter.Text }))
            {
                errorProvider.SetError(atbParameter, "Parameter does not exist");
                return;
            }

            if (string.IsNullOrEmpty(nupdnValue.Text))
            {
                errorProvider.SetError(nupdnValue, "Value is required");
                return;
            }

            using (Sql cnSql = new Sql())
            {
                if (cnSql != null && cnSql.ConnectionOpen)
                {
                    // FacilitySql fills the {0} placeholder for the chosen facility. The row count
                    // then decides whether to update the existing UnitType 4 row for this
                    // parameter or to insert a new one.
                    string sSql = dataFacility.FacilitySql("SELECT COUNT(*) FROM {0}Chemical WHERE ParName = @parName AND UnitType = 4", atbFacility.Text, cnSql);

                    if (cnSql.ReadInt(sSql, new SqlParams("@parName", atbParameter.Text, SqlDbType.VarChar)) > 0)
                    {
                        sSql = dataFacility.FacilitySql("UPDATE {0}Chemical SET Cost = @cost WHERE ParName = @parName AND CAST(UnitType AS INTEGER) = 4", atbFacility.Text, cnSql);
                        SqlParams sqlParams = new SqlParams(
                            new ZendeLiaSqlParam("@cost", nupdnValue.Value, SqlDbType.Float, false),
                            new ZendeLiaSqlParam("@parName", atbParameter.Text, SqlDbType.VarChar, false));
                        blnSuccess = (blnSuccess && cnSql.Execute(sSql, sqlParams));
                    }
                    else
                    {
                        // The new row's Sort is the highest existing Sort plus 2, or 2 when the
                        // table is empty. For example, a maximum of 10 gives 12.
                        sSql = dataFacility.FacilitySql("SELECT ISNULL(MAX(Sort),0)+2 FROM {0}Chemical", atbFacility.Text, cnSql);
                        int iSort = cnSql.ReadInt(sSql);

                        // The new row's Percent and SpecGravity are stored as 0; only the cost
                        // comes from the form.
                        sSql = dataFacility.FacilitySql("INSERT INTO {0}Chemical (" +
                            "Sort, ParName, \"Percent\", SpecGravity, Cost, UnitType) VALUES (" +
                            "@sort, @parName, 0, 0, @cost, 4)", atbFacility.Text, cnSql);
                        SqlParams sqlParams = new SqlParams(
                            new ZendeLiaSqlParam("@sort", iSort, SqlDbType.Int, false),
                            new ZendeLiaSqlParam("@parName", atbParameter.Text, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@cost", nupdnValue.Value, SqlDbType.Float, false));
                        blnSuccess = (blnSuccess && cnSql.Execute(sSql, sqlParams));
                    }
                }
                else
                {
                    // A connection that does not open is reported through the same failure message
                    // as a failed Execute.
                    blnSuccess = false;
                }
            }

            // blnSuccess starts true, so it turns false only when the connection does not open or Execute returns false.
            if (blnSuccess)
            {
                // On failure the form stays open with its entries, so the user can try to save
                // again.
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                ZendeLiaMessageBox.Show(this, "Failed to save Nutrient information.",
                    "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region atbFacility events

        private void atbFacility_OnButtonClick(object sender, EventArgs e)
        {
            // The picker returns null when nothing is chosen, and the typed text is then kept.
            DataRow dr = new dataFacility(atbFacility.Text).GetSelectedItem(this, null);
            if (dr != null) { atbFacility.Text = (dr["FacName"] as string); }

            ValidateEntries();
        }

        private void atbFacility_Validated(object sender, EventArgs e)
        {
            ValidateEntries();
        }

        #endregion

        #region atbParameter events

        private void atbParameter_OnButtonClick(object sender, EventArgs e)
        {
            // The parameter picker is built from the current facility text.
            System.Data.DataRow dr = new dataParameter(atbFacility.Text).GetSelectedItem(this, null);
            if (dr != null) { atbParameter.Text = (dr["ParName"] as string); }

            ValidateEntries();
        }

        private void atbParameter_Validated(object sender, EventArgs e)
        {
            ValidateEntries();
        }

        #endregion

        private void nupdnValue_ValueChanged(object sender, EventArgs e)
        {
            ValidateEntries();
        }

        private void ValidateEntries()
        {
            // The value box depends on the parameter text existing, not on the parameter box being
            // enabled. Save checks all three enabled flags to cover that case.
            atbParameter.Enabled = (!string.IsNullOrEmpty(atbFacility.Text) && (new dataFacility("")).ItemExists(atbFacility.Text));
            nupdnValue.Enabled = (!string.IsNullOrEmpty(atbParameter.Text) && (new dataParameter(atbFacility.Text)).ItemExists(new object[] { atbParameter.Text }));

            if (btnSave != null)
            {
                // atbFacility.Enabled is never changed in this class, so in practice Save follows
                // the parameter and value boxes.
                btnSave.Enabled = (atbFacility.Enabled && atbParameter.Enabled && nupdnValue.Enabled);
            }
        }

        #endregion
    }
}
