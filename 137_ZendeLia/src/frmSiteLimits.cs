/*
 * Provides a single editing form for site limit records, with a grid of limits on top and a detail
 * panel for the selected row below. Load fills three drop-downs from enum values through localized
 * resource strings. It then has a dataSiteLimit object built with the facility name set up the
 * grid, and binds the detail controls to the grid's selected-row binding source. Each grid
 * selection change decides whether the detail controls are enabled and refreshes the read-only
 * facility, site and parameter boxes. Shown and FormClosed restore and save layout and splitter
 * positions and raise the status bar events, logging any failure instead of throwing.
 */
namespace ZendeLia {
    using C1.Win.C1TrueDBGrid;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmSiteLimits : ZendeLiaForm {
        /// <summary>
        /// Passed to dataSiteLimit during Load, so it has to be set through FacName before the form
        /// loads. FormClosing may overwrite it with the facility picked in the grid, and FacName
        /// reads it back afterwards.
        /// </summary>
        private string _facName;

        /// <summary>
        /// Shared form reference that Instance creates lazily and OnClosed clears.
        /// </summary>
        private static frmSiteLimits _instance;

        private IContainer components;

        private ZendeLiaToolStrip zendeLiaToolStrip;

        private ZendeLiaGrid grid;

        private ZendeLiaBindingNavigator navSiteLimits;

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

        private SplitContainer splitContainer1;

        private MovablePanel movablePanel1;

        private SplitContainer splitContainer2;

        private MovableTableLayout tableLayoutFLP;

        private Label lblFacName;

        private Label lblSite;

        private Label lblParameter;

        private TextBox txtFacility;

        private TextBox txtSite;

        private TextBox txtParameter;

        private MovableTableLayout movableTableLayout1;

        private Label lblAgency;

        private Label lblCalcType;

        private Label lblLimitType;

        private TextBox txtLimit;

        private TextBox txtWarnPercent;

        private TextBox txtInclude;

        private Label lblInclude;

        private Label lblWarnPercent;

        private Label lblLimit;

        private ComboBox cmbAgency;

        private ComboBox cmbCalcType;

        private ComboBox cmbLimitType;

        private Label lblDescription;

        private TextBox txtDescription;

        public string FacName {
            get {
                return this._facName;
            }
            set {
                this._facName = value;
            }
        }

        /// <summary>
        /// AddToStatusBar is raised on Shown and RemoveFromStatusBar on FormClosed. Both helpers
        /// check for a subscriber first, so having no listener is fine.
        /// </summary>
        public event EventHandler ZendeLiaForm_AddToStatusBar;

        public event EventHandler ZendeLiaForm_RemoveFromStatusBar;

        /// <summary>
        /// Repeated calls while the form is open return the same window. After it closes, the next
        /// call builds a new form.
        /// </summary>
        public static frmSiteLimits Instance {
            get {
                if (frmSiteLimits._instance == null) {
                    frmSiteLimits._instance = new frmSiteLimits();
                }
                return frmSiteLimits._instance;
            }
        }

        /// <summary>
        /// Dropping the reference here stops Instance from handing back a closed form.
        /// </summary>
        protected override void OnClosed(EventArgs e) {
            frmSiteLimits._instance = null;
            base.OnClosed(e);
        }
        #region tsText
        /// <summary>
        /// Fixed first line of the status strip. SetInfoText puts the grid's record count on a
        /// second line below it.
        /// </summary>
        string _tsText1 = "Create new, or modify existing Site Limits by selecting single or multiple entries.";
        #endregion
        /// <summary>
        /// Private, so Instance is the only way to get the form.
        /// </summary>
        private frmSiteLimits() {
            this.InitializeComponent();
        }

        private void frmSiteLimits_Load(object sender, EventArgs e) {
            this.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetDevAVImage16("mapit"));
            this.help.SetHelpKeyword(this, "dataSiteLimit.htm");
            // The drop-downs are bound by SelectedIndex, so the stored numeric value is read as a
            // position in this list. The list comes from Enum.GetValues, which sorts by underlying
            // value. All three lists are filled before SetDataBindings runs.
            foreach (var _agency in Enum.GetValues(typeof(dataSiteLimit.SiteLimitAgency))) {
                this.cmbAgency.Items.Add(PrivateResources.GetString("enm_SiteLimitAgency_" + _agency.ToString()));
            }
            foreach (var _calcType in Enum.GetValues(typeof(dataSiteLimit.SiteLimitCalcType))) {
                this.cmbCalcType.Items.Add(PrivateResources.GetString("enm_SiteLimitCalcType_" + _calcType.ToString()));
            }
            foreach (var _limitType in Enum.GetValues(typeof(dataSiteLimit.SiteLimitType))) {
                this.cmbLimitType.Items.Add(PrivateResources.GetString("enm_SiteLimitType_" + _limitType.ToString()));
            }
            // The grid is set up before SetDataBindings attaches the detail controls to its
            // selected binding source.
            new dataSiteLimit(this._facName) { grid = grid }.InitGrid(true);
            this.SetDataBindings();
        }

