/*
 * Lists, edits and deletes the journal event types that the current user can reach through their
 * facility security rows, and shows them in a ZendeLiaGrid. FetchRawData and GetSchema both go
 * through GetList, which joins event types to Facility and UserSecurity and can limit the rows to
 * one facility. The grid then calls back into this class: for layout, for locking each row by its
 * Security value, for checking new rows, and for add or edit dialogs. Column edits and row
 * deletions are passed to the base class item methods as soon as they happen.
 */
using System;
using System.Data;
using System.Linq;
using C1.Win.C1TrueDBGrid;
using System.Windows.Forms;

namespace ZendeLia
{
   public class dataJournalEventTypes : dataBaseClass
   {
      #region public accessors

      /// <summary>
      /// Used as the base name, the table name and the default grid ID, so the SQL in GetList reads
      /// from a table with this same name.
      /// </summary>
      public const string Name = "JournalEventTypes";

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
         get { return new string[] { "EventTypeID" }; }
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

      public dataJournalEventTypes()
      { }

      public dataJournalEventTypes( string strFacName )
      {
         FacName = strFacName;
      }

      /// <summary>
      /// The grid must be assigned before InitGrid runs, and an empty or null ID falls back to
      /// Name.
      /// </summary>
      public dataJournalEventTypes( string strFacName, ZendeLiaGrid theGrid, string ID )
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
      /// A string argument replaces FacName as the facility name or directory, and any other
      /// argument, null included, is ignored.
      /// </summary>
      public override DataTable FetchRawData(object Argument)
      {
         string strNameOrDir = FacName;
         if (Argument is string)
            strNameOrDir = Argument as string;
         return GetList( strNameOrDir, false );
      }

      public override DataTable GetSchema()
      {
         return GetList( FacName, true );
      }

