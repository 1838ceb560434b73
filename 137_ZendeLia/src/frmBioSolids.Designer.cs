namespace ZendeLia
{
    partial class frmBioSolids
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBioSolids));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("General");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Available Nitrogen");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Applications");
            this.toolStrip = new ZendeLia.ZendeLiaToolStrip();
            this.splitContainer1 = new ZendeLia.SplitContainer();
            this.grid = new ZendeLia.ZendeLiaGrid();
            this.bindingNavigator = new ZendeLia.ZendeLiaBindingNavigator();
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
            this.splitContainer2 = new ZendeLia.SplitContainer();
            this.treeView = new ZendeLia.ZendeLiaTreeView();
            this.tabControl = new ZendeLia.ZendeLiaTabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new ZendeLia.SplitContainer();
            this.tlpFLP = new System.Windows.Forms.TableLayoutPanel();
            this.lblBioSolid = new System.Windows.Forms.Label();
            this.lblFacility = new System.Windows.Forms.Label();
            this.txtFacility = new System.Windows.Forms.TextBox();
            this.txtBioSolid = new System.Windows.Forms.TextBox();
            this.tlpGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.lblNotes = new System.Windows.Forms.Label();
            this.lblBioSolidType = new System.Windows.Forms.Label();
            this.lblInService = new System.Windows.Forms.Label();
            this.cmbBioSolidType = new System.Windows.Forms.ComboBox();
            this.chkInService = new System.Windows.Forms.CheckBox();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.tabPageNitrogen = new System.Windows.Forms.TabPage();
            this.tlpNitrogen = new System.Windows.Forms.TableLayoutPanel();
            this.lblTKN = new System.Windows.Forms.Label();
            this.lblAmmonia = new System.Windows.Forms.Label();
            this.lblOrganic = new System.Windows.Forms.Label();
            this.lblAmmoniaNitrogen = new System.Windows.Forms.Label();
            this.lblAdditionalTKN = new System.Windows.Forms.Label();
            this.lblNitrate = new System.Windows.Forms.Label();
            this.lblNitrite = new System.Windows.Forms.Label();
            this.lblAdditional = new System.Windows.Forms.Label();
            this.atbTKN = new ZendeLia.ZendeLiaTextBox();
            this.atbAmmonia = new ZendeLia.ZendeLiaTextBox();
            this.atbAmmoniaNitrogen = new ZendeLia.ZendeLiaTextBox();
            this.atbAdditionalTKN = new ZendeLia.ZendeLiaTextBox();
            this.atbNitrate = new ZendeLia.ZendeLiaTextBox();
            this.atbNitrite = new ZendeLia.ZendeLiaTextBox();
            this.atbAdditional = new ZendeLia.ZendeLiaTextBox();
            this.txtSurfaceOrganic = new System.Windows.Forms.TextBox();
            this.txtInjectedOrganic = new System.Windows.Forms.TextBox();
            this.txtInjectedAmmoniaNitrogen = new System.Windows.Forms.TextBox();
            this.txtSurfaceAmmoniaNitrogen = new System.Windows.Forms.TextBox();
            this.txtInjectedAdditionalTKN = new System.Windows.Forms.TextBox();
            this.txtSurfaceAdditionalTKN = new System.Windows.Forms.TextBox();
            this.txtInjectedNitrate = new System.Windows.Forms.TextBox();
            this.txtSurfaceNitrate = new System.Windows.Forms.TextBox();
            this.txtInjectedNitrite = new System.Windows.Forms.TextBox();
            this.txtInjectedAdditional = new System.Windows.Forms.TextBox();
            this.txtSurfaceNitrite = new System.Windows.Forms.TextBox();
            this.txtSurfaceAdditional = new System.Windows.Forms.TextBox();
            this.lblInjected = new System.Windows.Forms.Label();
            this.lblInjectedPercent = new System.Windows.Forms.Label();
            this.lblSurface = new System.Windows.Forms.Label();
            this.lblSurfacePercent = new System.Windows.Forms.Label();
            this.toolStripNitrogen = new ZendeLia.ZendeLiaToolStrip();
            this.tabPageApplications = new System.Windows.Forms.TabPage();
            this.gridApplications = new ZendeLia.ZendeLiaGrid();
            this.toolStripApplications = new ZendeLia.ZendeLiaToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).BeginInit();
            this.bindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tlpFLP.SuspendLayout();
            this.tlpGeneral.SuspendLayout();
            this.tabPageNitrogen.SuspendLayout();
            this.tlpNitrogen.SuspendLayout();
            this.tabPageApplications.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridApplications)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ZendeLia_IsStatus = true;
            this.toolStrip.ZendeLia_StatusText = "Add new or edit existing BioSolids";
            this.toolStrip.BackColor = System.Drawing.SystemColors.Info;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(7);
            this.toolStrip.Size = new System.Drawing.Size(597, 49);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "zendeLiaToolStrip1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 49);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.grid);
            this.splitContainer1.Panel1.Controls.Add(this.bindingNavigator);
            this.splitContainer1.Panel1MinSize = 120;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.ShowSplitterGrips = false;
            this.splitContainer1.Size = new System.Drawing.Size(597, 457);
            this.splitContainer1.SplitterDistance = 120;
            this.splitContainer1.TabIndex = 1;
            // 
            // grid
            // 
            this.grid.ZendeLia_ID = null;
            this.grid.AllowColSelect = false;
            this.grid.AllowFilter = false;
            this.grid.AllowRowSelect = false;
            this.grid.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
            this.grid.AllowSort = false;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.FilterBar = true;
            this.grid.GroupByCaption = "Drag a column header here to group by that column";
            this.grid.Images.Add(((System.Drawing.Image)(resources.GetObject("grid.Images"))));
            this.grid.Location = new System.Drawing.Point(0, 25);
            this.grid.MaintainRowCurrency = true;
            this.grid.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
            this.grid.Name = "grid";
            this.grid.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.grid.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.grid.PreviewInfo.ZoomFactor = 75D;
            this.grid.PrintDataSet = null;
            this.grid.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("grid.PrintInfo.PageSettings")));
            this.grid.RecordSelectors = false;
            this.grid.Size = new System.Drawing.Size(597, 95);
            this.grid.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation;
            this.grid.TabIndex = 1;
            this.grid.UseCompatibleTextRendering = false;
            this.grid.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.System;
            this.grid.WrapCellPointer = true;
            this.grid.SelectionChanged += new System.EventHandler<ZendeLia.SelectionEventArgs>(this.grid_SelectionChanged);
            this.grid.PropBag = resources.GetString("grid.PropBag");
            // 
            // bindingNavigator
            // 
            this.bindingNavigator.AddNewItem = this.bindingNavigatorAddNewItem;
            this.bindingNavigator.AttachGrid = this.grid;
            this.bindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.bindingNavigator.CountItemFormat = "0 records";
            this.bindingNavigator.DeleteItem = this.bindingNavigatorDeleteItem;
            this.bindingNavigator.DelItem = null;
            this.bindingNavigator.EditItem = null;
            this.bindingNavigator.GridRefresh = null;
            this.bindingNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.bindingNavigator.Grouping = null;
            this.bindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.bindingNavigator.Location = new System.Drawing.Point(0, 0);
            this.bindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigator.Name = "bindingNavigator";
            this.bindingNavigator.NewItem = null;
            this.bindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            this.bindingNavigator.Print = null;
            this.bindingNavigator.Size = new System.Drawing.Size(597, 25);
            this.bindingNavigator.Stretch = true;
            this.bindingNavigator.TabIndex = 0;
            this.bindingNavigator.Tools = null;
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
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
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.treeView);
            this.splitContainer2.Panel1MinSize = 100;
            this.splitContainer2.Panel2.Controls.Add(this.tabControl);
            this.splitContainer2.ShowSplitterGrips = false;
            this.splitContainer2.Size = new System.Drawing.Size(597, 333);
            this.splitContainer2.SplitterDistance = 111;
            this.splitContainer2.TabIndex = 0;
            // 
            // treeView
            // 
            this.treeView.ZendeLia_AllowCollapse = false;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "treeView";
            treeNode1.Name = "nodeGeneral";
            treeNode1.Text = "General";
            treeNode2.Name = "nodeNitrogen";
            treeNode2.Text = "Available Nitrogen";
            treeNode3.Name = "nodeApplications";
            treeNode3.Text = "Applications";
            this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            this.treeView.Size = new System.Drawing.Size(111, 333);
            this.treeView.TabIndex = 0;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageGeneral);
            this.tabControl.Controls.Add(this.tabPageNitrogen);
            this.tabControl.Controls.Add(this.tabPageApplications);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(482, 333);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageGeneral.Controls.Add(this.splitContainer3);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 23);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(474, 325);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(3, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.tlpFLP);
            this.splitContainer3.Panel2.Controls.Add(this.tlpGeneral);
            this.splitContainer3.ShowSplitterGrips = false;
            this.splitContainer3.Size = new System.Drawing.Size(468, 319);
            this.splitContainer3.SplitterDistance = 60;
            this.splitContainer3.TabIndex = 1;
            // 
            // tlpFLP
            // 
            this.tlpFLP.ColumnCount = 4;
            this.tlpFLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpFLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 147F));
            this.tlpFLP.Controls.Add(this.lblBioSolid, 1, 2);
            this.tlpFLP.Controls.Add(this.lblFacility, 1, 1);
            this.tlpFLP.Controls.Add(this.txtFacility, 2, 1);
            this.tlpFLP.Controls.Add(this.txtBioSolid, 2, 2);
            this.tlpFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFLP.Location = new System.Drawing.Point(0, 0);
            this.tlpFLP.Name = "tlpFLP";
            this.tlpFLP.RowCount = 4;
            this.tlpFLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpFLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFLP.Size = new System.Drawing.Size(468, 60);
            this.tlpFLP.TabIndex = 0;
            // 
            // lblBioSolid
            // 
            this.lblBioSolid.AutoSize = true;
            this.lblBioSolid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBioSolid.Location = new System.Drawing.Point(8, 31);
            this.lblBioSolid.Name = "lblBioSolid";
            this.lblBioSolid.Size = new System.Drawing.Size(46, 26);
            this.lblBioSolid.TabIndex = 2;
            this.lblBioSolid.Text = "BioSolid:";
            this.lblBioSolid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFacility
            // 
            this.lblFacility.AutoSize = true;
            this.lblFacility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFacility.Location = new System.Drawing.Point(8, 5);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Size = new System.Drawing.Size(46, 26);
            this.lblFacility.TabIndex = 0;
            this.lblFacility.Text = "Facility:";
            this.lblFacility.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFacility
            // 
            this.txtFacility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFacility.Location = new System.Drawing.Point(60, 8);
            this.txtFacility.Name = "txtFacility";
            this.txtFacility.ReadOnly = true;
            this.txtFacility.Size = new System.Drawing.Size(330, 20);
            this.txtFacility.TabIndex = 1;
            // 
            // txtBioSolid
            // 
            this.txtBioSolid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBioSolid.Location = new System.Drawing.Point(60, 34);
            this.txtBioSolid.Name = "txtBioSolid";
            this.txtBioSolid.ReadOnly = true;
            this.txtBioSolid.Size = new System.Drawing.Size(330, 20);
            this.txtBioSolid.TabIndex = 3;
            // 
            // tlpGeneral
            // 
            this.tlpGeneral.AutoScroll = true;
            this.tlpGeneral.AutoScrollMinSize = new System.Drawing.Size(460, 130);
            this.tlpGeneral.ColumnCount = 4;
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 367F));
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGeneral.Controls.Add(this.lblNotes, 1, 3);
            this.tlpGeneral.Controls.Add(this.lblBioSolidType, 1, 1);
            this.tlpGeneral.Controls.Add(this.lblInService, 1, 2);
            this.tlpGeneral.Controls.Add(this.cmbBioSolidType, 2, 1);
            this.tlpGeneral.Controls.Add(this.chkInService, 2, 2);
            this.tlpGeneral.Controls.Add(this.txtNotes, 2, 3);
            this.tlpGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGeneral.Location = new System.Drawing.Point(0, 0);
            this.tlpGeneral.Name = "tlpGeneral";
            this.tlpGeneral.RowCount = 6;
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpGeneral.Size = new System.Drawing.Size(468, 255);
            this.tlpGeneral.TabIndex = 0;
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotes.Location = new System.Drawing.Point(13, 57);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(73, 68);
            this.lblNotes.TabIndex = 4;
            this.lblNotes.Text = "Notes:";
            this.lblNotes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBioSolidType
            // 
            this.lblBioSolidType.AutoSize = true;
            this.lblBioSolidType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBioSolidType.Location = new System.Drawing.Point(13, 10);
            this.lblBioSolidType.Name = "lblBioSolidType";
            this.lblBioSolidType.Size = new System.Drawing.Size(73, 27);
            this.lblBioSolidType.TabIndex = 0;
            this.lblBioSolidType.Text = "BioSolid Type:";
            this.lblBioSolidType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInService
            // 
            this.lblInService.AutoSize = true;
            this.lblInService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInService.Location = new System.Drawing.Point(13, 37);
            this.lblInService.Name = "lblInService";
            this.lblInService.Size = new System.Drawing.Size(73, 20);
            this.lblInService.TabIndex = 2;
            this.lblInService.Text = "InService:";
            this.lblInService.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbBioSolidType
            // 
            this.cmbBioSolidType.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbBioSolidType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBioSolidType.FormattingEnabled = true;
            this.cmbBioSolidType.Location = new System.Drawing.Point(92, 13);
            this.cmbBioSolidType.Name = "cmbBioSolidType";
            this.cmbBioSolidType.Size = new System.Drawing.Size(121, 21);
            this.cmbBioSolidType.TabIndex = 1;
            // 
            // chkInService
            // 
            this.chkInService.AutoSize = true;
            this.chkInService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkInService.Location = new System.Drawing.Point(92, 40);
            this.chkInService.Name = "chkInService";
            this.chkInService.Size = new System.Drawing.Size(361, 14);
            this.chkInService.TabIndex = 3;
            this.chkInService.UseVisualStyleBackColor = true;
            this.chkInService.Click += new System.EventHandler(this.chkInService_Click);
            // 
            // txtNotes
            // 
            this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNotes.Location = new System.Drawing.Point(92, 60);
            this.txtNotes.MaxLength = 90;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(361, 62);
            this.txtNotes.TabIndex = 5;
            // 
            // tabPageNitrogen
            // 
            this.tabPageNitrogen.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageNitrogen.Controls.Add(this.tlpNitrogen);
            this.tabPageNitrogen.Controls.Add(this.toolStripNitrogen);
            this.tabPageNitrogen.Location = new System.Drawing.Point(4, 23);
            this.tabPageNitrogen.Name = "tabPageNitrogen";
            this.tabPageNitrogen.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNitrogen.Size = new System.Drawing.Size(474, 325);
            this.tabPageNitrogen.TabIndex = 1;
            this.tabPageNitrogen.Text = "Available Nitrogen";
            // 
            // tlpNitrogen
            // 
            this.tlpNitrogen.AutoScroll = true;
            this.tlpNitrogen.AutoScrollMinSize = new System.Drawing.Size(420, 275);
            this.tlpNitrogen.ColumnCount = 9;
            this.tlpNitrogen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpNitrogen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpNitrogen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpNitrogen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpNitrogen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpNitrogen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpNitrogen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpNitrogen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNitrogen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpNitrogen.Controls.Add(this.lblTKN, 1, 3);
            this.tlpNitrogen.Controls.Add(this.lblAmmonia, 1, 4);
            this.tlpNitrogen.Controls.Add(this.lblOrganic, 1, 5);
            this.tlpNitrogen.Controls.Add(this.lblAmmoniaNitrogen, 1, 6);
            this.tlpNitrogen.Controls.Add(this.lblAdditionalTKN, 1, 7);
            this.tlpNitrogen.Controls.Add(this.lblNitrate, 1, 8);
            this.tlpNitrogen.Controls.Add(this.lblNitrite, 1, 9);
            this.tlpNitrogen.Controls.Add(this.lblAdditional, 1, 10);
            this.tlpNitrogen.Controls.Add(this.atbTKN, 2, 3);
            this.tlpNitrogen.Controls.Add(this.atbAmmonia, 2, 4);
            this.tlpNitrogen.Controls.Add(this.atbAmmoniaNitrogen, 2, 6);
            this.tlpNitrogen.Controls.Add(this.atbAdditionalTKN, 2, 7);
            this.tlpNitrogen.Controls.Add(this.atbNitrate, 2, 8);
            this.tlpNitrogen.Controls.Add(this.atbNitrite, 2, 9);
            this.tlpNitrogen.Controls.Add(this.atbAdditional, 2, 10);
            this.tlpNitrogen.Controls.Add(this.txtSurfaceOrganic, 6, 5);
            this.tlpNitrogen.Controls.Add(this.txtInjectedOrganic, 4, 5);
            this.tlpNitrogen.Controls.Add(this.txtInjectedAmmoniaNitrogen, 4, 6);
            this.tlpNitrogen.Controls.Add(this.txtSurfaceAmmoniaNitrogen, 6, 6);
            this.tlpNitrogen.Controls.Add(this.txtInjectedAdditionalTKN, 4, 7);
            this.tlpNitrogen.Controls.Add(this.txtSurfaceAdditionalTKN, 6, 7);
            this.tlpNitrogen.Controls.Add(this.txtInjectedNitrate, 4, 8);
            this.tlpNitrogen.Controls.Add(this.txtSurfaceNitrate, 6, 8);
            this.tlpNitrogen.Controls.Add(this.txtInjectedNitrite, 4, 9);
            this.tlpNitrogen.Controls.Add(this.txtInjectedAdditional, 4, 10);
            this.tlpNitrogen.Controls.Add(this.txtSurfaceNitrite, 6, 9);
            this.tlpNitrogen.Controls.Add(this.txtSurfaceAdditional, 6, 10);
            this.tlpNitrogen.Controls.Add(this.lblInjected, 4, 1);
            this.tlpNitrogen.Controls.Add(this.lblInjectedPercent, 4, 2);
            this.tlpNitrogen.Controls.Add(this.lblSurface, 6, 1);
            this.tlpNitrogen.Controls.Add(this.lblSurfacePercent, 6, 2);
            this.tlpNitrogen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpNitrogen.Location = new System.Drawing.Point(3, 33);
            this.tlpNitrogen.Name = "tlpNitrogen";
            this.tlpNitrogen.RowCount = 13;
            this.tlpNitrogen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpNitrogen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpNitrogen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpNitrogen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpNitrogen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpNitrogen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpNitrogen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpNitrogen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpNitrogen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpNitrogen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpNitrogen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpNitrogen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNitrogen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpNitrogen.Size = new System.Drawing.Size(468, 289);
            this.tlpNitrogen.TabIndex = 1;
            // 
            // lblTKN
            // 
            this.lblTKN.AutoSize = true;
            this.lblTKN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTKN.Location = new System.Drawing.Point(13, 50);
            this.lblTKN.Name = "lblTKN";
            this.lblTKN.Size = new System.Drawing.Size(96, 26);
            this.lblTKN.TabIndex = 4;
            this.lblTKN.Text = "TKN:";
            this.lblTKN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAmmonia
            // 
            this.lblAmmonia.AutoSize = true;
            this.lblAmmonia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAmmonia.Location = new System.Drawing.Point(13, 76);
            this.lblAmmonia.Name = "lblAmmonia";
            this.lblAmmonia.Size = new System.Drawing.Size(96, 26);
            this.lblAmmonia.TabIndex = 6;
            this.lblAmmonia.Text = "Ammonia:";
            this.lblAmmonia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOrganic
            // 
            this.lblOrganic.AutoSize = true;
            this.tlpNitrogen.SetColumnSpan(this.lblOrganic, 2);
            this.lblOrganic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOrganic.Location = new System.Drawing.Point(13, 102);
            this.lblOrganic.Name = "lblOrganic";
            this.lblOrganic.Size = new System.Drawing.Size(252, 26);
            this.lblOrganic.TabIndex = 8;
            this.lblOrganic.Text = "Organic (100% TKN - 100% Ammonia):";
            this.lblOrganic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAmmoniaNitrogen
            // 
            this.lblAmmoniaNitrogen.AutoSize = true;
            this.lblAmmoniaNitrogen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAmmoniaNitrogen.Location = new System.Drawing.Point(13, 128);
            this.lblAmmoniaNitrogen.Name = "lblAmmoniaNitrogen";
            this.lblAmmoniaNitrogen.Size = new System.Drawing.Size(96, 26);
            this.lblAmmoniaNitrogen.TabIndex = 11;
            this.lblAmmoniaNitrogen.Text = "Ammonia Nitrogen:";
            this.lblAmmoniaNitrogen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAdditionalTKN
            // 
            this.lblAdditionalTKN.AutoSize = true;
            this.lblAdditionalTKN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAdditionalTKN.Location = new System.Drawing.Point(13, 154);
            this.lblAdditionalTKN.Name = "lblAdditionalTKN";
            this.lblAdditionalTKN.Size = new System.Drawing.Size(96, 26);
            this.lblAdditionalTKN.TabIndex = 15;
            this.lblAdditionalTKN.Text = "Additional TKN:";
            this.lblAdditionalTKN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNitrate
            // 
            this.lblNitrate.AutoSize = true;
            this.lblNitrate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNitrate.Location = new System.Drawing.Point(13, 180);
            this.lblNitrate.Name = "lblNitrate";
            this.lblNitrate.Size = new System.Drawing.Size(96, 26);
            this.lblNitrate.TabIndex = 19;
            this.lblNitrate.Text = "Nitrate:";
            this.lblNitrate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNitrite
            // 
            this.lblNitrite.AutoSize = true;
            this.lblNitrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNitrite.Location = new System.Drawing.Point(13, 206);
            this.lblNitrite.Name = "lblNitrite";
            this.lblNitrite.Size = new System.Drawing.Size(96, 26);
            this.lblNitrite.TabIndex = 23;
            this.lblNitrite.Text = "Nitrite:";
            this.lblNitrite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAdditional
            // 
            this.lblAdditional.AutoSize = true;
            this.lblAdditional.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAdditional.Location = new System.Drawing.Point(13, 232);
            this.lblAdditional.Name = "lblAdditional";
            this.lblAdditional.Size = new System.Drawing.Size(96, 26);
            this.lblAdditional.TabIndex = 27;
            this.lblAdditional.Text = "Additional:";
            this.lblAdditional.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // atbTKN
            // 
            this.atbTKN.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbTKN.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbTKN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbTKN.Location = new System.Drawing.Point(115, 53);
            this.atbTKN.Name = "atbTKN";
            this.atbTKN.ReadOnly = true;
            this.atbTKN.Size = new System.Drawing.Size(150, 20);
            this.atbTKN.TabIndex = 5;
            this.atbTKN.OnButtonClick += new System.EventHandler(this.ParName_OnButtonClick);
            // 
            // atbAmmonia
            // 
            this.atbAmmonia.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbAmmonia.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbAmmonia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbAmmonia.Location = new System.Drawing.Point(115, 79);
            this.atbAmmonia.Name = "atbAmmonia";
            this.atbAmmonia.ReadOnly = true;
            this.atbAmmonia.Size = new System.Drawing.Size(150, 20);
            this.atbAmmonia.TabIndex = 7;
            this.atbAmmonia.OnButtonClick += new System.EventHandler(this.ParName_OnButtonClick);
            // 
            // atbAmmoniaNitrogen
            // 
            this.atbAmmoniaNitrogen.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbAmmoniaNitrogen.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbAmmoniaNitrogen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbAmmoniaNitrogen.Location = new System.Drawing.Point(115, 131);
            this.atbAmmoniaNitrogen.Name = "atbAmmoniaNitrogen";
            this.atbAmmoniaNitrogen.ReadOnly = true;
            this.atbAmmoniaNitrogen.Size = new System.Drawing.Size(150, 20);
            this.atbAmmoniaNitrogen.TabIndex = 12;
            this.atbAmmoniaNitrogen.OnButtonClick += new System.EventHandler(this.ParName_OnButtonClick);
            // 
            // atbAdditionalTKN
            // 
            this.atbAdditionalTKN.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbAdditionalTKN.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbAdditionalTKN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbAdditionalTKN.Location = new System.Drawing.Point(115, 157);
            this.atbAdditionalTKN.Name = "atbAdditionalTKN";
            this.atbAdditionalTKN.ReadOnly = true;
            this.atbAdditionalTKN.Size = new System.Drawing.Size(150, 20);
            this.atbAdditionalTKN.TabIndex = 16;
            this.atbAdditionalTKN.OnButtonClick += new System.EventHandler(this.ParName_OnButtonClick);
            // 
            // atbNitrate
            // 
            this.atbNitrate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbNitrate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbNitrate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbNitrate.Location = new System.Drawing.Point(115, 183);
            this.atbNitrate.Name = "atbNitrate";
            this.atbNitrate.ReadOnly = true;
            this.atbNitrate.Size = new System.Drawing.Size(150, 20);
            this.atbNitrate.TabIndex = 20;
            this.atbNitrate.OnButtonClick += new System.EventHandler(this.ParName_OnButtonClick);
            // 
            // atbNitrite
            // 
            this.atbNitrite.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbNitrite.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbNitrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbNitrite.Location = new System.Drawing.Point(115, 209);
            this.atbNitrite.Name = "atbNitrite";
            this.atbNitrite.ReadOnly = true;
            this.atbNitrite.Size = new System.Drawing.Size(150, 20);
            this.atbNitrite.TabIndex = 24;
            this.atbNitrite.OnButtonClick += new System.EventHandler(this.ParName_OnButtonClick);
            // 
            // atbAdditional
            // 
            this.atbAdditional.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbAdditional.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbAdditional.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbAdditional.Location = new System.Drawing.Point(115, 235);
            this.atbAdditional.Name = "atbAdditional";
            this.atbAdditional.ReadOnly = true;
            this.atbAdditional.Size = new System.Drawing.Size(150, 20);
            this.atbAdditional.TabIndex = 28;
            this.atbAdditional.OnButtonClick += new System.EventHandler(this.ParName_OnButtonClick);
            // 
            // txtSurfaceOrganic
            // 
            this.txtSurfaceOrganic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSurfaceOrganic.Location = new System.Drawing.Point(347, 105);
            this.txtSurfaceOrganic.Name = "txtSurfaceOrganic";
            this.txtSurfaceOrganic.Size = new System.Drawing.Size(60, 20);
            this.txtSurfaceOrganic.TabIndex = 10;
            this.txtSurfaceOrganic.TextChanged += new System.EventHandler(this.NitrogenPercent_TextChanged);
            this.txtSurfaceOrganic.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NitrogenPercent_KeyPress);
            this.txtSurfaceOrganic.Validating += new System.ComponentModel.CancelEventHandler(this.NitrogenPercent_Validating);
            // 
            // txtInjectedOrganic
            // 
            this.txtInjectedOrganic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInjectedOrganic.Location = new System.Drawing.Point(276, 105);
            this.txtInjectedOrganic.Name = "txtInjectedOrganic";
            this.txtInjectedOrganic.Size = new System.Drawing.Size(60, 20);
            this.txtInjectedOrganic.TabIndex = 9;
            this.txtInjectedOrganic.TextChanged += new System.EventHandler(this.NitrogenPercent_TextChanged);
            this.txtInjectedOrganic.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NitrogenPercent_KeyPress);
            this.txtInjectedOrganic.Validating += new System.ComponentModel.CancelEventHandler(this.NitrogenPercent_Validating);
            // 
            // txtInjectedAmmoniaNitrogen
            // 
            this.txtInjectedAmmoniaNitrogen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInjectedAmmoniaNitrogen.Location = new System.Drawing.Point(276, 131);
            this.txtInjectedAmmoniaNitrogen.Name = "txtInjectedAmmoniaNitrogen";
            this.txtInjectedAmmoniaNitrogen.Size = new System.Drawing.Size(60, 20);
            this.txtInjectedAmmoniaNitrogen.TabIndex = 13;
            this.txtInjectedAmmoniaNitrogen.TextChanged += new System.EventHandler(this.NitrogenPercent_TextChanged);
            this.txtInjectedAmmoniaNitrogen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NitrogenPercent_KeyPress);
            this.txtInjectedAmmoniaNitrogen.Validating += new System.ComponentModel.CancelEventHandler(this.NitrogenPercent_Validating);
            // 
            // txtSurfaceAmmoniaNitrogen
            // 
            this.txtSurfaceAmmoniaNitrogen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSurfaceAmmoniaNitrogen.Location = new System.Drawing.Point(347, 131);
            this.txtSurfaceAmmoniaNitrogen.Name = "txtSurfaceAmmoniaNitrogen";
            this.txtSurfaceAmmoniaNitrogen.Size = new System.Drawing.Size(60, 20);
            this.txtSurfaceAmmoniaNitrogen.TabIndex = 14;
            this.txtSurfaceAmmoniaNitrogen.TextChanged += new System.EventHandler(this.NitrogenPercent_TextChanged);
            this.txtSurfaceAmmoniaNitrogen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NitrogenPercent_KeyPress);
            this.txtSurfaceAmmoniaNitrogen.Validating += new System.ComponentModel.CancelEventHandler(this.NitrogenPercent_Validating);
            // 
            // txtInjectedAdditionalTKN
            // 
            this.txtInjectedAdditionalTKN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInjectedAdditionalTKN.Location = new System.Drawing.Point(276, 157);
            this.txtInjectedAdditionalTKN.Name = "txtInjectedAdditionalTKN";
            this.txtInjectedAdditionalTKN.Size = new System.Drawing.Size(60, 20);
            this.txtInjectedAdditionalTKN.TabIndex = 17;
            this.txtInjectedAdditionalTKN.TextChanged += new System.EventHandler(this.NitrogenPercent_TextChanged);
            this.txtInjectedAdditionalTKN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NitrogenPercent_KeyPress);
            this.txtInjectedAdditionalTKN.Validating += new System.ComponentModel.CancelEventHandler(this.NitrogenPercent_Validating);
            // 
            // txtSurfaceAdditionalTKN
            // 
            this.txtSurfaceAdditionalTKN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSurfaceAdditionalTKN.Location = new System.Drawing.Point(347, 157);
            this.txtSurfaceAdditionalTKN.Name = "txtSurfaceAdditionalTKN";
            this.txtSurfaceAdditionalTKN.Size = new System.Drawing.Size(60, 20);
            this.txtSurfaceAdditionalTKN.TabIndex = 18;
            this.txtSurfaceAdditionalTKN.TextChanged += new System.EventHandler(this.NitrogenPercent_TextChanged);
            this.txtSurfaceAdditionalTKN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NitrogenPercent_KeyPress);
            this.txtSurfaceAdditionalTKN.Validating += new System.ComponentModel.CancelEventHandler(this.NitrogenPercent_Validating);
            // 
            // txtInjectedNitrate
            // 
            this.txtInjectedNitrate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInjectedNitrate.Location = new System.Drawing.Point(276, 183);
            this.txtInjectedNitrate.Name = "txtInjectedNitrate";
            this.txtInjectedNitrate.Size = new System.Drawing.Size(60, 20);
            this.txtInjectedNitrate.TabIndex = 21;
            this.txtInjectedNitrate.TextChanged += new System.EventHandler(this.NitrogenPercent_TextChanged);
            this.txtInjectedNitrate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NitrogenPercent_KeyPress);
            this.txtInjectedNitrate.Validating += new System.ComponentModel.CancelEventHandler(this.NitrogenPercent_Validating);
            // 
            // txtSurfaceNitrate
            // 
            this.txtSurfaceNitrate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSurfaceNitrate.Location = new System.Drawing.Point(347, 183);
            this.txtSurfaceNitrate.Name = "txtSurfaceNitrate";
            this.txtSurfaceNitrate.Size = new System.Drawing.Size(60, 20);
            this.txtSurfaceNitrate.TabIndex = 22;
            this.txtSurfaceNitrate.TextChanged += new System.EventHandler(this.NitrogenPercent_TextChanged);
            this.txtSurfaceNitrate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NitrogenPercent_KeyPress);
            this.txtSurfaceNitrate.Validating += new System.ComponentModel.CancelEventHandler(this.NitrogenPercent_Validating);
            // 
            // txtInjectedNitrite
            // 
            this.txtInjectedNitrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInjectedNitrite.Location = new System.Drawing.Point(276, 209);
            this.txtInjectedNitrite.Name = "txtInjectedNitrite";
            this.txtInjectedNitrite.Size = new System.Drawing.Size(60, 20);
            this.txtInjectedNitrite.TabIndex = 25;
            this.txtInjectedNitrite.TextChanged += new System.EventHandler(this.NitrogenPercent_TextChanged);
            this.txtInjectedNitrite.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NitrogenPercent_KeyPress);
            this.txtInjectedNitrite.Validating += new System.ComponentModel.CancelEventHandler(this.NitrogenPercent_Validating);
            // 
            // txtInjectedAdditional
            // 
            this.txtInjectedAdditional.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInjectedAdditional.Location = new System.Drawing.Point(276, 235);
            this.txtInjectedAdditional.Name = "txtInjectedAdditional";
            this.txtInjectedAdditional.Size = new System.Drawing.Size(60, 20);
            this.txtInjectedAdditional.TabIndex = 29;
            this.txtInjectedAdditional.TextChanged += new System.EventHandler(this.NitrogenPercent_TextChanged);
            this.txtInjectedAdditional.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NitrogenPercent_KeyPress);
            this.txtInjectedAdditional.Validating += new System.ComponentModel.CancelEventHandler(this.NitrogenPercent_Validating);
            // 
            // txtSurfaceNitrite
            // 
            this.txtSurfaceNitrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSurfaceNitrite.Location = new System.Drawing.Point(347, 209);
            this.txtSurfaceNitrite.Name = "txtSurfaceNitrite";
            this.txtSurfaceNitrite.Size = new System.Drawing.Size(60, 20);
            this.txtSurfaceNitrite.TabIndex = 26;
            this.txtSurfaceNitrite.TextChanged += new System.EventHandler(this.NitrogenPercent_TextChanged);
            this.txtSurfaceNitrite.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NitrogenPercent_KeyPress);
            this.txtSurfaceNitrite.Validating += new System.ComponentModel.CancelEventHandler(this.NitrogenPercent_Validating);
            // 
            // txtSurfaceAdditional
            // 
            this.txtSurfaceAdditional.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSurfaceAdditional.Location = new System.Drawing.Point(347, 235);
            this.txtSurfaceAdditional.Name = "txtSurfaceAdditional";
            this.txtSurfaceAdditional.Size = new System.Drawing.Size(60, 20);
            this.txtSurfaceAdditional.TabIndex = 30;
            this.txtSurfaceAdditional.TextChanged += new System.EventHandler(this.NitrogenPercent_TextChanged);
            this.txtSurfaceAdditional.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NitrogenPercent_KeyPress);
            this.txtSurfaceAdditional.Validating += new System.ComponentModel.CancelEventHandler(this.NitrogenPercent_Validating);
            // 
            // lblInjected
            // 
            this.lblInjected.AutoSize = true;
            this.lblInjected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInjected.Location = new System.Drawing.Point(276, 10);
            this.lblInjected.Name = "lblInjected";
            this.lblInjected.Size = new System.Drawing.Size(60, 20);
            this.lblInjected.TabIndex = 0;
            this.lblInjected.Text = "Injected";
            this.lblInjected.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblInjectedPercent
            // 
            this.lblInjectedPercent.AutoSize = true;
            this.lblInjectedPercent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInjectedPercent.Location = new System.Drawing.Point(276, 30);
            this.lblInjectedPercent.Name = "lblInjectedPercent";
            this.lblInjectedPercent.Size = new System.Drawing.Size(60, 20);
            this.lblInjectedPercent.TabIndex = 2;
            this.lblInjectedPercent.Text = "%";
            this.lblInjectedPercent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSurface
            // 
            this.lblSurface.AutoSize = true;
            this.lblSurface.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSurface.Location = new System.Drawing.Point(347, 10);
            this.lblSurface.Name = "lblSurface";
            this.lblSurface.Size = new System.Drawing.Size(60, 20);
            this.lblSurface.TabIndex = 1;
            this.lblSurface.Text = "Surface";
            this.lblSurface.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSurfacePercent
            // 
            this.lblSurfacePercent.AutoSize = true;
            this.lblSurfacePercent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSurfacePercent.Location = new System.Drawing.Point(347, 30);
            this.lblSurfacePercent.Name = "lblSurfacePercent";
            this.lblSurfacePercent.Size = new System.Drawing.Size(60, 20);
            this.lblSurfacePercent.TabIndex = 3;
            this.lblSurfacePercent.Text = "%";
            this.lblSurfacePercent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // toolStripNitrogen
            // 
            this.toolStripNitrogen.ZendeLia_IsStatus = true;
            this.toolStripNitrogen.ZendeLia_StatusText = "Plant Available Nitrogen";
            this.toolStripNitrogen.BackColor = System.Drawing.SystemColors.Info;
            this.toolStripNitrogen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripNitrogen.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.toolStripNitrogen.Location = new System.Drawing.Point(3, 3);
            this.toolStripNitrogen.Name = "toolStripNitrogen";
            this.toolStripNitrogen.Padding = new System.Windows.Forms.Padding(7);
            this.toolStripNitrogen.Size = new System.Drawing.Size(468, 30);
            this.toolStripNitrogen.Stretch = true;
            this.toolStripNitrogen.TabIndex = 0;
            this.toolStripNitrogen.Text = "zendeLiaToolStrip1";
            // 
            // tabPageApplications
            // 
            this.tabPageApplications.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageApplications.Controls.Add(this.gridApplications);
            this.tabPageApplications.Controls.Add(this.toolStripApplications);
            this.tabPageApplications.Location = new System.Drawing.Point(4, 23);
            this.tabPageApplications.Name = "tabPageApplications";
            this.tabPageApplications.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageApplications.Size = new System.Drawing.Size(474, 306);
            this.tabPageApplications.TabIndex = 2;
            this.tabPageApplications.Text = "Applications";
            // 
            // gridApplications
            // 
            this.gridApplications.ZendeLia_ID = null;
            this.gridApplications.AllowColSelect = false;
            this.gridApplications.AllowFilter = false;
            this.gridApplications.AllowRowSelect = false;
            this.gridApplications.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
            this.gridApplications.AllowSort = false;
            this.gridApplications.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridApplications.FilterBar = true;
            this.gridApplications.GroupByCaption = "Drag a column header here to group by that column";
            this.gridApplications.Images.Add(((System.Drawing.Image)(resources.GetObject("gridApplications.Images"))));
            this.gridApplications.Location = new System.Drawing.Point(3, 33);
            this.gridApplications.MaintainRowCurrency = true;
            this.gridApplications.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
            this.gridApplications.Name = "gridApplications";
            this.gridApplications.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.gridApplications.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.gridApplications.PreviewInfo.ZoomFactor = 75D;
            this.gridApplications.PrintDataSet = null;
            this.gridApplications.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("gridApplications.PrintInfo.PageSettings")));
            this.gridApplications.RecordSelectors = false;
            this.gridApplications.Size = new System.Drawing.Size(468, 270);
            this.gridApplications.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation;
            this.gridApplications.TabIndex = 1;
            this.gridApplications.UseCompatibleTextRendering = false;
            this.gridApplications.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.System;
            this.gridApplications.WrapCellPointer = true;
            this.gridApplications.PropBag = resources.GetString("gridApplications.PropBag");
            // 
            // toolStripApplications
            // 
            this.toolStripApplications.ZendeLia_IsStatus = true;
            this.toolStripApplications.ZendeLia_StatusText = "BioSolids Applications";
            this.toolStripApplications.BackColor = System.Drawing.SystemColors.Info;
            this.toolStripApplications.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripApplications.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.toolStripApplications.Location = new System.Drawing.Point(3, 3);
            this.toolStripApplications.Name = "toolStripApplications";
            this.toolStripApplications.Padding = new System.Windows.Forms.Padding(7);
            this.toolStripApplications.Size = new System.Drawing.Size(468, 30);
            this.toolStripApplications.Stretch = true;
            this.toolStripApplications.TabIndex = 0;
            this.toolStripApplications.Text = "zendeLiaToolStrip1";
            // 
            // frmBioSolids
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(597, 506);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.Name = "frmBioSolids";
            this.Text = "BioSolids";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBioSolids_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBioSolids_FormClosed);
            this.Load += new System.EventHandler(this.frmBioSolids_Load);
            this.Shown += new System.EventHandler(this.frmBioSolids_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).EndInit();
            this.bindingNavigator.ResumeLayout(false);
            this.bindingNavigator.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.tlpFLP.ResumeLayout(false);
            this.tlpFLP.PerformLayout();
            this.tlpGeneral.ResumeLayout(false);
            this.tlpGeneral.PerformLayout();
            this.tabPageNitrogen.ResumeLayout(false);
            this.tabPageNitrogen.PerformLayout();
            this.tlpNitrogen.ResumeLayout(false);
            this.tlpNitrogen.PerformLayout();
            this.tabPageApplications.ResumeLayout(false);
            this.tabPageApplications.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridApplications)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ZendeLia.ZendeLiaToolStrip toolStrip;
        private ZendeLia.SplitContainer splitContainer1;
        private ZendeLia.SplitContainer splitContainer2;
        private ZendeLia.ZendeLiaTreeView treeView;
        private ZendeLia.ZendeLiaTabControl tabControl;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageNitrogen;
        private System.Windows.Forms.TabPage tabPageApplications;
        private ZendeLia.ZendeLiaGrid grid;
        private ZendeLia.ZendeLiaBindingNavigator bindingNavigator;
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
        private System.Windows.Forms.TableLayoutPanel tlpGeneral;
        private System.Windows.Forms.Label lblFacility;
        private System.Windows.Forms.Label lblBioSolid;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.Label lblBioSolidType;
        private System.Windows.Forms.Label lblInService;
        private ZendeLia.SplitContainer splitContainer3;
        private System.Windows.Forms.TableLayoutPanel tlpFLP;
        private System.Windows.Forms.TextBox txtFacility;
        private System.Windows.Forms.TextBox txtBioSolid;
        private System.Windows.Forms.ComboBox cmbBioSolidType;
        private System.Windows.Forms.CheckBox chkInService;
        private System.Windows.Forms.TextBox txtNotes;
        private ZendeLia.ZendeLiaToolStrip toolStripNitrogen;
        private System.Windows.Forms.TableLayoutPanel tlpNitrogen;
        private System.Windows.Forms.Label lblTKN;
        private System.Windows.Forms.Label lblAmmonia;
        private System.Windows.Forms.Label lblOrganic;
        private System.Windows.Forms.Label lblAmmoniaNitrogen;
        private System.Windows.Forms.Label lblAdditionalTKN;
        private System.Windows.Forms.Label lblNitrate;
        private System.Windows.Forms.Label lblNitrite;
        private System.Windows.Forms.Label lblAdditional;
        private ZendeLia.ZendeLiaTextBox atbTKN;
        private ZendeLia.ZendeLiaTextBox atbAmmonia;
        private ZendeLia.ZendeLiaTextBox atbAmmoniaNitrogen;
        private ZendeLia.ZendeLiaTextBox atbAdditionalTKN;
        private ZendeLia.ZendeLiaTextBox atbNitrate;
        private ZendeLia.ZendeLiaTextBox atbNitrite;
        private ZendeLia.ZendeLiaTextBox atbAdditional;
        private System.Windows.Forms.TextBox txtSurfaceOrganic;
        private System.Windows.Forms.TextBox txtInjectedOrganic;
        private System.Windows.Forms.TextBox txtInjectedAmmoniaNitrogen;
        private System.Windows.Forms.TextBox txtSurfaceAmmoniaNitrogen;
        private System.Windows.Forms.TextBox txtInjectedAdditionalTKN;
        private System.Windows.Forms.TextBox txtSurfaceAdditionalTKN;
        private System.Windows.Forms.TextBox txtInjectedNitrate;
        private System.Windows.Forms.TextBox txtSurfaceNitrate;
        private System.Windows.Forms.TextBox txtInjectedNitrite;
        private System.Windows.Forms.TextBox txtInjectedAdditional;
        private System.Windows.Forms.TextBox txtSurfaceNitrite;
        private System.Windows.Forms.TextBox txtSurfaceAdditional;
        private System.Windows.Forms.Label lblInjected;
        private System.Windows.Forms.Label lblInjectedPercent;
        private System.Windows.Forms.Label lblSurface;
        private System.Windows.Forms.Label lblSurfacePercent;
        private ZendeLia.ZendeLiaToolStrip toolStripApplications;
        private ZendeLia.ZendeLiaGrid gridApplications;
    }
}
