/*
 * Backs the report list grid. GetList reads the reports the current user may see, then adds each
 * report's group and file details, taken from its stored XML source and from files beside the
 * running assembly. The column-change handlers check a new report name for duplicates within its
 * facility and then write it straight to the database; deleting a row also clears its group links.
 * The grid handlers set navigator buttons and per-row locks from the user's ReportSetup security
 * and duplicate selected reports. They raise CreateNewReport or EditReports so that subscribers
 * can open editors. Printing and file import both work from the grid's current selection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;
using C1.Win.C1TrueDBGrid;
using System.Xml;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Collections.Generic;

namespace ZendeLia
{
    public class dataReporting : dataBaseClass
    {
        /// <summary>
        /// Raised from the grid's add mode; the handler supplies the new-report workflow.
        /// </summary>
        public event EventHandler<EventArgs> CreateNewReport;
        /// <summary>
        /// Raised from edit mode, properties mode and a single-row double-click.
        /// </summary>
        public event EventHandler<EventArgs> EditReports;

        public const string Name = "Reporting";

        private string _baseName = Name;
        public override string BaseName
        {
            get
            {
                return _baseName;
            }
        }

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

        public override string TableName
        {
            get
            {
                return "Reports";
            }
        }

        public override string[] TableKey
        {
            get
            {
                return new string[] { "ReportID" };
            }
        }

        /// <summary>
        /// Unlike dataReportView, this constructor leaves AllowFacChange at true whatever facility
        /// is given.
        /// </summary>
        public dataReporting(string Facility)
        {
            FacName = Facility;
        }

        public override DataTable FetchRawData(object Argument)
        {
            return GetList(false);
        }

        public override DataTable GetSchema() { return GetList(true); }
        /// <summary>
        /// Gets a list of dataReports
        /// </summary>
        public DataTable GetList(bool SchemaOnly)
        {
            DataTable dt = null;
            string Stmt = null;
            
            using (Sql CommandObj = new Sql())
            {
                if (CommandObj != null && CommandObj.ConnectionOpen)
                {
                    // The user's ReportSetup level for each report's facility is returned as the
                    // Security column. The WHERE clause, with @security set to 0, keeps only
                    // reports whose level is above zero.
                    Stmt = "SELECT ReportID, FacName, ReportName, ReportType, Description, ReportSetup AS \"Security\" FROM Reports " +
                        "INNER JOIN Facility ON Facility.Directory = Reports.FacDir " +
                        "INNER JOIN UserSecurity ON UserSecurity.UserName = @userName " +
                            "AND UserSecurity.FacDir = Reports.FacDir " + 
                        "WHERE UserSecurity.ReportSetup > @security";
                    SqlParams Parameters = new SqlParams(new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar),
                                                         new ZendeLiaSqlParam("@security", (int)0, SqlDbType.Int));

                    // With no facility name, reports from every facility the user may see are
                    // listed.
                    if (!string.IsNullOrEmpty(FacName))
                    {
                        Stmt += " AND FacName = @facName";
                        Parameters.Add("@facName", FacName, SqlDbType.VarChar);
                    }

                    dt = CommandObj.ReadDataTable(Stmt, Parameters, SchemaOnly);
                    // ReportGroup is added after the read, so it is present in schema-only tables
                    // too, and it stays empty there.
                    dt.Columns.Add(new DataColumn("ReportGroup", typeof(string)) { MaxLength = 50 });

                    if (!SchemaOnly)
                    {
                        // Each report costs one extra query. With one group, its name is shown.
                        // With two or more, the shared multiple-groups text is shown instead,
                        // which grid_FetchCellProperties later italicises. With none, the cell
                        // stays empty.
                        foreach (DataRow row in dt.Rows)
                        {
                            //get report group
                            Stmt = "SELECT GroupName FROM ReportGroups " +
                            "INNER JOIN ReportGroupLinks ON ReportGroupLinks.GroupID = ReportGroups.GroupID " +
                            "INNER JOIN Reports ON Reports.ReportID = ReportGroupLinks.ReportID " +
                            "WHERE Reports.ReportID = @reportID";
                            DataTable Group = CommandObj.ReadDataTable(Stmt, new SqlParams("@reportID", row["ReportID"], SqlDbType.Int));
                            if(Group.Rows.Count == 1)
                                row["ReportGroup"] = Group.Rows[0]["GroupName"];
                            else if(Group.Rows.Count > 1)
                                row["ReportGroup"] = Resources.grd_Default_Multiple;
                        }
                    }

                    // ReportID becomes the primary key so that Merge in the duplicate and import
                    // paths matches existing rows instead of appending copies.
                    dt.PrimaryKey = new DataColumn[] { dt.Columns[TableKey[0]] };

                //add the frl file info columns and get the file info for each one
                dt.Columns.Add(new DataColumn("ReleaseNumber", typeof(string)) { MaxLength = 20 });
                // These file-info columns are added in schema-only mode too, so the schema matches
                // the full list. The loop below then has no rows to fill.
                dt.Columns.Add(new DataColumn("Editor", typeof(string)) { MaxLength = 50 });
                dt.Columns.Add(new DataColumn("EditorLastModified", typeof(string)) { MaxLength = 30 });
                dt.Columns.Add(new DataColumn("Template", typeof(string)) { MaxLength = 50 });
                dt.Columns.Add(new DataColumn("TemplateLastModified", typeof(string)) { MaxLength = 50 });

                foreach (DataRow row in dt.Rows)
                {
                    //query the other data in the reports table for useful info
                    Stmt = "SELECT ReportSource FROM Reports WHERE ReportID = @reportID";

                    //Read the frl report source XML from the database
                    object Source = CommandObj.DeserializeObject(Stmt, new SqlParams("@reportID", row["ReportID"], SqlDbType.Int));
                    // A report whose stored source does not come back as a string keeps all five
                    // file-info columns empty.
                    if(Source is string)
                    {
                        try
                        {
                            //now search the XML for the frl properties we need
                            XmlDocument frlDoc = new XmlDocument();
                            frlDoc.LoadXml(Source as string);

                            XmlNode Properties = frlDoc.SelectSingleNode("CyvaRix/Properties");
                            // If the XML has no CyvaRix/Properties node this throws, and the
                            // catch below reports it for this row only, so the remaining rows
                            // still load.
                            foreach(XmlNode node in Properties.ChildNodes)
                            {
                                // Child nodes with other names are ignored. If a name appears
                                // twice, the later node overwrites the earlier values.
                                switch(node.Name)
                                {
                                    case "ReleaseNumber":
                                        row["ReleaseNumber"] = node.InnerText;
                                        break;
                                    case "Editor":
                                        row["Editor"] = node.InnerText;

                                        //Here we need to get the frl file's last LastModified value
                                        string frlFilename = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                                                                             "rpt_dll", row["Editor"] as string);
                                        // The editor file is looked up in the rpt_dll folder
                                        // beside the running assembly. FileInfo does not throw
                                        // when that file is missing; LastWriteTime then gives a
                                        // fixed placeholder time, which is stored as text.
                                        FileInfo frlFileInfo = new FileInfo(frlFilename);
                                        row["EditorLastModified"] = frlFileInfo.LastWriteTime.ToString();
                                        break;
                                    case "Template":
                                        row["Template"] = node.InnerText;

                                        //Here I need to get the template file's LastModified value, which is in the template's header,
                                        //directly from the file.
                                        //First check to see if the file exists
                                        string tmpltFilename = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                                                                             "lst", row["Template"] as string);
                                        // A missing template file leaves TemplateLastModified
                                        // empty and does not raise an error.
                                        if (File.Exists(tmpltFilename))
                                        {
                                            using (StreamReader reader = new StreamReader(tmpltFilename))
                                            {
                                                while (!reader.EndOfStream)
                                                {
                                                    string tmpltLne = reader.ReadLine();
                                                    // Only the first line that starts with a space
                                                    // followed by LastModified= is used. Its text after
                                                    // the first '=' is kept with commas removed; for
                                                    // example, " LastModified=1,234" gives "1234".
                                                    if (!string.IsNullOrEmpty(tmpltLne) && tmpltLne.StartsWith(" LastModified="))
                                                    {
                                                        row["TemplateLastModified"] = tmpltLne.Substring(tmpltLne.IndexOf('=') + 1).Replace(",", "");
                                                        break;
                                                    }
                                                }
                                            }

                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        catch(Exception ex)
                        {
                            // The error is both shown to the user and written to the log. The loop
                            // then moves on to the next report.
                            ErrorHandler.Show("Failed to read XML report data for '" + row["ReportName"]?.ToString() + "' from database.", "XML Read Failure", ex);
                            ErrorHandler.WriteError(string.Format("Failed to read XML report data for '" + row["ReportName"]?.ToString() + "' from database: {0}", ex.Message));
                        }
                    }
                }
            }
        }
            return dt;
        }

        #region " Event Handlers "
        public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {

            using (Sql CommandObj = new Sql())
            {
                if (CommandObj != null && CommandObj.ConnectionOpen)
                {
                    if (e.Column.Caption == "ReportName")
                    {
                        // The duplicate check is limited to the edited row's facility directory,
                        // so the same name may exist in other facilities.
                        string Stmt = "SELECT COUNT(*) FROM Reports WHERE ReportName = @reportName AND FacDir = @facDir";
                        SqlParams Parameters = new SqlParams(new ZendeLiaSqlParam("@reportName", e.ProposedValue, SqlDbType.VarChar),
                                                             new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(e.Row["FacName"].ToString(), CommandObj), SqlDbType.VarChar));
                        if (CommandObj.ReadInt(Stmt, Parameters) > 0)
                        {
                            ZendeLiaMessageBox.Show(string.Format("Facility '{0}' already includes a report with the name '{1}'.", e.Row["FacName"], e.ProposedValue),
                                    "Report Already Exists", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Rejecting here keeps the old name, and dt_ColumnChanged then never
                            // runs for this edit.
                            e.RejectChanging();
                        }
                    }
                }
            }
        }

        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {

            using (Sql CommandObj = new Sql())
            {
                if (CommandObj != null && CommandObj.ConnectionOpen)
                {
                    if (e.Column.Caption == "ReportName")
                    {
                        // The rename is saved at once rather than waiting for a later grid save.
                        string Stmt = "UPDATE Reports SET ReportName = @reportName WHERE ReportID = @reportID";
                        SqlParams Params = new SqlParams(new ZendeLiaSqlParam("@reportName", e.ProposedValue),new ZendeLiaSqlParam("@reportID", e.Row["ReportID"], SqlDbType.Int));
                        if (!CommandObj.Execute(Stmt,Params))
                        {
                            e.RejectChanging();
                            return;
                        }

                        // Accepting the row marks it unchanged, so the rename already written here
                        // is not left pending as a modification.
                        e.Row.AcceptChanges();
                    }
                }
            }
        }
        #endregion
        #region " Grid Events "
        public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            
            string Stmt;
            
            // Detached rows are skipped because they belong to no table.
            if (e.Row.RowState != DataRowState.Detached)
            {
                using (Sql CommandObj = new Sql())
                {
                    if (CommandObj != null && CommandObj.ConnectionOpen)
                    {
                        // Group links are removed only after the report itself has been deleted
                        // successfully.
                        if (DeleteItem(e.Row))
                        {
                            //delete from ReportGroups
                            Stmt = "DELETE FROM ReportGroupLinks WHERE ReportID = @reportID";
                            CommandObj.Execute(Stmt, new SqlParams("@reportID", e.Row["ReportID"], SqlDbType.Int));
                        }
                    }
                }
            }
        }

        public override void grid_InitialLayout()
        {
            if (grid.FindForm() is ZendeLiaForm)
            {
                ((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, string.Format("{0}.htm", GetType().Name));
            }

            grid.ZendeLia_ID = Name;

            // Every column is locked. FacName and ReportGroup are also owner-drawn;
            // grid_FetchCellProperties gives them a button and italic text.
            foreach (C1DisplayColumn Col in grid.Splits[0].DisplayColumns)
            {
                switch (Col.DataColumn.DataField)
                {
                    case "FacName":
                    case "ReportGroup":
                        Col.Locked = true;
                        Col.OwnerDraw = true;
                        break;
                    default:
                        Col.Locked = true;
                        break;
                }
            }

            grid.SpringMode = false;
            // The Security column's numeric ReportSetup level is shown through the SecurityType
            // values.
            grid.SetValues("Security", typeof(SecurityType));
            grid.SetColumnProperties();
            grid.AliasColumnHeaders();
            grid.LoadLayout();
        }

        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            if (sender is ZendeLiaGrid)
            {
                switch (e.Mode)
                {
                    case MultiEdit.Mode.addMode:
                        CreateNewReport?.Invoke(this, new EventArgs());
                        break;

                    case MultiEdit.Mode.addSimilarMode:
                        // Duplication copies each selected report through its editor's report
                        // class. The copies are merged into the bound table and selected in place
                        // of the originals; for example, three selected rows give a three-slot
                        // newReportIDs array.
                        string message = string.Format("This will create copies of the {0} selected report(s). Do you want to continue?", grid.ZendeLia_SelectedRows.Count);
                        if (ZendeLiaMessageBox.Show(grid.FindForm(), message, "Duplicate Reports", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            int[] newReportIDs = new int[grid.ZendeLia_SelectedRows.Count];
                            // Clone copies only the schema, so the new rows collected here come
                            // out with the same columns as the bound table.
                            DataTable dt = ((DataTable)grid.ZendeLia_SelectedBindingSource.DataSource).Clone();
                            for (int index = 0; index < grid.ZendeLia_SelectedRows.Count; index++)
                            {
                                DataRow dr = dt.NewRow();

                                //get the old report ID
                                int oldId = (int)((DataRowView)grid.ZendeLia_SelectedRows[index])["ReportID"];

                                //use the editor as a report instance
                                baseReport Rpt = baseReport.GetReportInstance(((DataRowView)grid.ZendeLia_SelectedRows[index])["Editor"] as string);
                                // When no editor instance can be made, no row is added and its slot
                                // in newReportIDs stays 0.
                                if(Rpt != null)
                                {
                                    //set the datarow properties to the old values
                                    Rpt.Init(oldId);

                                    //capture the old report source so that we can set it on the new one
                                    XmlDocument repSource = Rpt.ReportSource;

                                    //initialise a new report with a new report ID and all the old properties
                                    Rpt.Init(int.MinValue);
                                    // The source read under the old ID is put onto the report
                                    // initialised with int.MinValue and saved, so the copy keeps
                                    // the original's content under the ID that Rpt.ReportID then
                                    // reports.
                                    Rpt.ReportSource = repSource;
                                    Rpt.SaveReportSource();

                                    dr["ReportID"] = Rpt.ReportID;
                                    dr["FacName"] = Rpt.AssignedFacility;
                                    dr["ReportName"] = Rpt.ReportName;
                                    dr["ReportType"] = Rpt.ReportType;
                                    dr["Description"] = Rpt.ReportDesc;
                                    // Security and the file timestamps are taken from the selected
                                    // grid row rather than from the report object.
                                    dr["Security"] = ((DataRowView)grid.ZendeLia_SelectedRows[index])["Security"];

                                    dr["Editor"] = Rpt.ReportEditor;
                                    dr["EditorLastModified"] = ((DataRowView)grid.ZendeLia_SelectedRows[index])["EditorLastModified"] as string; 
                                    dr["ReleaseNumber"] = Rpt.ReleaseNum;
                                    dr["Template"] = ((DataRowView)grid.ZendeLia_SelectedRows[index])["Template"] as string;
                                    dr["TemplateLastModified"] = ((DataRowView)grid.ZendeLia_SelectedRows[index])["TemplateLastModified"] as string;

                                    newReportIDs[index] = Rpt.ReportID;
                                    dt.Rows.Add(dr);
                                }
                            }
                            ((DataTable)grid.ZendeLia_SelectedBindingSource.DataSource).Merge(dt);

                            grid.SelectedRows.Clear();
                            foreach(int newID in newReportIDs)
                            {
                                // Rows are found by ReportID after the merge, so the selection
                                // follows the new copies.
                                int ndx = grid.ZendeLia_BindingSource.Find("ReportID", newID);
                                grid.SelectedRows.Add(ndx);
                            }

                            // Marks the grid as changed after the copies have been added.
                            grid.ZendeLia_Dirty = true;
                        }
                        break;

                    // Edit and properties modes behave the same: they raise EditReports, and the
                    // grid then begins a refresh.
                    case MultiEdit.Mode.editMode:
                        EditReports?.Invoke(this, new EventArgs());
                        grid.RefreshBegin();
                        break;
                        
                    case MultiEdit.Mode.propertiesMode:
                        EditReports?.Invoke(this, new EventArgs());
                        grid.RefreshBegin();
                        break;
                }

                // Setting Response to false in every grid mode tells the caller that this method
                // has already handled the action itself.
                e.Response = false;
            }
            else if (sender is ToolStripItem && grid.AttachedNavigator.NewItem != null)
            {
                // Adding depends only on the user's overall ReportSetup level. Editing and
                // deleting are checked against the selected rows and are always off inside a pick
                // list.
                bool allowAdd = (dataUserSecurity.GetSecurityType(SecuritySection.ReportSetup) >= SecurityType.AddEdit);
                bool allowEdit = (!(grid.FindForm() is frmPickList) &&
                    dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.AddEdit, SecuritySection.ReportSetup));
                bool allowDel = (!(grid.FindForm() is frmPickList) &&
                    dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.Delete, SecuritySection.ReportSetup));

                grid.AttachedNavigator.NewItem.Text = "Add New Report";
                if (grid.AttachedNavigator.NewItem.DropDownItems.ContainsKey("AddNew"))
                    grid.AttachedNavigator.NewItem.DropDownItems["AddNew"].Text = "Add New Report";
                if (grid.AttachedNavigator.NewItem.DropDownItems.ContainsKey("AddSimilar"))
                    grid.AttachedNavigator.NewItem.DropDownItems["AddSimilar"].Text = "Duplicate Report";
                // The import button is added only once, found by its name. Its Enabled value set
                // here is overwritten just below with allowAdd on every call.
                if(!grid.AttachedNavigator.NewItem.DropDownItems.ContainsKey("btnImportFromFile"))
                {
                    ToolStripButton btnFromFile = new ToolStripButton();
                    btnFromFile.Name = "btnImportFromFile";
                    btnFromFile.Text = "Import From File";
                    btnFromFile.Click += btnImportFromFile_Click;
                    btnFromFile.Enabled = allowEdit;
                    grid.AttachedNavigator.NewItem.DropDownItems.Add(btnFromFile);
                }

                grid.AttachedNavigator.NewItem.Enabled = allowAdd;
                grid.AttachedNavigator.NewItem.DropDownItems["btnImportFromFile"].Enabled = allowAdd;

                if (grid.AttachedNavigator.Print != null)
                {
                    grid.AttachedNavigator.Print.Text = "Print Selected Reports";
                    grid.AttachedNavigator.Print.DropDownItems["PrintGrid"].Text = "Print Selected Reports";
                    // Each handler is removed before the class's own is added, so running this
                    // method many times leaves exactly one Print_ButtonClick subscription and none
                    // of the grid's default print handlers.
                    grid.AttachedNavigator.Print.DropDownItems["PrintGrid"].Click -= grid.Print_Click;
                    grid.AttachedNavigator.Print.DropDownItems["PrintGrid"].Click -= Print_ButtonClick;
                    grid.AttachedNavigator.Print.DropDownItems["PrintGrid"].Click += Print_ButtonClick;
                    // Printing is enabled only while at least one report is selected.
                    grid.AttachedNavigator.Print.Enabled = (grid.ZendeLia_SelectedRows.Count > 0);

                    grid.AttachedNavigator.Print.ButtonClick -= grid.AttachedNavigator.Print_ButtonClick;
                    grid.AttachedNavigator.Print.ButtonClick -= Print_ButtonClick;
                    grid.AttachedNavigator.Print.ButtonClick += Print_ButtonClick;
                    
                    //btnPrintGrid 
                    if (!grid.AttachedNavigator.Print.DropDownItems.ContainsKey("btnPrintGrid"))
                    {
                        ToolStripMenuItem printButton = new ToolStripMenuItem();
                        printButton.Name = "btnPrintGrid";
                        printButton.Text = "Print Report Grid";
                        printButton.Click += grid.Print_Click;
                        // Printing the grid itself is moved to a separate menu item at index 1,
                        // since the main print button now produces the selected reports.
                        grid.AttachedNavigator.Print.DropDownItems.Insert(1, printButton);
                    }
                }

                grid.AttachedNavigator.EditItem.Enabled = allowEdit;
                grid.AttachedNavigator.DelItem.Enabled = allowDel;

                // Inside a pick list, the grid cannot add, edit or remove rows.
                grid.ZendeLia_AllowAddRows = !(grid.FindForm() is frmPickList);
                grid.ZendeLia_AllowEditRows = !(grid.FindForm() is frmPickList);
                grid.ZendeLia_AllowRemoveRows = !(grid.FindForm() is frmPickList);

                // The response reports whether the current selection may be edited.
                e.Response = allowEdit;
            }
        }

        public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
        {
            C1.Win.C1TrueDBGrid.C1TrueDBGrid g = (C1.Win.C1TrueDBGrid.C1TrueDBGrid)sender;
            C1DisplayColumn Col = g.Splits[0].DisplayColumns[e.Col];

            // Rows the user may not edit are locked, made unselectable and shown with fixed text.
            if (!dataUserSecurity.HasPermissionFromGrid(g.DataRow(e.Row), SecurityType.AddEdit, SecuritySection.ReportSetup))
            {
                e.RowLocked = true;
                e.RowUnselectable = true;
                e.TextLocked = true;
            }

            switch (Col.DataColumn.DataField)
            {
                case "FacName":
                    e.IncludeButton = true;
                    break;
                case "ReportGroup":
                    // Italics mark a ReportGroup cell that shows the multiple-groups text set in
                    // GetList.
                    e.Italicized = grid.Splits[0].DisplayColumns[e.Col].DataColumn.CellText(e.Row).Equals(Resources.grd_Default_Multiple);
                    break;
            }
        }

        public override void grid_ZendeLia_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click opens the editor only when exactly one report is selected.
            if (grid.ZendeLia_SelectedRows.Count == 1)
            {
                EditReports?.Invoke(this, new EventArgs());
            }
        }
        #endregion


        public override void PickList_InitGrid()
        {
            dlgPickList.c1TrueDBGrid1.Text = "Report List";

            dlgPickList.StatusText = "Select single or multiple reports to add to the report set.";

            // Facilities where the user's ReportSetup level is 0 are removed from the facility
            // combo box, when the navigator has one.
            if (grid.AttachedNavigator.Items.ContainsKey("cbFacName"))
            {
                using (Sql CommandObj = new Sql())
                {
                    if (CommandObj != null && CommandObj.ConnectionOpen)
                    {
                        string strSQL = "SELECT FacName FROM Facility";
                        DataTable dtFacs = CommandObj.ReadDataTable(strSQL);

                        foreach (DataRow row in dtFacs.Rows)
                        {
                            if ((int)dataUserSecurity.GetSecurityType(row["FacName"] as string, SecuritySection.ReportSetup) == 0)
                                ((ToolStripComboBox)grid.AttachedNavigator.Items["cbFacName"]).Items.Remove(row["FacName"]);
                        }
                    }
                }
            }
        }

        private void Print_ButtonClick(object sender, EventArgs e)
        {
            // ReportIDs are collected in selection order and passed to the report production
            // dialog. The dialog is shown modally and disposed afterwards.
            int[] rptIDs = new int[grid.ZendeLia_SelectedRows.Count];
            for (int x = 0; x < grid.ZendeLia_SelectedRows.Count; x++)
            {
                rptIDs[x] = (int)((DataRowView)grid.ZendeLia_SelectedRows[x])["ReportID"];
            }

            using (frmProduceReports Dlg = new frmProduceReports(rptIDs))
            {
                FormEx.ShowDialog(Dlg, null, null);
            }
        }

        private void btnImportFromFile_Click(object sender, EventArgs e)
        {
            //Open a dialog to allow the user to import a report from file
            using (frmImportReport dlg = new frmImportReport(FacName))
            {
                if(dlg.ShowDialog() == DialogResult.OK)
                {
                    //get the reporting DataTable from the data class
                    DataTable rpts = ((dataReporting)grid.DataClass).FetchRawData(null);

                    //Merge the new report to the grid's data source
                    ((DataTable)grid.ZendeLia_SelectedBindingSource.DataSource).Merge(rpts);

                    //update the selection in the report grid
                    List<int> ndxs = new List<int>();
                    for(int x = 0; x < dlg.ReportsCreated.Count; x++)
                    {
                        int ndx = grid.ZendeLia_BindingSource.Find("ReportID", dlg.ReportsCreated[x]);
                        // Created IDs that are missing from the grid are skipped. The current row
                        // is set only when the first created report is found; all found rows are
                        // then selected together.
                        if(ndx >= 0)
                        {
                            ndxs.Add(ndx);
                            if (x == 0)
                                grid.SetCurrent("ReportID", dlg.ReportsCreated[x]);
                        }
                    }
                    grid.SelectMultiple(ndxs.ToArray());
                }
            }
        }
    }
}
