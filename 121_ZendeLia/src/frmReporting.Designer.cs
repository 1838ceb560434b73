namespace ZendeLia
{
    partial class frmReporting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReporting));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.backstageView = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            this.backstageViewClientControl2 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.recentItemControl3 = new DevExpress.XtraBars.Ribbon.RecentItemControl();
            this.recentStackPanel6 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.recentStackPanel5 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.rpinSNCConventional = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.rpinSNCNonConventional = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.backstageViewClientControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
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
            this.backstageViewClientControl3 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.recentItemControl1 = new DevExpress.XtraBars.Ribbon.RecentItemControl();
            this.recentStackPanel1 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.recentStackPanel2 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.rpinAppLog = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.rpinDataPortLog = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.rpinOPCDDELog = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.rpinImportLog = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.rpinInstallLog = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.backstageViewClientControl4 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.recentItemControl2 = new DevExpress.XtraBars.Ribbon.RecentItemControl();
            this.recentStackPanel3 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.recentStackPanel4 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.rpinAppManual = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.rpinDataPortManual = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.rpinReportDesignerManual = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.bsviewAppInfo = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bsbtnOpenDatabase = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.bsviewSNCOptions = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bsbtnLoggedDocs = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.bsviewLogFiles = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bsviewManuals = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bsbtnHelp = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.bsbtnAbout = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.bsbtnWhatsNew = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.bsbtnExit = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.smallImages = new DevExpress.Utils.ImageCollection(this.components);
            this.rbtnList = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnNew = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnAddFolder = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnAddSet = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnProduceReports = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnGo2Tech = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEmail = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnWebsite = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnLicense = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnUpdates = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnFileVersions = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnViewStyle = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuViewStyle = new DevExpress.XtraBars.PopupMenu(this.components);
            this.rbtnIconView = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnListView = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnDetailView = new DevExpress.XtraBars.BarButtonItem();
            this.rstaticClock = new DevExpress.XtraBars.BarStaticItem();
            this.largeImages = new DevExpress.Utils.ImageCollection(this.components);
            this.rpageReportCenter = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rgrpSetup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgrpGroups = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgrpOptions = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgrpProduce = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpageSupport = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rgrpContact = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgrpLicensing = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.cyvaRixTileControl = new ZendeLia.CyvaRixTileControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageView)).BeginInit();
            this.backstageView.SuspendLayout();
            this.backstageViewClientControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recentItemControl3)).BeginInit();
            this.backstageViewClientControl1.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.backstageViewClientControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recentItemControl1)).BeginInit();
            this.backstageViewClientControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recentItemControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuViewStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImages)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonDropDownControl = this.backstageView;
            this.ribbon.ApplicationButtonText = "File";
            this.ribbon.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Blue;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Images = this.smallImages;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.rbtnList,
            this.rbtnNew,
            this.rbtnAddFolder,
            this.rbtnAddSet,
            this.rbtnProduceReports,
            this.rbtnGo2Tech,
            this.rbtnEmail,
            this.rbtnWebsite,
            this.rbtnLicense,
            this.rbtnUpdates,
            this.rbtnFileVersions,
            this.rbtnViewStyle,
            this.rbtnIconView,
            this.rbtnListView,
            this.rbtnDetailView,
            this.rstaticClock});
            this.ribbon.ItemsVertAlign = DevExpress.Utils.VertAlignment.Top;
            this.ribbon.LargeImages = this.largeImages;
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 21;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpageReportCenter,
            this.rpageSupport});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.ribbon.Size = new System.Drawing.Size(990, 143);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.BeforeApplicationButtonContentControlShow += new System.EventHandler(this.ribbon_BeforeApplicationButtonContentControlShow);
            this.ribbon.SelectedPageChanging += new DevExpress.XtraBars.Ribbon.RibbonPageChangingEventHandler(this.ribbon_SelectedPageChanging);
            // 
            // backstageView
            // 
            this.backstageView.Controls.Add(this.backstageViewClientControl2);
            this.backstageView.Controls.Add(this.backstageViewClientControl1);
            this.backstageView.Controls.Add(this.backstageViewClientControl3);
            this.backstageView.Controls.Add(this.backstageViewClientControl4);
            this.backstageView.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.backstageView.Items.Add(this.bsviewAppInfo);
            this.backstageView.Items.Add(this.bsbtnOpenDatabase);
            this.backstageView.Items.Add(this.bsviewSNCOptions);
            this.backstageView.Items.Add(this.bsbtnLoggedDocs);
            this.backstageView.Items.Add(this.bsviewLogFiles);
            this.backstageView.Items.Add(this.bsviewManuals);
            this.backstageView.Items.Add(this.bsbtnHelp);
            this.backstageView.Items.Add(this.bsbtnAbout);
            this.backstageView.Items.Add(this.bsbtnWhatsNew);
            this.backstageView.Items.Add(this.bsbtnExit);
            this.backstageView.Location = new System.Drawing.Point(12, 149);
            this.backstageView.Name = "backstageView";
            this.backstageView.OwnerControl = this.ribbon;
            this.backstageView.SelectedTab = this.bsviewSNCOptions;
            this.backstageView.SelectedTabIndex = 2;
            this.backstageView.Size = new System.Drawing.Size(468, 513);
            this.backstageView.TabIndex = 5;
            // 
            // backstageViewClientControl2
            // 
            this.backstageViewClientControl2.Controls.Add(this.recentItemControl3);
            this.backstageViewClientControl2.Location = new System.Drawing.Point(172, 63);
            this.backstageViewClientControl2.Name = "backstageViewClientControl2";
            this.backstageViewClientControl2.Size = new System.Drawing.Size(295, 449);
            this.backstageViewClientControl2.TabIndex = 5;
            // 
            // recentItemControl3
            // 
            this.recentItemControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.recentItemControl3.DefaultContentPanel = this.recentStackPanel6;
            this.recentItemControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recentItemControl3.Location = new System.Drawing.Point(0, 0);
            this.recentItemControl3.MainPanel = this.recentStackPanel5;
            this.recentItemControl3.MinimumSize = new System.Drawing.Size(420, 100);
            this.recentItemControl3.Name = "recentItemControl3";
            this.recentItemControl3.SelectedTab = null;
            this.recentItemControl3.Size = new System.Drawing.Size(420, 449);
            this.recentItemControl3.SplitterPosition = 400;
            this.recentItemControl3.TabIndex = 0;
            this.recentItemControl3.Title = "SNC Parameters";
            // 
            // recentStackPanel6
            // 
            this.recentStackPanel6.Name = "recentStackPanel6";
            this.recentStackPanel6.SelectedItem = null;
            // 
            // recentStackPanel5
            // 
            this.recentStackPanel5.Items.AddRange(new DevExpress.XtraBars.Ribbon.RecentItemBase[] {
            this.rpinSNCConventional,
            this.rpinSNCNonConventional});
            this.recentStackPanel5.Name = "recentStackPanel5";
            this.recentStackPanel5.SelectedItem = null;
            // 
            // rpinSNCConventional
            // 
            this.rpinSNCConventional.Caption = "Conventional pollutants";
            this.rpinSNCConventional.Description = null;
            this.rpinSNCConventional.Glyph = ((System.Drawing.Image)(resources.GetObject("rpinSNCConventional.Glyph")));
            this.rpinSNCConventional.Name = "rpinSNCConventional";
            this.rpinSNCConventional.PinButtonVisibility = DevExpress.XtraBars.Ribbon.RecentPinButtonVisibility.Top;
            this.rpinSNCConventional.SuperTip = null;
            this.rpinSNCConventional.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.rpinSNCConventional_ItemClick);
            // 
            // rpinSNCNonConventional
            // 
            this.rpinSNCNonConventional.Caption = "Non-conventional pollutants";
            this.rpinSNCNonConventional.Description = null;
            this.rpinSNCNonConventional.Glyph = ((System.Drawing.Image)(resources.GetObject("rpinSNCNonConventional.Glyph")));
            this.rpinSNCNonConventional.Name = "rpinSNCNonConventional";
            this.rpinSNCNonConventional.PinButtonVisibility = DevExpress.XtraBars.Ribbon.RecentPinButtonVisibility.Top;
            this.rpinSNCNonConventional.SuperTip = null;
            this.rpinSNCNonConventional.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.rpinSNCNonConventional_ItemClick);
            // 
            // backstageViewClientControl1
            // 
            this.backstageViewClientControl1.Controls.Add(this.tableLayoutPanel);
            this.backstageViewClientControl1.Location = new System.Drawing.Point(172, 63);
            this.backstageViewClientControl1.Name = "backstageViewClientControl1";
            this.backstageViewClientControl1.Size = new System.Drawing.Size(295, 449);
            this.backstageViewClientControl1.TabIndex = 1;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 5;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.Controls.Add(this.lblApplicationInfo, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.lblLicense, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.lblSupport, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.lblFeatures, 1, 6);
            this.tableLayoutPanel.Controls.Add(this.lblCurrentUser, 1, 8);
            this.tableLayoutPanel.Controls.Add(this.lblVersion, 1, 10);
            this.tableLayoutPanel.Controls.Add(this.lblDBEngine, 1, 12);
            this.tableLayoutPanel.Controls.Add(this.lblServerDB, 1, 14);
            this.tableLayoutPanel.Controls.Add(this.lblLicenseData, 3, 2);
            this.tableLayoutPanel.Controls.Add(this.lblSupportData, 3, 4);
            this.tableLayoutPanel.Controls.Add(this.lblFeaturesData, 3, 6);
            this.tableLayoutPanel.Controls.Add(this.lblCurrentUserData, 3, 8);
            this.tableLayoutPanel.Controls.Add(this.lblVersionData, 3, 10);
            this.tableLayoutPanel.Controls.Add(this.lblDBEngineData, 3, 12);
            this.tableLayoutPanel.Controls.Add(this.lblServerDBData, 3, 14);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 16;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(295, 449);
            this.tableLayoutPanel.TabIndex = 2;
            // 
            // lblApplicationInfo
            // 
            this.lblApplicationInfo.Appearance.Font = new System.Drawing.Font("Segoe UI", 24F);
            this.lblApplicationInfo.Appearance.Options.UseFont = true;
            this.tableLayoutPanel.SetColumnSpan(this.lblApplicationInfo, 3);
            this.lblApplicationInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblApplicationInfo.Location = new System.Drawing.Point(33, 3);
            this.lblApplicationInfo.Name = "lblApplicationInfo";
            this.lblApplicationInfo.Size = new System.Drawing.Size(229, 45);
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
            this.lblLicenseData.Size = new System.Drawing.Size(112, 17);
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
            this.lblSupportData.Size = new System.Drawing.Size(112, 17);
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
            this.lblFeaturesData.Size = new System.Drawing.Size(112, 17);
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
            this.lblCurrentUserData.Size = new System.Drawing.Size(112, 17);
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
            this.lblVersionData.Size = new System.Drawing.Size(112, 17);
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
            this.lblDBEngineData.Size = new System.Drawing.Size(112, 17);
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
            this.lblServerDBData.Size = new System.Drawing.Size(112, 17);
            this.lblServerDBData.TabIndex = 14;
            this.lblServerDBData.Text = "Server/Database Data";
            this.lblServerDBData.Click += new System.EventHandler(this.lblServerDBData_Click);
            // 
            // backstageViewClientControl3
            // 
            this.backstageViewClientControl3.Controls.Add(this.recentItemControl1);
            this.backstageViewClientControl3.Location = new System.Drawing.Point(172, 63);
            this.backstageViewClientControl3.Name = "backstageViewClientControl3";
            this.backstageViewClientControl3.Size = new System.Drawing.Size(295, 449);
            this.backstageViewClientControl3.TabIndex = 3;
            // 
            // recentItemControl1
            // 
            this.recentItemControl1.DefaultContentPanel = this.recentStackPanel1;
            this.recentItemControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recentItemControl1.Location = new System.Drawing.Point(0, 0);
            this.recentItemControl1.MainPanel = this.recentStackPanel2;
            this.recentItemControl1.MinimumSize = new System.Drawing.Size(750, 100);
            this.recentItemControl1.Name = "recentItemControl1";
            this.recentItemControl1.SelectedTab = null;
            this.recentItemControl1.Size = new System.Drawing.Size(750, 449);
            this.recentItemControl1.SplitterPosition = 400;
            this.recentItemControl1.TabIndex = 1;
            this.recentItemControl1.Title = "Log Files";
            // 
            // recentStackPanel1
            // 
            this.recentStackPanel1.Name = "recentStackPanel1";
            this.recentStackPanel1.SelectedItem = null;
            // 
            // recentStackPanel2
            // 
            this.recentStackPanel2.Items.AddRange(new DevExpress.XtraBars.Ribbon.RecentItemBase[] {
            this.rpinAppLog,
            this.rpinDataPortLog,
            this.rpinOPCDDELog,
            this.rpinImportLog,
            this.rpinInstallLog});
            this.recentStackPanel2.Name = "recentStackPanel2";
            this.recentStackPanel2.SelectedItem = null;
            // 
            // rpinAppLog
            // 
            this.rpinAppLog.Caption = "Application Log";
            this.rpinAppLog.Description = null;
            this.rpinAppLog.Glyph = ((System.Drawing.Image)(resources.GetObject("rpinAppLog.Glyph")));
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
            // backstageViewClientControl4
            // 
            this.backstageViewClientControl4.Controls.Add(this.recentItemControl2);
            this.backstageViewClientControl4.Location = new System.Drawing.Point(172, 63);
            this.backstageViewClientControl4.Name = "backstageViewClientControl4";
            this.backstageViewClientControl4.Size = new System.Drawing.Size(295, 449);
            this.backstageViewClientControl4.TabIndex = 4;
            // 
            // recentItemControl2
            // 
            this.recentItemControl2.DefaultContentPanel = this.recentStackPanel3;
            this.recentItemControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recentItemControl2.Location = new System.Drawing.Point(0, 0);
            this.recentItemControl2.MainPanel = this.recentStackPanel4;
            this.recentItemControl2.Name = "recentItemControl2";
            this.recentItemControl2.SelectedTab = null;
            this.recentItemControl2.Size = new System.Drawing.Size(450, 449);
            this.recentItemControl2.SplitterPosition = 400;
            this.recentItemControl2.TabIndex = 1;
            this.recentItemControl2.Title = "Manuals";
            // 
            // recentStackPanel3
            // 
            this.recentStackPanel3.Name = "recentStackPanel3";
            this.recentStackPanel3.SelectedItem = null;
            // 
            // recentStackPanel4
            // 
            this.recentStackPanel4.Items.AddRange(new DevExpress.XtraBars.Ribbon.RecentItemBase[] {
            this.rpinAppManual,
            this.rpinDataPortManual,
            this.rpinReportDesignerManual});
            this.recentStackPanel4.Name = "recentStackPanel4";
            this.recentStackPanel4.SelectedItem = null;
            // 
            // rpinAppManual
            // 
            this.rpinAppManual.Caption = "Application Manual";
            this.rpinAppManual.Description = null;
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
            // bsbtnOpenDatabase
            // 
            this.bsbtnOpenDatabase.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnOpenDatabase.Appearance.Options.UseFont = true;
            this.bsbtnOpenDatabase.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnOpenDatabase.AppearanceDisabled.Options.UseFont = true;
            this.bsbtnOpenDatabase.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnOpenDatabase.AppearanceHover.Options.UseFont = true;
            this.bsbtnOpenDatabase.AppearancePressed.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnOpenDatabase.AppearancePressed.Options.UseFont = true;
            this.bsbtnOpenDatabase.Caption = "Open Database";
            this.bsbtnOpenDatabase.Name = "bsbtnOpenDatabase";
            this.bsbtnOpenDatabase.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsbtnOpenDatabase_ItemClick);
            // 
            // bsviewSNCOptions
            // 
            this.bsviewSNCOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewSNCOptions.Appearance.Options.UseFont = true;
            this.bsviewSNCOptions.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewSNCOptions.AppearanceDisabled.Options.UseFont = true;
            this.bsviewSNCOptions.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewSNCOptions.AppearanceHover.Options.UseFont = true;
            this.bsviewSNCOptions.AppearanceSelected.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsviewSNCOptions.AppearanceSelected.Options.UseFont = true;
            this.bsviewSNCOptions.Caption = "SNC Report Options";
            this.bsviewSNCOptions.ContentControl = this.backstageViewClientControl2;
            this.bsviewSNCOptions.Name = "bsviewSNCOptions";
            this.bsviewSNCOptions.Selected = true;
            // 
            // bsbtnLoggedDocs
            // 
            this.bsbtnLoggedDocs.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnLoggedDocs.Appearance.Options.UseFont = true;
            this.bsbtnLoggedDocs.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnLoggedDocs.AppearanceDisabled.Options.UseFont = true;
            this.bsbtnLoggedDocs.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnLoggedDocs.AppearanceHover.Options.UseFont = true;
            this.bsbtnLoggedDocs.AppearancePressed.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnLoggedDocs.AppearancePressed.Options.UseFont = true;
            this.bsbtnLoggedDocs.Caption = "Logged Documents";
            this.bsbtnLoggedDocs.Name = "bsbtnLoggedDocs";
            this.bsbtnLoggedDocs.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsbtnLoggedDocs_ItemClick);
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
            this.bsviewLogFiles.ContentControl = this.backstageViewClientControl3;
            this.bsviewLogFiles.Name = "bsviewLogFiles";
            this.bsviewLogFiles.Selected = false;
            this.bsviewLogFiles.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsviewLogFiles_SelectedChanged);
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
            this.bsviewManuals.ContentControl = this.backstageViewClientControl4;
            this.bsviewManuals.Name = "bsviewManuals";
            this.bsviewManuals.Selected = false;
            this.bsviewManuals.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsviewManuals_SelectedChanged);
            // 
            // bsbtnHelp
            // 
            this.bsbtnHelp.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnHelp.Appearance.Options.UseFont = true;
            this.bsbtnHelp.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnHelp.AppearanceDisabled.Options.UseFont = true;
            this.bsbtnHelp.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnHelp.AppearanceHover.Options.UseFont = true;
            this.bsbtnHelp.AppearancePressed.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnHelp.AppearancePressed.Options.UseFont = true;
            this.bsbtnHelp.Caption = "Help";
            this.bsbtnHelp.Name = "bsbtnHelp";
            this.bsbtnHelp.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsbtnHelp_ItemClick);
            // 
            // bsbtnAbout
            // 
            this.bsbtnAbout.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnAbout.Appearance.Options.UseFont = true;
            this.bsbtnAbout.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnAbout.AppearanceDisabled.Options.UseFont = true;
            this.bsbtnAbout.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnAbout.AppearanceHover.Options.UseFont = true;
            this.bsbtnAbout.AppearancePressed.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnAbout.AppearancePressed.Options.UseFont = true;
            this.bsbtnAbout.Caption = "About";
            this.bsbtnAbout.Name = "bsbtnAbout";
            this.bsbtnAbout.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsbtnAbout_ItemClick);
            // 
            // bsbtnWhatsNew
            // 
            this.bsbtnWhatsNew.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnWhatsNew.Appearance.Options.UseFont = true;
            this.bsbtnWhatsNew.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnWhatsNew.AppearanceDisabled.Options.UseFont = true;
            this.bsbtnWhatsNew.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnWhatsNew.AppearanceHover.Options.UseFont = true;
            this.bsbtnWhatsNew.AppearancePressed.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnWhatsNew.AppearancePressed.Options.UseFont = true;
            this.bsbtnWhatsNew.Caption = "What\'s New";
            this.bsbtnWhatsNew.Name = "bsbtnWhatsNew";
            this.bsbtnWhatsNew.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsbtnWhatsNew_ItemClick);
            // 
            // bsbtnExit
            // 
            this.bsbtnExit.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnExit.Appearance.Options.UseFont = true;
            this.bsbtnExit.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnExit.AppearanceDisabled.Options.UseFont = true;
            this.bsbtnExit.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnExit.AppearanceHover.Options.UseFont = true;
            this.bsbtnExit.AppearancePressed.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnExit.AppearancePressed.Options.UseFont = true;
            this.bsbtnExit.Caption = "Exit";
            this.bsbtnExit.Name = "bsbtnExit";
            this.bsbtnExit.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsbtnExit_ItemClick);
            // 
            // smallImages
            // 
            this.smallImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("smallImages.ImageStream")));
            this.smallImages.RegisterAssemblies(new string[] {
        "SharedResources"});
            this.smallImages.Images.SetKeyName(0, "go2tech_16x.png");
            this.smallImages.InsertImage(1, "Phone_16x.png", "ZendeLia.SharedResources.Resources.Phone_16x.png", 1);
            this.smallImages.Images.SetKeyName(1, "Phone_16x.png");
            this.smallImages.InsertImage(1, "BluePalette_16x.png", "ZendeLia.SharedResources.Resources.BluePalette_16x.png", 2);
            this.smallImages.Images.SetKeyName(2, "BluePalette_16x.png");
            this.smallImages.InsertImage(1, "Key_16x.png", "ZendeLia.SharedResources.Resources.Key_16x.png", 3);
            this.smallImages.Images.SetKeyName(3, "Key_16x.png");
            // 
            // rbtnList
            // 
            this.rbtnList.Caption = "Report List";
            this.rbtnList.Id = 1;
            this.rbtnList.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnList.ImageOptions.Image")));
            this.rbtnList.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnList.ImageOptions.LargeImage")));
            this.rbtnList.Name = "rbtnList";
            this.rbtnList.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnList_ItemClick);
            // 
            // rbtnNew
            // 
            this.rbtnNew.Caption = "New Report";
            this.rbtnNew.Id = 2;
            this.rbtnNew.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnNew.ImageOptions.Image")));
            this.rbtnNew.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnNew.ImageOptions.LargeImage")));
            this.rbtnNew.Name = "rbtnNew";
            this.rbtnNew.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnNew_ItemClick);
            // 
            // rbtnAddFolder
            // 
            this.rbtnAddFolder.Caption = "Add Folder";
            this.rbtnAddFolder.Id = 3;
            this.rbtnAddFolder.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnAddFolder.ImageOptions.Image")));
            this.rbtnAddFolder.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnAddFolder.ImageOptions.LargeImage")));
            this.rbtnAddFolder.Name = "rbtnAddFolder";
            this.rbtnAddFolder.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnAddFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnAddFolder_ItemClick);
            // 
            // rbtnAddSet
            // 
            this.rbtnAddSet.Caption = "Add Report Set";
            this.rbtnAddSet.Id = 4;
            this.rbtnAddSet.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnAddSet.ImageOptions.Image")));
            this.rbtnAddSet.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnAddSet.ImageOptions.LargeImage")));
            this.rbtnAddSet.Name = "rbtnAddSet";
            this.rbtnAddSet.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnAddSet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnAddSet_ItemClick);
            // 
            // rbtnProduceReports
            // 
            this.rbtnProduceReports.Caption = "Produce Reports";
            this.rbtnProduceReports.Id = 6;
            this.rbtnProduceReports.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnProduceReports.ImageOptions.Image")));
            this.rbtnProduceReports.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnProduceReports.ImageOptions.LargeImage")));
            this.rbtnProduceReports.Name = "rbtnProduceReports";
            this.rbtnProduceReports.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnProduceReports.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnProduceReports_ItemClick);
            // 
            // rbtnGo2Tech
            // 
            this.rbtnGo2Tech.Caption = "Go2Tech";
            this.rbtnGo2Tech.Id = 10;
            this.rbtnGo2Tech.ImageOptions.ImageIndex = 0;
            this.rbtnGo2Tech.ImageOptions.LargeImageIndex = 0;
            this.rbtnGo2Tech.Name = "rbtnGo2Tech";
            this.rbtnGo2Tech.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnGo2Tech.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnGo2Tech_ItemClick);
            // 
            // rbtnEmail
            // 
            this.rbtnEmail.Caption = "Send Email";
            this.rbtnEmail.Id = 11;
            this.rbtnEmail.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnEmail.ImageOptions.Image")));
            this.rbtnEmail.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnEmail.ImageOptions.LargeImage")));
            this.rbtnEmail.Name = "rbtnEmail";
            this.rbtnEmail.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnEmail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEmail_ItemClick);
            // 
            // rbtnWebsite
            // 
            this.rbtnWebsite.Caption = "Visit Website";
            this.rbtnWebsite.Id = 12;
            this.rbtnWebsite.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnWebsite.ImageOptions.Image")));
            this.rbtnWebsite.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnWebsite.ImageOptions.LargeImage")));
            this.rbtnWebsite.Name = "rbtnWebsite";
            this.rbtnWebsite.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnWebsite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnWebsite_ItemClick);
            // 
            // rbtnLicense
            // 
            this.rbtnLicense.Caption = "License #";
            this.rbtnLicense.Id = 13;
            this.rbtnLicense.ImageOptions.ImageIndex = 3;
            this.rbtnLicense.ImageOptions.LargeImageIndex = 3;
            this.rbtnLicense.Name = "rbtnLicense";
            this.rbtnLicense.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnLicense.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLicense_ItemClick);
            // 
            // rbtnUpdates
            // 
            this.rbtnUpdates.Caption = "Check for Updates";
            this.rbtnUpdates.Id = 14;
            this.rbtnUpdates.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnUpdates.ImageOptions.Image")));
            this.rbtnUpdates.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnUpdates.ImageOptions.LargeImage")));
            this.rbtnUpdates.Name = "rbtnUpdates";
            this.rbtnUpdates.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnUpdates.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnUpdates_ItemClick);
            // 
            // rbtnFileVersions
            // 
            this.rbtnFileVersions.Caption = "File Versions";
            this.rbtnFileVersions.Id = 15;
            this.rbtnFileVersions.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnFileVersions.ImageOptions.Image")));
            this.rbtnFileVersions.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnFileVersions.ImageOptions.LargeImage")));
            this.rbtnFileVersions.Name = "rbtnFileVersions";
            this.rbtnFileVersions.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnFileVersions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnFileVersions_ItemClick);
            // 
            // rbtnViewStyle
            // 
            this.rbtnViewStyle.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.rbtnViewStyle.Caption = "View Style";
            this.rbtnViewStyle.DropDownControl = this.popupMenuViewStyle;
            this.rbtnViewStyle.Id = 16;
            this.rbtnViewStyle.Name = "rbtnViewStyle";
            this.rbtnViewStyle.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnViewStyle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnViewStyle_ItemClick);
            // 
            // popupMenuViewStyle
            // 
            this.popupMenuViewStyle.ItemLinks.Add(this.rbtnIconView);
            this.popupMenuViewStyle.ItemLinks.Add(this.rbtnListView);
            this.popupMenuViewStyle.ItemLinks.Add(this.rbtnDetailView);
            this.popupMenuViewStyle.Name = "popupMenuViewStyle";
            this.popupMenuViewStyle.Ribbon = this.ribbon;
            // 
            // rbtnIconView
            // 
            this.rbtnIconView.Caption = "Icons";
            this.rbtnIconView.Id = 17;
            this.rbtnIconView.Name = "rbtnIconView";
            this.rbtnIconView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnIconView_ItemClick);
            // 
            // rbtnListView
            // 
            this.rbtnListView.Caption = "List";
            this.rbtnListView.Id = 18;
            this.rbtnListView.Name = "rbtnListView";
            this.rbtnListView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnListView_ItemClick);
            // 
            // rbtnDetailView
            // 
            this.rbtnDetailView.Caption = "Detail";
            this.rbtnDetailView.Id = 19;
            this.rbtnDetailView.Name = "rbtnDetailView";
            this.rbtnDetailView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnDetailView_ItemClick);
            // 
            // rstaticClock
            // 
            this.rstaticClock.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.rstaticClock.Caption = "Clock";
            this.rstaticClock.Id = 20;
            this.rstaticClock.Name = "rstaticClock";
            this.rstaticClock.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // largeImages
            // 
            this.largeImages.ImageSize = new System.Drawing.Size(32, 32);
            this.largeImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("largeImages.ImageStream")));
            this.largeImages.RegisterAssemblies(new string[] {
        "SharedResources"});
            this.largeImages.Images.SetKeyName(0, "go2tech_32x.png");
            this.largeImages.InsertImage(1, "Phone_32x.png", "ZendeLia.SharedResources.Resources.Phone_32x.png", 1);
            this.largeImages.Images.SetKeyName(1, "Phone_32x.png");
            this.largeImages.InsertImage(1, "BluePalette_32x.png", "ZendeLia.SharedResources.Resources.BluePalette_32x.png", 2);
            this.largeImages.Images.SetKeyName(2, "BluePalette_32x.png");
            this.largeImages.InsertImage(1, "Key_32x.png", "ZendeLia.SharedResources.Resources.Key_32x.png", 3);
            this.largeImages.Images.SetKeyName(3, "Key_32x.png");
            // 
            // rpageReportCenter
            // 
            this.rpageReportCenter.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rgrpSetup,
            this.rgrpGroups,
            this.rgrpOptions,
            this.rgrpProduce});
            this.rpageReportCenter.Name = "rpageReportCenter";
            this.rpageReportCenter.Text = "Report Center";
            // 
            // rgrpSetup
            // 
            this.rgrpSetup.AllowTextClipping = false;
            this.rgrpSetup.Glyph = ((System.Drawing.Image)(resources.GetObject("rgrpSetup.Glyph")));
            this.rgrpSetup.ItemLinks.Add(this.rbtnList);
            this.rgrpSetup.ItemLinks.Add(this.rbtnNew);
            this.rgrpSetup.Name = "rgrpSetup";
            this.rgrpSetup.ShowCaptionButton = false;
            this.rgrpSetup.Text = "Report Setup";
            // 
            // rgrpGroups
            // 
            this.rgrpGroups.AllowTextClipping = false;
            this.rgrpGroups.Glyph = ((System.Drawing.Image)(resources.GetObject("rgrpGroups.Glyph")));
            this.rgrpGroups.ItemLinks.Add(this.rbtnAddFolder);
            this.rgrpGroups.ItemLinks.Add(this.rbtnAddSet);
            this.rgrpGroups.Name = "rgrpGroups";
            this.rgrpGroups.ShowCaptionButton = false;
            this.rgrpGroups.Text = "Report Groups";
            // 
            // rgrpOptions
            // 
            this.rgrpOptions.AllowTextClipping = false;
            this.rgrpOptions.ImageIndex = 2;
            this.rgrpOptions.ItemLinks.Add(this.rbtnViewStyle);
            this.rgrpOptions.Name = "rgrpOptions";
            this.rgrpOptions.ShowCaptionButton = false;
            this.rgrpOptions.Text = "Display Options";
            // 
            // rgrpProduce
            // 
            this.rgrpProduce.AllowTextClipping = false;
            this.rgrpProduce.Glyph = ((System.Drawing.Image)(resources.GetObject("rgrpProduce.Glyph")));
            this.rgrpProduce.ItemLinks.Add(this.rbtnProduceReports);
            this.rgrpProduce.Name = "rgrpProduce";
            this.rgrpProduce.ShowCaptionButton = false;
            this.rgrpProduce.Text = "Produce Reports";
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
            this.ribbonStatusBar.Size = new System.Drawing.Size(990, 31);
            // 
            // cyvaRixTileControl
            // 
            this.cyvaRixTileControl.Location = new System.Drawing.Point(486, 149);
            this.cyvaRixTileControl.Name = "cyvaRixTileControl";
            this.cyvaRixTileControl.Size = new System.Drawing.Size(492, 513);
            this.cyvaRixTileControl.TabIndex = 2;
            this.cyvaRixTileControl.FacilitySelectionChanged += new System.EventHandler(this.cyvaRixTileControl_FacilitySelectionChanged);
            this.cyvaRixTileControl.TileSelectedChanged += new System.EventHandler<ZendeLia.SelectedTileChangedEventArgs>(this.cyvaRixTileControl_TileSelectedChanged);
            this.cyvaRixTileControl.PanelSelectionChanged += new System.EventHandler<ZendeLia.SelectedPanelItemEventArgs>(this.cyvaRixTileControl_PanelSelectionChanged);
            // 
            // frmReporting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(990, 699);
            this.Controls.Add(this.cyvaRixTileControl);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.backstageView);
            this.Controls.Add(this.ribbon);
            this.Name = "frmReporting";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "frmReporting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmReporting_FormClosing);
            this.Load += new System.EventHandler(this.frmReporting_Load);
            this.Shown += new System.EventHandler(this.frmReporting_Shown);
            this.Move += new System.EventHandler(this.frmReporting_Move);
            this.Resize += new System.EventHandler(this.frmReporting_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageView)).EndInit();
            this.backstageView.ResumeLayout(false);
            this.backstageViewClientControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recentItemControl3)).EndInit();
            this.backstageViewClientControl1.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.backstageViewClientControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recentItemControl1)).EndInit();
            this.backstageViewClientControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recentItemControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuViewStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImages)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpageReportCenter;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgrpSetup;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarButtonItem rbtnList;
        private DevExpress.XtraBars.BarButtonItem rbtnNew;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgrpGroups;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgrpOptions;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgrpProduce;
        private DevExpress.XtraBars.BarButtonItem rbtnAddFolder;
        private DevExpress.XtraBars.BarButtonItem rbtnAddSet;
        private DevExpress.XtraBars.BarButtonItem rbtnProduceReports;
        private DevExpress.XtraBars.BarButtonItem rbtnGo2Tech;
        private DevExpress.XtraBars.BarButtonItem rbtnEmail;
        private DevExpress.XtraBars.BarButtonItem rbtnWebsite;
        private DevExpress.XtraBars.BarButtonItem rbtnLicense;
        private DevExpress.XtraBars.BarButtonItem rbtnUpdates;
        private DevExpress.XtraBars.BarButtonItem rbtnFileVersions;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpageSupport;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgrpContact;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgrpLicensing;
        private DevExpress.Utils.ImageCollection smallImages;
        private DevExpress.Utils.ImageCollection largeImages;
        private DevExpress.XtraBars.BarButtonItem rbtnViewStyle;
        private DevExpress.XtraBars.PopupMenu popupMenuViewStyle;
        private DevExpress.XtraBars.BarButtonItem rbtnIconView;
        private DevExpress.XtraBars.BarButtonItem rbtnListView;
        private DevExpress.XtraBars.BarButtonItem rbtnDetailView;
        private CyvaRixTileControl cyvaRixTileControl;
        private DevExpress.XtraBars.Ribbon.BackstageViewControl backstageView;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bsviewAppInfo;
        private DevExpress.XtraBars.BarStaticItem rstaticClock;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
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
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl3;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl4;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bsviewLogFiles;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bsviewManuals;
        private DevExpress.XtraBars.Ribbon.RecentItemControl recentItemControl1;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel1;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel2;
        private DevExpress.XtraBars.Ribbon.RecentItemControl recentItemControl2;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel3;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel4;
        private DevExpress.XtraBars.Ribbon.RecentPinItem rpinAppLog;
        private DevExpress.XtraBars.Ribbon.RecentPinItem rpinDataPortLog;
        private DevExpress.XtraBars.Ribbon.RecentPinItem rpinOPCDDELog;
        private DevExpress.XtraBars.Ribbon.RecentPinItem rpinImportLog;
        private DevExpress.XtraBars.Ribbon.RecentPinItem rpinInstallLog;
        private DevExpress.XtraBars.Ribbon.RecentPinItem rpinAppManual;
        private DevExpress.XtraBars.Ribbon.RecentPinItem rpinDataPortManual;
        private DevExpress.XtraBars.Ribbon.RecentPinItem rpinReportDesignerManual;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bsbtnOpenDatabase;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bsbtnLoggedDocs;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bsbtnHelp;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bsbtnAbout;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bsbtnWhatsNew;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bsbtnExit;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl2;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bsviewSNCOptions;
        private DevExpress.XtraBars.Ribbon.RecentItemControl recentItemControl3;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel6;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel5;
        private DevExpress.XtraBars.Ribbon.RecentPinItem rpinSNCConventional;
        private DevExpress.XtraBars.Ribbon.RecentPinItem rpinSNCNonConventional;
    }
}
