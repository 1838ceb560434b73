using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
	partial class frmFormula
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private GroupBox grpFormulaTest;
        private ComboBox cboFunctions;
        private Label lblLocationParameter;
        private Label lblFunctions;
        private Button btnFunctionHelp;
        private Label lblDate;
        private Button btnLocationParameter;
        private Button btnDate;
        private GroupBox grpTestData;
        private RadioButton rdoTestData;
        private Label lblLPFirst;
        private Label lblLPFourth;
        private Label lblLPThird;
        private Label lblLPSecond;
        private TextBox txtLPFourth;
        private TextBox txtLPThird;
        private TextBox txtLPSecond;
        private TextBox txtLPFirst;
        private GroupBox grpDatabase;
        private TextBox txtDefaultLoc;
        private Button btnDefaultLoc;
        private Label label1;
        private RadioButton rdoDatabase;
        private TextBox txtDate;
        public ZendeLiaToolStrip toolStrip;
        private Timer tmrFormula;
        private Label lblRemark;
        public TextBox txtRemark;
        private Button btnZoomIn;
        private Button btnZoomOut;
        private GroupBox groupBox1;
        private Label lblFormulaName;
        private Label lblAssignedTo;
        private TextBox txtAttachedLP;
        public TextBox txtFormulaName;
        public Button btnAttachedLP;
        private Label lblFacility;
        private TextBox txtFacName;
        private TableLayoutPanel tlpMain;
        private TableLayoutPanel tableLayoutPanel1;
        public Button btnFacName;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel6;
        private TableLayoutPanel tableLayoutPanel8;
        private TableLayoutPanel tableLayoutPanel9;
        private TableLayoutPanel tableLayoutPanel10;
        private TextBox txtFormula;
        private Label lblTestResult;
        private TextBox txtTestResult;
        private Button btnTestResult;
        private ErrorProvider errorProvider;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFormula));
            this.txtFacName = new System.Windows.Forms.TextBox();
            this.lblFacility = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.txtAttachedLP = new System.Windows.Forms.TextBox();
            this.btnAttachedLP = new System.Windows.Forms.Button();
            this.lblFormulaName = new System.Windows.Forms.Label();
            this.lblAssignedTo = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtFormulaName = new System.Windows.Forms.TextBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.btnZoomIn = new System.Windows.Forms.Button();
            this.btnZoomOut = new System.Windows.Forms.Button();
            this.btnLocationParameter = new System.Windows.Forms.Button();
            this.btnFunctionHelp = new System.Windows.Forms.Button();
            this.cboFunctions = new System.Windows.Forms.ComboBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.lblFunctions = new System.Windows.Forms.Label();
            this.grpFormulaTest = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.btnDate = new System.Windows.Forms.Button();
            this.grpTestData = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.txtLPFourth = new System.Windows.Forms.TextBox();
            this.lblLPFirst = new System.Windows.Forms.Label();
            this.lblLPSecond = new System.Windows.Forms.Label();
            this.txtLPThird = new System.Windows.Forms.TextBox();
            this.lblLPThird = new System.Windows.Forms.Label();
            this.lblLPFourth = new System.Windows.Forms.Label();
            this.txtLPSecond = new System.Windows.Forms.TextBox();
            this.txtLPFirst = new System.Windows.Forms.TextBox();
            this.rdoTestData = new System.Windows.Forms.RadioButton();
            this.grpDatabase = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.txtDefaultLoc = new System.Windows.Forms.TextBox();
            this.btnDefaultLoc = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.rdoDatabase = new System.Windows.Forms.RadioButton();
            this.toolStrip = new ZendeLiaToolStrip();
            this.tmrFormula = new System.Windows.Forms.Timer(this.components);
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnFacName = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.txtFormula = new System.Windows.Forms.TextBox();
            this.lblTestResult = new System.Windows.Forms.Label();
            this.txtTestResult = new System.Windows.Forms.TextBox();
            this.btnTestResult = new System.Windows.Forms.Button();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.grpFormulaTest.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.grpTestData.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.grpDatabase.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // txtFacName
            // 
            resources.ApplyResources(this.txtFacName, "txtFacName");
            this.txtFacName.Name = "txtFacName";
            this.txtFacName.ReadOnly = true;
            // 
            // lblFacility
            // 
            resources.ApplyResources(this.lblFacility, "lblFacility");
            this.lblFacility.Name = "lblFacility";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.txtAttachedLP, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnAttachedLP, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblFormulaName, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblAssignedTo, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblRemark, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtFormulaName, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtRemark, 1, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // txtAttachedLP
            // 
            resources.ApplyResources(this.txtAttachedLP, "txtAttachedLP");
            this.txtAttachedLP.Name = "txtAttachedLP";
            this.txtAttachedLP.ReadOnly = true;
            // 
            // btnAttachedLP
            // 
            resources.ApplyResources(this.btnAttachedLP, "btnAttachedLP");
            this.btnAttachedLP.Name = "btnAttachedLP";
            this.btnAttachedLP.UseVisualStyleBackColor = true;
            this.btnAttachedLP.Click += new System.EventHandler(this.btnAttachedLP_Click);
            // 
            // lblFormulaName
            // 
            resources.ApplyResources(this.lblFormulaName, "lblFormulaName");
            this.lblFormulaName.Name = "lblFormulaName";
            // 
            // lblAssignedTo
            // 
            resources.ApplyResources(this.lblAssignedTo, "lblAssignedTo");
            this.lblAssignedTo.Name = "lblAssignedTo";
            // 
            // lblRemark
            // 
            resources.ApplyResources(this.lblRemark, "lblRemark");
            this.lblRemark.Name = "lblRemark";
            // 
            // txtFormulaName
            // 
            resources.ApplyResources(this.txtFormulaName, "txtFormulaName");
            this.txtFormulaName.Name = "txtFormulaName";
            this.txtFormulaName.TextChanged += new System.EventHandler(this.txtFormulaName_TextChanged);
            this.txtFormulaName.Validated += new System.EventHandler(this.txtFormulaName_Validated);
            // 
            // txtRemark
            // 
            resources.ApplyResources(this.txtRemark, "txtRemark");
            this.txtRemark.Name = "txtRemark";
            // 
            // btnZoomIn
            // 
            resources.ApplyResources(this.btnZoomIn, "btnZoomIn");
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.UseVisualStyleBackColor = true;
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            resources.ApplyResources(this.btnZoomOut, "btnZoomOut");
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.UseVisualStyleBackColor = true;
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // btnLocationParameter
            // 
            resources.ApplyResources(this.btnLocationParameter, "btnLocationParameter");
            this.btnLocationParameter.Name = "btnLocationParameter";
            this.btnLocationParameter.UseVisualStyleBackColor = true;
            this.btnLocationParameter.Click += new System.EventHandler(this.btnLocationParameter_Click);
            // 
            // btnFunctionHelp
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.btnFunctionHelp, 2);
            resources.ApplyResources(this.btnFunctionHelp, "btnFunctionHelp");
            this.btnFunctionHelp.Name = "btnFunctionHelp";
            this.btnFunctionHelp.Click += new System.EventHandler(this.btnFunctionHelp_Click);
            // 
            // cboFunctions
            // 
            this.cboFunctions.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.cboFunctions, "cboFunctions");
            this.cboFunctions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFunctions.FormattingEnabled = true;
            this.cboFunctions.Name = "cboFunctions";
            this.cboFunctions.SelectionChangeCommitted += new System.EventHandler(this.cmbFunctions_SelectionChangeCommitted);
            // 
            // lblLocationParameter
            // 
            resources.ApplyResources(this.lblLocationParameter, "lblLocationParameter");
            this.lblLocationParameter.Name = "lblLocationParameter";
            // 
            // lblFunctions
            // 
            resources.ApplyResources(this.lblFunctions, "lblFunctions");
            this.lblFunctions.Name = "lblFunctions";
            // 
            // grpFormulaTest
            // 
            resources.ApplyResources(this.grpFormulaTest, "grpFormulaTest");
            this.grpFormulaTest.Controls.Add(this.tableLayoutPanel6);
            this.grpFormulaTest.Name = "grpFormulaTest";
            this.grpFormulaTest.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.lblDate, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.txtDate, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnDate, 2, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            // 
            // txtDate
            // 
            resources.ApplyResources(this.txtDate, "txtDate");
            this.txtDate.Name = "txtDate";
            this.txtDate.Validated += new System.EventHandler(this.txtDate_Validated);
            // 
            // btnDate
            // 
            resources.ApplyResources(this.btnDate, "btnDate");
            this.btnDate.Name = "btnDate";
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // grpTestData
            // 
            resources.ApplyResources(this.grpTestData, "grpTestData");
            this.grpTestData.Controls.Add(this.tableLayoutPanel8);
            this.grpTestData.Controls.Add(this.rdoTestData);
            this.grpTestData.Name = "grpTestData";
            this.grpTestData.TabStop = false;
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.txtLPFourth, 1, 3);
            this.tableLayoutPanel8.Controls.Add(this.lblLPFirst, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.lblLPSecond, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.txtLPThird, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this.lblLPThird, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.lblLPFourth, 0, 3);
            this.tableLayoutPanel8.Controls.Add(this.txtLPSecond, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.txtLPFirst, 1, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // txtLPFourth
            // 
            resources.ApplyResources(this.txtLPFourth, "txtLPFourth");
            this.txtLPFourth.Name = "txtLPFourth";
            this.txtLPFourth.TextChanged += new System.EventHandler(this.txtTestLP_TextChanged);
            // 
            // lblLPFirst
            // 
            resources.ApplyResources(this.lblLPFirst, "lblLPFirst");
            this.lblLPFirst.Name = "lblLPFirst";
            // 
            // lblLPSecond
            // 
            resources.ApplyResources(this.lblLPSecond, "lblLPSecond");
            this.lblLPSecond.Name = "lblLPSecond";
            // 
            // txtLPThird
            // 
            resources.ApplyResources(this.txtLPThird, "txtLPThird");
            this.txtLPThird.Name = "txtLPThird";
            this.txtLPThird.TextChanged += new System.EventHandler(this.txtTestLP_TextChanged);
            // 
            // lblLPThird
            // 
            resources.ApplyResources(this.lblLPThird, "lblLPThird");
            this.lblLPThird.Name = "lblLPThird";
            // 
            // lblLPFourth
            // 
            resources.ApplyResources(this.lblLPFourth, "lblLPFourth");
            this.lblLPFourth.Name = "lblLPFourth";
            // 
            // txtLPSecond
            // 
            resources.ApplyResources(this.txtLPSecond, "txtLPSecond");
            this.txtLPSecond.Name = "txtLPSecond";
            this.txtLPSecond.TextChanged += new System.EventHandler(this.txtTestLP_TextChanged);
            // 
            // txtLPFirst
            // 
            resources.ApplyResources(this.txtLPFirst, "txtLPFirst");
            this.txtLPFirst.Name = "txtLPFirst";
            this.txtLPFirst.TextChanged += new System.EventHandler(this.txtTestLP_TextChanged);
            // 
            // rdoTestData
            // 
            resources.ApplyResources(this.rdoTestData, "rdoTestData");
            this.rdoTestData.Name = "rdoTestData";
            this.rdoTestData.TabStop = true;
            this.rdoTestData.UseVisualStyleBackColor = true;
            this.rdoTestData.Click += new System.EventHandler(this.rdoTestData_Click);
            // 
            // grpDatabase
            // 
            resources.ApplyResources(this.grpDatabase, "grpDatabase");
            this.grpDatabase.Controls.Add(this.tableLayoutPanel9);
            this.grpDatabase.Controls.Add(this.rdoDatabase);
            this.grpDatabase.Name = "grpDatabase";
            this.grpDatabase.TabStop = false;
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.txtDefaultLoc, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.btnDefaultLoc, 2, 1);
            this.tableLayoutPanel9.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // txtDefaultLoc
            // 
            this.tableLayoutPanel9.SetColumnSpan(this.txtDefaultLoc, 2);
            resources.ApplyResources(this.txtDefaultLoc, "txtDefaultLoc");
            this.txtDefaultLoc.Name = "txtDefaultLoc";
            this.txtDefaultLoc.ReadOnly = true;
            // 
            // btnDefaultLoc
            // 
            resources.ApplyResources(this.btnDefaultLoc, "btnDefaultLoc");
            this.btnDefaultLoc.Name = "btnDefaultLoc";
            this.btnDefaultLoc.UseVisualStyleBackColor = true;
            this.btnDefaultLoc.Click += new System.EventHandler(this.btnDefaultLoc_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.tableLayoutPanel9.SetColumnSpan(this.label1, 3);
            this.label1.Name = "label1";
            // 
            // rdoDatabase
            // 
            resources.ApplyResources(this.rdoDatabase, "rdoDatabase");
            this.rdoDatabase.Name = "rdoDatabase";
            this.rdoDatabase.TabStop = true;
            this.rdoDatabase.UseVisualStyleBackColor = true;
            this.rdoDatabase.Click += new System.EventHandler(this.rdoDatabase_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.ZendeLia_IsStatus = true;
            this.toolStrip.BackColor = System.Drawing.SystemColors.Info;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Stretch = true;
            // 
            // tmrFormula
            // 
            this.tmrFormula.Interval = 1000;
            this.tmrFormula.Tick += new System.EventHandler(this.tmrFormula_Tick);
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tlpMain.Controls.Add(this.groupBox1, 0, 1);
            this.tlpMain.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tlpMain.Controls.Add(this.tableLayoutPanel4, 0, 3);
            this.tlpMain.Controls.Add(this.grpFormulaTest, 0, 4);
            this.tlpMain.Controls.Add(this.tableLayoutPanel10, 0, 5);
            this.tlpMain.Name = "tlpMain";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblFacility, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnFacName, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtFacName, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnFacName
            // 
            resources.ApplyResources(this.btnFacName, "btnFacName");
            this.btnFacName.Name = "btnFacName";
            this.btnFacName.UseVisualStyleBackColor = true;
            this.btnFacName.Click += new System.EventHandler(this.btnFacName_Click);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.btnZoomIn, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnZoomOut, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblFunctions, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblLocationParameter, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnLocationParameter, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.cboFunctions, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnFunctionHelp, 2, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.txtFormula, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblTestResult, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.txtTestResult, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.btnTestResult, 2, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // txtFormula
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.txtFormula, 4);
            resources.ApplyResources(this.txtFormula, "txtFormula");
            this.txtFormula.Name = "txtFormula";
            this.txtFormula.TextChanged += new System.EventHandler(this.txtFormula_TextChanged);
            // 
            // lblTestResult
            // 
            resources.ApplyResources(this.lblTestResult, "lblTestResult");
            this.lblTestResult.Name = "lblTestResult";
            // 
            // txtTestResult
            // 
            resources.ApplyResources(this.txtTestResult, "txtTestResult");
            this.txtTestResult.Name = "txtTestResult";
            this.txtTestResult.ReadOnly = true;
            // 
            // btnTestResult
            // 
            resources.ApplyResources(this.btnTestResult, "btnTestResult");
            this.btnTestResult.Name = "btnTestResult";
            this.btnTestResult.UseVisualStyleBackColor = true;
            this.btnTestResult.Click += new System.EventHandler(this.btnTestResult_Click);
            // 
            // tableLayoutPanel10
            // 
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this.grpTestData, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.grpDatabase, 1, 0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // frmFormula
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFormula";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFormula_FormClosing);
            this.Load += new System.EventHandler(this.frmFormula_Load);
            this.Shown += new System.EventHandler(this.frmFormula_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.grpFormulaTest.ResumeLayout(false);
            this.grpFormulaTest.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.grpTestData.ResumeLayout(false);
            this.grpTestData.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.grpDatabase.ResumeLayout(false);
            this.grpDatabase.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
    }
}
