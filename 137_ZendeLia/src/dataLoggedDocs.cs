namespace ZendeLia {
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.IO;
  using System.Linq;
  using System.Windows.Forms;

  /// <summary>
  /// A picklist for Logged Documents
  /// </summary>
  public class dataLoggedDocs:dataBaseClass {
    public const string Name = "LoggedDocs";
    public static string LoggedDocsFolder="LoggedDocs";

    private LoggedDocType _docType;

    /// <summary>
    /// Base name of this datasource.
    /// </summary>
    public override string BaseName { get { return Name; } }

    /// <summary>
    /// Table unique key(s)
    /// </summary>
    public override string[] TableKey { get { return new string[] { "DocID" }; } }

    /// <summary>
    /// Logged Docs are always stored in the main database, therefore, tables always have the same name as the base name;  there is no need to filter by Facility, etc.
    /// </summary>
    public override string TableName { get { return Name; } }

    /// <summary>
    /// Logged Docs do not rely on the "active facility" for results
    /// </summary>
    public override bool AllowFacChange { get { return _allowFacChange;} set { _allowFacChange = value; } }
    private bool _allowFacChange = true;

    /// <summary>
    /// Constructor specifying the name of the picklist and the type of document (Violation, Enforcement, SEVStatus) param.  
    /// </summary>
    /// <param name="strFacName"></param>
    /// <param name="docType"></param>
    public dataLoggedDocs(string strFacName, LoggedDocType docType) {
      FacName = strFacName;
      _docType = docType;
    }

    /// <summary>
    /// Return the SQL for the current data source
    /// </summary>
    /// <param name="o">Optional Object.  If the caller specifies an int, it is assumed to be a DocumentID</param>
    /// <returns></returns>
    public override string sqlContent(object o) {
      bool bAllDocTypes = false;
      // A bool Tag of true drops the document type filter, while the facility filter below still
      // applies.
      if(Tag != null && Tag is bool) {
        bAllDocTypes = (bool)Tag;
      }

      string strSQL = @"SELECT DocID, FacDir AS ""~FacDir"", DateLogged AS ""~DateLogged"", Description, FileName, Type, UserName, Comment FROM LoggedDocs";
      string strEXTRA = null;
      // If specified, "add" additional clauses for contents (document ID)
      if(o is int) {
        strEXTRA = " WHERE DocID = " + ((int)o).ToString();
      } else if(!bAllDocTypes && _docType != LoggedDocType.All) {
        strEXTRA = " WHERE Type = " + ((int)_docType).ToString();
      }
      if(strEXTRA != null) {
        strSQL += strEXTRA;        
      }
   
      // The facility clause must come after strEXTRA because it picks WHERE or AND based on
      // whether strEXTRA was set.
      if (!string.IsNullOrEmpty(FacName)){
        string strFacDir = dataFacility.FacilityDir(FacName);
        // Single quotes are doubled because the directory is placed straight into the SQL text
        // rather than passed as a parameter.
        strSQL += string.Format(" {0} FacDir = '{1}'", strEXTRA == null ? "WHERE" : "AND", strFacDir == null ? null : strFacDir.Replace("'", "''"));
      }

      return strSQL;
    }

    /// <summary>
    /// We cannot allow duplicates in a picklist, so we need to:
    ///   1)  Take the "~FacDir" and convert to name, storing in "FacName"
    ///   2)  Take the "~DateLogged" and convert to yyyy-mm-dd hh:nn format.
    /// </summary>
    /// <param name="dt">Source table</param>
    /// <param name="o">Ignored optional argument</param>
    public override void dt_Patch(DataTable dt, object o) {
      // Columns come from the SELECT under "~" aliases; each is replaced by a converted column of
      // the plain name, and the raw one is removed.
      if(dt.Columns.Contains("~FacDir")) {
        dt.Columns.Add(new DataColumn("FacName", typeof(string)));

        foreach(DataRow dr in dt.Rows) {
          // For example, a FacDir value becomes the facility's display name through
          // dataFacility.FacilityName.
          dr["FacName"] = dataFacility.FacilityName(dr["~FacDir"] as string);
        }
        dt.Columns.Remove("~FacDir");
      }
      if(dt.Columns.Contains("~DateLogged")) {
        dt.Columns.Add(new DataColumn("DateLogged", typeof(TypedDateTime)));
        foreach(DataRow dr in dt.Rows) {
          dr["DateLogged"] = new TypedDateTime(dr["~DateLogged"]);
        }
        dt.Columns.Remove("~DateLogged");
      }
    }

    /// <summary>
    /// Write any changes to the database
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public override void dt_ColumnChanged(object sender , DataColumnChangeEventArgs e) {

      // Only Comment is written back, matching the grid layout that leaves Comment as the sole
      // unlocked column.
      if(e.Column.Caption == "Comment") {
        // Ensure database connection.
        using(Sql sql = new Sql()) {
          if(sql != null && sql.ConnectionOpen) {
            string Cmd = "UPDATE LoggedDocs SET Comment = @comment WHERE DocID = @docID";
            SqlParams parms = new SqlParams(
                    new ZendeLiaSqlParam("@comment",e.ProposedValue  as string,SqlDbType.VarChar,false),
                    new ZendeLiaSqlParam("@docID",e.Row["DocID"],SqlDbType.Int,false)
            );
            // On failure the proposed value is rejected and the row is rolled back before the
            // error returns to the caller.
            if(!sql.Execute(Cmd,parms)) {
              ZendeLiaMessageBox.Show(string.Format(global::ZendeLia.SharedResources.Properties.Resources.err_Update,"Logged Documents"),null,MessageBoxButtons.OK,MessageBoxIcon.Error);
              e.RejectChanging();
              e.Row.RejectChanges();
            }
            // The row is accepted even after a rejected update, so the table does not stay marked
            // as modified.
            e.Row.AcceptChanges();
          }
        }
      }
    }

    /// <summary>
    /// Keep the list in sync with the database
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e) {

      // Ensure database connection.
      using(Sql sql = new Sql()) {
        // If no connection opens, the delete is skipped in the database without any message, while
        // the row still leaves the table.
        if(sql != null && sql.ConnectionOpen) {
          string Cmd = "DELETE FROM LoggedDocs WHERE DocID = @docID";
          if(!sql.Execute(Cmd,new SqlParams("@docID",e.Row["DocID"],SqlDbType.Int))) {
            ZendeLiaMessageBox.Show(string.Format(global::ZendeLia.SharedResources.Properties.Resources.err_DeleteFailed,"Logged Document"),null,MessageBoxButtons.OK,MessageBoxIcon.Error);
          }
        }
      }
    }

    /// <summary>
    /// Make sure they really want to delete the selected rows.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public override void grid_OnRemoveSelectedRows(object sender, QuestionEventArgs e) {
      // The prompt shows how many rows are selected; deletion proceeds only on Yes.
      e.Response = ZendeLiaMessageBox.Show(string.Format(global::ZendeLia.SharedResources.Properties.Resources.msg_Delete,"Logged Document",grid.ZendeLia_SelectedRows.Count),
                                   null,
                                   MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Question) == DialogResult.Yes;
    }

    /// <summary>
    /// Initial grid layout routine
    /// </summary>
    public override void grid_InitialLayout() {

      // The help keyword includes the document type, for example "dataLoggedDocs_Violation.htm",
      // so each type can have its own help page.
      if(this.grid.FindForm() is ZendeLiaForm) {
        ((ZendeLiaForm)this.grid.FindForm()).help.SetHelpKeyword(grid,string.Format("{0}_{1}.htm",GetType().Name,_docType.ToString()));
      }

      grid.ZendeLia_ID = Name;
        

      // Prevent editing of logged doc link
      grid.Splits[0].SpringMode = false;
      foreach(C1.Win.C1TrueDBGrid.C1DisplayColumn dc in grid.Splits[0].DisplayColumns) {
        // Every column except Comment is locked, which keeps the stored file name and the other
        // fields read-only in the grid.
        dc.Locked = (dc.DataColumn.DataField != "Comment");
      }
      // The Type column shows LoggedDocType names in place of the stored integers.
      grid.SetValues("Type",typeof(LoggedDocType));

      grid.SetColumnProperties();
      grid.AliasColumnHeaders();
      grid.LoadLayout();
    }

    /// <summary>
    /// Determine if the current selection can be edited.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e) {
      // When the request comes from a toolbar or menu item, existing entries may only be removed,
      // not added or edited.
      if(sender is ToolStripItem) {
        grid.ZendeLia_AllowAddRows = false;
        grid.ZendeLia_AllowEditRows = false;
        grid.ZendeLia_AllowRemoveRows = true;
      }
    }

    /// <summary>
    /// Action for grid double-click.  Will instruct application to browse to the path specified by the FileName.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public override void grid_ZendeLia_MouseDoubleClick(object sender , MouseEventArgs e) {
      // Inside a picklist dialog a double-click is used for selection, so files are not opened
      // there.
      if(dlgPickList != null) { return;}  // Ignore double-click in a picklist

      // Only a left double-click on exactly one selected row opens a file.
      if(e.Button == MouseButtons.Left && grid.ZendeLia_SelectedRows.Count == 1) {
        DataRowView drv = (DataRowView)grid.ZendeLia_SelectedRows[0];
        if(drv != null){
          string strFileName = drv["FileName"] as string;
          if(!string.IsNullOrEmpty(strFileName)) {
            string strPath = userVars.Storage.GetLoggedDocsPath();
            if(!string.IsNullOrEmpty(strPath)) {
              // Ensure directory exist's (so "show results in explorer" works even if no files are available...)
              if (!Directory.Exists(strPath)){
                Directory.CreateDirectory(strPath);
              }
              // FileName is stored relative to the logged documents folder and is joined to the
              // current storage path here.
              string strFullPath = Path.Combine(strPath,strFileName);
              if(!File.Exists(strFullPath)) {
                ZendeLiaMessageBox.Show(strFullPath,"The selected Logged Document no longer exists at the stored path.",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return;
              }
              try {
                // Process.Start opens the file with the shell's associated program and can throw
                // if no program is registered for it.
                System.Diagnostics.Process.Start(strFullPath);
              }catch(Exception ex) {
                ErrorHandler.WriteError(string.Format("Failed to open Logged Doc '{0}': {1}",strFullPath,ex.Message));
                ErrorHandler.Show(string.Format("Failed to open Logged Doc '{0}'",strFullPath),"Cannot Open Document",ex);
              }

            } else {
              ZendeLiaMessageBox.Show(this.grid.FindForm(),"Cannot open the logged document:  storage path is not defined.","Cannot Open Document",MessageBoxButtons.OK,MessageBoxIcon.Warning);
              return;
            }
          }else {
            ZendeLiaMessageBox.Show(this.grid.FindForm(),"Failed to retrieve the database path.","Cannot Open Document",MessageBoxButtons.OK,MessageBoxIcon.Error);
          }
        }
      }
    }

    /// <summary>
    /// Initiate the "predefined check boxes" for picklist selection
    /// </summary>
    public override void PickList_InitGrid() {

      if(grid.ZendeLia_AllowMultiSelect && !grid.ZendeLia_SingleSelectWithinMulti) {
        dlgPickList.StatusText = "Edit existing Logged Documents by selecting single or multiple entries.";
      } else {
        dlgPickList.StatusText = "Edit existing Logged Document by selecting a single entry.";
      }
      base.PickList_InitGrid();
    }

    /// <summary>
    /// Call this method to indicate that a given document (path+filename) was dropped to the application and should be "logged" 
    /// </summary>
    /// <param name="strFacNameOrDir"></param>
    /// <param name="Description"></param>
    /// <param name="FileName"></param>
    /// <param name="DocType"></param>
    /// <param name="UserName"></param>
    /// <param name="Comment"></param>
    /// <returns></returns>
    public static bool LogDocComplete(string strFacNameOrDir ,string Description, string FileName, int DocType , string UserName, string Comment){
      using(Sql sql = new Sql()) {
        if(sql != null && sql.ConnectionOpen) {
          // Either a facility name or a directory is accepted; it is resolved to the directory
          // that sqlContent filters on.
          string strFacDir = dataFacility.FacilityDir(strFacNameOrDir, sql);
          string Cmd = "INSERT INTO LoggedDocs (FacDir, DateLogged, Description, FileName, Type, UserName, Comment) VALUES (@facDir, @dateLogged, @description, @fileName, @docType, @userName, @comment)";
          SqlParams parms = new SqlParams(
            new ZendeLiaSqlParam("@facDir", strFacDir, SqlDbType.VarChar, false),
            new ZendeLiaSqlParam("@dateLogged", DateTime.Now.ToYYYYMMDDHHMM(), SqlDbType.VarChar, false),
            new ZendeLiaSqlParam("@description",Description,SqlDbType.VarChar,false),
            new ZendeLiaSqlParam("@fileName",FileName,SqlDbType.VarChar,false),
            new ZendeLiaSqlParam("@docType",DocType,SqlDbType.Int,false),
            new ZendeLiaSqlParam("@userName",UserName,SqlDbType.VarChar,false),
            new ZendeLiaSqlParam("@comment",Comment,SqlDbType.VarChar,false)
          );
          if(!sql.Execute(Cmd,parms)) {
            ZendeLiaMessageBox.Show(string.Format(global::ZendeLia.SharedResources.Properties.Resources.err_Write,"Logged Document"),null,MessageBoxButtons.OK,MessageBoxIcon.Error);
            return false;
          }
        } else {
          // Returns false without a message when the connection cannot be opened, unlike a failed
          // insert, which does show one.
          return false;
        }
      }
      return true;
    }
  }
  
}
