/*
 * Loads and saves the per-database options shown on the database-properties pages of this form:
 * calculation rules, the timeout, constants, several name/value tables, parameter name lists,
 * folder paths and document prompts. DbProperties_Init walks the child nodes of the first tree
 * node by position and fills each page from Sql option reads. Editable grids are bound to new
 * DataTables whose change events all go to DbPropertiesChange. btnDBPropsOK_Click walks the same
 * positions and writes each page back, flattening each table into one comma-separated option
 * string. Both switches, and the one in zendeLiaGrid3_ZendeLia_VerifyDataRow, rely on the pages
 * staying at positions 0 to 8, and users without database admin access get many of the controls
 * disabled, locked or read-only.
 */
using ZendeLia.SharedResources.Properties;
using C1.Win.C1TrueDBGrid;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class frmDbUtilities : ZendeLiaForm
    {
        #region Main Interface methods

        /// <summary>
        /// Fills the pages only once per form: case 0 adds the items to cmbGMeanType, so any later
        /// call finds a non-empty combo and skips everything. It has to run before
        /// btnDBPropsOK_Click, which casts each grid's ZendeLia_BindingSource.DataSource back to
        /// the DataTable created here and reads the combos and text boxes filled here.
        /// </summary>
        private void DbProperties_Init()
        {
            if (cmbGMeanType.Items.Count == 0)
            {
                // The Save button is configured and added to the toolstrip inside the guard, so
                // its Click handler is attached and the item added just once, however often this
                // method is called.
                btnDBPropsOK.Name = "btnDBPropsOK";
                btnDBPropsOK.Image = ZendeLiaImaging.GetOffice2013Image16("Save");
                btnDBPropsOK.Alignment = ToolStripItemAlignment.Right;
                btnDBPropsOK.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                btnDBPropsOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                btnDBPropsOK.Text = "Save";
                btnDBPropsOK.Click += btnDBPropsOK_Click;
                toolStripDBProperties.Items.Add(btnDBPropsOK);
                toolStripDBProperties.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

                // The wait cursor covers the option reads below, each of which goes to the
                // database; it is set back to the default after the loop.
                Cursor.Current = Cursors.WaitCursor;

                // select the first node
                treeView.SelectedNode = treeView.Nodes[0];

                // iterate through each "database" node, initializing the appropriate datatable
                // and control
                for (int nodeIndex = 0; nodeIndex < treeView.Nodes[0].Nodes.Count; nodeIndex++)
                {
                    // Cases are positions of the child nodes under the first tree node, and they
                    // must match btnDBPropsOK_Click and zendeLiaGrid3_ZendeLia_VerifyDataRow.
                    switch (nodeIndex)
                    {
                        case 0: // Default Calculation Rules
                            #region Rounding Rules List

                            // Items are added in the order of the stored index, because the option
                            // holds a position rather than text: a stored GMeanType of 2 selects
                            // the third item, and btnDBPropsOK_Click writes SelectedIndex back.
                            // Any negative value read back falls to index 0.
                            cmbGMeanType.Items.Add(Resources.enm_GMeanType_UseZero);
                            cmbGMeanType.Items.Add(Resources.enm_GMeanType_ZeroAsOne);
                            cmbGMeanType.Items.Add(Resources.enm_GMeanType_IgnoreZero);
                            int GMeanType = Sql.GetOptionInt32(userVars.providerType, _serverName, _dbName, "GMeanType");
                            cmbGMeanType.SelectedIndex = GMeanType >= 0 ? GMeanType : 0;

                            cmbStDevType.Items.Add(Resources.enm_StDevType_Population);
                            cmbStDevType.Items.Add(Resources.enm_StDevType_Sample);
                            int StDevType = Sql.GetOptionInt32(userVars.providerType, _serverName, _dbName, "StDevType");
                            cmbStDevType.SelectedIndex = StDevType >= 0 ? StDevType : 0;

                            // Same position scheme as above; for example a stored RoundingRule of
                            // 1 selects the second item added here.
                            cmbRoundingRuleType.Items.Add(Resources.enm_RoundingRuleType_Arithmetic);
                            cmbRoundingRuleType.Items.Add(Resources.enm_RoundingRuleType_Even_Biased);
                            cmbRoundingRuleType.Items.Add(Resources.enm_RoundingRuleType_Truncated);
                            int RoundingRule = Sql.GetOptionInt32(userVars.providerType, _serverName, _dbName, "RoundingRule");
                            cmbRoundingRuleType.SelectedIndex = RoundingRule >= 0 ? RoundingRule : 0;

                            // A stored timeout outside 60 to 300 is shown as 60; for example 45
                            // and 600 both display as 60, while 120 shows unchanged.
                            int dbTimeout = Sql.GetOptionInt32(userVars.providerType, _serverName, _dbName, "DatabaseTimeout");
                            if (dbTimeout < 60 || dbTimeout > 300)
                            {
                                dbTimeout = 60;
                            }
                            txtDatabaseTimeout.Text = dbTimeout.ToString();

                            // Without admin access every calculation-rule control is disabled,
                            // along with the scheduler checkbox that btnDBPropsOK_Click reads in
                            // the same page.
                            if (!_dbAdminAccess)
                            {
                                cmbGMeanType.Enabled = false;
                                cmbStDevType.Enabled = false;
                                cmbRoundingRuleType.Enabled = false;
                                txtDatabaseTimeout.Enabled = false;

                                chkbxIncludeScheduleCheck.Enabled = false;
                            }

                            #endregion

                            break;
                        case 1: // Constants
                            #region Constants

                            // Constant names are limited to 30 characters and values are
                            // TypedData, with TypedData.Blank as the default for a new row.
                            DataTable dtConstants = new DataTable();
                            dtConstants.Columns.Add("Name").MaxLength = 30;
                            dtConstants.Columns.Add("Value", typeof(TypedData)).DefaultValue = TypedData.Blank;

                            // Rows are added before the change handlers are attached further down,
                            // so loading the stored constants does not raise DbPropertiesChange.
                            var constants = Sql.GetOptionDictionaryTypedData(userVars.providerType, _serverName, _dbName, "Constants");
                            foreach (var cp in constants)
                            {
                                dtConstants.Rows.Add(cp.Key, cp.Value);
                            }

                            // ZendeLia_ID also builds the resource key for the grid caption, so
                            // this grid's caption comes from "dataUserVars_Constants_Text".
                            gridCalcConst.ZendeLia_ID = "UserVars_Constants";
                            gridCalcConst.Text = PrivateResources.GetString("data" + gridCalcConst.ZendeLia_ID + "_Text");
                            gridCalcConst.ZendeLia_BindingSource.DataSource = dtConstants;
                            // Binding with a null data member makes the grid show the table itself
                            // through the BindingSource; the button and save code later read the
                            // table back from that BindingSource.
                            gridCalcConst.SetDataBinding(gridCalcConst.ZendeLia_BindingSource, null);

                            // setup the row validation event
                            gridCalcConst.ZendeLia_VerifyDataRow += zendeLiaGrid3_ZendeLia_VerifyDataRow;

                            // set the column properites and headers
                            gridCalcConst.SetColumnProperties();
                            // Column properties, header aliases and the saved layout are applied
                            // after SetDataBinding because the grid's columns are created from the
                            // bound table.
                            gridCalcConst.AliasColumnHeaders();
                            gridCalcConst.LoadLayout();

                            // All four table events go to the same handler, so a changed cell, a
                            // committed or added row and a deleted row each count as a change.
                            dtConstants.ColumnChanged += DbPropertiesChange;
                            dtConstants.RowChanged += DbPropertiesChange;
                            dtConstants.TableNewRow += DbPropertiesChange;
                            dtConstants.RowDeleted += DbPropertiesChange;

                            // For non-admins the grid cannot add or remove rows and every display
                            // column is locked, which leaves the constants view-only.
                            if (!_dbAdminAccess)
                            {
                                gridCalcConst.ZendeLia_AllowAddRows = false;
                                gridCalcConst.ZendeLia_AllowRemoveRows = false;
                                foreach (C1DisplayColumn col in gridCalcConst.Splits[0].DisplayColumns)
                                {
                                    col.Locked = true;
                                }
                            }
                            break;

                            #endregion
                        case 2: // Global Settings
                            #region Globals

                            // The global settings are loaded as plain strings and are trimmed of
                            // surrounding whitespace when saved.
                            txtPar72013.Text = Sql.GetOptionString(userVars.providerType, _serverName, _dbName, "Par72013");
                            txtPar00530.Text = Sql.GetOptionString(userVars.providerType, _serverName, _dbName, "Par00530");
                            txtPar70318.Text = Sql.GetOptionString(userVars.providerType, _serverName, _dbName, "Par70318");
                            txtPar70322.Text = Sql.GetOptionString(userVars.providerType, _serverName, _dbName, "Par70322");

                            if (!_dbAdminAccess)
                            {
                                txtPar72013.ReadOnly = true;
                                txtPar00530.ReadOnly = true;
                                txtPar70318.ReadOnly = true;
                                txtPar70322.ReadOnly = true;
                            }
                            #endregion

                            break;
                        case 3: // Flow Parameters
                            #region Flow Parameters
                            {
                                // Flow parameter names are limited to 16 characters; each stored
                                // double is wrapped in a new TypedDouble so the Value column holds
                                // TypedDouble, with TypedDouble.Blank for new rows.
                                DataTable dtFlowLorbelio = new DataTable();
                                dtFlowLorbelio.Columns.Add("Name").MaxLength = 16;
                                dtFlowLorbelio.Columns.Add("Value", typeof(TypedDouble)).DefaultValue = TypedDouble.Blank;

                                var flowLorbelio = Sql.GetOptionDictionaryDouble(userVars.providerType, _serverName, _dbName, "FlowParNames");
                                foreach (var fp in flowLorbelio)
                                {
                                    dtFlowLorbelio.Rows.Add(fp.Key, new TypedDouble(fp.Value));
                                }

                                gridFlowLorbelio.ZendeLia_ID = "UserVars_FlowParNames";
                                gridFlowLorbelio.Text = PrivateResources.GetString("data" + gridFlowLorbelio.ZendeLia_ID + "_Text");
                                gridFlowLorbelio.ZendeLia_BindingSource.DataSource = dtFlowLorbelio;
                                gridFlowLorbelio.SetDataBinding(gridFlowLorbelio.ZendeLia_BindingSource, null);

                                // The name cell is locked and has a button, so a name can only be
                                // chosen through the parameter picker in
                                // zendeLiaGrid3_ZendeLia_OnButtonClick.
                                gridFlowLorbelio.Splits[0].DisplayColumns["Name"].Button = true;
                                gridFlowLorbelio.Splits[0].DisplayColumns["Name"].OwnerDraw = true;
                                gridFlowLorbelio.Splits[0].DisplayColumns["Name"].Locked = true;

                                // setup the on button click event
                                gridFlowLorbelio.ZendeLia_OnButtonClick += zendeLiaGrid3_ZendeLia_OnButtonClick;

                                // setup the row validation event
                                gridFlowLorbelio.ZendeLia_VerifyDataRow += zendeLiaGrid3_ZendeLia_VerifyDataRow;

                                // set the column properites and headers
                                gridFlowLorbelio.SetColumnProperties();
                                gridFlowLorbelio.AliasColumnHeaders();
                                gridFlowLorbelio.LoadLayout();

                                // As with the constants, handlers are attached only after the
                                // stored rows are in the table, so loading raises no change.
                                dtFlowLorbelio.ColumnChanged += DbPropertiesChange;
                                dtFlowLorbelio.RowChanged += DbPropertiesChange;
                                dtFlowLorbelio.TableNewRow += DbPropertiesChange;
                                dtFlowLorbelio.RowDeleted += DbPropertiesChange;

                                if (!_dbAdminAccess)
                                {
                                    gridFlowLorbelio.ZendeLia_AllowAddRows = false;
                                    gridFlowLorbelio.ZendeLia_AllowRemoveRows = false;
                                    foreach (C1DisplayColumn col in gridFlowLorbelio.Splits[0].DisplayColumns)
                                    {
                                        col.Locked = true;
                                    }
                                }
                            }
                            #endregion

                            break;
                        case 4: // Concentration Units
                            #region Conc Units
                            {
                                // Concentration units use the same Name/Value shape as flow
                                // parameters under the "ConUnits" option, but the Name cell has no
                                // picker button, so names are typed directly and only the
                                // duplicate check in zendeLiaGrid3_ZendeLia_VerifyDataRow limits
                                // them.
                                DataTable dtConUnits = new DataTable();
                                dtConUnits.Columns.Add("Name").MaxLength = 16;
                                dtConUnits.Columns.Add("Value", typeof(TypedDouble)).DefaultValue = TypedDouble.Blank;

                                var conUnits = Sql.GetOptionDictionaryDouble(userVars.providerType, _serverName, _dbName, "ConUnits");
                                foreach (var cu in conUnits)
                                {
                                    dtConUnits.Rows.Add(cu.Key, new TypedDouble(cu.Value));
                                }

                                gridConcUnits.ZendeLia_ID = "UserVars_ConUnits";
                                gridConcUnits.Text = PrivateResources.GetString("data" + gridConcUnits.ZendeLia_ID + "_Text");
                                gridConcUnits.ZendeLia_BindingSource.DataSource = dtConUnits;
                                gridConcUnits.SetDataBinding(gridConcUnits.ZendeLia_BindingSource, null);

                                // setup the row validation event
                                gridConcUnits.ZendeLia_VerifyDataRow += zendeLiaGrid3_ZendeLia_VerifyDataRow;

                                // set the column properites and headers
                                gridConcUnits.SetColumnProperties();
                                gridConcUnits.AliasColumnHeaders();
                                gridConcUnits.LoadLayout();

                                dtConUnits.ColumnChanged += DbPropertiesChange;
                                dtConUnits.RowChanged += DbPropertiesChange;
                                dtConUnits.TableNewRow += DbPropertiesChange;
                                dtConUnits.RowDeleted += DbPropertiesChange;

                                if (!_dbAdminAccess)
                                {
                                    gridConcUnits.ZendeLia_AllowAddRows = false;
                                    gridConcUnits.ZendeLia_AllowRemoveRows = false;
                                    foreach (C1DisplayColumn col in gridConcUnits.Splits[0].DisplayColumns)
                                    {
                                        col.Locked = true;
                                    }
                                }
                            }
                            #endregion

                            break;
                        case 5: // BioSolids Units
                            #region Bio Units
                            {
                                // BioSolids units mirror the concentration-unit table, read from
                                // and saved to the "BioUnits" option.
                                DataTable dtBioUnits = new DataTable();
                                dtBioUnits.Columns.Add("Name").MaxLength = 16;
                                dtBioUnits.Columns.Add("Value", typeof(TypedDouble)).DefaultValue = TypedDouble.Blank;

                                var bioUnits = Sql.GetOptionDictionaryDouble(userVars.providerType, _serverName, _dbName, "BioUnits");
                                foreach (var bu in bioUnits)
                                {
                                    dtBioUnits.Rows.Add(bu.Key, new TypedDouble(bu.Value));
                                }

                                gridBioUnits.ZendeLia_ID = "UserVars_BioUnits";
                                gridBioUnits.Text = PrivateResources.GetString("data" + gridBioUnits.ZendeLia_ID + "_Text");
                                gridBioUnits.ZendeLia_BindingSource.DataSource = dtBioUnits;
                                gridBioUnits.SetDataBinding(gridBioUnits.ZendeLia_BindingSource, null);

                                // setup the row validation event
                                gridBioUnits.ZendeLia_VerifyDataRow += zendeLiaGrid3_ZendeLia_VerifyDataRow;

                                // set the column properites and headers
                                gridBioUnits.SetColumnProperties();
                                gridBioUnits.AliasColumnHeaders();
                                gridBioUnits.LoadLayout();

                                dtBioUnits.ColumnChanged += DbPropertiesChange;
                                dtBioUnits.RowChanged += DbPropertiesChange;
                                dtBioUnits.TableNewRow += DbPropertiesChange;
                                dtBioUnits.RowDeleted += DbPropertiesChange;

                                if (!_dbAdminAccess)
                                {
                                    gridBioUnits.ZendeLia_AllowAddRows = false;
                                    gridBioUnits.ZendeLia_AllowRemoveRows = false;
                                    foreach (C1DisplayColumn col in gridBioUnits.Splits[0].DisplayColumns)
                                    {
                                        col.Locked = true;
                                    }
                                }
                            }
                            #endregion

                            break;
                        case 6: // Fecal Parameters
                            #region Fecal Lorbelio
                            {
                                // The fecal parameter table has a Name column only, because its
                                // option is a single comma-separated list of names rather than
                                // name/value pairs.
                                DataTable dtFecalLorbelio = new DataTable();
                                dtFecalLorbelio.Columns.Add("Name").MaxLength = 16;

                                string fecalParString = Sql.GetOptionString(userVars.providerType, _serverName, _dbName, "FecalParNames");
                                // A null or empty option leaves the table empty; "A,B" becomes two
                                // rows, and "A,,B" gives three, the middle one with an empty name,
                                // since Split keeps empty pieces.
                                if (!string.IsNullOrEmpty(fecalParString))
                                {
                                    var fp = fecalParString.Split(new[] { ',' });
                                    foreach (var p in fp)
                                    {
                                        dtFecalLorbelio.Rows.Add(p);
                                    }
                                }

                                gridFecalLorbelio.ZendeLia_ID = "UserVars_FecalParNames";
                                gridFecalLorbelio.Text = PrivateResources.GetString("data" + gridFecalLorbelio.ZendeLia_ID + "_Text");
                                gridFecalLorbelio.ZendeLia_BindingSource.DataSource = dtFecalLorbelio;
                                gridFecalLorbelio.SetDataBinding(gridFecalLorbelio.ZendeLia_BindingSource, null);

                                // As with the flow parameters, the Name cell is locked and shows a
                                // button, so a fecal parameter name can only be set through the
                                // picker in zendeLiaGrid3_ZendeLia_OnButtonClick.
                                gridFecalLorbelio.Splits[0].DisplayColumns["Name"].Button = true;
                                gridFecalLorbelio.Splits[0].DisplayColumns["Name"].OwnerDraw = true;
                                gridFecalLorbelio.Splits[0].DisplayColumns["Name"].Locked = true;

                                // setup the on button click event
                                gridFecalLorbelio.ZendeLia_OnButtonClick += zendeLiaGrid3_ZendeLia_OnButtonClick;

                                // setup the row validation event
                                gridFecalLorbelio.ZendeLia_VerifyDataRow += zendeLiaGrid3_ZendeLia_VerifyDataRow;

                                // set the column properites and headers
                                gridFecalLorbelio.SetColumnProperties();
                                gridFecalLorbelio.AliasColumnHeaders();
                                gridFecalLorbelio.LoadLayout();

                                dtFecalLorbelio.ColumnChanged += DbPropertiesChange;
                                dtFecalLorbelio.RowChanged += DbPropertiesChange;
                                dtFecalLorbelio.TableNewRow += DbPropertiesChange;
                                dtFecalLorbelio.RowDeleted += DbPropertiesChange;

                                if (!_dbAdminAccess)
                                {
                                    gridFecalLorbelio.ZendeLia_AllowAddRows = false;
                                    gridFecalLorbelio.ZendeLia_AllowRemoveRows = false;
                                    foreach (C1DisplayColumn col in gridFecalLorbelio.Splits[0].DisplayColumns)
                                    {
                                        col.Locked = true;
                                    }
                                }
                            }
                            #endregion

                            break;
                        case 7: // Facility Path
                            #region Folder Paths

                            // Each folder path and import extension box is loaded from its own
                            // string option.
                            atbDataPortSyncPath.Text = Sql.GetOptionString(userVars.providerType, _serverName, _dbName, "DataPortSyncPath");

                            atbReportingPath.Text = Sql.GetOptionString(userVars.providerType, _serverName, _dbName, "ReportingPath");

                            atbImportPath.Text = Sql.GetOptionString(userVars.providerType, _serverName, _dbName, "ImportPath");

                            txtImportDataExt.Text = Sql.GetOptionString(userVars.providerType, _serverName, _dbName, "ImportDataExt");
                            txtImportNotesExt.Text = Sql.GetOptionString(userVars.providerType, _serverName, _dbName, "ImportNotesExt");
                            // For non-admins the import path and both extension boxes become
                            // read-only.
                            if (!_dbAdminAccess)
                            {
                                atbImportPath.ReadOnly = true;
                                txtImportDataExt.ReadOnly = true;
                                txtImportNotesExt.ReadOnly = true;
                            }

                            #endregion

                            break;
                        case 8: // Document Properties
                            #region Document Properties

                            // The four document prompt combos are enabled only with admin access.
                            cmbLoggedDocs_DataView.Enabled = _dbAdminAccess;
                            cmbLoggedDocs_Charts.Enabled = _dbAdminAccess;
                            cmbLoggedDocs_Report.Enabled = _dbAdminAccess;
                            cmbLoggedDocs_Sampling.Enabled = _dbAdminAccess;
                            break;

                            #endregion
                    }
                }

                // Save starts disabled once loading is done, so it stays inactive until a change
                // is reported.
                btnDBPropsOK.Enabled = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Called when a button cell within a grid is pressed on this form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zendeLiaGrid3_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
        {
            // The grid's DataSource is the BindingSource set by SetDataBinding, and its Current
            // item is the DataRowView of the row holding the pressed button; the underlying
            // DataRow is taken from it.
            var row = ((DataRowView)((BindingSource)((C1TrueDBGrid)sender).DataSource).Current).Row;

            // Only the Name columns of the flow and fecal grids are given buttons, and this check
            // keeps any other button column from opening the parameter picker.
            if (e.Column.DataColumn.DataField == "Name")
            {
                // call up a list of possible parameter names

                dataParameter parList = new dataParameter(null);
                // The current name is passed to the picker along with a new dataParameter list;
                // when it returns a row, its ParName is written through the grid column so the
                // grid treats it as an edit of the cell, and a null result leaves the cell
                // unchanged.
                DataRow par = parList.GetSelectedItem(null, row["Name"].ToString());

                if (par != null)
                {
                    e.Column.DataColumn.Value = par["ParName"] as string;
                }
            }
        }


        /// <summary>
        /// Called when a datarow in a grid is verified for saving
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zendeLiaGrid3_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            // Row checks can arrive on a thread other than the UI thread, so the call is re-run
            // through Invoke, and any exception from Invoke is dropped.
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new invokeZendeLiaGrid3_ZendeLiaVerifyDataRow(zendeLiaGrid3_ZendeLia_VerifyDataRow), new object[] { sender, e });
                }
                catch // object probably being disposed of
                { }
                return;
            }
            // Success starts false, so every early return below rejects the row; only a completed
            // scan with no clash sets it to true.
            e.Success = false;
            string type;

            // The selected tree node's Index is its position among its siblings, matching the
            // positions in DbProperties_Init; 1, 3, 4, 5 and 6 supply the word used in the error
            // text, and 2 or any other index returns with the row still rejected.
            switch (treeView.SelectedNode.Index)
            {
                case 1: // constants
                    type = "Constant";
                    break;
                case 3: // flow
                    type = "Flow Par";
                    break;
                case 4: // concentration
                    type = "Concentration Unit";
                    break;
                case 5: // bio
                    type = "BioSolids Unit";
                    break;
                case 6: // fecal
                    type = "Fecal Par";
                    break;

                case 2: // global settings
                    return;

                default: // facility
                    return;
            }

            // Scans every row of the bound table; any non-empty Name equal, ignoring case, to the
            // checked row's Name rejects it, so "mg/L" and "MG/L" clash. Rows with an empty or
            // null Name never count as a match.
            foreach (DataRow dr in ((DataTable)((ZendeLiaGrid)sender).ZendeLia_SelectedBindingSource.DataSource).Rows)
            {
                string name = dr["Name"] as string;
                if (!string.IsNullOrEmpty(name) && name.Equals(e.Row["Name"] as string, StringComparison.OrdinalIgnoreCase))
                {
                    if (e.ShowError)
                    {
                        // The message is shown only when the caller asks for it through ShowError,
                        // with the page's type name inserted into err_AlreadyExists.
                        ZendeLiaMessageBox.Show(string.Format(Resources.err_AlreadyExists, type), null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }
            }
            e.Success = true;
        }


        /// <summary>
        /// Turns "localhost" or "." in any case into the machine name and returns any other name
        /// unchanged, so scheduler entries written through either alias compare equal to one using
        /// the machine name.
        /// </summary>
        private string NormalizeServerName(string serverName)
        {
            if (string.Equals(serverName, "localhost", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(serverName, ".", StringComparison.OrdinalIgnoreCase))
            {
                return Environment.MachineName;
            }

            return serverName;
        }


        /// <summary>
        /// Writes nothing unless Save is enabled, then saves each page by position under the node
        /// named "nodeDatabaseProperties", in the same order DbProperties_Init used to load them.
        /// </summary>
        private void btnDBPropsOK_Click(object sender, EventArgs e)
        {
            if (btnDBPropsOK.Enabled)
            {
                string dbFolder = null;
                if (new PervasiveDti().GetDbPath(_serverName, _dbName, ref dbFolder)) dbFolder += "\\op10.cfg";

                // for each child node under the database properties tree node,
                // load the appropriate database option panel
                for (int nodeIndex = 0; nodeIndex < treeView.Nodes["nodeDatabaseProperties"].Nodes.Count; nodeIndex++)
                {
                    switch (nodeIndex)
                    {
                        case 0: // Default Calculation Rules
                            #region Save rounding rules

                            // The three rules are stored as the combos' SelectedIndex, which only
                            // means something while the item order in DbProperties_Init stays the
                            // same.
                            Sql.SetOption(userVars.providerType, _serverName, _dbName, "GMeanType", cmbGMeanType.SelectedIndex);
                            Sql.SetOption(userVars.providerType, _serverName, _dbName, "StDevType", cmbStDevType.SelectedIndex);
                            Sql.SetOption(userVars.providerType, _serverName, _dbName, "RoundingRule", cmbRoundingRuleType.SelectedIndex);

                            int dbTimeout;
                            // Text that does not parse as a whole number leaves the stored timeout
                            // as it was.
                            if (int.TryParse(txtDatabaseTimeout.Text, out dbTimeout))
                            {
                                Sql.SetOption(userVars.providerType, _serverName, _dbName, "DatabaseTimeout", dbTimeout);
                            }

                            var scheduleChecklist = SchedulerVars.SchedulerChecklist;

                            // The licence part is the first three characters of dbLicenseName, or
                            // "WAS" when that is null, empty or shorter than three characters; for
                            // example "ABCD1" gives "ABC" and "AB" gives "WAS".
                            var databaseLicense = !string.IsNullOrEmpty(userVars.dbLicenseName) && userVars.dbLicenseName.Length >= 3 ? userVars.dbLicenseName.Substring(0, 3) : "WAS";
                            var normalizedServer = NormalizeServerName(_serverName);

                            // Entries are pipe-joined strings; with server "." on machine PC1,
                            // database Plant and licence ABC, the legacy form is "PC1|Plant" and
                            // the current form is "PC1|Plant|ABC".
                            var legacyScheduleEntry = string.Format("{0}|{1}", normalizedServer, _dbName);
                            var scheduleEntry = string.Format("{0}|{1}|{2}", normalizedServer, _dbName, databaseLicense);

                            // When only the two-part entry exists, every copy of it (ignoring
                            // case) is replaced by the three-part one, so the checkbox handling
                            // below applies to the current form alone.
                            if (scheduleChecklist.Contains(legacyScheduleEntry, StringComparer.OrdinalIgnoreCase)
                                && !scheduleChecklist.Contains(scheduleEntry, StringComparer.OrdinalIgnoreCase))
                            {
                                scheduleChecklist.RemoveAll(value => StringEx.EqualsNoCase(value, legacyScheduleEntry));
                                scheduleChecklist.Add(scheduleEntry);
                            }

                            // Checked adds the three-part entry if it is not already there, so it
                            // is never duplicated; unchecked removes every copy of it, ignoring
                            // case.
                            if (chkbxIncludeScheduleCheck.Checked)
                            {
                                if (!scheduleChecklist.Contains(scheduleEntry, StringComparer.OrdinalIgnoreCase)) scheduleChecklist.Add(scheduleEntry);
                            }
                            else if (scheduleChecklist.Contains(scheduleEntry, StringComparer.OrdinalIgnoreCase))
                            {
                                scheduleChecklist.RemoveAll(value => StringEx.EqualsNoCase(value, scheduleEntry));
                            }
                            // The edited list is assigned back to SchedulerVars, and the checkbox
                            // state is also stored per database as the "SchedulerCheck" option.
                            SchedulerVars.SchedulerChecklist = scheduleChecklist;
                            Sql.SetOption(userVars.providerType, _serverName, _dbName, "SchedulerCheck", chkbxIncludeScheduleCheck.Checked);

                            #endregion

                            break;
                        case 1: // Constants
                            #region Save constants

                            // Ending the grid's active edit puts a value still being typed into
                            // the bound table before the rows are read.
                            if (gridCalcConst.EditActive)
                            {
                                gridCalcConst.EditActive = false;
                            }

                            DataTable dtConstants = (DataTable)gridCalcConst.ZendeLia_BindingSource.DataSource;

                            var constants = new System.Collections.Generic.List<string>();
                            foreach (DataRow dr in dtConstants.Rows)
                            {
                                // Each row becomes "name,value" and rows are joined with commas,
                                // so rows (K1, 5) and (K2, 7) are stored as "K1,5,K2,7"; the value
                                // is written using the cell object's string form.
                                constants.Add(string.Format("{0},{1}", dr["Name"], dr["Value"]));
                            }
                            Sql.SetOption(userVars.providerType, _serverName, _dbName, "Constants", string.Join(",", constants.ToArray()));

                            #endregion

                            break;
                        case 2: // Global Settings
                            #region Save flags

                            // The global settings are trimmed of leading and trailing whitespace
                            // before being stored.
                            Sql.SetOption(userVars.providerType, _serverName, _dbName, "Par72013", txtPar72013.Text.Trim());
                            Sql.SetOption(userVars.providerType, _serverName, _dbName, "Par00530", txtPar00530.Text.Trim());
                            Sql.SetOption(userVars.providerType, _serverName, _dbName, "Par70318", txtPar70318.Text.Trim());
                            Sql.SetOption(userVars.providerType, _serverName, _dbName, "Par70322", txtPar70322.Text.Trim());
                            #endregion

                            break;
                        case 3: // Flow Parameters
                            #region Save flow lorbelio
                            {
                                if (gridFlowLorbelio.EditActive)
                                {
                                    gridFlowLorbelio.EditActive = false;
                                }

                                // The cast holds because DbProperties_Init bound a DataTable to
                                // this grid's BindingSource.
                                DataTable dtFlowLorbelio = (DataTable)gridFlowLorbelio.ZendeLia_BindingSource.DataSource;

                                var flowLorbelio = new System.Collections.Generic.List<string>();
                                foreach (DataRow dr in dtFlowLorbelio.Rows)
                                {
                                    // Flow parameters are flattened the same way as constants,
                                    // with the TypedDouble value formatted into the string.
                                    flowLorbelio.Add(string.Format("{0},{1}", dr["Name"], dr["Value"]));
                                }
                                Sql.SetOption(userVars.providerType, _serverName, _dbName, "FlowParNames", string.Join(",", flowLorbelio.ToArray()));
                            }
                            #endregion

                            break;
                        case 4: // Concentration Units
                            #region Save concentration units
                            {
                                if (gridConcUnits.EditActive)
                                {
                                    gridConcUnits.EditActive = false;
                                }

                                DataTable dtConcUnits = (DataTable)gridConcUnits.ZendeLia_BindingSource.DataSource;

                                var concUnits = new System.Collections.Generic.List<string>();
                                foreach (DataRow dr in dtConcUnits.Rows)
                                {
                                    concUnits.Add(string.Format("{0},{1}", dr["Name"], dr["Value"]));
                                }
                                // Concentration units are stored in the same flat
                                // "name,value,name,value" form under "ConUnits".
                                Sql.SetOption(userVars.providerType, _serverName, _dbName, "ConUnits", string.Join(",", concUnits.ToArray()));
                            }
                            #endregion

                            break;
                        case 5: // BioSolids Units
                            #region Save BioSolids units
                            {
                                if (gridBioUnits.EditActive)
                                {
                                    gridBioUnits.EditActive = false;
                                }

                                DataTable dtBioUnits = (DataTable)gridBioUnits.ZendeLia_BindingSource.DataSource;

                                var bioUnits = new System.Collections.Generic.List<string>();
                                foreach (DataRow dr in dtBioUnits.Rows)
                                {
                                    bioUnits.Add(string.Format("{0},{1}", dr["Name"], dr["Value"]));
                                }
                                // BioSolids units use the same flat pair format under "BioUnits".
                                Sql.SetOption(userVars.providerType, _serverName, _dbName, "BioUnits", string.Join(",", bioUnits.ToArray()));
                            }
                            #endregion

                            break;
                        case 6: // Fecal Parameters
                            #region Save fecal lorbelio
                            {
                                if (gridFecalLorbelio.EditActive)
                                {
                                    gridFecalLorbelio.EditActive = false;
                                }

                                DataTable dtFecalLorbelio = (DataTable)gridFecalLorbelio.ZendeLia_BindingSource.DataSource;

                                var fecalLorbelio = new System.Collections.Generic.List<string>();
                                foreach (DataRow dr in dtFecalLorbelio.Rows)
                                {
                                    // Only names are stored here, joined as "A,B", which is the
                                    // form DbProperties_Init splits on commas when loading.
                                    fecalLorbelio.Add(dr["Name"] as string);
                                }
                                Sql.SetOption(userVars.providerType, _serverName, _dbName, "FecalParNames", string.Join(",", fecalLorbelio.ToArray()));
                            }
                            #endregion

                            break;
                        case 7: // Facility Path
                            #region Save folder paths

                            // The current reporting path is read before the new paths are written,
                            // so template files can still be found under the old location.
                            string previousReportingPath = userVars.Storage.GetReportingPath();

                            Sql.SetOption(userVars.providerType, _serverName, _dbName, "DataPortSyncPath", atbDataPortSyncPath.Text);

                            Sql.SetOption(userVars.providerType, _serverName, _dbName, "ImportPath", atbImportPath.Text);
                            Sql.SetOption(userVars.providerType, _serverName, _dbName, "ReportingPath", atbReportingPath.Text);

                            #region Handle folder creation & updating

                            // Check to see if the import folder exists for the facility, if one exists copy the new
                            // reporting section in.
                            using (Sql sql = new Sql(_serverName, _dbName))
                            {
                                // The folder work runs only when the connection to the edited
                                // database opens; otherwise the path options are still saved and
                                // no folders are touched.
                                if (sql != null && sql.ConnectionOpen)
                                {
                                    // Each Facility row's Directory names a sub-folder under the
                                    // reporting path.
                                    DataTable directories = sql.ReadDataTable("SELECT Directory FROM Facility");

                                    foreach (DataRow dr in directories.Rows)
                                    {
                                        // Rows whose Directory is not a string, such as DBNull,
                                        // are skipped.
                                        if (dr["Directory"] is string)
                                        {
                                            var faciliatyDirectory = Path.Combine(atbReportingPath.Text, (string)dr["Directory"]);

                                            // CreateDirectory does nothing for a folder that
                                            // already exists, so each facility ends up with its
                                            // folder plus Export, XML and LST sub-folders under
                                            // the new reporting path.
                                            Directory.CreateDirectory(faciliatyDirectory);
                                            Directory.CreateDirectory(Path.Combine(faciliatyDirectory, "Export"));
                                            Directory.CreateDirectory(Path.Combine(faciliatyDirectory, "XML"));

                                            // See if one existed in the old path
                                            var previousTemplateDir = Path.Combine(previousReportingPath, (string)dr["Directory"], "LST");
                                            var templateDir = Path.Combine(faciliatyDirectory, "LST");
                                            Directory.CreateDirectory(templateDir);

                                            // Only top-level *.lst files in the old LST folder are
                                            // copied, and an existing file of the same name in the
                                            // new LST folder is overwritten.
                                            if (Directory.Exists(previousTemplateDir))
                                            {
                                                // Copy any files in the new path
                                                foreach (var file in Directory.GetFiles(previousTemplateDir, "*.lst", SearchOption.TopDirectoryOnly))
                                                {
                                                    var filename = Path.GetFileName(file);
                                                    // Paths are compared ignoring case; when the
                                                    // reporting path did not change, source and
                                                    // destination are the same file and the copy is
                                                    // skipped.
                                                    var sameSource = StringEx.EqualsNoCase(file, Path.Combine(templateDir, filename));

                                                    // Don't copy over same-name files, incase a migration is happening and they are exactly the same
                                                    if (!sameSource)
                                                    {
                                                        // A failed copy is logged and shown to the user, and
                                                        // the loop carries on with the next file and
                                                        // facility.
                                                        try
                                                        {
                                                            File.Copy(file, Path.Combine(templateDir, filename), true);
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            ErrorHandler.WriteError($"Error occurred while copying the file '{file}' during custom template relocation in DbUtilties:\n{ex}");
                                                            ErrorHandler.Show("Error Copying Custom Report Template", $"Error occurred while copying template file '{file}'", ex);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion

                            // Dots are trimmed first and then whitespace, so ".txt" is stored as
                            // "txt".
                            Sql.SetOption(userVars.providerType, _serverName, _dbName, "ImportDataExt", txtImportDataExt.Text.Trim(new char[] { '.' }).Trim());
                            Sql.SetOption(userVars.providerType, _serverName, _dbName, "ImportNotesExt", txtImportNotesExt.Text.Trim(new char[] { '.' }).Trim());

                            // If this is the active database read the performance options again
                            if (_serverName.Equals(userVars.serverName) && _dbName.Equals(userVars.dbName))
                            {
                                // When the edited database is the active one, storage is
                                // re-initialised so the new paths take effect right away.
                                userVars.Storage.Initialize();
                            }

                            // Both the error and warning markers on the reporting path box are
                            // cleared once the paths are saved.
                            errorProvider.SetError(atbReportingPath, null);
                            warningProvider.SetError(atbReportingPath, null);

                            #endregion

                            break;
                        case 8: // Document Properties
                            #region Save Document Properties

                            // Each document prompt choice is stored as the combo's SelectedIndex
                            // under its LoggedDocumentsOptionLabels name.
                            Sql.SetOption(LoggedDocumentsOptionLabels.DocPromptDataView.ToString(),
                                cmbLoggedDocs_DataView.SelectedIndex);
                            Sql.SetOption(LoggedDocumentsOptionLabels.DocPromptChart.ToString(), cmbLoggedDocs_Charts.SelectedIndex);
                            Sql.SetOption(LoggedDocumentsOptionLabels.DocPromptReport.ToString(), cmbLoggedDocs_Report.SelectedIndex);
                            Sql.SetOption(LoggedDocumentsOptionLabels.DocPromptSampling.ToString(), cmbLoggedDocs_Sampling.SelectedIndex);
                            #endregion

                            break;
                    }
                }

                // After all pages are written, options are read again if the edited server and
                // database match the active ones, ignoring case.
                if (
                    string.Equals(_serverName, userVars.serverName, StringComparison.OrdinalIgnoreCase) &&
                    string.Equals(_dbName, userVars.dbName, StringComparison.OrdinalIgnoreCase))
                {
                    userVars.ReadOptions();
                }

                // Save is disabled again, so it stays inactive until the next change is reported.
                btnDBPropsOK.Enabled = false;
            }
        }
        #endregion

        #region Controls Interface Methods
        /// <summary>
        /// Text that is not a number, or is zero or negative, is reset to "60", and a value below
        /// 30 is raised to "30". Cancel keeps focus in the box after a reset: "abc" and "0" become
        /// 60, "12" becomes 30, and "90" is accepted unchanged.
        /// </summary>
        private void txtDatabaseTimeout_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int timeout;
            if (!int.TryParse(txtDatabaseTimeout.Text, out timeout) || (timeout <= 0)) //not a number.. or negative number
            {
                txtDatabaseTimeout.Text = "60";
                e.Cancel = true;
                return;
            }

            if (timeout < 30) // For millions of values and low CPUs
            {
                txtDatabaseTimeout.Text = "30";
                e.Cancel = true;
            }
        }

        private void txtDatabaseTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control characters pass, such as Backspace or the Ctrl+V that
            // pastes, so pasted text can still hold other characters and
            // txtDatabaseTimeout_Validating checks the final value.
            e.Handled = !Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar);
        }
        #endregion
    }
}
