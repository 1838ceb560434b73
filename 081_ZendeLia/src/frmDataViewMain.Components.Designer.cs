namespace ZendeLia {
    public partial class frmDataViewMain : DevExpress.XtraBars.Ribbon.RibbonForm {
        
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataViewMain));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.backstageView = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            this.backstageViewClientControl6 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.backstageViewClientControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblApplicationInfo = new DevExpress.XtraEditors.LabelControl();
            this.lblLicense = new DevExpress.XtraEditors.LabelControl();
            this.lblSupport = new DevExpress.XtraEditors.LabelControl();
            this.lblFeatures = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrentUser = new DevExpress.XtraEditors.LabelControl();
            this.lblVersion = new DevExpress.XtraEditors.LabelControl();
            this.lblDBEngine = new DevExpress.XtraEditors.LabelControl();
            this.lblServerDB = new DevExpress.XtraEditors.LabelControl();
            this.lblLicenseData = new DevExpress.XtraEditors.LabelControl();
            this.lblSupportData = new DevExpress.XtraEditors.LabelControl();
            this.lblFeaturesData = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrentUserData = new DevExpress.XtraEditors.LabelControl();
            this.lblVersionData = new DevExpress.XtraEditors.LabelControl();
            this.lblDBEngineData = new DevExpress.XtraEditors.LabelControl();
            this.lblServerDBData = new DevExpress.XtraEditors.LabelControl();
            this.backstageViewClientControl2 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.backstageViewClientControl3 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.backstageViewClientControl5 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.recentItemControl = new DevExpress.XtraBars.Ribbon.RecentItemControl();
            this.recentStackPanel2 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.recentStackPanel1 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.recentLabelToday = new DevExpress.XtraBars.Ribbon.RecentLabelItem();
            this.recentLabelYesterday = new DevExpress.XtraBars.Ribbon.RecentLabelItem();
            this.recentLabelThisWeek = new DevExpress.XtraBars.Ribbon.RecentLabelItem();
            this.recentLabelLastWeek = new DevExpress.XtraBars.Ribbon.RecentLabelItem();
            this.recentLabelOlder = new DevExpress.XtraBars.Ribbon.RecentLabelItem();
            this.backstageViewClientControl4 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.backstageViewClientControl10 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.bsviewRecentLogFiles = new DevExpress.XtraBars.Ribbon.RecentItemControl();
            this.recentStackPanel6 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.recentStackPanel5 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.rpinAppLog = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.rpinDataPortLog = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.rpinOPCDDELog = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.rpinImportLog = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.rpinInstallLog = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.backstageViewClientControl11 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.bsviewRecentManuals = new DevExpress.XtraBars.Ribbon.RecentItemControl();
            this.recentStackPanel8 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.recentStackPanel7 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.rpinAppManual = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.rpinDataPortManual = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.rpinReportDesignerManual = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.backstageViewClientControl7 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.backstageViewClientControl8 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.backstageViewClientControl9 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.bsviewAppInfo = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bsviewOpenDatabase = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bsviewOptions = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bsviewRecentDVs = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bsviewLoggedDocuments = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bsviewLogFiles = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bsviewManuals = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bsviewHelp = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bsviewAbout = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bsviewWhatsNew = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bsviewExit = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.smallImages = new DevExpress.Utils.ImageCollection();
            this.rbtnOpen = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnNew = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnProperties = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnSave = new DevExpress.XtraBars.BarButtonItem();
            this.popupmenuSave = new DevExpress.XtraBars.PopupMenu();
            this.rbtnSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnSaveAll = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnCalculate = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.rmenuResizeColumns = new DevExpress.XtraBars.BarSubItem();
            this.rbtnResizeAllColumns = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnResizeSelectedColumns = new DevExpress.XtraBars.BarButtonItem();
            this.rmenuSwitch = new DevExpress.XtraBars.BarSubItem();
            this.mdiChildList = new DevExpress.XtraBars.BarMdiChildrenListItem();
            this.rmenuArrange = new DevExpress.XtraBars.BarSubItem();
            this.rbtnCascade = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnTileHorz = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnTileVert = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnArrangeIcons = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnMinimizeAll = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnRestoreAll = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnCloseAll = new DevExpress.XtraBars.BarButtonItem();
            this.rstaticClock = new DevExpress.XtraBars.BarStaticItem();
            this.rbtnCellZoom = new DevExpress.XtraBars.BarButtonItem();
            this.rmenuHourlyInterval = new DevExpress.XtraBars.BarSubItem();
            this.rchkShowAllHourly = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnGo2Tech = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEmail = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnWebsite = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnLicense = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnUpdates = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnFileVersions = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnUndo = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnRedo = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnCut = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnCopy = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnPaste = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnAddData = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnReviewData = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnAlphaCode = new DevExpress.XtraBars.BarButtonItem();
            this.rmenuQuickNote = new DevExpress.XtraBars.BarSubItem();
            this.rbtnQuickNoteEdit = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnQuickNotePrint = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnFind = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnFillBlock = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnBlockSummary = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnReadBlock = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnImport = new DevExpress.XtraBars.BarButtonItem();
            this.rmenuExport = new DevExpress.XtraBars.BarSubItem();
            this.rbtnExportCSV = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnExportExcel = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnExportXML = new DevExpress.XtraBars.BarButtonItem();
            this.rmenuEDV = new DevExpress.XtraBars.BarSubItem();
            this.rbtnExportEDV = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnSetEDVEmail = new DevExpress.XtraBars.BarButtonItem();
            this.barLinkContainerItem1 = new DevExpress.XtraBars.BarLinkContainerItem();
            this.rchkIntermittent = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.rmenuDisplayRange = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.rdateStart = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.rdateEnd = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.reditPrevNext = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.barMdiChildrenListItem1 = new DevExpress.XtraBars.BarMdiChildrenListItem();
            this.largeImages = new DevExpress.Utils.ImageCollection();
            this.rpageHome = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rgrpDataViews = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgrpSave = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgrpProperties = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgrpDateRange = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgrpCalculations = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgrpPrinting = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgrpHourlyOptions = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgrpDisplayOptions = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgrpArrange = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpageTools = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rgrpEdit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgrpDataFunctions = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgrpBlockFunctions = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgrpImportExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpageSupport = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rgrpContact = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgrpLicensing = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.recentLabelItem1 = new DevExpress.XtraBars.Ribbon.RecentLabelItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageView)).BeginInit();
            this.backstageView.SuspendLayout();
            this.backstageViewClientControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.backstageViewClientControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recentItemControl)).BeginInit();
            this.backstageViewClientControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsviewRecentLogFiles)).BeginInit();
            this.backstageViewClientControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsviewRecentManuals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupmenuSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImages)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonDropDownControl = this.backstageView;
            this.ribbon.ApplicationButtonText = "File";
            this.ribbon.AutoSizeItems = true;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Images = this.smallImages;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.rbtnOpen,
            this.rbtnNew,
            this.rbtnProperties,
            this.rbtnSave,
            this.rbtnCalculate,
            this.rbtnPrint,
            this.rmenuResizeColumns,
            this.rmenuSwitch,
            this.rmenuArrange,
            this.rbtnCloseAll,
            this.rbtnSaveAs,
            this.rstaticClock,
            this.rbtnCellZoom,
            this.rmenuHourlyInterval,
            this.rchkShowAllHourly,
            this.rbtnGo2Tech,
            this.rbtnEmail,
            this.rbtnWebsite,
            this.rbtnLicense,
            this.rbtnUpdates,
            this.rbtnFileVersions,
            this.rbtnUndo,
            this.rbtnRedo,
            this.rbtnCut,
            this.rbtnCopy,
            this.rbtnPaste,
            this.rbtnDelete,
            this.rbtnAddData,
            this.rbtnReviewData,
            this.rbtnAlphaCode,
            this.rmenuQuickNote,
            this.rbtnFind,
            this.rbtnQuickNoteEdit,
            this.rbtnQuickNotePrint,
            this.rbtnFillBlock,
            this.rbtnBlockSummary,
            this.rbtnReadBlock,
            this.rbtnImport,
            this.rmenuExport,
            this.rmenuEDV,
            this.rbtnExportCSV,
            this.rbtnExportExcel,
            this.rbtnExportXML,
            this.rbtnExportEDV,
            this.rbtnSetEDVEmail,
            this.rbtnSaveAll,
            this.rbtnResizeAllColumns,
            this.rbtnResizeSelectedColumns,
            this.rbtnCascade,
            this.rbtnTileHorz,
            this.rbtnTileVert,
            this.rbtnArrangeIcons,
            this.rbtnMinimizeAll,
            this.rbtnRestoreAll,
            this.barLinkContainerItem1,
            this.rchkIntermittent,
            this.rbtnRefresh,
            this.rmenuDisplayRange,
            this.barSubItem1,
            this.rdateStart,
            this.rdateEnd,
            this.reditPrevNext,
            this.mdiChildList,
            this.barMdiChildrenListItem1});
            this.ribbon.ItemsVertAlign = DevExpress.Utils.VertAlignment.Top;
            this.ribbon.LargeImages = this.largeImages;
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 70;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpageHome,
            this.rpageTools,
            this.rpageSupport});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit1,
            this.repositoryItemDateEdit2,
            this.repositoryItemButtonEdit});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.ribbon.Size = new System.Drawing.Size(1040, 143);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.BeforeApplicationButtonContentControlShow += new System.EventHandler(this.ribbon_BeforeApplicationButtonContentControlShow);
            this.ribbon.SelectedPageChanging += new DevExpress.XtraBars.Ribbon.RibbonPageChangingEventHandler(this.ribbon_SelectedPageChanging);
            // 
            // backstageView
            // 
            this.backstageView.Controls.Add(this.backstageViewClientControl6);
            this.backstageView.Controls.Add(this.backstageViewClientControl1);
            this.backstageView.Controls.Add(this.backstageViewClientControl2);
            this.backstageView.Controls.Add(this.backstageViewClientControl3);
            this.backstageView.Controls.Add(this.backstageViewClientControl5);
            this.backstageView.Controls.Add(this.backstageViewClientControl4);
            this.backstageView.Controls.Add(this.backstageViewClientControl10);
            this.backstageView.Controls.Add(this.backstageViewClientControl11);
            this.backstageView.Controls.Add(this.backstageViewClientControl7);
            this.backstageView.Controls.Add(this.backstageViewClientControl8);
            this.backstageView.Controls.Add(this.backstageViewClientControl9);
            this.backstageView.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.backstageView.Items.Add(this.bsviewAppInfo);
            this.backstageView.Items.Add(this.bsviewOpenDatabase);
            this.backstageView.Items.Add(this.bsviewOptions);
            this.backstageView.Items.Add(this.bsviewRecentDVs);
            this.backstageView.Items.Add(this.bsviewLoggedDocuments);
            this.backstageView.Items.Add(this.bsviewLogFiles);
            this.backstageView.Items.Add(this.bsviewManuals);
            this.backstageView.Items.Add(this.bsviewHelp);
            this.backstageView.Items.Add(this.bsviewAbout);
            this.backstageView.Items.Add(this.bsviewWhatsNew);
            this.backstageView.Items.Add(this.bsviewExit);
            this.backstageView.Location = new System.Drawing.Point(12, 149);
            this.backstageView.Name = "backstageView";
            this.backstageView.OwnerControl = this.ribbon;
            this.backstageView.SelectedTab = this.bsviewHelp;
            this.backstageView.SelectedTabIndex = 7;
            this.backstageView.Size = new System.Drawing.Size(1016, 513);
            this.backstageView.TabIndex = 3;
            // 
            // backstageViewClientControl6
            // 
            this.backstageViewClientControl6.Location = new System.Drawing.Point(167, 63);
            this.backstageViewClientControl6.Name = "backstageViewClientControl6";
            this.backstageViewClientControl6.Size = new System.Drawing.Size(831, 449);
            this.backstageViewClientControl6.TabIndex = 15;
            // 
            // backstageViewClientControl1
            // 
            this.backstageViewClientControl1.Controls.Add(this.tableLayoutPanel1);
            this.backstageViewClientControl1.Location = new System.Drawing.Point(167, 63);
            this.backstageViewClientControl1.Name = "backstageViewClientControl1";
            this.backstageViewClientControl1.Size = new System.Drawing.Size(831, 449);
            this.backstageViewClientControl1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Controls.Add(this.lblApplicationInfo, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblLicense, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblSupport, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblFeatures, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblCurrentUser, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblVersion, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblDBEngine, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.lblServerDB, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.lblLicenseData, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblSupportData, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblFeaturesData, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblCurrentUserData, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblVersionData, 3, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblDBEngineData, 3, 12);
            this.tableLayoutPanel1.Controls.Add(this.lblServerDBData, 3, 14);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 16;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(831, 449);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // lblApplicationInfo
            // 
            this.lblApplicationInfo.Appearance.Font = new System.Drawing.Font("Segoe UI", 24F);
            this.lblApplicationInfo.Appearance.Options.UseFont = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblApplicationInfo, 3);
            this.lblApplicationInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblApplicationInfo.Location = new System.Drawing.Point(33, 3);
            this.lblApplicationInfo.Name = "lblApplicationInfo";
            this.lblApplicationInfo.Size = new System.Drawing.Size(765, 45);
            this.lblApplicationInfo.TabIndex = 0;
            this.lblApplicationInfo.Text = "Application Information";
            // 
            // lblLicense
            // 
            this.lblLicense.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblLicense.Appearance.Options.UseFont = true;
            this.lblLicense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLicense.Location = new System.Drawing.Point(33, 64);
            this.lblLicense.Name = "lblLicense";
            this.lblLicense.Size = new System.Drawing.Size(101, 17);
            this.lblLicense.TabIndex = 1;
            this.lblLicense.Text = "License:";
            // 
            // lblSupport
            // 
            this.lblSupport.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblSupport.Appearance.Options.UseFont = true;
            this.lblSupport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSupport.Location = new System.Drawing.Point(33, 97);
            this.lblSupport.Name = "lblSupport";
            this.lblSupport.Size = new System.Drawing.Size(101, 17);
            this.lblSupport.TabIndex = 2;
            this.lblSupport.Text = "Support:";
            // 
            // lblFeatures
            // 
            this.lblFeatures.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblFeatures.Appearance.Options.UseFont = true;
            this.lblFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFeatures.Location = new System.Drawing.Point(33, 130);
            this.lblFeatures.Name = "lblFeatures";
            this.lblFeatures.Size = new System.Drawing.Size(101, 17);
            this.lblFeatures.TabIndex = 3;
            this.lblFeatures.Text = "Features:";
            // 
            // lblCurrentUser
            // 
            this.lblCurrentUser.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblCurrentUser.Appearance.Options.UseFont = true;
            this.lblCurrentUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCurrentUser.Location = new System.Drawing.Point(33, 163);
            this.lblCurrentUser.Name = "lblCurrentUser";
            this.lblCurrentUser.Size = new System.Drawing.Size(101, 17);
            this.lblCurrentUser.TabIndex = 4;
            this.lblCurrentUser.Text = "Current User:";
            // 
            // lblVersion
            // 
            this.lblVersion.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblVersion.Appearance.Options.UseFont = true;
            this.lblVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVersion.Location = new System.Drawing.Point(33, 196);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(101, 17);
            this.lblVersion.TabIndex = 5;
            this.lblVersion.Text = "Version:";
            // 
            // lblDBEngine
            // 
            this.lblDBEngine.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblDBEngine.Appearance.Options.UseFont = true;
            this.lblDBEngine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDBEngine.Location = new System.Drawing.Point(33, 229);
            this.lblDBEngine.Name = "lblDBEngine";
            this.lblDBEngine.Size = new System.Drawing.Size(101, 17);
            this.lblDBEngine.TabIndex = 6;
            this.lblDBEngine.Text = "Database Engine:";
            // 
            // lblServerDB
            // 
            this.lblServerDB.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblServerDB.Appearance.Options.UseFont = true;
            this.lblServerDB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblServerDB.Location = new System.Drawing.Point(33, 262);
            this.lblServerDB.Name = "lblServerDB";
            this.lblServerDB.Size = new System.Drawing.Size(101, 17);
            this.lblServerDB.TabIndex = 7;
            this.lblServerDB.Text = "Server/Database:";
            // 
            // lblLicenseData
            // 
            this.lblLicenseData.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblLicenseData.Appearance.Options.UseFont = true;
            this.lblLicenseData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLicenseData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLicenseData.Location = new System.Drawing.Point(150, 64);
            this.lblLicenseData.Name = "lblLicenseData";
            this.lblLicenseData.Size = new System.Drawing.Size(648, 17);
            this.lblLicenseData.TabIndex = 8;
            this.lblLicenseData.Text = "License Data";
            this.lblLicenseData.Click += new System.EventHandler(this.lblLicenseData_Click);
            // 
            // lblSupportData
            // 
            this.lblSupportData.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblSupportData.Appearance.Options.UseFont = true;
            this.lblSupportData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSupportData.Location = new System.Drawing.Point(150, 97);
            this.lblSupportData.Name = "lblSupportData";
            this.lblSupportData.Size = new System.Drawing.Size(648, 17);
            this.lblSupportData.TabIndex = 9;
            this.lblSupportData.Text = "Support Data";
            // 
            // lblFeaturesData
            // 
            this.lblFeaturesData.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblFeaturesData.Appearance.Options.UseFont = true;
            this.lblFeaturesData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFeaturesData.Location = new System.Drawing.Point(150, 130);
            this.lblFeaturesData.Name = "lblFeaturesData";
            this.lblFeaturesData.Size = new System.Drawing.Size(648, 17);
            this.lblFeaturesData.TabIndex = 10;
            this.lblFeaturesData.Text = "Features Data";
            // 
            // lblCurrentUserData
            // 
            this.lblCurrentUserData.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblCurrentUserData.Appearance.Options.UseFont = true;
            this.lblCurrentUserData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCurrentUserData.Location = new System.Drawing.Point(150, 163);
            this.lblCurrentUserData.Name = "lblCurrentUserData";
            this.lblCurrentUserData.Size = new System.Drawing.Size(648, 17);
            this.lblCurrentUserData.TabIndex = 11;
            this.lblCurrentUserData.Text = "Current User Data";
            // 
            // lblVersionData
            // 
            this.lblVersionData.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblVersionData.Appearance.Options.UseFont = true;
            this.lblVersionData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVersionData.Location = new System.Drawing.Point(150, 196);
            this.lblVersionData.Name = "lblVersionData";
            this.lblVersionData.Size = new System.Drawing.Size(648, 17);
            this.lblVersionData.TabIndex = 12;
            this.lblVersionData.Text = "Version Data";
            // 
            // lblDBEngineData
            // 
            this.lblDBEngineData.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblDBEngineData.Appearance.Options.UseFont = true;
            this.lblDBEngineData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDBEngineData.Location = new System.Drawing.Point(150, 229);
            this.lblDBEngineData.Name = "lblDBEngineData";
            this.lblDBEngineData.Size = new System.Drawing.Size(648, 17);
            this.lblDBEngineData.TabIndex = 13;
            this.lblDBEngineData.Text = "Database Engine Data";
            // 
            // lblServerDBData
            // 
            this.lblServerDBData.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblServerDBData.Appearance.Options.UseFont = true;
            this.lblServerDBData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblServerDBData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblServerDBData.Location = new System.Drawing.Point(150, 262);
            this.lblServerDBData.Name = "lblServerDBData";
            this.lblServerDBData.Size = new System.Drawing.Size(648, 17);
            this.lblServerDBData.TabIndex = 14;
            this.lblServerDBData.Text = "Server/Database Data";
            this.lblServerDBData.Click += new System.EventHandler(this.lblServerDBData_Click);
            // 
            // backstageViewClientControl2
            // 
            this.backstageViewClientControl2.Location = new System.Drawing.Point(167, 63);
            this.backstageViewClientControl2.Name = "backstageViewClientControl2";
            this.backstageViewClientControl2.Size = new System.Drawing.Size(831, 449);
            this.backstageViewClientControl2.TabIndex = 12;
            // 
            // backstageViewClientControl3
            // 
            this.backstageViewClientControl3.Location = new System.Drawing.Point(167, 63);
            this.backstageViewClientControl3.Name = "backstageViewClientControl3";
            this.backstageViewClientControl3.Size = new System.Drawing.Size(831, 449);
            this.backstageViewClientControl3.TabIndex = 13;
            // 
            // backstageViewClientControl5
            // 
            this.backstageViewClientControl5.Controls.Add(this.recentItemControl);
            this.backstageViewClientControl5.Location = new System.Drawing.Point(167, 63);
            this.backstageViewClientControl5.Name = "backstageViewClientControl5";
            this.backstageViewClientControl5.Size = new System.Drawing.Size(831, 449);
            this.backstageViewClientControl5.TabIndex = 5;
            // 
            // recentItemControl
            // 
            this.recentItemControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.recentItemControl.DefaultContentPanel = this.recentStackPanel2;
            this.recentItemControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recentItemControl.Location = new System.Drawing.Point(0, 0);
            this.recentItemControl.MainPanel = this.recentStackPanel1;
            this.recentItemControl.Name = "recentItemControl";
            this.recentItemControl.SelectedTab = null;
            this.recentItemControl.Size = new System.Drawing.Size(831, 449);
            this.recentItemControl.TabIndex = 0;
            this.recentItemControl.Title = "Recent Dataviews";
            // 
            // recentStackPanel2
            // 
            this.recentStackPanel2.Name = "recentStackPanel2";
            this.recentStackPanel2.SelectedItem = null;
            // 
            // recentStackPanel1
            // 
            this.recentStackPanel1.Items.AddRange(new DevExpress.XtraBars.Ribbon.RecentItemBase[] {
            this.recentLabelToday,
            this.recentLabelYesterday,
            this.recentLabelThisWeek,
            this.recentLabelLastWeek,
            this.recentLabelOlder});
            this.recentStackPanel1.Name = "recentStackPanel1";
            this.recentStackPanel1.SelectedItem = null;
            // 
            // recentLabelToday
            // 
            this.recentLabelToday.Appearances.ItemHovered.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.recentLabelToday.Appearances.ItemHovered.Options.UseFont = true;
            this.recentLabelToday.Appearances.ItemNormal.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.recentLabelToday.Appearances.ItemNormal.ForeColor = System.Drawing.Color.DodgerBlue;
            this.recentLabelToday.Appearances.ItemNormal.Options.UseFont = true;
            this.recentLabelToday.Appearances.ItemNormal.Options.UseForeColor = true;
            this.recentLabelToday.Appearances.ItemPressed.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.recentLabelToday.Appearances.ItemPressed.Options.UseFont = true;
            this.recentLabelToday.Appearances.ItemSelected.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.recentLabelToday.Appearances.ItemSelected.Options.UseFont = true;
            this.recentLabelToday.Caption = "Today";
            this.recentLabelToday.Name = "recentLabelToday";
            this.recentLabelToday.SuperTip = null;
            // 
            // recentLabelYesterday
            // 
            this.recentLabelYesterday.Appearances.ItemHovered.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.recentLabelYesterday.Appearances.ItemHovered.ForeColor = System.Drawing.Color.DodgerBlue;
            this.recentLabelYesterday.Appearances.ItemHovered.Options.UseFont = true;
            this.recentLabelYesterday.Appearances.ItemHovered.Options.UseForeColor = true;
            this.recentLabelYesterday.Appearances.ItemNormal.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.recentLabelYesterday.Appearances.ItemNormal.ForeColor = System.Drawing.Color.DodgerBlue;
            this.recentLabelYesterday.Appearances.ItemNormal.Options.UseFont = true;
            this.recentLabelYesterday.Appearances.ItemNormal.Options.UseForeColor = true;
            this.recentLabelYesterday.Appearances.ItemPressed.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.recentLabelYesterday.Appearances.ItemPressed.ForeColor = System.Drawing.Color.DodgerBlue;
            this.recentLabelYesterday.Appearances.ItemPressed.Options.UseFont = true;
            this.recentLabelYesterday.Appearances.ItemPressed.Options.UseForeColor = true;
            this.recentLabelYesterday.Appearances.ItemSelected.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.recentLabelYesterday.Appearances.ItemSelected.ForeColor = System.Drawing.Color.DodgerBlue;
            this.recentLabelYesterday.Appearances.ItemSelected.Options.UseFont = true;
            this.recentLabelYesterday.Appearances.ItemSelected.Options.UseForeColor = true;
            this.recentLabelYesterday.Caption = "Yesterday";
            this.recentLabelYesterday.Name = "recentLabelYesterday";
            this.recentLabelYesterday.SuperTip = null;
            // 
            // recentLabelThisWeek
            // 
            this.recentLabelThisWeek.Appearances.ItemHovered.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.recentLabelThisWeek.Appearances.ItemHovered.ForeColor = System.Drawing.Color.DodgerBlue;
            this.recentLabelThisWeek.Appearances.ItemHovered.Options.UseFont = true;
            this.recentLabelThisWeek.Appearances.ItemHovered.Options.UseForeColor = true;
            this.recentLabelThisWeek.Appearances.ItemNormal.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.recentLabelThisWeek.Appearances.ItemNormal.ForeColor = System.Drawing.Color.DodgerBlue;
            this.recentLabelThisWeek.Appearances.ItemNormal.Options.UseFont = true;
            this.recentLabelThisWeek.Appearances.ItemNormal.Options.UseForeColor = true;
            this.recentLabelThisWeek.Appearances.ItemPressed.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.recentLabelThisWeek.Appearances.ItemPressed.ForeColor = System.Drawing.Color.DodgerBlue;
            this.recentLabelThisWeek.Appearances.ItemPressed.Options.UseFont = true;
            this.recentLabelThisWeek.Appearances.ItemPressed.Options.UseForeColor = true;
            this.recentLabelThisWeek.Appearances.ItemSelected.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.recentLabelThisWeek.Appearances.ItemSelected.ForeColor = System.Drawing.Color.DodgerBlue;
            this.recentLabelThisWeek.Appearances.ItemSelected.Options.UseFont = true;
            this.recentLabelThisWeek.Appearances.ItemSelected.Options.UseForeColor = true;
            this.recentLabelThisWeek.Caption = "This Week";
            this.recentLabelThisWeek.Name = "recentLabelThisWeek";
            this.recentLabelThisWeek.SuperTip = null;
            // 
            // recentLabelLastWeek
            // 
            this.recentLabelLastWeek.Appearances.ItemHovered.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.recentLabelLastWeek.Appearances.ItemHovered.ForeColor = System.Drawing.Color.DodgerBlue;
            this.recentLabelLastWeek.Appearances.ItemHovered.Options.UseFont = true;
            this.recentLabelLastWeek.Appearances.ItemHovered.Options.UseForeColor = true;
            this.recentLabelLastWeek.Appearances.ItemNormal.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.recentLabelLastWeek.Appearances.ItemNormal.ForeColor = System.Drawing.Color.DodgerBlue;
            this.recentLabelLastWeek.Appearances.ItemNormal.Options.UseFont = true;
            this.recentLabelLastWeek.Appearances.ItemNormal.Options.UseForeColor = true;
            this.recentLabelLastWeek.Appearances.ItemPressed.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.recentLabelLastWeek.Appearances.ItemPressed.ForeColor = System.Drawing.Color.DodgerBlue;
            this.recentLabelLastWeek.Appearances.ItemPressed.Options.UseFont = true;
            this.recentLabelLastWeek.Appearances.ItemPressed.Options.UseForeColor = true;
            this.recentLabelLastWeek.Appearances.ItemSelected.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.recentLabelLastWeek.Appearances.ItemSelected.ForeColor = System.Drawing.Color.DodgerBlue;
            this.recentLabelLastWeek.Appearances.ItemSelected.Options.UseFont = true;
            this.recentLabelLastWeek.Appearances.ItemSelected.Options.UseForeColor = true;
            this.recentLabelLastWeek.Caption = "Last Week";
            this.recentLabelLastWeek.Name = "recentLabelLastWeek";
            this.recentLabelLastWeek.SuperTip = null;
            // 
            // recentLabelOlder
            // 
            this.recentLabelOlder.Appearances.ItemHovered.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.recentLabelOlder.Appearances.ItemHovered.ForeColor = System.Drawing.Color.DodgerBlue;
            this.recentLabelOlder.Appearances.ItemHovered.Options.UseFont = true;
            this.recentLabelOlder.Appearances.ItemHovered.Options.UseForeColor = true;
            this.recentLabelOlder.Appearances.ItemNormal.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.recentLabelOlder.Appearances.ItemNormal.ForeColor = System.Drawing.Color.DodgerBlue;
            this.recentLabelOlder.Appearances.ItemNormal.Options.UseFont = true;
            this.recentLabelOlder.Appearances.ItemNormal.Options.UseForeColor = true;
            this.recentLabelOlder.Appearances.ItemPressed.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.recentLabelOlder.Appearances.ItemPressed.ForeColor = System.Drawing.Color.DodgerBlue;
            this.recentLabelOlder.Appearances.ItemPressed.Options.UseFont = true;
            this.recentLabelOlder.Appearances.ItemPressed.Options.UseForeColor = true;
            this.recentLabelOlder.Appearances.ItemSelected.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.recentLabelOlder.Appearances.ItemSelected.ForeColor = System.Drawing.Color.DodgerBlue;
            this.recentLabelOlder.Appearances.ItemSelected.Options.UseFont = true;
            this.recentLabelOlder.Appearances.ItemSelected.Options.UseForeColor = true;
            this.recentLabelOlder.Caption = "Older";
            this.recentLabelOlder.Name = "recentLabelOlder";
            this.recentLabelOlder.SuperTip = null;
            // 
            // backstageViewClientControl4
            // 
            this.backstageViewClientControl4.Location = new System.Drawing.Point(167, 63);
            this.backstageViewClientControl4.Name = "backstageViewClientControl4";
            this.backstageViewClientControl4.Size = new System.Drawing.Size(831, 449);
            this.backstageViewClientControl4.TabIndex = 14;
            // 
            // backstageViewClientControl10
            // 
            this.backstageViewClientControl10.Controls.Add(this.bsviewRecentLogFiles);
            this.backstageViewClientControl10.Location = new System.Drawing.Point(167, 63);
            this.backstageViewClientControl10.Name = "backstageViewClientControl10";
            this.backstageViewClientControl10.Size = new System.Drawing.Size(831, 449);
            this.backstageViewClientControl10.TabIndex = 10;
            // 
            // bsviewRecentLogFiles
            // 
            this.bsviewRecentLogFiles.DefaultContentPanel = this.recentStackPanel6;
            this.bsviewRecentLogFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bsviewRecentLogFiles.Location = new System.Drawing.Point(0, 0);
            this.bsviewRecentLogFiles.MainPanel = this.recentStackPanel5;
            this.bsviewRecentLogFiles.Name = "bsviewRecentLogFiles";
            this.bsviewRecentLogFiles.SelectedTab = null;
            this.bsviewRecentLogFiles.Size = new System.Drawing.Size(831, 449);
            this.bsviewRecentLogFiles.SplitterPosition = 400;
            this.bsviewRecentLogFiles.TabIndex = 0;
            this.bsviewRecentLogFiles.Title = "Log Files";
            // 
            // recentStackPanel6
            // 
            this.recentStackPanel6.Name = "recentStackPanel6";
            this.recentStackPanel6.SelectedItem = null;
            // 
            // recentStackPanel5
            // 
            this.recentStackPanel5.Items.AddRange(new DevExpress.XtraBars.Ribbon.RecentItemBase[] {
            this.rpinAppLog,
            this.rpinDataPortLog,
            this.rpinOPCDDELog,
            this.rpinImportLog,
            this.rpinInstallLog});
            this.recentStackPanel5.Name = "recentStackPanel5";
            this.recentStackPanel5.SelectedItem = null;
            // 
            // rpinAppLog
            // 
            this.rpinAppLog.Caption = "Application Log";
            this.rpinAppLog.Description = null;
            this.rpinAppLog.Name = "rpinAppLog";
            this.rpinAppLog.SuperTip = null;
            this.rpinAppLog.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.rpinAppLog_ItemClick);
            // 
            // rpinDataPortLog
            // 
            this.rpinDataPortLog.Caption = "DataPort Log";
            this.rpinDataPortLog.Description = null;
            this.rpinDataPortLog.Name = "rpinDataPortLog";
            this.rpinDataPortLog.SuperTip = null;
            this.rpinDataPortLog.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.rpinDataPortLog_ItemClick);
            // 
            // rpinOPCDDELog
            // 
            this.rpinOPCDDELog.Caption = "OPC/DDE Log";
            this.rpinOPCDDELog.Description = null;
            this.rpinOPCDDELog.Glyph = ((System.Drawing.Image)(resources.GetObject("rpinOPCDDELog.Glyph")));
            this.rpinOPCDDELog.Name = "rpinOPCDDELog";
            this.rpinOPCDDELog.SuperTip = null;
            this.rpinOPCDDELog.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.rpinOPCDDELog_ItemClick);
            // 
            // rpinImportLog
            // 
            this.rpinImportLog.Caption = "Import Log";
            this.rpinImportLog.Description = null;
            this.rpinImportLog.Glyph = ((System.Drawing.Image)(resources.GetObject("rpinImportLog.Glyph")));
            this.rpinImportLog.Name = "rpinImportLog";
            this.rpinImportLog.SuperTip = null;
            this.rpinImportLog.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.rpinImportLog_ItemClick);
            // 
            // rpinInstallLog
            // 
            this.rpinInstallLog.Caption = "Installation Log";
            this.rpinInstallLog.Description = null;
            this.rpinInstallLog.Glyph = ((System.Drawing.Image)(resources.GetObject("rpinInstallLog.Glyph")));
            this.rpinInstallLog.Name = "rpinInstallLog";
            this.rpinInstallLog.SuperTip = null;
            this.rpinInstallLog.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.rpinInstallLog_ItemClick);
            // 
            // backstageViewClientControl11
            // 
            this.backstageViewClientControl11.Controls.Add(this.bsviewRecentManuals);
            this.backstageViewClientControl11.Location = new System.Drawing.Point(167, 63);
            this.backstageViewClientControl11.Name = "backstageViewClientControl11";
            this.backstageViewClientControl11.Size = new System.Drawing.Size(831, 449);
            this.backstageViewClientControl11.TabIndex = 11;
            // 
            // bsviewRecentManuals
            // 
            this.bsviewRecentManuals.DefaultContentPanel = this.recentStackPanel8;
            this.bsviewRecentManuals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bsviewRecentManuals.Location = new System.Drawing.Point(0, 0);
            this.bsviewRecentManuals.MainPanel = this.recentStackPanel7;
            this.bsviewRecentManuals.Name = "bsviewRecentManuals";
            this.bsviewRecentManuals.SelectedTab = null;
            this.bsviewRecentManuals.Size = new System.Drawing.Size(831, 449);
            this.bsviewRecentManuals.SplitterPosition = 400;
            this.bsviewRecentManuals.TabIndex = 0;
            this.bsviewRecentManuals.Title = "Manuals";
            // 
            // recentStackPanel8
            // 
            this.recentStackPanel8.Name = "recentStackPanel8";
            this.recentStackPanel8.SelectedItem = null;
            // 
            // recentStackPanel7
            // 
            this.recentStackPanel7.Items.AddRange(new DevExpress.XtraBars.Ribbon.RecentItemBase[] {
            this.rpinAppManual,
            this.rpinDataPortManual,
            this.rpinReportDesignerManual});
            this.recentStackPanel7.Name = "recentStackPanel7";
            this.recentStackPanel7.SelectedItem = null;
            // 
            // rpinAppManual
            // 
            this.rpinAppManual.Caption = "Application Manual";
            this.rpinAppManual.Description = null;
            this.rpinAppManual.Glyph = ((System.Drawing.Image)(resources.GetObject("rpinAppManual.Glyph")));
            this.rpinAppManual.Name = "rpinAppManual";
            this.rpinAppManual.SuperTip = null;
            this.rpinAppManual.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.rpinAppManual_ItemClick);
            // 
            // rpinDataPortManual
            // 
            this.rpinDataPortManual.Caption = "DataPort Manual";
            this.rpinDataPortManual.Description = null;
            this.rpinDataPortManual.Name = "rpinDataPortManual";
            this.rpinDataPortManual.SuperTip = null;
            this.rpinDataPortManual.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.rpinDataPortManual_ItemClick);
            // 
            // rpinReportDesignerManual
            // 
            this.rpinReportDesignerManual.Caption = "Report Designer Manual";
            this.rpinReportDesignerManual.Description = null;
            this.rpinReportDesignerManual.Glyph = ((System.Drawing.Image)(resources.GetObject("rpinReportDesignerManual.Glyph")));
            this.rpinReportDesignerManual.Name = "rpinReportDesignerManual";
            this.rpinReportDesignerManual.SuperTip = null;
            this.rpinReportDesignerManual.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.rpinReportDesignerManual_ItemClick);
            // 
            // backstageViewClientControl7
            // 
            this.backstageViewClientControl7.Location = new System.Drawing.Point(167, 63);
            this.backstageViewClientControl7.Name = "backstageViewClientControl7";
            this.backstageViewClientControl7.Size = new System.Drawing.Size(831, 449);
            this.backstageViewClientControl7.TabIndex = 16;
            // 
            // backstageViewClientControl8
            // 
            this.backstageViewClientControl8.Location = new System.Drawing.Point(167, 63);
            this.backstageViewClientControl8.Name = "backstageViewClientControl8";
            this.backstageViewClientControl8.Size = new System.Drawing.Size(831, 449);
            this.backstageViewClientControl8.TabIndex = 17;
            // 
            // backstageViewClientControl9
            // 
            this.backstageViewClientControl9.Location = new System.Drawing.Point(167, 63);
            this.backstageViewClientControl9.Name = "backstageViewClientControl9";
            this.backstageViewClientControl9.Size = new System.Drawing.Size(831, 449);
            this.backstageViewClientControl9.TabIndex = 18;
            // 
            // bsviewAppInfo
            // 
            this.bsviewAppInfo.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewAppInfo.Appearance.Options.UseFont = true;
            this.bsviewAppInfo.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewAppInfo.AppearanceDisabled.Options.UseFont = true;
            this.bsviewAppInfo.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewAppInfo.AppearanceHover.Options.UseFont = true;
            this.bsviewAppInfo.AppearanceSelected.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewAppInfo.AppearanceSelected.Options.UseFont = true;
            this.bsviewAppInfo.Caption = "Application Info";
            this.bsviewAppInfo.ContentControl = this.backstageViewClientControl1;
            this.bsviewAppInfo.Name = "bsviewAppInfo";
            this.bsviewAppInfo.Selected = false;
            this.bsviewAppInfo.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsviewAppInfo_SelectedChanged);
            // 
            // bsviewOpenDatabase
            // 
            this.bsviewOpenDatabase.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewOpenDatabase.Appearance.Options.UseFont = true;
            this.bsviewOpenDatabase.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewOpenDatabase.AppearanceDisabled.Options.UseFont = true;
            this.bsviewOpenDatabase.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewOpenDatabase.AppearanceHover.Options.UseFont = true;
            this.bsviewOpenDatabase.AppearanceSelected.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewOpenDatabase.AppearanceSelected.Options.UseFont = true;
            this.bsviewOpenDatabase.Caption = "Open Database";
            this.bsviewOpenDatabase.ContentControl = this.backstageViewClientControl2;
            this.bsviewOpenDatabase.Name = "bsviewOpenDatabase";
            this.bsviewOpenDatabase.Selected = false;
            this.bsviewOpenDatabase.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsviewOpenDatabase_SelectedChanged);
            // 
            // bsviewOptions
            // 
            this.bsviewOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewOptions.Appearance.Options.UseFont = true;
            this.bsviewOptions.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewOptions.AppearanceDisabled.Options.UseFont = true;
            this.bsviewOptions.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewOptions.AppearanceHover.Options.UseFont = true;
            this.bsviewOptions.AppearanceSelected.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewOptions.AppearanceSelected.Options.UseFont = true;
            this.bsviewOptions.Caption = "Options";
            this.bsviewOptions.ContentControl = this.backstageViewClientControl3;
            this.bsviewOptions.Name = "bsviewOptions";
            this.bsviewOptions.Selected = false;
            this.bsviewOptions.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsviewOptions_SelectedChanged);
            // 
            // bsviewRecentDVs
            // 
            this.bsviewRecentDVs.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewRecentDVs.Appearance.Options.UseFont = true;
            this.bsviewRecentDVs.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewRecentDVs.AppearanceDisabled.Options.UseFont = true;
            this.bsviewRecentDVs.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewRecentDVs.AppearanceHover.Options.UseFont = true;
            this.bsviewRecentDVs.AppearanceSelected.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewRecentDVs.AppearanceSelected.Options.UseFont = true;
            this.bsviewRecentDVs.Caption = "Recent DataViews";
            this.bsviewRecentDVs.ContentControl = this.backstageViewClientControl5;
            this.bsviewRecentDVs.Name = "bsviewRecentDVs";
            this.bsviewRecentDVs.Selected = false;
            // 
            // bsviewLoggedDocuments
            // 
            this.bsviewLoggedDocuments.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewLoggedDocuments.Appearance.Options.UseFont = true;
            this.bsviewLoggedDocuments.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewLoggedDocuments.AppearanceDisabled.Options.UseFont = true;
            this.bsviewLoggedDocuments.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewLoggedDocuments.AppearanceHover.Options.UseFont = true;
            this.bsviewLoggedDocuments.AppearanceSelected.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewLoggedDocuments.AppearanceSelected.Options.UseFont = true;
            this.bsviewLoggedDocuments.Caption = "Logged Documents";
            this.bsviewLoggedDocuments.ContentControl = this.backstageViewClientControl4;
            this.bsviewLoggedDocuments.Name = "bsviewLoggedDocuments";
            this.bsviewLoggedDocuments.Selected = false;
            this.bsviewLoggedDocuments.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsviewLoggedDocuments_SelectedChanged);
            // 
            // bsviewLogFiles
            // 
            this.bsviewLogFiles.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewLogFiles.Appearance.Options.UseFont = true;
            this.bsviewLogFiles.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewLogFiles.AppearanceDisabled.Options.UseFont = true;
            this.bsviewLogFiles.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewLogFiles.AppearanceHover.Options.UseFont = true;
            this.bsviewLogFiles.AppearanceSelected.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewLogFiles.AppearanceSelected.Options.UseFont = true;
            this.bsviewLogFiles.Caption = "Log Files";
            this.bsviewLogFiles.ContentControl = this.backstageViewClientControl10;
            this.bsviewLogFiles.Name = "bsviewLogFiles";
            this.bsviewLogFiles.Selected = false;
            // 
            // bsviewManuals
            // 
            this.bsviewManuals.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewManuals.Appearance.Options.UseFont = true;
            this.bsviewManuals.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewManuals.AppearanceDisabled.Options.UseFont = true;
            this.bsviewManuals.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewManuals.AppearanceHover.Options.UseFont = true;
            this.bsviewManuals.AppearanceSelected.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewManuals.AppearanceSelected.Options.UseFont = true;
            this.bsviewManuals.Caption = "Manuals";
            this.bsviewManuals.ContentControl = this.backstageViewClientControl11;
            this.bsviewManuals.Name = "bsviewManuals";
            this.bsviewManuals.Selected = false;
            // 
            // bsviewHelp
            // 
            this.bsviewHelp.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewHelp.Appearance.Options.UseFont = true;
            this.bsviewHelp.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewHelp.AppearanceDisabled.Options.UseFont = true;
            this.bsviewHelp.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewHelp.AppearanceHover.Options.UseFont = true;
            this.bsviewHelp.AppearanceSelected.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewHelp.AppearanceSelected.Options.UseFont = true;
            this.bsviewHelp.Caption = "Help";
            this.bsviewHelp.ContentControl = this.backstageViewClientControl6;
            this.bsviewHelp.Name = "bsviewHelp";
            this.bsviewHelp.Selected = true;
            this.bsviewHelp.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsviewHelp_SelectedChanged);
            // 
            // bsviewAbout
            // 
            this.bsviewAbout.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewAbout.Appearance.Options.UseFont = true;
            this.bsviewAbout.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewAbout.AppearanceDisabled.Options.UseFont = true;
            this.bsviewAbout.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewAbout.AppearanceHover.Options.UseFont = true;
            this.bsviewAbout.AppearanceSelected.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewAbout.AppearanceSelected.Options.UseFont = true;
            this.bsviewAbout.Caption = "About";
            this.bsviewAbout.ContentControl = this.backstageViewClientControl7;
            this.bsviewAbout.Name = "bsviewAbout";
            this.bsviewAbout.Selected = false;
            this.bsviewAbout.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsviewAbout_SelectedChanged);
            // 
            // bsviewWhatsNew
            // 
            this.bsviewWhatsNew.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewWhatsNew.Appearance.Options.UseFont = true;
            this.bsviewWhatsNew.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewWhatsNew.AppearanceDisabled.Options.UseFont = true;
            this.bsviewWhatsNew.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewWhatsNew.AppearanceHover.Options.UseFont = true;
            this.bsviewWhatsNew.AppearanceSelected.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewWhatsNew.AppearanceSelected.Options.UseFont = true;
            this.bsviewWhatsNew.Caption = "What\'s New";
            this.bsviewWhatsNew.ContentControl = this.backstageViewClientControl8;
            this.bsviewWhatsNew.Name = "bsviewWhatsNew";
            this.bsviewWhatsNew.Selected = false;
            this.bsviewWhatsNew.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsviewWhatsNew_SelectedChanged);
            // 
            // bsviewExit
            // 
            this.bsviewExit.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewExit.Appearance.Options.UseFont = true;
            this.bsviewExit.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewExit.AppearanceDisabled.Options.UseFont = true;
            this.bsviewExit.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewExit.AppearanceHover.Options.UseFont = true;
            this.bsviewExit.AppearanceSelected.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewExit.AppearanceSelected.Options.UseFont = true;
            this.bsviewExit.Caption = "Exit";
            this.bsviewExit.ContentControl = this.backstageViewClientControl9;
            this.bsviewExit.Name = "bsviewExit";
            this.bsviewExit.Selected = false;
            this.bsviewExit.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsviewExit_SelectedChanged);
            // 
            // smallImages
            // 
            this.smallImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("smallImages.ImageStream")));
            this.smallImages.RegisterAssemblies(new string[] {
            "SharedResources"});
            this.smallImages.Images.SetKeyName(0, "go2tech_16x.png");
            this.smallImages.InsertImage(1, "CalculateNow_16x.png", "ZendeLia.SharedResources.Resources.CalculateNow_16x.png", 1);
            this.smallImages.Images.SetKeyName(1, "CalculateNow_16x.png");
            this.smallImages.InsertImage(1, "BestFit_16x.png", "ZendeLia.SharedResources.Resources.BestFit_16x.png", 2);
            this.smallImages.Images.SetKeyName(2, "BestFit_16x.png");
            this.smallImages.Images.SetKeyName(3, "Announcement_16x.png");
            this.smallImages.InsertImage(1, "Key_16x.png", "ZendeLia.SharedResources.Resources.Key_16x.png", 4);
            this.smallImages.Images.SetKeyName(4, "Key_16x.png");
            // 
            // rbtnOpen
            // 
            this.rbtnOpen.Caption = "Open";
            this.rbtnOpen.Id = 1;
            this.rbtnOpen.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnOpen.ImageOptions.Image")));
            this.rbtnOpen.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnOpen.ImageOptions.LargeImage")));
            this.rbtnOpen.Name = "rbtnOpen";
            this.rbtnOpen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem1.Text = "Open an existing DataView";
            superToolTip1.Items.Add(toolTipItem1);
            this.rbtnOpen.SuperTip = superToolTip1;
            this.rbtnOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnOpen_ItemClick);
            // 
            // rbtnNew
            // 
            this.rbtnNew.Caption = "New";
            this.rbtnNew.Id = 2;
            this.rbtnNew.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnNew.ImageOptions.Image")));
            this.rbtnNew.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnNew.ImageOptions.LargeImage")));
            this.rbtnNew.Name = "rbtnNew";
            this.rbtnNew.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem2.Text = "Start a new DataView";
            superToolTip2.Items.Add(toolTipItem2);
            this.rbtnNew.SuperTip = superToolTip2;
            this.rbtnNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnNew_ItemClick);
            // 
            // rbtnProperties
            // 
            this.rbtnProperties.Caption = "Properties";
            this.rbtnProperties.Id = 3;
            this.rbtnProperties.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnProperties.ImageOptions.Image")));
            this.rbtnProperties.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnProperties.ImageOptions.LargeImage")));
            this.rbtnProperties.Name = "rbtnProperties";
            toolTipItem3.Text = "Edit the current DataView";
            superToolTip3.Items.Add(toolTipItem3);
            this.rbtnProperties.SuperTip = superToolTip3;
            this.rbtnProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnProperties_ItemClick);
            // 
            // rbtnSave
            // 
            this.rbtnSave.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.rbtnSave.Caption = "Save";
            this.rbtnSave.DropDownControl = this.popupmenuSave;
            this.rbtnSave.Id = 4;
            this.rbtnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnSave.ImageOptions.Image")));
            this.rbtnSave.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnSave.ImageOptions.LargeImage")));
            this.rbtnSave.Name = "rbtnSave";
            this.rbtnSave.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSave_ItemClick);
            // 
            // popupmenuSave
            // 
            this.popupmenuSave.ItemLinks.Add(this.rbtnSaveAs);
            this.popupmenuSave.ItemLinks.Add(this.rbtnSaveAll);
            this.popupmenuSave.Name = "popupmenuSave";
            this.popupmenuSave.Ribbon = this.ribbon;
            // 
            // rbtnSaveAs
            // 
            this.rbtnSaveAs.Caption = "Save As...";
            this.rbtnSaveAs.Id = 12;
            this.rbtnSaveAs.Name = "rbtnSaveAs";
            this.rbtnSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSaveAs_ItemClick);
            // 
            // rbtnSaveAll
            // 
            this.rbtnSaveAll.Caption = "Save All";
            this.rbtnSaveAll.Id = 47;
            this.rbtnSaveAll.Name = "rbtnSaveAll";
            this.rbtnSaveAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSaveAll_ItemClick);
            // 
            // rbtnCalculate
            // 
            this.rbtnCalculate.Caption = "Calculate";
            this.rbtnCalculate.Id = 5;
            this.rbtnCalculate.ImageOptions.ImageIndex = 1;
            this.rbtnCalculate.ImageOptions.LargeImageIndex = 1;
            this.rbtnCalculate.Name = "rbtnCalculate";
            this.rbtnCalculate.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnCalculate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnCalculate_ItemClick);
            // 
            // rbtnPrint
            // 
            this.rbtnPrint.Caption = "Print";
            this.rbtnPrint.Id = 6;
            this.rbtnPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnPrint.ImageOptions.Image")));
            this.rbtnPrint.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnPrint.ImageOptions.LargeImage")));
            this.rbtnPrint.Name = "rbtnPrint";
            this.rbtnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnPrint_ItemClick);
            // 
            // rmenuResizeColumns
            // 
            this.rmenuResizeColumns.Caption = "Resize Columns";
            this.rmenuResizeColumns.Id = 8;
            this.rmenuResizeColumns.ImageOptions.ImageIndex = 2;
            this.rmenuResizeColumns.ImageOptions.LargeImageIndex = 2;
            this.rmenuResizeColumns.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnResizeAllColumns),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnResizeSelectedColumns)});
            this.rmenuResizeColumns.Name = "rmenuResizeColumns";
            this.rmenuResizeColumns.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // rbtnResizeAllColumns
            // 
            this.rbtnResizeAllColumns.Caption = "All columns";
            this.rbtnResizeAllColumns.Id = 48;
            this.rbtnResizeAllColumns.Name = "rbtnResizeAllColumns";
            this.rbtnResizeAllColumns.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnResizeAllColumns_ItemClick);
            // 
            // rbtnResizeSelectedColumns
            // 
            this.rbtnResizeSelectedColumns.Caption = "Selected columns";
            this.rbtnResizeSelectedColumns.Id = 49;
            this.rbtnResizeSelectedColumns.Name = "rbtnResizeSelectedColumns";
            this.rbtnResizeSelectedColumns.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnResizeSelectedColumns_ItemClick);
            // 
            // rmenuSwitch
            // 
            this.rmenuSwitch.Caption = "Switch";
            this.rmenuSwitch.Id = 9;
            this.rmenuSwitch.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rmenuSwitch.ImageOptions.Image")));
            this.rmenuSwitch.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rmenuSwitch.ImageOptions.LargeImage")));
            this.rmenuSwitch.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mdiChildList)});
            this.rmenuSwitch.Name = "rmenuSwitch";
            this.rmenuSwitch.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // mdiChildList
            // 
            this.mdiChildList.Caption = "Open Forms";
            this.mdiChildList.Id = 65;
            this.mdiChildList.Name = "mdiChildList";
            // 
            // rmenuArrange
            // 
            this.rmenuArrange.Caption = "Arrange";
            this.rmenuArrange.Id = 10;
            this.rmenuArrange.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rmenuArrange.ImageOptions.Image")));
            this.rmenuArrange.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rmenuArrange.ImageOptions.LargeImage")));
            this.rmenuArrange.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnCascade),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnTileHorz),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnTileVert),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnArrangeIcons),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnMinimizeAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnRestoreAll)});
            this.rmenuArrange.Name = "rmenuArrange";
            this.rmenuArrange.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rmenuArrange.Popup += new System.EventHandler(this.rmenuArrange_Popup);
            // 
            // rbtnCascade
            // 
            this.rbtnCascade.Caption = "Cascade";
            this.rbtnCascade.Id = 51;
            this.rbtnCascade.Name = "rbtnCascade";
            this.rbtnCascade.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnCascade_ItemClick);
            // 
            // rbtnTileHorz
            // 
            this.rbtnTileHorz.Caption = "Tile horizontally";
            this.rbtnTileHorz.Id = 52;
            this.rbtnTileHorz.Name = "rbtnTileHorz";
            this.rbtnTileHorz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnTileHorz_ItemClick);
            // 
            // rbtnTileVert
            // 
            this.rbtnTileVert.Caption = "Tile vertically";
            this.rbtnTileVert.Id = 53;
            this.rbtnTileVert.Name = "rbtnTileVert";
            this.rbtnTileVert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnTileVert_ItemClick);
            // 
            // rbtnArrangeIcons
            // 
            this.rbtnArrangeIcons.Caption = "Arrange icons";
            this.rbtnArrangeIcons.Id = 54;
            this.rbtnArrangeIcons.Name = "rbtnArrangeIcons";
            this.rbtnArrangeIcons.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnArrangeIcons_ItemClick);
            // 
            // rbtnMinimizeAll
            // 
            this.rbtnMinimizeAll.Caption = "Minimize all";
            this.rbtnMinimizeAll.Id = 55;
            this.rbtnMinimizeAll.Name = "rbtnMinimizeAll";
            this.rbtnMinimizeAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnMinimizeAll_ItemClick);
            // 
            // rbtnRestoreAll
            // 
            this.rbtnRestoreAll.Caption = "Restore all";
            this.rbtnRestoreAll.Id = 56;
            this.rbtnRestoreAll.Name = "rbtnRestoreAll";
            this.rbtnRestoreAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnRestoreAll_ItemClick);
            // 
            // rbtnCloseAll
            // 
            this.rbtnCloseAll.Caption = "Close All";
            this.rbtnCloseAll.Id = 11;
            this.rbtnCloseAll.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCloseAll.ImageOptions.Image")));
            this.rbtnCloseAll.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnCloseAll.ImageOptions.LargeImage")));
            this.rbtnCloseAll.Name = "rbtnCloseAll";
            this.rbtnCloseAll.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnCloseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnCloseAll_ItemClick);
            // 
            // rstaticClock
            // 
            this.rstaticClock.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.rstaticClock.Caption = "Clock";
            this.rstaticClock.Id = 13;
            this.rstaticClock.Name = "rstaticClock";
            this.rstaticClock.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // rbtnCellZoom
            // 
            this.rbtnCellZoom.Caption = "Cell Zoom";
            this.rbtnCellZoom.Id = 14;
            this.rbtnCellZoom.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCellZoom.ImageOptions.Image")));
            this.rbtnCellZoom.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnCellZoom.ImageOptions.LargeImage")));
            this.rbtnCellZoom.Name = "rbtnCellZoom";
            this.rbtnCellZoom.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // rmenuHourlyInterval
            // 
            this.rmenuHourlyInterval.Caption = "Hourly Interval";
            this.rmenuHourlyInterval.Id = 15;
            this.rmenuHourlyInterval.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rmenuHourlyInterval.ImageOptions.Image")));
            this.rmenuHourlyInterval.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rmenuHourlyInterval.ImageOptions.LargeImage")));
            this.rmenuHourlyInterval.Name = "rmenuHourlyInterval";
            this.rmenuHourlyInterval.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // rchkShowAllHourly
            // 
            this.rchkShowAllHourly.Caption = "Show All Hourly";
            this.rchkShowAllHourly.Id = 16;
            this.rchkShowAllHourly.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rchkShowAllHourly.ImageOptions.Image")));
            this.rchkShowAllHourly.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rchkShowAllHourly.ImageOptions.LargeImage")));
            this.rchkShowAllHourly.Name = "rchkShowAllHourly";
            this.rchkShowAllHourly.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rchkShowAllHourly.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rchkShowAllHourly_CheckedChanged);
            // 
            // rbtnGo2Tech
            // 
            this.rbtnGo2Tech.Caption = "Go2Tech";
            this.rbtnGo2Tech.Id = 17;
            this.rbtnGo2Tech.ImageOptions.ImageIndex = 0;
            this.rbtnGo2Tech.ImageOptions.LargeImageIndex = 0;
            this.rbtnGo2Tech.Name = "rbtnGo2Tech";
            this.rbtnGo2Tech.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnGo2Tech.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnGo2Tech_ItemClick);
            // 
            // rbtnEmail
            // 
            this.rbtnEmail.Caption = "Send Email";
            this.rbtnEmail.Id = 18;
            this.rbtnEmail.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnEmail.ImageOptions.Image")));
            this.rbtnEmail.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnEmail.ImageOptions.LargeImage")));
            this.rbtnEmail.Name = "rbtnEmail";
            this.rbtnEmail.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnEmail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEmail_ItemClick);
            // 
            // rbtnWebsite
            // 
            this.rbtnWebsite.Caption = "Visit Website";
            this.rbtnWebsite.Id = 19;
            this.rbtnWebsite.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnWebsite.ImageOptions.Image")));
            this.rbtnWebsite.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnWebsite.ImageOptions.LargeImage")));
            this.rbtnWebsite.Name = "rbtnWebsite";
            this.rbtnWebsite.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem4.Text = "Visit ZendeLia website";
            superToolTip4.Items.Add(toolTipItem4);
            this.rbtnWebsite.SuperTip = superToolTip4;
            this.rbtnWebsite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnWebsite_ItemClick);
            // 
            // rbtnLicense
            // 
            this.rbtnLicense.Caption = "License #";
            this.rbtnLicense.Id = 20;
            this.rbtnLicense.ImageOptions.ImageIndex = 4;
            this.rbtnLicense.ImageOptions.LargeImageIndex = 3;
            this.rbtnLicense.Name = "rbtnLicense";
            this.rbtnLicense.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnLicense.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLicense_ItemClick);
            // 
            // rbtnUpdates
            // 
            this.rbtnUpdates.Caption = "Check for Updates";
            this.rbtnUpdates.Id = 21;
            this.rbtnUpdates.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnUpdates.ImageOptions.Image")));
            this.rbtnUpdates.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnUpdates.ImageOptions.LargeImage")));
            this.rbtnUpdates.Name = "rbtnUpdates";
            this.rbtnUpdates.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnUpdates.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnUpdates_ItemClick);
            // 
            // rbtnFileVersions
            // 
            this.rbtnFileVersions.Caption = "File Versions";
            this.rbtnFileVersions.Id = 22;
            this.rbtnFileVersions.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnFileVersions.ImageOptions.Image")));
            this.rbtnFileVersions.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnFileVersions.ImageOptions.LargeImage")));
            this.rbtnFileVersions.Name = "rbtnFileVersions";
            this.rbtnFileVersions.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnFileVersions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnFileVersions_ItemClick);
            // 
            // rbtnUndo
            // 
            this.rbtnUndo.Caption = "Undo";
            this.rbtnUndo.Id = 23;
            this.rbtnUndo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnUndo.ImageOptions.Image")));
            this.rbtnUndo.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnUndo.ImageOptions.LargeImage")));
            this.rbtnUndo.Name = "rbtnUndo";
            this.rbtnUndo.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnUndo_ItemClick);
            // 
            // rbtnRedo
            // 
            this.rbtnRedo.Caption = "Redo";
            this.rbtnRedo.Id = 24;
            this.rbtnRedo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnRedo.ImageOptions.Image")));
            this.rbtnRedo.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnRedo.ImageOptions.LargeImage")));
            this.rbtnRedo.Name = "rbtnRedo";
            this.rbtnRedo.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnRedo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnRedo_ItemClick);
            // 
            // rbtnCut
            // 
            this.rbtnCut.Caption = "Cut";
            this.rbtnCut.Id = 25;
            this.rbtnCut.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCut.ImageOptions.Image")));
            this.rbtnCut.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnCut.ImageOptions.LargeImage")));
            this.rbtnCut.Name = "rbtnCut";
            this.rbtnCut.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnCut_ItemClick);
            // 
            // rbtnCopy
            // 
            this.rbtnCopy.Caption = "Copy";
            this.rbtnCopy.Id = 26;
            this.rbtnCopy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCopy.ImageOptions.Image")));
            this.rbtnCopy.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnCopy.ImageOptions.LargeImage")));
            this.rbtnCopy.Name = "rbtnCopy";
            this.rbtnCopy.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnCopy_ItemClick);
            // 
            // rbtnPaste
            // 
            this.rbtnPaste.Caption = "Paste";
            this.rbtnPaste.Id = 27;
            this.rbtnPaste.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnPaste.ImageOptions.Image")));
            this.rbtnPaste.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnPaste.ImageOptions.LargeImage")));
            this.rbtnPaste.Name = "rbtnPaste";
            this.rbtnPaste.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnPaste_ItemClick);
            // 
            // rbtnDelete
            // 
            this.rbtnDelete.Caption = "Delete";
            this.rbtnDelete.Id = 28;
            this.rbtnDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnDelete.ImageOptions.Image")));
            this.rbtnDelete.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnDelete.ImageOptions.LargeImage")));
            this.rbtnDelete.Name = "rbtnDelete";
            this.rbtnDelete.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnDelete_ItemClick);
            // 
            // rbtnAddData
            // 
            this.rbtnAddData.Caption = "Add Data";
            this.rbtnAddData.Id = 29;
            this.rbtnAddData.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnAddData.ImageOptions.Image")));
            this.rbtnAddData.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnAddData.ImageOptions.LargeImage")));
            this.rbtnAddData.Name = "rbtnAddData";
            this.rbtnAddData.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnAddData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnAddData_ItemClick);
            // 
            // rbtnReviewData
            // 
            this.rbtnReviewData.Caption = "Review Data";
            this.rbtnReviewData.Id = 30;
            this.rbtnReviewData.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnReviewData.ImageOptions.Image")));
            this.rbtnReviewData.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnReviewData.ImageOptions.LargeImage")));
            this.rbtnReviewData.Name = "rbtnReviewData";
            this.rbtnReviewData.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnReviewData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnReviewData_ItemClick);
            // 
            // rbtnAlphaCode
            // 
            this.rbtnAlphaCode.Caption = "Alpha Code";
            this.rbtnAlphaCode.Id = 31;
            this.rbtnAlphaCode.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnAlphaCode.ImageOptions.Image")));
            this.rbtnAlphaCode.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnAlphaCode.ImageOptions.LargeImage")));
            this.rbtnAlphaCode.Name = "rbtnAlphaCode";
            this.rbtnAlphaCode.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnAlphaCode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnAlphaCode_ItemClick);
            // 
            // rmenuQuickNote
            // 
            this.rmenuQuickNote.Caption = "Quick Note";
            this.rmenuQuickNote.Id = 32;
            this.rmenuQuickNote.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rmenuQuickNote.ImageOptions.Image")));
            this.rmenuQuickNote.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rmenuQuickNote.ImageOptions.LargeImage")));
            this.rmenuQuickNote.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnQuickNoteEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnQuickNotePrint)});
            this.rmenuQuickNote.Name = "rmenuQuickNote";
            this.rmenuQuickNote.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rmenuQuickNote.Popup += new System.EventHandler(this.rmenuQuickNote_Popup);
            // 
            // rbtnQuickNoteEdit
            // 
            this.rbtnQuickNoteEdit.Caption = "View/Edit";
            this.rbtnQuickNoteEdit.Id = 34;
            this.rbtnQuickNoteEdit.Name = "rbtnQuickNoteEdit";
            this.rbtnQuickNoteEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnQuickNoteEdit_ItemClick);
            // 
            // rbtnQuickNotePrint
            // 
            this.rbtnQuickNotePrint.Caption = "Print";
            this.rbtnQuickNotePrint.Id = 35;
            this.rbtnQuickNotePrint.Name = "rbtnQuickNotePrint";
            this.rbtnQuickNotePrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnQuickNotePrint_ItemClick);
            // 
            // rbtnFind
            // 
            this.rbtnFind.Caption = "Find";
            this.rbtnFind.Id = 33;
            this.rbtnFind.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnFind.ImageOptions.Image")));
            this.rbtnFind.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnFind.ImageOptions.LargeImage")));
            this.rbtnFind.Name = "rbtnFind";
            this.rbtnFind.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnFind.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnFind_ItemClick);
            // 
            // rbtnFillBlock
            // 
            this.rbtnFillBlock.Caption = "Fill Block";
            this.rbtnFillBlock.Id = 36;
            this.rbtnFillBlock.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnFillBlock.ImageOptions.Image")));
            this.rbtnFillBlock.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnFillBlock.ImageOptions.LargeImage")));
            this.rbtnFillBlock.Name = "rbtnFillBlock";
            this.rbtnFillBlock.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnFillBlock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnFillBlock_ItemClick);
            // 
            // rbtnBlockSummary
            // 
            this.rbtnBlockSummary.Caption = "Block Summary";
            this.rbtnBlockSummary.Id = 37;
            this.rbtnBlockSummary.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnBlockSummary.ImageOptions.Image")));
            this.rbtnBlockSummary.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnBlockSummary.ImageOptions.LargeImage")));
            this.rbtnBlockSummary.Name = "rbtnBlockSummary";
            this.rbtnBlockSummary.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnBlockSummary.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnBlockSummary_ItemClick);
            // 
            // rbtnReadBlock
            // 
            this.rbtnReadBlock.Caption = "Read Block";
            this.rbtnReadBlock.Id = 38;
            this.rbtnReadBlock.ImageOptions.ImageIndex = 3;
            this.rbtnReadBlock.Name = "rbtnReadBlock";
            this.rbtnReadBlock.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnReadBlock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnReadBlock_ItemClick);
            // 
            // rbtnImport
            // 
            this.rbtnImport.Caption = "Import";
            this.rbtnImport.Id = 39;
            this.rbtnImport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnImport.ImageOptions.Image")));
            this.rbtnImport.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnImport.ImageOptions.LargeImage")));
            this.rbtnImport.Name = "rbtnImport";
            this.rbtnImport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnImport_ItemClick);
            // 
            // rmenuExport
            // 
            this.rmenuExport.Caption = "Export";
            this.rmenuExport.Id = 40;
            this.rmenuExport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rmenuExport.ImageOptions.Image")));
            this.rmenuExport.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rmenuExport.ImageOptions.LargeImage")));
            this.rmenuExport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnExportCSV),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnExportExcel),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnExportXML)});
            this.rmenuExport.Name = "rmenuExport";
            this.rmenuExport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // rbtnExportCSV
            // 
            this.rbtnExportCSV.Caption = "Export as CSV";
            this.rbtnExportCSV.Id = 42;
            this.rbtnExportCSV.Name = "rbtnExportCSV";
            this.rbtnExportCSV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnExportCSV_ItemClick);
            // 
            // rbtnExportExcel
            // 
            this.rbtnExportExcel.Caption = "Export as Excel";
            this.rbtnExportExcel.Id = 43;
            this.rbtnExportExcel.Name = "rbtnExportExcel";
            this.rbtnExportExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnExportExcel_ItemClick);
            // 
            // rbtnExportXML
            // 
            this.rbtnExportXML.Caption = "Export as XML";
            this.rbtnExportXML.Id = 44;
            this.rbtnExportXML.Name = "rbtnExportXML";
            this.rbtnExportXML.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnExportXML_ItemClick);
            // 
            // rmenuEDV
            // 
            this.rmenuEDV.Caption = "eDV";
            this.rmenuEDV.Id = 41;
            this.rmenuEDV.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rmenuEDV.ImageOptions.Image")));
            this.rmenuEDV.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rmenuEDV.ImageOptions.LargeImage")));
            this.rmenuEDV.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnExportEDV),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSetEDVEmail)});
            this.rmenuEDV.Name = "rmenuEDV";
            this.rmenuEDV.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // rbtnExportEDV
            // 
            this.rbtnExportEDV.Caption = "Export eDV";
            this.rbtnExportEDV.Id = 45;
            this.rbtnExportEDV.Name = "rbtnExportEDV";
            this.rbtnExportEDV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnExportEDV_ItemClick);
            // 
            // rbtnSetEDVEmail
            // 
            this.rbtnSetEDVEmail.Caption = "Set eDV return email";
            this.rbtnSetEDVEmail.Id = 46;
            this.rbtnSetEDVEmail.Name = "rbtnSetEDVEmail";
            this.rbtnSetEDVEmail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSetEDVEmail_ItemClick);
            // 
            // barLinkContainerItem1
            // 
            this.barLinkContainerItem1.Caption = "barLinkContainerItem1";
            this.barLinkContainerItem1.Id = 57;
            this.barLinkContainerItem1.Name = "barLinkContainerItem1";
            // 
            // rchkIntermittent
            // 
            this.rchkIntermittent.Caption = "Intermittent";
            this.rchkIntermittent.Id = 58;
            this.rchkIntermittent.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rchkIntermittent.ImageOptions.Image")));
            this.rchkIntermittent.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rchkIntermittent.ImageOptions.LargeImage")));
            this.rchkIntermittent.Name = "rchkIntermittent";
            this.rchkIntermittent.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rchkIntermittent.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rchkIntermittent_CheckedChanged);
            // 
            // rbtnRefresh
            // 
            this.rbtnRefresh.Caption = "Refresh";
            this.rbtnRefresh.Id = 59;
            this.rbtnRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnRefresh.ImageOptions.Image")));
            this.rbtnRefresh.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnRefresh.ImageOptions.LargeImage")));
            this.rbtnRefresh.Name = "rbtnRefresh";
            this.rbtnRefresh.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnRefresh_ItemClick);
            // 
            // rmenuDisplayRange
            // 
            this.rmenuDisplayRange.Caption = "Display Range";
            this.rmenuDisplayRange.Id = 60;
            this.rmenuDisplayRange.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rmenuDisplayRange.ImageOptions.Image")));
            this.rmenuDisplayRange.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rmenuDisplayRange.ImageOptions.LargeImage")));
            this.rmenuDisplayRange.Name = "rmenuDisplayRange";
            this.rmenuDisplayRange.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "barSubItem1";
            this.barSubItem1.Id = 61;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // rdateStart
            // 
            this.rdateStart.Caption = "Start Date:";
            this.rdateStart.Edit = this.repositoryItemDateEdit1;
            this.rdateStart.EditWidth = 100;
            this.rdateStart.Id = 62;
            this.rdateStart.Name = "rdateStart";
            toolTipItem6.Text = "Select start date";
            superToolTip6.Items.Add(toolTipItem6);
            this.rdateStart.SuperTip = superToolTip6;
            this.rdateStart.EditValueChanged += new System.EventHandler(this.rdateStart_EditValueChanged);
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemDateEdit1.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
            this.repositoryItemDateEdit1.AppearanceDisabled.Options.UseBackColor = true;
            this.repositoryItemDateEdit1.AppearanceReadOnly.BackColor = System.Drawing.SystemColors.Control;
            this.repositoryItemDateEdit1.AppearanceReadOnly.Options.UseBackColor = true;
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("repositoryItemDateEdit1.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.repositoryItemDateEdit1.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.SelectionMode = DevExpress.XtraEditors.Repository.CalendarSelectionMode.Multiple;
            // 
            // rdateEnd
            // 
            this.rdateEnd.CanOpenEdit = false;
            this.rdateEnd.Caption = "End Date:";
            this.rdateEnd.Edit = this.repositoryItemDateEdit2;
            this.rdateEnd.EditWidth = 100;
            this.rdateEnd.Id = 63;
            this.rdateEnd.Name = "rdateEnd";
            toolTipItem5.Text = "Select end date";
            superToolTip5.Items.Add(toolTipItem5);
            this.rdateEnd.SuperTip = superToolTip5;
            this.rdateEnd.EditValueChanged += new System.EventHandler(this.rdateEnd_EditValueChanged);
            // 
            // repositoryItemDateEdit2
            // 
            this.repositoryItemDateEdit2.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemDateEdit2.AllowFocused = false;
            this.repositoryItemDateEdit2.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemDateEdit2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.repositoryItemDateEdit2.Appearance.Options.UseBackColor = true;
            this.repositoryItemDateEdit2.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
            this.repositoryItemDateEdit2.AppearanceDisabled.Options.UseBackColor = true;
            this.repositoryItemDateEdit2.AppearanceDropDown.BackColor = System.Drawing.SystemColors.Control;
            this.repositoryItemDateEdit2.AppearanceDropDown.Options.UseBackColor = true;
            this.repositoryItemDateEdit2.AppearanceFocused.BackColor = System.Drawing.SystemColors.Control;
            this.repositoryItemDateEdit2.AppearanceFocused.Options.UseBackColor = true;
            this.repositoryItemDateEdit2.AppearanceReadOnly.BackColor = System.Drawing.SystemColors.Control;
            this.repositoryItemDateEdit2.AppearanceReadOnly.Options.UseBackColor = true;
            this.repositoryItemDateEdit2.AutoHeight = false;
            this.repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.repositoryItemDateEdit2.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
            this.repositoryItemDateEdit2.ReadOnly = true;
            // 
            // reditPrevNext
            // 
            this.reditPrevNext.Edit = this.repositoryItemButtonEdit;
            this.reditPrevNext.EditWidth = 157;
            this.reditPrevNext.Id = 64;
            this.reditPrevNext.Name = "reditPrevNext";
            // 
            // repositoryItemButtonEdit
            // 
            this.repositoryItemButtonEdit.AllowFocused = false;
            this.repositoryItemButtonEdit.AllowMouseWheel = false;
            this.repositoryItemButtonEdit.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemButtonEdit.Appearance.Options.UseBackColor = true;
            this.repositoryItemButtonEdit.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemButtonEdit.AppearanceDisabled.Options.UseBackColor = true;
            this.repositoryItemButtonEdit.AppearanceFocused.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemButtonEdit.AppearanceFocused.Options.UseBackColor = true;
            this.repositoryItemButtonEdit.AppearanceReadOnly.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemButtonEdit.AppearanceReadOnly.Options.UseBackColor = true;
            this.repositoryItemButtonEdit.AutoHeight = false;
            this.repositoryItemButtonEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Previous", -1, true, true, true, DevExpress.XtraEditors.ImageLocation.MiddleLeft, ((System.Drawing.Image)(resources.GetObject("repositoryItemButtonEdit.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Next", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleRight, ((System.Drawing.Image)(resources.GetObject("repositoryItemButtonEdit.Buttons1"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", null, null, true)});
            this.repositoryItemButtonEdit.LookAndFeel.SkinName = "Office 2016 Colorful";
            this.repositoryItemButtonEdit.Name = "repositoryItemButtonEdit";
            this.repositoryItemButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barMdiChildrenListItem1
            // 
            this.barMdiChildrenListItem1.Caption = "barMdiChildrenListItem1";
            this.barMdiChildrenListItem1.Id = 67;
            this.barMdiChildrenListItem1.Name = "barMdiChildrenListItem1";
            // 
            // largeImages
            // 
            this.largeImages.ImageSize = new System.Drawing.Size(32, 32);
            this.largeImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("largeImages.ImageStream")));
            this.largeImages.RegisterAssemblies(new string[] {
            "SharedResources"});
            this.largeImages.Images.SetKeyName(0, "go2tech_32x.png");
            this.largeImages.InsertImage(1, "CalculateNow_32x.png", "ZendeLia.SharedResources.Resources.CalculateNow_32x.png", 1);
            this.largeImages.Images.SetKeyName(1, "CalculateNow_32x.png");
            this.largeImages.InsertImage(1, "BestFit_32x.png", "ZendeLia.SharedResources.Resources.BestFit_32x.png", 2);
            this.largeImages.Images.SetKeyName(2, "BestFit_32x.png");
            this.largeImages.InsertImage(1, "Key_32x.png", "ZendeLia.SharedResources.Resources.Key_32x.png", 3);
            this.largeImages.Images.SetKeyName(3, "Key_32x.png");
            // 
            // rpageHome
            // 
            this.rpageHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rgrpDataViews,
            this.rgrpSave,
            this.rgrpProperties,
            this.rgrpDateRange,
            this.rgrpCalculations,
            this.rgrpPrinting,
            this.rgrpHourlyOptions,
            this.rgrpDisplayOptions,
            this.rgrpArrange});
            this.rpageHome.Name = "rpageHome";
            this.rpageHome.Text = "Home";
            // 
            // rgrpDataViews
            // 
            this.rgrpDataViews.AllowTextClipping = false;
            this.rgrpDataViews.Glyph = ((System.Drawing.Image)(resources.GetObject("rgrpDataViews.Glyph")));
            this.rgrpDataViews.ItemLinks.Add(this.rbtnOpen);
            this.rgrpDataViews.ItemLinks.Add(this.rbtnNew);
            this.rgrpDataViews.Name = "rgrpDataViews";
            this.rgrpDataViews.ShowCaptionButton = false;
            this.rgrpDataViews.Text = "DataViews";
            // 
            // rgrpSave
            // 
            this.rgrpSave.AllowTextClipping = false;
            this.rgrpSave.Glyph = ((System.Drawing.Image)(resources.GetObject("rgrpSave.Glyph")));
            this.rgrpSave.ItemLinks.Add(this.rbtnSave);
            this.rgrpSave.Name = "rgrpSave";
            this.rgrpSave.ShowCaptionButton = false;
            this.rgrpSave.Text = "Save";
            // 
            // rgrpProperties
            // 
            this.rgrpProperties.AllowTextClipping = false;
            this.rgrpProperties.Glyph = ((System.Drawing.Image)(resources.GetObject("rgrpProperties.Glyph")));
            this.rgrpProperties.ItemLinks.Add(this.rbtnProperties);
            this.rgrpProperties.Name = "rgrpProperties";
            this.rgrpProperties.ShowCaptionButton = false;
            this.rgrpProperties.Text = "Properties";
            // 
            // rgrpDateRange
            // 
            this.rgrpDateRange.AllowTextClipping = false;
            this.rgrpDateRange.Glyph = ((System.Drawing.Image)(resources.GetObject("rgrpDateRange.Glyph")));
            this.rgrpDateRange.ItemLinks.Add(this.rdateStart);
            this.rgrpDateRange.ItemLinks.Add(this.rdateEnd);
            this.rgrpDateRange.ItemLinks.Add(this.reditPrevNext);
            this.rgrpDateRange.ItemLinks.Add(this.rmenuDisplayRange, true);
            this.rgrpDateRange.ItemLinks.Add(this.rbtnRefresh);
            this.rgrpDateRange.Name = "rgrpDateRange";
            this.rgrpDateRange.ShowCaptionButton = false;
            this.rgrpDateRange.Text = "Date Range";
            // 
            // rgrpCalculations
            // 
            this.rgrpCalculations.AllowTextClipping = false;
            this.rgrpCalculations.ImageIndex = 1;
            this.rgrpCalculations.ItemLinks.Add(this.rbtnCalculate);
            this.rgrpCalculations.Name = "rgrpCalculations";
            this.rgrpCalculations.ShowCaptionButton = false;
            this.rgrpCalculations.Text = "Calculations";
            // 
            // rgrpPrinting
            // 
            this.rgrpPrinting.AllowTextClipping = false;
            this.rgrpPrinting.Glyph = ((System.Drawing.Image)(resources.GetObject("rgrpPrinting.Glyph")));
            this.rgrpPrinting.ItemLinks.Add(this.rbtnPrint);
            this.rgrpPrinting.Name = "rgrpPrinting";
            this.rgrpPrinting.ShowCaptionButton = false;
            this.rgrpPrinting.Text = "Printing";
            // 
            // rgrpHourlyOptions
            // 
            this.rgrpHourlyOptions.AllowTextClipping = false;
            this.rgrpHourlyOptions.Glyph = ((System.Drawing.Image)(resources.GetObject("rgrpHourlyOptions.Glyph")));
            this.rgrpHourlyOptions.ItemLinks.Add(this.rmenuHourlyInterval);
            this.rgrpHourlyOptions.ItemLinks.Add(this.rchkShowAllHourly);
            this.rgrpHourlyOptions.Name = "rgrpHourlyOptions";
            this.rgrpHourlyOptions.ShowCaptionButton = false;
            this.rgrpHourlyOptions.Text = "Hourly Options";
            // 
            // rgrpDisplayOptions
            // 
            this.rgrpDisplayOptions.AllowTextClipping = false;
            this.rgrpDisplayOptions.Glyph = ((System.Drawing.Image)(resources.GetObject("rgrpDisplayOptions.Glyph")));
            this.rgrpDisplayOptions.ItemLinks.Add(this.rchkIntermittent);
            this.rgrpDisplayOptions.ItemLinks.Add(this.rmenuResizeColumns);
            this.rgrpDisplayOptions.Name = "rgrpDisplayOptions";
            this.rgrpDisplayOptions.ShowCaptionButton = false;
            this.rgrpDisplayOptions.Text = "Display Options";
            // 
            // rgrpArrange
            // 
            this.rgrpArrange.AllowTextClipping = false;
            this.rgrpArrange.Glyph = ((System.Drawing.Image)(resources.GetObject("rgrpArrange.Glyph")));
            this.rgrpArrange.ItemLinks.Add(this.rmenuSwitch);
            this.rgrpArrange.ItemLinks.Add(this.rmenuArrange);
            this.rgrpArrange.ItemLinks.Add(this.rbtnCloseAll);
            this.rgrpArrange.Name = "rgrpArrange";
            this.rgrpArrange.ShowCaptionButton = false;
            this.rgrpArrange.Text = "Arrange";
            // 
            // rpageTools
            // 
            this.rpageTools.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rgrpEdit,
            this.rgrpDataFunctions,
            this.rgrpBlockFunctions,
            this.rgrpImportExport});
            this.rpageTools.Name = "rpageTools";
            this.rpageTools.Text = "Tools";
            // 
            // rgrpEdit
            // 
            this.rgrpEdit.AllowTextClipping = false;
            this.rgrpEdit.Glyph = ((System.Drawing.Image)(resources.GetObject("rgrpEdit.Glyph")));
            this.rgrpEdit.ItemLinks.Add(this.rbtnUndo);
            this.rgrpEdit.ItemLinks.Add(this.rbtnRedo);
            this.rgrpEdit.ItemLinks.Add(this.rbtnCut);
            this.rgrpEdit.ItemLinks.Add(this.rbtnCopy);
            this.rgrpEdit.ItemLinks.Add(this.rbtnPaste);
            this.rgrpEdit.ItemLinks.Add(this.rbtnDelete);
            this.rgrpEdit.Name = "rgrpEdit";
            this.rgrpEdit.ShowCaptionButton = false;
            this.rgrpEdit.Text = "Edit";
            // 
            // rgrpDataFunctions
            // 
            this.rgrpDataFunctions.AllowTextClipping = false;
            this.rgrpDataFunctions.Glyph = ((System.Drawing.Image)(resources.GetObject("rgrpDataFunctions.Glyph")));
            this.rgrpDataFunctions.ItemLinks.Add(this.rbtnAddData);
            this.rgrpDataFunctions.ItemLinks.Add(this.rbtnReviewData);
            this.rgrpDataFunctions.ItemLinks.Add(this.rbtnAlphaCode);
            this.rgrpDataFunctions.ItemLinks.Add(this.rmenuQuickNote);
            this.rgrpDataFunctions.ItemLinks.Add(this.rbtnFind);
            this.rgrpDataFunctions.Name = "rgrpDataFunctions";
            this.rgrpDataFunctions.ShowCaptionButton = false;
            this.rgrpDataFunctions.Text = "Data Functions";
            // 
            // rgrpBlockFunctions
            // 
            this.rgrpBlockFunctions.AllowTextClipping = false;
            this.rgrpBlockFunctions.Glyph = ((System.Drawing.Image)(resources.GetObject("rgrpBlockFunctions.Glyph")));
            this.rgrpBlockFunctions.ItemLinks.Add(this.rbtnFillBlock);
            this.rgrpBlockFunctions.ItemLinks.Add(this.rbtnBlockSummary);
            this.rgrpBlockFunctions.ItemLinks.Add(this.rbtnReadBlock);
            this.rgrpBlockFunctions.Name = "rgrpBlockFunctions";
            this.rgrpBlockFunctions.ShowCaptionButton = false;
            this.rgrpBlockFunctions.Text = "Block Functions";
            // 
            // rgrpImportExport
            // 
            this.rgrpImportExport.AllowTextClipping = false;
            this.rgrpImportExport.Glyph = ((System.Drawing.Image)(resources.GetObject("rgrpImportExport.Glyph")));
            this.rgrpImportExport.ItemLinks.Add(this.rbtnImport);
            this.rgrpImportExport.ItemLinks.Add(this.rmenuExport);
            this.rgrpImportExport.ItemLinks.Add(this.rmenuEDV);
            this.rgrpImportExport.Name = "rgrpImportExport";
            this.rgrpImportExport.ShowCaptionButton = false;
            this.rgrpImportExport.Text = "Import/Export";
            // 
            // rpageSupport
            // 
            this.rpageSupport.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rgrpContact,
            this.rgrpLicensing});
            this.rpageSupport.Name = "rpageSupport";
            this.rpageSupport.Text = "Support";
            // 
            // rgrpContact
            // 
            this.rgrpContact.AllowTextClipping = false;
            this.rgrpContact.Glyph = ((System.Drawing.Image)(resources.GetObject("rgrpContact.Glyph")));
            this.rgrpContact.ItemLinks.Add(this.rbtnGo2Tech);
            this.rgrpContact.ItemLinks.Add(this.rbtnEmail);
            this.rgrpContact.ItemLinks.Add(this.rbtnWebsite);
            this.rgrpContact.Name = "rgrpContact";
            this.rgrpContact.ShowCaptionButton = false;
            this.rgrpContact.Text = "Contact ZendeLia";
            // 
            // rgrpLicensing
            // 
            this.rgrpLicensing.AllowTextClipping = false;
            this.rgrpLicensing.Glyph = ((System.Drawing.Image)(resources.GetObject("rgrpLicensing.Glyph")));
            this.rgrpLicensing.ItemLinks.Add(this.rbtnLicense);
            this.rgrpLicensing.ItemLinks.Add(this.rbtnUpdates);
            this.rgrpLicensing.ItemLinks.Add(this.rbtnFileVersions);
            this.rgrpLicensing.Name = "rgrpLicensing";
            this.rgrpLicensing.ShowCaptionButton = false;
            this.rgrpLicensing.Text = "Licensing/Maintenance";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.rstaticClock);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 668);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1040, 31);
            // 
            // recentLabelItem1
            // 
            this.recentLabelItem1.Appearances.ItemHovered.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.recentLabelItem1.Appearances.ItemHovered.Options.UseFont = true;
            this.recentLabelItem1.Appearances.ItemNormal.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.recentLabelItem1.Appearances.ItemNormal.ForeColor = System.Drawing.Color.DodgerBlue;
            this.recentLabelItem1.Appearances.ItemNormal.Options.UseFont = true;
            this.recentLabelItem1.Appearances.ItemNormal.Options.UseForeColor = true;
            this.recentLabelItem1.Appearances.ItemPressed.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.recentLabelItem1.Appearances.ItemPressed.Options.UseFont = true;
            this.recentLabelItem1.Appearances.ItemSelected.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.recentLabelItem1.Appearances.ItemSelected.Options.UseFont = true;
            this.recentLabelItem1.Caption = "Today";
            this.recentLabelItem1.Name = "recentLabelItem1";
            this.recentLabelItem1.SuperTip = null;
            // 
            // frmDataViewMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1040, 699);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.backstageView);
            this.Controls.Add(this.ribbon);
            this.IsMdiContainer = true;
            this.Name = "frmDataViewMain";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "DataView";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDataViewMain_FormClosing);
            this.Load += new System.EventHandler(this.frmDataViewMain_Load);
            this.Shown += new System.EventHandler(this.frmDataViewMain_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageView)).EndInit();
            this.backstageView.ResumeLayout(false);
            this.backstageViewClientControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.backstageViewClientControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recentItemControl)).EndInit();
            this.backstageViewClientControl10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsviewRecentLogFiles)).EndInit();
            this.backstageViewClientControl11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsviewRecentManuals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupmenuSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImages)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
