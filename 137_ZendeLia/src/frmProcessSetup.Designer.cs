using System;
using System.Windows;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;
using C1.Win.C1Input;
using combit.ListLabel20.DataProviders;
using System.Xml.Serialization;
using C1.Win.C1TrueDBGrid;
using Microsoft.WindowsAPICodePack.Taskbar;

namespace ZendeLia
{
	/// <summary>
	/// Form to setup a process
	/// </summary>
	public partial class frmProcessSetup : ZendeLiaForm
	{
		/// <summary>
		/// Builds the layout. All eighteen source check boxes share one CheckedChanged handler.
		/// Layout stays suspended until every child is added, so each table arranges its cells only
		/// once.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.splitContainer_Main = new SplitContainer();
            this.movableTableLayout_ProcessTypeAndName = new ZendeLia.MovableTableLayout();
            this.lblProcessType = new System.Windows.Forms.Label();
            this.cmbProcessType = new System.Windows.Forms.ComboBox();
            this.lblProcessLocation = new System.Windows.Forms.Label();
            this.atbProcessLocation = new ZendeLia.ZendeLiaTextBox();
            this.lblFacility = new System.Windows.Forms.Label();
            this.atbFacility = new ZendeLia.ZendeLiaTextBox();
            this.splitContainer_SourceAndSections = new SplitContainer();
            this.movableTableLayout_Source = new ZendeLia.MovableTableLayout();
            this.grpbxSourceStatus = new System.Windows.Forms.GroupBox();
            this.c1SuperLabel = new C1.Win.C1SuperTooltip.C1SuperLabel();
            this.movableTableLayout_SourceSetup = new ZendeLia.MovableTableLayout();
            this.lblSource1 = new System.Windows.Forms.Label();
            this.lblSource2 = new System.Windows.Forms.Label();
            this.lblSource3 = new System.Windows.Forms.Label();
            this.lblSource4 = new System.Windows.Forms.Label();
            this.lblSource5 = new System.Windows.Forms.Label();
            this.lblSource6 = new System.Windows.Forms.Label();
            this.atbSource1 = new ZendeLia.ZendeLiaTextBox();
            this.atbSource2 = new ZendeLia.ZendeLiaTextBox();
            this.atbSource3 = new ZendeLia.ZendeLiaTextBox();
            this.atbSource4 = new ZendeLia.ZendeLiaTextBox();
            this.atbSource5 = new ZendeLia.ZendeLiaTextBox();
            this.atbSource6 = new ZendeLia.ZendeLiaTextBox();
            this.lblFlowPlus1 = new System.Windows.Forms.Label();
            this.lblFlowMinus1 = new System.Windows.Forms.Label();
            this.lblLabData1 = new System.Windows.Forms.Label();
            this.lblProcessEffluent = new System.Windows.Forms.Label();
            this.lblProcessSectionFlowBasedOn = new System.Windows.Forms.Label();
            this.atbProcessEffluent = new ZendeLia.ZendeLiaTextBox();
            this.rbPercentOfInfluentFlow = new System.Windows.Forms.RadioButton();
            this.rbSectionFlowMeters = new System.Windows.Forms.RadioButton();
            this.chkbxSource1FlowPlus = new System.Windows.Forms.CheckBox();
            this.chkbxSource2FlowPlus = new System.Windows.Forms.CheckBox();
            this.chkbxSource3FlowPlus = new System.Windows.Forms.CheckBox();
            this.chkbxSource4FlowPlus = new System.Windows.Forms.CheckBox();
            this.chkbxSource5FlowPlus = new System.Windows.Forms.CheckBox();
            this.chkbxSource6FlowPlus = new System.Windows.Forms.CheckBox();
            this.chkbxSource1FlowMinus = new System.Windows.Forms.CheckBox();
            this.chkbxSource2FlowMinus = new System.Windows.Forms.CheckBox();
            this.chkbxSource3FlowMinus = new System.Windows.Forms.CheckBox();
            this.chkbxSource4FlowMinus = new System.Windows.Forms.CheckBox();
            this.chkbxSource5FlowMinus = new System.Windows.Forms.CheckBox();
            this.chkbxSource6FlowMinus = new System.Windows.Forms.CheckBox();
            this.chkbxSource1LabData = new System.Windows.Forms.CheckBox();
            this.chkbxSource2LabData = new System.Windows.Forms.CheckBox();
            this.chkbxSource3LabData = new System.Windows.Forms.CheckBox();
            this.chkbxSource4LabData = new System.Windows.Forms.CheckBox();
            this.chkbxSource5LabData = new System.Windows.Forms.CheckBox();
            this.chkbxSource6LabData = new System.Windows.Forms.CheckBox();
            this.splitContainer_Sections = new SplitContainer();
            this.movableTableLayout_SectionList = new ZendeLia.MovableTableLayout();
            this.listBox_Sections = new System.Windows.Forms.ListBox();
            this.lblSections = new System.Windows.Forms.Label();
            this.btnAddSection = new System.Windows.Forms.Button();
            this.btnRemoveSection = new System.Windows.Forms.Button();
            this.movableTableLayout2 = new ZendeLia.MovableTableLayout();
            this.grpbxSectionInformation = new System.Windows.Forms.GroupBox();
            this.movableTableLayout_SectionInformation = new ZendeLia.MovableTableLayout();
            this.lblSectionType = new System.Windows.Forms.Label();
            this.chkbxSummaryOnly = new System.Windows.Forms.CheckBox();
            this.lblPercentFlow = new System.Windows.Forms.Label();
            this.cmbSectionType = new System.Windows.Forms.ComboBox();
            this.txtPercentFlow = new System.Windows.Forms.TextBox();
            this.chkbxInService = new System.Windows.Forms.CheckBox();
            this.btnInServiceHistory = new System.Windows.Forms.Button();
            this.grpbxSectionDetail = new System.Windows.Forms.GroupBox();
            this.movableTableLayout_SectionDetail = new ZendeLia.MovableTableLayout();
            this.lblLocName1 = new System.Windows.Forms.Label();
            this.lblLocName2 = new System.Windows.Forms.Label();
            this.lblLocName3 = new System.Windows.Forms.Label();
            this.lblLocName4 = new System.Windows.Forms.Label();
            this.lblLocName5 = new System.Windows.Forms.Label();
            this.lblSize1 = new System.Windows.Forms.Label();
            this.lblSize2 = new System.Windows.Forms.Label();
            this.lblSize3 = new System.Windows.Forms.Label();
            this.txtSize3 = new System.Windows.Forms.TextBox();
            this.cmbUnits3 = new System.Windows.Forms.ComboBox();
            this.txtSize2 = new System.Windows.Forms.TextBox();
            this.cmbUnits2 = new System.Windows.Forms.ComboBox();
            this.txtSize1 = new System.Windows.Forms.TextBox();
            this.cmbUnits1 = new System.Windows.Forms.ComboBox();
            this.atbLocName5 = new ZendeLia.ZendeLiaTextBox();
            this.atbLocName4 = new ZendeLia.ZendeLiaTextBox();
            this.atbLocName3 = new ZendeLia.ZendeLiaTextBox();
            this.atbLocName2 = new ZendeLia.ZendeLiaTextBox();
            this.atbLocName1 = new ZendeLia.ZendeLiaTextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.zendeLiaTextBox4 = new ZendeLia.ZendeLiaTextBox();
            this.zendeLiaTextBox3 = new ZendeLia.ZendeLiaTextBox();
            this.zendeLiaTextBox2 = new ZendeLia.ZendeLiaTextBox();
            this.zendeLiaTextBox1 = new ZendeLia.ZendeLiaTextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Main)).BeginInit();
            this.splitContainer_Main.Panel1.SuspendLayout();
            this.splitContainer_Main.Panel2.SuspendLayout();
            this.splitContainer_Main.SuspendLayout();
            this.movableTableLayout_ProcessTypeAndName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_SourceAndSections)).BeginInit();
            this.splitContainer_SourceAndSections.Panel1.SuspendLayout();
            this.splitContainer_SourceAndSections.Panel2.SuspendLayout();
            this.splitContainer_SourceAndSections.SuspendLayout();
            this.movableTableLayout_Source.SuspendLayout();
            this.grpbxSourceStatus.SuspendLayout();
            this.movableTableLayout_SourceSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Sections)).BeginInit();
            this.splitContainer_Sections.Panel1.SuspendLayout();
            this.splitContainer_Sections.Panel2.SuspendLayout();
            this.splitContainer_Sections.SuspendLayout();
            this.movableTableLayout_SectionList.SuspendLayout();
            this.movableTableLayout2.SuspendLayout();
            this.grpbxSectionInformation.SuspendLayout();
            this.movableTableLayout_SectionInformation.SuspendLayout();
            this.grpbxSectionDetail.SuspendLayout();
            this.movableTableLayout_SectionDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Process Setup";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(774, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // splitContainer_Main
            // 
            this.splitContainer_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Main.IsSplitterFixed = true;
            this.splitContainer_Main.Location = new System.Drawing.Point(0, 30);
            this.splitContainer_Main.Name = "splitContainer_Main";
            this.splitContainer_Main.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_Main.Panel1
            // 
            this.splitContainer_Main.Panel1.Controls.Add(this.movableTableLayout_ProcessTypeAndName);
            // 
            // splitContainer_Main.Panel2
            // 
            this.splitContainer_Main.Panel2.Controls.Add(this.splitContainer_SourceAndSections);
            this.splitContainer_Main.ShowSplitterGrips = false;
            this.splitContainer_Main.Size = new System.Drawing.Size(774, 520);
            this.splitContainer_Main.SplitterDistance = 25;
            this.splitContainer_Main.TabIndex = 1;
            // 
            // movableTableLayout_ProcessTypeAndName
            // 
            this.movableTableLayout_ProcessTypeAndName.ColumnCount = 9;
            this.movableTableLayout_ProcessTypeAndName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_ProcessTypeAndName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_ProcessTypeAndName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout_ProcessTypeAndName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_ProcessTypeAndName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_ProcessTypeAndName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout_ProcessTypeAndName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_ProcessTypeAndName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_ProcessTypeAndName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout_ProcessTypeAndName.Controls.Add(this.lblProcessType, 3, 0);
            this.movableTableLayout_ProcessTypeAndName.Controls.Add(this.cmbProcessType, 4, 0);
            this.movableTableLayout_ProcessTypeAndName.Controls.Add(this.lblProcessLocation, 6, 0);
            this.movableTableLayout_ProcessTypeAndName.Controls.Add(this.atbProcessLocation, 7, 0);
            this.movableTableLayout_ProcessTypeAndName.Controls.Add(this.lblFacility, 0, 0);
            this.movableTableLayout_ProcessTypeAndName.Controls.Add(this.atbFacility, 1, 0);
            this.movableTableLayout_ProcessTypeAndName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout_ProcessTypeAndName.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout_ProcessTypeAndName.Name = "movableTableLayout_ProcessTypeAndName";
            this.movableTableLayout_ProcessTypeAndName.RowCount = 1;
            this.movableTableLayout_ProcessTypeAndName.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_ProcessTypeAndName.Size = new System.Drawing.Size(774, 25);
            this.movableTableLayout_ProcessTypeAndName.TabIndex = 0;
            // 
            // lblProcessType
            // 
            this.lblProcessType.AutoSize = true;
            this.lblProcessType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProcessType.Location = new System.Drawing.Point(237, 0);
            this.lblProcessType.Name = "lblProcessType";
            this.lblProcessType.Size = new System.Drawing.Size(75, 27);
            this.lblProcessType.TabIndex = 0;
            this.lblProcessType.Text = "Process Type:";
            this.lblProcessType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbProcessType
            // 
            this.cmbProcessType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbProcessType.FormattingEnabled = true;
            this.cmbProcessType.Location = new System.Drawing.Point(318, 3);
            this.cmbProcessType.Name = "cmbProcessType";
            this.cmbProcessType.Size = new System.Drawing.Size(160, 21);
            this.cmbProcessType.TabIndex = 1;
            this.cmbProcessType.SelectionChangeCommitted += new System.EventHandler(this.cmbProcessType_SelectionChangeCommitted);
            this.cmbProcessType.DropDownClosed += new System.EventHandler(this.cmbProcessType_DropDownClosed);
            this.cmbProcessType.Click += new System.EventHandler(this.cmbProcessType_Click);
            // 
            // lblProcessLocation
            // 
            this.lblProcessLocation.AutoSize = true;
            this.lblProcessLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProcessLocation.Location = new System.Drawing.Point(504, 0);
            this.lblProcessLocation.Name = "lblProcessLocation";
            this.lblProcessLocation.Size = new System.Drawing.Size(92, 27);
            this.lblProcessLocation.TabIndex = 2;
            this.lblProcessLocation.Text = "Process Location:";
            this.lblProcessLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atbProcessLocation
            // 
            this.atbProcessLocation.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbProcessLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbProcessLocation.Location = new System.Drawing.Point(602, 3);
            this.atbProcessLocation.Name = "atbProcessLocation";
            this.atbProcessLocation.Size = new System.Drawing.Size(160, 20);
            this.atbProcessLocation.TabIndex = 3;
            this.atbProcessLocation.OnButtonClick += new System.EventHandler(this.atbProcessLocation_OnButtonClick);
            this.atbProcessLocation.Validated += new System.EventHandler(this.atbProcessLocation_Validated);
            // 
            // lblFacility
            // 
            this.lblFacility.AutoSize = true;
            this.lblFacility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFacility.Location = new System.Drawing.Point(3, 0);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Size = new System.Drawing.Size(42, 27);
            this.lblFacility.TabIndex = 4;
            this.lblFacility.Text = "Facility:";
            this.lblFacility.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atbFacility
            // 
            this.atbFacility.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbFacility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbFacility.Location = new System.Drawing.Point(51, 3);
            this.atbFacility.Name = "atbFacility";
            this.atbFacility.Size = new System.Drawing.Size(160, 20);
            this.atbFacility.TabIndex = 5;
            this.atbFacility.OnButtonClick += new System.EventHandler(this.atbFacility_OnButtonClick);
            this.atbFacility.Validated += new System.EventHandler(this.atbFacility_Validated);
            // 
            // splitContainer_SourceAndSections
            // 
            this.splitContainer_SourceAndSections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_SourceAndSections.IsSplitterFixed = true;
            this.splitContainer_SourceAndSections.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_SourceAndSections.Name = "splitContainer_SourceAndSections";
            this.splitContainer_SourceAndSections.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_SourceAndSections.Panel1
            // 
            this.splitContainer_SourceAndSections.Panel1.Controls.Add(this.movableTableLayout_Source);
            // 
            // splitContainer_SourceAndSections.Panel2
            // 
            this.splitContainer_SourceAndSections.Panel2.Controls.Add(this.splitContainer_Sections);
            this.splitContainer_SourceAndSections.ShowSplitterGrips = false;
            this.splitContainer_SourceAndSections.Size = new System.Drawing.Size(774, 491);
            this.splitContainer_SourceAndSections.SplitterDistance = 251;
            this.splitContainer_SourceAndSections.TabIndex = 0;
            // 
            // movableTableLayout_Source
            // 
            this.movableTableLayout_Source.AutoScroll = true;
            this.movableTableLayout_Source.ColumnCount = 1;
            this.movableTableLayout_Source.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout_Source.Controls.Add(this.grpbxSourceStatus, 0, 0);
            this.movableTableLayout_Source.Controls.Add(this.movableTableLayout_SourceSetup, 0, 1);
            this.movableTableLayout_Source.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout_Source.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout_Source.Name = "movableTableLayout_Source";
            this.movableTableLayout_Source.RowCount = 2;
            this.movableTableLayout_Source.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_Source.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout_Source.Size = new System.Drawing.Size(774, 251);
            this.movableTableLayout_Source.TabIndex = 0;
            // 
            // grpbxSourceStatus
            // 
            this.grpbxSourceStatus.AutoSize = true;
            this.grpbxSourceStatus.Controls.Add(this.c1SuperLabel);
            this.grpbxSourceStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpbxSourceStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpbxSourceStatus.Location = new System.Drawing.Point(3, 3);
            this.grpbxSourceStatus.Name = "grpbxSourceStatus";
            this.grpbxSourceStatus.Size = new System.Drawing.Size(768, 60);
            this.grpbxSourceStatus.TabIndex = 0;
            this.grpbxSourceStatus.TabStop = false;
            this.grpbxSourceStatus.Text = "Source Status";
            // 
            // c1SuperLabel
            // 
            this.c1SuperLabel.AutoSize = true;
            this.c1SuperLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1SuperLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c1SuperLabel.Location = new System.Drawing.Point(3, 16);
            this.c1SuperLabel.Name = "c1SuperLabel";
            this.c1SuperLabel.Size = new System.Drawing.Size(762, 41);
            this.c1SuperLabel.TabIndex = 0;
            this.c1SuperLabel.UseMnemonic = true;
            // 
            // movableTableLayout_SourceSetup
            // 
            this.movableTableLayout_SourceSetup.ColumnCount = 12;
            this.movableTableLayout_SourceSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_SourceSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_SourceSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout_SourceSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_SourceSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_SourceSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_SourceSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout_SourceSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout_SourceSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.movableTableLayout_SourceSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.movableTableLayout_SourceSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_SourceSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout_SourceSetup.Controls.Add(this.lblSource1, 0, 1);
            this.movableTableLayout_SourceSetup.Controls.Add(this.lblSource2, 0, 2);
            this.movableTableLayout_SourceSetup.Controls.Add(this.lblSource3, 0, 3);
            this.movableTableLayout_SourceSetup.Controls.Add(this.lblSource4, 0, 4);
            this.movableTableLayout_SourceSetup.Controls.Add(this.lblSource5, 0, 5);
            this.movableTableLayout_SourceSetup.Controls.Add(this.lblSource6, 0, 6);
            this.movableTableLayout_SourceSetup.Controls.Add(this.atbSource1, 1, 1);
            this.movableTableLayout_SourceSetup.Controls.Add(this.atbSource2, 1, 2);
            this.movableTableLayout_SourceSetup.Controls.Add(this.atbSource3, 1, 3);
            this.movableTableLayout_SourceSetup.Controls.Add(this.atbSource4, 1, 4);
            this.movableTableLayout_SourceSetup.Controls.Add(this.atbSource5, 1, 5);
            this.movableTableLayout_SourceSetup.Controls.Add(this.atbSource6, 1, 6);
            this.movableTableLayout_SourceSetup.Controls.Add(this.lblFlowPlus1, 3, 0);
            this.movableTableLayout_SourceSetup.Controls.Add(this.lblFlowMinus1, 4, 0);
            this.movableTableLayout_SourceSetup.Controls.Add(this.lblLabData1, 5, 0);
            this.movableTableLayout_SourceSetup.Controls.Add(this.lblProcessEffluent, 7, 1);
            this.movableTableLayout_SourceSetup.Controls.Add(this.lblProcessSectionFlowBasedOn, 7, 2);
            this.movableTableLayout_SourceSetup.Controls.Add(this.atbProcessEffluent, 10, 1);
            this.movableTableLayout_SourceSetup.Controls.Add(this.rbPercentOfInfluentFlow, 8, 3);
            this.movableTableLayout_SourceSetup.Controls.Add(this.rbSectionFlowMeters, 8, 4);
            this.movableTableLayout_SourceSetup.Controls.Add(this.chkbxSource1FlowPlus, 3, 1);
            this.movableTableLayout_SourceSetup.Controls.Add(this.chkbxSource2FlowPlus, 3, 2);
            this.movableTableLayout_SourceSetup.Controls.Add(this.chkbxSource3FlowPlus, 3, 3);
            this.movableTableLayout_SourceSetup.Controls.Add(this.chkbxSource4FlowPlus, 3, 4);
            this.movableTableLayout_SourceSetup.Controls.Add(this.chkbxSource5FlowPlus, 3, 5);
            this.movableTableLayout_SourceSetup.Controls.Add(this.chkbxSource6FlowPlus, 3, 6);
            this.movableTableLayout_SourceSetup.Controls.Add(this.chkbxSource1FlowMinus, 4, 1);
            this.movableTableLayout_SourceSetup.Controls.Add(this.chkbxSource2FlowMinus, 4, 2);
            this.movableTableLayout_SourceSetup.Controls.Add(this.chkbxSource3FlowMinus, 4, 3);
            this.movableTableLayout_SourceSetup.Controls.Add(this.chkbxSource4FlowMinus, 4, 4);
            this.movableTableLayout_SourceSetup.Controls.Add(this.chkbxSource5FlowMinus, 4, 5);
            this.movableTableLayout_SourceSetup.Controls.Add(this.chkbxSource6FlowMinus, 4, 6);
            this.movableTableLayout_SourceSetup.Controls.Add(this.chkbxSource1LabData, 5, 1);
            this.movableTableLayout_SourceSetup.Controls.Add(this.chkbxSource2LabData, 5, 2);
            this.movableTableLayout_SourceSetup.Controls.Add(this.chkbxSource3LabData, 5, 3);
            this.movableTableLayout_SourceSetup.Controls.Add(this.chkbxSource4LabData, 5, 4);
            this.movableTableLayout_SourceSetup.Controls.Add(this.chkbxSource5LabData, 5, 5);
            this.movableTableLayout_SourceSetup.Controls.Add(this.chkbxSource6LabData, 5, 6);
            this.movableTableLayout_SourceSetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout_SourceSetup.Location = new System.Drawing.Point(3, 69);
            this.movableTableLayout_SourceSetup.Name = "movableTableLayout_SourceSetup";
            this.movableTableLayout_SourceSetup.RowCount = 8;
            this.movableTableLayout_SourceSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SourceSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SourceSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SourceSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SourceSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SourceSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SourceSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SourceSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout_SourceSetup.Size = new System.Drawing.Size(768, 179);
            this.movableTableLayout_SourceSetup.TabIndex = 1;
            // 
            // lblSource1
            // 
            this.lblSource1.AutoSize = true;
            this.lblSource1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSource1.Location = new System.Drawing.Point(3, 13);
            this.lblSource1.Name = "lblSource1";
            this.lblSource1.Size = new System.Drawing.Size(13, 26);
            this.lblSource1.TabIndex = 0;
            this.lblSource1.Text = "1";
            this.lblSource1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSource2
            // 
            this.lblSource2.AutoSize = true;
            this.lblSource2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSource2.Location = new System.Drawing.Point(3, 39);
            this.lblSource2.Name = "lblSource2";
            this.lblSource2.Size = new System.Drawing.Size(13, 26);
            this.lblSource2.TabIndex = 5;
            this.lblSource2.Text = "2";
            this.lblSource2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSource3
            // 
            this.lblSource3.AutoSize = true;
            this.lblSource3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSource3.Location = new System.Drawing.Point(3, 65);
            this.lblSource3.Name = "lblSource3";
            this.lblSource3.Size = new System.Drawing.Size(13, 26);
            this.lblSource3.TabIndex = 10;
            this.lblSource3.Text = "3";
            this.lblSource3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSource4
            // 
            this.lblSource4.AutoSize = true;
            this.lblSource4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSource4.Location = new System.Drawing.Point(3, 91);
            this.lblSource4.Name = "lblSource4";
            this.lblSource4.Size = new System.Drawing.Size(13, 26);
            this.lblSource4.TabIndex = 15;
            this.lblSource4.Text = "4";
            this.lblSource4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSource5
            // 
            this.lblSource5.AutoSize = true;
            this.lblSource5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSource5.Location = new System.Drawing.Point(3, 117);
            this.lblSource5.Name = "lblSource5";
            this.lblSource5.Size = new System.Drawing.Size(13, 26);
            this.lblSource5.TabIndex = 20;
            this.lblSource5.Text = "5";
            this.lblSource5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSource6
            // 
            this.lblSource6.AutoSize = true;
            this.lblSource6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSource6.Location = new System.Drawing.Point(3, 143);
            this.lblSource6.Name = "lblSource6";
            this.lblSource6.Size = new System.Drawing.Size(13, 26);
            this.lblSource6.TabIndex = 25;
            this.lblSource6.Text = "6";
            this.lblSource6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // atbSource1
            // 
            this.atbSource1.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbSource1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbSource1.Location = new System.Drawing.Point(22, 16);
            this.atbSource1.Name = "atbSource1";
            this.atbSource1.Size = new System.Drawing.Size(200, 20);
            this.atbSource1.TabIndex = 1;
            this.atbSource1.OnButtonClick += new System.EventHandler(this.atbSource1_OnButtonClick);
            this.atbSource1.Validated += new System.EventHandler(this.atbSource1_Validated);
            // 
            // atbSource2
            // 
            this.atbSource2.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbSource2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbSource2.Location = new System.Drawing.Point(22, 42);
            this.atbSource2.Name = "atbSource2";
            this.atbSource2.Size = new System.Drawing.Size(200, 20);
            this.atbSource2.TabIndex = 6;
            this.atbSource2.OnButtonClick += new System.EventHandler(this.atbSource2_OnButtonClick);
            this.atbSource2.Validated += new System.EventHandler(this.atbSource2_Validated);
            // 
            // atbSource3
            // 
            this.atbSource3.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbSource3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbSource3.Location = new System.Drawing.Point(22, 68);
            this.atbSource3.Name = "atbSource3";
            this.atbSource3.Size = new System.Drawing.Size(200, 20);
            this.atbSource3.TabIndex = 11;
            this.atbSource3.OnButtonClick += new System.EventHandler(this.atbSource3_OnButtonClick);
            this.atbSource3.Validated += new System.EventHandler(this.atbSource3_Validated);
            // 
            // atbSource4
            // 
            this.atbSource4.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbSource4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbSource4.Location = new System.Drawing.Point(22, 94);
            this.atbSource4.Name = "atbSource4";
            this.atbSource4.Size = new System.Drawing.Size(200, 20);
            this.atbSource4.TabIndex = 16;
            this.atbSource4.OnButtonClick += new System.EventHandler(this.atbSource4_OnButtonClick);
            this.atbSource4.Validated += new System.EventHandler(this.atbSource4_Validated);
            // 
            // atbSource5
            // 
            this.atbSource5.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbSource5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbSource5.Location = new System.Drawing.Point(22, 120);
            this.atbSource5.Name = "atbSource5";
            this.atbSource5.Size = new System.Drawing.Size(200, 20);
            this.atbSource5.TabIndex = 21;
            this.atbSource5.OnButtonClick += new System.EventHandler(this.atbSource5_OnButtonClick);
            this.atbSource5.Validated += new System.EventHandler(this.atbSource5_Validated);
            // 
            // atbSource6
            // 
            this.atbSource6.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbSource6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbSource6.Location = new System.Drawing.Point(22, 146);
            this.atbSource6.Name = "atbSource6";
            this.atbSource6.Size = new System.Drawing.Size(200, 20);
            this.atbSource6.TabIndex = 26;
            this.atbSource6.OnButtonClick += new System.EventHandler(this.atbSource6_OnButtonClick);
            this.atbSource6.Validated += new System.EventHandler(this.atbSource6_Validated);
            // 
            // lblFlowPlus1
            // 
            this.lblFlowPlus1.AutoSize = true;
            this.lblFlowPlus1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFlowPlus1.Location = new System.Drawing.Point(238, 0);
            this.lblFlowPlus1.Name = "lblFlowPlus1";
            this.lblFlowPlus1.Size = new System.Drawing.Size(44, 13);
            this.lblFlowPlus1.TabIndex = 12;
            this.lblFlowPlus1.Text = "Flow (+)";
            this.lblFlowPlus1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFlowMinus1
            // 
            this.lblFlowMinus1.AutoSize = true;
            this.lblFlowMinus1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFlowMinus1.Location = new System.Drawing.Point(288, 0);
            this.lblFlowMinus1.Name = "lblFlowMinus1";
            this.lblFlowMinus1.Size = new System.Drawing.Size(41, 13);
            this.lblFlowMinus1.TabIndex = 13;
            this.lblFlowMinus1.Text = "Flow (-)";
            this.lblFlowMinus1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLabData1
            // 
            this.lblLabData1.AutoSize = true;
            this.lblLabData1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLabData1.Location = new System.Drawing.Point(335, 0);
            this.lblLabData1.Name = "lblLabData1";
            this.lblLabData1.Size = new System.Drawing.Size(51, 13);
            this.lblLabData1.TabIndex = 14;
            this.lblLabData1.Text = "Lab Data";
            this.lblLabData1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblProcessEffluent
            // 
            this.lblProcessEffluent.AutoSize = true;
            this.movableTableLayout_SourceSetup.SetColumnSpan(this.lblProcessEffluent, 3);
            this.lblProcessEffluent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProcessEffluent.Location = new System.Drawing.Point(412, 13);
            this.lblProcessEffluent.Name = "lblProcessEffluent";
            this.lblProcessEffluent.Size = new System.Drawing.Size(114, 26);
            this.lblProcessEffluent.TabIndex = 30;
            this.lblProcessEffluent.Text = "Process Effluent:";
            this.lblProcessEffluent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProcessSectionFlowBasedOn
            // 
            this.lblProcessSectionFlowBasedOn.AutoSize = true;
            this.movableTableLayout_SourceSetup.SetColumnSpan(this.lblProcessSectionFlowBasedOn, 4);
            this.lblProcessSectionFlowBasedOn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProcessSectionFlowBasedOn.Location = new System.Drawing.Point(412, 39);
            this.lblProcessSectionFlowBasedOn.Name = "lblProcessSectionFlowBasedOn";
            this.lblProcessSectionFlowBasedOn.Size = new System.Drawing.Size(320, 26);
            this.lblProcessSectionFlowBasedOn.TabIndex = 32;
            this.lblProcessSectionFlowBasedOn.Text = "Process Section Flow Based On:";
            this.lblProcessSectionFlowBasedOn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atbProcessEffluent
            // 
            this.atbProcessEffluent.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbProcessEffluent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbProcessEffluent.Location = new System.Drawing.Point(532, 16);
            this.atbProcessEffluent.Name = "atbProcessEffluent";
            this.atbProcessEffluent.Size = new System.Drawing.Size(200, 20);
            this.atbProcessEffluent.TabIndex = 31;
            this.atbProcessEffluent.OnButtonClick += new System.EventHandler(this.atbProcessEffluent_OnButtonClick);
            // 
            // rbPercentOfInfluentFlow
            // 
            this.rbPercentOfInfluentFlow.AutoSize = true;
            this.movableTableLayout_SourceSetup.SetColumnSpan(this.rbPercentOfInfluentFlow, 3);
            this.rbPercentOfInfluentFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbPercentOfInfluentFlow.Location = new System.Drawing.Point(432, 68);
            this.rbPercentOfInfluentFlow.Name = "rbPercentOfInfluentFlow";
            this.rbPercentOfInfluentFlow.Size = new System.Drawing.Size(300, 20);
            this.rbPercentOfInfluentFlow.TabIndex = 33;
            this.rbPercentOfInfluentFlow.TabStop = true;
            this.rbPercentOfInfluentFlow.Text = "% of Process Influent Flow";
            this.rbPercentOfInfluentFlow.UseVisualStyleBackColor = true;
            this.rbPercentOfInfluentFlow.CheckedChanged += new System.EventHandler(this.rbPercentOfInfluentFlow_CheckedChanged);
            // 
            // rbSectionFlowMeters
            // 
            this.rbSectionFlowMeters.AutoSize = true;
            this.movableTableLayout_SourceSetup.SetColumnSpan(this.rbSectionFlowMeters, 3);
            this.rbSectionFlowMeters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbSectionFlowMeters.Location = new System.Drawing.Point(432, 94);
            this.rbSectionFlowMeters.Name = "rbSectionFlowMeters";
            this.rbSectionFlowMeters.Size = new System.Drawing.Size(300, 20);
            this.rbSectionFlowMeters.TabIndex = 34;
            this.rbSectionFlowMeters.TabStop = true;
            this.rbSectionFlowMeters.Text = "Section Flow Meters";
            this.rbSectionFlowMeters.UseVisualStyleBackColor = true;
            this.rbSectionFlowMeters.CheckedChanged += new System.EventHandler(this.rbSectionFlowMeters_CheckedChanged);
            // 
            // chkbxSource1FlowPlus
            // 
            this.chkbxSource1FlowPlus.AutoSize = true;
            this.chkbxSource1FlowPlus.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkbxSource1FlowPlus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxSource1FlowPlus.Location = new System.Drawing.Point(238, 16);
            this.chkbxSource1FlowPlus.Name = "chkbxSource1FlowPlus";
            this.chkbxSource1FlowPlus.Size = new System.Drawing.Size(44, 20);
            this.chkbxSource1FlowPlus.TabIndex = 2;
            this.chkbxSource1FlowPlus.UseVisualStyleBackColor = true;
            this.chkbxSource1FlowPlus.CheckedChanged += new System.EventHandler(this.SourceCheckBoxes_CheckedChanged);
            // 
            // chkbxSource2FlowPlus
            // 
            this.chkbxSource2FlowPlus.AutoSize = true;
            this.chkbxSource2FlowPlus.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkbxSource2FlowPlus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxSource2FlowPlus.Location = new System.Drawing.Point(238, 42);
            this.chkbxSource2FlowPlus.Name = "chkbxSource2FlowPlus";
            this.chkbxSource2FlowPlus.Size = new System.Drawing.Size(44, 20);
            this.chkbxSource2FlowPlus.TabIndex = 7;
            this.chkbxSource2FlowPlus.UseVisualStyleBackColor = true;
            this.chkbxSource2FlowPlus.CheckedChanged += new System.EventHandler(this.SourceCheckBoxes_CheckedChanged);
            // 
            // chkbxSource3FlowPlus
            // 
            this.chkbxSource3FlowPlus.AutoSize = true;
            this.chkbxSource3FlowPlus.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkbxSource3FlowPlus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxSource3FlowPlus.Location = new System.Drawing.Point(238, 68);
            this.chkbxSource3FlowPlus.Name = "chkbxSource3FlowPlus";
            this.chkbxSource3FlowPlus.Size = new System.Drawing.Size(44, 20);
            this.chkbxSource3FlowPlus.TabIndex = 12;
            this.chkbxSource3FlowPlus.UseVisualStyleBackColor = true;
            this.chkbxSource3FlowPlus.CheckedChanged += new System.EventHandler(this.SourceCheckBoxes_CheckedChanged);
            // 
            // chkbxSource4FlowPlus
            // 
            this.chkbxSource4FlowPlus.AutoSize = true;
            this.chkbxSource4FlowPlus.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkbxSource4FlowPlus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxSource4FlowPlus.Location = new System.Drawing.Point(238, 94);
            this.chkbxSource4FlowPlus.Name = "chkbxSource4FlowPlus";
            this.chkbxSource4FlowPlus.Size = new System.Drawing.Size(44, 20);
            this.chkbxSource4FlowPlus.TabIndex = 17;
            this.chkbxSource4FlowPlus.UseVisualStyleBackColor = true;
            this.chkbxSource4FlowPlus.CheckedChanged += new System.EventHandler(this.SourceCheckBoxes_CheckedChanged);
            // 
            // chkbxSource5FlowPlus
            // 
            this.chkbxSource5FlowPlus.AutoSize = true;
            this.chkbxSource5FlowPlus.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkbxSource5FlowPlus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxSource5FlowPlus.Location = new System.Drawing.Point(238, 120);
            this.chkbxSource5FlowPlus.Name = "chkbxSource5FlowPlus";
            this.chkbxSource5FlowPlus.Size = new System.Drawing.Size(44, 20);
            this.chkbxSource5FlowPlus.TabIndex = 22;
            this.chkbxSource5FlowPlus.UseVisualStyleBackColor = true;
            this.chkbxSource5FlowPlus.CheckedChanged += new System.EventHandler(this.SourceCheckBoxes_CheckedChanged);
            // 
            // chkbxSource6FlowPlus
            // 
            this.chkbxSource6FlowPlus.AutoSize = true;
            this.chkbxSource6FlowPlus.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkbxSource6FlowPlus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxSource6FlowPlus.Location = new System.Drawing.Point(238, 146);
            this.chkbxSource6FlowPlus.Name = "chkbxSource6FlowPlus";
            this.chkbxSource6FlowPlus.Size = new System.Drawing.Size(44, 20);
            this.chkbxSource6FlowPlus.TabIndex = 27;
            this.chkbxSource6FlowPlus.UseVisualStyleBackColor = true;
            this.chkbxSource6FlowPlus.CheckedChanged += new System.EventHandler(this.SourceCheckBoxes_CheckedChanged);
            // 
            // chkbxSource1FlowMinus
            // 
            this.chkbxSource1FlowMinus.AutoSize = true;
            this.chkbxSource1FlowMinus.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkbxSource1FlowMinus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxSource1FlowMinus.Location = new System.Drawing.Point(288, 16);
            this.chkbxSource1FlowMinus.Name = "chkbxSource1FlowMinus";
            this.chkbxSource1FlowMinus.Size = new System.Drawing.Size(41, 20);
            this.chkbxSource1FlowMinus.TabIndex = 3;
            this.chkbxSource1FlowMinus.UseVisualStyleBackColor = true;
            this.chkbxSource1FlowMinus.CheckedChanged += new System.EventHandler(this.SourceCheckBoxes_CheckedChanged);
            // 
            // chkbxSource2FlowMinus
            // 
            this.chkbxSource2FlowMinus.AutoSize = true;
            this.chkbxSource2FlowMinus.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkbxSource2FlowMinus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxSource2FlowMinus.Location = new System.Drawing.Point(288, 42);
            this.chkbxSource2FlowMinus.Name = "chkbxSource2FlowMinus";
            this.chkbxSource2FlowMinus.Size = new System.Drawing.Size(41, 20);
            this.chkbxSource2FlowMinus.TabIndex = 8;
            this.chkbxSource2FlowMinus.UseVisualStyleBackColor = true;
            this.chkbxSource2FlowMinus.CheckedChanged += new System.EventHandler(this.SourceCheckBoxes_CheckedChanged);
            // 
            // chkbxSource3FlowMinus
            // 
            this.chkbxSource3FlowMinus.AutoSize = true;
            this.chkbxSource3FlowMinus.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkbxSource3FlowMinus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxSource3FlowMinus.Location = new System.Drawing.Point(288, 68);
            this.chkbxSource3FlowMinus.Name = "chkbxSource3FlowMinus";
            this.chkbxSource3FlowMinus.Size = new System.Drawing.Size(41, 20);
            this.chkbxSource3FlowMinus.TabIndex = 13;
            this.chkbxSource3FlowMinus.UseVisualStyleBackColor = true;
            this.chkbxSource3FlowMinus.CheckedChanged += new System.EventHandler(this.SourceCheckBoxes_CheckedChanged);
            // 
            // chkbxSource4FlowMinus
            // 
            this.chkbxSource4FlowMinus.AutoSize = true;
            this.chkbxSource4FlowMinus.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkbxSource4FlowMinus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxSource4FlowMinus.Location = new System.Drawing.Point(288, 94);
            this.chkbxSource4FlowMinus.Name = "chkbxSource4FlowMinus";
            this.chkbxSource4FlowMinus.Size = new System.Drawing.Size(41, 20);
            this.chkbxSource4FlowMinus.TabIndex = 18;
            this.chkbxSource4FlowMinus.UseVisualStyleBackColor = true;
            this.chkbxSource4FlowMinus.CheckedChanged += new System.EventHandler(this.SourceCheckBoxes_CheckedChanged);
            // 
            // chkbxSource5FlowMinus
            // 
            this.chkbxSource5FlowMinus.AutoSize = true;
            this.chkbxSource5FlowMinus.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkbxSource5FlowMinus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxSource5FlowMinus.Location = new System.Drawing.Point(288, 120);
            this.chkbxSource5FlowMinus.Name = "chkbxSource5FlowMinus";
            this.chkbxSource5FlowMinus.Size = new System.Drawing.Size(41, 20);
            this.chkbxSource5FlowMinus.TabIndex = 23;
            this.chkbxSource5FlowMinus.UseVisualStyleBackColor = true;
            this.chkbxSource5FlowMinus.CheckedChanged += new System.EventHandler(this.SourceCheckBoxes_CheckedChanged);
            // 
            // chkbxSource6FlowMinus
            // 
            this.chkbxSource6FlowMinus.AutoSize = true;
            this.chkbxSource6FlowMinus.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkbxSource6FlowMinus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxSource6FlowMinus.Location = new System.Drawing.Point(288, 146);
            this.chkbxSource6FlowMinus.Name = "chkbxSource6FlowMinus";
            this.chkbxSource6FlowMinus.Size = new System.Drawing.Size(41, 20);
            this.chkbxSource6FlowMinus.TabIndex = 28;
            this.chkbxSource6FlowMinus.UseVisualStyleBackColor = true;
            this.chkbxSource6FlowMinus.CheckedChanged += new System.EventHandler(this.SourceCheckBoxes_CheckedChanged);
            // 
            // chkbxSource1LabData
            // 
            this.chkbxSource1LabData.AutoSize = true;
            this.chkbxSource1LabData.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkbxSource1LabData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxSource1LabData.Location = new System.Drawing.Point(335, 16);
            this.chkbxSource1LabData.Name = "chkbxSource1LabData";
            this.chkbxSource1LabData.Size = new System.Drawing.Size(51, 20);
            this.chkbxSource1LabData.TabIndex = 4;
            this.chkbxSource1LabData.UseVisualStyleBackColor = true;
            this.chkbxSource1LabData.CheckedChanged += new System.EventHandler(this.SourceCheckBoxes_CheckedChanged);
            // 
            // chkbxSource2LabData
            // 
            this.chkbxSource2LabData.AutoSize = true;
            this.chkbxSource2LabData.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkbxSource2LabData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxSource2LabData.Location = new System.Drawing.Point(335, 42);
            this.chkbxSource2LabData.Name = "chkbxSource2LabData";
            this.chkbxSource2LabData.Size = new System.Drawing.Size(51, 20);
            this.chkbxSource2LabData.TabIndex = 9;
            this.chkbxSource2LabData.UseVisualStyleBackColor = true;
            this.chkbxSource2LabData.CheckedChanged += new System.EventHandler(this.SourceCheckBoxes_CheckedChanged);
            // 
            // chkbxSource3LabData
            // 
            this.chkbxSource3LabData.AutoSize = true;
            this.chkbxSource3LabData.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkbxSource3LabData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxSource3LabData.Location = new System.Drawing.Point(335, 68);
            this.chkbxSource3LabData.Name = "chkbxSource3LabData";
            this.chkbxSource3LabData.Size = new System.Drawing.Size(51, 20);
            this.chkbxSource3LabData.TabIndex = 14;
            this.chkbxSource3LabData.UseVisualStyleBackColor = true;
            this.chkbxSource3LabData.CheckedChanged += new System.EventHandler(this.SourceCheckBoxes_CheckedChanged);
            // 
            // chkbxSource4LabData
            // 
            this.chkbxSource4LabData.AutoSize = true;
            this.chkbxSource4LabData.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkbxSource4LabData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxSource4LabData.Location = new System.Drawing.Point(335, 94);
            this.chkbxSource4LabData.Name = "chkbxSource4LabData";
            this.chkbxSource4LabData.Size = new System.Drawing.Size(51, 20);
            this.chkbxSource4LabData.TabIndex = 19;
            this.chkbxSource4LabData.UseVisualStyleBackColor = true;
            this.chkbxSource4LabData.CheckedChanged += new System.EventHandler(this.SourceCheckBoxes_CheckedChanged);
            // 
            // chkbxSource5LabData
            // 
            this.chkbxSource5LabData.AutoSize = true;
            this.chkbxSource5LabData.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkbxSource5LabData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxSource5LabData.Location = new System.Drawing.Point(335, 120);
            this.chkbxSource5LabData.Name = "chkbxSource5LabData";
            this.chkbxSource5LabData.Size = new System.Drawing.Size(51, 20);
            this.chkbxSource5LabData.TabIndex = 24;
            this.chkbxSource5LabData.UseVisualStyleBackColor = true;
            this.chkbxSource5LabData.CheckedChanged += new System.EventHandler(this.SourceCheckBoxes_CheckedChanged);
            // 
            // chkbxSource6LabData
            // 
            this.chkbxSource6LabData.AutoSize = true;
            this.chkbxSource6LabData.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkbxSource6LabData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxSource6LabData.Location = new System.Drawing.Point(335, 146);
            this.chkbxSource6LabData.Name = "chkbxSource6LabData";
            this.chkbxSource6LabData.Size = new System.Drawing.Size(51, 20);
            this.chkbxSource6LabData.TabIndex = 29;
            this.chkbxSource6LabData.UseVisualStyleBackColor = true;
            this.chkbxSource6LabData.CheckedChanged += new System.EventHandler(this.SourceCheckBoxes_CheckedChanged);
            // 
            // splitContainer_Sections
            // 
            this.splitContainer_Sections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Sections.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Sections.Name = "splitContainer_Sections";
            // 
            // splitContainer_Sections.Panel1
            // 
            this.splitContainer_Sections.Panel1.Controls.Add(this.movableTableLayout_SectionList);
            // 
            // splitContainer_Sections.Panel2
            // 
            this.splitContainer_Sections.Panel2.Controls.Add(this.movableTableLayout2);
            this.splitContainer_Sections.ShowSplitterGrips = false;
            this.splitContainer_Sections.Size = new System.Drawing.Size(774, 236);
            this.splitContainer_Sections.SplitterDistance = 208;
            this.splitContainer_Sections.TabIndex = 1;
            // 
            // movableTableLayout_SectionList
            // 
            this.movableTableLayout_SectionList.ColumnCount = 3;
            this.movableTableLayout_SectionList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout_SectionList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_SectionList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_SectionList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout_SectionList.Controls.Add(this.listBox_Sections, 0, 1);
            this.movableTableLayout_SectionList.Controls.Add(this.lblSections, 0, 0);
            this.movableTableLayout_SectionList.Controls.Add(this.btnAddSection, 1, 0);
            this.movableTableLayout_SectionList.Controls.Add(this.btnRemoveSection, 2, 0);
            this.movableTableLayout_SectionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout_SectionList.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout_SectionList.Name = "movableTableLayout_SectionList";
            this.movableTableLayout_SectionList.RowCount = 2;
            this.movableTableLayout_SectionList.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SectionList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout_SectionList.Size = new System.Drawing.Size(208, 236);
            this.movableTableLayout_SectionList.TabIndex = 1;
            // 
            // listBox_Sections
            // 
            this.movableTableLayout_SectionList.SetColumnSpan(this.listBox_Sections, 3);
            this.listBox_Sections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_Sections.FormattingEnabled = true;
            this.listBox_Sections.Location = new System.Drawing.Point(3, 32);
            this.listBox_Sections.Name = "listBox_Sections";
            this.listBox_Sections.Size = new System.Drawing.Size(202, 201);
            this.listBox_Sections.TabIndex = 3;
            this.listBox_Sections.SelectedIndexChanged += new System.EventHandler(this.listBox_Sections_SelectedIndexChanged);
            // 
            // lblSections
            // 
            this.lblSections.AutoSize = true;
            this.lblSections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSections.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSections.Location = new System.Drawing.Point(3, 0);
            this.lblSections.Name = "lblSections";
            this.lblSections.Size = new System.Drawing.Size(93, 29);
            this.lblSections.TabIndex = 0;
            this.lblSections.Text = "Sections:";
            this.lblSections.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAddSection
            // 
            this.btnAddSection.Location = new System.Drawing.Point(102, 3);
            this.btnAddSection.Name = "btnAddSection";
            this.btnAddSection.Size = new System.Drawing.Size(40, 23);
            this.btnAddSection.TabIndex = 1;
            this.btnAddSection.Text = "Add";
            this.btnAddSection.UseVisualStyleBackColor = true;
            this.btnAddSection.Click += new System.EventHandler(this.btnAddSection_Click);
            // 
            // btnRemoveSection
            // 
            this.btnRemoveSection.Location = new System.Drawing.Point(148, 3);
            this.btnRemoveSection.Name = "btnRemoveSection";
            this.btnRemoveSection.Size = new System.Drawing.Size(57, 23);
            this.btnRemoveSection.TabIndex = 2;
            this.btnRemoveSection.Text = "Remove";
            this.btnRemoveSection.UseVisualStyleBackColor = true;
            this.btnRemoveSection.Click += new System.EventHandler(this.btnRemoveSection_Click);
            // 
            // movableTableLayout2
            // 
            this.movableTableLayout2.AutoScroll = true;
            this.movableTableLayout2.ColumnCount = 2;
            this.movableTableLayout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.movableTableLayout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.movableTableLayout2.Controls.Add(this.grpbxSectionInformation, 0, 0);
            this.movableTableLayout2.Controls.Add(this.grpbxSectionDetail, 1, 0);
            this.movableTableLayout2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout2.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout2.Name = "movableTableLayout2";
            this.movableTableLayout2.RowCount = 1;
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout2.Size = new System.Drawing.Size(562, 236);
            this.movableTableLayout2.TabIndex = 0;
            // 
            // grpbxSectionInformation
            // 
            this.grpbxSectionInformation.AutoSize = true;
            this.grpbxSectionInformation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpbxSectionInformation.Controls.Add(this.movableTableLayout_SectionInformation);
            this.grpbxSectionInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpbxSectionInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpbxSectionInformation.Location = new System.Drawing.Point(3, 3);
            this.grpbxSectionInformation.Name = "grpbxSectionInformation";
            this.grpbxSectionInformation.Size = new System.Drawing.Size(190, 230);
            this.grpbxSectionInformation.TabIndex = 0;
            this.grpbxSectionInformation.TabStop = false;
            this.grpbxSectionInformation.Text = "Section Information";
            // 
            // movableTableLayout_SectionInformation
            // 
            this.movableTableLayout_SectionInformation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.movableTableLayout_SectionInformation.ColumnCount = 3;
            this.movableTableLayout_SectionInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout_SectionInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout_SectionInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout_SectionInformation.Controls.Add(this.lblSectionType, 0, 0);
            this.movableTableLayout_SectionInformation.Controls.Add(this.chkbxSummaryOnly, 0, 6);
            this.movableTableLayout_SectionInformation.Controls.Add(this.lblPercentFlow, 0, 2);
            this.movableTableLayout_SectionInformation.Controls.Add(this.cmbSectionType, 1, 1);
            this.movableTableLayout_SectionInformation.Controls.Add(this.txtPercentFlow, 1, 3);
            this.movableTableLayout_SectionInformation.Controls.Add(this.chkbxInService, 0, 4);
            this.movableTableLayout_SectionInformation.Controls.Add(this.btnInServiceHistory, 1, 5);
            this.movableTableLayout_SectionInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout_SectionInformation.Location = new System.Drawing.Point(3, 16);
            this.movableTableLayout_SectionInformation.Name = "movableTableLayout_SectionInformation";
            this.movableTableLayout_SectionInformation.RowCount = 8;
            this.movableTableLayout_SectionInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SectionInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SectionInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SectionInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SectionInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SectionInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SectionInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SectionInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout_SectionInformation.Size = new System.Drawing.Size(184, 211);
            this.movableTableLayout_SectionInformation.TabIndex = 0;
            // 
            // lblSectionType
            // 
            this.lblSectionType.AutoSize = true;
            this.movableTableLayout_SectionInformation.SetColumnSpan(this.lblSectionType, 3);
            this.lblSectionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSectionType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSectionType.Location = new System.Drawing.Point(3, 0);
            this.lblSectionType.Name = "lblSectionType";
            this.lblSectionType.Size = new System.Drawing.Size(178, 13);
            this.lblSectionType.TabIndex = 0;
            this.lblSectionType.Text = "Type of Process Section:";
            this.lblSectionType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkbxSummaryOnly
            // 
            this.chkbxSummaryOnly.AutoSize = true;
            this.movableTableLayout_SectionInformation.SetColumnSpan(this.chkbxSummaryOnly, 3);
            this.chkbxSummaryOnly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxSummaryOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkbxSummaryOnly.Location = new System.Drawing.Point(3, 134);
            this.chkbxSummaryOnly.Name = "chkbxSummaryOnly";
            this.chkbxSummaryOnly.Size = new System.Drawing.Size(178, 17);
            this.chkbxSummaryOnly.TabIndex = 6;
            this.chkbxSummaryOnly.Text = "Section Summary Only";
            this.chkbxSummaryOnly.UseVisualStyleBackColor = true;
            this.chkbxSummaryOnly.CheckedChanged += new System.EventHandler(this.chkbxSummaryOnly_CheckedChanged);
            // 
            // lblPercentFlow
            // 
            this.lblPercentFlow.AutoSize = true;
            this.movableTableLayout_SectionInformation.SetColumnSpan(this.lblPercentFlow, 3);
            this.lblPercentFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPercentFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPercentFlow.Location = new System.Drawing.Point(3, 40);
            this.lblPercentFlow.Name = "lblPercentFlow";
            this.lblPercentFlow.Size = new System.Drawing.Size(178, 13);
            this.lblPercentFlow.TabIndex = 2;
            this.lblPercentFlow.Text = "Influent % of Process Flow:";
            this.lblPercentFlow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSectionType
            // 
            this.movableTableLayout_SectionInformation.SetColumnSpan(this.cmbSectionType, 2);
            this.cmbSectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSectionType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSectionType.FormattingEnabled = true;
            this.cmbSectionType.Location = new System.Drawing.Point(23, 16);
            this.cmbSectionType.Name = "cmbSectionType";
            this.cmbSectionType.Size = new System.Drawing.Size(158, 21);
            this.cmbSectionType.TabIndex = 1;
            this.cmbSectionType.SelectionChangeCommitted += new System.EventHandler(this.cmbSectionType_SelectionChangeCommitted);
            // 
            // txtPercentFlow
            // 
            this.movableTableLayout_SectionInformation.SetColumnSpan(this.txtPercentFlow, 2);
            this.txtPercentFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPercentFlow.Location = new System.Drawing.Point(23, 56);
            this.txtPercentFlow.Name = "txtPercentFlow";
            this.txtPercentFlow.Size = new System.Drawing.Size(158, 20);
            this.txtPercentFlow.TabIndex = 3;
            this.txtPercentFlow.Validated += new System.EventHandler(this.txtPercentFlow_Validated);
            // 
            // chkbxInService
            // 
            this.chkbxInService.AutoSize = true;
            this.movableTableLayout_SectionInformation.SetColumnSpan(this.chkbxInService, 2);
            this.chkbxInService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxInService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkbxInService.Location = new System.Drawing.Point(3, 82);
            this.chkbxInService.Name = "chkbxInService";
            this.chkbxInService.Size = new System.Drawing.Size(158, 17);
            this.chkbxInService.TabIndex = 4;
            this.chkbxInService.Text = "In Service";
            this.chkbxInService.UseVisualStyleBackColor = true;
            this.chkbxInService.Click += new System.EventHandler(this.chkbxInService_Click);
            // 
            // btnInServiceHistory
            // 
            this.movableTableLayout_SectionInformation.SetColumnSpan(this.btnInServiceHistory, 2);
            this.btnInServiceHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInServiceHistory.Location = new System.Drawing.Point(23, 105);
            this.btnInServiceHistory.Name = "btnInServiceHistory";
            this.btnInServiceHistory.Size = new System.Drawing.Size(130, 23);
            this.btnInServiceHistory.TabIndex = 5;
            this.btnInServiceHistory.Text = "In/Out Service History";
            this.btnInServiceHistory.UseVisualStyleBackColor = true;
            this.btnInServiceHistory.Click += new System.EventHandler(this.btnInServiceHistory_Click);
            // 
            // grpbxSectionDetail
            // 
            this.grpbxSectionDetail.AutoSize = true;
            this.grpbxSectionDetail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpbxSectionDetail.Controls.Add(this.movableTableLayout_SectionDetail);
            this.grpbxSectionDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpbxSectionDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpbxSectionDetail.Location = new System.Drawing.Point(199, 3);
            this.grpbxSectionDetail.Name = "grpbxSectionDetail";
            this.grpbxSectionDetail.Size = new System.Drawing.Size(360, 230);
            this.grpbxSectionDetail.TabIndex = 1;
            this.grpbxSectionDetail.TabStop = false;
            this.grpbxSectionDetail.Text = "Section Details";
            // 
            // movableTableLayout_SectionDetail
            // 
            this.movableTableLayout_SectionDetail.AutoScroll = true;
            this.movableTableLayout_SectionDetail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.movableTableLayout_SectionDetail.ColumnCount = 4;
            this.movableTableLayout_SectionDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_SectionDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_SectionDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_SectionDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout_SectionDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout_SectionDetail.Controls.Add(this.lblLocName1, 0, 0);
            this.movableTableLayout_SectionDetail.Controls.Add(this.lblLocName2, 0, 1);
            this.movableTableLayout_SectionDetail.Controls.Add(this.lblLocName3, 0, 2);
            this.movableTableLayout_SectionDetail.Controls.Add(this.lblLocName4, 0, 3);
            this.movableTableLayout_SectionDetail.Controls.Add(this.lblLocName5, 0, 4);
            this.movableTableLayout_SectionDetail.Controls.Add(this.lblSize1, 0, 5);
            this.movableTableLayout_SectionDetail.Controls.Add(this.lblSize2, 0, 6);
            this.movableTableLayout_SectionDetail.Controls.Add(this.lblSize3, 0, 7);
            this.movableTableLayout_SectionDetail.Controls.Add(this.txtSize3, 1, 7);
            this.movableTableLayout_SectionDetail.Controls.Add(this.cmbUnits3, 2, 7);
            this.movableTableLayout_SectionDetail.Controls.Add(this.txtSize2, 1, 6);
            this.movableTableLayout_SectionDetail.Controls.Add(this.cmbUnits2, 2, 6);
            this.movableTableLayout_SectionDetail.Controls.Add(this.txtSize1, 1, 5);
            this.movableTableLayout_SectionDetail.Controls.Add(this.cmbUnits1, 2, 5);
            this.movableTableLayout_SectionDetail.Controls.Add(this.atbLocName5, 1, 4);
            this.movableTableLayout_SectionDetail.Controls.Add(this.atbLocName4, 1, 3);
            this.movableTableLayout_SectionDetail.Controls.Add(this.atbLocName3, 1, 2);
            this.movableTableLayout_SectionDetail.Controls.Add(this.atbLocName2, 1, 1);
            this.movableTableLayout_SectionDetail.Controls.Add(this.atbLocName1, 1, 0);
            this.movableTableLayout_SectionDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout_SectionDetail.Location = new System.Drawing.Point(3, 16);
            this.movableTableLayout_SectionDetail.Name = "movableTableLayout_SectionDetail";
            this.movableTableLayout_SectionDetail.RowCount = 9;
            this.movableTableLayout_SectionDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SectionDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SectionDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SectionDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SectionDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SectionDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SectionDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SectionDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_SectionDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout_SectionDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout_SectionDetail.Size = new System.Drawing.Size(354, 211);
            this.movableTableLayout_SectionDetail.TabIndex = 0;
            // 
            // lblLocName1
            // 
            this.lblLocName1.AutoSize = true;
            this.lblLocName1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLocName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocName1.Location = new System.Drawing.Point(3, 0);
            this.lblLocName1.Name = "lblLocName1";
            this.lblLocName1.Size = new System.Drawing.Size(59, 26);
            this.lblLocName1.TabIndex = 0;
            this.lblLocName1.Text = "LocName1";
            this.lblLocName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLocName2
            // 
            this.lblLocName2.AutoSize = true;
            this.lblLocName2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLocName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocName2.Location = new System.Drawing.Point(3, 26);
            this.lblLocName2.Name = "lblLocName2";
            this.lblLocName2.Size = new System.Drawing.Size(59, 26);
            this.lblLocName2.TabIndex = 2;
            this.lblLocName2.Text = "LocName2";
            this.lblLocName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLocName3
            // 
            this.lblLocName3.AutoSize = true;
            this.lblLocName3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLocName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocName3.Location = new System.Drawing.Point(3, 52);
            this.lblLocName3.Name = "lblLocName3";
            this.lblLocName3.Size = new System.Drawing.Size(59, 26);
            this.lblLocName3.TabIndex = 4;
            this.lblLocName3.Text = "LocName3";
            this.lblLocName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLocName4
            // 
            this.lblLocName4.AutoSize = true;
            this.lblLocName4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLocName4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocName4.Location = new System.Drawing.Point(3, 78);
            this.lblLocName4.Name = "lblLocName4";
            this.lblLocName4.Size = new System.Drawing.Size(59, 26);
            this.lblLocName4.TabIndex = 6;
            this.lblLocName4.Text = "LocName4";
            this.lblLocName4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLocName5
            // 
            this.lblLocName5.AutoSize = true;
            this.lblLocName5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLocName5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocName5.Location = new System.Drawing.Point(3, 104);
            this.lblLocName5.Name = "lblLocName5";
            this.lblLocName5.Size = new System.Drawing.Size(59, 26);
            this.lblLocName5.TabIndex = 8;
            this.lblLocName5.Text = "LocName5";
            this.lblLocName5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSize1
            // 
            this.lblSize1.AutoSize = true;
            this.lblSize1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSize1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSize1.Location = new System.Drawing.Point(3, 130);
            this.lblSize1.Name = "lblSize1";
            this.lblSize1.Size = new System.Drawing.Size(59, 27);
            this.lblSize1.TabIndex = 10;
            this.lblSize1.Text = "Size1";
            this.lblSize1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSize2
            // 
            this.lblSize2.AutoSize = true;
            this.lblSize2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSize2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSize2.Location = new System.Drawing.Point(3, 157);
            this.lblSize2.Name = "lblSize2";
            this.lblSize2.Size = new System.Drawing.Size(59, 27);
            this.lblSize2.TabIndex = 13;
            this.lblSize2.Text = "Size2";
            this.lblSize2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSize3
            // 
            this.lblSize3.AutoSize = true;
            this.lblSize3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSize3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSize3.Location = new System.Drawing.Point(3, 184);
            this.lblSize3.Name = "lblSize3";
            this.lblSize3.Size = new System.Drawing.Size(59, 27);
            this.lblSize3.TabIndex = 16;
            this.lblSize3.Text = "Size3";
            this.lblSize3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSize3
            // 
            this.txtSize3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSize3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSize3.Location = new System.Drawing.Point(68, 187);
            this.txtSize3.Name = "txtSize3";
            this.txtSize3.Size = new System.Drawing.Size(160, 20);
            this.txtSize3.TabIndex = 17;
            this.txtSize3.Validated += new System.EventHandler(this.txtSize3_Validated);
            // 
            // cmbUnits3
            // 
            this.cmbUnits3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbUnits3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnits3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUnits3.FormattingEnabled = true;
            this.cmbUnits3.Location = new System.Drawing.Point(234, 187);
            this.cmbUnits3.Name = "cmbUnits3";
            this.cmbUnits3.Size = new System.Drawing.Size(70, 21);
            this.cmbUnits3.TabIndex = 18;
            this.cmbUnits3.SelectionChangeCommitted += new System.EventHandler(this.cmbUnits3_SelectionChangeCommitted);
            // 
            // txtSize2
            // 
            this.txtSize2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSize2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSize2.Location = new System.Drawing.Point(68, 160);
            this.txtSize2.Name = "txtSize2";
            this.txtSize2.Size = new System.Drawing.Size(160, 20);
            this.txtSize2.TabIndex = 14;
            this.txtSize2.Validated += new System.EventHandler(this.txtSize2_Validated);
            // 
            // cmbUnits2
            // 
            this.cmbUnits2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbUnits2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnits2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUnits2.FormattingEnabled = true;
            this.cmbUnits2.Location = new System.Drawing.Point(234, 160);
            this.cmbUnits2.Name = "cmbUnits2";
            this.cmbUnits2.Size = new System.Drawing.Size(70, 21);
            this.cmbUnits2.TabIndex = 15;
            this.cmbUnits2.SelectionChangeCommitted += new System.EventHandler(this.cmbUnits2_SelectionChangeCommitted);
            // 
            // txtSize1
            // 
            this.txtSize1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSize1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSize1.Location = new System.Drawing.Point(68, 133);
            this.txtSize1.Name = "txtSize1";
            this.txtSize1.Size = new System.Drawing.Size(160, 20);
            this.txtSize1.TabIndex = 11;
            this.txtSize1.Validated += new System.EventHandler(this.txtSize1_Validated);
            // 
            // cmbUnits1
            // 
            this.cmbUnits1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbUnits1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnits1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUnits1.FormattingEnabled = true;
            this.cmbUnits1.Location = new System.Drawing.Point(234, 133);
            this.cmbUnits1.Name = "cmbUnits1";
            this.cmbUnits1.Size = new System.Drawing.Size(70, 21);
            this.cmbUnits1.TabIndex = 12;
            this.cmbUnits1.SelectionChangeCommitted += new System.EventHandler(this.cmbUnits1_SelectionChangeCommitted);
            // 
            // atbLocName5
            // 
            this.atbLocName5.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocName5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbLocName5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atbLocName5.Location = new System.Drawing.Point(68, 107);
            this.atbLocName5.Name = "atbLocName5";
            this.atbLocName5.Size = new System.Drawing.Size(160, 20);
            this.atbLocName5.TabIndex = 9;
            this.atbLocName5.OnButtonClick += new System.EventHandler(this.atbLocName5_OnButtonClick);
            // 
            // atbLocName4
            // 
            this.atbLocName4.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocName4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbLocName4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atbLocName4.Location = new System.Drawing.Point(68, 81);
            this.atbLocName4.Name = "atbLocName4";
            this.atbLocName4.Size = new System.Drawing.Size(160, 20);
            this.atbLocName4.TabIndex = 7;
            this.atbLocName4.OnButtonClick += new System.EventHandler(this.atbLocName4_OnButtonClick);
            // 
            // atbLocName3
            // 
            this.atbLocName3.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocName3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbLocName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atbLocName3.Location = new System.Drawing.Point(68, 55);
            this.atbLocName3.Name = "atbLocName3";
            this.atbLocName3.Size = new System.Drawing.Size(160, 20);
            this.atbLocName3.TabIndex = 5;
            this.atbLocName3.OnButtonClick += new System.EventHandler(this.atbLocName3_OnButtonClick);
            // 
            // atbLocName2
            // 
            this.atbLocName2.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocName2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbLocName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atbLocName2.Location = new System.Drawing.Point(68, 29);
            this.atbLocName2.Name = "atbLocName2";
            this.atbLocName2.Size = new System.Drawing.Size(160, 20);
            this.atbLocName2.TabIndex = 3;
            this.atbLocName2.OnButtonClick += new System.EventHandler(this.atbLocName2_OnButtonClick);
            // 
            // atbLocName1
            // 
            this.atbLocName1.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocName1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbLocName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atbLocName1.Location = new System.Drawing.Point(68, 3);
            this.atbLocName1.Name = "atbLocName1";
            this.atbLocName1.Size = new System.Drawing.Size(160, 20);
            this.atbLocName1.TabIndex = 1;
            this.atbLocName1.OnButtonClick += new System.EventHandler(this.atbLocName1_OnButtonClick);
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(135, 107);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(200, 20);
            this.textBox1.TabIndex = 9;
            // 
            // zendeLiaTextBox4
            // 
            this.zendeLiaTextBox4.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.zendeLiaTextBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zendeLiaTextBox4.Location = new System.Drawing.Point(135, 81);
            this.zendeLiaTextBox4.Name = "zendeLiaTextBox4";
            this.zendeLiaTextBox4.Size = new System.Drawing.Size(200, 20);
            this.zendeLiaTextBox4.TabIndex = 8;
            // 
            // zendeLiaTextBox3
            // 
            this.zendeLiaTextBox3.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.zendeLiaTextBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zendeLiaTextBox3.Location = new System.Drawing.Point(135, 55);
            this.zendeLiaTextBox3.Name = "zendeLiaTextBox3";
            this.zendeLiaTextBox3.Size = new System.Drawing.Size(200, 20);
            this.zendeLiaTextBox3.TabIndex = 7;
            // 
            // zendeLiaTextBox2
            // 
            this.zendeLiaTextBox2.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.zendeLiaTextBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zendeLiaTextBox2.Location = new System.Drawing.Point(135, 29);
            this.zendeLiaTextBox2.Name = "zendeLiaTextBox2";
            this.zendeLiaTextBox2.Size = new System.Drawing.Size(200, 20);
            this.zendeLiaTextBox2.TabIndex = 6;
            // 
            // zendeLiaTextBox1
            // 
            this.zendeLiaTextBox1.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.zendeLiaTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zendeLiaTextBox1.Location = new System.Drawing.Point(135, 3);
            this.zendeLiaTextBox1.Name = "zendeLiaTextBox1";
            this.zendeLiaTextBox1.Size = new System.Drawing.Size(200, 20);
            this.zendeLiaTextBox1.TabIndex = 5;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // frmProcessSetup
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 550);
            this.Controls.Add(this.splitContainer_Main);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(790, 589);
            this.Name = "frmProcessSetup";
            this.Text = "Process Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProcessSetup_FormClosing);
            this.Load += new System.EventHandler(this.frmProcessSetup_Load);
            this.Shown += new System.EventHandler(this.frmProcessSetup_Shown);
            this.splitContainer_Main.Panel1.ResumeLayout(false);
            this.splitContainer_Main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Main)).EndInit();
            this.splitContainer_Main.ResumeLayout(false);
            this.movableTableLayout_ProcessTypeAndName.ResumeLayout(false);
            this.movableTableLayout_ProcessTypeAndName.PerformLayout();
            this.splitContainer_SourceAndSections.Panel1.ResumeLayout(false);
            this.splitContainer_SourceAndSections.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_SourceAndSections)).EndInit();
            this.splitContainer_SourceAndSections.ResumeLayout(false);
            this.movableTableLayout_Source.ResumeLayout(false);
            this.movableTableLayout_Source.PerformLayout();
            this.grpbxSourceStatus.ResumeLayout(false);
            this.grpbxSourceStatus.PerformLayout();
            this.movableTableLayout_SourceSetup.ResumeLayout(false);
            this.movableTableLayout_SourceSetup.PerformLayout();
            this.splitContainer_Sections.Panel1.ResumeLayout(false);
            this.splitContainer_Sections.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Sections)).EndInit();
            this.splitContainer_Sections.ResumeLayout(false);
            this.movableTableLayout_SectionList.ResumeLayout(false);
            this.movableTableLayout_SectionList.PerformLayout();
            this.movableTableLayout2.ResumeLayout(false);
            this.movableTableLayout2.PerformLayout();
            this.grpbxSectionInformation.ResumeLayout(false);
            this.movableTableLayout_SectionInformation.ResumeLayout(false);
            this.movableTableLayout_SectionInformation.PerformLayout();
            this.grpbxSectionDetail.ResumeLayout(false);
            this.movableTableLayout_SectionDetail.ResumeLayout(false);
            this.movableTableLayout_SectionDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
