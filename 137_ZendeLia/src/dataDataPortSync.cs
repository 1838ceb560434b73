/*
 * Manages the Sync table, which lists for each DataPort user the facility location:parameter pairs
 * to export, and writes the export files from it. The grid shows rows from a query that joins Sync
 * with UserSecurity for the licensed user. The user, facility and L:P columns are locked and are
 * filled only through picker buttons; when several L:P pairs are picked, they wait in _selLPList
 * until the row is verified. Verification checks the required fields, rejects duplicates and
 * confirms each L:P exists, then on save InsertRecord inserts one Sync row per pair, pulling IDs,
 * descriptions, units and limits from other tables. Editing UserDesc rewrites every row with that
 * UserID, and BuildSyncFiles writes five tab-separated ASCII files from the whole Sync table.
 */
namespace ZendeLia {
  using System.Text;
  using System.Linq;
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using System.Data;
  using System.Drawing;

  public class dataDataPortSync : dataBaseClass {
    public const string Name = "DataPortSync";

    /// <summary>
    /// Stores the facility name in the inherited FacName; sqlContent does not use it to filter
    /// rows.
    /// </summary>
    public dataDataPortSync(string strFacName) {
      FacName = strFacName;
    }

    public override string BaseName => Name;
    /// <summary>
    /// A row is identified by user, short facility directory, location and parameter together, the
    /// same four columns the delete statement in dt_RowDeleting filters on.
    /// </summary>
    public override string[] TableKey => new[] { "UserID", "FacShortDir", "LocName", "ParName" };
    public override string TableName => "Sync";

    /// <summary>
    /// Same query as sqlContent but without the per-user filter. FacDir is rebuilt as 'DATA_' plus
    /// FacShortDir, and LPName is joined as location, colon, parameter, so 'MH1' and 'PH' give
    /// 'MH1:PH'.
    /// </summary>
    public const string TableSQL = "SELECT UserID, UserDesc, CONCAT('DATA_', FacShortDir) AS FacDir, " +
                                   "FacDesc AS FacName, CONCAT(CONCAT(LocName, ':'), ParName) AS LPName, " +
                                   "ParUnits, Hourly, LowerLimit, UpperLimit, " +
                                   "Dataport AS \"Security\" FROM Sync INNER JOIN UserSecurity " +
                                   "ON UserSecurity.FacDir = CONCAT('DATA_', FacShortDir)";

    /// <summary>
    /// Ignores its argument. The join also requires UserSecurity.UserName to equal the licensed
    /// user name passed through SqlSafe, so each Sync row appears once per matching security record
    /// of that user, with its Dataport value shown as the Security column.
    /// </summary>
    public override string sqlContent(object o) {
      string sql = "SELECT UserID, UserDesc, CONCAT('DATA_', FacShortDir) AS FacDir, " +
                   "FacDesc AS FacName, CONCAT(CONCAT(LocName, ':'), ParName) AS LPName, " +
                   "ParUnits, Hourly, LowerLimit, UpperLimit, " +
                   "Dataport AS \"Security\" FROM Sync INNER JOIN UserSecurity " +
                   "ON UserSecurity.FacDir = CONCAT('DATA_', FacShortDir) AND " +
                   $"UserName = '{ZendeLiaLicense.UserName.SqlSafe()}'";
      return sql;
    }