        private void frmSiteLimits_Shown(object sender, EventArgs e) {
            // Layout restore and the status icon each have their own try, so a layout failure
            // still lets the icon be added.
            try {
                this.LoadLayout(this.Name);
                SplitContainerEx.LoadPosition(this.splitContainer1);
                SplitContainerEx.LoadPosition(this.splitContainer2);
            }
            catch {
                ErrorHandler.WriteError(string.Format("Failed to load position of {0} controls ({1})", this.Name, ZendeLiaLicense.UserName));
            }
            try {
                this.AddFormStatusBarIcon();
            }
            catch {
                ErrorHandler.WriteError(string.Format("Failed to set icon to status bar for {0} ({1}).", this.Name, ZendeLiaLicense.UserName));
            }
        }

        private void frmSiteLimits_FormClosing(object sender, FormClosingEventArgs e) {
            // The facility chosen in the grid is kept only when a data class exists and allows
            // changing the facility. Otherwise _facName keeps the value it was given.
            if (grid.DataClass != null && grid.DataClass.AllowFacChange == true) {
                _facName = grid.DataClass.FacName;
            }
        }

        private void frmSiteLimits_FormClosed(object sender, FormClosedEventArgs e) {
            // Saves the form layout, both splitter positions and the grid layout, to be read back
            // by the Shown handler next time.
            try {
                this.SaveLayout(this.Name);
                SplitContainerEx.SavePosition(this.splitContainer1);
                SplitContainerEx.SavePosition(this.splitContainer2);
                this.grid.SaveLayout();
            }
            catch (Exception) {
                ErrorHandler.WriteError(string.Format("Failed to save position of {0} controls ({1})", this.Name, ZendeLiaLicense.UserName));
            }
            try {
                this.RemoveFormStatusBarIcon();
            }
            catch (Exception) {
                ErrorHandler.WriteError(string.Format("Failed to remove icon from status bar for {0} ({1})", this.Name, ZendeLiaLicense.UserName));
            }
        }

        private void SetDataBindings() {
            // The description and the three drop-downs write to the row as soon as they change.
            // The numeric text boxes write only on validation, and their values pass through
            // bindParse first.
            this.txtDescription.DataBindings.Add("Text", this.grid.ZendeLia_SelectedBindingSource, "Description", false, DataSourceUpdateMode.OnPropertyChanged);
            this.cmbAgency.DataBindings.Add("SelectedIndex", this.grid.ZendeLia_SelectedBindingSource, "Agency", false, DataSourceUpdateMode.OnPropertyChanged);
            this.cmbCalcType.DataBindings.Add("SelectedIndex", this.grid.ZendeLia_SelectedBindingSource, "CalcType", false, DataSourceUpdateMode.OnPropertyChanged);
            this.cmbLimitType.DataBindings.Add("SelectedIndex", this.grid.ZendeLia_SelectedBindingSource, "LimitType", false, DataSourceUpdateMode.OnPropertyChanged);
            this.txtLimit.DataBindings.Add("Text", this.grid.ZendeLia_SelectedBindingSource, "Limit", false, DataSourceUpdateMode.OnValidation).Parse += new ConvertEventHandler(this.bindParse);
            this.txtWarnPercent.DataBindings.Add("Text", this.grid.ZendeLia_SelectedBindingSource, "WarnPercent", false, DataSourceUpdateMode.OnValidation).Parse += new ConvertEventHandler(this.bindParse);
            this.txtInclude.DataBindings.Add("Text", this.grid.ZendeLia_SelectedBindingSource, "Include", false, DataSourceUpdateMode.OnValidation).Parse += new ConvertEventHandler(this.bindParse);
        }

