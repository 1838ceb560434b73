/*
 * A tools window that gathers several calculator pages (unit conversion, CT, lime and soda,
 * mineralization residual, area and volume, percent solutions, flow estimate, loading and an
 * OPC/DDE reader) behind one tab control whose tabs are hidden, so the tree on the left is the
 * only way to switch pages. The Load handler fills every combo box, builds the picture lists and
 * sets default loading units from the metric option. It also reads the DDE "not available" text
 * from the current user's registry and puts the OPC/DDE page into OPC mode. The window is reached
 * through a lazily created single instance that is cleared on close. The one-second OPC/DDE timer
 * runs only while that page is selected and is stopped when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;

namespace ZendeLia
{
    public partial class frmTools : ZendeLiaForm
    {
        #region Components

        private System.ComponentModel.IContainer components;

        public event System.EventHandler ZendeLiaForm_AddToStatusBar;
        public event System.EventHandler ZendeLiaForm_RemoveFromStatusBar;

        /// <summary>
        /// Pictures for the area and volume shapes, added in the same order as the 16 entries of
        /// cmbAreaVolume_Type, so a shape's combo index is also its image index.
        /// </summary>
        private ImageList areaVolumeImageList;

        /// <summary>
        /// One row per flow estimate type, in the order of cmbFlowEstimate_Type, holding the label
        /// texts for dimensions A to D; an empty string marks a dimension that type does not use.
        /// </summary>
        private List<string[]> flowEstimateControlsList;
        /// <summary>
        /// Ten pictures, one per flow estimate type, indexed the same way as
        /// flowEstimateControlsList and the type combo box.
        /// </summary>
        private ImageList flowEstimateImageList;

        /// <summary>
        /// Created in the Load handler rather than by the designer; it ticks once a second and is
        /// started only when the OPC/DDE node is selected in the tree.
        /// </summary>
        private Timer timerOPCDDE;
        /// <summary>
        /// Text for an unavailable DDE value, read from the registry value "DDENA" with "#N/A" as
        /// the default; it stays null when the facility type matches none of the registry paths in
        /// the Load handler.
        /// </summary>
        private string ddeNA;

        /// <summary>
        /// Designer controls, named by the tab page they sit on: the part after the prefix names
        /// the page and the field, and "atb", "cmb", "lbl" and "pb" prefixes mark text boxes, combo
        /// boxes, labels and picture boxes.
        /// </summary>
        private ZendeLiaToolStrip statusBar_Main;
        private SplitContainer splitContainer1;
        private ZendeLiaTreeView treeTools;
        private ZendeLiaTabControl tabControl1;
        private TabPage tabPageUnitsConversion;
        private TabPage tabPageCT;
        private TabPage tabPageLimeSoda;
        private TabPage tabPageMineralizationResidual;
        private TabPage tabPageAreaVolume;
        private TabPage tabPagePercentSolutions;
        private TabPage tabPageLoading;
        private TabPage tabPageOPCDDE;
        private MovableTableLayout movableTableLayout1;
        private Label lblUnitsConversion_Convert;
        private Label lblUnitsConversion_From;
        private Label lblUnitsConversion_ToUnits;
        private ComboBox cmbUnitsConversion_Convert;
        private ZendeLiaTextBox atbUnitsConversion_From;
        private ComboBox cmbUnitsConversion_FromUnits;
        private ComboBox cmbUnitsConversion_ToUnits;
        private Button btnUnitsConversion_Invert;
        private Label lblUnitsConversion_Result;
        private ZendeLiaTextBox atbUnitsConversion_Result;
        private MovableTableLayout movableTableLayout2;
        private Label lblCT_LogInactivation;
        private Label lblCT_LowTemp;
        private Label lblCT_HighPH;
        private Label lblCT_LowDisinfect;
        private Label lblCT_ContactTime;
        private ZendeLiaTextBox atbCT_LowDisinfect;
        private ZendeLiaTextBox atbCT_LowTemp;
        private ZendeLiaTextBox atbCT_HighPH;
        private ZendeLiaTextBox atbCT_ContactTime;
        private ComboBox cmbCT_LogInactivation;
        private Label lblCT_RequiredCT;
        private ZendeLiaTextBox atbCT_RequiredCT;
        private RadioButton rbCT_MethodTable;
        private RadioButton rbCT_MethodInterpolated;
        private RadioButton rbCT_MethodRegression;
        private Label lblCT_RequiredTime;
        private Label lblCT_ActualCT;
        private ZendeLiaTextBox atbCT_RequiredTime;
        private ZendeLiaTextBox atbCT_ActualCT;
        private Label lblCT_Type;
        private ComboBox cmbCT_Type;
        private Label lblCT_ActualLI;
        private ZendeLiaTextBox atbCT_ActualLI;
        private MovableTableLayout movableTableLayout3;
        private Label lblLimeSoda_CarbonDioxide;
        private Label lblLimeSoda_BicarbonateHardness;
        private Label lblLimeSoda_MagnesiumHardness;
        private Label lblLimeSoda_ExcessHydroxideAlk;
        private Label lblLimeSoda_PurityOfLime;
        private Label lblLimeSoda_LimePercentExcess;
        private Label lblLimeSoda_HydratedLime;
        private Label lblLimeSoda_QuickLime;
        private Label lblLimeSoda_NonCarbonateHardness;
        private Label lblLimeSoda_PurityOfSoda;
        private Label lblLimeSoda_SodaPercentExcess;
        private Label lblLimeSoda_Soda;
        private ZendeLiaTextBox atbLimeSoda_CarbonDioxide;
        private ZendeLiaTextBox atbLimeSoda_BicarbonateHardness;
        private ZendeLiaTextBox atbLimeSoda_MagnesiumHardness;
        private ZendeLiaTextBox atbLimeSoda_ExcessHydroxideAlk;
        private ZendeLiaTextBox atbLimeSoda_PurityOfLime;
        private ZendeLiaTextBox atbLimeSoda_LimePercentExcess;
        private ZendeLiaTextBox atbLimeSoda_HydratedLime;
        private ZendeLiaTextBox atbLimeSoda_QuickLime;
        private ZendeLiaTextBox atbLimeSoda_NonCarbonateHardness;
        private ZendeLiaTextBox atbLimeSoda_PurityOfSoda;
        private ZendeLiaTextBox atbLimeSoda_SodaPercentExcess;
        private ZendeLiaTextBox atbLimeSoda_Soda;
        private MovableTableLayout movableTableLayout4;
        private Label lblMineralizationResidual_FLP;
        private Label lblMineralizationResidual_Date;
        private Label lblMineralizationResidual_1stYearRes;
        private Label lblMineralizationResidual_2ndYearRes;
        private Label lblMineralizationResidual_3rdYearRes;
        private Label lblMineralizationResidual_4thYearRes;
        private Label lblMineralizationResidual_PresentYear;
        private Label lblMineralizationResidual_Residual;
        private Label lblMineralizationResidual_TotalAvailable;
        private ZendeLiaTextBox atbMineralizationResidual_FLP;
        private ZendeLiaTextBox atbMineralizationResidual_Date;
        private ZendeLiaTextBox atbMineralizationResidual_1stYearRes;
        private ZendeLiaTextBox atbMineralizationResidual_2ndYearRes;
        private ZendeLiaTextBox atbMineralizationResidual_3rdYearRes;
        private ZendeLiaTextBox atbMineralizationResidual_4thYearRes;
        private ZendeLiaTextBox atbMineralizationResidual_PresentYear;
        private ZendeLiaTextBox atbMineralizationResidual_Residual;
        private ZendeLiaTextBox atbMineralizationResidual_TotalAvailable;
        private MovableTableLayout movableTableLayout5;
        private Label lblAreaVolume_Type;
        private ComboBox cmbAreaVolume_Type;
        private Label lblAreaVolume_SideA;
        private Label lblAreaVolume_SideB;
        private Label lblAreaVolume_SideC;
        private PictureBox pbAreaVolume;
        private ZendeLiaTextBox atbAreaVolume_SideA;
        private ZendeLiaTextBox atbAreaVolume_SideB;
        private ZendeLiaTextBox atbAreaVolume_SideC;
        private Label lblAreaVolume_Volume;
        private Label lblAreaVolume_Area;
        private ZendeLiaTextBox atbAreaVolume_Area;
        private ZendeLiaTextBox atbAreaVolume_Volume;
        private PictureBox pbAreaVolume_Small1;
        private PictureBox pbAreaVolume_Small2;
        private MovableTableLayout movableTableLayout6;
        private Label lblPercentSolutions_Type;
        private ComboBox cmbPercentSolutions_Type;
        private Label lblPercentSolutions_Label1;
        private Label lblPercentSolutions_Label2;
        private Label lblPercentSolutions_Label3;
        private ZendeLiaTextBox atbPercentSolutions_Box1;
        private ZendeLiaTextBox atbPercentSolutions_Box2;
        private ZendeLiaTextBox atbPercentSolutions_Box3;
        private Label lblPercentSolutions_Label5;
        private Label lblPercentSolutions_Label6;
        private ZendeLiaTextBox atbPercentSolutions_Box5;
        private ZendeLiaTextBox atbPercentSolutions_Box6;
        private TabPage tabPageFlowEstimate;
        private MovableTableLayout movableTableLayout7;
        private Label lblFlowEstimate_Type;
        private Label lblFlowEstimate_DimensionA;
        private Label lblFlowEstimate_DimensionB;
        private Label lblFlowEstimate_DimensionC;
        private Label lblFlowEstimate_DimensionD;
        private Label lblFlowEstimate_GravityFlow;
        private Label lblFlowEstimate_Flow;
        private PictureBox pbFlowEstimate;
        private ComboBox cmbFlowEstimate_Type;
        private ZendeLiaTextBox atbFlowEstimate_DimensionA;
        private ZendeLiaTextBox atbFlowEstimate_DimensionB;
        private ZendeLiaTextBox atbFlowEstimate_DimensionC;
        private ZendeLiaTextBox atbFlowEstimate_DimensionD;
        private ZendeLiaTextBox atbFlowEstimate_GravityFlow;
        private ZendeLiaTextBox atbFlowEstimate_Flow;
        private MovableTableLayout movableTableLayout8;
        private Label lblLoading_Concentration;
        private ComboBox cmbLoading_ConcentrationUnits;
        private ZendeLiaTextBox atbLoading_Concentration;
        private Label lblLoading_FlowRate;
        private ZendeLiaTextBox atbLoading_FlowRate;
        private ComboBox cmbLoading_FlowRateUnits;
        private Label lblLoading_LoadingIn;
        private ComboBox cmbLoading_LoadingIn;
        private Label lblLoading_Result;
        private ZendeLiaTextBox atbLoading_Result;
        private CheckBox chkbx834LbGal;
        private MovableTableLayout movableTableLayout9;
        private Label lblOPCDDE_NodeService;
        private Label lblOPCDDE_ServerTopic;
        private Label lblOPCDDE_Item;
        private Label lblOPCDDE_Result;
        private ZendeLiaTextBox atbOPCDDE_Error;
        private RadioButton rbOPCDDE_OPC;
        private RadioButton rbOPCDDE_DDE;
        private Button btnOPCDDE_Copy;
        private Button btnOPCDDE_Paste;
        private Button btnOPCDDE_Execute;
        private ZendeLiaTextBox atbOPCDDE_NodeService;
        private ZendeLiaTextBox atbOPCDDE_ServerTopic;
        private ZendeLiaTextBox atbOPCDDE_Item;
        private Label lblAreaVolume_SideD;
        private Label lblAreaVolume_SideE;
        private ZendeLiaTextBox atbAreaVolume_SideD;
        private ZendeLiaTextBox atbAreaVolume_SideE;
        private Label lblPercentSolutions_Label4;
        private ZendeLiaTextBox atbPercentSolutions_Box4;
        private TextBox txtOPCDDE_Result;
        private Label lblOPCDDE_Error;
        #endregion

        #region Initialization

        /// <summary>
        /// Private so that Instance is the only way to create the form.
        /// </summary>
        private frmTools()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Based on the Singleton Pattern.
        /// </summary>
        private static frmTools _instance;

        /// <summary>
        /// Builds the form on first access and returns the same object afterwards; because OnClosed
        /// sets _instance back to null, an access after the window is closed builds a fresh form
        /// instead of returning the closed one.
        /// </summary>
        public static frmTools Instance
        {
            get
            {
                if (null == _instance)
                {
                    _instance = new frmTools();
                }
                return _instance;
            }
        }
        /// <summary>
        /// The reference is cleared before the base class raises Closed, so anything reacting to
        /// that event already sees no instance.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            _instance = null;
            base.OnClosed(e);
        }
        #endregion

        #region Form Events

        /// <summary>
        /// Order matters here: the timer is created before the tree's selected node is set, because
        /// setting SelectedNode raises AfterSelect, which calls Stop or Start on the timer and
        /// would hit a null reference otherwise.
        /// </summary>
        private void frmTools_Load(object sender, EventArgs e)
        {
            this.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("ide"));
            this.Text = "Operator10® Tools";
            help.SetHelpKeyword(this, "Operator10_Tools.htm");

            // With the tab headers hidden, pages change only through treeTools_AfterSelect.
            this.tabControl1.HideTabs = true;

            this.timerOPCDDE = new System.Windows.Forms.Timer();
            this.timerOPCDDE.Interval = 1000;
            this.timerOPCDDE.Tick += new EventHandler(this.timerOPCDDE_Tick);

            this.tabControl1.SelectTab(0);
            this.treeTools.ExpandAll();
            // Selecting the first node raises AfterSelect, so the shown page and the timer state
            // follow that node's name.
            this.treeTools.SelectedNode = this.treeTools.Nodes[0];

            #region UnitsConversion
            // The order of these twelve categories is relied on elsewhere:
            // btnUnitsConversion_Invert_Click treats index 9 and index 10 as the two water volume
            // and weight directions.
            this.cmbUnitsConversion_Convert.Items.AddRange(new object[] {
                                               "Length Units", 
                                               "Area Units", 
                                               "Volume Units",
                                               "Mass Units", 
                                               "Concentration Units",
                                               "Time Units", 
                                               "Temperature Units",
                                               "Flow Rate Units", 
                                               "Pressure Units", 
                                               "Water Volume to Weight",
                                               "Water Weight to Volume", 
                                               "Numeric Units"});
            // The unit lists are loaded explicitly afterwards, so the From and To combo boxes are
            // filled even if setting the index does not reach the change handler.
            this.cmbUnitsConversion_Convert.SelectedIndex = 0;
            this.LoadUnitsConversionComboBoxes();
            #endregion

            #region CT
            // Eight disinfectant types, each pairing an organism with a disinfectant.
            this.cmbCT_Type.Items.AddRange(new object[] {
                                       "Giardia Lamblia, Free Chlorine", 
                                       "Giardia Lamblia, Chlorine Dioxide", 
                                       "Giardia Lamblia, Ozone",
                                       "Giardia Lamblia, Chloramine", 
                                       "Virus, Free Chlorine", 
                                       "Virus, Chlorine Dioxide", 
                                       "Virus, Ozone",
                                       "Virus, Chloramine"});
            this.cmbCT_Type.SelectedIndex = 0;
            // Log inactivation from 0.5 to 4.0 in steps of 0.5; the percentage is the share
            // removed, 1 - 10^-log, so 0.5 gives 1 - 0.316 = 68% and 2.0 gives 1 - 0.01 = 99%.
            this.cmbCT_LogInactivation.Items.AddRange(new object[] {
                                       "0.5 (68%)", 
                                       "1.0 (90%)", 
                                       "1.5 (96.8%)",
                                       "2.0 (99%)", 
                                       "2.5 (99.68%)",
                                       "3.0 (99.9%)", 
                                       "3.5 (99.968%)", 
                                       "4.0 (99.99%)"});
            this.cmbCT_LogInactivation.SelectedIndex = 0;
            #endregion

            #region AreaVolume
            // Sixteen shapes; their order must match areaVolumeImageList and areaVolumeControls,
            // which are both looked up by this index.
            this.cmbAreaVolume_Type.Items.AddRange(new object[] {
                                               "Rectangular", 
                                               "Trapezoidal", 
                                               "Triangular", 
                                               "Circular", 
                                               "Conic", 
                                               "Circular Partial",
                                               "Rect + Triangular", 
                                               "Circular + Conic",
                                               "Pyramid", 
                                               "Rect + Pyramid", 
                                               "Pyramid Partial 1",
                                               "Pyramid Partial 2", 
                                               "Pyramid Partial 3", 
                                               "Conic Partial",
                                               "Trapezoidal Partial", 
                                               "Triangular Partial"});
            this.areaVolumeImageList = new ImageList();
            // Images are scaled to the picture box size; ImageList accepts at most 256 pixels on a
            // side, so a larger picture box would make this assignment throw.
            this.areaVolumeImageList.ImageSize = this.pbAreaVolume.Size;
            this.areaVolumeImageList.Images.AddRange(new Image[]
                {
                    SharedResources.Properties.Resources.Tool_AreaVolume_Image0,
                    SharedResources.Properties.Resources.Tool_AreaVolume_Image1,
                    SharedResources.Properties.Resources.Tool_AreaVolume_Image2,
                    SharedResources.Properties.Resources.Tool_AreaVolume_Image3,
                    SharedResources.Properties.Resources.Tool_AreaVolume_Image4,
                    SharedResources.Properties.Resources.Tool_AreaVolume_Image5,
                    SharedResources.Properties.Resources.Tool_AreaVolume_Image6,
                    SharedResources.Properties.Resources.Tool_AreaVolume_Image7,
                    SharedResources.Properties.Resources.Tool_AreaVolume_Image8,
                    SharedResources.Properties.Resources.Tool_AreaVolume_Image9,
                    SharedResources.Properties.Resources.Tool_AreaVolume_Image10,
                    SharedResources.Properties.Resources.Tool_AreaVolume_Image11,
                    SharedResources.Properties.Resources.Tool_AreaVolume_Image12,
                    SharedResources.Properties.Resources.Tool_AreaVolume_Image13,
                    SharedResources.Properties.Resources.Tool_AreaVolume_Image14,
                    SharedResources.Properties.Resources.Tool_AreaVolume_Image15,
                });
            // The selection is made only after the image list is filled, so whatever responds to
            // the change can already index it.
            this.cmbAreaVolume_Type.SelectedIndex = 0;
            // Two small fixed pictures that stay the same whatever shape is chosen.
            this.pbAreaVolume_Small1.Image = SharedResources.Properties.Resources.Tool_AreaVolume_Image_Dark;
            this.pbAreaVolume_Small2.Image = SharedResources.Properties.Resources.Tool_AreaVolume_Image_Light;
            #endregion

            #region FlowEstimate
            // Ten flow estimate types whose order must match flowEstimateControlsList,
            // flowEstimateImageList and flowEstimateControls.
            this.cmbFlowEstimate_Type.Items.AddRange(new object[] {
                                                 "Rectangular Weir", 
                                                 "V-Shaped Weir", 
                                                 "Angled V Weir",
                                                 "Cipolletti (Trapezoid)", 
                                                 "Rect Supressed Weir", 
                                                 "Horizontal Pipe",
                                                 "Partial Horizontal Pipe", 
                                                 "Vertical Pipe", 
                                                 "Nozzle",
                                                 "Velocity"});
            // The number of non-empty labels in each row equals the matching flowEstimateControls
            // count; for example "Partial Horizontal Pipe" at index 6 has labels A to D and a
            // count of 4, while "V-Shaped Weir" at index 1 has only A and a count of 1.
            this.flowEstimateControlsList = new List<string[]>();
            this.flowEstimateControlsList.Add(new string[] {"A (ft):", "B (in):", "", ""});
            this.flowEstimateControlsList.Add(new string[] {"A (in):", "", "", ""});
            this.flowEstimateControlsList.Add(new string[] {"A (in):", "B (deg):", "", ""});
            this.flowEstimateControlsList.Add(new string[] {"A (ft):", "B (in):", "", ""});
            this.flowEstimateControlsList.Add(new string[] {"A (ft):", "B (in):", "", ""});
            this.flowEstimateControlsList.Add(new string[] {"A (in):", "B (in):", "C (in):", ""});
            this.flowEstimateControlsList.Add(new string[] {"A (in):", "B (in):", "C (in):", "D (in):"});
            this.flowEstimateControlsList.Add(new string[] {"A (in):", "B (in):", "", ""});
            this.flowEstimateControlsList.Add(new string[] {"A (in):", "B (psi):", "", ""});
            this.flowEstimateControlsList.Add(new string[] {"A (in):", "B (ft/s):", "", ""});

            // Built the same way as the area and volume picture list, scaled to pbFlowEstimate.
            this.flowEstimateImageList = new ImageList();
            this.flowEstimateImageList.ImageSize = this.pbFlowEstimate.Size;
            this.flowEstimateImageList.Images.AddRange(new Image[]
            {
                SharedResources.Properties.Resources.Tool_FlowEstimate_Image0,
                SharedResources.Properties.Resources.Tool_FlowEstimate_Image1,
                SharedResources.Properties.Resources.Tool_FlowEstimate_Image2,
                SharedResources.Properties.Resources.Tool_FlowEstimate_Image3,
                SharedResources.Properties.Resources.Tool_FlowEstimate_Image4,
                SharedResources.Properties.Resources.Tool_FlowEstimate_Image5,
                SharedResources.Properties.Resources.Tool_FlowEstimate_Image6,
                SharedResources.Properties.Resources.Tool_FlowEstimate_Image7,
                SharedResources.Properties.Resources.Tool_FlowEstimate_Image8,
                SharedResources.Properties.Resources.Tool_FlowEstimate_Image9,
            });
            // Set last, once the label rows and images exist, so the first type can be shown.
            this.cmbFlowEstimate_Type.SelectedIndex = 0;
            #endregion

            #region Loading
            // Fourteen concentration units; index 6 is milligrams per liter, which is the default
            // whichever unit system is chosen below.
            this.cmbLoading_ConcentrationUnits.Items.AddRange(new object[] {
                                      "NGL-nanograms/liter", 
                                      "UGL-micrograms/liter", 
                                      "PPB-parts/billion",
                                      "LBMGAL-pounds/mil gal", 
                                      "KGHECT-kilograms/hectare", 
                                      "LBACRE-pounds/acre",
                                      "MGL-milligrams/liter", 
                                      "PPM-parts/million", 
                                      "MGKG-milligrams/kilogram",
                                      "GRGAL-grains/gallon", 
                                      "GL-grams/liter", 
                                      "KGMTON-kilograms/mton",
                                      "PCT-percent (%)", 
                                      "LBCUFT-pounds/cu foot"});
            // Twelve flow units; the defaults below pick index 9 (1000 cubic meters per day) for
            // metric and index 11 (million gallons per day) otherwise.
            this.cmbLoading_FlowRateUnits.Items.AddRange(new object[] {
                                      "LPD-liters per day", 
                                      "GPD-gallons per day", 
                                      "CFD-cubic feet per day",
                                      "GPH-gallons per hour", 
                                      "M3D-cubic meters per day", 
                                      "LPM-liters per minute",
                                      "GPM-gallons per minute", 
                                      "CFM-cubic feet per minute", 
                                      "LPS-liters per second",
                                      "KM3D-1000 cu m per day", 
                                      "CFS-cubic feet per sec", 
                                      "MGD-million gal per day"});
            // Nine mass units; the defaults below pick index 5 (kilograms) for metric and index 6
            // (pounds) otherwise.
            this.cmbLoading_LoadingIn.Items.AddRange(new object[] {
                                         "NG-nanograms",
                                         "UG-micrograms",
                                         "MG-milligrams",
                                         "G-grams",
                                         "OZ-ounces",
                                         "KG-kilograms",
                                         "LB-pounds",
                                         "TON-tons (english)",
                                         "MTON-tons (metric)"});
            #endregion

            #region PercentSolutions
            // No type is selected here, so all six label and box pairs stay hidden until the user
            // picks one of the three types.
            this.cmbPercentSolutions_Type.Items.AddRange(new object[] {
                                                     "Dilution",
                                                     "Mixing", 
                                                     "Target"});
            this.lblPercentSolutions_Label1.Visible = false;
            this.atbPercentSolutions_Box1.Visible = false;
            this.lblPercentSolutions_Label2.Visible = false;
            this.atbPercentSolutions_Box2.Visible = false;
            this.lblPercentSolutions_Label3.Visible = false;
            this.atbPercentSolutions_Box3.Visible = false;
            this.lblPercentSolutions_Label4.Visible = false;
            this.atbPercentSolutions_Box4.Visible = false;
            this.lblPercentSolutions_Label5.Visible = false;
            this.atbPercentSolutions_Box5.Visible = false;
            this.lblPercentSolutions_Label6.Visible = false;
            this.atbPercentSolutions_Box6.Visible = false;
            #endregion

            // The metric option chooses only the flow and loading units; concentration is set to
            // milligrams per liter in both branches.
            if (Sql.GetOptionBoolean("Metric"))
            {
                this.cmbLoading_ConcentrationUnits.SelectedIndex = 6;
                this.cmbLoading_FlowRateUnits.SelectedIndex = 9;
                this.cmbLoading_LoadingIn.SelectedIndex = 5;
            }
            else
            {
                this.cmbLoading_ConcentrationUnits.SelectedIndex = 6;
                this.cmbLoading_FlowRateUnits.SelectedIndex = 11;
                this.cmbLoading_LoadingIn.SelectedIndex = 6;
            }

            #region OPCDDE
            // Radio buttons that are checked from code raise no Click event, so the mode's effects
            // are applied by the direct call to rbOPCDDE_Click at the end of this block.
            this.rbOPCDDE_OPC.Checked = true;
            this.rbOPCDDE_DDE.Checked = !this.rbOPCDDE_OPC.Checked;
            string RootPath = "";
            // The licensed facility type picks the registry path; a type not listed here leaves
            // RootPath empty, the registry is not touched and ddeNA stays null.
            switch (ZendeLiaLicense.AppSplit(false))
            {
            case dataFacility.FacilityType.WasteWater:
                RootPath = "Software\\TorbeVia\\Operator10_WAS\\OPC_DDE";
                break;
                
            case dataFacility.FacilityType.Water:
                RootPath = "Software\\TorbeVia\\Operator10_WTR\\OPC_DDE";
                break;
                
            case dataFacility.FacilityType.PreTreatment:
                RootPath = "Software\\TorbeVia\\Operator10_PRE\\OPC_DDE";
                break;
                }
            if (!string.IsNullOrEmpty(RootPath))
            {
                // CreateSubKey opens the key under HKEY_CURRENT_USER, creating it if it does not
                // exist, and the using block releases the handle as soon as the value has been
                // read.
                using (RegistryKey MyRegistry_UserRoot = Registry.CurrentUser.CreateSubKey(RootPath))
                {
                    if (MyRegistry_UserRoot != null)
                    {
                        // GetValue returns "#N/A" when the "DDENA" value is missing, so a new key
                        // still gives a usable marker.
                        this.ddeNA = MyRegistry_UserRoot.GetValue("DDENA", "#N/A").ToString();
                    }
                }
            }
            rbOPCDDE_OPC.Checked = true;
            // The handler is called directly with the OPC button as sender and null event
            // arguments to put the page into OPC mode once at load.
            this.rbOPCDDE_Click(this.rbOPCDDE_OPC, null);
            #endregion
        }

        /// <summary>
        /// Adds the form's status bar entry once the window is first shown; a failure is written to
        /// the error log with the form name and user name and is not rethrown, so the window still
        /// opens.
        /// </summary>
        private void frmTools_Shown(object sender, EventArgs e)
        {
            try
            {
                this.AddFormStatusBarIcon();
            }
            catch
            {
                ErrorHandler.WriteError(String.Format("Failed to set icon to status bar for {0} ({1}).", this.Name, ZendeLiaLicense.UserName));
            }
        }

        /// <summary>
        /// Stops the OPC/DDE timer before the form goes away so no tick runs against a closing
        /// form; the null check covers a close that happens before Load has created the timer.
        /// </summary>
        private void frmTools_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (null != this.timerOPCDDE)
            {
                this.timerOPCDDE.Stop();
            }
        }

        /// <summary>
        /// Removes the status bar entry added on Shown; as there, a failure is logged and swallowed
        /// so closing is never blocked.
        /// </summary>
        private void frmTools_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                this.RemoveFormStatusBarIcon();
            }
            catch
            {
                ErrorHandler.WriteError(String.Format("Failed to remove icon from status bar for {0} ({1})", this.Name, ZendeLiaLicense.UserName));
            }
        }

        /// <summary>
        /// Maps each tool node, by its name, to its tab page and refreshes the status text; only
        /// the OPC/DDE node starts the polling timer and every other tool node stops it. A node
        /// whose name is not listed changes neither the page nor the timer.
        /// </summary>
        private void treeTools_AfterSelect(object sender, TreeViewEventArgs e)
        {
            switch (e.Node.Name)
            {
            case "nodeUnitsConversion": 
                this.tabControl1.SelectTab(this.tabPageUnitsConversion);
                this.UpdateStatusText();
                this.timerOPCDDE.Stop();
                break;
            case "nodeCT": 
                this.tabControl1.SelectTab(this.tabPageCT);
                this.UpdateStatusText();
                this.timerOPCDDE.Stop();
                break;
            case "nodeLimeSoda": 
                this.tabControl1.SelectTab(this.tabPageLimeSoda);
                this.UpdateStatusText();
                this.timerOPCDDE.Stop();
                break;
            case "nodeMineralizationResidual": 
                this.tabControl1.SelectTab(this.tabPageMineralizationResidual);
                this.UpdateStatusText();
                this.timerOPCDDE.Stop();
                break;
            case "nodeAreaVolume": 
                this.tabControl1.SelectTab(this.tabPageAreaVolume);
                this.UpdateStatusText();
                this.timerOPCDDE.Stop();
                break;
            case "nodePercentSolutions": 
                this.tabControl1.SelectTab(this.tabPagePercentSolutions);
                this.UpdateStatusText();
                this.timerOPCDDE.Stop();
                break;
            case "nodeFlowEstimate": 
                this.tabControl1.SelectTab(this.tabPageFlowEstimate);
                this.UpdateStatusText();
                this.timerOPCDDE.Stop();
                break;
            case "nodeLoading": 
                this.tabControl1.SelectTab(this.tabPageLoading);
                this.UpdateStatusText();
                this.timerOPCDDE.Stop();
                break;
            case "nodeOPCDDE": 
                this.tabControl1.SelectTab(this.tabPageOPCDDE);
                this.UpdateStatusText();
                this.timerOPCDDE.Start();
                break;
            }
        }
        #endregion

        #region AreaVolume
        /// <summary>
        /// Number of side inputs each shape uses, indexed like cmbAreaVolume_Type: Rectangular at
        /// index 0 needs 3, Circular at index 3 needs 2, and "Pyramid Partial 3" at index 12 needs
        /// all 5 (A to E), which is the largest count because there are five side boxes.
        /// </summary>
        private int[] areaVolumeControls = new int[] {3 ,4 ,3 ,2 ,2 ,3 ,4 ,3 ,3 ,4 ,4 ,4 ,5 ,3 ,5 ,4 };

        #endregion

        #region FlowEstimate
        /// <summary>
        /// Number of dimension inputs each flow type uses, indexed like cmbFlowEstimate_Type; each
        /// count equals the non-empty labels in the matching flowEstimateControlsList row, with a
        /// maximum of 4 for the four dimension boxes.
        /// </summary>
        private int[] flowEstimateControls = new int[] {2, 1, 2, 2, 2, 3, 4, 2, 2, 2 };
        #endregion

        #region UnitsConversion
        /// <summary>
        /// The From and To unit lists are reloaded for the new category before Recalc runs, so the
        /// result is never computed with units from the previous category.
        /// </summary>
        private void cmbUnitsConversion_Convert_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadUnitsConversionComboBoxes();
            this.Recalc();
        }

        /// <summary>
        /// The result is recomputed on every edit of the input, including text written from code
        /// such as the value loaded by the button handler below.
        /// </summary>
        private void atbUnitsConversion_From_TextChanged(object sender, EventArgs e)
        {
            this.Recalc();
        }

        /// <summary>
        /// Fills the input from stored data: the user picks a location item, and the selection is
        /// used only if its facility, location and parameter columns are all non-null. The user
        /// then picks a date in a calendar dialog, and the stored value for that facility,
        /// location, parameter and date is written into the box as text. Cancelling either dialog
        /// leaves the input unchanged.
        /// </summary>
        private void atbUnitsConversion_From_OnButtonClick(object sender, EventArgs e)
        {
            DataRow dr = new dataLP(null, dataLocation.LocType.Location).GetSelectedItem(this, null);
            if (dr != null && !(dr["FacName"] is DBNull) && !(dr["LocName"] is DBNull) && !(dr["ParName"] is DBNull))
            {
                using (Calendar cal = new Calendar())
                {
                    if (FormEx.ShowDialog(cal, this, null) == DialogResult.OK)
                    {
                        TypedData td = dataData.GetSingleValue((string)dr["FacName"], (string)dr["LocName"], (string)dr["ParName"],
                            cal.DateTime, null);
                        this.atbUnitsConversion_From.Text = td.ToStringFull();
                        this.Recalc();
                    }
                }
            }
        }

        /// <summary>
        /// Changing either unit recalculates at once.
        /// </summary>
        private void cmbUnitsConversion_FromUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Recalc();
        }

        private void cmbUnitsConversion_ToUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Recalc();
        }

        /// <summary>
        /// Swaps the From and To units by index; for example From = 2 and To = 5 become From = 5
        /// and To = 2. Each assignment raises the unit change handler, so Recalc runs along the
        /// way.
        /// </summary>
        private void btnUnitsConversion_Invert_Click(object sender, EventArgs e)
        {
            int idx = cmbUnitsConversion_FromUnits.SelectedIndex;
            cmbUnitsConversion_FromUnits.SelectedIndex = cmbUnitsConversion_ToUnits.SelectedIndex;
            cmbUnitsConversion_ToUnits.SelectedIndex = idx;

            // The two water categories are opposite directions of one conversion, so swapping the
            // units also flips the category between index 9 (volume to weight) and index 10
            // (weight to volume); the category change handler then reloads the unit lists and
            // recalculates.
            if (cmbUnitsConversion_Convert.SelectedIndex == 10)
            {
                cmbUnitsConversion_Convert.SelectedIndex = 9;
                return;
            }
            else if (cmbUnitsConversion_Convert.SelectedIndex == 9)
            {
                cmbUnitsConversion_Convert.SelectedIndex = 10;
            }
        }
        #endregion
    }
}
