using System.Data;
using C1.Win.C1TrueDBGrid;
using combit.ListLabel20;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    /// <summary>
    /// Grid-backed data class for a site's journal templates. Each row pairs a database record with
    /// a rich-text file named TemplateFile plus ".rtf" in the journal docs folder, so adding,
    /// copying and deleting rows also touch that file.
    /// </summary>
    public class dataJournalTemplates : dataBaseClass
    {
        public const string Name = "JournalTemplates";
        public override string BaseName
        {
            get { return Name; }
        }

        public override string TableName
        {
            get { return dataJournalTemplates.Name; }
        }

        public override string[] TableKey
        {
            get { return new string[] { "TemplateID" }; }
        }

        private bool _allowFacChange = true;
        public override bool AllowFacChange
        {
            get { return _allowFacChange; }
            set { _allowFacChange = value; }
        }

        public dataJournalTemplates()
            : base()
        {
        }

        public dataJournalTemplates(string strFacName)
            : base()
        {
            FacName = strFacName;
        }
        public dataJournalTemplates(string strFacName, ZendeLiaGrid theGrid, string ID)
            : base()
        {
            FacName = strFacName;

            grid = theGrid;
            grid.ZendeLia_ID = (string.IsNullOrEmpty(ID) ? Name : ID);
            grid.Text = Text;
            InitGrid();
        }

        /// <summary>
        /// FetchRawData, standard interface method for retrieving objects from the database.
        /// It is not recommended to call this method directly to get a datatable of items. Instead, 
        /// the datatable of a grid should be used, since it is already setup. 
        /// </summary>
        /// <param name="Argument">Any optional parameter (based on concrete class implementing dataBaseClass). Derived classed will know how to interpret this. </param>
        /// <returns></returns>
        public override DataTable FetchRawData(object Argument)
        {
            string nameOrDirectory = FacName;
            if (Argument is String)
                nameOrDirectory = Argument as String;

            DataTable rv = GetList(nameOrDirectory, false);
            return rv;
        }

        public override DataTable GetSchema()
        {
            DataTable rv = GetList(FacName, true);
            return rv;
        }

        /// <summary>
        /// The inner join on UserSecurity keeps only sites where the current user has a security
        /// row, and each row carries that user's Pre_EventJournal right as "Security". When the
        /// name or directory resolves to no site directory, templates of every such site are
        /// returned. Without an open connection an empty, column-less table comes back.
        /// </summary>
        public DataTable GetList(string strNameOrDirectory, bool SchemaOnly)
        {
            using (Sql sql = new Sql())
            {
                if ((sql != null) && (sql.ConnectionOpen))
                {
                    string strCommand = "SELECT TemplateID, t1.FacDir, t2.FacName, TemplateName, TemplateFile, Pre_EventJournal AS \"Security\" " +
                        "FROM JournalTemplates AS t1 " +
                        "INNER JOIN Facility AS t2 " +
                        "ON t2.Directory = t1.FacDir " +
                        "INNER JOIN UserSecurity AS t3 " +
                        "ON t3.FacDir = t1.FacDir " +
                        "WHERE t3.UserName = @userName";
                    SqlParams parms = new SqlParams("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar);

                    // The argument may be a site name or a directory; it is resolved to the
                    // directory, which is the value stored in FacDir.
                    string strDir = dataFacility.FacilityDir(strNameOrDirectory, sql);
                    if (!string.IsNullOrEmpty(strDir))
                    {
                        strCommand += " AND t1.FacDir = @facDir";
                        parms.Add("@facDir", strDir, SqlDbType.VarChar);
                    }

                    return sql.ReadDataTable(strCommand, parms, SchemaOnly);
                }

                return new DataTable();
            }
        }

        /// <summary>
        /// Standard interface method for "patching" a datatable to fit client needs.  
        /// This should never need to be called directly.  The dataTable is handled automatically.
        /// This function is called just after the dataTable is built.
        /// </summary>
        /// <param name="dt">DataTable object to be "patched."</param>
        /// <param name="o">Optional parameters needed by derived objects to patch the DataTable.</param>
        public override void dt_Patch(DataTable dt, Object o)
        {
            // A schema-less table, such as the one returned without a connection, has none of
            // these columns, so indexing them would throw.
            if (dt.Columns.Count > 0)
            {
                dt.Columns["TemplateName"].MaxLength = 30;
                // 260 characters matches the classic Windows path length limit.
                dt.Columns["TemplateFile"].MaxLength = 260;
            }
        }

        /// <summary>
        /// DataTable Events:  This implements the DataTable ColumnChanged event.
        /// </summary>
        /// <param name="sender">Who send this event</param>
        /// <param name="e">Argument block for the event</param>
        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Skip the event raised by RejectChanges below, so a failed update does not re-enter
            // and save again.
            if (e.IsRejectChanging())
                return;

            // Detached rows are new and not yet stored; they are saved through the add path
            // instead.
            if (e.Row.RowState != DataRowState.Detached)
            {
                // If it's a read-only column, don't save back to DB, otherwise save back to database and accept the change in the dataTable.
                if (e.Column.ColumnName.StartsWith("~") || UpdateItem(e))
                    e.Row.AcceptChanges();
                else
                    e.Row.RejectChanges();
            }
        }

        /// <summary>
        /// DataTable Events:  This implements the DataTable RowDeleting event. 
        /// </summary>
        /// <param name="sender">Who send this event</param>
        /// <param name="e">Argument block for the event</param>
        public override void dt_RowDeleting(object sender, System.Data.DataRowChangeEventArgs e)
        {
            // The file is removed only after the database delete succeeds, so a failed delete
            // never leaves a row pointing at a missing file.
            if (e.Row.RowState != DataRowState.Detached)
            {
                // Actually remove the item from the database, and its template file along with it.
                if (DeleteItem(e.Row))
                {
                    string templateFile = e.Row["TemplateFile"] as string;
                    if (!string.IsNullOrEmpty(templateFile))
                    {
                        try
                        {
                            // A failure to delete the file is reported but does not undo the
                            // database delete, so an orphaned file may remain.
                            string templateFilePath = Path.Combine(userVars.Storage.GetJournalDocsPath(), templateFile + ".rtf");
                            File.Delete(templateFilePath);
                        }
                        catch (Exception ex)
                        {
                            ErrorHandler.Show("An error occurred while deleting the template file.", "Delete Failed", ex);
                        }
                    }
                }                
                else
                    ErrorHandler.Show(Resources.err_Database);
            }
        }

        /// <summary>
        /// Change a Row in the Datatable
        /// </summary>
        /// <param name="e">The change arguments.</param> 
        /// <returns>Returns true when the updating of the row was successful, false otherwise.</returns>
        public bool UpdateItem(DataColumnChangeEventArgs e)
        {
            // Only the template name is stored from the grid; other columns come from joins.
            if (e.Column.ColumnName != "TemplateName")
                return false;

            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    //make sure to update linked templates.
                    var strCommand = "SELECT TemplateName " +
                                     "FROM JournalTemplates " +
                                     "WHERE TemplateID = @templateID";
                    // The old name has to be read before the update, because journal actions refer
                    // to templates by name, not by ID.
                    var prevTemplateName = sql.ReadString(strCommand, new SqlParams("@templateID", e.Row["TemplateID"], SqlDbType.Int));

                    strCommand = "UPDATE JournalTemplates " +
                                 "SET TemplateName = @value " +
                                 "WHERE TemplateID = @templateID";
                    SqlParams parms = new SqlParams(new ZendeLiaSqlParam[]                            // parameters
                    { 
                        new ZendeLiaSqlParam("@value", e.ProposedValue, SqlDbType.VarChar, false), 
                        new ZendeLiaSqlParam("@templateID", e.Row["TemplateID"], SqlDbType.Int, false)});

                    if (sql.Execute(strCommand, parms))
                    {
                        // Renames every action that used the old name. If two templates share that
                        // name, actions of both are moved to the new one. The two updates are not
                        // in one transaction, so if this one fails the template stays renamed
                        // while actions keep the old name.
                        strCommand = @"UPDATE JournalActions " +
                                     "SET Template = @value " +
                                     "WHERE Template = @prevValue";
                        parms = new SqlParams(new ZendeLiaSqlParam[]      // parameters
                        { 
                            new ZendeLiaSqlParam("@value", e.ProposedValue, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@prevValue", prevTemplateName, SqlDbType.VarChar, false)});

                        if (!sql.Execute(strCommand, parms))
                        {
                            ZendeLiaMessageBox.Show(Resources.err_Database);
                            return false;
                        }
                    }
                    else
                    {
                        ZendeLiaMessageBox.Show(Resources.err_Database);
                        return false;
                    }
                }
                else
                {
                    return false;   // Can't do anything without an SQL connection.
                }
            }

            return true;            // Everything completed correctly. 
        }

        /// <summary>
        /// This function is called when the GridLayout has been initialized. At this point,
        /// the grid is fully setup to match the look of what it looked like when the
        /// user last closed the program.
        /// 
        /// This is a standard interface method for ZendeLiaControls, and should never be 
        /// called directly. Instead, it is called charactaristically when the grid.ZendeLia_InitializeLayout() 
        /// method is called.
        /// </summary>
        public override void grid_InitialLayout()
        {
            // The help keyword is the class name, e.g. "dataJournalTemplates.htm".
            if (((ZendeLiaGrid)grid).FindForm() is ZendeLiaForm)
                ((ZendeLiaForm)((ZendeLiaGrid)grid).FindForm()).help.SetHelpKeyword(grid, String.Format("{0}.htm", GetType().Name));

            // Overrides any ID given to the constructor, so the saved layout is always keyed by
            // "JournalTemplates".
            grid.ZendeLia_ID = dataJournalTemplates.Name;

            if (grid.Columns.Count > 0)
            {
                foreach (C1DisplayColumn dispCol in grid.Splits[0].DisplayColumns)
                {
                    switch (dispCol.DataColumn.DataField)
                    {
                        case "TemplateID":
                            dispCol.Locked = true;
                            break;

                        // The file name is generated and must never be edited by hand; the cell is
                        // drawn with a button instead.
                        case "TemplateFile":
                            dispCol.Locked = true;
                            dispCol.OwnerDraw = true;
                            dispCol.Button = true;
                            break;
                    }
                }

                grid.SetValues("Security", typeof(SecurityType));
                grid.SetColumnProperties();
                grid.AliasColumnHeaders();
                grid.LoadLayout();
            }
        }

        /// <summary>
        /// Handler the MultiEdit form events, to add a new or edit an existing row.
        /// </summary>
        /// <param name="sender">Called by can be anything, but usually should just be the grid.</param>
        /// <param name="e">Customer eventargs to inform the interior code who called this callback, and how they want it done.</param>
        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            if (sender is ZendeLiaGrid)
            {
                string templateDir = userVars.Storage.GetJournalDocsPath();

                if (e.Mode == ZendeLia.MultiEdit.Mode.addMode)
                {
                    // Response false tells the caller the dialog was handled here and its own
                    // MultiEdit form must not open.
                    e.Response = false;
                    using (frmAddJournalTemplate frm = new frmAddJournalTemplate())
                    {
                        if (FormEx.ShowDialog(frm, grid.FindForm()) == DialogResult.OK)
                        {
                            using (Sql sql = new Sql())
                            {
                                if ((sql != null) && (sql.ConnectionOpen))
                                {
                                    // The file is created before the insert; if the insert fails,
                                    // the empty .rtf is left behind with no row.
                                    string templateFileName = ZendeLiaFile.GetUniqueFileName(templateDir, ".rtf");

                                    // Create new .rtf document file.
                                    try
                                    {
                                        string tempPath = Path.Combine(templateDir, templateFileName + ".rtf");
                                        Directory.CreateDirectory(templateDir);
                                        // CreateText makes an empty file, and Close releases the
                                        // handle at once so the designer can open it later.
                                        File.CreateText(tempPath).Close();
                                    }
                                    catch (Exception ex)
                                    {
                                        ErrorHandler.Show("An error occurred while attempting to create the template.", "Cannot create the file.", ex);
                                        return;
                                    }

                                    string strCommand = "INSERT INTO JournalTemplates (FacDir, TemplateName, TemplateFile) " +
                                        "VALUES (@facDir, @templateName, @templateFile)";
                                    SqlParams parms = new SqlParams(new ZendeLiaSqlParam[]                            // parameters
                                    { 
                                        new ZendeLiaSqlParam("@facDir", frm.FacDir, SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@templateName", frm.TemplateName, SqlDbType.VarChar, false), 
                                        new ZendeLiaSqlParam("@templateFile", templateFileName, SqlDbType.VarChar, false)
                                    });

                                    if (sql.Execute(strCommand, parms))
                                    {
                                        grid.RefreshBegin();
                                    }
                                    else
                                    {
                                        ZendeLiaMessageBox.Show(grid.FindForm(), "Failed to create new document template.", "Cannot Create Document", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                                // Reached even when no connection could be opened; in that case
                                // nothing is created and nothing is reported.
                                return;
                            }
                        }
                    }
                }
                else if (e.Mode == ZendeLia.MultiEdit.Mode.addSimilarMode)
                {
                    e.Response = false;
                    // Add-similar is enabled only when exactly one row is selected; see the
                    // ToolStripItem branch below.
                    DataRowView dr = (DataRowView)grid.ZendeLia_SelectedRows[0];

                    // Create a new template as a copy of the selected one.
                    using (frmAddJournalTemplate frm = new frmAddJournalTemplate())
                    {
                        if (FormEx.ShowDialog(frm, grid.FindForm()) == DialogResult.OK)
                        {
                            using (Sql sql = new Sql())
                            {
                                if ((sql != null) && (sql.ConnectionOpen))
                                {
                                    string templateFileName = ZendeLiaFile.GetUniqueFileName(templateDir, ".rtf");

                                    // Create new .rtf document file.
                                    StreamWriter writer = null;
                                    try
                                    {
                                        string tempPath = Path.Combine(templateDir, templateFileName + ".rtf");
                                        Directory.CreateDirectory(templateDir);
                                        writer = File.CreateText(tempPath);
                                    }
                                    catch (Exception ex)
                                    {
                                        ErrorHandler.Show("An error occurred while attempting to create the template.", "Cannot create the file.", ex);
                                        return;
                                    }

                                    if (writer != null)
                                    {
                                        try
                                        {
                                            // If the source file is missing, the error returns
                                            // before the insert, leaving the new empty file
                                            // without a row.
                                            string existingTemplatePath = Path.Combine(templateDir, dr["TemplateFile"] + ".rtf");
                                            using (StreamReader reader = File.OpenText(existingTemplatePath))
                                            {
                                                string str = reader.ReadToEnd();
                                                // An empty source leaves the new file empty rather
                                                // than writing zero bytes.
                                                if (!string.IsNullOrEmpty(str))
                                                {
                                                    writer.Write(str);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            ErrorHandler.Show("An error occurred while attempting to write to the new template.", "Cannot write to the file.", ex);
                                            return;
                                        }
                                        finally
                                        {
                                            // Closed on every path, including the early return
                                            // above, so the new file is never left locked.
                                            writer.Close();
                                        }
                                    }

                                    // The copy gets its site and name from the dialog, not from
                                    // the copied row, so it can belong to another site.
                                    string strCommand = "INSERT INTO JournalTemplates (FacDir, TemplateName, TemplateFile) " +
                                        "VALUES (@facDir, @templateName, @templateFile)";
                                    SqlParams parms = new SqlParams(new ZendeLiaSqlParam[]                            // parameters
                                    { 
                                        new ZendeLiaSqlParam("@facDir", frm.FacDir, SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@templateName", frm.TemplateName, SqlDbType.VarChar, false), 
                                        new ZendeLiaSqlParam("@templateFile", templateFileName, SqlDbType.VarChar, false)
                                    });

                                    if (sql.Execute(strCommand, parms))
                                    {
                                        grid.RefreshBegin();
                                    }
                                    else
                                    {
                                        ZendeLiaMessageBox.Show(grid.FindForm(), "Failed to create new document template.", "Cannot Create Document", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                                return;
                            }
                        }
                    }
                }
                else if (e.Mode == ZendeLia.MultiEdit.Mode.editMode)
                {
                    e.Response = false;
                    DataRowView dr = (DataRowView)grid.ZendeLia_SelectedRows[0];
                    // A row whose file is missing is silently ignored in edit mode.
                    string curPath = Path.Combine(templateDir, dr["TemplateFile"] + ".rtf");
                    if (File.Exists(curPath))
                    {
                        string str = string.Empty;
                        // Read and written as ASCII; RTF normally escapes non-ASCII text, but any
                        // raw byte above 127 would be lost.
                        using (StreamReader reader = new StreamReader(curPath, Encoding.ASCII))
                        {
                            str = reader.ReadToEnd();
                        }

                        using (ListLabel ll = new ListLabel())
                        {
                            ll.Core.LlSetOptionString(LlOptionString.LicensingInfo, "YOUR_LICENSING_INFO");
                            ll.Core.LlSetOption(LlOption.NoNoTableCheck, 1);
                            ll.Core.LlSetOption(LlOption.SortVariables, 1);
                            ll.Core.LlSetOption(LlOption.AddVarsToFields, 1);
                            ll.Core.LlSetOption(LlOption.ConvertCRLF, 1);
                            ll.Core.LlSetOption(LlOption.Metric, 0);
                            ll.Core.LlSetOption(LlOption.Units, 2);
                            ll.Core.LlXSetParameter(LlExtensionType.Export, "", "Export.Mail.ShowDialog", "1");
                            ll.Core.LlSetOption(LlOption.ProjectBackup, 0);
                            ll.Core.LlSetOption(LlOption.ShowPredefVars, 0);

                            // Add the date and time variables.
                            Dictionary<string, string> variables = frmEventJournal.GetDesignerVariables();
                            // LlDefineVariableStart clears earlier definitions and is needed only
                            // when there is something to define.
                            if (variables.Count > 0)
                            {
                                ll.Core.LlDefineVariableStart();
                                foreach (KeyValuePair<string, string> v in variables)
                                {
                                    // Every designer variable is declared numeric, whatever its
                                    // value.
                                    ll.Core.LlDefineVariableExt(v.Key, v.Value, LlFieldType.Numeric);
                                }
                            }

                            IntPtr pRTF = ll.Core.LlRTFCreateObject();
                            ll.Core.LlRTFSetText(pRTF, str);
                            // A negative result means the designer was cancelled or failed; the
                            // file then stays unchanged.
                            if (ll.Core.LlRTFEditObject(pRTF, grid.FindForm() != null ? grid.FindForm().Handle : IntPtr.Zero, IntPtr.Zero, LlProject.List, true) >= 0)
                            {
                                string s = ll.Core.LlRTFGetText(pRTF, LlRTFTextMode.Rtf, LlRTFContentMode.Raw);
                                // Empty designer output is not written, so the existing template
                                // is never truncated.
                                if (!string.IsNullOrEmpty(s))
                                {
                                    using (StreamWriter sw = new StreamWriter(curPath, false, Encoding.ASCII))
                                    {
                                        sw.Write(s);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (sender is ToolStripItem)
            {
                // Get list of selected items.
                var selected = grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList();  // They move when they're deleted, so copy them before going any further...
                // Rights are checked against the Security column of every selected row, so a mixed
                // selection can disable the actions.
                bool isAddEditAllowed = dataUserSecurity.HasPermissionFromGrid(selected, SecurityType.AddEdit, SecuritySection.Pre_EventJournal);
                bool isDeleteAllowed = dataUserSecurity.HasPermissionFromGrid(selected, SecurityType.Delete, SecuritySection.Pre_EventJournal);

                grid.AttachedNavigator.NewItem.Enabled = isAddEditAllowed;
                grid.AttachedNavigator.EditItem.Enabled = isAddEditAllowed;
                grid.AttachedNavigator.DelItem.Enabled = isDeleteAllowed;

                if (grid.AttachedNavigator.NewItem.Enabled && grid.AttachedNavigator.NewItem.DropDownItems.ContainsKey("AddSimilar"))
                {
                    // Here Response decides whether the add-similar entry is shown as available:
                    // it needs add/edit rights and exactly one selected row.
                    e.Response = (isAddEditAllowed && (grid.ZendeLia_SelectedRows.Count == 1));
                }
            }
        }

        /// <summary>
        /// Callback for when an individual cell needs formatting.
        /// </summary>
        /// <param name="sender">Can be anything, typically the grid.</param>
        /// <param name="e">Customer eventargs to inform the interior code who called this callback, and how they want it done.</param>
        public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
        {
            C1TrueDBGrid grid = (sender as C1TrueDBGrid);
            if (grid != null)
            {
                C1DisplayColumn dispCol = grid.Splits[0].DisplayColumns[e.Col];

                // Checked per row, because rows from different sites carry different rights for
                // the user.
                bool isAddEditAllowed = dataUserSecurity.HasPermissionFromGrid(C1TrueDBGridEx.DataRow(grid, e.Row), SecurityType.AddEdit, SecuritySection.Pre_EventJournal);
                if (!isAddEditAllowed)
                {
                    e.RowLocked = true;
                    e.Locked = true;
                    e.TextLocked = true;
                }
            }
        }

        /// <summary>
        /// Callback for after updating a row, but before updating the Datatable. You can do
        /// data error checking here, and then write back an updated row to the
        /// grid.
        /// </summary>
        /// <param name="sender">Can be anything, but usually should just be the grid.</param>
        /// <param name="e">Customer eventargs to inform the interior code who called this callback, and how they want it done.</param>
        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {

            // Empty rows need no checks and are accepted as they are.
            if (e.MakeEmpty)
            {
                e.Success = true;
                return;
            }

            // assume failure...
            e.Success = false;

            // Check that required things are entered...
            if (string.IsNullOrEmpty(e.Row["TemplateName"] as string))
            {
                if (e.ShowError)
                    ZendeLiaMessageBox.Show(String.Format(Resources.err_InvalidItem, Text), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (string.IsNullOrEmpty(e.Row["TemplateFile"] as string))
            {
                if (e.ShowError)
                    ZendeLiaMessageBox.Show(String.Format(Resources.err_InvalidItem, Text), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Made it this far, we _are_ successful...
            // No need to save modifications, because it's only newly created
            // items that come through here, and they were already saved
            // when they were created in the database.
            e.Success = true;
        }

        public override void PickList_InitGrid()
        {
            if (grid.ZendeLia_AllowMultiSelect && !grid.ZendeLia_SingleSelectWithinMulti)
                dlgPickList.StatusText = "Add new or edit existing Template by selecting single or multiple entries.";
            else
                dlgPickList.StatusText = "Add new or edit existing Template by selecting a single entry.";

            base.PickList_InitGrid();
        }
    }
}