        /// <summary>
        /// Turns blank input into DBNull so the column is cleared instead of receiving an empty
        /// string. For example, "   " trims to "" and is stored as DBNull. A non-string value also
        /// becomes DBNull, because the as-cast yields null.
        /// </summary>
        private void bindParse(object sender, ConvertEventArgs e) {
            if (e.Value == null || string.IsNullOrEmpty(e.Value as string) || string.IsNullOrEmpty((e.Value as string).Trim())) {
                e.Value = DBNull.Value;
            }
        }

        private void grid_SelectionChanged(object sender, SelectionEventArgs e) {
            // The three boxes are cleared first, so with zero rows or several rows selected they
            // stay empty.
            this.txtFacility.Text = null;
            this.txtSite.Text = null;
            this.txtParameter.Text = null;
            // Editing is disabled when no row is selected, when more than one is selected, or when
            // the single selected row has an empty ParName. For example, two selected rows leave
            // the details disabled and blank.
            if (this.grid.ZendeLia_SelectedRows.Count == 0 || this.grid.ZendeLia_SelectedRows.Count > 1 || this.grid.ZendeLia_SelectedRows.Count == 1 && string.IsNullOrEmpty(((DataRowView)this.grid.ZendeLia_SelectedRows[0])["ParName"] as string)) {
                this.SetDetailControlsEnabled(false);
            }
            else if (this.grid.ZendeLia_SelectedRows.Count == 1) {
                // The Security column is cast straight to int. A value of 3 or more enables
                // editing, while lower values still show the row's names but with the controls
                // disabled.
                if ((int)((DataRowView)this.grid.ZendeLia_SelectedRows[0])["Security"] >= 3) {
                    this.SetDetailControlsEnabled(true);
                }
                else {
                    this.SetDetailControlsEnabled(false);
                }
                this.txtFacility.Text = ((DataRowView)this.grid.ZendeLia_SelectedRows[0])["FacName"] as string;
                this.txtSite.Text = ((DataRowView)this.grid.ZendeLia_SelectedRows[0])["LocName"] as string;
                this.txtParameter.Text = ((DataRowView)this.grid.ZendeLia_SelectedRows[0])["ParName"] as string;
            }
            // The record count can change with the selection, so the status text is rebuilt on
            // every change.
            this.SetInfoText();
        }
        private void AddFormStatusBarIcon() {
            if (ZendeLiaForm_AddToStatusBar != null) {
                ZendeLiaForm_AddToStatusBar(this, new EventArgs());
            }
        }

        private void RemoveFormStatusBarIcon() {
            if (ZendeLiaForm_RemoveFromStatusBar != null) {
                ZendeLiaForm_RemoveFromStatusBar(this, new EventArgs());
            }
        }

        /// <summary>
        /// Switches the labels and inputs for the facility, site, parameter, agency, calculation
        /// type, limit type, limit, warning percent and include fields together. Description is not
        /// in the list.
        /// </summary>
        private void SetDetailControlsEnabled(bool Enable) {
            this.lblFacName.Enabled = Enable;
            this.txtFacility.Enabled = Enable;
            this.lblSite.Enabled = Enable;
            this.txtSite.Enabled = Enable;
            this.lblParameter.Enabled = Enable;
            this.txtParameter.Enabled = Enable;
            this.lblAgency.Enabled = Enable;
            this.cmbAgency.Enabled = Enable;
            this.lblCalcType.Enabled = Enable;
            this.cmbCalcType.Enabled = Enable;
            this.lblLimitType.Enabled = Enable;
            this.cmbLimitType.Enabled = Enable;
            this.lblLimit.Enabled = Enable;
            this.txtLimit.Enabled = Enable;
            this.lblWarnPercent.Enabled = Enable;
            this.txtWarnPercent.Enabled = Enable;
            this.lblInclude.Enabled = Enable;
            this.txtInclude.Enabled = Enable;
        }

