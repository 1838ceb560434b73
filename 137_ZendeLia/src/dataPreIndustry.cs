/*
 * Keeps the pretreatment industry list for a grid. It loads industry rows from each facility's
 * PreIndustry table that the current user may view, or from FacName's table alone when that is
 * set. dt_Patch turns the raw query columns into display columns, new rows are checked and saved
 * in grid_ZendeLia_VerifyDataRow, and each edited cell is written back through UpdateItem in
 * dt_ColumnChanged. Button cells open date, facility, production, labor and water usage dialogs,
 * plus a sample point association view. This class rewires that view's location grid so that
 * adding or removing a link only edits the PreIndustry field of location rows. Rename and
 * CascadeDelete keep the PreInd2 and Location tables in step when an industry is renamed or
 * deleted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using C1.Win.C1TrueDBGrid;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    /// <summary>
    /// dataPreIndustry.
    /// </summary>
    public class dataPreIndustry : dataBaseClass
    {
        /// <summary>
        /// The Type column is read as an integer and mapped to these names by grid.SetValues in
        /// grid_InitialLayout. Because the members carry no explicit values, Categorical is 0 and
        /// Other is 4. New rows start as NonSignificant.
        /// </summary>
        public enum IndustryType
        {
            Categorical,
            NonCategorical,
            NonSignificant,
            FatOilGrease,
            Other
        }

        /// <summary>
        /// Says which of the four Contact1_ to Contact4_ column groups is the primary contact. The
        /// PrimaryContact column is read as an integer, so Contact1 is 0 and Contact4 is 3. New
        /// rows default to Contact1.
        /// </summary>
        public enum PrimaryContact
        {
            Contact1,
            Contact2,
            Contact3,
            Contact4
        }

        /// <summary>
        /// Serves as the base name and grid ID. It is also the name of the column in PreSampPoint
        /// location tables that holds the industry a sample point is linked to, which is why the
        /// location handlers index rows with r[Name].
        /// </summary>
        public const string Name = "PreIndustry";
        public override string BaseName { get { return Name; } }
        /// <summary>
        /// The {0} prefix is filled in per facility by the base class and dataFacility helpers. It
        /// is not a literal table name.
        /// </summary>
        public override string TableName { get { return "{0}PreIndustry"; } }
        /// <summary>
        /// IndustryName alone identifies an industry within one facility's table. The in-memory
        /// table built by GetList adds FacName to that key because it mixes facilities.
        /// </summary>
        public override string[] TableKey { get { return new string[] { "IndustryName" }; } }
        public override string PseudoIncrement { get { return "Sort"; } }

        private bool _allowFacChange = true;
        public override bool AllowFacChange
        {
            get { return _allowFacChange; }
            set { _allowFacChange = value; }
        }

        #region CONSTRUCTORS
        /// <summary>
        /// A null or empty facility name makes GetList read every facility instead of one.
        /// </summary>
        public dataPreIndustry(string strFacName = null)
        {
            FacName = strFacName;
        }

        /// <summary>
        /// Binds this class to an existing grid. An empty ID falls back to Name, and the grid is
        /// set up only after FacName, the ID and the caption are in place.
        /// </summary>
        public dataPreIndustry(string strFacName, ZendeLiaGrid theGrid, string ID)
        {
            FacName = strFacName;

            grid = theGrid;
            grid.ZendeLia_ID = String.IsNullOrEmpty(ID) ? Name : ID;
            grid.Text = Text;

            InitGrid();
        }
        #endregion

        /// <summary>Generates a SQL expression for available Industries.</summary>
        /// <param name="o">This is not used for this class.</param>
        /// <returns>Returns the SQL expression as a <see cref="string"/>.</returns>
        public override string sqlContent(object o)
        {
            // Remarks is a long text column and is cast per provider so it comes back as a plain
            // string. Pervasive uses LONGVARCHAR and SQL Server uses VARCHAR(MAX).
            string Remarks = "";

            switch (userVars.providerType)
            {
                case DBProviderType.Pervasive:
                    Remarks = "CAST(Remarks AS LONGVARCHAR)";
                    break;
                case DBProviderType.SqlServer:
                    Remarks = "CAST(Remarks AS VARCHAR(MAX))";
                    break;
            }
            // Builds the same column list as GetList. Columns aliased with a leading tilde are raw
            // values that dt_Patch converts and then removes. Production, Labor and WaterUsage are
            // empty placeholders that give the grid cells for their dialog buttons. The {0} and
            // {1} placeholders are passed unformatted to dataFacility.FacilitySql together with
            // FacName.
            string sql = "SELECT '{1}' AS FacName, IndustryName, FullName, Address, PermitNumber, PermitDate AS '~PermitDate', PermitEffDate AS '~PermitEffDate', PermitFee, Active, CAST(Type AS INTEGER) AS Type, Spill, Solvent, TOMP, " +
                Remarks + " AS Remarks, ProcessCont AS '~ProcessCont', ProcessBatch AS '~ProcessBatch', WaterAccount, SewerAccount, Drainage, CAST(PrimaryContact AS INTEGER) AS PrimaryContact, Contact1_Name, Contact1_Title, Contact1_Phone, Contact1_Address, Contact1_Email, Contact1_Fax, Contact1_Remark, Contact2_Name, Contact2_Title, Contact2_Phone, Contact2_Address, Contact2_Email, Contact2_Fax, Contact2_Remark, Contact3_Name, Contact3_Title, Contact3_Phone, Contact3_Address, Contact3_Email, Contact3_Fax, Contact3_Remark, Contact4_Name, Contact4_Title, Contact4_Phone, Contact4_Address, Contact4_Email, Contact4_Fax, Contact4_Remark, CAST(Sort AS INTEGER) AS Sort, '' AS Production, '' AS Labor, '' AS WaterUsage, ";

            // Counts the PreSampPoint locations whose Detail, read as its first 16 characters,
            // begins with this industry's name. A count above zero later blanks the AssocSampLoc
            // cell. The two providers differ only in LENGTH versus LEN.
            switch (userVars.providerType)
            {
                case DBProviderType.Pervasive:
                    sql += "(SELECT COUNT(*) FROM \"{0}Location\" WHERE LocType = " + (int)dataLocation.LocType.PreSampPoint + " AND IndustryName = LEFT(CAST(Detail AS VARCHAR(16)),LENGTH(IndustryName))) AS '~AssocSampLoc', ";
                    break;
                case DBProviderType.SqlServer:
                    sql += "(SELECT COUNT(*) FROM \"{0}Location\" WHERE LocType = " + (int)dataLocation.LocType.PreSampPoint + " AND IndustryName = LEFT(CAST(Detail AS VARCHAR(16)),LEN(IndustryName))) AS '~AssocSampLoc', ";
                    break;
            }
            // The join picks the current user's UserSecurity row for this facility directory. Only
            // rows whose Pre_IndustryList rights include the ViewOnly bit are returned, and those
            // rights come back as the Security column.
            sql +=
                "Pre_IndustryList AS \"Security\" FROM \"{0}PreIndustry\" " +
                "INNER JOIN \"UserSecurity\" ON FacDir = '{0}' " +
                "WHERE IndustryName IS NOT NULL AND Pre_IndustryList & " + ((int)SecurityType.ViewOnly) + " = " + ((int)SecurityType.ViewOnly) + " " +
                "AND UserName = '" + ZendeLiaLicense.UserName.SqlSafe() + "'";

            // Used by gridLocInd_SelectionEdit, which appends an extra AND clause to this text, so
            // the statement must end with a WHERE condition.
            return dataFacility.FacilitySql(sql, FacName, null);
        }

        /// <summary>
        /// The argument is not consulted. Data is read the same way as for the schema.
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
        /// Runs one query per facility and merges the results into a single table. If the
        /// connection does not open, the result is an empty table with no columns and no primary
        /// key.
        /// </summary>
        public DataTable GetList(bool SchemaOnly)
        {
            DataTable dt = new DataTable();
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    // Skips facilities with no name or directory. When FacName is set, only the
                    // facility whose name matches it, ignoring case, is read.
                    foreach (DataRow r in sql.ReadDataTable("SELECT FacName, Directory FROM Facility").Rows)
                    {
                        string strDirectory = r["Directory"] as string;
                        string facName = r["FacName"] as string;
                        if (String.IsNullOrEmpty(strDirectory) || String.IsNullOrEmpty(facName) || (!String.IsNullOrEmpty(FacName) && !FacName.EqualsNoCase(facName))) continue;

                        string Remarks = "";

                        // Placeholders are filled by String.Format below: {0} is the facility
                        // name, {1} the provider's Remarks cast, and {2} the facility directory,
                        // which prefixes the table names.
                        string strSQL = "SELECT '{0}' AS FacName, IndustryName, FullName, Address, PermitNumber, PermitDate AS '~PermitDate', PermitEffDate AS '~PermitEffDate', PermitFee, Active, CAST(Type AS INTEGER) AS Type, Spill, Solvent, TOMP, " +
                            "{1} AS Remarks, ProcessCont AS '~ProcessCont', ProcessBatch AS '~ProcessBatch', WaterAccount, SewerAccount, Drainage, CAST(PrimaryContact AS INTEGER) AS PrimaryContact, Contact1_Name, Contact1_Title, Contact1_Phone, Contact1_Address, Contact1_Email, Contact1_Fax, Contact1_Remark, Contact2_Name, Contact2_Title, Contact2_Phone, Contact2_Address, Contact2_Email, Contact2_Fax, Contact2_Remark, Contact3_Name, Contact3_Title, Contact3_Phone, Contact3_Address, Contact3_Email, Contact3_Fax, Contact3_Remark, Contact4_Name, Contact4_Title, Contact4_Phone, Contact4_Address, Contact4_Email, Contact4_Fax, Contact4_Remark, CAST(Sort AS INTEGER) AS Sort, '' AS Production, '' AS Labor, '' AS WaterUsage, ";

                        switch (userVars.providerType)
                        {
                            case DBProviderType.Pervasive:
                                Remarks = "CAST(Remarks AS LONGVARCHAR)";
                                strSQL += "(SELECT COUNT(*) FROM {2}_Location WHERE LocType = " + (int)dataLocation.LocType.PreSampPoint + " AND IndustryName = LEFT(CAST(Detail AS VARCHAR(16)),LENGTH(IndustryName))) AS '~AssocSampLoc', ";
                                break;
                            case DBProviderType.SqlServer:
                                Remarks = "CAST(Remarks AS VARCHAR(MAX))";
                                strSQL += "(SELECT COUNT(*) FROM {2}_Location WHERE LocType = " + (int)dataLocation.LocType.PreSampPoint + " AND IndustryName = LEFT(CAST(Detail AS VARCHAR(16)),LEN(IndustryName))) AS '~AssocSampLoc', ";
                                break;
                        }
                        strSQL += 
                            "Pre_IndustryList AS \"Security\" FROM {2}_PreIndustry " +
                            "INNER JOIN UserSecurity ON FacDir = @facDir " +
                            "WHERE IndustryName IS NOT NULL AND Pre_IndustryList & " + ((int)SecurityType.ViewOnly) + " = " + ((int)SecurityType.ViewOnly) + " " +
                            "AND UserName = @userName";

                        // The facility directory and user name go in as parameters. Only the table
                        // prefix and the facility name literal are formatted into the text.
                        SqlParams p = new SqlParams(
                            new ZendeLiaSqlParam("@facDir", strDirectory, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar, false));
                        DataTable dtChunk = sql.ReadDataTable(String.Format(strSQL, facName, Remarks, strDirectory), p);
                        // Merge adds each facility's rows to the growing table and takes the
                        // columns from the first chunk.
                        dt.Merge(dtChunk);
                    }
                    // The key is set after all merges. FacName is part of it, so the same industry
                    // name in two facilities is kept as two separate rows.
                    dt.PrimaryKey = new DataColumn[] { dt.Columns["FacName"], dt.Columns["IndustryName"] };
                }
            }
            return dt;
        }

        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            // A new blank row gets defaults: active, NonSignificant, Contact1 as primary contact,
            // all three flags false, and Delete rights so the creator can remove it again.
            if (e.MakeEmpty)
            {
                e.Row["Active"] = true;
                e.Row["Type"] = IndustryType.NonSignificant;
                e.Row["PrimaryContact"] = PrimaryContact.Contact1;
                e.Row["Spill"] = false;
                e.Row["Solvent"] = false;
                e.Row["Tomp"] = false;
                e.Row["Security"] = SecurityType.Delete;
                e.Success = true;
            }
            else
            {
                // Success stays false unless every check passes. The checks run in order: a name
                // is required, the facility must exist, the user needs at least AddEdit rights
                // there, and the name must not already exist in that facility.
                e.Success = false;

                if (String.IsNullOrEmpty(e.Row["IndustryName"] as string))
                {
                    if (e.ShowError) ZendeLiaMessageBox.Show(String.Format(Resources.err_InvalidItem, Text), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Facility existence is checked by directory, resolved from the row's FacName.
                string FacDir = dataFacility.FacilityDir(e.Row["FacName"] as string);
                if (!new dataFacility(FacName).ItemExists(FacDir))
                {
                    if (e.ShowError) ZendeLiaMessageBox.Show(String.Format(Resources.err_InvalidItem, Resources.grd_Default_FacName), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (dataUserSecurity.GetSecurityType(e.Row["FacName"].ToString(), SecuritySection.Pre_IndustryList) < SecurityType.AddEdit)
                {
                    if (e.ShowError) ZendeLiaMessageBox.Show(Resources.err_Permission, null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (ItemExists(FacDir, e.Row["IndustryName"]))
                {
                    if (e.ShowError) ZendeLiaMessageBox.Show(String.Format(Resources.err_AlreadyExists, Text), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Validation alone counts as success. The database is written only when Save is
                // set: AddItem inserts the row, then RefreshDataRow reloads it. Either step
                // failing turns Success back to false.
                e.Success = true;

                if (e.Save)
                {
                    if (!AddItem(e.Row["FacName"] as string, e.Row))
                    {
                        if (e.ShowError) ErrorHandler.Show(Resources.err_Database);
                        e.Success = false;
                    }
                    else if (!RefreshDataRow(e.Row["FacName"] as string, e.Row))
                    {
                        if (e.ShowError) ZendeLiaMessageBox.Show(String.Format("Current display prevents showing the new {0}", Text), "Cannot Display", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        e.Success = false;
                    }
                }
            }
        }

        public override void grid_ZendeLia_BeforeColUpdate(object sender, BeforeColUpdateEventArgs e)
        {
            switch (e.Column.DataColumn.DataField)
            {
                case "IndustryName":
                    // Removes dashes, colons, commas and tabs, then trims. When this changes the
                    // typed name, the cleaned name becomes the cell's value.
                    string strIndustryName = StringEx.Replace(e.Column.DataColumn.Value as string, "-:,\t".ToCharArray(), new char[0]).Trim();
                    if (!(e.Column.DataColumn.Value as string).Equals(strIndustryName)) e.Column.DataColumn.Value = strIndustryName;
                    break;
            }
        }

        public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
        {
            // c is the row under the grid's current binding position. The cases below read the
            // industry and facility of that row from it.
            C1TrueDBGrid grd = sender as C1TrueDBGrid;
            DataRow c = ((DataRowView)((BindingSource)grd.DataSource).Current).Row;

            switch (e.Column.DataColumn.DataField)
            {
                case "PermitDate":
                case "PermitEffDate":
                    using (Calendar dlgCal = new Calendar())
                    {
                        // A DBNull cell leaves the calendar at its own default. The picked date is
                        // written back as text through ToStringHourly, and dt_ColumnChanging then
                        // reduces it to its first eight stored characters.
                        if (!(e.Column.DataColumn.Value is DBNull)) dlgCal.DateTime = (e.Column.DataColumn.Value as string).ToDateTime();
                        if (FormEx.ShowDialog(dlgCal, grd.FindForm()) == DialogResult.OK) e.Column.DataColumn.Value = dlgCal.DateTime.ToStringHourly();
                    }
                    break;

                case "FacName":
                    // Opens the facility picker and copies the chosen facility's name into the
                    // cell. Cancelling, or a null result, leaves the cell unchanged.
                    dataFacility df = new dataFacility(FacName);
                    DataRow d = df.GetSelectedItem(null, c["IndustryName"].ToString());
                    if (d != null) e.Column.DataColumn.Value = d["FacName"] as string;
                    break;

                case "AssocSampLoc":
                    // Opens the association view for this row's PreSampPoint locations. The
                    // industry name goes in Tag so dl_OnRefreshReady can keep only rows linked to
                    // this industry, and dl_OnPickListInit rewires the location grid's add and
                    // remove handling.
                    dataLocation dl = new dataLocation(c["FacName"] as string, dataLocation.LocType.PreSampPoint);
                    dl.Tag = c["IndustryName"] as string;
                    dl.OnRefreshReady += dl_OnRefreshReady;
                    dl.OnPickListInit += dl_OnPickListInit;
                    dl.AdditionalText = Resources.grd_Default_IndustryName + ": " + c["IndustryName"];
                    dl.ShowAssociations(null, "Ind");
                    break;

                case "Production":
                    // Each of these dialogs gets the whole current row and is shown modally over
                    // the grid's form. Nothing is written back to the cell here.
                    using (IndustryProduction dlgProd = new IndustryProduction(c))
                    {
                        FormEx.ShowDialog(dlgProd, grd.FindForm());
                    }
                    break;

                case "Labor":
                    using (IndustryLabor dlgLabor = new IndustryLabor(c))
                    {
                        FormEx.ShowDialog(dlgLabor, grd.FindForm());
                    }
                    break;

                case "WaterUsage":
                    using (IndustryWaterUsage dlgWater = new IndustryWaterUsage(c))
                    {
                        FormEx.ShowDialog(dlgWater, grd.FindForm());
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs when the association view builds its location grid. It allows new rows there, sends
        /// selection edits to gridLocInd_SelectionEdit, and swaps the location class's own remove
        /// handler for grid_OnRemoveSelectedRows2 so that removing a row only unlinks it from this
        /// industry.
        /// </summary>
        private void dl_OnPickListInit(object sender, EventArgs e)
        {
            ((dataLocation)sender).grid.ZendeLia_AllowAddRows = true;
            ((dataLocation)sender).grid.SelectionEdit += new EventHandler<SelectionEditEventArgs>(gridLocInd_SelectionEdit);
            ((dataLocation)sender).grid.OnRemoveSelectedRows -= new EventHandler<QuestionEventArgs>(((dataLocation)sender).grid_OnRemoveSelectedRows);
            ((dataLocation)sender).grid.OnRemoveSelectedRows += new EventHandler<QuestionEventArgs>(grid_OnRemoveSelectedRows2);
        }

        /// <summary>For Manage Industry Association Only. Handles the deletion of selected rows.</summary>
        private void grid_OnRemoveSelectedRows2(object sender, QuestionEventArgs e)
        {
            // Setting Response to false leaves the grid's default removal unused. Rows are
            // unlinked below instead of being deleted.
            e.Response = false;
            ZendeLiaGrid grd = (ZendeLiaGrid)sender;

            if (ZendeLiaMessageBox.Show(String.Format(Resources.frm_PreIndustry_Delete, Text, grd.ZendeLia_SelectedRows.Count.ToString()), null, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                foreach (DataRowView r in grd.ZendeLia_SelectedRows)
                {
                    // Clears the row's PreIndustry link rather than removing the location itself.
                    // The location stays and is simply no longer tied to this industry.
                    r[Name] = String.Empty;
                }
                grd.RefreshBegin(null, false);
                if (grd.SelectedRows.Count > 0) grd.SelectedRows.Add(0);
                // The grid is marked dirty so the blanked links are treated as pending edits of
                // the association view. AcceptChanges then commits them in the bound table, so the
                // blanked rows are not left flagged as modified there.
                grd.ZendeLia_Dirty = true;
                ((DataTable)grd.ZendeLia_BindingSource.DataSource).AcceptChanges();
            }
        }

        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            if (sender is ZendeLiaGrid)
            {
                // The MultiEdit dialog does the editing itself, so the caller's own selection edit
                // is suppressed.
                e.Response = false;

                using (MultiEdit dlgMulti = new MultiEdit(grid.ZendeLia_SelectedRows, e.Mode, grid))
                {
                    // Routes the two date columns through grd_FormatText inside the dialog, the
                    // same way grid_InitialLayout does for the main grid.
                    dlgMulti.grid.Splits[0].DisplayColumns["PermitDate"].DataColumn.NumberFormat = "FormatText Event";
                    dlgMulti.grid.Splits[0].DisplayColumns["PermitEffDate"].DataColumn.NumberFormat = "FormatText Event";
                    dlgMulti.grid.FormatText += grd_FormatText;
                    dlgMulti.ShowDialog();
                }
            }
            // After an edit, the navigator's New and Delete buttons are enabled only if the
            // selected rows grant AddEdit and Delete rights on the industry list.
            if (e.Mode == MultiEdit.Mode.editMode)
            {
                grid.AttachedNavigator.NewItem.Enabled = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.AddEdit, SecuritySection.Pre_IndustryList);
                grid.AttachedNavigator.DelItem.Enabled = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.Delete, SecuritySection.Pre_IndustryList);
            }
        }

        private void gridLocInd_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            // Delete stays enabled only when every selected row's Security flags contain Delete.
            // An empty selection passes this All test.
            if (e.Mode == MultiEdit.Mode.editMode)
            {
                // Assign New Delete Policy to this grid.
                grid.AttachedNavigator.DelItem.Enabled = ((DataRowView[])grid.ZendeLia_SelectedRows.ToArray(typeof(DataRowView))).All(r => ((SecurityType)r["Security"]).ContainsFlag(SecurityType.Delete));
            }
            if (sender is ZendeLiaGrid)
            {
                if (e.Mode == MultiEdit.Mode.addMode)
                {
                    // Ability to Add any number of PreIndustry to PreSampPoint.
                    ZendeLiaGrid grd = (ZendeLiaGrid)sender;
                    // Adding a link never creates a location. The user picks existing PreSampPoint
                    // locations, and those are pulled into the association grid.
                    e.Response = false;
                    dataLocation dLoc = new dataLocation(grd.DataClass.FacName, dataLocation.LocType.PreSampPoint);
                    DataRow[] rows = dLoc.GetSelectedItems();
                    DataTable dtQueried = new DataTable();
                    string strLocNamesWithPrefix = "";
                    List<ZendeLiaSqlParam> locParams = new List<ZendeLiaSqlParam>();

                    // The empty check matters because the clause trimming below removes four
                    // characters and would fail on an empty string.
                    if (rows.Length != 0)
                    {
                        foreach (DataRow r in rows)
                        {
                            // Links each picked location to this industry through the industry
                            // name carried in the grid's DataClass Tag.
                            r[Name] = grd.DataClass.Tag.ToString();
                            string strParamName = "@locName" + locParams.Count;
                            strLocNamesWithPrefix += " LocName = " + strParamName + " OR ";
                            locParams.Add(new ZendeLiaSqlParam(strParamName, r["LocName"] as string, SqlDbType.VarChar, false));
                        }
                        // Drops the trailing " OR ". For two picks the text " LocName = @locName0
                        // OR  LocName = @locName1 OR " ends at @locName1 after this call.
                        strLocNamesWithPrefix = strLocNamesWithPrefix.Remove(strLocNamesWithPrefix.Length - 4);
                        // The location class's own content query is reused and narrowed to the
                        // picked names, so the imported rows have the same columns as the grid's
                        // table.
                        string strSampPointSql = grd.DataClass.sqlContent(null);
                        using (Sql sql = new Sql())
                        {
                            if (sql != null && sql.ConnectionOpen) dtQueried = sql.ReadDataTable(strSampPointSql + " AND (" + strLocNamesWithPrefix + ")", new SqlParams(locParams.ToArray()));
                        }
                        ArrayList dvAdd = new ArrayList();
                        foreach (DataRow r in dtQueried.Rows)
                        {
                            ((DataTable)grd.ZendeLia_BindingSource.DataSource).ImportRow(r);
                            DataRow dr = ((DataTable)(((ZendeLiaGrid)sender).ZendeLia_BindingSource.DataSource)).Rows[((DataTable)(((ZendeLiaGrid)sender).ZendeLia_BindingSource.DataSource)).Rows.Count - 1];
                            foreach (DataRowView dvi in grd.ZendeLia_BindingSource.List)
                            {
                                if (dvi.Row.Equals(dr))
                                {
                                    dvAdd.Add(dvi);
                                    break;
                                }
                            }
                        }
                        grd.SelectedRows.Clear();
                        grd.ZendeLia_SelectedRows.Clear();
                        grd.ZendeLia_SelectedRowIDs.Clear();
                        foreach (DataRowView dv in dvAdd)
                        {
                            // The first imported row becomes the binding source's current
                            // position. Each later one is added to the grid's row selection when
                            // the grid can find it.
                            if (dvAdd.IndexOf(dv) == 0)
                            {
                                grd.ZendeLia_BindingSource.Position = grd.ZendeLia_BindingSource.IndexOf(dv);
                            }
                            else
                            {
                                int intIndex = grd.IndexOf(dv);
                                if (intIndex >= 0) grd.SelectedRows.Add(intIndex);
                            }
                        }
                        // Marks the grid dirty so the new links are treated as pending changes.
                        grd.ZendeLia_Dirty = true;
                    }
                }
            }
            if (e.Mode == MultiEdit.Mode.addSimilarMode)
            {
                // Adding similar rows is suppressed in the association view.
                e.Response = false;
            }
        }

        private void dl_OnRefreshReady(object sender, RefreshEventArgs e)
        {
            // Filters the location rows the association view just loaded. Tag holds the industry
            // name set in grid_ZendeLia_OnButtonClick, and an empty tag leaves the table
            // untouched.
            string strIndustryName = ((dataLocation)sender).Tag as string;
            if (!String.IsNullOrEmpty(strIndustryName))
            {
                DataTable dt = (DataTable)e.Argument;
                if (dt.Columns.Contains(Name))
                {
                    // Need to delete backwards to avoid a nagging issue.
                    for (int i = dt.Rows.Count - 1; i >= 0; i--)
                    {
                        // string.Equals(object) is false for DBNull or any non-string value, so
                        // unlinked rows are removed as well as rows linked to other industries.
                        // Working from the end keeps the remaining indexes valid after each
                        // RemoveAt.
                        if (!strIndustryName.Equals(dt.Rows[i][Name])) dt.Rows.RemoveAt(i);
                    }
                }
            }
        }

        public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
        {
            C1TrueDBGrid grd = (C1TrueDBGrid)sender;
            C1DisplayColumn dc = grd.Splits[0].DisplayColumns[e.Col];
            // Rows whose Security does not grant AddEdit rights are locked as a whole, including
            // their text.
            if (!dataUserSecurity.HasPermissionFromGrid(grd.DataRow(e.Row), SecurityType.AddEdit, SecuritySection.Pre_IndustryList))
            {
                e.RowLocked = true;
                e.Locked = true;
                e.TextLocked = true;
            }
            // The email context menu is built only for the cell in the grid's current column, and
            // only when that cell has text. Its Name and Tag are what RightClick_GoTo checks
            // before it acts.
            if (e.Col == grd.Col)
            {
                switch (dc.DataColumn.DataField)
                {
                    case "Contact1_Email":
                    case "Contact2_Email":
                    case "Contact3_Email":
                    case "Contact4_Email":
                        if (!String.IsNullOrEmpty(dc.DataColumn.CellText(grd.DSRow(e.Row))))
                        {
                            ToolStripMenuItem mnuUser = new ToolStripMenuItem(String.Format(Resources.mnu_GoTo, Resources.grd_Default_Email + " '" + dc.DataColumn.CellText(grd.DSRow(e.Row)) + "'"), null, RightClick_GoTo);
                            mnuUser.Name = "Email";
                            mnuUser.Tag = new string[] { dc.DataColumn.CellText(grd.DSRow(e.Row)) };
                            e.CellMenu = new ToolStripMenuItem[] { mnuUser };
                        }
                        break;
                }
            }
            // AssocSampLoc and the three dialog columns always show a button. The dialog columns
            // are locked because they are only edited through their dialogs.
            switch (dc.DataColumn.DataField)
            {
                case "AssocSampLoc":
                    e.IncludeButton = true;
                    e.Italicized = true;
                    break;
                case "Production":
                case "Labor":
                case "WaterUsage":
                    e.IncludeButton = true;
                    e.Locked = true;
                    break;
            }
        }

        private void RightClick_GoTo(object sender, EventArgs e)
        {
            // Acts only on the Email menu item built in grid_FetchCellProperties, whose Tag holds
            // the address as the first array element.
            if (sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag is string[] && ((ToolStripMenuItem)sender).Name == "Email")
            {
                string strData = ((string[])((ToolStripMenuItem)sender).Tag)[0];
                try
                {
                    // Hands a mailto link to the shell with the address in angle brackets. Any
                    // failure to start it is reported along with the address.
                    Process.Start("mailto:<" + strData + ">");
                }
                catch (Exception ex)
                {
                    ErrorHandler.Show(String.Format(Resources.err_Open, Resources.app_Email) + "\n\n" + strData, ex);
                }
            }
        }

        public override void grid_InitialLayout()
        {
            // The help topic is named after the runtime type, so a subclass looks for its own
            // page.
            if (grid.FindForm() is ZendeLiaForm) ((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, String.Format("{0}.htm", this.GetType().Name));
            grid.ZendeLia_ID = BaseName;

            // Column setup is skipped for a grid that has no columns, since every line below looks
            // columns up by name.
            if (grid.Columns.Count > 0)
            {
                grid.Splits[0].DisplayColumns["FacName"].Locked = true;
                grid.Splits[0].DisplayColumns["IndustryName"].Locked = true;
                grid.Splits[0].DisplayColumns["Sort"].Locked = true;
                grid.Splits[0].DisplayColumns["PermitDate"].Button = true;
                grid.Splits[0].DisplayColumns["PermitDate"].OwnerDraw = true;
                grid.Splits[0].DisplayColumns["PermitDate"].DataColumn.NumberFormat = "FormatText Event";
                grid.Splits[0].DisplayColumns["PermitEffDate"].Button = true;
                grid.Splits[0].DisplayColumns["PermitEffDate"].OwnerDraw = true;
                grid.Splits[0].DisplayColumns["PermitEffDate"].DataColumn.NumberFormat = "FormatText Event";
                grid.Splits[0].DisplayColumns["AssocSampLoc"].Locked = true;
                grid.Splits[0].DisplayColumns["AssocSampLoc"].Button = true;
                grid.Splits[0].DisplayColumns["AssocSampLoc"].OwnerDraw = true;
                grid.Splits[0].DisplayColumns["Production"].Locked = true;
                grid.Splits[0].DisplayColumns["Production"].FilterButton = false;
                grid.Splits[0].DisplayColumns["Production"].Button = true;
                grid.Splits[0].DisplayColumns["Production"].Style.HorizontalAlignment = AlignHorzEnum.Center;
                grid.Splits[0].DisplayColumns["Production"].OwnerDraw = true;
                grid.Splits[0].DisplayColumns["Labor"].Locked = true;
                grid.Splits[0].DisplayColumns["Labor"].FilterButton = false;
                grid.Splits[0].DisplayColumns["Labor"].Button = true;
                grid.Splits[0].DisplayColumns["Labor"].Style.HorizontalAlignment = AlignHorzEnum.Center;
                grid.Splits[0].DisplayColumns["Labor"].OwnerDraw = true;
                grid.Splits[0].DisplayColumns["WaterUsage"].Locked = true;
                grid.Splits[0].DisplayColumns["WaterUsage"].FilterButton = false;
                grid.Splits[0].DisplayColumns["WaterUsage"].Button = true;
                grid.Splits[0].DisplayColumns["WaterUsage"].Style.HorizontalAlignment = AlignHorzEnum.Center;
                grid.Splits[0].DisplayColumns["WaterUsage"].OwnerDraw = true;
                grid.Splits[0].DisplayColumns["Security"].Locked = true;
                // Security, Type and PrimaryContact hold integers and are shown through these
                // enums.
                grid.SetValues("Security", typeof(SecurityType));
                grid.SetValues("Type", typeof(IndustryType));
                grid.SetValues("PrimaryContact", typeof(PrimaryContact));
                // The date columns use the FormatText Event number format, so grd_FormatText
                // supplies their display text.
                grid.FormatText += grd_FormatText;
                grid.SetColumnProperties();
                grid.AliasColumnHeaders();
                grid.LoadLayout();
            }
        }

        private void grd_FormatText(object sender, FormatTextEventArgs e)
        {
            if (e.Column.DataField.Equals("PermitDate"))
            {
                // When the two-argument ToDateTime yields DateTime.MinValue, the text is reparsed
                // with the one-argument overload and shown in the user's date format. Any result
                // that still parses to DateTime.MinValue is shown blank instead.
                if (StringEx.ToDateTime(e.Value, false) == DateTime.MinValue)
                {
                    e.Value = e.Value.ToDateTime().ToString(userVars.dateFormat);
                }
                DateTime dateTime;
                if (DateTime.TryParse(e.Value, out dateTime))
                {
                    if (dateTime == DateTime.MinValue) e.Value = String.Empty;
                }
            }
            // Same handling as PermitDate above, for the effective date column.
            if (e.Column.DataField.Equals("PermitEffDate"))
            {
                if (StringEx.ToDateTime(e.Value, false) == DateTime.MinValue)
                {
                    e.Value = e.Value.ToDateTime().ToString(userVars.dateFormat);
                }
                DateTime dateTime;
                if (DateTime.TryParse(e.Value, out dateTime))
                {
                    if (dateTime == DateTime.MinValue) e.Value = String.Empty;
                }
            }
        }

        public override void dt_Patch(DataTable dt, object o)
        {
            // Runs only on a table that has columns, so the empty table GetList returns without a
            // connection passes through unchanged.
            if (dt.Columns.Count > 0)
            {
                // Opens the columns that edits and this method write to. Remarks is capped at 400
                // characters, which dt_ColumnChanging enforces by truncating.
                dt.Columns["FacName"].ReadOnly = false;
                dt.Columns["Type"].ReadOnly = false;
                dt.Columns["PrimaryContact"].ReadOnly = false;
                dt.Columns["Sort"].ReadOnly = false;
                dt.Columns["Remarks"].ReadOnly = false;
                dt.Columns["Remarks"].MaxLength = 400;
                dt.Columns["Production"].ReadOnly = false;
                dt.Columns["Labor"].ReadOnly = false;
                dt.Columns["WaterUsage"].ReadOnly = false;
                // Adds the display columns that replace the tilde-prefixed raw query columns. The
                // dates are text of at most 20 characters tagged with a YYYYMMDD format, and the
                // process values are TypedDouble.
                if (!dt.Columns.Contains("PermitDate"))
                {
                    dt.Columns.Add("PermitDate");
                    dt.Columns["PermitDate"].MaxLength = 20;
                    dt.Columns["PermitDate"].ExtendedProperties.Add("Format", "YYYYMMDD");
                }
                if (!dt.Columns.Contains("PermitEffDate"))
                {
                    dt.Columns.Add("PermitEffDate");
                    dt.Columns["PermitEffDate"].MaxLength = 20;
                    dt.Columns["PermitEffDate"].ExtendedProperties.Add("Format", "YYYYMMDD");
                }
                if (!dt.Columns.Contains("AssocSampLoc"))
                {
                    dt.Columns.Add("AssocSampLoc").MaxLength = 16;
                }
                if (!dt.Columns.Contains("ProcessCont"))
                {
                    dt.Columns.Add("ProcessCont", typeof(TypedDouble));
                }
                if (!dt.Columns.Contains("ProcessBatch"))
                {
                    dt.Columns.Add("ProcessBatch", typeof(TypedDouble));
                }
                foreach (DataRow r in dt.Rows)
                {
                    // Every value is converted first. The Blank sentinel checks below then
                    // overwrite the blank process values with DBNull.
                    r["ProcessCont"] = new TypedDouble(Convert.ToDouble(r["~ProcessCont"]), 2);
                    r["ProcessBatch"] = new TypedDouble(Convert.ToDouble(r["~ProcessBatch"]), 2);
                    r["PermitDate"] = r["~PermitDate"] is System.DBNull ? "" : ((string)r["~PermitDate"]).ToDateTime().ToStringHourly();
                    r["PermitEffDate"] = r["~PermitEffDate"] is System.DBNull ? "" : ((string)r["~PermitEffDate"]).ToDateTime().ToStringHourly();
                    if (r["~ProcessCont"].Equals(TypedData.Blank.Value)) r["ProcessCont"] = DBNull.Value;
                    if (r["~ProcessBatch"].Equals(TypedData.Blank.Value)) r["ProcessBatch"] = DBNull.Value;
                    // A linked-location count above zero gives an empty cell. Zero shows the None
                    // text.
                    r["AssocSampLoc"] = ((int)r["~AssocSampLoc"]) > 0 ? "" : Resources.grd_Default_None;
                }
                // Once converted, the raw columns are removed, so later edits only touch display
                // columns.
                dt.Columns.Remove("~PermitDate");
                dt.Columns.Remove("~PermitEffDate");
                dt.Columns.Remove("~AssocSampLoc");
                dt.Columns.Remove("~ProcessCont");
                dt.Columns.Remove("~ProcessBatch");
            }
        }

        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // dt_ColumnChanging calls RejectChanging when a facility name is unknown. This check
            // is the matching exit, so such a change is neither saved nor accepted.
            if (e.IsRejectChanging()) return;

            // Detached rows are new rows not yet added. They are saved as a whole by
            // grid_ZendeLia_VerifyDataRow, not cell by cell.
            if (e.Row.RowState != DataRowState.Detached)
            {
                // Tilde columns are accepted without a database write. Any other column is saved
                // through UpdateItem. Success makes the edit the row's original value, and failure
                // reverts the whole row to its last accepted state.
                if (e.Column.ColumnName.StartsWith("~") || UpdateItem(e.Row["FacName"] as string, e))
                {
                    e.Row.AcceptChanges();
                }
                else
                {
                    e.Row.RejectChanges();
                }
            }
        }

        public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Row.RowState == DataRowState.Detached) return;
            e.AsPossibleNull();
            switch (e.Column.ColumnName)
            {
                case "PermitDate":
                case "PermitEffDate":
                    // Empty dates become an empty string. Text that fails to parse is retried with
                    // "0000" appended, so a value without a time part can still parse. Text that
                    // fails both ways is stored empty; otherwise only the first eight characters
                    // of the YYYYMMDDHHMM form are stored.
                    if (e.ProposedValue is System.DBNull || e.ProposedValue == null)
                    {
                        e.ProposedValue = String.Empty;
                        break;
                    }
                    DateTime dt = StringEx.ToDateTime((string)e.ProposedValue, false);
                    if (dt == default(DateTime)) dt = StringEx.ToDateTime((string)e.ProposedValue + "0000", false);
                    if (dt == default(DateTime))
                    {
                        e.ProposedValue = String.Empty;
                        break;
                    }
                    e.ProposedValue = dt.ToYYYYMMDDHHMM().Substring(0, 8);
                    break;
                case "FacName":
                    if (e.IsNullOrEmpty()) break;
                    // The proposed facility is looked up in the facility list. A match whose name
                    // differs from the typed text is replaced with the stored facility name, and
                    // no match rejects the change.
                    DataRow existing = new dataFacility(FacName).FindExistingItem(null, new object[] { e.ProposedValue }, true);
                    if (existing != null)
                    {
                        if (((String)existing["FacName"]).Equals(e.ProposedValue)) break;
                        e.ProposedValue = existing["FacName"];
                    }
                    else
                    {
                        e.RejectChanging();
                    }
                    break;
                case "FullName":
                case "Address":
                case "PermitNumber":
                case "PermitFee":
                case "Remarks":
                case "WaterAccount":
                case "SewerAccount":
                case "Drainage":
                case "IndustryName":
                case "Contact1_Name":
                case "Contact1_Title":
                case "Contact1_Phone":
                case "Contact1_Address":
                case "Contact1_Email":
                case "Contact1_Fax":
                case "Contact1_Remark":
                case "Contact2_Name":
                case "Contact2_Title":
                case "Contact2_Phone":
                case "Contact2_Address":
                case "Contact2_Email":
                case "Contact2_Fax":
                case "Contact2_Remark":
                case "Contact3_Name":
                case "Contact3_Title":
                case "Contact3_Phone":
                case "Contact3_Address":
                case "Contact3_Email":
                case "Contact3_Fax":
                case "Contact3_Remark":
                case "Contact4_Name":
                case "Contact4_Title":
                case "Contact4_Phone":
                case "Contact4_Address":
                case "Contact4_Email":
                case "Contact4_Fax":
                case "Contact4_Remark":
                    // Adjusts value based on string structure.
                    string strProposed = e.ProposedValue as string;
                    if (!String.IsNullOrEmpty(strProposed) && strProposed.Length > e.Column.MaxLength)
                    {
                        e.ProposedValue = strProposed.Substring(0, e.Column.MaxLength);
                    }
                    break;
            }
        }

        public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            // Detached rows were never saved, so nothing is removed from the database for them.
            if (e.Row.RowState == DataRowState.Detached) return;

            // The delete is sent to the row's own facility. A database failure is only reported
            // here.
            if (!DeleteItem((string)e.Row["FacName"], e.Row) )
            {
                ErrorHandler.Show(Resources.err_Database);
            }
        }

        /// <summary>Deletes and updates all database information references to the specified <see cref="DataRow"/>.</summary>
        /// <param name="strNameOrDirectory">Facility name or directory.</param>
        /// <param name="Row">Data row to delete.</param>
        /// <returns>Returns True. Data is not verified.</returns>
        public override bool CascadeDelete(string strNameOrDirectory, DataRow Row)
        {
            bool blnResults = true;
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    // Removes the industry's PreInd2 rows first, then clears Detail on every
                    // location whose first 17 characters match the name through LIKE. Because of
                    // the && chain, the second statement runs only if the first succeeded, and
                    // both reuse the same parameter.
                    string strSQL = dataFacility.FacilitySql("DELETE FROM {0}PreInd2 WHERE IndustryName = @industryName", strNameOrDirectory, sql);
                    SqlParams p = new SqlParams("@industryName", Row["IndustryName"] as string, SqlDbType.VarChar);
                    blnResults = blnResults && sql.Execute(strSQL, p);
                    strSQL = dataFacility.FacilitySql("UPDATE {0}Location SET Detail = CAST(0 AS Binary(30)) WHERE CAST(Detail as CHAR(17)) LIKE @industryName", strNameOrDirectory, sql);
                    blnResults = blnResults && sql.Execute(strSQL, p);
                }
            }
            return true;
        }

        public override void PickList_InitGrid()
        {
            // STATUS BAR
            if (grid.ZendeLia_AllowMultiSelect && !grid.ZendeLia_SingleSelectWithinMulti)
            {
                // The status text depends on whether the pick list allows several rows, and it is
                // set before the base setup runs.
                dlgPickList.StatusText = "Add new or edit existing Industries by selecting single or multiple entries.";
            }
            else
            {
                dlgPickList.StatusText = "Add new or edit existing Industry by selecting a single entry.";
            }
            base.PickList_InitGrid();
        }

        public override bool Rename(Sql sql, string strNameOrDirectory, string OldName, string NewName)
        {
            // Returns false without touching the database when the connection is closed or any
            // name is missing.
            if (sql == null || !sql.ConnectionOpen || String.IsNullOrEmpty(strNameOrDirectory) || String.IsNullOrEmpty(OldName) || String.IsNullOrEmpty(NewName)) return false;
            bool blnSuccess = true;

            // A rename that only changes letter case is treated as no change and returns true.
            if (!string.Equals(OldName, NewName, StringComparison.OrdinalIgnoreCase))
            {
                string strFacDir = dataFacility.FacilityDir(strNameOrDirectory, sql);
                string FacName = dataFacility.FacilityName(strNameOrDirectory, sql);

                // == PreIndustry ==
                string strSQL = String.Format("UPDATE {0}_PreIndustry SET IndustryName = @newName WHERE IndustryName = @oldName", strFacDir);
                SqlParams p = new SqlParams(
                    new ZendeLiaSqlParam("@newName", NewName, SqlDbType.VarChar, false),
                    new ZendeLiaSqlParam("@oldName", OldName, SqlDbType.VarChar, false)
                    );
                // The && chain means that once one statement fails, the later ones are skipped and
                // false is returned.
                blnSuccess = blnSuccess && sql.Execute(strSQL, p);

                // == PreInd2 ==
                strSQL = String.Format("UPDATE {0}_PreInd2 SET IndustryName = @newName WHERE IndustryName = @oldName", strFacDir);
                blnSuccess = blnSuccess && sql.Execute(strSQL, p);

                // == Sample Points ==
                dataLocation dl = new dataLocation(FacName, dataLocation.LocType.PreSampPoint);
                // Location links are stored inside each location's binary Detail, not in a plain
                // column. Each PreSampPoint location linked to the old name, matched without
                // regard to case, gets the new name in its row and then has the whole structure
                // re-serialized back into Detail.
                foreach (DataRow dr in dl.FetchPatchedData().Rows)
                {
                    if (dr.Table.Columns.Contains(Name))
                    {
                        if (!(dr[Name] is System.DBNull) && dr[Name].ToString().Equals(OldName, StringComparison.OrdinalIgnoreCase))
                        {
                            dr[Name] = NewName;
                            strSQL = String.Format("UPDATE {0}_Location SET Detail = @detail WHERE LocName = @locName", strFacDir);
                            p = new SqlParams(
                                new ZendeLiaSqlParam("@locName", dr["LocName"], SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@detail", dl.ObjectFromStructure(dr), SqlDbType.VarBinary, true));
                            blnSuccess = blnSuccess && sql.Execute(strSQL, p);
                        }
                    }
                }
            }
            return blnSuccess;
        }
    }
}
