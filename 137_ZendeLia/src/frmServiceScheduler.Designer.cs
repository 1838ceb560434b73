namespace ZendeLia {
    partial class frmServiceScheduler {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmServiceScheduler));
            this.statusBar_Main = new ZendeLiaToolStrip();
            this.splitContainer1 = new SplitContainer();
            this.gridServerDB = new ZendeLiaGrid();
            this.navServerDB = new ZendeLiaBindingNavigator();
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
            this.movableTableLayout1 = new MovableTableLayout();
            this.lblBackup = new System.Windows.Forms.Label();
            this.lblBackupYesNo = new System.Windows.Forms.Label();
            this.lblBackupLastRun = new System.Windows.Forms.Label();
            this.txtBackupText = new System.Windows.Forms.TextBox();
            this.lblCalculation = new System.Windows.Forms.Label();
            this.lblCalculateYesNo = new System.Windows.Forms.Label();
            this.lblCalculateLastRun = new System.Windows.Forms.Label();
            this.txtCalculateText = new System.Windows.Forms.TextBox();
            this.lblImport = new System.Windows.Forms.Label();
            this.lblImportYesNo = new System.Windows.Forms.Label();
            this.lblImportLastRun = new System.Windows.Forms.Label();
            this.txtImportText = new System.Windows.Forms.TextBox();
            this.btnBackup = new System.Windows.Forms.Button();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.zendeLiaToolStrip1 = new ZendeLiaToolStrip();
            this.lblSync = new System.Windows.Forms.Label();
            this.lblSyncYesNo = new System.Windows.Forms.Label();
            this.lblSyncLastRun = new System.Windows.Forms.Label();
            this.txtSyncText = new System.Windows.Forms.TextBox();
            this.btnSync = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridServerDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navServerDB)).BeginInit();
            this.navServerDB.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Scheduler Setup";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(534, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 30);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gridServerDB);
            this.splitContainer1.Panel1.Controls.Add(this.navServerDB);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.movableTableLayout1);
            this.splitContainer1.ShowSplitterGrips = false;
            this.splitContainer1.Size = new System.Drawing.Size(534, 666);
            this.splitContainer1.SplitterDistance = 150;
            this.splitContainer1.TabIndex = 1;
            // 
            // gridServerDB
            // 
            this.gridServerDB.ZendeLia_ID = null;
            this.gridServerDB.AllowColSelect = false;
            this.gridServerDB.AllowFilter = false;
            this.gridServerDB.AllowRowSelect = false;
            this.gridServerDB.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
            this.gridServerDB.AllowSort = false;
            this.gridServerDB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridServerDB.FilterBar = true;
            this.gridServerDB.GroupByCaption = "Drag a column header here to group by that column";
            this.gridServerDB.Images.Add(((System.Drawing.Image)(resources.GetObject("gridServerDB.Images"))));
            this.gridServerDB.Location = new System.Drawing.Point(0, 25);
            this.gridServerDB.MaintainRowCurrency = true;
            this.gridServerDB.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
            this.gridServerDB.Name = "gridServerDB";
            this.gridServerDB.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.gridServerDB.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.gridServerDB.PreviewInfo.ZoomFactor = 75D;
            this.gridServerDB.PrintDataSet = null;
            this.gridServerDB.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("gridServerDB.PrintInfo.PageSettings")));
            this.gridServerDB.ProcessKeyboardOptions = true;
            this.gridServerDB.RecordSelectors = false;
            this.gridServerDB.Size = new System.Drawing.Size(534, 125);
            this.gridServerDB.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation;
            this.gridServerDB.TabIndex = 1;
            this.gridServerDB.Text = "Server/Database";
            this.gridServerDB.UseCompatibleTextRendering = false;
            this.gridServerDB.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.System;
            this.gridServerDB.WrapCellPointer = true;
            this.gridServerDB.PropBag = resources.GetString("gridServerDB.PropBag");
            this.gridServerDB.SelectionChanged += new System.EventHandler<SelectionEventArgs>(this.gridServerDB_SelectionChanged);
            // 
            // navServerDB
            // 
            this.navServerDB.AddNewItem = this.bindingNavigatorAddNewItem;
            this.navServerDB.AttachGrid = this.gridServerDB;
            this.navServerDB.CountItem = this.bindingNavigatorCountItem;
            this.navServerDB.CountItemFormat = "0 records";
            this.navServerDB.DeleteItem = this.bindingNavigatorDeleteItem;
            this.navServerDB.DelItem = null;
            this.navServerDB.EditItem = null;
            this.navServerDB.GridRefresh = null;
            this.navServerDB.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.navServerDB.Grouping = null;
            this.navServerDB.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.navServerDB.Location = new System.Drawing.Point(0, 0);
            this.navServerDB.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.navServerDB.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.navServerDB.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.navServerDB.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.navServerDB.Name = "navServerDB";
            this.navServerDB.NewItem = null;
            this.navServerDB.PositionItem = this.bindingNavigatorPositionItem;
            this.navServerDB.Print = null;
            this.navServerDB.Size = new System.Drawing.Size(534, 25);
            this.navServerDB.Stretch = true;
            this.navServerDB.TabIndex = 0;
            this.navServerDB.Tools = null;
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
            this.bindingNavigatorPositionItem.Font = new System.Drawing.Font("Segoe UI", 9F);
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
            // movableTableLayout1
            // 
            this.movableTableLayout1.ColumnCount = 7;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Controls.Add(this.btnSync, 4, 19);
            this.movableTableLayout1.Controls.Add(this.txtSyncText, 3, 19);
            this.movableTableLayout1.Controls.Add(this.lblSyncLastRun, 2, 20);
            this.movableTableLayout1.Controls.Add(this.lblSyncYesNo, 2, 19);
            this.movableTableLayout1.Controls.Add(this.lblSync, 1, 18);
            this.movableTableLayout1.Controls.Add(this.lblBackup, 1, 2);
            this.movableTableLayout1.Controls.Add(this.lblBackupYesNo, 2, 3);
            this.movableTableLayout1.Controls.Add(this.lblBackupLastRun, 2, 4);
            this.movableTableLayout1.Controls.Add(this.txtBackupText, 3, 3);
            this.movableTableLayout1.Controls.Add(this.lblCalculation, 1, 7);
            this.movableTableLayout1.Controls.Add(this.lblCalculateYesNo, 2, 8);
            this.movableTableLayout1.Controls.Add(this.lblCalculateLastRun, 2, 9);
            this.movableTableLayout1.Controls.Add(this.txtCalculateText, 3, 8);
            this.movableTableLayout1.Controls.Add(this.lblImport, 1, 12);
            this.movableTableLayout1.Controls.Add(this.lblImportYesNo, 2, 13);
            this.movableTableLayout1.Controls.Add(this.lblImportLastRun, 2, 14);
            this.movableTableLayout1.Controls.Add(this.txtImportText, 3, 13);
            this.movableTableLayout1.Controls.Add(this.btnBackup, 4, 3);
            this.movableTableLayout1.Controls.Add(this.btnCalculate, 4, 8);
            this.movableTableLayout1.Controls.Add(this.btnImport, 4, 13);
            this.movableTableLayout1.Controls.Add(this.zendeLiaToolStrip1, 0, 0);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 22;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.Size = new System.Drawing.Size(534, 512);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // lblBackup
            // 
            this.lblBackup.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblBackup, 2);
            this.lblBackup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBackup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBackup.Location = new System.Drawing.Point(13, 40);
            this.lblBackup.Name = "lblBackup";
            this.lblBackup.Size = new System.Drawing.Size(146, 13);
            this.lblBackup.TabIndex = 0;
            this.lblBackup.Text = "Backup Schedule:";
            this.lblBackup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackupYesNo
            // 
            this.lblBackupYesNo.AutoSize = true;
            this.lblBackupYesNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBackupYesNo.Location = new System.Drawing.Point(33, 53);
            this.lblBackupYesNo.Name = "lblBackupYesNo";
            this.lblBackupYesNo.Size = new System.Drawing.Size(126, 13);
            this.lblBackupYesNo.TabIndex = 1;
            this.lblBackupYesNo.Text = "Scheduled/Unscheduled";
            this.lblBackupYesNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackupLastRun
            // 
            this.lblBackupLastRun.AutoSize = true;
            this.lblBackupLastRun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBackupLastRun.Location = new System.Drawing.Point(33, 66);
            this.lblBackupLastRun.Name = "lblBackupLastRun";
            this.lblBackupLastRun.Size = new System.Drawing.Size(126, 18);
            this.lblBackupLastRun.TabIndex = 2;
            this.lblBackupLastRun.Text = "Last Run: ???";
            this.lblBackupLastRun.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBackupText
            // 
            this.txtBackupText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBackupText.Location = new System.Drawing.Point(165, 56);
            this.txtBackupText.Multiline = true;
            this.txtBackupText.Name = "txtBackupText";
            this.txtBackupText.ReadOnly = true;
            this.movableTableLayout1.SetRowSpan(this.txtBackupText, 3);
            this.txtBackupText.Size = new System.Drawing.Size(250, 70);
            this.txtBackupText.TabIndex = 3;
            // 
            // lblCalculation
            // 
            this.lblCalculation.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblCalculation, 2);
            this.lblCalculation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCalculation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCalculation.Location = new System.Drawing.Point(13, 139);
            this.lblCalculation.Name = "lblCalculation";
            this.lblCalculation.Size = new System.Drawing.Size(146, 13);
            this.lblCalculation.TabIndex = 4;
            this.lblCalculation.Text = "Calculation Schedule:";
            this.lblCalculation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCalculateYesNo
            // 
            this.lblCalculateYesNo.AutoSize = true;
            this.lblCalculateYesNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCalculateYesNo.Location = new System.Drawing.Point(33, 152);
            this.lblCalculateYesNo.Name = "lblCalculateYesNo";
            this.lblCalculateYesNo.Size = new System.Drawing.Size(126, 13);
            this.lblCalculateYesNo.TabIndex = 5;
            this.lblCalculateYesNo.Text = "Scheduled/Unscheduled";
            this.lblCalculateYesNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCalculateLastRun
            // 
            this.lblCalculateLastRun.AutoSize = true;
            this.lblCalculateLastRun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCalculateLastRun.Location = new System.Drawing.Point(33, 165);
            this.lblCalculateLastRun.Name = "lblCalculateLastRun";
            this.lblCalculateLastRun.Size = new System.Drawing.Size(126, 18);
            this.lblCalculateLastRun.TabIndex = 6;
            this.lblCalculateLastRun.Text = "Last Run: ???";
            this.lblCalculateLastRun.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCalculateText
            // 
            this.txtCalculateText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCalculateText.Location = new System.Drawing.Point(165, 155);
            this.txtCalculateText.Multiline = true;
            this.txtCalculateText.Name = "txtCalculateText";
            this.txtCalculateText.ReadOnly = true;
            this.movableTableLayout1.SetRowSpan(this.txtCalculateText, 3);
            this.txtCalculateText.Size = new System.Drawing.Size(250, 70);
            this.txtCalculateText.TabIndex = 7;
            // 
            // lblImport
            // 
            this.lblImport.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblImport, 2);
            this.lblImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImport.Location = new System.Drawing.Point(13, 238);
            this.lblImport.Name = "lblImport";
            this.lblImport.Size = new System.Drawing.Size(146, 13);
            this.lblImport.TabIndex = 8;
            this.lblImport.Text = "Import Schedule:";
            this.lblImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblImportYesNo
            // 
            this.lblImportYesNo.AutoSize = true;
            this.lblImportYesNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblImportYesNo.Location = new System.Drawing.Point(33, 251);
            this.lblImportYesNo.Name = "lblImportYesNo";
            this.lblImportYesNo.Size = new System.Drawing.Size(126, 13);
            this.lblImportYesNo.TabIndex = 9;
            this.lblImportYesNo.Text = "Scheduled/Unscheduled";
            this.lblImportYesNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblImportLastRun
            // 
            this.lblImportLastRun.AutoSize = true;
            this.lblImportLastRun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblImportLastRun.Location = new System.Drawing.Point(33, 264);
            this.lblImportLastRun.Name = "lblImportLastRun";
            this.lblImportLastRun.Size = new System.Drawing.Size(126, 18);
            this.lblImportLastRun.TabIndex = 10;
            this.lblImportLastRun.Text = "Last Run: ???";
            this.lblImportLastRun.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtImportText
            // 
            this.txtImportText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtImportText.Location = new System.Drawing.Point(165, 254);
            this.txtImportText.Multiline = true;
            this.txtImportText.Name = "txtImportText";
            this.txtImportText.ReadOnly = true;
            this.movableTableLayout1.SetRowSpan(this.txtImportText, 3);
            this.txtImportText.Size = new System.Drawing.Size(250, 70);
            this.txtImportText.TabIndex = 11;
            // 
            // btnBackup
            // 
            this.btnBackup.Location = new System.Drawing.Point(421, 56);
            this.btnBackup.Name = "btnBackup";
            this.movableTableLayout1.SetRowSpan(this.btnBackup, 2);
            this.btnBackup.Size = new System.Drawing.Size(75, 23);
            this.btnBackup.TabIndex = 12;
            this.btnBackup.Text = "Schedule";
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnCalculate
            // 
            this.btnCalculate.Location = new System.Drawing.Point(421, 155);
            this.btnCalculate.Name = "btnCalculate";
            this.movableTableLayout1.SetRowSpan(this.btnCalculate, 2);
            this.btnCalculate.Size = new System.Drawing.Size(75, 23);
            this.btnCalculate.TabIndex = 13;
            this.btnCalculate.Text = "Schedule";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(421, 254);
            this.btnImport.Name = "btnImport";
            this.movableTableLayout1.SetRowSpan(this.btnImport, 2);
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 14;
            this.btnImport.Text = "Schedule";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // zendeLiaToolStrip1
            // 
            this.zendeLiaToolStrip1.ZendeLia_IsStatus = true;
            this.zendeLiaToolStrip1.ZendeLia_StatusText = "Individual Schedule Definitions:";
            this.zendeLiaToolStrip1.BackColor = System.Drawing.SystemColors.Info;
            this.movableTableLayout1.SetColumnSpan(this.zendeLiaToolStrip1, 7);
            this.zendeLiaToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.zendeLiaToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.zendeLiaToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.zendeLiaToolStrip1.Name = "zendeLiaToolStrip1";
            this.zendeLiaToolStrip1.Padding = new System.Windows.Forms.Padding(7);
            this.zendeLiaToolStrip1.Size = new System.Drawing.Size(534, 30);
            this.zendeLiaToolStrip1.Stretch = true;
            this.zendeLiaToolStrip1.TabIndex = 15;
            this.zendeLiaToolStrip1.Text = "zendeLiaToolStrip1";
            // 
            // lblSync
            // 
            this.lblSync.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblSync, 2);
            this.lblSync.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSync.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSync.Location = new System.Drawing.Point(13, 337);
            this.lblSync.Name = "lblSync";
            this.lblSync.Size = new System.Drawing.Size(146, 13);
            this.lblSync.TabIndex = 16;
            this.lblSync.Text = "Sync Schedule:";
            this.lblSync.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSyncYesNo
            // 
            this.lblSyncYesNo.AutoSize = true;
            this.lblSyncYesNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSyncYesNo.Location = new System.Drawing.Point(33, 350);
            this.lblSyncYesNo.Name = "lblSyncYesNo";
            this.lblSyncYesNo.Size = new System.Drawing.Size(126, 13);
            this.lblSyncYesNo.TabIndex = 17;
            this.lblSyncYesNo.Text = "Scheduled/Unscheduled";
            this.lblSyncYesNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSyncLastRun
            // 
            this.lblSyncLastRun.AutoSize = true;
            this.lblSyncLastRun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSyncLastRun.Location = new System.Drawing.Point(33, 363);
            this.lblSyncLastRun.Name = "lblSyncLastRun";
            this.lblSyncLastRun.Size = new System.Drawing.Size(126, 16);
            this.lblSyncLastRun.TabIndex = 18;
            this.lblSyncLastRun.Text = "Last Run: ???";
            this.lblSyncLastRun.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSyncText
            // 
            this.txtSyncText.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtSyncText.Location = new System.Drawing.Point(165, 353);
            this.txtSyncText.Multiline = true;
            this.txtSyncText.Name = "txtSyncText";
            this.txtSyncText.ReadOnly = true;
            this.movableTableLayout1.SetRowSpan(this.txtSyncText, 3);
            this.txtSyncText.Size = new System.Drawing.Size(250, 70);
            this.txtSyncText.TabIndex = 19;
            // 
            // btnSync
            // 
            this.btnSync.Location = new System.Drawing.Point(421, 353);
            this.btnSync.Name = "btnSync";
            this.movableTableLayout1.SetRowSpan(this.btnSync, 2);
            this.btnSync.Size = new System.Drawing.Size(75, 23);
            this.btnSync.TabIndex = 20;
            this.btnSync.Text = "Schedule";
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // frmServiceScheduler
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 696);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmServiceScheduler";
            this.Text = "Scheduler Service Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmServiceScheduler_FormClosing);
            this.Load += new System.EventHandler(this.frmServiceScheduler_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridServerDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navServerDB)).EndInit();
            this.navServerDB.ResumeLayout(false);
            this.navServerDB.PerformLayout();
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ZendeLiaToolStrip statusBar_Main;
        private SplitContainer splitContainer1;
        private ZendeLiaGrid gridServerDB;
        private ZendeLiaBindingNavigator navServerDB;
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
        private MovableTableLayout movableTableLayout1;
        private System.Windows.Forms.Label lblBackup;
        private System.Windows.Forms.Label lblBackupYesNo;
        private System.Windows.Forms.Label lblBackupLastRun;
        private System.Windows.Forms.TextBox txtBackupText;
        private System.Windows.Forms.Label lblCalculation;
        private System.Windows.Forms.Label lblCalculateYesNo;
        private System.Windows.Forms.Label lblCalculateLastRun;
        private System.Windows.Forms.TextBox txtCalculateText;
        private System.Windows.Forms.Label lblImport;
        private System.Windows.Forms.Label lblImportYesNo;
        private System.Windows.Forms.Label lblImportLastRun;
        private System.Windows.Forms.TextBox txtImportText;
        private System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.Button btnImport;
        private ZendeLiaToolStrip zendeLiaToolStrip1;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.TextBox txtSyncText;
        private System.Windows.Forms.Label lblSyncLastRun;
        private System.Windows.Forms.Label lblSyncYesNo;
        private System.Windows.Forms.Label lblSync;
    }
}
