/*
 * A dialog for adding or editing one chemical entry of a facility: it collects a parameter name, a
 * unit, the percent strength, the specific gravity and the cost per unit, then writes them to the
 * facility's Chemical table. The facility name in _facName is shared state. It is set by the
 * constructor or the facility picker, and it is used as the table prefix through FacilitySql, to
 * scope the parameter picker and by CheckSecurity. Load creates the Save button and Shown then
 * runs CheckSecurity, which uses that button, so the button must exist before any security check.
 * On Save the code either updates the existing row for the parameter after the user confirms or
 * inserts a new row, and then closes with DialogResult.OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    public class frmChemical : ZendeLiaForm
    {
        private ToolStripButton _btnSave;
        /// <summary>
        /// Facility whose tables are read and written; when null or empty, Save refuses to proceed.
        /// </summary>
        private string _facName;
        private System.ComponentModel.IContainer components;
        private ZendeLiaToolStrip statusBar_Main;
        private MovablePanel movablePanel1;
        private MovableTableLayout movableTableLayout1;
        private Label lblParameter;
        private ZendeLiaTextBox atbParameter;
        private RadioButton rbPounds;
        private RadioButton rbKilograms;
        private RadioButton rbGallons;
        private RadioButton rbLiters;
        private Label lblPercentStrength;
        private TextBox txtPercentStrength;
        private Label lblSpecifcGravity;
        private Label lblCostPerUnit;
        private TextBox txtSpecificGravity;
        private TextBox txtCostPerUnit;
        private Label label1;
        private ZendeLiaTextBox atbFacility;
        private ErrorProvider errorProvider1;

        /// <summary>
        /// These properties pass raw text straight to and from the controls; parsing and scaling
        /// happen only in btnSave_Click.
        /// </summary>
        public string Parameter
        {
            get { return atbParameter.Text; }
            set { atbParameter.Text = value; }
        }

        /// <summary>
        /// All four radio buttons share one container, so at most one is checked. The getter falls
        /// back to Pounds when none is checked, so it never reports an unset unit. The setter
        /// ignores any value not listed in the switch, such as Excluded, and leaves the current
        /// selection as it is.
        /// </summary>
        public dataChemical.ChemicalUnitType UnitType
        {
            get
            {
                if (rbGallons.Checked)
                    return dataChemical.ChemicalUnitType.Gallons;
                if (rbKilograms.Checked)
                    return dataChemical.ChemicalUnitType.Kilograms;
                if (rbLiters.Checked)
                    return dataChemical.ChemicalUnitType.Liters;

                return dataChemical.ChemicalUnitType.Pounds;
            }
            set
            {
                switch (value)
                {
                    case dataChemical.ChemicalUnitType.Pounds:
                        rbPounds.Checked = true;
                        break;
                    case dataChemical.ChemicalUnitType.Kilograms:
                        rbKilograms.Checked = true;
                        break;
                    case dataChemical.ChemicalUnitType.Gallons:
                        rbGallons.Checked = true;
                        break;
                    case dataChemical.ChemicalUnitType.Liters:
                        rbLiters.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Holds the percent exactly as typed, for example "12.5"; the division by 100 is done only
        /// when saving.
        /// </summary>
        public string PercentStrength
        {
            get { return txtPercentStrength.Text; }
            set { txtPercentStrength.Text = value; }
        }

        public string SpecificGravity
        {
            get { return txtSpecificGravity.Text; }
            set { txtSpecificGravity.Text = value; }
        }

        public string CostPerUnit
        {
            get { return txtCostPerUnit.Text; }
            set { txtCostPerUnit.Text = value; }
        }

        #region Initialization / Termination

        /// <summary>
        /// When FacName is null or empty the facility box stays blank, and Save is refused until a
        /// facility is picked.
        /// </summary>
        public frmChemical(string FacName)
        {
            InitializeComponent();

            _facName = FacName;
            if (!string.IsNullOrEmpty(_facName))
                atbFacility.Text = _facName;
        }

        /// <summary>
        /// _btnSave is created here rather than in InitializeComponent. The strip's layout is
        /// changed from Table to HorizontalStackWithOverflow because WinForms honours the Right
        /// alignment of an item only in that layout style.
        /// </summary>
        private void frmChemical_Load(object sender, EventArgs e)
        {
            Icon = ZendeLiaImaging.IconFromImage(ZendeLia.SharedResources.Properties.Resources.Chemicals_16x);
            // Help
            help.SetHelpKeyword(this, "Chemical.htm");

            // Save button
            _btnSave = new ToolStripButton();
            _btnSave.Name = "btnSave";
            _btnSave.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            _btnSave.Image = (Image)ZendeLiaImaging.GetOffice2013Image16("Save");

            _btnSave.Text = "Save";
            _btnSave.Alignment = ToolStripItemAlignment.Right;
            _btnSave.Click += new System.EventHandler(this.btnSave_Click);

            statusBar_Main.Items.Add(_btnSave);
            statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
        }

        /// <summary>
        /// Runs after Load, so _btnSave already exists when CheckSecurity enables or disables it.
        /// </summary>
        private void frmChemical_Shown(object sender, EventArgs e)
        {
            CheckSecurity();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // This check tests only for empty text and an unchecked unit. Text that is not a
            // number passes it, and the TryParse calls below then turn that text into 0.
            if (string.IsNullOrEmpty(_facName) || string.IsNullOrEmpty(atbParameter.Text) ||
                (!rbPounds.Checked && !rbKilograms.Checked && !rbGallons.Checked && !rbLiters.Checked) ||
                string.IsNullOrEmpty(txtPercentStrength.Text) || string.IsNullOrEmpty(txtSpecificGravity.Text) ||
                string.IsNullOrEmpty(txtCostPerUnit.Text))
            {
                ZendeLiaMessageBox.Show(this, "All necessary entries must be completed.", "Setup Incomplete",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            bool ret = true;

            using (Sql db = new Sql())
            {
                if (db != null && db.ConnectionOpen)
                {
                    DataTable dtOption =
                        db.ReadDataTable(dataFacility.FacilitySql("SELECT Metric FROM \"{0}Option\"", _facName, db));
                    bool metric = false;
                    if (dtOption.Rows.Count > 0)
                        metric = (bool) dtOption.Rows[0]["Metric"];

                    // The enum value is widened to int, so BitConverter.GetBytes produces four
                    // bytes for the VarBinary parameter; the SQL below reads the column back
                    // through CAST(UnitType AS INTEGER).
                    int unitType = 0;
                    if (rbPounds.Checked)
                        unitType = (byte) dataChemical.ChemicalUnitType.Pounds;
                    else if (rbKilograms.Checked)
                        unitType = (byte) dataChemical.ChemicalUnitType.Kilograms;
                    else if (rbGallons.Checked)
                        unitType = (byte) dataChemical.ChemicalUnitType.Gallons;
                    else if (rbLiters.Checked)
                        unitType = (byte) dataChemical.ChemicalUnitType.Liters;

                    double pctStrength;
                    double.TryParse(txtPercentStrength.Text, out pctStrength);
                    // For example, "12.5" becomes 0.125. Zero or a negative value is stored
                    // unscaled, and text that fails to parse is stored as 0.
                    if (pctStrength > 0)
                        pctStrength = pctStrength / (double)100.0;              // Convert to decimal

                    double specGravity;
                    double.TryParse(txtSpecificGravity.Text, out specGravity);

                    double cost;
                    double.TryParse(txtCostPerUnit.Text, out cost);

                    SqlParams sqlParams = new SqlParams(
                        new ZendeLiaSqlParam("@unitType", BitConverter.GetBytes(unitType), SqlDbType.VarBinary, false),
                        new ZendeLiaSqlParam("@pctStrength", pctStrength, SqlDbType.Float, false),
                        new ZendeLiaSqlParam("@specGravity", specGravity, SqlDbType.Float, false),
                        new ZendeLiaSqlParam("@cost", cost, SqlDbType.Float, false),
                        new ZendeLiaSqlParam("@parName", atbParameter.Text, SqlDbType.VarChar, false));

                    // Counts only rows for this parameter whose unit type is below Excluded. If
                    // only rows at or above Excluded exist, the count is 0 and a new row is
                    // inserted beside them.
                    string sql =
                        dataFacility.FacilitySql(
                            "SELECT COUNT(*) FROM \"{0}Chemical\" WHERE ParName = @parName " +
                            "AND CAST(UnitType AS INTEGER) < " + ((byte)dataChemical.ChemicalUnitType.Excluded).ToString(), 
                            _facName, db);
                    SqlParams sqlParams2 =
                        new SqlParams("@parName", atbParameter.Text, SqlDbType.VarChar);
                    // When the user answers No, the method returns before ret is checked, so the
                    // dialog stays open and nothing is written.
                    if (db.ReadInt(sql, sqlParams2) > 0)
                    {
                        if (ZendeLiaMessageBox.Show(
                                string.Format(
                                    "A Chemical entry for '{0}' already exists in the database.", atbParameter.Text),
                                "Do you wish to overwrite the existing entry?",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            sql =
                                dataFacility.FacilitySql(
                                    "UPDATE \"{0}Chemical\" " +
                                    "SET UnitType = @unitType, \"Percent\" = @pctStrength, " +
                                    "SpecGravity = @specGravity, Cost = @cost " +
                                    "WHERE ParName = @parName " +
                                    "AND CAST(UnitType AS INTEGER) < " + ((byte) dataChemical.ChemicalUnitType.Excluded).ToString(), 
                                    _facName, db);
                            // The UPDATE carries the same Excluded filter as the count, so it
                            // changes only the rows that were counted.
                            ret = ret && db.Execute(sql, sqlParams);
                        }
                        else
                            return;
                    }
                    else
                    {
                        // Computes the next sort value as MAX(Sort)+2, or 2 on an empty table
                        // because of ISNULL. For example, a maximum of 6 gives 8.
                        sql =
                            dataFacility.FacilitySql(
                                "SELECT ISNULL(MAX(Sort),0)+2 FROM \"{0}Chemical\"", _facName, db);
                        // Math.Max raises any result below 2 up to 2. A result above 32767 wraps
                        // negative in the short cast, for example 40000 becomes -25536, and the
                        // next line resets that to 2.
                        short sort = (short) Math.Max(2, db.ReadInt(sql));
                        if (sort < 2) sort = 2;

                        sql =
                            dataFacility.FacilitySql(
                                "INSERT INTO \"{0}Chemical\" (Sort, ParName, \"Percent\", SpecGravity, Cost, UnitType) " +
                                "VALUES (@sort, @parName, @pctStrength, @specGravity, @cost, @unitType)",
                                _facName, db);
                        // @sort is added only for the INSERT, because the UPDATE statement does
                        // not reference it.
                        sqlParams.Add("@sort", sort, SqlDbType.SmallInt, false);
                        ret = ret && db.Execute(sql, sqlParams);
                    }
                }
            }

            // ret becomes false only when db.Execute returns false; in that case the dialog stays
            // open after the error message.
            if (ret)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                ZendeLiaMessageBox.Show(this, "Failed to save Chemical information.", "Save Failed", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The picker returns null on cancel, and then nothing changes. A new facility re-runs
        /// CheckSecurity so Save follows the rights for that facility. The parameter text is kept
        /// even though it was chosen under the old facility.
        /// </summary>
        private void atbFacility_OnButtonClick(object sender, EventArgs e)
        {
            DataRow selected = new dataFacility(null).GetSelectedItem(this);
            if (selected != null)
            {
                atbFacility.Text = selected["FacName"] as string;
                _facName = atbFacility.Text;

                CheckSecurity();
            }
        }

        private void atbParameter_OnButtonClick(object sender, EventArgs e)
        {
            // The list of parameters offered depends on the current _facName.
            DataRow selected = new dataParameter(_facName).GetSelectedItem(this);
            if (selected != null)
                atbParameter.Text = selected["ParName"] as string;
        }

        /// <summary>
        /// Validated fires after focus has left the box, so this handler only warns and cannot keep
        /// focus on the field. Empty text is allowed here and is rejected later by btnSave_Click.
        /// </summary>
        private void txtPercentStrength_Validated(object sender, EventArgs e)
        {
            // Make sure value is numeric
            double x;
            if (!string.IsNullOrEmpty(txtPercentStrength.Text) && !double.TryParse(txtPercentStrength.Text, out x))
            {
                ZendeLiaMessageBox.Show(string.Format("'{0}' is an invalid entry...value must be a number.",
                        txtPercentStrength.Text),
                    "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Same warn-only check as for the percent strength, applied to the specific gravity.
        /// </summary>
        private void txtSpecificGravity_Validated(object sender, EventArgs e)
        {
            // Make sure value is numeric
            double x;
            if (!string.IsNullOrEmpty(txtSpecificGravity.Text) && !double.TryParse(txtSpecificGravity.Text, out x))
            {
                ZendeLiaMessageBox.Show(string.Format("'{0}' is an invalid entry...value must be a number.",
                        txtSpecificGravity.Text),
                    "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Same warn-only check, applied to the cost per unit.
        /// </summary>
        private void txtCostPerUnit_Validated(object sender, EventArgs e)
        {
            // Make sure value is numeric
            double x;
            if (!string.IsNullOrEmpty(txtCostPerUnit.Text) && !double.TryParse(txtCostPerUnit.Text, out x))
            {
                ZendeLiaMessageBox.Show(string.Format("'{0}' is an invalid entry...value must be a number.",
                        txtCostPerUnit.Text),
                    "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Rights below AddEdit for the Chemical section disable Save and show an error icon beside
        /// the facility box; otherwise the icon is cleared and Save is enabled. This method
        /// dereferences _btnSave, so it works only after frmChemical_Load has run.
        /// </summary>
        private void CheckSecurity()
        {
            if (dataUserSecurity.GetSecurityType(_facName, SecuritySection.Chemical) <
                SecurityType.AddEdit)
            {
                errorProvider1.SetError(atbFacility, "Insufficient rights for this facility");
                _btnSave.Enabled = false;
            }
            else
            {
                errorProvider1.SetError(atbFacility, null);
                _btnSave.Enabled = true;
            }
        }

        /// <summary>
        /// Builds a six-column, seventeen-row table in which the facility, parameter, unit and
        /// numeric inputs are stacked in that order. The percent-sized row 15 absorbs any extra
        /// height. Placing all four radio buttons in this one table makes them mutually exclusive.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.movablePanel1 = new ZendeLia.MovablePanel();
            this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
            this.lblParameter = new System.Windows.Forms.Label();
            this.atbParameter = new ZendeLia.ZendeLiaTextBox();
            this.rbPounds = new System.Windows.Forms.RadioButton();
            this.rbKilograms = new System.Windows.Forms.RadioButton();
            this.rbGallons = new System.Windows.Forms.RadioButton();
            this.rbLiters = new System.Windows.Forms.RadioButton();
            this.lblPercentStrength = new System.Windows.Forms.Label();
            this.txtPercentStrength = new System.Windows.Forms.TextBox();
            this.lblSpecifcGravity = new System.Windows.Forms.Label();
            this.lblCostPerUnit = new System.Windows.Forms.Label();
            this.txtSpecificGravity = new System.Windows.Forms.TextBox();
            this.txtCostPerUnit = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.atbFacility = new ZendeLia.ZendeLiaTextBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Chemical Information";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.statusBar_Main.Size = new System.Drawing.Size(264, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // movablePanel1
            // 
            this.movablePanel1.Controls.Add(this.movableTableLayout1);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 30);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size(264, 282);
            this.movablePanel1.TabIndex = 1;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.ColumnCount = 6;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Controls.Add(this.lblParameter, 1, 4);
            this.movableTableLayout1.Controls.Add(this.atbParameter, 2, 5);
            this.movableTableLayout1.Controls.Add(this.rbPounds, 2, 6);
            this.movableTableLayout1.Controls.Add(this.rbKilograms, 2, 7);
            this.movableTableLayout1.Controls.Add(this.rbGallons, 3, 6);
            this.movableTableLayout1.Controls.Add(this.rbLiters, 3, 7);
            this.movableTableLayout1.Controls.Add(this.lblPercentStrength, 1, 9);
            this.movableTableLayout1.Controls.Add(this.txtPercentStrength, 2, 10);
            this.movableTableLayout1.Controls.Add(this.lblSpecifcGravity, 1, 11);
            this.movableTableLayout1.Controls.Add(this.lblCostPerUnit, 1, 13);
            this.movableTableLayout1.Controls.Add(this.txtSpecificGravity, 2, 12);
            this.movableTableLayout1.Controls.Add(this.txtCostPerUnit, 2, 14);
            this.movableTableLayout1.Controls.Add(this.label1, 1, 1);
            this.movableTableLayout1.Controls.Add(this.atbFacility, 2, 2);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 17;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Size = new System.Drawing.Size(264, 282);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // lblParameter
            // 
            this.lblParameter.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblParameter, 3);
            this.lblParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblParameter.Location = new System.Drawing.Point(13, 59);
            this.lblParameter.Name = "lblParameter";
            this.lblParameter.Size = new System.Drawing.Size(218, 13);
            this.lblParameter.TabIndex = 0;
            this.lblParameter.Text = "Parameter:";
            this.lblParameter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atbParameter
            // 
            this.atbParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.movableTableLayout1.SetColumnSpan(this.atbParameter, 2);
            this.atbParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbParameter.Location = new System.Drawing.Point(33, 75);
            this.atbParameter.Name = "atbParameter";
            this.atbParameter.Size = new System.Drawing.Size(198, 20);
            this.atbParameter.TabIndex = 1;
            this.atbParameter.OnButtonClick += new System.EventHandler(this.atbParameter_OnButtonClick);
            // 
            // rbPounds
            // 
            this.rbPounds.AutoSize = true;
            this.rbPounds.Location = new System.Drawing.Point(33, 101);
            this.rbPounds.Name = "rbPounds";
            this.rbPounds.Size = new System.Drawing.Size(61, 17);
            this.rbPounds.TabIndex = 2;
            this.rbPounds.TabStop = true;
            this.rbPounds.Text = "Pounds";
            this.rbPounds.UseVisualStyleBackColor = true;
            // 
            // rbKilograms
            // 
            this.rbKilograms.AutoSize = true;
            this.rbKilograms.Location = new System.Drawing.Point(33, 124);
            this.rbKilograms.Name = "rbKilograms";
            this.rbKilograms.Size = new System.Drawing.Size(70, 17);
            this.rbKilograms.TabIndex = 3;
            this.rbKilograms.TabStop = true;
            this.rbKilograms.Text = "Kilograms";
            this.rbKilograms.UseVisualStyleBackColor = true;
            // 
            // rbGallons
            // 
            this.rbGallons.AutoSize = true;
            this.rbGallons.Location = new System.Drawing.Point(135, 101);
            this.rbGallons.Name = "rbGallons";
            this.rbGallons.Size = new System.Drawing.Size(60, 17);
            this.rbGallons.TabIndex = 4;
            this.rbGallons.TabStop = true;
            this.rbGallons.Text = "Gallons";
            this.rbGallons.UseVisualStyleBackColor = true;
            // 
            // rbLiters
            // 
            this.rbLiters.AutoSize = true;
            this.rbLiters.Location = new System.Drawing.Point(135, 124);
            this.rbLiters.Name = "rbLiters";
            this.rbLiters.Size = new System.Drawing.Size(50, 17);
            this.rbLiters.TabIndex = 5;
            this.rbLiters.TabStop = true;
            this.rbLiters.Text = "Liters";
            this.rbLiters.UseVisualStyleBackColor = true;
            // 
            // lblPercentStrength
            // 
            this.lblPercentStrength.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblPercentStrength, 3);
            this.lblPercentStrength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPercentStrength.Location = new System.Drawing.Point(13, 154);
            this.lblPercentStrength.Name = "lblPercentStrength";
            this.lblPercentStrength.Size = new System.Drawing.Size(218, 13);
            this.lblPercentStrength.TabIndex = 6;
            this.lblPercentStrength.Text = "Percent Strength:";
            this.lblPercentStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPercentStrength
            // 
            this.movableTableLayout1.SetColumnSpan(this.txtPercentStrength, 2);
            this.txtPercentStrength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPercentStrength.Location = new System.Drawing.Point(33, 170);
            this.txtPercentStrength.Name = "txtPercentStrength";
            this.txtPercentStrength.Size = new System.Drawing.Size(198, 20);
            this.txtPercentStrength.TabIndex = 7;
            this.txtPercentStrength.Validated += new System.EventHandler(this.txtPercentStrength_Validated);
            // 
            // lblSpecifcGravity
            // 
            this.lblSpecifcGravity.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblSpecifcGravity, 3);
            this.lblSpecifcGravity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSpecifcGravity.Location = new System.Drawing.Point(13, 193);
            this.lblSpecifcGravity.Name = "lblSpecifcGravity";
            this.lblSpecifcGravity.Size = new System.Drawing.Size(218, 13);
            this.lblSpecifcGravity.TabIndex = 8;
            this.lblSpecifcGravity.Text = "Specific Gravity:";
            this.lblSpecifcGravity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCostPerUnit
            // 
            this.lblCostPerUnit.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblCostPerUnit, 3);
            this.lblCostPerUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCostPerUnit.Location = new System.Drawing.Point(13, 232);
            this.lblCostPerUnit.Name = "lblCostPerUnit";
            this.lblCostPerUnit.Size = new System.Drawing.Size(218, 13);
            this.lblCostPerUnit.TabIndex = 9;
            this.lblCostPerUnit.Text = "Cost Per Unit:";
            this.lblCostPerUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSpecificGravity
            // 
            this.movableTableLayout1.SetColumnSpan(this.txtSpecificGravity, 2);
            this.txtSpecificGravity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSpecificGravity.Location = new System.Drawing.Point(33, 209);
            this.txtSpecificGravity.Name = "txtSpecificGravity";
            this.txtSpecificGravity.Size = new System.Drawing.Size(198, 20);
            this.txtSpecificGravity.TabIndex = 10;
            this.txtSpecificGravity.Validated += new System.EventHandler(this.txtSpecificGravity_Validated);
            // 
            // txtCostPerUnit
            // 
            this.movableTableLayout1.SetColumnSpan(this.txtCostPerUnit, 2);
            this.txtCostPerUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCostPerUnit.Location = new System.Drawing.Point(33, 248);
            this.txtCostPerUnit.Name = "txtCostPerUnit";
            this.txtCostPerUnit.Size = new System.Drawing.Size(198, 20);
            this.txtCostPerUnit.TabIndex = 11;
            this.txtCostPerUnit.Validated += new System.EventHandler(this.txtCostPerUnit_Validated);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.label1, 3);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(218, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Facility:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atbFacility
            // 
            this.atbFacility.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbFacility.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.movableTableLayout1.SetColumnSpan(this.atbFacility, 2);
            this.atbFacility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbFacility.Location = new System.Drawing.Point(33, 26);
            this.atbFacility.Name = "atbFacility";
            this.atbFacility.ReadOnly = true;
            this.atbFacility.Size = new System.Drawing.Size(198, 20);
            this.atbFacility.TabIndex = 13;
            this.atbFacility.OnButtonClick += new System.EventHandler(this.atbFacility_OnButtonClick);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // frmChemical
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 312);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmChemical";
            this.Text = "Chemical";
            this.Load += new System.EventHandler(this.frmChemical_Load);
            this.Shown += new System.EventHandler(this.frmChemical_Shown);
            this.movablePanel1.ResumeLayout(false);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Disposing components also disposes errorProvider1, because that provider was created
        /// with the container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