        private void SetInfoText() {
            // Produces two lines: the fixed prompt, then the grid's count text.
            zendeLiaToolStrip.ZendeLia_StatusText = _tsText1 + "\r\n" +grid.ZendeLia_CountItem;
        }

        private void frmSiteLimits_HelpRequested(object sender, HelpEventArgs hlpevent) {
            // F1 opens the same help topic that Load registers with the help provider.
            Help.ShowHelp(this, help.HelpNamespace, HelpNavigator.Topic, "dataSiteLimit.htm");
        }

        protected override void Dispose(bool disposing) {
            // Frees the designer components container before the base form cleans up.
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The top panel holds the status strip, the navigator and the grid. The lower split has a
        /// fixed 78-pixel area for the read-only identity boxes above the editable limit fields.
        /// This method also wires the grid's SelectionChanged event and every form lifecycle
        /// handler.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSiteLimits));
            this.splitContainer1 = new SplitContainer();
            this.movablePanel1 = new MovablePanel();
            this.grid = new ZendeLiaGrid();
            this.navSiteLimits = new ZendeLiaBindingNavigator();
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
            this.zendeLiaToolStrip = new ZendeLiaToolStrip();
            this.splitContainer2 = new SplitContainer();
            this.tableLayoutFLP = new MovableTableLayout();
            this.lblFacName = new Label();
            this.lblSite = new Label();
            this.lblParameter = new Label();
            this.txtFacility = new TextBox();
            this.txtSite = new TextBox();
            this.txtParameter = new TextBox();
            this.movableTableLayout1 = new MovableTableLayout();
            this.lblInclude = new Label();
            this.lblWarnPercent = new Label();
            this.lblLimit = new Label();
            this.lblAgency = new Label();
            this.lblCalcType = new Label();
            this.lblLimitType = new Label();
            this.txtLimit = new TextBox();
            this.txtWarnPercent = new TextBox();
            this.txtInclude = new TextBox();
            this.cmbAgency = new ComboBox();
            this.cmbCalcType = new ComboBox();
            this.cmbLimitType = new ComboBox();
            this.lblDescription = new Label();
            this.txtDescription = new TextBox();
            ((ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.movablePanel1.SuspendLayout();
            ((ISupportInitialize)this.grid).BeginInit();
            ((ISupportInitialize)this.navSiteLimits).BeginInit();
            this.navSiteLimits.SuspendLayout();
            ((ISupportInitialize)this.splitContainer2).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tableLayoutFLP.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = BorderStyle.Fixed3D;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel2;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.movablePanel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2MinSize = 240;
            this.splitContainer1.ShowSplitterGrips = false;
            this.splitContainer1.Size = new Size(504, 511);
            this.splitContainer1.SplitterDistance = 230;
            this.splitContainer1.TabIndex = 1;
            // 
            // movablePanel1
            // 
            this.movablePanel1.Active = true;
            this.movablePanel1.Controls.Add(this.grid);
            this.movablePanel1.Controls.Add(this.navSiteLimits);
            this.movablePanel1.Controls.Add(this.zendeLiaToolStrip);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = DockStyle.Fill;
            this.movablePanel1.Location = new Point(0, 0);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new Size(500, 226);
            this.movablePanel1.TabIndex = 0;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // grid
            // 
            this.grid.ZendeLia_ID = null;
            this.grid.AllowColSelect = false;
            this.grid.AllowFilter = false;
            this.grid.AllowRowSelect = false;
            this.grid.AllowRowSizing = RowSizingEnum.None;
            this.grid.AllowSort = false;
            this.grid.Dock = DockStyle.Fill;
            this.grid.FilterBar = true;
            this.grid.GroupByCaption = "Drag a column header here to group by that column";
            this.grid.Images.Add(((Image)(resources.GetObject("grid.Images"))));
            this.grid.Location = new Point(0, 55);
            this.grid.MaintainRowCurrency = true;
            this.grid.MultiSelect = MultiSelectEnum.None;
            this.grid.Name = "grid";
            this.grid.PreviewInfo.Location = new Point(0, 0);
            this.grid.PreviewInfo.Size = new Size(0, 0);
            this.grid.PreviewInfo.ZoomFactor = 75D;
            this.grid.PrintDataSet = null;
            this.grid.PrintInfo.PageSettings = (System.Drawing.Printing.PageSettings)(resources.GetObject("grid.PrintInfo.PageSettings"));
            this.grid.RecordSelectors = false;
            this.grid.Size = new Size(500, 171);
            this.grid.TabAction = TabActionEnum.GridNavigation;
            this.grid.TabIndex = 1;
            this.grid.Text = "|.dataSiteLimit_Text";
            this.grid.UseCompatibleTextRendering = false;
            this.grid.VisualStyle = VisualStyle.System;
            this.grid.WrapCellPointer = true;
            this.grid.SelectionChanged += new EventHandler<SelectionEventArgs>(this.grid_SelectionChanged);
            this.grid.PropBag = resources.GetString("grid.PropBag");
            // 
            // navSiteLimits
            // 
            this.navSiteLimits.AddNewItem = this.bindingNavigatorAddNewItem;
            this.navSiteLimits.AttachGrid = this.grid;
            this.navSiteLimits.CountItem = this.bindingNavigatorCountItem;
            this.navSiteLimits.CountItemFormat = "0 records";
            this.navSiteLimits.DeleteItem = this.bindingNavigatorDeleteItem;
            this.navSiteLimits.DelItem = null;
            this.navSiteLimits.EditItem = null;
            this.navSiteLimits.GridRefresh = null;
            this.navSiteLimits.GripStyle = ToolStripGripStyle.Hidden;
            this.navSiteLimits.Grouping = null;
            this.navSiteLimits.Items.AddRange(new ToolStripItem[] {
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
            this.navSiteLimits.Location = new Point(0, 30);
            this.navSiteLimits.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.navSiteLimits.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.navSiteLimits.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.navSiteLimits.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.navSiteLimits.Name = "navSiteLimits";
            this.navSiteLimits.NewItem = null;
            this.navSiteLimits.PositionItem = this.bindingNavigatorPositionItem;
            this.navSiteLimits.Print = null;
            this.navSiteLimits.Size = new Size(500, 25);
            this.navSiteLimits.Stretch = true;
            this.navSiteLimits.TabIndex = 0;
            this.navSiteLimits.Text = "|.dataSiteLimit_Text";
            this.navSiteLimits.Tools = null;
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.BackColor = Color.Transparent;
            this.bindingNavigatorAddNewItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = ((Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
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
            this.bindingNavigatorDeleteItem.Image = ((Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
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
            this.bindingNavigatorMoveFirstItem.Image = ((Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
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
            this.bindingNavigatorMovePreviousItem.Image = ((Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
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
            this.bindingNavigatorMoveNextItem.Image = ((Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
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
            this.bindingNavigatorMoveLastItem.Image = ((Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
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
            // zendeLiaToolStrip
            // 
            this.zendeLiaToolStrip.ZendeLia_IsStatus = true;
            this.zendeLiaToolStrip.ZendeLia_StatusText = "Create new, or modify existing  Site Limits by selecting single or multiple entries.";
            this.zendeLiaToolStrip.BackColor = SystemColors.Info;
            this.zendeLiaToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.zendeLiaToolStrip.LayoutStyle = ToolStripLayoutStyle.Table;
            this.zendeLiaToolStrip.Location = new Point(0, 0);
            this.zendeLiaToolStrip.Name = "zendeLiaToolStrip";
            this.zendeLiaToolStrip.Padding = new Padding(7);
            this.zendeLiaToolStrip.Size = new Size(500, 30);
            this.zendeLiaToolStrip.Stretch = true;
            this.zendeLiaToolStrip.TabIndex = 2;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.FixedPanel = FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tableLayoutFLP);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.movableTableLayout1);
            this.splitContainer2.ShowSplitterGrips = false;
            this.splitContainer2.Size = new Size(500, 273);
            this.splitContainer2.SplitterDistance = 78;
            this.splitContainer2.TabIndex = 1;
            // 
            // tableLayoutFLP
            // 
            this.tableLayoutFLP.ColumnCount = 3;
            this.tableLayoutFLP.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutFLP.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutFLP.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutFLP.Controls.Add(this.lblFacName, 0, 0);
            this.tableLayoutFLP.Controls.Add(this.lblSite, 0, 1);
            this.tableLayoutFLP.Controls.Add(this.lblParameter, 0, 2);
            this.tableLayoutFLP.Controls.Add(this.txtFacility, 1, 0);
            this.tableLayoutFLP.Controls.Add(this.txtSite, 1, 1);
            this.tableLayoutFLP.Controls.Add(this.txtParameter, 1, 2);
            this.tableLayoutFLP.Dock = DockStyle.Fill;
            this.tableLayoutFLP.Location = new Point(0, 0);
            this.tableLayoutFLP.Name = "tableLayoutFLP";
            this.tableLayoutFLP.RowCount = 4;
            this.tableLayoutFLP.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutFLP.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutFLP.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutFLP.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutFLP.Size = new Size(500, 78);
            this.tableLayoutFLP.TabIndex = 0;
            // 
            // lblFacName
            // 
            this.lblFacName.AutoSize = true;
            this.lblFacName.Dock = DockStyle.Fill;
            this.lblFacName.Location = new Point(3, 0);
            this.lblFacName.Name = "lblFacName";
            this.lblFacName.Size = new Size(83, 25);
            this.lblFacName.TabIndex = 0;
            this.lblFacName.Text = "Facility:";
            this.lblFacName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSite
            // 
            this.lblSite.AutoSize = true;
            this.lblSite.Dock = DockStyle.Fill;
            this.lblSite.Location = new Point(3, 25);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new Size(83, 25);
            this.lblSite.TabIndex = 2;
            this.lblSite.Text = "Application Site:";
            this.lblSite.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblParameter
            // 
            this.lblParameter.AutoSize = true;
            this.lblParameter.Dock = DockStyle.Fill;
            this.lblParameter.Location = new Point(3, 50);
            this.lblParameter.Name = "lblParameter";
            this.lblParameter.Size = new Size(83, 25);
            this.lblParameter.TabIndex = 4;
            this.lblParameter.Text = "Parameter:";
            this.lblParameter.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtFacility
            // 
            this.txtFacility.Dock = DockStyle.Fill;
            this.txtFacility.Location = new Point(92, 3);
            this.txtFacility.Name = "txtFacility";
            this.txtFacility.ReadOnly = true;
            this.txtFacility.Size = new Size(350, 20);
            this.txtFacility.TabIndex = 1;
            // 
            // txtSite
            // 
            this.txtSite.Dock = DockStyle.Fill;
            this.txtSite.Location = new Point(92, 28);
            this.txtSite.Name = "txtSite";
            this.txtSite.ReadOnly = true;
            this.txtSite.Size = new Size(350, 20);
            this.txtSite.TabIndex = 3;
            // 
            // txtParameter
            // 
            this.txtParameter.Dock = DockStyle.Fill;
            this.txtParameter.Location = new Point(92, 53);
            this.txtParameter.Name = "txtParameter";
            this.txtParameter.ReadOnly = true;
            this.txtParameter.Size = new Size(350, 20);
            this.txtParameter.TabIndex = 5;
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.ColumnCount = 3;
            this.movableTableLayout1.ColumnStyles.Add(new ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.movableTableLayout1.Controls.Add(this.lblInclude, 0, 6);
            this.movableTableLayout1.Controls.Add(this.lblWarnPercent, 0, 5);
            this.movableTableLayout1.Controls.Add(this.lblLimit, 0, 4);
            this.movableTableLayout1.Controls.Add(this.lblAgency, 0, 1);
            this.movableTableLayout1.Controls.Add(this.lblCalcType, 0, 2);
            this.movableTableLayout1.Controls.Add(this.lblLimitType, 0, 3);
            this.movableTableLayout1.Controls.Add(this.txtLimit, 1, 4);
            this.movableTableLayout1.Controls.Add(this.txtWarnPercent, 1, 5);
            this.movableTableLayout1.Controls.Add(this.txtInclude, 1, 6);
            this.movableTableLayout1.Controls.Add(this.cmbAgency, 1, 1);
            this.movableTableLayout1.Controls.Add(this.cmbCalcType, 1, 2);
            this.movableTableLayout1.Controls.Add(this.cmbLimitType, 1, 3);
            this.movableTableLayout1.Controls.Add(this.lblDescription, 0, 0);
            this.movableTableLayout1.Controls.Add(this.txtDescription, 1, 0);
            this.movableTableLayout1.Dock = DockStyle.Fill;
            this.movableTableLayout1.Location = new Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 8;
            this.movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.movableTableLayout1.Size = new Size(500, 191);
            this.movableTableLayout1.TabIndex = 1;
            // 
            // lblInclude
            // 
            this.lblInclude.AutoSize = true;
            this.lblInclude.Dock = DockStyle.Fill;
            this.lblInclude.Location = new Point(3, 150);
            this.lblInclude.Name = "lblInclude";
            this.lblInclude.Padding = new Padding(20, 0, 20, 0);
            this.lblInclude.Size = new Size(176, 25);
            this.lblInclude.TabIndex = 12;
            this.lblInclude.Text = "Include";
            this.lblInclude.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblWarnPercent
            // 
            this.lblWarnPercent.AutoSize = true;
            this.lblWarnPercent.Dock = DockStyle.Fill;
            this.lblWarnPercent.Location = new Point(3, 125);
            this.lblWarnPercent.Name = "lblWarnPercent";
            this.lblWarnPercent.Padding = new Padding(20, 0, 20, 0);
            this.lblWarnPercent.Size = new Size(176, 25);
            this.lblWarnPercent.TabIndex = 10;
            this.lblWarnPercent.Text = "|.grd_Default_WarnPercent";
            this.lblWarnPercent.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblLimit
            // 
            this.lblLimit.AutoSize = true;
            this.lblLimit.Dock = DockStyle.Fill;
            this.lblLimit.Location = new Point(3, 100);
            this.lblLimit.Name = "lblLimit";
            this.lblLimit.Padding = new Padding(20, 0, 20, 0);
            this.lblLimit.Size = new Size(176, 25);
            this.lblLimit.TabIndex = 8;
            this.lblLimit.Text = "Limit";
            this.lblLimit.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblAgency
            // 
            this.lblAgency.AutoSize = true;
            this.lblAgency.Dock = DockStyle.Fill;
            this.lblAgency.Location = new Point(3, 25);
            this.lblAgency.Name = "lblAgency";
            this.lblAgency.Padding = new Padding(20, 0, 20, 0);
            this.lblAgency.Size = new Size(176, 25);
            this.lblAgency.TabIndex = 2;
            this.lblAgency.Text = "|.grd_Default_Agency";
            this.lblAgency.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCalcType
            // 
            this.lblCalcType.AutoSize = true;
            this.lblCalcType.Dock = DockStyle.Fill;
            this.lblCalcType.Location = new Point(3, 50);
            this.lblCalcType.Name = "lblCalcType";
            this.lblCalcType.Padding = new Padding(20, 0, 20, 0);
            this.lblCalcType.Size = new Size(176, 25);
            this.lblCalcType.TabIndex = 4;
            this.lblCalcType.Text = "|.grd_Default_CalcType";
            this.lblCalcType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblLimitType
            // 
            this.lblLimitType.AutoSize = true;
            this.lblLimitType.Dock = DockStyle.Fill;
            this.lblLimitType.Location = new Point(3, 75);
            this.lblLimitType.Name = "lblLimitType";
            this.lblLimitType.Padding = new Padding(20, 0, 20, 0);
            this.lblLimitType.Size = new Size(176, 25);
            this.lblLimitType.TabIndex = 6;
            this.lblLimitType.Text = "Limit Type";
            this.lblLimitType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtLimit
            // 
            this.txtLimit.Dock = DockStyle.Fill;
            this.txtLimit.Location = new Point(185, 103);
            this.txtLimit.Name = "txtLimit";
            this.txtLimit.Size = new Size(228, 20);
            this.txtLimit.TabIndex = 9;
            // 
            // txtWarnPercent
            // 
            this.txtWarnPercent.Dock = DockStyle.Fill;
            this.txtWarnPercent.Location = new Point(185, 128);
            this.txtWarnPercent.Name = "txtWarnPercent";
            this.txtWarnPercent.Size = new Size(228, 20);
            this.txtWarnPercent.TabIndex = 11;
            // 
            // txtInclude
            // 
            this.txtInclude.Dock = DockStyle.Fill;
            this.txtInclude.Location = new Point(185, 153);
            this.txtInclude.Name = "txtInclude";
            this.txtInclude.Size = new Size(228, 20);
            this.txtInclude.TabIndex = 13;
            // 
            // cmbAgency
            // 
            this.cmbAgency.Dock = DockStyle.Fill;
            this.cmbAgency.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAgency.FormattingEnabled = true;
            this.cmbAgency.Location = new Point(185, 28);
            this.cmbAgency.Name = "cmbAgency";
            this.cmbAgency.Size = new Size(228, 21);
            this.cmbAgency.TabIndex = 3;
            // 
            // cmbCalcType
            // 
            this.cmbCalcType.Dock = DockStyle.Fill;
            this.cmbCalcType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCalcType.FormattingEnabled = true;
            this.cmbCalcType.Location = new Point(185, 53);
            this.cmbCalcType.Name = "cmbCalcType";
            this.cmbCalcType.Size = new Size(228, 21);
            this.cmbCalcType.TabIndex = 5;
            // 
            // cmbLimitType
            // 
            this.cmbLimitType.Dock = DockStyle.Fill;
            this.cmbLimitType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLimitType.FormattingEnabled = true;
            this.cmbLimitType.Location = new Point(185, 78);
            this.cmbLimitType.Name = "cmbLimitType";
            this.cmbLimitType.Size = new Size(228, 21);
            this.cmbLimitType.TabIndex = 7;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Dock = DockStyle.Fill;
            this.lblDescription.Location = new Point(3, 0);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Padding = new Padding(20, 0, 20, 0);
            this.lblDescription.Size = new Size(176, 25);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtDescription
            // 
            this.txtDescription.Dock = DockStyle.Fill;
            this.txtDescription.Location = new Point(185, 3);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(228, 20);
            this.txtDescription.TabIndex = 1;
            // 
            // frmSiteLimits
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(504, 511);
            this.Controls.Add(this.splitContainer1);
            this.KeyPreview = true;
            this.Name = "frmSiteLimits";
            this.Text = "|.dataSiteLimit_Text";
            this.FormClosing += new FormClosingEventHandler(this.frmSiteLimits_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.frmSiteLimits_FormClosed);
            this.Load += new EventHandler(this.frmSiteLimits_Load);
            this.Shown += new EventHandler(this.frmSiteLimits_Shown);
            this.HelpRequested += new HelpEventHandler(this.frmSiteLimits_HelpRequested);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.movablePanel1.ResumeLayout(false);
            this.movablePanel1.PerformLayout();
            ((ISupportInitialize)this.grid).EndInit();
            ((ISupportInitialize)this.navSiteLimits).EndInit();
            this.navSiteLimits.ResumeLayout(false);
            this.navSiteLimits.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer2).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tableLayoutFLP.ResumeLayout(false);
            this.tableLayoutFLP.PerformLayout();
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
