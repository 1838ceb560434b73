/*
 * Builds the properties window's controls, lays them out on three main tabs, and wires their
 * events, with setup continued in three chained follow-up methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Speech.Synthesis;

using C1.Win.C1FlexGrid;
using C1.Win.C1TrueDBGrid;
using DevExpress.XtraEditors;


namespace ZendeLia {
	public partial class frmAllProperties : ZendeLiaForm, System.Windows.Forms.IMessageFilter {


		#region Designer-Generated Code
		/// <summary>
		/// Layout is suspended on each container here and not resumed in this body, so it stays
		/// suspended while the Part2 to Part4 calls run.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.TreeNode nodeSetupOptions3 = new System.Windows.Forms.TreeNode("Setup Options");
			System.Windows.Forms.TreeNode nodeDisplayOptions3 = new System.Windows.Forms.TreeNode("Display Options");
			System.Windows.Forms.TreeNode nodeFontAndColor3 = new System.Windows.Forms.TreeNode("Font and Color");
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageDataViewProperties = new System.Windows.Forms.TabPage();
			this.splitter_DVProperties = new SplitContainer();
			this.treeView_DVProperties = new ZendeLiaTreeView();
			this.tabControl_DVProperties = new ZendeLiaTabControl();
			this.tabPage_SetupOptions = new System.Windows.Forms.TabPage();
			this.movableTableLayout9 = new ZendeLia.MovableTableLayout();
			this.lbl_DVProperties_StartupOffset = new System.Windows.Forms.Label();
			this.lbl_DVProperties_DayOfWeek = new System.Windows.Forms.Label();
			this.lbl_DVProperties_DVType = new System.Windows.Forms.Label();
			this.lbl_DVProperties_HourlyInterval = new System.Windows.Forms.Label();
			this.cmb_DVProperties_DVType = new System.Windows.Forms.ComboBox();
			this.cmb_DVProperties_HourlyInterval = new System.Windows.Forms.ComboBox();
			this.lbl_DVProperties_Facility = new System.Windows.Forms.Label();
			this.atb_DVProperties_Facility = new ZendeLia.ZendeLiaTextBox();
			this.lbl_DVProperties_InvertedView = new System.Windows.Forms.Label();
			this.chkbx_DVProperties_Inverted = new System.Windows.Forms.CheckBox();
			this.lbl_DVProperties_DVName = new System.Windows.Forms.Label();
			this.txt_DVProperties_Name = new System.Windows.Forms.TextBox();
			this.lbl_DVProperties_DisplayRange = new System.Windows.Forms.Label();
			this.cmb_DVProperties_DisplayRange = new System.Windows.Forms.ComboBox();
			this.cmb_DVProperties_StartupOffset = new System.Windows.Forms.ComboBox();
			this.cmb_DVProperties_StartDayOfWeek = new System.Windows.Forms.ComboBox();
			this.lblGeneralOptions = new System.Windows.Forms.Label();
			this.lblStartupOffsetOptions = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblOtherOptions = new System.Windows.Forms.Label();
			this.chkbx_DVProperties_Protected = new System.Windows.Forms.CheckBox();
			this.lbl_DVProperties_Protected = new System.Windows.Forms.Label();
			this.lbl_DVProperties_Intermittent = new System.Windows.Forms.Label();
			this.chkbx_DVProperties_Intermittent = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.btnRenameDV = new System.Windows.Forms.Button();
			this.tabPage_DisplayOptions = new System.Windows.Forms.TabPage();
			this.movableTableLayout14 = new ZendeLia.MovableTableLayout();
			this.label9 = new System.Windows.Forms.Label();
			this.chkbx_ColumnHeader_HideColumnIcons = new System.Windows.Forms.CheckBox();
			this.label22 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.chkbx_ColZero_DVName = new System.Windows.Forms.CheckBox();
			this.chkbx_ColZero_DVType = new System.Windows.Forms.CheckBox();
			this.chkbx_ColZero_DateRange = new System.Windows.Forms.CheckBox();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.chkbx_StatusBarSummaries_Sum = new System.Windows.Forms.CheckBox();
			this.label12 = new System.Windows.Forms.Label();
			this.chkbx_StatusBarSummaries_Avg = new System.Windows.Forms.CheckBox();
			this.label13 = new System.Windows.Forms.Label();
			this.chkbx_StatusBarSummaries_Max = new System.Windows.Forms.CheckBox();
			this.label14 = new System.Windows.Forms.Label();
			this.chkbx_StatusBarSummaries_Min = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.chkbx_StatusBarSummaries_Count = new System.Windows.Forms.CheckBox();
			this.label16 = new System.Windows.Forms.Label();
			this.chkbx_StatusBarSummaries_GMean = new System.Windows.Forms.CheckBox();
			this.label17 = new System.Windows.Forms.Label();
			this.chkbx_StatusBarSummaries_StdDev = new System.Windows.Forms.CheckBox();
			this.chkbx_DataDisplay_HideLimitCellIcon = new System.Windows.Forms.CheckBox();
			this.label26 = new System.Windows.Forms.Label();
			this.chkbx_DataDisplay_HideQuickNoteCellIcon = new System.Windows.Forms.CheckBox();
			this.label27 = new System.Windows.Forms.Label();
			this.chkbx_DataDisplay_RowStriping = new System.Windows.Forms.CheckBox();
			this.label59 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.chkbx_ColumnHeader_FullColumnColor = new System.Windows.Forms.CheckBox();
			this.chkbx_ColZero_CellLabel = new System.Windows.Forms.CheckBox();
			this.label32 = new System.Windows.Forms.Label();
			this.txt_ColZero_CellLabel = new System.Windows.Forms.TextBox();
			this.tabPage_FontAndColor = new System.Windows.Forms.TabPage();
			this.movableTableLayout15 = new ZendeLia.MovableTableLayout();
			this.label1 = new System.Windows.Forms.Label();
			this.atb_ColZero_InfoCellFont = new ZendeLia.ZendeLiaTextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.atb_ColumnHeader_Font = new ZendeLia.ZendeLiaTextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.atb_RowProps_Font = new ZendeLia.ZendeLiaTextBox();
			this.label51 = new System.Windows.Forms.Label();
			this.atb_DataDisplay_Font = new ZendeLia.ZendeLiaTextBox();
			this.label39 = new System.Windows.Forms.Label();
			this.cmb_RowProps_DateFormat = new System.Windows.Forms.ComboBox();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.atb_DataDisplay_OverLimitColor = new ZendeLia.ZendeLiaTextBox();
			this.atb_DataDisplay_QuickNoteColor = new ZendeLia.ZendeLiaTextBox();
			this.label30 = new System.Windows.Forms.Label();
			this.atb_GroupHeader_Font = new ZendeLia.ZendeLiaTextBox();
			this.zendeLiaToolStrip_DVProperties = new ZendeLia.ZendeLiaToolStrip();
			this.tabPageColumnSetup = new System.Windows.Forms.TabPage();
			this.movablePanel1 = new ZendeLia.MovablePanel();
			this.splitter_ColumnProperties = new SplitContainer();
			this.gridColumnSetup = new ZendeLiaGrid();
			this.navColumnProps = new ZendeLia.ZendeLiaBindingNavigator();
			this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
			this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
			this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.propertyGrid_ColumnProperties = new System.Windows.Forms.PropertyGrid();
			this.zendeLiaToolStrip_ColumnProperties = new ZendeLia.ZendeLiaToolStrip();
			this.tabPagePrintProperties = new System.Windows.Forms.TabPage();
			this.splitter_PrintProperties = new SplitContainer();
			this.treeView_PrintProperties = new ZendeLiaTreeView();
			this.tabControl_PrintProperties = new ZendeLiaTabControl();
			this.tabPage_PrintProperties_DataView = new System.Windows.Forms.TabPage();
			this.movableTableLayout2 = new ZendeLia.MovableTableLayout();
			this.chkbx_PrintProperties_GroupHeaders = new System.Windows.Forms.CheckBox();
			this.chkbx_PrintProperties_ColumnSummaries = new System.Windows.Forms.CheckBox();
			this.chkbx_PrintProperties_GridLines = new System.Windows.Forms.CheckBox();
			this.chkbx_PrintProperties_WorksheetOnly = new System.Windows.Forms.CheckBox();
			this.tabPage_PrintProperties_Page = new System.Windows.Forms.TabPage();
			this.movableTableLayout3 = new ZendeLia.MovableTableLayout();
			this.groupBox_PrintProperties_Orientation = new System.Windows.Forms.GroupBox();
			this.movableTableLayout4 = new ZendeLia.MovableTableLayout();
			this.pb_PrintProperties_Portrait = new System.Windows.Forms.PictureBox();
			this.pb_PrintProperties_Landscape = new System.Windows.Forms.PictureBox();
			this.rb_PrintProperties_Portrait = new System.Windows.Forms.RadioButton();
			this.rb_PrintProperties_Landscape = new System.Windows.Forms.RadioButton();
			this.groupBox_PrintProperties_ColorSizeQuality = new System.Windows.Forms.GroupBox();
			this.movableTableLayout5 = new ZendeLia.MovableTableLayout();
			this.lbl_PrintProperties_Color = new System.Windows.Forms.Label();
			this.lbl_PrintProperties_PaperSize = new System.Windows.Forms.Label();
			this.rb_PrintProperties_PrintColor = new System.Windows.Forms.RadioButton();
			this.rb_PrintProperties_PrintBW = new System.Windows.Forms.RadioButton();
			this.cmbPrintProperties_PaperSize = new System.Windows.Forms.ComboBox();
			this.groupBox_PrintProperties_Scaling = new System.Windows.Forms.GroupBox();
			this.movableTableLayout6 = new ZendeLia.MovableTableLayout();
			this.rb_PrintProperties_SizePercent = new System.Windows.Forms.RadioButton();
			this.rb_PrintProperties_FitToPage = new System.Windows.Forms.RadioButton();
			this.numUpDown_PrintProperties_SizePercent = new System.Windows.Forms.NumericUpDown();
			this.lbl_PrintProperties_SizePercentPercentSign = new System.Windows.Forms.Label();
			this.rb_PrintProperties_FitToPageWidth = new System.Windows.Forms.RadioButton();
			this.tabPage_PrintProperties_Margin = new System.Windows.Forms.TabPage();
			this.movableTableLayout7 = new ZendeLia.MovableTableLayout();
			this.groupBox_PrintProperties_Margins = new System.Windows.Forms.GroupBox();
			this.movableTableLayout8 = new ZendeLia.MovableTableLayout();
			this.lbl_PrintProperties_MarginTop = new System.Windows.Forms.Label();
			this.lbl_PrintProperties_MarginRight = new System.Windows.Forms.Label();
			this.lbl_PrintProperties_MarginBottom = new System.Windows.Forms.Label();
			this.lbl_PrintProperties_MarginLeft = new System.Windows.Forms.Label();
			this.numUpDown_PrintProperties_MarginTop = new System.Windows.Forms.NumericUpDown();
			this.numUpDown_PrintProperties_MarginRight = new System.Windows.Forms.NumericUpDown();
			this.numUpDown_PrintProperties_MarginBottom = new System.Windows.Forms.NumericUpDown();
			this.numUpDown_PrintProperties_MarginLeft = new System.Windows.Forms.NumericUpDown();
			this.tabPage_PrintProperties_HeaderFooter = new System.Windows.Forms.TabPage();
			this.movableTableLayout10 = new ZendeLia.MovableTableLayout();
			this.groupBox_PrintProperties_Header = new System.Windows.Forms.GroupBox();
			this.movableTableLayout11 = new ZendeLia.MovableTableLayout();
			this.chkbx_PrintProperties_HeaderFirstPageOnly = new System.Windows.Forms.CheckBox();
			this.lbl_PrintProperties_LeftHeader = new System.Windows.Forms.Label();
			this.txt_PrintProperties_LeftHeader = new System.Windows.Forms.TextBox();
			this.txt_PrintProperties_CenterHeader = new System.Windows.Forms.TextBox();
			this.lbl_PrintProperties_CenterHeader = new System.Windows.Forms.Label();
			this.chkbx_PrintProperties_DisplayDateRange = new System.Windows.Forms.CheckBox();
			this.txt_PrintProperties_RightHeader = new System.Windows.Forms.TextBox();
			this.lbl_PrintProperties_RightHeader = new System.Windows.Forms.Label();
			this.chkbx_PrintProperties_DisplayDatePrinted = new System.Windows.Forms.CheckBox();
			this.btn_PrintProperties_Header2Font = new System.Windows.Forms.Button();
			this.btn_PrintProperties_DisplayDateFont = new System.Windows.Forms.Button();
			this.btn_PrintProperties_LeftHeaderFont = new System.Windows.Forms.Button();
			this.btn_PrintProperties_CenterHeaderFont = new System.Windows.Forms.Button();
			this.btn_PrintProperties_RightHeaderFont = new System.Windows.Forms.Button();
			this.groupBox_PrintProperties_Footer = new System.Windows.Forms.GroupBox();
			this.movableTableLayout12 = new ZendeLia.MovableTableLayout();
			this.chkbx_PrintProperties_FooterLastPageOnly = new System.Windows.Forms.CheckBox();
			this.lbl_PrintProperties_LeftFooter = new System.Windows.Forms.Label();
			this.lbl_PrintProperties_CenterFooter = new System.Windows.Forms.Label();
			this.lbl_PrintProperties_RightFooter = new System.Windows.Forms.Label();
			this.txt_PrintProperties_LeftFooter = new System.Windows.Forms.TextBox();
			this.txt_PrintProperties_CenterFooter = new System.Windows.Forms.TextBox();
			this.txt_PrintProperties_RightFooter = new System.Windows.Forms.TextBox();
			this.chkbx_PrintProperties_DisplayPageNumber = new System.Windows.Forms.CheckBox();
			this.btn_PrintProperties_Footer2Font = new System.Windows.Forms.Button();
			this.btn_PrintProperties_LeftFooterFont = new System.Windows.Forms.Button();
			this.btn_PrintProperties_CenterFooterFont = new System.Windows.Forms.Button();
			this.btn_PrintProperties_RightFooterFont = new System.Windows.Forms.Button();
			this.zendeLiaToolStrip_PrintProperties = new ZendeLia.ZendeLiaToolStrip();
			this.zendeLiaToolStrip_Main = new ZendeLia.ZendeLiaToolStrip();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.tabControl.SuspendLayout();
			this.tabPageDataViewProperties.SuspendLayout();
			this.splitter_DVProperties.Panel1.SuspendLayout();
			this.splitter_DVProperties.Panel2.SuspendLayout();
			this.splitter_DVProperties.SuspendLayout();
			this.tabControl_DVProperties.SuspendLayout();
			this.tabPage_SetupOptions.SuspendLayout();
			this.movableTableLayout9.SuspendLayout();
			this.tabPage_DisplayOptions.SuspendLayout();
			this.movableTableLayout14.SuspendLayout();
			this.tabPage_FontAndColor.SuspendLayout();
			this.movableTableLayout15.SuspendLayout();
			this.tabPageColumnSetup.SuspendLayout();
			this.movablePanel1.SuspendLayout();
			this.splitter_ColumnProperties.Panel1.SuspendLayout();
			this.splitter_ColumnProperties.Panel2.SuspendLayout();
			this.splitter_ColumnProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridColumnSetup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.navColumnProps)).BeginInit();
			this.navColumnProps.SuspendLayout();
			this.tabPagePrintProperties.SuspendLayout();
			this.splitter_PrintProperties.Panel1.SuspendLayout();
			this.splitter_PrintProperties.Panel2.SuspendLayout();
			this.splitter_PrintProperties.SuspendLayout();
			this.tabControl_PrintProperties.SuspendLayout();
			this.tabPage_PrintProperties_DataView.SuspendLayout();
			this.movableTableLayout2.SuspendLayout();
			this.tabPage_PrintProperties_Page.SuspendLayout();
			this.movableTableLayout3.SuspendLayout();
			this.groupBox_PrintProperties_Orientation.SuspendLayout();
			this.movableTableLayout4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pb_PrintProperties_Portrait)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pb_PrintProperties_Landscape)).BeginInit();
			this.groupBox_PrintProperties_ColorSizeQuality.SuspendLayout();
			this.movableTableLayout5.SuspendLayout();
			this.groupBox_PrintProperties_Scaling.SuspendLayout();
			this.movableTableLayout6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUpDown_PrintProperties_SizePercent)).BeginInit();
			this.tabPage_PrintProperties_Margin.SuspendLayout();
			this.movableTableLayout7.SuspendLayout();
			this.groupBox_PrintProperties_Margins.SuspendLayout();
			this.movableTableLayout8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUpDown_PrintProperties_MarginTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDown_PrintProperties_MarginRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDown_PrintProperties_MarginBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDown_PrintProperties_MarginLeft)).BeginInit();
			this.tabPage_PrintProperties_HeaderFooter.SuspendLayout();
			this.movableTableLayout10.SuspendLayout();
			this.groupBox_PrintProperties_Header.SuspendLayout();
			this.movableTableLayout11.SuspendLayout();
			this.groupBox_PrintProperties_Footer.SuspendLayout();
			this.movableTableLayout12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageDataViewProperties);
			this.tabControl.Controls.Add(this.tabPageColumnSetup);
			this.tabControl.Controls.Add(this.tabPagePrintProperties);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 30);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(784, 542);
			this.tabControl.TabIndex = 0;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_Selecting);
			// 
			// tabPageDataViewProperties
			// 
			this.tabPageDataViewProperties.Controls.Add(this.splitter_DVProperties);
			this.tabPageDataViewProperties.Controls.Add(this.zendeLiaToolStrip_DVProperties);
			this.tabPageDataViewProperties.Location = new System.Drawing.Point(4, 22);
			this.tabPageDataViewProperties.Name = "tabPageDataViewProperties";
			this.tabPageDataViewProperties.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDataViewProperties.Size = new System.Drawing.Size(776, 516);
			this.tabPageDataViewProperties.TabIndex = 4;
			this.tabPageDataViewProperties.Text = "DataView Properties";
			this.tabPageDataViewProperties.UseVisualStyleBackColor = true;
			// 
			// splitter_DVProperties
			// 
			this.splitter_DVProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitter_DVProperties.Location = new System.Drawing.Point(3, 33);
			this.splitter_DVProperties.Name = "splitter_DVProperties";
			// 
			// splitter_DVProperties.Panel1
			// 
			this.splitter_DVProperties.Panel1.Controls.Add(this.treeView_DVProperties);
			// 
			// splitter_DVProperties.Panel2
			// 
			this.splitter_DVProperties.Panel2.Controls.Add(this.tabControl_DVProperties);
			this.splitter_DVProperties.ShowSplitterGrips = false;
			this.splitter_DVProperties.Size = new System.Drawing.Size(770, 480);
			this.splitter_DVProperties.SplitterDistance = 120;
			this.splitter_DVProperties.TabIndex = 3;
			// 
			// treeView_DVProperties
			// 
			this.treeView_DVProperties.ZendeLia_AllowCollapse = false;
			this.treeView_DVProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView_DVProperties.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
			this.treeView_DVProperties.Location = new System.Drawing.Point(0, 0);
			this.treeView_DVProperties.Name = "treeView_DVProperties";
			nodeSetupOptions3.Name = "nodeSetupOptions";
			nodeSetupOptions3.Text = "Setup Options";
			nodeDisplayOptions3.Name = "nodeDisplayOptions";
			nodeDisplayOptions3.Text = "Display Options";
			nodeFontAndColor3.Name = "nodeFontAndColor";
			nodeFontAndColor3.Text = "Font and Color";
			this.treeView_DVProperties.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            nodeSetupOptions3,
            nodeDisplayOptions3,
            nodeFontAndColor3});
			this.treeView_DVProperties.ShowLines = false;
			this.treeView_DVProperties.ShowPlusMinus = false;
			this.treeView_DVProperties.ShowRootLines = false;
			this.treeView_DVProperties.Size = new System.Drawing.Size(120, 480);
			this.treeView_DVProperties.TabIndex = 0;
			this.treeView_DVProperties.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_DVProperties_AfterSelect);
			// 
			// tabControl_DVProperties
			// 
			this.tabControl_DVProperties.Controls.Add(this.tabPage_SetupOptions);
			this.tabControl_DVProperties.Controls.Add(this.tabPage_DisplayOptions);
			this.tabControl_DVProperties.Controls.Add(this.tabPage_FontAndColor);
			this.tabControl_DVProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl_DVProperties.Location = new System.Drawing.Point(0, 0);
			this.tabControl_DVProperties.Multiline = true;
			this.tabControl_DVProperties.Name = "tabControl_DVProperties";
			this.tabControl_DVProperties.SelectedIndex = 0;
			this.tabControl_DVProperties.Size = new System.Drawing.Size(646, 480);
			this.tabControl_DVProperties.TabIndex = 1;
			this.tabControl_DVProperties.SelectedIndexChanged += new System.EventHandler(this.tabControl_DVProperties_SelectedIndexChanged);
			// 
			// tabPage_SetupOptions
			// 
			this.tabPage_SetupOptions.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage_SetupOptions.Controls.Add(this.movableTableLayout9);
			this.tabPage_SetupOptions.Location = new System.Drawing.Point(4, 23);
			this.tabPage_SetupOptions.Name = "tabPage_SetupOptions";
			this.tabPage_SetupOptions.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_SetupOptions.Size = new System.Drawing.Size(638, 453);
			this.tabPage_SetupOptions.TabIndex = 0;
			this.tabPage_SetupOptions.Text = "Setup Options";
			// 
			// movableTableLayout9
			// 
			this.movableTableLayout9.AutoScroll = true;
			this.movableTableLayout9.BackColor = System.Drawing.SystemColors.Control;
			this.movableTableLayout9.ColumnCount = 7;
			this.movableTableLayout9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.movableTableLayout9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.movableTableLayout9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.movableTableLayout9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.movableTableLayout9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.movableTableLayout9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout9.Controls.Add(this.lbl_DVProperties_StartupOffset, 2, 9);
			this.movableTableLayout9.Controls.Add(this.lbl_DVProperties_DayOfWeek, 2, 10);
			this.movableTableLayout9.Controls.Add(this.lbl_DVProperties_DVType, 2, 4);
			this.movableTableLayout9.Controls.Add(this.lbl_DVProperties_HourlyInterval, 2, 5);
			this.movableTableLayout9.Controls.Add(this.cmb_DVProperties_DVType, 3, 4);
			this.movableTableLayout9.Controls.Add(this.cmb_DVProperties_HourlyInterval, 3, 5);
			this.movableTableLayout9.Controls.Add(this.lbl_DVProperties_Facility, 2, 2);
			this.movableTableLayout9.Controls.Add(this.atb_DVProperties_Facility, 3, 2);
			this.movableTableLayout9.Controls.Add(this.lbl_DVProperties_InvertedView, 2, 15);
			this.movableTableLayout9.Controls.Add(this.chkbx_DVProperties_Inverted, 3, 15);
			this.movableTableLayout9.Controls.Add(this.lbl_DVProperties_DVName, 2, 3);
			this.movableTableLayout9.Controls.Add(this.txt_DVProperties_Name, 3, 3);
			this.movableTableLayout9.Controls.Add(this.lbl_DVProperties_DisplayRange, 2, 6);
			this.movableTableLayout9.Controls.Add(this.cmb_DVProperties_DisplayRange, 3, 6);
			this.movableTableLayout9.Controls.Add(this.cmb_DVProperties_StartupOffset, 3, 9);
			this.movableTableLayout9.Controls.Add(this.cmb_DVProperties_StartDayOfWeek, 3, 10);
			this.movableTableLayout9.Controls.Add(this.lblGeneralOptions, 1, 1);
			this.movableTableLayout9.Controls.Add(this.lblStartupOffsetOptions, 1, 8);
			this.movableTableLayout9.Controls.Add(this.label2, 3, 11);
			this.movableTableLayout9.Controls.Add(this.lblOtherOptions, 1, 13);
			this.movableTableLayout9.Controls.Add(this.chkbx_DVProperties_Protected, 3, 16);
			this.movableTableLayout9.Controls.Add(this.lbl_DVProperties_Protected, 2, 16);
			this.movableTableLayout9.Controls.Add(this.lbl_DVProperties_Intermittent, 2, 14);
			this.movableTableLayout9.Controls.Add(this.chkbx_DVProperties_Intermittent, 3, 14);
			this.movableTableLayout9.Controls.Add(this.label6, 4, 14);
			this.movableTableLayout9.Controls.Add(this.label7, 4, 15);
			this.movableTableLayout9.Controls.Add(this.label8, 4, 16);
			this.movableTableLayout9.Controls.Add(this.btnRenameDV, 5, 3);
			this.movableTableLayout9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.movableTableLayout9.Location = new System.Drawing.Point(3, 3);
			this.movableTableLayout9.Name = "movableTableLayout9";
			this.movableTableLayout9.RowCount = 19;
			this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout9.Size = new System.Drawing.Size(632, 447);
			this.movableTableLayout9.TabIndex = 1;
			// 
			// lbl_DVProperties_StartupOffset
			// 
			this.lbl_DVProperties_StartupOffset.AutoSize = true;
			this.lbl_DVProperties_StartupOffset.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_DVProperties_StartupOffset.Location = new System.Drawing.Point(33, 179);
			this.lbl_DVProperties_StartupOffset.Name = "lbl_DVProperties_StartupOffset";
			this.lbl_DVProperties_StartupOffset.Size = new System.Drawing.Size(85, 27);
			this.lbl_DVProperties_StartupOffset.TabIndex = 7;
			this.lbl_DVProperties_StartupOffset.Text = "Startup Offset";
			this.lbl_DVProperties_StartupOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_DVProperties_DayOfWeek
			// 
			this.lbl_DVProperties_DayOfWeek.AutoSize = true;
			this.lbl_DVProperties_DayOfWeek.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_DVProperties_DayOfWeek.Location = new System.Drawing.Point(33, 206);
			this.lbl_DVProperties_DayOfWeek.Name = "lbl_DVProperties_DayOfWeek";
			this.lbl_DVProperties_DayOfWeek.Size = new System.Drawing.Size(85, 27);
			this.lbl_DVProperties_DayOfWeek.TabIndex = 9;
			this.lbl_DVProperties_DayOfWeek.Text = "Day of Week";
			this.lbl_DVProperties_DayOfWeek.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_DVProperties_DVType
			// 
			this.lbl_DVProperties_DVType.AutoSize = true;
			this.lbl_DVProperties_DVType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_DVProperties_DVType.Location = new System.Drawing.Point(33, 75);
			this.lbl_DVProperties_DVType.Name = "lbl_DVProperties_DVType";
			this.lbl_DVProperties_DVType.Size = new System.Drawing.Size(85, 27);
			this.lbl_DVProperties_DVType.TabIndex = 3;
			this.lbl_DVProperties_DVType.Text = "DataView Type";
			this.lbl_DVProperties_DVType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_DVProperties_HourlyInterval
			// 
			this.lbl_DVProperties_HourlyInterval.AutoSize = true;
			this.lbl_DVProperties_HourlyInterval.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_DVProperties_HourlyInterval.Location = new System.Drawing.Point(33, 102);
			this.lbl_DVProperties_HourlyInterval.Name = "lbl_DVProperties_HourlyInterval";
			this.lbl_DVProperties_HourlyInterval.Size = new System.Drawing.Size(85, 27);
			this.lbl_DVProperties_HourlyInterval.TabIndex = 5;
			this.lbl_DVProperties_HourlyInterval.Text = "Hourly Interval";
			this.lbl_DVProperties_HourlyInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmb_DVProperties_DVType
			// 
			this.movableTableLayout9.SetColumnSpan(this.cmb_DVProperties_DVType, 2);
			this.cmb_DVProperties_DVType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmb_DVProperties_DVType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_DVProperties_DVType.FormattingEnabled = true;
			this.cmb_DVProperties_DVType.Location = new System.Drawing.Point(124, 78);
			this.cmb_DVProperties_DVType.Name = "cmb_DVProperties_DVType";
			this.cmb_DVProperties_DVType.Size = new System.Drawing.Size(205, 21);
			this.cmb_DVProperties_DVType.TabIndex = 4;
			this.cmb_DVProperties_DVType.SelectionChangeCommitted += new System.EventHandler(this.cmb_DVProperties_DVType_SelectionChangeCommitted);
			// 
			// cmb_DVProperties_HourlyInterval
			// 
			this.movableTableLayout9.SetColumnSpan(this.cmb_DVProperties_HourlyInterval, 2);
			this.cmb_DVProperties_HourlyInterval.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmb_DVProperties_HourlyInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_DVProperties_HourlyInterval.FormattingEnabled = true;
			this.cmb_DVProperties_HourlyInterval.Location = new System.Drawing.Point(124, 105);
			this.cmb_DVProperties_HourlyInterval.Name = "cmb_DVProperties_HourlyInterval";
			this.cmb_DVProperties_HourlyInterval.Size = new System.Drawing.Size(205, 21);
			this.cmb_DVProperties_HourlyInterval.TabIndex = 6;
			this.cmb_DVProperties_HourlyInterval.SelectedIndexChanged += new System.EventHandler(this.cmb_DVProperties_HourlyInterval_SelectedIndexChanged);
			// 
			// lbl_DVProperties_Facility
			// 
			this.lbl_DVProperties_Facility.AutoSize = true;
			this.lbl_DVProperties_Facility.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_DVProperties_Facility.Location = new System.Drawing.Point(33, 23);
			this.lbl_DVProperties_Facility.Name = "lbl_DVProperties_Facility";
			this.lbl_DVProperties_Facility.Size = new System.Drawing.Size(85, 26);
			this.lbl_DVProperties_Facility.TabIndex = 1;
			this.lbl_DVProperties_Facility.Text = "Facility (optional)";
			this.lbl_DVProperties_Facility.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// atb_DVProperties_Facility
			// 
			this.atb_DVProperties_Facility.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Normal;
			this.atb_DVProperties_Facility.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.movableTableLayout9.SetColumnSpan(this.atb_DVProperties_Facility, 2);
			this.atb_DVProperties_Facility.Dock = System.Windows.Forms.DockStyle.Fill;
			this.atb_DVProperties_Facility.Location = new System.Drawing.Point(124, 26);
			this.atb_DVProperties_Facility.Name = "atb_DVProperties_Facility";
			this.atb_DVProperties_Facility.ReadOnly = true;
			this.atb_DVProperties_Facility.Size = new System.Drawing.Size(205, 20);
			this.atb_DVProperties_Facility.TabIndex = 2;
			this.atb_DVProperties_Facility.OnButtonClick += new System.EventHandler(this.atb_DVProperties_Facility_OnButtonClick);
			// 
			// lbl_DVProperties_InvertedView
			// 
			this.lbl_DVProperties_InvertedView.AutoSize = true;
			this.lbl_DVProperties_InvertedView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_DVProperties_InvertedView.Location = new System.Drawing.Point(33, 289);
			this.lbl_DVProperties_InvertedView.Name = "lbl_DVProperties_InvertedView";
			this.lbl_DVProperties_InvertedView.Size = new System.Drawing.Size(85, 20);
			this.lbl_DVProperties_InvertedView.TabIndex = 13;
			this.lbl_DVProperties_InvertedView.Text = "Inverted View";
			this.lbl_DVProperties_InvertedView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkbx_DVProperties_Inverted
			// 
			this.chkbx_DVProperties_Inverted.AutoSize = true;
			this.chkbx_DVProperties_Inverted.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkbx_DVProperties_Inverted.Location = new System.Drawing.Point(124, 292);
			this.chkbx_DVProperties_Inverted.Name = "chkbx_DVProperties_Inverted";
			this.chkbx_DVProperties_Inverted.Size = new System.Drawing.Size(14, 14);
			this.chkbx_DVProperties_Inverted.TabIndex = 14;
			this.chkbx_DVProperties_Inverted.UseVisualStyleBackColor = true;
			this.chkbx_DVProperties_Inverted.Click += new System.EventHandler(this.chkbx_DVProperties_Inverted_Click);
			// 
			// lbl_DVProperties_DVName
			// 
			this.lbl_DVProperties_DVName.AutoSize = true;
			this.lbl_DVProperties_DVName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_DVProperties_DVName.Location = new System.Drawing.Point(33, 49);
			this.lbl_DVProperties_DVName.Name = "lbl_DVProperties_DVName";
			this.lbl_DVProperties_DVName.Size = new System.Drawing.Size(85, 26);
			this.lbl_DVProperties_DVName.TabIndex = 61;
			this.lbl_DVProperties_DVName.Text = "DataView Name";
			this.lbl_DVProperties_DVName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txt_DVProperties_Name
			// 
			this.movableTableLayout9.SetColumnSpan(this.txt_DVProperties_Name, 2);
			this.txt_DVProperties_Name.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txt_DVProperties_Name.Location = new System.Drawing.Point(124, 52);
			this.txt_DVProperties_Name.Name = "txt_DVProperties_Name";
			this.txt_DVProperties_Name.Size = new System.Drawing.Size(205, 20);
			this.txt_DVProperties_Name.TabIndex = 62;
			this.txt_DVProperties_Name.MaxLength = 30;
			this.txt_DVProperties_Name.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_DVProperties_Name_KeyPress);
			this.txt_DVProperties_Name.Validated += new System.EventHandler(this.txt_DVProperties_Name_Validated);
			// 
			// lbl_DVProperties_DisplayRange
			// 
			this.lbl_DVProperties_DisplayRange.AutoSize = true;
			this.lbl_DVProperties_DisplayRange.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_DVProperties_DisplayRange.Location = new System.Drawing.Point(33, 129);
			this.lbl_DVProperties_DisplayRange.Name = "lbl_DVProperties_DisplayRange";
			this.lbl_DVProperties_DisplayRange.Size = new System.Drawing.Size(85, 27);
			this.lbl_DVProperties_DisplayRange.TabIndex = 63;
			this.lbl_DVProperties_DisplayRange.Text = "Display Range";
			this.lbl_DVProperties_DisplayRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmb_DVProperties_DisplayRange
			// 
			this.movableTableLayout9.SetColumnSpan(this.cmb_DVProperties_DisplayRange, 2);
			this.cmb_DVProperties_DisplayRange.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmb_DVProperties_DisplayRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_DVProperties_DisplayRange.FormattingEnabled = true;
			this.cmb_DVProperties_DisplayRange.Location = new System.Drawing.Point(124, 132);
			this.cmb_DVProperties_DisplayRange.Name = "cmb_DVProperties_DisplayRange";
			this.cmb_DVProperties_DisplayRange.Size = new System.Drawing.Size(205, 21);
			this.cmb_DVProperties_DisplayRange.TabIndex = 64;
			this.cmb_DVProperties_DisplayRange.SelectionChangeCommitted += new System.EventHandler(this.cmb_DVProperties_DisplayRange_SelectionChangeCommitted);
			// 
			// cmb_DVProperties_StartupOffset
			// 
			this.movableTableLayout9.SetColumnSpan(this.cmb_DVProperties_StartupOffset, 2);
			this.cmb_DVProperties_StartupOffset.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmb_DVProperties_StartupOffset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_DVProperties_StartupOffset.FormattingEnabled = true;
			this.cmb_DVProperties_StartupOffset.Location = new System.Drawing.Point(124, 182);
			this.cmb_DVProperties_StartupOffset.Name = "cmb_DVProperties_StartupOffset";
			this.cmb_DVProperties_StartupOffset.Size = new System.Drawing.Size(205, 21);
			this.cmb_DVProperties_StartupOffset.TabIndex = 65;
			this.cmb_DVProperties_StartupOffset.SelectionChangeCommitted += new System.EventHandler(this.cmb_DVProperties_StartupOffset_SelectionChangeCommitted);
			// 
			// cmb_DVProperties_StartDayOfWeek
			// 
			this.movableTableLayout9.SetColumnSpan(this.cmb_DVProperties_StartDayOfWeek, 2);
			this.cmb_DVProperties_StartDayOfWeek.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmb_DVProperties_StartDayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_DVProperties_StartDayOfWeek.FormattingEnabled = true;
			this.cmb_DVProperties_StartDayOfWeek.Location = new System.Drawing.Point(124, 209);
			this.cmb_DVProperties_StartDayOfWeek.Name = "cmb_DVProperties_StartDayOfWeek";
			this.cmb_DVProperties_StartDayOfWeek.Size = new System.Drawing.Size(205, 21);
			this.cmb_DVProperties_StartDayOfWeek.TabIndex = 66;
			this.cmb_DVProperties_StartDayOfWeek.SelectionChangeCommitted += new System.EventHandler(this.cmb_DVProperties_StartDayOfWeek_SelectionChangeCommitted);
			// 
			// lblGeneralOptions
			// 
			this.lblGeneralOptions.AutoSize = true;
			this.movableTableLayout9.SetColumnSpan(this.lblGeneralOptions, 2);
			this.lblGeneralOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblGeneralOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGeneralOptions.Location = new System.Drawing.Point(13, 10);
			this.lblGeneralOptions.Name = "lblGeneralOptions";
			this.lblGeneralOptions.Size = new System.Drawing.Size(105, 13);
			this.lblGeneralOptions.TabIndex = 67;
			this.lblGeneralOptions.Text = "General";
			this.lblGeneralOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblStartupOffsetOptions
			// 
			this.lblStartupOffsetOptions.AutoSize = true;
			this.movableTableLayout9.SetColumnSpan(this.lblStartupOffsetOptions, 2);
			this.lblStartupOffsetOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStartupOffsetOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStartupOffsetOptions.Location = new System.Drawing.Point(13, 166);
			this.lblStartupOffsetOptions.Name = "lblStartupOffsetOptions";
			this.lblStartupOffsetOptions.Size = new System.Drawing.Size(105, 13);
			this.lblStartupOffsetOptions.TabIndex = 68;
			this.lblStartupOffsetOptions.Text = "Startup Offset";
			this.lblStartupOffsetOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.movableTableLayout9.SetColumnSpan(this.label2, 3);
			this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label2.Location = new System.Drawing.Point(124, 233);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(495, 13);
			this.label2.TabIndex = 69;
			this.label2.Text = "(used when DataView is opened and is based on current system date/time)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblOtherOptions
			// 
			this.lblOtherOptions.AutoSize = true;
			this.movableTableLayout9.SetColumnSpan(this.lblOtherOptions, 2);
			this.lblOtherOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblOtherOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOtherOptions.Location = new System.Drawing.Point(13, 256);
			this.lblOtherOptions.Name = "lblOtherOptions";
			this.lblOtherOptions.Size = new System.Drawing.Size(105, 13);
			this.lblOtherOptions.TabIndex = 70;
			this.lblOtherOptions.Text = "Other";
			this.lblOtherOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkbx_DVProperties_Protected
			// 
			this.chkbx_DVProperties_Protected.AutoSize = true;
			this.chkbx_DVProperties_Protected.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkbx_DVProperties_Protected.Location = new System.Drawing.Point(124, 312);
			this.chkbx_DVProperties_Protected.Name = "chkbx_DVProperties_Protected";
			this.chkbx_DVProperties_Protected.Size = new System.Drawing.Size(14, 14);
			this.chkbx_DVProperties_Protected.TabIndex = 12;
			this.chkbx_DVProperties_Protected.UseVisualStyleBackColor = true;
			this.chkbx_DVProperties_Protected.Click += new System.EventHandler(this.chkbx_DVProperties_Protected_Click);
			// 
			// lbl_DVProperties_Protected
			// 
			this.lbl_DVProperties_Protected.AutoSize = true;
			this.lbl_DVProperties_Protected.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_DVProperties_Protected.Location = new System.Drawing.Point(33, 309);
			this.lbl_DVProperties_Protected.Name = "lbl_DVProperties_Protected";
			this.lbl_DVProperties_Protected.Size = new System.Drawing.Size(85, 20);
			this.lbl_DVProperties_Protected.TabIndex = 11;
			this.lbl_DVProperties_Protected.Text = "Protected";
			this.lbl_DVProperties_Protected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_DVProperties_Intermittent
			// 
			this.lbl_DVProperties_Intermittent.AutoSize = true;
			this.lbl_DVProperties_Intermittent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_DVProperties_Intermittent.Location = new System.Drawing.Point(33, 269);
			this.lbl_DVProperties_Intermittent.Name = "lbl_DVProperties_Intermittent";
			this.lbl_DVProperties_Intermittent.Size = new System.Drawing.Size(85, 20);
			this.lbl_DVProperties_Intermittent.TabIndex = 71;
			this.lbl_DVProperties_Intermittent.Text = "Intermittent";
			this.lbl_DVProperties_Intermittent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkbx_DVProperties_Intermittent
			// 
			this.chkbx_DVProperties_Intermittent.AutoSize = true;
			this.chkbx_DVProperties_Intermittent.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkbx_DVProperties_Intermittent.Location = new System.Drawing.Point(124, 272);
			this.chkbx_DVProperties_Intermittent.Name = "chkbx_DVProperties_Intermittent";
			this.chkbx_DVProperties_Intermittent.Size = new System.Drawing.Size(14, 14);
			this.chkbx_DVProperties_Intermittent.TabIndex = 72;
			this.chkbx_DVProperties_Intermittent.UseVisualStyleBackColor = true;
			this.chkbx_DVProperties_Intermittent.Click += new System.EventHandler(this.chkbx_DVProperties_Intermittent_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.movableTableLayout9.SetColumnSpan(this.label6, 2);
			this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label6.Location = new System.Drawing.Point(144, 269);
			this.label6.Name = "label6";
			this.label6.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.label6.Size = new System.Drawing.Size(475, 20);
			this.label6.TabIndex = 73;
			this.label6.Text = "(hides rows that contain no data)";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.movableTableLayout9.SetColumnSpan(this.label7, 2);
			this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label7.Location = new System.Drawing.Point(144, 289);
			this.label7.Name = "label7";
			this.label7.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.label7.Size = new System.Drawing.Size(475, 20);
			this.label7.TabIndex = 74;
			this.label7.Text = "(displays columns down left side instead of across top)";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.movableTableLayout9.SetColumnSpan(this.label8, 2);
			this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label8.Location = new System.Drawing.Point(144, 309);
			this.label8.Name = "label8";
			this.label8.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.label8.Size = new System.Drawing.Size(475, 20);
			this.label8.TabIndex = 75;
			this.label8.Text = "(prevents saving modifications to DataView setup)";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnRenameDV
			// 
			this.btnRenameDV.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRenameDV.Location = new System.Drawing.Point(347, 52);
			this.btnRenameDV.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
			this.btnRenameDV.Name = "btnRenameDV";
			this.btnRenameDV.Size = new System.Drawing.Size(75, 20);
			this.btnRenameDV.TabIndex = 76;
			this.btnRenameDV.Text = "Rename";
			this.btnRenameDV.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnRenameDV.UseVisualStyleBackColor = true;
			this.btnRenameDV.Click += new System.EventHandler(this.btnRenameDV_Click);
			// 
			// tabPage_DisplayOptions
			// 
			this.tabPage_DisplayOptions.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage_DisplayOptions.Controls.Add(this.movableTableLayout14);
			this.tabPage_DisplayOptions.Location = new System.Drawing.Point(4, 23);
			this.tabPage_DisplayOptions.Name = "tabPage_DisplayOptions";
			this.tabPage_DisplayOptions.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_DisplayOptions.Size = new System.Drawing.Size(638, 453);
			this.tabPage_DisplayOptions.TabIndex = 1;
			this.tabPage_DisplayOptions.Text = "Display Options";
			// 
			// movableTableLayout14
			// 
			this.movableTableLayout14.AutoScroll = true;
			this.movableTableLayout14.BackColor = System.Drawing.SystemColors.Control;
			this.movableTableLayout14.ColumnCount = 6;
			this.movableTableLayout14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.movableTableLayout14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.movableTableLayout14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.movableTableLayout14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.movableTableLayout14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout14.Controls.Add(this.label9, 1, 1);
			this.movableTableLayout14.Controls.Add(this.chkbx_ColumnHeader_HideColumnIcons, 3, 4);
			this.movableTableLayout14.Controls.Add(this.label22, 2, 4);
			this.movableTableLayout14.Controls.Add(this.label3, 2, 9);
			this.movableTableLayout14.Controls.Add(this.label4, 2, 10);
			this.movableTableLayout14.Controls.Add(this.label5, 2, 11);
			this.movableTableLayout14.Controls.Add(this.chkbx_ColZero_DVName, 3, 9);
			this.movableTableLayout14.Controls.Add(this.chkbx_ColZero_DVType, 3, 10);
			this.movableTableLayout14.Controls.Add(this.chkbx_ColZero_DateRange, 3, 11);
			this.movableTableLayout14.Controls.Add(this.label24, 1, 8);
			this.movableTableLayout14.Controls.Add(this.label25, 1, 14);
			this.movableTableLayout14.Controls.Add(this.label11, 2, 15);
			this.movableTableLayout14.Controls.Add(this.chkbx_StatusBarSummaries_Sum, 3, 15);
			this.movableTableLayout14.Controls.Add(this.label12, 2, 16);
			this.movableTableLayout14.Controls.Add(this.chkbx_StatusBarSummaries_Avg, 3, 16);
			this.movableTableLayout14.Controls.Add(this.label13, 2, 17);
			this.movableTableLayout14.Controls.Add(this.chkbx_StatusBarSummaries_Max, 3, 17);
			this.movableTableLayout14.Controls.Add(this.label14, 2, 18);
			this.movableTableLayout14.Controls.Add(this.chkbx_StatusBarSummaries_Min, 3, 18);
			this.movableTableLayout14.Controls.Add(this.label15, 2, 19);
			this.movableTableLayout14.Controls.Add(this.chkbx_StatusBarSummaries_Count, 3, 19);
			this.movableTableLayout14.Controls.Add(this.label16, 2, 20);
			this.movableTableLayout14.Controls.Add(this.chkbx_StatusBarSummaries_GMean, 3, 20);
			this.movableTableLayout14.Controls.Add(this.label17, 2, 21);
			this.movableTableLayout14.Controls.Add(this.chkbx_StatusBarSummaries_StdDev, 3, 21);
			this.movableTableLayout14.Controls.Add(this.chkbx_DataDisplay_HideLimitCellIcon, 3, 5);
			this.movableTableLayout14.Controls.Add(this.label26, 2, 5);
			this.movableTableLayout14.Controls.Add(this.chkbx_DataDisplay_HideQuickNoteCellIcon, 3, 6);
			this.movableTableLayout14.Controls.Add(this.label27, 2, 6);
			this.movableTableLayout14.Controls.Add(this.chkbx_DataDisplay_RowStriping, 3, 2);
			this.movableTableLayout14.Controls.Add(this.label59, 2, 2);
			this.movableTableLayout14.Controls.Add(this.label44, 2, 3);
			this.movableTableLayout14.Controls.Add(this.chkbx_ColumnHeader_FullColumnColor, 3, 3);
			this.movableTableLayout14.Controls.Add(this.chkbx_ColZero_CellLabel, 3, 12);
			this.movableTableLayout14.Controls.Add(this.label32, 2, 12);
			this.movableTableLayout14.Controls.Add(this.txt_ColZero_CellLabel, 4, 12);
			this.movableTableLayout14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.movableTableLayout14.Location = new System.Drawing.Point(3, 3);
			this.movableTableLayout14.Name = "movableTableLayout14";
			this.movableTableLayout14.RowCount = 27;
			this.movableTableLayout14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout14.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
		}
		#endregion

	}
}
