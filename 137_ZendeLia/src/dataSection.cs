/*
 * Shows one facility's Section rows in a grid. The query joins UserSecurity for the licensed user
 * and can be narrowed to a single process. The "{0}" placeholders in the query are filled with the
 * facility by dataFacility.FacilitySql. Grid layout locks most columns and picks the list of
 * SectionType values from the licence's application split and ProcessType. Column changes and row
 * deletions made in the bound DataTable are written to the database as they happen. Row
 * verification rejects names that already exist. The static SectionIsInService reads the
 * SectionHist table to find a section's in-service state at a given time.
 */
using ZendeLia.SharedResources.Properties;
using C1.Win.C1TrueDBGrid;
using System.Data;
using System.Windows.Forms;
using static ZendeLia.ProcessDefs;

namespace ZendeLia
{
    public class dataSection : dataBaseClass
    {
        #region BaseClass Members
        public override string BaseName
        {
            get { return Name; }
        }

        public override string TableName
        {
            // The "{0}" stands for the same facility prefix that FacilitySql substitutes into the
            // queries below, so each facility reads its own Section table.
            get { return "{0}" + Name; }
        }

        public override string[] TableKey
        {
            get { return new string[] { "SectionName" }; }
        }

        public override string PseudoIncrement
        {
            get { return "Sort"; }
        }

        private bool _allowFacChange = true;
        public override bool AllowFacChange
        {
            get { return _allowFacChange; }
            set { _allowFacChange = value; }
        }

        public const string Name = "Section";
        #endregion

        #region Variables
        private object _argument;                       // Mixed argument
        /// <summary>
        /// Returns the argument given to the constructor, or the base value when none was given. If
        /// this value reaches sqlContent as a string, it narrows the rows to that ProcessName.
        /// </summary>
        public override object Argument
        {
            get { return _argument ?? base.Argument; }
        }

        /// <summary>
        /// When null, no SectionType value list is set. Otherwise it is cast to the wastewater or
        /// the water process enum, chosen by the licence split in grid_InitialLayout.
        /// </summary>
        public object ProcessType;
        #endregion

        #region Constructors
        public dataSection(string strFacName)
        {
            FacName = strFacName;
        }

        public dataSection(string strFacName, object argument)
        {
            FacName = strFacName;
            _argument = argument;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Sort and SectionType are cast to integers, and ProcessSetup is exposed as "Security".
        /// The join condition uses no Section column, so each section row appears once for every
        /// matching UserSecurity row for this facility and user, and none appear if the user has no
        /// such row. A string argument such as "Primary" appends " AND ProcessName = 'Primary'".
        /// Any other argument, including null, returns every named section.
        /// </summary>
        public override string sqlContent(object o)
        {
            string strSql;
            strSql =
                "SELECT CAST(Sort AS INTEGER) AS \"Sort\", " +
                    "ProcessName, " +
                    "SectionName, " +
                    "CAST(SectionType AS INTEGER) AS \"SectionType\", " +
                    "FlowPercent, " +
                    "LocName1, LocName2, LocName3, LocName4, LocName5, " +
                    "Size1, Size1Metric, Size2, Size2Metric, Size3, Size3Metric, " +
                    "Summary, " +
                    "ProcessSetup AS \"Security\" " +
                "FROM \"{0}Section\" " +
                    "INNER JOIN \"UserSecurity\" ON FacDir = '{0}' AND UserName = '" + ZendeLiaLicense.UserName.SqlSafe() + "' " +
                "WHERE SectionName IS NOT NULL";

            if (o is string)
                strSql += " AND ProcessName = '" + ((string)o).SqlSafe() + "'";
            return dataFacility.FacilitySql(strSql, FacName);
        }

        public override void dt_Patch(DataTable dt, object o)
        {
            // Sort comes from a CAST expression. Making it writable here lets code assign to it in
            // the table.
            if (dt.Columns.Count > 0)
                dt.Columns["Sort"].ReadOnly = false;
        }

        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Returns early when IsRejectChanging() reports true, so a change being reverted is
            // not written back.
            if (e.IsRejectChanging()) { return; }

            // Rows that are not yet in a table are not saved. For any other row, each column
            // change is stored at once, then either accepted or rolled back to the original
            // values, so the table never holds an unsaved edit.
            if (e.Row.RowState != DataRowState.Detached)
            {
                if (UpdateItem(e))
                    e.Row.AcceptChanges();
                else
                    e.Row.RejectChanges();
            }
        }

