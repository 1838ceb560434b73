/*
 * Loads formula rows and manages how they are shown and edited in a grid. sqlContent builds one
 * query over either the internal formula table or the per-facility formula table. The query is
 * joined to UserSecurity so only rows where the current user's Formula security value has bit 1
 * set are returned. Each row also gets its associated LP count and the first associated LP.
 * GetList runs that query and, in stock or chart-stock mode, appends generated rows whose Sort
 * values continue past the table's maximum. The grid handlers validate new rows, clean names,
 * parse formula text, lock cells by security and by the "~" name prefix, and switch navigator
 * buttons on or off. Orderable mode turns the grid into a fixed, Sort-ordered list for setting
 * calculation order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    public partial class dataFormula : dataBaseClass
    {
        public const string Name = "Formula";
        /// <summary>
        /// Backing field for AllowFacChange; the three-argument constructor sets it to the same
        /// value as Orderable, so orderable lists allow the facility to be changed.
        /// </summary>
        bool _allowFacChange = false;
        /// <summary>
        /// Picks the table in TableName and the extra rows in GetList. The internal-formulas
        /// checkbox switches it between InternalFormulas and StockFormulas at run time.
        /// </summary>
        public IncludeFormulaType IncludedType;
        /// <summary>
        /// Read only in grid_InitialLayout, so it has to be set before the layout runs to have any
        /// effect.
        /// </summary>
        public bool CalcButton = true;
        public bool CalcOrderButton = true;
        /// <summary>
        /// Fixed at construction. It changes BaseName, Text, the Sort column alias, the grid layout
        /// and the picker behaviour together.
        /// </summary>
        private bool Orderable = false;
        /// <summary>
        /// One checkbox per instance. Besides filtering the list, its Checked state decides whether
        /// the add dialog creates an internal formula.
        /// </summary>
        CheckBox CheckBoxInternalFormulas = new CheckBox();

        public const double D834 = 8.34;
        public const double D453 = 0.45359;
        public const double D378 = 3.7853;
        public const double D247 = 2.47105;
        public const double PI = Math.PI;
        public const double E = Math.E;
        public const double DLbToKg = 0.45387290167865707;
        public const double rad = 57.29577951308232;
        public const double M_FT = 3.280839895013123;
        public const double M2_SQFT = 10.76391041670972;
        public const double M3_CUFT = 35.31466672148858;
        public const double KG_LB = 2.2046226;
        public const double L_GAL = 0.2641720524;
        public const double M3_GAL = 264.17205240000004;
        public const double CUFT_GAL = 7.480519481704589;
        public const double PSI_ATM = 0.06804596391;
        public const double INHG_ATM = 0.03342105263;
        public const double KGM2_ATM = 9.678410957640687e-05;
        public const double LB_GAL = 8.345404367990593;

        /// <summary>
        /// Gives orderable lists a separate identity such as "Formula_Orderable". EditExistingItem
        /// uses this name as the grid ID.
        /// </summary>
        public override string BaseName
        {
            get
            {
                if (Orderable)
                    return Name + "_Orderable";
                return Name;
            }
        }
        public override string Text
        {
            get 
            {
                if (Orderable)
                    return Resources.dataFormula_Orderable_Status;
                return base.Text; 
            }
        }
        public override string TableName
        {
            get
            {
                // The per-facility name keeps a "{0}" placeholder inside the query text that
                // GetList hands to dataFacility.FacilitySql, together with FacName.
                return IncludedType == IncludeFormulaType.InternalFormulas ? "InternalFormula" : "{0}Formula";
            }
        }
        public override string[] TableKey
        {
            get
            {
                // FormulaName alone is the key, so ItemExists in row validation looks for a
                // duplicate name within the row's facility directory.
                return new string[] { "FormulaName" };
            }
        }
        public override string PseudoIncrement
        {
            get
            {
                return "Sort";
            }
        }
        public override bool AllowFacChange
        {
            get
            {
                return _allowFacChange;
            }
            set
            {
                _allowFacChange = value;
            }
        }

        /// <summary>
        /// Plain constructor: IncludedType keeps its default value, and Orderable and
        /// AllowFacChange stay false.
        /// </summary>
        public dataFormula(string strFacName)
            : base()
        {
            this.FacName = strFacName;
        }
        /// <summary>
        /// When order is true and no facility name is passed, the constructor first tries the
        /// user's stored system FacName and then the first facility in the facility list. If both
        /// are empty, FacName stays empty.
        /// </summary>
        public dataFormula(string strFacName, IncludeFormulaType IncludeType, bool order = false)
            : base()
        {
            this.FacName = strFacName;
            IncludedType = IncludeType;
            Orderable = order;
            _allowFacChange = order;
            if (Orderable)
            {
                if (string.IsNullOrEmpty(FacName))
                    FacName = dataUserInfo.GetItemData(dataUserInfo.Category.System, "FacName") as string;
                if (string.IsNullOrEmpty(FacName))
                {
                    // Only reached in orderable mode when neither the argument nor the stored user
                    // setting gave a facility.
                    DataTable dtFacList = (new dataFacility(null)).FetchPatchedData();
                    if (dtFacList.Rows.Count > 0)
                        this.FacName = dtFacList.Rows[0]["FacName"] as string;
                }
            }
        }
        /// <summary>
        /// Binds to an existing grid. It falls back to Name as the grid ID when none is given, and
        /// then calls InitGrid so the grid is loaded right away.
        /// </summary>
        public dataFormula(string strFacName, ZendeLiaGrid theGrid, string ID)
            : base()
        {
            this.FacName = strFacName;
            this.grid = theGrid;
            grid.ZendeLia_ID = string.IsNullOrEmpty(ID) ? Name : ID;
            grid.Text = Text;
            InitGrid();
        }

        /// <summary>
        /// The text keeps the {0} and {1} placeholders for dataFacility.FacilitySql and ends in a
        /// WHERE clause, so callers can add " AND ..." conditions, as the add path does. LP stores
        /// internal formula names with a "~" prefix, so the subqueries compare against CONCAT('~',
        /// name) in internal mode; for example, internal formula "Flow" is counted against LP rows
        /// named "~Flow". In orderable mode Sort comes back aliased as "~Sort". The Security column
        /// carries the user's Formula security value.
        /// </summary>
        public override string sqlContent(object o)
        {
            bool isInternal = IncludedType == IncludeFormulaType.InternalFormulas;
            return
                "SELECT '{1}' AS FacName,"
                + " FormulaName, FormulaText, Remark, Parsed,"
                + " CAST(Sort AS INTEGER) AS '" + (Orderable ? "~Sort" : "Sort") + "',"
                + " (SELECT COUNT(*) FROM LP AS c1 WHERE c1.FacDir = '{0}' AND c1.FormulaName = " + (isInternal ? "CONCAT('~',t1.FormulaName)" : "t1.FormulaName") + ") as AssocLPCount,"
                + " (SELECT TOP 1 CONCAT(CONCAT(LocName,':'),ParName) FROM LP as n1 WHERE n1.FacDir = '{0}' AND n1.FormulaName = " + (isInternal ? "CONCAT('~',t1.FormulaName)" : "t1.FormulaName") + ") AS AssocLP,"
                + " CAST(" + (isInternal ? "1" : "0") + " AS BIT) AS InternalFormula,"
                + " Formula AS \"Security\""
                + " FROM \"" + TableName + "\" as t1"
                + " INNER JOIN \"UserSecurity\" as t2 ON t2.FacDir = '{0}'"
                + " WHERE t2.Formula & 1 = 1 AND t2.UserName = '" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "'";
        }
        /// <summary>
        /// Both data and schema go through GetList, so stock and chart rows are appended in both
        /// cases.
        /// </summary>
        public override DataTable FetchRawData(object Argument)
        {
            return GetList(false);
        }
        public override DataTable GetSchema()
        {
            return GetList(true);
        }
        /// <summary>
        /// Returns an empty table when no connection is open. Otherwise it reads the base query and
        /// then adds the generated rows for the current IncludedType.
        /// </summary>
        public DataTable GetList(bool SchemaOnly)
        {
            DataTable dt = new DataTable();

            using (Sql sql = new Sql())
            {
                if (sql == null || !sql.ConnectionOpen)
                    return dt;
                string strq = sqlContent(null);
                dt = sql.ReadDataTable(dataFacility.FacilitySql(strq, FacName, sql), SchemaOnly);

                // Stock formulas come from the StockFormula table. dt_Patch runs on the queried
                // rows before the stock rows are added.
                if (IncludedType == IncludeFormulaType.StockFormulas)
                {
                    dt_Patch(dt, null);

                    DataTable dtItems = sql.ReadDataTable("SELECT FormulaName, FormulaParsed FROM StockFormula");

                    // The first generated Sort is the table's largest Sort plus 2, or 2 when the
                    // table is empty, and each row adds 2 more. With a maximum of 10, stock rows
                    // get 12, 14, 16 and so on, so they sort after the saved formulas.
                    int nextSort = sql.ReadInt(dataFacility.FacilitySql("SELECT ISNULL(MAX(Sort),0)+2 FROM \"" + TableName + "\"", FacName, sql));
                    foreach (DataRow row in dtItems.Rows)
                    {
                        DataRow rNew = dt.NewRow();
                        rNew["Sort"] = nextSort;
                        rNew["FacName"] = "";
                        rNew["FormulaName"] = row["FormulaName"];
                        rNew["FormulaText"] = "";
                        rNew["Parsed"] = row["FormulaParsed"];
                        rNew["AssocLP"] = "";
                        rNew["AssocLPCount"] = 0;
                        // Generated rows have no FacName or LP link and get security value 1,
                        // which lacks AddEdit in FetchCellProperties' check, so their cells are
                        // locked.
                        rNew["Security"] = 0x0001;
                        dt.Rows.Add(rNew);
                        nextSort += 2;
                    }
                }
                // Uses two parallel arrays: the name at index i is paired with the parsed text at
                // the same index, so ChartStockFormulaText must be at least as long as
                // ChartStockFormulaNames.
                if (IncludedType == IncludeFormulaType.GraphStockFormulas)
                {
                    int nextSort = sql.ReadInt(dataFacility.FacilitySql("SELECT ISNULL(MAX(Sort),0)+2 FROM \"" + TableName + "\"", FacName, sql));
                    for (int i = 0; i < GlobalVars.ChartStockFormulaNames.Length; i++)
                    {
                        DataRow rNew = dt.NewRow();
                        rNew["Sort"] = nextSort;
                        rNew["FacName"] = "";
                        rNew["FormulaName"] = GlobalVars.ChartStockFormulaNames[i];
                        rNew["FormulaText"] = "";
                        rNew["Parsed"] = GlobalVars.ChartStockFormulaText[i];
                        rNew["AssocLP"] = "";
                        rNew["AssocLPCount"] = 0;
                        rNew["Security"] = 0x0001;
                        dt.Rows.Add(rNew);
                        nextSort += 2;
                    }
                }
            }
            
            return dt;
        }


        /// <summary>
        /// Checks a new row in a fixed order: internal flag, non-empty name, no "~" prefix,
        /// existing facility, AddEdit permission, and no duplicate name. Only then does it save the
        /// row when e.Save is set.
        /// </summary>
        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            bool isInternal = IncludedType == IncludeFormulaType.InternalFormulas;
            // A blank row gets defaults that match the current mode. Its Security is set to Delete
            // only, so FetchCellProperties locks the new row until it is saved and reloaded.
            if (e.MakeEmpty)
            {
                e.Row["AssocLPCount"] = 0;
                e.Row["InternalFormula"] = isInternal;
                e.Row["Security"] = SecurityType.Delete;
                e.Success = true;
                return;
            }

            // Starts as failed so that every early return below reports failure.
            e.Success = false;
            if ((bool)e.Row["InternalFormula"] != isInternal)
            {
                if (e.ShowError)
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Text), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (string.IsNullOrEmpty(e.Row["FormulaName"] as string))
            {
                if (e.ShowError)
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Text), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Names starting with "~" are treated as internal throughout this class, so users
            // cannot type one.
            if ((e.Row["FormulaName"] as string).StartsWith("~"))
            {
                if (e.ShowError)
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Text), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Uses the row's own FacName, not the instance's, to find the directory for the
            // facility, permission and duplicate checks.
            string FacDir = dataFacility.FacilityDir(e.Row["FacName"] as string);
            if (!(new dataFacility(this.FacName).ItemExists(new object[] { FacDir })))
            {
                if (e.ShowError)
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Resources.grd_Default_FacName), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if ((dataUserSecurity.GetSecurityType(FacDir, SecuritySection.Formula) & SecurityType.AddEdit) != SecurityType.AddEdit)
            {
                if (e.ShowError)
                    ZendeLiaMessageBox.Show(Resources.err_Permission, null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (ItemExists(FacDir, new object[] { e.Row["FormulaName"] }))
            {
                if (e.ShowError)
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_AlreadyExists, Text), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            e.Success = true;

            // Either an insert failure or a failure to re-read the row after saving turns the
            // result back to failed.
            if (e.Save)
            {
                if (!AddItem(e.Row["FacName"] as string, e.Row))
                {
                    if (e.ShowError)
                        ErrorHandler.Show(Resources.err_Database);
                    e.Success = false;
                    return;
                }
                if (!RefreshDataRow(e.Row["FacName"] as string, e.Row))
                {
                    if (e.ShowError)
                        ZendeLiaMessageBox.Show(string.Format("Current display prevents showing the new {0}", Text), "Cannot Display", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Success = false;
                    return;
                }
            }
        }
        public override void grid_ZendeLia_BeforeColUpdate(object sender, C1.Win.C1TrueDBGrid.BeforeColUpdateEventArgs e)
        {
            switch (e.Column.DataColumn.DataField)
            {
                case "FormulaName":
                    // Passes '-', ':', ',' and tab to StringEx.Replace, trims the result, and
                    // writes it back only when it differs from the typed value.
                    string new_value = StringEx.Replace(e.Column.DataColumn.Value as string, "-:,\t".ToCharArray()).Trim();
                    if (!(e.Column.DataColumn.Value as string).Equals(new_value))
                    {
                        // The cell keeps the cleaned text instead of what was typed.
                        e.Column.DataColumn.Value = new_value;
                    }
                    break;
                case "FormulaText":
                    string strBadValue;
                    // Formula text must parse within the column's data width. On failure the
                    // offending part is shown and the update is cancelled, so the cell keeps its
                    // previous value.
                    if (!TryParse(e.Column.DataColumn.Text, false, e.Column.DataColumn.DataWidth, out strBadValue))
                    {
                        ErrorHandler.Show(Resources.err_Continue, strBadValue);
                        e.Cancel = true;
                    }
                    break;
            }
        }
        /// <summary>
        /// Locking is done in layers: the whole row is locked when the Security column lacks
        /// AddEdit, and the column cases below add more locks or styling per cell.
        /// </summary>
        public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
        {
            C1TrueDBGrid theGrid = sender as C1TrueDBGrid;
            C1DisplayColumn dc = theGrid.Splits[0].DisplayColumns[e.Col];
            // Is this formula allowed to be modified.
            if ((!((SecurityType)theGrid.Columns["Security"].CellValue(C1TrueDBGridEx.DSRow(theGrid, e.Row))).ContainsFlag(SecurityType.AddEdit)))
            {
                e.RowLocked = true;
                e.Locked = true;
                e.TextLocked = true;
            }

            switch (dc.DataColumn.DataField)
            {
                case "AssocLP":
                    // The AssocLP button is offered only for non-internal formulas in non-internal
                    // mode. The italic style marks a formula used by more than one LP.
                    if (IncludedType != IncludeFormulaType.InternalFormulas && !(theGrid[C1TrueDBGridEx.DSRow(theGrid, e.Row), "FormulaName"] as string).StartsWith("~"))
                        e.IncludeButton = true;
                    e.Locked = true;
                    e.TextLocked = true;
                    e.Italicized = ((int)theGrid[C1TrueDBGridEx.DSRow(theGrid, e.Row), "AssocLPCount"]) > 1;
                    break;
                case "FormulaName":
                    e.Italicized = (theGrid[C1TrueDBGridEx.DSRow(theGrid, e.Row), "FormulaName"] as string).StartsWith("~");
                    break;
                case "FormulaText":
                case "Remark":
                    // Text and remark of "~" formulas are read-only even when security would allow
                    // editing.
                    if ((theGrid[C1TrueDBGridEx.DSRow(theGrid, e.Row), "FormulaName"] as string).StartsWith("~"))
                    {
                        e.RowLocked = true;
                        e.Locked = true;
                        e.TextLocked = true;
                    }
                    break;
                case "Sort":
                    // In orderable layout the FormulaName column is removed, so the Sort cell
                    // shows the formula name as its label.
                    if (Orderable)
                        e.ReplacementLabel = theGrid[C1TrueDBGridEx.DSRow(theGrid, e.Row), "FormulaName"] as string;
                    break;
            }
        }

        /// <summary>
        /// When raised by a toolbar item, Calc Order follows the Calculate permission of the first
        /// selected row's facility. Edit is enabled only for exactly one selected row whose name
        /// does not start with "~".
        /// </summary>
        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            if (sender is ToolStripItem)
            {
                if (grid.AttachedNavigator.Items.ContainsKey("btnCalcOrder"))
                {
                    if (grid.ZendeLia_SelectedRows.Count > 0)
                    {
                        string facName = (grid.ZendeLia_SelectedRows[0] as DataRowView)["FacName"] as string;
                        grid.AttachedNavigator.Items["btnCalcOrder"].Enabled = (dataUserSecurity.GetSecurityType(facName, SecuritySection.Calculate) >= SecurityType.AddEdit);
                    }
                    else
                        grid.AttachedNavigator.Items["btnCalcOrder"].Enabled = false;
                }
                if (grid.ZendeLia_SelectedRows.Count == 1)
                {
                    bool isInternal = (grid.ZendeLia_SelectedRows[0] as DataRowView)["FormulaName"].ToString().StartsWith("~");
                    grid.AttachedNavigator.EditItem.Enabled = !isInternal;
                }
                else
                {
                    grid.AttachedNavigator.EditItem.Enabled = false;
                }
            }
            base.grid_SelectionEdit(sender, e);
        }

        private void RightClick_GoTo(object sender, EventArgs e)
        {
            if ((sender is ToolStripMenuItem) && (sender as ToolStripMenuItem).Tag is object[])
            {
                C1TrueDBGrid theGrid = (C1TrueDBGrid)((object[])(sender as ToolStripMenuItem).Tag)[0];
            }
        }

        // For all instances (group), do initial (one time) layout of multiclient selection grid
        public override void grid_InitialLayout()
        {
            // Sets the help keyword and column locks, then loads the saved layout, adds the
            // internal-formulas checkbox and adds the toolbar buttons.
            if (grid.FindForm() is ZendeLiaForm)
            {
                if (Orderable)
                    (grid.FindForm() as ZendeLiaForm).help.SetHelpKeyword(grid, "Calculations.htm#order");
                else
                    (grid.FindForm() as ZendeLiaForm).help.SetHelpKeyword(grid, GetType().Name + ".htm");
            }

            if (grid.Columns.Count > 0)
            {
                grid.Splits[0].DisplayColumns["FacName"].Locked = true;
                grid.Splits[0].DisplayColumns["FormulaName"].Locked = true;
                grid.Splits[0].DisplayColumns["FormulaName"].OwnerDraw = true;
                grid.Splits[0].DisplayColumns["Parsed"].Locked = true;
                grid.Splits[0].DisplayColumns["Sort"].Locked = true;
                if (!Orderable)
                {
                    grid.Splits[0].DisplayColumns["AssocLP"].Button = true;
                    grid.Splits[0].DisplayColumns["AssocLP"].OwnerDraw = true;
                }
                grid.Splits[0].DisplayColumns["AssocLP"].Locked = true;
                grid.Splits[0].DisplayColumns["Security"].Locked = true;
                grid.SetValues("Security", typeof(SecurityType));
                
                // AssocLPCount and InternalFormula are hidden from view but stay in the data.
                // FetchCellProperties reads AssocLPCount, and validation and editing read
                // InternalFormula.
                grid.Splits[0].DisplayColumns.Remove(grid.Splits[0].DisplayColumns["AssocLPCount"]);
                grid.Splits[0].DisplayColumns.Remove(grid.Splits[0].DisplayColumns["InternalFormula"]);

                grid.SetColumnProperties();
                grid.AliasColumnHeaders();
                grid.LoadLayout();

                // Orderable mode runs after LoadLayout so a saved layout cannot unlock columns.
                // Sort takes the FormulaName caption and receives the row-move handler used for
                // reordering.
                if (Orderable)
                {
                    foreach (C1DisplayColumn column in grid.Splits[0].DisplayColumns)
                        column.Locked = true;
                    grid.Columns["Sort"].Caption = grid.Columns["FormulaName"].Caption;
                    grid.Splits[0].DisplayColumns.Remove(grid.Splits[0].DisplayColumns["FormulaName"]);
                    TypedSort.Blank.SetGridColumn(grid, "Sort", true, new EventHandler<TypedSort.MoveRowEventArgs>(TypedSort_MoveRowEvent));
                }
            }

            // The checkbox starts checked only in internal mode. It is added only when the grid
            // has a navigator.
            if (!Orderable)
            {
                CheckBoxInternalFormulas.Text = Resources.dataFormula_InternalFormulasCheckBox;
                CheckBoxInternalFormulas.Click += new EventHandler(checkBoxInternalFormulas_Click);
                CheckBoxInternalFormulas.Checked = IncludedType == IncludeFormulaType.InternalFormulas;

                if (grid.AttachedNavigator != null)
                {
                    ToolStripControlHost theCB = new ToolStripControlHost(CheckBoxInternalFormulas);
                    theCB.Overflow = ToolStripItemOverflow.Never;
                    theCB.Margin = new Padding(5, 1, 0, 2);
                    grid.AttachedNavigator.Items.Add(theCB);
                }
            }

            if (grid.AttachedNavigator != null)
            {
                if (CalcButton)
                    AddCalcButton();
                if (CalcOrderButton)
                    AddCalcOrderButton();
            }
        }

        private void AddCalcButton()
        {
            ToolStripButton btnCalcManagers = new ToolStripButton();
            btnCalcManagers.Name = "btnCalculate";
            btnCalcManagers.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnCalcManagers.Image = ZendeLia.SharedResources.Properties.Resources.CalculateNow_16x;
            btnCalcManagers.ImageAlign = ContentAlignment.MiddleCenter;
            btnCalcManagers.ToolTipText = Resources.dataFormula_CalculateBtn_Tooltip;
            btnCalcManagers.Text = "Calculate";
            btnCalcManagers.Click += new EventHandler(calculate_Click);
            grid.AttachedNavigator.Items.Add(btnCalcManagers);
        }
        /// <summary>
        /// The name "btnCalcOrder" is the key grid_SelectionEdit uses to find and enable this
        /// button.
        /// </summary>
        private void AddCalcOrderButton()
        {
            ToolStripButton btnCalcOrderManagers = new ToolStripButton();
            btnCalcOrderManagers.Name = "btnCalcOrder";
            btnCalcOrderManagers.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnCalcOrderManagers.Image = ZendeLiaImaging.GetDevAVImage16("reverssort");
            btnCalcOrderManagers.ImageAlign = ContentAlignment.MiddleCenter;
            btnCalcOrderManagers.ToolTipText = Resources.dataFormula_Orderable_Text;
            btnCalcOrderManagers.Text = "Calc Order";
            btnCalcOrderManagers.Click += new EventHandler(btnCalcOrder_Click);
            grid.AttachedNavigator.Items.Add(btnCalcOrderManagers);
        }

        /// <summary>
        /// A formula name is passed only when exactly one row is selected. After the dialog closes,
        /// the navigator switches to the facility the dialog reports, if any.
        /// </summary>
        void btnCalcOrder_Click(object sender, EventArgs e)
        {
            string formulaName = "";
            if (grid.ZendeLia_SelectedRows.Count == 1)
                formulaName = (grid.ZendeLia_SelectedRows[0] as DataRowView)["FormulaName"] as string;

            using (frmCalcOrder Dialog = new frmCalcOrder("", formulaName))
            {
                FormEx.ShowDialog(Dialog, grid.FindForm(), null);
                if (!string.IsNullOrEmpty(Dialog.FacName))
                    grid.AttachedNavigator.SelectFacName(Dialog.FacName);
            }
        }

        /// <summary>
        /// Puts a backslash before every double quote so a value can sit inside a quoted
        /// command-line argument; for example, a"b becomes a\"b. A null value stays null.
        /// </summary>
        private static string EscapeArgument(string value)
        {
            return value == null ? null : value.Replace("\"", "\\\"");
        }

        /// <summary>
        /// Builds the command line for CalculateUtility.exe in the startup folder. It starts with a
        /// quoted "server,database,user", then "Formula 0", then one quoted "FacName,FormulaName"
        /// for each selected row. For example, two rows add " \"F1,A\" \"F1,B\"". The UI thread
        /// waits until the process exits.
        /// </summary>
        void calculate_Click(object sender, EventArgs e)
        {
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = Path.Combine(Application.StartupPath, "CalculateUtility.exe");
            string currentFacDir = "";
            string currentFormulaName = "";

            StringBuilder args = new StringBuilder(string.Format("\"{0},{1},{2}\" \"Formula 0\" ", EscapeArgument(userVars.serverName), EscapeArgument(userVars.dbName), EscapeArgument(ZendeLiaLicense.UserName)));

            DataRowView[] selrows = grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToArray();
            for (int i = 0; i < selrows.Length; i++)
            {
                currentFacDir = selrows[i].Row["FacName"] as string;
                currentFormulaName = selrows[i].Row["FormulaName"] as string;
                args.Append(string.Format(" \"{0},{1}\"", EscapeArgument(currentFacDir), EscapeArgument(currentFormulaName)));
            }

            psi.Arguments = args.ToString();
            Process theProc = Process.Start(psi);
            theProc.WaitForExit();
            theProc.Close();
        }

        /// <summary>
        /// Unchecking always switches to StockFormulas, whatever type the list started with.
        /// RefreshBegin then reloads the grid with the new table.
        /// </summary>
        void checkBoxInternalFormulas_Click(object sender, EventArgs e)
        {
            IncludedType = CheckBoxInternalFormulas.Checked ? IncludeFormulaType.InternalFormulas : IncludeFormulaType.StockFormulas;
            grid.RefreshBegin();
        }

        /// <summary>
        /// In orderable mode user sorting is cleared and turned off, and the binding source is
        /// sorted on Sort, so rows appear in stored order. Adding, removing, multi-select and
        /// filtering are turned off.
        /// </summary>
        public override void PickList_InitGrid()
        {
            dlgPickList.c1TrueDBGrid1.SelectionEdit += new EventHandler<SelectionEditEventArgs>(c1TrueDBGrid1_SelectionEdit);
            if (grid.ZendeLia_AllowMultiSelect && !grid.ZendeLia_SingleSelectWithinMulti)
                dlgPickList.StatusText = "Add new or edit existing Formula by selecting single or multiple entries.";
            else
                dlgPickList.StatusText = "Add new or edit existing Formula by selecting a single entry.";

            if (Orderable)
            {
                // Reset the Sort and sorting
                grid.ApplySort("");
                grid.ZendeLia_AllowSort = false;

                // Set the Sort and sorting for our order
                grid.ZendeLia_BindingSource.Sort = "Sort";
                
                // No multi-select, no filtering
                grid.ZendeLia_AllowMultiSelect = false;
                grid.FilterBar = false;
                grid.ZendeLia_AllowAddRows = false;
                grid.ZendeLia_AllowRemoveRows = false;

                dlgPickList.c1TrueDBGrid1.SelectionChanged += new EventHandler<SelectionEventArgs>(dlgPickList_Grid_SelectionChanged);
                dlgPickList.Shown += new EventHandler(dlgPickList_Shown);
            }
        }

        /// <summary>
        /// Removes the "~ all ~" facility choice so an orderable list always shows one facility. It
        /// also hides grouping and editing and enables OK.
        /// </summary>
        void dlgPickList_Shown(object sender, EventArgs e)
        {
            if (grid.AttachedNavigator != null)
            {
                grid.AttachedNavigator.Items["btnOk"].Enabled = true;
                if (grid.AttachedNavigator.Grouping != null)
                    grid.AttachedNavigator.Grouping.Visible = false;
                if (grid.AttachedNavigator.EditItem != null)
                    grid.AttachedNavigator.EditItem.Visible = false;
                if (grid.AttachedNavigator.Items.ContainsKey("cbFacName"))
                    (grid.AttachedNavigator.Items["cbFacName"] as ToolStripComboBox).Items.Remove("~ all ~");
            }
        }

        /// <summary>
        /// Event: Selection edit for pick grid
        /// </summary>
        public void c1TrueDBGrid1_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            if (sender is ZendeLiaGrid)
            {
                e.Response = false;
                if (e.Mode == MultiEdit.Mode.addMode)
                {
                    // The checkbox decides whether the new formula is internal. After OK, only
                    // that formula is queried again by adding a name condition to the base query;
                    // it is patched, merged into the bound table and selected.
                    using (frmFormula theED = new frmFormula(frmFormula.Mode.AddMode, CheckBoxInternalFormulas.Checked))
                    {
                        theED.FormulaText = string.Empty;
                        theED.FormulaName = string.Empty;
                        theED.FacName = FacName;
                        theED.txtRemark.Text = string.Empty;
                        theED.Tag = grid;
                        if (FormEx.ShowDialog(theED, null, null) == DialogResult.OK)
                        {
                            // Validate it was added
                            using (Sql sql = new Sql())
                            {
                                if (sql != null && sql.ConnectionOpen)
                                {
                                    string strq = sqlContent(null) + " AND t1.FormulaName = '" + StringEx.SqlSafe(theED.FormulaName) + "'";
                                    DataTable dtNew = sql.ReadDataTable(dataFacility.FacilitySql(strq, FacName, sql));
                                    DataTable dtCurrent = grid.ZendeLia_BindingSource.DataSource as DataTable;
                                    dt_Patch(dtNew, null);
                                    dtCurrent.Merge(dtNew);

                                    int row = grid.ZendeLia_BindingSource.Find("FormulaName", theED.FormulaName);
                                    grid.SelectSingleRow(row);
                                }
                            }
                        }
                    }
                }
                else if (e.Mode == MultiEdit.Mode.addSimilarMode)
                {
                    DataRowView current = grid.ZendeLia_BindingSource.Current as DataRowView;
                    // Copies the current row into a non-internal add dialog. On OK the whole grid
                    // reloads rather than merging a single row.
                    using (frmFormula theED = new frmFormula(frmFormula.Mode.AddMode, false))
                    {
                        theED.FacName = FacName;
                        theED.FormulaName = current["FormulaName"].ToString();
                        theED.FormulaText = current["FormulaText"].ToString();
                        theED.Remark = current["Remark"].ToString();
                        theED.AssignedTo = null;
                        theED.Tag = grid;
                        if (FormEx.ShowDialog(theED, null, null) == DialogResult.OK)
                        {
                            grid.RefreshBegin();
                            return;
                        }
                    }
                }
                else if (e.Mode == MultiEdit.Mode.editMode)
                {
                    DataRowView current = grid.ZendeLia_BindingSource.Current as DataRowView;
                    // Internal formulas get the "~" prefix back in the dialog's name, and the name
                    // is read-only. Only text and remark are written back to the row.
                    using (frmFormula theED = new frmFormula(frmFormula.Mode.EditMode, (bool)current["InternalFormula"]))
                    {
                        theED.txtFormulaName.ReadOnly = true;
                        theED.FormulaText = current["FormulaText"] as string;
                        theED.FormulaName = ((bool)current["InternalFormula"] ? "~" : null) + current["FormulaName"];
                        theED.FacName = current["FacName"] as string;
                        theED.txtRemark.Text = current["Remark"] as string;
                        theED.AssignedTo = current["AssocLP"] as string;
                        theED.Tag = grid;
                        if (FormEx.ShowDialog(theED, null, null) == DialogResult.OK)
                        {
                            current["FormulaText"] = theED.FormulaText;
                            current["Remark"] = theED.txtRemark.Text;
                        }
                    }
                }
            }
            else if (sender is ToolStripItem)
            {
                if (e.Mode == MultiEdit.Mode.addSimilarMode || e.Mode == MultiEdit.Mode.editMode)
                {
                    // Orderable lists cannot be added to, edited or deleted from, so the navigator
                    // items are disabled and "AddSimilar" is removed.
                    if (Orderable)
                    {
                        if (grid.AttachedNavigator.NewItem.DropDownItems.ContainsKey("AddSimilar"))
                            grid.AttachedNavigator.NewItem.DropDownItems.RemoveByKey("AddSimilar");
                        grid.AttachedNavigator.NewItem.Enabled = false;
                        grid.AttachedNavigator.EditItem.Enabled = false;
                        grid.AttachedNavigator.DelItem.Enabled = false;
                        e.Response = false;
                        return;
                    }
                    DataRowView drv = dlgPickList.c1TrueDBGrid1.ZendeLia_SingleCurrentSelectedRow;
                    // Add and delete permissions are both checked against the Formula section.
                    grid.AttachedNavigator.NewItem.Enabled = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.AddEdit, SecuritySection.Formula);
                    // Delete also requires that no selected row has a "~" name, so internal
                    // formulas cannot be deleted from here.
                    grid.AttachedNavigator.DelItem.Enabled = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.Delete, SecuritySection.Formula)
                        && !grid.ZendeLia_SelectedRows.Cast<DataRowView>().Any(r => (r["FormulaName"] as string).StartsWith("~"));
                    e.Response = grid.AttachedNavigator.DelItem.Enabled;
                }
            }
        }

        /// <summary>
        /// Works on a fresh grid inside a new form and throws if this instance already has a grid.
        /// The fetched row is merged into the empty bound table, so after the merge it is row 0,
        /// which is where the edits are written. The method returns false on every path.
        /// </summary>
        public override bool EditExistingItem(string strNameOrDirectory, params object[] TableKeyValues)
        {
            if (grid != null)
                throw new NotSupportedException("Instance already has a grid");

            Form frmView = new Form();

            grid = new ZendeLiaGrid();
            grid.BeginInit();
            frmView.Controls.Add(grid);
            grid.Text = Text;
            grid.ZendeLia_AllowMultiSelect = false;
            grid.ZendeLia_AllowAddRows = false;
            grid.ZendeLia_AllowRemoveRows = false;
            grid.ZendeLia_ID = BaseName;
            grid.EndInit();
            this.InitGrid(false);

            DataTable dtc = grid.ZendeLia_BindingSource.DataSource as DataTable;
            DataRow theRow = GetExistingItem(strNameOrDirectory, TableKeyValues);
            if (theRow != null)
            {
                dtc.Merge(theRow.Table);
                grid.SelectInitialRow();
                if (grid.ZendeLia_SelectedRows.Count == 1)
                {
                    using (frmFormula theED = new frmFormula(frmFormula.Mode.EditMode, (bool)theRow["InternalFormula"]))
                    {
                        theED.txtFormulaName.ReadOnly = true;
                        theED.FormulaText = theRow["FormulaText"] as string;
                        theED.FormulaName = theRow["FormulaName"] as string;
                        theED.FacName = theRow["FacName"] as string;
                        theED.txtRemark.Text = theRow["Remark"] as string;
                        theED.AssignedTo = theRow["AssocLP"] as string;
                        theED.Tag = grid;
                        if (FormEx.ShowDialog(theED, null, null) == DialogResult.OK)
                        {
                            dtc.Rows[0]["FormulaText"] = theED.FormulaText;
                            dtc.Rows[0]["Remark"] = theED.txtRemark.Text;
                        }
                    }
                }
            }
            else
            {
                ErrorHandler.Show(string.Format(Resources.err_InvalidItem, Text));
            }
            return false;
        }

        /// <summary>
        /// Opens the LP list filtered to the current row's facility and formula name. In internal
        /// mode the name gets the "~" prefix, matching how LP stores internal formulas.
        /// </summary>
        private void zendeLiaBindingNavigator1_OnShowAttached(object sender, EventArgs e)
        {
            DataRow row = (grid.ZendeLia_BindingSource.Current as DataRowView).Row;
            dataLP theLP = new dataLP(row["FacName"] as string, dataLocation.LocType.All);
            theLP.SqlSuper = theLP.sqlContent(0) + " AND FormulaName = '" + (IncludedType == IncludeFormulaType.InternalFormulas ? "~" : null) + StringEx.SqlSafe(row["FormulaName"] as string) + "'";
            theLP.AdditionalText = Resources.grd_Default_FormulaName + ": " + row["FormulaName"];
            theLP.ShowItems(null, true);
        }
    }

}
