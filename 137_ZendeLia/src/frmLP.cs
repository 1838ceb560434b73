/*
 * Provides an editing form for location–parameter rows. A `dataLP` object fills the top grid.
 * Selecting rows updates a read-only header and the bound detail fields below it. A tree switches
 * between a general page and an HTML usage report. The form is reached through the lazily created
 * `Instance`. Callers set `FacName` and `LocationType` before it loads, because `Load` reads them
 * to choose captions and help topics and to build the data class. `Load` creates controls and
 * bindings, `Shown` restores the saved layout and widens labels, and `FormClosed` saves the
 * layout. Two events let a host status bar add and remove the form's icon.
 */
namespace ZendeLia
{
    using ZendeLia.SharedResources.Properties;
    using C1.Win.C1TrueDBGrid;
    using DevExpress.XtraSplashScreen;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using TheArtOfDev.HtmlRenderer.WinForms;

    /// <summary>
    /// A single-instance form. Its header and bound detail controls always reflect the grid's
    /// current selection, and editing is switched on only for one named row with enough security.
    /// </summary>
    public class frmLP : ZendeLiaForm
    {
        /// <summary>
        /// Raised once from `Shown` through `AddFormStatusBarIcon`, and only when a handler is
        /// attached.
        /// </summary>
        public event EventHandler ZendeLiaForm_AddToStatusBar;
        /// <summary>
        /// Raised from `FormClosed` through `RemoveFormStatusBarIcon`, after the layout has been
        /// saved.
        /// </summary>
        public event EventHandler ZendeLiaForm_RemoveFromStatusBar;

        /// <summary>
        /// The facility passed to the data class and the formula picker. On closing it is replaced
        /// by the grid's facility when the data class allows the facility to change.
        /// </summary>
        private string _facName;
        /// <summary>
        /// Created in `Load` rather than in `InitializeComponent`, and docked into the usage tab
        /// page.
        /// </summary>
        private TheArtOfDev.HtmlRenderer.WinForms.HtmlPanel htmlPanel;
        /// <summary>
        /// Backing field for `Instance`. `OnClosed` resets it to null so the next access builds a
        /// fresh form.
        /// </summary>
        private static frmLP _instance;
        /// <summary>
        /// Fixed status prefix. `SetInfoText` appends the grid's record count on a new line after
        /// it.
        /// </summary>
        private string _tsText1 = "Create new, or modify existing, Location:Parameters by selecting single or multiple entries.";
        private IContainer components;
        /// <summary>
        /// Defaults to `Location`. It must be set before `Load`, which uses it for the caption and
        /// help keywords and passes it to `dataLP`.
        /// </summary>
        private dataLocation.LocType _locType = dataLocation.LocType.Location;
        private SplitContainer splitContainer1;
        private MovablePanel movablePanel1;
        private ZendeLiaGrid gridLP;
        private ZendeLiaBindingNavigator navLP;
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
        private SplitContainer splitContainer2;
        private ZendeLiaTreeView tree_Detail;
        private ZendeLiaTabControl tabControl;
        private TabPage tabPage_General;
        private TabPage tabPage_LPUsage;
        private MovableFlowLayout movableFlowLayout_General;
        private MovableTableLayout movableTableLayout1;
        private SplitContainer splitContainer3;
        private MovableTableLayout tableLayoutFLP;
        private Label lblFacName;
        private Label lblLocation;
        private Label lblParameter;
        private TextBox txtFacility;
        private TextBox txtLocation;
        private TextBox txtParameter;
        private MovablePanel movablePanel_Units;
        private MovableTableLayout tableLayout_Units;
        private Label lblUnits;
        private ComboBox cmbUnits;
        private MovablePanel movablePanel_ParDecimal;
        private MovableTableLayout tableLayout_ParDecimal;
        private Label lblParDecimal;
        private TextBox txtParDecimal;
        private MovablePanel movablePanel_EntryType;
        private MovableTableLayout tableLayout_EntryType;
        private Label lblEntryType;
        private ComboBox cmbEntryType;
        private MovablePanel movablePanel_PreIndustry;
        private MovableTableLayout tableLayout_PreIndustry;
        private Label lblPreIndustry;
        private TextBox txtPreIndustry;
        private MovablePanel movablePanel_LocType;
        private MovableTableLayout tableLayout_LocType;
        private Label lblLocType;
        private TextBox txtLocType;
        private MovablePanel movablePanel_FormulaName;
        private MovableTableLayout tableLayout_FormulaName;
        private Label lblFormulaName;
        private ZendeLiaTextBox atbFormulaName;
        private MovablePanel movablePanel_LowerLimit;
        private MovableTableLayout tableLayout_LowerLimit;
        private Label lblLowerLimit;
        private TextBox txtLowerLimit;
        private MovablePanel movablePanel_UpperLimit;
        private MovableTableLayout tableLayout_UpperLimit;
        private Label lblUpperLimit;
        private TextBox txtUpperLimit;
        private MovablePanel movablePanel_Protected;
        private MovableTableLayout tableLayout_Protected;
        private Label lblProtected;
        private CheckBox chkbxProtected;
        private MovablePanel movablePanel_DP;
        private MovableTableLayout tableLayout_DP;
        private Label lblDP;
        private CheckBox chkbxDP;
        private MovablePanel movablePanel_DDE;
        private MovableTableLayout tableLayout_DDE;
        private Label lblDDE;
        private CheckBox chkbxDDE;
        private ZendeLiaToolStrip zendeLiaToolStrip;

        public string FacName { get { return _facName; } set { _facName = value; } }

        /// <summary>
        /// Read only in `Load`, so changing it after the form has loaded does not change the grid
        /// or the captions.
        /// </summary>
        public dataLocation.LocType LocationType { get { return _locType; } set { _locType = value; } }

        /// <summary>
        /// Creates the form on first access and returns that same object until it closes.
        /// </summary>
        public static frmLP Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new frmLP();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Clearing the static reference here means a closed and disposed form is never handed out
        /// again by `Instance`.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            _instance = null;
            base.OnClosed(e);
        }

