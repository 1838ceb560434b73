/*
 * Presents a DataView's column definitions, held in a DataViewColumns collection, as a DataTable
 * for an editable grid, and keeps that table and the collection in step as the user adds, inserts,
 * moves, repicks and removes columns. GetList flattens each DVColumn with a positive Index into
 * one row whose Order mirrors that Index. The grid handlers then edit the bound table and
 * _dvColumns together, with Order as the link between a row and its DVColumn. New columns come
 * from an LP picker dialog and get default settings, limits from the LP table, a per-facility data
 * lock date and the user's LP security level. DVColumns must be assigned before rows are fetched
 * or any grid edit runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using System.Text;
using C1.Win.C1TrueDBGrid;
using Pervasive.Data.SqlClient;

namespace ZendeLia
{
    /// <summary>
    /// Grid data source for the columns of one DataView: the rows are built from, and written back
    /// to, the DVColumn objects in DVColumns rather than read straight from the DataViewColumn
    /// table.
    /// </summary>
    public class dataDataViewColumn : dataBaseClass
    {
        #region Properties
        /// <summary>
        /// Hides the base Name and is used as both BaseName and TableName, and as the grid's
        /// ZendeLia_ID in grid_InitialLayout.
        /// </summary>
        new public const string Name = "DataViewColumn";

        public override string BaseName
        {
            get { return Name; }
        }

        public override string[] TableKey
        {
            // Rows are keyed on DVColumnID alone; rows made by the add and insert handlers carry 0
            // here until they are stored.
            get { return new string[1] { "DVColumnID" }; }
        }

        public override string TableName
        {
            get { return Name; }
        }

        // Override to allow changing FacName.
        private bool _allowFacChange = false;

        /// <summary>
        /// Backed by a plain field so callers can switch facility changes on for this data object;
        /// it starts as false.
        /// </summary>
        public override bool AllowFacChange
        {
            get { return _allowFacChange; }
            set { _allowFacChange = value; }
        }

        private DataViewColumns _dvColumns;
        /// <summary>
        /// The collection that every handler reads and changes; GetList, ItemExists and all the
        /// grid events assume it has been set.
        /// </summary>
        public DataViewColumns DVColumns
        {
            get { return _dvColumns; }
            set { _dvColumns = value; }
        }

        /// <summary>
        /// Starts at -1; nothing in this class reads it.
        /// </summary>
        private int _dataViewID = -1;
        public int DataViewID
        {
            get { return _dataViewID; }
            set { _dataViewID = value; }
        }

        /// <summary>
        /// Defaults to Daily; when set to Hourly, both pickers that add columns are limited to
        /// hourly LP entries.
        /// </summary>
        private DataViewType _dataViewType = DataViewType.Daily;
        public DataViewType DataViewType
        {
            get { return _dataViewType; }
            set { _dataViewType = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The facility name stored here scopes the LP picker in RightClick_InsertColumn and drives
        /// the permission check in grid_SelectionEdit.
        /// </summary>
        public dataDataViewColumn(string facName) : base()
        {
            FacName = facName;
        }

        /// <summary>
        /// The argument is ignored; the full row list is always built from DVColumns.
        /// </summary>
        public override DataTable FetchRawData(object Argument)
        {
            return GetList(false);
        }

        /// <summary>
        /// Same columns as the data, but with no rows, so the grid can lay itself out before any
        /// columns exist.
        /// </summary>
        public override DataTable GetSchema()
        {
            return GetList(true);
        }

        /// <summary>
        /// Builds a fixed 26-column table. With SchemaOnly true it returns the empty table;
        /// otherwise it adds one row per listed DVColumn.
        /// </summary>
        public DataTable GetList(bool SchemaOnly)
        {
            DataTable list = new DataTable("ReturnTable");
            list.Columns.Add(new DataColumn("DVColumnID", typeof(int)));
            list.Columns.Add(new DataColumn("Order", typeof(int)));
            // MaxLength 9 fits "Column" plus the three digits that GetNextDVColName formats, which
            // matches the 999-column cap enforced in grid_SelectionEdit.
            list.Columns.Add(new DataColumn("ColumnName", typeof(string)) { MaxLength = 9, AllowDBNull = false });
            list.Columns.Add(new DataColumn("FacDir", typeof(string)) { MaxLength = 8, AllowDBNull = true });
            list.Columns.Add(new DataColumn("FacName", typeof(string)) { MaxLength = 30, AllowDBNull = true });
            list.Columns.Add(new DataColumn("LocName", typeof(string)) { MaxLength = 16, AllowDBNull = true });
            list.Columns.Add(new DataColumn("ParName", typeof(string)) { MaxLength = 16, AllowDBNull = true });
            list.Columns.Add(new DataColumn("Header", typeof(string)) { MaxLength = 255, AllowDBNull = true });
            list.Columns.Add(new DataColumn("GroupHeader", typeof(string)) { MaxLength = 255, AllowDBNull = true });
            list.Columns.Add(new DataColumn("ColDecimal", typeof(int)));
            list.Columns.Add(new DataColumn("Sum", typeof(bool)));
            list.Columns.Add(new DataColumn("Avg", typeof(bool)));
            list.Columns.Add(new DataColumn("Max", typeof(bool)));
            list.Columns.Add(new DataColumn("Min", typeof(bool)));
            list.Columns.Add(new DataColumn("Count", typeof(bool)));
            list.Columns.Add(new DataColumn("GMean", typeof(bool)));
            list.Columns.Add(new DataColumn("StdDev", typeof(bool)));
            list.Columns.Add(new DataColumn("Max7DayCont", typeof(bool)));
            list.Columns.Add(new DataColumn("Min7DayCont", typeof(bool)));
            list.Columns.Add(new DataColumn("Max7Day1st", typeof(bool)));
            list.Columns.Add(new DataColumn("Min7Day1st", typeof(bool)));
            list.Columns.Add(new DataColumn("UseFormula", typeof(bool)));
            list.Columns.Add(new DataColumn("FormulaText", typeof(string)));
            list.Columns.Add(new DataColumn("ColumnWidth", typeof(int)));
            list.Columns.Add(new DataColumn("Permission", typeof(bool)));
            list.Columns.Add(new DataColumn("YearlySumType", typeof(int)));

            if (!SchemaOnly)
            {
                // Columns whose Index is 0 or below are left out, so listed Order values start at
                // 1 and a row's position in the grid is one less than its Order.
                foreach (DVColumn tmpColumn in _dvColumns)
                {
                    if (tmpColumn.Index > 0)
                    {
                        DataRow Row = list.NewRow();
                        Row["DVColumnID"] = tmpColumn.ColumnID;
                        Row["Order"] = tmpColumn.Index;
                        Row["ColumnName"] = tmpColumn.Name;
                        Row["FacDir"] = tmpColumn.FacDir;
                        // The facility name is looked up from FacDir for each row, passing null as
                        // the connection argument.
                        Row["FacName"] = dataFacility.FacilityName(tmpColumn.FacDir, null);
                        Row["LocName"] = tmpColumn.LocName;
                        Row["ParName"] = tmpColumn.ParName;
                        Row["Header"] = tmpColumn.Caption;
                        Row["GroupHeader"] = tmpColumn.GroupHeader;
                        Row["ColDecimal"] = tmpColumn.Decimal;
                        Row["Sum"] = tmpColumn.Sum;
                        Row["Avg"] = tmpColumn.Avg;
                        Row["Max"] = tmpColumn.Max;
                        Row["Min"] = tmpColumn.Min;
                        Row["Count"] = tmpColumn.Count;
                        Row["GMean"] = tmpColumn.GMean;
                        Row["StdDev"] = tmpColumn.StdDev;
                        Row["Max7DayCont"] = tmpColumn.Max7DayCont;
                        Row["Min7DayCont"] = tmpColumn.Min7DayCont;
                        Row["Max7Day1st"] = tmpColumn.Max7Day1st;
                        Row["Min7Day1st"] = tmpColumn.Min7Day1st;
                        Row["UseFormula"] = tmpColumn.CustomFormula;
                        Row["FormulaText"] = tmpColumn.FormulaText;
                        Row["ColumnWidth"] = tmpColumn.Width;
                        Row["Permission"] = tmpColumn.Permission;
                        // All remaining cells are straight copies of DVColumn properties;
                        // UseFormula maps to CustomFormula and Header maps to Caption.
                        Row["YearlySumType"] = tmpColumn.YearlySumType;
                        list.Rows.Add(Row);
                    }
                }
            }

            return list;
        }

        public bool ItemExists(DataRow Row)
        {
            // The row counts as existing when another column of the view, one whose Index differs
            // from the row's Order, already holds the same FacDir/LocName/ParName triple. Casting
            // Order to int throws if the cell holds DBNull.
            return DVColumns.Any(x => x.Index != (int)Row["Order"] && x.FacDir == Row["FacDir"] as string && x.LocName == Row["LocName"] as string && x.ParName == Row["ParName"] as string);
        }
        #endregion

        #region Events
        public override void grid_InitialLayout()
        {
            // The help keyword is taken from the runtime type name, so a derived class would point
            // at its own page.
            if (grid.FindForm() is ZendeLiaForm)
            {
                (grid.FindForm() as ZendeLiaForm).help.SetHelpKeyword(grid, String.Format("{0}.htm", this.GetType().Name));
            }

            // Every display column is locked so cells can't be typed into; FacDir, LocName and
            // ParName change only through the button picker in grid_ZendeLia_OnButtonClick.
            grid.ZendeLia_ID = Name;
            grid.Splits[0].SpringMode = false;
            foreach (C1DisplayColumn tmpColumn in grid.Splits[0].DisplayColumns)
            {
                tmpColumn.Locked = true;
            }
            // YearlySumType is shown through the DVColumnSummaryOptions values. The layout is
            // loaded last so it is applied after the column properties and header aliases are set.
            grid.SetValues("YearlySumType", typeof(DVColumnSummaryOptions));
            grid.SetColumnProperties();
            grid.AliasColumnHeaders();
            grid.LoadLayout();
        }

        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            // A blank row only needs its key set to 0 to count as valid.
            if (e.MakeEmpty)
            {
                e.Row["DVColumnID"] = 0;
                e.Success = true;
                return;
            }

            // Success starts as false and is set to true only when the row passes both checks
            // below.
            e.Success = false;

            // All three parts of the FLP reference are needed; any null or empty one fails the
            // row, with a message only when ShowError is set.
            if (string.IsNullOrEmpty(e.Row["FacDir"] as string) || string.IsNullOrEmpty(e.Row["LocName"] as string) || string.IsNullOrEmpty(e.Row["ParName"] as string))
            {
                if (e.ShowError)
                {
                    ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_InvalidItem, SharedResources.Properties.Resources.dataDataView_Text), null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (ItemExists(e.Row))
            {
                if (e.ShowError)
                {
                    ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_AlreadyExists, SharedResources.Properties.Resources.dataDataView_Text), null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                e.Success = true;
                // Nothing is saved from here: a save request on a valid row only writes a console
                // line and an error log entry, and Success stays true.
                if (e.Save)
                {
                    Console.WriteLine("***INVALID CALL TO dataDataViewColumn::VerifyDataRow() save! ****");
                    ErrorHandler.WriteError(string.Format("{0}\tAn invalid call was made to the save portion of dataDataViewColumn::VerifyDataRow().", DateTime.Now));
                }
            }
        }

        public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
        {
            // The row being edited is the binding source's current item, not the row under the
            // clicked cell.
            DataRow Row = (((sender as C1TrueDBGrid).DataSource as BindingSource).Current
                as DataRowView).Row;
            string columnName = e.Column.DataColumn.DataField;
            // Only the three FLP cells open the picker; a button click on any other column does
            // nothing.
            if (columnName == "FacDir" || columnName == "LocName" || columnName == "ParName")
            {
                // Pretreatment licences list pre-sampling points, all others list locations.
                dataLocation.LocType localLocType = ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.PreTreatment ?
                    dataLocation.LocType.PreSampPoint : dataLocation.LocType.Location;
                // The picker is scoped to the facility currently in the row, looked up from its
                // FacDir.
                dataLP LPList = new dataLP(dataFacility.FacilityName(Row["FacDir"] as string, null), localLocType);
                // A cancelled pick returns null and leaves the row unchanged.
                DataRow selectedFlp = (DataRow)LPList.GetSelectedItem(grid.FindForm());
                if (selectedFlp != null)
                {
                    // All three parts are replaced together, even though only one cell was
                    // clicked, so the row always refers to one complete FLP.
                    Row["FacDir"] = selectedFlp["FacDir"];
                    Row["LocName"] = selectedFlp["LocName"];
                    Row["ParName"] = selectedFlp["ParName"];
                    // The clicked cell is also set through the grid column so the new value shows
                    // at once.
                    e.Column.DataColumn.Value = selectedFlp[e.Column.DataColumn.DataField];

                    // _dvColumns is indexed by the row's Order here, so this relies on the
                    // collection position matching each column's Order.
                    _dvColumns[(int)Row["Order"]].FacDir = selectedFlp["FacDir"] as string;
                    _dvColumns[(int)Row["Order"]].LocName = selectedFlp["LocName"] as string;
                    _dvColumns[(int)Row["Order"]].ParName = selectedFlp["ParName"] as string;
                }
            }
        }

        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            if (sender is ZendeLiaGrid)
            {
                // In add mode the handler does all the adding itself, from picker to grid refresh;
                // on other modes it falls through to the Response line.
                if (e.Mode == MultiEdit.Mode.addMode)
                {
                    // The bound table's row count is used as the number of columns already in the
                    // view.
                    int existingRows = (grid.ZendeLia_SelectedBindingSource.DataSource as DataTable).Rows.Count;                     
                    // With 999 or more columns only a notice is shown and nothing is added.
                    if (existingRows >= 999)
                    {
                        string exMsg = "This DataView already has the limit of 999 columns, and no more can be added.";
                        ZendeLiaMessageBox.Show(grid.FindForm(), exMsg,
                            "Maximum Columns", MessageBoxButtons.OK, MessageBoxIcon.Information);                        
                    }
                    else
                    {
                        // The picker covers all facilities, since it is given null, and hides
                        // locations with no entries; for Hourly views it shows hourly entries
                        // only.
                        dataLocation.LocType localLocType = ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.PreTreatment ? dataLocation.LocType.PreSampPoint : dataLocation.LocType.Location;
                        dataLP LPList = new dataLP(null, localLocType);
                        if (_dataViewType == DataViewType.Hourly)
                            LPList.LPFilter = dataLP.LPEntryTypeFilter.HourlyOnly;
                        LPList.FilterEmptyLocs = true;
                        DataRow[] selectedFlps = LPList.GetSelectedItems(grid.FindForm());
                        if (selectedFlps.Length > 0)
                        {
                            // The extra items are not rejected: the user is told that only the
                            // first 999 minus existing items will be added, for example 9 of 20
                            // when 990 columns exist.
                            if (selectedFlps.Length + existingRows > 999)
                            {
                                string exMsg = string.Format("DataViews are limited to a maximum of 999 columns, and you already have {0}.\n\nTherefore, the first {1} items in your selection will be added and the remainder ignored.", existingRows, 999 - existingRows);
                                ZendeLiaMessageBox.Show(grid.FindForm(), exMsg,
                                    "Maximum Columns Exceeded", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            using (Sql SqlDb = new Sql())
                            {
                                if (SqlDb != null && SqlDb.ConnectionOpen)
                                {
                                    // Rows are built in newRows, a schema-only clone of the bound
                                    // table, and merged in after the progress dialog closes.
                                    var zendeLiaGrid = (ZendeLiaGrid)sender;
                                    if (zendeLiaGrid.ZendeLia_SelectedBindingSource != null)
                                    {
                                        // Caches the DataLock value per FacDir, so each facility's
                                        // option table is read once per add, however many of its
                                        // parameters are picked.
                                        Dictionary<string, TypedDate> dataLocks = new Dictionary<string, TypedDate>();
                                        DataTable newRows = (zendeLiaGrid.ZendeLia_SelectedBindingSource.DataSource as DataTable).Clone();
                                        ZendeLiaProgress.ShowDialog(grid.FindForm(), null, delegate(ZendeLiaProgress progress)
                                        {
                                            progress.Style = ProgressBarStyle.Marquee;
                                            progress.Status = "Fetching FLP Limits...";
                                            // Count of items to add: the whole selection if it
                                            // fits, otherwise the room left. Example: 990 existing
                                            // and 20 selected gives 1010, not below 999, so 999 -
                                            // 990 = 9.
                                            int numItems = selectedFlps.Length + existingRows < 999 ? selectedFlps.Length :
                                                999 - existingRows;
                                            StringBuilder sqlStr = new StringBuilder();
                                            // The whole LP table is read first so most limits can
                                            // be found in memory; the loop below builds UNION
                                            // queries only for selected items not found in it.
                                            string sql = "SELECT FacDir, LocName, ParName, LowerLimit, UpperLimit, Protected FROM LP";
                                            DataTable limitTable = SqlDb.ReadDataTable(sql, true);
                                            for (int i = 0; i < numItems; i++)
                                            {
                                                DataRow existingFLP = selectedFlps[i];
                                                string facDir = StringEx.SqlSafe(existingFLP["FacDir"] as string);
                                                string locName = StringEx.SqlSafe(existingFLP["LocName"] as string);
                                                string parName = StringEx.SqlSafe(existingFLP["ParName"] as string);
                                                // The built text is checked for this item's WHERE
                                                // clause so an item picked twice is not queried
                                                // twice in the same batch.
                                                if (!sqlStr.ToString().Contains(String.Format("WHERE FacDir = '{0}' AND LocName = '{1}' AND ParName = '{2}'", StringEx.SqlSafe(facDir), StringEx.SqlSafe(locName), StringEx.SqlSafe(parName))))
                                                {                                                   
                                                    // The values pass through StringEx.SqlSafe before
                                                    // being placed in the DataTable filter expression.
                                                    DataRow[] matches = limitTable.Select(string.Format("FacDir = '{0}' AND LocName = '{1}' AND ParName = '{2}'", StringEx.SqlSafe(facDir), StringEx.SqlSafe(locName), StringEx.SqlSafe(parName)));
                                                   if (matches.Length == 0)
                                                    {
                                                        if (!String.IsNullOrEmpty(sqlStr.ToString()))
                                                        {
                                                            sqlStr.Append(" UNION ");
                                                        }
                                                        sqlStr.Append(string.Format("SELECT FacDir, LocName, ParName, LowerLimit, UpperLimit, Protected FROM LP WHERE FacDir = '{0}' AND LocName = '{1}' AND ParName = '{2}'", StringEx.SqlSafe(facDir), StringEx.SqlSafe(locName), StringEx.SqlSafe(parName)));
                                                        // Once the batched query is over 10 * 1024
                                                        // characters it is run, its rows are copied into
                                                        // limitTable with PreserveChanges, and a new batch
                                                        // is started.
                                                        if (sqlStr.ToString().Length > 10 * 1024)
                                                        {                                                            
                                                            SqlDb.ReadDataTable(sqlStr.ToString()).AsEnumerable().CopyToDataTable(limitTable, LoadOption.PreserveChanges);
                                                            sqlStr = new StringBuilder();
                                                        }
                                                    }
                                                }
                                                // Cancelling the dialog stops the lookup loop early;
                                                // the remaining batch below is still run.
                                                if (!progress.Continue) break;
                                            }
                                            // Runs whatever batch is left after the loop.
                                            SqlDb.ReadDataTable(sqlStr.ToString()).AsEnumerable().CopyToDataTable(limitTable, LoadOption.PreserveChanges);
                                            // When the user cancelled during the lookup, no
                                            // columns are added.
                                            if (progress.Continue)
                                            {
                                                progress.Status = "Adding columns...";
                                                for (int rowIndex = 0; rowIndex < numItems; rowIndex++)
                                                {
                                                    DataRow row = selectedFlps[rowIndex];
                                                    DataRow newRow = newRows.NewRow();
                                                    DVColumn newDVColumn = new DVColumn();
                                                    // Index and Order take the collection count before
                                                    // the add, so each new column goes after the current
                                                    // last one and the count grows by one per pass.
                                                    newDVColumn.Index = _dvColumns.Count;
                                                    newDVColumn.LocType = (dataLocation.LocType)(int)row["LocType"];

                                                    // BioSolid entries are never hourly and read their
                                                    // HourlyType value as a UseAsType; other entries
                                                    // take Hourly only when it holds a bool and
                                                    // HourlyType only when it parses as an int.
                                                    if (newDVColumn.LocType == dataLocation.LocType.BioSolid)
                                                    {
                                                        newDVColumn.IsHourly = false;
                                                        int TypeAsInt;
                                                        if (int.TryParse(row["HourlyType"].ToString(),
                                                            out TypeAsInt))
                                                        {
                                                            newDVColumn.UseAsType = (dataLP.UseAsType)TypeAsInt;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (row["Hourly"] is bool) 
                                                        { 
                                                            newDVColumn.IsHourly = (bool)row["Hourly"]; 
                                                        }
                                                        if (int.TryParse(row["HourlyType"].ToString(), out int HourlyAsType)) { newDVColumn.HourlyType = (dataLP.HourlyType)HourlyAsType; }
                                                    }
                                                    newDVColumn.DataDisplayFormat = "";

                                                    newRow["DVColumnID"] = 0;
                                                    newRow["Order"] = _dvColumns.Count;
                                                    // Gets a name not used by any existing column, with
                                                    // the number taken from the current count.
                                                    newDVColumn.Name = GetNextDVColName(_dvColumns);

                                                    if (_dvColumns.Any(x => x.Name == newDVColumn.Name))
                                                    {
                                                        newDVColumn.Name = GetNextDVColName(_dvColumns);
                                                    }

                                                    newRow["ColumnName"] = newDVColumn.Name;
                                                    newRow["FacDir"] = newDVColumn.FacDir = row["FacDir"] as string;
                                                    newDVColumn.FacName = dataFacility.FacilityName(newDVColumn.FacDir, SqlDb);
                                                    newRow["LocName"] = newDVColumn.LocName = row["LocName"] as string;
                                                    newRow["ParName"] = newDVColumn.ParName = row["ParName"] as string;
                                                    // A DBNull Formula counts as false; FormulaName is
                                                    // read only when the entry is a formula.
                                                    newDVColumn.CalcFormula = !(row["Formula"] is DBNull) && (bool)row["Formula"];
                                                    if (newDVColumn.CalcFormula)
                                                        newDVColumn.FormulaName = row["FormulaName"] as string;
                                                    // The header has four lines: facility name,
                                                    // location, parameter and units.
                                                    newRow["Header"] = newDVColumn.Caption = string.Format("{0}\r\n{1}\r\n{2}\r\n{3}", dataFacility.FacilityName(row["FacDir"] as string, SqlDb), row["LocName"], row["ParName"], row["Units"]);
                                                    newRow["ColDecimal"] = newDVColumn.Decimal = (int)row["ParDecimal"];
                                                    // New columns start with Sum, Avg, Max and Min on
                                                    // and every other statistic and the custom formula
                                                    // off, with a width of 100.
                                                    newRow["Sum"] = newDVColumn.Sum = true;
                                                    newRow["Avg"] = newDVColumn.Avg = true;
                                                    newRow["Max"] = newDVColumn.Max = true;
                                                    newRow["Min"] = newDVColumn.Min = true;
                                                    newRow["Count"] = newDVColumn.Count = false;
                                                    newRow["GMean"] = newDVColumn.GMean = false;
                                                    newRow["StdDev"] = newDVColumn.StdDev = false;
                                                    newRow["Max7DayCont"] = newDVColumn.Max7DayCont = false;
                                                    newRow["Min7DayCont"] = newDVColumn.Min7DayCont = false;
                                                    newRow["Max7Day1st"] = newDVColumn.Max7Day1st = false;
                                                    newRow["Min7Day1st"] = newDVColumn.Min7Day1st = false;
                                                    newRow["UseFormula"] = newDVColumn.CustomFormula = false;
                                                    newRow["ColumnWidth"] = newDVColumn.Width = 100;
                                                    // Permission is true when the user's LP security for
                                                    // this entry is ViewOnly or higher.
                                                    newDVColumn.Permission = dataLPUser.GetSecurityType(newDVColumn.FacName, newDVColumn.LocName, newDVColumn.ParName, SqlDb) >= LPSecurityType.ViewOnly;
                                                    newRow["Permission"] = newDVColumn.Permission;
                                                    newDVColumn.YearlySumType = DVColumnSummaryOptions.Sum;
                                                    newRow["YearlySumType"] = 0;

                                                    // Limits come from limitTable when the entry is
                                                    // there; a blank or DBNull limit leaves the column's
                                                    // limit unset.
                                                    DataRow[] rowMatch = limitTable.Select(string.Format("FacDir = '{0}' AND LocName = '{1}' AND ParName = '{2}'", StringEx.SqlSafe(newDVColumn.FacDir), StringEx.SqlSafe(newDVColumn.LocName), StringEx.SqlSafe(newDVColumn.ParName)));
                                                  if (rowMatch.Length > 0)
                                                    {
                                                        if (!(rowMatch[0]["LowerLimit"] is DBNull) && new TypedData(rowMatch[0]["LowerLimit"]) != TypedData.Blank)
                                                            newDVColumn.LowerLimit = (double)rowMatch[0]["LowerLimit"];
                                                        if (!(rowMatch[0]["UpperLimit"] is DBNull) && new TypedData(rowMatch[0]["UpperLimit"]) != TypedData.Blank)
                                                            newDVColumn.UpperLimit = (double)rowMatch[0]["UpperLimit"];
                                                        if (!(rowMatch[0]["Protected"] is DBNull))
                                                            newDVColumn.IsProtectedLP = (bool)rowMatch[0]["Protected"];
                                                    }
                                                    else
                                                    {
                                                        // Entries not in limitTable are read one at a time
                                                        // with a parameterised query, and are used only when
                                                        // exactly one row comes back.
                                                        sql = "SELECT LowerLimit, UpperLimit, Protected FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                                                        SqlParams LPParams = new SqlParams(new ZendeLiaSqlParam("@facDir", newDVColumn.FacDir, SqlDbType.VarChar),
                                                            new ZendeLiaSqlParam("@locName", newDVColumn.LocName, SqlDbType.VarChar),
                                                            new ZendeLiaSqlParam("@parName", newDVColumn.ParName, SqlDbType.VarChar));

                                                        DataTable existingFLP = SqlDb.ReadDataTable(sql, LPParams);
                                                        if (existingFLP != null && existingFLP.Rows.Count == 1)
                                                        {
                                                            if (!(existingFLP.Rows[0]["LowerLimit"] is DBNull) && new TypedData(existingFLP.Rows[0]["LowerLimit"]) != TypedData.Blank)
                                                                newDVColumn.LowerLimit = (double)existingFLP.Rows[0]["LowerLimit"];
                                                            if (!(existingFLP.Rows[0]["UpperLimit"] is DBNull) && new TypedData(existingFLP.Rows[0]["UpperLimit"]) != TypedData.Blank)
                                                                newDVColumn.UpperLimit = (double)existingFLP.Rows[0]["UpperLimit"];
                                                            if (!(existingFLP.Rows[0]["Protected"] is DBNull))
                                                                newDVColumn.IsProtectedLP = (bool)existingFLP.Rows[0]["Protected"];
                                                        }
                                                    }
                                                    // The first column of a facility reads that
                                                    // facility's DataLock from its own option table and
                                                    // caches it; later columns of the same facility
                                                    // reuse the cached date.
                                                    if(dataLocks.ContainsKey(newDVColumn.FacDir))
                                                        newDVColumn.DataLockDate = dataLocks[newDVColumn.FacDir];
                                                    else
                                                    {                                                        
                                                        newDVColumn.DataLockDate = new TypedDate(SqlDb.ReadString(string.Format("SELECT DataLock FROM {0}_Option", newDVColumn.FacDir)));
                                                        dataLocks.Add(newDVColumn.FacDir, newDVColumn.DataLockDate);
                                                    }
                                                    newDVColumn.LPSecType = dataLPUser.GetSecurityType(newDVColumn.FacDir, newDVColumn.LocName, newDVColumn.ParName, SqlDb);

                                                    // The row and the DVColumn are added in the same
                                                    // pass, so after a cancel partway through, the
                                                    // columns already built remain in both.
                                                    newRows.Rows.Add(newRow);
                                                    _dvColumns.AddColumn(newDVColumn);

                                                    if (!progress.Continue)
                                                        break;
                                                }
                                            }
                                        });
                                    
                                        // Binding is suspended while the new rows are merged so
                                        // the grid doesn't react to each added row, then the grid
                                        // is refreshed once.
                                        zendeLiaGrid.ZendeLia_SelectedBindingSource.SuspendBinding();
                                        (zendeLiaGrid.ZendeLia_SelectedBindingSource.DataSource as DataTable).Merge(newRows);
                                        zendeLiaGrid.ZendeLia_SelectedBindingSource.ResumeBinding();
                                        grid.RefreshBegin(null, false);
                                    }
                                }
                            }
                        }
                    }
                }
                // Response is cleared on every path through the add branch, including the 999
                // limit, an empty pick and a closed connection.
                e.Response = false;
            }
            else if (sender is ToolStripItem)
            {
                // With no facility name the user gets Delete-level rights; otherwise rights come
                // from the DataViews security section for that facility.
                SecurityType permission = string.IsNullOrEmpty(FacName) ? SecurityType.Delete : dataUserSecurity.GetSecurityType(FacName, ZendeLiaLicense.UserName, SecuritySection.DataViews);
                grid.AttachedNavigator.EditItem.Enabled = permission >= SecurityType.AddEdit;
                grid.AttachedNavigator.DelItem.Enabled = permission >= SecurityType.Delete;
                // The AddSimilar entry is always removed from the New drop-down. The Insert Before
                // and After entries are added only while the view has rows, and the key checks
                // stop them being added twice.
                if (grid.AttachedNavigator.NewItem.DropDownItems.ContainsKey("AddSimilar"))
                    grid.AttachedNavigator.NewItem.DropDownItems.RemoveByKey("AddSimilar");
                if ((grid.ZendeLia_SelectedBindingSource.DataSource as DataTable).Rows.Count > 0)
                {
                    if (!grid.AttachedNavigator.NewItem.DropDownItems.ContainsKey("mnuInsertBefore"))
                        grid.AttachedNavigator.NewItem.DropDownItems.Add(new ToolStripMenuItem("Insert Before", null, new EventHandler(ToolStrip_InsertBefore), "mnuInsertBefore"));
                    if (!grid.AttachedNavigator.NewItem.DropDownItems.ContainsKey("mnuInsertAfter"))
                        grid.AttachedNavigator.NewItem.DropDownItems.Add(new ToolStripMenuItem("Insert After", null, new EventHandler(ToolStrip_InsertAfter), "mnuInsertAfter"));
                }
            }
        }

        /// <summary>
        /// Names have the form "Column" plus the number in at least three digits, e.g. "Column007"
        /// for 7. Numbers are tried from the collection count upward until a name is free.
        /// </summary>
        private string GetNextDVColName(DataViewColumns _dvColumns)
        {
            // DVColors is the running number being formatted, not a colour count.
            int DVColors = _dvColumns.Count;
            string newName = string.Format("Column{0:D3}", DVColors);
            while (_dvColumns.Any(x => x.Name == newName))
            {
                newName = string.Format("Column{0:D3}", DVColors++);
            }

            return newName;
        }

        public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
        {
            C1TrueDBGrid tmpGrid = (C1TrueDBGrid)sender;
            C1DisplayColumn tmpDisplayColumn = tmpGrid.Splits[0].DisplayColumns[e.Col];
            // The insert menu is built only for the grid's current row, and only when the table
            // has rows.
            if (e.Row == tmpGrid.Row)   //	we are at the selected row, so we can insert before/after it
            {
                if ((grid.ZendeLia_SelectedBindingSource.DataSource as DataTable).Rows.Count > 0)
                {
                    ToolStripMenuItem insertBefore = new ToolStripMenuItem("Insert Column Before", null,
                        new EventHandler(RightClick_InsertColumn), "mnuInsertBefore");
                    // Each item carries the row's Order as cell text in a one-element Tag array;
                    // RightClick_InsertColumn converts it back with Convert.ToInt32.
                    insertBefore.Tag = new object[] { tmpGrid.Columns["Order"].CellText(tmpGrid.DSRow(e.Row)) };
                    ToolStripMenuItem insertAfter = new ToolStripMenuItem("Insert Column After", null,
                        new EventHandler(RightClick_InsertColumn), "mnuInsertAfter");
                    insertAfter.Tag = new object[] { tmpGrid.Columns["Order"].CellText(tmpGrid.DSRow(e.Row)) };
                    e.CellMenu = new[] { insertBefore, insertAfter };
                }
            }
        }

        public override void grid_OnRemoveSelectedRows(object sender, QuestionEventArgs e)
        {
            // Nothing is removed unless the user answers Yes; Response is cleared either way.
            if (ZendeLiaMessageBox.Show(grid.FindForm(), "Do you wish to remove the selected columns from this DataView?", "Delete Columns", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Dictionary<int, DataRowView> columns = new Dictionary<int, DataRowView>();
                //	Need to determine the index before we start deleting anything
                foreach (DataRowView SelRow in grid.ZendeLia_SelectedRows)
                {
                    // Each selected row is matched to its DVColumn by Order so the DVColumn index
                    // is known before anything is removed.
                    foreach (DVColumn tmpColumn in _dvColumns)
                    {
                        if (tmpColumn.Index == (int)SelRow["Order"])
                        {
                            columns.Add(tmpColumn.Index, SelRow);
                            break;
                        }
                    }
                }

                //	In order to remove the columns in the correct order, we have to remove highest index first, 
                //	otherwise, they will get incorrect indexes
                foreach (KeyValuePair<int, DataRowView> pair in columns.OrderBy(x => x.Key).Reverse())
                {
                    // Each pass removes the DVColumn at that index and the matching row from the
                    // bound table.
                    _dvColumns.RemoveColumnAtIndex(pair.Key);
                    (grid.ZendeLia_SelectedBindingSource.DataSource as DataTable).Rows.Remove(pair.Value.Row);
                }

                grid.RefreshBegin(null, false);

            }
            e.Response = false;
        }


        /// <summary>
        /// Grid positions are 0-based and column Index is 1-based, so both row numbers are shifted
        /// by one. Example: dragging grid row 2 to row 0 moves the column at Index 3 to Index 1.
        /// </summary>
        public void grid_MoveRowEvent(object sender, TypedSort.MoveRowEventArgs e)
        {
            DVColumn referencecolumn = null;

            var removeAt = e.FromRow + 1;
            var insertAt = e.ToRow + 1;

            foreach (DVColumn colItem in _dvColumns)
            {
                if (colItem.Index == removeAt)
                {
                    referencecolumn = colItem;
                    break;
                }
            }

            //	The found column needs to be updated and reinserted 
            if (referencecolumn != null)
            {
                // The moved column takes its new Index before the others are renumbered.
                referencecolumn.Index = insertAt;
                _dvColumns.RemoveColumnAtIndex(removeAt);

                //	All the columns behind it have to be rolled forward one
                foreach (DVColumn tmpColumn in _dvColumns.Where(i => i.Index > removeAt))
                {
                    tmpColumn.Index--;
                }

                //	Now Roll all the remainders 
                foreach (DVColumn tmpColumn in _dvColumns.Where(i => i.Index >= insertAt))
                {
                    tmpColumn.Index++;
                }

                //	Reinsert at correct point
                if (insertAt >= _dvColumns.Count)
                {
                    _dvColumns.AddColumn(referencecolumn);
                }
                else
                {
                    _dvColumns.InsertColumn(referencecolumn, insertAt);
                }
                grid.RefreshBegin(null, false);
            }
        }

        /// <summary>
        /// The Tag is set from the first selected row's Order so this toolbar item can share
        /// RightClick_InsertColumn with the right-click menu.
        /// </summary>
        public void ToolStrip_InsertBefore(object sender, EventArgs e)
        {
            ToolStripMenuItem tmpMenu = (ToolStripMenuItem)sender;
            tmpMenu.Tag = new object[] { (int)((DataRowView)grid.ZendeLia_SelectedRows[0])["Order"] };
            RightClick_InsertColumn(sender, new EventArgs());
        }

        public void ToolStrip_InsertAfter(object sender, EventArgs e)
        {
            ToolStripMenuItem tmpMenu = (ToolStripMenuItem)sender;
            tmpMenu.Tag = new object[] { (int)((DataRowView)grid.ZendeLia_SelectedRows[0])["Order"] };
            RightClick_InsertColumn(sender, new EventArgs());
        }

        /// <summary>
        /// Inserts one or more picked FLP entries before or after the column whose Order is in the
        /// sender's Tag. The bound table is rebuilt with shifted Order values and swapped in.
        /// </summary>
        public void RightClick_InsertColumn(object sender, EventArgs e)
        {
            ToolStripMenuItem tmpMenuItem = (ToolStripMenuItem)sender;

            object[] actions = (object[])tmpMenuItem.Tag;

            // A null Tag value or an Order of -1 ends the call with nothing changed.
            int insertAt = actions[0] != null ? Convert.ToInt32(actions[0]) : -1;
            if (insertAt == -1)
            {
                return;
            }

            // The menu item's name decides the side: "mnuInsertBefore" means before, any other
            // name means after.
            bool before = tmpMenuItem.Name == "mnuInsertBefore";

            dataLocation.LocType localLocType = ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.PreTreatment ? dataLocation.LocType.PreSampPoint : dataLocation.LocType.Location;
            // Unlike the add handler, this picker is limited to the stored facility and doesn't
            // hide empty locations.
            dataLP LPList = new dataLP(FacName, localLocType);
            if (_dataViewType == DataViewType.Hourly)
                LPList.LPFilter = dataLP.LPEntryTypeFilter.HourlyOnly;
            
            DataRow[] selectedFlps = LPList.GetSelectedItems(grid.FindForm());
            if (selectedFlps.Length > 0 && grid.ZendeLia_SelectedBindingSource != null)
            {
                using (Sql SqlDb = new Sql())
                {
                    if (SqlDb != null && SqlDb.ConnectionOpen)
                    {
                        DataTable curTable = grid.ZendeLia_SelectedBindingSource.DataSource as DataTable;
                        DataTable newTable = curTable.Clone();

                        //	copy old rows into new table with appropriate offsets to avoid collisions
                        for (int rowIndex = 0; rowIndex < curTable.Rows.Count; rowIndex++)
                        {
                            DataRow tmpRow = newTable.NewRow();
                            foreach (DataColumn column in curTable.Columns)
                            {
                                // Only columns present in both tables are copied; as newTable is a
                                // clone, that is every column.
                                if (tmpRow.Table.Columns.Contains(column.ColumnName))
                                {
                                    if(before && rowIndex >= insertAt-1 || !before && rowIndex > insertAt-1)
                                    {
                                        if (column.ColumnName == "Order")
                                        {
                                            tmpRow[column.ColumnName] = (int)curTable.Rows[rowIndex][column.ColumnName] + selectedFlps.Length;
                                            continue;
                                        }
                                    }
                                    tmpRow[column.ColumnName] = curTable.Rows[rowIndex][column.ColumnName];
                                }
                            }
                            newTable.Rows.Add(tmpRow);
                        }

                        //	Now create indivdual rows and insert into the newTable
                        foreach (DataRow tmpFLP in selectedFlps)
                        {
                            DataRow newRow = newTable.NewRow();
                            DVColumn newDVColumn = new DVColumn();
                            // The first new column takes the target Order when inserting before,
                            // or the next one when inserting after. insertAt is raised after each
                            // item, so the picked items take consecutive Orders that fill the gap
                            // left by the shift above.
                            newDVColumn.Index = tmpMenuItem.Name == "mnuInsertBefore" ? insertAt : insertAt + 1;
                            newDVColumn.LocType = (dataLocation.LocType)(int)tmpFLP["LocType"];

                            if (newDVColumn.LocType == dataLocation.LocType.BioSolid)
                            {
                                newDVColumn.IsHourly = false;
                                int TypeAsInt;
                                if (int.TryParse(tmpFLP["HourlyType"].ToString(),
                                    out TypeAsInt))
                                {
                                    newDVColumn.UseAsType = (dataLP.UseAsType)TypeAsInt;
                                }
                            }
                            else
                            {
                                if (tmpFLP["Hourly"] is bool) { newDVColumn.IsHourly = (bool)tmpFLP["Hourly"]; }
                                if (int.TryParse(tmpFLP["HourlyType"].ToString(), out int HourlyAsType)) { newDVColumn.HourlyType = (dataLP.HourlyType)HourlyAsType; }
                            }
                            newDVColumn.DataDisplayFormat = "";

                            newRow["DVColumnID"] = 0;
                            // Continuing the before example: the two new rows get Orders 3 and 4
                            // and go in at table positions 2 and 3, giving Orders 1 to 6 in
                            // sequence.
                            newRow["Order"] = tmpMenuItem.Name == "mnuInsertBefore" ? insertAt : insertAt + 1;
                            // The name comes from GetNextDVColName, which skips names already
                            // in use.
                            newRow["ColumnName"] = newDVColumn.Name = GetNextDVColName(_dvColumns);
                            newRow["FacDir"] = newDVColumn.FacDir = tmpFLP["FacDir"] as string;
                            newRow["FacName"] = newDVColumn.FacName = dataFacility.FacilityName(newDVColumn.FacDir, SqlDb);
                            newRow["LocName"] = newDVColumn.LocName = tmpFLP["LocName"] as string;
                            newRow["ParName"] = newDVColumn.ParName = tmpFLP["ParName"] as string;
                            newDVColumn.CalcFormula = !(tmpFLP["Formula"] is DBNull) && (bool)tmpFLP["Formula"];
                            if (newDVColumn.CalcFormula)
                                newDVColumn.FormulaName = tmpFLP["FormulaName"] as string;
                            // Defaults, header text, permission and limits are set the same way as
                            // in the add handler, but limits are always read with one
                            // parameterised query per item, without the in-memory LP table.
                            newRow["Header"] = newDVColumn.Caption = string.Format("{0}\r\n{1}\r\n{2}\r\n{3}", dataFacility.FacilityName(tmpFLP["FacDir"] as string, SqlDb), tmpFLP["LocName"], tmpFLP["ParName"], tmpFLP["Units"]);
                            newRow["ColDecimal"] = newDVColumn.Decimal = (int)tmpFLP["ParDecimal"];
                            newRow["Sum"] = newDVColumn.Sum = true;
                            newRow["Avg"] = newDVColumn.Avg = true;
                            newRow["Max"] = newDVColumn.Max = true;
                            newRow["Min"] = newDVColumn.Min = true;
                            newRow["Count"] = newDVColumn.Count = false;
                            newRow["GMean"] = newDVColumn.GMean = false;
                            newRow["StdDev"] = newDVColumn.StdDev = false;
                            newRow["Max7DayCont"] = newDVColumn.Max7DayCont = false;
                            newRow["Min7DayCont"] = newDVColumn.Min7DayCont = false;
                            newRow["Max7Day1st"] = newDVColumn.Max7Day1st = false;
                            newRow["Min7Day1st"] = newDVColumn.Min7Day1st = false;
                            newRow["UseFormula"] = newDVColumn.CustomFormula = false;
                            newRow["ColumnWidth"] = newDVColumn.Width = 100;
                            newDVColumn.Permission = dataLPUser.GetSecurityType(newDVColumn.FacName, newDVColumn.LocName, newDVColumn.ParName, SqlDb) >= LPSecurityType.ViewOnly;
                            newRow["Permission"] = newDVColumn.Permission;
                            newDVColumn.YearlySumType = DVColumnSummaryOptions.Sum;
                            newRow["YearlySumType"] = 0;

                            string sql = "SELECT LowerLimit, UpperLimit, Protected FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                            SqlParams LPParams = new SqlParams(new ZendeLiaSqlParam("@facDir", newDVColumn.FacDir, SqlDbType.VarChar),
                                new ZendeLiaSqlParam("@locName", newDVColumn.LocName, SqlDbType.VarChar),
                                new ZendeLiaSqlParam("@parName", newDVColumn.ParName, SqlDbType.VarChar));

                            DataTable existingFLP = SqlDb.ReadDataTable(sql, LPParams);
                            if (existingFLP != null && existingFLP.Rows.Count == 1)
                            {
                                if (!(existingFLP.Rows[0]["LowerLimit"] is DBNull) && new TypedData(existingFLP.Rows[0]["LowerLimit"]) != TypedData.Blank)
                                    newDVColumn.LowerLimit = (double)existingFLP.Rows[0]["LowerLimit"];
                                if (!(existingFLP.Rows[0]["UpperLimit"] is DBNull) && new TypedData(existingFLP.Rows[0]["UpperLimit"]) != TypedData.Blank)
                                    newDVColumn.UpperLimit = (double)existingFLP.Rows[0]["UpperLimit"];
                                if (!(existingFLP.Rows[0]["Protected"] is DBNull))
                                    newDVColumn.IsProtectedLP = (bool)existingFLP.Rows[0]["Protected"];
                            }

                            // The DataLock date is read from the facility's option table for every
                            // inserted item; there is no per-facility cache here.
                            newDVColumn.DataLockDate = new TypedDate(SqlDb.ReadString(string.Format("SELECT DataLock FROM {0}_Option", newDVColumn.FacDir)));
                            newDVColumn.LPSecType = dataLPUser.GetSecurityType(newDVColumn.FacDir, newDVColumn.LocName, newDVColumn.ParName);

                            // The table row goes in at Order minus one, which matches the 0-based
                            // row position, while the DVColumn is inserted at the 1-based Order.
                            newTable.Rows.InsertAt(newRow, tmpMenuItem.Name == "mnuInsertBefore" ? insertAt - 1 : insertAt);
                            _dvColumns.InsertColumn(newDVColumn, tmpMenuItem.Name == "mnuInsertBefore" ? insertAt : insertAt + 1);
                            insertAt++;
                        }

                        // The bound table is cleared and refilled from newTable while binding is
                        // suspended, so the grid sees the reordered rows in one step before the
                        // refresh.
                        grid.ZendeLia_SelectedBindingSource.SuspendBinding();
                        (grid.ZendeLia_SelectedBindingSource.DataSource as DataTable).Clear();
                        (grid.ZendeLia_SelectedBindingSource.DataSource as DataTable).Merge(newTable);
                        grid.ZendeLia_SelectedBindingSource.ResumeBinding();
                        grid.RefreshBegin(null, false);                       
                    }
                }
            }
        }

        #endregion
    }
}
