using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1Input;
using C1.Win.C1SuperTooltip;
using C1.Win.C1TrueDBGrid;
using System.ComponentModel;
using DevExpress.XtraPrinting.BarCode;
using Manina.Windows.Forms;

namespace ZendeLia
{
    public partial class frmIndustry : ZendeLiaForm
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIndustry));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("General");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Contacts");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Production");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Water Supply");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Water Usage");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Water Discharge");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Labor");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Sampling Location");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Event Journal Entries");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Documents");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Images");
            this.splitContainer1 = new SplitContainer();
            this.movablePanel1 = new MovablePanel();
            this.gridIndustry = new ZendeLia.ZendeLiaGrid();
            this.navIndustry = new ZendeLia.ZendeLiaBindingNavigator();
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer2 = new SplitContainer();
            this.tree_Detail = new ZendeLia.ZendeLiaTreeView();
            this.splitContainer3 = new SplitContainer();
            this.tableLayoutInfo = new MovableTableLayout();
            this.lblFacName = new System.Windows.Forms.Label();
            this.lblIndustryName = new System.Windows.Forms.Label();
            this.txtFacName = new System.Windows.Forms.TextBox();
            this.txtIndustryName = new System.Windows.Forms.TextBox();
            this.asbActive = new ZendeLia.ZendeLiaStateButton();
            this.movableTableLayout1 = new MovableTableLayout();
            this.tabControl = new ZendeLia.ZendeLiaTabControl();
            this.tabPage_General = new System.Windows.Forms.TabPage();
            this.movableFlowLayout_General = new MovableFlowLayout();
            this.movablePanel_FullName = new MovablePanel();
            this.tableLayout_FullName = new MovableTableLayout();
            this.lblFullName = new System.Windows.Forms.Label();
            this.txtFullName = new System.Windows.Forms.TextBox();
            this.movablePanel_Address = new MovablePanel();
            this.tableLayout_Address = new MovableTableLayout();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.movablePanel_Type = new MovablePanel();
            this.tableLayout_Type = new MovableTableLayout();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.movablePanel_Active = new MovablePanel();
            this.tableLayout_Active = new MovableTableLayout();
            this.lblActive = new System.Windows.Forms.Label();
            this.chkbxActive = new System.Windows.Forms.CheckBox();
            this.movablePanel_PermitNumber = new MovablePanel();
            this.tableLayout_PermitNumber = new MovableTableLayout();
            this.lblPermitNumber = new System.Windows.Forms.Label();
            this.txtPermitNumber = new System.Windows.Forms.TextBox();
            this.movablePanel_PermitDate = new MovablePanel();
            this.tableLayout_PermitDate = new MovableTableLayout();
            this.lblPermitDate = new System.Windows.Forms.Label();
            this.atbPermitDate = new ZendeLia.ZendeLiaTextBox();
            this.movablePanel_PermitEffDate = new MovablePanel();
            this.tableLayout_PermitEffDate = new MovableTableLayout();
            this.lblPermitEffDate = new System.Windows.Forms.Label();
            this.atbPermitEffDate = new ZendeLia.ZendeLiaTextBox();
            this.movablePanel_PermitFee = new MovablePanel();
            this.tableLayout_PermitFee = new MovableTableLayout();
            this.lblPermitFee = new System.Windows.Forms.Label();
            this.txtPermitFee = new System.Windows.Forms.TextBox();
            this.movablePanel_Drainage = new MovablePanel();
            this.tableLayout_Drainage = new MovableTableLayout();
            this.lblDrainage = new System.Windows.Forms.Label();
            this.txtDrainage = new System.Windows.Forms.TextBox();
            this.movablePanel_SewerAccount = new MovablePanel();
            this.tableLayout_SewerAccount = new MovableTableLayout();
            this.lblSewerAccount = new System.Windows.Forms.Label();
            this.txtSewerAccount = new System.Windows.Forms.TextBox();
            this.movablePanel_WaterAccount = new MovablePanel();
            this.tableLayout_WaterAccount = new MovableTableLayout();
            this.lblWaterAccount = new System.Windows.Forms.Label();
            this.txtWaterAccount = new System.Windows.Forms.TextBox();
            this.movablePanel_Remarks = new MovablePanel();
            this.tableLayout_Remarks = new MovableTableLayout();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.movablePanel_Spill = new MovablePanel();
            this.tableLayout_Spill = new MovableTableLayout();
            this.lblSpill = new System.Windows.Forms.Label();
            this.chkbxSpill = new System.Windows.Forms.CheckBox();
            this.movablePanel_Solvent = new MovablePanel();
            this.tableLayout_Solvent = new MovableTableLayout();
            this.lblSolvent = new System.Windows.Forms.Label();
            this.chkbxSolvent = new System.Windows.Forms.CheckBox();
            this.movablePanel_TOMP = new MovablePanel();
            this.tableLayout_TOMP = new MovableTableLayout();
            this.lblTOMP = new System.Windows.Forms.Label();
            this.chkbxTOMP = new System.Windows.Forms.CheckBox();
            this.tabPage_Contacts = new System.Windows.Forms.TabPage();
            this.movableFlowLayout1 = new MovableFlowLayout();
            this.movablePanel_PrimaryContact = new MovablePanel();
            this.tableLayout_PrimaryContact = new MovableTableLayout();
            this.lblPrimaryContact = new System.Windows.Forms.Label();
            this.cmbPrimaryContact = new System.Windows.Forms.ComboBox();
            this.movablePanel_Contact1_Name = new MovablePanel();
            this.tableLayout_Contact1_Name = new MovableTableLayout();
            this.lblContact1_Name = new System.Windows.Forms.Label();
            this.txtContact1_Name = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact1_Title = new MovablePanel();
            this.tableLayout_Contact1_Title = new MovableTableLayout();
            this.lblContact1_Title = new System.Windows.Forms.Label();
            this.txtContact1_Title = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact1_Address = new MovablePanel();
            this.tableLayout_Contact1_Address = new MovableTableLayout();
            this.lblContact1_Address = new System.Windows.Forms.Label();
            this.txtContact1_Address = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact1_Phone = new MovablePanel();
            this.tableLayout_Contact1_Phone = new MovableTableLayout();
            this.lblContact1_Phone = new System.Windows.Forms.Label();
            this.txtContact1_Phone = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact1_Fax = new MovablePanel();
            this.tableLayout_Contact1_Fax = new MovableTableLayout();
            this.lblContact1_Fax = new System.Windows.Forms.Label();
            this.txtContact1_Fax = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact1_Email = new MovablePanel();
            this.tableLayout_Contact1_Email = new MovableTableLayout();
            this.lblContact1_Email = new System.Windows.Forms.Label();
            this.txtContact1_Email = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact1_Remark = new MovablePanel();
            this.tableLayout2_Contact1_Remark = new MovableTableLayout();
            this.lblContact1_Remark = new System.Windows.Forms.Label();
            this.txtContact1_Remark = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact2_Name = new MovablePanel();
            this.tableLayout_Contact2_Name = new MovableTableLayout();
            this.lblContact2_Name = new System.Windows.Forms.Label();
            this.txtContact2_Name = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact2_Title = new MovablePanel();
            this.tableLayout_Contact2_Title = new MovableTableLayout();
            this.lblContact2_Title = new System.Windows.Forms.Label();
            this.txtContact2_Title = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact2_Address = new MovablePanel();
            this.tableLayout_Contact2_Address = new MovableTableLayout();
            this.lblContact2_Address = new System.Windows.Forms.Label();
            this.txtContact2_Address = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact2_Phone = new MovablePanel();
            this.tableLayout_Contact2_Phone = new MovableTableLayout();
            this.lblContact2_Phone = new System.Windows.Forms.Label();
            this.txtContact2_Phone = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact2_Fax = new MovablePanel();
            this.tableLayout_Contact2_Fax = new MovableTableLayout();
            this.lblContact2_Fax = new System.Windows.Forms.Label();
            this.txtContact2_Fax = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact2_Email = new MovablePanel();
            this.tableLayout_Contact2_Email = new MovableTableLayout();
            this.lblContact2_Email = new System.Windows.Forms.Label();
            this.txtContact2_Email = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact2_Remark = new MovablePanel();
            this.tableLayout_Contact2_Remark = new MovableTableLayout();
            this.lblContact2_Remark = new System.Windows.Forms.Label();
            this.txtContact2_Remark = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact3_Name = new MovablePanel();
            this.tableLayout_Contact3_Name = new MovableTableLayout();
            this.lblContact3_Name = new System.Windows.Forms.Label();
            this.txtContact3_Name = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact3_Title = new MovablePanel();
            this.tableLayout_Contact3_Title = new MovableTableLayout();
            this.lblContact3_Title = new System.Windows.Forms.Label();
            this.txtContact3_Title = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact3_Address = new MovablePanel();
            this.tableLayout_Contact3_Address = new MovableTableLayout();
            this.lblContact3_Address = new System.Windows.Forms.Label();
            this.txtContact3_Address = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact3_Phone = new MovablePanel();
            this.tableLayout_Contact3_Phone = new MovableTableLayout();
            this.lblContact3_Phone = new System.Windows.Forms.Label();
            this.txtContact3_Phone = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact3_Fax = new MovablePanel();
            this.tableLayout_Contact3_Fax = new MovableTableLayout();
            this.lblContact3_Fax = new System.Windows.Forms.Label();
            this.txtContact3_Fax = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact3_Email = new MovablePanel();
            this.tableLayout_Contact3_Email = new MovableTableLayout();
            this.lblContact3_Email = new System.Windows.Forms.Label();
            this.txtContact3_Email = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact3_Remark = new MovablePanel();
            this.tableLayout_Contact3_Remark = new MovableTableLayout();
            this.lblContact3_Remark = new System.Windows.Forms.Label();
            this.txtContact3_Remark = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact4_Name = new MovablePanel();
            this.tableLayout_Contact4_Name = new MovableTableLayout();
            this.lblContact4_Name = new System.Windows.Forms.Label();
            this.txtContact4_Name = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact4_Title = new MovablePanel();
            this.tableLayout_Contact4_Title = new MovableTableLayout();
            this.lblContact4_Title = new System.Windows.Forms.Label();
            this.txtContact4_Title = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact4_Address = new MovablePanel();
            this.tableLayout_Contact4_Address = new MovableTableLayout();
            this.lblContact4_Address = new System.Windows.Forms.Label();
            this.txtContact4_Address = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact4_Phone = new MovablePanel();
            this.tableLayout_Contact4_Phone = new MovableTableLayout();
            this.lblContact4_Phone = new System.Windows.Forms.Label();
            this.txtContact4_Phone = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact4_Fax = new MovablePanel();
            this.tableLayout_Contact4_Fax = new MovableTableLayout();
            this.lblContact4_Fax = new System.Windows.Forms.Label();
            this.txtContact4_Fax = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact4_Email = new MovablePanel();
            this.tableLayout_Contact4_Email = new MovableTableLayout();
            this.lblContact4_Email = new System.Windows.Forms.Label();
            this.txtContact4_Email = new System.Windows.Forms.TextBox();
            this.movablePanel_Contact4_Remark = new MovablePanel();
            this.tableLayout_Contact4_Remark = new MovableTableLayout();
            this.lblContact4_Remark = new System.Windows.Forms.Label();
            this.txtContact4_Remark = new System.Windows.Forms.TextBox();
            this.tabPage_Production = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_Production = new System.Windows.Forms.TableLayoutPanel();
            this.grpProcessing = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblProcessingContinuous = new System.Windows.Forms.Label();
            this.lblProcessingBatch = new System.Windows.Forms.Label();
            this.txtProcessingContinuous = new System.Windows.Forms.TextBox();
            this.txtProcessingBatch = new System.Windows.Forms.TextBox();
            this.grpProduct = new System.Windows.Forms.GroupBox();
            this.toolStripContainer_Product = new System.Windows.Forms.ToolStripContainer();
            this.gridProduct = new ZendeLia.ZendeLiaGrid();
            this.navProduct = new ZendeLia.ZendeLiaBindingNavigator();
            this.bindingNavigatorAddNewItem2 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem2 = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem2 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem2 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem2 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem2 = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem2 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem2 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.grpMaterials = new System.Windows.Forms.GroupBox();
            this.toolStripContainer_Material = new System.Windows.Forms.ToolStripContainer();
            this.gridMaterial = new ZendeLia.ZendeLiaGrid();
            this.navMaterial = new ZendeLia.ZendeLiaBindingNavigator();
            this.bindingNavigatorAddNewItem3 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem3 = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem3 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem3 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem3 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem3 = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem3 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem3 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.statusBar_Production = new ZendeLia.ZendeLiaToolStrip();
            this.tabPage_WaterUsage = new System.Windows.Forms.TabPage();
            this.movableTableLayout2 = new MovableTableLayout();
            this.grpWaterUsage_Account = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_WaterSupply_Account = new System.Windows.Forms.TableLayoutPanel();
            this.lblAccountWater = new System.Windows.Forms.Label();
            this.txtAccountWaste = new System.Windows.Forms.TextBox();
            this.txtAccountWater = new System.Windows.Forms.TextBox();
            this.lblAccountWaste = new System.Windows.Forms.Label();
            this.lblAccountWasteLoc = new System.Windows.Forms.Label();
            this.txtAccountWasteLoc = new System.Windows.Forms.TextBox();
            this.tabControl_WaterUsage = new ZendeLia.ZendeLiaTabControl();
            this.tabPage_WaterUsage_Supply = new System.Windows.Forms.TabPage();
            this.grpWaterSupply_Supply = new System.Windows.Forms.GroupBox();
            this.toolStripContainer_WaterSupply_Supply = new System.Windows.Forms.ToolStripContainer();
            this.gridWaterSupply = new ZendeLia.ZendeLiaGrid();
            this.navWaterSupply = new ZendeLia.ZendeLiaBindingNavigator();
            this.bindingNavigatorAddNewItem4 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem4 = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem4 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem4 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem4 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem4 = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem4 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem4 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.tabPage_WaterUsage_Usage = new System.Windows.Forms.TabPage();
            this.grpWaterSupply_Usage = new System.Windows.Forms.GroupBox();
            this.toolStripContainer_WaterSupply_Usage = new System.Windows.Forms.ToolStripContainer();
            this.gridWaterUsage = new ZendeLia.ZendeLiaGrid();
            this.navWaterUsage = new ZendeLia.ZendeLiaBindingNavigator();
            this.bindingNavigatorAddNewItem5 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem5 = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem5 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem5 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem5 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem5 = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem5 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem5 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.tabPage_WaterUsage_Discharge = new System.Windows.Forms.TabPage();
            this.grpWaterSupply_Discharge = new System.Windows.Forms.GroupBox();
            this.toolStripContainer_WaterSupply_Discharge = new System.Windows.Forms.ToolStripContainer();
            this.gridWaterDischarge = new ZendeLia.ZendeLiaGrid();
            this.navWaterDischarge = new ZendeLia.ZendeLiaBindingNavigator();
            this.bindingNavigatorAddNewItem6 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem6 = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem6 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem6 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem6 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem6 = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem6 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem6 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.statusBar_WaterSupply = new ZendeLia.ZendeLiaToolStrip();
            this.tabPage_Labor = new System.Windows.Forms.TabPage();
            this.gridLabor = new ZendeLia.ZendeLiaGrid();
            this.navLabor = new ZendeLia.ZendeLiaBindingNavigator();
            this.bindingNavigatorAddNewItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem1 = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem1 = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.statusBar_Labor = new ZendeLia.ZendeLiaToolStrip();
            this.tabPage_SamplingLoc = new System.Windows.Forms.TabPage();
            this.gridSamplingLoc = new ZendeLia.ZendeLiaGrid();
            this.navSamplingLoc = new ZendeLia.ZendeLiaBindingNavigator();
            this.bindingNavigatorAddNewItem7 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem7 = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem7 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem7 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem7 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem7 = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem7 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem7 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.statusBar_SamplingLoc = new ZendeLia.ZendeLiaToolStrip();
            this.tabPage_JournalEntry = new System.Windows.Forms.TabPage();
            this.tabPage_Documents = new System.Windows.Forms.TabPage();
            this.tabPage_Images = new System.Windows.Forms.TabPage();
            this.movablePanel2 = new MovablePanel();
            this.imageListView = new Manina.Windows.Forms.ImageListView();
            this.toolBar_Images = new ZendeLia.ZendeLiaToolStrip();
            this.movablePanel5 = new MovablePanel();
            this.movableTableLayout4 = new MovableTableLayout();
            this.toolStripMain = new ZendeLia.ZendeLiaToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.movablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridIndustry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navIndustry)).BeginInit();
            this.navIndustry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tableLayoutInfo.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage_General.SuspendLayout();
            this.movableFlowLayout_General.SuspendLayout();
            this.movablePanel_FullName.SuspendLayout();
            this.tableLayout_FullName.SuspendLayout();
            this.movablePanel_Address.SuspendLayout();
            this.tableLayout_Address.SuspendLayout();
            this.movablePanel_Type.SuspendLayout();
            this.tableLayout_Type.SuspendLayout();
            this.movablePanel_Active.SuspendLayout();
            this.tableLayout_Active.SuspendLayout();
            this.movablePanel_PermitNumber.SuspendLayout();
            this.tableLayout_PermitNumber.SuspendLayout();
            this.movablePanel_PermitDate.SuspendLayout();
            this.tableLayout_PermitDate.SuspendLayout();
            this.movablePanel_PermitEffDate.SuspendLayout();
            this.tableLayout_PermitEffDate.SuspendLayout();
            this.movablePanel_PermitFee.SuspendLayout();
            this.tableLayout_PermitFee.SuspendLayout();
            this.movablePanel_Drainage.SuspendLayout();
            this.tableLayout_Drainage.SuspendLayout();
            this.movablePanel_SewerAccount.SuspendLayout();
            this.tableLayout_SewerAccount.SuspendLayout();
            this.movablePanel_WaterAccount.SuspendLayout();
            this.tableLayout_WaterAccount.SuspendLayout();
            this.movablePanel_Remarks.SuspendLayout();
            this.tableLayout_Remarks.SuspendLayout();
            this.movablePanel_Spill.SuspendLayout();
            this.tableLayout_Spill.SuspendLayout();
            this.movablePanel_Solvent.SuspendLayout();
            this.tableLayout_Solvent.SuspendLayout();
            this.movablePanel_TOMP.SuspendLayout();
            this.tableLayout_TOMP.SuspendLayout();
            this.tabPage_Contacts.SuspendLayout();
            this.movableFlowLayout1.SuspendLayout();
            this.movablePanel_PrimaryContact.SuspendLayout();
            this.tableLayout_PrimaryContact.SuspendLayout();
            this.movablePanel_Contact1_Name.SuspendLayout();
            this.tableLayout_Contact1_Name.SuspendLayout();
            this.movablePanel_Contact1_Title.SuspendLayout();
            this.tableLayout_Contact1_Title.SuspendLayout();
            this.movablePanel_Contact1_Address.SuspendLayout();
            this.tableLayout_Contact1_Address.SuspendLayout();
            this.movablePanel_Contact1_Phone.SuspendLayout();
            this.tableLayout_Contact1_Phone.SuspendLayout();
            this.movablePanel_Contact1_Fax.SuspendLayout();
            this.tableLayout_Contact1_Fax.SuspendLayout();
            this.movablePanel_Contact1_Email.SuspendLayout();
            this.tableLayout_Contact1_Email.SuspendLayout();
            this.movablePanel_Contact1_Remark.SuspendLayout();
            this.tableLayout2_Contact1_Remark.SuspendLayout();
            this.movablePanel_Contact2_Name.SuspendLayout();
            this.tableLayout_Contact2_Name.SuspendLayout();
            this.movablePanel_Contact2_Title.SuspendLayout();
            this.tableLayout_Contact2_Title.SuspendLayout();
            this.movablePanel_Contact2_Address.SuspendLayout();
            this.tableLayout_Contact2_Address.SuspendLayout();
            this.movablePanel_Contact2_Phone.SuspendLayout();
            this.tableLayout_Contact2_Phone.SuspendLayout();
            this.movablePanel_Contact2_Fax.SuspendLayout();
            this.tableLayout_Contact2_Fax.SuspendLayout();
            this.movablePanel_Contact2_Email.SuspendLayout();
            this.tableLayout_Contact2_Email.SuspendLayout();
            this.movablePanel_Contact2_Remark.SuspendLayout();
            this.tableLayout_Contact2_Remark.SuspendLayout();
            this.movablePanel_Contact3_Name.SuspendLayout();
            this.tableLayout_Contact3_Name.SuspendLayout();
            this.movablePanel_Contact3_Title.SuspendLayout();
            this.tableLayout_Contact3_Title.SuspendLayout();
            this.movablePanel_Contact3_Address.SuspendLayout();
            this.tableLayout_Contact3_Address.SuspendLayout();
            this.movablePanel_Contact3_Phone.SuspendLayout();
            this.tableLayout_Contact3_Phone.SuspendLayout();
            this.movablePanel_Contact3_Fax.SuspendLayout();
            this.tableLayout_Contact3_Fax.SuspendLayout();
            this.movablePanel_Contact3_Email.SuspendLayout();
            this.tableLayout_Contact3_Email.SuspendLayout();
            this.movablePanel_Contact3_Remark.SuspendLayout();
            this.tableLayout_Contact3_Remark.SuspendLayout();
            this.movablePanel_Contact4_Name.SuspendLayout();
            this.tableLayout_Contact4_Name.SuspendLayout();
            this.movablePanel_Contact4_Title.SuspendLayout();
            this.tableLayout_Contact4_Title.SuspendLayout();
            this.movablePanel_Contact4_Address.SuspendLayout();
            this.tableLayout_Contact4_Address.SuspendLayout();
            this.movablePanel_Contact4_Phone.SuspendLayout();
            this.tableLayout_Contact4_Phone.SuspendLayout();
            this.movablePanel_Contact4_Fax.SuspendLayout();
            this.tableLayout_Contact4_Fax.SuspendLayout();
            this.movablePanel_Contact4_Email.SuspendLayout();
            this.tableLayout_Contact4_Email.SuspendLayout();
            this.movablePanel_Contact4_Remark.SuspendLayout();
            this.tableLayout_Contact4_Remark.SuspendLayout();
            this.tabPage_Production.SuspendLayout();
            this.tableLayoutPanel_Production.SuspendLayout();
            this.grpProcessing.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.grpProduct.SuspendLayout();
            this.toolStripContainer_Product.ContentPanel.SuspendLayout();
            this.toolStripContainer_Product.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer_Product.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navProduct)).BeginInit();
            this.navProduct.SuspendLayout();
            this.grpMaterials.SuspendLayout();
            this.toolStripContainer_Material.ContentPanel.SuspendLayout();
            this.toolStripContainer_Material.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer_Material.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navMaterial)).BeginInit();
            this.navMaterial.SuspendLayout();
            this.tabPage_WaterUsage.SuspendLayout();
            this.movableTableLayout2.SuspendLayout();
            this.grpWaterUsage_Account.SuspendLayout();
            this.tableLayoutPanel_WaterSupply_Account.SuspendLayout();
            this.tabControl_WaterUsage.SuspendLayout();
            this.tabPage_WaterUsage_Supply.SuspendLayout();
            this.grpWaterSupply_Supply.SuspendLayout();
            this.toolStripContainer_WaterSupply_Supply.ContentPanel.SuspendLayout();
            this.toolStripContainer_WaterSupply_Supply.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer_WaterSupply_Supply.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridWaterSupply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navWaterSupply)).BeginInit();
            this.navWaterSupply.SuspendLayout();
            this.tabPage_WaterUsage_Usage.SuspendLayout();
            this.grpWaterSupply_Usage.SuspendLayout();
            this.toolStripContainer_WaterSupply_Usage.ContentPanel.SuspendLayout();
            this.toolStripContainer_WaterSupply_Usage.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer_WaterSupply_Usage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridWaterUsage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navWaterUsage)).BeginInit();
            this.navWaterUsage.SuspendLayout();
            this.tabPage_WaterUsage_Discharge.SuspendLayout();
            this.grpWaterSupply_Discharge.SuspendLayout();
            this.toolStripContainer_WaterSupply_Discharge.ContentPanel.SuspendLayout();
            this.toolStripContainer_WaterSupply_Discharge.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer_WaterSupply_Discharge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridWaterDischarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navWaterDischarge)).BeginInit();
            this.navWaterDischarge.SuspendLayout();
            this.tabPage_Labor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLabor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navLabor)).BeginInit();
            this.navLabor.SuspendLayout();
            this.tabPage_SamplingLoc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSamplingLoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navSamplingLoc)).BeginInit();
            this.navSamplingLoc.SuspendLayout();
            this.tabPage_Images.SuspendLayout();
            this.movablePanel2.SuspendLayout();
            this.movablePanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 30);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.movablePanel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.ShowSplitterGrips = false;
            this.splitContainer1.Size = new System.Drawing.Size(784, 798);
            this.splitContainer1.SplitterDistance = 211;
            this.splitContainer1.TabIndex = 0;
            // 
            // movablePanel1
            // 
            this.movablePanel1.Active = true;
            this.movablePanel1.Controls.Add(this.gridIndustry);
            this.movablePanel1.Controls.Add(this.navIndustry);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 0);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size(780, 207);
            this.movablePanel1.TabIndex = 0;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // gridIndustry
            // 
            this.gridIndustry.ZendeLia_ID = null;
            this.gridIndustry.AllowColSelect = false;
            this.gridIndustry.AllowFilter = false;
            this.gridIndustry.AllowRowSelect = false;
            this.gridIndustry.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
            this.gridIndustry.AllowSort = false;
            this.gridIndustry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridIndustry.FilterBar = true;
            this.gridIndustry.GroupByCaption = "Drag a column header here to group by that column";
            this.gridIndustry.Images.Add(((System.Drawing.Image)(resources.GetObject("gridIndustry.Images"))));
            this.gridIndustry.Location = new System.Drawing.Point(0, 25);
            this.gridIndustry.MaintainRowCurrency = true;
            this.gridIndustry.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
            this.gridIndustry.Name = "gridIndustry";
            this.gridIndustry.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.gridIndustry.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.gridIndustry.PreviewInfo.ZoomFactor = 75;
            this.gridIndustry.PrintDataSet = null;
            this.gridIndustry.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("gridIndustry.PrintInfo.PageSettings")));
            this.gridIndustry.RecordSelectors = false;
            this.gridIndustry.Size = new System.Drawing.Size(780, 182);
            this.gridIndustry.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation;
            this.gridIndustry.TabIndex = 1;
            this.gridIndustry.Text = "|.dataPreIndustry_Text";
            this.gridIndustry.UseCompatibleTextRendering = false;
            this.gridIndustry.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.System;
            this.gridIndustry.WrapCellPointer = true;
            this.gridIndustry.SelectionChanged += new System.EventHandler<SelectionEventArgs>(this.gridIndustry_SelectionChanged);
            this.gridIndustry.PropBag = resources.GetString("gridIndustry.PropBag");
            // 
            // navIndustry
            // 
            this.navIndustry.AddNewItem = this.bindingNavigatorAddNewItem;
            this.navIndustry.AttachGrid = this.gridIndustry;
            this.navIndustry.CountItem = this.bindingNavigatorCountItem;
            this.navIndustry.CountItemFormat = "0 records";
            this.navIndustry.DeleteItem = this.bindingNavigatorDeleteItem;
            this.navIndustry.DelItem = null;
            this.navIndustry.EditItem = null;
            this.navIndustry.GridRefresh = null;
            this.navIndustry.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.navIndustry.Grouping = null;
            this.navIndustry.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDeleteItem});
            this.navIndustry.Location = new System.Drawing.Point(0, 0);
            this.navIndustry.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.navIndustry.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.navIndustry.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.navIndustry.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.navIndustry.Name = "navIndustry";
            this.navIndustry.NewItem = null;
            this.navIndustry.PositionItem = this.bindingNavigatorPositionItem;
            this.navIndustry.Print = null;
            this.navIndustry.Size = new System.Drawing.Size(780, 25);
            this.navIndustry.Stretch = true;
            this.navIndustry.TabIndex = 0;
            this.navIndustry.Text = "|.dataPreIndustry_Text";
            this.navIndustry.Tools = null;
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorAddNewItem.Text = "Add new";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(55, 22);
            this.bindingNavigatorCountItem.Text = "0 records";
            this.bindingNavigatorCountItem.ToolTipText = "Total number of items";
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorDeleteItem.Text = "Delete";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 23);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Current position";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tree_Detail);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.ShowSplitterGrips = false;
            this.splitContainer2.Size = new System.Drawing.Size(784, 583);
            this.splitContainer2.SplitterDistance = 150;
            this.splitContainer2.TabIndex = 0;
            // 
            // tree_Detail
            // 
            this.tree_Detail.ZendeLia_AllowCollapse = false;
            this.tree_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tree_Detail.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tree_Detail.Location = new System.Drawing.Point(0, 0);
            this.tree_Detail.Name = "tree_Detail";
            treeNode1.Name = "nodeGeneral";
            treeNode1.Text = "General";
            treeNode2.Name = "nodeContacts";
            treeNode2.Text = "Contacts";
            treeNode3.Name = "nodeProduction";
            treeNode3.Text = "Production";
            treeNode4.Name = "nodeWaterSupply";
            treeNode4.Text = "Water Supply";
            treeNode5.Name = "nodeWaterUsage";
            treeNode5.Text = "Water Usage";
            treeNode6.Name = "nodeWaterDischarge";
            treeNode6.Text = "Water Discharge";
            treeNode7.Name = "nodeLabor";
            treeNode7.Text = "Labor";
            treeNode8.Name = "nodeSamplingLoc";
            treeNode8.Text = "Sampling Location";
            treeNode9.Name = "nodeJournalEntries";
            treeNode9.Text = "Event Journal Entries";
            treeNode10.Name = "nodeDocuments";
            treeNode10.Text = "Documents";
            treeNode11.Name = "nodeImages";
            treeNode11.Text = "Images";
            this.tree_Detail.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11});
            this.tree_Detail.Size = new System.Drawing.Size(146, 579);
            this.tree_Detail.TabIndex = 0;
            this.tree_Detail.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_Detail_AfterSelect);
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.tableLayoutInfo);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.movableTableLayout1);
            this.splitContainer3.ShowSplitterGrips = false;
            this.splitContainer3.Size = new System.Drawing.Size(630, 583);
            this.splitContainer3.SplitterDistance = 55;
            this.splitContainer3.TabIndex = 2;
            // 
            // tableLayoutInfo
            // 
            this.tableLayoutInfo.ColumnCount = 6;
            this.tableLayoutInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutInfo.Controls.Add(this.lblFacName, 0, 0);
            this.tableLayoutInfo.Controls.Add(this.lblIndustryName, 0, 1);
            this.tableLayoutInfo.Controls.Add(this.txtFacName, 1, 0);
            this.tableLayoutInfo.Controls.Add(this.txtIndustryName, 1, 1);
            this.tableLayoutInfo.Controls.Add(this.asbActive, 4, 0);
            this.tableLayoutInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutInfo.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutInfo.Name = "tableLayoutInfo";
            this.tableLayoutInfo.RowCount = 2;
            this.tableLayoutInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutInfo.Size = new System.Drawing.Size(626, 51);
            this.tableLayoutInfo.TabIndex = 0;
            // 
            // lblFacName
            // 
            this.lblFacName.AutoSize = true;
            this.lblFacName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFacName.Location = new System.Drawing.Point(3, 0);
            this.lblFacName.Name = "lblFacName";
            this.lblFacName.Size = new System.Drawing.Size(47, 25);
            this.lblFacName.TabIndex = 0;
            this.lblFacName.Text = "Facility:";
            this.lblFacName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIndustryName
            // 
            this.lblIndustryName.AutoSize = true;
            this.lblIndustryName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIndustryName.Location = new System.Drawing.Point(3, 25);
            this.lblIndustryName.Name = "lblIndustryName";
            this.lblIndustryName.Size = new System.Drawing.Size(47, 26);
            this.lblIndustryName.TabIndex = 1;
            this.lblIndustryName.Text = "Industry:";
            this.lblIndustryName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFacName
            // 
            this.txtFacName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFacName.Location = new System.Drawing.Point(56, 3);
            this.txtFacName.Name = "txtFacName";
            this.txtFacName.ReadOnly = true;
            this.txtFacName.Size = new System.Drawing.Size(350, 20);
            this.txtFacName.TabIndex = 3;
            // 
            // txtIndustryName
            // 
            this.txtIndustryName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtIndustryName.Location = new System.Drawing.Point(56, 28);
            this.txtIndustryName.Name = "txtIndustryName";
            this.txtIndustryName.ReadOnly = true;
            this.txtIndustryName.Size = new System.Drawing.Size(350, 20);
            this.txtIndustryName.TabIndex = 4;
            // 
            // asbActive
            // 
            this.asbActive.ZendeLia_Checked = true;
            this.asbActive.ZendeLia_CheckedBackColor1 = System.Drawing.Color.PaleGreen;
            this.asbActive.ZendeLia_CheckedBackColor2 = System.Drawing.Color.LimeGreen;
            this.asbActive.ZendeLia_CheckedText = "Active";
            this.asbActive.ZendeLia_CheckedTextColor = System.Drawing.Color.Black;
            this.asbActive.ZendeLia_CheckedToolTip = "Click to set Inactive";
            this.asbActive.ZendeLia_UncheckedBackColor1 = System.Drawing.Color.IndianRed;
            this.asbActive.ZendeLia_UncheckedBackColor2 = System.Drawing.Color.Firebrick;
            this.asbActive.ZendeLia_UncheckedText = "Inactive";
            this.asbActive.ZendeLia_UncheckedTextColor = System.Drawing.Color.Black;
            this.asbActive.ZendeLia_UncheckedToolTip = "Click to set Active";
            this.asbActive.ZendeLia_UseGradientBackground = true;
            this.asbActive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.asbActive.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.asbActive.Location = new System.Drawing.Point(539, 3);
            this.asbActive.Name = "asbActive";
            this.asbActive.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.asbActive.Size = new System.Drawing.Size(74, 19);
            this.asbActive.TabIndex = 5;
            this.asbActive.Text = "Checked";
            this.asbActive.UseVisualStyleBackColor = true;
            this.asbActive.Click += new System.EventHandler(this.asbActive_Click);
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.ColumnCount = 1;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.Controls.Add(this.tabControl, 0, 0);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 1;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 516F));
            this.movableTableLayout1.Size = new System.Drawing.Size(626, 520);
            this.movableTableLayout1.TabIndex = 2;
            // 
            // tabControl
            // 
            this.tabControl.CausesValidation = false;
            this.tabControl.Controls.Add(this.tabPage_General);
            this.tabControl.Controls.Add(this.tabPage_Contacts);
            this.tabControl.Controls.Add(this.tabPage_Production);
            this.tabControl.Controls.Add(this.tabPage_WaterUsage);
            this.tabControl.Controls.Add(this.tabPage_Labor);
            this.tabControl.Controls.Add(this.tabPage_SamplingLoc);
            this.tabControl.Controls.Add(this.tabPage_JournalEntry);
            this.tabControl.Controls.Add(this.tabPage_Documents);
            this.tabControl.Controls.Add(this.tabPage_Images);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(620, 514);
            this.tabControl.TabIndex = 1;
            // 
            // tabPage_General
            // 
            this.tabPage_General.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_General.Controls.Add(this.movableFlowLayout_General);
            this.tabPage_General.Location = new System.Drawing.Point(4, 23);
            this.tabPage_General.Name = "tabPage_General";
            this.tabPage_General.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_General.Size = new System.Drawing.Size(612, 487);
            this.tabPage_General.TabIndex = 0;
            this.tabPage_General.Text = "General";
            // 
            // movableFlowLayout_General
            // 
            this.movableFlowLayout_General.AutoScroll = true;
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_FullName);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_Address);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_Type);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_Active);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_PermitNumber);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_PermitDate);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_PermitEffDate);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_PermitFee);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_Drainage);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_SewerAccount);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_WaterAccount);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_Remarks);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_Spill);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_Solvent);
            this.movableFlowLayout_General.Controls.Add(this.movablePanel_TOMP);
            this.movableFlowLayout_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableFlowLayout_General.Location = new System.Drawing.Point(3, 3);
            this.movableFlowLayout_General.Name = "movableFlowLayout_General";
            this.movableFlowLayout_General.Size = new System.Drawing.Size(606, 481);
            this.movableFlowLayout_General.TabIndex = 0;
            // 
            // movablePanel_FullName
            // 
            this.movablePanel_FullName.Active = true;
            this.movablePanel_FullName.Controls.Add(this.tableLayout_FullName);
            this.movablePanel_FullName.Displayed = true;
            this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_FullName, true);
            this.movablePanel_FullName.Location = new System.Drawing.Point(3, 3);
            this.movablePanel_FullName.Name = "movablePanel_FullName";
            this.movablePanel_FullName.Size = new System.Drawing.Size(581, 27);
            this.movablePanel_FullName.TabIndex = 1;
            this.movablePanel_FullName.Text = "|.grd_Default_FullName";
            // 
            // tableLayout_FullName
            // 
            this.tableLayout_FullName.ColumnCount = 2;
            this.tableLayout_FullName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_FullName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_FullName.Controls.Add(this.lblFullName, 0, 0);
            this.tableLayout_FullName.Controls.Add(this.txtFullName, 1, 0);
            this.tableLayout_FullName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_FullName.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_FullName.Name = "tableLayout_FullName";
            this.tableLayout_FullName.RowCount = 1;
            this.tableLayout_FullName.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_FullName.Size = new System.Drawing.Size(581, 27);
            this.tableLayout_FullName.TabIndex = 0;
            // 
            // lblFullName
            // 
            this.lblFullName.AutoSize = true;
            this.lblFullName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFullName.Location = new System.Drawing.Point(3, 0);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new System.Drawing.Size(134, 27);
            this.lblFullName.TabIndex = 0;
            this.lblFullName.Text = "|.grd_Default_FullName";
            this.lblFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFullName
            // 
            this.txtFullName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFullName.Location = new System.Drawing.Point(143, 3);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.Size = new System.Drawing.Size(435, 20);
            this.txtFullName.TabIndex = 1;
            // 
            // movablePanel_Address
            // 
            this.movablePanel_Address.Active = true;
            this.movablePanel_Address.Controls.Add(this.tableLayout_Address);
            this.movablePanel_Address.Displayed = true;
            this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_Address, true);
            this.movablePanel_Address.Location = new System.Drawing.Point(3, 36);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
        #endregion
    }
}
