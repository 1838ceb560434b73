/*
 * Runs a modal dialog that edits one data grid's settings on three top-level tabs: DataView
 * properties, column setup and print properties. The constructor takes the grid, the tab to open
 * on and the selected indices, then registers the form as an application message filter. Load
 * fills the combo boxes, calls SetInitialValues, then builds a dataDataViewColumn from the
 * resulting fields to drive the column-setup grid. OK validates the name and column count, copies
 * the values back with SetValuesToGridInstance and closes with DialogResult.OK. Closing saves the
 * layout and splitter positions, and Shown restores the layout and picks the first DataView page.
 */
namespace ZendeLia {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class frmAllProperties : ZendeLiaForm, IMessageFilter {
        /// <summary>
        /// Passed to the dataDataViewColumn constructor in Load, so it must hold its final value by
        /// the time SetInitialValues has returned.
        /// </summary>
        private string _facName;
        private string _dvName = "";
        private DataViewType _dvType = DataViewType.Hourly;
        /// <summary>
        /// Cleared as the last step of Load, so changes made while the dialog is being set up are
        /// not counted as user edits.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// Column collection handed to the column-setup grid's data class; btnOK_Click refuses to
        /// close while it holds one entry or fewer.
        /// </summary>
        private DataViewColumns _dvColumns;
        /// <summary>
        /// Starts at -1 and the constructor leaves it there, so the first LoadDisplayRangeChoices
        /// call in Load always passes true.
        /// </summary>
        private int _dataViewID = -1;
        /// <summary>
        /// Compared with _dvColumns.Count when OK is pressed; a difference marks the grid dirty.
        /// </summary>
        private int _numColumns;

        /// <summary>
        /// Its integer value is used directly as the SelectedIndex of the startup-offset combo, so
        /// enum order and combo order must match.
        /// </summary>
        private DVStartupOffset _dvStartOffset = DVStartupOffset.CurrentPeriod;
        /// <summary>
        /// Exposes the grid the constructor received, which replaces the placeholder instance
        /// created in the field initializer.
        /// </summary>
        public ZendeLiaDataGrid ZendeLiaDataGrid => _zendeliaDataGrid;

        /// <summary>
        /// Kept exactly as passed to the constructor; nothing in Load or OK reads it.
        /// </summary>
        private int[] _selectedIndices;
        private int _dvRangeIndex;
        private DVHourlyInterval _hourlyInterval;
        private DVStartupOffset _origOffset = DVStartupOffset.None;
        private DayOfWeek _firstDayOfWeek;
        private bool _protected;
        private bool _inverted;
        private bool _intermittent;
        private bool _showDVName = true;
        private bool _showDVType = true;
        private bool _showDateRange = true;
        private bool _showInfoCellLabel = true;
        private string _infoCellLabel = "";
        private Font _infoCellFont;
        private readonly string _strDVProperties = "Modify properties for the DataView";
        private readonly string _strColumnProperties = "Add/remove columns and modify properties of columns on the DataView";
        private readonly string _strPrintProperties = "Modify properties for printing the DataView";
        private Color _infoCellTextColor = Color.Black;
        private bool _includeSum;
        private bool _includeAvg;
        private bool _includeMax;
        private bool _includeMin;
        private bool _includeCount;
        private bool _includeGMean;
        private bool _includeStdDev;

        private bool _rowStriping = true;
        private string _dateFormat = "g";
        private Font _groupHeaderFont;
        private Color _groupHeaderTextColor = Color.Black;
        private Font _captionFont;
        private Color _captionTextColor = Color.Black;
        private bool _fullColumnColor;
        private bool _hideColumnIcons;
        private Font _dateFont;
        private Color _dateTextColor = Color.Black;
        private bool _hideLimitCellIcon;
        private Color _overLimitColor = Color.Black;
        private bool _hideQuickNoteCellIcon;
        private Color _quickNoteColor = Color.Black;
        private Font _dataDisplayFont;
        private Color _dataDisplayColor = Color.Black;
        /// <summary>
        /// Characters rejected in a DataView name: hyphen, period, slash, backslash, comma,
        /// question mark, and character 9, which is the tab.
        /// </summary>
        private readonly string _prohibitedChars = $"-./\\,?{Convert.ToChar(9)}";

