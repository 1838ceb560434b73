/*
 * Loads, checks, shows and stores Location:Parameter records for grid and pick-list screens built
 * on dataBaseClass. sqlContent joins a facility's locations to LP and to the user's security rows.
 * dt_Patch adds display columns and caches one security level per facility in defaultLPSecLevel,
 * which the selection handlers read. Edits pass through dt_ColumnChanging to be validated, then
 * dt_ColumnChanged to be written through UpdateItem, with RowPatchHourly turning EntryType or
 * UseAsType back into Hourly and HourlyType. Deletes go from a confirmation count through
 * placeholder bookkeeping to DeleteItem. CascadeDelete, Rename and MoveLocRenamePar update
 * dependent tables and charts in a fixed order, and static helpers query one Location:Parameter.
 */
using C1.Win.C1TrueDBGrid;
using DevExpress.XtraEditors;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using static ZendeLia.dataLocation;

namespace ZendeLia
        {
            /// <summary>
            /// LP = Location:Parameter Table
            /// </summary>
            public class dataLP : dataBaseClass
            {
                /// <summary>
                /// Fixed identifier with several uses. It is the TableName, the BaseName fallback
                /// and the default grid ID when the grid constructor gets no ID. It is also the
                /// menu-item Name that RightClick_GoTo matches in its case Name branch to open a
                /// Location:Parameter for editing.
                /// </summary>
                public const string Name = "LP";
                /// <summary>
                /// When non-empty, BaseName returns this value as it stands and skips the lookup by
                /// location type. Null or an empty string brings back the type-derived name.
                /// </summary>
                public string _BaseName; // allow name to be overwritten / changed
                /// <summary>
                /// Location type this instance works on, stored only by the three constructors
                /// after dataLocationEx.LocTypeSplit. It picks the BaseName, decides which columns
                /// grid_InitialLayout keeps, is handed to frmLPAdd and frmLPEdit, and seeds LocType
                /// on new rows.
                /// </summary>
                private dataLocation.LocType _LocType;
                /// <summary>
                /// Location filter for sqlContent. When non-empty, the query is restricted to this
                /// one location, and both the _ParName filter and the LPFilter condition are left
                /// out of the WHERE clause.
                /// </summary>
                private string _LocName;
                /// <summary>
                /// Parameter filter set by the second constructor. sqlContent applies it only when
                /// _LocName is empty and this value is not null; because it tests t2 after a LEFT
                /// OUTER JOIN, locations without this parameter drop out of the result.
                /// </summary>
                private string _ParName;
                public bool AllowNone; // allow <none> for location and/or parameter

                // Add Filter Option to display only Daily or Only Hourly Items  
                public LPEntryTypeFilter LPFilter = LPEntryTypeFilter.All;
                
                public bool IsNoneSelected = false;
                /// <summary>
                /// When true, sqlContent appends conditions that drop every location row whose LEFT
                /// OUTER JOIN found no LP row or found an empty ParName.
                /// </summary>
                public bool FilterEmptyLocs = false; // filter to only show LP's that contain parameters(no empty/null ones)
                public ArrayList Params; // for UI dispaly purposes only

                /// <summary>
                /// Values held in the ApplicationEntry column. sqlContent maps a null
                /// ApplicationEntry to 0 (None), grid_InitialLayout binds this enum to the column,
                /// and grid_FetchCellProperties clears the replacement label for None.
                /// </summary>
                public enum ApplicationEntry // Valid only if LocType = BioSite
                {
                    None = 0,
                    Sum = 1,
                    Average = 2,
                    Maximum = 3,
                    Minimum = 4
                }
                /// <summary>
                /// Stored values of LP.HourlyType for rows outside the UseAsType branch. dt_Patch
                /// shows them in EntryType shifted up by one so that 0 can stand for Daily, and
                /// RowPatchHourly shifts them back; for example Maximum (2) is shown as EntryType
                /// 3.
                /// </summary>
                public enum HourlyType
                {
                    None = 0,
                    Average = 1,
                    Maximum = 2,
                    Minimum = 3,
                    Sum = 4,
                    Count = 5
                }
                /// <summary>
                /// Chosen through LPFilter. sqlContent turns DailyOnly into a Hourly = 0 condition
                /// and HourlyOnly into Hourly = 1 plus an exclusion of location types 2 and 4,
                /// while All adds no condition.
                /// </summary>
                public enum LPEntryTypeFilter
                {
                    All = 0,            // All Items
                    DailyOnly = 1,      // Daily Only
                    HourlyOnly = 2      // Hourly Only
                }

                /// <summary>
                /// Values kept in the UseAsType display column. For BioSolid rows, RowPatchHourly
                /// stores them in HourlyType without any offset, unlike EntryType, and
                /// grid_InitialLayout lists every member of this enum in the column's value list.
                /// </summary>
                public enum UseAsType
                {
                    None = 0,
                    SameDay = 1,
                    MonthAvg = 2,
                    Next = 3,
                    Prev = 4,
                    Prev2Avg = 5,
                    Prev3Avg = 6,
                    Prev4Avg = 7
                }
                /// <summary>
                /// Default security level per facility name, filled in dt_Patch from the first
                /// loaded row of each facility and never cleared in this class. The selection
                /// handlers index it directly, so a selected row whose facility never passed
                /// through dt_Patch makes the lookup throw KeyNotFoundException.
                /// </summary>
                private Dictionary<string, LPSecurityType> defaultLPSecLevel = new Dictionary<string, LPSecurityType>();

                /// <summary>
                /// Backing field for AllowFacChange. It is recomputed as false whenever the grid ID
                /// equals the txt_SecurityLPs resource: in the constructors, and again in
                /// grid_InitialLayout after the ID is reassigned.
                /// </summary>
                bool _allowFacChange = true;

                /// <summary>
                /// Returns the explicit _BaseName when set, otherwise a short name per location
                /// type. For example a BioSite instance gives LPSite, and any type outside the four
                /// listed, such as All, falls back to Name.
                /// </summary>
                public override string BaseName
                {
                    get
                    {
                        if (!string.IsNullOrEmpty(_BaseName))
                        {
                            return _BaseName;
                        }

                        switch (_LocType)
                        {
                            case LocType.Location:
                                return "LPLoc";
                            case LocType.BioSolid:
                                return "LPBio";
                            case LocType.BioSite:
                                return "LPSite";
                            case LocType.PreSampPoint:
                                return "LPSamp";
                            default:
                                return Name;
                        }
                    }
                }

                /// <summary>
                /// The setter lets callers override the flag; the next grid_InitialLayout run
                /// recomputes it from the grid ID.
                /// </summary>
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

                public override string TableName
                {
                    get
                    {
                        return Name;
                    }
                }

                /// <summary>
                /// Key columns in the order callers pass key values: facility directory, location,
                /// parameter. The aliases match sqlContent, where t1 is the facility's Location
                /// table and t2 is LP.
                /// </summary>
                public override string[] TableKey
                {
                    get
                    {
                        return new string[] { "t2.FacDir", "t1.LocName", "t2.ParName" };
                    }
                }

                /// <summary>
                /// Hands out the split location type as the generic argument object. sqlContent and
                /// dt_Patch each accept an object and cast a LocType or int value back to
                /// dataLocation.LocType.
                /// </summary>
                public override Object Argument
                {
                    get
                    {
                        return _LocType;
                    }
                }
                
                /// <summary>
                /// Creates an instance without binding a grid of its own, with the location type
                /// defaulting to All before it is split. The fac-change flag is derived only when
                /// grid is already non-null at this point; otherwise it keeps its default of true.
                /// </summary>
                public dataLP(string strFacName, dataLocation.LocType LocType = dataLocation.LocType.All)
                {
                    FacName = strFacName;
                    _LocType = dataLocationEx.LocTypeSplit(LocType);

                    if (grid != null)
                    {
                        _allowFacChange = !grid.ZendeLia_ID.Equals(SharedResources.Properties.Resources.txt_SecurityLPs);
                    }
                }

                /// <summary>
                /// Same as the first constructor but fixes _ParName, so sqlContent restricts its
                /// query to that parameter across the facility's locations.
                /// </summary>
                public dataLP(string strFacName, string parName, dataLocation.LocType LocType)
                {
                    FacName = strFacName;
                    _ParName = parName;
                    _LocType = dataLocationEx.LocTypeSplit(LocType);

                    if (grid != null)
                    {
                        _allowFacChange = !grid.ZendeLia_ID.Equals(SharedResources.Properties.Resources.txt_SecurityLPs);
                    }
                }

                /// <summary>
                /// Binds this instance to a grid. The grid ID (Name when ID is null or empty) is
                /// set before the fac-change flag is derived from it, and the grid caption comes
                /// from Text. The location type is split and stored before InitGrid runs.
                /// </summary>
                public dataLP(string strFacName, ZendeLiaGrid theGrid, dataLocation.LocType LocType, string ID)
                {
                    FacName = strFacName;
                    grid = theGrid;
                    grid.ZendeLia_ID = string.IsNullOrEmpty(ID) ? Name : ID;
                    _allowFacChange = !grid.ZendeLia_ID.Equals(SharedResources.Properties.Resources.txt_SecurityLPs);
                    grid.Text = Text;
                    _LocType = dataLocationEx.LocTypeSplit(LocType);
                    InitGrid();
                }

                /// <summary>
                /// Navigator button for creating loading parameters. AddButton adds it only for
                /// PreSampPoint grids that have a navigator, and wires Loading_Click once.
                /// </summary>
                public ToolStripButton btnLoading = new ToolStripButton();

                /// <summary>
                /// Builds the SELECT for the grid, leaving {0} and {1} to be filled by
                /// dataFacility.FacilitySql. A LocType or int argument acts as a location-type
                /// filter. A string argument instead overrides the facility name, in which case the
                /// type filter is 0 and every location with a non-null type is returned.
                /// </summary>
                public override string sqlContent(object o)
                {
                    // A boxed int unboxes to the enum because LocType is int-based. Null, strings
                    // and any other object give 0, which the WHERE clause reads as no type filter.
                    dataLocation.LocType locType = (o != null && (o is dataLocation.LocType || o is int)) ? (dataLocation.LocType)o : 0;

                    // The HourlyOnly branch also drops location types 2 and 4, so only hourly rows
                    // of the remaining types are listed.
                    string sLPFilter = "";
                    if (this.LPFilter == LPEntryTypeFilter.DailyOnly)
                    {
                        sLPFilter = " AND t2.Hourly = 0";
                    }
                    else if (this.LPFilter == LPEntryTypeFilter.HourlyOnly)
                    {
                        sLPFilter = " AND t2.Hourly = 1 AND t1.LocType <> 2 AND t1.LocType <> 4";
                    }

                    // This local hides the FacName field for the rest of the method. A string
                    // argument redirects the query to that facility, while the _LocName, _ParName,
                    // LPFilter and FilterEmptyLocs settings still apply.
                    string FacName = (o is string) ? o as string : this.FacName;
                    // Database level null checks are to account for possible data corruption due to a bad merge, etc.
                    string Sql = "SELECT '{0}' AS FacDir, '{1}' AS FacName, t1.LocName, COALESCE(t1.Description, '') AS LocDesc, CAST(t1.LocType AS INTEGER) AS LocType, COALESCE(t2.ParName, '') AS ParName, t2.Description, " +
                        "COALESCE(t2.Units, '') AS Units, COALESCE(t2.ParDecimal, 0) AS ParDecimal, t2.Hourly, CAST(COALESCE(t2.Protected, 0) AS BIT) AS Protected, t2.Formula, " +
                        "COALESCE(t2.FormulaName, '') AS FormulaName, CAST(t2.HourlyType AS INTEGER) AS HourlyType, t2.LowerLimit, t2.UpperLimit, CASE WHEN t2.ApplicationEntry is null THEN 0 ELSE t2.ApplicationEntry END AS ApplicationEntry, t1.Detail, ";
                    // The SQL above uses COALESCE so that missing LP values show as empty text, 0
                    // decimals or ApplicationEntry 0. DP becomes a bit that is set when Sync has a
                    // matching row. Its SUBSTRING starts at character 5 and takes LENGTH minus 5
                    // characters, so a 10-character directory yields characters 5 through 9,
                    // dropping the first four and the last. The two providers differ only in
                    // LENGTH versus LEN.
                    switch (userVars.providerType)
                    {
                        case DBProviderType.Pervasive: Sql += "CAST((SELECT COUNT(*) FROM Sync WHERE FacShortDir = SUBSTRING('{0}', 5, LENGTH('{0}') - 5) AND LocName = t1.LocName AND ParName = t2.ParName) AS BIT) AS DP, "; break;
                        case DBProviderType.SqlServer: Sql += "CAST((SELECT COUNT(*) FROM Sync WHERE FacShortDir = SUBSTRING('{0}', 5, LEN('{0}') - 5) AND LocName = t1.LocName AND ParName = t2.ParName) AS BIT) AS DP, "; break;
                    }
                    // DDE is set when OpcDdeLinks has a row for the same directory, location and
                    // parameter. ~AssocData is a constant built from DateTime.MinValue that
                    // dt_Patch turns into the typed AssocData column. Security takes the user's
                    // LPSecurity level for this row, or else the low three bits (& 7, values 0 to
                    // 7) of the user's LPSetupDataDefault. The INNER JOIN on UserSecurity drops
                    // facilities where the current user has no security row.
                    Sql += "CAST((SELECT COUNT(*) FROM OpcDdeLinks WHERE FacDir = '{0}' AND LocName = t1.LocName AND ParName = t2.ParName) AS BIT) AS DDE, " +
                    "'" + DateTimeEx.ToYYYYMMDDHHMM(DateTime.MinValue) + "' AS \"~AssocData\", COALESCE(t4.\"Level\", t3.LPSetupDataDefault & 7)  AS \"Security\"" +
                    " FROM \"{0}Location\" AS t1 " +
                    "LEFT OUTER JOIN LP AS t2 ON t1.LocName = t2.LocName AND '{0}' = t2.FacDir " +
                    "INNER JOIN UserSecurity AS t3 ON '{0}' = t3.FacDir AND t3.UserName = '" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "' " +
                    "LEFT OUTER JOIN LPSecurity AS t4 ON t1.LocName = t4.LocName AND t2.ParName = t4.ParName AND '{0}' = t4.FacDir AND t4.UserName = '" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "' " +
                        "WHERE " +
                            ((int)locType == 0 ? "LocType IS NOT NULL" : locType == dataLocation.LocType.BioSolids ? "(LocType = 1 OR LocType = 2 OR LocType = 4)" : "LocType = " + ((int)locType).ToString()) +
                            (!string.IsNullOrEmpty(_LocName) ? " AND t1.LocName = '" + StringEx.SqlSafe(_LocName) + "'" : (_ParName != null ? " AND t2.ParName = '" + StringEx.SqlSafe(_ParName) + "'" : "") + sLPFilter);
                    // The WHERE built above means: no type filter for 0, types 1, 2 and 4 for
                    // BioSolids, or the exact type otherwise. A non-empty _LocName replaces both
                    // the _ParName filter and sLPFilter, because sLPFilter sits inside the else
                    // branch of that conditional. This condition is appended last and tests the
                    // raw t2.ParName, removing locations without an LP row.
                    if (FilterEmptyLocs) // show only objects that have a Location:Parameter Setup.
                    {
                        Sql += " AND t2.ParName IS NOT NULL AND t2.ParName <> ''";
                    }
                    // Hands the template, with its {0} and {1} placeholders including the
                    // "{0}Location" table name, and the possibly overridden facility name to
                    // dataFacility.FacilitySql, whose result is returned unchanged.
                    return dataFacility.FacilitySql(Sql, FacName, null);
                }

                /// <summary>
                /// Reshapes the loaded table before it is bound. Columns that later code writes are
                /// made writable, ParDecimal stops accepting null, and display columns are added.
                /// Each row then gets its EntryType, UseAsType, AssocData and Security values. The
                /// temporary ~AssocData column is removed before dataLocation.dt_patch_LocDetail
                /// expands the location Detail. A table with no columns is left as it is.
                /// </summary>
                public override void dt_Patch(DataTable dt, object o)
                {
                    if (dt.Columns.Count > 0)
                    {
                        // Unlocked so that this loop, RowPatchHourly, grid_ZendeLia_VerifyDataRow
                        // and later edits can assign these columns.
                        dt.Columns["FacName"].ReadOnly = false;
                        dt.Columns["LocType"].ReadOnly = false;
                        dt.Columns["HourlyType"].ReadOnly = false;
                        dt.Columns["DP"].ReadOnly = false;
                        dt.Columns["DDE"].ReadOnly = false;
                        // ParDecimal may no longer hold null. Clone copies this setting, so rows
                        // built later from a clone of this table, as in CopyValuesRow, must set it
                        // explicitly.
                        dt.Columns["ParDecimal"].AllowDBNull = false;
                        dt.Columns.Add("SiteDetail").MaxLength = 0; // MaxLength == 0 tells the grid to hide this column from the user.
                        // EntryType, UseAsType and AssocData are display columns filled row by row
                        // below. When EntryType or UseAsType changes, RowPatchHourly maps it back
                        // to Hourly and HourlyType.
                        dt.Columns.Add("EntryType", typeof(int));
                        dt.Columns.Add("UseAsType", typeof(int));
                        dt.Columns.Add("AssocData", typeof(TypedDateTime));
                        // LPUsage gets the largest MaxLength rather than 0, so the hide rule
                        // applied to SiteDetail does not apply to it, and grid_InitialLayout gives
                        // it a button that opens the usage report.
                        dt.Columns.Add("LPUsage").MaxLength = int.MaxValue;

                        foreach (DataRow row in dt.Rows)
                        {
                            // Only the first row seen for each facility name is cached, and later
                            // rows of the same facility leave the entry unchanged. That row's
                            // Security value may be its own LPSecurity level rather than the
                            // facility default, because the query coalesces the two.
                            if (!defaultLPSecLevel.ContainsKey(row["FacName"] as string))
                            {
                                defaultLPSecLevel.Add(row["FacName"] as string, (LPSecurityType)row["Security"]);
                            }

                            // A limit stored as TypedData.Blank is shown as an empty cell. The
                            // lower and upper limits are checked independently.
                            if (row["LowerLimit"].Equals(TypedData.Blank.Value))
                            {
                                row["LowerLimit"] = DBNull.Value;
                            }

                            if (row["UpperLimit"].Equals(TypedData.Blank.Value))
                            {
                                row["UpperLimit"] = DBNull.Value;
                            }

                            // Hourly rows not of type 2 show HourlyType + 1 in EntryType; for
                            // example HourlyType Sum (4) gives EntryType 5. A daily row, or any
                            // type-2 row, gets 0.
                            if ((int)row["LocType"] != 2 && row["Hourly"].Equals(true))
                            {
                                // add 1 b/c "Daily" has a value of 0
                                row["EntryType"] = (int)row["HourlyType"] + 1;
                            }
                            else
                            {
                                row["EntryType"] = 0; // display "Daily" if the LP is not hourly
                            }

                            // Hourly type-2 rows show HourlyType without offset in UseAsType, so
                            // UseAsType.MonthAvg (2) stays 2. Every other row gets 0 here.
                            if ((int)row["LocType"] == 2 && row["Hourly"].Equals(true))
                            {
                                row["UseAsType"] = (int)row["HourlyType"];
                            }
                            else
                            {
                                row["UseAsType"] = 0;
                            }

                            // AssocData is built from the constant ~AssocData text the query
                            // returns, so every row starts with the same value.
                            row["AssocData"] = new TypedDateTime(row["~AssocData"]);

                            // Security is null only when both the per-LP level and the user
                            // default were null. It is then filled from the facility's
                            // LPSetupDataDefault through dataUserSecurity.
                            if (row["Security"].Equals(DBNull.Value))
                            {
                                row["Security"] = (LPSecurityType)dataUserSecurity.GetSecurityType(row["FacDir"] as string, SecuritySection.LPSetupDataDefault);
                            }
                        }

                        // Removed only after the loop, because every row reads it above. From here
                        // on only AssocData carries the value.
                        dt.Columns.Remove("~AssocData");
                        // A null argument is passed on as location type 0. Any other argument is
                        // cast to LocType, so o must hold a LocType or an int here.
                        dataLocation.dt_patch_LocDetail(dt, (o == null ? 0 : (dataLocation.LocType)o), false);
                    }
                }

                /// <summary>
                /// Inverse of the mapping in dt_Patch. Location, BioSite and PreSampPoint rows
                /// derive Hourly and HourlyType from EntryType, subtracting the Daily offset of 1.
                /// BioSolid rows use UseAsType as HourlyType directly, and rows of any other type
                /// are left unchanged. Each column is assigned only when its value differs, so an
                /// unchanged value raises no column-change events for it.
                /// </summary>
                private void RowPatchHourly(DataRow Row)
                {
                    //Location:Parameter.HourlyType:  [None (0), Average (1) Maximum (2), Minimum (3), Sum (4) or Count (5)] (these are offset by 1)
                    //BioSite.ApplicationEntry:       [None (0), Sum (1), Avg (2), Max (3), or Min (4)] (these are not offset)
                    //BioSolids.HourlyType:           [None (0), A (1), ≤ 30 (2), N (3), P (4), (≤ 60 (5), ≤ 90 (6), ≤120 (7))] (these are not offset)
                    if ((dataLocation.LocType)Row["LocType"] == dataLocation.LocType.Location || (dataLocation.LocType)Row["LocType"] == dataLocation.LocType.BioSite || (dataLocation.LocType)Row["LocType"] == dataLocation.LocType.PreSampPoint)
                    {
                        // EntryType 0 means Daily. For example EntryType 4 gives Hourly true and
                        // HourlyType 3 (Minimum), while EntryType 0 gives Hourly false and
                        // HourlyType 0.
                        bool isHourly = !Row["EntryType"].Equals(0);

                        int hourlyType = isHourly ? (int)Row["EntryType"] - 1 : 0;

                        if (!isHourly.Equals(Row["Hourly"]))
                        {
                            Row["Hourly"] = isHourly;
                        }

                        if (!hourlyType.Equals(Row["HourlyType"]))
                        {
                            Row["HourlyType"] = hourlyType;
                        }
                    }

                    else if ((dataLocation.LocType)Row["LocType"] == dataLocation.LocType.BioSolid)
                    {
                        // DBNull.ToString() returns an empty string, so a null UseAsType counts as
                        // not hourly, as does 0. For example UseAsType 5 (Prev2Avg) gives Hourly
                        // true and HourlyType 5.
                        bool isHourly = !string.IsNullOrEmpty(Row["UseAsType"].ToString()) && (!Row["UseAsType"].Equals(0));

                        int hourlyType = isHourly ? (int)Row["UseAsType"] : 0;

                        if (!isHourly.Equals(Row["Hourly"]))
                        {
                            Row["Hourly"] = isHourly;
                        }

                        if (!hourlyType.Equals(Row["HourlyType"]))
                        {
                            Row["HourlyType"] = hourlyType;
                        }
                    }
                }

                /// <summary>
                /// Rebuilds frm.dtSelect, the list of location and parameter combinations a
                /// multi-edit form applies. The side already chosen is read from the old dtSelect
                /// and de-duplicated, and each distinct entry is paired with every row in rows, or
                /// with LPInfo when rows is null. With fromLocName true the new side is a location
                /// and the kept entries are parameters; false swaps the roles. For example kept
                /// parameters P1 and P2 with picked locations L1 and L2 give (L1,P1), (L2,P1),
                /// (L1,P2), (L2,P2).
                /// </summary>
                private void dt_CopyValues(C1TrueDBGrid g, MultiEdit frm, object[] LPInfo, bool fromLocName, DataRow[] rows)
                {
                    DataTable dtTemp = ((DataTable)grid.ZendeLia_BindingSource.DataSource).Clone();
                    // The clone keeps the bound table's column settings, including the non-null
                    // ParDecimal set in dt_Patch, and is trimmed to the ten columns that
                    // CopyValuesRow writes.
                    dtTemp.RemoveColumnsExcept(new List<string> { "LocName", "LocDesc", "ParName", "Description", "Units", "ParDecimal", "Formula", "FormulaName", "LowerLimit", "UpperLimit" }.ToArray());
                    List<object[]> items = new List<object[]>();
                    DataRow newRow;

                    if (frm.dtSelect != null)
                    {
                        foreach (DataRow row in frm.dtSelect.Rows)
                        {
                            if (fromLocName)
                            {
                                // An entry counts as a duplicate when its ParName followed by its
                                // Description equals a kept pair concatenated the same way. A null
                                // Description adds nothing to that key.
                                if (!items.Any(i => string.Concat(i[0], i[1]) == (row["ParName"] as string) + row["Description"]?.ToString()))
                                {
                                    // Eight-element layout read by index in CopyValuesRow:
                                    // ParName, Description, Units, ParDecimal, Formula,
                                    // FormulaName, LowerLimit, UpperLimit.
                                    items.Add(new object[] { row["ParName"], row["Description"], row["Units"], row["ParDecimal"], row["Formula"], row["FormulaName"], row["LowerLimit"], row["UpperLimit"] });
                                }
                            }
                            else
                            {
                                if (!items.Any(i => string.Concat(i[0], i[1]) == (row["LocName"] as string) + row["LocDesc"]?.ToString()))
                                {
                                    // Six-element layout for the location side: LocName, LocDesc,
                                    // Formula, FormulaName, LowerLimit, UpperLimit. These match
                                    // the indexes used in the parameter-fixed branch of
                                    // CopyValuesRow.
                                    items.Add(new object[] { row["LocName"], row["LocDesc"], row["Formula"], row["FormulaName"], row["LowerLimit"], row["UpperLimit"] });
                                }
                            }
                        }
                    }

                    // The outer loop runs over the kept entries and the inner loop over the picked
                    // rows, which fixes the order of the generated combinations.
                    if (items.Count() > 0)
                    {
                        foreach (object[] item in items)
                        {
                            if (rows != null)
                            {
                                // add location to selected records
                                foreach (DataRow row in rows)
                                {
                                    newRow = CopyValuesRow(dtTemp, row, item, fromLocName);

                                    dtTemp.Rows.Add(newRow);
                                }
                            }
                            else
                            {
                                newRow = CopyValuesRow(dtTemp, LPInfo, item, fromLocName);

                                dtTemp.Rows.Add(newRow);
                            }
                        }
                    }
                    else
                    {
                        // Without a previous selection, or when dtSelect was null, the new rows
                        // hold only the newly chosen side, and the other side stays empty.
                        if (rows != null)
                        {
                            //First record was 'None'
                            foreach (DataRow row in rows)
                            {
                                newRow = CopyValuesRow(dtTemp, row, null, fromLocName);
                                dtTemp.Rows.Add(newRow);
                            }
                        }
                        else
                        {
                            newRow = CopyValuesRow(dtTemp, LPInfo, null, fromLocName);

                            dtTemp.Rows.Add(newRow);
                        }
                    }

                    // The form's previous dtSelect is discarded, so each call leaves a freshly
                    // built combination set.
                    frm.dtSelect = dtTemp;
                }

                /// <summary>
                /// Reads the fixed side from a picked row and forwards it to the object[] overload.
                /// For fromLocName true that is LocName and LocDesc, otherwise ParName,
                /// Description, Units and ParDecimal. The row must carry those column names, which
                /// is why the location picker's result has its Description column renamed to
                /// LocDesc before it arrives here.
                /// </summary>
                private DataRow CopyValuesRow(DataTable dt, DataRow row, object[] str, bool fromLocName)
                {
                    DataRow NewRow;
                    object[] obj;
                    if (fromLocName)
                    {
                        obj = new object[] { row["LocName"], row["LocDesc"] };
                        NewRow = CopyValuesRow(dt, obj, str, fromLocName);
                    }
                    else
                    {
                        obj = new object[] { row["ParName"], row["Description"], row["Units"], row["ParDecimal"] };
                        NewRow = CopyValuesRow(dt, obj, str, fromLocName);
                    }

                    return NewRow;
                }

                /// <summary>
                /// Creates a row of dt but does not add it; the caller does that. The fixed side
                /// comes from LPInfo. When str is given and is not all DBNull, the other side comes
                /// from str, using the layouts built in dt_CopyValues. A null or all-DBNull str
                /// leaves the other side empty.
                /// </summary>
                private DataRow CopyValuesRow(DataTable dt, object[] LPInfo, object[] str, bool fromLocName)
                {
                    // if we are reseting the set we need to create a new row
                    DataRow NewRow = dt.NewRow();
                    if (fromLocName)
                    {
                        NewRow["LocName"] = LPInfo[0];
                        NewRow["LocDesc"] = LPInfo[1];
                        // Set before the optional copy because the cloned table rejects null in
                        // ParDecimal. A picked parameter's value in str[3] then overwrites it.
                        NewRow["ParDecimal"] = 0;
                        if (null != str)
                        {
                            // if str is null means we are reseting values
                            // if it is a DBNull it means the selected item has a null value in the database
                            if (str.All(item => item is DBNull) == false)
                            {
                                NewRow["ParName"] = str[0];
                                NewRow["Description"] = str[1];
                                NewRow["Units"] = str[2];
                                NewRow["ParDecimal"] = str[3];
                                NewRow["Formula"] = str[4];
                                NewRow["FormulaName"] = str[5];
                                NewRow["LowerLimit"] = str[6];
                                NewRow["UpperLimit"] = str[7];
                            }
                        }
                    }
                    else
                    {
                        // In this branch the parameter side supplies ParDecimal itself, so no
                        // default is needed.
                        NewRow["ParName"] = LPInfo[0];
                        NewRow["Description"] = LPInfo[1];
                        NewRow["Units"] = LPInfo[2];
                        NewRow["ParDecimal"] = LPInfo[3];
                        if (null != str)
                        {
                            // if str is null means we are reseting values
                            // if it is a DBNull it means the selected item has a null value in the database
                            if (str.All(item => item is DBNull) == false)
                            {
                                NewRow["LocName"] = str[0];
                                NewRow["LocDesc"] = str[1];
                                NewRow["Formula"] = str[2];
                                NewRow["FormulaName"] = str[3];
                                NewRow["LowerLimit"] = str[4];
                                NewRow["UpperLimit"] = str[5];
                            }
                        }
                    }
                    return NewRow;
                }

                /// <summary>
                /// Validates or rewrites a proposed value before it reaches the row, skipping
                /// detached rows that are still being composed. A refusal goes through
                /// e.RejectChanging, which dt_ColumnChanged checks first, so a refused value is
                /// never written. Afterwards, when the sender is a grid on a MultiEdit form and the
                /// change was neither refused nor made while the form reports ButtonEvent, LocName
                /// and LocDesc changes are spread into the form's combination table.
                /// </summary>
                public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
                {
                    if (e.Row.RowState != DataRowState.Detached)
                    {
                        e.AsPossibleNull();
                        string col;
                        switch (e.Column.ColumnName)
                        {
                            // These display columns feed Hourly and HourlyType, so an empty value
                            // is refused rather than being read as some type.
                            case "EntryType":
                            case "UseAsType":
                                if (e.IsNullOrEmpty())
                                {
                                    e.RejectChanging();
                                }
                                break;
                            case "LocName":
                                // Location names longer than the column's MaxLength are refused,
                                // not cut.
                                if (e.ProposedValue.ToString().Length > e.Column.MaxLength)
                                {
                                    e.RejectChanging();
                                }
                                break;
                            case "FacName":
                                // In this branch and the ParName branch the sender is cast to
                                // C1TrueDBGrid and its form to MultiEdit without a check, so it
                                // must be hosted that way. The database lookup is skipped when
                                // dtSelect already has a column of this name.
                                if (!e.IsNullOrEmpty())
                                {
                                    var frm = (MultiEdit)((C1TrueDBGrid)sender).FindForm();
                                    if (frm.dtSelect == null || !frm.dtSelect.Columns.Contains(e.Column.ColumnName)) // do it quickly
                                    {
                                        dataFacility df = new dataFacility(e.Row["FacName"] as string);
                                        // When dataFacility finds the facility, the proposed text
                                        // is replaced by the stored FacName if the two differ. An
                                        // unknown facility makes the value null through e.AsNull
                                        // instead of refusing the change.
                                        var existingRow = df.FindExistingItem(e.Row["FacName"] as string, new object[] { e.ProposedValue }, true);
                                        if (existingRow != null)
                                        {
                                            if (!((string)existingRow["FacName"]).Equals(e.ProposedValue))
                                            {
                                                e.ProposedValue = existingRow["FacName"];
                                            }
                                        }
                                        else
                                        {
                                            e.AsNull();
                                        }
                                    }
                                }

                                // FacDir is always derived again from the proposed FacName, and
                                // falls back to "" so that later queries never receive a null
                                // directory.
                                e.Row["FacDir"] = dataFacility.FacilityDir(e.ProposedValue as string) ?? ""; // this is to make sure we don't pass in a null FacDir
                                break;
                            // A leading ~ marks an internal formula. It is removed so dataFormula
                            // searches by the bare name among internal formulas, then put back;
                            // for example ~AVG is looked up as AVG and stays ~AVG when found. When
                            // no match exists, dataFormula.GetSelectedItem is asked for a choice.
                            // A chosen internal formula gets the ~ prefix, and no choice refuses
                            // the change.
                            case "FormulaName":
                                if (!e.IsNullOrEmpty())
                                {
                                    bool internalFormula = e.ProposedValue.ToString().StartsWith("~");
                                    dataFormula.IncludeFormulaType type = dataFormula.IncludeFormulaType.None;
                                    if (internalFormula)
                                    {
                                        // remove ~
                                        e.ProposedValue = e.ProposedValue.ToString().Remove(0, 1);
                                        type = dataFormula.IncludeFormulaType.InternalFormulas;
                                    }
                                    var existingRow = new dataFormula(e.Row["FacName"] as string, type).FindExistingItem(e.Row["FacName"] as string, new object[] { e.ProposedValue }, false);
                                    if (internalFormula)
                                    {
                                        e.ProposedValue = "~" + e.ProposedValue;
                                    }
                                    DataRow selectedItem = null;
                                    if (existingRow == null)
                                    {
                                        selectedItem = new dataFormula(e.Row["FacName"] as string, type).GetSelectedItem(null, null);

                                    }
                                    if (selectedItem != null)
                                    {
                                        if (Convert.ToBoolean(selectedItem["InternalFormula"]))
                                        {
                                            e.ProposedValue = "~" + selectedItem["FormulaName"]?.ToString();
                                        }
                                        else
                                        {
                                            e.ProposedValue = selectedItem["FormulaName"];
                                        }
                                    }
                                    else if (existingRow == null)
                                    {
                                        e.RejectChanging();
                                    }
                                }
                                break;
                            // Same lookup pattern as FacName, but with dataParameter. An unknown
                            // parameter name refuses the change instead of making it null.
                            case "ParName":
                                if (!e.IsNullOrEmpty())
                                {
                                    var frm = (MultiEdit)((C1TrueDBGrid)sender).FindForm();
                                    if (frm.dtSelect == null || !frm.dtSelect.Columns.Contains(e.Column.ColumnName)) // do it quickly
                                    {
                                        dataParameter ds = new dataParameter(e.Row["FacName"] as string);
                                        var existingRow = ds.FindExistingItem(e.Row["FacName"] as string, new object[] { e.ProposedValue }, true);
                                        if (existingRow != null)
                                        {
                                            if (!((string)existingRow["ParName"]).Equals(e.ProposedValue))
                                            {
                                                e.ProposedValue = existingRow["ParName"];
                                            }
                                        }
                                        else
                                        {
                                            e.RejectChanging();
                                        }
                                    }
                                }
                                break;
                            // Only int values are checked. A value outside 0 to 10 keeps the row's
                            // current ParDecimal, or becomes the nearest bound when there is no
                            // current value. For example a proposed 12 stays 3 when the current
                            // value is 3, and becomes 10 when there is none; -1 with no current
                            // value becomes 0.
                            case "ParDecimal":
                                if (e.ProposedValue is int)
                                {
                                    int decimalPlaces = (int)e.ProposedValue;
                                    if (decimalPlaces < 0)
                                    {
                                        if (!(e.Row["ParDecimal"] is DBNull))
                                        {
                                            e.ProposedValue = e.Row["ParDecimal"];
                                        }
                                        else
                                        {
                                            e.ProposedValue = 0;
                                        }
                                    }
                                    else if (decimalPlaces > 10)
                                    {
                                        if (!(e.Row["ParDecimal"] is DBNull))
                                        {
                                            e.ProposedValue = e.Row["ParDecimal"];
                                        }
                                        else
                                        {
                                            e.ProposedValue = 10;
                                        }
                                    }
                                }
                                break;
                        }

                        if (sender is C1TrueDBGrid) // must be the multiEdit frm
                        {
                            C1TrueDBGrid g = (C1TrueDBGrid)sender;
                            MultiEdit frm = (MultiEdit)g.FindForm();
                            // While the form reports ButtonEvent the value is being filled in by
                            // code. Such values, and refused ones, do not rebuild the combination
                            // table.
                            if (!e.IsRejectChanging() && !frm.ButtonEvent) // passed validation test, and we are not doing this to populate a value
                            {
                                col = e.Column.ColumnName;
                                switch (col)
                                {
                                    // A new location is paired with the parameters already in
                                    // dtSelect through dt_CopyValues, using the grid's current
                                    // LocDesc. An empty LocDesc is then unmarked in frm.bMulti.
                                    case "LocName":
                                        // do this non-modal
                                        dt_CopyValues(g, frm, new object[] { e.ProposedValue, g.Columns["LocDesc"].Value }, true, null);
                                        if (g.Columns["LocDesc"].Text == "")
                                        {
                                            // lets not mark it as "MODIFIED"                        
                                            frm.bMulti[g.Columns.IndexOf(g.Columns["LocDesc"])] = false;
                                        }
                                        break;
                                    // A new location description is copied into every combination
                                    // row. When nothing is selected yet, a one-row dtSelect is
                                    // created from the grid's current location and parameter cells
                                    // instead.
                                    case "LocDesc":
                                        if (frm.dtSelect != null)
                                        {
                                            foreach (DataRow r in frm.dtSelect.Rows)
                                            {
                                                r["LocDesc"] = e.ProposedValue as string;
                                            }
                                        }
                                        else
                                        {
                                            DataTable dtTemp = ((DataTable)grid.ZendeLia_BindingSource.DataSource).Clone();
                                            dtTemp.RemoveColumnsExcept(new List<string> { "LocName", "LocDesc", "ParName", "Description" }.ToArray());

                                            dtTemp.Rows.Add(dtTemp.NewRow());
                                            dtTemp.Rows[dtTemp.Rows.Count - 1]["LocName"] = g.Columns["LocName"].Value as string;
                                            dtTemp.Rows[dtTemp.Rows.Count - 1]["LocDesc"] = e.ProposedValue as string;
                                            dtTemp.Rows[dtTemp.Rows.Count - 1]["ParName"] = g.Columns["ParName"].Value as string;
                                            dtTemp.Rows[dtTemp.Rows.Count - 1]["Description"] = g.Columns["Description"].Value as string;

                                            frm.dtSelect = dtTemp; // ok we created a department if none was selected
                                        }
                                        break;
                                }

                            }
                        }
                    }
                }

                /// <summary>
                /// Writes an accepted change and then commits or rolls back the row. Changes
                /// refused in dt_ColumnChanging, and detached rows, are not written. Hourly,
                /// HourlyType and Formula values assigned during this handling are column changes
                /// themselves; when they come back through this handler, the default branch writes
                /// them with UpdateItem.
                /// </summary>
                public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
                {
                    // if the change was already rejected we don't want to update the database
                    if (e.IsRejectChanging()) return;

                    if (e.Row.RowState != DataRowState.Detached)
                    {
                        switch (e.Column.ColumnName)
                        {
                            // FacDir is derived from FacName in dt_ColumnChanging, so here it is
                            // only committed locally and not sent to the database.
                            case "FacDir":
                                e.Row.AcceptChanges();
                                break;
                            // The display columns are not stored themselves. RowPatchHourly
                            // assigns the stored Hourly and HourlyType columns, and the row is
                            // then committed.
                            case "EntryType":
                            case "UseAsType":
                                RowPatchHourly(e.Row);
                                e.Row.AcceptChanges();
                                break;
                            // Location detail fields belong to the location rather than to LP.
                            // dataLocation.ObjectFromStructure turns the row into the location's
                            // detail object, and UpdateItem stores it under Detail. A failure
                            // rolls the whole row back.
                            case "SiteOwner":
                            case "LocGroup":
                            case "SiteType":
                            case "SiteArea":
                            case "BioType":
                            case "BioMRUSiteApplyType":
                            case "BioMRUApplyType":
                            case "BioMRUPerTrip":
                            case "PreIndustry":
                                if (UpdateItem(e.Row["FacName"] as string, e, new dataLocation(null, 0).ObjectFromStructure(e.Row), "Detail"))
                                {
                                    e.Row.AcceptChanges();
                                }
                                else
                                {
                                    e.Row.RejectChanges();
                                }
                                break;
                            // Keeps the Formula flag in line with FormulaName: a non-empty name
                            // sets it true and an empty one false. FormulaName itself is then
                            // written by the default branch.
                            case "FormulaName":
                                bool formula = (!string.IsNullOrEmpty(e.Row["FormulaName"] as string));
                                if (!formula.Equals(e.Row["Formula"]))
                                {
                                    e.Row["Formula"] = formula;
                                }
                                // and now allow it to continue to disk
                                goto default;
                            default:
                                // Columns whose names start with ~ are local only and are
                                // committed without a database write. Every other column goes to
                                // the database through UpdateItem, and a failed write rolls the
                                // row back.
                                if (e.Column.ColumnName.StartsWith("~") || UpdateItem(e.Row["FacName"] as string, e))
                                {
                                    e.Row.AcceptChanges();
                                }
                                else
                                {
                                    // reject the changes on the grid row (so the user sees the problem, and doesn't get confused when the value
                                    // reverts back to the previous value on all subsequent edits of the grid).
                                    e.Row.RejectChanges(); // it stays detached on a form that is created
                                }
                                break; // and we have a changed row
                        }
                    }
                }

                /// <summary>
                /// Deletes the LP record of a row the grid removes. Association mode, detached rows
                /// and the placeholder rows flagged by grid_ZendeLia_BeforeReselect are skipped. A
                /// failed DeleteItem only shows the database error message.
                /// </summary>
                public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
                {
                    if (Association == false && e.Row.RowState != DataRowState.Detached)
                    {
                        // Placeholder rows for locations without parameters are tagged
                        // "RejectDeleting" by grid_ZendeLia_BeforeReselect. Removing them from the
                        // grid must not delete anything in the database.
                        if (e.Row.HasErrors && e.Row.RowError.Equals("RejectDeleting"))
                        {
                            return;
                        }
                        if (!DeleteItem((string)e.Row["FacName"], e.Row))
                        {
                            ErrorHandler.Show(SharedResources.Properties.Resources.err_Database);
                        }
                    }
                }

                /// <summary>
                /// Removes the records tied to one location and parameter in a fixed order.
                /// Sampling multi and MPar rows go before the SamplingPar rows they reference; then
                /// interface links are blanked, not deleted; then come data, notes, the LP row,
                /// security, data view columns, limits, nitrogen references and chart series. Each
                /// step is chained with &amp;&amp;, so after the first failure the remaining
                /// statements, including later chart saves, are skipped. A row without a facility
                /// name returns true with nothing done.
                /// </summary>
                public override bool CascadeDelete(string strNameOrDirectory, DataRow Row)
                {
                    bool success = true;

                    // Kludge: b/c we are using a long-running derived transaction for all calls in this maintenance interface,
                    //         errors that return operational status (such as  FK violations) are causing the transaction to complete
                    //         and a new on to be started,  This is messing up the catalog service and it almost seems 'Phantom'.  Spinning
                    //         up a new connection in each method is a quick 'solution'.
                    using (Sql useSql = new Sql())
                    {
                        if (useSql != null && useSql.ConnectionOpen)
                        {
                            string sFacilityName = Row["FacName"] as string;
                            if (!string.IsNullOrEmpty(sFacilityName))
                            {
                                // The directory is resolved through the same connection and
                                // written back into the row, so @facDir and the per-facility table
                                // names use it. The local named FacName holds a directory from
                                // here on.
                                string FacName = dataFacility.FacilityDir(sFacilityName, useSql);
                                Row["FacDir"] = FacName;
                                string locName = Row["LocName"] as string;
                                string parName = Row["ParName"] as string;
                                // These four parameters are shared by every statement in the
                                // cascade below.
                                SqlParams parms = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", Row["FacDir"]),
                                                                                        new ZendeLiaSqlParam("@facName", Row["FacName"]),
                                                                                        new ZendeLiaSqlParam("@locName", locName),
                                                                                        new ZendeLiaSqlParam("@parName", parName) });
                                // SAMPLING MULTI
                                // Remove the sampling multi entries associated to the sampling points
                                string sql = "DELETE FROM t1 FROM SamplingMulti AS t1 " +
                                                "INNER JOIN SamplingPar AS t2 ON t1.IDRef = t2.ID " +
                                                "INNER JOIN SamplingLoc AS t3 ON t2.IDRef = t3.ID " +
                                                "WHERE t3.FacDir = @facDir AND t3.LocName = @locName AND t2.ParName = @parName";
                                success = success && useSql.Execute(sql, parms);
                                // SAMPLING MPAR
                                // Remove the sampling par mpar entries associated to the sampling points
                                sql = "DELETE FROM t1 FROM SamplingMPar AS t1 " +
                                        "INNER JOIN SamplingPar AS t2 ON t1.IDRef = t2.ID " +
                                        "INNER JOIN SamplingLoc AS t3 ON t2.IDRef = t3.ID " +
                                        "WHERE t3.FacDir = @facDir AND t3.LocName = @locName AND t2.ParName = @parName";
                                success = success && useSql.Execute(sql, parms);
                                // SAMPLING PAR
                                // Remove the sampling par entries associated to the sampling points
                                sql = "DELETE FROM t1 FROM SamplingPar AS t1 " +
                                        "INNER JOIN SamplingLoc AS t2 ON t1.IDRef = t2.ID " +
                                        "WHERE t2.FacDir = @facDir AND t2.LocName = @locName AND t1.ParName = @parName";
                                success = success && useSql.Execute(sql, parms);
                                // INTERFACE - We cannot remove it because there is a unique constraint composed of the location and parameter names
                                // therefore we just set the values to blank.
                                sql = "UPDATE Interface SET LocName = '', ParName = '' WHERE FacName = @facName AND LocName = @locName AND ParName = @parName";
                                success = success && useSql.Execute(sql, parms);
                                // *_DATA
                                sql = string.Format("DELETE FROM \"{0}_Data\" WHERE LocName = @locName AND ParName = @parName", FacName);
                                // Per-facility tables are named from the directory; for example a
                                // directory X gives the table "X_Data". The PreLimit, SiteLimit
                                // and Nitrogen tables below are named the same way.
                                success = success && useSql.Execute(sql, parms);
                                // *_DATANOTES
                                sql = "DELETE FROM DataNotes WHERE LocName = @locName AND ParName = @parName AND FacDir = @facDir";
                                success = success && useSql.Execute(sql, parms);
                                // LP
                                sql = "DELETE FROM LP WHERE LocName = @locName AND ParName = @parName AND FacDir = @facDir";
                                success = success && useSql.Execute(sql, parms);
                                // LPSECURITY
                                sql = "DELETE FROM LPSecurity WHERE LocName = @locName AND ParName = @parName AND FacDir = @facDir";
                                success = success && useSql.Execute(sql, parms);
                                // DATAVIEWCOLUMN
                                sql = "DELETE FROM DataViewColumn WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                                success = success && useSql.Execute(sql, parms);
                                // *_PRELIMIT
                                // Due to cascading deletes this will remove all limit corresponding fields
                                sql = string.Format("DELETE FROM \"{0}_PreLimit\" WHERE LocName = @locName AND ParName = @parName", FacName);
                                success = success && useSql.Execute(sql, parms);
                                // *_SITELIMIT
                                sql = string.Format("DELETE FROM \"{0}_SiteLimit\" WHERE LocName = @locName AND ParName = @parName", FacName);
                                success = success && useSql.Execute(sql, parms);
                                // *_NITROGEN
                                sql = string.Format("UPDATE \"{0}_Nitrogen\" SET {{0}} = '' WHERE LocName = @locName AND {{0}} = @parName", FacName);
                                string values = "AmmoniaNitro_ParName,TKNAdd_ParName,Nitrate_ParName,Nitrite_ParName,Add_ParName,TKN_ParName,Ammonia_ParName";
                                string[] fields = values.Split(',');
                                foreach (string f in fields)
                                {
                                    success = success && useSql.Execute(string.Format(sql, f), parms);
                                }

                                // CHARTS
                                foreach (DataRow rowChart in useSql.ReadDataTable("SELECT ChartID FROM Charts").Rows)
                                {
                                    // Every chart is loaded without UI and rebuilt with only the
                                    // series that do not match this directory, location and
                                    // parameter, compared without case. It is saved back even when
                                    // it had no matching series, as long as success still holds.
                                    using (ZendeLiaChart theChart = new ZendeLiaChart((int)rowChart["ChartID"])) // load chart
                                    {
                                        theChart.NoUI = true; // no UI
                                        theChart.CreateControl();
                                        // Do not used theChart.RemoveAll() it is a lot more expensive as it needs to read back out because of the secondary axis
                                        List<ZendeLiaSeries> chartSeries = new List<ZendeLiaSeries>(); // series to keep
                                        foreach (ZendeLiaSeries srs in theChart.Series)
                                        {
                                            if (!srs.FacDir.EqualsNoCase(FacName) || !srs.LocName.EqualsNoCase(locName) || !srs.ParName.EqualsNoCase(parName))
                                            {
                                                chartSeries.Add(srs);
                                            }
                                        }
                                        theChart.Series.Clear();
                                        foreach (ZendeLiaSeries series in chartSeries)
                                        {
                                            theChart.Series.Add(series);
                                        }

                                        success = success && theChart.SaveChart();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A connection that could not be opened reports failure without
                            // running any statement.
                            success = false;
                        }
                    }
                    return success;
                }

                /// <summary>
                /// Syncs Hourly and HourlyType from the EntryType or UseAsType display columns
                /// before the base class inserts the row, so a new row is stored with the hourly
                /// setting the user chose.
                /// </summary>
                public override bool AddItem(string strNameOrDirectory, DataRow Row, object o, string oName)
                {
                    RowPatchHourly(Row);

                    return base.AddItem(strNameOrDirectory, Row, o, oName);
                }

                /// <summary>
                /// Configures the bound grid once its columns exist. The help keyword comes from
                /// the runtime type name, the grid ID gets a Pkl prefix inside a pick list, and the
                /// fac-change flag is recomputed from that ID. Internal columns and columns that do
                /// not fit _LocType are hidden, key columns are locked, and buttons and value lists
                /// are set up. The saved layout is loaded last, after all defaults, and
                /// PreSampPoint grids with a navigator also get the loading button.
                /// </summary>
                public override void grid_InitialLayout()
                {
                    if (grid.FindForm() is ZendeLiaForm)
                    {
                        ((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, string.Format("{0}.htm", GetType().Name));
                    }

                    grid.ZendeLia_ID = (dlgPickList == null ? BaseName : "Pkl" + BaseName);
                    _allowFacChange = !grid.ZendeLia_ID.Equals(SharedResources.Properties.Resources.txt_SecurityLPs);

                    if (grid.Columns.Count > 0)
                    {
                        grid.Splits[0].DisplayColumns.Remove("FacDir");
                        grid.Splits[0].DisplayColumns.Remove("HourlyType");
                        grid.Splits[0].DisplayColumns.Remove("Hourly");
                        grid.Splits[0].DisplayColumns.Remove("Formula"); // this formats the formulaName column
                        // ColumnInLocType returns true for every column when _LocType is 0. A grid
                        // over all location types therefore keeps all five type-specific columns,
                        // and grid_FetchCellProperties locks the cells row by row instead.
                        if (!ColumnInLocType("LocGroup", _LocType))
                        {
                            grid.Splits[0].DisplayColumns.Remove("LocGroup");
                        }
                        if (!ColumnInLocType("UseAsType", _LocType))
                        {
                            grid.Splits[0].DisplayColumns.Remove("UseAsType");
                        }
                        if (!ColumnInLocType("ApplicationEntry", _LocType))
                        {
                            grid.Splits[0].DisplayColumns.Remove("ApplicationEntry");
                        }
                        if (!ColumnInLocType("EntryType", _LocType))
                        {
                            grid.Splits[0].DisplayColumns.Remove("EntryType");
                        }
                        if (!ColumnInLocType("SiteDetail", _LocType))
                        {
                            grid.Splits[0].DisplayColumns.Remove("SiteDetail");
                        }

                        // Key and computed columns are locked against direct typing, and OwnerDraw
                        // columns are painted by the grid's own drawing code.
                        grid.Splits[0].DisplayColumns["FacName"].Locked = true;
                        grid.Splits[0].DisplayColumns["FacName"].OwnerDraw = true;
                        grid.Splits[0].DisplayColumns["LocName"].Locked = true;
                        grid.Splits[0].DisplayColumns["LocName"].OwnerDraw = true;
                        grid.Splits[0].DisplayColumns["LocDesc"].Locked = true;
                        grid.Splits[0].DisplayColumns["ParName"].Locked = true;
                        grid.Splits[0].DisplayColumns["ParName"].OwnerDraw = true;
                        grid.Splits[0].DisplayColumns["LocType"].Locked = true;
                        grid.Splits[0].DisplayColumns["FormulaName"].Button = true;
                        grid.Splits[0].DisplayColumns["FormulaName"].OwnerDraw = true;

                        // AssocData, LPUsage and SiteDetail act as buttons.
                        // grid_ZendeLia_OnButtonClick opens the associations view, the usage
                        // report or the site detail dialog for the current row.
                        grid.Splits[0].DisplayColumns["AssocData"].Locked = true;
                        grid.Splits[0].DisplayColumns["AssocData"].Button = true;
                        grid.Splits[0].DisplayColumns["AssocData"].OwnerDraw = true;
                        grid.Splits[0].DisplayColumns["AssocData"].Style.HorizontalAlignment = AlignHorzEnum.Center;

                        //Additions for the LP Usage 
                        grid.Splits[0].DisplayColumns["LPUsage"].Locked = true;
                        grid.Splits[0].DisplayColumns["LPUsage"].Button = true;
                        grid.Splits[0].DisplayColumns["LPUsage"].OwnerDraw = true;
                        grid.Splits[0].DisplayColumns["LPUsage"].Style.HorizontalAlignment = AlignHorzEnum.Center;
                        grid.Splits[0].DisplayColumns["DP"].Locked = true;
                        grid.Splits[0].DisplayColumns["DDE"].Locked = true;
                        grid.Splits[0].DisplayColumns["Security"].Locked = true;
                        // Units gets a click-to-drop-down button; grid_ZendeLia_OnButtonClick
                        // fills the drop-down from the dataPar_Units resource.
                        grid.Splits[0].DisplayColumns["Units"].Button = true;
                        grid.Splits[0].DisplayColumns["Units"].OwnerDraw = true;
                        //DropDown Combo like the old tables
                        grid.SetButtonType("Units", ZendeLiaGrid.ButtonType.ButtonClickDropDown);
                        // SiteDetail may already have been removed from the display columns above,
                        // so it is configured only when still present. The same guard appears for
                        // the other type-specific columns below.
                        if (grid.Splits[0].DisplayColumns.DisplayColumnFromDataColumnDataField("SiteDetail") != null)
                        {
                            grid.Splits[0].DisplayColumns["SiteDetail"].Locked = true;
                            grid.Splits[0].DisplayColumns["SiteDetail"].FilterButton = false;
                            grid.Splits[0].DisplayColumns["SiteDetail"].Button = true;
                            grid.Splits[0].DisplayColumns["SiteDetail"].Style.HorizontalAlignment = AlignHorzEnum.Center;
                            grid.Splits[0].DisplayColumns["SiteDetail"].OwnerDraw = true;
                        }

                        // The reselect handler does the placeholder bookkeeping for deletions. The
                        // SelectionEdit2 handler is removed before it is added, so repeated layout
                        // runs subscribe it only once.
                        grid.ZendeLia_BeforeReselect += grid_ZendeLia_BeforeReselect;
                        if (Association == false)
                        {
                            grid.SelectionEdit -= grid_SelectionEdit2;
                            grid.SelectionEdit += grid_SelectionEdit2;
                        }
                        // LocType and Security cells show enum names through value lists bound to
                        // these enum types.
                        grid.SetValues("LocType", typeof(dataLocation.LocType));
                        grid.SetValues("Security", typeof(LPSecurityType));

                        // EntryType items start with Daily at value "0", followed by every
                        // HourlyType member at its value plus one, matching the offset used in
                        // dt_Patch. For example HourlyType.None becomes "1" and HourlyType.Count
                        // becomes "6".
                        if (grid.Splits[0].DisplayColumns.DisplayColumnFromDataColumnDataField("EntryType") != null)
                        {
                            // Set up valiues for the combobox
                            ValueItems vi = grid.Columns["EntryType"].ValueItems;
                            vi.Values.Add(new ValueItem(0 + "", PrivateResources.GetString("enm_HourlyType2_Daily")));
                            foreach (HourlyType ht in Enum.GetValues(typeof(HourlyType)))
                            {
                                vi.Values.Add(new ValueItem((int)ht + 1 + "", PrivateResources.GetString("enm_HourlyType2_" + ht.ToString())));
                            }
                            grid.SetValues("EntryType", null);

                            grid.Splits[0].DisplayColumns["EntryType"].OwnerDraw = true;
                        }

                        // UseAsType items use the enum values without offset, because dt_Patch
                        // copies HourlyType into UseAsType unchanged.
                        if (grid.Splits[0].DisplayColumns.DisplayColumnFromDataColumnDataField("UseAsType") != null)
                        {
                            ValueItems vi = grid.Columns["UseAsType"].ValueItems;
                            foreach (UseAsType ht in Enum.GetValues(typeof(UseAsType)))
                            {
                                vi.Values.Add(new ValueItem((int)ht + "", PrivateResources.GetString("enm_UseAsType_" + ht.ToString())));
                            }
                            grid.SetValues("UseAsType", null);

                            grid.Splits[0].DisplayColumns["UseAsType"].OwnerDraw = true;
                        }

                        if (grid.Splits[0].DisplayColumns.DisplayColumnFromDataColumnDataField("BioType") != null)
                        {
                            grid.Splits[0].DisplayColumns["BioType"].OwnerDraw = true;
                            grid.SetValues("BioType", typeof(dataLocation.LocBioType));
                        }

                        if (grid.Splits[0].DisplayColumns.DisplayColumnFromDataColumnDataField("SiteType") != null)
                        {
                            grid.Splits[0].DisplayColumns["SiteType"].OwnerDraw = true;
                            grid.SetValues("SiteType", typeof(dataLocation.LocSiteType));
                        }

                        if (grid.Splits[0].DisplayColumns.DisplayColumnFromDataColumnDataField("ApplicationEntry") != null)
                        {
                            grid.Splits[0].DisplayColumns["ApplicationEntry"].OwnerDraw = true;
                            grid.SetValues("ApplicationEntry", typeof(dataLP.ApplicationEntry));
                        }

                        // Sets up the location detail columns that dt_patch_LocDetail added to the
                        // table, before column properties, header aliases and the saved layout are
                        // applied.
                        dataLocation.g_patch_LocDetail(grid, true);

                        grid.SetColumnProperties();
                        grid.AliasColumnHeaders();

                        grid.LoadLayout();
                    }

                    // The loading button only applies to sampling points, and it needs the
                    // navigator it is added to.
                    if (grid.AttachedNavigator != null && _LocType == LocType.PreSampPoint)
                    {
                        AddButton();
                    }
                }

                /// <summary>
                /// Updates navigator items for the current selection. From a toolbar item it
                /// removes AddSimilar and disables Delete if any selected row has no parameter. It
                /// also enables AddParameters only when every selected row has a facility whose
                /// cached level contains EditLPData. In edit mode it recomputes New, Delete and
                /// Edit from the cached levels and the user's LPSetupDataDefault level, and tells
                /// the caller through e.Response whether editing may start.
                /// </summary>
                public override void grid_SelectionEdit(System.Object sender, SelectionEditEventArgs e)
                {
                    if (sender is ToolStripItem)
                    {
                        if (grid.AttachedNavigator.NewItem.DropDownItems.ContainsKey("AddSimilar"))
                        {
                            grid.AttachedNavigator.NewItem.DropDownItems.RemoveByKey("AddSimilar");
                        }
                        if (grid.ZendeLia_SelectedRows.Count > 0)
                        {
                            if (grid.ZendeLia_SelectedRows.Cast<DataRowView>().Any(row => string.IsNullOrEmpty(row["ParName"].ToString())))
                            {
                                grid.AttachedNavigator.DelItem.Enabled = false;
                            }

                            if (grid.AttachedNavigator.NewItem.DropDownItems.ContainsKey("AddParameters"))
                                grid.AttachedNavigator.NewItem.DropDownItems["AddParameters"].Enabled = grid.ZendeLia_SelectedRows.Cast<DataRowView>().All(row => !string.IsNullOrEmpty(row["facName"].ToString()) && defaultLPSecLevel[row["facName"] as string].ContainsFlag(LPSecurityType.EditLPData));
                        }
                    }

                    if (e.Mode == MultiEdit.Mode.editMode)
                    {
                        // if they have "Add/Delete" then they can disable combinations, etc.
                        // if they just have "Modify" then they can not
                        List<string> Facilities = new List<string>();
                        // Starts true for an empty selection. e.Response checks it directly
                        // because All over an empty facility list returns true without running the
                        // per-facility test.
                        bool parNameIsNone = grid.ZendeLia_SelectedRows.Count == 0;
                        foreach (DataRowView row in grid.ZendeLia_SelectedRows)
                        {
                            if (!Facilities.Contains(row["FacName"] as string))
                            {
                                Facilities.Add(row["FacName"] as string);
                            }
                            if (row["ParName"] is DBNull || string.IsNullOrEmpty(row["ParName"] as string))
                            {
                                parNameIsNone = true;
                            }
                        }

                        // In Association mode the association item needs AddDeleteLP for every
                        // distinct facility among the selected rows. Otherwise New needs a user
                        // default level of at least 3, and its first drop-down entry needs a level
                        // above 3.
                        if (Association == true)
                        {
                            grid.AttachedNavigator.Items["zendeLiaBindingAssocItem"].Enabled = Facilities.All(facName => defaultLPSecLevel[facName].ContainsFlag(LPSecurityType.AddDeleteLP));
                        }
                        else
                        {
                            grid.AttachedNavigator.NewItem.Enabled = (int)dataUserSecurity.GetSecurityType(SecuritySection.LPSetupDataDefault, ZendeLiaLicense.UserName) >= 3;
                            grid.AttachedNavigator.NewItem.DropDownItems[0].Enabled = (int)dataUserSecurity.GetSecurityType(SecuritySection.LPSetupDataDefault, ZendeLiaLicense.UserName) > 3;
                        }

                        // Delete needs AddDeleteLP and Edit needs EditLPData for every distinct
                        // facility, and both are turned off when any selected row lacks a
                        // parameter.
                        grid.AttachedNavigator.DelItem.Enabled = Facilities.All(facName => !parNameIsNone && defaultLPSecLevel[facName].ContainsFlag(LPSecurityType.AddDeleteLP));
                        grid.AttachedNavigator.EditItem.Enabled = Facilities.All(facName => !parNameIsNone && defaultLPSecLevel[facName].ContainsFlag(LPSecurityType.EditLPData));

                        e.Response = (grid.AttachedNavigator.EditItem.Enabled && !parNameIsNone);
                    }
                }

                /// <summary>
                /// Handles selection edits for the grid itself, setting e.Response false so the
                /// default multi-edit does not run. Add mode opens frmLPAdd for users whose default
                /// level is above 3 and otherwise drops down the New menu. Edit and properties
                /// modes open frmLPEdit for the selected rows, and the grid is refreshed after each
                /// dialog. For other senders in edit mode it only updates navigator items. Finally
                /// it makes sure one AddParameters entry exists.
                /// </summary>
                private void grid_SelectionEdit2(System.Object sender, SelectionEditEventArgs e)
                {
                    if (sender is ZendeLiaGrid)
                    {
                        e.Response = false;
                        List<DataRow> rows = null;
                        // Rows are captured only outside add mode, because add mode works on new
                        // records while frmLPEdit needs the existing ones.
                        if (e.Mode != MultiEdit.Mode.addMode)
                        {
                            rows = grid.ZendeLia_SelectedRows.Cast<DataRowView>().Select(x => x.Row).ToList();
                        }

                        if (e.Mode == MultiEdit.Mode.addMode)
                        {
                            if ((int)dataUserSecurity.GetSecurityType(SecuritySection.LPSetupDataDefault, ZendeLiaLicense.UserName) > 3)
                            {
                                using (frmLPAdd frm = new frmLPAdd(_LocType))
                                {
                                    frm.ShowDialog(grid.FindForm(), null);
                                }

                                grid.RefreshBegin(_LocType);
                            }
                            else
                            {
                                grid.AttachedNavigator.NewItem.ShowDropDown();
                            }
                        }

                        if (e.Mode == MultiEdit.Mode.editMode || e.Mode == MultiEdit.Mode.propertiesMode)
                        {
                            using (frmLPEdit frm = new frmLPEdit(_LocType, rows))
                            {
                                frm.ShowDialog(grid.FindForm(), null);
                            }

                            grid.RefreshBegin(_LocType); //We have to do this to fix the form size and other grid specific stuff
                        }
                    }
                    else if (e.Mode == MultiEdit.Mode.editMode)
                    {
                        // if they have "Add/Delete" then they can disable combinations, etc.
                        // if they just have "Modify" then they can not
                        List<string> Facilities = new List<string>();
                        bool parNameIsNone = grid.ZendeLia_SelectedRows.Count == 0;
                        foreach (DataRowView row in grid.ZendeLia_SelectedRows)
                        {
                            if (!Facilities.Contains(row["FacName"] as string))
                            {
                                Facilities.Add(row["FacName"] as string);
                            }
                            if (row["ParName"] is DBNull || string.IsNullOrEmpty(row["ParName"] as string))
                            {
                                parNameIsNone = true;
                            }
                        }

                        if (Association == true)
                        {
                            // This path uses AddNewItem where grid_SelectionEdit uses the
                            // association item, and it does not update the Edit item.
                            grid.AttachedNavigator.AddNewItem.Enabled = Facilities.All(facName => defaultLPSecLevel[facName].ContainsFlag(LPSecurityType.AddDeleteLP));
                        }
                        else
                        {
                            grid.AttachedNavigator.NewItem.Enabled = (int)dataUserSecurity.GetSecurityType(SecuritySection.LPSetupDataDefault, ZendeLiaLicense.UserName) >= 3;
                            grid.AttachedNavigator.NewItem.DropDownItems[0].Enabled = (int)dataUserSecurity.GetSecurityType(SecuritySection.LPSetupDataDefault, ZendeLiaLicense.UserName) > 3;
                        }

                        grid.AttachedNavigator.DelItem.Enabled = Facilities.All(facName => !parNameIsNone && defaultLPSecLevel[facName].ContainsFlag(LPSecurityType.AddDeleteLP));
                    }

                    // The AddParameters entry is looked up by name first, so repeated calls add it
                    // only once. Inside a pick list it goes on the pick list's navigator,
                    // otherwise on the grid's, with its text changed for BioSite and BioSolid
                    // grids.
                    if (dlgPickList != null)
                    {
                        if (dlgPickList.zendeLiaBindingNavigator1.NewItem.DropDownItems.Find("AddParameters", false).Count() == 0)
                        {
                            string menuName = SharedResources.Properties.Resources.nav_Edit_AddParamaters;
                            dlgPickList.zendeLiaBindingNavigator1.NewItem.DropDownItems.Add(menuName, null, addParameters_Click).Name = "AddParameters";
                        }
                    }
                    else
                    {
                        if (grid.AttachedNavigator.NewItem.DropDownItems.Find("AddParameters", false).Count() == 0)
                        {
                            string menuText = SharedResources.Properties.Resources.nav_Edit_AddParamaters;
                            if (_LocType == LocType.BioSite)
                            {
                                menuText = "Add Parameters to Application Site";
                            }

                            if (_LocType == LocType.BioSolid)
                            {
                                menuText = "Add Parameters to BioSolids";
                            }
                            grid.AttachedNavigator.NewItem.DropDownItems.Add(menuText, null, addParameters_Click).Name = "AddParameters";
                        }
                    }
                }

                public override void grid_FetchCellProperties(System.Object sender, FetchCellPropertiesEventArgs e)
                {
                    ToolStripMenuItem ArtLoc, ArtPar, ArtPI;
                    C1TrueDBGrid g = (C1TrueDBGrid)sender;
                    C1DisplayColumn DC = g.Splits[0].DisplayColumns[e.Col];

                    // CellValue may be DBNull for placeholder rows. DBNull.ToString() is empty, so
                    // those rows also count as having no parameter.
                    if (string.IsNullOrEmpty(g.Columns["ParName"].CellValue(g.DSRow(e.Row)).ToString()))
                    {
                        e.RowUnselectable = !IsNoneSelected;
                    }

                    bool checkLocType = false;
                    switch (DC.DataColumn.DataField)
                    {
                        case "UseAsType":
                            // A null or None value clears any replacement label for the cell.
                            // ApplicationEntry below follows the same rule.
                            if ((UseAsType)(DC.DataColumn.CellValue(g.DSRow(e.Row)) is DBNull ? UseAsType.None : (UseAsType)DC.DataColumn.CellValue(g.DSRow(e.Row))) == UseAsType.None)
                            {
                                e.ReplacementLabel = null;
                            }
                            checkLocType = true;
                            break;
                        case "ApplicationEntry":
                            if ((ApplicationEntry)(DC.DataColumn.CellValue(g.DSRow(e.Row)) is DBNull ? ApplicationEntry.None : (ApplicationEntry)DC.DataColumn.CellValue(g.DSRow(e.Row))) == ApplicationEntry.None)
                            {
                                e.ReplacementLabel = null;
                            }
                            checkLocType = true;
                            break;
                        case "EntryType":
                        case "LocGroup":
                            checkLocType = true;
                            break;
                        case "SiteDetail":
                            // The SiteDetail button appears only on rows whose LocType equals 4,
                            // and the cell stays locked.
                            e.IncludeButton = g[g.DSRow(e.Row), "LocType"].Equals(4);
                            e.Locked = true;
                            break;
                        case "AssocData":
                            // Rows whose parameter is DBNull get no AssocData button. A null or
                            // blank date is shown in italics with the default None text.
                            e.IncludeButton = !(g.Columns["ParName"].CellValue(g.DSRow(e.Row)) == DBNull.Value);
                            if ((DC.DataColumn.CellValue(g.DSRow(e.Row)) is DBNull) || ((TypedDateTime)DC.DataColumn.CellValue(g.DSRow(e.Row))).IsBlank())
                            {
                                e.Italicized = true;
                                e.ReplacementLabel = SharedResources.Properties.Resources.grd_Default_None;
                            }
                            break;
                        case "LPUsage":
                            e.IncludeButton = !(e.RowUnselectable == true);
                            break;
                        // Placeholder rows, which are unselectable, show the dataLP_NoPar text in
                        // italics in place of an empty parameter.
                        case "ParName":
                            if (e.RowUnselectable)
                            {
                                e.ReplacementLabel = SharedResources.Properties.Resources.dataLP_NoPar;
                                e.Italicized = true;
                            }
                            break;
                        // Editable LP properties are locked on placeholder rows and on rows where
                        // the user lacks EditLPData for this location and parameter.
                        case "LowerLimit":
                        case "UpperLimit":
                        case "FormulaName":
                        case "Description":
                        case "Units":
                        case "ParDecimal":
                        case "Protected":
                            if (e.RowUnselectable || !dataUserSecurity.HasPermissionFromGrid(g.DataRow(e.Row), LPSecurityType.EditLPData, SecuritySection.LPSetupDataDefault)) // if unselectable, lock it down!!
                            {
                                e.Locked = true;
                            }
                            break;
                    }

                    // Applies to UseAsType, ApplicationEntry, EntryType and LocGroup. The cell is
                    // first unlocked, then locked and emptied when ColumnInLocType says the column
                    // does not belong to this row's LocType; for example EntryType on a BioSolid
                    // row shows nothing and has no button. A missing permission or a placeholder
                    // row then locks the whole row.
                    if (checkLocType)
                    {
                        e.Locked = false;
                        if (!ColumnInLocType(DC.DataColumn.DataField, (dataLocation.LocType)(int)g.Columns["LocType"].CellValue(g.DSRow(e.Row))))
                        {
                            e.Locked = true;  // if the column does not belong do not allow to change cell
                            e.TextLocked = true;
                            e.IncludeButton = false; // do not include button
                            e.ReplacementLabel = ""; // no text in the cell
                        }

                        //Check for the level of access
                        if (e.RowUnselectable || !dataUserSecurity.HasPermissionFromGrid(g.DataRow(e.Row), LPSecurityType.EditLPData, SecuritySection.LPSetupDataDefault))
                        {
                            e.RowLocked = true;
                            e.TextLocked = true;
                            e.Locked = true;
                        }
                    }

                    // Context menus are built only for cells in the grid's current column.
                    if (e.Col == g.Col)
                    {
                        switch (DC.DataColumn.DataField)
                        {
                            case "LocName":
                                // A non-empty location gets an edit-location item, followed by an
                                // edit-LP item if the row also has a parameter. In Association
                                // mode that item opens the editor through RightClick_GoTo with
                                // Name "LP"; elsewhere it calls the grid's own Grid_SelectionEdit
                                // under the zendeLiaBindingEditItem name.
                                if (!string.IsNullOrEmpty(DC.DataColumn.CellText(g.DSRow(e.Row))))
                                {
                                    // do button on Loc Column
                                    ArtLoc = new ToolStripMenuItem(string.Format(SharedResources.Properties.Resources.mnu_Edit, (SharedResources.Properties.Resources.grd_Default_LocName + " '" + DC.DataColumn.CellText(g.DSRow(e.Row)) + "'")), null, RightClick_GoTo) { Name = DC.DataColumn.DataField, Tag = new object[] { g, g.Columns["FacName"].CellText(g.DSRow(e.Row)), DC.DataColumn.CellText(g.DSRow(e.Row)), g.Columns["LocType"].CellValue(g.DSRow(e.Row)) } };
                                    // Tags are laid out as grid, facility name, location, and then
                                    // either the location type (edit location) or the parameter
                                    // (edit LP), matching the indexes RightClick_GoTo reads.
                                    if (g is ZendeLiaGrid && !string.IsNullOrEmpty(g.Columns["ParName"].CellText(g.DSRow(e.Row))))
                                    {
                                        //If we are in the association form we want don't want two identical new windows
                                        if (Association == true)
                                        {
                                            ToolStripMenuItem ArtPar1;
                                            ArtPar1 = new ToolStripMenuItem(string.Format(SharedResources.Properties.Resources.mnu_Edit, (SharedResources.Properties.Resources.grd_Default_LPName + " '" + DC.DataColumn.CellText(g.DSRow(e.Row)) + ":" + g.Columns["ParName"].CellText(g.DSRow(e.Row)) + "'")), null, RightClick_GoTo) { Name = "LP", Tag = new object[] { g, g.Columns["FacName"].CellText(g.DSRow(e.Row)), DC.DataColumn.CellText(g.DSRow(e.Row)), g.Columns["ParName"].CellText(g.DSRow(e.Row)) } };
                                            e.CellMenu = new ToolStripMenuItem[] { ArtLoc, ArtPar1 };
                                        }
                                        else
                                        {
                                            ArtPar = new ToolStripMenuItem(string.Format(SharedResources.Properties.Resources.mnu_Edit, (SharedResources.Properties.Resources.grd_Default_LPName + " '" + DC.DataColumn.CellText(g.DSRow(e.Row)) + ":" + g.Columns["ParName"].CellText(g.DSRow(e.Row)) + "'")), null, ((ZendeLiaGrid)g).Grid_SelectionEdit, "zendeLiaBindingEditItem");
                                            e.CellMenu = new ToolStripMenuItem[] { ArtLoc, ArtPar };
                                        }
                                        break;
                                    }

                                    e.CellMenu = new ToolStripMenuItem[] { ArtLoc };
                                }
                                break;
                            case "ParName":
                                // Offers the same edit-LP item in the parameter column, but only
                                // on selectable rows that have both a parameter and a location.
                                if (!e.RowUnselectable && !string.IsNullOrEmpty(DC.DataColumn.CellText(g.DSRow(e.Row))))
                                {
                                    if (g is ZendeLiaGrid && !string.IsNullOrEmpty(g.Columns["LocName"].CellText(g.DSRow(e.Row))))
                                    {
                                        if (Association == true)
                                        {
                                            ToolStripMenuItem ArtPar1;
                                            ArtPar1 = new ToolStripMenuItem(string.Format(SharedResources.Properties.Resources.mnu_Edit, (SharedResources.Properties.Resources.grd_Default_LPName + " '" + g.Columns["LocName"].CellText(g.DSRow(e.Row)) + ":" + DC.DataColumn.CellText(g.DSRow(e.Row)) + "'")), null, RightClick_GoTo) { Name = "LP", Tag = new object[] { g, g.Columns["FacName"].CellText(g.DSRow(e.Row)), g.Columns["LocName"].CellText(g.DSRow(e.Row)), DC.DataColumn.CellText(g.DSRow(e.Row)) } };
                                            e.CellMenu = new ToolStripMenuItem[] { ArtPar1 };
                                        }
                                        else
                                        {
                                            ArtPar = new ToolStripMenuItem(string.Format(SharedResources.Properties.Resources.mnu_Edit, (SharedResources.Properties.Resources.grd_Default_LPName + " '" + g.Columns["LocName"].CellText(g.DSRow(e.Row)) + ":" + DC.DataColumn.CellText(g.DSRow(e.Row)) + "'")), null, ((ZendeLiaGrid)g).Grid_SelectionEdit, "zendeLiaBindingEditItem");
                                            e.CellMenu = new ToolStripMenuItem[] { ArtPar };
                                        }
                                    }
                                }
                                break;
                            // The PreIndustry tag holds grid, facility name and industry name,
                            // which RightClick_GoTo passes to dataPreIndustry.GoToEdit.
                            case "PreIndustry":
                                if (!string.IsNullOrEmpty(DC.DataColumn.CellText(g.DSRow(e.Row))))
                                {
                                    // do button on PreIndustry Column
                                    ArtPI = new ToolStripMenuItem(string.Format(SharedResources.Properties.Resources.mnu_Edit, (SharedResources.Properties.Resources.grd_Default_PreIndustry + " '" + DC.DataColumn.CellText(g.DSRow(e.Row)) + "'")), null, RightClick_GoTo) { Name = DC.DataColumn.DataField, Tag = new object[] { g, g.Columns["FacName"].CellText(g.DSRow(e.Row)), DC.DataColumn.CellText(g.DSRow(e.Row)) } };
                                    e.CellMenu = new ToolStripMenuItem[] { ArtPI };
                                }
                                break;
                        }
                    }
                }

                /// <summary>
                /// Opens the editor named by the clicked item's Name, reading the grid from Tag[0]
                /// and the keys from the rest of the Tag array. When the editor reports a change
                /// and the grid is a ZendeLiaGrid, the grid content is refreshed.
                /// </summary>
                private void RightClick_GoTo(object sender, EventArgs e)
                {
                    if (sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag is object[])
                    {
                        ToolStripMenuItem item = (ToolStripMenuItem)sender;
                        object[] tag = (object[])item.Tag;
                        C1TrueDBGrid g = (C1TrueDBGrid)tag[0];
                        bool edited = false;
                        switch (item.Name)
                        {
                            case "LocName":
                                edited = new dataLocation(tag[1] as string, (dataLocation.LocType)tag[3]).GoToEdit(tag[1] as string, new object[] { tag[2] });
                                break;
                            case "ParName":
                                edited = new dataParameter(tag[1] as string).GoToEdit(tag[1] as string, new object[] { tag[2] });
                                break;
                            case "PreIndustry":
                                edited = new dataPreIndustry(tag[1] as string).GoToEdit(tag[1] as string, new object[] { tag[2] });
                                break;
                            case Name:
                                // The LP editor is keyed by facility directory rather than name,
                                // so Tag[1] is converted here. The temporary instance uses
                                // location type 0.
                                edited = new dataLP(tag[1] as string, 0).GoToEdit(new object[] { dataFacility.FacilityDir(tag[1] as string), tag[2], tag[3] });
                                break;
                        }

                        if (edited && g is ZendeLiaGrid)
                        {
                            ((ZendeLiaGrid)g).RefreshContent(g, new EventArgs());
                        }
                    }
                }

                /// <summary>
                /// Either fills a new row with defaults (MakeEmpty) or validates, and optionally
                /// saves, a finished row. Validation checks, in order: the facility, a non-empty
                /// location and parameter, that an existing location has the same LocType, that the
                /// combination is new, and EditLPData permission. e.Success becomes true only after
                /// all of these pass. With e.Save, a missing location and standard location are
                /// created first, then the LP is added and its row refreshed.
                /// </summary>
                public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
                {
                    if (e.MakeEmpty)
                    {
                        // New rows take this instance's location type. BioSolid rows start with
                        // UseAsType 0 and other rows with HourlyType 0, while EntryType is set to
                        // Daily (0) below for every row.
                        e.Row["LocType"] = _LocType;
                        if ((dataLocation.LocType)e.Row["LocType"] == dataLocation.LocType.BioSolid)
                        {
                            e.Row["UseAsType"] = 0;
                        }
                        else
                        {
                            e.Row["HourlyType"] = 0;
                        }
                        e.Row["Hourly"] = false;
                        e.Row["Formula"] = false;
                        e.Row["LocDesc"] = "";
                        e.Row["EntryType"] = 0;
                        e.Row["Protected"] = false;
                        // A new row starts with AddDeleteLP as its shown security level. The
                        // validation branch replaces it with the user's per-LP level before
                        // checking permission.
                        e.Row["Security"] = LPSecurityType.AddDeleteLP;
                        e.Row["Units"] = "";
                        e.Row["ParDecimal"] = 0;
                        e.Row["ApplicationEntry"] = 0;
                        e.Row["ParName"] = "";
                        e.Row["DP"] = false;
                        e.Row["DDE"] = false;
                        e.Success = true;
                    }
                    else
                    {
                        // Starts false, so every early return and every failed check leaves the
                        // row unsaved.
                        e.Success = false;

                        //if this is a grid and the adding location is the result of an add similar, it'll be added with null type.
                        //in this case, we will silently give it the LP Type of the facility.
                        if ((e.Row["LocType"] as int? ?? 0) == 0 && e.IsAddSimilar)
                        {
                            // Add-similar rows arrive without a type, so the type of the first
                            // selected row in the sending grid is copied. A null sender, as in
                            // grid_ZendeLia_BeforeReselect, leaves the type unset.
                            ZendeLiaGrid sourceGrid = sender as ZendeLiaGrid;
                            if (sourceGrid is ZendeLiaGrid)
                            {
                                System.Collections.ArrayList selection = sourceGrid.ZendeLia_SelectedRows;
                                if (selection.Count > 0)
                                {
                                    e.Row["LocType"] = (selection[0] as DataRowView)["LocType"];
                                }
                            }
                        }
                        else if ((e.Row["LocType"] as int? ?? 0) == 0)
                        {
                            // A Pretreatment license fixes the type to PreSampPoint and no
                            // biosolids license fixes Location; otherwise the user is asked. A
                            // prompt result of 0 ends validation with e.Success false.
                            dataLocation.LocType locType = 0;

                            //Set Loc Type for Pretreatment or preset LocType from the calling code.
                            if (ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.PreTreatment)
                            {
                                locType = LocType.PreSampPoint;
                            }
                            else if (!userVars.BioSolidsLicense)
                            {
                                locType = LocType.Location;
                            }
                            else
                            {
                                locType = new dataLocation(this.FacName, _LocType).PromptForLocType();
                            }
                            
                            if (locType != 0) //user has canceled
                            {
                                e.Row["LocType"] = locType;
                                if ((dataLocation.LocType)e.Row["LocType"] == dataLocation.LocType.BioSolid)
                                {
                                    e.Row["UseAsType"] = 0;
                                }
                                else
                                {
                                    e.Row["HourlyType"] = 0;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }

                        e.Row["FacDir"] = dataFacility.FacilityDir(e.Row["FacName"] as string) ?? ""; // this is to make sure we don't pass in a null FacDir

                        // Each check below shows its message only when e.ShowError is set and
                        // leaves e.Success false. Once one check fails, the later checks are
                        // skipped.
                        if (!new dataFacility(e.Row["FacName"] as string).ItemExists(new object[] { e.Row["FacDir"] }))
                        {
                            if (e.ShowError)
                            {
                                ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_InvalidItem, SharedResources.Properties.Resources.grd_Default_FacName), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        else if (string.IsNullOrEmpty(e.Row["LocName"] as string))
                        {
                            if (e.ShowError)
                            {
                                ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_InvalidItem, SharedResources.Properties.Resources.grd_Default_LocName), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        else if (string.IsNullOrEmpty(e.Row["ParName"] as string))
                        {
                            if (e.ShowError)
                            {
                                ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_InvalidItem, SharedResources.Properties.Resources.grd_Default_ParName), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        else
                        {
                            // GetLocType returning 0 is treated as a new location with no type to
                            // match. An existing location must have the row's type.
                            dataLocation.LocType locType = dataLocation.GetLocType(e.Row["FacName"] as string, e.Row["LocName"] as string);
                            if (locType != 0 && locType != (dataLocation.LocType)e.Row["LocType"])
                            {
                                if (e.ShowError)
                                {
                                    ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_InvalidItem, SharedResources.Properties.Resources.grd_Default_LocName), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }
                            }
                            else if (ItemExists(new object[] { e.Row["FacDir"], e.Row["LocName"], e.Row["ParName"] }))
                            {
                                if (e.ShowError)
                                {
                                    ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_AlreadyExists, Text), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }
                            }
                            else
                            {
                                // The row's Security is replaced by the user's per-LP level from
                                // dataLPUser before HasPermissionFromGrid reads it.
                                e.Row["Security"] = dataLPUser.GetSecurityType(e.Row["FacDir"] as string, e.Row["LocName"] as string, e.Row["ParName"] as string);
                                if (!dataUserSecurity.HasPermissionFromGrid(e.Row, LPSecurityType.EditLPData, SecuritySection.LPSetupDataDefault))
                                {
                                    if (e.ShowError)
                                    {
                                        ZendeLiaMessageBox.Show(SharedResources.Properties.Resources.err_Permission, null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }
                                }
                                else
                                {
                                    e.Success = true;

                                    // Saving creates the location first when it does not exist
                                    // yet, because the grid query lists LP rows only through the
                                    // facility's Location table.
                                    if (e.Save)
                                    {
                                        dataLocation dl = new dataLocation(null, 0);
                                        dl.ObjectFromStructure(e.Row);
                                        // if the location does not already exists we need to insert it into the database
                                        dataLocation dLoc = new dataLocation(e.Row["FacName"] as string, _LocType);
                                        if (!dLoc.ItemExists(e.Row["FacName"] as string, new object[] { e.Row["LocName"] }))
                                        {
                                            // we need to verify the row
                                            DataTable dtTemp = e.Row.Table.Clone(); // structure only
                                            // The row is copied into a one-row clone. The LP
                                            // Description column is then dropped and LocDesc
                                            // renamed to Description, the name the location data
                                            // uses for its description.
                                            dtTemp.ImportRow(e.Row);                // Add the Row

                                            // fix description since we have two columns and Loc really needs it named LocDesc
                                            dtTemp.Columns.Remove("Description");
                                            dtTemp.Columns["LocDesc"].ColumnName = "Description";

                                            new dataLocation(e.Row["FacName"] as string, (dataLocation.LocType)e.Row["LocType"]).AddItemsIncomplete(dtTemp);

                                            dataStandardLoc dSLoc = new dataStandardLoc();
                                            // A standard location with the same name is added only
                                            // when none exists yet.
                                            if (e.Success && !dSLoc.ItemExists(new object[] { e.Row["LocName"] }))
                                            {
                                                dSLoc.AddItemsIncomplete(dtTemp);
                                            }
                                        }

                                        // A failed insert, or a row that the current view cannot
                                        // show afterwards, turns e.Success back to false.
                                        if (!AddItem(e.Row["FacName"] as string, e.Row))
                                        {
                                            if (e.ShowError)
                                            {
                                                ErrorHandler.Show(SharedResources.Properties.Resources.err_Database);
                                            }

                                            e.Success = false;
                                        }
                                        else if (!RefreshDataRow(e.Row["FacName"] as string, e.Row))
                                        {
                                            if (e.ShowError)
                                            {
                                                ZendeLiaMessageBox.Show(string.Format("Current display prevents showing the new {0}", Text), "Cannot Display", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }

                                            e.Success = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Handles the end of a column edit in a MultiEdit form the same way as the second
                /// part of dt_ColumnChanging. A LocName edit rebuilds the combination table with
                /// dt_CopyValues, and a LocDesc edit is copied into every combination row or starts
                /// a one-row table. Exceptions from the LocName rebuild are caught and ignored,
                /// leaving dtSelect as it was before the failed call.
                /// </summary>
                private void grid_AfterColEdit(object sender, C1.Win.C1TrueDBGrid.ColEventArgs e)
                {
                    C1TrueDBGrid g = (C1TrueDBGrid)sender;
                    MultiEdit frm = (MultiEdit)g.FindForm();
                    string col = e.Column.DataColumn.DataField;
                    switch (col)
                    {
                        case "LocName":

                            // do this non-modal
                            try
                            {
                                dt_CopyValues(g, frm, new object[] { e.Column.DataColumn.Value, g.Columns["LocDesc"].Value }, true, null);
                                if (g.Columns["LocDesc"].Text == "")
                                {
                                    // lets not mark it as "MODIFIED"                            
                                    frm.bMulti[g.Columns.IndexOf(g.Columns["LocDesc"])] = false;
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                ex.ToString();
                            }
                            break;
                        case "LocDesc":
                            if (frm.dtSelect != null)
                            {
                                foreach (DataRow r in frm.dtSelect.Rows)
                                {
                                    r["LocDesc"] = e.Column.DataColumn.Value as string;
                                }
                            }
                            else
                            {
                                DataTable dtTemp = ((DataTable)grid.ZendeLia_BindingSource.DataSource).Clone();
                                dtTemp.RemoveColumnsExcept(new List<string> { "LocName", "LocDesc", "ParName", "Description" }.ToArray());

                                dtTemp.Rows.Add(dtTemp.NewRow());
                                dtTemp.Rows[dtTemp.Rows.Count - 1]["LocName"] = g.Columns["LocName"].Value as string;
                                dtTemp.Rows[dtTemp.Rows.Count - 1]["LocDesc"] = e.Column.DataColumn.Value as string;
                                dtTemp.Rows[dtTemp.Rows.Count - 1]["ParName"] = g.Columns["ParName"].Value as string;
                                dtTemp.Rows[dtTemp.Rows.Count - 1]["Description"] = g.Columns["Description"].Value as string;

                                frm.dtSelect = dtTemp; // ok we created a department if none was selected
                            }
                            break;
                    }
                }

                public override void grid_ZendeLia_BeforeColUpdate(object sender, BeforeColUpdateEventArgs e)
                {
                    string col = e.Column.DataColumn.DataField;
                    switch (col)
                    {
                        // Location names are passed through StringEx.Replace with the characters
                        // -, :, comma and tab and an empty replacement set, then trimmed. These
                        // are the same separators that Rename splits a combined Location:Parameter
                        // name on. The cell is reassigned only when the result differs.
                        case "LocName":
                            // Pervasive does not like names with spaces b/c it must convert them to underscores
                            // and this causes duplicate table names.  Furthermore, assume that C++/networks will
                            // not tolerate spaces after concatenation.  Check for spaces here.
                            string newVal = StringEx.Replace(e.Column.DataColumn.Value as string, ("-:,\t").ToCharArray(), new char[0]).Trim();
                            if (!(e.Column.DataColumn.Value as string).Equals(newVal))
                            {
                                e.Column.DataColumn.Value = newVal;
                            }
                            break;
                        // Editing the parameter clears the combination table, so the next pick
                        // starts a fresh selection, and unmarks the ParName column in frm.bMulti.
                        case "ParName":
                            C1TrueDBGrid g = (C1TrueDBGrid)sender;
                            MultiEdit frm = (MultiEdit)g.FindForm();
                            // lets setup a new dtSelect table
                            frm.dtSelect = null;
                            // lets not mark it as "MODIFIED"                            
                            frm.bMulti[g.Columns.IndexOf(g.Columns["ParName"])] = false;
                            break;
                    }
                }

                /// <summary>
                /// Keeps a location visible while its parameters are deleted. During deletion it
                /// takes the selected rows in the Deleted state and commits the source table so
                /// those rows leave it. For each deleted parameter whose location has no remaining
                /// row, it adds a placeholder row with a DBNull ParName. Otherwise it removes each
                /// selected location's placeholder, flagged RejectDeleting so dt_RowDeleting
                /// deletes nothing. In Association mode, deletion does nothing here.
                /// </summary>
                private void grid_ZendeLia_BeforeReselect(object sender, BeforeReselectEventArgs e)
                {
                    if (e.Deleting)
                    {
                        //We don't need to delete a location if we aren't the default location table.
                        if (Association == false)
                        {
                            DataTable Source = grid.ZendeLia_BindingSource.DataSource as DataTable;
                            DataTable MemTable = Source.Clone();
                            // Copy in the values for the records that are being deleted presently at this point.
                            foreach (DataRowView row in e.SelectedRows)
                            {
                                // ImportRow keeps each row's state, so the Deleted filter below
                                // still sees rows already marked for deletion.
                                MemTable.ImportRow(row.Row);
                            }

                            // The view keeps only Deleted rows, sorted by location, and ToTable
                            // turns them into an independent table.
                            MemTable = new DataView(MemTable, "", "LocName", DataViewRowState.Deleted).ToTable();

                            // AcceptChanges removes the deleted rows from the source, so the Any
                            // test below only looks at rows that remain.
                            Source.AcceptChanges();

                            foreach (DataRow row in MemTable.Rows)
                            {
                                // Location names are compared without case. Placeholders are added
                                // only for rows that had a parameter, so deleting a placeholder
                                // never creates another one.
                                if (!string.IsNullOrEmpty(row["ParName"].ToString()) && !Source.AsEnumerable().Any(item => string.Equals(item["LocName"] as string, row["LocName"] as string, StringComparison.OrdinalIgnoreCase)))
                                {
                                    //Create a dummy row.
                                    DataRow combination = Source.NewRow();
                                    // The dummy row is passed through grid_ZendeLia_VerifyDataRow
                                    // twice with different flag sets before its location fields
                                    // are copied. Its ParName is set to DBNull, which is how the
                                    // reselect code finds it again.
                                    combination.MakeEmpty();
                                    grid_ZendeLia_VerifyDataRow(null, new RowEventArgs(combination, false, true, false, true));
                                    grid_ZendeLia_VerifyDataRow(null, new RowEventArgs(combination, false, false, false, true));
                                    combination["FacName"] = row["FacName"];
                                    combination["LocName"] = row["LocName"];
                                    combination["LocDesc"] = row["LocDesc"];
                                    combination["LocType"] = row["LocType"];
                                    combination["ParName"] = DBNull.Value;
                                    Source.Rows.Add(combination);
                                }
                            }
                        }
                    }
                    else // Detach the rows from the Raw table used for the deletion.
                    {
                        DataTable source = grid.ZendeLia_BindingSource.DataSource as DataTable;
                        foreach (DataRowView row in e.SelectedRows)
                        {
                            //Look for the row with the parname = dbnull so we can remove the null item.
                            DataRow draw = source.AsEnumerable().FirstOrDefault(item => item["ParName"] is DBNull && string.Equals(item["LocName"] as string, row["LocName"] as string, StringComparison.OrdinalIgnoreCase));
                            // Only a row with a DBNull ParName for the same location, compared
                            // without case, is treated as the placeholder.
                            if (draw != null)
                            {
                                // Tagged before removal, because dt_RowDeleting looks for this
                                // RowError and returns without calling DeleteItem.
                                draw.RowError = "RejectDeleting";
                                source.Rows.Remove(draw);
                            }
                        }
                    }
                }

                /// <summary>
                /// Builds the delete confirmation. For each selected row with a full key it counts
                /// linked records: sampling parameters, LP security, data view columns, data,
                /// pretreatment and site limits, the seven nitrogen columns and interface links.
                /// Each non-zero total adds a line, and e.Response becomes true only when the user
                /// answers Yes. Rows with a null key part are skipped, and if the connection does
                /// not open, e.Response is left untouched.
                /// </summary>
                public override void grid_OnRemoveSelectedRows(object sender, QuestionEventArgs e)
                {
                    using (Sql useSql = new Sql())
                    {
                        if (useSql != null && useSql.ConnectionOpen)
                        {
                            string strConfirm = "Please confirm that you wish to delete the selected\nLocation:Parameter record(s) as it will remove the selected\nrecord(s) as well as data from the following sections:\n\n";
                            int samplingPoints = 0, opcDdeLinks = 0, dvColumns = 0, data = 0, pl = 0, lpSecs = 0, sl = 0, nitro = 0;
                            foreach (DataRowView row in grid.ZendeLia_SelectedRows)
                            {
                                if (row["FacDir"] is DBNull || row["LocName"] is DBNull || row["ParName"] is DBNull)
                                {
                                    continue;
                                }
                                string facilityDir = (row["FacDir"] as string);
                                // Interface rows are keyed by facility name, so the name is looked
                                // up from the directory. The per-facility tables below are named
                                // from the directory itself.
                                string facilityName = dataFacility.FacilityName(facilityDir, useSql);
                                string locName = (row["LocName"] as string);
                                string parName = (row["ParName"] as string);
                                SqlParams parms = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", facilityDir),
                                                                                    new ZendeLiaSqlParam("@facName", facilityName),
                                                                                    new ZendeLiaSqlParam("@locName", locName),
                                                                                    new ZendeLiaSqlParam("@parName", parName) });

                                samplingPoints += useSql.ReadInt("SELECT COUNT(*) " +
                                                                    "FROM SamplingPar AS t1 " +
                                                                        "INNER JOIN SamplingLoc AS t2 ON t1.IDRef = t2.ID " +
                                                                    "WHERE t2.FacDir = @facDir AND t2.LocName = @locName AND t1.ParName = @parName", parms);

                                lpSecs += useSql.ReadInt("SELECT COUNT(*) FROM LPSecurity WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName", parms);

                                dvColumns += useSql.ReadInt("SELECT COUNT(*) FROM DataViewColumn WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName", parms);

                                data += useSql.ReadInt(string.Format("SELECT COUNT(*) FROM \"{0}_Data\" WHERE LocName = @locName AND ParName = @parName", facilityDir), parms);

                                pl += useSql.ReadInt(string.Format("SELECT COUNT(*) FROM \"{0}_PreLimit\" WHERE LocName = @locName AND ParName = @parName", facilityDir), parms);
                                sl += useSql.ReadInt(string.Format("SELECT COUNT(*) FROM \"{0}_SiteLimit\" WHERE LocName = @locName AND ParName = @parName", facilityDir), parms);
                                string values = "AmmoniaNitro_ParName,TKNAdd_ParName,Nitrate_ParName,Nitrite_ParName,Add_ParName,TKN_ParName,Ammonia_ParName";
                                string[] fields = values.Split(',');
                                foreach (string f in fields)
                                {
                                    // Each nitrogen column is counted on its own, so a row that
                                    // names this parameter in two columns counts twice.
                                    nitro += useSql.ReadInt(string.Format("SELECT COUNT(*) FROM \"{0}_Nitrogen\" WHERE LocName = @locName AND {1} = @parName", facilityDir, f), parms);
                                }

                                opcDdeLinks += useSql.ReadInt("SELECT COUNT(*) FROM Interface WHERE FacName = @facName AND LocName = @locName AND ParName = @parName", parms);
                            }
                            // Totals are summed over all selected rows; for example two rows with
                            // 30 and 12 data values give the line Data Values (42).
                            if (data > 0)
                            {
                                strConfirm += string.Format("     • Data Values ({0})\n", data);
                            }

                            if (dvColumns > 0)
                            {
                                strConfirm += string.Format("     • DataView Columns ({0})\n", dvColumns);
                            }

                            if (opcDdeLinks > 0)
                            {
                                strConfirm += string.Format("     • OPC/DDE Links ({0})\n", opcDdeLinks);
                            }

                            if (samplingPoints > 0)
                            {
                                strConfirm += string.Format("     • Sampling Records ({0})\n", samplingPoints);
                            }

                            if (sl > 0)
                            {
                                strConfirm += string.Format("     • BioSolids Site Limits ({0})\n", sl);
                            }

                            if (pl > 0)
                            {
                                strConfirm += string.Format("     • Pretreatment Limits ({0})\n", pl);
                            }

                            if (lpSecs > 0)
                            {
                                strConfirm += string.Format("     • LP Security Records ({0})\n", lpSecs);
                            }

                            if (nitro > 0)
                            {
                                strConfirm += string.Format("     • Nitrogen/Carryover Records ({0})\n", nitro);
                            }

                            e.Response = (ZendeLiaMessageBox.Show(grid.FindForm() as Form, "Do you wish to continue?", strConfirm, MessageBoxButtons.YesNo,
                                                                    MessageBoxIcon.Question) == DialogResult.Yes);
                        }
                    }
                }

                /// <summary>
                /// Handles cell buttons. Row is the current row of the sending grid's binding
                /// source, so that grid's DataSource must be a BindingSource. Each case opens a
                /// picker, report or dialog and writes the result back into the cell, the row or,
                /// in a MultiEdit form, the combination table dtSelect.
                /// </summary>
                public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
                {
                    C1TrueDBGrid g = (C1TrueDBGrid)sender;
                    DataRow Row = ((DataRowView)((BindingSource)g.DataSource).Current).Row;
                    string col = e.Column.DataColumn.DataField;
                    switch (col)
                    {
                        // Opens the associations view for the current row of this instance's own
                        // grid, with DateTime.MaxValue as the date. The header line names the
                        // location, its description and the parameter, using the pick list None
                        // text for empty values.
                        case "AssocData":
                            DataRow rw = ((DataRowView)grid.ZendeLia_BindingSource.Current).Row;
                            dataData dD = new dataData(rw["FacName"] as string, rw["LocName"] as string, rw["ParName"] as string, DateTime.MaxValue, dataData.Range.Review);
                            dD.AdditionalText = SharedResources.Properties.Resources.dataLoc_Text + ": " + Row["LocName"]?.ToString() + " - " + (string.IsNullOrEmpty(Row["LocDesc"] as string) ? SharedResources.Properties.Resources.frm_PickList_None : (Row["LocDesc"] as string)) +
                             "\nParameter: " + (string.IsNullOrEmpty(rw["ParName"] as string) ? SharedResources.Properties.Resources.frm_PickList_None : (rw["ParName"] as string));
                            dD.ShowAssociations(null, Name);
                            break;
                        case "LPUsage":
                            // Shows the usage report for the current row's facility, location and
                            // parameter.
                            LPUsage(Row["FacName"] as string, Row["LocName"] as string, Row["ParName"] as string);
                            break;
                        case "FacName":
                            dataFacility df = new dataFacility(Row["FacName"] as string);
                            DataRow useRow = df.GetSelectedItem(null, new object[] { Row["FacName"].ToString() });
                            if (useRow != null)
                            {
                                e.Column.DataColumn.Value = useRow["FacName"] as string;
                            }
                            break;
                        case "FormulaName":
                            // fill in Formula Name and other location properties for the selected FormulaName
                            // temporarily, (future?) internal formulas also appear in the list, which will change
                            // the property setting of "Formula" to false
                            dataFormula.IncludeFormulaType type = dataFormula.IncludeFormulaType.None;
                            // The current value's ~ prefix decides whether the picker lists
                            // internal formulas. On the main grid the chosen name is written with
                            // that same prefix. In a MultiEdit form the chosen formula's
                            // InternalFormula flag decides the prefix; the choice goes into every
                            // combination row when dtSelect exists, otherwise into the current
                            // cell.
                            if (e.Column.DataColumn.Value.ToString().StartsWith("~"))
                            {
                                type = dataFormula.IncludeFormulaType.InternalFormulas;
                            }
                            dataFormula DForm = new dataFormula(Row["FacName"] as string, type);
                            DataRow rowForm = DForm.GetSelectedItem(null, new object[] { Row["FormulaName"].ToString() });
                            if (rowForm != null)
                            {
                                if (sender is ZendeLiaGrid)
                                {
                                    Row["Formula"] = true;
                                    Row["FormulaName"] = (type == dataFormula.IncludeFormulaType.InternalFormulas ? "~" : "") + rowForm["FormulaName"]?.ToString();
                                }
                                else
                                {
                                    MultiEdit frmFormula = (MultiEdit)g.FindForm();
                                    if (frmFormula.dtSelect != null)
                                    {
                                        foreach (DataRow r in frmFormula.dtSelect.Rows)
                                        {
                                            r["Formula"] = true;
                                            if ((bool)rowForm["InternalFormula"])
                                            {
                                                r["FormulaName"] = "~" + rowForm["FormulaName"]?.ToString();
                                            }
                                            else
                                            {
                                                r["FormulaName"] = rowForm["FormulaName"];
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Row["Formula"] = true;
                                        if ((bool)rowForm["InternalFormula"])
                                        {
                                            e.Column.DataColumn.Value = "~" + rowForm["FormulaName"]?.ToString();
                                        }
                                        else
                                        {
                                            e.Column.DataColumn.Value = rowForm["FormulaName"] as string;
                                        }
                                    }
                                }
                            }
                            break;
                        // Opens a multi-select standard location picker, preselecting the
                        // locations already in dtSelect, each passed as a one-element string
                        // array. The result's Description column is renamed LocDesc so
                        // CopyValuesRow can read it, and the picks are paired with the kept
                        // parameters. One pick fills the cell and LocDesc; several picks blank
                        // both and leave the combinations in dtSelect. Exceptions are ignored.
                        case "LocName":
                            MultiEdit frmLocName = (MultiEdit)g.FindForm();
                            dataStandardLoc dl = new dataStandardLoc();
                            // is there a selected list?, let's create a 1-dim array of strings to pass to program
                            object[] selectedLocs = frmLocName.dtSelect == null ? null : frmLocName.dtSelect.AsEnumerable().Select(i => new string[] { i["LocName"].ToString() }).ToArray();
                            DataRow[] rowLoc = dl.GetSelectedItems(null, selectedLocs);
                            if (rowLoc == null || rowLoc.Length == 0)
                            {
                                break;
                            }
                            // All returned rows share one table, so this rename changes the column
                            // for every picked row.
                            rowLoc[0].Table.Columns["Description"].ColumnName = "LocDesc";
                            // is it a single row?
                            if (rowLoc.Length == 0)
                            {
                                break;
                            }
                            try
                            {
                                dt_CopyValues(g, frmLocName, null, true, rowLoc);
                                if (rowLoc.Length == 1)
                                {
                                    // set screen value, data value AND associated LocDesc value
                                    e.Column.DataColumn.Value = rowLoc[0]["LocName"] as string;
                                    Row["LocDesc"] = rowLoc[0]["LocDesc"] as string;
                                }
                                else
                                {
                                    e.Column.DataColumn.Value = "";
                                    Row["LocDesc"] = "";
                                }
                            }
                            catch
                            {
                            }
                            break;
                        // In the Add Parameters dialog, recognised by its window title, one pick
                        // fills the cell and the parameter's Description, Units and ParDecimal and
                        // clears dtSelect. Several picks are stored in dtSelect as a copy of the
                        // picked parameter rows, and the cell is blanked. In any other form the
                        // picks are paired with the kept locations through dt_CopyValues, as for
                        // LocName.
                        case "ParName":
                            MultiEdit frmParName = (MultiEdit)g.FindForm();
                            dataParameter dp = new dataParameter(Row["FacName"] as string);
                            // Parameters already in dtSelect are passed to the picker as
                            // one-element arrays, the same way as locations.
                            object[] selectedLorbelio = frmParName.dtSelect == null ? null : frmParName.dtSelect.AsEnumerable().Select(i => new string[] { i["ParName"].ToString() }).ToArray();
                            DataRow[] rowPar = dp.GetSelectedItems(frmParName, selectedLorbelio);
                            if (rowPar.Length == 0)
                            {
                                break;
                            }
                            if (((Form)frmParName).Text == SharedResources.Properties.Resources.AddParameters_Title)
                            {
                                if (rowPar.Length == 1)
                                {
                                    e.Column.DataColumn.Value = rowPar[0]["ParName"];
                                    Row["Description"] = rowPar[0]["Description"];
                                    Row["Units"] = rowPar[0]["Units"];
                                    Row["ParDecimal"] = rowPar[0]["ParDecimal"];
                                    frmParName.dtSelect = null;
                                }
                                else
                                {
                                    DataTable tblSelect = rowPar[0].Table.Clone();
                                    foreach (DataRow rowSelected in rowPar)
                                    {
                                        tblSelect.ImportRow(rowSelected);
                                    }
                                    e.Column.DataColumn.Value = ""; // clear the cell, but keeps the LocName
                                    Row["Description"] = "";
                                    Row["Units"] = "";
                                    Row["ParDecimal"] = DBNull.Value;
                                    frmParName.dtSelect = tblSelect;
                                    break;
                                }
                            }
                            else
                            {
                                if (rowPar.Length == 0)
                                {
                                    break;
                                }
                                try
                                {
                                    dt_CopyValues(g, frmParName, null, false, rowPar);
                                    if (rowPar.Length == 1)
                                    {
                                        // set screen value, data value AND associated LocDesc value
                                        e.Column.DataColumn.Value = rowPar[0]["ParName"];
                                        Row["Description"] = rowPar[0]["Description"];
                                        Row["Units"] = rowPar[0]["Units"];
                                        Row["ParDecimal"] = rowPar[0]["ParDecimal"];
                                    }
                                    else
                                    {
                                        e.Column.DataColumn.Value = "";
                                        Row["Description"] = "";
                                        Row["Units"] = "";
                                        Row["ParDecimal"] = DBNull.Value;
                                    }
                                }
                                catch // bad data the grid bound col will revert
                                {
                                }
                            }
                            break;

                        // Lists each non-empty line of the dataPar_Units resource in a context
                        // menu below the cell. The menu's Tag holds these event args, so
                        // cms_ItemClicked can write the chosen unit into this column.
                        case "Units":
                            string[] unitsArray = SharedResources.Properties.Resources.dataPar_Units.Split(new[] { "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);
                            // Create a context menu filled with the units
                            Rectangle rectCell = g.CellRect(g.Row, g.Col, true);
                            ZendeLiaContextMenuStrip cms = new ZendeLiaContextMenuStrip(g.Font, 0, rectCell.Height);
                            foreach (var s in unitsArray)
                            {
                                cms.Items.Add(s);
                            }

                            cms.Tag = e;
                            cms.ItemClicked += cms_ItemClicked;
                            cms.Show(RectangleEx.BottomLeft(rectCell));
                            break;
                        // Opens the site detail dialog modally for the current row;
                        // grid_FetchCellProperties shows this button only on rows whose LocType is
                        // 4.
                        case "SiteDetail":
                            using (frmSiteDetail i = new frmSiteDetail(Row))
                            {
                                i.ShowDialog(g.FindForm(), null);
                            }
                            break;
                    }
                }

                /// <summary>
                /// Writes the text before the first " - " of the clicked entry into the column
                /// carried by the menu's Tag. For example an entry "mg/L - milligrams per liter"
                /// writes mg/L, and an entry without the separator is written whole.
                /// </summary>
                private void cms_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
                {
                    ((ZendeLia_ColEventArgs)((ContextMenuStrip)sender).Tag).Column.DataColumn.Value = e.ClickedItem.Text.Split(new[] { " - " }, StringSplitOptions.None)[0];
                }

                // Adding Required Button when Grid Opens
                private void AddButton()
                {
                    // Checking the key keeps a single button on the navigator and a single Click
                    // subscription, since the same btnLoading instance is reused each time the
                    // layout runs.
                    if (!grid.AttachedNavigator.Items.ContainsKey("btnLoading"))
                    {
                        btnLoading.Text = SharedResources.Properties.Resources.dataLP_LoadingsButton;
                        btnLoading.Name = "btnLoading";
                        btnLoading.Image = SharedResources.Properties.Resources.CalculateNow_16x;
                        btnLoading.Click += Loading_Click;
                        grid.AttachedNavigator.Items.Add(btnLoading);
                    }
                }

                /// <summary>
                /// After confirmation, creates a loading parameter for each selected sampling-point
                /// row whose units are listed in userVars.ConcUnits (compared in lower case) and
                /// whose parameter is non-empty and does not start with ~. The grid's selection is
                /// then replaced by exactly the newly created rows, and the grid is flagged dirty.
                /// Grids of other location types create nothing.
                /// </summary>
                private void Loading_Click(object sender, EventArgs e)
                {
                    if (ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.dataLP_LoadingsButtonText, Text, grid.ZendeLia_SelectedRows.Count.ToString()), null, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        List<object[]> LPs = new List<object[]>();
                        // The Metric option decides the units of the new rows: KG when it equals
                        // 1, LBS otherwise.
                        bool metric = Sql.GetOptionInt32("Metric") == 1;
                        //Add to the loop for the noncovertable units
                        if (_LocType == LocType.PreSampPoint)
                        {
                            foreach (DataRowView drv in grid.ZendeLia_SelectedRows)
                            {
                                //Check to see if the value is covertible and doesn't have the ~ in front of the string, that says it is noncritically non covertible
                                if (userVars.ConcUnits.ContainsKey((drv["Units"] as string).ToLower()) && !(drv["ParName"] as string).StartsWith("~") && !string.IsNullOrEmpty(drv["ParName"] as string))
                                {
                                    // The new name is ~L plus the parameter name, cut to 16
                                    // characters. For example COD becomes ~LCOD, and a
                                    // 16-character name keeps only its first 14 characters after
                                    // the ~L prefix.
                                    string ParName = "~L" + drv.Row["ParName"].ToString();
                                    if (ParName.Length > 16)
                                    {
                                        ParName = ParName.Substring(0, 16);
                                    }
                                    Loading_Add(ParName, drv, LPs, metric);
                                }
                            }
                        }
                        if (LPs.Count > 0)
                        {
                            // All three selection lists are cleared before the new rows are
                            // selected, so the selection ends up holding only the created loading
                            // rows.
                            grid.SelectedRows.Clear();
                            grid.ZendeLia_SelectedRows.Clear();
                            grid.ZendeLia_SelectedRowIDs.Clear();
                            int i = 0;
                            // i counts positions in the binding list. Each row matching a created
                            // facility, location and parameter triple is selected at its position.
                            foreach (DataRowView drv in grid.ZendeLia_BindingSource.List)
                            {
                                foreach (object[] Par in LPs)
                                {
                                    if ((drv.Row["FacName"] as string) == (Par[0] as string) && (drv.Row["LocName"] as string) == (Par[1] as string) && (drv.Row["ParName"] as string) == (Par[2] as string))
                                    {
                                        grid.SelectedRows.Add(i);
                                    }
                                }
                                i++;
                            }
                            grid.ZendeLia_Dirty = true;
                        }
                    }
                }

                /// <summary>
                /// Creates one loading row unless that facility, location and parameter already
                /// exist. The row is passed through grid.VerifyDataRow and gets the location fields
                /// and limits from the source row, the new name, a Description ending in "
                /// Loading", KG or LBS units and the Protected flag. It is stored through AddItem,
                /// then added to the bound table and committed, and its key is appended to list for
                /// reselection.
                /// </summary>
                private void Loading_Add(string ParName, DataRowView drv, List<object[]> list, bool metric)
                {
                    string FacDir = dataFacility.FacilityDir(drv["FacName"] as string);
                    if (FindExistingItem(drv["FacName"] as string, new object[] { FacDir, drv["LocName"], ParName }, false) == null)
                    {
                        DataRow newRow = ((DataTable)grid.ZendeLia_BindingSource.DataSource).NewRow();
                        grid.VerifyDataRow(newRow, false, true);
                        newRow["FacDir"] = FacDir;
                        newRow["FacName"] = (drv["FacName"] as string);
                        newRow["LocName"] = (drv["LocName"] as string);
                        newRow["LocDesc"] = (drv["LocDesc"] as string);
                        newRow["LocType"] = drv["LocType"];
                        newRow["ParName"] = ParName;
                        string sLoading = " Loading";
                        string sDesc = drv["Description"].ToString();
                        // The description is shortened so the suffix fits the column. For example
                        // with MaxLength 40 the source description keeps at most 32 characters
                        // before " Loading" (8 characters) is appended.
                        int len = newRow.Table.Columns["Description"].MaxLength - sLoading.Length;
                        if (sDesc.Length > len)
                        {
                            sDesc = sDesc.Substring(0, len);
                        }
                        newRow["Description"] = sDesc + sLoading;
                        newRow["Units"] = (metric ? "KG" : "LBS");
                        newRow["ParDecimal"] = drv["ParDecimal"];
                        newRow["Hourly"] = drv["Hourly"];
                        newRow["Protected"] = true;
                        newRow["HourlyType"] = drv["HourlyType"];
                        newRow["LowerLimit"] = drv["LowerLimit"];
                        newRow["UpperLimit"] = drv["UpperLimit"];
                        // The database insert comes first. Adding the row to the bound table and
                        // committing it afterwards leaves it in the Unchanged state rather than as
                        // a pending addition.
                        AddItem(drv["FacName"] as string, newRow);
                        ((DataTable)grid.ZendeLia_BindingSource.DataSource).Rows.Add(newRow);
                        ((DataTable)grid.ZendeLia_BindingSource.DataSource).AcceptChanges();
                        list.Add(new object[] { newRow["FacName"] as string, newRow["LocName"] as string, newRow["ParName"] as string });
                    }
                }

                /// <summary>
                /// Creates the fixed set of ~ parameters for a biosolid or biosite location;
                /// existing ones are skipped by CreateBioLP. Six tonnage parameters are created for
                /// every type. BioSolid adds trip and quantity parameters for either cake (BioType
                /// 0) or liquid. BioSite adds per-area tonnage when SiteType is 0 or 3, plus cake
                /// and liquid trip and quantity parameters and three nitrogen parameters. Quantity
                /// descriptions and units follow metric.
                /// </summary>
                public void CreateDefaultBioLPs(DataRow row, bool metric, dataLocation.LocType locationType)
                {
                    CreateBioLP(row, "~MTONS", "Dry Metric Tons", "MTons", 2);
                    CreateBioLP(row, "~TONS", "Dry Tons", "Tons", 2);
                    CreateBioLP(row, "~W_MTONS", "Wet Metric Tons", "MTons", 2);
                    CreateBioLP(row, "~W_MTONS_H", "Wet Metric Tons per Hectare", "MTons", 2);
                    CreateBioLP(row, "~W_TONS", "Wet Tons", "Tons", 2);
                    CreateBioLP(row, "~W_TONS_A", "Wet Tons per Acre", "Tons", 2);
                    if (locationType == dataLocation.LocType.BioSolid)
                    {
                        // BioType and SiteType are unboxed as ushort, so the row must hold them as
                        // exactly that type; any other boxed type throws InvalidCastException.
                        if ((ushort)row["BioType"] == 0) // Cake
                        {
                            CreateBioLP(row, "~S_CTRIP", "Cake # Trips", "NUM", 0);
                            CreateBioLP(row, "~S_CQTY", (metric ? "Cake Wet KG Total" : "Cake Wet Tons Total"), (metric ? "KG" : "TON"), 2);
                        }
                        else // Liquid
                        {
                            CreateBioLP(row, "~S_LTRIP", "Liquid # Trips", "NUM", 0);
                            CreateBioLP(row, "~S_LQTY", (metric ? "Liquid Liters Total" : "Liquid Gal Total"), (metric ? "L" : "GAL"), 2);
                        }
                    }
                    else if (locationType == dataLocation.LocType.BioSite)
                    {
                        if ((ushort)row["SiteType"] == 0 || (ushort)row["SiteType"] == 3)
                        {
                            CreateBioLP(row, "~TONS_A", "Dry Tons/Acre", "Tons/Acre", 2);
                            CreateBioLP(row, "~MTONS_H", "Dry Metric Tons/Hect", "MTons/Hect", 2);
                        }
                        CreateBioLP(row, "~S_CTRIP", "Cake # Trips", "NUM", 0);
                        CreateBioLP(row, "~S_CQTY", (metric ? "Cake Wet KG Total" : "Cake Wet Tons Total"), (metric ? "KG" : "TON"), 2);
                        CreateBioLP(row, "~S_LTRIP", "Liquid # Trips", "NUM", 0);
                        CreateBioLP(row, "~S_LQTY", (metric ? "Liquid Liters Total" : "Liquid Gal Total"), (metric ? "L" : "GAL"), 2);
                        CreateBioLP(row, "~B_NITRO", (metric ? "KG Avail Nitrogen" : "Avail Nitrogen Applied"), (metric ? "KG" : "LB"), 2);
                        CreateBioLP(row, "~A_NITRO", "Avail Nitrogen Applied LB/A", "LB/Acre", 2);
                        CreateBioLP(row, "~H_NITRO", "Avail Nitrogen Applied", "KG/Hect", 2);
                    }
                }

                /// <summary>
                /// Adds one LP record for the location in row, unless that directory, location and
                /// parameter already exist. The new row comes from the patched schema and is passed
                /// through grid_ZendeLia_VerifyDataRow. It copies the location's name, its
                /// Description as LocDesc and its LocType, and is marked Protected. It is written
                /// through AddItem only and is not added to any grid.
                /// </summary>
                public void CreateBioLP(DataRow row, string ParName, string Description, string Units, int decimalPlaces)
                {
                    string sFacDir = dataFacility.FacilityDir(row["FacName"] as string);
                    if (FindExistingItem(row["FacName"] as string, new object[] { sFacDir, row["LocName"], ParName }, false) == null)
                    {
                        DataRow newRow = GetSchemaPatched().NewRow();
                        grid_ZendeLia_VerifyDataRow(this, new RowEventArgs(newRow, false, true, false, false));
                        newRow["FacDir"] = sFacDir;
                        newRow["FacName"] = row["FacName"];
                        newRow["LocName"] = row["LocName"];
                        newRow["LocDesc"] = row["Description"];
                        newRow["LocType"] = row["LocType"];
                        newRow["Protected"] = true;
                        newRow["ParName"] = ParName;
                        newRow["Description"] = Description;
                        newRow["Units"] = Units;
                        // Decimals are clamped to the same 0 through 10 range that
                        // dt_ColumnChanging enforces; for example 12 is stored as 10 and -1 as 0.
                        if (decimalPlaces < 0)
                        {
                            decimalPlaces = 0;
                        }
                        if (decimalPlaces > 10)
                        {
                            decimalPlaces = 10;
                        }
                        newRow["ParDecimal"] = decimalPlaces;
                        AddItem(row["FacName"] as string, newRow);
                    }
                }

                /// <summary>
                /// Opens frmLPAdd for the selected rows so parameters can be added to their
                /// locations, then refreshes the grid for this location type.
                /// </summary>
                private void addParameters_Click(object sender, EventArgs e)
                {
                    //Instantiate the Add New Parameters to LPs Dialog
                    List<DataRow> rows = grid.ZendeLia_SelectedRows.Cast<DataRowView>().Select(x => x.Row).ToList();
                    using (frmLPAdd frm = new frmLPAdd(_LocType, rows))
                    {
                        frm.ShowDialog();
                    }
                    //We have to do this to fix the form size and other grid specific stuff
                    grid.RefreshBegin(_LocType);
                }

                public override void PickList_InitGrid()
                {
                    if (grid.ZendeLia_AllowMultiSelect == false || grid.ZendeLia_SingleSelectWithinMulti == true)
                    {
                        dlgPickList.StatusText = "Add new or edit existing Location:Parameter by selecting a single entry.";
                    }
                    else
                    {
                        dlgPickList.StatusText = "Add new or edit existing Location:Parameter combinations by selecting single or multiple entries.";
                    }
                    IsNoneSelected = false;
                    if (AllowNone)
                    {
                        dlgPickList.zendeLiaBindingNavigator1.Items.Add(new ToolStripButton(SharedResources.Properties.Resources.frm_PickList_None, null, zendeLiaBindingNavigator1_OnNone, "btnNone"));
                        dlgPickList.zendeLiaBindingNavigator1.Items["btnNone"].Alignment = ToolStripItemAlignment.Right;
                        dlgPickList.zendeLiaBindingNavigator1.Items["btnNone"].Overflow = ToolStripItemOverflow.Never;
                    }
                }

                // ----- User has accepted <none > option
                private void zendeLiaBindingNavigator1_OnNone(object sender, EventArgs e)
                {
                    dlgPickList.c1TrueDBGrid1.ClearFilters(); // make sure stale filter is removed
                                                              // Set row values to <none>        
                    DataTable dt = (DataTable)dlgPickList.c1TrueDBGrid1.ZendeLia_BindingSource.DataSource;
                    // The row is built on a clone so that passing it through VerifyDataRow does
                    // not touch dt. Rows.Add with its ItemArray then copies those values into a
                    // new row of dt after dt has been cleared.
                    DataRow row = dt.Clone().NewRow();
                    dlgPickList.c1TrueDBGrid1.VerifyDataRow(row, false, true);
                    row["ParName"] = "";
                    dt.Clear();
                    dt.Rows.Add(row.ItemArray);
                    dlgPickList.c1TrueDBGrid1.SelectInitialRow();
                    IsNoneSelected = true;
                    // Set parent values
                    dlgPickList.DialogResult = DialogResult.OK; // Close dialog manually as a click has not been made exiting dialog normally
                    dlgPickList.Close();
                }

                /// <summary>
                /// Splits a combined old name at its first -, :, comma or tab into location and
                /// parameter, then renames that parameter to NewName within the same location. For
                /// example Tank1:COD gives location Tank1 and parameter COD. Empty arguments, or an
                /// old name without a separator, return false.
                /// </summary>
                public override bool Rename(Sql sql, string strNameOrDirectory, string OldName, string NewName)
                {
                    if (string.IsNullOrEmpty(strNameOrDirectory) || string.IsNullOrEmpty(OldName) || string.IsNullOrEmpty(NewName))
                    {
                        return false;
                    }
                    else
                    {
                        int i = OldName.IndexOfAny(("-:,\t").ToCharArray()); // break into loc
                        if (i < 0)
                        {
                            return false;
                        }
                        else
                        {
                            return (this.Rename(sql, strNameOrDirectory, OldName.Substring(0, i), OldName.Substring(i + 1), NewName));
                        }
                    }
                }

                /// <summary>
                /// Renames a parameter within one location across SamplingPar, Interface, data, LP,
                /// containers, data view columns, limits, LP security and the seven nitrogen
                /// columns, then in saved charts. A case-only change returns true without writing
                /// anything. Statements are chained with &amp;&amp;, so the first failure skips the
                /// rest, and charts are only rewritten when every statement succeeded.
                /// </summary>
                public bool Rename(Sql sql, string strNameOrDirectory, string locName, string oldName, string newName)
                {
                    // Source Applies to selected organization
                    if (string.IsNullOrEmpty(strNameOrDirectory) || string.IsNullOrEmpty(oldName) || string.IsNullOrEmpty(newName))
                    {
                        return false;
                    }

                    // A closed connection returns false before any change is made.
                    if (!sql.ConnectionOpen) return false;

                    bool success = true;

                    if (!string.Equals(oldName, newName, StringComparison.OrdinalIgnoreCase)) //No need to do anything if only the case changed.
                    {
                        // sFacName holds the facility directory, which names the per-facility
                        // tables and fills @facDir. @facName gets the facility name for the
                        // Interface table.
                        string sFacName = dataFacility.FacilityDir(strNameOrDirectory, sql);

                        SqlParams parms = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", sFacName),
                                                                                new ZendeLiaSqlParam("@facName",dataFacility.FacilityName(strNameOrDirectory, sql)),
                                                                                new ZendeLiaSqlParam("@locName", locName),
                                                                                new ZendeLiaSqlParam("@oldPar", oldName),
                                                                                new ZendeLiaSqlParam("@newPar", newName) });

                        // Parameter table structure IS NOT effect by this change, so don't change it!
                        string sql2 = String.Format("UPDATE SamplingPar SET ParName = @newPar FROM SamplingLoc AS t3 WHERE SamplingPar.IDRef = t3.ID AND t3.FacDir = @facDir AND t3.LocName = @locName AND SamplingPar.ParName = @oldPar");
                        success = success && sql.Execute(sql2, parms);
                        sql2 = String.Format("UPDATE Interface SET ParName = @newPar WHERE FacName = @facName AND LocName = @locName AND ParName = @oldPar");
                        success = success && sql.Execute(sql2, parms);
                        sql2 = String.Format("UPDATE {0}_Data Set ParName = @newPar WHERE LocName = @locName AND ParName = @oldPar", sFacName);
                        success = success && sql.Execute(sql2, parms);
                        sql2 = String.Format("UPDATE LP Set ParName = @newPar WHERE FacDir = @facDir AND LocName = @locName AND ParName = @oldPar");
                        success = success && sql.Execute(sql2, parms);
                        sql2 = String.Format("UPDATE Containers SET ParName = @newPar WHERE FacDir = @facDir AND LocName = @locName AND ParName = @oldPar");
                        success = success && sql.Execute(sql2, parms);
                        sql2 = String.Format("UPDATE DataViewColumn SET ParName = @newPar WHERE FacDir = @facDir AND LocName = @locName AND ParName = @oldPar");
                        success = success && sql.Execute(sql2, parms);
                        sql2 = String.Format("UPDATE {0}_PreLimit Set ParName = @newPar WHERE LocName = @locName AND ParName = @oldPar", sFacName);
                        success = success && sql.Execute(sql2, parms);
                        sql2 = String.Format("UPDATE LPSecurity SET ParName = @newPar WHERE FacDir = @facDir AND LocName = @locName AND ParName = @oldPar");
                        success = success && sql.Execute(sql2, parms);
                        sql2 = String.Format("UPDATE {0}_SiteLimit SET ParName = @newPar WHERE LocName = @locName AND ParName = @oldPar", sFacName);
                        success = success && sql.Execute(sql2, parms);
                        // The braces are doubled so the first Format leaves a quoted {0} for the
                        // column name; for example the TKN_ParName pass updates "TKN_ParName"
                        // where it equals @oldPar.
                        string sql3 = String.Format("UPDATE {0}_Nitrogen SET \"{{0}}\" = @newPar WHERE LocName = @locName AND \"{{0}}\" = @oldPar", sFacName);
                        string values = "AmmoniaNitro_ParName,TKNAdd_ParName,Nitrate_ParName,Nitrite_ParName,Add_ParName,TKN_ParName,Ammonia_ParName";
                        string[] fields = values.Split(',');
                        foreach (string f in fields)
                        {
                            success = success && sql.Execute(string.Format(sql3, f), parms);
                        }

                        // CHARTS
                        if (success)
                        {
                            // Get a list of all charts
                            DataTable charts = sql.ReadDataTable("SELECT ChartID FROM Charts");
                            // Only charts whose file exists are loaded. Each matching series,
                            // compared without case, is renamed in place, and every loaded chart
                            // is saved back while success holds.
                            foreach (DataRow cRow in charts.Rows)
                            {
                                // Older charts may have been previously deleted from disk, but are in the database
                                string sPath = System.IO.Path.Combine(userVars.Storage.GetChartsPath(), ZendeLiaChart.GenerateChartFileName((int)cRow["ChartID"]));
                                if (System.IO.File.Exists(sPath))
                                {
                                    using (ZendeLiaChart theChart = new ZendeLiaChart((int)cRow["ChartID"])) // load chart
                                    {
                                        theChart.NoUI = true; // no UI
                                        theChart.CreateControl();
                                        foreach (ZendeLiaSeries srs in theChart.Series)
                                        {
                                            if (srs.FacDir.EqualsNoCase(sFacName) && srs.LocName.EqualsNoCase(locName) && srs.ParName.EqualsNoCase(oldName))
                                            {
                                                srs.ParName = newName;
                                            }
                                        }
                                        success = success && theChart.SaveChart();
                                    }
                                }
                            }
                        }
                    }
                    return success;
                }

                /// <summary>
                /// Moves a parameter to another location and/or renames it in one step. Sampling
                /// locations linked through SamplingMulti get the new location name, and their
                /// SamplingPar rows the new parameter. Then Interface, data, LP, data view columns,
                /// pretreatment limits and LP security get both new names. When neither name
                /// changes beyond letter case, nothing is written and true is returned; after the
                /// first failed statement, the rest are skipped.
                /// </summary>
                public bool MoveLocRenamePar(Sql sql, string strNameOrDirectory, string strOldLocName, string strNewLocName, string strOldParName, string strNewParName)
                {
                    // Source Applies to selected organization
                    if (string.IsNullOrEmpty(strNameOrDirectory) || string.IsNullOrEmpty(strOldLocName) || string.IsNullOrEmpty(strNewLocName) || string.IsNullOrEmpty(strOldParName) || string.IsNullOrEmpty(strNewParName))
                    {
                        return false;
                    }

                    if (!sql.ConnectionOpen)
                    {
                        return false;
                    }

                    bool success = true;

                    if (!string.Equals(strOldLocName, strNewLocName, StringComparison.OrdinalIgnoreCase) || !string.Equals(strOldParName, strNewParName, StringComparison.OrdinalIgnoreCase)) //No need to do anything if only the case changed.
                    {
                        string facDir = dataFacility.FacilityDir(strNameOrDirectory, sql);

                        SqlParams parms = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", facDir),
                                                                                new ZendeLiaSqlParam("@facName",dataFacility.FacilityName(strNameOrDirectory, sql)),
                                                                                new ZendeLiaSqlParam("@oldLoc", strOldLocName),
                                                                                new ZendeLiaSqlParam("@newLoc", strNewLocName),
                                                                                new ZendeLiaSqlParam("@oldPar", strOldParName),
                                                                                new ZendeLiaSqlParam("@newPar", strNewParName)});
                        // Collects the IDs of this combination's sampling locations that have
                        // SamplingMulti entries. Only those sampling locations and their
                        // parameters are changed below.
                        string sql2 = "SELECT t3.ID FROM " +
                                    "SamplingMulti AS t1 " +
                                        "INNER JOIN SamplingPar AS t2 ON t1.IDRef = t2.ID " +
                                        "INNER JOIN SamplingLoc AS t3 ON t2.IDRef = t3.ID " +
                                        "WHERE t3.FacDir = @facDir AND t3.LocName = @oldLoc AND t2.ParName = @oldPar";
                        DataTable tbl = sql.ReadDataTable(sql2, parms);
                        if (tbl.Rows.Count > 0)
                        {
                            // The IDs are joined with commas into an IN list; for example IDs 5
                            // and 9 give IN (5,9). A location reached through several entries
                            // appears more than once, which an IN list accepts.
                            StringBuilder str = new StringBuilder();
                            foreach (DataRow row in tbl.Rows)
                            {
                                if (!string.IsNullOrEmpty(str.ToString()))
                                {
                                    str.Append(",");
                                }
                                str.Append(row[0]);
                            }
                            // The sampling location is renamed only when the location really
                            // changes, and the SamplingPar rows under those IDs only when the
                            // parameter really changes.
                            if (!string.Equals(strOldLocName, strNewLocName, StringComparison.OrdinalIgnoreCase)) //No need to do anything if only the case changed.
                            {
                                sql2 = string.Format("UPDATE SamplingLoc SET LocName = @newLoc WHERE ID IN ({0})", str.ToString());
                                success = success && sql.Execute(sql2, parms);
                            }
                            if (!string.Equals(strOldParName, strNewParName, StringComparison.OrdinalIgnoreCase)) //No need to do anything if only the case changed.
                            {
                                sql2 = string.Format("UPDATE SamplingPar SET ParName = @newPar WHERE IDRef IN ({0}) AND ParName = @oldPar", str.ToString());
                                success = success && sql.Execute(sql2, parms);
                            }
                        }
                        sql2 = String.Format("UPDATE Interface SET LocName = @newLoc, ParName = @newPar WHERE FacName = @facName AND LocName = @oldLoc AND ParName = @oldPar");
                        success = success && sql.Execute(sql2, parms);
                        sql2 = String.Format("UPDATE {0}_Data Set LocName = @newLoc, ParName = @newPar WHERE LocName = @oldLoc AND ParName = @oldPar", facDir);
                        success = success && sql.Execute(sql2, parms);
                        sql2 = String.Format("UPDATE LP Set LocName = @newLoc, ParName = @newPar WHERE FacDir = @facDir AND LocName = @oldLoc AND ParName = @oldPar");
                        success = success && sql.Execute(sql2, parms);
                        sql2 = String.Format("UPDATE DataViewColumn SET LocName = @newLoc, ParName = @newPar WHERE FacDir = @facDir AND LocName = @oldLoc AND ParName = @oldPar");
                        success = success && sql.Execute(sql2, parms);
                        sql2 = String.Format("UPDATE {0}_PreLimit Set LocName = @newLoc, ParName = @newPar WHERE LocName = @oldLoc AND ParName = @oldPar", facDir);
                        success = success && sql.Execute(sql2, parms);
                        sql2 = String.Format("UPDATE LPSecurity Set LocName = @newLoc, ParName = @newPar WHERE FacDir = @facDir AND LocName = @oldLoc AND ParName = @oldPar");
                        success = success && sql.Execute(sql2, parms);
                    }
                    return success;
                }

                /// <summary>
                /// Shows the usage report. The wait cursor is on only while the text is compiled,
                /// and the message box callback adds a copy button.
                /// </summary>
                public static void LPUsage(string strNameOrDirectory, string LocName, string ParName)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    string text = GetLPUsageText(strNameOrDirectory, LocName, ParName);

                    Cursor.Current = Cursors.Default;
                    ZendeLiaMessageBox.Show(text, ZendeLiaMessageBox_LPUsage, new ZendeLiaMessageBoxEventArgs());
                }

                /// <summary>
                /// Builds a readable usage report inside a progress dialog. Sections come in order:
                /// the LP itself; its location with type-specific detail; data count and date
                /// range; the user's LP security level; data view columns; pretreatment limits and
                /// surcharges (PreTreatment only); sampling events; formulas that refer to it; and
                /// interface links. Each section runs only while progress.Continue is true, so a
                /// cancel returns the text gathered so far.
                /// </summary>
                public static string GetLPUsageText(string strNameOrDirectory, string LocName, string ParName)
                {
                    StringBuilder sb = new StringBuilder();
                    ZendeLiaProgress.ShowDialog(null, null, progress =>
                    {
                        progress.Style = ProgressBarStyle.Marquee;
                        progress.Status = "Compiling L:P usage data...";
                        using (Sql useSql = new Sql())
                        {
                            if (useSql != null && useSql.ConnectionOpen)
                            {
                                // sFacName is the directory used for per-facility tables and for
                                // @facDir. sFacName2 is the facility name, passed through
                                // StringEx.SqlSafe, used for the Interface lookup.
                                string sFacName = dataFacility.FacilityDir(strNameOrDirectory, useSql);
                                string sFacName2 = StringEx.SqlSafe(dataFacility.FacilityName(strNameOrDirectory, useSql));
                                string none = SharedResources.Properties.Resources.pkl_LP_LPUsage_None;
                                string range = SharedResources.Properties.Resources.pkl_LP_LPUsage_Range;
                                dataFacility.FacilityType FacType = ZendeLiaLicense.AppSplit(false);

                                // GetExistingItem receives the key in TableKey order: directory,
                                // location, parameter.
                                DataRow lpRow = new dataLP(null, 0).GetExistingItem(null, new object[] { sFacName, LocName, ParName });
                                if (lpRow != null)
                                {
                                    sb.Append(SharedResources.Properties.Resources.grd_Default_LPName + ":\n   " + lpRow["LocName"]?.ToString() + ":" + lpRow["ParName"]?.ToString() + " - " + lpRow["Description"]?.ToString() + "\\");
                                }
                                else
                                {
                                    sb.Append(none + "\\");
                                }
                                sb.Append(SharedResources.Properties.Resources.pkl_LP_LPUsage_Disclaimer + "\n\n");
                                if (progress.Continue)
                                {
                                    //Get the Location info.
                                    string sql = string.Format("SELECT LocName, Description, CAST(LocType AS INTEGER) AS LocType, Detail FROM {0}_Location WHERE LocName = @locName", sFacName);
                                    DataTable locTable = useSql.ReadDataTable(sql, new SqlParams("@locName", LocName));
                                    if (locTable.Rows.Count > 0)
                                    {
                                        //Patch the columns, and display the location information.
                                        dataLocation.dt_patch_LocDetail(locTable, 0, true);

                                        // lpRow is reused for the location row. dt_patch_LocDetail
                                        // has already expanded Detail into the columns the type
                                        // switch reads, such as BioType, SiteOwner and
                                        // PreIndustry.
                                        lpRow = locTable.Rows[0];
                                        // An undefined type value produces no location section,
                                        // because the text is added only for defined LocType
                                        // members.
                                        if (Enum.IsDefined(typeof(dataLocation.LocType), (dataLocation.LocType)lpRow["LocType"]))
                                        {
                                            sb.Append(PrivateResources.GetString("enm_LocType_" + ((dataLocation.LocType)lpRow["LocType"]).ToString()) + ":\n");
                                            sb.Append("   " + lpRow["LocName"].ToString());
                                            if (!string.IsNullOrEmpty(lpRow["Description"] as string))
                                            {
                                                sb.Append(" - " + lpRow["Description"].ToString());
                                            }
                                            sb.Append("\n");
                                            switch ((dataLocation.LocType)lpRow["LocType"])
                                            {
                                                case dataLocation.LocType.Location:
                                                    break;
                                                case dataLocation.LocType.BioSolid:
                                                    if ((ushort)lpRow["BioType"] >= 0)
                                                    {
                                                        sb.Append("      (" + SharedResources.Properties.Resources.grd_Default_fldType + ": " + ((dataLocation.LocBioType)(ushort)lpRow["BioType"]).ToString() + ")\n");
                                                    }
                                                    break;
                                                case dataLocation.LocType.BioSite:
                                                    if (!string.IsNullOrEmpty(lpRow["SiteOwner"] as string))
                                                    {
                                                        sb.Append("      (" + SharedResources.Properties.Resources.grd_Default_Owner + ": " + lpRow["SiteOwner"]?.ToString() + ")\n");
                                                    }
                                                    break;
                                                case dataLocation.LocType.PreSampPoint:
                                                    if (!string.IsNullOrEmpty(lpRow["PreIndustry"] as string))
                                                    {
                                                        sb.Append("      (" + SharedResources.Properties.Resources.grd_Default_PreIndustry + ": " + lpRow["PreIndustry"]?.ToString() + ")\n");
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        sb.Append(SharedResources.Properties.Resources.grd_Default_LocName + ":\n   Not found\n");
                                    }

                                    if (progress.Continue)
                                    {
                                        //Get the Data Range Infomation
                                        string fields = string.Format("FROM {0}_Data WHERE LocName = @locName AND ParName = @parName", sFacName);
                                        SqlParams parms = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@locName", LocName), new ZendeLiaSqlParam("@parName", ParName) });

                                        // The count decides between a range line and the none
                                        // text. The first and last DateTime values come from
                                        // ascending and descending TOP 1 queries and are formatted
                                        // with the pkl_LP_LPUsage_Range pattern.
                                        int iCount = useSql.ReadInt("SELECT COUNT(*) " + fields, parms);
                                        if (iCount > 0)
                                        {
                                            string min = useSql.ReadString("SELECT TOP 1 DateTime " + fields + " ORDER BY DateTime", parms);
                                            string max = useSql.ReadString("SELECT TOP 1 DateTime " + fields + " ORDER BY DateTime DESC", parms);
                                            sb.Append(SharedResources.Properties.Resources.dataData_Text + ":\n   " + String.Format(range, iCount.ToString(), DateTimeEx.ToStringHourly(StringEx.ToDateTime(min)), DateTimeEx.ToStringHourly(StringEx.ToDateTime(max))) + "\n");
                                        }
                                        else
                                        {
                                            sb.Append(SharedResources.Properties.Resources.dataData_Text + ":\n   " + none + "\n");
                                        }

                                        if (progress.Continue)
                                        {
                                            // LP Security
                                            string sql3 = "SELECT Level FROM LPSecurity WHERE FacDir = @facDir AND UserName = @userName AND LocName = @locName AND ParName = @parName";
                                            SqlParams parms3 = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", sFacName), new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName),  new ZendeLiaSqlParam("@locName", LocName), new ZendeLiaSqlParam("@parName", ParName) });
                                            int iCount3 = useSql.ReadInt(sql3, parms3);
                                            // A level that is not a defined LPSecurityType shows
                                            // the none text.
                                            if (Enum.IsDefined(typeof(LPSecurityType), iCount3))
                                            {
                                                sb.Append(SharedResources.Properties.Resources.dataLPSecurity_Text + ":\n   " + PrivateResources.GetString("enm_LPSecurityType_" + ((LPSecurityType)iCount3).ToString()) + "\n");
                                            }
                                            else
                                            {
                                                sb.Append(SharedResources.Properties.Resources.dataLPSecurity_Text + ":\n   " + none + "\n");
                                            }

                                            if (progress.Continue)
                                            {
                                                //DataView Columns
                                                string sql2 = "SELECT DVName, Header FROM DataViewColumn INNER JOIN DataView ON DataView.DataViewID = DataViewColumn.DataViewID WHERE DataViewColumn.FacDir = @facDir AND DataViewColumn.LocName = @locName AND DataViewColumn.ParName = @parName ORDER BY DVName";
                                                SqlParams parms2 = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", sFacName), new ZendeLiaSqlParam("@locName", LocName), new ZendeLiaSqlParam("@parName", ParName) });
                                                DataTable dtDV = useSql.ReadDataTable(sql2, parms2);
                                                if (dtDV.Rows.Count > 0)
                                                {
                                                    sb.Append(SharedResources.Properties.Resources.dataDV_Text + ":\n");
                                                    foreach (DataRow dr in dtDV.Rows)
                                                    {
                                                        sb.Append("   " + dr["DVName"]?.ToString() + "\n      " + (!string.IsNullOrEmpty(dr["Header"] as string) ? (dr["Header"] as string) : "").Replace("\r", "").Replace("\n", "; ") + "\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(SharedResources.Properties.Resources.dataDV_Text + ":\n   " + none + "\n");
                                                }

                                                if (progress.Continue)
                                                {
                                                    // Limit type 1 is reported under dataPreLimit_Text
                                                    // and type 2 under dataSurcharge_Text, each only for
                                                    // a PreTreatment license, using the first and last
                                                    // EffectiveDate as the range.
                                                    if (FacType == dataFacility.FacilityType.PreTreatment)
                                                    {
                                                        string fields3 = string.Format("FROM {0}_PreLimit WHERE LimitType = 1 AND LocName = @locName AND ParName = @parName", sFacName);
                                                        SqlParams parmsLimit = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@locName", LocName), new ZendeLiaSqlParam("@parName", ParName) });
                                                        int iCountLimit = useSql.ReadInt("SELECT COUNT(*) " + fields3, parmsLimit);
                                                        if (iCountLimit > 0)
                                                        {
                                                            int min3 = useSql.ReadInt("SELECT TOP 1 EffectiveDate " + fields3 + " ORDER BY EffectiveDate", parmsLimit);
                                                            int max3 = useSql.ReadInt("SELECT TOP 1 EffectiveDate " + fields3 + " ORDER BY EffectiveDate DESC", parmsLimit);
                                                            sb.Append(SharedResources.Properties.Resources.dataPreLimit_Text + ":\n   " + String.Format(range, iCountLimit.ToString(), DateTimeEx.ToStringHourly(Int32Ex.ToDateTime(min3)), DateTimeEx.ToStringHourly(Int32Ex.ToDateTime(max3))) + "\n");
                                                        }
                                                        else
                                                        {
                                                            sb.Append(SharedResources.Properties.Resources.dataPreLimit_Text + ":\n   " + none + "\n");
                                                        }
                                                    }

                                                    if (progress.Continue)
                                                    {

                                                        if (FacType == dataFacility.FacilityType.PreTreatment)
                                                        {
                                                            string fields3 = string.Format("FROM {0}_PreLimit WHERE LimitType = 2 AND LocName = @locName AND ParName = @parName", sFacName);
                                                            SqlParams parms4 = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@locName", LocName), new ZendeLiaSqlParam("@parName", ParName) });

                                                            int iCount4 = useSql.ReadInt("SELECT COUNT(*) " + fields3, parms4);
                                                            if (iCount4 > 0)
                                                            {
                                                                int min4 = useSql.ReadInt("SELECT TOP 1 EffectiveDate " + fields3 + " ORDER BY EffectiveDate", parms4);
                                                                int max4 = useSql.ReadInt("SELECT TOP 1 EffectiveDate " + fields3 + " ORDER BY EffectiveDate DESC", parms4);

                                                                sb.Append(SharedResources.Properties.Resources.dataSurcharge_Text + ":\n   " + String.Format(range, iCount4.ToString(), DateTimeEx.ToStringHourly(Int32Ex.ToDateTime(min4)), DateTimeEx.ToStringHourly(Int32Ex.ToDateTime(max4))) + "\n");
                                                            }
                                                            else
                                                            {
                                                                sb.Append(SharedResources.Properties.Resources.dataSurcharge_Text + ":\n   " + none + "\n");
                                                            }
                                                        }
                                                        if (progress.Continue)
                                                        {
                                                            string fields5 = "FROM SamplingPar AS t1 INNER JOIN SamplingLoc AS t2 ON t1.IDRef = t2.ID WHERE t2.FacDir = @facDir AND t2.LocName = @locName AND t1.ParName = @parName";
                                                            SqlParams parms5 = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", sFacName), new ZendeLiaSqlParam("@locName", LocName), new ZendeLiaSqlParam("@parName", ParName) });
                                                            int iCount5 = useSql.ReadInt("SELECT COUNT(*) " + fields5, parms5);
                                                            if (iCount5 > 0)
                                                            {
                                                                int min5 = useSql.ReadInt("SELECT TOP 1 LocDate " + fields5 + " ORDER BY LocDate", parms5);
                                                                int max5 = useSql.ReadInt("SELECT TOP 1 LocDate " + fields5 + " ORDER BY LocDate DESC", parms5);
                                                                sb.Append("Sampling Events:\n   " + String.Format(range, iCount5.ToString(), DateTimeEx.ToStringHourly(Int32Ex.ToDateTime(min5)), DateTimeEx.ToStringHourly(Int32Ex.ToDateTime(max5))) + "\n");
                                                            }
                                                            else
                                                            {
                                                                sb.Append("Sampling Events:\n   " + none + "\n");
                                                            }
                                                            if (progress.Continue)
                                                            {
                                                                sql = string.Format("SELECT FormulaName FROM {0}_Formula WHERE UPPER(Parsed) LIKE @lpString ORDER BY FormulaName", sFacName);
                                                                // Formulas are found by searching their upper-cased
                                                                // parsed text. For example location Tank1 and
                                                                // parameter cod give the pattern %LP(TANK1,COD)%.
                                                                SqlParams parms6 = new SqlParams("@lpString", String.Format("%LP({0},{1})%", LocName.ToUpper(), ParName.ToUpper()));
                                                                DataTable tbl = useSql.ReadDataTable(sql, parms6);
                                                                if (tbl.Rows.Count > 0)
                                                                {
                                                                    sb.Append(SharedResources.Properties.Resources.dataFormula_Text + ":\n");
                                                                    foreach (DataRow dr in tbl.Rows)
                                                                    {
                                                                        sb.Append("   " + dr["FormulaName"]?.ToString() + "\n");
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    sb.Append(SharedResources.Properties.Resources.dataFormula_Text + ":\n   " + none + "\n");
                                                                }

                                                                if (progress.Continue)
                                                                {

                                                                    string sqlLinks = "SELECT LinkName FROM Interface WHERE FacName = @facName AND LocName = @locName AND ParName = @parName ORDER BY LinkName";
                                                                    // Interface links are matched by facility name, not
                                                                    // by directory.
                                                                    SqlParams parmsLinks = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facName", sFacName2), new ZendeLiaSqlParam("@locName", LocName), new ZendeLiaSqlParam("@parName", ParName) });
                                                                    DataTable tbl3 = useSql.ReadDataTable(sqlLinks, parmsLinks);
                                                                    if (tbl3.Rows.Count > 0)
                                                                    {
                                                                        sb.Append(SharedResources.Properties.Resources.txt_License_OpcDde + ":\n");
                                                                        foreach (DataRow dr in tbl3.Rows)
                                                                        {
                                                                            sb.Append("   " + dr["LinkName"]?.ToString() + "\n");
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        sb.Append(SharedResources.Properties.Resources.txt_License_OpcDde + ":\n   " + none + "\n");
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    });
                    return sb.ToString();
                }

                // Returns the usage of a Location:Parameter as structured data.
                public static LPUsageInfo GetLPUsageClass(string strNameOrDirectory, string LocName, string ParName)
                {
                    // Collects the same usage facts as GetLPUsageText into an LPUsageInfo. One
                    // parameter set serves every query, with @dvID and @lpString added as they are
                    // needed. Unlike GetLPUsageText, both limit sections run regardless of
                    // facility type, and sections with no records leave their fields unset. The
                    // result is assigned to retUsageInfo only after the last section completes, so
                    // a cancelled run returns an empty LPUsageInfo.
                    LPUsageInfo retUsageInfo = new LPUsageInfo();
                    ZendeLiaProgress.ShowDialog((IWin32Window)null, null, work: progress =>
                    {
                        progress.Style = ProgressBarStyle.Marquee;
                        progress.Status = "Compiling L:P usage data...";
                        using (Sql useSql = new Sql())
                        {
                            if (useSql != null && useSql.ConnectionOpen)
                            {
                                string sFacName = dataFacility.FacilityDir(strNameOrDirectory, useSql);
                                string sFacName2 = StringEx.SqlSafe(dataFacility.FacilityName(strNameOrDirectory, useSql));
                                int iCount = 0;
                                LPUsageInfo usageInfo = new LPUsageInfo(strNameOrDirectory, LocName, ParName);

                                DataRow lpRow = new dataLP(null, 0).GetExistingItem(null, new object[] { sFacName, LocName, ParName });
                                if (lpRow != null)
                                {
                                    usageInfo.LPDescription = string.Format("{0}:{1} - {2}", lpRow["LocName"] as string, lpRow["ParName"] as string, lpRow["Description"] as string);
                                }
                                if (progress.Continue)
                                {
                                    //Get the Location info.
                                    string sql = string.Format("SELECT LocName, Description, CAST(LocType AS INTEGER) AS LocType, Detail FROM {0}_Location WHERE LocName = @locName", sFacName);
                                    DataTable locTable = useSql.ReadDataTable(sql, new SqlParams("@locName", LocName));
                                    if (locTable.Rows.Count > 0)
                                    {
                                        //Patch the columns, and read the location information.
                                        dataLocation.dt_patch_LocDetail(locTable, 0, true);

                                        lpRow = locTable.Rows[0];
                                        if (Enum.IsDefined(typeof(dataLocation.LocType), (dataLocation.LocType)lpRow["LocType"]))
                                        {
                                            usageInfo.LocationType = (dataLocation.LocType)lpRow["LocType"];
                                            usageInfo.LocationDescription = lpRow["LocName"] as string;
                                            if (!string.IsNullOrWhiteSpace(lpRow["Description"].ToString()))
                                            {
                                                usageInfo.LocationDescription += " - " + (lpRow["Description"] as string);
                                            }
                                            switch ((dataLocation.LocType)lpRow["LocType"])
                                            {
                                                case dataLocation.LocType.Location:
                                                    break;
                                                case dataLocation.LocType.BioSolid:
                                                    if ((ushort)lpRow["BioType"] >= 0)
                                                    {
                                                        usageInfo.LocationGroup = ((dataLocation.LocBioType)(ushort)lpRow["BioType"]).ToString();
                                                    }
                                                    break;
                                                case dataLocation.LocType.BioSite:
                                                    if (!string.IsNullOrEmpty(lpRow["SiteOwner"] as string))
                                                    {
                                                        usageInfo.LocationGroup = lpRow["SiteOwner"] as string;
                                                    }
                                                    break;
                                                case dataLocation.LocType.PreSampPoint:
                                                    if (!string.IsNullOrEmpty(lpRow["PreIndustry"] as string))
                                                    {
                                                        usageInfo.LocationGroup = lpRow["PreIndustry"] as string;
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        usageInfo.LocationDescription = "Not found";
                                    }

                                    if (progress.Continue)
                                    {
                                        SqlParams parms = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", sFacName), new ZendeLiaSqlParam("@facName", sFacName2), new ZendeLiaSqlParam("@locName", LocName), new ZendeLiaSqlParam("@parName", ParName), new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName) });

                                        //Get the Data Range Infomation
                                        string fields = string.Format("FROM {0}_Data WHERE LocName = @locName AND ParName = @parName", sFacName);
                                        iCount = useSql.ReadInt("SELECT COUNT(*)" + fields, parms);
                                        if (iCount > 0)
                                        {
                                            string min = useSql.ReadString("SELECT TOP 1 DateTime " + fields + " ORDER BY DateTime", parms);
                                            string max = useSql.ReadString("SELECT TOP 1 DateTime " + fields + " ORDER BY DateTime DESC", parms);
                                            usageInfo.DataRange = string.Format(SharedResources.Properties.Resources.pkl_LP_LPUsage_Range, iCount, DateTimeEx.ToStringHourly(StringEx.ToDateTime(min)), DateTimeEx.ToStringHourly(StringEx.ToDateTime(max)));
                                        }

                                        if (progress.Continue)
                                        {
                                            //LP Security
                                            string sql3 = "SELECT Level FROM LPSecurity WHERE FacDir = @facDir AND UserName = @userName AND LocName = @locName AND ParName = @parName";
                                            // Uses the shared parameter set, which already holds
                                            // @userName for this query.
                                            iCount = useSql.ReadInt(sql3, parms);
                                            if (Enum.IsDefined(typeof(LPSecurityType), iCount))
                                            {
                                                usageInfo.LPSecurity = PrivateResources.GetString("enm_LPSecurityType_" + ((LPSecurityType)iCount).ToString());
                                            }

                                            if (progress.Continue)
                                            {
                                                //DataView Columns
                                                sql = "SELECT DataViewID, DVName FROM DataView WHERE DVName IS NOT NULL";
                                                parms.Add("@dvID", 0, System.Data.SqlDbType.Int);
                                                DataTable tbl = useSql.ReadDataTable(sql);
                                                // Every named data view gets an entry. It holds, in
                                                // column order, the non-empty headers of the columns
                                                // that use this combination, or an empty list when
                                                // the view uses none.
                                                foreach (DataRow dr in tbl.Rows)
                                                {
                                                    parms["@dvID"].Value = dr["DataViewID"];
                                                    List<string> headers = new List<string>();
                                                    sql = "SELECT Header FROM DataViewColumn WHERE DataViewID = @dvID AND FacDir = @facDir AND LocName = @locName AND ParName = @parName ORDER BY \"Order\"";
                                                    foreach (DataRow drHeader in useSql.ReadDataTable(sql, parms).Rows)
                                                    {
                                                        if (!string.IsNullOrEmpty(drHeader["Header"] as string))
                                                        {
                                                            headers.Add(((string)drHeader["Header"]).Replace("\r", "").Replace("\n", "; "));
                                                        }
                                                    }
                                                    usageInfo.DataViews.Add(dr["DVName"] as string, headers);
                                                }

                                                if (progress.Continue)
                                                {
                                                    string fields3 = string.Format("FROM {0}_PreLimit WHERE LimitType = 1 AND LocName = @locName AND ParName = @parName", sFacName);
                                                    iCount = useSql.ReadInt("SELECT COUNT(*) " + fields3, parms);
                                                    if (iCount > 0)
                                                    {
                                                        int min = useSql.ReadInt("SELECT TOP 1 EffectiveDate " + fields3 + " ORDER BY EffectiveDate", parms);
                                                        int max = useSql.ReadInt("SELECT TOP 1 EffectiveDate " + fields3 + " ORDER BY EffectiveDate DESC", parms);
                                                        usageInfo.SamplingPointLimits = string.Format(SharedResources.Properties.Resources.pkl_LP_LPUsage_Range, iCount, DateTimeEx.ToStringHourly(Int32Ex.ToDateTime(min)), DateTimeEx.ToStringHourly(Int32Ex.ToDateTime(max)));
                                                    }

                                                    if (progress.Continue)
                                                    {
                                                        fields3 = string.Format("FROM {0}_PreLimit WHERE LimitType = 2 AND LocName = @locName AND ParName = @parName", sFacName);
                                                        iCount = useSql.ReadInt("SELECT COUNT(*) " + fields3, parms);
                                                        if (iCount > 0)
                                                        {
                                                            int min = useSql.ReadInt("SELECT TOP 1 EffectiveDate " + fields3 + " ORDER BY EffectiveDate", parms);
                                                            int max = useSql.ReadInt("SELECT TOP 1 EffectiveDate " + fields3 + " ORDER BY EffectiveDate DESC", parms);

                                                            usageInfo.SamplingPointSurcharges = string.Format(SharedResources.Properties.Resources.pkl_LP_LPUsage_Range, iCount, DateTimeEx.ToStringHourly(Int32Ex.ToDateTime(min)), DateTimeEx.ToStringHourly(Int32Ex.ToDateTime(max)));
                                                        }

                                                        if (progress.Continue)
                                                        {
                                                            fields3 = "FROM SamplingPar AS t1 INNER JOIN SamplingLoc AS t2 ON t1.IDRef = t2.ID WHERE t2.FacDir = @facDir AND t2.LocName = @locName AND t1.ParName = @parName";
                                                            iCount = useSql.ReadInt("SELECT COUNT(*) " + fields3, parms);
                                                            if (iCount > 0)
                                                            {
                                                                int min = useSql.ReadInt("SELECT TOP 1 LocDate " + fields3 + " ORDER BY LocDate", parms);
                                                                int max = useSql.ReadInt("SELECT TOP 1 LocDate " + fields3 + " ORDER BY LocDate DESC", parms);
                                                                usageInfo.SamplingEvents = string.Format(SharedResources.Properties.Resources.pkl_LP_LPUsage_Range, iCount, DateTimeEx.ToStringHourly(Int32Ex.ToDateTime(min)), DateTimeEx.ToStringHourly(Int32Ex.ToDateTime(max)));
                                                            }

                                                            if (progress.Continue)
                                                            {
                                                                sql = string.Format("SELECT FormulaName FROM {0}_Formula WHERE UPPER(Parsed) LIKE @lpString ORDER BY FormulaName", sFacName);
                                                                // Same LIKE pattern as in GetLPUsageText, for
                                                                // example %LP(TANK1,COD)%.
                                                                parms.Add("@lpString", string.Format("%LP({0},{1})%", LocName.ToUpper(), ParName.ToUpper()), System.Data.SqlDbType.VarChar, false);
                                                                tbl = useSql.ReadDataTable(sql, parms);
                                                                if (tbl.Rows.Count > 0)
                                                                {
                                                                    foreach (DataRow dr in tbl.Rows)
                                                                    {
                                                                        usageInfo.Formulas.Add(dr["FormulaName"] as string);
                                                                    }
                                                                }

                                                                if (progress.Continue)
                                                                {
                                                                    sql = "SELECT LinkName FROM Interface WHERE FacName = @facName AND LocName = @locName AND ParName = @parName ORDER BY LinkName";
                                                                    tbl = useSql.ReadDataTable(sql, parms);
                                                                    if (tbl.Rows.Count > 0)
                                                                    {
                                                                        foreach (DataRow dr in tbl.Rows)
                                                                        {
                                                                            usageInfo.OpcDdeLinks.Add(dr["LinkName"] as string);
                                                                        }
                                                                    }

                                                                    // Assigned only here, so the caller receives either
                                                                    // every section or an empty LPUsageInfo.
                                                                    if (progress.Continue)
                                                                    {
                                                                        retUsageInfo = usageInfo;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    });
                    return retUsageInfo;
                }

                /// <summary>
                /// Adds a right-aligned Copy button to the message box's top strip. The box's event
                /// args are stored in the button's Tag for form_BtnCopy.
                /// </summary>
                private static void ZendeLiaMessageBox_LPUsage(object sender, ZendeLiaMessageBoxEventArgs e)
                {
                    // Add a copy button on the top of the form.
                    ToolStripButton button = new ToolStripButton(SharedResources.Properties.Resources.mnu_Copy, null, form_BtnCopy, "btn_Copy");
                    e.ts_top.Items[e.ts_top.Items.Add(button)].Alignment = ToolStripItemAlignment.Right;
                    (e.ts_top.Items["btn_Copy"] as ToolStripButton).Tag = e;
                }

                /// <summary>
                /// Copies the status text and the body, separated by a blank line, to the clipboard
                /// through ClipboardEx.SetTextThreadSafe. Nothing happens if the Tag holds anything
                /// else.
                /// </summary>
                private static void form_BtnCopy(object sender, EventArgs e)
                {
                    if ((sender as ToolStripButton).Tag is ZendeLiaMessageBoxEventArgs)
                    {
                        ZendeLiaMessageBoxEventArgs args = ((sender as ToolStripButton).Tag as ZendeLiaMessageBoxEventArgs);
                        ClipboardEx.SetTextThreadSafe(args.ts_main.ZendeLia_StatusText + "\n\n" + args.txt_Body.Text);
                    }
                }
                /// <summary>
                /// Decides whether a type-specific column applies to a location type. Type 0
                /// accepts every column. LocGroup fits Location, UseAsType fits BioSolid,
                /// ApplicationEntry and SiteDetail fit BioSite, and EntryType fits Location,
                /// BioSite and PreSampPoint. For example (EntryType, BioSolid) gives false, and any
                /// column not listed, such as Units, gives true.
                /// </summary>
                private bool ColumnInLocType(string ColName, dataLocation.LocType LocType)
                {
                    if (LocType == 0)
                    {
                        return true; // applies to all LocTypes
                    }

                    switch (ColName)
                    {
                        case "LocGroup": return LocType == dataLocation.LocType.Location;
                        case "UseAsType": return LocType == dataLocation.LocType.BioSolid;
                        case "ApplicationEntry": return LocType == dataLocation.LocType.BioSite;
                        case "EntryType":
                            switch (LocType)
                            {
                                case dataLocation.LocType.Location:
                                case dataLocation.LocType.BioSite:
                                case dataLocation.LocType.PreSampPoint:
                                    return true;
                            }

                            return false;
                        case "SiteDetail": return LocType == dataLocation.LocType.BioSite;
                        default: return true; // all LocTypes can use columns not mentioned here
                    }
                }

                /// <summary>
                /// Overload that lets the four-argument version open and dispose its own
                /// connection.
                /// </summary>
                public static bool IsValidLP(string strNameOrDirectory, string strLocName, string strParName)
                {
                    return IsValidLP(strNameOrDirectory, strLocName, strParName, null); // creates new Sql
                }

                /// <summary>
                /// Returns whether an LP row exists for the facility, location and parameter. Blank
                /// or whitespace arguments return false. A supplied Sql is used and left open;
                /// otherwise a new one is created and disposed here. Exceptions are logged, shown
                /// and turned into false.
                /// </summary>
                public static bool IsValidLP(string strNameOrDirectory, string strLocName, string strParName, Sql sql)
                {
                    // Source Applies to selected Organization
                    if (string.IsNullOrWhiteSpace(strNameOrDirectory) || string.IsNullOrWhiteSpace(strLocName) || string.IsNullOrWhiteSpace(strParName))
                    {
                        return false;
                    }
                    bool b = false;

                    try
                    {
                        Sql useSql = sql ?? new Sql();
                        if (useSql != null && useSql.ConnectionOpen)
                        {
                            string sql2 = "SELECT COUNT(*) FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                            SqlParams parms = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(strNameOrDirectory, useSql)),
                                                                                    new ZendeLiaSqlParam("@locName", strLocName), new ZendeLiaSqlParam("@parName", strParName) });
                            b = (useSql.ReadInt(sql2, parms) > 0);
                        }
                        // Only a connection created here is disposed; a caller's Sql stays open
                        // for further use.
                        if (sql == null)
                        {
                            useSql?.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorHandler.WriteError(string.Format("Error in dataLP::IsValidLP():  {0}", ex.Message));
                        ErrorHandler.Show("An error occured while attempting to validate a Location:Parameter.", "Error in IsValidLP()", ex);
                    }
                    return b;
                }

                public static bool IsHourlyLP(string strNameOrDirectory, string strLocName, string strParName)
                {
                    return IsHourlyLP(strNameOrDirectory, strLocName, strParName, null); // creates new Sql
                }

                /// <summary>
                /// Reads the Hourly flag of one LP row, using the supplied Sql or creating and
                /// disposing its own. Arguments are not checked for blanks here. Errors are logged
                /// and shown, and the result then stays false.
                /// </summary>
                public static bool IsHourlyLP(string strNameOrDirectory, string strLocName, string strParName, Sql sql)
                {
                    bool isHourly = false;

                    try
                    {
                        Sql useSql = sql ?? new Sql();
                        if (useSql != null && useSql.ConnectionOpen)
                        {
                            string Sql = "SELECT Hourly FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                            SqlParams parms = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(strNameOrDirectory, useSql)),
                                                                                    new ZendeLiaSqlParam("@locName", strLocName), new ZendeLiaSqlParam("@parName", strParName) });
                            isHourly = useSql.ReadBoolean(Sql, parms);
                        }
                        if (sql == null && useSql != null)
                        {
                            useSql.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorHandler.WriteError(string.Format("Error in dataLP::IsHourlyLP():  {0}", ex.Message));
                        ErrorHandler.Show("An error occured while attempting to determine hourly status of a Location:Parameter.", "Error in IsHourlyLP()", ex);
                    }
                    return isHourly;
                }

                /// <summary>
                /// Reads Units from the Parameter master table by parameter name alone, so units
                /// set on a specific Location:Parameter are not consulted. Sql ownership and error
                /// reporting work as in IsValidLP.
                /// </summary>
                public static string GetParameterUnits(string strParName, Sql sql)
                {
                    string units = "";

                    try
                    {
                        Sql useSql = sql ?? new Sql();
                        if (useSql != null && useSql.ConnectionOpen)
                        {
                            string Sql = "SELECT Units FROM Parameter WHERE ParName = @parName";
                            units = useSql.ReadString(Sql, new SqlParams("@parName", strParName));
                        }
                        if (sql == null && useSql != null)
                        {
                            useSql.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorHandler.WriteError(string.Format("Error in dataLP::GetParameterUnits():  {0}", ex.Message));
                        ErrorHandler.Show("An error occured while attempting to retrieve parameter units.", "Error in GetParameterUnits()", ex);
                    }
                    return units;
                }

                /// <summary>
                /// Reads the units stored on one LP row, keyed by directory, location and
                /// parameter. GetUnits below runs the same query.
                /// </summary>
                public static string GetParameterUnits(string strNameOrDirectory, string strLocName, string strParName, Sql sql)
                {
                    string units = "";

                    try
                    {
                        Sql useSql = sql ?? new Sql();
                        if (useSql != null && useSql.ConnectionOpen)
                        {
                            string Sql = "SELECT Units FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                            SqlParams parms = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(strNameOrDirectory, useSql)),
                                                                                    new ZendeLiaSqlParam("@locName", strLocName), new ZendeLiaSqlParam("@parName", strParName) });
                            units = useSql.ReadString(Sql, parms);
                        }
                        if (sql == null && useSql != null)
                        {
                            useSql.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorHandler.WriteError(string.Format("Error in dataLP::GetParameterUnits():  {0}", ex.Message));
                        ErrorHandler.Show("An error occured while attempting to retrieve parameter units.", "Error in GetParameterUnits()", ex);
                    }
                    return units;
                }
                /// <summary>
                /// Reads the LP row's Description, with the same Sql ownership and error handling
                /// as the other single-value lookups. An empty string is returned when the
                /// connection does not open or an error occurs.
                /// </summary>
                public static string GetDescription(string strNameOrDirectory, string strLocName, string strParName, Sql sql)
                {
                    string description = "";

                    try
                    {
                        Sql useSql = sql ?? new Sql();
                        if (useSql != null && useSql.ConnectionOpen)
                        {
                            string Sql = "SELECT Description FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                            SqlParams parms = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(strNameOrDirectory, useSql)),
                                                                                    new ZendeLiaSqlParam("@locName", strLocName), new ZendeLiaSqlParam("@parName", strParName) });
                            description = useSql.ReadString(Sql, parms);
                        }
                        if (sql == null && useSql != null)
                        {
                            useSql.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorHandler.WriteError(string.Format("Error in dataLP::GetDescription():  {0}", ex.Message));
                        ErrorHandler.Show("An error occured while attempting to retrieve parameter units.", "Error in GetDescription()", ex);
                    }
                    return description;
                }
                /// <summary>
                /// Reads ParDecimal from one LP row. 0 is returned when the connection does not
                /// open or an error occurs.
                /// </summary>
                public static int GetDecimals(string strNameOrDirectory, string strLocName, string strParName, Sql sql)
                {
                    int decPlaces = 0;

                    try
                    {
                        Sql useSql = sql ?? new Sql();
                        if (useSql != null && useSql.ConnectionOpen)
                        {
                            string Sql = "SELECT ParDecimal FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                            SqlParams parms = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(strNameOrDirectory, useSql)),
                                                                                    new ZendeLiaSqlParam("@locName", strLocName), new ZendeLiaSqlParam("@parName", strParName) });
                            decPlaces = useSql.ReadInt(Sql, parms);
                        }
                        if (sql == null && useSql != null)
                        {
                            useSql.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorHandler.WriteError(string.Format("Error in dataLP::GetDecimals():  {0}", ex.Message));
                        ErrorHandler.Show("An error occured while attempting to retrieve FLP decimals.", "Error in GetDecimals()", ex);
                    }
                    return decPlaces;
                }
                /// <summary>
                /// Runs the same query as the four-argument GetParameterUnits. It returns the LP
                /// row's units, or an empty string when the connection does not open or an error
                /// occurs.
                /// </summary>
                public static string GetUnits(string strNameOrDirectory, string strLocName, string strParName, Sql sql)
                {
                    string units = "";

                    try
                    {
                        Sql useSql = sql ?? new Sql();
                        if (useSql != null && useSql.ConnectionOpen)
                        {
                            string Sql = "SELECT Units FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                            SqlParams parms = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(strNameOrDirectory, useSql)),
                                                                                    new ZendeLiaSqlParam("@locName", strLocName), new ZendeLiaSqlParam("@parName", strParName) });
                            units = useSql.ReadString(Sql, parms);
                        }
                        if (sql == null && useSql != null)
                        {
                            useSql.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorHandler.WriteError(string.Format("Error in dataLP::GetUnits():  {0}", ex.Message));
                        ErrorHandler.Show("An error occured while attempting to retrieve FLP units.", "Error in GetUnits()", ex);
                    }
                    return units;
                }
            }
        }
