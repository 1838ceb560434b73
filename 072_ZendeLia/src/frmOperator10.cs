/*
 * Main ribbon window of the application. Its constructor can run a caller-supplied parameterless
 * method before any UI is built, then shows the splash screen, builds the designer-defined
 * controls and creates the help object only outside the designer. The fields keep per-window state
 * beside the ribbon, backstage and label controls: timers, a click-block flag, a facility name,
 * the selected view id, a list of child forms and saved restore bounds. A DDE server reference is
 * held in a static field, so every instance shares it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraBars.ToastNotifications;
using DevExpress.XtraEditors;


using System.Diagnostics.CodeAnalysis;


namespace ZendeLia
{
    public partial class frmOperator10 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Constructor

        /// <summary>
        /// The debug hook runs first, so anything it sets up is in place before the splash screen
        /// or any control exists.
        /// </summary>
        public frmOperator10(MethodInfo DebugMethod, object DebugInstance)
        {
            // The hook runs only when both the method and the instance are given; if either is
            // null it is skipped without error.
            if (DebugMethod != null && DebugInstance != null)
            {
                // The method is invoked with an empty argument array, so it must take no
                // parameters, or reflection throws a parameter-count exception. An exception
                // thrown inside the method comes back wrapped in a TargetInvocationException and
                // leaves the constructor, so the form is never created.
                DebugMethod.Invoke(DebugInstance, new object[] { });                
            }

            // The splash screen is shown before InitializeComponent so it can be on screen while
            // the many ribbon and backstage controls are being built.
            frmSplashScreen.ShowSplashScreen();
            

            InitializeComponent();
            
            // LicenseManager.UsageMode is Designtime when the form is hosted in the Visual Studio
            // designer. The help object is therefore created only at run time and stays null in
            // the designer, so code that reads it must allow for null.
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                _help = new ZendeLiaHelp();
            }
        }

        #endregion

        // Variables
        static ZendeLiaDdeml _ddeServer = null;
        /// <summary>
        /// Null until the constructor finds it is running outside the designer.
        /// </summary>
        ZendeLiaHelp _help = null;
        /// <summary>
        /// Starts null and is not created by the constructor.
        /// </summary>
        frmSampling _frmSampling = null;

        /// <summary>
        /// Starts null and is not created by the constructor.
        /// </summary>
        System.Windows.Forms.Timer _clockTimer = null;

        private System.Windows.Forms.Timer _clickTimer = null;
        /// <summary>
        /// Starts false. It is paired with the click timer field above, which also starts null.
        /// </summary>
        private bool _clickBlock = false;

        /// <summary>
        /// Only the read-only FacName property exposes this value, so it can be changed only from
        /// inside the class. It is null until something assigns it.
        /// </summary>
        string _FacName;

        public string FacName
        {
            get { return _FacName; }
        }

        /// <summary>
        /// The setter stores any int with no range check. The backing field starts at -1.
        /// </summary>
        public int SelectedViewID 
        {
          get { return _selectedViewID; }
          set { _selectedViewID = value; }
        }

        /// <summary>
        /// Starts null, so code using it must check before dereferencing.
        /// </summary>
        Control TargetControl = null;

        /// <summary>
        /// Created when the instance is constructed, so it starts as an empty list rather than
        /// null.
        /// </summary>
        List<Form> _childForms = new List<Form>();
        /// <summary>
        /// Starts as Rectangle.Empty, which has zero location and size.
        /// </summary>
        Rectangle _restoreBounds = Rectangle.Empty;

        /// <summary>
        /// Backing field for SelectedViewID. It starts at -1 and is read and written only through
        /// that property here.
        /// </summary>
        int _selectedViewID = -1;


        /// <summary>
        /// Not assigned in the shown code, so it is null until something sets it.
        /// </summary>
        FlyoutDialog flyoutDialog;

        /// <summary>
        /// Standard designer container field. Components added to it can be disposed together with
        /// the form.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Root ribbon control. Every RibbonPage, RibbonPageGroup and Bar item field below is a
        /// ribbon or backstage element, apart from the table layout, labels, image collections and
        /// panel near the end.
        /// </summary>
        private RibbonControl ribbon;
        private RibbonPage rpageDashboard;
        private RibbonPageGroup rgrpDashboard;
        private RibbonStatusBar ribbonStatusBar;
        private BackstageViewControl backstageView;
        private BarSubItem rmenuViews;
        private BarButtonItem rbtnNewView;
        private BarButtonItem rbtnAddViewPage;
        private BarSubItem rmenuAddContainer;
        private BarButtonItem rbtnPageOptions;
        private RibbonPageGroup rgrpDashboardPage;
        private RibbonPageGroup rgrpSave;
        private BarButtonItem rbtnSave;
        private PopupMenu popupMenuSave;
        private BarButtonItem rbtnCopy;
        private RibbonPage rpageView;
        private BarButtonItem rbtnDataView;
        private RibbonPageGroup rgrpDataView;
        private RibbonPageGroup rgrpCharts;
        private BarButtonItem rbtnCharts;
        private BarButtonItem rbtnReporting;
        private RibbonPageGroup rgrpReporting;
        private BarButtonItem rbtnSamplingEvents;
        private BarButtonItem rbtnOPCDDE;
        private BarButtonItem rbtnEDVViewer;
        private RibbonPageGroup rgrpDataEntry;
        private BarButtonItem rbtnOperatorLog;
        private BarButtonItem rbtnQuickNoteViewer;
        private BarButtonItem rbtnLoggedDocs;
        /// <summary>
        /// The type is RibbonPageGroup even though the name starts with rpage.
        /// </summary>
        private RibbonPageGroup rpageNotesAndDocuments;
        private RibbonPage rpageSetup;
        private BarButtonItem rbtnProcesses;
        private BarButtonItem rbtnProcessHistory;
        private BarButtonItem rbtnChemicals;
        private BarButtonItem rbtnFormulas;
        private BarButtonItem rbtnAlphaCodes;
        private RibbonPageGroup rgrpLP;
        private RibbonPageGroup rgrpProcess;
        private RibbonPageGroup rgrpOther;
        private BarButtonItem rbtnLabelsList;
        private BarSubItem rmenuPrintBarcodes;
        private BarButtonItem rbtnSelectLPs;
        private RibbonPageGroup rgrpBarcodes;
        private RibbonPageGroup rgrpDataPort;
        private BarSubItem rmenuDataPortSetup;
        private BarButtonItem rbtnApplications;
        private BarButtonItem rbtnNewApplication;
        private BarSubItem rmenuBiosoilds;
        private BarSubItem rmenuSites;
        private BarButtonItem rbtnNutrients;
        private RibbonPageGroup rgrpApplication;
        private RibbonPageGroup rgrpBiosolidsSetup;
        private RibbonPageGroup rgrpEventJournal;
        private BarButtonItem rbtnEventJournal;
        private BarButtonItem rbtnPreIndustries;
        private BarButtonItem rbtnPreLimits;
        private BarButtonItem rbtnPreSurcharges;
        private BarButtonItem rbtnPreEventTypes;
        private BarButtonItem rbtnCopy_Item;
        private BarButtonItem rbtnEventJournalUsers;
        private BarButtonItem rbtnEventJournalTemplates;
        private RibbonPageGroup rgrpPretreatmentSetup;
        private RibbonPage rpageTools;
        private RibbonPageGroup rgrpCalculations;
        private BarSubItem rmenuCalculate;
        private RibbonPageGroup rgrpImportExport;
        private BarSubItem rmenuImport;
        private BarButtonItem rbtnExport;
        private BarButtonItem rbtnSetupSchedules;
        private BarButtonItem rbtnCalculator;
        private BarButtonItem rbtnTools;
        private BarButtonItem rbtnLockedData;
        private BarSubItem rmenuCustomTools;
        private RibbonPageGroup rgrpScheduling;
        private RibbonPageGroup rgrpUsefulTools;
        private BarButtonItem rbtnAuditTrail;
        private RibbonPageGroup rgrpAuditing;
        private BarButtonItem rbtnGo2Tech;
        private BarButtonItem rbtnEmail;
        private BarButtonItem rbtnWebsite;
        private RibbonPage rpageSupport;
        private RibbonPageGroup rgrpContact;
        private BarButtonItem rbtnLicense;
        private BarButtonItem rbtnUpdates;
        private BarButtonItem rbtnFileVersions;
        private RibbonPageGroup rgrpLicensing;
        /// <summary>
        /// Client controls and tab items for the backstage view, the menu shown from the ribbon's
        /// application button.
        /// </summary>
        private BackstageViewClientControl backstageViewClientControl3;
        private BackstageViewClientControl backstageViewClientControl4;
        private BackstageViewTabItem bsviewLogFiles;
        private BackstageViewTabItem bsviewManuals;
        private BackstageViewClientControl backstageViewClientControl10;
        private BackstageViewTabItem bsviewAppInfo;
        private BarButtonItem rbtnServerDB;
        private BarButtonItem rbtnVersion;
        private BarButtonItem rbtnSeats;
        private BarButtonItem rbtnAddDataContainer;
        private BarButtonItem rbtnAddGaugeContainer;
        private BarButtonItem rbtnAddChartContainer;
        private BarButtonItem rbtnAddInternalChartContainer;
        private BarButtonItem rbtnAddNavigationContainer;
        private BarStaticItem rstaticClock;
        private RibbonPage rpageBiosolids;
        private RibbonPage rpagePretreatment;
        /// <summary>
        /// Recent-item controls and stack panels that can hold the pin items declared further down.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RecentItemControl recentItemControl1;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel2;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel1;
        private DevExpress.XtraBars.Ribbon.RecentItemControl recentItemControl2;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel4;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel3;
        private BarSubItem rmenuFLP;
        private BarButtonItem rbtnLP;
        private BarButtonItem rbtnLocations;
        private BarButtonItem rbtnParameters;
        private BarButtonItem rbtnPrintFacilityLabels;
        private BarButtonItem rbtnPrintLocationLabels;
        private BarButtonItem rbtnPrintParameterLabels;
        private BarButtonItem rbtnPrintLocParLabels;
        private BarButtonItem rbtnInstallZendeLiaFolder;
        private BarButtonItem rbtnInstallOP10App;
        private BarButtonItem rbtnInstallHotSync;
        private BarButtonItem rbtnBiosolids;
        private BarButtonItem rbtnBioPar;
        private BarButtonItem rbtnSites;
        private BarButtonItem rbtnSitePar;
        private BarButtonItem rbtnSiteLimits;
        private BarButtonItem rbtnOwners;
        private BarButtonItem rbtnCalculateNow;
        private BarButtonItem rbtnCalculateMTD;
        private BarButtonItem rbtnCalculatePMTD;
        private BarButtonItem rbtnImportNow;
        private BarButtonItem rbtnImportBrowse;
        /// <summary>
        /// Table layout and pairs of labels: each caption label ending in a plain name has a
        /// matching label ending in Data for its value.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel;
        private LabelControl lblApplicationInfo;
        private LabelControl lblLicense;
        private LabelControl lblSupport;
        private LabelControl lblFeatures;
        private LabelControl lblCurrentUser;
        private LabelControl lblVersion;
        private LabelControl lblDBEngine;
        private LabelControl lblLicenseData;
        private LabelControl lblSupportData;
        private LabelControl lblFeaturesData;
        private LabelControl lblCurrentUserData;
        private LabelControl lblVersionData;
        private LabelControl lblDBEngineData;
        /// <summary>
        /// Pin items whose names point to manuals and log files.
        /// </summary>
        private RecentPinItem rpinAppManual;
        private RecentPinItem rpinDataPortManual;
        private RecentPinItem rpinReportDesignerManual;
        private RecentPinItem rpinAppLog;
        private RecentPinItem rpinDataPortLog;
        private RecentPinItem rpinOPCDDELog;
        private RecentPinItem rpinImportLog;
        private RecentPinItem rpinInstallLog;
        /// <summary>
        /// Buttons in the backstage view, a separate collection from the ribbon bar items above.
        /// </summary>
        private BackstageViewButtonItem bsbtnOpenDatabase;
        private BackstageViewButtonItem bsbtnSecurity;
        private BackstageViewButtonItem bsbtnOptions;
        private BackstageViewButtonItem bsbtnHelp;
        private BackstageViewButtonItem bsbtnAbout;
        private BackstageViewButtonItem bsbtnWhatsNew;
        private BackstageViewButtonItem bsbtnExit;
        /// <summary>
        /// Two image collections split by image size, small and large, that ribbon items can draw
        /// their glyphs from.
        /// </summary>
        private DevExpress.Utils.ImageCollection smallImages;
        private DevExpress.Utils.ImageCollection largeImages;
        private BarSubItem rmenuEventJournal;
        private LabelControl lblBuildNumber;
        private LabelControl lblBuildNumberData;
        private LabelControl lblServerDB;
        private LabelControl lblServerDBData;
        private RibbonPage rpageSepticHauling;
        private RibbonPageGroup rgrpSepticHauling;
        private BarButtonItem rbtnSepticHauling;
        /// <summary>
        /// The type is RibbonPageGroup even though the name starts with rbtn.
        /// </summary>
        private RibbonPageGroup rbtnSepticHaulingSetup;
        private BarButtonItem rbtnDischargeType;
        private BarButtonItem rbtnHauler;
        private BarButtonItem rbtnDischargerAccounts;
        private BarButtonItem rbtnSepticHaulingNewItem;
        private System.Windows.Forms.Panel panelLine;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        /// <summary>
        /// Popup menu separate from popupMenuSave, declared last among the designer fields.
        /// </summary>
        private PopupMenu popupMenuCopy;
    }
}