        private PageScalingOption _pageScaleOption;
        private List<string> _groupHeaders = new List<string>();
        private bool _printGroupHeaders = true;
        private bool _printColumnSummaries = true;
        private bool _printGridLines = true;
        private bool _printWorkSheetOnly = true;
        private bool _printLandscape = true;
        private bool _printColor = true;
        private int _printSizeIndex = -1;
        private int _origprintSizeIndex = -1;
        /// <summary>
        /// Kept as a decimal, the same type NumericUpDown.Value uses, so the size-percent spinner
        /// can take it without conversion.
        /// </summary>
        private decimal _printSizePercent = Convert.ToDecimal(100.0);
        private int _printTopMargin = 100;
        private int _printRightMargin = 100;
        private int _printBottomMargin = 100;
        private int _printLeftMargin = 100;
        private bool _printHeaderFirstPageOnly;
        private bool _printHeaderDisplayDateRange;
        private bool _printHeaderDisplayDatePrinted;
        private Font _printHeaderLeftFont;
        private Color _printHeaderLeftFontColor = Color.Black;
        private string _printHeaderLeft = "";
        private Font _printHeaderCenterFont;
        private Color _printHeaderCenterFontColor = Color.Black;
        private string _printHeaderCenter = "";
        private Font _printHeaderRightFont;
        private Color _printHeaderRightFontColor = Color.Black;
        private string _printHeaderRight = "";
        private Font _printDateDisplayFont;
        private Color _printDateDisplayFontColor = Color.Black;
        private Font _printHeader2Font;
        private Color _printHeader2FontColor = Color.Black;
        private bool _printFooterLastPageOnly;
        private bool _printFooterDisplayPageNumber;
        private Font _printFooterLeftFont;
        private Color _printFooterLeftFontColor = Color.Black;
        private string _printFooterLeft = "";
        private Font _printFooterCenterFont;
        private Color _printFooterCenterFontColor = Color.Black;
        private string _printFooterCenter = "";
        private Font _printFooterRightFont;
        private Color _printFooterRightFontColor = Color.Black;
        private string _printFooterRight = "";
        private Font _printFooter2Font;
        private Color _printFooter2FontColor = Color.Black;
        /// <summary>
        /// Replaced by the constructor with the caller's grid; every later setting is read from or
        /// written to that caller-owned instance.
        /// </summary>
        private ZendeLiaDataGrid _zendeliaDataGrid = new ZendeLiaDataGrid();

