/*
 * Lets the user pick a chart display type and a set of facility/location/parameter rows, then
 * hands them back to the caller as FLP objects. Load builds the OK button in code, binds the grid
 * through a dataLP data class, fills the combo from the ChartDataType values and applies the
 * default type's filter. A combo change swaps the grid's entry filter and the note text, then
 * refreshes the grid; each grid selection change reruns ValidateData, which enables OK only for a
 * valid type and row count. OK, or a double-click that passes validation, copies the selected rows
 * into SelectedFLPs and closes with DialogResult.OK; any other close is reported as Cancel.
 */
namespace ZendeLia
{
    using DevExpress.Utils.Frames;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public class frmQuickChart : ZendeLiaForm
    {
        /// <summary>
        /// Stays null until frmQuickChart_Load creates it, so handlers that reach ValidateData,
        /// which dereferences it, must not run earlier.
        /// </summary>
        private ToolStripButton btnOK;
        private IContainer components;
        private ZendeLiaToolStrip toolStrip_Main;
        private SplitContainer splitContainer;
        private TableLayoutPanel tableLayoutPanel;
        private ZendeLiaGrid gridFLP;
        private ZendeLiaBindingNavigator zendeLiaBindingNavigator;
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
        private ErrorProvider errorProvider;
        private NotePanel notePanel;
        private Label lblDisplayType;
        private ComboBox cmbDisplayType;
        /// <summary>
        /// Passed to dataLP to pick the grid rows; it is null when the parameterless constructor is
        /// used.
        /// </summary>
        private string _facName;        
        /// <summary>
        /// The {0} placeholder takes the selected row count, so 3 rows shows "...\n3 selected."
        /// </summary>
        private readonly string _infoText = "Select the chart display type and FLPs to plot.\n{0} selected.";

        public frmQuickChart()
            : this(null)
        {
        }

        public frmQuickChart(string FacName)
        {
            InitializeComponent();            
            this.DialogResult = DialogResult.None;
            // Centring depends on whether a parent or owner is already set when the constructor
            // runs.
            this.StartPosition = this.Parent != null || this.Owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            _facName = FacName;
        }

        private void frmQuickChart_Load(object sender, EventArgs e)
        {
            help.SetHelpKeyword(this, "Add_Chart.htm#QuickAdd");
            this.btnOK = new ToolStripButton();
            this.btnOK.Name = "btnOK";
            this.btnOK.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.btnOK.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");
            this.btnOK.Alignment = ToolStripItemAlignment.Right;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.toolStrip_Main.Items.Add(btnOK);
            // The designer sets Table layout, but a Right item alignment only takes effect in a
            // stack layout, so the strip is switched after the button is added.
            this.toolStrip_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;            

            this.notePanel.ArrowImage = ZendeLiaImaging.GetOffice2013Image32("info");

            // Starts with every entry type; the combo handler called below replaces this filter
            // right away.
            dataLP lp = new dataLP(_facName, dataLocation.LocType.All) 
            { 
                FilterEmptyLocs = true, 
                LPFilter = dataLP.LPEntryTypeFilter.All 
            };
            this.gridFLP.ZendeLia_AllowAddRows = false;
            this.gridFLP.ZendeLia_AllowEditRows = false;
            this.gridFLP.ZendeLia_AllowRemoveRows = false;
            lp.grid = this.gridFLP;
            // Editing flags are set before InitGrid so the bound grid comes up read-only.
            lp.InitGrid(true);

            this.cmbDisplayType.Items.Clear();
            // Enum.GetValues returns the values sorted by underlying value, so combo item i is the
            // i-th enum value, which ChartDataType and ValidateData rely on.
            foreach (ChartDataType item in Enum.GetValues(typeof(ChartDataType)))
            {
                cmbDisplayType.Items.Add(item.GetDescription());
            }
            cmbDisplayType.SelectedIndex = 1;

            // SelectionChangeCommitted fires only for user changes, not for the SelectedIndex
            // assignment above, so the filter and note text are applied by calling it directly.
            this.cmbDisplayType_SelectionChangeCommitted(this.cmbDisplayType, EventArgs.Empty);

            // Sets the initial OK state and error icon before the user has selected anything.
            ValidateData();
        }

        private void frmQuickChart_Shown(object sender, EventArgs e)
        {
            // Restores the layout saved in FormClosing, both keyed by the form's Name.
            this.LoadLayout(this.Name);
        }

        private List<FLP> _flps = new List<FLP>();

        /// <summary>
        /// Filled only by btnOK_Click, so it stays empty when the dialog is cancelled.
        /// </summary>
        public List<FLP> SelectedFLPs
        {
            get { return _flps; }
        }

        public ChartDataType ChartDataType
        {
            get
            {
                //This just happens to align with the indices we add to the combobox in Load above
                return (ChartDataType)cmbDisplayType.SelectedIndex;
            }
        }

        private void frmQuickChart_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.SaveLayout(this.Name);

            // Closing by the title bar or any path other than btnOK_Click is turned into Cancel.
            if (this.DialogResult != DialogResult.OK)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (DataRowView row in gridFLP.ZendeLia_SelectedRows)
            {
                // A null LowerLimit becomes double.MinValue and a null UpperLimit double.MaxValue,
                // so a row with no lower limit and an upper of 50 yields the range MinValue to 50.
                var flp = new FLP
                {
                    FacName = row["FacName"].ToString(),
                    LocName = row["LocName"].ToString(),
                    LocDesc = row["LocDesc"].ToString(),
                    ParName = row["ParName"].ToString(),
                    ParDesc = row["Description"].ToString(),
                    Decimal = (int)row["ParDecimal"],
                    Units = row["Units"].ToString(),
                    IsHourly = (bool)row["Hourly"],
                    LowerLimit = row["LowerLimit"] is DBNull ? double.MinValue : (double)row["LowerLimit"],
                    UpperLimit = row["UpperLimit"] is DBNull ? double.MaxValue : (double)row["UpperLimit"],
                    Protected = (bool)row["Protected"],
                    LPSecurity = (LPSecurityType)(int)row["Security"]
                };
                _flps.Add(flp);
            }

            // DialogResult is set before Close so FormClosing sees OK and keeps it.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cmbDisplayType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Only Hourly narrows the grid to hourly entries; every other type shows all entry
            // types and differs only in the note text.
            switch((ChartDataType)cmbDisplayType.SelectedIndex) 
            {
                case ChartDataType.Hourly:
                    ((dataLP)gridFLP.DataClass).LPFilter = dataLP.LPEntryTypeFilter.HourlyOnly;
                    notePanel.Text = "Hourly data from the database is plotted with date/time on the X-axis and values on the Y-axis.\nSupports an unlimited number of series.";
                    break;
                case ChartDataType.Daily:
                    ((dataLP)gridFLP.DataClass).LPFilter = dataLP.LPEntryTypeFilter.All;
                    notePanel.Text = "Daily data from the database is plotted with dates on the X-axis and values on the Y-axis.\nSupports an unlimited number of series.";
                    break;
                case ChartDataType.Monthly:
                    ((dataLP)gridFLP.DataClass).LPFilter = dataLP.LPEntryTypeFilter.All;
                    notePanel.Text = "Monthly summaries are calculated using daily data from the database, and are plotted with dates on the X-axis and values on the Y-axis.\nSupports an unlimited number of series.";
                    break;
                case ChartDataType.Yearly:
                    ((dataLP)gridFLP.DataClass).LPFilter = dataLP.LPEntryTypeFilter.All;
                    notePanel.Text = "Yearly summaries are calculated using daily data from the database, and are plotted with dates on the X-axis and values on the Y-axis.\nSupports an unlimited number of series.";
                    break;
                case ChartDataType.XYScatter:
                    ((dataLP)gridFLP.DataClass).LPFilter = dataLP.LPEntryTypeFilter.All;
                    notePanel.Text = "Daily data from the database is plotted with the first series supplying the X-axis values, and the second series supplying the Y-axis values.\nThis chart type must have exactly two series.";
                    break;
            }
            // Reloads the grid rows under the filter just set.
            gridFLP.RefreshBegin(null, false);
        }
        
