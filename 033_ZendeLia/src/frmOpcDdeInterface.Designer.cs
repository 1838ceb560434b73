namespace ZendeLia
{
    public partial class frmOpcDdeInterface : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOpcDdeInterface));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.backstageViewControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            this.backstageViewClientControl6 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.backstageViewClientControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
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
            this.backstageViewClientControl4 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.backstageViewClientControl7 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.backstageViewClientControl5 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.bsviewAppInfo = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bsviewDatabase = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bsviewOptions = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bsviewLogFile = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bsviewManual = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bsviewAbout = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bsviewClose = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.smallImages = new DevExpress.Utils.ImageCollection();
            this.rbtnAddLink = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditLink = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnDeleteLink = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnAutoSizeColumns = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnRefreshGrid = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnGo2Tech = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnSendEmail = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnVisitWebsite = new DevExpress.XtraBars.BarButtonItem();
            this.rlblImage = new DevExpress.XtraBars.BarStaticItem();
            this.rlblStatus = new DevExpress.XtraBars.BarStaticItem();
            this.rbtnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.rlblGroupID = new DevExpress.XtraBars.BarStaticItem();
            this.largeImages = new DevExpress.Utils.ImageCollection();
            this.rpageInterface = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rgroupLinkSetup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgroupDisplay = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgroupPrinting = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpageSupport = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rgroupContactZendeLia = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridLinks = new ZendeLia.ZendeLiaGrid();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grpLinkStatus = new System.Windows.Forms.GroupBox();
            this.tlpLinkStatus = new System.Windows.Forms.TableLayoutPanel();
            this.lblSchedule = new System.Windows.Forms.Label();
            this.lblLastResult = new System.Windows.Forms.Label();
            this.lblLastRun = new System.Windows.Forms.Label();
            this.lblLastResultData = new System.Windows.Forms.Label();
            this.lblNextRun = new System.Windows.Forms.Label();
            this.lblLastRunData = new System.Windows.Forms.Label();
            this.lblNextRunData = new System.Windows.Forms.Label();
            this.lblScheduleData = new System.Windows.Forms.Label();
            this.grpLinkDetail = new System.Windows.Forms.GroupBox();
            this.tlpLinkDetail = new System.Windows.Forms.TableLayoutPanel();
            this.lblLinkName = new System.Windows.Forms.Label();
            this.txtLinkName = new System.Windows.Forms.TextBox();
            this.lblEnabled = new System.Windows.Forms.Label();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.lblFacName = new System.Windows.Forms.Label();
            this.lblLocName = new System.Windows.Forms.Label();
            this.lblParName = new System.Windows.Forms.Label();
            this.atbFacName = new ZendeLia.ZendeLiaTextBox();
            this.atbLocName = new ZendeLia.ZendeLiaTextBox();
            this.atbParName = new ZendeLia.ZendeLiaTextBox();
            this.lblSaveDataType1 = new System.Windows.Forms.Label();
            this.lblSaveDataType2 = new System.Windows.Forms.Label();
            this.rdoOPC = new System.Windows.Forms.RadioButton();
            this.rdoDDE = new System.Windows.Forms.RadioButton();
            this.lblService = new System.Windows.Forms.Label();
            this.lblTopic = new System.Windows.Forms.Label();
            this.lblItem = new System.Windows.Forms.Label();
            this.atbService = new ZendeLia.ZendeLiaTextBox();
            this.atbTopic = new ZendeLia.ZendeLiaTextBox();
            this.atbItem = new ZendeLia.ZendeLiaTextBox();
            this.lblLinkType = new System.Windows.Forms.Label();
            this.atbSaveDataType1 = new ZendeLia.ZendeLiaTextBox();
            this.atbSaveDataType2 = new ZendeLia.ZendeLiaTextBox();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageViewControl1)).BeginInit();
            this.backstageViewControl1.SuspendLayout();
            this.backstageViewClientControl1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smallImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLinks)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpLinkStatus.SuspendLayout();
            this.tlpLinkStatus.SuspendLayout();
            this.grpLinkDetail.SuspendLayout();
            this.tlpLinkDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonDropDownControl = this.backstageViewControl1;
            this.ribbon.ApplicationButtonText = "File";
            this.ribbon.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Yellow;
            // 
            // 
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Images = this.smallImages;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.rbtnAddLink,
            this.rbtnEditLink,
            this.rbtnDeleteLink,
            this.rbtnAutoSizeColumns,
            this.rbtnRefreshGrid,
            this.rbtnGo2Tech,
            this.rbtnSendEmail,
            this.rbtnVisitWebsite,
            this.rlblImage,
            this.rlblStatus,
            this.rbtnPrint,
            this.rlblGroupID});
            this.ribbon.LargeImages = this.largeImages;
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 18;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpageInterface,
            this.rpageSupport});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.ribbon.Size = new System.Drawing.Size(790, 143);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.BeforeApplicationButtonContentControlShow += new System.EventHandler(this.ribbon_BeforeApplicationButtonContentControlShow);
            // 
            // backstageViewControl1
            // 
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl6);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl1);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl2);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl3);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl4);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl7);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl5);
            this.backstageViewControl1.Items.Add(this.bsviewAppInfo);
            this.backstageViewControl1.Items.Add(this.bsviewDatabase);
            this.backstageViewControl1.Items.Add(this.bsviewOptions);
            this.backstageViewControl1.Items.Add(this.bsviewLogFile);
            this.backstageViewControl1.Items.Add(this.bsviewManual);
            this.backstageViewControl1.Items.Add(this.bsviewAbout);
            this.backstageViewControl1.Items.Add(this.bsviewClose);
            this.backstageViewControl1.Location = new System.Drawing.Point(0, 149);
            this.backstageViewControl1.Name = "backstageViewControl1";
            this.backstageViewControl1.OwnerControl = this.ribbon;
            this.backstageViewControl1.SelectedTab = this.bsviewOptions;
            this.backstageViewControl1.SelectedTabIndex = 2;
            this.backstageViewControl1.Size = new System.Drawing.Size(10, 410);
            this.backstageViewControl1.TabIndex = 3;
            this.backstageViewControl1.Text = "backstageViewControl1";
            // 
            // backstageViewClientControl6
            // 
            this.backstageViewClientControl6.Location = new System.Drawing.Point(138, 63);
            this.backstageViewClientControl6.Name = "backstageViewClientControl6";
            this.backstageViewClientControl6.Size = new System.Drawing.Size(0, 346);
            this.backstageViewClientControl6.TabIndex = 8;
            // 
            // backstageViewClientControl1
            // 
            this.backstageViewClientControl1.Controls.Add(this.tableLayoutPanel2);
            this.backstageViewClientControl1.Location = new System.Drawing.Point(138, 63);
            this.backstageViewClientControl1.Name = "backstageViewClientControl1";
            this.backstageViewClientControl1.Size = new System.Drawing.Size(0, 346);
            this.backstageViewClientControl1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.Controls.Add(this.lblApplicationInfo, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblLicense, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblSupport, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblFeatures, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.lblCurrentUser, 1, 8);
            this.tableLayoutPanel2.Controls.Add(this.lblVersion, 1, 10);
            this.tableLayoutPanel2.Controls.Add(this.lblDBEngine, 1, 12);
            this.tableLayoutPanel2.Controls.Add(this.lblServerDB, 1, 14);
            this.tableLayoutPanel2.Controls.Add(this.lblLicenseData, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblSupportData, 3, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblFeaturesData, 3, 6);
            this.tableLayoutPanel2.Controls.Add(this.lblCurrentUserData, 3, 8);
            this.tableLayoutPanel2.Controls.Add(this.lblVersionData, 3, 10);
            this.tableLayoutPanel2.Controls.Add(this.lblDBEngineData, 3, 12);
            this.tableLayoutPanel2.Controls.Add(this.lblServerDBData, 3, 14);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 16;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(0, 346);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // lblApplicationInfo
            // 
            this.lblApplicationInfo.Appearance.Font = new System.Drawing.Font("Segoe UI", 24F);
            this.lblApplicationInfo.Appearance.Options.UseFont = true;
            this.tableLayoutPanel2.SetColumnSpan(this.lblApplicationInfo, 3);
            this.lblApplicationInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblApplicationInfo.Location = new System.Drawing.Point(33, 3);
            this.lblApplicationInfo.Name = "lblApplicationInfo";
            this.lblApplicationInfo.Size = new System.Drawing.Size(1, 45);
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
            this.lblLicenseData.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLicenseData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLicenseData.Location = new System.Drawing.Point(150, 64);
            this.lblLicenseData.Name = "lblLicenseData";
            this.lblLicenseData.Size = new System.Drawing.Size(1, 17);
            this.lblLicenseData.TabIndex = 8;
            this.lblLicenseData.Text = "License Data";
            // 
            // lblSupportData
            // 
            this.lblSupportData.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblSupportData.Appearance.Options.UseFont = true;
            this.lblSupportData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSupportData.Location = new System.Drawing.Point(150, 97);
            this.lblSupportData.Name = "lblSupportData";
            this.lblSupportData.Size = new System.Drawing.Size(1, 17);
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
            this.lblFeaturesData.Size = new System.Drawing.Size(1, 17);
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
            this.lblCurrentUserData.Size = new System.Drawing.Size(1, 17);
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
            this.lblVersionData.Size = new System.Drawing.Size(1, 17);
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
            this.lblDBEngineData.Size = new System.Drawing.Size(1, 17);
            this.lblDBEngineData.TabIndex = 13;
            this.lblDBEngineData.Text = "Database Engine Data";
            // 
            // lblServerDBData
            // 
            this.lblServerDBData.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblServerDBData.Appearance.Options.UseFont = true;
            this.lblServerDBData.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblServerDBData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblServerDBData.Location = new System.Drawing.Point(150, 262);
            this.lblServerDBData.Name = "lblServerDBData";
            this.lblServerDBData.Size = new System.Drawing.Size(1, 17);
            this.lblServerDBData.TabIndex = 14;
            this.lblServerDBData.Text = "Server/Database Data";
            // 
            // backstageViewClientControl2
            // 
            this.backstageViewClientControl2.Location = new System.Drawing.Point(138, 63);
            this.backstageViewClientControl2.Name = "backstageViewClientControl2";
            this.backstageViewClientControl2.Size = new System.Drawing.Size(-129, 346);
            this.backstageViewClientControl2.TabIndex = 2;
            // 
            // backstageViewClientControl3
            // 
            this.backstageViewClientControl3.Location = new System.Drawing.Point(138, 63);
            this.backstageViewClientControl3.Name = "backstageViewClientControl3";
            this.backstageViewClientControl3.Size = new System.Drawing.Size(-129, 346);
            this.backstageViewClientControl3.TabIndex = 3;
            // 
            // backstageViewClientControl4
            // 
            this.backstageViewClientControl4.Location = new System.Drawing.Point(138, 63);
            this.backstageViewClientControl4.Name = "backstageViewClientControl4";
            this.backstageViewClientControl4.Size = new System.Drawing.Size(-129, 346);
            this.backstageViewClientControl4.TabIndex = 4;
            // 
            // backstageViewClientControl7
            // 
            this.backstageViewClientControl7.Location = new System.Drawing.Point(138, 63);
            this.backstageViewClientControl7.Name = "backstageViewClientControl7";
            this.backstageViewClientControl7.Size = new System.Drawing.Size(-129, 346);
            this.backstageViewClientControl7.TabIndex = 7;
            // 
            // backstageViewClientControl5
            // 
            this.backstageViewClientControl5.Location = new System.Drawing.Point(138, 63);
            this.backstageViewClientControl5.Name = "backstageViewClientControl5";
            this.backstageViewClientControl5.Size = new System.Drawing.Size(-129, 346);
            this.backstageViewClientControl5.TabIndex = 5;
            // 
            // bsviewAppInfo
            // 
            this.bsviewAppInfo.Caption = "Application Info";
            this.bsviewAppInfo.ContentControl = this.backstageViewClientControl1;
            this.bsviewAppInfo.Name = "bsviewAppInfo";
            this.bsviewAppInfo.Selected = false;
            this.bsviewAppInfo.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsviewAppInfo_SelectedChanged);
            // 
            // bsviewDatabase
            // 
            this.bsviewDatabase.Caption = "Open Database";
            this.bsviewDatabase.ContentControl = this.backstageViewClientControl2;
            this.bsviewDatabase.Name = "bsviewDatabase";
            this.bsviewDatabase.Selected = false;
            this.bsviewDatabase.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsviewDatabase_SelectedChanged);
            // 
            // bsviewOptions
            // 
            this.bsviewOptions.Caption = "Options";
            this.bsviewOptions.ContentControl = this.backstageViewClientControl6;
            this.bsviewOptions.Name = "bsviewOptions";
            this.bsviewOptions.Selected = true;
            this.bsviewOptions.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsviewOptions_SelectedChanged);
            // 
            // bsviewLogFile
            // 
            this.bsviewLogFile.Caption = "Log File";
            this.bsviewLogFile.ContentControl = this.backstageViewClientControl3;
            this.bsviewLogFile.Name = "bsviewLogFile";
            this.bsviewLogFile.Selected = false;
            this.bsviewLogFile.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsviewLogFile_SelectedChanged);
            // 
            // bsviewManual
            // 
            this.bsviewManual.Caption = "Manual";
            this.bsviewManual.ContentControl = this.backstageViewClientControl4;
            this.bsviewManual.Name = "bsviewManual";
            this.bsviewManual.Selected = false;
            this.bsviewManual.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsviewManual_SelectedChanged);
            // 
            // bsviewAbout
            // 
            this.bsviewAbout.Caption = "About";
            this.bsviewAbout.ContentControl = this.backstageViewClientControl7;
            this.bsviewAbout.Name = "bsviewAbout";
            this.bsviewAbout.Selected = false;
            this.bsviewAbout.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsviewAbout_SelectedChanged);
            // 
            // bsviewClose
            // 
            this.bsviewClose.Caption = "Close";
            this.bsviewClose.ContentControl = this.backstageViewClientControl5;
            this.bsviewClose.Name = "bsviewClose";
            this.bsviewClose.Selected = false;
            this.bsviewClose.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsviewClose_SelectedChanged);
            // 
            // smallImages
            // 
            this.smallImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("smallImages.ImageStream")));
            this.smallImages.RegisterAssemblies(new string[] {
        "SharedResources"});
            this.smallImages.Images.SetKeyName(0, "go2tech_16x.png");
            this.smallImages.InsertImage(global::ZendeLia.SharedResources.Properties.Resources.BestFit_16x, "BestFit_16x.png", "ZendeLia.SharedResources.Resources.BestFit_16x.png", 1);
            this.smallImages.Images.SetKeyName(1, "BestFit_16x.png");
            // 
            // rbtnAddLink
            // 
            this.rbtnAddLink.Caption = "Add";
            this.rbtnAddLink.Id = 2;
            this.rbtnAddLink.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnAddLink.ImageOptions.Image")));
            this.rbtnAddLink.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnAddLink.ImageOptions.LargeImage")));
            this.rbtnAddLink.Name = "rbtnAddLink";
            this.rbtnAddLink.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnAddLink.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnAddLink_ItemClick);
            // 
            // rbtnEditLink
            // 
            this.rbtnEditLink.Caption = "Edit";
            this.rbtnEditLink.Id = 3;
            this.rbtnEditLink.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnEditLink.ImageOptions.Image")));
            this.rbtnEditLink.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnEditLink.ImageOptions.LargeImage")));
            this.rbtnEditLink.Name = "rbtnEditLink";
            this.rbtnEditLink.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnEditLink.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditLink_ItemClick);
            // 
            // rbtnDeleteLink
            // 
            this.rbtnDeleteLink.Caption = "Delete";
            this.rbtnDeleteLink.Id = 4;
            this.rbtnDeleteLink.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnDeleteLink.ImageOptions.Image")));
            this.rbtnDeleteLink.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnDeleteLink.ImageOptions.LargeImage")));
            this.rbtnDeleteLink.Name = "rbtnDeleteLink";
            this.rbtnDeleteLink.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnDeleteLink.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnDeleteLink_ItemClick);
            // 
            // rbtnAutoSizeColumns
            // 
            this.rbtnAutoSizeColumns.Caption = "Auto-Size Columns";
            this.rbtnAutoSizeColumns.Id = 8;
            this.rbtnAutoSizeColumns.ImageOptions.ImageIndex = 1;
            this.rbtnAutoSizeColumns.ImageOptions.LargeImageIndex = 1;
            this.rbtnAutoSizeColumns.Name = "rbtnAutoSizeColumns";
            this.rbtnAutoSizeColumns.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnAutoSizeColumns.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnAutoSizeColumns_ItemClick);
            // 
            // rbtnRefreshGrid
            // 
            this.rbtnRefreshGrid.Caption = "Refresh Grid";
            this.rbtnRefreshGrid.Id = 9;
            this.rbtnRefreshGrid.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnRefreshGrid.ImageOptions.Image")));
            this.rbtnRefreshGrid.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnRefreshGrid.ImageOptions.LargeImage")));
            this.rbtnRefreshGrid.Name = "rbtnRefreshGrid";
            this.rbtnRefreshGrid.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnRefreshGrid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnRefreshGrid_ItemClick);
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
            // rbtnSendEmail
            // 
            this.rbtnSendEmail.Caption = "Send Email";
            this.rbtnSendEmail.Id = 11;
            this.rbtnSendEmail.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnSendEmail.ImageOptions.Image")));
            this.rbtnSendEmail.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnSendEmail.ImageOptions.LargeImage")));
            this.rbtnSendEmail.Name = "rbtnSendEmail";
            this.rbtnSendEmail.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnSendEmail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSendEmail_ItemClick);
            // 
            // rbtnVisitWebsite
            // 
            this.rbtnVisitWebsite.Caption = "Visit Website";
            this.rbtnVisitWebsite.Id = 12;
            this.rbtnVisitWebsite.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnVisitWebsite.ImageOptions.Image")));
            this.rbtnVisitWebsite.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnVisitWebsite.ImageOptions.LargeImage")));
            this.rbtnVisitWebsite.Name = "rbtnVisitWebsite";
            this.rbtnVisitWebsite.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnVisitWebsite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnVisitWebsite_ItemClick);
            // 
            // rlblImage
            // 
            this.rlblImage.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.rlblImage.Id = 13;
            this.rlblImage.Name = "rlblImage";
            this.rlblImage.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // rlblStatus
            // 
            this.rlblStatus.Caption = "Not Collecting";
            this.rlblStatus.Id = 14;
            this.rlblStatus.Name = "rlblStatus";
            this.rlblStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // rbtnPrint
            // 
            this.rbtnPrint.Caption = "Print";
            this.rbtnPrint.Id = 15;
            this.rbtnPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnPrint.ImageOptions.Image")));
            this.rbtnPrint.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnPrint.ImageOptions.LargeImage")));
            this.rbtnPrint.Name = "rbtnPrint";
            this.rbtnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnPrint_ItemClick);
            // 
            // rlblGroupID
            // 
            this.rlblGroupID.Caption = "Viewing Group";
            this.rlblGroupID.Id = 16;
            this.rlblGroupID.Name = "rlblGroupID";
            this.rlblGroupID.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // largeImages
            // 
            this.largeImages.ImageSize = new System.Drawing.Size(32, 32);
            this.largeImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("largeImages.ImageStream")));
            this.largeImages.RegisterAssemblies(new string[] {
        "SharedResources"});
            this.largeImages.Images.SetKeyName(0, "go2tech_32x.png");
            this.largeImages.InsertImage(global::ZendeLia.SharedResources.Properties.Resources.BestFit_32x, "BestFit_32x.png", "ZendeLia.SharedResources.Resources.BestFit_32x.png", 1);
            this.largeImages.Images.SetKeyName(1, "BestFit_32x.png");
            // 
            // rpageInterface
            // 
            this.rpageInterface.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rgroupLinkSetup,
            this.rgroupDisplay,
            this.rgroupPrinting});
            this.rpageInterface.Name = "rpageInterface";
            this.rpageInterface.Text = "Interface";
            // 
            // rgroupLinkSetup
            // 
            this.rgroupLinkSetup.AllowTextClipping = false;
            this.rgroupLinkSetup.ItemLinks.Add(this.rbtnAddLink);
            this.rgroupLinkSetup.ItemLinks.Add(this.rbtnEditLink);
            this.rgroupLinkSetup.ItemLinks.Add(this.rbtnDeleteLink);
            this.rgroupLinkSetup.Name = "rgroupLinkSetup";
            this.rgroupLinkSetup.ShowCaptionButton = false;
            this.rgroupLinkSetup.Text = "Link Setup";
            // 
            // rgroupDisplay
            // 
            this.rgroupDisplay.AllowTextClipping = false;
            this.rgroupDisplay.ItemLinks.Add(this.rbtnRefreshGrid);
            this.rgroupDisplay.ItemLinks.Add(this.rbtnAutoSizeColumns);
            this.rgroupDisplay.Name = "rgroupDisplay";
            this.rgroupDisplay.ShowCaptionButton = false;
            this.rgroupDisplay.Text = "Display";
            // 
            // rgroupPrinting
            // 
            this.rgroupPrinting.AllowTextClipping = false;
            this.rgroupPrinting.ItemLinks.Add(this.rbtnPrint);
            this.rgroupPrinting.Name = "rgroupPrinting";
            this.rgroupPrinting.ShowCaptionButton = false;
            this.rgroupPrinting.Text = "Printing";
            // 
            // rpageSupport
            // 
            this.rpageSupport.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rgroupContactZendeLia});
            this.rpageSupport.Name = "rpageSupport";
            this.rpageSupport.Text = "Support";
            // 
            // rgroupContactZendeLia
            // 
            this.rgroupContactZendeLia.AllowTextClipping = false;
            this.rgroupContactZendeLia.ItemLinks.Add(this.rbtnGo2Tech);
            this.rgroupContactZendeLia.ItemLinks.Add(this.rbtnSendEmail);
            this.rgroupContactZendeLia.ItemLinks.Add(this.rbtnVisitWebsite);
            this.rgroupContactZendeLia.Name = "rgroupContactZendeLia";
            this.rgroupContactZendeLia.ShowCaptionButton = false;
            this.rgroupContactZendeLia.Text = "Contact ZendeLia";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.rlblImage);
            this.ribbonStatusBar.ItemLinks.Add(this.rlblStatus);
            this.ribbonStatusBar.ItemLinks.Add(this.rlblGroupID, true);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 628);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(790, 31);
            // 
            // splitContainer
            // 
            this.splitContainer.Horizontal = false;
            this.splitContainer.Location = new System.Drawing.Point(12, 149);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.gridLinks);
            this.splitContainer.Panel1.Text = "Panel1";
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer.Panel2.Text = "Panel2";
            this.splitContainer.Size = new System.Drawing.Size(766, 468);
            this.splitContainer.SplitterPosition = 150;
            this.splitContainer.TabIndex = 2;
            this.splitContainer.Text = "splitContainerControl1";
            // 
            // gridLinks
            // 
            this.gridLinks.ZendeLia_ID = null;
            this.gridLinks.AllowColSelect = false;
            this.gridLinks.AllowColumnRightClickMenu = false;
            this.gridLinks.AllowFilter = false;
            this.gridLinks.AllowRowSelect = false;
            this.gridLinks.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
            this.gridLinks.AllowSort = false;
            this.gridLinks.CaptionHeight = 17;
            this.gridLinks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLinks.FilterBar = true;
            this.gridLinks.GroupByCaption = "Drag a column header here to group by that column";
            this.gridLinks.Images.Add(((System.Drawing.Image)(resources.GetObject("gridLinks.Images"))));
            this.gridLinks.Location = new System.Drawing.Point(0, 0);
            this.gridLinks.MaintainRowCurrency = true;
            this.gridLinks.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
            this.gridLinks.Name = "gridLinks";
            this.gridLinks.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.gridLinks.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.gridLinks.PreviewInfo.ZoomFactor = 75D;
            this.gridLinks.PrintDataSet = null;
            this.gridLinks.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("gridLinks.PrintInfo.PageSettings")));
            this.gridLinks.RecordSelectors = false;
            this.gridLinks.RowHeight = 15;
            this.gridLinks.Size = new System.Drawing.Size(766, 150);
            this.gridLinks.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation;
            this.gridLinks.TabIndex = 1;
            this.gridLinks.UseCompatibleTextRendering = false;
            this.gridLinks.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.System;
            this.gridLinks.WrapCellPointer = true;
            this.gridLinks.SelectionChanged += new System.EventHandler<SelectionEventArgs>(this.gridLinks_SelectionChanged);
            this.gridLinks.ZendeLia_MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridLinks_ZendeLia_MouseDoubleClick);
            this.gridLinks.PropBag = resources.GetString("gridLinks.PropBag");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.Controls.Add(this.grpLinkStatus, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.grpLinkDetail, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(766, 313);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // grpLinkStatus
            // 
            this.grpLinkStatus.Controls.Add(this.tlpLinkStatus);
            this.grpLinkStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpLinkStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpLinkStatus.Location = new System.Drawing.Point(500, 3);
            this.grpLinkStatus.Name = "grpLinkStatus";
            this.grpLinkStatus.Size = new System.Drawing.Size(263, 307);
            this.grpLinkStatus.TabIndex = 2;
            this.grpLinkStatus.TabStop = false;
            this.grpLinkStatus.Text = "Link Status";
            // 
            // tlpLinkStatus
            // 
            this.tlpLinkStatus.ColumnCount = 2;
            this.tlpLinkStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpLinkStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLinkStatus.Controls.Add(this.lblSchedule, 0, 3);
            this.tlpLinkStatus.Controls.Add(this.lblLastResult, 0, 2);
            this.tlpLinkStatus.Controls.Add(this.lblLastRun, 0, 0);
            this.tlpLinkStatus.Controls.Add(this.lblLastResultData, 1, 2);
            this.tlpLinkStatus.Controls.Add(this.lblNextRun, 0, 1);
            this.tlpLinkStatus.Controls.Add(this.lblLastRunData, 1, 0);
            this.tlpLinkStatus.Controls.Add(this.lblNextRunData, 1, 1);
            this.tlpLinkStatus.Controls.Add(this.lblScheduleData, 0, 4);
            this.tlpLinkStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLinkStatus.Location = new System.Drawing.Point(3, 16);
            this.tlpLinkStatus.Name = "tlpLinkStatus";
            this.tlpLinkStatus.RowCount = 6;
            this.tlpLinkStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLinkStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLinkStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLinkStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLinkStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLinkStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpLinkStatus.Size = new System.Drawing.Size(257, 288);
            this.tlpLinkStatus.TabIndex = 0;
            // 
            // lblSchedule
            // 
            this.lblSchedule.AutoSize = true;
            this.lblSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSchedule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSchedule.Location = new System.Drawing.Point(3, 64);
            this.lblSchedule.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.lblSchedule.Name = "lblSchedule";
            this.lblSchedule.Size = new System.Drawing.Size(81, 16);
            this.lblSchedule.TabIndex = 3;
            this.lblSchedule.Text = "Schedule:";
            // 
            // lblLastResult
            // 
            this.lblLastResult.AutoSize = true;
            this.lblLastResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLastResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastResult.Location = new System.Drawing.Point(3, 40);
            this.lblLastResult.Name = "lblLastResult";
            this.lblLastResult.Size = new System.Drawing.Size(81, 20);
            this.lblLastResult.TabIndex = 2;
            this.lblLastResult.Text = "Last Result:";
            this.lblLastResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLastRun
            // 
            this.lblLastRun.AutoSize = true;
            this.lblLastRun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLastRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastRun.Location = new System.Drawing.Point(3, 0);
            this.lblLastRun.Name = "lblLastRun";
            this.lblLastRun.Size = new System.Drawing.Size(81, 20);
            this.lblLastRun.TabIndex = 1;
            this.lblLastRun.Text = "Last Run Time:";
            this.lblLastRun.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLastResultData
            // 
            this.lblLastResultData.AutoSize = true;
            this.lblLastResultData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLastResultData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastResultData.Location = new System.Drawing.Point(90, 40);
            this.lblLastResultData.Name = "lblLastResultData";
            this.lblLastResultData.Size = new System.Drawing.Size(164, 20);
            this.lblLastResultData.TabIndex = 6;
            this.lblLastResultData.Text = "<last result data>";
            this.lblLastResultData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNextRun
            // 
            this.lblNextRun.AutoSize = true;
            this.lblNextRun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNextRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNextRun.Location = new System.Drawing.Point(3, 20);
            this.lblNextRun.Name = "lblNextRun";
            this.lblNextRun.Size = new System.Drawing.Size(81, 20);
            this.lblNextRun.TabIndex = 0;
            this.lblNextRun.Text = "Next Run Time:";
            this.lblNextRun.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLastRunData
            // 
            this.lblLastRunData.AutoSize = true;
            this.lblLastRunData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLastRunData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastRunData.Location = new System.Drawing.Point(90, 0);
            this.lblLastRunData.Name = "lblLastRunData";
            this.lblLastRunData.Size = new System.Drawing.Size(164, 20);
            this.lblLastRunData.TabIndex = 5;
            this.lblLastRunData.Text = "<last run data>";
            this.lblLastRunData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNextRunData
            // 
            this.lblNextRunData.AutoSize = true;
            this.lblNextRunData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNextRunData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNextRunData.Location = new System.Drawing.Point(90, 20);
            this.lblNextRunData.Name = "lblNextRunData";
            this.lblNextRunData.Size = new System.Drawing.Size(164, 20);
            this.lblNextRunData.TabIndex = 4;
            this.lblNextRunData.Text = "<next run data>";
            this.lblNextRunData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblScheduleData
            // 
            this.lblScheduleData.AutoSize = true;
            this.tlpLinkStatus.SetColumnSpan(this.lblScheduleData, 2);
            this.lblScheduleData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblScheduleData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScheduleData.Location = new System.Drawing.Point(10, 83);
            this.lblScheduleData.Margin = new System.Windows.Forms.Padding(10, 3, 3, 0);
            this.lblScheduleData.Name = "lblScheduleData";
            this.lblScheduleData.Size = new System.Drawing.Size(244, 195);
            this.lblScheduleData.TabIndex = 7;
            this.lblScheduleData.Text = "<schedule data>";
            // 
            // grpLinkDetail
            // 
            this.grpLinkDetail.Controls.Add(this.tlpLinkDetail);
            this.grpLinkDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpLinkDetail.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpLinkDetail.Location = new System.Drawing.Point(3, 3);
            this.grpLinkDetail.Name = "grpLinkDetail";
            this.grpLinkDetail.Size = new System.Drawing.Size(491, 307);
            this.grpLinkDetail.TabIndex = 3;
            this.grpLinkDetail.TabStop = false;
            this.grpLinkDetail.Text = "Link Details";
            // 
            // tlpLinkDetail
            // 
            this.tlpLinkDetail.ColumnCount = 3;
            this.tlpLinkDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpLinkDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpLinkDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLinkDetail.Controls.Add(this.lblLinkName, 0, 0);
            this.tlpLinkDetail.Controls.Add(this.txtLinkName, 1, 0);
            this.tlpLinkDetail.Controls.Add(this.lblEnabled, 0, 1);
            this.tlpLinkDetail.Controls.Add(this.chkEnabled, 1, 1);
            this.tlpLinkDetail.Controls.Add(this.lblFacName, 0, 2);
            this.tlpLinkDetail.Controls.Add(this.lblLocName, 0, 3);
            this.tlpLinkDetail.Controls.Add(this.lblParName, 0, 4);
            this.tlpLinkDetail.Controls.Add(this.atbFacName, 1, 2);
            this.tlpLinkDetail.Controls.Add(this.atbLocName, 1, 3);
            this.tlpLinkDetail.Controls.Add(this.atbParName, 1, 4);
            this.tlpLinkDetail.Controls.Add(this.lblSaveDataType1, 0, 5);
            this.tlpLinkDetail.Controls.Add(this.lblSaveDataType2, 0, 6);
            this.tlpLinkDetail.Controls.Add(this.rdoOPC, 1, 7);
            this.tlpLinkDetail.Controls.Add(this.rdoDDE, 2, 7);
            this.tlpLinkDetail.Controls.Add(this.lblService, 0, 8);
            this.tlpLinkDetail.Controls.Add(this.lblTopic, 0, 9);
            this.tlpLinkDetail.Controls.Add(this.lblItem, 0, 10);
            this.tlpLinkDetail.Controls.Add(this.atbService, 1, 8);
            this.tlpLinkDetail.Controls.Add(this.atbTopic, 1, 9);
            this.tlpLinkDetail.Controls.Add(this.atbItem, 1, 10);
            this.tlpLinkDetail.Controls.Add(this.lblLinkType, 0, 7);
            this.tlpLinkDetail.Controls.Add(this.atbSaveDataType1, 1, 5);
            this.tlpLinkDetail.Controls.Add(this.atbSaveDataType2, 1, 6);
            this.tlpLinkDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLinkDetail.Location = new System.Drawing.Point(3, 17);
            this.tlpLinkDetail.Name = "tlpLinkDetail";
            this.tlpLinkDetail.RowCount = 12;
            this.tlpLinkDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLinkDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLinkDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLinkDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLinkDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLinkDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLinkDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLinkDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLinkDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLinkDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLinkDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLinkDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLinkDetail.Size = new System.Drawing.Size(485, 287);
            this.tlpLinkDetail.TabIndex = 0;
            // 
            // lblLinkName
            // 
            this.lblLinkName.AutoSize = true;
            this.lblLinkName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLinkName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLinkName.Location = new System.Drawing.Point(3, 0);
            this.lblLinkName.Name = "lblLinkName";
            this.lblLinkName.Size = new System.Drawing.Size(110, 27);
            this.lblLinkName.TabIndex = 0;
            this.lblLinkName.Text = "Link Name:";
            this.lblLinkName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLinkName
            // 
            this.tlpLinkDetail.SetColumnSpan(this.txtLinkName, 2);
            this.txtLinkName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLinkName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtLinkName.Location = new System.Drawing.Point(119, 3);
            this.txtLinkName.Name = "txtLinkName";
            this.txtLinkName.ReadOnly = true;
            this.txtLinkName.Size = new System.Drawing.Size(363, 21);
            this.txtLinkName.TabIndex = 1;
            // 
            // lblEnabled
            // 
            this.lblEnabled.AutoSize = true;
            this.lblEnabled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEnabled.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblEnabled.Location = new System.Drawing.Point(3, 27);
            this.lblEnabled.Name = "lblEnabled";
            this.lblEnabled.Size = new System.Drawing.Size(110, 20);
            this.lblEnabled.TabIndex = 2;
            this.lblEnabled.Text = "Enabled:";
            this.lblEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoCheck = false;
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkEnabled.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkEnabled.Location = new System.Drawing.Point(119, 30);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(46, 14);
            this.chkEnabled.TabIndex = 3;
            this.chkEnabled.UseVisualStyleBackColor = true;
            // 
            // lblFacName
            // 
            this.lblFacName.AutoSize = true;
            this.lblFacName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFacName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblFacName.Location = new System.Drawing.Point(3, 47);
            this.lblFacName.Name = "lblFacName";
            this.lblFacName.Size = new System.Drawing.Size(110, 27);
            this.lblFacName.TabIndex = 4;
            this.lblFacName.Text = "Facility:";
            this.lblFacName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLocName
            // 
            this.lblLocName.AutoSize = true;
            this.lblLocName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLocName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLocName.Location = new System.Drawing.Point(3, 74);
            this.lblLocName.Name = "lblLocName";
            this.lblLocName.Size = new System.Drawing.Size(110, 27);
            this.lblLocName.TabIndex = 5;
            this.lblLocName.Text = "Location:";
            this.lblLocName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblParName
            // 
            this.lblParName.AutoSize = true;
            this.lblParName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblParName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblParName.Location = new System.Drawing.Point(3, 101);
            this.lblParName.Name = "lblParName";
            this.lblParName.Size = new System.Drawing.Size(110, 27);
            this.lblParName.TabIndex = 6;
            this.lblParName.Text = "Parameter:";
            this.lblParName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atbFacName
            // 
            this.atbFacName.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tlpLinkDetail.SetColumnSpan(this.atbFacName, 2);
            this.atbFacName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbFacName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.atbFacName.Location = new System.Drawing.Point(119, 50);
            this.atbFacName.Name = "atbFacName";
            this.atbFacName.ReadOnly = true;
            this.atbFacName.Size = new System.Drawing.Size(363, 21);
            this.atbFacName.TabIndex = 7;
            // 
            // atbLocName
            // 
            this.atbLocName.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tlpLinkDetail.SetColumnSpan(this.atbLocName, 2);
            this.atbLocName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbLocName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.atbLocName.Location = new System.Drawing.Point(119, 77);
            this.atbLocName.Name = "atbLocName";
            this.atbLocName.ReadOnly = true;
            this.atbLocName.Size = new System.Drawing.Size(363, 21);
            this.atbLocName.TabIndex = 8;
            // 
            // atbParName
            // 
            this.atbParName.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tlpLinkDetail.SetColumnSpan(this.atbParName, 2);
            this.atbParName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbParName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.atbParName.Location = new System.Drawing.Point(119, 104);
            this.atbParName.Name = "atbParName";
            this.atbParName.ReadOnly = true;
            this.atbParName.Size = new System.Drawing.Size(363, 21);
            this.atbParName.TabIndex = 9;
            // 
            // lblSaveDataType1
            // 
            this.lblSaveDataType1.AutoSize = true;
            this.lblSaveDataType1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSaveDataType1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSaveDataType1.Location = new System.Drawing.Point(3, 128);
            this.lblSaveDataType1.Name = "lblSaveDataType1";
            this.lblSaveDataType1.Size = new System.Drawing.Size(110, 27);
            this.lblSaveDataType1.TabIndex = 10;
            this.lblSaveDataType1.Text = "Save Data Type:";
            this.lblSaveDataType1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSaveDataType2
            // 
            this.lblSaveDataType2.AutoSize = true;
            this.lblSaveDataType2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSaveDataType2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSaveDataType2.Location = new System.Drawing.Point(3, 155);
            this.lblSaveDataType2.Name = "lblSaveDataType2";
            this.lblSaveDataType2.Size = new System.Drawing.Size(110, 27);
            this.lblSaveDataType2.TabIndex = 11;
            this.lblSaveDataType2.Text = "Frequency/Summary:";
            this.lblSaveDataType2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdoOPC
            // 
            this.rdoOPC.AutoCheck = false;
            this.rdoOPC.AutoSize = true;
            this.rdoOPC.Dock = System.Windows.Forms.DockStyle.Right;
            this.rdoOPC.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rdoOPC.Location = new System.Drawing.Point(119, 185);
            this.rdoOPC.Name = "rdoOPC";
            this.rdoOPC.Size = new System.Drawing.Size(46, 17);
            this.rdoOPC.TabIndex = 14;
            this.rdoOPC.TabStop = true;
            this.rdoOPC.Text = "OPC";
            this.rdoOPC.UseVisualStyleBackColor = true;
            // 
            // rdoDDE
            // 
            this.rdoDDE.AutoCheck = false;
            this.rdoDDE.AutoSize = true;
            this.rdoDDE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoDDE.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rdoDDE.Location = new System.Drawing.Point(171, 185);
            this.rdoDDE.Name = "rdoDDE";
            this.rdoDDE.Size = new System.Drawing.Size(311, 17);
            this.rdoDDE.TabIndex = 15;
            this.rdoDDE.TabStop = true;
            this.rdoDDE.Text = "DDE";
            this.rdoDDE.UseVisualStyleBackColor = true;
            // 
            // lblService
            // 
            this.lblService.AutoSize = true;
            this.lblService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblService.Location = new System.Drawing.Point(3, 205);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(110, 27);
            this.lblService.TabIndex = 16;
            this.lblService.Text = "Service:";
            this.lblService.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTopic
            // 
            this.lblTopic.AutoSize = true;
            this.lblTopic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTopic.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblTopic.Location = new System.Drawing.Point(3, 232);
            this.lblTopic.Name = "lblTopic";
            this.lblTopic.Size = new System.Drawing.Size(110, 27);
            this.lblTopic.TabIndex = 17;
            this.lblTopic.Text = "Topic:";
            this.lblTopic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblItem.Location = new System.Drawing.Point(3, 259);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(110, 27);
            this.lblItem.TabIndex = 18;
            this.lblItem.Text = "Item:";
            this.lblItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atbService
            // 
            this.atbService.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tlpLinkDetail.SetColumnSpan(this.atbService, 2);
            this.atbService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.atbService.Location = new System.Drawing.Point(119, 208);
            this.atbService.Name = "atbService";
            this.atbService.ReadOnly = true;
            this.atbService.Size = new System.Drawing.Size(363, 21);
            this.atbService.TabIndex = 19;
            // 
            // atbTopic
            // 
            this.atbTopic.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tlpLinkDetail.SetColumnSpan(this.atbTopic, 2);
            this.atbTopic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbTopic.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.atbTopic.Location = new System.Drawing.Point(119, 235);
            this.atbTopic.Name = "atbTopic";
            this.atbTopic.ReadOnly = true;
            this.atbTopic.Size = new System.Drawing.Size(363, 21);
            this.atbTopic.TabIndex = 20;
            // 
            // atbItem
            // 
            this.atbItem.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tlpLinkDetail.SetColumnSpan(this.atbItem, 2);
            this.atbItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.atbItem.Location = new System.Drawing.Point(119, 262);
            this.atbItem.Name = "atbItem";
            this.atbItem.ReadOnly = true;
            this.atbItem.Size = new System.Drawing.Size(363, 21);
            this.atbItem.TabIndex = 21;
            // 
            // lblLinkType
            // 
            this.lblLinkType.AutoSize = true;
            this.lblLinkType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLinkType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLinkType.Location = new System.Drawing.Point(3, 182);
            this.lblLinkType.Name = "lblLinkType";
            this.lblLinkType.Size = new System.Drawing.Size(110, 23);
            this.lblLinkType.TabIndex = 22;
            this.lblLinkType.Text = "Link Type:";
            this.lblLinkType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atbSaveDataType1
            // 
            this.atbSaveDataType1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tlpLinkDetail.SetColumnSpan(this.atbSaveDataType1, 2);
            this.atbSaveDataType1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbSaveDataType1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.atbSaveDataType1.Location = new System.Drawing.Point(119, 131);
            this.atbSaveDataType1.Name = "atbSaveDataType1";
            this.atbSaveDataType1.ReadOnly = true;
            this.atbSaveDataType1.Size = new System.Drawing.Size(363, 21);
            this.atbSaveDataType1.TabIndex = 23;
            // 
            // atbSaveDataType2
            // 
            this.atbSaveDataType2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tlpLinkDetail.SetColumnSpan(this.atbSaveDataType2, 2);
            this.atbSaveDataType2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbSaveDataType2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.atbSaveDataType2.Location = new System.Drawing.Point(119, 158);
            this.atbSaveDataType2.Name = "atbSaveDataType2";
            this.atbSaveDataType2.ReadOnly = true;
            this.atbSaveDataType2.Size = new System.Drawing.Size(363, 21);
            this.atbSaveDataType2.TabIndex = 24;
            // 
            // notifyIcon
            // 
            this.notifyIcon.Text = "OPC/DDE Interface";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // frmOpcDdeInterface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 659);
            this.Controls.Add(this.backstageViewControl1);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Name = "frmOpcDdeInterface";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "frmOpcDdeInterface";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOpcDdeInterface_FormClosing);
            this.Load += new System.EventHandler(this.frmOpcDdeInterface_Load);
            this.Shown += new System.EventHandler(this.frmOpcDdeInterface_Shown);
            this.Resize += new System.EventHandler(this.frmOpcDdeInterface_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageViewControl1)).EndInit();
            this.backstageViewControl1.ResumeLayout(false);
            this.backstageViewClientControl1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smallImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLinks)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grpLinkStatus.ResumeLayout(false);
            this.tlpLinkStatus.ResumeLayout(false);
            this.tlpLinkStatus.PerformLayout();
            this.grpLinkDetail.ResumeLayout(false);
            this.tlpLinkDetail.ResumeLayout(false);
            this.tlpLinkDetail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.BackstageViewControl backstageViewControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl2;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl3;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl4;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl5;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl6;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl7;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bsviewAppInfo;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bsviewDatabase;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bsviewOptions;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bsviewLogFile;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bsviewManual;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bsviewClose;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bsviewAbout;
        private DevExpress.Utils.ImageCollection smallImages;
        private DevExpress.Utils.ImageCollection largeImages;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpageInterface;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupLinkSetup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupDisplay;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.SplitContainerControl splitContainer;
        private ZendeLiaGrid gridLinks;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupPrinting;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraBars.BarButtonItem rbtnAddLink;
        private DevExpress.XtraBars.BarButtonItem rbtnEditLink;
        private DevExpress.XtraBars.BarButtonItem rbtnDeleteLink;
        private DevExpress.XtraBars.BarButtonItem rbtnAutoSizeColumns;
        private DevExpress.XtraBars.BarButtonItem rbtnRefreshGrid;
        private DevExpress.XtraBars.BarButtonItem rbtnGo2Tech;
        private DevExpress.XtraBars.BarButtonItem rbtnSendEmail;
        private DevExpress.XtraBars.BarButtonItem rbtnVisitWebsite;
        private DevExpress.XtraBars.BarStaticItem rlblImage;
        private DevExpress.XtraBars.BarStaticItem rlblStatus;
        private DevExpress.XtraBars.BarButtonItem rbtnPrint;
        private System.Windows.Forms.GroupBox grpLinkStatus;
        private System.Windows.Forms.TableLayoutPanel tlpLinkStatus;
        private System.Windows.Forms.Label lblSchedule;
        private System.Windows.Forms.Label lblLastResult;
        private System.Windows.Forms.Label lblLastRun;
        private System.Windows.Forms.Label lblLastResultData;
        private System.Windows.Forms.Label lblNextRun;
        private System.Windows.Forms.Label lblLastRunData;
        private System.Windows.Forms.Label lblNextRunData;
        private System.Windows.Forms.Label lblScheduleData;
        private System.Windows.Forms.GroupBox grpLinkDetail;
        private System.Windows.Forms.TableLayoutPanel tlpLinkDetail;
        private System.Windows.Forms.Label lblLinkName;
        private System.Windows.Forms.TextBox txtLinkName;
        private System.Windows.Forms.Label lblEnabled;
        private System.Windows.Forms.CheckBox chkEnabled;
        private System.Windows.Forms.Label lblFacName;
        private System.Windows.Forms.Label lblLocName;
        private System.Windows.Forms.Label lblParName;
        private ZendeLiaTextBox atbFacName;
        private ZendeLiaTextBox atbLocName;
        private ZendeLiaTextBox atbParName;
        private System.Windows.Forms.Label lblSaveDataType1;
        private System.Windows.Forms.Label lblSaveDataType2;
        private System.Windows.Forms.RadioButton rdoOPC;
        private System.Windows.Forms.RadioButton rdoDDE;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.Label lblTopic;
        private System.Windows.Forms.Label lblItem;
        private ZendeLiaTextBox atbService;
        private ZendeLiaTextBox atbTopic;
        private ZendeLiaTextBox atbItem;
        private System.Windows.Forms.Label lblLinkType;
        private ZendeLiaTextBox atbSaveDataType1;
        private ZendeLiaTextBox atbSaveDataType2;
        private DevExpress.XtraBars.BarStaticItem rlblGroupID;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpageSupport;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupContactZendeLia;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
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
        private System.Windows.Forms.NotifyIcon notifyIcon;
    }
}
