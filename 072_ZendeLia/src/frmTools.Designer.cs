using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Command;
using Microsoft.Win32;
using ZendeLiaIO = ZendeLia;
using System.Collections.Generic;

namespace ZendeLia
{
    public partial class frmTools : ZendeLiaForm
    {
        /// <summary>
        /// Builds the tool tree and one tab page per tool; tree nodes and tabs share order.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("Units Conversion");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("Concentration x Time (CT)");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("Lime/Soda");
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("Mineralization Residual");
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("Area/Volume");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("Percent Solutions");
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("Flow Estimate");
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("Loading");
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("OPC/DDE");
            this.statusBar_Main = new ZendeLiaToolStrip();
            this.splitContainer1 = new SplitContainer();
            this.treeTools = new ZendeLiaTreeView();
            this.tabControl1 = new ZendeLiaTabControl();
            this.tabPageUnitsConversion = new System.Windows.Forms.TabPage();
            this.movableTableLayout1 = new MovableTableLayout();
            this.lblUnitsConversion_Convert = new System.Windows.Forms.Label();
            this.lblUnitsConversion_From = new System.Windows.Forms.Label();
            this.lblUnitsConversion_ToUnits = new System.Windows.Forms.Label();
            this.cmbUnitsConversion_Convert = new System.Windows.Forms.ComboBox();
            this.atbUnitsConversion_From = new ZendeLiaTextBox();
            this.cmbUnitsConversion_FromUnits = new System.Windows.Forms.ComboBox();
            this.cmbUnitsConversion_ToUnits = new System.Windows.Forms.ComboBox();
            this.btnUnitsConversion_Invert = new System.Windows.Forms.Button();
            this.lblUnitsConversion_Result = new System.Windows.Forms.Label();
            this.atbUnitsConversion_Result = new ZendeLiaTextBox();
            this.tabPageCT = new System.Windows.Forms.TabPage();
            this.movableTableLayout2 = new MovableTableLayout();
            this.lblCT_LogInactivation = new System.Windows.Forms.Label();
            this.lblCT_LowTemp = new System.Windows.Forms.Label();
            this.lblCT_HighPH = new System.Windows.Forms.Label();
            this.lblCT_LowDisinfect = new System.Windows.Forms.Label();
            this.lblCT_ContactTime = new System.Windows.Forms.Label();
            this.atbCT_LowTemp = new ZendeLiaTextBox();
            this.atbCT_HighPH = new ZendeLiaTextBox();
            this.atbCT_ContactTime = new ZendeLiaTextBox();
            this.lblCT_RequiredTime = new System.Windows.Forms.Label();
            this.lblCT_ActualCT = new System.Windows.Forms.Label();
            this.atbCT_RequiredTime = new ZendeLiaTextBox();
            this.atbCT_ActualCT = new ZendeLiaTextBox();
            this.lblCT_Type = new System.Windows.Forms.Label();
            this.cmbCT_Type = new System.Windows.Forms.ComboBox();
            this.cmbCT_LogInactivation = new System.Windows.Forms.ComboBox();
            this.atbCT_LowDisinfect = new ZendeLiaTextBox();
            this.lblCT_ActualLI = new System.Windows.Forms.Label();
            this.atbCT_ActualLI = new ZendeLiaTextBox();
            this.lblCT_RequiredCT = new System.Windows.Forms.Label();
            this.atbCT_RequiredCT = new ZendeLiaTextBox();
            this.rbCT_MethodTable = new System.Windows.Forms.RadioButton();
            this.rbCT_MethodInterpolated = new System.Windows.Forms.RadioButton();
            this.rbCT_MethodRegression = new System.Windows.Forms.RadioButton();
            this.tabPageLimeSoda = new System.Windows.Forms.TabPage();
            this.movableTableLayout3 = new MovableTableLayout();
            this.lblLimeSoda_CarbonDioxide = new System.Windows.Forms.Label();
            this.lblLimeSoda_BicarbonateHardness = new System.Windows.Forms.Label();
            this.lblLimeSoda_MagnesiumHardness = new System.Windows.Forms.Label();
            this.lblLimeSoda_ExcessHydroxideAlk = new System.Windows.Forms.Label();
            this.lblLimeSoda_PurityOfLime = new System.Windows.Forms.Label();
            this.lblLimeSoda_LimePercentExcess = new System.Windows.Forms.Label();
            this.lblLimeSoda_HydratedLime = new System.Windows.Forms.Label();
            this.lblLimeSoda_QuickLime = new System.Windows.Forms.Label();
            this.lblLimeSoda_NonCarbonateHardness = new System.Windows.Forms.Label();
            this.lblLimeSoda_PurityOfSoda = new System.Windows.Forms.Label();
            this.lblLimeSoda_SodaPercentExcess = new System.Windows.Forms.Label();
            this.lblLimeSoda_Soda = new System.Windows.Forms.Label();
            this.atbLimeSoda_CarbonDioxide = new ZendeLiaTextBox();
            this.atbLimeSoda_BicarbonateHardness = new ZendeLiaTextBox();
            this.atbLimeSoda_MagnesiumHardness = new ZendeLiaTextBox();
            this.atbLimeSoda_ExcessHydroxideAlk = new ZendeLiaTextBox();
            this.atbLimeSoda_PurityOfLime = new ZendeLiaTextBox();
            this.atbLimeSoda_LimePercentExcess = new ZendeLiaTextBox();
            this.atbLimeSoda_HydratedLime = new ZendeLiaTextBox();
            this.atbLimeSoda_QuickLime = new ZendeLiaTextBox();
            this.atbLimeSoda_NonCarbonateHardness = new ZendeLiaTextBox();
            this.atbLimeSoda_PurityOfSoda = new ZendeLiaTextBox();
            this.atbLimeSoda_SodaPercentExcess = new ZendeLiaTextBox();
            this.atbLimeSoda_Soda = new ZendeLiaTextBox();
            this.tabPageMineralizationResidual = new System.Windows.Forms.TabPage();
            this.movableTableLayout4 = new MovableTableLayout();
            this.lblMineralizationResidual_FLP = new System.Windows.Forms.Label();
            this.lblMineralizationResidual_Date = new System.Windows.Forms.Label();
            this.lblMineralizationResidual_1stYearRes = new System.Windows.Forms.Label();
            this.lblMineralizationResidual_2ndYearRes = new System.Windows.Forms.Label();
            this.lblMineralizationResidual_3rdYearRes = new System.Windows.Forms.Label();
            this.lblMineralizationResidual_4thYearRes = new System.Windows.Forms.Label();
            this.lblMineralizationResidual_PresentYear = new System.Windows.Forms.Label();
            this.lblMineralizationResidual_Residual = new System.Windows.Forms.Label();
            this.lblMineralizationResidual_TotalAvailable = new System.Windows.Forms.Label();
            this.atbMineralizationResidual_FLP = new ZendeLiaTextBox();
            this.atbMineralizationResidual_Date = new ZendeLiaTextBox();
            this.atbMineralizationResidual_1stYearRes = new ZendeLiaTextBox();
            this.atbMineralizationResidual_2ndYearRes = new ZendeLiaTextBox();
            this.atbMineralizationResidual_3rdYearRes = new ZendeLiaTextBox();
            this.atbMineralizationResidual_4thYearRes = new ZendeLiaTextBox();
            this.atbMineralizationResidual_PresentYear = new ZendeLiaTextBox();
            this.atbMineralizationResidual_Residual = new ZendeLiaTextBox();
            this.atbMineralizationResidual_TotalAvailable = new ZendeLiaTextBox();
            this.tabPageAreaVolume = new System.Windows.Forms.TabPage();
            this.movableTableLayout5 = new MovableTableLayout();
            this.pbAreaVolume = new System.Windows.Forms.PictureBox();
            this.atbAreaVolume_SideA = new ZendeLiaTextBox();
            this.atbAreaVolume_SideB = new ZendeLiaTextBox();
            this.atbAreaVolume_SideC = new ZendeLiaTextBox();
            this.atbAreaVolume_Area = new ZendeLiaTextBox();
            this.atbAreaVolume_Volume = new ZendeLiaTextBox();
            this.lblAreaVolume_Type = new System.Windows.Forms.Label();
            this.cmbAreaVolume_Type = new System.Windows.Forms.ComboBox();
            this.lblAreaVolume_SideA = new System.Windows.Forms.Label();
            this.lblAreaVolume_SideB = new System.Windows.Forms.Label();
            this.lblAreaVolume_SideC = new System.Windows.Forms.Label();
            this.lblAreaVolume_Area = new System.Windows.Forms.Label();
            this.lblAreaVolume_Volume = new System.Windows.Forms.Label();
            this.pbAreaVolume_Small1 = new System.Windows.Forms.PictureBox();
            this.pbAreaVolume_Small2 = new System.Windows.Forms.PictureBox();
            this.lblAreaVolume_SideD = new System.Windows.Forms.Label();
            this.lblAreaVolume_SideE = new System.Windows.Forms.Label();
            this.atbAreaVolume_SideD = new ZendeLiaTextBox();
            this.atbAreaVolume_SideE = new ZendeLiaTextBox();
            this.tabPagePercentSolutions = new System.Windows.Forms.TabPage();
            this.movableTableLayout6 = new MovableTableLayout();
            this.lblPercentSolutions_Type = new System.Windows.Forms.Label();
            this.cmbPercentSolutions_Type = new System.Windows.Forms.ComboBox();
            this.lblPercentSolutions_Label1 = new System.Windows.Forms.Label();
            this.lblPercentSolutions_Label2 = new System.Windows.Forms.Label();
            this.lblPercentSolutions_Label3 = new System.Windows.Forms.Label();
            this.atbPercentSolutions_Box1 = new ZendeLiaTextBox();
            this.atbPercentSolutions_Box2 = new ZendeLiaTextBox();
            this.atbPercentSolutions_Box3 = new ZendeLiaTextBox();
            this.lblPercentSolutions_Label5 = new System.Windows.Forms.Label();
            this.lblPercentSolutions_Label6 = new System.Windows.Forms.Label();
            this.atbPercentSolutions_Box5 = new ZendeLiaTextBox();
            this.atbPercentSolutions_Box6 = new ZendeLiaTextBox();
            this.lblPercentSolutions_Label4 = new System.Windows.Forms.Label();
            this.atbPercentSolutions_Box4 = new ZendeLiaTextBox();
            this.tabPageFlowEstimate = new System.Windows.Forms.TabPage();
            this.movableTableLayout7 = new MovableTableLayout();
            this.lblFlowEstimate_Type = new System.Windows.Forms.Label();
            this.lblFlowEstimate_DimensionA = new System.Windows.Forms.Label();
            this.lblFlowEstimate_DimensionB = new System.Windows.Forms.Label();
            this.lblFlowEstimate_DimensionC = new System.Windows.Forms.Label();
            this.lblFlowEstimate_DimensionD = new System.Windows.Forms.Label();
            this.lblFlowEstimate_GravityFlow = new System.Windows.Forms.Label();
            this.lblFlowEstimate_Flow = new System.Windows.Forms.Label();
            this.pbFlowEstimate = new System.Windows.Forms.PictureBox();
            this.cmbFlowEstimate_Type = new System.Windows.Forms.ComboBox();
            this.atbFlowEstimate_DimensionA = new ZendeLiaTextBox();
            this.atbFlowEstimate_DimensionB = new ZendeLiaTextBox();
            this.atbFlowEstimate_DimensionC = new ZendeLiaTextBox();
            this.atbFlowEstimate_DimensionD = new ZendeLiaTextBox();
            this.atbFlowEstimate_GravityFlow = new ZendeLiaTextBox();
            this.atbFlowEstimate_Flow = new ZendeLiaTextBox();
            this.tabPageLoading = new System.Windows.Forms.TabPage();
            this.movableTableLayout8 = new MovableTableLayout();
            this.lblLoading_Concentration = new System.Windows.Forms.Label();
            this.cmbLoading_ConcentrationUnits = new System.Windows.Forms.ComboBox();
            this.lblLoading_FlowRate = new System.Windows.Forms.Label();
            this.cmbLoading_FlowRateUnits = new System.Windows.Forms.ComboBox();
            this.lblLoading_LoadingIn = new System.Windows.Forms.Label();
            this.chkbx834LbGal = new System.Windows.Forms.CheckBox();
            this.cmbLoading_LoadingIn = new System.Windows.Forms.ComboBox();
            this.atbLoading_FlowRate = new ZendeLiaTextBox();
            this.atbLoading_Concentration = new ZendeLiaTextBox();
            this.lblLoading_Result = new System.Windows.Forms.Label();
            this.atbLoading_Result = new ZendeLiaTextBox();
            this.tabPageOPCDDE = new System.Windows.Forms.TabPage();
            this.movableTableLayout9 = new MovableTableLayout();
            this.lblOPCDDE_NodeService = new System.Windows.Forms.Label();
            this.lblOPCDDE_ServerTopic = new System.Windows.Forms.Label();
            this.lblOPCDDE_Item = new System.Windows.Forms.Label();
            this.lblOPCDDE_Result = new System.Windows.Forms.Label();
            this.rbOPCDDE_OPC = new System.Windows.Forms.RadioButton();
            this.rbOPCDDE_DDE = new System.Windows.Forms.RadioButton();
            this.btnOPCDDE_Copy = new System.Windows.Forms.Button();
            this.btnOPCDDE_Paste = new System.Windows.Forms.Button();
            this.atbOPCDDE_NodeService = new ZendeLiaTextBox();
            this.atbOPCDDE_ServerTopic = new ZendeLiaTextBox();
            this.atbOPCDDE_Item = new ZendeLiaTextBox();
            this.atbOPCDDE_Error = new ZendeLiaTextBox();
            this.btnOPCDDE_Execute = new System.Windows.Forms.Button();
            this.txtOPCDDE_Result = new System.Windows.Forms.TextBox();
            this.lblOPCDDE_Error = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageUnitsConversion.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            this.tabPageCT.SuspendLayout();
            this.movableTableLayout2.SuspendLayout();
            this.tabPageLimeSoda.SuspendLayout();
            this.movableTableLayout3.SuspendLayout();
            this.tabPageMineralizationResidual.SuspendLayout();
            this.movableTableLayout4.SuspendLayout();
            this.tabPageAreaVolume.SuspendLayout();
            this.movableTableLayout5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAreaVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAreaVolume_Small1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAreaVolume_Small2)).BeginInit();
            this.tabPagePercentSolutions.SuspendLayout();
            this.movableTableLayout6.SuspendLayout();
            this.tabPageFlowEstimate.SuspendLayout();
            this.movableTableLayout7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFlowEstimate)).BeginInit();
            this.tabPageLoading.SuspendLayout();
            this.movableTableLayout8.SuspendLayout();
            this.tabPageOPCDDE.SuspendLayout();
            this.movableTableLayout9.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Ready.";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.statusBar_Main.Size = new System.Drawing.Size(629, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 30);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeTools);
            this.splitContainer1.Panel1MinSize = 160;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.ShowSplitterGrips = false;
            this.splitContainer1.Size = new System.Drawing.Size(629, 377);
            this.splitContainer1.SplitterDistance = 182;
            this.splitContainer1.TabIndex = 1;
            // 
            // treeTools
            // 
            this.treeTools.ZendeLia_AllowCollapse = false;
            this.treeTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeTools.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeTools.Location = new System.Drawing.Point(0, 0);
            this.treeTools.Name = "treeTools";
            treeNode21.Name = "nodeUnitsConversion";
            treeNode21.Text = "Units Conversion";
            treeNode22.Name = "nodeCT";
            treeNode22.Text = "Concentration x Time (CT)";
            treeNode23.Name = "nodeLimeSoda";
            treeNode23.Text = "Lime/Soda";
            treeNode24.Name = "nodeMineralizationResidual";
            treeNode24.Text = "Mineralization Residual";
            treeNode25.Name = "nodeAreaVolume";
            treeNode25.Text = "Area/Volume";
            treeNode26.Name = "nodePercentSolutions";
            treeNode26.Text = "Percent Solutions";
            treeNode27.Name = "nodeFlowEstimate";
            treeNode27.Text = "Flow Estimate";
            treeNode28.Name = "nodeLoading";
            treeNode28.Text = "Loading";
            treeNode29.Name = "nodeOPCDDE";
            treeNode29.Text = "OPC/DDE";
            this.treeTools.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode21,
            treeNode22,
            treeNode23,
            treeNode24,
            treeNode25,
            treeNode26,
            treeNode27,
            treeNode28,
            treeNode29});
            this.treeTools.Size = new System.Drawing.Size(182, 377);
            this.treeTools.TabIndex = 0;
            this.treeTools.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeTools_AfterSelect);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageUnitsConversion);
            this.tabControl1.Controls.Add(this.tabPageCT);
            this.tabControl1.Controls.Add(this.tabPageLimeSoda);
            this.tabControl1.Controls.Add(this.tabPageMineralizationResidual);
            this.tabControl1.Controls.Add(this.tabPageAreaVolume);
            this.tabControl1.Controls.Add(this.tabPagePercentSolutions);
            this.tabControl1.Controls.Add(this.tabPageFlowEstimate);
            this.tabControl1.Controls.Add(this.tabPageLoading);
            this.tabControl1.Controls.Add(this.tabPageOPCDDE);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(443, 377);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageUnitsConversion
            // 
            this.tabPageUnitsConversion.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageUnitsConversion.Controls.Add(this.movableTableLayout1);
            this.tabPageUnitsConversion.Location = new System.Drawing.Point(4, 23);
            this.tabPageUnitsConversion.Name = "tabPageUnitsConversion";
            this.tabPageUnitsConversion.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUnitsConversion.Size = new System.Drawing.Size(435, 350);
            this.tabPageUnitsConversion.TabIndex = 0;
            this.tabPageUnitsConversion.Text = "Units Conversion";
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.ColumnCount = 6;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Controls.Add(this.lblUnitsConversion_Convert, 1, 1);
            this.movableTableLayout1.Controls.Add(this.lblUnitsConversion_From, 1, 2);
            this.movableTableLayout1.Controls.Add(this.lblUnitsConversion_ToUnits, 1, 4);
            this.movableTableLayout1.Controls.Add(this.cmbUnitsConversion_Convert, 2, 1);
            this.movableTableLayout1.Controls.Add(this.atbUnitsConversion_From, 2, 2);
            this.movableTableLayout1.Controls.Add(this.cmbUnitsConversion_FromUnits, 2, 3);
            this.movableTableLayout1.Controls.Add(this.cmbUnitsConversion_ToUnits, 2, 4);
            this.movableTableLayout1.Controls.Add(this.btnUnitsConversion_Invert, 1, 5);
            this.movableTableLayout1.Controls.Add(this.lblUnitsConversion_Result, 2, 5);
            this.movableTableLayout1.Controls.Add(this.atbUnitsConversion_Result, 3, 5);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(3, 3);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 8;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Size = new System.Drawing.Size(429, 344);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // lblUnitsConversion_Convert
            // 
            this.lblUnitsConversion_Convert.AutoSize = true;
            this.lblUnitsConversion_Convert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnitsConversion_Convert.Location = new System.Drawing.Point(13, 10);
            this.lblUnitsConversion_Convert.Name = "lblUnitsConversion_Convert";
            this.lblUnitsConversion_Convert.Size = new System.Drawing.Size(50, 27);
            this.lblUnitsConversion_Convert.TabIndex = 0;
            this.lblUnitsConversion_Convert.Text = "Convert:";
            this.lblUnitsConversion_Convert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUnitsConversion_From
            // 
            this.lblUnitsConversion_From.AutoSize = true;
            this.lblUnitsConversion_From.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnitsConversion_From.Location = new System.Drawing.Point(13, 37);
            this.lblUnitsConversion_From.Name = "lblUnitsConversion_From";
            this.lblUnitsConversion_From.Size = new System.Drawing.Size(50, 26);
            this.lblUnitsConversion_From.TabIndex = 1;
            this.lblUnitsConversion_From.Text = "From:";
            this.lblUnitsConversion_From.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUnitsConversion_ToUnits
            // 
            this.lblUnitsConversion_ToUnits.AutoSize = true;
            this.lblUnitsConversion_ToUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnitsConversion_ToUnits.Location = new System.Drawing.Point(13, 90);
            this.lblUnitsConversion_ToUnits.Name = "lblUnitsConversion_ToUnits";
            this.lblUnitsConversion_ToUnits.Size = new System.Drawing.Size(50, 27);
            this.lblUnitsConversion_ToUnits.TabIndex = 2;
            this.lblUnitsConversion_ToUnits.Text = "To:";
            this.lblUnitsConversion_ToUnits.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbUnitsConversion_Convert
            // 
            this.movableTableLayout1.SetColumnSpan(this.cmbUnitsConversion_Convert, 2);
            this.cmbUnitsConversion_Convert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbUnitsConversion_Convert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnitsConversion_Convert.FormattingEnabled = true;
            this.cmbUnitsConversion_Convert.Location = new System.Drawing.Point(69, 13);
            this.cmbUnitsConversion_Convert.Name = "cmbUnitsConversion_Convert";
            this.cmbUnitsConversion_Convert.Size = new System.Drawing.Size(200, 21);
            this.cmbUnitsConversion_Convert.TabIndex = 3;
            this.cmbUnitsConversion_Convert.SelectedIndexChanged += new System.EventHandler(this.cmbUnitsConversion_Convert_SelectedIndexChanged);
            // 
            // atbUnitsConversion_From
            // 
            this.atbUnitsConversion_From.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.movableTableLayout1.SetColumnSpan(this.atbUnitsConversion_From, 2);
            this.atbUnitsConversion_From.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbUnitsConversion_From.Location = new System.Drawing.Point(69, 40);
            this.atbUnitsConversion_From.Name = "atbUnitsConversion_From";
            this.atbUnitsConversion_From.Size = new System.Drawing.Size(200, 20);
            this.atbUnitsConversion_From.TabIndex = 4;
            this.atbUnitsConversion_From.OnButtonClick += new System.EventHandler(this.atbUnitsConversion_From_OnButtonClick);
            this.atbUnitsConversion_From.TextChanged += new System.EventHandler(this.atbUnitsConversion_From_TextChanged);
            // 
            // cmbUnitsConversion_FromUnits
            // 
            this.movableTableLayout1.SetColumnSpan(this.cmbUnitsConversion_FromUnits, 2);
            this.cmbUnitsConversion_FromUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbUnitsConversion_FromUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnitsConversion_FromUnits.FormattingEnabled = true;
            this.cmbUnitsConversion_FromUnits.Location = new System.Drawing.Point(69, 66);
            this.cmbUnitsConversion_FromUnits.Name = "cmbUnitsConversion_FromUnits";
            this.cmbUnitsConversion_FromUnits.Size = new System.Drawing.Size(200, 21);
            this.cmbUnitsConversion_FromUnits.TabIndex = 5;
            this.cmbUnitsConversion_FromUnits.SelectedIndexChanged += new System.EventHandler(this.cmbUnitsConversion_FromUnits_SelectedIndexChanged);
            // 
            // cmbUnitsConversion_ToUnits
            // 
            this.movableTableLayout1.SetColumnSpan(this.cmbUnitsConversion_ToUnits, 2);
            this.cmbUnitsConversion_ToUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbUnitsConversion_ToUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnitsConversion_ToUnits.FormattingEnabled = true;
            this.cmbUnitsConversion_ToUnits.Location = new System.Drawing.Point(69, 93);
            this.cmbUnitsConversion_ToUnits.Name = "cmbUnitsConversion_ToUnits";
            this.cmbUnitsConversion_ToUnits.Size = new System.Drawing.Size(200, 21);
            this.cmbUnitsConversion_ToUnits.TabIndex = 6;
            this.cmbUnitsConversion_ToUnits.SelectedIndexChanged += new System.EventHandler(this.cmbUnitsConversion_ToUnits_SelectedIndexChanged);
            // 
            // btnUnitsConversion_Invert
            // 
            this.btnUnitsConversion_Invert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUnitsConversion_Invert.Location = new System.Drawing.Point(13, 120);
            this.btnUnitsConversion_Invert.Name = "btnUnitsConversion_Invert";
            this.btnUnitsConversion_Invert.Size = new System.Drawing.Size(50, 23);
            this.btnUnitsConversion_Invert.TabIndex = 7;
            this.btnUnitsConversion_Invert.Text = "Invert";
            this.btnUnitsConversion_Invert.UseVisualStyleBackColor = true;
            this.btnUnitsConversion_Invert.Click += new System.EventHandler(this.btnUnitsConversion_Invert_Click);
            // 
            // lblUnitsConversion_Result
            // 
            this.lblUnitsConversion_Result.AutoSize = true;
            this.lblUnitsConversion_Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnitsConversion_Result.Location = new System.Drawing.Point(69, 117);
            this.lblUnitsConversion_Result.Name = "lblUnitsConversion_Result";
            this.lblUnitsConversion_Result.Size = new System.Drawing.Size(40, 29);
            this.lblUnitsConversion_Result.TabIndex = 8;
            this.lblUnitsConversion_Result.Text = "Result:";
            this.lblUnitsConversion_Result.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // atbUnitsConversion_Result
            // 
            this.atbUnitsConversion_Result.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbUnitsConversion_Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbUnitsConversion_Result.Location = new System.Drawing.Point(115, 120);
            this.atbUnitsConversion_Result.Name = "atbUnitsConversion_Result";
            this.atbUnitsConversion_Result.ReadOnly = true;
            this.atbUnitsConversion_Result.Size = new System.Drawing.Size(154, 20);
            this.atbUnitsConversion_Result.TabIndex = 9;
            // 
            // tabPageCT
            // 
            this.tabPageCT.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageCT.Controls.Add(this.movableTableLayout2);
            this.tabPageCT.Location = new System.Drawing.Point(4, 23);
            this.tabPageCT.Name = "tabPageCT";
            this.tabPageCT.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCT.Size = new System.Drawing.Size(435, 350);
            this.tabPageCT.TabIndex = 1;
            this.tabPageCT.Text = "CT";
            // 
            // movableTableLayout2
            // 
            this.movableTableLayout2.ColumnCount = 5;
            this.movableTableLayout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout2.Controls.Add(this.lblCT_LogInactivation, 1, 2);
            this.movableTableLayout2.Controls.Add(this.lblCT_LowTemp, 1, 3);
            this.movableTableLayout2.Controls.Add(this.lblCT_HighPH, 1, 4);
            this.movableTableLayout2.Controls.Add(this.lblCT_LowDisinfect, 1, 5);
            this.movableTableLayout2.Controls.Add(this.lblCT_ContactTime, 1, 6);
            this.movableTableLayout2.Controls.Add(this.atbCT_LowTemp, 2, 3);
            this.movableTableLayout2.Controls.Add(this.atbCT_HighPH, 2, 4);
            this.movableTableLayout2.Controls.Add(this.atbCT_ContactTime, 2, 6);
            this.movableTableLayout2.Controls.Add(this.lblCT_RequiredTime, 1, 11);
            this.movableTableLayout2.Controls.Add(this.lblCT_ActualCT, 1, 12);
            this.movableTableLayout2.Controls.Add(this.atbCT_RequiredTime, 2, 11);
            this.movableTableLayout2.Controls.Add(this.atbCT_ActualCT, 2, 12);
            this.movableTableLayout2.Controls.Add(this.lblCT_Type, 1, 1);
            this.movableTableLayout2.Controls.Add(this.cmbCT_Type, 2, 1);
            this.movableTableLayout2.Controls.Add(this.cmbCT_LogInactivation, 2, 2);
            this.movableTableLayout2.Controls.Add(this.atbCT_LowDisinfect, 2, 5);
            this.movableTableLayout2.Controls.Add(this.lblCT_ActualLI, 1, 13);
            this.movableTableLayout2.Controls.Add(this.atbCT_ActualLI, 2, 13);
            this.movableTableLayout2.Controls.Add(this.lblCT_RequiredCT, 1, 10);
            this.movableTableLayout2.Controls.Add(this.atbCT_RequiredCT, 2, 10);
            this.movableTableLayout2.Controls.Add(this.rbCT_MethodTable, 2, 7);
            this.movableTableLayout2.Controls.Add(this.rbCT_MethodInterpolated, 2, 8);
            this.movableTableLayout2.Controls.Add(this.rbCT_MethodRegression, 2, 9);
            this.movableTableLayout2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout2.Location = new System.Drawing.Point(3, 3);
            this.movableTableLayout2.Name = "movableTableLayout2";
            this.movableTableLayout2.RowCount = 16;
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout2.Size = new System.Drawing.Size(429, 344);
            this.movableTableLayout2.TabIndex = 0;
            // 
            // lblCT_LogInactivation
            // 
            this.lblCT_LogInactivation.AutoSize = true;
            this.lblCT_LogInactivation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCT_LogInactivation.Location = new System.Drawing.Point(13, 37);
            this.lblCT_LogInactivation.Name = "lblCT_LogInactivation";
            this.lblCT_LogInactivation.Size = new System.Drawing.Size(108, 27);
            this.lblCT_LogInactivation.TabIndex = 0;
            this.lblCT_LogInactivation.Text = "Log Inactivation:";
            this.lblCT_LogInactivation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCT_LowTemp
            // 
            this.lblCT_LowTemp.AutoSize = true;
            this.lblCT_LowTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCT_LowTemp.Location = new System.Drawing.Point(13, 64);
            this.lblCT_LowTemp.Name = "lblCT_LowTemp";
            this.lblCT_LowTemp.Size = new System.Drawing.Size(108, 26);
            this.lblCT_LowTemp.TabIndex = 1;
            this.lblCT_LowTemp.Text = "Low Temp (\u009D\u009D°C):";
            this.lblCT_LowTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCT_HighPH
            // 
            this.lblCT_HighPH.AutoSize = true;
            this.lblCT_HighPH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCT_HighPH.Location = new System.Drawing.Point(13, 90);
            this.lblCT_HighPH.Name = "lblCT_HighPH";
            this.lblCT_HighPH.Size = new System.Drawing.Size(108, 26);
            this.lblCT_HighPH.TabIndex = 2;
            this.lblCT_HighPH.Text = "High pH:";
            this.lblCT_HighPH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCT_LowDisinfect
            // 
            this.lblCT_LowDisinfect.AutoSize = true;
            this.lblCT_LowDisinfect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCT_LowDisinfect.Location = new System.Drawing.Point(13, 116);
            this.lblCT_LowDisinfect.Name = "lblCT_LowDisinfect";
            this.lblCT_LowDisinfect.Size = new System.Drawing.Size(108, 26);
            this.lblCT_LowDisinfect.TabIndex = 3;
            this.lblCT_LowDisinfect.Text = "Low Disinfect (mg/L):";
            this.lblCT_LowDisinfect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCT_ContactTime
            // 
            this.lblCT_ContactTime.AutoSize = true;
            this.lblCT_ContactTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCT_ContactTime.Location = new System.Drawing.Point(13, 142);
            this.lblCT_ContactTime.Name = "lblCT_ContactTime";
            this.lblCT_ContactTime.Size = new System.Drawing.Size(108, 26);
            this.lblCT_ContactTime.TabIndex = 4;
            this.lblCT_ContactTime.Text = "Contact Time (min):";
            this.lblCT_ContactTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // atbCT_LowTemp
            // 
            this.atbCT_LowTemp.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbCT_LowTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbCT_LowTemp.Location = new System.Drawing.Point(127, 67);
            this.atbCT_LowTemp.Name = "atbCT_LowTemp";
            this.atbCT_LowTemp.Size = new System.Drawing.Size(200, 20);
            this.atbCT_LowTemp.TabIndex = 6;
            this.atbCT_LowTemp.OnButtonClick += new System.EventHandler(this.atbCT_LowTemp_OnButtonClick);
            this.atbCT_LowTemp.TextChanged += new System.EventHandler(this.atbCT_LowTemp_TextChanged);
            // 
            // atbCT_HighPH
            // 
            this.atbCT_HighPH.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbCT_HighPH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbCT_HighPH.Location = new System.Drawing.Point(127, 93);
            this.atbCT_HighPH.Name = "atbCT_HighPH";
            this.atbCT_HighPH.Size = new System.Drawing.Size(200, 20);
            this.atbCT_HighPH.TabIndex = 7;
            this.atbCT_HighPH.OnButtonClick += new System.EventHandler(this.atbCT_HighPH_OnButtonClick);
            this.atbCT_HighPH.TextChanged += new System.EventHandler(this.atbCT_HighPH_TextChanged);
            // 
            // atbCT_ContactTime
            // 
            this.atbCT_ContactTime.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbCT_ContactTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbCT_ContactTime.Location = new System.Drawing.Point(127, 145);
            this.atbCT_ContactTime.Name = "atbCT_ContactTime";
            this.atbCT_ContactTime.Size = new System.Drawing.Size(200, 20);
            this.atbCT_ContactTime.TabIndex = 8;
            this.atbCT_ContactTime.OnButtonClick += new System.EventHandler(this.atbCT_ContactTime_OnButtonClick);
            this.atbCT_ContactTime.TextChanged += new System.EventHandler(this.atbCT_ContactTime_TextChanged);
            // 
            // lblCT_RequiredTime
            // 
            this.lblCT_RequiredTime.AutoSize = true;
            this.lblCT_RequiredTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCT_RequiredTime.Location = new System.Drawing.Point(13, 263);
            this.lblCT_RequiredTime.Name = "lblCT_RequiredTime";
            this.lblCT_RequiredTime.Size = new System.Drawing.Size(108, 26);
            this.lblCT_RequiredTime.TabIndex = 15;
            this.lblCT_RequiredTime.Text = "Required Time:";
            this.lblCT_RequiredTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCT_ActualCT
            // 
            this.lblCT_ActualCT.AutoSize = true;
            this.lblCT_ActualCT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCT_ActualCT.Location = new System.Drawing.Point(13, 289);
            this.lblCT_ActualCT.Name = "lblCT_ActualCT";
            this.lblCT_ActualCT.Size = new System.Drawing.Size(108, 26);
            this.lblCT_ActualCT.TabIndex = 16;
            this.lblCT_ActualCT.Text = "Actual CT:";
            this.lblCT_ActualCT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // atbCT_RequiredTime
            // 
            this.atbCT_RequiredTime.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbCT_RequiredTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbCT_RequiredTime.Location = new System.Drawing.Point(127, 266);
            this.atbCT_RequiredTime.Name = "atbCT_RequiredTime";
            this.atbCT_RequiredTime.ReadOnly = true;
            this.atbCT_RequiredTime.Size = new System.Drawing.Size(200, 20);
            this.atbCT_RequiredTime.TabIndex = 17;
            // 
            // atbCT_ActualCT
            // 
            this.atbCT_ActualCT.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbCT_ActualCT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbCT_ActualCT.Location = new System.Drawing.Point(127, 292);
            this.atbCT_ActualCT.Name = "atbCT_ActualCT";
            this.atbCT_ActualCT.ReadOnly = true;
            this.atbCT_ActualCT.Size = new System.Drawing.Size(200, 20);
            this.atbCT_ActualCT.TabIndex = 18;
            // 
            // lblCT_Type
            // 
            this.lblCT_Type.AutoSize = true;
            this.lblCT_Type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCT_Type.Location = new System.Drawing.Point(13, 10);
            this.lblCT_Type.Name = "lblCT_Type";
            this.lblCT_Type.Size = new System.Drawing.Size(108, 27);
            this.lblCT_Type.TabIndex = 19;
            this.lblCT_Type.Text = "Type:";
            this.lblCT_Type.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCT_Type
            // 
            this.cmbCT_Type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbCT_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCT_Type.FormattingEnabled = true;
            this.cmbCT_Type.Location = new System.Drawing.Point(127, 13);
            this.cmbCT_Type.Name = "cmbCT_Type";
            this.cmbCT_Type.Size = new System.Drawing.Size(200, 21);
            this.cmbCT_Type.TabIndex = 20;
            this.cmbCT_Type.SelectedIndexChanged += new System.EventHandler(this.cmbCT_Type_SelectedIndexChanged);
            // 
            // cmbCT_LogInactivation
            // 
            this.cmbCT_LogInactivation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbCT_LogInactivation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCT_LogInactivation.FormattingEnabled = true;
            this.cmbCT_LogInactivation.Location = new System.Drawing.Point(127, 40);
            this.cmbCT_LogInactivation.Name = "cmbCT_LogInactivation";
            this.cmbCT_LogInactivation.Size = new System.Drawing.Size(200, 21);
            this.cmbCT_LogInactivation.TabIndex = 9;
            this.cmbCT_LogInactivation.SelectedIndexChanged += new System.EventHandler(this.cmbCT_LogInactivation_SelectedIndexChanged);
            // 
            // atbCT_LowDisinfect
            // 
            this.atbCT_LowDisinfect.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbCT_LowDisinfect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbCT_LowDisinfect.Location = new System.Drawing.Point(127, 119);
            this.atbCT_LowDisinfect.Name = "atbCT_LowDisinfect";
            this.atbCT_LowDisinfect.Size = new System.Drawing.Size(200, 20);
            this.atbCT_LowDisinfect.TabIndex = 5;
            this.atbCT_LowDisinfect.OnButtonClick += new System.EventHandler(this.atbCT_LowDisinfect_OnButtonClick);
            this.atbCT_LowDisinfect.TextChanged += new System.EventHandler(this.atbCT_LowDisinfect_TextChanged);
            // 
            // lblCT_ActualLI
            // 
            this.lblCT_ActualLI.AutoSize = true;
            this.lblCT_ActualLI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCT_ActualLI.Location = new System.Drawing.Point(13, 315);
            this.lblCT_ActualLI.Name = "lblCT_ActualLI";
            this.lblCT_ActualLI.Size = new System.Drawing.Size(108, 26);
            this.lblCT_ActualLI.TabIndex = 21;
            this.lblCT_ActualLI.Text = "Actual LI:";
            this.lblCT_ActualLI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // atbCT_ActualLI
            // 
            this.atbCT_ActualLI.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbCT_ActualLI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbCT_ActualLI.Location = new System.Drawing.Point(127, 318);
            this.atbCT_ActualLI.Name = "atbCT_ActualLI";
            this.atbCT_ActualLI.ReadOnly = true;
            this.atbCT_ActualLI.Size = new System.Drawing.Size(200, 20);
            this.atbCT_ActualLI.TabIndex = 22;
            // 
            // lblCT_RequiredCT
            // 
            this.lblCT_RequiredCT.AutoSize = true;
            this.lblCT_RequiredCT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCT_RequiredCT.Location = new System.Drawing.Point(13, 237);
            this.lblCT_RequiredCT.Name = "lblCT_RequiredCT";
            this.lblCT_RequiredCT.Size = new System.Drawing.Size(108, 26);
            this.lblCT_RequiredCT.TabIndex = 10;
            this.lblCT_RequiredCT.Text = "Required CT:";
            this.lblCT_RequiredCT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // atbCT_RequiredCT
            // 
            this.atbCT_RequiredCT.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbCT_RequiredCT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbCT_RequiredCT.Location = new System.Drawing.Point(127, 240);
            this.atbCT_RequiredCT.Name = "atbCT_RequiredCT";
            this.atbCT_RequiredCT.ReadOnly = true;
            this.atbCT_RequiredCT.Size = new System.Drawing.Size(200, 20);
            this.atbCT_RequiredCT.TabIndex = 11;
            // 
            // rbCT_MethodTable
            // 
            this.rbCT_MethodTable.AutoSize = true;
            this.rbCT_MethodTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbCT_MethodTable.Location = new System.Drawing.Point(127, 171);
            this.rbCT_MethodTable.Name = "rbCT_MethodTable";
            this.rbCT_MethodTable.Size = new System.Drawing.Size(200, 17);
            this.rbCT_MethodTable.TabIndex = 12;
            this.rbCT_MethodTable.TabStop = true;
            this.rbCT_MethodTable.Text = "Table";
            this.rbCT_MethodTable.UseVisualStyleBackColor = true;
            this.rbCT_MethodTable.Click += new System.EventHandler(this.rbCT_MethodTable_Click);
            // 
            // rbCT_MethodInterpolated
            // 
            this.rbCT_MethodInterpolated.AutoSize = true;
            this.rbCT_MethodInterpolated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbCT_MethodInterpolated.Location = new System.Drawing.Point(127, 194);
            this.rbCT_MethodInterpolated.Name = "rbCT_MethodInterpolated";
            this.rbCT_MethodInterpolated.Size = new System.Drawing.Size(200, 17);
            this.rbCT_MethodInterpolated.TabIndex = 13;
            this.rbCT_MethodInterpolated.TabStop = true;
            this.rbCT_MethodInterpolated.Text = "Interpolated";
            this.rbCT_MethodInterpolated.UseVisualStyleBackColor = true;
            this.rbCT_MethodInterpolated.Click += new System.EventHandler(this.rbCT_MethodInterpolated_Click);
            // 
            // rbCT_MethodRegression
            // 
            this.rbCT_MethodRegression.AutoSize = true;
            this.rbCT_MethodRegression.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbCT_MethodRegression.Location = new System.Drawing.Point(127, 217);
            this.rbCT_MethodRegression.Name = "rbCT_MethodRegression";
            this.rbCT_MethodRegression.Size = new System.Drawing.Size(200, 17);
            this.rbCT_MethodRegression.TabIndex = 14;
            this.rbCT_MethodRegression.TabStop = true;
            this.rbCT_MethodRegression.Text = "Regression Method";
            this.rbCT_MethodRegression.UseVisualStyleBackColor = true;
            this.rbCT_MethodRegression.Click += new System.EventHandler(this.rbCT_MethodRegression_Click);
            // 
            // tabPageLimeSoda
            // 
            this.tabPageLimeSoda.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageLimeSoda.Controls.Add(this.movableTableLayout3);
            this.tabPageLimeSoda.Location = new System.Drawing.Point(4, 23);
            this.tabPageLimeSoda.Name = "tabPageLimeSoda";
            this.tabPageLimeSoda.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLimeSoda.Size = new System.Drawing.Size(435, 350);
            this.tabPageLimeSoda.TabIndex = 2;
            this.tabPageLimeSoda.Text = "Lime/Soda";
            // 
            // movableTableLayout3
            // 
            this.movableTableLayout3.ColumnCount = 5;
            this.movableTableLayout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout3.Controls.Add(this.lblLimeSoda_CarbonDioxide, 1, 1);
            this.movableTableLayout3.Controls.Add(this.lblLimeSoda_BicarbonateHardness, 1, 2);
            this.movableTableLayout3.Controls.Add(this.lblLimeSoda_MagnesiumHardness, 1, 3);
            this.movableTableLayout3.Controls.Add(this.lblLimeSoda_ExcessHydroxideAlk, 1, 4);
            this.movableTableLayout3.Controls.Add(this.lblLimeSoda_PurityOfLime, 1, 5);
            this.movableTableLayout3.Controls.Add(this.lblLimeSoda_LimePercentExcess, 1, 6);
            this.movableTableLayout3.Controls.Add(this.lblLimeSoda_HydratedLime, 1, 7);
            this.movableTableLayout3.Controls.Add(this.lblLimeSoda_QuickLime, 1, 8);
            this.movableTableLayout3.Controls.Add(this.lblLimeSoda_NonCarbonateHardness, 1, 10);
            this.movableTableLayout3.Controls.Add(this.lblLimeSoda_PurityOfSoda, 1, 11);
            this.movableTableLayout3.Controls.Add(this.lblLimeSoda_SodaPercentExcess, 1, 12);
            this.movableTableLayout3.Controls.Add(this.lblLimeSoda_Soda, 1, 13);
            this.movableTableLayout3.Controls.Add(this.atbLimeSoda_CarbonDioxide, 2, 1);
            this.movableTableLayout3.Controls.Add(this.atbLimeSoda_BicarbonateHardness, 2, 2);
            this.movableTableLayout3.Controls.Add(this.atbLimeSoda_MagnesiumHardness, 2, 3);
            this.movableTableLayout3.Controls.Add(this.atbLimeSoda_ExcessHydroxideAlk, 2, 4);
            this.movableTableLayout3.Controls.Add(this.atbLimeSoda_PurityOfLime, 2, 5);
            this.movableTableLayout3.Controls.Add(this.atbLimeSoda_LimePercentExcess, 2, 6);
            this.movableTableLayout3.Controls.Add(this.atbLimeSoda_HydratedLime, 2, 7);
            this.movableTableLayout3.Controls.Add(this.atbLimeSoda_QuickLime, 2, 8);
            this.movableTableLayout3.Controls.Add(this.atbLimeSoda_NonCarbonateHardness, 2, 10);
            this.movableTableLayout3.Controls.Add(this.atbLimeSoda_PurityOfSoda, 2, 11);
            this.movableTableLayout3.Controls.Add(this.atbLimeSoda_SodaPercentExcess, 2, 12);
            this.movableTableLayout3.Controls.Add(this.atbLimeSoda_Soda, 2, 13);
            this.movableTableLayout3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout3.Location = new System.Drawing.Point(3, 3);
            this.movableTableLayout3.Name = "movableTableLayout3";
            this.movableTableLayout3.RowCount = 16;
            this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout3.Size = new System.Drawing.Size(429, 344);
            this.movableTableLayout3.TabIndex = 0;
            // 
            // lblLimeSoda_CarbonDioxide
            // 
            this.lblLimeSoda_CarbonDioxide.AutoSize = true;
            this.lblLimeSoda_CarbonDioxide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLimeSoda_CarbonDioxide.Location = new System.Drawing.Point(13, 10);
            this.lblLimeSoda_CarbonDioxide.Name = "lblLimeSoda_CarbonDioxide";
            this.lblLimeSoda_CarbonDioxide.Size = new System.Drawing.Size(164, 26);
            this.lblLimeSoda_CarbonDioxide.TabIndex = 1;
            this.lblLimeSoda_CarbonDioxide.Text = "Carbon Dioxide CO2 (mg/L):";
            this.lblLimeSoda_CarbonDioxide.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLimeSoda_BicarbonateHardness
            // 
            this.lblLimeSoda_BicarbonateHardness.AutoSize = true;
            this.lblLimeSoda_BicarbonateHardness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLimeSoda_BicarbonateHardness.Location = new System.Drawing.Point(13, 36);
            this.lblLimeSoda_BicarbonateHardness.Name = "lblLimeSoda_BicarbonateHardness";
            this.lblLimeSoda_BicarbonateHardness.Size = new System.Drawing.Size(164, 26);
            this.lblLimeSoda_BicarbonateHardness.TabIndex = 2;
            this.lblLimeSoda_BicarbonateHardness.Text = "Bicarbonate Hardness (mg/L):";
            this.lblLimeSoda_BicarbonateHardness.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLimeSoda_MagnesiumHardness
            // 
            this.lblLimeSoda_MagnesiumHardness.AutoSize = true;
            this.lblLimeSoda_MagnesiumHardness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLimeSoda_MagnesiumHardness.Location = new System.Drawing.Point(13, 62);
            this.lblLimeSoda_MagnesiumHardness.Name = "lblLimeSoda_MagnesiumHardness";
            this.lblLimeSoda_MagnesiumHardness.Size = new System.Drawing.Size(164, 26);
            this.lblLimeSoda_MagnesiumHardness.TabIndex = 3;
            this.lblLimeSoda_MagnesiumHardness.Text = "Magnesium Hardness (mg/L):";
            this.lblLimeSoda_MagnesiumHardness.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLimeSoda_ExcessHydroxideAlk
            // 
            this.lblLimeSoda_ExcessHydroxideAlk.AutoSize = true;
            this.lblLimeSoda_ExcessHydroxideAlk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLimeSoda_ExcessHydroxideAlk.Location = new System.Drawing.Point(13, 88);
            this.lblLimeSoda_ExcessHydroxideAlk.Name = "lblLimeSoda_ExcessHydroxideAlk";
            this.lblLimeSoda_ExcessHydroxideAlk.Size = new System.Drawing.Size(164, 26);
            this.lblLimeSoda_ExcessHydroxideAlk.TabIndex = 4;
            this.lblLimeSoda_ExcessHydroxideAlk.Text = "Excess Hydroxide Alk (mg/L):";
            this.lblLimeSoda_ExcessHydroxideAlk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLimeSoda_PurityOfLime
            // 
            this.lblLimeSoda_PurityOfLime.AutoSize = true;
            this.lblLimeSoda_PurityOfLime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLimeSoda_PurityOfLime.Location = new System.Drawing.Point(13, 114);
            this.lblLimeSoda_PurityOfLime.Name = "lblLimeSoda_PurityOfLime";
            this.lblLimeSoda_PurityOfLime.Size = new System.Drawing.Size(164, 26);
            this.lblLimeSoda_PurityOfLime.TabIndex = 5;
            this.lblLimeSoda_PurityOfLime.Text = "Purity Of Lime (%):";
            this.lblLimeSoda_PurityOfLime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLimeSoda_LimePercentExcess
            // 
            this.lblLimeSoda_LimePercentExcess.AutoSize = true;
            this.lblLimeSoda_LimePercentExcess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLimeSoda_LimePercentExcess.Location = new System.Drawing.Point(13, 140);
            this.lblLimeSoda_LimePercentExcess.Name = "lblLimeSoda_LimePercentExcess";
            this.lblLimeSoda_LimePercentExcess.Size = new System.Drawing.Size(164, 26);
            this.lblLimeSoda_LimePercentExcess.TabIndex = 6;
            this.lblLimeSoda_LimePercentExcess.Text = "Percent Excess (%):";
            this.lblLimeSoda_LimePercentExcess.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLimeSoda_HydratedLime
            // 
            this.lblLimeSoda_HydratedLime.AutoSize = true;
            this.lblLimeSoda_HydratedLime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLimeSoda_HydratedLime.Location = new System.Drawing.Point(13, 166);
            this.lblLimeSoda_HydratedLime.Name = "lblLimeSoda_HydratedLime";
            this.lblLimeSoda_HydratedLime.Size = new System.Drawing.Size(164, 26);
            this.lblLimeSoda_HydratedLime.TabIndex = 7;
            this.lblLimeSoda_HydratedLime.Text = "Hydrated Lime CaOH2 (mg/L):";
            this.lblLimeSoda_HydratedLime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLimeSoda_QuickLime
            // 
            this.lblLimeSoda_QuickLime.AutoSize = true;
            this.lblLimeSoda_QuickLime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLimeSoda_QuickLime.Location = new System.Drawing.Point(13, 192);
            this.lblLimeSoda_QuickLime.Name = "lblLimeSoda_QuickLime";
            this.lblLimeSoda_QuickLime.Size = new System.Drawing.Size(164, 26);
            this.lblLimeSoda_QuickLime.TabIndex = 8;
            this.lblLimeSoda_QuickLime.Text = "Quick Lime CaO (mg/L):";
            this.lblLimeSoda_QuickLime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLimeSoda_NonCarbonateHardness
            // 
            this.lblLimeSoda_NonCarbonateHardness.AutoSize = true;
            this.lblLimeSoda_NonCarbonateHardness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLimeSoda_NonCarbonateHardness.Location = new System.Drawing.Point(13, 228);
            this.lblLimeSoda_NonCarbonateHardness.Name = "lblLimeSoda_NonCarbonateHardness";
            this.lblLimeSoda_NonCarbonateHardness.Size = new System.Drawing.Size(164, 26);
            this.lblLimeSoda_NonCarbonateHardness.TabIndex = 9;
            this.lblLimeSoda_NonCarbonateHardness.Text = "Non-Carbonate Hardness (mg/L):";
            this.lblLimeSoda_NonCarbonateHardness.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLimeSoda_PurityOfSoda
            // 
            this.lblLimeSoda_PurityOfSoda.AutoSize = true;
            this.lblLimeSoda_PurityOfSoda.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLimeSoda_PurityOfSoda.Location = new System.Drawing.Point(13, 254);
            this.lblLimeSoda_PurityOfSoda.Name = "lblLimeSoda_PurityOfSoda";
            this.lblLimeSoda_PurityOfSoda.Size = new System.Drawing.Size(164, 26);
            this.lblLimeSoda_PurityOfSoda.TabIndex = 10;
            this.lblLimeSoda_PurityOfSoda.Text = "Purity Of Soda (%):";
            this.lblLimeSoda_PurityOfSoda.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLimeSoda_SodaPercentExcess
            // 
            this.lblLimeSoda_SodaPercentExcess.AutoSize = true;
            this.lblLimeSoda_SodaPercentExcess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLimeSoda_SodaPercentExcess.Location = new System.Drawing.Point(13, 280);
            this.lblLimeSoda_SodaPercentExcess.Name = "lblLimeSoda_SodaPercentExcess";
            this.lblLimeSoda_SodaPercentExcess.Size = new System.Drawing.Size(164, 26);
            this.lblLimeSoda_SodaPercentExcess.TabIndex = 11;
            this.lblLimeSoda_SodaPercentExcess.Text = "Soda Percent Excess (%):";
            this.lblLimeSoda_SodaPercentExcess.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLimeSoda_Soda
            // 
            this.lblLimeSoda_Soda.AutoSize = true;
            this.lblLimeSoda_Soda.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLimeSoda_Soda.Location = new System.Drawing.Point(13, 306);
            this.lblLimeSoda_Soda.Name = "lblLimeSoda_Soda";
            this.lblLimeSoda_Soda.Size = new System.Drawing.Size(164, 26);
            this.lblLimeSoda_Soda.TabIndex = 12;
            this.lblLimeSoda_Soda.Text = "Soda Na2CO3 (mg/L):";
            this.lblLimeSoda_Soda.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // atbLimeSoda_CarbonDioxide
            // 
            this.atbLimeSoda_CarbonDioxide.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbLimeSoda_CarbonDioxide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbLimeSoda_CarbonDioxide.Location = new System.Drawing.Point(183, 13);
            this.atbLimeSoda_CarbonDioxide.Name = "atbLimeSoda_CarbonDioxide";
            this.atbLimeSoda_CarbonDioxide.Size = new System.Drawing.Size(200, 20);
            this.atbLimeSoda_CarbonDioxide.TabIndex = 13;
            this.atbLimeSoda_CarbonDioxide.OnButtonClick += new System.EventHandler(this.atbLimeSoda_CarbonDioxide_OnButtonClick);
            this.atbLimeSoda_CarbonDioxide.TextChanged += new System.EventHandler(this.atbLimeSoda_CarbonDioxide_TextChanged);
            // 
            // atbLimeSoda_BicarbonateHardness
            // 
            this.atbLimeSoda_BicarbonateHardness.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbLimeSoda_BicarbonateHardness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbLimeSoda_BicarbonateHardness.Location = new System.Drawing.Point(183, 39);
            this.atbLimeSoda_BicarbonateHardness.Name = "atbLimeSoda_BicarbonateHardness";
            this.atbLimeSoda_BicarbonateHardness.Size = new System.Drawing.Size(200, 20);
            this.atbLimeSoda_BicarbonateHardness.TabIndex = 14;
            this.atbLimeSoda_BicarbonateHardness.OnButtonClick += new System.EventHandler(this.atbLimeSoda_BicarbonateHardness_OnButtonClick);
            this.atbLimeSoda_BicarbonateHardness.TextChanged += new System.EventHandler(this.atbLimeSoda_BicarbonateHardness_TextChanged);
            // 
            // atbLimeSoda_MagnesiumHardness
            // 
            this.atbLimeSoda_MagnesiumHardness.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbLimeSoda_MagnesiumHardness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbLimeSoda_MagnesiumHardness.Location = new System.Drawing.Point(183, 65);
            this.atbLimeSoda_MagnesiumHardness.Name = "atbLimeSoda_MagnesiumHardness";
            this.atbLimeSoda_MagnesiumHardness.Size = new System.Drawing.Size(200, 20);
            this.atbLimeSoda_MagnesiumHardness.TabIndex = 15;
            this.atbLimeSoda_MagnesiumHardness.OnButtonClick += new System.EventHandler(this.atbLimeSoda_MagnesiumHardness_OnButtonClick);
            this.atbLimeSoda_MagnesiumHardness.TextChanged += new System.EventHandler(this.atbLimeSoda_MagnesiumHardness_TextChanged);
            // 
            // atbLimeSoda_ExcessHydroxideAlk
            // 
            this.atbLimeSoda_ExcessHydroxideAlk.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbLimeSoda_ExcessHydroxideAlk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbLimeSoda_ExcessHydroxideAlk.Location = new System.Drawing.Point(183, 91);
            this.atbLimeSoda_ExcessHydroxideAlk.Name = "atbLimeSoda_ExcessHydroxideAlk";
            this.atbLimeSoda_ExcessHydroxideAlk.Size = new System.Drawing.Size(200, 20);
            this.atbLimeSoda_ExcessHydroxideAlk.TabIndex = 16;
            this.atbLimeSoda_ExcessHydroxideAlk.OnButtonClick += new System.EventHandler(this.atbLimeSoda_ExcessHydroxideAlk_OnButtonClick);
            this.atbLimeSoda_ExcessHydroxideAlk.TextChanged += new System.EventHandler(this.atbLimeSoda_ExcessHydroxideAlk_TextChanged);
            // 
            // atbLimeSoda_PurityOfLime
            // 
            this.atbLimeSoda_PurityOfLime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbLimeSoda_PurityOfLime.Location = new System.Drawing.Point(183, 117);
            this.atbLimeSoda_PurityOfLime.Name = "atbLimeSoda_PurityOfLime";
            this.atbLimeSoda_PurityOfLime.Size = new System.Drawing.Size(200, 20);
            this.atbLimeSoda_PurityOfLime.TabIndex = 17;
            this.atbLimeSoda_PurityOfLime.TextChanged += new System.EventHandler(this.atbLimeSoda_PurityOfLime_TextChanged);
            // 
            // atbLimeSoda_LimePercentExcess
            // 
            this.atbLimeSoda_LimePercentExcess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbLimeSoda_LimePercentExcess.Location = new System.Drawing.Point(183, 143);
            this.atbLimeSoda_LimePercentExcess.Name = "atbLimeSoda_LimePercentExcess";
            this.atbLimeSoda_LimePercentExcess.Size = new System.Drawing.Size(200, 20);
            this.atbLimeSoda_LimePercentExcess.TabIndex = 18;
            this.atbLimeSoda_LimePercentExcess.TextChanged += new System.EventHandler(this.atbLimeSoda_LimePercentExcess_TextChanged);
            // 
            // atbLimeSoda_HydratedLime
            // 
            this.atbLimeSoda_HydratedLime.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLimeSoda_HydratedLime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbLimeSoda_HydratedLime.Location = new System.Drawing.Point(183, 169);
            this.atbLimeSoda_HydratedLime.Name = "atbLimeSoda_HydratedLime";
            this.atbLimeSoda_HydratedLime.ReadOnly = true;
            this.atbLimeSoda_HydratedLime.Size = new System.Drawing.Size(200, 20);
            this.atbLimeSoda_HydratedLime.TabIndex = 19;
            // 
            // atbLimeSoda_QuickLime
            // 
            this.atbLimeSoda_QuickLime.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLimeSoda_QuickLime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbLimeSoda_QuickLime.Location = new System.Drawing.Point(183, 195);
            this.atbLimeSoda_QuickLime.Name = "atbLimeSoda_QuickLime";
            this.atbLimeSoda_QuickLime.ReadOnly = true;
            this.atbLimeSoda_QuickLime.Size = new System.Drawing.Size(200, 20);
            this.atbLimeSoda_QuickLime.TabIndex = 20;
            // 
            // atbLimeSoda_NonCarbonateHardness
            // 
            this.atbLimeSoda_NonCarbonateHardness.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbLimeSoda_NonCarbonateHardness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbLimeSoda_NonCarbonateHardness.Location = new System.Drawing.Point(183, 231);
            this.atbLimeSoda_NonCarbonateHardness.Name = "atbLimeSoda_NonCarbonateHardness";
            this.atbLimeSoda_NonCarbonateHardness.Size = new System.Drawing.Size(200, 20);
            this.atbLimeSoda_NonCarbonateHardness.TabIndex = 21;
            this.atbLimeSoda_NonCarbonateHardness.OnButtonClick += new System.EventHandler(this.atbLimeSoda_NonCarbonateHardness_OnButtonClick);
            this.atbLimeSoda_NonCarbonateHardness.TextChanged += new System.EventHandler(this.atbLimeSoda_PurityOfSoda_TextChanged);
            // 
            // atbLimeSoda_PurityOfSoda
            // 
            this.atbLimeSoda_PurityOfSoda.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbLimeSoda_PurityOfSoda.Location = new System.Drawing.Point(183, 257);
            this.atbLimeSoda_PurityOfSoda.Name = "atbLimeSoda_PurityOfSoda";
            this.atbLimeSoda_PurityOfSoda.Size = new System.Drawing.Size(200, 20);
            this.atbLimeSoda_PurityOfSoda.TabIndex = 22;
            this.atbLimeSoda_PurityOfSoda.TextChanged += new System.EventHandler(this.atbLimeSoda_PurityOfSoda_TextChanged);
            // 
            // atbLimeSoda_SodaPercentExcess
            // 
            this.atbLimeSoda_SodaPercentExcess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbLimeSoda_SodaPercentExcess.Location = new System.Drawing.Point(183, 283);
            this.atbLimeSoda_SodaPercentExcess.Name = "atbLimeSoda_SodaPercentExcess";
            this.atbLimeSoda_SodaPercentExcess.Size = new System.Drawing.Size(200, 20);
            this.atbLimeSoda_SodaPercentExcess.TabIndex = 23;
            this.atbLimeSoda_SodaPercentExcess.TextChanged += new System.EventHandler(this.atbLimeSoda_SodaPercentExcess_TextChanged);
            // 
            // atbLimeSoda_Soda
            // 
            this.atbLimeSoda_Soda.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLimeSoda_Soda.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbLimeSoda_Soda.Location = new System.Drawing.Point(183, 309);
            this.atbLimeSoda_Soda.Name = "atbLimeSoda_Soda";
            this.atbLimeSoda_Soda.ReadOnly = true;
            this.atbLimeSoda_Soda.Size = new System.Drawing.Size(200, 20);
            this.atbLimeSoda_Soda.TabIndex = 24;
            // 
            // tabPageMineralizationResidual
            // 
            this.tabPageMineralizationResidual.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageMineralizationResidual.Controls.Add(this.movableTableLayout4);
            this.tabPageMineralizationResidual.Location = new System.Drawing.Point(4, 23);
            this.tabPageMineralizationResidual.Name = "tabPageMineralizationResidual";
            this.tabPageMineralizationResidual.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMineralizationResidual.Size = new System.Drawing.Size(435, 350);
            this.tabPageMineralizationResidual.TabIndex = 3;
            this.tabPageMineralizationResidual.Text = "Mineralization Residual";
            // 
            // movableTableLayout4
            // 
            this.movableTableLayout4.ColumnCount = 4;
            this.movableTableLayout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout4.Controls.Add(this.lblMineralizationResidual_FLP, 1, 1);
            this.movableTableLayout4.Controls.Add(this.lblMineralizationResidual_Date, 1, 2);
            this.movableTableLayout4.Controls.Add(this.lblMineralizationResidual_1stYearRes, 1, 3);
            this.movableTableLayout4.Controls.Add(this.lblMineralizationResidual_2ndYearRes, 1, 4);
            this.movableTableLayout4.Controls.Add(this.lblMineralizationResidual_3rdYearRes, 1, 5);
            this.movableTableLayout4.Controls.Add(this.lblMineralizationResidual_4thYearRes, 1, 6);
            this.movableTableLayout4.Controls.Add(this.lblMineralizationResidual_PresentYear, 1, 7);
            this.movableTableLayout4.Controls.Add(this.lblMineralizationResidual_Residual, 1, 8);
            this.movableTableLayout4.Controls.Add(this.lblMineralizationResidual_TotalAvailable, 1, 9);
            this.movableTableLayout4.Controls.Add(this.atbMineralizationResidual_FLP, 2, 1);
            this.movableTableLayout4.Controls.Add(this.atbMineralizationResidual_Date, 2, 2);
            this.movableTableLayout4.Controls.Add(this.atbMineralizationResidual_1stYearRes, 2, 3);
            this.movableTableLayout4.Controls.Add(this.atbMineralizationResidual_2ndYearRes, 2, 4);
            this.movableTableLayout4.Controls.Add(this.atbMineralizationResidual_3rdYearRes, 2, 5);
            this.movableTableLayout4.Controls.Add(this.atbMineralizationResidual_4thYearRes, 2, 6);
            this.movableTableLayout4.Controls.Add(this.atbMineralizationResidual_PresentYear, 2, 7);
            this.movableTableLayout4.Controls.Add(this.atbMineralizationResidual_Residual, 2, 8);
            this.movableTableLayout4.Controls.Add(this.atbMineralizationResidual_TotalAvailable, 2, 9);
            this.movableTableLayout4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout4.Location = new System.Drawing.Point(3, 3);
            this.movableTableLayout4.Name = "movableTableLayout4";
            this.movableTableLayout4.RowCount = 12;
            this.movableTableLayout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout4.Size = new System.Drawing.Size(429, 344);
            this.movableTableLayout4.TabIndex = 0;
            // 
            // lblMineralizationResidual_FLP
            // 
            this.lblMineralizationResidual_FLP.AutoSize = true;
            this.lblMineralizationResidual_FLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMineralizationResidual_FLP.Location = new System.Drawing.Point(13, 10);
            this.lblMineralizationResidual_FLP.Name = "lblMineralizationResidual_FLP";
            this.lblMineralizationResidual_FLP.Size = new System.Drawing.Size(114, 26);
            this.lblMineralizationResidual_FLP.TabIndex = 0;
            this.lblMineralizationResidual_FLP.Text = "FLP:";
            this.lblMineralizationResidual_FLP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMineralizationResidual_Date
            // 
            this.lblMineralizationResidual_Date.AutoSize = true;
            this.lblMineralizationResidual_Date.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMineralizationResidual_Date.Location = new System.Drawing.Point(13, 36);
            this.lblMineralizationResidual_Date.Name = "lblMineralizationResidual_Date";
            this.lblMineralizationResidual_Date.Size = new System.Drawing.Size(114, 26);
            this.lblMineralizationResidual_Date.TabIndex = 2;
            this.lblMineralizationResidual_Date.Text = "Date:";
            this.lblMineralizationResidual_Date.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMineralizationResidual_1stYearRes
            // 
            this.lblMineralizationResidual_1stYearRes.AutoSize = true;
            this.lblMineralizationResidual_1stYearRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMineralizationResidual_1stYearRes.Location = new System.Drawing.Point(13, 62);
            this.lblMineralizationResidual_1stYearRes.Name = "lblMineralizationResidual_1stYearRes";
            this.lblMineralizationResidual_1stYearRes.Size = new System.Drawing.Size(114, 26);
            this.lblMineralizationResidual_1stYearRes.TabIndex = 3;
            this.lblMineralizationResidual_1stYearRes.Text = "1st Year Residual (%):";
            this.lblMineralizationResidual_1stYearRes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMineralizationResidual_2ndYearRes
            // 
            this.lblMineralizationResidual_2ndYearRes.AutoSize = true;
            this.lblMineralizationResidual_2ndYearRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMineralizationResidual_2ndYearRes.Location = new System.Drawing.Point(13, 88);
            this.lblMineralizationResidual_2ndYearRes.Name = "lblMineralizationResidual_2ndYearRes";
            this.lblMineralizationResidual_2ndYearRes.Size = new System.Drawing.Size(114, 26);
            this.lblMineralizationResidual_2ndYearRes.TabIndex = 4;
            this.lblMineralizationResidual_2ndYearRes.Text = "2nd Year Residual (%):";
            this.lblMineralizationResidual_2ndYearRes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMineralizationResidual_3rdYearRes
            // 
            this.lblMineralizationResidual_3rdYearRes.AutoSize = true;
            this.lblMineralizationResidual_3rdYearRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMineralizationResidual_3rdYearRes.Location = new System.Drawing.Point(13, 114);
            this.lblMineralizationResidual_3rdYearRes.Name = "lblMineralizationResidual_3rdYearRes";
            this.lblMineralizationResidual_3rdYearRes.Size = new System.Drawing.Size(114, 26);
            this.lblMineralizationResidual_3rdYearRes.TabIndex = 5;
            this.lblMineralizationResidual_3rdYearRes.Text = "3rd Year Residual (%):";
            this.lblMineralizationResidual_3rdYearRes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMineralizationResidual_4thYearRes
            // 
            this.lblMineralizationResidual_4thYearRes.AutoSize = true;
            this.lblMineralizationResidual_4thYearRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMineralizationResidual_4thYearRes.Location = new System.Drawing.Point(13, 140);
            this.lblMineralizationResidual_4thYearRes.Name = "lblMineralizationResidual_4thYearRes";
            this.lblMineralizationResidual_4thYearRes.Size = new System.Drawing.Size(114, 26);
            this.lblMineralizationResidual_4thYearRes.TabIndex = 6;
            this.lblMineralizationResidual_4thYearRes.Text = "4th Year Residual (%):";
            this.lblMineralizationResidual_4thYearRes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMineralizationResidual_PresentYear
            // 
            this.lblMineralizationResidual_PresentYear.AutoSize = true;
            this.lblMineralizationResidual_PresentYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMineralizationResidual_PresentYear.Location = new System.Drawing.Point(13, 166);
            this.lblMineralizationResidual_PresentYear.Name = "lblMineralizationResidual_PresentYear";
            this.lblMineralizationResidual_PresentYear.Size = new System.Drawing.Size(114, 26);
            this.lblMineralizationResidual_PresentYear.TabIndex = 7;
            this.lblMineralizationResidual_PresentYear.Text = "Present Year:";
            this.lblMineralizationResidual_PresentYear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMineralizationResidual_Residual
            // 
            this.lblMineralizationResidual_Residual.AutoSize = true;
            this.lblMineralizationResidual_Residual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMineralizationResidual_Residual.Location = new System.Drawing.Point(13, 192);
            this.lblMineralizationResidual_Residual.Name = "lblMineralizationResidual_Residual";
            this.lblMineralizationResidual_Residual.Size = new System.Drawing.Size(114, 26);
            this.lblMineralizationResidual_Residual.TabIndex = 8;
            this.lblMineralizationResidual_Residual.Text = "Residual:";
            this.lblMineralizationResidual_Residual.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMineralizationResidual_TotalAvailable
            // 
            this.lblMineralizationResidual_TotalAvailable.AutoSize = true;
            this.lblMineralizationResidual_TotalAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMineralizationResidual_TotalAvailable.Location = new System.Drawing.Point(13, 218);
            this.lblMineralizationResidual_TotalAvailable.Name = "lblMineralizationResidual_TotalAvailable";
            this.lblMineralizationResidual_TotalAvailable.Size = new System.Drawing.Size(114, 26);
            this.lblMineralizationResidual_TotalAvailable.TabIndex = 9;
            this.lblMineralizationResidual_TotalAvailable.Text = "Total Available:";
            this.lblMineralizationResidual_TotalAvailable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // atbMineralizationResidual_FLP
            // 
            this.atbMineralizationResidual_FLP.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbMineralizationResidual_FLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbMineralizationResidual_FLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbMineralizationResidual_FLP.Location = new System.Drawing.Point(133, 13);
            this.atbMineralizationResidual_FLP.Name = "atbMineralizationResidual_FLP";
            this.atbMineralizationResidual_FLP.ReadOnly = true;
            this.atbMineralizationResidual_FLP.Size = new System.Drawing.Size(283, 20);
            this.atbMineralizationResidual_FLP.TabIndex = 10;
            this.atbMineralizationResidual_FLP.OnButtonClick += new System.EventHandler(this.atbMineralizationResidual_Location_OnButtonClick);
            // 
            // atbMineralizationResidual_Date
            // 
            this.atbMineralizationResidual_Date.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Calendar;
            this.atbMineralizationResidual_Date.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbMineralizationResidual_Date.Location = new System.Drawing.Point(133, 39);
            this.atbMineralizationResidual_Date.Name = "atbMineralizationResidual_Date";
            this.atbMineralizationResidual_Date.Size = new System.Drawing.Size(283, 20);
            this.atbMineralizationResidual_Date.TabIndex = 12;
            this.atbMineralizationResidual_Date.OnButtonClick += new System.EventHandler(this.atbMineralizationResidual_Date_OnButtonClick);
            this.atbMineralizationResidual_Date.Validated += new System.EventHandler(this.atbMineralizationResidual_Date_Validated);
            // 
            // atbMineralizationResidual_1stYearRes
            // 
            this.atbMineralizationResidual_1stYearRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbMineralizationResidual_1stYearRes.Location = new System.Drawing.Point(133, 65);
            this.atbMineralizationResidual_1stYearRes.Name = "atbMineralizationResidual_1stYearRes";
            this.atbMineralizationResidual_1stYearRes.Size = new System.Drawing.Size(283, 20);
            this.atbMineralizationResidual_1stYearRes.TabIndex = 13;
            this.atbMineralizationResidual_1stYearRes.TextChanged += new System.EventHandler(this.atbMineralizationResidual_1stYearRes_TextChanged);
            // 
            // atbMineralizationResidual_2ndYearRes
            // 
            this.atbMineralizationResidual_2ndYearRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbMineralizationResidual_2ndYearRes.Location = new System.Drawing.Point(133, 91);
            this.atbMineralizationResidual_2ndYearRes.Name = "atbMineralizationResidual_2ndYearRes";
            this.atbMineralizationResidual_2ndYearRes.Size = new System.Drawing.Size(283, 20);
            this.atbMineralizationResidual_2ndYearRes.TabIndex = 14;
            this.atbMineralizationResidual_2ndYearRes.TextChanged += new System.EventHandler(this.atbMineralizationResidual_2ndYearRes_TextChanged);
            // 
            // atbMineralizationResidual_3rdYearRes
            // 
            this.atbMineralizationResidual_3rdYearRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbMineralizationResidual_3rdYearRes.Location = new System.Drawing.Point(133, 117);
            this.atbMineralizationResidual_3rdYearRes.Name = "atbMineralizationResidual_3rdYearRes";
            this.atbMineralizationResidual_3rdYearRes.Size = new System.Drawing.Size(283, 20);
            this.atbMineralizationResidual_3rdYearRes.TabIndex = 15;
            this.atbMineralizationResidual_3rdYearRes.TextChanged += new System.EventHandler(this.atbMineralizationResidual_3rdYearRes_TextChanged);
            // 
            // atbMineralizationResidual_4thYearRes
            // 
            this.atbMineralizationResidual_4thYearRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbMineralizationResidual_4thYearRes.Location = new System.Drawing.Point(133, 143);
            this.atbMineralizationResidual_4thYearRes.Name = "atbMineralizationResidual_4thYearRes";
            this.atbMineralizationResidual_4thYearRes.Size = new System.Drawing.Size(283, 20);
            this.atbMineralizationResidual_4thYearRes.TabIndex = 16;
            this.atbMineralizationResidual_4thYearRes.TextChanged += new System.EventHandler(this.atbMineralizationResidual_4thYearRes_TextChanged);
            // 
            // atbMineralizationResidual_PresentYear
            // 
            this.atbMineralizationResidual_PresentYear.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbMineralizationResidual_PresentYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbMineralizationResidual_PresentYear.Location = new System.Drawing.Point(133, 169);
            this.atbMineralizationResidual_PresentYear.Name = "atbMineralizationResidual_PresentYear";
            this.atbMineralizationResidual_PresentYear.ReadOnly = true;
            this.atbMineralizationResidual_PresentYear.Size = new System.Drawing.Size(283, 20);
            this.atbMineralizationResidual_PresentYear.TabIndex = 17;
            // 
            // atbMineralizationResidual_Residual
            // 
            this.atbMineralizationResidual_Residual.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbMineralizationResidual_Residual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbMineralizationResidual_Residual.Location = new System.Drawing.Point(133, 195);
            this.atbMineralizationResidual_Residual.Name = "atbMineralizationResidual_Residual";
            this.atbMineralizationResidual_Residual.ReadOnly = true;
            this.atbMineralizationResidual_Residual.Size = new System.Drawing.Size(283, 20);
            this.atbMineralizationResidual_Residual.TabIndex = 18;
            // 
            // atbMineralizationResidual_TotalAvailable
            // 
            this.atbMineralizationResidual_TotalAvailable.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbMineralizationResidual_TotalAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbMineralizationResidual_TotalAvailable.Location = new System.Drawing.Point(133, 221);
            this.atbMineralizationResidual_TotalAvailable.Name = "atbMineralizationResidual_TotalAvailable";
            this.atbMineralizationResidual_TotalAvailable.ReadOnly = true;
            this.atbMineralizationResidual_TotalAvailable.Size = new System.Drawing.Size(283, 20);
            this.atbMineralizationResidual_TotalAvailable.TabIndex = 19;
            // 
            // tabPageAreaVolume
            // 
            this.tabPageAreaVolume.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageAreaVolume.Controls.Add(this.movableTableLayout5);
            this.tabPageAreaVolume.Location = new System.Drawing.Point(4, 23);
            this.tabPageAreaVolume.Name = "tabPageAreaVolume";
            this.tabPageAreaVolume.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAreaVolume.Size = new System.Drawing.Size(435, 350);
            this.tabPageAreaVolume.TabIndex = 4;
            this.tabPageAreaVolume.Text = "Area/Volume";
            // 
            // movableTableLayout5
            // 
            this.movableTableLayout5.ColumnCount = 7;
            this.movableTableLayout5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout5.Controls.Add(this.pbAreaVolume, 1, 2);
            this.movableTableLayout5.Controls.Add(this.atbAreaVolume_SideA, 4, 2);
            this.movableTableLayout5.Controls.Add(this.atbAreaVolume_SideB, 4, 3);
            this.movableTableLayout5.Controls.Add(this.atbAreaVolume_SideC, 4, 4);
            this.movableTableLayout5.Controls.Add(this.atbAreaVolume_Area, 4, 8);
            this.movableTableLayout5.Controls.Add(this.atbAreaVolume_Volume, 4, 9);
            this.movableTableLayout5.Controls.Add(this.lblAreaVolume_Type, 3, 1);
            this.movableTableLayout5.Controls.Add(this.cmbAreaVolume_Type, 4, 1);
            this.movableTableLayout5.Controls.Add(this.lblAreaVolume_SideA, 3, 2);
            this.movableTableLayout5.Controls.Add(this.lblAreaVolume_SideB, 3, 3);
            this.movableTableLayout5.Controls.Add(this.lblAreaVolume_SideC, 3, 4);
            this.movableTableLayout5.Controls.Add(this.lblAreaVolume_Area, 3, 8);
            this.movableTableLayout5.Controls.Add(this.lblAreaVolume_Volume, 3, 9);
            this.movableTableLayout5.Controls.Add(this.pbAreaVolume_Small1, 2, 8);
            this.movableTableLayout5.Controls.Add(this.pbAreaVolume_Small2, 2, 9);
            this.movableTableLayout5.Controls.Add(this.lblAreaVolume_SideD, 3, 5);
            this.movableTableLayout5.Controls.Add(this.lblAreaVolume_SideE, 3, 6);
            this.movableTableLayout5.Controls.Add(this.atbAreaVolume_SideD, 4, 5);
            this.movableTableLayout5.Controls.Add(this.atbAreaVolume_SideE, 4, 6);
            this.movableTableLayout5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout5.Location = new System.Drawing.Point(3, 3);
            this.movableTableLayout5.Name = "movableTableLayout5";
            this.movableTableLayout5.RowCount = 12;
            this.movableTableLayout5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout5.Size = new System.Drawing.Size(429, 344);
            this.movableTableLayout5.TabIndex = 0;
            // 
            // pbAreaVolume
            // 
            this.movableTableLayout5.SetColumnSpan(this.pbAreaVolume, 2);
            this.pbAreaVolume.Location = new System.Drawing.Point(13, 40);
            this.pbAreaVolume.Name = "pbAreaVolume";
            this.movableTableLayout5.SetRowSpan(this.pbAreaVolume, 3);
            this.pbAreaVolume.Size = new System.Drawing.Size(65, 65);
            this.pbAreaVolume.TabIndex = 5;
            this.pbAreaVolume.TabStop = false;
            // 
            // atbAreaVolume_SideA
            // 
            this.atbAreaVolume_SideA.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbAreaVolume_SideA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbAreaVolume_SideA.Location = new System.Drawing.Point(135, 40);
            this.atbAreaVolume_SideA.Name = "atbAreaVolume_SideA";
            this.atbAreaVolume_SideA.Size = new System.Drawing.Size(200, 20);
            this.atbAreaVolume_SideA.TabIndex = 6;
            this.atbAreaVolume_SideA.OnButtonClick += new System.EventHandler(this.atbAreaVolume_SideA_OnButtonClick);
            this.atbAreaVolume_SideA.TextChanged += new System.EventHandler(this.atbAreaVolume_SideA_TextChanged);
            // 
            // atbAreaVolume_SideB
            // 
            this.atbAreaVolume_SideB.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbAreaVolume_SideB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbAreaVolume_SideB.Location = new System.Drawing.Point(135, 66);
            this.atbAreaVolume_SideB.Name = "atbAreaVolume_SideB";
            this.atbAreaVolume_SideB.Size = new System.Drawing.Size(200, 20);
            this.atbAreaVolume_SideB.TabIndex = 7;
            this.atbAreaVolume_SideB.OnButtonClick += new System.EventHandler(this.atbAreaVolume_SideB_OnButtonClick);
            this.atbAreaVolume_SideB.TextChanged += new System.EventHandler(this.atbAreaVolume_SideB_TextChanged);
            // 
            // atbAreaVolume_SideC
            // 
            this.atbAreaVolume_SideC.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbAreaVolume_SideC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbAreaVolume_SideC.Location = new System.Drawing.Point(135, 92);
            this.atbAreaVolume_SideC.Name = "atbAreaVolume_SideC";
            this.atbAreaVolume_SideC.Size = new System.Drawing.Size(200, 20);
            this.atbAreaVolume_SideC.TabIndex = 8;
            this.atbAreaVolume_SideC.OnButtonClick += new System.EventHandler(this.atbAreaVolume_SideC_OnButtonClick);
            this.atbAreaVolume_SideC.TextChanged += new System.EventHandler(this.atbAreaVolume_SideC_TextChanged);
            // 
            // atbAreaVolume_Area
            // 
            this.atbAreaVolume_Area.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbAreaVolume_Area.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbAreaVolume_Area.Location = new System.Drawing.Point(135, 180);
            this.atbAreaVolume_Area.Name = "atbAreaVolume_Area";
            this.atbAreaVolume_Area.ReadOnly = true;
            this.atbAreaVolume_Area.Size = new System.Drawing.Size(200, 20);
            this.atbAreaVolume_Area.TabIndex = 11;
            // 
            // atbAreaVolume_Volume
            // 
            this.atbAreaVolume_Volume.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbAreaVolume_Volume.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbAreaVolume_Volume.Location = new System.Drawing.Point(135, 206);
            this.atbAreaVolume_Volume.Name = "atbAreaVolume_Volume";
            this.atbAreaVolume_Volume.ReadOnly = true;
            this.atbAreaVolume_Volume.Size = new System.Drawing.Size(200, 20);
            this.atbAreaVolume_Volume.TabIndex = 12;
            // 
            // lblAreaVolume_Type
            // 
            this.lblAreaVolume_Type.AutoSize = true;
            this.lblAreaVolume_Type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAreaVolume_Type.Location = new System.Drawing.Point(84, 10);
            this.lblAreaVolume_Type.Name = "lblAreaVolume_Type";
            this.lblAreaVolume_Type.Size = new System.Drawing.Size(45, 27);
            this.lblAreaVolume_Type.TabIndex = 0;
            this.lblAreaVolume_Type.Text = "Type:";
            this.lblAreaVolume_Type.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbAreaVolume_Type
            // 
            this.cmbAreaVolume_Type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbAreaVolume_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAreaVolume_Type.FormattingEnabled = true;
            this.cmbAreaVolume_Type.Location = new System.Drawing.Point(135, 13);
            this.cmbAreaVolume_Type.Name = "cmbAreaVolume_Type";
            this.cmbAreaVolume_Type.Size = new System.Drawing.Size(200, 21);
            this.cmbAreaVolume_Type.TabIndex = 1;
            this.cmbAreaVolume_Type.SelectedIndexChanged += new System.EventHandler(this.cmbAreaVolume_Type_SelectedIndexChanged);
            // 
            // lblAreaVolume_SideA
            // 
            this.lblAreaVolume_SideA.AutoSize = true;
            this.lblAreaVolume_SideA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAreaVolume_SideA.Location = new System.Drawing.Point(84, 37);
            this.lblAreaVolume_SideA.Name = "lblAreaVolume_SideA";
            this.lblAreaVolume_SideA.Size = new System.Drawing.Size(45, 26);
            this.lblAreaVolume_SideA.TabIndex = 2;
            this.lblAreaVolume_SideA.Text = "A:";
            this.lblAreaVolume_SideA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAreaVolume_SideB
            // 
            this.lblAreaVolume_SideB.AutoSize = true;
            this.lblAreaVolume_SideB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAreaVolume_SideB.Location = new System.Drawing.Point(84, 63);
            this.lblAreaVolume_SideB.Name = "lblAreaVolume_SideB";
            this.lblAreaVolume_SideB.Size = new System.Drawing.Size(45, 26);
            this.lblAreaVolume_SideB.TabIndex = 3;
            this.lblAreaVolume_SideB.Text = "B:";
            this.lblAreaVolume_SideB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAreaVolume_SideC
            // 
            this.lblAreaVolume_SideC.AutoSize = true;
            this.lblAreaVolume_SideC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAreaVolume_SideC.Location = new System.Drawing.Point(84, 89);
            this.lblAreaVolume_SideC.Name = "lblAreaVolume_SideC";
            this.lblAreaVolume_SideC.Size = new System.Drawing.Size(45, 26);
            this.lblAreaVolume_SideC.TabIndex = 4;
            this.lblAreaVolume_SideC.Text = "C:";
            this.lblAreaVolume_SideC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAreaVolume_Area
            // 
            this.lblAreaVolume_Area.AutoSize = true;
            this.lblAreaVolume_Area.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAreaVolume_Area.Location = new System.Drawing.Point(84, 177);
            this.lblAreaVolume_Area.Name = "lblAreaVolume_Area";
            this.lblAreaVolume_Area.Size = new System.Drawing.Size(45, 26);
            this.lblAreaVolume_Area.TabIndex = 9;
            this.lblAreaVolume_Area.Text = "Area:";
            this.lblAreaVolume_Area.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAreaVolume_Volume
            // 
            this.lblAreaVolume_Volume.AutoSize = true;
            this.lblAreaVolume_Volume.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAreaVolume_Volume.Location = new System.Drawing.Point(84, 203);
            this.lblAreaVolume_Volume.Name = "lblAreaVolume_Volume";
            this.lblAreaVolume_Volume.Size = new System.Drawing.Size(45, 26);
            this.lblAreaVolume_Volume.TabIndex = 10;
            this.lblAreaVolume_Volume.Text = "Volume:";
            this.lblAreaVolume_Volume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbAreaVolume_Small1
            // 
            this.pbAreaVolume_Small1.Location = new System.Drawing.Point(62, 180);
            this.pbAreaVolume_Small1.MaximumSize = new System.Drawing.Size(16, 16);
            this.pbAreaVolume_Small1.MinimumSize = new System.Drawing.Size(16, 16);
            this.pbAreaVolume_Small1.Name = "pbAreaVolume_Small1";
            this.pbAreaVolume_Small1.Size = new System.Drawing.Size(16, 16);
            this.pbAreaVolume_Small1.TabIndex = 13;
            this.pbAreaVolume_Small1.TabStop = false;
            // 
            // pbAreaVolume_Small2
            // 
            this.pbAreaVolume_Small2.Location = new System.Drawing.Point(62, 206);
            this.pbAreaVolume_Small2.MaximumSize = new System.Drawing.Size(16, 16);
            this.pbAreaVolume_Small2.MinimumSize = new System.Drawing.Size(16, 16);
            this.pbAreaVolume_Small2.Name = "pbAreaVolume_Small2";
            this.pbAreaVolume_Small2.Size = new System.Drawing.Size(16, 16);
            this.pbAreaVolume_Small2.TabIndex = 14;
            this.pbAreaVolume_Small2.TabStop = false;
            // 
            // lblAreaVolume_SideD
            // 
            this.lblAreaVolume_SideD.AutoSize = true;
            this.lblAreaVolume_SideD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAreaVolume_SideD.Location = new System.Drawing.Point(84, 115);
            this.lblAreaVolume_SideD.Name = "lblAreaVolume_SideD";
            this.lblAreaVolume_SideD.Size = new System.Drawing.Size(45, 26);
            this.lblAreaVolume_SideD.TabIndex = 15;
            this.lblAreaVolume_SideD.Text = "D:";
            this.lblAreaVolume_SideD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAreaVolume_SideE
            // 
            this.lblAreaVolume_SideE.AutoSize = true;
            this.lblAreaVolume_SideE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAreaVolume_SideE.Location = new System.Drawing.Point(84, 141);
            this.lblAreaVolume_SideE.Name = "lblAreaVolume_SideE";
            this.lblAreaVolume_SideE.Size = new System.Drawing.Size(45, 26);
            this.lblAreaVolume_SideE.TabIndex = 16;
            this.lblAreaVolume_SideE.Text = "E:";
            this.lblAreaVolume_SideE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // atbAreaVolume_SideD
            // 
            this.atbAreaVolume_SideD.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbAreaVolume_SideD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbAreaVolume_SideD.Location = new System.Drawing.Point(135, 118);
            this.atbAreaVolume_SideD.Name = "atbAreaVolume_SideD";
            this.atbAreaVolume_SideD.Size = new System.Drawing.Size(200, 20);
            this.atbAreaVolume_SideD.TabIndex = 17;
            this.atbAreaVolume_SideD.OnButtonClick += new System.EventHandler(this.atbAreaVolume_SideD_OnButtonClick);
            this.atbAreaVolume_SideD.TextChanged += new System.EventHandler(this.atbAreaVolume_SideD_TextChanged);
            // 
            // atbAreaVolume_SideE
            // 
            this.atbAreaVolume_SideE.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbAreaVolume_SideE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbAreaVolume_SideE.Location = new System.Drawing.Point(135, 144);
            this.atbAreaVolume_SideE.Name = "atbAreaVolume_SideE";
            this.atbAreaVolume_SideE.Size = new System.Drawing.Size(200, 20);
            this.atbAreaVolume_SideE.TabIndex = 18;
            this.atbAreaVolume_SideE.OnButtonClick += new System.EventHandler(this.atbAreaVolume_SideE_OnButtonClick);
            this.atbAreaVolume_SideE.TextChanged += new System.EventHandler(this.atbAreaVolume_SideE_TextChanged);
            // 
            // tabPagePercentSolutions
            // 
            this.tabPagePercentSolutions.BackColor = System.Drawing.SystemColors.Control;
            this.tabPagePercentSolutions.Controls.Add(this.movableTableLayout6);
            this.tabPagePercentSolutions.Location = new System.Drawing.Point(4, 23);
            this.tabPagePercentSolutions.Name = "tabPagePercentSolutions";
            this.tabPagePercentSolutions.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePercentSolutions.Size = new System.Drawing.Size(435, 350);
            this.tabPagePercentSolutions.TabIndex = 5;
            this.tabPagePercentSolutions.Text = "Percent Solutions";
            // 
            // movableTableLayout6
            // 
            this.movableTableLayout6.ColumnCount = 5;
            this.movableTableLayout6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout6.Controls.Add(this.lblPercentSolutions_Type, 1, 1);
            this.movableTableLayout6.Controls.Add(this.cmbPercentSolutions_Type, 2, 1);
            this.movableTableLayout6.Controls.Add(this.lblPercentSolutions_Label1, 1, 2);
            this.movableTableLayout6.Controls.Add(this.lblPercentSolutions_Label2, 1, 3);
            this.movableTableLayout6.Controls.Add(this.lblPercentSolutions_Label3, 1, 4);
            this.movableTableLayout6.Controls.Add(this.atbPercentSolutions_Box1, 2, 2);
            this.movableTableLayout6.Controls.Add(this.atbPercentSolutions_Box2, 2, 3);
            this.movableTableLayout6.Controls.Add(this.atbPercentSolutions_Box3, 2, 4);
            this.movableTableLayout6.Controls.Add(this.lblPercentSolutions_Label5, 1, 7);
            this.movableTableLayout6.Controls.Add(this.lblPercentSolutions_Label6, 1, 8);
            this.movableTableLayout6.Controls.Add(this.atbPercentSolutions_Box5, 2, 7);
            this.movableTableLayout6.Controls.Add(this.atbPercentSolutions_Box6, 2, 8);
            this.movableTableLayout6.Controls.Add(this.lblPercentSolutions_Label4, 1, 5);
            this.movableTableLayout6.Controls.Add(this.atbPercentSolutions_Box4, 2, 5);
            this.movableTableLayout6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout6.Location = new System.Drawing.Point(3, 3);
            this.movableTableLayout6.Name = "movableTableLayout6";
            this.movableTableLayout6.RowCount = 11;
            this.movableTableLayout6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout6.Size = new System.Drawing.Size(429, 344);
            this.movableTableLayout6.TabIndex = 0;
            // 
            // lblPercentSolutions_Type
            // 
            this.lblPercentSolutions_Type.AutoSize = true;
            this.lblPercentSolutions_Type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPercentSolutions_Type.Location = new System.Drawing.Point(13, 10);
            this.lblPercentSolutions_Type.Name = "lblPercentSolutions_Type";
            this.lblPercentSolutions_Type.Size = new System.Drawing.Size(42, 27);
            this.lblPercentSolutions_Type.TabIndex = 0;
            this.lblPercentSolutions_Type.Text = "Type:";
            this.lblPercentSolutions_Type.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPercentSolutions_Type
            // 
            this.cmbPercentSolutions_Type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbPercentSolutions_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPercentSolutions_Type.FormattingEnabled = true;
            this.cmbPercentSolutions_Type.Location = new System.Drawing.Point(61, 13);
            this.cmbPercentSolutions_Type.Name = "cmbPercentSolutions_Type";
            this.cmbPercentSolutions_Type.Size = new System.Drawing.Size(200, 21);
            this.cmbPercentSolutions_Type.TabIndex = 1;
            this.cmbPercentSolutions_Type.SelectedIndexChanged += new System.EventHandler(this.cmbPercentSolutions_Type_SelectedIndexChanged);
            // 
            // lblPercentSolutions_Label1
            // 
            this.lblPercentSolutions_Label1.AutoSize = true;
            this.lblPercentSolutions_Label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPercentSolutions_Label1.Location = new System.Drawing.Point(13, 37);
            this.lblPercentSolutions_Label1.Name = "lblPercentSolutions_Label1";
            this.lblPercentSolutions_Label1.Size = new System.Drawing.Size(42, 26);
            this.lblPercentSolutions_Label1.TabIndex = 2;
            this.lblPercentSolutions_Label1.Text = "Label1:";
            this.lblPercentSolutions_Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPercentSolutions_Label2
            // 
            this.lblPercentSolutions_Label2.AutoSize = true;
            this.lblPercentSolutions_Label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPercentSolutions_Label2.Location = new System.Drawing.Point(13, 63);
            this.lblPercentSolutions_Label2.Name = "lblPercentSolutions_Label2";
            this.lblPercentSolutions_Label2.Size = new System.Drawing.Size(42, 26);
            this.lblPercentSolutions_Label2.TabIndex = 3;
            this.lblPercentSolutions_Label2.Text = "Label2:";
            this.lblPercentSolutions_Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPercentSolutions_Label3
            // 
            this.lblPercentSolutions_Label3.AutoSize = true;
            this.lblPercentSolutions_Label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPercentSolutions_Label3.Location = new System.Drawing.Point(13, 89);
            this.lblPercentSolutions_Label3.Name = "lblPercentSolutions_Label3";
            this.lblPercentSolutions_Label3.Size = new System.Drawing.Size(42, 26);
            this.lblPercentSolutions_Label3.TabIndex = 4;
            this.lblPercentSolutions_Label3.Text = "Label3:";
            this.lblPercentSolutions_Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // atbPercentSolutions_Box1
            // 
            this.atbPercentSolutions_Box1.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbPercentSolutions_Box1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbPercentSolutions_Box1.Location = new System.Drawing.Point(61, 40);
            this.atbPercentSolutions_Box1.Name = "atbPercentSolutions_Box1";
            this.atbPercentSolutions_Box1.Size = new System.Drawing.Size(200, 20);
            this.atbPercentSolutions_Box1.TabIndex = 5;
            this.atbPercentSolutions_Box1.OnButtonClick += new System.EventHandler(this.atbPercentSolutions_Box1_OnButtonClick);
            this.atbPercentSolutions_Box1.TextChanged += new System.EventHandler(this.atbPercentSolutions_Box1_TextChanged);
            // 
            // atbPercentSolutions_Box2
            // 
            this.atbPercentSolutions_Box2.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbPercentSolutions_Box2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbPercentSolutions_Box2.Location = new System.Drawing.Point(61, 66);
            this.atbPercentSolutions_Box2.Name = "atbPercentSolutions_Box2";
            this.atbPercentSolutions_Box2.Size = new System.Drawing.Size(200, 20);
            this.atbPercentSolutions_Box2.TabIndex = 6;
            this.atbPercentSolutions_Box2.OnButtonClick += new System.EventHandler(this.atbPercentSolutions_Box2_OnButtonClick);
            this.atbPercentSolutions_Box2.TextChanged += new System.EventHandler(this.atbPercentSolutions_Box2_TextChanged);
            // 
            // atbPercentSolutions_Box3
            // 
            this.atbPercentSolutions_Box3.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbPercentSolutions_Box3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbPercentSolutions_Box3.Location = new System.Drawing.Point(61, 92);
            this.atbPercentSolutions_Box3.Name = "atbPercentSolutions_Box3";
            this.atbPercentSolutions_Box3.Size = new System.Drawing.Size(200, 20);
            this.atbPercentSolutions_Box3.TabIndex = 7;
            this.atbPercentSolutions_Box3.OnButtonClick += new System.EventHandler(this.atbPercentSolutions_Box3_OnButtonClick);
            this.atbPercentSolutions_Box3.TextChanged += new System.EventHandler(this.atbPercentSolutions_Box3_TextChanged);
            // 
            // lblPercentSolutions_Label5
            // 
            this.lblPercentSolutions_Label5.AutoSize = true;
            this.lblPercentSolutions_Label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPercentSolutions_Label5.Location = new System.Drawing.Point(13, 151);
            this.lblPercentSolutions_Label5.Name = "lblPercentSolutions_Label5";
            this.lblPercentSolutions_Label5.Size = new System.Drawing.Size(42, 26);
            this.lblPercentSolutions_Label5.TabIndex = 8;
            this.lblPercentSolutions_Label5.Text = "Label5:";
            this.lblPercentSolutions_Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPercentSolutions_Label6
            // 
            this.lblPercentSolutions_Label6.AutoSize = true;
            this.lblPercentSolutions_Label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPercentSolutions_Label6.Location = new System.Drawing.Point(13, 177);
            this.lblPercentSolutions_Label6.Name = "lblPercentSolutions_Label6";
            this.lblPercentSolutions_Label6.Size = new System.Drawing.Size(42, 26);
            this.lblPercentSolutions_Label6.TabIndex = 9;
            this.lblPercentSolutions_Label6.Text = "Label6:";
            this.lblPercentSolutions_Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // atbPercentSolutions_Box5
            // 
            this.atbPercentSolutions_Box5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbPercentSolutions_Box5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbPercentSolutions_Box5.Location = new System.Drawing.Point(61, 154);
            this.atbPercentSolutions_Box5.Name = "atbPercentSolutions_Box5";
            this.atbPercentSolutions_Box5.ReadOnly = true;
            this.atbPercentSolutions_Box5.Size = new System.Drawing.Size(200, 20);
            this.atbPercentSolutions_Box5.TabIndex = 10;
            // 
            // atbPercentSolutions_Box6
            // 
            this.atbPercentSolutions_Box6.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbPercentSolutions_Box6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbPercentSolutions_Box6.Location = new System.Drawing.Point(61, 180);
            this.atbPercentSolutions_Box6.Name = "atbPercentSolutions_Box6";
            this.atbPercentSolutions_Box6.ReadOnly = true;
            this.atbPercentSolutions_Box6.Size = new System.Drawing.Size(200, 20);
            this.atbPercentSolutions_Box6.TabIndex = 11;
            // 
            // lblPercentSolutions_Label4
            // 
            this.lblPercentSolutions_Label4.AutoSize = true;
            this.lblPercentSolutions_Label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPercentSolutions_Label4.Location = new System.Drawing.Point(13, 115);
            this.lblPercentSolutions_Label4.Name = "lblPercentSolutions_Label4";
            this.lblPercentSolutions_Label4.Size = new System.Drawing.Size(42, 26);
            this.lblPercentSolutions_Label4.TabIndex = 12;
            this.lblPercentSolutions_Label4.Text = "Label4:";
            this.lblPercentSolutions_Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // atbPercentSolutions_Box4
            // 
            this.atbPercentSolutions_Box4.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbPercentSolutions_Box4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbPercentSolutions_Box4.Location = new System.Drawing.Point(61, 118);
            this.atbPercentSolutions_Box4.Name = "atbPercentSolutions_Box4";
            this.atbPercentSolutions_Box4.Size = new System.Drawing.Size(200, 20);
            this.atbPercentSolutions_Box4.TabIndex = 13;
            this.atbPercentSolutions_Box4.OnButtonClick += new System.EventHandler(this.atbPercentSolutions_Box4_OnButtonClick);
            this.atbPercentSolutions_Box4.TextChanged += new System.EventHandler(this.atbPercentSolutions_Box4_TextChanged);
            // 
            // tabPageFlowEstimate
            // 
            this.tabPageFlowEstimate.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageFlowEstimate.Controls.Add(this.movableTableLayout7);
            this.tabPageFlowEstimate.Location = new System.Drawing.Point(4, 23);
            this.tabPageFlowEstimate.Name = "tabPageFlowEstimate";
            this.tabPageFlowEstimate.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFlowEstimate.Size = new System.Drawing.Size(435, 350);
            this.tabPageFlowEstimate.TabIndex = 6;
            this.tabPageFlowEstimate.Text = "Flow Estimate";
            // 
            // movableTableLayout7
            // 
            this.movableTableLayout7.ColumnCount = 6;
            this.movableTableLayout7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout7.Controls.Add(this.lblFlowEstimate_Type, 2, 1);
            this.movableTableLayout7.Controls.Add(this.lblFlowEstimate_DimensionA, 2, 2);
            this.movableTableLayout7.Controls.Add(this.lblFlowEstimate_DimensionB, 2, 3);
            this.movableTableLayout7.Controls.Add(this.lblFlowEstimate_DimensionC, 2, 4);
            this.movableTableLayout7.Controls.Add(this.lblFlowEstimate_DimensionD, 2, 5);
            this.movableTableLayout7.Controls.Add(this.lblFlowEstimate_GravityFlow, 2, 7);
            this.movableTableLayout7.Controls.Add(this.lblFlowEstimate_Flow, 2, 8);
            this.movableTableLayout7.Controls.Add(this.pbFlowEstimate, 1, 2);
            this.movableTableLayout7.Controls.Add(this.cmbFlowEstimate_Type, 3, 1);
            this.movableTableLayout7.Controls.Add(this.atbFlowEstimate_DimensionA, 3, 2);
            this.movableTableLayout7.Controls.Add(this.atbFlowEstimate_DimensionB, 3, 3);
            this.movableTableLayout7.Controls.Add(this.atbFlowEstimate_DimensionC, 3, 4);
            this.movableTableLayout7.Controls.Add(this.atbFlowEstimate_DimensionD, 3, 5);
            this.movableTableLayout7.Controls.Add(this.atbFlowEstimate_GravityFlow, 3, 7);
            this.movableTableLayout7.Controls.Add(this.atbFlowEstimate_Flow, 3, 8);
            this.movableTableLayout7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout7.Location = new System.Drawing.Point(3, 3);
            this.movableTableLayout7.Name = "movableTableLayout7";
            this.movableTableLayout7.RowCount = 11;
            this.movableTableLayout7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout7.Size = new System.Drawing.Size(429, 344);
            this.movableTableLayout7.TabIndex = 0;
            // 
            // lblFlowEstimate_Type
            // 
            this.lblFlowEstimate_Type.AutoSize = true;
            this.lblFlowEstimate_Type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFlowEstimate_Type.Location = new System.Drawing.Point(84, 10);
            this.lblFlowEstimate_Type.Name = "lblFlowEstimate_Type";
            this.lblFlowEstimate_Type.Size = new System.Drawing.Size(112, 27);
            this.lblFlowEstimate_Type.TabIndex = 0;
            this.lblFlowEstimate_Type.Text = "Type:";
            this.lblFlowEstimate_Type.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFlowEstimate_DimensionA
            // 
            this.lblFlowEstimate_DimensionA.AutoSize = true;
            this.lblFlowEstimate_DimensionA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFlowEstimate_DimensionA.Location = new System.Drawing.Point(84, 37);
            this.lblFlowEstimate_DimensionA.Name = "lblFlowEstimate_DimensionA";
            this.lblFlowEstimate_DimensionA.Size = new System.Drawing.Size(112, 26);
            this.lblFlowEstimate_DimensionA.TabIndex = 1;
            this.lblFlowEstimate_DimensionA.Text = "A (in):";
            this.lblFlowEstimate_DimensionA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFlowEstimate_DimensionB
            // 
            this.lblFlowEstimate_DimensionB.AutoSize = true;
            this.lblFlowEstimate_DimensionB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFlowEstimate_DimensionB.Location = new System.Drawing.Point(84, 63);
            this.lblFlowEstimate_DimensionB.Name = "lblFlowEstimate_DimensionB";
            this.lblFlowEstimate_DimensionB.Size = new System.Drawing.Size(112, 26);
            this.lblFlowEstimate_DimensionB.TabIndex = 2;
            this.lblFlowEstimate_DimensionB.Text = "B (in):";
            this.lblFlowEstimate_DimensionB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFlowEstimate_DimensionC
            // 
            this.lblFlowEstimate_DimensionC.AutoSize = true;
            this.lblFlowEstimate_DimensionC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFlowEstimate_DimensionC.Location = new System.Drawing.Point(84, 89);
            this.lblFlowEstimate_DimensionC.Name = "lblFlowEstimate_DimensionC";
            this.lblFlowEstimate_DimensionC.Size = new System.Drawing.Size(112, 26);
            this.lblFlowEstimate_DimensionC.TabIndex = 3;
            this.lblFlowEstimate_DimensionC.Text = "C (in):";
            this.lblFlowEstimate_DimensionC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFlowEstimate_DimensionD
            // 
            this.lblFlowEstimate_DimensionD.AutoSize = true;
            this.lblFlowEstimate_DimensionD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFlowEstimate_DimensionD.Location = new System.Drawing.Point(84, 115);
            this.lblFlowEstimate_DimensionD.Name = "lblFlowEstimate_DimensionD";
            this.lblFlowEstimate_DimensionD.Size = new System.Drawing.Size(112, 26);
            this.lblFlowEstimate_DimensionD.TabIndex = 4;
            this.lblFlowEstimate_DimensionD.Text = "D (in):";
            this.lblFlowEstimate_DimensionD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFlowEstimate_GravityFlow
            // 
            this.lblFlowEstimate_GravityFlow.AutoSize = true;
            this.lblFlowEstimate_GravityFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFlowEstimate_GravityFlow.Location = new System.Drawing.Point(84, 151);
            this.lblFlowEstimate_GravityFlow.Name = "lblFlowEstimate_GravityFlow";
            this.lblFlowEstimate_GravityFlow.Size = new System.Drawing.Size(112, 26);
            this.lblFlowEstimate_GravityFlow.TabIndex = 5;
            this.lblFlowEstimate_GravityFlow.Text = "Gravity Flow (gal/min):";
            this.lblFlowEstimate_GravityFlow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFlowEstimate_Flow
            // 
            this.lblFlowEstimate_Flow.AutoSize = true;
            this.lblFlowEstimate_Flow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFlowEstimate_Flow.Location = new System.Drawing.Point(84, 177);
            this.lblFlowEstimate_Flow.Name = "lblFlowEstimate_Flow";
            this.lblFlowEstimate_Flow.Size = new System.Drawing.Size(112, 26);
            this.lblFlowEstimate_Flow.TabIndex = 6;
            this.lblFlowEstimate_Flow.Text = "Flow (gal/min):";
            this.lblFlowEstimate_Flow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbFlowEstimate
            // 
            this.pbFlowEstimate.Location = new System.Drawing.Point(13, 40);
            this.pbFlowEstimate.Name = "pbFlowEstimate";
            this.movableTableLayout7.SetRowSpan(this.pbFlowEstimate, 3);
            this.pbFlowEstimate.Size = new System.Drawing.Size(65, 65);
            this.pbFlowEstimate.TabIndex = 7;
            this.pbFlowEstimate.TabStop = false;
            // 
            // cmbFlowEstimate_Type
            // 
            this.cmbFlowEstimate_Type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbFlowEstimate_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFlowEstimate_Type.FormattingEnabled = true;
            this.cmbFlowEstimate_Type.Location = new System.Drawing.Point(202, 13);
            this.cmbFlowEstimate_Type.Name = "cmbFlowEstimate_Type";
            this.cmbFlowEstimate_Type.Size = new System.Drawing.Size(200, 21);
            this.cmbFlowEstimate_Type.TabIndex = 8;
            this.cmbFlowEstimate_Type.SelectedIndexChanged += new System.EventHandler(this.cmbFlowEstimate_Type_SelectedIndexChanged);
            // 
            // atbFlowEstimate_DimensionA
            // 
            this.atbFlowEstimate_DimensionA.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbFlowEstimate_DimensionA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbFlowEstimate_DimensionA.Location = new System.Drawing.Point(202, 40);
            this.atbFlowEstimate_DimensionA.Name = "atbFlowEstimate_DimensionA";
            this.atbFlowEstimate_DimensionA.Size = new System.Drawing.Size(200, 20);
            this.atbFlowEstimate_DimensionA.TabIndex = 9;
            this.atbFlowEstimate_DimensionA.OnButtonClick += new System.EventHandler(this.atbFlowEstimate_DimensionA_OnButtonClick);
            this.atbFlowEstimate_DimensionA.TextChanged += new System.EventHandler(this.atbFlowEstimate_DimensionA_TextChanged);
            // 
            // atbFlowEstimate_DimensionB
            // 
            this.atbFlowEstimate_DimensionB.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbFlowEstimate_DimensionB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbFlowEstimate_DimensionB.Location = new System.Drawing.Point(202, 66);
            this.atbFlowEstimate_DimensionB.Name = "atbFlowEstimate_DimensionB";
            this.atbFlowEstimate_DimensionB.Size = new System.Drawing.Size(200, 20);
            this.atbFlowEstimate_DimensionB.TabIndex = 10;
            this.atbFlowEstimate_DimensionB.OnButtonClick += new System.EventHandler(this.atbFlowEstimate_DimensionB_OnButtonClick);
            this.atbFlowEstimate_DimensionB.TextChanged += new System.EventHandler(this.atbFlowEstimate_DimensionB_TextChanged);
            // 
            // atbFlowEstimate_DimensionC
            // 
            this.atbFlowEstimate_DimensionC.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbFlowEstimate_DimensionC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbFlowEstimate_DimensionC.Location = new System.Drawing.Point(202, 92);
            this.atbFlowEstimate_DimensionC.Name = "atbFlowEstimate_DimensionC";
            this.atbFlowEstimate_DimensionC.Size = new System.Drawing.Size(200, 20);
            this.atbFlowEstimate_DimensionC.TabIndex = 11;
            this.atbFlowEstimate_DimensionC.OnButtonClick += new System.EventHandler(this.atbFlowEstimate_DimensionC_OnButtonClick);
            this.atbFlowEstimate_DimensionC.TextChanged += new System.EventHandler(this.atbFlowEstimate_DimensionC_TextChanged);
            // 
            // atbFlowEstimate_DimensionD
            // 
            this.atbFlowEstimate_DimensionD.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.atbFlowEstimate_DimensionD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbFlowEstimate_DimensionD.Location = new System.Drawing.Point(202, 118);
            this.atbFlowEstimate_DimensionD.Name = "atbFlowEstimate_DimensionD";
            this.atbFlowEstimate_DimensionD.Size = new System.Drawing.Size(200, 20);
            this.atbFlowEstimate_DimensionD.TabIndex = 12;
            this.atbFlowEstimate_DimensionD.OnButtonClick += new System.EventHandler(this.atbFlowEstimate_DimensionD_OnButtonClick);
            this.atbFlowEstimate_DimensionD.TextChanged += new System.EventHandler(this.atbFlowEstimate_DimensionD_TextChanged);
            // 
            // atbFlowEstimate_GravityFlow
            // 
            this.atbFlowEstimate_GravityFlow.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFlowEstimate_GravityFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbFlowEstimate_GravityFlow.Location = new System.Drawing.Point(202, 154);
            this.atbFlowEstimate_GravityFlow.Name = "atbFlowEstimate_GravityFlow";
            this.atbFlowEstimate_GravityFlow.ReadOnly = true;
            this.atbFlowEstimate_GravityFlow.Size = new System.Drawing.Size(200, 20);
            this.atbFlowEstimate_GravityFlow.TabIndex = 13;
            // 
            // atbFlowEstimate_Flow
            // 
            this.atbFlowEstimate_Flow.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFlowEstimate_Flow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbFlowEstimate_Flow.Location = new System.Drawing.Point(202, 180);
            this.atbFlowEstimate_Flow.Name = "atbFlowEstimate_Flow";
            this.atbFlowEstimate_Flow.ReadOnly = true;
            this.atbFlowEstimate_Flow.Size = new System.Drawing.Size(200, 20);
            this.atbFlowEstimate_Flow.TabIndex = 14;
            // 
            // tabPageLoading
            // 
            this.tabPageLoading.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageLoading.Controls.Add(this.movableTableLayout8);
            this.tabPageLoading.Location = new System.Drawing.Point(4, 23);
            this.tabPageLoading.Name = "tabPageLoading";
            this.tabPageLoading.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLoading.Size = new System.Drawing.Size(435, 350);
            this.tabPageLoading.TabIndex = 7;
            this.tabPageLoading.Text = "Loading";
            // 
            // movableTableLayout8
            // 
            this.movableTableLayout8.ColumnCount = 7;
            this.movableTableLayout8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout8.Controls.Add(this.lblLoading_Concentration, 1, 1);
            this.movableTableLayout8.Controls.Add(this.cmbLoading_ConcentrationUnits, 2, 2);
            this.movableTableLayout8.Controls.Add(this.lblLoading_FlowRate, 1, 3);
            this.movableTableLayout8.Controls.Add(this.cmbLoading_FlowRateUnits, 2, 4);
            this.movableTableLayout8.Controls.Add(this.lblLoading_LoadingIn, 1, 5);
            this.movableTableLayout8.Controls.Add(this.chkbx834LbGal, 1, 7);
            this.movableTableLayout8.Controls.Add(this.cmbLoading_LoadingIn, 3, 5);
            this.movableTableLayout8.Controls.Add(this.atbLoading_FlowRate, 3, 3);
            this.movableTableLayout8.Controls.Add(this.atbLoading_Concentration, 3, 1);
            this.movableTableLayout8.Controls.Add(this.lblLoading_Result, 1, 8);
            this.movableTableLayout8.Controls.Add(this.atbLoading_Result, 3, 8);
            this.movableTableLayout8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout8.Location = new System.Drawing.Point(3, 3);
            this.movableTableLayout8.Name = "movableTableLayout8";
            this.movableTableLayout8.RowCount = 11;
            this.movableTableLayout8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout8.Size = new System.Drawing.Size(429, 344);
            this.movableTableLayout8.TabIndex = 0;
            // 
            // lblLoading_Concentration
            // 
            this.lblLoading_Concentration.AutoSize = true;
            this.lblLoading_Concentration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLoading_Concentration.Location = new System.Drawing.Point(13, 10);
            this.lblLoading_Concentration.Name = "lblLoading_Concentration";
            this.lblLoading_Concentration.Size = new System.Drawing.Size(76, 26);
            this.lblLoading_Concentration.TabIndex = 0;
            this.lblLoading_Concentration.Text = "Concentration:";
            this.lblLoading_Concentration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbLoading_ConcentrationUnits
            // 
            this.movableTableLayout8.SetColumnSpan(this.cmbLoading_ConcentrationUnits, 2);
            this.cmbLoading_ConcentrationUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbLoading_ConcentrationUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLoading_ConcentrationUnits.FormattingEnabled = true;
            this.cmbLoading_ConcentrationUnits.Location = new System.Drawing.Point(75, 39);
            this.cmbLoading_ConcentrationUnits.Name = "cmbLoading_ConcentrationUnits";
            this.cmbLoading_ConcentrationUnits.Size = new System.Drawing.Size(220, 21);
            this.cmbLoading_ConcentrationUnits.TabIndex = 2;
            this.cmbLoading_ConcentrationUnits.SelectedIndexChanged += new System.EventHandler(this.cmbLoading_ConcentrationUnits_SelectedIndexChanged);
            // 
            // lblLoading_FlowRate
            // 
            this.lblLoading_FlowRate.AutoSize = true;
            this.lblLoading_FlowRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLoading_FlowRate.Location = new System.Drawing.Point(13, 63);
            this.lblLoading_FlowRate.Name = "lblLoading_FlowRate";
            this.lblLoading_FlowRate.Size = new System.Drawing.Size(76, 26);
            this.lblLoading_FlowRate.TabIndex = 3;
            this.lblLoading_FlowRate.Text = "Flow Rate:";
            this.lblLoading_FlowRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbLoading_FlowRateUnits
            // 
            this.movableTableLayout8.SetColumnSpan(this.cmbLoading_FlowRateUnits, 2);
            this.cmbLoading_FlowRateUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbLoading_FlowRateUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLoading_FlowRateUnits.FormattingEnabled = true;
            this.cmbLoading_FlowRateUnits.Location = new System.Drawing.Point(75, 92);
            this.cmbLoading_FlowRateUnits.Name = "cmbLoading_FlowRateUnits";
            this.cmbLoading_FlowRateUnits.Size = new System.Drawing.Size(220, 21);
            this.cmbLoading_FlowRateUnits.TabIndex = 5;
            this.cmbLoading_FlowRateUnits.SelectedIndexChanged += new System.EventHandler(this.cmbLoading_FlowRateUnits_SelectedIndexChanged);
            // 
            // lblLoading_LoadingIn
            // 
            this.lblLoading_LoadingIn.AutoSize = true;
            this.lblLoading_LoadingIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLoading_LoadingIn.Location = new System.Drawing.Point(13, 116);
            this.lblLoading_LoadingIn.Name = "lblLoading_LoadingIn";
            this.lblLoading_LoadingIn.Size = new System.Drawing.Size(76, 27);
            this.lblLoading_LoadingIn.TabIndex = 6;
            this.lblLoading_LoadingIn.Text = "Loading In:";
            this.lblLoading_LoadingIn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkbx834LbGal
            // 
            this.chkbx834LbGal.AutoSize = true;
            this.movableTableLayout8.SetColumnSpan(this.chkbx834LbGal, 3);
            this.chkbx834LbGal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbx834LbGal.Location = new System.Drawing.Point(13, 156);
            this.chkbx834LbGal.Name = "chkbx834LbGal";
            this.chkbx834LbGal.Size = new System.Drawing.Size(282, 17);
            this.chkbx834LbGal.TabIndex = 10;
            this.chkbx834LbGal.Text = "8.34 lb/gal";
            this.chkbx834LbGal.UseVisualStyleBackColor = true;
            this.chkbx834LbGal.CheckedChanged += new System.EventHandler(this.chkbx834LbGal_CheckedChanged);
            // 
            // cmbLoading_LoadingIn
            // 
            this.movableTableLayout8.SetColumnSpan(this.cmbLoading_LoadingIn, 2);
            this.cmbLoading_LoadingIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbLoading_LoadingIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLoading_LoadingIn.FormattingEnabled = true;
            this.cmbLoading_LoadingIn.Location = new System.Drawing.Point(95, 119);
            this.cmbLoading_LoadingIn.Name = "cmbLoading_LoadingIn";
            this.cmbLoading_LoadingIn.Size = new System.Drawing.Size(200, 21);
            this.cmbLoading_LoadingIn.TabIndex = 7;
            this.cmbLoading_LoadingIn.SelectedIndexChanged += new System.EventHandler(this.cmbLoading_LoadingIn_SelectedIndexChanged);
            // 
            // atbLoading_FlowRate
            // 
            this.atbLoading_FlowRate.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.movableTableLayout8.SetColumnSpan(this.atbLoading_FlowRate, 2);
            this.atbLoading_FlowRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbLoading_FlowRate.Location = new System.Drawing.Point(95, 66);
            this.atbLoading_FlowRate.Name = "atbLoading_FlowRate";
            this.atbLoading_FlowRate.Size = new System.Drawing.Size(200, 20);
            this.atbLoading_FlowRate.TabIndex = 4;
            this.atbLoading_FlowRate.OnButtonClick += new System.EventHandler(this.atbLoading_FlowRate_OnButtonClick);
            this.atbLoading_FlowRate.TextChanged += new System.EventHandler(this.atbLoading_FlowRate_TextChanged);
            // 
            // atbLoading_Concentration
            // 
            this.atbLoading_Concentration.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.movableTableLayout8.SetColumnSpan(this.atbLoading_Concentration, 2);
            this.atbLoading_Concentration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbLoading_Concentration.Location = new System.Drawing.Point(95, 13);
            this.atbLoading_Concentration.Name = "atbLoading_Concentration";
            this.atbLoading_Concentration.Size = new System.Drawing.Size(200, 20);
            this.atbLoading_Concentration.TabIndex = 1;
            this.atbLoading_Concentration.OnButtonClick += new System.EventHandler(this.atbLoading_Concentration_OnButtonClick);
            this.atbLoading_Concentration.TextChanged += new System.EventHandler(this.atbLoading_Concentration_TextChanged);
            // 
            // lblLoading_Result
            // 
            this.lblLoading_Result.AutoSize = true;
            this.lblLoading_Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLoading_Result.Location = new System.Drawing.Point(13, 176);
            this.lblLoading_Result.Name = "lblLoading_Result";
            this.lblLoading_Result.Size = new System.Drawing.Size(76, 26);
            this.lblLoading_Result.TabIndex = 8;
            this.lblLoading_Result.Text = "Result:";
            this.lblLoading_Result.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // atbLoading_Result
            // 
            this.atbLoading_Result.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLoading_Result.Location = new System.Drawing.Point(95, 179);
            this.atbLoading_Result.Name = "atbLoading_Result";
            this.atbLoading_Result.ReadOnly = true;
            this.atbLoading_Result.Size = new System.Drawing.Size(200, 20);
            this.atbLoading_Result.TabIndex = 9;
            // 
            // tabPageOPCDDE
            // 
            this.tabPageOPCDDE.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageOPCDDE.Controls.Add(this.movableTableLayout9);
            this.tabPageOPCDDE.Location = new System.Drawing.Point(4, 23);
            this.tabPageOPCDDE.Name = "tabPageOPCDDE";
            this.tabPageOPCDDE.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOPCDDE.Size = new System.Drawing.Size(435, 350);
            this.tabPageOPCDDE.TabIndex = 8;
            this.tabPageOPCDDE.Text = "OPC/DDE";
            // 
            // movableTableLayout9
            // 
            this.movableTableLayout9.ColumnCount = 8;
            this.movableTableLayout9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.movableTableLayout9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.movableTableLayout9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.movableTableLayout9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.movableTableLayout9.Controls.Add(this.lblOPCDDE_NodeService, 1, 2);
            this.movableTableLayout9.Controls.Add(this.lblOPCDDE_ServerTopic, 1, 3);
            this.movableTableLayout9.Controls.Add(this.lblOPCDDE_Item, 1, 4);
            this.movableTableLayout9.Controls.Add(this.lblOPCDDE_Result, 1, 5);
            this.movableTableLayout9.Controls.Add(this.rbOPCDDE_OPC, 2, 1);
            this.movableTableLayout9.Controls.Add(this.rbOPCDDE_DDE, 3, 1);
            this.movableTableLayout9.Controls.Add(this.btnOPCDDE_Copy, 4, 1);
            this.movableTableLayout9.Controls.Add(this.btnOPCDDE_Paste, 5, 1);
            this.movableTableLayout9.Controls.Add(this.atbOPCDDE_NodeService, 2, 2);
            this.movableTableLayout9.Controls.Add(this.atbOPCDDE_ServerTopic, 2, 3);
            this.movableTableLayout9.Controls.Add(this.atbOPCDDE_Item, 2, 4);
            this.movableTableLayout9.Controls.Add(this.atbOPCDDE_Error, 2, 6);
            this.movableTableLayout9.Controls.Add(this.btnOPCDDE_Execute, 6, 5);
            this.movableTableLayout9.Controls.Add(this.txtOPCDDE_Result, 2, 5);
            this.movableTableLayout9.Controls.Add(this.lblOPCDDE_Error, 1, 6);
            this.movableTableLayout9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout9.Location = new System.Drawing.Point(3, 3);
            this.movableTableLayout9.Name = "movableTableLayout9";
            this.movableTableLayout9.RowCount = 9;
            this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout9.Size = new System.Drawing.Size(429, 344);
            this.movableTableLayout9.TabIndex = 0;
            // 
            // lblOPCDDE_NodeService
            // 
            this.lblOPCDDE_NodeService.AutoSize = true;
            this.lblOPCDDE_NodeService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOPCDDE_NodeService.Location = new System.Drawing.Point(13, 37);
            this.lblOPCDDE_NodeService.Name = "lblOPCDDE_NodeService";
            this.lblOPCDDE_NodeService.Size = new System.Drawing.Size(54, 26);
            this.lblOPCDDE_NodeService.TabIndex = 0;
            this.lblOPCDDE_NodeService.Text = "Service:";
            this.lblOPCDDE_NodeService.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOPCDDE_ServerTopic
            // 
            this.lblOPCDDE_ServerTopic.AutoSize = true;
            this.lblOPCDDE_ServerTopic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOPCDDE_ServerTopic.Location = new System.Drawing.Point(13, 63);
            this.lblOPCDDE_ServerTopic.Name = "lblOPCDDE_ServerTopic";
            this.lblOPCDDE_ServerTopic.Size = new System.Drawing.Size(54, 26);
            this.lblOPCDDE_ServerTopic.TabIndex = 1;
            this.lblOPCDDE_ServerTopic.Text = "Topic:";
            this.lblOPCDDE_ServerTopic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOPCDDE_Item
            // 
            this.lblOPCDDE_Item.AutoSize = true;
            this.lblOPCDDE_Item.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOPCDDE_Item.Location = new System.Drawing.Point(13, 89);
            this.lblOPCDDE_Item.Name = "lblOPCDDE_Item";
            this.lblOPCDDE_Item.Size = new System.Drawing.Size(54, 26);
            this.lblOPCDDE_Item.TabIndex = 2;
            this.lblOPCDDE_Item.Text = "Item:";
            this.lblOPCDDE_Item.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOPCDDE_Result
            // 
            this.lblOPCDDE_Result.AutoSize = true;
            this.lblOPCDDE_Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOPCDDE_Result.Location = new System.Drawing.Point(13, 118);
            this.lblOPCDDE_Result.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblOPCDDE_Result.Name = "lblOPCDDE_Result";
            this.lblOPCDDE_Result.Size = new System.Drawing.Size(54, 93);
            this.lblOPCDDE_Result.TabIndex = 3;
            this.lblOPCDDE_Result.Text = "Result:";
            this.lblOPCDDE_Result.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rbOPCDDE_OPC
            // 
            this.rbOPCDDE_OPC.AutoSize = true;
            this.rbOPCDDE_OPC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOPCDDE_OPC.Location = new System.Drawing.Point(73, 13);
            this.rbOPCDDE_OPC.Name = "rbOPCDDE_OPC";
            this.rbOPCDDE_OPC.Size = new System.Drawing.Size(47, 21);
            this.rbOPCDDE_OPC.TabIndex = 9;
            this.rbOPCDDE_OPC.TabStop = true;
            this.rbOPCDDE_OPC.Text = "OPC";
            this.rbOPCDDE_OPC.UseVisualStyleBackColor = true;
            this.rbOPCDDE_OPC.Click += new System.EventHandler(this.rbOPCDDE_Click);
            // 
            // rbOPCDDE_DDE
            // 
            this.rbOPCDDE_DDE.AutoSize = true;
            this.rbOPCDDE_DDE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOPCDDE_DDE.Location = new System.Drawing.Point(126, 13);
            this.rbOPCDDE_DDE.Name = "rbOPCDDE_DDE";
            this.rbOPCDDE_DDE.Size = new System.Drawing.Size(67, 21);
            this.rbOPCDDE_DDE.TabIndex = 10;
            this.rbOPCDDE_DDE.TabStop = true;
            this.rbOPCDDE_DDE.Text = "DDE";
            this.rbOPCDDE_DDE.UseVisualStyleBackColor = true;
            this.rbOPCDDE_DDE.Click += new System.EventHandler(this.rbOPCDDE_Click);
            // 
            // btnOPCDDE_Copy
            // 
            this.btnOPCDDE_Copy.Location = new System.Drawing.Point(199, 13);
            this.btnOPCDDE_Copy.Name = "btnOPCDDE_Copy";
            this.btnOPCDDE_Copy.Size = new System.Drawing.Size(50, 21);
            this.btnOPCDDE_Copy.TabIndex = 11;
            this.btnOPCDDE_Copy.Text = "Copy";
            this.btnOPCDDE_Copy.UseVisualStyleBackColor = true;
            this.btnOPCDDE_Copy.Click += new System.EventHandler(this.btnOPCDDE_Copy_Click);
            // 
            // btnOPCDDE_Paste
            // 
            this.btnOPCDDE_Paste.Location = new System.Drawing.Point(255, 13);
            this.btnOPCDDE_Paste.Name = "btnOPCDDE_Paste";
            this.btnOPCDDE_Paste.Size = new System.Drawing.Size(50, 21);
            this.btnOPCDDE_Paste.TabIndex = 12;
            this.btnOPCDDE_Paste.Text = "Paste";
            this.btnOPCDDE_Paste.UseVisualStyleBackColor = true;
            this.btnOPCDDE_Paste.Click += new System.EventHandler(this.btnOPCDDE_Paste_Click);
            // 
            // atbOPCDDE_NodeService
            // 
            this.atbOPCDDE_NodeService.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.movableTableLayout9.SetColumnSpan(this.atbOPCDDE_NodeService, 4);
            this.atbOPCDDE_NodeService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbOPCDDE_NodeService.Location = new System.Drawing.Point(73, 40);
            this.atbOPCDDE_NodeService.Name = "atbOPCDDE_NodeService";
            this.atbOPCDDE_NodeService.Size = new System.Drawing.Size(304, 20);
            this.atbOPCDDE_NodeService.TabIndex = 4;
            this.atbOPCDDE_NodeService.OnButtonClick += new System.EventHandler(this.atbOPCDDE_NodeService_OnButtonClick);
            // 
            // atbOPCDDE_ServerTopic
            // 
            this.atbOPCDDE_ServerTopic.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.movableTableLayout9.SetColumnSpan(this.atbOPCDDE_ServerTopic, 4);
            this.atbOPCDDE_ServerTopic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbOPCDDE_ServerTopic.Location = new System.Drawing.Point(73, 66);
            this.atbOPCDDE_ServerTopic.Name = "atbOPCDDE_ServerTopic";
            this.atbOPCDDE_ServerTopic.Size = new System.Drawing.Size(304, 20);
            this.atbOPCDDE_ServerTopic.TabIndex = 5;
            this.atbOPCDDE_ServerTopic.OnButtonClick += new System.EventHandler(this.atbOPCDDE_ServerTopic_OnButtonClick);
            // 
            // atbOPCDDE_Item
            // 
            this.atbOPCDDE_Item.ZendeLia_Mode = ZendeLiaIO.ZendeLiaTextBoxMode.Modal;
            this.movableTableLayout9.SetColumnSpan(this.atbOPCDDE_Item, 4);
            this.atbOPCDDE_Item.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbOPCDDE_Item.Location = new System.Drawing.Point(73, 92);
            this.atbOPCDDE_Item.Name = "atbOPCDDE_Item";
            this.atbOPCDDE_Item.Size = new System.Drawing.Size(304, 20);
            this.atbOPCDDE_Item.TabIndex = 6;
            this.atbOPCDDE_Item.OnButtonClick += new System.EventHandler(this.atbOPCDDE_Item_OnButtonClick);
            // 
            // atbOPCDDE_Error
            // 
            this.atbOPCDDE_Error.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.movableTableLayout9.SetColumnSpan(this.atbOPCDDE_Error, 2);
            this.atbOPCDDE_Error.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbOPCDDE_Error.Location = new System.Drawing.Point(73, 214);
            this.atbOPCDDE_Error.Name = "atbOPCDDE_Error";
            this.atbOPCDDE_Error.ReadOnly = true;
            this.atbOPCDDE_Error.Size = new System.Drawing.Size(120, 20);
            this.atbOPCDDE_Error.TabIndex = 8;
            // 
            // btnOPCDDE_Execute
            // 
            this.btnOPCDDE_Execute.Location = new System.Drawing.Point(383, 118);
            this.btnOPCDDE_Execute.Name = "btnOPCDDE_Execute";
            this.btnOPCDDE_Execute.Size = new System.Drawing.Size(25, 23);
            this.btnOPCDDE_Execute.TabIndex = 13;
            this.btnOPCDDE_Execute.Text = "!";
            this.btnOPCDDE_Execute.UseVisualStyleBackColor = true;
            this.btnOPCDDE_Execute.Click += new System.EventHandler(this.btnOPCDDE_Execute_Click);
            // 
            // txtOPCDDE_Result
            // 
            this.txtOPCDDE_Result.AcceptsReturn = true;
            this.movableTableLayout9.SetColumnSpan(this.txtOPCDDE_Result, 4);
            this.txtOPCDDE_Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOPCDDE_Result.Location = new System.Drawing.Point(73, 118);
            this.txtOPCDDE_Result.Multiline = true;
            this.txtOPCDDE_Result.Name = "txtOPCDDE_Result";
            this.txtOPCDDE_Result.ReadOnly = true;
            this.txtOPCDDE_Result.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtOPCDDE_Result.Size = new System.Drawing.Size(304, 90);
            this.txtOPCDDE_Result.TabIndex = 14;
            // 
            // lblOPCDDE_Error
            // 
            this.lblOPCDDE_Error.AutoSize = true;
            this.lblOPCDDE_Error.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOPCDDE_Error.Location = new System.Drawing.Point(13, 211);
            this.lblOPCDDE_Error.Name = "lblOPCDDE_Error";
            this.lblOPCDDE_Error.Size = new System.Drawing.Size(54, 26);
            this.lblOPCDDE_Error.TabIndex = 15;
            this.lblOPCDDE_Error.Text = "Error:";
            this.lblOPCDDE_Error.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 407);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmTools";
            this.Text = "Operator10® Tools";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTools_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTools_FormClosed);
            this.Load += new System.EventHandler(this.frmTools_Load);
            this.Shown += new System.EventHandler(this.frmTools_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageUnitsConversion.ResumeLayout(false);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            this.tabPageCT.ResumeLayout(false);
            this.movableTableLayout2.ResumeLayout(false);
            this.movableTableLayout2.PerformLayout();
            this.tabPageLimeSoda.ResumeLayout(false);
            this.movableTableLayout3.ResumeLayout(false);
            this.movableTableLayout3.PerformLayout();
            this.tabPageMineralizationResidual.ResumeLayout(false);
            this.movableTableLayout4.ResumeLayout(false);
            this.movableTableLayout4.PerformLayout();
            this.tabPageAreaVolume.ResumeLayout(false);
            this.movableTableLayout5.ResumeLayout(false);
            this.movableTableLayout5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAreaVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAreaVolume_Small1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAreaVolume_Small2)).EndInit();
            this.tabPagePercentSolutions.ResumeLayout(false);
            this.movableTableLayout6.ResumeLayout(false);
            this.movableTableLayout6.PerformLayout();
            this.tabPageFlowEstimate.ResumeLayout(false);
            this.movableTableLayout7.ResumeLayout(false);
            this.movableTableLayout7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFlowEstimate)).EndInit();
            this.tabPageLoading.ResumeLayout(false);
            this.movableTableLayout8.ResumeLayout(false);
            this.movableTableLayout8.PerformLayout();
            this.tabPageOPCDDE.ResumeLayout(false);
            this.movableTableLayout9.ResumeLayout(false);
            this.movableTableLayout9.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
