using System.Drawing;
using System.Windows.Forms;

namespace CyvaRix
{
    partial class frmWellData : System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSave;
        private ZendeLia.ZendeLiaTabControl tabControlWells;
        private System.Windows.Forms.TabPage tabWell1;
        private System.Windows.Forms.TabPage tabWell2;
        private System.Windows.Forms.TabPage tabWell3;
        private System.Windows.Forms.TabPage tabWell4;
        private System.Windows.Forms.GroupBox grpbxWell1MeasureMethod;
        private System.Windows.Forms.GroupBox grpbxWell1MeasureFrom;
        private System.Windows.Forms.GroupBox grpbxWell1PumpingWellData;
        private System.Windows.Forms.GroupBox grpbxWell1StaticWellData;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.RadioButton rbtnWell1OtherMethod;
        private System.Windows.Forms.RadioButton rbtnWell1Tape;
        private System.Windows.Forms.RadioButton rbtnWell1Probe;
        private System.Windows.Forms.RadioButton rbtnWell1Airline;
        private System.Windows.Forms.TextBox txtWell1OtherMethod;
        private System.Windows.Forms.RadioButton rbtnWell1OtherFrom;
        private System.Windows.Forms.RadioButton rbtnWell1TopOfCasing;
        private System.Windows.Forms.RadioButton rbtnWell1Ground;
        private System.Windows.Forms.TextBox txtWell1OtherFrom;
        private System.Windows.Forms.TextBox txtWell1PumpHours;
        private System.Windows.Forms.Label lblWell1PumpHours;
        private System.Windows.Forms.TextBox txtWell1PumpDate;
        private System.Windows.Forms.Label lblWell1PumpDate;
        private System.Windows.Forms.TextBox txtWell1PumpElevation;
        private System.Windows.Forms.Label lblWell1PumpElevation;
        private System.Windows.Forms.TextBox txtWell1PumpLevel;
        private System.Windows.Forms.Label lblWell1PumpLevel;
        private System.Windows.Forms.TextBox txtWell1StaticHours;
        private System.Windows.Forms.Label lblWell1StaticHours;
        private System.Windows.Forms.TextBox txtWell1StaticDate;
        private System.Windows.Forms.Label lblWell1StaticDate;
        private System.Windows.Forms.TextBox txtWell1WellNum;
        private System.Windows.Forms.Label lblWell1WellNum;
        private System.Windows.Forms.TextBox txtWell1StaticElevation;
        private System.Windows.Forms.Label lblWell1StaticElevation;
        private System.Windows.Forms.TextBox txtWell1StaticLevel;
        private System.Windows.Forms.Label lblWell1StaticLevel;
        private System.Windows.Forms.GroupBox grpbxWell2MeasureMethod;
        private System.Windows.Forms.RadioButton rbtnWell2OtherMethod;
        private System.Windows.Forms.RadioButton rbtnWell2Tape;
        private System.Windows.Forms.RadioButton rbtnWell2Probe;
        private System.Windows.Forms.RadioButton rbtnWell2Airline;
        private System.Windows.Forms.TextBox txtWell2OtherMethod;
        private System.Windows.Forms.GroupBox grpbxWell2MeasureFrom;
        private System.Windows.Forms.RadioButton rbtnWell2OtherFrom;
        private System.Windows.Forms.RadioButton rbtnWell2TopOfCasing;
        private System.Windows.Forms.RadioButton rbtnWell2Ground;
        private System.Windows.Forms.TextBox txtWell2OtherFrom;
        private System.Windows.Forms.GroupBox grpbxWell2PumpingWellData;
        private System.Windows.Forms.TextBox txtWell2PumpHours;
        private System.Windows.Forms.Label lblWell2PumpHours;
        private System.Windows.Forms.TextBox txtWell2PumpDate;
        private System.Windows.Forms.Label lblWell2PumpDate;
        private System.Windows.Forms.TextBox txtWell2PumpElevation;
        private System.Windows.Forms.Label lblWell2PumpElevation;
        private System.Windows.Forms.TextBox txtWell2PumpLevel;
        private System.Windows.Forms.Label lblWell2PumpLevel;
        private System.Windows.Forms.GroupBox grpbxWell2StaticWellData;
        private System.Windows.Forms.TextBox txtWell2StaticHours;
        private System.Windows.Forms.Label lblWell2StaticHours;
        private System.Windows.Forms.TextBox txtWell2StaticDate;
        private System.Windows.Forms.Label lblWell2StaticDate;
        private System.Windows.Forms.TextBox txtWell2WellNum;
        private System.Windows.Forms.Label lblWell2WellNum;
        private System.Windows.Forms.TextBox txtWell2StaticElevation;
        private System.Windows.Forms.Label lblWell2StaticElevation;
        private System.Windows.Forms.TextBox txtWell2StaticLevel;
        private System.Windows.Forms.Label lblWell2StaticLevel;
        private System.Windows.Forms.GroupBox grpbxWell3MeasureMethod;
        private System.Windows.Forms.RadioButton rbtnWell3OtherMethod;
        private System.Windows.Forms.RadioButton rbtnWell3Tape;
        private System.Windows.Forms.RadioButton rbtnWell3Probe;
        private System.Windows.Forms.RadioButton rbtnWell3Airline;
        private System.Windows.Forms.TextBox txtWell3OtherMethod;
        private System.Windows.Forms.GroupBox grpbxWell3MeasureFrom;
        private System.Windows.Forms.RadioButton rbtnWell3OtherFrom;
        private System.Windows.Forms.RadioButton rbtnWell3TopOfCasing;
        private System.Windows.Forms.RadioButton rbtnWell3Ground;
        private System.Windows.Forms.TextBox txtWell3OtherFrom;
        private System.Windows.Forms.GroupBox grpbxWell3PumpingWellData;
        private System.Windows.Forms.TextBox txtWell3PumpHours;
        private System.Windows.Forms.Label lblWell3PumpHours;
        private System.Windows.Forms.TextBox txtWell3PumpDate;
        private System.Windows.Forms.Label lblWell3PumpDate;
        private System.Windows.Forms.TextBox txtWell3PumpElevation;
        private System.Windows.Forms.Label lblWell3PumpElevation;
        private System.Windows.Forms.TextBox txtWell3PumpLevel;
        private System.Windows.Forms.Label lblWell3PumpLevel;
        private System.Windows.Forms.GroupBox grpbxWell3StaticWellData;
        private System.Windows.Forms.TextBox txtWell3StaticHours;
        private System.Windows.Forms.Label lblWell3StaticHours;
        private System.Windows.Forms.TextBox txtWell3StaticDate;
        private System.Windows.Forms.Label lblWell3StaticDate;
        private System.Windows.Forms.TextBox txtWell3WellNum;
        private System.Windows.Forms.Label lblWell3WellNum;
        private System.Windows.Forms.TextBox txtWell3StaticElevation;
        private System.Windows.Forms.Label lblWell3StaticElevation;
        private System.Windows.Forms.TextBox txtWell3StaticLevel;
        private System.Windows.Forms.Label lblWell3StaticLevel;
        private System.Windows.Forms.GroupBox grpbxWell4MeasureMethod;
        private System.Windows.Forms.RadioButton rbtnWell4OtherMethod;
        private System.Windows.Forms.RadioButton rbtnWell4Tape;
        private System.Windows.Forms.RadioButton rbtnWell4Probe;
        private System.Windows.Forms.RadioButton rbtnWell4Airline;
        private System.Windows.Forms.TextBox txtWell4OtherMethod;
        private System.Windows.Forms.GroupBox grpbxWell4MeasureFrom;
        private System.Windows.Forms.RadioButton rbtnWell4OtherFrom;
        private System.Windows.Forms.RadioButton rbtnWell4TopOfCasing;
        private System.Windows.Forms.RadioButton rbtnWell4Ground;
        private System.Windows.Forms.TextBox txtWell4OtherFrom;
        private System.Windows.Forms.GroupBox grpbxWell4PumpingWellData;
        private System.Windows.Forms.TextBox txtWell4PumpHours;
        private System.Windows.Forms.Label lblWell4PumpHours;
        private System.Windows.Forms.TextBox txtWell4PumpDate;
        private System.Windows.Forms.Label lblWell4PumpDate;
        private System.Windows.Forms.TextBox txtWell4PumpElevation;
        private System.Windows.Forms.Label lblWell4PumpElevation;
        private System.Windows.Forms.TextBox txtWell4PumpLevel;
        private System.Windows.Forms.Label lblWell4PumpLevel;
        private System.Windows.Forms.GroupBox grpbxWell4StaticWellData;
        private System.Windows.Forms.TextBox txtWell4StaticHours;
        private System.Windows.Forms.Label lblWell4StaticHours;
        private System.Windows.Forms.TextBox txtWell4StaticDate;
        private System.Windows.Forms.Label lblWell4StaticDate;
        private System.Windows.Forms.TextBox txtWell4WellNum;
        private System.Windows.Forms.Label lblWell4WellNum;
        private System.Windows.Forms.TextBox txtWell4StaticElevation;
        private System.Windows.Forms.Label lblWell4StaticElevation;
        private System.Windows.Forms.TextBox txtWell4StaticLevel;
        private System.Windows.Forms.Label lblWell4StaticLevel;
        private System.Windows.Forms.Label lblStatusMain;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TreeView treeView1;
        private GroupBox grpbxWell1Conductance;
        private TextBox txtWell1Temperature;
        private TextBox txtWell1DateSampled;
        private TextBox txtWell1Units;
        private TextBox txtWell1SpecificConductance;
        private Label lblAnnualTemperature;
        private Label lblAnnualDateSampled;
        private Label lblAnnualUnits;
        private Label lblSpecificConductance;
        private GroupBox grpbxWell2Conductance;
        private TextBox txtWell2Temperature;
        private TextBox txtWell2DateSampled;
        private TextBox txtWell2Units;
        private TextBox txtWell2SpecificConductance;
        private Label lblWell2Temperature;
        private Label lblWell2DateSampled;
        private Label lblWell2Units;
        private Label lblWell2SpecificConductance;
        private GroupBox grpbxWell3Conductance;
        private TextBox txtWell3Temperature;
        private TextBox txtWell3DateSampled;
        private TextBox txtWell3Units;
        private TextBox txtWell3SpecificConductance;
        private Label lblWell3Temperature;
        private Label lblWell3DateSampled;
        private Label lblWell3Units;
        private Label lblWell3SpecificConductance;
        private GroupBox grpbxWell4Conductance;
        private TextBox txtWell4Temperature;
        private TextBox txtWell4DateSampled;
        private TextBox txtWell4Units;
        private TextBox txtWell4SpecificConductance;
        private Label lblWell4Temperature;
        private Label lblWell4DateSampled;
        private Label lblWell4Units;
        private Label lblWell4SpecificConductance;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("First Well Data");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Second Well Data");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Third Well Data");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Fourth Well Data");
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblStatusMain = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.tabControlWells = new ZendeLia.ZendeLiaTabControl();
            this.tabWell1 = new System.Windows.Forms.TabPage();
            this.grpbxWell1Conductance = new System.Windows.Forms.GroupBox();
            this.txtWell1Temperature = new System.Windows.Forms.TextBox();
            this.txtWell1DateSampled = new System.Windows.Forms.TextBox();
            this.txtWell1Units = new System.Windows.Forms.TextBox();
            this.txtWell1SpecificConductance = new System.Windows.Forms.TextBox();
            this.lblAnnualTemperature = new System.Windows.Forms.Label();
            this.lblAnnualDateSampled = new System.Windows.Forms.Label();
            this.lblAnnualUnits = new System.Windows.Forms.Label();
            this.lblSpecificConductance = new System.Windows.Forms.Label();
            this.grpbxWell1MeasureMethod = new System.Windows.Forms.GroupBox();
            this.rbtnWell1OtherMethod = new System.Windows.Forms.RadioButton();
            this.rbtnWell1Tape = new System.Windows.Forms.RadioButton();
            this.rbtnWell1Probe = new System.Windows.Forms.RadioButton();
            this.rbtnWell1Airline = new System.Windows.Forms.RadioButton();
            this.txtWell1OtherMethod = new System.Windows.Forms.TextBox();
            this.grpbxWell1MeasureFrom = new System.Windows.Forms.GroupBox();
            this.rbtnWell1OtherFrom = new System.Windows.Forms.RadioButton();
            this.rbtnWell1TopOfCasing = new System.Windows.Forms.RadioButton();
            this.rbtnWell1Ground = new System.Windows.Forms.RadioButton();
            this.txtWell1OtherFrom = new System.Windows.Forms.TextBox();
            this.grpbxWell1PumpingWellData = new System.Windows.Forms.GroupBox();
            this.txtWell1PumpHours = new System.Windows.Forms.TextBox();
            this.lblWell1PumpHours = new System.Windows.Forms.Label();
            this.txtWell1PumpDate = new System.Windows.Forms.TextBox();
            this.lblWell1PumpDate = new System.Windows.Forms.Label();
            this.txtWell1PumpElevation = new System.Windows.Forms.TextBox();
            this.lblWell1PumpElevation = new System.Windows.Forms.Label();
            this.txtWell1PumpLevel = new System.Windows.Forms.TextBox();
            this.lblWell1PumpLevel = new System.Windows.Forms.Label();
            this.txtWell1WellNum = new System.Windows.Forms.TextBox();
            this.grpbxWell1StaticWellData = new System.Windows.Forms.GroupBox();
            this.txtWell1StaticHours = new System.Windows.Forms.TextBox();
            this.lblWell1StaticHours = new System.Windows.Forms.Label();
            this.txtWell1StaticDate = new System.Windows.Forms.TextBox();
            this.lblWell1StaticDate = new System.Windows.Forms.Label();
            this.txtWell1StaticElevation = new System.Windows.Forms.TextBox();
            this.lblWell1StaticElevation = new System.Windows.Forms.Label();
            this.txtWell1StaticLevel = new System.Windows.Forms.TextBox();
            this.lblWell1StaticLevel = new System.Windows.Forms.Label();
            this.lblWell1WellNum = new System.Windows.Forms.Label();
            this.tabWell2 = new System.Windows.Forms.TabPage();
            this.grpbxWell2Conductance = new System.Windows.Forms.GroupBox();
            this.txtWell2Temperature = new System.Windows.Forms.TextBox();
            this.txtWell2DateSampled = new System.Windows.Forms.TextBox();
            this.txtWell2Units = new System.Windows.Forms.TextBox();
            this.txtWell2SpecificConductance = new System.Windows.Forms.TextBox();
            this.lblWell2Temperature = new System.Windows.Forms.Label();
            this.lblWell2DateSampled = new System.Windows.Forms.Label();
            this.lblWell2Units = new System.Windows.Forms.Label();
            this.lblWell2SpecificConductance = new System.Windows.Forms.Label();
            this.grpbxWell2MeasureMethod = new System.Windows.Forms.GroupBox();
            this.rbtnWell2OtherMethod = new System.Windows.Forms.RadioButton();
            this.rbtnWell2Tape = new System.Windows.Forms.RadioButton();
            this.rbtnWell2Probe = new System.Windows.Forms.RadioButton();
            this.rbtnWell2Airline = new System.Windows.Forms.RadioButton();
            this.txtWell2OtherMethod = new System.Windows.Forms.TextBox();
            this.grpbxWell2MeasureFrom = new System.Windows.Forms.GroupBox();
            this.rbtnWell2OtherFrom = new System.Windows.Forms.RadioButton();
            this.rbtnWell2TopOfCasing = new System.Windows.Forms.RadioButton();
            this.rbtnWell2Ground = new System.Windows.Forms.RadioButton();
            this.txtWell2OtherFrom = new System.Windows.Forms.TextBox();
            this.grpbxWell2PumpingWellData = new System.Windows.Forms.GroupBox();
            this.txtWell2PumpHours = new System.Windows.Forms.TextBox();
            this.lblWell2PumpHours = new System.Windows.Forms.Label();
            this.txtWell2PumpDate = new System.Windows.Forms.TextBox();
            this.lblWell2PumpDate = new System.Windows.Forms.Label();
            this.txtWell2PumpElevation = new System.Windows.Forms.TextBox();
            this.lblWell2PumpElevation = new System.Windows.Forms.Label();
            this.txtWell2PumpLevel = new System.Windows.Forms.TextBox();
            this.lblWell2PumpLevel = new System.Windows.Forms.Label();
            this.grpbxWell2StaticWellData = new System.Windows.Forms.GroupBox();
            this.txtWell2StaticHours = new System.Windows.Forms.TextBox();
            this.lblWell2StaticHours = new System.Windows.Forms.Label();
            this.txtWell2StaticDate = new System.Windows.Forms.TextBox();
            this.lblWell2StaticDate = new System.Windows.Forms.Label();
            this.txtWell2StaticElevation = new System.Windows.Forms.TextBox();
            this.lblWell2StaticElevation = new System.Windows.Forms.Label();
            this.txtWell2StaticLevel = new System.Windows.Forms.TextBox();
            this.lblWell2StaticLevel = new System.Windows.Forms.Label();
            this.txtWell2WellNum = new System.Windows.Forms.TextBox();
            this.lblWell2WellNum = new System.Windows.Forms.Label();
            this.tabWell3 = new System.Windows.Forms.TabPage();
            this.grpbxWell3Conductance = new System.Windows.Forms.GroupBox();
            this.txtWell3Temperature = new System.Windows.Forms.TextBox();
            this.txtWell3DateSampled = new System.Windows.Forms.TextBox();
            this.txtWell3Units = new System.Windows.Forms.TextBox();
            this.txtWell3SpecificConductance = new System.Windows.Forms.TextBox();
            this.lblWell3Temperature = new System.Windows.Forms.Label();
            this.lblWell3DateSampled = new System.Windows.Forms.Label();
            this.lblWell3Units = new System.Windows.Forms.Label();
            this.lblWell3SpecificConductance = new System.Windows.Forms.Label();
            this.grpbxWell3MeasureMethod = new System.Windows.Forms.GroupBox();
            this.rbtnWell3OtherMethod = new System.Windows.Forms.RadioButton();
            this.rbtnWell3Tape = new System.Windows.Forms.RadioButton();
            this.rbtnWell3Probe = new System.Windows.Forms.RadioButton();
            this.rbtnWell3Airline = new System.Windows.Forms.RadioButton();
            this.txtWell3OtherMethod = new System.Windows.Forms.TextBox();
            this.grpbxWell3MeasureFrom = new System.Windows.Forms.GroupBox();
            this.rbtnWell3OtherFrom = new System.Windows.Forms.RadioButton();
            this.rbtnWell3TopOfCasing = new System.Windows.Forms.RadioButton();
            this.rbtnWell3Ground = new System.Windows.Forms.RadioButton();
            this.txtWell3OtherFrom = new System.Windows.Forms.TextBox();
            this.grpbxWell3PumpingWellData = new System.Windows.Forms.GroupBox();
            this.txtWell3PumpHours = new System.Windows.Forms.TextBox();
            this.lblWell3PumpHours = new System.Windows.Forms.Label();
            this.txtWell3PumpDate = new System.Windows.Forms.TextBox();
            this.lblWell3PumpDate = new System.Windows.Forms.Label();
            this.txtWell3PumpElevation = new System.Windows.Forms.TextBox();
            this.lblWell3PumpElevation = new System.Windows.Forms.Label();
            this.txtWell3PumpLevel = new System.Windows.Forms.TextBox();
            this.lblWell3PumpLevel = new System.Windows.Forms.Label();
            this.grpbxWell3StaticWellData = new System.Windows.Forms.GroupBox();
            this.txtWell3StaticHours = new System.Windows.Forms.TextBox();
            this.lblWell3StaticHours = new System.Windows.Forms.Label();
            this.txtWell3StaticDate = new System.Windows.Forms.TextBox();
            this.lblWell3StaticDate = new System.Windows.Forms.Label();
            this.txtWell3StaticElevation = new System.Windows.Forms.TextBox();
            this.lblWell3StaticElevation = new System.Windows.Forms.Label();
            this.txtWell3StaticLevel = new System.Windows.Forms.TextBox();
            this.lblWell3StaticLevel = new System.Windows.Forms.Label();
            this.txtWell3WellNum = new System.Windows.Forms.TextBox();
            this.lblWell3WellNum = new System.Windows.Forms.Label();
            this.tabWell4 = new System.Windows.Forms.TabPage();
            this.grpbxWell4Conductance = new System.Windows.Forms.GroupBox();
            this.txtWell4Temperature = new System.Windows.Forms.TextBox();
            this.txtWell4DateSampled = new System.Windows.Forms.TextBox();
            this.txtWell4Units = new System.Windows.Forms.TextBox();
            this.txtWell4SpecificConductance = new System.Windows.Forms.TextBox();
            this.lblWell4Temperature = new System.Windows.Forms.Label();
            this.lblWell4DateSampled = new System.Windows.Forms.Label();
            this.lblWell4Units = new System.Windows.Forms.Label();
            this.lblWell4SpecificConductance = new System.Windows.Forms.Label();
            this.grpbxWell4MeasureMethod = new System.Windows.Forms.GroupBox();
            this.rbtnWell4OtherMethod = new System.Windows.Forms.RadioButton();
            this.rbtnWell4Tape = new System.Windows.Forms.RadioButton();
            this.rbtnWell4Probe = new System.Windows.Forms.RadioButton();
            this.rbtnWell4Airline = new System.Windows.Forms.RadioButton();
            this.txtWell4OtherMethod = new System.Windows.Forms.TextBox();
            this.grpbxWell4MeasureFrom = new System.Windows.Forms.GroupBox();
            this.rbtnWell4OtherFrom = new System.Windows.Forms.RadioButton();
            this.rbtnWell4TopOfCasing = new System.Windows.Forms.RadioButton();
            this.rbtnWell4Ground = new System.Windows.Forms.RadioButton();
            this.txtWell4OtherFrom = new System.Windows.Forms.TextBox();
            this.grpbxWell4PumpingWellData = new System.Windows.Forms.GroupBox();
            this.txtWell4PumpHours = new System.Windows.Forms.TextBox();
            this.lblWell4PumpHours = new System.Windows.Forms.Label();
            this.txtWell4PumpDate = new System.Windows.Forms.TextBox();
            this.lblWell4PumpDate = new System.Windows.Forms.Label();
            this.txtWell4PumpElevation = new System.Windows.Forms.TextBox();
            this.lblWell4PumpElevation = new System.Windows.Forms.Label();
            this.txtWell4PumpLevel = new System.Windows.Forms.TextBox();
            this.lblWell4PumpLevel = new System.Windows.Forms.Label();
            this.grpbxWell4StaticWellData = new System.Windows.Forms.GroupBox();
            this.txtWell4StaticHours = new System.Windows.Forms.TextBox();
            this.lblWell4StaticHours = new System.Windows.Forms.Label();
            this.txtWell4StaticDate = new System.Windows.Forms.TextBox();
            this.lblWell4StaticDate = new System.Windows.Forms.Label();
            this.txtWell4StaticElevation = new System.Windows.Forms.TextBox();
            this.lblWell4StaticElevation = new System.Windows.Forms.Label();
            this.txtWell4StaticLevel = new System.Windows.Forms.TextBox();
            this.lblWell4StaticLevel = new System.Windows.Forms.Label();
            this.txtWell4WellNum = new System.Windows.Forms.TextBox();
            this.lblWell4WellNum = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.panel1.SuspendLayout();
            this.tabControlWells.SuspendLayout();
            this.tabWell1.SuspendLayout();
            this.grpbxWell1Conductance.SuspendLayout();
            this.grpbxWell1MeasureMethod.SuspendLayout();
            this.grpbxWell1MeasureFrom.SuspendLayout();
            this.grpbxWell1PumpingWellData.SuspendLayout();
            this.grpbxWell1StaticWellData.SuspendLayout();
            this.tabWell2.SuspendLayout();
            this.grpbxWell2Conductance.SuspendLayout();
            this.grpbxWell2MeasureMethod.SuspendLayout();
            this.grpbxWell2MeasureFrom.SuspendLayout();
            this.grpbxWell2PumpingWellData.SuspendLayout();
            this.grpbxWell2StaticWellData.SuspendLayout();
            this.tabWell3.SuspendLayout();
            this.grpbxWell3Conductance.SuspendLayout();
            this.grpbxWell3MeasureMethod.SuspendLayout();
            this.grpbxWell3MeasureFrom.SuspendLayout();
            this.grpbxWell3PumpingWellData.SuspendLayout();
            this.grpbxWell3StaticWellData.SuspendLayout();
            this.tabWell4.SuspendLayout();
            this.grpbxWell4Conductance.SuspendLayout();
            this.grpbxWell4MeasureMethod.SuspendLayout();
            this.grpbxWell4MeasureFrom.SuspendLayout();
            this.grpbxWell4PumpingWellData.SuspendLayout();
            this.grpbxWell4StaticWellData.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Info;
            this.panel1.Controls.Add(this.lblStatusMain);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(790, 35);
            this.panel1.TabIndex = 98;
            // 
            // lblStatusMain
            // 
            this.lblStatusMain.AutoSize = true;
            this.lblStatusMain.Location = new System.Drawing.Point(103, 11);
            this.lblStatusMain.Name = "lblStatusMain";
            this.lblStatusMain.Size = new System.Drawing.Size(97, 13);
            this.lblStatusMain.TabIndex = 101;
            this.lblStatusMain.Text = "Edit First Well Data";
            // 
            // btnSave
            // 
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = global::ZendeLia.SharedResources.Properties.Resources.Save_16x;
            this.btnSave.Location = new System.Drawing.Point(733, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(45, 25);
            this.btnSave.TabIndex = 100;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(12, 6);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 99;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // tabControlWells
            // 
            this.tabControlWells.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlWells.Controls.Add(this.tabWell1);
            this.tabControlWells.Controls.Add(this.tabWell2);
            this.tabControlWells.Controls.Add(this.tabWell3);
            this.tabControlWells.Controls.Add(this.tabWell4);
            this.tabControlWells.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlWells.Location = new System.Drawing.Point(144, 35);
            this.tabControlWells.Multiline = true;
            this.tabControlWells.Name = "tabControlWells";
            this.tabControlWells.SelectedIndex = 0;
            this.tabControlWells.Size = new System.Drawing.Size(646, 590);
            this.tabControlWells.TabIndex = 2;
            this.tabControlWells.TabStop = false;
            // 
            // tabWell1
            // 
            this.tabWell1.BackColor = System.Drawing.SystemColors.Control;
            this.tabWell1.Controls.Add(this.grpbxWell1Conductance);
            this.tabWell1.Controls.Add(this.grpbxWell1MeasureMethod);
            this.tabWell1.Controls.Add(this.grpbxWell1MeasureFrom);
            this.tabWell1.Controls.Add(this.grpbxWell1PumpingWellData);
            this.tabWell1.Controls.Add(this.txtWell1WellNum);
            this.tabWell1.Controls.Add(this.grpbxWell1StaticWellData);
            this.tabWell1.Controls.Add(this.lblWell1WellNum);
            this.tabWell1.Location = new System.Drawing.Point(4, 24);
            this.tabWell1.Name = "tabWell1";
            this.tabWell1.Padding = new System.Windows.Forms.Padding(3);
            this.tabWell1.Size = new System.Drawing.Size(638, 562);
            this.tabWell1.TabIndex = 0;
            this.tabWell1.Text = "First Well Data";
            // 
            // grpbxWell1Conductance
            // 
            this.grpbxWell1Conductance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbxWell1Conductance.Controls.Add(this.txtWell1Temperature);
            this.grpbxWell1Conductance.Controls.Add(this.txtWell1DateSampled);
            this.grpbxWell1Conductance.Controls.Add(this.txtWell1Units);
            this.grpbxWell1Conductance.Controls.Add(this.txtWell1SpecificConductance);
            this.grpbxWell1Conductance.Controls.Add(this.lblAnnualTemperature);
            this.grpbxWell1Conductance.Controls.Add(this.lblAnnualDateSampled);
            this.grpbxWell1Conductance.Controls.Add(this.lblAnnualUnits);
            this.grpbxWell1Conductance.Controls.Add(this.lblSpecificConductance);
            this.grpbxWell1Conductance.Location = new System.Drawing.Point(6, 305);
            this.grpbxWell1Conductance.Name = "grpbxWell1Conductance";
            this.grpbxWell1Conductance.Size = new System.Drawing.Size(622, 75);
            this.grpbxWell1Conductance.TabIndex = 7;
            this.grpbxWell1Conductance.TabStop = false;
            this.grpbxWell1Conductance.Text = "Annual Conductance Data";
            // 
            // txtWell1Temperature
            // 
            this.txtWell1Temperature.Location = new System.Drawing.Point(127, 43);
            this.txtWell1Temperature.Name = "txtWell1AnnualTemperature";
            this.txtWell1Temperature.Size = new System.Drawing.Size(100, 20);
            this.txtWell1Temperature.TabIndex = 9;
            // 
            // txtWell1DateSampled
            // 
            this.txtWell1DateSampled.Location = new System.Drawing.Point(336, 43);
            this.txtWell1DateSampled.Name = "txtWell1AnnualDateSampled";
            this.txtWell1DateSampled.Size = new System.Drawing.Size(100, 20);
            this.txtWell1DateSampled.TabIndex = 8;
            // 
            // txtWell1Units
            // 
            this.txtWell1Units.Location = new System.Drawing.Point(336, 19);
            this.txtWell1Units.Name = "txtWell1AnnualUnits";
            this.txtWell1Units.Size = new System.Drawing.Size(100, 20);
            this.txtWell1Units.TabIndex = 6;
            // 
            // txtWell1SpecificConductance
            // 
            this.txtWell1SpecificConductance.Location = new System.Drawing.Point(127, 19);
            this.txtWell1SpecificConductance.Name = "txtWell1SpecificConductance";
            this.txtWell1SpecificConductance.Size = new System.Drawing.Size(100, 20);
            this.txtWell1SpecificConductance.TabIndex = 5;
            // 
            // lblAnnualTemperature
            // 
            this.lblAnnualTemperature.AutoSize = true;
            this.lblAnnualTemperature.Location = new System.Drawing.Point(6, 46);
            this.lblAnnualTemperature.Name = "lblAnnualTemperature";
            this.lblAnnualTemperature.Size = new System.Drawing.Size(70, 13);
            this.lblAnnualTemperature.TabIndex = 4;
            this.lblAnnualTemperature.Text = "Temperature:";
            // 
            // lblAnnualDateSampled
            // 
            this.lblAnnualDateSampled.AutoSize = true;
            this.lblAnnualDateSampled.Location = new System.Drawing.Point(253, 46);
            this.lblAnnualDateSampled.Name = "lblAnnualDateSampled";
            this.lblAnnualDateSampled.Size = new System.Drawing.Size(77, 13);
            this.lblAnnualDateSampled.TabIndex = 3;
            this.lblAnnualDateSampled.Text = "Date Sampled:";
            // 
            // lblAnnualUnits
            // 
            this.lblAnnualUnits.AutoSize = true;
            this.lblAnnualUnits.Location = new System.Drawing.Point(253, 22);
            this.lblAnnualUnits.Name = "lblAnnualUnits";
            this.lblAnnualUnits.Size = new System.Drawing.Size(34, 13);
            this.lblAnnualUnits.TabIndex = 1;
            this.lblAnnualUnits.Text = "Units:";
            // 
            // lblSpecificConductance
            // 
            this.lblSpecificConductance.AutoSize = true;
            this.lblSpecificConductance.Location = new System.Drawing.Point(6, 22);
            this.lblSpecificConductance.Name = "lblSpecificConductance";
            this.lblSpecificConductance.Size = new System.Drawing.Size(115, 13);
            this.lblSpecificConductance.TabIndex = 0;
            this.lblSpecificConductance.Text = "Specific Conductance:";
            // 
            // grpbxWell1MeasureMethod
            // 
            this.grpbxWell1MeasureMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbxWell1MeasureMethod.Controls.Add(this.rbtnWell1OtherMethod);
            this.grpbxWell1MeasureMethod.Controls.Add(this.rbtnWell1Tape);
            this.grpbxWell1MeasureMethod.Controls.Add(this.rbtnWell1Probe);
            this.grpbxWell1MeasureMethod.Controls.Add(this.rbtnWell1Airline);
            this.grpbxWell1MeasureMethod.Controls.Add(this.txtWell1OtherMethod);
            this.grpbxWell1MeasureMethod.Location = new System.Drawing.Point(6, 193);
            this.grpbxWell1MeasureMethod.Name = "grpbxWell1MeasureMethod";
            this.grpbxWell1MeasureMethod.Size = new System.Drawing.Size(622, 50);
            this.grpbxWell1MeasureMethod.TabIndex = 4;
            this.grpbxWell1MeasureMethod.TabStop = false;
            this.grpbxWell1MeasureMethod.Text = "Method of Measurement";
            // 
            // rbtnWell1OtherMethod
            // 
            this.rbtnWell1OtherMethod.AutoSize = true;
            this.rbtnWell1OtherMethod.Location = new System.Drawing.Point(219, 20);
            this.rbtnWell1OtherMethod.Name = "rbtnWell1OtherMethod";
            this.rbtnWell1OtherMethod.Size = new System.Drawing.Size(98, 17);
            this.rbtnWell1OtherMethod.TabIndex = 4;
            this.rbtnWell1OtherMethod.TabStop = true;
            this.rbtnWell1OtherMethod.Text = "Other (Specify):";
            this.rbtnWell1OtherMethod.UseVisualStyleBackColor = true;
            // 
            // rbtnWell1Tape
            // 
            this.rbtnWell1Tape.AutoSize = true;
            this.rbtnWell1Tape.Location = new System.Drawing.Point(151, 20);
            this.rbtnWell1Tape.Name = "rbtnWell1Tape";
            this.rbtnWell1Tape.Size = new System.Drawing.Size(50, 17);
            this.rbtnWell1Tape.TabIndex = 3;
            this.rbtnWell1Tape.TabStop = true;
            this.rbtnWell1Tape.Text = "Tape";
            this.rbtnWell1Tape.UseVisualStyleBackColor = true;
            // 
            // rbtnWell1Probe
            // 
            this.rbtnWell1Probe.AutoSize = true;
            this.rbtnWell1Probe.Location = new System.Drawing.Point(80, 20);
            this.rbtnWell1Probe.Name = "rbtnWell1Probe";
            this.rbtnWell1Probe.Size = new System.Drawing.Size(53, 17);
            this.rbtnWell1Probe.TabIndex = 2;
            this.rbtnWell1Probe.TabStop = true;
            this.rbtnWell1Probe.Text = "Probe";
            this.rbtnWell1Probe.UseVisualStyleBackColor = true;
            // 
            // rbtnWell1Airline
            // 
            this.rbtnWell1Airline.AutoSize = true;
            this.rbtnWell1Airline.Location = new System.Drawing.Point(12, 20);
            this.rbtnWell1Airline.Name = "rbtnWell1Airline";
            this.rbtnWell1Airline.Size = new System.Drawing.Size(53, 17);
            this.rbtnWell1Airline.TabIndex = 1;
            this.rbtnWell1Airline.TabStop = true;
            this.rbtnWell1Airline.Text = "Airline";
            this.rbtnWell1Airline.UseVisualStyleBackColor = true;
            // 
            // txtWell1OtherMethod
            // 
            this.txtWell1OtherMethod.Location = new System.Drawing.Point(323, 19);
            this.txtWell1OtherMethod.Name = "txtWell1OtherMethod";
            this.txtWell1OtherMethod.Size = new System.Drawing.Size(165, 20);
            this.txtWell1OtherMethod.TabIndex = 5;
            // 
            // grpbxWell1MeasureFrom
            // 
            this.grpbxWell1MeasureFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbxWell1MeasureFrom.Controls.Add(this.rbtnWell1OtherFrom);
            this.grpbxWell1MeasureFrom.Controls.Add(this.rbtnWell1TopOfCasing);
            this.grpbxWell1MeasureFrom.Controls.Add(this.rbtnWell1Ground);
            this.grpbxWell1MeasureFrom.Controls.Add(this.txtWell1OtherFrom);
            this.grpbxWell1MeasureFrom.Location = new System.Drawing.Point(6, 249);
            this.grpbxWell1MeasureFrom.Name = "grpbxWell1MeasureFrom";
            this.grpbxWell1MeasureFrom.Size = new System.Drawing.Size(622, 50);
            this.grpbxWell1MeasureFrom.TabIndex = 5;
            this.grpbxWell1MeasureFrom.TabStop = false;
            this.grpbxWell1MeasureFrom.Text = "Measurement From";
            // 
            // rbtnWell1OtherFrom
            // 
            this.rbtnWell1OtherFrom.AutoSize = true;
            this.rbtnWell1OtherFrom.Location = new System.Drawing.Point(219, 20);
            this.rbtnWell1OtherFrom.Name = "rbtnWell1OtherFrom";
            this.rbtnWell1OtherFrom.Size = new System.Drawing.Size(98, 17);
            this.rbtnWell1OtherFrom.TabIndex = 3;
            this.rbtnWell1OtherFrom.TabStop = true;
            this.rbtnWell1OtherFrom.Text = "Other (Specify):";
            this.rbtnWell1OtherFrom.UseVisualStyleBackColor = true;
            // 
            // rbtnWell1TopOfCasing
            // 
            this.rbtnWell1TopOfCasing.AutoSize = true;
            this.rbtnWell1TopOfCasing.Location = new System.Drawing.Point(98, 20);
            this.rbtnWell1TopOfCasing.Name = "rbtnWell1TopOfCasing";
            this.rbtnWell1TopOfCasing.Size = new System.Drawing.Size(91, 17);
            this.rbtnWell1TopOfCasing.TabIndex = 2;
            this.rbtnWell1TopOfCasing.TabStop = true;
            this.rbtnWell1TopOfCasing.Text = "Top of Casing";
            this.rbtnWell1TopOfCasing.UseVisualStyleBackColor = true;
            // 
            // rbtnWell1Ground
            // 
            this.rbtnWell1Ground.AutoSize = true;
            this.rbtnWell1Ground.Location = new System.Drawing.Point(12, 20);
            this.rbtnWell1Ground.Name = "rbtnWell1Ground";
            this.rbtnWell1Ground.Size = new System.Drawing.Size(60, 17);
            this.rbtnWell1Ground.TabIndex = 1;
            this.rbtnWell1Ground.TabStop = true;
            this.rbtnWell1Ground.Text = "Ground";
            this.rbtnWell1Ground.UseVisualStyleBackColor = true;
            // 
            // txtWell1OtherFrom
            // 
            this.txtWell1OtherFrom.Location = new System.Drawing.Point(323, 19);
            this.txtWell1OtherFrom.Name = "txtWell1OtherFrom";
            this.txtWell1OtherFrom.Size = new System.Drawing.Size(165, 20);
            this.txtWell1OtherFrom.TabIndex = 4;
            // 
            // grpbxWell1PumpingWellData
            // 
            this.grpbxWell1PumpingWellData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbxWell1PumpingWellData.Controls.Add(this.txtWell1PumpHours);
            this.grpbxWell1PumpingWellData.Controls.Add(this.lblWell1PumpHours);
            this.grpbxWell1PumpingWellData.Controls.Add(this.txtWell1PumpDate);
            this.grpbxWell1PumpingWellData.Controls.Add(this.lblWell1PumpDate);
            this.grpbxWell1PumpingWellData.Controls.Add(this.txtWell1PumpElevation);
            this.grpbxWell1PumpingWellData.Controls.Add(this.lblWell1PumpElevation);
            this.grpbxWell1PumpingWellData.Controls.Add(this.txtWell1PumpLevel);
            this.grpbxWell1PumpingWellData.Controls.Add(this.lblWell1PumpLevel);
            this.grpbxWell1PumpingWellData.Location = new System.Drawing.Point(6, 112);
            this.grpbxWell1PumpingWellData.Name = "grpbxWell1PumpingWellData";
            this.grpbxWell1PumpingWellData.Size = new System.Drawing.Size(622, 75);
            this.grpbxWell1PumpingWellData.TabIndex = 3;
            this.grpbxWell1PumpingWellData.TabStop = false;
            this.grpbxWell1PumpingWellData.Text = "Pumping Well Data";
            // 
            // txtWell1PumpHours
            // 
            this.txtWell1PumpHours.Location = new System.Drawing.Point(411, 45);
            this.txtWell1PumpHours.Name = "txtWell1PumpHours";
            this.txtWell1PumpHours.Size = new System.Drawing.Size(59, 20);
            this.txtWell1PumpHours.TabIndex = 10;
            // 
            // lblWell1PumpHours
            // 
            this.lblWell1PumpHours.AutoSize = true;
            this.lblWell1PumpHours.Location = new System.Drawing.Point(233, 48);
            this.lblWell1PumpHours.Name = "lblWell1PumpHours";
            this.lblWell1PumpHours.Size = new System.Drawing.Size(172, 13);
            this.lblWell1PumpHours.TabIndex = 17;
            this.lblWell1PumpHours.Text = "Number continuous hours pumped:";
            // 
            // txtWell1PumpDate
            // 
            this.txtWell1PumpDate.Location = new System.Drawing.Point(98, 45);
            this.txtWell1PumpDate.Name = "txtWell1PumpDate";
            this.txtWell1PumpDate.Size = new System.Drawing.Size(100, 20);
            this.txtWell1PumpDate.TabIndex = 9;
            // 
            // lblWell1PumpDate
            // 
            this.lblWell1PumpDate.AutoSize = true;
            this.lblWell1PumpDate.Location = new System.Drawing.Point(9, 48);
            this.lblWell1PumpDate.Name = "lblWell1PumpDate";
            this.lblWell1PumpDate.Size = new System.Drawing.Size(83, 13);
            this.lblWell1PumpDate.TabIndex = 15;
            this.lblWell1PumpDate.Text = "Date Measured:";
            // 
            // txtWell1PumpElevation
            // 
            this.txtWell1PumpElevation.Location = new System.Drawing.Point(293, 19);
            this.txtWell1PumpElevation.Name = "txtWell1PumpElevation";
            this.txtWell1PumpElevation.Size = new System.Drawing.Size(100, 20);
            this.txtWell1PumpElevation.TabIndex = 7;
            // 
            // lblWell1PumpElevation
            // 
            this.lblWell1PumpElevation.AutoSize = true;
            this.lblWell1PumpElevation.Location = new System.Drawing.Point(233, 22);
            this.lblWell1PumpElevation.Name = "lblWell1PumpElevation";
            this.lblWell1PumpElevation.Size = new System.Drawing.Size(54, 13);
            this.lblWell1PumpElevation.TabIndex = 11;
            this.lblWell1PumpElevation.Text = "Elevation:";
            // 
            // txtWell1PumpLevel
            // 
            this.txtWell1PumpLevel.Location = new System.Drawing.Point(98, 19);
            this.txtWell1PumpLevel.Name = "txtWell1PumpLevel";
            this.txtWell1PumpLevel.Size = new System.Drawing.Size(100, 20);
            this.txtWell1PumpLevel.TabIndex = 6;
            // 
            // lblWell1PumpLevel
            // 
            this.lblWell1PumpLevel.AutoSize = true;
            this.lblWell1PumpLevel.Location = new System.Drawing.Point(9, 22);
            this.lblWell1PumpLevel.Name = "lblWell1PumpLevel";
            this.lblWell1PumpLevel.Size = new System.Drawing.Size(68, 13);
            this.lblWell1PumpLevel.TabIndex = 9;
            this.lblWell1PumpLevel.Text = "Water Level:";
            // 
            // txtWell1WellNum
            // 
            this.txtWell1WellNum.Location = new System.Drawing.Point(83, 5);
            this.txtWell1WellNum.Name = "txtWell1WellNum";
            this.txtWell1WellNum.Size = new System.Drawing.Size(100, 20);
            this.txtWell1WellNum.TabIndex = 3;
            // 
            // grpbxWell1StaticWellData
            // 
            this.grpbxWell1StaticWellData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbxWell1StaticWellData.Controls.Add(this.txtWell1StaticHours);
            this.grpbxWell1StaticWellData.Controls.Add(this.lblWell1StaticHours);
            this.grpbxWell1StaticWellData.Controls.Add(this.txtWell1StaticDate);
            this.grpbxWell1StaticWellData.Controls.Add(this.lblWell1StaticDate);
            this.grpbxWell1StaticWellData.Controls.Add(this.txtWell1StaticElevation);
            this.grpbxWell1StaticWellData.Controls.Add(this.lblWell1StaticElevation);
            this.grpbxWell1StaticWellData.Controls.Add(this.txtWell1StaticLevel);
            this.grpbxWell1StaticWellData.Controls.Add(this.lblWell1StaticLevel);
            this.grpbxWell1StaticWellData.Location = new System.Drawing.Point(6, 31);
            this.grpbxWell1StaticWellData.Name = "grpbxWell1StaticWellData";
            this.grpbxWell1StaticWellData.Size = new System.Drawing.Size(622, 75);
            this.grpbxWell1StaticWellData.TabIndex = 2;
            this.grpbxWell1StaticWellData.TabStop = false;
            this.grpbxWell1StaticWellData.Text = "Static Well Data";
            // 
            // txtWell1StaticHours
            // 
            this.txtWell1StaticHours.Location = new System.Drawing.Point(364, 45);
            this.txtWell1StaticHours.Name = "txtWell1StaticHours";
            this.txtWell1StaticHours.Size = new System.Drawing.Size(59, 20);
            this.txtWell1StaticHours.TabIndex = 5;
            // 
            // lblWell1StaticHours
            // 
            this.lblWell1StaticHours.AutoSize = true;
            this.lblWell1StaticHours.Location = new System.Drawing.Point(233, 48);
            this.lblWell1StaticHours.Name = "lblWell1StaticHours";
            this.lblWell1StaticHours.Size = new System.Drawing.Size(125, 13);
            this.lblWell1StaticHours.TabIndex = 15;
            this.lblWell1StaticHours.Text = "Number hours shutdown:";
            // 
            // txtWell1StaticDate
            // 
            this.txtWell1StaticDate.Location = new System.Drawing.Point(98, 45);
            this.txtWell1StaticDate.Name = "txtWell1StaticDate";
            this.txtWell1StaticDate.Size = new System.Drawing.Size(100, 20);
            this.txtWell1StaticDate.TabIndex = 4;
            // 
            // lblWell1StaticDate
            // 
            this.lblWell1StaticDate.AutoSize = true;
            this.lblWell1StaticDate.Location = new System.Drawing.Point(9, 48);
            this.lblWell1StaticDate.Name = "lblWell1StaticDate";
            this.lblWell1StaticDate.Size = new System.Drawing.Size(83, 13);
            this.lblWell1StaticDate.TabIndex = 13;
            this.lblWell1StaticDate.Text = "Date Measured:";
            // 
            // txtWell1StaticElevation
            // 
            this.txtWell1StaticElevation.Location = new System.Drawing.Point(293, 19);
            this.txtWell1StaticElevation.Name = "txtWell1StaticElevation";
            this.txtWell1StaticElevation.Size = new System.Drawing.Size(100, 20);
            this.txtWell1StaticElevation.TabIndex = 2;
            // 
            // lblWell1StaticElevation
            // 
            this.lblWell1StaticElevation.AutoSize = true;
            this.lblWell1StaticElevation.Location = new System.Drawing.Point(233, 22);
            this.lblWell1StaticElevation.Name = "lblWell1StaticElevation";
            this.lblWell1StaticElevation.Size = new System.Drawing.Size(54, 13);
            this.lblWell1StaticElevation.TabIndex = 9;
            this.lblWell1StaticElevation.Text = "Elevation:";
            // 
            // txtWell1StaticLevel
            // 
            this.txtWell1StaticLevel.Location = new System.Drawing.Point(98, 19);
            this.txtWell1StaticLevel.Name = "txtWell1StaticLevel";
            this.txtWell1StaticLevel.Size = new System.Drawing.Size(100, 20);
            this.txtWell1StaticLevel.TabIndex = 1;
            // 
            // lblWell1StaticLevel
            // 
            this.lblWell1StaticLevel.AutoSize = true;
            this.lblWell1StaticLevel.Location = new System.Drawing.Point(9, 22);
            this.lblWell1StaticLevel.Name = "lblWell1StaticLevel";
            this.lblWell1StaticLevel.Size = new System.Drawing.Size(68, 13);
            this.lblWell1StaticLevel.TabIndex = 7;
            this.lblWell1StaticLevel.Text = "Water Level:";
            // 
            // lblWell1WellNum
            // 
            this.lblWell1WellNum.AutoSize = true;
            this.lblWell1WellNum.Location = new System.Drawing.Point(6, 8);
            this.lblWell1WellNum.Name = "lblWell1WellNum";
            this.lblWell1WellNum.Size = new System.Drawing.Size(71, 13);
            this.lblWell1WellNum.TabIndex = 11;
            this.lblWell1WellNum.Text = "Well Number:";
            // 
            // tabWell2
            // 
            this.tabWell2.BackColor = System.Drawing.SystemColors.Control;
            this.tabWell2.Controls.Add(this.grpbxWell2Conductance);
            this.tabWell2.Controls.Add(this.grpbxWell2MeasureMethod);
            this.tabWell2.Controls.Add(this.grpbxWell2MeasureFrom);
            this.tabWell2.Controls.Add(this.grpbxWell2PumpingWellData);
            this.tabWell2.Controls.Add(this.grpbxWell2StaticWellData);
            this.tabWell2.Controls.Add(this.txtWell2WellNum);
            this.tabWell2.Controls.Add(this.lblWell2WellNum);
            this.tabWell2.Location = new System.Drawing.Point(4, 24);
            this.tabWell2.Name = "tabWell2";
            this.tabWell2.Padding = new System.Windows.Forms.Padding(3);
            this.tabWell2.Size = new System.Drawing.Size(638, 562);
            this.tabWell2.TabIndex = 1;
            this.tabWell2.Text = "Second Well Data";
            // 
            // grpbxWell2Conductance
            // 
            this.grpbxWell2Conductance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbxWell2Conductance.Controls.Add(this.txtWell2Temperature);
            this.grpbxWell2Conductance.Controls.Add(this.txtWell2DateSampled);
            this.grpbxWell2Conductance.Controls.Add(this.txtWell2Units);
            this.grpbxWell2Conductance.Controls.Add(this.txtWell2SpecificConductance);
            this.grpbxWell2Conductance.Controls.Add(this.lblWell2Temperature);
            this.grpbxWell2Conductance.Controls.Add(this.lblWell2DateSampled);
            this.grpbxWell2Conductance.Controls.Add(this.lblWell2Units);
            this.grpbxWell2Conductance.Controls.Add(this.lblWell2SpecificConductance);
            this.grpbxWell2Conductance.Location = new System.Drawing.Point(6, 305);
            this.grpbxWell2Conductance.Name = "grpbxWell2Conductance";
            this.grpbxWell2Conductance.Size = new System.Drawing.Size(614, 75);
            this.grpbxWell2Conductance.TabIndex = 12;
            this.grpbxWell2Conductance.TabStop = false;
            this.grpbxWell2Conductance.Text = "Annual Conductance Data";
            // 
            // txtWell2Temperature
            // 
            this.txtWell2Temperature.Location = new System.Drawing.Point(127, 43);
            this.txtWell2Temperature.Name = "txtWell2Temperature";
            this.txtWell2Temperature.Size = new System.Drawing.Size(100, 20);
            this.txtWell2Temperature.TabIndex = 9;
            // 
            // txtWell2DateSampled
            // 
            this.txtWell2DateSampled.Location = new System.Drawing.Point(336, 43);
            this.txtWell2DateSampled.Name = "txtWell2DateSampled";
            this.txtWell2DateSampled.Size = new System.Drawing.Size(100, 20);
            this.txtWell2DateSampled.TabIndex = 8;
            // 
            // txtWell2Units
            // 
            this.txtWell2Units.Location = new System.Drawing.Point(336, 19);
            this.txtWell2Units.Name = "txtWell2Units";
            this.txtWell2Units.Size = new System.Drawing.Size(100, 20);
            this.txtWell2Units.TabIndex = 6;
            // 
            // txtWell2SpecificConductance
            // 
            this.txtWell2SpecificConductance.Location = new System.Drawing.Point(127, 19);
            this.txtWell2SpecificConductance.Name = "txtWell2SpecificConductance";
            this.txtWell2SpecificConductance.Size = new System.Drawing.Size(100, 20);
            this.txtWell2SpecificConductance.TabIndex = 5;
            // 
            // lblWell2Temperature
            // 
            this.lblWell2Temperature.AutoSize = true;
            this.lblWell2Temperature.Location = new System.Drawing.Point(6, 46);
            this.lblWell2Temperature.Name = "lblWell2Temperature";
            this.lblWell2Temperature.Size = new System.Drawing.Size(70, 13);
            this.lblWell2Temperature.TabIndex = 4;
            this.lblWell2Temperature.Text = "Temperature:";
            // 
            // lblWell2DateSampled
            // 
            this.lblWell2DateSampled.AutoSize = true;
            this.lblWell2DateSampled.Location = new System.Drawing.Point(253, 46);
            this.lblWell2DateSampled.Name = "lblWell2DateSampled";
            this.lblWell2DateSampled.Size = new System.Drawing.Size(77, 13);
            this.lblWell2DateSampled.TabIndex = 3;
            this.lblWell2DateSampled.Text = "Date Sampled:";
            // 
            // lblWell2Units
            // 
            this.lblWell2Units.AutoSize = true;
            this.lblWell2Units.Location = new System.Drawing.Point(253, 22);
            this.lblWell2Units.Name = "lblWell2Units";
            this.lblWell2Units.Size = new System.Drawing.Size(34, 13);
            this.lblWell2Units.TabIndex = 1;
            this.lblWell2Units.Text = "Units:";
            // 
            // lblWell2SpecificConductance
            // 
            this.lblWell2SpecificConductance.AutoSize = true;
            this.lblWell2SpecificConductance.Location = new System.Drawing.Point(6, 22);
            this.lblWell2SpecificConductance.Name = "lblWell2SpecificConductance";
            this.lblWell2SpecificConductance.Size = new System.Drawing.Size(115, 13);
            this.lblWell2SpecificConductance.TabIndex = 0;
            this.lblWell2SpecificConductance.Text = "Specific Conductance:";
            // 
            // grpbxWell2MeasureMethod
            // 
            this.grpbxWell2MeasureMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbxWell2MeasureMethod.Controls.Add(this.rbtnWell2OtherMethod);
            this.grpbxWell2MeasureMethod.Controls.Add(this.rbtnWell2Tape);
            this.grpbxWell2MeasureMethod.Controls.Add(this.rbtnWell2Probe);
            this.grpbxWell2MeasureMethod.Controls.Add(this.rbtnWell2Airline);
            this.grpbxWell2MeasureMethod.Controls.Add(this.txtWell2OtherMethod);
            this.grpbxWell2MeasureMethod.Location = new System.Drawing.Point(6, 193);
            this.grpbxWell2MeasureMethod.Name = "grpbxWell2MeasureMethod";
            this.grpbxWell2MeasureMethod.Size = new System.Drawing.Size(614, 50);
            this.grpbxWell2MeasureMethod.TabIndex = 3;
            this.grpbxWell2MeasureMethod.TabStop = false;
            this.grpbxWell2MeasureMethod.Text = "Method of Measurement";
            // 
            // rbtnWell2OtherMethod
            // 
            this.rbtnWell2OtherMethod.AutoSize = true;
            this.rbtnWell2OtherMethod.Location = new System.Drawing.Point(219, 20);
            this.rbtnWell2OtherMethod.Name = "rbtnWell2OtherMethod";
            this.rbtnWell2OtherMethod.Size = new System.Drawing.Size(98, 17);
            this.rbtnWell2OtherMethod.TabIndex = 4;
            this.rbtnWell2OtherMethod.TabStop = true;
            this.rbtnWell2OtherMethod.Text = "Other (Specify):";
            this.rbtnWell2OtherMethod.UseVisualStyleBackColor = true;
            // 
            // rbtnWell2Tape
            // 
            this.rbtnWell2Tape.AutoSize = true;
            this.rbtnWell2Tape.Location = new System.Drawing.Point(151, 20);
            this.rbtnWell2Tape.Name = "rbtnWell2Tape";
            this.rbtnWell2Tape.Size = new System.Drawing.Size(50, 17);
            this.rbtnWell2Tape.TabIndex = 3;
            this.rbtnWell2Tape.TabStop = true;
            this.rbtnWell2Tape.Text = "Tape";
            this.rbtnWell2Tape.UseVisualStyleBackColor = true;
            // 
            // rbtnWell2Probe
            // 
            this.rbtnWell2Probe.AutoSize = true;
            this.rbtnWell2Probe.Location = new System.Drawing.Point(80, 20);
            this.rbtnWell2Probe.Name = "rbtnWell2Probe";
            this.rbtnWell2Probe.Size = new System.Drawing.Size(53, 17);
            this.rbtnWell2Probe.TabIndex = 2;
            this.rbtnWell2Probe.TabStop = true;
            this.rbtnWell2Probe.Text = "Probe";
            this.rbtnWell2Probe.UseVisualStyleBackColor = true;
            // 
            // rbtnWell2Airline
            // 
            this.rbtnWell2Airline.AutoSize = true;
            this.rbtnWell2Airline.Location = new System.Drawing.Point(12, 20);
            this.rbtnWell2Airline.Name = "rbtnWell2Airline";
            this.rbtnWell2Airline.Size = new System.Drawing.Size(53, 17);
            this.rbtnWell2Airline.TabIndex = 1;
            this.rbtnWell2Airline.TabStop = true;
            this.rbtnWell2Airline.Text = "Airline";
            this.rbtnWell2Airline.UseVisualStyleBackColor = true;
            // 
            // txtWell2OtherMethod
            // 
            this.txtWell2OtherMethod.Location = new System.Drawing.Point(323, 19);
            this.txtWell2OtherMethod.Name = "txtWell2OtherMethod";
            this.txtWell2OtherMethod.Size = new System.Drawing.Size(165, 20);
            this.txtWell2OtherMethod.TabIndex = 5;
            // 
            // grpbxWell2MeasureFrom
            // 
            this.grpbxWell2MeasureFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbxWell2MeasureFrom.Controls.Add(this.rbtnWell2OtherFrom);
            this.grpbxWell2MeasureFrom.Controls.Add(this.rbtnWell2TopOfCasing);
            this.grpbxWell2MeasureFrom.Controls.Add(this.rbtnWell2Ground);
            this.grpbxWell2MeasureFrom.Controls.Add(this.txtWell2OtherFrom);
            this.grpbxWell2MeasureFrom.Location = new System.Drawing.Point(6, 249);
            this.grpbxWell2MeasureFrom.Name = "grpbxWell2MeasureFrom";
            this.grpbxWell2MeasureFrom.Size = new System.Drawing.Size(614, 50);
            this.grpbxWell2MeasureFrom.TabIndex = 4;
            this.grpbxWell2MeasureFrom.TabStop = false;
            this.grpbxWell2MeasureFrom.Text = "Measurement From";
            // 
            // rbtnWell2OtherFrom
            // 
            this.rbtnWell2OtherFrom.AutoSize = true;
            this.rbtnWell2OtherFrom.Location = new System.Drawing.Point(219, 20);
            this.rbtnWell2OtherFrom.Name = "rbtnWell2OtherFrom";
            this.rbtnWell2OtherFrom.Size = new System.Drawing.Size(98, 17);
            this.rbtnWell2OtherFrom.TabIndex = 3;
            this.rbtnWell2OtherFrom.TabStop = true;
            this.rbtnWell2OtherFrom.Text = "Other (Specify):";
            this.rbtnWell2OtherFrom.UseVisualStyleBackColor = true;
            // 
            // rbtnWell2TopOfCasing
            // 
            this.rbtnWell2TopOfCasing.AutoSize = true;
            this.rbtnWell2TopOfCasing.Location = new System.Drawing.Point(98, 20);
            this.rbtnWell2TopOfCasing.Name = "rbtnWell2TopOfCasing";
            this.rbtnWell2TopOfCasing.Size = new System.Drawing.Size(91, 17);
            this.rbtnWell2TopOfCasing.TabIndex = 2;
            this.rbtnWell2TopOfCasing.TabStop = true;
            this.rbtnWell2TopOfCasing.Text = "Top of Casing";
            this.rbtnWell2TopOfCasing.UseVisualStyleBackColor = true;
            // 
            // rbtnWell2Ground
            // 
            this.rbtnWell2Ground.AutoSize = true;
            this.rbtnWell2Ground.Location = new System.Drawing.Point(12, 20);
            this.rbtnWell2Ground.Name = "rbtnWell2Ground";
            this.rbtnWell2Ground.Size = new System.Drawing.Size(60, 17);
            this.rbtnWell2Ground.TabIndex = 1;
            this.rbtnWell2Ground.TabStop = true;
            this.rbtnWell2Ground.Text = "Ground";
            this.rbtnWell2Ground.UseVisualStyleBackColor = true;
            // 
            // txtWell2OtherFrom
            // 
            this.txtWell2OtherFrom.Location = new System.Drawing.Point(323, 19);
            this.txtWell2OtherFrom.Name = "txtWell2OtherFrom";
            this.txtWell2OtherFrom.Size = new System.Drawing.Size(165, 20);
            this.txtWell2OtherFrom.TabIndex = 4;
            // 
            // grpbxWell2PumpingWellData
            // 
            this.grpbxWell2PumpingWellData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbxWell2PumpingWellData.Controls.Add(this.txtWell2PumpHours);
            this.grpbxWell2PumpingWellData.Controls.Add(this.lblWell2PumpHours);
            this.grpbxWell2PumpingWellData.Controls.Add(this.txtWell2PumpDate);
            this.grpbxWell2PumpingWellData.Controls.Add(this.lblWell2PumpDate);
            this.grpbxWell2PumpingWellData.Controls.Add(this.txtWell2PumpElevation);
            this.grpbxWell2PumpingWellData.Controls.Add(this.lblWell2PumpElevation);
            this.grpbxWell2PumpingWellData.Controls.Add(this.txtWell2PumpLevel);
            this.grpbxWell2PumpingWellData.Controls.Add(this.lblWell2PumpLevel);
            this.grpbxWell2PumpingWellData.Location = new System.Drawing.Point(6, 112);
            this.grpbxWell2PumpingWellData.Name = "grpbxWell2PumpingWellData";
            this.grpbxWell2PumpingWellData.Size = new System.Drawing.Size(614, 75);
            this.grpbxWell2PumpingWellData.TabIndex = 2;
            this.grpbxWell2PumpingWellData.TabStop = false;
            this.grpbxWell2PumpingWellData.Text = "Pumping Well Data";
            // 
            // txtWell2PumpHours
            // 
            this.txtWell2PumpHours.Location = new System.Drawing.Point(411, 45);
            this.txtWell2PumpHours.Name = "txtWell2PumpHours";
            this.txtWell2PumpHours.Size = new System.Drawing.Size(59, 20);
            this.txtWell2PumpHours.TabIndex = 10;
            // 
            // lblWell2PumpHours
            // 
            this.lblWell2PumpHours.AutoSize = true;
            this.lblWell2PumpHours.Location = new System.Drawing.Point(233, 48);
            this.lblWell2PumpHours.Name = "lblWell2PumpHours";
            this.lblWell2PumpHours.Size = new System.Drawing.Size(172, 13);
            this.lblWell2PumpHours.TabIndex = 17;
            this.lblWell2PumpHours.Text = "Number continuous hours pumped:";
            // 
            // txtWell2PumpDate
            // 
            this.txtWell2PumpDate.Location = new System.Drawing.Point(98, 45);
            this.txtWell2PumpDate.Name = "txtWell2PumpDate";
            this.txtWell2PumpDate.Size = new System.Drawing.Size(100, 20);
            this.txtWell2PumpDate.TabIndex = 9;
            // 
            // lblWell2PumpDate
            // 
            this.lblWell2PumpDate.AutoSize = true;
            this.lblWell2PumpDate.Location = new System.Drawing.Point(9, 48);
            this.lblWell2PumpDate.Name = "lblWell2PumpDate";
            this.lblWell2PumpDate.Size = new System.Drawing.Size(83, 13);
            this.lblWell2PumpDate.TabIndex = 15;
            this.lblWell2PumpDate.Text = "Date Measured:";
            // 
            // txtWell2PumpElevation
            // 
            this.txtWell2PumpElevation.Location = new System.Drawing.Point(293, 19);
            this.txtWell2PumpElevation.Name = "txtWell2PumpElevation";
            this.txtWell2PumpElevation.Size = new System.Drawing.Size(100, 20);
            this.txtWell2PumpElevation.TabIndex = 7;
            // 
            // lblWell2PumpElevation
            // 
            this.lblWell2PumpElevation.AutoSize = true;
            this.lblWell2PumpElevation.Location = new System.Drawing.Point(233, 22);
            this.lblWell2PumpElevation.Name = "lblWell2PumpElevation";
            this.lblWell2PumpElevation.Size = new System.Drawing.Size(54, 13);
            this.lblWell2PumpElevation.TabIndex = 11;
            this.lblWell2PumpElevation.Text = "Elevation:";
            // 
            // txtWell2PumpLevel
            // 
            this.txtWell2PumpLevel.Location = new System.Drawing.Point(98, 19);
            this.txtWell2PumpLevel.Name = "txtWell2PumpLevel";
            this.txtWell2PumpLevel.Size = new System.Drawing.Size(100, 20);
            this.txtWell2PumpLevel.TabIndex = 6;
            // 
            // lblWell2PumpLevel
            // 
            this.lblWell2PumpLevel.AutoSize = true;
            this.lblWell2PumpLevel.Location = new System.Drawing.Point(9, 22);
            this.lblWell2PumpLevel.Name = "lblWell2PumpLevel";
            this.lblWell2PumpLevel.Size = new System.Drawing.Size(68, 13);
            this.lblWell2PumpLevel.TabIndex = 9;
            this.lblWell2PumpLevel.Text = "Water Level:";
            // 
            // grpbxWell2StaticWellData
            // 
            this.grpbxWell2StaticWellData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbxWell2StaticWellData.Controls.Add(this.txtWell2StaticHours);
            this.grpbxWell2StaticWellData.Controls.Add(this.lblWell2StaticHours);
            this.grpbxWell2StaticWellData.Controls.Add(this.txtWell2StaticDate);
            this.grpbxWell2StaticWellData.Controls.Add(this.lblWell2StaticDate);
            this.grpbxWell2StaticWellData.Controls.Add(this.txtWell2StaticElevation);
            this.grpbxWell2StaticWellData.Controls.Add(this.lblWell2StaticElevation);
            this.grpbxWell2StaticWellData.Controls.Add(this.txtWell2StaticLevel);
            this.grpbxWell2StaticWellData.Controls.Add(this.lblWell2StaticLevel);
            this.grpbxWell2StaticWellData.Location = new System.Drawing.Point(6, 31);
            this.grpbxWell2StaticWellData.Name = "grpbxWell2StaticWellData";
            this.grpbxWell2StaticWellData.Size = new System.Drawing.Size(614, 75);
            this.grpbxWell2StaticWellData.TabIndex = 1;
            this.grpbxWell2StaticWellData.TabStop = false;
            this.grpbxWell2StaticWellData.Text = "Static Well Data";
            // 
            // txtWell2StaticHours
            // 
            this.txtWell2StaticHours.Location = new System.Drawing.Point(364, 45);
            this.txtWell2StaticHours.Name = "txtWell2StaticHours";
            this.txtWell2StaticHours.Size = new System.Drawing.Size(59, 20);
            this.txtWell2StaticHours.TabIndex = 5;
            // 
            // lblWell2StaticHours
            // 
            this.lblWell2StaticHours.AutoSize = true;
            this.lblWell2StaticHours.Location = new System.Drawing.Point(233, 48);
            this.lblWell2StaticHours.Name = "lblWell2StaticHours";
            this.lblWell2StaticHours.Size = new System.Drawing.Size(125, 13);
            this.lblWell2StaticHours.TabIndex = 15;
            this.lblWell2StaticHours.Text = "Number hours shutdown:";
            // 
            // txtWell2StaticDate
            // 
            this.txtWell2StaticDate.Location = new System.Drawing.Point(98, 45);
            this.txtWell2StaticDate.Name = "txtWell2StaticDate";
            this.txtWell2StaticDate.Size = new System.Drawing.Size(100, 20);
            this.txtWell2StaticDate.TabIndex = 4;
            // 
            // lblWell2StaticDate
            // 
            this.lblWell2StaticDate.AutoSize = true;
            this.lblWell2StaticDate.Location = new System.Drawing.Point(9, 48);
            this.lblWell2StaticDate.Name = "lblWell2StaticDate";
            this.lblWell2StaticDate.Size = new System.Drawing.Size(83, 13);
            this.lblWell2StaticDate.TabIndex = 13;
            this.lblWell2StaticDate.Text = "Date Measured:";
            // 
            // txtWell2StaticElevation
            // 
            this.txtWell2StaticElevation.Location = new System.Drawing.Point(293, 19);
            this.txtWell2StaticElevation.Name = "txtWell2StaticElevation";
            this.txtWell2StaticElevation.Size = new System.Drawing.Size(100, 20);
            this.txtWell2StaticElevation.TabIndex = 2;
            // 
            // lblWell2StaticElevation
            // 
            this.lblWell2StaticElevation.AutoSize = true;
            this.lblWell2StaticElevation.Location = new System.Drawing.Point(233, 22);
            this.lblWell2StaticElevation.Name = "lblWell2StaticElevation";
            this.lblWell2StaticElevation.Size = new System.Drawing.Size(54, 13);
            this.lblWell2StaticElevation.TabIndex = 9;
            this.lblWell2StaticElevation.Text = "Elevation:";
            // 
            // txtWell2StaticLevel
            // 
            this.txtWell2StaticLevel.Location = new System.Drawing.Point(98, 19);
            this.txtWell2StaticLevel.Name = "txtWell2StaticLevel";
            this.txtWell2StaticLevel.Size = new System.Drawing.Size(100, 20);
            this.txtWell2StaticLevel.TabIndex = 1;
            // 
            // lblWell2StaticLevel
            // 
            this.lblWell2StaticLevel.AutoSize = true;
            this.lblWell2StaticLevel.Location = new System.Drawing.Point(9, 22);
            this.lblWell2StaticLevel.Name = "lblWell2StaticLevel";
            this.lblWell2StaticLevel.Size = new System.Drawing.Size(68, 13);
            this.lblWell2StaticLevel.TabIndex = 7;
            this.lblWell2StaticLevel.Text = "Water Level:";
            // 
            // txtWell2WellNum
            // 
            this.txtWell2WellNum.Location = new System.Drawing.Point(83, 5);
            this.txtWell2WellNum.Name = "txtWell2WellNum";
            this.txtWell2WellNum.Size = new System.Drawing.Size(100, 20);
            this.txtWell2WellNum.TabIndex = 3;
            // 
            // lblWell2WellNum
            // 
            this.lblWell2WellNum.AutoSize = true;
            this.lblWell2WellNum.Location = new System.Drawing.Point(6, 8);
            this.lblWell2WellNum.Name = "lblWell2WellNum";
            this.lblWell2WellNum.Size = new System.Drawing.Size(71, 13);
            this.lblWell2WellNum.TabIndex = 11;
            this.lblWell2WellNum.Text = "Well Number:";
            // 
            // tabWell3
            // 
            this.tabWell3.BackColor = System.Drawing.SystemColors.Control;
            this.tabWell3.Controls.Add(this.grpbxWell3Conductance);
            this.tabWell3.Controls.Add(this.grpbxWell3MeasureMethod);
            this.tabWell3.Controls.Add(this.grpbxWell3MeasureFrom);
            this.tabWell3.Controls.Add(this.grpbxWell3PumpingWellData);
            this.tabWell3.Controls.Add(this.grpbxWell3StaticWellData);
            this.tabWell3.Controls.Add(this.txtWell3WellNum);
            this.tabWell3.Controls.Add(this.lblWell3WellNum);
            this.tabWell3.Location = new System.Drawing.Point(4, 24);
            this.tabWell3.Name = "tabWell3";
            this.tabWell3.Padding = new System.Windows.Forms.Padding(3);
            this.tabWell3.Size = new System.Drawing.Size(638, 562);
            this.tabWell3.TabIndex = 2;
            this.tabWell3.Text = "Third Well Data";
            // 
            // grpbxWell3Conductance
            // 
            this.grpbxWell3Conductance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbxWell3Conductance.Controls.Add(this.txtWell3Temperature);
            this.grpbxWell3Conductance.Controls.Add(this.txtWell3DateSampled);
            this.grpbxWell3Conductance.Controls.Add(this.txtWell3Units);
            this.grpbxWell3Conductance.Controls.Add(this.txtWell3SpecificConductance);
            this.grpbxWell3Conductance.Controls.Add(this.lblWell3Temperature);
            this.grpbxWell3Conductance.Controls.Add(this.lblWell3DateSampled);
            this.grpbxWell3Conductance.Controls.Add(this.lblWell3Units);
            this.grpbxWell3Conductance.Controls.Add(this.lblWell3SpecificConductance);
            this.grpbxWell3Conductance.Location = new System.Drawing.Point(6, 305);
            this.grpbxWell3Conductance.Name = "grpbxWell3Conductance";
            this.grpbxWell3Conductance.Size = new System.Drawing.Size(614, 75);
            this.grpbxWell3Conductance.TabIndex = 13;
            this.grpbxWell3Conductance.TabStop = false;
            this.grpbxWell3Conductance.Text = "Annual Conductance Data";
            // 
            // txtWell3Temperature
            // 
            this.txtWell3Temperature.Location = new System.Drawing.Point(127, 43);
            this.txtWell3Temperature.Name = "txtWell3Temperature";
            this.txtWell3Temperature.Size = new System.Drawing.Size(100, 20);
            this.txtWell3Temperature.TabIndex = 9;
            // 
            // txtWell3DateSampled
            // 
            this.txtWell3DateSampled.Location = new System.Drawing.Point(336, 43);
            this.txtWell3DateSampled.Name = "txtWell3DateSampled";
            this.txtWell3DateSampled.Size = new System.Drawing.Size(100, 20);
            this.txtWell3DateSampled.TabIndex = 8;
            // 
            // txtWell3Units
            // 
            this.txtWell3Units.Location = new System.Drawing.Point(336, 19);
            this.txtWell3Units.Name = "txtWell3Units";
            this.txtWell3Units.Size = new System.Drawing.Size(100, 20);
            this.txtWell3Units.TabIndex = 6;
            // 
            // txtWell3SpecificConductance
            // 
            this.txtWell3SpecificConductance.Location = new System.Drawing.Point(127, 19);
            this.txtWell3SpecificConductance.Name = "txtWell3SpecificConductance";
            this.txtWell3SpecificConductance.Size = new System.Drawing.Size(100, 20);
            this.txtWell3SpecificConductance.TabIndex = 5;
            // 
            // lblWell3Temperature
            // 
            this.lblWell3Temperature.AutoSize = true;
            this.lblWell3Temperature.Location = new System.Drawing.Point(6, 46);
            this.lblWell3Temperature.Name = "lblWell3Temperature";
            this.lblWell3Temperature.Size = new System.Drawing.Size(70, 13);
            this.lblWell3Temperature.TabIndex = 4;
            this.lblWell3Temperature.Text = "Temperature:";
            // 
            // lblWell3DateSampled
            // 
            this.lblWell3DateSampled.AutoSize = true;
            this.lblWell3DateSampled.Location = new System.Drawing.Point(253, 46);
            this.lblWell3DateSampled.Name = "lblWell3DateSampled";
            this.lblWell3DateSampled.Size = new System.Drawing.Size(77, 13);
            this.lblWell3DateSampled.TabIndex = 3;
            this.lblWell3DateSampled.Text = "Date Sampled:";
            // 
            // lblWell3Units
            // 
            this.lblWell3Units.AutoSize = true;
            this.lblWell3Units.Location = new System.Drawing.Point(253, 22);
            this.lblWell3Units.Name = "lblWell3Units";
            this.lblWell3Units.Size = new System.Drawing.Size(34, 13);
            this.lblWell3Units.TabIndex = 1;
            this.lblWell3Units.Text = "Units:";
            // 
            // lblWell3SpecificConductance
            // 
            this.lblWell3SpecificConductance.AutoSize = true;
            this.lblWell3SpecificConductance.Location = new System.Drawing.Point(6, 22);
            this.lblWell3SpecificConductance.Name = "lblWell3SpecificConductance";
            this.lblWell3SpecificConductance.Size = new System.Drawing.Size(115, 13);
            this.lblWell3SpecificConductance.TabIndex = 0;
            this.lblWell3SpecificConductance.Text = "Specific Conductance:";
            // 
            // grpbxWell3MeasureMethod
            // 
            this.grpbxWell3MeasureMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbxWell3MeasureMethod.Controls.Add(this.rbtnWell3OtherMethod);
            this.grpbxWell3MeasureMethod.Controls.Add(this.rbtnWell3Tape);
            this.grpbxWell3MeasureMethod.Controls.Add(this.rbtnWell3Probe);
            this.grpbxWell3MeasureMethod.Controls.Add(this.rbtnWell3Airline);
            this.grpbxWell3MeasureMethod.Controls.Add(this.txtWell3OtherMethod);
            this.grpbxWell3MeasureMethod.Location = new System.Drawing.Point(6, 193);
            this.grpbxWell3MeasureMethod.Name = "grpbxWell3MeasureMethod";
            this.grpbxWell3MeasureMethod.Size = new System.Drawing.Size(608, 50);
            this.grpbxWell3MeasureMethod.TabIndex = 3;
            this.grpbxWell3MeasureMethod.TabStop = false;
            this.grpbxWell3MeasureMethod.Text = "Method of Measurement";
            // 
            // rbtnWell3OtherMethod
            // 
            this.rbtnWell3OtherMethod.AutoSize = true;
            this.rbtnWell3OtherMethod.Location = new System.Drawing.Point(219, 20);
            this.rbtnWell3OtherMethod.Name = "rbtnWell3OtherMethod";
            this.rbtnWell3OtherMethod.Size = new System.Drawing.Size(98, 17);
            this.rbtnWell3OtherMethod.TabIndex = 4;
            this.rbtnWell3OtherMethod.TabStop = true;
            this.rbtnWell3OtherMethod.Text = "Other (Specify):";
            this.rbtnWell3OtherMethod.UseVisualStyleBackColor = true;
            // 
            // rbtnWell3Tape
            // 
            this.rbtnWell3Tape.AutoSize = true;
            this.rbtnWell3Tape.Location = new System.Drawing.Point(151, 20);
            this.rbtnWell3Tape.Name = "rbtnWell3Tape";
            this.rbtnWell3Tape.Size = new System.Drawing.Size(50, 17);
            this.rbtnWell3Tape.TabIndex = 3;
            this.rbtnWell3Tape.TabStop = true;
            this.rbtnWell3Tape.Text = "Tape";
            this.rbtnWell3Tape.UseVisualStyleBackColor = true;
            // 
            // rbtnWell3Probe
            // 
            this.rbtnWell3Probe.AutoSize = true;
            this.rbtnWell3Probe.Location = new System.Drawing.Point(80, 20);
            this.rbtnWell3Probe.Name = "rbtnWell3Probe";
            this.rbtnWell3Probe.Size = new System.Drawing.Size(53, 17);
            this.rbtnWell3Probe.TabIndex = 2;
            this.rbtnWell3Probe.TabStop = true;
            this.rbtnWell3Probe.Text = "Probe";
            this.rbtnWell3Probe.UseVisualStyleBackColor = true;
            // 
            // rbtnWell3Airline
            // 
            this.rbtnWell3Airline.AutoSize = true;
            this.rbtnWell3Airline.Location = new System.Drawing.Point(12, 20);
            this.rbtnWell3Airline.Name = "rbtnWell3Airline";
            this.rbtnWell3Airline.Size = new System.Drawing.Size(53, 17);
            this.rbtnWell3Airline.TabIndex = 1;
            this.rbtnWell3Airline.TabStop = true;
            this.rbtnWell3Airline.Text = "Airline";
            this.rbtnWell3Airline.UseVisualStyleBackColor = true;
            // 
            // txtWell3OtherMethod
            // 
            this.txtWell3OtherMethod.Location = new System.Drawing.Point(323, 19);
            this.txtWell3OtherMethod.Name = "txtWell3OtherMethod";
            this.txtWell3OtherMethod.Size = new System.Drawing.Size(165, 20);
            this.txtWell3OtherMethod.TabIndex = 5;
            // 
            // grpbxWell3MeasureFrom
            // 
            this.grpbxWell3MeasureFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbxWell3MeasureFrom.Controls.Add(this.rbtnWell3OtherFrom);
            this.grpbxWell3MeasureFrom.Controls.Add(this.rbtnWell3TopOfCasing);
            this.grpbxWell3MeasureFrom.Controls.Add(this.rbtnWell3Ground);
            this.grpbxWell3MeasureFrom.Controls.Add(this.txtWell3OtherFrom);
            this.grpbxWell3MeasureFrom.Location = new System.Drawing.Point(6, 249);
            this.grpbxWell3MeasureFrom.Name = "grpbxWell3MeasureFrom";
            this.grpbxWell3MeasureFrom.Size = new System.Drawing.Size(608, 50);
            this.grpbxWell3MeasureFrom.TabIndex = 4;
            this.grpbxWell3MeasureFrom.TabStop = false;
            this.grpbxWell3MeasureFrom.Text = "Measurement From";
            // 
            // rbtnWell3OtherFrom
            // 
            this.rbtnWell3OtherFrom.AutoSize = true;
            this.rbtnWell3OtherFrom.Location = new System.Drawing.Point(219, 20);
            this.rbtnWell3OtherFrom.Name = "rbtnWell3OtherFrom";
            this.rbtnWell3OtherFrom.Size = new System.Drawing.Size(98, 17);
            this.rbtnWell3OtherFrom.TabIndex = 3;
            this.rbtnWell3OtherFrom.TabStop = true;
            this.rbtnWell3OtherFrom.Text = "Other (Specify):";
            this.rbtnWell3OtherFrom.UseVisualStyleBackColor = true;
            // 
            // rbtnWell3TopOfCasing
            // 
            this.rbtnWell3TopOfCasing.AutoSize = true;
            this.rbtnWell3TopOfCasing.Location = new System.Drawing.Point(98, 20);
            this.rbtnWell3TopOfCasing.Name = "rbtnWell3TopOfCasing";
            this.rbtnWell3TopOfCasing.Size = new System.Drawing.Size(91, 17);
            this.rbtnWell3TopOfCasing.TabIndex = 2;
            this.rbtnWell3TopOfCasing.TabStop = true;
            this.rbtnWell3TopOfCasing.Text = "Top of Casing";
            this.rbtnWell3TopOfCasing.UseVisualStyleBackColor = true;
            // 
            // rbtnWell3Ground
            // 
            this.rbtnWell3Ground.AutoSize = true;
            this.rbtnWell3Ground.Location = new System.Drawing.Point(12, 20);
            this.rbtnWell3Ground.Name = "rbtnWell3Ground";
            this.rbtnWell3Ground.Size = new System.Drawing.Size(60, 17);
            this.rbtnWell3Ground.TabIndex = 1;
            this.rbtnWell3Ground.TabStop = true;
            this.rbtnWell3Ground.Text = "Ground";
            this.rbtnWell3Ground.UseVisualStyleBackColor = true;
            // 
            // txtWell3OtherFrom
            // 
            this.txtWell3OtherFrom.Location = new System.Drawing.Point(323, 19);
            this.txtWell3OtherFrom.Name = "txtWell3OtherFrom";
            this.txtWell3OtherFrom.Size = new System.Drawing.Size(165, 20);
            this.txtWell3OtherFrom.TabIndex = 4;
            // 
            // grpbxWell3PumpingWellData
            // 
            this.grpbxWell3PumpingWellData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbxWell3PumpingWellData.Controls.Add(this.txtWell3PumpHours);
            this.grpbxWell3PumpingWellData.Controls.Add(this.lblWell3PumpHours);
            this.grpbxWell3PumpingWellData.Controls.Add(this.txtWell3PumpDate);
            this.grpbxWell3PumpingWellData.Controls.Add(this.lblWell3PumpDate);
            this.grpbxWell3PumpingWellData.Controls.Add(this.txtWell3PumpElevation);
            this.grpbxWell3PumpingWellData.Controls.Add(this.lblWell3PumpElevation);
            this.grpbxWell3PumpingWellData.Controls.Add(this.txtWell3PumpLevel);
            this.grpbxWell3PumpingWellData.Controls.Add(this.lblWell3PumpLevel);
            this.grpbxWell3PumpingWellData.Location = new System.Drawing.Point(6, 112);
            this.grpbxWell3PumpingWellData.Name = "grpbxWell3PumpingWellData";
            this.grpbxWell3PumpingWellData.Size = new System.Drawing.Size(608, 75);
            this.grpbxWell3PumpingWellData.TabIndex = 2;
            this.grpbxWell3PumpingWellData.TabStop = false;
            this.grpbxWell3PumpingWellData.Text = "Pumping Well Data";
            // 
            // txtWell3PumpHours
            // 
            this.txtWell3PumpHours.Location = new System.Drawing.Point(411, 45);
            this.txtWell3PumpHours.Name = "txtWell3PumpHours";
            this.txtWell3PumpHours.Size = new System.Drawing.Size(59, 20);
            this.txtWell3PumpHours.TabIndex = 10;
            // 
            // lblWell3PumpHours
            // 
            this.lblWell3PumpHours.AutoSize = true;
            this.lblWell3PumpHours.Location = new System.Drawing.Point(233, 48);
            this.lblWell3PumpHours.Name = "lblWell3PumpHours";
            this.lblWell3PumpHours.Size = new System.Drawing.Size(172, 13);
            this.lblWell3PumpHours.TabIndex = 17;
            this.lblWell3PumpHours.Text = "Number continuous hours pumped:";
            // 
            // txtWell3PumpDate
            // 
            this.txtWell3PumpDate.Location = new System.Drawing.Point(98, 45);
            this.txtWell3PumpDate.Name = "txtWell3PumpDate";
            this.txtWell3PumpDate.Size = new System.Drawing.Size(100, 20);
            this.txtWell3PumpDate.TabIndex = 9;
            // 
            // lblWell3PumpDate
            // 
            this.lblWell3PumpDate.AutoSize = true;
            this.lblWell3PumpDate.Location = new System.Drawing.Point(9, 48);
            this.lblWell3PumpDate.Name = "lblWell3PumpDate";
            this.lblWell3PumpDate.Size = new System.Drawing.Size(83, 13);
            this.lblWell3PumpDate.TabIndex = 15;
            this.lblWell3PumpDate.Text = "Date Measured:";
            // 
            // txtWell3PumpElevation
            // 
            this.txtWell3PumpElevation.Location = new System.Drawing.Point(293, 19);
            this.txtWell3PumpElevation.Name = "txtWell3PumpElevation";
            this.txtWell3PumpElevation.Size = new System.Drawing.Size(100, 20);
            this.txtWell3PumpElevation.TabIndex = 7;
            // 
            // lblWell3PumpElevation
            // 
            this.lblWell3PumpElevation.AutoSize = true;
            this.lblWell3PumpElevation.Location = new System.Drawing.Point(233, 22);
            this.lblWell3PumpElevation.Name = "lblWell3PumpElevation";
            this.lblWell3PumpElevation.Size = new System.Drawing.Size(54, 13);
            this.lblWell3PumpElevation.TabIndex = 11;
            this.lblWell3PumpElevation.Text = "Elevation:";
            // 
            // txtWell3PumpLevel
            // 
            this.txtWell3PumpLevel.Location = new System.Drawing.Point(98, 19);
            this.txtWell3PumpLevel.Name = "txtWell3PumpLevel";
            this.txtWell3PumpLevel.Size = new System.Drawing.Size(100, 20);
            this.txtWell3PumpLevel.TabIndex = 6;
            // 
            // lblWell3PumpLevel
            // 
            this.lblWell3PumpLevel.AutoSize = true;
            this.lblWell3PumpLevel.Location = new System.Drawing.Point(9, 22);
            this.lblWell3PumpLevel.Name = "lblWell3PumpLevel";
            this.lblWell3PumpLevel.Size = new System.Drawing.Size(68, 13);
            this.lblWell3PumpLevel.TabIndex = 9;
            this.lblWell3PumpLevel.Text = "Water Level:";
            // 
            // grpbxWell3StaticWellData
            // 
            this.grpbxWell3StaticWellData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbxWell3StaticWellData.Controls.Add(this.txtWell3StaticHours);
            this.grpbxWell3StaticWellData.Controls.Add(this.lblWell3StaticHours);
            this.grpbxWell3StaticWellData.Controls.Add(this.txtWell3StaticDate);
            this.grpbxWell3StaticWellData.Controls.Add(this.lblWell3StaticDate);
            this.grpbxWell3StaticWellData.Controls.Add(this.txtWell3StaticElevation);
            this.grpbxWell3StaticWellData.Controls.Add(this.lblWell3StaticElevation);
            this.grpbxWell3StaticWellData.Controls.Add(this.txtWell3StaticLevel);
            this.grpbxWell3StaticWellData.Controls.Add(this.lblWell3StaticLevel);
            this.grpbxWell3StaticWellData.Location = new System.Drawing.Point(6, 31);
            this.grpbxWell3StaticWellData.Name = "grpbxWell3StaticWellData";
            this.grpbxWell3StaticWellData.Size = new System.Drawing.Size(608, 75);
            this.grpbxWell3StaticWellData.TabIndex = 1;
            this.grpbxWell3StaticWellData.TabStop = false;
            this.grpbxWell3StaticWellData.Text = "Static Well Data";
            // 
            // txtWell3StaticHours
            // 
            this.txtWell3StaticHours.Location = new System.Drawing.Point(364, 45);
            this.txtWell3StaticHours.Name = "txtWell3StaticHours";
            this.txtWell3StaticHours.Size = new System.Drawing.Size(59, 20);
            this.txtWell3StaticHours.TabIndex = 5;
            // 
            // lblWell3StaticHours
            // 
            this.lblWell3StaticHours.AutoSize = true;
            this.lblWell3StaticHours.Location = new System.Drawing.Point(233, 48);
            this.lblWell3StaticHours.Name = "lblWell3StaticHours";
            this.lblWell3StaticHours.Size = new System.Drawing.Size(125, 13);
            this.lblWell3StaticHours.TabIndex = 15;
            this.lblWell3StaticHours.Text = "Number hours shutdown:";
            // 
            // txtWell3StaticDate
            // 
            this.txtWell3StaticDate.Location = new System.Drawing.Point(98, 45);
            this.txtWell3StaticDate.Name = "txtWell3StaticDate";
            this.txtWell3StaticDate.Size = new System.Drawing.Size(100, 20);
            this.txtWell3StaticDate.TabIndex = 4;
            // 
            // lblWell3StaticDate
            // 
            this.lblWell3StaticDate.AutoSize = true;
            this.lblWell3StaticDate.Location = new System.Drawing.Point(9, 48);
            this.lblWell3StaticDate.Name = "lblWell3StaticDate";
            this.lblWell3StaticDate.Size = new System.Drawing.Size(83, 13);
            this.lblWell3StaticDate.TabIndex = 13;
            this.lblWell3StaticDate.Text = "Date Measured:";
            // 
            // txtWell3StaticElevation
            // 
            this.txtWell3StaticElevation.Location = new System.Drawing.Point(293, 19);
            this.txtWell3StaticElevation.Name = "txtWell3StaticElevation";
            this.txtWell3StaticElevation.Size = new System.Drawing.Size(100, 20);
            this.txtWell3StaticElevation.TabIndex = 2;
            // 
            // lblWell3StaticElevation
            // 
            this.lblWell3StaticElevation.AutoSize = true;
            this.lblWell3StaticElevation.Location = new System.Drawing.Point(233, 22);
            this.lblWell3StaticElevation.Name = "lblWell3StaticElevation";
            this.lblWell3StaticElevation.Size = new System.Drawing.Size(54, 13);
            this.lblWell3StaticElevation.TabIndex = 9;
            this.lblWell3StaticElevation.Text = "Elevation:";
            // 
            // txtWell3StaticLevel
            // 
            this.txtWell3StaticLevel.Location = new System.Drawing.Point(98, 19);
            this.txtWell3StaticLevel.Name = "txtWell3StaticLevel";
            this.txtWell3StaticLevel.Size = new System.Drawing.Size(100, 20);
            this.txtWell3StaticLevel.TabIndex = 1;
            // 
            // lblWell3StaticLevel
            // 
            this.lblWell3StaticLevel.AutoSize = true;
            this.lblWell3StaticLevel.Location = new System.Drawing.Point(9, 22);
            this.lblWell3StaticLevel.Name = "lblWell3StaticLevel";
            this.lblWell3StaticLevel.Size = new System.Drawing.Size(68, 13);
            this.lblWell3StaticLevel.TabIndex = 7;
            this.lblWell3StaticLevel.Text = "Water Level:";
            // 
            // txtWell3WellNum
            // 
            this.txtWell3WellNum.Location = new System.Drawing.Point(83, 5);
            this.txtWell3WellNum.Name = "txtWell3WellNum";
            this.txtWell3WellNum.Size = new System.Drawing.Size(100, 20);
            this.txtWell3WellNum.TabIndex = 3;
            // 
            // lblWell3WellNum
            // 
            this.lblWell3WellNum.AutoSize = true;
            this.lblWell3WellNum.Location = new System.Drawing.Point(6, 8);
            this.lblWell3WellNum.Name = "lblWell3WellNum";
            this.lblWell3WellNum.Size = new System.Drawing.Size(71, 13);
            this.lblWell3WellNum.TabIndex = 11;
            this.lblWell3WellNum.Text = "Well Number:";
            // 
            // tabWell4
            // 
            this.tabWell4.BackColor = System.Drawing.SystemColors.Control;
            this.tabWell4.Controls.Add(this.grpbxWell4Conductance);
            this.tabWell4.Controls.Add(this.grpbxWell4MeasureMethod);
            this.tabWell4.Controls.Add(this.grpbxWell4MeasureFrom);
            this.tabWell4.Controls.Add(this.grpbxWell4PumpingWellData);
            this.tabWell4.Controls.Add(this.grpbxWell4StaticWellData);
            this.tabWell4.Controls.Add(this.txtWell4WellNum);
            this.tabWell4.Controls.Add(this.lblWell4WellNum);
            this.tabWell4.Location = new System.Drawing.Point(0, 0);
            this.tabWell4.Name = "tabWell4";
            this.tabWell4.Padding = new System.Windows.Forms.Padding(3);
            this.tabWell4.Size = new System.Drawing.Size(646, 590);
            this.tabWell4.TabIndex = 3;
            this.tabWell4.Text = "Fourth Well Data";
            // 
            // grpbxWell4Conductance
            // 
            this.grpbxWell4Conductance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbxWell4Conductance.Controls.Add(this.txtWell4Temperature);
            this.grpbxWell4Conductance.Controls.Add(this.txtWell4DateSampled);
            this.grpbxWell4Conductance.Controls.Add(this.txtWell4Units);
            this.grpbxWell4Conductance.Controls.Add(this.txtWell4SpecificConductance);
            this.grpbxWell4Conductance.Controls.Add(this.lblWell4Temperature);
            this.grpbxWell4Conductance.Controls.Add(this.lblWell4DateSampled);
            this.grpbxWell4Conductance.Controls.Add(this.lblWell4Units);
            this.grpbxWell4Conductance.Controls.Add(this.lblWell4SpecificConductance);
            this.grpbxWell4Conductance.Location = new System.Drawing.Point(6, 305);
            this.grpbxWell4Conductance.Name = "grpbxWell4Conductance";
            this.grpbxWell4Conductance.Size = new System.Drawing.Size(622, 75);
            this.grpbxWell4Conductance.TabIndex = 14;
            this.grpbxWell4Conductance.TabStop = false;
            this.grpbxWell4Conductance.Text = "Annual Conductance Data";
            // 
            // txtWell4Temperature
            // 
            this.txtWell4Temperature.Location = new System.Drawing.Point(127, 43);
            this.txtWell4Temperature.Name = "txtWell4Temperature";
            this.txtWell4Temperature.Size = new System.Drawing.Size(100, 20);
            this.txtWell4Temperature.TabIndex = 9;
            // 
            // txtWell4DateSampled
            // 
            this.txtWell4DateSampled.Location = new System.Drawing.Point(336, 43);
            this.txtWell4DateSampled.Name = "txtWell4DateSampled";
            this.txtWell4DateSampled.Size = new System.Drawing.Size(100, 20);
            this.txtWell4DateSampled.TabIndex = 8;
            // 
            // txtWell4Units
            // 
            this.txtWell4Units.Location = new System.Drawing.Point(336, 19);
            this.txtWell4Units.Name = "txtWell4Units";
            this.txtWell4Units.Size = new System.Drawing.Size(100, 20);
            this.txtWell4Units.TabIndex = 6;
            // 
            // txtWell4SpecificConductance
            // 
            this.txtWell4SpecificConductance.Location = new System.Drawing.Point(127, 19);
            this.txtWell4SpecificConductance.Name = "txtWell4SpecificConductance";
            this.txtWell4SpecificConductance.Size = new System.Drawing.Size(100, 20);
            this.txtWell4SpecificConductance.TabIndex = 5;
            // 
            // lblWell4Temperature
            // 
            this.lblWell4Temperature.AutoSize = true;
            this.lblWell4Temperature.Location = new System.Drawing.Point(6, 46);
            this.lblWell4Temperature.Name = "lblWell4Temperature";
            this.lblWell4Temperature.Size = new System.Drawing.Size(70, 13);
            this.lblWell4Temperature.TabIndex = 4;
            this.lblWell4Temperature.Text = "Temperature:";
            // 
            // lblWell4DateSampled
            // 
            this.lblWell4DateSampled.AutoSize = true;
            this.lblWell4DateSampled.Location = new System.Drawing.Point(253, 46);
            this.lblWell4DateSampled.Name = "lblWell4DateSampled";
            this.lblWell4DateSampled.Size = new System.Drawing.Size(77, 13);
            this.lblWell4DateSampled.TabIndex = 3;
            this.lblWell4DateSampled.Text = "Date Sampled:";
            // 
            // lblWell4Units
            // 
            this.lblWell4Units.AutoSize = true;
            this.lblWell4Units.Location = new System.Drawing.Point(253, 22);
            this.lblWell4Units.Name = "lblWell4Units";
            this.lblWell4Units.Size = new System.Drawing.Size(34, 13);
            this.lblWell4Units.TabIndex = 1;
            this.lblWell4Units.Text = "Units:";
            // 
            // lblWell4SpecificConductance
            // 
            this.lblWell4SpecificConductance.AutoSize = true;
            this.lblWell4SpecificConductance.Location = new System.Drawing.Point(6, 22);
            this.lblWell4SpecificConductance.Name = "lblWell4SpecificConductance";
            this.lblWell4SpecificConductance.Size = new System.Drawing.Size(115, 13);
            this.lblWell4SpecificConductance.TabIndex = 0;
            this.lblWell4SpecificConductance.Text = "Specific Conductance:";
            // 
            // grpbxWell4MeasureMethod
            // 
            this.grpbxWell4MeasureMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbxWell4MeasureMethod.Controls.Add(this.rbtnWell4OtherMethod);
            this.grpbxWell4MeasureMethod.Controls.Add(this.rbtnWell4Tape);
            this.grpbxWell4MeasureMethod.Controls.Add(this.rbtnWell4Probe);
            this.grpbxWell4MeasureMethod.Controls.Add(this.rbtnWell4Airline);
            this.grpbxWell4MeasureMethod.Controls.Add(this.txtWell4OtherMethod);
            this.grpbxWell4MeasureMethod.Location = new System.Drawing.Point(6, 193);
            this.grpbxWell4MeasureMethod.Name = "grpbxWell4MeasureMethod";
            this.grpbxWell4MeasureMethod.Size = new System.Drawing.Size(616, 50);
            this.grpbxWell4MeasureMethod.TabIndex = 3;
            this.grpbxWell4MeasureMethod.TabStop = false;
            this.grpbxWell4MeasureMethod.Text = "Method of Measurement";
            // 
            // rbtnWell4OtherMethod
            // 
            this.rbtnWell4OtherMethod.AutoSize = true;
            this.rbtnWell4OtherMethod.Location = new System.Drawing.Point(219, 20);
            this.rbtnWell4OtherMethod.Name = "rbtnWell4OtherMethod";
            this.rbtnWell4OtherMethod.Size = new System.Drawing.Size(98, 17);
            this.rbtnWell4OtherMethod.TabIndex = 4;
            this.rbtnWell4OtherMethod.TabStop = true;
            this.rbtnWell4OtherMethod.Text = "Other (Specify):";
            this.rbtnWell4OtherMethod.UseVisualStyleBackColor = true;
            // 
            // rbtnWell4Tape
            // 
            this.rbtnWell4Tape.AutoSize = true;
            this.rbtnWell4Tape.Location = new System.Drawing.Point(151, 20);
            this.rbtnWell4Tape.Name = "rbtnWell4Tape";
            this.rbtnWell4Tape.Size = new System.Drawing.Size(50, 17);
            this.rbtnWell4Tape.TabIndex = 3;
            this.rbtnWell4Tape.TabStop = true;
            this.rbtnWell4Tape.Text = "Tape";
            this.rbtnWell4Tape.UseVisualStyleBackColor = true;
            // 
            // rbtnWell4Probe
            // 
            this.rbtnWell4Probe.AutoSize = true;
            this.rbtnWell4Probe.Location = new System.Drawing.Point(80, 20);
            this.rbtnWell4Probe.Name = "rbtnWell4Probe";
            this.rbtnWell4Probe.Size = new System.Drawing.Size(53, 17);
            this.rbtnWell4Probe.TabIndex = 2;
            this.rbtnWell4Probe.TabStop = true;
            this.rbtnWell4Probe.Text = "Probe";
            this.rbtnWell4Probe.UseVisualStyleBackColor = true;
            // 
            // rbtnWell4Airline
            // 
            this.rbtnWell4Airline.AutoSize = true;
            this.rbtnWell4Airline.Location = new System.Drawing.Point(12, 20);
            this.rbtnWell4Airline.Name = "rbtnWell4Airline";
            this.rbtnWell4Airline.Size = new System.Drawing.Size(53, 17);
            this.rbtnWell4Airline.TabIndex = 1;
            this.rbtnWell4Airline.TabStop = true;
            this.rbtnWell4Airline.Text = "Airline";
            this.rbtnWell4Airline.UseVisualStyleBackColor = true;
            // 
            // txtWell4OtherMethod
            // 
            this.txtWell4OtherMethod.Location = new System.Drawing.Point(323, 19);
            this.txtWell4OtherMethod.Name = "txtWell4OtherMethod";
            this.txtWell4OtherMethod.Size = new System.Drawing.Size(165, 20);
            this.txtWell4OtherMethod.TabIndex = 5;
            // 
            // grpbxWell4MeasureFrom
            // 
            this.grpbxWell4MeasureFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbxWell4MeasureFrom.Controls.Add(this.rbtnWell4OtherFrom);
            this.grpbxWell4MeasureFrom.Controls.Add(this.rbtnWell4TopOfCasing);
            this.grpbxWell4MeasureFrom.Controls.Add(this.rbtnWell4Ground);
            this.grpbxWell4MeasureFrom.Controls.Add(this.txtWell4OtherFrom);
            this.grpbxWell4MeasureFrom.Location = new System.Drawing.Point(6, 249);
            this.grpbxWell4MeasureFrom.Name = "grpbxWell4MeasureFrom";
            this.grpbxWell4MeasureFrom.Size = new System.Drawing.Size(616, 50);
            this.grpbxWell4MeasureFrom.TabIndex = 4;
            this.grpbxWell4MeasureFrom.TabStop = false;
            this.grpbxWell4MeasureFrom.Text = "Measurement From";
            // 
            // rbtnWell4OtherFrom
            // 
            this.rbtnWell4OtherFrom.AutoSize = true;
            this.rbtnWell4OtherFrom.Location = new System.Drawing.Point(219, 20);
            this.rbtnWell4OtherFrom.Name = "rbtnWell4OtherFrom";
            this.rbtnWell4OtherFrom.Size = new System.Drawing.Size(98, 17);
            this.rbtnWell4OtherFrom.TabIndex = 3;
            this.rbtnWell4OtherFrom.TabStop = true;
            this.rbtnWell4OtherFrom.Text = "Other (Specify):";
            this.rbtnWell4OtherFrom.UseVisualStyleBackColor = true;
            this.rbtnWell4OtherFrom.CheckedChanged += new System.EventHandler(this.radiobtn_CheckedChanged);
            // 
            // rbtnWell4TopOfCasing
            // 
            this.rbtnWell4TopOfCasing.AutoSize = true;
            this.rbtnWell4TopOfCasing.Location = new System.Drawing.Point(98, 20);
            this.rbtnWell4TopOfCasing.Name = "rbtnWell4TopOfCasing";
            this.rbtnWell4TopOfCasing.Size = new System.Drawing.Size(91, 17);
            this.rbtnWell4TopOfCasing.TabIndex = 2;
            this.rbtnWell4TopOfCasing.TabStop = true;
            this.rbtnWell4TopOfCasing.Text = "Top of Casing";
            this.rbtnWell4TopOfCasing.UseVisualStyleBackColor = true;
            // 
            // rbtnWell4Ground
            // 
            this.rbtnWell4Ground.AutoSize = true;
            this.rbtnWell4Ground.Location = new System.Drawing.Point(12, 20);
            this.rbtnWell4Ground.Name = "rbtnWell4Ground";
            this.rbtnWell4Ground.Size = new System.Drawing.Size(60, 17);
            this.rbtnWell4Ground.TabIndex = 1;
            this.rbtnWell4Ground.TabStop = true;
            this.rbtnWell4Ground.Text = "Ground";
            this.rbtnWell4Ground.UseVisualStyleBackColor = true;
            // 
            // txtWell4OtherFrom
            // 
            this.txtWell4OtherFrom.Location = new System.Drawing.Point(323, 19);
            this.txtWell4OtherFrom.Name = "txtWell4OtherFrom";
            this.txtWell4OtherFrom.Size = new System.Drawing.Size(165, 20);
            this.txtWell4OtherFrom.TabIndex = 4;
            // 
            // grpbxWell4PumpingWellData
            // 
            this.grpbxWell4PumpingWellData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbxWell4PumpingWellData.Controls.Add(this.txtWell4PumpHours);
            this.grpbxWell4PumpingWellData.Controls.Add(this.lblWell4PumpHours);
            this.grpbxWell4PumpingWellData.Controls.Add(this.txtWell4PumpDate);
            this.grpbxWell4PumpingWellData.Controls.Add(this.lblWell4PumpDate);
            this.grpbxWell4PumpingWellData.Controls.Add(this.txtWell4PumpElevation);
            this.grpbxWell4PumpingWellData.Controls.Add(this.lblWell4PumpElevation);
            this.grpbxWell4PumpingWellData.Controls.Add(this.txtWell4PumpLevel);
            this.grpbxWell4PumpingWellData.Controls.Add(this.lblWell4PumpLevel);
            this.grpbxWell4PumpingWellData.Location = new System.Drawing.Point(6, 112);
            this.grpbxWell4PumpingWellData.Name = "grpbxWell4PumpingWellData";
            this.grpbxWell4PumpingWellData.Size = new System.Drawing.Size(616, 75);
            this.grpbxWell4PumpingWellData.TabIndex = 2;
            this.grpbxWell4PumpingWellData.TabStop = false;
            this.grpbxWell4PumpingWellData.Text = "Pumping Well Data";
            // 
            // txtWell4PumpHours
            // 
            this.txtWell4PumpHours.Location = new System.Drawing.Point(411, 45);
            this.txtWell4PumpHours.Name = "txtWell4PumpHours";
            this.txtWell4PumpHours.Size = new System.Drawing.Size(59, 20);
            this.txtWell4PumpHours.TabIndex = 10;
            // 
            // lblWell4PumpHours
            // 
            this.lblWell4PumpHours.AutoSize = true;
            this.lblWell4PumpHours.Location = new System.Drawing.Point(233, 48);
            this.lblWell4PumpHours.Name = "lblWell4PumpHours";
            this.lblWell4PumpHours.Size = new System.Drawing.Size(172, 13);
            this.lblWell4PumpHours.TabIndex = 17;
            this.lblWell4PumpHours.Text = "Number continuous hours pumped:";
            // 
            // txtWell4PumpDate
            // 
            this.txtWell4PumpDate.Location = new System.Drawing.Point(98, 45);
            this.txtWell4PumpDate.Name = "txtWell4PumpDate";
            this.txtWell4PumpDate.Size = new System.Drawing.Size(100, 20);
            this.txtWell4PumpDate.TabIndex = 9;
            // 
            // lblWell4PumpDate
            // 
            this.lblWell4PumpDate.AutoSize = true;
            this.lblWell4PumpDate.Location = new System.Drawing.Point(9, 48);
            this.lblWell4PumpDate.Name = "lblWell4PumpDate";
            this.lblWell4PumpDate.Size = new System.Drawing.Size(83, 13);
            this.lblWell4PumpDate.TabIndex = 15;
            this.lblWell4PumpDate.Text = "Date Measured:";
            // 
            // txtWell4PumpElevation
            // 
            this.txtWell4PumpElevation.Location = new System.Drawing.Point(293, 19);
            this.txtWell4PumpElevation.Name = "txtWell4PumpElevation";
            this.txtWell4PumpElevation.Size = new System.Drawing.Size(100, 20);
            this.txtWell4PumpElevation.TabIndex = 7;
            // 
            // lblWell4PumpElevation
            // 
            this.lblWell4PumpElevation.AutoSize = true;
            this.lblWell4PumpElevation.Location = new System.Drawing.Point(233, 22);
            this.lblWell4PumpElevation.Name = "lblWell4PumpElevation";
            this.lblWell4PumpElevation.Size = new System.Drawing.Size(54, 13);
            this.lblWell4PumpElevation.TabIndex = 11;
            this.lblWell4PumpElevation.Text = "Elevation:";
            // 
            // txtWell4PumpLevel
            // 
            this.txtWell4PumpLevel.Location = new System.Drawing.Point(98, 19);
            this.txtWell4PumpLevel.Name = "txtWell4PumpLevel";
            this.txtWell4PumpLevel.Size = new System.Drawing.Size(100, 20);
            this.txtWell4PumpLevel.TabIndex = 6;
            // 
            // lblWell4PumpLevel
            // 
            this.lblWell4PumpLevel.AutoSize = true;
            this.lblWell4PumpLevel.Location = new System.Drawing.Point(9, 22);
            this.lblWell4PumpLevel.Name = "lblWell4PumpLevel";
            this.lblWell4PumpLevel.Size = new System.Drawing.Size(68, 13);
            this.lblWell4PumpLevel.TabIndex = 9;
            this.lblWell4PumpLevel.Text = "Water Level:";
            // 
            // grpbxWell4StaticWellData
            // 
            this.grpbxWell4StaticWellData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbxWell4StaticWellData.Controls.Add(this.txtWell4StaticHours);
            this.grpbxWell4StaticWellData.Controls.Add(this.lblWell4StaticHours);
            this.grpbxWell4StaticWellData.Controls.Add(this.txtWell4StaticDate);
            this.grpbxWell4StaticWellData.Controls.Add(this.lblWell4StaticDate);
            this.grpbxWell4StaticWellData.Controls.Add(this.txtWell4StaticElevation);
            this.grpbxWell4StaticWellData.Controls.Add(this.lblWell4StaticElevation);
            this.grpbxWell4StaticWellData.Controls.Add(this.txtWell4StaticLevel);
            this.grpbxWell4StaticWellData.Controls.Add(this.lblWell4StaticLevel);
            this.grpbxWell4StaticWellData.Location = new System.Drawing.Point(6, 31);
            this.grpbxWell4StaticWellData.Name = "grpbxWell4StaticWellData";
            this.grpbxWell4StaticWellData.Size = new System.Drawing.Size(616, 75);
            this.grpbxWell4StaticWellData.TabIndex = 1;
            this.grpbxWell4StaticWellData.TabStop = false;
            this.grpbxWell4StaticWellData.Text = "Static Well Data";
            // 
            // txtWell4StaticHours
            // 
            this.txtWell4StaticHours.Location = new System.Drawing.Point(364, 45);
            this.txtWell4StaticHours.Name = "txtWell4StaticHours";
            this.txtWell4StaticHours.Size = new System.Drawing.Size(59, 20);
            this.txtWell4StaticHours.TabIndex = 5;
            // 
            // lblWell4StaticHours
            // 
            this.lblWell4StaticHours.AutoSize = true;
            this.lblWell4StaticHours.Location = new System.Drawing.Point(233, 48);
            this.lblWell4StaticHours.Name = "lblWell4StaticHours";
            this.lblWell4StaticHours.Size = new System.Drawing.Size(125, 13);
            this.lblWell4StaticHours.TabIndex = 15;
            this.lblWell4StaticHours.Text = "Number hours shutdown:";
            // 
            // txtWell4StaticDate
            // 
            this.txtWell4StaticDate.Location = new System.Drawing.Point(98, 45);
            this.txtWell4StaticDate.Name = "txtWell4StaticDate";
            this.txtWell4StaticDate.Size = new System.Drawing.Size(100, 20);
            this.txtWell4StaticDate.TabIndex = 4;
            // 
            // lblWell4StaticDate
            // 
            this.lblWell4StaticDate.AutoSize = true;
            this.lblWell4StaticDate.Location = new System.Drawing.Point(9, 48);
            this.lblWell4StaticDate.Name = "lblWell4StaticDate";
            this.lblWell4StaticDate.Size = new System.Drawing.Size(83, 13);
            this.lblWell4StaticDate.TabIndex = 13;
            this.lblWell4StaticDate.Text = "Date Measured:";
            // 
            // txtWell4StaticElevation
            // 
            this.txtWell4StaticElevation.Location = new System.Drawing.Point(293, 19);
            this.txtWell4StaticElevation.Name = "txtWell4StaticElevation";
            this.txtWell4StaticElevation.Size = new System.Drawing.Size(100, 20);
            this.txtWell4StaticElevation.TabIndex = 2;
            // 
            // lblWell4StaticElevation
            // 
            this.lblWell4StaticElevation.AutoSize = true;
            this.lblWell4StaticElevation.Location = new System.Drawing.Point(233, 22);
            this.lblWell4StaticElevation.Name = "lblWell4StaticElevation";
            this.lblWell4StaticElevation.Size = new System.Drawing.Size(54, 13);
            this.lblWell4StaticElevation.TabIndex = 9;
            this.lblWell4StaticElevation.Text = "Elevation:";
            // 
            // txtWell4StaticLevel
            // 
            this.txtWell4StaticLevel.Location = new System.Drawing.Point(98, 19);
            this.txtWell4StaticLevel.Name = "txtWell4StaticLevel";
            this.txtWell4StaticLevel.Size = new System.Drawing.Size(100, 20);
            this.txtWell4StaticLevel.TabIndex = 1;
            // 
            // lblWell4StaticLevel
            // 
            this.lblWell4StaticLevel.AutoSize = true;
            this.lblWell4StaticLevel.Location = new System.Drawing.Point(9, 22);
            this.lblWell4StaticLevel.Name = "lblWell4StaticLevel";
            this.lblWell4StaticLevel.Size = new System.Drawing.Size(68, 13);
            this.lblWell4StaticLevel.TabIndex = 7;
            this.lblWell4StaticLevel.Text = "Water Level:";
            // 
            // txtWell4WellNum
            // 
            this.txtWell4WellNum.Location = new System.Drawing.Point(83, 5);
            this.txtWell4WellNum.Name = "txtWell4WellNum";
            this.txtWell4WellNum.Size = new System.Drawing.Size(100, 20);
            this.txtWell4WellNum.TabIndex = 3;
            // 
            // lblWell4WellNum
            // 
            this.lblWell4WellNum.AutoSize = true;
            this.lblWell4WellNum.Location = new System.Drawing.Point(6, 8);
            this.lblWell4WellNum.Name = "lblWell4WellNum";
            this.lblWell4WellNum.Size = new System.Drawing.Size(71, 13);
            this.lblWell4WellNum.TabIndex = 11;
            this.lblWell4WellNum.Text = "Well Number:";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.treeView1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 35);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(3);
            this.panel3.Size = new System.Drawing.Size(144, 590);
            this.panel3.TabIndex = 1;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(3, 3);
            this.treeView1.Name = "treeView1";
            treeNode1.Checked = true;
            treeNode1.Name = "nodeWell1";
            treeNode1.Text = "First Well Data";
            treeNode2.Name = "nodeWell2";
            treeNode2.Text = "Second Well Data";
            treeNode3.Name = "nodeWell3";
            treeNode3.Text = "Third Well Data";
            treeNode4.Name = "nodeWell4";
            treeNode4.Text = "Fourth Well Data";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4});
            this.treeView1.ShowRootLines = false;
            this.treeView1.Size = new System.Drawing.Size(138, 584);
            this.treeView1.TabIndex = 1;
            this.treeView1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeView1_DrawNode);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // frmWellData
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 625);
            this.Controls.Add(this.tabControlWells);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWellData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GA Groundwater Withdraw 2 - Well Data";
            this.Load += new System.EventHandler(this.frmWellData_Load);
            this.Shown += new System.EventHandler(this.frmWellData_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControlWells.ResumeLayout(false);
            this.tabWell1.ResumeLayout(false);
            this.tabWell1.PerformLayout();
            this.grpbxWell1Conductance.ResumeLayout(false);
            this.grpbxWell1Conductance.PerformLayout();
            this.grpbxWell1MeasureMethod.ResumeLayout(false);
            this.grpbxWell1MeasureMethod.PerformLayout();
            this.grpbxWell1MeasureFrom.ResumeLayout(false);
            this.grpbxWell1MeasureFrom.PerformLayout();
            this.grpbxWell1PumpingWellData.ResumeLayout(false);
            this.grpbxWell1PumpingWellData.PerformLayout();
            this.grpbxWell1StaticWellData.ResumeLayout(false);
            this.grpbxWell1StaticWellData.PerformLayout();
            this.tabWell2.ResumeLayout(false);
            this.tabWell2.PerformLayout();
            this.grpbxWell2Conductance.ResumeLayout(false);
            this.grpbxWell2Conductance.PerformLayout();
            this.grpbxWell2MeasureMethod.ResumeLayout(false);
            this.grpbxWell2MeasureMethod.PerformLayout();
            this.grpbxWell2MeasureFrom.ResumeLayout(false);
            this.grpbxWell2MeasureFrom.PerformLayout();
            this.grpbxWell2PumpingWellData.ResumeLayout(false);
            this.grpbxWell2PumpingWellData.PerformLayout();
            this.grpbxWell2StaticWellData.ResumeLayout(false);
            this.grpbxWell2StaticWellData.PerformLayout();
            this.tabWell3.ResumeLayout(false);
            this.tabWell3.PerformLayout();
            this.grpbxWell3Conductance.ResumeLayout(false);
            this.grpbxWell3Conductance.PerformLayout();
            this.grpbxWell3MeasureMethod.ResumeLayout(false);
            this.grpbxWell3MeasureMethod.PerformLayout();
            this.grpbxWell3MeasureFrom.ResumeLayout(false);
            this.grpbxWell3MeasureFrom.PerformLayout();
            this.grpbxWell3PumpingWellData.ResumeLayout(false);
            this.grpbxWell3PumpingWellData.PerformLayout();
            this.grpbxWell3StaticWellData.ResumeLayout(false);
            this.grpbxWell3StaticWellData.PerformLayout();
            this.tabWell4.ResumeLayout(false);
            this.tabWell4.PerformLayout();
            this.grpbxWell4Conductance.ResumeLayout(false);
            this.grpbxWell4Conductance.PerformLayout();
            this.grpbxWell4MeasureMethod.ResumeLayout(false);
            this.grpbxWell4MeasureMethod.PerformLayout();
            this.grpbxWell4MeasureFrom.ResumeLayout(false);
            this.grpbxWell4MeasureFrom.PerformLayout();
            this.grpbxWell4PumpingWellData.ResumeLayout(false);
            this.grpbxWell4PumpingWellData.PerformLayout();
            this.grpbxWell4StaticWellData.ResumeLayout(false);
            this.grpbxWell4StaticWellData.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