        public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            // Only rows in a table are deleted from the database. When that delete fails, an error
            // is shown, but the event is not cancelled, so the row still leaves the DataTable.
            if (e.Row.RowState != DataRowState.Detached)
            {
                if (!DeleteItem(e.Row))
                    ErrorHandler.Show(Resources.err_Database);
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// An empty row passes at once. Otherwise the row fails if its SectionName already exists
        /// in this facility, with a warning when ShowError is set. A row that passes with Save set
        /// throws, so this path can verify rows but not save them.
        /// </summary>
        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            if (e.MakeEmpty)
            {
                e.Success = true;
                return;
            }

            e.Success = false;	// Default, prove otherwise
            if (ItemExists(FacName, e.Row["SectionName"]))
            {
                if (e.ShowError)
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_AlreadyExists, this.Text), (string)null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            e.Success = true;

            if (e.Save)
                throw new System.NotImplementedException("VerifyDataRow is not allowed for Section");
        }

        public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
        {
            if (e.Column.DataColumn.DataField == "SectionName")
            {
                // The SectionName button opens a location picker for this facility. If no row is
                // chosen, the picker returns null and the cell keeps its value.
                DataRow row = new dataLocation(FacName, dataLocation.LocType.Location).GetSelectedItem(this.grid.FindForm());
                if (row != null)
                    e.Column.DataColumn.Value = row["SectionName"];
            }
        }
        #endregion

        #region ZendeLiaGrid Methods
        public override void grid_InitialLayout()
        {
            if (this.grid.FindForm() as ZendeLiaForm != null)
                ((ZendeLiaForm)this.grid.FindForm()).help.SetHelpKeyword(this.grid, string.Format("{0}.htm", this.GetType().Name));

            // Rows can't be added, edited or removed through the grid's own controls.
            this.grid.ZendeLia_AllowAddRows = false;
            this.grid.ZendeLia_AllowEditRows = false;
            this.grid.ZendeLia_AllowRemoveRows = false;

            // Columns are set up only once the grid has columns, which is after data has been
            // bound.
            if (this.grid.Columns.Count > 0)
            {
                this.grid.ZendeLia_ID = Name;

                // SectionName gets a locked, owner-drawn button cell. SectionType, FlowPercent and
                // Summary stay editable, and every other column is locked.
                foreach (C1DisplayColumn col in this.grid.Splits[0].DisplayColumns)
                {
                    switch (col.DataColumn.DataField)
                    {
                        case "SectionName":
                            col.Button = true;
                            col.OwnerDraw = true;
                            col.Locked = true;
                            break;
                        case "SectionType":
                        case "FlowPercent":
                        case "Summary":
                            col.Locked = false;
                            break;
                        default:
                            col.Locked = true;
                            break;
                    }
                }

                if (ProcessType != null)
                {
                    // The licence split decides which enum ProcessType is read as. For example,
                    // WasteWater with ProcessType Primary gives SectionType the values of
                    // SectionTypeWASPrimary. A value not listed in the switch leaves SectionType
                    // without a list.
                    if (ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.WasteWater)
                    {
                        switch ((ProcessDefs.ProcessTypeWastewater)ProcessType)
                        {
                            case ProcessDefs.ProcessTypeWastewater.Preliminary:
                                this.grid.SetValues("SectionType", typeof(ProcessDefs.SectionTypeWASPreliminary));
                                break;
                            case ProcessDefs.ProcessTypeWastewater.Primary:
                                this.grid.SetValues("SectionType", typeof(ProcessDefs.SectionTypeWASPrimary));
                                break;
                            case ProcessDefs.ProcessTypeWastewater.Secondary:
                                this.grid.SetValues("SectionType", typeof(ProcessDefs.SectionTypeWASSecondary));
                                break;
                            case ProcessDefs.ProcessTypeWastewater.Tertiary:
                                this.grid.SetValues("SectionType", typeof(ProcessDefs.SectionTypeWASTertiary));
                                break;
                            case ProcessDefs.ProcessTypeWastewater.Disinfection:
                                this.grid.SetValues("SectionType", typeof(ProcessDefs.SectionTypeWASDisinfection));
                                break;
                            case ProcessDefs.ProcessTypeWastewater.SolidsHandling:
                                this.grid.SetValues("SectionType", typeof(ProcessDefs.SectionTypeWASSolidsHandling));
                                break;
                        }
                    }
                    else if (ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.Water)
                    {
                        switch ((ProcessDefs.ProcessTypeWater)ProcessType)
                        {
                            case ProcessDefs.ProcessTypeWater.Pretreatment:
                                this.grid.SetValues("SectionType", typeof(ProcessDefs.SectionTypeWTRPretreatment));
                                break;
                            case ProcessDefs.ProcessTypeWater.Treatment:
                                this.grid.SetValues("SectionType", typeof(ProcessDefs.SectionTypeWTRTreatment));
                                break;
                            case ProcessDefs.ProcessTypeWater.TreatedWater:
                                this.grid.SetValues("SectionType", typeof(ProcessDefs.SectionTypeWTRTreatedWater));
                                break;
                            case ProcessDefs.ProcessTypeWater.SolidsHandling:
                                this.grid.SetValues("SectionType", typeof(ProcessDefs.SectionTypeWTRSolidsHandling));
                                break;
                        }
                    }
                }

                // Security always gets the SecurityType values, and then the column properties,
                // header aliases and saved layout are applied in that order.
                this.grid.SetValues("Security", typeof(SecurityType));
                this.grid.SetColumnProperties();
                this.grid.AliasColumnHeaders();
                this.grid.LoadLayout();
            }
        }
        #endregion

