/*
 * Provides a database utilities window for one server and database. A tree on the left drives two
 * tab controls whose headers are hidden. Selecting a node picks a main page and, for property
 * nodes, an inner property page. Every main tab change first offers to save pending property
 * edits, then refreshes the status text and runs the init routine for the new page. Loading reads
 * the user's admin rights, the database path, the saved layout and the logged-document options.
 * Closing repeats the save prompt and stores the layouts, and help requests open a topic chosen by
 * the visible page.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{
    public partial class frmDbUtilities : ZendeLiaForm
    {
        #region Global Variables

        /// <summary>
        /// Server and database names are set once by the constructor. Load uses them for the
        /// security lookup and the status caption.
        /// </summary>
        private string _serverName;
        private string _dbName;
        /// <summary>
        /// Filled during Load by PervasiveDti.GetDbPath through a ref argument.
        /// </summary>
        private string _dbPath;
        /// <summary>
        /// True when the current user's DBAdmin security flags for this server and database include
        /// Access. It is computed once in Load.
        /// </summary>
        private bool _dbAdminAccess;

        private string _renameFacName;
        private string _renameFacDir;

        private DataTable _rebuildTable;
        private string _rebuild_oldFile;
        private string _rebuild_newFile;

        /// <summary>
        /// Index of the main tab that was showing before the current change. It stays -1 until Load
        /// records the restored tab. tabMain_SelectedIndexChanged compares it with the properties
        /// page to decide whether the user is leaving that page, and updates it as its last step.
        /// </summary>
        private int _previousTab = -1;

        #endregion

        #region Controls

        private IContainer components;
        private ZendeLiaTabControl tabDBProps;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private ZendeLiaToolStrip toolStripDBProperties;
        private ToolStripContainer toolStripContainer2;
        private ZendeLiaGrid gridCalcConst;
        private ZendeLiaBindingNavigator zendeLiaBindingNavigator2;
        private ToolStripButton toolStripButton1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripTextBox toolStripTextBox1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton6;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripContainer toolStripContainer3;
        private ZendeLiaGrid gridFlowLorbelio;
        private ZendeLiaBindingNavigator zendeLiaBindingNavigator3;
        private ToolStripButton toolStripButton7;
        private ToolStripLabel toolStripLabel2;
        private ToolStripButton toolStripButton8;
        private ToolStripButton toolStripButton9;
        private ToolStripButton toolStripButton10;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripTextBox toolStripTextBox2;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolStripButton11;
        private ToolStripButton toolStripButton12;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripContainer toolStripContainer4;
        private ZendeLiaGrid gridConcUnits;
        private ZendeLiaBindingNavigator zendeLiaBindingNavigator4;
        private ToolStripButton toolStripButton13;
        private ToolStripLabel toolStripLabel3;
        private ToolStripButton toolStripButton14;
        private ToolStripButton toolStripButton15;
        private ToolStripButton toolStripButton16;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripTextBox toolStripTextBox3;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton toolStripButton17;
        private ToolStripButton toolStripButton18;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripContainer toolStripContainer5;
        private ZendeLiaGrid gridBioUnits;
        private ZendeLiaBindingNavigator zendeLiaBindingNavigator5;
        private ToolStripButton toolStripButton19;
        private ToolStripLabel toolStripLabel4;
        private ToolStripButton toolStripButton20;
        private ToolStripButton toolStripButton21;
        private ToolStripButton toolStripButton22;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripTextBox toolStripTextBox4;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton toolStripButton23;
        private ToolStripButton toolStripButton24;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripContainer toolStripContainer6;
        private ZendeLiaGrid gridFecalLorbelio;
        private ZendeLiaBindingNavigator zendeLiaBindingNavigator6;
        private ToolStripButton toolStripButton25;
        private ToolStripLabel toolStripLabel5;
        private ToolStripButton toolStripButton26;
        private ToolStripButton toolStripButton27;
        private ToolStripButton toolStripButton28;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripTextBox toolStripTextBox5;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripButton toolStripButton29;
        private ToolStripButton toolStripButton30;
        private ToolStripSeparator toolStripSeparator15;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblGMeanType;
        private ComboBox cmbGMeanType;
        private Label lblStDevType;
        private Label lblRoundingRuleType;
        private ComboBox cmbStDevType;
        private ComboBox cmbRoundingRuleType;
        private TabPage tabPage7;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblPar72013;
        private TextBox txtPar72013;
        private Label lblPar00530;
        private Label lblPar70318;
        private Label lblPar70322;
        private TextBox txtPar00530;
        private TextBox txtPar70318;
        private TextBox txtPar70322;
        /// <summary>
        /// Outer tab control with its tab headers hidden. Pages are reached only through
        /// treeView_AfterSelect, which selects a page and so raises tabMain_SelectedIndexChanged.
        /// </summary>
        private ZendeLiaTabControl tabMain;
        private TabPage pageDbProperties;
        private TabPage pageDbTables;
        private TabPage pageDbRebuild;
        private TabPage pageDbRename;
        private ToolStripContainer toolStripContainer1;
        private ToolStripContainer toolStripContainer7;
        private ZendeLiaGrid grdDbTables;
        private ZendeLiaBindingNavigator zendeLiaBindingNavigator1;
        private ToolStripButton bindingNavigatorAddNewItem;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorDeleteItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private ZendeLiaToolStrip toolStripTablesInfo;
        private ZendeLiaToolStrip toolStripRename;
        private ZendeLiaToolStrip toolStripRebuild;
        private TableLayoutPanel tableLayoutPanel3;
        private ComboBox cmbRenameType;
        private Label lblRename;
        private Label lblItem;
        private Label lblNewName;
        private TextBox txtNewName;
        private TableLayoutPanel tableLayoutPanel4;
        private GroupBox gbFiles;
        private TableLayoutPanel tableLayoutPanel5;
        private RadioButton rdoTableName;
        private Label lblDestination;
        private TableLayoutPanel tableLayoutPanel6;
        private Button btnSource;
        private TextBox txtSource;
        private TableLayoutPanel tableLayoutPanel7;
        private Button btnDestination;
        private TextBox txtDestination;
        private RadioButton rdoFileNames;
        private Label lblSource;
        private ComboBox cmbTableName;
        private CheckBox chkReplace;
        private GroupBox gbMethod;
        private TableLayoutPanel tableLayoutPanel10;
        private RadioButton rdoRebuildNormal;
        private RadioButton rdoRebuildIndexed;
        private ComboBox cmbRebuildIndex;
        private RadioButton rdoReconstructIndexed;
        private RadioButton rdoReconstructRange;
        private Label lblStart;
        private Label lblEnd;
        private TableLayoutPanel tableLayoutPanel11;
        private Button btnStart;
        private TextBox txtStart;
        private TableLayoutPanel tableLayoutPanel12;
        private Button btnEnd;
        private TextBox txtEnd;
        private ComboBox cmbReconstructIndex;
        private RadioButton rdoReconstructForce;
        private TableLayoutPanel tableLayoutPanel8;
        private Label lblRegServerName;
        private TextBox txtRegServerName;
        private Label lblRegDbName;
        private TextBox txtRegDbName;
        private Label lblRegUseCustomFormats;
        private TableLayoutPanel tableLayoutPanel13;
        private CheckBox chkRegUseCustomFormats;
        private Label lblRegDateFormat;
        private TextBox txtRegDateFormat;
        private Label lblRegMonthFormat;
        private Label lblRegTimeFormat;
        private TextBox txtRegMonthFormat;
        private TextBox txtRegTimeFormat;
        private TabPage pageDbRegistry;
        private ToolStripContainer toolStripContainer13;
        private ZendeLiaToolStrip toolStripRegistry;
        private Label label1;
        private TextBox txtDatabaseTimeout;
        private TabPage tabPage8;
        private TableLayoutPanel tableLayoutPanel14;
        private Label lblImportPath;
        private Label lblImportDataExt;
        private TextBox txtImportDataExt;
        private Label lblImportNotesExt;
        private TextBox txtImportNotesExt;
        private TabPage tabPage9;
        private MovableTableLayout movableTableLayout1;
        private Label lblLoggedDocs_DataView;
        private Label lblLoggedDocs_Chart;
        private Label lblLoggedDocs_Report;
        private ComboBox cmbLoggedDocs_DataView;
        private ComboBox cmbLoggedDocs_Charts;
        private ComboBox cmbLoggedDocs_Report;
        private Label lblLoggedDocs_Sampling;
        private ComboBox cmbLoggedDocs_Sampling;
        private Label label2;
        private CheckBox chkbxIncludeScheduleCheck;
        private ZendeLiaToolStrip toolStripMain;
        private ZendeLiaTreeView treeView;
        private SplitContainer splitContainerMain;
        private ZendeLiaTextBox atbItemName;
        private ZendeLiaTextBox atbImportPath;
        private Label lblDataPortSyncPath;
        private Label lblReportingPath;
        private ZendeLiaTextBox atbDataPortSyncPath;
        private ZendeLiaTextBox atbReportingPath;
        /// <summary>
        /// Two separate providers, so warnings can show their own icon. Load gives warningProvider
        /// a warning image in place of the default error icon.
        /// </summary>
        private ErrorProvider errorProvider;
        private ErrorProvider warningProvider;

        /// <summary>
        /// These buttons are created by field initializers rather than by the designer.
        /// btnDBPropsOK.Enabled serves as the pending-changes flag for the properties page: Load
        /// clears it, and both the tab-change and closing prompts appear only while it is set.
        /// </summary>
        private ToolStripButton btnDBPropsOK = new ToolStripButton();
        private ToolStripButton btnRename = new ToolStripButton();
        private ToolStripButton btnRebuildProps = new ToolStripButton();
        private ToolStripButton btnRebuild = new ToolStripButton();

        #endregion

        #region Constructors

        //*****************************************************************************

        public frmDbUtilities(string serverName, string dbName)
        {
            // Must run first, because every following line touches controls that it creates.
            InitializeComponent();

            // Centres on the screen when the form has neither a parent nor an owner at this point.
            // Otherwise it centres on the parent.
            StartPosition = ((Parent == null) && (Owner == null) ?
                FormStartPosition.CenterScreen : FormStartPosition.CenterParent);

            _serverName = serverName;
            _dbName = dbName;

            // Toolbars are forced visible, and tab headers are hidden so that navigation goes
            // through the tree alone.
            toolStripRebuild.Visible = true;
            toolStripDBProperties.Visible = true;
            toolStripRename.Visible = true;
            tabMain.HideTabs = true;
            tabDBProps.HideTabs = true;
        }

        #endregion

        #region System Event Handlers

        private void frmDbUtilities_Load(object sender, EventArgs e)
        {
            Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("properties"));

            // Starts with no pending property changes, so neither save prompt can fire until an
            // edit enables the OK button.
            btnDBPropsOK.Enabled = false;
            toolStripMain.ZendeLia_StatusText = "Modifying Properties for '" + _dbName + "'";
            // GetSecurityType returns a flag set for the DBAdmin section. ContainsFlag tests only
            // the Access bit.
            _dbAdminAccess = dataUser.GetSecurityType(_serverName, _dbName, ZendeLiaLicense.UserName,
                DBSecuritySection.DBAdmin).ContainsFlag(DBAdminType.Access);
            // The path comes back through the ref parameter into _dbPath.
            new PervasiveDti().GetDbPath(_serverName, _dbName, ref _dbPath);

            // LoadLayout may restore a previously selected tab, so _previousTab is taken after it.
            LoadLayout("DbUtilities");
            // Setting _previousTab equal to SelectedIndex before the manual call below makes the
            // "leaving the properties page" test fail. For example, if the restored index is 0
            // (properties), then 0 != 0 is false, so no save prompt appears and only the page init
            // and status run.
            _previousTab = tabMain.SelectedIndex;
            tabMain_SelectedIndexChanged(sender, e);

            // Reads the SchedulerCheck option as a boolean for the schedule-check box.
            chkbxIncludeScheduleCheck.Checked = Sql.GetOptionBoolean("SchedulerCheck");

            // The same pattern is repeated for four combos. Each combo is filled with the
            // LoggedDocumentsLogType names and its stored option is read as text. If that text
            // parses as an integer, it is used directly as the selected index. If it is empty or
            // not a number, the option is written back as 2 and index 2 is selected. For example,
            // "0" selects the first name, while "" or "abc" stores 2. A stored number must be a
            // valid index into the enum names.
            int docPromptIndex;
            string temp;
            cmbLoggedDocs_DataView.Items.AddRange(Enum.GetNames(typeof(LoggedDocumentsLogType)));
            temp = Sql.GetOptionString(LoggedDocumentsOptionLabels.DocPromptDataView.ToString());
            if (!string.IsNullOrEmpty(temp) && int.TryParse(temp, out docPromptIndex))
            {
                cmbLoggedDocs_DataView.SelectedIndex = docPromptIndex;
            }
            else
            {
                Sql.SetOption(LoggedDocumentsOptionLabels.DocPromptDataView.ToString(), 2);
                cmbLoggedDocs_DataView.SelectedIndex = 2;
            }

            // Chart documents use the same read-or-default-to-2 rule, stored under DocPromptChart.
            cmbLoggedDocs_Charts.Items.AddRange(Enum.GetNames(typeof(LoggedDocumentsLogType)));
            temp = Sql.GetOptionString(LoggedDocumentsOptionLabels.DocPromptChart.ToString());
            if (!string.IsNullOrEmpty(temp) && int.TryParse(temp, out docPromptIndex))
            {
                cmbLoggedDocs_Charts.SelectedIndex = docPromptIndex;
            }
            else
            {
                Sql.SetOption(LoggedDocumentsOptionLabels.DocPromptChart.ToString(), 2);
                cmbLoggedDocs_Charts.SelectedIndex = 2;
            }

            // Report documents use the same rule under DocPromptReport.
            cmbLoggedDocs_Report.Items.AddRange(Enum.GetNames(typeof(LoggedDocumentsLogType)));
            temp = Sql.GetOptionString(LoggedDocumentsOptionLabels.DocPromptReport.ToString());
            if (!string.IsNullOrEmpty(temp) && int.TryParse(temp, out docPromptIndex))
            {
                cmbLoggedDocs_Report.SelectedIndex = docPromptIndex;
            }
            else
            {
                Sql.SetOption(LoggedDocumentsOptionLabels.DocPromptReport.ToString(), 2);
                cmbLoggedDocs_Report.SelectedIndex = 2;
            }

            // Sampling gets its value loaded and defaulted like the other three combos, even
            // though its controls are hidden below.
            cmbLoggedDocs_Sampling.Items.AddRange(Enum.GetNames(typeof(LoggedDocumentsLogType)));
            temp = Sql.GetOptionString(LoggedDocumentsOptionLabels.DocPromptSampling.ToString());
            if (!string.IsNullOrEmpty(temp) && int.TryParse(temp, out docPromptIndex))
            {
                cmbLoggedDocs_Sampling.SelectedIndex = docPromptIndex;
            }
            else
            {
                Sql.SetOption(LoggedDocumentsOptionLabels.DocPromptSampling.ToString(), 2);
                cmbLoggedDocs_Sampling.SelectedIndex = 2;
            }

            // For any provider other than Pervasive, the table-properties and rebuild nodes and
            // pages are removed. That happens after the initial page init above. Removed pages can
            // never be the selected tab, so their branches in SetStatus and in the tab-change
            // handler do not match.
            if (userVars.providerType != DBProviderType.Pervasive)
            {
                treeView.Nodes.RemoveByKey("nodeTableProperties");
                treeView.Nodes.RemoveByKey("nodeRebuildTables");
                tabMain.TabPages.Remove(pageDbTables);
                tabMain.TabPages.Remove(pageDbRebuild);
            }

            // Do not allow for this option at this time
            lblLoggedDocs_Sampling.Visible = false;
            cmbLoggedDocs_Sampling.Visible = false;

            // Builds an Icon from a window handle obtained from the 16-pixel warning PNG bitmap.
            warningProvider.Icon = Icon.FromHandle(SharedResources.Properties.Resources.WarningPNG16x.GetHicon());

            // Expands every node so all pages are reachable without opening branches.
            treeView.ExpandAll();
        }
        private void frmDbUtilities_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Prompts only when the properties page is showing and the OK button is enabled. The
            // prompt offers only Yes or No and the close is never cancelled, so answering No
            // discards the edits.
            if (tabMain.SelectedIndex == tabMain.TabPages.IndexOf(pageDbProperties) && btnDBPropsOK.Enabled)
            {
                if (ZendeLiaMessageBox.Show(
                    string.Format(SharedResources.Properties.Resources.msg_Save,
                    SharedResources.Properties.Resources.frm_DbUtilities_TabDbProperties), null,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Reuses the OK handler to save, passing the closing event arguments as plain
                    // EventArgs.
                    btnDBPropsOK_Click(sender, e);
                }
            }

            // Layouts are saved on every close, whatever the answer to the prompt.
            grdDbTables.SaveLayout();
            SaveLayout("DbUtilities");
        }
        #endregion

        #region Control - Event Handlers

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Dispatches on the node's Name. nodeDatabaseProperties and nodeDBProps_General lead
            // to the same inner page. Selecting tabMain raises its change handler (save prompt and
            // page init) before the inner tab is chosen. A name not listed changes no page but
            // still refreshes the status.
            switch (treeView.SelectedNode.Name)
            {
                case "nodeDatabaseProperties":
                    tabMain.SelectTab(pageDbProperties);
                    tabDBProps.SelectTab(tabPage1);
                    break;
                case "nodeRegistrySettings":
                    tabMain.SelectTab(pageDbRegistry);
                    break;
                case "nodeRenameOptions":
                    tabMain.SelectTab(pageDbRename);
                    break;
                case "nodeTableProperties":
                    tabMain.SelectTab(pageDbTables);
                    break;
                case "nodeRebuildTables":
                    tabMain.SelectTab(pageDbRebuild);
                    break;
                case "nodeDBProps_General":
                    tabMain.SelectTab(pageDbProperties);
                    tabDBProps.SelectTab(tabPage1);
                    break;
                case "nodeDBProps_CalculationConstants":
                    tabMain.SelectTab(pageDbProperties);
                    tabDBProps.SelectTab(tabPage2);
                    // On grid pages, SelectInitialRow puts the selection on a starting row after
                    // the inner tab is shown.
                    gridCalcConst.SelectInitialRow();
                    break;
                case "nodeDBProps_CalculationParameters":
                    tabMain.SelectTab(pageDbProperties);
                    tabDBProps.SelectTab(tabPage7);
                    break;
                case "nodeDBProps_FlowParameters":
                    tabMain.SelectTab(pageDbProperties);
                    tabDBProps.SelectTab(tabPage3);
                    gridFlowLorbelio.SelectInitialRow();
                    break;
                case "nodeDBProps_ConcentrationUnits":
                    tabMain.SelectTab(pageDbProperties);
                    tabDBProps.SelectTab(tabPage4);
                    gridConcUnits.SelectInitialRow();
                    break;
                case "nodeDBProps_BioSolidsUnits":
                    tabMain.SelectTab(pageDbProperties);
                    tabDBProps.SelectTab(tabPage5);
                    gridBioUnits.SelectInitialRow();
                    break;
                case "nodeDBProps_FecalParameters":
                    tabMain.SelectTab(pageDbProperties);
                    tabDBProps.SelectTab(tabPage6);
                    gridFecalLorbelio.SelectInitialRow();
                    break;
                case "nodeDBProps_ImportSettings":
                    tabMain.SelectTab(pageDbProperties);
                    tabDBProps.SelectTab(tabPage8);
                    break;
                case "nodeDBProps_LoggedDocumentOptions":
                    tabMain.SelectTab(pageDbProperties);
                    tabDBProps.SelectTab(tabPage9);
                    break;
            }

            // Runs again after the inner tab is set. The status already written by tabMain's
            // handler reflected the previous inner page.
            SetStatus();
        }

        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Asks to save only when leaving the properties page for a different tab while edits
            // are pending. Re-selecting the same index does not ask. There is no cancel option, so
            // the switch goes ahead whichever answer is given.
            if (_previousTab == tabMain.TabPages.IndexOf(pageDbProperties) &&
                (tabMain.SelectedIndex != _previousTab) && btnDBPropsOK.Enabled)
            {
                if (ZendeLiaMessageBox.Show(
                    string.Format(SharedResources.Properties.Resources.msg_Save,
                    SharedResources.Properties.Resources.frm_DbUtilities_TabDbProperties),
                    null, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    btnDBPropsOK_Click(sender, e);
                }
            }

            SetStatus();

            // Runs the matching init routine each time its page becomes current, including when
            // returning to a page seen before. A page with no branch here gets no init.
            if (tabMain.SelectedTab.Equals(pageDbProperties))
            {
                DbProperties_Init();
            }
            else if (tabMain.SelectedTab.Equals(pageDbTables))
            {
                DbTables_Init();
            }
            else if (tabMain.SelectedTab.Equals(pageDbRebuild))
            {
                DbRebuild_Init();
            }
            else if (tabMain.SelectedTab.Equals(pageDbRename))
            {
                DbRename_Init();
            }
            else if (tabMain.SelectedTab.Equals(pageDbRegistry))
            {
                DbRegistry_Init();
            }

            // Recorded last, so the comparison above always sees the tab that was current before
            // this change.
            _previousTab = tabMain.SelectedIndex;
        }

        #endregion

        #region Code

        /// <summary>
        /// A change of selection in any property grid refreshes the status, so the count text after
        /// the newline stays current.
        /// </summary>
        private void grid_SelectionChanged(object sender, SelectionEventArgs e)
        {
            SetStatus();
        }

        private void SetStatus()
        {
            // Detects the current main page by comparing indexes, and writes the caption to that
            // page's own toolbar. Grid-backed property pages append the grid's ZendeLia_CountItem
            // on a second line. An inner page with no branch here leaves the previous caption
            // unchanged.
            if (tabMain.SelectedIndex == tabMain.TabPages.IndexOf(pageDbProperties))
            {
                if (tabDBProps.SelectedTab.Equals(tabPage1))
                {
                    toolStripDBProperties.ZendeLia_StatusText = "General Properties Options";
                }
                else if (tabDBProps.SelectedTab.Equals(tabPage2))
                {
                    toolStripDBProperties.ZendeLia_StatusText =
                        "Calculation Constants" + "\n" + gridCalcConst.ZendeLia_CountItem;
                }
                else if (tabDBProps.SelectedTab.Equals(tabPage7))
                {
                    toolStripDBProperties.ZendeLia_StatusText = "Calculation Parameters";
                }
                else if (tabDBProps.SelectedTab.Equals(tabPage3))
                {
                    toolStripDBProperties.ZendeLia_StatusText =
                        "Flow Parameters" + "\n" + gridFlowLorbelio.ZendeLia_CountItem;
                }
                else if (tabDBProps.SelectedTab.Equals(tabPage4))
                {
                    toolStripDBProperties.ZendeLia_StatusText =
                        "Concentration Units" + "\n" + gridConcUnits.ZendeLia_CountItem;
                }
                else if (tabDBProps.SelectedTab.Equals(tabPage5))
                {
                    toolStripDBProperties.ZendeLia_StatusText =
                        "BioSolids Units" + "\n" + gridBioUnits.ZendeLia_CountItem;
                }
                else if (tabDBProps.SelectedTab.Equals(tabPage6))
                {
                    toolStripDBProperties.ZendeLia_StatusText =
                        "Fecal Parameters" + "\n" + gridFecalLorbelio.ZendeLia_CountItem;
                }
                else if (tabDBProps.SelectedTab.Equals(tabPage8))
                {
                    toolStripDBProperties.ZendeLia_StatusText = "Storage and Import Settings";
                }
                else if (tabDBProps.SelectedTab.Equals(tabPage9))
                {
                    toolStripDBProperties.ZendeLia_StatusText = "Logged Documents Options";
                }
            }
            else if (tabMain.SelectedIndex == tabMain.TabPages.IndexOf(pageDbTables))
            {
                toolStripTablesInfo.ZendeLia_StatusText = "Database Table Properties";
            }
            else if (tabMain.SelectedIndex == tabMain.TabPages.IndexOf(pageDbRebuild))
            {
                toolStripRebuild.ZendeLia_StatusText = "Database Table Rebuild Utilities";
            }
            else if (tabMain.SelectedIndex == tabMain.TabPages.IndexOf(pageDbRename))
            {
                toolStripRename.ZendeLia_StatusText = "Rename Utilities";
            }
            else if (tabMain.SelectedIndex == tabMain.TabPages.IndexOf(pageDbRegistry))
            {
                toolStripRegistry.ZendeLia_StatusText = "Registry Settings";
            }
        }
        #endregion

        #region Help Event Handlers

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            // Answers help itself only while the form is visible. Otherwise the base class handles
            // the request.
            if (Visible)
            {
                // Chooses a topic by main page. The properties page and any page not listed fall
                // through to the general properties topic.
                if (tabMain.SelectedTab == pageDbRebuild)
                {
                    Help.ShowHelp(this, help.HelpNamespace, HelpNavigator.Topic, "DatabaseUtilitiesRebuild.htm");
                }
                else if (tabMain.SelectedTab == pageDbRegistry)
                {
                    Help.ShowHelp(this, help.HelpNamespace, HelpNavigator.Topic, "DatabaseUtilitiesRegistry.htm");
                }
                else if (tabMain.SelectedTab == pageDbRename)
                {
                    Help.ShowHelp(this, help.HelpNamespace, HelpNavigator.Topic, "DatabaseUtilitiesRename.htm");
                }
                else if (tabMain.SelectedTab == pageDbTables)
                {
                    Help.ShowHelp(this, help.HelpNamespace, HelpNavigator.Topic, "DatabaseUtilitiesTableProperties.htm");
                }
                else
                {
                    Help.ShowHelp(this, help.HelpNamespace, HelpNavigator.Topic, "Database_Properties.htm");
                }

                // Marking the request handled stops it from bubbling further once a topic has been
                // shown.
                hevent.Handled = true;
            }
            else
            {
                base.OnHelpRequested(hevent);
            }
        }
        #endregion
    }
}
