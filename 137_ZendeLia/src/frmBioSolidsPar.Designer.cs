namespace ZendeLia
{
    partial class frmBioSolidsPar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBioSolidsPar));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("General");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("LP Usage");
            this.splitContainer1 = new SplitContainer();
            this.grid = new ZendeLiaGrid();
            this.bindingNavigator = new ZendeLiaBindingNavigator();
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
            this.splitContainer2 = new SplitContainer();
            this.tree_Detail = new ZendeLiaTreeView();
            this.tabControl = new ZendeLiaTabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new SplitContainer();
            this.tlpFLP = new System.Windows.Forms.TableLayoutPanel();
            this.lblParameter = new System.Windows.Forms.Label();
            this.lblBioSolid = new System.Windows.Forms.Label();
            this.lblFacility = new System.Windows.Forms.Label();
            this.txtFacility = new System.Windows.Forms.TextBox();
            this.txtBioSolid = new System.Windows.Forms.TextBox();
            this.txtParameter = new System.Windows.Forms.TextBox();
            this.tlpGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.txtBioSolidType = new System.Windows.Forms.TextBox();
            this.lblUnits = new System.Windows.Forms.Label();
            this.lblDecimals = new System.Windows.Forms.Label();
            this.lblFormula = new System.Windows.Forms.Label();
            this.lblUpperLimit = new System.Windows.Forms.Label();
            this.lblLowerLimit = new System.Windows.Forms.Label();
            this.lblCalcOption = new System.Windows.Forms.Label();
            this.lblProtected = new System.Windows.Forms.Label();
            this.cmbUnits = new System.Windows.Forms.ComboBox();
            this.atbFormula = new ZendeLiaTextBox();
            this.cmbCalcOption = new System.Windows.Forms.ComboBox();
            this.chkProtected = new System.Windows.Forms.CheckBox();
            this.txtDecimals = new System.Windows.Forms.TextBox();
            this.txtUpperLimit = new System.Windows.Forms.TextBox();
            this.txtLowerLimit = new System.Windows.Forms.TextBox();
            this.lblBioSolidType = new System.Windows.Forms.Label();
            this.tabPageLPUsage = new System.Windows.Forms.TabPage();
            this.toolStrip = new ZendeLiaToolStrip();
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
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 30);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.grid);
            this.splitContainer1.Panel1.Controls.Add(this.bindingNavigator);
            this.splitContainer1.Panel1MinSize = 120;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.ShowSplitterGrips = false;
            this.splitContainer1.Size = new System.Drawing.Size(692, 489);
            this.splitContainer1.SplitterDistance = 150;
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
            this.grid.Size = new System.Drawing.Size(692, 125);
            this.grid.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation;
            this.grid.TabIndex = 1;
            this.grid.Text = "BioSolids:Parameter";
            this.grid.UseCompatibleTextRendering = false;
            this.grid.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.System;
            this.grid.WrapCellPointer = true;
            this.grid.SelectionChanged += new System.EventHandler<SelectionEventArgs>(this.grid_SelectionChanged);
            this.grid.AfterColUpdate += new C1.Win.C1TrueDBGrid.ColEventHandler(this.grid_AfterColUpdate);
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
            this.bindingNavigator.Size = new System.Drawing.Size(692, 25);
            this.bindingNavigator.Stretch = true;
            this.bindingNavigator.TabIndex = 0;
            this.bindingNavigator.Text = "BioSolids:Parameter";
            this.bindingNavigator.Tools = null;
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
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.tree_Detail);
            this.splitContainer2.Panel1MinSize = 100;
            this.splitContainer2.Panel2.Controls.Add(this.tabControl);
            this.splitContainer2.ShowSplitterGrips = false;
            this.splitContainer2.Size = new System.Drawing.Size(692, 335);
            this.splitContainer2.SplitterDistance = 172;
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
            this.tree_Detail.Size = new System.Drawing.Size(172, 335);
            this.tree_Detail.TabIndex = 1;
            this.tree_Detail.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_Detail_AfterSelect);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageGeneral);
            this.tabControl.Controls.Add(this.tabPageLPUsage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(516, 335);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageGeneral.Controls.Add(this.splitContainer3);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 23);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(508, 308);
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
            this.splitContainer3.Size = new System.Drawing.Size(502, 302);
            this.splitContainer3.SplitterDistance = 88;
            this.splitContainer3.TabIndex = 1;
            // 
            // tlpFLP
            // 
            this.tlpFLP.ColumnCount = 5;
            this.tlpFLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpFLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpFLP.Controls.Add(this.lblParameter, 1, 3);
            this.tlpFLP.Controls.Add(this.lblBioSolid, 1, 2);
            this.tlpFLP.Controls.Add(this.lblFacility, 1, 1);
            this.tlpFLP.Controls.Add(this.txtFacility, 2, 1);
            this.tlpFLP.Controls.Add(this.txtBioSolid, 2, 2);
            this.tlpFLP.Controls.Add(this.txtParameter, 2, 3);
            this.tlpFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFLP.Location = new System.Drawing.Point(0, 0);
            this.tlpFLP.Name = "tlpFLP";
            this.tlpFLP.RowCount = 6;
            this.tlpFLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpFLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpFLP.Size = new System.Drawing.Size(502, 88);
            this.tlpFLP.TabIndex = 0;
            // 
            // lblParameter
            // 
            this.lblParameter.AutoSize = true;
            this.lblParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblParameter.Location = new System.Drawing.Point(8, 57);
            this.lblParameter.Name = "lblParameter";
            this.lblParameter.Size = new System.Drawing.Size(58, 26);
            this.lblParameter.TabIndex = 2;
            this.lblParameter.Text = "Parameter:";
            this.lblParameter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBioSolid
            // 
            this.lblBioSolid.AutoSize = true;
            this.lblBioSolid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBioSolid.Location = new System.Drawing.Point(8, 31);
            this.lblBioSolid.Name = "lblBioSolid";
            this.lblBioSolid.Size = new System.Drawing.Size(58, 26);
            this.lblBioSolid.TabIndex = 1;
            this.lblBioSolid.Text = "BioSolid:";
            this.lblBioSolid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFacility
            // 
            this.lblFacility.AutoSize = true;
            this.lblFacility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFacility.Location = new System.Drawing.Point(8, 5);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Size = new System.Drawing.Size(58, 26);
            this.lblFacility.TabIndex = 0;
            this.lblFacility.Text = "Facility:";
            this.lblFacility.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFacility
            // 
            this.txtFacility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFacility.Location = new System.Drawing.Point(72, 8);
            this.txtFacility.Name = "txtFacility";
            this.txtFacility.ReadOnly = true;
            this.txtFacility.Size = new System.Drawing.Size(300, 20);
            this.txtFacility.TabIndex = 3;
            // 
            // txtBioSolid
            // 
            this.txtBioSolid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBioSolid.Location = new System.Drawing.Point(72, 34);
            this.txtBioSolid.Name = "txtBioSolid";
            this.txtBioSolid.ReadOnly = true;
            this.txtBioSolid.Size = new System.Drawing.Size(300, 20);
            this.txtBioSolid.TabIndex = 4;
            // 
            // txtParameter
            // 
            this.txtParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtParameter.Location = new System.Drawing.Point(72, 60);
            this.txtParameter.Name = "txtParameter";
            this.txtParameter.ReadOnly = true;
            this.txtParameter.Size = new System.Drawing.Size(300, 20);
            this.txtParameter.TabIndex = 5;
            // 
            // tlpGeneral
            // 
            this.tlpGeneral.AutoScroll = true;
            this.tlpGeneral.AutoScrollMinSize = new System.Drawing.Size(0, 210);
            this.tlpGeneral.ColumnCount = 4;
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpGeneral.Controls.Add(this.txtBioSolidType, 2, 0);
            this.tlpGeneral.Controls.Add(this.lblUnits, 1, 2);
            this.tlpGeneral.Controls.Add(this.lblDecimals, 1, 3);
            this.tlpGeneral.Controls.Add(this.lblFormula, 1, 4);
            this.tlpGeneral.Controls.Add(this.lblUpperLimit, 1, 5);
            this.tlpGeneral.Controls.Add(this.lblLowerLimit, 1, 6);
            this.tlpGeneral.Controls.Add(this.lblCalcOption, 1, 1);
            this.tlpGeneral.Controls.Add(this.lblProtected, 1, 7);
            this.tlpGeneral.Controls.Add(this.cmbUnits, 2, 2);
            this.tlpGeneral.Controls.Add(this.atbFormula, 2, 4);
            this.tlpGeneral.Controls.Add(this.cmbCalcOption, 2, 1);
            this.tlpGeneral.Controls.Add(this.chkProtected, 2, 7);
            this.tlpGeneral.Controls.Add(this.txtDecimals, 2, 3);
            this.tlpGeneral.Controls.Add(this.txtUpperLimit, 2, 5);
            this.tlpGeneral.Controls.Add(this.txtLowerLimit, 2, 6);
            this.tlpGeneral.Controls.Add(this.lblBioSolidType, 1, 0);
            this.tlpGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGeneral.Location = new System.Drawing.Point(0, 0);
            this.tlpGeneral.Name = "tlpGeneral";
            this.tlpGeneral.RowCount = 10;
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpGeneral.Size = new System.Drawing.Size(502, 210);
            this.tlpGeneral.TabIndex = 0;
            // 
            // txtBioSolidType
            // 
            this.txtBioSolidType.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtBioSolidType.Location = new System.Drawing.Point(91, 3);
            this.txtBioSolidType.Name = "txtBioSolidType";
            this.txtBioSolidType.ReadOnly = true;
            this.txtBioSolidType.Size = new System.Drawing.Size(80, 20);
            this.txtBioSolidType.TabIndex = 16;
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnits.Location = new System.Drawing.Point(13, 53);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(72, 27);
            this.lblUnits.TabIndex = 3;
            this.lblUnits.Text = "Units:";
            this.lblUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDecimals
            // 
            this.lblDecimals.AutoSize = true;
            this.lblDecimals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDecimals.Location = new System.Drawing.Point(13, 80);
            this.lblDecimals.Name = "lblDecimals";
            this.lblDecimals.Size = new System.Drawing.Size(72, 26);
            this.lblDecimals.TabIndex = 5;
            this.lblDecimals.Text = "Decimals:";
            this.lblDecimals.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFormula
            // 
            this.lblFormula.AutoSize = true;
            this.lblFormula.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormula.Location = new System.Drawing.Point(13, 106);
            this.lblFormula.Name = "lblFormula";
            this.lblFormula.Size = new System.Drawing.Size(72, 26);
            this.lblFormula.TabIndex = 7;
            this.lblFormula.Text = "Formula:";
            this.lblFormula.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUpperLimit
            // 
            this.lblUpperLimit.AutoSize = true;
            this.lblUpperLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUpperLimit.Location = new System.Drawing.Point(13, 132);
            this.lblUpperLimit.Name = "lblUpperLimit";
            this.lblUpperLimit.Size = new System.Drawing.Size(72, 26);
            this.lblUpperLimit.TabIndex = 9;
            this.lblUpperLimit.Text = "Upper Limit:";
            this.lblUpperLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLowerLimit
            // 
            this.lblLowerLimit.AutoSize = true;
            this.lblLowerLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLowerLimit.Location = new System.Drawing.Point(13, 158);
            this.lblLowerLimit.Name = "lblLowerLimit";
            this.lblLowerLimit.Size = new System.Drawing.Size(72, 26);
            this.lblLowerLimit.TabIndex = 11;
            this.lblLowerLimit.Text = "Lower Limit:";
            this.lblLowerLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCalcOption
            // 
            this.lblCalcOption.AutoSize = true;
            this.lblCalcOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCalcOption.Location = new System.Drawing.Point(13, 26);
            this.lblCalcOption.Name = "lblCalcOption";
            this.lblCalcOption.Size = new System.Drawing.Size(72, 27);
            this.lblCalcOption.TabIndex = 1;
            this.lblCalcOption.Text = "Calc Option:";
            this.lblCalcOption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProtected
            // 
            this.lblProtected.AutoSize = true;
            this.lblProtected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProtected.Location = new System.Drawing.Point(13, 184);
            this.lblProtected.Name = "lblProtected";
            this.lblProtected.Size = new System.Drawing.Size(72, 20);
            this.lblProtected.TabIndex = 13;
            this.lblProtected.Text = "Protected:";
            this.lblProtected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbUnits
            // 
            this.cmbUnits.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbUnits.FormattingEnabled = true;
            this.cmbUnits.Location = new System.Drawing.Point(91, 56);
            this.cmbUnits.MaxLength = 10;
            this.cmbUnits.Name = "cmbUnits";
            this.cmbUnits.Size = new System.Drawing.Size(200, 21);
            this.cmbUnits.TabIndex = 4;
            this.cmbUnits.SelectionChangeCommitted += new System.EventHandler(this.cmbUnits_SelectionChangeCommitted);
            this.cmbUnits.Validated += new System.EventHandler(this.cmbUnits_Validated);
            // 
            // atbFormula
            // 
            this.atbFormula.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            this.atbFormula.Dock = System.Windows.Forms.DockStyle.Left;
            this.atbFormula.Location = new System.Drawing.Point(91, 109);
            this.atbFormula.MaxLength = 30;
            this.atbFormula.Name = "atbFormula";
            this.atbFormula.Size = new System.Drawing.Size(300, 20);
            this.atbFormula.TabIndex = 8;
            this.atbFormula.OnButtonClick += new System.EventHandler(this.atbFormula_OnButtonClick);
            // 
            // cmbCalcOption
            // 
            this.cmbCalcOption.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbCalcOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCalcOption.FormattingEnabled = true;
            this.cmbCalcOption.Location = new System.Drawing.Point(91, 29);
            this.cmbCalcOption.Name = "cmbCalcOption";
            this.cmbCalcOption.Size = new System.Drawing.Size(121, 21);
            this.cmbCalcOption.TabIndex = 2;
            // 
            // chkProtected
            // 
            this.chkProtected.AutoSize = true;
            this.chkProtected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkProtected.Location = new System.Drawing.Point(91, 187);
            this.chkProtected.Name = "chkProtected";
            this.chkProtected.Size = new System.Drawing.Size(398, 14);
            this.chkProtected.TabIndex = 14;
            this.chkProtected.UseVisualStyleBackColor = true;
            this.chkProtected.Click += new System.EventHandler(this.chkProtected_Click);
            // 
            // txtDecimals
            // 
            this.txtDecimals.Location = new System.Drawing.Point(91, 83);
            this.txtDecimals.Name = "txtDecimals";
            this.txtDecimals.Size = new System.Drawing.Size(50, 20);
            this.txtDecimals.TabIndex = 6;
            // 
            // txtUpperLimit
            // 
            this.txtUpperLimit.Location = new System.Drawing.Point(91, 135);
            this.txtUpperLimit.Name = "txtUpperLimit";
            this.txtUpperLimit.Size = new System.Drawing.Size(120, 20);
            this.txtUpperLimit.TabIndex = 10;
            // 
            // txtLowerLimit
            // 
            this.txtLowerLimit.Location = new System.Drawing.Point(91, 161);
            this.txtLowerLimit.Name = "txtLowerLimit";
            this.txtLowerLimit.Size = new System.Drawing.Size(120, 20);
            this.txtLowerLimit.TabIndex = 12;
            // 
            // lblBioSolidType
            // 
            this.lblBioSolidType.AutoSize = true;
            this.lblBioSolidType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBioSolidType.Location = new System.Drawing.Point(13, 0);
            this.lblBioSolidType.Name = "lblBioSolidType";
            this.lblBioSolidType.Size = new System.Drawing.Size(72, 26);
            this.lblBioSolidType.TabIndex = 15;
            this.lblBioSolidType.Text = "BioSolid Type";
            this.lblBioSolidType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPageLPUsage
            // 
            this.tabPageLPUsage.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageLPUsage.Location = new System.Drawing.Point(4, 23);
            this.tabPageLPUsage.Name = "tabPageLPUsage";
            this.tabPageLPUsage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLPUsage.Size = new System.Drawing.Size(508, 308);
            this.tabPageLPUsage.TabIndex = 1;
            this.tabPageLPUsage.Text = "LPUsage";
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
            this.toolStrip.Size = new System.Drawing.Size(692, 30);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "zendeLiaToolStrip1";
            // 
            // frmBioSolidsPar
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 519);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.Name = "frmBioSolidsPar";
            this.Text = "BioSolids:Parameter (Location:Parameter)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBioSolidsPar_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBioSolidsPar_FormClosed);
            this.Load += new System.EventHandler(this.frmBioSolidsPar_Load);
            this.Shown += new System.EventHandler(this.frmBioSolidsPar_Shown);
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
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ZendeLiaToolStrip toolStrip;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private ZendeLiaTabControl tabControl;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageLPUsage;
        private ZendeLiaGrid grid;
        private ZendeLiaBindingNavigator bindingNavigator;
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
        private System.Windows.Forms.Label lblParameter;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.Label lblDecimals;
        private System.Windows.Forms.Label lblFormula;
        private System.Windows.Forms.Label lblUpperLimit;
        private System.Windows.Forms.Label lblLowerLimit;
        private System.Windows.Forms.Label lblCalcOption;
        private System.Windows.Forms.Label lblProtected;
        private SplitContainer splitContainer3;
        private System.Windows.Forms.TableLayoutPanel tlpFLP;
        private System.Windows.Forms.TextBox txtFacility;
        private System.Windows.Forms.TextBox txtBioSolid;
        private System.Windows.Forms.TextBox txtParameter;
        private System.Windows.Forms.ComboBox cmbUnits;
        private ZendeLiaTextBox atbFormula;
        private System.Windows.Forms.ComboBox cmbCalcOption;
        private System.Windows.Forms.CheckBox chkProtected;
        private System.Windows.Forms.TextBox txtDecimals;
        private System.Windows.Forms.TextBox txtUpperLimit;
        private System.Windows.Forms.TextBox txtLowerLimit;
        private ZendeLiaTreeView tree_Detail;
        private System.Windows.Forms.Label lblBioSolidType;
        private System.Windows.Forms.TextBox txtBioSolidType;
    }
}
