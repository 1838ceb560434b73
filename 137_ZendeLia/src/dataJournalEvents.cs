/*
 * Lists, edits, deletes and prints journal events for the facilities the current user has security
 * rows for. GetList reads the events together with their facility name and a Security value, and
 * dt_Patch then replaces the "~" raw date columns with TypedDateTime columns. Column edits go
 * through UpdateItem, which works out DueDate again from the response and completion dates before
 * the base update. Deletion first removes the action documents and rows through CascadeDelete.
 * Printing builds a DataSet that holds the selected events and their actions, linked by EventID,
 * along with the report flags that the user picks in a dialog.
 */
using System;
using System.Data;
using System.Linq;
using C1.Win.C1TrueDBGrid;
using System.Windows.Forms;

namespace ZendeLia
{
   public class dataJournalEvents : dataBaseClass
   {
      #region public accessors

      /// <summary>
      /// Serves as the base name, the table name in the SQL, the grid ID and the name of the
      /// printed DataSet.
      /// </summary>
      public const string Name = "JournalEvents";

      public override string BaseName
      {
         get { return Name; }
      }
      public override string TableName
      {
         get { return Name; }
      }
      public override string[] TableKey
      {
         get { return new string[] { "EventID" }; }
      }
      public override bool AllowFacChange
      {
         get { return _allowFacChange; }
         set { _allowFacChange = value; }
      }
      /// <summary>
      /// Starts true, so a new instance allows the facility to be changed until a caller sets it
      /// otherwise.
      /// </summary>
      private bool _allowFacChange = true;

      #endregion

      #region constructors

      public dataJournalEvents()
      { }

      public dataJournalEvents(string strFacName)
      {
         FacName = strFacName;
      }

      /// <summary>
      /// The grid must be assigned before InitGrid runs, and an empty or null ID falls back to
      /// Name.
      /// </summary>
      public dataJournalEvents( string strFacName, ZendeLiaGrid theGrid, string ID )
      {
         FacName = strFacName;
         grid = theGrid;
         grid.ZendeLia_ID = string.IsNullOrEmpty( ID ) ? Name : ID;
         grid.Text = Text;
         InitGrid();
      }

      #endregion

      #region public methods

      /// <summary>
      /// A string argument overrides FacName as the facility name or directory, and any other
      /// argument keeps FacName.
      /// </summary>
      public override DataTable FetchRawData(object Argument)
      {
         string strNameOrDir = FacName;
         if (Argument is string)
            strNameOrDir = Argument as string;
         return GetList(strNameOrDir, false);
      }

      public override DataTable GetSchema()
      {
         return GetList(FacName, true);
      }