        #region Operation Methods

        /// <summary>
        /// Check processName and sectionName to see if section is in service as of date
        /// </summary>
        /// <param name="strNameOrDirectory">Facility name or directory</param>
        /// <param name="processName">Name of process</param>
        /// <param name="sectionName">Name of section</param>
        /// <param name="date">Date to test [which uses date/time]</param>
        /// <returns></returns>
        public static bool SectionIsInService(string strNameOrDirectory, string processName, string sectionName, System.DateTime date, Sql sql = null)
        {
            // A blank process or section name returns false without querying.
            if (string.IsNullOrWhiteSpace(processName) || string.IsNullOrWhiteSpace(sectionName))
                return false;

            bool inService = false;

            try
            {
                // Uses the caller's connection when one is given, otherwise opens its own. Only a
                // connection opened here is disposed below, and a caller's connection stays open.
                Sql sqlToUse = sql;
                if (sqlToUse == null)
                    sqlToUse = new Sql();

                if (sqlToUse != null && sqlToUse.ConnectionOpen)
                {   // search history data for true/false change of InService status on date provided
                    // get last true/false returned (if none found, return true -> i.e. section must have been in service prior to date)
                    SqlParams Params = new SqlParams(
                        new ZendeLiaSqlParam("@processName", processName, System.Data.SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@sectionName", sectionName, System.Data.SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@DateTime", date.ToYYYYMMDDHHMM(), System.Data.SqlDbType.VarChar)
                    );
                    // Takes the latest history entry at or before the given time, and breaks ties
                    // on the same time by the highest Sort. The time is sent as text from
                    // ToYYYYMMDDHHMM. For example, entries false at 08:00 and true at 12:00,
                    // queried at 10:00, give false.
                    string sqlCmd = dataFacility.FacilitySql("SELECT TOP 1 InService FROM {0}SectionHist WHERE ProcessName = @processName AND SectionName = @sectionName AND DateTime <= @dateTime ORDER BY DateTime DESC, Sort DESC", strNameOrDirectory, sql);
                    DataTable dt = sqlToUse.ReadDataTable(sqlCmd, Params);
                    // Having no entry at or before the time means the section is taken to have
                    // been in service already, so the result is true.
                    if (dt.Rows.Count == 1)
                        inService = (bool)dt.Rows[0]["InService"];
                    else
                        inService = true;
                }

                if (sql == null && sqlToUse != null)
                    sqlToUse.Dispose();

            }
            catch (System.Exception UnhandledException)
            {
                ErrorHandler.WriteError(string.Format("Error in dataSection::SectionIsInService():  {0}", UnhandledException));
                ErrorHandler.Show("An error occurred while testing InService status of process '" + processName + "' section '" + sectionName + "'", "Error in InService", UnhandledException);
            }
            return inService;
        }
        #endregion
    }
}
