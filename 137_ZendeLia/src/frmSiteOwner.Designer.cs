#region

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;

#endregion

namespace ZendeLia
{
    partial class frmSiteOwner
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (frmSiteOwner));
            var nodeGeneral = new TreeNode("General");
            var nodeSites = new TreeNode("Assigned Sites");
            splitContainer1 = new SplitContainer();
            movablePanel1 = new MovablePanel();
            grid = new ZendeLiaGrid();
            navSiteOwners = new ZendeLiaBindingNavigator();
            bindingNavigatorAddNewItem = new ToolStripButton();
            bindingNavigatorCountItem = new ToolStripLabel();
            bindingNavigatorDeleteItem = new ToolStripButton();
            bindingNavigatorMoveFirstItem = new ToolStripButton();
            bindingNavigatorMovePreviousItem = new ToolStripButton();
            bindingNavigatorSeparator = new ToolStripSeparator();
            bindingNavigatorPositionItem = new ToolStripTextBox();
            bindingNavigatorSeparator1 = new ToolStripSeparator();
            bindingNavigatorMoveNextItem = new ToolStripButton();
            bindingNavigatorMoveLastItem = new ToolStripButton();
            bindingNavigatorSeparator2 = new ToolStripSeparator();
            zendeLiaToolStrip = new ZendeLiaToolStrip();
            splitContainer2 = new SplitContainer();
            tree_Detail = new ZendeLiaTreeView();
            splitContainer3 = new SplitContainer();
            tableLayoutFLP = new MovableTableLayout();
            lblFacName = new Label();
            lblOwnerID = new Label();
            txtFacility = new TextBox();
            txtOwnerID = new TextBox();
            tabControl = new ZendeLiaTabControl();
            tabPage_General = new TabPage();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel4 = new TableLayoutPanel();
            lblRemarks = new Label();
            txtRemarks = new TextBox();
            groupBoxOwners = new GroupBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            labelOwnerName = new Label();
            lblOwnerAddress = new Label();
            lblOwnerPhone = new Label();
            txtOwnerName = new TextBox();
            txtOwnerAddress = new TextBox();
            txtOwnerPhone = new TextBox();
            groupBoxContact = new GroupBox();
            tableLayoutPanel3 = new TableLayoutPanel();
            txtContactPhone = new TextBox();
            txtContactAddress = new TextBox();
            txtContactName = new TextBox();
            lblContactPhone = new Label();
            lblContactAddress = new Label();
            lblContactName = new Label();
            btnCopyFromOwner = new Button();
            tabPage_AssignedSites = new TabPage();
            gridAssocLoc = new ZendeLiaGrid();
            navAssocLoc = new ZendeLiaBindingNavigator();
            toolStripButton1 = new ToolStripButton();
            toolStripLabel1 = new ToolStripLabel();
            toolStripButton2 = new ToolStripButton();
            toolStripButton3 = new ToolStripButton();
            toolStripButton4 = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripTextBox1 = new ToolStripTextBox();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripButton5 = new ToolStripButton();
            toolStripButton6 = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            ((ISupportInitialize) (splitContainer1)).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            movablePanel1.SuspendLayout();
            ((ISupportInitialize) (grid)).BeginInit();
            ((ISupportInitialize) (navSiteOwners)).BeginInit();
            navSiteOwners.SuspendLayout();
            ((ISupportInitialize) (splitContainer2)).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((ISupportInitialize) (splitContainer3)).BeginInit();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            tableLayoutFLP.SuspendLayout();
            tabControl.SuspendLayout();
            tabPage_General.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            groupBoxOwners.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            groupBoxContact.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tabPage_AssignedSites.SuspendLayout();
            ((ISupportInitialize) (gridAssocLoc)).BeginInit();
            ((ISupportInitialize) (navAssocLoc)).BeginInit();
            navAssocLoc.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.BorderStyle = BorderStyle.Fixed3D;
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(movablePanel1);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(splitContainer2);
            splitContainer1.ShowSplitterGrips = false;
            splitContainer1.Size = new System.Drawing.Size(765, 850);
            splitContainer1.SplitterDistance = 252;
            splitContainer1.TabIndex = 2;
            // 
            // movablePanel1
            // 
            movablePanel1.Active = true;
            movablePanel1.Controls.Add(grid);
            movablePanel1.Controls.Add(navSiteOwners);
            movablePanel1.Controls.Add(zendeLiaToolStrip);
            movablePanel1.Displayed = true;
            movablePanel1.Dock = DockStyle.Fill;
            movablePanel1.Location = new System.Drawing.Point(0, 0);
            movablePanel1.Name = "movablePanel1";
            movablePanel1.Size = new System.Drawing.Size(761, 248);
            movablePanel1.TabIndex = 0;
            movablePanel1.Text = "movablePanel1";
            // 
            // grid
            // 
            grid.ZendeLia_ID = null;
            grid.AllowColSelect = false;
            grid.AllowFilter = false;
            grid.AllowRowSelect = false;
            grid.AllowRowSizing = RowSizingEnum.None;
            grid.AllowSort = false;
            grid.Dock = DockStyle.Fill;
            grid.FilterBar = true;
            grid.GroupByCaption = "Drag a column header here to group by that column";
            grid.Images.Add(((Image) (resources.GetObject("grid.Images"))));
            grid.Location = new System.Drawing.Point(0, 55);
            grid.MaintainRowCurrency = true;
            grid.MultiSelect = MultiSelectEnum.None;
            grid.Name = "grid";
            grid.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            grid.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            grid.PreviewInfo.ZoomFactor = 75D;
            grid.PrintDataSet = null;
            grid.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings) (resources.GetObject("grid.PrintInfo.PageSettings")));
            grid.RecordSelectors = false;
            grid.Size = new System.Drawing.Size(761, 193);
            grid.TabAction = TabActionEnum.GridNavigation;
            grid.TabIndex = 1;
            grid.Text = "|.dataSiteOwner_Text";
            grid.UseCompatibleTextRendering = false;
            grid.VisualStyle = VisualStyle.System;
            grid.WrapCellPointer = true;
            grid.SelectionChanged += grid_SelectionChanged;
            grid.PropBag = resources.GetString("grid.PropBag");
            // 
            // navSiteOwners
            // 
            navSiteOwners.AddNewItem = bindingNavigatorAddNewItem;
            navSiteOwners.AttachGrid = grid;
            navSiteOwners.CountItem = bindingNavigatorCountItem;
            navSiteOwners.CountItemFormat = "0 records";
            navSiteOwners.DeleteItem = bindingNavigatorDeleteItem;
            navSiteOwners.DelItem = null;
            navSiteOwners.EditItem = null;
            navSiteOwners.GridRefresh = null;
            navSiteOwners.GripStyle = ToolStripGripStyle.Hidden;
            navSiteOwners.Grouping = null;
            navSiteOwners.Items.AddRange(new ToolStripItem[] {
            bindingNavigatorMoveFirstItem,
            bindingNavigatorMovePreviousItem,
            bindingNavigatorSeparator,
            bindingNavigatorPositionItem,
            bindingNavigatorCountItem,
            bindingNavigatorSeparator1,
            bindingNavigatorMoveNextItem,
            bindingNavigatorMoveLastItem,
            bindingNavigatorSeparator2,
            bindingNavigatorAddNewItem,
            bindingNavigatorDeleteItem});
            navSiteOwners.Location = new System.Drawing.Point(0, 30);
            navSiteOwners.MoveFirstItem = bindingNavigatorMoveFirstItem;
            navSiteOwners.MoveLastItem = bindingNavigatorMoveLastItem;
            navSiteOwners.MoveNextItem = bindingNavigatorMoveNextItem;
            navSiteOwners.MovePreviousItem = bindingNavigatorMovePreviousItem;
            navSiteOwners.Name = "navSiteOwners";
            navSiteOwners.NewItem = null;
            navSiteOwners.PositionItem = bindingNavigatorPositionItem;
            navSiteOwners.Print = null;
            navSiteOwners.Size = new System.Drawing.Size(761, 25);
            navSiteOwners.Stretch = true;
            navSiteOwners.TabIndex = 0;
            navSiteOwners.Text = "|.dataSiteOwner_Text";
            navSiteOwners.Tools = null;
            // 
            // bindingNavigatorAddNewItem
            // 
            bindingNavigatorAddNewItem.BackColor = Color.Transparent;
            bindingNavigatorAddNewItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorAddNewItem.Image = ((Image) (resources.GetObject("bindingNavigatorAddNewItem.Image")));
            bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            bindingNavigatorAddNewItem.Overflow = ToolStripItemOverflow.Never;
            bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 22);
            bindingNavigatorAddNewItem.Text = "Add new";
            // 
            // bindingNavigatorCountItem
            // 
            bindingNavigatorCountItem.BackColor = Color.Transparent;
            bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            bindingNavigatorCountItem.Overflow = ToolStripItemOverflow.Never;
            bindingNavigatorCountItem.Size = new System.Drawing.Size(55, 22);
            bindingNavigatorCountItem.Text = "0 records";
            bindingNavigatorCountItem.ToolTipText = "Total number of items";
            // 
            // bindingNavigatorDeleteItem
            // 
            bindingNavigatorDeleteItem.BackColor = Color.Transparent;
            bindingNavigatorDeleteItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorDeleteItem.Image = ((Image) (resources.GetObject("bindingNavigatorDeleteItem.Image")));
            bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            bindingNavigatorDeleteItem.Overflow = ToolStripItemOverflow.Never;
            bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 22);
            bindingNavigatorDeleteItem.Text = "Delete";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            bindingNavigatorMoveFirstItem.BackColor = Color.Transparent;
            bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorMoveFirstItem.Image = ((Image) (resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            bindingNavigatorMoveFirstItem.Overflow = ToolStripItemOverflow.Never;
            bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            bindingNavigatorMoveFirstItem.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            bindingNavigatorMovePreviousItem.BackColor = Color.Transparent;
            bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorMovePreviousItem.Image = ((Image) (resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            bindingNavigatorMovePreviousItem.Overflow = ToolStripItemOverflow.Never;
            bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            bindingNavigatorMovePreviousItem.Text = "Move previous";
            // 
            // bindingNavigatorSeparator
            // 
            bindingNavigatorSeparator.BackColor = Color.Transparent;
            bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            bindingNavigatorPositionItem.AccessibleName = "Position";
            bindingNavigatorPositionItem.AutoSize = false;
            bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            bindingNavigatorPositionItem.Overflow = ToolStripItemOverflow.Never;
            bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 23);
            bindingNavigatorPositionItem.Text = "0";
            bindingNavigatorPositionItem.ToolTipText = "Current position";
            // 
            // bindingNavigatorSeparator1
            // 
            bindingNavigatorSeparator1.BackColor = Color.Transparent;
            bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            bindingNavigatorMoveNextItem.BackColor = Color.Transparent;
            bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorMoveNextItem.Image = ((Image) (resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            bindingNavigatorMoveNextItem.Overflow = ToolStripItemOverflow.Never;
            bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            bindingNavigatorMoveNextItem.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem
            // 
            bindingNavigatorMoveLastItem.BackColor = Color.Transparent;
            bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorMoveLastItem.Image = ((Image) (resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            bindingNavigatorMoveLastItem.Overflow = ToolStripItemOverflow.Never;
            bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            bindingNavigatorMoveLastItem.Text = "Move last";
            // 
            // bindingNavigatorSeparator2
            // 
            bindingNavigatorSeparator2.BackColor = Color.Transparent;
            bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // zendeLiaToolStrip
            // 
            zendeLiaToolStrip.ZendeLia_IsStatus = true;
            zendeLiaToolStrip.ZendeLia_StatusText = "Create new, or modify existing Site Owners by selecting single or multiple entrieses.";
            zendeLiaToolStrip.BackColor = SystemColors.Info;
            zendeLiaToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            zendeLiaToolStrip.LayoutStyle = ToolStripLayoutStyle.Table;
            zendeLiaToolStrip.Location = new System.Drawing.Point(0, 0);
            zendeLiaToolStrip.Name = "zendeLiaToolStrip";
            zendeLiaToolStrip.Padding = new System.Windows.Forms.Padding(7);
            zendeLiaToolStrip.Size = new System.Drawing.Size(761, 30);
            zendeLiaToolStrip.Stretch = true;
            zendeLiaToolStrip.TabIndex = 2;
            // 
            // splitContainer2
            // 
            splitContainer2.BorderStyle = BorderStyle.Fixed3D;
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.Location = new System.Drawing.Point(0, 0);
            splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(tree_Detail);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(splitContainer3);
            splitContainer2.ShowSplitterGrips = false;
            splitContainer2.Size = new System.Drawing.Size(765, 594);
            splitContainer2.SplitterDistance = 194;
            splitContainer2.TabIndex = 1;
            // 
            // tree_Detail
            // 
            tree_Detail.ZendeLia_AllowCollapse = false;
            tree_Detail.Dock = DockStyle.Fill;
            tree_Detail.DrawMode = TreeViewDrawMode.OwnerDrawText;
            tree_Detail.Location = new System.Drawing.Point(0, 0);
            tree_Detail.Name = "tree_Detail";
            nodeGeneral.Name = "nodeGeneral";
            nodeGeneral.Text = "General";
            nodeSites.Name = "nodeSites";
            nodeSites.Text = "Assigned Sites";
            tree_Detail.Nodes.AddRange(new TreeNode[] {
            nodeGeneral,
            nodeSites});
            tree_Detail.Size = new System.Drawing.Size(190, 590);
            tree_Detail.TabIndex = 0;
            tree_Detail.AfterSelect += tree_Detail_AfterSelect;
            // 
            // splitContainer3
            // 
            splitContainer3.Dock = DockStyle.Fill;
            splitContainer3.FixedPanel = FixedPanel.Panel1;
            splitContainer3.IsSplitterFixed = true;
            splitContainer3.Location = new System.Drawing.Point(0, 0);
            splitContainer3.Name = "splitContainer3";
            splitContainer3.Orientation = Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            splitContainer3.Panel1.Controls.Add(tableLayoutFLP);
            // 
            // splitContainer3.Panel2
            // 
            splitContainer3.Panel2.Controls.Add(tabControl);
            splitContainer3.ShowSplitterGrips = false;
            splitContainer3.Size = new System.Drawing.Size(563, 590);
            splitContainer3.TabIndex = 2;
            // 
            // tableLayoutFLP
            // 
            tableLayoutFLP.ColumnCount = 3;
            tableLayoutFLP.ColumnStyles.Add(new ColumnStyle());
            tableLayoutFLP.ColumnStyles.Add(new ColumnStyle());
            tableLayoutFLP.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutFLP.Controls.Add(lblFacName, 0, 0);
            tableLayoutFLP.Controls.Add(lblOwnerID, 0, 1);
            tableLayoutFLP.Controls.Add(txtFacility, 1, 0);
            tableLayoutFLP.Controls.Add(txtOwnerID, 1, 1);
            tableLayoutFLP.Dock = DockStyle.Fill;
            tableLayoutFLP.Location = new System.Drawing.Point(0, 0);
            tableLayoutFLP.Name = "tableLayoutFLP";
            tableLayoutFLP.RowCount = 2;
            tableLayoutFLP.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutFLP.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutFLP.Size = new System.Drawing.Size(563, 50);
            tableLayoutFLP.TabIndex = 0;
            // 
            // lblFacName
            // 
            lblFacName.AutoSize = true;
            lblFacName.Dock = DockStyle.Fill;
            lblFacName.Location = new System.Drawing.Point(3, 0);
            lblFacName.Name = "lblFacName";
            lblFacName.Size = new System.Drawing.Size(73, 25);
            lblFacName.TabIndex = 0;
            lblFacName.Text = "Facility Name:";
            lblFacName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOwnerID
            // 
            lblOwnerID.AutoSize = true;
            lblOwnerID.Dock = DockStyle.Fill;
            lblOwnerID.Location = new System.Drawing.Point(3, 25);
            lblOwnerID.Name = "lblOwnerID";
            lblOwnerID.Size = new System.Drawing.Size(73, 25);
            lblOwnerID.TabIndex = 2;
            lblOwnerID.Text = "Owner ID:";
            lblOwnerID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFacility
            // 
            txtFacility.Dock = DockStyle.Fill;
            txtFacility.Location = new System.Drawing.Point(82, 3);
            txtFacility.Name = "txtFacility";
            txtFacility.ReadOnly = true;
            txtFacility.Size = new System.Drawing.Size(350, 20);
            txtFacility.TabIndex = 1;
            // 
            // txtOwnerID
            // 
            txtOwnerID.Dock = DockStyle.Fill;
            txtOwnerID.Location = new System.Drawing.Point(82, 28);
            txtOwnerID.Name = "txtOwnerID";
            txtOwnerID.ReadOnly = true;
            txtOwnerID.Size = new System.Drawing.Size(350, 20);
            txtOwnerID.TabIndex = 3;
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabPage_General);
            tabControl.Controls.Add(tabPage_AssignedSites);
            tabControl.Dock = DockStyle.Fill;
            tabControl.Location = new System.Drawing.Point(0, 0);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(563, 536);
            tabControl.TabIndex = 0;
            tabControl.TabStop = false;
            // 
            // tabPage_General
            // 
            tabPage_General.BackColor = SystemColors.Control;
            tabPage_General.Controls.Add(tableLayoutPanel1);
            tabPage_General.Location = new System.Drawing.Point(4, 23);
            tabPage_General.Name = "tabPage_General";
            tabPage_General.Padding = new System.Windows.Forms.Padding(3);
            tabPage_General.Size = new System.Drawing.Size(555, 509);
            tabPage_General.TabIndex = 0;
            tabPage_General.Text = "General";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoScroll = true;
            tableLayoutPanel1.AutoScrollMinSize = new System.Drawing.Size(0, 500);
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel4, 1, 4);
            tableLayoutPanel1.Controls.Add(groupBoxOwners, 1, 0);
            tableLayoutPanel1.Controls.Add(groupBoxContact, 1, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 6;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 181F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 211F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 88F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(549, 503);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 3;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
            tableLayoutPanel4.Controls.Add(lblRemarks, 0, 1);
            tableLayoutPanel4.Controls.Add(txtRemarks, 1, 1);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(13, 413);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 2;
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.Size = new System.Drawing.Size(513, 82);
            tableLayoutPanel4.TabIndex = 2;
            // 
            // lblRemarks
            // 
            lblRemarks.AutoSize = true;
            lblRemarks.Dock = DockStyle.Fill;
            lblRemarks.Location = new System.Drawing.Point(3, 0);
            lblRemarks.Name = "lblRemarks";
            lblRemarks.Size = new System.Drawing.Size(49, 82);
            lblRemarks.TabIndex = 0;
            lblRemarks.Text = "Remarks";
            // 
            // txtRemarks
            // 
            txtRemarks.Dock = DockStyle.Fill;
            txtRemarks.Location = new System.Drawing.Point(58, 3);
            txtRemarks.MaxLength = 120;
            txtRemarks.Multiline = true;
            txtRemarks.Name = "txtRemarks";
            txtRemarks.Size = new System.Drawing.Size(407, 76);
            txtRemarks.TabIndex = 1;
            // 
            // groupBoxOwners
            // 
            groupBoxOwners.Controls.Add(tableLayoutPanel2);
            groupBoxOwners.Dock = DockStyle.Fill;
            groupBoxOwners.Location = new System.Drawing.Point(13, 3);
            groupBoxOwners.Name = "groupBoxOwners";
            groupBoxOwners.Size = new System.Drawing.Size(513, 175);
            groupBoxOwners.TabIndex = 3;
            groupBoxOwners.TabStop = false;
            groupBoxOwners.Text = "Owner";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanel2.Controls.Add(labelOwnerName, 0, 1);
            tableLayoutPanel2.Controls.Add(lblOwnerAddress, 0, 3);
            tableLayoutPanel2.Controls.Add(lblOwnerPhone, 0, 5);
            tableLayoutPanel2.Controls.Add(txtOwnerName, 1, 1);
            tableLayoutPanel2.Controls.Add(txtOwnerAddress, 1, 3);
            tableLayoutPanel2.Controls.Add(txtOwnerPhone, 1, 5);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 7;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanel2.Size = new System.Drawing.Size(507, 156);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // labelOwnerName
            // 
            labelOwnerName.AutoSize = true;
            labelOwnerName.Dock = DockStyle.Fill;
            labelOwnerName.Location = new System.Drawing.Point(3, 10);
            labelOwnerName.Name = "labelOwnerName";
            labelOwnerName.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            labelOwnerName.Size = new System.Drawing.Size(45, 26);
            labelOwnerName.TabIndex = 0;
            labelOwnerName.Text = "Name";
            // 
            // lblOwnerAddress
            // 
            lblOwnerAddress.AutoSize = true;
            lblOwnerAddress.Dock = DockStyle.Fill;
            lblOwnerAddress.Location = new System.Drawing.Point(3, 46);
            lblOwnerAddress.Name = "lblOwnerAddress";
            lblOwnerAddress.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            lblOwnerAddress.Size = new System.Drawing.Size(45, 64);
            lblOwnerAddress.TabIndex = 1;
            lblOwnerAddress.Text = "Address";
            // 
            // lblOwnerPhone
            // 
            lblOwnerPhone.AutoSize = true;
            lblOwnerPhone.Dock = DockStyle.Fill;
            lblOwnerPhone.Location = new System.Drawing.Point(3, 120);
            lblOwnerPhone.Name = "lblOwnerPhone";
            lblOwnerPhone.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            lblOwnerPhone.Size = new System.Drawing.Size(45, 26);
            lblOwnerPhone.TabIndex = 2;
            lblOwnerPhone.Text = "Phone";
            // 
            // txtOwnerName
            // 
            txtOwnerName.Dock = DockStyle.Fill;
            txtOwnerName.Location = new System.Drawing.Point(54, 13);
            txtOwnerName.MaxLength = 40;
            txtOwnerName.Name = "txtOwnerName";
            txtOwnerName.Size = new System.Drawing.Size(440, 20);
            txtOwnerName.TabIndex = 3;
            // 
            // txtOwnerAddress
            // 
            txtOwnerAddress.Dock = DockStyle.Fill;
            txtOwnerAddress.Location = new System.Drawing.Point(54, 49);
            txtOwnerAddress.MaxLength = 120;
            txtOwnerAddress.Multiline = true;
            txtOwnerAddress.Name = "txtOwnerAddress";
            txtOwnerAddress.Size = new System.Drawing.Size(440, 58);
            txtOwnerAddress.TabIndex = 4;
            // 
            // txtOwnerPhone
            // 
            txtOwnerPhone.Dock = DockStyle.Fill;
            txtOwnerPhone.Location = new System.Drawing.Point(54, 123);
            txtOwnerPhone.MaxLength = 14;
            txtOwnerPhone.Name = "txtOwnerPhone";
            txtOwnerPhone.Size = new System.Drawing.Size(440, 20);
            txtOwnerPhone.TabIndex = 5;
            // 
            // groupBoxContact
            // 
            groupBoxContact.Controls.Add(tableLayoutPanel3);
            groupBoxContact.Dock = DockStyle.Fill;
            groupBoxContact.Location = new System.Drawing.Point(13, 194);
            groupBoxContact.Name = "groupBoxContact";
            groupBoxContact.Size = new System.Drawing.Size(513, 205);
            groupBoxContact.TabIndex = 4;
            groupBoxContact.TabStop = false;
            groupBoxContact.Text = "Contact";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 3;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanel3.Controls.Add(txtContactPhone, 1, 6);
            tableLayoutPanel3.Controls.Add(txtContactAddress, 1, 4);
            tableLayoutPanel3.Controls.Add(txtContactName, 1, 2);
            tableLayoutPanel3.Controls.Add(lblContactPhone, 0, 6);
            tableLayoutPanel3.Controls.Add(lblContactAddress, 0, 4);
            tableLayoutPanel3.Controls.Add(lblContactName, 0, 2);
            tableLayoutPanel3.Controls.Add(btnCopyFromOwner, 1, 0);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 8;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new System.Drawing.Size(507, 186);
            tableLayoutPanel3.TabIndex = 0;
            // 
            // txtContactPhone
            // 
            txtContactPhone.Dock = DockStyle.Fill;
            txtContactPhone.Location = new System.Drawing.Point(54, 148);
            txtContactPhone.MaxLength = 14;
            txtContactPhone.Name = "txtContactPhone";
            txtContactPhone.Size = new System.Drawing.Size(440, 20);
            txtContactPhone.TabIndex = 7;
            // 
            // txtContactAddress
            // 
            txtContactAddress.Dock = DockStyle.Fill;
            txtContactAddress.Location = new System.Drawing.Point(54, 79);
            txtContactAddress.MaxLength = 120;
            txtContactAddress.Multiline = true;
            txtContactAddress.Name = "txtContactAddress";
            txtContactAddress.Size = new System.Drawing.Size(440, 53);
            txtContactAddress.TabIndex = 5;
            // 
            // txtContactName
            // 
            txtContactName.Dock = DockStyle.Fill;
            txtContactName.Location = new System.Drawing.Point(54, 43);
            txtContactName.MaxLength = 40;
            txtContactName.Name = "txtContactName";
            txtContactName.Size = new System.Drawing.Size(440, 20);
            txtContactName.TabIndex = 3;
            // 
            // lblContactPhone
            // 
            lblContactPhone.AutoSize = true;
            lblContactPhone.Dock = DockStyle.Fill;
            lblContactPhone.Location = new System.Drawing.Point(3, 145);
            lblContactPhone.Name = "lblContactPhone";
            lblContactPhone.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            lblContactPhone.Size = new System.Drawing.Size(45, 26);
            lblContactPhone.TabIndex = 6;
            lblContactPhone.Text = "Phone";
            // 
            // lblContactAddress
            // 
            lblContactAddress.AutoSize = true;
            lblContactAddress.Dock = DockStyle.Fill;
            lblContactAddress.Location = new System.Drawing.Point(3, 76);
            lblContactAddress.Name = "lblContactAddress";
            lblContactAddress.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            lblContactAddress.Size = new System.Drawing.Size(45, 59);
            lblContactAddress.TabIndex = 4;
            lblContactAddress.Text = "Address";
            // 
            // lblContactName
            // 
            lblContactName.AutoSize = true;
            lblContactName.Dock = DockStyle.Fill;
            lblContactName.Location = new System.Drawing.Point(3, 40);
            lblContactName.Name = "lblContactName";
            lblContactName.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            lblContactName.Size = new System.Drawing.Size(45, 26);
            lblContactName.TabIndex = 2;
            lblContactName.Text = "Name";
            // 
            // btnCopyFromOwner
            // 
            btnCopyFromOwner.Dock = DockStyle.Left;
            btnCopyFromOwner.Location = new System.Drawing.Point(54, 3);
            btnCopyFromOwner.Name = "btnCopyFromOwner";
            btnCopyFromOwner.Size = new System.Drawing.Size(136, 24);
            btnCopyFromOwner.TabIndex = 1;
            btnCopyFromOwner.Text = "Copy From Owner";
            btnCopyFromOwner.UseVisualStyleBackColor = true;
            btnCopyFromOwner.Click += btnCopyFromOwner_Click;
            // 
            // tabPage_AssignedSites
            // 
            tabPage_AssignedSites.BackColor = SystemColors.Control;
            tabPage_AssignedSites.Controls.Add(gridAssocLoc);
            tabPage_AssignedSites.Controls.Add(navAssocLoc);
            tabPage_AssignedSites.Location = new System.Drawing.Point(4, 23);
            tabPage_AssignedSites.Name = "tabPage_AssignedSites";
            tabPage_AssignedSites.Padding = new System.Windows.Forms.Padding(3);
            tabPage_AssignedSites.Size = new System.Drawing.Size(142, 19);
            tabPage_AssignedSites.TabIndex = 1;
            tabPage_AssignedSites.Text = "AssignedSites";
            // 
            // gridAssocLoc
            // 
            gridAssocLoc.ZendeLia_ID = null;
            gridAssocLoc.AllowColSelect = false;
            gridAssocLoc.AllowFilter = false;
            gridAssocLoc.AllowRowSelect = false;
            gridAssocLoc.AllowRowSizing = RowSizingEnum.None;
            gridAssocLoc.AllowSort = false;
            gridAssocLoc.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            gridAssocLoc.Dock = DockStyle.Fill;
            gridAssocLoc.FilterBar = true;
            gridAssocLoc.GroupByCaption = "Drag a column header here to group by that column";
            gridAssocLoc.Images.Add(((Image) (resources.GetObject("gridAssocLoc.Images"))));
            gridAssocLoc.Location = new System.Drawing.Point(3, 28);
            gridAssocLoc.MaintainRowCurrency = true;
            gridAssocLoc.MultiSelect = MultiSelectEnum.None;
            gridAssocLoc.Name = "gridAssocLoc";
            gridAssocLoc.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            gridAssocLoc.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            gridAssocLoc.PreviewInfo.ZoomFactor = 75D;
            gridAssocLoc.PrintDataSet = null;
            gridAssocLoc.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings) (resources.GetObject("gridAssocLoc.PrintInfo.PageSettings")));
            gridAssocLoc.RecordSelectors = false;
            gridAssocLoc.Size = new System.Drawing.Size(136, 0);
            gridAssocLoc.TabAction = TabActionEnum.GridNavigation;
            gridAssocLoc.TabIndex = 3;
            gridAssocLoc.Text = "|.grd_Default_AssocLoc";
            gridAssocLoc.UseCompatibleTextRendering = false;
            gridAssocLoc.VisualStyle = VisualStyle.System;
            gridAssocLoc.WrapCellPointer = true;
            gridAssocLoc.PropBag = resources.GetString("gridAssocLoc.PropBag");
            // 
            // navAssocLoc
            // 
            navAssocLoc.AddNewItem = toolStripButton1;
            navAssocLoc.AttachGrid = gridAssocLoc;
            navAssocLoc.CountItem = toolStripLabel1;
            navAssocLoc.CountItemFormat = "0 records";
            navAssocLoc.DeleteItem = toolStripButton2;
            navAssocLoc.DelItem = null;
            navAssocLoc.EditItem = null;
            navAssocLoc.GridRefresh = null;
            navAssocLoc.GripStyle = ToolStripGripStyle.Hidden;
            navAssocLoc.Grouping = null;
            navAssocLoc.Items.AddRange(new ToolStripItem[] {
            toolStripButton3,
            toolStripButton4,
            toolStripSeparator1,
            toolStripTextBox1,
            toolStripLabel1,
            toolStripSeparator2,
            toolStripButton5,
            toolStripButton6,
            toolStripSeparator3,
            toolStripButton1,
            toolStripButton2});
            navAssocLoc.Location = new System.Drawing.Point(3, 3);
            navAssocLoc.MoveFirstItem = toolStripButton3;
            navAssocLoc.MoveLastItem = toolStripButton6;
            navAssocLoc.MoveNextItem = toolStripButton5;
            navAssocLoc.MovePreviousItem = toolStripButton4;
            navAssocLoc.Name = "navAssocLoc";
            navAssocLoc.NewItem = null;
            navAssocLoc.PositionItem = toolStripTextBox1;
            navAssocLoc.Print = null;
            navAssocLoc.Size = new System.Drawing.Size(136, 25);
            navAssocLoc.Stretch = true;
            navAssocLoc.TabIndex = 4;
            navAssocLoc.Text = "|.grd_Default_AssocLoc";
            navAssocLoc.Tools = null;
            // 
            // toolStripButton1
            // 
            toolStripButton1.BackColor = Color.Transparent;
            toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton1.Image = ((Image) (resources.GetObject("toolStripButton1.Image")));
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Overflow = ToolStripItemOverflow.Never;
            toolStripButton1.RightToLeftAutoMirrorImage = true;
            toolStripButton1.Size = new System.Drawing.Size(23, 22);
            toolStripButton1.Text = "Add new";
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.BackColor = Color.Transparent;
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Overflow = ToolStripItemOverflow.Never;
            toolStripLabel1.Size = new System.Drawing.Size(55, 22);
            toolStripLabel1.Text = "0 records";
            toolStripLabel1.ToolTipText = "Total number of items";
            // 
            // toolStripButton2
            // 
            toolStripButton2.BackColor = Color.Transparent;
            toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton2.Image = ((Image) (resources.GetObject("toolStripButton2.Image")));
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Overflow = ToolStripItemOverflow.Never;
            toolStripButton2.RightToLeftAutoMirrorImage = true;
            toolStripButton2.Size = new System.Drawing.Size(23, 22);
            toolStripButton2.Text = "Delete";
            // 
            // toolStripButton3
            // 
            toolStripButton3.BackColor = Color.Transparent;
            toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton3.Image = ((Image) (resources.GetObject("toolStripButton3.Image")));
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Overflow = ToolStripItemOverflow.Never;
            toolStripButton3.RightToLeftAutoMirrorImage = true;
            toolStripButton3.Size = new System.Drawing.Size(23, 22);
            toolStripButton3.Text = "Move first";
            // 
            // toolStripButton4
            // 
            toolStripButton4.BackColor = Color.Transparent;
            toolStripButton4.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton4.Image = ((Image) (resources.GetObject("toolStripButton4.Image")));
            toolStripButton4.Name = "toolStripButton4";
            toolStripButton4.Overflow = ToolStripItemOverflow.Never;
            toolStripButton4.RightToLeftAutoMirrorImage = true;
            toolStripButton4.Size = new System.Drawing.Size(23, 22);
            toolStripButton4.Text = "Move previous";
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.BackColor = Color.Transparent;
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripTextBox1
            // 
            toolStripTextBox1.AccessibleName = "Position";
            toolStripTextBox1.AutoSize = false;
            toolStripTextBox1.Name = "toolStripTextBox1";
            toolStripTextBox1.Overflow = ToolStripItemOverflow.Never;
            toolStripTextBox1.Size = new System.Drawing.Size(50, 23);
            toolStripTextBox1.Text = "0";
            toolStripTextBox1.ToolTipText = "Current position";
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.BackColor = Color.Transparent;
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton5
            // 
            toolStripButton5.BackColor = Color.Transparent;
            toolStripButton5.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton5.Image = ((Image) (resources.GetObject("toolStripButton5.Image")));
            toolStripButton5.Name = "toolStripButton5";
            toolStripButton5.Overflow = ToolStripItemOverflow.Never;
            toolStripButton5.RightToLeftAutoMirrorImage = true;
            toolStripButton5.Size = new System.Drawing.Size(23, 22);
            toolStripButton5.Text = "Move next";
            // 
            // toolStripButton6
            // 
            toolStripButton6.BackColor = Color.Transparent;
            toolStripButton6.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton6.Image = ((Image) (resources.GetObject("toolStripButton6.Image")));
            toolStripButton6.Name = "toolStripButton6";
            toolStripButton6.Overflow = ToolStripItemOverflow.Never;
            toolStripButton6.RightToLeftAutoMirrorImage = true;
            toolStripButton6.Size = new System.Drawing.Size(23, 22);
            toolStripButton6.Text = "Move last";
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.BackColor = Color.Transparent;
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // frmSiteOwner
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(765, 600);
            Controls.Add(splitContainer1);
            KeyPreview = true;
            Name = "frmSiteOwner";
            Text = "Site Owners";
            FormClosing += frmSiteOwner_FormClosing;
            FormClosed += frmSiteOwner_FormClosed;
            Load += frmSiteOwner_Load;
            Shown += frmSiteOwner_Shown;
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize) (splitContainer1)).EndInit();
            splitContainer1.ResumeLayout(false);
            movablePanel1.ResumeLayout(false);
            movablePanel1.PerformLayout();
            ((ISupportInitialize) (grid)).EndInit();
            ((ISupportInitialize) (navSiteOwners)).EndInit();
            navSiteOwners.ResumeLayout(false);
            navSiteOwners.PerformLayout();
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize) (splitContainer2)).EndInit();
            splitContainer2.ResumeLayout(false);
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel2.ResumeLayout(false);
            ((ISupportInitialize) (splitContainer3)).EndInit();
            splitContainer3.ResumeLayout(false);
            tableLayoutFLP.ResumeLayout(false);
            tableLayoutFLP.PerformLayout();
            tabControl.ResumeLayout(false);
            tabPage_General.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            groupBoxOwners.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            groupBoxContact.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tabPage_AssignedSites.ResumeLayout(false);
            tabPage_AssignedSites.PerformLayout();
            ((ISupportInitialize) (gridAssocLoc)).EndInit();
            ((ISupportInitialize) (navAssocLoc)).EndInit();
            navAssocLoc.ResumeLayout(false);
            navAssocLoc.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private ZendeLiaGrid grid;
        private SplitContainer splitContainer1;
        private MovablePanel movablePanel1;
        private ZendeLiaBindingNavigator navSiteOwners;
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
        private ZendeLiaToolStrip zendeLiaToolStrip;
        private SplitContainer splitContainer2;
        private ZendeLiaTreeView tree_Detail;
        private SplitContainer splitContainer3;
        private MovableTableLayout tableLayoutFLP;
        private Label lblFacName;
        private Label lblOwnerID;
        private TextBox txtFacility;
        private TextBox txtOwnerID;
        private ZendeLiaTabControl tabControl;
        private TabPage tabPage_General;
        private TabPage tabPage_AssignedSites;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label labelOwnerName;
        private Label lblOwnerAddress;
        private Label lblOwnerPhone;
        private TextBox txtOwnerName;
        private TextBox txtOwnerAddress;
        private TextBox txtOwnerPhone;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private Label lblRemarks;
        private TextBox txtRemarks;
        private Label lblContactPhone;
        private Label lblContactAddress;
        private Label lblContactName;
        private TextBox txtContactPhone;
        private TextBox txtContactAddress;
        private TextBox txtContactName;
        private Button btnCopyFromOwner;
        private ZendeLiaGrid gridAssocLoc;
        private ZendeLiaBindingNavigator navAssocLoc;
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
        private GroupBox groupBoxOwners;
        private GroupBox groupBoxContact;
    }
}
