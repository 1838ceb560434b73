namespace CyvaRix
{
  partial class frmVerifyEffect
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
      this.movablePanel1 = new ZendeLia.MovablePanel();
      this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
      this.txtResult15 = new System.Windows.Forms.TextBox();
      this.txtResult14 = new System.Windows.Forms.TextBox();
      this.txtResult13 = new System.Windows.Forms.TextBox();
      this.txtResult12 = new System.Windows.Forms.TextBox();
      this.txtResult11 = new System.Windows.Forms.TextBox();
      this.txtResult10 = new System.Windows.Forms.TextBox();
      this.txtParamter15 = new System.Windows.Forms.TextBox();
      this.txtParamter14 = new System.Windows.Forms.TextBox();
      this.txtParamter13 = new System.Windows.Forms.TextBox();
      this.txtParamter12 = new System.Windows.Forms.TextBox();
      this.txtParamter11 = new System.Windows.Forms.TextBox();
      this.txtParamter10 = new System.Windows.Forms.TextBox();
      this.txtResult9 = new System.Windows.Forms.TextBox();
      this.txtParamter9 = new System.Windows.Forms.TextBox();
      this.txtStation15 = new System.Windows.Forms.TextBox();
      this.txtStation14 = new System.Windows.Forms.TextBox();
      this.txtStation13 = new System.Windows.Forms.TextBox();
      this.txtStation12 = new System.Windows.Forms.TextBox();
      this.txtStation11 = new System.Windows.Forms.TextBox();
      this.txtStation10 = new System.Windows.Forms.TextBox();
      this.txtStation9 = new System.Windows.Forms.TextBox();
      this.txtDate15 = new System.Windows.Forms.TextBox();
      this.txtDate14 = new System.Windows.Forms.TextBox();
      this.txtDate13 = new System.Windows.Forms.TextBox();
      this.txtDate12 = new System.Windows.Forms.TextBox();
      this.txtDate11 = new System.Windows.Forms.TextBox();
      this.txtDate10 = new System.Windows.Forms.TextBox();
      this.txtDate9 = new System.Windows.Forms.TextBox();
      this.txtParamter5 = new System.Windows.Forms.TextBox();
      this.txtStation8 = new System.Windows.Forms.TextBox();
      this.txtStation7 = new System.Windows.Forms.TextBox();
      this.txtDate5 = new System.Windows.Forms.TextBox();
      this.txtParamter8 = new System.Windows.Forms.TextBox();
      this.txtStation6 = new System.Windows.Forms.TextBox();
      this.txtDate6 = new System.Windows.Forms.TextBox();
      this.txtDate8 = new System.Windows.Forms.TextBox();
      this.txtResult1 = new System.Windows.Forms.TextBox();
      this.txtDate7 = new System.Windows.Forms.TextBox();
      this.txtDate1 = new System.Windows.Forms.TextBox();
      this.txtParamter7 = new System.Windows.Forms.TextBox();
      this.txtResult8 = new System.Windows.Forms.TextBox();
      this.txtStation1 = new System.Windows.Forms.TextBox();
      this.txtParamter6 = new System.Windows.Forms.TextBox();
      this.txtResult7 = new System.Windows.Forms.TextBox();
      this.txtStation5 = new System.Windows.Forms.TextBox();
      this.txtParamter1 = new System.Windows.Forms.TextBox();
      this.txtResult6 = new System.Windows.Forms.TextBox();
      this.txtResult5 = new System.Windows.Forms.TextBox();
      this.txtResult4 = new System.Windows.Forms.TextBox();
      this.txtParamter4 = new System.Windows.Forms.TextBox();
      this.txtStation4 = new System.Windows.Forms.TextBox();
      this.txtDate4 = new System.Windows.Forms.TextBox();
      this.txtResult3 = new System.Windows.Forms.TextBox();
      this.txtParamter3 = new System.Windows.Forms.TextBox();
      this.txtStation3 = new System.Windows.Forms.TextBox();
      this.txtResult2 = new System.Windows.Forms.TextBox();
      this.txtParamter2 = new System.Windows.Forms.TextBox();
      this.txtStation2 = new System.Windows.Forms.TextBox();
      this.txtDate3 = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.lblComments = new System.Windows.Forms.Label();
      this.txtDate2 = new System.Windows.Forms.TextBox();
      this.movablePanel1.SuspendLayout();
      this.movableTableLayout1.SuspendLayout();
      this.SuspendLayout();
      // 
      // statusBar_Main
      // 
      this.statusBar_Main.ZendeLia_IsStatus = true;
      this.statusBar_Main.ZendeLia_StatusText = "Edit Effect on Receiving Stream";
      this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
      this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
      this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
      this.statusBar_Main.Name = "statusBar_Main";
      this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
      this.statusBar_Main.Size = new System.Drawing.Size(616, 30);
      this.statusBar_Main.Stretch = true;
      this.statusBar_Main.TabIndex = 0;
      // 
      // movablePanel1
      // 
      this.movablePanel1.Active = true;
      this.movablePanel1.Controls.Add(this.movableTableLayout1);
      this.movablePanel1.Displayed = true;
      this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.movablePanel1.Location = new System.Drawing.Point(0, 30);
      this.movablePanel1.Name = "movablePanel1";
      this.movablePanel1.Size = new System.Drawing.Size(616, 386);
      this.movablePanel1.TabIndex = 1;
      this.movablePanel1.Text = "movablePanel1";
      // 
      // movableTableLayout1
      // 
      this.movableTableLayout1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
      this.movableTableLayout1.ColumnCount = 4;
      this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
      this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
      this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
      this.movableTableLayout1.Controls.Add(this.txtResult15, 3, 15);
      this.movableTableLayout1.Controls.Add(this.txtResult14, 3, 14);
      this.movableTableLayout1.Controls.Add(this.txtResult13, 3, 13);
      this.movableTableLayout1.Controls.Add(this.txtResult12, 3, 12);
      this.movableTableLayout1.Controls.Add(this.txtResult11, 3, 11);
      this.movableTableLayout1.Controls.Add(this.txtResult10, 3, 10);
      this.movableTableLayout1.Controls.Add(this.txtParamter15, 2, 15);
      this.movableTableLayout1.Controls.Add(this.txtParamter14, 2, 14);
      this.movableTableLayout1.Controls.Add(this.txtParamter13, 2, 13);
      this.movableTableLayout1.Controls.Add(this.txtParamter12, 2, 12);
      this.movableTableLayout1.Controls.Add(this.txtParamter11, 2, 11);
      this.movableTableLayout1.Controls.Add(this.txtParamter10, 2, 10);
      this.movableTableLayout1.Controls.Add(this.txtResult9, 3, 9);
      this.movableTableLayout1.Controls.Add(this.txtParamter9, 2, 9);
      this.movableTableLayout1.Controls.Add(this.txtStation15, 1, 15);
      this.movableTableLayout1.Controls.Add(this.txtStation14, 1, 14);
      this.movableTableLayout1.Controls.Add(this.txtStation13, 1, 13);
      this.movableTableLayout1.Controls.Add(this.txtStation12, 1, 12);
      this.movableTableLayout1.Controls.Add(this.txtStation11, 1, 11);
      this.movableTableLayout1.Controls.Add(this.txtStation10, 1, 10);
      this.movableTableLayout1.Controls.Add(this.txtStation9, 1, 9);
      this.movableTableLayout1.Controls.Add(this.txtDate15, 0, 15);
      this.movableTableLayout1.Controls.Add(this.txtDate14, 0, 14);
      this.movableTableLayout1.Controls.Add(this.txtDate13, 0, 13);
      this.movableTableLayout1.Controls.Add(this.txtDate12, 0, 12);
      this.movableTableLayout1.Controls.Add(this.txtDate11, 0, 11);
      this.movableTableLayout1.Controls.Add(this.txtDate10, 0, 10);
      this.movableTableLayout1.Controls.Add(this.txtDate9, 0, 9);
      this.movableTableLayout1.Controls.Add(this.txtParamter5, 2, 5);
      this.movableTableLayout1.Controls.Add(this.txtStation8, 1, 8);
      this.movableTableLayout1.Controls.Add(this.txtStation7, 1, 7);
      this.movableTableLayout1.Controls.Add(this.txtDate5, 0, 5);
      this.movableTableLayout1.Controls.Add(this.txtParamter8, 2, 8);
      this.movableTableLayout1.Controls.Add(this.txtStation6, 1, 6);
      this.movableTableLayout1.Controls.Add(this.txtDate6, 0, 6);
      this.movableTableLayout1.Controls.Add(this.txtDate8, 0, 8);
      this.movableTableLayout1.Controls.Add(this.txtResult1, 3, 1);
      this.movableTableLayout1.Controls.Add(this.txtDate7, 0, 7);
      this.movableTableLayout1.Controls.Add(this.txtDate1, 0, 1);
      this.movableTableLayout1.Controls.Add(this.txtParamter7, 2, 7);
      this.movableTableLayout1.Controls.Add(this.txtResult8, 3, 8);
      this.movableTableLayout1.Controls.Add(this.txtStation1, 1, 1);
      this.movableTableLayout1.Controls.Add(this.txtParamter6, 2, 6);
      this.movableTableLayout1.Controls.Add(this.txtResult7, 3, 7);
      this.movableTableLayout1.Controls.Add(this.txtStation5, 1, 5);
      this.movableTableLayout1.Controls.Add(this.txtParamter1, 2, 1);
      this.movableTableLayout1.Controls.Add(this.txtResult6, 3, 6);
      this.movableTableLayout1.Controls.Add(this.txtResult5, 3, 5);
      this.movableTableLayout1.Controls.Add(this.txtResult4, 3, 4);
      this.movableTableLayout1.Controls.Add(this.txtParamter4, 2, 4);
      this.movableTableLayout1.Controls.Add(this.txtStation4, 1, 4);
      this.movableTableLayout1.Controls.Add(this.txtDate4, 0, 4);
      this.movableTableLayout1.Controls.Add(this.txtResult3, 3, 3);
      this.movableTableLayout1.Controls.Add(this.txtParamter3, 2, 3);
      this.movableTableLayout1.Controls.Add(this.txtStation3, 1, 3);
      this.movableTableLayout1.Controls.Add(this.txtResult2, 3, 2);
      this.movableTableLayout1.Controls.Add(this.txtParamter2, 2, 2);
      this.movableTableLayout1.Controls.Add(this.txtStation2, 1, 2);
      this.movableTableLayout1.Controls.Add(this.txtDate3, 0, 3);
      this.movableTableLayout1.Controls.Add(this.label4, 3, 0);
      this.movableTableLayout1.Controls.Add(this.label3, 2, 0);
      this.movableTableLayout1.Controls.Add(this.label1, 1, 0);
      this.movableTableLayout1.Controls.Add(this.lblComments, 0, 0);
      this.movableTableLayout1.Controls.Add(this.txtDate2, 0, 2);
      this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
      this.movableTableLayout1.Name = "movableTableLayout1";
      this.movableTableLayout1.Padding = new System.Windows.Forms.Padding(3);
      this.movableTableLayout1.RowCount = 17;
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.movableTableLayout1.Size = new System.Drawing.Size(616, 386);
      this.movableTableLayout1.TabIndex = 0;
      // 
      // txtResult15
      // 
      this.txtResult15.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtResult15.Location = new System.Drawing.Point(535, 347);
      this.txtResult15.Margin = new System.Windows.Forms.Padding(0);
      this.txtResult15.Name = "txtResult15";
      this.txtResult15.Size = new System.Drawing.Size(77, 20);
      this.txtResult15.TabIndex = 59;
      this.txtResult15.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtResult14
      // 
      this.txtResult14.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtResult14.Location = new System.Drawing.Point(535, 324);
      this.txtResult14.Margin = new System.Windows.Forms.Padding(0);
      this.txtResult14.Name = "txtResult14";
      this.txtResult14.Size = new System.Drawing.Size(77, 20);
      this.txtResult14.TabIndex = 55;
      this.txtResult14.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtResult13
      // 
      this.txtResult13.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtResult13.Location = new System.Drawing.Point(535, 301);
      this.txtResult13.Margin = new System.Windows.Forms.Padding(0);
      this.txtResult13.Name = "txtResult13";
      this.txtResult13.Size = new System.Drawing.Size(77, 20);
      this.txtResult13.TabIndex = 51;
      this.txtResult13.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtResult12
      // 
      this.txtResult12.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtResult12.Location = new System.Drawing.Point(535, 278);
      this.txtResult12.Margin = new System.Windows.Forms.Padding(0);
      this.txtResult12.Name = "txtResult12";
      this.txtResult12.Size = new System.Drawing.Size(77, 20);
      this.txtResult12.TabIndex = 47;
      this.txtResult12.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtResult11
      // 
      this.txtResult11.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtResult11.Location = new System.Drawing.Point(535, 255);
      this.txtResult11.Margin = new System.Windows.Forms.Padding(0);
      this.txtResult11.Name = "txtResult11";
      this.txtResult11.Size = new System.Drawing.Size(77, 20);
      this.txtResult11.TabIndex = 43;
      this.txtResult11.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtResult10
      // 
      this.txtResult10.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtResult10.Location = new System.Drawing.Point(535, 232);
      this.txtResult10.Margin = new System.Windows.Forms.Padding(0);
      this.txtResult10.Name = "txtResult10";
      this.txtResult10.Size = new System.Drawing.Size(77, 20);
      this.txtResult10.TabIndex = 39;
      this.txtResult10.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtParamter15
      // 
      this.txtParamter15.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtParamter15.Location = new System.Drawing.Point(378, 347);
      this.txtParamter15.Margin = new System.Windows.Forms.Padding(0);
      this.txtParamter15.Name = "txtParamter15";
      this.txtParamter15.Size = new System.Drawing.Size(156, 20);
      this.txtParamter15.TabIndex = 58;
      this.txtParamter15.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtParamter14
      // 
      this.txtParamter14.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtParamter14.Location = new System.Drawing.Point(378, 324);
      this.txtParamter14.Margin = new System.Windows.Forms.Padding(0);
      this.txtParamter14.Name = "txtParamter14";
      this.txtParamter14.Size = new System.Drawing.Size(156, 20);
      this.txtParamter14.TabIndex = 54;
      this.txtParamter14.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtParamter13
      // 
      this.txtParamter13.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtParamter13.Location = new System.Drawing.Point(378, 301);
      this.txtParamter13.Margin = new System.Windows.Forms.Padding(0);
      this.txtParamter13.Name = "txtParamter13";
      this.txtParamter13.Size = new System.Drawing.Size(156, 20);
      this.txtParamter13.TabIndex = 50;
      this.txtParamter13.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtParamter12
      // 
      this.txtParamter12.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtParamter12.Location = new System.Drawing.Point(378, 278);
      this.txtParamter12.Margin = new System.Windows.Forms.Padding(0);
      this.txtParamter12.Name = "txtParamter12";
      this.txtParamter12.Size = new System.Drawing.Size(156, 20);
      this.txtParamter12.TabIndex = 46;
      this.txtParamter12.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtParamter11
      // 
      this.txtParamter11.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtParamter11.Location = new System.Drawing.Point(378, 255);
      this.txtParamter11.Margin = new System.Windows.Forms.Padding(0);
      this.txtParamter11.Name = "txtParamter11";
      this.txtParamter11.Size = new System.Drawing.Size(156, 20);
      this.txtParamter11.TabIndex = 42;
      this.txtParamter11.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtParamter10
      // 
      this.txtParamter10.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtParamter10.Location = new System.Drawing.Point(378, 232);
      this.txtParamter10.Margin = new System.Windows.Forms.Padding(0);
      this.txtParamter10.Name = "txtParamter10";
      this.txtParamter10.Size = new System.Drawing.Size(156, 20);
      this.txtParamter10.TabIndex = 38;
      this.txtParamter10.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtResult9
      // 
      this.txtResult9.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtResult9.Location = new System.Drawing.Point(535, 209);
      this.txtResult9.Margin = new System.Windows.Forms.Padding(0);
      this.txtResult9.Name = "txtResult9";
      this.txtResult9.Size = new System.Drawing.Size(77, 20);
      this.txtResult9.TabIndex = 35;
      this.txtResult9.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtParamter9
      // 
      this.txtParamter9.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtParamter9.Location = new System.Drawing.Point(378, 209);
      this.txtParamter9.Margin = new System.Windows.Forms.Padding(0);
      this.txtParamter9.Name = "txtParamter9";
      this.txtParamter9.Size = new System.Drawing.Size(156, 20);
      this.txtParamter9.TabIndex = 34;
      this.txtParamter9.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtStation15
      // 
      this.txtStation15.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtStation15.Location = new System.Drawing.Point(98, 347);
      this.txtStation15.Margin = new System.Windows.Forms.Padding(0);
      this.txtStation15.Name = "txtStation15";
      this.txtStation15.Size = new System.Drawing.Size(279, 20);
      this.txtStation15.TabIndex = 57;
      this.txtStation15.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtStation14
      // 
      this.txtStation14.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtStation14.Location = new System.Drawing.Point(98, 324);
      this.txtStation14.Margin = new System.Windows.Forms.Padding(0);
      this.txtStation14.Name = "txtStation14";
      this.txtStation14.Size = new System.Drawing.Size(279, 20);
      this.txtStation14.TabIndex = 53;
      this.txtStation14.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtStation13
      // 
      this.txtStation13.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtStation13.Location = new System.Drawing.Point(98, 301);
      this.txtStation13.Margin = new System.Windows.Forms.Padding(0);
      this.txtStation13.Name = "txtStation13";
      this.txtStation13.Size = new System.Drawing.Size(279, 20);
      this.txtStation13.TabIndex = 49;
      this.txtStation13.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtStation12
      // 
      this.txtStation12.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtStation12.Location = new System.Drawing.Point(98, 278);
      this.txtStation12.Margin = new System.Windows.Forms.Padding(0);
      this.txtStation12.Name = "txtStation12";
      this.txtStation12.Size = new System.Drawing.Size(279, 20);
      this.txtStation12.TabIndex = 45;
      this.txtStation12.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtStation11
      // 
      this.txtStation11.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtStation11.Location = new System.Drawing.Point(98, 255);
      this.txtStation11.Margin = new System.Windows.Forms.Padding(0);
      this.txtStation11.Name = "txtStation11";
      this.txtStation11.Size = new System.Drawing.Size(279, 20);
      this.txtStation11.TabIndex = 41;
      this.txtStation11.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtStation10
      // 
      this.txtStation10.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtStation10.Location = new System.Drawing.Point(98, 232);
      this.txtStation10.Margin = new System.Windows.Forms.Padding(0);
      this.txtStation10.Name = "txtStation10";
      this.txtStation10.Size = new System.Drawing.Size(279, 20);
      this.txtStation10.TabIndex = 37;
      this.txtStation10.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtStation9
      // 
      this.txtStation9.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtStation9.Location = new System.Drawing.Point(98, 209);
      this.txtStation9.Margin = new System.Windows.Forms.Padding(0);
      this.txtStation9.Name = "txtStation9";
      this.txtStation9.Size = new System.Drawing.Size(279, 20);
      this.txtStation9.TabIndex = 33;
      this.txtStation9.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtDate15
      // 
      this.txtDate15.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtDate15.Location = new System.Drawing.Point(4, 347);
      this.txtDate15.Margin = new System.Windows.Forms.Padding(0);
      this.txtDate15.Name = "txtDate15";
      this.txtDate15.Size = new System.Drawing.Size(93, 20);
      this.txtDate15.TabIndex = 56;
      this.txtDate15.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtDate14
      // 
      this.txtDate14.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtDate14.Location = new System.Drawing.Point(4, 324);
      this.txtDate14.Margin = new System.Windows.Forms.Padding(0);
      this.txtDate14.Name = "txtDate14";
      this.txtDate14.Size = new System.Drawing.Size(93, 20);
      this.txtDate14.TabIndex = 52;
      this.txtDate14.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtDate13
      // 
      this.txtDate13.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtDate13.Location = new System.Drawing.Point(4, 301);
      this.txtDate13.Margin = new System.Windows.Forms.Padding(0);
      this.txtDate13.Name = "txtDate13";
      this.txtDate13.Size = new System.Drawing.Size(93, 20);
      this.txtDate13.TabIndex = 48;
      this.txtDate13.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtDate12
      // 
      this.txtDate12.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtDate12.Location = new System.Drawing.Point(4, 278);
      this.txtDate12.Margin = new System.Windows.Forms.Padding(0);
      this.txtDate12.Name = "txtDate12";
      this.txtDate12.Size = new System.Drawing.Size(93, 20);
      this.txtDate12.TabIndex = 44;
      this.txtDate12.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtDate11
      // 
      this.txtDate11.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtDate11.Location = new System.Drawing.Point(4, 255);
      this.txtDate11.Margin = new System.Windows.Forms.Padding(0);
      this.txtDate11.Name = "txtDate11";
      this.txtDate11.Size = new System.Drawing.Size(93, 20);
      this.txtDate11.TabIndex = 40;
      this.txtDate11.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtDate10
      // 
      this.txtDate10.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtDate10.Location = new System.Drawing.Point(4, 232);
      this.txtDate10.Margin = new System.Windows.Forms.Padding(0);
      this.txtDate10.Name = "txtDate10";
      this.txtDate10.Size = new System.Drawing.Size(93, 20);
      this.txtDate10.TabIndex = 36;
      this.txtDate10.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtDate9
      // 
      this.txtDate9.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtDate9.Location = new System.Drawing.Point(4, 209);
      this.txtDate9.Margin = new System.Windows.Forms.Padding(0);
      this.txtDate9.Name = "txtDate9";
      this.txtDate9.Size = new System.Drawing.Size(93, 20);
      this.txtDate9.TabIndex = 32;
      this.txtDate9.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtParamter5
      // 
      this.txtParamter5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtParamter5.Location = new System.Drawing.Point(378, 117);
      this.txtParamter5.Margin = new System.Windows.Forms.Padding(0);
      this.txtParamter5.Name = "txtParamter5";
      this.txtParamter5.Size = new System.Drawing.Size(156, 20);
      this.txtParamter5.TabIndex = 18;
      this.txtParamter5.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtStation8
      // 
      this.txtStation8.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtStation8.Location = new System.Drawing.Point(98, 186);
      this.txtStation8.Margin = new System.Windows.Forms.Padding(0);
      this.txtStation8.Name = "txtStation8";
      this.txtStation8.Size = new System.Drawing.Size(279, 20);
      this.txtStation8.TabIndex = 29;
      this.txtStation8.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtStation7
      // 
      this.txtStation7.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtStation7.Location = new System.Drawing.Point(98, 163);
      this.txtStation7.Margin = new System.Windows.Forms.Padding(0);
      this.txtStation7.Name = "txtStation7";
      this.txtStation7.Size = new System.Drawing.Size(279, 20);
      this.txtStation7.TabIndex = 25;
      this.txtStation7.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtDate5
      // 
      this.txtDate5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtDate5.Location = new System.Drawing.Point(4, 117);
      this.txtDate5.Margin = new System.Windows.Forms.Padding(0);
      this.txtDate5.Name = "txtDate5";
      this.txtDate5.Size = new System.Drawing.Size(93, 20);
      this.txtDate5.TabIndex = 16;
      this.txtDate5.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtParamter8
      // 
      this.txtParamter8.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtParamter8.Location = new System.Drawing.Point(378, 186);
      this.txtParamter8.Margin = new System.Windows.Forms.Padding(0);
      this.txtParamter8.Name = "txtParamter8";
      this.txtParamter8.Size = new System.Drawing.Size(156, 20);
      this.txtParamter8.TabIndex = 30;
      this.txtParamter8.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtStation6
      // 
      this.txtStation6.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtStation6.Location = new System.Drawing.Point(98, 140);
      this.txtStation6.Margin = new System.Windows.Forms.Padding(0);
      this.txtStation6.Name = "txtStation6";
      this.txtStation6.Size = new System.Drawing.Size(279, 20);
      this.txtStation6.TabIndex = 21;
      this.txtStation6.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtDate6
      // 
      this.txtDate6.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtDate6.Location = new System.Drawing.Point(4, 140);
      this.txtDate6.Margin = new System.Windows.Forms.Padding(0);
      this.txtDate6.Name = "txtDate6";
      this.txtDate6.Size = new System.Drawing.Size(93, 20);
      this.txtDate6.TabIndex = 20;
      this.txtDate6.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtDate8
      // 
      this.txtDate8.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtDate8.Location = new System.Drawing.Point(4, 186);
      this.txtDate8.Margin = new System.Windows.Forms.Padding(0);
      this.txtDate8.Name = "txtDate8";
      this.txtDate8.Size = new System.Drawing.Size(93, 20);
      this.txtDate8.TabIndex = 28;
      this.txtDate8.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtResult1
      // 
      this.txtResult1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtResult1.Location = new System.Drawing.Point(535, 25);
      this.txtResult1.Margin = new System.Windows.Forms.Padding(0);
      this.txtResult1.Name = "txtResult1";
      this.txtResult1.Size = new System.Drawing.Size(77, 20);
      this.txtResult1.TabIndex = 3;
      this.txtResult1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtDate7
      // 
      this.txtDate7.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtDate7.Location = new System.Drawing.Point(4, 163);
      this.txtDate7.Margin = new System.Windows.Forms.Padding(0);
      this.txtDate7.Name = "txtDate7";
      this.txtDate7.Size = new System.Drawing.Size(93, 20);
      this.txtDate7.TabIndex = 24;
      this.txtDate7.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtDate1
      // 
      this.txtDate1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtDate1.Location = new System.Drawing.Point(4, 25);
      this.txtDate1.Margin = new System.Windows.Forms.Padding(0);
      this.txtDate1.Name = "txtDate1";
      this.txtDate1.Size = new System.Drawing.Size(93, 20);
      this.txtDate1.TabIndex = 0;
      this.txtDate1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtParamter7
      // 
      this.txtParamter7.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtParamter7.Location = new System.Drawing.Point(378, 163);
      this.txtParamter7.Margin = new System.Windows.Forms.Padding(0);
      this.txtParamter7.Name = "txtParamter7";
      this.txtParamter7.Size = new System.Drawing.Size(156, 20);
      this.txtParamter7.TabIndex = 26;
      this.txtParamter7.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtResult8
      // 
      this.txtResult8.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtResult8.Location = new System.Drawing.Point(535, 186);
      this.txtResult8.Margin = new System.Windows.Forms.Padding(0);
      this.txtResult8.Name = "txtResult8";
      this.txtResult8.Size = new System.Drawing.Size(77, 20);
      this.txtResult8.TabIndex = 31;
      this.txtResult8.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtStation1
      // 
      this.txtStation1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtStation1.Location = new System.Drawing.Point(98, 25);
      this.txtStation1.Margin = new System.Windows.Forms.Padding(0);
      this.txtStation1.Name = "txtStation1";
      this.txtStation1.Size = new System.Drawing.Size(279, 20);
      this.txtStation1.TabIndex = 1;
      this.txtStation1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtParamter6
      // 
      this.txtParamter6.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtParamter6.Location = new System.Drawing.Point(378, 140);
      this.txtParamter6.Margin = new System.Windows.Forms.Padding(0);
      this.txtParamter6.Name = "txtParamter6";
      this.txtParamter6.Size = new System.Drawing.Size(156, 20);
      this.txtParamter6.TabIndex = 22;
      this.txtParamter6.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtResult7
      // 
      this.txtResult7.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtResult7.Location = new System.Drawing.Point(535, 163);
      this.txtResult7.Margin = new System.Windows.Forms.Padding(0);
      this.txtResult7.Name = "txtResult7";
      this.txtResult7.Size = new System.Drawing.Size(77, 20);
      this.txtResult7.TabIndex = 27;
      this.txtResult7.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtStation5
      // 
      this.txtStation5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtStation5.Location = new System.Drawing.Point(98, 117);
      this.txtStation5.Margin = new System.Windows.Forms.Padding(0);
      this.txtStation5.Name = "txtStation5";
      this.txtStation5.Size = new System.Drawing.Size(279, 20);
      this.txtStation5.TabIndex = 17;
      this.txtStation5.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtParamter1
      // 
      this.txtParamter1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtParamter1.Location = new System.Drawing.Point(378, 25);
      this.txtParamter1.Margin = new System.Windows.Forms.Padding(0);
      this.txtParamter1.Name = "txtParamter1";
      this.txtParamter1.Size = new System.Drawing.Size(156, 20);
      this.txtParamter1.TabIndex = 2;
      this.txtParamter1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtResult6
      // 
      this.txtResult6.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtResult6.Location = new System.Drawing.Point(535, 140);
      this.txtResult6.Margin = new System.Windows.Forms.Padding(0);
      this.txtResult6.Name = "txtResult6";
      this.txtResult6.Size = new System.Drawing.Size(77, 20);
      this.txtResult6.TabIndex = 23;
      this.txtResult6.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtResult5
      // 
      this.txtResult5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtResult5.Location = new System.Drawing.Point(535, 117);
      this.txtResult5.Margin = new System.Windows.Forms.Padding(0);
      this.txtResult5.Name = "txtResult5";
      this.txtResult5.Size = new System.Drawing.Size(77, 20);
      this.txtResult5.TabIndex = 19;
      this.txtResult5.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtResult4
      // 
      this.txtResult4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtResult4.Location = new System.Drawing.Point(535, 94);
      this.txtResult4.Margin = new System.Windows.Forms.Padding(0);
      this.txtResult4.Name = "txtResult4";
      this.txtResult4.Size = new System.Drawing.Size(77, 20);
      this.txtResult4.TabIndex = 15;
      this.txtResult4.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtParamter4
      // 
      this.txtParamter4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtParamter4.Location = new System.Drawing.Point(378, 94);
      this.txtParamter4.Margin = new System.Windows.Forms.Padding(0);
      this.txtParamter4.Name = "txtParamter4";
      this.txtParamter4.Size = new System.Drawing.Size(156, 20);
      this.txtParamter4.TabIndex = 14;
      this.txtParamter4.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtStation4
      // 
      this.txtStation4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtStation4.Location = new System.Drawing.Point(98, 94);
      this.txtStation4.Margin = new System.Windows.Forms.Padding(0);
      this.txtStation4.Name = "txtStation4";
      this.txtStation4.Size = new System.Drawing.Size(279, 20);
      this.txtStation4.TabIndex = 13;
      this.txtStation4.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtDate4
      // 
      this.txtDate4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtDate4.Location = new System.Drawing.Point(4, 94);
      this.txtDate4.Margin = new System.Windows.Forms.Padding(0);
      this.txtDate4.Name = "txtDate4";
      this.txtDate4.Size = new System.Drawing.Size(93, 20);
      this.txtDate4.TabIndex = 12;
      this.txtDate4.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtResult3
      // 
      this.txtResult3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtResult3.Location = new System.Drawing.Point(535, 71);
      this.txtResult3.Margin = new System.Windows.Forms.Padding(0);
      this.txtResult3.Name = "txtResult3";
      this.txtResult3.Size = new System.Drawing.Size(77, 20);
      this.txtResult3.TabIndex = 11;
      this.txtResult3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtParamter3
      // 
      this.txtParamter3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtParamter3.Location = new System.Drawing.Point(378, 71);
      this.txtParamter3.Margin = new System.Windows.Forms.Padding(0);
      this.txtParamter3.Name = "txtParamter3";
      this.txtParamter3.Size = new System.Drawing.Size(156, 20);
      this.txtParamter3.TabIndex = 10;
      this.txtParamter3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtStation3
      // 
      this.txtStation3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtStation3.Location = new System.Drawing.Point(98, 71);
      this.txtStation3.Margin = new System.Windows.Forms.Padding(0);
      this.txtStation3.Name = "txtStation3";
      this.txtStation3.Size = new System.Drawing.Size(279, 20);
      this.txtStation3.TabIndex = 9;
      this.txtStation3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtResult2
      // 
      this.txtResult2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtResult2.Location = new System.Drawing.Point(535, 48);
      this.txtResult2.Margin = new System.Windows.Forms.Padding(0);
      this.txtResult2.Name = "txtResult2";
      this.txtResult2.Size = new System.Drawing.Size(77, 20);
      this.txtResult2.TabIndex = 7;
      this.txtResult2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtParamter2
      // 
      this.txtParamter2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtParamter2.Location = new System.Drawing.Point(378, 48);
      this.txtParamter2.Margin = new System.Windows.Forms.Padding(0);
      this.txtParamter2.Name = "txtParamter2";
      this.txtParamter2.Size = new System.Drawing.Size(156, 20);
      this.txtParamter2.TabIndex = 6;
      this.txtParamter2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtStation2
      // 
      this.txtStation2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtStation2.Location = new System.Drawing.Point(98, 48);
      this.txtStation2.Margin = new System.Windows.Forms.Padding(0);
      this.txtStation2.Name = "txtStation2";
      this.txtStation2.Size = new System.Drawing.Size(279, 20);
      this.txtStation2.TabIndex = 5;
      this.txtStation2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // txtDate3
      // 
      this.txtDate3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtDate3.Location = new System.Drawing.Point(4, 71);
      this.txtDate3.Margin = new System.Windows.Forms.Padding(0);
      this.txtDate3.Name = "txtDate3";
      this.txtDate3.Size = new System.Drawing.Size(93, 20);
      this.txtDate3.TabIndex = 8;
      this.txtDate3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label4.Location = new System.Drawing.Point(538, 4);
      this.label4.Name = "label4";
      this.label4.Padding = new System.Windows.Forms.Padding(3);
      this.label4.Size = new System.Drawing.Size(71, 20);
      this.label4.TabIndex = 5;
      this.label4.Text = "Result";
      this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label3.Location = new System.Drawing.Point(381, 4);
      this.label3.Name = "label3";
      this.label3.Padding = new System.Windows.Forms.Padding(3);
      this.label3.Size = new System.Drawing.Size(150, 20);
      this.label3.TabIndex = 4;
      this.label3.Text = "Parameter";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label1.Location = new System.Drawing.Point(98, 4);
      this.label1.Margin = new System.Windows.Forms.Padding(0);
      this.label1.Name = "label1";
      this.label1.Padding = new System.Windows.Forms.Padding(3);
      this.label1.Size = new System.Drawing.Size(279, 20);
      this.label1.TabIndex = 2;
      this.label1.Text = "Station";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblComments
      // 
      this.lblComments.AutoSize = true;
      this.lblComments.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblComments.Location = new System.Drawing.Point(4, 4);
      this.lblComments.Margin = new System.Windows.Forms.Padding(0);
      this.lblComments.Name = "lblComments";
      this.lblComments.Padding = new System.Windows.Forms.Padding(3);
      this.lblComments.Size = new System.Drawing.Size(93, 20);
      this.lblComments.TabIndex = 0;
      this.lblComments.Text = "Date";
      this.lblComments.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // txtDate2
      // 
      this.txtDate2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtDate2.Location = new System.Drawing.Point(4, 48);
      this.txtDate2.Margin = new System.Windows.Forms.Padding(0);
      this.txtDate2.Name = "txtDate2";
      this.txtDate2.Size = new System.Drawing.Size(93, 20);
      this.txtDate2.TabIndex = 4;
      this.txtDate2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // frmVerifyEffect
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(616, 416);
      this.Controls.Add(this.movablePanel1);
      this.Controls.Add(this.statusBar_Main);
      this.KeyPreview = true;
      this.Name = "frmVerifyEffect";
      this.Text = "Verify Effect on Receiving Stream";
      this.Load += new System.EventHandler(this.frmVerifyEffect_Load);
      this.Shown += new System.EventHandler(this.frmVerifyEffect_Shown);
      this.movablePanel1.ResumeLayout(false);
      this.movableTableLayout1.ResumeLayout(false);
      this.movableTableLayout1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private ZendeLia.ZendeLiaToolStrip statusBar_Main;
    private ZendeLia.MovablePanel movablePanel1;
    private ZendeLia.MovableTableLayout movableTableLayout1;
    private System.Windows.Forms.Label lblComments;
    private System.Windows.Forms.TextBox txtParamter5;
    private System.Windows.Forms.TextBox txtStation8;
    private System.Windows.Forms.TextBox txtStation7;
    private System.Windows.Forms.TextBox txtDate5;
    private System.Windows.Forms.TextBox txtParamter8;
    private System.Windows.Forms.TextBox txtStation6;
    private System.Windows.Forms.TextBox txtDate6;
    private System.Windows.Forms.TextBox txtDate8;
    private System.Windows.Forms.TextBox txtResult1;
    private System.Windows.Forms.TextBox txtDate7;
    private System.Windows.Forms.TextBox txtDate1;
    private System.Windows.Forms.TextBox txtParamter7;
    private System.Windows.Forms.TextBox txtResult8;
    private System.Windows.Forms.TextBox txtStation1;
    private System.Windows.Forms.TextBox txtParamter6;
    private System.Windows.Forms.TextBox txtResult7;
    private System.Windows.Forms.TextBox txtStation5;
    private System.Windows.Forms.TextBox txtParamter1;
    private System.Windows.Forms.TextBox txtResult6;
    private System.Windows.Forms.TextBox txtResult5;
    private System.Windows.Forms.TextBox txtResult4;
    private System.Windows.Forms.TextBox txtParamter4;
    private System.Windows.Forms.TextBox txtStation4;
    private System.Windows.Forms.TextBox txtDate4;
    private System.Windows.Forms.TextBox txtResult3;
    private System.Windows.Forms.TextBox txtParamter3;
    private System.Windows.Forms.TextBox txtStation3;
    private System.Windows.Forms.TextBox txtResult2;
    private System.Windows.Forms.TextBox txtParamter2;
    private System.Windows.Forms.TextBox txtStation2;
    private System.Windows.Forms.TextBox txtDate3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txtDate2;
    private System.Windows.Forms.TextBox txtParamter14;
    private System.Windows.Forms.TextBox txtParamter13;
    private System.Windows.Forms.TextBox txtParamter12;
    private System.Windows.Forms.TextBox txtParamter11;
    private System.Windows.Forms.TextBox txtParamter10;
    private System.Windows.Forms.TextBox txtResult9;
    private System.Windows.Forms.TextBox txtParamter9;
    private System.Windows.Forms.TextBox txtStation15;
    private System.Windows.Forms.TextBox txtStation14;
    private System.Windows.Forms.TextBox txtStation13;
    private System.Windows.Forms.TextBox txtStation12;
    private System.Windows.Forms.TextBox txtStation11;
    private System.Windows.Forms.TextBox txtStation10;
    private System.Windows.Forms.TextBox txtStation9;
    private System.Windows.Forms.TextBox txtDate15;
    private System.Windows.Forms.TextBox txtDate14;
    private System.Windows.Forms.TextBox txtDate13;
    private System.Windows.Forms.TextBox txtDate12;
    private System.Windows.Forms.TextBox txtDate11;
    private System.Windows.Forms.TextBox txtDate10;
    private System.Windows.Forms.TextBox txtDate9;
    private System.Windows.Forms.TextBox txtParamter15;
    private System.Windows.Forms.TextBox txtResult15;
    private System.Windows.Forms.TextBox txtResult14;
    private System.Windows.Forms.TextBox txtResult13;
    private System.Windows.Forms.TextBox txtResult12;
    private System.Windows.Forms.TextBox txtResult11;
    private System.Windows.Forms.TextBox txtResult10;
  }
}
