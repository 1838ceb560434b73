using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class frmAllProperties : ZendeLiaForm, IMessageFilter
    {
        /// <summary>
        /// Second part of the designer code: the labels and check boxes of the Display Options page,
        /// the Font and Color page, the DataView status strip and the Column Setup page (column grid
        /// with its navigator, property grid). Runs between InitializeComponent and Part3, inside
        /// the same SuspendLayout.
        /// </summary>
        private void InitializeComponentPart2()
        {
            // Display Options: the first two rows were styled in part one.
            for (int row = 2; row < this.movableTableLayout14.RowCount; row++)
                this.movableTableLayout14.RowStyles.Add(new RowStyle(row == this.movableTableLayout14.RowCount - 1 ? SizeType.Percent : SizeType.AutoSize, 100F));
            this.movableTableLayout14.Size = new Size(632, 447);
            this.movableTableLayout14.TabIndex = 0;
            SetLabel(this.movableTableLayout14, this.label9, "Data Display", true, 4);
            SetLabel(this.movableTableLayout14, this.label59, "Row striping", false, 0);
            SetLabel(this.movableTableLayout14, this.label44, "Full column color", false, 0);
            SetLabel(this.movableTableLayout14, this.label22, "Hide column icons", false, 0);
            SetLabel(this.movableTableLayout14, this.label26, "Hide limit cell icon", false, 0);
            SetLabel(this.movableTableLayout14, this.label27, "Hide quick note cell icon", false, 0);
            SetLabel(this.movableTableLayout14, this.label24, "Column Zero", true, 4);
            SetLabel(this.movableTableLayout14, this.label3, "DataView name", false, 0);
            SetLabel(this.movableTableLayout14, this.label4, "DataView type", false, 0);
            SetLabel(this.movableTableLayout14, this.label5, "Date range", false, 0);
            SetLabel(this.movableTableLayout14, this.label32, "Information cell label", false, 0);
            SetLabel(this.movableTableLayout14, this.label25, "Status Bar Summaries", true, 4);
            SetLabel(this.movableTableLayout14, this.label11, "Sum", false, 0);
            SetLabel(this.movableTableLayout14, this.label12, "Average", false, 0);
            SetLabel(this.movableTableLayout14, this.label13, "Maximum", false, 0);
            SetLabel(this.movableTableLayout14, this.label14, "Minimum", false, 0);
            SetLabel(this.movableTableLayout14, this.label15, "Count", false, 0);
            SetLabel(this.movableTableLayout14, this.label16, "Geometric mean", false, 0);
            SetLabel(this.movableTableLayout14, this.label17, "Standard deviation", false, 0);
            SetCheckBox(this.chkbx_DataDisplay_RowStriping, this.chkbx_DataDisplay_RowStriping_Click);
            SetCheckBox(this.chkbx_ColumnHeader_FullColumnColor, this.chkbx_ColumnHeader_FullColumnColor_Click);
            SetCheckBox(this.chkbx_ColumnHeader_HideColumnIcons, this.chkbx_ColumnHeader_HideColumnIcons_Click);
            SetCheckBox(this.chkbx_DataDisplay_HideLimitCellIcon, this.chkbx_DataDisplay_HideLimitCellIcon_Click);
            SetCheckBox(this.chkbx_DataDisplay_HideQuickNoteCellIcon, this.chkbx_DataDisplay_HideQuickNoteCellIcon_Click);
            SetCheckBox(this.chkbx_ColZero_DVName, this.chkbx_ColZero_DVName_Click);
            SetCheckBox(this.chkbx_ColZero_DVType, this.chkbx_ColZero_DVType_Click);
            SetCheckBox(this.chkbx_ColZero_DateRange, this.chkbx_ColZero_DateRange_Click);
            SetCheckBox(this.chkbx_ColZero_CellLabel, this.chkbx_ColZero_CellLabel_Click);
            SetCheckBox(this.chkbx_StatusBarSummaries_Sum, this.chkbx_StatusBarSummaries_Sum_Click);
            SetCheckBox(this.chkbx_StatusBarSummaries_Avg, this.chkbx_StatusBarSummaries_Avg_Click);
            SetCheckBox(this.chkbx_StatusBarSummaries_Max, this.chkbx_StatusBarSummaries_Max_Click);
            SetCheckBox(this.chkbx_StatusBarSummaries_Min, this.chkbx_StatusBarSummaries_Min_Click);
            SetCheckBox(this.chkbx_StatusBarSummaries_Count, this.chkbx_StatusBarSummaries_Count_Click);
            SetCheckBox(this.chkbx_StatusBarSummaries_GMean, this.chkbx_StatusBarSummaries_GMean_Click);
            SetCheckBox(this.chkbx_StatusBarSummaries_StdDev, this.chkbx_StatusBarSummaries_StdDev_Click);
            this.txt_ColZero_CellLabel.Name = "txt_ColZero_CellLabel";
            this.txt_ColZero_CellLabel.Dock = DockStyle.Fill;
            this.txt_ColZero_CellLabel.Validated += new EventHandler(this.txt_ColZero_CellLabel_Validated);

            // Font and Color: a heading per part of the grid, then its font (or color) boxes.
            this.tabPage_FontAndColor.BackColor = SystemColors.Control;
            this.tabPage_FontAndColor.Controls.Add(this.movableTableLayout15);
            this.tabPage_FontAndColor.Location = new Point(4, 23);
            this.tabPage_FontAndColor.Name = "tabPage_FontAndColor";
            this.tabPage_FontAndColor.Padding = new Padding(3);
            this.tabPage_FontAndColor.Size = new Size(638, 453);
            this.tabPage_FontAndColor.TabIndex = 2;
            this.tabPage_FontAndColor.Text = "Font and Color";
            this.movableTableLayout15.AutoScroll = true;
            this.movableTableLayout15.ColumnCount = 5;
            this.movableTableLayout15.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.movableTableLayout15.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.movableTableLayout15.ColumnStyles.Add(new ColumnStyle());
            this.movableTableLayout15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.movableTableLayout15.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.movableTableLayout15.Dock = DockStyle.Fill;
            this.movableTableLayout15.Name = "movableTableLayout15";
            this.movableTableLayout15.RowCount = 15;
            for (int row = 0; row < this.movableTableLayout15.RowCount; row++)
                this.movableTableLayout15.RowStyles.Add(row == 0 ? new RowStyle(SizeType.Absolute, 10F) : row == 14 ? new RowStyle(SizeType.Percent, 100F) : new RowStyle());
            AddRow(1, this.label1, "Column Zero", null, null);
            AddRow(2, this.label10, "Information cell font", this.atb_ColZero_InfoCellFont, this.atb_ColZero_InfoCellFont_OnButtonClick);
            AddRow(3, this.label18, "Group Header", null, null);
            AddRow(4, this.label19, "Font", this.atb_GroupHeader_Font, this.atb_GroupHeader_Font_OnButtonClick);
            AddRow(5, this.label20, "Column Header", null, null);
            AddRow(6, this.label21, "Font", this.atb_ColumnHeader_Font, this.atb_ColumnHeader_Font_OnButtonClick);
            AddRow(7, this.label23, "Row Header", null, null);
            AddRow(8, this.label41, "Font", this.atb_RowProps_Font, this.atb_RowProps_Font_OnButtonClick);
            AddRow(9, this.label51, "Date format", this.cmb_RowProps_DateFormat, null);
            AddRow(10, this.label39, "Data Display", null, null);
            AddRow(11, this.label28, "Font", this.atb_DataDisplay_Font, this.atb_DataDisplay_Font_OnButtonClick);
            AddRow(12, this.label29, "Over limit color", this.atb_DataDisplay_OverLimitColor, this.atb_DataDisplay_OverLimitColor_OnButtonClick);
            AddRow(13, this.label30, "Quick note color", this.atb_DataDisplay_QuickNoteColor, this.atb_DataDisplay_QuickNoteColor_OnButtonClick);
            this.cmb_RowProps_DateFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_RowProps_DateFormat.SelectionChangeCommitted += new EventHandler(this.cmb_RowProps_DateFormat_SelectionChangeCommitted);

            // Status strip of the DataView Properties page.
            this.zendeLiaToolStrip_DVProperties.ZendeLia_IsStatus = true;
            this.zendeLiaToolStrip_DVProperties.ZendeLia_StatusText = "Modify the properties of the DataView";
            this.zendeLiaToolStrip_DVProperties.BackColor = SystemColors.Info;
            this.zendeLiaToolStrip_DVProperties.GripStyle = ToolStripGripStyle.Hidden;
            this.zendeLiaToolStrip_DVProperties.LayoutStyle = ToolStripLayoutStyle.Table;
            this.zendeLiaToolStrip_DVProperties.Name = "zendeLiaToolStrip_DVProperties";
            this.zendeLiaToolStrip_DVProperties.Padding = new Padding(7);
            this.zendeLiaToolStrip_DVProperties.Stretch = true;

            // Column Setup: the column grid and its navigator on the left, the selected columns'
            // properties on the right.
            this.tabPageColumnSetup.Controls.Add(this.splitter_ColumnProperties);
            this.tabPageColumnSetup.Controls.Add(this.zendeLiaToolStrip_ColumnProperties);
            this.tabPageColumnSetup.Location = new Point(4, 22);
            this.tabPageColumnSetup.Name = "tabPageColumnSetup";
            this.tabPageColumnSetup.Padding = new Padding(3);
            this.tabPageColumnSetup.Size = new Size(776, 516);
            this.tabPageColumnSetup.TabIndex = 5;
            this.tabPageColumnSetup.Text = "Column Setup";
            this.tabPageColumnSetup.UseVisualStyleBackColor = true;
            this.splitter_ColumnProperties.Dock = DockStyle.Fill;
            this.splitter_ColumnProperties.Name = "splitter_ColumnProperties";
            this.splitter_ColumnProperties.Panel1.Controls.Add(this.movablePanel1);
            this.splitter_ColumnProperties.Panel2.Controls.Add(this.propertyGrid_ColumnProperties);
            this.splitter_ColumnProperties.Size = new Size(770, 480);
            this.splitter_ColumnProperties.SplitterDistance = 380;
            this.movablePanel1.Controls.Add(this.gridColumnSetup);
            this.movablePanel1.Controls.Add(this.navColumnProps);
            this.movablePanel1.Dock = DockStyle.Fill;
            this.movablePanel1.Name = "movablePanel1";
            this.gridColumnSetup.Dock = DockStyle.Fill;
            this.gridColumnSetup.Name = "gridColumnSetup";
            this.gridColumnSetup.Text = "Columns";
            this.gridColumnSetup.SelectionChanged += new EventHandler<SelectionEventArgs>(this.gridColumnSetup_SelectionChanged);
            this.navColumnProps.AddNewItem = this.bindingNavigatorAddNewItem;
            this.navColumnProps.AttachGrid = this.gridColumnSetup;
            this.navColumnProps.CountItem = this.bindingNavigatorCountItem;
            this.navColumnProps.CountItemFormat = "0 columns";
            this.navColumnProps.DeleteItem = this.bindingNavigatorDeleteItem;
            this.navColumnProps.GripStyle = ToolStripGripStyle.Hidden;
            this.navColumnProps.Items.AddRange(new ToolStripItem[] {
                this.bindingNavigatorMoveFirstItem, this.bindingNavigatorMovePreviousItem, this.bindingNavigatorSeparator,
                this.bindingNavigatorPositionItem, this.bindingNavigatorCountItem, this.bindingNavigatorSeparator1,
                this.bindingNavigatorMoveNextItem, this.bindingNavigatorMoveLastItem, this.bindingNavigatorSeparator2,
                this.bindingNavigatorAddNewItem, this.bindingNavigatorDeleteItem });
            this.navColumnProps.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.navColumnProps.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.navColumnProps.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.navColumnProps.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.navColumnProps.Name = "navColumnProps";
            this.navColumnProps.PositionItem = this.bindingNavigatorPositionItem;
            this.navColumnProps.Stretch = true;
            SetNavButton(this.bindingNavigatorAddNewItem, "bindingNavigatorAddNewItem", "Add new");
            SetNavButton(this.bindingNavigatorDeleteItem, "bindingNavigatorDeleteItem", "Delete");
            SetNavButton(this.bindingNavigatorMoveFirstItem, "bindingNavigatorMoveFirstItem", "Move first");
            SetNavButton(this.bindingNavigatorMovePreviousItem, "bindingNavigatorMovePreviousItem", "Move previous");
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Text = "0 columns";
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.zendeLiaToolStrip_ColumnProperties.Dock = DockStyle.Top;
        }

        private void SetLabel(TableLayoutPanel layout, Label label, string text, bool heading, int columnSpan)
        {
            label.AutoSize = true;
            label.Dock = DockStyle.Fill;
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleLeft;
            if (heading)
            {
                label.Font = new Font(label.Font, FontStyle.Bold);
                layout.SetColumnSpan(label, columnSpan);
            }
        }

        private static void SetCheckBox(CheckBox checkBox, EventHandler click)
        {
            checkBox.AutoSize = true;
            checkBox.Dock = DockStyle.Left;
            checkBox.UseVisualStyleBackColor = true;
            checkBox.Click += click;
        }

        private void AddRow(int row, Label label, string text, Control input, EventHandler buttonClick)
        {
            this.movableTableLayout15.Controls.Add(label, input == null ? 1 : 2, row);
            SetLabel(this.movableTableLayout15, label, text, input == null, 3);
            if (input == null) return;
            this.movableTableLayout15.Controls.Add(input, 3, row);
            input.Dock = DockStyle.Fill;
            ZendeLiaTextBox box = input as ZendeLiaTextBox;
            if (box != null)
            {
                box.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
                box.ReadOnly = true;
                box.OnButtonClick += buttonClick;
            }
        }

        private static void SetNavButton(ToolStripButton button, string name, string text)
        {
            button.DisplayStyle = ToolStripItemDisplayStyle.Text;
            button.Name = name;
            button.Overflow = ToolStripItemOverflow.Never;
            button.Text = text;
        }
    }
}
