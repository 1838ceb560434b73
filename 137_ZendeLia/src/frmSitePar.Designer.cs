namespace ZendeLia
{
    partial class frmSitePar
    {
        private System.ComponentModel.IContainer components;
        private ZendeLia.SplitContainer splitContainer1;
        private MovablePanel movablePanel1;
        private ZendeLiaGrid gridLP;
        private ZendeLiaBindingNavigator navLP;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private ZendeLia.SplitContainer splitContainer2;
        private ZendeLiaTreeView tree_Detail;
        private ZendeLiaTabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_General;
        private System.Windows.Forms.TabPage tabPage_LPUsage;
        private MovableFlowLayout movableFlowLayout_General;
        private MovableTableLayout movableTableLayout1;
        private ZendeLia.SplitContainer splitContainer3;
        private MovableTableLayout tableLayoutFLP;
        private System.Windows.Forms.Label lblFacName;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblParameter;
        private System.Windows.Forms.TextBox txtFacility;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.TextBox txtParameter;
        private MovablePanel movablePanel_Units;
        private MovableTableLayout tableLayout_Units;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.ComboBox cmbUnits;
        private MovablePanel movablePanel_ParDecimal;
        private MovableTableLayout tableLayout_ParDecimal;
        private System.Windows.Forms.Label lblParDecimal;
        private System.Windows.Forms.TextBox txtParDecimal;
        private MovablePanel movablePanel_EntryType;
        private MovableTableLayout tableLayout_EntryType;
        private System.Windows.Forms.Label lblEntryType;
        private System.Windows.Forms.ComboBox cmbEntryType;
        private MovablePanel movablePanel_LocType;
        private MovableTableLayout tableLayout_LocType;
        private System.Windows.Forms.Label lblLocType;
        private System.Windows.Forms.TextBox txtLocType;
        private MovablePanel movablePanel_FormulaName;
        private MovableTableLayout tableLayout_FormulaName;
        private System.Windows.Forms.Label lblFormulaName;
        private ZendeLiaTextBox atbFormulaName;
        private MovablePanel movablePanel_LowerLimit;
        private MovableTableLayout tableLayout_LowerLimit;
        private System.Windows.Forms.Label lblLowerLimit;
        private System.Windows.Forms.TextBox txtLowerLimit;
        private MovablePanel movablePanel_UpperLimit;
        private MovableTableLayout tableLayout_UpperLimit;
        private System.Windows.Forms.Label lblUpperLimit;
        private System.Windows.Forms.TextBox txtUpperLimit;
        private MovablePanel movablePanel_Protected;
        private MovableTableLayout tableLayout_Protected;
        private System.Windows.Forms.Label lblProtected;
        private System.Windows.Forms.CheckBox chkbxProtected;
        private MovablePanel movablePanel_DP;
        private MovableTableLayout tableLayout_DP;
        private System.Windows.Forms.Label lblDP;
        private System.Windows.Forms.CheckBox chkbxDP;
        private MovablePanel movablePanel_DDE;
        private MovableTableLayout tableLayout_DDE;
        private System.Windows.Forms.Label lblDDE;
        private System.Windows.Forms.CheckBox chkbxDDE;
        private ZendeLiaToolStrip zendeLiaToolStrip;
        private MovablePanel movablePanel_AppEntry;
        private MovableTableLayout tableLayout_AppEntry;
        private System.Windows.Forms.Label lblAppUDFType;
        private System.Windows.Forms.ComboBox cmbAppUDFType;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSitePar));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("General");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("LP Usage");
            this.splitContainer1 = new ZendeLia.SplitContainer();
            this.movablePanel1 = new ZendeLia.MovablePanel();
            this.gridLP = new ZendeLia.ZendeLiaGrid();
            this.navLP = new ZendeLia.ZendeLiaBindingNavigator();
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
            this.zendeLiaToolStrip = new ZendeLia.ZendeLiaToolStrip();
            this.splitContainer2 = new ZendeLia.SplitContainer();
            this.tree_Detail = new ZendeLia.ZendeLiaTreeView();
            this.splitContainer3 = new ZendeLia.SplitContainer();
            this.tableLayoutFLP = new ZendeLia.MovableTableLayout();
            this.lblFacName = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblParameter = new System.Windows.Forms.Label();
            this.txtFacility = new System.Windows.Forms.TextBox();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.txtParameter = new System.Windows.Forms.TextBox();
            this.tabControl = new ZendeLia.ZendeLiaTabControl();
            this.tabPage_General = new System.Windows.Forms.TabPage();
            this.movableFlowLayout_General = new ZendeLia.MovableFlowLayout();
            this.movablePanel_EntryType = new ZendeLia.MovablePanel();
            this.tableLayout_EntryType = new ZendeLia.MovableTableLayout();
            this.lblEntryType = new System.Windows.Forms.Label();
            this.cmbEntryType = new System.Windows.Forms.ComboBox();
            this.movablePanel_LocType = new ZendeLia.MovablePanel();
            this.tableLayout_LocType = new ZendeLia.MovableTableLayout();
            this.lblLocType = new System.Windows.Forms.Label();
            this.txtLocType = new System.Windows.Forms.TextBox();
            this.movablePanel_Units = new ZendeLia.MovablePanel();
            this.tableLayout_Units = new ZendeLia.MovableTableLayout();
            this.lblUnits = new System.Windows.Forms.Label();
            this.cmbUnits = new System.Windows.Forms.ComboBox();
            this.movablePanel_ParDecimal = new ZendeLia.MovablePanel();
            this.tableLayout_ParDecimal = new ZendeLia.MovableTableLayout();
            this.lblParDecimal = new System.Windows.Forms.Label();
            this.txtParDecimal = new System.Windows.Forms.TextBox();
            this.movablePanel_AppEntry = new ZendeLia.MovablePanel();
            this.tableLayout_AppEntry = new ZendeLia.MovableTableLayout();
            this.lblAppUDFType = new System.Windows.Forms.Label();
            this.cmbAppUDFType = new System.Windows.Forms.ComboBox();
            this.movablePanel_FormulaName = new ZendeLia.MovablePanel();
            this.tableLayout_FormulaName = new ZendeLia.MovableTableLayout();
            this.lblFormulaName = new System.Windows.Forms.Label();
            this.atbFormulaName = new ZendeLia.ZendeLiaTextBox();
            this.movablePanel_LowerLimit = new ZendeLia.MovablePanel();
            this.tableLayout_LowerLimit = new ZendeLia.MovableTableLayout();
            this.lblLowerLimit = new System.Windows.Forms.Label();
            this.txtLowerLimit = new System.Windows.Forms.TextBox();
            this.movablePanel_UpperLimit = new ZendeLia.MovablePanel();
            this.tableLayout_UpperLimit = new ZendeLia.MovableTableLayout();
            this.lblUpperLimit = new System.Windows.Forms.Label();
            this.txtUpperLimit = new System.Windows.Forms.TextBox();
            this.movablePanel_Protected = new ZendeLia.MovablePanel();
            this.tableLayout_Protected = new ZendeLia.MovableTableLayout();
            this.lblProtected = new System.Windows.Forms.Label();
            this.chkbxProtected = new System.Windows.Forms.CheckBox();
            this.movablePanel_DP = new ZendeLia.MovablePanel();
            this.tableLayout_DP = new ZendeLia.MovableTableLayout();
            this.lblDP = new System.Windows.Forms.Label();
            this.chkbxDP = new System.Windows.Forms.CheckBox();
            this.movablePanel_DDE = new ZendeLia.MovablePanel();
            this.tableLayout_DDE = new ZendeLia.MovableTableLayout();
            this.lblDDE = new System.Windows.Forms.Label();
            this.chkbxDDE = new System.Windows.Forms.CheckBox();
            this.tabPage_LPUsage = new System.Windows.Forms.TabPage();
            this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.movablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navLP)).BeginInit();
            this.navLP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tableLayoutFLP.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage_General.SuspendLayout();
            this.movableFlowLayout_General.SuspendLayout();
            this.movablePanel_EntryType.SuspendLayout();
            this.tableLayout_EntryType.SuspendLayout();
            this.movablePanel_LocType.SuspendLayout();
            this.tableLayout_LocType.SuspendLayout();
            this.movablePanel_Units.SuspendLayout();
            this.tableLayout_Units.SuspendLayout();
            this.movablePanel_ParDecimal.SuspendLayout();
            this.tableLayout_ParDecimal.SuspendLayout();
            this.movablePanel_AppEntry.SuspendLayout();
            this.tableLayout_AppEntry.SuspendLayout();
            this.movablePanel_FormulaName.SuspendLayout();
            this.tableLayout_FormulaName.SuspendLayout();
            this.movablePanel_LowerLimit.SuspendLayout();
            this.tableLayout_LowerLimit.SuspendLayout();
            this.movablePanel_UpperLimit.SuspendLayout();
            this.tableLayout_UpperLimit.SuspendLayout();
            this.movablePanel_Protected.SuspendLayout();
            this.tableLayout_Protected.SuspendLayout();
            this.movablePanel_DP.SuspendLayout();
            this.tableLayout_DP.SuspendLayout();
            this.movablePanel_DDE.SuspendLayout();
            this.tableLayout_DDE.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.movablePanel1);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.ShowSplitterGrips = false;
            this.splitContainer1.Size = new System.Drawing.Size(784, 562);
            this.splitContainer1.SplitterDistance = 198;
            this.splitContainer1.TabIndex = 0;
            // 
            // movablePanel1
            // 
            this.movablePanel1.Active = true;
            this.movablePanel1.Controls.Add(this.gridLP);
            this.movablePanel1.Controls.Add(this.navLP);
            this.movablePanel1.Controls.Add(this.zendeLiaToolStrip);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 0);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size(784, 198);
            this.movablePanel1.TabIndex = 0;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // gridLP
            // 
            this.gridLP.ZendeLia_ID = null;
            this.gridLP.AllowColSelect = false;
            this.gridLP.AllowFilter = false;
            this.gridLP.AllowRowSelect = false;
            this.gridLP.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
            this.gridLP.AllowSort = false;
            this.gridLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLP.FilterBar = true;
            this.gridLP.GroupByCaption = "Drag a column header here to group by that column";
            this.gridLP.Images.Add(((System.Drawing.Image)(resources.GetObject("gridLP.Images"))));
            this.gridLP.Location = new System.Drawing.Point(0, 55);
            this.gridLP.MaintainRowCurrency = true;
            this.gridLP.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
            this.gridLP.Name = "gridLP";
            this.gridLP.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.gridLP.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.gridLP.PreviewInfo.ZoomFactor = 75D;
            this.gridLP.PrintDataSet = null;
            this.gridLP.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("gridLP.PrintInfo.PageSettings")));
            this.gridLP.RecordSelectors = false;
            this.gridLP.Size = new System.Drawing.Size(784, 143);
            this.gridLP.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation;
            this.gridLP.TabIndex = 1;
            this.gridLP.Text = "Application Site:Parameter";
            this.gridLP.UseCompatibleTextRendering = false;
            this.gridLP.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.System;
            this.gridLP.WrapCellPointer = true;
            this.gridLP.SelectionChanged += new System.EventHandler<ZendeLia.SelectionEventArgs>(this.gridLP_SelectionChanged);
            this.gridLP.AfterColUpdate += new C1.Win.C1TrueDBGrid.ColEventHandler(this.gridLP_AfterColUpdate);
            this.gridLP.PropBag = resources.GetString("gridLP.PropBag");
            // 
            // navLP
            // 
            this.navLP.AddNewItem = this.bindingNavigatorAddNewItem;
            this.navLP.AttachGrid = this.gridLP;
            this.navLP.CountItem = this.bindingNavigatorCountItem;
            this.navLP.CountItemFormat = "0 records";
            this.navLP.DeleteItem = this.bindingNavigatorDeleteItem;
            this.navLP.DelItem = null;
            this.navLP.EditItem = null;
            this.navLP.GridRefresh = null;
            this.navLP.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.navLP.Grouping = null;
            this.navLP.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDeleteItem});
            this.navLP.Location = new System.Drawing.Point(0, 30);
            this.navLP.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.navLP.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.navLP.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.navLP.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.navLP.Name = "navLP";
            this.navLP.NewItem = null;
            this.navLP.PositionItem = this.bindingNavigatorPositionItem;
            this.navLP.Print = null;
            this.navLP.Size = new System.Drawing.Size(784, 25);
            this.navLP.Stretch = true;
            this.navLP.TabIndex = 0;
            this.navLP.Text = "|.dataLP_Text";
            this.navLP.Tools = null;
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorAddNewItem.Text = "Add new";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(55, 22);
            this.bindingNavigatorCountItem.Text = "0 records";
            this.bindingNavigatorCountItem.ToolTipText = "Total number of items";
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorDeleteItem.Text = "Delete";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 23);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Current position";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // zendeLiaToolStrip
            // 
            this.zendeLiaToolStrip.ZendeLia_IsStatus = true;
            this.zendeLiaToolStrip.ZendeLia_StatusText = "Create new, or modify existing, Location:Parameters by selecting single or multiple entries.";
            this.zendeLiaToolStrip.BackColor = System.Drawing.SystemColors.Info;
            this.zendeLiaToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.zendeLiaToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.zendeLiaToolStrip.Location = new System.Drawing.Point(0, 0);
            this.zendeLiaToolStrip.Name = "zendeLiaToolStrip";
            this.zendeLiaToolStrip.Padding = new System.Windows.Forms.Padding(7);
            this.zendeLiaToolStrip.Size = new System.Drawing.Size(784, 30);
            this.zendeLiaToolStrip.Stretch = true;
            this.zendeLiaToolStrip.TabIndex = 2;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.tree_Detail);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.ShowSplitterGrips = false;
            this.splitContainer2.Size = new System.Drawing.Size(784, 360);
            this.splitContainer2.SplitterDistance = 200;
            this.splitContainer2.TabIndex = 0;
            // 
            // tree_Detail
            // 
            this.tree_Detail.ZendeLia_AllowCollapse = false;
            this.tree_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tree_Detail.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tree_Detail.Location = new System.Drawing.Point(0, 0);
            this.tree_Detail.Name = "tree_Detail";
            treeNode1.Name = "nodeGeneral";
            treeNode1.Text = "General";
            treeNode2.Name = "nodeLPUsage";
            treeNode2.Text = "LP Usage";
            this.tree_Detail.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            this.tree_Detail.Size = new System.Drawing.Size(200, 360);
            this.tree_Detail.TabIndex = 0;
            this.tree_Detail.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_Detail_AfterSelect);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.tableLayoutFLP);
            this.splitContainer3.Panel2.Controls.Add(this.tabControl);
            this.splitContainer3.ShowSplitterGrips = false;
            this.splitContainer3.Size = new System.Drawing.Size(580, 360);
            this.splitContainer3.SplitterDistance = 75;
            this.splitContainer3.TabIndex = 2;
            // 
            // tableLayoutFLP
            // 
            this.tableLayoutFLP.ColumnCount = 3;
            this.tableLayoutFLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutFLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutFLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutFLP.Controls.Add(this.lblFacName, 0, 0);
            this.tableLayoutFLP.Controls.Add(this.lblLocation, 0, 1);
            this.tableLayoutFLP.Controls.Add(this.lblParameter, 0, 2);
            this.tableLayoutFLP.Controls.Add(this.txtFacility, 1, 0);
            this.tableLayoutFLP.Controls.Add(this.txtLocation, 1, 1);
            this.tableLayoutFLP.Controls.Add(this.txtParameter, 1, 2);
            this.tableLayoutFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutFLP.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutFLP.Name = "tableLayoutFLP";
            this.tableLayoutFLP.RowCount = 3;
            this.tableLayoutFLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutFLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutFLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutFLP.Size = new System.Drawing.Size(580, 75);
            this.tableLayoutFLP.TabIndex = 0;
            // 
            // lblFacName
            // 
            this.lblFacName.AutoSize = true;
            this.lblFacName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFacName.Location = new System.Drawing.Point(3, 0);
            this.lblFacName.Name = "lblFacName";
            this.lblFacName.Size = new System.Drawing.Size(58, 25);
            this.lblFacName.TabIndex = 0;
            this.lblFacName.Text = "Facility:";
            this.lblFacName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLocation.Location = new System.Drawing.Point(3, 25);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(58, 25);
            this.lblLocation.TabIndex = 2;
            this.lblLocation.Text = "Site:";
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblParameter
            // 
            this.lblParameter.AutoSize = true;
            this.lblParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblParameter.Location = new System.Drawing.Point(3, 50);
            this.lblParameter.Name = "lblParameter";
            this.lblParameter.Size = new System.Drawing.Size(58, 25);
            this.lblParameter.TabIndex = 4;
            this.lblParameter.Text = "Parameter:";
            this.lblParameter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFacility
            // 
            this.txtFacility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFacility.Location = new System.Drawing.Point(67, 3);
            this.txtFacility.Name = "txtFacility";
            this.txtFacility.ReadOnly = true;
            this.txtFacility.Size = new System.Drawing.Size(350, 20);
            this.txtFacility.TabIndex = 1;
            // 
            // txtLocation
            // 
            this.txtLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLocation.Location = new System.Drawing.Point(67, 28);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.ReadOnly = true;
            this.txtLocation.Size = new System.Drawing.Size(350, 20);
            this.txtLocation.TabIndex = 3;
            // 
            // txtParameter
            // 
            this.txtParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtParameter.Location = new System.Drawing.Point(67, 53);
            this.txtParameter.Name = "txtParameter";
            this.txtParameter.ReadOnly = true;
            this.txtParameter.Size = new System.Drawing.Size(350, 20);
            this.txtParameter.TabIndex = 5;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage_General);
            this.tabControl.Controls.Add(this.tabPage_LPUsage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(580, 281);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabStop = false;
            // 
            // tabPage_General
            // 
            this.tabPage_General.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_General.Controls.Add(this.movableFlowLayout_General);
            this.tabPage_General.Location = new System.Drawing.Point(4, 23);
            this.tabPage_General.Name = "tabPage_General";
            this.tabPage_General.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_General.Size = new System.Drawing.Size(572, 254);
            this.tabPage_General.TabIndex = 0;
            this.tabPage_General.Text = "General";
            // 
            // movableFlowLayout_General
            // 
            this.movableFlowLayout_General.AutoScroll = true;
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_EntryType);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_LocType);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_Units);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_ParDecimal);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_AppEntry);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_FormulaName);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_LowerLimit);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_UpperLimit);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_Protected);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_DP);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_DDE);
            this.movableFlowLayout_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableFlowLayout_General.Location = new System.Drawing.Point(3, 3);
            this.movableFlowLayout_General.Name = "movableFlowLayout_General";
            this.movableFlowLayout_General.Size = new System.Drawing.Size(566, 248);
            this.movableFlowLayout_General.TabIndex = 0;
            // 
            // movablePanel_EntryType
            // 
            this.movablePanel_EntryType.Active = true;
            this.movablePanel_EntryType.Controls.Add(this.tableLayout_EntryType);
            this.movablePanel_EntryType.Displayed = true;
            this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_EntryType, true);
            this.movablePanel_EntryType.Location = new System.Drawing.Point(3, 3);
            this.movablePanel_EntryType.Name = "movablePanel_EntryType";
            this.movablePanel_EntryType.Size = new System.Drawing.Size(541, 27);
            this.movablePanel_EntryType.TabIndex = 4;
            this.movablePanel_EntryType.Text = "|.grd_Default_EntryType";
            // 
            // tableLayout_EntryType
            // 
            this.tableLayout_EntryType.ColumnCount = 2;
            this.tableLayout_EntryType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_EntryType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_EntryType.Controls.Add(this.lblEntryType, 0, 0);
            this.tableLayout_EntryType.Controls.Add(this.cmbEntryType, 1, 0);
            this.tableLayout_EntryType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_EntryType.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_EntryType.Name = "tableLayout_EntryType";
            this.tableLayout_EntryType.RowCount = 1;
            this.tableLayout_EntryType.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_EntryType.Size = new System.Drawing.Size(541, 27);
            this.tableLayout_EntryType.TabIndex = 0;
            // 
            // lblEntryType
            // 
            this.lblEntryType.AutoSize = true;
            this.lblEntryType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEntryType.Location = new System.Drawing.Point(3, 0);
            this.lblEntryType.Name = "lblEntryType";
            this.lblEntryType.Size = new System.Drawing.Size(134, 27);
            this.lblEntryType.TabIndex = 0;
            this.lblEntryType.Text = "|.grd_Default_EntryType";
            this.lblEntryType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbEntryType
            // 
            this.cmbEntryType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbEntryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEntryType.FormattingEnabled = true;
            this.cmbEntryType.Location = new System.Drawing.Point(143, 3);
            this.cmbEntryType.Name = "cmbEntryType";
            this.cmbEntryType.Size = new System.Drawing.Size(395, 21);
            this.cmbEntryType.TabIndex = 1;
            // 
            // movablePanel_LocType
            // 
            this.movablePanel_LocType.Active = true;
            this.movablePanel_LocType.Controls.Add(this.tableLayout_LocType);
            this.movablePanel_LocType.Displayed = true;
            this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_LocType, true);
            this.movablePanel_LocType.Location = new System.Drawing.Point(3, 36);
            this.movablePanel_LocType.Name = "movablePanel_LocType";
            this.movablePanel_LocType.Size = new System.Drawing.Size(541, 27);
            this.movablePanel_LocType.TabIndex = 5;
            this.movablePanel_LocType.Text = "|.grd_Default_LocType";
            // 
            // tableLayout_LocType
            // 
            this.tableLayout_LocType.ColumnCount = 2;
            this.tableLayout_LocType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_LocType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_LocType.Controls.Add(this.lblLocType, 0, 0);
            this.tableLayout_LocType.Controls.Add(this.txtLocType, 1, 0);
            this.tableLayout_LocType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_LocType.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_LocType.Name = "tableLayout_LocType";
            this.tableLayout_LocType.RowCount = 1;
            this.tableLayout_LocType.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_LocType.Size = new System.Drawing.Size(541, 27);
            this.tableLayout_LocType.TabIndex = 0;
            // 
            // lblLocType
            // 
            this.lblLocType.AutoSize = true;
            this.lblLocType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLocType.Location = new System.Drawing.Point(3, 0);
            this.lblLocType.Name = "lblLocType";
            this.lblLocType.Size = new System.Drawing.Size(134, 27);
            this.lblLocType.TabIndex = 0;
            this.lblLocType.Text = "|.grd_Default_LocType";
            this.lblLocType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLocType
            // 
            this.txtLocType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLocType.Location = new System.Drawing.Point(143, 3);
            this.txtLocType.Name = "txtLocType";
            this.txtLocType.ReadOnly = true;
            this.txtLocType.Size = new System.Drawing.Size(395, 20);
            this.txtLocType.TabIndex = 1;
            // 
            // movablePanel_Units
            // 
            this.movablePanel_Units.Active = true;
            this.movablePanel_Units.Controls.Add(this.tableLayout_Units);
            this.movablePanel_Units.Displayed = true;
            this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_Units, true);
            this.movablePanel_Units.Location = new System.Drawing.Point(3, 69);
            this.movablePanel_Units.Name = "movablePanel_Units";
            this.movablePanel_Units.Size = new System.Drawing.Size(541, 27);
            this.movablePanel_Units.TabIndex = 2;
            this.movablePanel_Units.Text = "|.grd_Default_Units";
            // 
            // tableLayout_Units
            // 
            this.tableLayout_Units.ColumnCount = 2;
            this.tableLayout_Units.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Units.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Units.Controls.Add(this.lblUnits, 0, 0);
            this.tableLayout_Units.Controls.Add(this.cmbUnits, 1, 0);
            this.tableLayout_Units.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Units.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Units.Name = "tableLayout_Units";
            this.tableLayout_Units.RowCount = 1;
            this.tableLayout_Units.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Units.Size = new System.Drawing.Size(541, 27);
            this.tableLayout_Units.TabIndex = 0;
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnits.Location = new System.Drawing.Point(3, 0);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(134, 27);
            this.lblUnits.TabIndex = 0;
            this.lblUnits.Text = "|.grd_Default_Units";
            this.lblUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbUnits
            // 
            this.cmbUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbUnits.Location = new System.Drawing.Point(143, 3);
            this.cmbUnits.Name = "cmbUnits";
            this.cmbUnits.Size = new System.Drawing.Size(395, 21);
            this.cmbUnits.TabIndex = 1;
            this.cmbUnits.SelectionChangeCommitted += new System.EventHandler(this.cmbUnits_SelectionChangeCommitted);
            this.cmbUnits.Validated += new System.EventHandler(this.cmbUnits_Validated);
            // 
            // movablePanel_ParDecimal
            // 
            this.movablePanel_ParDecimal.Active = true;
            this.movablePanel_ParDecimal.Controls.Add(this.tableLayout_ParDecimal);
            this.movablePanel_ParDecimal.Displayed = true;
            this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_ParDecimal, true);
            this.movablePanel_ParDecimal.Location = new System.Drawing.Point(3, 102);
            this.movablePanel_ParDecimal.Name = "movablePanel_ParDecimal";
            this.movablePanel_ParDecimal.Size = new System.Drawing.Size(541, 27);
            this.movablePanel_ParDecimal.TabIndex = 3;
            this.movablePanel_ParDecimal.Text = "|.grd_Default_ParDecimal";
            // 
            // tableLayout_ParDecimal
            // 
            this.tableLayout_ParDecimal.ColumnCount = 2;
            this.tableLayout_ParDecimal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_ParDecimal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_ParDecimal.Controls.Add(this.lblParDecimal, 0, 0);
            this.tableLayout_ParDecimal.Controls.Add(this.txtParDecimal, 1, 0);
            this.tableLayout_ParDecimal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_ParDecimal.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_ParDecimal.Name = "tableLayout_ParDecimal";
            this.tableLayout_ParDecimal.RowCount = 1;
            this.tableLayout_ParDecimal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_ParDecimal.Size = new System.Drawing.Size(541, 27);
            this.tableLayout_ParDecimal.TabIndex = 0;
            // 
            // lblParDecimal
            // 
            this.lblParDecimal.AutoSize = true;
            this.lblParDecimal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblParDecimal.Location = new System.Drawing.Point(3, 0);
            this.lblParDecimal.Name = "lblParDecimal";
            this.lblParDecimal.Size = new System.Drawing.Size(134, 27);
            this.lblParDecimal.TabIndex = 0;
            this.lblParDecimal.Text = "|.grd_Default_ParDecimal";
            this.lblParDecimal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtParDecimal
            // 
            this.txtParDecimal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtParDecimal.Location = new System.Drawing.Point(143, 3);
            this.txtParDecimal.Name = "txtParDecimal";
            this.txtParDecimal.Size = new System.Drawing.Size(395, 20);
            this.txtParDecimal.TabIndex = 1;
            // 
            // movablePanel_AppEntry
            // 
            this.movablePanel_AppEntry.Active = true;
            this.movablePanel_AppEntry.Controls.Add(this.tableLayout_AppEntry);
            this.movablePanel_AppEntry.Displayed = true;
            this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_AppEntry, true);
            this.movablePanel_AppEntry.Location = new System.Drawing.Point(3, 135);
            this.movablePanel_AppEntry.Name = "movablePanel_AppEntry";
            this.movablePanel_AppEntry.Size = new System.Drawing.Size(541, 27);
            this.movablePanel_AppEntry.TabIndex = 13;
            this.movablePanel_AppEntry.Text = "|.grd_Default_ApplicationEntry";
            // 
            // tableLayout_AppEntry
            // 
            this.tableLayout_AppEntry.ColumnCount = 2;
            this.tableLayout_AppEntry.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_AppEntry.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_AppEntry.Controls.Add(this.lblAppUDFType, 0, 0);
            this.tableLayout_AppEntry.Controls.Add(this.cmbAppUDFType, 1, 0);
            this.tableLayout_AppEntry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_AppEntry.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_AppEntry.Name = "tableLayout_AppEntry";
            this.tableLayout_AppEntry.RowCount = 1;
            this.tableLayout_AppEntry.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_AppEntry.Size = new System.Drawing.Size(541, 27);
            this.tableLayout_AppEntry.TabIndex = 0;
            // 
            // lblAppUDFType
            // 
            this.lblAppUDFType.AutoSize = true;
            this.lblAppUDFType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAppUDFType.Location = new System.Drawing.Point(3, 0);
            this.lblAppUDFType.Name = "lblAppUDFType";
            this.lblAppUDFType.Size = new System.Drawing.Size(134, 27);
            this.lblAppUDFType.TabIndex = 0;
            this.lblAppUDFType.Text = "|.grd_Default_ApplicationEntry";
            this.lblAppUDFType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbAppUDFType
            // 
            this.cmbAppUDFType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbAppUDFType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAppUDFType.FormattingEnabled = true;
            this.cmbAppUDFType.Location = new System.Drawing.Point(143, 3);
            this.cmbAppUDFType.Name = "cmbAppUDFType";
            this.cmbAppUDFType.Size = new System.Drawing.Size(395, 21);
            this.cmbAppUDFType.TabIndex = 1;
            // 
            // movablePanel_FormulaName
            // 
            this.movablePanel_FormulaName.Active = true;
            this.movablePanel_FormulaName.Controls.Add(this.tableLayout_FormulaName);
            this.movablePanel_FormulaName.Displayed = true;
            this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_FormulaName, true);
            this.movablePanel_FormulaName.Location = new System.Drawing.Point(3, 168);
            this.movablePanel_FormulaName.Name = "movablePanel_FormulaName";
            this.movablePanel_FormulaName.Size = new System.Drawing.Size(541, 27);
            this.movablePanel_FormulaName.TabIndex = 6;
            this.movablePanel_FormulaName.Text = "|.grd_Default_FormulaName";
            // 
            // tableLayout_FormulaName
            // 
            this.tableLayout_FormulaName.ColumnCount = 2;
            this.tableLayout_FormulaName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_FormulaName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_FormulaName.Controls.Add(this.lblFormulaName, 0, 0);
            this.tableLayout_FormulaName.Controls.Add(this.atbFormulaName, 1, 0);
            this.tableLayout_FormulaName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_FormulaName.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_FormulaName.Name = "tableLayout_FormulaName";
            this.tableLayout_FormulaName.RowCount = 1;
            this.tableLayout_FormulaName.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_FormulaName.Size = new System.Drawing.Size(541, 27);
            this.tableLayout_FormulaName.TabIndex = 0;
            // 
            // lblFormulaName
            // 
            this.lblFormulaName.AutoSize = true;
            this.lblFormulaName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormulaName.Location = new System.Drawing.Point(3, 0);
            this.lblFormulaName.Name = "lblFormulaName";
            this.lblFormulaName.Size = new System.Drawing.Size(134, 27);
            this.lblFormulaName.TabIndex = 0;
            this.lblFormulaName.Text = "|.grd_LPLoc_FormulaName";
            this.lblFormulaName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atbFormulaName
            // 
            this.atbFormulaName.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbFormulaName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbFormulaName.Location = new System.Drawing.Point(143, 3);
            this.atbFormulaName.Name = "atbFormulaName";
            this.atbFormulaName.Size = new System.Drawing.Size(395, 20);
            this.atbFormulaName.TabIndex = 1;
            this.atbFormulaName.OnButtonClick += new System.EventHandler(this.atbFormula_OnButtonClick);
            // 
            // movablePanel_LowerLimit
            // 
            this.movablePanel_LowerLimit.Active = true;
            this.movablePanel_LowerLimit.Controls.Add(this.tableLayout_LowerLimit);
            this.movablePanel_LowerLimit.Displayed = true;
            this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_LowerLimit, true);
            this.movablePanel_LowerLimit.Location = new System.Drawing.Point(3, 201);
            this.movablePanel_LowerLimit.Name = "movablePanel_LowerLimit";
            this.movablePanel_LowerLimit.Size = new System.Drawing.Size(541, 27);
            this.movablePanel_LowerLimit.TabIndex = 7;
            this.movablePanel_LowerLimit.Text = "|.grd_Default_LowerLimit";
            // 
            // tableLayout_LowerLimit
            // 
            this.tableLayout_LowerLimit.ColumnCount = 2;
            this.tableLayout_LowerLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_LowerLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_LowerLimit.Controls.Add(this.lblLowerLimit, 0, 0);
            this.tableLayout_LowerLimit.Controls.Add(this.txtLowerLimit, 1, 0);
            this.tableLayout_LowerLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_LowerLimit.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_LowerLimit.Name = "tableLayout_LowerLimit";
            this.tableLayout_LowerLimit.RowCount = 1;
            this.tableLayout_LowerLimit.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_LowerLimit.Size = new System.Drawing.Size(541, 27);
            this.tableLayout_LowerLimit.TabIndex = 0;
            // 
            // lblLowerLimit
            // 
            this.lblLowerLimit.AutoSize = true;
            this.lblLowerLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLowerLimit.Location = new System.Drawing.Point(3, 0);
            this.lblLowerLimit.Name = "lblLowerLimit";
            this.lblLowerLimit.Size = new System.Drawing.Size(134, 27);
            this.lblLowerLimit.TabIndex = 0;
            this.lblLowerLimit.Text = "|.grd_Default_LowerLimit";
            this.lblLowerLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLowerLimit
            // 
            this.txtLowerLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLowerLimit.Location = new System.Drawing.Point(143, 3);
            this.txtLowerLimit.Name = "txtLowerLimit";
            this.txtLowerLimit.Size = new System.Drawing.Size(395, 20);
            this.txtLowerLimit.TabIndex = 1;
            // 
            // movablePanel_UpperLimit
            // 
            this.movablePanel_UpperLimit.Active = true;
            this.movablePanel_UpperLimit.Controls.Add(this.tableLayout_UpperLimit);
            this.movablePanel_UpperLimit.Displayed = true;
            this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_UpperLimit, true);
            this.movablePanel_UpperLimit.Location = new System.Drawing.Point(3, 234);
            this.movablePanel_UpperLimit.Name = "movablePanel_UpperLimit";
            this.movablePanel_UpperLimit.Size = new System.Drawing.Size(541, 27);
            this.movablePanel_UpperLimit.TabIndex = 8;
            this.movablePanel_UpperLimit.Text = "|.grd_Default_UpperLimit";
            // 
            // tableLayout_UpperLimit
            // 
            this.tableLayout_UpperLimit.ColumnCount = 2;
            this.tableLayout_UpperLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_UpperLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_UpperLimit.Controls.Add(this.lblUpperLimit, 0, 0);
            this.tableLayout_UpperLimit.Controls.Add(this.txtUpperLimit, 1, 0);
            this.tableLayout_UpperLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_UpperLimit.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_UpperLimit.Name = "tableLayout_UpperLimit";
            this.tableLayout_UpperLimit.RowCount = 1;
            this.tableLayout_UpperLimit.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_UpperLimit.Size = new System.Drawing.Size(541, 27);
            this.tableLayout_UpperLimit.TabIndex = 0;
            // 
            // lblUpperLimit
            // 
            this.lblUpperLimit.AutoSize = true;
            this.lblUpperLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUpperLimit.Location = new System.Drawing.Point(3, 0);
            this.lblUpperLimit.Name = "lblUpperLimit";
            this.lblUpperLimit.Size = new System.Drawing.Size(134, 27);
            this.lblUpperLimit.TabIndex = 0;
            this.lblUpperLimit.Text = "|.grd_Default_UpperLimit";
            this.lblUpperLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUpperLimit
            // 
            this.txtUpperLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUpperLimit.Location = new System.Drawing.Point(143, 3);
            this.txtUpperLimit.Name = "txtUpperLimit";
            this.txtUpperLimit.Size = new System.Drawing.Size(395, 20);
            this.txtUpperLimit.TabIndex = 1;
            // 
            // movablePanel_Protected
            // 
            this.movablePanel_Protected.Active = true;
            this.movablePanel_Protected.Controls.Add(this.tableLayout_Protected);
            this.movablePanel_Protected.Displayed = true;
            this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_Protected, true);
            this.movablePanel_Protected.Location = new System.Drawing.Point(3, 267);
            this.movablePanel_Protected.Name = "movablePanel_Protected";
            this.movablePanel_Protected.Size = new System.Drawing.Size(541, 27);
            this.movablePanel_Protected.TabIndex = 9;
            this.movablePanel_Protected.Text = "|.grd_Default_Protected";
            // 
            // tableLayout_Protected
            // 
            this.tableLayout_Protected.ColumnCount = 2;
            this.tableLayout_Protected.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Protected.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Protected.Controls.Add(this.lblProtected, 0, 0);
            this.tableLayout_Protected.Controls.Add(this.chkbxProtected, 1, 0);
            this.tableLayout_Protected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Protected.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Protected.Name = "tableLayout_Protected";
            this.tableLayout_Protected.RowCount = 1;
            this.tableLayout_Protected.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Protected.Size = new System.Drawing.Size(541, 27);
            this.tableLayout_Protected.TabIndex = 0;
            // 
            // lblProtected
            // 
            this.lblProtected.AutoSize = true;
            this.lblProtected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProtected.Location = new System.Drawing.Point(3, 0);
            this.lblProtected.Name = "lblProtected";
            this.lblProtected.Size = new System.Drawing.Size(134, 27);
            this.lblProtected.TabIndex = 0;
            this.lblProtected.Text = "|.grd_Default_Protected";
            this.lblProtected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkbxProtected
            // 
            this.chkbxProtected.AutoSize = true;
            this.chkbxProtected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxProtected.Location = new System.Drawing.Point(143, 3);
            this.chkbxProtected.Name = "chkbxProtected";
            this.chkbxProtected.Size = new System.Drawing.Size(395, 21);
            this.chkbxProtected.TabIndex = 1;
            this.chkbxProtected.UseVisualStyleBackColor = true;
            this.chkbxProtected.Click += new System.EventHandler(this.chkbxProtected_Click);
            // 
            // movablePanel_DP
            // 
            this.movablePanel_DP.Active = true;
            this.movablePanel_DP.Controls.Add(this.tableLayout_DP);
            this.movablePanel_DP.Displayed = true;
            this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_DP, true);
            this.movablePanel_DP.Location = new System.Drawing.Point(3, 300);
            this.movablePanel_DP.Name = "movablePanel_DP";
            this.movablePanel_DP.Size = new System.Drawing.Size(541, 27);
            this.movablePanel_DP.TabIndex = 11;
            this.movablePanel_DP.Text = "|.grd_Default_DP";
            // 
            // tableLayout_DP
            // 
            this.tableLayout_DP.ColumnCount = 2;
            this.tableLayout_DP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_DP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_DP.Controls.Add(this.lblDP, 0, 0);
            this.tableLayout_DP.Controls.Add(this.chkbxDP, 1, 0);
            this.tableLayout_DP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_DP.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_DP.Name = "tableLayout_DP";
            this.tableLayout_DP.RowCount = 1;
            this.tableLayout_DP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_DP.Size = new System.Drawing.Size(541, 27);
            this.tableLayout_DP.TabIndex = 0;
            // 
            // lblDP
            // 
            this.lblDP.AutoSize = true;
            this.lblDP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDP.Location = new System.Drawing.Point(3, 0);
            this.lblDP.Name = "lblDP";
            this.lblDP.Size = new System.Drawing.Size(134, 27);
            this.lblDP.TabIndex = 0;
            this.lblDP.Text = "|.grd_Default_DP";
            this.lblDP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkbxDP
            // 
            this.chkbxDP.AutoSize = true;
            this.chkbxDP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxDP.Enabled = false;
            this.chkbxDP.Location = new System.Drawing.Point(143, 3);
            this.chkbxDP.Name = "chkbxDP";
            this.chkbxDP.Size = new System.Drawing.Size(395, 21);
            this.chkbxDP.TabIndex = 1;
            this.chkbxDP.UseVisualStyleBackColor = true;
            // 
            // movablePanel_DDE
            // 
            this.movablePanel_DDE.Active = true;
            this.movablePanel_DDE.Controls.Add(this.tableLayout_DDE);
            this.movablePanel_DDE.Displayed = true;
            this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_DDE, true);
            this.movablePanel_DDE.Location = new System.Drawing.Point(3, 333);
            this.movablePanel_DDE.Name = "movablePanel_DDE";
            this.movablePanel_DDE.Size = new System.Drawing.Size(541, 27);
            this.movablePanel_DDE.TabIndex = 12;
            this.movablePanel_DDE.Text = "|.grd_Default_DDE";
            // 
            // tableLayout_DDE
            // 
            this.tableLayout_DDE.ColumnCount = 2;
            this.tableLayout_DDE.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_DDE.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_DDE.Controls.Add(this.lblDDE, 0, 0);
            this.tableLayout_DDE.Controls.Add(this.chkbxDDE, 1, 0);
            this.tableLayout_DDE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_DDE.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_DDE.Name = "tableLayout_DDE";
            this.tableLayout_DDE.RowCount = 1;
            this.tableLayout_DDE.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_DDE.Size = new System.Drawing.Size(541, 27);
            this.tableLayout_DDE.TabIndex = 0;
            // 
            // lblDDE
            // 
            this.lblDDE.AutoSize = true;
            this.lblDDE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDDE.Location = new System.Drawing.Point(3, 0);
            this.lblDDE.Name = "lblDDE";
            this.lblDDE.Size = new System.Drawing.Size(134, 27);
            this.lblDDE.TabIndex = 0;
            this.lblDDE.Text = "|.grd_Default_DDE";
            this.lblDDE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkbxDDE
            // 
            this.chkbxDDE.AutoSize = true;
            this.chkbxDDE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxDDE.Enabled = false;
            this.chkbxDDE.Location = new System.Drawing.Point(143, 3);
            this.chkbxDDE.Name = "chkbxDDE";
            this.chkbxDDE.Size = new System.Drawing.Size(395, 21);
            this.chkbxDDE.TabIndex = 1;
            this.chkbxDDE.UseVisualStyleBackColor = true;
            // 
            // tabPage_LPUsage
            // 
            this.tabPage_LPUsage.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_LPUsage.Location = new System.Drawing.Point(4, 23);
            this.tabPage_LPUsage.Name = "tabPage_LPUsage";
            this.tabPage_LPUsage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_LPUsage.Size = new System.Drawing.Size(572, 254);
            this.tabPage_LPUsage.TabIndex = 1;
            this.tabPage_LPUsage.Text = "LPUsage";
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.ColumnCount = 2;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 2;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout1.Size = new System.Drawing.Size(541, 0);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // frmSitePar
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.splitContainer1);
            this.KeyPreview = true;
            this.Name = "frmSitePar";
            this.Text = "Application Site:Parameter (Location:Parameter)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSitePar_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSitePar_FormClosed);
            this.Load += new System.EventHandler(this.frmSitePar_Load);
            this.Shown += new System.EventHandler(this.frmSitePar_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmSitePar_HelpRequested);
            this.Resize += new System.EventHandler(this.frmSitePar_Resize);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.movablePanel1.ResumeLayout(false);
            this.movablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navLP)).EndInit();
            this.navLP.ResumeLayout(false);
            this.navLP.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.tableLayoutFLP.ResumeLayout(false);
            this.tableLayoutFLP.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPage_General.ResumeLayout(false);
            this.movableFlowLayout_General.ResumeLayout(false);
            this.movablePanel_EntryType.ResumeLayout(false);
            this.tableLayout_EntryType.ResumeLayout(false);
            this.tableLayout_EntryType.PerformLayout();
            this.movablePanel_LocType.ResumeLayout(false);
            this.tableLayout_LocType.ResumeLayout(false);
            this.tableLayout_LocType.PerformLayout();
            this.movablePanel_Units.ResumeLayout(false);
            this.tableLayout_Units.ResumeLayout(false);
            this.tableLayout_Units.PerformLayout();
            this.movablePanel_ParDecimal.ResumeLayout(false);
            this.tableLayout_ParDecimal.ResumeLayout(false);
            this.tableLayout_ParDecimal.PerformLayout();
            this.movablePanel_AppEntry.ResumeLayout(false);
            this.tableLayout_AppEntry.ResumeLayout(false);
            this.tableLayout_AppEntry.PerformLayout();
            this.movablePanel_FormulaName.ResumeLayout(false);
            this.tableLayout_FormulaName.ResumeLayout(false);
            this.tableLayout_FormulaName.PerformLayout();
            this.movablePanel_LowerLimit.ResumeLayout(false);
            this.tableLayout_LowerLimit.ResumeLayout(false);
            this.tableLayout_LowerLimit.PerformLayout();
            this.movablePanel_UpperLimit.ResumeLayout(false);
            this.tableLayout_UpperLimit.ResumeLayout(false);
            this.tableLayout_UpperLimit.PerformLayout();
            this.movablePanel_Protected.ResumeLayout(false);
            this.tableLayout_Protected.ResumeLayout(false);
            this.tableLayout_Protected.PerformLayout();
            this.movablePanel_DP.ResumeLayout(false);
            this.tableLayout_DP.ResumeLayout(false);
            this.tableLayout_DP.PerformLayout();
            this.movablePanel_DDE.ResumeLayout(false);
            this.tableLayout_DDE.ResumeLayout(false);
            this.tableLayout_DDE.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