        private IContainer components;
        private TabControl tabControl;
        private TabPage tabPageColumnSetup;
        private TabPage tabPagePrintProperties;
        private MovablePanel movablePanel1;
        private SplitContainer splitter_ColumnProperties;
        private ZendeLiaGrid gridColumnSetup;
        private ZendeLiaBindingNavigator navColumnProps;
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
        private PropertyGrid propertyGrid_ColumnProperties;
        private ZendeLiaToolStrip zendeLiaToolStrip_Main;
        private SplitContainer splitter_PrintProperties;
        private ZendeLiaTreeView treeView_PrintProperties;
        private ZendeLiaTabControl tabControl_PrintProperties;
        private TabPage tabPage_PrintProperties_DataView;
        private TabPage tabPage_PrintProperties_Page;
        private TabPage tabPage_PrintProperties_Margin;
        private TabPage tabPage_PrintProperties_HeaderFooter;
        private MovableTableLayout movableTableLayout2;
        private CheckBox chkbx_PrintProperties_GroupHeaders;
        private CheckBox chkbx_PrintProperties_ColumnSummaries;
        private CheckBox chkbx_PrintProperties_GridLines;
        private CheckBox chkbx_PrintProperties_WorksheetOnly;
        private MovableTableLayout movableTableLayout3;
        private GroupBox groupBox_PrintProperties_Orientation;
        private MovableTableLayout movableTableLayout4;
        private PictureBox pb_PrintProperties_Portrait;
        private PictureBox pb_PrintProperties_Landscape;
        private RadioButton rb_PrintProperties_Portrait;
        private RadioButton rb_PrintProperties_Landscape;
        private GroupBox groupBox_PrintProperties_ColorSizeQuality;
        private MovableTableLayout movableTableLayout5;
        private Label lbl_PrintProperties_Color;
        private Label lbl_PrintProperties_PaperSize;
        private RadioButton rb_PrintProperties_PrintColor;
        private RadioButton rb_PrintProperties_PrintBW;
        private ComboBox cmbPrintProperties_PaperSize;
        private GroupBox groupBox_PrintProperties_Scaling;
        private MovableTableLayout movableTableLayout6;
        private RadioButton rb_PrintProperties_SizePercent;
        private RadioButton rb_PrintProperties_FitToPage;
        private NumericUpDown numUpDown_PrintProperties_SizePercent;
        private Label lbl_PrintProperties_SizePercentPercentSign;
        private MovableTableLayout movableTableLayout7;
        private GroupBox groupBox_PrintProperties_Margins;
        private MovableTableLayout movableTableLayout8;
        private Label lbl_PrintProperties_MarginTop;
        private Label lbl_PrintProperties_MarginRight;
        private Label lbl_PrintProperties_MarginBottom;
        private Label lbl_PrintProperties_MarginLeft;
        private NumericUpDown numUpDown_PrintProperties_MarginTop;
        private NumericUpDown numUpDown_PrintProperties_MarginRight;
        private NumericUpDown numUpDown_PrintProperties_MarginBottom;
        private NumericUpDown numUpDown_PrintProperties_MarginLeft;
        private MovableTableLayout movableTableLayout10;
        private GroupBox groupBox_PrintProperties_Header;
        private GroupBox groupBox_PrintProperties_Footer;
        private MovableTableLayout movableTableLayout11;
        private CheckBox chkbx_PrintProperties_HeaderFirstPageOnly;
        private Label lbl_PrintProperties_LeftHeader;
        private TextBox txt_PrintProperties_LeftHeader;
        private TextBox txt_PrintProperties_CenterHeader;
        private Label lbl_PrintProperties_CenterHeader;
        private CheckBox chkbx_PrintProperties_DisplayDateRange;
        private TextBox txt_PrintProperties_RightHeader;
        private Label lbl_PrintProperties_RightHeader;
        private CheckBox chkbx_PrintProperties_DisplayDatePrinted;
        private Button btn_PrintProperties_Header2Font;
        private MovableTableLayout movableTableLayout12;
        private CheckBox chkbx_PrintProperties_FooterLastPageOnly;
        private Label lbl_PrintProperties_LeftFooter;
        private Label lbl_PrintProperties_CenterFooter;
        private Label lbl_PrintProperties_RightFooter;
        private TextBox txt_PrintProperties_LeftFooter;
        private TextBox txt_PrintProperties_CenterFooter;
        private TextBox txt_PrintProperties_RightFooter;
        private CheckBox chkbx_PrintProperties_DisplayPageNumber;
        private Button btn_PrintProperties_Footer2Font;
        private ZendeLiaToolStrip zendeLiaToolStrip_ColumnProperties;
        private RadioButton rb_PrintProperties_FitToPageWidth;
        private ZendeLiaToolStrip zendeLiaToolStrip_PrintProperties;
        private ErrorProvider errorProvider1;
        private TabPage tabPageDataViewProperties;
        private ZendeLiaTreeView treeView_DVProperties;
        private ZendeLiaTabControl tabControl_DVProperties;
        private TabPage tabPage_SetupOptions;
        private TabPage tabPage_DisplayOptions;
        private TabPage tabPage_FontAndColor;
        private MovableTableLayout movableTableLayout9;
        private Label lbl_DVProperties_StartupOffset;
        private Label lbl_DVProperties_DayOfWeek;
        private Label lbl_DVProperties_DVType;
        private Label lbl_DVProperties_HourlyInterval;
        private ComboBox cmb_DVProperties_DVType;
        private ComboBox cmb_DVProperties_HourlyInterval;
        private Label lbl_DVProperties_Protected;
        private CheckBox chkbx_DVProperties_Protected;
        private Label lbl_DVProperties_Facility;
        private ZendeLiaTextBox atb_DVProperties_Facility;
        private Label lbl_DVProperties_InvertedView;
        private CheckBox chkbx_DVProperties_Inverted;
        private Label lbl_DVProperties_DVName;
        private TextBox txt_DVProperties_Name;
        private MovableTableLayout movableTableLayout14;
        private CheckBox chkbx_ColZero_DVName;
        private CheckBox chkbx_ColZero_DVType;
        private CheckBox chkbx_ColZero_DateRange;
        private Label label3;
        private Label label4;
        private Label label5;
        private MovableTableLayout movableTableLayout15;
        private Label label23;
        private ZendeLiaToolStrip zendeLiaToolStrip_DVProperties;
        private SplitContainer splitter_DVProperties;
        private Label lbl_DVProperties_DisplayRange;
        private ComboBox cmb_DVProperties_DisplayRange;
        private ComboBox cmb_DVProperties_StartupOffset;
        private ComboBox cmb_DVProperties_StartDayOfWeek;
        private Label lblGeneralOptions;
        private Label lblStartupOffsetOptions;
        private Label label2;
        private Label lblOtherOptions;
        private Label lbl_DVProperties_Intermittent;
        private CheckBox chkbx_DVProperties_Intermittent;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label1;
        private ZendeLiaTextBox atb_ColZero_InfoCellFont;
        private Label label10;
        private CheckBox chkbx_ColumnHeader_HideColumnIcons;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label24;
        private Label label25;
        private Label label11;
        private CheckBox chkbx_StatusBarSummaries_Sum;
        private Label label12;
        private CheckBox chkbx_StatusBarSummaries_Avg;
        private Label label13;
        private CheckBox chkbx_StatusBarSummaries_Max;
        private Label label14;
        private CheckBox chkbx_StatusBarSummaries_Min;
        private Label label15;
        private CheckBox chkbx_StatusBarSummaries_Count;
        private Label label16;
        private CheckBox chkbx_StatusBarSummaries_GMean;
        private Label label17;
        private CheckBox chkbx_StatusBarSummaries_StdDev;
        private CheckBox chkbx_DataDisplay_HideLimitCellIcon;
        private Label label26;
        private CheckBox chkbx_DataDisplay_HideQuickNoteCellIcon;
        private Label label27;
        private CheckBox chkbx_DataDisplay_RowStriping;
        private Label label59;
        private Label label44;
        private CheckBox chkbx_ColumnHeader_FullColumnColor;
        private ZendeLiaTextBox atb_ColumnHeader_Font;
        private Label label41;
        private ZendeLiaTextBox atb_RowProps_Font;
        private Label label51;
        private ZendeLiaTextBox atb_DataDisplay_Font;
        private Label label39;
        private ComboBox cmb_RowProps_DateFormat;
        private Label label28;
        private Label label29;
        private ZendeLiaTextBox atb_DataDisplay_OverLimitColor;
        private ZendeLiaTextBox atb_DataDisplay_QuickNoteColor;
        private Label label30;
        private ZendeLiaTextBox atb_GroupHeader_Font;
        private CheckBox chkbx_ColZero_CellLabel;
        private Label label32;
        private TextBox txt_ColZero_CellLabel;
        private Button btnRenameDV;
        private Button btn_PrintProperties_LeftHeaderFont;
        private Button btn_PrintProperties_CenterHeaderFont;
        private Button btn_PrintProperties_RightHeaderFont;
        private Button btn_PrintProperties_LeftFooterFont;
        private Button btn_PrintProperties_CenterFooterFont;
        private Button btn_PrintProperties_RightFooterFont;
        private Button btn_PrintProperties_DisplayDateFont;

