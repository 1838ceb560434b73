namespace ZendeLia
{
    partial class frmFormulaList
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFormulaList));
            this.splitContainer1 = new SplitContainer();
            this.gridFormulaList = new ZendeLiaGrid();
            this.navFormulaList = new ZendeLiaBindingNavigator();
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
            this.tsStatus1 = new ZendeLiaToolStrip();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblAssignedTo = new System.Windows.Forms.Label();
            this.lblFunctionsList = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.lblFormulaExample = new System.Windows.Forms.Label();
            this.txtAssignedTo = new System.Windows.Forms.TextBox();
            this.cmbFunctionsList = new System.Windows.Forms.ComboBox();
            this.btnLocationParameter = new System.Windows.Forms.Button();
            this.txtFormula = new System.Windows.Forms.TextBox();
            this.btnAssignedTo = new System.Windows.Forms.Button();
            this.btnFunctionHelp = new System.Windows.Forms.Button();
            this.btnFormulaResult = new System.Windows.Forms.Button();
            this.txtFormulaResult = new System.Windows.Forms.TextBox();
            this.lblFormulaResult = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.btnDate = new System.Windows.Forms.Button();
            this.rdoDataFromDatabase = new System.Windows.Forms.RadioButton();
            this.lblDefaultLP = new System.Windows.Forms.Label();
            this.txtDefaultLP = new System.Windows.Forms.TextBox();
            this.btnDefaultLP = new System.Windows.Forms.Button();
            this.rdoDataFromTestValues = new System.Windows.Forms.RadioButton();
            this.lblFirstValue = new System.Windows.Forms.Label();
            this.lblSecondValue = new System.Windows.Forms.Label();
            this.lblThirdValue = new System.Windows.Forms.Label();
            this.lblFourthValue = new System.Windows.Forms.Label();
            this.txtFirstValue = new System.Windows.Forms.TextBox();
            this.txtSecondValue = new System.Windows.Forms.TextBox();
            this.txtThirdValue = new System.Windows.Forms.TextBox();
            this.txtFourthValue = new System.Windows.Forms.TextBox();
            this.btnZoomOut = new System.Windows.Forms.Button();
            this.btnZoomIn = new System.Windows.Forms.Button();
            this.tsStatus2 = new ZendeLiaToolStrip();
            this.tmrFormula = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFormulaList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navFormulaList)).BeginInit();
            this.navFormulaList.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gridFormulaList);
            this.splitContainer1.Panel1.Controls.Add(this.navFormulaList);
            this.splitContainer1.Panel1.Controls.Add(this.tsStatus1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Panel2.Controls.Add(this.tsStatus2);
            this.splitContainer1.ShowSplitterGrips = false;
            this.splitContainer1.Size = new System.Drawing.Size(784, 562);
            this.splitContainer1.SplitterDistance = 240;
            this.splitContainer1.TabIndex = 0;
            // 
            // gridFormulaList
            // 
            this.gridFormulaList.ZendeLia_ID = "|.dataFormulaList_Text";
            this.gridFormulaList.AllowColSelect = false;
            this.gridFormulaList.AllowFilter = false;
            this.gridFormulaList.AllowRowSelect = false;
            this.gridFormulaList.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
            this.gridFormulaList.AllowSort = false;
            this.gridFormulaList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFormulaList.FilterBar = true;
            this.gridFormulaList.GroupByCaption = "Drag a column header here to group by that column";
            this.gridFormulaList.Images.Add(((System.Drawing.Image)(resources.GetObject("gridFormulaList.Images"))));
            this.gridFormulaList.Location = new System.Drawing.Point(0, 55);
            this.gridFormulaList.MaintainRowCurrency = true;
            this.gridFormulaList.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
            this.gridFormulaList.Name = "gridFormulaList";
            this.gridFormulaList.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.gridFormulaList.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.gridFormulaList.PreviewInfo.ZoomFactor = 75D;
            this.gridFormulaList.PrintDataSet = null;
            this.gridFormulaList.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("gridFormulaList.PrintInfo.PageSettings")));
            this.gridFormulaList.RecordSelectors = false;
            this.gridFormulaList.Size = new System.Drawing.Size(784, 185);
            this.gridFormulaList.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation;
            this.gridFormulaList.TabIndex = 2;
            this.gridFormulaList.Text = "|.dataFormulaList_Text";
            this.gridFormulaList.UseCompatibleTextRendering = false;
            this.gridFormulaList.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.System;
            this.gridFormulaList.WrapCellPointer = true;
            this.gridFormulaList.PropBag = resources.GetString("gridFormulaList.PropBag");
            // 
            // navFormulaList
            // 
            this.navFormulaList.AddNewItem = this.bindingNavigatorAddNewItem;
            this.navFormulaList.AttachGrid = this.gridFormulaList;
            this.navFormulaList.CountItem = this.bindingNavigatorCountItem;
            this.navFormulaList.CountItemFormat = "0 records";
            this.navFormulaList.DeleteItem = this.bindingNavigatorDeleteItem;
            this.navFormulaList.DelItem = null;
            this.navFormulaList.EditItem = null;
            this.navFormulaList.GridRefresh = null;
            this.navFormulaList.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.navFormulaList.Grouping = null;
            this.navFormulaList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.navFormulaList.Location = new System.Drawing.Point(0, 30);
            this.navFormulaList.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.navFormulaList.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.navFormulaList.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.navFormulaList.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.navFormulaList.Name = "navFormulaList";
            this.navFormulaList.NewItem = null;
            this.navFormulaList.PositionItem = this.bindingNavigatorPositionItem;
            this.navFormulaList.Print = null;
            this.navFormulaList.Size = new System.Drawing.Size(784, 25);
            this.navFormulaList.Stretch = true;
            this.navFormulaList.TabIndex = 0;
            this.navFormulaList.Text = "zendeLiaBindingNavigator1";
            this.navFormulaList.Tools = null;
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
            // tsStatus1
            // 
            this.tsStatus1.ZendeLia_IsStatus = true;
            this.tsStatus1.ZendeLia_StatusText = "Add new or edit existing Formula by selecting single or multiple entries.";
            this.tsStatus1.BackColor = System.Drawing.SystemColors.Info;
            this.tsStatus1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsStatus1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tsStatus1.Location = new System.Drawing.Point(0, 0);
            this.tsStatus1.Name = "tsStatus1";
            this.tsStatus1.Padding = new System.Windows.Forms.Padding(7);
            this.tsStatus1.Size = new System.Drawing.Size(784, 30);
            this.tsStatus1.Stretch = true;
            this.tsStatus1.TabIndex = 1;
            this.tsStatus1.Text = "zendeLiaToolStrip1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 9;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Controls.Add(this.lblAssignedTo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblFunctionsList, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblLocationParameter, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblFormulaExample, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtAssignedTo, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbFunctionsList, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnLocationParameter, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtFormula, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnAssignedTo, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnFunctionHelp, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnFormulaResult, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtFormulaResult, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblFormulaResult, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblDate, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtDate, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnDate, 8, 1);
            this.tableLayoutPanel1.Controls.Add(this.rdoDataFromDatabase, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblDefaultLP, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtDefaultLP, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnDefaultLP, 8, 4);
            this.tableLayoutPanel1.Controls.Add(this.rdoDataFromTestValues, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblFirstValue, 6, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblSecondValue, 6, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblThirdValue, 6, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblFourthValue, 6, 9);
            this.tableLayoutPanel1.Controls.Add(this.txtFirstValue, 7, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtSecondValue, 7, 7);
            this.tableLayoutPanel1.Controls.Add(this.txtThirdValue, 7, 8);
            this.tableLayoutPanel1.Controls.Add(this.txtFourthValue, 7, 9);
            this.tableLayoutPanel1.Controls.Add(this.btnZoomOut, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnZoomIn, 4, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 30);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 11;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(784, 288);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lblAssignedTo
            // 
            this.lblAssignedTo.AutoSize = true;
            this.lblAssignedTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAssignedTo.Location = new System.Drawing.Point(3, 0);
            this.lblAssignedTo.Name = "lblAssignedTo";
            this.lblAssignedTo.Size = new System.Drawing.Size(114, 26);
            this.lblAssignedTo.TabIndex = 0;
            this.lblAssignedTo.Text = "Attached To L:P:";
            this.lblAssignedTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFunctionsList
            // 
            this.lblFunctionsList.AutoSize = true;
            this.lblFunctionsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFunctionsList.Location = new System.Drawing.Point(3, 26);
            this.lblFunctionsList.Name = "lblFunctionsList";
            this.lblFunctionsList.Size = new System.Drawing.Size(114, 26);
            this.lblFunctionsList.TabIndex = 1;
            this.lblFunctionsList.Text = "Functions List:";
            this.lblFunctionsList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLocationParameter.Location = new System.Drawing.Point(3, 52);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(114, 26);
            this.lblLocationParameter.TabIndex = 2;
            this.lblLocationParameter.Text = "Location:Parameter:";
            this.lblLocationParameter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFormulaExample
            // 
            this.lblFormulaExample.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblFormulaExample, 3);
            this.lblFormulaExample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormulaExample.Location = new System.Drawing.Point(3, 78);
            this.lblFormulaExample.Name = "lblFormulaExample";
            this.lblFormulaExample.Size = new System.Drawing.Size(404, 26);
            this.lblFormulaExample.TabIndex = 3;
            this.lblFormulaExample.Text = "Formula:  e.g. MAX([INFLOW:00310], -3, 7) * 100";
            this.lblFormulaExample.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAssignedTo
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txtAssignedTo, 2);
            this.txtAssignedTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAssignedTo.Location = new System.Drawing.Point(123, 3);
            this.txtAssignedTo.Name = "txtAssignedTo";
            this.txtAssignedTo.ReadOnly = true;
            this.txtAssignedTo.Size = new System.Drawing.Size(284, 20);
            this.txtAssignedTo.TabIndex = 4;
            // 
            // cmbFunctionsList
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cmbFunctionsList, 2);
            this.cmbFunctionsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbFunctionsList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFunctionsList.FormattingEnabled = true;
            this.cmbFunctionsList.Location = new System.Drawing.Point(123, 29);
            this.cmbFunctionsList.Name = "cmbFunctionsList";
            this.cmbFunctionsList.Size = new System.Drawing.Size(284, 21);
            this.cmbFunctionsList.TabIndex = 5;
            this.cmbFunctionsList.SelectionChangeCommitted += new System.EventHandler(this.cmbFunctionsList_SelectionChangeCommitted);
            // 
            // btnLocationParameter
            // 
            this.btnLocationParameter.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLocationParameter.Location = new System.Drawing.Point(123, 55);
            this.btnLocationParameter.Name = "btnLocationParameter";
            this.btnLocationParameter.Size = new System.Drawing.Size(24, 20);
            this.btnLocationParameter.TabIndex = 6;
            this.btnLocationParameter.Text = "...";
            this.btnLocationParameter.UseVisualStyleBackColor = true;
            this.btnLocationParameter.Click += new System.EventHandler(this.btnLocationParameter_Click);
            // 
            // txtFormula
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txtFormula, 5);
            this.txtFormula.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFormula.HideSelection = false;
            this.txtFormula.Location = new System.Drawing.Point(3, 107);
            this.txtFormula.MaxLength = 1535;
            this.txtFormula.Multiline = true;
            this.txtFormula.Name = "txtFormula";
            this.tableLayoutPanel1.SetRowSpan(this.txtFormula, 6);
            this.txtFormula.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFormula.Size = new System.Drawing.Size(494, 150);
            this.txtFormula.TabIndex = 7;
            this.txtFormula.TextChanged += new System.EventHandler(this.txtFormula_TextChanged);
            this.txtFormula.Leave += new System.EventHandler(this.txtFormula_Leave);
            this.txtFormula.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtFormula_MouseDown);
            this.txtFormula.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtFormula_MouseUp);
            // 
            // btnAssignedTo
            // 
            this.btnAssignedTo.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAssignedTo.Location = new System.Drawing.Point(413, 3);
            this.btnAssignedTo.Name = "btnAssignedTo";
            this.btnAssignedTo.Size = new System.Drawing.Size(25, 20);
            this.btnAssignedTo.TabIndex = 8;
            this.btnAssignedTo.Text = "...";
            this.btnAssignedTo.UseVisualStyleBackColor = true;
            this.btnAssignedTo.Click += new System.EventHandler(this.btnAssignedTo_Click);
            // 
            // btnFunctionHelp
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btnFunctionHelp, 2);
            this.btnFunctionHelp.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFunctionHelp.Location = new System.Drawing.Point(412, 28);
            this.btnFunctionHelp.Margin = new System.Windows.Forms.Padding(2);
            this.btnFunctionHelp.Name = "btnFunctionHelp";
            this.btnFunctionHelp.Size = new System.Drawing.Size(85, 22);
            this.btnFunctionHelp.TabIndex = 9;
            this.btnFunctionHelp.Text = "Function Help";
            this.btnFunctionHelp.UseVisualStyleBackColor = true;
            this.btnFunctionHelp.Click += new System.EventHandler(this.btnFunctionHelp_Click);
            // 
            // btnFormulaResult
            // 
            this.btnFormulaResult.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFormulaResult.Location = new System.Drawing.Point(753, 3);
            this.btnFormulaResult.Name = "btnFormulaResult";
            this.btnFormulaResult.Size = new System.Drawing.Size(25, 20);
            this.btnFormulaResult.TabIndex = 10;
            this.btnFormulaResult.Text = "!";
            this.btnFormulaResult.UseVisualStyleBackColor = true;
            this.btnFormulaResult.Click += new System.EventHandler(this.btnFormulaResult_Click);
            // 
            // txtFormulaResult
            // 
            this.txtFormulaResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFormulaResult.Location = new System.Drawing.Point(623, 3);
            this.txtFormulaResult.Name = "txtFormulaResult";
            this.txtFormulaResult.ReadOnly = true;
            this.txtFormulaResult.Size = new System.Drawing.Size(124, 20);
            this.txtFormulaResult.TabIndex = 11;
            // 
            // lblFormulaResult
            // 
            this.lblFormulaResult.AutoSize = true;
            this.lblFormulaResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormulaResult.Location = new System.Drawing.Point(533, 0);
            this.lblFormulaResult.Name = "lblFormulaResult";
            this.lblFormulaResult.Size = new System.Drawing.Size(84, 26);
            this.lblFormulaResult.TabIndex = 12;
            this.lblFormulaResult.Text = "Formula Result:";
            this.lblFormulaResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDate.Location = new System.Drawing.Point(533, 26);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(84, 26);
            this.lblDate.TabIndex = 13;
            this.lblDate.Text = "Date:";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDate
            // 
            this.txtDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDate.Location = new System.Drawing.Point(623, 29);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(124, 20);
            this.txtDate.TabIndex = 14;
            this.txtDate.Leave += new System.EventHandler(this.txtDate_Validation);
            // 
            // btnDate
            // 
            this.btnDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDate.Location = new System.Drawing.Point(753, 29);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new System.Drawing.Size(25, 20);
            this.btnDate.TabIndex = 15;
            this.btnDate.Text = "...";
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // rdoDataFromDatabase
            // 
            this.rdoDataFromDatabase.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.rdoDataFromDatabase, 3);
            this.rdoDataFromDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoDataFromDatabase.Location = new System.Drawing.Point(533, 55);
            this.rdoDataFromDatabase.Name = "rdoDataFromDatabase";
            this.rdoDataFromDatabase.Size = new System.Drawing.Size(248, 20);
            this.rdoDataFromDatabase.TabIndex = 16;
            this.rdoDataFromDatabase.TabStop = true;
            this.rdoDataFromDatabase.Text = "Use Data from Database";
            this.rdoDataFromDatabase.UseVisualStyleBackColor = true;
            this.rdoDataFromDatabase.Click += new System.EventHandler(this.rdoDataFromDatabase_Click);
            // 
            // lblDefaultLP
            // 
            this.lblDefaultLP.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblDefaultLP, 3);
            this.lblDefaultLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDefaultLP.Location = new System.Drawing.Point(533, 78);
            this.lblDefaultLP.Name = "lblDefaultLP";
            this.lblDefaultLP.Size = new System.Drawing.Size(248, 26);
            this.lblDefaultLP.TabIndex = 17;
            this.lblDefaultLP.Text = "Default Location:Parameter for Wildcards:";
            this.lblDefaultLP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDefaultLP
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txtDefaultLP, 2);
            this.txtDefaultLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDefaultLP.Location = new System.Drawing.Point(533, 107);
            this.txtDefaultLP.Name = "txtDefaultLP";
            this.txtDefaultLP.Size = new System.Drawing.Size(214, 20);
            this.txtDefaultLP.TabIndex = 18;
            // 
            // btnDefaultLP
            // 
            this.btnDefaultLP.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDefaultLP.Location = new System.Drawing.Point(753, 107);
            this.btnDefaultLP.Name = "btnDefaultLP";
            this.btnDefaultLP.Size = new System.Drawing.Size(25, 20);
            this.btnDefaultLP.TabIndex = 19;
            this.btnDefaultLP.Text = "...";
            this.btnDefaultLP.UseVisualStyleBackColor = true;
            this.btnDefaultLP.Click += new System.EventHandler(this.btnDefaultLP_Click);
            // 
            // rdoDataFromTestValues
            // 
            this.rdoDataFromTestValues.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.rdoDataFromTestValues, 3);
            this.rdoDataFromTestValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoDataFromTestValues.Location = new System.Drawing.Point(533, 133);
            this.rdoDataFromTestValues.Name = "rdoDataFromTestValues";
            this.rdoDataFromTestValues.Size = new System.Drawing.Size(248, 20);
            this.rdoDataFromTestValues.TabIndex = 20;
            this.rdoDataFromTestValues.TabStop = true;
            this.rdoDataFromTestValues.Text = "Use Values from Test Data";
            this.rdoDataFromTestValues.UseVisualStyleBackColor = true;
            this.rdoDataFromTestValues.Click += new System.EventHandler(this.rdoDataFromTestValues_Click);
            // 
            // lblFirstValue
            // 
            this.lblFirstValue.AutoSize = true;
            this.lblFirstValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFirstValue.Location = new System.Drawing.Point(533, 156);
            this.lblFirstValue.Name = "lblFirstValue";
            this.lblFirstValue.Size = new System.Drawing.Size(84, 26);
            this.lblFirstValue.TabIndex = 21;
            this.lblFirstValue.Text = "1st L:P Value:";
            this.lblFirstValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSecondValue
            // 
            this.lblSecondValue.AutoSize = true;
            this.lblSecondValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSecondValue.Location = new System.Drawing.Point(533, 182);
            this.lblSecondValue.Name = "lblSecondValue";
            this.lblSecondValue.Size = new System.Drawing.Size(84, 26);
            this.lblSecondValue.TabIndex = 22;
            this.lblSecondValue.Text = "2nd L:P Value:";
            this.lblSecondValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblThirdValue
            // 
            this.lblThirdValue.AutoSize = true;
            this.lblThirdValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblThirdValue.Location = new System.Drawing.Point(533, 208);
            this.lblThirdValue.Name = "lblThirdValue";
            this.lblThirdValue.Size = new System.Drawing.Size(84, 26);
            this.lblThirdValue.TabIndex = 23;
            this.lblThirdValue.Text = "3rd L:P Value:";
            this.lblThirdValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFourthValue
            // 
            this.lblFourthValue.AutoSize = true;
            this.lblFourthValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFourthValue.Location = new System.Drawing.Point(533, 234);
            this.lblFourthValue.Name = "lblFourthValue";
            this.lblFourthValue.Size = new System.Drawing.Size(84, 26);
            this.lblFourthValue.TabIndex = 24;
            this.lblFourthValue.Text = "4th L:P Value:";
            this.lblFourthValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFirstValue
            // 
            this.txtFirstValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFirstValue.Location = new System.Drawing.Point(623, 159);
            this.txtFirstValue.Name = "txtFirstValue";
            this.txtFirstValue.Size = new System.Drawing.Size(124, 20);
            this.txtFirstValue.TabIndex = 25;
            // 
            // txtSecondValue
            // 
            this.txtSecondValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSecondValue.Location = new System.Drawing.Point(623, 185);
            this.txtSecondValue.Name = "txtSecondValue";
            this.txtSecondValue.Size = new System.Drawing.Size(124, 20);
            this.txtSecondValue.TabIndex = 26;
            // 
            // txtThirdValue
            // 
            this.txtThirdValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtThirdValue.Location = new System.Drawing.Point(623, 211);
            this.txtThirdValue.Name = "txtThirdValue";
            this.txtThirdValue.Size = new System.Drawing.Size(124, 20);
            this.txtThirdValue.TabIndex = 27;
            // 
            // txtFourthValue
            // 
            this.txtFourthValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFourthValue.Location = new System.Drawing.Point(623, 237);
            this.txtFourthValue.Name = "txtFourthValue";
            this.txtFourthValue.Size = new System.Drawing.Size(124, 20);
            this.txtFourthValue.TabIndex = 28;
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Location = new System.Drawing.Point(410, 78);
            this.btnZoomOut.Margin = new System.Windows.Forms.Padding(0);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(30, 26);
            this.btnZoomOut.TabIndex = 29;
            this.btnZoomOut.UseVisualStyleBackColor = true;
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Location = new System.Drawing.Point(455, 78);
            this.btnZoomIn.Margin = new System.Windows.Forms.Padding(0);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(30, 26);
            this.btnZoomIn.TabIndex = 30;
            this.btnZoomIn.UseVisualStyleBackColor = true;
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // tsStatus2
            // 
            this.tsStatus2.ZendeLia_IsStatus = true;
            this.tsStatus2.ZendeLia_StatusText = "Formula";
            this.tsStatus2.BackColor = System.Drawing.SystemColors.Info;
            this.tsStatus2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsStatus2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tsStatus2.Location = new System.Drawing.Point(0, 0);
            this.tsStatus2.Name = "tsStatus2";
            this.tsStatus2.Padding = new System.Windows.Forms.Padding(7);
            this.tsStatus2.Size = new System.Drawing.Size(784, 30);
            this.tsStatus2.Stretch = true;
            this.tsStatus2.TabIndex = 0;
            this.tsStatus2.Text = "zendeLiaToolStrip2";
            // 
            // tmrFormula
            // 
            this.tmrFormula.Interval = 1000;
            this.tmrFormula.Tick += new System.EventHandler(this.tmrFormula_Tick);
            // 
            // frmFormulaList
            // 
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.splitContainer1);
            this.KeyPreview = true;
            this.Name = "frmFormulaList";
            this.Text = "|.dataFormula_Text";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFormulaList_FormClosing);
            this.Load += new System.EventHandler(this.frmFormulaList_Load);
            this.Shown += new System.EventHandler(this.frmFormulaList_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFormulaList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navFormulaList)).EndInit();
            this.navFormulaList.ResumeLayout(false);
            this.navFormulaList.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SplitContainer splitContainer1;
        private ZendeLiaGrid gridFormulaList;
        private ZendeLiaToolStrip tsStatus1;
        private ZendeLiaBindingNavigator navFormulaList;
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
        private ZendeLiaToolStrip tsStatus2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblAssignedTo;
        private System.Windows.Forms.Label lblFunctionsList;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Label lblFormulaExample;
        private System.Windows.Forms.TextBox txtAssignedTo;
        private System.Windows.Forms.ComboBox cmbFunctionsList;
        private System.Windows.Forms.Button btnLocationParameter;
        private System.Windows.Forms.TextBox txtFormula;
        private System.Windows.Forms.Button btnAssignedTo;
        private System.Windows.Forms.Button btnFunctionHelp;
        private System.Windows.Forms.Button btnFormulaResult;
        private System.Windows.Forms.TextBox txtFormulaResult;
        private System.Windows.Forms.Label lblFormulaResult;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.TextBox txtDate;
        private System.Windows.Forms.Button btnDate;
        private System.Windows.Forms.RadioButton rdoDataFromDatabase;
        private System.Windows.Forms.Label lblDefaultLP;
        private System.Windows.Forms.TextBox txtDefaultLP;
        private System.Windows.Forms.Button btnDefaultLP;
        private System.Windows.Forms.RadioButton rdoDataFromTestValues;
        private System.Windows.Forms.Label lblFirstValue;
        private System.Windows.Forms.Label lblSecondValue;
        private System.Windows.Forms.Label lblThirdValue;
        private System.Windows.Forms.Label lblFourthValue;
        private System.Windows.Forms.TextBox txtFirstValue;
        private System.Windows.Forms.TextBox txtSecondValue;
        private System.Windows.Forms.TextBox txtThirdValue;
        private System.Windows.Forms.TextBox txtFourthValue;
        private System.Windows.Forms.Button btnZoomOut;
        private System.Windows.Forms.Button btnZoomIn;
        private System.Windows.Forms.Timer tmrFormula;
    }
}
