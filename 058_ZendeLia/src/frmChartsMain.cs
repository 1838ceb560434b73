/*
 * Declares the main chart window as a DevExpress ribbon form, with fields for its ribbon pages,
 * groups and buttons, backstage view tabs, recent-item pins and chart bar controller items. The
 * constructor first runs an optional method supplied by the caller. It then builds the controls
 * with InitializeComponent and creates the help object, but only at run time, not in the designer.
 * Last, it attaches event handlers to two repository editor items. The remaining fields hold
 * form-level state: a startup flag and chart number, a list of Form references, saved bounds, a
 * refresh-blocking flag, a clock timer and a nullable 3D state.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;

using Microsoft.Win32;

using DevExpress.XtraBars;
using DevExpress.XtraPrinting;


namespace ZendeLia
    {
    public partial class frmChartsMain : DevExpress.XtraBars.Ribbon.RibbonForm
        {
        /// <summary>
        /// Starts false; the constructor never sets it.
        /// </summary>
        bool _didAppStartup = false;
        /// <summary>
        /// Defaults to zero; the constructor leaves it unchanged.
        /// </summary>
        int _startupChartID = 0;
        string _facName;

        /// <summary>
        /// Stays null when the designer creates the form, because the constructor builds it only at
        /// run time, so any reader of this field must allow for null in design mode.
        /// </summary>
        ZendeLiaHelp _help;

        /// <summary>
        /// Reference fields like these start null. The constructor uses repositoryItemDateEdit1 and
        /// repositoryItemButtonEdit only after InitializeComponent has run.
        /// </summary>
        System.ComponentModel.IContainer components;
        DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        DevExpress.XtraBars.Ribbon.RibbonPage rpageChart;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup Charts;
        DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        DevExpress.XtraBars.Ribbon.BackstageViewControl backstageView;
        DevExpress.XtraBars.Ribbon.BackstageViewClientControl bsviewAppInfoClient;
        DevExpress.XtraBars.Ribbon.BackstageViewTabItem bstabAppInfo;
        BarButtonItem rbtnOpen;
        BarButtonItem rbtnNew;
        BarButtonItem rbtnProperties;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupProperties;
        BarEditItem rdateStartDate;
        BarEditItem rdateEndDate;
        DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupDateRange;
        BarSubItem rmenuDisplayRange;
        BarSubItem rmenuHourlyInterval;
        BarButtonItem rbtnRefresh;
        BarSubItem rmenuSave;
        BarButtonItem rbtnSave;
        PopupMenu popupMenuSave;
        BarButtonItem rbtnSaveAs;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupSave;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupOutput;
        BarSubItem rmenuSwitch;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupArrange;
        BarMdiChildrenListItem rmdiChildList;
        BarSubItem rmenuArrange;
        BarButtonItem rbtnCloseAll;
        BarButtonItem rbtnCascade;
        BarButtonItem rbtnTileHorz;
        BarButtonItem rbtnTileVert;
        BarButtonItem rbtnArrangeIcons;
        BarButtonItem rbtnMinimizeAll;
        BarButtonItem rbtnRestoreAll;
        DevExpress.XtraBars.Ribbon.RibbonPage rpageSupport;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupContact;
        BarButtonItem rbtnGo2Tech;
        BarButtonItem rbtnEmail;
        BarButtonItem rbtnWebsite;
        BarEditItem reditPrevNext;
        BarButtonItem rbtnLicense;
        BarButtonItem rbtnUpdates;
        BarButtonItem rbtnFileVersions;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupLicense;
        DevExpress.Utils.ImageCollection smallImages;
        /// <summary>
        /// The constructor attaches its KeyDown and QueryPopUp handlers. repositoryItemDateEdit2
        /// gets no handlers there.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        BarStaticItem rstaticClock;
        System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        DevExpress.XtraEditors.LabelControl lblApplicationInfo;
        DevExpress.XtraEditors.LabelControl lblLicense;
        DevExpress.XtraEditors.LabelControl lblSupport;
        DevExpress.XtraEditors.LabelControl lblFeatures;
        DevExpress.XtraEditors.LabelControl lblCurrentUser;
        DevExpress.XtraEditors.LabelControl lblVersion;
        DevExpress.XtraEditors.LabelControl lblDBEngine;
        DevExpress.XtraEditors.LabelControl lblServerDB;
        DevExpress.XtraEditors.LabelControl lblLicenseData;
        DevExpress.XtraEditors.LabelControl lblSupportData;
        DevExpress.XtraEditors.LabelControl lblFeaturesData;
        DevExpress.XtraEditors.LabelControl lblCurrentUserData;
        DevExpress.XtraEditors.LabelControl lblVersionData;
        DevExpress.XtraEditors.LabelControl lblDBEngineData;
        DevExpress.XtraEditors.LabelControl lblServerDBData;
        DevExpress.Utils.ImageCollection largeImages;
        /// <summary>
        /// The constructor routes its ButtonClick to one handler, so every button on this editor
        /// reaches the same method, which must tell the buttons apart from the event arguments.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit;
        DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl1;
        DevExpress.XtraBars.Ribbon.BackstageViewTabItem bstabLogFiles;
        DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl2;
        DevExpress.XtraBars.Ribbon.BackstageViewTabItem bstabManuals;
        DevExpress.XtraBars.Ribbon.RecentItemControl recentItemControl1;
        DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel1;
        DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel2;
        DevExpress.XtraBars.Ribbon.RecentItemControl recentItemControl2;
        DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel3;
        DevExpress.XtraBars.Ribbon.RecentPinItem rpinAppManual;
        DevExpress.XtraBars.Ribbon.RecentPinItem rpinDataPortManual;
        DevExpress.XtraBars.Ribbon.RecentPinItem rpinReportDesignerManual;
        DevExpress.XtraBars.Ribbon.RecentPinItem rpinAppLog;
        DevExpress.XtraBars.Ribbon.RecentPinItem rpinDataPortLog;
        DevExpress.XtraBars.Ribbon.RecentPinItem rpinOPCDDELog;
        DevExpress.XtraBars.Ribbon.RecentPinItem rpinImportLog;
        DevExpress.XtraBars.Ribbon.RecentPinItem rpinInstallLog;
        DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel4;
        DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bsbtnExit;
        PopupMenu popupMenuProperties;
        BarButtonItem rbtnAdvancedProperties;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupChartType;
        BarButtonItem rbtnBackgroundColor;
        BarButtonItem rbtnChartColor;
        BarButtonItem rbtnLegendColor;
        DevExpress.XtraCharts.UI.ChartBarController chartBarController;
        DevExpress.XtraCharts.UI.ChangePaletteGalleryBaseItem rbtnChangePalette;
        DevExpress.XtraBars.Commands.CommandBarGalleryDropDown paletteGalleryDropDown;
        DevExpress.XtraCharts.UI.ChangeAppearanceGalleryBaseBarManagerItem rbtnChangeAppearance;
        BarButtonItem rbtnShowCrosshair;
        DevExpress.XtraCharts.UI.CreateBarBaseItem rmenuChartType;
        DevExpress.XtraBars.Commands.CommandBarGalleryDropDown commandBarGalleryDropDown1;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupAppearance;
        DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl3;
        DevExpress.XtraBars.Ribbon.BackstageViewTabItem bstabOpenDB;
        DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl4;
        DevExpress.XtraBars.Ribbon.BackstageViewTabItem bstabLoggedDocs;
        DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl5;
        DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl6;
        DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl7;
        DevExpress.XtraBars.Ribbon.BackstageViewTabItem bstabHelp;
        DevExpress.XtraBars.Ribbon.BackstageViewTabItem bstabAbout;
        DevExpress.XtraBars.Ribbon.BackstageViewTabItem bstabWhatsNew;
        BarSubItem rmenuPrint;
        BarButtonItem rbtnPrint;
        BarButtonItem rbtnPreview;
        BarSubItem rmenuCopyTo;
        BarButtonItem rbtnImage;
        BarButtonItem rbtnRawData;
        BarSubItem rmenuExport;
        BarButtonItem rbtnExportPDF;
        BarButtonItem rbtnExportXLS;
        BarButtonItem rbtnExportXLSX;
        BarButtonItem rbtnExportImage;
        BarButtonItem rbtnExportHTML;
        BarButtonItem rbtnExportRTF;
        BarButtonItem rbtnExportMHT;
        DevExpress.XtraBars.Commands.CommandBarGalleryDropDown commandBarGalleryDropDown8;
        BarButtonItem rbtnResetZoom;

        #region *** Constructor ***

        /// <summary>
        /// DebugMethod is invoked on DebugInstance before any control exists. Pass null for either
        /// argument to skip it.
        /// </summary>
        public frmChartsMain(MethodInfo DebugMethod, object DebugInstance)
            {
            // Both arguments must be non-null, or the call is skipped. Invoke passes no arguments,
            // so the method must take no parameters. Any exception it throws surfaces from this
            // constructor wrapped in a TargetInvocationException, and the form is never built.
            if ( DebugMethod != null && DebugInstance != null )
                DebugMethod.Invoke(DebugInstance, null);

            // Must come before the handler wiring below, since those editor fields have no
            // initializers and would otherwise still be null.
            InitializeComponent();

            // UsageMode reports Designtime while the form is hosted in the Visual Studio designer.
            // Checking it keeps the help object from being constructed during design sessions.
            if ( LicenseManager.UsageMode != LicenseUsageMode.Designtime )
                _help = new ZendeLiaHelp();

            // Both handlers go on the repository item rather than a single editor, so they apply
            // to every editor the item supplies.
            repositoryItemDateEdit1.KeyDown += rdateStartDate_KeyDown;
            repositoryItemDateEdit1.QueryPopUp += rdateStartDate_QueryPopUp;

            // The explicit delegate construction is the same as passing the method group directly.
            repositoryItemButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(reditPrevNext_ButtonClick);
            }

        #endregion

        #region *** MDI Children Methods ***

        /// <summary>
        /// Readonly fixes only the list reference. The list starts empty, and its contents can
        /// still be added to or removed.
        /// </summary>
        readonly List<Form> _mdiChildren = new List<Form>();

        /// <summary>
        /// Starts as Rectangle.Empty, with location and size all zero.
        /// </summary>
        Rectangle _restoreBounds = Rectangle.Empty;
        /// <summary>
        /// Starts false, so refreshing is not blocked when the form is created.
        /// </summary>
        bool _blockRefresh = false;

        /// <summary>
        /// The Windows Forms timer raises Tick on the UI thread, so its handler can touch controls
        /// directly. The constructor does not create it, so it is null until assigned.
        /// </summary>
        System.Windows.Forms.Timer _clockTimer;
        /// <summary>
        /// Being nullable gives three states: null before any value is stored, then true or false.
        /// </summary>
        bool? _prev3DState;

        #endregion
        }
    }
