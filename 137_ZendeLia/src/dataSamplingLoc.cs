/*
 * Backs a grid of sampling events (SamplingLoc rows) for one facility or for all facilities the
 * current user may see. sqlContent builds the query, dt_Patch turns its raw "~" columns into typed
 * date and time values, and the column-change handlers check each edit and write it back through
 * UpdateItem. VerifyDataRow checks a new row and saves it, and for an add-similar it can also copy
 * the source event's parameter rows. Two fields carry the user's choices from dialogs to later
 * steps: IncludeParData is set by the add-similar checkbox and read by VerifyDataRow, and
 * DeleteData is set by the delete-confirmation checkbox and read by CascadeDelete. Grid button,
 * menu and layout handlers tie the grid to location, facility and calendar pickers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Resources;
using System.Windows.Forms;

using C1.Win.C1TrueDBGrid;

using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
  /// <summary>
  /// Overrides the table identity and the grid and DataTable hooks of dataBaseClass for the
  /// SamplingLoc table.
  /// </summary>
  public class dataSamplingLoc : dataBaseClass
  {
    /// <summary>
    /// Returned as BaseName, and used as the grid ID when the constructor gets no ID.
    /// </summary>
    public const string Name = "SampLoc";
    public const string _TableName = "SamplingLoc";

    /// <summary>
    /// Set by the "include parameters" checkbox in the add-similar dialog. While true, the next
    /// saved add-similar row also gets copies of the source event's SamplingPar rows, and the flag
    /// is then cleared.
    /// </summary>
    private bool IncludeParData;
    /// <summary>
    /// Set from the checkbox on the delete confirmation. When true, CascadeDelete also removes the
    /// event's measurement data for that day. It is reset to false at the start of every removal
    /// request.
    /// </summary>
    private bool DeleteData;

    # region Overrides

    public override string BaseName
    {
      get { return Name; }
    }

    public override string TableName
    {
      get { return _TableName; }
    }

    public override string[] TableKey
    {
      // The "t1" alias matches the alias sqlContent gives SamplingLoc.
      get { return new string[] { "t1.ID" }; }
    }

    public override bool AllowFacChange
    {
      get { return _allowFacChange; }
      set { _allowFacChange = value; }
    }
    /// <summary>
    /// Starts true, but both constructors replace it based on whether a facility name was given.
    /// </summary>
    private bool _allowFacChange = true;

    # endregion
    # region Constructors

    public dataSamplingLoc(string strFacName) : base()
    {
      this.FacName = strFacName;

      // An empty facility name means the handler spans all facilities, so the facility may be
      // changed.
      _allowFacChange = string.IsNullOrEmpty(this.FacName);
    }

    /// <summary>
    /// Binds the handler to a grid. Grid, ID and text must be set before InitGrid runs.
    /// </summary>
    public dataSamplingLoc(string strFacName, ZendeLiaGrid theGrid, string ID) : base()
    {
      this.FacName = strFacName;

      _allowFacChange = string.IsNullOrEmpty(this.FacName);

      grid = theGrid;
      // A null or empty ID falls back to "SampLoc".
      grid.ZendeLia_ID = (string.IsNullOrEmpty(ID)) ? Name : ID;
      grid.Text = this.Text;
      InitGrid();
    }

    # endregion

    public override string sqlContent(object o)
    {
      // dataFacility.FacilitySql fills the {0} placeholders for FacName. Columns aliased with "~"
      // hold raw stored values that dt_Patch replaces with typed columns. The Location join
      // supplies description, type, in-service and notes. The "Security" column is the user's
      // SamplingEvents flags, and the WHERE clause keeps only facilities where bit 1 of those
      // flags is set for the current user.
      string sqlStr = dataFacility.FacilitySql(string.Concat(
        "SELECT t1.ID, t2.FacName, LocDate AS \"~LocDate\", t1.LocName, COCNum, Employee, SampleType, SampleNum, SamplerNum, CollectMeth, ",
        "LabCert, SampTime AS \"~SampTime\", Duration AS \"~Duration\", Status, Comments, t4.Description AS LocDesc, t4.InService, CAST(t4.LocType AS INTEGER) AS LocType, ",
        "t4.Notes, t4.Detail, CollPhone, PwsIDNum, FacCode, SampPointID, SampLocType, t5.SamplingEvents AS \"Security\", DataLock ",
        "FROM SamplingLoc AS t1 ",
        "INNER JOIN Facility AS t2 ON t1.FacDir = t2.Directory ",
        "INNER JOIN \"{0}Location\" AS t4 ON t1.LocName = t4.LocName ",
        "INNER JOIN \"UserSecurity\" AS t5 ON t5.FacDir = t1.FacDir, ",
        "\"{0}Option\" AS t6 ",
        "WHERE t2.Directory = '{0}' AND t5.SamplingEvents & 1 = 1 AND t5.UserName = '", StringEx.SqlSafe(ZendeLiaLicense.UserName), "'"),
        FacName, null);

      // show one facility only
      if (!string.IsNullOrEmpty(this.FacName))
        sqlStr += 
          " AND FacName = '" + StringEx.SqlSafe(this.FacName) + "'";

      return sqlStr;
    }

    /// <summary>
    /// When LocName is edited on a MultiEdit form, any earlier multi-location selection is dropped
    /// and the LocName and FacName columns are no longer treated as multi-valued. OnButtonClick
    /// triggers this on purpose by clearing FacName after a multi-pick. The cast assumes the grid
    /// sits on a MultiEdit form.
    /// </summary>
    public override void grid_ZendeLia_BeforeColUpdate(object sender,
      BeforeColUpdateEventArgs e)
    {
      if (e.Column.DataColumn.DataField == "LocName")
      {
        C1TrueDBGrid theGrid = (C1TrueDBGrid)sender;

        var parentForm = (MultiEdit)theGrid.FindForm();
        parentForm.dtSelect = null;

        // bMulti is indexed by column position, so each index is looked up from the column name.
        parentForm.bMulti[theGrid.Columns.IndexOf(theGrid.Columns["LocName"])] = false;
        parentForm.bMulti[theGrid.Columns.IndexOf(theGrid.Columns["FacName"])] = false;
      }
    }

    # region Grid_ZendeLia_Button Event Handlers

    /// <summary>
    /// The TimeMenu's Tag holds the display column it was opened for. The picked time is written
    /// into that column as a TypedTimeOfDay.
    /// </summary>
    private void tm_TimeMenuEvent(object sender, TimeMenuArgs e)
    {
      ((C1DisplayColumn)((TimeMenu)sender).Tag).DataColumn.Value = new TypedTimeOfDay(e.time);
    }

    /// <summary>
    /// Runs the picker that matches the clicked column's data field. Other fields are ignored.
    /// </summary>
    public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
    {
      C1TrueDBGrid theGrid = (C1TrueDBGrid)sender;
      // The edited DataRow comes from the BindingSource's current item, so FacName can be set next
      // to the clicked column.
      DataRow theRow = ((DataRowView)((BindingSource)theGrid.DataSource).Current).Row;
      switch (e.Column.DataColumn.DataField)
      {
        case "SampTime":
          // The menu is as wide as the cell and opens under the cell's bottom-left corner.
          Rectangle theRect = theGrid.CellRect(theGrid.Row, e.ColIndex, true);
          var tm = new TimeMenu(theGrid.Font, theRect.Width, theGrid.RowHeight) { Tag = e.Column };
          tm.TimeMenuEvent += new TimeMenu.TimeMenuEventHandler(tm_TimeMenuEvent);
          tm.Show(theRect.BottomLeft());
          break;

        case "LocName":
          MultiEdit parentForm = (MultiEdit)theGrid.FindForm();
          // Opens the location picker for all location types. Any earlier multi-selection in
          // dtSelect is passed in as one-element LocName arrays, so it shows as preselected, or
          // null if there is none.
          DataRow[] selRows = new dataLocation(FacName,
            dataLocation.LocType.All).GetSelectedItems(parentForm,
            parentForm.dtSelect != null ? parentForm.dtSelect.AsEnumerable().Select(i => new string[] { i["LocName"].ToString() }).ToArray() : null);

          // Three outcomes. More than one pick is kept in dtSelect and the cell is cleared, one
          // pick fills FacName and LocName, and no pick clears both.
          if (selRows.Length > 1)
          {
            grid.Cursor = Cursors.WaitCursor;

            // This only works for multiedit, since there will be no ~ columns.
            parentForm.dtSelect = selRows[0].Table.Clone();
            foreach (DataRow dr in selRows)
              parentForm.dtSelect.ImportRow(dr);
            // Only FacName and LocName stay in dtSelect. dt_ColumnChanging sees the LocName column
            // there and skips its lookup.
            parentForm.dtSelect.RemoveColumnsExcept("FacName", "LocName");

            // This will cause BeforeColUpdate to execute, which will reset dtSelect 
            // and allow only one FacName, which will cascade up and down.
            theRow["FacName"] = "";
            e.Column.DataColumn.Value = String.Empty;
            grid.Cursor = Cursors.Default;
          }
          else if (selRows.Length == 1)
          {
            parentForm.dtSelect = null;
            // FacName is written before LocName so that the LocName lookup in dt_ColumnChanging
            // searches the picked location's facility.
            theRow["FacName"] = selRows[0]["FacName"];
            e.Column.DataColumn.Value = selRows[0]["LocName"];
          }
          else
          {
            // A cancelled or empty pick clears both the selection and the facility and location
            // cells.
            parentForm.dtSelect = null;
            theRow["FacName"] = String.Empty;
            e.Column.DataColumn.Value = String.Empty;
          }
          break;
        case "LocDate":
          using (Calendar cal = new Calendar())
          {
            // A DBNull date leaves the calendar at its default. Any other value is read as a
            // TypedDate.
            if (!(e.Column.DataColumn.Value is DBNull)) 
              cal.DateTime = ((TypedDate)(object)e.Column.DataColumn.Value).Value.ToDateTime();
            // The cell changes only when the dialog returns OK.
            if (cal.ShowDialog(theGrid.FindForm(), null) == DialogResult.OK)
              e.Column.DataColumn.Value = new TypedDate(cal.DateTime);
          }
          break;
      }
    }

    # endregion

    /// <summary>
    /// A MakeEmpty request only fills defaults. Otherwise the row must pass, in this order, the
    /// facility, add/edit permission, date, location and duplicate checks. Each failed check shows
    /// a message when ShowError is set and returns with Success still false. Only then is the row
    /// saved if Save is set.
    /// </summary>
    public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
    {
      if (e.MakeEmpty)
      {
        // Defaults for a blank new row: in service, a zero sample time, and the Delete security
        // value.
        e.Row["InService"] = true;
        e.Row["SampTime"] = (TypedTimeOfDay)0;
        e.Row["Security"] = SecurityType.Delete;

        e.Success = true;
        return;
      }

      // Success stays false until every check has passed.
      e.Success = false;

      // FacDir is derived from FacName so that the checks below and the duplicate query use the
      // directory.
      e.Row["FacDir"] = dataFacility.FacilityDir(e.Row["FacName"] as string);

      // A facility dir must exist that is valid for the selected facName
      if (!new dataFacility(FacName).ItemExists(e.Row["FacDir"]))
      {
        if (e.ShowError)
          ZendeLiaMessageBox.Show(
            string.Format(Resources.err_InvalidItem, Resources.grd_Default_FacName),
            null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

        return;
      }

      // must have add/edit permission
      if ((dataUserSecurity.GetSecurityType(e.Row["FacName"] as string, SecuritySection.SamplingEvents) &
        SecurityType.AddEdit) != SecurityType.AddEdit)
      {
        if (e.ShowError)
          ZendeLiaMessageBox.Show(Resources.err_Permission,
            null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

        return;
      }

      // An unset LocDate leaves a default DateTime. An empty ToStringHourly result is rejected as
      // an invalid date.
      DateTime theDateTime = new DateTime();
      if (!(e.Row["LocDate"] is DBNull))
        theDateTime = ((TypedDate)e.Row["LocDate"]).Value.ToDateTime();

      if (theDateTime.ToStringHourly().Length == 0)
      {
        if (e.ShowError)
          ZendeLiaMessageBox.Show(
            string.Format(Resources.err_InvalidItem, Resources.grd_Default_LocDate),
            null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

        return;
      }

      // The location must exist in the row's facility directory, whatever location type it has.
      if (!new dataLocation(FacName,
        dataLocation.LocType.All).ItemExists((string)e.Row["FacDir"], e.Row["LocName"]))
      {
        if (e.ShowError)
          ZendeLiaMessageBox.Show(
            string.Format(Resources.err_InvalidItem, Resources.grd_Default_LocName),
            null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

        return;
      }

      // check for record already exists, required because segmented fields need to be there as well
      using (Sql sql = new Sql())
      {
        // LocDate is stored as a Julian day integer, so the duplicate lookup matches facility
        // directory, location and that day number.
        if (sql != null && sql.ConnectionOpen)
        {
          // The row's FacDir is resolved again through FacilityDir on the open connection.
          string facDir = dataFacility.FacilityDir((string)e.Row["FacDir"], sql);

          string strSql = "SELECT 1 FROM SamplingLoc WHERE FacDir = @facDir AND LocName = @locName AND LocDate = @locDate";
          var o = new SqlParams(
            new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar),
            new ZendeLiaSqlParam("@locName", e.Row["LocName"] as string, SqlDbType.VarChar),
            new ZendeLiaSqlParam("@locDate", theDateTime.ToJulian(), SqlDbType.Int));           

          // Any non-null result means an event already exists for that location and day.
          if (sql.ReadObject(strSql, o) != null)
          {
            if (e.ShowError)
              ZendeLiaMessageBox.Show(
                string.Format(Resources.err_AlreadyExists, Text), 
                null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            return;
          }
        }
      }

      // Success is set before saving, and any later failure sets it back to false.
      e.Success = true;
      if (e.Save)
      {
        // The ID is set to 0 for the insert. It is replaced by Identity once the insert succeeds.
        e.Row["ID"] = 0;
        if (AddItem((string)e.Row["FacName"], e.Row) == false)
        {
          if (e.ShowError)
            ErrorHandler.Show(Resources.err_Database);

          e.Success = false;
          return;
        }

        // additional database objects need handled?
        if ((e.IsAddSimilar) && (IncludeParData))
        {
          // The ID read here is that of the grid's current row, and the SamplingPar rows with that
          // IDRef are the ones copied. Each copy gets Identity as its IDRef.
          int idRef = int.MinValue;

          // get the row id of the new item added
          if ((DataRowView)grid.ZendeLia_SelectedBindingSource.Current == null)
          {
            // With no current row there is nothing to copy from, so the save is reported as
            // failed.
            e.Success = false;
            return;
          }

          // get the row id of the new item added
          idRef = (int)((DataRowView)grid.ZendeLia_SelectedBindingSource.Current)["ID"];

          using (Sql sql = new Sql())
          {
            if (sql != null && sql.ConnectionOpen)
            {
              // retrieve existing records
              DataTable dtPar = sql.ReadDataTable("SELECT * FROM SamplingPar WHERE IDRef = @idRef",
                new SqlParams("@idRef", idRef, SqlDbType.Int));

              // Each parameter row is inserted again under the new event. The date and time
              // columns are unboxed as int, so they must hold integers.
              foreach (DataRow theRow in dtPar.Rows)
              {
                var o = new SqlParams(
                  new ZendeLiaSqlParam("@idRef", Identity, SqlDbType.Int),
                  new ZendeLiaSqlParam("@parName", theRow["ParName"], SqlDbType.VarChar),
                  new ZendeLiaSqlParam("@methodNum", theRow["MethodNum"], SqlDbType.VarChar),
                  new ZendeLiaSqlParam("@bottleNum", theRow["BottleNum"], SqlDbType.VarChar),
                  new ZendeLiaSqlParam("@previousNum", theRow["PreviousNum"], SqlDbType.VarChar),
                  new ZendeLiaSqlParam("@special", theRow["Special"], SqlDbType.VarChar),
                  new ZendeLiaSqlParam("@analCompDate", (int)theRow["AnalCompDate"], SqlDbType.Int),
                  new ZendeLiaSqlParam("@analystNumber", theRow["AnalystNumber"], SqlDbType.VarChar),
                  new ZendeLiaSqlParam("@comments", theRow["Comments"], SqlDbType.VarChar),
                  new ZendeLiaSqlParam("@dataQuality", theRow["DataQuality"], SqlDbType.VarChar),
                  new ZendeLiaSqlParam("@dataQualReas", theRow["DataQualReas"], SqlDbType.VarChar),
                  new ZendeLiaSqlParam("@dataQualReslt", theRow["DataQualReslt"], SqlDbType.VarChar),
                  new ZendeLiaSqlParam("@analStartDate", (int)theRow["AnalStartDate"], SqlDbType.Int),
                  new ZendeLiaSqlParam("@analStartTime", (int)theRow["AnalStartTime"], SqlDbType.Int),
                  new ZendeLiaSqlParam("@analCompTime", (int)theRow["AnalCompTime"], SqlDbType.Int),
                  new ZendeLiaSqlParam("@runNum", theRow["RunNum"], SqlDbType.VarChar),
                  new ZendeLiaSqlParam("@basisCode", theRow["BasisCode"], SqlDbType.VarChar),
                  new ZendeLiaSqlParam("@qaCode", theRow["QACode"], SqlDbType.VarChar),
                  new ZendeLiaSqlParam("@priorityReview", theRow["PriorityReview"], SqlDbType.VarChar),
                  new ZendeLiaSqlParam("@qcDate", (int)theRow["QCDate"], SqlDbType.Int),
                  new ZendeLiaSqlParam("@analyteCode", theRow["AnalyteCode"], SqlDbType.VarChar),
                  new ZendeLiaSqlParam("@analyticalLab", theRow["AnalyticalLab"], SqlDbType.VarChar));

                // The first failed insert ends the copy and reports failure. Rows inserted before
                // it remain.
                if (sql.Execute(
                  "INSERT INTO SamplingPar (IDRef, ParName, MethodNum, BottleNum, PreviousNum, " +
                  "Special, AnalCompDate, AnalystNumber, Comments, DataQuality, DataQualReas, DataQualReslt, AnalStartDate, " +
                  "AnalStartTime, AnalCompTime, RunNum, BasisCode, QACode, PriorityReview, QCDate, AnalyteCode, AnalyticalLab) VALUES " +
                  "(@idRef, @parName, @methodNum, @bottleNum, @previousNum, @special, @analCompDate, " +
                  "@analystNumber, @comments, @dataQuality, @dataQualReas, @dataQualReslt, @analStartDate, @analStartTime, " +
                  "@analCompTime, @runNum, @basisCode, @qaCode, @priorityReview, @qcDate, @analyteCode, @analyticalLab)",
                  o) == false)
                {
                  if (e.ShowError)
                    ErrorHandler.Show(Resources.err_Database);

                  e.Success = false;
                  return;
                }
              }
            }
          }

          // only applicable to the first (OK) selection
          IncludeParData = false;
        }

        // must be set before any later random save requests
        e.Row["ID"] = Identity;

        // Reloads the saved row into the grid. A false result is shown as an information message,
        // and the save is reported as failed.
        if (RefreshDataRow(e.Row["FacName"] as string, e.Row) == false)
        {
          if (e.ShowError)
            ZendeLiaMessageBox.Show(string.Format("Current display prevents showing the new {0}", Text), "Cannot Display",
                MessageBoxButtons.OK, MessageBoxIcon.Information);

          e.Success = false;
          return;
        }
      }
    }

    /// <summary>
    /// Locks the whole row when the Security flags lack AddEdit. For the current column it also
    /// builds a context menu that opens the related location or pre-industry item.
    /// </summary>
    public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
    {
      C1TrueDBGrid theGrid = (C1TrueDBGrid)sender;
      C1DisplayColumn theCol = theGrid.Splits[0].DisplayColumns[e.Col];
      // Locking applies unless every AddEdit flag is present in the row's Security value.
      if (((SecurityType)theGrid.Columns["Security"].CellValue(theGrid.DSRow(e.Row)) & SecurityType.AddEdit) != SecurityType.AddEdit)
      {
        e.RowLocked = true;
        e.Locked = true;
        e.TextLocked = true;
      }

      // Menus are built only for cells in the grid's current column.
      if (e.Col == theGrid.Col)
      {
        ArrayList menuItems = new ArrayList();

        switch (theCol.DataColumn.DataField)
        {
          // All columns drawn from the location share one "edit location" item, shown only when
          // LocName is set.
          case "LocName":
          case "LocDesc":
          case "LocType":
          case "InService":
          case "Notes":

            if (!string.IsNullOrEmpty(theGrid.Columns["LocName"].CellText(theGrid.DSRow(e.Row))))
            {
              ToolStripMenuItem tsMenu = new ToolStripMenuItem(
                string.Format(Resources.mnu_Edit,
                  Resources.grd_Default_LocName + " '" + theGrid.Columns["LocName"].CellText(theGrid.DSRow(e.Row)) + "'"),
              null, RightClick_GoTo);
              tsMenu.Name = "LocName";
              // RightClick_GoTo reads this Tag as index 0 grid, index 1 FacName, index 2 the
              // item's name.
              tsMenu.Tag = new Object[] { theGrid,
                theGrid.Columns["FacName"].CellText(theGrid.DSRow(e.Row)),
                theGrid.Columns["LocName"].CellText(theGrid.DSRow(e.Row)) };
              menuItems.Add(tsMenu);
            }
            break;

          // The item is named after the column's field, which RightClick_GoTo switches on.
          case "PreIndustry":

            if (!string.IsNullOrEmpty(theCol.DataColumn.CellText(theGrid.DSRow(e.Row))))
            {
              ToolStripMenuItem tsMenu = new ToolStripMenuItem(
                string.Format(Resources.mnu_Edit,
                  Resources.grd_Default_PreIndustry + " '" + theCol.DataColumn.CellText(theGrid.DSRow(e.Row)) + "'"),
              null, RightClick_GoTo);
              tsMenu.Name = theCol.DataColumn.DataField;
              tsMenu.Tag = new Object[] { theGrid,
                theGrid.Columns["FacName"].CellText(theGrid.DSRow(e.Row)), theCol.DataColumn.CellText(theGrid.DSRow(e.Row)) };
              menuItems.Add(tsMenu);
            }
            break;
        }

        if (menuItems.Count > 0)
          e.CellMenu = (ToolStripMenuItem[])menuItems.ToArray(typeof(ToolStripMenuItem));
      }
    }

    /// <summary>
    /// Opens the editor chosen by the menu item's Name, using the facility and item name stored in
    /// its Tag. The grid reloads only when GoToEdit returns true and the grid is a ZendeLiaGrid.
    /// </summary>
    private void RightClick_GoTo(object sender, System.EventArgs e)
    {
      if ((sender is ToolStripMenuItem) && ((ToolStripMenuItem)sender).Tag is Object[])
      {
        C1TrueDBGrid theGrid = (C1TrueDBGrid)((Object[])((ToolStripMenuItem)sender).Tag)[0];
        switch (((ToolStripMenuItem)sender).Name)
        {
          case "PreIndustry":
            if (new dataPreIndustry(((Object[])((ToolStripMenuItem)sender).Tag)[1] as String).GoToEdit(
              ((Object[])((ToolStripMenuItem)sender).Tag)[1] as String,
              ((Object[])((ToolStripMenuItem)sender).Tag)[2]) && (theGrid is ZendeLiaGrid))
            {
              ((ZendeLiaGrid)theGrid).RefreshContent(theGrid, new EventArgs());
            }
            break;

          case "LocName":
            if (new dataLocation(((Object[])((ToolStripMenuItem)sender).Tag)[1] as String, dataLocation.LocType.All).GoToEdit(
              ((Object[])((ToolStripMenuItem)sender).Tag)[1] as String,
              ((Object[])((ToolStripMenuItem)sender).Tag)[2]) && (theGrid is ZendeLiaGrid))
            {
              ((ZendeLiaGrid)theGrid).RefreshContent(theGrid, new EventArgs());
            }
            break;
        }
      }
    }

    # region multiple select context menu handlers

    /// <summary>
    /// For a ZendeLiaGrid in add-similar mode, this opens its own MultiEdit dialog with an "include
    /// parameters" checkbox and answers false to the caller. For any other sender it refreshes the
    /// navigator's new and delete buttons from the permissions of the selected rows.
    /// </summary>
    public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
    {
      if (sender is ZendeLiaGrid)
      {
        if ((e.Mode == MultiEdit.Mode.addSimilarMode))
        {
          // Response is set to false before the dialog opens.
          e.Response = false;

          using (MultiEdit edit = new MultiEdit(grid.ZendeLia_SelectedRows, MultiEdit.Mode.addSimilarMode, grid))
          {
            edit.Icon = grid.FindForm().Icon;
            edit.zendeLiaToolStrip2.Padding = new Padding(5, 0, 0, 0);

            CheckBox theCheck = new CheckBox();
            theCheck.Text = Resources.chkBox_IncludePar;
            theCheck.Click += new EventHandler(includeCheckClick);
            theCheck.BackColor = Color.Transparent;
            // includeCheckClick reacts only to a checkbox with this Tag.
            theCheck.Tag = "PARAMETERS";
            ToolStripControlHost theHost = new ToolStripControlHost(theCheck);
            theHost.Alignment = ToolStripItemAlignment.Left;
            edit.zendeLiaToolStrip2.Items.Add(theHost);

            edit.ShowDialog();
          }
        }
      }
      else
      {
        // update navigator setting, since these can use multi selection, which by default is disabled
        grid.AttachedNavigator.NewItem.Enabled = dataUserSecurity.HasPermissionFromGrid(
          grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.AddEdit, SecuritySection.SamplingEvents);
        // The new and delete buttons depend on the rights for the selected rows, since selecting
        // many rows disables them by default.
        grid.AttachedNavigator.DelItem.Enabled = dataUserSecurity.HasPermissionFromGrid(
          grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.Delete, SecuritySection.SamplingEvents);
      }
    }

    /// <summary>
    /// Copies the checkbox state into IncludeParData, which VerifyDataRow reads when the
    /// add-similar row is saved.
    /// </summary>
    private void includeCheckClick(object sender, EventArgs e)
    {
      if (((CheckBox)sender).Tag.ToString() == "PARAMETERS")
      {
        IncludeParData = ((CheckBox)sender).Checked;
      }
    }

    /// <summary>
    /// Asks the user to confirm removal of the selected events. If any of them has measurement data
    /// on its day, the confirmation also offers a checkbox to delete that data, and the answer is
    /// kept in DeleteData. Response becomes true only on Yes.
    /// </summary>
    public override void grid_OnRemoveSelectedRows(object sender, QuestionEventArgs e)
    {
      ZendeLiaGrid theGrid = (ZendeLiaGrid)sender;
      // The previous removal's choice must not carry over.
      DeleteData = false;

      e.Response = false;

      // default to false, calling with false makes the control as if the method was never called
      bool hasData = false;
      using (Sql sql = new Sql())
      {
        if (sql != null && sql.ConnectionOpen)
        {
          // only need to check the selected items for possible data
          foreach (DataRowView theRow in theGrid.ZendeLia_SelectedRows)
          {
            // The window runs from the event day's midnight up to, but not including, the next
            // midnight. Both ends are YYYYMMDDHHMM strings, so the comparison is on text.
            string strSql = dataFacility.FacilitySql("SELECT TOP 1 1 FROM {0}Data WHERE LocName = @locName AND DateTime >= @dateTime1 AND DateTime < @dateTime2",
              theRow.Row["FacName"] as string, sql);

            var o = new SqlParams(
              new ZendeLiaSqlParam("@locName", theRow.Row["LocName"], SqlDbType.VarChar), 
              new ZendeLiaSqlParam("@dateTime1", ((TypedDate)theRow.Row["LocDate"]).Value.ToDateTime().ToYYYYMMDDHHMM(), SqlDbType.VarChar), 
              new ZendeLiaSqlParam("@dateTime2", ((TypedDate)theRow.Row["LocDate"]).Value.ToDateTime().AddDays(1).ToYYYYMMDDHHMM(), SqlDbType.VarChar));
            
            hasData = (sql.ReadObject(strSql, o) != null);
            // The first event found with data is enough to show the checkbox.
            if (hasData) break;
          }
        }
      }

      // The bool in Tag tells ZendeLiaMessageBox_Delete whether to show its checkbox. That handler
      // replaces Tag with the CheckBox, which is read once the dialog closes.
      ZendeLiaMessageBoxEventArgs e2 = new ZendeLiaMessageBoxEventArgs();
      e2.Tag = hasData;

      // ask to delete parents also doesn't apply to grid operations, but
      // may to some long operation operations in the future, where a cancel option may be needed
      if (ZendeLiaMessageBox.Show(string.Format(Resources.msg_Delete, Text,
        theGrid.ZendeLia_SelectedRows.Count.ToString()),
        null, MessageBoxButtons.YesNo, ZendeLiaMessageBox_Delete, e2) == DialogResult.Yes)
      {
        if (e2.Tag is CheckBox)
          DeleteData = ((CheckBox)e2.Tag).Checked;

        // Removal goes ahead only after Yes.
        e.Response = true;
      }
    }

    # endregion

    /// <summary>
    /// Sets the help keyword from the runtime class name, e.g. "dataSamplingLoc.htm". When columns
    /// exist it hides FacDir, makes SampTime a drop-down button, locks the key and location
    /// columns, sets the value lists, applies properties and aliases, and loads the saved layout.
    /// </summary>
    public override void grid_InitialLayout()
    {
      if (grid.FindForm() is ZendeLiaForm)
      {
        ((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, string.Format("{0}.htm", GetType().Name));
      }

      // Without bound columns the named display columns aren't there to change.
      if (grid.Columns.Count > 0)
      {
        // FacDir stays in the DataTable for the checks and writes, but isn't shown.
        grid.Splits[0].DisplayColumns.Remove("FacDir");

        grid.Splits[0].DisplayColumns["SampTime"].Button = true;
        grid.Splits[0].DisplayColumns["SampTime"].OwnerDraw = true;

        // The key, the date, the location and the columns taken from the location can't be typed
        // into. LocName and LocDate still change through their button pickers.
        grid.Splits[0].DisplayColumns["FacName"].Locked = true;
        grid.Splits[0].DisplayColumns["LocDate"].Locked = true;
        grid.Splits[0].DisplayColumns["LocName"].Locked = true;
        grid.Splits[0].DisplayColumns["ID"].Locked = true;
        grid.Splits[0].DisplayColumns["LocDesc"].Locked = true;
        grid.Splits[0].DisplayColumns["LocType"].Locked = true;
        grid.Splits[0].DisplayColumns["InService"].Locked = true;
        grid.Splits[0].DisplayColumns["Notes"].Locked = true;
        grid.Splits[0].DisplayColumns["Security"].Locked = true;
        grid.Splits[0].DisplayColumns["LockedData"].Locked = true;

        // LocType and Security show the names of their enum values.
        grid.SetValues("LocType", typeof(dataLocation.LocType));
        grid.SetValues("Security", typeof(SecurityType));
        grid.SetButtonType("SampTime", ZendeLiaGrid.ButtonType.ButtonClickDropDown);

        // The location detail columns are set up before SetColumnProperties and LoadLayout run.
        dataLocation.g_patch_LocDetail(grid, true);
        grid.SetColumnProperties();

        grid.AliasColumnHeaders();

        grid.LoadLayout();

        // these are external links, are not appropriate to be called in response to the grids initial layout event
        grid.AttachedNavigator.Print.ButtonClick += new EventHandler(print_ButtonClick);
      }
    }

    private void print_ButtonClick(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Turns the raw "~" columns into typed TypedDate, TypedTimeOfDay and TypedDuration columns,
    /// and computes LockedData from DataLock. It adds an empty FacDir column and adds the location
    /// detail columns. Finally it accepts all changes so the patched rows count as unchanged.
    /// </summary>
    public override void dt_Patch(DataTable dt, object o)
    {
      if (dt.Columns.Count == 0)
        return;

      // LocType comes from a CAST in the query, and is made writable here.
      dt.Columns["LocType"].ReadOnly = false;
      // FacDir is filled later by dt_ColumnChanging and VerifyDataRow. Its length is capped at 8.
      dt.Columns.Add("FacDir").MaxLength = 8;
      dt.Columns.Add("SampTime", typeof(TypedTimeOfDay));
      dt.Columns.Add("Duration", typeof(TypedDuration)).DefaultValue = TypedDuration.Blank;
      dt.Columns.Add("LocDate", typeof(TypedDate)).DefaultValue = TypedDate.Blank;
      dt.Columns.Add("LockedData", typeof(bool));

      foreach (DataRow theRow in dt.Rows)
      {
        theRow["LocDate"] = new TypedDate(theRow["~LocDate"]);
        // A row is marked locked when its event date falls before its DataLock date.
        theRow["LockedData"] = ((TypedDate)theRow["LocDate"]) < new TypedDate(theRow["DataLock"]);
        theRow["SampTime"] = new TypedTimeOfDay(theRow["~SampTime"]);
        theRow["Duration"] = new TypedDuration(theRow["~Duration"]);
      }

      // The raw columns and DataLock are dropped once their typed values are copied.
      dt.Columns.Remove("~LocDate");
      dt.Columns.Remove("DataLock");
      dt.Columns.Remove("~SampTime");
      dt.Columns.Remove("~Duration");

      dataLocation.dt_patch_LocDetail(dt, dataLocation.LocType.All, false);

      dt.AcceptChanges();
    }

    /// <summary>
    /// Handles edits to attached rows only. A FacName edit updates FacDir, a LocName edit is
    /// matched to a stored location, and a Duration or SampTime edit is stripped down to digits,
    /// ":" and ".".
    /// </summary>
    public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
    {
      if (e.Row.RowState != DataRowState.Detached)
      {
        e.AsPossibleNull();

        switch (e.Column.ColumnName)
        {
          case "FacName":
            // Keeps FacDir in step with FacName. dt_ColumnChanged accepts a FacDir change without
            // writing it through UpdateItem.
            e.Row["FacDir"] = dataFacility.FacilityDir(e.ProposedValue as string);
            break;

          case "LocName":

            // skip edits and multieops
            if (e.IsNullOrEmpty()) break;

            // While the MultiEdit form holds a multi-location selection, the single-location
            // lookup is skipped. This casts the sender to a grid on a MultiEdit form.
            if (((MultiEdit)((C1TrueDBGrid)sender).FindForm()).dtSelect != null &&
              ((MultiEdit)((C1TrueDBGrid)sender).FindForm()).dtSelect.Columns.Contains(e.Column.ColumnName))
            {
              break;
            }

            // Looks up the proposed location in the row's facility. A match may belong to another
            // facility, and then FacName is changed, which runs this handler again and updates
            // FacDir. The stored spelling of the name replaces the typed one when they differ.
            DataRow theRow = new dataLocation(FacName, 
              dataLocation.LocType.All).FindExistingItem(e.Row["FacName"] as string, 
              new object[] { e.ProposedValue }, true);

            if (theRow != null)
            {
              // only check if the names are different
              if (!((string)theRow["FacName"]).Equals(e.Row["FacName"]))
                e.Row["FacName"] = theRow["FacName"];

              // only set if not identical
              if (!((string)theRow["LocName"]).Equals(e.ProposedValue))
                e.ProposedValue = theRow["LocName"];
            }
            else
            {
              // An unknown location is rejected, and dt_ColumnChanged sees this through
              // IsRejectChanging.
              e.RejectChanging();
            }

            break;

          case "Duration":
          case "SampTime":

            // Only string proposals are filtered. For example, "09:45 am" becomes "09:45".
            if (!string.IsNullOrEmpty(e.ProposedValue as string))
            {
              string theValue = e.ProposedValue.ToString();

              // remove all but numbers, hour/min separator (:) and decimal separator (.)
              theValue = theValue.RemoveAllExcept("0123456789:.".ToCharArray());

              // When nothing is left, the change is rejected, but the empty string is still set as
              // the proposed value.
              if (theValue.Length == 0)
                e.RejectChanging();

              e.ProposedValue = theValue;
            }

            break;
        }
      }
    }

    /// <summary>
    /// Skips changes that dt_ColumnChanging rejected. Edits to the listed location and facility
    /// columns are only accepted locally. Any other column is written through UpdateItem, or
    /// accepted as it is if its name starts with "~".
    /// </summary>
    public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
    {
      // column_Changing may rejected changes, 
      // in some case for multi ops, we don't want that to cascade into column_Changed
      if (e.IsRejectChanging())
        return;

      if (e.Row.RowState != DataRowState.Detached)
      {
        switch (e.Column.ColumnName)
        {
          case "FacDir":
          case "LocGroup":
          case "SiteType":
          case "SiteArea":
          case "BioType":
          case "BioMRUSiteApplyType":
          case "BioMRUApplyType":
          case "BioMRUPerTrip":
          case "SiteOwner":
          case "PreIndustry":
            // These columns aren't written through UpdateItem. Accepting clears their modified
            // state.
            e.Row.AcceptChanges();
            return;

          default:
            // A failed UpdateItem reverts the whole row to its last accepted values.
            if (e.Column.ColumnName.StartsWith("~") || UpdateItem(e))
              e.Row.AcceptChanges();
            else
              e.Row.RejectChanges();   
            break;
        }
      }
    }

    /// <summary>
    /// Deletes the database record for an attached row and shows an error if that fails.
    /// </summary>
    public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
    {
      if (e.Row.RowState != DataRowState.Detached)
      {
        if (!DeleteItem(e.Row))
          ErrorHandler.Show(Resources.err_Database);
      }
    }

    /// <summary>
    /// Called while the delete message box is built. It adds a checkbox to the box's tool strip,
    /// visible only when Tag is true, and replaces Tag with that checkbox so the caller can read
    /// its state.
    /// </summary>
    private void ZendeLiaMessageBox_Delete(object sender, ZendeLiaMessageBoxEventArgs e)
    {
      CheckBox theCheck = new CheckBox();
      theCheck.Text = Resources.dataSamplingLoc_MultiDelete_IncludeData;

      if (e.Tag is bool)
      {
        theCheck.Visible = (bool)e.Tag;
      }

      ToolStripControlHost theHost = new ToolStripControlHost(theCheck);
      e.ts_main.Items.Add(theHost);

      e.Tag = theCheck;
    }
    
    /// <summary>
    /// Deletes the rows that depend on one event and returns true unless a step fails. A null or
    /// int.MinValue ID deletes nothing and returns true. It removes the event's day of measurement
    /// data only when DeleteData is set, then the children of each SamplingPar row, then the
    /// SamplingPar rows themselves. The SamplingLoc row itself isn't deleted here.
    /// </summary>
    public override bool CascadeDelete(string strNameOrDirectory, DataRow Row)
    {
      bool success = true;
      if (!(Row["ID"] is DBNull) && ((int)Row["ID"] != int.MinValue))
      {
        using (Sql sql = new Sql())
        {
          if (sql != null && sql.ConnectionOpen)
          {
            string strSql;
            int sampLocID = ((int)Row["ID"]);
            // This parameter set is reused and extended for every statement below, so @sampLocID
            // stays available throughout.
            var o = new SqlParams("@sampLocID", sampLocID, SqlDbType.Int);

            if (DeleteData)
            {
              strSql = "SELECT FacDir, LocName, LocDate FROM SamplingLoc WHERE ID = @sampLocID";

              DataTable dtSampLoc = sql.ReadDataTable(strSql, o);

              // Measurement data is removed only when exactly one event row is found for the ID.
              if (dtSampLoc.Rows.Count == 1)
              {
                string facDir = dtSampLoc.Rows[0]["FacDir"] as string;
                string locName = dtSampLoc.Rows[0]["LocName"] as string;

                // Lists the location's parameter names, leaving out those whose first character
                // code is 126.
                strSql = "SELECT ParName FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ASCII(ParName) <> 126";
                o.Add("@facDir", facDir, SqlDbType.VarChar);
                o.Add("@locName", locName, SqlDbType.VarChar);

                foreach (DataRow theRow in sql.ReadDataTable(strSql, o).Rows)
                {
                  // still need delete permission
                  if ((int)dataLPUser.GetSecurityType(facDir, locName,
                    theRow["ParName"] as string, sql) >= (int)SecurityType.Delete)
                  {
                    // Data is deleted only for parameters where the user's rights reach at least
                    // Delete. The stored day number is turned into a DateTime, and the whole day
                    // is cleared. The first failure ends the loop.
                    success = success && dataData.DeleteItem(facDir, locName,
                      (string)theRow["ParName"], Int32Ex.ToDateTime((int)dtSampLoc.Rows[0]["LocDate"]),
                      dataData.Range.AllDay);

                    if (!success)
                      break;
                  }
                }
              }
            }

            // also need to add parameters that are attached to the event
            strSql = "SELECT ID, ParName FROM SamplingPar WHERE IDRef = @sampLocID";
            // A placeholder @idRef is added with 0 and overwritten for each SamplingPar row. The
            // SELECT itself uses @sampLocID.
            o.Add("@idRef", 0, SqlDbType.Int);

            foreach (DataRow theRow in sql.ReadDataTable(strSql, o).Rows)
            {
              // Each SamplingPar row's SamplingMulti and SamplingMPar children are deleted before
              // the SamplingPar rows. Once success is false, the && skips every later Execute.
              o["@idRef"].Value = (int)theRow["ID"];
              success = (success && sql.Execute("DELETE FROM SamplingMulti WHERE IDRef = @idRef", o));
              success = (success && sql.Execute("DELETE FROM SamplingMPar WHERE IDRef = @idRef", o));
           }

            // The event's SamplingPar rows are deleted last, after their children.
            success = (success && sql.Execute("DELETE FROM SamplingPar WHERE IDRef = @sampLocID", o));
          }
        }
      }

      return success;
    }

  }
}