      /// <summary>
      /// Both the data fetch and the schema fetch use this same query, so the schema always matches
      /// the columns the grid binds to.
      /// </summary>
      public DataTable GetList(string strNameOrDirectory, bool SchemaOnly)
      {
         // returns a list of all event types the user may access
         using (Sql db = new Sql())
         {
            // When no connection could be opened, control falls through to the empty DataTable at
            // the end.
            if (db != null && db.ConnectionOpen == true)
            {
               string strSQL = "SELECT EventTypeID, t1.FacDir, t2.FacName, EventName, Comments, Pre_EventJournal AS \"Security\"" +
                  " FROM " + TableName + " AS t1" +
                  " INNER JOIN Facility AS t2 ON t2.Directory = t1.FacDir" +
                  " INNER JOIN UserSecurity AS t3 ON t3.FacDir = t1.FacDir" +
                  " WHERE t3.UserName = @userName";
               // The inner join on UserSecurity for this user name keeps only event types from
               // facilities the user has a security row for.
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

         // The returned table has no columns, which dt_Patch and grid_InitialLayout check for
         // before they touch any column.
         return new DataTable();
      }

      public override void dt_Patch(DataTable dt, object o)
      {
         // The column count check skips the empty table that GetList returns when the connection
         // fails.
         if (dt.Columns.Count > 0)
            dt.Columns["EventName"].MaxLength = 30;
      }  // dt_Patch

      public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
      {
         if (e.IsRejectChanging()) //if ZendeLia_DataTable is in RejectChanges() do not fire anything
            return;

         // Detached rows are new rows that are not yet in the table; they are saved through
         // grid_ZendeLia_VerifyDataRow instead.
         if (e.Row.RowState != DataRowState.Detached)
         {
            // Columns whose names start with "~" are accepted locally without a database write;
            // for any other column a failed update rolls the row back to its last accepted values.
            if (e.Column.ColumnName.StartsWith( "~" ) || UpdateItem( e ) == true)
               e.Row.AcceptChanges();
            else
               e.Row.RejectChanges();
         }
      }  // dt_ColumnChanged

      public override void dt_RowDeleting(object sender, System.Data.DataRowChangeEventArgs e)
      {
         // The row is still deleted from the grid's table even when the database delete fails; the
         // user only sees an error.
         if (e.Row.RowState != DataRowState.Detached && DeleteItem( e.Row ) == false)
            ErrorHandler.Show( SharedResources.Properties.Resources.err_Database );
      }

      public override void grid_InitialLayout()
      {
         if (grid.FindForm() is ZendeLiaForm)
            ( ( ZendeLiaForm )grid.FindForm() ).help.SetHelpKeyword( grid, string.Format( "{0}.htm", GetType().Name ) );

         // Resets the grid ID to Name even when the constructor was given another ID.
         grid.ZendeLia_ID = Name;

         if (grid.Columns.Count > 0)
         {
            // These key, facility and security columns are read-only in the grid, so only
            // EventName and Comments can be edited in place.
            foreach (C1DisplayColumn dc in grid.Splits[0].DisplayColumns)
            {
               switch (dc.DataColumn.DataField)
               {
                  case "EventTypeID":
                  case "FacDir":
                  case "FacName":
                  case "Security":
                     dc.Locked = true;
                     break;
                  default:
                     break;
               }
            }
            // Maps the numeric Security values to SecurityType for display before the column
            // properties and the saved layout are applied.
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
            // Add and edit-similar modes need the selected row's key, while plain add opens the
            // dialog with an ID of 0.
            if (e.Mode == MultiEdit.Mode.addSimilarMode || e.Mode == MultiEdit.Mode.editMode)
               ID = (int)((DataRowView)grid.ZendeLia_SelectedRows[0])["EventTypeID"];
            using (frmAddJournalEventType frm = new frmAddJournalEventType( e.Mode, ID ))
               if (FormEx.ShowDialog( frm, grid.FindForm() ) == DialogResult.OK)
               {
                  if (e.Mode == MultiEdit.Mode.addMode || e.Mode == MultiEdit.Mode.addSimilarMode)
                  {
                     if (frm.AddedEventTypeID > 0)
                     {
                        EventHandler EventHandler = null;
                        // The handler runs once after the refresh below finishes, selects the new
                        // event type by its ID and then removes itself, so it does not act on
                        // later refreshes.
                        EventHandler = ( s, ea ) =>
                        {
                           grid.SelectedRows.Clear();
                           grid.ZendeLia_SelectedRows.Clear();
                           grid.ZendeLia_SelectedRowIDs.Clear();
                           int position = grid.ZendeLia_BindingSource.Find( "EventTypeID", frm.AddedEventTypeID );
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
         else if (sender is ToolStripItem)
         {
            // Permissions are checked over all selected rows for the event journal security
            // section.
            bool Edit = dataUserSecurity.HasPermissionFromGrid( grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.AddEdit, SecuritySection.Pre_EventJournal );
            bool Delete = dataUserSecurity.HasPermissionFromGrid( grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.Delete, SecuritySection.Pre_EventJournal );
            grid.AttachedNavigator.NewItem.Enabled = Edit;
            grid.AttachedNavigator.EditItem.Enabled = Edit;
            grid.AttachedNavigator.DelItem.Enabled = Delete;
            // The Add Similar item is allowed only with edit permission and exactly one selected
            // row.
            if (grid.AttachedNavigator.NewItem.Enabled && grid.AttachedNavigator.NewItem.DropDownItems.ContainsKey( "AddSimilar" ))
               e.Response = Edit && grid.ZendeLia_SelectedRows.Count == 1;
         }
      }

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
      }

      public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
      {
         // An empty template row needs no defaults here, so it is accepted as it is.
         if (e.MakeEmpty)
            e.Success = true;
         else
         {
            e.Success = false;
            // EventName is the only required field; a null or empty name fails without saving.
            if (string.IsNullOrEmpty( e.Row["EventName"] as string ))
            {
               if (e.ShowError)
                  ZendeLiaMessageBox.Show( string.Format( SharedResources.Properties.Resources.err_InvalidItem, Text ), null, MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }
            else
            {
               e.Success = true;
               if (e.Save)
               {
                  // The row is written through the base AddItem, and the grid is reloaded only
                  // when that write succeeds.
                  if (AddItem( e.Row ) == false)
                  {

                     if (e.ShowError)
                        ErrorHandler.Show( SharedResources.Properties.Resources.err_Database );
                     e.Success = false;
                  }
                  else
                     grid.RefreshBegin( null, false );
               }
            }
         }
      }  // grid_ZendeLia_VerifyDataRow

      public override void PickList_InitGrid()
      {
         // The status text reflects whether the pick list lets the user pick several rows or just
         // one.
         if (grid.ZendeLia_AllowMultiSelect && grid.ZendeLia_SingleSelectWithinMulti == false)
            dlgPickList.StatusText = "Add new or edit existing Event Type by selecting single or multiple entries.";
         else
            dlgPickList.StatusText = "Add new or edit existing Event Type by selecting a single entry.";
         base.PickList_InitGrid();
      }  // PickList_InitGrid

      #endregion
   }
}  // namespace ZendeLia