        /// <summary>
        /// The caller's grid is edited in place rather than copied. Tab picks the starting page,
        /// and SelectedIndices is only stored.
        /// </summary>
        public frmAllProperties(ZendeLiaDataGrid Grid, AllPropertiesTab Tab, int[] SelectedIndices) {
            InitializeComponent();
            // Starts with None, so closing the dialog any way other than OK does not report OK to
            // the caller.
            DialogResult = DialogResult.None;
            _zendeliaDataGrid = Grid;
            _selectedIndices = SelectedIndices;
            // The name box is editable only for a DataView whose ID is -1, and rename is available
            // only for IDs above 0. Example: ID -1 gives an editable name and no rename, ID 7
            // gives rename only, and ID 0 disables both.
            txt_DVProperties_Name.Enabled = _zendeliaDataGrid.DataViewID == -1;
            btnRenameDV.Enabled = _zendeliaDataGrid.DataViewID > 0;
            propertyGrid_ColumnProperties.PropertySort = PropertySort.CategorizedAlphabetical;
            propertyGrid_ColumnProperties.ToolbarVisible = false;
            // ColumnSetup and ColumnProperties open the same tab. Every other value, DataView
            // properties included, falls to the default branch.
            switch (Tab) {
                case AllPropertiesTab.ColumnSetup:
                    tabControl.SelectedTab = tabPageColumnSetup;
                    break;
                case AllPropertiesTab.ColumnProperties:
                    tabControl.SelectedTab = tabPageColumnSetup;
                    break;
                case AllPropertiesTab.PrintProperties:
                    tabControl.SelectedTab = tabPagePrintProperties;
                    break;
                default:
                    tabControl.SelectedTab = tabPageDataViewProperties;
                    break;
            }

            // Three paper sizes in a fixed order, so a selected index maps to the same size each
            // time the dialog opens.
            cmbPrintProperties_PaperSize.Items.AddRange(new object[] { "Letter (8.5\" x 11.0\")", "Legal (8.5\" x 14.0\")", "Tabloid (11.0\" x 14.0\")" });
            // From here the form's PreFilterMessage sees messages for the whole application thread
            // before they are dispatched, not only messages for this form.
            Application.AddMessageFilter(this);
        }

