/*
 * Lets the user browse a facility's formulas in a grid, edit the selected formula's text, attach
 * it to location:parameter (LP) pairs, and test-evaluate it. Load wraps the grid in a dataFormula,
 * swaps in this form's SelectionEdit and SelectionChanged handlers, restores test settings from a
 * per-user registry key, and binds txtAssignedTo and txtFormula to the grid's selected binding
 * source. Each single-row selection refetches the LP rows tied to that formula into dataLPTable.
 * That table seeds the association pick list, and an OK close of the pick list writes it back to
 * the LP table. Edits to the formula, date and test values restart a one-second timer whose tick
 * runs RefreshTestResult, so evaluation happens once after input pauses. Closing saves the test
 * settings, font size, layouts and splitter position.
 */
using DevExpress.Utils;
using ZendeLia.SharedResources.Properties;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class frmFormulaList : ZendeLiaForm
    {
        /// <summary>
        /// First line of tsStatus1; grid_FormulaSelectionChanged rebuilds the status as this text,
        /// a newline, then the grid's count item.
        /// </summary>
        private readonly string _infoText = "Add new or edit existing Formula by selecting single or multiple entries.";   

        /// <summary>
        /// Set by the constructor and replaced at closing by the data class's facility when
        /// facility change is allowed, so a caller reading FacName after the form closes gets the
        /// last facility chosen in the grid.
        /// </summary>
        private string _FacName;
        public string FacName
        {
            get { return this._FacName; }
        }

        public string AssignedTo;
        /// <summary>
        /// Set once Function Help has been opened; FormClosing checks it and makes one more
        /// Help.ShowHelp call before saving.
        /// </summary>
        private bool bHelpShown;
        /// <summary>
        /// LP rows associated with the currently selected formula. Selection changes replace it,
        /// multi-selection empties it, d_OnPickListInit copies it into the pick list grid, and
        /// AssignedTo_FormClosing reloads it from that grid and writes it to the database.
        /// </summary>
        private DataTable dataLPTable;
        /// <summary>
        /// Caret start captured in txtFormula_Leave; clicking the "..." button moves focus away, so
        /// txtFormula's live selection cannot be read in the click handler.
        /// </summary>
        private int SelectPosition;
        /// <summary>
        /// Length of the selection captured with SelectPosition; btnLocationParameter_Click
        /// replaces exactly this many characters, and 0 means a plain insert.
        /// </summary>
        private int SelectLength;

        /// <summary>
        /// FacilityName becomes FacName, which every dataLP lookup, the dialogs and Verify depend
        /// on.
        /// </summary>
        public frmFormulaList(string FacilityName)
        {
            InitializeComponent();

            // Center on the parent/owner form if there is one
            StartPosition = (Parent != null || Owner != null) ? FormStartPosition.CenterParent : FormStartPosition.WindowsDefaultLocation;

            // This Name is the key passed to LoadLayout and SaveLayout, so renaming it orphans
            // layouts saved under the old key.
            Name = Resources.dataFormula_Text + "_List";
            // Gives the field a table before Load replaces it with the LP schema, so code that
            // clears its rows never sees null.
            dataLPTable = new DataTable();

            // Save Facility Name
            _FacName = FacilityName;

            // Update Button images
            btnZoomOut.Image = ZendeLiaImaging.GetOffice2013Image16("ZoomOut");
            btnZoomIn.Image = ZendeLiaImaging.GetOffice2013Image16("ZoomIn");
            // MouseWheel is wired here rather than with the other txtFormula events; the handler
            // only acts while Ctrl is held.
            txtFormula.MouseWheel += txtFormula_MouseWheel;

            // Populate Functions ComboBox
            foreach (string function in dataFormula.FunctionArray)
            {
                // cmbFunctionsList_SelectionChangeCommitted cuts each of these entries at its
                // first ';' before inserting it into the formula.
                cmbFunctionsList.Items.Add(function);
            }
        }

        private void frmFormulaList_Load(object sender, EventArgs e)
        {
            // The window icon is built at load time from a 16-pixel image named "summary".
            Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("summary"));

            // Registers the help topic for this form on the help provider.
            help.SetHelpKeyword(this, "Formula_List.htm");

            // Call constructor of the class
            dataFormula d = new dataFormula(FacName, gridFormulaList, Resources.dataFormulaList_Text)
            {
                AllowFacChange = true
            };

            // Need to call this for adding the new menu item
            d.grid.SelectionEdit -= d.grid.Grid_SelectionEdit;
            // The grid's own Grid_SelectionEdit is detached before this handler is added, so add,
            // add-similar and edit requests open frmFormula instead of the grid's default editing.
            d.grid.SelectionEdit += grid_FormulaSelectionEdit;
            // Keeps the LP summary, the status bar and the enabled state of the lower panel in
            // step with the grid selection.
            d.grid.SelectionChanged += grid_FormulaSelectionChanged;

            // Pre-Load the next selectlist?
            dataLP dLP = new dataLP(FacName, dataLocation.LocType.All);
            // Starts dataLPTable with the LP column schema and no rows; rows arrive only when a
            // single formula is selected.
            dataLPTable = dLP.GetSchema();
            // Patches the empty table with the dataLP's own argument before any rows are loaded.
            dLP.dt_Patch(dataLPTable, dLP.Argument);

            // Show the ID in the Status Bar
            tsStatus1.Text = d.grid.ZendeLia_ID;

            // Show italics if there is more than one LP
            if (txtAssignedTo.Text == Resources.grd_Default_Multiple)
            {
                // Italics mark the "multiple" placeholder, so the user can tell it apart from a
                // real Loc:Par value.
                txtAssignedTo.Font = new Font(txtAssignedTo.Font, FontStyle.Italic);
            }

            // Uncheck Test Radio Button
            rdoDataFromTestValues.Checked = false;

            // Populate user's saved default Date and LP
            using (Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\ZendeLiaSoftware\\" + ZendeLiaLicense.AppSplit("Operator10") + "\\MRU_"))
            {
                // CreateSubKey opens the key or creates it. Each value is read with "as string",
                // so a missing or non-string value yields null and leaves its box empty.
                if (regKey != null)
                {
                    txtDate.Text = regKey.GetValue("FormulaTest_Date") as string;
                    txtDefaultLP.Text = regKey.GetValue("FormulaTest_LP") as string;

                    // Saved choice of the Test radio button
                    object radio = regKey.GetValue("FormulaTest_Radio");
                    int radioValue;
                    // FormClosing stores the radio choice as "1" or "0"; anything that does not
                    // parse leaves the test radio unchecked as set just above.
                    if (radio != null && int.TryParse(radio.ToString(), out radioValue))
                    {
                        rdoDataFromTestValues.Checked = radioValue != 0;
                    }

                    // Saved values for Test LP values
                    txtFirstValue.Text = regKey.GetValue("TestLP1") as string;
                    txtSecondValue.Text = regKey.GetValue("TestLP2") as string;
                    txtThirdValue.Text = regKey.GetValue("TestLP3") as string;
                    txtFourthValue.Text = regKey.GetValue("TestLP4") as string;

                    float size;
                    // Saved font size is accepted only within 8 to 26 points, the same bounds the
                    // zoom buttons keep; a stored "30" is ignored and the default font stays.
                    if (float.TryParse(regKey.GetValue("Formula_FontSize") as string, out size) && size >= 8 && size <= 26)
                    {
                        txtFormula.Font = new Font(txtFormula.Font.FontFamily, size);
                    }
                }
            }

            // Advanced Databinding
            txtAssignedTo.DataBindings.Add("Text", gridFormulaList.ZendeLia_SelectedBindingSource, "AssocLP");
            // Binding to the selected binding source makes txtFormula show and edit the
            // FormulaText column of the selected row; txtAssignedTo shows AssocLP until the
            // selection handler overwrites it.
            txtFormula.DataBindings.Add("Text", gridFormulaList.ZendeLia_SelectedBindingSource, "FormulaText");

            // The database radio is always the inverse of the test radio restored from the
            // registry.
            rdoDataFromDatabase.Checked = !rdoDataFromTestValues.Checked;

            // Trigger LP_Change event in order to evaluate the test formula
            txtFirstValue.TextChanged += txtLP_TextChanged;
            // These handlers are attached only after the saved values were assigned above, so
            // loading does not write them back to the registry or start the timer.
            txtSecondValue.TextChanged += txtLP_TextChanged;
            txtThirdValue.TextChanged += txtLP_TextChanged;
            txtFourthValue.TextChanged += txtLP_TextChanged;

            // Passes the facility name to the grid's attached navigator.
            gridFormulaList.AttachedNavigator.AddFacName(FacName);

            // Makes an initial grid selection once the data class, bindings and event handlers are
            // all in place.
            gridFormulaList.SelectInitialRow();

            // Verify Buttons
            Verify();
        }

        /// <summary>
        /// Layouts are restored in Shown, after Load has built the data class and the grid's
        /// columns.
        /// </summary>
        private void frmFormulaList_Shown(object sender, EventArgs e)
        {
            LoadLayout(Name);
            SplitContainerEx.LoadPosition(splitContainer1);
            gridFormulaList.LoadLayout();
        }

        private void frmFormulaList_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bHelpShown)
            {
#pragma warning disable CS0618 // Type or member is obsolete
                // The help viewer is called once more on close only if it was opened during this
                // session.
                Help.ShowHelp(null, help.HelpNamespace, (HelpNavigator)18);
#pragma warning restore CS0618 // Type or member is obsolete
            }

            // Moving focus to a label fires Leave on whichever text box had it, so txtDate is
            // normalised and the formula caret is captured before values are saved.
            lblAssignedTo.Focus();

            using (Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\ZendeLiaSoftware\\" + ZendeLiaLicense.AppSplit("Operator10") + "\\MRU_"))
            {
                if (regKey != null)
                {
                    // These values are the ones Load reads back on the next open.
                    RegistryKeyEx.SetOrDeleteValue(regKey, "FormulaTest_Date", txtDate.Text);
                    RegistryKeyEx.SetOrDeleteValue(regKey, "FormulaTest_LP", txtDefaultLP.Text);
                    RegistryKeyEx.SetOrDeleteValue(regKey, "FormulaTest_Radio", rdoDataFromTestValues.Checked ? "1" : "0");

                    // Stored as a string; Load parses it with float.TryParse and applies it only
                    // within 8 to 26 points.
                    RegistryKeyEx.SetOrDeleteValue(regKey, "Formula_FontSize", txtFormula.Font.SizeInPoints.ToString());
                }
            }
            // When facility change is allowed, the facility chosen in the grid is adopted and
            // stored in user settings for the next session.
            if (gridFormulaList.DataClass.AllowFacChange)
            {
                _FacName = gridFormulaList.DataClass.FacName;
                dataUserInfo.SetItemData(dataUserInfo.Category.System, "FacName", FacName);
            }
            
            SaveLayout(Name);
            SplitContainerEx.SavePosition(splitContainer1);

            gridFormulaList.SaveLayout();

            // Every close reports OK to the caller, however the form was closed.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Opens the LP association pick list for the first selected formula. d_OnPickListInit
        /// seeds that list from dataLPTable and hooks its save logic, and the formula name is shown
        /// as extra caption text.
        /// </summary>
        private void btnAssignedTo_Click(object sender, EventArgs e)
        {
            // Show Pick List Form
            dataLP dLP = new dataLP(FacName, dataLocation.LocType.All);
            dLP.OnPickListInit += d_OnPickListInit;
            dLP.AdditionalText = Resources.grd_Default_FormulaName + ": " + ((DataRowView)gridFormulaList.ZendeLia_SelectedRows[0])["FormulaName"].ToString();
            dLP.ShowAssociations(null, "Formula");
        }

        private void btnFunctionHelp_Click(object sender, EventArgs e)
        {
#pragma warning disable CS0618 // Type or member is obsolete
            Help.ShowHelp(this, help.HelpNamespace, HelpNavigator.Topic, "Functions.htm");
#pragma warning restore CS0618 // Type or member is obsolete
            bHelpShown = true;
        }

        /// <summary>
        /// Picks one LP and replaces the remembered selection in the formula with a reference to
        /// it. The facility prefix is added only when the picked facility differs from the selected
        /// formula's own: with formula facility A, picking A/INFLOW/00310 gives "[INFLOW:00310]",
        /// and picking B/INFLOW/00310 gives "[B:INFLOW:00310]".
        /// </summary>
        private void btnLocationParameter_Click(object sender, EventArgs e)
        {
            dataLP d = new dataLP(FacName, dataLocation.LocType.All);

            DataRow dr = d.GetSelectedItem(this, null);
            if (dr != null)
            {
                string lp = "[";

                string selectFacName = dr["FacName"].ToString();
                string thisFacName = ((DataRowView)gridFormulaList.ZendeLia_SelectedRows[0])["FacName"].ToString();

                if (!selectFacName.Equals(thisFacName))
                {
                    lp += selectFacName + ":";
                }

                lp += dr["LocName"].ToString() + ":" + dr["ParName"].ToString() + "]";

                // Uses the position captured in txtFormula_Leave, because focus is on the button
                // when this runs.
                txtFormula.Text = txtFormula.Text.Remove(SelectPosition, SelectLength).Insert(SelectPosition, lp);
                // Setting Text in code does not commit through the binding by itself, so
                // WriteValue pushes the new text into the selected row now.
                txtFormula.DataBindings["Text"].WriteValue();
            }
        }

        private void btnFormulaResult_Click(object sender, EventArgs e)
        {
            // Debug mode with Shift: show the parsed formula
            if (userVars.ModeDebug && ModifierKeys == Keys.Shift)
            {
                // A non-empty selection is parsed alone; otherwise the whole formula text is
                // parsed.
                string AllText = string.IsNullOrEmpty(txtFormula.SelectedText) ? txtFormula.Text : txtFormula.SelectedText;
                ZendeLiaMessageBox.Show(dataFormula.Parse(AllText, false, int.MaxValue), Resources.grd_Default_FormulaName);
                return;
            }

            // Manually refresh the test results
            RefreshTestResult();
        }

        private void btnDate_Click(object sender, EventArgs e)
        {
            // Show Date Form
            using (Calendar date = new Calendar())
            {
                // Seeds the calendar from the typed date; the chosen date is written back in the
                // hourly string format.
                date.DateTime = StringEx.ToDateTime(txtDate.Text, false);

                if (FormEx.ShowDialog(date) == DialogResult.OK)
                {
                    txtDate.Text = DateTimeEx.ToStringHourly(date.DateTime);
                }
            }

            // Manually refresh the test results
            RefreshTestResult();
        }

        /// <summary>
        /// AllowNone lets the user clear the default LP. The current "Loc:Par" text is split on ':'
        /// to preselect it in the list.
        /// </summary>
        private void btnDefaultLP_Click(object sender, EventArgs e)
        {
            // Show Pick List Form
            dataLP dLP = new dataLP(FacName, dataLocation.LocType.All);
            dLP.AllowNone = true;

            // Text without a colon passes null, so nothing is preselected.
            DataRow dr = dLP.GetSelectedItem(this, txtDefaultLP.Text.Contains(':') ? txtDefaultLP.Text.Split(':') : null);
            
            // Cancelled?
            if (dr != null)
            {
                // A null row means the dialog was cancelled and the text is kept. A row with an
                // empty LocName means "none" was chosen and the text is cleared; otherwise it
                // becomes "Loc:Par".
                txtDefaultLP.Text = !string.IsNullOrEmpty(dr["LocName"] as string) ? dr["LocName"].ToString() + ":" + dr["ParName"].ToString() : null;
            }

            // Manually refresh the test results
            RefreshTestResult();
        }
        
        /// <summary>
        /// Shrinks the formula font by 2 points while it is above 8; for example 10 becomes 8, and
        /// at 8 nothing happens.
        /// </summary>
        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            float size = txtFormula.Font.SizeInPoints;
            if (size > 8)
            {
                txtFormula.Font = new Font(txtFormula.Font.FontFamily, size - 2);
            }
        }

        /// <summary>
        /// Grows the formula font by 2 points while it is below 26; for example 24 becomes 26, and
        /// at 26 nothing happens.
        /// </summary>
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            float size = txtFormula.Font.SizeInPoints;
            if (size < 26)
            {
                txtFormula.Font = new Font(txtFormula.Font.FontFamily, size + 2);
            }
        }

        /// <summary>
        /// With Ctrl held, the wheel direction picks one of the zoom handlers, so the same size
        /// bounds apply; a Delta of zero does nothing.
        /// </summary>
        private void txtFormula_MouseWheel(object sender, MouseEventArgs e)
        {
            if ((ModifierKeys & Keys.Control) != Keys.None)
            {
                if (e.Delta > 0)
                {
                    btnZoomOut_Click(null, new EventArgs());
                }
                else if (e.Delta < 0)
                {
                    btnZoomIn_Click(null, new EventArgs());
                }
            }
        }

        private void txtFormula_MouseUp(object sender, MouseEventArgs e)
        {
            // Restarting on mouse up evaluates the formula one second after a selection is made,
            // because RefreshTestResult evaluates only the selected text when there is a
            // selection.
            tmrFormula.Stop();
            tmrFormula.Start();
        }

        private void txtFormula_MouseDown(object sender, MouseEventArgs e)
        {
            // Stops any pending evaluation while the user is still selecting text with the mouse.
            tmrFormula.Stop();
        }
        #region LP List Events

        /// <summary>
        /// Replaces the pick list's database refresh: when the grid refreshes with
        /// ZendeLia_RefreshUseResult set, its table is refilled from dataLPTable.
        /// </summary>
        private void grid_RefreshFetchData(object sender, RefreshEventArgs e)
        {
            //Cast The Sender Into A Local Variable
            ZendeLiaGrid g = (ZendeLiaGrid)sender;

            // If this refresh is part of a refresh action generically then fill the Fetch from Database from this sender objects Refresh Text.
            if (g.ZendeLia_RefreshUseResult)
            {
                // Binding is suspended across the Clear and Merge so the grid is not redrawn
                // against a half-filled table.
                g.ZendeLia_BindingSource.SuspendBinding();
                ((DataTable)g.ZendeLia_BindingSource.DataSource).Clear();
                ((DataTable)g.ZendeLia_BindingSource.DataSource).Merge(dataLPTable);
                g.ZendeLia_BindingSource.ResumeBinding();
            }
        }

        /// <summary>
        /// Pick list delete for associations. Rows are removed only from the pick list's local
        /// table after a Yes answer; the LP table in the database changes only when the pick list
        /// closes with OK.
        /// </summary>
        private void grid_OnRemoveSelectedRows(object sender, QuestionEventArgs e)
        {
            // Send RowCount as Not Valid Count
            e.Response = false;

            //Cast sender to a local variable
            ZendeLiaGrid g = (ZendeLiaGrid)sender;

            // The confirmation message is built from this form's caption and the number of
            // selected rows.
            if (ZendeLiaMessageBox.Show(string.Format(Resources.frm_Formula_Delete, Text, g.ZendeLia_SelectedRows.Count.ToString()), null, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {

                // Each removed row is taken from the table behind the grid through the row views
                // the grid reports as selected.
                foreach (DataRowView view in g.ZendeLia_SelectedRows)
                {
                    ((DataTable)g.ZendeLia_BindingSource.DataSource).Rows.Remove(view.Row);
                }

                // Remove all Selections and sync w/DataTable
                if (g.SelectedRows.Count > 0)
                {
                    g.SelectedRows.Add(0);
                }
                // Marks the pick list grid as changed after the removal.
                g.ZendeLia_Dirty = true;

                ArrayList SelectedLP = g.ZendeLia_SelectedRows;
                ((DataTable)g.ZendeLia_BindingSource.DataSource).AcceptChanges();
            }
        }
 
        /// <summary>
        /// Add handler for the pick list. Edit and properties modes are answered true; every other
        /// mode is answered false, and add mode is carried out here instead.
        /// </summary>
        private void grid_LPSelectionEdit(object sender, SelectionEditEventArgs e)
        {
            e.Response = (e.Mode == MultiEdit.Mode.editMode || e.Mode == MultiEdit.Mode.propertiesMode) ? true : false;

            if (e.Mode == MultiEdit.Mode.addMode)
            {
                // In add mode the user picks LPs in a separate dialog, and those not already
                // listed are imported into the pick list's table.
                ZendeLiaGrid g = (ZendeLiaGrid)sender;

                // Call Constructor of the Class
                dataLP d = new dataLP(FacName, dataLocation.LocType.All);

                // Return selected rows and update current grid/table as called
                DataRow[] NewRows = d.GetSelectedItems(null, null);

                // Collects the imported rows so their positions can be selected afterwards.
                ArrayList SelectedRows = new ArrayList();

                // Set Primary Table Keys in current table as dialog does not by default
                DataColumn[] ColHeaders = new DataColumn[3]
                {
                    ((DataTable)g.ZendeLia_BindingSource.DataSource).Columns["FacName"],
                    ((DataTable)g.ZendeLia_BindingSource.DataSource).Columns["LocName"],
                    ((DataTable)g.ZendeLia_BindingSource.DataSource).Columns["ParName"]
                };
                ((DataTable)g.ZendeLia_BindingSource.DataSource).PrimaryKey = ColHeaders;

                // Null means that the form was cancelled
                if (NewRows != null)
                {
                    // All three selection collections are cleared together so the grid and its
                    // tracked selection stay in step before new rows are selected.
                    g.SelectedRows.Clear();
                    g.ZendeLia_SelectedRows.Clear();
                    g.ZendeLia_SelectedRowIDs.Clear();

                    // Do not add if it already exists...
                    if (((DataTable)g.ZendeLia_BindingSource.DataSource).Rows.Count > 0)
                    {
                        foreach (DataRow dr in NewRows)
                        {
                            // The composite key FacName, LocName, ParName set just above lets
                            // Rows.Contains skip LPs that are already associated.
                            if (!((DataTable)g.ZendeLia_BindingSource.DataSource).Rows.Contains(new object[3] { dr["FacName"], dr["LocName"], dr["ParName"] }))
                            {
                                ((DataTable)g.ZendeLia_BindingSource.DataSource).ImportRow(dr);
                                SelectedRows.Add(dr);
                            }
                        }
                    }
                    else
                    {
                        // An empty table holds nothing to skip, so every picked row is imported.
                        foreach (DataRow dr in NewRows)
                        {
                            ((DataTable)g.ZendeLia_BindingSource.DataSource).ImportRow(dr);
                            SelectedRows.Add(dr);
                        }
                    }

                    // Can call this directly rather then the command counterparts
                    ((DataTable)g.ZendeLia_BindingSource.DataSource).AcceptChanges();

                    // Find Newly Added Index locations in table to select in grid
                    DataRowCollection RowClct = ((DataTable)g.ZendeLia_BindingSource.DataSource).Rows;
                    // For each imported row, scans the table for matching key values and adds that
                    // row index to the grid selection.
                    foreach (DataRow dr in SelectedRows)
                    {
                        for (int i = 0; i < RowClct.Count; i++)
                        {
                            if (RowClct[i]["FacName"] == dr["FacName"] && RowClct[i]["LocName"] == dr["LocName"] && RowClct[i]["ParName"] == dr["ParName"])
                            {
                                g.SelectedRows.Add(i);
                            }
                        }
                    }

                    // Marks the grid as changed after the import.
                    g.ZendeLia_Dirty = true;

                    ArrayList SelectedLP = g.ZendeLia_SelectedRows;

                    ((DataTable)g.ZendeLia_BindingSource.DataSource).AcceptChanges();
                }
            }
        }

        #endregion

        #region Formula List Events

        /// <summary>
        /// Grid sender: add, add-similar and edit open frmFormula and the response is false. Add
        /// re-reads only the new formula from the database, merges it into the grid's table and
        /// selects it by name. Add-similar triggers a full refresh after OK. Edit writes text and
        /// remark back into the current row. Any other sender, in add-similar or edit mode, resets
        /// the navigator's add and delete items from the user's permissions.
        /// </summary>
        private void grid_FormulaSelectionEdit(object sender, SelectionEditEventArgs e)
        {
            if (sender is ZendeLiaGrid)
            {
                e.Response = false;

                if (e.Mode == MultiEdit.Mode.addMode)
                {
                    // A new formula is flagged internal when the grid's data class is showing
                    // internal formulas.
                    bool isInternalFormula = ((dataFormula)navFormulaList.AttachGrid.DataClass).IncludedType == dataFormula.IncludeFormulaType.InternalFormulas;

                    using (frmFormula f = new frmFormula((frmFormula.Mode.AddMode), isInternalFormula))
                    {
                        // Add mode starts the dialog blank, with only this form's facility filled
                        // in.
                        f.FormulaText = string.Empty;
                        f.FormulaName = string.Empty;
                        f.FacName = FacName;
                        f.Remark = string.Empty;

                        f.Tag = gridFormulaList;
                        
                        // The new formula is looked up only after OK, by the name entered in the
                        // dialog.
                        if (FormEx.ShowDialog(f) == DialogResult.OK)
                        {
                            using (Sql sql = new Sql())
                            {
                                if (sql != null && sql.ConnectionOpen)
                                {
                                    dataFormula newDataFormula = new dataFormula(FacName);
                                    // Narrows the data class's standard query to the one formula
                                    // name, with the name passed through SqlSafe.
                                    string sqlContent = newDataFormula.sqlContent(null) + " AND t1.FormulaName = '" + StringEx.SqlSafe(f.FormulaName) + "'";
                                    DataTable formulaTable = sql.ReadDataTable(sqlContent);
                                    DataTable gridDataTable = (DataTable)gridFormulaList.ZendeLia_BindingSource.DataSource;

                                    // The fetched row is patched the same way as the grid's own
                                    // data before merging, so its columns line up with the grid's
                                    // table.
                                    newDataFormula.dt_Patch(formulaTable, null);
                                    gridDataTable.Merge(formulaTable);

                                    // Finds the merged row's index by name so that exactly this
                                    // row is selected.
                                    int i = gridFormulaList.ZendeLia_BindingSource.Find("FormulaName", f.FormulaName);
                                    gridFormulaList.SelectSingleRow(i);
                                }
                            }
                        }
                    }
                }
                else if(e.Mode == MultiEdit.Mode.addSimilarMode)
                {
                    // Add-similar copies name, text and remark from the current row but passes no
                    // assigned LPs to the dialog.
                    DataRowView dv = (DataRowView)((ZendeLiaGrid)sender).ZendeLia_SelectedBindingSource.Current;

                    using (frmFormula f = new frmFormula(frmFormula.Mode.AddMode, false))
                    {
                        f.FacName = FacName;
                        f.FormulaName = dv["FormulaName"].ToString();
                        f.FormulaText = dv["FormulaText"].ToString();
                        f.Remark = dv["Remark"].ToString();
                        f.AssignedTo = null;

                        f.Tag = gridFormulaList;

                        if (FormEx.ShowDialog(f) == DialogResult.OK)
                        {
                            // After a successful add-similar the whole grid is refreshed instead
                            // of merging one row.
                            gridFormulaList.RefreshBegin();
                        }
                    }
                }
                else if (e.Mode == MultiEdit.Mode.editMode)
                {
                    // Edit works on the current row of the grid's main binding source, and the
                    // formula name cannot be changed.
                    DataRowView dv = (DataRowView)gridFormulaList.ZendeLia_BindingSource.Current;

                    using (frmFormula f = new frmFormula(frmFormula.Mode.EditMode, (bool)dv["InternalFormula"]))
                    {
                        f.txtFormulaName.ReadOnly = true;
                        f.FormulaText = dv["FormulaText"].ToString();
                        // Internal formulas get a "~" prefix on the name shown in the dialog, the
                        // same marker the delete check and panel enabling test for.
                        f.FormulaName = ((bool)dv["InternalFormula"] ? "~" : null) + dv["FormulaName"].ToString();
                        f.FacName = dv["FacName"].ToString();
                        f.Remark = dv["Remark"].ToString();
                        f.AssignedTo = dv["AssocLP"].ToString();

                        f.Tag = gridFormulaList; 

                        if (FormEx.ShowDialog(f) == DialogResult.OK)
                        {
                            // Only text and remark are written back, directly into the row view.
                            dv["FormulaText"] = f.FormulaText;
                            dv["Remark"] = f.txtRemark.Text;
                        }
                    }
                }
            }
            else if (e.Mode == MultiEdit.Mode.addSimilarMode || e.Mode == MultiEdit.Mode.editMode)
            {
                // Add-similar copies a single row, so a multi-row selection is refused.
                if (e.Mode == MultiEdit.Mode.addSimilarMode && gridFormulaList.ZendeLia_SelectedRows.Count > 1)
                {
                    e.Response = false;
                    return;
                }
                // Set adding permissions on tags
                gridFormulaList.AttachedNavigator.NewItem.Enabled =
                    dataUserSecurity.HasPermissionFromGrid(gridFormulaList.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.AddEdit, SecuritySection.Formula);

                // Delete is enabled only with delete permission on every selected row and when no
                // selected formula name starts with "~".
                gridFormulaList.AttachedNavigator.DelItem.Enabled =
                    dataUserSecurity.HasPermissionFromGrid(gridFormulaList.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.Delete, SecuritySection.Formula) &&
                    //Filter out internal formulas
                    !gridFormulaList.ZendeLia_SelectedRows.Cast<DataRowView>().Any(r => (r["FormulaName"] as string).StartsWith("~"));

                // The response follows whether delete ended up enabled.
                e.Response = gridFormulaList.AttachedNavigator.DelItem.Enabled;
            }
        }

        /// <summary>
        /// With one row selected, fills the facility and formula status, reloads that formula's LP
        /// associations and summarises them in txtAssignedTo; otherwise it clears both. The lower
        /// editing panel is enabled only for a single current row that is not "~"-prefixed and that
        /// the user may add or edit.
        /// </summary>
        private void grid_FormulaSelectionChanged(object sender, SelectionEventArgs e)
        {
            // Suspend layout of status display bar for a little more speed
            tsStatus2.SuspendLayout();

            if (gridFormulaList.ZendeLia_SelectedRows.Count == 1)
            {
                string selectedFacName = ((DataRowView)gridFormulaList.ZendeLia_SelectedRows[0])["FacName"].ToString();
                tsStatus2.ZendeLia_StatusText = Resources.dataFacility_Text + ":  " + selectedFacName;

                var includedType = ((dataFormula)gridFormulaList.DataClass).IncludedType;
                // The "~" prefix is added when the data class is showing internal formulas,
                // matching how those names are stored against LPs.
                string selectedFormula = (includedType == dataFormula.IncludeFormulaType.InternalFormulas ? "~" : "") +
                    ((DataRowView)gridFormulaList.ZendeLia_SelectedRows[0])["FormulaName"].ToString();
                dataLP dLP = new dataLP(selectedFacName, dataLocation.LocType.All);
                // Restricts the LP query to rows whose FormulaName matches the selected formula,
                // with the name passed through SqlSafe.
                dLP.SqlSuper = dLP.sqlContent(0) + " AND FormulaName = '" + StringEx.SqlSafe(selectedFormula) + "'";
                dataLPTable = dLP.FetchPatchedData();

                // Zero rows clears the text, one row shows "Loc:Par", and more shows the italic
                // "multiple" placeholder; AssignedTo_FormClosing applies the same three cases.
                if (dataLPTable.Rows.Count == 0)
                {
                    txtAssignedTo.Text = string.Empty;
                }
                else if (dataLPTable.Rows.Count == 1)
                {
                    txtAssignedTo.Font = new Font(txtAssignedTo.Font, FontStyle.Regular);
                    txtAssignedTo.Text = dataLPTable.Rows[0]["LocName"].ToString() + ":" + dataLPTable.Rows[0]["ParName"].ToString();
                }
                else
                {
                    txtAssignedTo.Font = new Font(txtAssignedTo.Font, FontStyle.Italic);
                    txtAssignedTo.Text = Resources.grd_Default_Multiple;
                }

                if (!string.IsNullOrEmpty(selectedFormula))
                {
                    // The trailing newline ends the first status line; RefreshTestResult keeps
                    // everything before the first newline and replaces the rest with its test
                    // details.
                    tsStatus2.ZendeLia_StatusText += ", Formula Name:  " + selectedFormula + "\n";
                }
            }
            else
            {
                // Clears the shared table on no or multiple selection, so the pick list would open
                // empty.
                dataLPTable.Rows.Clear();
                txtAssignedTo.Text = string.Empty;
            }

            tsStatus2.ResumeLayout();     // Resume layout of status dislay bar

            // Check "internal" formula
            splitContainer1.Panel2.Enabled = e.IsSingleCurrentSelectedRow && !((DataRowView)(e.SelectedRows[0]))["FormulaName"].ToString().StartsWith("~") &&
                dataUserSecurity.HasPermissionFromGrid(((DataRowView)(e.SelectedRows[0])).Row, SecurityType.AddEdit, SecuritySection.Formula); 
            // The status shows the fixed hint on the first line and the grid's count item on the
            // second.
            tsStatus1.ZendeLia_StatusText = string.Format("{0}\n{1}", _infoText, gridFormulaList.ZendeLia_CountItem);
        }

        #endregion
        /// <summary>
        /// The assign button is usable only when a facility name is known; Load and every formula
        /// text change re-check it.
        /// </summary>
        public void Verify()
        {
            btnAssignedTo.Enabled = !string.IsNullOrEmpty(FacName);
        }

        /// <summary>
        /// Evaluates the formula, or only its selected text, and shows the result and a status
        /// note. The default LP is split at its first colon, so "INFLOW:00310" gives location
        /// "INFLOW" and parameter "00310", and "A:B:C" gives "A" and "B:C". Without a colon no
        /// default LP is passed. An empty formula only clears the result box.
        /// </summary>
        private void RefreshTestResult()
        {
            // Stop the "Delayed Update" timer in case it's running
            tmrFormula.Stop();

            // Check if there is a formula to test
            if (!string.IsNullOrEmpty(txtFormula.Text))
            {
                // Default LP
                string selectedLocName = null;
                string selectedParName = null;
                if (!string.IsNullOrEmpty(txtDefaultLP.Text) && txtDefaultLP.Text.Contains(':'))
                {
                    string default_LP = txtDefaultLP.Text;
                    selectedLocName = default_LP.Substring(0, default_LP.IndexOf(':'));
                    selectedParName = default_LP.Remove(0, selectedLocName.Length + 1);
                }

                // Run the test
#pragma warning disable 219
                DateTime time_Start = userVars.ModeDebug ? DateTime.Now : new DateTime();
                // The facility comes from the first selected row, or is empty when nothing is
                // selected.
                string selectedFacility = (gridFormulaList.ZendeLia_SelectedRows.Count > 0) ? ((DataRowView)gridFormulaList.ZendeLia_SelectedRows[0])["FacName"].ToString() : "";
                // The date box is parsed on every run, and the test radio decides whether the test
                // values or database data are used.
                TypedData selectedData = dataFormula.GetValue(string.IsNullOrEmpty(txtFormula.SelectedText) ? txtFormula.Text : txtFormula.SelectedText, selectedFacility, selectedLocName, selectedParName, 
                    StringEx.ToDateTime(txtDate.Text, false), true, rdoDataFromTestValues.Checked, TypedData.GenericMethod.Preserve, false);
                DateTime time_End = userVars.ModeDebug ? DateTime.Now : new DateTime();
#pragma warning restore 219

                // Formulate result
                string result = selectedData.ToString();
                // A string Tag on the result is shown in parentheses after the status text.
                string resultTag = (selectedData.Tag is string) ? "(" + (string)selectedData.Tag + ")" : null;
                // The "(Selected Text Only)" note appears only when a partial selection produced a
                // non-empty result.
                string txtType = (!string.IsNullOrEmpty(result) && txtFormula.SelectedText != txtFormula.Text && !string.IsNullOrEmpty(txtFormula.SelectedText)) ? "(Selected Text Only)" : null;
                if (userVars.ModeDebug)
                {
                    // Debug mode appends the evaluation time, for example "(0.125 sec)", after any
                    // result tag, separated by a space.
                    resultTag = resultTag + (string.IsNullOrEmpty(resultTag) ? null : " ") + "(" + (time_End - time_Start).TotalSeconds.ToString("F3") + " sec)";
                }

                // Update the status bar
                txtFormulaResult.Text = result;
                string testText = tsStatus2.ZendeLia_StatusText;
                // For example, "Facility:  X, Formula Name:  F\n(old note)" becomes "Facility:  X,
                // Formula Name:  F\n(Selected Text Only) (tag)", so repeated runs do not pile up
                // notes.
                if (testText.Contains("\n"))
                {
                    testText = tsStatus2.ZendeLia_StatusText.Substring(0, tsStatus2.ZendeLia_StatusText.IndexOf('\n'));
                }
                testText = testText + "\n" + txtType;
                if (resultTag != null)
                {
                    testText = testText + " " + resultTag;
                }
                tsStatus2.ZendeLia_StatusText = testText;
            }
            else
            {
                // Nothing to evaluate, so the previous result is cleared.
                txtFormulaResult.Text = null;
            }
        }

        /// <summary>
        /// Runs when the association pick list initialises. It seeds the list from dataLPTable,
        /// routes refreshes to grid_RefreshFetchData so they reload from that table instead of the
        /// database, and hooks the close, add and delete handlers of this form.
        /// </summary>
        private void d_OnPickListInit(object sender, EventArgs e)
        {
            // Use the same table as the formula LP grid
            ((DataTable)((dataLP)sender).grid.ZendeLia_BindingSource.DataSource).Clear();
            ((DataTable)((dataLP)sender).grid.ZendeLia_BindingSource.DataSource).Merge(dataLPTable);

            // Replace event handler for custom Refresh event
            ((dataLP)sender).grid.RefreshFetchData -= ((dataLP)sender).grid.DataClass.grid_RefreshFetchData;
            ((dataLP)sender).grid.RefreshFetchData += grid_RefreshFetchData;

            // Handle the Pick List Form Saving
            ((dataLP)sender).grid.FindForm().FormClosing += AssignedTo_FormClosing;

            // Provide a way to add a new association
            ((dataLP)sender).grid.SelectionEdit += grid_LPSelectionEdit;

            // Override Parameter default grid delete ROw
            ((dataLP)sender).grid.OnRemoveSelectedRows -= ((dataLP)sender).grid_OnRemoveSelectedRows;
            ((dataLP)sender).grid.OnRemoveSelectedRows += grid_OnRemoveSelectedRows;

            ((dataLP)sender).grid.ZendeLia_AllowAddRows = true;

            ((dataLP)sender).grid.RefreshBegin();
        }

        /// <summary>
        /// Saves associations only when the pick list closes with OK. Every previous association is
        /// cleared first, and then every association now in the list is set for the selected
        /// formula. Rows present before and after are therefore cleared and set again, and
        /// reversing the two loops would leave them cleared.
        /// </summary>
        private void AssignedTo_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (((ZendeLiaForm)sender).DialogResult == DialogResult.OK)
            {
                // The copy keeps the previous associations, because dataLPTable is refilled from
                // the pick list next.
                DataTable OldTable = dataLPTable.Copy();
                dataLPTable.Clear();
                dataLPTable.Merge((DataTable)((frmPickList)sender).c1TrueDBGrid1.ZendeLia_BindingSource.DataSource);

                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        // The facility directory identifies the facility in the FacDir column of
                        // the LP updates.
                        string sTank = dataFacility.FacilityDir(FacName, sql);

                        // Write to DB any Associations that have been removed: if type is eFormula
                        string stmtRemove = "UPDATE LP SET Formula = 0, FormulaName = NULL WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                        SqlParams removeParams = new SqlParams(new ZendeLiaSqlParam("@facDir", sTank, SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@locName", string.Empty, SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@parName", string.Empty, SqlDbType.VarChar));
                        foreach (DataRow dr in OldTable.Rows)
                        {
                            removeParams["@locName"].Value = dr["LocName"];
                            removeParams["@parName"].Value = dr["ParName"];
                            sql.Execute(stmtRemove, removeParams);
                        }

                        // Write to DB any Associations that have been added: if type is eFormula
                        DataRowView drv = gridFormulaList.ZendeLia_SingleCurrentSelectedRow;
                        string stmtAdd = "UPDATE LP SET Formula = 1, FormulaName = @formulaName WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                        SqlParams addParams = new SqlParams(new ZendeLiaSqlParam("@formulaName", drv["FormulaName"], SqlDbType.VarChar), 
                            new ZendeLiaSqlParam("@facDir", sTank, SqlDbType.VarChar), 
                            new ZendeLiaSqlParam("@locName", string.Empty, SqlDbType.VarChar), 
                            new ZendeLiaSqlParam("@parName", string.Empty, SqlDbType.VarChar));
                        foreach (DataRow dr in dataLPTable.Rows)
                        {
                            addParams["@locName"].Value = dr["LocName"];
                            addParams["@parName"].Value = dr["ParName"];
                            sql.Execute(stmtAdd, addParams);
                        }
                    }
                }

                // After changes, review the LPs
                if (dataLPTable.Rows.Count == 0)
                {
                    // Refreshes the summary from the saved table with the same three cases as the
                    // selection handler.
                    txtAssignedTo.Text = string.Empty;
                }
                else if (dataLPTable.Rows.Count == 1)
                {
                    txtAssignedTo.Font = new Font(txtAssignedTo.Font, FontStyle.Regular);
                    txtAssignedTo.Text = dataLPTable.Rows[0]["LocName"].ToString() + ":" + dataLPTable.Rows[0]["ParName"].ToString();
                }
                else
                {
                    txtAssignedTo.Font = new Font(txtAssignedTo.Font, FontStyle.Italic);
                    txtAssignedTo.Text = Resources.grd_Default_Multiple;
                }
            }
        }

        /// <summary>
        /// Inserts the chosen function as a template at the caret, replacing any selected text. The
        /// entry is cut at its first ';', leading dots are trimmed, and "[l:p]" becomes " [~:~] ".
        /// Standalone single-letter variables become "0"; for example "MAX([l:p], a, b);help"
        /// becomes "MAX( [~:~] , 0, 0)".
        /// </summary>
        private void cmbFunctionsList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string formula = cmbFunctionsList.Text.Remove(cmbFunctionsList.Text.IndexOf(';')).TrimStart('.').Replace("[l:p]", " [~:~] ");

            // Provide generic numbers in place of the variables so the users understand which is which
            char[] replace = "abcdmuvwxyz".ToCharArray();
            // A letter is replaced only when its neighbours are not letters or digits. The loop
            // skips the first and last characters so both neighbours exist, and each replacement
            // keeps the length the same.
            for (int pos = 1; pos < formula.Length - 1; pos++)
            {
                if (replace.Contains(formula[pos]) && !char.IsLetterOrDigit(formula, pos - 1) && !char.IsLetterOrDigit(formula, pos + 1))
                {
                    formula = formula.Substring(0, pos) + "0" + formula.Substring(pos + 1);
                }
            }

            txtFormula.Text = txtFormula.Text.Remove(txtFormula.SelectionStart, txtFormula.SelectionLength).Insert(txtFormula.SelectionStart, formula);
        }

        /// <summary>
        /// Sets both radios here and re-tests at once instead of waiting for the timer.
        /// </summary>
        private void rdoDataFromDatabase_Click(object sender, EventArgs e)
        {
            // Only one radio button
            rdoDataFromTestValues.Checked = false;
            rdoDataFromDatabase.Checked = true;

            // Test the formula
            RefreshTestResult();
        }

        /// <summary>
        /// Same as the database radio, but switches evaluation to the four test values.
        /// </summary>
        private void rdoDataFromTestValues_Click(object sender, EventArgs e)
        {
            // Only one radio button
            rdoDataFromDatabase.Checked = false;
            rdoDataFromTestValues.Checked = true;

            // Test the formula
            RefreshTestResult();
        }

        /// <summary>
        /// Saves the changed test value to its own registry entry on each edit, from TestLP1 for
        /// the first box to TestLP4 for the fourth, then restarts the delay timer.
        /// </summary>
        private void txtLP_TextChanged(object sender, EventArgs e)
        {
            // Stop the "Delayed Update" timer in case it's running
            tmrFormula.Stop();

            // Persist LP values for future days
            using (Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\ZendeLiaSoftware\\" + ZendeLiaLicense.AppSplit("Operator10") + "\\MRU_"))
            {
                if (regKey != null)
                {
                    // Determine which LP value changed and persist it
                    if (sender.Equals(txtFirstValue))
                    {
                        RegistryKeyEx.SetOrDeleteValue(regKey, "TestLP1", txtFirstValue.Text);
                    }
                    else if (sender.Equals(txtSecondValue))
                    {
                        RegistryKeyEx.SetOrDeleteValue(regKey, "TestLP2", txtSecondValue.Text);
                    }
                    else if (sender.Equals(txtThirdValue))
                    {
                        RegistryKeyEx.SetOrDeleteValue(regKey, "TestLP3", txtThirdValue.Text);
                    }
                    else if (sender.Equals(txtFourthValue))
                    {
                        RegistryKeyEx.SetOrDeleteValue(regKey, "TestLP4", txtFourthValue.Text);
                    }
                }
            }

            // Since txtFormula_TextChanged calls RefreshTestResult too, use a timer to limit number of times this is called in succession 
            // (ie. plays catchup with rapid-fire calls, resolves later, and saves on performance)
            tmrFormula.Start();
        }

        /// <summary>
        /// Runs on Leave: parses the typed date and rewrites it in the hourly string format, then
        /// restarts the delay timer so the formula is evaluated with the new date.
        /// </summary>
        private void txtDate_Validation(object sender, EventArgs e)
        {
            // Stop the "Delayed Update" timer in case it's running
            tmrFormula.Stop();

            DateTime dt = StringEx.ToDateTime(this.txtDate.Text, false);
            this.txtDate.Text = DateTimeEx.ToStringHourly(dt);

            tmrFormula.Start();
        }

        private void tmrFormula_Tick(object sender, EventArgs e)
        {
            // The tick calls RefreshTestResult, which stops the timer first, so each burst of
            // edits produces a single evaluation.
            RefreshTestResult();
        }

        private void txtFormula_TextChanged(object sender, EventArgs e)
        {
            // Stop the "Delayed Update" timer in case it's running
            tmrFormula.Stop();

            // Re-checks the assign button on each formula edit before restarting the timer.
            Verify();

            // Since txtLP_TextChanged calls RefreshTestResult too, use a timer to limit number of times this is called in succession 
            // (ie. plays catchup with rapid-fire calls, resolves later, and saves on performance)
            tmrFormula.Start();
        }

        /// <summary>
        /// Remembers the caret and selection for btnLocationParameter_Click, which runs after focus
        /// has moved to its button.
        /// </summary>
        private void txtFormula_Leave(object sender, EventArgs e)
        {
            SelectPosition = this.txtFormula.SelectionStart;
            SelectLength = this.txtFormula.SelectionLength;
        }

    }
}
