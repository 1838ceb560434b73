namespace ZendeLia
{
    partial class frmEDV
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEDV));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.applicationMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu();
            this.rbtnAbout = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnHelp = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnExit = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnOpenEdv = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnSelectDate = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnRecalculate = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEmail = new DevExpress.XtraBars.BarButtonItem();
            this.rmenuSave = new DevExpress.XtraBars.BarSubItem();
            this.rbtnSave = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnTransferToDB = new DevExpress.XtraBars.BarButtonItem();
            this.rmenuPrint = new DevExpress.XtraBars.BarSubItem();
            this.rbtnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnPreview = new DevExpress.XtraBars.BarButtonItem();
            this.rmenuArrange = new DevExpress.XtraBars.BarSubItem();
            this.rbtnCascade = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnTileHorz = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnTileVert = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnArrangeIcons = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnMinimizeAll = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnRestoreAll = new DevExpress.XtraBars.BarButtonItem();
            this.rmenuSwitch = new DevExpress.XtraBars.BarSubItem();
            this.rmdiChildList = new DevExpress.XtraBars.BarMdiChildrenListItem();
            this.rstaticClock = new DevExpress.XtraBars.BarStaticItem();
            this.rpageHome = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rgroupOpen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgroupTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgroupSave = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgroupTransfer = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgroupPrint = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgroupManage = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonDropDownControl = this.applicationMenu;
            this.ribbon.ApplicationButtonText = "File";
            this.ribbon.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Yellow;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.rbtnOpenEdv,
            this.rbtnSelectDate,
            this.rbtnRecalculate,
            this.rbtnEmail,
            this.rmenuSave,
            this.rbtnTransferToDB,
            this.rmenuPrint,
            this.rbtnAbout,
            this.rbtnHelp,
            this.rbtnExit,
            this.rbtnSave,
            this.rbtnSaveAs,
            this.rmenuArrange,
            this.rbtnCascade,
            this.rbtnTileHorz,
            this.rbtnTileVert,
            this.rbtnArrangeIcons,
            this.rmenuSwitch,
            this.rmdiChildList,
            this.rbtnMinimizeAll,
            this.rbtnRestoreAll,
            this.rbtnPrint,
            this.rbtnPreview,
            this.rstaticClock});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 26;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpageHome});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.ribbon.Size = new System.Drawing.Size(774, 143);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // 
            // applicationMenu
            // 
            this.applicationMenu.ItemLinks.Add(this.rbtnAbout);
            this.applicationMenu.ItemLinks.Add(this.rbtnHelp);
            this.applicationMenu.ItemLinks.Add(this.rbtnExit);
            this.applicationMenu.Name = "applicationMenu";
            this.applicationMenu.Ribbon = this.ribbon;
            this.applicationMenu.ShowRightPane = true;
            // 
            // rbtnAbout
            // 
            this.rbtnAbout.Caption = "About eDV Viewer";
            this.rbtnAbout.Glyph = ((System.Drawing.Image)(resources.GetObject("rbtnAbout.Glyph")));
            this.rbtnAbout.Id = 10;
            this.rbtnAbout.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("rbtnAbout.LargeGlyph")));
            this.rbtnAbout.Name = "rbtnAbout";
            this.rbtnAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnAbout_ItemClick);
            // 
            // rbtnHelp
            // 
            this.rbtnHelp.Caption = "Help";
            this.rbtnHelp.Glyph = ((System.Drawing.Image)(resources.GetObject("rbtnHelp.Glyph")));
            this.rbtnHelp.Id = 11;
            this.rbtnHelp.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("rbtnHelp.LargeGlyph")));
            this.rbtnHelp.Name = "rbtnHelp";
            this.rbtnHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnHelp_ItemClick);
            // 
            // rbtnExit
            // 
            this.rbtnExit.Caption = "Exit";
            this.rbtnExit.Glyph = ((System.Drawing.Image)(resources.GetObject("rbtnExit.Glyph")));
            this.rbtnExit.Id = 12;
            this.rbtnExit.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("rbtnExit.LargeGlyph")));
            this.rbtnExit.Name = "rbtnExit";
            this.rbtnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnExit_ItemClick);
            // 
            // rbtnOpenEdv
            // 
            this.rbtnOpenEdv.Caption = "Open eDV";
            this.rbtnOpenEdv.Id = 1;
            this.rbtnOpenEdv.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("rbtnOpenEdv.LargeGlyph")));
            this.rbtnOpenEdv.Name = "rbtnOpenEdv";
            this.rbtnOpenEdv.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnOpenEdv.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnOpenEdv_ItemClick);
            // 
            // rbtnSelectDate
            // 
            this.rbtnSelectDate.Caption = "Select Dates";
            this.rbtnSelectDate.Glyph = ((System.Drawing.Image)(resources.GetObject("rbtnSelectDate.Glyph")));
            this.rbtnSelectDate.Id = 2;
            this.rbtnSelectDate.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("rbtnSelectDate.LargeGlyph")));
            this.rbtnSelectDate.Name = "rbtnSelectDate";
            this.rbtnSelectDate.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnSelectDate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSelectDate_ItemClick);
            // 
            // rbtnRecalculate
            // 
            this.rbtnRecalculate.Caption = "Calculate Summaries";
            this.rbtnRecalculate.Glyph = ((System.Drawing.Image)(resources.GetObject("rbtnRecalculate.Glyph")));
            this.rbtnRecalculate.Id = 3;
            this.rbtnRecalculate.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("rbtnRecalculate.LargeGlyph")));
            this.rbtnRecalculate.Name = "rbtnRecalculate";
            this.rbtnRecalculate.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnRecalculate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnRecalculate_ItemClick);
            // 
            // rbtnEmail
            // 
            this.rbtnEmail.Caption = "Email eDV";
            this.rbtnEmail.Glyph = ((System.Drawing.Image)(resources.GetObject("rbtnEmail.Glyph")));
            this.rbtnEmail.Id = 4;
            this.rbtnEmail.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("rbtnEmail.LargeGlyph")));
            this.rbtnEmail.Name = "rbtnEmail";
            this.rbtnEmail.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnEmail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEmail_ItemClick);
            // 
            // rmenuSave
            // 
            this.rmenuSave.Caption = "Save";
            this.rmenuSave.Glyph = ((System.Drawing.Image)(resources.GetObject("rmenuSave.Glyph")));
            this.rmenuSave.Id = 5;
            this.rmenuSave.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("rmenuSave.LargeGlyph")));
            this.rmenuSave.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSaveAs)});
            this.rmenuSave.Name = "rmenuSave";
            this.rmenuSave.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // rbtnSave
            // 
            this.rbtnSave.Caption = "Save";
            this.rbtnSave.Id = 1;
            this.rbtnSave.Name = "rbtnSave";
            this.rbtnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSave_ItemClick);
            // 
            // rbtnSaveAs
            // 
            this.rbtnSaveAs.Caption = "Save As...";
            this.rbtnSaveAs.Id = 2;
            this.rbtnSaveAs.Name = "rbtnSaveAs";
            this.rbtnSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSaveAs_ItemClick);
            // 
            // rbtnTransferToDB
            // 
            this.rbtnTransferToDB.Caption = "Transfer to DB";
            this.rbtnTransferToDB.Glyph = ((System.Drawing.Image)(resources.GetObject("rbtnTransferToDB.Glyph")));
            this.rbtnTransferToDB.Id = 6;
            this.rbtnTransferToDB.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("rbtnTransferToDB.LargeGlyph")));
            this.rbtnTransferToDB.Name = "rbtnTransferToDB";
            this.rbtnTransferToDB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnTransferToDB_ItemClick);
            // 
            // rmenuPrint
            // 
            this.rmenuPrint.Caption = "Print eDV";
            this.rmenuPrint.Glyph = ((System.Drawing.Image)(resources.GetObject("rmenuPrint.Glyph")));
            this.rmenuPrint.Id = 7;
            this.rmenuPrint.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("rmenuPrint.LargeGlyph")));
            this.rmenuPrint.LargeWidth = 70;
            this.rmenuPrint.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnPreview)});
            this.rmenuPrint.Name = "rmenuPrint";
            // 
            // rbtnPrint
            // 
            this.rbtnPrint.Caption = "Print";
            this.rbtnPrint.Id = 22;
            this.rbtnPrint.Name = "rbtnPrint";
            this.rbtnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnPrint_ItemClick);
            // 
            // rbtnPreview
            // 
            this.rbtnPreview.Caption = "Preview";
            this.rbtnPreview.Id = 23;
            this.rbtnPreview.Name = "rbtnPreview";
            this.rbtnPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnPreview_ItemClick);
            // 
            // rmenuArrange
            // 
            this.rmenuArrange.Caption = "Arrange";
            this.rmenuArrange.Glyph = ((System.Drawing.Image)(resources.GetObject("rmenuArrange.Glyph")));
            this.rmenuArrange.Id = 12;
            this.rmenuArrange.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("rmenuArrange.LargeGlyph")));
            this.rmenuArrange.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnCascade),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnTileHorz),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnTileVert),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnArrangeIcons),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnMinimizeAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnRestoreAll)});
            this.rmenuArrange.Name = "rmenuArrange";
            this.rmenuArrange.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // rbtnCascade
            // 
            this.rbtnCascade.Caption = "Cascade";
            this.rbtnCascade.Id = 13;
            this.rbtnCascade.Name = "rbtnCascade";
            this.rbtnCascade.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnCascade_ItemClick);
            // 
            // rbtnTileHorz
            // 
            this.rbtnTileHorz.Caption = "Tile Horizontally";
            this.rbtnTileHorz.Id = 14;
            this.rbtnTileHorz.Name = "rbtnTileHorz";
            this.rbtnTileHorz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnTileHorz_ItemClick);
            // 
            // rbtnTileVert
            // 
            this.rbtnTileVert.Caption = "Tile Vertically";
            this.rbtnTileVert.Id = 15;
            this.rbtnTileVert.Name = "rbtnTileVert";
            this.rbtnTileVert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnTileVert_ItemClick);
            // 
            // rbtnArrangeIcons
            // 
            this.rbtnArrangeIcons.Caption = "Arrange Icons";
            this.rbtnArrangeIcons.Id = 16;
            this.rbtnArrangeIcons.Name = "rbtnArrangeIcons";
            this.rbtnArrangeIcons.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnArrangeIcons_ItemClick);
            // 
            // rbtnMinimizeAll
            // 
            this.rbtnMinimizeAll.Caption = "Minimize All";
            this.rbtnMinimizeAll.Id = 20;
            this.rbtnMinimizeAll.Name = "rbtnMinimizeAll";
            this.rbtnMinimizeAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnMinimizeAll_ItemClick);
            // 
            // rbtnRestoreAll
            // 
            this.rbtnRestoreAll.Caption = "Restore All";
            this.rbtnRestoreAll.Id = 21;
            this.rbtnRestoreAll.Name = "rbtnRestoreAll";
            this.rbtnRestoreAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnRestoreAll_ItemClick);
            // 
            // rmenuSwitch
            // 
            this.rmenuSwitch.Caption = "Switch";
            this.rmenuSwitch.Glyph = ((System.Drawing.Image)(resources.GetObject("rmenuSwitch.Glyph")));
            this.rmenuSwitch.Id = 17;
            this.rmenuSwitch.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("rmenuSwitch.LargeGlyph")));
            this.rmenuSwitch.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rmdiChildList)});
            this.rmenuSwitch.Name = "rmenuSwitch";
            this.rmenuSwitch.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // rmdiChildList
            // 
            this.rmdiChildList.Caption = "Open Forms";
            this.rmdiChildList.Id = 19;
            this.rmdiChildList.Name = "rmdiChildList";
            // 
            // rstaticClock
            // 
            this.rstaticClock.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.rstaticClock.Caption = "Clock";
            this.rstaticClock.Id = 24;
            this.rstaticClock.Name = "rstaticClock";
            this.rstaticClock.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // rpageHome
            // 
            this.rpageHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rgroupOpen,
            this.rgroupTools,
            this.rgroupSave,
            this.rgroupTransfer,
            this.rgroupPrint,
            this.rgroupManage});
            this.rpageHome.Name = "rpageHome";
            this.rpageHome.Text = "Home";
            // 
            // rgroupOpen
            // 
            this.rgroupOpen.AllowTextClipping = false;
            this.rgroupOpen.ItemLinks.Add(this.rbtnOpenEdv);
            this.rgroupOpen.Name = "rgroupOpen";
            this.rgroupOpen.ShowCaptionButton = false;
            this.rgroupOpen.Text = "Open";
            // 
            // rgroupTools
            // 
            this.rgroupTools.AllowTextClipping = false;
            this.rgroupTools.ItemLinks.Add(this.rbtnSelectDate);
            this.rgroupTools.ItemLinks.Add(this.rbtnRecalculate);
            this.rgroupTools.ItemLinks.Add(this.rbtnEmail);
            this.rgroupTools.Name = "rgroupTools";
            this.rgroupTools.ShowCaptionButton = false;
            this.rgroupTools.Text = "Tools";
            // 
            // rgroupSave
            // 
            this.rgroupSave.AllowTextClipping = false;
            this.rgroupSave.ItemLinks.Add(this.rmenuSave);
            this.rgroupSave.Name = "rgroupSave";
            this.rgroupSave.ShowCaptionButton = false;
            this.rgroupSave.Text = "Save";
            // 
            // rgroupTransfer
            // 
            this.rgroupTransfer.AllowTextClipping = false;
            this.rgroupTransfer.ItemLinks.Add(this.rbtnTransferToDB);
            this.rgroupTransfer.Name = "rgroupTransfer";
            this.rgroupTransfer.ShowCaptionButton = false;
            this.rgroupTransfer.Text = "Transfer";
            // 
            // rgroupPrint
            // 
            this.rgroupPrint.AllowTextClipping = false;
            this.rgroupPrint.ItemLinks.Add(this.rmenuPrint);
            this.rgroupPrint.Name = "rgroupPrint";
            this.rgroupPrint.ShowCaptionButton = false;
            this.rgroupPrint.Text = "Print";
            // 
            // rgroupManage
            // 
            this.rgroupManage.AllowTextClipping = false;
            this.rgroupManage.ItemLinks.Add(this.rmenuSwitch);
            this.rgroupManage.ItemLinks.Add(this.rmenuArrange);
            this.rgroupManage.Name = "rgroupManage";
            this.rgroupManage.ShowCaptionButton = false;
            this.rgroupManage.Text = "Manage";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.rstaticClock);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 567);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(774, 31);
            // 
            // frmEDV
            // 
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 598);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.IsMdiContainer = true;
            this.Name = "frmEDV";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Operator10® eDV Viewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEDV_FormClosing);
            this.Load += new System.EventHandler(this.frmEDV_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmEDV_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmEDV_DragEnter);
            this.Resize += new System.EventHandler(this.frmEDV_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpageHome;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupOpen;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarButtonItem rbtnOpenEdv;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupTools;
        private DevExpress.XtraBars.BarButtonItem rbtnSelectDate;
        private DevExpress.XtraBars.BarButtonItem rbtnRecalculate;
        private DevExpress.XtraBars.BarButtonItem rbtnEmail;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupSave;
        private DevExpress.XtraBars.BarSubItem rmenuSave;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupTransfer;
        private DevExpress.XtraBars.BarButtonItem rbtnTransferToDB;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupPrint;
        private DevExpress.XtraBars.BarSubItem rmenuPrint;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupManage;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu;
        private DevExpress.XtraBars.BarButtonItem rbtnAbout;
        private DevExpress.XtraBars.BarButtonItem rbtnHelp;
        private DevExpress.XtraBars.BarButtonItem rbtnExit;
        private DevExpress.XtraBars.BarButtonItem rbtnSave;
        private DevExpress.XtraBars.BarButtonItem rbtnSaveAs;
        private DevExpress.XtraBars.BarSubItem rmenuArrange;
        private DevExpress.XtraBars.BarButtonItem rbtnCascade;
        private DevExpress.XtraBars.BarButtonItem rbtnTileHorz;
        private DevExpress.XtraBars.BarButtonItem rbtnTileVert;
        private DevExpress.XtraBars.BarButtonItem rbtnArrangeIcons;
        private DevExpress.XtraBars.BarSubItem rmenuSwitch;
        private DevExpress.XtraBars.BarMdiChildrenListItem rmdiChildList;
        private DevExpress.XtraBars.BarButtonItem rbtnMinimizeAll;
        private DevExpress.XtraBars.BarButtonItem rbtnRestoreAll;
        private DevExpress.XtraBars.BarButtonItem rbtnPrint;
        private DevExpress.XtraBars.BarButtonItem rbtnPreview;
        private DevExpress.XtraBars.BarStaticItem rstaticClock;
    }
}