    public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e) {
      if (e.Column.ColumnName == "UserID") {
        // The trimmed UserID is written back as the proposed value. The first non-null UserDesc
        // already saved for that ID is then copied into the row, so a reused ID picks up its
        // existing description.
        e.ProposedValue = e.ProposedValue.ToString().Trim();
        using (Sql sql = new Sql()) {
          if (sql != null && sql.ConnectionOpen) {
            string strSql = "SELECT TOP 1 UserDesc FROM Sync WHERE UserID = @userID AND UserDesc IS NOT NULL";
            e.Row["UserDesc"] = sql.ReadString(strSql, new SqlParams("@userID", e.ProposedValue, SqlDbType.VarChar));
          }
        }
      }
      // A UserDesc edit from outside the C1TrueDBGrid asks for confirmation, because
      // dt_ColumnChanged will then rewrite the description on all rows with that UserID; answering
      // No rejects the value before it is stored.
      if (e.Column.ColumnName == "UserDesc" && !(sender is C1.Win.C1TrueDBGrid.C1TrueDBGrid)) {
        if (ZendeLiaMessageBox.Show($"This will update the description for all records having UserID = '{e.Row["UserID"]}'.",
              "Continue With Change?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
          DataColumnChangeEventArgsEx.RejectChanging(e);
        }
      }
    }

    public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
      // Applies an accepted UserDesc edit to every Sync row with the row's UserID. Edits made in
      // the grid skip this path, matching the check in dt_ColumnChanging.
      if (e.Column.ColumnName == "UserDesc" && !(sender is C1.Win.C1TrueDBGrid.C1TrueDBGrid)) {
        using (Sql sql = new Sql()) {
          if (sql != null && sql.ConnectionOpen) {
            string strSql = "UPDATE Sync SET UserDesc = @userDesc WHERE UserID = @userID";
            SqlParams coll = new SqlParams(new[] {
              new ZendeLiaSqlParam("@userDesc", e.ProposedValue, SqlDbType.VarChar),
              new ZendeLiaSqlParam("@userID", e.Row["UserID"], SqlDbType.VarChar)
            });
            // If the update fails, the change is rejected and the grid is not refreshed. On
            // success the grid reloads so other rows of the same user show the new text.
            if (!sql.Execute(strSql, coll)) {
              DataColumnChangeEventArgsEx.RejectChanging(e);
              return;
            }
            grid.RefreshBegin(null, false);
          }
        }
      }
    }