        /// <summary>
        /// Setup order matters: combo lists are filled before SetInitialValues sets their
        /// selections, and the column grid is built only after the fields it needs are loaded.
        /// </summary>
        private void frmAllProperties_Load(object sender, EventArgs e) {
            Text = "All Properties";
            Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("grid"));
            pb_PrintProperties_Portrait.Image = ZendeLiaImaging.GetOffice2013Image32("PageOrientationPortrait");
            pb_PrintProperties_Landscape.Image = ZendeLiaImaging.GetOffice2013Image32("PageOrientationLandscape");
            // The OK button is created in code, and its Name "btnOK" is the key btnOK_Click uses
            // to look it up and check Enabled.
            var btn = new ToolStripButton {
                Name = "btnOK",
                Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox"),
                ImageAlign = ContentAlignment.MiddleCenter,
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                Alignment = ToolStripItemAlignment.Right,
                Text = "OK"
            };
            btn.Click += btnOK_Click;
            zendeLiaToolStrip_Main.Items.Add(btn);
            zendeLiaToolStrip_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            // The reset button is added only when the dialog opens on the column-setup tab; if it
            // opens on another tab, that toolbar never gets the button.
            if (tabControl.SelectedTab == tabPageColumnSetup) {
                btn = new ToolStripButton {
                    Name = "btnColumnDefault",
                    Image = ZendeLiaImaging.GetDevAVImage16("resetchanges"),
                    ImageAlign = ContentAlignment.MiddleLeft,
                    DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                    Alignment = ToolStripItemAlignment.Right,
                    Text = "Reset Column(s)"
                };
                btn.Click += btnColumnDefault_Click;
                zendeLiaToolStrip_ColumnProperties.Items.Add(btn);
                zendeLiaToolStrip_ColumnProperties.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }

