using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using RES = ZendeLia.SharedResources.Properties.Resources;

namespace ZendeLia
{
    partial class frmOperator10
    {
        /// <summary>
        /// Builds the ribbon (pages, groups, items), the status bar and the backstage view of the main window and
        /// joins each item to its handler in the other pieces of this form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbon = new RibbonControl();
            this.ribbonStatusBar = new RibbonStatusBar();
            this.backstageView = new BackstageViewControl();
            this.backstageViewClientControl10 = new BackstageViewClientControl();
            this.backstageViewClientControl3 = new BackstageViewClientControl();
            this.backstageViewClientControl4 = new BackstageViewClientControl();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.panelLine = new Panel();
            this.lblApplicationInfo = new DevExpress.XtraEditors.LabelControl();
            this.lblLicense = new DevExpress.XtraEditors.LabelControl();
            this.lblLicenseData = new DevExpress.XtraEditors.LabelControl();
            this.lblSupport = new DevExpress.XtraEditors.LabelControl();
            this.lblSupportData = new DevExpress.XtraEditors.LabelControl();
            this.lblFeatures = new DevExpress.XtraEditors.LabelControl();
            this.lblFeaturesData = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrentUser = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrentUserData = new DevExpress.XtraEditors.LabelControl();
            this.lblVersion = new DevExpress.XtraEditors.LabelControl();
            this.lblVersionData = new DevExpress.XtraEditors.LabelControl();
            this.lblBuildNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblBuildNumberData = new DevExpress.XtraEditors.LabelControl();
            this.lblDBEngine = new DevExpress.XtraEditors.LabelControl();
            this.lblDBEngineData = new DevExpress.XtraEditors.LabelControl();
            this.lblServerDB = new DevExpress.XtraEditors.LabelControl();
            this.lblServerDBData = new DevExpress.XtraEditors.LabelControl();
            this.recentItemControl1 = new RecentItemControl();
            this.recentItemControl2 = new RecentItemControl();
            this.recentStackPanel1 = new RecentStackPanel();
            this.recentStackPanel2 = new RecentStackPanel();
            this.recentStackPanel3 = new RecentStackPanel();
            this.recentStackPanel4 = new RecentStackPanel();
            this.rpinAppLog = new RecentPinItem();
            this.rpinDataPortLog = new RecentPinItem();
            this.rpinOPCDDELog = new RecentPinItem();
            this.rpinImportLog = new RecentPinItem();
            this.rpinInstallLog = new RecentPinItem();
            this.rpinAppManual = new RecentPinItem();
            this.rpinDataPortManual = new RecentPinItem();
            this.rpinReportDesignerManual = new RecentPinItem();
            this.bsviewAppInfo = new BackstageViewTabItem();
            this.bsbtnOpenDatabase = new BackstageViewButtonItem();
            this.bsbtnSecurity = new BackstageViewButtonItem();
            this.bsbtnOptions = new BackstageViewButtonItem();
            this.bsviewLogFiles = new BackstageViewTabItem();
            this.bsviewManuals = new BackstageViewTabItem();
            this.bsbtnHelp = new BackstageViewButtonItem();
            this.bsbtnAbout = new BackstageViewButtonItem();
            this.bsbtnWhatsNew = new BackstageViewButtonItem();
            this.bsbtnExit = new BackstageViewButtonItem();
            this.smallImages = new DevExpress.Utils.ImageCollection(this.components);
            this.largeImages = new DevExpress.Utils.ImageCollection(this.components);
            this.popupMenuSave = new PopupMenu(this.components);
            this.popupMenuCopy = new PopupMenu(this.components);
            this.rbtnNewView = new BarButtonItem();
            this.rbtnAddViewPage = new BarButtonItem();
            this.rbtnAddDataContainer = new BarButtonItem();
            this.rbtnAddGaugeContainer = new BarButtonItem();
            this.rbtnAddChartContainer = new BarButtonItem();
            this.rbtnAddInternalChartContainer = new BarButtonItem();
            this.rbtnAddNavigationContainer = new BarButtonItem();
            this.rbtnPageOptions = new BarButtonItem();
            this.rbtnSave = new BarButtonItem();
            this.rbtnCopy_Item = new BarButtonItem();
            this.rbtnCopy = new BarButtonItem();
            this.rbtnDataView = new BarButtonItem();
            this.rbtnCharts = new BarButtonItem();
            this.rbtnReporting = new BarButtonItem();
            this.rbtnSamplingEvents = new BarButtonItem();
            this.rbtnOPCDDE = new BarButtonItem();
            this.rbtnEDVViewer = new BarButtonItem();
            this.rbtnOperatorLog = new BarButtonItem();
            this.rbtnQuickNoteViewer = new BarButtonItem();
            this.rbtnLoggedDocs = new BarButtonItem();
            this.rbtnLP = new BarButtonItem();
            this.rbtnLocations = new BarButtonItem();
            this.rbtnParameters = new BarButtonItem();
            this.rbtnProcesses = new BarButtonItem();
            this.rbtnProcessHistory = new BarButtonItem();
            this.rbtnChemicals = new BarButtonItem();
            this.rbtnFormulas = new BarButtonItem();
            this.rbtnAlphaCodes = new BarButtonItem();
            this.rbtnLabelsList = new BarButtonItem();
            this.rbtnPrintFacilityLabels = new BarButtonItem();
            this.rbtnPrintLocationLabels = new BarButtonItem();
            this.rbtnPrintParameterLabels = new BarButtonItem();
            this.rbtnPrintLocParLabels = new BarButtonItem();
            this.rbtnSelectLPs = new BarButtonItem();
            this.rbtnInstallZendeLiaFolder = new BarButtonItem();
            this.rbtnInstallOP10App = new BarButtonItem();
            this.rbtnInstallHotSync = new BarButtonItem();
            this.rbtnApplications = new BarButtonItem();
            this.rbtnNewApplication = new BarButtonItem();
            this.rbtnBiosolids = new BarButtonItem();
            this.rbtnBioPar = new BarButtonItem();
            this.rbtnSites = new BarButtonItem();
            this.rbtnSitePar = new BarButtonItem();
            this.rbtnSiteLimits = new BarButtonItem();
            this.rbtnOwners = new BarButtonItem();
            this.rbtnNutrients = new BarButtonItem();
            this.rbtnPreIndustries = new BarButtonItem();
            this.rbtnPreLimits = new BarButtonItem();
            this.rbtnPreSurcharges = new BarButtonItem();
            this.rbtnEventJournal = new BarButtonItem();
            this.rbtnPreEventTypes = new BarButtonItem();
            this.rbtnEventJournalUsers = new BarButtonItem();
            this.rbtnEventJournalTemplates = new BarButtonItem();
            this.rbtnSepticHauling = new BarButtonItem();
            this.rbtnSepticHaulingNewItem = new BarButtonItem();
            this.rbtnDischargeType = new BarButtonItem();
            this.rbtnHauler = new BarButtonItem();
            this.rbtnDischargerAccounts = new BarButtonItem();
            this.rbtnCalculateNow = new BarButtonItem();
            this.rbtnCalculateMTD = new BarButtonItem();
            this.rbtnCalculatePMTD = new BarButtonItem();
            this.rbtnImportNow = new BarButtonItem();
            this.rbtnImportBrowse = new BarButtonItem();
            this.rbtnExport = new BarButtonItem();
            this.rbtnSetupSchedules = new BarButtonItem();
            this.rbtnCalculator = new BarButtonItem();
            this.rbtnTools = new BarButtonItem();
            this.rbtnLockedData = new BarButtonItem();
            this.rbtnAuditTrail = new BarButtonItem();
            this.rbtnGo2Tech = new BarButtonItem();
            this.rbtnEmail = new BarButtonItem();
            this.rbtnWebsite = new BarButtonItem();
            this.rbtnLicense = new BarButtonItem();
            this.rbtnUpdates = new BarButtonItem();
            this.rbtnFileVersions = new BarButtonItem();
            this.rbtnServerDB = new BarButtonItem();
            this.rbtnVersion = new BarButtonItem();
            this.rbtnSeats = new BarButtonItem();
            this.barButtonItem1 = new BarButtonItem();
            this.barButtonItem2 = new BarButtonItem();
            this.rmenuViews = new BarSubItem();
            this.rmenuAddContainer = new BarSubItem();
            this.rmenuFLP = new BarSubItem();
            this.rmenuPrintBarcodes = new BarSubItem();
            this.rmenuDataPortSetup = new BarSubItem();
            this.rmenuBiosoilds = new BarSubItem();
            this.rmenuSites = new BarSubItem();
            this.rmenuEventJournal = new BarSubItem();
            this.rmenuCalculate = new BarSubItem();
            this.rmenuImport = new BarSubItem();
            this.rmenuCustomTools = new BarSubItem();
            this.rstaticClock = new BarStaticItem();
            this.rpageDashboard = new RibbonPage();
            this.rgrpDashboard = new RibbonPageGroup();
            this.rgrpDashboardPage = new RibbonPageGroup();
            this.rgrpSave = new RibbonPageGroup();
            this.rpageView = new RibbonPage();
            this.rgrpDataView = new RibbonPageGroup();
            this.rgrpCharts = new RibbonPageGroup();
            this.rgrpReporting = new RibbonPageGroup();
            this.rgrpDataEntry = new RibbonPageGroup();
            this.rpageNotesAndDocuments = new RibbonPageGroup();
            this.rpageSetup = new RibbonPage();
            this.rgrpLP = new RibbonPageGroup();
            this.rgrpProcess = new RibbonPageGroup();
            this.rgrpOther = new RibbonPageGroup();
            this.rgrpBarcodes = new RibbonPageGroup();
            this.rgrpDataPort = new RibbonPageGroup();
            this.rpageBiosolids = new RibbonPage();
            this.rgrpApplication = new RibbonPageGroup();
            this.rgrpBiosolidsSetup = new RibbonPageGroup();
            this.rpagePretreatment = new RibbonPage();
            this.rgrpPretreatmentSetup = new RibbonPageGroup();
            this.rgrpEventJournal = new RibbonPageGroup();
            this.rpageSepticHauling = new RibbonPage();
            this.rgrpSepticHauling = new RibbonPageGroup();
            this.rbtnSepticHaulingSetup = new RibbonPageGroup();
            this.rpageTools = new RibbonPage();
            this.rgrpCalculations = new RibbonPageGroup();
            this.rgrpImportExport = new RibbonPageGroup();
            this.rgrpScheduling = new RibbonPageGroup();
            this.rgrpUsefulTools = new RibbonPageGroup();
            this.rgrpAuditing = new RibbonPageGroup();
            this.rpageSupport = new RibbonPage();
            this.rgrpContact = new RibbonPageGroup();
            this.rgrpLicensing = new RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageView)).BeginInit();
            this.backstageView.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // smallImages
            // 
            this.smallImages.InsertImage(RES.Info_16x, "Info_16x.png", typeof(RES), 0);
            this.smallImages.InsertImage(RES.LogFiles_16x, "LogFiles_16x.png", typeof(RES), 1);
            this.smallImages.InsertImage(RES.Manual_16x, "Manual_16x.png", typeof(RES), 2);
            this.smallImages.InsertImage(RES.Options_16x, "Options_16x.png", typeof(RES), 3);
            this.smallImages.InsertImage(RES.Security_16x, "Security_16x.png", typeof(RES), 4);
            this.smallImages.InsertImage(RES.Database_16x, "Database_16x.png", typeof(RES), 5);
            this.smallImages.InsertImage(RES.Exit_16x, "Exit_16x.png", typeof(RES), 6);
            this.smallImages.InsertImage(RES.ImportExport_16x, "ImportExport_16x.png", typeof(RES), 7);
            // 
            // largeImages
            // 
            this.largeImages.ImageSize = new Size(32, 32);
            this.largeImages.InsertImage(RES.Info_32x, "Info_32x.png", typeof(RES), 0);
            this.largeImages.InsertImage(RES.LogFiles_32x, "LogFiles_32x.png", typeof(RES), 1);
            this.largeImages.InsertImage(RES.Manual_32x, "Manual_32x.png", typeof(RES), 2);
            this.largeImages.InsertImage(RES.Options_32x, "Options_32x.png", typeof(RES), 3);
            this.largeImages.InsertImage(RES.Security_32x, "Security_32x.png", typeof(RES), 4);
            this.largeImages.InsertImage(RES.Database_32x, "Database_32x.png", typeof(RES), 5);
            this.largeImages.InsertImage(RES.Exit_32x, "Exit_32x.png", typeof(RES), 6);
            this.largeImages.InsertImage(RES.ImportExport_32x, "ImportExport_32x.png", typeof(RES), 7);
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonDropDownControl = this.backstageView;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Images = this.smallImages;
            this.ribbon.LargeImages = this.largeImages;
            this.ribbon.Items.AddRange(new BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.rbtnNewView,
            this.rbtnAddViewPage,
            this.rbtnAddDataContainer,
            this.rbtnAddGaugeContainer,
            this.rbtnAddChartContainer,
            this.rbtnAddInternalChartContainer,
            this.rbtnAddNavigationContainer,
            this.rbtnPageOptions,
            this.rbtnSave,
            this.rbtnCopy_Item,
            this.rbtnCopy,
            this.rbtnDataView,
            this.rbtnCharts,
            this.rbtnReporting,
            this.rbtnSamplingEvents,
            this.rbtnOPCDDE,
            this.rbtnEDVViewer,
            this.rbtnOperatorLog,
            this.rbtnQuickNoteViewer,
            this.rbtnLoggedDocs,
            this.rbtnLP,
            this.rbtnLocations,
            this.rbtnParameters,
            this.rbtnProcesses,
            this.rbtnProcessHistory,
            this.rbtnChemicals,
            this.rbtnFormulas,
            this.rbtnAlphaCodes,
            this.rbtnLabelsList,
            this.rbtnPrintFacilityLabels,
            this.rbtnPrintLocationLabels,
            this.rbtnPrintParameterLabels,
            this.rbtnPrintLocParLabels,
            this.rbtnSelectLPs,
            this.rbtnInstallZendeLiaFolder,
            this.rbtnInstallOP10App,
            this.rbtnInstallHotSync,
            this.rbtnApplications,
            this.rbtnNewApplication,
            this.rbtnBiosolids,
            this.rbtnBioPar,
            this.rbtnSites,
            this.rbtnSitePar,
            this.rbtnSiteLimits,
            this.rbtnOwners,
            this.rbtnNutrients,
            this.rbtnPreIndustries,
            this.rbtnPreLimits,
            this.rbtnPreSurcharges,
            this.rbtnEventJournal,
            this.rbtnPreEventTypes,
            this.rbtnEventJournalUsers,
            this.rbtnEventJournalTemplates,
            this.rbtnSepticHauling,
            this.rbtnSepticHaulingNewItem,
            this.rbtnDischargeType,
            this.rbtnHauler,
            this.rbtnDischargerAccounts,
            this.rbtnCalculateNow,
            this.rbtnCalculateMTD,
            this.rbtnCalculatePMTD,
            this.rbtnImportNow,
            this.rbtnImportBrowse,
            this.rbtnExport,
            this.rbtnSetupSchedules,
            this.rbtnCalculator,
            this.rbtnTools,
            this.rbtnLockedData,
            this.rbtnAuditTrail,
            this.rbtnGo2Tech,
            this.rbtnEmail,
            this.rbtnWebsite,
            this.rbtnLicense,
            this.rbtnUpdates,
            this.rbtnFileVersions,
            this.rbtnServerDB,
            this.rbtnVersion,
            this.rbtnSeats,
            this.barButtonItem1,
            this.barButtonItem2,
            this.rmenuViews,
            this.rmenuAddContainer,
            this.rmenuFLP,
            this.rmenuPrintBarcodes,
            this.rmenuDataPortSetup,
            this.rmenuBiosoilds,
            this.rmenuSites,
            this.rmenuEventJournal,
            this.rmenuCalculate,
            this.rmenuImport,
            this.rmenuCustomTools,
            this.rstaticClock});
            this.ribbon.MaxItemId = 93;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new RibbonPage[] {
            this.rpageDashboard,
            this.rpageView,
            this.rpageSetup,
            this.rpageBiosolids,
            this.rpagePretreatment,
            this.rpageSepticHauling,
            this.rpageTools,
            this.rpageSupport});
            this.ribbon.RibbonStyle = RibbonControlStyle.Office2013;
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.BeforeApplicationButtonContentControlShow += new System.EventHandler(this.ribbon_BeforeApplicationButtonContentControlShow);
            this.ribbon.SelectedPageChanging += new RibbonPageChangingEventHandler(this.ribbon_SelectedPageChanging);
            // 
            // rbtnNewView
            // 
            this.rbtnNewView.Caption = "New View";
            this.rbtnNewView.Id = 1;
            this.rbtnNewView.Name = "rbtnNewView";
            this.rbtnNewView.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnNewView.ItemClick += new ItemClickEventHandler(this.rbtnNewView_ItemClick);
            // 
            // rbtnAddViewPage
            // 
            this.rbtnAddViewPage.Caption = "Add Page";
            this.rbtnAddViewPage.Id = 2;
            this.rbtnAddViewPage.Name = "rbtnAddViewPage";
            this.rbtnAddViewPage.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnAddViewPage.ItemClick += new ItemClickEventHandler(this.rbtnAddViewPage_ItemClick);
            // 
            // rbtnAddDataContainer
            // 
            this.rbtnAddDataContainer.Caption = "Data Container";
            this.rbtnAddDataContainer.Id = 3;
            this.rbtnAddDataContainer.Name = "rbtnAddDataContainer";
            this.rbtnAddDataContainer.ItemClick += new ItemClickEventHandler(this.rbtnAddDataContainer_ItemClick);
            // 
            // rbtnAddGaugeContainer
            // 
            this.rbtnAddGaugeContainer.Caption = "Gauge Container";
            this.rbtnAddGaugeContainer.Id = 4;
            this.rbtnAddGaugeContainer.Name = "rbtnAddGaugeContainer";
            this.rbtnAddGaugeContainer.ItemClick += new ItemClickEventHandler(this.rbtnAddGaugeContainer_ItemClick);
            // 
            // rbtnAddChartContainer
            // 
            this.rbtnAddChartContainer.Caption = "Chart Container";
            this.rbtnAddChartContainer.Id = 5;
            this.rbtnAddChartContainer.Name = "rbtnAddChartContainer";
            this.rbtnAddChartContainer.ItemClick += new ItemClickEventHandler(this.rbtnAddChartContainer_ItemClick);
            // 
            // rbtnAddInternalChartContainer
            // 
            this.rbtnAddInternalChartContainer.Caption = "Internal Chart Container";
            this.rbtnAddInternalChartContainer.Id = 6;
            this.rbtnAddInternalChartContainer.Name = "rbtnAddInternalChartContainer";
            this.rbtnAddInternalChartContainer.ItemClick += new ItemClickEventHandler(this.rbtnAddInternalChartContainer_ItemClick);
            // 
            // rbtnAddNavigationContainer
            // 
            this.rbtnAddNavigationContainer.Caption = "Navigation Container";
            this.rbtnAddNavigationContainer.Id = 7;
            this.rbtnAddNavigationContainer.Name = "rbtnAddNavigationContainer";
            this.rbtnAddNavigationContainer.ItemClick += new ItemClickEventHandler(this.rbtnAddNavigationContainer_ItemClick);
            // 
            // rbtnPageOptions
            // 
            this.rbtnPageOptions.Caption = "Page Options";
            this.rbtnPageOptions.Id = 8;
            this.rbtnPageOptions.Name = "rbtnPageOptions";
            this.rbtnPageOptions.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnPageOptions.ItemClick += new ItemClickEventHandler(this.rbtnPageOptions_ItemClick);
            // 
            // rbtnSave
            // 
            this.rbtnSave.ButtonStyle = BarButtonStyle.DropDown;
            this.rbtnSave.DropDownControl = this.popupMenuSave;
            this.rbtnSave.Caption = "Save";
            this.rbtnSave.Id = 9;
            this.rbtnSave.Name = "rbtnSave";
            this.rbtnSave.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnSave.ItemClick += new ItemClickEventHandler(this.rbtnSave_ItemClick);
            // 
            // rbtnCopy_Item
            // 
            this.rbtnCopy_Item.Caption = "Save As...";
            this.rbtnCopy_Item.Id = 10;
            this.rbtnCopy_Item.Name = "rbtnCopy_Item";
            this.rbtnCopy_Item.ItemClick += new ItemClickEventHandler(this.rbtnSaveAs_ItemClick);
            // 
            // rbtnCopy
            // 
            this.rbtnCopy.Caption = "Copy";
            this.rbtnCopy.Id = 11;
            this.rbtnCopy.Name = "rbtnCopy";
            this.rbtnCopy.ItemClick += new ItemClickEventHandler(this.rbtnCopy_ItemClick);
            // 
            // rbtnDataView
            // 
            this.rbtnDataView.Caption = "DataView";
            this.rbtnDataView.Id = 12;
            this.rbtnDataView.Name = "rbtnDataView";
            this.rbtnDataView.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnDataView.ItemClick += new ItemClickEventHandler(this.rbtnDataView_ItemClick);
            // 
            // rbtnCharts
            // 
            this.rbtnCharts.Caption = "Charts";
            this.rbtnCharts.Id = 13;
            this.rbtnCharts.Name = "rbtnCharts";
            this.rbtnCharts.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnCharts.ItemClick += new ItemClickEventHandler(this.rbtnCharts_ItemClick);
            // 
            // rbtnReporting
            // 
            this.rbtnReporting.Caption = "Reporting";
            this.rbtnReporting.Id = 14;
            this.rbtnReporting.Name = "rbtnReporting";
            this.rbtnReporting.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnReporting.ItemClick += new ItemClickEventHandler(this.rbtnReporting_ItemClick);
            // 
            // rbtnSamplingEvents
            // 
            this.rbtnSamplingEvents.Caption = "Sampling Events";
            this.rbtnSamplingEvents.Id = 15;
            this.rbtnSamplingEvents.Name = "rbtnSamplingEvents";
            this.rbtnSamplingEvents.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnSamplingEvents.ItemClick += new ItemClickEventHandler(this.rbtnSamplingEvents_ItemClick);
            // 
            // rbtnOPCDDE
            // 
            this.rbtnOPCDDE.Caption = "OPC/DDE";
            this.rbtnOPCDDE.Id = 16;
            this.rbtnOPCDDE.Name = "rbtnOPCDDE";
            this.rbtnOPCDDE.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnOPCDDE.ItemClick += new ItemClickEventHandler(this.rbtnOPCDDE_ItemClick);
            // 
            // rbtnEDVViewer
            // 
            this.rbtnEDVViewer.Caption = "eDV Viewer";
            this.rbtnEDVViewer.Id = 17;
            this.rbtnEDVViewer.Name = "rbtnEDVViewer";
            this.rbtnEDVViewer.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnEDVViewer.ItemClick += new ItemClickEventHandler(this.rbtnEDVViewer_ItemClick);
            // 
            // rbtnOperatorLog
            // 
            this.rbtnOperatorLog.Caption = "Operator Log";
            this.rbtnOperatorLog.Id = 18;
            this.rbtnOperatorLog.Name = "rbtnOperatorLog";
            this.rbtnOperatorLog.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnOperatorLog.ItemClick += new ItemClickEventHandler(this.rbtnOperatorLog_ItemClick);
            // 
            // rbtnQuickNoteViewer
            // 
            this.rbtnQuickNoteViewer.Caption = "Quick Note Viewer";
            this.rbtnQuickNoteViewer.Id = 19;
            this.rbtnQuickNoteViewer.Name = "rbtnQuickNoteViewer";
            this.rbtnQuickNoteViewer.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnQuickNoteViewer.ItemClick += new ItemClickEventHandler(this.rbtnNotesViewer_ItemClick);
            // 
            // rbtnLoggedDocs
            // 
            this.rbtnLoggedDocs.Caption = "Logged Documents";
            this.rbtnLoggedDocs.Id = 20;
            this.rbtnLoggedDocs.Name = "rbtnLoggedDocs";
            this.rbtnLoggedDocs.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnLoggedDocs.ItemClick += new ItemClickEventHandler(this.rbtnLoggedDocs_ItemClick);
            // 
            // rbtnLP
            // 
            this.rbtnLP.Caption = "Location/Parameter";
            this.rbtnLP.Id = 21;
            this.rbtnLP.Name = "rbtnLP";
            this.rbtnLP.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnLP.ItemClick += new ItemClickEventHandler(this.rbtnLP_ItemClick);
            // 
            // rbtnLocations
            // 
            this.rbtnLocations.Caption = "Locations";
            this.rbtnLocations.Id = 22;
            this.rbtnLocations.Name = "rbtnLocations";
            this.rbtnLocations.ItemClick += new ItemClickEventHandler(this.rbtnLocations_ItemClick);
            // 
            // rbtnParameters
            // 
            this.rbtnParameters.Caption = "Parameters";
            this.rbtnParameters.Id = 23;
            this.rbtnParameters.Name = "rbtnParameters";
            this.rbtnParameters.ItemClick += new ItemClickEventHandler(this.rbtnParameters_ItemClick);
            // 
            // rbtnProcesses
            // 
            this.rbtnProcesses.Caption = "Processes";
            this.rbtnProcesses.Id = 24;
            this.rbtnProcesses.Name = "rbtnProcesses";
            this.rbtnProcesses.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnProcesses.ItemClick += new ItemClickEventHandler(this.rbtnProcesses_ItemClick);
            // 
            // rbtnProcessHistory
            // 
            this.rbtnProcessHistory.Caption = "Process History";
            this.rbtnProcessHistory.Id = 25;
            this.rbtnProcessHistory.Name = "rbtnProcessHistory";
            this.rbtnProcessHistory.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnProcessHistory.ItemClick += new ItemClickEventHandler(this.rbtnProcessHistory_ItemClick);
            // 
            // rbtnChemicals
            // 
            this.rbtnChemicals.Caption = "Chemicals";
            this.rbtnChemicals.Id = 26;
            this.rbtnChemicals.Name = "rbtnChemicals";
            this.rbtnChemicals.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnChemicals.ItemClick += new ItemClickEventHandler(this.rbtnChemicals_ItemClick);
            // 
            // rbtnFormulas
            // 
            this.rbtnFormulas.Caption = "Formulas";
            this.rbtnFormulas.Id = 27;
            this.rbtnFormulas.Name = "rbtnFormulas";
            this.rbtnFormulas.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnFormulas.ItemClick += new ItemClickEventHandler(this.rbtnFormulas_ItemClick);
            // 
            // rbtnAlphaCodes
            // 
            this.rbtnAlphaCodes.Caption = "Alpha Codes";
            this.rbtnAlphaCodes.Id = 28;
            this.rbtnAlphaCodes.Name = "rbtnAlphaCodes";
            this.rbtnAlphaCodes.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnAlphaCodes.ItemClick += new ItemClickEventHandler(this.rbtnAlphaCodes_ItemClick);
            // 
            // rbtnLabelsList
            // 
            this.rbtnLabelsList.Caption = "Labels List";
            this.rbtnLabelsList.Id = 29;
            this.rbtnLabelsList.Name = "rbtnLabelsList";
            this.rbtnLabelsList.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnLabelsList.ItemClick += new ItemClickEventHandler(this.rbtnLabelsList_ItemClick);
            // 
            // rbtnPrintFacilityLabels
            // 
            this.rbtnPrintFacilityLabels.Caption = "Facility Labels";
            this.rbtnPrintFacilityLabels.Id = 30;
            this.rbtnPrintFacilityLabels.Name = "rbtnPrintFacilityLabels";
            this.rbtnPrintFacilityLabels.ItemClick += new ItemClickEventHandler(this.rbtnPrintFacilityLabels_ItemClick);
            // 
            // rbtnPrintLocationLabels
            // 
            this.rbtnPrintLocationLabels.Caption = "Location Labels";
            this.rbtnPrintLocationLabels.Id = 31;
            this.rbtnPrintLocationLabels.Name = "rbtnPrintLocationLabels";
            this.rbtnPrintLocationLabels.ItemClick += new ItemClickEventHandler(this.rbtnPrintLocationLabels_ItemClick);
            // 
            // rbtnPrintParameterLabels
            // 
            this.rbtnPrintParameterLabels.Caption = "Parameter Labels";
            this.rbtnPrintParameterLabels.Id = 32;
            this.rbtnPrintParameterLabels.Name = "rbtnPrintParameterLabels";
            this.rbtnPrintParameterLabels.ItemClick += new ItemClickEventHandler(this.rbtnPrintParameterLabels_ItemClick);
            // 
            // rbtnPrintLocParLabels
            // 
            this.rbtnPrintLocParLabels.Caption = "Location/Parameter Labels";
            this.rbtnPrintLocParLabels.Id = 33;
            this.rbtnPrintLocParLabels.Name = "rbtnPrintLocParLabels";
            this.rbtnPrintLocParLabels.ItemClick += new ItemClickEventHandler(this.rbtnPrintLocParLabels_ItemClick);
            // 
            // rbtnSelectLPs
            // 
            this.rbtnSelectLPs.Caption = "Select LPs";
            this.rbtnSelectLPs.Id = 34;
            this.rbtnSelectLPs.Name = "rbtnSelectLPs";
            this.rbtnSelectLPs.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnSelectLPs.ItemClick += new ItemClickEventHandler(this.rbtnSelectLPs_ItemClick);
            // 
            // rbtnInstallZendeLiaFolder
            // 
            this.rbtnInstallZendeLiaFolder.Caption = "Install ZendeLia Folder";
            this.rbtnInstallZendeLiaFolder.Id = 35;
            this.rbtnInstallZendeLiaFolder.Name = "rbtnInstallZendeLiaFolder";
            this.rbtnInstallZendeLiaFolder.ItemClick += new ItemClickEventHandler(this.rbtnInstallZendeLiaFolder_ItemClick);
            // 
            // rbtnInstallOP10App
            // 
            this.rbtnInstallOP10App.Caption = "Install Operator10 Application";
            this.rbtnInstallOP10App.Id = 36;
            this.rbtnInstallOP10App.Name = "rbtnInstallOP10App";
            this.rbtnInstallOP10App.ItemClick += new ItemClickEventHandler(this.rbtnInstallOP10App_ItemClick);
            // 
            // rbtnInstallHotSync
            // 
            this.rbtnInstallHotSync.Caption = "Install HotSync Conduit";
            this.rbtnInstallHotSync.Id = 37;
            this.rbtnInstallHotSync.Name = "rbtnInstallHotSync";
            this.rbtnInstallHotSync.ItemClick += new ItemClickEventHandler(this.rbtnInstallHotSync_ItemClick);
            // 
            // rbtnApplications
            // 
            this.rbtnApplications.Caption = "Applications";
            this.rbtnApplications.Id = 38;
            this.rbtnApplications.Name = "rbtnApplications";
            this.rbtnApplications.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnApplications.ItemClick += new ItemClickEventHandler(this.rbtnApplications_ItemClick);
            // 
            // rbtnNewApplication
            // 
            this.rbtnNewApplication.Caption = "New Application";
            this.rbtnNewApplication.Id = 39;
            this.rbtnNewApplication.Name = "rbtnNewApplication";
            this.rbtnNewApplication.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnNewApplication.ItemClick += new ItemClickEventHandler(this.rbtnNewApplication_ItemClick);
            // 
            // rbtnBiosolids
            // 
            this.rbtnBiosolids.Caption = "Biosolids";
            this.rbtnBiosolids.Id = 40;
            this.rbtnBiosolids.Name = "rbtnBiosolids";
            this.rbtnBiosolids.ItemClick += new ItemClickEventHandler(this.rbtnBiosolids_ItemClick);
            // 
            // rbtnBioPar
            // 
            this.rbtnBioPar.Caption = "Biosolids/Parameter";
            this.rbtnBioPar.Id = 41;
            this.rbtnBioPar.Name = "rbtnBioPar";
            this.rbtnBioPar.ItemClick += new ItemClickEventHandler(this.rbtnBioPar_ItemClick);
            // 
            // rbtnSites
            // 
            this.rbtnSites.Caption = "Sites";
            this.rbtnSites.Id = 42;
            this.rbtnSites.Name = "rbtnSites";
            this.rbtnSites.ItemClick += new ItemClickEventHandler(this.rbtnSites_ItemClick);
            // 
            // rbtnSitePar
            // 
            this.rbtnSitePar.Caption = "Site/Parameter";
            this.rbtnSitePar.Id = 43;
            this.rbtnSitePar.Name = "rbtnSitePar";
            this.rbtnSitePar.ItemClick += new ItemClickEventHandler(this.rbtnSitePar_ItemClick);
            // 
            // rbtnSiteLimits
            // 
            this.rbtnSiteLimits.Caption = "Site Limits";
            this.rbtnSiteLimits.Id = 44;
            this.rbtnSiteLimits.Name = "rbtnSiteLimits";
            this.rbtnSiteLimits.ItemClick += new ItemClickEventHandler(this.rbtnSiteLimits_ItemClick);
            // 
            // rbtnOwners
            // 
            this.rbtnOwners.Caption = "Owners";
            this.rbtnOwners.Id = 45;
            this.rbtnOwners.Name = "rbtnOwners";
            this.rbtnOwners.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnOwners.ItemClick += new ItemClickEventHandler(this.rbtnOwners_ItemClick);
            // 
            // rbtnNutrients
            // 
            this.rbtnNutrients.Caption = "Nutrients/Carryover";
            this.rbtnNutrients.Id = 46;
            this.rbtnNutrients.Name = "rbtnNutrients";
            this.rbtnNutrients.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnNutrients.ItemClick += new ItemClickEventHandler(this.rbtnNutrients_ItemClick);
            // 
            // rbtnPreIndustries
            // 
            this.rbtnPreIndustries.Caption = "Industries";
            this.rbtnPreIndustries.Id = 47;
            this.rbtnPreIndustries.Name = "rbtnPreIndustries";
            this.rbtnPreIndustries.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnPreIndustries.ItemClick += new ItemClickEventHandler(this.rbtnPreIndustries_ItemClick);
            // 
            // rbtnPreLimits
            // 
            this.rbtnPreLimits.Caption = "Limits";
            this.rbtnPreLimits.Id = 48;
            this.rbtnPreLimits.Name = "rbtnPreLimits";
            this.rbtnPreLimits.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnPreLimits.ItemClick += new ItemClickEventHandler(this.rbtnPreLimits_ItemClick);
            // 
            // rbtnPreSurcharges
            // 
            this.rbtnPreSurcharges.Caption = "Surcharges";
            this.rbtnPreSurcharges.Id = 49;
            this.rbtnPreSurcharges.Name = "rbtnPreSurcharges";
            this.rbtnPreSurcharges.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnPreSurcharges.ItemClick += new ItemClickEventHandler(this.rbtnPreSurcharges_ItemClick);
            // 
            // rbtnEventJournal
            // 
            this.rbtnEventJournal.Caption = "Event Journal";
            this.rbtnEventJournal.Id = 50;
            this.rbtnEventJournal.Name = "rbtnEventJournal";
            this.rbtnEventJournal.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnEventJournal.ItemClick += new ItemClickEventHandler(this.rbtnEventJournal_ItemClick);
            // 
            // rbtnPreEventTypes
            // 
            this.rbtnPreEventTypes.Caption = "Event Types";
            this.rbtnPreEventTypes.Id = 51;
            this.rbtnPreEventTypes.Name = "rbtnPreEventTypes";
            this.rbtnPreEventTypes.ItemClick += new ItemClickEventHandler(this.rbtnPreEventTypes_ItemClick);
            // 
            // rbtnEventJournalUsers
            // 
            this.rbtnEventJournalUsers.Caption = "Users";
            this.rbtnEventJournalUsers.Id = 52;
            this.rbtnEventJournalUsers.Name = "rbtnEventJournalUsers";
            this.rbtnEventJournalUsers.ItemClick += new ItemClickEventHandler(this.rbtnEventJournalUsers_ItemClick);
            // 
            // rbtnEventJournalTemplates
            // 
            this.rbtnEventJournalTemplates.Caption = "Templates";
            this.rbtnEventJournalTemplates.Id = 53;
            this.rbtnEventJournalTemplates.Name = "rbtnEventJournalTemplates";
            this.rbtnEventJournalTemplates.ItemClick += new ItemClickEventHandler(this.rbtnEventJournalTemplates_ItemClick);
            // 
            // rbtnSepticHauling
            // 
            this.rbtnSepticHauling.Caption = "Septic Hauling";
            this.rbtnSepticHauling.Id = 54;
            this.rbtnSepticHauling.Name = "rbtnSepticHauling";
            this.rbtnSepticHauling.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnSepticHauling.ItemClick += new ItemClickEventHandler(this.rbtnSepticHauling_ItemClick);
            // 
            // rbtnSepticHaulingNewItem
            // 
            this.rbtnSepticHaulingNewItem.Caption = "New Load";
            this.rbtnSepticHaulingNewItem.Id = 55;
            this.rbtnSepticHaulingNewItem.Name = "rbtnSepticHaulingNewItem";
            this.rbtnSepticHaulingNewItem.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnSepticHaulingNewItem.ItemClick += new ItemClickEventHandler(this.rbtnSepticHaulingNewItem_ItemClick);
            // 
            // rbtnDischargeType
            // 
            this.rbtnDischargeType.Caption = "Discharge Types";
            this.rbtnDischargeType.Id = 56;
            this.rbtnDischargeType.Name = "rbtnDischargeType";
            this.rbtnDischargeType.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnDischargeType.ItemClick += new ItemClickEventHandler(this.rbtnDischargeType_ItemClick);
            // 
            // rbtnHauler
            // 
            this.rbtnHauler.Caption = "Haulers";
            this.rbtnHauler.Id = 57;
            this.rbtnHauler.Name = "rbtnHauler";
            this.rbtnHauler.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnHauler.ItemClick += new ItemClickEventHandler(this.rbtnHauler_ItemClick);
            // 
            // rbtnDischargerAccounts
            // 
            this.rbtnDischargerAccounts.Caption = "Discharger Accounts";
            this.rbtnDischargerAccounts.Id = 58;
            this.rbtnDischargerAccounts.Name = "rbtnDischargerAccounts";
            this.rbtnDischargerAccounts.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnDischargerAccounts.ItemClick += new ItemClickEventHandler(this.rbtnDischargerAccounts_ItemClick);
            // 
            // rbtnCalculateNow
            // 
            this.rbtnCalculateNow.Caption = "Calculate Now";
            this.rbtnCalculateNow.Id = 59;
            this.rbtnCalculateNow.Name = "rbtnCalculateNow";
            this.rbtnCalculateNow.ItemClick += new ItemClickEventHandler(this.rbtnCalculateNow_ItemClick);
            // 
            // rbtnCalculateMTD
            // 
            this.rbtnCalculateMTD.Caption = "Calculate Month to Date";
            this.rbtnCalculateMTD.Id = 60;
            this.rbtnCalculateMTD.Name = "rbtnCalculateMTD";
            this.rbtnCalculateMTD.ItemClick += new ItemClickEventHandler(this.rbtnCalculateMTD_ItemClick);
            // 
            // rbtnCalculatePMTD
            // 
            this.rbtnCalculatePMTD.Caption = "Calculate Previous Month to Date";
            this.rbtnCalculatePMTD.Id = 61;
            this.rbtnCalculatePMTD.Name = "rbtnCalculatePMTD";
            this.rbtnCalculatePMTD.ItemClick += new ItemClickEventHandler(this.rbtnCalculatePMTD_ItemClick);
            // 
            // rbtnImportNow
            // 
            this.rbtnImportNow.Caption = "Import Now";
            this.rbtnImportNow.Id = 62;
            this.rbtnImportNow.Name = "rbtnImportNow";
            this.rbtnImportNow.ItemClick += new ItemClickEventHandler(this.rbtnImportNow_ItemClick);
            // 
            // rbtnImportBrowse
            // 
            this.rbtnImportBrowse.Caption = "Browse...";
            this.rbtnImportBrowse.Id = 63;
            this.rbtnImportBrowse.Name = "rbtnImportBrowse";
            this.rbtnImportBrowse.ItemClick += new ItemClickEventHandler(this.rbtnImportBrowse_ItemClick);
            // 
            // rbtnExport
            // 
            this.rbtnExport.Caption = "Export";
            this.rbtnExport.Id = 64;
            this.rbtnExport.Name = "rbtnExport";
            this.rbtnExport.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnExport.ItemClick += new ItemClickEventHandler(this.rbtnExport_ItemClick);
            // 
            // rbtnSetupSchedules
            // 
            this.rbtnSetupSchedules.Caption = "Setup Schedules";
            this.rbtnSetupSchedules.Id = 65;
            this.rbtnSetupSchedules.Name = "rbtnSetupSchedules";
            this.rbtnSetupSchedules.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnSetupSchedules.ItemClick += new ItemClickEventHandler(this.rbtnSetupSchedules_ItemClick);
            // 
            // rbtnCalculator
            // 
            this.rbtnCalculator.Caption = "Calculator";
            this.rbtnCalculator.Id = 66;
            this.rbtnCalculator.Name = "rbtnCalculator";
            this.rbtnCalculator.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnCalculator.ItemClick += new ItemClickEventHandler(this.rbtnTools_ItemClick);
            // 
            // rbtnTools
            // 
            this.rbtnTools.Caption = "Tools";
            this.rbtnTools.Id = 67;
            this.rbtnTools.Name = "rbtnTools";
            this.rbtnTools.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnTools.ItemClick += new ItemClickEventHandler(this.rbtnTools_ItemClick);
            // 
            // rbtnLockedData
            // 
            this.rbtnLockedData.Caption = "Locked Data";
            this.rbtnLockedData.Id = 68;
            this.rbtnLockedData.Name = "rbtnLockedData";
            this.rbtnLockedData.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnLockedData.ItemClick += new ItemClickEventHandler(this.rbtnLockedData_ItemClick);
            // 
            // rbtnAuditTrail
            // 
            this.rbtnAuditTrail.Caption = "Audit Trail";
            this.rbtnAuditTrail.Id = 69;
            this.rbtnAuditTrail.Name = "rbtnAuditTrail";
            this.rbtnAuditTrail.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnAuditTrail.ItemClick += new ItemClickEventHandler(this.rbtnAuditTrail_ItemClick);
            // 
            // rbtnGo2Tech
            // 
            this.rbtnGo2Tech.Caption = "Go2Tech";
            this.rbtnGo2Tech.Id = 70;
            this.rbtnGo2Tech.Name = "rbtnGo2Tech";
            this.rbtnGo2Tech.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnGo2Tech.ItemClick += new ItemClickEventHandler(this.rbtnGo2Tech_ItemClick);
            // 
            // rbtnEmail
            // 
            this.rbtnEmail.Caption = "Send Email";
            this.rbtnEmail.Id = 71;
            this.rbtnEmail.Name = "rbtnEmail";
            this.rbtnEmail.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnEmail.ItemClick += new ItemClickEventHandler(this.rbtnEmail_ItemClick);
            // 
            // rbtnWebsite
            // 
            this.rbtnWebsite.Caption = "Website";
            this.rbtnWebsite.Id = 72;
            this.rbtnWebsite.Name = "rbtnWebsite";
            this.rbtnWebsite.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnWebsite.ItemClick += new ItemClickEventHandler(this.rbtnWebsite_ItemClick);
            // 
            // rbtnLicense
            // 
            this.rbtnLicense.Caption = "License";
            this.rbtnLicense.Id = 73;
            this.rbtnLicense.Name = "rbtnLicense";
            this.rbtnLicense.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnLicense.ItemClick += new ItemClickEventHandler(this.rbtnLicense_ItemClick);
            // 
            // rbtnUpdates
            // 
            this.rbtnUpdates.Caption = "Check for Updates";
            this.rbtnUpdates.Id = 74;
            this.rbtnUpdates.Name = "rbtnUpdates";
            this.rbtnUpdates.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnUpdates.ItemClick += new ItemClickEventHandler(this.rbtnUpdates_ItemClick);
            // 
            // rbtnFileVersions
            // 
            this.rbtnFileVersions.Caption = "File Versions";
            this.rbtnFileVersions.Id = 75;
            this.rbtnFileVersions.Name = "rbtnFileVersions";
            this.rbtnFileVersions.RibbonStyle = RibbonItemStyles.Large;
            this.rbtnFileVersions.ItemClick += new ItemClickEventHandler(this.rbtnFileVersions_ItemClick);
            // 
            // rbtnServerDB
            // 
            this.rbtnServerDB.Caption = "Server/DB:";
            this.rbtnServerDB.Id = 76;
            this.rbtnServerDB.Name = "rbtnServerDB";
            // 
            // rbtnVersion
            // 
            this.rbtnVersion.Caption = "Version:";
            this.rbtnVersion.Id = 77;
            this.rbtnVersion.Name = "rbtnVersion";
            // 
            // rbtnSeats
            // 
            this.rbtnSeats.Caption = "Seats:";
            this.rbtnSeats.Id = 78;
            this.rbtnSeats.Name = "rbtnSeats";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 79;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "barButtonItem2";
            this.barButtonItem2.Id = 80;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // rmenuViews
            // 
            this.rmenuViews.Caption = "Views";
            this.rmenuViews.Id = 81;
            this.rmenuViews.Name = "rmenuViews";
            this.rmenuViews.RibbonStyle = RibbonItemStyles.Large;
            // 
            // rmenuAddContainer
            // 
            this.rmenuAddContainer.Caption = "Add Container";
            this.rmenuAddContainer.Id = 82;
            this.rmenuAddContainer.ItemLinks.Add(this.rbtnAddDataContainer);
            this.rmenuAddContainer.ItemLinks.Add(this.rbtnAddGaugeContainer);
            this.rmenuAddContainer.ItemLinks.Add(this.rbtnAddChartContainer);
            this.rmenuAddContainer.ItemLinks.Add(this.rbtnAddInternalChartContainer);
            this.rmenuAddContainer.ItemLinks.Add(this.rbtnAddNavigationContainer);
            this.rmenuAddContainer.Name = "rmenuAddContainer";
            this.rmenuAddContainer.RibbonStyle = RibbonItemStyles.Large;
            // 
            // rmenuFLP
            // 
            this.rmenuFLP.Caption = "Lists";
            this.rmenuFLP.Id = 83;
            this.rmenuFLP.ItemLinks.Add(this.rbtnLocations);
            this.rmenuFLP.ItemLinks.Add(this.rbtnParameters);
            this.rmenuFLP.Name = "rmenuFLP";
            this.rmenuFLP.RibbonStyle = RibbonItemStyles.Large;
            // 
            // rmenuPrintBarcodes
            // 
            this.rmenuPrintBarcodes.Caption = "Print Barcodes";
            this.rmenuPrintBarcodes.Id = 84;
            this.rmenuPrintBarcodes.ItemLinks.Add(this.rbtnPrintFacilityLabels);
            this.rmenuPrintBarcodes.ItemLinks.Add(this.rbtnPrintLocationLabels);
            this.rmenuPrintBarcodes.ItemLinks.Add(this.rbtnPrintParameterLabels);
            this.rmenuPrintBarcodes.ItemLinks.Add(this.rbtnPrintLocParLabels);
            this.rmenuPrintBarcodes.Name = "rmenuPrintBarcodes";
            this.rmenuPrintBarcodes.RibbonStyle = RibbonItemStyles.Large;
            // 
            // rmenuDataPortSetup
            // 
            this.rmenuDataPortSetup.Caption = "DataPort Setup";
            this.rmenuDataPortSetup.Id = 85;
            this.rmenuDataPortSetup.ItemLinks.Add(this.rbtnInstallZendeLiaFolder);
            this.rmenuDataPortSetup.ItemLinks.Add(this.rbtnInstallOP10App);
            this.rmenuDataPortSetup.ItemLinks.Add(this.rbtnInstallHotSync);
            this.rmenuDataPortSetup.Name = "rmenuDataPortSetup";
            this.rmenuDataPortSetup.RibbonStyle = RibbonItemStyles.Large;
            // 
            // rmenuBiosoilds
            // 
            this.rmenuBiosoilds.Caption = "Biosolids";
            this.rmenuBiosoilds.Id = 86;
            this.rmenuBiosoilds.ItemLinks.Add(this.rbtnBiosolids);
            this.rmenuBiosoilds.ItemLinks.Add(this.rbtnBioPar);
            this.rmenuBiosoilds.Name = "rmenuBiosoilds";
            this.rmenuBiosoilds.RibbonStyle = RibbonItemStyles.Large;
            // 
            // rmenuSites
            // 
            this.rmenuSites.Caption = "Sites";
            this.rmenuSites.Id = 87;
            this.rmenuSites.ItemLinks.Add(this.rbtnSites);
            this.rmenuSites.ItemLinks.Add(this.rbtnSitePar);
            this.rmenuSites.ItemLinks.Add(this.rbtnSiteLimits);
            this.rmenuSites.Name = "rmenuSites";
            this.rmenuSites.RibbonStyle = RibbonItemStyles.Large;
            // 
            // rmenuEventJournal
            // 
            this.rmenuEventJournal.Caption = "Journal Setup";
            this.rmenuEventJournal.Id = 88;
            this.rmenuEventJournal.ItemLinks.Add(this.rbtnPreEventTypes);
            this.rmenuEventJournal.ItemLinks.Add(this.rbtnEventJournalUsers);
            this.rmenuEventJournal.ItemLinks.Add(this.rbtnEventJournalTemplates);
            this.rmenuEventJournal.Name = "rmenuEventJournal";
            this.rmenuEventJournal.RibbonStyle = RibbonItemStyles.Large;
            // 
            // rmenuCalculate
            // 
            this.rmenuCalculate.Caption = "Calculate";
            this.rmenuCalculate.Id = 89;
            this.rmenuCalculate.ItemLinks.Add(this.rbtnCalculateNow);
            this.rmenuCalculate.ItemLinks.Add(this.rbtnCalculateMTD);
            this.rmenuCalculate.ItemLinks.Add(this.rbtnCalculatePMTD);
            this.rmenuCalculate.Name = "rmenuCalculate";
            this.rmenuCalculate.RibbonStyle = RibbonItemStyles.Large;
            // 
            // rmenuImport
            // 
            this.rmenuImport.Caption = "Import";
            this.rmenuImport.Id = 90;
            this.rmenuImport.ItemLinks.Add(this.rbtnImportNow);
            this.rmenuImport.ItemLinks.Add(this.rbtnImportBrowse);
            this.rmenuImport.Name = "rmenuImport";
            this.rmenuImport.RibbonStyle = RibbonItemStyles.Large;
            // 
            // rmenuCustomTools
            // 
            this.rmenuCustomTools.Caption = "Custom Tools";
            this.rmenuCustomTools.Id = 91;
            this.rmenuCustomTools.Name = "rmenuCustomTools";
            this.rmenuCustomTools.RibbonStyle = RibbonItemStyles.Large;
            // 
            // rstaticClock
            // 
            this.rstaticClock.Alignment = BarItemLinkAlignment.Right;
            this.rstaticClock.Id = 92;
            this.rstaticClock.Name = "rstaticClock";
            // 
            // popupMenuSave
            // 
            this.popupMenuSave.ItemLinks.Add(this.rbtnCopy_Item);
            this.popupMenuSave.Name = "popupMenuSave";
            this.popupMenuSave.Ribbon = this.ribbon;
            // 
            // popupMenuCopy
            // 
            this.popupMenuCopy.ItemLinks.Add(this.rbtnCopy);
            this.popupMenuCopy.Name = "popupMenuCopy";
            this.popupMenuCopy.Ribbon = this.ribbon;
            // 
            // rpageDashboard
            // 
            this.rpageDashboard.Groups.AddRange(new RibbonPageGroup[] {
            this.rgrpDashboard,
            this.rgrpDashboardPage,
            this.rgrpSave});
            this.rpageDashboard.Name = "rpageDashboard";
            this.rpageDashboard.Text = "Dashboard";
            // 
            // rgrpDashboard
            // 
            this.rgrpDashboard.ItemLinks.Add(this.rmenuViews);
            this.rgrpDashboard.ItemLinks.Add(this.rbtnNewView);
            this.rgrpDashboard.Name = "rgrpDashboard";
            this.rgrpDashboard.Text = "Views";
            // 
            // rgrpDashboardPage
            // 
            this.rgrpDashboardPage.ItemLinks.Add(this.rbtnAddViewPage);
            this.rgrpDashboardPage.ItemLinks.Add(this.rmenuAddContainer);
            this.rgrpDashboardPage.ItemLinks.Add(this.rbtnPageOptions);
            this.rgrpDashboardPage.Name = "rgrpDashboardPage";
            this.rgrpDashboardPage.Text = "Page";
            // 
            // rgrpSave
            // 
            this.rgrpSave.ItemLinks.Add(this.rbtnSave);
            this.rgrpSave.Name = "rgrpSave";
            this.rgrpSave.Text = "Save";
            // 
            // rpageView
            // 
            this.rpageView.Groups.AddRange(new RibbonPageGroup[] {
            this.rgrpDataView,
            this.rgrpCharts,
            this.rgrpReporting,
            this.rgrpDataEntry,
            this.rpageNotesAndDocuments});
            this.rpageView.Name = "rpageView";
            this.rpageView.Text = "View";
            // 
            // rgrpDataView
            // 
            this.rgrpDataView.ItemLinks.Add(this.rbtnDataView);
            this.rgrpDataView.Name = "rgrpDataView";
            this.rgrpDataView.Text = "DataView";
            // 
            // rgrpCharts
            // 
            this.rgrpCharts.ItemLinks.Add(this.rbtnCharts);
            this.rgrpCharts.Name = "rgrpCharts";
            this.rgrpCharts.Text = "Charts";
            // 
            // rgrpReporting
            // 
            this.rgrpReporting.ItemLinks.Add(this.rbtnReporting);
            this.rgrpReporting.Name = "rgrpReporting";
            this.rgrpReporting.Text = "Reporting";
            // 
            // rgrpDataEntry
            // 
            this.rgrpDataEntry.ItemLinks.Add(this.rbtnSamplingEvents);
            this.rgrpDataEntry.ItemLinks.Add(this.rbtnOPCDDE);
            this.rgrpDataEntry.ItemLinks.Add(this.rbtnEDVViewer);
            this.rgrpDataEntry.Name = "rgrpDataEntry";
            this.rgrpDataEntry.Text = "Data Entry";
            // 
            // rpageNotesAndDocuments
            // 
            this.rpageNotesAndDocuments.ItemLinks.Add(this.rbtnOperatorLog);
            this.rpageNotesAndDocuments.ItemLinks.Add(this.rbtnQuickNoteViewer);
            this.rpageNotesAndDocuments.ItemLinks.Add(this.rbtnLoggedDocs);
            this.rpageNotesAndDocuments.Name = "rpageNotesAndDocuments";
            this.rpageNotesAndDocuments.Text = "Notes and Documents";
            // 
            // rpageSetup
            // 
            this.rpageSetup.Groups.AddRange(new RibbonPageGroup[] {
            this.rgrpLP,
            this.rgrpProcess,
            this.rgrpOther,
            this.rgrpBarcodes,
            this.rgrpDataPort});
            this.rpageSetup.Name = "rpageSetup";
            this.rpageSetup.Text = "Setup";
            // 
            // rgrpLP
            // 
            this.rgrpLP.ItemLinks.Add(this.rbtnLP);
            this.rgrpLP.ItemLinks.Add(this.rmenuFLP);
            this.rgrpLP.Name = "rgrpLP";
            this.rgrpLP.Text = "Locations/Parameters";
            // 
            // rgrpProcess
            // 
            this.rgrpProcess.ItemLinks.Add(this.rbtnProcesses);
            this.rgrpProcess.ItemLinks.Add(this.rbtnProcessHistory);
            this.rgrpProcess.ItemLinks.Add(this.rbtnChemicals);
            this.rgrpProcess.Name = "rgrpProcess";
            this.rgrpProcess.Text = "Process";
            // 
            // rgrpOther
            // 
            this.rgrpOther.ItemLinks.Add(this.rbtnFormulas);
            this.rgrpOther.ItemLinks.Add(this.rbtnAlphaCodes);
            this.rgrpOther.Name = "rgrpOther";
            this.rgrpOther.Text = "Other";
            // 
            // rgrpBarcodes
            // 
            this.rgrpBarcodes.ItemLinks.Add(this.rbtnLabelsList);
            this.rgrpBarcodes.ItemLinks.Add(this.rmenuPrintBarcodes);
            this.rgrpBarcodes.Name = "rgrpBarcodes";
            this.rgrpBarcodes.Text = "Barcodes";
            // 
            // rgrpDataPort
            // 
            this.rgrpDataPort.ItemLinks.Add(this.rbtnSelectLPs);
            this.rgrpDataPort.ItemLinks.Add(this.rmenuDataPortSetup);
            this.rgrpDataPort.Name = "rgrpDataPort";
            this.rgrpDataPort.Text = "DataPort";
            // 
            // rpageBiosolids
            // 
            this.rpageBiosolids.Groups.AddRange(new RibbonPageGroup[] {
            this.rgrpApplication,
            this.rgrpBiosolidsSetup});
            this.rpageBiosolids.Name = "rpageBiosolids";
            this.rpageBiosolids.Text = "Biosolids";
            // 
            // rgrpApplication
            // 
            this.rgrpApplication.ItemLinks.Add(this.rbtnApplications);
            this.rgrpApplication.ItemLinks.Add(this.rbtnNewApplication);
            this.rgrpApplication.Name = "rgrpApplication";
            this.rgrpApplication.Text = "Application";
            // 
            // rgrpBiosolidsSetup
            // 
            this.rgrpBiosolidsSetup.ItemLinks.Add(this.rmenuBiosoilds);
            this.rgrpBiosolidsSetup.ItemLinks.Add(this.rmenuSites);
            this.rgrpBiosolidsSetup.ItemLinks.Add(this.rbtnOwners);
            this.rgrpBiosolidsSetup.ItemLinks.Add(this.rbtnNutrients);
            this.rgrpBiosolidsSetup.Name = "rgrpBiosolidsSetup";
            this.rgrpBiosolidsSetup.Text = "Setup";
            // 
            // rpagePretreatment
            // 
            this.rpagePretreatment.Groups.AddRange(new RibbonPageGroup[] {
            this.rgrpPretreatmentSetup,
            this.rgrpEventJournal});
            this.rpagePretreatment.Name = "rpagePretreatment";
            this.rpagePretreatment.Text = "Pretreatment";
            // 
            // rgrpPretreatmentSetup
            // 
            this.rgrpPretreatmentSetup.ItemLinks.Add(this.rbtnPreIndustries);
            this.rgrpPretreatmentSetup.ItemLinks.Add(this.rbtnPreLimits);
            this.rgrpPretreatmentSetup.ItemLinks.Add(this.rbtnPreSurcharges);
            this.rgrpPretreatmentSetup.Name = "rgrpPretreatmentSetup";
            this.rgrpPretreatmentSetup.Text = "Setup";
            // 
            // rgrpEventJournal
            // 
            this.rgrpEventJournal.ItemLinks.Add(this.rbtnEventJournal);
            this.rgrpEventJournal.ItemLinks.Add(this.rmenuEventJournal);
            this.rgrpEventJournal.Name = "rgrpEventJournal";
            this.rgrpEventJournal.Text = "Event Journal";
            // 
            // rpageSepticHauling
            // 
            this.rpageSepticHauling.Groups.AddRange(new RibbonPageGroup[] {
            this.rgrpSepticHauling,
            this.rbtnSepticHaulingSetup});
            this.rpageSepticHauling.Name = "rpageSepticHauling";
            this.rpageSepticHauling.Text = "Septic Hauling";
            // 
            // rgrpSepticHauling
            // 
            this.rgrpSepticHauling.ItemLinks.Add(this.rbtnSepticHauling);
            this.rgrpSepticHauling.ItemLinks.Add(this.rbtnSepticHaulingNewItem);
            this.rgrpSepticHauling.Name = "rgrpSepticHauling";
            this.rgrpSepticHauling.Text = "Septic Hauling";
            // 
            // rbtnSepticHaulingSetup
            // 
            this.rbtnSepticHaulingSetup.ItemLinks.Add(this.rbtnDischargeType);
            this.rbtnSepticHaulingSetup.ItemLinks.Add(this.rbtnHauler);
            this.rbtnSepticHaulingSetup.ItemLinks.Add(this.rbtnDischargerAccounts);
            this.rbtnSepticHaulingSetup.Name = "rbtnSepticHaulingSetup";
            this.rbtnSepticHaulingSetup.Text = "Setup";
            // 
            // rpageTools
            // 
            this.rpageTools.Groups.AddRange(new RibbonPageGroup[] {
            this.rgrpCalculations,
            this.rgrpImportExport,
            this.rgrpScheduling,
            this.rgrpUsefulTools,
            this.rgrpAuditing});
            this.rpageTools.Name = "rpageTools";
            this.rpageTools.Text = "Tools";
            // 
            // rgrpCalculations
            // 
            this.rgrpCalculations.ItemLinks.Add(this.rmenuCalculate);
            this.rgrpCalculations.Name = "rgrpCalculations";
            this.rgrpCalculations.Text = "Calculations";
            // 
            // rgrpImportExport
            // 
            this.rgrpImportExport.ItemLinks.Add(this.rmenuImport);
            this.rgrpImportExport.ItemLinks.Add(this.rbtnExport);
            this.rgrpImportExport.Name = "rgrpImportExport";
            this.rgrpImportExport.Text = "Import/Export";
            // 
            // rgrpScheduling
            // 
            this.rgrpScheduling.ItemLinks.Add(this.rbtnSetupSchedules);
            this.rgrpScheduling.Name = "rgrpScheduling";
            this.rgrpScheduling.Text = "Scheduling";
            // 
            // rgrpUsefulTools
            // 
            this.rgrpUsefulTools.ItemLinks.Add(this.rbtnCalculator);
            this.rgrpUsefulTools.ItemLinks.Add(this.rbtnTools);
            this.rgrpUsefulTools.ItemLinks.Add(this.rbtnLockedData);
            this.rgrpUsefulTools.ItemLinks.Add(this.rmenuCustomTools);
            this.rgrpUsefulTools.Name = "rgrpUsefulTools";
            this.rgrpUsefulTools.Text = "Useful Tools";
            // 
            // rgrpAuditing
            // 
            this.rgrpAuditing.ItemLinks.Add(this.rbtnAuditTrail);
            this.rgrpAuditing.Name = "rgrpAuditing";
            this.rgrpAuditing.Text = "Auditing";
            // 
            // rpageSupport
            // 
            this.rpageSupport.Groups.AddRange(new RibbonPageGroup[] {
            this.rgrpContact,
            this.rgrpLicensing});
            this.rpageSupport.Name = "rpageSupport";
            this.rpageSupport.Text = "Support";
            // 
            // rgrpContact
            // 
            this.rgrpContact.ItemLinks.Add(this.rbtnGo2Tech);
            this.rgrpContact.ItemLinks.Add(this.rbtnEmail);
            this.rgrpContact.ItemLinks.Add(this.rbtnWebsite);
            this.rgrpContact.Name = "rgrpContact";
            this.rgrpContact.Text = "Contact ZendeLia";
            // 
            // rgrpLicensing
            // 
            this.rgrpLicensing.ItemLinks.Add(this.rbtnLicense);
            this.rgrpLicensing.ItemLinks.Add(this.rbtnUpdates);
            this.rgrpLicensing.ItemLinks.Add(this.rbtnFileVersions);
            this.rgrpLicensing.Name = "rgrpLicensing";
            this.rgrpLicensing.Text = "Licensing/Maintenance";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.rbtnServerDB);
            this.ribbonStatusBar.ItemLinks.Add(this.rbtnVersion);
            this.ribbonStatusBar.ItemLinks.Add(this.rbtnSeats);
            this.ribbonStatusBar.ItemLinks.Add(this.rstaticClock);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            // 
            // backstageView
            // 
            this.backstageView.Controls.Add(this.backstageViewClientControl10);
            this.backstageView.Controls.Add(this.backstageViewClientControl3);
            this.backstageView.Controls.Add(this.backstageViewClientControl4);
            this.backstageView.Items.Add(this.bsviewAppInfo);
            this.backstageView.Items.Add(this.bsbtnOpenDatabase);
            this.backstageView.Items.Add(this.bsbtnSecurity);
            this.backstageView.Items.Add(this.bsbtnOptions);
            this.backstageView.Items.Add(this.bsviewLogFiles);
            this.backstageView.Items.Add(this.bsviewManuals);
            this.backstageView.Items.Add(this.bsbtnHelp);
            this.backstageView.Items.Add(this.bsbtnAbout);
            this.backstageView.Items.Add(this.bsbtnWhatsNew);
            this.backstageView.Items.Add(this.bsbtnExit);
            this.backstageView.Name = "backstageView";
            this.backstageView.OwnerControl = this.ribbon;
            this.backstageView.SelectedTab = this.bsviewAppInfo;
            // 
            // bsviewAppInfo
            // 
            this.bsviewAppInfo.Caption = "Info";
            this.bsviewAppInfo.ContentControl = this.backstageViewClientControl10;
            this.bsviewAppInfo.Name = "bsviewAppInfo";
            this.bsviewAppInfo.SelectedChanged += new BackstageViewItemEventHandler(this.bsviewAppInfo_SelectedChanged);
            // 
            // bsbtnOpenDatabase
            // 
            this.bsbtnOpenDatabase.Caption = "Open Database";
            this.bsbtnOpenDatabase.Name = "bsbtnOpenDatabase";
            this.bsbtnOpenDatabase.ItemClick += new BackstageViewItemEventHandler(this.bsbtnOpenDatabase_ItemClick);
            // 
            // bsbtnSecurity
            // 
            this.bsbtnSecurity.Caption = "Security";
            this.bsbtnSecurity.Name = "bsbtnSecurity";
            this.bsbtnSecurity.ItemClick += new BackstageViewItemEventHandler(this.bsbtnSecurity_ItemClick);
            // 
            // bsbtnOptions
            // 
            this.bsbtnOptions.Caption = "Options";
            this.bsbtnOptions.Name = "bsbtnOptions";
            this.bsbtnOptions.ItemClick += new BackstageViewItemEventHandler(this.bsbtnOptions_ItemClick);
            // 
            // bsviewLogFiles
            // 
            this.bsviewLogFiles.Caption = "Log Files";
            this.bsviewLogFiles.ContentControl = this.backstageViewClientControl3;
            this.bsviewLogFiles.Name = "bsviewLogFiles";
            this.bsviewLogFiles.SelectedChanged += new BackstageViewItemEventHandler(this.bsviewLogFiles_SelectedChanged);
            // 
            // bsviewManuals
            // 
            this.bsviewManuals.Caption = "Manuals";
            this.bsviewManuals.ContentControl = this.backstageViewClientControl4;
            this.bsviewManuals.Name = "bsviewManuals";
            this.bsviewManuals.SelectedChanged += new BackstageViewItemEventHandler(this.bsviewManuals_SelectedChanged);
            // 
            // bsbtnHelp
            // 
            this.bsbtnHelp.Caption = "Help";
            this.bsbtnHelp.Name = "bsbtnHelp";
            this.bsbtnHelp.ItemClick += new BackstageViewItemEventHandler(this.bsbtnHelp_ItemClick);
            // 
            // bsbtnAbout
            // 
            this.bsbtnAbout.Caption = "About";
            this.bsbtnAbout.Name = "bsbtnAbout";
            this.bsbtnAbout.ItemClick += new BackstageViewItemEventHandler(this.bsbtnAbout_ItemClick);
            // 
            // bsbtnWhatsNew
            // 
            this.bsbtnWhatsNew.Caption = "What's New";
            this.bsbtnWhatsNew.Name = "bsbtnWhatsNew";
            this.bsbtnWhatsNew.ItemClick += new BackstageViewItemEventHandler(this.bsbtnWhatsNew_ItemClick);
            // 
            // bsbtnExit
            // 
            this.bsbtnExit.Caption = "Exit";
            this.bsbtnExit.Name = "bsbtnExit";
            this.bsbtnExit.ItemClick += new BackstageViewItemEventHandler(this.bsbtnExit_ItemClick);
            // 
            // backstageViewClientControl10
            // 
            this.backstageViewClientControl10.Controls.Add(this.tableLayoutPanel);
            this.backstageViewClientControl10.Name = "backstageViewClientControl10";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.lblApplicationInfo, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panelLine, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.lblLicense, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.lblLicenseData, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.lblSupport, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.lblSupportData, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.lblFeatures, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.lblFeaturesData, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.lblCurrentUser, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.lblCurrentUserData, 1, 5);
            this.tableLayoutPanel.Controls.Add(this.lblVersion, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.lblVersionData, 1, 6);
            this.tableLayoutPanel.Controls.Add(this.lblBuildNumber, 0, 7);
            this.tableLayoutPanel.Controls.Add(this.lblBuildNumberData, 1, 7);
            this.tableLayoutPanel.Controls.Add(this.lblDBEngine, 0, 8);
            this.tableLayoutPanel.Controls.Add(this.lblDBEngineData, 1, 8);
            this.tableLayoutPanel.Controls.Add(this.lblServerDB, 0, 9);
            this.tableLayoutPanel.Controls.Add(this.lblServerDBData, 1, 9);
            this.tableLayoutPanel.SetColumnSpan(this.lblApplicationInfo, 2);
            this.tableLayoutPanel.SetColumnSpan(this.panelLine, 2);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Font = new Font("Segoe UI", 10F);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 11;
            // 
            // lblApplicationInfo
            // 
            this.lblApplicationInfo.Appearance.Font = new Font("Segoe UI", 24F);
            this.lblApplicationInfo.Appearance.Options.UseFont = true;
            this.lblApplicationInfo.Name = "lblApplicationInfo";
            this.lblApplicationInfo.Text = "Application Information";
            // 
            // panelLine
            // 
            this.panelLine.BackColor = SystemColors.ControlDark;
            this.panelLine.Dock = DockStyle.Fill;
            this.panelLine.Name = "panelLine";
            this.panelLine.Size = new Size(600, 1);
            // 
            // lblLicense
            // 
            this.lblLicense.Name = "lblLicense";
            this.lblLicense.Text = "License:";
            // 
            // lblLicenseData
            // 
            this.lblLicenseData.Name = "lblLicenseData";
            this.lblLicenseData.MouseUp += new MouseEventHandler(this.LblLicenseData_MouseUp);
            // 
            // lblSupport
            // 
            this.lblSupport.Name = "lblSupport";
            this.lblSupport.Text = "Support:";
            // 
            // lblSupportData
            // 
            this.lblSupportData.Name = "lblSupportData";
            this.lblSupportData.MouseUp += new MouseEventHandler(this.LblSupportData_MouseUp);
            // 
            // lblFeatures
            // 
            this.lblFeatures.Name = "lblFeatures";
            this.lblFeatures.Text = "Features:";
            // 
            // lblFeaturesData
            // 
            this.lblFeaturesData.Name = "lblFeaturesData";
            this.lblFeaturesData.MouseUp += new MouseEventHandler(this.LblFeaturesData_MouseUp);
            // 
            // lblCurrentUser
            // 
            this.lblCurrentUser.Name = "lblCurrentUser";
            this.lblCurrentUser.Text = "Current User:";
            // 
            // lblCurrentUserData
            // 
            this.lblCurrentUserData.Name = "lblCurrentUserData";
            this.lblCurrentUserData.MouseUp += new MouseEventHandler(this.LblCurrentUserData_MouseUp);
            // 
            // lblVersion
            // 
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = "Version:";
            // 
            // lblVersionData
            // 
            this.lblVersionData.Name = "lblVersionData";
            this.lblVersionData.MouseUp += new MouseEventHandler(this.LblVersionData_MouseUp);
            // 
            // lblBuildNumber
            // 
            this.lblBuildNumber.Name = "lblBuildNumber";
            this.lblBuildNumber.Text = "Build Number:";
            // 
            // lblBuildNumberData
            // 
            this.lblBuildNumberData.Name = "lblBuildNumberData";
            this.lblBuildNumberData.MouseUp += new MouseEventHandler(this.LblBuildNumberData_MouseUp);
            // 
            // lblDBEngine
            // 
            this.lblDBEngine.Name = "lblDBEngine";
            this.lblDBEngine.Text = "Database Engine:";
            // 
            // lblDBEngineData
            // 
            this.lblDBEngineData.Name = "lblDBEngineData";
            this.lblDBEngineData.MouseUp += new MouseEventHandler(this.LblDatabaseEngineData_MouseUp);
            // 
            // lblServerDB
            // 
            this.lblServerDB.Name = "lblServerDB";
            this.lblServerDB.Text = "Server/Database:";
            // 
            // lblServerDBData
            // 
            this.lblServerDBData.Name = "lblServerDBData";
            this.lblServerDBData.MouseUp += new MouseEventHandler(this.LblServerDatabaseData_MouseUp);
            // 
            // backstageViewClientControl3
            // 
            this.backstageViewClientControl3.Controls.Add(this.recentItemControl1);
            this.backstageViewClientControl3.Name = "backstageViewClientControl3";
            // 
            // recentItemControl1
            // 
            this.recentItemControl1.DefaultContentPanel = this.recentStackPanel1;
            this.recentItemControl1.Dock = DockStyle.Fill;
            this.recentItemControl1.MainPanel = this.recentStackPanel2;
            this.recentItemControl1.Name = "recentItemControl1";
            this.recentItemControl1.Title = "Log Files";
            this.recentStackPanel1.Name = "recentStackPanel1";
            this.recentStackPanel2.Items.AddRange(new RecentItemBase[] {
            this.rpinAppLog,
            this.rpinDataPortLog,
            this.rpinOPCDDELog,
            this.rpinImportLog,
            this.rpinInstallLog});
            this.recentStackPanel2.Name = "recentStackPanel2";
            // 
            // rpinAppLog
            // 
            this.rpinAppLog.Caption = "Application Log";
            this.rpinAppLog.Name = "rpinAppLog";
            this.rpinAppLog.ItemClick += new RecentItemEventHandler(this.rpinAppLog_ItemClick);
            // 
            // rpinDataPortLog
            // 
            this.rpinDataPortLog.Caption = "DataPort Log";
            this.rpinDataPortLog.Name = "rpinDataPortLog";
            this.rpinDataPortLog.ItemClick += new RecentItemEventHandler(this.rpinDataPortLog_ItemClick);
            // 
            // rpinOPCDDELog
            // 
            this.rpinOPCDDELog.Caption = "OPC/DDE Log";
            this.rpinOPCDDELog.Name = "rpinOPCDDELog";
            this.rpinOPCDDELog.ItemClick += new RecentItemEventHandler(this.rpinOPCDDELog_ItemClick);
            // 
            // rpinImportLog
            // 
            this.rpinImportLog.Caption = "Import Log";
            this.rpinImportLog.Name = "rpinImportLog";
            this.rpinImportLog.ItemClick += new RecentItemEventHandler(this.rpinImportLog_ItemClick);
            // 
            // rpinInstallLog
            // 
            this.rpinInstallLog.Caption = "Installation Log";
            this.rpinInstallLog.Name = "rpinInstallLog";
            this.rpinInstallLog.ItemClick += new RecentItemEventHandler(this.rpinInstallLog_ItemClick);
            // 
            // backstageViewClientControl4
            // 
            this.backstageViewClientControl4.Controls.Add(this.recentItemControl2);
            this.backstageViewClientControl4.Name = "backstageViewClientControl4";
            // 
            // recentItemControl2
            // 
            this.recentItemControl2.DefaultContentPanel = this.recentStackPanel3;
            this.recentItemControl2.Dock = DockStyle.Fill;
            this.recentItemControl2.MainPanel = this.recentStackPanel4;
            this.recentItemControl2.Name = "recentItemControl2";
            this.recentItemControl2.Title = "Manuals";
            this.recentStackPanel3.Name = "recentStackPanel3";
            this.recentStackPanel4.Items.AddRange(new RecentItemBase[] {
            this.rpinAppManual,
            this.rpinDataPortManual,
            this.rpinReportDesignerManual});
            this.recentStackPanel4.Name = "recentStackPanel4";
            // 
            // rpinAppManual
            // 
            this.rpinAppManual.Caption = "Application Manual";
            this.rpinAppManual.Name = "rpinAppManual";
            this.rpinAppManual.ItemClick += new RecentItemEventHandler(this.rpinAppManual_ItemClick);
            // 
            // rpinDataPortManual
            // 
            this.rpinDataPortManual.Caption = "DataPort Manual";
            this.rpinDataPortManual.Name = "rpinDataPortManual";
            this.rpinDataPortManual.ItemClick += new RecentItemEventHandler(this.rpinDataPortManual_ItemClick);
            // 
            // rpinReportDesignerManual
            // 
            this.rpinReportDesignerManual.Caption = "Report Designer Manual";
            this.rpinReportDesignerManual.Name = "rpinReportDesignerManual";
            this.rpinReportDesignerManual.ItemClick += new RecentItemEventHandler(this.rpinReportDesignerManual_ItemClick);
            // 
            // frmOperator10
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1174, 767);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.backstageView);
            this.Controls.Add(this.ribbon);
            this.IsMdiContainer = true;
            this.Name = "frmOperator10";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Operator10";
            this.FormClosing += new FormClosingEventHandler(this.frmOperator10_FormClosing);
            this.Load += new System.EventHandler(this.frmOperator10_Load);
            this.Shown += new System.EventHandler(this.frmOperator10_Shown);
            this.Resize += new System.EventHandler(this.frmOperator10_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageView)).EndInit();
            this.backstageView.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