    public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e) {
      if (e.Row.RowState != DataRowState.Detached && !(e.Row["FacDir"] is DBNull) || !(e.Row["LPName"] is DBNull)) {
        using (Sql sql = new Sql()) {
          if (sql != null && sql.ConnectionOpen) {
            // Only rows with a non-empty LPName reach the database. The short directory key comes
            // from FacDir through dataFacility.FacilityID, because Sync stores FacShortDir rather
            // than the 'DATA_' form the grid shows.
            if (!string.IsNullOrEmpty(e.Row["LPName"].ToString())) {
              string _facID = dataFacility.FacilityID(e.Row["FacDir"] as string);
              // LPName is split at its first colon, so 'MH1:PH' gives location 'MH1' and parameter
              // 'PH'.
              string _locName = e.Row["LPName"].ToString().Substring(0, e.Row["LPName"].ToString().IndexOf(':'));
              string _parName = e.Row["LPName"].ToString().Substring(e.Row["LPName"].ToString().IndexOf(':') + 1);

              string strSql = "DELETE FROM Sync WHERE UserID = @userID AND FacShortDir = @shortDir " +
                              "AND LocName = @locName AND ParName = @parName";
              SqlParams coll = new SqlParams(new[] {
                new ZendeLiaSqlParam("@userID", e.Row["UserID"], SqlDbType.VarChar),
                new ZendeLiaSqlParam("@shortDir", _facID, SqlDbType.VarChar),
                new ZendeLiaSqlParam("@locName", _locName, SqlDbType.VarChar),
                new ZendeLiaSqlParam("@parName", _parName, SqlDbType.VarChar)
              });
              // A failed delete shows an error and rejects the row's pending changes; a successful
              // one accepts them.
              if(!sql.Execute(strSql, coll)) {
                ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_DeleteFailed, "Sync Record"),
                    null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Row.RejectChanges();
                return;
              }
              e.Row.AcceptChanges();
            }
          }
        }
      }
    }

    public override void grid_InitialLayout() {
      // When the grid sits on a ZendeLiaForm, its help is keyed to the class name plus '.htm'.
      if (((Control)grid).FindForm() is ZendeLiaForm) {
        (((Control)grid).FindForm() as ZendeLiaForm).help.SetHelpKeyword((Control)grid, $"{GetType().Name}.htm");
      }

      grid.ZendeLia_ID = Name;

      grid.Splits[0].SpringMode = false;
      // UserID, FacName and LPName get cell buttons and are locked, so their values come only from
      // the pickers in grid_ZendeLia_OnButtonClick. UserDesc is the only column left editable;
      // every other column is locked.
      foreach (C1.Win.C1TrueDBGrid.C1DisplayColumn col in grid.Splits[0].DisplayColumns) {
        switch (col.DataColumn.DataField) {
          case "UserID":
            col.Button = true;
            col.OwnerDraw = true;
            col.Locked = true;
            break;
          case "FacName":
          case "LPName":
            col.Button = true;
            col.OwnerDraw = true;
            col.Locked = true;
            break;
          case "UserDesc":
            break;
          default:
            col.Locked = true;
            break;
        }
      }

      grid.SetValues("Security", typeof(SecurityType));

      grid.SetColumnProperties();
      grid.AliasColumnHeaders();
      grid.LoadLayout();

      // Adds an Export L:Ps button to the grid's navigator. Its handler asks for confirmation and
      // then calls BuildSyncFiles.
      ToolStripButton toolStripButton = new ToolStripButton();
      toolStripButton.Name = "btnExport";
      toolStripButton.Image = ZendeLiaImaging.GetOffice2013Image16("Export");
      toolStripButton.ImageAlign = ContentAlignment.MiddleCenter;
      toolStripButton.ToolTipText = "Export Location:Parameter list to DataPort";
      toolStripButton.Text = "Export L:Ps";
      toolStripButton.Click += btnExport_Click;
      grid.AttachedNavigator.Items.Add(toolStripButton);
      grid.AttachedNavigator.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
    }

    public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e) {
      // When the edit selection comes from a toolstrip item rather than the grid itself, row
      // editing is turned off for the grid.
      if (!(sender is ZendeLiaGrid) && sender is ToolStripItem) {
        grid.ZendeLia_AllowEditRows = false;
      }
    }

    public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e) {
      // The row is read from the BindingSource's current item, which requires the sender to be the
      // C1TrueDBGrid bound through a BindingSource.
      DataRow row = (((sender as C1.Win.C1TrueDBGrid.C1TrueDBGrid).DataSource as BindingSource).Current as DataRowView).Row;
      switch (e.Column.DataColumn.DataField) {
        case "UserID":
          // GetDataPortUser shows a modal pick list whose OK handler sets _selUser. The value is
          // copied into the cell only when set, then cleared so a later cancelled pick cannot
          // reuse it.
          GetDataPortUser();
          if (!string.IsNullOrEmpty(_selUser)) {
            e.Column.DataColumn.Value = _selUser;
          }
          _selUser = null;
          break;
        case "FacName":
          // A picked facility sets the displayed FacName and stores its directory, as converted by
          // dataFacility.FacilityDir, in FacDir; later validation and deletion read FacDir.
          DataRow picked = new dataFacility(null).GetSelectedItem(((Control)grid).FindForm());
          if (picked != null) {
            e.Column.DataColumn.Value = picked["FacName"];
            row["FacDir"] = dataFacility.FacilityDir(picked["Directory"] as string);
          }
          break;
        case "LPName":
          // The L:P picker needs a facility first. The location type is PreSampPoint when the
          // licensed application split is PreTreatment, otherwise Location.
          if (!(row["FacName"] is DBNull)) {
            dataLocation.LocType locType = ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.PreTreatment ?
                dataLocation.LocType.PreSampPoint : dataLocation.LocType.Location;
            DataRow[] rows = new dataLP(row["FacName"] as string, locType).GetSelectedItems(((Control)grid).FindForm());
            if (rows.Length > 0) {
              // The list is cleared only when something was picked, so a cancelled pick keeps the
              // previous selection. One pick writes 'Loc:Par' into the cell directly. Several
              // picks go into _selLPList, and the cell shows the shared multiple placeholder,
              // which grid_ZendeLia_VerifyDataRow recognises.
              _selLPList.Clear();
              if (rows.Length == 1) {
                e.Column.DataColumn.Value = $"{rows[0]["LocName"]}:{rows[0]["ParName"]}";
              } else {
                foreach (DataRow r in rows) {
                  _selLPList.Add($"{r["LocName"]}:{r["ParName"]}");
                }
                e.Column.DataColumn.Value = SharedResources.Properties.Resources.grd_Default_Multiple;
              }
            }
          }
          break;
      }
    }

    public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e) {
      // With MakeEmpty set, the method returns before Success is touched.
      if (e.MakeEmpty) {
        return;
      }

      // Success starts false so every early return below reports failure. Required fields are
      // checked in the order user, facility, L:P, and messages appear only when ShowError is set.
      e.Success = false;
      if (e.Row["UserID"] is DBNull) {
        if (e.ShowError) {
          ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_InvalidItem, "DataPort User"),
                       null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        return;
      }

      if (e.Row["FacName"] is DBNull) {
        if (e.ShowError) {
          ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_InvalidItem, "Facility"),
                       null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        return;
      }

      if (e.Row["LPName"] is DBNull) {
        if (e.ShowError) {
          ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_InvalidItem, "Location:Parameter"),
                       null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        return;
      }

      // facID is the short directory that ItemExists uses to check for duplicates against the Sync
      // key.
      string facID = dataFacility.FacilityID(e.Row["FacDir"] as string);
      // For the multiple placeholder, each listed pair must be new for this user and facility and
      // must exist in the facility's L:P list; the first failing pair stops the check. An empty
      // list fails without a message.
      if ((e.Row["LPName"] as string).Equals(SharedResources.Properties.Resources.grd_Default_Multiple)) {
        if (_selLPList.Count > 0) {
          foreach (string x in _selLPList) {
            var _locName = x.Substring(0, x.IndexOf(':'));
            var _parName = x.Substring(x.IndexOf(':') + 1);
            dataLocation.LocType _locType = ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.PreTreatment ?
                dataLocation.LocType.PreSampPoint : dataLocation.LocType.Location;

            if (ItemExists(e.Row["UserID"], facID, _locName, _parName)) {
              if (e.ShowError) {
                ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_AlreadyExists, "Sync Record"),
                                      null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              }
              return;
            }

            if (!new dataLP(e.Row["FacName"] as string, _locType).ItemExists(new object[] { e.Row["FacDir"], _locName, _parName })) {
              if (e.ShowError) {
                ZendeLiaMessageBox.Show($"The L:P '{e.Row["LPName"]}' does not exist in facility '{e.Row["FacName"]}'.",
                     "Invalid F:L:P", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              }
              return;
            }
          }
        } else {
          return;
        }
      } else {
        // A single value is split at its first colon and goes through the same two checks.
        string _locName = (e.Row["LPName"] as string).Substring(0, (e.Row["LPName"] as string).IndexOf(':'));
        string _parName = (e.Row["LPName"] as string).Substring((e.Row["LPName"] as string).IndexOf(':') + 1);
        dataLocation.LocType _locType = ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.PreTreatment ?
             dataLocation.LocType.PreSampPoint : dataLocation.LocType.Location;

        if (ItemExists(e.Row["UserID"], facID, _locName, _parName)) {
          if (e.ShowError) {
            ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_AlreadyExists, "Sync Record"),
                       null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          }
          return;
        }

        if (!new dataLP(e.Row["FacName"] as string, _locType).ItemExists(new object[] { e.Row["FacDir"], _locName, _parName })) {
          if (e.ShowError) {
            string msg = $"The L:P '{e.Row["LPName"]}' does not exist in facility '{e.Row["FacName"]}'.";
            ZendeLiaMessageBox.Show(((Control)grid).FindForm(), msg,
                       "Invalid F:L:P", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          }
          return;
        }
      }

      // Before inserting, save repeats the required-field checks behind one combined message.
      e.Success = true;
      if (e.Save) {
        if (e.Row["UserID"] is DBNull || e.Row["FacName"] is DBNull || e.Row["LPName"] is DBNull ||
            (e.Row["LPName"] as string).Equals(SharedResources.Properties.Resources.grd_Default_Multiple) && _selLPList.Count == 0) {
          ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_InvalidItem, "DataPort Setup"),
                       null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          e.Success = false;
          return;
        }

        using (Sql sql = new Sql()) {
          if (sql != null && sql.ConnectionOpen) {
            // Listed pairs are inserted in order. Because Success is combined with &&,
            // InsertRecord is not called again once an insert has failed.
            if (_selLPList.Count > 0) {
              foreach (string x in _selLPList) {
                var _locName = x.Substring(0, x.IndexOf(':'));
                var _parName = x.Substring(x.IndexOf(':') + 1);
                if (!string.IsNullOrEmpty(_locName) && !string.IsNullOrEmpty(_parName)) {
                  e.Success = e.Success && InsertRecord(e.Row, _locName, _parName, sql);
                }
              }
            } else {
              // For a single value, an empty LPName or an empty location or parameter part skips
              // the insert and leaves Success true.
              string _LPName = e.Row["LPName"] as string;
              string _locName = string.IsNullOrEmpty(_LPName) ? null : _LPName.Substring(0, _LPName.IndexOf(':'));
              string _parName = string.IsNullOrEmpty(_LPName) ? null : _LPName.Substring(_LPName.IndexOf(':') + 1);
              if (!string.IsNullOrEmpty(_locName) && !string.IsNullOrEmpty(_parName)) {
                e.Success = InsertRecord(e.Row, _locName, _parName, sql);
              }
            }
          }
        }
        // The grid reloads after every save attempt, whether or not the inserts succeeded.
        grid.RefreshBegin(null, false);
      }
    }

    /// <summary>
    /// Builds one Sync row for a user, facility and location:parameter pair on the caller's open
    /// connection, filling IDs, descriptions, units and limits from other tables. Returns the
    /// result of Execute.
    /// </summary>
    private bool InsertRecord(DataRow Row, string LocName, string ParName, Sql sql) {
      // Sort is always inserted as 0.
      int Sort = 0;
      int FacID = 0;
      // A facility reuses the FacID of any Sync row with the same FacDesc, taken only when it
      // comes back as a short. Otherwise it gets MAX(FacID)+1, so a maximum of 4 gives 5. It stays
      // 0 when Sync is empty or ReadInt returns int.MinValue.
      string tmpSql = "SELECT TOP 1 FacID FROM Sync WHERE FacDesc = @desc";
      object o = sql.ReadObject(tmpSql, new SqlParams("@desc", Row["FacName"], SqlDbType.VarChar));
      if (o != null && o is short) {
        FacID = (short)o;
      } else {
        if (sql.ReadInt("SELECT COUNT(*) FROM Sync") > 0) {
          int _facID = sql.ReadInt("SELECT MAX(FacID)+1 FROM Sync");
          if (_facID != int.MinValue) {
            FacID = _facID;
          }
        }
      }

      string FacDir = dataFacility.FacilityDir(Row["FacName"] as string, sql);
      // ShortDir is the text after the first underscore, so 'DATA_ABC' gives 'ABC', matching the
      // CONCAT('DATA_', FacShortDir) in the grid query.
      string ShortDir = string.IsNullOrEmpty(FacDir) ? null : FacDir.Substring(FacDir.IndexOf('_') + 1);

      int LocID = 0;
      // LocID is allocated the same way but looked up by LocName alone, so one location name
      // shares one ID across all facilities and users. ParID below works the same way by ParName.
      tmpSql = "SELECT TOP 1 LocID FROM Sync WHERE LocName = @loc";
      o = sql.ReadObject(tmpSql, new SqlParams("@loc", LocName, SqlDbType.VarChar));
      if (o != null && o is short) {
        LocID = (short)o;
      } else {
        if (sql.ReadInt("SELECT COUNT(*) FROM Sync") > 0) {
          int _locID = sql.ReadInt("SELECT MAX(LocID)+1 FROM Sync");
          if (_locID != int.MinValue) {
            LocID = _locID;
          }
        }
      }

      // The location description comes from the facility's own '<FacDir>_Location' table, with
      // FacDir spliced into the table name.
      tmpSql = $"SELECT Description FROM {FacDir}_Location WHERE LocName = @loc";
      string LocDesc = sql.ReadString(tmpSql, new SqlParams("@loc", LocName, SqlDbType.VarChar));

      int ParID = 0;
      tmpSql = "SELECT TOP 1 ParID FROM Sync WHERE ParName = @par";
      o = sql.ReadObject(tmpSql, new SqlParams("@par", ParName, SqlDbType.VarChar));
      if (o != null && o is short) {
        ParID = (short)o;
      } else {
        if (sql.ReadInt("SELECT COUNT(*) FROM Sync") > 0) {
          int _parID = sql.ReadInt("SELECT MAX(ParID)+1 FROM Sync");
          if (_parID != int.MinValue) {
            ParID = _parID;
          }
        }
      }

      string ParDesc = null;
      string ParUnits = null;
      bool ParHourly = false;
      double ParLowLimit = 0;
      double ParUpLimit = 0;
      // Parameter details come from the LP row for this facility, location and parameter. With no
      // such row, description and units stay null, Hourly stays false and both limits stay 0.
      tmpSql = "SELECT Description, Units, Hourly, LowerLimit, UpperLimit FROM LP " +
               "WHERE FacDir = @facdir AND LocName = @loc AND ParName = @par";
      SqlParams coll = new SqlParams(new[] {
              new ZendeLiaSqlParam("@facdir", FacDir, SqlDbType.VarChar),
              new ZendeLiaSqlParam("@loc", LocName, SqlDbType.VarChar),
              new ZendeLiaSqlParam("@par", ParName, SqlDbType.VarChar)
            });
      DataTable dt = sql.ReadDataTable(tmpSql, coll);
      if (dt.Rows.Count > 0) {
        if (!(dt.Rows[0]["Description"] is DBNull)) {
          ParDesc = dt.Rows[0]["Description"] as string;
        }

        if (!(dt.Rows[0]["Units"] is DBNull)) {
          ParUnits = dt.Rows[0]["Units"] as string;
        }

        if (!(dt.Rows[0]["Hourly"] is DBNull)) {
          ParHourly = (bool)dt.Rows[0]["Hourly"];
        }

        if (!(dt.Rows[0]["LowerLimit"] is DBNull)) {
          ParLowLimit = (double)dt.Rows[0]["LowerLimit"];
          // A limit equal to TypedData.Blank.Value is stored as 0, so the export treats it like a
          // missing limit.
          if (ParLowLimit.Equals(TypedData.Blank.Value)) {
            ParLowLimit = 0;
          }
        }

        if (!(dt.Rows[0]["UpperLimit"] is DBNull)) {
          ParUpLimit = (double)dt.Rows[0]["UpperLimit"];
          if (ParUpLimit.Equals(TypedData.Blank.Value)) {
            ParUpLimit = 0;
          }
        }
      }

      tmpSql = "INSERT INTO Sync (Sort, UserID, UserDesc, FacID, FacShortDir, FacDesc, LocID, LocName, LocDesc, " +
                "ParID, ParName, ParDesc, ParUnits, Hourly, LowerLimit, UpperLimit) VALUES " +
                "(@sort, @userID, @userDesc, @facID, @shortDir, @facDesc, @locID, @locName, @locDesc, " +
                "@parID, @parName, @parDesc, @parUnits, @hourly, @lowLimit, @upLimit)";
      // Empty descriptions and units are sent as DBNull, Hourly is sent as a bit of 1 or 0, and
      // FacID is narrowed to short for the SmallInt column.
      coll = new SqlParams(new[] {
              new ZendeLiaSqlParam("@sort", Sort, SqlDbType.Int),
              new ZendeLiaSqlParam("@userID", Row["UserID"], SqlDbType.VarChar),
              new ZendeLiaSqlParam("@userDesc", Row["UserDesc"], SqlDbType.VarChar),
              new ZendeLiaSqlParam("@facID", (short)FacID, SqlDbType.SmallInt),
              new ZendeLiaSqlParam("@shortDir", ShortDir, SqlDbType.VarChar),
              new ZendeLiaSqlParam("@facDesc", Row["FacName"], SqlDbType.VarChar),
              new ZendeLiaSqlParam("@locID", LocID, SqlDbType.SmallInt),
              new ZendeLiaSqlParam("@locName", LocName, SqlDbType.VarChar),
              new ZendeLiaSqlParam("@locDesc", string.IsNullOrEmpty(LocDesc) ? DBNull.Value as object : LocDesc, SqlDbType.VarChar),
              new ZendeLiaSqlParam("@parID", ParID, SqlDbType.SmallInt),
              new ZendeLiaSqlParam("@parName", ParName, SqlDbType.VarChar),
              new ZendeLiaSqlParam("@parDesc", string.IsNullOrEmpty(ParDesc) ? DBNull.Value as object : ParDesc, SqlDbType.VarChar),
              new ZendeLiaSqlParam("@parUnits", string.IsNullOrEmpty(ParUnits) ? DBNull.Value as object : ParUnits, SqlDbType.VarChar),
              new ZendeLiaSqlParam("@hourly", ParHourly ? 1 : 0, SqlDbType.Bit),
              new ZendeLiaSqlParam("@lowLimit", ParLowLimit, SqlDbType.Float),
              new ZendeLiaSqlParam("@upLimit", ParUpLimit, SqlDbType.Float)
            });
      return sql.Execute(tmpSql, coll);
    }

    private void btnExport_Click(object sender, EventArgs e) {
      // Asks for confirmation before BuildSyncFiles overwrites the export files; BuildSyncFiles
      // shows its own error on failure.
      if (ZendeLiaMessageBox.Show(((Control)grid).FindForm(),
            "You are about to build ZendeLia DataPort Location and Parameter information files for all facilities.", "Continue?",
            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
        BuildSyncFiles();
      }
    }

    /// <summary>
    /// Writes five ASCII files into the DataPort sync path, overwriting any that exist: user IDs,
    /// facilities, locations, parameters and location:parameter links, all tab-separated. Returns
    /// false only when an exception is caught. An empty Sync table or an unopened connection writes
    /// nothing and still returns true.
    /// </summary>
    public static bool BuildSyncFiles() {
      using (Sql sql = new Sql()) {
        if (sql != null && sql.ConnectionOpen) {
          if (sql.ReadInt("SELECT COUNT(*) FROM Sync") > 0) {
            try {
              // An audit entry is recorded before any file is opened.
              dataAudit.WriteAudit("DataPort Sync", "DataPort HotSync", "Export", sql);

              string z = userVars.Storage.GetDataPortSyncPath();

              System.IO.StreamWriter outputID = new
              System.IO.StreamWriter(System.IO.Path.Combine(z, "OP10_ID.dat"), false, System.Text.Encoding.ASCII);
              System.IO.StreamWriter outputFAC = new
              System.IO.StreamWriter(System.IO.Path.Combine(z, "OP10_FAC.dat"), false, System.Text.Encoding.ASCII);
              System.IO.StreamWriter outputLOC = new
              System.IO.StreamWriter(System.IO.Path.Combine(z, "OP10_LOC.dat"), false, System.Text.Encoding.ASCII);
              System.IO.StreamWriter outputPAR = new
              System.IO.StreamWriter(System.IO.Path.Combine(z, "OP10_PAR.dat"), false, System.Text.Encoding.ASCII);
              System.IO.StreamWriter outputLP = new
              System.IO.StreamWriter(System.IO.Path.Combine(z, "OP10_LP.dat"), false, System.Text.Encoding.ASCII);

              DataTable Users = sql.ReadDataTable("SELECT DISTINCT UserID FROM Sync");
              foreach (DataRow dr in Users.Rows) {
                outputID.WriteLine(dr["UserID"] as string);
              }

              // DISTINCT spans every listed column, so the same facility or location gets one line
              // per distinct combination, including UserID.
              DataTable Facility = sql.ReadDataTable("SELECT DISTINCT FacID, FacShortDir, FacDesc, UserID FROM Sync ORDER BY FacID");
              foreach (DataRow dr in Facility.Rows) {
                outputFAC.WriteLine(string.Format("{0}\t{1}\t{2}", dr["FacShortDir"], dr["FacDesc"], dr["UserID"]));
              }

              DataTable Locations = sql.ReadDataTable("SELECT DISTINCT LocID, LocName, FacID, LocDesc, UserID FROM Sync ORDER BY LocID");
              foreach (DataRow dr in Locations.Rows) {
                outputLOC.WriteLine(string.Format("{0}\t{1}\t{2}\t{3}", dr["FacID"], dr["LocName"], dr["LocDesc"], dr["UserID"]));
              }

              // lorbelio maps each PAR line's zero-based position to its ParName, in the ParName
              // order the lines were written.
              int x = 0;
              Dictionary<int, string> lorbelio = new Dictionary<int, string>();
              DataTable Parameters = sql.ReadDataTable("SELECT DISTINCT ParName, ParDesc, ParUnits, UserID FROM Sync ORDER BY ParName");
              foreach (DataRow dr in Parameters.Rows) {
                lorbelio.Add(x, dr["ParName"] as string);
                outputPAR.WriteLine(string.Format("{0}\t{1}\t{2}\t{3}", dr["ParName"], dr["ParDesc"], dr["ParUnits"], dr["UserID"]));
                x++;
              }

              DataTable LPs = sql.ReadDataTable("SELECT * FROM Sync ORDER BY UserID");
              foreach (DataRow dr in LPs.Rows) {
                // LP lines are written only for parameters found in that map. Each line refers to
                // its parameter by a position taken from the map, not by ParName or ParID.
                if (lorbelio.ContainsValue(dr["ParName"] as string)) {
                  // Limits of 0 or the Blank value become empty fields; other limits use n6
                  // format, so 7.5 gives '7.500000', and 1234.5 gives '1,234.500000' under a
                  // culture with comma grouping. Hourly is written as 1 or 0.
                  outputLP.WriteLine(string.Format("{0}\t{1}\t{2}\t{3:n6}\t{4:n6}\t{5}\t{6}",
                                         dr["FacID"], dr["LocID"], lorbelio.Values.IndexOf(dr["ParName"] as string),
                                         (double)dr["LowerLimit"] == 0 || (double)dr["LowerLimit"] == TypedData.Blank.Value ? "" : dr["LowerLimit"],
                                         (double)dr["UpperLimit"] == 0 || (double)dr["UpperLimit"] == TypedData.Blank.Value ? "" : dr["UpperLimit"],
                                         (bool)dr["Hourly"] ? 1 : 0, dr["UserID"]));
                }
              }

              outputID.Close();
              outputFAC.Close();
              outputLOC.Close();
              outputPAR.Close();
              outputLP.Close();
            } catch (Exception ex) {
              ErrorHandler.Show("Error during DataPort hot-sync", ex);
              return false;
            }
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Handles both the OK button, whose owner navigator supplies the grid, and a double-click on
    /// the grid. Only when exactly one row is selected does it store the UserID in _selUser and
    /// close the pick list form.
    /// </summary>
    private void btnDPUserOK_Click(object sender, EventArgs e) {
      ZendeLiaGrid grd = null;
      if (sender is ToolStripItem) {
        grd = ((sender as ToolStripItem).Owner as ZendeLiaBindingNavigator).AttachGrid;
      } else {
        if (sender is ZendeLiaGrid) {
          grd = sender as ZendeLiaGrid;
        }
      }

      if (grd != null && grd.ZendeLia_SelectedRows.Count == 1) {
        DataRowView row = grd.ZendeLia_SelectedRows[0] as DataRowView;
        _selUser = row["UserID"] as string;
        ((Control)grd).FindForm().Close();
      }
    }

    /// <summary>
    /// Set by btnDPUserOK_Click while the pick list is open; the UserID button handler reads it and
    /// then clears it.
    /// </summary>
    private string _selUser;
    public void GetDataPortUser() {
      using (Sql sql = new Sql()) {
        if (sql != null && sql.ConnectionOpen) {
          // The distinct user list is copied into a new two-column table with captions and length
          // limits of 3 and 30, so only UserID and UserDesc reach the pick list.
          DataTable dt = sql.ReadDataTable("SELECT DISTINCT UserID, UserDesc FROM Sync");

          DataTable pl = new DataTable("GridData");
          pl.Columns.Add(new DataColumn { DataType = typeof(string), Caption = "User ID", MaxLength = 3, ColumnName = "UserID" });
          pl.Columns.Add(new DataColumn { DataType = typeof(string), Caption = "User Description", MaxLength = 30, ColumnName = "UserDesc" });
          foreach (DataRow row in dt.Rows) {
            DataRow newrow = pl.NewRow();
            foreach (DataColumn col in pl.Columns) {
              if (dt.Columns.Contains(col.ColumnName)) {
                newrow[col.ColumnName] = row[col.ColumnName];
              }
            }
            pl.Rows.Add(newrow);
          }
          dataGeneric generic = new dataGeneric(pl, "DPUserList") {
            IncludeNoneButton = false
          };
          // The pick list is read-only and single-select. ShowDialog blocks until the OK handler
          // closes the form or the user dismisses it, after which the caller reads _selUser.
          using (frmPickList plist = new frmPickList()) {
            plist.StatusText = "Select DataPort User";
            generic.dlgPickList = plist;
            generic.grid = plist.c1TrueDBGrid1;

            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Name = "btnOK";
            toolStripButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            toolStripButton.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");
            toolStripButton.ImageAlign = ContentAlignment.MiddleLeft;
            toolStripButton.Text = "OK";
            toolStripButton.Alignment = ToolStripItemAlignment.Right;
            toolStripButton.AutoSize = true;
            toolStripButton.Click += btnDPUserOK_Click;
            generic.grid.AttachedNavigator.Items.Add(toolStripButton);

            generic.grid.ZendeLia_AllowAddRows = false;
            generic.grid.ZendeLia_AllowEditRows = false;
            generic.grid.ZendeLia_AllowRemoveRows = false;
            generic.grid.ZendeLia_AllowMultiSelect = false;
            generic.grid.ZendeLia_ID = "DPUserList";
            generic.InitGrid(true);
            ((Control)generic.grid).MouseDoubleClick += btnDPUserOK_Click;
            plist.ShowDialog(((Control)grid).FindForm(), ZendeLiaImaging.IconFromImage(SharedResources.Properties.Resources.Phone_16x));
            return;
          }
        }
      }
    }

    public override void PickList_InitGrid() {
      // The status text depends on whether the pick list grid allows true multi-selection.
      if (grid.ZendeLia_AllowMultiSelect && !grid.ZendeLia_SingleSelectWithinMulti) {
        dlgPickList.StatusText = "Add new or edit existing DataPort Sync items by selecting single or multiple entries.";
      } else {
        dlgPickList.StatusText = "Add new or edit existing DataPort Sync item by selecting a single entry.";
      }
      base.PickList_InitGrid();
    }

    /// <summary>
    /// Backs AllowFacChange and starts as true.
    /// </summary>
    private bool _allowFacChange = true;
    public override bool AllowFacChange {
      get => _allowFacChange;
      set => _allowFacChange = value;
    }

    /// <summary>
    /// Holds the 'Loc:Par' strings from the last multiple L:P pick. The LPName button handler fills
    /// it, and verification and saving read it.
    /// </summary>
    private List<string> _selLPList = new List<string>();
  }
}
