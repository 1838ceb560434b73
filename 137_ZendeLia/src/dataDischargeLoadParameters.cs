/*
 * Shows and edits the parameter values that belong to the row currently selected in a master grid.
 * The master grid's binding source supplies the current DataRow through Argument. FacName and the
 * default AdditionalText are read from that row, and sqlContent uses its ID and FacName to select
 * DisLoadParameters rows joined with Parameter. Cells stay locked while no master row is current.
 * Only Value is editable, and each committed change is written back at once through UpdateItem in
 * dt_ColumnChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{
   /// <summary>
   /// Keyed by ID. BaseName and TableName both return the constant Name, which also becomes the
   /// grid ID when the constructor gets an empty one.
   /// </summary>
   public class dataDischargeLoadParameters : dataBaseClass
   {
      /// <summary>
      /// Grid whose current row drives this one. When it is null, Argument and FacName return null.
      /// </summary>
      private ZendeLiaGrid MasterGrid;

      public const string Name = "DisLoadParameters";
      public override string BaseName
      { get { return Name; } }

      public override string TableName
      { get { return Name; } }

      public override string[] TableKey
      { get { return new string[] { "ID" }; } }

      /// <summary>
      /// Reads the master binding source on every call instead of caching, so it follows the
      /// master's current position. It returns null when there is no master or no current item.
      /// </summary>
      public override object Argument
      {
         get
         {
            if (MasterGrid == null || MasterGrid.ZendeLia_BindingSource.Current == null)
               return null;

            DataRow arg = ((DataRowView)MasterGrid.ZendeLia_BindingSource.Current).Row;

            return arg;
         }
      }

      /// <summary>
      /// Taken from the FacName column of the master row. The as cast yields null when that cell
      /// holds DBNull.
      /// </summary>
      public override string FacName
      {
         get
         {
            if (Argument == null)
               return null;

            return ((DataRow)Argument)["FacName"] as string;
         }
      }

      private bool _allowFacChange;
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

      private string _AdditionalText;
      /// <summary>
      /// A non-empty value set through the setter wins over the generated text. Otherwise the text
      /// is built from the master row's LocDate (formatted hourly), LocName and LocDesc, as
      /// '&lt;date label&gt;: &lt;date&gt;; &lt;location label&gt;: LocName - LocDesc'. It is null
      /// when there is no master row.
      /// </summary>
      public override string AdditionalText
      {
         get
         {
            if (!string.IsNullOrEmpty(_AdditionalText))
               return _AdditionalText;

            DataRow arg = ((DataRow)Argument);
            if (arg != null)
            {
               string AdditionalText =
               SharedResources.Properties.Resources.grd_Default_Date + ": " + DateTimeEx.ToStringHourly(((TypedDate)arg["LocDate"]).Value.ToDateTime()) + "; " +
               SharedResources.Properties.Resources.grd_Default_LocName + ": " + arg["LocName"] + " - " + arg["LocDesc"];

               return AdditionalText;
            }

            return null;
         }
         set
         {
            _AdditionalText = value;

         }
      }



      /// <summary>
      /// Sets only the master; no display grid is attached and InitGrid is not run.
      /// </summary>
      public dataDischargeLoadParameters(ZendeLiaGrid theMasterGrid)
      {
         MasterGrid = theMasterGrid;
      }


      /// <summary>
      /// Rows can be edited and sorted here but not added or removed; grid_InitialLayout later
      /// leaves only Value unlocked.
      /// </summary>
      public dataDischargeLoadParameters(ZendeLiaGrid theGrid, ZendeLiaGrid theMasterGrid, string ID)
      {
         MasterGrid = theMasterGrid;
         grid = theGrid;
         grid.ZendeLia_ID = string.IsNullOrEmpty(ID) ? Name : ID;
         grid.Text = Text;

         grid.ZendeLia_AllowAddRows = false;// must remain false...
         grid.ZendeLia_AllowRemoveRows = false;
         grid.ZendeLia_AllowEditRows = true;
         grid.ZendeLia_AllowSort = true;

         grid.AllowColumnRightClickMenu = true;

         InitGrid();
      }

      /// <summary>
      /// Builds the query from a master DataRow. A null argument falls back to a one-row table
      /// holding ID 0 and the first facility fetched by dataFacility, and the method returns null
      /// when no facility exists. With ID 42 the filter reads 'AND dlp.DischargeLoadInfoID = 42',
      /// and parameter names starting with '~' are excluded. The row's FacName goes to FacilitySql
      /// with the statement.
      /// </summary>
      public override string sqlContent(object o)
      {
         DataRow argument = o as DataRow;

         if (o == null)
         {
            DataTable table = new DataTable();
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("FacName").MaxLength = 30;


            DataTable dtFac = new dataFacility(FacName).FetchPatchedData();

            if (dtFac.Rows.Count <= 0)  // find something to show to insure edit accessibility...
               return null;

            object[] data = new object[] { 0, dtFac.Rows[0]["FacName"] };

            argument = table.Rows.Add(data);
         }

         return dataFacility.FacilitySql(
           @"SELECT dlp.ID, dlp.FacDir, dlp.ParName, dlp.Value, p.Description, p.Units, p.ParDecimal " +
            @" FROM DisLoadParameters dlp " +
            @" INNER JOIN Parameter p ON dlp.ParName = p.ParName " +
            @" WHERE p.ParName NOT LIKE '~%' " +
            @" AND dlp.DischargeLoadInfoID = " + ((int)argument["ID"]).ToString()
            , (string)argument["FacName"]
            , null);

      }

      void tm_TimeMenuEvent(object sender, TimeMenuArgs e)
      {
         (((TimeMenu)sender).Tag as C1DisplayColumn).DataColumn.Value = e.time;
      }

      public enum SummaryType
      {
         Average,
         Sum,
         Maximum,
         Minimum,
         Manual
      }

      /// <summary>
      /// Runs per cell. It hides the navigator's edit item if it is visible, and when no master row
      /// is current it locks the row, the cell and its text so nothing can be typed.
      /// </summary>
      public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
      {
         C1DisplayColumn column = (sender as C1TrueDBGrid).Splits[0].DisplayColumns[e.Col];

         if (grid.AttachedNavigator.EditItem != null)
         {
            if (grid.AttachedNavigator.EditItem.Visible)
               grid.AttachedNavigator.EditItem.Visible = false;
         }

         if ((DataRow)Argument == null)
         {
            e.RowLocked = true;
            e.Locked = true;
            e.TextLocked = true;
            return;
         }

      }

      /// <summary>
      /// Expects a menu item whose Tag is an object array: [0] the grid to refresh, [1] a facility
      /// name, and [2] and [3] passed on to dataLP.GoToEdit. Only the item named "LP" is handled,
      /// and the grid is refreshed only when GoToEdit returns true and the grid is a ZendeLiaGrid.
      /// </summary>
      void RightClick_GoTo(object sender, EventArgs e)
      {
         if (sender is System.Windows.Forms.ToolStripMenuItem &&
            (sender as System.Windows.Forms.ToolStripMenuItem).Tag is object[])
         {
            C1TrueDBGrid ZendeLiaGridMenu = (C1TrueDBGrid)((object[])(sender as System.Windows.Forms.ToolStripMenuItem).Tag)[0];

            switch ((sender as System.Windows.Forms.ToolStripMenuItem).Name)
            {
               case "LP":
                  dataLP dt = new dataLP(((object[])(sender as System.Windows.Forms.ToolStripMenuItem).Tag)[1] as string, dataLocation.LocType.All);
                  if (dt.GoToEdit(dataFacility.FacilityDir(((object[])(sender as System.Windows.Forms.ToolStripMenuItem).Tag)[1] as string), ((object[])(sender as System.Windows.Forms.ToolStripMenuItem).Tag)[2], ((object[])(sender as System.Windows.Forms.ToolStripMenuItem).Tag)[3]))
                  {
                     if (ZendeLiaGridMenu is ZendeLiaGrid)
                        (ZendeLiaGridMenu as ZendeLiaGrid).RefreshContent(ZendeLiaGridMenu, new EventArgs());
                  }
                  break;
            }
         }
      }

      /// <summary>
      /// Skipped while the grid has no columns. FacDir is removed from the display columns and
      /// Value is the only unlocked column, and this locking happens before SetColumnProperties,
      /// AliasColumnHeaders and LoadLayout run.
      /// </summary>
      public override void grid_InitialLayout()
      {
         if (grid.FindForm() is ZendeLiaForm)
            (grid.FindForm() as ZendeLiaForm).help.SetHelpKeyword(grid, String.Format("{0}.htm", GetType().Name));

         if (grid.Columns.Count > 0)
         {
            grid.Splits[0].DisplayColumns["ID"].Locked = true;
            C1TrueDBGridEx.Remove(grid.Splits[0].DisplayColumns, "FacDir");
            grid.Splits[0].DisplayColumns["ParName"].Locked = true;
            grid.Splits[0].DisplayColumns["Description"].Locked = true;
            grid.Splits[0].DisplayColumns["Units"].Locked = true;
            grid.Splits[0].DisplayColumns["ParDecimal"].Locked = true;

            grid.Splits[0].DisplayColumns["Value"].Locked = false;

            grid.SetColumnProperties();
            grid.AliasColumnHeaders();
            grid.LoadLayout();
         }
      }

      public override void dt_Patch(DataTable dt, object o)
      {
         if (dt.Columns.Count == 0)
            return;

         dataDbName.IsSample(userVars.dbName);

         // ID is made writable because grid_ZendeLia_VerifyDataRow writes 0 into it before AddItem
         // and the new Identity afterwards.
         dt.Columns["ID"].ReadOnly = false;

         dt.AcceptChanges();

      }

      public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
      {
         // Detached rows keep the proposed value as given; AsPossibleNull is applied only to rows
         // already in the table.
         if (e.Row.RowState == DataRowState.Detached)
            return;

         e.AsPossibleNull();

      }

      /// <summary>
      /// Checks run in order. An empty request succeeds at once. Otherwise FacName and FacDir are
      /// filled from this instance, then AddEdit permission, a non-blank Name and uniqueness
      /// through ItemExists are tested. Each failure returns with Success false and a message when
      /// ShowError is set. The row is inserted only when e.Save is set.
      /// </summary>
      public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
      {
         if (e.MakeEmpty)
         {
            e.Success = true;
            return;
         }

         e.Success = false;

         // Apply defaults
         e.Row["FacName"] = FacName;
         e.Row["FacDir"] = dataFacility.FacilityDir(e.Row["FacName"] as string);


         // check that user has permission to add discharge type
         if ((dataUserSecurity.GetSecurityType(e.Row["FacName"] as string, SecuritySection.Septic_Hauling) & SecurityType.AddEdit) != SecurityType.AddEdit)
         {
            if (e.ShowError)
               ZendeLiaMessageBox.Show(SharedResources.Properties.Resources.err_Permission, (string)null, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            return;
         }


         // check to make sure discharge type is valid
         if (string.IsNullOrEmpty(e.Row["Name"].ToString().Trim()))
         {
            if (e.ShowError)
               ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_InvalidItem, "Discharge Type"), (string)null, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            return;
         }


         // check to make sure discharge type does not already exist
         if (ItemExists(FacName, new object[] { e.Row["Name"] }))
         {
            if (e.ShowError)
               ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_AlreadyExists, Text), (string)null, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            return;
         }

         e.Success = true;


         // check to see if we need to save, if so then...
         if (e.Save)
         {
            // add item
            e.Row["ID"] = 0;
            // A failed insert resets Success to false even though validation passed, so the caller
            // sees the save as failed.
            if (!AddItem(e.Row))
            {
               if (e.ShowError)
                  ErrorHandler.Show(SharedResources.Properties.Resources.err_Database);

               e.Success = false;

               return;
            }


            // reset identity after updating row
            e.Row["ID"] = Identity;
         }
      }

      /// <summary>
      /// A ZendeLiaGrid sender gets Response false; other senders leave Response untouched.
      /// </summary>
      public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
      {
         if (sender is ZendeLiaGrid)
         {
            e.Response = false;
         }
      }

      /// <summary>
      /// Writes each column change straight to the database. Success accepts the row so it is not
      /// written again, and failure rolls the row back to its original values. Changes flagged by
      /// IsRejectChanging and detached rows are not written.
      /// </summary>
      public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
      {
         if (e.IsRejectChanging())
            return;

         if (e.Row.RowState != DataRowState.Detached)
         {
            if (UpdateItem(e))
               e.Row.AcceptChanges();
            else
               e.Row.RejectChanges();
         }
      }

      public override bool CascadeDelete(string strNameOrDirectory, DataRow Row)
      {
         bool Success = true;

         using (Sql sql = new Sql())
         {
         }
         return Success;
      }


   }
}