            // Tab headers of the two inner tab controls are hidden, so their pages are switched in
            // code, as Shown does with SelectTab.
            tabControl_DVProperties.HideTabs = true;
            tabControl_PrintProperties.HideTabs = true;
            gridColumnSetup.ZendeLia_AfterBusy += gridColumnSetup_ZendeLia_AfterBusy;
            cmb_DVProperties_DVType.Items.Clear();
            // One entry per DataViewType value, in enum declaration order, showing each value's
            // description text rather than its name.
            foreach (Enum v in Enum.GetValues(typeof(DataViewType)))
                cmb_DVProperties_DVType.Items.Add((v as Enum).GetDescription());
            // First of two calls. This one runs before SetInitialValues, and the call after it
            // rebuilds the list from whatever _dataViewID holds then.
            LoadDisplayRangeChoices(_dataViewID == -1);
            // Six intervals, from the coarsest, Hourly, to the finest, 1 Minute.
            cmb_DVProperties_HourlyInterval.Items.AddRange(new object[] {
                "Hourly",
                "30 Minute",
                "15 Minute",
                "10 Minute",
                "5 Minute",
                "1 Minute"
            });
            // Only offsets with a value below 256 are listed. Setting SelectedIndex from the enum
            // value below works only while these listed values run 0, 1, 2 and so on without gaps.
            foreach (var o in Enum.GetValues(typeof(DVStartupOffset)))
                if ((int) o < 256)
                    cmb_DVProperties_StartupOffset.Items.Add(Enum.GetName(typeof(DVStartupOffset), o));
            cmb_DVProperties_StartupOffset.SelectedIndex = (int) _dvStartOffset;
            // DayOfWeek names are added in enum order, Sunday (0) to Saturday (6), so a day's
            // integer value equals its index in this combo.
            cmb_DVProperties_StartDayOfWeek.Items.AddRange(Enum.GetNames(typeof(DayOfWeek)));
            propertyGrid_ColumnProperties.PropertyValueChanged += propertyGrid_ColumnProperties_PropertyValueChanged;
            btn_PrintProperties_LeftHeaderFont.Image = ZendeLiaImaging.GetOffice2013Image16("ChangeFontStyle");
            btn_PrintProperties_CenterHeaderFont.Image = ZendeLiaImaging.GetOffice2013Image16("ChangeFontStyle");
            btn_PrintProperties_RightHeaderFont.Image = ZendeLiaImaging.GetOffice2013Image16("ChangeFontStyle");
            btn_PrintProperties_LeftFooterFont.Image = ZendeLiaImaging.GetOffice2013Image16("ChangeFontStyle");
            btn_PrintProperties_CenterFooterFont.Image = ZendeLiaImaging.GetOffice2013Image16("ChangeFontStyle");
            btn_PrintProperties_RightFooterFont.Image = ZendeLiaImaging.GetOffice2013Image16("ChangeFontStyle");
            btn_PrintProperties_DisplayDateFont.Image = ZendeLiaImaging.GetOffice2013Image16("ChangeFontStyle");
            btn_PrintProperties_Header2Font.Image = ZendeLiaImaging.GetOffice2013Image16("ChangeFontStyle");
            btn_PrintProperties_Footer2Font.Image = ZendeLiaImaging.GetOffice2013Image16("ChangeFontStyle");
            // Loads the working fields, and the steps below read _facName, _dataViewID, _dvType
            // and _dvColumns only after this call.
            SetInitialValues();
            // The second call sees the ID as SetInitialValues left it, so the display-range
            // choices match the DataView being edited.
            LoadDisplayRangeChoices(_dataViewID == -1);
            // Bundles facility name, DataView ID, type and column collection into the data class
            // that feeds the column-setup grid.
            var ddvc = new dataDataViewColumn(_facName) {
                DataViewID = _dataViewID
                , DataViewType = _dvType
                , DVColumns = _dvColumns
            };
            // Rows can be added, removed, multi-selected and sorted, but not edited in place in
            // the grid itself.
            gridColumnSetup.ZendeLia_AllowAddRows = true;
            gridColumnSetup.ZendeLia_AllowEditRows = false;
            gridColumnSetup.ZendeLia_AllowMultiSelect = true;
            gridColumnSetup.ZendeLia_AllowRemoveRows = true;
            gridColumnSetup.ZendeLia_AllowSort = true;
            // The grid has to be attached before InitGrid runs, since InitGrid is called on the
            // data class that now refers to it.
            ddvc.grid = gridColumnSetup;
            ddvc.InitGrid(true);
            ((dataDataViewColumn) gridColumnSetup.DataClass).DataViewType = _dvType;
            // Info texts for the main area and the DataView and print panes are set once, after
            // all values are loaded.
            SetMainInfoText();
            SetDVPropertiesInfoText();
            SetPrintPropertiesInfoText();
            // Resets the flag whatever the setup steps above left in it, so only later changes
            // count.
            _isDirty = false;
        }

