/*
 * Manages the biosolids application records of a facility, shown and edited in a ZendeLiaGrid and
 * stored in a per-facility BioApp table. sqlContent builds the query and dt_Patch reshapes the
 * loaded table. The grid and DataTable event overrides check edits, lock cells and offer pickers.
 * AddItem and the column-change handlers write rows back. Lab parameter values linked to an
 * application live in BioAppLP, keyed by the application's Sort and the facility directory. Each
 * change to them, or the deletion of an application, ends in RecalculateUDFDaily, which rebuilds
 * that day's aggregated value for the site and parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{
  public class dataBioApp : dataBaseClass
  {
    public const string Name = "BioApp";

    /// <summary>
    /// The base name doubles as the grid ID when no ID is given, and grid_InitialLayout prefixes it
    /// with "Pkl" when the grid sits in a pick list.
    /// </summary>
    public override string BaseName { get { return Name; } }
    /// <summary>
    /// The {0} placeholder takes the facility directory, so each facility has its own BioApp table.
    /// </summary>
    public override string TableName { get { return "{0}BioApp"; } }
    /// <summary>
    /// The t1 alias matches the BioApp table's alias in the query that sqlContent builds.
    /// </summary>
    public override string[] TableKey { get { return new string[] { "t1.Sort" }; } }
    /// <summary>
    /// Names the column that AddItem fills with the next free number before it inserts a row.
    /// </summary>
    public override string PseudoIncrement { get { return "Sort"; } }

    /// <summary>
    /// Backing field for AllowFacChange. It starts as true and only changes through the setter.
    /// </summary>
    private bool _allowFacChange = true;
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
    /// The grid offers these values in the AppliedType drop-down. Description attributes give
    /// two-word members a readable caption.
    /// </summary>
    public enum BioApplicationType
    {
      Tons,
      Pounds,
      Gallons,
      [System.ComponentModel.Description("Metric Tons")]
      MetricTons,
      Kilograms,
      Liters,
      [System.ComponentModel.Description("Cubic Yards")]
      CubicYards
    }

    /// <summary>
    /// The grid offers these values in the MethodType column. The column can only be edited for
    /// land application sites.
    /// </summary>
    public enum BioMethodType
    {
      Surface,
      Incorporation
    }
    
    public dataBioApp(string strFacName)
    {
      FacName = strFacName;
    }
    /// <summary>
    /// The grid ID is set before InitGrid runs, so the grid is initialised under its final ID. An
    /// empty or null ID falls back to Name.
    /// </summary>
    public dataBioApp(string strFacName, ZendeLiaGrid theGrid, string ID)
    {
      FacName = strFacName;
      grid = theGrid;
      grid.ZendeLia_ID = (String.IsNullOrEmpty(ID)) ? Name : ID;
      grid.Text = Text;

      InitGrid();
    }

    public override string sqlContent(object o)
    {
      // Every column the grid needs comes from one query. The UserSecurity join adds the current
      // user's Bio_Applications permission as the Security column. The Location join adds Detail,
      // and it drops any application whose site has no matching location row. The {0} and {1}
      // placeholders are left for dataFacility.FacilitySql, which is called with FacName at the
      // end.
      string sql = "SELECT '{1}' as FacName, t1.Sort, t1.Date AS \"~Date\", BioSiteName, BioSolid, Trips, Applied, AppliedType, AppliedBy, Remarks, MethodType, Bio_Applications AS \"Security\", t3.Detail FROM \"{0}BioApp\" AS t1 INNER JOIN \"UserSecurity\" AS t2 ON FacDir = '{0}' AND UserName = '" + ZendeLiaLicense.UserName.SqlSafe() + "' INNER JOIN \"{0}Location\" AS t3 ON t1.BioSiteName = t3.LocName";

      // A single string filters on one biosolid. Any other argument type, or an empty array,
      // leaves the query unfiltered.
      if (o is String)
      {
        sql += " WHERE BioSolid = '" + o.ToString().SqlSafe() + "'";
      }
      else if (o is String[] && ((String[])o).Length > 0)
      {
        // The first name opens the WHERE clause and each later name adds an OR term. For example,
        // {"A","B"} gives WHERE BioSolid = 'A' OR BioSolid = 'B'. Each value goes through SqlSafe
        // before it is embedded.
        string[] os = (String[])o;
        string where = " WHERE BioSolid = '" + os[0].SqlSafe() + "'";
        for (int i = 1; i < os.Length; i++)
        {
          where += " OR BioSolid = '" + os[i].SqlSafe() + "'";
        }
        sql += where;
      }

      return dataFacility.FacilitySql(sql, FacName);
    }

    public override void dt_Patch(DataTable dt, object o)
    {
      // An empty schema means nothing was loaded, so the table is left untouched.
      if (dt.Columns.Count > 0)
      {
        // FacName is a constant selected in the query, and it is made writable here so that rows
        // added in the grid can set it.
        dt.Columns["FacName"].ReadOnly = false;
        dt.Columns.Add("Date", typeof(TypedDate));

        // The raw date text in ~Date is parsed into a typed Date column for each row. The text
        // column is dropped afterwards, so the grid only sees Date.
        foreach (DataRow dr in dt.Rows)
          dr["Date"] = new TypedDate((dr["~Date"] as String).ToDateTime());

        dt.Columns.Remove("~Date");

        // Adds the site's location detail columns. The grid keeps SiteType, which the MethodType
        // locking reads, and drops SiteOwner and SiteArea.
        dataLocation.dt_patch_LocDetail(dt, dataLocation.LocType.BioSite, false);
        dt.Columns.Remove("SiteOwner");
        dt.Columns.Remove("SiteArea");
      }
    }

    public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
    {
      if (sender is ZendeLiaGrid)
      {
        // Adding is handled entirely by frmBioApplicationAdd. Setting Response to false keeps the
        // default add behaviour from running, and the grid is refreshed afterwards to show what
        // the form saved.
        if (e.Mode == MultiEdit.Mode.addMode || e.Mode == MultiEdit.Mode.addSimilarMode)
        {
          e.Response = false;
          ZendeLiaGrid g = (ZendeLiaGrid)sender;

          if (e.Mode == MultiEdit.Mode.addSimilarMode)
          {
            // Add-similar seeds the form with the first selected row.
            using (frmBioApplicationAdd frm = new frmBioApplicationAdd(grid.ZendeLia_SelectedRows.Cast<System.Data.DataRowView>().Select(x => x.Row).ToList()[0]))
            {
              frm.ShowDialog(g.FindForm());
            }
          }
          else
          {
            using (frmBioApplicationAdd frm = new frmBioApplicationAdd())
            {
              frm.ShowDialog(g.FindForm());
            }
          }
          grid.RefreshBegin(null);
        }

        if (e.Mode == MultiEdit.Mode.editMode)
        {
          e.Response = false;
          ZendeLiaGrid g = (ZendeLiaGrid)sender;
          // Editing goes through a MultiEdit dialog. Its init handler locks MethodType where the
          // selected sites do not allow it.
          using (MultiEdit frm = new MultiEdit(g.ZendeLia_SelectedRows, MultiEdit.Mode.editMode, g))
          {
            frm.OnMultiEditInit += new EventHandler(frm_OnMultiEditInit);
            FormEx.ShowDialog(frm, g.FindForm(), null);
          }
        }
      }

      // This check runs whether or not the sender is a ZendeLiaGrid. Delete is enabled only when
      // the user may delete every selected row, and New only when the user has at least AddEdit
      // rights on the section.
      if (e.Mode == MultiEdit.Mode.editMode)
      {
        grid.AttachedNavigator.DelItem.Enabled = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.Delete, SecuritySection.Bio_Applications);
        grid.AttachedNavigator.NewItem.Enabled = dataUserSecurity.GetSecurityType(SecuritySection.Bio_Applications) >= SecurityType.AddEdit;
      }
    }

    /// <summary>
    /// Disables the MethodType column in the MultiEdit grid by locking it, removing its button and
    /// drop-down, and greying it. In edit mode this happens only if at least one selected row's
    /// site is not a land application site, and then MethodType is also cleared on every row. In
    /// the add modes it always happens.
    /// </summary>
    void frm_OnMultiEditInit(object sender, EventArgs e)
    {
      MultiEdit frm = (MultiEdit)sender;
      switch (frm.mode)
      {
        case MultiEdit.Mode.editMode:
          if (frm.tbl.AsEnumerable().Any(item => (dataLocation.LocSiteType)dataLocation.GetSiteType(item["FacName"] as string, item["BioSiteName"] as string) != dataLocation.LocSiteType.LandApplication))
          {
            frm.grid.Splits[0].DisplayColumns["MethodType"].Locked = true;
            frm.grid.Splits[0].DisplayColumns["MethodType"].Button = false;
            frm.grid.Splits[0].DisplayColumns["MethodType"].DropDownList = false;
            frm.grid.Splits[0].DisplayColumns["MethodType"].Style.BackColor = SystemColors.ButtonFace;
            frm.grid.Splits[0].DisplayColumns["MethodType"].Style.ForeColor = SystemColors.WindowText;

            foreach (DataRow dr in frm.tbl.Rows)
              dr["MethodType"] = null;
          }
          break;
        case MultiEdit.Mode.addMode:
        case MultiEdit.Mode.addSimilarMode:
          frm.grid.Splits[0].DisplayColumns["MethodType"].Locked = true;
          frm.grid.Splits[0].DisplayColumns["MethodType"].Button = false;
          frm.grid.Splits[0].DisplayColumns["MethodType"].DropDownList = false;
          frm.grid.Splits[0].DisplayColumns["MethodType"].Style.BackColor = SystemColors.ButtonFace;
          frm.grid.Splits[0].DisplayColumns["MethodType"].Style.ForeColor = SystemColors.WindowText;
          break;
      }
    }

    /// <summary>
    /// Handles button clicks in the grid's cells. The column's data field picks the picker to open,
    /// and the result is written into the current row of the grid's BindingSource. A cancelled
    /// picker, which returns a null row, leaves the value as it was.
    /// </summary>
    public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
    {
      C1TrueDBGrid g = (C1TrueDBGrid)sender;
      DataRow dr = ((DataRowView)((BindingSource)g.DataSource).Current).Row;

      switch (e.Column.DataColumn.DataField)
      {
        case "FacName":
          {
            DataRow row = new dataFacility(FacName).GetSelectedItem(null, dr["FacName"] as String);
            if (row != null)
              e.Column.DataColumn.Value = row["FacName"] as String;
            break;
          }
        case "BioSiteName":
          {
            // Picking a site also copies its SiteType into the row, and MethodType is opened or
            // closed for that site.
            DataRow row = new dataLocation(FacName, dataLocation.LocType.BioSite).GetSelectedItem(null, dr["BioSiteName"] as string);
            if (row != null)
            {
              e.Column.DataColumn.Value = row["LocName"] as String;
              dr["SiteType"] = row["SiteType"];

              // lockMode is true for a land application site. In that case MethodType is unlocked
              // and gets its button, drop-down and normal colours. Any other site type locks the
              // column and greys it.
              bool lockMode = ((dataLocation.LocSiteType)(UInt16)row["SiteType"] == dataLocation.LocSiteType.LandApplication);

              g.Splits[0].DisplayColumns["MethodType"].Locked = !lockMode;
              g.Splits[0].DisplayColumns["MethodType"].Button = lockMode;
              g.Splits[0].DisplayColumns["MethodType"].DropDownList = lockMode;
              g.Splits[0].DisplayColumns["MethodType"].Style.BackColor = lockMode ? grid.Styles["Normal"].BackColor : SystemColors.ButtonFace;
              g.Splits[0].DisplayColumns["MethodType"].Style.ForeColor = lockMode ? grid.Styles["Normal"].ForeColor : SystemColors.WindowText;
            }
            break;
          }
        case "BioSolid":
          {
            DataRow row = new dataLocation(FacName, dataLocation.LocType.BioSolid).GetSelectedItem(null, dr["BioSolid"] as string);
            if (row != null)
              e.Column.DataColumn.Value = row["LocName"] as String;
            break;
          }
        case "Date":
          // The date is only written when the calendar closes with OK.
          using (Calendar cal = new Calendar())
          {
            if (FormEx.ShowDialog(cal, null, null) == DialogResult.OK)
              e.Column.DataColumn.Value = new TypedDate(cal.DateTime);
          }
          break;
        case "AssocApps":
          {
            // Opens the pick list of lab parameters linked to this application. The extra text
            // identifies the application to the user.
            dataBioAppLP lp = new dataBioAppLP(dr);
            lp.AdditionalText = "Facility: " + dr["FacName"] + "\nSite: " + dr["BioSiteName"] + "\nBioSolid: " + dr["BioSolid"] + "\nDate: " + dr["Date"];
            lp.ShowItems(null, false);

            // Changes are saved only when the dialog ends with OK and the user has AddEdit rights
            // on this row. Every row of the pick list's table is then written back over one shared
            // connection.
            if (lp.dlgPickList.DialogResult == DialogResult.OK &&
                dataUserSecurity.HasPermissionFromGrid(dr, SecurityType.AddEdit, SecuritySection.Bio_Applications))
            {
              DataTable tbl = (DataTable)lp.grid.ZendeLia_BindingSource.DataSource;
              using (Sql sql = new Sql())
              {
                if (sql != null && sql.ConnectionOpen)
                {
                  foreach (DataRow row in tbl.Rows)
                  {
                    string facDir = dataFacility.FacilityDir(dr["FacName"] as String, sql);
                    TypedData.DataType dataType = ((TypedData)row["Value"]).Type;
                    dataLP.ApplicationEntry entryType = (dataLP.ApplicationEntry)row["ApplicationEntry"];

                    string query;
                    // The application's Sort is stored as Int16 in the row and widened to Int32
                    // for the ID parameter.
                    SqlParams sqlParams = new SqlParams(
                      new ZendeLiaSqlParam("@id", (Int32)(Int16)row["Sort"]),
                      new ZendeLiaSqlParam("@facDir", facDir),
                      new ZendeLiaSqlParam("@parName", row["ParName"]));

                    // A blank value removes the parameter's link row instead of storing an empty
                    // value.
                    if (dataType == TypedData.DataType.Blank || ((TypedData)row["Value"]).Value == TypedData.Blank.Value)
                    {
                      query = "DELETE FROM BioAppLP WHERE ID = @id AND FacDir = @facDir AND ParName = @parName";
                      sql.Execute(query, sqlParams);
                    }
                    else
                    {
                      sqlParams.Add("@value", ((TypedData)row["Value"]).Value, SqlDbType.Float);
                      sqlParams.Add("@dataType", (int)dataType);

                      // This is an upsert: an existing ID, facility and parameter row is updated,
                      // and otherwise a new row is inserted.
                      query = "SELECT 1 FROM BioAppLP WHERE ID = @id AND FacDir = @facDir AND ParName = @parName";
                      if (sql.ReadObject(query, sqlParams) != null)
                      {
                        query = "UPDATE BioAppLP SET Value = @value, Type = @dataType WHERE ID = @id AND FacDir = @facDir AND ParName = @parName";
                        sql.Execute(query, sqlParams);
                      }
                      else
                      {
                        query = "INSERT INTO BioAppLP (ID, FacDir, ParName, Value, Type) VALUES (@id, @facDir, @parName, @value, @dataType)";
                        sql.Execute(query, sqlParams);
                      }
                    }

                    // Each saved parameter triggers a rebuild of that parameter's daily value for
                    // the site and date, so the aggregate reflects the change.
                    this.RecalculateUDFDaily((dr["FacName"] as String), (dr["BioSiteName"] as String), (row["ParName"] as String), ((TypedDate)dr["Date"]).Value.ToDateTime(), sql); //update aggregations
                  }
                }
              }
            }

            break;
          }
      }
    }

    /// <summary>
    /// Convenience overload that opens its own connection. It returns false when the connection
    /// cannot be opened.
    /// </summary>
    bool RecalculateUDFDaily(string strNameOrDirectory, string LocName, string ParName, DateTime appDate)
    {
      using (Sql sql = new Sql())
      {
        if (sql != null && sql.ConnectionOpen)
          return this.RecalculateUDFDaily(strNameOrDirectory, LocName, ParName, appDate, sql);
      }

      return false;
    }
    /// <summary>
    /// Collects every BioAppLP value for one site, parameter and day, across all applications, and
    /// combines them by the parameter's ApplicationEntry rule. The result is then written to the
    /// daily data through dataData.UpdateItem.
    /// </summary>
    public bool RecalculateUDFDaily(string strNameOrDirectory, string LocName, string ParName, DateTime appDate, Sql sql)
    {
      // The YYYYMMDDHHMM text is cut to its first eight characters, the day. This is the same form
      // in which AddItem stores Date, so the query matches every application on that day.
      string shortDate = appDate.ToYYYYMMDDHHMM().Substring(0, 8); //trim hours/minutes
      // With no matching rows, or an ApplicationEntry other than the four handled, the value stays
      // Blank. That Blank is still written, which clears a stale daily value.
      TypedData newValue = TypedData.Blank;

      string query = dataFacility.FacilitySql("SELECT ApplicationEntry, Value, Type FROM BioAppLP AS t1 INNER JOIN {0}BioApp AS t2 ON t1.ID = t2.Sort INNER JOIN LP AS t3 ON '{0}' = t3.FacDir AND t2.BioSiteName = t3.LocName AND t1.ParName = t3.ParName WHERE t3.LocName = @locName AND t3.ParName = @parName AND \"Date\" = @shortDate", strNameOrDirectory, sql);
      SqlParams sqlParams = new SqlParams(
        new ZendeLiaSqlParam("@locName", LocName),
        new ZendeLiaSqlParam("@parName", ParName),
        new ZendeLiaSqlParam("@shortDate", shortDate));

      DataTable tbl = sql.ReadDataTable(query, sqlParams);

      if (tbl.Rows.Count > 0)
      {
        TypedDataArray dataArray = new TypedDataArray();

        foreach (DataRow dr in tbl.Rows)
          dataArray.Add(new TypedData(dr["Value"], dr["Type"]));

        // The aggregation rule is read from the first row only. All rows share the same site and
        // parameter through the LP join.
        switch ((dataLP.ApplicationEntry)tbl.Rows[0]["ApplicationEntry"])
        {
          case dataLP.ApplicationEntry.Average:
            newValue = dataArray.Avg();
            break;
          case dataLP.ApplicationEntry.Maximum:
            newValue = dataArray.Max();
            break;
          case dataLP.ApplicationEntry.Minimum:
            newValue = dataArray.Min();
            break;
          case dataLP.ApplicationEntry.Sum:
            newValue = dataArray.Sum();
            break;
        }
      }

      //normally we want to overwrite cause the value might just be blank
      return dataData.UpdateItem(strNameOrDirectory, LocName, ParName, appDate, newValue, sql);
    }

    public override void grid_InitialLayout()
    {
      // The help keyword is the concrete class name with .htm, for example dataBioApp.htm.
      if (grid.FindForm() is ZendeLiaForm)
        ((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, string.Format("{0}.htm", this.GetType().Name));
      grid.ZendeLia_ID = (dlgPickList == null) ? BaseName : "Pkl" + BaseName;

      // Column setup only runs once the grid has columns bound.
      if (grid.Columns.Count > 0)
      {
        // Sort stays in the data but is never displayed.
        grid.Splits[0].DisplayColumns.Remove("Sort");
        // FacName, Date, BioSiteName and BioSolid are locked against typing and changed through
        // their cell buttons in grid_ZendeLia_OnButtonClick. SiteType and Security are display
        // only.
        grid.Splits[0].DisplayColumns["FacName"].Button = true;
        grid.Splits[0].DisplayColumns["FacName"].OwnerDraw = true;
        grid.Splits[0].DisplayColumns["FacName"].Locked = true;
        grid.Splits[0].DisplayColumns["Date"].Locked = true;
        grid.Splits[0].DisplayColumns["BioSiteName"].Locked = true;
        grid.Splits[0].DisplayColumns["BioSolid"].Locked = true;
        grid.Splits[0].DisplayColumns["SiteType"].Locked = true;
        grid.SetValues("SiteType", typeof(dataLocation.LocSiteType));
        grid.Splits[0].DisplayColumns["Security"].Locked = true;
        grid.SetValues("Security", typeof(SecurityType));
        grid.Splits[0].DisplayColumns["AppliedType"].DropDownList = true;
        grid.SetValues("AppliedType", typeof(BioApplicationType));
        grid.Splits[0].DisplayColumns["MethodType"].OwnerDraw = true;
        grid.SetValues("MethodType", typeof(BioMethodType));

        // These steps run after the per-column settings above.
        grid.SetColumnProperties();
        grid.AliasColumnHeaders();
        grid.LoadLayout();
      }
    }

    public override void dt_RowDeleting(object sender, System.Data.DataRowChangeEventArgs e)
    {
      // Only rows still attached to the table are deleted from the database. A failed delete shows
      // a database error.
      if (e.Row.RowState != DataRowState.Detached)
      {
        if (!(this.DeleteItem(e.Row["FacName"] as string, e.Row)))
          ErrorHandler.Show(ZendeLia.SharedResources.Properties.Resources.err_Database);
      }
    }
    /// <summary>
    /// Removes the lab parameter values linked to an application, then rebuilds the daily aggregate
    /// for each affected parameter. It returns false if the connection cannot be opened or any step
    /// fails.
    /// </summary>
    public override bool CascadeDelete(string strNameOrDirectory, DataRow Row)
    {
      bool result = true;

      using (Sql sql = new Sql())
      {
        if (sql != null && sql.ConnectionOpen)
        {
          string facDir = dataFacility.FacilityDir(strNameOrDirectory, sql);

          // The parameter names are read before the delete, because afterwards they can no longer
          // be found to drive the recalculation.
          string query = "SELECT ParName FROM BioAppLP WHERE FacDir = @facDir AND ID = @id";
          SqlParams sqlParams = new SqlParams(
            new ZendeLiaSqlParam("@facDir", facDir),
            new ZendeLiaSqlParam("@id", (Int16)Row["Sort"]));

          DataTable tbl = sql.ReadDataTable(query, sqlParams);

          query = "DELETE FROM BioAppLP WHERE FacDir = @facDir AND ID = @id";
          result = result && sql.Execute(query, sqlParams);

          // Because of the && short-circuit, once any step has failed the remaining recalculations
          // are skipped.
          foreach (DataRow dr in tbl.Rows)
            result = result && RecalculateUDFDaily(strNameOrDirectory, (Row["BioSiteName"] as string), (dr["ParName"] as string), ((TypedDate)Row["Date"]).Value.ToDateTime(), sql);
        }
      }

      return result;
    }

    /// <summary>
    /// Checks a proposed value before it is stored. The handler may replace the value or reject the
    /// change, and dt_ColumnChanged then skips rejected changes.
    /// </summary>
    public override void dt_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e)
    {
      if (e.Row.RowState != DataRowState.Detached)
      {
        DataRow nr;
        e.AsPossibleNull();
        string colName = e.Column.ColumnName;

        switch (colName)
        {
          case "BioSiteName":
            // A site name must match an existing BioSite location of the row's facility. When the
            // stored name differs from what was entered, the stored LocName replaces it. An
            // unknown name rejects the change. Empty values pass unchecked.
            if (!e.IsNullOrEmpty())
            {
              dataLocation loc = new dataLocation(e.Row["FacName"] as String, dataLocation.LocType.BioSite);
              nr = loc.FindExistingItem(e.Row["FacName"] as String, new object[] { e.ProposedValue }, true);
              if (nr != null)
              {
                if (!(nr["LocName"] as String).Equals((e.ProposedValue as String)))
                  e.ProposedValue = nr["LocName"];
              }
              else
                e.RejectChanging();
            }
            break;
          case "BioSolid":
            // Works the same way as the site check, but against BioSolid locations.
            if (!e.IsNullOrEmpty())
            {
              dataLocation loc = new dataLocation(e.Row["FacName"] as String, dataLocation.LocType.BioSolid);
              nr = loc.FindExistingItem(e.Row["FacName"] as String, new object[] { e.ProposedValue }, true);
              if (nr != null)
              {
                if (!(nr["LocName"] as String).Equals((e.ProposedValue as String)))
                  e.ProposedValue = nr["LocName"];
              }
              else
                e.RejectChanging();
            }
            break;
          case "Trips":
            // A null trip count is replaced with zero. Counts below 1 are rejected.
            if (e.ProposedValue is DBNull)
              e.ProposedValue = 0.0;
            else if ((Int16)e.ProposedValue < 1)
              e.RejectChanging();
            break;
          case "Applied":
            // A null amount becomes 0.0. Negative amounts are rejected.
            if (e.ProposedValue is DBNull)
              e.ProposedValue = 0.0;
            else if ((Double)e.ProposedValue < 0.0)
              e.RejectChanging();
            break;
        }
      }
    }
    /// <summary>
    /// Inserts an application with the next Sort number. It reads the highest existing Sort and
    /// adds 2, so a table whose top Sort is 5 gets 7. An empty table, where ReadInt returns
    /// Int32.MinValue, starts at 2.
    /// </summary>
    public override bool AddItem(string strNameOrDirectory, System.Data.DataRow Row, object o = null, string oName = null)
    {
      TypedDate date = (TypedDate)Row["Date"];
      bool result = true;

      using (Sql sql = new Sql())
      {
        if (sql != null && sql.ConnectionOpen)
        {
          int inc = sql.ReadInt(dataFacility.FacilitySql("SELECT TOP 1 CAST(Sort AS INTEGER) FROM {0}BioApp ORDER BY Sort DESC", strNameOrDirectory, sql));
          if (inc == Int32.MinValue)
            inc = 0;
          inc = inc + 2; //update index
          Row[PseudoIncrement] = inc;

          // The date is stored as its eight-character day text. All four user values are inserted
          // as Blank.
          string query = dataFacility.FacilitySql("INSERT INTO {0}BioApp (Sort, Date, BioSiteName, BioSolid, Trips, Applied, AppliedType, AppliedBy, Remarks, UserValue1, UserValue2, UserValue3, UserValue4, MethodType) VALUES (@sort, @date, @bioSite, @bioSolid, @trips, @applied, @appliedType, @appliedBy, @remarks, @user1, @user2, @user3, @user4, @methodType)", strNameOrDirectory, sql);
          // Sort is cast to Int16 here, which matches how the other methods read the Sort column.
          SqlParams sqlParams = new SqlParams(
            new ZendeLiaSqlParam("@sort", (Int16)inc),
            new ZendeLiaSqlParam("@date", date.Value.ToDateTime().ToYYYYMMDDHHMM().Substring(0, 8)),
            new ZendeLiaSqlParam("@bioSite", Row["BioSiteName"]),
            new ZendeLiaSqlParam("@bioSolid", Row["BioSolid"]),
            new ZendeLiaSqlParam("@trips", Row["Trips"]),
            new ZendeLiaSqlParam("@applied", Row["Applied"]),
            new ZendeLiaSqlParam("@appliedType", Row["AppliedType"]),
            new ZendeLiaSqlParam("@appliedBy", Row["AppliedBy"]),
            new ZendeLiaSqlParam("@remarks", Row["Remarks"]),
            new ZendeLiaSqlParam("@user1", TypedData.Blank.Value),
            new ZendeLiaSqlParam("@user2", TypedData.Blank.Value),
            new ZendeLiaSqlParam("@user3", TypedData.Blank.Value),
            new ZendeLiaSqlParam("@user4", TypedData.Blank.Value),
            new ZendeLiaSqlParam("@methodType", Row["MethodType"]));
          result = result && sql.Execute(query, sqlParams);

          // Writes the new Sort back to the row, so later lookups by Sort hit the stored record.
          if (result)
            Row[PseudoIncrement] = inc; //update
        }
      }

      return result;
    }

    /// <summary>
    /// Saves each accepted cell change right away. A successful UpdateItem accepts the row, and a
    /// failure rolls the row back to its last accepted values.
    /// </summary>
    public override void dt_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
    {
      if (e.IsRejectChanging())
        return;

      if (e.Row.RowState != DataRowState.Detached)
      {
        string colName = e.Column.ColumnName;

        if (UpdateItem((e.Row["FacName"] as String), e))
          e.Row.AcceptChanges();
        else
          e.Row.RejectChanges();
      }
    }

    /// <summary>
    /// Sets per-cell editing and menus as the grid draws. Rows the user may not edit are fully
    /// locked. The current column gets an edit menu for its site or biosolid. MethodType is handled
    /// on its own below.
    /// </summary>
    public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
    {
      C1TrueDBGrid g = (C1TrueDBGrid)sender;
      C1DisplayColumn dCol = g.Splits[0].DisplayColumns[e.Col];

      if (!dataUserSecurity.HasPermissionFromGrid(g.DataRow(e.Row), SecurityType.AddEdit, SecuritySection.Bio_Applications))
      {
        e.RowLocked = true;
        e.Locked = true;
        e.TextLocked = true;
      }

      if (e.Col == g.Col)
      {
        switch (dCol.DataColumn.DataField)
        {
          case "BioSiteName":
            if (!String.IsNullOrEmpty(dCol.DataColumn.CellText(g.DSRow(e.Row))))
            {
              // The Tag carries the grid, the facility name and the cell text. RightClick_GoTo
              // unpacks it in that order.
              System.Windows.Forms.ToolStripMenuItem mnu = new ToolStripMenuItem(string.Format(ZendeLia.SharedResources.Properties.Resources.mnu_Edit, (ZendeLia.SharedResources.Properties.Resources.grd_Default_BioSiteName + " '" + dCol.DataColumn.CellText(g.DSRow(e.Row)) + "'")), null, this.RightClick_GoTo);
              mnu.Name = dCol.DataColumn.DataField;
              mnu.Tag = new object[] { g, g.Columns["FacName"].CellText(g.DSRow(e.Row)), dCol.DataColumn.CellText(g.DSRow(e.Row)) };
              e.CellMenu = new ToolStripMenuItem[] { mnu };
            }
            break;
          case "BioSolid":
            if (!String.IsNullOrEmpty(dCol.DataColumn.CellText(g.DSRow(e.Row))))
            {
              System.Windows.Forms.ToolStripMenuItem mnu = new ToolStripMenuItem(string.Format(ZendeLia.SharedResources.Properties.Resources.mnu_Edit, (ZendeLia.SharedResources.Properties.Resources.grd_Default_BioSolid + " '" + dCol.DataColumn.CellText(g.DSRow(e.Row)) + "'")), null, this.RightClick_GoTo);
              mnu.Name = dCol.DataColumn.DataField;
              mnu.Tag = new object[] { g, g.Columns["FacName"].CellText(g.DSRow(e.Row)), dCol.DataColumn.CellText(g.DSRow(e.Row)) };
              e.CellMenu = new ToolStripMenuItem[] { mnu };
            }
            break;
        }

      }

      // MethodType is unlocked by default and locked again when the user lacks AddEdit rights. It
      // is also locked and shown with an empty label when the row's site is not a land application
      // site, while UnlockedInMultiEdit keeps it editable in multi-edit.
      if (dCol.DataColumn.DataField == "MethodType")
      {
        e.Locked = false;
        if (!dataUserSecurity.HasPermissionFromGrid(g.DataRow(e.Row), SecurityType.AddEdit, SecuritySection.Bio_Applications))
        {
          e.Locked = true;
          e.TextLocked = true;
          e.IncludeButton = false;
        }

        if ((dataLocation.LocSiteType)(UInt16)g.Columns["SiteType"].CellValue(g.DSRow(e.Row)) != dataLocation.LocSiteType.LandApplication)
        {
          e.UnlockedInMultiEdit = true;
          e.Locked = true;
          e.TextLocked = true;
          e.IncludeButton = false;
          e.ReplacementLabel = "";
        }
      }
    }
    /// <summary>
    /// Opens the editor for the site or biosolid named in the menu Tag. The grid is refreshed only
    /// when GoToEdit returns true, so edits made there show up in the grid.
    /// </summary>
    void RightClick_GoTo(object sender, EventArgs e)
    {
      if (sender is ToolStripMenuItem && (((ToolStripMenuItem)sender).Tag is object[]))
      {
        object[] os = (object[])((ToolStripMenuItem)sender).Tag;
        string name = ((ToolStripMenuItem)sender).Name;
        C1TrueDBGrid g = (C1TrueDBGrid)os[0];
        switch (name)
        {
          case "BioSiteName":
            if (new dataLocation(os[1] as string, dataLocation.LocType.BioSite).GoToEdit(os[2]))
            {
              if (g is ZendeLiaGrid)
                ((ZendeLiaGrid)g).RefreshContent(g, new EventArgs());
            }
            break;
          case "BioSolid":
            if (new dataLocation(os[1] as string, dataLocation.LocType.BioSolid).GoToEdit(os[2]))
            {
              if (g is ZendeLiaGrid)
                ((ZendeLiaGrid)g).RefreshContent(g, new EventArgs());
            }
            break;
        }

      }
    }

    /// <summary>
    /// Fills defaults for a new empty row. Otherwise it checks the row in order: facility, then
    /// required fields, then permission. The first failing check returns with Success still false
    /// and shows a warning only if ShowError is set.
    /// </summary>
    public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
    {
      if (e.MakeEmpty)
      {
        e.Row["Trips"] = 0;
        e.Row["Applied"] = 0.0;
        e.Row["AppliedType"] = dataBioApp.BioApplicationType.Tons;
        e.Row["Security"] = SecurityType.Delete;
        // New rows default to a land application site, so MethodType starts out editable.
        e.Row["SiteType"] = (UInt16)dataLocation.LocSiteType.LandApplication;
        e.Success = true;
      }
      else
      {
        e.Success = false; // assumed bad until proven otherwise

        string strDir = dataFacility.FacilityDir(e.Row["FacName"] as String);
        if (!new dataFacility(FacName).ItemExists(strDir))
        {
          if (e.ShowError)
            ZendeLiaMessageBox.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_InvalidItem, ZendeLia.SharedResources.Properties.Resources.grd_Default_FacName), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }

        // A site, a biosolid and a date are all required.
        if (String.IsNullOrEmpty(e.Row["BioSiteName"] as String) || String.IsNullOrEmpty(e.Row["BioSolid"] as String) || e.Row["Date"] is DBNull)
        {
          if (e.ShowError)
            ZendeLiaMessageBox.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_InvalidItem, Text), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }

        if (!dataUserSecurity.HasPermissionFromGrid(e.Row, SecurityType.AddEdit, SecuritySection.Bio_Applications))
        {
          if (e.ShowError)
            ZendeLiaMessageBox.Show(ZendeLia.SharedResources.Properties.Resources.err_Permission, null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }

        e.Success = true;

        if (e.Save)
        {
          // On a failed insert, any row stored under the row's Sort is deleted and the save is
          // reported as failed. If the connection cannot be opened, the code carries on to
          // RefreshDataRow.
          if (!this.AddItem(e.Row["FacName"] as String, e.Row))
          {
            using (Sql sql = new Sql())
            {
              if (sql != null && sql.ConnectionOpen)
              {
                string query = dataFacility.FacilitySql("DELETE FROM \"{0}BioApp\" WHERE Sort = @sort", FacName, sql);
                sql.Execute(query, new SqlParams("@sort", (Int16)e.Row["Sort"]));

                if (e.ShowError)
                  ErrorHandler.Show(ZendeLia.SharedResources.Properties.Resources.err_Database);
                e.Success = false;
                return;
              }
            }
          }

          // After saving, the row is reloaded. If it cannot be shown in the current view, the user
          // is told and Success is reset to false.
          if (!this.RefreshDataRow(e.Row["FacName"] as String, e.Row))
          {
            if (e.ShowError)
              ZendeLiaMessageBox.Show(String.Format("Current display prevents showing the new {0}", Text), "Cannot Display", MessageBoxButtons.OK, MessageBoxIcon.Information);
            e.Success = false;
            return;
          }
        }
      }
    }

    public override void PickList_InitGrid ()
    {
      // The status text depends on whether the pick list allows several rows to be selected.
      if (grid.ZendeLia_AllowMultiSelect && !grid.ZendeLia_SingleSelectWithinMulti)
        dlgPickList.StatusText = "Add new or edit existing BioSolids Applications by selecting single or multiple entries.";
      else
        dlgPickList.StatusText = "Add new or edit existing BioSolids Application by selecting a single entry.";

      base.PickList_InitGrid();
    }
  }
}
