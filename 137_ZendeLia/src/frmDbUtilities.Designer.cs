using System;
using System.Drawing;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    public partial class frmDbUtilities
    {
        // Marshals the grid's VerifyDataRow handler onto the form's thread.
        private delegate void invokeZendeLiaGrid3_ZendeLiaVerifyDataRow(object sender, RowEventArgs e);

        /// <summary>
        /// Status strip on top; the page tree on the left and the page tabs (headers hidden) on the
        /// right. The property page holds its own tab control with one sub-page per child node of
        /// "Database Properties", in the order the Init/Save code switches on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider = new ErrorProvider(this.components) { ContainerControl = this, BlinkStyle = ErrorBlinkStyle.NeverBlink };
            this.warningProvider = new ErrorProvider(this.components) { ContainerControl = this, BlinkStyle = ErrorBlinkStyle.NeverBlink };
            this.SuspendLayout();

            // Helpers: a label/control table, a status strip, a grid page with its navigator.
            Func<TableLayoutPanel, Control[], TableLayoutPanel> table = (t, controls) =>
            {
                t.Dock = DockStyle.Fill;
                t.ColumnCount = 2;
                t.AutoSize = true;
                t.Padding = new Padding(8);
                t.Controls.AddRange(controls);
                return t;
            };
            Func<string, ZendeLiaToolStrip> status = name => new ZendeLiaToolStrip { Name = name, ZendeLia_IsStatus = true, BackColor = SystemColors.Info, GripStyle = ToolStripGripStyle.Hidden, Padding = new Padding(7), Stretch = true, Dock = DockStyle.Top };
            Func<string, Label> label = text => new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left };
            Func<ToolStripContainer, ZendeLiaGrid, ZendeLiaBindingNavigator, ToolStripItem[], ToolStripContainer> gridPage = (container, grid, nav, items) =>
            {
                ToolStripButton addNew = (ToolStripButton)items[0], delete = (ToolStripButton)items[2], first = (ToolStripButton)items[3], previous = (ToolStripButton)items[4], next = (ToolStripButton)items[8], last = (ToolStripButton)items[9];
                first.Text = "|.nav_First"; previous.Text = "|.nav_Previous"; next.Text = "|.nav_Next"; last.Text = "|.nav_Last";
                nav.Items.AddRange(new ToolStripItem[] { first, previous, items[5], items[6], items[1], items[7], next, last, items[10], addNew, delete });
                nav.AddNewItem = addNew;
                nav.CountItem = items[1];
                nav.CountItemFormat = "0 records";
                nav.DeleteItem = delete;
                nav.MoveFirstItem = first;
                nav.MovePreviousItem = previous;
                nav.MoveNextItem = next;
                nav.MoveLastItem = last;
                nav.PositionItem = (ToolStripTextBox)items[6];
                nav.GripStyle = ToolStripGripStyle.Hidden;
                nav.Stretch = true;
                nav.AttachGrid = grid;
                grid.Dock = DockStyle.Fill;
                grid.SelectionChanged += new EventHandler<SelectionEventArgs>(this.grid_SelectionChanged);
                container.Dock = DockStyle.Fill;
                container.ContentPanel.Controls.Add(grid);
                container.TopToolStripPanel.Controls.Add(nav);
                return container;
            };

            // 
            // tabDBProps: the database property sub-pages
            // 
            this.cmbGMeanType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
            this.cmbStDevType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
            this.cmbRoundingRuleType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
            this.txtDatabaseTimeout = new TextBox { Width = 60, MaxLength = 3 };
            this.chkbxIncludeScheduleCheck = new CheckBox { AutoSize = true, Text = Resources.frm_DbUtilities_IncludeScheduleCheck };
            this.tableLayoutPanel1 = table(new TableLayoutPanel(), new Control[] {
                this.lblGMeanType = label(Resources.frm_DbUtilities_GMeanType), this.cmbGMeanType,
                this.lblStDevType = label(Resources.frm_DbUtilities_StDevType), this.cmbStDevType,
                this.lblRoundingRuleType = label(Resources.frm_DbUtilities_RoundingRuleType), this.cmbRoundingRuleType,
                this.label1 = label(Resources.frm_DbUtilities_DatabaseTimeout), this.txtDatabaseTimeout,
                this.label2 = label(""), this.chkbxIncludeScheduleCheck });
            this.cmbGMeanType.SelectedIndexChanged += new EventHandler(this.DbPropertiesChange);
            this.cmbStDevType.SelectedIndexChanged += new EventHandler(this.DbPropertiesChange);
            this.cmbRoundingRuleType.SelectedIndexChanged += new EventHandler(this.DbPropertiesChange);
            this.txtDatabaseTimeout.TextChanged += new EventHandler(this.DbPropertiesChange);
            this.txtDatabaseTimeout.Validating += new System.ComponentModel.CancelEventHandler(this.txtDatabaseTimeout_Validating);
            this.txtDatabaseTimeout.KeyPress += new KeyPressEventHandler(this.txtDatabaseTimeout_KeyPress);
            this.chkbxIncludeScheduleCheck.CheckedChanged += new EventHandler(this.DbPropertiesChange);

            this.toolStripContainer2 = gridPage(new ToolStripContainer(), this.gridCalcConst = new ZendeLiaGrid(), this.zendeLiaBindingNavigator2 = new ZendeLiaBindingNavigator(), new ToolStripItem[] {
                this.toolStripButton1 = new ToolStripButton(), this.toolStripLabel1 = new ToolStripLabel(), this.toolStripButton2 = new ToolStripButton(), this.toolStripButton3 = new ToolStripButton(), this.toolStripButton4 = new ToolStripButton(),
                this.toolStripSeparator1 = new ToolStripSeparator(), this.toolStripTextBox1 = new ToolStripTextBox(), this.toolStripSeparator2 = new ToolStripSeparator(), this.toolStripButton5 = new ToolStripButton(), this.toolStripButton6 = new ToolStripButton(), this.toolStripSeparator3 = new ToolStripSeparator() });
            this.toolStripContainer3 = gridPage(new ToolStripContainer(), this.gridFlowLorbelio = new ZendeLiaGrid(), this.zendeLiaBindingNavigator3 = new ZendeLiaBindingNavigator(), new ToolStripItem[] {
                this.toolStripButton7 = new ToolStripButton(), this.toolStripLabel2 = new ToolStripLabel(), this.toolStripButton8 = new ToolStripButton(), this.toolStripButton9 = new ToolStripButton(), this.toolStripButton10 = new ToolStripButton(),
                this.toolStripSeparator4 = new ToolStripSeparator(), this.toolStripTextBox2 = new ToolStripTextBox(), this.toolStripSeparator5 = new ToolStripSeparator(), this.toolStripButton11 = new ToolStripButton(), this.toolStripButton12 = new ToolStripButton(), this.toolStripSeparator6 = new ToolStripSeparator() });
            this.toolStripContainer4 = gridPage(new ToolStripContainer(), this.gridConcUnits = new ZendeLiaGrid(), this.zendeLiaBindingNavigator4 = new ZendeLiaBindingNavigator(), new ToolStripItem[] {
                this.toolStripButton13 = new ToolStripButton(), this.toolStripLabel3 = new ToolStripLabel(), this.toolStripButton14 = new ToolStripButton(), this.toolStripButton15 = new ToolStripButton(), this.toolStripButton16 = new ToolStripButton(),
                this.toolStripSeparator7 = new ToolStripSeparator(), this.toolStripTextBox3 = new ToolStripTextBox(), this.toolStripSeparator8 = new ToolStripSeparator(), this.toolStripButton17 = new ToolStripButton(), this.toolStripButton18 = new ToolStripButton(), this.toolStripSeparator9 = new ToolStripSeparator() });
            this.toolStripContainer5 = gridPage(new ToolStripContainer(), this.gridBioUnits = new ZendeLiaGrid(), this.zendeLiaBindingNavigator5 = new ZendeLiaBindingNavigator(), new ToolStripItem[] {
                this.toolStripButton19 = new ToolStripButton(), this.toolStripLabel4 = new ToolStripLabel(), this.toolStripButton20 = new ToolStripButton(), this.toolStripButton21 = new ToolStripButton(), this.toolStripButton22 = new ToolStripButton(),
                this.toolStripSeparator10 = new ToolStripSeparator(), this.toolStripTextBox4 = new ToolStripTextBox(), this.toolStripSeparator11 = new ToolStripSeparator(), this.toolStripButton23 = new ToolStripButton(), this.toolStripButton24 = new ToolStripButton(), this.toolStripSeparator12 = new ToolStripSeparator() });
            this.toolStripContainer6 = gridPage(new ToolStripContainer(), this.gridFecalLorbelio = new ZendeLiaGrid(), this.zendeLiaBindingNavigator6 = new ZendeLiaBindingNavigator(), new ToolStripItem[] {
                this.toolStripButton25 = new ToolStripButton(), this.toolStripLabel5 = new ToolStripLabel(), this.toolStripButton26 = new ToolStripButton(), this.toolStripButton27 = new ToolStripButton(), this.toolStripButton28 = new ToolStripButton(),
                this.toolStripSeparator13 = new ToolStripSeparator(), this.toolStripTextBox5 = new ToolStripTextBox(), this.toolStripSeparator14 = new ToolStripSeparator(), this.toolStripButton29 = new ToolStripButton(), this.toolStripButton30 = new ToolStripButton(), this.toolStripSeparator15 = new ToolStripSeparator() });

            this.tableLayoutPanel2 = table(new TableLayoutPanel(), new Control[] {
                this.lblPar72013 = label(Resources.frm_DbUtilities_Par72013), this.txtPar72013 = new TextBox { Width = 150 },
                this.lblPar00530 = label(Resources.frm_DbUtilities_Par00530), this.txtPar00530 = new TextBox { Width = 150 },
                this.lblPar70318 = label(Resources.frm_DbUtilities_Par70318), this.txtPar70318 = new TextBox { Width = 150 },
                this.lblPar70322 = label(Resources.frm_DbUtilities_Par70322), this.txtPar70322 = new TextBox { Width = 150 } });
            foreach (TextBox t in new[] { txtPar72013, txtPar00530, txtPar70318, txtPar70322 })
                t.TextChanged += new EventHandler(this.DbPropertiesChange);

            this.atbDataPortSyncPath = new ZendeLiaTextBox { Name = "atbDataPortSyncPath", ZendeLia_Mode = ZendeLiaTextBoxMode.Modal, Dock = DockStyle.Fill, Margin = new Padding(3, 3, 20, 3) };
            this.atbImportPath = new ZendeLiaTextBox { Name = "atbImportPath", ZendeLia_Mode = ZendeLiaTextBoxMode.Modal, Dock = DockStyle.Fill, Margin = new Padding(3, 3, 20, 3) };
            this.atbReportingPath = new ZendeLiaTextBox { Name = "atbReportingPath", ZendeLia_Mode = ZendeLiaTextBoxMode.Modal, Dock = DockStyle.Fill, Margin = new Padding(3, 3, 20, 3) };
            this.tableLayoutPanel14 = table(new TableLayoutPanel(), new Control[] {
                this.lblDataPortSyncPath = label("DataPort hot-sync path:"), this.atbDataPortSyncPath,
                this.lblImportPath = label(Resources.frm_DbUtilities_ImportPath), this.atbImportPath,
                this.lblReportingPath = label("Reporting path:"), this.atbReportingPath,
                this.lblImportDataExt = label(Resources.frm_DbUtilities_ImportDataExt), this.txtImportDataExt = new TextBox { Width = 80 },
                this.lblImportNotesExt = label(Resources.frm_DbUtilities_ImportNotesExt), this.txtImportNotesExt = new TextBox { Width = 80 } });
            this.tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.atbDataPortSyncPath.OnButtonClick += new EventHandler(this.atbDataPortSyncPath_OnButtonClick);
            this.atbDataPortSyncPath.Validated += new EventHandler(this.atbDataPortSyncPath_Validated);
            this.atbImportPath.OnButtonClick += new EventHandler(this.atbImportPath_OnButtonClick);
            this.atbImportPath.Validated += new EventHandler(this.atbImportPath_Validated);
            this.atbReportingPath.OnButtonClick += new EventHandler(this.atbReportingPath_OnButtonClick);
            this.atbReportingPath.Validated += new EventHandler(this.atbReportingPath_Validated);
            this.txtImportDataExt.TextChanged += new EventHandler(this.ImportExtPropertiesChange);
            this.txtImportNotesExt.TextChanged += new EventHandler(this.ImportExtPropertiesChange);

            this.movableTableLayout1 = new MovableTableLayout();
            table(this.movableTableLayout1, new Control[] {
                this.lblLoggedDocs_DataView = label("DataView:"), this.cmbLoggedDocs_DataView = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 },
                this.lblLoggedDocs_Chart = label("Charts:"), this.cmbLoggedDocs_Charts = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 },
                this.lblLoggedDocs_Report = label("Reports:"), this.cmbLoggedDocs_Report = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 },
                this.lblLoggedDocs_Sampling = label("Sampling:"), this.cmbLoggedDocs_Sampling = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 } });
            this.cmbLoggedDocs_DataView.SelectionChangeCommitted += new EventHandler(this.cmbLoggedDocs_DataView_SelectionChangeCommitted);
            this.cmbLoggedDocs_Charts.SelectionChangeCommitted += new EventHandler(this.cmbLoggedDocs_Chart_SelectionChangeCommitted);
            this.cmbLoggedDocs_Report.SelectionChangeCommitted += new EventHandler(this.cmbLoggedDocs_Report_SelectionChangeCommitted);
            this.cmbLoggedDocs_Sampling.SelectionChangeCommitted += new EventHandler(this.cmbLoggedDocs_Sampling_SelectionChangeCommitted);

            this.tabDBProps = new ZendeLiaTabControl { Dock = DockStyle.Fill, Name = "tabDBProps" };
            this.tabPage1 = new TabPage("General");
            this.tabPage2 = new TabPage("Calculation Constants");
            this.tabPage7 = new TabPage("Calculation Parameters");
            this.tabPage3 = new TabPage("Flow Parameters");
            this.tabPage4 = new TabPage("Concentration Units");
            this.tabPage5 = new TabPage("BioSolids Units");
            this.tabPage6 = new TabPage("Fecal Parameters");
            this.tabPage8 = new TabPage("Storage and Import Settings");
            this.tabPage9 = new TabPage("Logged Documents Options");
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage2.Controls.Add(this.toolStripContainer2);
            this.tabPage7.Controls.Add(this.tableLayoutPanel2);
            this.tabPage3.Controls.Add(this.toolStripContainer3);
            this.tabPage4.Controls.Add(this.toolStripContainer4);
            this.tabPage5.Controls.Add(this.toolStripContainer5);
            this.tabPage6.Controls.Add(this.toolStripContainer6);
            this.tabPage8.Controls.Add(this.tableLayoutPanel14);
            this.tabPage9.Controls.Add(this.movableTableLayout1);
            this.tabDBProps.TabPages.AddRange(new[] { tabPage1, tabPage2, tabPage7, tabPage3, tabPage4, tabPage5, tabPage6, tabPage8, tabPage9 });

            this.toolStripDBProperties = status("toolStripDBProperties");
            this.toolStripContainer1 = new ToolStripContainer { Dock = DockStyle.Fill };
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tabDBProps);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripDBProperties);

            // 
            // pageDbTables
            // 
            this.toolStripTablesInfo = status("toolStripTablesInfo");
            this.toolStripContainer7 = gridPage(new ToolStripContainer(), this.grdDbTables = new ZendeLiaGrid(), this.zendeLiaBindingNavigator1 = new ZendeLiaBindingNavigator(), new ToolStripItem[] {
                this.bindingNavigatorAddNewItem = new ToolStripButton(), this.bindingNavigatorCountItem = new ToolStripLabel(), this.bindingNavigatorDeleteItem = new ToolStripButton(), this.bindingNavigatorMoveFirstItem = new ToolStripButton(), this.bindingNavigatorMovePreviousItem = new ToolStripButton(),
                this.bindingNavigatorSeparator = new ToolStripSeparator(), this.bindingNavigatorPositionItem = new ToolStripTextBox(), this.bindingNavigatorSeparator1 = new ToolStripSeparator(), this.bindingNavigatorMoveNextItem = new ToolStripButton(), this.bindingNavigatorMoveLastItem = new ToolStripButton(), this.bindingNavigatorSeparator2 = new ToolStripSeparator() });
            this.toolStripContainer7.TopToolStripPanel.Controls.Add(this.toolStripTablesInfo);

            // 
            // pageDbRebuild
            // 
            this.toolStripRebuild = status("toolStripRebuild");
            this.tableLayoutPanel6 = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill, AutoSize = true };
            this.tableLayoutPanel6.Controls.AddRange(new Control[] { this.txtSource = new TextBox { Width = 300 }, this.btnSource = new Button { Text = "...", Width = 30 } });
            this.tableLayoutPanel7 = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill, AutoSize = true };
            this.tableLayoutPanel7.Controls.AddRange(new Control[] { this.txtDestination = new TextBox { Width = 300 }, this.btnDestination = new Button { Text = "...", Width = 30 } });
            this.tableLayoutPanel5 = table(new TableLayoutPanel(), new Control[] {
                this.rdoTableName = new RadioButton { Text = Resources.frm_DbUtilities_DbR_rdoTableName, AutoSize = true }, this.cmbTableName = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 },
                new Label(), this.chkReplace = new CheckBox { Text = Resources.frm_DbUtilities_DbR_chkReplace, AutoSize = true },
                this.rdoFileNames = new RadioButton { Text = Resources.frm_DbUtilities_DbR_rdoFileNames, AutoSize = true }, new Label(),
                this.lblSource = label(Resources.frm_DbUtilities_DbR_lblSource), this.tableLayoutPanel6,
                this.lblDestination = label(Resources.frm_DbUtilities_DbR_lblDestination), this.tableLayoutPanel7 });
            this.gbFiles = new GroupBox { Text = Resources.frm_DbUtilities_DbR_gbFiles, Dock = DockStyle.Fill, AutoSize = true };
            this.gbFiles.Controls.Add(this.tableLayoutPanel5);
            this.tableLayoutPanel11 = new TableLayoutPanel { ColumnCount = 2, AutoSize = true };
            this.tableLayoutPanel11.Controls.AddRange(new Control[] { this.txtStart = new TextBox { Width = 150 }, this.btnStart = new Button { Text = "...", Width = 30 } });
            this.tableLayoutPanel12 = new TableLayoutPanel { ColumnCount = 2, AutoSize = true };
            this.tableLayoutPanel12.Controls.AddRange(new Control[] { this.txtEnd = new TextBox { Width = 150 }, this.btnEnd = new Button { Text = "...", Width = 30 } });
            this.tableLayoutPanel10 = table(new TableLayoutPanel(), new Control[] {
                this.rdoRebuildNormal = new RadioButton { Text = Resources.frm_DbUtilities_DbR_rdoRebuildNormal, AutoSize = true }, new Label(),
                this.rdoRebuildIndexed = new RadioButton { Text = Resources.frm_DbUtilities_DbR_rdoRebuildIndexed, AutoSize = true }, this.cmbRebuildIndex = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 },
                this.rdoReconstructIndexed = new RadioButton { Text = Resources.frm_DbUtilities_DbR_rdoReconstructIndexed, AutoSize = true }, this.cmbReconstructIndex = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 },
                this.rdoReconstructRange = new RadioButton { Text = Resources.frm_DbUtilities_DbR_rdoReconstructRange, AutoSize = true }, new Label(),
                this.lblStart = label(Resources.frm_DbUtilities_DbR_lblStart), this.tableLayoutPanel11,
                this.lblEnd = label(Resources.frm_DbUtilities_DbR_lblEnd), this.tableLayoutPanel12,
                this.rdoReconstructForce = new RadioButton { Text = Resources.frm_DbUtilities_DbR_rdoReconstructForce, AutoSize = true } });
            this.gbMethod = new GroupBox { Text = Resources.frm_DbUtilities_DbR_gbMethod, Dock = DockStyle.Fill, AutoSize = true };
            this.gbMethod.Controls.Add(this.tableLayoutPanel10);
            this.tableLayoutPanel4 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3 };
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.gbFiles, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.gbMethod, 0, 1);
            this.btnSource.Click += new EventHandler(this.btnSource_Click);
            this.btnDestination.Click += new EventHandler(this.btnDestination_Click);
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            this.btnEnd.Click += new EventHandler(this.btnEnd_Click);
            foreach (ComboBox c in new[] { cmbRebuildIndex, cmbReconstructIndex })
            {
                c.DropDown += new EventHandler(this.cmbIndex_DropDown);
                c.SelectedIndexChanged += new EventHandler(this.VerifyButtonStatus);
            }
            foreach (RadioButton r in new[] { rdoTableName, rdoFileNames })
                r.CheckedChanged += new EventHandler(this.VerifyFileSelection);
            this.cmbTableName.SelectedIndexChanged += new EventHandler(this.VerifyFileSelection);
            this.chkReplace.CheckedChanged += new EventHandler(this.VerifyFileSelection);
            this.txtSource.TextChanged += new EventHandler(this.VerifyFileSelection);
            this.txtDestination.TextChanged += new EventHandler(this.VerifyFileSelection);
            foreach (RadioButton r in new[] { rdoRebuildNormal, rdoRebuildIndexed, rdoReconstructIndexed, rdoReconstructRange, rdoReconstructForce })
                r.CheckedChanged += new EventHandler(this.VerifyMethodSelection);
            this.txtStart.TextChanged += new EventHandler(this.VerifyButtonStatus);
            this.txtEnd.TextChanged += new EventHandler(this.VerifyButtonStatus);

            // 
            // pageDbRename
            // 
            this.toolStripRename = status("toolStripRename");
            this.atbItemName = new ZendeLiaTextBox { Name = "atbItemName", ZendeLia_Mode = ZendeLiaTextBoxMode.Modal, Width = 250 };
            this.tableLayoutPanel3 = table(new TableLayoutPanel(), new Control[] {
                this.lblRename = label("Rename:"), this.cmbRenameType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 },
                this.lblItem = label("Item:"), this.atbItemName,
                this.lblNewName = label("New name:"), this.txtNewName = new TextBox { Width = 250 } });
            this.cmbRenameType.SelectedIndexChanged += new EventHandler(this.cmbRenameType_SelectedIndexChanged);
            this.atbItemName.OnButtonClick += new EventHandler(this.atbItemName_OnButtonClick);
            this.atbItemName.Validated += new EventHandler(this.DbRenameValidate);
            this.txtNewName.Validated += new EventHandler(this.DbRenameValidate);

            // 
            // pageDbRegistry
            // 
            this.toolStripRegistry = status("toolStripRegistry");
            this.tableLayoutPanel13 = new TableLayoutPanel { ColumnCount = 1, AutoSize = true };
            this.tableLayoutPanel13.Controls.Add(this.chkRegUseCustomFormats = new CheckBox { AutoSize = true });
            this.tableLayoutPanel8 = table(new TableLayoutPanel(), new Control[] {
                this.lblRegServerName = label(Resources.frm_DbUtilities_RegServerName), this.txtRegServerName = new TextBox { Width = 250, ReadOnly = true },
                this.lblRegDbName = label(Resources.frm_DbUtilities_RegDbName), this.txtRegDbName = new TextBox { Width = 250, ReadOnly = true },
                this.lblRegUseCustomFormats = label(Resources.frm_DbUtilities_RegUseCustomFormats), this.tableLayoutPanel13,
                this.lblRegDateFormat = label(Resources.frm_DbUtilities_RegDateFormat), this.txtRegDateFormat = new TextBox { Width = 150 },
                this.lblRegMonthFormat = label(Resources.frm_DbUtilities_RegMonthFormat), this.txtRegMonthFormat = new TextBox { Width = 150 },
                this.lblRegTimeFormat = label(Resources.frm_DbUtilities_RegTimeFormat), this.txtRegTimeFormat = new TextBox { Width = 150 } });
            this.chkRegUseCustomFormats.CheckedChanged += new EventHandler(this.chkRegUseCustomFormats_CheckedChanged);
            this.txtRegDateFormat.Validated += new EventHandler(this.txtRegDateFormat_Validated);
            this.txtRegMonthFormat.Validated += new EventHandler(this.txtRegMonthFormat_Validated);
            this.txtRegTimeFormat.Validated += new EventHandler(this.txtRegTimeFormat_Validated);
            this.toolStripContainer13 = new ToolStripContainer { Dock = DockStyle.Fill };
            this.toolStripContainer13.ContentPanel.Controls.Add(this.tableLayoutPanel8);
            this.toolStripContainer13.TopToolStripPanel.Controls.Add(this.toolStripRegistry);

            // 
            // tabMain
            // 
            this.tabMain = new ZendeLiaTabControl { Dock = DockStyle.Fill, Name = "tabMain" };
            this.pageDbProperties = new TabPage(Resources.frm_DbUtilities_TabDbProperties);
            this.pageDbRegistry = new TabPage(Resources.frm_DbUtilities_TabDbRegistry);
            this.pageDbRename = new TabPage(Resources.frm_DbUtilities_TabDbRename);
            this.pageDbTables = new TabPage(Resources.frm_DbUtilities_TabDbTables);
            this.pageDbRebuild = new TabPage(Resources.frm_DbUtilities_TabDbRebuild);
            this.pageDbProperties.Controls.Add(this.toolStripContainer1);
            this.pageDbRegistry.Controls.Add(this.toolStripContainer13);
            this.pageDbRename.Controls.Add(this.tableLayoutPanel3);
            this.pageDbRename.Controls.Add(this.toolStripRename);
            this.pageDbTables.Controls.Add(this.toolStripContainer7);
            this.pageDbRebuild.Controls.Add(this.tableLayoutPanel4);
            this.pageDbRebuild.Controls.Add(this.toolStripRebuild);
            this.tabMain.TabPages.AddRange(new[] { pageDbProperties, pageDbRegistry, pageDbRename, pageDbTables, pageDbRebuild });
            this.tabMain.SelectedIndexChanged += new EventHandler(this.tabMain_SelectedIndexChanged);

            // 
            // treeView: the child order of nodeDatabaseProperties is the order the Init, Save and
            // VerifyDataRow code switches on.
            // 
            this.treeView = new ZendeLiaTreeView { Dock = DockStyle.Fill, Name = "treeView", HideSelection = false };
            TreeNode props = this.treeView.Nodes.Add("nodeDatabaseProperties", "Database Properties");
            props.Nodes.Add("nodeDBProps_General", "General");
            props.Nodes.Add("nodeDBProps_CalculationConstants", "Calculation Constants");
            props.Nodes.Add("nodeDBProps_CalculationParameters", "Calculation Parameters");
            props.Nodes.Add("nodeDBProps_FlowParameters", "Flow Parameters");
            props.Nodes.Add("nodeDBProps_ConcentrationUnits", "Concentration Units");
            props.Nodes.Add("nodeDBProps_BioSolidsUnits", "BioSolids Units");
            props.Nodes.Add("nodeDBProps_FecalParameters", "Fecal Parameters");
            props.Nodes.Add("nodeDBProps_ImportSettings", "Storage and Import Settings");
            props.Nodes.Add("nodeDBProps_LoggedDocumentOptions", "Logged Documents Options");
            this.treeView.Nodes.Add("nodeRegistrySettings", "Registry Settings");
            this.treeView.Nodes.Add("nodeRenameOptions", "Rename Options");
            this.treeView.Nodes.Add("nodeTableProperties", "Table Properties");
            this.treeView.Nodes.Add("nodeRebuildTables", "Rebuild Tables");
            this.treeView.AfterSelect += new TreeViewEventHandler(this.treeView_AfterSelect);

            this.splitContainerMain = new SplitContainer { Dock = DockStyle.Fill, Name = "splitContainerMain", Size = new Size(860, 530), SplitterDistance = 200, FixedPanel = FixedPanel.Panel1 };
            this.splitContainerMain.Panel1.Controls.Add(this.treeView);
            this.splitContainerMain.Panel2.Controls.Add(this.tabMain);

            this.toolStripMain = status("toolStripMain");

            // 
            // frmDbUtilities
            // 
            this.ClientSize = new Size(860, 560);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.toolStripMain);
            this.Name = "frmDbUtilities";
            this.Text = Resources.frm_DbUtilities_Title;
            this.Load += new EventHandler(this.frmDbUtilities_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmDbUtilities_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
