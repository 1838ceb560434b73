namespace ZendeLia
{
    #region Using Directives

    using DevExpress.XtraBars.Ribbon;
    using System;
    using DevExpress.XtraBars;

    #endregion

    public partial class frmDatabase : RibbonForm
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDatabase));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.rbtnOpenDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.rmenuAddDatabase = new DevExpress.XtraBars.BarSubItem();
            this.rbtnNewDB = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnNewDBFromBackup = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnNewSampleDB = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnDeleteDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnDatabaseProperties = new DevExpress.XtraBars.BarButtonItem();
            this.rmenuDatabaseTools = new DevExpress.XtraBars.BarSubItem();
            this.rbtnCreateBackup = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnAddCurrentUser = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnResetDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnResetLicense = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnCreateLicense = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnMigrate = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnChangeConnection = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnUpdateKeycode = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnAddFacility = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnDeleteFacility = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnFacilityProperties = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnFacilityImport = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnFacilityExport = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnRenameFacility = new DevExpress.XtraBars.BarButtonItem();
            this.rpageDatabase = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rgrpOpenDB = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgrpDatabase = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgrpFacility = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.tableLayoutPanel_FullForm = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl = new ZendeLiaTabControl();
            this.tabPageDatabase = new System.Windows.Forms.TabPage();
            this.tabPageFacility = new System.Windows.Forms.TabPage();
            this.zendeLiaServerTree = new ZendeLiaServerTree();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            this.tableLayoutPanel_FullForm.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            // 
            // 
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.rbtnOpenDatabase,
            this.rmenuAddDatabase,
            this.rbtnNewDB,
            this.rbtnNewDBFromBackup,
            this.rbtnNewSampleDB,
            this.rbtnDeleteDatabase,
            this.rbtnDatabaseProperties,
            this.rmenuDatabaseTools,
            this.rbtnCreateBackup,
            this.rbtnAddCurrentUser,
            this.rbtnResetDatabase,
            this.rbtnResetLicense,
            this.rbtnCreateLicense,
            this.rbtnMigrate,
            this.rbtnChangeConnection,
            this.rbtnUpdateKeycode,
            this.rbtnAddFacility,
            this.rbtnDeleteFacility,
            this.rbtnFacilityProperties,
            this.rbtnFacilityImport,
            this.rbtnFacilityExport,
            this.rbtnRenameFacility});
            this.ribbon.ItemsVertAlign = DevExpress.Utils.VertAlignment.Top;
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 25;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpageDatabase});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbon.Size = new System.Drawing.Size(790, 158);
            // 
            // rbtnOpenDatabase
            // 
            this.rbtnOpenDatabase.Caption = "Open Database";
            this.rbtnOpenDatabase.Id = 1;
            this.rbtnOpenDatabase.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnOpenDatabase.ImageOptions.Image")));
            this.rbtnOpenDatabase.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnOpenDatabase.ImageOptions.LargeImage")));
            this.rbtnOpenDatabase.Name = "rbtnOpenDatabase";
            this.rbtnOpenDatabase.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnOpenDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnOpenDatabase_ItemClick);
            // 
            // rmenuAddDatabase
            // 
            this.rmenuAddDatabase.Caption = "Add";
            this.rmenuAddDatabase.Id = 2;
            this.rmenuAddDatabase.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rmenuAddDatabase.ImageOptions.Image")));
            this.rmenuAddDatabase.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rmenuAddDatabase.ImageOptions.LargeImage")));
            this.rmenuAddDatabase.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnNewDB),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnNewDBFromBackup),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnNewSampleDB)});
            this.rmenuAddDatabase.Name = "rmenuAddDatabase";
            this.rmenuAddDatabase.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // rbtnNewDB
            // 
            this.rbtnNewDB.Caption = "Database";
            this.rbtnNewDB.Id = 3;
            this.rbtnNewDB.Name = "rbtnNewDB";
            this.rbtnNewDB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnNewDB_ItemClick);
            // 
            // rbtnNewDBFromBackup
            // 
            this.rbtnNewDBFromBackup.Caption = "Database from Backup";
            this.rbtnNewDBFromBackup.Id = 4;
            this.rbtnNewDBFromBackup.Name = "rbtnNewDBFromBackup";
            this.rbtnNewDBFromBackup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnNewDBFromBackup_ItemClick);
            // 
            // rbtnNewSampleDB
            // 
            this.rbtnNewSampleDB.Caption = "Sample Database";
            this.rbtnNewSampleDB.Id = 5;
            this.rbtnNewSampleDB.Name = "rbtnNewSampleDB";
            this.rbtnNewSampleDB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnNewSampleDB_ItemClick);
            // 
            // rbtnDeleteDatabase
            // 
            this.rbtnDeleteDatabase.Caption = "Delete";
            this.rbtnDeleteDatabase.Id = 6;
            this.rbtnDeleteDatabase.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnDeleteDatabase.ImageOptions.Image")));
            this.rbtnDeleteDatabase.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnDeleteDatabase.ImageOptions.LargeImage")));
            this.rbtnDeleteDatabase.Name = "rbtnDeleteDatabase";
            this.rbtnDeleteDatabase.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnDeleteDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnDeleteDatabase_ItemClick);
            // 
            // rbtnDatabaseProperties
            // 
            this.rbtnDatabaseProperties.Caption = "Properties";
            this.rbtnDatabaseProperties.Id = 7;
            this.rbtnDatabaseProperties.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnDatabaseProperties.ImageOptions.Image")));
            this.rbtnDatabaseProperties.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnDatabaseProperties.ImageOptions.LargeImage")));
            this.rbtnDatabaseProperties.Name = "rbtnDatabaseProperties";
            this.rbtnDatabaseProperties.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnDatabaseProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnDatabaseProperties_ItemClick);
            // 
            // rmenuDatabaseTools
            // 
            this.rmenuDatabaseTools.Caption = "Tools";
            this.rmenuDatabaseTools.Id = 8;
            this.rmenuDatabaseTools.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rmenuDatabaseTools.ImageOptions.Image")));
            this.rmenuDatabaseTools.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rmenuDatabaseTools.ImageOptions.LargeImage")));
            this.rmenuDatabaseTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnCreateBackup),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnAddCurrentUser),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnResetDatabase),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnResetLicense),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnCreateLicense),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnMigrate),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnChangeConnection)});
            this.rmenuDatabaseTools.Name = "rmenuDatabaseTools";
            this.rmenuDatabaseTools.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // rbtnCreateBackup
            // 
            this.rbtnCreateBackup.Caption = "Create database backup";
            this.rbtnCreateBackup.Id = 9;
            this.rbtnCreateBackup.Name = "rbtnCreateBackup";
            this.rbtnCreateBackup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnCreateBackup_ItemClick);
            // 
            // rbtnAddCurrentUser
            // 
            this.rbtnAddCurrentUser.Caption = "Add current user with full access";
            this.rbtnAddCurrentUser.Id = 11;
            this.rbtnAddCurrentUser.Name = "rbtnAddCurrentUser";
            this.rbtnAddCurrentUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnAddCurrentUser_ItemClick);
            // 
            // rbtnResetDatabase
            // 
            this.rbtnResetDatabase.Caption = "Reset database structure";
            this.rbtnResetDatabase.Id = 12;
            this.rbtnResetDatabase.Name = "rbtnResetDatabase";
            this.rbtnResetDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnResetDatabase_ItemClick);
            // 
            // rbtnResetLicense
            // 
            this.rbtnResetLicense.Caption = "Reset license database structure";
            this.rbtnResetLicense.Id = 13;
            this.rbtnResetLicense.Name = "rbtnResetLicense";
            this.rbtnResetLicense.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnResetLicense_ItemClick);
            // 
            // rbtnCreateLicense
            // 
            this.rbtnCreateLicense.Caption = "Create new license database";
            this.rbtnCreateLicense.Id = 14;
            this.rbtnCreateLicense.Name = "rbtnCreateLicense";
            this.rbtnCreateLicense.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnCreateLicense_ItemClick);
            // 
            // rbtnMigrate
            // 
            this.rbtnMigrate.Caption = "Migrate databases";
            this.rbtnMigrate.Id = 15;
            this.rbtnMigrate.Name = "rbtnMigrate";
            this.rbtnMigrate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnMigrate_ItemClick);
            // 
            // rbtnChangeConnection
            // 
            this.rbtnChangeConnection.Caption = "Change database connection";
            this.rbtnChangeConnection.Id = 16;
            this.rbtnChangeConnection.Name = "rbtnChangeConnection";
            this.rbtnChangeConnection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnChangeConnection_ItemClick);
            // 
            // rbtnUpdateKeycode
            // 
            this.rbtnUpdateKeycode.Caption = "Update Keycode";
            this.rbtnUpdateKeycode.Id = 18;
            this.rbtnUpdateKeycode.Name = "rbtnUpdateKeycode";
            this.rbtnUpdateKeycode.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnUpdateKeycode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnUpdateKeycode_ItemClick);
            // 
            // rbtnAddFacility
            // 
            this.rbtnAddFacility.Caption = "Add";
            this.rbtnAddFacility.Id = 19;
            this.rbtnAddFacility.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnAddFacility.ImageOptions.Image")));
            this.rbtnAddFacility.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnAddFacility.ImageOptions.LargeImage")));
            this.rbtnAddFacility.Name = "rbtnAddFacility";
            this.rbtnAddFacility.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnAddFacility.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnAddFacility_ItemClick);
            // 
            // rbtnDeleteFacility
            // 
            this.rbtnDeleteFacility.Caption = "Delete";
            this.rbtnDeleteFacility.Id = 20;
            this.rbtnDeleteFacility.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnDeleteFacility.ImageOptions.Image")));
            this.rbtnDeleteFacility.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnDeleteFacility.ImageOptions.LargeImage")));
            this.rbtnDeleteFacility.Name = "rbtnDeleteFacility";
            this.rbtnDeleteFacility.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnDeleteFacility.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnDeleteFacility_ItemClick);
            // 
            // rbtnFacilityProperties
            // 
            this.rbtnFacilityProperties.Caption = "Properties";
            this.rbtnFacilityProperties.Id = 21;
            this.rbtnFacilityProperties.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnFacilityProperties.ImageOptions.Image")));
            this.rbtnFacilityProperties.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnFacilityProperties.ImageOptions.LargeImage")));
            this.rbtnFacilityProperties.Name = "rbtnFacilityProperties";
            this.rbtnFacilityProperties.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnFacilityProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnFacilityProperties_ItemClick);
            // 
            // rbtnFacilityImport
            // 
            this.rbtnFacilityImport.Caption = "Import";
            this.rbtnFacilityImport.Id = 22;
            this.rbtnFacilityImport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnFacilityImport.ImageOptions.Image")));
            this.rbtnFacilityImport.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnFacilityImport.ImageOptions.LargeImage")));
            this.rbtnFacilityImport.Name = "rbtnFacilityImport";
            this.rbtnFacilityImport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnFacilityImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnFacilityImport_ItemClick);
            // 
            // rbtnFacilityExport
            // 
            this.rbtnFacilityExport.Caption = "Export";
            this.rbtnFacilityExport.Id = 23;
            this.rbtnFacilityExport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnFacilityExport.ImageOptions.Image")));
            this.rbtnFacilityExport.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnFacilityExport.ImageOptions.LargeImage")));
            this.rbtnFacilityExport.Name = "rbtnFacilityExport";
            this.rbtnFacilityExport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnFacilityExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnFacilityExport_ItemClick);
            // 
            // rbtnRenameFacility
            // 
            this.rbtnRenameFacility.Caption = "Rename";
            this.rbtnRenameFacility.Id = 24;
            this.rbtnRenameFacility.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnRenameFacility.ImageOptions.Image")));
            this.rbtnRenameFacility.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnRenameFacility.ImageOptions.LargeImage")));
            this.rbtnRenameFacility.Name = "rbtnRenameFacility";
            this.rbtnRenameFacility.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnRenameFacility.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnRenameFacility_ItemClick);
            // 
            // rpageDatabase
            // 
            this.rpageDatabase.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rgrpOpenDB,
            this.rgrpDatabase,
            this.rgrpFacility});
            this.rpageDatabase.Name = "rpageDatabase";
            this.rpageDatabase.Text = "Database";
            // 
            // rgrpOpenDB
            // 
            this.rgrpOpenDB.AllowTextClipping = false;
            this.rgrpOpenDB.ItemLinks.Add(this.rbtnOpenDatabase);
            this.rgrpOpenDB.Name = "rgrpOpenDB";
            this.rgrpOpenDB.ShowCaptionButton = false;
            // 
            // rgrpDatabase
            // 
            this.rgrpDatabase.AllowTextClipping = false;
            this.rgrpDatabase.ItemLinks.Add(this.rmenuAddDatabase);
            this.rgrpDatabase.ItemLinks.Add(this.rbtnDeleteDatabase);
            this.rgrpDatabase.ItemLinks.Add(this.rbtnDatabaseProperties);
            this.rgrpDatabase.ItemLinks.Add(this.rmenuDatabaseTools);
            this.rgrpDatabase.ItemLinks.Add(this.rbtnUpdateKeycode);
            this.rgrpDatabase.Name = "rgrpDatabase";
            this.rgrpDatabase.ShowCaptionButton = false;
            this.rgrpDatabase.Text = "Database";
            // 
            // rgrpFacility
            // 
            this.rgrpFacility.AllowTextClipping = false;
            this.rgrpFacility.ItemLinks.Add(this.rbtnAddFacility);
            this.rgrpFacility.ItemLinks.Add(this.rbtnDeleteFacility);
            this.rgrpFacility.ItemLinks.Add(this.rbtnFacilityProperties);
            this.rgrpFacility.ItemLinks.Add(this.rbtnFacilityImport);
            this.rgrpFacility.ItemLinks.Add(this.rbtnFacilityExport);
            this.rgrpFacility.ItemLinks.Add(this.rbtnRenameFacility);
            this.rgrpFacility.Name = "rgrpFacility";
            this.rgrpFacility.ShowCaptionButton = false;
            this.rgrpFacility.Text = "Facility";
            // 
            // tableLayoutPanel_FullForm
            // 
            this.tableLayoutPanel_FullForm.ColumnCount = 3;
            this.tableLayoutPanel_FullForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_FullForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_FullForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_FullForm.Controls.Add(this.tabControl, 2, 0);
            this.tableLayoutPanel_FullForm.Controls.Add(this.zendeLiaServerTree, 0, 0);
            this.tableLayoutPanel_FullForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_FullForm.Location = new System.Drawing.Point(0, 158);
            this.tableLayoutPanel_FullForm.Name = "tableLayoutPanel_FullForm";
            this.tableLayoutPanel_FullForm.RowCount = 1;
            this.tableLayoutPanel_FullForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_FullForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 434F));
            this.tableLayoutPanel_FullForm.Size = new System.Drawing.Size(790, 437);
            this.tableLayoutPanel_FullForm.TabIndex = 4;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageDatabase);
            this.tabControl.Controls.Add(this.tabPageFacility);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(270, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(520, 437);
            this.tabControl.TabIndex = 1;
            // 
            // tabPageDatabase
            // 
            this.tabPageDatabase.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageDatabase.Location = new System.Drawing.Point(4, 23);
            this.tabPageDatabase.Name = "tabPageDatabase";
            this.tabPageDatabase.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDatabase.Size = new System.Drawing.Size(512, 410);
            this.tabPageDatabase.TabIndex = 0;
            this.tabPageDatabase.Text = "Database";
            // 
            // tabPageFacility
            // 
            this.tabPageFacility.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageFacility.Location = new System.Drawing.Point(4, 23);
            this.tabPageFacility.Name = "tabPageFacility";
            this.tabPageFacility.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFacility.Size = new System.Drawing.Size(512, 446);
            this.tabPageFacility.TabIndex = 1;
            this.tabPageFacility.Text = "Facility";
            // 
            // zendeLiaServerTree
            // 
            this.zendeLiaServerTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zendeLiaServerTree.Location = new System.Drawing.Point(0, 0);
            this.zendeLiaServerTree.Margin = new System.Windows.Forms.Padding(0);
            this.zendeLiaServerTree.Name = "zendeLiaServerTree";
            this.zendeLiaServerTree.ShowAllDBTypes = false;
            this.zendeLiaServerTree.Size = new System.Drawing.Size(250, 437);
            this.zendeLiaServerTree.TabIndex = 3;
            this.zendeLiaServerTree.AfterSelect += new System.EventHandler<ZendeLiaServerTreeEventArgs>(this.zendeLiaServerTree_AfterSelect);
            this.zendeLiaServerTree.ServerChanged += new System.EventHandler(this.zendeLiaServerTree_ServerChanged);
            // 
            // frmDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 595);
            this.Controls.Add(this.tableLayoutPanel_FullForm);
            this.Controls.Add(this.ribbon);
            this.Name = "frmDatabase";
            this.Ribbon = this.ribbon;
            this.Text = "frmDB";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDatabase_FormClosing);
            this.Load += new System.EventHandler(this.frmDatabase_Load);
            this.Shown += new System.EventHandler(this.frmDatabase_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            this.tableLayoutPanel_FullForm.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