      /// <summary>
      /// Shared by the data and schema fetches, so both describe the same columns, including the
      /// "~" aliased dates that dt_Patch converts.
      /// </summary>
      public DataTable GetList(string strNameOrDirectory, bool SchemaOnly)
      {
         // returns a list of all events the user may access
         using (Sql db = new Sql())
         {
            // When no connection could be opened, control falls through to the empty DataTable at
            // the end.
            if (db != null && db.ConnectionOpen == true)
            {
               // The six date columns are read under "~" aliases so that dt_Patch can add columns
               // of the same plain names holding TypedDateTime values.
               string strSQL = "SELECT EventID, t1.FacDir, t2.FacName, EventDate AS \"~EventDate\", FullName, EventType," +
                  " ResponseReq AS \"~ResponseReq\", ResponseAct AS \"~ResponseAct\", CompletionReq AS \"~CompletionReq\"," +
                  " CompletionAct AS \"~CompletionAct\", DueDate AS \"~DueDate\", Status, HasViolation, ViolationText," +
                  " CreatedBy, AssignedTo, Comments, Pre_EventJournal AS \"Security\"" +
                  " FROM " + TableName + " AS t1" +
                  " INNER JOIN Facility AS t2 ON t2.Directory = t1.FacDir" +
                  " INNER JOIN UserSecurity AS t3 ON t3.FacDir = t1.FacDir" +
                  " WHERE t3.UserName = @userName";
               // The join on UserSecurity for this user name keeps only events from facilities the
               // user has a security row for.
               SqlParams Params = new SqlParams( "@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar );
               // Was a name or a directory specified
               string strFacDir = dataFacility.FacilityDir( strNameOrDirectory, db );
               // Limit search to 'this' or 'all' facilities
               if (!string.IsNullOrEmpty( strFacDir ))
               {
                  strSQL += " AND t1.FacDir = @facDir";
                  Params.Add( "@facDir", strFacDir, SqlDbType.VarChar, false );
               }
               return db.ReadDataTable( strSQL, Params, SchemaOnly );
            }  // db
         }  // using Sql

         return new DataTable();
      }

      public override void dt_Patch(DataTable dt, object o)
      {
         // Skipped for the column-less table that GetList returns when no connection is open.
         if (dt.Columns.Count > 0)
         {
            // FacName is made writable so that grid_ZendeLia_OnButtonClick can put a newly picked
            // facility into it.
            dt.Columns["FacName"].ReadOnly = false;
            dt.Columns["FullName"].MaxLength = 40;
            dt.Columns["EventType"].MaxLength = 30;
            dt.Columns["Status"].MaxLength = 20;
            dt.Columns["ViolationText"].MaxLength = 20;
            dt.Columns["CreatedBy"].MaxLength = 30;
            dt.Columns["AssignedTo"].MaxLength = 30;

            // The typed columns must be added and filled before the "~" source columns are
            // removed, because each row copies its value across in the loop below.
            dt.Columns.Add( "EventDate", typeof( TypedDateTime ) );
            dt.Columns.Add( "ResponseReq", typeof( TypedDateTime ) );
            dt.Columns.Add( "ResponseAct", typeof( TypedDateTime ) );
            dt.Columns.Add( "CompletionReq", typeof( TypedDateTime ) );
            dt.Columns.Add( "CompletionAct", typeof( TypedDateTime ) );
            dt.Columns.Add( "DueDate", typeof( TypedDateTime ) );
            foreach (DataRow row in dt.Rows)
            {
               // For example, the raw ~EventDate value of a row is wrapped in a TypedDateTime and
               // stored in EventDate; the raw value is passed as read, including a database null.
               row["EventDate"] = new TypedDateTime( row["~EventDate"] );
               row["ResponseReq"] = new TypedDateTime( row["~ResponseReq"] );
               row["ResponseAct"] = new TypedDateTime( row["~ResponseAct"] );
               row["CompletionReq"] = new TypedDateTime( row["~CompletionReq"] );
               row["CompletionAct"] = new TypedDateTime( row["~CompletionAct"] );
               row["DueDate"] = new TypedDateTime( row["~DueDate"] );
            }
            // After this step the table holds only the typed date columns, under their plain
            // names.
            dt.Columns.Remove( "~EventDate" );
            dt.Columns.Remove( "~ResponseReq" );
            dt.Columns.Remove( "~ResponseAct" );
            dt.Columns.Remove( "~CompletionReq" );
            dt.Columns.Remove( "~CompletionAct" );
            dt.Columns.Remove( "~DueDate" );
         }  // dt exists
      }  // dt_Patch

      public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
      {
         if (e.IsRejectChanging()) //if ZendeLia_DataTable is in RejectChanges() do not fire anything
            return;

         // Detached rows are new rows that have not yet joined the table and are not sent to the
         // database from here.
         if (e.Row.RowState != DataRowState.Detached)
         {
            // "~" columns are accepted without a write; for any other column, a failed update
            // rolls the row back to its last accepted values.
            if (e.Column.ColumnName.StartsWith( "~" ) || UpdateItem( e ) == true)
               e.Row.AcceptChanges();
            else
               e.Row.RejectChanges();
         }
      }  // dt_ColumnChanged

      public override void dt_RowDeleting(object sender, System.Data.DataRowChangeEventArgs e)
      {
         // The facility name is passed along with the row so that the base delete can run against
         // that facility; a failure only shows a message.
         if (e.Row.RowState != DataRowState.Detached && DeleteItem( ( string )e.Row["FacName"], e.Row ) == false)
            ErrorHandler.Show( string.Format( SharedResources.Properties.Resources.err_DeleteFailed, Name ) );
      }

      /// <summary>
      /// Works out DueDate again before handing the change to the base update for the row's
      /// facility.
      /// </summary>
      private bool UpdateItem(DataColumnChangeEventArgs e)
      {
         string strPropertyName = e.Column.ColumnName;
         // DueDate is recalculated only when one of the four response or completion dates changes.
         if (strPropertyName == "ResponseReq" || strPropertyName == "ResponseAct" || strPropertyName == "CompletionReq" || strPropertyName == "CompletionAct")
         {
            // An open completion (no actual date but a required one) sets DueDate to the required
            // completion date; otherwise an open response sets it to the required response date;
            // otherwise DueDate is blank. For example, if CompletionAct is set and ResponseAct is
            // blank while ResponseReq is set, DueDate becomes ResponseReq.
            if (((TypedDateTime)e.Row["CompletionAct"]).IsBlank() &&
               ((TypedDateTime)e.Row["CompletionReq"]).IsBlank() == false)
               e.Row["DueDate"] = e.Row["CompletionReq"];
            else if (((TypedDateTime)e.Row["ResponseAct"]).IsBlank() &&
               ((TypedDateTime)e.Row["ResponseReq"]).IsBlank() == false)
               e.Row["DueDate"] = e.Row["ResponseReq"];
            else
               e.Row["DueDate"] = TypedDateTime.Blank;
         }
         return UpdateItem( e.Row["FacName"] as string, e );
      }

      /// <summary>
      /// Removes an event's action documents and action rows, and returns false when the
      /// connection, a file delete or the SQL delete fails.
      /// </summary>
      public override bool CascadeDelete(string strNameOrDirectory, DataRow Row)
      {
         using (Sql db = new Sql())
         {
            if (db != null && db.ConnectionOpen == true)
            {
               // first delete any RTF documents associated with each action
               SqlParams Params = new SqlParams( "@eventID", (int)Row["EventID"], SqlDbType.Int );
               string path = userVars.Storage.GetJournalDocsPath();
               // When the documents folder does not exist, no files are removed and only the
               // action rows are deleted.
               if (System.IO.Directory.Exists( path ))
               {
                  string strSQL = "SELECT Document FROM JournalActions WHERE EventID = @eventID";
                  foreach (DataRow row in db.ReadDataTable( strSQL, Params ).Rows)
                  {
                     // Only actions whose Document value is a string, not a database null, name a
                     // file of the form <Document>.rtf.
                     if (row["Document"] is string)
                     {
                        string file = System.IO.Path.Combine( path, ( string )row["Document"] + ".rtf" );
                        try
                        {
                           // File.Delete does not throw for a file that is missing, so only real
                           // delete errors stop the cascade.
                           System.IO.File.Delete( file );
                        }
                        catch (Exception)
                        {
                           // Returning here leaves every action row in place, although files
                           // deleted earlier in the loop stay deleted.
                           return false;
                        }
                     }
                  }
               }
               return db.Execute( "DELETE FROM JournalActions WHERE EventID = @eventID", Params );
            }
         }  // using
         return false;
      }  // CascadeDelete

      public override void grid_InitialLayout()
      {
         if (grid.FindForm() is ZendeLiaForm)
            ( ( ZendeLiaForm )grid.FindForm() ).help.SetHelpKeyword( grid, string.Format( "{0}.htm", GetType().Name ) );

         // Resets the grid ID to Name even when the constructor was given another ID.
         grid.ZendeLia_ID = Name;

         if (grid.Columns.Count > 0)
         {
            foreach (C1DisplayColumn dc in grid.Splits[0].DisplayColumns)
               switch (dc.DataColumn.DataField)
               {
                  // Key, facility, date-of-event, type and industry columns are locked against
                  // typing, and DueDate is locked because UpdateItem calculates it.
                  case "EventID":
                  case "FacName":
                  case "DueDate":
                  case "FacDir":
                  case "EventDate":
                  case "EventType":
                  case "FullName":
                     dc.Locked = true;
                     break;

                  // These columns open a picker or a calendar from their cell button. See
                  // grid_ZendeLia_OnButtonClick.
                  case "CreatedBy":
                  case "ResponseReq":
                  case "ResponseAct":
                  case "CompletionReq":
                  case "CompletionAct":
                  case "AssignedTo":
                     dc.Button = true;
                     dc.OwnerDraw = true;
                     break;

                  // Status gets a cell button without owner drawing; its values come from the
                  // JournalStatus mapping below.
                  case "Status":
                     dc.Button = true;
                     break;
                  default:
                     break;
               }
            // Adds a print item to the navigator, which ends up calling PrintGetDataSet and
            // PrintGetVariables.
            grid.AttachedNavigator.AddPrintItem( "mnuPrintEvents", PrivateResources.GetResourceString( "|Print [0]|.dataJournalEvents_Text[0]|s" ), Name, 0 );
            // The value mappings are set before SetColumnProperties and LoadLayout apply column
            // settings and the saved layout.
            grid.SetValues( "Status", typeof( JournalStatus ) );
            grid.SetValues( "Security", typeof( SecurityType ) );
            grid.SetColumnProperties();
            grid.AliasColumnHeaders();
            grid.LoadLayout();
         }
      }

      public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
      {
         if (sender is ZendeLiaGrid) // this event was called from within your grid
         {
            int ID = 0;
            // Every mode except plain add reads the key of the first selected row, which the
            // ToolStripItem branch limits to a single row for edit.
            if (e.Mode != MultiEdit.Mode.addMode)
               ID = (int)((DataRowView)grid.ZendeLia_SelectedRows[0])["EventID"];
            using (frmAddJournalEvent frm = new frmAddJournalEvent( e.Mode, ID ))
               if (FormEx.ShowDialog( frm, grid.FindForm() ) == DialogResult.OK)
               {
                  if (e.Mode == MultiEdit.Mode.addMode || e.Mode == MultiEdit.Mode.addSimilarMode)
                  {
                     if (frm.AddedEventID > 0)
                     {
                        EventHandler EventHandler = null;
                        // The handler runs once after the refresh below finishes, selects the new
                        // event by its ID when it appears in the binding source, and then
                        // unsubscribes itself.
                        EventHandler = ( s, ea ) =>
                        {
                           grid.SelectedRows.Clear();
                           grid.ZendeLia_SelectedRows.Clear();
                           grid.ZendeLia_SelectedRowIDs.Clear();
                           int position = grid.ZendeLia_BindingSource.Find( "EventID", frm.AddedEventID );
                           if (position >= 0)
                           {
                              grid.ZendeLia_BindingSource.Position = position;
                              grid.SelectedRows.Add( position );
                           }
                           grid.ZendeLia_AfterBusy -= EventHandler;
                        };
                        grid.ZendeLia_AfterBusy += EventHandler;
                     }
                  }
                  // The grid is reloaded after OK in every mode, including edit.
                  grid.RefreshBegin( null, false );
               }  // dialogresult.ok
            // Tells the grid that the dialog has already handled the edit.
            e.Response = false;
         }
         else if (sender is ToolStripItem) // this event was called while rebuilding the navigator
         {
            // Both permissions are checked over all selected rows for the event journal security
            // section.
            bool Edit = dataUserSecurity.HasPermissionFromGrid( grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.AddEdit, SecuritySection.Pre_EventJournal );
            bool Delete = dataUserSecurity.HasPermissionFromGrid( grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.Delete, SecuritySection.Pre_EventJournal );

            // Adding is always allowed here, because the permission for a new event is checked
            // against its facility in grid_ZendeLia_VerifyDataRow.
            grid.AttachedNavigator.NewItem.Enabled = true;
            // Edit needs exactly one selected row as well as the permission, since the edit dialog
            // takes a single EventID.
            grid.AttachedNavigator.EditItem.Enabled = (grid.ZendeLia_SelectedRows.Count == 1) & Edit;
            grid.AttachedNavigator.DelItem.Enabled = Delete;

            // 'Add Similar' needs edit permission and a single selected row
            if (grid.AttachedNavigator.NewItem.Enabled && grid.AttachedNavigator.NewItem.DropDownItems.ContainsKey( "AddSimilar" ))
               e.Response = Edit && grid.ZendeLia_SelectedRows.Count == 1;
         }
      }  // grid_SelectionEdit

      public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
      {
         if (e.MakeEmpty)
         {
            // an EventID of 0 marks the row as new
            e.Row["EventID"] = 0;
            e.Row["HasViolation"] = false;
            e.Row["Status"] = EnumEx.GetDescription(JournalStatus.Open);
            e.Row["Security"] = SecurityType.Delete;   // user can delete things they add
            e.Success = true;
         }
         else
         {
            e.Success = false;
            // Checks run in order: industry FullName, then that the facility exists, then AddEdit
            // permission for that facility; the first failure stops the check with Success false.
            if (string.IsNullOrEmpty( e.Row["FullName"] as string ))
            {
               if (e.ShowError)
                  ZendeLiaMessageBox.Show( string.Format( SharedResources.Properties.Resources.err_InvalidItem, Text ), null, MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }
            else
            {
               // The facility is taken from the row's FacName, which may have been changed through
               // the FacName cell button.
               string strNewFacDir = dataFacility.FacilityDir( e.Row["FacName"] as string );
               if (new dataFacility( FacName ).ItemExists( strNewFacDir ) == false)
               {
                  if (e.ShowError)
                     ZendeLiaMessageBox.Show( string.Format( SharedResources.Properties.Resources.err_InvalidItem, SharedResources.Properties.Resources.grd_Default_FacName ), null, MessageBoxButtons.OK, MessageBoxIcon.Warning );
               }
               else
               {
                  // check for edit permission
                  if (EnumEx.ContainsFlag( dataUserSecurity.GetSecurityType( e.Row["FacName"] as string, SecuritySection.Pre_EventJournal ), SecurityType.AddEdit ) == false)
                  {
                     if (e.ShowError)
                        ZendeLiaMessageBox.Show( SharedResources.Properties.Resources.err_Permission, null, MessageBoxButtons.OK, MessageBoxIcon.Warning );
                  }
                  else
                  {
                     // Validation can pass, but saving through the grid is not offered, because
                     // new events are added through frmAddJournalEvent in grid_SelectionEdit.
                     e.Success = true;
                     if (e.Save)
                        throw new NotSupportedException( "dataJournalEvents::VerifyDataRow() does not support the Save mechanism." );
                  }
               }
            }
         }
      }  // grid_ZendeLia_VerifyDataRow

      public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
      {
         C1TrueDBGrid Grid = ( C1TrueDBGrid )sender;
         C1DisplayColumn Column = Grid.Splits[0].DisplayColumns[e.Col];
         // Locks the whole row when the user lacks AddEdit permission for that row's facility.
         if (dataUserSecurity.HasPermissionFromGrid( Grid.DataRow( e.Row ), SecurityType.AddEdit, SecuritySection.Pre_EventJournal ) == false)
         {
            e.RowLocked = true;
            e.Locked = true;
            e.TextLocked = true;
         }
      }  // grid_FetchCellProperties

      public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
      {
         C1TrueDBGrid Grid = ( C1TrueDBGrid )sender;
         // The row being edited is the binding source's current row, and the picked values are
         // written into it.
         DataRow Row = ( ( DataRowView )( ( BindingSource )( ( BaseGrid.Frame )Grid ).DataSource ).Current ).Row;
         string Fld = e.Column.DataColumn.DataField;
         switch (Fld)
         {
            case "FacName":
            {
               // user is choosing a facility name
               DataRow f = new dataFacility( "" ).GetSelectedItem( grid.FindForm() );
               // A cancelled picker returns null and leaves the cell unchanged.
               if (f != null)
               {
                  e.Column.DataColumn.Value = f["FacName"] as string;
                  // FacDir is kept in step with the picked facility name so that the row points to
                  // the matching directory.
                  Row["FacDir"] = f["Directory"] as string;
               }
            }
            break;
            case "FullName":
            {
               // user is choosing an industry
               DataRow f = new dataPreIndustry( Row["FacName"].ToString() ).GetSelectedItem( grid.FindForm() );
               if (f != null)
                  e.Column.DataColumn.Value = f["FullName"] as string;
            }
            break;
            case "EventType":
            {
               // user is choosing a type of event
               DataRow f = new dataJournalEventTypes( "" ).GetSelectedItem( grid.FindForm() );
               if (f != null)
                  e.Column.DataColumn.Value = f["EventName"] as string;
            }
            break;
            case "EventDate":
            case "ResponseReq":
            case "ResponseAct":
            case "CompletionReq":
            case "CompletionAct":
            {
               // The date is stored only when the calendar closes with OK, and it is wrapped in
               // TypedDateTime to match the column types from dt_Patch.
               using (Calendar f = new Calendar())
                  if (FormEx.ShowDialog(f, grid.FindForm() ) == DialogResult.OK)
                     e.Column.DataColumn.Value = new TypedDateTime( f.DateTime );
            }
            break;
            case "CreatedBy":
            case "AssignedTo":
            {
               // user is choosing a journal user name
               DataRow f = new dataJournalUsers( "" ).GetSelectedItem( grid.FindForm() );
               if (f != null)
                  e.Column.DataColumn.Value = f["UserName"] as string;
            }
            break;
            default:
               break;
         }
      }  // grid_ZendeLia_OnButtonClick

      public override void PickList_InitGrid()
      {
         // The status text reflects whether the pick list lets the user pick several rows or just
         // one.
         if (grid.ZendeLia_AllowMultiSelect && grid.ZendeLia_SingleSelectWithinMulti == false)
            dlgPickList.StatusText = "Add new or edit existing Event by selecting single or multiple entries.";
         else
            dlgPickList.StatusText = "Add new or edit existing Event by selecting a single entry.";
         base.PickList_InitGrid();
      }  // PickList_InitGrid

      /// <summary>
      /// Builds an Events table from the selected grid rows and an Actions table of their journal
      /// actions, linked by EventID.
      /// </summary>
      public override System.Data.DataSet PrintGetDataSet(object properties)
      {
         DataSet allEvents = new DataSet( BaseName );        // name the DataSet by the basename of the DataClass

         // Cloning copies the bound table's columns without its rows, so only the selected rows
         // are added, in selection order.
         DataTable dtEvents = (( System.Data.DataTable )grid.ZendeLia_BindingSource.DataSource).Clone();
         foreach (DataRowView drv in grid.ZendeLia_SelectedRows)
            dtEvents.Rows.Add( drv.Row.ItemArray );
         dtEvents.TableName = "Events";
         allEvents.Tables.Add( dtEvents );
         // With no selected rows, the DataSet holds only the empty Events table and the database
         // is never opened.
         if (dtEvents.Rows.Count > 0)
         {
            // create a list of EventID to optimize actions query
            using (Sql db = new Sql())
            {
               if (db != null && db.ConnectionOpen == true)
               {
                  string strSQL = "";
                  // The selected IDs are staged in the #ID table so that the actions query can
                  // join on them; its primary key rejects an EventID that appears twice.
                  db.Execute( "CREATE TABLE \"#ID\" (EventID INT PRIMARY KEY)" );
                  // create a query based on a the selected events list
                  foreach (DataRow drE in dtEvents.Rows)
                  {
                     // Builds a single INSERT of the form "INSERT INTO #ID SELECT 1 UNION ALL
                     // SELECT 2 ...", starting a new statement after each flush.
                     if (string.IsNullOrEmpty( strSQL ))
                        strSQL = "INSERT INTO \"#ID\" SELECT ";
                     else
                        strSQL += " UNION ALL SELECT ";
                     strSQL += drE["EventID"]?.ToString();
                     // Each batch is executed once it goes past 10240 characters; with 5-digit
                     // IDs, each " UNION ALL SELECT n" adds 23 characters, so a batch holds about
                     // 445 IDs.
                     if (strSQL.Length > 10240 )
                     {
                        db.Execute( strSQL );
                        strSQL = "";
                     }
                  }
                  // Sends the last partial batch.
                  if (string.IsNullOrEmpty( strSQL ) == false)
                     db.Execute( strSQL );

                  strSQL = "SELECT ActionID, t1.EventID, ActionDate, ActionType, ByUser, DocumentType, Template, Document, Comments FROM JournalActions as t1 INNER JOIN \"#ID\" as t2 ON t1.EventID = t2.EventID";
                  // The dtEvents variable now holds the actions table; the events table is still
                  // reached through allEvents.Tables["Events"].
                  dtEvents = ( DataTable )db.ReadDataTable( strSQL );
                  dtEvents.TableName = "Actions";
                  allEvents.Tables.Add( dtEvents );
                  // The relation creates its default constraints, so every action's EventID must
                  // match a unique EventID among the selected events, which the join on #ID
                  // ensures.
                  allEvents.Relations.Add( "EventAction",
                     allEvents.Tables["Events"].Columns["EventID"], allEvents.Tables["Actions"].Columns["EventID"] );
                  // The staging table is dropped only on this path, after the actions have been
                  // read.
                  db.Execute( "DROP TABLE \"#ID\"" );
               }  // db
            }  // using Sql
         }

         return allEvents;
      }  // PrintGetDataSet

      public override System.Collections.Generic.Dictionary<string, object> PrintGetVariables(object properties)
      {
         // Starts from the base variables and adds the three include flags that the user picks in
         // the print dialog.
         System.Collections.Generic.Dictionary<string, object> vars = (System.Collections.Generic.Dictionary<string, object>)base.PrintGetVariables( properties );
         using (frmEventJournalPrint dlgEJP = new frmEventJournalPrint())
         {
            if (FormEx.ShowDialog( dlgEJP, grid.FindForm() ) == DialogResult.OK)
            {
               vars.Add( "IncludeEventDetail", dlgEJP.PrintEventDetail );
               vars.Add( "IncludeActionList", dlgEJP.PrintActionList );
               vars.Add( "IncludeActionDetail", dlgEJP.PrintActionDetail );
            }
            else
               vars = null;
         }
         return vars;
      }
      #endregion
   }  // dataJournalEvents
}  // namespace ZendeLia
