/*
 * A ribbon main window that holds search settings, startup flags, a list of child forms, a stack
 * of integer and timestamp pairs, and the ribbon and backstage controls it declares. Construction
 * runs in a fixed order. An optional reflected call runs first, then InitializeComponent builds
 * the controls and redraw-on-resize is turned on. The help object is created only at run time, and
 * last, key, popup and button events on two repository items are routed to the form's handlers.
 * The two public properties give read-only access to the stored name and to the live state of a
 * ribbon check item.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Reflection;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using C1.Win.C1FlexGrid;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{
    public partial class frmDataViewMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Read-only view of _facName. It returns null until something assigns the field, so
        /// callers should allow for a missing value.
        /// </summary>
        public string FacName { get { return _facName; } }
        /// <summary>
        /// Reads the check item's Checked state on every call rather than caching it, so the result
        /// always matches the ribbon at the moment of the call.
        /// </summary>
        public bool ShowAllHourlyData { get { return rchkShowAllHourly.Checked; } }

        /// <summary>
        /// Defaults to 0 until assigned, since it is an int field with no initializer.
        /// </summary>
        private int _startupDVID;
        private bool _dvMaxViews;

        /// <summary>
        /// Search settings kept on the form so they persist between searches. With no initializers,
        /// _searchValue starts null and _searchCurrentColumn starts false.
        /// </summary>
        private string _searchValue;
        /// <summary>
        /// Starts true, so a search runs forward unless this is changed.
        /// </summary>
        private bool _searchForward = true;
        private bool _searchCurrentColumn;
        /// <summary>
        /// Starts true, unlike _searchCurrentColumn, which starts false.
        /// </summary>
        private bool _searchCurrentPeriod = true;

        /// <summary>
        /// Starts false and stays false until set.
        /// </summary>
        private bool _didAppStartup;
        /// <summary>
        /// Stays null when the form is built in design mode, because the constructor creates it
        /// only at run time. Code that uses it must allow for null there.
        /// </summary>
        private ZendeLiaHelp _help;
        private frmFind _frmFind;
        /// <summary>
        /// Starts as Rectangle.Empty, with zero position and size, before any bounds are stored.
        /// </summary>
        private Rectangle _restoreBounds = Rectangle.Empty;

        private bool _suppressRefresh;
        /// <summary>
        /// Fully qualified because System.Threading is also imported, and a bare Timer would be
        /// ambiguous between the two namespaces.
        /// </summary>
        private System.Windows.Forms.Timer _clockTimer;
        private string _facName;

        /// <summary>
        /// Created with the form, so items can be added without a null check or lazy creation.
        /// </summary>
        private System.Collections.Generic.List<System.Windows.Forms.Form> _childForms = new System.Collections.Generic.List<System.Windows.Forms.Form>();

        /// <summary>
        /// A last-in, first-out store of integer and timestamp pairs. Pop returns the most recently
        /// pushed pair, and a pair can be pushed more than once.
        /// </summary>
        private Stack<Tuple<int, DateTime>> _recentStack = new Stack<Tuple<int, DateTime>>();

        /// <summary>
        /// Container passed to components that need disposal alongside the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpageHome;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgrpDataViews;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarButtonItem rbtnOpen;
        private DevExpress.XtraBars.BarButtonItem rbtnNew;
        private DevExpress.XtraBars.BarButtonItem rbtnProperties;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgrpProperties;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgrpDateRange;
        private DevExpress.XtraBars.BarButtonItem rbtnSave;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgrpSave;
        private DevExpress.XtraBars.BarButtonItem rbtnCalculate;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgrpCalculations;
        private DevExpress.XtraBars.BarButtonItem rbtnPrint;
        private DevExpress.XtraBars.BarSubItem rmenuResizeColumns;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgrpPrinting;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgrpDisplayOptions;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgrpArrange;
        private DevExpress.XtraBars.BarSubItem rmenuSwitch;
        private DevExpress.XtraBars.BarSubItem rmenuArrange;
        private DevExpress.XtraBars.BarButtonItem rbtnCloseAll;
        private DevExpress.XtraBars.PopupMenu popupmenuSave;
        private DevExpress.XtraBars.BarButtonItem rbtnSaveAs;
        private DevExpress.XtraBars.Ribbon.BackstageViewControl backstageView;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bsviewAppInfo;
        private DevExpress.XtraBars.BarStaticItem rstaticClock;
        private DevExpress.XtraBars.BarButtonItem rbtnCellZoom;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgrpHourlyOptions;
        private DevExpress.XtraBars.BarSubItem rmenuHourlyInterval;
        private DevExpress.XtraBars.BarCheckItem rchkShowAllHourly;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpageSupport;
        private DevExpress.XtraBars.BarButtonItem rbtnGo2Tech;
        private DevExpress.XtraBars.BarButtonItem rbtnEmail;
        private DevExpress.XtraBars.BarButtonItem rbtnWebsite;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgrpContact;
        private DevExpress.Utils.ImageCollection smallImages;
        private DevExpress.Utils.ImageCollection largeImages;
        private DevExpress.XtraBars.BarButtonItem rbtnLicense;
        private DevExpress.XtraBars.BarButtonItem rbtnUpdates;
        private DevExpress.XtraBars.BarButtonItem rbtnFileVersions;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgrpLicensing;
        private DevExpress.XtraBars.BarButtonItem rbtnUndo;
        private DevExpress.XtraBars.BarButtonItem rbtnRedo;
        private DevExpress.XtraBars.BarButtonItem rbtnCut;
        private DevExpress.XtraBars.BarButtonItem rbtnCopy;
        private DevExpress.XtraBars.BarButtonItem rbtnPaste;
        private DevExpress.XtraBars.BarButtonItem rbtnDelete;
        private DevExpress.XtraBars.BarButtonItem rbtnAddData;
        private DevExpress.XtraBars.BarButtonItem rbtnReviewData;
        private DevExpress.XtraBars.BarButtonItem rbtnAlphaCode;
        private DevExpress.XtraBars.BarSubItem rmenuQuickNote;
        private DevExpress.XtraBars.BarButtonItem rbtnFind;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpageTools;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgrpEdit;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgrpDataFunctions;
        private DevExpress.XtraBars.BarButtonItem rbtnQuickNoteEdit;
        private DevExpress.XtraBars.BarButtonItem rbtnQuickNotePrint;
        private DevExpress.XtraBars.BarButtonItem rbtnFillBlock;
        private DevExpress.XtraBars.BarButtonItem rbtnBlockSummary;
        private DevExpress.XtraBars.BarButtonItem rbtnReadBlock;
        private DevExpress.XtraBars.BarButtonItem rbtnImport;
        private DevExpress.XtraBars.BarSubItem rmenuExport;
        private DevExpress.XtraBars.BarButtonItem rbtnExportCSV;
        private DevExpress.XtraBars.BarButtonItem rbtnExportExcel;
        private DevExpress.XtraBars.BarButtonItem rbtnExportXML;
        private DevExpress.XtraBars.BarSubItem rmenuEDV;
        private DevExpress.XtraBars.BarButtonItem rbtnExportEDV;
        private DevExpress.XtraBars.BarButtonItem rbtnSetEDVEmail;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgrpBlockFunctions;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgrpImportExport;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lblApplicationInfo;
        private DevExpress.XtraEditors.LabelControl lblLicense;
        private DevExpress.XtraEditors.LabelControl lblSupport;
        private DevExpress.XtraEditors.LabelControl lblFeatures;
        private DevExpress.XtraEditors.LabelControl lblCurrentUser;
        private DevExpress.XtraEditors.LabelControl lblVersion;
        private DevExpress.XtraEditors.LabelControl lblDBEngine;
        private DevExpress.XtraEditors.LabelControl lblServerDB;
        private DevExpress.XtraEditors.LabelControl lblLicenseData;
        private DevExpress.XtraEditors.LabelControl lblSupportData;
        private DevExpress.XtraEditors.LabelControl lblFeaturesData;
        private DevExpress.XtraEditors.LabelControl lblCurrentUserData;
        private DevExpress.XtraEditors.LabelControl lblVersionData;
        private DevExpress.XtraEditors.LabelControl lblDBEngineData;
        private DevExpress.XtraEditors.LabelControl lblServerDBData;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl5;
        private DevExpress.XtraBars.Ribbon.RecentItemControl recentItemControl;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel2;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel1;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bsviewRecentDVs;
        private DevExpress.XtraBars.BarButtonItem rbtnSaveAll;
        private DevExpress.XtraBars.BarButtonItem rbtnResizeAllColumns;
        private DevExpress.XtraBars.BarButtonItem rbtnResizeSelectedColumns;
        private DevExpress.XtraBars.BarButtonItem rbtnCascade;
        private DevExpress.XtraBars.BarButtonItem rbtnTileHorz;
        private DevExpress.XtraBars.BarButtonItem rbtnTileVert;
        private DevExpress.XtraBars.BarButtonItem rbtnArrangeIcons;
        private DevExpress.XtraBars.BarButtonItem rbtnMinimizeAll;
        private DevExpress.XtraBars.BarButtonItem rbtnRestoreAll;
        private DevExpress.XtraBars.BarLinkContainerItem barLinkContainerItem1;
        private DevExpress.XtraBars.BarCheckItem rchkIntermittent;
        private DevExpress.XtraBars.BarButtonItem rbtnRefresh;
        private DevExpress.XtraBars.BarSubItem rmenuDisplayRange;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        /// <summary>
        /// Three bar edit items. Their repository items get the key, popup and button handlers in
        /// the constructor.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem rdateStart;
        /// <summary>
        /// The constructor subscribes rdateStart_KeyDown and rdateStart_QueryPopUp to this
        /// repository item. Every editor created from it therefore shares those handlers.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraBars.BarEditItem rdateEnd;
        /// <summary>
        /// No handlers are attached to this second date repository item in the constructor, unlike
        /// repositoryItemDateEdit1.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraBars.BarEditItem reditPrevNext;
        /// <summary>
        /// The constructor routes this repository item's ButtonClick to reditPrevNext_ButtonClick.
        /// The handler can tell which button was clicked from the event arguments.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit;
        private DevExpress.XtraBars.BarMdiChildrenListItem mdiChildList;
        private DevExpress.XtraBars.Ribbon.RecentLabelItem recentLabelToday;
        private DevExpress.XtraBars.Ribbon.RecentLabelItem recentLabelYesterday;
        private DevExpress.XtraBars.Ribbon.RecentLabelItem recentLabelThisWeek;
        private DevExpress.XtraBars.Ribbon.RecentLabelItem recentLabelLastWeek;
        private DevExpress.XtraBars.Ribbon.RecentLabelItem recentLabelOlder;
        private DevExpress.XtraBars.Ribbon.RecentLabelItem recentLabelItem1;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl10;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl11;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bsviewLogFiles;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bsviewManuals;
        private DevExpress.XtraBars.Ribbon.RecentItemControl bsviewRecentLogFiles;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel6;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel5;
        private DevExpress.XtraBars.Ribbon.RecentItemControl bsviewRecentManuals;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel8;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel7;
        private DevExpress.XtraBars.Ribbon.RecentPinItem rpinAppLog;
        private DevExpress.XtraBars.Ribbon.RecentPinItem rpinDataPortLog;
        private DevExpress.XtraBars.Ribbon.RecentPinItem rpinOPCDDELog;
        private DevExpress.XtraBars.Ribbon.RecentPinItem rpinImportLog;
        private DevExpress.XtraBars.Ribbon.RecentPinItem rpinInstallLog;
        private DevExpress.XtraBars.Ribbon.RecentPinItem rpinAppManual;
        private DevExpress.XtraBars.Ribbon.RecentPinItem rpinDataPortManual;
        private DevExpress.XtraBars.Ribbon.RecentPinItem rpinReportDesignerManual;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl2;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bsviewOpenDatabase;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl3;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bsviewOptions;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl4;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bsviewLoggedDocuments;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl6;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl7;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl8;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl9;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bsviewHelp;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bsviewAbout;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bsviewWhatsNew;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bsviewExit;
        private DevExpress.XtraBars.BarMdiChildrenListItem barMdiChildrenListItem1;

        /// <summary>
        /// When both arguments are non-null, DebugMethod is invoked on DebugInstance with no
        /// arguments before any controls exist. If the method declares parameters, Invoke throws a
        /// parameter count exception. An exception thrown inside the method comes out of Invoke
        /// wrapped and escapes the constructor, so the form is never built.
        /// </summary>
        public frmDataViewMain(MethodInfo DebugMethod, object DebugInstance)
        {
            // Both must be non-null. A static method passed with a null instance is skipped rather
            // than invoked, and a null method is never dereferenced.
            if (DebugMethod != null && DebugInstance != null)
            {
                // An empty array supplies zero arguments. The return value is discarded.
                DebugMethod.Invoke(DebugInstance, new object[0]);
            }

            // The repository item fields used in the event wiring below are null until they are
            // assigned. Subscribing before this call would dereference null fields, so this call
            // must stay first.
            InitializeComponent();
            // Makes the form repaint its whole client area on every resize instead of only the
            // newly exposed strip.
            ResizeRedraw = true;

            // LicenseManager.UsageMode reports Designtime when a designer hosts the form. Skipping
            // the help object there keeps its construction out of the designer and leaves _help
            // null.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                _help = new ZendeLiaHelp();
            }

            // Handlers are attached once per form instance. Attaching them again would make each
            // handler run twice per event.
            this.repositoryItemDateEdit1.KeyDown += rdateStart_KeyDown;
            this.repositoryItemDateEdit1.QueryPopUp += rdateStart_QueryPopUp;
            this.repositoryItemButtonEdit.ButtonClick += reditPrevNext_ButtonClick;
        }

    }
}