        /// <summary>
        /// Validation runs before anything is written back, and any failure returns with the dialog
        /// still open and the relevant tab selected.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            // Focus moves away from the control being edited before any checks run, and the OK
            // button's Enabled state is read only after that move.
            zendeLiaToolStrip_Main.ZendeLia_StatusTextControl.Focus();
            if (!zendeLiaToolStrip_Main.Items["btnOK"].Enabled)
                return;
            // Clears an earlier name error first, so a corrected name no longer shows the warning
            // icon.
            errorProvider1.SetError(txt_DVProperties_Name, null);
            // Rejects the name if it holds any prohibited character. Example: "Flow/Day" fails on
            // the slash, switches to the DataView tab and flags the name box.
            if (txt_DVProperties_Name.Text.ContainsAny(_prohibitedChars.ToArray())) {
                tabControl.SelectTab(tabPageDataViewProperties);
                errorProvider1.SetError(txt_DVProperties_Name, "Invalid characters in name");
                return;
            }

            // A collection of 0 or 1 entries is rejected, and 2 or more passes. The user is sent
            // to the column-setup tab.
            if (_dvColumns.Count <= 1) {
                tabControl.SelectTab(tabPageColumnSetup);
                ZendeLiaMessageBox.Show(this, "You must add at least one column to the DataView.", "No Columns Defined", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Copies every edited value back to the caller's grid, and only after both checks have
            // passed.
            SetValuesToGridInstance();
            // Only the column count is compared. Swapping one column for another keeps the count
            // equal, so the grid is not marked dirty by this line.
            if (_numColumns != _dvColumns.Count)
                _zendeliaDataGrid.IsDirty = true;
            // DialogResult is set before Close, so the caller gets OK back from ShowDialog.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Layout is saved under the form's Name, along with the column and print splitter
        /// positions and the column grid's own layout. The DataView properties splitter is not
        /// saved here.
        /// </summary>
        private void frmAllProperties_FormClosing(object sender, FormClosingEventArgs e) {
            SaveLayout(Name);
            SplitContainerEx.SavePosition(splitter_ColumnProperties);
            SplitContainerEx.SavePosition(splitter_PrintProperties);
            gridColumnSetup.SaveLayout();
        }

        /// <summary>
        /// Layout is restored only once the form is shown. Selecting page 1 and then page 0 ends on
        /// the first page through a real change of selection, because selecting the page that is
        /// already selected does not raise a selection change.
        /// </summary>
        private void frmAllProperties_Shown(object sender, EventArgs e) {
            LoadLayout(Name);
            treeView_DVProperties.SelectedNode = treeView_DVProperties.Nodes[0];
            tabControl_DVProperties.SelectTab(1);
            tabControl_DVProperties.SelectTab(0);
        }
    }
}