        /// <summary>
        /// The constructor is private, so forms come only from `Instance`. `HideTabs` hides the tab
        /// headers, which leaves the tree as the only way to switch pages.
        /// </summary>
        private frmLP()
        {
            this.InitializeComponent();
            this.tabControl.HideTabs = true;
        }

        /// <summary>
        /// Builds the runtime-only parts of the form before it appears. The data class, the grid
        /// setup and the combo lists must exist before `SetDataBindings` attaches to the grid's
        /// selected binding source.
        /// </summary>
        private void frmLP_Load(object sender, EventArgs e)
        {
            this.Icon = ZendeLiaImaging.IconFromImage(ZendeLia.SharedResources.Properties.Resources.LocationParameter_16x);

            // The HTML panel shows the text that `UpdateLPUsage` builds. `KeyUp` is hooked so F1
            // pressed inside the panel opens the usage help topic.
            this.htmlPanel = new HtmlPanel();
            this.htmlPanel.AvoidImagesLateLoading = true;
            this.htmlPanel.TextRenderingHint = TextRenderingHint.AntiAlias;
            this.htmlPanel.Text = string.Empty;
            this.htmlPanel.Dock = DockStyle.Fill;
            this.htmlPanel.KeyUp += new KeyEventHandler(this.htmlPanel_KeyUp);

            this.tabPage_LPUsage.Controls.Add(this.htmlPanel);

            // Each location type gets its own caption and help keywords. The form and the general
            // page share one topic, and the HTML panel and usage page share another. Any type not
            // listed falls back to the plain location-parameter topics.
            switch (_locType)
            {
                case dataLocation.LocType.BioSite:
                    this.Text = PrivateResources.GetResourceString("|.dataLPSite_Text");
                    help.SetHelpKeyword(this, "dataLP_BioSite.htm");
                    help.SetHelpKeyword(this.tabPage_General, "dataLP_BioSite.htm");
                    help.SetHelpKeyword(this.htmlPanel, "Usage_LocationParameter_BioSite.htm");
                    help.SetHelpKeyword(this.tabPage_LPUsage, "Usage_LocationParameter_BioSite.htm");
                    break;
                case dataLocation.LocType.BioSolid:
                    this.Text = PrivateResources.GetResourceString("|.dataLPBio_Text");
                    help.SetHelpKeyword(this, "dataLP_BioSolid.htm");
                    help.SetHelpKeyword(this.tabPage_General, "dataLP_BioSolid.htm");
                    help.SetHelpKeyword(this.htmlPanel, "Usage_LocationParameter_BioSolid.htm");
                    help.SetHelpKeyword(this.tabPage_LPUsage, "Usage_LocationParameter_BioSolid.htm");
                    break;
                case dataLocation.LocType.PreSampPoint:
                    this.Text = PrivateResources.GetResourceString("|.dataLPSamp_Text");
                    help.SetHelpKeyword(this, "dataLP_PreSampPoint.htm");
                    help.SetHelpKeyword(this.tabPage_General, "dataLP_PreSampPoint.htm");
                    help.SetHelpKeyword(this.htmlPanel, "Usage_LocationParameter_PreSampPoint.htm");
                    help.SetHelpKeyword(this.tabPage_LPUsage, "Usage_LocationParameter_PreSampPoint.htm");
                    break;
                default:
                    this.Text = PrivateResources.GetResourceString("|.dataLP_Text");
                    help.SetHelpKeyword(this, "dataLP.htm");
                    help.SetHelpKeyword(this.tabPage_General, "dataLP.htm");
                    help.SetHelpKeyword(this.htmlPanel, "Usage_LocationParameter.htm");
                    help.SetHelpKeyword(this.tabPage_LPUsage, "Usage_LocationParameter.htm");
                    break;
            }

            // The data class takes the grid before `InitGrid` runs, so initialisation fills
            // `gridLP` itself.
            dataLP data_class = new dataLP(this._facName, this._locType) { grid = gridLP };

            data_class.InitGrid(true);

            // The unit list is one resource string with one unit per line.
            string allUnits = ZendeLia.SharedResources.Properties.Resources.dataPar_Units;

            // Splitting on both `"\n"` and `"\r"` with `RemoveEmptyEntries` handles either line
            // ending. For example, `"a\r\nb"` gives `"a"` and `"b"` with no empty item between
            // them.
            this.cmbUnits.Items.AddRange(allUnits.Split(new string[] { "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries));

            // Item order matters because `SelectedIndex` is bound to `EntryType`. Index 0 is the
            // daily entry and index 1 onward follow the `HourlyType` values in enum order. A
            // stored `EntryType` of 2 therefore selects the second `HourlyType` item.
            this.cmbEntryType.Items.Add(PrivateResources.GetString("enm_HourlyType2_Daily"));

            foreach (dataLP.HourlyType ht in Enum.GetValues(typeof(dataLP.HourlyType)))
            {
                this.cmbEntryType.Items.Add(PrivateResources.GetString("enm_HourlyType2_" + ht.ToString()));
            }

            // Bindings are attached last, once the grid is initialised and the entry-type items
            // exist.
            this.SetDataBindings();
        }

        /// <summary>
        /// Restores the saved layout after the form is visible, then widens the label column so
        /// every field label fits.
        /// </summary>
        private void frmLP_Shown(object sender, EventArgs e)
        {
            try
            {
                // All restore steps share one try block. If one throws, the later ones in the
                // block are skipped and the failure is only logged.
                this.LoadLayout(this.Name);
                SplitContainerEx.LoadPosition(this.splitContainer1);
                SplitContainerEx.LoadPosition(this.splitContainer2);

                // Grows the fixed header pane when the three-row header table needs more height
                // than the pane has. For example, a preferred height of 80 against a pane height
                // of 75 sets the splitter to 85, leaving 5 pixels of margin.
                if (this.tableLayoutFLP.PreferredSize.Height > this.splitContainer3.Panel1.Height)
                {
                    this.splitContainer3.SplitterDistance = this.tableLayoutFLP.PreferredSize.Height + 5;
                }

                this.movableFlowLayout_General.LoadLayout();
                this.gridLP.LoadLayout();
                // The pre-industry panel is shown only when `AppSplit(false)` returns
                // `PreTreatment`. That is the same test `SetDataBindings` uses before binding
                // `txtPreIndustry`.
                this.movablePanel_PreIndustry.Displayed = dataFacility.FacilityType.PreTreatment == ZendeLiaLicense.AppSplit(false);
            }
            catch
            {
                ErrorHandler.WriteError(string.Format("Failed to load position of {0} controls ({1})", this.Name, ZendeLiaLicense.UserName));
            }

            try
            {
                // Kept in its own try block, so a layout restore failure does not stop the status
                // bar icon from being added.
                this.AddFormStatusBarIcon();
            }
            catch
            {
                ErrorHandler.WriteError(string.Format("Failed to set icon to status bar for {0} ({1}).", this.Name, ZendeLiaLicense.UserName));
            }

            // Starts at 140, the designer width of every field table's label column, so the column
            // can only grow.
            int maxLabelWidth = 140;
            Graphics gfx = this.CreateGraphics();

            // Walks each panel in the flow layout, then each table in the panel, then each label
            // in the table. It records the widest label text measured in the form's font.
            foreach (var flpControl in movableFlowLayout_General.Controls)
            {
                foreach (var tableControl in ((Control)flpControl).Controls)
                {
                    foreach (Control control in ((Control)tableControl).Controls)
                    {
                        if (control is Label)
                        {
                            int strLength = (int)gfx.MeasureString(((Label)control).Text, this.Font).Width;

                            if (strLength > maxLabelWidth)
                            {
                                maxLabelWidth = strLength;
                            }
                        }
                    }
                }
            }

            // Applies the widest measurement to column 0 of each panel's first child. This assumes
            // every panel in the flow layout holds a `MovableTableLayout` as its first control.
            foreach (var flpControl in movableFlowLayout_General.Controls)
            {
                ((MovableTableLayout)((Control)flpControl).Controls[0]).ColumnStyles[0].Width = maxLabelWidth;
            }
        }

        /// <summary>
        /// Copies the grid's facility back into `FacName` when the data class allows the facility
        /// to change, so the value read after closing is the one last chosen.
        /// </summary>
        private void frmLP_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.gridLP.DataClass != null)
            {
                if (this.gridLP.DataClass.AllowFacChange)
                {
                    this._facName = this.gridLP.DataClass.FacName;
                }
            }
        }

        /// <summary>
        /// Saves the same layout pieces that `Shown` restores, except the header splitter. The
        /// status bar icon is then removed in a separate try block, so a save failure still removes
        /// it.
        /// </summary>
        private void frmLP_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                this.SaveLayout(this.Name);
                SplitContainerEx.SavePosition(this.splitContainer1);
                SplitContainerEx.SavePosition(this.splitContainer2);
                this.movableFlowLayout_General.SaveLayout();
                this.gridLP.SaveLayout();
            }
            catch
            {
                ErrorHandler.WriteError(string.Format("Failed to save position of {0} controls ({1})", this.Name, ZendeLiaLicense.UserName));
            }