        private void gridFLP_SelectionChanged(object sender, SelectionEventArgs e)
        {
            toolStrip_Main.ZendeLia_StatusText = String.Format(_infoText, gridFLP.SelectedRows.Count);
            // Guards against the grid raising selection events before Load has created the OK
            // button.
            if (btnOK != null)
            {
                ValidateData();
            }
        }

        private void gridFLP_ZendeLia_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Revalidates first so a double-click acts as OK only when the current selection
            // passes every check; btnOK_Click ignores its arguments.
            ValidateData();
            if (btnOK.Enabled)
            {
                btnOK_Click(null, EventArgs.Empty);
            }
        }

        private void ValidateData()
        {
            // OK starts disabled and the error is cleared, so each failed check returns early with
            // OK disabled and a single message.
            btnOK.Enabled = false;
            errorProvider.SetError(cmbDisplayType, null);

            if (cmbDisplayType.SelectedIndex < 0)
            {
                errorProvider.SetError(cmbDisplayType, "Please select a display type");
                return;
            }

            if (gridFLP.ZendeLia_SelectedRows.Count == 0)
            {
                errorProvider.SetError(cmbDisplayType, "Please select at least one FLP");
                return;
            }

            // Index 4 is the combo position of the scatter type; with it selected, 3 rows fail
            // here while exactly 2 pass.
            if (cmbDisplayType.SelectedIndex == 4 &&
                gridFLP.ZendeLia_SelectedRows.Count != 2)
            {
                errorProvider.SetError(cmbDisplayType, "X-Y Scatter chart requires exactly two series");
                return;
            }

            btnOK.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns errorProvider, which is disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout; btnOK is left out here and added in frmQuickChart_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmQuickChart));
            this.toolStrip_Main = new ZendeLiaToolStrip();
            this.splitContainer = new SplitContainer();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.lblDisplayType = new Label();
            this.cmbDisplayType = new ComboBox();
            this.gridFLP = new ZendeLiaGrid();
            this.zendeLiaBindingNavigator = new ZendeLiaBindingNavigator();
            this.bindingNavigatorAddNewItem = new ToolStripButton();
            this.bindingNavigatorCountItem = new ToolStripLabel();
            this.bindingNavigatorDeleteItem = new ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new ToolStripButton();
            this.bindingNavigatorSeparator = new ToolStripSeparator();
            this.bindingNavigatorPositionItem = new ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new ToolStripButton();
            this.bindingNavigatorMoveLastItem = new ToolStripButton();
            this.bindingNavigatorSeparator2 = new ToolStripSeparator();
            this.errorProvider = new ErrorProvider(this.components);
            this.notePanel = new NotePanel();
            ((ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)(this.gridFLP)).BeginInit();
            ((ISupportInitialize)(this.zendeLiaBindingNavigator)).BeginInit();
            this.zendeLiaBindingNavigator.SuspendLayout();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip_Main
            // 
            this.toolStrip_Main.ZendeLia_IsStatus = true;
            this.toolStrip_Main.ZendeLia_StatusText = "Select the chart display type and FLPs to plot.";
            this.toolStrip_Main.BackColor = SystemColors.Info;
            this.toolStrip_Main.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip_Main.LayoutStyle = ToolStripLayoutStyle.Table;
            this.toolStrip_Main.Location = new Point(0, 0);
            this.toolStrip_Main.Name = "toolStrip_Main";
            this.toolStrip_Main.Padding = new Padding(7);
            this.toolStrip_Main.Size = new Size(598, 30);
            this.toolStrip_Main.Stretch = true;
            this.toolStrip_Main.TabIndex = 0;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.FixedPanel = FixedPanel.Panel1;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new Point(0, 30);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.tableLayoutPanel);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.gridFLP);
            this.splitContainer.Panel2.Controls.Add(this.zendeLiaBindingNavigator);
            this.splitContainer.ShowSplitterGrips = false;
            this.splitContainer.Size = new Size(598, 419);
            this.splitContainer.SplitterDistance = 37;
            this.splitContainer.TabIndex = 1;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 5;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel.Controls.Add(this.lblDisplayType, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.cmbDisplayType, 2, 1);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel.Size = new Size(598, 37);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // lblDisplayType
            // 
            this.lblDisplayType.AutoSize = true;
            this.lblDisplayType.Dock = DockStyle.Fill;
            this.lblDisplayType.Location = new Point(13, 5);
            this.lblDisplayType.Name = "lblDisplayType";
            this.lblDisplayType.Size = new Size(99, 27);
            this.lblDisplayType.TabIndex = 0;
            this.lblDisplayType.Text = "Chart display type:";
            this.lblDisplayType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmbDisplayType
            // 
            this.cmbDisplayType.Dock = DockStyle.Fill;
            this.cmbDisplayType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDisplayType.FormattingEnabled = true;
            this.cmbDisplayType.Location = new Point(118, 8);
            this.cmbDisplayType.Name = "cmbDisplayType";
            this.cmbDisplayType.Size = new Size(120, 21);
            this.cmbDisplayType.TabIndex = 1;
            this.cmbDisplayType.SelectionChangeCommitted += new EventHandler(this.cmbDisplayType_SelectionChangeCommitted);
            // 
            // gridFLP
            // 
            this.gridFLP.ZendeLia_ID = null;
            this.gridFLP.AllowColSelect = false;
            this.gridFLP.AllowFilter = false;
            this.gridFLP.AllowRowSelect = false;
            this.gridFLP.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
            this.gridFLP.AllowSort = false;            
            this.gridFLP.CaptionHeight = 17;
            this.gridFLP.Dock = DockStyle.Fill;
            this.gridFLP.FilterBar = true;
            this.gridFLP.GroupByCaption = "Drag a column header here to group by that column";
            this.gridFLP.Images.Add((Image)resources.GetObject("gridFLP.Images"));
            this.gridFLP.Location = new Point(0, 25);
            this.gridFLP.MaintainRowCurrency = true;
            this.gridFLP.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
            this.gridFLP.Name = "gridFLP";
            this.gridFLP.PreviewInfo.Location = new Point(0, 0);
            this.gridFLP.PreviewInfo.Size = new Size(0, 0);
            this.gridFLP.PreviewInfo.ZoomFactor = 75D;
            this.gridFLP.PrintDataSet = null;
            this.gridFLP.PrintInfo.PageSettings = (PageSettings)resources.GetObject("gridFLP.PrintInfo.PageSettings");
            this.gridFLP.RecordSelectors = false;
            this.gridFLP.RowHeight = 15;
            this.gridFLP.Size = new Size(598, 353);
            this.gridFLP.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation;
            this.gridFLP.TabIndex = 1;
            this.gridFLP.Text = "Facility:Location:Parameter";
            this.gridFLP.UseCompatibleTextRendering = false;
            this.gridFLP.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.System;
            this.gridFLP.WrapCellPointer = true;
            this.gridFLP.SelectionChanged += new EventHandler<SelectionEventArgs>(this.gridFLP_SelectionChanged);
            this.gridFLP.ZendeLia_MouseDoubleClick += new MouseEventHandler(this.gridFLP_ZendeLia_MouseDoubleClick);
            this.gridFLP.PropBag = resources.GetString("gridFLP.PropBag");
            // 
            // zendeLiaBindingNavigator
            // 
            this.zendeLiaBindingNavigator.AddNewItem = this.bindingNavigatorAddNewItem;
            this.zendeLiaBindingNavigator.AttachGrid = this.gridFLP;
            this.zendeLiaBindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.zendeLiaBindingNavigator.CountItemFormat = "0 records";
            this.zendeLiaBindingNavigator.DeleteItem = this.bindingNavigatorDeleteItem;
            this.zendeLiaBindingNavigator.DelItem = null;
            this.zendeLiaBindingNavigator.EditItem = null;
            this.zendeLiaBindingNavigator.GridRefresh = null;
            this.zendeLiaBindingNavigator.GripStyle = ToolStripGripStyle.Hidden;
            this.zendeLiaBindingNavigator.Grouping = null;
            this.zendeLiaBindingNavigator.Items.AddRange(new ToolStripItem[] {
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
            this.zendeLiaBindingNavigator.Location = new Point(0, 0);
            this.zendeLiaBindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.zendeLiaBindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.zendeLiaBindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.zendeLiaBindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.zendeLiaBindingNavigator.Name = "zendeLiaBindingNavigator";
            this.zendeLiaBindingNavigator.NewItem = null;
            this.zendeLiaBindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            this.zendeLiaBindingNavigator.Print = null;
            this.zendeLiaBindingNavigator.Size = new Size(598, 25);
            this.zendeLiaBindingNavigator.Stretch = true;
            this.zendeLiaBindingNavigator.TabIndex = 0;
            this.zendeLiaBindingNavigator.Tools = null;
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.BackColor = Color.Transparent;
            this.bindingNavigatorAddNewItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = (Image)resources.GetObject("bindingNavigatorAddNewItem.Image");
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.Overflow = ToolStripItemOverflow.Never;
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new Size(23, 22);
            this.bindingNavigatorAddNewItem.Text = "Add new";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.BackColor = Color.Transparent;
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Overflow = ToolStripItemOverflow.Never;
            this.bindingNavigatorCountItem.Size = new Size(55, 22);
            this.bindingNavigatorCountItem.Text = "0 records";
            this.bindingNavigatorCountItem.ToolTipText = "Total number of items";
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.BackColor = Color.Transparent;
            this.bindingNavigatorDeleteItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = (Image)resources.GetObject("bindingNavigatorDeleteItem.Image");
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.Overflow = ToolStripItemOverflow.Never;
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new Size(23, 22);
            this.bindingNavigatorDeleteItem.Text = "Delete";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.BackColor = Color.Transparent;
            this.bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = (Image)resources.GetObject("bindingNavigatorMoveFirstItem.Image");
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.Overflow = ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.BackColor = Color.Transparent;
            this.bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = (Image)resources.GetObject("bindingNavigatorMovePreviousItem.Image");
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.Overflow = ToolStripItemOverflow.Never;
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.BackColor = Color.Transparent;
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Overflow = ToolStripItemOverflow.Never;
            this.bindingNavigatorPositionItem.Size = new Size(50, 23);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Current position";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.BackColor = Color.Transparent;
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.BackColor = Color.Transparent;
            this.bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = (Image)resources.GetObject("bindingNavigatorMoveNextItem.Image");
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.Overflow = ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.BackColor = Color.Transparent;
            this.bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = (Image)resources.GetObject("bindingNavigatorMoveLastItem.Image");
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.Overflow = ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.BackColor = Color.Transparent;
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new Size(6, 25);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // notePanel
            // 
            this.notePanel.Dock = DockStyle.Bottom;
            this.notePanel.ForeColor = Color.Black;            
            this.notePanel.Location = new Point(0, 449);
            this.notePanel.Name = "notePanel";
            this.notePanel.Size = new Size(598, 22);
            this.notePanel.TabIndex = 2;
            this.notePanel.TabStop = false;
            // 
            // frmQuickChart
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(598, 471);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.notePanel);
            this.Controls.Add(this.toolStrip_Main);
            this.KeyPreview = true;
            this.Name = "frmQuickChart";
            this.Text = "New Chart";
            this.FormClosing += new FormClosingEventHandler(this.frmQuickChart_FormClosing);
            this.Load += new EventHandler(this.frmQuickChart_Load);
            this.Shown += new EventHandler(this.frmQuickChart_Shown);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((ISupportInitialize)(this.gridFLP)).EndInit();
            ((ISupportInitialize)(this.zendeLiaBindingNavigator)).EndInit();
            this.zendeLiaBindingNavigator.ResumeLayout(false);
            this.zendeLiaBindingNavigator.PerformLayout();
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