            try
            {
                this.RemoveFormStatusBarIcon();
            }
            catch
            {
                ErrorHandler.WriteError(string.Format("Failed to remove icon from status bar for {0} ({1})", this.Name, ZendeLiaLicense.UserName));
            }
        }

        /// <summary>
        /// When the usage node is selected, F1 opens the usage topic and marks the event handled.
        /// Otherwise it opens the general topic and leaves `Handled` unchanged. Both topics are the
        /// plain location-parameter ones, whatever the location type.
        /// </summary>
        private void frmLP_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (this.tree_Detail.SelectedNode != null && this.tree_Detail.SelectedNode.Name.Equals("nodeLPUsage"))
            {
                Help.ShowHelp(this, help.HelpNamespace, HelpNavigator.Topic, "Usage_LocationParameter.htm");
                hlpevent.Handled = true;
            }
            else
            {
                Help.ShowHelp(this, help.HelpNamespace, HelpNavigator.Topic, "dataLP.htm");
            }
        }

        /// <summary>
        /// Repaints the whole form on each resize.
        /// </summary>
        private void frmLP_Resize(object sender, EventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// Any node other than `nodeGeneral` selects the usage page, and the report is rebuilt each
        /// time that page is chosen.
        /// </summary>
        private void tree_Detail_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.tree_Detail.SelectedNode.Name == "nodeGeneral")
            {
                this.tabControl.SelectTab(this.tabPage_General);
            }
            else
            {
                this.tabControl.SelectTab(this.tabPage_LPUsage);
                this.UpdateLPUsage();
            }
        }

        /// <summary>
        /// Refreshes the header and detail state whenever the grid selection changes. The facility,
        /// location, parameter and unit boxes are cleared first, so they stay blank in every case
        /// that disables editing.
        /// </summary>
        private void gridLP_SelectionChanged(object sender, SelectionEventArgs e)
        {
            this.txtFacility.Text = null;
            this.txtLocation.Text = null;
            this.txtParameter.Text = null;
            this.cmbUnits.SelectedIndex = -1;
            this.cmbUnits.Text = null;

            // Editing is disabled when no row is selected, when several rows are selected, or when
            // the single selected row has an empty or null `ParName`.
            if (this.gridLP.ZendeLia_SelectedRows.Count == 0 || this.gridLP.ZendeLia_SelectedRows.Count > 1 || (this.gridLP.ZendeLia_SelectedRows.Count == 1 && string.IsNullOrEmpty(((DataRowView)this.gridLP.ZendeLia_SelectedRows[0])["ParName"] as string)))
            {
                this.SetDetailControlsEnabled(false);
            }
            else if (this.gridLP.ZendeLia_SelectedRows.Count == 1)
            {
                // A single row whose `Security` value is 3 or more enables the detail controls.
                // Lower values still show the row's values but keep the controls disabled.
                if ((int)((DataRowView)this.gridLP.ZendeLia_SelectedRows[0])["Security"] >= 3)
                {
                    this.SetDetailControlsEnabled(true);
                }
                else
                {
                    this.SetDetailControlsEnabled(false);
                }

                this.txtFacility.Text = ((DataRowView)this.gridLP.ZendeLia_SelectedRows[0])["FacName"] as string;

                string locName = ((DataRowView)this.gridLP.ZendeLia_SelectedRows[0])["LocName"] as string;
                string locDesc = ((DataRowView)this.gridLP.ZendeLia_SelectedRows[0])["LocDesc"] as string;

                // Joins name and description with `" - "` only when a description exists. For
                // example, `"L1"` with `"Inlet"` gives `"L1 - Inlet"`, and `"L1"` with no
                // description gives `"L1"`.
                this.txtLocation.Text = string.Format("{0}{1}", locName, string.IsNullOrEmpty(locDesc) ? string.Empty : " - " + locDesc);

                string parName = ((DataRowView)this.gridLP.ZendeLia_SelectedRows[0])["ParName"] as string;
                string parDesc = ((DataRowView)this.gridLP.ZendeLia_SelectedRows[0])["Description"] as string;

                this.txtParameter.Text = string.Format("{0}{1}", parName, string.IsNullOrEmpty(parDesc) ? string.Empty : " - " + parDesc);

                // Setting `Text` instead of `SelectedIndex` lets a unit that is not in the list
                // still display.
                this.cmbUnits.Text = ((DataRowView)this.gridLP.ZendeLia_SelectedRows[0])["Units"] as string;

                // The stored `LocType` value is cast to the enum and shown by its member name.
                this.txtLocType.Text = ((dataLocation.LocType)((DataRowView)this.gridLP.ZendeLia_SelectedRows[0])["LocType"]).ToString();
            }

            // The usage report is rebuilt only when its page is visible. Otherwise
            // `tree_Detail_AfterSelect` rebuilds it when the page is opened.
            if (this.tabControl.SelectedTab == this.tabPage_LPUsage)
            {
                this.UpdateLPUsage();
            }

            // Called on every path, so the record count in the status text follows each selection
            // change.
            this.SetInfoText();
        }

        /// <summary>
        /// Mirrors in-grid edits of `Units` and `Description` into the unbound detail controls,
        /// reading the first selected row. Other columns are either bound or not shown in the
        /// details, so they need nothing here.
        /// </summary>
        private void gridLP_AfterColUpdate(object sender, ColEventArgs e)
        {
            switch (e.Column.DataColumn.DataField)
            {
                case "Units":
                    this.cmbUnits.Text = ((DataRowView)this.gridLP.ZendeLia_SelectedRows[0])[e.Column.DataColumn.DataField] as string;
                    break;
                case "Description":
                    string parName = ((DataRowView)this.gridLP.ZendeLia_SelectedRows[0])["ParName"] as string;
                    string parDesc = ((DataRowView)this.gridLP.ZendeLia_SelectedRows[0])["Description"] as string;

                    this.txtParameter.Text = string.Format("{0}{1}", parName, string.IsNullOrEmpty(parDesc) ? string.Empty : " - " + parDesc);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes the chosen unit to every selected row, not only the current one. Only the text
        /// before the first `" - "` is stored, so an item `"abc - some text"` stores `"abc"`.
        /// </summary>
        private void cmbUnits_SelectionChangeCommitted(object sender, EventArgs e)
        {
            foreach (DataRowView drv in this.gridLP.ZendeLia_SelectedRows)
            {
                drv["Units"] = this.cmbUnits.SelectedItem.ToString().Split(new string[] { " - " }, StringSplitOptions.None)[0];
            }
        }

        /// <summary>
        /// Handles typed units, which `SelectionChangeCommitted` does not see. The same `" - "`
        /// split is applied, and the result is cut to the `Units` column's `MaxLength`. For
        /// example, a maximum of 4 turns `"abcdef"` into `"abcd"`.
        /// </summary>
        private void cmbUnits_Validated(object sender, EventArgs e)
        {
            int maxLen = ((DataTable)this.gridLP.ZendeLia_SelectedBindingSource.DataSource).Columns["Units"].MaxLength;

            foreach (DataRowView drv in this.gridLP.ZendeLia_SelectedRows)
            {
                string newValue = cmbUnits.Text.Split(new string[] { " - " }, StringSplitOptions.None)[0];

                drv["Units"] = newValue.Length > maxLen ? newValue.Substring(0, maxLen) : newValue;
            }
        }

        /// <summary>
        /// Opens the formula picker for the current facility. A null result leaves the box
        /// unchanged. A chosen row's `FormulaName` is written into the text box, and its
        /// `OnPropertyChanged` binding pushes the value to the selected row.
        /// </summary>
        private void atbFormula_OnButtonClick(object sender, EventArgs e)
        {
            dataFormula formulaData = new dataFormula(this._facName);
            DataRow dr = formulaData.GetSelectedItem(this, null);

            if (dr != null)
            {
                this.atbFormulaName.Text = dr["FormulaName"] as string;
            }
        }

        private void chkbxProtected_Click(object sender, EventArgs e)
        {
            this.lblProtected.Focus();
        }

        /// <summary>
        /// F1 inside the HTML panel opens the usage topic and stops there. Any other key is passed
        /// to the form's `OnKeyDown`.
        /// </summary>
        private void htmlPanel_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, help.HelpNamespace, HelpNavigator.Topic, "Usage_LocationParameter.htm");
                e.Handled = true;
                return;
            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// Binds the detail controls to the grid's selected binding source. Most bindings write
        /// back on every change, but the two limit boxes write only on validation, through
        /// `bindParse`.
        /// </summary>
        private void SetDataBindings()
        {
            // `txtPreIndustry` is bound only under the same `PreTreatment` test that makes its
            // panel visible in `Shown`.
            if (dataFacility.FacilityType.PreTreatment == ZendeLiaLicense.AppSplit(false))
            {
                this.txtPreIndustry.DataBindings.Add("Text", this.gridLP.ZendeLia_SelectedBindingSource, "PreIndustry", false, DataSourceUpdateMode.OnPropertyChanged);
            }

            this.txtParDecimal.DataBindings.Add("Text", this.gridLP.ZendeLia_SelectedBindingSource, "ParDecimal", false, DataSourceUpdateMode.OnPropertyChanged);
            // Binds the index rather than the text, so `EntryType` holds the item position built
            // in `Load`.
            this.cmbEntryType.DataBindings.Add("SelectedIndex", this.gridLP.ZendeLia_SelectedBindingSource, "EntryType", false, DataSourceUpdateMode.OnPropertyChanged);
            this.atbFormulaName.DataBindings.Add("Text", this.gridLP.ZendeLia_SelectedBindingSource, "FormulaName", false, DataSourceUpdateMode.OnPropertyChanged);
            // `Parse` runs before the value is written back, letting a blank limit become a
            // database null.
            this.txtLowerLimit.DataBindings.Add("Text", this.gridLP.ZendeLia_SelectedBindingSource, "LowerLimit", false, DataSourceUpdateMode.OnValidation).Parse += this.bindParse;
            this.txtUpperLimit.DataBindings.Add("Text", this.gridLP.ZendeLia_SelectedBindingSource, "UpperLimit", false, DataSourceUpdateMode.OnValidation).Parse += this.bindParse;
            this.chkbxProtected.DataBindings.Add("Checked", this.gridLP.ZendeLia_SelectedBindingSource, "Protected", false, DataSourceUpdateMode.OnPropertyChanged);
            this.chkbxDP.DataBindings.Add("Checked", this.gridLP.ZendeLia_SelectedBindingSource, "DP", false, DataSourceUpdateMode.OnPropertyChanged);
            this.chkbxDDE.DataBindings.Add("Checked", this.gridLP.ZendeLia_SelectedBindingSource, "DDE", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Turns null, empty or whitespace-only text into `DBNull.Value`. Clearing a limit box
        /// therefore stores null, and any other text passes through unchanged.
        /// </summary>
        private void bindParse(object sender, ConvertEventArgs e)
        {
            if (e.Value == null || string.IsNullOrEmpty(e.Value as string) || string.IsNullOrEmpty((e.Value as string).Trim()))
            {
                e.Value = DBNull.Value;
            }
        }

        /// <summary>
        /// Rebuilds the usage report as HTML in the panel from the usage data of the single
        /// selected row.
        /// </summary>
        private void UpdateLPUsage()
        {
            // The braces in the CSS are doubled because the template goes through `string.Format`.
            // `{0}` receives the report body.
            string html = "<html xmlns=\"http://www.w3.org/1999/xhtml\"><head><style type=\"text/CSS\">p {{ margin: 0 0 0 0; }}ul {{ margin: 0 0 0 20; list-style-type: none;}}</style></head><body style=\"font-size:12px;\">{0}</body></html>";

            // Any selection count other than one, including zero, shows the fixed message in the
            // else branch.
            if (this.gridLP.ZendeLia_SelectedRows.Count == 1)
            {
                string locName = ((DataRowView)this.gridLP.ZendeLia_SelectedRows[0])["LocName"] as string;
                string parName = ((DataRowView)this.gridLP.ZendeLia_SelectedRows[0])["ParName"] as string;

                // Looks up usage by the selected row's facility, location name and parameter name.
                LPUsageInfo lpUsage = dataLP.GetLPUsageClass(((DataRowView)this.gridLP.ZendeLia_SelectedRows[0])["FacName"] as string, locName, parName);
                StringBuilder stringBuilder = new StringBuilder();

                stringBuilder.Append("<p><i>" + ZendeLia.SharedResources.Properties.Resources.pkl_LP_LPUsage_Disclaimer + "</i></p><br/>");

                // The section heading and the bracketed group caption depend on the location type,
                // but the text shown comes from `LocationGroup` in every case. The group line is
                // added only when `LocationGroup` is non-empty.
                switch (lpUsage.LocationType)
                {
                    case dataLocation.LocType.Location:
                        stringBuilder.Append("<p><b>Location:</b><ul><li>" + lpUsage.LocationDescription);

                        if (!string.IsNullOrEmpty(lpUsage.LocationGroup))
                        {
                            stringBuilder.Append("<br/>&nbsp;&nbsp;&nbsp;&nbsp;(" + ZendeLia.SharedResources.Properties.Resources.grd_Default_LocGroup + ": " + lpUsage.LocationGroup + ")");
                        }

                        break;
                    case dataLocation.LocType.BioSite:
                        stringBuilder.Append("<p><b>Site:</b><ul><li>" + lpUsage.LocationDescription);

                        if (!string.IsNullOrEmpty(lpUsage.LocationGroup))
                        {
                            stringBuilder.Append("<br/>&nbsp;&nbsp;&nbsp;&nbsp;(" + ZendeLia.SharedResources.Properties.Resources.grd_Default_Owner + ": " + lpUsage.LocationGroup + ")");
                        }

                        break;
                    case dataLocation.LocType.BioSolid:
                        stringBuilder.Append("<p><b>BioSolid:</b><ul><li>" + lpUsage.LocationDescription);

                        if (!string.IsNullOrEmpty(lpUsage.LocationGroup))
                        {
                            stringBuilder.Append("<br/>&nbsp;&nbsp;&nbsp;&nbsp;(" + ZendeLia.SharedResources.Properties.Resources.grd_Default_fldType + ": " + lpUsage.LocationGroup + ")");
                        }

                        break;
                    case dataLocation.LocType.PreSampPoint:
                        stringBuilder.Append("<p><b>Sampling Point:</b><ul><li>" + lpUsage.LocationDescription);

                        if (!string.IsNullOrEmpty(lpUsage.LocationGroup))
                        {
                            stringBuilder.Append("<br/>&nbsp;&nbsp;&nbsp;&nbsp;(" + ZendeLia.SharedResources.Properties.Resources.grd_Default_PreIndustry + ": " + lpUsage.LocationGroup + ")");
                        }

                        break;
                }

                // Closes the location section. Every section ends with a non-breaking-space item
                // that acts as a blank spacer line.
                stringBuilder.Append("</li><li>&nbsp;</li></ul></p>");
                // An empty string in a text section is replaced by the `None` resource text. The
                // same pattern is used for security, limits, surcharges and sampling events.
                stringBuilder.Append("<p><b>Data:</b><ul><li>" + (string.IsNullOrEmpty(lpUsage.DataRange) ? ZendeLia.SharedResources.Properties.Resources.pkl_LP_LPUsage_None : lpUsage.DataRange) + "</li><li>&nbsp;</li></ul></p>");
                stringBuilder.Append("<p><b>LP Security:</b><ul><li>" + (string.IsNullOrEmpty(lpUsage.LPSecurity) ? ZendeLia.SharedResources.Properties.Resources.pkl_LP_LPUsage_None : lpUsage.LPSecurity) + "</li><li>&nbsp;</li></ul></p>");
                stringBuilder.Append("<p><b>DataView:</b>");

                // Writes one sub-list per `DataViews` key that has entries, skipping empty keys.
                // If the collection is empty, or every key is empty, a single `None` item is
                // shown.
                if (lpUsage.DataViews.Count > 0)
                {
                    if (lpUsage.DataViews.Any(kvp => kvp.Value.Count > 0))
                    {
                        foreach (var kpr in lpUsage.DataViews)
                        {
                            if (kpr.Value.Count > 0)
                            {
                                stringBuilder.Append("<ul><li>" + kpr.Key + ":</li>");

                                foreach (string str in kpr.Value)
                                {
                                    stringBuilder.Append("<li>&nbsp;&nbsp;&nbsp;&nbsp;" + str + "</li>");
                                }

                                stringBuilder.Append("<li>&nbsp;</li></ul>");
                            }
                        }
                    }
                    else
                    {
                        stringBuilder.Append("<ul><li>" + ZendeLia.SharedResources.Properties.Resources.pkl_LP_LPUsage_None + "</li><li>&nbsp;</li></ul>");
                    }
                }
                else
                {
                    stringBuilder.Append("<ul><li>" + ZendeLia.SharedResources.Properties.Resources.pkl_LP_LPUsage_None + "</li><li>&nbsp;</li></ul>");
                }

                stringBuilder.Append("</p>");

                // Limit and surcharge sections appear only for sampling-point locations.
                if (lpUsage.LocationType == dataLocation.LocType.PreSampPoint)
                {
                    stringBuilder.Append("<p><b>Limit:</b><ul><li>" + (string.IsNullOrEmpty(lpUsage.SamplingPointLimits) ? ZendeLia.SharedResources.Properties.Resources.pkl_LP_LPUsage_None : lpUsage.SamplingPointLimits) + "</li><li>&nbsp;</li></ul></p>");
                    stringBuilder.Append("<p><b>Surcharge:</b><ul><li>" + (string.IsNullOrEmpty(lpUsage.SamplingPointSurcharges) ? ZendeLia.SharedResources.Properties.Resources.pkl_LP_LPUsage_None : lpUsage.SamplingPointSurcharges) + "</li><li>&nbsp;</li></ul></p>");
                }

                stringBuilder.Append("<p><b>Sampling Events:</b><ul><li>" + (string.IsNullOrEmpty(lpUsage.SamplingEvents) ? ZendeLia.SharedResources.Properties.Resources.pkl_LP_LPUsage_None : lpUsage.SamplingEvents) + "</li><li>&nbsp;</li></ul></p>");

                stringBuilder.Append("<p><b>Formula:</b><ul>");

                if (lpUsage.Formulas.Count > 0)
                {
                    foreach (string str in lpUsage.Formulas)
                    {
                        stringBuilder.Append("<li>" + str + "</li>");
                    }
                }
                else
                {
                    stringBuilder.Append("<li>" + ZendeLia.SharedResources.Properties.Resources.pkl_LP_LPUsage_None + "</li>");
                }

                stringBuilder.Append("<li>&nbsp;</li></ul></p>");
                stringBuilder.Append("<p><b>OPC/DDE:</b><ul>");

                if (lpUsage.OpcDdeLinks.Count > 0)
                {
                    foreach (string str in lpUsage.OpcDdeLinks)
                    {
                        stringBuilder.Append("<li>" + str + "</li>");
                    }
                }
                else
                {
                    stringBuilder.Append("<li>" + ZendeLia.SharedResources.Properties.Resources.pkl_LP_LPUsage_None + "</li>");
                }

                stringBuilder.Append("<li>&nbsp;</li></ul></p>");

                // Replaces the panel's whole content on each call. Nothing from an earlier report
                // is kept.
                this.htmlPanel.Text = string.Format(html, stringBuilder.ToString());
            }
            else
            {
                this.htmlPanel.Text = string.Format(html, "<p><b>Cannot display, multiple FLP selected.</b></p>");
            }
        }

        /// <summary>
        /// Raises the add event only when a handler is attached, so a form with no host still
        /// opens.
        /// </summary>
        private void AddFormStatusBarIcon()
        {
            if (this.ZendeLiaForm_AddToStatusBar != null)
            {
                this.ZendeLiaForm_AddToStatusBar(this, new EventArgs());
            }
        }

        private void RemoveFormStatusBarIcon()
        {
            if (this.ZendeLiaForm_RemoveFromStatusBar != null)
            {
                this.ZendeLiaForm_RemoveFromStatusBar(this, new EventArgs());
            }
        }

        /// <summary>
        /// Enables or disables the header and detail labels and inputs together. For DP and DDE
        /// only the labels change, so their check boxes keep the disabled state set in
        /// `InitializeComponent`.
        /// </summary>
        private void SetDetailControlsEnabled(bool enable)
        {
            this.lblFacName.Enabled = enable;
            this.txtFacility.Enabled = enable;
            this.lblLocation.Enabled = enable;
            this.txtLocation.Enabled = enable;
            this.lblParameter.Enabled = enable;
            this.txtParameter.Enabled = enable;
            this.lblPreIndustry.Enabled = enable;
            this.txtPreIndustry.Enabled = enable;
            this.lblUnits.Enabled = enable;
            this.cmbUnits.Enabled = enable;
            this.lblParDecimal.Enabled = enable;
            this.txtParDecimal.Enabled = enable;
            this.lblEntryType.Enabled = enable;
            this.cmbEntryType.Enabled = enable;
            this.lblLocType.Enabled = enable;
            this.txtLocType.Enabled = enable;
            this.lblFormulaName.Enabled = enable;
            this.atbFormulaName.Enabled = enable;
            this.lblLowerLimit.Enabled = enable;
            this.txtLowerLimit.Enabled = enable;
            this.lblUpperLimit.Enabled = enable;
            this.txtUpperLimit.Enabled = enable;
            this.lblProtected.Enabled = enable;
            this.chkbxProtected.Enabled = enable;
            this.lblDP.Enabled = enable;
            this.lblDDE.Enabled = enable;
        }

        /// <summary>
        /// Produces two status lines: the fixed prompt, then the grid's count text.
        /// </summary>
        private void SetInfoText()
        {
            this.zendeLiaToolStrip.ZendeLia_StatusText = this._tsText1 + "\r\n" + this.gridLP.ZendeLia_CountItem;
        }

        /// <summary>
        /// Disposes the designer's component container when disposing, then defers to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the static layout. A horizontal splitter puts the status strip, the navigator and
        /// the grid on top. Below it sits the tree beside a fixed header table over the hidden-tab
        /// pages. Each detail field is a movable panel wrapping a two-column table with a 140-pixel
        /// label column, which `Shown` widens to fit. Event handlers for the form, grid, tree,
        /// combo, formula box and protected check box are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLP));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("General");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("LP Usage");
            this.splitContainer1 = new SplitContainer();
            this.movablePanel1 = new MovablePanel();
            this.gridLP = new ZendeLiaGrid();
            this.navLP = new ZendeLiaBindingNavigator();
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
            this.zendeLiaToolStrip = new ZendeLiaToolStrip();
            this.splitContainer2 = new SplitContainer();
            this.tree_Detail = new ZendeLiaTreeView();
            this.splitContainer3 = new SplitContainer();
            this.tableLayoutFLP = new MovableTableLayout();
            this.lblFacName = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblParameter = new System.Windows.Forms.Label();
            this.txtFacility = new System.Windows.Forms.TextBox();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.txtParameter = new System.Windows.Forms.TextBox();
            this.tabControl = new ZendeLiaTabControl();
            this.tabPage_General = new System.Windows.Forms.TabPage();
            this.movableFlowLayout_General = new MovableFlowLayout();
            this.movablePanel_PreIndustry = new MovablePanel();
            this.tableLayout_PreIndustry = new MovableTableLayout();
            this.lblPreIndustry = new System.Windows.Forms.Label();
            this.txtPreIndustry = new System.Windows.Forms.TextBox();
            this.movablePanel_Units = new MovablePanel();
            this.tableLayout_Units = new MovableTableLayout();
            this.lblUnits = new System.Windows.Forms.Label();
            this.cmbUnits = new System.Windows.Forms.ComboBox();
            this.movablePanel_ParDecimal = new MovablePanel();
            this.tableLayout_ParDecimal = new MovableTableLayout();
            this.lblParDecimal = new System.Windows.Forms.Label();
            this.txtParDecimal = new System.Windows.Forms.TextBox();
            this.movablePanel_EntryType = new MovablePanel();
            this.tableLayout_EntryType = new MovableTableLayout();
            this.lblEntryType = new System.Windows.Forms.Label();
            this.cmbEntryType = new System.Windows.Forms.ComboBox();
            this.movablePanel_LocType = new MovablePanel();
            this.tableLayout_LocType = new MovableTableLayout();
            this.lblLocType = new System.Windows.Forms.Label();
            this.txtLocType = new System.Windows.Forms.TextBox();
            this.movablePanel_FormulaName = new MovablePanel();
            this.tableLayout_FormulaName = new MovableTableLayout();
            this.lblFormulaName = new System.Windows.Forms.Label();
            this.atbFormulaName = new ZendeLiaTextBox();
            this.movablePanel_LowerLimit = new MovablePanel();
            this.tableLayout_LowerLimit = new MovableTableLayout();
            this.lblLowerLimit = new System.Windows.Forms.Label();
            this.txtLowerLimit = new System.Windows.Forms.TextBox();
            this.movablePanel_UpperLimit = new MovablePanel();
            this.tableLayout_UpperLimit = new MovableTableLayout();
            this.lblUpperLimit = new System.Windows.Forms.Label();
            this.txtUpperLimit = new System.Windows.Forms.TextBox();
            this.movablePanel_Protected = new MovablePanel();
            this.tableLayout_Protected = new MovableTableLayout();
            this.lblProtected = new System.Windows.Forms.Label();
            this.chkbxProtected = new System.Windows.Forms.CheckBox();
            this.movablePanel_DP = new MovablePanel();
            this.tableLayout_DP = new MovableTableLayout();
            this.lblDP = new System.Windows.Forms.Label();
            this.chkbxDP = new System.Windows.Forms.CheckBox();
            this.movablePanel_DDE = new MovablePanel();
            this.tableLayout_DDE = new MovableTableLayout();
            this.lblDDE = new System.Windows.Forms.Label();
            this.chkbxDDE = new System.Windows.Forms.CheckBox();
            this.tabPage_LPUsage = new System.Windows.Forms.TabPage();
            this.movableTableLayout1 = new MovableTableLayout();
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
            this.movablePanel_PreIndustry.SuspendLayout();
            this.tableLayout_PreIndustry.SuspendLayout();
            this.movablePanel_Units.SuspendLayout();
            this.tableLayout_Units.SuspendLayout();
            this.movablePanel_ParDecimal.SuspendLayout();
            this.tableLayout_ParDecimal.SuspendLayout();
            this.movablePanel_EntryType.SuspendLayout();
            this.tableLayout_EntryType.SuspendLayout();
            this.movablePanel_LocType.SuspendLayout();
            this.tableLayout_LocType.SuspendLayout();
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
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.movablePanel1);
            // 
            // splitContainer1.Panel2
            // 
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
            this.gridLP.ProcessKeyboardOptions = true;
            this.gridLP.PropBag = resources.GetString("gridLP.PropBag");
            this.gridLP.RecordSelectors = false;
            this.gridLP.Size = new System.Drawing.Size(784, 143);
            this.gridLP.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation;
            this.gridLP.TabIndex = 1;
            this.gridLP.Text = "|.dataLP_Text";
            this.gridLP.UseCompatibleTextRendering = false;
            this.gridLP.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.System;
            this.gridLP.WrapCellPointer = true;
            this.gridLP.SelectionChanged += new System.EventHandler<ZendeLia.SelectionEventArgs>(this.gridLP_SelectionChanged);
            this.gridLP.AfterColUpdate += new C1.Win.C1TrueDBGrid.ColEventHandler(this.gridLP_AfterColUpdate);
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
            this.zendeLiaToolStrip.ZendeLia_StatusText = "Create new, or modify existing, Location:Parameters by selecting single or multiple" +
    " entries.";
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
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tree_Detail);
            // 
            // splitContainer2.Panel2
            // 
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
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.tableLayoutFLP);
            // 
            // splitContainer3.Panel2
            // 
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
            this.lblLocation.Text = "Location:";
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
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_PreIndustry);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_Units);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_ParDecimal);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_EntryType);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_LocType);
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
            // movablePanel_PreIndustry
            // 
            this.movablePanel_PreIndustry.Active = true;
            this.movablePanel_PreIndustry.Controls.Add(this.tableLayout_PreIndustry);
            this.movablePanel_PreIndustry.Displayed = true;
            this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_PreIndustry, true);
            this.movablePanel_PreIndustry.Location = new System.Drawing.Point(3, 3);
            this.movablePanel_PreIndustry.Name = "movablePanel_PreIndustry";
            this.movablePanel_PreIndustry.Size = new System.Drawing.Size(541, 27);
            this.movablePanel_PreIndustry.TabIndex = 1;
            this.movablePanel_PreIndustry.Text = "|.grd_Default_PreIndustry";
            // 
            // tableLayout_PreIndustry
            // 
            this.tableLayout_PreIndustry.ColumnCount = 2;
            this.tableLayout_PreIndustry.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_PreIndustry.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_PreIndustry.Controls.Add(this.lblPreIndustry, 0, 0);
            this.tableLayout_PreIndustry.Controls.Add(this.txtPreIndustry, 1, 0);
            this.tableLayout_PreIndustry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_PreIndustry.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_PreIndustry.Name = "tableLayout_PreIndustry";
            this.tableLayout_PreIndustry.RowCount = 1;
            this.tableLayout_PreIndustry.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_PreIndustry.Size = new System.Drawing.Size(541, 27);
            this.tableLayout_PreIndustry.TabIndex = 0;
            // 
            // lblPreIndustry
            // 
            this.lblPreIndustry.AutoSize = true;
            this.lblPreIndustry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPreIndustry.Location = new System.Drawing.Point(3, 0);
            this.lblPreIndustry.Name = "lblPreIndustry";
            this.lblPreIndustry.Size = new System.Drawing.Size(134, 27);
            this.lblPreIndustry.TabIndex = 0;
            this.lblPreIndustry.Text = "|.grd_Default_PreIndustry";
            this.lblPreIndustry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPreIndustry
            // 
            this.txtPreIndustry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPreIndustry.Location = new System.Drawing.Point(143, 3);
            this.txtPreIndustry.Name = "txtPreIndustry";
            this.txtPreIndustry.ReadOnly = true;
            this.txtPreIndustry.Size = new System.Drawing.Size(395, 20);
            this.txtPreIndustry.TabIndex = 1;
            // 
            // movablePanel_Units
            // 
            this.movablePanel_Units.Active = true;
            this.movablePanel_Units.Controls.Add(this.tableLayout_Units);
            this.movablePanel_Units.Displayed = true;
            this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_Units, true);
            this.movablePanel_Units.Location = new System.Drawing.Point(3, 36);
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
            this.movablePanel_ParDecimal.Location = new System.Drawing.Point(3, 69);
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
            // movablePanel_EntryType
            // 
            this.movablePanel_EntryType.Active = true;
            this.movablePanel_EntryType.Controls.Add(this.tableLayout_EntryType);
            this.movablePanel_EntryType.Displayed = true;
            this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_EntryType, true);
            this.movablePanel_EntryType.Location = new System.Drawing.Point(3, 102);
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
            this.movablePanel_LocType.Location = new System.Drawing.Point(3, 135);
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
            // frmLP
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.splitContainer1);
            this.KeyPreview = true;
            this.Name = "frmLP";
            this.Text = "|.dataLP_Text";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLP_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLP_FormClosed);
            this.Load += new System.EventHandler(this.frmLP_Load);
            this.Shown += new System.EventHandler(this.frmLP_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmLP_HelpRequested);
            this.Resize += new System.EventHandler(this.frmLP_Resize);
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
            this.movablePanel_PreIndustry.ResumeLayout(false);
            this.tableLayout_PreIndustry.ResumeLayout(false);
            this.tableLayout_PreIndustry.PerformLayout();
            this.movablePanel_Units.ResumeLayout(false);
            this.tableLayout_Units.ResumeLayout(false);
            this.tableLayout_Units.PerformLayout();
            this.movablePanel_ParDecimal.ResumeLayout(false);
            this.tableLayout_ParDecimal.ResumeLayout(false);
            this.tableLayout_ParDecimal.PerformLayout();
            this.movablePanel_EntryType.ResumeLayout(false);
            this.tableLayout_EntryType.ResumeLayout(false);
            this.tableLayout_EntryType.PerformLayout();
            this.movablePanel_LocType.ResumeLayout(false);
            this.tableLayout_LocType.ResumeLayout(false);
            this.tableLayout_LocType.PerformLayout();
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
    }
}
